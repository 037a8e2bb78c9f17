using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Normalmap;

/// <summary>
/// <para>Methods to work with Datamaps and Bitmaps.</para>
/// </summary>
internal static class Datamapx
{
	/// <summary>
	/// <para>Creates a normalmap from a Datamap source and stores it in a Bitmap.</para>
	/// <para>NOTE: Datamap is represented as jagged arrays</para>
	/// </summary>
	/// <param name="cDatamap">Datamap to be converted to a normalmap</param>
	/// <param name="bmpBitmapNormalmap">BGRA Bitmap to recieve the normalmap</param>
	/// <param name="nDoAutoScale">Will normalize the values of given datamap before creating the normalmap</param>
	/// <param name="fScale">Scales the range of height in the resulting normalmap. Default is 1.0f for no scaling</param>
	/// <param name="nFlipXRed">Flip axis of the X-Red data channel</param>
	/// <param name="nFlipYGreen">Flip axis of the Y-Green data channel</param>
	/// <param name="nWrapEdges">Wraps the edges of heightmap to make seamless tile</param>
	/// <returns>TRUE if pass</returns>
	public static bool CreateNormalmap(Datamap cDatamap, ref Bitmap bmpBitmapNormalmap, bool nDoAutoScale, float fScale, bool nFlipXRed, bool nFlipYGreen, bool nWrapEdges)
	{
		#region Argument Validation

		// Source and destination canot be null
		if (Datamap.IsNullOrEmpty(cDatamap))
		{
			return false;
		}

		if (bmpBitmapNormalmap == null)
		{
			return false;
		}

		// Cannot work with indexed or P/invoke color
		if (bmpBitmapNormalmap.PixelFormat != PixelFormat.Format32bppArgb)
		{
			return false;
		}

		// Source and destination must be the same size
		if (cDatamap.Width != bmpBitmapNormalmap.Width)
		{
			return false;
		}

		// The datamap's Length is its row count and must match the bitmap height, Width must match
		// the bitmap width.
		if (cDatamap.Length != bmpBitmapNormalmap.Height)
		{
			return false;
		}

		#endregion

		try
		{
			BitmapData bmpData = null;
			try
			{
				#region Gather Bitmap Info

				int iBitmapWidth = bmpBitmapNormalmap.Width;
				int iBitmapHeight = bmpBitmapNormalmap.Height;

				// Lock aka. get a Bitmap pointer
				var rectLockBitmap = new Rectangle(0, 0, iBitmapWidth, iBitmapHeight);
				bmpData = bmpBitmapNormalmap.LockBits(rectLockBitmap, ImageLockMode.ReadWrite, bmpBitmapNormalmap.PixelFormat);

				#endregion

				#region Make Normalmap

				// Get value in pointers by making a copy
				int iByteamount = bmpData.Stride * iBitmapHeight;
				byte[] baBGRAArray = new byte[iByteamount];
				IntPtr srcBmpScan0 = bmpData.Scan0;
				// The existing pixel bytes are copied in so the stride padding is kept when the
				// buffer is written back.
				Marshal.Copy(srcBmpScan0, baBGRAArray, 0, iByteamount);

				// Convert datamap to normalmap
				Common.HeightmapToNormalmapFloat(cDatamap, ref baBGRAArray, iBitmapWidth, iBitmapHeight, nDoAutoScale, fScale, nFlipXRed, nFlipYGreen, nWrapEdges);

				// Copy datamap to normalmap
				Marshal.Copy(baBGRAArray, 0, srcBmpScan0, iByteamount);

				#endregion

				return true;
			}
			finally
			{
				#region Cleanup

				// Unlock the pixels
				if (bmpData != null)
				{
					// In finally, so the bitmap is unlocked on both success and failure.
					bmpBitmapNormalmap.UnlockBits(bmpData);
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

	/// <summary>
	/// Creates a datamap from a normalmap stored in a Bitmap.
	/// </summary>
	/// <returns>Always TRUE</returns>
	public static bool NormalmapToDatamap()
	{
		return true;
	}

	/// <summary>
	/// Corrects a given datamaps drift away from 0.0f (gray in bitmap representation)
	/// </summary>
	/// <param name="cDatamap">Bump- or displacement map used to create a normalmap</param>
	private static void DriftCorrectDUDV(Datamap cDatamap)
	{
		int x;
		int y;
		float fResult;
		float fDiv;
		int iWidth = cDatamap.Width;
		int iLength = cDatamap.Length;
		float[][] fpMap = cDatamap.Array;

		// Each sample is multiplied by 1 over the size while summing, so the total becomes the
		// mean directly. Example: four samples 2, 4, 6, 8 give 0.5 + 1 + 1.5 + 2 = 5.
		fDiv = 1.0f / cDatamap.Size;

		// Find drift amount = Mean height of the bump or displacement map
		fResult = 0;
		for (y = 0; y < iLength; y++)
		{
			for (x = 0; x < iWidth; x++)
			{
				fResult += fpMap[y][x] * fDiv;
			}
		}

		// Apply drift fix
		for (y = 0; y < iLength; y++)
		{
			for (x = 0; x < iWidth; x++)
			{
				// Subtracting the mean moves the average height to 0.0f, which shows as mid gray
				// in a bitmap.
				fpMap[y][x] -= fResult;
			}
		}
	}
}
