/*
 * Provides sbyte[] helpers for allocating through a ref parameter, clearing, copying, filling and
 * creating pre-filled arrays. Each reports bad input as false or null rather than throwing.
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
	public static bool    Allocate(ref sbyte[] sbaArray, int iLength)
		{
		// Assigns the new array to the caller's reference only when allocation succeeds. A
		// non-positive length or an OutOfMemoryException is recorded through ErrorManager and
		// returns false, leaving the reference unchanged.
		if (iLength <= 0)
			{
			ErrorManager.SetError(Resources.z_Error_ArrayDimensionInvalidError);

			return false;
			}

		try
			{
			sbaArray = new sbyte[iLength];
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
	public static bool    Clear(sbyte[] sbaArray)
		{
		// Null or empty returns false; otherwise every element is zeroed.
		if (IsNullOrEmpty(sbaArray))
			{
			return false;
			}

		Array.Clear(sbaArray, 0, sbaArray.Length);
		
		return true;
		}

	// ******************************************************************
	// Copy
	// ******************************************************************
	public static bool    Copy(	sbyte[] sbaSourceArray,
									sbyte[] sbaDestinationArray)
		{
		// A null array or a destination shorter than the source makes CopyTo throw. The exception
		// is caught, recorded through ErrorManager and reported as false.
		try
			{
			sbaSourceArray.CopyTo(sbaDestinationArray, 0);
			}
		catch
			{
			ErrorManager.SetError(Resources.z_Error_ArrayCopyFailure);
			return false;
			}

		return true;
		}



	// ******************************************************************
	// Fill                           Should be used to initialize a new array
	// ******************************************************************
	public static bool    Fill(sbyte[] sbaArray, sbyte sbValue)
		{
		// Null or empty returns false; otherwise every element is set to sbValue.
		if (IsNullOrEmpty(sbaArray))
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
		for (int i = sbaArray.Length - 1; i >= 0; i--)
			{
			sbaArray[i] = sbValue;
			}

		return true;
		}


	// ******************************************************************
	// IsNullOrEmpty
	// ******************************************************************
	public static bool    IsNullOrEmpty(sbyte[] sbaArray)
		{
		if (sbaArray == null)
			{
			return true;
			}
		if (sbaArray.Length == 0)
			{
			return true;
			}

		return false;
		}

	// ******************************************************************
	// Allocator
	// ******************************************************************
	public static sbyte[] New(int iLength, sbyte sbValue)
		{
		// Returns null for a non-positive length or when allocation throws, with no error
		// recorded. Otherwise it returns a new array filled with sbValue.
		if (iLength <= 0)
			{
			return null;
			}

		sbyte[]		sbaInt;

		try
			{
			sbaInt = new sbyte[iLength];
			}
		catch
			{
			return null;
			}

		// Use a DownCount loop to perform the test fastest'
		for (int i = iLength - 1; i >= 0; i--)
			{
			sbaInt[i] = sbValue;
			}

		return sbaInt;
		}
	}
