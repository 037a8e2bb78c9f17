// Part of the PresentationCore stand-in (see PixelFormat.cs): the system-information page asks WPF what it can
// render. There is no WPF renderer under Mono, so it answers what a machine without one has: tier 0 and no
// pixel shaders.
namespace System.Windows.Media
{
	public static class RenderCapability
	{
		public static int Tier => 0;

		public static bool IsShaderEffectSoftwareRenderingSupported => false;

		public static bool IsPixelShaderVersionSupported(short majorVersionRequested, short minorVersionRequested) => false;
	}
}
