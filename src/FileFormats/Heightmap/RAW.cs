/*
 * Reads and writes headerless binary heightmaps. The layout comes from a .hdr file of the same
 * name when one exists; otherwise it is inferred from the file length. Each ImportX or ExportX
 * wrapper fixes the format, which narrows the data type, and then runs the staged import or
 * export. GetProperties and ReadHeaderFile fill size, type, byte order, channels, interleaving and
 * offset. LoadFile copies one channel into a plane buffer and decodes it, and SaveFile encodes the
 * datamap into a plane and writes it into one channel, with zeros elsewhere.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.FileFormats.Heightmap
{
	// RAW: headerless binary heightmap samples (.raw, .r8, .r16, .r32, .r64, .sb).
	//
	// [File Data Start]  FileOffset bytes, then Width x Length samples of ImportDataType/ExportDataType
	//                    in the chosen byte order, rows top to bottom, left to right. With more than
	//                    one channel the samples are either interleaved (one sample of each channel in
	//                    turn) or stored as one plane per channel.
	//
	// An optional header file of the same name with the .hdr extension holds the layout as
	// "KEY value" lines: WIDTH, HEIGHT, DEPTH (bits), DATATYPE, BYTEORDER (L or B), CHANNELS,
	// RECORDBY (PIXEL or CHANNEL), OFFSET and LENGTH (bytes of sample data).
	internal class RAW : BFileFormatBinaryHeader
	{
		/// <summary>
		/// Raw keeps whatever data type was chosen; the other formats limit it to a list of one
		/// sample width. GetProperties replaces Raw with the format of the file extension.
		/// </summary>
		public enum ERAWFormat
		{
			Raw,
			Raw8,
			Raw16,
			Raw32,
			Raw64,
			Sb,
		}

		// Data types offered for each fixed sample width, in list order.
		private static readonly FileLayout.EDataType[] DataTypesR8 = { FileLayout.EDataType.Byte };
		private static readonly FileLayout.EDataType[] DataTypesR16 = { FileLayout.EDataType.Short, FileLayout.EDataType.UShort };
		private static readonly FileLayout.EDataType[] DataTypesR32 = { FileLayout.EDataType.Integer, FileLayout.EDataType.UInteger, FileLayout.EDataType.Single, FileLayout.EDataType.USingle };
		private static readonly FileLayout.EDataType[] DataTypesR64 = { FileLayout.EDataType.Long, FileLayout.EDataType.ULong, FileLayout.EDataType.Double, FileLayout.EDataType.UDouble };
		private static readonly FileLayout.EDataType[] DataTypesSB = { FileLayout.EDataType.SByte };

		/// <summary>
		/// Display names in the same order as the type arrays, so a list position from
		/// DataType_FLtoR16 and its kin matches its name. Static fields are initialized in textual
		/// order, so these must stay below the arrays they read.
		/// </summary>
		public static string[] DataTypesR8List = ToList(DataTypesR8);
		public static string[] DataTypesR16List = ToList(DataTypesR16);
		public static string[] DataTypesR32List = ToList(DataTypesR32);
		public static string[] DataTypesR64List = ToList(DataTypesR64);
		public static string[] DataTypesSBList = ToList(DataTypesSB);

		public const int CHANNELS_MINIMUM = 1;
		public const int CHANNELS_MAXIMUM = 256;

		/// <summary>
		/// Set by each Import or Export wrapper before its stages run.
		/// </summary>
		private ERAWFormat m_eFormat;
		private int m_iChannels;
		private bool m_nIsInterleaved;
		/// <summary>
		/// One-based, like m_iSaveChannel; LoadFile and SaveFile clamp both to 1..Channels before
		/// making them zero-based.
		/// </summary>
		private int m_iLoadChannel;
		private int m_iSaveChannel;

		public RAW()
		{
			m_zParseFileMessage = Resources.zFileFormatsHeightmapRAW_Message_Parse;
			m_zLoadFileMessage = Resources.zFileFormatsHeightmapRAW_Message_Load;
			m_zSaveFileMessage = Resources.zFileFormatsHeightmapRAW_Message_Save;

			m_eFormat = ERAWFormat.Raw;
			m_iChannels = 1;
			m_nIsInterleaved = false;
			m_iLoadChannel = 1;
			m_iSaveChannel = 1;
		}

		#region Properties

		public ERAWFormat Format
		{
			get => m_eFormat;
			set => m_eFormat = value;
		}

		public int Channels
		{
			get => m_iChannels;
			// Out-of-range counts are clamped, not refused: 0 gives 1 and 300 gives 256.
			set => m_iChannels = Math.Max(CHANNELS_MINIMUM, Math.Min(CHANNELS_MAXIMUM, value));
		}

		public bool IsInterleaved
		{
			get => m_nIsInterleaved;
			set => m_nIsInterleaved = value;
		}

		/// <summary>
		/// One-based channel that is loaded.
		/// </summary>
		public int LoadChannel
		{
			get => m_iLoadChannel;
			set => m_iLoadChannel = value;
		}

		/// <summary>
		/// One-based channel that receives the datamap; the other channels are written as zero.
		/// </summary>
		public int SaveChannel
		{
			get => m_iSaveChannel;
			set => m_iSaveChannel = value;
		}

		#endregion

		#region Data type lists

		/// <summary>
		/// These convert between a data type and its position in a fixed-width list. A type missing
		/// from the list maps to the last position, so Integer in the 16-bit list gives 1 (UShort),
		/// and an index out of range gives the last type.
		/// </summary>
		public int DataType_FLtoR16(FileLayout.EDataType eDataType) => IndexOf(DataTypesR16, eDataType);
		public int DataType_FLtoR32(FileLayout.EDataType eDataType) => IndexOf(DataTypesR32, eDataType);
		public int DataType_FLtoR64(FileLayout.EDataType eDataType) => IndexOf(DataTypesR64, eDataType);

		public FileLayout.EDataType DataType_R16toFL(int iIndex) => ItemAt(DataTypesR16, iIndex);
		public FileLayout.EDataType DataType_R32toFL(int iIndex) => ItemAt(DataTypesR32, iIndex);
		public FileLayout.EDataType DataType_R64toFL(int iIndex) => ItemAt(DataTypesR64, iIndex);

		private static string[] ToList(FileLayout.EDataType[] eaDataTypes)
		{
			string[] zaList = new string[eaDataTypes.Length];
			for (int i = 0; i < eaDataTypes.Length; i++)
			{
				zaList[i] = FileLayout.DataTypeList[(int)eaDataTypes[i]];
			}
			return zaList;
		}

		/// <summary>
		/// A type that is not in the list gives its last (unsigned or float) entry.
		/// </summary>
		private static int IndexOf(FileLayout.EDataType[] eaDataTypes, FileLayout.EDataType eDataType)
		{
			int iIndex = System.Array.IndexOf(eaDataTypes, eDataType);
			return iIndex < 0 ? eaDataTypes.Length - 1 : iIndex;
		}

		private static FileLayout.EDataType ItemAt(FileLayout.EDataType[] eaDataTypes, int iIndex)
		{
			if (iIndex < 0 || iIndex >= eaDataTypes.Length)
			{
				iIndex = eaDataTypes.Length - 1;
			}
			return eaDataTypes[iIndex];
		}

		/// <summary>
		/// Bytes in one sample of a data type.
		/// </summary>
		public static int GetSampleSize(FileLayout.EDataType eDataType)
		{
			// Any type not listed, including the 64-bit integer and double types, counts as 8
			// bytes.
			switch (eDataType)
			{
				case FileLayout.EDataType.SByte:
				case FileLayout.EDataType.Byte:
					return 1;
				case FileLayout.EDataType.Short:
				case FileLayout.EDataType.UShort:
					return 2;
				case FileLayout.EDataType.Integer:
				case FileLayout.EDataType.UInteger:
				case FileLayout.EDataType.Single:
				case FileLayout.EDataType.USingle:
					return 4;
				default:
					return 8;
			}
		}

		/// <summary>
		/// The extension is compared in lower case, so .R16 also matches; a missing or unknown
		/// extension gives Raw.
		/// </summary>
		private static ERAWFormat FormatFromExtension(string zFilespec)
		{
			switch ((Extension.GetExtension(zFilespec) ?? string.Empty).ToLower())
			{
				case ".r8": return ERAWFormat.Raw8;
				case ".r16": return ERAWFormat.Raw16;
				case ".r32": return ERAWFormat.Raw32;
				case ".r64": return ERAWFormat.Raw64;
				case ".sb": return ERAWFormat.Sb;
				default: return ERAWFormat.Raw;
			}
		}

		/// <summary>
		/// Raw8 and Sb give Byte. A fixed-width format keeps a type its list holds and otherwise
		/// takes the list's last entry, so Short under Raw32 becomes USingle. Raw keeps any type.
		/// </summary>
		private FileLayout.EDataType DefaultDataType(FileLayout.EDataType eDataType)
		{
			switch (m_eFormat)
			{
				case ERAWFormat.Raw8:
				case ERAWFormat.Sb:
					return FileLayout.EDataType.Byte;
				case ERAWFormat.Raw16:
					return ItemAt(DataTypesR16, IndexOf(DataTypesR16, eDataType));
				case ERAWFormat.Raw32:
					return ItemAt(DataTypesR32, IndexOf(DataTypesR32, eDataType));
				case ERAWFormat.Raw64:
					return ItemAt(DataTypesR64, IndexOf(DataTypesR64, eDataType));
				default:
					return eDataType;
			}
		}

		#endregion

		#region GetProperties

		/// <summary>
		/// Takes the layout from the header file when there is one; otherwise the file is taken as
		/// one channel of the format's data type, as square as its length allows.
		/// </summary>
		public override bool GetProperties(string zFilespec)
		{
			long lFileLength = Filex.GetFileLength(zFilespec);
			if (lFileLength == 0)
			{
				ErrorManager.SetError(Resources.z_File_Error_LengthIsZero);
				return false;
			}
			m_lImportFileLength = lFileLength;

			// Only Raw is refined from the extension, so a format set by ImportR16 and the like is
			// kept.
			if (m_eFormat == ERAWFormat.Raw)
			{
				m_eFormat = FormatFromExtension(zFilespec);
			}
			// This runs after the format is settled; a header's DATATYPE may still replace the
			// type.
			m_eImportDataType = DefaultDataType(m_eImportDataType);

			// A header that does not exist or fails validation is treated as absent, and the
			// layout is then inferred from the file length.
			m_zHeaderFilespec = zFilespec.Change(FileFilter.FileTypeExtension(FileFilter.EFileType.HDR));
			m_nImportDoesHeaderExist = File.Exists(m_zHeaderFilespec) && FileKeyValuePair.Validate(m_zHeaderFilespec);
			ErrorManager.ClearError();

			if (m_nImportDoesHeaderExist)
			{
				if (!ReadHeaderFile(m_zHeaderFilespec))
				{
					return false;
				}
			}
			else
			{
				// This counts the sample groups after the offset. A 20,000-byte file with no
				// offset, 2-byte samples and one channel holds 10,000. Trailing bytes that do not
				// fill a group are dropped, and fewer than 4 groups cannot make a 2 x 2 grid.
				long lSamples = (m_lImportFileLength - m_lFileOffset) / ((long)GetSampleSize(m_eImportDataType) * m_iChannels);
				if (lSamples < 4)
				{
					ErrorManager.SetError(Resources.zFileFormatsHeightmapRAW_Error_DimensionsInvalid);
					return false;
				}
				// The width is the smallest divisor of the sample count that is not below its
				// square root, so the grid uses every sample and is as square as it can be; a count
				// with no such divisor gets the square that fits.
				int iRoot = (int)Math.Sqrt(lSamples);
				// The floor of Math.Sqrt is raised when its successor still squares within the
				// count. With 12 samples the root is 3, which divides 12, giving 3 x 4. With 13,
				// no width from 3 to 6 divides, so the grid is 3 x 4 and one sample is unused.
				// With 10,000 the grid is 100 x 100.
				if ((long)(iRoot + 1) * (iRoot + 1) <= lSamples)
				{
					iRoot++;
				}
				m_iWidth = iRoot;
				for (long lWidth = iRoot; lWidth <= lSamples / 2; lWidth++)
				{
					if (lSamples % lWidth == 0)
					{
						m_iWidth = (int)lWidth;
						break;
					}
				}
				m_iLength = (int)(lSamples / m_iWidth);
			}

			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsHeightmapRAW_Message_Parse, zFilespec));
			return true;
		}

		/// <summary>
		/// Keys are read upper-cased and applied in this order because DEPTH and LENGTH are checked
		/// against the sample size of the data type set just before them. A missing WIDTH or
		/// HEIGHT, or a value below 2, is fatal.
		/// </summary>
		private bool ReadHeaderFile(string zHeaderFilespec)
		{
			FileKeyValuePair cFileKeyValuePair = new FileKeyValuePair();
			if (!cFileKeyValuePair.Read(zHeaderFilespec, FileKeyValuePair.EDelimiter.WhiteSpace, FileKeyValuePair.ECase.Upper))
			{
				ErrorManager.SetError(Resources.z_File_Error_HeaderFileInvalid);
				return false;
			}

			if (!cFileKeyValuePair.Search("WIDTH", out int iWidth, 0) || iWidth < 2)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapRAW_Error_WidthMissing);
				return false;
			}
			if (!cFileKeyValuePair.Search("HEIGHT", out int iLength, 0) || iLength < 2)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapRAW_Error_HeightMissing);
				return false;
			}
			m_iWidth = iWidth;
			m_iLength = iLength;

			if (cFileKeyValuePair.Search("DATATYPE", out string zDataType, null))
			{
				// Enum.TryParse ignores case and also accepts numbers, so IsDefined turns away a
				// number that names no member. A rejected type only logs a warning and the earlier
				// type stays.
				if (Enum.TryParse(zDataType, true, out FileLayout.EDataType eDataType) && Enum.IsDefined(typeof(FileLayout.EDataType), eDataType))
				{
					m_eImportDataType = eDataType;
				}
				else
				{
					Log(Resources.zFileFormatsHeightmapRAW_Error_DataTypeInvalid);
				}
			}

			// A missing DEPTH defaults to the expected bit count and passes; DEPTH 16 with
			// DATATYPE Single (32 bits) fails.
			cFileKeyValuePair.Search("DEPTH", out int iDepth, GetSampleSize(m_eImportDataType) * 8);
			if (iDepth != GetSampleSize(m_eImportDataType) * 8)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapRAW_Error_DepthInvalid);
				return false;
			}

			// L gives Intel and B gives Motorola order, in either case. When the key is absent a
			// warning is logged and the current byte order stays.
			if (cFileKeyValuePair.Search("BYTEORDER", out string zByteOrder, "L"))
			{
				switch (zByteOrder.ToUpper())
				{
					case "L":
						m_eImportByteOrder = FileLayout.EByteOrder.Intel;
						break;
					case "B":
						m_eImportByteOrder = FileLayout.EByteOrder.Motorola;
						break;
					default:
						ErrorManager.SetError(Resources.zFileFormatsHeightmapRAW_Error_ByteOrderInvalid);
						return false;
				}
			}
			else
			{
				Log(Resources.zFileFormatsHeightmapRAW_Error_ByteOrderMissing);
			}

			cFileKeyValuePair.Search("CHANNELS", out int iChannels, 1);
			Channels = iChannels;

			cFileKeyValuePair.Search("RECORDBY", out string zRecordBy, "PIXEL");
			switch (zRecordBy.ToUpper())
			{
				case "PIXEL":
					// PIXEL counts as interleaved only with more than one channel, and it is
					// assumed when RECORDBY is absent.
					m_nIsInterleaved = m_iChannels > 1;
					break;
				case "CHANNEL":
					m_nIsInterleaved = false;
					break;
				default:
					ErrorManager.SetError(Resources.zFileFormatsHeightmapRAW_Error_RecordByInvalid);
					return false;
			}

			cFileKeyValuePair.Search("OFFSET", out int iOffset, 0);
			// The offset must leave at least one byte of the file after it.
			if (iOffset < FILEOFFSET_MINIMUM || iOffset >= m_lImportFileLength)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapRAW_Error_OffsetInvalid);
				return false;
			}
			m_lFileOffset = iOffset;

			// This is computed in long so large grids do not overflow: 512 x 512 Short samples in
			// one channel need 524,288 bytes. A LENGTH key must equal this, and offset plus length
			// must fit in the file.
			long lDataLength = (long)m_iWidth * m_iLength * GetSampleSize(m_eImportDataType) * m_iChannels;
			if (cFileKeyValuePair.Search("LENGTH", out double dLength, lDataLength) && (long)dLength != lDataLength)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapRAW_Error_DataLengthInvalid);
				return false;
			}
			if (m_lFileOffset + lDataLength > m_lImportFileLength)
			{
				ErrorManager.SetError(Resources.zFileFormatsHeightmapRAW_Error_DimensionsInvalid);
				return false;
			}

			return true;
		}

		#endregion

		#region Dialogs, Import and Export

		public bool ShowImportDialog(string zFilespec)
		{
			using (xformImportRAW cXform = new xformImportRAW(this, zFilespec))
			{
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
		{
			using (xformExportRAW cXform = new xformExportRAW(this, zFilespec, cDatamap))
			{
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		public bool ImportRAW(string zFilespec, Datamap cDatamap) => Import(ERAWFormat.Raw, zFilespec, cDatamap);
		public bool ImportR8(string zFilespec, Datamap cDatamap) => Import(ERAWFormat.Raw8, zFilespec, cDatamap);
		public bool ImportR16(string zFilespec, Datamap cDatamap) => Import(ERAWFormat.Raw16, zFilespec, cDatamap);
		public bool ImportR32(string zFilespec, Datamap cDatamap) => Import(ERAWFormat.Raw32, zFilespec, cDatamap);
		public bool ImportR64(string zFilespec, Datamap cDatamap) => Import(ERAWFormat.Raw64, zFilespec, cDatamap);
		public bool ImportSB(string zFilespec, Datamap cDatamap) => Import(ERAWFormat.Sb, zFilespec, cDatamap);

		public bool ExportRAW(string zFilespec, Datamap cDatamap, Colorset cColorset) => Export(ERAWFormat.Raw, zFilespec, cDatamap, cColorset);
		public bool ExportR8(string zFilespec, Datamap cDatamap, Colorset cColorset) => Export(ERAWFormat.Raw8, zFilespec, cDatamap, cColorset);
		public bool ExportR16(string zFilespec, Datamap cDatamap, Colorset cColorset) => Export(ERAWFormat.Raw16, zFilespec, cDatamap, cColorset);
		public bool ExportR32(string zFilespec, Datamap cDatamap, Colorset cColorset) => Export(ERAWFormat.Raw32, zFilespec, cDatamap, cColorset);
		public bool ExportR64(string zFilespec, Datamap cDatamap, Colorset cColorset) => Export(ERAWFormat.Raw64, zFilespec, cDatamap, cColorset);
		public bool ExportSB(string zFilespec, Datamap cDatamap, Colorset cColorset) => Export(ERAWFormat.Sb, zFilespec, cDatamap, cColorset);

		/// <summary>
		/// The format is set before the parse stage so GetProperties coerces the data type to it.
		/// The dialog comes before the size check, so the checked and allocated size is whatever
		/// width and length hold after the dialog.
		/// </summary>
		private bool Import(ERAWFormat eFormat, string zFilespec, Datamap cDatamap)
		{
			m_eFormat = eFormat;

			using (xformFileProgress cXform = new xformFileProgress())
			{
				cXform.dlgMode = xformFileProgress.EMode.ParseFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				if (cXform.ShowDialog() == DialogResult.Abort)
				{
					return false;
				}
			}

			if (!ShowImportDialog(zFilespec))
			{
				return false;
			}

			if (!Dimensions.ValidateDimensions(m_iWidth, m_iLength))
			{
				return false;
			}

			if (!cDatamap.Allocate(m_iWidth, m_iLength))
			{
				MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
				return false;
			}

			using (xformFileProgress cXform = new xformFileProgress())
			{
				cXform.dlgMode = xformFileProgress.EMode.LoadFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				cXform.dlgDatamap = cDatamap;
				return cXform.ShowDialog() == DialogResult.OK;
			}
		}

		private bool Export(ERAWFormat eFormat, string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			m_eFormat = eFormat;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			using (xformFileProgress cXform = new xformFileProgress())
			{
				cXform.dlgMode = xformFileProgress.EMode.SaveFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				cXform.dlgColorset = cColorset;
				cXform.dlgDatamap = cDatamap;
				return cXform.ShowDialog() == DialogResult.OK;
			}
		}

		#endregion

		#region Load and Save

		/// <summary>
		/// The whole plane of width x length x sample size bytes is held in memory and decoded by
		/// LoadBinaryFile, top row first, with the import byte order and type. The size check
		/// covers all channels, so a short file fails before any read.
		/// </summary>
		public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			int iSampleSize = GetSampleSize(m_eImportDataType);
			long lPlaneLength = (long)cDatamap.Width * cDatamap.Length * iSampleSize;
			// Channel 5 of 3 clamps to 3 and reads index 2.
			int iChannel = Math.Max(1, Math.Min(m_iChannels, m_iLoadChannel)) - 1;

			try
			{
				byte[] baPlane = new byte[lPlaneLength];

				using (FileStream cFileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					if (m_lFileOffset + lPlaneLength * m_iChannels > cFileStream.Length)
					{
						ErrorManager.SetError(Resources.zFileFormatsHeightmapRAW_Error_DimensionsInvalid);
						return false;
					}

					if (m_iChannels == 1 || !m_nIsInterleaved)
					{
						// Planes follow one another, so with 256 x 256 Short planes of 131,072
						// bytes, index 1 starts at offset + 131,072.
						cFileStream.Position = m_lFileOffset + iChannel * lPlaneLength;
						ReadFully(cFileStream, baPlane, 0, baPlane.Length);
					}
					else
					{
						// One sample of each channel in turn: keep the chosen channel's bytes.
						byte[] baSamples = new byte[iSampleSize * m_iChannels];
						cFileStream.Position = m_lFileOffset;
						// Each pass reads one group holding every channel's sample and keeps one
						// slice: with 3 channels of 2 bytes at index 1, it reads 6 bytes and
						// copies bytes 2 and 3.
						for (long lIndex = 0; lIndex < lPlaneLength; lIndex += iSampleSize)
						{
							ReadFully(cFileStream, baSamples, 0, baSamples.Length);
							System.Array.Copy(baSamples, iChannel * iSampleSize, baPlane, lIndex, iSampleSize);
						}
					}
				}

				using (BinaryReader cBinaryReader = new BinaryReader(new MemoryStream(baPlane), Encoding.ASCII))
				{
					cDatamap.LoadBinaryFile(cBinaryReader, m_eImportByteOrder, m_eImportDataType, FileLayout.EOrientation.LeftRightTopBottom, cBackgroundWorker);
				}

				// Raw file mode keeps the decoded values without normalizing.
				if (!m_nDoRawFileMode)
				{
					cDatamap.Normalize();
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsHeightmapRAW_EventLog_LoadFileSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}
		}

		/// <summary>
		/// The header, when requested, is written first from the export settings and the current
		/// channel count, interleaving and offset, so it describes the data file that follows. The
		/// datamap is then encoded into one plane in memory before the data file is opened.
		/// </summary>
		public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			int iSampleSize = GetSampleSize(m_eExportDataType);
			int iChannel = Math.Max(1, Math.Min(m_iChannels, m_iSaveChannel)) - 1;

			m_zHeaderFilespec = zFilespec.Change(FileFilter.FileTypeExtension(FileFilter.EFileType.HDR));
			if (m_nExportDoWriteHeader)
			{
				if (!SaveHeaderFile(m_zHeaderFilespec, cDatamap.Width, cDatamap.Length, m_eExportByteOrder, m_eExportDataType, m_nIsInterleaved, m_iChannels, m_lFileOffset))
				{
					return false;
				}
			}

			if (!Filex.CreateFileBackup(zFilespec))
			{
				return false;
			}

			try
			{
				byte[] baPlane;
				using (MemoryStream cMemoryStream = new MemoryStream())
				{
					using (BinaryWriter cPlaneWriter = new BinaryWriter(cMemoryStream, Encoding.ASCII))
					{
						cDatamap.SaveBinaryFile(cPlaneWriter, m_eExportByteOrder, m_eExportDataType, m_eExportFileScale, FileLayout.EOrientation.LeftRightTopBottom, cBackgroundWorker);
						// A cancel during encoding returns before the data file is opened, so it
						// is not written.
						if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
						{
							return false;
						}
						// Flushing before ToArray moves any bytes still buffered in the writer
						// into the MemoryStream.
						cPlaneWriter.Flush();
						baPlane = cMemoryStream.ToArray();
					}
				}

				using (FileStream cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.None))
				{
					// The offset area and the other channels are written as zero.
					cFileStream.Write(new byte[m_lFileOffset], 0, (int)m_lFileOffset);

					if (m_iChannels == 1 || !m_nIsInterleaved)
					{
						byte[] baZero = new byte[baPlane.Length];
						for (int iPlane = 0; iPlane < m_iChannels; iPlane++)
						{
							byte[] baWrite = iPlane == iChannel ? baPlane : baZero;
							cFileStream.Write(baWrite, 0, baWrite.Length);
						}
					}
					else
					{
						// The group buffer is reused and only the chosen slot is overwritten, so
						// the other slots stay zero: 2 channels of 1 byte saved to channel 2 give
						// 0 v1 0 v2.
						byte[] baSamples = new byte[iSampleSize * m_iChannels];
						for (int iIndex = 0; iIndex < baPlane.Length; iIndex += iSampleSize)
						{
							System.Array.Copy(baPlane, iIndex, baSamples, iChannel * iSampleSize, iSampleSize);
							cFileStream.Write(baSamples, 0, baSamples.Length);
						}
					}
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsHeightmapRAW_EventLog_SaveFileSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Write, cException);
				return false;
			}
		}

		/// <summary>
		/// Writes the keys that ReadHeaderFile reads, so a saved file loads back with the same
		/// layout. DATATYPE is the enum name that Enum.TryParse parses, and LENGTH is the same
		/// product of width, height, sample size and channels that ReadHeaderFile checks. One
		/// channel marked PIXEL still reads back as not interleaved.
		/// </summary>
		public bool SaveHeaderFile(string zFilespec, int iWidth, int iLength, FileLayout.EByteOrder eByteOrder, FileLayout.EDataType eDataType, bool nIsInterleaved, int iChannels, long lFileOffset)
		{
			if (!Filex.CreateFileBackup(zFilespec))
			{
				return false;
			}

			try
			{
				using (StreamWriter cStreamWriter = new StreamWriter(new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.None), Encoding.ASCII))
				{
					int iSampleSize = GetSampleSize(eDataType);
					cStreamWriter.WriteLine("WIDTH      " + Convert.ToString(iWidth));
					cStreamWriter.WriteLine("HEIGHT     " + Convert.ToString(iLength));
					cStreamWriter.WriteLine("DEPTH      " + Convert.ToString(iSampleSize * 8));
					cStreamWriter.WriteLine("DATATYPE   " + eDataType.ToString());
					cStreamWriter.WriteLine("BYTEORDER  " + (eByteOrder == FileLayout.EByteOrder.Motorola ? "B" : "L"));
					cStreamWriter.WriteLine("CHANNELS   " + Convert.ToString(iChannels));
					cStreamWriter.WriteLine("RECORDBY   " + (nIsInterleaved ? "PIXEL" : "CHANNEL"));
					cStreamWriter.WriteLine("OFFSET     " + Convert.ToString(lFileOffset));
					cStreamWriter.WriteLine("LENGTH     " + Convert.ToString((long)iWidth * iLength * iSampleSize * iChannels));
				}
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Write, cException);
				return false;
			}
		}

		/// <summary>
		/// Stream.Read may return fewer bytes than asked, so this loops until the count is filled.
		/// End of stream throws EndOfStreamException, which LoadFile reports as a read error.
		/// </summary>
		private static void ReadFully(Stream cStream, byte[] baBuffer, long lOffset, int iCount)
		{
			int iRead = 0;
			while (iRead < iCount)
			{
				int iNow = cStream.Read(baBuffer, (int)lOffset + iRead, iCount - iRead);
				if (iNow <= 0)
				{
					throw new EndOfStreamException();
				}
				iRead += iNow;
			}
		}

		/// <summary>
		/// Records header problems that do not stop the import as warnings.
		/// </summary>
		private static void Log(string zMessage)
		{
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_General, MethodBase.GetCurrentMethod(), zMessage);
		}

		#endregion
	}
}
