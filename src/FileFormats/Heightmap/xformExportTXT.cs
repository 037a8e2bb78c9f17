namespace QUAMERA.HMES.FileFormats.Heightmap
{
	/// <summary>
	/// Confirms the text export of a datamap with the settings already chosen on the TXT object.
	/// </summary>
	internal class xformExportTXT : xformFileConfirm
	{
		public xformExportTXT(TXT cTXT, string zFilespec, Datamap cDatamap)
			: base("Export TXT", zFilespec, cDatamap.Width, cDatamap.Length)
		{
		}
	}
}
