/*
 * Static helpers that work in place on byte arrays, plus a smaller decimal set, treated either as
 * flat buffers or as row-major grids where cell (x, y) sits at y * width + x and region bounds are
 * inclusive. Arithmetic helpers widen each element to int or double, then round and clamp so
 * results stay within 0..255. The statistics and normalizing helpers feed each other: the
 * single-argument Normalize and ConvertNormalize overloads first call GetLowHighValues and then
 * pass that range on. Failures come back as false, 0 or null, and some methods also record a
 * message through ErrorManager or DataLog.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Resources;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES
{
	internal static partial class Arrayx
	{
		#region Constants.

		/// <summary>
		/// Each setting has a minimum, maximum and default; for the three enum settings the default
		/// equals the minimum.
		/// </summary>
		public const ETriangleStyle TRIANGLESTYLE_MINIMUM = ETriangleStyle.Coordinate;
		public const ETriangleStyle TRIANGLESTYLE_MAXIMUM = ETriangleStyle.Isosceles;
		public const ETriangleStyle TRIANGLESTYLE_DEFAULT = ETriangleStyle.Coordinate;
		public const ETriangleDirection TRIANGLEDIRECTION_MINIMUM = ETriangleDirection.Up;
		public const ETriangleDirection TRIANGLEDIRECTION_MAXIMUM = ETriangleDirection.Right;
		public const ETriangleDirection TRIANGLEDIRECTION_DEFAULT = ETriangleDirection.Up;
		public const EDiagonalDirection DIAGONALDIRECTION_MINIMUM = EDiagonalDirection.TopLeftToBottomRight;
		public const EDiagonalDirection DIAGONALDIRECTION_MAXIMUM = EDiagonalDirection.BottomRightToTopLeft;
		public const EDiagonalDirection DIAGONALDIRECTION_DEFAULT = EDiagonalDirection.TopLeftToBottomRight;
		/// <summary>
		/// Sigma default 2.00 lies inside the 0.25 to 10.00 range.
		/// </summary>
		public const float GAUSSIAN_SIGMA_MINIMUM = 0.25f;
		public const float GAUSSIAN_SIGMA_MAXIMUM = 10.00f;
		public const float GAUSSIAN_SIGMA_DEFAULT = 2.00f;
		/// <summary>
		/// Degrees span 0 to 360 inclusive, with 0 as the default.
		/// </summary>
		public const float LINEAR_DEGREES_MINIMUM = 0.00f;
		public const float LINEAR_DEGREES_MAXIMUM = 360.00f;
		public const float LINEAR_DEGREES_DEFAULT = 0.00f;

		#endregion
		#region Methods of External Libraries.

		/// <summary>
		/// C runtime memcmp reached through P/Invoke with cdecl; the byte arrays are marshalled as
		/// pointers and the count as a size_t through UIntPtr, and a zero result means the bytes
		/// are equal.
		/// </summary>
		[DllImport("msvcrt.dll", EntryPoint = "memcmp", CallingConvention = CallingConvention.Cdecl)]
		private static extern int memcmp(byte[] buf1, byte[] buf2, UIntPtr count);

		#endregion
		#region Methods.

		/// <summary>
		/// Adds the second array to the first element by element, in place, saturating at 255; for
		/// example 200 + 100 widens to 300 and is stored as 255. Returns false without touching
		/// either array when one is null or empty or the lengths differ.
		/// </summary>
		public static bool AddArray(byte[] baArray, byte[] baArrayToAdd)
		{
			if (IsNullOrEmpty(baArray)) return false;
			if (IsNullOrEmpty(baArrayToAdd)) return false;
			if (baArray.Length != baArrayToAdd.Length) return false;

			int i;
			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				i = baArray[c];
				i += baArrayToAdd[c];
				if (i < 0)
					i = 0;
				if (i > 255)
					i = 255;
				baArray[c] = (byte)i;
			}

			return true;
		}

		/// <summary>
		/// Adds one value to every element in place, saturating at 255; 250 + 10 stores 255.
		/// </summary>
		public static bool AddValue(byte[] baArray, byte bValueToAdd)
		{
			if (IsNullOrEmpty(baArray)) return false;

			int i;
			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				i = baArray[c];
				i += bValueToAdd;
				if (i < 0)
					i = 0;
				if (i > 255)
					i = 255;
				baArray[c] = (byte)i;
			}

			return true;
		}
		
		/// <summary>
		/// Replaces the caller's reference through ref only on success; a non-positive length or an
		/// OutOfMemoryException records an error and leaves the caller's array as it was.
		/// </summary>
		public static bool Allocate(ref byte[] baArray, int iLength)
		{
			if (iLength <= 0)
			{
				ErrorManager.SetError(Properties.Resources.z_Error_ArrayDimensionInvalidError);
				return false;
			}

			try
			{
				baArray = new byte[iLength];
			}
			catch (OutOfMemoryException ex)
			{
				ErrorManager.SetError(Properties.Resources.z_Error_ArrayMemoryAllocationFailure, ex);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Sorts ascending in place, repeating passes until one pass makes no swap; [3,1,2] becomes
		/// [1,2,3] after the first pass, and the second pass finds nothing to swap and ends the
		/// loop.
		/// </summary>
		public static bool BubbleSort(byte[] baArray)
		{
			if (IsNullOrEmpty(baArray)) return false;

			int 
				c,
				iMaximumPosition = baArray.Length;

			if (iMaximumPosition == 1)
				return true;

			// Lowered to the last index so that c + 1 never runs past the end.
			iMaximumPosition--;

			bool bChanged = true;
			while (bChanged)
			{
				bChanged = false;

				for (c = 0; c < iMaximumPosition; c++)
				{
					if (baArray[c] > baArray[c + 1])
					{
						byte bTemp = baArray[c];
						baArray[c] = baArray[c + 1];
						baArray[c + 1] = bTemp;
						bChanged = true;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// The minimum is applied before the maximum, so if the minimum exceeds the maximum every
		/// element ends at the maximum; with min 50 and max 40, a 10 becomes 50 and then 40.
		/// </summary>
		public static bool Clamp(byte[] baArray, byte bMinimumValue, byte bMaximumValue)
		{
			if (IsNullOrEmpty(baArray)) return false;

			int iLength = baArray.Length;

			for (int c = 0; c < iLength; c++)
			{
				if (baArray[c] < bMinimumValue)
					baArray[c] = bMinimumValue;
				if (baArray[c] > bMaximumValue)
					baArray[c] = bMaximumValue;
			}

			return true;
		}

		public static bool Clear(byte[] baArray)
		{
			if (IsNullOrEmpty(baArray)) return false;
			
			Array.Clear(baArray, 0, baArray.Length);
			return true;
		}

		/// <summary>
		/// The reference check also makes two null arguments equal; after that a single null or a
		/// length mismatch returns false.
		/// </summary>
		public static bool Compare(byte[] baArray1, byte[] baArray2)
		{
			if (baArray1 == baArray2) return true;
			
			if (baArray1 == null) return false;
			if (baArray2 == null) return false;
			if (baArray1.Length != baArray2.Length) return false;

			int iLength = baArray1.Length;
			for (int c = 0; c < iLength; c++)
			{
				if (baArray1[c] != baArray2[c])
					return false;
			}
			
			return true;
		}

		/// <summary>
		/// An empty string returns false even for an empty array. Length is checked against the
		/// character count before encoding; ASCII encoding gives one byte per character and turns
		/// non-ASCII characters into '?'.
		/// </summary>
		public static bool Compare(byte[] baArray, string zString)
		{
			if (baArray == null) return false;
			if (string.IsNullOrEmpty(zString)) return false;
			if (baArray.Length != zString.Length) return false;

			byte[] baArray2 = Encoding.ASCII.GetBytes(zString);

			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				if (baArray[c] != baArray2[c])
					return false;
			}

			return true;
		}

		/// <summary>
		/// Same null and length rules as Compare, with the byte comparison done by memcmp; two
		/// empty arrays pass a zero count and compare equal.
		/// </summary>
		public static bool CompareFastAPI(byte[] baArray1, byte[] baArray2)
		{
			if (baArray1 == baArray2) return true;

			if (baArray1 == null) return false;
			if (baArray2 == null) return false;
			if (baArray1.Length != baArray2.Length) return false;

			return memcmp(baArray1, baArray2, new UIntPtr((uint)baArray1.Length)) == 0;
		}

		/// <summary>
		/// Every byte value fits in a ushort, so each element is copied unchanged.
		/// </summary>
		public static bool ConvertClamp(byte[] baSourceArray, ushort[] usaDestinationArray)
		{
			if (IsNullOrEmpty(baSourceArray)) return false;
			if (IsNullOrEmpty(usaDestinationArray)) return false;
			if (baSourceArray.Length != usaDestinationArray.Length) return false;

			int iLength = baSourceArray.Length;
			
			for (int b = 0; b < iLength; b++)
			{
				usaDestinationArray[b] = baSourceArray[b];
			}

			return true;
		}

		/// <summary>
		/// Each byte is widened to float and kept within FLOAT_MINIMUM and FLOAT_MAXIMUM.
		/// </summary>
		public static bool ConvertClamp(byte[] baSourceArray, float[] faDestinationArray)
		{
			if (IsNullOrEmpty(baSourceArray)) return false;
			if (IsNullOrEmpty(faDestinationArray)) return false;
			if (baSourceArray.Length != faDestinationArray.Length) return false;

			float f;
			int iLength = baSourceArray.Length;
			for (int b = 0; b < iLength; b++)
			{
				f = baSourceArray[b];
				if (f < FLOAT_MINIMUM)
					f = FLOAT_MINIMUM;
				if (f > FLOAT_MAXIMUM)
					f = FLOAT_MAXIMUM;
				faDestinationArray[b] = f;
			}

			return true;
		}

		/// <summary>
		/// Takes the range from the source itself; if the source is empty, the overload it calls
		/// returns false.
		/// </summary>
		public static bool ConvertNormalize(byte[] baSourceArray, ushort[] usaDestinationArray)
		{
			byte
				bLowValue,
				bHighValue;

			GetLowHighValues(baSourceArray, out bLowValue, out bHighValue);
			return ConvertNormalize(baSourceArray, bLowValue, bHighValue, usaDestinationArray);
		}

		/// <summary>
		/// Each value is shifted down by bLowValue, multiplied by the Mathx 16-bit scalar, rounded
		/// by adding 0.5 and truncating, then clamped to 0..65535. A source equal to bLowValue
		/// always maps to 0, and anything below it clamps to 0.
		/// </summary>
		public static bool ConvertNormalize(byte[] baSourceArray, byte bLowValue, byte bHighValue, ushort[] usaDestinationArray)
		{
			if (IsNullOrEmpty(baSourceArray)) return false;
			if (IsNullOrEmpty(usaDestinationArray)) return false;
			if (baSourceArray.Length != usaDestinationArray.Length) return false;

			double
				dScalar = Mathx.NormalizeTo16bitScalar(bLowValue, bHighValue);

			int
				iLength = baSourceArray.Length,
				iValueInt;

			for (int c = 0; c < iLength; c++)
			{
				iValueInt = baSourceArray[c];
				iValueInt -= bLowValue;
				iValueInt = (int)(iValueInt * dScalar + 0.5);

				if (iValueInt < 0)
					iValueInt = 0;

				if (iValueInt > 65535)
					iValueInt = 65535;

				usaDestinationArray[c] = (ushort)iValueInt;
			}

			return true;
		}

		/// <summary>
		/// Takes the range from the source itself, then delegates to the explicit-range overload.
		/// </summary>
		public static bool ConvertNormalize(byte[] baSourceArray, float[] faDestinationArray)
		{
			byte
				bLowValue,
				bHighValue;

			GetLowHighValues(baSourceArray, out bLowValue, out bHighValue);
			return ConvertNormalize(baSourceArray, bLowValue, bHighValue, faDestinationArray);
		}

		/// <summary>
		/// Maps values onto 0..100 with the Mathx scalar, without rounding; values outside the
		/// low-high range clamp to 0 or 100.
		/// </summary>
		public static bool ConvertNormalize(byte[] baSourceArray, byte bLowValue, byte bHighValue, float[] faDestinationArray)
		{
			if (IsNullOrEmpty(baSourceArray)) return false;
			if (IsNullOrEmpty(faDestinationArray)) return false;
			if (baSourceArray.Length != faDestinationArray.Length) return false;
			
			float 
				fScalar = (float)Mathx.NormalizeTo100Scalar(bLowValue, bHighValue),
				fValueFloat;

			int iLength = baSourceArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				fValueFloat = (baSourceArray[c] - bLowValue) * fScalar;
				if (fValueFloat < 0)
					fValueFloat = 0;
				if (fValueFloat > 100)
					fValueFloat = 100;
				faDestinationArray[c] = fValueFloat;
			}

			return true;
		}

		/// <summary>
		/// Shifting left by 8 puts the byte in the high half, so 1 becomes 256 and 255 becomes
		/// 65280; the low byte is always zero.
		/// </summary>
		public static bool ConvertScale(byte[] baSourceArray, ushort[] usaDestinationArray)
		{
			if (IsNullOrEmpty(baSourceArray)) return false;
			if (IsNullOrEmpty(usaDestinationArray)) return false;
			if (baSourceArray.Length != usaDestinationArray.Length) return false;

			int iLength = baSourceArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				usaDestinationArray[c] = (ushort)(baSourceArray[c] << 8);
			}

			return true;
		}

		/// <summary>
		/// The scalar is computed once for the 0..255 range and applied without clamping.
		/// </summary>
		public static bool ConvertScale(byte[] baSourceArray, float[] faDestinationArray)
		{
			if (IsNullOrEmpty(baSourceArray)) return false;
			if (IsNullOrEmpty(faDestinationArray)) return false;
			if (baSourceArray.Length != faDestinationArray.Length) return false;

			float fValueFloat;
			int iLength = baSourceArray.Length;
			float fScalar = (float)Mathx.ScalerToFloat(0, 255);
			for (int c = 0; c < iLength; c++)
			{
				fValueFloat = baSourceArray[c];
				fValueFloat *= fScalar;
				faDestinationArray[c] = fValueFloat;
			}

			return true;
		}

		/// <summary>
		/// CopyTo throws when either array is null or the destination is shorter than the source;
		/// any exception is turned into a recorded error and false. A longer destination keeps its
		/// elements past the source length.
		/// </summary>
		public static bool Copy(byte[] baSourceArray, byte[] baDestinationArray)
		{
			try
			{
				baSourceArray.CopyTo(baDestinationArray, 0);
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_ArrayCopyFailure);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Copies the inclusive source rectangle row by row into the target, starting at (iTargetX,
		/// iTargetY). With source width 10, region (2,1)-(3,2), and target width 2 at (0,0), source
		/// indices 12, 13, 22 and 23 land at target indices 0 to 3. Coordinates are not
		/// range-checked, so a cell outside either array throws IndexOutOfRangeException.
		/// </summary>
		public static void CopyRegion(byte[] baSource, int iSourceWidth, int iSourceX1, int iSourceY1, int iSourceX2, int iSourceY2, byte[] baTarget, int iTargetWidth, int iTargetX, int iTargetY)
		{
			if (IsNullOrEmpty(baSource)) return;
			if (IsNullOrEmpty(baTarget)) return;

			for (int y = iSourceY1; y <= iSourceY2; y++)
			{
				int x2 = iTargetX;
				for (int x = iSourceX1; x <= iSourceX2; x++)
				{
					baTarget[(iTargetY * iTargetWidth) + x2] = baSource[(y * iSourceWidth) + x];
					x2++;
				}
				// iTargetY is a by-value parameter, so stepping it to the next row does not affect
				// the caller.
				iTargetY++;
			}
		}

		/// <summary>
		/// Computes value * fScalar + bLowOffset, rounds and clamps to 0..255; with scalar 0.5 and
		/// offset 10, 100 becomes 60.5 and truncates to 60.
		/// </summary>
		public static bool DeNormalize(byte[] baArray, float fScalar, byte bLowOffset)
		{
			if (IsNullOrEmpty(baArray)) return false;
			
			double dLowOffset = bLowOffset;

			int
				iValue,
				iLength = baArray.Length;

			for (int c = 0; c < iLength; c++)
			{
				iValue = (int)((baArray[c] * (double)fScalar) + dLowOffset + 0.5);

				if (iValue < 0)
					iValue = 0;

				if (iValue > 255)
					iValue = 255;

				baArray[c] = (byte)iValue;
			}

			return true;
		}
		
		public static bool Fill(byte[] baArray, byte bValue)
		{
			if (IsNullOrEmpty(baArray)) return false;
			
			for (int c = baArray.Length - 1; c >= 0; c--)
			{
				baArray[c] = bValue;
			}

			return true;
		}

		/// <summary>
		/// Returns 0 for a null or empty array, the same result as an array of zeros.
		/// </summary>
		public static byte GetHighValue(byte[] baArray)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			byte
				bHighValue = byte.MinValue,
				bValue;

			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				bValue = baArray[c];
				if (bValue > bHighValue)
					bHighValue = bValue;
			}

			return bHighValue;
		}

		/// <summary>
		/// Scans the inclusive rectangle using iWidth as the row stride; an empty rectangle leaves
		/// the start value 0.
		/// </summary>
		public static byte GetHighValue(byte[] baArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			byte
				bHighValue = byte.MinValue,
				bValue;

			for (int y = iY1; y <= iY2; y++)
			{
				for (int x = iX1; x <= iX2; x++)
				{
					bValue = baArray[y * iWidth + x];
					if (bValue > bHighValue)
						bHighValue = bValue;
				}
			}

			return bHighValue;
		}
		
		/// <summary>
		/// Low starts at 255 and high at 0 so that the first element replaces both; for null or
		/// empty input both outputs are 0 and the result is false.
		/// </summary>
		public static bool GetLowHighValues(byte[] baArray, out byte bLowValue, out byte bHighValue)
		{
			if (IsNullOrEmpty(baArray))
			{
				bLowValue = 0;
				bHighValue = 0;
				return false;
			}

			byte bValue;
			bLowValue = byte.MaxValue;
			bHighValue = byte.MinValue;

			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				bValue = baArray[c];

				if (bValue < bLowValue)
					bLowValue = bValue;

				if (bValue > bHighValue)
					bHighValue = bValue;
			}

			return true;
		}

		/// <summary>
		/// Same as the flat version over the inclusive rectangle; if X2 &lt; X1 or Y2 &lt; Y1, no
		/// cell is read and the outputs stay 255 and 0.
		/// </summary>
		public static bool GetLowHighValues(byte[] baArray, int iWidth, int iX1, int iY1, int iX2, int iY2, out byte bLowValue, out byte bHighValue)
		{
			if (IsNullOrEmpty(baArray))
			{
				bLowValue = 0;
				bHighValue = 0;
				return false;
			}

			byte bValue;
			bLowValue = byte.MaxValue;
			bHighValue = byte.MinValue;

			for (int y = iY1; y <= iY2; y++)
			{
				for (int x = iX1; x <= iX2; x++)
				{
					bValue = baArray[y * iWidth + x];

					if (bValue < bLowValue)
						bLowValue = bValue;

					if (bValue > bHighValue)
						bHighValue = bValue;
				}
			}

			return true;
		}

		/// <summary>
		/// Returns 0 for a null or empty array, so the result cannot tell empty input from a real
		/// zero.
		/// </summary>
		public static byte GetLowValue(byte[] baArray)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			byte
				bLowValue = byte.MaxValue,
				bValue;

			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				bValue = baArray[c];
				if (bValue < bLowValue)
					bLowValue = bValue;
			}

			return bLowValue;
		}

		public static byte GetLowValue(byte[] baArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			byte
				bLowValue = byte.MaxValue,
				bValue;

			for (int y = iY1; y <= iY2; y++)
			{
				for (int x = iX1; x <= iX2; x++)
				{
					bValue = baArray[y * iWidth + x];
					if (bValue < bLowValue)
						bLowValue = bValue;
				}
			}

			return bLowValue;
		}

		/// <summary>
		/// Sums in decimal so long arrays cannot overflow; the cast to byte truncates the quotient,
		/// so [1,2] gives 1.5 and returns 1.
		/// </summary>
		public static byte GetMeanValue(byte[] baArray)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			decimal fMean = 0;

			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				fMean += baArray[c];
			}

			return (byte)(fMean / iLength);
		}

		/// <summary>
		/// Needs X1 &lt;= X2 and Y1 &lt;= Y2; an empty rectangle leaves iCount at 0, and the
		/// decimal division then throws DivideByZeroException.
		/// </summary>
		public static byte GetMeanValue(byte[] baArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			int iCount = 0;
			decimal fMean = 0;

			for (int y = iY1; y <= iY2; y++)
			{
				for (int x = iX1; x <= iX2; x++)
				{
					fMean += baArray[y * iWidth + x];
					iCount++;
				}
			}

			return (byte)(fMean / iCount);
		}

		/// <summary>
		/// When nCanSortArray is true, the caller's array is sorted in place; otherwise a copy is
		/// sorted. Odd counts take the centre element, so [5,1,3] sorts to [1,3,5] and gives 3.
		/// Even counts average the two middle elements in int and truncate, so [1,2,3,4] gives
		/// (2+3)/2 = 2.
		/// </summary>
		public static byte GetMedianValue(byte[] baArray, bool nCanSortArray)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			int 
				iArrayLength = baArray.Length,
				iCenterPosition;

			bool bOddNumber = false;

			if (iArrayLength == 1)
				return baArray[0];

			// The sum is computed in int, so 255 + 255 = 510 halves to 255 without overflowing a
			// byte.
			if (iArrayLength == 2)
				return (byte)((baArray[0] + baArray[1]) / 2);

			iCenterPosition = iArrayLength / 2;
			if (iArrayLength % 2 != 0)
				bOddNumber = true;

			byte[] baArray2;
			if (nCanSortArray)
			{
				baArray2 = baArray;
			}
			else
			{
				try
				{
					baArray2 = new byte[iArrayLength];
				}
				catch
				{
					DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodInfo.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
					return 0;
				}
				Array.Copy(baArray, baArray2, iArrayLength);
			}

			Array.Sort(baArray2);

			if (bOddNumber)
				return baArray2[iCenterPosition];
			
			return (byte)((baArray2[iCenterPosition] + baArray2[iCenterPosition - 1]) / 2);
		}
		
		/// <summary>
		/// The rectangle is packed into a buffer iRegionWidth wide starting at (0,0) and then
		/// sorted, so iRegionSize from Regionx must match the number of cells CopyRegion writes.
		/// </summary>
		public static byte GetMedianValue(byte[] baArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			int 
				iRegionWidth = Regionx.GetRegionWidth(iX1, iX2),
				iRegionSize = Regionx.GetRegionSize(iX1, iY1, iX2, iY2),
				iCenterPosition;

			bool bOddNumber = false;

			if (iRegionSize == 0)
				return 0;

			if (iRegionSize == 1)
				return baArray[iY1 * iWidth + iX1];

			// With two cells, the two corners (X1,Y1) and (X2,Y2) are exactly those cells, so they
			// are averaged directly.
			if (iRegionSize == 2)
				return (byte)((baArray[iY1 * iWidth + iX1] + baArray[iY2 * iWidth + iX2]) / 2);

			iCenterPosition = iRegionSize / 2;
			if (iRegionSize % 2 != 0)
				bOddNumber = true;

			byte[] baArray2;

			try
			{
				baArray2 = new byte[iRegionSize];
			}
			catch
			{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodInfo.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
				return 0;
			}

			CopyRegion(baArray, iWidth, iX1, iY1, iX2, iY2, baArray2, iRegionWidth, 0, 0);
			Array.Sort(baArray2);

			if (bOddNumber)
				return baArray2[iCenterPosition];
			
			return (byte)((baArray2[iCenterPosition] + baArray2[iCenterPosition - 1]) / 2);
		}

		/// <summary>
		/// Returns the midpoint of the range rather than the mean: low 10 and high 21 give 10 +
		/// 11/2 = 15. The subtraction and addition happen in int.
		/// </summary>
		public static byte GetMiddleValue(byte[] baArray)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			byte 
				bLowValue = byte.MaxValue,
				bHighValue = byte.MinValue,
				bValue;

			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				bValue = baArray[c];

				if (bValue < bLowValue)
					bLowValue = bValue;

				if (bValue > bHighValue)
					bHighValue = bValue;
			}

			return (byte)(bLowValue + (bHighValue - bLowValue) / 2);
		}

		/// <summary>
		/// Midpoint of the range over the inclusive rectangle, computed the same way as the flat
		/// version.
		/// </summary>
		public static byte GetMiddleValue(byte[] baArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			byte 
				bLowValue = byte.MaxValue,
				bHighValue = byte.MinValue,
				bValue;

			for (int y = iY1; y <= iY2; y++)
			{
				for (int x = iX1; x <= iX2; x++)
				{
					bValue = baArray[y * iWidth + x];

					if (bValue < bLowValue)
						bLowValue = bValue;

					if (bValue > bHighValue)
						bHighValue = bValue;
				}
			}

			return (byte)(bLowValue + (bHighValue - bLowValue) / 2);
		}

		/// <summary>
		/// Counts each value in a 256-entry histogram and returns the most frequent one. The strict
		/// comparison keeps the smallest value among ties, so [7,3,3,7] gives 3. A non-empty array
		/// always has some count above the start value 0.
		/// </summary>
		public static byte GetModeValue(byte[] baArray)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			int[] iaHistogram;

			try
			{
				iaHistogram = new int[256];
			}
			catch
			{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodInfo.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
				return 0;
			}

			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				byte bValue = baArray[c];
				iaHistogram[bValue]++;
			}

			int 
				iValue,
				iMode = 0;

			int iBestValue = 0;

			for (int c = 0; c < 256; c++)
			{
				iValue = iaHistogram[c];
				if (iValue > iBestValue)
				{
					iBestValue = iValue;
					iMode = c;
				}
			}
			
			iaHistogram = null;
			return (byte)iMode;
		}

		/// <summary>
		/// Population standard deviation in integer steps: the mean is truncated, squared
		/// deviations (at most 255² = 65025) are stored as int, their sum is kept as long, and both
		/// the variance and the square root are truncated. For [0,2], the mean is 1, the squares
		/// are 1 and 1, the variance is 1, and the result is 1.
		/// </summary>
		public static int GetStandardDeviation(byte[] baArray)
		{
			if (IsNullOrEmpty(baArray)) return 0;

			int
				iMeanValue,
				iLength = baArray.Length;

			long lTempValue;
			int[] iaTempArray;
				
			try
			{
				iaTempArray = new int[iLength];
			}
			catch
			{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodInfo.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
				return 0;
			}

			lTempValue = 0;
			for (int c = 0; c < iLength; c++)
			{
				lTempValue += baArray[c];
			}
			iMeanValue = (int)(lTempValue / iLength);

			for (int c = 0; c < iLength; c++)
			{
				iaTempArray[c] = (int)(Math.Pow(baArray[c] - iMeanValue, 2) + 0.5);
			}

			lTempValue = 0;
			for (int c = 0; c < iLength; c++)
			{
				lTempValue += iaTempArray[c];
			}

			return (int)Math.Sqrt((int)(lTempValue / iLength));
		}

		/// <summary>
		/// Reflects each value around the byte range, so 0 becomes 255 and 200 becomes 55.
		/// </summary>
		public static bool Invert(byte[] baArray)
		{
			if (IsNullOrEmpty(baArray)) return false;

			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				baArray[c] = (byte)(255 - baArray[c]);
			}

			return true;
		}

		public static bool IsNullOrEmpty(decimal[] maArray)
		{
			if (maArray == null) return true;
			if (maArray.Length == 0) return true;
			return false;
		}

		/// <summary>
		/// Declared as an extension method, so it can be called on a null reference without
		/// throwing.
		/// </summary>
		public static bool IsNullOrEmpty(this byte[] baArray)
		{
			if (baArray == null) return true;
			if (baArray.Length == 0) return true;
			return false;
		}

		/// <summary>
		/// Shifts every value down by the smallest one so that the minimum becomes 0; no element
		/// can underflow because each one is at least bLowValue. [5,9] becomes [0,4].
		/// </summary>
		public static bool MoveToZeroLow(byte[] baArray)
		{
			if (IsNullOrEmpty(baArray)) return false;

			byte 
				bLowValue = GetLowValue(baArray);

			if (bLowValue == 0)
				return true;

			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				baArray[c] = (byte)(baArray[c] - bLowValue);
			}

			return true;
		}

		/// <summary>
		/// Returns null, without recording an error, for a non-positive length or when the
		/// allocation throws; otherwise every element holds bValue.
		/// </summary>
		public static byte[] New(int iLength, byte bValue)
		{
			if (iLength <= 0)
			{
				return null;
			}

			byte[] baArray;
			try
			{
				baArray = new byte[iLength];
			}
			catch
			{
				return null;
			}

			for (int c = iLength - 1; c >= 0; c--)
			{
				baArray[c] = bValue;
			}

			return baArray;
		}

		/// <summary>
		/// Stretches the array over its own low-high range through the explicit-range overload.
		/// </summary>
		public static bool Normalize(byte[] baArray)
		{
			if (IsNullOrEmpty(baArray)) return false;

			byte 
				bLowValue,
				bHighValue;

			GetLowHighValues(baArray, out bLowValue, out bHighValue);
			return Normalize(baArray, bLowValue, bHighValue);
		}

		/// <summary>
		/// Equal bounds leave the array unchanged and return true. Otherwise each value minus
		/// bLowValue is multiplied by the Mathx 8-bit scalar, rounded by adding 0.5 and truncating,
		/// and clamped to 0..255, so values outside the given range saturate.
		/// </summary>
		public static bool Normalize(byte[] baArray, byte bLowValue, byte bHighValue)
		{
			if (IsNullOrEmpty(baArray)) return false;
			if (bLowValue == bHighValue) return true;
			
			double
				dScalar = Mathx.NormalizeTo8bitScalar(bLowValue, bHighValue);

			int
				iValue,
				iLength = baArray.Length;

			double dLowValue = bLowValue;

			for (int c = 0; c < iLength; c++)
			{
				iValue = (int)(((baArray[c] - dLowValue) * dScalar) + 0.5);

				if (iValue < 0)
					iValue = 0;

				if (iValue > 255)
					iValue = 255;

				baArray[c] = (byte)iValue;
			}

			return true;
		}

		/// <summary>
		/// A non-positive scalar or a scalar of 1 leaves the array unchanged and still returns
		/// true. With 1.5, 100 becomes 150.5 and truncates to 150, while 200 becomes 300 and clamps
		/// to 255.
		/// </summary>
		public static bool Scale(byte[] baArray, double dScalar)
		{
			if (IsNullOrEmpty(baArray)) return false;
			if (dScalar <= 0) return true;
			if (dScalar == 1) return true;
			
			int
				iValue,
				iLength = baArray.Length;

			for (int c = 0; c < iLength; c++)
			{
				iValue = (int)((baArray[c] * dScalar) + 0.5);

				if (iValue < 0)
					iValue = 0;

				if (iValue > 255)
					iValue = 255;

				baArray[c] = (byte)iValue;
			}

			return true;
		}

		/// <summary>
		/// Subtracts element by element in place with a floor of 0, so 10 - 20 stores 0; the same
		/// null, empty and length rules as AddArray apply.
		/// </summary>
		public static bool SubtractArray(byte[] baArray, byte[] baArrayToSubtract)
		{
			if (IsNullOrEmpty(baArray)) return false;
			if (IsNullOrEmpty(baArrayToSubtract)) return false;
			if (baArray.Length != baArrayToSubtract.Length) return false;

			int i;
			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				i = baArray[c];
				i -= baArrayToSubtract[c];
				if (i < 0)
					i = 0;
				if (i > 255)
					i = 255;
				baArray[c] = (byte)i;
			}

			return true;
		}

		/// <summary>
		/// Subtracts one value from every element, with a floor of 0.
		/// </summary>
		public static bool SubtractValue(byte[] baArray, byte bValueToSubtract)
		{
			if (IsNullOrEmpty(baArray)) return false;

			int i;
			int iLength = baArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				i = baArray[c];
				i -= bValueToSubtract;
				if (i < 0)
					i = 0;
				if (i > 255)
					i = 255;
				baArray[c] = (byte)i;
			}

			return true;
		}

		/// <summary>
		/// Exchanges contents element by element, not references. Empty arrays are accepted and
		/// return true, and passing the same array twice leaves it unchanged.
		/// </summary>
		public static bool Swap(byte[] baArrayA, byte[] baArrayB)
		{
			if (baArrayA == null) return false;
			if (baArrayB == null) return false;
			if (baArrayA.Length != baArrayB.Length) return false;

			byte bValueTemp;
			int iLength = baArrayA.Length;

			for (int c = 0; c < iLength; c++)
			{
				bValueTemp = baArrayA[c];
				baArrayA[c] = baArrayB[c];
				baArrayB[c] = bValueTemp;
			}

			return true;
		}

		/// <summary>
		/// Wrapper that drops the extents and keeps only the rotated width and length.
		/// </summary>
		public static void GetRotatedArrayDimensions(int iWidth, int iLength, double dAngle, out int iRotatedWidth, out int iRotatedLength)
		{
			int 
				iXMin, 
				iXMax, 
				iYMin, 
				iYMax;

			GetRotatedArrayDimensions(iWidth, iLength, dAngle, out iXMin, out iXMax, out iYMin, out iYMax, out iRotatedWidth, out iRotatedLength);
		}

		/// <summary>
		/// Rotates the four corners about the origin by dAngle degrees with a GDI+ Matrix; the
		/// Point overload of TransformPoints rounds to integers. The extents are relative to the
		/// origin and can be negative. For width 10, length 20 and 90 degrees, the corners become
		/// (0,0), (0,10), (-20,10) and (-20,0), giving width 20 and length 10.
		/// </summary>
		public static void GetRotatedArrayDimensions(int iWidth, int iLength, double dAngle, out int iXMin, out int iXMax, out int iYMin, out int iYMax, out int iRotatedWidth, out int iRotatedLength)
		{
			Point[] pa = new Point[4] 
			{ 
				new Point(0, 0), 
				new Point(iWidth, 0), 
				new Point(iWidth, iLength), 
				new Point(0, iLength) 
			};

			Matrix m = new Matrix();
			m.Rotate((float)dAngle);
			m.TransformPoints(pa);
			m.Dispose();

			iXMin = int.MaxValue;
			iYMin = int.MaxValue;
			iXMax = int.MinValue;
			iYMax = int.MinValue;

			for (int c = 0; c < 4; c++)
			{
				if (iXMax < pa[c].X)
					iXMax = pa[c].X;
				if (iYMax < pa[c].Y)
					iYMax = pa[c].Y;
				if (iXMin > pa[c].X)
					iXMin = pa[c].X;
				if (iYMin > pa[c].Y)
					iYMin = pa[c].Y;
			}

			iRotatedWidth = iXMax - iXMin;
			iRotatedLength = iYMax - iYMin;
		}

		#endregion
		#region Methods for decimal arrays.

		/// <summary>
		/// Same contract as the byte Allocate: the caller's reference is replaced only on success.
		/// </summary>
		public static bool Allocate(ref decimal[] maArray, int iLength)
		{
			if (iLength <= 0)
			{
				ErrorManager.SetError(Properties.Resources.z_Error_ArrayDimensionInvalidError);
				return false;
			}

			try
			{
				maArray = new decimal[iLength];
			}
			catch (OutOfMemoryException ex)
			{
				ErrorManager.SetError(Properties.Resources.z_Error_ArrayMemoryAllocationFailure, ex);
				return false;
			}

			return true;
		}

		public static bool Clear(decimal[] maArray)
		{
			if (IsNullOrEmpty(maArray)) return false;
			
			Array.Clear(maArray, 0, maArray.Length);
			return true;
		}

		/// <summary>
		/// Any CopyTo exception, such as a null array or a destination that is too short, becomes a
		/// recorded error and false.
		/// </summary>
		public static bool Copy(decimal[] maSourceArray, decimal[] maDestinationArray)
		{
			try
			{
				maSourceArray.CopyTo(maDestinationArray, 0);
			}
			catch
			{
				ErrorManager.SetError(Properties.Resources.z_Error_ArrayCopyFailure);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Decimal counterpart of the byte CopyRegion, with the same inclusive bounds and no range
		/// checks.
		/// </summary>
		public static void CopyRegion(decimal[] maSource, int iSourceWidth, int iSourceX1, int iSourceY1, int iSourceX2, int iSourceY2, decimal[] maTarget, int iTargetWidth, int iTargetX, int iTargetY)
		{
			if (IsNullOrEmpty(maSource)) return;
			if (IsNullOrEmpty(maTarget)) return;

			for (int y = iSourceY1; y <= iSourceY2; y++)
			{
				int x2 = iTargetX;
				for (int x = iSourceX1; x <= iSourceX2; x++)
				{
					maTarget[(iTargetY * iTargetWidth) + x2] = maSource[(y * iSourceWidth) + x];
					x2++;
				}
				iTargetY++;
			}
		}

		public static bool Fill(decimal[] maArray, decimal mValue)
		{
			if (IsNullOrEmpty(maArray)) return false;
			
			for (int c = maArray.Length - 1; c >= 0; c--)
			{
				maArray[c] = mValue;
			}

			return true;
		}

		/// <summary>
		/// Starts at decimal.MinValue so that any element replaces it; empty input returns 0.
		/// </summary>
		public static decimal GetHighValue(decimal[] maArray)
		{
			if (IsNullOrEmpty(maArray)) return 0.0m;

			decimal
				bHighValue = decimal.MinValue,
				bValue;

			int iLength = maArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				bValue = maArray[c];
				if (bValue > bHighValue)
					bHighValue = bValue;
			}

			return bHighValue;
		}

		/// <summary>
		/// Scans the inclusive rectangle with iWidth as the stride; an empty rectangle returns
		/// decimal.MinValue.
		/// </summary>
		public static decimal GetHighValue(decimal[] maArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
		{
			if (IsNullOrEmpty(maArray)) return 0.0m;

			decimal
				bHighValue = decimal.MinValue,
				bValue;

			for (int y = iY1; y <= iY2; y++)
			{
				for (int x = iX1; x <= iX2; x++)
				{
					bValue = maArray[y * iWidth + x];
					if (bValue > bHighValue)
						bHighValue = bValue;
				}
			}

			return bHighValue;
		}

		/// <summary>
		/// Low starts at decimal.MaxValue and high at decimal.MinValue; null or empty input sets
		/// both outputs to 0 and returns false.
		/// </summary>
		public static bool GetLowHighValues(decimal[] maArray, out decimal mLowValue, out decimal mHighValue)
		{
			if (IsNullOrEmpty(maArray))
			{
				mLowValue = 0.0m;
				mHighValue = 0.0m;
				return false;
			}

			decimal bValue;
			mLowValue = decimal.MaxValue;
			mHighValue = decimal.MinValue;

			int iLength = maArray.Length;
			for (int c = 0; c < iLength; c++)
			{
				bValue = maArray[c];

				if (bValue < mLowValue)
					mLowValue = bValue;

				if (bValue > mHighValue)
					mHighValue = bValue;
			}

			return true;
		}
		#endregion
	}
}
