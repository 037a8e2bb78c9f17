using System;
using System.Drawing;
using System.Drawing.Imaging;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Normalmap;

/// <summary>
/// <para>Methods used to create a Normalmap from a Heightmap.</para>
/// </summary>
internal static class Common
{
	/// <summary>
	/// Factors between the datamap's height range {0,100} and pixel sample ranges.
	/// </summary>
	internal static class Normalize
	{
		public static readonly float s_MinHeight = 0.0f;
		public static readonly float s_MaxHeight = 100.0f;
		public static readonly int s_MaxRGB24Bit = 16777215;
		public static readonly float s_Byte2Single = s_MaxHeight / byte.MaxValue;
		public static readonly float s_UnsignedShort2Single = s_MaxHeight / ushort.MaxValue;
		public static readonly float s_RGB24Bit2Single = s_MaxHeight / s_MaxRGB24Bit;
		public static readonly float s_Single2Byte = byte.MaxValue / s_MaxHeight;
		public static readonly float s_Single2UnsignedShort = ushort.MaxValue / s_MaxHeight;
		public static readonly float s_Single2RGB24Bit = s_MaxRGB24Bit / s_MaxHeight;
	}

	/// <summary>
	/// Calculate normal from height sample
	/// </summary>
	/// <param name="fDown">Row with higher number</param>
	/// <param name="fUp">Row with lower number</param>
	/// <param name="fRight">Column with higher number</param>
	/// <param name="fLeft">Column with lower number</param>
	/// <returns>Vector with normalized values</returns>
	private static Float3 GetNormal(float fDown, float fUp, float fRight, float fLeft)
	{
		// Calculate vector
		Float3 vecNormal;
		// Slope from left to right gives X and from top to bottom gives Y; Z is fixed at 1 so flat
		// ground gives (0, 0, 1). Example: left 2, right 0, up 0, down 0 gives (2, 0, 1) before
		// normalizing.
		vecNormal.X = fLeft - fRight;
		vecNormal.Y = fDown - fUp;
		vecNormal.Z = 1.0f;

		// Normalize and return vector
		return NormalizeVector(vecNormal);
	}

	/// <summary>
	/// Converts a heightmap to a normalmap.
	/// <para>Expects a BGRA Bitmap with grayscale or slightly color heightmap.
	/// Stores the normalmap back into the same Bitmap.</para>
	/// </summary>
	/// <param name="baBGRAArray">BGRA Bitmap containing grayscale heightmap on input and normalmap on output</param>
	/// <param name="iWidth">Width of bitmap</param>
	/// <param name="iHeight">Height of bitmap</param>
	/// <param name="nDoAutoScale">If TRUE the output will ignore normal manual intensity setting and instead found the right fit</param>
	/// <param name="fScale">Determines the amount the image will be shaded, aka. the intenisty of the shading affect</param>
	/// <param name="nFlipXRed">Flip axis of the X-Red data channel</param>
	/// <param name="nFlipYGreen">Flip axis of the Y-Green data channel</param>
	/// <param name="nWrapEdges">Wraps the edges of heightmap to make seamless tile</param>
	public static void HeightmapToNormalmapByte(ref byte[] baBGRAArray, int iWidth, int iHeight, bool nDoAutoScale, float fScale, bool nFlipXRed, bool nFlipYGreen, bool nWrapEdges)
	{
		int x; // Index for X pixels
		int y; // Index for Y pixels
		int w; // Index for relative X pixels
		int e; // Index for relative X pixels
		int n; // Index for relative Y pixels
		int s; // Index for relative Y pixels
		float fAutoscale_Max; // Current max value in heightmap
		float fAutoscale_Mod; // Smoothness modifier from heightmap scaling
		// Index math assumes four bytes per pixel with no stride padding, which 32bpp ARGB
		// provides since each row is already a multiple of four bytes.
		int iElements = 4; // We work with four elements, viz. B G R A, always!

		// Calculate total amount of pixels
		int iArraylength = iWidth * iHeight;

		// Indexlimits
		int iLimit_LeftS = 0;
		int iLimit_RightE = (iWidth - 1);
		int iLimit_UpN = 0;
		// These limits are the last valid column and row, used both to clamp and as the wrap
		// target.
		int iLimit_DownS = iHeight - 1;

		// Create data structures
		float[] fpDatamap = new float[iArraylength];
		Float3[] vcNormalVectors = new Float3[iArraylength];

		#region Create a datamap

		// Find heightmap data and put them in datamap
		fAutoscale_Max = 0;

		for (x = 0; x < iArraylength; x++)
		{
			if (nDoAutoScale)
			{
				// Only the blue byte is read as height, scaled to the range 0..1. Example: byte 51
				// gives 0.2.
				fpDatamap[x] = baBGRAArray[(x * iElements)] / 255.0f;

				// Get absolut range and peak
				if (fpDatamap[x] > fAutoscale_Max)
				{
					fAutoscale_Max = fpDatamap[x];
				}
			}
			else
			{
				// Manual mode applies fScale directly, so a larger scale gives steeper slopes and
				// stronger shading.
				fpDatamap[x] = (baBGRAArray[(x * iElements)] / 255.0f) * fScale;
			}
		}

		// Calculate smoothness modifier from min and max heightmap data
		if (nDoAutoScale && fAutoscale_Max > 0)
		{
			// Autoscale stretches the data so its peak becomes 10. Example: peak 0.5 gives a
			// modifier of 20. An all-black map has peak 0 and is left unscaled, so every normal
			// stays flat.
			fAutoscale_Mod = 10.0f / fAutoscale_Max;
			for (x = 0; x < iArraylength; x++)
			{
				fpDatamap[x] *= fAutoscale_Mod;
			}
		}

		#endregion

		#region Create normal vectors

		// Calculate normal vector for each pixel according to
		// the heightmap given in variable Datamap
		var cFloat3 = new Float3();
		for (y = 0; y < iHeight; y++)
		{
			for (x = 0; x < iWidth; x++)
			{
				w = x - 1;
				e = x + 1;
				n = y - 1;
				s = y + 1;

				// Validate samples
				#region Make tiling-mode: Wrap heightmap edges and make seamless tiles

				if (!nWrapEdges)
				{
					// Without wrapping, edge samples are clamped to the border pixel, so the slope
					// across an edge uses a one-sided difference.
					if (w < iLimit_LeftS)
					{
						w = iLimit_LeftS;
					}

					if (e > iLimit_RightE)
					{
						e = iLimit_RightE;
					}

					if (n < iLimit_UpN)
					{
						n = iLimit_UpN;
					}

					if (s > iLimit_DownS)
					{
						s = iLimit_DownS;
					}
				}
				else
				{
					// With wrapping, a neighbour past one edge is taken from the opposite edge, so
					// a tiled copy shades seamlessly across the seam.
					if (w < iLimit_LeftS)
					{
						w = iLimit_RightE;
					}

					if (e > iLimit_RightE)
					{
						e = iLimit_LeftS;
					}

					if (n < iLimit_UpN)
					{
						n = iLimit_DownS;
					}

					if (s > iLimit_DownS)
					{
						s = iLimit_UpN;
					}
				}

				#endregion

				// Set value
				#region Get surface normal

				// Shading is applied from four pixels around given pixel
				if (!nFlipXRed)
				{
					if (!nFlipYGreen)
					{
						cFloat3 = GetNormal(fpDatamap[(s * iWidth) + x], fpDatamap[(n * iWidth) + x], fpDatamap[(y * iWidth) + e], fpDatamap[(y * iWidth) + w]);
					}
					else
					{
						cFloat3 = GetNormal(fpDatamap[(n * iWidth) + x], fpDatamap[(s * iWidth) + x], fpDatamap[(y * iWidth) + e], fpDatamap[(y * iWidth) + w]);
					}
				}
				else
				{
					if (!nFlipYGreen)
					{
						cFloat3 = GetNormal(fpDatamap[(s * iWidth) + x], fpDatamap[(n * iWidth) + x], fpDatamap[(y * iWidth) + w], fpDatamap[(y * iWidth) + e]);
					}
					else
					{
						cFloat3 = GetNormal(fpDatamap[(n * iWidth) + x], fpDatamap[(s * iWidth) + x], fpDatamap[(y * iWidth) + w], fpDatamap[(y * iWidth) + e]);
					}
				}

				vcNormalVectors[(y * iWidth) + x] = new Float3();
				vcNormalVectors[(y * iWidth) + x] = cFloat3;

				#endregion
			}
		}

		#endregion

		#region Modify actual bitmap

		// Modify Bitmap and make normalmap
		for (x = 0; x < iArraylength; x++)
		{
			// BGRA: The component the normal (Normalized Surface Normal)
			// M1 = (((X_Normal * 0.5F) + 0.5F) * 255.0F)
			baBGRAArray[(x * iElements)] = (byte)(((vcNormalVectors[x].Z) + 1) * 127.5f);
			baBGRAArray[(x * iElements) + 1] = (byte)(((vcNormalVectors[x].Y) + 1) * 127.5f);
			baBGRAArray[(x * iElements) + 2] = (byte)(((vcNormalVectors[x].X) + 1) * 127.5f);
			baBGRAArray[(x * iElements) + 3] = 255;
		}

		#endregion
	}

	/// <summary>
	/// Converts a datamap to a normalmap.
	/// <para>Stores the normalmap into the given BGRA Bitmap data.</para>
	/// </summary>
	/// <param name="cDatamap">Datamap to use as source</param>
	/// <param name="baBGRAArray">BGRA Bitmap to receive the normalmap</param>
	/// <param name="iWidth">Width of bitmap</param>
	/// <param name="iHeight">Height of bitmap</param>
	/// <param name="nDoAutoScale">If TRUE the output will ignore normal manual intensity setting and instead found the right fit</param>
	/// <param name="fScale">Determines the amount the image will be shaded, aka. the intenisty of the shading affect</param>
	/// <param name="nFlipXRed">Flip axis of the X-Red data channel</param>
	/// <param name="nFlipYGreen">Flip axis of the Y-Green data channel</param>
	/// <param name="nWrapEdges">Wraps the edges of heightmap to make seamless tile</param>
	public static void HeightmapToNormalmapFloat(Datamap cDatamap, ref byte[] baBGRAArray, int iWidth, int iHeight, bool nDoAutoScale, float fScale, bool nFlipXRed, bool nFlipYGreen, bool nWrapEdges)
	{
		int x; // Index for X pixels
		int y; // Index for Y pixels
		int w; // Index for relative X pixels
		int e; // Index for relative X pixels
		int n; // Index for relative Y pixels
		int s; // Index for relative Y pixels
		float fAutoscale_Max; // Current max value in heightmap
		float fAutoscale_Mod; // Smoothness modifier from heightmap scaling
		int iElements = 4; // We work with four elements, viz. B G R A, always!

		// Calculate total amount of pixels
		int iArraylength = iWidth * iHeight;

		// Indexlimits
		int iLimit_LeftS = 0;
		int iLimit_RightE = (iWidth - 1);
		int iLimit_UpN = 0;
		int iLimit_DownS = iHeight - 1;

		// Do broken test case
		if (cDatamap.Width > 46329)
		{
			return;
		}

		if (cDatamap.Length > 46329)
		{
			return;
		}

		// Create data structures
		float[] fpDatamap = new float[iArraylength];
		var vcNormalVectors = new Float3[iArraylength];

		#region Create a datamap

		fAutoscale_Max = 0;
		x = 0;
		// The datamap is flattened row by row in the same order as the bitmap pixels; its size
		// equals the bitmap size only because the caller checks it.
		for (int v = 0; v < cDatamap.Length; v++)
		{
			for (int u = 0; u < cDatamap.Width; u++)
			{
				if (nDoAutoScale)
				{
					// Datamap values are divided by 100, unlike the byte path which divides by
					// 255. Example: 50 gives 0.5.
					fpDatamap[x] = cDatamap.Array[v][u] / 100.0f;

					// Get absolut range and peak
					if (fpDatamap[x] > fAutoscale_Max)
					{
						fAutoscale_Max = fpDatamap[x];
					}
				}
				else
				{
					fpDatamap[x] = (cDatamap.Array[v][u] / 100.0f) * fScale;
				}

				x++;
			}
		}

		// Calculate smoothness modifier from min and max heightmap data
		if (nDoAutoScale && fAutoscale_Max > 0)
		{
			// Same rule as the byte path: the peak is stretched to 10, and a map whose peak is
			// zero or below is left unscaled.
			fAutoscale_Mod = 10.0f / fAutoscale_Max;
			for (x = 0; x < iArraylength; x++)
			{
				fpDatamap[x] *= fAutoscale_Mod;
			}
		}

		#endregion

		#region Create normal vectors

		// Calculate normal vector for each pixel according to the heightmap given in variable Datamap
		var cFloat3 = new Float3();
		for (y = 0; y < iHeight; y++)
		{
			for (x = 0; x < iWidth; x++)
			{
				w = x - 1;
				e = x + 1;
				n = y - 1;
				s = y + 1;

				#region Make tiling-mode: Wrap datamap edges and make seamless tiles

				if (!nWrapEdges)
				{
					if (w < iLimit_LeftS)
					{
						w = iLimit_LeftS;
					}

					if (e > iLimit_RightE)
					{
						e = iLimit_RightE;
					}

					if (n < iLimit_UpN)
					{
						n = iLimit_UpN;
					}

					if (s > iLimit_DownS)
					{
						s = iLimit_DownS;
					}
				}
				else
				{
					if (w < iLimit_LeftS)
					{
						w = iLimit_RightE;
					}

					if (e > iLimit_RightE)
					{
						e = iLimit_LeftS;
					}

					if (n < iLimit_UpN)
					{
						n = iLimit_DownS;
					}

					if (s > iLimit_DownS)
					{
						s = iLimit_UpN;
					}
				}

				#endregion

				#region Get surface normal

				// Shading is applied from four pixels around given pixel
				if (!nFlipXRed)
				{
					if (!nFlipYGreen)
					{
						cFloat3 = GetNormal(fpDatamap[(s * iWidth) + x], fpDatamap[(n * iWidth) + x], fpDatamap[(y * iWidth) + e], fpDatamap[(y * iWidth) + w]);
					}
					else
					{
						cFloat3 = GetNormal(fpDatamap[(n * iWidth) + x], fpDatamap[(s * iWidth) + x], fpDatamap[(y * iWidth) + e], fpDatamap[(y * iWidth) + w]);
					}
				}
				else
				{
					if (!nFlipYGreen)
					{
						cFloat3 = GetNormal(fpDatamap[(s * iWidth) + x], fpDatamap[(n * iWidth) + x], fpDatamap[(y * iWidth) + w], fpDatamap[(y * iWidth) + e]);
					}
					else
					{
						cFloat3 = GetNormal(fpDatamap[(n * iWidth) + x], fpDatamap[(s * iWidth) + x], fpDatamap[(y * iWidth) + w], fpDatamap[(y * iWidth) + e]);
					}
				}

				vcNormalVectors[(y * iWidth) + x] = new Float3();
				vcNormalVectors[(y * iWidth) + x] = cFloat3;

				#endregion
			}
		}

		#endregion

		#region Modify actual bitmap

		// Modify Bitmap and make normalmap
		for (x = 0; x < iArraylength; x++)
		{
			// BGRA: The component the normal (Normalized Surface Normal)
			// M1 = (((X_Normal * 0.5F) + 0.5F) * 255.0F)
			baBGRAArray[(x * iElements)] = (byte)(((vcNormalVectors[x].Z) + 1) * 127.5f);
			baBGRAArray[(x * iElements) + 1] = (byte)(((vcNormalVectors[x].Y) + 1) * 127.5f);
			baBGRAArray[(x * iElements) + 2] = (byte)(((vcNormalVectors[x].X) + 1) * 127.5f);
			baBGRAArray[(x * iElements) + 3] = 255;
		}

		#endregion
	}

	/// <summary>
	/// <para>Normalize a 3D vector.</para>
	/// <para>Useful for calculating pixels for a normalmap where Z = Blue, Y = Green and X = Red</para>
	/// </summary>
	/// <param name="vector">Vector to normalize</param>
	/// <returns>Normalized vector</returns>
	private static Float3 NormalizeVector(Float3 vector)
	{
		// Normalize the vector (inverse length)
		float fLen = 1.0f / (float)Math.Sqrt((vector.X * vector.X) + (vector.Y * vector.Y) + (vector.Z * vector.Z));

		// Scale normalization
		vector.X *= fLen;
		vector.Y *= fLen;
		vector.Z *= fLen;
		return vector;
	}

	/// <summary>
	/// Very simple structure with three float components
	/// </summary>
	[Serializable]
	internal struct Float3
	{
		public float X;
		public float Y;
		public float Z;
	}
}
