/*
 * Builds small solid-colour swatch bitmaps and moves bitmaps between files and memory. The
 * CreateBitmapColorChip overloads paint one to eight colours into a new 16×16 32-bit ARGB bitmap
 * and return it to the caller. Loading reads a whole file into memory, decodes it, rejects empty
 * or oversized images, and converts the result to 32 bits per pixel, with an optional grayscale
 * step afterwards; failures are reported through ErrorManager and the methods return false. Saving
 * goes through SaveBitmap, which picks a per-format writer with fixed settings, or through those
 * writers directly when the caller wants its own JPEG quality or TIFF compression.
 */
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace QUAMERA.HMES.GDIImage
{
    internal static class Bitmapx
    {
        /// <summary>
        /// Fills all 256 pixels with one colour. The returned bitmap belongs to the caller, who
        /// must dispose it; only the Graphics and the brush are disposed here.
        /// </summary>
        public static Bitmap CreateBitmapColorChip(Color color1)
        {
            // Format32bppArgb keeps the colour's alpha, so a translucent Color gives a translucent
            // chip.
            Bitmap cBitmap = new(16, 16, PixelFormat.Format32bppArgb);
            using (Graphics cGraphics = Graphics.FromImage(cBitmap))
            {
                using (SolidBrush cBrushX = new(color1))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 0, 16, 16);
                }
            }

            return cBitmap;
        }

        /// <summary>
        /// Splits the chip into two horizontal halves: color1 covers rows 0–7 and color2 covers
        /// rows 8–15.
        /// </summary>
        public static Bitmap CreateBitmapColorChip(Color color1, Color color2)
        {
            Bitmap cBitmap = new(16, 16, PixelFormat.Format32bppArgb);
            using (Graphics cGraphics = Graphics.FromImage(cBitmap))
            {
                // Each brush lives in its own using block, so it is disposed as soon as its band
                // is painted, and the name cBrushX can be reused because the scopes do not
                // overlap.
                using (SolidBrush cBrushX = new(color1))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 0, 16, 8);
                }

                using (SolidBrush cBrushX = new(color2))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 8, 16, 8);
                }
            }

            return cBitmap;
        }

        /// <summary>
        /// The top half is split into two 8×8 squares, color1 on the left (x 0–7) and color2 on the
        /// right (x 8–15); color3 spans the whole bottom half.
        /// </summary>
        public static Bitmap CreateBitmapColorChip(Color color1, Color color2, Color color3)
        {
            Bitmap cBitmap = new(16, 16, PixelFormat.Format32bppArgb);
            using (Graphics cGraphics = Graphics.FromImage(cBitmap))
            {
                using (SolidBrush cBrushX = new(color1))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 0, 8, 8);
                }

                using (SolidBrush cBrushX = new(color2))
                {
                    cGraphics.FillRectangle(cBrushX, 8, 0, 8, 8);
                }

                using (SolidBrush cBrushX = new(color3))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 8, 16, 8);
                }
            }

            return cBitmap;
        }

        /// <summary>
        /// Four full-width bands of 4 rows each, top to bottom: band n starts at y = 4·(n−1), so
        /// color4 covers rows 12 to 15.
        /// </summary>
        public static Bitmap CreateBitmapColorChip(Color color1, Color color2, Color color3, Color color4)
        {
            Bitmap cBitmap = new(16, 16, PixelFormat.Format32bppArgb);
            using (Graphics cGraphics = Graphics.FromImage(cBitmap))
            {
                using (SolidBrush cBrushX = new(color1))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 0, 16, 4);
                }

                using (SolidBrush cBrushX = new(color2))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 4, 16, 4);
                }

                using (SolidBrush cBrushX = new(color3))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 8, 16, 4);
                }

                using (SolidBrush cBrushX = new(color4))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 12, 16, 4);
                }
            }

            return cBitmap;
        }

        /// <summary>
        /// Eight full-width bands of 2 rows each; colorN starts at y = 2·(N−1), so color5 covers
        /// rows 8 and 9. The bands tile all 16 rows exactly.
        /// </summary>
        public static Bitmap CreateBitmapColorChip(Color color1, Color color2, Color color3, Color color4,
                                                   Color color5, Color color6, Color color7, Color color8)
        {
            Bitmap cBitmap = new(16, 16, PixelFormat.Format32bppArgb);
            using (Graphics cGraphics = Graphics.FromImage(cBitmap))
            {
                using (SolidBrush cBrushX = new(color1))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 0, 16, 2);
                }

                using (SolidBrush cBrushX = new(color2))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 2, 16, 2);
                }

                using (SolidBrush cBrushX = new(color3))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 4, 16, 2);
                }

                using (SolidBrush cBrushX = new(color4))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 6, 16, 2);
                }

                using (SolidBrush cBrushX = new(color5))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 8, 16, 2);
                }

                using (SolidBrush cBrushX = new(color6))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 10, 16, 2);
                }

                using (SolidBrush cBrushX = new(color7))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 12, 16, 2);
                }

                using (SolidBrush cBrushX = new(color8))
                {
                    cGraphics.FillRectangle(cBrushX, 0, 14, 16, 2);
                }
            }

            return cBitmap;
        }

        /// <summary>
        /// Loads an image into cBitmap and leaves it at 32 bits per pixel. Returns true only when
        /// every step succeeds, and the caller then owns the bitmap. On the decode, empty and size
        /// failures, cBitmap is passed to GDIDrawing.Bitmapx.Dispose before false is returned.
        /// </summary>
        public static bool LoadBitmapAs32bpp(string zFilespec, ref Bitmap? cBitmap)
        {
            // A null or empty path is rejected before any file access, leaving cBitmap untouched.
            if (string.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_FilespecInvalid);
                return false;
            }

            try
            {
                // Reading the bytes first and decoding from a MemoryStream keeps the file from
                // being held open by the bitmap, as Image.FromFile would do. GDI+ may read from
                // the source stream for as long as the image lives, so the MemoryStream is not
                // disposed here.
                cBitmap = (Bitmap)Image.FromStream(new MemoryStream(File.ReadAllBytes(zFilespec)));
            }
            catch (Exception cException)
            {
                // A missing or unreadable file, bytes GDI+ cannot decode, and an image that is not
                // a Bitmap, which makes the cast throw, all end up here as a read error.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, cException);
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return false;
            }

            if (GDIDrawing.Bitmapx.IsNullOrEmpty(ref cBitmap))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_BitmapLoadFromFileError);
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return false;
            }

            // The resolution limit is checked before the format conversion, so an image that fails
            // it is never converted.
            if (!Common.ValidateMaxResRGBA32(cBitmap))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_BitmapResolutionTooLarge);
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return false;
            }

            // The helper takes cBitmap by ref, so it may hand back a different bitmap; its false
            // result is passed straight up.
            if (!GDIDrawing.Bitmapx.ConvertBitmapToFormat32(ref cBitmap))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Follows the same load sequence as LoadBitmapAs32bpp, with a grayscale pass added as the
        /// last step.
        /// </summary>
        public static bool LoadBitmapAs32bppGrayscale(string zFilespec, ref Bitmap? cBitmap)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_FilespecInvalid);
                return false;
            }

            try
            {
                cBitmap = (Bitmap)Image.FromStream(new MemoryStream(File.ReadAllBytes(zFilespec)));
            }
            catch (Exception cException)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, cException);
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return false;
            }

            if (GDIDrawing.Bitmapx.IsNullOrEmpty(ref cBitmap))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_BitmapLoadFromFileError);
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return false;
            }

            if (!Common.ValidateMaxResRGBA32(cBitmap))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_BitmapResolutionTooLarge);
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return false;
            }

            if (!GDIDrawing.Bitmapx.ConvertBitmapToFormat32(ref cBitmap))
            {
                return false;
            }

            // Grayscale runs only after the conversion succeeded, so it receives the 32bpp bitmap
            // its name expects.
            if (!GDIDrawing.Bitmapx.GrayscaleBitmap32bpp(ref cBitmap))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes cBitmap in the given format using fixed encoder settings and returns the chosen
        /// writer's result.
        /// </summary>
        public static bool SaveBitmap(string zFilespec, Bitmap? cBitmap, ImageFormat imageFormat)
        {
            // These checks repeat those in each writer, so the dispatch below never runs with a
            // missing path or bitmap.
            if (string.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_FilespecInvalid);
                return false;
            }

            if (cBitmap == null)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }

            // Formats are matched by reference against the static ImageFormat properties, in the
            // order Bmp, Gif, Jpeg, Png, Tiff.
            if (ReferenceEquals(imageFormat, ImageFormat.Bmp))
            {
                return SaveBitmapToBmpFile(zFilespec, cBitmap);
            }

            if (ReferenceEquals(imageFormat, ImageFormat.Gif))
            {
                return SaveBitmapToGifFile(zFilespec, cBitmap);
            }

            if (ReferenceEquals(imageFormat, ImageFormat.Jpeg))
            {
                // JPEG is written at the top of the 0–100 quality range.
                const int iJPGQuality = 100;
                return SaveBitmapToJpgFile(zFilespec, cBitmap, iJPGQuality);
            }

            if (ReferenceEquals(imageFormat, ImageFormat.Png))
            {
                return SaveBitmapToPngFile(zFilespec, cBitmap);
            }

            if (ReferenceEquals(imageFormat, ImageFormat.Tiff))
            {
                // TIFF is written with LZW compression.
                return SaveBitmapToTifFile(zFilespec, cBitmap, Common.ETIFCompression.LZW);
            }

            // Any other format returns false without calling ErrorManager and without writing a
            // file.
            return false;
        }

        /// <summary>
        /// Writes cBitmap with the GDI+ BMP encoder; like every writer here, it checks the path and
        /// the bitmap first and turns any exception into a write error.
        /// </summary>
        public static bool SaveBitmapToBmpFile(string zFilespec, Bitmap? cBitmap)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_FilespecInvalid);
                return false;
            }

            if (cBitmap == null)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }

            try
            {
                // Exceptions from Save, such as a bad path, a denied write or a GDI+ encoder
                // failure, are caught below and reported with false.
                cBitmap.Save(zFilespec, ImageFormat.Bmp);
                return true;
            }
            catch (Exception cException)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, cException);
                return false;
            }
        }

        /// <summary>
        /// GIF holds at most 256 colours, so GDI+ reduces a 32-bit source to a palette when it
        /// writes this format.
        /// </summary>
        public static bool SaveBitmapToGifFile(string zFilespec, Bitmap? cBitmap)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_FilespecInvalid);
                return false;
            }

            if (cBitmap == null)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }

            try
            {
                cBitmap.Save(zFilespec, ImageFormat.Gif);
                return true;
            }
            catch (Exception cException)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, cException);
                return false;
            }
        }

        /// <summary>
        /// Writes a JPEG with the given quality after clamping it to 0–100.
        /// </summary>
        public static bool SaveBitmapToJpgFile(string zFilespec, Bitmap? cBitmap, int iJPGQuality)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_FilespecInvalid);
                return false;
            }

            if (cBitmap == null)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }

            // Clamping keeps the value inside the range the JPEG quality parameter accepts: -5
            // becomes 0, 150 becomes 100, and 75 passes through unchanged.
            if (iJPGQuality < 0)
            {
                iJPGQuality = 0;
            }

            if (iJPGQuality > 100)
            {
                iJPGQuality = 100;
            }

            try
            {
                // see https://msdn.microsoft.com/en-us/library/system.drawing.imaging.imagecodecinfo.aspx
                ImageCodecInfo imageCodecInfo = Common.GetEncoderInfo(ImageFormat.Jpeg);

                // see https://msdn.microsoft.com/en-us/library/system.drawing.imaging.encoder(v=vs.110).aspx
                var encoder = Encoder.Quality;

                // see https://msdn.microsoft.com/en-us/library/system.drawing.imaging.encoderparameters.aspx
                EncoderParameters encoderParameters = new(1);

                // see https://msdn.microsoft.com/en-us/library/system.drawing.imaging.encoderparameter.aspx
                EncoderParameter encoderParameter = new(encoder, (long)iJPGQuality);

                // see https://msdn.microsoft.com/en-us/library/system.drawing.imaging.encoderparameter.value.aspx
                encoderParameters.Param[0] = encoderParameter;

                // This Save overload applies the codec together with the single quality parameter;
                // the plain Save(path, format) overload would use the encoder's default quality.
                cBitmap.Save(zFilespec, imageCodecInfo, encoderParameters);
                return true;
            }
            catch (Exception cException)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, cException);
                return false;
            }
        }

        /// <summary>
        /// PNG is lossless and keeps the alpha channel, so a 32bpp ARGB bitmap is written without
        /// changing its pixel values.
        /// </summary>
        public static bool SaveBitmapToPngFile(string zFilespec, Bitmap? cBitmap)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_FilespecInvalid);
                return false;
            }

            if (cBitmap == null)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }

            try
            {
                cBitmap.Save(zFilespec, ImageFormat.Png);
                return true;
            }
            catch (Exception cException)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, cException);
                return false;
            }
        }

        /// <summary>
        /// Writes a TIFF whose compression comes from eTifCompression, using the same
        /// codec-plus-parameter Save path as the JPEG writer.
        /// </summary>
        public static bool SaveBitmapToTifFile(string zFilespec, Bitmap? cBitmap, Common.ETIFCompression eTifCompression)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_FilespecInvalid);
                return false;
            }

            if (cBitmap == null)
            {
                ErrorManager.SetError(Properties.Resources.z_Error_BitmapIsNullOrEmpty);
                return false;
            }

            try
            {
                // see https://msdn.microsoft.com/en-us/library/system.drawing.imaging.imagecodecinfo.aspx
                ImageCodecInfo imageCodecInfo = Common.GetEncoderInfo(ImageFormat.Tiff);

                // see https://msdn.microsoft.com/en-us/library/system.drawing.imaging.encoder(v=vs.110).aspx
                var encoder = Encoder.Compression;

                // see https://msdn.microsoft.com/en-us/library/system.drawing.imaging.encoderparameters.aspx
                EncoderParameters encoderParameters = new(1);

                // see https://msdn.microsoft.com/en-us/library/system.drawing.imaging.encoderparameter.aspx
                EncoderParameter encoderParameter;
                // Only None selects uncompressed output; every other ETIFCompression value, LZW
                // included, falls to the default branch and uses LZW.
                switch (eTifCompression)
                {
                    case Common.ETIFCompression.None:
                        encoderParameter = new EncoderParameter(encoder, (long)EncoderValue.CompressionNone);
                        break;
                    default:
                        encoderParameter = new EncoderParameter(encoder, (long)EncoderValue.CompressionLZW);
                        break;
                }

                // see https://msdn.microsoft.com/en-us/library/system.drawing.imaging.encoderparameter.value.aspx
                encoderParameters.Param[0] = encoderParameter;

                // Any exception here, including one from building the encoder parameters above, is
                // caught below and reported as a write error.
                cBitmap.Save(zFilespec, imageCodecInfo, encoderParameters);
                return true;
            }
            catch (Exception cException)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, cException);
                return false;
            }
        }
    }
}
