/*
 * Reads one colour component out of pixel data and writes one component value back into pixel
 * buffers. The Get… overloads take a colour as a Color, a packed ARGB integer, separate channel
 * values or an array. They return red, green, blue or alpha by name, and otherwise a grayscale
 * value from Colorx.Grayscale. The WriteColorTo… methods work the other way: they take a single
 * value and fill a whole pixel in a byte, float or ushort buffer, zeroing the other colour
 * channels and choosing alpha. The Validate… methods clamp an enum value into the range one family
 * of methods accepts.
 */
using System;
using System.Drawing;

namespace QUAMERA.HMES
{
    /// <summary>
    /// A static holder with no instance state. The only shared state is the public static string
    /// fields, which are set from the resources when the type is first used and which any caller
    /// can reassign because none of them is readonly.
    /// </summary>
    internal static class ColorComponents
    {
        /// <summary>
        /// These two bounds are the values ValidateColorComponentEnum clamps to: Grayscale is 0 and
        /// RGB24 is 9, the lowest and highest members of EColorComponent.
        /// </summary>
        public const EColorComponent ECOLORCOMPONENT_MINIMUM = EColorComponent.Grayscale;
        public const EColorComponent ECOLORCOMPONENT_MAXIMUM = EColorComponent.RGB24;
        /// <summary>
        /// Blue (3) is the upper bound ValidateGRGB24ColorComponentEnum clamps to, and Alpha (4) is
        /// the upper bound of ValidateGRGBA32ColorComponentEnum; the lower bound of both is
        /// Grayscale (0).
        /// </summary>
        public const EColorComponent ECOLORCOMPONENT_GRGB_MAXIMUM = EColorComponent.Blue;
        public const EColorComponent ECOLORCOMPONENT_GRGBA_MAXIMUM = EColorComponent.Alpha;
        /// <summary>
        /// Grayscale has the value 0, so this default also equals default(EColorComponent) and the
        /// value every Validate method returns for a negative input.
        /// </summary>
        public const EColorComponent ECOLORCOMPONENT_DEFAULT = EColorComponent.Grayscale;

        public const Int32 ECOLORCOMPONENT_COUNT = 6;
        /// <summary>
        /// These counts equal the lengths of ColorComponentGRGBList (4) and ColorComponentGRGBAList
        /// (5), and each is one more than the matching maximum enum value because both lists start
        /// at Grayscale = 0.
        /// </summary>
        public const Int32 ECOLORCOMPONENT_GRGB_COUNT = 4;
        public const Int32 ECOLORCOMPONENT_GRGBA_COUNT = 5;

        /// <summary>
        /// Read from the generated resource class during static initialisation, so the text follows
        /// whatever culture the resources resolve for at that moment; later culture changes do not
        /// refresh these fields.
        /// </summary>
        public static String ColorComponentBilevel = Properties.Resources.zColorComponents_Bilevel;
        public static String ColorComponentGrayscale = Properties.Resources.zColorComponents_Grayscale;

        /// <summary>
        /// The order is part of the contract: list index i names the component whose enum value is
        /// i (0 Grayscale, 1 Red, 2 Green, 3 Blue), so a selected index can be cast straight to
        /// EColorComponent. Reordering either the list or the enum breaks that mapping.
        /// </summary>
        public static String[] ColorComponentGRGBList = { Properties.Resources.zColorComponents_Grayscale, Properties.Resources.zColorComponents_Red, Properties.Resources.zColorComponents_Green, Properties.Resources.zColorComponents_Blue};
        /// <summary>
        /// Same index-to-enum rule as the GRGB list, with one more entry: index 4 is Alpha,
        /// matching EColorComponent.Alpha = 4 and ECOLORCOMPONENT_GRGBA_COUNT = 5.
        /// </summary>
        public static String[] ColorComponentGRGBAList = { Properties.Resources.zColorComponents_Grayscale, Properties.Resources.zColorComponents_Red, Properties.Resources.zColorComponents_Green, Properties.Resources.zColorComponents_Blue, Properties.Resources.zColorComponents_Alpha };

        /// <summary>
        /// Three fixed English strings written in the code rather than read from the resources, so
        /// unlike the neighbouring lists they stay the same in every culture. Their indices 0 to 2
        /// are not enum values.
        /// </summary>
        public static String[] ColorComponentAlphaList = { "Default or no Alpha", "Black to Alpha Transparent", "White to Alpha Transparent" };

        /// <summary>
        /// Values 0 to 4 name single channels. 5 and 6 are alpha-keying modes that only the RGBA32
        /// and RGBA64 byte writers handle by name. No switch in this class names 7, 8 or 9, so
        /// those values take the default branch everywhere: a grayscale result when reading and a
        /// gray pixel when writing.
        /// </summary>
        public enum EColorComponent
        {
            /// <summary>
            /// As the zero value, Grayscale is what an unassigned EColorComponent field or array
            /// element holds.
            /// </summary>
            Grayscale = 0,
            Red = 1,
            Green = 2,
            Blue = 3,
            Alpha = 4,
            /// <summary>
            /// BlackToAlpha and WhiteToAlpha are keying modes for writing: the written pixel is
            /// gray, and it becomes fully transparent only when the value is exactly black or
            /// exactly white.
            /// </summary>
            BlackToAlpha = 5,
            WhiteToAlpha = 6,
            /// <summary>
            /// No method here has a case for Ignore, so it behaves like Grayscale in every getter
            /// and writer.
            /// </summary>
            Ignore = 7,

            /// <summary>
            /// RGB16 and RGB24 are the two highest members; RGB24 = 9 is the top of the range
            /// ValidateColorComponentEnum allows.
            /// </summary>
            RGB16 = 8,
            RGB24 = 9
        }

        /// <summary>
        /// An enum variable can hold any Int32 through a cast, so this clamps into 0..9 instead of
        /// rejecting. For example, (EColorComponent)(-3) returns Grayscale and (EColorComponent)12
        /// returns RGB24. Because members 0 to 9 are contiguous, every value that passes both
        /// checks is a defined member.
        /// </summary>
        public static EColorComponent ValidateColorComponentEnum(EColorComponent eColorComponent)
        {
            if ((Int32)eColorComponent < 0)
            {
                return EColorComponent.Grayscale;
            }

            // 9 is RGB24, the largest member. Any value from 10 up, including Int32.MaxValue,
            // clamps to it rather than wrapping.
            if ((Int32)eColorComponent > 9)
            {
                return EColorComponent.RGB24;
            }

            return eColorComponent;
        }

        /// <summary>
        /// Clamps into the four grayscale-and-RGB components, 0..3. Every value above 3 becomes
        /// Blue, not Grayscale, so Alpha (4), BlackToAlpha (5) or RGB24 (9) passed in come back as
        /// Blue. Negative values become Grayscale.
        /// </summary>
        public static EColorComponent ValidateGRGB24ColorComponentEnum(EColorComponent eColorComponent)
        {
            if ((Int32)eColorComponent < 0)
            {
                return EColorComponent.Grayscale;
            }

            // 3 is the value of Blue and equals ECOLORCOMPONENT_GRGB_MAXIMUM. Raise this bound and
            // that constant together if a channel is added to this family.
            if ((Int32)eColorComponent > 3)
            {
                return EColorComponent.Blue;
            }

            return eColorComponent;
        }

        /// <summary>
        /// Clamps into the five components up to and including Alpha, 0..4. BlackToAlpha (5) and
        /// anything higher come back as Alpha; negative values come back as Grayscale.
        /// </summary>
        public static EColorComponent ValidateGRGBA32ColorComponentEnum(EColorComponent eColorComponent)
        {
            if ((Int32)eColorComponent < 0)
            {
                return EColorComponent.Grayscale;
            }

            if ((Int32)eColorComponent > 4)
            {
                return EColorComponent.Alpha;
            }

            return eColorComponent;
        }

        /// <summary>
        /// Returns the chosen channel of a Color as a byte with no scaling. Red, green and blue are
        /// read directly. Every other value, including Alpha, Grayscale and the keying modes, falls
        /// to default and is converted by Colorx.Grayscale with the Intensity method. The colour's
        /// alpha byte is never returned by this GRGB overload.
        /// </summary>
        public static Byte GetGRGB24ColorComponentValue(EColorComponent eColorComponent, Color colorColor)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return colorColor.R;
                    }
                case EColorComponent.Green:
                    {
                        return colorColor.G;
                    }
                case EColorComponent.Blue:
                    {
                        return colorColor.B;
                    }
                default:
                    {
                        // Each overload without a conversion-method parameter fixes the method at
                        // Intensity. Its partner overload is otherwise the same and passes the
                        // caller's choice through instead.
                        return Colorx.Grayscale(colorColor, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// Same selection as the overload above, but the grayscale branch uses the conversion
        /// method the caller passes. Red, green and blue results do not depend on that method.
        /// </summary>
        public static Byte GetGRGB24ColorComponentValue(EColorComponent eColorComponent, Color colorColor, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return colorColor.R;
                    }
                case EColorComponent.Green:
                    {
                        return colorColor.G;
                    }
                case EColorComponent.Blue:
                    {
                        return colorColor.B;
                    }
                default:
                    {
                        return Colorx.Grayscale(colorColor, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// The packed value holds alpha in bits 24 to 31, red in 16 to 23, green in 8 to 15 and
        /// blue in 0 to 7. For 0x80FF4010 the result is 255 for Red, 64 for Green and 16 for Blue.
        /// The alpha byte is not read by any named case here; the whole packed value goes to
        /// Colorx.Grayscale in the default branch.
        /// </summary>
        public static Byte GetGRGB24ColorComponentValue(EColorComponent eColorComponent, UInt32 uiColorARGB)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        // Masking first keeps only the red byte, so after the shift the value is
                        // at most 255 and the cast to Byte loses nothing.
                        return (Byte)((uiColorARGB & 0x00FF0000) >> 16);
                    }
                case EColorComponent.Green:
                    {
                        return (Byte)((uiColorARGB & 0x0000FF00) >> 8);
                    }
                case EColorComponent.Blue:
                    {
                        return (Byte)(uiColorARGB & 0x000000FF);
                    }
                default:
                    {
                        return Colorx.Grayscale(uiColorARGB, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// Packed-ARGB variant that takes the grayscale conversion method from the caller; channel
        /// extraction is identical to the overload above.
        /// </summary>
        public static Byte GetGRGB24ColorComponentValue(EColorComponent eColorComponent, UInt32 uiColorARGB, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return (Byte)((uiColorARGB & 0x00FF0000) >> 16);
                    }
                case EColorComponent.Green:
                    {
                        return (Byte)((uiColorARGB & 0x0000FF00) >> 8);
                    }
                case EColorComponent.Blue:
                    {
                        return (Byte)(uiColorARGB & 0x0000000FF);
                    }
                default:
                    {
                        return Colorx.Grayscale(uiColorARGB, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// The channels arrive as separate bytes, so the named cases just return the matching
        /// argument. Only the default branch computes anything, passing all three bytes to
        /// Colorx.Grayscale.
        /// </summary>
        public static Byte GetGRGB24ColorComponentValue(EColorComponent eColorComponent, Byte bRed, Byte bGreen, Byte bBlue)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return bRed;
                    }
                case EColorComponent.Green:
                    {
                        return bGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return bBlue;
                    }
                default:
                    {
                        return Colorx.Grayscale(bRed, bGreen, bBlue, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// Separate-byte variant with a caller-chosen grayscale method. Alpha and the keying modes
        /// reach the default branch and get a grayscale value.
        /// </summary>
        public static Byte GetGRGB24ColorComponentValue(EColorComponent eColorComponent, Byte bRed, Byte bGreen, Byte bBlue, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return bRed;
                    }
                case EColorComponent.Green:
                    {
                        return bGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return bBlue;
                    }
                default:
                    {
                        return Colorx.Grayscale(bRed, bGreen, bBlue, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// The array is read in red, green, blue order at indices 0, 1 and 2. A named case touches
        /// only its own index, so an array shorter than three throws IndexOutOfRangeException only
        /// for a channel it lacks, and a null array throws NullReferenceException. The default
        /// branch hands the whole array to Colorx.Grayscale.
        /// </summary>
        public static Byte GetGRGB24ColorComponentValue(EColorComponent eColorComponent, Byte[] baRGB)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return baRGB[0];
                    }
                case EColorComponent.Green:
                    {
                        return baRGB[1];
                    }
                case EColorComponent.Blue:
                    {
                        return baRGB[2];
                    }
                default:
                    {
                        return Colorx.Grayscale(baRGB, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// Array variant with a caller-chosen grayscale method; same index layout and same failures
        /// on a short or null array as the overload above.
        /// </summary>
        public static Byte GetGRGB24ColorComponentValue(EColorComponent eColorComponent, Byte[] baRGB, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return baRGB[0];
                    }
                case EColorComponent.Green:
                    {
                        return baRGB[1];
                    }
                case EColorComponent.Blue:
                    {
                        return baRGB[2];
                    }
                default:
                    {
                        return Colorx.Grayscale(baRGB, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// Works on 16-bit channels and returns them at full 16-bit range with no scaling to a
        /// byte, so Red with usRed = 40000 returns 40000. The grayscale branch calls the UInt16
        /// overload of Colorx.Grayscale.
        /// </summary>
        public static UInt16 GetGRGB48ColorComponentValue(EColorComponent eColorComponent, UInt16 usRed, UInt16 usGreen, UInt16 usBlue)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return usRed;
                    }
                case EColorComponent.Green:
                    {
                        return usGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return usBlue;
                    }
                default:
                    {
                        return Colorx.Grayscale(usRed, usGreen, usBlue, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// 16-bit separate-channel variant with a caller-chosen grayscale method. Any component
        /// other than red, green or blue, including Alpha, yields grayscale.
        /// </summary>
        public static UInt16 GetGRGB48ColorComponentValue(EColorComponent eColorComponent, UInt16 usRed, UInt16 usGreen, UInt16 usBlue, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return usRed;
                    }
                case EColorComponent.Green:
                    {
                        return usGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return usBlue;
                    }
                default:
                    {
                        return Colorx.Grayscale(usRed, usGreen, usBlue, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// Reads a 16-bit RGB array at indices 0, 1 and 2 in red, green, blue order; a null or
        /// too-short array throws when the named index is read.
        /// </summary>
        public static UInt16 GetGRGB48ColorComponentValue(EColorComponent eColorComponent, UInt16[] usaRGB)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return usaRGB[0];
                    }
                case EColorComponent.Green:
                    {
                        return usaRGB[1];
                    }
                case EColorComponent.Blue:
                    {
                        return usaRGB[2];
                    }
                default:
                    {
                        return Colorx.Grayscale(usaRGB, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// 16-bit array variant with a caller-chosen grayscale method; index layout as in the
        /// overload above.
        /// </summary>
        public static UInt16 GetGRGB48ColorComponentValue(EColorComponent eColorComponent, UInt16[] usaRGB, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return usaRGB[0];
                    }
                case EColorComponent.Green:
                    {
                        return usaRGB[1];
                    }
                case EColorComponent.Blue:
                    {
                        return usaRGB[2];
                    }
                default:
                    {
                        return Colorx.Grayscale(usaRGB, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// Same selection over 32-bit channels; values pass through unchanged, so the caller
        /// decides what range they use. The default branch calls the UInt32 overload of
        /// Colorx.Grayscale with Intensity.
        /// </summary>
        public static UInt32 GetGRGB96ColorComponentValue(EColorComponent eColorComponent, UInt32 uiRed, UInt32 uiGreen, UInt32 uiBlue)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return uiRed;
                    }
                case EColorComponent.Green:
                    {
                        return uiGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return uiBlue;
                    }
                default:
                    {
                        return Colorx.Grayscale(uiRed, uiGreen, uiBlue, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// 32-bit channel variant with a caller-chosen grayscale method.
        /// </summary>
        public static UInt32 GetGRGB96ColorComponentValue(EColorComponent eColorComponent, UInt32 uiRed, UInt32 uiGreen, UInt32 uiBlue, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return uiRed;
                    }
                case EColorComponent.Green:
                    {
                        return uiGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return uiBlue;
                    }
                default:
                    {
                        return Colorx.Grayscale(uiRed, uiGreen, uiBlue, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// Floating-point channels are returned exactly as given, with no clamping, so values
        /// outside 0 to 1 or NaN pass through for red, green and blue. Only the default branch
        /// converts, using the Single overload of Colorx.Grayscale.
        /// </summary>
        public static Single GetGRGB96FColorComponentValue(EColorComponent eColorComponent, Single fRed, Single fGreen, Single fBlue)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return fRed;
                    }
                case EColorComponent.Green:
                    {
                        return fGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return fBlue;
                    }
                default:
                    {
                        return Colorx.Grayscale(fRed, fGreen, fBlue, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// Floating-point variant with a caller-chosen grayscale method.
        /// </summary>
        public static Single GetGRGB96FColorComponentValue(EColorComponent eColorComponent, Single fRed, Single fGreen, Single fBlue, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return fRed;
                    }
                case EColorComponent.Green:
                    {
                        return fGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return fBlue;
                    }
                default:
                    {
                        return Colorx.Grayscale(fRed, fGreen, fBlue, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// Alpha comes first in the parameter list, then red, green and blue. Alpha is returned
        /// only for EColorComponent.Alpha, and the grayscale branch uses the three colour channels
        /// alone, so alpha never affects a grayscale result.
        /// </summary>
        public static UInt32 GetGRGBA128ColorComponentValue(EColorComponent eColorComponent, UInt32 uiAlpha, UInt32 uiRed, UInt32 uiGreen, UInt32 usBlue)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return uiRed;
                    }
                case EColorComponent.Green:
                    {
                        return uiGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return usBlue;
                    }
                case EColorComponent.Alpha:
                    {
                        return uiAlpha;
                    }
                default:
                    {
                        return Colorx.Grayscale(uiRed, uiGreen, usBlue, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// 32-bit RGBA variant with a caller-chosen grayscale method; parameter order is alpha,
        /// red, green, blue.
        /// </summary>
        public static UInt32 GetGRGBA128ColorComponentValue(EColorComponent eColorComponent, UInt32 uiAlpha, UInt32 uiRed, UInt32 uiGreen, UInt32 uiBlue, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return uiRed;
                    }
                case EColorComponent.Green:
                    {
                        return uiGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return uiBlue;
                    }
                case EColorComponent.Alpha:
                    {
                        return uiAlpha;
                    }
                default:
                    {
                        return Colorx.Grayscale(uiRed, uiGreen, uiBlue, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// Floating-point RGBA selection with alpha as the first argument; all four values are
        /// returned unclamped and the grayscale branch ignores alpha.
        /// </summary>
        public static Single GetGRGBA128FColorComponentValue(EColorComponent eColorComponent, Single fAlpha, Single fRed, Single fGreen, Single fBlue)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return fRed;
                    }
                case EColorComponent.Green:
                    {
                        return fGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return fBlue;
                    }
                case EColorComponent.Alpha:
                    {
                        return fAlpha;
                    }
                default:
                    {
                        return Colorx.Grayscale(fRed, fGreen, fBlue, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// Floating-point RGBA variant with a caller-chosen grayscale method.
        /// </summary>
        public static Single GetGRGBA128FColorComponentValue(EColorComponent eColorComponent, Single fAlpha, Single fRed, Single fGreen, Single fBlue, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return fRed;
                    }
                case EColorComponent.Green:
                    {
                        return fGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return fBlue;
                    }
                case EColorComponent.Alpha:
                    {
                        return fAlpha;
                    }
                default:
                    {
                        return Colorx.Grayscale(fRed, fGreen, fBlue, eGrayscaleConversionMethod);
                    }
            }
        }


        /// <summary>
        /// Differs from the GRGB Color overload only in the Alpha case, which returns colorColor.A
        /// instead of falling to grayscale. Values 5 and above still take the grayscale branch.
        /// </summary>
        public static Byte GetGRGBA32ColorComponentValue(EColorComponent eColorComponent, Color colorColor)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return colorColor.R;
                    }
                case EColorComponent.Green:
                    {
                        return colorColor.G;
                    }
                case EColorComponent.Blue:
                    {
                        return colorColor.B;
                    }
                case EColorComponent.Alpha:
                    {
                        return colorColor.A;
                    }
                default:
                    {
                        return Colorx.Grayscale(colorColor, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// Color-based RGBA variant with a caller-chosen grayscale method.
        /// </summary>
        public static Byte GetGRGBA32ColorComponentValue(EColorComponent eColorComponent, Color colorColor, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return colorColor.R;
                    }
                case EColorComponent.Green:
                    {
                        return colorColor.G;
                    }
                case EColorComponent.Blue:
                    {
                        return colorColor.B;
                    }
                case EColorComponent.Alpha:
                    {
                        return colorColor.A;
                    }
                default:
                    {
                        return Colorx.Grayscale(colorColor, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// Same bit layout as the packed GRGB overload, with alpha in the top byte. For 0x80FF4010
        /// the Alpha case returns 128 (0x80).
        /// </summary>
        public static Byte GetGRGBA32ColorComponentValue(EColorComponent eColorComponent, UInt32 uiColorARGB)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return (Byte)((uiColorARGB & 0x00FF0000) >> 16);
                    }
                case EColorComponent.Green:
                    {
                        return (Byte)((uiColorARGB & 0x0000FF00) >> 8);
                    }
                case EColorComponent.Blue:
                    {
                        return (Byte)(uiColorARGB & 0x000000FF);
                    }
                case EColorComponent.Alpha:
                    {
                        // 0xFF000000 is a uint literal, so the shift is unsigned and the top byte
                        // lands in bits 0 to 7 without sign extension.
                        return (Byte)((uiColorARGB & 0xFF000000) >> 24);
                    }
                default:
                    {
                        return Colorx.Grayscale(uiColorARGB, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// Packed RGBA variant with a caller-chosen grayscale method; channel extraction matches
        /// the overload above.
        /// </summary>
        public static Byte GetGRGBA32ColorComponentValue(EColorComponent eColorComponent, UInt32 uiColorARGB, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return (Byte)((uiColorARGB & 0x00FF0000) >> 16);
                    }
                case EColorComponent.Green:
                    {
                        return (Byte)((uiColorARGB & 0x0000FF00) >> 8);
                    }
                case EColorComponent.Blue:
                    {
                        return (Byte)(uiColorARGB & 0x000000FF);
                    }
                case EColorComponent.Alpha:
                    {
                        return (Byte)((uiColorARGB & 0xFF000000) >> 24);
                    }
                default:
                    {
                        return Colorx.Grayscale(uiColorARGB, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// The scalar overloads take alpha first, but the array overloads below read alpha from
        /// index 3, after red, green and blue, so the two orders must not be swapped when moving
        /// between them.
        /// </summary>
        public static Byte GetGRGBA32ColorComponentValue(EColorComponent eColorComponent, Byte bAlpha, Byte bRed, Byte bGreen, Byte bBlue)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return bRed;
                    }
                case EColorComponent.Green:
                    {
                        return bGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return bBlue;
                    }
                case EColorComponent.Alpha:
                    {
                        return bAlpha;
                    }
                default:
                    {
                        return Colorx.Grayscale(bRed, bGreen, bBlue, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// Separate-byte RGBA variant with a caller-chosen grayscale method.
        /// </summary>
        public static Byte GetGRGBA32ColorComponentValue(EColorComponent eColorComponent, Byte bAlpha, Byte bRed, Byte bGreen, Byte bBlue, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return bRed;
                    }
                case EColorComponent.Green:
                    {
                        return bGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return bBlue;
                    }
                case EColorComponent.Alpha:
                    {
                        return bAlpha;
                    }
                default:
                    {
                        return Colorx.Grayscale(bRed, bGreen, bBlue, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// The array is laid out red, green, blue, alpha at indices 0 to 3. The Alpha case needs at
        /// least four elements, while the colour cases need only as far as their own index.
        /// </summary>
        public static Byte GetGRGBA32ColorComponentValue(EColorComponent eColorComponent, Byte[] baRGBA)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return baRGBA[0];
                    }
                case EColorComponent.Green:
                    {
                        return baRGBA[1];
                    }
                case EColorComponent.Blue:
                    {
                        return baRGBA[2];
                    }
                case EColorComponent.Alpha:
                    {
                        return baRGBA[3];
                    }
                default:
                    {
                        return Colorx.Grayscale(baRGBA, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// Byte-array RGBA variant with a caller-chosen grayscale method; same layout as the
        /// overload above.
        /// </summary>
        public static Byte GetGRGBA32ColorComponentValue(EColorComponent eColorComponent, Byte[] baRGBA, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return baRGBA[0];
                    }
                case EColorComponent.Green:
                    {
                        return baRGBA[1];
                    }
                case EColorComponent.Blue:
                    {
                        return baRGBA[2];
                    }
                case EColorComponent.Alpha:
                    {
                        return baRGBA[3];
                    }
                default:
                    {
                        return Colorx.Grayscale(baRGBA, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// 16-bit RGBA selection returning full-range UInt16 values; alpha is the first argument
        /// and is excluded from the grayscale branch.
        /// </summary>
        public static UInt16 GetGRGBA64ColorComponentValue(EColorComponent eColorComponent, UInt16 usAlpha, UInt16 usRed, UInt16 usGreen, UInt16 usBlue)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return usRed;
                    }
                case EColorComponent.Green:
                    {
                        return usGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return usBlue;
                    }
                case EColorComponent.Alpha:
                    {
                        return usAlpha;
                    }
                default:
                    {
                        return Colorx.Grayscale(usRed, usGreen, usBlue, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// 16-bit RGBA variant with a caller-chosen grayscale method.
        /// </summary>
        public static UInt16 GetGRGBA64ColorComponentValue(EColorComponent eColorComponent, UInt16 usAlpha, UInt16 usRed, UInt16 usGreen, UInt16 usBlue, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return usRed;
                    }
                case EColorComponent.Green:
                    {
                        return usGreen;
                    }
                case EColorComponent.Blue:
                    {
                        return usBlue;
                    }
                case EColorComponent.Alpha:
                    {
                        return usAlpha;
                    }
                default:
                    {
                        return Colorx.Grayscale(usRed, usGreen, usBlue, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// Reads a 16-bit array laid out red, green, blue, alpha at indices 0 to 3; the whole array
        /// goes to Colorx.Grayscale in the default branch.
        /// </summary>
        public static UInt16 GetGRGBA64ColorComponentValue(EColorComponent eColorComponent, UInt16[] usaRGBA)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return usaRGBA[0];
                    }
                case EColorComponent.Green:
                    {
                        return usaRGBA[1];
                    }
                case EColorComponent.Blue:
                    {
                        return usaRGBA[2];
                    }
                case EColorComponent.Alpha:
                    {
                        return usaRGBA[3];
                    }
                default:
                    {
                        return Colorx.Grayscale(usaRGBA, Colorx.EGrayscaleConversionMethod.Intensity);
                    }
            }
        }

        /// <summary>
        /// 16-bit array RGBA variant with a caller-chosen grayscale method.
        /// </summary>
        public static UInt16 GetGRGBA64ColorComponentValue(EColorComponent eColorComponent, UInt16[] usaRGBA, Colorx.EGrayscaleConversionMethod eGrayscaleConversionMethod)
        {
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        return usaRGBA[0];
                    }
                case EColorComponent.Green:
                    {
                        return usaRGBA[1];
                    }
                case EColorComponent.Blue:
                    {
                        return usaRGBA[2];
                    }
                case EColorComponent.Alpha:
                    {
                        return usaRGBA[3];
                    }
                default:
                    {
                        return Colorx.Grayscale(usaRGBA, eGrayscaleConversionMethod);
                    }
            }
        }

        /// <summary>
        /// Writes one 3-byte pixel in blue, green, red order starting at iByteArrayIndex, with the
        /// chosen channel set to bValue and the others zero. For Red, value 200 at index 6 writes
        /// [6]=0, [7]=0, [8]=200. The guards check only the first index, so the caller must leave
        /// room for all three bytes; otherwise the later writes throw IndexOutOfRangeException.
        /// </summary>
        public static void WriteColorToByteArrayBGR24(Byte[] baByteArray, Int32 iByteArrayIndex, Byte bValue, EColorComponent eColorComponent)
        {
            // A null buffer, a negative index or an index past the end returns silently with
            // nothing written and no exception, so a caller cannot tell a skipped write from a
            // done one.
            if (baByteArray == null)
            {
                return;
            }

            if (iByteArrayIndex < 0)
            {
                return;
            }

            if (iByteArrayIndex >= baByteArray.Length)
            {
                return;
            }

            // Because the layout is BGR, the red value goes to the third byte and the blue value
            // to the first.
            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = 0;
                        baByteArray[iByteArrayIndex + 2] = bValue;
                        break;
                    }
                case EColorComponent.Green:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = bValue;
                        baByteArray[iByteArrayIndex + 2] = 0;
                        break;
                    }
                case EColorComponent.Blue:
                    {
                        baByteArray[iByteArrayIndex] = bValue;
                        baByteArray[iByteArrayIndex + 1] = 0;
                        baByteArray[iByteArrayIndex + 2] = 0;
                        break;
                    }
                // Grayscale and every other component, including Alpha and the keying modes, write
                // the same value to all three bytes, giving a neutral gray pixel; for example, 128
                // writes 128, 128, 128.
                default:
                    {
                        baByteArray[iByteArrayIndex] = bValue;
                        baByteArray[iByteArrayIndex + 1] = bValue;
                        baByteArray[iByteArrayIndex + 2] = bValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes one 4-byte pixel in blue, green, red, alpha order. Colour and gray pixels always
        /// get alpha 255, fully opaque. As in the other writers, only the first index is checked,
        /// so four bytes must fit from iByteArrayIndex.
        /// </summary>
        public static void WriteColorToByteArrayBGRA32(Byte[] baByteArray, Int32 iByteArrayIndex, Byte bValue, EColorComponent eColorComponent)
        {
            if (baByteArray == null)
            {
                return;
            }

            if (iByteArrayIndex < 0)
            {
                return;
            }

            if (iByteArrayIndex >= baByteArray.Length)
            {
                return;
            }

            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        // Red goes to offset 2 in BGRA, and offset 3 holds the alpha byte.
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = 0;
                        baByteArray[iByteArrayIndex + 2] = bValue;
                        baByteArray[iByteArrayIndex + 3] = 255;
                        break;
                    }
                case EColorComponent.Green:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = bValue;
                        baByteArray[iByteArrayIndex + 2] = 0;
                        baByteArray[iByteArrayIndex + 3] = 255;
                        break;
                    }
                case EColorComponent.Blue:
                    {
                        baByteArray[iByteArrayIndex] = bValue;
                        baByteArray[iByteArrayIndex + 1] = 0;
                        baByteArray[iByteArrayIndex + 2] = 0;
                        baByteArray[iByteArrayIndex + 3] = 255;
                        break;
                    }
                // Shows the value as opacity over white: the three colour bytes are 255 and the
                // alpha byte is bValue, so 128 gives half-transparent white and 0 gives a fully
                // transparent pixel.
                case EColorComponent.Alpha:
                    {
                        baByteArray[iByteArrayIndex] = 255;
                        baByteArray[iByteArrayIndex + 1] = 255;
                        baByteArray[iByteArrayIndex + 2] = 255;
                        baByteArray[iByteArrayIndex + 3] = bValue;
                        break;
                    }
                // The keying modes have no case in this BGRA writer, so BlackToAlpha and
                // WhiteToAlpha produce an opaque gray pixel here, like Grayscale.
                default:
                    {
                        baByteArray[iByteArrayIndex] = bValue;
                        baByteArray[iByteArrayIndex + 1] = bValue;
                        baByteArray[iByteArrayIndex + 2] = bValue;
                        baByteArray[iByteArrayIndex + 3] = 255;
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes one 3-byte pixel in red, green, blue order, the mirror of the BGR24 writer: red
        /// at offset 0, blue at offset 2. The same early-return guards apply, and three bytes must
        /// fit from the start index.
        /// </summary>
        public static void WriteColorToByteArrayRGB24(Byte[] baByteArray, Int32 iByteArrayIndex, Byte bValue, EColorComponent eColorComponent)
        {
            if (baByteArray == null)
            {
                return;
            }

            if (iByteArrayIndex < 0)
            {
                return;
            }

            if (iByteArrayIndex >= baByteArray.Length)
            {
                return;
            }

            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        baByteArray[iByteArrayIndex] = bValue;
                        baByteArray[iByteArrayIndex + 1] = 0;
                        baByteArray[iByteArrayIndex + 2] = 0;
                        break;
                    }
                case EColorComponent.Green:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = bValue;
                        baByteArray[iByteArrayIndex + 2] = 0;
                        break;
                    }
                case EColorComponent.Blue:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = 0;
                        baByteArray[iByteArrayIndex + 2] = bValue;
                        break;
                    }
                // Any component other than the three colours writes the same byte to all three
                // positions, producing gray.
                default:
                    {
                        baByteArray[iByteArrayIndex] = bValue;
                        baByteArray[iByteArrayIndex + 1] = bValue;
                        baByteArray[iByteArrayIndex + 2] = bValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes a 6-byte pixel of three 16-bit channels in red, green, blue order, each stored
        /// low byte first (little-endian). Only the start index is checked, so six bytes must fit
        /// from iByteArrayIndex.
        /// </summary>
        public static void WriteColorToByteArrayRGB48(Byte[] baByteArray, Int32 iByteArrayIndex, UInt16 usValue, EColorComponent eColorComponent)
        {
            if (baByteArray == null)
            {
                return;
            }

            if (iByteArrayIndex < 0)
            {
                return;
            }

            if (iByteArrayIndex >= baByteArray.Length)
            {
                return;
            }

            // The value is split once before the switch. For 4660 (0x1234), bLow is 0x34 = 52 and
            // bHigh is 0x12 = 18, written as 52 then 18.
            Byte bLow = (Byte)(usValue & 0x00FF);
            Byte bHigh = (Byte)((usValue) >> 8);

            switch (eColorComponent)
            {
                // Red fills bytes 0 and 1 and zeroes the green word (2 and 3) and the blue word (4
                // and 5).
                case EColorComponent.Red:
                    {
                        baByteArray[iByteArrayIndex] = bLow;
                        baByteArray[iByteArrayIndex + 1] = bHigh;

                        baByteArray[iByteArrayIndex + 2] = 0;
                        baByteArray[iByteArrayIndex + 3] = 0;

                        baByteArray[iByteArrayIndex + 4] = 0;
                        baByteArray[iByteArrayIndex + 5] = 0;
                        break;
                    }
                case EColorComponent.Green:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = 0;

                        baByteArray[iByteArrayIndex + 2] = bLow;
                        baByteArray[iByteArrayIndex + 3] = bHigh;

                        baByteArray[iByteArrayIndex + 4] = 0;
                        baByteArray[iByteArrayIndex + 5] = 0;
                        break;
                    }
                case EColorComponent.Blue:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = 0;

                        baByteArray[iByteArrayIndex + 2] = 0;
                        baByteArray[iByteArrayIndex + 3] = 0;

                        baByteArray[iByteArrayIndex + 4] = bLow;
                        baByteArray[iByteArrayIndex + 5] = bHigh;
                        break;
                    }
                // The gray path repeats the low/high pair in all three words, so 4660 writes 52,
                // 18, 52, 18, 52, 18.
                default:
                    {
                        baByteArray[iByteArrayIndex] = bLow;
                        baByteArray[iByteArrayIndex + 1] = bHigh;

                        baByteArray[iByteArrayIndex + 2] = bLow;
                        baByteArray[iByteArrayIndex + 3] = bHigh;

                        baByteArray[iByteArrayIndex + 4] = bLow;
                        baByteArray[iByteArrayIndex + 5] = bHigh;
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes one 4-byte pixel in red, green, blue, alpha order. This is the only 8-bit writer
        /// that handles BlackToAlpha and WhiteToAlpha by name. Four bytes must fit from the start
        /// index.
        /// </summary>
        public static void WriteColorToByteArrayRGBA32(Byte[] baByteArray, Int32 iByteArrayIndex, Byte bValue, EColorComponent eColorComponent)
        {
            if (baByteArray == null)
            {
                return;
            }

            if (iByteArrayIndex < 0)
            {
                return;
            }

            if (iByteArrayIndex >= baByteArray.Length)
            {
                return;
            }

            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        baByteArray[iByteArrayIndex] = bValue;
                        baByteArray[iByteArrayIndex + 1] = 0;
                        baByteArray[iByteArrayIndex + 2] = 0;
                        baByteArray[iByteArrayIndex + 3] = 255;
                        break;
                    }
                case EColorComponent.Green:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = bValue;
                        baByteArray[iByteArrayIndex + 2] = 0;
                        baByteArray[iByteArrayIndex + 3] = 255;
                        break;
                    }
                case EColorComponent.Blue:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = 0;
                        baByteArray[iByteArrayIndex + 2] = bValue;
                        baByteArray[iByteArrayIndex + 3] = 255;
                        break;
                    }
                // Alpha gives white colour bytes with bValue as opacity, so a mask value of 0
                // yields transparent white and 255 opaque white.
                case EColorComponent.Alpha:
                    {
                        baByteArray[iByteArrayIndex] = 255;
                        baByteArray[iByteArrayIndex + 1] = 255;
                        baByteArray[iByteArrayIndex + 2] = 255;
                        baByteArray[iByteArrayIndex + 3] = bValue;
                        break;
                    }
                // Writes the value as gray and keys out exact black only. Value 0 gives (0, 0, 0,
                // 0), fully transparent; value 1 gives (1, 1, 1, 255), fully opaque. No value
                // yields partial alpha.
                case EColorComponent.BlackToAlpha:
                    {
                        baByteArray[iByteArrayIndex] = bValue;
                        baByteArray[iByteArrayIndex + 1] = bValue;
                        baByteArray[iByteArrayIndex + 2] = bValue;

                        if (bValue == 0)
                        {
                            baByteArray[iByteArrayIndex + 3] = 0;
                        }
                        else
                        {
                            baByteArray[iByteArrayIndex + 3] = 255;
                        }
                        break;
                    }
                // Writes the value as gray and keys out exact white only. 255 gives (255, 255,
                // 255, 0); 254 gives (254, 254, 254, 255), fully opaque.
                case EColorComponent.WhiteToAlpha:
                    {
                        baByteArray[iByteArrayIndex] = bValue;
                        baByteArray[iByteArrayIndex + 1] = bValue;
                        baByteArray[iByteArrayIndex + 2] = bValue;

                        if (bValue == 255)
                        {
                            baByteArray[iByteArrayIndex + 3] = 0;
                        }
                        else
                        {
                            baByteArray[iByteArrayIndex + 3] = 255;
                        }
                        break;
                    }
                // Grayscale, Ignore, RGB16, RGB24 and any other value write an opaque gray pixel.
                default:
                    {
                        baByteArray[iByteArrayIndex] = bValue;
                        baByteArray[iByteArrayIndex + 1] = bValue;
                        baByteArray[iByteArrayIndex + 2] = bValue;
                        baByteArray[iByteArrayIndex + 3] = 255;
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes an 8-byte pixel of four 16-bit words, red, green, blue, alpha, each low byte
        /// first. An opaque alpha is written as bytes 255, 255, which is 65535. The guard checks
        /// only the start index, so eight bytes must fit after it.
        /// </summary>
        public static void WriteColorToByteArrayRGBA64(Byte[] baByteArray, Int32 iByteArrayIndex, UInt16 usValue, EColorComponent eColorComponent)
        {
            if (baByteArray == null)
            {
                return;
            }

            if (iByteArrayIndex < 0)
            {
                return;
            }

            if (iByteArrayIndex >= baByteArray.Length)
            {
                return;
            }

            // Same little-endian split as the RGB48 writer; 4660 becomes 52 then 18.
            Byte bLow = (Byte)(usValue & 0x00FF);
            Byte bHigh = (Byte)((usValue) >> 8);

            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        baByteArray[iByteArrayIndex] = bLow;
                        baByteArray[iByteArrayIndex + 1] = bHigh;

                        baByteArray[iByteArrayIndex + 2] = 0;
                        baByteArray[iByteArrayIndex + 3] = 0;

                        baByteArray[iByteArrayIndex + 4] = 0;
                        baByteArray[iByteArrayIndex + 5] = 0;

                        baByteArray[iByteArrayIndex + 6] = 255;
                        baByteArray[iByteArrayIndex + 7] = 255;
                        break;
                    }
                case EColorComponent.Green:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = 0;

                        baByteArray[iByteArrayIndex + 2] = bLow;
                        baByteArray[iByteArrayIndex + 3] = bHigh;

                        baByteArray[iByteArrayIndex + 4] = 0;
                        baByteArray[iByteArrayIndex + 5] = 0;

                        baByteArray[iByteArrayIndex + 6] = 255;
                        baByteArray[iByteArrayIndex + 7] = 255;
                        break;
                    }
                case EColorComponent.Blue:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = 0;

                        baByteArray[iByteArrayIndex + 2] = 0;
                        baByteArray[iByteArrayIndex + 3] = 0;

                        baByteArray[iByteArrayIndex + 4] = bLow;
                        baByteArray[iByteArrayIndex + 5] = bHigh;

                        baByteArray[iByteArrayIndex + 6] = 255;
                        baByteArray[iByteArrayIndex + 7] = 255;
                        break;
                    }
                // The three colour words are zero and the alpha word carries the value, so opacity
                // follows usValue while the colour stays black.
                case EColorComponent.Alpha:
                    {
                        baByteArray[iByteArrayIndex] = 0;
                        baByteArray[iByteArrayIndex + 1] = 0;

                        baByteArray[iByteArrayIndex + 2] = 0;
                        baByteArray[iByteArrayIndex + 3] = 0;

                        baByteArray[iByteArrayIndex + 4] = 0;
                        baByteArray[iByteArrayIndex + 5] = 0;

                        baByteArray[iByteArrayIndex + 6] = bLow;
                        baByteArray[iByteArrayIndex + 7] = bHigh;
                        break;
                    }
                // Writes the 16-bit value as gray in all three colour words. The alpha word is 0
                // only when usValue is exactly 0, and otherwise 65535; for example, 1 gives an
                // opaque near-black pixel.
                case EColorComponent.BlackToAlpha:
                    {
                        baByteArray[iByteArrayIndex] = bLow;
                        baByteArray[iByteArrayIndex + 1] = bHigh;

                        baByteArray[iByteArrayIndex + 2] = bLow;
                        baByteArray[iByteArrayIndex + 3] = bHigh;

                        baByteArray[iByteArrayIndex + 4] = bLow;
                        baByteArray[iByteArrayIndex + 5] = bHigh;

                        // The two checks test the same condition and each sets one byte of the
                        // alpha word, so both bytes are always 0 together or 255 together.
                        if (usValue == 0)
                        {
                            baByteArray[iByteArrayIndex + 6] = 0;
                        }
                        else
                        {
                            baByteArray[iByteArrayIndex + 6] = 255;
                        }

                        if (usValue == 0)
                        {
                            baByteArray[iByteArrayIndex + 7] = 0;
                        }
                        else
                        {
                            baByteArray[iByteArrayIndex + 7] = 255;
                        }
                        break;
                    }
                // Writes the value as gray and sets the alpha word to 0 only for exact 16-bit
                // white, 65535; 65534 stays fully opaque.
                case EColorComponent.WhiteToAlpha:
                    {
                        baByteArray[iByteArrayIndex] = bLow;
                        baByteArray[iByteArrayIndex + 1] = bHigh;

                        baByteArray[iByteArrayIndex + 2] = bLow;
                        baByteArray[iByteArrayIndex + 3] = bHigh;

                        baByteArray[iByteArrayIndex + 4] = bLow;
                        baByteArray[iByteArrayIndex + 5] = bHigh;

                        // Both alpha bytes follow the same test, so the alpha word is either 0 or
                        // 65535, never a partial value.
                        if (usValue == 65535)
                        {
                            baByteArray[iByteArrayIndex + 6] = 0;
                        }
                        else
                        {
                            baByteArray[iByteArrayIndex + 6] = 255;
                        }

                        if (usValue == 65535)
                        {
                            baByteArray[iByteArrayIndex + 7] = 0;
                        }
                        else
                        {
                            baByteArray[iByteArrayIndex + 7] = 255;
                        }
                        break;
                    }
                // Gray in all three colour words with an opaque alpha word, for Grayscale and
                // every other value without a case here.
                default:
                    {
                        baByteArray[iByteArrayIndex] = bLow;
                        baByteArray[iByteArrayIndex + 1] = bHigh;

                        baByteArray[iByteArrayIndex + 2] = bLow;
                        baByteArray[iByteArrayIndex + 3] = bHigh;

                        baByteArray[iByteArrayIndex + 4] = bLow;
                        baByteArray[iByteArrayIndex + 5] = bHigh;

                        baByteArray[iByteArrayIndex + 6] = 255;
                        baByteArray[iByteArrayIndex + 7] = 255;
                        break;
                    }
            }
        }

        /// <summary>
        /// Despite the RGB name, each pixel takes four floats: red, green, blue, and a fourth set
        /// to 1.0. The index counts floats, not bytes, and four floats must fit after it. For Red,
        /// 0.5 at index 8 writes 0.5, 0, 0, 1 into elements 8 to 11.
        /// </summary>
        public static void WriteColorToFloatArrayRGB128Float(Single[] faFloatArray, Int32 iFloatArrayIndex, Single fValue, EColorComponent eColorComponent)
        {
            if (faFloatArray == null)
            {
                return;
            }

            if (iFloatArrayIndex < 0)
            {
                return;
            }

            if (iFloatArrayIndex >= faFloatArray.Length)
            {
                return;
            }

            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        faFloatArray[iFloatArrayIndex] = fValue;
                        faFloatArray[iFloatArrayIndex + 1] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 2] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 3] = 1.0f;
                        break;
                    }
                case EColorComponent.Green:
                    {
                        faFloatArray[iFloatArrayIndex] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 1] = fValue;
                        faFloatArray[iFloatArrayIndex + 2] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 3] = 1.0f;
                        break;
                    }
                case EColorComponent.Blue:
                    {
                        faFloatArray[iFloatArrayIndex] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 1] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 2] = fValue;
                        faFloatArray[iFloatArrayIndex + 3] = 1.0f;
                        break;
                    }
                case EColorComponent.Alpha:
                    {
                        faFloatArray[iFloatArrayIndex] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 1] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 2] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 3] = 1.0f;
                        break;
                    }
                // The gray path copies fValue unchanged into all three colour slots; no range is
                // enforced, so values above 1.0 stay as given.
                default:
                    {
                        faFloatArray[iFloatArrayIndex] = fValue;
                        faFloatArray[iFloatArrayIndex + 1] = fValue;
                        faFloatArray[iFloatArrayIndex + 2] = fValue;
                        faFloatArray[iFloatArrayIndex + 3] = 1.0f;
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes four floats, red, green, blue, alpha, with alpha 1.0 for colour and gray pixels.
        /// Values are stored as given, with no clamping.
        /// </summary>
        public static void WriteColorToFloatArrayRGBA128Float(Single[] faFloatArray, Int32 iFloatArrayIndex, Single fValue, EColorComponent eColorComponent)
        {
            if (faFloatArray == null)
            {
                return;
            }

            if (iFloatArrayIndex < 0)
            {
                return;
            }

            if (iFloatArrayIndex >= faFloatArray.Length)
            {
                return;
            }

            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        faFloatArray[iFloatArrayIndex] = fValue;
                        faFloatArray[iFloatArrayIndex + 1] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 2] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 3] = 1.0f;
                        break;
                    }
                case EColorComponent.Green:
                    {
                        faFloatArray[iFloatArrayIndex] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 1] = fValue;
                        faFloatArray[iFloatArrayIndex + 2] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 3] = 1.0f;
                        break;
                    }
                case EColorComponent.Blue:
                    {
                        faFloatArray[iFloatArrayIndex] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 1] = 0.0f;
                        faFloatArray[iFloatArrayIndex + 2] = fValue;
                        faFloatArray[iFloatArrayIndex + 3] = 1.0f;
                        break;
                    }
                // Alpha writes black with fValue as the alpha component, so 0.25 gives (0, 0, 0,
                // 0.25).
                case EColorComponent.Alpha:
                    {
                        faFloatArray[iFloatArrayIndex] = 0;
                        faFloatArray[iFloatArrayIndex + 1] = 0;
                        faFloatArray[iFloatArrayIndex + 2] = 0;
                        faFloatArray[iFloatArrayIndex + 3] = fValue;
                        break;
                    }
                default:
                    {
                        faFloatArray[iFloatArrayIndex] = fValue;
                        faFloatArray[iFloatArrayIndex + 1] = fValue;
                        faFloatArray[iFloatArrayIndex + 2] = fValue;
                        faFloatArray[iFloatArrayIndex + 3] = 1.0f;
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes three 16-bit elements, red, green, blue, directly into a UInt16 buffer, so no
        /// byte splitting is needed. The index counts elements, and three must fit after it.
        /// </summary>
        public static void WriteColorToUShortArrayRGB48(UInt16[] usaUShortArray, Int32 iUShortArrayIndex, UInt16 usValue, EColorComponent eColorComponent)
        {
            if (usaUShortArray == null)
            {
                return;
            }

            if (iUShortArrayIndex < 0)
            {
                return;
            }

            if (iUShortArrayIndex >= usaUShortArray.Length)
            {
                return;
            }

            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        usaUShortArray[iUShortArrayIndex] = usValue;
                        usaUShortArray[iUShortArrayIndex + 1] = 0;
                        usaUShortArray[iUShortArrayIndex + 2] = 0;
                        break;
                    }
                case EColorComponent.Green:
                    {
                        usaUShortArray[iUShortArrayIndex] = 0;
                        usaUShortArray[iUShortArrayIndex + 1] = usValue;
                        usaUShortArray[iUShortArrayIndex + 2] = 0;
                        break;
                    }
                case EColorComponent.Blue:
                    {
                        usaUShortArray[iUShortArrayIndex] = 0;
                        usaUShortArray[iUShortArrayIndex + 1] = 0;
                        usaUShortArray[iUShortArrayIndex + 2] = usValue;
                        break;
                    }
                // Grayscale and every other value write the same word to all three elements,
                // giving gray.
                default:
                    {
                        usaUShortArray[iUShortArrayIndex] = usValue;
                        usaUShortArray[iUShortArrayIndex + 1] = usValue;
                        usaUShortArray[iUShortArrayIndex + 2] = usValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Writes four 16-bit elements, red, green, blue, alpha, with 65535 as the opaque alpha for
        /// colour and gray pixels. The guard checks only the start index, so four elements must fit
        /// after it.
        /// </summary>
        public static void WriteColorToUShortArrayRGBA64(UInt16[] usaUShortArray, Int32 iUShortArrayIndex, UInt16 usValue, EColorComponent eColorComponent)
        {
            if (usaUShortArray == null)
            {
                return;
            }

            if (iUShortArrayIndex < 0)
            {
                return;
            }

            if (iUShortArrayIndex >= usaUShortArray.Length)
            {
                return;
            }

            switch (eColorComponent)
            {
                case EColorComponent.Red:
                    {
                        usaUShortArray[iUShortArrayIndex] = usValue;
                        usaUShortArray[iUShortArrayIndex + 1] = 0;
                        usaUShortArray[iUShortArrayIndex + 2] = 0;
                        usaUShortArray[iUShortArrayIndex + 3] = 65535;
                        break;
                    }
                case EColorComponent.Green:
                    {
                        usaUShortArray[iUShortArrayIndex] = 0;
                        usaUShortArray[iUShortArrayIndex + 1] = usValue;
                        usaUShortArray[iUShortArrayIndex + 2] = 0;
                        usaUShortArray[iUShortArrayIndex + 3] = 65535;
                        break;
                    }
                case EColorComponent.Blue:
                    {
                        usaUShortArray[iUShortArrayIndex] = 0;
                        usaUShortArray[iUShortArrayIndex + 1] = 0;
                        usaUShortArray[iUShortArrayIndex + 2] = usValue;
                        usaUShortArray[iUShortArrayIndex + 3] = 65535;
                        break;
                    }
                // Alpha writes black with usValue as the alpha element, so 32768 gives roughly
                // half opacity.
                case EColorComponent.Alpha:
                    {
                        usaUShortArray[iUShortArrayIndex] = 0;
                        usaUShortArray[iUShortArrayIndex + 1] = 0;
                        usaUShortArray[iUShortArrayIndex + 2] = 0;
                        usaUShortArray[iUShortArrayIndex + 3] = usValue;
                        break;
                    }
                // Any component other than the four named ones, including the keying modes, writes
                // an opaque gray pixel with usValue in all three colour elements.
                default:
                    {
                        usaUShortArray[iUShortArrayIndex] = usValue;
                        usaUShortArray[iUShortArrayIndex + 1] = usValue;
                        usaUShortArray[iUShortArrayIndex + 2] = usValue;
                        usaUShortArray[iUShortArrayIndex + 3] = 65535;
                        break;
                    }
            }
        }
    }
}
