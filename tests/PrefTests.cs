/*
 * Drives the Preferences dialog through its private fields, which UI.Field reads by reflection. It
 * checks what OK and Apply leave in the registry and in the main window. One test changes the
 * language twice to see both the main window and the next dialog relabelled. Another checks each
 * embedded language resource set against a fixed key list.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using MyACDSeeShared;
using TD.SandBar;
using Xunit;

namespace MyACDSee.Tests
{
	public class PrefTests
	{
		/// <summary>
		/// Walks the whole control tree depth first and clicks every ToolStrip item with that text,
		/// since the loop goes on after a click.
		/// </summary>
		private static void Press(Control parent, string text)
		{
			foreach (Control control in parent.Controls)
			{
				ToolStrip strip = control as ToolStrip;
				if (strip != null)
					foreach (ToolStripItem item in strip.Items)
						if (item.Text == text)
							item.PerformClick();
				Press(control, text);
			}
		}

		/// <summary>
		/// Sets a public property on a dialog field by reflection. A wrong field or property name
		/// ends in a NullReferenceException.
		/// </summary>
		private static void Set(Form pref, string field, string property, object value)
		{
			object control = UI.Field(pref, field);
			control.GetType().GetProperty(property).SetValue(control, value, null);
		}

		[Fact]
		public void OKStoresThePreferencesAndTheViewMenuFollows()
		{
			using (MainForm form = UI.OpenMainForm())
			{
				UI.Modal(delegate { UI.Click(form, "Tools", "Preferences"); }, delegate(Form pref)
				{
					Press(pref, "Full screen");
					Assert.Equal(1, ((TabControl)UI.Field(pref, "PrefTabs")).SelectedIndex);
					// Index 6 of the interval list is expected to be stored as 7000, and the color
					// as the hex string #336699.
					Set(pref, "SlideShowInterval", "SelectedIndex", 6);
					Set(pref, "PanelBgColor", "BackColor", Color.FromArgb(0x33, 0x66, 0x99));
					Set(pref, "CheckBoxSlideShow", "Checked", true);
					Set(pref, "ShowStatusBar", "Checked", false);
					Set(pref, "RadioRemember", "Checked", true);
					((Button)UI.Field(pref, "OK")).PerformClick();
				});
				Assert.True(form.MenuItemSlideShow.Checked);
				Assert.False(form.MenuItemShowStatusBarInFullScreen.Checked);
				form.Close();
			}
			Assert.Equal("7000", SDK.GetRegistryString("FS_SlideShowInterval"));
			Assert.Equal("#336699", SDK.GetRegistryString("FS_BgColor"));
			Assert.Equal("1", SDK.GetRegistryString("FS_SlideShowEnabled"));
			Assert.Equal("0", SDK.GetRegistryString("FS_ShowStatusBar"));
			Assert.Equal("2", SDK.GetRegistryString("GEN_HomeFolderMode"));
		}

		[Fact]
		public void NewLanguageRelabelsTheMainWindowAndTheNextPreferences()
		{
			using (MainForm form = UI.OpenMainForm())
			{
				string title = null;
				UI.Modal(delegate { UI.Click(form, "Tools", "Preferences"); }, delegate(Form pref)
				{
					((ComboBoxItem)UI.Field(pref, "Langs")).ComboBox.SelectedIndex = 2;
					((Button)UI.Field(pref, "OK")).PerformClick();
				});
				// Index 2 of Langs is expected to select German: code de, with the status text
				// relabelled at once.
				Assert.Equal("de", SDK.GetRegistryString("GEN_DefaultLang"));
				Assert.Equal("Bereit", form.LoadStatus.Text);
				// The menus must now be found by their German texts, and the English names would
				// throw.
				UI.Modal(delegate { UI.Click(form, "Extras", "Einstellungen"); }, delegate(Form pref)
				{
					// Read before the language changes again, so the title shows the dialog opened
					// in German.
					title = pref.Text;
					((ComboBoxItem)UI.Field(pref, "Langs")).ComboBox.SelectedIndex = 1;
					((Button)UI.Field(pref, "Apply")).PerformClick();
					((Button)UI.Field(pref, "Cancel")).PerformClick();
				});
				Assert.Equal("Einstellungen", title);
				// Apply takes effect even though Cancel then closes the dialog. Index 1 turns the
				// main window right to left with its own Ready text.
				Assert.Equal(RightToLeft.Yes, form.RightToLeft);
				Assert.Equal("جاهز", form.LoadStatus.Text);
				form.Close();
			}
		}

		[Fact]
		public void EveryLanguageSetHoldsEveryKey()
		{
			string[] keys = {"AlbumGenerated", "Apply", "Backgroundcolor", "Cancel", "Change", "Default", "DefaultLanguage",
				"DisplaySplashScreenFor", "EditPreferences", "EnableSlideShow", "FilesFound", "FolderSelectedContainsNoImages",
				"FullScreen", "General", "Images", "LoadedFromCash", "LoadingImages", "NoWorkWasDone", "OK", "Otheroptions",
				"Ready", "RememberLastFolder", "ShowSplashScreenonstartup", "ShowStatusBar", "SlideShowInterval",
				"SlideShowoptions", "SplashScreen", "StartUpFolder", "UsedefaultMyDesktop", "Usethefollowingfolder", "seconds",
				"tPreferences", "File", "NewTab", "CreateHTMLAlbum", "View", "SlideShow", "ShowStatusBarInFullScreen",
				"Favorites", "AddToFavorites", "RemoveFromFavorites", "Tools", "Preferences", "AssociatePictureFiles",
				"PictureFilesAssociated"};
			ResourceManager english = new ResourceManager("MyACDSee.lang.en", typeof(MainForm).Assembly);
			foreach (string code in new string[] {"en", "ar", "de", "it", "es", "fr", "cs"})
			{
				ResourceManager language = new ResourceManager("MyACDSee.lang." + code, typeof(MainForm).Assembly);
				// GetString returns null for a key the set lacks, which the check treats like an
				// empty text.
				foreach (string key in keys)
					Assert.False(string.IsNullOrEmpty(language.GetString(key)), code + " lacks " + key);
				// Outside English, Ready must differ from the English text, so a set that repeats
				// it fails.
				Assert.True(code == "en" || language.GetString("Ready") != english.GetString("Ready"), code);
			}
		}
	}
}
