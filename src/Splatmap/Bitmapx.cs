/*
 * Rescales and recombines 32-bit ARGB splatmap bitmaps in place, pixel by pixel, so that the
 * planes each method counts add up to at most 255. Each public method checks for nulls, the pixel
 * format and matching sizes, and returns false on any mismatch. It then locks every bitmap it
 * touches, copies the locked bytes into managed arrays, rewrites them four bytes at a time, copies
 * them back and unlocks in a finally block. The Normalize methods only scale over-full pixels. The
 * SplatBlend methods pick a rule from Common.ESplatBlendMode to fit the mask planes into 255, then
 * write the leftover weight into a separate base or K bitmap as a gray level. Failures inside the
 * pixel work are reported through ErrorManager.SetError and also return false.
 */
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
namespace QUAMERA.HMES.Splatmap
{
    /// <summary>
    /// This class defines methods used to manipulate bitmaps.
    /// </summary>
    internal static class Bitmapx
    {
        /*---------------------------------------------------------------
        /             NormalizeRGB - f(cBitmap)
        /---------------------------------------------------------------
        /
        / This method normalizes an RGB 32-bit bitmap.  The existing
        / content of the bitmap is replaced by new content modified such
        / that the sum of the individual planes will never exceed
        / 255.
        /
        / Example:  If the bitmap contains the code 200, 200, 200
        / then it is changed to 85, 85, 85.
        /
        /---------------------------------------------------------------*/
        public static bool NormalizeRGB(ref Bitmap cBitmap)
        {
            // Null input and any format other than 32bpp ARGB are refused with false before
            // anything is locked. This guarantees the fixed four-byte step of the loop below
            // matches the data.
            if (cBitmap == null) { return false; }
            if (cBitmap.PixelFormat != PixelFormat.Format32bppArgb) { return false; }
            float Ch1, Ch2, Ch3, Sum, Factor;
            BitmapData cBitmapData = null;
            try
            {
                int imageWidth = cBitmap.Width;
                int imageHeight = cBitmap.Height;
                Rectangle rectangle = new Rectangle(0, 0, imageWidth, imageHeight);
                // The whole image is locked for reading and writing in its own format. The lock is
                // released in the finally block whether or not the loop succeeds.
                cBitmapData = cBitmap.LockBits(rectangle, ImageLockMode.ReadWrite, cBitmap.PixelFormat);
                // Stride times height gives the byte count of all locked rows. At four bytes per
                // pixel in this format, the loop visits each pixel once.
                int bytesTotal = cBitmapData.Stride * imageHeight;
                byte[] Pixels = new byte[bytesTotal];
                IntPtr pointer = cBitmapData.Scan0;
                // Pixels are edited in a managed copy and written back in one block only after the
                // loop. An exception during the loop therefore leaves the bitmap as it was.
                Marshal.Copy(pointer, Pixels, 0, bytesTotal);
                int Index = 0, ChannelsTotal = 4;
                while (Index < bytesTotal)
                {
                    // GDI+ stores 32bpp ARGB pixels as blue, green, red, alpha in memory, so Ch3
                    // is blue, Ch2 green and Ch1 red. The alpha byte is never read or changed
                    // here.
                    Ch3 = Pixels[Index + 0];
                    Ch2 = Pixels[Index + 1];
                    Ch1 = Pixels[Index + 2];
                    Sum = Ch3 + Ch2 + Ch1;
                    // Pixels whose three planes sum to 255 or less, including all-black ones, are
                    // left untouched. As a result, the division below never sees a zero sum.
                    if (Sum > 255)
                    {
                        // All planes are multiplied by the same factor, which keeps their ratios.
                        // Example: 200, 100, 60 sums to 360 with factor about 0.708, giving 141.7,
                        // 70.8 and 42.5. The byte casts truncate these to 141, 70 and 42, so the
                        // new sum can land a little under 255 (253 here).
                        Factor = 255 / Sum;
                        Ch3 = Ch3 * Factor; Ch2 = Ch2 * Factor; Ch1 = Ch1 * Factor;
                        Pixels[Index + 0] = (byte)Ch3;
                        Pixels[Index + 1] = (byte)Ch2;
                        Pixels[Index + 2] = (byte)Ch1;
                    }
                    Index += ChannelsTotal;
                }
                Marshal.Copy(Pixels, 0, pointer, bytesTotal);
                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception, such as a failed lock or copy, is reported through ErrorManager
                // with the bitmap-modify message and turned into a false result. The finally block
                // still runs afterwards.
                ErrorManager.SetError(Resources.z_Error_BitmapModifyError, ex);
                return false;
            }
            finally
            {
                // cBitmapData stays null if LockBits threw, so UnlockBits is only called on a
                // bitmap that was actually locked.
                if (cBitmapData != null) { cBitmap.UnlockBits(cBitmapData); }
            }
        }

        /*---------------------------------------------------------------
        /             NormalizeRGBA - f(cBitmap)
        /---------------------------------------------------------------
        /
        / This method normalizes an RGBA 32-bit bitamp.  The existing
        / content of the bitmap is replaced by new content modified such
        / that the sum of the individual planes will never exceed
        / 255.
        /
        / Example:  If the bitamp contains the code 200, 200, 200, 200
        / then it is changed to 63, 63, 63, 63.
        /
        /---------------------------------------------------------------*/
        public static bool NormalizeRGBA(ref Bitmap cBitmap)
        {
            if (cBitmap == null) { return false; }
            if (cBitmap.PixelFormat != PixelFormat.Format32bppArgb) { return false; }
            float Ch1, Ch2, Ch3, Ch4, Sum, Factor;
            BitmapData cBitmapData = null;
            try
            {
                int imageWidth = cBitmap.Width;
                int imageHeight = cBitmap.Height;
                Rectangle rectangle = new Rectangle(0, 0, imageWidth, imageHeight);
                cBitmapData = cBitmap.LockBits(rectangle, ImageLockMode.ReadWrite, cBitmap.PixelFormat);
                int bytesTotal = cBitmapData.Stride * imageHeight;
                byte[] Pixels = new byte[bytesTotal];
                IntPtr pointer = cBitmapData.Scan0;
                Marshal.Copy(pointer, Pixels, 0, bytesTotal);
                int Index = 0, ChannelsTotal = 4;
                while (Index < bytesTotal)
                {
                    // Unlike NormalizeRGB, the alpha byte at offset 3 counts as a fourth plane and
                    // is scaled with the other three.
                    Ch4 = Pixels[Index + 0];
                    Ch3 = Pixels[Index + 1];
                    Ch2 = Pixels[Index + 2];
                    Ch1 = Pixels[Index + 3];
                    // Example: 200 in all four bytes sums to 800, giving factor 0.31875. Each byte
                    // becomes 63.75, truncated to 63, for a new sum of 252.
                    Sum = Ch4 + Ch3 + Ch2 + Ch1;
                    if (Sum > 255)
                    {
                        Factor = 255 / Sum;
                        Ch4 = Ch4 * Factor; Ch3 = Ch3 * Factor; Ch2 = Ch2 * Factor; Ch1 = Ch1 * Factor;
                        Pixels[Index + 0] = (byte)Ch4;
                        Pixels[Index + 1] = (byte)Ch3;
                        Pixels[Index + 2] = (byte)Ch2;
                        Pixels[Index + 3] = (byte)Ch1;
                    }
                    Index += ChannelsTotal;
                }
                Marshal.Copy(Pixels, 0, pointer, bytesTotal);
                return true;
            }
            catch (System.Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapModifyError, ex);
                return false;
            }
            finally
            {
                if (cBitmapData != null) { cBitmap.UnlockBits(cBitmapData); }
            }
        }

        /*---------------------------------------------------------------
        /             SplatBlendRGB - f(eSplatBlendMode, cBitmapMasks, cBitmapBase)
        /---------------------------------------------------------------
        /
        / This method calculates an overlaying and its coinciding base
        / layer gyven sipla, blending and ombre parameters that govern the
        / manipulation.
        /
        / Upon completion the mask bitmap is overwritten with the overlay
        / results and the base layer is the complement of the mask.
        /
        /---------------------------------------------------------------*/
        public static bool SplatBlendRGB(Common.ESplatBlendMode eSplatBlendMode, ref Bitmap bitmapMasks, ref Bitmap bitmapBase)
        {
            // Both bitmaps must be non-null, 32bpp ARGB and the same size, because one byte count
            // and one index walk both arrays together.
            if (bitmapMasks == null) { return false; }
            if (bitmapBase == null) { return false; }
            if (bitmapMasks.PixelFormat != PixelFormat.Format32bppArgb) { return false; }
            if (bitmapBase.PixelFormat != PixelFormat.Format32bppArgb) { return false; }
            if (bitmapMasks.Width != bitmapBase.Width) { return false; }
            if (bitmapMasks.Height != bitmapBase.Height) { return false; }
            float Ch1, Ch2, Ch3, Sum, Max, Alpha;
            BitmapData bitmapDataMasks = null, bitmapDataBase = null;
            try
            {
                int imageWidth = bitmapMasks.Width;
                int imageHeight = bitmapMasks.Height;
                Rectangle rectangle = new Rectangle(0, 0, imageWidth, imageHeight);
                bitmapDataMasks = bitmapMasks.LockBits(rectangle, ImageLockMode.ReadWrite, bitmapMasks.PixelFormat);
                // The base is locked second. If that lock throws, the finally block still unlocks
                // the mask, since its BitmapData is already set.
                bitmapDataBase = bitmapBase.LockBits(rectangle, ImageLockMode.ReadWrite, bitmapBase.PixelFormat);
                // The mask's stride sizes both arrays, which relies on the equal width and format
                // checked above.
                int bytesTotal = bitmapDataMasks.Stride * imageHeight;
                byte[] MaskPixels = new byte[bytesTotal];
                IntPtr pointerMask = bitmapDataMasks.Scan0;
                Marshal.Copy(pointerMask, MaskPixels, 0, bytesTotal);
                byte[] BasePixels = new byte[bytesTotal];
                IntPtr pointerBase = bitmapDataBase.Scan0;
                Marshal.Copy(pointerBase, BasePixels, 0, bytesTotal);
                int Index = 0, ChannelsTotal = 4;
                while (Index < bytesTotal)
                {
                    // Here Ch1 is byte 0 (blue in GDI+ order), Ch2 byte 1 and Ch3 byte 2 (red).
                    // The Priority and Solid rules below rank the planes through these names.
                    Ch1 = MaskPixels[Index + 0];
                    Ch2 = MaskPixels[Index + 1];
                    Ch3 = MaskPixels[Index + 2];
                    #region Planetint
                    // This switch rewrites the mask pixel and leaves Ch1 to Ch3 holding the final
                    // plane values, which the second switch uses for the base pixel. An enum value
                    // outside the three cases leaves the mask pixel unchanged.
                    switch (eSplatBlendMode)
                    {
                        // Retain blended image.  Just clip any overage.
                        case Common.ESplatBlendMode.Blend:
                            // Blend scales the three planes by 255/Sum, as NormalizeRGB does. The
                            // mask alpha is forced to 255 only when scaling happens; a pixel
                            // summing to 255 or less stays exactly as read, alpha included.
                            Sum = Ch1 + Ch2 + Ch3;
                            if (Sum > 255)
                            {
                                Alpha = 255 / Sum;
                                Ch1 = Ch1 * Alpha; Ch2 = Ch2 * Alpha; Ch3 = Ch3 * Alpha;
                                MaskPixels[Index + 0] = (byte)Ch1;
                                MaskPixels[Index + 1] = (byte)Ch2;
                                MaskPixels[Index + 2] = (byte)Ch3;
                                MaskPixels[Index + 3] = 255;
                            }
                            break;
                        // Bleed RED into the overage, then GREEN, then any remaining goes to BLUE.
                        case Common.ESplatBlendMode.Priority:
                            Sum = Ch1 + Ch2 + Ch3;
                            if (Sum > 255)
                            {
                                // Priority keeps byte 2 whole, caps byte 1 to what byte 2 leaves
                                // under 255, and gives byte 0 only the remainder. Example: bytes
                                // 200, 100, 150 sum to 450. Byte 1 may take up to 105 and keeps
                                // its 100; byte 0 may take 255 - 250 = 5 and drops from 200 to 5.
                                Max = 255 - Ch3;
                                if (Ch2 > Max)
                                {
                                    Ch2 = Max;
                                    MaskPixels[Index + 1] = (byte)Ch2;
                                }
                                // Max cannot go negative here, because Ch3 is at most 255 and Ch2
                                // was just capped to 255 - Ch3.
                                Max = 255 - (Ch3 + Ch2);
                                if (Ch1 > Max)
                                {
                                    Ch1 = Max;
                                    MaskPixels[Index + 0] = (byte)Ch1;
                                }
                            }
                            // This line sits outside the if, so every Priority pixel gets an
                            // opaque mask alpha whether it was clipped or not.
                            MaskPixels[Index + 3] = 255;
                            break;
                        // Each pixel contains the most dominant color value.
                        case Common.ESplatBlendMode.Solid:
                            // Ties go to byte 2 first, then byte 1, so an all-zero pixel becomes
                            // 255 in byte 2. Byte 0 wins only when strictly greater than both
                            // others. Example: bytes 200, 100, 150 become 255, 0, 0.
                            if ((Ch3 >= Ch2) && (Ch3 >= Ch1)) { Ch3 = 255; Ch2 = 0; Ch1 = 0; }
                            else if ((Ch2 >= Ch3) && (Ch2 >= Ch1)) { Ch3 = 0; Ch2 = 255; Ch1 = 0; }
                            else { Ch3 = 0; Ch2 = 0; Ch1 = 255; }
                            MaskPixels[Index + 0] = (byte)Ch1;
                            MaskPixels[Index + 1] = (byte)Ch2;
                            MaskPixels[Index + 2] = (byte)Ch3;
                            MaskPixels[Index + 3] = 255;
                            break;
                    }
                    #endregion
                    #region OmbreBaseFunctionalityDefaultFusion
                    // The base pixel is a gray level for the weight the mask leaves unused. It is
                    // computed from the Ch values after the first switch, not from the bytes as
                    // first read.
                    switch (eSplatBlendMode)
                    {
                        case Common.ESplatBlendMode.Blend:
                        case Common.ESplatBlendMode.Priority:
                        default:
                            // Example: an unclipped mask pixel 50, 60, 70 sums to 180, so each
                            // color byte of the base becomes 75 with opaque alpha. Any pixel
                            // summing to 255 or more, as every clipped one does, gives black.
                            // Because the floats are summed before truncation, a scaled pixel
                            // still gets base 0 even when its stored bytes add to 253.
                            Sum = Ch1 + Ch2 + Ch3;
                            if (Sum >= 255) { Alpha = 0; }
                            else { Alpha = 255 - Sum; }
                            BasePixels[Index + 0] = (byte)Alpha;
                            BasePixels[Index + 1] = (byte)Alpha;
                            BasePixels[Index + 2] = (byte)Alpha;
                            BasePixels[Index + 3] = 255;
                            break;
                        // Solid does not use the complement: every base pixel becomes opaque
                        // white, whatever the mask holds.
                        case Common.ESplatBlendMode.Solid:
                            BasePixels[Index + 0] = 255;
                            BasePixels[Index + 1] = 255;
                            BasePixels[Index + 2] = 255;
                            BasePixels[Index + 3] = 255;
                            break;
                    }
                    #endregion
                    Index += ChannelsTotal;
                }
                // Both arrays are written back only after the whole loop, so an exception mid-loop
                // leaves both bitmaps unchanged.
                Marshal.Copy(MaskPixels, 0, pointerMask, bytesTotal);
                Marshal.Copy(BasePixels, 0, pointerBase, bytesTotal);
                return true;
            }
            catch (System.Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapModifyError, ex);
                return false;
            }
            finally
            {
                if (bitmapDataMasks != null) { bitmapMasks.UnlockBits(bitmapDataMasks); }
                if (bitmapDataBase != null) { bitmapBase.UnlockBits(bitmapDataBase); }
            }
        }

        /*---------------------------------------------------------------
        /             SplatBlendRGBA - f(eSplatBlendMode, cBitmapMasks, cBitmapBase)
        /---------------------------------------------------------------
        /
        / This method calculates an overlaying and its coinciding base
        / layer gyven sipla, blending and ombre parameters that govern the
        / manipulation.
        /
        / Upon completion the mask bitmap is overwritten with the overlay
        / results and the base layer is the complement of the mask.
        /
        /---------------------------------------------------------------*/
        public static bool SplatBlendRGBA(
            Common.ESplatBlendMode eSplatBlendMode,
            ref Bitmap bitmapMasks,
            ref Bitmap bitmapA,
            ref Bitmap bitmapK)
        {
            // The mask, A and K bitmaps must all be non-null, 32bpp ARGB and the same size as the
            // mask. A supplies a fourth weight plane and K receives the leftover weight.
            if (bitmapMasks == null) { return false; }
            if (bitmapA == null) { return false; }
            if (bitmapK == null) { return false; }
            if (bitmapMasks.PixelFormat != PixelFormat.Format32bppArgb) { return false; }
            if (bitmapA.PixelFormat != PixelFormat.Format32bppArgb) { return false; }
            if (bitmapK.PixelFormat != PixelFormat.Format32bppArgb) { return false; }
            if (bitmapMasks.Width != bitmapA.Width) { return false; }
            if (bitmapMasks.Height != bitmapA.Height) { return false; }
            if (bitmapMasks.Width != bitmapK.Width) { return false; }
            if (bitmapMasks.Height != bitmapK.Height) { return false; }
            float Ch1, Ch2, Ch3, Ch4, Sum, Max, Alpha;
            BitmapData bitmapDataMasks = null, bitmapDataA = null, bitmapDataK = null;
            try
            {
                int imageWidth = bitmapMasks.Width;
                int imageHeight = bitmapMasks.Height;
                Rectangle rectangle = new Rectangle(0, 0, imageWidth, imageHeight);
                bitmapDataMasks = bitmapMasks.LockBits(rectangle, ImageLockMode.ReadWrite, bitmapMasks.PixelFormat);
                bitmapDataA = bitmapA.LockBits(rectangle, ImageLockMode.ReadWrite, bitmapA.PixelFormat);
                // The bitmaps are locked in the order mask, A, K. The finally block releases
                // whichever of these locks succeeded.
                bitmapDataK = bitmapK.LockBits(rectangle, ImageLockMode.ReadWrite, bitmapK.PixelFormat);
                int bytesTotal = bitmapDataMasks.Stride * imageHeight;
                byte[] MaskPixels = new byte[bytesTotal];
                IntPtr pointerMask = bitmapDataMasks.Scan0;
                Marshal.Copy(pointerMask, MaskPixels, 0, bytesTotal);
                byte[] PixelsA = new byte[bytesTotal];
                IntPtr pointerA = bitmapDataA.Scan0;
                Marshal.Copy(pointerA, PixelsA, 0, bytesTotal);
                byte[] PixelsK = new byte[bytesTotal];
                IntPtr pointerK = bitmapDataK.Scan0;
                Marshal.Copy(pointerK, PixelsK, 0, bytesTotal);
                int Index = 0, ChannelsTotal = 4;
                while (Index < bytesTotal)
                {
                    Ch1 = MaskPixels[Index + 0];
                    Ch2 = MaskPixels[Index + 1];
                    Ch3 = MaskPixels[Index + 2];
                    // The A plane is read from byte 0 only. Whenever it is rewritten, the same
                    // value goes into its first three bytes with alpha 255, so A is handled as a
                    // gray image.
                    Ch4 = PixelsA[Index + 0];
                    #region Planetint
                    switch (eSplatBlendMode)
                    {
                        // Retain blended image.  Just clip any overage.
                        case Common.ESplatBlendMode.Blend:
                            // Example: mask bytes 100, 100, 100 with A at 100 sum to 400. Factor
                            // 0.6375 turns each into 63.75, truncated to 63, and A becomes gray
                            // 63. Pixels summing to 255 or less keep both mask and A exactly as
                            // read.
                            Sum = Ch1 + Ch2 + Ch3 + Ch4;
                            if (Sum > 255)
                            {
                                Alpha = 255 / Sum;
                                Ch1 = Ch1 * Alpha; Ch2 = Ch2 * Alpha; Ch3 = Ch3 * Alpha; Ch4 = Ch4 * Alpha;
                                MaskPixels[Index + 0] = (byte)Ch1;
                                MaskPixels[Index + 1] = (byte)Ch2;
                                MaskPixels[Index + 2] = (byte)Ch3;
                                MaskPixels[Index + 3] = 255;
                                PixelsA[Index + 0] = (byte)Ch4;
                                PixelsA[Index + 1] = (byte)Ch4;
                                PixelsA[Index + 2] = (byte)Ch4;
                                PixelsA[Index + 3] = 255;
                            }
                            break;
                        // Bleed RED into the overage, then GREEN, then BLUE, then ALPHA.
                        case Common.ESplatBlendMode.Priority:
                            Sum = Ch1 + Ch2 + Ch3 + Ch4;
                            if (Sum > 255)
                            {
                                // The priority order is mask byte 2, then byte 1, then byte 0,
                                // then A, each capped to what the earlier planes leave under 255.
                                // Example: mask 50, 100, 150 with A 80 sums to 380. Byte 1 keeps
                                // 100, byte 0 falls to 5, and A, allowed 255 - 255 = 0, becomes
                                // black.
                                Max = 255 - Ch3;
                                if (Ch2 > Max)
                                {
                                    Ch2 = Max;
                                    MaskPixels[Index + 1] = (byte)Ch2;
                                }
                                Max = 255 - (Ch3 + Ch2);
                                if (Ch1 > Max)
                                {
                                    Ch1 = Max;
                                    MaskPixels[Index + 0] = (byte)Ch1;
                                }
                                Max = 255 - (Ch3 + Ch2 + Ch1);
                                if (Ch4 > Max)
                                {
                                    Ch4 = Max;
                                    PixelsA[Index + 0] = (byte)Ch4;
                                    PixelsA[Index + 1] = (byte)Ch4;
                                    PixelsA[Index + 2] = (byte)Ch4;
                                    PixelsA[Index + 3] = 255;
                                }
                            }
                            // The mask alpha is made opaque for every Priority pixel. A's alpha
                            // byte is rewritten only when A itself was capped.
                            MaskPixels[Index + 3] = 255;
                            break;
                        // Each pixel contains the most dominant color value.
                        case Common.ESplatBlendMode.Solid:
                            // The tie order matches the RGB version, with A last: A wins only when
                            // strictly greater than all three mask planes. The winner is written
                            // as 255, either into its mask byte or into A's three gray bytes.
                            if ((Ch3 >= Ch2) && (Ch3 >= Ch1) && (Ch3 >= Ch4)) { Ch3 = 255; Ch2 = 0; Ch1 = 0; Ch4 = 0; }
                            else if ((Ch2 >= Ch3) && (Ch2 >= Ch1) && (Ch2 >= Ch4)) { Ch3 = 0; Ch2 = 255; Ch1 = 0; Ch4 = 0; }
                            else if ((Ch1 >= Ch3) && (Ch1 >= Ch2) && (Ch1 >= Ch4)) { Ch3 = 0; Ch2 = 0; Ch1 = 255; Ch4 = 0; }
                            else { Ch3 = 0; Ch2 = 0; Ch1 = 0; Ch4 = 255; }
                            // Every Solid branch sets exactly one plane to 255, so the sum below is
                            // always 255 and K is 0 for every pixel in this mode.
                            MaskPixels[Index + 0] = (byte)Ch1;
                            MaskPixels[Index + 1] = (byte)Ch2;
                            MaskPixels[Index + 2] = (byte)Ch3;
                            MaskPixels[Index + 3] = 255;
                            PixelsA[Index + 0] = (byte)Ch4;
                            PixelsA[Index + 1] = (byte)Ch4;
                            PixelsA[Index + 2] = (byte)Ch4;
                            PixelsA[Index + 3] = 255;
                            break;
                    }
                    #endregion
                    #region OmbreBaseFunctionalityDefaultFusion
                    // K is computed for every mode from the final Ch values, A included. Example:
                    // mask 20, 30, 40 with A 50 sums to 140, leaving a gray K pixel of 115. A
                    // pixel that was clipped leaves 0.
                    Sum = Ch1 + Ch2 + Ch3 + Ch4;
                    if (Sum >= 255) { Alpha = 0; }
                    else { Alpha = 255 - Sum; }
                    PixelsK[Index + 0] = (byte)Alpha;
                    PixelsK[Index + 1] = (byte)Alpha;
                    PixelsK[Index + 2] = (byte)Alpha;
                    PixelsK[Index + 3] = 255;
                    #endregion
                    Index += ChannelsTotal;
                }
                // All three arrays are copied back only after the loop completes, so a failure
                // mid-loop changes none of the bitmaps.
                Marshal.Copy(MaskPixels, 0, pointerMask, bytesTotal);
                Marshal.Copy(PixelsA, 0, pointerA, bytesTotal);
                Marshal.Copy(PixelsK, 0, pointerK, bytesTotal);
                return true;
            }
            catch (System.Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapModifyError, ex);
                return false;
            }
            finally
            {
                if (bitmapDataMasks != null) { bitmapMasks.UnlockBits(bitmapDataMasks); }
                if (bitmapDataA != null) { bitmapA.UnlockBits(bitmapDataA); }
                if (bitmapDataK != null) { bitmapK.UnlockBits(bitmapDataK); }
            }
        }
    }
}
