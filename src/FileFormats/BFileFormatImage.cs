/*
 * Adds to the base format settings the image library to use and which color component is taken on
 * import and on export; both color sources are copied from the RGB8 settings when an instance is
 * constructed.
 */
namespace QUAMERA.HMES.FileFormats
{
	// this is the base class to all image file format classes

	class BFileFormatImage : BFileFormat
	{
		public enum EImageAPI
		{
			GDI,
			LIB,
			WIC,
		}

		/// <summary>
		/// Set by a field initializer to WIC, not from Settings.
		/// </summary>
		protected EImageAPI m_eImageAPI = EImageAPI.WIC;

		protected ColorComponents.EColorComponent m_eImportColorSource;
		protected ColorComponents.EColorComponent m_eExportColorSource;

		public BFileFormatImage()
		{
			m_eImportColorSource = Settings.Import.Image.SourceRGB8;
			m_eExportColorSource = Settings.Export.Image.SourceRGB8;
		}

		public EImageAPI ImageAPIToUse
		{
			get { return m_eImageAPI; }
			set { m_eImageAPI = value; }
		}

		public ColorComponents.EColorComponent ImportColorSource
		{
			get { return m_eImportColorSource; }
			set { m_eImportColorSource = value; }
		}

		public ColorComponents.EColorComponent ExportColorSource
		{
			get { return m_eExportColorSource; }
			set { m_eExportColorSource = value; }
		}
	}
}
