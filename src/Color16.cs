using System;

namespace QUAMERA.HMES
{
	internal class Color16
	{
		#region Methods

		/// <summary>
		/// Bit 15 of the 1555 value is ignored.
		/// </summary>
		public static void Color1555ToRGB(UInt16 usColor1555, out byte bRed, out byte bGreen, out byte bBlue)
		{
			// Extract the 5-bit red, green and blue components
			int iRed   = usColor1555 & 0x7C00;
			int iGreen = usColor1555 & 0x03E0;
			int iBlue  = usColor1555 & 0x001F;

			iRed   >>= 10;
			iGreen >>= 5;

			// Scale the components to 8 bits
			iRed   *= 8;
			iGreen *= 8;
			iBlue  *= 8;

			bRed   = (byte)iRed;
			bGreen = (byte)iGreen;
			bBlue  = (byte)iBlue;
		}

		public static void Color565ToRGB(UInt16 usColor565, out byte bRed, out byte bGreen, out byte bBlue)
		{
			// Extract the 5-bit red, 6-bit green and 5-bit blue components
			int iRed   = usColor565 & 0xF800;
			int iGreen = usColor565 & 0x07E0;
			int iBlue  = usColor565 & 0x001F;

			iRed   >>= 11;
			iGreen >>= 5;

			// Scale the components to 8 bits
			iRed   *= 8;
			// The 6-bit green is multiplied by 4, so a green of 63 becomes 252.
			iGreen *= 4;
			iBlue  *= 8;

			bRed   = (byte)iRed;
			bGreen = (byte)iGreen;
			bBlue  = (byte)iBlue;
		}

		public Color16()
		{
		}

		#endregion
	}
}
