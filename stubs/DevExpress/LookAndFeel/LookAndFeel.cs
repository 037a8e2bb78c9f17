// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// the look-and-feel settings. Under plain WinForms a skin is a name that the settings keep; colours come
// from the system colours (see DevExpress.Skins).
using System;
using DevExpress.Skins;

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

	/// <summary>
	/// Look and feel of the application (Default) or of one control. A control's settings follow Default
	/// while UseDefaultLookAndFeel is on; StyleChanged fires when the settings in force change.
	/// </summary>
	public class UserLookAndFeel : ISkinProvider
	{
		private static UserLookAndFeel defaultLookAndFeel;

		private readonly UserLookAndFeel parent;
		private string skinName;
		private LookAndFeelStyle style = LookAndFeelStyle.Skin;
		private bool useDefaultLookAndFeel = true;
		private bool useWindowsXPTheme;

		private EventHandler styleChanged;

		public UserLookAndFeel(object owner)
		{
			if (owner != null) parent = Default;
		}

		public static UserLookAndFeel Default
		{
			get
			{
				if (defaultLookAndFeel == null) defaultLookAndFeel = new UserLookAndFeel(null) { skinName = SkinManager.DefaultSkinName };
				return defaultLookAndFeel;
			}
		}

		/// <summary>
		/// Fires when the settings in force change, the default's too while this one follows it. Only
		/// while someone listens does this one listen to the default, so a control's look and feel never
		/// keeps the control alive.
		/// </summary>
		public event EventHandler StyleChanged
		{
			add
			{
				if (styleChanged == null && parent != null) parent.StyleChanged += OnParentStyleChanged;
				styleChanged += value;
			}
			remove
			{
				styleChanged -= value;
				if (styleChanged == null && parent != null) parent.StyleChanged -= OnParentStyleChanged;
			}
		}

		private void OnParentStyleChanged(object sender, EventArgs e) { if (useDefaultLookAndFeel) OnStyleChanged(); }

		/// <summary>The skin name in force (the default's while UseDefaultLookAndFeel is on).</summary>
		public string SkinName
		{
			get { return UsesParent ? parent.SkinName : skinName ?? SkinManager.DefaultSkinName; }
			set { if (skinName != value) { skinName = value; OnStyleChanged(); } }
		}

		public LookAndFeelStyle Style
		{
			get { return UsesParent ? parent.Style : style; }
			set { if (style != value) { style = value; OnStyleChanged(); } }
		}

		public bool UseDefaultLookAndFeel
		{
			get { return useDefaultLookAndFeel; }
			set { if (useDefaultLookAndFeel != value) { useDefaultLookAndFeel = value; OnStyleChanged(); } }
		}

		public bool UseWindowsXPTheme
		{
			get { return UsesParent ? parent.UseWindowsXPTheme : useWindowsXPTheme; }
			set { if (useWindowsXPTheme != value) { useWindowsXPTheme = value; OnStyleChanged(); } }
		}

		private bool UsesParent { get { return parent != null && useDefaultLookAndFeel; } }

		string ISkinProvider.SkinName { get { return SkinName; } }

		private void OnStyleChanged() { styleChanged?.Invoke(this, EventArgs.Empty); }
	}
}
