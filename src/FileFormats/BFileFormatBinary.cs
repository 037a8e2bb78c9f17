/*
 * Carries the settings every binary heightmap format shares: a byte offset to the data, the byte
 * order and data type used on import and on export, and an export file scale. The byte orders and
 * data types are copied from Settings when an instance is constructed, so each instance keeps its
 * own values and later setter calls change only that instance.
 */
using QUAMERA.HMES.FileScale;

namespace QUAMERA.HMES.FileFormats
{
	// this is the base class to all binary file format classes

	class BFileFormatBinary : BFileFormat
	{
		/// <summary>
		/// Byte bounds for FileOffset; the setter stores any value as given, so callers compare
		/// against these.
		/// </summary>
		public const long FILEOFFSET_MINIMUM = 0;
		public const long FILEOFFSET_MAXIMUM = 65536;

		protected long m_lFileOffset;
		protected FileLayout.EByteOrder m_eImportByteOrder;
		protected FileLayout.EDataType m_eImportDataType;
		/// <summary>
		/// Has no public setter; it stays 0 until code in this class or a derived one assigns it.
		/// </summary>
		protected long m_lImportFileLength;

		protected FileLayout.EByteOrder m_eExportByteOrder;
		protected FileLayout.EDataType m_eExportDataType;
		protected FileScale.Common.EFileScale m_eExportFileScale;

		public BFileFormatBinary()
		{
			m_lFileOffset = FILEOFFSET_MINIMUM;
			m_eImportByteOrder = Settings.Import.Heightmap.ByteOrder;
			m_eImportDataType = Settings.Import.Heightmap.DataType;
			m_lImportFileLength = 0;

			m_eExportByteOrder = Settings.Export.Heightmap.ByteOrder;
			m_eExportDataType = Settings.Export.Heightmap.DataType;
			m_eExportFileScale = FileScale.Common.EFileScale.Normal;
		}

		public long FileOffset
		{
			get { return m_lFileOffset; }
			set { m_lFileOffset = value; }
		}

		public FileLayout.EByteOrder ImportByteOrder
		{
			get { return m_eImportByteOrder; }
			set { m_eImportByteOrder = value; }
		}

		public FileLayout.EDataType ImportDataType
		{
			get { return m_eImportDataType; }
			set { m_eImportDataType = value; }
		}

		public long ImportFileLength
		{
			get { return m_lImportFileLength; }
		}

		public FileLayout.EByteOrder ExportByteOrder
		{
			get { return m_eExportByteOrder; }
			set { m_eExportByteOrder = value; }
		}

		public FileLayout.EDataType ExportDataType
		{
			get { return m_eExportDataType; }
			set { m_eExportDataType = value; }
		}

		public FileScale.Common.EFileScale ExportFileScale
		{
			get { return m_eExportFileScale; }
			set { m_eExportFileScale = value; }
		}
	}
}
