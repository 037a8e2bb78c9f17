using System.Drawing;

namespace QUAMERA.HMES.Imagemap
{
	/// <summary>
	/// Conversions between the packed-pixel Image (one uint per pixel, one array per row) and a GDI
	/// Bitmap of the same width and height, four bytes per pixel.
	/// </summary>
	internal class Bitmapx
	{
		#region Public Static Methods

		/// <summary>
		/// Fills cImage from cBitmap row by row and returns false on a size mismatch, an allocation
		/// failure or a failed copy; cImage may be partly written when it fails.
		/// </summary>
		public static bool BitmapToImage(Bitmap cBitmap, Image cImage)
		{
			if (GDIDrawing.Bitmapx.IsNullOrEmpty(ref cBitmap)) return false;
			if (Common.IsNullOrEmpty(cImage)) return false;

			if (cBitmap.Width != cImage.Width) return false;
			// Image.Length is the row count, so it is compared with the bitmap's Height.
			if (cBitmap.Height != cImage.Length) return false;

			int x = cImage.Width;
			int y = cImage.Length;

			// Allocate temp source (bitmap) scanline buffer.
			byte[] aSourceLine;
			int nSourceStart = 0;
			// Four bytes per pixel: a row of 100 pixels is 400 bytes, and the same count fills 100
			// uints in the target row.
			int nTargetLineLength = x * 4;
			try { aSourceLine = new byte[nTargetLineLength]; }
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			try
			{
				// Copy the bitmap into the temp source array.
				byte[]? aSource = GDIDrawing.Bitmapx.CopyBitmapToByteArray(cBitmap);
				if (aSource == null)
					return false;
				if (aSource.Length == 0)
					return false;

				// Copy each scanline to user image.
				nSourceStart = 0;
				// The source block is read as tightly packed rows of Width*4 bytes, one after
				// another; a longer or shorter source buffer makes BlockCopy throw, which is
				// caught below.
				for (int i = 0; i < y; ++i)
				{
					Buffer.BlockCopy(aSource, nSourceStart, aSourceLine, 0, nTargetLineLength);
					Buffer.BlockCopy(aSourceLine, 0, cImage.Array[i], 0, nTargetLineLength);
					nSourceStart += nTargetLineLength;
				}
				return true;
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_ArrayCopyFailure);
				return false;
			}
		}

		/// <summary>
		/// Packs cImage rows into one contiguous block and hands it to the bitmap; each uint goes
		/// across as its four bytes in memory order.
		/// </summary>
		public static bool ImageToBitmap(Image cImage, Bitmap cBitmap)
		{
			if (GDIDrawing.Bitmapx.IsNullOrEmpty(ref cBitmap)) return false;
			if (Common.IsNullOrEmpty(cImage)) return false;

			if (cBitmap.Width != cImage.Width) return false;
			if (cBitmap.Height != cImage.Length) return false;

			int x = cImage.Width;
			int y = cImage.Length;

			// Allocate temp target (bitmap) array.
			int nTargetSize = x * y * 4;
			byte[] aTarget;
			try { aTarget = new byte[nTargetSize]; }
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			// Allocate temp source (bitmap) scanline buffer.
			int nSourceLineLength = x * 4;
			byte[] aSourceLine;
			try { aSourceLine = new byte[nSourceLineLength]; }
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			// Copy from image to temp array.
			try
			{
				// Copy from user image to temp target.
				// In a bitmap "image" the data is arranged in scanlines. 
				// In a GDI bitmap the data is arranged in a single memory block.

				int nTargetStart = 0;
				for (int i = 0; i < y; ++i)
				{
					Buffer.BlockCopy(cImage.Array[i], 0, aSourceLine, 0, nSourceLineLength);
					Buffer.BlockCopy(aSourceLine, 0, aTarget, nTargetStart, nSourceLineLength);
					nTargetStart += nSourceLineLength;
				}
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_ArrayCopyFailure);
				return false;
			}

			// Copy from temp to bitmap.
			if (!GDIDrawing.Bitmapx.CopyByteArrayToBitmap(aTarget, ref cBitmap)) return false;

			return true;
		}

		/// <summary>
		/// Like ImageToBitmap, but alpha is not kept as alpha: it is added into red and green, so a
		/// pixel's A value shows as a yellow tint, and the result is forced opaque.
		/// </summary>
		public static bool ImageToBitmapRGBY(Image cImage, Bitmap cBitmap)
		{
			if (GDIDrawing.Bitmapx.IsNullOrEmpty(ref cBitmap)) return false;
			if (Common.IsNullOrEmpty(cImage)) return false;

			if (cBitmap.Width != cImage.Width) return false;
			if (cBitmap.Height != cImage.Length) return false;

			int x = cImage.Width;
			int y = cImage.Length;

			// Allocate temp target (bitmap) array.
			int nTargetSize = x * y * 4;
			byte[] aTarget;
			try { aTarget = new byte[nTargetSize]; }
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			// Allocate temp source (bitmap) scanline buffer.
			int nSourceLineLength = x * 4;
			byte[] aSourceLine;
			try { aSourceLine = new byte[nSourceLineLength]; }
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_AllocateMemoryBufferError);
				return false;
			}

			uint A, R, G, B;

			// Copy from image to temp array.
			try
			{
				// Copy from user image to temp target.
				// In a bitmap "image" the data is arranged in scanlines. 
				// In a GDI bitmap the data is arranged in a single memory block.

				int nTargetStart = 0;

				for (int j = 0; j < y; ++j)
				{
					for (int i = 0; i < x; ++i)
					{
						A = (cImage.Array[j][i] & 0xff000000) >> 24;

						R = (cImage.Array[j][i] & 0x00ff0000) >> 16;
						// Example: R=200, A=100 gives 300, which is clamped to 255 so that the
						// byte cast does not wrap it to 44.
						R += A;
						if (R > 255) R = 255;

						G = (cImage.Array[j][i] & 0x0000ff00) >> 8;
						G += A;
						if (G > 255) G = 255;

						A = 255; // Force to 255 for opaque. Cannot be trusted.

						B = cImage.Array[j][i] & 0x000000ff;

						// The bytes are written B, G, R, A, matching the memory order of a 32-bit
						// ARGB pixel on a little-endian machine.
						aSourceLine[i * 4] = (byte)B;
						aSourceLine[(i * 4) + 1] = (byte)G;
						aSourceLine[(i * 4) + 2] = (byte)R;
						aSourceLine[(i * 4) + 3] = (byte)A;
					}
					Buffer.BlockCopy(aSourceLine, 0, aTarget, nTargetStart, nSourceLineLength);
					nTargetStart += nSourceLineLength;
				}
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_ArrayCopyFailure);
				return false;
			}

			// Copy from temp to bitmap.
			if (!GDIDrawing.Bitmapx.CopyByteArrayToBitmap(aTarget, ref cBitmap)) return false;

			return true;
		}

		#endregion
	}
}
