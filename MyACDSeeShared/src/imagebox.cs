/*
 * Shows images full screen, one at a time, from the ImagesPaths list, with CurrentTurn as the
 * index of the image on screen. Keys, the right-click menu and the slide-show timer all lead into
 * MoveNext, MovePrevious, DoubleSize and HalfSize, which reload the image from its file. LoadImage
 * centres the picture and DisplayImageInfo refreshes the status bar. The caller sets ImagesPaths,
 * CurrentTurn, initImagepath, displayStatus and startSlideShow before showing the form. After it
 * closes, the caller can read SetSelection, which is true when it was closed with Enter or a
 * double-click.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using TD.SandBar;

namespace MyACDSeeShared
{
	public class imagebox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox Picture;
		/// <summary>
		/// Each item's ToString() is used as a file path, and CurrentTurn indexes into this list.
		/// </summary>
		public ArrayList ImagesPaths;
		public int CurrentTurn;
		/// <summary>
		/// An HTML colour string for ColorTranslator.FromHtml, replaced on load by the FS_BgColor
		/// registry value when that value is non-empty.
		/// </summary>
		private string BackgroundColor="#000000";
		private System.Windows.Forms.Timer slideShowTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Read only on load and in DisplayImageInfo. ToggleShowImageInfo changes the bar's
		/// visibility but not this field, so panel text is filled in only when this is true.
		/// </summary>
		public bool displayStatus = true;
		public bool startSlideShow = false;
		public int initTurn = 0;
		private TD.SandBar.MenuButtonItem MenuItemShowInfo;
		/// <summary>
		/// Loaded first on Load, independently of CurrentTurn. Later navigation continues from
		/// CurrentTurn.
		/// </summary>
		public string initImagepath = "";
		public bool SetSelection = false;

		private System.Windows.Forms.ImageList RightMenuImageList;
		private TD.SandBar.SandBarManager sandBarManager1;
		private TD.SandBar.ToolBarContainer leftSandBarDock;
		private TD.SandBar.ToolBarContainer rightSandBarDock;
		private TD.SandBar.ToolBarContainer bottomSandBarDock;
		private TD.SandBar.MenuBar menuBar1;
		private TD.SandBar.ContextMenuBarItem MainContext;
		private TD.SandBar.MenuButtonItem menuItem1;
		private TD.SandBar.MenuButtonItem menuItem2;
		private TD.SandBar.MenuButtonItem ZoomIn;
		private TD.SandBar.MenuButtonItem ZoomOut;
		private TD.SandBar.MenuButtonItem MenuItemEnableSlideShow;
		private TD.SandBar.MenuButtonItem MenuItemSetAsWallpaper;
		private TD.SandBar.MenuButtonItem menuItem3;
		private TD.SandBar.ToolBar toolBar1;
		private TD.SandBar.ToolBarContainer topSandBarDock;
		private System.Windows.Forms.StatusBar mainStatus;
		private System.Windows.Forms.StatusBarPanel Filename;
		private System.Windows.Forms.StatusBarPanel Filesize;
		private System.Windows.Forms.StatusBarPanel ImageWidth;
		private System.Windows.Forms.StatusBarPanel ImageHeight;
		private System.ComponentModel.IContainer components;

		public imagebox()
		{
			InitializeComponent();

			// Sizes the form to the first screen in the AllScreens array. Together with the
			// borderless style, this makes the form fill that screen.
			Screen[] screens = Screen.AllScreens ; 
			Screen screen = screens[0] ; 
			this.Width = screen.Bounds.Width  ; 
			this.Height = screen.Bounds.Height ; 

			slideShowTimer.Tick += new EventHandler(MakeSlideTick);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			System.GC.Collect();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(imagebox));
			this.Picture = new System.Windows.Forms.PictureBox();
			this.RightMenuImageList = new System.Windows.Forms.ImageList(this.components);
			this.sandBarManager1 = new TD.SandBar.SandBarManager();
			this.bottomSandBarDock = new TD.SandBar.ToolBarContainer();
			this.leftSandBarDock = new TD.SandBar.ToolBarContainer();
			this.rightSandBarDock = new TD.SandBar.ToolBarContainer();
			this.menuBar1 = new TD.SandBar.MenuBar();
			this.MainContext = new TD.SandBar.ContextMenuBarItem();
			this.menuItem1 = new TD.SandBar.MenuButtonItem();
			this.menuItem2 = new TD.SandBar.MenuButtonItem();
			this.ZoomIn = new TD.SandBar.MenuButtonItem();
			this.ZoomOut = new TD.SandBar.MenuButtonItem();
			this.MenuItemEnableSlideShow = new TD.SandBar.MenuButtonItem();
			this.MenuItemSetAsWallpaper = new TD.SandBar.MenuButtonItem();
			this.menuItem3 = new TD.SandBar.MenuButtonItem();
			this.toolBar1 = new TD.SandBar.ToolBar();
			this.topSandBarDock = new TD.SandBar.ToolBarContainer();
			this.mainStatus = new System.Windows.Forms.StatusBar();
			this.Filename = new System.Windows.Forms.StatusBarPanel();
			this.Filesize = new System.Windows.Forms.StatusBarPanel();
			this.ImageWidth = new System.Windows.Forms.StatusBarPanel();
			this.ImageHeight = new System.Windows.Forms.StatusBarPanel();
			this.MenuItemShowInfo = new TD.SandBar.MenuButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.Filename)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Filesize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ImageWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ImageHeight)).BeginInit();
			this.SuspendLayout();
			// 
			// Picture
			// 
			this.Picture.Location = new System.Drawing.Point(72, 80);
			this.Picture.Name = "Picture";
			this.Picture.TabIndex = 0;
			this.Picture.TabStop = false;
			this.Picture.DoubleClick += new System.EventHandler(this.imagebox_DoubleClick);
			// 
			// RightMenuImageList
			// 
			this.RightMenuImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.RightMenuImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("RightMenuImageList.ImageStream")));
			this.RightMenuImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// sandBarManager1
			// 
			this.sandBarManager1.BottomContainer = this.bottomSandBarDock;
			this.sandBarManager1.LeftContainer = this.leftSandBarDock;
			this.sandBarManager1.OwnerForm = this;
			this.sandBarManager1.RightContainer = this.rightSandBarDock;
			this.sandBarManager1.TopContainer = null;
			// 
			// bottomSandBarDock
			// 
			this.bottomSandBarDock.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.bottomSandBarDock.Location = new System.Drawing.Point(0, 273);
			this.bottomSandBarDock.Manager = this.sandBarManager1;
			this.bottomSandBarDock.Name = "bottomSandBarDock";
			this.bottomSandBarDock.Size = new System.Drawing.Size(520, 0);
			this.bottomSandBarDock.TabIndex = 3;
			// 
			// leftSandBarDock
			// 
			this.leftSandBarDock.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftSandBarDock.Location = new System.Drawing.Point(0, 23);
			this.leftSandBarDock.Manager = this.sandBarManager1;
			this.leftSandBarDock.Name = "leftSandBarDock";
			this.leftSandBarDock.Size = new System.Drawing.Size(0, 250);
			this.leftSandBarDock.TabIndex = 1;
			// 
			// rightSandBarDock
			// 
			this.rightSandBarDock.Dock = System.Windows.Forms.DockStyle.Right;
			this.rightSandBarDock.Location = new System.Drawing.Point(520, 23);
			this.rightSandBarDock.Manager = this.sandBarManager1;
			this.rightSandBarDock.Name = "rightSandBarDock";
			this.rightSandBarDock.Size = new System.Drawing.Size(0, 250);
			this.rightSandBarDock.TabIndex = 2;
			// 
			// menuBar1
			// 
			this.menuBar1.Buttons.AddRange(new TD.SandBar.ToolbarItemBase[] {
																				this.MainContext});
			this.menuBar1.Guid = new System.Guid("f33082fd-1b2f-4df1-a785-c175aa347c32");
			this.menuBar1.ImageList = this.RightMenuImageList;
			this.menuBar1.Location = new System.Drawing.Point(2, 0);
			this.menuBar1.Name = "menuBar1";
			this.menuBar1.Size = new System.Drawing.Size(290, 24);
			this.menuBar1.TabIndex = 0;
			// 
			// MainContext
			// 
			this.MainContext.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
																					this.menuItem1,
																					this.menuItem2,
																					this.ZoomIn,
																					this.ZoomOut,
																					this.MenuItemEnableSlideShow,
																					this.MenuItemShowInfo,
																					this.MenuItemSetAsWallpaper,
																					this.menuItem3});
			this.MainContext.Text = "(MainContext)";
			// 
			// menuItem1
			// 
			this.menuItem1.ImageIndex = 0;
			this.menuItem1.Text = "Next                        Space";
			this.menuItem1.Activate += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.ImageIndex = 1;
			this.menuItem2.Text = "Previuos                  Backspace";
			this.menuItem2.Activate += new System.EventHandler(this.menuItem2_Click);
			// 
			// ZoomIn
			// 
			this.ZoomIn.BeginGroup = true;
			this.ZoomIn.ImageIndex = 2;
			this.ZoomIn.Text = "Zoom In                  +";
			this.ZoomIn.Activate += new System.EventHandler(this.ZoomIn_Click);
			// 
			// ZoomOut
			// 
			this.ZoomOut.ImageIndex = 3;
			this.ZoomOut.Text = "Zoom Out                -";
			this.ZoomOut.Activate += new System.EventHandler(this.ZoomOut_Click);
			// 
			// MenuItemEnableSlideShow
			// 
			this.MenuItemEnableSlideShow.BeginGroup = true;
			this.MenuItemEnableSlideShow.ImageIndex = 4;
			this.MenuItemEnableSlideShow.Text = "Enable Slide Show  S";
			this.MenuItemEnableSlideShow.Activate += new System.EventHandler(this.MenuItemEnableSlideShow_Click);
			// 
			// MenuItemSetAsWallpaper
			// 
			this.MenuItemSetAsWallpaper.BeginGroup = true;
			this.MenuItemSetAsWallpaper.ImageIndex = 5;
			this.MenuItemSetAsWallpaper.Text = "Set As Wallpaper";
			this.MenuItemSetAsWallpaper.Activate += new System.EventHandler(this.MenuItemSetAsWallpaper_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.BeginGroup = true;
			this.menuItem3.ImageIndex = 6;
			this.menuItem3.Text = "Quit                         Esc";
			this.menuItem3.Activate += new System.EventHandler(this.menuItem3_Click);
			// 
			// toolBar1
			// 
			this.toolBar1.DockLine = 1;
			this.toolBar1.Guid = new System.Guid("0a65f823-98b6-4611-8541-bd43c3d01a57");
			this.toolBar1.ImageList = this.RightMenuImageList;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.Size = new System.Drawing.Size(520, 23);
			this.toolBar1.TabIndex = 1;
			this.toolBar1.Text = "toolBar1";
			this.toolBar1.Visible = false;
			// 
			// topSandBarDock
			// 
			this.topSandBarDock.Dock = System.Windows.Forms.DockStyle.Top;
			this.topSandBarDock.Location = new System.Drawing.Point(0, 23);
			this.topSandBarDock.Manager = this.sandBarManager1;
			this.topSandBarDock.Name = "topSandBarDock";
			this.topSandBarDock.Size = new System.Drawing.Size(520, 0);
			this.topSandBarDock.TabIndex = 4;
			this.topSandBarDock.TabStop = false;
			this.topSandBarDock.Visible = false;
			// 
			// mainStatus
			// 
			this.mainStatus.BackColor = System.Drawing.SystemColors.Control;
			this.mainStatus.Location = new System.Drawing.Point(0, 251);
			this.mainStatus.Name = "mainStatus";
			this.mainStatus.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.Filename,
																						  this.Filesize,
																						  this.ImageWidth,
																						  this.ImageHeight});
			this.mainStatus.ShowPanels = true;
			this.mainStatus.Size = new System.Drawing.Size(520, 22);
			this.mainStatus.TabIndex = 5;
			// 
			// Filename
			// 
			this.Filename.Icon = ((System.Drawing.Icon)(resources.GetObject("Filename.Icon")));
			// 
			// Filesize
			// 
			this.Filesize.Icon = ((System.Drawing.Icon)(resources.GetObject("Filesize.Icon")));
			// 
			// ImageWidth
			// 
			this.ImageWidth.Icon = ((System.Drawing.Icon)(resources.GetObject("ImageWidth.Icon")));
			// 
			// ImageHeight
			// 
			this.ImageHeight.Icon = ((System.Drawing.Icon)(resources.GetObject("ImageHeight.Icon")));
			// 
			// MenuItemShowInfo
			// 
			this.MenuItemShowInfo.ImageIndex = 7;
			this.MenuItemShowInfo.Text = "Show Status Bar      B";
			this.MenuItemShowInfo.Activate += new System.EventHandler(this.MenuItemShowInfo_Activate);
			// 
			// imagebox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(520, 273);
			this.Controls.Add(this.mainStatus);
			this.Controls.Add(this.Picture);
			this.Controls.Add(this.leftSandBarDock);
			this.Controls.Add(this.rightSandBarDock);
			this.Controls.Add(this.bottomSandBarDock);
			this.Controls.Add(this.topSandBarDock);
			this.Controls.Add(this.toolBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "imagebox";
			this.menuBar1.SetSandBarMenu(this, this.MainContext);
			this.ShowInTaskbar = false;
			this.Text = "imagebox";
			this.Load += new System.EventHandler(this.imagebox_Load_1);
			this.DoubleClick += new System.EventHandler(this.imagebox_DoubleClick);
			((System.ComponentModel.ISupportInitialize)(this.Filename)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Filesize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ImageWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ImageHeight)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Key names are compared as strings, so a combination such as Shift+Space gives "Space,
		/// Shift" and matches nothing. The base handler runs after every key, whether or not it was
		/// handled here.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData) 
		{

			String data = keyData.ToString();

			if (data == Keys.Escape.ToString())
			{
				CloseImage();
			}
			else if (data == Keys.Enter.ToString())
			{
				this.SetSelection = true;
				CloseImage();
			}
			else if (data == Keys.Space.ToString())
			{
				MoveNext();
			}
			else if (data == Keys.Down.ToString())
			{
				MoveNext();
			}
			else if (data == Keys.Back.ToString())
			{
				MovePrevious();
			}
			else if (data == Keys.Up.ToString())
			{
				MovePrevious();
			}
			else if (data == Keys.Oemplus.ToString() || data == Keys.Add.ToString())
			{
				DoubleSize();
			}
			else if (data == Keys.OemMinus.ToString() || data == Keys.Subtract.ToString())
			{
				HalfSize();
			}
			else if (data == Keys.B.ToString())
			{
				ToggleShowImageInfo();
			}
			else if (data == Keys.S.ToString())
			{
				ToggleSlideShow();
			}


			return base.ProcessDialogKey(keyData);
		}

		private void imagebox_DoubleClick(object sender, System.EventArgs e)
		{
			this.SetSelection = true;
			CloseImage();
		}

		/// <summary>
		/// Stopping and restarting the timer makes the next interval count from after the new image
		/// has loaded.
		/// </summary>
		private void MakeSlideTick (object sender, System.EventArgs args) 
		{
			slideShowTimer.Stop();
			this.MoveNext();
			slideShowTimer.Start();
		}

		/// <summary>
		/// Shows the image at its natural size, centred on the form. For a form 1920 wide and an
		/// image 800 wide, Left = 960 - 400 = 560. A picture larger than the form gets negative
		/// offsets, so it is clipped equally on both sides.
		/// </summary>
		private void LoadImage(string imagepath)
		{	
			Image NewImage = Image.FromFile(imagepath);

			Picture.Width = NewImage.Width;
			Picture.Height = NewImage.Height;
			Image OldImage = Picture.Image;
			// A copy in the screen's own pixel format, since Mono's libgdiplus draws no 24-bit
			// picture (JPEG, BMP) straight onto the screen.
			Picture.Image = new Bitmap(NewImage);
			// The previous bitmap is disposed only after the new one is assigned, so the box is
			// never left holding a disposed image.
			if (OldImage != null) OldImage.Dispose();

			Picture.Top = this.Height/2 - NewImage.Height/2;
			Picture.Left = this.Width / 2 - NewImage.Width / 2;

			// Disposing the loaded image releases the file; the copy already assigned stays on
			// screen.
			NewImage.Dispose();
			DisplayImageInfo(imagepath);

			System.GC.Collect();		
		}

		/// <summary>
		/// Rescales from the file each time, not from the current bitmap. It only acts while either
		/// dimension is smaller than the form and both are above 1. On a 1920x1080 form, doubling
		/// 1200x800 to 2400x1600 is ignored. Halving 3x2 to 1x1 is also ignored. Either way the
		/// status bar is still refreshed.
		/// </summary>
		private void LoadImage(string imagepath, int width, int height)
		{	
			if (width < this.Width || height < this.Height) 
			{
				if (width > 1 && height > 1 )
				{
					Image NewImage = Image.FromFile(imagepath);
					
					Bitmap nb = new Bitmap( NewImage , width ,height );
					NewImage.Dispose();
					
					Picture.Width = width;
					Picture.Height = height;
					Image OldImage = Picture.Image;
					Picture.Image = nb ;
					OldImage.Dispose();

					Picture.Top = this.Height/2 - nb.Height/2;
					Picture.Left = this.Width / 2 - nb.Width / 2;
				}
			}

			DisplayImageInfo(imagepath);

		}

		/// <summary>
		/// Reads the dimensions from the file itself, so the panel shows the original size, not the
		/// zoomed one. The panels are widened once, while the first is narrower than 150. On a
		/// 1920-wide form they become 499, 460, 460 and 460 pixels.
		/// </summary>
		private void DisplayImageInfo(string imagepath)
		{
			if (displayStatus)
			{
				if (this.Filename.Width < 150)
				{
					this.Filename.Width = (int)(0.26 * this.Width);
					this.Filesize.Width = (int)(0.24 * this.Width);
					this.ImageWidth.Width = (int)(0.24 * this.Width);
					this.ImageHeight.Width = (int)(0.24 * this.Width);
				}

				Image Bmp =  Image.FromFile(imagepath);
				this.ImageWidth.Text = "Width: " + Bmp.Width;
				this.ImageHeight.Text = "Height: "+ Bmp.Height;
				Bmp.Dispose();

				System.IO.FileInfo f = new FileInfo(imagepath);
				this.Filename.Text = "File name: " + f.Name;
				this.Filesize.Text = "File size: " + f.Length;
			}
		}

		/// <summary>
		/// The picture box is sized to its image by LoadImage, so Picture.Height equals the image
		/// height here.
		/// </summary>
		private void DoubleSize()
		{
			this.LoadImage(
				this.ImagesPaths[this.CurrentTurn].ToString(), 
				Picture.Image.Width*2 , 
				Picture.Height*2
				);
		}

		private void HalfSize()
		{
			this.LoadImage(
				this.ImagesPaths[this.CurrentTurn].ToString(), 
				Picture.Image.Width/2 , 
				Picture.Height/2
				);
		}

		/// <summary>
		/// Wraps to the first image after the last: with 5 paths and CurrentTurn 4, the next index
		/// is 0. With an empty list, index 0 is still used and indexing throws.
		/// </summary>
		private void MoveNext() 
		{	
			if (this.CurrentTurn < this.ImagesPaths.Count - 1 )
			{
				this.CurrentTurn++;
			}
			else 
			{
				this.CurrentTurn = 0;
			}
			LoadImage(this.ImagesPaths[this.CurrentTurn].ToString());
		}
		/// <summary>
		/// Wraps to the last image from the first: from 0 it goes to Count - 1.
		/// </summary>
		private void MovePrevious()
		{
			if (this.CurrentTurn > 0)
			{
				this.CurrentTurn--;
			}
			else 
			{
				this.CurrentTurn = this.ImagesPaths.Count - 1;
			}
			LoadImage(this.ImagesPaths[this.CurrentTurn].ToString());
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			MoveNext();
		}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			MovePrevious();
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			CloseImage();
		}

		private void imagebox_Load_1(object sender, System.EventArgs e)
		{
			if (SDK.GetRegistryString("FS_BgColor") != "" ) 
			{
				BackgroundColor = SDK.GetRegistryString("FS_BgColor");
			}

			this.mainStatus.Visible = displayStatus;

			if (displayStatus)
			{
				this.MenuItemShowInfo.Checked = true ;
			}
			else 
			{
				this.MenuItemShowInfo.Checked = false ; 
			}

			// int.Parse throws if the setting is missing or not an integer. The value is the timer
			// interval in milliseconds.
			slideShowTimer.Interval = 
				int.Parse (SDK.GetRegistryString("FS_SlideShowInterval"));

			this.BackColor = System.Drawing.ColorTranslator.FromHtml(BackgroundColor );
			
			this.Picture.DoubleClick += new System.EventHandler(this.imagebox_DoubleClick);

			LoadImage( initImagepath );

			if (startSlideShow)
			{
				this.MenuItemEnableSlideShow.Checked  = true;
				slideShowTimer.Start();
			}
			else 
			{
				this.MenuItemEnableSlideShow.Checked  = false;
				this.slideShowTimer.Stop();
			}

			// Cleared at the end of Load, so only an Enter or double-click made afterwards marks a
			// selection.
			this.SetSelection = false;
		}

		private void MainContext_Popup(object sender, System.EventArgs e)
		{
			
		}

		private void ZoomIn_Click(object sender, System.EventArgs e)
		{		
			DoubleSize();
		}

		private void ZoomOut_Click(object sender, System.EventArgs e)
		{
			HalfSize();
		}


		private void MenuItemEnableSlideShow_Click(object sender, System.EventArgs e)
		{
			ToggleSlideShow();
		}

		/// <summary>
		/// Re-encodes the current file as a BMP in the system directory. That saved path is then
		/// passed to SDK.SystemParametersInfo.
		/// </summary>
		private void MenuItemSetAsWallpaper_Click(object sender, System.EventArgs e)
		{
			Image NewImage = Image.FromFile(this.ImagesPaths[this.CurrentTurn].ToString());

			Bitmap nb = new Bitmap( NewImage , NewImage.Width  ,NewImage.Height );
			nb.Save( Path.Combine(Environment.SystemDirectory, "myACDSeeWallpaper.bmp") , System.Drawing.Imaging.ImageFormat.Bmp );			
			nb.Dispose();
			NewImage.Dispose();

			SDK.SystemParametersInfo(20, 0,  Path.Combine(Environment.SystemDirectory, "myACDSeeWallpaper.bmp") , 3);

			MessageBox.Show("Wallpaper has been changed " +  Path.Combine(Environment.SystemDirectory, "myACDSeeWallpaper.bmp"));

		}

		/// <summary>
		/// Stopping the timer first means no slide tick can call MoveNext while the form is
		/// closing.
		/// </summary>
		private void CloseImage()
		{
			slideShowTimer.Stop();
			System.GC.Collect();
			this.Close();
		}

		private void MenuItemShowInfo_Activate(object sender, System.EventArgs e)
		{
			this.ToggleShowImageInfo();
		}

		/// <summary>
		/// The menu item's check mark holds the state, and the status bar's visibility follows it.
		/// </summary>
		private void ToggleShowImageInfo()
		{
			if (this.MenuItemShowInfo.Checked)
			{
				this.MenuItemShowInfo.Checked = false;
			}
			else 
			{
				this.MenuItemShowInfo.Checked = true;
			}

			this.mainStatus.Visible = this.MenuItemShowInfo.Checked;
		}

		/// <summary>
		/// The check mark on the slide-show menu item is the only record of whether the timer is
		/// running, and each branch keeps the two in step.
		/// </summary>
		private void ToggleSlideShow() 
		{
			if (!this.MenuItemEnableSlideShow.Checked )
			{
				this.MenuItemEnableSlideShow.Checked  = true;
				this.slideShowTimer.Start();
			}
			else 
			{
				this.MenuItemEnableSlideShow.Checked  = false;
				this.slideShowTimer.Stop();
			}		
		}

	}
}
