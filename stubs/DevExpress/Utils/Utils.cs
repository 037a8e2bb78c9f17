// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// appearance settings, text options, image collections and tool tips, on plain System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }

	public enum HorzAlignment { Default, Near, Center, Far }

	public enum VertAlignment { Default, Top, Center, Bottom }

	public enum WordWrap { Default, Wrap, NoWrap }

	public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

	/// <summary>Text placement of an appearance; Changed tells the owner to re-apply it.</summary>
	public class TextOptions
	{
		private HorzAlignment hAlignment;
		private VertAlignment vAlignment;
		private WordWrap wordWrap;

		internal event EventHandler Changed;

		public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; OnChanged(); } }
		public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; OnChanged(); } }
		public WordWrap WordWrap { get { return wordWrap; } set { wordWrap = value; OnChanged(); } }

		private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

		/// <summary>The alignment as a WinForms ContentAlignment (Default counts as near/top-left for text, centre vertically).</summary>
		internal ContentAlignment ToContentAlignment(HorzAlignment hDefault, VertAlignment vDefault)
		{
			HorzAlignment h = hAlignment == HorzAlignment.Default ? hDefault : hAlignment;
			VertAlignment v = vAlignment == VertAlignment.Default ? vDefault : vAlignment;
			int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
			int row = v == VertAlignment.Center ? 1 : v == VertAlignment.Bottom ? 2 : 0;
			return (ContentAlignment)(1 << (row * 4 + col));
		}

		internal HorizontalAlignment ToHorizontalAlignment()
		{
			return hAlignment == HorzAlignment.Center ? HorizontalAlignment.Center
				: hAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
		}
	}

	/// <summary>Which settings of an appearance are in force.</summary>
	public class AppearanceOptions
	{
		private bool useTextOptions, useFont, useBackColor, useImage;

		internal event EventHandler Changed;

		public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; OnChanged(); } }
		public bool UseFont { get { return useFont; } set { useFont = value; OnChanged(); } }
		public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; OnChanged(); } }
		public bool UseImage { get { return useImage; } set { useImage = value; OnChanged(); } }

		private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
	}

	/// <summary>
	/// Font, colours, image and text placement of a control part. A setting counts once set (or once its
	/// Options.UseX flag is on); the owning control listens to Changed and applies it.
	/// </summary>
	public class AppearanceObject
	{
		private Font font;
		private Color backColor = Color.Empty, backColor2 = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty;
		private Image image;
		private int fontSizeDelta;
		private FontStyle fontStyleDelta;

		public AppearanceObject()
		{
			TextOptions = new TextOptions();
			Options = new AppearanceOptions();
			TextOptions.Changed += (s, e) => OnChanged();
			Options.Changed += (s, e) => OnChanged();
		}

		public event EventHandler Changed;

		public TextOptions TextOptions { get; }
		public AppearanceOptions Options { get; }

		public Font Font { get { return font; } set { font = value; OnChanged(); } }
		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
		public Image Image { get { return image; } set { image = value; OnChanged(); } }
		public int FontSizeDelta { get { return fontSizeDelta; } set { fontSizeDelta = value; OnChanged(); } }
		public FontStyle FontStyleDelta { get { return fontStyleDelta; } set { fontStyleDelta = value; OnChanged(); } }

		internal bool HasFont { get { return font != null || fontSizeDelta != 0 || fontStyleDelta != FontStyle.Regular; } }

		/// <summary>The font in force for a control whose own font is baseFont.</summary>
		internal Font GetFont(Font baseFont)
		{
			Font f = font ?? baseFont;
			if (f == null || (fontSizeDelta == 0 && fontStyleDelta == FontStyle.Regular)) return f;
			return new Font(f.FontFamily, Math.Max(1f, f.Size + fontSizeDelta), f.Style | fontStyleDelta, f.Unit);
		}

		/// <summary>Puts font and colours on a WinForms control (text placement is the owner's business).</summary>
		internal void ApplyTo(Control control)
		{
			if (HasFont) control.Font = GetFont(control.Parent?.Font ?? Control.DefaultFont);
			if (!backColor.IsEmpty) control.BackColor = backColor;
			if (!foreColor.IsEmpty) control.ForeColor = foreColor;
		}

		private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
	}

	/// <summary>A list of images that toolbars, menus and image combo boxes take by index.</summary>
	public class ImageCollection : Component
	{
		private readonly List<Image> images = new List<Image>();

		public void AddImage(Image image) { images.Add(image); }

		internal int Count { get { return images.Count; } }

		internal Image this[int index] { get { return index >= 0 && index < images.Count ? images[index] : null; } }
	}

	public class ToolTipItem
	{
		public string Text { get; set; }
		public Image Image { get; set; }
	}

	public class ToolTipTitleItem : ToolTipItem { }

	public class SuperToolTipSetupArgs
	{
		public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
		public ToolTipItem Contents { get; } = new ToolTipItem();
	}

	/// <summary>A tool tip with a title and contents; its text is what a plain tool tip shows.</summary>
	public class SuperToolTip : IDisposable
	{
		internal string TitleText { get; private set; }
		internal string ContentsText { get; private set; }
		internal Image Image { get; private set; }

		public void Setup(SuperToolTipSetupArgs info)
		{
			TitleText = info.Title.Text;
			ContentsText = info.Contents.Text;
			Image = info.Contents.Image ?? info.Title.Image;
		}

		internal string ToText()
		{
			if (string.IsNullOrEmpty(TitleText)) return ContentsText ?? "";
			if (string.IsNullOrEmpty(ContentsText)) return TitleText;
			return TitleText + Environment.NewLine + ContentsText;
		}

		public void Dispose()
		{
			Image = null;
		}
	}

	/// <summary>What a tool tip is about to show.</summary>
	public class ToolTipControlInfo
	{
		internal ToolTipControlInfo(string text) { Text = text; }
		internal string Text { get; }
	}

	public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
	{
		internal ToolTipControllerGetActiveObjectInfoEventArgs(object selectedObject, ToolTipControlInfo info)
		{
			SelectedObject = selectedObject;
			Info = info;
		}
		public object SelectedObject { get; }
		public ToolTipControlInfo Info { get; set; }
	}

	public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

	/// <summary>A WinForms tool tip that asks its owner (GetActiveObjectInfo) before it shows a tip.</summary>
	public class ToolTipController : ToolTip
	{
		public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

		/// <summary>Raises GetActiveObjectInfo for an object under the mouse and shows the tip text it leaves.</summary>
		internal void ShowFor(Control control, object selectedObject, string text, Point location)
		{
			ToolTipControllerGetActiveObjectInfoEventArgs e = new ToolTipControllerGetActiveObjectInfoEventArgs(selectedObject, new ToolTipControlInfo(text));
			GetActiveObjectInfo?.Invoke(this, e);
			if (e.Info != null && !string.IsNullOrEmpty(e.Info.Text)) Show(e.Info.Text, control, location, AutoPopDelay);
			else Hide(control);
		}
	}

	public class HyperlinkClickEventArgs : EventArgs { }

	public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);
}

namespace DevExpress.Utils
{
	public enum FormatType { None, Numeric, DateTime, Custom }

	/// <summary>How an editor formats its value for display.</summary>
	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; } = "";

		internal string Format(object value)
		{
			if (value == null) return "";
			IFormattable formattable = value as IFormattable;
			return formattable != null && FormatType != FormatType.None && FormatString.Length > 0
				? formattable.ToString(FormatString, null) : Convert.ToString(value);
		}
	}
}

namespace DevExpress.Utils.Win
{
	/// <summary>An editor whose drop-down window is open.</summary>
	public interface IPopupControl
	{
		System.Windows.Forms.Control PopupWindow { get; }
	}
}

namespace DevExpress.Data.Utils
{
	public enum EasingMode { EaseIn, EaseOut, EaseInOut }
}
