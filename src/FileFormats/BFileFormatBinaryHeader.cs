/*
 * Extends the binary settings with companion files read or written beside the data: a header, a
 * projection and a world file. Their paths and the flags saying whether each existed on import
 * start as null and false and are exposed read-only, so only this class and its derived classes
 * fill them in. Whether to write a header on export starts from Settings and can be changed per
 * instance.
 */
namespace QUAMERA.HMES.FileFormats
{
	// this is the base class to all binary with header file format classes

	class BFileFormatBinaryHeader : BFileFormatBinary
	{
		protected string m_zHeaderFilespec;
		protected string m_zProjectionFilespec;
		protected string m_zWorldFilespec;

		protected bool m_nImportDoesHeaderExist;
		protected bool m_nImportDoesProjectionExist;
		protected bool m_nImportDoesWorldExist;

		protected bool m_nExportDoWriteHeader;

		public BFileFormatBinaryHeader()
		{
			m_zHeaderFilespec = null;
			m_zProjectionFilespec = null;
			m_zWorldFilespec = null;

			m_nImportDoesHeaderExist = false;
			m_nImportDoesProjectionExist = false;
			m_nImportDoesWorldExist = false;

			m_nExportDoWriteHeader = Settings.Export.Heightmap.DoWriteHeaderFile;
		}

		public string HeaderFilespec
		{
			get { return m_zHeaderFilespec; }
		}

		public string ProjectionFilespec
		{
			get { return m_zProjectionFilespec; }
		}

		public string WorldFilespec
		{
			get { return m_zWorldFilespec; }
		}

		public bool ImportDoesHeaderExist
		{
			get { return m_nImportDoesHeaderExist; }
		}

		public bool ImportDoesProjectionExist
		{
			get { return m_nImportDoesProjectionExist; }
		}

		public bool ImportDoesWorldExist
		{
			get { return m_nImportDoesWorldExist; }
		}

		public bool ExportDoWriteHeader
		{
			get { return m_nExportDoWriteHeader; }
			set { m_nExportDoWriteHeader = value; }
		}
	}
}
