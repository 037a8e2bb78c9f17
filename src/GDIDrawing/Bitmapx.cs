using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.GDIDrawing
{
    /// <summary>
    /// System.Drawing bitmap helpers: creating, copying and converting bitmaps, and reading or
    /// writing single colour planes. Plane work is done on 24bpp and 32bpp bitmaps, whose pixels
    /// are stored B, G, R(, A) in memory. Methods that take a bitmap by ref may replace it; the
    /// bool methods set ErrorManager and return false on failure.
    /// </summary>
    internal static class Bitmapx
    {
        private const int PLANE_B = 0;
        private const int PLANE_G = 1;
        private const int PLANE_R = 2;
        private const int PLANE_A = 3;
        /// <summary>
        /// Source plane code for the CMYK key (black): 255 minus the largest of R, G and B.
        /// </summary>
        private const int PLANE_K = -1;

        #region Create, dispose, test

        public static bool IsNullOrEmpty(ref Bitmap cBitmap)
        {
            if (cBitmap == null) return true;
            try
            {
                return cBitmap.Width <= 0 || cBitmap.Height <= 0;
            }
            catch (Exception)
            {
                // A disposed bitmap throws on every property.
                return true;
            }
        }

        /// <summary>
        /// Disposes the bitmap and sets the reference to null; a null reference is left alone.
        /// </summary>
        public static void Dispose(ref Bitmap cBitmap)
        {
            if (cBitmap != null)
            {
                cBitmap.Dispose();
                cBitmap = null;
            }
        }

        /// <summary>
        /// A new bitmap, or null (with the error set) when it cannot be created.
        /// </summary>
        public static Bitmap NewBitmap(int iWidth, int iHeight, PixelFormat ePixelFormat)
        {
            try
            {
                return new Bitmap(iWidth, iHeight, ePixelFormat);
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapDataError, ex);
                return null;
            }
        }

        /// <summary>
        /// An independent copy of the bitmap with the same size and pixels (indexed bitmaps are
        /// copied as 32bpp ARGB), or null.
        /// </summary>
        public static Bitmap NewBitmap(Bitmap cSource)
        {
            if (IsNullOrEmpty(ref cSource)) return null;
            if (!Is24or32(cSource)) return ConvertBitmapToFormat32(cSource);
            Bitmap cCopy = NewBitmap(cSource.Width, cSource.Height, cSource.PixelFormat);
            if (cCopy == null) return null;
            byte[] baPixels = CopyBitmapToByteArray(cSource);
            if (baPixels == null || !CopyByteArrayToBitmap(baPixels, ref cCopy))
            {
                Dispose(ref cCopy);
                return null;
            }
            return cCopy;
        }

        #endregion

        #region Bytes

        /// <summary>
        /// The row length in bytes, padding included.
        /// </summary>
        public static int GetStride(Bitmap cBitmap)
        {
            BitmapData cData = cBitmap.LockBits(FullRect(cBitmap), ImageLockMode.ReadOnly, cBitmap.PixelFormat);
            try
            {
                return Math.Abs(cData.Stride);
            }
            finally
            {
                cBitmap.UnlockBits(cData);
            }
        }

        /// <summary>
        /// The raw pixel bytes in the bitmap's own format, GetStride bytes per row, top row first.
        /// Null when the bitmap cannot be read.
        /// </summary>
        public static byte[] CopyBitmapToByteArray(Bitmap cBitmap)
        {
            if (IsNullOrEmpty(ref cBitmap)) return null;
            try
            {
                BitmapData cData = cBitmap.LockBits(FullRect(cBitmap), ImageLockMode.ReadOnly, cBitmap.PixelFormat);
                try
                {
                    int iStride = Math.Abs(cData.Stride);
                    byte[] baResult = new byte[iStride * cBitmap.Height];
                    for (int y = 0; y < cBitmap.Height; y++)
                    {
                        Marshal.Copy(cData.Scan0 + y * cData.Stride, baResult, y * iStride, iStride);
                    }
                    return baResult;
                }
                finally
                {
                    cBitmap.UnlockBits(cData);
                }
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapCopyError, ex);
                return null;
            }
        }

        /// <summary>
        /// Writes raw pixel bytes in the bitmap's own format into the bitmap. The array holds
        /// either whole strides per row or packed rows (width times bytes per pixel).
        /// </summary>
        public static bool CopyByteArrayToBitmap(byte[] baArray, ref Bitmap cBitmap)
        {
            if (baArray == null || IsNullOrEmpty(ref cBitmap))
            {
                ErrorManager.SetError(Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }
            try
            {
                BitmapData cData = cBitmap.LockBits(FullRect(cBitmap), ImageLockMode.WriteOnly, cBitmap.PixelFormat);
                try
                {
                    int iStride = Math.Abs(cData.Stride);
                    int iRowBytes = (Image.GetPixelFormatSize(cBitmap.PixelFormat) * cBitmap.Width + 7) / 8;
                    int iSourceStride;
                    if (baArray.Length == iStride * cBitmap.Height) iSourceStride = iStride;
                    else if (baArray.Length == iRowBytes * cBitmap.Height) iSourceStride = iRowBytes;
                    else
                    {
                        ErrorManager.SetError(Resources.z_Error_BitmapDataMismatch);
                        return false;
                    }
                    for (int y = 0; y < cBitmap.Height; y++)
                    {
                        Marshal.Copy(baArray, y * iSourceStride, cData.Scan0 + y * cData.Stride, iRowBytes);
                    }
                    return true;
                }
                finally
                {
                    cBitmap.UnlockBits(cData);
                }
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapCopyError, ex);
                return false;
            }
        }

        /// <summary>
        /// Expands a grayscale byte array (one byte a pixel) into a 32bpp array (B, G, R, A a
        /// pixel) with the gray in B, G and R and an opaque alpha.
        /// </summary>
        public static void ArrayToBitmapArray(byte[] baGrayArray, byte[] baBitmapArray)
        {
            if (baGrayArray == null || baBitmapArray == null) return;
            int iCount = Math.Min(baGrayArray.Length, baBitmapArray.Length / 4);
            for (int i = 0; i < iCount; i++)
            {
                byte bGray = baGrayArray[i];
                int j = i * 4;
                baBitmapArray[j + PLANE_B] = bGray;
                baBitmapArray[j + PLANE_G] = bGray;
                baBitmapArray[j + PLANE_R] = bGray;
                baBitmapArray[j + PLANE_A] = 255;
            }
        }

        /// <summary>
        /// Writes a float map as grayscale: fLow gives 0, fHigh gives 255, values outside are
        /// clamped. The destination holds packed rows of 1, 3 or 4 bytes a pixel (taken from its
        /// length); 3 and 4 byte pixels get the gray in B, G and R, 4 byte pixels an opaque alpha.
        /// </summary>
        public static void ArrayToBitmapArray(float[][] faArray, int iWidth, int iLength, float fLow, float fHigh, byte[] baBitmapArray)
        {
            if (faArray == null || baBitmapArray == null || iWidth <= 0 || iLength <= 0) return;
            int iBytesPerPixel = baBitmapArray.Length / ((long)iWidth * iLength) >= 4 ? 4
                : baBitmapArray.Length / ((long)iWidth * iLength) >= 3 ? 3 : 1;
            if (baBitmapArray.Length < (long)iWidth * iLength) return;
            float fScale = Mathx.DivideSafe(255.0f, fHigh - fLow);
            int j = 0;
            for (int y = 0; y < iLength; y++)
            {
                float[] faRow = faArray[y];
                for (int x = 0; x < iWidth; x++)
                {
                    int iValue = (int)((faRow[x] - fLow) * fScale + 0.5f);
                    if (iValue < 0) iValue = 0;
                    if (iValue > 255) iValue = 255;
                    byte bGray = (byte)iValue;
                    if (iBytesPerPixel == 1)
                    {
                        baBitmapArray[j++] = bGray;
                        continue;
                    }
                    baBitmapArray[j++] = bGray;
                    baBitmapArray[j++] = bGray;
                    baBitmapArray[j++] = bGray;
                    if (iBytesPerPixel == 4) baBitmapArray[j++] = 255;
                }
            }
        }

        #endregion

        #region Formats

        /// <summary>
        /// A new 32bpp ARGB copy of the bitmap, or null.
        /// </summary>
        public static Bitmap ConvertBitmapToFormat32(Bitmap cBitmap)
        {
            return CopyToFormat(cBitmap, PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// Replaces the bitmap with a 32bpp ARGB copy; a bitmap already in that format is kept.
        /// </summary>
        public static bool ConvertBitmapToFormat32(ref Bitmap cBitmap)
        {
            return ConvertInPlace(ref cBitmap, PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// Replaces the bitmap with a 24bpp RGB copy (alpha is dropped); a 24bpp bitmap is kept.
        /// </summary>
        public static bool ConvertBitmapToFormat24(ref Bitmap cBitmap)
        {
            return ConvertInPlace(ref cBitmap, PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// A new 24bpp RGB copy of the bitmap, or null.
        /// </summary>
        public static Bitmap CopyBitmapToFormat24(Bitmap cBitmap)
        {
            return CopyToFormat(cBitmap, PixelFormat.Format24bppRgb);
        }

        /// <summary>
        /// Turns a 32bpp bitmap to gray in place (0.299 R + 0.587 G + 0.114 B); alpha is kept.
        /// </summary>
        public static bool GrayscaleBitmap32bpp(ref Bitmap cBitmap)
        {
            return ModifyPixels(ref cBitmap, true, (baPixels, iOffset) =>
            {
                int iGray = (int)(0.299 * baPixels[iOffset + PLANE_R] + 0.587 * baPixels[iOffset + PLANE_G] + 0.114 * baPixels[iOffset + PLANE_B] + 0.5);
                if (iGray > 255) iGray = 255;
                baPixels[iOffset + PLANE_B] = (byte)iGray;
                baPixels[iOffset + PLANE_G] = (byte)iGray;
                baPixels[iOffset + PLANE_R] = (byte)iGray;
            });
        }

        /// <summary>
        /// Gives an 8bpp indexed bitmap a 256-entry ramp palette, entry i being level i in the
        /// colour component (gray for Grayscale and every other component).
        /// </summary>
        public static void BitmapGrayscalePalette(Bitmap cBitmap, ColorComponents.EColorComponent eColorComponent)
        {
            if (cBitmap == null) return;
            ColorPalette cPalette = cBitmap.Palette;
            int iCount = Math.Min(256, cPalette.Entries.Length);
            for (int i = 0; i < iCount; i++)
            {
                switch (eColorComponent)
                {
                    case ColorComponents.EColorComponent.Red: cPalette.Entries[i] = Color.FromArgb(255, i, 0, 0); break;
                    case ColorComponents.EColorComponent.Green: cPalette.Entries[i] = Color.FromArgb(255, 0, i, 0); break;
                    case ColorComponents.EColorComponent.Blue: cPalette.Entries[i] = Color.FromArgb(255, 0, 0, i); break;
                    default: cPalette.Entries[i] = Color.FromArgb(255, i, i, i); break;
                }
            }
            cBitmap.Palette = cPalette;
        }

        #endregion

        #region Planes

        /// <summary>
        /// Sets every byte of the bitmap to 0 (black, and transparent where there is alpha).
        /// </summary>
        public static bool Clear(ref Bitmap cBitmap)
        {
            if (IsNullOrEmpty(ref cBitmap))
            {
                ErrorManager.SetError(Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }
            byte[] baPixels = CopyBitmapToByteArray(cBitmap);
            if (baPixels == null) return false;
            Array.Clear(baPixels, 0, baPixels.Length);
            return CopyByteArrayToBitmap(baPixels, ref cBitmap);
        }

        public static bool FillBitplaneA(ref Bitmap cBitmap, byte bValue)
        {
            return FillPlanes(ref cBitmap, bValue, PLANE_A);
        }

        public static bool FillBitplaneR(ref Bitmap cBitmap, byte bValue)
        {
            return FillPlanes(ref cBitmap, bValue, PLANE_R);
        }

        public static bool FillBitplaneG(ref Bitmap cBitmap, byte bValue)
        {
            return FillPlanes(ref cBitmap, bValue, PLANE_G);
        }

        public static bool FillBitplaneB(ref Bitmap cBitmap, byte bValue)
        {
            return FillPlanes(ref cBitmap, bValue, PLANE_B);
        }

        /// <summary>
        /// Sets the blue, green and red planes to one value; alpha is kept.
        /// </summary>
        public static bool FillBitplanesBGR(ref Bitmap cBitmap, byte bValue)
        {
            return FillPlanes(ref cBitmap, bValue, PLANE_B, PLANE_G, PLANE_R);
        }

        /// <summary>
        /// Copies all planes of the source into the target; both must have the same size.
        /// </summary>
        public static bool CopyBitmap(Bitmap cSource, ref Bitmap cTarget)
        {
            return CopyPlanes(cSource, ref cTarget, new[] { PLANE_B, PLANE_G, PLANE_R, PLANE_A }, new[] { PLANE_B, PLANE_G, PLANE_R, PLANE_A });
        }

        public static bool CopyBitplaneR(Bitmap cSource, ref Bitmap cTarget)
        {
            return CopyPlanes(cSource, ref cTarget, new[] { PLANE_R }, new[] { PLANE_R });
        }

        public static bool CopyBitplaneG(Bitmap cSource, ref Bitmap cTarget)
        {
            return CopyPlanes(cSource, ref cTarget, new[] { PLANE_G }, new[] { PLANE_G });
        }

        public static bool CopyBitplaneB(Bitmap cSource, ref Bitmap cTarget)
        {
            return CopyPlanes(cSource, ref cTarget, new[] { PLANE_B }, new[] { PLANE_B });
        }

        /// <summary>
        /// The source's red plane becomes the target's alpha plane.
        /// </summary>
        public static bool CopyBitplaneRtoA(Bitmap cSource, ref Bitmap cTarget)
        {
            return CopyPlanes(cSource, ref cTarget, new[] { PLANE_R }, new[] { PLANE_A });
        }

        /// <summary>
        /// The source's red plane is written to the target's red, green and blue planes (a gray
        /// image of the plane); the target's alpha is kept.
        /// </summary>
        public static bool CopyBitplaneRtoRGB(Bitmap cSource, ref Bitmap cTarget)
        {
            return CopyPlanes(cSource, ref cTarget, new[] { PLANE_R, PLANE_R, PLANE_R }, new[] { PLANE_B, PLANE_G, PLANE_R });
        }

        public static bool CopyBitplaneGtoRGB(Bitmap cSource, ref Bitmap cTarget)
        {
            return CopyPlanes(cSource, ref cTarget, new[] { PLANE_G, PLANE_G, PLANE_G }, new[] { PLANE_B, PLANE_G, PLANE_R });
        }

        public static bool CopyBitplaneBtoRGB(Bitmap cSource, ref Bitmap cTarget)
        {
            return CopyPlanes(cSource, ref cTarget, new[] { PLANE_B, PLANE_B, PLANE_B }, new[] { PLANE_B, PLANE_G, PLANE_R });
        }

        public static bool CopyBitplaneAtoRGB(Bitmap cSource, ref Bitmap cTarget)
        {
            return CopyPlanes(cSource, ref cTarget, new[] { PLANE_A, PLANE_A, PLANE_A }, new[] { PLANE_B, PLANE_G, PLANE_R });
        }

        /// <summary>
        /// The source's key (black) plane of CMYK, 255 minus the largest of R, G and B, is written
        /// to the target's red, green and blue planes.
        /// </summary>
        public static bool CopyBitplaneKtoRGB(Bitmap cSource, ref Bitmap cTarget)
        {
            return CopyPlanes(cSource, ref cTarget, new[] { PLANE_K, PLANE_K, PLANE_K }, new[] { PLANE_B, PLANE_G, PLANE_R });
        }

        #endregion

        #region Flip, rotate, resize

        public static bool FlipHorizontal(ref Bitmap cBitmap)
        {
            return RotateFlip(ref cBitmap, RotateFlipType.RotateNoneFlipX);
        }

        public static bool FlipVertical(ref Bitmap cBitmap)
        {
            return RotateFlip(ref cBitmap, RotateFlipType.RotateNoneFlipY);
        }

        public static bool Rotate90Clockwise(ref Bitmap cBitmap)
        {
            return RotateFlip(ref cBitmap, RotateFlipType.Rotate90FlipNone);
        }

        /// <summary>
        /// Replaces the bitmap with a resampled copy of the new size (same pixel format where
        /// possible).
        /// </summary>
        public static bool ResizeBitmap(ref Bitmap cBitmap, int iWidth, int iHeight)
        {
            Bitmap cResized = null;
            if (!ResizeBitmap(cBitmap, ref cResized, iWidth, iHeight)) return false;
            if (Is24or32(cBitmap) && cBitmap.PixelFormat != cResized.PixelFormat)
            {
                Bitmap cConverted = CopyToFormat(cResized, cBitmap.PixelFormat);
                Dispose(ref cResized);
                if (cConverted == null) return false;
                cResized = cConverted;
            }
            cBitmap.Dispose();
            cBitmap = cResized;
            return true;
        }

        /// <summary>
        /// Replaces the target with a 32bpp ARGB copy of the source resampled to the new size. A
        /// width or height below 1 leaves the target unchanged and returns false.
        /// </summary>
        public static bool ResizeBitmap(Bitmap cSource, ref Bitmap cTarget, int iWidth, int iHeight)
        {
            if (IsNullOrEmpty(ref cSource) || iWidth < 1 || iHeight < 1)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapDimensionsMismatch);
                return false;
            }
            try
            {
                Bitmap cResized = new Bitmap(iWidth, iHeight, PixelFormat.Format32bppArgb);
                using (Graphics cGraphics = Graphics.FromImage(cResized))
                {
                    cGraphics.CompositingMode = CompositingMode.SourceCopy;
                    cGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    cGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    using (ImageAttributes cAttributes = new ImageAttributes())
                    {
                        // Edge pixels are repeated instead of blended with transparent black.
                        cAttributes.SetWrapMode(WrapMode.TileFlipXY);
                        cGraphics.DrawImage(cSource, new Rectangle(0, 0, iWidth, iHeight), 0, 0, cSource.Width, cSource.Height, GraphicsUnit.Pixel, cAttributes);
                    }
                }
                if (!ReferenceEquals(cTarget, cSource)) cTarget?.Dispose();
                cTarget = cResized;
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapModifyError, ex);
                return false;
            }
        }

        /// <summary>
        /// The largest rectangle with the image's aspect ratio that fits the panel, centred in it.
        /// </summary>
        public static Rectangle ZoomToFitRect(int iImageWidth, int iImageHeight, int iPanelWidth, int iPanelHeight)
        {
            if (iImageWidth <= 0 || iImageHeight <= 0 || iPanelWidth <= 0 || iPanelHeight <= 0)
            {
                return new Rectangle(0, 0, Math.Max(0, iPanelWidth), Math.Max(0, iPanelHeight));
            }
            double dScale = Math.Min((double)iPanelWidth / iImageWidth, (double)iPanelHeight / iImageHeight);
            int iWidth = Math.Max(1, (int)Math.Round(iImageWidth * dScale));
            int iHeight = Math.Max(1, (int)Math.Round(iImageHeight * dScale));
            return new Rectangle((iPanelWidth - iWidth) / 2, (iPanelHeight - iHeight) / 2, iWidth, iHeight);
        }

        /// <summary>
        /// Shrinks the box iWidth x iHeight to the source's aspect ratio: the side that matches
        /// the source's longer side is kept, the other is scaled (at least 1). Source 1024 x 512
        /// into 512 x 512 gives 512 x 256.
        /// </summary>
        public static void GetScaledDimensions(int iSourceWidth, int iSourceHeight, ref int iWidth, ref int iHeight)
        {
            if (iSourceWidth <= 0 || iSourceHeight <= 0) return;
            if (iSourceWidth >= iSourceHeight)
            {
                iHeight = Math.Max(1, (int)Math.Round((double)iWidth * iSourceHeight / iSourceWidth));
            }
            else
            {
                iWidth = Math.Max(1, (int)Math.Round((double)iHeight * iSourceWidth / iSourceHeight));
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Saves the bitmap in the format its file extension names (bmp, gif, jpg/jpeg, png,
        /// tif/tiff; any other extension is saved as PNG).
        /// </summary>
        public static bool SaveBitmap(Bitmap cBitmap, string zFilespec)
        {
            if (IsNullOrEmpty(ref cBitmap) || string.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }
            ImageFormat cFormat;
            switch (System.IO.Path.GetExtension(zFilespec).ToLowerInvariant())
            {
                case ".bmp": cFormat = ImageFormat.Bmp; break;
                case ".gif": cFormat = ImageFormat.Gif; break;
                case ".jpg":
                case ".jpeg": cFormat = ImageFormat.Jpeg; break;
                case ".tif":
                case ".tiff": cFormat = ImageFormat.Tiff; break;
                default: cFormat = ImageFormat.Png; break;
            }
            try
            {
                cBitmap.Save(zFilespec, cFormat);
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapDataError, ex);
                return false;
            }
        }

        #endregion

        #region Private helpers

        private static Rectangle FullRect(Bitmap cBitmap)
        {
            return new Rectangle(0, 0, cBitmap.Width, cBitmap.Height);
        }

        private static bool Is24or32(Bitmap cBitmap)
        {
            switch (cBitmap.PixelFormat)
            {
                case PixelFormat.Format24bppRgb:
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Format32bppPArgb:
                    return true;
                default:
                    return false;
            }
        }

        private static int BytesPerPixel(Bitmap cBitmap)
        {
            return cBitmap.PixelFormat == PixelFormat.Format24bppRgb ? 3 : 4;
        }

        private static Bitmap CopyToFormat(Bitmap cBitmap, PixelFormat eFormat)
        {
            if (IsNullOrEmpty(ref cBitmap)) return null;
            try
            {
                Bitmap cResult = new Bitmap(cBitmap.Width, cBitmap.Height, eFormat);
                using (Graphics cGraphics = Graphics.FromImage(cResult))
                {
                    cGraphics.CompositingMode = CompositingMode.SourceCopy;
                    cGraphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                    cGraphics.PixelOffsetMode = PixelOffsetMode.Half;
                    cGraphics.DrawImage(cBitmap, FullRect(cResult), 0, 0, cBitmap.Width, cBitmap.Height, GraphicsUnit.Pixel);
                }
                return cResult;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapConversionError, ex);
                return null;
            }
        }

        private static bool ConvertInPlace(ref Bitmap cBitmap, PixelFormat eFormat)
        {
            if (IsNullOrEmpty(ref cBitmap))
            {
                ErrorManager.SetError(Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }
            if (cBitmap.PixelFormat == eFormat) return true;
            Bitmap cConverted = CopyToFormat(cBitmap, eFormat);
            if (cConverted == null) return false;
            cBitmap.Dispose();
            cBitmap = cConverted;
            return true;
        }

        /// <summary>
        /// Brings a bitmap to 24 or 32bpp for plane work; other formats become 32bpp ARGB.
        /// </summary>
        private static bool MakePlaneFormat(ref Bitmap cBitmap, bool nNeedAlpha)
        {
            if (IsNullOrEmpty(ref cBitmap))
            {
                ErrorManager.SetError(Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }
            if (Is24or32(cBitmap) && !(nNeedAlpha && cBitmap.PixelFormat == PixelFormat.Format24bppRgb)) return true;
            return ConvertBitmapToFormat32(ref cBitmap);
        }

        private static bool ModifyPixels(ref Bitmap cBitmap, bool nNeedAlpha, Action<byte[], int> aPixel)
        {
            if (!MakePlaneFormat(ref cBitmap, nNeedAlpha)) return false;
            byte[] baPixels = CopyBitmapToByteArray(cBitmap);
            if (baPixels == null) return false;
            int iStride = baPixels.Length / cBitmap.Height;
            int iBytesPerPixel = BytesPerPixel(cBitmap);
            for (int y = 0; y < cBitmap.Height; y++)
            {
                int iOffset = y * iStride;
                for (int x = 0; x < cBitmap.Width; x++, iOffset += iBytesPerPixel)
                {
                    aPixel(baPixels, iOffset);
                }
            }
            return CopyByteArrayToBitmap(baPixels, ref cBitmap);
        }

        private static bool FillPlanes(ref Bitmap cBitmap, byte bValue, params int[] iaPlanes)
        {
            bool nNeedAlpha = Array.IndexOf(iaPlanes, PLANE_A) >= 0;
            return ModifyPixels(ref cBitmap, nNeedAlpha, (baPixels, iOffset) =>
            {
                foreach (int iPlane in iaPlanes) baPixels[iOffset + iPlane] = bValue;
            });
        }

        /// <summary>
        /// For every pixel, target plane iaTarget[i] gets source plane iaSource[i]. A 24bpp source
        /// reads as opaque (alpha 255).
        /// </summary>
        private static bool CopyPlanes(Bitmap cSource, ref Bitmap cTarget, int[] iaSource, int[] iaTarget)
        {
            if (IsNullOrEmpty(ref cSource) || IsNullOrEmpty(ref cTarget))
            {
                ErrorManager.SetError(Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }
            if (cSource.Width != cTarget.Width || cSource.Height != cTarget.Height)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapDimensionsMismatch);
                return false;
            }
            Bitmap cSource32 = Is24or32(cSource) ? cSource : ConvertBitmapToFormat32(cSource);
            if (cSource32 == null) return false;
            try
            {
                if (!MakePlaneFormat(ref cTarget, Array.IndexOf(iaTarget, PLANE_A) >= 0)) return false;
                byte[] baSource = CopyBitmapToByteArray(cSource32);
                byte[] baTarget = CopyBitmapToByteArray(cTarget);
                if (baSource == null || baTarget == null) return false;
                int iSourceStride = baSource.Length / cSource32.Height;
                int iTargetStride = baTarget.Length / cTarget.Height;
                int iSourceBpp = BytesPerPixel(cSource32);
                int iTargetBpp = BytesPerPixel(cTarget);
                for (int y = 0; y < cTarget.Height; y++)
                {
                    int s = y * iSourceStride;
                    int t = y * iTargetStride;
                    for (int x = 0; x < cTarget.Width; x++, s += iSourceBpp, t += iTargetBpp)
                    {
                        for (int i = 0; i < iaSource.Length; i++)
                        {
                            byte bValue;
                            if (iaSource[i] == PLANE_K)
                            {
                                bValue = (byte)(255 - Math.Max(baSource[s + PLANE_R], Math.Max(baSource[s + PLANE_G], baSource[s + PLANE_B])));
                            }
                            else if (iaSource[i] == PLANE_A && iSourceBpp == 3)
                            {
                                bValue = 255;
                            }
                            else
                            {
                                bValue = baSource[s + iaSource[i]];
                            }
                            baTarget[t + iaTarget[i]] = bValue;
                        }
                    }
                }
                return CopyByteArrayToBitmap(baTarget, ref cTarget);
            }
            finally
            {
                if (!ReferenceEquals(cSource32, cSource)) cSource32.Dispose();
            }
        }

        private static bool RotateFlip(ref Bitmap cBitmap, RotateFlipType eType)
        {
            if (IsNullOrEmpty(ref cBitmap))
            {
                ErrorManager.SetError(Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }
            try
            {
                cBitmap.RotateFlip(eType);
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_Error_BitmapModifyError, ex);
                return false;
            }
        }

        #endregion
    }
}
