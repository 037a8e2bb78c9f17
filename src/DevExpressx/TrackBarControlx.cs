using DevExpress.XtraEditors;

namespace QUAMERA.HMES.DevExpressx
{
	/// <remarks>
	/// Define a name space union that inspires the global struct _namespace_
	/// location the will contain functions extracted from DevExpress
	/// helpers. In this case, it will contain each function related to
	/// the DevExpressx.XtraEditors.TrackBarControl. Each function will maintain
	/// the name of the parent class, which was XtraEditors.TrackBarControl,
	/// and the actual name of the	desired function.
	/// </remarks>
	internal static class TrackBarControlx
	{
		/// <summary>
		/// The amount the track bar slider will move when the user uses the Page
		/// Up or Page Down  keys, or when clicking to either side of the slider.
		/// </summary>
		/// <param name="trackBarControl">
		/// A pointer to the trackbar control.
		/// </param>
		/// <param name="iLargeChange">
		/// LargeChange (Large change value) value, amount that the bar position
		/// will change if the user clicked the mouse button either side of the
		/// bar or pressed the 'Page Up' or 'Page Down' buttons.  Default value
		/// is 10.
		/// </param>
		public static void LargeChange(this TrackBarControl trackBarControl, int iLargeChange)
		{
			// The value is not checked against the current range.
			trackBarControl.Properties.LargeChange = iLargeChange;
		}

		/// <summary>
		/// The amount the track bar slider will move when the user uses the Page
		/// Up or Page Down  keys, or when clicking to either side of the slider.
		/// This function computes the LargeChange value based upon HMES conventions.
		/// </summary>
		/// <param name="trackBarControl">
		/// A pointer to the trackbar control.
		/// </param>
		public static void LargeChange(this TrackBarControl trackBarControl)
		{
			// Call this after the range is set, because the step is worked out from Maximum minus
			// Minimum.
			if (trackBarControl == null)
			{
				return;
			}

			// If Minimum is greater than Maximum the difference is negative and the first branch
			// sets a step of 1.
			int iDifference = trackBarControl.Properties.Maximum - trackBarControl.Properties.Minimum;

			// Ranges of 10 or less step by 1.
			if (iDifference <= 10)	// 0 - 10, LargeChange = 1.
			{
				trackBarControl.Properties.LargeChange = 1;
			}
			else if (iDifference > 1000000)	// 0 - 1000000, LargeChange = 1000.
			{
				trackBarControl.Properties.LargeChange = 1000;
			}
			else if (Mathx.IsPowerOfTwo(iDifference))	// 0 - 128, LargeChange = 8.
														// 0 - 256, LargeChange = 16.
				// 0 - 512, LargeChange = 32 and etc.
			{
				// For a power of two the step is one sixteenth of the range, rounded: 1024 gives
				// 64.
				trackBarControl.Properties.LargeChange = (int)(iDifference / 16d + 0.5);
			}
			else if (Mathx.IsPowerOfTwoMinusOne(iDifference))	// 0 - 127, Large = 8.
																// 0 - 255, Large = 16, etc.
			{
				// For one less than a power of two, one is added first so that 255 gives 16.
				trackBarControl.Properties.LargeChange = (int)((iDifference + 1) / 16d + 0.5);
			}
			else if (iDifference <= 100)	// 0 - 100, LargeChange = 5.
			{
				// Ranges of 11 to 100 that are not power-of-two sizes step by 5.
				trackBarControl.Properties.LargeChange = 5;
			}
			else if (iDifference <= 1000)	// 0 - 1000, LargeChange = 10.
			{
				trackBarControl.Properties.LargeChange = 10;
			}
			else if (iDifference <= 10000)	// 0 - 10000, LargeChange = 100.
			{
				// Ranges from 1001 to 10000 step by 100.
				trackBarControl.Properties.LargeChange = 100;
			}
			else	// 0 - 100000, LargeChange = 1000.
			{
				// Ranges from 10001 to one million step by 1000.
				trackBarControl.Properties.LargeChange = 1000;
			}
		}

		/// <summary>
		/// Set Minimum and Maximum properties of track bar.
		/// </summary>
		/// <param name="trackBarControl">
		/// A pointer to the TrackBarControl control.
		/// </param>
		/// <param name="iMinimum">
		/// An integer containing the minimum value for Track Bar. Default value is 0.
		/// </param>
		/// <param name="iMaximum">
		/// An integer containing the maximum value for Track Bar. Default value is 10.
		/// </param>
		public static void MinimumMaximum(this TrackBarControl trackBarControl,
			int iMinimum, int iMaximum)
		{
			// Maximum is set before Minimum, so raising both above the old maximum goes through a
			// step where Minimum can still be below the new Maximum.
			trackBarControl.Properties.Maximum = iMaximum;
			trackBarControl.Properties.Minimum = iMinimum;
		}

		/// <summary>
		/// A pixel interval along a track bar that its Ticker should occupy.
		/// </summary>
		/// <param name="trackBarControl">
		/// A pointer to the TrackBarControl control.
		/// </param>
		/// <param name="iTickFrequency">
		/// An integer containing the tick frequency for Track Bar. The default
		/// value is 1.
		/// </param>
		public static void TickFrequency(this TrackBarControl trackBarControl, int iTickFrequency)
		{
			trackBarControl.Properties.TickFrequency = iTickFrequency;
		}

		/// <summary>
		/// A pixel interval along a track bar that its Ticker should occupy.
		/// This function computes the TickFrequency depending on whether the range
		/// of the track bar is power of 2 or not.
		/// </summary>
		/// <param name="trackBarControl">
		/// A pointer to the TrackBarControl control.
		/// </param>
		public static void TickFrequency(this TrackBarControl trackBarControl)
		{
			if (trackBarControl == null)
			{
				return;
			}

			// Call this after the range is set, because the tick spacing is worked out from
			// Maximum minus Minimum.
			int iDifference = trackBarControl.Properties.Maximum - trackBarControl.Properties.Minimum;

			if (iDifference <= 10)	// 0 - 10, TickFrequency = 1
			{
				trackBarControl.Properties.TickFrequency = 1;
			}
			else
			{
				// The first divisor from 9 to 19 that divides the range evenly gives 9 to 19 equal
				// ticks: 100 gives 10, which is 10 ticks.
				for (int i = 9; i <= 19; i++)
				{
					if (iDifference % i == 0)	// Divisible.
					{
						// The division is exact here, so ticks fall exactly on both ends.
						trackBarControl.Properties.TickFrequency = iDifference / i;
						return;
					}
				}

				// This is reached only when no divisor from 9 to 19 fits, for example 127 gives 8.
				if (Mathx.IsPowerOfTwoOrMinusOne(iDifference))
				{
					trackBarControl.Properties.TickFrequency
						= (int)(iDifference / 16d + 0.5);
				}
				else	// 0 - 100, TickFrequency = 10
						// 0 - 200, TickFrequency = 20 and etc.
				{
					// Otherwise about ten ticks are used, rounded: 101 gives 10.
					trackBarControl.Properties.TickFrequency
						= (int)(iDifference / 10d + 0.5);
				}
			}
		}
	}
}
