/*
 * Provides short[] helpers for allocation through a ref parameter, clearing, whole and region
 * copies, and filling. It also finds the low and high values of a whole array or of an inclusive
 * rectangle of a row-major grid addressed as Y * width + X. Bad input is reported as false or 0,
 * except region coordinates outside the array, which throw IndexOutOfRangeException.
 */
namespace QUAMERA.HMES;

using DataLog = EventLog.DataLog;
using System;
using QUAMERA.HMES.Properties;


static partial class Arrayx
	{
	// ******************************************************************
	// Allocator
	// ******************************************************************
	public static bool    Allocate(ref short[] saArray, int iLength)
		{
		// On a non-positive length or an OutOfMemoryException, the error is recorded and false is
		// returned, and the caller's reference is not replaced.
		if (iLength <= 0)
			{
			ErrorManager.SetError(Resources.z_Error_ArrayDimensionInvalidError);

			return false;
			}

		try
			{
			saArray = new short[iLength];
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
	public static bool    Clear(short[] saArray)
		{
		if (IsNullOrEmpty(saArray))
			{
			return false;
			}

		Array.Clear(saArray, 0, saArray.Length);
		
		return true;
		}

	// ******************************************************************
	// Copy
	// ******************************************************************

	// DeepCopy
	public static bool    Copy(	short[] saSourceArray,
									short[] saDestinationArray)
		{
		// CopyTo failures, such as a null array or a destination that is too short, are caught,
		// recorded through ErrorManager and returned as false.
		try
			{
			saSourceArray.CopyTo(saDestinationArray, 0);
			}
		catch
			{
			ErrorManager.SetError(Resources.z_Error_ArrayCopyFailure);
			return false;
			}

		return true;
		}

	// RegionCopy
	public static void    CopyRegion(	short[] saSource,	int iSourceWidth,	int iSourceX1,	int iSourceY1,	int iSourceX2,	int iSourceY2,
										short[] saTarget,	int iTargetWidth,	int iTargetX,	int iTargetY)
		{
		// Copies the inclusive source rectangle row by row to the target, starting at
		// (TargetX,TargetY). Each new source row resets the target column to iTargetX and moves
		// one target row down.
		if (IsNullOrEmpty(saSource))
			{
			return;
			}
		if (IsNullOrEmpty(saTarget))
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
				saTarget[iTargetY * iTargetWidth + iTargetColumn] = saSource[iSourceY * iSourceWidth + iSourceX];
				iTargetColumn++;
				}

			iTargetY++;
			}
		}



	// ******************************************************************
	// Fill                           Should be used to initialize a new array
	// ******************************************************************
	public static bool    Fill(short[] saArray, short sValue)
		{
		// Null or empty returns false; otherwise every element is set to sValue.
		if (IsNullOrEmpty(saArray))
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
		for (int i = saArray.Length - 1; i >= 0; i--)
			{
			saArray[i] = sValue;
			}

		return true;
		}



	public static short   GetHighValue(short[] saArray)
		{
		// Returns 0 for null or empty, which looks the same as a real maximum of 0.
		if (IsNullOrEmpty(saArray))
			{
			return 0;
			}

		short			sItem;
		short			sHighValue	= Int16.MinValue;

		for (int i = 0, iLength = saArray.Length; i < iLength; i++)
			{
			sItem = saArray[i];
			if (sItem > sHighValue)
				{
				sHighValue = sItem;
				}
			}

		return sHighValue;
		}

	public static short   GetHighValue(short[] saArray,  int iWidth,   int iX1, int iY1, int iX2, int iY2)
		{
		// An empty region (X1 > X2 or Y1 > Y2) visits nothing and returns Int16.MinValue.
		if (IsNullOrEmpty(saArray))
			{
			return 0;
			}

		short			sItem;
		short			sHighValue	= Int16.MinValue;

		for (int iY = iY1; iY <= iY2; iY++)
			{
			for (int iX = iX1; iX <= iX2; iX++)
				{
				sItem = saArray[iY * iWidth + iX];
				if (sItem > sHighValue)
					{
					sHighValue = sItem;
					}
				}
			}

		return sHighValue;
		}


	// ******************************************************************
	// LowHighValues
	// ******************************************************************
	public static bool    GetLowHighValues(short[] saArray, out short sLowValue, out short sHighValue)
		{
		// Finds both extremes in one pass; null or empty yields false with both outs 0. Starting
		// the minimum at Int16.MaxValue and the maximum at Int16.MinValue means any element value
		// is captured by the comparisons.
		if (IsNullOrEmpty(saArray))
			{
			sLowValue	= 0;
			sHighValue	= 0;

			return false;
			}

		short			sItem;
		short			sMinValue	= Int16.MaxValue;
		short			sMaxValue	= Int16.MinValue;

		for (int i = 0, iLength = saArray.Length; i < iLength; i++)
			{
			sItem = saArray[i];

			if (sItem   < sMinValue)
				{
				sMinValue = sItem;
				}
			if (sItem > sMaxValue)
				{
				sMaxValue = sItem;
				}
			}

		sLowValue  = sMinValue;
		sHighValue = sMaxValue;

		return true;
		}
	}
