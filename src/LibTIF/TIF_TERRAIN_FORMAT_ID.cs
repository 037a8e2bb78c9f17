namespace QUAMERA.HMES.LibTIF
{
	/// <summary>
	/// Pixel format identifiers for terrain tiles read through Image.
	/// </summary>
	internal static class TIF_TERRAIN_FORMAT_ID
	{
		/// <summary>
		/// A file whose samples match none of the readable formats.
		/// </summary>
		public const Image.ETifFormat FORMAT_INVALID = Image.ETifFormat.Unknown;
	}
}
