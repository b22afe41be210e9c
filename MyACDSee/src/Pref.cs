/*
 * Provides a preferences window. The constructor fills the controls from registry strings through
 * SDK.GetRegistryString. The user edits them on tab pages, which are switched by the side buttons.
 * ApplyChanges writes every value back through SDK.SetRegistryString and pushes a few of them to
 * the owning MainForm. Every edit handler enables Apply, and applying disables it again. On Load,
 * UpdatePrefUI relabels the controls from MainWindow.LocalizationObject and mirrors the layout for
 * Arabic.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using TD.SandBar;
using MyACDSeeShared;

namespace MyACDSee
{
	public class Pref : System.Windows.Forms.Form
	{
		private TD.SandBar.ContainerBarClientPanel containerBarClientPanel1;
		private System.Windows.Forms.Button Apply;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.TabControl PrefTabs;
		private System.Windows.Forms.TabPage General;
		private System.Windows.Forms.TabPage TabFullScreenOpt;
		private System.Windows.Forms.TabPage Thumbnails;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage TabHTMLDef;
		private System.Windows.Forms.Label label3;
		private TD.SandBar.ContainerBar PreferencesGroup;
		private TD.SandBar.ButtonItem ButtonGeneral;
		private TD.SandBar.ButtonItem ButtonFullScreen;
		private TD.SandBar.ButtonItem ButtonThumbnails;
		private TD.SandBar.ButtonItem ButtonHTML;
		/// <summary>
		/// Holds the side buttons in the same order as the PrefTabs pages (0 General, 1 Full
		/// screen, 2 Thumbnails, 3 HTML), so ChangeTab can use one index for both.
		/// </summary>
		private ArrayList ButtonsArr = new ArrayList();
		private TD.SandBar.ContainerBar containerBar1;
		private TD.SandBar.ContainerBarClientPanel containerBarClientPanel2;
		/// <summary>
		/// Index of the currently checked side button. It starts at 0 so the first ChangeTab call
		/// has a valid button to uncheck.
		/// </summary>
		private int CurTab = 0;
		private System.Windows.Forms.Button FSDefBackColor;
		private System.Windows.Forms.Button ButtonChangeBgColor;
		private System.Windows.Forms.Panel PanelBgColor;
		private System.Windows.Forms.Label LabelBgColor;
		private System.Windows.Forms.ColorDialog ColorDialog;
		private TD.SandBar.ContainerBar containerBar2;
		private TD.SandBar.ContainerBarClientPanel containerBarClientPanel3;
		private TD.SandBar.LabelItem labelItem1;
		private System.Windows.Forms.CheckBox CheckBoxSlideShow;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DomainUpDown SlideShowInterval;
		private System.Windows.Forms.Label label6;
		private TD.SandBar.ContainerBar containerBar3;
		private TD.SandBar.ContainerBarClientPanel containerBarClientPanel4;
		private System.Windows.Forms.CheckBox ShowStatusBar;
		private TD.SandBar.ContainerBar containerBar4;
		private TD.SandBar.ContainerBarClientPanel containerBarClientPanel5;
		private TD.SandBar.ContainerBar containerBar5;
		private TD.SandBar.ContainerBarClientPanel containerBarClientPanel6;
		/// <summary>
		/// The owning form. UpdatePrefUI reads its language and resources, and ApplyChanges writes
		/// its menu checks and localization.
		/// </summary>
		private MainForm MainWindow;
		private System.Windows.Forms.Button ButtonBrowseHomeFolder;
		private System.Windows.Forms.TextBox TextBoxHomeFolder;
		private System.Windows.Forms.RadioButton RadioUseDefaultHome;
		private System.Windows.Forms.RadioButton RadioRemember;
		private System.Windows.Forms.RadioButton RadioCustom;
		private TD.SandBar.ContainerBar containerBar6;
		private TD.SandBar.ContainerBarClientPanel containerBarClientPanel7;
		private TD.SandBar.ComboBoxItem Langs;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox CheckBoxShowSplash;
		private System.Windows.Forms.DomainUpDown SplashScreenLength;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Set by the language combo handler. Nothing in this class clears it, so after one change
		/// every later apply rebuilds the resources.
		/// </summary>
		private bool LangChanged = false;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel14;

		///
		/// Required designer variable.
		///
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Display names shown in the Langs combo. Entry i pairs with entry i of
		/// _supportedLanguagesValues.
		/// </summary>
		private ArrayList _supportedLanguages = new ArrayList();
		/// <summary>
		/// Language codes. ApplyChanges indexes this list with the combo's SelectedIndex, so its
		/// order must match the names list and the combo items.
		/// </summary>
		private ArrayList _supportedLanguagesValues = new ArrayList();

		/// <summary>
		/// Receives the main form, builds the fixed lists, loads every setting from the registry
		/// into the controls, then resets Apply and shows the General tab.
		/// </summary>
		public Pref(MainForm form)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			/* supported languages initialization */
			_supportedLanguages.Add("English");
			_supportedLanguages.Add("Arabic");
			_supportedLanguages.Add("German");
			_supportedLanguages.Add("Italian");
			_supportedLanguages.Add("Spanish");
			_supportedLanguages.Add("French");
			_supportedLanguages.Add("Czech");
			
			// These codes are stored in GEN_DefaultLang and form the resource name suffix, e.g.
			// "de" gives "MyACDSee.lang.de".
			_supportedLanguagesValues.Add("en");
			_supportedLanguagesValues.Add("ar");
			_supportedLanguagesValues.Add("de");
			_supportedLanguagesValues.Add("it");
			_supportedLanguagesValues.Add("es");
			_supportedLanguagesValues.Add("fr");
			_supportedLanguagesValues.Add("cs");


			// The order must follow the PrefTabs page order, because ChangeTab uses one index for
			// both lists.
			ButtonsArr.Add(ButtonGeneral);
			ButtonsArr.Add(ButtonFullScreen);
			ButtonsArr.Add(ButtonThumbnails);
			ButtonsArr.Add(ButtonHTML);

			// Items are the integers 1 to 99, so an item's index is its value minus one.
			SlideShowInterval.Items.Clear();
			/* Add the values 1-99 */
			for (int i = 1;i<100;i++)
			{
				SlideShowInterval.Items.Add(i);
			}


			SplashScreenLength.Items.Clear();
			/* Add the values 1-99 */
			for (int i = 1;i<100;i++)
			{
				SplashScreenLength.Items.Add(i);
			}

			MainWindow = form;

			/* Update gui with preferences */
			CheckBoxShowSplash.Checked = (SDK.GetRegistryString("SS_ShowSplashScreen")=="0")?false:true;
			// The registry holds milliseconds. "3000" gives 3000/1000-1 = 2, which selects item 3.
			// Integer division truncates, so "2500" gives 1, which shows 2 seconds. int.Parse
			// throws on non-numeric text.
			SplashScreenLength.SelectedIndex = int.Parse(SDK.GetRegistryString("SS_SplashInterval"))/1000-1;
			SplashScreenLength.Enabled = CheckBoxShowSplash.Checked;

			// The colour is stored as an HTML colour string, the same form ColorTranslator.ToHtml
			// writes in ApplyChanges.
			PanelBgColor.BackColor= ColorTranslator.FromHtml(SDK.GetRegistryString("FS_BgColor"));
			CheckBoxSlideShow.Checked = (SDK.GetRegistryString("FS_SlideShowEnabled")=="0")?false:true;
			SlideShowInterval.SelectedIndex = int.Parse(SDK.GetRegistryString("FS_SlideShowInterval"))/1000-1;
			SlideShowInterval.Enabled = CheckBoxSlideShow.Checked;
			ShowStatusBar.Checked = (SDK.GetRegistryString("FS_ShowStatusBar")=="0")?false:true;
			// Modes 1, 2 and 3 map to the three radios. Any other value leaves all three
			// unchecked.
			RadioUseDefaultHome.Checked =  (SDK.GetRegistryString("GEN_HomeFolderMode")=="1")?true:false;
			RadioRemember.Checked = (SDK.GetRegistryString("GEN_HomeFolderMode")=="2")?true:false;
			RadioCustom.Checked = (SDK.GetRegistryString("GEN_HomeFolderMode")=="3")?true:false;
			TextBoxHomeFolder.Text = SDK.GetRegistryString("GEN_HomeFolderPath");
			// Sets the enabled state of the path box and Browse button for the loaded mode.
			UpdateHomeFolderPath();


			/* load languages */
			string UserDefaultLang = SDK.GetRegistryString("GEN_DefaultLang");
			// If no code equals the stored one, the combo is left with no selection.
			for (int i = 0; i < _supportedLanguages.Count; i++)		
			{
				Langs.Items.Add(_supportedLanguages[i].ToString());
				if (_supportedLanguagesValues[i].ToString() == UserDefaultLang)
				{
					Langs.ComboBox.SelectedIndex = i;
				}
			}
			// The handler is attached only after the initial selection, so loading does not set
			// LangChanged.
			Langs.ComboBox.SelectedIndexChanged += new EventHandler(LangsCombo_SelectedIndexChanged);

		
			/* set apply to false */
			Apply.Enabled = false;
			// CurTab is 0 here, so this unchecks and rechecks button 0 and selects the first page.
			ChangeTab(0);
				
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Pref));
			this.ColorDialog = new System.Windows.Forms.ColorDialog();
			this.PreferencesGroup = new TD.SandBar.ContainerBar();
			this.ButtonGeneral = new TD.SandBar.ButtonItem();
			this.ButtonFullScreen = new TD.SandBar.ButtonItem();
			this.ButtonThumbnails = new TD.SandBar.ButtonItem();
			this.ButtonHTML = new TD.SandBar.ButtonItem();
			this.containerBarClientPanel1 = new TD.SandBar.ContainerBarClientPanel();
			this.Apply = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.OK = new System.Windows.Forms.Button();
			this.PrefTabs = new System.Windows.Forms.TabControl();
			this.General = new System.Windows.Forms.TabPage();
			this.containerBar6 = new TD.SandBar.ContainerBar();
			this.Langs = new TD.SandBar.ComboBoxItem();
			this.containerBarClientPanel7 = new TD.SandBar.ContainerBarClientPanel();
			this.containerBar5 = new TD.SandBar.ContainerBar();
			this.containerBarClientPanel6 = new TD.SandBar.ContainerBarClientPanel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.RadioUseDefaultHome = new System.Windows.Forms.RadioButton();
			this.RadioRemember = new System.Windows.Forms.RadioButton();
			this.RadioCustom = new System.Windows.Forms.RadioButton();
			this.ButtonBrowseHomeFolder = new System.Windows.Forms.Button();
			this.TextBoxHomeFolder = new System.Windows.Forms.TextBox();
			this.containerBar4 = new TD.SandBar.ContainerBar();
			this.containerBarClientPanel5 = new TD.SandBar.ContainerBarClientPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.SplashScreenLength = new System.Windows.Forms.DomainUpDown();
			this.panel2 = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CheckBoxShowSplash = new System.Windows.Forms.CheckBox();
			this.TabFullScreenOpt = new System.Windows.Forms.TabPage();
			this.containerBar3 = new TD.SandBar.ContainerBar();
			this.containerBarClientPanel4 = new TD.SandBar.ContainerBarClientPanel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.ShowStatusBar = new System.Windows.Forms.CheckBox();
			this.containerBar2 = new TD.SandBar.ContainerBar();
			this.containerBarClientPanel3 = new TD.SandBar.ContainerBarClientPanel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.panel9 = new System.Windows.Forms.Panel();
			this.SlideShowInterval = new System.Windows.Forms.DomainUpDown();
			this.panel8 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.CheckBoxSlideShow = new System.Windows.Forms.CheckBox();
			this.containerBar1 = new TD.SandBar.ContainerBar();
			this.containerBarClientPanel2 = new TD.SandBar.ContainerBarClientPanel();
			this.panel14 = new System.Windows.Forms.Panel();
			this.FSDefBackColor = new System.Windows.Forms.Button();
			this.panel13 = new System.Windows.Forms.Panel();
			this.ButtonChangeBgColor = new System.Windows.Forms.Button();
			this.panel12 = new System.Windows.Forms.Panel();
			this.PanelBgColor = new System.Windows.Forms.Panel();
			this.panel11 = new System.Windows.Forms.Panel();
			this.LabelBgColor = new System.Windows.Forms.Label();
			this.Thumbnails = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.TabHTMLDef = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.labelItem1 = new TD.SandBar.LabelItem();
			this.PreferencesGroup.SuspendLayout();
			this.containerBarClientPanel1.SuspendLayout();
			this.PrefTabs.SuspendLayout();
			this.General.SuspendLayout();
			this.containerBar6.SuspendLayout();
			this.containerBar5.SuspendLayout();
			this.containerBarClientPanel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.containerBar4.SuspendLayout();
			this.containerBarClientPanel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.TabFullScreenOpt.SuspendLayout();
			this.containerBar3.SuspendLayout();
			this.containerBarClientPanel4.SuspendLayout();
			this.panel6.SuspendLayout();
			this.containerBar2.SuspendLayout();
			this.containerBarClientPanel3.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel7.SuspendLayout();
			this.containerBar1.SuspendLayout();
			this.containerBarClientPanel2.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel11.SuspendLayout();
			this.Thumbnails.SuspendLayout();
			this.TabHTMLDef.SuspendLayout();
			this.SuspendLayout();
			// 
			// PreferencesGroup
			// 
			this.PreferencesGroup.AddRemoveButtonsVisible = false;
			this.PreferencesGroup.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.PreferencesGroup.Buttons.AddRange(new TD.SandBar.ToolbarItemBase[] {
																						this.ButtonGeneral,
																						this.ButtonFullScreen,
																						this.ButtonThumbnails,
																						this.ButtonHTML});
			this.PreferencesGroup.Closable = false;
			this.PreferencesGroup.Controls.Add(this.containerBarClientPanel1);
			this.PreferencesGroup.Dock = System.Windows.Forms.DockStyle.None;
			this.PreferencesGroup.DrawActionsButton = false;
			this.PreferencesGroup.Guid = new System.Guid("d0b7fc71-03be-4162-b474-0518fda24bb3");
			this.PreferencesGroup.Location = new System.Drawing.Point(3, 0);
			this.PreferencesGroup.Movable = false;
			this.PreferencesGroup.Name = "PreferencesGroup";
			this.PreferencesGroup.Resizable = false;
			this.PreferencesGroup.Size = new System.Drawing.Size(432, 370);
			this.PreferencesGroup.TabIndex = 5;
			this.PreferencesGroup.Text = "Edit Preferences";
			// 
			// ButtonGeneral
			// 
			this.ButtonGeneral.Icon = ((System.Drawing.Icon)(resources.GetObject("ButtonGeneral.Icon")));
			this.ButtonGeneral.Text = "General";
			this.ButtonGeneral.Activate += new System.EventHandler(this.ButtonGeneral_Activate);
			// 
			// ButtonFullScreen
			// 
			this.ButtonFullScreen.BeginGroup = true;
			this.ButtonFullScreen.Icon = ((System.Drawing.Icon)(resources.GetObject("ButtonFullScreen.Icon")));
			this.ButtonFullScreen.Text = "Full screen";
			this.ButtonFullScreen.Activate += new System.EventHandler(this.ButtonFullScreen_Activate);
			// 
			// ButtonThumbnails
			// 
			this.ButtonThumbnails.BeginGroup = true;
			this.ButtonThumbnails.Icon = ((System.Drawing.Icon)(resources.GetObject("ButtonThumbnails.Icon")));
			this.ButtonThumbnails.Text = "Thumbnails";
			this.ButtonThumbnails.Visible = false;
			this.ButtonThumbnails.Activate += new System.EventHandler(this.ButtonThumbnails_Activate);
			// 
			// ButtonHTML
			// 
			this.ButtonHTML.BeginGroup = true;
			this.ButtonHTML.Icon = ((System.Drawing.Icon)(resources.GetObject("ButtonHTML.Icon")));
			this.ButtonHTML.Text = "HTML Album Defaults";
			this.ButtonHTML.Visible = false;
			this.ButtonHTML.Activate += new System.EventHandler(this.ButtonHTML_Activate);
			// 
			// containerBarClientPanel1
			// 
			this.containerBarClientPanel1.Controls.Add(this.Apply);
			this.containerBarClientPanel1.Controls.Add(this.Cancel);
			this.containerBarClientPanel1.Controls.Add(this.OK);
			this.containerBarClientPanel1.Controls.Add(this.PrefTabs);
			this.containerBarClientPanel1.Location = new System.Drawing.Point(3, 52);
			this.containerBarClientPanel1.Name = "containerBarClientPanel1";
			this.containerBarClientPanel1.Size = new System.Drawing.Size(426, 315);
			this.containerBarClientPanel1.TabIndex = 0;
			// 
			// Apply
			// 
			this.Apply.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Apply.Location = new System.Drawing.Point(292, 284);
			this.Apply.Name = "Apply";
			this.Apply.TabIndex = 7;
			this.Apply.Text = "Apply";
			this.Apply.Click += new System.EventHandler(this.Apply_Click);
			// 
			// Cancel
			// 
			this.Cancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Cancel.Location = new System.Drawing.Point(180, 284);
			this.Cancel.Name = "Cancel";
			this.Cancel.TabIndex = 6;
			this.Cancel.Text = "Cancel";
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// OK
			// 
			this.OK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.OK.Location = new System.Drawing.Point(60, 284);
			this.OK.Name = "OK";
			this.OK.TabIndex = 5;
			this.OK.Text = "OK";
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// PrefTabs
			// 
			this.PrefTabs.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.PrefTabs.Controls.Add(this.General);
			this.PrefTabs.Controls.Add(this.TabFullScreenOpt);
			this.PrefTabs.Controls.Add(this.Thumbnails);
			this.PrefTabs.Controls.Add(this.TabHTMLDef);
			this.PrefTabs.ItemSize = new System.Drawing.Size(1, 21);
			this.PrefTabs.Location = new System.Drawing.Point(5, -25);
			this.PrefTabs.Name = "PrefTabs";
			this.PrefTabs.Padding = new System.Drawing.Point(0, 0);
			this.PrefTabs.SelectedIndex = 0;
			this.PrefTabs.Size = new System.Drawing.Size(416, 305);
			this.PrefTabs.TabIndex = 4;
			// 
			// General
			// 
			this.General.BackColor = System.Drawing.Color.Transparent;
			this.General.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.General.Controls.Add(this.containerBar6);
			this.General.Controls.Add(this.containerBar5);
			this.General.Controls.Add(this.containerBar4);
			this.General.Location = new System.Drawing.Point(4, 25);
			this.General.Name = "General";
			this.General.Size = new System.Drawing.Size(408, 276);
			this.General.TabIndex = 0;
			this.General.Text = "General";
			// 
			// containerBar6
			// 
			this.containerBar6.AddRemoveButtonsVisible = false;
			this.containerBar6.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.containerBar6.Buttons.AddRange(new TD.SandBar.ToolbarItemBase[] {
																					  this.Langs});
			this.containerBar6.Closable = false;
			this.containerBar6.Controls.Add(this.containerBarClientPanel7);
			this.containerBar6.Dock = System.Windows.Forms.DockStyle.None;
			this.containerBar6.DrawActionsButton = false;
			this.containerBar6.Guid = new System.Guid("b5313e9f-320d-41df-950d-9edaf105cd49");
			this.containerBar6.Location = new System.Drawing.Point(3, 212);
			this.containerBar6.MaximumDepth = 50;
			this.containerBar6.MinimumDepth = 5;
			this.containerBar6.Movable = false;
			this.containerBar6.Name = "containerBar6";
			this.containerBar6.Resizable = false;
			this.containerBar6.Size = new System.Drawing.Size(400, 58);
			this.containerBar6.TabIndex = 10;
			this.containerBar6.Text = "Default Language";
			// 
			// Langs
			// 
			this.Langs.ControlWidth = 121;
			this.Langs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Langs.Padding.Bottom = 0;
			this.Langs.Padding.Left = 1;
			this.Langs.Padding.Right = 1;
			this.Langs.Padding.Top = 0;
			this.Langs.Text = "Select ";
			// 
			// containerBarClientPanel7
			// 
			this.containerBarClientPanel7.Location = new System.Drawing.Point(3, 52);
			this.containerBarClientPanel7.Name = "containerBarClientPanel7";
			this.containerBarClientPanel7.Size = new System.Drawing.Size(394, 3);
			this.containerBarClientPanel7.TabIndex = 0;
			// 
			// containerBar5
			// 
			this.containerBar5.AddRemoveButtonsVisible = false;
			this.containerBar5.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.containerBar5.Closable = false;
			this.containerBar5.Controls.Add(this.containerBarClientPanel6);
			this.containerBar5.Dock = System.Windows.Forms.DockStyle.None;
			this.containerBar5.DockLine = 5;
			this.containerBar5.DockOffset = 5;
			this.containerBar5.DrawActionsButton = false;
			this.containerBar5.Guid = new System.Guid("b5313e9f-320d-41df-950d-9edaf105cd49");
			this.containerBar5.Location = new System.Drawing.Point(3, 84);
			this.containerBar5.MaximumDepth = 50;
			this.containerBar5.MinimumDepth = 5;
			this.containerBar5.Movable = false;
			this.containerBar5.Name = "containerBar5";
			this.containerBar5.Resizable = false;
			this.containerBar5.Size = new System.Drawing.Size(400, 126);
			this.containerBar5.TabIndex = 9;
			this.containerBar5.Text = "Startup folder";
			// 
			// containerBarClientPanel6
			// 
			this.containerBarClientPanel6.Controls.Add(this.panel5);
			this.containerBarClientPanel6.Controls.Add(this.ButtonBrowseHomeFolder);
			this.containerBarClientPanel6.Controls.Add(this.TextBoxHomeFolder);
			this.containerBarClientPanel6.Location = new System.Drawing.Point(3, 28);
			this.containerBarClientPanel6.Name = "containerBarClientPanel6";
			this.containerBarClientPanel6.Size = new System.Drawing.Size(394, 95);
			this.containerBarClientPanel6.TabIndex = 0;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.RadioUseDefaultHome);
			this.panel5.Controls.Add(this.RadioRemember);
			this.panel5.Controls.Add(this.RadioCustom);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.DockPadding.Bottom = 5;
			this.panel5.DockPadding.Left = 10;
			this.panel5.DockPadding.Right = 10;
			this.panel5.DockPadding.Top = 5;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(394, 59);
			this.panel5.TabIndex = 13;
			// 
			// RadioUseDefaultHome
			// 
			this.RadioUseDefaultHome.Dock = System.Windows.Forms.DockStyle.Top;
			this.RadioUseDefaultHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RadioUseDefaultHome.Location = new System.Drawing.Point(10, 5);
			this.RadioUseDefaultHome.Name = "RadioUseDefaultHome";
			this.RadioUseDefaultHome.Size = new System.Drawing.Size(374, 16);
			this.RadioUseDefaultHome.TabIndex = 10;
			this.RadioUseDefaultHome.Text = "Use default (My Desktop)";
			this.RadioUseDefaultHome.CheckedChanged += new System.EventHandler(this.RadioUseDefaultHome_CheckedChanged);
			// 
			// RadioRemember
			// 
			this.RadioRemember.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RadioRemember.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RadioRemember.Location = new System.Drawing.Point(10, 22);
			this.RadioRemember.Name = "RadioRemember";
			this.RadioRemember.Size = new System.Drawing.Size(374, 16);
			this.RadioRemember.TabIndex = 11;
			this.RadioRemember.Text = "Remember last folder";
			this.RadioRemember.CheckedChanged += new System.EventHandler(this.RadioRemember_CheckedChanged);
			// 
			// RadioCustom
			// 
			this.RadioCustom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.RadioCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RadioCustom.Location = new System.Drawing.Point(10, 38);
			this.RadioCustom.Name = "RadioCustom";
			this.RadioCustom.Size = new System.Drawing.Size(374, 16);
			this.RadioCustom.TabIndex = 12;
			this.RadioCustom.Text = "User the following folder:";
			this.RadioCustom.CheckedChanged += new System.EventHandler(this.RadioCustom_CheckedChanged);
			// 
			// ButtonBrowseHomeFolder
			// 
			this.ButtonBrowseHomeFolder.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ButtonBrowseHomeFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonBrowseHomeFolder.Location = new System.Drawing.Point(320, 62);
			this.ButtonBrowseHomeFolder.Name = "ButtonBrowseHomeFolder";
			this.ButtonBrowseHomeFolder.Size = new System.Drawing.Size(61, 23);
			this.ButtonBrowseHomeFolder.TabIndex = 9;
			this.ButtonBrowseHomeFolder.Text = "Browse";
			this.ButtonBrowseHomeFolder.Click += new System.EventHandler(this.ButtonBrowseHomeFolder_Click);
			// 
			// TextBoxHomeFolder
			// 
			this.TextBoxHomeFolder.BackColor = System.Drawing.SystemColors.HighlightText;
			this.TextBoxHomeFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxHomeFolder.Location = new System.Drawing.Point(32, 64);
			this.TextBoxHomeFolder.Name = "TextBoxHomeFolder";
			this.TextBoxHomeFolder.ReadOnly = true;
			this.TextBoxHomeFolder.Size = new System.Drawing.Size(280, 20);
			this.TextBoxHomeFolder.TabIndex = 8;
			this.TextBoxHomeFolder.Text = "";
			// 
			// containerBar4
			// 
			this.containerBar4.AddRemoveButtonsVisible = false;
			this.containerBar4.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.containerBar4.Closable = false;
			this.containerBar4.Controls.Add(this.containerBarClientPanel5);
			this.containerBar4.Dock = System.Windows.Forms.DockStyle.None;
			this.containerBar4.DrawActionsButton = false;
			this.containerBar4.Guid = new System.Guid("b5313e9f-320d-41df-950d-9edaf105cd49");
			this.containerBar4.Location = new System.Drawing.Point(3, 4);
			this.containerBar4.MaximumDepth = 50;
			this.containerBar4.MinimumDepth = 5;
			this.containerBar4.Movable = false;
			this.containerBar4.Name = "containerBar4";
			this.containerBar4.Resizable = false;
			this.containerBar4.Size = new System.Drawing.Size(400, 78);
			this.containerBar4.TabIndex = 8;
			this.containerBar4.Text = "Splash screen";
			// 
			// containerBarClientPanel5
			// 
			this.containerBarClientPanel5.Controls.Add(this.panel4);
			this.containerBarClientPanel5.Controls.Add(this.panel3);
			this.containerBarClientPanel5.Controls.Add(this.panel2);
			this.containerBarClientPanel5.Controls.Add(this.panel1);
			this.containerBarClientPanel5.Location = new System.Drawing.Point(3, 28);
			this.containerBarClientPanel5.Name = "containerBarClientPanel5";
			this.containerBarClientPanel5.Size = new System.Drawing.Size(394, 47);
			this.containerBarClientPanel5.TabIndex = 0;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.label1);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.DockPadding.Top = 2;
			this.panel4.Location = new System.Drawing.Point(270, 25);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(200, 22);
			this.panel4.TabIndex = 16;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Location = new System.Drawing.Point(0, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 16);
			this.label1.TabIndex = 12;
			this.label1.Text = "seconds";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.SplashScreenLength);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(220, 25);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(50, 22);
			this.panel3.TabIndex = 15;
			// 
			// SplashScreenLength
			// 
			this.SplashScreenLength.BackColor = System.Drawing.SystemColors.HighlightText;
			this.SplashScreenLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SplashScreenLength.Dock = System.Windows.Forms.DockStyle.Top;
			this.SplashScreenLength.Location = new System.Drawing.Point(0, 0);
			this.SplashScreenLength.Name = "SplashScreenLength";
			this.SplashScreenLength.ReadOnly = true;
			this.SplashScreenLength.Size = new System.Drawing.Size(50, 20);
			this.SplashScreenLength.TabIndex = 11;
			this.SplashScreenLength.Text = "0";
			this.SplashScreenLength.SelectedItemChanged += new System.EventHandler(this.SplashScreenLength_SelectedItemChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.label4);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.DockPadding.Left = 10;
			this.panel2.DockPadding.Right = 10;
			this.panel2.DockPadding.Top = 2;
			this.panel2.Location = new System.Drawing.Point(0, 25);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(220, 22);
			this.panel2.TabIndex = 14;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.Location = new System.Drawing.Point(10, 2);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(200, 16);
			this.label4.TabIndex = 10;
			this.label4.Text = "Display Splash Screen For:";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.CheckBoxShowSplash);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.DockPadding.Bottom = 5;
			this.panel1.DockPadding.Left = 10;
			this.panel1.DockPadding.Right = 10;
			this.panel1.DockPadding.Top = 5;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(394, 25);
			this.panel1.TabIndex = 13;
			// 
			// CheckBoxShowSplash
			// 
			this.CheckBoxShowSplash.BackColor = System.Drawing.Color.Transparent;
			this.CheckBoxShowSplash.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckBoxShowSplash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CheckBoxShowSplash.Location = new System.Drawing.Point(10, 5);
			this.CheckBoxShowSplash.Name = "CheckBoxShowSplash";
			this.CheckBoxShowSplash.Size = new System.Drawing.Size(374, 16);
			this.CheckBoxShowSplash.TabIndex = 6;
			this.CheckBoxShowSplash.Text = "Show Splash Screen on startup";
			this.CheckBoxShowSplash.CheckedChanged += new System.EventHandler(this.CheckBoxShowSplash_CheckedChanged);
			// 
			// TabFullScreenOpt
			// 
			this.TabFullScreenOpt.BackColor = System.Drawing.Color.Transparent;
			this.TabFullScreenOpt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TabFullScreenOpt.Controls.Add(this.containerBar3);
			this.TabFullScreenOpt.Controls.Add(this.containerBar2);
			this.TabFullScreenOpt.Controls.Add(this.containerBar1);
			this.TabFullScreenOpt.Location = new System.Drawing.Point(4, 25);
			this.TabFullScreenOpt.Name = "TabFullScreenOpt";
			this.TabFullScreenOpt.Size = new System.Drawing.Size(408, 276);
			this.TabFullScreenOpt.TabIndex = 2;
			this.TabFullScreenOpt.Text = "Full screen";
			this.TabFullScreenOpt.Visible = false;
			// 
			// containerBar3
			// 
			this.containerBar3.AddRemoveButtonsVisible = false;
			this.containerBar3.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.containerBar3.Closable = false;
			this.containerBar3.Controls.Add(this.containerBarClientPanel4);
			this.containerBar3.Dock = System.Windows.Forms.DockStyle.None;
			this.containerBar3.DrawActionsButton = false;
			this.containerBar3.Guid = new System.Guid("b5313e9f-320d-41df-950d-9edaf105cd49");
			this.containerBar3.Location = new System.Drawing.Point(3, 153);
			this.containerBar3.MaximumDepth = 50;
			this.containerBar3.MinimumDepth = 5;
			this.containerBar3.Movable = false;
			this.containerBar3.Name = "containerBar3";
			this.containerBar3.Resizable = false;
			this.containerBar3.Size = new System.Drawing.Size(400, 90);
			this.containerBar3.TabIndex = 7;
			this.containerBar3.Text = "Other options";
			// 
			// containerBarClientPanel4
			// 
			this.containerBarClientPanel4.Controls.Add(this.panel6);
			this.containerBarClientPanel4.Location = new System.Drawing.Point(3, 28);
			this.containerBarClientPanel4.Name = "containerBarClientPanel4";
			this.containerBarClientPanel4.Size = new System.Drawing.Size(394, 59);
			this.containerBarClientPanel4.TabIndex = 0;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.ShowStatusBar);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.DockPadding.Bottom = 5;
			this.panel6.DockPadding.Left = 10;
			this.panel6.DockPadding.Right = 10;
			this.panel6.DockPadding.Top = 5;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(394, 30);
			this.panel6.TabIndex = 7;
			// 
			// ShowStatusBar
			// 
			this.ShowStatusBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.ShowStatusBar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ShowStatusBar.Location = new System.Drawing.Point(10, 5);
			this.ShowStatusBar.Name = "ShowStatusBar";
			this.ShowStatusBar.Size = new System.Drawing.Size(374, 16);
			this.ShowStatusBar.TabIndex = 6;
			this.ShowStatusBar.Text = "Show Status Bar";
			this.ShowStatusBar.CheckedChanged += new System.EventHandler(this.ShowStatusBar_CheckedChanged);
			// 
			// containerBar2
			// 
			this.containerBar2.AddRemoveButtonsVisible = false;
			this.containerBar2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.containerBar2.Closable = false;
			this.containerBar2.Controls.Add(this.containerBarClientPanel3);
			this.containerBar2.Dock = System.Windows.Forms.DockStyle.None;
			this.containerBar2.DrawActionsButton = false;
			this.containerBar2.Guid = new System.Guid("b5313e9f-320d-41df-950d-9edaf105cd49");
			this.containerBar2.Location = new System.Drawing.Point(3, 71);
			this.containerBar2.MaximumDepth = 50;
			this.containerBar2.MinimumDepth = 5;
			this.containerBar2.Movable = false;
			this.containerBar2.Name = "containerBar2";
			this.containerBar2.Resizable = false;
			this.containerBar2.Size = new System.Drawing.Size(400, 80);
			this.containerBar2.TabIndex = 6;
			this.containerBar2.Text = "Slide Show options";
			// 
			// containerBarClientPanel3
			// 
			this.containerBarClientPanel3.Controls.Add(this.panel10);
			this.containerBarClientPanel3.Controls.Add(this.panel9);
			this.containerBarClientPanel3.Controls.Add(this.panel8);
			this.containerBarClientPanel3.Controls.Add(this.panel7);
			this.containerBarClientPanel3.Location = new System.Drawing.Point(3, 28);
			this.containerBarClientPanel3.Name = "containerBarClientPanel3";
			this.containerBarClientPanel3.Size = new System.Drawing.Size(394, 49);
			this.containerBarClientPanel3.TabIndex = 0;
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.label6);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel10.DockPadding.Top = 2;
			this.panel10.Location = new System.Drawing.Point(256, 25);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(88, 24);
			this.panel10.TabIndex = 13;
			// 
			// label6
			// 
			this.label6.Dock = System.Windows.Forms.DockStyle.Top;
			this.label6.Location = new System.Drawing.Point(0, 2);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.TabIndex = 9;
			this.label6.Text = "seconds";
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.SlideShowInterval);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel9.Location = new System.Drawing.Point(216, 25);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(40, 24);
			this.panel9.TabIndex = 12;
			// 
			// SlideShowInterval
			// 
			this.SlideShowInterval.BackColor = System.Drawing.SystemColors.HighlightText;
			this.SlideShowInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SlideShowInterval.Dock = System.Windows.Forms.DockStyle.Top;
			this.SlideShowInterval.Location = new System.Drawing.Point(0, 0);
			this.SlideShowInterval.Name = "SlideShowInterval";
			this.SlideShowInterval.ReadOnly = true;
			this.SlideShowInterval.Size = new System.Drawing.Size(40, 20);
			this.SlideShowInterval.TabIndex = 8;
			this.SlideShowInterval.Text = "0";
			this.SlideShowInterval.SelectedItemChanged += new System.EventHandler(this.SlideShowInterval_SelectedItemChanged);
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.label5);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel8.DockPadding.Left = 10;
			this.panel8.DockPadding.Right = 10;
			this.panel8.DockPadding.Top = 2;
			this.panel8.Location = new System.Drawing.Point(0, 25);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(216, 24);
			this.panel8.TabIndex = 11;
			// 
			// label5
			// 
			this.label5.Dock = System.Windows.Forms.DockStyle.Top;
			this.label5.Location = new System.Drawing.Point(10, 2);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(196, 16);
			this.label5.TabIndex = 7;
			this.label5.Text = "Slide Show Interval";
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.CheckBoxSlideShow);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.DockPadding.Bottom = 5;
			this.panel7.DockPadding.Left = 10;
			this.panel7.DockPadding.Right = 10;
			this.panel7.DockPadding.Top = 5;
			this.panel7.Location = new System.Drawing.Point(0, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(394, 25);
			this.panel7.TabIndex = 10;
			// 
			// CheckBoxSlideShow
			// 
			this.CheckBoxSlideShow.Dock = System.Windows.Forms.DockStyle.Top;
			this.CheckBoxSlideShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CheckBoxSlideShow.Location = new System.Drawing.Point(10, 5);
			this.CheckBoxSlideShow.Name = "CheckBoxSlideShow";
			this.CheckBoxSlideShow.Size = new System.Drawing.Size(374, 16);
			this.CheckBoxSlideShow.TabIndex = 6;
			this.CheckBoxSlideShow.Text = "Enable Slide Show";
			this.CheckBoxSlideShow.CheckedChanged += new System.EventHandler(this.CheckBoxSlideShow_CheckedChanged);
			// 
			// containerBar1
			// 
			this.containerBar1.AddRemoveButtonsVisible = false;
			this.containerBar1.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.containerBar1.Closable = false;
			this.containerBar1.Controls.Add(this.containerBarClientPanel2);
			this.containerBar1.Dock = System.Windows.Forms.DockStyle.None;
			this.containerBar1.DrawActionsButton = false;
			this.containerBar1.Guid = new System.Guid("b5313e9f-320d-41df-950d-9edaf105cd49");
			this.containerBar1.Location = new System.Drawing.Point(3, 3);
			this.containerBar1.MaximumDepth = 50;
			this.containerBar1.MinimumDepth = 5;
			this.containerBar1.Movable = false;
			this.containerBar1.Name = "containerBar1";
			this.containerBar1.Resizable = false;
			this.containerBar1.Size = new System.Drawing.Size(400, 65);
			this.containerBar1.TabIndex = 5;
			this.containerBar1.Text = "Background Color";
			// 
			// containerBarClientPanel2
			// 
			this.containerBarClientPanel2.Controls.Add(this.panel14);
			this.containerBarClientPanel2.Controls.Add(this.panel13);
			this.containerBarClientPanel2.Controls.Add(this.panel12);
			this.containerBarClientPanel2.Controls.Add(this.panel11);
			this.containerBarClientPanel2.Location = new System.Drawing.Point(3, 28);
			this.containerBarClientPanel2.Name = "containerBarClientPanel2";
			this.containerBarClientPanel2.Size = new System.Drawing.Size(394, 34);
			this.containerBarClientPanel2.TabIndex = 0;
			// 
			// panel14
			// 
			this.panel14.Controls.Add(this.FSDefBackColor);
			this.panel14.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel14.DockPadding.Bottom = 5;
			this.panel14.DockPadding.Left = 5;
			this.panel14.DockPadding.Right = 5;
			this.panel14.DockPadding.Top = 6;
			this.panel14.Location = new System.Drawing.Point(290, 0);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(75, 34);
			this.panel14.TabIndex = 11;
			// 
			// FSDefBackColor
			// 
			this.FSDefBackColor.BackColor = System.Drawing.Color.WhiteSmoke;
			this.FSDefBackColor.Dock = System.Windows.Forms.DockStyle.Top;
			this.FSDefBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.FSDefBackColor.Location = new System.Drawing.Point(5, 6);
			this.FSDefBackColor.Name = "FSDefBackColor";
			this.FSDefBackColor.Size = new System.Drawing.Size(65, 23);
			this.FSDefBackColor.TabIndex = 7;
			this.FSDefBackColor.Text = "Default";
			this.FSDefBackColor.Click += new System.EventHandler(this.FSDefBackColor_Click);
			// 
			// panel13
			// 
			this.panel13.Controls.Add(this.ButtonChangeBgColor);
			this.panel13.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel13.DockPadding.Bottom = 5;
			this.panel13.DockPadding.Left = 5;
			this.panel13.DockPadding.Right = 5;
			this.panel13.DockPadding.Top = 6;
			this.panel13.Location = new System.Drawing.Point(215, 0);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(75, 34);
			this.panel13.TabIndex = 10;
			// 
			// ButtonChangeBgColor
			// 
			this.ButtonChangeBgColor.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ButtonChangeBgColor.Dock = System.Windows.Forms.DockStyle.Top;
			this.ButtonChangeBgColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ButtonChangeBgColor.Location = new System.Drawing.Point(5, 6);
			this.ButtonChangeBgColor.Name = "ButtonChangeBgColor";
			this.ButtonChangeBgColor.Size = new System.Drawing.Size(65, 23);
			this.ButtonChangeBgColor.TabIndex = 6;
			this.ButtonChangeBgColor.Text = "Change";
			this.ButtonChangeBgColor.Click += new System.EventHandler(this.ButtonChangeBgColor_Click);
			// 
			// panel12
			// 
			this.panel12.Controls.Add(this.PanelBgColor);
			this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel12.DockPadding.Bottom = 5;
			this.panel12.DockPadding.Left = 5;
			this.panel12.DockPadding.Right = 5;
			this.panel12.DockPadding.Top = 8;
			this.panel12.Location = new System.Drawing.Point(115, 0);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(100, 34);
			this.panel12.TabIndex = 9;
			// 
			// PanelBgColor
			// 
			this.PanelBgColor.BackColor = System.Drawing.SystemColors.WindowFrame;
			this.PanelBgColor.Dock = System.Windows.Forms.DockStyle.Top;
			this.PanelBgColor.Location = new System.Drawing.Point(5, 8);
			this.PanelBgColor.Name = "PanelBgColor";
			this.PanelBgColor.Size = new System.Drawing.Size(90, 16);
			this.PanelBgColor.TabIndex = 5;
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.LabelBgColor);
			this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel11.DockPadding.Bottom = 5;
			this.panel11.DockPadding.Left = 10;
			this.panel11.DockPadding.Right = 10;
			this.panel11.DockPadding.Top = 8;
			this.panel11.Location = new System.Drawing.Point(0, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(115, 34);
			this.panel11.TabIndex = 8;
			// 
			// LabelBgColor
			// 
			this.LabelBgColor.Dock = System.Windows.Forms.DockStyle.Top;
			this.LabelBgColor.Location = new System.Drawing.Point(10, 8);
			this.LabelBgColor.Name = "LabelBgColor";
			this.LabelBgColor.Size = new System.Drawing.Size(95, 16);
			this.LabelBgColor.TabIndex = 4;
			this.LabelBgColor.Text = "Background color";
			// 
			// Thumbnails
			// 
			this.Thumbnails.BackColor = System.Drawing.Color.Transparent;
			this.Thumbnails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Thumbnails.Controls.Add(this.label2);
			this.Thumbnails.Location = new System.Drawing.Point(4, 25);
			this.Thumbnails.Name = "Thumbnails";
			this.Thumbnails.Size = new System.Drawing.Size(408, 276);
			this.Thumbnails.TabIndex = 1;
			this.Thumbnails.Text = "Thumbnails";
			this.Thumbnails.Visible = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(160, 116);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(87, 23);
			this.label2.TabIndex = 1;
			this.label2.Text = "Comming soon.";
			// 
			// TabHTMLDef
			// 
			this.TabHTMLDef.BackColor = System.Drawing.Color.Transparent;
			this.TabHTMLDef.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TabHTMLDef.Controls.Add(this.label3);
			this.TabHTMLDef.Location = new System.Drawing.Point(4, 25);
			this.TabHTMLDef.Name = "TabHTMLDef";
			this.TabHTMLDef.Size = new System.Drawing.Size(408, 276);
			this.TabHTMLDef.TabIndex = 3;
			this.TabHTMLDef.Text = "HTML Album Defaults";
			this.TabHTMLDef.Visible = false;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(161, 117);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(87, 23);
			this.label3.TabIndex = 2;
			this.label3.Text = "Comming soon.";
			// 
			// labelItem1
			// 
			this.labelItem1.Text = "Label";
			// 
			// Pref
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(440, 375);
			this.Controls.Add(this.PreferencesGroup);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Pref";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Preferences";
			this.Load += new System.EventHandler(this.Pref_Load);
			this.PreferencesGroup.ResumeLayout(false);
			this.containerBarClientPanel1.ResumeLayout(false);
			this.PrefTabs.ResumeLayout(false);
			this.General.ResumeLayout(false);
			this.containerBar6.ResumeLayout(false);
			this.containerBar5.ResumeLayout(false);
			this.containerBarClientPanel6.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.containerBar4.ResumeLayout(false);
			this.containerBarClientPanel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.TabFullScreenOpt.ResumeLayout(false);
			this.containerBar3.ResumeLayout(false);
			this.containerBarClientPanel4.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.containerBar2.ResumeLayout(false);
			this.containerBarClientPanel3.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.containerBar1.ResumeLayout(false);
			this.containerBarClientPanel2.ResumeLayout(false);
			this.panel14.ResumeLayout(false);
			this.panel13.ResumeLayout(false);
			this.panel12.ResumeLayout(false);
			this.panel11.ResumeLayout(false);
			this.Thumbnails.ResumeLayout(false);
			this.TabHTMLDef.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Pref_Load(object sender, System.EventArgs e)
		{
			// Runs after the constructor, so MainWindow is already set.
			UpdatePrefUI();
		}

		private void Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ButtonChangeBgColor_Click(object sender, System.EventArgs e)
		{
			// The dialog always opens preset to black, not to the current colour. The preview
			// panel changes only when the user confirms. Nothing reaches the registry until
			// ApplyChanges.
			ColorDialog.Color = Color.Black;
			if (ColorDialog.ShowDialog(this) == DialogResult.OK)
			{
				PanelBgColor.BackColor = ColorDialog.Color;
				Apply.Enabled = true;
			}
		}

		private void Apply_Click(object sender, System.EventArgs e)
		{
			ApplyChanges();
		}

		private void FSDefBackColor_Click(object sender, System.EventArgs e)
		{
			// Resets the preview to black. It is stored only when applied.
			PanelBgColor.BackColor = ColorTranslator.FromHtml("#000000");
			Apply.Enabled = true;
		}

		private void OK_Click(object sender, System.EventArgs e)
		{
			// OK saves and closes. Cancel only closes, so edits not yet applied are dropped.
			ApplyChanges();
			this.Close();
		}

		/// <summary>
		/// Writes every setting, changed or not, converting the seconds controls back to
		/// milliseconds: item 5 becomes "5000". It then syncs the main window's menu checks and, if
		/// the language changed, reloads its resources.
		/// </summary>
		private void ApplyChanges()
		{
			/* Background color*/
			SDK.SetRegistryString("FS_BgColor",ColorTranslator.ToHtml(PanelBgColor.BackColor));

			/* Slide Show Enabled*/
			string SlideShowEnabled = (CheckBoxSlideShow.Checked)?"1":"0";
			SDK.SetRegistryString("FS_SlideShowEnabled",SlideShowEnabled);

			/* Slide Show Interval*/
			int SlideShowIntervalValue = int.Parse(SlideShowInterval.SelectedItem.ToString())*1000;
			SDK.SetRegistryString("FS_SlideShowInterval",SlideShowIntervalValue.ToString());

			/* Show Status Bar in full screen mode*/
			string ShowStatusBarInFullScren = (ShowStatusBar.Checked)?"1":"0";
			SDK.SetRegistryString("FS_ShowStatusBar",ShowStatusBarInFullScren);

			/* Show Splash Screen */
			string ShowSplashScreen = (CheckBoxShowSplash.Checked)?"1":"0";
			SDK.SetRegistryString("SS_ShowSplashScreen",ShowSplashScreen);

			int SplashScreenintervalValue = int.Parse(SplashScreenLength.SelectedItem.ToString())*1000;
			SDK.SetRegistryString("SS_SplashInterval",SplashScreenintervalValue.ToString());

			// The three radios share panel5, so at most one is checked and at most one mode is
			// written.
			if (RadioUseDefaultHome.Checked) SDK.SetRegistryString("GEN_HomeFolderMode","1");
			if (RadioRemember.Checked) SDK.SetRegistryString("GEN_HomeFolderMode","2");
			if (RadioCustom.Checked) SDK.SetRegistryString("GEN_HomeFolderMode","3");
			// The path is saved whatever the mode, so the custom folder survives switching away
			// and back.
			SDK.SetRegistryString("GEN_HomeFolderPath",TextBoxHomeFolder.Text);
			SDK.SetRegistryString("GEN_DefaultLang",_supportedLanguagesValues[Langs.ComboBox.SelectedIndex].ToString());
			
			MainWindow.MenuItemSlideShow.Checked = CheckBoxSlideShow.Checked;
			MainWindow.MenuItemShowStatusBarInFullScreen.Checked = ShowStatusBar.Checked;
			Apply.Enabled = false;

			if (LangChanged == true)
			{
				// Builds a resource manager for base name "MyACDSee.lang." plus the selected code,
				// read from the running assembly.
				MainWindow.LocalizationObject = new ResourceManager("MyACDSee.lang."+_supportedLanguagesValues[Langs.ComboBox.SelectedIndex].ToString(), System.Reflection.Assembly.GetExecutingAssembly());
				MainWindow.DefaultLang = _supportedLanguagesValues[Langs.ComboBox.SelectedIndex].ToString();
				MainWindow.UpdateMainFormUI();
			}
		}

		private void ButtonGeneral_Activate(object sender, System.EventArgs e)
		{
			ChangeTab(0);
		}

		private void ButtonFullScreen_Activate(object sender, System.EventArgs e)
		{
			ChangeTab(1);
		}

		private void ButtonThumbnails_Activate(object sender, System.EventArgs e)
		{
			ChangeTab(2);
		}

		private void ButtonHTML_Activate(object sender, System.EventArgs e)
		{
			ChangeTab(3);
		}

		/// <summary>
		/// Unchecks the button at CurTab, checks the one at tabTurn and selects the matching page.
		/// tabTurn must be 0 to 3. The Thumbnails and HTML buttons are hidden in the designer.
		/// </summary>
		private void ChangeTab(int tabTurn)
		{
			ButtonItem oldItem = (ButtonItem)ButtonsArr[CurTab];
			oldItem.Checked = false;
			oldItem = (ButtonItem)ButtonsArr[tabTurn];
			oldItem.Checked = true;
			PrefTabs.SelectedIndex = tabTurn;
			CurTab = tabTurn;
		}

		private void CheckBoxSlideShow_CheckedChanged(object sender, System.EventArgs e)
		{
			SlideShowInterval.Enabled = CheckBoxSlideShow.Checked;
			Apply.Enabled =true;
		}

		private void SlideShowInterval_SelectedItemChanged(object sender, System.EventArgs e)
		{
			Apply.Enabled = true;
		}

		private void ShowStatusBar_CheckedChanged(object sender, System.EventArgs e)
		{
			Apply.Enabled = true;
		}

		private void CheckBoxShowSplash_CheckedChanged(object sender, System.EventArgs e)
		{
			SplashScreenLength.Enabled = CheckBoxShowSplash.Checked;
			Apply.Enabled = true;
		}

		private void SplashScreenLength_SelectedItemChanged(object sender, System.EventArgs e)
		{
			Apply.Enabled = true;
		}

		private void ButtonBrowseHomeFolder_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog FBD = new FolderBrowserDialog();
			// The dialog's return value is not checked. Only a non-empty SelectedPath updates the
			// text box and enables Apply.
			FBD.ShowDialog();if (FBD.SelectedPath != "") 
			{ 
				TextBoxHomeFolder.Text = FBD.SelectedPath;
				Apply.Enabled = true;
			}
		}

		private void RadioCustom_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateHomeFolderPath();
		}

		/// <summary>
		/// Only the custom mode enables the path box and Browse, and the box turns grey when
		/// disabled. Every radio's CheckedChanged routes here, so one switch runs it twice, once
		/// for the radio losing its check and once for the one gaining it.
		/// </summary>
		private void UpdateHomeFolderPath()
		{
			TextBoxHomeFolder.Enabled = RadioCustom.Checked;
			ButtonBrowseHomeFolder.Enabled = RadioCustom.Checked;
			if (RadioCustom.Checked == false)
			{
				TextBoxHomeFolder.BackColor = System.Drawing.SystemColors.InactiveBorder;
			}
			else
			{
				TextBoxHomeFolder.BackColor = System.Drawing.SystemColors.HighlightText;
			}
			// Always marks the form dirty, including during constructor loading, which is why the
			// constructor disables Apply afterwards.
			Apply.Enabled =true;
		}

		private void RadioUseDefaultHome_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateHomeFolderPath();
		}

		private void RadioRemember_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateHomeFolderPath();
		}

		private void LangsCombo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Apply.Enabled = true;
			// Tells ApplyChanges to reload the main window's resources for the chosen code.
			LangChanged = true;
		}

		/// <summary>
		/// Arabic flips the group to right-to-left and re-docks the left-docked label and field
		/// panels to the right, so each row reads in reverse. Otherwise, if the main window is
		/// right-to-left, the group is forced back to left-to-right. Then every visible caption is
		/// looked up by key in the main window's resources.
		/// </summary>
		public void UpdatePrefUI() 
		{
			if (MainWindow.DefaultLang == "ar")
			{
				this.PreferencesGroup.RightToLeft = RightToLeft.Yes;
				panel2.Dock = System.Windows.Forms.DockStyle.Right;
				panel3.Dock = System.Windows.Forms.DockStyle.Right;
				panel4.Dock = System.Windows.Forms.DockStyle.Right;
				panel8.Dock = System.Windows.Forms.DockStyle.Right;
				panel9.Dock = System.Windows.Forms.DockStyle.Right;
				panel10.Dock = System.Windows.Forms.DockStyle.Right;
				panel11.Dock = System.Windows.Forms.DockStyle.Right;
				panel12.Dock = System.Windows.Forms.DockStyle.Right;
				panel13.Dock = System.Windows.Forms.DockStyle.Right;
				panel14.Dock = System.Windows.Forms.DockStyle.Right;
			}
			else if (MainWindow.RightToLeft == RightToLeft.Yes)
			{
				// Here the group is forced left-to-right while the main window stays
				// right-to-left.
				this.PreferencesGroup.RightToLeft = RightToLeft.No;
			}

			// The Thumbnails and HTML buttons and their pages get no lookup, so they keep their
			// designer captions.
			ButtonGeneral.Text = MainWindow.LocalizationObject.GetString("General");
			ButtonFullScreen.Text = MainWindow.LocalizationObject.GetString("FullScreen");

			containerBar4.Text = MainWindow.LocalizationObject.GetString("SplashScreen");
			containerBar5.Text = MainWindow.LocalizationObject.GetString("StartUpFolder");
			containerBar6.Text = MainWindow.LocalizationObject.GetString("DefaultLanguage");
			CheckBoxShowSplash.Text = MainWindow.LocalizationObject.GetString("ShowSplashScreenonstartup");
			label4.Text = MainWindow.LocalizationObject.GetString("DisplaySplashScreenFor");
			label1.Text = MainWindow.LocalizationObject.GetString("seconds");
			RadioUseDefaultHome.Text = MainWindow.LocalizationObject.GetString("UsedefaultMyDesktop");
			RadioRemember.Text = MainWindow.LocalizationObject.GetString("RememberLastFolder");
			RadioCustom.Text = MainWindow.LocalizationObject.GetString("Usethefollowingfolder");

			LabelBgColor.Text = MainWindow.LocalizationObject.GetString("Backgroundcolor");
			ButtonChangeBgColor.Text = MainWindow.LocalizationObject.GetString("Change");
			FSDefBackColor.Text = MainWindow.LocalizationObject.GetString("Default");
			containerBar1.Text = MainWindow.LocalizationObject.GetString("Backgroundcolor");
			containerBar2.Text = MainWindow.LocalizationObject.GetString("SlideShowoptions");
			containerBar3.Text = MainWindow.LocalizationObject.GetString("Otheroptions");
			CheckBoxSlideShow.Text = MainWindow.LocalizationObject.GetString("EnableSlideShow");
			label6.Text = MainWindow.LocalizationObject.GetString("seconds");
			label5.Text = MainWindow.LocalizationObject.GetString("SlideShowInterval");
			ShowStatusBar.Text = MainWindow.LocalizationObject.GetString("ShowStatusBar");
			OK.Text = MainWindow.LocalizationObject.GetString("OK");
			Cancel.Text = MainWindow.LocalizationObject.GetString("Cancel");
			Apply.Text = MainWindow.LocalizationObject.GetString("Apply");
			PreferencesGroup.Text = MainWindow.LocalizationObject.GetString("EditPreferences");
			// The window title uses the key "tPreferences", not "Preferences".
			this.Text = MainWindow.LocalizationObject.GetString("tPreferences");
		}
	}
}
