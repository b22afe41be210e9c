/*
 * Checks File > Create HTML album from start to finish. Each test makes a temporary picture folder
 * with UI.Pictures and browses to it in the folder tree. It then runs the command under UI.Modal,
 * so the message box it raises is read and closed. Finally it inspects the _album folder written
 * inside the picture folder.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using HyperCoder.Win.FileSystemControls;
using MyACDSeeShared;
using Xunit;

namespace MyACDSee.Tests
{
	public class AlbumTests
	{
		[Fact]
		public void AlbumOfTheSelectedTabHoldsFullPicturesThumbnailsAndTheirPage()
		{
			// Holds pictures of 120x90, 180x120 and 240x150 pixels plus notes.txt. The album is
			// expected to number its files 0 to 2 and save each as .jpg, b.png included.
			string folder = UI.Pictures("a.jpg", "b.png", "c.jpg");
			string said = null;
			using (MainForm form = UI.OpenMainForm())
			{
				SDK.ExpandToFolder((FolderTree)form.Controls["FolderTree"], folder);
				UI.Modal(delegate { UI.Click(form, "File", "Create HTML album"); },
					UI.Message(delegate(string text) { said = text; }));
				// The status must be back to Ready once the command's message box has closed.
				Assert.Equal("Ready", form.LoadStatus.Text);
				form.Close();
			}
			Assert.Contains("Album generated.", said);
			string album = Path.Combine(folder, "_album");
			string page = File.ReadAllText(Path.Combine(album, "index.html"));
			Assert.Contains(".tblStyle", page);
			for (int i = 0; i < 3; i++)
			{
				Assert.Contains("<a href='full/" + i + ".jpg' target='_blank'><img src='thumb/" + i + ".jpg'></a>", page);
				// Thumbnails are a sixth of the full size by integer division, so the 180x120
				// picture gives 30x20.
				using (Image full = Image.FromFile(Path.Combine(album, "full", i + ".jpg")))
				using (Image thumb = Image.FromFile(Path.Combine(album, "thumb", i + ".jpg")))
					Assert.Equal(new Size(full.Width / 6, full.Height / 6), thumb.Size);
			}
		}

		[Fact]
		public void AlbumStaysInItsFolderWhenAnotherTabIsChosenMidway()
		{
			string folder = UI.Pictures("a.jpg", "b.png", "c.jpg");
			string other = UI.Pictures("d.jpg");
			using (MainForm form = UI.OpenMainForm())
			{
				FolderTree tree = (FolderTree)form.Controls["FolderTree"];
				SDK.ExpandToFolder(tree, folder);
				UI.Click(form, "File", "New tab");
				SDK.ExpandToFolder(tree, other);
				// New tab left tab 1 selected on other. Selecting tab 0 makes the album start from
				// folder.
				form.PagesTab.SelectedIndex = 0;
				string midway = null;
				// Runs at the album loop's first Application.DoEvents(), after the first picture.
				form.BeginInvoke((MethodInvoker)delegate
				{
					midway = form.LoadStatus.Text;
					form.PagesTab.SelectedIndex = 1;
				});
				UI.Modal(delegate { UI.Click(form, "File", "Create HTML album"); }, UI.Message(delegate(string text) { }));
				Assert.StartsWith("Generating", midway);
				form.Close();
			}
			for (int i = 0; i < 3; i++)
				Assert.True(File.Exists(Path.Combine(folder, "_album", "thumb", i + ".jpg")));
			Assert.True(File.Exists(Path.Combine(folder, "_album", "index.html")));
			// Switching tabs midway must not send the rest of the album into the other tab's
			// folder.
			Assert.False(Directory.Exists(Path.Combine(other, "_album")));
		}

		[Fact]
		public void PictureSmallerThanSixPixelsGetsAOnePixelThumbnail()
		{
			string folder = UI.Pictures();
			using (Bitmap icon = new Bitmap(5, 4))
				icon.Save(Path.Combine(folder, "icon.png"), System.Drawing.Imaging.ImageFormat.Png);
			using (MainForm form = UI.OpenMainForm())
			{
				SDK.ExpandToFolder((FolderTree)form.Controls["FolderTree"], folder);
				UI.Modal(delegate { UI.Click(form, "File", "Create HTML album"); }, UI.Message(delegate(string text) { }));
				form.Close();
			}
			using (Image thumb = Image.FromFile(Path.Combine(folder, "_album", "thumb", "0.jpg")))
				Assert.Equal(new Size(1, 1), thumb.Size);
		}

		[Fact]
		public void FolderWithoutPicturesGivesNoAlbum()
		{
			// Holds only notes.txt, so there is nothing to put in an album.
			string folder = UI.Pictures();
			string said = null;
			using (MainForm form = UI.OpenMainForm())
			{
				SDK.ExpandToFolder((FolderTree)form.Controls["FolderTree"], folder);
				UI.Modal(delegate { UI.Click(form, "File", "Create HTML album"); },
					UI.Message(delegate(string text) { said = text; }));
				form.Close();
			}
			Assert.Contains("The folder selected contains no images.\nNo work was done.", said);
			Assert.False(Directory.Exists(Path.Combine(folder, "_album")));
		}
	}
}
