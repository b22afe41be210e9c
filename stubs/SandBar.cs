// Stand-in for the TD.SandBar menu and toolbar library, which no registry serves: only the
// members this program calls, built on the Windows Forms ToolStrip classes that do the same work.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>
	/// One entry of a bar or menu: a ToolStrip item with the separator that BeginGroup shows
	/// before it. Activate fires with this entry as the sender when the item is chosen.
	/// </summary>
	public class ToolbarItemBase : Component
	{
		internal readonly ToolStripItem Item;
		private readonly ToolStripSeparator separator = new ToolStripSeparator();
		private bool beginGroup = false;
		public event EventHandler Activate;

		protected ToolbarItemBase(ToolStripItem item)
		{
			Item = item;
			separator.Available = false;
			Item.Click += new EventHandler(Item_Click);
		}

		private void Item_Click(object sender, EventArgs e)
		{
			if (Activate != null)
				Activate(this, e);
		}

		internal void AddTo(ToolStrip strip)
		{
			strip.Items.Add(separator);
			strip.Items.Add(Item);
		}

		public string Text
		{
			get{return Item.Text;}
			set{Item.Text = value;}
		}

		public bool Visible
		{
			get{return Item.Available;}
			set{Item.Available = value; separator.Available = beginGroup && value;}
		}

		public bool BeginGroup
		{
			get{return beginGroup;}
			set{beginGroup = value; separator.Available = value && Item.Available;}
		}
	}

	/// <summary>
	/// The Buttons of a bar or the MenuItems of a menu, kept in a ToolStrip.
	/// </summary>
	public class ItemCollection<T> where T : ToolbarItemBase
	{
		private readonly ToolStrip strip;

		internal ItemCollection(ToolStrip strip)
		{
			this.strip = strip;
		}

		public void Add(T item)
		{
			item.AddTo(strip);
		}

		public void AddRange(T[] items)
		{
			foreach (T item in items)
				Add(item);
		}

		public void Clear()
		{
			strip.Items.Clear();
		}
	}

	public class MenuButtonItem : ToolbarItemBase
	{
		public MenuButtonItem() : base(new ToolStripMenuItem())
		{
		}

		public bool Checked
		{
			get{return ((ToolStripMenuItem)Item).Checked;}
			set{((ToolStripMenuItem)Item).Checked = value;}
		}

		public int ImageIndex
		{
			get{return Item.ImageIndex;}
			set{Item.ImageIndex = value;}
		}
	}

	/// <summary>
	/// A menu of the menu bar; its MenuItems drop down from it.
	/// </summary>
	public class MenuBarItem : ToolbarItemBase
	{
		internal readonly ContextMenuStrip Menu = new ContextMenuStrip();
		public readonly ItemCollection<MenuButtonItem> MenuItems;

		public MenuBarItem() : base(new ToolStripMenuItem())
		{
			((ToolStripMenuItem)Item).DropDown = Menu;
			MenuItems = new ItemCollection<MenuButtonItem>(Menu);
		}
	}

	/// <summary>
	/// A menu that MenuBar.SetSandBarMenu gives a control as its right-click menu.
	/// </summary>
	public class ContextMenuBarItem : MenuBarItem
	{
	}

	public class ButtonItem : ToolbarItemBase
	{
		private Icon icon = null;

		public ButtonItem() : base(new ToolStripButton())
		{
		}

		public Icon Icon
		{
			get{return icon;}
			set{icon = value; Item.Image = (value == null) ? null : value.ToBitmap();}
		}

		public bool Checked
		{
			get{return ((ToolStripButton)Item).Checked;}
			set{((ToolStripButton)Item).Checked = value;}
		}
	}

	public class LabelItem : ToolbarItemBase
	{
		public LabelItem() : base(new ToolStripLabel())
		{
		}
	}

	/// <summary>
	/// The space kept around a bar item, as its ToolStrip margin.
	/// </summary>
	public class ItemPadding
	{
		private readonly ToolStripItem item;

		internal ItemPadding(ToolStripItem item)
		{
			this.item = item;
		}

		public int Left
		{
			get{return item.Margin.Left;}
			set{item.Margin = new Padding(value, Top, Right, Bottom);}
		}

		public int Top
		{
			get{return item.Margin.Top;}
			set{item.Margin = new Padding(Left, value, Right, Bottom);}
		}

		public int Right
		{
			get{return item.Margin.Right;}
			set{item.Margin = new Padding(Left, Top, value, Bottom);}
		}

		public int Bottom
		{
			get{return item.Margin.Bottom;}
			set{item.Margin = new Padding(Left, Top, Right, value);}
		}
	}

	public class ComboBoxItem : ToolbarItemBase
	{
		public readonly ItemPadding Padding;

		public ComboBoxItem() : base(new ToolStripComboBox())
		{
			Padding = new ItemPadding(Item);
		}

		public ComboBox ComboBox
		{
			get{return ((ToolStripComboBox)Item).ComboBox;}
		}

		public ComboBox.ObjectCollection Items
		{
			get{return ComboBox.Items;}
		}

		public ComboBoxStyle DropDownStyle
		{
			get{return ComboBox.DropDownStyle;}
			set{ComboBox.DropDownStyle = value;}
		}

		public int ControlWidth
		{
			get{return Item.Width;}
			set{Item.Width = value;}
		}
	}

	public class MenuBar : MenuStrip
	{
		public readonly ItemCollection<ToolbarItemBase> Buttons;
		public Guid Guid;

		public MenuBar()
		{
			Buttons = new ItemCollection<ToolbarItemBase>(this);
		}

		/// <summary>
		/// Gives the control the menu's items as its right-click menu.
		/// </summary>
		public void SetSandBarMenu(Control control, ContextMenuBarItem menu)
		{
			menu.Menu.ImageList = ImageList;
			control.ContextMenuStrip = menu.Menu;
		}
	}

	public class ToolBar : ToolStrip
	{
		public int DockLine;
		public Guid Guid;
	}

	/// <summary>
	/// A titled box: its caption, then a strip of its Buttons, then its client panel.
	/// </summary>
	public class ContainerBar : Panel
	{
		private readonly Label caption = new Label();
		private readonly ToolStrip bar = new ToolStrip();
		public readonly ItemCollection<ToolbarItemBase> Buttons;
		public bool AddRemoveButtonsVisible, Closable, DrawActionsButton, Movable, Resizable;
		public int MaximumDepth, MinimumDepth, DockLine, DockOffset;
		public Guid Guid;

		public ContainerBar()
		{
			bar.GripStyle = ToolStripGripStyle.Hidden;
			bar.Dock = DockStyle.Top;
			bar.Visible = false;
			bar.ItemAdded += new ToolStripItemEventHandler(Bar_ItemAdded);
			caption.Dock = DockStyle.Top;
			caption.Height = 24;
			caption.TextAlign = ContentAlignment.MiddleLeft;
			caption.Font = new Font(Font, FontStyle.Bold);
			caption.BackColor = SystemColors.ActiveCaption;
			caption.ForeColor = SystemColors.ActiveCaptionText;
			Controls.Add(bar);
			Controls.Add(caption);
			Buttons = new ItemCollection<ToolbarItemBase>(bar);
		}

		private void Bar_ItemAdded(object sender, ToolStripItemEventArgs e)
		{
			bar.Visible = true;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			caption.Text = Text;
			base.OnTextChanged(e);
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			if (e.Control is ContainerBarClientPanel)
			{
				e.Control.Dock = DockStyle.Fill;
				e.Control.BringToFront();
			}
			base.OnControlAdded(e);
		}
	}

	public class ContainerBarClientPanel : Panel
	{
	}

	public class ToolBarContainer : Panel
	{
		public SandBarManager Manager;
	}

	public class SandBarManager : Component
	{
		public Form OwnerForm;
		public ToolBarContainer TopContainer, BottomContainer, LeftContainer, RightContainer;
	}
}
