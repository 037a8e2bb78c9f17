using System;

namespace QUAMERA.HMES
{
	/// <summary>
	/// Treats a UInt32 as four independent bytes, numbered 1 to 4 from the most significant byte
	/// down; no colour order is assumed.
	/// </summary>
	internal static class Color4
	{
		#region Methods

		public static UInt32 Add(UInt32 uiColor4, byte bValue)
		{
			// Add the value to all four components, clamping each component to 255
			UInt32 ui1 = (uiColor4 & 0xFF000000) >> 24;
			UInt32 ui2 = (uiColor4 & 0x00FF0000) >> 16;
			UInt32 ui3 = (uiColor4 & 0x0000FF00) >> 8;
			UInt32 ui4 =  uiColor4 & 0x000000FF;

			ui1 += bValue;
			// Each byte is added in a 32-bit value, so a sum above 255 can be detected and clamped
			// instead of carrying into the next byte. For example, 250 plus 10 becomes 255.
			if (ui1 > 255) ui1 = 255;
			ui2 += bValue;
			if (ui2 > 255) ui2 = 255;
			ui3 += bValue;
			if (ui3 > 255) ui3 = 255;
			ui4 += bValue;
			if (ui4 > 255) ui4 = 255;

			uiColor4 = (ui1 << 24) + (ui2 << 16) + (ui3 << 8) + ui4;
			return uiColor4;
		}

		public static UInt32 Add(UInt32 uiColor4, byte b1, byte b2, byte b3, byte b4)
		{
			// Add a separate value to each component, clamping each component to 255
			UInt32 ui1 = (uiColor4 & 0xFF000000) >> 24;
			UInt32 ui2 = (uiColor4 & 0x00FF0000) >> 16;
			UInt32 ui3 = (uiColor4 & 0x0000FF00) >> 8;
			UInt32 ui4 =  uiColor4 & 0x000000FF;

			ui1 += b1;
			if (ui1 > 255) ui1 = 255;
			ui2 += b2;
			if (ui2 > 255) ui2 = 255;
			ui3 += b3;
			if (ui3 > 255) ui3 = 255;
			ui4 += b4;
			if (ui4 > 255) ui4 = 255;

			uiColor4 = (ui1 << 24) + (ui2 << 16) + (ui3 << 8) + ui4;
			return uiColor4;
		}

		public static UInt32 Add1(UInt32 uiColor4, byte bValue)
		{
			// Add the value to the first component
			UInt32 ui1 = (uiColor4 & 0xFF000000) >> 24;
			// The target byte is cleared first so that adding the new value back cannot carry into
			// the other bytes.
			uiColor4 &= 0x00FFFFFF;

			ui1 += bValue;
			if (ui1 > 255) ui1 = 255;

			uiColor4 += ui1 << 24;
			return uiColor4;
		}

		public static UInt32 Add2(UInt32 uiColor4, byte bValue)
		{
			// Add the value to the second component
			UInt32 ui2 = (uiColor4 & 0x00FF0000) >> 16;
			uiColor4 &= 0xFF00FFFF;

			ui2 += bValue;
			if (ui2 > 255) ui2 = 255;

			uiColor4 += ui2 << 16;
			return uiColor4;
		}

		public static UInt32 Add3(UInt32 uiColor4, byte bValue)
		{
			// Add the value to the third component
			UInt32 ui3 = (uiColor4 & 0x0000FF00) >> 8;
			uiColor4 &= 0xFFFF00FF;

			ui3 += bValue;
			if (ui3 > 255) ui3 = 255;

			uiColor4 += ui3 << 8;
			return uiColor4;
		}

		public static UInt32 Add4(UInt32 uiColor4, byte bValue)
		{
			// Add the value to the fourth component
			UInt32 ui4 = uiColor4 & 0x000000FF;
			uiColor4 &= 0xFFFFFF00;

			ui4 += bValue;
			if (ui4 > 255) ui4 = 255;

			uiColor4 += ui4;
			return uiColor4;
		}

		/// <summary>
		/// The inputs are not masked, so any value above 255 spills into the next higher byte.
		/// </summary>
		public static UInt32 FromComponents(UInt32 ui1, UInt32 ui2, UInt32 ui3, UInt32 ui4)
		{
			return (ui1 << 24) + (ui2 << 16) + (ui3 << 8) + ui4;
		}

		public static UInt32 Multiply(UInt32 uiColor4, float fValue)
		{
			// Multiply all four components by the value, rounding and clamping each component to 255
			UInt32 ui1 = (uiColor4 & 0xFF000000) >> 24;
			UInt32 ui2 = (uiColor4 & 0x00FF0000) >> 16;
			UInt32 ui3 = (uiColor4 & 0x0000FF00) >> 8;
			UInt32 ui4 =  uiColor4 & 0x000000FF;

			// Adding 0.5 before the cast rounds to the nearest integer. For example, 100 times 1.5
			// is 150.
			ui1 = (UInt32)(ui1 * fValue + 0.5f);
			if (ui1 > 255) ui1 = 255;
			ui2 = (UInt32)(ui2 * fValue + 0.5f);
			if (ui2 > 255) ui2 = 255;
			ui3 = (UInt32)(ui3 * fValue + 0.5f);
			if (ui3 > 255) ui3 = 255;
			ui4 = (UInt32)(ui4 * fValue + 0.5f);
			if (ui4 > 255) ui4 = 255;

			uiColor4 = (ui1 << 24) + (ui2 << 16) + (ui3 << 8) + ui4;
			return uiColor4;
		}

		public static UInt32 Multiply(UInt32 uiColor4, float f1, float f2, float f3, float f4)
		{
			// Multiply each component by a separate value, rounding and clamping each component to 255
			UInt32 ui1 = (uiColor4 & 0xFF000000) >> 24;
			UInt32 ui2 = (uiColor4 & 0x00FF0000) >> 16;
			UInt32 ui3 = (uiColor4 & 0x0000FF00) >> 8;
			UInt32 ui4 =  uiColor4 & 0x000000FF;

			ui1 = (UInt32)(ui1 * f1 + 0.5f);
			if (ui1 > 255) ui1 = 255;
			ui2 = (UInt32)(ui2 * f2 + 0.5f);
			if (ui2 > 255) ui2 = 255;
			ui3 = (UInt32)(ui3 * f3 + 0.5f);
			if (ui3 > 255) ui3 = 255;
			ui4 = (UInt32)(ui4 * f4 + 0.5f);
			if (ui4 > 255) ui4 = 255;

			uiColor4 = (ui1 << 24) + (ui2 << 16) + (ui3 << 8) + ui4;
			return uiColor4;
		}

		public static UInt32 Multiply1(UInt32 uiColor4, float fValue)
		{
			// Multiply the first component by the value
			UInt32 ui1 = (uiColor4 & 0xFF000000) >> 24;
			uiColor4 &= 0x00FFFFFF;

			ui1 = (UInt32)(ui1 * fValue + 0.5f);
			if (ui1 > 255) ui1 = 255;

			uiColor4 += ui1 << 24;
			return uiColor4;
		}

		public static UInt32 Multiply2(UInt32 uiColor4, float fValue)
		{
			// Multiply the second component by the value
			UInt32 ui2 = (uiColor4 & 0x00FF0000) >> 16;
			uiColor4 &= 0xFF00FFFF;

			ui2 = (UInt32)(ui2 * fValue + 0.5f);
			if (ui2 > 255) ui2 = 255;

			uiColor4 += ui2 << 16;
			return uiColor4;
		}

		public static UInt32 Multiply3(UInt32 uiColor4, float fValue)
		{
			// Multiply the third component by the value
			UInt32 ui3 = (uiColor4 & 0x0000FF00) >> 8;
			uiColor4 &= 0xFFFF00FF;

			ui3 = (UInt32)(ui3 * fValue + 0.5f);
			if (ui3 > 255) ui3 = 255;

			uiColor4 += ui3 << 8;
			return uiColor4;
		}

		public static UInt32 Multiply4(UInt32 uiColor4, float fValue)
		{
			// Multiply the fourth component by the value
			UInt32 ui4 = uiColor4 & 0x000000FF;
			uiColor4 &= 0xFFFFFF00;

			ui4 = (UInt32)(ui4 * fValue + 0.5f);
			if (ui4 > 255) ui4 = 255;

			uiColor4 += ui4;
			return uiColor4;
		}

		public static UInt32 Subtract(UInt32 uiColor4, byte bValue)
		{
			// Subtract the value from all four components, clamping each component to 0
			UInt32 ui1 = (uiColor4 & 0xFF000000) >> 24;
			UInt32 ui2 = (uiColor4 & 0x00FF0000) >> 16;
			UInt32 ui3 = (uiColor4 & 0x0000FF00) >> 8;
			UInt32 ui4 =  uiColor4 & 0x000000FF;

			ui1 -= bValue;
			// Unsigned subtraction below zero wraps to a huge value, so any result above 255 means
			// the subtraction underflowed. For example, 5 minus 10 wraps and then becomes 0.
			if (ui1 > 255) ui1 = 0;
			ui2 -= bValue;
			if (ui2 > 255) ui2 = 0;
			ui3 -= bValue;
			if (ui3 > 255) ui3 = 0;
			ui4 -= bValue;
			if (ui4 > 255) ui4 = 0;

			uiColor4 = (ui1 << 24) + (ui2 << 16) + (ui3 << 8) + ui4;
			return uiColor4;
		}

		public static UInt32 Subtract(UInt32 uiColor4, byte b1, byte b2, byte b3, byte b4)
		{
			// Subtract a separate value from each component, clamping each component to 0
			UInt32 ui1 = (uiColor4 & 0xFF000000) >> 24;
			UInt32 ui2 = (uiColor4 & 0x00FF0000) >> 16;
			UInt32 ui3 = (uiColor4 & 0x0000FF00) >> 8;
			UInt32 ui4 =  uiColor4 & 0x000000FF;

			ui1 -= b1;
			if (ui1 > 255) ui1 = 0;
			ui2 -= b2;
			if (ui2 > 255) ui2 = 0;
			ui3 -= b3;
			if (ui3 > 255) ui3 = 0;
			ui4 -= b4;
			if (ui4 > 255) ui4 = 0;

			uiColor4 = (ui1 << 24) + (ui2 << 16) + (ui3 << 8) + ui4;
			return uiColor4;
		}

		public static UInt32 Subtract1(UInt32 uiColor4, byte bValue)
		{
			// Subtract the value from the first component
			UInt32 ui1 = (uiColor4 & 0xFF000000) >> 24;
			uiColor4 &= 0x00FFFFFF;

			ui1 -= bValue;
			if (ui1 > 255) ui1 = 0;

			uiColor4 += ui1 << 24;
			return uiColor4;
		}

		public static UInt32 Subtract2(UInt32 uiColor4, byte bValue)
		{
			// Subtract the value from the second component
			UInt32 ui2 = (uiColor4 & 0x00FF0000) >> 16;
			uiColor4 &= 0xFF00FFFF;

			ui2 -= bValue;
			if (ui2 > 255) ui2 = 0;

			uiColor4 += ui2 << 16;
			return uiColor4;
		}

		public static UInt32 Subtract3(UInt32 uiColor4, byte bValue)
		{
			// Subtract the value from the third component
			UInt32 ui3 = (uiColor4 & 0x0000FF00) >> 8;
			uiColor4 &= 0xFFFF00FF;

			ui3 -= bValue;
			if (ui3 > 255) ui3 = 0;

			uiColor4 += ui3 << 8;
			return uiColor4;
		}

		public static UInt32 Subtract4(UInt32 uiColor4, byte bValue)
		{
			// Subtract the value from the fourth component
			UInt32 ui4 = uiColor4 & 0x000000FF;
			uiColor4 &= 0xFFFFFF00;

			ui4 -= bValue;
			if (ui4 > 255) ui4 = 0;

			uiColor4 += ui4;
			return uiColor4;
		}

		#endregion
	}
}
