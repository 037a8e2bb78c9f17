/*
 * Formats the system fonts as display text and checks whether a font family is installed. Each
 * property reads its SystemFonts entry on every get, caches nothing, and joins the family name
 * with the point size through Stringx.JoinWithSpace.
 */
using System.Drawing;

namespace QUAMERA.HMES.Platform
{
/// <summary>
/// An interface for retrieving the system's font information.
/// </summary>
  internal static class Font
  {
    #region Public properties
    public static string CaptionFont
    {
      // The "#0.0#" pattern keeps one or two decimals, so 9 points gives "9.0" and 8.25 gives
      // "8.25"; the other properties use the same pattern.
      get { return Stringx.JoinWithSpace(SystemFonts.CaptionFont.FontFamily.Name, SystemFonts.CaptionFont.SizeInPoints.ToString(@"#0.0#")); }
    }

    public static string DefaultFont
    {
      get
      {
        return Stringx.JoinWithSpace(SystemFonts.DefaultFont.FontFamily.Name, SystemFonts.DefaultFont.SizeInPoints.ToString(@"#0.0#"));
      }
    }

    public static string DialogFont
    {
      get { return Stringx.JoinWithSpace(SystemFonts.DialogFont.FontFamily.Name, SystemFonts.DialogFont.SizeInPoints.ToString(@"#0.0#")); }
    }

    public static string IconTitleFont
    {
      get { return Stringx.JoinWithSpace(SystemFonts.IconTitleFont.FontFamily.Name, SystemFonts.IconTitleFont.SizeInPoints.ToString(@"#0.0#")); }
    }

    public static string MenuFont
    {
      get { return Stringx.JoinWithSpace(SystemFonts.MenuFont.FontFamily.Name, SystemFonts.MenuFont.SizeInPoints.ToString(@"#0.0#")); }
    }

    public static string MessageBoxFont
    {
      get { return Stringx.JoinWithSpace(SystemFonts.MessageBoxFont.FontFamily.Name, SystemFonts.MessageBoxFont.SizeInPoints.ToString(@"#0.0#")); }
    }

    public static string SmallCaptionFont
    {
      get { return Stringx.JoinWithSpace(SystemFonts.SmallCaptionFont.FontFamily.Name, SystemFonts.SmallCaptionFont.SizeInPoints.ToString(@"#0.0#")); }
    }
    public static string StatusFont
    {
      get { return Stringx.JoinWithSpace(SystemFonts.StatusFont.FontFamily.Name, SystemFonts.StatusFont.SizeInPoints.ToString(@"#0.0#")); }
    }
    /// <summary>True when a font family of that name is installed on this machine.</summary>
    public static bool IsFontNameInstalled(string fontName)
    {
      // Any runs before the return, so the collection is disposed only after every family has been
      // compared.
      using (var installed = new System.Drawing.Text.InstalledFontCollection())
      {
        // The comparison ignores case, so "arial" matches "Arial"; a null name matches no family
        // and yields false.
        return installed.Families.Any(family => string.Equals(family.Name, fontName, System.StringComparison.OrdinalIgnoreCase));
      }
    }
    #endregion
  }
}
