using System;

using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES
{
	/// <summary>
	/// Every method throws ArgumentOutOfRangeException for a bit number outside the width of the
	/// field, for example 0 to 7 for a byte.
	/// </summary>
	internal static class BitField
	{
		#region Methods

		public static byte GetBit(byte bitfield, int bitnumber)
		{
			// Return the masked value of the specified bit
			if (bitnumber < 0 || bitnumber > 7)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			// This returns the bit in its own position rather than 0 or 1. For example, bit 3 set
			// gives 8.
			return (byte)(bitfield & (1 << bitnumber));
		}

		public static UInt16 GetBit(UInt16 bitfield, int bitnumber)
		{
			// Return the masked value of the specified bit
			if (bitnumber < 0 || bitnumber > 15)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			return (UInt16)(bitfield & (1 << bitnumber));
		}

		public static UInt32 GetBit(UInt32 bitfield, int bitnumber)
		{
			// Return the masked value of the specified bit
			if (bitnumber < 0 || bitnumber > 31)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			// For bit 31 the int shift gives a negative mask, but masking with the unsigned field
			// still produces the value 0x80000000.
			return (UInt32)(bitfield & (1 << bitnumber));
		}

		public static byte GetBitBilevel(byte bitfield, int bitnumber)
		{
			// Return 1 if the specified bit is set, otherwise 0
			if (bitnumber < 0 || bitnumber > 7)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			if ((bitfield & (1 << bitnumber)) == 0)
				return 0;

			return 1;
		}

		public static UInt16 GetBitBilevel(UInt16 bitfield, int bitnumber)
		{
			// Return 1 if the specified bit is set, otherwise 0
			if (bitnumber < 0 || bitnumber > 15)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			if ((bitfield & (1 << bitnumber)) == 0)
				return 0;

			return 1;
		}

		public static UInt32 GetBitBilevel(UInt32 bitfield, int bitnumber)
		{
			// Return 1 if the specified bit is set, otherwise 0
			if (bitnumber < 0 || bitnumber > 31)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			if ((bitfield & (1 << bitnumber)) == 0)
				return 0;

			return 1;
		}

		public static bool GetBitBoolean(byte bitfield, int bitnumber)
		{
			// Return true if the specified bit is set
			if (bitnumber < 0 || bitnumber > 7)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			return (bitfield & (1 << bitnumber)) != 0;
		}

		public static bool GetBitBoolean(UInt16 bitfield, int bitnumber)
		{
			// Return true if the specified bit is set
			if (bitnumber < 0 || bitnumber > 15)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			return (bitfield & (1 << bitnumber)) != 0;
		}

		public static bool GetBitBoolean(UInt32 bitfield, int bitnumber)
		{
			// Return true if the specified bit is set
			if (bitnumber < 0 || bitnumber > 31)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			return (bitfield & (1 << bitnumber)) != 0;
		}

		public static void SetBit(ref byte bitfield, int bitnumber, int value)
		{
			// Set the specified bit if the value is 1, otherwise clear the bit
			if (bitnumber < 0 || bitnumber > 7)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			// Only exactly 1 sets the bit; any other value, including 2 or -1, clears it.
			if (value == 1)
			{
				bitfield = (byte)(bitfield | (byte)(1 << bitnumber));
				return;
			}

			bitfield = (byte)(bitfield & ~(1 << bitnumber));
		}

		public static void SetBit(ref byte bitfield, int bitnumber, bool value)
		{
			// Set the specified bit if the value is true, otherwise clear the bit
			if (bitnumber < 0 || bitnumber > 7)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			if (value)
			{
				bitfield = (byte)(bitfield | (byte)(1 << bitnumber));
				return;
			}

			bitfield = (byte)(bitfield & ~(1 << bitnumber));
		}

		public static void SetBit(ref UInt16 bitfield, int bitnumber, int value)
		{
			// Set the specified bit if the value is 1, otherwise clear the bit
			if (bitnumber < 0 || bitnumber > 15)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			if (value == 1)
			{
				bitfield = (UInt16)(bitfield | (UInt16)(1 << bitnumber));
				return;
			}

			bitfield = (UInt16)(bitfield & ~(1 << bitnumber));
		}

		public static void SetBit(ref UInt16 bitfield, int bitnumber, bool value)
		{
			// Set the specified bit if the value is true, otherwise clear the bit
			if (bitnumber < 0 || bitnumber > 15)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			if (value)
			{
				bitfield = (UInt16)(bitfield | (UInt16)(1 << bitnumber));
				return;
			}

			bitfield = (UInt16)(bitfield & ~(1 << bitnumber));
		}

		public static void SetBit(ref UInt32 bitfield, int bitnumber, int value)
		{
			// Set the specified bit if the value is 1, otherwise clear the bit
			if (bitnumber < 0 || bitnumber > 31)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			if (value == 1)
			{
				// An unsigned shift is used because 1 shifted into bit 31 would overflow a signed
				// int.
				bitfield = bitfield | (1u << bitnumber);
				return;
			}

			bitfield = bitfield & ~(1u << bitnumber);
		}

		public static void SetBit(ref UInt32 bitfield, int bitnumber, bool value)
		{
			// Set the specified bit if the value is true, otherwise clear the bit
			if (bitnumber < 0 || bitnumber > 31)
				throw new ArgumentOutOfRangeException(Resources.zBitField_InvalidBitNumber);

			if (value)
			{
				bitfield = bitfield | (1u << bitnumber);
				return;
			}

			bitfield = bitfield & ~(1u << bitnumber);
		}

		#endregion
	}
}
