namespace QUAMERA.HMES.FileFormats.Heightmap
{
	/// <summary>
	/// Confirms the PNM export of a datamap with the format settings already chosen on the PNM object.
	/// </summary>
	internal class xformExportPNM : xformFileConfirm
	{
		public xformExportPNM(PNM cPNM, string zFilespec, Datamap cDatamap)
			: base("Export PNM", zFilespec, cDatamap.Width, cDatamap.Length)
		{
		}
	}
}
