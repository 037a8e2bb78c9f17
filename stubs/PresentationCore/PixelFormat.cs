// Stand-in for WPF's PresentationCore, which Mono does not ship. The program is compiled against the real
// reference assembly; at run time under Mono this assembly is loaded in its place so that the program's
// classes that hold a WPF value in a field (the image formats keep the WIC pixel format of a file they read)
// can be loaded at all. It holds only those types. WIC imaging itself is not rebuilt: a path that calls into
// WPF still fails here, and the other paths (GDI+, LibPNG, LibTIFF) run.
namespace System.Windows.Media
{
	public struct PixelFormat
	{
	}
}
