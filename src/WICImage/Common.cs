/*
 * Reads, describes, converts and writes raster images through the WPF imaging codecs for BMP, GIF,
 * JPEG, JPEG XR, PNG and TIFF. Loading picks a decoder from the file extension or from an explicit
 * EWICImageEncoder value, keeps the stored pixel format and takes only the first frame.
 * GetImageProperties then records size, DPI, pixel format and format labels in the shared
 * ImageProperties snapshot. Saving dispatches on EWICImageEncoder and reads encoder options from
 * static fields (JPEG quality, JPEG XR quality, PNG interlace, TIFF compression), so those must be
 * set before the save call. Other helpers convert to grayscale, copy pixels between BitmapSource,
 * WriteableBitmap and System.Drawing bitmaps, and check pixel-count limits per bytes-per-pixel
 * class. All state is static and process-wide, and exceptions inside the loaders and savers are
 * reported through ErrorManager and turned into a false return.
 */
using QUAMERA.HMES.FileSystem;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WIN = System.Drawing;
using WIN2 = System.Drawing.Imaging;

namespace QUAMERA.HMES.WICImage
{
    internal static class Common
    {
        /// <summary>
        /// Largest width × length product accepted for one-byte-per-pixel exports;
        /// ValidateMaxResGray8 and ValidateMaximumResolution compare an Int64 product against it.
        /// Each limit below equals this value divided by the bytes per pixel of its class and
        /// rounded down, e.g. 2147483591 / 3 = 715827863.67 gives the RGB24 limit 715827863.
        /// </summary>
        public const Int64 MAXIMUM_RESOLUTION_INDEX = 2147483591;
        /// <summary>
        /// Two bytes per pixel: 2147483591 / 2 = 1073741795.5, rounded down.
        /// </summary>
        public const Int64 MAXIMUM_RESOLUTION_INDEX_GRAY16 = 1073741795;
        public const Int64 MAXIMUM_RESOLUTION_INDEX_RGB24 = 715827863;
        /// <summary>
        /// Four bytes per pixel: 2147483591 / 4 = 536870897.75, rounded down.
        /// </summary>
        public const Int64 MAXIMUM_RESOLUTION_INDEX_RGBA32 = 536870897;
        /// <summary>
        /// Six bytes per pixel: 2147483591 / 6 = 357913931.83, rounded down.
        /// </summary>
        public const Int64 MAXIMUM_RESOLUTION_INDEX_RGB48 = 357913931;
        /// <summary>
        /// Eight bytes per pixel: 2147483591 / 8 = 268435448.875, rounded down.
        /// </summary>
        public const Int64 MAXIMUM_RESOLUTION_INDEX_RGBA64 = 268435448;
        /// <summary>
        /// Sixteen bytes per pixel: 2147483591 / 16 = 134217724.44, rounded down.
        /// </summary>
        public const Int64 MAXIMUM_RESOLUTION_INDEX_FLOAT128 = 134217724;
        /// <summary>
        /// Side of the largest square whose area fits MAXIMUM_RESOLUTION_INDEX: 46340 × 46340 =
        /// 2147395600 fits, while 46341 × 46341 = 2147488281 would not. The 8-bit index and 8-bit
        /// gray strings are equal because both formats share that one limit. These strings describe
        /// square images only; the checks test the product, so 100000 × 1000 = 100,000,000 still
        /// passes even the FLOAT128 limit.
        /// </summary>
        public const String MAXIMUM_RESOLUTION_8BITINDEX = "46340 × 46340";
        public const String MAXIMUM_RESOLUTION_8BITGRAY = "46340 × 46340";
        /// <summary>
        /// 32767 × 32767 = 1,073,676,289 stays within MAXIMUM_RESOLUTION_INDEX_GRAY16, while 32768
        /// × 32768 = 1,073,741,824 would exceed it.
        /// </summary>
        public const String MAXIMUM_RESOLUTION_16BITGRAY = "32767 × 32767";
        /// <summary>
        /// 26754 × 26754 = 715,776,516 fits MAXIMUM_RESOLUTION_INDEX_RGB24; 26755 × 26755 =
        /// 715,830,025 does not.
        /// </summary>
        public const String MAXIMUM_RESOLUTION_24BITRGB = "26754 × 26754";
        /// <summary>
        /// 23170 × 23170 = 536,848,900 fits MAXIMUM_RESOLUTION_INDEX_RGBA32; 23171 × 23171 =
        /// 536,895,241 does not.
        /// </summary>
        public const String MAXIMUM_RESOLUTION_32BITRGBA = "23170 × 23170";
        /// <summary>
        /// 18918 × 18918 = 357,890,724 fits MAXIMUM_RESOLUTION_INDEX_RGB48; 18919 × 18919 =
        /// 357,928,561 does not.
        /// </summary>
        public const String MAXIMUM_RESOLUTION_48BITRGB = "18918 × 18918";
        /// <summary>
        /// 16383 × 16383 = 268,402,689 fits MAXIMUM_RESOLUTION_INDEX_RGBA64; 16384 × 16384 =
        /// 268,435,456 is just over it.
        /// </summary>
        public const String MAXIMUM_RESOLUTION_64BITRGBA = "16383 × 16383";
        /// <summary>
        /// 11585 × 11585 = 134,212,225 fits MAXIMUM_RESOLUTION_INDEX_FLOAT128; 11586 × 11586 =
        /// 134,235,396 does not.
        /// </summary>
        public const String MAXIMUM_RESOLUTION_128BITFLOAT = "11585 × 11585";
        /// <summary>
        /// Unsupported is 0 in both the import and export enums, the value returned or matched when
        /// nothing else applies.
        /// </summary>
        public const EWICImageImportFormat EWICIMAGEIMPORTFORMAT_MINIMUM = EWICImageImportFormat.Unsupported;
        public const EWICImageImportFormat EWICIMAGEIMPORTFORMAT_MAXIMUM = EWICImageImportFormat.TifRgba64;
        public const Int32 EWICIMAGEIMPORTFORMAT_COUNT = 43;
        public const EWICImageExportFormat EWICIMAGEEXPORTFORMAT_MINIMUM = EWICImageExportFormat.Unsupported;
        public const EWICImageExportFormat EWICIMAGEEXPORTFORMAT_MAXIMUM = EWICImageExportFormat.TifRgba64;
        public const Int32 EWICIMAGEEXPORTFORMAT_COUNT = 29;
        /// <summary>
        /// BMP is 0 and TIF is 5, so the encoder values run contiguously between these two bounds.
        /// </summary>
        public const EWICImageEncoder EWICIMAGEENCODER_MINIMUM = EWICImageEncoder.BMP;
        public const EWICImageEncoder EWICIMAGEENCODER_MAXIMUM = EWICImageEncoder.TIF;
        public const Int32 EWICIMAGEENCODER_COUNT = 6;

        /// <summary>
        /// Container plus stored pixel layout of a decoded file, as chosen by
        /// GetImageFormatFromExtensionPixelFormat; each container has its own run of values, and
        /// GetImageFormatString collapses every run back to a single container label.
        /// </summary>
        public enum EWICImageImportFormat
        {
            /// <summary>
            /// Being the zero value, it is also what a default-initialised field of this type reads
            /// as, such as ImageProperties.ImageFormat before any load.
            /// </summary>
            Unsupported = 0,
            BmpIndexed8 = 1,
            BmpBgr24 = 2,
            BmpBgr32 = 3,
            GifIndexed8 = 4,
            JpgGrayscale8 = 5,
            JpgCmyk32 = 6,
            JpgBgr24 = 7,
            JxrGrayscale8 = 8,
            JxrGrayscale16 = 9,
            JxrGrayscale32Float = 10,
            JxrBgr555 = 11,
            JxrBgr565 = 12,
            JxrBgr101010 = 13,
            JxrBgr24 = 14,
            JxrRgb24 = 15,
            JxrBgr32 = 16,
            JxrBgra32 = 17,
            JxrRgb48 = 18,
            JxrRgba64 = 19,
            JxrRgb128Float = 20,
            JxrRgba128Float = 21,
            PngBlackWhite = 22,
            PngGrayscale2 = 23,
            PngGrayscale4 = 24,
            PngGrayscale8 = 25,
            PngGrayscale16 = 26,
            PngIndexed1 = 27,
            PngIndexed2 = 28,
            PngIndexed4 = 29,
            PngIndexed8 = 30,
            PngBgr24 = 31,
            PngBgra32 = 32,
            PngRgb48 = 33,
            PngRgba64 = 34,
            TifBlackWhite = 35,
            TifGrayscale4 = 36,
            TifGrayscale8 = 37,
            TifGrayscale16 = 38,
            TifGrayscale32Float = 39,
            TifIndexed1 = 40,
            TifIndexed4 = 41,
            TifIndexed8 = 42,
            TifCmyk32 = 43,
            TifBgr24 = 44,
            TifBgra32 = 45,
            TifRgb48 = 46,
            TifRgba64 = 47,
            TifRgba128Float = 48
        }

        /// <summary>
        /// Target container and pixel layout for a save; ValidateMaximumResolution groups these
        /// values by bytes per pixel to pick a limit. The numbering differs from
        /// EWICImageImportFormat (JpgBgr24 is 6 here and 7 there), so a value cast from one enum to
        /// the other names a different format.
        /// </summary>
        public enum EWICImageExportFormat
        {
            Unsupported = 0,
            BmpIndexed8 = 1,
            BmpBgr24 = 2,
            BmpBgr32 = 3,
            GifIndexed8 = 4,
            JpgGrayscale8 = 5,
            JpgBgr24 = 6,
            JxrGrayscale8 = 7,
            JxrGrayscale16 = 8,
            JxrGrayscale32Float = 9,
            JxrBgr24 = 10,
            JxrRgb24 = 11,
            JxrBgr32 = 12,
            JxrBgra32 = 13,
            JxrRgb48 = 14,
            JxrRgba64 = 15,
            JxrRgb128Float = 16,
            JxrRgba128Float = 17,
            PngGrayscale8 = 18,
            PngGrayscale16 = 19,
            PngIndexed8 = 20,
            PngBgr24 = 21,
            PngBgra32 = 22,
            PngRgb48 = 23,
            PngRgba64 = 24,
            TifGrayscale8 = 25,
            TifGrayscale16 = 26,
            TifIndexed8 = 27,
            TifBgr24 = 28,
            TifBgra32 = 29,
            TifRgb48 = 30,
            TifRgba64 = 31
        }

        /// <summary>
        /// Selects the codec: the load and save dispatchers switch on it, and the extension-based
        /// LoadFileToBitmapSource derives it from the file name. A value outside 0–5 makes both
        /// dispatchers return false.
        /// </summary>
        public enum EWICImageEncoder
        {
            BMP = 0,
            GIF = 1,
            JPG = 2,
            JXR = 3,
            PNG = 4,
            TIF = 5
        }

        /// <summary>
        /// Clamp range applied by the JPGQualityLevel setter before the value reaches
        /// JpegBitmapEncoder.QualityLevel.
        /// </summary>
        public const Int32 JPG_QUALITYLEVEL_MINIMUM = 1;
        public const Int32 JPG_QUALITYLEVEL_MAXIMUM = 100;
        /// <summary>
        /// Same value as the initial m_iJPGQualityLevel, so a JPEG save without prior configuration
        /// uses quality 100.
        /// </summary>
        public const Int32 JPG_QUALITYLEVEL_DEFAULT = 100;

        /// <summary>
        /// Clamp range applied by the JXRImageQualityLevel setter before the value reaches
        /// WmpBitmapEncoder.ImageQualityLevel.
        /// </summary>
        public const Single JXR_IMAGEQUALITYLEVEL_MINIMUM = 0.0f;
        public const Single JXR_IMAGEQUALITYLEVEL_MAXIMUM = 1.0f;
        public const Single JXR_IMAGEQUALITYLEVEL_DEFAULT = 1.0f;

        /// <summary>
        /// Matches the initial m_nIsPNGInterlaceOption, so PNG files are written non-interlaced
        /// until PNGInterlaceOption is set to true.
        /// </summary>
        public const Boolean PNG_INTERLACEOPTION_DEFAULT = false;

        /// <summary>
        /// Compression choices translated to TiffCompressOption in SaveWritableBitmapToTIFFile; the
        /// values 0–2 also index the labels in TIFCompressionList.
        /// </summary>
        public enum ETIFCompression
        {
            None = 0,
            LZW = 1,
            ZIP = 2
        }

        /// <summary>
        /// Matches the initial m_eTIFCompression and the default branch of
        /// SaveWritableBitmapToTIFFile, so LZW is used both before configuration and for an
        /// out-of-range value.
        /// </summary>
        public const ETIFCompression TIF_COMPRESSION_DEFAULT = ETIFCompression.LZW;

        /// <summary>
        /// Bitmap Color Palette
        /// </summary>
        /// <returns></returns>
        public static BitmapPalette BitmapPaletteRed()
        {
            // Builds a 256-entry palette whose entry i is pure red at intensity i, so index 0 is
            // black and index 200 is (200, 0, 0); the loop bound keeps every (Byte)i cast within
            // 0–255.
            List<System.Windows.Media.Color> iColor = new List<System.Windows.Media.Color>();
            for (Int32 i = 0; i < 256; i++)
            {
                iColor.Add(System.Windows.Media.Color.FromRgb((Byte)i, (Byte)0, (Byte)0));
            }
            return new BitmapPalette(iColor);
        }

        public static BitmapPalette BitmapPaletteGreen()
        {
            // Same shape as the red palette with only the green channel varying, e.g. entry 100 is
            // (0, 100, 0).
            List<System.Windows.Media.Color> iColor = new List<System.Windows.Media.Color>();
            for (Int32 i = 0; i < 256; i++)
            {
                iColor.Add(System.Windows.Media.Color.FromRgb((Byte)0, (Byte)i, (Byte)0));
            }
            return new BitmapPalette(iColor);
        }

        public static BitmapPalette BitmapPaletteBlue()
        {
            // Same shape again with only the blue channel varying, e.g. entry 255 is (0, 0, 255).
            List<System.Windows.Media.Color> iColor = new List<System.Windows.Media.Color>();
            for (Int32 i = 0; i < 256; i++)
            {
                iColor.Add(System.Windows.Media.Color.FromRgb((Byte)0, (Byte)0, (Byte)i));
            }
            return new BitmapPalette(iColor);
        }

        public static BitmapPalette BitmapPaletteGray()
        {
            // Gray ramp with equal channels, entry i = (i, i, i); an Indexed8 image using it shows
            // each index as brightness, so index 0 is black and index 255 is white.
            List<System.Windows.Media.Color> iColor = new List<System.Windows.Media.Color>();
            for (Int32 i = 0; i < 256; i++)
            {
                iColor.Add(System.Windows.Media.Color.FromRgb((Byte)i, (Byte)i, (Byte)i));
            }
            return new BitmapPalette(iColor);
        }

        /// <summary>
        /// Converts the image into Gray8 or Gray16, depending on the source pixel format.
        /// </summary>
        /// <param name="bitmapSource"></param>
        /// <returns></returns>
        public static System.Windows.Media.Imaging.BitmapSource ConvertBitmapSourceToGray(System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            // The result depends only on the source format: the high-depth and floating-point
            // formats (Gray32Float, Rgb48, Rgba64, Prgba64, Rgb128Float, Rgba128Float,
            // Prgba128Float) become Gray16, and every other listed format becomes Gray8. Gray8,
            // Gray16 and any format not listed match no branch, so the very object passed in is
            // returned unconverted.
            System.Windows.Media.PixelFormat sourcePixelFormat = bitmapSource.Format;

            if (sourcePixelFormat == PixelFormats.Bgr101010)
            {
                // Gray8 has no alpha channel, so transparency in Bgra32 or Pbgra32 input is not
                // carried into the result.
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Bgr24)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Bgr32)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Bgr555)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Bgr565)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Bgra32)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.BlackWhite)
            {
                // Low-depth inputs such as BlackWhite, Gray2, Gray4 and the indexed formats are
                // widened to Gray8, so no converted result has fewer than 8 bits per pixel.
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Cmyk32)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Gray2)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Gray32Float)
            {
                // Gray32Float is narrowed to Gray16 rather than Gray8, keeping 16 bits per pixel
                // in the output.
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray16, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Gray4)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Indexed1)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Indexed2)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Indexed4)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Indexed8)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Pbgra32)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Prgba128Float)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray16, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Prgba64)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray16, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Rgb128Float)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray16, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Rgb24)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray8, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Rgb48)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray16, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Rgba128Float)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray16, null, 0);
            }
            else if (sourcePixelFormat == PixelFormats.Rgba64)
            {
                bitmapSource = new FormatConvertedBitmap(bitmapSource, PixelFormats.Gray16, null, 0);
            }

            // bitmapSource now refers either to the new converted bitmap or, for an unmatched
            // format, to the caller's original object.
            return bitmapSource;
        }

        /// <summary>
        /// System.Windows.Media.Imaging.BitmapSource to System.Drawing.Bitmap
        /// </summary>
        /// <param name="bitmapSource"></param>
        /// <returns></returns>
        public static WIN.Bitmap CopyBitmapSourceToGDIBitmap(System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            // Round-trips through an in-memory BMP: WPF encodes the frame and System.Drawing
            // decodes those bytes, so the result has whatever pixel layout the BMP encoder wrote.
            WIN.Bitmap gdiBitmap;
            using (MemoryStream memory = new MemoryStream())
            {
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmapSource));
                encoder.Save(memory);
                // The Bitmap gets its own MemoryStream over a copy of the bytes because a GDI+
                // Bitmap loaded from a stream needs that stream kept open for its lifetime; the
                // outer stream is disposed at the end of the using block while the inner one stays
                // with the Bitmap. The caller owns the returned Bitmap and should dispose it.
                gdiBitmap = new WIN.Bitmap(new MemoryStream(memory.ToArray()));
            }

            return gdiBitmap;
        }

        public static void CopyBitmapSourceToWriteableBitmap(ref System.Windows.Media.Imaging.BitmapSource bitmapSource, ref WriteableBitmap writeableBitmap)
        {
            // Row size in bytes, rounded up to a whole byte with no padding: width 3 in Bgr24
            // gives (3 × 24 + 7) / 8 = 9, width 5 in BlackWhite gives (5 + 7) / 8 = 1. The Int64
            // cast keeps width × bits per pixel from wrapping before the division, e.g. 20,000,000
            // × 128 = 2,560,000,000 is beyond Int32.
            Int32 stride = (Int32)(((Int64)bitmapSource.PixelWidth * bitmapSource.Format.BitsPerPixel + 7) / 8);
            // One buffer for the whole image: height rows of stride bytes each.
            Byte[] pixels = new Byte[stride * bitmapSource.PixelHeight];
            // The same stride is later passed to WritePixels, so rows land at the same offsets
            // they were read from.
            bitmapSource.CopyPixels(pixels, stride, 0);

            // A new WriteableBitmap with the source's size, DPI and format replaces whatever
            // writeableBitmap referred to; bitmapSource is only read, although it is passed by
            // ref.
            writeableBitmap = new WriteableBitmap(bitmapSource.PixelWidth, bitmapSource.PixelHeight, bitmapSource.DpiX, bitmapSource.DpiY, bitmapSource.Format, null);
            // Copies the full rectangle in one call, so the result holds its own pixel buffer and
            // later edits to it do not reach the source.
            writeableBitmap.WritePixels(new Int32Rect(0, 0, bitmapSource.PixelWidth, bitmapSource.PixelHeight), pixels, stride, 0);
        }

        /// <summary>
        /// System.Windows.Media.Imaging.WriteableBitmap to System.Windows.Media.Imaging.BitmapImage
        /// </summary>
        /// <param name="writeableBitmap"></param>
        /// <param name="bitmapSource"></param>
        public static void CopyWriteableBitmapToBitmapSource(ref WriteableBitmap writeableBitmap, ref System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            // Round-trips through an in-memory PNG, which is lossless, so the returned BitmapImage
            // is a decoded image separate from the writeable bitmap.
            BitmapImage bitmapImage = new BitmapImage();
            using (MemoryStream memory = new MemoryStream())
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(writeableBitmap));
                encoder.Save(memory);
                bitmapImage.BeginInit();
                // OnLoad makes EndInit read the whole stream at once, which is what lets the using
                // block dispose memory straight afterwards; with a deferred cache option the image
                // would later read a closed stream.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                // The encoder has just written to the stream, leaving its position at the end.
                // The position is moved back to the start so BitmapImage reads the whole image.
                memory.Position = 0;
                bitmapImage.StreamSource = memory;
                bitmapImage.EndInit();
                // Freezing makes the image read-only, which WPF requires before the image can be
                // used from a thread other than the one that created it.
                bitmapImage.Freeze();

            }

            // The ref output is replaced with the new frozen image; the input writeableBitmap is
            // left as it was.
            bitmapSource = bitmapImage;
        }

        /// <summary>
        /// System.Windows.Media.Imaging.WriteableBitmap to System.Drawing.Bitmap
        /// </summary>
        /// <param name="writeableBitmap"></param>
        /// <returns></returns>
        public static WIN.Bitmap CopyWriteableBitmapToGDIBitmap(System.Windows.Media.Imaging.WriteableBitmap writeableBitmap)
        {
            // Same BMP round trip as CopyBitmapSourceToGDIBitmap, taking a WriteableBitmap
            // directly; the returned Bitmap keeps its own copy-backed stream and is owned by the
            // caller.
            WIN.Bitmap gdiBitmap;
            using (MemoryStream memory = new MemoryStream())
            {
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(writeableBitmap));
                encoder.Save(memory);
                gdiBitmap = new WIN.Bitmap(new MemoryStream(memory.ToArray()));
            }

            return gdiBitmap;
        }

        /// <summary>
        /// Process-wide flag with no logic attached; this class only stores it for other code to
        /// set and read.
        /// </summary>
        private static Boolean m_nIsGeoTIF = false;
        public static Boolean IsGeoTIF
        {
            set { m_nIsGeoTIF = value; }
            get { return m_nIsGeoTIF; }
        }

        /// <summary>
        /// Second flag of the same kind, stored separately from IsGeoTIF.
        /// </summary>
        private static Boolean m_nIsGeoTIFRaw = false;
        public static Boolean IsGeoTIFRaw
        {
            set { m_nIsGeoTIFRaw = value; }
            get { return m_nIsGeoTIFRaw; }
        }

        public static EWICImageImportFormat GetImageFormatFromExtensionPixelFormat(String zFilespec, PixelFormat pixelFormat)
        {
            // Lowercasing lets ".JPG" and ".jpg" reach the same case. The result depends on both
            // inputs: the same Gray8 pixels give JpgGrayscale8 for ".jpeg" but PngGrayscale8 for
            // ".png", and a pair that is not listed, such as ".bmp" with Bgra32 or ".gif" with
            // Bgr24, gives Unsupported.
            String zExtension = Extension.GetExtension(zFilespec).ToLower();

            // The extensions handled here are the same set the extension-based
            // LoadFileToBitmapSource accepts, so any file it loads reaches one of these container
            // cases.
            switch (zExtension)
            {
                case ".bmp":
                    {
                        if(pixelFormat == PixelFormats.Indexed8)
                        {
                            return EWICImageImportFormat.BmpIndexed8;
                        }
                        else if(pixelFormat == PixelFormats.Bgr24)
                        {
                            return EWICImageImportFormat.BmpBgr24;
                        }
                        else if (pixelFormat == PixelFormats.Bgr32)
                        {
                            return EWICImageImportFormat.BmpBgr32;
                        }
                        return EWICImageImportFormat.Unsupported;
                    }
                case ".gif":
                    {
                        if (pixelFormat == PixelFormats.Indexed8)
                        {
                            return EWICImageImportFormat.GifIndexed8;
                        }
                        return EWICImageImportFormat.Unsupported;
                    }
                // Three spellings share one JPEG mapping, which recognises only Gray8, Cmyk32 and
                // Bgr24.
                case ".jpe":
                case ".jpg":
                case ".jpeg":
                    {
                        if (pixelFormat == PixelFormats.Gray8)
                        {
                            return EWICImageImportFormat.JpgGrayscale8;
                        }
                        else if (pixelFormat == PixelFormats.Cmyk32)
                        {
                            return EWICImageImportFormat.JpgCmyk32;
                        }
                        else if (pixelFormat == PixelFormats.Bgr24)
                        {
                            return EWICImageImportFormat.JpgBgr24;
                        }
                        return EWICImageImportFormat.Unsupported;
                    }
                // JPEG XR files also carry the .hdp and .wdp extensions; this branch recognises
                // the widest set of layouts, including packed 16-bit Bgr555 and Bgr565, 10-bit
                // Bgr101010 and the floating-point formats.
                case ".jxr":
                case ".hdp":
                case ".wdp":
                    {
                        if (pixelFormat == PixelFormats.Gray8)
                        {
                            return EWICImageImportFormat.JxrGrayscale8;
                        }
                        else if (pixelFormat == PixelFormats.Gray16)
                        {
                            return EWICImageImportFormat.JxrGrayscale16;
                        }
                        else if (pixelFormat == PixelFormats.Gray32Float)
                        {
                            return EWICImageImportFormat.JxrGrayscale32Float;
                        }
                        else if (pixelFormat == PixelFormats.Bgr555)
                        {
                            return EWICImageImportFormat.JxrBgr555;
                        }
                        else if (pixelFormat == PixelFormats.Bgr565)
                        {
                            return EWICImageImportFormat.JxrBgr565;
                        }
                        else if (pixelFormat == PixelFormats.Bgr101010)
                        {
                            return EWICImageImportFormat.JxrBgr101010;
                        }
                        else if (pixelFormat == PixelFormats.Bgr24)
                        {
                            return EWICImageImportFormat.JxrBgr24;
                        }
                        else if (pixelFormat == PixelFormats.Rgb24)
                        {
                            return EWICImageImportFormat.JxrRgb24;
                        }
                        else if (pixelFormat == PixelFormats.Bgr32)
                        {
                            return EWICImageImportFormat.JxrBgr32;
                        }
                        else if (pixelFormat == PixelFormats.Bgra32)
                        {
                            return EWICImageImportFormat.JxrBgra32;
                        }
                        else if (pixelFormat == PixelFormats.Rgb48)
                        {
                            return EWICImageImportFormat.JxrRgb48;
                        }
                        else if (pixelFormat == PixelFormats.Rgba64)
                        {
                            return EWICImageImportFormat.JxrRgba64;
                        }
                        else if (pixelFormat == PixelFormats.Rgb128Float)
                        {
                            return EWICImageImportFormat.JxrRgb128Float;
                        }
                        else if (pixelFormat == PixelFormats.Rgba128Float)
                        {
                            return EWICImageImportFormat.JxrRgba128Float;
                        }

                        return EWICImageImportFormat.Unsupported;
                    }
                // PNG maps 1-, 2-, 4-, 8- and 16-bit gray and the 1-, 2-, 4- and 8-bit indexed
                // layouts, including the 2-bit ones that the TIF branch does not map.
                case ".png":
                    {
                        if (pixelFormat == PixelFormats.BlackWhite)
                        {
                            return EWICImageImportFormat.PngBlackWhite;
                        }
                        else if (pixelFormat == PixelFormats.Gray2)
                        {
                            return EWICImageImportFormat.PngGrayscale2;
                        }
                        else if (pixelFormat == PixelFormats.Gray4)
                        {
                            return EWICImageImportFormat.PngGrayscale4;
                        }
                        else if (pixelFormat == PixelFormats.Gray8)
                        {
                            return EWICImageImportFormat.PngGrayscale8;
                        }
                        else if (pixelFormat == PixelFormats.Gray16)
                        {
                            return EWICImageImportFormat.PngGrayscale16;
                        }
                        else if (pixelFormat == PixelFormats.Indexed1)
                        {
                            return EWICImageImportFormat.PngIndexed1;
                        }
                        else if (pixelFormat == PixelFormats.Indexed2)
                        {
                            return EWICImageImportFormat.PngIndexed2;
                        }
                        else if (pixelFormat == PixelFormats.Indexed4)
                        {
                            return EWICImageImportFormat.PngIndexed4;
                        }
                        else if (pixelFormat == PixelFormats.Indexed8)
                        {
                            return EWICImageImportFormat.PngIndexed8;
                        }
                        else if (pixelFormat == PixelFormats.Bgr24)
                        {
                            return EWICImageImportFormat.PngBgr24;
                        }
                        else if (pixelFormat == PixelFormats.Bgra32)
                        {
                            return EWICImageImportFormat.PngBgra32;
                        }
                        else if (pixelFormat == PixelFormats.Rgb48)
                        {
                            return EWICImageImportFormat.PngRgb48;
                        }
                        else if (pixelFormat == PixelFormats.Rgba64)
                        {
                            return EWICImageImportFormat.PngRgba64;
                        }
                        return EWICImageImportFormat.Unsupported;
                    }
                // TIF maps CMYK and the Gray32Float and Rgba128Float float layouts alongside the
                // usual gray, indexed and RGB ones, but neither Gray2 nor Indexed2.
                case ".tif":
                case ".tiff":
                    {
                        if (pixelFormat == PixelFormats.BlackWhite)
                        {
                            return EWICImageImportFormat.TifBlackWhite;
                        }
                        else if (pixelFormat == PixelFormats.Gray4)
                        {
                            return EWICImageImportFormat.TifGrayscale4;
                        }
                        else if (pixelFormat == PixelFormats.Gray8)
                        {
                            return EWICImageImportFormat.TifGrayscale8;
                        }
                        else if (pixelFormat == PixelFormats.Gray16)
                        {
                            return EWICImageImportFormat.TifGrayscale16;
                        }
                        else if (pixelFormat == PixelFormats.Gray32Float)
                        {
                            return EWICImageImportFormat.TifGrayscale32Float;
                        }
                        else if (pixelFormat == PixelFormats.Indexed1)
                        {
                            return EWICImageImportFormat.TifIndexed1;
                        }
                        else if (pixelFormat == PixelFormats.Indexed4)
                        {
                            return EWICImageImportFormat.TifIndexed4;
                        }
                        else if (pixelFormat == PixelFormats.Indexed8)
                        {
                            return EWICImageImportFormat.TifIndexed8;
                        }
                        else if (pixelFormat == PixelFormats.Cmyk32)
                        {
                            return EWICImageImportFormat.TifCmyk32;
                        }
                        else if (pixelFormat == PixelFormats.Bgr24)
                        {
                            return EWICImageImportFormat.TifBgr24;
                        }
                        else if (pixelFormat == PixelFormats.Bgra32)
                        {
                            return EWICImageImportFormat.TifBgra32;
                        }
                        else if (pixelFormat == PixelFormats.Rgb48)
                        {
                            return EWICImageImportFormat.TifRgb48;
                        }
                        else if (pixelFormat == PixelFormats.Rgba64)
                        {
                            return EWICImageImportFormat.TifRgba64;
                        }
                        else if (pixelFormat == PixelFormats.Rgba128Float)
                        {
                            return EWICImageImportFormat.TifRgba128Float;
                        }
                        return EWICImageImportFormat.Unsupported;
                    }
                // Any other extension is Unsupported whatever the pixel format.
                default:
                    {
                        return EWICImageImportFormat.Unsupported;
                    }
            }
        }

        public static String GetImageFormatString(EWICImageImportFormat eImageFormat)
        {
            // Collapses each container's run of import values to one localised label, so
            // BmpIndexed8 and BmpBgr32 both give the BMP string; the pixel layout is described
            // separately by GetPixelFormatString.
            switch (eImageFormat)
            {
                case EWICImageImportFormat.Unsupported:
                    {
                        return Properties.Resources.z_WIC_ImageFormat_Unsupported;
                    }
                case EWICImageImportFormat.BmpIndexed8:
                case EWICImageImportFormat.BmpBgr24:
                case EWICImageImportFormat.BmpBgr32:
                    {
                        return Properties.Resources.z_WIC_ImageFormat_BMP;
                    }
                case EWICImageImportFormat.GifIndexed8:
                    {
                        return Properties.Resources.z_WIC_ImageFormat_GIF;
                    }
                case EWICImageImportFormat.JpgGrayscale8:
                case EWICImageImportFormat.JpgCmyk32:
                case EWICImageImportFormat.JpgBgr24:
                    {
                        return Properties.Resources.z_WIC_ImageFormat_JPG;
                    }
                case EWICImageImportFormat.JxrGrayscale8:
                case EWICImageImportFormat.JxrGrayscale16:
                case EWICImageImportFormat.JxrGrayscale32Float:
                case EWICImageImportFormat.JxrBgr555:
                case EWICImageImportFormat.JxrBgr565:
                case EWICImageImportFormat.JxrBgr101010:
                case EWICImageImportFormat.JxrBgr24:
                case EWICImageImportFormat.JxrRgb24:
                case EWICImageImportFormat.JxrBgr32:
                case EWICImageImportFormat.JxrBgra32:
                case EWICImageImportFormat.JxrRgb48:
                case EWICImageImportFormat.JxrRgba64:
                case EWICImageImportFormat.JxrRgb128Float:
                case EWICImageImportFormat.JxrRgba128Float:
                    {
                        return Properties.Resources.z_WIC_ImageFormat_JXR;
                    }
                case EWICImageImportFormat.PngBlackWhite:
                case EWICImageImportFormat.PngGrayscale2:
                case EWICImageImportFormat.PngGrayscale4:
                case EWICImageImportFormat.PngGrayscale8:
                case EWICImageImportFormat.PngGrayscale16:
                case EWICImageImportFormat.PngIndexed1:
                case EWICImageImportFormat.PngIndexed2:
                case EWICImageImportFormat.PngIndexed4:
                case EWICImageImportFormat.PngIndexed8:
                case EWICImageImportFormat.PngBgr24:
                case EWICImageImportFormat.PngBgra32:
                case EWICImageImportFormat.PngRgb48:
                case EWICImageImportFormat.PngRgba64:
                    {
                        return Properties.Resources.z_WIC_ImageFormat_PNG;
                    }
                case EWICImageImportFormat.TifBlackWhite:
                case EWICImageImportFormat.TifGrayscale4:
                case EWICImageImportFormat.TifGrayscale8:
                case EWICImageImportFormat.TifGrayscale16:
                case EWICImageImportFormat.TifGrayscale32Float:
                case EWICImageImportFormat.TifIndexed1:
                case EWICImageImportFormat.TifIndexed4:
                case EWICImageImportFormat.TifIndexed8:
                case EWICImageImportFormat.TifCmyk32:
                case EWICImageImportFormat.TifBgr24:
                case EWICImageImportFormat.TifBgra32:
                case EWICImageImportFormat.TifRgb48:
                case EWICImageImportFormat.TifRgba64:
                case EWICImageImportFormat.TifRgba128Float:
                    {
                        return Properties.Resources.z_WIC_ImageFormat_TIF;
                    }
            }

            // Reached only for a value outside the named members, e.g. (EWICImageImportFormat)99,
            // which then gets the same label as Unsupported.
            return Properties.Resources.z_WIC_ImageFormat_Unsupported;
        }

        /// <summary>
        /// One shared snapshot of the most recently inspected file, filled by GetImageProperties;
        /// since it is static, every caller reads the same values and a later call overwrites an
        /// earlier one.
        /// </summary>
        internal static class ImageProperties
        {
            /// <summary>
            /// Pixel width; 0 after a reset or a failed read.
            /// </summary>
            private static Int32 m_iWidth;
            public static Int32 Width
            {
                set { m_iWidth = value; }
                get { return m_iWidth; }
            }

            private static Int32 m_iHeight;
            public static Int32 Height
            {
                set { m_iHeight = value; }
                get { return m_iHeight; }
            }

            /// <summary>
            /// DPI from the decoded frame, narrowed from double to float by GetImageProperties.
            /// </summary>
            private static float m_fHorizontalResolution;
            public static float HorizontalResolution
            {
                set { m_fHorizontalResolution = value; }
                get { return m_fHorizontalResolution; }
            }

            private static float m_fVerticalResolution;
            public static float VerticalResolution
            {
                set { m_fVerticalResolution = value; }
                get { return m_fVerticalResolution; }
            }

            /// <summary>
            /// PixelFormats.Default after a reset or a failed read.
            /// </summary>
            private static PixelFormat m_ePixelFormat;
            public static PixelFormat PixelFormat
            {
                set { m_ePixelFormat = value; }
                get { return m_ePixelFormat; }
            }
            /// <summary>
            /// Localised label from GetPixelFormatString; null after a reset, and String.Empty
            /// rather than null for a format that GetPixelFormatString does not match.
            /// </summary>
            private static String m_zPixelFormat;
            public static String PixelFormatString
            {
                set { m_zPixelFormat = value; }
                get { return m_zPixelFormat; }
            }

            private static EWICImageImportFormat m_eImageFormat;
            public static EWICImageImportFormat ImageFormat
            {
                set { m_eImageFormat = value; }
                get { return m_eImageFormat; }
            }
            /// <summary>
            /// Localised container label from GetImageFormatString; null after a reset or a failed
            /// read.
            /// </summary>
            private static String m_zImageFormat;
            public static String ImageFormatString
            {
                set { m_zImageFormat = value; }
                get { return m_zImageFormat; }
            }
        }

        /// <summary>
        /// Labels in the order None, LZW, ZIP, matching ETIFCompression values 0, 1, 2, so
        /// TIFCompressionList[(Int32)ETIFCompression.ZIP] is the ZIP label; reordering either side
        /// breaks that pairing. The array is filled from resources once, when the class is
        /// initialised, so a later UI-culture change does not update it.
        /// </summary>
        public static String[] TIFCompressionList = new String[] { Properties.Resources.zFileFormatsImageTIF_Compression_None,
                                                                   Properties.Resources.zFileFormatsImageTIF_Compression_LZW,
                                                                   Properties.Resources.zFileFormatsImageTIF_Compression_ZIP };

        /// <summary>
        /// Gets image properties into ImageProperties.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <returns></returns>
        public static Boolean GetImageProperties(String zFilespec)
        {
            // Every snapshot field is reset before any check, so a false return leaves zero,
            // Default, Unsupported and null in place rather than the previous file's values.
            var bitmapSource = default(System.Windows.Media.Imaging.BitmapSource);
            ImageProperties.Width = 0;
            ImageProperties.Height = 0;
            ImageProperties.HorizontalResolution = 0;
            ImageProperties.VerticalResolution = 0;
            ImageProperties.PixelFormat = PixelFormats.Default;
            ImageProperties.ImageFormat = EWICImageImportFormat.Unsupported;
            ImageProperties.PixelFormatString = null;
            ImageProperties.ImageFormatString = null;

            if (String.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            // Decodes the whole first frame with the decoder chosen by extension just to read its
            // header values; an exception in the loader has already been passed to ErrorManager,
            // while an unknown extension returns false with nothing reported.
            if(!LoadFileToBitmapSource(zFilespec, ref bitmapSource))
            {
                return false;
            }

            ImageProperties.Width = bitmapSource.PixelWidth;
            ImageProperties.Height = bitmapSource.PixelHeight;
            // DpiX and DpiY are double and are narrowed to Single to fit the snapshot fields.
            ImageProperties.HorizontalResolution = (Single)bitmapSource.DpiX;
            ImageProperties.VerticalResolution = (Single)bitmapSource.DpiY;
            ImageProperties.PixelFormat = bitmapSource.Format;
            // ImageFormat comes from the extension and the decoded format, e.g. "scan.tif" decoded
            // as Gray16 gives TifGrayscale16; the two string fields are then built from the values
            // just stored, so they must stay after these assignments.
            ImageProperties.ImageFormat = GetImageFormatFromExtensionPixelFormat(zFilespec, ImageProperties.PixelFormat);
            ImageProperties.PixelFormatString = GetPixelFormatString(ImageProperties.PixelFormat);
            ImageProperties.ImageFormatString = GetImageFormatString(ImageProperties.ImageFormat);

            return true;
        }

        public static String GetPixelFormatString(PixelFormat pixelFormat)
        {
            // Maps each predefined PixelFormats value to its localised label by equality; a format
            // matched by no branch returns String.Empty, not null.
            if (pixelFormat == PixelFormats.BlackWhite)
            {
                return Properties.Resources.zWICImage_PixelFormat_BlackWhite;
            }
            else if (pixelFormat == PixelFormats.Indexed1)
            {
                return Properties.Resources.zWICImage_PixelFormat_Indexed1;
            }
            else if (pixelFormat == PixelFormats.Indexed2)
            {
                return Properties.Resources.zWICImage_PixelFormat_Indexed2;
            }
            else if (pixelFormat == PixelFormats.Indexed4)
            {
                return Properties.Resources.zWICImage_PixelFormat_Indexed4;
            }
            else if (pixelFormat == PixelFormats.Indexed8)
            {
                return Properties.Resources.zWICImage_PixelFormat_Indexed8;
            }
            else if (pixelFormat == PixelFormats.Gray2)
            {
                return Properties.Resources.zWICImage_PixelFormat_Gray2;
            }
            else if (pixelFormat == PixelFormats.Gray4)
            {
                return Properties.Resources.zWICImage_PixelFormat_Gray4;
            }
            else if (pixelFormat == PixelFormats.Gray8)
            {
                return Properties.Resources.zWICImage_PixelFormat_Gray8;
            }
            else if (pixelFormat == PixelFormats.Gray16)
            {
                return Properties.Resources.zWICImage_PixelFormat_Gray16;
            }
            else if (pixelFormat == PixelFormats.Gray32Float)
            {
                return Properties.Resources.zWICImage_PixelFormat_Gray32Float;
            }
            else if (pixelFormat == PixelFormats.Cmyk32)
            {
                return Properties.Resources.zWICImage_PixelFormat_Cmyk32;
            }
            else if (pixelFormat == PixelFormats.Bgr555)
            {
                return Properties.Resources.zWICImage_PixelFormat_Bgr555;
            }
            else if (pixelFormat == PixelFormats.Bgr565)
            {
                return Properties.Resources.zWICImage_PixelFormat_Bgr565;
            }
            else if (pixelFormat == PixelFormats.Bgr101010)
            {
                return Properties.Resources.zWICImage_PixelFormat_Bgr101010;
            }
            else if (pixelFormat == PixelFormats.Bgr24)
            {
                return Properties.Resources.zWICImage_PixelFormat_Bgr24;
            }
            else if (pixelFormat == PixelFormats.Bgr32)
            {
                return Properties.Resources.zWICImage_PixelFormat_Bgr32;
            }
            else if (pixelFormat == PixelFormats.Bgra32)
            {
                return Properties.Resources.zWICImage_PixelFormat_Bgra32;
            }
            else if (pixelFormat == PixelFormats.Pbgra32)
            {
                return Properties.Resources.zWICImage_PixelFormat_Pbgra32;
            }
            else if (pixelFormat == PixelFormats.Prgba64)
            {
                return Properties.Resources.zWICImage_PixelFormat_Prgba64;
            }
            else if (pixelFormat == PixelFormats.Prgba128Float)
            {
                return Properties.Resources.zWICImage_PixelFormat_Prgba128Float;
            }
            else if (pixelFormat == PixelFormats.Rgb24)
            {
                return Properties.Resources.zWICImage_PixelFormat_Rgb24;
            }
            else if (pixelFormat == PixelFormats.Rgb48)
            {
                return Properties.Resources.zWICImage_PixelFormat_Rgb48;
            }
            else if (pixelFormat == PixelFormats.Rgba64)
            {
                return Properties.Resources.zWICImage_PixelFormat_Rgba64;
            }
            else if (pixelFormat == PixelFormats.Rgb128Float)
            {
                return Properties.Resources.zWICImage_PixelFormat_Rgb128Float;
            }
            else if (pixelFormat == PixelFormats.Rgba128Float)
            {
                return Properties.Resources.zWICImage_PixelFormat_Rgba128Float;
            }
            else if (pixelFormat == PixelFormats.Default)
            {
                // Default has a label of its own, unlike an unmatched format, which yields
                // String.Empty.
                return Properties.Resources.zWICImage_PixelFormat_Default;
            }

            return String.Empty;
        }

        public static Boolean IsPixelFormatColor(PixelFormat pixelFormat)
        {
            // Decides from the format alone, never from pixel values or the palette: the indexed
            // formats count as colour even if their palette holds only grays, while BlackWhite,
            // the Gray formats and Default do not. Cmyk32 and every RGB or BGR layout,
            // premultiplied or not, return true.
            if (pixelFormat == PixelFormats.BlackWhite)
            {
                return false;
            }
            else if (pixelFormat == PixelFormats.Indexed1)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Indexed2)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Indexed4)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Indexed8)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Gray2)
            {
                return false;
            }
            else if (pixelFormat == PixelFormats.Gray4)
            {
                return false;
            }
            else if (pixelFormat == PixelFormats.Gray8)
            {
                return false;
            }
            else if (pixelFormat == PixelFormats.Gray16)
            {
                return false;
            }
            else if (pixelFormat == PixelFormats.Gray32Float)
            {
                return false;
            }
            else if (pixelFormat == PixelFormats.Cmyk32)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Bgr555)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Bgr565)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Bgr101010)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Bgr24)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Bgr32)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Bgra32)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Pbgra32)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Prgba64)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Prgba128Float)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Rgb24)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Rgb48)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Rgba64)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Rgb128Float)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Rgba128Float)
            {
                return true;
            }
            else if (pixelFormat == PixelFormats.Default)
            {
                return false;
            }

            // An unmatched format is treated as not colour, the same answer as Default.
            return false;
        }

        /// <summary>
        /// Loads image file into a System.Windows.Media.Imaging.BitmapSource
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="bitmapSource"></param>
        /// <returns></returns>
        public static Boolean LoadFileToBitmapSource(String zFilespec, ref System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            // Chooses the codec from the lowercased extension and hands off to the matching
            // loader; bitmapSource is written only by that loader, so an early false leaves the
            // caller's reference untouched.
            if (String.IsNullOrEmpty(zFilespec))
            {
                return false;
            }
            String zExtension = Extension.GetExtension(zFilespec).ToLower();

            // Start value only; every case that continues overwrites it, and an unknown extension
            // returns before it is read.
            Common.EWICImageEncoder eWICImageEncoder = Common.EWICImageEncoder.BMP;
            switch (zExtension)
            {
                case ".bmp":
                    {
                        eWICImageEncoder = EWICImageEncoder.BMP;
                        break;
                    }
                case ".gif":
                    {
                        eWICImageEncoder = EWICImageEncoder.GIF;
                        break;
                    }
                case ".jpe":
                case ".jpg":
                case ".jpeg":
                    {
                        eWICImageEncoder = EWICImageEncoder.JPG;
                        break;
                    }
                case ".jxr":
                case ".hdp":
                case ".wdp":
                    {
                        eWICImageEncoder = EWICImageEncoder.JXR;
                        break;
                    }
                case ".png":
                    {
                        eWICImageEncoder = EWICImageEncoder.PNG;
                        break;
                    }
                case ".tif":
                case ".tiff":
                    {
                        eWICImageEncoder = EWICImageEncoder.TIF;
                        break;
                    }
                // Unknown extensions return false without calling ErrorManager, so no error text
                // is recorded for them.
                default:
                    {
                        return false;
                    }
            }

            // This switch has the same shape as the one in the explicit-encoder overload below; a
            // new container needs a case in both, as well as in the extension switch above.
            switch (eWICImageEncoder)
            {
                case EWICImageEncoder.BMP:
                    {
                        // Each loader's success flag is returned unchanged.
                        return LoadBMPToBitmapSource(zFilespec, ref bitmapSource);
                    }
                case EWICImageEncoder.GIF:
                    {
                        return LoadGIFToBitmapSource(zFilespec, ref bitmapSource);
                    }
                case EWICImageEncoder.JPG:
                    {
                        return LoadJPGToBitmapSource(zFilespec, ref bitmapSource);
                    }
                case EWICImageEncoder.JXR:
                    {
                        return LoadJXRToBitmapSource(zFilespec, ref bitmapSource);
                    }
                case EWICImageEncoder.PNG:
                    {
                        return LoadPNGToBitmapSource(zFilespec, ref bitmapSource);
                    }
                case EWICImageEncoder.TIF:
                    {
                        return LoadTIFToBitmapSource(zFilespec, ref bitmapSource);
                    }
            }

            return false;
        }

        /// <summary>
        /// Lets the caller force a decoder regardless of the file name, e.g. reading a TIFF stored
        /// as "data.bin" with EWICImageEncoder.TIF; the extension is never examined here.
        /// </summary>
        public static Boolean LoadFileToBitmapSource(String zFilespec, EWICImageEncoder eWICImageEncoder, ref System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            if (String.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            switch (eWICImageEncoder)
            {
                case EWICImageEncoder.BMP:
                    {
                        return LoadBMPToBitmapSource(zFilespec, ref bitmapSource);
                    }
                case EWICImageEncoder.GIF:
                    {
                        return LoadGIFToBitmapSource(zFilespec, ref bitmapSource);
                    }
                case EWICImageEncoder.JPG:
                    {
                        return LoadJPGToBitmapSource(zFilespec, ref bitmapSource);
                    }
                case EWICImageEncoder.JXR:
                    {
                        return LoadJXRToBitmapSource(zFilespec, ref bitmapSource);
                    }
                case EWICImageEncoder.PNG:
                    {
                        return LoadPNGToBitmapSource(zFilespec, ref bitmapSource);
                    }
                case EWICImageEncoder.TIF:
                    {
                        return LoadTIFToBitmapSource(zFilespec, ref bitmapSource);
                    }
            }

            // An EWICImageEncoder value outside BMP–TIF returns false with no recorded error.
            return false;
        }

        /// <summary>
        /// BMP
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="bitmapSource"></param>
        /// <returns></returns>
        private static Boolean LoadBMPToBitmapSource(String zFilespec, ref System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            // All six loaders follow one pattern: open the file read-only with FileShare.Read, so
            // other readers may open it while writers are refused; decode with
            // PreservePixelFormat, so the stored layout such as Indexed8 is kept rather than
            // converted; and use BitmapCacheOption.OnLoad, so the pixels are read before the using
            // block closes the file. Any exception, such as a missing file or bytes the decoder
            // rejects, is reported through ErrorManager with the read-error text and turned into
            // false.
            try
            {
                // Checked again here because both LoadFileToBitmapSource overloads reach this
                // method.
                if (String.IsNullOrEmpty(zFilespec))
                {
                    return false;
                }

                using (Stream stream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    BmpBitmapDecoder decoder = new BmpBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                    // Only the first frame is taken; if the decoder yields no frames, indexing
                    // Frames throws and the catch turns that into false.
                    bitmapSource = decoder.Frames[0];
                }
                // Guards against a null frame; on success bitmapSource holds the decoded, fully
                // cached frame.
                if (bitmapSource == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // The read-error resource text and the exception go to ErrorManager; the caller
                // itself only sees false.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, ex);
                return false;
            }
        }

        /// <summary>
        /// GIF
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="bitmapSource"></param>
        /// <returns></returns>
        private static Boolean LoadGIFToBitmapSource(String zFilespec, ref System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            try
            {
                if (String.IsNullOrEmpty(zFilespec))
                {
                    return false;
                }

                using (Stream stream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // For an animated GIF only the first frame is kept; the later frames are not
                    // returned.
                    GifBitmapDecoder decoder = new GifBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                    bitmapSource = decoder.Frames[0];
                }
                if (bitmapSource == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, ex);
                return false;
            }
        }

        /// <summary>
        /// JPG
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="bitmapSource"></param>
        /// <returns></returns>
        private static Boolean LoadJPGToBitmapSource(String zFilespec, ref System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            try
            {
                if (String.IsNullOrEmpty(zFilespec))
                {
                    return false;
                }

                using (Stream stream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // PreservePixelFormat keeps a CMYK JPEG as Cmyk32, one of the three JPEG
                    // layouts that GetImageFormatFromExtensionPixelFormat recognises.
                    JpegBitmapDecoder decoder = new JpegBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                    bitmapSource = decoder.Frames[0];
                }
                if (bitmapSource == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, ex);
                return false;
            }
        }

        /// <summary>
        /// JXR
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="bitmapSource"></param>
        /// <returns></returns>
        private static Boolean LoadJXRToBitmapSource(String zFilespec, ref System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            try
            {
                if (String.IsNullOrEmpty(zFilespec))
                {
                    return false;
                }

                using (Stream stream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // WmpBitmapDecoder is the WPF decoder for JPEG XR, also known as HD Photo,
                    // which is why .jxr, .hdp and .wdp all route here.
                    WmpBitmapDecoder decoder = new WmpBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                    bitmapSource = decoder.Frames[0];
                }
                if (bitmapSource == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, ex);
                return false;
            }
        }

        /// <summary>
        /// PNG
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="bitmapSource"></param>
        /// <returns></returns>
        private static Boolean LoadPNGToBitmapSource(String zFilespec, ref System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            try
            {
                if (String.IsNullOrEmpty(zFilespec))
                {
                    return false;
                }

                using (Stream stream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // With PreservePixelFormat, low-depth layouts such as Gray2 or Indexed4
                    // survive decoding, which is how PngGrayscale2 and PngIndexed4 can be detected
                    // afterwards.
                    PngBitmapDecoder decoder = new PngBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                    bitmapSource = decoder.Frames[0];
                }
                if (bitmapSource == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, ex);
                return false;
            }
        }

        /// <summary>
        /// TIF
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="bitmapSource"></param>
        /// <returns></returns>
        private static Boolean LoadTIFToBitmapSource(String zFilespec, ref System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            try
            {
                if (String.IsNullOrEmpty(zFilespec))
                {
                    return false;
                }

                using (Stream stream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // For a multi-page TIFF only the first page is read.
                    TiffBitmapDecoder decoder = new TiffBitmapDecoder(stream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                    bitmapSource = decoder.Frames[0];
                }
                if (bitmapSource == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, ex);
                return false;
            }
        }

        /// <summary>
        /// JPG quality level encoding
        /// </summary>
        private static Int32 m_iJPGQualityLevel = 100;
        /// <summary>
        /// Stores the value and then clamps it into 1–100: setting 0 stores 1, 150 stores 100, and
        /// 75 stays 75. SaveWritableBitmapToJPGFile reads the stored field at save time, so the
        /// value set before a save applies to it and to every later JPEG save.
        /// </summary>
        public static Int32 JPGQualityLevel
        {
            set 
            { 
                m_iJPGQualityLevel = value;
                if(m_iJPGQualityLevel < JPG_QUALITYLEVEL_MINIMUM)
                {
                    m_iJPGQualityLevel = JPG_QUALITYLEVEL_MINIMUM;
                }
                if(m_iJPGQualityLevel > JPG_QUALITYLEVEL_MAXIMUM)
                {
                    m_iJPGQualityLevel = JPG_QUALITYLEVEL_MAXIMUM;
                }
            }
            get { return m_iJPGQualityLevel; }
        }

        /// <summary>
        /// JXR quality level encoding
        /// </summary>
        private static Single m_fJXRImageQualityLevel = 1.0f;
        /// <summary>
        /// Clamped into 0.0–1.0 in the same way: -0.5 stores 0.0, 2.0 stores 1.0 and 0.8 stays 0.8.
        /// SaveWritableBitmapToJXRFile reads it at save time.
        /// </summary>
        public static Single JXRImageQualityLevel
        {
            set 
            {
                m_fJXRImageQualityLevel = value;
                if (m_fJXRImageQualityLevel < JXR_IMAGEQUALITYLEVEL_MINIMUM)
                {
                    m_fJXRImageQualityLevel = JXR_IMAGEQUALITYLEVEL_MINIMUM;
                }
                if (m_fJXRImageQualityLevel > JXR_IMAGEQUALITYLEVEL_MAXIMUM)
                {
                    m_fJXRImageQualityLevel = JXR_IMAGEQUALITYLEVEL_MAXIMUM;
                }
            }
            get { return m_fJXRImageQualityLevel; }
        }

        /// <summary>
        /// PNG interlace encoding
        /// </summary>
        private static Boolean m_nIsPNGInterlaceOption = false;
        /// <summary>
        /// When true, SaveWritableBitmapToPNGFile writes with PngInterlaceOption.On; no other saver
        /// reads it.
        /// </summary>
        public static Boolean PNGInterlaceOption
        {
            set { m_nIsPNGInterlaceOption = value; }
            get { return m_nIsPNGInterlaceOption; }
        }

        /// <summary>
        /// TIF compression encoding
        /// </summary>
        private static ETIFCompression m_eTIFCompression = ETIFCompression.LZW;
        /// <summary>
        /// Stored without validation; SaveWritableBitmapToTIFFile maps an unknown value such as
        /// (ETIFCompression)7 to LZW.
        /// </summary>
        public static ETIFCompression TIFCompression
        {
            set { m_eTIFCompression = value; }
            get { return m_eTIFCompression; }
        }

        /// <summary>
        /// Saves a Writable bitmap into the selected file format and options.
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="eWICImageEncoder"></param>
        /// <param name="writeableBitmap"></param>
        /// <returns></returns>
        public static Boolean SaveWritableBitmapToFile(String zFilespec, EWICImageEncoder eWICImageEncoder, WriteableBitmap writeableBitmap)
        {
            // Both inputs are checked before dispatch, so the per-format savers receive a
            // non-empty path and a non-null bitmap; these early returns do not call ErrorManager.
            if (String.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            if(writeableBitmap == null)
            {
                return false;
            }

            // The encoder argument alone picks the output format and the file name is not
            // consulted, so saving "photo.png" with EWICImageEncoder.JPG writes JPEG bytes under a
            // .png name.
            switch (eWICImageEncoder)
            {
                case EWICImageEncoder.BMP:
                    {
                        return SaveWritableBitmapToBMPFile(zFilespec, writeableBitmap);
                    }
                case EWICImageEncoder.GIF:
                    {
                        return SaveWritableBitmapToGIFFile(zFilespec, writeableBitmap);
                    }
                case EWICImageEncoder.JPG:
                    {
                        return SaveWritableBitmapToJPGFile(zFilespec, writeableBitmap);
                    }
                case EWICImageEncoder.JXR:
                    {
                        return SaveWritableBitmapToJXRFile(zFilespec, writeableBitmap);
                    }
                case EWICImageEncoder.PNG:
                    {
                        return SaveWritableBitmapToPNGFile(zFilespec, writeableBitmap);
                    }
                case EWICImageEncoder.TIF:
                    {
                        return SaveWritableBitmapToTIFFile(zFilespec, writeableBitmap);
                    }
            }

            // An EWICImageEncoder value outside BMP–TIF writes nothing and returns false.
            return false;
        }

        /// <summary>
        /// BMP
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="writeableBitmap"></param>
        /// <returns></returns>
        private static Boolean SaveWritableBitmapToBMPFile(String zFilespec, WriteableBitmap writeableBitmap)
        {
            // Each saver builds and configures its encoder, adds the bitmap as the only frame, and
            // only then creates the file. FileMode.Create truncates an existing file of that name,
            // so an exception during Save leaves it holding only what was written before the
            // failure. Failures are reported with the write-error text and returned as false.
            try
            {
                BmpBitmapEncoder encoder = new BmpBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(writeableBitmap));

                // ReadWrite sharing lets other handles open the file while it is being written.
                using (FileStream fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    encoder.Save(fileStream);
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, ex);
                return false;
            }
        }

        /// <summary>
        /// GIF
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="writeableBitmap"></param>
        /// <returns></returns>
        private static Boolean SaveWritableBitmapToGIFFile(String zFilespec, WriteableBitmap writeableBitmap)
        {
            try
            {
                GifBitmapEncoder encoder = new GifBitmapEncoder();
                // Only one frame is added, so the GIF is written as a single still image.
                encoder.Frames.Add(BitmapFrame.Create(writeableBitmap));

                using (FileStream fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    encoder.Save(fileStream);
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, ex);
                return false;
            }
        }

        /// <summary>
        /// JPG
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="writeableBitmap"></param>
        /// <returns></returns>
        private static Boolean SaveWritableBitmapToJPGFile(String zFilespec, WriteableBitmap writeableBitmap)
        {
            try
            {
                JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                // Quality comes from the clamped field, so it is within 1–100 by the time it
                // reaches the encoder.
                encoder.QualityLevel = m_iJPGQualityLevel;
                encoder.Frames.Add(BitmapFrame.Create(writeableBitmap));

                using (FileStream fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    encoder.Save(fileStream);
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, ex);
                return false;
            }
        }

        /// <summary>
        /// JXR
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="writeableBitmap"></param>
        /// <returns></returns>
        private static Boolean SaveWritableBitmapToJXRFile(String zFilespec, WriteableBitmap writeableBitmap)
        {
            try
            {
                WmpBitmapEncoder encoder = new WmpBitmapEncoder();
                // The JPEG XR quality level likewise comes from its clamped field and is within
                // 0.0–1.0.
                encoder.ImageQualityLevel = m_fJXRImageQualityLevel;
                encoder.Frames.Add(BitmapFrame.Create(writeableBitmap));

                using (FileStream fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    encoder.Save(fileStream);
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, ex);
                return false;
            }
        }

        /// <summary>
        /// PNG
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="writeableBitmap"></param>
        /// <returns></returns>
        private static Boolean SaveWritableBitmapToPNGFile(String zFilespec, WriteableBitmap writeableBitmap)
        {
            try
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                // Interlace is set explicitly in both branches, so the output never depends on the
                // encoder's own default.
                if (!m_nIsPNGInterlaceOption)
                {
                    encoder.Interlace = PngInterlaceOption.Off;
                }
                else
                {
                    encoder.Interlace = PngInterlaceOption.On;
                }
                encoder.Frames.Add(BitmapFrame.Create(writeableBitmap));

                using (FileStream fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    encoder.Save(fileStream);
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, ex);
                return false;
            }
        }

        /// <summary>
        /// TIF
        /// </summary>
        /// <param name="zFilespec"></param>
        /// <param name="writeableBitmap"></param>
        /// <returns></returns>
        private static Boolean SaveWritableBitmapToTIFFile(String zFilespec, WriteableBitmap writeableBitmap)
        {
            try
            {
                TiffBitmapEncoder encoder = new TiffBitmapEncoder();
                // The switch translates each value by name, so the numbering of ETIFCompression
                // never has to match that of TiffCompressOption.
                switch (m_eTIFCompression)
                {
                    case ETIFCompression.None:
                        {
                            encoder.Compression = TiffCompressOption.None;
                            break;
                        }
                    case ETIFCompression.LZW:
                        {
                            encoder.Compression = TiffCompressOption.Lzw;
                            break;
                        }
                    case ETIFCompression.ZIP:
                        {
                            encoder.Compression = TiffCompressOption.Zip;
                            break;
                        }
                    // Out-of-range values fall back to LZW, the same as TIF_COMPRESSION_DEFAULT.
                    default:
                        {
                            encoder.Compression = TiffCompressOption.Lzw;
                            break;
                        }
                }
                encoder.Frames.Add(BitmapFrame.Create(writeableBitmap));

                using (FileStream fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    encoder.Save(fileStream);
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, ex);
                return false;
            }
        }

        /// <summary>
        /// Indexed8
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public static Boolean ValidateMaxResGray8(Int32 iWidth, Int32 iLength)
        {
            // Both factors are widened to Int64 before multiplying so large sizes do not wrap,
            // e.g. 50000 × 50000 = 2,500,000,000 exceeds Int32 but still compares correctly and
            // fails against 2147483591. A zero width or length gives a product of 0 and passes
            // here, whereas ValidateMaximumResolution rejects zero.
            if (((Int64)iWidth * (Int64)iLength) <= MAXIMUM_RESOLUTION_INDEX)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Grayscale16
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public static Boolean ValidateMaxResGray16(Int32 iWidth, Int32 iLength)
        {
            // Example: 32767 × 32767 = 1,073,676,289 passes, and 32768 × 32768 = 1,073,741,824
            // fails.
            if (((Int64)iWidth * (Int64)iLength) <= MAXIMUM_RESOLUTION_INDEX_GRAY16)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// RGB24
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public static Boolean ValidateMaxResRGB24(Int32 iWidth, Int32 iLength)
        {
            // Example: 26754 × 26754 passes and 26755 × 26755 = 715,830,025 fails; a 40000 × 10000
            // strip (400,000,000) also passes because only the product is tested.
            if (((Int64)iWidth * (Int64)iLength) <= MAXIMUM_RESOLUTION_INDEX_RGB24)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// RGBA32
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public static Boolean ValidateMaxResRGBA32(Int32 iWidth, Int32 iLength)
        {
            // Four-byte-pixel limit: 23170 × 23170 = 536,848,900 passes, and 30000 × 20000 =
            // 600,000,000 fails.
            if (((Int64)iWidth * (Int64)iLength) <= MAXIMUM_RESOLUTION_INDEX_RGBA32)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// RGB48
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public static Boolean ValidateMaxResRGB48(Int32 iWidth, Int32 iLength)
        {
            // Six-byte-pixel limit: 1920 × 1080 = 2,073,600 passes easily, and 20000 × 20000 =
            // 400,000,000 fails against 357,913,931.
            if (((Int64)iWidth * (Int64)iLength) <= MAXIMUM_RESOLUTION_INDEX_RGB48)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// RGBA64
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public static Boolean ValidateMaxResRGBA64(Int32 iWidth, Int32 iLength)
        {
            // Eight-byte-pixel limit: 16383 × 16383 passes, while 16384 × 16384 = 268,435,456 is
            // just over 268,435,448.
            if (((Int64)iWidth * (Int64)iLength) <= MAXIMUM_RESOLUTION_INDEX_RGBA64)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// FLOAT128
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public static Boolean ValidateMaxResFLOAT128(Int32 iWidth, Int32 iLength)
        {
            // Sixteen-byte-pixel limit: 11585 × 11585 = 134,212,225 passes, and 12000 × 12000 =
            // 144,000,000 fails.
            if (((Int64)iWidth * (Int64)iLength) <= MAXIMUM_RESOLUTION_INDEX_FLOAT128)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Validates export maximum resolution.
        /// </summary>
        /// <param name="iWidth"></param>
        /// <param name="iLength"></param>
        /// <param name="eWICImageExportFormat"></param>
        /// <returns></returns>
        public static Boolean ValidateMaximumResolution(Int32 iWidth, Int32 iLength, EWICImageExportFormat eWICImageExportFormat)
        {
            // Zero in either dimension is rejected before any limit is chosen.
            if (iWidth == 0)
            {
                return false;
            }

            if (iLength == 0)
            {
                return false;
            }

            // Both dimensions are widened so the product in each case below is computed in Int64.
            Int64 iheightXwidth = iWidth;
            Int64 iheightXlength = iLength;

            switch (eWICImageExportFormat)
            {
                // Unsupported picks no limit and falls through to the final false.
                case EWICImageExportFormat.Unsupported:
                    {
                        break;
                    }
                // The one-byte-per-pixel exports share the largest limit; 8-bit gray and 8-bit
                // indexed are treated alike.
                case EWICImageExportFormat.BmpIndexed8:
                case EWICImageExportFormat.GifIndexed8:
                case EWICImageExportFormat.JpgGrayscale8:
                case EWICImageExportFormat.JxrGrayscale8:
                case EWICImageExportFormat.PngGrayscale8:
                case EWICImageExportFormat.PngIndexed8:
                case EWICImageExportFormat.TifGrayscale8:
                case EWICImageExportFormat.TifIndexed8:
                    {
                        if (iheightXwidth * iheightXlength <= MAXIMUM_RESOLUTION_INDEX)
                        {
                            return true;
                        }

                        return false;
                    }
                // The 16-bit grayscale exports use the two-byte limit, e.g. 40000 × 30000 =
                // 1,200,000,000 fails here although it would pass the 8-bit group.
                case EWICImageExportFormat.JxrGrayscale16:
                case EWICImageExportFormat.PngGrayscale16:
                case EWICImageExportFormat.TifGrayscale16:
                    {
                        if (iheightXwidth * iheightXlength <= MAXIMUM_RESOLUTION_INDEX_GRAY16)
                        {
                            return true;
                        }

                        return false;
                    }
                case EWICImageExportFormat.BmpBgr24:
                case EWICImageExportFormat.JpgBgr24:
                case EWICImageExportFormat.JxrBgr24:
                case EWICImageExportFormat.JxrRgb24:
                case EWICImageExportFormat.PngBgr24:
                case EWICImageExportFormat.TifBgr24:
                    {
                        if (iheightXwidth * iheightXlength <= MAXIMUM_RESOLUTION_INDEX_RGB24)
                        {
                            return true;
                        }

                        return false;
                    }
                // Four-byte group; a 32-bit float gray pixel is the same size as a Bgra32 pixel,
                // so JxrGrayscale32Float shares this limit, and 20000 × 20000 = 400,000,000 passes
                // for it while the same size fails for TifRgb48.
                case EWICImageExportFormat.BmpBgr32:
                case EWICImageExportFormat.JxrBgr32:
                case EWICImageExportFormat.JxrBgra32:
                case EWICImageExportFormat.JxrGrayscale32Float:
                case EWICImageExportFormat.PngBgra32:
                case EWICImageExportFormat.TifBgra32:
                    {
                        if (iheightXwidth * iheightXlength <= MAXIMUM_RESOLUTION_INDEX_RGBA32)
                        {
                            return true;
                        }

                        return false;
                    }
                case EWICImageExportFormat.JxrRgb48:
                case EWICImageExportFormat.PngRgb48:
                case EWICImageExportFormat.TifRgb48:
                    {
                        if (iheightXwidth * iheightXlength <= MAXIMUM_RESOLUTION_INDEX_RGB48)
                        {
                            return true;
                        }

                        return false;
                    }
                case EWICImageExportFormat.JxrRgba64:
                case EWICImageExportFormat.PngRgba64:
                case EWICImageExportFormat.TifRgba64:
                    {
                        if (iheightXwidth * iheightXlength <= MAXIMUM_RESOLUTION_INDEX_RGBA64)
                        {
                            return true;
                        }

                        return false;
                    }
                // Only the two JPEG XR 128-bit float exports use the smallest limit.
                case EWICImageExportFormat.JxrRgb128Float:
                case EWICImageExportFormat.JxrRgba128Float:
                    {
                        if (iheightXwidth * iheightXlength <= MAXIMUM_RESOLUTION_INDEX_FLOAT128)
                        {
                            return true;
                        }

                        return false;
                    }
            }

            // Reached for Unsupported and for any value that matches no case, such as an export
            // value cast from an out-of-range number.
            return false;
        }
    }
}
