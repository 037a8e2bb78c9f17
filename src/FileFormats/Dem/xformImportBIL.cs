namespace QUAMERA.HMES.FileFormats.Dem
{
	/// <summary>
	/// Shows the BIL file and its size before the import; the header settings were read from its header files.
	/// </summary>
	internal class xformImportBIL : xformFileConfirm
	{
		public xformImportBIL(BIL cBIL, string zFilespec)
			: base("Import BIL", zFilespec, cBIL.Width, cBIL.Length)
		{
		}
	}
}
