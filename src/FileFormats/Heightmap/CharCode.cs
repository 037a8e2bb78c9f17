namespace QUAMERA.HMES.FileFormats.Heightmap
{
	/// <summary>
	/// ASCII codes of the characters the text headers of the PNM formats are built from.
	/// </summary>
	internal static class CharCode
	{
		public const byte SPACE = 0x20;
		public const byte NUMBER_SIGN = 0x23;
	}
}
