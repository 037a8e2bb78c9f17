/*
 * Supplies the long[] counterparts of the int helpers: allocation through a ref parameter,
 * clearing, whole and region copies, filling, and low, high, mean, median, midpoint, mode and
 * standard-deviation statistics. These work over whole arrays or over an inclusive rectangle of a
 * row-major grid addressed as Y * width + X. The statistics mirror the int versions, but
 * GetModeValue clamps values into a 65536-bin histogram of int counts and GetStandardDeviation
 * returns an int. Failures surface as false, 0 or null, with allocation errors recorded through
 * ErrorManager or logged through DataLog.
 */
namespace QUAMERA.HMES;

using DataLog = EventLog.DataLog;
using System;
using System.Reflection;
using QUAMERA.HMES.Properties;


static partial class Arrayx
	{
	// ******************************************************************
	// Allocator
	// ******************************************************************
	public static bool    Allocate(ref long[] laArray, int iLength)
		{
		// Replaces the caller's reference only on success. For a non-positive length or an
		// OutOfMemoryException, the error is recorded, false is returned and the caller's array is
		// left as it was. Other exceptions are not caught.
		if (iLength <= 0)
			{
			ErrorManager.SetError(Resources.z_Error_ArrayDimensionInvalidError);

			return false;
			}

		try
			{
			laArray = new long[iLength];
			}

		catch (OutOfMemoryException e)
			{
			ErrorManager.SetError(Resources.z_Error_ArrayMemoryAllocationFailure, e);

			return false;
			}

		return true;
		}

	// ******************************************************************
	// Clean
	// ******************************************************************
	public static bool    Clear(long[] laArray)
		{
		// Null or empty returns false without change; otherwise Array.Clear sets every element to
		// 0.
		if (IsNullOrEmpty(laArray))
			{
			return false;
			}

		Array.Clear(laArray, 0, laArray.Length);
		
		return true;
		}

	// ******************************************************************
	// Copy
	// ******************************************************************

	// DeepCopy
	public static bool    Copy(	long[] laSourceArray,
									long[] laDestinationArray)
		{
		// Any exception from CopyTo, such as a null array or a destination that is too short, is
		// caught, recorded through ErrorManager and reported as false. A longer destination keeps
		// its elements past the source length.
		try
			{
			laSourceArray.CopyTo(laDestinationArray, 0);
			}
		catch
			{
			ErrorManager.SetError(Resources.z_Error_ArrayCopyFailure);
			return false;
			}

		return true;
		}

	// RegionCopy
	public static void    CopyRegion(	long[] laSource,	int iSourceWidth,	int iSourceX1,	int iSourceY1,	int iSourceX2,	int iSourceY2,
										long[] laTarget,	int iTargetWidth,	int iTargetX,	int iTargetY)
		{
		// Copies the inclusive source rectangle row by row into the target, starting at
		// (TargetX,TargetY). Coordinates are not range-checked, so a rectangle reaching past
		// either array throws IndexOutOfRangeException. Example: source width 3, region
		// (0,1)-(1,1), target width 5 at (2,0) copies source indices 3 and 4 to target 2 and 3.
		if (IsNullOrEmpty(laSource))
			{
			return;
			}
		if (IsNullOrEmpty(laTarget))
			{
			return;
			}

		int				iSourceX;
		int				iTargetColumn;

		for (int iSourceY = iSourceY1; iSourceY <= iSourceY2; iSourceY++)
			{
			iTargetColumn = iTargetX;

			for (iSourceX = iSourceX1; iSourceX <= iSourceX2; iSourceX++)
				{
				laTarget[iTargetY * iTargetWidth + iTargetColumn] = laSource[iSourceY * iSourceWidth + iSourceX];
				iTargetColumn++;
				}

			iTargetY++;
			}
		}



	// ******************************************************************
	// Fill                           Should be used to initialize a new array
	// ******************************************************************
	public static bool    Fill(long[] laArray, long lValue)
		{
		// Null or empty returns false; otherwise every element becomes lValue.
		if (IsNullOrEmpty(laArray))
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
		for (int i = laArray.Length - 1; i >= 0; i--)
			{
			laArray[i] = lValue;
			}

		return true;
		}



	public static long   GetHighValue(long[] laArray)
		{
		// Returns 0 for null or empty, which a caller cannot distinguish from a real maximum of 0.
		if (IsNullOrEmpty(laArray))
			{
			return 0;
			}

		long			lItem;
		long			lHighValue	= Int64.MinValue;

		for (int i = 0, iLength = laArray.Length; i < iLength; i++)
			{
			lItem = laArray[i];
			if (lItem > lHighValue)
				{
				lHighValue = lItem;
				}
			}

		return lHighValue;
		}

	public static long   GetHighValue(long[] laArray,  int iWidth,   int iX1, int iY1, int iX2, int iY2)
		{
		// An empty region (X1 > X2 or Y1 > Y2) visits nothing and returns Int64.MinValue.
		if (IsNullOrEmpty(laArray))
			{
			return 0;
			}

		long			lItem;
		long			lHighValue	= Int64.MinValue;

		for (int iY = iY1; iY <= iY2; iY++)
			{
			for (int iX = iX1; iX <= iX2; iX++)
				{
				lItem = laArray[iY * iWidth + iX];
				if (lItem > lHighValue)
					{
					lHighValue = lItem;
					}
				}
			}

		return lHighValue;
		}


	// ******************************************************************
	// LowHighValues
	// ******************************************************************
	public static bool    GetLowHighValues(long[] laArray, out long lLowValue, out long lHighValue)
		{
		// Finds both extremes in one pass. Null or empty gives false with both outs 0.
		if (IsNullOrEmpty(laArray))
			{
			lLowValue	= 0;
			lHighValue	= 0;

			return false;
			}

		long			lItem;
		long			lMinValue	= Int64.MaxValue;
		long			lMaxValue	= Int64.MinValue;

		for (int i = 0, iLength = laArray.Length; i < iLength; i++)
			{
			lItem = laArray[i];

			if (lItem   < lMinValue)
				{
				lMinValue = lItem;
				}
			if (lItem > lMaxValue)
				{
				lMaxValue = lItem;
				}
			}

		lLowValue  = lMinValue;
		lHighValue = lMaxValue;

		return true;
		}

	public static bool    GetLowHighValues(long[] laArray, int iWidth, int iX1, int iY1, int iX2, int iY2, out long lLowValue, out long lHighValue)
		{
		// An empty region still returns true, with low Int64.MaxValue and high Int64.MinValue.
		if (IsNullOrEmpty(laArray))
			{
			lLowValue	= 0;
			lHighValue	= 0;

			return false;
			}

		long			lItem;
		long			lMinValue	= Int64.MaxValue;
		long			lMaxValue	= Int64.MinValue;

		for (int iY = iY1; iY <= iY2; iY++)
			{
			for (int iX = iX1; iX <= iX2; iX++)
				{
				lItem = laArray[iY * iWidth + iX];

				if (lItem   < lMinValue)
					{
					lMinValue = lItem;
					}
				if (lItem > lMaxValue)
					{
					lMaxValue = lItem;
					}
				}
			}

		lLowValue  = lMinValue;
		lHighValue = lMaxValue;

		return true;
		}


	public static long   GetLowValue(long[] laArray)
		{
		// Returns 0 for null or empty, otherwise the smallest element.
		if (IsNullOrEmpty(laArray))
			{
			return 0;
			}

		long			lItem;
		long			lLowValue	= Int64.MaxValue;

		for (int i = 0, iLength = laArray.Length; i < iLength; i++)
			{
			lItem = laArray[i];
			if (lItem < lLowValue)
				{
				lLowValue = lItem;
				}
			}

		return lLowValue;
		}

	public static long   GetLowValue(long[] laArray,  int iWidth,   int iX1, int iY1, int iX2, int iY2)
		{
		// An empty region visits nothing and returns Int64.MaxValue.
		if (IsNullOrEmpty(laArray))
			{
			return 0;
			}

		long			lItem;
		long			lLowValue	= Int64.MaxValue;

		for (int iY = iY1; iY <= iY2; iY++)
			{
			for (int iX = iX1; iX <= iX2; iX++)
				{
				lItem = laArray[iY * iWidth + iX];
				if (lItem < lLowValue)
					{
					lLowValue = lItem;
					}
				}
			}

		return lLowValue;
		}
		


	public static long   GetMeanValue(long[] laArray)
		{
		// The decimal accumulator keeps the sum of many longs from overflowing. The cast truncates
		// the quotient toward zero, so {3, 4} gives 3.
		if (IsNullOrEmpty(laArray))
			{
			return 0;
			}

		decimal			dTotalValue = 0;
		int				iLength		= laArray.Length;

		for (int i = 0; i < iLength; i++)
			{
			dTotalValue += laArray[i];
			}

		return (long)(dTotalValue / iLength);
		}

	public static long   GetMeanValue(long[] laArray, int iWidth,   int iX1, int iY1, int iX2, int iY2)
		{
		// Divides by the number of elements actually visited in the region.
		if (IsNullOrEmpty(laArray))
			{
			return 0;
			}

		int				iCount		= 0;
		decimal			dTotalValue = 0;

		for (int iY = iY1; iY <= iY2; iY++)
			{
			for (int iX = iX1; iX <= iX2; iX++)
				{
				dTotalValue += laArray[iY * iWidth + iX];
				iCount++;
				}
			}

		return (long)(dTotalValue / iCount);
		}
		


	// ******************************************************************
	// MedianValue
	// ******************************************************************
	public static long  GetMedianValue(long[] laArray, bool nCanSortArray)
		{
		// When nCanSortArray is true the caller's array is sorted in place. When it is false a
		// fresh copy is sorted; if that copy cannot be allocated, a warning is logged and 0 is
		// returned. Even counts average the two middle values with integer division: {10, 20, 30,
		// 40} gives (30 + 20) / 2 = 25.
		if (IsNullOrEmpty(laArray))
			{
			return 0;
			}

		int				iLength = laArray.Length;

		if (iLength == 1)
			{
			return laArray[0];
			}

		if (iLength == 2)
			{
			return (laArray[0] + laArray[1]) / 2;
			}


		int				iMedianPoint = iLength / 2;
		bool			nOdd = false;

		if (iLength % 2 != 0)
			{
			nOdd = true;
			}

		long[]			laWork;

		// Use existing array if possible
		// Use miature array if not possible
		if (nCanSortArray)
			{
			laWork = laArray;
			}
		else
			{
			try
				{
				laWork = new long[iLength];
				}
			catch
				{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
				return 0;
				}
		
			Array.Copy(laArray, laWork, iLength);
			}

		Array.Sort(laWork);

		if (nOdd)
			{
			return laWork[iMedianPoint];
			}
		else
			{
			return (laWork[iMedianPoint] + laWork[iMedianPoint - 1]) / 2;
			}
		}

	public static long  GetMedianValue(long[] laArray, int iWidth, int iX1, int iY1, int iX2, int iY2)
		{
		// Always works on a packed copy built by CopyRegion with iRegionWidth as its row width, so
		// the input stays unsorted. A region of size 2 averages the elements at its two corners
		// directly.
		if (IsNullOrEmpty(laArray))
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
			return laArray[iY1 * iWidth + iX1];
			}

		if (iRegionSize == 2)
			{
			return (laArray[iY1 * iWidth + iX1] + laArray[iY2 * iWidth + iX2]) / 2;
			}


		int				iMedianPoint = iRegionSize / 2;
		bool			nOdd = false;

		if (iRegionSize % 2 != 0)
			{
			nOdd = true;
			}

		long[]			laWork;

		try
			{
			laWork = new long[iRegionSize];
			}
		catch
			{
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_Arrayx, MethodBase.GetCurrentMethod(), Properties.Resources.zArrayx_MemoryAllocationFailure);
			return 0;
			}
	
		CopyRegion(laArray, iWidth, iX1, iY1, iX2, iY2, laWork, iRegionWidth, 0, 0);

		Array.Sort(laWork);

		if (nOdd)
			{
			return laWork[iMedianPoint];
			}
		else
			{
			return  (laWork[iMedianPoint] + laWork[iMedianPoint - 1]) / 2;
			}
		}


	// ******************************************************************
	// MiddleValue - R8.8
	// ******************************************************************
	public static long   GetMiddleValue(long[] laArray)
		{
		// Returns the midpoint of the value range as min + (max - min) / 2: values 4 and 9 give 4
		// + 2 = 6.
		if (IsNullOrEmpty(laArray))
			{
			return 0;
			}

		long			lItem;
		long			lMinValue = Int64.MaxValue;
		long			lMaxValue = Int64.MinValue;

		for (int i = 0, iLength = laArray.Length; i < iLength; i++)
			{
			lItem = laArray[i];

			if (lItem < lMinValue)
				{
				lMinValue = lItem;
				}
			if (lItem > lMaxValue)
				{
				lMaxValue = lItem;
				}
			}

		return lMinValue + (lMaxValue - lMinValue) / 2;
		}

	public static long   GetMiddleValue(long[] laArray,  int iWidth,   int iX1, int iY1, int iX2, int iY2)
		{
		// Same midpoint, taken from the extremes of the inclusive region only.
		if (IsNullOrEmpty(laArray))
			{
			return 0;
			}

		long			lItem;
		long			lMinValue = Int64.MaxValue;
		long			lMaxValue = Int64.MinValue;

		for (int iY = iY1; iY <= iY2; iY++)
			{
			for (int iX = iX1; iX <= iX2; iX++)
				{
				lItem = laArray[iY * iWidth + iX];

				if (lItem < lMinValue)
					{
					lMinValue = lItem;
					}
				if (lItem > lMaxValue)
					{
					lMaxValue = lItem;
					}
				}
			}

		return lMinValue + (lMaxValue - lMinValue) / 2;
		}

	
	// ******************************************************************
	// Mode
	// ******************************************************************
	public static long    GetModeValue(long[] laArray)
		{
		// Counts the long values in 65536 int bins after clamping each into 0..65535, so large or
		// negative values pile into the end bins. Among equal highest counts the lowest value
		// wins, because only a strictly larger count replaces the mode.
		if (IsNullOrEmpty(laArray))
			{
			return 0;
			}


		// Most data is on very large datasets and can have thousands of unique values
		// In practice the mode is a value that is in the bottom third of that range

		// Opacity
		// 100% Opaque = 65,536 so it'll be somewhere in there :-)

		// HeightData
		// 65536 elements - can't safely assume maximum altitude of a planet will ever by that low
		// Have to assume extra resolution between 0 and 65535 is needed
		// ElevationData files are notably bigger than TextureData and we have to assume they are raw, which is the largest case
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
		long			lItemValue;
		int				iLength = laArray.Length;

		for (int i = 0; i < iLength; i++)
			{
			lItemValue = laArray[i];

			if (lItemValue < 0)
				{
				lItemValue = 0;
				}
			if (lItemValue > 65535)
				{
				lItemValue = 65535;
				}

			iaWork[lItemValue]++;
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
	public static int     GetStandardDeviation(long[] laArray)
		{
		// Computes the population standard deviation in whole numbers, as in the int version. Each
		// squared difference is rounded before summing, the sum is divided by the count with
		// integer division, and the root is truncated. Example: {1, 3} has mean 2 and squares 1
		// and 1; 2 / 2 = 1, so the result is 1.
		if (IsNullOrEmpty(laArray))
			{
			return 0;
			}


		// Allocations
		int				iLength = laArray.Length;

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
			lTotal += laArray[iIndex];
			}

		// The mean is cast to int, so a mean beyond the int range wraps.
		iMean = (int)(lTotal / iLength);

		
		// Calculate a work array where each value is the square of the difference
		// of the original value and the mean average
		for (iIndex = 0; iIndex < iLength; iIndex++)
			{
			iaWork[iIndex] = (long)(Math.Pow((long)laArray[iIndex] - iMean, 2) + 0.5);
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
	// IsNullOrEmpty
	// ******************************************************************
	public static bool   IsNullOrEmpty(long[] laArray)
		{
		// Shared guard for the long overloads; a zero-length array counts the same as null.
		if (laArray == null)
			{
			return true;
			}
		if (laArray.Length == 0)
			{
			return true;
			}

		return false;
		}

	// ******************************************************************
	// Allocator
	// ******************************************************************
	public static long[]  New(int iLength, long lValue)
		{
		// Returns null, without recording an error, for a non-positive length or a failed
		// allocation. Otherwise it returns a new array with every element set to lValue.
		if (iLength <= 0)
			{
			return null;
			}

		long[]			laiLong;

		try
			{
			laiLong = new long[iLength];
			}
		catch
			{
			return null;
			}

		// Use a DownCount loop to perform the test fastest'
		for (int i = iLength - 1; i >= 0; i--)
			{
			laiLong[i] = lValue;
			}

		return laiLong;
		}
	}
