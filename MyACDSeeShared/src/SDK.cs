using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Collections;
using HyperCoder.Win.FileSystemControls;
using System.Xml;

namespace MyACDSeeShared
{
	public class SDK
	{
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SystemParametersInfo", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		public static extern int SystemParametersInfo (int uAction, 
			int uParam, string lpvParam, int fuWinIni);
		
		public SDK()
		{
		}
		/*
				Summary: This function returns a string describing the application version
				Paramaters:
					Nothing
				Returns:
					string, description of the application version
		*/
		public static string GetMajorVersion()
		{
			return System.Configuration.ConfigurationSettings.AppSettings["VersionNumber"];
		}

		/*
				Summary: This function expands tree on selected item
				Paramaters:
					FolderTree tree, current FolderTree object
					string folderPath, new Folder path
				Returns:
					Nothing
		*/
		public static void ExpandToFolder(FolderTree tree, string folderPath)
		{
			System.IO.DirectoryInfo curFolder = new System.IO.DirectoryInfo(folderPath);
			ArrayList myArray = new ArrayList();
			System.IO.DirectoryInfo directory = curFolder;
			if (curFolder.Exists)
			{
				while(directory.Parent != null)
				{
					// Collects every ancestor from the immediate parent up to the drive root, so
					// the list is ordered deepest-first; for C:\A\B it holds C:\A then C:\.
					myArray.Add(directory.Parent.FullName);
					directory = directory.Parent;
				}
				// The first root node is expected to contain a child whose text is "my computer";
				// drives are searched beneath it.
				FolderTreeNode tNode = ExpandMyComputer(tree.Nodes[0]);
				// Walks the ancestors from the root down, expanding one level at a time so each
				// child level exists before the next lookup; if a level is not matched the same
				// node is returned and the descent continues from there.
				for (int i=myArray.Count-1; i>=0; i--)
				{
					tNode = ExpandFolderIfFound(tNode, myArray[i].ToString());
                    // Lets the form process pending messages after each expansion so the newly
                    // expanded level is handled before the next lookup.
                    System.Windows.Forms.Application.DoEvents();
				}
				// The target folder itself is matched only among the children of the last expanded
				// ancestor, and only if it is not already selected.
				foreach (FolderTreeNode node in tNode.Nodes)
					if (node.FilePath.ToLower() == curFolder.FullName.ToLower() && !node.IsSelected)
					{
						tree.SelectNodeFromFilePath(node.FilePath);
					}
                System.Windows.Forms.Application.DoEvents();
				tree.Focus();
			}
			else
			{
				MessageBox.Show("Path '" +folderPath+"' Not Found.", "MyACDSee", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

		}
		/*
				Summary: This function expands folder if found
				Paramaters:
					FolderTreeNode treeNode, current folder tree node
					string fullPath, path to check
				Returns:
					FolderTreeNode, selected folder tree node
		*/
		public static FolderTreeNode ExpandFolderIfFound(FolderTreeNode treeNode, string fullPath)
		{
			// Returns the input node unchanged when no child path matches, so callers keep
			// descending from the last match.
			foreach (FolderTreeNode node1 in treeNode.Nodes)
			{
				if (node1.FilePath.ToLower() == fullPath.ToLower())
				{
					if (!node1.IsExpanded)
						node1.Expand();
					return node1;
				}
			}
			return treeNode;
		}

		/*
				Summary: This function expands MyComputer
				Paramaters:
					FolderTreeNode treeNode, current folder tree node
				Returns:
					FolderTreeNode, selected folder tree node
		*/
		public static FolderTreeNode ExpandMyComputer(FolderTreeNode treeNode)
		{
			foreach (FolderTreeNode node1 in treeNode.Nodes)
			{
				if (node1.Text.ToLower() == "my computer")
				{
					if (!node1.IsExpanded)
						node1.Expand();
					return node1;
				}
			}
			return treeNode;
		}
		/*
				Summary: This function alerts a message
				Paramaters:
					string message, message to alert
				Returns:
					Nothing
		*/
		public static void alert(string message)
		{
			MessageBox.Show(message,"My ACDSee");
		}
		/*
				Summary: This function removes favorite node from favorite xmldocument
				Paramaters:
					XmlDocument inputDoc, current favorite xml document
				Returns:
					XmlDocument, after removing favorite node
		*/
		public static System.Xml.XmlDocument RemoveFavorite(System.Xml.XmlDocument inputDoc, string label)
		{
			// The same document instance is modified and returned, not a copy.
			XmlNodeList nodes = inputDoc.GetElementsByTagName("fav");
			foreach (XmlNode node in nodes)
			{
				// Every "fav" element is expected to carry a "label" attribute; only the first
				// element with a matching label is removed, and the loop stops right after because
				// the live node list changes on removal.
				if (node.Attributes["label"].Value == label)
				{
					node.ParentNode.RemoveChild(node);
					break; 
				}
			}
			return inputDoc;
		}
		/*
				Summary: This function checks whether a favorite node is listed in favorite XmlDocument
				Paramaters:
					XmlDocument inputDoc, current favorite xml document
				Returns:
					Bool, true, if found otherwise false
		*/
		public static bool IsFavoriteFound(System.Xml.XmlDocument inputDoc, string label)
		{
			XmlNodeList nodes = inputDoc.GetElementsByTagName("fav");
			foreach (XmlNode node in nodes)
			{
				if (node.Attributes["label"].Value == label)
				{
					return true;
				}
			}
			return false;
		}
		/*
				Summary: This function updates registry key value, or creates one if not already exist
				Paramaters:
					string regKeyName, registry key name
					string regValue, registry key value
				Returns:
					Nothing
		*/
		public static void SetRegistryString(string regKeyName, string regValue)
		{
			RegistryKey regKeyCU = Registry.CurrentUser;
			// The parent key is created first so the application subkey can be created beneath it.
			RegistryKey regSubKey = regKeyCU.OpenSubKey("SOFTWARE\\GARRALOR", true);			
			if (regSubKey == null)
			{
				regSubKey = regKeyCU.CreateSubKey("SOFTWARE\\GARRALOR");
			}
			regSubKey.Close();
			regSubKey = regKeyCU.OpenSubKey("SOFTWARE\\GARRALOR\\MyACDSee", true);			
			if (regSubKey == null)
			{
				regKeyCU.CreateSubKey("SOFTWARE\\GARRALOR\\MyACDSee").Close();
				// The subkey is reopened writable after creation so the value can be set.
				regSubKey = regKeyCU.OpenSubKey("SOFTWARE\\GARRALOR\\MyACDSee", true);			
			}
			regSubKey.SetValue(regKeyName, regValue);
			regSubKey.Close();
		}
		/*
				Summary: This function reads registry key value, or returns an empty string if not found
				Paramaters:
					string strConn, registry value name
				Returns:
					string, registry key value
		*/
		public static string GetRegistryString(string strConn)
		{			
			RegistryKey regKeyCU = Registry.CurrentUser;
			RegistryKey regSubkey = regKeyCU.OpenSubKey("SOFTWARE\\GARRALOR\\MyACDSee");
			if (regSubkey == null)
				return "";
			// A missing value and an empty string both yield "".
			strConn = (string)regSubkey.GetValue(strConn);
			regSubkey.Close();
			if (strConn != null &&strConn.Length > 0)
				return strConn;
			return "";
		}
		/*
				Summary: This function writes default settings to the registry when the stored version differs from the current one.
				Paramaters:
					Nothing
				Returns:
					Nothing
		*/
		public static void CheckRegistryKeys()
		{
			// Any difference from the configured version, including a first run with no stored
			// version, overwrites all user settings with the defaults below.
			if (GetRegistryString("MyACDSeeVersion") == "" || GetRegistryString("MyACDSeeVersion") != GetMajorVersion())
			{
				SetRegistryString("MyACDSeeVersion", GetMajorVersion());
				SetRegistryString("FS_BgColor", "#000000");
				// Intervals are stored as milliseconds in text; 3000 is three seconds.
				SetRegistryString("FS_SlideShowInterval", "3000");
				SetRegistryString("FS_SlideShowEnabled", "0");
				SetRegistryString("FS_ShowStatusBar", "1");
				SetRegistryString("SS_ShowSplashScreen", "1");
				SetRegistryString("SS_SplashInterval", "2000");
				SetRegistryString("GEN_HomeFolderMode", "1");
				SetRegistryString("GEN_HomeFolderPath", "");
				SetRegistryString("GEN_DefaultLang", "en");
			}			
		}
	}
}
