// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// the editor base (EditValue, Properties, look and feel), the text/button editors, colour, picture and
// toggle editors, and the registry through which an editor finds its settings, view info and painter.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
	/// <summary>The one tool tip that shows the ToolTip text of every editor.</summary>
	internal static class EditorToolTip
	{
		private static ToolTip toolTip;

		internal static void Set(Control control, string text)
		{
			if (toolTip == null) toolTip = new ToolTip();
			toolTip.SetToolTip(control, text ?? "");
			// the text box of a text editor covers the editor, so it shows the tip too
			TextEdit textEdit = control as TextEdit;
			if (textEdit != null) toolTip.SetToolTip(textEdit.MaskBox, text ?? "");
		}
	}

	/// <summary>
	/// An editor: a value (EditValue; EditValueChanged follows each change), its settings (Properties,
	/// from the editor registry by EditorTypeName) and look and feel.
	/// </summary>
	public class BaseEdit : Control
	{
		private readonly RepositoryItem properties;
		private object editValue;
		private string toolTip = "";
		private BorderStyles borderStyle = BorderStyles.Default;
		private BaseEditViewInfo viewInfo;

		public BaseEdit()
		{
			LookAndFeel = new UserLookAndFeel(this);
			EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
			properties = info?.CreateRepositoryItem() ?? CreateDefaultProperties();
			properties.OwnerEdit = this;
			properties.Changed += (s, e) => OnPropertiesChanged();
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		/// <summary>The name under which the editor's settings, view info and painter are registered.</summary>
		public virtual string EditorTypeName { get { return "BaseEdit"; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RepositoryItem Properties { get { return properties; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UserLookAndFeel LookAndFeel { get; }

		public event EventHandler EditValueChanged;

		public virtual object EditValue { get { return editValue; } set { SetEditValue(value); } }

		/// <summary>
		/// The menu manager is only stored in this stub and nothing reads it, unlike DevExpress,
		/// where an editor uses its MenuManager to supply its context menu.
		/// </summary>
		public Component MenuManager { get; set; }

		public string ToolTip { get { return toolTip; } set { toolTip = value ?? ""; EditorToolTip.Set(this, toolTip); } }

		public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnBorderStyleChanged(); } }

		/// <summary>Sizes and places of the editor's parts, from the registered view info.</summary>
		public BaseEditViewInfo GetViewInfo()
		{
			if (viewInfo == null)
			{
				EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
				viewInfo = info?.CreateViewInfo(properties) ?? CreateDefaultViewInfo();
			}
			viewInfo.Update(this);
			return viewInfo;
		}

		internal BaseEditPainter GetPainter()
		{
			EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
			return info?.Painter ?? CreateDefaultPainter();
		}

		internal virtual RepositoryItem CreateDefaultProperties() { return new RepositoryItem(); }
		internal virtual BaseEditViewInfo CreateDefaultViewInfo() { return new BaseEditViewInfo(properties); }
		internal virtual BaseEditPainter CreateDefaultPainter() { return new BaseEditPainter(); }

		/// <summary>Sets the value and raises EditValueChanged when it differs from the old one.</summary>
		protected bool SetEditValue(object value)
		{
			if (Equals(editValue, value)) return false;
			editValue = value;
			OnEditValueChanged();
			return true;
		}

		/// <summary>The value shown now; an editor that shows the value itself updates its display here.</summary>
		protected virtual void OnEditValueChanged()
		{
			Invalidate();
			EditValueChanged?.Invoke(this, EventArgs.Empty);
			properties.RaiseEditValueChanged(this, EventArgs.Empty);
		}

		protected virtual void OnPropertiesChanged() { Invalidate(); }

		protected virtual void OnBorderStyleChanged() { Invalidate(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			GetPainter().Draw(e.Graphics, this, GetViewInfo());
		}
	}

	/// <summary>A one-line text editor; the inner text box (MaskBox) takes the input.</summary>
	public class TextEdit : BaseEdit
	{
		private readonly TextBox maskBox;
		private bool syncing;

		public TextEdit()
		{
			maskBox = CreateMaskBox();
			maskBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			Controls.Add(maskBox);
			maskBox.TextChanged += (s, e) => { if (!syncing) { syncing = true; try { EditValue = ParseText(maskBox.Text); } finally { syncing = false; } } OnTextChanged(e); };
			maskBox.KeyDown += (s, e) => OnKeyDown(e);
			maskBox.KeyUp += (s, e) => OnKeyUp(e);
			maskBox.KeyPress += (s, e) => { if (!MaskAccepts(e.KeyChar)) e.Handled = true; else OnKeyPress(e); };
			maskBox.MouseDown += (s, e) => OnMouseDown(e);
			maskBox.MouseUp += (s, e) => OnMouseUp(e);
			maskBox.Click += (s, e) => OnClick(e);
			maskBox.DoubleClick += (s, e) => OnDoubleClick(e);
			maskBox.DragEnter += (s, e) => OnDragEnter(e);
			maskBox.DragOver += (s, e) => OnDragOver(e);
			maskBox.DragDrop += (s, e) => OnDragDrop(e);
			Size = new Size(100, 20);
		}

		internal virtual TextBox CreateMaskBox() { return new TextBox(); }

		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemTextEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

		/// <summary>The inner text box.</summary>
		public TextBox MaskBox { get { return maskBox; } }

		public override string Text { get { return maskBox.Text; } set { maskBox.Text = value; } }

		public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }

		/// <summary>The value; setting it shows it in the text box (in the display format) before EditValueChanged fires.</summary>
		public override object EditValue
		{
			get { return base.EditValue; }
			set
			{
				if (Equals(base.EditValue, value)) return;
				if (!syncing)
				{
					syncing = true;
					try { maskBox.Text = FormatEditValue(value); }
					finally { syncing = false; }
				}
				SetEditValue(value);
			}
		}

		internal virtual string FormatEditValue(object value) { return Properties.DisplayFormat.Format(value); }

		/// <summary>The value of the text the user typed.</summary>
		internal virtual object ParseText(string text) { return text; }

		protected override void OnPropertiesChanged()
		{
			RepositoryItemTextEdit p = Properties;
			maskBox.ReadOnly = p.ReadOnly;
			maskBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
			if (p.Appearance.Options.UseTextOptions) maskBox.TextAlign = p.Appearance.TextOptions.ToHorizontalAlignment();
			p.Appearance.ApplyTo(maskBox);
			base.OnPropertiesChanged();
		}

		protected override void OnBorderStyleChanged()
		{
			maskBox.BorderStyle = BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
				: BorderStyle == BorderStyles.Simple || BorderStyle == BorderStyles.Flat || BorderStyle == BorderStyles.HotFlat ? System.Windows.Forms.BorderStyle.FixedSingle
				: System.Windows.Forms.BorderStyle.Fixed3D;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (maskBox.Visible) maskBox.Focus();
		}

		/// <summary>The text box takes the space that the side buttons (docked right) leave.</summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int right = ClientSize.Width;
			foreach (Control c in Controls)
				if (c != maskBox && c.Dock == DockStyle.Right) right = Math.Min(right, c.Left);
			maskBox.SetBounds(0, 0, Math.Max(0, right), ClientSize.Height);
		}

		/// <summary>
		/// This stub paints nothing for a text editor, so the inner WinForms TextBox, with its own
		/// 3D or single border, is all that shows. DevExpress paints the editor's frame and
		/// background in its look and feel.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) { }

		/// <summary>A numeric mask lets only digits, signs and the decimal separator in.</summary>
		private bool MaskAccepts(char c)
		{
			if (Properties.Mask.MaskType != MaskType.Numeric || char.IsControl(c) || char.IsDigit(c)) return true;
			if (c == '-' || c == '+') return true;
			return Properties.Mask.DecimalPlaces != 0 && CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(c) >= 0;
		}
	}

	/// <summary>A text editor with buttons at its side; pressing one raises ButtonClick with that button.</summary>
	public class ButtonEdit : TextEdit
	{
		private readonly List<SideButton> buttonControls = new List<SideButton>();

		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemButtonEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

		public event ButtonPressedEventHandler ButtonClick;

		/// <summary>Presses a button as the user would.</summary>
		internal void PerformClick(EditorButton button)
		{
			if (button == null || !Enabled) return;
			OnClickButton(new ButtonPressedEventArgs(button));
		}

		protected virtual void OnClickButton(ButtonPressedEventArgs e) { ButtonClick?.Invoke(this, e); }

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			RepositoryItemButtonEdit p = Properties;
			MaskBox.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
			if (p.TextEditStyle == TextEditStyles.DisableTextEditor) MaskBox.ReadOnly = true;
			SuspendLayout();
			foreach (SideButton b in buttonControls) { Controls.Remove(b); b.Dispose(); }
			buttonControls.Clear();
			foreach (EditorButton editorButton in p.Buttons)
			{
				EditorButton pressed = editorButton;
				SideButton b = new SideButton(editorButton.GlyphText)
				{
					Dock = DockStyle.Right,
					Width = editorButton.Image != null ? Math.Max(20, editorButton.Image.Width + 6) : 20,
					Image = editorButton.Image,
					TabStop = false,
				};
				b.Click += (s, e) => PerformClick(pressed);
				if (editorButton.ToolTip.Length > 0) EditorToolTip.Set(b, editorButton.ToolTip);
				buttonControls.Add(b);
				Controls.Add(b);
			}
			ResumeLayout(true);
		}
	}

	/// <summary>A side button of a button editor; it draws its glyph itself, centred, so it fits a narrow button.</summary>
	internal sealed class SideButton : Button
	{
		private readonly string glyph;

		internal SideButton(string glyph) { this.glyph = glyph ?? ""; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (Image != null || glyph.Length == 0) return;
			TextRenderer.DrawText(e.Graphics, glyph, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding | TextFormatFlags.SingleLine);
		}
	}

	public class PopupBaseEdit : ButtonEdit
	{
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemPopupBase(); }
	}

	/// <summary>A calculator editor: here a numeric text editor whose button adds nothing.</summary>
	public class CalcEdit : PopupBaseEdit
	{
		/// <summary>
		/// This stub gives the calculator editor no popup, so its button only raises ButtonClick
		/// and the editor works as a numeric text editor. DevExpress CalcEdit opens a drop-down
		/// calculator.
		/// </summary>
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemCalcEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }
	}

	/// <summary>A date editor: the text holds the date, the button opens a calendar.</summary>
	public class DateEdit : PopupBaseEdit
	{
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemDateEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

		internal override string FormatEditValue(object value)
		{
			return value is DateTime && Properties.DisplayFormat.FormatType == FormatType.None ? ((DateTime)value).ToShortDateString() : base.FormatEditValue(value);
		}

		/// <summary>Typed text that reads as a date is the date.</summary>
		internal override object ParseText(string text)
		{
			DateTime date;
			return DateTime.TryParse(text, out date) ? (object)date : text;
		}

		protected override void OnClickButton(ButtonPressedEventArgs e)
		{
			// This stub opens the calendar as a modal tool window that holds a WinForms
			// MonthCalendar, placed under the editor. Picking a date closes it and sets EditValue
			// to that date with no time part. DevExpress DateEdit shows its own calendar in a
			// drop-down popup instead.
			using (Form form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, StartPosition = FormStartPosition.Manual, ShowInTaskbar = false, Text = "" })
			{
				MonthCalendar calendar = new MonthCalendar { MaxSelectionCount = 1 };
				if (EditValue is DateTime) calendar.SetDate((DateTime)EditValue);
				calendar.DateSelected += (s, a) => { form.DialogResult = DialogResult.OK; };
				form.Controls.Add(calendar);
				form.ClientSize = calendar.Size;
				form.Location = PointToScreen(new Point(0, Height));
				if (form.ShowDialog(FindForm()) == DialogResult.OK) EditValue = calendar.SelectionStart.Date;
			}
			base.OnClickButton(e);
		}
	}

	/// <summary>A search box: its text filters its client; its clear button empties it, its search button filters again.</summary>
	public class SearchControl : ButtonEdit
	{
		private ISearchControlClient client;

		public SearchControl()
		{
			TextChanged += (s, e) => client?.ApplyFindFilter(Text);
		}

		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemSearchControl(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemSearchControl Properties { get { return (RepositoryItemSearchControl)base.Properties; } }

		public ISearchControlClient Client { get { return client; } set { client = value; client?.ApplyFindFilter(Text); } }

		public void ClearFilter() { Text = ""; }

		protected override void OnClickButton(ButtonPressedEventArgs e)
		{
			if (e.Button is ClearButton) ClearFilter();
			else if (e.Button is SearchButton) client?.ApplyFindFilter(Text);
			base.OnClickButton(e);
		}
	}

	/// <summary>What a search control filters (a grid).</summary>
	public interface ISearchControlClient
	{
		/// <summary>Shows only the rows that contain the text (all rows for an empty text).</summary>
		void ApplyFindFilter(string text);
	}

	/// <summary>A multi-line text editor.</summary>
	public class MemoEdit : TextEdit
	{
		internal override TextBox CreateMaskBox() { return new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, WordWrap = true, AcceptsReturn = true }; }

		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemMemoEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

		protected override void OnPropertiesChanged()
		{
			base.OnPropertiesChanged();
			MaskBox.ScrollBars = Properties.ScrollBars;
			MaskBox.WordWrap = Properties.WordWrap;
			MaskBox.AcceptsTab = Properties.AcceptsTab;
		}
	}

	/// <summary>A colour editor: shows the colour and its RGB values; a click opens the colour dialog.</summary>
	public class ColorEdit : BaseEdit
	{
		public ColorEdit()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable, true);
			base.EditValue = Color.Empty;
			Size = new Size(100, 20);
		}

		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemColorEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

		public event EventHandler ColorChanged;

		public Color Color
		{
			get { return EditValue is Color ? (Color)EditValue : Color.Empty; }
			set { EditValue = value; }
		}

		public override object EditValue
		{
			get { return base.EditValue; }
			set { base.EditValue = value ?? Color.Empty; }
		}

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			ColorChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>The colour shown for an empty value.</summary>
		internal virtual Color DisplayColor { get { return Color; } }

		internal virtual void ShowPopup()
		{
			// This stub edits the colour in the Windows colour dialog, opened by a click or by
			// Enter, Space or Alt+Down. DevExpress ColorEdit opens a drop-down palette.
			using (ColorDialog dialog = new ColorDialog { Color = DisplayColor, FullOpen = true, AnyColor = true })
			{
				if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (Enabled && !Properties.ReadOnly) ShowPopup();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!e.Handled && (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space || (e.Alt && e.KeyCode == Keys.Down)) && !Properties.ReadOnly) { ShowPopup(); e.Handled = true; }
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle r = ClientRectangle;
			Graphics g = e.Graphics;
			g.Clear(Enabled ? SystemColors.Window : SystemColors.Control);
			ControlPaint.DrawBorder3D(g, r, Border3DStyle.Sunken);
			int buttonWidth = Math.Min(18, r.Width / 3);
			Rectangle button = new Rectangle(r.Right - buttonWidth - 2, r.Top + 2, buttonWidth, r.Height - 4);
			ControlPaint.DrawComboButton(g, button, Enabled ? ButtonState.Normal : ButtonState.Inactive);
			Color c = DisplayColor;
			Rectangle swatch = new Rectangle(r.Left + 4, r.Top + 4, Math.Max(4, Math.Min(24, r.Width / 4)), Math.Max(4, r.Height - 8));
			if (c.IsEmpty) ControlPaint.DrawBorder(g, swatch, SystemColors.GrayText, ButtonBorderStyle.Dashed);
			else
			{
				using (SolidBrush brush = new SolidBrush(c)) g.FillRectangle(brush, swatch);
				g.DrawRectangle(SystemPens.WindowFrame, swatch);
			}
			string text = c.IsEmpty ? "" : c.R + ", " + c.G + ", " + c.B;
			Rectangle textBounds = new Rectangle(swatch.Right + 4, r.Top + 2, Math.Max(0, button.Left - swatch.Right - 6), r.Height - 4);
			TextRenderer.DrawText(g, text, Font, textBounds, Enabled ? SystemColors.WindowText : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			if (Focused) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(textBounds, 1, -1));
		}
	}

	public class ColorPickEditBase : ColorEdit
	{
		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemColorPickEdit(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemColorPickEdit Properties { get { return (RepositoryItemColorPickEdit)base.Properties; } }

		/// <summary>An empty value shows the null colour, or the automatic colour when one is offered.</summary>
		internal override Color DisplayColor
		{
			get
			{
				Color c = Color;
				if (!c.IsEmpty) return c;
				if (!Properties.NullColor.IsEmpty) return Properties.NullColor;
				return Properties.ShowAutomaticButton ? Properties.AutomaticColor : c;
			}
		}

		/// <summary>The colour dialog, with the project's theme and standard colours as its custom colours.</summary>
		internal override void ShowPopup()
		{
			// The palette matrices reach the Windows dialog in this stub only as up to 16 custom
			// colours, packed as 0x00BBGGRR, with empty cells skipped. DevExpress ColorPickEdit
			// shows the theme and standard colours as swatches in its own popup.
			using (ColorDialog dialog = new ColorDialog { Color = DisplayColor, FullOpen = true, AnyColor = true })
			{
				List<int> custom = new List<int>();
				foreach (Matrix m in new[] { Properties.ThemeColors, Properties.StandardColors })
					for (int row = 0; row < m.RowCount; row++)
						for (int col = 0; col < m.ColumnCount && custom.Count < 16; col++)
							if (!m[row, col].IsEmpty) custom.Add(m[row, col].B << 16 | m[row, col].G << 8 | m[row, col].R);
				if (custom.Count > 0) dialog.CustomColors = custom.ToArray();
				if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
			}
		}
	}

	public class ColorPickEdit : ColorPickEditBase { }

	/// <summary>
	/// A picture viewer: SizeMode places the image (Clip shows it at ZoomPercent and lets the mouse drag
	/// it), the wheel zooms when the settings allow.
	/// </summary>
	public class PictureEdit : BaseEdit
	{
		private Point scroll;
		private Point dragStart;
		private bool dragging;

		public PictureEdit()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
		}

		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemPictureEdit(); }
		internal override BaseEditViewInfo CreateDefaultViewInfo() { return new PictureEditViewInfo(base.Properties); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

		public Image Image { get { return EditValue as Image; } set { EditValue = value; } }

		protected override void OnEditValueChanged() { scroll = Point.Empty; base.OnEditValueChanged(); }

		/// <summary>Where the image is drawn in the control (the whole image, at the current zoom).</summary>
		internal Rectangle ImageScreenBounds
		{
			get
			{
				Image image = Image;
				if (image == null) return Rectangle.Empty;
				Rectangle client = ClientRectangle;
				Size size = image.Size;
				switch (Properties.SizeMode)
				{
					case PictureSizeMode.Stretch: return client;
					case PictureSizeMode.StretchHorizontal: size = new Size(client.Width, size.Height); break;
					case PictureSizeMode.StretchVertical: size = new Size(size.Width, client.Height); break;
					case PictureSizeMode.Zoom: size = Fit(size, client.Size); break;
					case PictureSizeMode.Squeeze: if (size.Width > client.Width || size.Height > client.Height) size = Fit(size, client.Size); break;
					default: size = new Size((int)Math.Round(size.Width * Properties.ZoomPercent / 100.0), (int)Math.Round(size.Height * Properties.ZoomPercent / 100.0)); break;
				}
				Rectangle r = Align(size, client, Properties.PictureAlignment);
				if (Properties.SizeMode == PictureSizeMode.Clip) r.Offset(scroll);
				return r;
			}
		}

		private static Size Fit(Size size, Size into)
		{
			if (size.Width <= 0 || size.Height <= 0) return size;
			double f = Math.Min((double)into.Width / size.Width, (double)into.Height / size.Height);
			return new Size(Math.Max(1, (int)Math.Round(size.Width * f)), Math.Max(1, (int)Math.Round(size.Height * f)));
		}

		private static Rectangle Align(Size size, Rectangle into, ContentAlignment alignment)
		{
			int x = into.X, y = into.Y;
			int a = (int)alignment;
			if ((a & 0x222) != 0) x += (into.Width - size.Width) / 2;
			else if ((a & 0x444) != 0) x += into.Width - size.Width;
			if ((a & 0x070) != 0) y += (into.Height - size.Height) / 2;
			else if ((a & 0x700) != 0) y += into.Height - size.Height;
			return new Rectangle(new Point(x, y), size);
		}

		/// <summary>The image pixel under a point of the control.</summary>
		public Point ViewportToImage(Point point)
		{
			Image image = Image;
			Rectangle r = ImageScreenBounds;
			if (image == null || r.Width == 0 || r.Height == 0) return Point.Empty;
			return new Point((int)Math.Floor((point.X - r.X) * (double)image.Width / r.Width), (int)Math.Floor((point.Y - r.Y) * (double)image.Height / r.Height));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (CanFocus) Focus();
			if (e.Button == MouseButtons.Left && Properties.AllowScrollViaMouseDrag && Properties.SizeMode == PictureSizeMode.Clip) { dragging = true; dragStart = new Point(e.X - scroll.X, e.Y - scroll.Y); }
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging) { scroll = new Point(e.X - dragStart.X, e.Y - dragStart.Y); Invalidate(); }
		}

		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragging = false; }

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (Image == null || !Properties.WheelZooms(ModifierKeys)) return;
			Properties.SizeMode = PictureSizeMode.Clip;
			double percent = Properties.ZoomPercent * (e.Delta > 0 ? 1.1 : 1 / 1.1);
			Properties.ZoomPercent = Math.Max(1, Math.Min(5000, percent));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			if (BackColor.A == 255) g.Clear(BackColor); else base.OnPaintBackground(e);
			Image image = Image;
			if (image == null)
			{
				string nullText = Properties.NullText;
				if (!string.IsNullOrEmpty(nullText)) TextRenderer.DrawText(g, nullText, Font, ClientRectangle, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
			else
			{
				g.InterpolationMode = Properties.PictureInterpolationMode == InterpolationMode.Invalid ? InterpolationMode.Default : Properties.PictureInterpolationMode;
				g.PixelOffsetMode = PixelOffsetMode.Half;
				g.DrawImage(image, ImageScreenBounds);
			}
			if (BorderStyle != BorderStyles.NoBorder) ControlPaint.DrawBorder3D(g, ClientRectangle, BorderStyle == BorderStyles.Simple ? Border3DStyle.Flat : Border3DStyle.SunkenOuter);
		}
	}

	/// <summary>A two-state switch: IsOn is the value; Toggled fires when it changes. Painted by its view info's check painter.</summary>
	public class ToggleSwitch : BaseEdit
	{
		public ToggleSwitch()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable, true);
			base.EditValue = false;
			Size = new Size(95, 24);
		}

		public override string EditorTypeName { get { return "ToggleSwitch"; } }

		internal override RepositoryItem CreateDefaultProperties() { return new RepositoryItemToggleSwitch(); }
		internal override BaseEditViewInfo CreateDefaultViewInfo() { return new ToggleSwitchViewInfo(base.Properties); }
		internal override BaseEditPainter CreateDefaultPainter() { return new ToggleSwitchPainter(); }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemToggleSwitch Properties { get { return (RepositoryItemToggleSwitch)base.Properties; } }

		public event EventHandler Toggled;

		public bool IsOn { get { return EditValue is bool && (bool)EditValue; } set { EditValue = value; } }

		public override object EditValue { get { return base.EditValue; } set { base.EditValue = value is bool ? value : (object)Convert.ToBoolean(value); } }

		internal void Toggle() { IsOn = !IsOn; }

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			Toggled?.Invoke(this, EventArgs.Empty);
		}

		protected override void OnPropertiesChanged()
		{
			if (Properties.AutoWidth)
			{
				ToggleSwitchViewInfo info = (ToggleSwitchViewInfo)GetViewInfo();
				Width = info.PreferredWidth;
			}
			base.OnPropertiesChanged();
		}

		protected override void OnClick(EventArgs e)
		{
			if (!Properties.ReadOnly) { if (CanFocus) Focus(); Toggle(); }
			base.OnClick(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!e.Handled && e.KeyCode == Keys.Space && !Properties.ReadOnly) { Toggle(); e.Handled = true; }
		}

		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
		protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
	}
}

namespace DevExpress.XtraEditors.ViewInfo
{
	/// <summary>Sizes and places of an editor's parts.</summary>
	public class BaseEditViewInfo
	{
		public BaseEditViewInfo(RepositoryItem item) { Item = item; }

		internal RepositoryItem Item { get; }

		/// <summary>The owner's look and feel (the application's when the settings have no owner).</summary>
		public UserLookAndFeel LookAndFeel { get { return Item?.OwnerEdit?.LookAndFeel ?? UserLookAndFeel.Default; } }

		internal virtual void Update(BaseEdit edit) { }
	}

	public class PictureEditViewInfo : BaseEditViewInfo
	{
		public PictureEditViewInfo(RepositoryItem item) : base(item) { }

		/// <summary>The part of the image that is shown.</summary>
		public Rectangle PictureSourceBounds { get; private set; }

		/// <summary>Where the whole image lies in the control.</summary>
		public Rectangle PictureScreenBounds { get; private set; }

		internal override void Update(BaseEdit edit)
		{
			base.Update(edit);
			PictureEdit picture = edit as PictureEdit;
			Image image = picture?.Image;
			if (image == null) { PictureSourceBounds = PictureScreenBounds = Rectangle.Empty; return; }
			Rectangle screen = picture.ImageScreenBounds;
			PictureScreenBounds = screen;
			Rectangle visible = Rectangle.Intersect(screen, edit.ClientRectangle);
			if (visible.IsEmpty || screen.Width == 0 || screen.Height == 0) { PictureSourceBounds = Rectangle.Empty; return; }
			double fx = (double)image.Width / screen.Width, fy = (double)image.Height / screen.Height;
			PictureSourceBounds = Rectangle.FromLTRB((int)((visible.Left - screen.Left) * fx), (int)((visible.Top - screen.Top) * fy),
				(int)Math.Ceiling((visible.Right - screen.Left) * fx), (int)Math.Ceiling((visible.Bottom - screen.Top) * fy));
		}
	}

	/// <summary>Places a toggle switch's switch and text; CreateCheckPainter gives what draws the switch.</summary>
	public class ToggleSwitchViewInfo : BaseEditViewInfo
	{
		private BaseCheckObjectPainter checkPainter;

		public ToggleSwitchViewInfo(RepositoryItem item) : base(item) { }

		internal BaseCheckObjectPainter CheckPainter { get { return checkPainter ?? (checkPainter = CreateCheckPainter()); } }

		protected virtual BaseCheckObjectPainter CreateCheckPainter() { return new DevExpress.Skins.SkinToggleObjectPainter(LookAndFeel); }

		internal Rectangle SwitchBounds { get; private set; }
		internal Rectangle TextBounds { get; private set; }
		internal string Text { get; private set; }
		internal int PreferredWidth { get; private set; }

		internal override void Update(BaseEdit edit)
		{
			base.Update(edit);
			RepositoryItemToggleSwitch p = Item as RepositoryItemToggleSwitch;
			ToggleSwitch toggle = edit as ToggleSwitch;
			Rectangle r = edit.ClientRectangle;
			int switchHeight = Math.Max(8, Math.Min(r.Height - 2, edit.Font.Height + 6));
			int switchWidth = Math.Max(16, switchHeight * 2 + 4);
			Text = p != null && p.ShowText && toggle != null ? (toggle.IsOn ? p.OnText : p.OffText) : "";
			int textWidth = 0;
			if (p != null && p.ShowText)
				textWidth = Math.Max(TextRenderer.MeasureText(p.OnText ?? "", edit.Font).Width, TextRenderer.MeasureText(p.OffText ?? "", edit.Font).Width) + 4;
			PreferredWidth = switchWidth + textWidth + 2;
			if (p != null && !p.ShowText) switchWidth = Math.Max(switchWidth, r.Width - 2);
			else switchWidth = Math.Min(switchWidth, Math.Max(16, r.Width - textWidth - 2));
			SwitchBounds = new Rectangle(r.X + 1, r.Y + (r.Height - switchHeight) / 2, switchWidth, switchHeight);
			TextBounds = new Rectangle(SwitchBounds.Right + 4, r.Y, Math.Max(0, r.Right - SwitchBounds.Right - 4), r.Height);
		}
	}
}

namespace DevExpress.XtraEditors.Drawing
{
	/// <summary>Draws an editor from its view info.</summary>
	public class BaseEditPainter
	{
		/// <summary>
		/// The base painter draws nothing in this stub, so an editor drawn through it paints no
		/// border, background or value. DevExpress painters draw the whole editor from its view
		/// info.
		/// </summary>
		internal virtual void Draw(Graphics graphics, BaseEdit edit, BaseEditViewInfo viewInfo) { }
	}

	public class ToggleSwitchPainter : BaseEditPainter
	{
		public ToggleSwitchPainter() { }

		internal override void Draw(Graphics graphics, BaseEdit edit, BaseEditViewInfo viewInfo)
		{
			ToggleSwitch toggle = edit as ToggleSwitch;
			ToggleSwitchViewInfo info = viewInfo as ToggleSwitchViewInfo;
			if (toggle == null || info == null) return;
			graphics.Clear(edit.BackColor);
			info.CheckPainter.DrawToggle(graphics, info.SwitchBounds, toggle.IsOn, edit.Enabled, null, edit.Font);
			if (!string.IsNullOrEmpty(info.Text))
				TextRenderer.DrawText(graphics, info.Text, edit.Font, info.TextBounds, edit.Enabled ? edit.ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			if (edit.Focused) ControlPaint.DrawFocusRectangle(graphics, Rectangle.Inflate(info.SwitchBounds, 1, 1));
		}
	}
}

namespace DevExpress.XtraEditors.Registrator
{
	/// <summary>What makes up a registered editor: its settings, view info and painter types.</summary>
	public class EditorClassInfo
	{
		public EditorClassInfo(string name, Type editorType, Type repositoryType, Type viewInfoType, BaseEditPainter painter, bool designTimeVisible)
		{
			Name = name;
			EditorType = editorType;
			RepositoryType = repositoryType;
			ViewInfoType = viewInfoType;
			Painter = painter;
			DesignTimeVisible = designTimeVisible;
		}

		internal string Name { get; }
		internal Type EditorType { get; }
		internal Type RepositoryType { get; }
		internal Type ViewInfoType { get; }
		internal BaseEditPainter Painter { get; }
		internal bool DesignTimeVisible { get; }

		internal RepositoryItem CreateRepositoryItem() { return RepositoryType == null ? null : (RepositoryItem)Activator.CreateInstance(RepositoryType); }

		internal BaseEditViewInfo CreateViewInfo(RepositoryItem item) { return ViewInfoType == null ? null : (BaseEditViewInfo)Activator.CreateInstance(ViewInfoType, item); }
	}

	public class EditorClassInfoCollection
	{
		private readonly Dictionary<string, EditorClassInfo> byName = new Dictionary<string, EditorClassInfo>();

		/// <summary>Registers an editor; a second registration under a name replaces the first.</summary>
		public void Add(EditorClassInfo info) { byName[info.Name] = info; }

		internal EditorClassInfo this[string name] { get { EditorClassInfo info; return name != null && byName.TryGetValue(name, out info) ? info : null; } }
	}

	public class EditorRegistrationInfo
	{
		public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();

		public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
	}
}
