/*
 * Static helpers that turn DateTime values, millisecond counts and year/day-of-year pairs into
 * display strings, plus a proportional time estimate. The millisecond formatters share one path: a
 * negative count becomes 0, MsToHhmmssms splits the count into hours, minutes, seconds and
 * leftover milliseconds, and each piece is zero-padded and joined with colons and a dot. The int
 * and long overloads repeat the same arithmetic for the two widths. The class has no fields, so no
 * call depends on an earlier one.
 */
using System;
using System.Globalization;

namespace QUAMERA.HMES
{
	static class DateTimex
	{
		public static string DateTimeToFormatDate(DateTime dtValue)
		{
			return dtValue.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
		}

		public static string DateTimeToFormatDay(DateTime dtValue)
		{
			// No culture is passed here, so the day and month names follow the current culture,
			// while the appended suffix is always English; the 22nd of a month ends in "22nd".
			return dtValue.ToString("dddd, MMMM d") + DaySuffix(dtValue.Day);
		}

		public static string DateTimeToFormatTime(DateTime dtValue)
		{
			return dtValue.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
		}

		public static string DaySuffix(int iDay)
		{
			// Days that IsOutside rejects get no suffix at all.
			if (iDay.IsOutside(1, 31))
			{
				return String.Empty;
			}

			// 11, 12 and 13 fall to the default and get "th", which is why only 1/21/31, 2/22 and
			// 3/23 are listed.
			switch (iDay)
			{
				case 1:
				case 21:
				case 31:
					return "st";

				case 2:
				case 22:
					return "nd";

				case 3:
				case 23:
					return "rd";

				default:
					return "th";
			}
		}

		/// <summary>
		/// Scales the time spent on part of the work up to the whole by the ratio full/partial; 25
		/// of 100 tasks done in 4000 ms gives 100/25 = 4.0 and an estimate of 16000 ms. A zero
		/// partial count returns 0 before it can be used as a divisor.
		/// </summary>
		public static int EstimatedMilliseconds(int iFullTask, int iPartialTask, int iPartialMilliseconds)
		{
			if (iFullTask == 0)
			{
				return 0;
			}

			if (iPartialTask == 0)
			{
				return 0;
			}

			if (iPartialMilliseconds == 0)
			{
				return 0;
			}

			// Casting to double before dividing keeps the fraction; integer division would turn
			// 3/2 into 1.
			double fTasks = iFullTask / (double)iPartialTask;
			// The cast truncates toward zero, so 1000 ms times 1.5555 gives 1555.
			int iEstimate = (int)(iPartialMilliseconds * fTasks);
			return iEstimate;
		}

		public static int EstimatedMilliseconds(long lFullTask, long lPartialTask, long lPartialMilliseconds)
		{
			if (lFullTask == 0)
			{
				return 0;
			}

			if (lPartialTask == 0)
			{
				return 0;
			}

			if (lPartialMilliseconds == 0)
			{
				return 0;
			}

			double fTasks = lFullTask / (double)lPartialTask;
			int iEstimate = (int)(lPartialMilliseconds * fTasks);
			return iEstimate;
		}

		/// <summary>
		/// Each part goes through Numberx.Clamp with its own bounds before zero-padding, so (1, 5,
		/// 9, 7) gives "01:05:09.007".
		/// </summary>
		public static string HhmmssmsToString(int iHours, int iMinutes, int iSeconds, int iMilliseconds)
		{
			iHours = Numberx.Clamp(iHours, 0, 99);
			iMinutes = Numberx.Clamp(iMinutes, 0, 59);
			iSeconds = Numberx.Clamp(iSeconds, 0, 59);
			iMilliseconds = Numberx.Clamp(iMilliseconds, 0, 999);
			return Convert.ToString(iHours).PadLeft(2, '0') + ":" + Convert.ToString(iMinutes).PadLeft(2, '0') + ":" + Convert.ToString(iSeconds).PadLeft(2, '0') + "." + Convert.ToString(iMilliseconds).PadLeft(3, '0');
		}

		public static string HhmmssToString(int iHours, int iMinutes, int iSeconds)
		{
			iHours = Numberx.Clamp(iHours, 0, 99);
			iMinutes = Numberx.Clamp(iMinutes, 0, 59);
			iSeconds = Numberx.Clamp(iSeconds, 0, 59);
			return Convert.ToString(iHours).PadLeft(2, '0') + ":" + Convert.ToString(iMinutes).PadLeft(2, '0') + ":" + Convert.ToString(iSeconds).PadLeft(2, '0');
		}

		/// <summary>
		/// Splits a count into its parts: 3723456 ms gives 1 hour, 123456 % 3600000 / 60000 = 2
		/// minutes, 3 seconds and 456 ms. iMsDigits 2 cuts the milliseconds to 45, 1 cuts them to
		/// 4, and any other value leaves 456. The ref input is overwritten with the leftover, which
		/// is why callers pass a copy.
		/// </summary>
		public static void MsToHhmmssms(out int iHours, out int iMinutes, out int iSeconds, ref int iMilliseconds, int iMsDigits)
		{
			// Hours do not wrap at 24, so 90000000 ms gives 25.
			iHours = iMilliseconds / (1000 * 60 * 60);
			iMinutes = iMilliseconds % (1000 * 60 * 60) / (1000 * 60);
			iSeconds = (iMilliseconds % (1000 * 60 * 60)) % (1000 * 60) / 1000;
			iMilliseconds = ((iMilliseconds % (1000 * 60 * 60)) % (1000 * 60)) % 1000;
			// Fewer digits truncate rather than round: 999 ms with one digit becomes 9.
			switch (iMsDigits)
			{
				case 3:
					break;
				case 2:
					iMilliseconds = iMilliseconds / 10;
					break;
				case 1:
					iMilliseconds = iMilliseconds / 100;
					break;
			}
		}

		public static void MsToHhmmssms(out long lHours, out long lMinutes, out long lSeconds, ref long lMilliseconds, int iMsDigits)
		{
			lHours = lMilliseconds / (1000 * 60 * 60);
			lMinutes = lMilliseconds % (1000 * 60 * 60) / (1000 * 60);
			lSeconds = (lMilliseconds % (1000 * 60 * 60)) % (1000 * 60) / 1000;
			lMilliseconds = ((lMilliseconds % (1000 * 60 * 60)) % (1000 * 60)) % 1000;
			switch (iMsDigits)
			{
				case 3:
					break;
				case 2:
					lMilliseconds = lMilliseconds / 10;
					break;
				case 1:
					lMilliseconds = lMilliseconds / 100;
					break;
			}
		}

		/// <summary>
		/// The digit count goes through Numberx.Clamp with 1..3 before the split, so the padding
		/// width matches the truncation; 3723456 ms with 2 digits gives "01:02:03.45".
		/// </summary>
		public static string MsToHhmmssmsString(int iMilliseconds, int iMsDigits)
		{
			int iHours = 0;
			int iMinutes = 0;
			int iSeconds = 0;
			if (iMilliseconds < 0)
			{
				iMilliseconds = 0;
			}

			iMsDigits = Numberx.Clamp(iMsDigits, 1, 3);
			// MsToHhmmssms overwrites its ref argument, so a copy holds the leftover milliseconds.
			int iMs = iMilliseconds;
			MsToHhmmssms(out iHours, out iMinutes, out iSeconds, ref iMs, iMsDigits);
			return Convert.ToString(iHours).PadLeft(2, '0') + ":" + Convert.ToString(iMinutes).PadLeft(2, '0') + ":" + Convert.ToString(iSeconds).PadLeft(2, '0') + "." + Convert.ToString(iMs).PadLeft(iMsDigits, '0');
		}

		public static string MsToHhmmssmsString(long lMilliseconds, int iMsDigits)
		{
			long lHours = 0;
			long lMinutes = 0;
			long lSeconds = 0;
			if (lMilliseconds < 0)
			{
				lMilliseconds = 0;
			}

			iMsDigits = Numberx.Clamp(iMsDigits, 1, 3);
			long lMs = lMilliseconds;
			MsToHhmmssms(out lHours, out lMinutes, out lSeconds, ref lMs, iMsDigits);
			return Convert.ToString(lHours).PadLeft(2, '0') + ":" + Convert.ToString(lMinutes).PadLeft(2, '0') + ":" + Convert.ToString(lSeconds).PadLeft(2, '0') + "." + Convert.ToString(lMs).PadLeft(iMsDigits, '0');
		}

		public static string MsToHhmmssString(int iMilliseconds)
		{
			int iHours = 0;
			int iMinutes = 0;
			int iSeconds = 0;
			if (iMilliseconds < 0)
			{
				iMilliseconds = 0;
			}

			int iMs = iMilliseconds;
			// Passing 3 keeps the leftover whole, and it is then dropped, so seconds are
			// truncated: 1999 ms gives "00:00:01".
			MsToHhmmssms(out iHours, out iMinutes, out iSeconds, ref iMs, 3);
			return Convert.ToString(iHours).PadLeft(2, '0') + ":" + Convert.ToString(iMinutes).PadLeft(2, '0') + ":" + Convert.ToString(iSeconds).PadLeft(2, '0');
		}

		public static string MsToHhmmssString(long lMilliseconds)
		{
			long lHours = 0;
			long lMinutes = 0;
			long lSeconds = 0;
			if (lMilliseconds < 0)
			{
				lMilliseconds = 0;
			}

			long lMs = lMilliseconds;
			MsToHhmmssms(out lHours, out lMinutes, out lSeconds, ref lMs, 3);
			return Convert.ToString(lHours).PadLeft(2, '0') + ":" + Convert.ToString(lMinutes).PadLeft(2, '0') + ":" + Convert.ToString(lSeconds).PadLeft(2, '0');
		}

		/// <summary>
		/// Seconds are not folded into minutes: 61005 ms gives "61.005".
		/// </summary>
		public static string MStoSMSString(long lMilliseconds)
		{
			if (lMilliseconds < 0)
			{
				lMilliseconds = 0;
			}

			long lSeconds = lMilliseconds / 1000;
			long lMs = lMilliseconds % 1000;
			return Convert.ToString(lSeconds) + "." + Convert.ToString(lMs).PadLeft(3, '0');
		}

		public static string YearDayOfYearToFormatDate(int iYear, int iDayOfYear)
		{
			// Day 1 maps to January 1 through AddDays(iDayOfYear - 1).
			if (iYear.IsOutside(2000, 2100))
			{
				return String.Empty;
			}

			if (iDayOfYear.IsOutside(1, 366))
			{
				return String.Empty;
			}

			DateTime dt = new DateTime(iYear, 1, 1).AddDays(iDayOfYear - 1);
			// The "/" in a custom pattern becomes the current culture's date separator, unlike
			// DateTimeToFormatDate, which passes InvariantCulture.
			return dt.ToString("MM/dd/yyyy");
		}

		public static string YearDayOfYearToFormatDate(string zYear, string zDayOfYear)
		{
			// Null, empty or unparseable text returns an empty string instead of throwing.
			if (String.IsNullOrEmpty(zYear))
			{
				return String.Empty;
			}

			if (String.IsNullOrEmpty(zDayOfYear))
			{
				return String.Empty;
			}

			int iYear;
			if (int.TryParse(zYear, out iYear) == false)
			{
				return String.Empty;
			}

			int iDayOfYear;
			if (int.TryParse(zDayOfYear, out iDayOfYear) == false)
			{
				return String.Empty;
			}

			// 1..9999 is the year range a DateTime can hold.
			if (iYear.IsOutside(1, 9999))
			{
				return String.Empty;
			}

			// Year 9999 is not a leap year, so day 366 would land on January 1 of year 10000, past
			// DateTime's maximum, and AddDays would throw.
			if (iDayOfYear.IsOutside(1, 366) || (iYear == 9999 && iDayOfYear == 366))
			{
				return String.Empty;
			}

			// Jan 1 is Day 1 so subtract 1 when using AddDays
			DateTime dt = new DateTime(iYear, 1, 1).AddDays(iDayOfYear - 1);
			return dt.ToString("MM/dd/yyyy");
		}
	}
}
