/*
 * Runs a picture browser window with a folder tree on the left and a tab of thumbnails for each
 * opened folder. Main checks the registry keys, may show a timed splash, builds the form and hands
 * it a command-line picture path before running it. The constructor reads the language and View
 * options and loads the favorites XML that sits beside the executable. Picking a folder passes it
 * to ImagesPanelHandler.GetFiles along with the selected tab's ListView. Each tab's first control
 * is that list, and TabsPaths and ImagesPathsArray are indexed by tab position. Activating a
 * thumbnail opens a modal imagebox over the tab's picture paths.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Xml;
using TD.SandBar;
using HyperCoder.Win.FileSystemControls;
using StatusBarTest;
using MyACDSeeShared;

namespace MyACDSee
{
	/// <summary>
	/// The main window: the folder tree on the left, a tab of thumbnails per opened folder on the
	/// right. Each tab keeps its folder in TabsPaths and its image paths in ImagesPathsArray, at
	/// the tab's index.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private TD.SandBar.MenuBar menuBar1;
		private TD.SandBar.MenuBarItem MenuFile;
		private TD.SandBar.MenuButtonItem MenuItemNewTab;
		private TD.SandBar.MenuButtonItem MenuItemCreateHTMLAlbum;
		private TD.SandBar.MenuBarItem MenuView;
		public TD.SandBar.MenuButtonItem MenuItemSlideShow;
		public TD.SandBar.MenuButtonItem MenuItemShowStatusBarInFullScreen;
		private TD.SandBar.MenuBarItem MenuFavorites;
		private TD.SandBar.MenuButtonItem MenuItemAddToFavorites;
		private TD.SandBar.MenuButtonItem MenuItemRemoveFromFavorites;
		private TD.SandBar.MenuBarItem MenuTools;
		private TD.SandBar.MenuButtonItem MenuItemPreferences;
		private TD.SandBar.MenuButtonItem MenuItemAssociate;
		private HyperCoder.Win.FileSystemControls.FolderTree FolderTree;
		private System.Windows.Forms.Splitter splitter1;
		public System.Windows.Forms.TabControl PagesTab;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.StatusBar mainStatus;
		public System.Windows.Forms.StatusBarPanel LoadStatus;
		public System.Windows.Forms.StatusBarPanel ObjectsNumber;
		public StatusBarTest.StatusBarProgressPanel ProgressBarPanel;

		/// <summary>
		/// ShowFullScreen casts the entry at the selected tab's index to an ArrayList of paths, so
		/// a tab needs its entry here before its thumbnails are activated.
		/// </summary>
		public ArrayList ImagesPathsArray = new ArrayList();
		/// <summary>
		/// Grows only through RenameTab, which appends when the selected index equals the current
		/// count.
		/// </summary>
		public StringCollection TabsPaths = new StringCollection();
		public ResourceManager LocalizationObject;
		public string DefaultLang = "en";
		/// <summary>
		/// Empty means no folder: adding a favorite is skipped, and closing in home mode "2" stores
		/// an empty path that MainForm_Load then ignores.
		/// </summary>
		public string curFolder = "";
		/// <summary>
		/// Main sets this after construction and before Application.Run, so MainForm_Load sees it;
		/// empty means no picture was given.
		/// </summary>
		private string StartImagePath = "";
		private XmlDocument FavoritesDoc = new XmlDocument();
		/// <summary>
		/// Kept in the executable's folder, so the favorites follow the program's location rather
		/// than the user.
		/// </summary>
		private string FavoritesPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "favorites.xml");

		///
		/// Required designer variable.
		///
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Reads the language and the View options from the registry, so SDK.CheckRegistryKeys
		/// must have run first.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Every tab's list must be its Controls[0], because FolderTree_AfterSelect and
			// MainForm_Load cast that control to ListView.
			tabPage1.Controls.Add(NewImagesList());

			DefaultLang = SDK.GetRegistryString("GEN_DefaultLang");
			// The resource base name ends in the language code, so "en" gives "MyACDSee.lang.en".
			// UpdateMainFormUI and the New tab item rely on this object existing.
			LocalizationObject = new ResourceManager("MyACDSee.lang." + DefaultLang, Assembly.GetExecutingAssembly());
			// Options are stored as "1" for on; any other value, empty included, leaves the item
			// unchecked.
			MenuItemSlideShow.Checked = (SDK.GetRegistryString("FS_SlideShowEnabled") == "1");
			MenuItemShowStatusBarInFullScreen.Checked = (SDK.GetRegistryString("FS_ShowStatusBar") == "1");

			if (File.Exists(FavoritesPath))
			{
				FavoritesDoc.Load(FavoritesPath);
			}
			else
			{
				// A bare root gives DocumentElement a node for MenuItemAddToFavorites_Activate to
				// append to.
				FavoritesDoc.LoadXml("<favorites/>");
			}
			// UpdateFavoritesMenu reuses the same add and remove item objects, so the texts
			// UpdateMainFormUI gives them survive later rebuilds.
			UpdateFavoritesMenu();
			UpdateMainFormUI();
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
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuBar1 = new TD.SandBar.MenuBar();
			this.MenuFile = new TD.SandBar.MenuBarItem();
			this.MenuItemNewTab = new TD.SandBar.MenuButtonItem();
			this.MenuItemCreateHTMLAlbum = new TD.SandBar.MenuButtonItem();
			this.MenuView = new TD.SandBar.MenuBarItem();
			this.MenuItemSlideShow = new TD.SandBar.MenuButtonItem();
			this.MenuItemShowStatusBarInFullScreen = new TD.SandBar.MenuButtonItem();
			this.MenuFavorites = new TD.SandBar.MenuBarItem();
			this.MenuItemAddToFavorites = new TD.SandBar.MenuButtonItem();
			this.MenuItemRemoveFromFavorites = new TD.SandBar.MenuButtonItem();
			this.MenuTools = new TD.SandBar.MenuBarItem();
			this.MenuItemPreferences = new TD.SandBar.MenuButtonItem();
			this.MenuItemAssociate = new TD.SandBar.MenuButtonItem();
			this.FolderTree = new HyperCoder.Win.FileSystemControls.FolderTree();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.PagesTab = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.mainStatus = new System.Windows.Forms.StatusBar();
			this.LoadStatus = new System.Windows.Forms.StatusBarPanel();
			this.ObjectsNumber = new System.Windows.Forms.StatusBarPanel();
			this.ProgressBarPanel = new StatusBarTest.StatusBarProgressPanel();
			((System.ComponentModel.ISupportInitialize)(this.LoadStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ObjectsNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ProgressBarPanel)).BeginInit();
			this.PagesTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuBar1
			// 
			this.menuBar1.Buttons.AddRange(new TD.SandBar.ToolbarItemBase[] {
																				this.MenuFile,
																				this.MenuView,
																				this.MenuFavorites,
																				this.MenuTools});
			this.menuBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.menuBar1.Guid = new System.Guid("5c1b7d1e-8f0a-4b8e-9a51-0f3e6d2c7a14");
			this.menuBar1.Location = new System.Drawing.Point(0, 0);
			this.menuBar1.Name = "menuBar1";
			this.menuBar1.Size = new System.Drawing.Size(792, 24);
			this.menuBar1.TabIndex = 0;
			// 
			// MenuFile
			// 
			this.MenuFile.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
																				 this.MenuItemNewTab,
																				 this.MenuItemCreateHTMLAlbum});
			this.MenuFile.Text = "&File";
			// 
			// MenuItemNewTab
			// 
			this.MenuItemNewTab.Text = "New tab";
			this.MenuItemNewTab.Activate += new System.EventHandler(this.MenuItemNewTab_Activate);
			// 
			// MenuItemCreateHTMLAlbum
			// 
			this.MenuItemCreateHTMLAlbum.BeginGroup = true;
			this.MenuItemCreateHTMLAlbum.Text = "Create HTML album";
			this.MenuItemCreateHTMLAlbum.Activate += new System.EventHandler(this.MenuItemCreateHTMLAlbum_Activate);
			// 
			// MenuView
			// 
			this.MenuView.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
																				 this.MenuItemSlideShow,
																				 this.MenuItemShowStatusBarInFullScreen});
			this.MenuView.Text = "&View";
			// 
			// MenuItemSlideShow
			// 
			this.MenuItemSlideShow.Text = "Slide show";
			this.MenuItemSlideShow.Activate += new System.EventHandler(this.MenuItemSlideShow_Activate);
			// 
			// MenuItemShowStatusBarInFullScreen
			// 
			this.MenuItemShowStatusBarInFullScreen.Text = "Show status bar in full screen";
			this.MenuItemShowStatusBarInFullScreen.Activate += new System.EventHandler(this.MenuItemShowStatusBarInFullScreen_Activate);
			// 
			// MenuFavorites
			// 
			this.MenuFavorites.Text = "F&avorites";
			// 
			// MenuItemAddToFavorites
			// 
			this.MenuItemAddToFavorites.Text = "Add to favorites";
			this.MenuItemAddToFavorites.Activate += new System.EventHandler(this.MenuItemAddToFavorites_Activate);
			// 
			// MenuItemRemoveFromFavorites
			// 
			this.MenuItemRemoveFromFavorites.Text = "Remove from favorites";
			this.MenuItemRemoveFromFavorites.Activate += new System.EventHandler(this.MenuItemRemoveFromFavorites_Activate);
			// 
			// MenuTools
			// 
			this.MenuTools.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
																				  this.MenuItemPreferences,
																				  this.MenuItemAssociate});
			this.MenuTools.Text = "&Tools";
			// 
			// MenuItemPreferences
			// 
			this.MenuItemPreferences.Text = "Preferences";
			this.MenuItemPreferences.Activate += new System.EventHandler(this.MenuItemPreferences_Activate);
			// 
			// MenuItemAssociate
			// 
			this.MenuItemAssociate.Text = "Associate picture files";
			this.MenuItemAssociate.Activate += new System.EventHandler(this.MenuItemAssociate_Activate);
			// 
			// FolderTree
			// 
			this.FolderTree.Dock = System.Windows.Forms.DockStyle.Left;
			this.FolderTree.HideSelection = false;
			this.FolderTree.Location = new System.Drawing.Point(0, 24);
			this.FolderTree.Name = "FolderTree";
			this.FolderTree.Size = new System.Drawing.Size(220, 520);
			this.FolderTree.TabIndex = 1;
			this.FolderTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.FolderTree_AfterSelect);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(220, 24);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 520);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// PagesTab
			// 
			this.PagesTab.Controls.Add(this.tabPage1);
			this.PagesTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PagesTab.Location = new System.Drawing.Point(223, 24);
			this.PagesTab.Name = "PagesTab";
			this.PagesTab.SelectedIndex = 0;
			this.PagesTab.ShowToolTips = true;
			this.PagesTab.Size = new System.Drawing.Size(569, 520);
			this.PagesTab.TabIndex = 3;
			// 
			// tabPage1
			// 
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(561, 494);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "New tab";
			// 
			// mainStatus
			// 
			this.mainStatus.Location = new System.Drawing.Point(0, 544);
			this.mainStatus.Name = "mainStatus";
			this.mainStatus.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						  this.LoadStatus,
																						  this.ObjectsNumber,
																						  this.ProgressBarPanel});
			this.mainStatus.ShowPanels = true;
			this.mainStatus.Size = new System.Drawing.Size(792, 22);
			this.mainStatus.TabIndex = 4;
			// 
			// LoadStatus
			// 
			this.LoadStatus.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.LoadStatus.Text = "Ready";
			// 
			// ObjectsNumber
			// 
			this.ObjectsNumber.Width = 320;
			// 
			// ProgressBarPanel
			// 
			this.ProgressBarPanel.Width = 150;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.PagesTab);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.FolderTree);
			this.Controls.Add(this.mainStatus);
			this.Controls.Add(this.menuBar1);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MyACDSee";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Closed += new System.EventHandler(this.MainForm_Closed);
			((System.ComponentModel.ISupportInitialize)(this.LoadStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ObjectsNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ProgressBarPanel)).EndInit();
			this.PagesTab.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application. A picture path given as the first argument,
		/// as the file association passes it, opens that picture full screen.
		/// </summary>
		[STAThread]
		static void Main(string[] args) 
		{
			// This must run before the constructor, which reads these keys.
			SDK.CheckRegistryKeys();
			if (SDK.GetRegistryString("SS_ShowSplashScreen") == "1")
			{
				// int.Parse throws if the stored interval is not a whole number.
				ShowSplashScreen(int.Parse(SDK.GetRegistryString("SS_SplashInterval")));
			}

			MainForm form = new MainForm();
			if (args.Length > 0)
			{
				form.StartImagePath = args[0];
			}
			Application.Run(form);
		}

		/// <summary>
		/// Shows the program's name and version for interval milliseconds.
		/// </summary>
		private static void ShowSplashScreen(int interval)
		{
			Form splash = new Form();
			Label title = new Label();
			Timer splashTimer = new Timer();
			title.Dock = DockStyle.Fill;
			title.Font = new Font("Arial", 20, FontStyle.Bold);
			title.TextAlign = ContentAlignment.MiddleCenter;
			title.Text = "MyACDSee\n" + SDK.GetMajorVersion();
			splash.Controls.Add(title);
			splash.FormBorderStyle = FormBorderStyle.FixedSingle;
			splash.ControlBox = false;
			splash.ShowInTaskbar = false;
			splash.StartPosition = FormStartPosition.CenterScreen;
			splash.ClientSize = new Size(320, 160);
			splashTimer.Interval = interval;
			// A Windows Forms timer ticks on the UI thread inside the dialog's message loop, and
			// closing the splash ends ShowDialog below.
			splashTimer.Tick += delegate { splashTimer.Stop(); splash.Close(); };
			splashTimer.Start();
			// This blocks until the timer closes the splash, so the main form is built only
			// afterwards.
			splash.ShowDialog();
			splashTimer.Dispose();
			splash.Dispose();
		}

		/// <summary>
		/// Opens the picture given on the command line, or else the startup folder: the Desktop in
		/// mode "1", GEN_HomeFolderPath in modes "2" and "3".
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			if (StartImagePath != "")
			{
				// Items are matched by exact, case-sensitive string equality, so a relative
				// argument is made absolute first.
				string imagePath = Path.GetFullPath(StartImagePath);
				SDK.ExpandToFolder(FolderTree, Path.GetDirectoryName(imagePath));
				// The selected tab's list is read straight after expanding to the folder.
				ListView imagesList = (ListView)PagesTab.SelectedTab.Controls[0];
				foreach (AdvancedListViewItem item in imagesList.Items)
				{
					if (item.imagePath == imagePath)
					{
						item.Selected = true;
						// ShowFullScreen reads SelectedItems[0], so the item has to be selected
						// before the call.
						ShowFullScreen(imagesList);
					}
				}
			}
			else if (SDK.GetRegistryString("GEN_HomeFolderMode") == "1")
			{
				SDK.ExpandToFolder(FolderTree, Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
			}
			else if (SDK.GetRegistryString("GEN_HomeFolderPath") != "")
			{
				// This covers modes "2" and "3". Mode "2" reopens the folder that MainForm_Closed
				// stored.
				SDK.ExpandToFolder(FolderTree, SDK.GetRegistryString("GEN_HomeFolderPath"));
			}
		}

		private void MainForm_Closed(object sender, System.EventArgs e)
		{
			if (SDK.GetRegistryString("GEN_HomeFolderMode") == "2")
			{
				// Only mode "2" remembers the last folder on exit.
				SDK.SetRegistryString("GEN_HomeFolderPath", curFolder);
			}
		}

		private ListView NewImagesList()
		{
			ListView imagesList = new ListView();
			imagesList.Dock = DockStyle.Fill;
			imagesList.HideSelection = false;
			// ShowFullScreen opens only SelectedItems[0], so one selection is enough.
			imagesList.MultiSelect = false;
			imagesList.View = View.LargeIcon;
			imagesList.ItemActivate += new System.EventHandler(this.ImagesList_ItemActivate);
			return imagesList;
		}

		private void FolderTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// "My Computer" stands for no folder.
			string folderPath = ((FolderTreeNode)e.Node).FilePath;
			if (folderPath != "")
			{
				// The folder loads into whichever tab is selected, replacing what it showed.
				ImagesPanelHandler.GetFiles(folderPath, this, (ListView)PagesTab.SelectedTab.Controls[0]);
			}
		}

		/// <summary>
		/// Keeps the selected tab's folder in TabsPaths, adding the entry of a new tab, and shows
		/// the folder's name on the tab with info as its tooltip.
		/// </summary>
		public void RenameTab(string name, string fullPath, string info)
		{
			// Suppose two entries exist and the third tab (index 2) is selected: the path is
			// appended. Selecting tab 0 instead overwrites entry 0.
			if (PagesTab.SelectedIndex == TabsPaths.Count)
			{
				TabsPaths.Add(fullPath);
			}
			else
			{
				TabsPaths[PagesTab.SelectedIndex] = fullPath;
			}
			PagesTab.SelectedTab.Text = name;
			PagesTab.SelectedTab.ToolTipText = info;
		}

		private void MenuItemNewTab_Activate(object sender, System.EventArgs e)
		{
			TabPage page = new TabPage(LocalizationObject.GetString("NewTab"));
			page.Controls.Add(NewImagesList());
			PagesTab.TabPages.Add(page);
			// Selecting the new tab makes the next folder choice load into it.
			PagesTab.SelectedTab = page;
		}

		private void ImagesList_ItemActivate(object sender, System.EventArgs e)
		{
			ShowFullScreen((ListView)sender);
		}

		/// <summary>
		/// Shows the selected thumbnail full screen over the tab's pictures. After Enter or a
		/// double-click there, the picture it closed on is selected in the list.
		/// </summary>
		private void ShowFullScreen(ListView imagesList)
		{
			// ItemActivate and MainForm_Load call this only with an item selected, so index 0
			// exists.
			AdvancedListViewItem item = (AdvancedListViewItem)imagesList.SelectedItems[0];
			imagebox box = new imagebox();
			box.AutoScale = false;
			box.StartPosition = FormStartPosition.Manual;
			// The box opens at the first screen's top-left corner.
			box.Location = Screen.AllScreens[0].Bounds.Location;
			// The box gets the whole tab's path list so it can move between pictures.
			box.ImagesPaths = (ArrayList)ImagesPathsArray[PagesTab.SelectedIndex];
			box.CurrentTurn = item.imageTurn;
			box.initTurn = item.imageTurn;
			box.initImagepath = item.imagePath;
			box.displayStatus = MenuItemShowStatusBarInFullScreen.Checked;
			box.startSlideShow = MenuItemSlideShow.Checked;
			box.ShowDialog(this);
			if (box.SetSelection)
			{
				// CurrentTurn comes back as a position in imagesList.Items, so the box's path
				// order has to match the list order.
				imagesList.Items[box.CurrentTurn].Selected = true;
				imagesList.Items[box.CurrentTurn].Focused = true;
				imagesList.Items[box.CurrentTurn].EnsureVisible();
			}
			// A modal form is not disposed when it closes, so it is disposed here after
			// SetSelection and CurrentTurn have been read.
			box.Dispose();
		}

		private void MenuItemSlideShow_Activate(object sender, System.EventArgs e)
		{
			MenuItemSlideShow.Checked = !MenuItemSlideShow.Checked;
		}

		private void MenuItemShowStatusBarInFullScreen_Activate(object sender, System.EventArgs e)
		{
			MenuItemShowStatusBarInFullScreen.Checked = !MenuItemShowStatusBarInFullScreen.Checked;
		}

		private void MenuItemCreateHTMLAlbum_Activate(object sender, System.EventArgs e)
		{
			new HTMLAlbumCreator(this).CreateHTMLAlbum();
		}

		private void MenuItemPreferences_Activate(object sender, System.EventArgs e)
		{
			Pref preferences = new Pref(this);
			preferences.ShowDialog(this);
			preferences.Dispose();
		}

		/// <summary>
		/// Registers this program to open every picture extension it shows.
		/// </summary>
		private void MenuItemAssociate_Activate(object sender, System.EventArgs e)
		{
			string program = Assembly.GetExecutingAssembly().Location;
			foreach (string extension in ImagesPanelHandler.supported_extentions)
			{
				// The program path is quoted so paths with spaces open correctly, and ",0" points
				// the icon at the executable's first icon.
				FileAssociator.AssociateFile(extension, "\"" + program + "\"", "MyACDSee.Image", "MyACDSee Image", program + ",0");
			}
			SDK.alert(LocalizationObject.GetString("PictureFilesAssociated") + ".");
		}

		private void MenuItemAddToFavorites_Activate(object sender, System.EventArgs e)
		{
			// Duplicates are skipped so that a folder appears only once in the menu.
			if (curFolder != "" && !SDK.IsFavoriteFound(FavoritesDoc, curFolder))
			{
				XmlElement favorite = FavoritesDoc.CreateElement("fav");
				favorite.SetAttribute("label", curFolder);
				FavoritesDoc.DocumentElement.AppendChild(favorite);
				SaveFavorites();
			}
		}

		private void MenuItemRemoveFromFavorites_Activate(object sender, System.EventArgs e)
		{
			// The returned document replaces the current one, which is then saved and listed.
			FavoritesDoc = SDK.RemoveFavorite(FavoritesDoc, curFolder);
			SaveFavorites();
		}

		private void Favorite_Activate(object sender, System.EventArgs e)
		{
			// CustomParameter holds the folder path that UpdateFavoritesMenu stored from the label
			// attribute.
			SDK.ExpandToFolder(FolderTree, ((CustomMenuItem)sender).CustomParameter);
		}

		private void SaveFavorites()
		{
			// The file is saved before the menu is rebuilt, so the menu shows what is on disk; if
			// Save throws, the menu is left as it was.
			FavoritesDoc.Save(FavoritesPath);
			UpdateFavoritesMenu();
		}

		/// <summary>
		/// Lists every favorite folder under the add and remove items.
		/// </summary>
		private void UpdateFavoritesMenu()
		{
			// Clear also removes the separators, so the two fixed items are added back first.
			MenuFavorites.MenuItems.Clear();
			MenuFavorites.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
																				 this.MenuItemAddToFavorites,
																				 this.MenuItemRemoveFromFavorites});
			bool firstFavorite = true;
			foreach (XmlNode node in FavoritesDoc.GetElementsByTagName("fav"))
			{
				// The label attribute holds the full folder path and is used as both the text and
				// the parameter. An element without it throws here.
				CustomMenuItem favorite = new CustomMenuItem(node.Attributes["label"].Value);
				favorite.CustomParameter = node.Attributes["label"].Value;
				// Only the first favorite starts a group, which puts one separator between the
				// remove item and the folder list.
				favorite.BeginGroup = firstFavorite;
				firstFavorite = false;
				favorite.Activate += new System.EventHandler(this.Favorite_Activate);
				MenuFavorites.MenuItems.Add(favorite);
			}
		}

		/// <summary>
		/// Labels the menus and the status from LocalizationObject; Arabic reads right to left.
		/// </summary>
		public void UpdateMainFormUI()
		{
			// Only the "ar" language code switches the form to right-to-left.
			RightToLeft = (DefaultLang == "ar") ? RightToLeft.Yes : RightToLeft.No;
			MenuFile.Text = LocalizationObject.GetString("File");
			MenuItemNewTab.Text = LocalizationObject.GetString("NewTab");
			MenuItemCreateHTMLAlbum.Text = LocalizationObject.GetString("CreateHTMLAlbum");
			MenuView.Text = LocalizationObject.GetString("View");
			MenuItemSlideShow.Text = LocalizationObject.GetString("SlideShow");
			MenuItemShowStatusBarInFullScreen.Text = LocalizationObject.GetString("ShowStatusBarInFullScreen");
			MenuFavorites.Text = LocalizationObject.GetString("Favorites");
			MenuItemAddToFavorites.Text = LocalizationObject.GetString("AddToFavorites");
			MenuItemRemoveFromFavorites.Text = LocalizationObject.GetString("RemoveFromFavorites");
			MenuTools.Text = LocalizationObject.GetString("Tools");
			MenuItemPreferences.Text = LocalizationObject.GetString("Preferences");
			MenuItemAssociate.Text = LocalizationObject.GetString("AssociatePictureFiles");
			LoadStatus.Text = LocalizationObject.GetString("Ready");
		}
	}
}
