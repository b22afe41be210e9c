/*
 * Covers the Favorites menu, picture file association and starting with a picture on the command
 * line. The favorites test adds folders in one main window and reads the saved XML. It then opens
 * a second window to reopen and remove entries, so everything it checks has passed through
 * favorites.xml. The other two tests read registry values and window contents after driving the
 * program.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using HyperCoder.Win.FileSystemControls;
using Microsoft.Win32;
using MyACDSeeShared;
using Xunit;

namespace MyACDSee.Tests
{
	public class FavoritesTests
	{
		private static readonly string FavoritesFile = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "favorites.xml");

		[Fact]
		public void FavoriteFoldersAreAddedKeptOpenedAndRemoved()
		{
			// Starts with no saved favorites, so the counts below come only from this test.
			File.Delete(FavoritesFile);
			string first = UI.Pictures("a.jpg");
			string second = UI.Pictures("b.jpg");
			using (MainForm form = UI.OpenMainForm())
			{
				FolderTree tree = (FolderTree)form.Controls["FolderTree"];
				SDK.ExpandToFolder(tree, first);
				UI.Click(form, "Favorites", "Add to favorites");
				// Adding the same folder twice must still leave one fav element for it, hence two
				// in all.
				UI.Click(form, "Favorites", "Add to favorites");
				SDK.ExpandToFolder(tree, second);
				UI.Click(form, "Favorites", "Add to favorites");
				form.Close();
			}
			XmlDocument kept = new XmlDocument();
			kept.Load(FavoritesFile);
			Assert.Equal(2, kept.GetElementsByTagName("fav").Count);
			Assert.True(SDK.IsFavoriteFound(kept, first));

			using (MainForm form = UI.OpenMainForm())
			{
				UI.Click(form, "Favorites", first);
				Assert.Equal(first, form.curFolder);
				UI.Click(form, "Favorites", "Remove from favorites");
				// UI.Click throws ArgumentException when no menu item has that text, so this shows
				// the removed folder left the menu.
				Assert.Throws<ArgumentException>(delegate { UI.Click(form, "Favorites", first); });
				UI.Click(form, "Favorites", second);
				Assert.Equal(second, form.curFolder);
				form.Close();
			}
			kept.Load(FavoritesFile);
			Assert.False(SDK.IsFavoriteFound(kept, first));
			Assert.True(SDK.IsFavoriteFound(kept, second));
		}

		[Fact]
		public void PictureFilesAreAssociatedWithTheProgram()
		{
			string said = null;
			using (MainForm form = UI.OpenMainForm())
			{
				UI.Modal(delegate { UI.Click(form, "Tools", "Associate picture files"); },
					UI.Message(delegate(string text) { said = text; }));
				form.Close();
			}
			Assert.Contains("Picture files are now opened with MyACDSee.", said);
			string program = typeof(MainForm).Assembly.Location;
			foreach (string extension in new string[] {".jpg", ".gif", ".bmp", ".jpeg", ".png", ".tif"})
				Assert.Equal("MyACDSee.Image", Registry.ClassesRoot.OpenSubKey(extension).GetValue(""));
			// The open command quotes both the program path and %1, and the icon is index 0 of the
			// program file.
			Assert.Equal("\"" + program + "\" \"%1\"", Registry.ClassesRoot.OpenSubKey(@"MyACDSee.Image\shell\open\command").GetValue(""));
			Assert.Equal(program + ",0", Registry.ClassesRoot.OpenSubKey(@"MyACDSee.Image\DefaultIcon").GetValue(""));
		}

		[Fact]
		public void PictureGivenOnTheCommandLineOpensFullScreenAfterTheSplash()
		{
			string folder = UI.Pictures("a.jpg", "b.png");
			string picture = Path.Combine(folder, "b.png");
			// Blanking the version and calling CheckRegistryKeys resets the settings as
			// UI.OpenMainForm does, before the splash interval is set.
			SDK.SetRegistryString("MyACDSeeVersion", "");
			SDK.CheckRegistryKeys();
			SDK.SetRegistryString("SS_SplashInterval", "1000");
			string splash = null, shown = null;
			UI.Modal(delegate
				{
					// Main is private, so it is invoked by reflection with the picture path as its
					// only argument. The three steps then meet the splash, the imagebox and the
					// main window in turn, each waiting until its window is on top.
					typeof(MainForm).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] {new string[] {picture}});
				},
				delegate(Form top) { splash = top.Controls[0].Text; },
				delegate(Form top) { UI.WaitFor(top is imagebox); shown = ((imagebox)top).initImagepath; top.Close(); },
				delegate(Form top) { UI.WaitFor(top is MainForm); top.Close(); });
			Assert.Equal("MyACDSee\n1.4", splash);
			Assert.Equal(picture, shown);
		}
	}
}
