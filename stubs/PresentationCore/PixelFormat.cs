// Stand-in for WPF's PresentationCore, which Mono does not ship. The program is compiled against the real
// reference assembly; at run time under Mono this assembly is loaded in its place. It holds only what the program
// calls: the WIC pixel format the image formats keep, the render-capability query, and the PNG decoding of the
// program's WIC reading (Imaging.cs). The rest of WIC imaging is not rebuilt: a path that calls other WPF members
// still fails here, and the other paths (GDI+, LibPNG, LibTIFF) run.
namespace System.Windows.Media
{
	public struct PixelFormat
	{
		readonly string m_zName;

		internal PixelFormat(string zName) { m_zName = zName; }

		public static bool operator ==(PixelFormat left, PixelFormat right) => left.m_zName == right.m_zName;

		public static bool operator !=(PixelFormat left, PixelFormat right) => !(left == right);
	}

	/// <summary>The formats the program compares a decoded image's format with (WICImage Datamapx.CopyBitmapSourceToDatamap, Common.GetImageProperties).</summary>
	public static class PixelFormats
	{
		public static PixelFormat Default => new PixelFormat(nameof(Default));
		public static PixelFormat BlackWhite => new PixelFormat(nameof(BlackWhite));
		public static PixelFormat Gray2 => new PixelFormat(nameof(Gray2));
		public static PixelFormat Gray4 => new PixelFormat(nameof(Gray4));
		public static PixelFormat Gray8 => new PixelFormat(nameof(Gray8));
		public static PixelFormat Gray16 => new PixelFormat(nameof(Gray16));
		public static PixelFormat Gray32Float => new PixelFormat(nameof(Gray32Float));
		public static PixelFormat Indexed1 => new PixelFormat(nameof(Indexed1));
		public static PixelFormat Indexed2 => new PixelFormat(nameof(Indexed2));
		public static PixelFormat Indexed4 => new PixelFormat(nameof(Indexed4));
		public static PixelFormat Indexed8 => new PixelFormat(nameof(Indexed8));
		public static PixelFormat Cmyk32 => new PixelFormat(nameof(Cmyk32));
		public static PixelFormat Bgr555 => new PixelFormat(nameof(Bgr555));
		public static PixelFormat Bgr565 => new PixelFormat(nameof(Bgr565));
		public static PixelFormat Bgr101010 => new PixelFormat(nameof(Bgr101010));
		public static PixelFormat Bgr24 => new PixelFormat(nameof(Bgr24));
		public static PixelFormat Bgr32 => new PixelFormat(nameof(Bgr32));
		public static PixelFormat Bgra32 => new PixelFormat(nameof(Bgra32));
		public static PixelFormat Pbgra32 => new PixelFormat(nameof(Pbgra32));
		public static PixelFormat Prgba64 => new PixelFormat(nameof(Prgba64));
		public static PixelFormat Prgba128Float => new PixelFormat(nameof(Prgba128Float));
		public static PixelFormat Rgb24 => new PixelFormat(nameof(Rgb24));
		public static PixelFormat Rgb48 => new PixelFormat(nameof(Rgb48));
		public static PixelFormat Rgb128Float => new PixelFormat(nameof(Rgb128Float));
		public static PixelFormat Rgba64 => new PixelFormat(nameof(Rgba64));
		public static PixelFormat Rgba128Float => new PixelFormat(nameof(Rgba128Float));
	}
}
