// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// the editor settings objects ("Properties" of each editor) on plain System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>
	/// Settings of an editor. Changes raise Changed (held back between BeginInit and EndInit) so the
	/// editor that owns the settings applies them.
	/// </summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		private int initCount;
		private bool changedWhileLoading;
		private bool readOnly;

		/// <summary>The settings changed; the owning editor re-applies them.</summary>
		internal event EventHandler Changed;

		public event EventHandler EditValueChanged;

		public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }

		internal bool IsLoading { get { return initCount > 0; } }

		/// <summary>The editor that these settings belong to (none for settings a grid shares).</summary>
		internal BaseEdit OwnerEdit { get; set; }

		public virtual void BeginInit() { initCount++; }

		public virtual void EndInit()
		{
			if (initCount > 0 && --initCount == 0 && changedWhileLoading)
			{
				changedWhileLoading = false;
				Changed?.Invoke(this, EventArgs.Empty);
			}
		}

		internal void OnPropertiesChanged()
		{
			if (IsLoading) changedWhileLoading = true;
			else Changed?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Raised by the editor (or grid cell) that uses these settings.</summary>
		internal void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		private int maxLength;

		public RepositoryItemTextEdit()
		{
			Appearance.Changed += (s, e) => OnPropertiesChanged();
			Mask.Changed += (s, e) => OnPropertiesChanged();
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public MaskProperties Mask { get; } = new MaskProperties();
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();
		public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		private TextEditStyles textEditStyle;

		public RepositoryItemButtonEdit()
		{
			Buttons = new EditorButtonCollection();
			Buttons.Changed += (s, e) => OnPropertiesChanged();
		}

		public EditorButtonCollection Buttons { get; }
		public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		private decimal increment = 1m, minValue, maxValue;

		public decimal Increment { get { return increment; } set { increment = value; OnPropertiesChanged(); } }
		/// <summary>MinValue and MaxValue both 0 mean no range.</summary>
		public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
		public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
		public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
		/// <summary>Milliseconds that Buffered mode waits after the last change.</summary>
		public int EditValueChangedDelay { get; set; } = 500;
	}

	public class RepositoryItemPopupBase : RepositoryItemButtonEdit { }

	public class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		public RepositoryItemComboBox()
		{
			Items = new ComboBoxItemCollection();
			Items.Changed += (s, e) => OnPropertiesChanged();
		}

		public ComboBoxItemCollection Items { get; }
	}

	public class RepositoryItemImageComboBox : RepositoryItemComboBox
	{
		private object smallImages;

		public RepositoryItemImageComboBox()
		{
			Items = new ImageComboBoxItemCollection();
			Items.Changed += (s, e) => OnPropertiesChanged();
		}

		public new ImageComboBoxItemCollection Items { get; }
		public object SmallImages { get { return smallImages; } set { smallImages = value; OnPropertiesChanged(); } }
	}

	public class RepositoryItemSearchControl : RepositoryItemComboBox { }

	public class RepositoryItemCalcEdit : RepositoryItemPopupBase { }

	public class RepositoryItemDateEdit : RepositoryItemPopupBase
	{
		public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
	}

	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		private ScrollBars scrollBars = ScrollBars.Vertical;
		private bool wordWrap = true, acceptsTab;

		public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
		public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnPropertiesChanged(); } }
		public bool AcceptsTab { get { return acceptsTab; } set { acceptsTab = value; OnPropertiesChanged(); } }
		public bool UseReadOnlyAppearance { get; set; } = true;
		public Padding MaskBoxPadding { get; set; }
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private string caption = "";
		private CheckStyles checkStyle;
		private int radioGroupIndex = -1;

		public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
		public CheckStyles CheckStyle { get { return checkStyle; } set { checkStyle = value; OnPropertiesChanged(); } }
		/// <summary>Check edits of one form with the same index (not -1) act as radio buttons.</summary>
		public int RadioGroupIndex { get { return radioGroupIndex; } set { radioGroupIndex = value; OnPropertiesChanged(); } }
	}

	public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
	{
		private string onText = "On", offText = "Off";
		private bool showText = true, autoWidth;

		public string OnText { get { return onText; } set { onText = value; OnPropertiesChanged(); } }
		public string OffText { get { return offText; } set { offText = value; OnPropertiesChanged(); } }
		public bool ShowText { get { return showText; } set { showText = value; OnPropertiesChanged(); } }
		public bool AutoWidth { get { return autoWidth; } set { autoWidth = value; OnPropertiesChanged(); } }
	}

	public class RepositoryItemTrackBar : RepositoryItem
	{
		private int minimum, maximum = 10, largeChange = 5, tickFrequency = 1;
		private Orientation orientation = Orientation.Horizontal;
		private TickStyle tickStyle = TickStyle.BottomRight;
		private bool autoSize = true;

		public RepositoryItemTrackBar()
		{
			LabelAppearance.Changed += (s, e) => OnPropertiesChanged();
		}

		public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
		public int Minimum { get { return minimum; } set { minimum = value; if (maximum < value) maximum = value; OnPropertiesChanged(); } }
		public int Maximum { get { return maximum; } set { maximum = value; if (minimum > value) minimum = value; OnPropertiesChanged(); } }
		public int LargeChange { get { return largeChange; } set { largeChange = value; OnPropertiesChanged(); } }
		public int TickFrequency { get { return tickFrequency; } set { tickFrequency = value; OnPropertiesChanged(); } }
		public Orientation Orientation { get { return orientation; } set { orientation = value; OnPropertiesChanged(); } }
		public TickStyle TickStyle { get { return tickStyle; } set { tickStyle = value; OnPropertiesChanged(); } }
		public bool AutoSize { get { return autoSize; } set { autoSize = value; OnPropertiesChanged(); } }
	}

	public class RepositoryItemProgressBar : RepositoryItem
	{
		private int minimum, maximum = 100, step = 10;

		public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
		public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
		public int Step { get { return step; } set { step = value; OnPropertiesChanged(); } }
	}

	public class RepositoryItemMarqueeProgressBar : RepositoryItem
	{
		private bool stopped;
		private int marqueeWidth = 50;

		public bool Stopped { get { return stopped; } set { stopped = value; OnPropertiesChanged(); } }
		public int MarqueeWidth { get { return marqueeWidth; } set { marqueeWidth = value; OnPropertiesChanged(); } }
	}

	public class RepositoryItemColorEdit : RepositoryItemPopupBase
	{
		public bool ShowAutomaticButton { get; set; } = true;
	}

	public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
	{
		public Color AutomaticColor { get; set; } = Color.Black;
		public Color NullColor { get; set; } = Color.Empty;
		/// <summary>Whether the popup offers web-safe colours; the WinForms colour dialog has no such page, so it is kept only.</summary>
		public bool ShowWebSafeColors { get; set; }
		/// <summary>The colour table the pick popup offers (10 columns, 6 rows).</summary>
		public Matrix ThemeColors { get; } = new Matrix(6, 10);
		/// <summary>The row of standard colours under the table (10 columns).</summary>
		public Matrix StandardColors { get; } = new Matrix(1, 10);
	}

	public enum ZoomingOperationMode { Default, MouseWheel, ControlMouseWheel }

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		private PictureSizeMode sizeMode;
		private double zoomPercent = 100;
		private ContentAlignment pictureAlignment = ContentAlignment.MiddleCenter;
		private InterpolationMode pictureInterpolationMode = InterpolationMode.Default;
		private string nullText = "";

		public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
		public double ZoomPercent { get { return zoomPercent; } set { zoomPercent = Math.Max(1.0, value); OnPropertiesChanged(); } }
		public ContentAlignment PictureAlignment { get { return pictureAlignment; } set { pictureAlignment = value; OnPropertiesChanged(); } }
		public InterpolationMode PictureInterpolationMode { get { return pictureInterpolationMode; } set { pictureInterpolationMode = value; OnPropertiesChanged(); } }
		public string NullText { get { return nullText; } set { nullText = value ?? ""; OnPropertiesChanged(); } }
		public bool AllowScrollViaMouseDrag { get; set; }
		public DefaultBoolean AllowZoomOnMouseWheel { get; set; }
		public ZoomingOperationMode ZoomingOperationMode { get; set; }
		public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
		public bool ShowMenu { get; set; } = true;
		public DefaultBoolean ShowZoomSubMenu { get; set; }

		/// <summary>True when the wheel zooms the picture (a plain wheel or Ctrl+wheel, by mode).</summary>
		internal bool WheelZooms(Keys modifiers)
		{
			if (AllowZoomOnMouseWheel == DefaultBoolean.False) return false;
			if (ZoomingOperationMode == ZoomingOperationMode.MouseWheel) return true;
			return (modifiers & Keys.Control) != 0 && AllowZoomOnMouseWheel == DefaultBoolean.True;
		}
	}

	/// <summary>The editor button that clears a search box.</summary>
	public class ClearButton : EditorButton
	{
		public ClearButton() : base(ButtonPredefines.Delete) { }
	}

	/// <summary>The editor button that starts a search.</summary>
	public class SearchButton : EditorButton
	{
		public SearchButton() : base(ButtonPredefines.Glyph) { }
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, Numeric, DateTime, RegEx, Simple, Regular, Custom }

	/// <summary>Input mask. Numeric masks ("F3", "D", "N2"...) set the decimal places of number editors.</summary>
	public class MaskProperties
	{
		private MaskType maskType;
		private string editMask = "";

		internal event EventHandler Changed;

		public MaskType MaskType { get { return maskType; } set { maskType = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public string EditMask { get { return editMask; } set { editMask = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }

		/// <summary>Decimal places of a numeric mask, or -1 when the mask gives none.</summary>
		internal int DecimalPlaces
		{
			get
			{
				if (maskType != MaskType.Numeric || editMask.Length == 0) return -1;
				char kind = char.ToUpperInvariant(editMask[0]);
				if (kind == 'D') return 0;
				// Only the 'D', 'F' and 'N' kinds are read here, so other numeric masks such as
				// currency ("C2") or percent ("P1") give -1 in this stub, unlike the library,
				// whose numeric masks also accept those standard .NET formats; an 'F' or 'N' mask
				// with no readable digits after the letter gives 2.
				if (kind != 'F' && kind != 'N') return -1;
				int places;
				return int.TryParse(editMask.Substring(1), out places) ? places : 2;
			}
		}
	}
}

namespace DevExpress.XtraEditors
{
	/// <summary>A table of colours (rows × columns).</summary>
	public class Matrix
	{
		private readonly Color[,] colors;

		public Matrix(int rowCount, int columnCount) { colors = new Color[rowCount, columnCount]; }

		public int RowCount { get { return colors.GetLength(0); } }
		public int ColumnCount { get { return colors.GetLength(1); } }
		public Color this[int row, int column] { get { return colors[row, column]; } set { colors[row, column] = value; } }
	}
}
