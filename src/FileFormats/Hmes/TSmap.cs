/*
 * Reads and writes TSmap terrain files. A file is a fixed header followed by rows of 32-bit
 * floats, stored either raw or GZip-compressed. GetProperties checks a file's header and stores
 * the values it reads in the instance fields. LoadFile then relies on those fields: the version
 * picks where the data starts and the compression picks the decoder, so both must describe the
 * file being read. Import runs a parse pass, checks the dimensions, shows the import dialog,
 * allocates the datamap and then loads it, while Export shows the export dialog before saving.
 * SaveFile writes the header from the fields and the datamap, then the rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
#nullable enable
namespace QUAMERA.HMES.FileFormats.Hmes
{
	// TSmap: An HMES file format for terrain images.
	//
	// File version 0100 (256).
	// Header sizeof() = 64 bytes.
	// Width     = int32[4 bytes]  = Number of points wide.
	// Length    = int32[4 bytes]  = Number of points long.
	// FileCompression   = int32[4 bytes]  = 0 (none), 1 (GZip).
	// DataType          = int32[4 bytes]  = 0 (float32).
	// ScaleX    = float32[4 bytes]  = Scale, meters/sample, X dimension.
	// ScaleY    = float32[4 bytes]  = Scale, meters/sample, Y dimension.
	// ScaleH    = float32[4 bytes]  = Scale, meters/sample, H dimension.
	// ===================================================================
	//
	// File version 0200 (512).
	// Header sizeof() = 16480 bytes.
	// Width     = int32[4 bytes]  = Number of points wide.
	// Length    = int32[4 bytes]  = Number of points long.
	// FileCompression   = int32[4 bytes]  = 0 (none), 1 (GZip).
	// DataType          = int32[4 bytes]  = 0 (float32).
	// ScaleX    = float32[4 bytes]  = Scale, meters/sample, X dimension.
	// ScaleY    = float32[4 bytes]  = Scale, meters/sample, Y dimension.
	// ScaleH    = float32[4 bytes]  = Scale, meters/sample, H dimension.
	// Comment   = char[32]  = Fixed length string.
	// Thumbnail = byte[16384]  = Thumbnail of the image.
	// ===================================================================
	//
	// [File Terrain Data Start]
	// Terrain data packed in rows from top to bottom, left to right.
	// All data is float in the range 0.0 to 1.0.
	// [File Terrain Data End]
	//
	// This file format is also stream based so that it can be read in a forward only direction.
	internal class TSmap : BFileFormat
	{
		/// <summary>
		/// Stored as an int32 in the header; GetProperties rejects any stored value outside 0 to 1.
		/// </summary>
		public enum ECompression
		{
			None = 0,
			GZip = 1,
		}

		/// <summary>
		/// Float32 is the only data type, and GetProperties rejects any other stored value.
		/// </summary>
		public enum EDataType
		{
			Float32 = 0,
		}

		public const int COMMENT_LENGTH = 32;
		public const int COMPRESSION_MINIMUM_INT = (int)ECompression.None;
		public const int COMPRESSION_MAXIMUM_INT = (int)ECompression.GZip;
		public const ECompression COMPRESSION_MINIMUM = ECompression.None;
		public const ECompression COMPRESSION_MAXIMUM = ECompression.GZip;
		public const ECompression COMPRESSION_DEFAULT = ECompression.None;
		/// <summary>
		/// Evaluates to 2, the same as the number of entries in CompressionList.
		/// </summary>
		public const int COMPRESSION_COUNT = COMPRESSION_MAXIMUM_INT - COMPRESSION_MINIMUM_INT + 1;
		public const int DATATYPE_MINIMUM_INT = (int)EDataType.Float32;
		public const int DATATYPE_MAXIMUM_INT = (int)EDataType.Float32;
		public const EDataType DATATYPE_MINIMUM = EDataType.Float32;
		public const EDataType DATATYPE_MAXIMUM = EDataType.Float32;
		public const EDataType DATATYPE_DEFAULT = EDataType.Float32;
		/// <summary>
		/// Evaluates to 1, because the minimum and maximum are the same value.
		/// </summary>
		public const int DATATYPE_COUNT = DATATYPE_MAXIMUM_INT - DATATYPE_MINIMUM_INT + 1;

		/// <summary>
		/// Upper limit on the byte length of one row buffer. A row takes width times 4 bytes, and
		/// that product is computed as a long so an oversized width is rejected before the int
		/// multiplication could overflow.
		/// </summary>
		private const long MAX_BYTE_ARRAY_LENGTH = 2147483591L; // 0x7FFFFFC7

		// Header sizes.
		private const int SIZEOF_HEADER_V1 = 64;
		/// <summary>
		/// The version 0100 header holds 16 + 16 ID bytes, 4 version bytes, 16 bytes for four int32
		/// fields and 12 for three floats, which makes 64. Version 0200 adds 32 comment bytes and
		/// 16384 thumbnail bytes, which makes 16480.
		/// </summary>
		private const int SIZEOF_HEADER_V2 = 16480;

		// File ID.
		private const int FILE_ID_LENGTH = 16;
		private const int TYPE_ID_LENGTH = 16;
		/// <summary>
		/// Each ID is stored in a 16-byte field, and GetProperties requires the string read back to
		/// equal these exactly.
		/// </summary>
		private const string FILE_ID_STRING = "TerreSculptor";
		private const string TYPE_ID_STRING = "TSmap";

		// File version number.
		private const int FILE_VERSION_0100 = 256;
		/// <summary>
		/// These are the only two version values GetProperties accepts.
		/// </summary>
		private const int FILE_VERSION_0200 = 512;

		// File properties.
		private const float SCALE_MINIMUM = 1.0f;
		/// <summary>
		/// Applied to each scale after a stored zero has been replaced by 100.
		/// </summary>
		private const float SCALE_MAXIMUM = 65536.0f;
		private const int THUMBNAIL_SIZE = 16384;

		// File properties.
		private int m_iFileVersion;
		private ECompression m_eFileCompression;
		private EDataType m_eDataType;
		private float m_fScaleX;
		private float m_fScaleY;
		private float m_fScaleH;
		private string m_zComment;
		/// <summary>
		/// Starts zeroed. It is replaced by the bytes read from a version 0200 header and refilled
		/// from the datamap before a version 0200 save.
		/// </summary>
		private byte[] m_baThumbnailByteArray = new byte[THUMBNAIL_SIZE];

		/// <summary>
		/// Indexed by ECompression value, with None at 0 and GZip at 1.
		/// </summary>
		public static string[] CompressionList = [
			Resources.zFileFormatsHmesTSmap_Compression_None,
			Resources.zFileFormatsHmesTSmap_Compression_GZip ];

		public TSmap()
		{
			m_zParseFileMessage = Resources.zFileFormatsHmesTSmap_Message_Parse;
			m_zLoadFileMessage = Resources.zFileFormatsHmesTSmap_Message_Load;
			m_zSaveFileMessage = Resources.zFileFormatsHmesTSmap_Message_Save;

			// A new instance saves as version 0200, uncompressed, with zero scales unless the
			// callers change them.
			m_iFileVersion = FILE_VERSION_0200;
			m_iWidth = 0;
			m_iLength = 0;
			m_eFileCompression = ECompression.None;
			m_eDataType = EDataType.Float32;
			m_fScaleX = 0;
			m_fScaleY = 0;
			m_fScaleH = 0;
			m_zComment = "Comment";
		}

		#region File Properties

		public int FileVersion
		{
			get => m_iFileVersion;
			set => m_iFileVersion = value;
		}

		public ECompression FileCompression
		{
			get => m_eFileCompression;
			set => m_eFileCompression = value;
		}

		public float ScaleX
		{
			get => m_fScaleX;
			set => m_fScaleX = value;
		}

		public float ScaleY
		{
			get => m_fScaleY;
			set => m_fScaleY = value;
		}

		public float ScaleH
		{
			get => m_fScaleH;
			set => m_fScaleH = value;
		}

		public string Comment
		{
			get => m_zComment;
			set => m_zComment = value;
		}

		/// <summary>
		/// Converted from the stored bytes on every access.
		/// </summary>
		public Bitmap Thumbnail => Common.ThumbnailByteArrayToBitmap(m_baThumbnailByteArray);

		#endregion File Properties

		// Used by the open files dialog form.
		public override bool GetProperties(string zFilespec)
		{
			// Checks only the header and never reads terrain data. Each failed check sets an error
			// and returns false. Version, comment and thumbnail are stored before the later checks
			// run, so a failed call can leave some fields from this file. Returns true only if
			// IDs, version, dimensions, compression, data type, file size and all three scales
			// pass.
			long lFilesize;
			int iFileVersion;
			int iWidth;
			int iLength;
			int eFileCompression;
			int eDataType;
			float fScaleX;
			float fScaleY;
			float fScaleH;
			FileStream? cFileStream = null;
			try
			{
				cFileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
				lFilesize = cFileStream.Length;
				// Files shorter than 64 bytes are rejected here, so the header reads below cannot
				// run past the end of the stream.
				if (lFilesize == 0)
				{
					ErrorManager.SetError(Resources.z_File_Error_LengthIsZero);
					return false;
				}
				if (lFilesize < SIZEOF_HEADER_V1)
				{
					ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_FileTooShort);
					return false;
				}
				using (BinaryReader cBinaryReader = new BinaryReader(cFileStream, Encoding.ASCII))
				{
					// The reader now owns the stream and closes it when disposed. Clearing the
					// local stops the finally block from disposing it again, while the earlier
					// returns still leave the stream to the finally block.
					cFileStream = null;
					// File ID.
					bool bResult = string.Equals(Binary.ReadString(cBinaryReader, FILE_ID_LENGTH), FILE_ID_STRING);
					if (bResult == false)
					{
						ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadHeaderID);
						return false;
					}
					// File type.
					bResult = string.Equals(Binary.ReadString(cBinaryReader, TYPE_ID_LENGTH), TYPE_ID_STRING);
					if (bResult == false)
					{
						ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadHeaderID);
						return false;
					}
					// File version.
					iFileVersion = cBinaryReader.ReadInt32();
					switch (iFileVersion)
					{
						case FILE_VERSION_0100:
							m_iFileVersion = iFileVersion;
							break;

						case FILE_VERSION_0200:
							m_iFileVersion = iFileVersion;
							break;

						default:
							ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadVersion);
							return false;
					}
					// Properties.
					iWidth = cBinaryReader.ReadInt32();
					iLength = cBinaryReader.ReadInt32();
					eFileCompression = cBinaryReader.ReadInt32();
					eDataType = cBinaryReader.ReadInt32();
					// At this point scale values have been read from the file but have not been validated.
					fScaleX = cBinaryReader.ReadSingle();
					fScaleY = cBinaryReader.ReadSingle();
					fScaleH = cBinaryReader.ReadSingle();
					// Only version 0200 carries a comment and thumbnail. For 0100 the fields keep
					// whatever they held before.
					if (iFileVersion == FILE_VERSION_0200)
					{
						m_zComment = Binary.ReadString(cBinaryReader, COMMENT_LENGTH);
						m_baThumbnailByteArray = cBinaryReader.ReadBytes(THUMBNAIL_SIZE);
					}
				}
				// Checked after the reader is closed, using the locals read above.
				if (iWidth is < Dimensions.DIMENSION_MINIMUM or > Dimensions.DIMENSION_MAXIMUM)
				{
					ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadDimension);
					return false;
				}
				m_iWidth = iWidth;
				if (iLength is < Dimensions.DIMENSION_MINIMUM or > Dimensions.DIMENSION_MAXIMUM)
				{
					ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadDimension);
					return false;
				}
				m_iLength = iLength;
				if (eFileCompression < COMPRESSION_MINIMUM_INT)
				{
					ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadCompression);
					return false;
				}
				if (eFileCompression > COMPRESSION_MAXIMUM_INT)
				{
					ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadCompression);
					return false;
				}
				m_eFileCompression = (ECompression)eFileCompression;
				// Only an uncompressed file has a predictable size: header plus width × length × 4
				// bytes. For example, 1025 × 1025 needs 4,202,500 data bytes, so a version 0200
				// file must be exactly 4,218,980 bytes. GZip files skip this check because their
				// size depends on the data.
				if (m_eFileCompression == ECompression.None)
				{
					// Cast to long before multiplying, so large dimensions cannot overflow int.
					long lFilesizeRequired = (long)iWidth * iLength * 4L;
					if (iFileVersion == FILE_VERSION_0100)
					{
						if (SIZEOF_HEADER_V1 + lFilesizeRequired != lFilesize)
						{
							ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadFileSize);
							return false;
						}
					}
					if (iFileVersion == FILE_VERSION_0200)
					{
						if (SIZEOF_HEADER_V2 + lFilesizeRequired != lFilesize)
						{
							ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadFileSize);
							return false;
						}
					}
				}
				if (eDataType != DATATYPE_MINIMUM_INT)
				{
					ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadDataType);
					return false;
				}
				m_eDataType = (EDataType)eDataType;
				// A stored scale of 0 is taken as 100 before the range check, so a zero scale
				// reads as 100 instead of failing.
				if (fScaleX == 0)
				{
					fScaleX = 100.0f;
				}
				if (fScaleX < SCALE_MINIMUM || fScaleX > SCALE_MAXIMUM)
				{
					ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadScale);
					return false;
				}
				m_fScaleX = fScaleX;
				if (fScaleY == 0)
				{
					fScaleY = 100.0f;
				}
				if (fScaleY < SCALE_MINIMUM || fScaleY > SCALE_MAXIMUM)
				{
					ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadScale);
					return false;
				}
				m_fScaleY = fScaleY;
				if (fScaleH == 0)
				{
					fScaleH = 100.0f;
				}
				if (fScaleH < SCALE_MINIMUM || fScaleH > SCALE_MAXIMUM)
				{
					ErrorManager.SetError(Resources.zFileFormatsHmesTSmap_Error_BadScale);
					return false;
				}
				m_fScaleH = fScaleH;
				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(),
					Stringx.JoinWithSpace(Resources.zFileFormatsHmesTSmap_EventLog_GetPropertiesSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				// Any I/O or read exception, including an unexpected end of stream, is reported
				// here as a read error.
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}
			finally
			{
				// Runs only if the stream was never handed to a reader.
				if (cFileStream != null)
					cFileStream.Dispose();
			}
		}

		/// <summary>
		/// Returns false only on Cancel; any other dialog result counts as accepted.
		/// </summary>
		public bool ShowImportDialog(string zFilespec)
		{
			using xformImportTSmap cIXform = new();
			cIXform.dlgFilespec = zFilespec;
			cIXform.dlgTSmap = this;
			if (cIXform.ShowDialog() == DialogResult.Cancel)
				return false;
			return true;
		}

		public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
		{
			using xformExportTSmap cXform = new();
			cXform.dlgDatamap = cDatamap;
			cXform.dlgFilespec = zFilespec;
			cXform.dlgTSmap = this;
			if (cXform.ShowDialog() == DialogResult.Cancel)
				return false;
			return true;
		}

		/// <summary>
		/// The scales are stored before this instance is handed to the export dialog. Returns true
		/// only if the save progress dialog closes with OK.
		/// </summary>
		public bool Export(string zFilespec, Datamap cDatamap, float fScaleX, float fScaleY, float fScaleH)
		{
			m_fScaleX = fScaleX;
			m_fScaleY = fScaleY;
			m_fScaleH = fScaleH;
			if (!ShowExportDialog(zFilespec, cDatamap))
				return false;
			using xformFileProgress cIXform = new();
			cIXform.dlgMode = xformFileProgress.EMode.SaveFile;
			cIXform.dlgBFileFormat = this;
			cIXform.dlgFilespec = zFilespec;
			cIXform.dlgColorset = null;
			cIXform.dlgDatamap = cDatamap;
			if (cIXform.ShowDialog() == DialogResult.OK)
				return true;
			return false;
		}

		public bool Import(string zFilespec, Datamap cDatamap)
		{
			using (xformFileProgress cXform = new())
			{
				cXform.dlgMode = xformFileProgress.EMode.ParseFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				// Only Abort stops the import here; any other result moves on to the dimension
				// check.
				if (cXform.ShowDialog() == DialogResult.Abort)
					return false;
			}
			if (Dimensions.ValidateDimensions(Width, Length) == false)
				return false;
			if (!ShowImportDialog(zFilespec))
				return false;
			// Width and Length come from this instance after the parse pass, so the datamap
			// matches the file's dimensions.
			if (!cDatamap.Allocate(Width, Length))
			{
				MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
				return false;
			}
			using xformFileProgress cIXform = new();
			cIXform.dlgMode = xformFileProgress.EMode.LoadFile;
			cIXform.dlgBFileFormat = this;
			cIXform.dlgFilespec = zFilespec;
			cIXform.dlgDatamap = cDatamap;
			if (cIXform.ShowDialog() == DialogResult.OK)
				return true;
			return false;
		}

		/// <summary>
		/// Fills an already allocated datamap row by row, top to bottom, with Width floats per row.
		/// m_iFileVersion sets the data offset and m_eFileCompression chooses the decoder, so both
		/// must describe the file, as they do after GetProperties succeeds.
		/// </summary>
		public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec))
				return false;
			if (Datamap.IsNullOrEmpty(cDatamap))
				return false;
			// Takes its dimensions from the datamap, not from the header fields.
			FileInfo.SetFileInfo(cDatamap.Width, cDatamap.Length, FileInfo.EFileType.Float32);
			FileStream? cFileStream = null;
			try
			{
				cFileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
				switch (m_eFileCompression)
				{
					case ECompression.None:
						{
							using BinaryReader cBinaryReader = new BinaryReader(cFileStream, Encoding.ASCII);
							// Version 0100 data starts at byte 64; every other version starts at
							// byte 16480.
							if (m_iFileVersion == FILE_VERSION_0100)
								cBinaryReader.BaseStream.Position = SIZEOF_HEADER_V1;
							else
								cBinaryReader.BaseStream.Position = SIZEOF_HEADER_V2;
							for (int iY = 0; iY < cDatamap.Length; iY++)
							{
								for (int iX = 0; iX < cDatamap.Width; iX++)
									cDatamap.Array[iY][iX] = cBinaryReader.ReadSingle();
								BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY, cDatamap.Length, Resources.zFileLoadSave_LoadingData);
							}
							break;
						}

					case ECompression.GZip:
						{
							// Row buffer limit. For example, a width of 4097 needs a 16,388-byte
							// buffer, far under the limit.
							if (cDatamap.Width * 4L > MAX_BYTE_ARRAY_LENGTH)
								return false;
							int iBufferSize = cDatamap.Width * 4;
							byte[] baBuffer;
							try
							{
								baBuffer = new byte[iBufferSize];
							}
							catch
							{
								ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
								return false;
							}
							// The position is set before the GZipStream wraps the file stream, so
							// decompression starts at the first data byte.
							if (m_iFileVersion == FILE_VERSION_0100)
								cFileStream.Position = SIZEOF_HEADER_V1;
							else
								cFileStream.Position = SIZEOF_HEADER_V2;
							BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length);
							using GZipStream cGZipStream = new GZipStream(cFileStream, CompressionMode.Decompress);
							for (int iY = 0; iY < cDatamap.Length; iY++)
							{
								int iRead = 0;
								// GZipStream.Read may return fewer bytes than asked, so the loop
								// repeats until the row is full. A zero count, meaning the
								// compressed data has ended, ends the loop.
								while (iRead < iBufferSize)
								{
									int iCount = cGZipStream.Read(baBuffer, iRead, iBufferSize - iRead);
									if (iCount == 0)
										break;
									iRead += iCount;
								}
								// Copies raw bytes into the float row, taking each 4 bytes as one
								// float in machine byte order.
								Buffer.BlockCopy(baBuffer, 0, cDatamap.Array[iY], 0, cDatamap.Width * 4);
								BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
							}
							break;
						}
				}
				// Runs after either decoder, so both paths get the same treatment.
				cDatamap.Clamp();
				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(),
					Stringx.JoinWithSpace(Resources.zFileFormatsHmesTSmap_EventLog_FileLoadSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}
			finally
			{
				if (cFileStream != null)
					cFileStream.Dispose();
			}
		}

		public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec))
				return false;
			if (Datamap.IsNullOrEmpty(cDatamap))
				return false;
			// Saving stops before the target is opened if the backup step reports failure.
			if (Filex.CreateFileBackup(zFilespec) == false)
				return false;
			FileStream? cFileStream = null;
			try
			{
				// FileMode.Create truncates an existing file, so the new contents replace it
				// entirely.
				cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
				bool bCancelled = false;
				using (BinaryWriter cBinaryWriter = new BinaryWriter(cFileStream, Encoding.ASCII))
				{

					// Identifier.
					Binary.WriteString(cBinaryWriter, FILE_ID_STRING, FILE_ID_LENGTH);
					Binary.WriteString(cBinaryWriter, TYPE_ID_STRING, TYPE_ID_LENGTH);
					// The field order matches what GetProperties reads back.
					cBinaryWriter.Write(m_iFileVersion);
					// Properties.
					cBinaryWriter.Write(cDatamap.Width);
					cBinaryWriter.Write(cDatamap.Length);
					cBinaryWriter.Write((int)m_eFileCompression);
					cBinaryWriter.Write((int)m_eDataType);
					cBinaryWriter.Write(m_fScaleX);
					cBinaryWriter.Write(m_fScaleY);
					cBinaryWriter.Write(m_fScaleH);
					// A version 0100 header ends at 64 bytes, which matches the offset LoadFile
					// seeks to for that version.
					if (m_iFileVersion == FILE_VERSION_0200)
					{
						Binary.WriteString(cBinaryWriter, m_zComment, COMMENT_LENGTH);
						// The thumbnail is rebuilt from the datamap, so the stored preview matches
						// the saved data.
						Common.ThumbnailDatamapToByteArray(cDatamap, m_baThumbnailByteArray);
						cBinaryWriter.Write(m_baThumbnailByteArray);
					}
					switch (m_eFileCompression)
					{
						case ECompression.None:
							{
								for (int iY = 0; iY < cDatamap.Length; iY++)
								{
									for (int iX = 0; iX < cDatamap.Width; iX++)
									{
										float fPoint = cDatamap.Array[iY][iX];
										cBinaryWriter.Write((float)fPoint);
									}
									BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY, cDatamap.Length, Resources.zFileLoadSave_SavingData);
									// Checked once per row, and only in the uncompressed path.
									if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
									{
										bCancelled = true;
										break;
									}
								}
								cBinaryWriter.Flush();
								break;
							}

						case ECompression.GZip:
							{
								// Same row buffer limit as loading, with width times 4 bytes
								// computed as a long.
								if (cDatamap.Width * 4L > MAX_BYTE_ARRAY_LENGTH)
									return false;
								int iBufferSize = cDatamap.Width * 4;
								byte[] baBuffer;
								try
								{
									baBuffer = new byte[iBufferSize];
								}
								catch
								{
									ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
									return false;
								}
								BackgroundWorkerProgress.Report.SetReportProgressInterval(cDatamap.Length);
								using GZipStream cGZipStream = new GZipStream(cFileStream, CompressionMode.Compress);
								for (int iY = 0; iY < cDatamap.Length; iY++)
								{
									// Copies the float row into bytes in machine byte order, the
									// inverse of the copy LoadFile uses.
									Buffer.BlockCopy(cDatamap.Array[iY], 0, baBuffer, 0, iBufferSize);
									cGZipStream.Write(baBuffer, 0, iBufferSize);
									BackgroundWorkerProgress.Report.ReportProgress(iY, cBackgroundWorker);
								}
								break;
							}
					}
				}
				// The delete runs after the writer has been disposed, so the file is closed. A
				// cancelled save leaves no partial file and returns false.
				if (bCancelled)
				{
					File.Delete(zFilespec);
					return false;
				}
				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(),
					Stringx.JoinWithSpace(Resources.zFileFormatsHmesTSmap_EventLog_FileSaveSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				// Any exception while writing is reported as a write error, and the partly written
				// file stays on disk.
				ErrorManager.SetError(Resources.z_File_Error_Write, cException);
				return false;
			}
			finally
			{
				if (cFileStream != null)
					cFileStream.Dispose();
			}
		}
	}
}
