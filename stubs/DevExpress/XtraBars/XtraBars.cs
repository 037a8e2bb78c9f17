// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// a bar manager whose bars show as a real WinForms MenuStrip (main menu), StatusStrip (status bar) or
// ToolStrip (tool bars) in the form's dock controls; bar items are shown through their links as
// ToolStripItems, and a click on one raises the item's ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
	public enum BarDockStyle { None, Top, Bottom, Standalone }

	[Flags]
	public enum BarCanDockStyle { Top = 1, Bottom = 2, Standalone = 4 }

	public enum BarItemLinkAlignment { Default, Left, Right }

	public enum BarItemVisibility { Always, Never }

	public enum BarButtonStyle { Default, DropDown }

	public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph }

	public enum BarStaticItemSize { None, Spring }

	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link)
		{
			Item = item;
			Link = link;
		}

		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}

	/// <summary>A key combination that runs a bar item.</summary>
	public class BarShortcut
	{
		public BarShortcut(Keys key) { Key = key; }

		public Keys Key { get; }
	}

	/// <summary>Where a link shows: a menu (menu bar, drop-down, popup), a tool bar or a status bar.</summary>
	internal enum LinkPlace { Menu, Toolbar, Status }

	/// <summary>
	/// Owns the bars and items of a form or user control. The bars are put into the dock control that
	/// matches their DockStyle (or into their StandaloneBarDockControl).
	/// </summary>
	public class BarManager : Component, ISupportInitialize
	{
		private Control form;
		private Bar mainMenu, statusBar;
		private object images;
		private ToolTipController toolTipController;
		private int initCount, updateCount;

		public BarManager(IContainer container)
		{
			container?.Add(this);
			Bars = new Bars(this);
			Items = new BarItems(this);
			DockControls = new BarDockControls(this);
		}

		public Bars Bars { get; }
		public BarItems Items { get; }
		public BarDockControls DockControls { get; }

		public Control Form { get { return form; } set { form = value; UpdateLayout(); } }

		public Bar MainMenu
		{
			get { return mainMenu; }
			set { Bar old = mainMenu; mainMenu = value; old?.Rebuild(); value?.Rebuild(); UpdateLayout(); }
		}

		public Bar StatusBar
		{
			get { return statusBar; }
			set { Bar old = statusBar; statusBar = value; old?.Rebuild(); value?.Rebuild(); UpdateLayout(); }
		}

		/// <summary>The images of the items (an ImageCollection or an ImageList), taken by ImageIndex.</summary>
		public object Images
		{
			get { return images; }
			set { images = value; foreach (BarItem item in Items) item.UpdateViews(); }
		}

		/// <summary>Shows the tips of the bar items (instead of the strips' own tips) once set.</summary>
		public ToolTipController ToolTipController
		{
			get { return toolTipController; }
			set { toolTipController = value; foreach (Bar bar in Bars) bar.ApplyOptions(); }
		}

		public bool AllowCustomization { get; set; }
		public bool AllowMoveBarOnToolbar { get; set; }
		public bool AllowQuickCustomization { get; set; }
		public bool ShowFullMenus { get; set; }

		public void BeginUpdate()
		{
			updateCount++;
		}

		public void EndUpdate()
		{
			if (updateCount > 0) updateCount--;
			UpdateLayout();
		}

		void ISupportInitialize.BeginInit() { initCount++; }

		void ISupportInitialize.EndInit()
		{
			if (initCount > 0) initCount--;
			UpdateLayout();
		}

		internal Image GetImage(int index)
		{
			if (images is ImageCollection collection) return collection[index];
			if (images is ImageList list && index >= 0 && index < list.Images.Count) return list.Images[index];
			return null;
		}

		/// <summary>Puts every bar's strip into its dock control and sizes the dock controls.</summary>
		internal void UpdateLayout()
		{
			if (initCount > 0 || updateCount > 0) return;
			foreach (Bar bar in Bars)
			{
				BarDockControl target = FindDockControl(bar);
				ToolStrip strip = bar.Strip;
				if (target == null)
				{
					strip.Parent?.Controls.Remove(strip);
					continue;
				}
				if (strip.Parent != target) target.Controls.Add(strip);
				if (bar == mainMenu && strip is MenuStrip menuStrip && target.FindForm() is Form owner && owner.MainMenuStrip == null)
					owner.MainMenuStrip = menuStrip;
			}
			foreach (BarDockControl dockControl in DockControls) dockControl.ArrangeBars();
		}

		private BarDockControl FindDockControl(Bar bar)
		{
			if (bar.DockStyle == BarDockStyle.Standalone) return bar.StandaloneBarDockControl;
			if (bar.DockStyle == BarDockStyle.None) return null;
			DockStyle dock = bar.DockStyle == BarDockStyle.Top ? DockStyle.Top : DockStyle.Bottom;
			foreach (BarDockControl dockControl in DockControls)
				if (!(dockControl is StandaloneBarDockControl) && dockControl.Dock == dock) return dockControl;
			return null;
		}

		internal void UncheckGroup(BarCheckItem checkedItem)
		{
			foreach (BarItem item in Items)
				if (item != checkedItem && item is BarCheckItem checkItem && checkItem.GroupIndex == checkedItem.GroupIndex)
					checkItem.Checked = false;
		}
	}

	public class Bars : IEnumerable<Bar>
	{
		private readonly List<Bar> bars = new List<Bar>();
		private readonly BarManager manager;

		internal Bars(BarManager manager) { this.manager = manager; }

		public void AddRange(Bar[] items)
		{
			foreach (Bar bar in items)
			{
				if (bars.Contains(bar)) continue;
				bars.Add(bar);
				bar.Manager = manager;
			}
			manager.UpdateLayout();
		}

		public IEnumerator<Bar> GetEnumerator() { return bars.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return bars.GetEnumerator(); }
	}

	/// <summary>The items of a manager, found by their Name.</summary>
	public class BarItems : IEnumerable<BarItem>
	{
		private readonly List<BarItem> items = new List<BarItem>();
		private readonly BarManager manager;

		internal BarItems(BarManager manager) { this.manager = manager; }

		public BarItem this[string name]
		{
			get
			{
				foreach (BarItem item in items)
					if (item.Name == name) return item;
				return null;
			}
		}

		public void Add(BarItem item)
		{
			if (items.Contains(item)) return;
			items.Add(item);
			item.Manager = manager;
		}

		public IEnumerator<BarItem> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}

	public class BarDockControls : IEnumerable<BarDockControl>
	{
		private readonly List<BarDockControl> controls = new List<BarDockControl>();
		private readonly BarManager manager;

		internal BarDockControls(BarManager manager) { this.manager = manager; }

		public void Add(BarDockControl control)
		{
			if (controls.Contains(control)) return;
			controls.Add(control);
			control.Manager = manager;
			manager.UpdateLayout();
		}

		public IEnumerator<BarDockControl> GetEnumerator() { return controls.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return controls.GetEnumerator(); }
	}

	public class OptionsBar
	{
		private readonly Bar bar;
		private bool multiLine;

		internal OptionsBar(Bar bar) { this.bar = bar; }

		public bool UseWholeRow { get; set; }
		public bool AllowQuickCustomization { get; set; } = true;
		public bool DrawDragBorder { get; set; } = true;
		public bool DisableCustomization { get; set; }

		/// <summary>Lets the items wrap onto more rows when the bar is too narrow.</summary>
		public bool MultiLine { get { return multiLine; } set { multiLine = value; bar.ApplyOptions(); } }
	}

	/// <summary>A menu bar, tool bar or status bar of a manager, shown by a WinForms strip.</summary>
	public class Bar
	{
		private ToolStrip strip;
		private BarDockStyle dockStyle;
		private StandaloneBarDockControl standaloneBarDockControl;
		private int dockRow, dockCol;
		private string text;

		public Bar()
		{
			OptionsBar = new OptionsBar(this);
			ItemLinks = new BarItemLinkCollection(this);
		}

		public BarManager Manager { get; internal set; }
		public OptionsBar OptionsBar { get; }
		public BarItemLinkCollection ItemLinks { get; }
		public string BarName { get; set; }
		public Point FloatLocation { get; set; }
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.Top | BarCanDockStyle.Bottom | BarCanDockStyle.Standalone;

		public string Text { get { return text; } set { text = value; if (strip != null) strip.Text = value; } }
		public int DockRow { get { return dockRow; } set { dockRow = value; Manager?.UpdateLayout(); } }
		public int DockCol { get { return dockCol; } set { dockCol = value; Manager?.UpdateLayout(); } }
		public BarDockStyle DockStyle { get { return dockStyle; } set { dockStyle = value; Manager?.UpdateLayout(); } }

		public StandaloneBarDockControl StandaloneBarDockControl
		{
			get { return standaloneBarDockControl; }
			set { standaloneBarDockControl = value; Manager?.UpdateLayout(); }
		}

		public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }

		public void AddItems(BarItem[] items)
		{
			foreach (BarItem item in items) ItemLinks.Add(item);
		}

		internal LinkPlace Place
		{
			get
			{
				if (Manager != null && Manager.MainMenu == this) return LinkPlace.Menu;
				if (Manager != null && Manager.StatusBar == this) return LinkPlace.Status;
				return LinkPlace.Toolbar;
			}
		}

		/// <summary>The strip that shows this bar: a MenuStrip for the main menu, a StatusStrip for the status bar.</summary>
		internal ToolStrip Strip
		{
			get
			{
				if (strip == null)
				{
					LinkPlace place = Place;
					strip = place == LinkPlace.Menu ? new MainMenuStrip() : place == LinkPlace.Status ? new StatusStrip() : new ToolStrip();
					strip.Text = text;
					strip.Dock = System.Windows.Forms.DockStyle.None;
					strip.AutoSize = false;
					strip.GripStyle = ToolStripGripStyle.Hidden;
					strip.ShowItemToolTips = true;
					if (strip is StatusStrip statusStrip) statusStrip.SizingGrip = false;
					ApplyOptions();
					foreach (BarItemLink link in ItemLinks) link.AddView(strip.Items, place);
				}
				return strip;
			}
		}

		internal void ApplyOptions()
		{
			if (strip == null) return;
			strip.ShowItemToolTips = Manager?.ToolTipController == null;
			if (strip is StatusStrip) return;
			strip.LayoutStyle = OptionsBar.MultiLine ? ToolStripLayoutStyle.Flow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
			Manager?.UpdateLayout();
		}

		/// <summary>Throws the strip away (its kind depends on the manager's MainMenu/StatusBar) so that it is made anew.</summary>
		internal void Rebuild()
		{
			if (strip == null) return;
			ToolStrip old = strip;
			strip = null;
			foreach (BarItemLink link in ItemLinks) link.RemoveViewsIn(old.Items);
			old.Parent?.Controls.Remove(old);
			old.Dispose();
		}

		internal void LinkAdded(BarItemLink link)
		{
			if (strip != null) link.AddView(strip.Items, Place);
			Manager?.UpdateLayout();
		}
	}

	/// <summary>
	/// The strip of a main menu: as on Windows, a menu opens by its underlined letter only with Alt held or while
	/// the bar is active; Mono's strip takes the bare letter too, also while another control has the keyboard.
	/// </summary>
	internal class MainMenuStrip : MenuStrip
	{
		private bool active;

		protected override void OnMenuActivate(EventArgs e) { active = true; base.OnMenuActivate(e); }

		protected override void OnMenuDeactivate(EventArgs e) { active = false; base.OnMenuDeactivate(e); }

		protected override bool ProcessMnemonic(char charCode)
		{
			return (active || (ModifierKeys & Keys.Alt) != 0) && base.ProcessMnemonic(charCode);
		}
	}

	/// <summary>The links of a bar, a sub menu or a popup menu.</summary>
	public class BarItemLinkCollection : IEnumerable<BarItemLink>
	{
		private readonly List<BarItemLink> links = new List<BarItemLink>();
		private readonly object owner;

		internal BarItemLinkCollection(object owner) { this.owner = owner; }

		public BarItemLink this[int index] { get { return links[index]; } }

		public BarItemLink Add(BarItem item)
		{
			BarItemLink link = new BarItemLink(item);
			links.Add(link);
			item.Links.Add(link);
			if (owner is Bar bar) bar.LinkAdded(link);
			else if (owner is BarSubItem subItem) subItem.LinkAdded(link);
			else if (owner is PopupMenu popupMenu) popupMenu.LinkAdded(link);
			return link;
		}

		public IEnumerator<BarItemLink> GetEnumerator() { return links.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return links.GetEnumerator(); }
	}

	/// <summary>
	/// One place of an item in a bar or menu. It is shown by one ToolStripItem (with a separator before it
	/// for BeginGroup) in every strip or drop-down where its container shows.
	/// </summary>
	public class BarItemLink
	{
		private readonly List<ToolStripItem> views = new List<ToolStripItem>();
		private readonly List<ToolStripSeparator> separators = new List<ToolStripSeparator>();
		private bool beginGroup;
		private string caption;

		internal BarItemLink(BarItem item) { Item = item; }

		public BarItem Item { get; }

		public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; Update(); } }

		/// <summary>The text of this link; the item's caption until one is set here.</summary>
		public string Caption { get { return caption ?? Item.Caption; } set { caption = value; Update(); } }

		internal IEnumerable<ToolStripItem> Views { get { return views; } }

		internal void AddView(ToolStripItemCollection items, LinkPlace place)
		{
			ToolStripSeparator separator = new ToolStripSeparator();
			ToolStripItem view = Item.CreateView(this, place);
			view.Tag = this;
			view.MouseHover += (s, e) =>
			{
				ToolTipController controller = Item.Manager?.ToolTipController;
				if (controller != null && view.Owner != null)
					controller.ShowFor(view.Owner, this, view.ToolTipText, new Point(view.Bounds.Left, view.Bounds.Bottom + 2));
			};
			view.MouseLeave += (s, e) =>
			{
				if (view.Owner != null) Item.Manager?.ToolTipController?.Hide(view.Owner);
			};
			items.Add(separator);
			items.Add(view);
			separators.Add(separator);
			views.Add(view);
			UpdateView(view, separator);
		}

		internal void RemoveViewsIn(ToolStripItemCollection items)
		{
			for (int i = views.Count - 1; i >= 0; i--)
			{
				if (!items.Contains(views[i])) continue;
				items.Remove(views[i]);
				items.Remove(separators[i]);
				views.RemoveAt(i);
				separators.RemoveAt(i);
			}
		}

		internal void Update()
		{
			for (int i = 0; i < views.Count; i++) UpdateView(views[i], separators[i]);
		}

		private void UpdateView(ToolStripItem view, ToolStripSeparator separator)
		{
			bool visible = Item.Visibility != BarItemVisibility.Never;
			view.Available = visible;
			separator.Available = visible && beginGroup;
			Item.ApplyTo(view, Caption);
			separator.Alignment = view.Alignment;
		}
	}

	/// <summary>An item of a manager: its settings are shown by the ToolStripItems of all its links.</summary>
	public abstract class BarItem : Component
	{
		private string caption = string.Empty, hint;
		private bool enabled = true;
		private int imageIndex = -1;
		private BarItemVisibility visibility;
		private BarItemPaintStyle paintStyle;
		private BarItemLinkAlignment alignment;
		private SuperToolTip superTip;

		protected BarItem() { }

		protected BarItem(BarManager manager)
		{
			manager?.Items.Add(this);
		}

		public event ItemClickEventHandler ItemClick;

		public BarManager Manager { get; internal set; }
		internal List<BarItemLink> Links { get; } = new List<BarItemLink>();

		public string Name { get; set; }
		public string Caption { get { return caption; } set { caption = value ?? string.Empty; UpdateViews(); } }
		public string Hint { get { return hint; } set { hint = value; UpdateViews(); } }
		public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; UpdateViews(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; UpdateViews(); } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; UpdateViews(); } }
		public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; UpdateViews(); } }
		public BarItemPaintStyle PaintStyle { get { return paintStyle; } set { paintStyle = value; UpdateViews(); } }
		public BarItemLinkAlignment Alignment { get { return alignment; } set { alignment = value; UpdateViews(); } }

		/// <summary>Repaints the item's views.</summary>
		public void Refresh()
		{
			UpdateViews();
			foreach (BarItemLink link in Links)
				foreach (ToolStripItem view in link.Views) view.Invalidate();
		}

		internal void UpdateViews()
		{
			foreach (BarItemLink link in Links) link.Update();
		}

		/// <summary>Performs a click on the item, as the user does through one of its views.</summary>
		internal virtual void OnClick(BarItemLink link)
		{
			if (!enabled) return;
			ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
		}

		internal virtual ToolStripItem CreateView(BarItemLink link, LinkPlace place)
		{
			ToolStripItem view = place == LinkPlace.Menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			view.Click += (s, e) => OnClick(link);
			return view;
		}

		internal virtual void ApplyTo(ToolStripItem view, string text)
		{
			Image image = paintStyle == BarItemPaintStyle.Caption ? null : Manager?.GetImage(imageIndex);
			view.Text = text;
			view.Image = image;
			view.Enabled = enabled;
			view.Alignment = alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
			string tip = !string.IsNullOrEmpty(hint) ? hint : superTip?.ToText();
			view.ToolTipText = string.IsNullOrEmpty(tip) ? text : tip;
			if (view is ToolStripMenuItem) return;
			// A tool bar button shows its glyph alone, its caption too with CaptionGlyph, and its caption when it has no glyph.
			if (image == null) view.DisplayStyle = ToolStripItemDisplayStyle.Text;
			else if (paintStyle == BarItemPaintStyle.CaptionGlyph && !string.IsNullOrEmpty(text)) view.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			else view.DisplayStyle = ToolStripItemDisplayStyle.Image;
		}
	}

	public abstract class BarBaseButtonItem : BarItem
	{
		protected BarBaseButtonItem(BarManager manager) : base(manager) { }
	}

	public class BarButtonItem : BarBaseButtonItem
	{
		private Keys shortcut;

		public BarButtonItem(BarManager manager, string caption) : base(manager)
		{
			Caption = caption;
		}

		public BarButtonItem(BarManager manager, string caption, int imageIndex) : this(manager, caption)
		{
			ImageIndex = imageIndex;
		}

		public BarButtonItem(BarManager manager, string caption, int imageIndex, BarShortcut shortcut) : this(manager, caption, imageIndex)
		{
			this.shortcut = shortcut == null ? Keys.None : shortcut.Key;
		}

		public bool ActAsDropDown { get; set; }
		public BarButtonStyle ButtonStyle { get; set; }
		public PopupControl DropDownControl { get; set; }
		public bool DropDownEnabled { get; set; } = true;

		internal override ToolStripItem CreateView(BarItemLink link, LinkPlace place)
		{
			if (place != LinkPlace.Menu && ButtonStyle == BarButtonStyle.DropDown && DropDownEnabled && DropDownControl != null)
			{
				if (ActAsDropDown)
				{
					ToolStripDropDownButton dropDownButton = new ToolStripDropDownButton { DropDown = DropDownControl };
					dropDownButton.Click += (s, e) => OnClick(link);
					return dropDownButton;
				}
				ToolStripSplitButton splitButton = new ToolStripSplitButton { DropDown = DropDownControl };
				splitButton.ButtonClick += (s, e) => OnClick(link);
				return splitButton;
			}
			ToolStripItem view = base.CreateView(link, place);
			if (view is ToolStripMenuItem menuItem && shortcut != Keys.None)
			{
				if (ToolStripManager.IsValidShortcut(shortcut)) menuItem.ShortcutKeys = shortcut;
				else menuItem.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(shortcut);
			}
			return view;
		}
	}

	/// <summary>A button that stays down; items with the same nonzero GroupIndex are down one at a time.</summary>
	public class BarCheckItem : BarBaseButtonItem
	{
		private bool isChecked;

		public BarCheckItem(BarManager manager, bool isChecked) : base(manager)
		{
			this.isChecked = isChecked;
		}

		public int GroupIndex { get; set; }

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				isChecked = value;
				if (value && GroupIndex != 0) Manager?.UncheckGroup(this);
				UpdateViews();
			}
		}

		public bool Down { get { return Checked; } set { Checked = value; } }

		internal override void OnClick(BarItemLink link)
		{
			if (!Enabled) return;
			Checked = GroupIndex != 0 || !Checked;
			base.OnClick(link);
		}

		internal override void ApplyTo(ToolStripItem view, string text)
		{
			base.ApplyTo(view, text);
			if (view is ToolStripMenuItem menuItem) menuItem.Checked = isChecked;
			else if (view is ToolStripButton button) button.Checked = isChecked;
		}
	}

	/// <summary>A sub menu: its own links show in the drop-down of each of its views.</summary>
	public class BarSubItem : BarItem
	{
		private readonly List<ToolStripDropDownItem> subViews = new List<ToolStripDropDownItem>();

		public BarSubItem(BarManager manager, string caption) : base(manager)
		{
			ItemLinks = new BarItemLinkCollection(this);
			Caption = caption;
		}

		public BarSubItem(BarManager manager, string caption, int imageIndex) : this(manager, caption)
		{
			ImageIndex = imageIndex;
		}

		public BarItemLinkCollection ItemLinks { get; }

		public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }

		internal void LinkAdded(BarItemLink link)
		{
			foreach (ToolStripDropDownItem view in subViews) link.AddView(view.DropDownItems, LinkPlace.Menu);
		}

		internal override ToolStripItem CreateView(BarItemLink link, LinkPlace place)
		{
			ToolStripDropDownItem view = place == LinkPlace.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			subViews.Add(view);
			foreach (BarItemLink child in ItemLinks) child.AddView(view.DropDownItems, LinkPlace.Menu);
			return view;
		}
	}

	/// <summary>A text field, chiefly of a status bar; Spring makes it take the room left over.</summary>
	public class BarStaticItem : BarItem
	{
		private BarStaticItemSize autoSize;
		private StringAlignment textAlignment = StringAlignment.Near;
		private int width;

		public BarStaticItemSize AutoSize { get { return autoSize; } set { autoSize = value; UpdateViews(); } }
		public StringAlignment TextAlignment { get { return textAlignment; } set { textAlignment = value; UpdateViews(); } }
		public int Width { get { return width; } set { width = value; UpdateViews(); } }

		internal override ToolStripItem CreateView(BarItemLink link, LinkPlace place)
		{
			ToolStripLabel view = place == LinkPlace.Status ? new ToolStripStatusLabel() : new ToolStripLabel();
			view.Click += (s, e) => OnClick(link);
			return view;
		}

		internal override void ApplyTo(ToolStripItem view, string text)
		{
			base.ApplyTo(view, text);
			view.DisplayStyle = view.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
			int column = textAlignment == StringAlignment.Center ? 1 : textAlignment == StringAlignment.Far ? 2 : 0;
			view.TextAlign = (ContentAlignment)(16 << column);
			if (view is ToolStripStatusLabel statusLabel) statusLabel.Spring = autoSize == BarStaticItemSize.Spring;
			bool fixedWidth = autoSize != BarStaticItemSize.Spring && width > 0;
			view.AutoSize = !fixedWidth;
			if (fixedWidth) view.Width = width;
		}
	}

	/// <summary>A drop-down that a bar button can open.</summary>
	public class PopupControl : ContextMenuStrip
	{
	}

	/// <summary>A drop-down menu of bar item links.</summary>
	public class PopupMenu : PopupControl
	{
		public PopupMenu()
		{
			ItemLinks = new BarItemLinkCollection(this);
		}

		public BarManager Manager { get; set; }
		public BarItemLinkCollection ItemLinks { get; }

		public void AddItems(params BarItem[] items)
		{
			foreach (BarItem item in items) ItemLinks.Add(item);
		}

		internal void LinkAdded(BarItemLink link)
		{
			link.AddView(Items, LinkPlace.Menu);
		}
	}

	/// <summary>A panel of a form's edge (or a free-standing one) that holds the manager's bars.</summary>
	public class BarDockControl : Controls.CustomControl
	{
		/// <summary>Stacks the bars held here by DockRow and DockCol and sizes this control to them.</summary>
		internal void ArrangeBars()
		{
			Size size = LayoutBars(ClientSize.Width, true);
			bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
			if (vertical) { if (Width != size.Width) Width = size.Width; }
			else if (Height != size.Height) Height = size.Height;
		}

		private Size LayoutBars(int width, bool place)
		{
			List<Bar> bars = new List<Bar>();
			if (Manager != null)
				foreach (Bar bar in Manager.Bars)
					if (bar.Strip.Parent == this) bars.Add(bar);
			bars.Sort((a, b) => a.DockRow != b.DockRow ? a.DockRow.CompareTo(b.DockRow) : a.DockCol.CompareTo(b.DockCol));
			int y = 0, maxWidth = 0;
			foreach (Bar bar in bars)
			{
				ToolStrip strip = bar.Strip;
				Size preferred = strip.GetPreferredSize(new Size(Math.Max(1, width), 0));
				int height = Math.Max(preferred.Height, strip.Font.Height + 8);
				if (place) strip.SetBounds(0, y, width, height);
				y += height;
				maxWidth = Math.Max(maxWidth, preferred.Width);
			}
			return new Size(maxWidth, y);
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			int width = proposedSize.Width > 0 && proposedSize.Width < int.MaxValue ? proposedSize.Width : ClientSize.Width;
			Size size = LayoutBars(width, false);
			return new Size(Dock == DockStyle.Left || Dock == DockStyle.Right ? size.Width : width, size.Height);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			LayoutBars(ClientSize.Width, true);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (Manager != null) ArrangeBars();
		}
	}

	public class StandaloneBarDockControl : BarDockControl
	{
	}
}

namespace DevExpress.XtraBars.Controls
{
	/// <summary>Base of the bar controls: knows its bar manager.</summary>
	public class CustomControl : Control
	{
		public XtraBars.BarManager Manager { get; set; }
	}
}
