using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Normalmap;

/// <summary>
/// Methods to work with Bitmaps.
/// </summary>
internal static class Bitmapx
{
	/// <summary>
	/// Creates a normalmap from a grayscale heightmap and stores it in another Bitmap image
	/// </summary>
	/// <param name="bmpBitmapHeightmap">Contains Bitmap with the grayscale heightmap</param>
	/// <param name="bmpBitmapNormalmap">Contains Bitmap to recieve the normalmap</param>
	/// <param name="nDoAutoScale">If TRUE the output will ignore normal manual intensity setting and instead found the right fit</param>
	/// <param name="fScale">Determines the amount the image will be shaded, aka. the intenisty of the shading affect</param>
	/// <param name="nFlipXRed">Flip axis of the X-Red data channel</param>
	/// <param name="nFlipYGreen">Flip axis of the Y-Green data channel</param>
	/// <param name="nWrapEdges">Wraps the edges of heightmap to make seamless tile</param>
	/// <returns>TRUE if pass</returns>
	public static bool CreateNormalmap(Bitmap bmpBitmapHeightmap, ref Bitmap bmpBitmapNormalmap, bool nDoAutoScale, float fScale, bool nFlipXRed, bool nFlipYGreen, bool nWrapEdges)
	{
		#region Argument Validation

		// Source and destination canot be null
		if (bmpBitmapHeightmap == null)
		{
			return false;
		}

		if (bmpBitmapNormalmap == null)
		{
			return false;
		}

		// Cannot work with indexed or P/invoke color
		if (bmpBitmapHeightmap.PixelFormat != PixelFormat.Format32bppArgb)
		{
			return false;
		}

		if (bmpBitmapNormalmap.PixelFormat != PixelFormat.Format32bppArgb)
		{
			return false;
		}

		// Source and destination pixel format must match
		if (bmpBitmapHeightmap.PixelFormat != bmpBitmapNormalmap.PixelFormat)
		{
			return false;
		}

		// Source and destination must be the same size
		if (bmpBitmapHeightmap.Width != bmpBitmapNormalmap.Width)
		{
			return false;
		}

		if (bmpBitmapHeightmap.Height != bmpBitmapNormalmap.Height)
		{
			return false;
		}

		#endregion

		try
		{
			BitmapData bmpHeightData = null;
			BitmapData bmpNormalData = null;
			try
			{
				#region Gather Bitmap Info

				int iBitmapWidth = bmpBitmapHeightmap.Width;
				int iBitmapHeight = bmpBitmapHeightmap.Height;

				// Lock aka. get a Bitmap pointer
				var rectLockBitmap = new Rectangle(0, 0, iBitmapWidth, iBitmapHeight);
				// Both bitmaps are locked with the same rectangle; the checks above guarantee
				// equal size and format, so one stride and byte count fit both.
				bmpHeightData = bmpBitmapHeightmap.LockBits(rectLockBitmap, ImageLockMode.ReadOnly, bmpBitmapHeightmap.PixelFormat);
				bmpNormalData = bmpBitmapNormalmap.LockBits(rectLockBitmap, ImageLockMode.ReadWrite, bmpBitmapNormalmap.PixelFormat);

				#endregion

				#region Make Normalmap

				// Get values in pointers by making a copy
				int iByteamount = bmpHeightData.Stride * iBitmapHeight;
				byte[] baBGRAArray = new byte[iByteamount];
				// The blue byte of each pixel is later read as the height, so a grayscale image
				// gives the same value in any channel.
				Marshal.Copy(bmpHeightData.Scan0, baBGRAArray, 0, iByteamount);

				// Convert heightmap to normalmap
				Common.HeightmapToNormalmapByte(ref baBGRAArray, iBitmapWidth, iBitmapHeight, nDoAutoScale, fScale, nFlipXRed, nFlipYGreen, nWrapEdges);

				// Get destination bitmap
				IntPtr dstBmpScan0 = bmpNormalData.Scan0;

				// Copy heightmap to normalmap
				Marshal.Copy(baBGRAArray, 0, dstBmpScan0, iByteamount);

				#endregion

				return true;
			}
			finally
			{
				#region Cleanup

				// Unlock the pixels
				if (bmpHeightData != null)
				{
					// Unlocking happens in finally so a failed conversion never leaves a bitmap
					// locked; a null data object means LockBits did not get that far.
					bmpBitmapHeightmap.UnlockBits(bmpHeightData);
				}

				if (bmpNormalData != null)
				{
					bmpBitmapNormalmap.UnlockBits(bmpNormalData);
				}

				#endregion
			}
		}
		catch (Exception ex)
		{
			// Handle error
			ErrorManager.SetError(Resources.z_Error_BitmapModifyError, ex);
			// Any exception, including one from LockBits, is reported and turned into a false
			// result instead of propagating.
			return false;
		}
	}

	/// <summary>
	/// Reads the normalmap pixels and writes the same bytes back, with no change between the two
	/// copies; nWrapEdges is not used.
	/// </summary>
	public static bool ReNormalize(ref Bitmap bmpBitmapNormalmap, bool nWrapEdges)
	{
		#region Argument Validation

		// Source and destination canot be null
		if (bmpBitmapNormalmap == null)
		{
			return false;
		}

		// Cannot work with indexed or P/invoke color
		if (bmpBitmapNormalmap.PixelFormat != PixelFormat.Format32bppArgb)
		{
			return false;
		}

		#endregion

		try
		{
			BitmapData bmpNormalData = null;
			try
			{
				#region Gather Bitmap Info

				int iBitmapWidth = bmpBitmapNormalmap.Width;
				int iBitmapHeight = bmpBitmapNormalmap.Height;

				// Lock aka. get a Bitmap pointer
				var rectLockBitmap = new Rectangle(0, 0, iBitmapWidth, iBitmapHeight);
				bmpNormalData = bmpBitmapNormalmap.LockBits(rectLockBitmap, ImageLockMode.ReadWrite, bmpBitmapNormalmap.PixelFormat);

				#endregion

				#region Normalize Normalmap

				// Get value in pointers by making a copy
				int iByteamount = bmpNormalData.Stride * iBitmapHeight;
				byte[] baBGRAArray = new byte[iByteamount];
				Marshal.Copy(bmpNormalData.Scan0, baBGRAArray, 0, iByteamount);

				// Get destination bitmap
				IntPtr dstBmpScan0 = bmpNormalData.Scan0;

				// Copy data back to normalmap
				Marshal.Copy(baBGRAArray, 0, dstBmpScan0, iByteamount);

				#endregion

				return true;
			}
			finally
			{
				#region Cleanup

				// Unlock the pixels
				if (bmpNormalData != null)
				{
					bmpBitmapNormalmap.UnlockBits(bmpNormalData);
				}

				#endregion
			}
		}
		catch (Exception ex)
		{
			// Handle error
			ErrorManager.SetError(Resources.z_Error_BitmapModifyError, ex);
			return false;
		}
	}
}
