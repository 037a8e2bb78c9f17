/*
 * Declares the PCX image format type on top of BFileFormatImage, with a parameterless constructor
 * and private layout definitions. These are a byte-packed header struct, constants sizing its
 * colormap and filler regions, and an enum of the color formats the class distinguishes.
 */
using System.Runtime.InteropServices;

using QUAMERA.HMES.WICImage;

using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace QUAMERA.HMES.FileFormats.Image
{
	/// <summary>
	/// Provides low-level support for PCX files.
	/// 
	/// The PCX files exist in several varieties.
	/// 1) 24-bit Red, Green, Blue.
	/// 2) 8-bit gray scale.
	/// 3) 8-bit color mapped.
	/// 4) 4-bit color mapped.
	/// 5) 16 color CGA.
	/// 6) 4 color CGA.
	/// 7) 2 color mono.
	///	</summary>
	internal class PCX : BFileFormatImage
	{
		public PCX( ) { }


		/// <summary>
		/// Equals the number of single-byte fields baColorMap01 through baColorMap48 in PCXHEADER,
		/// which sit at byte offsets 16 to 63.
		/// </summary>
		private const int COLORMAP_SIZE = 48;
		private const int FILLER_SIZE = 54;

		/// <summary>
		/// Unknown is the first member, so a default-initialized EColorFormat value reads as
		/// Unknown.
		/// </summary>
		private enum EColorFormat { Unknown, Mono, Palette16, Palette256, Color16, Color4096, Grayscale8, RGB24, RGB32 }

		/// <summary>
		/// Pack = 1 stops the marshaller from rounding the size up to a multiple of two, so the
		/// struct spans 75 bytes rather than 76. The offsets follow field order: sWindowXMin at 4,
		/// the colormap from 16, bNumPlanes at 65, sBytesPerLine at 66, sVScreenSize at 72 and
		/// bFiller at 74.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, Pack = 1 )]
		private struct PCXHEADER
		{
			public byte bManufacturer;
			public byte bVersion;
			public byte bEncoding;
			public byte bBitsPerPixel;
			public short sWindowXMin;
			public short sWindowYMin;
			public short sWindowXMax;
			public short sWindowYMax;
			public short sHorzDPI;
			public short sVertDPI;
			/// <summary>
			/// Forty-eight separate byte fields give the colormap a fixed inline span inside the
			/// struct, with no array reference or marshalling attribute.
			/// </summary>
			public byte baColorMap01;
			public byte baColorMap02;
			public byte baColorMap03;
			public byte baColorMap04;
			public byte baColorMap05;
			public byte baColorMap06;
			public byte baColorMap07;
			public byte baColorMap08;
			public byte baColorMap09;
			public byte baColorMap10;
			public byte baColorMap11;
			public byte baColorMap12;
			public byte baColorMap13;
			public byte baColorMap14;
			public byte baColorMap15;
			public byte baColorMap16;
			public byte baColorMap17;
			public byte baColorMap18;
			public byte baColorMap19;
			public byte baColorMap20;
			public byte baColorMap21;
			public byte baColorMap22;
			public byte baColorMap23;
			public byte baColorMap24;
			public byte baColorMap25;
			public byte baColorMap26;
			public byte baColorMap27;
			public byte baColorMap28;
			public byte baColorMap29;
			public byte baColorMap30;
			public byte baColorMap31;
			public byte baColorMap32;
			public byte baColorMap33;
			public byte baColorMap34;
			public byte baColorMap35;
			public byte baColorMap36;
			public byte baColorMap37;
			public byte baColorMap38;
			public byte baColorMap39;
			public byte baColorMap40;
			public byte baColorMap41;
			public byte baColorMap42;
			public byte baColorMap43;
			public byte baColorMap44;
			public byte baColorMap45;
			public byte baColorMap46;
			public byte baColorMap47;
			public byte baColorMap48;
			public byte bReserved;
			public byte bNumPlanes;
			public short sBytesPerLine;
			public short sPaletteInfo;
			public short sHScreenSize;
			public short sVScreenSize;
			public byte bFiller;
		}
	}
}
