namespace QUAMERA.HMES.FileFormats.Mesh
{
	/// <summary>
	/// Confirms the text mesh export of a datamap with the settings already chosen on the TXT object.
	/// </summary>
	internal class xformExportTXT : xformFileConfirm
	{
		public xformExportTXT(TXT cTXT, string zFilespec, Datamap cDatamap)
			: base("Export TXT Mesh", zFilespec, cDatamap.Width, cDatamap.Length)
		{
		}
	}
}
