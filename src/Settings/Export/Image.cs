/*
 * Holds the image export choices in static fields: the grayscale conversion method, pixel
 * orientation, and, for each of four pixel formats (RGB and RGBA at 8 and 16 bits), which color
 * component supplies the exported value. Defaults sets built-in values in memory only, Load
 * overwrites them from the image section of a private profile, and Save writes them back to the
 * same section. Save must follow Defaults to persist a reset. Each method logs a debug entry on
 * success, and Load and Save log any exception as a warning rather than rethrowing it.
 */
using System.Reflection;

namespace QUAMERA.HMES.Settings.Export;

/// <summary>Settings for exporting images.</summary>
internal static class Image
{
    private static Colorx.EGrayscaleConversionMethod m_eGrayscaleConversionMethod;
    private static FileLayout.EOrientation m_eOrientation;
    /// <summary>
    /// Each of the four source fields belongs to one pixel format and is loaded, saved and
    /// defaulted separately, so changing one format's choice leaves the others alone.
    /// </summary>
    private static ColorComponents.EColorComponent m_eSourceRGB8;
    private static ColorComponents.EColorComponent m_eSourceRGBA8;
    private static ColorComponents.EColorComponent m_eSourceRGB16;
    private static ColorComponents.EColorComponent m_eSourceRGBA16;

    //*************************************************************************

    public static Colorx.EGrayscaleConversionMethod GrayscaleMethod {
        get => m_eGrayscaleConversionMethod;
        set => m_eGrayscaleConversionMethod = value;
    }

    public static FileLayout.EOrientation Orientation {
        get => m_eOrientation;
        set => m_eOrientation = value;
    }

    public static ColorComponents.EColorComponent SourceRGB8 {
        get => m_eSourceRGB8;
        set => m_eSourceRGB8 = value;
    }

    public static ColorComponents.EColorComponent SourceRGBA8 {
        get => m_eSourceRGBA8;
        set => m_eSourceRGBA8 = value;
    }

    public static ColorComponents.EColorComponent SourceRGB16 {
        get => m_eSourceRGB16;
        set => m_eSourceRGB16 = value;
    }

    public static ColorComponents.EColorComponent SourceRGBA16 {
        get => m_eSourceRGBA16;
        set => m_eSourceRGBA16 = value;
    }

    //*************************************************************************

    public static void Defaults()
    {
        // All four per-format sources default to Grayscale, which is also the lower bound and the
        // fallback that Load passes for each of them.
        m_eGrayscaleConversionMethod = Colorx.EGrayscaleConversionMethod.Intensity;
        m_eOrientation = FileLayout.EOrientation.LeftRightTopBottom;
        m_eSourceRGB8 = ColorComponents.EColorComponent.Grayscale;
        m_eSourceRGBA8 = ColorComponents.EColorComponent.Grayscale;
        m_eSourceRGB16 = ColorComponents.EColorComponent.Grayscale;
        m_eSourceRGBA16 = ColorComponents.EColorComponent.Grayscale;

        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod()!, Properties.Resources.zSettings_Export_Image_EntriesDefault_EventLog);
    }

    public static void Load()
    {
        // A failure in any read stops the rest: fields read before it keep their new values, and
        // later ones keep their previous values.
        try {
            // Load and Save take the section name from the same resource entry, which is what
            // pairs them.
            string szSection = Properties.Resources.zSettings_Export_Image_SectionName;

            // The accepted range is Intensity to Value, so any method added outside those two
            // members would be reset to Intensity on load.
            m_eGrayscaleConversionMethod = (Colorx.EGrayscaleConversionMethod)PrivateProfile.ReadInteger(szSection, "GrayscaleConversionMethod", (int)Colorx.EGrayscaleConversionMethod.Intensity, (int)Colorx.EGrayscaleConversionMethod.Intensity, (int)Colorx.EGrayscaleConversionMethod.Value);
            m_eOrientation = (FileLayout.EOrientation)PrivateProfile.ReadInteger(szSection, "Orientation", (int)FileLayout.EOrientation.LeftRightTopBottom, (int)FileLayout.EOrientation.LeftRightTopBottom, (int)FileLayout.EOrientation.RightLeftBottomTop);
            // The RGB formats are bounded Grayscale to Blue and the RGBA formats Grayscale to
            // Alpha. Which members fall inside each range follows the enum's declared order, so
            // reordering EColorComponent changes both the ranges and the meaning of stored values.
            m_eSourceRGB8 = (ColorComponents.EColorComponent)PrivateProfile.ReadInteger(szSection, "SourceRGB8", (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Blue);
            m_eSourceRGBA8 = (ColorComponents.EColorComponent)PrivateProfile.ReadInteger(szSection, "SourceRGBA8", (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Alpha);
            m_eSourceRGB16 = (ColorComponents.EColorComponent)PrivateProfile.ReadInteger(szSection, "SourceRGB16", (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Blue);
            m_eSourceRGBA16 = (ColorComponents.EColorComponent)PrivateProfile.ReadInteger(szSection, "SourceRGBA16", (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Grayscale, (int)ColorComponents.EColorComponent.Alpha);

            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod()!, Properties.Resources.zSettings_Export_Image_EntriesLoad_EventLog);

        } catch (Exception e) {
            // The exception message is appended to the shared load-error text, and the caller sees
            // no exception.
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning, EventLog.DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod()!, Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, e.Message));
        }
    }

    public static void Save()
    {
        try {
            string szSection = Properties.Resources.zSettings_Export_Image_SectionName;

            // Save reads through the getters while Load assigns the fields directly; both reach
            // the same fields, and the key names must stay identical to those in Load.
            PrivateProfile.WriteInteger(szSection, "GrayscaleConversionMethod", (int)GrayscaleMethod);
            PrivateProfile.WriteInteger(szSection, "Orientation", (int)Orientation);
            PrivateProfile.WriteInteger(szSection, "SourceRGB8", (int)SourceRGB8);
            PrivateProfile.WriteInteger(szSection, "SourceRGBA8", (int)SourceRGBA8);
            PrivateProfile.WriteInteger(szSection, "SourceRGB16", (int)SourceRGB16);
            PrivateProfile.WriteInteger(szSection, "SourceRGBA16", (int)SourceRGBA16);

            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod()!, Properties.Resources.zSettings_Export_Image_EntriesSave_EventLog);

        } catch (Exception e) {
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning, EventLog.DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod()!, Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, e.Message));
        }
    }
}
