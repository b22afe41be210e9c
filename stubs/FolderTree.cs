// Stand-in for HyperCoder's FolderTree control, which no registry serves: only the members this
// program calls, on a Windows Forms TreeView of this machine's real folders. Its first root node is
// the Desktop, holding "My Computer" with this machine's roots under it; a node's folders are read
// when it is first expanded.
using System;
using System.IO;
using System.Windows.Forms;

namespace HyperCoder.Win.FileSystemControls
{
	public class FolderTree : TreeView
	{
		public new readonly FolderTreeNodeCollection Nodes;

		public FolderTree()
		{
			Nodes = new FolderTreeNodeCollection(base.Nodes);
			// A machine without a Desktop folder gets a Desktop node that stands for no folder.
			string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			FolderTreeNode desktop = new FolderTreeNode("Desktop", Directory.Exists(desktopPath) ? desktopPath : "", false);
			desktop.Nodes.Insert(0, new FolderTreeNode("My Computer", "", true));
			base.Nodes.Add(desktop);
			desktop.Expand();
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			((FolderTreeNode)e.Node).Fill();
			base.OnBeforeExpand(e);
		}

		/// <summary>
		/// Selects the loaded node of that folder, if there is one.
		/// </summary>
		public void SelectNodeFromFilePath(string filePath)
		{
			FolderTreeNode node = Find(base.Nodes, filePath);
			if (node != null)
				SelectedNode = node;
		}

		private static FolderTreeNode Find(TreeNodeCollection nodes, string filePath)
		{
			foreach (FolderTreeNode node in nodes)
			{
				if (node.FilePath != "" && node.FilePath == filePath)
					return node;
				FolderTreeNode found = Find(node.Nodes, filePath);
				if (found != null)
					return found;
			}
			return null;
		}
	}

	public class FolderTreeNodeCollection
	{
		private readonly TreeNodeCollection nodes;

		internal FolderTreeNodeCollection(TreeNodeCollection nodes)
		{
			this.nodes = nodes;
		}

		public FolderTreeNode this[int index]
		{
			get{return (FolderTreeNode)nodes[index];}
		}
	}

	/// <summary>
	/// A folder of the tree; "My Computer" has no FilePath and holds the roots. Until it is
	/// filled, a node holds one empty placeholder so that it shows as expandable.
	/// </summary>
	public class FolderTreeNode : TreeNode
	{
		private readonly string filePath;
		private readonly bool holdsRoots = false;
		private bool filled = false;

		internal FolderTreeNode(string text, string filePath, bool holdsRoots) : base(text)
		{
			this.filePath = filePath;
			this.holdsRoots = holdsRoots;
			Nodes.Add(new FolderTreeNode());
		}

		private FolderTreeNode()
		{
			filePath = "";
			filled = true;
		}

		public string FilePath
		{
			get{return filePath;}
		}

		internal void Fill()
		{
			if (filled)
				return;
			filled = true;
			Nodes.RemoveAt(Nodes.Count - 1);
			string[] folders = holdsRoots ? Environment.GetLogicalDrives() : SubFolders(filePath);
			foreach (string folder in folders)
				Nodes.Add(new FolderTreeNode(holdsRoots ? folder : Path.GetFileName(folder), folder, false));
		}

		private static string[] SubFolders(string path)
		{
			if (path == "")
				return new string[0];
			try
			{
				string[] folders = Array.FindAll(Directory.GetDirectories(path), delegate(string folder)
				{
					return (new DirectoryInfo(folder).Attributes & FileAttributes.Hidden) == 0;
				});
				Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
				return folders;
			}
			catch (IOException)
			{
				return new string[0];
			}
			catch (UnauthorizedAccessException)
			{
				return new string[0];
			}
		}
	}
}

namespace HyperCoder.FileSystemControls
{
	public enum TreeNodeType
	{
		Folder
	}
}
