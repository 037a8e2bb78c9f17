/*
 * Provides helpers for int arrays. They normalize values by range into ushort or float buffers,
 * copy whole arrays or rectangular regions, fill, allocate and swap arrays, test membership, and
 * compute summary statistics: low, high, mean, median, midpoint, mode and standard deviation.
 * Region overloads treat a flat array as a row-major grid of the given width and visit the
 * inclusive rectangle from (X1,Y1) to (X2,Y2) at index Y * width + X. The two-argument
 * ConvertNormalize overloads first get the low and high values from GetLowHighValues and pass them
 * to the explicit-range overloads. Nearly every method guards with IsNullOrEmpty and returns
 * false, 0 or a default instead of throwing.
 */
namespace QUAMERA.HMES;

using DataLog = EventLog.DataLog;
using System;
using System.Reflection;
using QUAMERA.HMES.Properties;

internal static partial class Arrayx
	{

	// Required Creator - normalize int -> ushort
	public static bool    ConvertNormalize(int[] iaSourceArray, ushort[] usaDestinationArray)
		{
		// Automatic Scaling - 4.6.0 R8x
		GetLowHighValues(iaSourceArray, out int iLowValue,  out int iHighValue);

		// The bool from GetLowHighValues is not checked. For a null or empty source it yields 0
		// and 0, and the explicit-range overload then returns false on its own null/empty check,
		// so nothing is written.
		return ConvertNormalize(iaSourceArray, iLowValue, iHighValue, usaDestinationArray);
		}

	/// <summary>
	/// Maps each source value onto 0..65535, measured from iLowValue, using the factor from
	/// Mathx.NormalizeTo16bitScalar, and writes it to the same index in the destination. Returns
	/// false, leaving the destination untouched, when either array is null or empty or their
	/// lengths differ.
	/// </summary>
	public static bool    ConvertNormalize(int[] iaSourceArray, int iLowValue, int iHighValue, ushort[] usaDestinationArray)
		{
		if (IsNullOrEmpty(iaSourceArray))
			{
			return false;
			}
		if (IsNullOrEmpty(usaDestinationArray))
			{
			return false;
			}
		if (iaSourceArray.Length != usaDestinationArray.Length)
			{
			return false;
			}

		double			dFactor		= Mathx.NormalizeTo16bitScalar(iLowValue, iHighValue);
		int				iItem;
		int				iLength		= iaSourceArray.Length;


		// Absolute Scaling R8x
		for (int i = 0; i < iLength; i++)
			{
			iItem  = iaSourceArray[i];
			iItem -= iLowValue;
			// Adding 0.5 before the truncating cast rounds non-negative products to the nearest
			// integer. With a factor of 0.5, low 10 and item 13, (13 - 10) * 0.5 + 0.5 = 2.0 gives
			// 2 rather than the 1 a plain truncation of 1.5 would give.
			iItem  = (int)(iItem * dFactor + 0.5);

			// R8.4 Handling of Out Of Range values
			if (iItem < 0)
				{
				iItem = 0;
				}
			if (iItem > 65535)
				{
				iItem = 65535;
				}

			// The clamping above keeps the value in 0..65535, so this ushort cast never wraps.
			// Source values below iLowValue land at 0 and values past the high end land at 65535.
			usaDestinationArray[i] = (ushort)iItem;
			}

		return true;
		}
		

	// Fast Preview (Lo-Res) Creator - normalize int -> float
	public static bool    ConvertNormalize(int[] iaSourceArray, float[] faDestinationArray)
		{
		// Automatic Scaling - 4.6.0 R8x
		GetLowHighValues(iaSourceArray, out int iLowValue,  out int iHighValue);

		return ConvertNormalize(iaSourceArray, iLowValue, iHighValue, faDestinationArray);
		}

	/// <summary>
	/// Uses the same checks as the ushort overload, but scales with Mathx.NormalizeTo100Scalar into
	/// floats clamped to 0..100. There is no rounding step, so fractional results are kept.
	/// </summary>
	public static bool    ConvertNormalize(int[] iaSourceArray, int iLowValue, int iHighValue, float[] faDestinationArray)
		{
		if (IsNullOrEmpty(iaSourceArray))
			{
			return false;
			}
		if (IsNullOrEmpty(faDestinationArray))
			{
			return false;
			}
		if (iaSourceArray.Length != faDestinationArray.Length)
			{
			return false;
			}

		float			fTemp;
		float			fFactor	= (float)Mathx.NormalizeTo100Scalar(iLowValue, iHighValue);
		int				iLength	= iaSourceArray.Length;


		// Absolute Scaling R8x
		{
		for (int i = 0; i < iLength; i++)
			{
			fTemp = (iaSourceArray[i] - iLowValue) * fFactor;

			// R8x.1 - 7/9/2004 Handling of Out of Range values is now explicit and appropriate.
			if (fTemp < 0)
				{
				fTemp = 0;
				}
			if (fTemp > 100)
				{
				fTemp = 100;
				}

			faDestinationArray[i] = fTemp;
			}
		}

		return true;
		}


	// ******************************************************************
	// Copy
	// ******************************************************************

	// DeepCopy
	public static bool    Copy(	int[] iaSourceArray,
									int[] iaDestinationArray)
		{
		// CopyTo throws for a null source or destination, or for a destination shorter than the
		// source. Any such exception is caught, an error is recorded through ErrorManager and
		// false is returned. A longer destination receives the source at its start and keeps its
		// remaining elements.
		try
			{
			iaSourceArray.CopyTo(iaDestinationArray, 0);
			}
		catch
			{
			ErrorManager.SetError(Properties.Resources.z_Error_ArrayCopyFailure);
			return false;
			}

		return true;
		}

	// RegionCopy
	public static void    CopyRegion(	int[] iaSource,		int iSourceWidth,	int iSourceX1,	int iSourceY1,	int iSourceX2,	int iSourceY2,
										int[] iaTarget,		int iTargetWidth,	int iTargetX,	int iTargetY)
		{
		// Copies the inclusive source rectangle into the target with its top-left at
		// (TargetX,TargetY). Only null or empty arrays are screened; coordinates are not checked,
		// so an index outside either array throws IndexOutOfRangeException. Example: source width
		// 4, region (1,1)-(2,2), target width 2 at (0,0) copies source indices 5, 6, 9, 10 into
		// target 0, 1, 2, 3.
		if (IsNullOrEmpty(iaSource))
			{
			return;
			}
		if (IsNullOrEmpty(iaTarget))
			{
			return;
			}

		int			iSourceX;
		int			iTargetColumn;

		for (int iSourceY = iSourceY1; iSourceY <= iSourceY2; iSourceY++)
			{
			// Each source row restarts the target column at iTargetX, while iTargetY advances one
			// row per source row.
			iTargetColumn = iTargetX;

			for (iSourceX = iSourceX1; iSourceX <= iSourceX2; iSourceX++)
				{
				iaTarget[iTargetY * iTargetWidth + iTargetColumn] = iaSource[iSourceY * iSourceWidth + iSourceX];
				iTargetColumn++;
				}

			iTargetY++;
			}
		}



	// ******************************************************************
	// Fill                           Should be used to initialize a new array
	// ******************************************************************
	public static bool    Fill(int[] iaArray, int iValue)
		{
		// Null or empty returns false; otherwise every element is set to iValue.
		if (IsNullOrEmpty(iaArray))
			{
			return false;
			}

		// Using a downcount loop converts the test from:
		//
		//     Compare then Increment then (during Fill() access)Multiply
		//
		// to
		//
		//     Subtract and Set Flags then (during Fill() access)Multiply
		//
		for (int i = iaArray.Length - 1; i >= 0; i--)
			{
			iaArray[i] = iValue;
			}

		return true;
		}

	
	/// <summary>
	/// Returns 0 for null or empty, which cannot be told apart from a genuine maximum of 0.
	/// </summary>
	public static int     GetHighValue(int[] iaArray)
		{
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}

		int				iItem;
		int				iHighValue	= Int32.MinValue;

		for (int i = 0, iLength = iaArray.Length; i < iLength; i++)
			{
			iItem = iaArray[i];
			if (iItem > iHighValue)
				{
				iHighValue = iItem;
				}
			}

		return iHighValue;
		}

	/// <summary>
	/// Scans only the inclusive region. If X1 &gt; X2 or Y1 &gt; Y2, no element is visited and
	/// Int32.MinValue is returned.
	/// </summary>
	public static int	  GetHighValue(int[] iaArray,  int iWidth,   int iX1, int iY1, int iX2, int iY2)
		{
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}

		int				iItem;
		int				iHighValue	= Int32.MinValue;

		for (int iY = iY1; iY <= iY2; iY++)
			{
			for (int iX = iX1; iX <= iX2; iX++)
				{
				iItem = iaArray[iY * iWidth + iX];
				if (iItem > iHighValue)
					{
					iHighValue = iItem;
					}
				}
			}

		return iHighValue;
		}
		

	/// <summary>
	/// Returns the index of the first element equal to iItem, or iDefault clamped into 0..Length-1
	/// when iItem is absent. Example: for {5, 7, 9}, item 8 and default 10, the default clamps to 2
	/// and 2 is returned. A null or empty array returns 0 whatever iDefault is.
	/// </summary>
	public static int     GetIndexOf(int iItem, int[] iaArray, int iDefault)
		{
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}

		int				iLength = iaArray.Length;

		if (iDefault < 0)
			{
			iDefault = 0;
			}
		if (iDefault >= iLength)
			{
			iDefault = iLength - 1;
			}


		int				iIndex  = System.Array.IndexOf(iaArray, iItem);

		if (iIndex < 0)
			{
			iIndex  = iDefault;
			}
		if (iIndex >= iLength)
			{
			iIndex  = iDefault;
			}

		return iIndex;
		}
		

	// ******************************************************************
	// LowHighValues
	// ******************************************************************
	public static bool    GetLowHighValues(int[] iaArray, out int iLowValue, out int iHighValue)
		{
		// Finds the minimum and maximum in a single pass. On null or empty, both outs are 0 and
		// the result is false, so only the bool tells that case apart from data whose values are
		// all 0.
		if (IsNullOrEmpty(iaArray))
			{
			iLowValue	= 0;
			iHighValue	= 0;

			return false;
			}

		int				iItem;
		int				iMinValue	= Int32.MaxValue;
		int				iMaxValue	= Int32.MinValue;

		for (int i = 0, iLength = iaArray.Length; i < iLength; i++)
			{
			iItem = iaArray[i];

			if (iItem   < iMinValue)
				{
				iMinValue = iItem;
				}
			if (iItem > iMaxValue)
				{
				iMaxValue = iItem;
				}
			}

		iLowValue  = iMinValue;
		iHighValue = iMaxValue;

		return true;
		}

	/// <summary>
	/// Works like the whole-array overload over the inclusive region. An empty region (X1 &gt; X2
	/// or Y1 &gt; Y2) still returns true, with low Int32.MaxValue and high Int32.MinValue.
	/// </summary>
	public static bool    GetLowHighValues(int[] iaArray, int iWidth, int iX1, int iY1, int iX2, int iY2, out int iLowValue, out int iHighValue)
		{
		if (IsNullOrEmpty(iaArray))
			{
			iLowValue	= 0;
			iHighValue	= 0;

			return false;
			}

		int				iItem;
		int				iMinValue	= Int32.MaxValue;
		int				iMaxValue	= Int32.MinValue;

		for (int iY = iY1; iY <= iY2; iY++)
			{
			for (int iX = iX1; iX <= iX2; iX++)
				{
				iItem = iaArray[iY * iWidth + iX];

				if (iItem   < iMinValue)
					{
					iMinValue = iItem;
					}
				if (iItem > iMaxValue)
					{
					iMaxValue = iItem;
					}
				}
			}

		iLowValue  = iMinValue;
		iHighValue = iMaxValue;

		return true;
		}
		

	/// <summary>
	/// Mirrors GetHighValue: 0 for null or empty, otherwise the smallest element.
	/// </summary>
	public static int     GetLowValue(int[] iaArray)
		{
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}

		int				iItem;
		int				iLowValue	= Int32.MaxValue;

		for (int i = 0, iLength = iaArray.Length; i < iLength; i++)
			{
			iItem = iaArray[i];
			if (iItem < iLowValue)
				{
				iLowValue = iItem;
				}
			}

		return iLowValue;
		}

	/// <summary>
	/// An empty region (X1 &gt; X2 or Y1 &gt; Y2) visits nothing and returns Int32.MaxValue.
	/// </summary>
	public static int     GetLowValue(int[] iaArray,  int iWidth,   int iX1, int iY1, int iX2, int iY2)
		{
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}

		int				iItem;
		int				iLowValue	= Int32.MaxValue;

		for (int iY = iY1; iY <= iY2; iY++)
			{
			for (int iX = iX1; iX <= iX2; iX++)
				{
				iItem = iaArray[iY * iWidth + iX];
				if (iItem < iLowValue)
					{
					iLowValue = iItem;
					}
				}
			}

		return iLowValue;
		}
		


	/// <summary>
	/// Sums in decimal so the total cannot overflow int, then the cast truncates the quotient
	/// toward zero: {1, 2} gives 1 and {-1, -2} gives -1.
	/// </summary>
	public static int     GetMeanValue(int[] iaArray)
		{
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}

		decimal			dTotalValue = 0;
		int				iLength		= iaArray.Length;

		for (int i = 0; i < iLength; i++)
			{
			dTotalValue += iaArray[i];
			}

		return (int)(dTotalValue / iLength);
		}

	/// <summary>
	/// Counts the visited elements itself and divides the decimal total by that count, truncating
	/// toward zero.
	/// </summary>
	public static int     GetMeanValue(int[] iaArray,  int iWidth,   int iX1, int iY1, int iX2, int iY2)
		{
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}

		int				iCount		= 0;
		decimal			dTotalValue = 0;

		for (int iY = iY1; iY <= iY2; iY++)
			{
			for (int iX = iX1; iX <= iX2; iX++)
				{
				dTotalValue += iaArray[iY * iWidth + iX];
				iCount++;
				}
			}

		return (int)(dTotalValue / iCount);
		}
		


	// ******************************************************************
	// MedianValue
	// ******************************************************************
	public static int     GetMedianValue(int[] iaArray, bool nCanSortArray)
		{
		// When nCanSortArray is true the caller's array is sorted in place; otherwise a copy is
		// sorted and the input is left as is. Lengths 1 and 2 are answered without sorting. For an
		// even length the two middle values are averaged with integer division: {4, 1, 3, 2} sorts
		// to 1, 2, 3, 4, iMedianPoint is 2, and (3 + 2) / 2 gives 2. If the copy cannot be
		// allocated, a warning is logged and 0 is returned.
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}

		int				iLength = iaArray.Length;

		if (iLength == 1)
			{
			return iaArray[0];
			}

		if (iLength == 2)
			{
			return (iaArray[0] + iaArray[1]) / 2;
			}


		int				iMedianPoint = iLength / 2;
		bool			nOdd = false;

		if (iLength % 2 != 0)
			{
			nOdd = true;
			}

		int[]			iaWork;

		// Use existing array if possible
		// Use miature array if not possible
		if (nCanSortArray)
			{
			iaWork = iaArray;
			}
		else
			{
			try
				{
				iaWork = new int[iLength];
				}
			catch
				{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
				return 0;
				}
		
			System.Array.Copy(iaArray, iaWork, iLength);
			}

		System.Array.Sort(iaWork);

		if (nOdd)
			{
			return iaWork[iMedianPoint];
			}
		else
			{
			return  (iaWork[iMedianPoint] + iaWork[iMedianPoint - 1]) / 2;
			}
		}

	/// <summary>
	/// Copies the region into a packed work array of iRegionSize elements and sorts that, so the
	/// caller's array is never reordered. Passing iRegionWidth as the target width places the rows
	/// back to back. For a size of 2, the elements at (X1,Y1) and (X2,Y2) are averaged without
	/// sorting.
	/// </summary>
	public static int     GetMedianValue(int[] iaArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
		{
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}

		int				iRegionWidth;
		int				iRegionSize;

		iRegionWidth = Regionx.GetRegionWidth(iX1, iX2);
		iRegionSize = Regionx.GetRegionSize(iX1, iY1, iX2, iY2);

		if (iRegionSize == 0)
			{
			return 0;
			}

		if (iRegionSize == 1)
			{
			return iaArray[iY1 * iWidth + iX1];
			}

		if (iRegionSize == 2)
			{
			return (iaArray[iY1 * iWidth + iX1] + iaArray[iY2 * iWidth + iX2]) / 2;
			}


		int				iMedianPoint = iRegionSize / 2;
		bool			nOdd = false;

		if (iRegionSize % 2 != 0)
			{
			nOdd = true;
			}

		int[]			iaWork;

		try
			{
			iaWork = new int[iRegionSize];
			}
		catch
			{
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
			return 0;
			}
	
		CopyRegion(iaArray, iWidth, iX1, iY1, iX2, iY2, iaWork, iRegionWidth, 0, 0);

		System.Array.Sort(iaWork);

		if (nOdd)
			{
			return iaWork[iMedianPoint];
			}
		else
			{
			return  (iaWork[iMedianPoint] + iaWork[iMedianPoint - 1]) / 2;
			}
		}


	// ******************************************************************
	// MiddleValue - R8.8
	// ******************************************************************
	public static int     GetMiddleValue(int[] iaArray)
		{
		// Returns the midpoint of the value range, not the median. Adding half the spread to the
		// minimum truncates toward the minimum: min 10 and max 15 give 10 + 5 / 2 = 12.
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}

		int				iItem;
		int				iMinValue = Int32.MaxValue;
		int				iMaxValue = Int32.MinValue;

		for (int i = 0, iLength = iaArray.Length; i < iLength; i++)
			{
			iItem = iaArray[i];

			if (iItem < iMinValue)
				{
				iMinValue = iItem;
				}
			if (iItem > iMaxValue)
				{
				iMaxValue = iItem;
				}
			}

		return iMinValue + (iMaxValue - iMinValue) / 2;
		}

	/// <summary>
	/// Region form of the midpoint, using the extremes of the inclusive rectangle only.
	/// </summary>
	public static int     GetMiddleValue(int[] iaArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
		{
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}

		int				iItem;
		int				iMinValue = Int32.MaxValue;
		int				iMaxValue = Int32.MinValue;

		for (int iY = iY1; iY <= iY2; iY++)
			{
			for (int iX = iX1; iX <= iX2; iX++)
				{
				iItem = iaArray[iY * iWidth + iX];

				if (iItem < iMinValue)
					{
					iMinValue = iItem;
					}
				if (iItem > iMaxValue)
					{
					iMaxValue = iItem;
					}
				}
			}

		return iMinValue + (iMaxValue - iMinValue) / 2;
		}

	
	// ******************************************************************
	// Mode
	// ******************************************************************
	public static int     GetModeValue(int[] iaArray)
		{
		// Builds a 65536-bin histogram, one bin per value 0..65535, and returns the value with the
		// largest count. Values outside that range are clamped first, so negatives count as 0 and
		// larger values count as 65535. Ties go to the lowest value because only a strictly
		// greater count replaces the current mode: {3, 3, 7, 7, 1} returns 3.
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}


		// Most data is on very large datasets and can have thousands of unique values
		// In practice the mode is a value that is in the bottom third of that range
		// However we need to assume ElevationData will be in raw units
		// With 65536 values - can't assume maximum altitude of a planet will be that low, so we use the full range
		int[]			iaWork;

		try
			{
			iaWork = new int[65536];
			}
		catch
			{
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
			return 0;
			}


		// Collect data
		int				iItemValue;
		int				iLength = iaArray.Length;

		for (int i = 0; i < iLength; i++)
			{
			iItemValue = iaArray[i];

			if (iItemValue < 0)
				{
				iItemValue = 0;
				}
			if (iItemValue > 65535)
				{
				iItemValue = 65535;
				}

			iaWork[iItemValue]++;
			}


		// Process dataset to find maximum number of values
		int				iCount;
		int				iModeValue	= 0;
		int				iModeCount	= 0;

		for (int i = 0; i < 65536; i++)
			{
			iCount = iaWork[i];

			if (iCount > iModeCount)
				{
				iModeCount = iCount;
				iModeValue = i;
				}
			}

		iaWork = null;

		// This is the answer
		return iModeValue;
		}
		

	// ******************************************************************
	// StandardDeviation - R8x
	// ******************************************************************
	public static int     GetStandardDeviation(int[] iaArray)
		{
		// Computes the population standard deviation, dividing by the element count, in whole
		// numbers. The mean is truncated to int, each squared difference is rounded, the summed
		// squares are divided by the count with integer division, and the square root is
		// truncated. Example: {2, 4, 4, 4, 5, 5, 7, 9} has mean 5 and squared differences summing
		// to 32; 32 / 8 = 4, so the result is 2.
		if (IsNullOrEmpty(iaArray))
			{
			return 0;
			}


		// Allocations
		int				iLength = iaArray.Length;

		int				iIndex;
		int				iMean;
		long			lTotal;
		long[]			iaWork;

		try
			{
			iaWork = new long[iLength];
			}
		catch
			{
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
			return 0;
			}




		// Calculate the average amount for the range
		lTotal = 0;

		for (iIndex = 0; iIndex < iLength; iIndex++)
			{
			lTotal += iaArray[iIndex];
			}

		iMean = (int)(lTotal / iLength);

		
		// Calculate a work array where each value is the square of the difference
		// of the original value and the mean average
		for (iIndex = 0; iIndex < iLength; iIndex++)
			{
			// Each square is held as a long, so differences beyond 46340 do not overflow.
			iaWork[iIndex] = (long)(Math.Pow((long)iaArray[iIndex] - iMean, 2) + 0.5);
			}


		// Calculate mean average of the work array
		lTotal = 0;

		for (iIndex = 0; iIndex < iLength; iIndex++)
			{
			lTotal += iaWork[iIndex];
			}

		return (int)Math.Sqrt(lTotal / iLength);
		}
		
	
	// ******************************************************************
	// Utility

	// IsItemInArray()			- boolean answer
	// IsItemInArray(DefaultID)	- item or DefaultID for working with objects
	// ******************************************************************
	public static bool    IsItemInArray(int[] iaArray, int iItem)
		{
		// Null or empty gives false; otherwise the result is true when Array.IndexOf finds an
		// equal element.
		if (IsNullOrEmpty(iaArray))
			{
			return false;
			}

		if (Array.IndexOf(iaArray, iItem) < 0)
			{
			return false;
			}

		return true;
		}

	/// <summary>
	/// Returns iItem itself when it is present, and iDefault when it is absent or the array is null
	/// or empty.
	/// </summary>
	public static int     IsItemInArray(int[] iaArray, int    iItem, int   iDefault)
		{
		if (IsNullOrEmpty(iaArray))
			{
			return iDefault;
			}

		if (Array.IndexOf(iaArray, iItem) < 0)
			{
			return iDefault;
			}

		return iItem;
		}

	// ******************************************************************
	// IsNullOrEmpty
	// ******************************************************************
	public static bool    IsNullOrEmpty(int[] iaArray)
		{
		// Shared guard for the int overloads; a zero-length array counts the same as null.
		if (iaArray == null)
			{
			return true;
			}
		if (iaArray.Length == 0)
			{
			return true;
			}

		return false;
		}

	// ******************************************************************
	// Allocator
	// ******************************************************************
	public static int[]   New(int iLength, int iValue)
		{
		// Returns null for a non-positive length or when allocation throws; unlike the Allocate
		// overloads, no error is recorded. Otherwise every element is set to iValue.
		if (iLength <= 0)
			{
			return null;
			}

		int[]			iaInt;

		try
			{
			iaInt = new int[iLength];
			}
		catch
			{
			return null;
			}

		// Use a DownCount loop to perform the test fastest'
		for (int i = iLength - 1; i >= 0; i--)
			{
			iaInt[i] = iValue;
			}

		return iaInt;
		}

	// ******************************************************************
	// Swap
	// ******************************************************************
	public static bool    Swap(int[] iaArrayA, int[] iaArrayB)
		{
		// Exchanges contents element by element, so each caller's reference keeps its own array
		// object, now holding the other's data. Only null and unequal lengths return false; two
		// empty arrays return true with nothing done.
		if (iaArrayA == null)
			{
			return false;
			}
		if (iaArrayB == null)
			{
			return false;
			}
		if (iaArrayA.Length != iaArrayB.Length)
			{
			return false;
			}


		int			iItem;

		for (int i = 0, iLength = iaArrayA.Length; i < iLength; i++)
			{
			iItem		= iaArrayA[i];
			iaArrayA[i] = iaArrayB[i];
			iaArrayB[i] = iItem;
			}

		
		return true;
		}
	}
