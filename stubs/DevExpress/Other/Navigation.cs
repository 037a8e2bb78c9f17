// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// an accordion (groups that open and close over their items' content panels), a tile bar (one row of
// tiles) and pop-up alerts, on plain System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Navigation
{
	public enum ElementStyle { Group, Item }

	public enum ScrollBarMode { Default, Auto }

	public enum TileBarItemSize { Default, Medium }

	/// <summary>The panel that an accordion item shows when it is open.</summary>
	public class AccordionContentContainer : Panel
	{
	}

	public class AccordionControlElementCollection : IEnumerable<AccordionControlElement>
	{
		private readonly List<AccordionControlElement> elements = new List<AccordionControlElement>();
		private readonly AccordionControl control;
		private readonly AccordionControlElement parent;

		internal AccordionControlElementCollection(AccordionControl control, AccordionControlElement parent)
		{
			this.control = control;
			this.parent = parent;
		}

		public void Add(AccordionControlElement element)
		{
			elements.Add(element);
			element.Parent = parent;
			element.Control = control ?? parent?.Control;
			(control ?? parent?.Control)?.Arrange();
		}

		public IEnumerator<AccordionControlElement> GetEnumerator() { return elements.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return elements.GetEnumerator(); }
	}

	/// <summary>A group or item of an accordion; a click on its header opens or closes it.</summary>
	public class AccordionControlElement
	{
		private bool expanded, headerVisible = true;
		private string text;
		private AccordionContentContainer contentContainer;
		private AccordionControl control;
		private Button header;

		public AccordionControlElement() : this(ElementStyle.Group) { }

		public AccordionControlElement(ElementStyle style)
		{
			Style = style;
			Elements = new AccordionControlElementCollection(null, this);
		}

		public string Name { get; set; }
		public ElementStyle Style { get; set; }
		public AccordionControlElementCollection Elements { get; }

		public string Text { get { return text; } set { text = value; if (header != null) header.Text = value; } }
		public bool Expanded { get { return expanded; } set { expanded = value; control?.Arrange(); } }
		public bool HeaderVisible { get { return headerVisible; } set { headerVisible = value; control?.Arrange(); } }
		public AccordionContentContainer ContentContainer { get { return contentContainer; } set { contentContainer = value; control?.Arrange(); } }

		internal AccordionControlElement Parent { get; set; }

		internal AccordionControl Control
		{
			get { return control; }
			set { control = value; foreach (AccordionControlElement child in Elements) child.Control = value; }
		}

		internal Button Header
		{
			get
			{
				if (header == null)
				{
					// Each header here is a plain flat Button added to the panel, whereas the real
					// accordion paints its element headers itself, so skinned headers and expand
					// glyphs do not appear.
					header = new Button { Text = text, TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat, TabStop = false };
					header.FlatAppearance.BorderSize = 0;
					header.Click += (s, e) => Expanded = !Expanded;
					header.Font = new Font(control.Font, Style == ElementStyle.Group ? FontStyle.Bold : FontStyle.Regular);
					header.BackColor = Style == ElementStyle.Group ? SystemColors.ControlLight : SystemColors.Control;
				}
				return header;
			}
		}
	}

	/// <summary>Groups stacked from the top; an open group shows its items, an open item its content panel.</summary>
	public class AccordionControl : Panel, ISupportInitialize
	{
		private int initCount;

		public AccordionControl()
		{
			Elements = new AccordionControlElementCollection(this, null);
			BorderStyle = BorderStyle.FixedSingle;
		}

		public AccordionControlElementCollection Elements { get; }

		public ScrollBarMode ScrollBarMode
		{
			get { return AutoScroll ? ScrollBarMode.Auto : ScrollBarMode.Default; }
			set { AutoScroll = value == ScrollBarMode.Auto; }
		}

		void ISupportInitialize.BeginInit() { initCount++; }

		void ISupportInitialize.EndInit()
		{
			if (initCount > 0) initCount--;
			Arrange();
		}

		/// <summary>Puts the headers and open content panels of the elements one under another.</summary>
		internal void Arrange()
		{
			if (initCount > 0) return;
			SuspendLayout();
			List<Control> shown = new List<Control>();
			int y = AutoScrollPosition.Y;
			int width = ClientSize.Width;
			foreach (AccordionControlElement element in Elements) Place(element, shown, ref y, width);
			foreach (Control control in ToList(Controls))
				if (!shown.Contains(control)) Controls.Remove(control);
			ResumeLayout();
		}

		private static List<Control> ToList(ControlCollection controls)
		{
			List<Control> list = new List<Control>();
			foreach (Control control in controls) list.Add(control);
			return list;
		}

		private void Place(AccordionControlElement element, List<Control> shown, ref int y, int width)
		{
			if (element.HeaderVisible)
			{
				Button header = element.Header;
				header.SetBounds(0, y, width, Font.Height + 12);
				if (header.Parent != this) Controls.Add(header);
				shown.Add(header);
				y += header.Height;
			}
			if (!element.Expanded) return;
			foreach (AccordionControlElement child in element.Elements) Place(child, shown, ref y, width);
			AccordionContentContainer content = element.ContentContainer;
			if (content != null && element.Style == ElementStyle.Item)
			{
				content.SetBounds(0, y, width, content.Height);
				if (content.Parent != this) Controls.Add(content);
				shown.Add(content);
				y += content.Height;
			}
		}

		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			Arrange();
		}
	}

	public class TileBarDropDownOptions
	{
		/// <summary>
		/// BeakColor is only kept here and nothing draws a drop-down or its beak, unlike the real
		/// TileBar, which paints the beak of a tile's drop-down in this colour.
		/// </summary>
		public Color BeakColor { get; set; }
	}

	public class TileBarGroup : TileGroup
	{
	}

	/// <summary>A tile of a tile bar: its image with its text beside it.</summary>
	public class TileBarItem : TileItem
	{
		private Image image;

		/// <summary>
		/// AllowGlyphSkinning is only kept here and the image is drawn in its own colours, while in
		/// the real library the option repaints the glyph in the skin's colours.
		/// </summary>
		public DefaultBoolean AllowGlyphSkinning { get; set; }
		public new TileBarItemSize ItemSize { get; set; }
		public Image Image { get { return image; } set { image = value; Invalidate(); } }

		internal override Size GetSize(TileControl control)
		{
			return new Size(ItemSize == TileBarItemSize.Default ? 120 : 160, Math.Max(32, control.ClientSize.Height - control.Padding.Vertical));
		}

		internal override void Draw(Graphics g, Rectangle r, Font font, bool selected, bool hot)
		{
			string caption = Text;
			DrawTile(g, r, font, selected, hot, false);
			int x = r.X + 8;
			if (image != null)
			{
				g.DrawImage(image, new Rectangle(x, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height));
				x += image.Width + 8;
			}
			Color fore = AppearanceItem.Normal.ForeColor.IsEmpty ? Color.White : AppearanceItem.Normal.ForeColor;
			TextRenderer.DrawText(g, caption, font, Rectangle.FromLTRB(x, r.Y, r.Right - 4, r.Bottom), fore,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
		}
	}

	/// <summary>One row of tiles; a click on a tile raises its ItemClick.</summary>
	public class TileBar : TileControl
	{
		private HorzAlignment horizontalContentAlignment;

		public TileBar()
		{
			Orientation = Orientation.Horizontal;
			AllowItemHover = true;
			BackColor = SystemColors.Control;
		}

		public TileBarDropDownOptions DropDownOptions { get; } = new TileBarDropDownOptions();
		/// <summary>
		/// ScrollMode is only kept here: the bar scrolls through AutoScroll and never shows scroll
		/// buttons, which the real ScrollButtons mode does.
		/// </summary>
		public TileControlScrollMode ScrollMode { get; set; }

		public HorzAlignment HorizontalContentAlignment
		{
			get { return horizontalContentAlignment; }
			set { horizontalContentAlignment = value; RequestLayout(); }
		}

		protected override void ArrangeTiles()
		{
			int x = Padding.Left;
			foreach (TileItem item in AllItems())
			{
				Size size = item.GetSize(this);
				item.Bounds = new Rectangle(new Point(x, Padding.Top), size);
				x += size.Width + 8;
			}
			int extent = x - 8 + Padding.Right;
			int shift = extent >= ClientSize.Width ? 0
				: horizontalContentAlignment == HorzAlignment.Center ? (ClientSize.Width - extent) / 2
				: horizontalContentAlignment == HorzAlignment.Far ? ClientSize.Width - extent : 0;
			foreach (TileItem item in AllItems())
			{
				Rectangle bounds = item.Bounds;
				bounds.Offset(shift, 0);
				item.Bounds = bounds;
			}
			AutoScrollMinSize = new Size(extent, 0);
		}
	}
}

namespace DevExpress.XtraBars.Alerter
{
	public class AlertClickEventArgs : EventArgs
	{
		public AlertClickEventArgs(string caption, string text)
		{
			Caption = caption;
			Text = text;
		}

		public string Caption { get; }
		public string Text { get; }
	}

	public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

	/// <summary>Shows small alert windows at the bottom right of the screen; a click on one raises AlertClick.</summary>
	public class AlertControl : Component
	{
		/// <summary>
		/// Every alert here closes after a fixed seven seconds, with no fading and no buttons,
		/// whereas the real control takes the delay and the show and hide effects from its own
		/// settings.
		/// </summary>
		private const int ShowTime = 7000;

		public event AlertClickEventHandler AlertClick;

		public void Show(Form owner, string caption, string text, Image image)
		{
			Form alert = new Form
			{
				FormBorderStyle = FormBorderStyle.FixedToolWindow,
				ShowInTaskbar = false,
				TopMost = true,
				StartPosition = FormStartPosition.Manual,
				Text = caption,
				ClientSize = new Size(320, 80),
			};
			Label label = new Label
			{
				Text = text,
				Dock = DockStyle.Fill,
				Image = image,
				ImageAlign = ContentAlignment.MiddleLeft,
				TextAlign = ContentAlignment.MiddleLeft,
				Padding = new Padding(image == null ? 8 : image.Width + 16, 4, 8, 4),
				Cursor = Cursors.Hand,
			};
			alert.Controls.Add(label);
			Rectangle area = Screen.FromControl(owner ?? alert).WorkingArea;
			alert.Location = new Point(area.Right - alert.Width - 8, area.Bottom - alert.Height - 8);
			Timer timer = new Timer { Interval = ShowTime };
			timer.Tick += (s, e) => alert.Close();
			label.Click += (s, e) =>
			{
				AlertClick?.Invoke(this, new AlertClickEventArgs(caption, text));
				alert.Close();
			};
			alert.FormClosed += (s, e) => { timer.Dispose(); alert.Dispose(); };
			alert.Show(owner);
			timer.Start();
		}
	}
}
