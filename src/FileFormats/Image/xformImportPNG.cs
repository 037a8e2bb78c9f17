namespace QUAMERA.HMES.FileFormats.Image
{
	/// <summary>
	/// Shows the PNG file and its size before the import.
	/// </summary>
	internal class xformImportPNG : xformFileConfirm
	{
		public xformImportPNG(PNG cPNG, string zFilespec)
			: base("Import PNG", zFilespec, cPNG.Width, cPNG.Length)
		{
		}
	}
}
