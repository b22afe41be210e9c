/*
 * Tests the imagebox viewer opened from a thumbnail. It covers stepping through the tab's pictures
 * by key, zoom and toggle keys with the View menu options it starts with, and Set As Wallpaper.
 * Each test opens the viewer by activating a ListView item inside UI.Modal and sends keys through
 * ProcessDialogKey. It closes the viewer with Enter or Escape in the last step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using HyperCoder.Win.FileSystemControls;
using MyACDSeeShared;
using TD.SandBar;
using Xunit;

namespace MyACDSee.Tests
{
	public class ViewerTests
	{
		private static void Key(Form box, Keys key)
		{
			// ProcessDialogKey is protected, so it is invoked by reflection to feed the form a
			// key.
			box.GetType().GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] {key});
		}

		/// <summary>
		/// Opens the thumbnail as a double-click or Enter on it does.
		/// </summary>
		private static Action Activate(ListView list, int index)
		{
			return delegate
			{
				list.Items[index].Selected = true;
				typeof(ListView).GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] {EventArgs.Empty});
			};
		}

		private static ListView Browse(MainForm form, string folder)
		{
			SDK.ExpandToFolder((FolderTree)form.Controls["FolderTree"], folder);
			return (ListView)form.PagesTab.SelectedTab.Controls[0];
		}

		[Fact]
		public void ViewerWalksAndWrapsThroughTheTabsPicturesAndGivesBackTheSelection()
		{
			string folder = UI.Pictures("a.jpg", "b.png", "c.jpg");
			using (MainForm form = UI.OpenMainForm())
			{
				ListView list = Browse(form, folder);
				List<int> turns = new List<int>();
				UI.Modal(Activate(list, 1), delegate(Form top)
				{
					imagebox box = (imagebox)top;
					Assert.Equal(Path.Combine(folder, list.Items[1].Text), box.initImagepath);
					// The viewer must share tab 0's path list object itself.
					Assert.Same(form.ImagesPathsArray[0], box.ImagesPaths);
					Image first = ((PictureBox)UI.Field(box, "Picture")).Image;
					// Starting from picture 1 of 3: Space goes 1 to 2, Down wraps 2 to 0, Back
					// wraps 0 to 2, and Up goes 2 to 1, then 1 to 0.
					foreach (Keys key in new Keys[] {Keys.Space, Keys.Down, Keys.Back, Keys.Up, Keys.Up})
					{
						turns.Add(box.CurrentTurn);
						Key(box, key);
					}
					turns.Add(box.CurrentTurn);
					// The picture shown before is released once another one replaces it.
					Assert.Throws<ArgumentException>(() => first.Width);
					Key(box, Keys.Enter);
				});
				Assert.Equal(new int[] {1, 2, 0, 2, 1, 0}, turns.ToArray());
				// Enter closes the viewer on picture 0, and the list selection is expected to
				// follow it.
				Assert.Equal(0, list.SelectedIndices[0]);
				form.Close();
			}
		}

		[Fact]
		public void ViewMenuOptionsReachTheViewerWhoseKeysZoomAndToggleThem()
		{
			string folder = UI.Pictures("a.jpg");
			using (MainForm form = UI.OpenMainForm())
			{
				SDK.SetRegistryString("FS_SlideShowInterval", "60000");
				ListView list = Browse(form, folder);
				// Both menu items toggle: slide show goes on and the full-screen status bar goes
				// off, and the viewer must start with those states.
				UI.Click(form, "View", "Slide show");
				UI.Click(form, "View", "Show status bar in full screen");
				Assert.True(form.MenuItemSlideShow.Checked);
				Assert.False(form.MenuItemShowStatusBarInFullScreen.Checked);
				UI.Modal(Activate(list, 0), delegate(Form box)
				{
					MenuButtonItem slideShow = (MenuButtonItem)UI.Field(box, "MenuItemEnableSlideShow");
					StatusBar status = (StatusBar)UI.Field(box, "mainStatus");
					PictureBox picture = (PictureBox)UI.Field(box, "Picture");
					Assert.True(slideShow.Checked);
					Assert.False(status.Visible);
					Key(box, Keys.Add);
					// The 120x90 picture doubles to 240x180 on Add and returns on Subtract. B and
					// S then toggle the status bar and slide show back.
					Assert.Equal(new Size(240, 180), picture.Size);
					Key(box, Keys.Subtract);
					Assert.Equal(new Size(120, 90), picture.Size);
					Key(box, Keys.B);
					Assert.True(status.Visible);
					Key(box, Keys.S);
					Assert.False(slideShow.Checked);
					Key(box, Keys.Escape);
				});
				Assert.True(list.Items[0].Selected);
				form.Close();
			}
		}

		[Fact]
		public void SetAsWallpaperWritesTheBitmapAndCallsTheDesktop()
		{
			string folder = UI.Pictures("a.jpg", "b.jpg");
			// The wallpaper bitmap goes to the system directory. Deleting it first makes the size
			// check below depend on this run.
			string wallpaper = Path.Combine(Environment.SystemDirectory, "myACDSeeWallpaper.bmp");
			File.Delete(wallpaper);
			string said = null;
			Size shown;
			using (MainForm form = UI.OpenMainForm())
			{
				ListView list = Browse(form, folder);
				using (Image picture = Image.FromFile(Path.Combine(folder, list.Items[1].Text)))
					shown = picture.Size;
				UI.Modal(Activate(list, 1),
					delegate(Form box)
					{
						// The click is posted with BeginInvoke so it runs after this step returns.
						// The message box it raises is then handled by the next tick's step
						// instead of blocking this one.
						foreach (ToolStripItem item in box.ContextMenuStrip.Items)
							if (item.Text == "Set As Wallpaper")
								box.BeginInvoke(new MethodInvoker(item.PerformClick));
					},
					UI.Message(delegate(string text) { said = text; }),
					delegate(Form box) { Key(box, Keys.Escape); });
				form.Close();
			}
			Assert.Contains("Wallpaper has been changed " + wallpaper, said);
			// The written bitmap must keep picture 1's size, 180x120.
			using (Image written = Image.FromFile(wallpaper))
				Assert.Equal(shown, written.Size);
		}
	}
}
