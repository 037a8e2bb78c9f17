/*
 * Holds the shared helpers for the packed 32-bit Image type: an emptiness test that the other
 * image methods use as their guard, whole-image and region pixel copies, in-place grayscale,
 * nearest-neighbour resampling, and file load and save. OpenImage and SaveImage choose a codec by
 * file extension. BMP, GIF, JPEG and JPEG XR files go to the WIC-based Imagemapx helpers, and PNG
 * and TIFF files go to the LibPNG and LibTIF readers and writers. For PNG and TIFF the private
 * mapping methods translate the image's PixelFormat to and from each library's format enum. So the
 * PixelFormat recorded on an Image after a load decides what a later PNG or TIFF save writes.
 */
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.LibPNG;
using QUAMERA.HMES.LibTIF;
using QUAMERA.HMES.WICImage;

namespace QUAMERA.HMES.Imagemap
{
    internal static class Common
    {
        #region Public Static Methods

        /// <summary>
        /// Each image method in this class calls this first as its guard. The null test comes
        /// before the property reads, so a null image returns true instead of throwing. A non-null
        /// image with no rows, zero width or zero length also counts as empty.
        /// </summary>
        public static bool IsNullOrEmpty(this Image cImage)
        {
            if (cImage == null) 
                return true;
            if (cImage.Array == null) 
                return true;
            if (cImage.Array.Length == 0) 
                return true;
            if (cImage.Width == 0) 
                return true;
            if (cImage.Length == 0) 
                return true;
            return false;
        }

		/// <summary>
		/// Makes a duplicate of the source image into the target
		/// image, creating a new one if target is null.
		/// </summary>
		public static void Clone(Image cImageSource, Image cImageTarget)
		{
			if (IsNullOrEmpty(cImageSource)) return;
			if (cImageTarget == null)
				cImageTarget = new Image();

			// The target is sized from the source before the loops, because the loops index it
			// with the source's width and length. The pixel format is copied last so it matches
			// the copied data.
			cImageTarget.Allocate(cImageSource.Width, cImageSource.Length);
			for (int y = 0; y < cImageSource.Length; y++)
				for (int x = 0; x < cImageSource.Width; x++)
					cImageTarget.Array[y][x] = cImageSource.Array[y][x];

			cImageTarget.PixelFormat = cImageSource.PixelFormat;
		}

		/// <summary>
		/// Makes a pixel-by-pixel copy of the Source array into the 
		/// Target array. Arrays are presumed to be normal size and identical.
		/// </summary>
		public static void Copy(Image cImageSource, Image cImageTarget)
		{
			// Unlike Clone, this does not resize the target. An empty image or any size mismatch
			// makes it return without copying, and since it returns void the caller gets no sign
			// of that.
			if (IsNullOrEmpty(cImageSource)) return;
			if (IsNullOrEmpty(cImageTarget)) return;
			if (cImageSource.Width != cImageTarget.Width) return;
			if (cImageSource.Length != cImageTarget.Length) return;

			for (int y = 0; y < cImageSource.Length; y++)
				for (int x = 0; x < cImageSource.Width; x++)
					cImageTarget.Array[y][x] = cImageSource.Array[y][x];

			cImageTarget.PixelFormat = cImageSource.PixelFormat;
		}

		public static bool CopyRegion(Image cImageSource, Image cImageTarget,
			int iSourceX, int iSourceY, int iRegionWidth, int iRegionLength,
			int iTargetX, int iTargetY)
		{
			int x, y, x1, y1, x2, y2;
			int sx, ex, sy, ey;

			// Returns false and copies nothing for an empty region, an empty image, or a region
			// that ClampToBounds rejects against either image.
			if (Regionx.IsEmpty(iRegionWidth, iRegionLength)) return false;
			if (IsNullOrEmpty(cImageSource)) return false;
			if (IsNullOrEmpty(cImageTarget)) return false;

			// Find the clamped region dimensions.
			if (!Regionx.ClampToBounds(ref iSourceX, ref iSourceY, ref iRegionWidth, ref iRegionLength,
				cImageSource.Width, cImageSource.Length)) return false;
			// The region's width and length are passed by reference to both clamps. Any trimming
			// done against the source carries into the target clamp, which can trim them further.
			// The copy below then uses that final size for both images, each from its own clamped
			// origin, with the loops running through y2 and x2 inclusive.
			if (!Regionx.ClampToBounds(ref iTargetX, ref iTargetY, ref iRegionWidth, ref iRegionLength,
				cImageTarget.Width, cImageTarget.Length)) return false;

			// Get the extents of the source region.
			Regionx.ConvertRectangleToCoordinate(iSourceX, iSourceY, iRegionWidth, iRegionLength,
				out x1, out y1, out x2, out y2);

			// Copy the datamap from the region start to the current starting point in the target.
			for (sy = y1, ey = iTargetY; sy <= y2; sy++, ey++)
				for (sx = x1, ex = iTargetX; sx <= x2; sx++, ex++)
					cImageTarget.Array[ey][ex] = cImageSource.Array[sy][sx];

			// The target takes the source's pixel format even though only the region was
			// overwritten.
			cImageTarget.PixelFormat = cImageSource.PixelFormat;
			return true;
		}

        public static void Grayscale(Image cImage)
        {
            if (IsNullOrEmpty(cImage)) return;

            uint A, R, G, B, uG;

            for (int j = 0; j < cImage.Length; j ++)
                for (int i = 0; i < cImage.Width; i ++)
                {
                    A = (cImage.Array[j][i] & 0xff000000) >> 24;
                    R = (cImage.Array[j][i] & 0x00ff0000) >> 16;
                    G = (cImage.Array[j][i] & 0x0000ff00) >> 8;
                    B = cImage.Array[j][i] & 0x000000ff;
                    // This is a plain integer average of the three channels, truncated: R 200, G
                    // 100, B 50 gives 350 / 3 = 116. Alpha is kept from the original pixel.
                    uG = (R + G + B) / 3;
                    // The gray value is written into all three colour channels, so the pixel stays
                    // a packed ARGB uint. Addition acts like OR here because each shifted part
                    // occupies its own byte.
                    cImage.Array[j][i] = (A << 24) + (uG << 16) + (uG << 8) + uG;
                }
            // Only the format tag changes to G8; storage is still one uint per pixel with alpha
            // intact.
            cImage.PixelFormat = Image.EPixelFormat.G8;
        }

		public static void Resample(Image cImageSource, Image cImageTarget)
		{
			if (IsNullOrEmpty(cImageSource)) return;
			if (IsNullOrEmpty(cImageTarget)) return;

			int nSourceX, nSourceY;

			// Each target pixel takes the nearest source pixel: its coordinate is multiplied by
			// the size ratio and truncated. For a source 100 wide and a target 40 wide the ratio
			// is 2.5, so target x 3 reads source x 7 (7.5 truncated), and the last target x 39
			// reads source 97. The target's existing size decides the output size.
			double dXConversion = (double)cImageSource.Width / (double)cImageTarget.Width;
			double dYConversion = (double)cImageSource.Length / (double)cImageTarget.Length;

			for (int y = 0; y < cImageTarget.Length; y++)
			{
				for (int x = 0; x < cImageTarget.Width; x++)
				{
					nSourceX = (int)(x * dXConversion);
					nSourceY = (int)(y * dYConversion);
					cImageTarget.Array[y][x] = cImageSource.Array[nSourceY][nSourceX];
				}
			}
			cImageTarget.PixelFormat = cImageSource.PixelFormat;
		}

		public static bool OpenImage(string zFilespec, Image cImage)
        {
			// The extension returned by Extension.GetExtension selects the codec. Any extension
			// not listed returns false without touching the image.
			switch (Extension.GetExtension(zFilespec))
			{
				// All of these use WIC engine.
				case ".bmp":
				case ".gif":
				case ".jpe":
				case ".jpg":
				case ".jxr":
				case ".hdp":
				case ".wdp":
				case ".jpeg":
					// The WIC helper fills cImage itself; this branch does not set PixelFormat.
					if (!Imagemapx.LoadNewImageByFileExtension(zFilespec, cImage)) 
						return false;
					break;
                // PNG Native file read. It may be Gray, RGB, or RGBA. 
                // It may be 8 or 16 bits. Image returned is 8-bit G, RGB or ARGB.
                // PixelFormat matches Image.
                case ".png":
					// Allocate reads Width and Length from the static LibPNG.Image members right
					// after GetProperties, so that call must come first. If Read then fails,
					// cImage has already been reallocated to the file's size.
					if (!LibPNG.Image.GetProperties(zFilespec)) return false;
					cImage.Allocate(LibPNG.Image.Width, LibPNG.Image.Length);
					if (!LibPNG.Image.Read(zFilespec, cImage, null)) return false;
					cImage.PixelFormat = PNGFormat2ImagePixelFormat(LibPNG.Image.PNGFormat);
					break;

				// TIF read. It may be Gray, RGB, or RGBA. 
				// It may be 8 or 16 bits G or RGB or 32-bit YCCK. 
				// Image returned is 8-bit G, RGB or ARGB.
				// PixelFormat matches Image.
				case ".tif":
				case ".tiff":
					// This follows the same order as the PNG branch, using the static LibTIF.Image
					// members.
					if (!LibTIF.Image.GetProperties(zFilespec)) return false;
					cImage.Allocate(LibTIF.Image.Width, LibTIF.Image.Length);
					if (!LibTIF.Image.Read(zFilespec, cImage, null)) return false;
					cImage.PixelFormat = TIFFormat2ImagePixelFormat(LibTIF.Image.TIFFormat);
					break;

				default: return false;
			}
            return true;
        }

        public static bool SaveImage(string zFilespec, Image cImage)
        {
			// Each WIC extension is saved in one fixed export format, whatever the image's
			// PixelFormat. Only the PNG and TIFF cases derive their output format from
			// PixelFormat.
			switch (Extension.GetExtension(zFilespec))
			{
				case ".bmp": // Uncompressed, 32-bit, packed - TYPE C
					if (!Imagemapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.BmpBgr32, cImage)) 
						return false;
					break;
				case ".gif": // Lossless 8-bit grayscale or color, non-interlaced, single frame - TYPE C
					if (!Imagemapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.GifIndexed8, cImage))
						return false;
					break;
				case ".jpe": 
				case ".jpg": 
				case ".jpeg": // Baseline JFIF, lossy - no support for grayscale - TYPE C
					if (!Imagemapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.JpgBgr24, cImage))
						return false;
					break;
				case ".jxr": 
				case ".hdp": 
				case ".wdp": // Will use a color space or CCITT Group 4 fax encoding - Seems to be lossless. Supports alpha channels. - TYPE C
					if (!Imagemapx.SaveImageByWICImageFormat(zFilespec, WICImage.Common.EWICImageExportFormat.JxrBgr32, cImage))
						return false;
					break;

                // PNG native export. Supports 16-bit and various alpha options.
                case ".png":
					// A PixelFormat with no PNG equivalent reaches the writer as
					// EPngFormat.Unknown.
					if (!LibPNG.Image.Write(
						zFilespec, cImage, 
						ImagePixelFormat2PNGFormat(cImage.PixelFormat), null)) return false;
					break;

				// TIF native export. Supports 16-bit and various alpha options.
				case ".tif":
				case ".tiff":
					// TIFF output from SaveImage is always uncompressed.
					if (!LibTIF.Image.Write(
						zFilespec, cImage, 
						ImagePixelFormat2TIFFormat(cImage.PixelFormat), 
						LibTIF.Image.ETifCompression.None, null)) return false;
					break;

				default: return false;
			}
			return true;
        }

        /// <summary>
        /// These wrappers return nothing, so unlike SaveImage the caller cannot see whether the
        /// write succeeded. This overload always writes RGBA32, whatever the image's PixelFormat.
        /// </summary>
        public static void SavePNG(string zFilespec, Image cImage)
        {
			LibPNG.Image.WriteRGBA32(zFilespec, cImage, null);
        }

		public static void SavePNG(string zFilespec, Image cImage, LibPNG.Image.EPngFormat ePngFormat)
		{
			LibPNG.Image.Write(zFilespec, cImage, ePngFormat, null);
		}

		/// <summary>
		/// This always writes an uncompressed RGBA32 TIFF.
		/// </summary>
		public static void SaveTIF(string zFilespec, Image cImage)
		{
			LibTIF.Image.WriteRGBA32(zFilespec, cImage, LibTIF.Image.ETifCompression.None, null);
		}

		#endregion

		#region Private Static Methods

		/// <summary>
		/// Image ARGB formats map to the library's RGBA formats. Any other value becomes Unknown.
		/// </summary>
		private static LibPNG.Image.EPngFormat ImagePixelFormat2PNGFormat(Image.EPixelFormat ePixelFormat)
		{
			switch (ePixelFormat)
			{
				case Image.EPixelFormat.G8: return LibPNG.Image.EPngFormat.G8;
				case Image.EPixelFormat.G16: return LibPNG.Image.EPngFormat.G16;
				case Image.EPixelFormat.RGB24: return LibPNG.Image.EPngFormat.RGB24;
				case Image.EPixelFormat.RGB48: return LibPNG.Image.EPngFormat.RGB48;
				case Image.EPixelFormat.ARGB32: return LibPNG.Image.EPngFormat.RGBA32;
				case Image.EPixelFormat.ARGB64: return LibPNG.Image.EPngFormat.RGBA64;
				default: return LibPNG.Image.EPngFormat.Unknown;
			}
		}

		private static LibTIF.Image.ETifFormat ImagePixelFormat2TIFFormat(Image.EPixelFormat ePixelFormat)
		{
			switch (ePixelFormat)
			{
				case Image.EPixelFormat.G8: return LibTIF.Image.ETifFormat.G8;
				// TIFF's 16-bit gray is the unsigned variant G16U.
				case Image.EPixelFormat.G16: return LibTIF.Image.ETifFormat.G16U;
				case Image.EPixelFormat.RGB24: return LibTIF.Image.ETifFormat.RGB24;
				case Image.EPixelFormat.RGB48: return LibTIF.Image.ETifFormat.RGB48;
				case Image.EPixelFormat.ARGB32: return LibTIF.Image.ETifFormat.RGBA32;
				case Image.EPixelFormat.ARGB64: return LibTIF.Image.ETifFormat.RGBA64;
				default: return LibTIF.Image.ETifFormat.Unknown;
			}
		}

		/// <summary>
		/// Unlike the save mappings, an unrecognised library format falls back to ARGB32 instead of
		/// Unknown, so a loaded image always gets a concrete PixelFormat.
		/// </summary>
		private static Image.EPixelFormat PNGFormat2ImagePixelFormat(LibPNG.Image.EPngFormat ePngFormat)
		{
			switch (ePngFormat)
			{
				case LibPNG.Image.EPngFormat.G8: return Image.EPixelFormat.G8;
				case LibPNG.Image.EPngFormat.G16: return Image.EPixelFormat.G16;
				case LibPNG.Image.EPngFormat.RGB24: return Image.EPixelFormat.RGB24;
				case LibPNG.Image.EPngFormat.RGB48: return Image.EPixelFormat.RGB48;
				case LibPNG.Image.EPngFormat.RGBA32: return Image.EPixelFormat.ARGB32;
				case LibPNG.Image.EPngFormat.RGBA64: return Image.EPixelFormat.ARGB64;
				default: return Image.EPixelFormat.ARGB32;
			}
		}

		/// <summary>
		/// This uses the same ARGB32 fallback as the PNG mapping.
		/// </summary>
		private static Image.EPixelFormat TIFFormat2ImagePixelFormat(LibTIF.Image.ETifFormat eTifFormat)
		{
			switch (eTifFormat)
			{
				case LibTIF.Image.ETifFormat.G8: return Image.EPixelFormat.G8;
				case LibTIF.Image.ETifFormat.G16U: return Image.EPixelFormat.G16;
				case LibTIF.Image.ETifFormat.RGB24: return Image.EPixelFormat.RGB24;
				case LibTIF.Image.ETifFormat.RGB48: return Image.EPixelFormat.RGB48;
				case LibTIF.Image.ETifFormat.RGBA32: return Image.EPixelFormat.ARGB32;
				case LibTIF.Image.ETifFormat.RGBA64: return Image.EPixelFormat.ARGB64;
				default: return Image.EPixelFormat.ARGB32;
			}
		}

        #endregion
    }
}
