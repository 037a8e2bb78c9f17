// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// the skin registry. Plain WinForms has no skins: a skin here is a registered name whose colours are the
// system colours, so every colour the project asks for is the system colour it names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;

namespace DevExpress.Skins
{
	/// <summary>Anything that names a skin (a look and feel).</summary>
	public interface ISkinProvider
	{
		string SkinName { get; }
	}

	/// <summary>A colour of a skin element.</summary>
	public class SkinColor
	{
		private readonly Color foreColor;

		internal SkinColor(Color foreColor) { this.foreColor = foreColor; }

		public Color GetForeColor() { return foreColor; }
	}

	/// <summary>A part of a skin (such as the form caption) and its colours.</summary>
	public class SkinElement
	{
		internal SkinElement(Color foreColor) { Color = new SkinColor(foreColor); }

		public SkinColor Color { get; }
	}

	public class Skin
	{
		private readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();

		internal Skin()
		{
			elements[FormSkins.SkinFormCaption] = new SkinElement(SystemColors.ActiveCaptionText);
		}

		/// <summary>The skin's version of a system colour; with no skin art that is the system colour.</summary>
		public Color TranslateColor(Color color)
		{
			return color.IsSystemColor ? Color.FromArgb(color.ToArgb()) : color;
		}

		public SkinElement this[string elementName]
		{
			get
			{
				SkinElement element;
				if (!elements.TryGetValue(elementName, out element))
					elements[elementName] = element = new SkinElement(SystemColors.ControlText);
				return element;
			}
		}
	}

	/// <summary>A registered skin.</summary>
	public class SkinContainer
	{
		internal SkinContainer(string skinName) { SkinName = skinName; Skin = new Skin(); }

		public string SkinName { get; }
		internal Skin Skin { get; }
	}

	public class SkinContainerCollection : IEnumerable<SkinContainer>
	{
		private readonly List<SkinContainer> list = new List<SkinContainer>();

		internal SkinContainer this[string skinName] { get { return list.Find(s => s.SkinName == skinName); } }

		internal void Add(string skinName) { if (this[skinName] == null) list.Add(new SkinContainer(skinName)); }

		public IEnumerator<SkinContainer> GetEnumerator() { return list.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
	}

	/// <summary>The registered skins. The plain WinForms look is always there.</summary>
	public class SkinManager
	{
		internal const string DefaultSkinName = "WinForms";

		private static readonly SkinManager defaultManager = new SkinManager();

		private SkinManager() { Skins.Add(DefaultSkinName); }

		public static SkinManager Default { get { return defaultManager; } }

		/// <summary>True once form skins are allowed (WinForms keeps the system title bar either way).</summary>
		internal static bool FormSkinsEnabled { get; private set; }

		public SkinContainerCollection Skins { get; } = new SkinContainerCollection();

		public static void EnableFormSkins() { FormSkinsEnabled = true; }

		/// <summary>The skin of a name; a name nobody registered falls back to the plain look.</summary>
		internal Skin GetSkin(string skinName)
		{
			SkinContainer container = (skinName == null ? null : Skins[skinName]) ?? Skins[DefaultSkinName];
			return container.Skin;
		}

		internal void Register(string skinName) { Skins.Add(skinName); }
	}

	public static class FormSkins
	{
		public const string SkinFormCaption = "FormCaption";

		public static Skin GetSkin(ISkinProvider provider)
		{
			return SkinManager.Default.GetSkin(provider?.SkinName);
		}
	}

	/// <summary>Draws a toggle switch in the colours of a skin; the thumb takes PercentRatio of the width.</summary>
	public class SkinToggleObjectPainter : BaseCheckObjectPainter
	{
		public SkinToggleObjectPainter(ISkinProvider provider) { Provider = provider; }

		protected ISkinProvider Provider { get; }

		/// <summary>Part of the switch width that the thumb covers.</summary>
		protected virtual double PercentRatio { get { return 0.5; } }

		internal override void DrawToggle(Graphics graphics, Rectangle bounds, bool isOn, bool enabled, string text, Font font)
		{
			Skin skin = FormSkins.GetSkin(Provider);
			Color track = skin.TranslateColor(isOn ? SystemColors.Highlight : SystemColors.ControlDark);
			Color thumb = skin.TranslateColor(SystemColors.ControlLightLight);
			if (!enabled) track = System.Windows.Forms.ControlPaint.LightLight(track);
			int thumbWidth = Math.Max(4, (int)Math.Round(bounds.Width * Math.Max(0.05, Math.Min(1.0, PercentRatio))));
			using (SolidBrush brush = new SolidBrush(track)) graphics.FillRectangle(brush, bounds);
			Rectangle thumbBounds = new Rectangle(isOn ? bounds.Right - thumbWidth : bounds.X, bounds.Y, thumbWidth, bounds.Height);
			thumbBounds.Inflate(-2, -2);
			using (SolidBrush brush = new SolidBrush(thumb)) graphics.FillRectangle(brush, thumbBounds);
			using (Pen pen = new Pen(skin.TranslateColor(SystemColors.ControlDarkDark))) graphics.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
			if (!string.IsNullOrEmpty(text))
			{
				Rectangle textBounds = new Rectangle(isOn ? bounds.X : thumbBounds.Right, bounds.Y, bounds.Width - thumbWidth, bounds.Height);
				System.Windows.Forms.TextRenderer.DrawText(graphics, text, font, textBounds, skin.TranslateColor(isOn ? SystemColors.HighlightText : SystemColors.ControlText),
					System.Windows.Forms.TextFormatFlags.HorizontalCenter | System.Windows.Forms.TextFormatFlags.VerticalCenter | System.Windows.Forms.TextFormatFlags.EndEllipsis);
			}
		}
	}
}

namespace DevExpress.UserSkins
{
	/// <summary>Registers the extra skins that the project picks by name (holidays, seasons).</summary>
	public static class BonusSkins
	{
		public static void Register()
		{
			foreach (string name in new[] { "Valentine", "Pumpkin", "Xmas 2008 Blue", "Springtime", "Summer 2008", "Coffee" })
				DevExpress.Skins.SkinManager.Default.Register(name);
		}
	}
}

namespace DevExpress.Utils.Drawing
{
	/// <summary>Draws the check part of a check editor (here: the switch of a toggle switch).</summary>
	public abstract class BaseCheckObjectPainter
	{
		internal abstract void DrawToggle(Graphics graphics, Rectangle bounds, bool isOn, bool enabled, string text, Font font);
	}
}
