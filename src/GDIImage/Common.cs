/*
 * Shared GDI+ image helpers: per-format pixel-count limits, codec lookup and listing, reading an
 * image file's size and properties, and mapping GDI+ format values to resource strings.
 * GetImageProperties first clears and then fills the static ImageProperties holder, so callers
 * call it and then read the properties; each call replaces the values every caller sees. Most
 * failures are recorded through ErrorManager.SetError and reported by a false return rather than
 * an exception. The ValidateMax* methods multiply width by height in long arithmetic, so the
 * product cannot overflow before it is compared with a limit.
 */
using BitMiracle.LibTiff.Classic;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace QUAMERA.HMES.GDIImage
{
	internal static class Common
	{
        /// <summary>
        /// Export targets; ValidateMaximumResolution groups the members by bytes per pixel to
        /// choose which pixel-count limit applies.
        /// </summary>
        public enum EGDIImageExportFormat
        {
            BMP8,   // Bmp 8-bit Grayscale
            BMPG16, // Bmp 16-bit Grayscale
            BMP24,  // Bmp 24-bit True Color
            BMP32,  // Bmp 32-bit True Color
            GIF8,   // Gif 8-bit Indexed Color
            JPG8,   // Jpg 8-bit Grayscale
            JPG24,  // Jpg 24-bit True Color
            PNG8,   // Png 8-bit Grayscale
            PNG24,  // Png 24-bit True Color
            PNG32,  // Png 32-bit True Color
            TIF8,   // Tif 8-bit Grayscale
            TIF24,  // Tif 24-bit True Color
            TIF32,  // Tif 32-bit True Color
        }

        public const int MAXIMUM_8BITINDEX = 46340;     // Note: Integer.MaxValue = 2147483647, sqrt(Int32.Max) = 46340
        /// <summary>
        /// Largest square side under MAXIMUM_RESOLUTION_INDEX_GRAY16: 32767² = 1073676289 fits,
        /// while 32768² = 1073741824 exceeds 1073741795.
        /// </summary>
        public const int MAXIMUM_16BITGRAYSCALE = 32767;
        public const int MAXIMUM_24BITRGB = 26754;      // Note: Integer.MaxValue / 3 bytes per pixel = 715827882, sqrt(715827882) = 26754
        public const int MAXIMUM_32BITRGBA = 23170;     // Note: Integer.MaxValue / 4 bytes per pixel = 536870911, sqrt(536870911) = 23170

        /// <summary>
        /// Pixel-count ceilings compared against width × height. Each later limit is
        /// MAXIMUM_RESOLUTION_INDEX divided by its bytes per pixel and rounded down, e.g.
        /// 2147483591 / 3 = 715827863.67 gives 715827863.
        /// </summary>
        public const long MAXIMUM_RESOLUTION_INDEX = 2147483591;
        public const long MAXIMUM_RESOLUTION_INDEX_GRAY16 = 1073741795;
        public const long MAXIMUM_RESOLUTION_INDEX_RGB24 = 715827863;
        public const long MAXIMUM_RESOLUTION_INDEX_RGBA32 = 536870897;

        /// <summary>
        /// Display text for the square side limits; the numbers match the int constants above.
        /// </summary>
        public const string MAXIMUM_RESOLUTION_8BITINDEX  = "46340 × 46340";
        public const string MAXIMUM_RESOLUTION_16BITGRAYSCALE  = "32767 × 32767";
        public const string MAXIMUM_RESOLUTION_24BITRGB  = "26754 × 26754";
        public const string MAXIMUM_RESOLUTION_32BITRGBA  = "23170 × 23170";

        /// <summary>
        /// Inclusive JPEG quality range, with the default set at the top of the range.
        /// </summary>
        public const int JPG_QUALITYLEVEL_MINIMUM = 0;
		public const int JPG_QUALITYLEVEL_MAXIMUM = 100;
		public const int JPG_QUALITYLEVEL_DEFAULT = 100;

        /// <summary>
        /// Entries follow the order of the ETIFCompression members, so index 0 pairs with None and
        /// index 1 with LZW.
        /// </summary>
        public static string[] TIFCompressionList = new string[] { QUAMERA.HMES.Properties.Resources.zFileFormatsImageTIF_Compression_None,
                                                                   QUAMERA.HMES.Properties.Resources.zFileFormatsImageTIF_Compression_LZW };
        public enum ETIFCompression { None, LZW };
        public const ETIFCompression TIF_COMPRESSION_DEFAULT = ETIFCompression.LZW;

        #region Methods

        /// ----------------------------------------------------------------
		/// <summary>
        /// Return Encoder Info for <paramref name="imageFormat"/>.
		/// </summary>
        /// <param name="imageFormat">The image format</param>
        /// <returns>Return Encoder Info for <paramref name="imageFormat"/>.</returns>
		/// ----------------------------------------------------------------
        public static ImageCodecInfo GetEncoderInfo(ImageFormat imageFormat)
		{
			// Linear search of the installed encoders, matching each codec's FormatID against the
			// format's Guid; the first match wins.
			ImageCodecInfo[] aInfo = ImageCodecInfo.GetImageEncoders();
			foreach (ImageCodecInfo info in aInfo)
			{
                if (info.FormatID == imageFormat.Guid)
					return info;
			}
			// No installed encoder handles the format, so callers must check for null before using
			// the result.
			return null;
		}
        
        /// <summary>
        /// Builds a text listing of the installed decoders with seven strings per codec: six "Name
        /// = value" lines and a single-space separator. With 3 decoders the array holds 21 strings,
        /// and codec i starts at index 7 * i.
        /// </summary>
        public static string[] GetImageDecoders()
        {
	        ImageCodecInfo[] a = ImageCodecInfo.GetImageDecoders();
	        int length = a.GetLength(0);
	        string[] array;
	        if (length > 0)
	        {
		        array = new string[7 * length];
		        for (int i = 0; i < length; i++)
		        {
			        array[7 * i] = "Codec Name = " + a[i].CodecName;
			        array[7 * i + 1] = "Filename Extension = " + a[i].FilenameExtension;
			        array[7 * i + 2] = "Flags = " + a[i].Flags;
			        array[7 * i + 3] = "Format Description = " + a[i].FormatDescription;
			        array[7 * i + 4] = "MimeType = " + a[i].MimeType;
			        array[7 * i + 5] = "Version = " + a[i].Version;
			        array[7 * i + 6] = " ";
		        }
	        }
	        else
	        {
		        // An empty codec list still yields a one-element array, so callers never receive
		        // an empty array.
		        array = new string[1];
		        array[0] = "no decoders found";
	        }
	        return array;
        }
        
        /// ----------------------------------------------------------------
        /// <summary>
        /// Get the Width and Height of the given image file.
        /// </summary>
        /// <param name="zFilespec">Filespec of image to be read.</param>
        /// <param name="iWidth">Image width.</param>
        /// <param name="iHeight">Image height.</param>
        /// <returns>True if image read successfully, otherwise false.</returns>
        /// ----------------------------------------------------------------
        public static bool GetImageDimensionsFromFile(string zFilespec, out int iWidth, out int iHeight)
        {
	        Bitmap bitmap = null;
	        // Both outputs are zeroed first, so they read 0 after any false return.
	        iWidth  = 0;
	        iHeight = 0;
	        if (string.IsNullOrEmpty(zFilespec))
	        {
		        ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_Error_FilespecInvalid);
		        return false;
	        }
	        
	        try
	        {
		        // ReadAllBytes closes the file before decoding, so the Bitmap works from the
		        // in-memory copy rather than the file. A metafile decodes to an Image that is not
		        // a Bitmap, so the cast throws and the catch returns false.
		        bitmap = (Bitmap)Image.FromStream(new MemoryStream(File.ReadAllBytes(zFilespec)));
		        iWidth = bitmap.Width;
		        iHeight = bitmap.Height;
				// Only the size was needed, so the bitmap is released as soon as both values are
				// copied.
				GDIDrawing.Bitmapx.Dispose(ref bitmap);
		        return true;
	        }
	        catch (Exception ex)
	        {
		        ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Read, ex);
				// bitmap is still null here when decoding or the cast failed before the
				// assignment.
				GDIDrawing.Bitmapx.Dispose(ref bitmap);
		        return false;
	        }
        }
        
        /// <summary>
        /// Same seven-strings-per-codec layout as GetImageDecoders, built from the encoder list.
        /// </summary>
        public static string[] GetImageEncoders()
        {
	        ImageCodecInfo[] a = ImageCodecInfo.GetImageEncoders();
	        int length = a.GetLength(0);
	        string[] array;
	        if (length > 0)
	        {
		        array = new string[7 * length];
		        for (int i = 0; i < length; i++)
		        {
			        array[7 * i] = "Codec Name = " + a[i].CodecName;
			        array[7 * i + 1] = "Filename Extension = " + a[i].FilenameExtension;
			        array[7 * i + 2] = "Flags = " + a[i].Flags;
			        array[7 * i + 3] = "Format Description = " + a[i].FormatDescription;
			        array[7 * i + 4] = "MimeType = " + a[i].MimeType;
			        array[7 * i + 5] = "Version = " + a[i].Version;
			        array[7 * i + 6] = " ";
		        }
	        }
	        else
	        {
		        array = new string[1];
		        array[0] = "no encoders found";
	        }
	        return array;
        }
        
        /// <summary>
        /// Matching uses ==, which ImageFormat does not overload, so only the shared instances
        /// returned by ImageFormat's static properties match. GetImageProperties maps RawFormat
        /// onto those instances before calling here.
        /// </summary>
        public static string GetImageFormatString(ImageFormat imageFormat)
        {
	        if (imageFormat == ImageFormat.Bmp)
	        {
		        return QUAMERA.HMES.Properties.Resources.z_GDI_ImageFormat_Bmp;
	        }
	        if (imageFormat == ImageFormat.Emf)
	        {
		        return QUAMERA.HMES.Properties.Resources.z_GDI_ImageFormat_Emf;
	        }
	        if (imageFormat == ImageFormat.Exif)
	        {
		        return QUAMERA.HMES.Properties.Resources.z_GDI_ImageFormat_Exif;
	        }
	        if (imageFormat == ImageFormat.Gif)
	        {
		        return QUAMERA.HMES.Properties.Resources.z_GDI_ImageFormat_Gif;
	        }
	        if (imageFormat == ImageFormat.Icon)
	        {
		        return QUAMERA.HMES.Properties.Resources.z_GDI_ImageFormat_Icon;
	        }
	        if (imageFormat == ImageFormat.Jpeg)
	        {
		        return QUAMERA.HMES.Properties.Resources.z_GDI_ImageFormat_Jpeg;
	        }
	        if (imageFormat == ImageFormat.MemoryBmp)
	        {
		        return QUAMERA.HMES.Properties.Resources.z_GDI_ImageFormat_MemoryBmp;
	        }
	        if (imageFormat == ImageFormat.Png)
	        {
		        return QUAMERA.HMES.Properties.Resources.z_GDI_ImageFormat_Png;
	        }
	        if (imageFormat == ImageFormat.Tiff)
	        {
		        return QUAMERA.HMES.Properties.Resources.z_GDI_ImageFormat_Tiff;
	        }
	        if (imageFormat == ImageFormat.Wmf)
	        {
		        return QUAMERA.HMES.Properties.Resources.z_GDI_ImageFormat_Wmf;
	        }
	        // Reached for null input and for any instance that is not one of the static ones, such
	        // as an unmapped RawFormat.
	        return null;
        }

        public static bool GetImageProperties(string zFilespec)
        {
            Bitmap cBitmap = null;

            // Reset before any check, so a false return leaves cleared values rather than those of
            // a previous file.
            ImageProperties.Width                = 0;
            ImageProperties.Height               = 0;
            ImageProperties.HorizontalResolution = 0.0F;
            ImageProperties.VerticalResolution   = 0.0F;
            ImageProperties.PixelFormat          = PixelFormat.DontCare;
            ImageProperties.ImageFormat          = null;
            ImageProperties.PixelFormatString    = null;
            ImageProperties.ImageFormatString    = null;

			// An empty filespec returns false without recording an error, unlike a read failure.
			if (string.IsNullOrEmpty(zFilespec)) return false;

	        try
	        {
		        cBitmap = new Bitmap(zFilespec);
	        }
	        catch (Exception ex)
	        {
		        ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Read, ex);
                GDIDrawing.Bitmapx.Dispose(ref cBitmap);
                return false;
	        }

	        if (cBitmap == null) return false;

            ImageProperties.Width                = cBitmap.Width;
            ImageProperties.Height               = cBitmap.Height;
            ImageProperties.HorizontalResolution = cBitmap.HorizontalResolution;
            ImageProperties.VerticalResolution   = cBitmap.VerticalResolution;
            ImageProperties.PixelFormat          = cBitmap.PixelFormat;

	        // Equals compares the format Guids. RawFormat is a separate instance, so it is
	        // replaced by the matching static instance, which lets the reference comparisons in
	        // GetImageFormatString succeed.
	        if (ImageFormat.Bmp.Equals(cBitmap.RawFormat))
	        {
		        ImageProperties.ImageFormat = ImageFormat.Bmp;
	        }
	        else if (ImageFormat.Gif.Equals(cBitmap.RawFormat))
	        {
		        ImageProperties.ImageFormat = ImageFormat.Gif;
	        }
	        else if (ImageFormat.Jpeg.Equals(cBitmap.RawFormat))
	        {
		        ImageProperties.ImageFormat = ImageFormat.Jpeg;
	        }
	        else if (ImageFormat.Png.Equals(cBitmap.RawFormat))
	        {
		        ImageProperties.ImageFormat = ImageFormat.Png;
	        }
	        else if (ImageFormat.Tiff.Equals(cBitmap.RawFormat))
	        {
		        ImageProperties.ImageFormat = ImageFormat.Tiff;
	        }
	        else
	        {
		        // Formats outside these five, such as EMF or Icon, leave ImageFormat null, and
		        // ImageFormatString becomes null as well.
		        ImageProperties.ImageFormat = null;
	        }

			// Disposed before the string lookups, which use only the values already stored.
			GDIDrawing.Bitmapx.Dispose(ref cBitmap);

            ImageProperties.PixelFormatString = GetPixelFormatString(ImageProperties.PixelFormat);
            ImageProperties.ImageFormatString = GetImageFormatString(ImageProperties.ImageFormat);
            return true;
        }

        /// <summary>
        /// Each case matches one exact PixelFormat value. Max and any unlisted value give an empty
        /// string, whereas GetImageFormatString gives null for an unmatched format.
        /// </summary>
        public static string GetPixelFormatString(PixelFormat pixelFormat)
        {
	        switch (pixelFormat)
	        {
		        case PixelFormat.DontCare:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_DontCare;
		        case PixelFormat.Alpha:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_Alpha;
		        case PixelFormat.PAlpha:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_PAlpha;
		        case PixelFormat.Indexed:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_Indexed;
		        case PixelFormat.Canonical:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_Canonical;
		        case PixelFormat.Format1bppIndexed:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_1bppIndexed;
		        case PixelFormat.Format4bppIndexed:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_4bppIndexed;
		        case PixelFormat.Format8bppIndexed:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_8bppIndexed;
		        case PixelFormat.Format16bppGrayScale:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_16bppGrayScale;
		        case PixelFormat.Format16bppArgb1555:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_16bppArgb1555;
		        case PixelFormat.Format16bppRgb555:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_16bppRgb555;
		        case PixelFormat.Format16bppRgb565:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_16bppRgb565;
		        case PixelFormat.Format24bppRgb:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_24bppRgb;
		        case PixelFormat.Format32bppRgb:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_32bppRgb;
		        case PixelFormat.Format32bppArgb:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_32bppArgb;
		        case PixelFormat.Format32bppPArgb:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_32bppPArgb;
		        case PixelFormat.Extended:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_Extended;
		        case PixelFormat.Format48bppRgb:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_48bppRgb;
		        case PixelFormat.Format64bppArgb:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_64bppArgb;
		        case PixelFormat.Format64bppPArgb:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_64bppPArgb;
		        case PixelFormat.Gdi:
			        return QUAMERA.HMES.Properties.Resources.z_GDI_PixelFormat_GDI;
		        case PixelFormat.Max:
		        default:
			        return string.Empty;
	        }
        }
        
        /// <summary>
        /// Only Format16bppGrayScale counts as non-color, so an 8bpp indexed image is reported as
        /// color even when its palette is gray. This method is the exact complement of
        /// IsPixelFormatGrayscale.
        /// </summary>
        public static bool IsPixelFormatColor(PixelFormat pixelFormat)
        {
	        switch (pixelFormat)
	        {
		        case PixelFormat.Format16bppGrayScale:
			        return false;
	        }
	        return true;
        }
        
        public static bool IsPixelFormatGrayscale(PixelFormat pixelFormat)
        {
	        switch (pixelFormat)
	        {
		        case PixelFormat.Format16bppGrayScale:
			        return true;
	        }
	        return false;
        }

        public static bool ValidateMaxResGray8(int iWidth, int iLength)
        {
	        // Both factors are widened before multiplying. 46341 × 46341 = 2147488281 would
	        // overflow int, but as a long it exceeds 2147483591 and returns false, while 46340 ×
	        // 46340 = 2147395600 passes. A zero side gives 0 and passes here, unlike
	        // ValidateMaximumResolution.
	        long ResRequired = (long)iWidth * (long)iLength;
	        
	        if (ResRequired <= MAXIMUM_RESOLUTION_INDEX) return true;
	        
	        return false;
        }

        public static bool ValidateMaxResGray16(int iWidth, int iLength)
        {
	        // Example: 32767 × 32767 = 1073676289 passes, while 32768 × 32768 = 1073741824 exceeds
	        // 1073741795 and fails.
	        long ResRequired = (long)iWidth * (long)iLength;
	        
	        if (ResRequired <= MAXIMUM_RESOLUTION_INDEX_GRAY16) return true;
	        
	        return false;
        }

        public static bool ValidateMaxResRGB24(int iWidth, int iLength)
        {
	        // Example: 26754 × 26754 = 715776516 passes, while 26755 × 26755 = 715830025 exceeds
	        // 715827863 and fails.
	        long ResRequired = (long)iWidth * (long)iLength;
	        
	        if (ResRequired <= MAXIMUM_RESOLUTION_INDEX_RGB24) return true;
	        
	        return false;
        }

        public static bool ValidateMaxResRGBA32(int iWidth, int iLength)
        {
	        // Example: 23170 × 23170 = 536848900 passes, while 23171 × 23171 = 536895241 exceeds
	        // 536870897 and fails.
	        long ResRequired = (long)iWidth * (long)iLength;

	        if (ResRequired <= MAXIMUM_RESOLUTION_INDEX_RGBA32) return true;
	        
	        return false;
        }

        /// <summary>
        /// Same test as the int overload, using the bitmap's own size, so cBitmap must not be null.
        /// </summary>
        public static bool ValidateMaxResRGBA32(Bitmap cBitmap)
        {
	        long ResRequired = ((long)cBitmap.Width * (long)cBitmap.Height);
	        
	        if (ResRequired <= MAXIMUM_RESOLUTION_INDEX_RGBA32) return true;
	        
	        return false;
        }

        public static bool ValidateMaximumResolution(int iWidth, int iLength, EGDIImageExportFormat eGDIImageExportFormat)
        {
	        // A zero width or length is rejected before the product is formed, so an empty image
	        // never passes for any format.
	        if (iWidth == 0) return false;
	        if (iLength == 0) return false;
	        
	        // Widening before the multiply keeps products such as 46341 × 46341 exact instead of
	        // wrapping in int arithmetic.
	        long ResRequired = (long)iWidth;
	        ResRequired = ResRequired * iLength;
	        // Example: 30000 × 30000 = 900000000 passes for the 8-bit and 16-bit groups but fails
	        // for the 24-bit group, whose limit is 715827863.
	        switch (eGDIImageExportFormat)
	        {
		        case EGDIImageExportFormat.BMP8:
		        case EGDIImageExportFormat.GIF8:
		        case EGDIImageExportFormat.JPG8:
		        case EGDIImageExportFormat.PNG8:
		        case EGDIImageExportFormat.TIF8:
			        if (ResRequired <= MAXIMUM_RESOLUTION_INDEX) return true;
			        else return false;
		        // Every declared member is handled by a case, so this branch is reached only by
		        // values outside the enum, which are rejected.
		        default:
		        {
			        return false;
		        }
		        case EGDIImageExportFormat.BMPG16:
			        if (ResRequired <= MAXIMUM_RESOLUTION_INDEX_GRAY16) return true;
			        else return false;
		        case EGDIImageExportFormat.BMP24:
		        case EGDIImageExportFormat.JPG24:
		        case EGDIImageExportFormat.PNG24:
		        case EGDIImageExportFormat.TIF24:
			        if (ResRequired <= MAXIMUM_RESOLUTION_INDEX_RGB24) return true;
			        else return false;
		        case EGDIImageExportFormat.BMP32:
		        case EGDIImageExportFormat.PNG32:
		        case EGDIImageExportFormat.TIF32:
			        if (ResRequired <= MAXIMUM_RESOLUTION_INDEX_RGBA32) return true;
			        else return false;
	        }
        }

        #endregion Methods
        /// <summary>
        /// Process-wide holder for the last result of GetImageProperties. The values are shared by
        /// every caller and replaced by the next call, cleared values included.
        /// </summary>
        internal static class ImageProperties
        {
	        private static int m_iWidth;
	        private static int m_iHeight;
	        private static float m_fHorizontalResolution;
	        private static float m_fVerticalResolution;
	        private static PixelFormat m_ePixelFormat;
	        /// <summary>
	        /// Null when the file's format is not BMP, GIF, JPEG, PNG or TIFF.
	        /// </summary>
	        private static ImageFormat m_cImageFormat;
	        /// <summary>
	        /// Empty rather than null when GetPixelFormatString has no entry for the pixel format.
	        /// </summary>
	        private static string m_zPixelFormat;
	        private static string m_zImageFormat;

	        public static int Width
	        {
		        get { return m_iWidth; }
		        set { m_iWidth = value; }
	        }

	        public static int Height
	        {
		        get { return m_iHeight; }
		        set { m_iHeight = value; }
	        }

	        public static float HorizontalResolution
	        {
		        get { return m_fHorizontalResolution; }
		        set { m_fHorizontalResolution = value; }
	        }

	        public static float VerticalResolution
	        {
		        get { return m_fVerticalResolution; }
		        set { m_fVerticalResolution = value; }
	        }

	        public static PixelFormat PixelFormat
	        {
		        get { return m_ePixelFormat; }
		        set { m_ePixelFormat = value; }
	        }

	        public static string PixelFormatString
	        {
		        get { return m_zPixelFormat; }
		        set { m_zPixelFormat = value; }
	        }

	        public static ImageFormat ImageFormat
	        {
		        get { return m_cImageFormat; }
		        set { m_cImageFormat = value; }
	        }

	        public static string ImageFormatString
	        {
		        get { return m_zImageFormat; }
		        set { m_zImageFormat = value; }
	        }
        }
    }
}
