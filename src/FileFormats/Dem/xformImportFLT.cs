namespace QUAMERA.HMES.FileFormats.Dem
{
	/// <summary>
	/// Shows the FLT file and its size before the import; the header settings were read from its header file.
	/// </summary>
	internal class xformImportFLT : xformFileConfirm
	{
		public xformImportFLT(FLT cFLT, string zFilespec)
			: base("Import FLT", zFilespec, cFLT.Width, cFLT.Length)
		{
		}
	}
}
