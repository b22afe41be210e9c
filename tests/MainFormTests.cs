using System.Collections;
using System.IO;
using System.Windows.Forms;
using HyperCoder.Win.FileSystemControls;
using MyACDSeeShared;
using Xunit;

namespace MyACDSee.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void MainWindowStartsReady()
		{
			using (MainForm form = UI.OpenMainForm())
			{
				Assert.Equal("Ready", form.LoadStatus.Text);
				FolderTree tree = (FolderTree)form.Controls["FolderTree"];
				Assert.Equal("My Computer", tree.Nodes[0].Nodes[0].Text);
				Assert.Single(form.PagesTab.TabPages);
				form.Close();
			}
		}

		[Fact]
		public void ChosenFolderShowsItsThumbnailsThenComesFromTheCache()
		{
			string folder = UI.Pictures("a.jpg", "b.png");
			using (MainForm form = UI.OpenMainForm())
			{
				SDK.ExpandToFolder((FolderTree)form.Controls["FolderTree"], folder);
				ListView list = (ListView)form.PagesTab.SelectedTab.Controls[0];
				Assert.Equal(2, list.Items.Count);
				Assert.Equal("3 files found (2 images).", form.ObjectsNumber.Text);
				Assert.Equal(Path.GetFileName(folder), form.PagesTab.SelectedTab.Text);
				Assert.Equal(folder, form.curFolder);
				Assert.True(File.Exists(Path.Combine(folder, "myACDSeeCash.macdc2")));
				Assert.Contains(Path.Combine(folder, "a.jpg"), ((ArrayList)form.ImagesPathsArray[0]).ToArray());

				ImagesPanelHandler.GetFiles(folder, form, list);
				Assert.Equal(2, list.Items.Count);
				Assert.EndsWith("(2 images).[loaded from cache]", form.ObjectsNumber.Text);
				form.Close();
			}
		}
	}
}
