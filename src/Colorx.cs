/*
 * Provides static helpers for 32-bit colors and System.Drawing.Color values. It packs and unpacks
 * channels in ARGB, ABGR, BGRA and RGBA byte orders, converts between HSV, an HSL-style model and
 * RGB, and reduces colors to grayscale. It also blends, brightens, darkens, tints and desaturates
 * colors, and formats or parses them as hex and text. Many Color overloads pack to ARGB with
 * ConvertColorToARGB, do the work in a uint overload and unpack with ConvertARGBtoColor, so the
 * channel arithmetic is written once. The Grayscale dispatchers choose among the HSIIntensity,
 * HSLLightness, Luminance601, Luminance709 and HSVValue overload families by an
 * EGrayscaleConversionMethod value. The only shared state is two static arrays set when the class
 * is first used and never written by any method here.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;


namespace QUAMERA.HMES
{
    /// <summary>
    /// Because the class is static and internal, its members are reached through the class name
    /// from within this assembly. The Darken overloads that take a Color are declared with this, so
    /// they can also be called as extension methods on a Color value.
    /// </summary>
    internal static class Colorx
    {
        #region -------------------- Enumerations --------------------
        /// <summary>
        /// Each name lists the channels from the most significant byte of a uint down to the least,
        /// which matches the shifts used throughout this class.
        /// </summary>
        public enum EColorComponentOrder
        {
            /// <summary>
            /// RGB and BGR have no alpha byte. The numeric values run without gaps from 0 to 5,
            /// which is the range the MINIMUM and MAXIMUM constants below span. A new member must
            /// also update those constants and COLORCOMPONENTORDER_COUNT.
            /// </summary>
            RGB =  0,
            BGR =  1,
            /// <summary>
            /// ARGB puts alpha in the top byte. That is the layout read by the ARGB getters and
            /// setters and written by ConvertColorToARGB and ComponentsToARGB.
            /// </summary>
            ARGB = 2,
            ABGR = 3,
            /// <summary>
            /// RGBA and BGRA carry alpha in the low byte, which is where the BGRA getters and
            /// setters read and write it.
            /// </summary>
            RGBA = 4,
            BGRA = 5,
        }
 
        /// <summary>
        /// MINIMUM and MAXIMUM are the lowest and highest members by value. A check that (int)value
        /// lies between them therefore accepts exactly the six defined orders.
        /// </summary>
        public const EColorComponentOrder COLORCOMPONENTORDER_MINIMUM = EColorComponentOrder.RGB;
        public const EColorComponentOrder COLORCOMPONENTORDER_MAXIMUM = EColorComponentOrder.BGRA;
        public const EColorComponentOrder COLORCOMPONENTORDER_DEFAULT = EColorComponentOrder.RGB;
        /// <summary>
        /// The count must stay equal to the number of members of EColorComponentOrder.
        /// </summary>
        public const int                  COLORCOMPONENTORDER_COUNT = 6;
        //
        //METHODS:
        //
        //INTENSITY (HSI) = (R + G + B) / 3
        //LIGHTNESS (HSL) = (Min(R,G,B) + Max(R,G,B)) / 2
        //LUMINANCE       uses weighted formula
        //VALUE     (HSV) = Max(R,G,B)
        //
        public enum EGrayscaleConversionMethod
        {
            /// <summary>
            /// The values 0 to 4 double as indices into GrayscaleConversionMethodList and as the
            /// bounds that ValidateGrayscaleConversionMethodEnum clamps to.
            /// </summary>
            Intensity   = 0,
            Lightness   = 1,
            /// <summary>
            /// The two luminance members select the LUM601_* and LUM709_* weight sets declared
            /// below.
            /// </summary>
            Luminance601 = 2,
            Luminance709 = 3,
            /// <summary>
            /// Value must stay the highest member, because GRAYSCALECONVERSIONMETHOD_MAXIMUM and
            /// the upper clamp in ValidateGrayscaleConversionMethodEnum both refer to it by name.
            /// </summary>
            Value       = 4,
        }

        /// <summary>
        /// Intensity is both the default and the minimum. It is also what every Grayscale
        /// dispatcher falls back to when handed a value with no matching case.
        /// </summary>
        public const EGrayscaleConversionMethod GRAYSCALECONVERSIONMETHOD_DEFAULT = EGrayscaleConversionMethod.Intensity;
        public const EGrayscaleConversionMethod GRAYSCALECONVERSIONMETHOD_MINIMUM = EGrayscaleConversionMethod.Intensity;
        public const EGrayscaleConversionMethod GRAYSCALECONVERSIONMETHOD_MAXIMUM = EGrayscaleConversionMethod.Value;
        /// <summary>
        /// The entries are positional: each one must sit at the index equal to its enum value.
        /// </summary>
        public static string[] GrayscaleConversionMethodList = new string[]
        {
            QUAMERA.HMES.Properties.Resources.zColorx_GrayscaleConversionMethod_Intensity,
            QUAMERA.HMES.Properties.Resources.zColorx_GrayscaleConversionMethod_Lightness,
            QUAMERA.HMES.Properties.Resources.zColorx_GrayscaleConversionMethod_Luminance601,
            QUAMERA.HMES.Properties.Resources.zColorx_GrayscaleConversionMethod_Luminance709,
            QUAMERA.HMES.Properties.Resources.zColorx_GrayscaleConversionMethod_Value,
        };
        #endregion
 
        #region -------------------- Constants --------------------
        //
        // Luminance Formula is both a world standard (for a simple grayscale method) and fast.
        // Different value sets give different results.
        //
        // Known value sets:
        // 1: 0.299, 0.587, 0.114 - ITU-R BT.601
        // 2: 0.2126, 0.7152, 0.0722 - ITU-R BT.709
        //
        const double LUM601_RED       = 0.299;
        /// <summary>
        /// Green carries the largest weight and blue the smallest in both sets, so an equal change
        /// in green moves a luminance result the most.
        /// </summary>
        const double LUM601_GREEN     = 0.587;
        const double LUM601_BLUE      = 0.114;
 
        /// <summary>
        /// Every Luminance709 overload reads these three constants, so a change here alters all
        /// BT.709 grayscale results at once.
        /// </summary>
        const double LUM709_RED       = 0.2126;
        const double LUM709_GREEN     = 0.7152;
        const double LUM709_BLUE      = 0.0722;
 
        /// <summary>
        /// The bounds are inclusive and must match the 33 entries of m_cSystemColors.
        /// </summary>
        const int SYSTEMCOLORS_ARRAY_LOWER = 0;
        /// <summary>
        /// GetSystemColorByIndex clamps to these bounds. If a color is appended to the table
        /// without raising this value, that color cannot be reached.
        /// </summary>
        const int SYSTEMCOLORS_ARRAY_UPPER = 32;
        #endregion
 
        #region -------------------- Private Class Members --------------------
        /// <summary>
        /// The position in this array is the index used by GetSystemColorByIndex. Reordering or
        /// inserting entries changes which color an existing index resolves to.
        /// </summary>
        static Color[]
        m_cSystemColors = new Color[]
        {
            SystemColors.ActiveBorder,
            SystemColors.ActiveCaption,
            SystemColors.ActiveCaptionText,
            SystemColors.AppWorkspace,
            SystemColors.ButtonFace,
            SystemColors.ButtonHighlight,
            SystemColors.ButtonShadow,
            SystemColors.Control,
            SystemColors.ControlDark,
            SystemColors.ControlDarkDark,
            SystemColors.ControlLight,
            SystemColors.ControlLightLight,
            SystemColors.ControlText,
            SystemColors.Desktop,
            SystemColors.GradientActiveCaption,
            SystemColors.GradientInactiveCaption,
            SystemColors.GrayText,
            SystemColors.Highlight,
            SystemColors.HighlightText,
            SystemColors.HotTrack,
            SystemColors.InactiveBorder,
            SystemColors.InactiveCaption,
            SystemColors.InactiveCaptionText,
            SystemColors.Info,
            SystemColors.InfoText,
            SystemColors.Menu,
            SystemColors.MenuBar,
            SystemColors.MenuHighlight,
            SystemColors.MenuText,
            SystemColors.ScrollBar,
            SystemColors.Window,
            SystemColors.WindowFrame,
            SystemColors.WindowText,
        };
        #endregion
 
        #region -------------------- Class Methods --------------------
 
        //
        // Convert
        //
        // HSV & RGB conversion thanks to the web
        public static Color HSVtoRGB
        (
            double                            hue,
            double                            saturation,
            double                            value
        )
        {
            // Hue is in degrees and saturation and value are in 0..1. hi is the 60-degree sextant,
            // and % 6 folds a hue of 360 back onto sextant 0, which is the same red.
            int                               hi = Convert.ToInt32(Math.Floor(hue / 60)) % 6;
            // f is the position inside the current sextant, from 0 up to just under 1. A hue of 90
            // lies halfway through sextant 1, so f is 0.5 there.
            double                            f = (hue / 60) - Math.Floor(hue / 60);
            // Value is scaled to 0..255 before p, q and t are derived, so those are already
            // channel values. Convert.ToInt32 rounds halves to even: with hue 90, saturation 1 and
            // value 1, q = 127.5 rounds to 128, giving (128, 255, 0).
            value *= 255;
            // v is the strongest channel of the result and is 255 when value is 1.
            int                               v = Convert.ToInt32(value);
            // p is the weakest channel, the floor set by saturation. With saturation 0, p equals v
            // and every sextant returns the same gray.
            int                               p = Convert.ToInt32(value * (1 - saturation));
            // q falls from v toward p as f grows. It feeds the odd sextants, where one channel is
            // fading out.
            int                               q = Convert.ToInt32(value * (1 - (f * saturation)));
            // t rises from p toward v as f grows. It feeds the even sextants, where one channel is
            // fading in.
            int                               t = Convert.ToInt32(value * (1 - (1 - f) * saturation));
 
            // Each sextant puts the full value v on the dominant channel, p on the weakest
            // channel, and the rising t or falling q on the remaining one.
            if (hi == 0)
                return Color.FromArgb(255, v, t, p);
            else if (hi == 1)
                return Color.FromArgb(255, q, v, p);
            else if (hi == 2)
                return Color.FromArgb(255, p, v, t);
            else if (hi == 3)
                return Color.FromArgb(255, p, q, v);
            else if (hi == 4)
                return Color.FromArgb(255, t, p, v);
            else
                return Color.FromArgb(255, v, p, q);
        }
 
        /// <summary>
        /// Produces hue in degrees (0..360) from Color.GetHue, with saturation and value in 0..1,
        /// in the form HSVtoRGB expects.
        /// </summary>
        public static void RGBtoHSV
        (
            Color                             color,
            out double                        hue,
            out double                        saturation,
            out double                        value
        )
        {
            // max and min are the largest and smallest of the three channels; both the HSV
            // saturation and the value below are derived from them.
            int                               max = Math.Max(color.R, Math.Max(color.G, color.B));
            int                               min = Math.Min(color.R, Math.Min(color.G, color.B));
 
            // Color.GetHue returns degrees in 0..360 and gives 0 for grays, where the saturation
            // computed below is also 0.
            hue        = color.GetHue();
            // This is HSV saturation (1 - min / max), not Color.GetSaturation. Black has max 0, so
            // it takes saturation 0 instead of dividing by zero.
            saturation = (max == 0) ? 0 : 1d - (1d * min / max);
            // For (255, 128, 0), max is 255 and min is 0, so value is 1.0 and saturation is 1.0.
            value      = max / 255d;
        }
 
        //
        // Component To Color
        //
        public static uint ComponentsToARGB
        (
            byte                              bAlpha,
            byte                              bRed,
            byte                              bGreen,
            byte                              bBlue
        )
        {
            // The four bytes occupy disjoint bit ranges, so the additions produce the same result
            // as bitwise OR.
            uint                              uiARGB = ((uint)( Convert.ToUInt32(bAlpha) << 24)) +
                                                       ((uint)( Convert.ToUInt32(bRed)   << 16)) +
                                                       ((uint)( Convert.ToUInt32(bGreen) << 8 )) +
                                                               Convert.ToUInt32(bBlue);
 
            // For alpha 0xFF, red 0x12, green 0x34 and blue 0x56, the result is 0xFF123456, the
            // layout that GetARGBComponents unpacks.
            return uiARGB;
        }
 
        /// <summary>
        /// Packs in the reverse byte order of ComponentsToARGB, with blue in the top byte and alpha
        /// in the low byte. The parameters come in that same order. Blue 0x56, green 0x34, red 0x12
        /// and alpha 0xFF give 0x563412FF.
        /// </summary>
        public static uint ComponentsToBGRA
        (
            byte bBlue,
            byte bGreen,
            byte bRed,
            byte bAlpha
        )
        {
            // Each shifted value falls in its own byte, so the additions cannot carry and give the
            // same bits as OR.
            uint uiBGRA = (uint)( Convert.ToUInt32( bBlue)  << 24) +
                          (uint)( Convert.ToUInt32( bGreen) << 16) +
                          (uint)( Convert.ToUInt32( bRed)   << 8) +
                                  Convert.ToUInt32( bAlpha);
 
            return uiBGRA;
        }
 
        //
        // Get Components
        //
        public static byte GetABGRComponentA
        (
            uint                              uiABGR
        )
        {
            // In ABGR the bytes from top to bottom are alpha, blue, green and red. For 0xFF563412
            // this returns 0xFF.
            return (byte)((uiABGR & 0xFF000000) >> 24);
        }
 
        public static byte GetABGRComponentB
        (
            uint                              uiABGR
        )
        {
            // Blue is the second byte from the top in ABGR; for 0xFF563412 it is 0x56.
            return (byte)((uiABGR & 0x00FF0000) >> 16);
        }
 
        public static byte GetABGRComponentG
        (
            uint                              uiABGR
        )
        {
            // Green sits at bits 8..15 in both ABGR and ARGB, so this returns the same byte as
            // GetARGBComponentG.
            return (byte)((uiABGR & 0x0000FF00) >> 8);
        }
 
        public static byte GetABGRComponentR
        (
            uint                              uiABGR
        )
        {
            // Red is the low byte in ABGR, so only the mask is needed and no shift; for 0xFF563412
            // it is 0x12.
            return (byte)(uiABGR & 0x000000FF);
        }
 
        /// <summary>
        /// Alpha is the top byte in both ARGB and ABGR, so this matches GetABGRComponentA bit for
        /// bit.
        /// </summary>
        public static byte GetARGBComponentA
        (
            uint                              uiARGB
        )
        {
            return (byte)((uiARGB & 0xFF000000) >> 24);
        }
 
        public static byte GetARGBComponentB
        (
            uint                              uiARGB
        )
        {
            // Blue is the low byte in ARGB, the byte that holds red in ABGR; for 0xFF123456 it is
            // 0x56.
            return (byte)(uiARGB & 0x000000FF);
        }
 
        public static byte GetARGBComponentG
        (
            uint                              uiARGB
        )
        {
            // For 0xFF123456 the green byte is 0x34.
            return (byte)((uiARGB & 0x0000FF00) >> 8);
        }
 
        public static byte GetARGBComponentR
        (
            uint                              uiARGB
        )
        {
            // Red occupies bits 16..23 in ARGB; for 0xFF123456 it is 0x12.
            return (byte)((uiARGB & 0x00FF0000) >> 16);
        }
 
        /// <summary>
        /// Unpacks all four channels in one call. The uint overloads of Brighten, Darken, Tint, Mid
        /// and Desaturate use it and then repack with ComponentsToARGB or Color4.FromComponents, so
        /// any change to the byte layout here must match those packers.
        /// </summary>
        public static void GetARGBComponents
        (
            uint                              uiARGB,
            out byte                          bAlpha,
            out byte                          bRed,
            out byte                          bGreen,
            out byte                          bBlue
        )
        {
            bAlpha = (byte)((uiARGB & 0xFF000000) >> 24);
            bRed   = (byte)((uiARGB & 0x00FF0000) >> 16);
            bGreen = (byte)((uiARGB & 0x0000FF00) >> 8);
            bBlue  = (byte)( uiARGB & 0x000000FF);
        }
 
        /// <summary>
        /// In BGRA, alpha is the low byte; for 0x563412FF it is 0xFF.
        /// </summary>
        public static byte GetBGRAComponentA
        (
            uint                              uiBGRA
        )
        {
            return (byte)(uiBGRA & 0x000000FF);
        }
 
        public static byte GetBGRAComponentB
        (
            uint                              uiBGRA
        )
        {
            // Blue is the top byte in BGRA. The right shift of a uint is logical, so a blue of 128
            // or more comes out as a positive byte with no sign fill.
            return (byte)((uiBGRA & 0xFF000000) >> 24);
        }
 
        public static byte GetBGRAComponentG
        (
            uint                              uiBGRA
        )
        {
            // For 0x563412FF the green byte is 0x34.
            return (byte)((uiBGRA & 0x00FF0000) >> 16);
        }
 
        public static byte GetBGRAComponentR
        (
            uint                              uiBGRA
        )
        {
            // Red is at bits 8..15 in BGRA; for 0x563412FF it is 0x12.
            return (byte)((uiBGRA & 0x0000FF00) >> 8);
        }
 
        /// <summary>
        /// The out parameters come in blue, green, red, alpha order, the same order
        /// ComponentsToBGRA takes its arguments, so the two round-trip a BGRA value unchanged.
        /// </summary>
        public static void GetBGRAComponents
        (
            uint                              uiBGRA,
            out byte                          bBlue,
            out byte                          bGreen,
            out byte                          bRed,
            out byte                          bAlpha
        )
        {
            bBlue  = (byte)((uiBGRA & 0xFF000000) >> 24);
            bGreen = (byte)((uiBGRA & 0x00FF0000) >> 16);
            bRed   = (byte)((uiBGRA & 0x0000FF00) >> 8);
            bAlpha = (byte)( uiBGRA & 0x000000FF);
        }
 
        //
        // Set Components
        //
        public static uint SetARGBComponentA
        (
            uint                              uiARGB,
            byte                              bAlpha
        )
        {
            // The mask clears the target byte first, so the addition cannot carry into a
            // neighbouring channel.
            return (uiARGB & 0x00FFFFFF) + ((uint)bAlpha << 24);
        }
 
        /// <summary>
        /// Blue is the low byte, so it is added without a shift once the mask clears it. 0xFF123456
        /// with blue 0xAB gives 0xFF1234AB.
        /// </summary>
        public static uint SetARGBComponentB
        (
            uint                              uiARGB,
            byte                              bBlue
        )
        {
            return (uiARGB & 0xFFFFFF00) + bBlue;
        }
 
        public static uint SetARGBComponentG
        (
            uint                              uiARGB,
            byte                              bGreen
        )
        {
            // The shifted byte is at most 0xFF00, which is non-negative, so the conversion to uint
            // cannot throw.
            return (uiARGB & 0xFFFF00FF) + Convert.ToUInt32(bGreen << 8);
        }
 
        /// <summary>
        /// Red fills bits 16..23. 0xFF123456 with red 0x00 gives 0xFF003456.
        /// </summary>
        public static uint SetARGBComponentR
        (
            uint                              uiARGB,
            byte                              bRed
        )
        {
            return (uiARGB & 0xFF00FFFF) + Convert.ToUInt32(bRed << 16);
        }
 
        /// <summary>
        /// Alpha is the low byte in BGRA, so this clears and replaces the same byte that
        /// SetARGBComponentB does for blue.
        /// </summary>
        public static uint SetBGRAComponentA
        (
            uint                              uiBGRA,
            byte                              bAlpha
        )
        {
            return (uiBGRA & 0xFFFFFF00) + bAlpha;
        }
 
        /// <summary>
        /// The byte is cast to uint before the shift, so a blue of 128 or more lands in the top bit
        /// without passing through a negative int.
        /// </summary>
        public static uint SetBGRAComponentB
        (
            uint                              uiBGRA,
            byte                              bBlue
        )
        {
            return (uiBGRA & 0x00FFFFFF) + ((uint)bBlue << 24);
        }
 
        /// <summary>
        /// Green fills bits 16..23 in BGRA. 0x563412FF with green 0x00 gives 0x560012FF.
        /// </summary>
        public static uint SetBGRAComponentG
        (
            uint                              uiBGRA,
            byte                              bGreen
        )
        {
            return (uiBGRA & 0xFF00FFFF) + Convert.ToUInt32(bGreen << 16);
        }
 
        /// <summary>
        /// Red fills bits 8..15 in BGRA. 0x563412FF with red 0xAB gives 0x5634ABFF.
        /// </summary>
        public static uint SetBGRAComponentR
        (
            uint                              uiBGRA,
            byte                              bRed
        )
        {
            return (uiBGRA & 0xFFFF00FF) + Convert.ToUInt32(bRed << 8);
        }
 
        /// <summary>
        /// Each SetColorComponent overload builds a new Color from the three kept channels plus the
        /// new one. The Color passed in is a copy and is not changed. Because the result comes from
        /// Color.FromArgb, it is never a named or system color, even if the input was.
        /// </summary>
        public static Color SetColorComponentA
        (
            Color                             color,
            byte                              bAlpha
        )
        {
            return Color.FromArgb(bAlpha, color.R, color.G, color.B);
        }
 
        /// <summary>
        /// Alpha, red and green are copied from the input, and only blue is replaced.
        /// </summary>
        public static Color SetColorComponentB
        (
            Color                             color,
            byte                              bBlue
        )
        {
            return Color.FromArgb(color.A, color.R, color.G, bBlue);
        }
 
        /// <summary>
        /// Alpha, red and blue are copied from the input, and only green is replaced.
        /// </summary>
        public static Color SetColorComponentG
        (
            Color                             color,
            byte                              bGreen
        )
        {
            return Color.FromArgb(color.A, color.R, bGreen, color.B);
        }
 
        /// <summary>
        /// Alpha, green and blue are copied from the input, and only red is replaced.
        /// </summary>
        public static Color SetColorComponentR
        (
            Color                             color,
            byte                              bRed
        )
        {
            return Color.FromArgb(color.A, bRed, color.G, color.B);
        }
 
        //
        // By Component
        //
        public static float ComponentToFloat
        (
            byte                              bComponent
        )
        {
            // Maps 0..255 onto 0..1. For example, 128 gives about 0.502.
            return bComponent / 255.0f;
        }
 
        //
        // Byte Order
        //
        public static uint ConvertABGRtoARGB
        (
            uint                              uiABGR
        )
        {
            // Swaps the red and blue bytes and keeps alpha and green in place. This is the same
            // operation as ConvertARGBtoABGR and is its own inverse.
            return (uiABGR & 0xFF00FF00) |
                   ((uiABGR & 0x00FF0000) >> 16) |
                   ((uiABGR & 0x000000FF) << 16);
        }
 
        /// <summary>
        /// The input bytes from top to bottom are A, B, G, R, and the output is B, G, R, A. For
        /// example, 0xFF563412 becomes 0x563412FF.
        /// </summary>
        public static uint ConvertABGRtoBGRA
        (
            uint                              uiABGR
        )
        {
            // Rotates left by one byte, moving alpha from the top byte to the bottom.
            return ((uiABGR & 0xFF000000) >> 24) |
                   ((uiABGR & 0x00FFFFFF) << 8);
        }
 
        /// <summary>
        /// Red is read from the low byte and blue from the third byte, the reverse of
        /// ConvertARGBtoColor; alpha passes through. 0xFF563412 gives opaque (0x12, 0x34, 0x56).
        /// </summary>
        public static Color ConvertABGRtoColor
        (
            uint                              uiABGR
        )
        {
            return Color.FromArgb((byte)((uiABGR & 0xFF000000) >> 24),
                                  (byte)((uiABGR & 0x000000FF)),
                                  (byte)((uiABGR & 0x0000FF00) >> 8),
                                  (byte)((uiABGR & 0x00FF0000) >> 16));
        }
 
        /// <summary>
        /// 0xFF563412 holds A FF, B 56, G 34 and R 12. Reversing the bytes gives 0x123456FF, which
        /// reads R, G, B, A.
        /// </summary>
        public static uint ConvertABGRtoRGBA
        (
            uint                              uiABGR
        )
        {
            // Reverses all four bytes.
            return ((uiABGR & 0xFF000000) >> 24) |
                   ((uiABGR & 0x00FF0000) >> 8 ) |
                   ((uiABGR & 0x0000FF00) << 8 ) |
                   ((uiABGR & 0x000000FF) << 24);
        }
 
        /// <summary>
        /// Swaps red and blue with exactly the same masks as ConvertABGRtoARGB. 0xFF123456 becomes
        /// 0xFF563412.
        /// </summary>
        public static uint ConvertARGBtoABGR
        (
            uint                              uiARGB
        )
        {
            return (uiARGB & 0xFF00FF00) |
                   ((uiARGB & 0x00FF0000) >> 16) |
                   ((uiARGB & 0x000000FF) << 16);
        }
 
        /// <summary>
        /// For example, 0xFF123456 becomes 0x563412FF, and ConvertBGRAtoARGB turns it back.
        /// </summary>
        public static uint ConvertARGBtoBGRA
        (
            uint                              uiARGB
        )
        {
            // Reverses all four bytes, so ARGB and BGRA are exact mirrors of each other.
            return ((uiARGB & 0xFF000000) >> 24) |
                   ((uiARGB & 0x00FF0000) >> 8 ) |
                   ((uiARGB & 0x0000FF00) << 8 ) |
                   ((uiARGB & 0x000000FF) << 24);
        }
 
        /// <summary>
        /// Each channel is cast to byte before Color.FromArgb, so every argument lies in 0..255 and
        /// FromArgb has nothing out of range to reject.
        /// </summary>
        public static Color ConvertARGBtoColor
        (
            uint                              uiARGB
        )
        {
            return Color.FromArgb((byte)((uiARGB & 0xFF000000) >> 24),
                                  (byte)((uiARGB & 0x00FF0000) >> 16),
                                  (byte)((uiARGB & 0x0000FF00) >> 8),
                                  (byte)((uiARGB & 0x000000FF)));
        }
 
        /// <summary>
        /// 0xFF123456 becomes 0x123456FF; ConvertRGBAtoARGB undoes it.
        /// </summary>
        public static uint ConvertARGBtoRGBA
        (
            uint                              uiARGB
        )
        {
            // Rotates left by one byte, so alpha moves from the top to the bottom.
            return ((uiARGB & 0xFF000000) >> 24) | ((uiARGB & 0x00FFFFFF) << 8);
        }
 
        /// <summary>
        /// 0x563412FF becomes 0xFF563412, which undoes ConvertABGRtoBGRA.
        /// </summary>
        public static uint ConvertBGRAtoABGR
        (
            uint                              uiBGRA
        )
        {
            // Rotates right by one byte, so alpha moves from the bottom to the top.
            return ((uiBGRA & 0x000000FF) << 24) | ((uiBGRA & 0xFFFFFF00) >> 8);
        }
 
        /// <summary>
        /// Reverses all four bytes, which undoes ConvertARGBtoBGRA. 0x563412FF becomes 0xFF123456.
        /// </summary>
        public static uint ConvertBGRAtoARGB
        (
            uint                              uiBGRA
        )
        {
            return ((uiBGRA & 0x000000FF) << 24) |
                   ((uiBGRA & 0x0000FF00) << 8 ) |
                   ((uiBGRA & 0x00FF0000) >> 8 ) |
                   ((uiBGRA & 0xFF000000) >> 24);
        }
 
        /// <summary>
        /// Alpha is taken from the low byte and blue from the top, the layout that
        /// ConvertColorToBGRA writes, so the two round-trip.
        /// </summary>
        public static Color ConvertBGRAtoColor
        (
            uint                              uiBGRA
        )
        {
            return Color.FromArgb(
                                  (byte)( uiBGRA & 0x000000FF),
                                  (byte)((uiBGRA & 0x0000FF00) >> 8),
                                  (byte)((uiBGRA & 0x00FF0000) >> 16),
                                  (byte)((uiBGRA & 0xFF000000) >> 24));
        }
 
        /// <summary>
        /// For 0x563412FF (B 56, G 34, R 12, A FF), the kept bytes are 0x003400FF. Red moves up to
        /// the top and blue down to bits 8..15, giving 0x123456FF.
        /// </summary>
        public static uint ConvertBGRAtoRGBA
        (
            uint                              uiBGRA
        )
        {
            // Swaps the top byte with the third and keeps the second and bottom bytes. It is the
            // same operation as ConvertRGBAtoBGRA and is its own inverse.
            return (uiBGRA & 0x00FF00FF) | ((uiBGRA & 0x0000FF00) << 16) | ((uiBGRA & 0xFF000000) >> 16);
        }

        /// <summary>
        /// Red is packed into the low byte here, so opaque red (255, 0, 0) becomes 0xFF0000FF.
        /// </summary>
        public static uint ConvertColorToABGR
        (
            Color color
        )
        {
            // The shifted byte is an int, negative when the byte is 128 or more. Casting it to
            // uint keeps the same bits, so the top byte comes out correct.
            return ((uint)(color.A << 24)) +
                   ((uint)(color.B << 16)) +
                   ((uint)(color.G <<  8)) + 
                   ((uint) color.R);
        }

        /// <summary>
        /// Opaque red becomes 0xFFFF0000, and ConvertARGBtoColor turns that back into the same
        /// channels.
        /// </summary>
        public static uint ConvertColorToARGB
        (
            Color                             color
        )
        {
            // Packs in the same A, R, G, B order that GetARGBComponents and ConvertARGBtoColor
            // unpack.
            return ((uint)(color.A << 24)) +
                   ((uint)(color.R << 16)) +
                   ((uint)(color.G <<  8)) + 
                   ((uint) color.B);
        }
 
        /// <summary>
        /// Opaque red becomes 0x0000FFFF: red lands in bits 8..15 and alpha in the low byte. The
        /// top byte takes blue, which the uint cast keeps intact even when it is 128 or more.
        /// </summary>
        public static uint ConvertColorToBGRA
        (
            Color                             color
        )
        {
            return ((uint)(color.B << 24)) +
                   ((uint)(color.G << 16)) +
                   ((uint)(color.R <<  8)) + 
                   ((uint) color.A);
        }

        /// <summary>
        /// Red goes to the top byte and alpha to the low byte, so opaque red packs to 0xFF0000FF. A
        /// red of 128 or more gives a negative shifted int, and the uint cast keeps the same bits.
        /// </summary>
        public static uint ConvertColorToRGBA
        (
            Color                             color
        )
        {
            return ((uint)(color.R << 24)) +
                   ((uint)(color.G << 16)) +
                   ((uint)(color.B <<  8)) + 
                   ((uint) color.A);
        }

        /// <summary>
        /// Unlike HSVtoRGB, the hue here is a fraction in 0..1, not degrees, and saturation and
        /// brightness are 0..1 on the HSL model. The result is always opaque.
        /// </summary>
        public static Color ConvertHSBtoColor(double dHue, double dSaturation, double dBrightness)
        {
            double dRed,  dGreen,  dBlue;
            if (dBrightness == 0)
                dRed = dGreen = dBlue = 0;

            // Zero saturation means a gray, with all three channels equal to the brightness. A
            // brightness of 0.5 gives (127, 127, 127) after the final truncation of 127.5.
            if (dSaturation == 0)
            {
                dRed = dGreen = dBlue = dBrightness;
            }
            else
            {
                // brightness2 and brightness1 are the upper and lower channel levels. For example,
                // with saturation 1 and brightness 0.5 they are 1 and 0.
                double brightness2 = (dBrightness <= 0.5) ?
                    (dBrightness * (1.0 + dSaturation)) :
                    (dBrightness + dSaturation - dBrightness * dSaturation);

                // brightness1 mirrors brightness2 around dBrightness, so the two levels always
                // average to the requested brightness.
                double brightness1 = (2.0 * dBrightness - brightness2);

                // Red, green and blue sample the hue shifted by +1/3, 0 and -1/3. Each shifted hue
                // is wrapped back into 0..1 before the piecewise ramp is applied.
                double[] temp = new double[] { dHue + 1.0 / 3.0, dHue, dHue - 1.0 / 3.0 };
                // Entries 0, 1 and 2 of color become red, green and blue, matching the hue shifts
                // of +1/3, 0 and -1/3 in temp.
                double[] color = new double[3];
                for (int i = 0; i < 3; ++i)
                {
                    // A single add or subtract brings a shifted hue back into 0..1 only when dHue
                    // itself lies in 0..1, because the largest shift is one third.
                    if (temp[i] < 0)
                        temp[i] += 1.0;
                    if (temp[i] > 1)
                        temp[i] -= 1.0;

                    // The ramp rises over the first sixth, holds at brightness2 up to one half,
                    // falls until two thirds, then holds at brightness1. For example, a hue of 0
                    // at full saturation and brightness 0.5 gives (255, 0, 0).
                    if (6.0 * temp[i] < 1)
                        color[i] = brightness1 + (brightness2 - brightness1) * temp[i] * 6.0;
                    else if (2.0 * temp[i] < 1)
                        color[i] = brightness2;
                    else if (3.0 * temp[i] < 2.0)
                        color[i] = (brightness1 + (brightness2 - brightness1) * ((2.0 / 3.0) - temp[i]) * 6.0);
                    else
                        color[i] = brightness1;
                }

                // With hue 1/3 at full saturation and brightness 0.5, green samples 1/3 and sits
                // on the brightness2 plateau, while red and blue fall to 0. The result is pure
                // green (0, 255, 0).
                dRed = color[0];
                dGreen = color[1];
                dBlue = color[2];
            }

            // The casts truncate toward zero, so a channel of 0.999 becomes 254.
            return Color.FromArgb((int) (255 * dRed), (int) (255 * dGreen), (int) (255 * dBlue));
        }
        
        /// <summary>
        /// Reverses all four bytes, the exact inverse of ConvertABGRtoRGBA. 0x123456FF becomes
        /// 0xFF563412.
        /// </summary>
        public static uint ConvertRGBAtoABGR
        (
            uint                              uiRGBA
        )
        {
            return ((uiRGBA & 0x000000FF) << 24) |
                   ((uiRGBA & 0x0000FF00) << 8 ) |
                   ((uiRGBA & 0x00FF0000) >> 8 ) |
                   ((uiRGBA & 0xFF000000) >> 24);
        }

        /// <summary>
        /// For example, 0x123456FF becomes 0xFF123456.
        /// </summary>
        public static uint ConvertRGBAtoARGB
        (
            uint                              uiRGBA
        )
        {
            // Rotates right by one byte, which is the inverse of ConvertARGBtoRGBA.
            return ((uiRGBA & 0x000000FF) << 24) | ((uiRGBA & 0xFFFFFF00) >> 8);
        }

        /// <summary>
        /// Swaps the top byte, red, with the third byte, blue, and keeps green and alpha.
        /// 0x123456FF becomes 0x563412FF.
        /// </summary>
        public static uint ConvertRGBAtoBGRA
        (
            uint                              uiRGBA
        )
        {
            return (uiRGBA & 0x00FF00FF) | ((uiRGBA & 0x0000FF00) << 16) | ((uiRGBA & 0xFF000000) >> 16);
        }

        /// <summary>
        /// Alpha comes from the low byte and red from the top. 0x123456FF gives an opaque color
        /// with red 0x12, green 0x34 and blue 0x56.
        /// </summary>
        public static Color ConvertRGBAtoColor
        (
            uint                              uiRGBA
        )
        {
            return Color.FromArgb(
                                  (byte)( uiRGBA & 0x000000FF),
                                  (byte)((uiRGBA & 0xFF000000) >> 24),
                                  (byte)((uiRGBA & 0x00FF0000) >> 16),
                                  (byte)((uiRGBA & 0x0000FF00) >> 8));
        }

        //
        // Grayscale
        //
        public static uint ToARGB
        (
            byte                              bComponent
        )
        {
            // A byte is already within 0..255, so no clamp is needed. 0x80 gives 0xFF808080.
            return ComponentsToARGB(255, bComponent, bComponent, bComponent);
        }

        /// <summary>
        /// Every integer overload clamps to 0..255 and then packs an opaque gray. For example, -5
        /// gives 0xFF000000 and 300 gives 0xFFFFFFFF.
        /// </summary>
        public static uint ToARGB
        (
            Int16                             sComponent
        )
        {
            if (sComponent <  0) sComponent = 0;
            if (sComponent > 255) sComponent = 255; // HARD-CODED 255

            // After the clamp the value fits in a byte, so the cast keeps every bit of the gray.
            byte                              bComponent = (byte)sComponent;

            return ComponentsToARGB(255, bComponent, bComponent, bComponent);
        }

        public static uint ToARGB
        (
            UInt16                            usComponent
        )
        {
            if (usComponent <  0) usComponent = 0;
            if (usComponent > 255) usComponent = 255; // HARD-CODED 255

            // The clamped gray goes into red, green and blue at full alpha, so 300 becomes 255 and
            // yields 0xFFFFFFFF.
            byte                              bComponent = (byte)usComponent;

            return ComponentsToARGB(255, bComponent, bComponent, bComponent);
        }

        public static uint ToARGB
        (
            Int32                             iComponent
        )
        {
            if (iComponent <  0) iComponent = 0;
            if (iComponent > 255) iComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)iComponent;

            // The Int32 value -20 is raised to 0 by the clamp and produces opaque black,
            // 0xFF000000.
            return ComponentsToARGB(255, bComponent, bComponent, bComponent);
        }

        public static uint ToARGB
        (
            UInt32                            uiComponent
        )
        {
            if (uiComponent <   0) uiComponent = 0;
            if (uiComponent > 255) uiComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)uiComponent;

            // Only the upper clamp can change an unsigned value, so 4000000000 is cut to 255.
            return ComponentsToARGB(255, bComponent, bComponent, bComponent);
        }

        public static uint ToARGB
        (
            Int64                             lComponent
        )
        {
            if (lComponent <  0) lComponent = 0;
            if (lComponent > 255) lComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)lComponent;

            // An Int64 outside the int range is still clamped correctly, because the comparisons
            // are done in 64 bits before the cast to byte.
            return ComponentsToARGB(255, bComponent, bComponent, bComponent);
        }

        public static uint ToARGB
        (
            UInt64                            ulComponent
        )
        {
            if (ulComponent <   0) ulComponent = 0;
            if (ulComponent > 255) ulComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)ulComponent;

            // The comparison against 255 happens in 64 bits, so very large unsigned values still
            // clamp to 255.
            return ComponentsToARGB(255, bComponent, bComponent, bComponent);
        }
 
        public static uint ToARGB
        (
            Single                            fComponent
        )
        {
            // The value is rounded before it is clamped, so fractional inputs just outside 0..255
            // still end up at the limits.
            int                               iComponent = DataTypes.Convert.ToIntRound(fComponent);

            if (iComponent <   0) iComponent =   0;
            if (iComponent > 255) iComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)iComponent;

            return ComponentsToARGB(255, bComponent, bComponent, bComponent);
        }

        public static uint ToARGB
        (
            Double                            dComponent
        )
        {
            // As in the Single overload, DataTypes.Convert.ToIntRound turns the value into an int
            // first, and the int is then clamped to 0..255.
            int                               iComponent = DataTypes.Convert.ToIntRound(dComponent);

            if (iComponent <   0) iComponent =   0;
            if (iComponent > 255) iComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)iComponent;

            return ComponentsToARGB(255, bComponent, bComponent, bComponent);
        }

        /// <summary>
        /// Packs the gray with alpha 255 in the low byte, as BGRA order requires.
        /// </summary>
        public static uint ToBGRA
        (
            byte                              bComponent
        )
        {
            // For a gray of 0x80 the result is 0x808080FF: the gray fills blue, green and red, and
            // alpha takes the low byte.
            return ComponentsToBGRA(bComponent, bComponent, bComponent, 255);
        }

        public static uint ToBGRA
        (
            Int16                             sComponent
        )
        {
            if (sComponent <  0) sComponent = 0;
            if (sComponent > 255) sComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)sComponent;

            // The Int16 input is clamped to 0..255 before packing, so -1 gives opaque black in
            // BGRA, 0x000000FF.
            return ComponentsToBGRA(bComponent, bComponent, bComponent, 255);
        }

        public static uint ToBGRA
        (
            UInt16                            usComponent
        )
        {
            if (usComponent <  0) usComponent = 0;
            if (usComponent > 255) usComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)usComponent;

            return ComponentsToBGRA(bComponent, bComponent, bComponent, 255);
        }

        public static uint ToBGRA
        (
            Int32                             iComponent
        )
        {
            if (iComponent <  0) iComponent = 0;
            if (iComponent > 255) iComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)iComponent;

            // The gray is repeated into the top three bytes, so 255 gives 0xFFFFFFFF and 0 gives
            // 0x000000FF.
            return ComponentsToBGRA(bComponent, bComponent, bComponent, 255);
        }

        public static uint ToBGRA
        (
            UInt32                            uiComponent
        )
        {
            if (uiComponent <   0) uiComponent = 0;
            if (uiComponent > 255) uiComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)uiComponent;

            return ComponentsToBGRA(bComponent, bComponent, bComponent, 255);
        }

        public static uint ToBGRA
        (
            Int64                             lComponent
        )
        {
            if (lComponent <  0) lComponent = 0;
            if (lComponent > 255) lComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)lComponent;

            // Comparisons are done in 64 bits before the byte cast, so no input value wraps into
            // the wrong gray.
            return ComponentsToBGRA(bComponent, bComponent, bComponent, 255);
        }

        public static uint ToBGRA
        (
            UInt64                            ulComponent
        )
        {
            if (ulComponent <   0) ulComponent = 0;
            if (ulComponent > 255) ulComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)ulComponent;

            return ComponentsToBGRA(bComponent, bComponent, bComponent, 255);
        }

        public static uint ToBGRA
        (
            Single                            fComponent
        )
        {
            // The float is converted to int by DataTypes.Convert.ToIntRound before the clamp, as
            // in the ARGB overload.
            int                               iComponent = DataTypes.Convert.ToIntRound(fComponent);

            if (iComponent <   0) iComponent =   0;
            if (iComponent > 255) iComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)iComponent;

            return ComponentsToBGRA(bComponent, bComponent, bComponent, 255);
        }

        public static uint ToBGRA
        (
            Double                            dComponent
        )
        {
            // Same conversion and clamp as the Single overload, producing an opaque BGRA gray.
            int                               iComponent = DataTypes.Convert.ToIntRound(dComponent);

            if (iComponent <   0) iComponent =   0;
            if (iComponent > 255) iComponent = 255; // HARD-CODED 255

            byte                              bComponent = (byte)iComponent;

            return ComponentsToBGRA(bComponent, bComponent, bComponent, 255);
        }

        /// <summary>
        /// Encodes a linear component in 0..1 into an sRGB byte. It uses a linear segment up to
        /// 0.0031308 and a power of 1/2.4 above that, with the + 0.5 rounding to nearest. For
        /// example, 0.5 gives about 0.735, which becomes 188.
        /// </summary>
        public static byte GammasRGB(
            double                            bComponent)
        {
            // Per http://www.w3.org/Graphics/Color/sRGB.html

            if (bComponent <= 0.0031308)
                bComponent *= 12.92;
            else
                bComponent = (1.055 * System.Math.Pow(bComponent, 0.4166666666666667)) - 0.055;

            // For 0.002, which is below the cutoff, the linear branch gives 0.0258 and the byte is
            // 7. At 1.0 the curve reaches 1.0 and the byte is 255.
            return (byte) (bComponent * 255 + 0.5);

        }

        /// <summary>
        /// Maps a gamma of 0.1..10.0 onto an integer scale of 10..190. Below 1.0 the step is 0.01
        /// (0.5 becomes 50). Above 1.0 the step is 0.1, offset so that 1.0 stays at 100. For
        /// example, 2.5 gives 250, then (int)(25.5) = 25, then 25 - 10 + 100 = 115. A gamma of 10.0
        /// gives 190.
        /// </summary>
        public static int TranslateGammaToInteger
        (
            double                            dGamma
        )
        {
            // Multiplying by 100 and truncating keeps two decimals, so 0.555 becomes 55 and 0.05
            // becomes 5 before the clamp lifts it to 10.
            int                               iGamma = (int)(dGamma * 100);

            // Clamping before the split keeps the result within 10..190 for any input.
            iGamma = Numberx.Clamp(iGamma, 10, 1000);

            // Values up to 100, that is gammas up to 1.0, are already on the fine 0.01 scale and
            // are returned unchanged.
            if (iGamma > 100)
            {
                // Dividing by ten and adding 0.5 rounds to the nearest tenth of the gamma, so 255
                // becomes 26.
                iGamma = (int)((iGamma / 10.0F) + 0.5);
                // Subtracting 10 and adding 100 puts gamma 1.1 (110, then 11) at 101, right after
                // 1.0 at 100, so the integer scale has no gap.
                iGamma -= 10;
                iGamma += 100;
            }

            return iGamma;
        }

        /// <summary>
        /// Inverse of TranslateGammaToInteger. For example, 115 gives 15, then 25, then 250, which
        /// returns 2.5; 190 returns 10.0. Values from 101 to 190 round-trip exactly at the 0.1
        /// step.
        /// </summary>
        public static float TranslateIntegerToGamma
        (
            int                               iInteger
        )
        {
            // Integers up to 100 map straight back by dividing by 100, so 50 gives 0.5.
            if (iInteger > 100)
            {
                iInteger -= 100;
                iInteger += 10;
                // For 101 the steps are 1, then 11, then 110, which the division below turns into
                // 1.1.
                iInteger = (int)((iInteger * 10.0F) + 0.5f);
            }

            // Clamping keeps out-of-scale integers within the same 0.1..10.0 range as the forward
            // mapping.
            return Numberx.Clamp(iInteger / 100.0f, 0.1f, 10.0f);
        }

        /// <summary>
        /// Inverse of GammasRGB: maps an sRGB byte back to linear 0..1. For example, 188 gives
        /// about 0.5, and the cutoff 0.04045 matches the encoder's 0.0031308.
        /// </summary>
        public static double UnGammasRGB(byte bComponent)
        {
            // Per http://www.w3.org/Graphics/Color/sRGB.html

            double fGamma;
            
            // The byte is scaled to 0..1 first, so 255 gives 1.0 and 0 gives 0.
            fGamma = ((double)bComponent) / 255;           

            // A byte of 10 is 0.0392, which falls on the linear branch and gives about 0.00304 in
            // linear light.
            if (fGamma <= 0.04045)
                return fGamma / 12.92;
            else
                return System.Math.Pow((fGamma + 0.055) / 1.055, 2.4);

        }

        //
        // HSV, HSL, HSI, L
        //
        public static byte GetARGBGrayscale
        (
            uint                              uiARGB
        )
        {
            // HARD-CODED: RGB component order
            byte                              bR = (byte)((uiARGB & 0x00FF0000) >> 16);
            // Gives the same result as HSIIntensity for a uint, which also averages the three
            // channels and truncates.
            byte                              bG = (byte)((uiARGB & 0x0000FF00) >> 8);
            byte                              bB = (byte)((uiARGB & 0x000000FF));
 
            // Alpha is ignored and the average is truncated. For example, (255, 255, 254) gives
            // 254.
            return (byte)(((double)bR +
                           (double)bG +
                           (double)bB) / 3);
        }

        //
        // GRAYSCALE CONVERSIONS
        //
        #region Color | Int | UInt | Double | Custom byte[] | Custom ushort[]
        public static byte Grayscale
        (
            Color                             color,
            EGrayscaleConversionMethod        eMethod
        )
        {
            // Any unknown enum value falls through to the default and is treated as Intensity, so
            // this switch never throws.
            switch (eMethod)
            {
                default:
                case EGrayscaleConversionMethod.Intensity:  return Colorx.HSIIntensity(color);
                case EGrayscaleConversionMethod.Lightness:  return Colorx.HSLLightness(color);
                case EGrayscaleConversionMethod.Luminance601:    return Colorx.Luminance601(color);
                case EGrayscaleConversionMethod.Luminance709:    return Colorx.Luminance709(color);
                case EGrayscaleConversionMethod.Value:      return Colorx.HSVValue(color);
            }
        }


        /// <summary>
        /// The uint is read in ARGB order by every callee, and alpha never affects the result.
        /// </summary>
        public static byte Grayscale
        (
            uint                              uiARGB,
            EGrayscaleConversionMethod        eMethod
        )
        {
            switch (eMethod)
            {
                default:
                case EGrayscaleConversionMethod.Intensity:  return Colorx.HSIIntensity(uiARGB);
                case EGrayscaleConversionMethod.Lightness:  return Colorx.HSLLightness(uiARGB);
                case EGrayscaleConversionMethod.Luminance601:    return Colorx.Luminance601(uiARGB);
                case EGrayscaleConversionMethod.Luminance709:    return Colorx.Luminance709(uiARGB);
                case EGrayscaleConversionMethod.Value:      return Colorx.HSVValue(uiARGB);
            }
        }

        /// <summary>
        /// Byte channels return a byte, and each callee truncates any fraction.
        /// </summary>
        public static byte Grayscale
        (
            byte                              bRed,
            byte                              bGreen,
            byte                              bBlue,
            EGrayscaleConversionMethod        eMethod
        )
        {
            switch (eMethod)
            {
                default:
                case EGrayscaleConversionMethod.Intensity:  return Colorx.HSIIntensity(bRed, bGreen, bBlue);
                case EGrayscaleConversionMethod.Lightness:  return Colorx.HSLLightness(bRed, bGreen, bBlue);
                case EGrayscaleConversionMethod.Luminance601:    return Colorx.Luminance601(bRed, bGreen, bBlue);
                case EGrayscaleConversionMethod.Luminance709:    return Colorx.Luminance709(bRed, bGreen, bBlue);
                case EGrayscaleConversionMethod.Value:      return Colorx.HSVValue(bRed, bGreen, bBlue);
            }
        }

        /// <summary>
        /// The ushort overloads treat channels as plain numbers with no 255 ceiling, so 16-bit
        /// image data keeps its full range.
        /// </summary>
        public static ushort Grayscale
        (
            ushort                            usRed,
            ushort                            usGreen,
            ushort                            usBlue,
            EGrayscaleConversionMethod        eMethod
        )
        {
            switch (eMethod)
            {
                default:
                case EGrayscaleConversionMethod.Intensity:  return Colorx.HSIIntensity(usRed, usGreen, usBlue);
                case EGrayscaleConversionMethod.Lightness:  return Colorx.HSLLightness(usRed, usGreen, usBlue);
                case EGrayscaleConversionMethod.Luminance601:    return Colorx.Luminance601(usRed, usGreen, usBlue);
                case EGrayscaleConversionMethod.Luminance709:    return Colorx.Luminance709(usRed, usGreen, usBlue);
                case EGrayscaleConversionMethod.Value:      return Colorx.HSVValue(usRed, usGreen, usBlue);
            }
        }

        /// <summary>
        /// The three uint arguments are separate channel values, not one packed color. Compare the
        /// two-argument uint overload, which unpacks an ARGB value.
        /// </summary>
        public static uint Grayscale
        (
            uint                              uiRed,
            uint                              uiGreen,
            uint                              uiBlue,
            EGrayscaleConversionMethod        eMethod
        )
        {
            switch (eMethod)
            {
                default:
                case EGrayscaleConversionMethod.Intensity:  return Colorx.HSIIntensity(uiRed, uiGreen, uiBlue);
                case EGrayscaleConversionMethod.Lightness:  return Colorx.HSLLightness(uiRed, uiGreen, uiBlue);
                case EGrayscaleConversionMethod.Luminance601:    return Colorx.Luminance601(uiRed, uiGreen, uiBlue);
                case EGrayscaleConversionMethod.Luminance709:    return Colorx.Luminance709(uiRed, uiGreen, uiBlue);
                case EGrayscaleConversionMethod.Value:      return Colorx.HSVValue(uiRed, uiGreen, uiBlue);
            }
        }

        /// <summary>
        /// Float and double overloads keep the fraction, so they work on 0..1 channels as well as
        /// on 0..255 channels.
        /// </summary>
        public static float Grayscale
        (
            float                             fRed,
            float                             fGreen,
            float                             fBlue,
            EGrayscaleConversionMethod        eMethod
        )
        {
            switch (eMethod)
            {
                default:
                case EGrayscaleConversionMethod.Intensity:  return Colorx.HSIIntensity(fRed, fGreen, fBlue);
                case EGrayscaleConversionMethod.Lightness:  return Colorx.HSLLightness(fRed, fGreen, fBlue);
                case EGrayscaleConversionMethod.Luminance601:    return Colorx.Luminance601(fRed, fGreen, fBlue);
                case EGrayscaleConversionMethod.Luminance709:    return Colorx.Luminance709(fRed, fGreen, fBlue);
                case EGrayscaleConversionMethod.Value:      return Colorx.HSVValue(fRed, fGreen, fBlue);
            }
        }

        public static double Grayscale
        (
            double                            dRed,
            double                            dGreen,
            double                            dBlue,
            EGrayscaleConversionMethod        eMethod
        )
        {
            switch (eMethod)
            {
                default:
                case EGrayscaleConversionMethod.Intensity:  return Colorx.HSIIntensity(dRed, dGreen, dBlue);
                case EGrayscaleConversionMethod.Lightness:  return Colorx.HSLLightness(dRed, dGreen, dBlue);
                case EGrayscaleConversionMethod.Luminance601:    return Colorx.Luminance601(dRed, dGreen, dBlue);
                case EGrayscaleConversionMethod.Luminance709:    return Colorx.Luminance709(dRed, dGreen, dBlue);
                case EGrayscaleConversionMethod.Value:      return Colorx.HSVValue(dRed, dGreen, dBlue);
            }
        }

        /// <summary>
        /// Array overloads read elements 0, 1 and 2 as red, green and blue, so data stored as BGR
        /// gets the weights on the wrong channels.
        /// </summary>
        public static byte Grayscale
        (
            byte[]                            baRGB,
            EGrayscaleConversionMethod        eMethod
        )
        {
            switch (eMethod)
            {
                default:
                case EGrayscaleConversionMethod.Intensity:  return Colorx.HSIIntensity(baRGB);
                case EGrayscaleConversionMethod.Lightness:  return Colorx.HSLLightness(baRGB);
                case EGrayscaleConversionMethod.Luminance601:    return Colorx.Luminance601(baRGB);
                case EGrayscaleConversionMethod.Luminance709:    return Colorx.Luminance709(baRGB);
                case EGrayscaleConversionMethod.Value:      return Colorx.HSVValue(baRGB);
            }
        }

        /// <summary>
        /// Same element order as the byte array overload, returning a ushort on the input's own
        /// scale.
        /// </summary>
        public static ushort Grayscale
        (
            ushort[]                          usaRGB,
            EGrayscaleConversionMethod        eMethod
        )
        {
            switch (eMethod)
            {
                default:
                case EGrayscaleConversionMethod.Intensity:  return Colorx.HSIIntensity(usaRGB);
                case EGrayscaleConversionMethod.Lightness:  return Colorx.HSLLightness(usaRGB);
                case EGrayscaleConversionMethod.Luminance601:    return Colorx.Luminance601(usaRGB);
                case EGrayscaleConversionMethod.Luminance709:    return Colorx.Luminance709(usaRGB);
                case EGrayscaleConversionMethod.Value:      return Colorx.HSVValue(usaRGB);
            }
        }
        #endregion

        /// <summary>
        /// Pushes a gray toward the middle. Values below 128 get the bias added, and values from
        /// 128 up have it subtracted, floored at 0. For example, base 100 with bias 200 gives 300,
        /// which is clamped to 255; base 200 with bias 250 gives 0. The result is an opaque gray in
        /// ARGB order.
        /// </summary>
        public static uint GrayscaleBias
        (
            byte                              bBaseGray,
            byte                              bBias
        )
        {
            uint                              uiReturn;

            // Working in uint means the addition below cannot wrap at 255 the way byte arithmetic
            // would; the clamp further down does the saturation instead.
            uint                              uiBaseGray = Mathx.Clamp((uint)bBaseGray, 0u, 255u); // HARD-CODED 255
            uint                              uiBias     = Mathx.Clamp((uint)bBias,     0u, 255u); // HARD-CODED 255

            // Base 127 with bias 50 gives 177, and base 128 with bias 50 gives 78, so the two
            // halves cross over each other around the middle.
            if (uiBaseGray < 128) // HARD-CODED 128
                uiReturn = uiBaseGray += uiBias;
            else
                uiReturn = uiBaseGray -= Math.Min(uiBias, uiBaseGray);

            // Only the lower half can go above 255, because the upper half subtracts at most the
            // base itself and stops at 0.
            uiReturn = Mathx.Clamp(uiReturn, 0u, 255u); // HARD-CODED 255

            // The gray is repeated into red, green and blue with alpha 0xFF, so 177 gives
            // 0xFFB1B1B1.
            return 0xFF000000 + (uiReturn << 16) + (uiReturn << 8) + uiReturn;
        }
 
        #region HSI, HLS, HSV, L conversions | Color | Int | UInt | Double | Custom byte[] | Custom ushort[]
        //
        // HSI (Intensity)
        //
        public static byte HSIIntensity
        (
            Color                             color
        )
        {
            // The average is truncated rather than rounded.
            return (byte)((color.R + color.G + color.B) / 3.0);
        }


        /// <summary>
        /// Alpha is ignored. 0xFF102030 gives (16 + 32 + 48) / 3 = 32.
        /// </summary>
        public static byte HSIIntensity
        (
            uint                              uiARGB
        )
        {
            // HARD-CODED: RGB component order
            uint                              uiR = (uiARGB & 0x00FF0000) >> 16;
            uint                              uiG = (uiARGB & 0x0000FF00) >> 8;
            uint                              uiB = (uiARGB & 0x000000FF);
 
            return (byte)((uiR + uiG + uiB) / 3.0);
        }

        /// <summary>
        /// Byte arguments are promoted to int before they are added, so 255 + 255 + 255 does not
        /// wrap.
        /// </summary>
        public static byte HSIIntensity
        (
            byte                              bRed,
            byte                              bGreen,
            byte                              bBlue
        )
        {
            return (byte)((bRed + bGreen + bBlue) / 3.0);
        }

        /// <summary>
        /// The sum is computed in int, so three values of 65535 give 65535 with no overflow.
        /// </summary>
        public static ushort HSIIntensity
        (
            ushort                            usRed,
            ushort                            usGreen,
            ushort                            usBlue
        )
        {
            return (ushort)((usRed + usGreen + usBlue) / 3.0);
        }
 
        /// <summary>
        /// Negative channels are accepted. The cast truncates toward zero, so (-1, -1, -2) gives
        /// -1.
        /// </summary>
        public static int HSIIntensity
        (
            int                               iRed,
            int                               iGreen,
            int                               iBlue
        )
        {
            return (int)((iRed + iGreen + iBlue) / 3.0);
        }
 
        /// <summary>
        /// The channels are added as uint and then divided in double, and the result is truncated
        /// back to uint.
        /// </summary>
        public static uint HSIIntensity
        (
            uint                              uiRed,
            uint                              uiGreen,
            uint                              uiBlue
        )
        {
            return (uint)((uiRed + uiGreen + uiBlue) / 3.0);
        }
 
        /// <summary>
        /// The division is done in float, so (0.1, 0.2, 0.3) gives about 0.2 with no truncation.
        /// </summary>
        public static float HSIIntensity
        (
            float                             fRed,
            float                             fGreen,
            float                             fBlue
        )
        {
            return (float)((fRed + fGreen + fBlue) / 3.0f);
        }
 
        public static double HSIIntensity
        (
            double                            dRed,
            double                            dGreen,
            double                            dBlue
        )
        {
            return (dRed + dGreen + dBlue) / 3.0;
        }

        public static byte HSIIntensity
        (
            byte[]                            baRGB
        )
        {
            // Debug.Assert only runs in debug builds. In release, a shorter array throws on
            // indexing and any elements beyond the third are ignored.
            Debug.Assert(baRGB.Length == 3);
 
            return (byte)((baRGB[0] + baRGB[1] + baRGB[2]) / 3.0);
        }
        
        /// <summary>
        /// Same length check as the byte array overload. The elements are promoted to int before
        /// they are added.
        /// </summary>
        public static ushort HSIIntensity
        (
            ushort[]                          usaRGB
        )
        {
            Debug.Assert(usaRGB.Length == 3);
 
            return (ushort)((usaRGB[0] + usaRGB[1] + usaRGB[2]) / 3.0);
        }
 
        public static byte HSLLightness
        (
            Color                             color
        )
        {
            // Integer division truncates the midpoint. For example, min 0 and max 255 give 127.
            return (byte)((Mathx.Min( color.R,  color.G,  color.B) +
                           Mathx.Max( color.R,  color.G,  color.B)) / 2);
        }
 
        //
        // HSL (Lightness)
        //
        public static byte HSLLightness
        (
            uint                              uiARGB
        )
        {
            // HARD-CODED: RGB component order
            byte                              bR = (byte)((uiARGB & 0x00FF0000) >> 16);
            // Alpha is ignored. 0xFF102030 gives (16 + 48) / 2 = 32.
            byte                              bG = (byte)((uiARGB & 0x0000FF00) >> 8);
            byte                              bB = (byte)((uiARGB & 0x000000FF));
 
            return (byte)((Mathx.Min(bR, bG, bB) +
                           Mathx.Max(bR, bG, bB)) / 2);
        }
 
        /// <summary>
        /// For (200, 100, 50) the result is (50 + 200) / 2 = 125.
        /// </summary>
        public static byte HSLLightness
        (
            byte                              bRed,
            byte                              bGreen,
            byte                              bBlue
        )
        {
            return (byte)((Mathx.Min( bRed,  bGreen,  bBlue) +
                           Mathx.Max( bRed,  bGreen,  bBlue)) / 2);
        }
 
        /// <summary>
        /// The halving is integer division, so an odd sum such as 65535 + 0 gives 32767.
        /// </summary>
        public static ushort HSLLightness
        (
            ushort                            usRed,
            ushort                            usGreen,
            ushort                            usBlue
        )
        {
            return (ushort)((Mathx.Min( usRed,  usGreen,  usBlue) +
                             Mathx.Max( usRed,  usGreen,  usBlue)) / 2);
        }

        /// <summary>
        /// C# integer division truncates toward zero, so an odd negative sum such as -3 halves to
        /// -1, not -2.
        /// </summary>
        public static int HSLLightness
        (
            int                               iRed,
            int                               iGreen,
            int                               iBlue
        )
        {
            return (int)((Mathx.Min( iRed,  iGreen,  iBlue) +
                          Mathx.Max( iRed,  iGreen,  iBlue)) / 2);
        }
 
        public static uint HSLLightness
        (
            uint                              uiRed,
            uint                              uiGreen,
            uint                              uiBlue
        )
        {
            return (uint)((Mathx.Min( uiRed,  uiGreen,  uiBlue) +
                           Mathx.Max( uiRed,  uiGreen,  uiBlue)) / 2);
        }
 
        /// <summary>
        /// Dividing by 2.0f keeps the fraction, unlike the integer overloads, which truncate.
        /// </summary>
        public static float HSLLightness
        (
            float                             fRed,
            float                             fGreen,
            float                             fBlue
        )
        {
            return (float)((Mathx.Min(fRed, fGreen, fBlue) + 
                            Mathx.Max(fRed, fGreen, fBlue)) / 2.0f);
        }

        public static double HSLLightness
        (
            double                            dRed,
            double                            dGreen,
            double                            dBlue
        )
        {
            return (Mathx.Min(dRed, dGreen, dBlue) + 
                    Mathx.Max(dRed, dGreen, dBlue)) / 2.0;
        }

        /// <summary>
        /// Elements 0 to 2 are the channels, and their order does not affect the result.
        /// </summary>
        public static byte HSLLightness
        (
            byte[]                            baRGB
        )
        {
            Debug.Assert(baRGB.Length == 3);
 
            return (byte)((Mathx.Min( baRGB[0],  baRGB[1],  baRGB[2]) +
                           Mathx.Max( baRGB[0],  baRGB[1],  baRGB[2])) / 2);
        }

        public static ushort HSLLightness
        (
            ushort[]                          usaRGB
        )
        {
            Debug.Assert(usaRGB.Length == 3);
 
            return (ushort)((Mathx.Min( usaRGB[0],  usaRGB[1],  usaRGB[2]) +
                             Mathx.Max( usaRGB[0],  usaRGB[1],  usaRGB[2])) / 2);
        }

        //
        // HSV (Value)
        //
        public static byte HSVValue
        (
            Color                             color
        )
        {
            // Alpha is not consulted, so a fully transparent Color still yields a nonzero value
            // from its channels.
            return Mathx.Max(color.R, color.G, color.B);
        }
 
        /// <summary>
        /// Alpha is ignored, so 0x00102030 and 0xFF102030 give the same value.
        /// </summary>
        public static byte HSVValue
        (
            uint                              uiARGB
        )
        {
            // HARD-CODED: RGB component order
            byte                              bR = (byte)((uiARGB & 0x00FF0000) >> 16);
            byte                              bG = (byte)((uiARGB & 0x0000FF00) >> 8);
            byte                              bB = (byte)((uiARGB & 0x000000FF));
 
            return Mathx.Max(bR, bG, bB);
        }
 
        public static byte HSVValue
        (
            byte                              bRed,
            byte                              bGreen,
            byte                              bBlue
        )
        {
            return Mathx.Max(bRed, bGreen, bBlue);
        }

        public static ushort HSVValue
        (
            ushort                            usRed,
            ushort                            usGreen,
            ushort                            usBlue
        )
        {
            return Mathx.Max(usRed, usGreen, usBlue);
        }
 
        /// <summary>
        /// The int, uint, float and double overloads pass their arguments straight to Mathx.Max,
        /// with no scaling or clamping.
        /// </summary>
        public static int HSVValue
        (
            int                               iRed,
            int                               iGreen,
            int                               iBlue
        )
        {
            return Mathx.Max(iRed, iGreen, iBlue);
        }
 
        public static uint HSVValue
        (
            uint                              uiRed,
            uint                              uiGreen,
            uint                              uiBlue
        )
        {
            return Mathx.Max(uiRed, uiGreen, uiBlue);
        }

        public static float HSVValue
        (
            float                             fRed,
            float                             fGreen,
            float                             fBlue
        )
        {
            return Mathx.Max(fRed, fGreen, fBlue);
        }

        public static double HSVValue
        (
            double                            dRed,
            double                            dGreen,
            double                            dBlue
        )
        {
            return Mathx.Max(dRed, dGreen, dBlue);
        }

        public static byte HSVValue
        (
            byte[]                            baRGB
        )
        {
            // Only the first three elements are examined when the array is longer and the assert
            // is compiled out.
            Debug.Assert(baRGB.Length == 3);
 
            return Mathx.Max(baRGB[0], baRGB[1], baRGB[2]);
        }
        
        public static ushort HSVValue
        (
            ushort[]                          usaRGB
        )
        {
            Debug.Assert(usaRGB.Length == 3);
 
            return Mathx.Max(usaRGB[0], usaRGB[1], usaRGB[2]);
        }

        //
        // Luminance (Weighted)
        //
        public static byte Luminance601
        (
            Color                             color
        )
        {
            // The three weights sum to 1, so a weighted byte result stays within the channel
            // range. The cast truncates the fraction.
            return (byte)((color.R * LUM601_RED)  +
                          (color.G * LUM601_GREEN) +
                          (color.B * LUM601_BLUE ));
        }
 
        /// <summary>
        /// For 0xFF102030 the sum is 16 * 0.299 + 32 * 0.587 + 48 * 0.114 = 29.04, which truncates
        /// to 29.
        /// </summary>
        public static byte Luminance601
        (
            uint                              uiARGB
        )
        {
            // HARD-CODED: RGB component order
            double                            dR = (double)((uiARGB & 0x00FF0000) >> 16);
            double                            dG = (double)((uiARGB & 0x0000FF00) >> 8);
            double                            dB = (double)((uiARGB & 0x000000FF));
 
            return (byte)((dR * LUM601_RED)  +
                          (dG * LUM601_GREEN) +
                          (dB * LUM601_BLUE ));
        }
 
        /// <summary>
        /// Each byte is promoted to double when multiplied by a weight, so the sum cannot overflow
        /// before the cast.
        /// </summary>
        public static byte Luminance601
        (
            byte                              bRed,
            byte                              bGreen,
            byte                              bBlue
        )
        {
            return (byte)((bRed   * LUM601_RED) +
                          (bGreen * LUM601_GREEN) +
                          (bBlue  * LUM601_BLUE ));
        }
 
        /// <summary>
        /// The weighted sum stays on the 16-bit scale of the input, with no rescaling to 0..255.
        /// </summary>
        public static ushort Luminance601
        (
            ushort                            usRed,
            ushort                            usGreen,
            ushort                            usBlue
        )
        {
            return (ushort)((usRed   * LUM601_RED) +
                            (usGreen * LUM601_GREEN) +
                            (usBlue  * LUM601_BLUE ));
        }

        /// <summary>
        /// The products are computed in double and then truncated toward zero by the int cast.
        /// </summary>
        public static int Luminance601
        (
            int                               iRed,
            int                               iGreen,
            int                               iBlue
        )
        {
            return (int)((iRed   * LUM601_RED) +
                         (iGreen * LUM601_GREEN) +
                         (iBlue  * LUM601_BLUE ));
        }
 
        public static uint Luminance601
        (
            uint                              uiRed,
            uint                              uiGreen,
            uint                              uiBlue
        )
        {
            return (uint)((uiRed   * LUM601_RED) +
                          (uiGreen * LUM601_GREEN) +
                          (uiBlue  * LUM601_BLUE ));
        }

        /// <summary>
        /// The weights are double, so the products are computed in double and only the final sum is
        /// narrowed to float.
        /// </summary>
        public static float Luminance601
        (
            float                             fRed,
            float                             fGreen,
            float                             fBlue
        )
        {
            return (float)((fRed   * LUM601_RED) +
                           (fGreen * LUM601_GREEN) +
                           (fBlue  * LUM601_BLUE ));
        }

        public static double Luminance601
        (
            double                            dRed,
            double                            dGreen,
            double                            dBlue
        )
        {
            return (dRed   * LUM601_RED) +
                   (dGreen * LUM601_GREEN) +
                   (dBlue  * LUM601_BLUE );
        }

        /// <summary>
        /// Elements 0, 1 and 2 receive the red, green and blue weights in that order.
        /// </summary>
        public static byte Luminance601
        (
            byte[]                            baRGB
        )
        {
            Debug.Assert(baRGB.Length == 3);
 
            return (byte)((baRGB[0] * LUM601_RED)  +
                          (baRGB[1] * LUM601_GREEN) +
                          (baRGB[2] * LUM601_BLUE ));
        }
        
        public static ushort Luminance601
        (
            ushort[]                          usaRGB
        )
        {
            Debug.Assert(usaRGB.Length == 3);
 
            return (ushort)((usaRGB[0] * LUM601_RED)  +
                            (usaRGB[1] * LUM601_GREEN) +
                            (usaRGB[2] * LUM601_BLUE ));
        }

        /// <summary>
        /// These BT.709 weights favour green more heavily than BT.601. For example, pure green 255
        /// gives about 182 here, against about 149 with BT.601.
        /// </summary>
        public static byte Luminance709
        (
            Color                             color
        )
        {
            return (byte)((color.R * LUM709_RED ) +
                          (color.G * LUM709_GREEN) +
                          (color.B * LUM709_BLUE ));
        }

        /// <summary>
        /// For 0xFF102030 the sum is 16 * 0.2126 + 32 * 0.7152 + 48 * 0.0722 = 29.7536, which
        /// truncates to 29.
        /// </summary>
        public static byte Luminance709
        (
            uint                              uiColorARGB
        )
        {
            // HARD-CODED: RGB component order
            double                            dR = (double)((uiColorARGB & 0x00FF0000) >> 16);
            double                            dG = (double)((uiColorARGB & 0x0000FF00) >> 8);
            double                            dB = (double)((uiColorARGB & 0x000000FF));
 
            return (byte)((dR * LUM709_RED ) +
                          (dG * LUM709_GREEN) +
                          (dB * LUM709_BLUE ));
        }

        /// <summary>
        /// For pure blue 255, the sum is 255 * 0.0722, about 18.4, which truncates to 18.
        /// </summary>
        public static byte Luminance709
        (
            byte                              bRed,
            byte                              bGreen,
            byte                              bBlue
        )
        {
            return (byte)((bRed   * LUM709_RED ) +
                          (bGreen * LUM709_GREEN) +
                          (bBlue  * LUM709_BLUE ));
        }

        public static ushort Luminance709
        (
            ushort                            usRed,
            ushort                            usGreen,
            ushort                            usBlue
        )
        {
            return (ushort)((usRed   * LUM709_RED ) +
                            (usGreen * LUM709_GREEN) +
                            (usBlue  * LUM709_BLUE ));
        }

        /// <summary>
        /// Integer channels are weighted in double, and the int cast truncates toward zero.
        /// </summary>
        public static int Luminance709
        (
            int                               iRed,
            int                               iGreen,
            int                               iBlue
        )
        {
            return (int)((iRed   * LUM709_RED ) +
                         (iGreen * LUM709_GREEN) +
                         (iBlue  * LUM709_BLUE ));
        }

        public static uint Luminance709
        (
            uint                              uiRed,
            uint                              uiGreen,
            uint                              uiBlue
        )
        {
            return (uint)((uiRed   * LUM709_RED ) +
                          (uiGreen * LUM709_GREEN) +
                          (uiBlue  * LUM709_BLUE ));
        }

        /// <summary>
        /// As with Luminance601, the sum is computed in double and narrowed to float at the end.
        /// </summary>
        public static float Luminance709
        (
            float                             fRed,
            float                             fGreen,
            float                             fBlue
        )
        {
            return (float)((fRed   * LUM709_RED ) +
                           (fGreen * LUM709_GREEN) +
                           (fBlue  * LUM709_BLUE ));
        }

        public static double Luminance709
        (
            double                            dRed,
            double                            dGreen,
            double                            dBlue
        )
        {
            return (dRed   * LUM709_RED ) +
                   (dGreen * LUM709_GREEN) +
                   (dBlue  * LUM709_BLUE );
        }

        /// <summary>
        /// Element order is red, green, blue; the blue weight is about a tenth of the green one.
        /// </summary>
        public static byte Luminance709
        (
            byte[]                            baRGB
        )
        {
            Debug.Assert(baRGB.Length == 3);
 
            return (byte)((baRGB[0] * LUM709_RED )  +
                          (baRGB[1] * LUM709_GREEN) +
                          (baRGB[2] * LUM709_BLUE ));
        }

        public static ushort Luminance709
        (
            ushort[]                          usaRGB
        )
        {
            Debug.Assert(usaRGB.Length == 3);
 
            return (ushort)((usaRGB[0] * LUM709_RED )  +
                            (usaRGB[1] * LUM709_GREEN) +
                            (usaRGB[2] * LUM709_BLUE ));
        }

        #endregion

        /// <summary>
        /// For example, (EGrayscaleConversionMethod)7 comes back as Value and -1 comes back as
        /// Intensity. The Grayscale dispatchers would instead treat both as Intensity.
        /// </summary>
        public static EGrayscaleConversionMethod ValidateGrayscaleConversionMethodEnum
        (
            EGrayscaleConversionMethod        eMethod
        )
        {
            // Out-of-range values are clamped to the nearest defined method rather than rejected.
            if ((int) eMethod <  (int) EGrayscaleConversionMethod.Intensity)  return EGrayscaleConversionMethod.Intensity;
            if ((int) eMethod >  (int) EGrayscaleConversionMethod.Value) return EGrayscaleConversionMethod.Value;
            return eMethod;
        }

        //
        // Color Blend - Merge, 50% Combination, Color Averaging, Color-Mixing
        //
        public static Color Blend
        (
            Color                             color1,
            Color                             color2
        )
        {
            // The two-argument overloads take the weight from color2's own alpha, so a transparent
            // color2 leaves color1 unchanged.
            uint uiARGB1 = ConvertColorToARGB(color1);
            // Both colors are packed to ARGB so that the blending arithmetic lives only in the
            // three-argument uint overload.
            uint uiARGB2 = ConvertColorToARGB(color2);
 
            byte bAlpha  = (byte)((uiARGB2 & 0xFF000000) >> 24);
 
            return ConvertARGBtoColor(Blend(uiARGB1, uiARGB2, bAlpha));
        }
 
        public static uint Blend
        (
            uint                              uiARGB1,
            uint                              uiARGB2
        )
        {
            // The weight is the top byte of the second value, which means an opaque second value
            // replaces the first one outright.
            byte                              bAlpha = (byte)((uiARGB2 & 0xFF000000) >> 24);
 
            // An alpha of 0 in uiARGB2 returns uiARGB1 untouched, including its own alpha byte.
            return Blend(uiARGB1, uiARGB2, bAlpha);
        }

        public static Color Blend
        (
            Color                             color1,
            Color                             color2,
            byte                              bAlpha
        )
        {
            // The result is built from the opaque ARGB blend, so it is fully opaque unless bAlpha
            // is exactly 0 or 255.
            uint                              uiARGB1 = ConvertColorToARGB(color1);
            uint                              uiARGB2 = ConvertColorToARGB(color2);
 
            return ConvertARGBtoColor(Blend(uiARGB1, uiARGB2, bAlpha));
        }

        /// <summary>
        /// Mixes two ARGB values with bAlpha as the weight of the second one; the result is always
        /// fully opaque whatever either input's alpha was. Each channel is c1 * (1 - a) + c2 * a,
        /// and each part is truncated on its own, so the sum never goes past 255. For example, with
        /// R1 = 200, R2 = 100 and bAlpha = 128: 200 * 0.498 gives 99, 100 * 0.502 gives 50, so red
        /// becomes 149.
        /// </summary>
        public static uint Blend
        (
            uint                              uiARGB1,
            uint                              uiARGB2,
            byte                              bAlpha
        )
        {
            // Special "Quick" cases
            if (bAlpha == 0) return uiARGB1;
            // Both extremes return an input unchanged, alpha byte included. The weighted path
            // below would instead force the alpha to 0xFF.
            if (bAlpha == 255) return uiARGB2;
            // HARD-CODED: 255

            // alpha fraction
            double                            dAlpha = bAlpha / 255.0;
            // HARD-CODED: 255
 
            // inverse alpha fraction
            double                            dInverseAlpha = 1.0 - dAlpha;
 
 
            // The masks and shifts assume ARGB order, so BGRA or ABGR values must be converted
            // before they are passed in.
            uint                              uiR1 = (uint)(((uiARGB1 & 0x00FF0000) >> 16) * dInverseAlpha);
            // For R1 200, R2 100 and bAlpha 64, 200 * 0.749 gives 149 and 100 * 0.251 gives 25, so
            // red becomes 174.
            uint                              uiG1 = (uint)(((uiARGB1 & 0x0000FF00) >> 8)  * dInverseAlpha);
            uint                              uiB1 = (uint)( (uiARGB1 & 0x000000FF)        * dInverseAlpha);
 
            uint                              uiR2 = (uint)(((uiARGB2 & 0x00FF0000) >> 16) * dAlpha);
            uint                              uiG2 = (uint)(((uiARGB2 & 0x0000FF00) >> 8)  * dAlpha);
            uint                              uiB2 = (uint)( (uiARGB2 & 0x000000FF)        * dAlpha);
 
            // HARD-CODED ARGB component order!    ____|____|____|____|
            return 0xFF000000 + ((uiR1 + uiR2) << 16) +
                                ((uiG1 + uiG2) << 8 ) +
                                 (uiB1 + uiB2);
        }

        public static Color Brighten
        (
            Color                             color,
            byte                              bAmount
        )
        {
            // Alpha is copied and never changed, so a translucent color stays translucent.
            byte                              a = color.A;
            byte                              r = color.R;
            byte                              g = color.G;
            byte                              b = color.B;

            // Each channel saturates on its own. (200, 100, 50) brightened by 100 gives (255, 200,
            // 150), and once a channel reaches 255 the hue shifts.
            r = BrightenComponent(r, bAmount);
            g = BrightenComponent(g, bAmount);
            b = BrightenComponent(b, bAmount);

            return Color.FromArgb(a, r, g, b);
        }

        /// <summary>
        /// The fraction is clamped to 0..1 and then scaled with truncation, so 0.5 becomes an
        /// amount of 127.
        /// </summary>
        public static Color Brighten
        (
            Color                             color,
            double                            dAmount
        )
        {
            dAmount = Mathx.Clamp(dAmount, 0.0, 1.0);

            // An amount of 1.0 scales to 255 and turns every channel to 255.
            return Brighten(color, (byte) (dAmount * 255));
        }


        public static uint Brighten
        (
            uint uiARGB,
            byte bAmount
        )
        {
            byte a, r, g, b;
            // Unpacking with GetARGBComponents and repacking with ComponentsToARGB keeps alpha in
            // the top byte, so the input must be in ARGB order.
            GetARGBComponents(uiARGB, out a, out r, out g, out b);

            r = BrightenComponent(r, bAmount);
            g = BrightenComponent(g, bAmount);
            b = BrightenComponent(b, bAmount);

            return ComponentsToARGB(a, r, g, b);
        }

        /// <summary>
        /// Same scaling as the Color overload; the alpha byte passes through unchanged.
        /// </summary>
        public static uint Brighten
        (
            uint                              uiARGB,
            double                            dAmount
        )
        {
            dAmount = Mathx.Clamp(dAmount, 0.0, 1.0);

            return Brighten(uiARGB, (byte) (dAmount * 255));
        }

        /// <summary>
        /// The sum is computed as an int, so it cannot wrap; the result saturates at 255. For
        /// example, 200 + 100 gives 255.
        /// </summary>
        private static byte BrightenComponent(byte bComponent, byte bAmount)
        {
            if ((bComponent + bAmount) <= 255)
            {
                bComponent += bAmount;
            }
            else
            {
                bComponent = 255;
            }

            return bComponent;
        }
        
        /// <summary>
        /// The difference is an int and may be negative; the result saturates at 0 rather than
        /// wrapping.
        /// </summary>
        private static byte DarkenComponent(byte bComponent, byte bAmount)
        {
            if ((bComponent - bAmount) >= 0)
            {
                bComponent -= bAmount;
            }
            else
            {
                bComponent = 0;
            }

            return bComponent;
        }

        /// <summary>
        /// The midpoint rounds toward the smaller value. For example, 10 and 15 give 12.
        /// </summary>
        private static byte MidComponent(byte bComponent1, byte bComponent2)
        {
            // Equal inputs return immediately.
            if (bComponent1 == bComponent2) return bComponent1;

            // Subtracting the smaller value from the larger keeps the difference non-negative
            // before halving. 200 and 55 give 55 + 72 = 127.
            if (bComponent1 > bComponent2)
            {
                return (byte)(bComponent2 + ((bComponent1 - bComponent2) / 2));
            }

            return (byte)(bComponent1 + ((bComponent2 - bComponent1) / 2));
        }

        /// <summary>
        /// Alpha is kept, and each channel falls by bAmount and stops at 0. (50, 100, 200) darkened
        /// by 100 gives (0, 0, 100).
        /// </summary>
        public static Color Darken
        (
            this Color                             color,
            byte                              bAmount
        )
        {
            byte                              a = color.A;
            byte                              r = color.R;
            byte                              g = color.G;
            byte                              b = color.B;

            r = DarkenComponent(r, bAmount);
            g = DarkenComponent(g, bAmount);
            b = DarkenComponent(b, bAmount);

            return Color.FromArgb(a, r, g, b);
        }

        /// <summary>
        /// The fraction is clamped and truncated as in Brighten, and the alpha is kept.
        /// </summary>
        public static Color Darken
        (
            this Color                             color,
            double                            dAmount
        )
        {
            dAmount = Mathx.Clamp(dAmount, 0.0, 1.0);

            return Darken(color, (byte) (dAmount * 255));
        }

        /// <summary>
        /// The value must be in ARGB order. A BGRA value passed here would keep its blue byte as if
        /// it were alpha and darken its real alpha instead.
        /// </summary>
        public static uint Darken
        (
            uint uiARGB,
            byte bAmount
        )
        {
            byte a, r, g, b;
            GetARGBComponents(uiARGB, out a, out r, out g, out b);

            r = DarkenComponent(r, bAmount);
            g = DarkenComponent(g, bAmount);
            b = DarkenComponent(b, bAmount);

            return ComponentsToARGB(a, r, g, b);
        }

        public static uint Darken
        (
            uint                              uiARGB,
            double                            dAmount
        )
        {
            // An amount of 1.0 scales to 255, which drives every channel to 0 while alpha stays.
            dAmount = Mathx.Clamp(dAmount, 0.0, 1.0);

            return Darken(uiARGB, (byte) (dAmount * 255));
        }

        /// <summary>
        /// Blends each channel toward a weighted gray of 0.3 R + 0.6 G + 0.1 B. iPercent 0 leaves
        /// the color unchanged and 100 gives full gray. For example, (200, 100, 0) at 100% gives
        /// (120, 120, 120) and at 50% gives (160, 110, 60). The result is opaque.
        /// </summary>
        public static Color Desaturate
        (
            Color                             color,
            int                               iPercent
        )
        {
            double                            dR = color.R;
            double                            dG = color.G;
            double                            dB = color.B;

            // iPercent is not clamped. A value of 200 pushes each channel past the gray by the
            // same distance again.
            double                            dMix = iPercent / 100.0;
            double                            dTemp;
            double                            dSrc;
            double                            dDest;

            // dTemp first holds the weighted gray and is then reused for the new blue. Blue must
            // therefore be computed last, after red and green have read the gray.
            dTemp = 0.3 * dR + 0.6 * dG + 0.1 * dB;
            dSrc = dR + dMix * (dTemp - dR);
            dDest = dG + dMix * (dTemp - dG);
            dTemp = dB + dMix * (dTemp - dB);

            // Channels are rounded half up, then clamped, so percentages outside 0..100 that
            // extrapolate past the channel range still yield valid channels.
            int                               iSrc = (int)(dSrc + 0.5);
            int                               iDest = (int)(dDest + 0.5);
            int                               iTemp = (int)(dTemp + 0.5);

            // For iPercent 200 on (200, 100, 0), the gray is 120, red becomes 40, green 140 and
            // blue 240, all inside the range.
            if (iSrc < 0) iSrc = 0;
            if (iSrc > 255) iSrc = 255;
            if (iDest < 0) iDest = 0;
            if (iDest > 255) iDest = 255;
            if (iTemp < 0) iTemp = 0;
            if (iTemp > 255) iTemp = 255;

            return Color.FromArgb(iSrc, iDest, iTemp);
        }

        /// <summary>
        /// Unlike the Color overload, this keeps the input alpha and passes it to
        /// Color4.FromComponents together with the three new channels.
        /// </summary>
        public static uint Desaturate
        (
            uint                              uiARGB,
            int                               iPercent
        )
        {
            byte                              a, r, g, b;

            GetARGBComponents(uiARGB, out a, out r, out g, out b);

            double                            dR = r;
            double                            dG = g;
            double                            dB = b;

            double                            dMix = iPercent / 100.0;
            double                            dTemp;
            double                            dSrc;
            double                            dDest;

            // The gray is again reused as the blue result, so the order of these four assignments
            // matters here as well.
            dTemp = 0.3 * dR + 0.6 * dG + 0.1 * dB;
            dSrc = dR + dMix * (dTemp - r);
            dDest = dG + dMix * (dTemp - g);
            dTemp = dB + dMix * (dTemp - b);

            uint                              uiSrc  = (uint)(dSrc  + 0.5);
            uint                              uiDest = (uint)(dDest + 0.5);
            uint                              uiTemp = (uint)(dTemp + 0.5);

            if (uiSrc < 0) uiSrc = 0;
            if (uiSrc > 255) uiSrc = 255;
            if (uiDest < 0) uiDest = 0;
            if (uiDest > 255) uiDest = 255;
            if (uiTemp < 0) uiTemp = 0;
            if (uiTemp > 255) uiTemp = 255;

            return Color4.FromComponents(a, uiSrc, uiDest, uiTemp);
        }
 
        /// <summary>
        /// Rotates the hue by 180 degrees through an HSV round trip; saturation and value carry
        /// through. The alpha is lost because HSVtoRGB always returns an opaque color.
        /// </summary>
        public static Color GetComplimentaryColor
        (
            Color                             color
        )
        {
            double                            dHue, dSaturation, dValue;

            // RGBtoHSV returns the hue in degrees, the unit that HSVtoRGB expects.
            RGBtoHSV(color, out dHue, out dSaturation, out dValue);
 
            dHue -= 180;
            // A negative hue is wrapped back into 0..360. For example, 90 - 180 = -90 becomes 270.
            if (dHue < 0) dHue = 360 - Math.Abs(dHue);
 
            // For pure red (hue 0, saturation 1, value 1) the hue becomes 180 and the result is
            // (0, 255, 255). A gray has saturation 0 and comes back as the same gray.
            return HSVtoRGB(dHue, dSaturation, dValue);
        }
 
        public static Color Mid
        (
            Color                             color1,
            Color                             color2
        )
        {
            // Only color1's alpha is kept, whereas the uint overload also takes the midpoint of
            // the two alpha bytes.
            return Color.FromArgb(color1.A, MidComponent(color1.R, color2.R),
                                  MidComponent(color1.G, color2.G),
                                  MidComponent(color1.B, color2.B));
        }

        public static uint Mid
        (
            uint                              uiARGB1,
            uint                              uiARGB2
        )
        {
            byte                              a1, r1, g1, b1;

            GetARGBComponents(uiARGB1, out a1, out r1, out g1, out b1);

            byte                              a2, r2, g2, b2;

            GetARGBComponents(uiARGB2, out a2, out r2, out g2, out b2);

            // Alpha is averaged like the other channels, so 0xFF and 0x00 give 0x7F.
            a1 = MidComponent(a1, a2);
            r1 = MidComponent(r1, r2);
            g1 = MidComponent(g1, g2);
            b1 = MidComponent(b1, b2);

            return ComponentsToARGB(a1, r1, g1, b1);
        }

        /// <summary>
        /// Positive amounts brighten a channel and negative amounts darken it, each saturating at
        /// the channel limits; zero leaves the channel untouched. Amounts are expected within
        /// -255..255, because the byte cast keeps only the low 8 bits.
        /// </summary>
        public static Color Tint
        (
            Color color,
            int iRed,
            int iGreen,
            int iBlue
        )
        {
            byte                              a = color.A;
            byte                              r = color.R;
            byte                              g = color.G;
            byte                              b = color.B;

            if (iRed != 0)
            {
                // For example, (100, 100, 100) tinted by (50, 0, -150) gives (150, 100, 0).
                if (iRed > 0)
                {
                    r = BrightenComponent(r, (byte) iRed);
                }
                else
                {
                    // -iRed is positive here, so an amount of -150 becomes a darkening of 150.
                    r = DarkenComponent(r, (byte) (-iRed));
                }
            }

            if (iGreen != 0)
            {
                if (iGreen > 0)
                {
                    g = BrightenComponent(g, (byte) iGreen);
                }
                else
                {
                    g = DarkenComponent(g, (byte) (-iGreen));
                }
            }

            if (iBlue != 0)
            {
                if (iBlue > 0)
                {
                    b = BrightenComponent(b, (byte) iBlue);
                }
                else
                {
                    b = DarkenComponent(b, (byte) (-iBlue));
                }
            }

            return Color.FromArgb(a, r, g, b);
        }

        /// <summary>
        /// Applies the same rules as the Color overload to the bytes GetARGBComponents unpacks, and
        /// repacks alpha unchanged with ComponentsToARGB.
        /// </summary>
        public static uint Tint
        (
            uint                              uiARGB,
            int                              iRed,
            int                              iGreen,
            int                              iBlue
        )
        {
            byte                              a, r, g, b;

            GetARGBComponents(uiARGB, out a, out r, out g, out b);

            if (iRed != 0)
            {
                if (iRed > 0)
                {
                    r = BrightenComponent(r, (byte) iRed);
                }
                else
                {
                    r = DarkenComponent(r, (byte) (-iRed));
                }
            }

            if (iGreen != 0)
            {
                if (iGreen > 0)
                {
                    g = BrightenComponent(g, (byte) iGreen);
                }
                else
                {
                    g = DarkenComponent(g, (byte) (-iGreen));
                }
            }

            if (iBlue != 0)
            {
                if (iBlue > 0)
                {
                    b = BrightenComponent(b, (byte) iBlue);
                }
                else
                {
                    b = DarkenComponent(b, (byte) (-iBlue));
                }
            }

            return ComponentsToARGB(a, r, g, b);
        }

        //
        // To string conversions
        //
        public static string ARGBtoHexString
        (
            uint                              uiARGB
        )
        {
            // This overload always clears alpha but still prints eight digits. For example,
            // 0xFF123456 gives "0x00123456".
            uiARGB = uiARGB & 0x00FFFFFF;

            // X8 pads the value to eight uppercase hex digits, so 0x123 prints as 0x00000123.
            return string.Format("0x{0:X8}", uiARGB);
        }

        public static string ARGBtoHexString
        (
            uint                              uiARGB,
            bool                              nZeroAlpha
        )
        {
            // With nZeroAlpha false the whole value prints, so 0xFF123456 prints as 0xFF123456.
            if (nZeroAlpha)
            {
                uiARGB = uiARGB & 0x00FFFFFF;
            }

            return string.Format("0x{0:X8}", uiARGB);
        }

        public static string BGRAtoHexString
        (
            uint uiBGRA
        )
        {
            // Clears alpha, which in BGRA order is the low byte.
            uiBGRA = uiBGRA & 0xFFFFFF00;

            // For example, 0x563412FF prints as 0x56341200.
            return string.Format("0x{0:X8}", uiBGRA);
        }

        public static string BGRAtoHexString
        (
            uint                              uiBGRA,
            bool                              nZeroAlpha
        )
        {
            // With nZeroAlpha set, the BGRA alpha in the low byte is cleared, so the string ends
            // in 00.
            if (nZeroAlpha)
            {
                uiBGRA = uiBGRA & 0xFFFFFF00;
            }

            return string.Format("0x{0:X8}", uiBGRA);
        }

        public static string ColorToHexString
        (
            Color                             color
        )
        {
            // Alpha is cleared, so the string always begins "0x00".
            return ARGBtoHexString(ConvertColorToARGB(color), true);
        }

        public static string ColorToHexString
        (
            Color                             color,
            bool                              nZeroAlpha
        )
        {
            // With nZeroAlpha false, opaque red prints as 0xFFFF0000.
            return ARGBtoHexString(Colorx.ConvertColorToARGB(color), nZeroAlpha);
        }

        public static string ColorToHtmlString
        (
            Color                             color
        )
        {
            // Packing in ARGB order puts red in the first digits after the #, the red, green, blue
            // order of HTML color notation.
            uint uiARGB = ConvertColorToARGB(color);

            uiARGB = uiARGB & 0x00FFFFFF;

            // Prints six digits with alpha dropped. For example, opaque red gives "#FF0000".
            return string.Format("#{0:X6}", uiARGB);

        }

        #region HexString To Color conversions
        /// <summary>
        /// Accepts only the exact form "0x" followed by eight hex digits of either case. Anything
        /// else, including a prefix of "0X", returns zDefault in place of the input. A null input
        /// throws here, and the callers catch that.
        /// </summary>
        private static string ValidateHexString
        (
            string                            zHexColor,
            string                            zDefault
        )
        {
            if (zHexColor.Length != 10) return zDefault;

            if (zHexColor.Substring(0, 2) != "0x") return zDefault;

            // Each of the eight characters after the prefix must be a hex digit. The first one
            // that is not rejects the whole string, so 0xFF12345G returns the default.
            for (int i=2; i < 10; i++)
            {
                switch (zHexColor.Substring(i, 1))
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                    case "A":
                    case "B":
                    case "C":
                    case "D":
                    case "E":
                    case "F":
                    case "a":
                    case "b":
                    case "c":
                    case "d":
                    case "e":
                    case "f": break;
                    default: return zDefault;
                }
            }

            // The string still carries its 0x prefix, which System.Convert.ToUInt32 accepts when
            // parsing in base 16.
            return zHexColor;
        }

        public static uint HexStringToARGB
        (
            string                            zHexColor
        )
        {
            // An unparsable string yields opaque black, and the supplied string's alpha is always
            // replaced by FF.
            return HexStringToARGB(zHexColor, "0xFF000000", true);
        }
        
        /// <summary>
        /// n255Alpha overwrites the two alpha digits with FF whatever they held. A string shorter
        /// than four characters throws in Substring and falls through to the default.
        /// </summary>
        public static uint HexStringToARGB
        (
            string                            zHexColor,
            string                            zDefault,
            bool                              n255Alpha
        )
        {
            try
            {
                // For example, 0x80123456 becomes 0xFF123456 before validation. A longer string
                // keeps its length and then fails the length check.
                if (n255Alpha)
                    // ____|____|____|____|
                    zHexColor = "0xFF" + zHexColor.Substring(4);

                zHexColor = ValidateHexString(zHexColor, zDefault);

                // A null zHexColor throws in Substring or in ValidateHexString, and the catch then
                // returns the parsed default.
                return System.Convert.ToUInt32(zHexColor, 16);
            }
            catch
            {
                // zDefault must itself parse as hex, because a failure inside this catch is not
                // handled here.
                return System.Convert.ToUInt32(zDefault, 16);
            }

        }
        
        public static uint HexStringToBGRA
        (
            string                            zHexColor
        )
        {
            // The BGRA default is likewise opaque black, with the alpha in the low byte.
            return HexStringToBGRA(zHexColor, "0x000000FF", true);
        }
        
        /// <summary>
        /// Same rules as HexStringToARGB, except that alpha is the last byte. With n255Alpha set,
        /// the first eight characters are kept, that is "0x" and six digits, and "FF" is appended.
        /// </summary>
        public static uint HexStringToBGRA
        (
            string                            zHexColor,
            string                            zDefault,
            bool                              n255Alpha
        )
        {
            try
            {
                // 0x12345680 becomes 0x123456FF. Any characters after the eighth are dropped
                // first, so a longer string can still pass validation.
                if (n255Alpha)
                    // ____|____|____|____|
                    zHexColor = zHexColor.Substring(0, 8) + "FF";

                zHexColor = ValidateHexString(zHexColor, zDefault);

                return System.Convert.ToUInt32(zHexColor, 16);
            }
            catch
            {
                // As in the ARGB overload, a failure here returns the parsed default.
                return System.Convert.ToUInt32(zDefault, 16);
            }

        }
        
        /// <summary>
        /// Parses as ARGB with alpha forced to FF, so an unparsable string gives opaque black.
        /// </summary>
        public static Color HexStringToColor
        (
            string                            zHexColor
        )
        {
            return ConvertARGBtoColor(HexStringToARGB(zHexColor, "0xFF000000", true));
        }
        
        public static Color HexStringToColor
        (
            string                            zHexColor,
            string                            zDefault,
            bool                              n255Alpha
        )
        {
            // Any alpha handling comes from HexStringToARGB; ConvertARGBtoColor keeps whatever
            // alpha that returns.
            return ConvertARGBtoColor(HexStringToARGB(zHexColor, zDefault, n255Alpha));
        }
        
        /// <summary>
        /// A string starting with "0x00" is read as an index into the system color table, which is
        /// clamped to that table's range. Any other string is read as a color value. A null or
        /// empty string, or any parse failure, yields white.
        /// </summary>
        public static Color NamedHexStringToColor
        (
            string                            zNamedHexColor
        )
        {
            try
            {
                if (String.IsNullOrEmpty(zNamedHexColor)) return Color.White;

                // At most the first ten characters are parsed, so text after 0x and eight digits
                // is ignored. 0x00000005 reads index 5, the sixth table entry. A string shorter
                // than four characters throws in Substring and yields white.
                if (zNamedHexColor.Substring(0, 4) == "0x00")
                    return GetSystemColorByIndex(System.Convert.ToInt32(zNamedHexColor.Substring(0, Math.Min(10, zNamedHexColor.Length)),16)); // System color value
                else
                    return Color.FromArgb(System.Convert.ToInt32(zNamedHexColor.Substring(0, Math.Min(10, zNamedHexColor.Length)), 16)); // Real color value
            }
            catch
            {
                return Color.White;
            }
        }
        #endregion

        public static String ToARGBString
        (
            Color                             color
        )
        {
            string                            zAlpha = System.Convert.ToString(color.A);
            string                            zRed   = System.Convert.ToString(color.R);
            string                            zGreen = System.Convert.ToString(color.G);
            string                            zBlue  = System.Convert.ToString(color.B);

            // Channels are printed as decimal numbers separated by commas, so opaque red gives
            // ARGB: 255,255,0,0.
            return "ARGB: " + zAlpha + "," + zRed + "," + zGreen + "," + zBlue;
        }

        public static String ToARGBString
        (
            uint                              uiARGB
        )
        {
            string                            zAlpha = System.Convert.ToString((uiARGB & 0xFF000000) >> 24);
            string                            zRed   = System.Convert.ToString((uiARGB & 0x00FF0000) >> 16);
            string                            zGreen = System.Convert.ToString((uiARGB & 0x0000FF00) >> 8);
            string                            zBlue  = System.Convert.ToString( uiARGB & 0x000000FF);

            // The uint is read in ARGB order, so it prints the same text as the Color overload
            // does for the value ConvertColorToARGB produces.
            return "ARGB: " + zAlpha + "," + zRed + "," + zGreen + "," + zBlue;
        }

        public static String ToBGRAString
        (
            Color                             color
        )
        {
            string                            zBlue  = System.Convert.ToString(color.B);
            string                            zGreen = System.Convert.ToString(color.G);
            string                            zRed   = System.Convert.ToString(color.R);
            string                            zAlpha = System.Convert.ToString(color.A);

            // Prints in BGRA order, so opaque red gives BGRA: 0,0,255,255.
            return "BGRA: " + zBlue + "," + zGreen + "," + zRed + "," + zAlpha;
        }

        public static String ToBGRAString
        (
            uint                              uiBGRA
        )
        {
            string                            zBlue  = System.Convert.ToString((uiBGRA & 0xFF000000) >> 24);
            string                            zGreen = System.Convert.ToString((uiBGRA & 0x00FF0000) >> 16);
            string                            zRed   = System.Convert.ToString((uiBGRA & 0x0000FF00) >> 8);
            string                            zAlpha = System.Convert.ToString( uiBGRA & 0x000000FF);

            return "BGRA: " + zBlue + "," + zGreen + "," + zRed + "," + zAlpha;
        }

        public static String ToBGRString
        (
            Color                             color
        )
        {
            string                            zBlue  = System.Convert.ToString(color.B);
            string                            zGreen = System.Convert.ToString(color.G);
            string                            zRed   = System.Convert.ToString(color.R);

            // Alpha is left out, so red gives BGR: 0,0,255.
            return "BGR: " + zBlue + "," + zGreen + "," + zRed;
        }

        public static String ToBGRString
        (
            uint                              uiBGRA
        )
        {
            string                            zBlue  = System.Convert.ToString((uiBGRA & 0xFF000000) >> 24);
            string                            zGreen = System.Convert.ToString((uiBGRA & 0x00FF0000) >> 16);
            string                            zRed   = System.Convert.ToString((uiBGRA & 0x0000FF00) >> 8);

            // The input is read as BGRA and its low alpha byte is skipped.
            return "BGR: " + zBlue + "," + zGreen + "," + zRed;
        }

        public static String ToRGBString
        (
            Color                             color
        )
        {
            string                            zRed   = System.Convert.ToString(color.R);
            string                            zGreen = System.Convert.ToString(color.G);
            string                            zBlue  = System.Convert.ToString(color.B);

            // Alpha is left out, so opaque red gives RGB: 255,0,0.
            return "RGB: " + zRed + "," + zGreen + "," + zBlue;
        }

        public static String ToRGBString
        (
            uint                              uiARGB
        )
        {
            string                            zRed   = System.Convert.ToString((uiARGB & 0x00FF0000) >> 16);
            string                            zGreen = System.Convert.ToString((uiARGB & 0x0000FF00) >> 8);
            string                            zBlue  = System.Convert.ToString( uiARGB & 0x000000FF);

            // The uint is read in ARGB order and its top alpha byte is skipped.
            return "RGB: " + zRed + "," + zGreen + "," + zBlue;
        }

        
        /// <summary>
        /// The index is clamped to the table bounds, so an out-of-range index returns the first or
        /// last system color rather than throwing.
        /// </summary>
        public static Color GetSystemColorByIndex
        (
            int index
        )
        {
            if (index < SYSTEMCOLORS_ARRAY_LOWER) index = SYSTEMCOLORS_ARRAY_LOWER;
            if (index > SYSTEMCOLORS_ARRAY_UPPER) index = SYSTEMCOLORS_ARRAY_UPPER;

            // For example, -3 returns ActiveBorder at position 0, and 40 returns WindowText at
            // position 32.
            return m_cSystemColors[index];
        }
        #endregion
    }
}
