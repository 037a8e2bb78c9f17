// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// tile controls (groups of coloured, clickable tiles with images and text elements) drawn on a plain
// WinForms scrollable control, and the table template of list box items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Only Default and Large exist here, and TileItem.GetSize makes them 120 and 248 pixels
	/// square; the real enum also has Small, Medium and Wide.
	/// </summary>
	public enum TileItemSize { Default, Large }

	/// <summary>A place in a 3 x 3 grid, numbered by rows from 1 (top left) to 9 (bottom right).</summary>
	public enum TileItemContentAlignment { Default = 0, TopLeft = 1, TopCenter = 2, MiddleCenter = 5, BottomLeft = 7, BottomRight = 9 }

	public enum TileItemImageScaleMode { Default, NoScale, Squeeze, ZoomInside }

	public enum TileControlScrollMode { Default, ScrollButtons }

	public class TileItemEventArgs : EventArgs
	{
		public TileItemEventArgs(TileItem item) { Item = item; }

		public TileItem Item { get; }
	}

	public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

	/// <summary>The appearance of a tile in its states (the project sets the normal one).</summary>
	public class TileItemAppearances
	{
		/// <summary>
		/// Only the normal state exists here, and a hovered tile is drawn with its normal colours
		/// lightened instead; the real appearances also hold Hovered, Pressed and Selected states.
		/// </summary>
		public AppearanceObject Normal { get; } = new AppearanceObject();
	}

	/// <summary>A text or image drawn on a tile at an alignment, moved by TextLocation.</summary>
	public class TileItemElement
	{
		private string text;
		private Image image;
		private TileItemContentAlignment textAlignment, imageAlignment;
		private Point textLocation;

		internal TileItem Owner { get; set; }

		public string Text { get { return text; } set { text = value; Owner?.Invalidate(); } }
		public Image Image { get { return image; } set { image = value; Owner?.Invalidate(); } }
		public TileItemContentAlignment TextAlignment { get { return textAlignment; } set { textAlignment = value; Owner?.Invalidate(); } }
		public TileItemContentAlignment ImageAlignment { get { return imageAlignment; } set { imageAlignment = value; Owner?.Invalidate(); } }
		public Point TextLocation { get { return textLocation; } set { textLocation = value; Owner?.Invalidate(); } }
	}

	public class TileItemElementCollection : IEnumerable<TileItemElement>
	{
		private readonly List<TileItemElement> elements = new List<TileItemElement>();
		private readonly TileItem owner;

		internal TileItemElementCollection(TileItem owner) { this.owner = owner; }

		public TileItemElement this[int index] { get { return elements[index]; } }

		public void Add(TileItemElement element)
		{
			elements.Add(element);
			element.Owner = owner;
			owner.Invalidate();
		}

		public IEnumerator<TileItemElement> GetEnumerator() { return elements.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return elements.GetEnumerator(); }
	}

	/// <summary>A tile: background colours and image, a text and elements; clicks raise ItemClick and ItemDoubleClick.</summary>
	public class TileItem
	{
		private string text;
		private Image backgroundImage;
		private TileItemSize itemSize;

		public TileItem()
		{
			Elements = new TileItemElementCollection(this);
			AppearanceItem.Normal.Changed += (s, e) => Invalidate();
		}

		public event TileItemClickEventHandler ItemClick;
		public event TileItemClickEventHandler ItemDoubleClick;

		public string Name { get; set; }
		public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
		public TileItemElementCollection Elements { get; }
		public TileItemContentAlignment BackgroundImageAlignment { get; set; }
		public TileItemImageScaleMode BackgroundImageScaleMode { get; set; }

		public string Text { get { return text; } set { text = value; Invalidate(); } }
		public Image BackgroundImage { get { return backgroundImage; } set { backgroundImage = value; Invalidate(); } }
		public TileItemSize ItemSize { get { return itemSize; } set { itemSize = value; Control?.RequestLayout(); } }

		internal TileGroup Group { get; set; }
		internal TileControl Control { get { return Group?.Control; } }
		internal Rectangle Bounds { get; set; }

		internal virtual Size GetSize(TileControl control)
		{
			return itemSize == TileItemSize.Large ? new Size(248, 248) : new Size(120, 120);
		}

		internal void Invalidate() { Control?.Invalidate(); }

		internal void RaiseClick() { ItemClick?.Invoke(this, new TileItemEventArgs(this)); }
		internal void RaiseDoubleClick() { ItemDoubleClick?.Invoke(this, new TileItemEventArgs(this)); }

		internal virtual void Draw(Graphics g, Rectangle r, Font font, bool selected, bool hot)
		{
			DrawTile(g, r, font, selected, hot, true);
		}

		/// <summary>Draws the background, the text (when withText) and the elements of the tile.</summary>
		internal void DrawTile(Graphics g, Rectangle r, Font font, bool selected, bool hot, bool withText)
		{
			AppearanceObject a = AppearanceItem.Normal;
			Color back = a.BackColor.IsEmpty ? Color.FromArgb(0, 114, 198) : a.BackColor;
			Color back2 = a.BackColor2.IsEmpty ? back : a.BackColor2;
			if (hot) { back = ControlPaint.Light(back, 0.2f); back2 = ControlPaint.Light(back2, 0.2f); }
			using (Brush brush = new LinearGradientBrush(r, back, back2, LinearGradientMode.Vertical)) g.FillRectangle(brush, r);
			if (backgroundImage != null) DrawImage(g, backgroundImage, r, BackgroundImageAlignment, BackgroundImageScaleMode);
			Color fore = a.ForeColor.IsEmpty ? Color.White : a.ForeColor;
			Font itemFont = a.GetFont(font);
			if (withText && !string.IsNullOrEmpty(text))
				DrawText(g, text, itemFont, fore, r, TileItemContentAlignment.BottomLeft, Point.Empty);
			foreach (TileItemElement element in Elements)
			{
				if (element.Image != null) DrawImage(g, element.Image, r, element.ImageAlignment, TileItemImageScaleMode.NoScale);
				if (!string.IsNullOrEmpty(element.Text)) DrawText(g, element.Text, itemFont, fore, r, element.TextAlignment, element.TextLocation);
			}
			if (!ReferenceEquals(itemFont, font)) itemFont.Dispose();
			Color border = selected ? SystemColors.Highlight : a.BorderColor;
			if (!border.IsEmpty)
				using (Pen pen = new Pen(border, selected ? 3 : 1)) g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
		}

		/// <summary>The column and row (0 near, 1 centre, 2 far) of an alignment.</summary>
		internal static void Split(TileItemContentAlignment alignment, TileItemContentAlignment defaultAlignment, out int column, out int row)
		{
			if (alignment == TileItemContentAlignment.Default) alignment = defaultAlignment;
			int index = (int)alignment - 1;
			column = index % 3;
			row = index / 3;
		}

		internal static void DrawImage(Graphics g, Image image, Rectangle r, TileItemContentAlignment alignment, TileItemImageScaleMode scaleMode)
		{
			Size size = image.Size;
			bool shrink = scaleMode == TileItemImageScaleMode.Squeeze && (size.Width > r.Width || size.Height > r.Height);
			if (scaleMode == TileItemImageScaleMode.ZoomInside || shrink)
			{
				float scale = Math.Min((float)r.Width / size.Width, (float)r.Height / size.Height);
				size = new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
			}
			Split(alignment, TileItemContentAlignment.MiddleCenter, out int column, out int row);
			int x = r.X + (r.Width - size.Width) * column / 2;
			int y = r.Y + (r.Height - size.Height) * row / 2;
			GraphicsState state = g.Save();
			g.SetClip(r);
			g.DrawImage(image, new Rectangle(x, y, size.Width, size.Height));
			g.Restore(state);
		}

		internal static void DrawText(Graphics g, string text, Font font, Color color, Rectangle r, TileItemContentAlignment alignment, Point offset)
		{
			Split(alignment, TileItemContentAlignment.TopLeft, out int column, out int row);
			Rectangle inner = Rectangle.Inflate(r, -6, -4);
			inner.Offset(offset);
			TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis
				| (column == 1 ? TextFormatFlags.HorizontalCenter : column == 2 ? TextFormatFlags.Right : TextFormatFlags.Left)
				| (row == 1 ? TextFormatFlags.VerticalCenter : row == 2 ? TextFormatFlags.Bottom : TextFormatFlags.Top);
			TextRenderer.DrawText(g, text, font, Rectangle.Intersect(inner, r), color, flags);
		}
	}

	public class TileItemCollection : IEnumerable<TileItem>
	{
		private readonly List<TileItem> items = new List<TileItem>();
		private readonly TileGroup group;

		internal TileItemCollection(TileGroup group) { this.group = group; }

		public TileItem this[int index] { get { return items[index]; } }

		public void Add(TileItem item)
		{
			items.Add(item);
			item.Group = group;
			group.Control?.RequestLayout();
		}

		public void Clear()
		{
			TileControl control = group.Control;
			foreach (TileItem item in items) item.Group = null;
			items.Clear();
			if (control != null && !control.IsOwnItem(control.SelectedItem)) control.SelectedItem = null;
			control?.RequestLayout();
		}

		public IEnumerator<TileItem> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}

	public class TileGroup
	{
		public TileGroup() { Items = new TileItemCollection(this); }

		public string Name { get; set; }
		public TileItemCollection Items { get; }

		internal TileControl Control { get; set; }
	}

	public class TileGroupCollection : IEnumerable<TileGroup>
	{
		private readonly List<TileGroup> groups = new List<TileGroup>();
		private readonly TileControl control;

		internal TileGroupCollection(TileControl control) { this.control = control; }

		public TileGroup this[string name]
		{
			get
			{
				foreach (TileGroup group in groups)
					if (group.Name == name) return group;
				return null;
			}
		}

		public void Add(TileGroup group)
		{
			groups.Add(group);
			group.Control = control;
			control.RequestLayout();
		}

		public void Clear()
		{
			foreach (TileGroup group in groups) group.Control = null;
			groups.Clear();
			control.SelectedItem = null;
			control.RequestLayout();
		}

		public IEnumerator<TileGroup> GetEnumerator() { return groups.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return groups.GetEnumerator(); }
	}

	/// <summary>
	/// Tiles in groups. With vertical orientation the tiles of a group fill rows (at most ColumnCount a
	/// row) and the control scrolls up and down; otherwise they fill columns and it scrolls sideways.
	/// </summary>
	public class TileControl : ScrollableControl
	{
		private const int Spacing = 8;
		private TileItem selectedItem, hotItem;
		private int updateCount;
		private Orientation orientation = Orientation.Horizontal;
		private int columnCount;

		public TileControl()
		{
			Groups = new TileGroupCollection(this);
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			AutoScroll = true;
			BackColor = SystemColors.Window;
			Padding = new Padding(Spacing);
		}

		public TileGroupCollection Groups { get; }
		/// <summary>
		/// AllowDrag and AllowDragTilesBetweenGroups are only kept here and no mouse code moves
		/// tiles, while the real control lets the user drag tiles when they are on.
		/// </summary>
		public bool AllowDrag { get; set; }
		public bool AllowDragTilesBetweenGroups { get; set; }
		public bool AllowItemHover { get; set; }
		public bool AllowSelectedItem { get; set; }

		public int ColumnCount { get { return columnCount; } set { columnCount = value; RequestLayout(); } }
		public Orientation Orientation { get { return orientation; } set { orientation = value; RequestLayout(); } }

		public TileItem SelectedItem
		{
			get { return selectedItem; }
			set { selectedItem = value; Invalidate(); }
		}

		public void BeginUpdate() { updateCount++; }

		public void EndUpdate()
		{
			if (updateCount > 0) updateCount--;
			RequestLayout();
		}

		internal bool IsOwnItem(TileItem item)
		{
			return item != null && item.Control == this;
		}

		internal void RequestLayout()
		{
			if (updateCount > 0) return;
			ArrangeTiles();
			Invalidate();
		}

		/// <summary>Gives every tile its place; the tiles' extent sets the scroll range.</summary>
		protected virtual void ArrangeTiles()
		{
			Rectangle area = new Rectangle(Padding.Left, Padding.Top, Math.Max(1, ClientSize.Width - Padding.Horizontal), Math.Max(1, ClientSize.Height - Padding.Vertical));
			bool vertical = orientation == Orientation.Vertical;
			int x = area.X, y = area.Y, extentX = 0, extentY = 0;
			foreach (TileGroup group in Groups)
			{
				int lineStart = vertical ? area.X : area.Y, lineSize = 0, count = 0;
				int cx = vertical ? area.X : x, cy = vertical ? y : area.Y;
				foreach (TileItem item in group.Items)
				{
					Size size = item.GetSize(this);
					bool wrap = count > 0 && (vertical
						? (columnCount > 0 && count % columnCount == 0) || cx + size.Width > area.Right
						: cy + size.Height > area.Bottom);
					if (wrap)
					{
						if (vertical) { cx = lineStart; cy += lineSize + Spacing; }
						else { cy = lineStart; cx += lineSize + Spacing; }
						lineSize = 0;
					}
					item.Bounds = new Rectangle(new Point(cx, cy), size);
					extentX = Math.Max(extentX, cx + size.Width);
					extentY = Math.Max(extentY, cy + size.Height);
					if (vertical) { cx += size.Width + Spacing; lineSize = Math.Max(lineSize, size.Height); }
					else { cy += size.Height + Spacing; lineSize = Math.Max(lineSize, size.Width); }
					count++;
				}
				if (vertical) y = cy + lineSize + 2 * Spacing;
				else x = cx + lineSize + 2 * Spacing;
			}
			AutoScrollMinSize = new Size(extentX + Padding.Right, extentY + Padding.Bottom);
		}

		internal IEnumerable<TileItem> AllItems()
		{
			foreach (TileGroup group in Groups)
				foreach (TileItem item in group.Items) yield return item;
		}

		private TileItem ItemAt(Point location)
		{
			location.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
			foreach (TileItem item in AllItems())
				if (item.Bounds.Contains(location)) return item;
			return null;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			foreach (TileItem item in AllItems())
				item.Draw(e.Graphics, item.Bounds, Font, item == selectedItem, AllowItemHover && item == hotItem);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			RequestLayout();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			TileItem item = ItemAt(e.Location);
			if (item != hotItem) { hotItem = item; Invalidate(); }
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (hotItem != null) { hotItem = null; Invalidate(); }
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			Focus();
			TileItem item = ItemAt(e.Location);
			if (item == null || e.Button != MouseButtons.Left) return;
			if (AllowSelectedItem) SelectedItem = item;
			item.RaiseClick();
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			TileItem item = ItemAt(e.Location);
			if (item != null && e.Button == MouseButtons.Left) item.RaiseDoubleClick();
		}
	}
}

namespace DevExpress.XtraEditors.TableLayout
{
	public class TableLength
	{
		/// <summary>
		/// Value is always taken as pixels here and is ignored for the last column, which takes the
		/// rest of the width; the real TableLength also has a type that can make it a proportional
		/// (star) size.
		/// </summary>
		public double Value { get; set; }
	}

	public class TableColumnDefinition
	{
		public TableLength Length { get; } = new TableLength();
	}

	/// <summary>
	/// Rows carry no length here, so ItemTemplateBase.Draw gives every row the same height, whereas
	/// real row definitions have a Length as columns do.
	/// </summary>
	public class TableRowDefinition
	{
	}

	/// <summary>Lets the top cell of column ColumnIndex take RowSpan rows.</summary>
	public class TableSpan
	{
		/// <summary>
		/// Only ColumnIndex and RowSpan exist here, and Draw applies a span only to an element in
		/// row 0; the real TableSpan also has RowIndex and ColumnSpan.
		/// </summary>
		public int ColumnIndex { get; set; }
		public int RowSpan { get; set; } = 1;
	}

	public class TemplatedItemElementImageOptions
	{
		public TileItemContentAlignment ImageAlignment { get; set; }
		public TileItemImageScaleMode ImageScaleMode { get; set; }
	}

	public class TemplatedItemElementAppearance
	{
		public AppearanceObject Normal { get; } = new AppearanceObject();
	}

	/// <summary>One cell of an item template: the field of the item it shows, as text or image.</summary>
	public class TemplatedItemElement
	{
		public string FieldName { get; set; }
		public string Text { get; set; }
		public int ColumnIndex { get; set; }
		public int RowIndex { get; set; }
		/// <summary>
		/// StretchHorizontal and StretchVertical are only kept here and Draw never reads them,
		/// whereas the real template stretches the element over its cell when they are on.
		/// </summary>
		public bool StretchHorizontal { get; set; }
		public bool StretchVertical { get; set; }
		public TileItemContentAlignment TextAlignment { get; set; }
		public TemplatedItemElementImageOptions ImageOptions { get; } = new TemplatedItemElementImageOptions();
		public TemplatedItemElementAppearance Appearance { get; } = new TemplatedItemElementAppearance();
	}

	public class TemplateList<T> : IEnumerable<T>
	{
		private readonly List<T> list = new List<T>();

		public void Add(T item) { list.Add(item); }

		internal int Count { get { return list.Count; } }
		internal T this[int index] { get { return list[index]; } }

		public IEnumerator<T> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	/// <summary>
	/// A table layout for list box items: columns (fixed widths, the rest to the last), rows of equal
	/// height, spans, and elements that show fields of the item in cells.
	/// </summary>
	public class ItemTemplateBase
	{
		public string Name { get; set; }
		public TemplateList<TableColumnDefinition> Columns { get; } = new TemplateList<TableColumnDefinition>();
		public TemplateList<TableRowDefinition> Rows { get; } = new TemplateList<TableRowDefinition>();
		public TemplateList<TableSpan> Spans { get; } = new TemplateList<TableSpan>();
		public TemplateList<TemplatedItemElement> Elements { get; } = new TemplateList<TemplatedItemElement>();

		/// <summary>Draws a list item (its fields named by the elements) into bounds.</summary>
		internal void Draw(Graphics g, Rectangle bounds, object item, Font font, Color foreColor)
		{
			int columns = Math.Max(1, Columns.Count), rows = Math.Max(1, Rows.Count);
			int[] left = new int[columns + 1];
			left[0] = bounds.Left;
			for (int c = 0; c < columns; c++)
			{
				int width = c < Columns.Count && c < columns - 1 ? (int)Columns[c].Length.Value : bounds.Right - left[c];
				left[c + 1] = Math.Min(bounds.Right, left[c] + Math.Max(0, width));
			}
			PropertyDescriptorCollection properties = item == null ? null : TypeDescriptor.GetProperties(item);
			foreach (TemplatedItemElement element in Elements)
			{
				int column = Math.Min(element.ColumnIndex, columns - 1), row = Math.Min(element.RowIndex, rows - 1), rowSpan = 1;
				foreach (TableSpan span in Spans)
					if (span.ColumnIndex == column && row == 0) rowSpan = Math.Max(1, span.RowSpan);
				rowSpan = Math.Min(rowSpan, rows - row);
				int top = bounds.Top + bounds.Height * row / rows, bottom = bounds.Top + bounds.Height * (row + rowSpan) / rows;
				Rectangle cell = Rectangle.FromLTRB(left[column], top, left[column + 1], bottom);
				object value = element.FieldName == null ? null : properties?.Find(element.FieldName, false)?.GetValue(item);
				if (value is Image image)
					TileItem.DrawImage(g, image, Rectangle.Inflate(cell, -2, -2), element.ImageOptions.ImageAlignment, element.ImageOptions.ImageScaleMode);
				else if (value != null)
				{
					Font elementFont = element.Appearance.Normal.GetFont(font);
					TileItem.DrawText(g, Convert.ToString(value), elementFont, foreColor, cell, element.TextAlignment, Point.Empty);
					if (!ReferenceEquals(elementFont, font)) elementFont.Dispose();
				}
			}
		}
	}
}
