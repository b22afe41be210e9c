/*
 * Exercises the main window's folder browsing, starting with its initial state and the thumbnails
 * listed per tab. It also covers the per-folder cache file myACDSeeCash.macdc2 and the startup
 * folder setting. The remaining cases are folders that are missing, changed, hold an unreadable
 * cache or cannot be written. UI.Pictures also writes notes.txt, so each file count is one above
 * the picture count, plus the cache file once it exists.
 */
using System.Collections;
using System.Diagnostics;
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

				// A second GetFiles on the same folder must be served from the cache written by
				// the first visit.
				ImagesPanelHandler.GetFiles(folder, form, list);
				Assert.Equal(2, list.Items.Count);
				Assert.EndsWith("(2 images).[loaded from cache]", form.ObjectsNumber.Text);
				form.Close();
			}
		}
	
		[Fact]
		public void NewTabKeepsItsOwnFolderAndPictures()
		{
			string first = UI.Pictures("a.jpg", "b.png");
			string second = UI.Pictures("c.jpg");
			using (MainForm form = UI.OpenMainForm())
			{
				FolderTree tree = (FolderTree)form.Controls["FolderTree"];
				SDK.ExpandToFolder(tree, first);
				UI.Click(form, "File", "New tab");
				Assert.Equal(1, form.PagesTab.SelectedIndex);
				SDK.ExpandToFolder(tree, second);

				// TabsPaths and ImagesPathsArray are indexed by tab, so tab 0 keeps the first
				// folder after tab 1 browses the second.
				Assert.Equal(new string[] {first, second}, new string[] {form.TabsPaths[0], form.TabsPaths[1]});
				Assert.Equal(2, ((ArrayList)form.ImagesPathsArray[0]).Count);
				Assert.Equal(Path.Combine(second, "c.jpg"), Assert.Single(((ArrayList)form.ImagesPathsArray[1]).ToArray()));
				Assert.Equal(2, ((ListView)form.PagesTab.TabPages[0].Controls[0]).Items.Count);
				// Tab 1's count of c.jpg and notes.txt also appears as its tooltip.
				Assert.Equal("2 files found (1 images).", form.PagesTab.TabPages[1].ToolTipText);
				form.Close();
			}
		}

		[Fact]
		public void StartupFolderOpensAndTheLastOneIsRemembered()
		{
			string home = UI.Pictures("a.jpg");
			string other = UI.Pictures("b.jpg");
			SDK.SetRegistryString("MyACDSeeVersion", "");
			SDK.CheckRegistryKeys();
			// Mode 2 with a path opens that folder, and the path is expected to follow the last
			// folder browsed.
			SDK.SetRegistryString("GEN_HomeFolderMode", "2");
			SDK.SetRegistryString("GEN_HomeFolderPath", home);
			// The form is built directly, not through UI.OpenMainForm, which would set mode 3 and
			// skip the startup folder.
			using (MainForm form = new MainForm())
			{
				form.Show();
				Assert.Equal(home, form.curFolder);
				Assert.Single(((ListView)form.PagesTab.SelectedTab.Controls[0]).Items);
				SDK.ExpandToFolder((FolderTree)form.Controls["FolderTree"], other);
				form.Close();
			}
			Assert.Equal(other, SDK.GetRegistryString("GEN_HomeFolderPath"));
		}

		[Fact]
		public void MissingFolderIsNotFound()
		{
			string missing = Path.Combine(Path.GetTempPath(), "no-such-folder");
			string said = null;
			using (MainForm form = UI.OpenMainForm())
			{
				string before = form.curFolder;
				UI.Modal(delegate { SDK.ExpandToFolder((FolderTree)form.Controls["FolderTree"], missing); },
					UI.Message(delegate(string text) { said = text; }));
				Assert.Equal(before, form.curFolder);
				form.Close();
			}
			Assert.Contains("Path '" + missing + "' Not Found.", said);
		}

		[Fact]
		public void ChangedFolderIsReadAgainNotFromTheCache()
		{
			string folder = UI.Pictures("a.jpg");
			using (MainForm form = UI.OpenMainForm())
			{
				SDK.ExpandToFolder((FolderTree)form.Controls["FolderTree"], folder);
				// Backdates the cache a minute so it is older than the b.jpg copied next. The
				// recount then finds a.jpg, b.jpg, notes.txt and the cache file.
				File.SetLastWriteTime(Path.Combine(folder, "myACDSeeCash.macdc2"), System.DateTime.Now.AddMinutes(-1));
				File.Copy(Path.Combine(folder, "a.jpg"), Path.Combine(folder, "b.jpg"));
				ImagesPanelHandler.GetFiles(folder, form, (ListView)form.PagesTab.SelectedTab.Controls[0]);
				Assert.Equal("4 files found (2 images).", form.ObjectsNumber.Text);
				form.Close();
			}
		}

		[Fact]
		public void UnreadableCacheIsRemovedSoTheFolderIsReadAgain()
		{
			string folder = UI.Pictures("a.jpg");
			string cache = Path.Combine(folder, "myACDSeeCash.macdc2");
			// Writes a cache that cannot be read back, stamped a minute ahead so it is newer than
			// the folder's files.
			File.WriteAllText(cache, "cut short");
			File.SetLastWriteTime(cache, System.DateTime.Now.AddMinutes(1));
			using (MainForm form = UI.OpenMainForm())
			{
				// Browsing raises a message box, which is closed unread. Afterwards the cache must
				// be gone, and a second read counts only a.jpg and notes.txt.
				UI.Modal(delegate { SDK.ExpandToFolder((FolderTree)form.Controls["FolderTree"], folder); },
					UI.Message(delegate(string text) { }));
				Assert.False(File.Exists(cache));
				ImagesPanelHandler.GetFiles(folder, form, (ListView)form.PagesTab.SelectedTab.Controls[0]);
				Assert.Equal("2 files found (1 images).", form.ObjectsNumber.Text);
				form.Close();
			}
		}

		/// <summary>
		/// Runs chattr with the given change on the folder and requires exit code 0, so a test
		/// cannot go on with the attribute unchanged.
		/// </summary>
		private static void Chattr(string change, string folder)
		{
			using (Process chattr = Process.Start("chattr", change + " " + folder))
			{
				chattr.WaitForExit();
				Assert.Equal(0, chattr.ExitCode);
			}
		}

		[Fact]
		public void FolderThatCannotBeWrittenShowsItsThumbnailsWithoutACache()
		{
			string folder = UI.Pictures("a.jpg", "b.png");
			// The +i attribute makes the folder immutable, so no cache file can be written in it.
			// The finally block clears it so the folder can be changed or removed later.
			Chattr("+i", folder);
			try
			{
				using (MainForm form = UI.OpenMainForm())
				{
					UI.Modal(delegate { SDK.ExpandToFolder((FolderTree)form.Controls["FolderTree"], folder); },
						delegate(Form top) { UI.WaitFor(top != form); Assert.Fail("An alert was shown."); });
					Assert.Equal("3 files found (2 images).", form.ObjectsNumber.Text);
					Assert.False(File.Exists(Path.Combine(folder, "myACDSeeCash.macdc2")));
					form.Close();
				}
			}
			finally
			{
				Chattr("-i", folder);
			}
		}
}
}
