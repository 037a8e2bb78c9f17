/*
 * Holds the size limits, dimension tables and sizing arithmetic for width-by-length grids. Several
 * methods read Settings.Dimensions flags to pick a table or default, testing the flags in a fixed
 * order so the first true flag wins; the table lookups also read RangeStart and RangeEnd to narrow
 * a table to a sub-range. ValidateDimensions and ValidateSize show a message box for the first
 * limit that fails and return false, taking the sample ceiling from MaximumSamples, which depends
 * on OS.Is64Bit.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Properties;
using System;

namespace QUAMERA.HMES
{
	static class Dimensions
	{
		#region Constants (13)

		public const int PREVIEW_RESOLUTION = 512;

		public const int DIMENSION_DEFAULT = 1024;

		public const int DIMENSION_MINIMUM = 2;

		public const int DIMENSION_MAXIMUM = 1000000;

		public const int DIMENSION_BIGARRAY_MAXIMUM = 2146435071;

		public const int EXTENT_MINIMUM = -500000;

		public const int EXTENT_MAXIMUM = 500000;

		/// <summary>
		/// Equals DIMENSION_MINIMUM squared (2 x 2), so the smallest grid that passes the per-side
		/// check also passes the sample-count check.
		/// </summary>
		public const long SAMPLES_MINIMUM = 4;

		/// <summary>
		/// MaximumSamples returns this (2^30) when OS.Is64Bit is false.
		/// </summary>
		public const long SAMPLES_MAXIMUM_OS32 = 1073741824L;

		public const long SAMPLES_MAXIMUM_OS64 = 2146435071L;

		/// <summary>
		/// MaximumSamples returns this (10^12) when OS.Is64Bit is true.
		/// </summary>
		public const long SAMPLES_MAXIMUM_BIGARRAY = 1000000000000L;

		public const int DIMENSION_MESHMAP_MINIMUM = 1;

		public const int DIMENSION_MESHMAP_MAXIMUM = 2146435071;

		#endregion Constants

		#region Fields (11)

		/// <summary>
		/// GetPowerOfTwoDimension and GetPowerOfTwoPlus1Dimension index a sub-range of this table
		/// counted as end position minus start position plus one, so the entries must stay
		/// ascending for that count to be positive.
		/// </summary>
		public static int[] PowerOfTwo = { 2
																			 , 4
																			 , 8
																			 , 16
																			 , 32
																			 , 64
																			 , 128
																			 , 256
																			 , 512
																			 , 1024
																			 , 2048
																			 , 4096
																			 , 8192
																			 , 16384
																			 , 32768
																			 , 65536
																			 , 131072 };

		/// <summary>
		/// Fills in steps between the powers of two, mostly 1.5 times a power (48, 96, 192 up to
		/// 98304), with 2560, 3072 and 3584 spaced 512 apart between 2048 and 4096, and ends at
		/// 163840, which is 1.25 times 131072.
		/// </summary>
		public static int[] PowerOfTwoIntermediate = { 2
																								 , 4
																								 , 8
																								 , 16
																								 , 32
																								 , 48
																								 , 64
																								 , 96
																								 , 128
																								 , 192
																								 , 256
																								 , 384
																								 , 512
																								 , 768
																								 , 1024
																								 , 1536
																								 , 2048
																								 , 2560
																								 , 3072
																								 , 3584
																								 , 4096
																								 , 6144
																								 , 8192
																								 , 12288
																								 , 16384
																								 , 24576
																								 , 32768
																								 , 49152
																								 , 65536
																								 , 98304
																								 , 131072
																								 , 163840 };

		/// <summary>
		/// GetDefaultDimension returns one of these three values.
		/// </summary>
		private const int Default_PowerOfTwo = 1024;

		private const int Default_PowerOfTwoPlusOne = 1025;

		/// <summary>
		/// Equals the fourth entry of UELandscape and the first entry of Preset_UDKLandscape.
		/// </summary>
		private const int Default_UDKLandscape = 1009; 

		public static int[] CryEngine = { 16
																		, 32
																		, 64
																		, 128
																		, 256
																		, 512
																		, 1024
																		, 2048
																		, 4096
																		, 8192 };

		public static int[] UELandscape = { 127
																			, 253
																			, 505
																			, 1009
																			, 2017
																			, 4033
																			, 8129 };

		public static int[] UnityEngine = { 17
																			, 33
																			, 65
																			, 129
																			, 257
																			, 513
																			, 1025
																			, 2049
																			, 4097
																			, 8193 };

		/// <summary>
		/// GetPresetDimension indexes these tables directly with no bounds check, so the three
		/// tables need equal lengths; an index outside 0..3 throws IndexOutOfRangeException.
		/// </summary>
		private static int[] Preset_PowerOfTwo = { 1024
																			 , 2048
																			 , 4096
																			 , 8192 };

		private static int[] Preset_PowerOfTwoPlusOne = { 1025
																								 , 2049
																								 , 4097
																								 , 8193 };

		private static int[] Preset_UDKLandscape = { 1009
																							 , 2017
																							 , 4033
																							 , 8129 };

		#endregion Fields

		#region Methods (20)

		// Public Methods (18) 

		public static bool AreDimensionsEqual(int iSourceWidth
																					, int iSourceLength
																					, int iDestinationWidth
																					, int iDestinationLength)
		{
			if ((iSourceWidth == iDestinationWidth) && (iSourceLength == iDestinationLength))
			{
				return true;
			}
			return false;
		}

		public static bool AreDimensionsLarger(int iSourceWidth
																					 , int iSourceLength
																					 , int iDestinationWidth
																					 , int iDestinationLength)
		{
			// Either side being larger is enough, so 300x100 against 200x200 counts as larger by
			// width; AreDimensionsSmaller also returns true for the same pair because of the
			// length.
			if ((iSourceWidth > iDestinationWidth) || (iSourceLength > iDestinationLength))
			{
				return true;
			}
			return false;
		}
		public static bool AreDimensionsSmaller(int iSourceWidth
																					 , int iSourceLength
																					 , int iDestinationWidth
																					 , int iDestinationLength)
		{
			if ((iSourceWidth < iDestinationWidth) || (iSourceLength < iDestinationLength))
			{
				return true;
			}
			return false;
		}

		public static int GetDefaultDimension()
		{
			// The flags are tested in this order and the first true one wins.
			// Settings.Dimensions.CryEngine shares the power-of-two default and
			// Settings.Dimensions.UnityEngine shares the plus-one default; with no flag set the
			// result is 1024.
			if (Settings.Dimensions.PowerOfTwo)
			{
				return Default_PowerOfTwo;
			}

			if (Settings.Dimensions.PowerOfTwoPlus1)
			{
				return Default_PowerOfTwoPlusOne;
			}

			if (Settings.Dimensions.CryEngine)
			{
				return Default_PowerOfTwo;
			}

			if (Settings.Dimensions.ShowUnrealEngine)
			{
				return Default_UDKLandscape;
			}

			if (Settings.Dimensions.UnityEngine)
			{
				return Default_PowerOfTwoPlusOne;
			}
			return Default_PowerOfTwo;
		}

		public static string[] GetDimensionList(int[] iaDimensionsArray)
		{
			string[] zaList = new string[iaDimensionsArray.Length];
			for (int i = 0; i < iaDimensionsArray.Length; i++)
			{
				// Each value is passed as both width and length, so every entry describes a square
				// size; a null array throws at Length.
				zaList[i] = Stringx.FormatDimensionsSpaced(iaDimensionsArray[i], iaDimensionsArray[i]);
			}
			return zaList;
		}

		public static int GetLargerDimension(int iWidth, int iLength)
		{
			if (iWidth == iLength)
			{
				return iWidth;
			}
			if (iWidth > iLength)
			{
				return iWidth;
			}
			return iLength;
		}

		/// <summary>
		/// The index counts from the start of the sub-range that the settings select, not from the
		/// start of the table; 0 means the index fell outside that sub-range.
		/// </summary>
		public static int GetPowerOfTwoDimension(int iIndex)
		{
			if (Settings.Dimensions.PowerOfTwoIntermediate)
			{
				return GetDimensionArraySubsetValueAtSubsetIndex(PowerOfTwoIntermediate, iIndex);
			}
			return GetDimensionArraySubsetValueAtSubsetIndex(PowerOfTwo, iIndex);
		}

		public static int GetPowerOfTwoPlus1Dimension(int iIndex)
		{
			int iValue;
			if (Settings.Dimensions.PowerOfTwoPlus1Intermediate)
			{
				iValue = GetDimensionArraySubsetValueAtSubsetIndex(PowerOfTwoIntermediate, iIndex);
			}
			else
			{
				iValue = GetDimensionArraySubsetValueAtSubsetIndex(PowerOfTwo, iIndex);
			}
			// A zero result means the index was out of range, so it stays 0 rather than becoming
			// 1; otherwise 1024 becomes 1025.
			if (iValue > 0)
			{
				iValue++;
			}
			return iValue;
		}

		public static int GetPresetDimension(int iPresetIndex)
		{
			// The flags are tested in the same order as in GetDefaultDimension, so the preset
			// table always matches the default dimension.
			if (Settings.Dimensions.PowerOfTwo)
			{
				return Preset_PowerOfTwo[iPresetIndex];
			}

			if (Settings.Dimensions.PowerOfTwoPlus1)
			{
				return Preset_PowerOfTwoPlusOne[iPresetIndex];
			}

			if (Settings.Dimensions.CryEngine)
			{
				return Preset_PowerOfTwo[iPresetIndex];
			}

			if (Settings.Dimensions.ShowUnrealEngine)
			{
				return Preset_UDKLandscape[iPresetIndex];
			}

			if (Settings.Dimensions.UnityEngine)
			{
				return Preset_PowerOfTwoPlusOne[iPresetIndex];
			}
			return Preset_PowerOfTwo[iPresetIndex];
		}

		public static bool GetScaledDimensions(int iSourceWidth
																					 , int iSourceLength
																					 , ref int iDestinationWidth
																					 , ref int iDestinationLength)
		{
			// setup
			if (iSourceWidth == 0 || iSourceLength == 0)
			{
				return false;
			}
			if (iDestinationWidth == 0 || iDestinationLength == 0)
			{
				return false;
			}

			// calculate
			double fScale;
			double fXScale = (double)iDestinationWidth / (double)iSourceWidth;
			double fYScale = (double)iDestinationLength / (double)iSourceLength;
			if (fXScale < fYScale)
			{
				fScale = fXScale;
			}
			else
			{
				fScale = fYScale;
			}

			// The int casts truncate toward zero, so a scaled side can come out one below the box.
			iDestinationWidth = (int)(iSourceWidth * fScale);
			iDestinationLength = (int)(iSourceLength * fScale);
			return true;
		}

		public static bool GetScaledDimensions(int iSourceWidth
																					 , int iSourceLength
																					 , int iDestinationWidth
																					 , int iDestinationLength
																					 , ref int iScaledWidth
																					 , ref int iScaledLength)
		{
			// setup
			if (iSourceWidth == 0 || iSourceLength == 0)
			{
				return false;
			}
			if (iDestinationWidth == 0 || iDestinationLength == 0)
			{
				return false;
			}

			// calculate
			double fScale;
			double fXScale = (double)iDestinationWidth / (double)iSourceWidth;
			double fYScale = (double)iDestinationLength / (double)iSourceLength;
			if (fXScale < fYScale)
			{
				fScale = fXScale;
			}
			else
			{
				fScale = fYScale;
			}

			iScaledWidth = (int)(iSourceWidth * fScale);
			iScaledLength = (int)(iSourceLength * fScale);
			return true;
		}

		public static int GetScaledLength(int iSourceWidth
																		, int iSourceLength
																		, int iDestinationWidth
																		, int iDestinationLength)
		{
			// setup
			if (iSourceWidth == 0 || iSourceLength == 0)
			{
				return 0;
			}
			if (iDestinationWidth == 0 || iDestinationLength == 0)
			{
				return 0;
			}

			// calculate
			double fScale;
			double fXScale = (double)iDestinationWidth / (double)iSourceWidth;
			double fYScale = (double)iDestinationLength / (double)iSourceLength;
			if (fXScale < fYScale)
			{
				fScale = fXScale;
			}
			else
			{
				fScale = fYScale;
			}

			// 400x200 into a 100x100 box gives 200 * 0.25 = 50.
			return (int)(iSourceLength * fScale);
		}

		public static int GetScaledWidth(int iSourceWidth
																	 , int iSourceLength
																	 , int iDestinationWidth
																	 , int iDestinationLength)
		{
			// setup
			if (iSourceWidth == 0 || iSourceLength == 0)
			{
				return 0;
			}
			if (iDestinationWidth == 0 || iDestinationLength == 0)
			{
				return 0;
			}

			// calculate
			double fScale;
			double fXScale = (double)iDestinationWidth / (double)iSourceWidth;
			double fYScale = (double)iDestinationLength / (double)iSourceLength;
			if (fXScale < fYScale)
			{
				fScale = fXScale;
			}
			else
			{
				fScale = fYScale;
			}

			// 400x200 into a 100x100 box gives 400 * 0.25 = 100.
			return (int)(iSourceWidth * fScale);
		}

		public static int GetSmallerDimension(int iWidth, int iLength)
		{
			if (iWidth == iLength)
			{
				return iWidth;
			}
			if (iWidth < iLength)
			{
				return iWidth;
			}
			return iLength;
		}

		public static void GetSmallerDimensions(int iWidthA
																					, int iLengthA
																					, int iWidthB
																					, int iLengthB
																					, ref int iSmallerWidth
																					, ref int iSmallerLength)
		{
			// Each axis takes its minimum on its own, so the result can mix A's width with B's
			// length: 300x100 and 200x200 give 200x100.
			if (iWidthA < iWidthB)
			{
				iSmallerWidth = iWidthA;
			}
			else
			{
				iSmallerWidth = iWidthB;
			}

			if (iLengthA < iLengthB)
			{
				iSmallerLength = iLengthA;
			}
			else
			{
				iSmallerLength = iLengthB;
			}
		}

		public static void SwapDimensions(ref int iWidth, ref int iLength)
		{
			int iTemp = iLength;
			iLength = iWidth;
			iWidth = iTemp;
		}

		public static bool ValidateDimensions(int iWidth, int iLength)
		{
			// The checks run in this order: width minimum, width maximum, length minimum, length
			// maximum, then the product. Only the first failure shows its message.
			if (iWidth < DIMENSION_MINIMUM)
			{
				DevExpressx.MessageBoxx.Exclamation(Resources.zDimensions_Msg_SizeMinimum);
				return false;
			}

			if (iWidth > DIMENSION_MAXIMUM)
			{
				DevExpressx.MessageBoxx.Exclamation(GetSizeErrorMessage());
				return false;
			}

			if (iLength < DIMENSION_MINIMUM)
			{
				DevExpressx.MessageBoxx.Exclamation(Resources.zDimensions_Msg_SizeMinimum);
				return false;
			}

			if (iLength > DIMENSION_MAXIMUM)
			{
				DevExpressx.MessageBoxx.Exclamation(GetSizeErrorMessage());
				return false;
			}

			// Widening one operand to long before multiplying keeps 1000000 x 1000000 = 10^12 from
			// overflowing int; that product equals SAMPLES_MAXIMUM_BIGARRAY and passes, since the
			// test is strictly greater.
			long lSize = iWidth * (long)iLength;

			if (lSize < SAMPLES_MINIMUM)
			{
				DevExpressx.MessageBoxx.Exclamation(Resources.zDimensions_Msg_SizeMinimum);
				return false;
			}

			if (lSize > MaximumSamples)
			{
				DevExpressx.MessageBoxx.Exclamation(GetSizeErrorMessage());
				return false;
			}

			return true;
		}

		public static bool ValidateSize(long lSamples)
		{
			// Same sample-count bounds and messages as the product check in ValidateDimensions,
			// for callers that already hold a sample count.
			if (lSamples < SAMPLES_MINIMUM)
			{
				DevExpressx.MessageBoxx.Exclamation(Resources.zDimensions_Msg_SizeMinimum);
				return false;
			}

			if (lSamples > MaximumSamples)
			{
				DevExpressx.MessageBoxx.Exclamation(GetSizeErrorMessage());
				return false;
			}

			return true;
		}

		// Private Methods (2) 

		private static int GetDimensionArraySubsetValueAtSubsetIndex(int[] iaDimensionArray, int iIndex)
		{
			// A negative index returns 0, the same "none" result as an index past the sub-range.
			if (iIndex < 0)
			{
				return 0;
			}

			// The sub-range spans from the position Arrayx.GetIndexOf gives for RangeStart to the
			// one it gives for RangeEnd, with 0 and the last index passed as the third argument.
			// With start at 3 and end at 6 in PowerOfTwo the count is 4, so index 1 returns
			// PowerOfTwo[4] = 32 and index 4 returns 0.
			int iSubsetStartIndex = Arrayx.GetIndexOf(Settings.Dimensions.RangeStart, iaDimensionArray, 0);
			int iSubsetEndIndex = Arrayx.GetIndexOf(Settings.Dimensions.RangeEnd, iaDimensionArray, iaDimensionArray.Length - 1);
			int iCount = (iSubsetEndIndex - iSubsetStartIndex) + 1;
			if (iIndex >= iCount)
			{
				return 0;
			}
			return iaDimensionArray[iSubsetStartIndex + iIndex];
		}

		private static string GetSizeErrorMessage()
		{
			// The message shows the sample ceiling, MaximumSamples * 4 formatted by
			// Stringx.FormatMemorySize, and DIMENSION_MAXIMUM, so it follows whichever ceiling
			// MaximumSamples reports.
			return Resources.zDimensions_Msg_SizeMaximum +
						 "\n" + Resources.zDimensions_Msg_SizeMaximum2 +
						 " " + Convert.ToString(MaximumSamples) +
						 " (" + Stringx.FormatMemorySize((MaximumSamples * 4), 2) + ") " +
						 Resources.zDimensions_Msg_SizeMaximum3 +
						 "\n" + Resources.zDimensions_Msg_SizeMaximum4 +
						 " " + Convert.ToString(DIMENSION_MAXIMUM) + ".";
		}

		public static long MaximumSamples
		{
			get
			{
				if (!OS.Is64Bit)
				{
					return SAMPLES_MAXIMUM_OS32;
				}
				else
				{
					return SAMPLES_MAXIMUM_BIGARRAY;
				}
			}
		}
		#endregion Methods
	}
}
