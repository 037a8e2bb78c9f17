/*
 * Converts between Truevision TGA files and a Datamap of float values, and also writes a Bitmap as
 * TGA. Import runs a parse pass and the import dialog, allocates the Datamap at the parsed size,
 * then LoadFile reparses the header, unpacks the color map and pixels, decoding run-length packets
 * when compressed, and reduces each pixel to one float. Export shows its dialog, then SaveFile
 * scales values into a top-row-first buffer that WriteFile lays out with the header and, for
 * version 2, the extension area and footer. Color format, version, orientation and extension
 * strings are state shared between parsing and saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.FileScale.Common;

namespace QUAMERA.HMES.FileFormats.Image
{
	// TGA: the Truevision targa image.
	//
	// Header (18 bytes, little-endian): ID length, color map type, image type (1 color mapped,
	// 2 true color, 3 grayscale, +8 run-length encoded), color map first index, length and entry
	// bits, x and y origin, width, height, pixel bits, descriptor (alpha bits, bit 4 right to left,
	// bit 5 top to bottom). Then the image ID, the color map and the pixels. Version 2 files end with
	// a 495-byte extension area and the 26-byte footer "TRUEVISION-XFILE.".
	internal class TGA : BFileFormatImage
	{
		/// <summary>
		/// Pixel layouts this class reads and writes; BitsPerPixel gives each one's size, and
		/// ParseHeader picks one from the header's image type and pixel bits.
		/// </summary>
		public enum ETGAColorFormat
		{
			CMap8Pal24,
			Grayscale8,
			Grayscale16,
			Grayscale32,
			/// <summary>
			/// RGB15 packs five bits each of red, green and blue into a 16-bit word when the
			/// descriptor has no alpha bits; RGB16 is the same packing with alpha bits set.
			/// </summary>
			RGB15,
			RGB16,
			BGR24,
			BGRA32,
		}

		/// <summary>
		/// A file counts as version 2 when it ends in the footer signature; saving as version 2
		/// appends the extension area and footer.
		/// </summary>
		public enum ETGAVersion
		{
			TGAVersion1,
			TGAVersion2,
		}

		/// <summary>
		/// The export dialog's color formats, by list index.
		/// </summary>
		public static string[] TGAExportColorFormatList = { "Color map 8-bit, palette 24-bit", "Grayscale 8-bit", "Grayscale 16-bit", "Grayscale 32-bit", "BGR 24-bit", "BGRA 32-bit" };

		/// <summary>
		/// Header, extension area and footer sizes in bytes; ReadExtension's field offsets and
		/// WriteExtension's sequence of fields both add up to EXTENSION_LENGTH.
		/// </summary>
		private const int HEADER_LENGTH = 18;
		private const int EXTENSION_LENGTH = 495;
		private const int FOOTER_LENGTH = 26;
		/// <summary>
		/// The signature is 17 characters; in the file a zero byte follows it, so the footer is 4 +
		/// 4 + 18 = 26 bytes.
		/// </summary>
		private const string FOOTER_SIGNATURE = "TRUEVISION-XFILE.";

		private ETGAColorFormat m_eColorFormat;
		private ETGAVersion m_eVersion;
		private FileLayout.EOrientation m_eOrientation;
		/// <summary>
		/// Set by ParseHeader for image types 9 to 11 and read by LoadFile to choose run-length
		/// decoding; saving never compresses.
		/// </summary>
		private bool m_nIsCompressed;

		/// <summary>
		/// ParseHeader fills these from a version 2 file. WriteExtension writes the author name,
		/// the four comments and the job name back, so a later save repeats what the last parsed
		/// file held. Creation time, software ID, aspect ratio and gamma are for display only,
		/// because the writer fills those fields itself.
		/// </summary>
		private string m_zExtensionAuthorName = string.Empty;
		private string m_zExtensionAuthorComment1 = string.Empty;
		private string m_zExtensionAuthorComment2 = string.Empty;
		private string m_zExtensionAuthorComment3 = string.Empty;
		private string m_zExtensionAuthorComment4 = string.Empty;
		private string m_zExtensionCreationDateTime = string.Empty;
		private string m_zExtensionJobName = string.Empty;
		private string m_zExtensionSoftwareIDVersion = string.Empty;
		private string m_zExtensionAspectRatio = string.Empty;
		private string m_zExtensionGamma = string.Empty;

		/// <summary>
		/// Defaults before any file is parsed: 16-bit grayscale, version 2, and rows stored top to
		/// bottom.
		/// </summary>
		public TGA()
		{
			m_zParseFileMessage = Resources.zFileFormatsImageTGA_Message_Parse;
			m_zLoadFileMessage = Resources.zFileFormatsImageTGA_Message_Load;
			m_zSaveFileMessage = Resources.zFileFormatsImageTGA_Message_Save;

			m_eColorFormat = ETGAColorFormat.Grayscale16;
			m_eVersion = ETGAVersion.TGAVersion2;
			m_eOrientation = FileLayout.EOrientation.LeftRightTopBottom;
		}

		#region Properties

		public ETGAColorFormat ColorFormat { get => m_eColorFormat; set => m_eColorFormat = value; }
		public ETGAVersion Version { get => m_eVersion; set => m_eVersion = value; }
		public FileLayout.EOrientation Orientation { get => m_eOrientation; set => m_eOrientation = value; }

		/// <summary>
		/// The two writable strings turn null into empty.
		/// </summary>
		public string ExtensionAuthorName { get => m_zExtensionAuthorName; set => m_zExtensionAuthorName = value ?? string.Empty; }
		public string ExtensionAuthorComment1 { get => m_zExtensionAuthorComment1; set => m_zExtensionAuthorComment1 = value ?? string.Empty; }
		public string ExtensionAuthorComment2 => m_zExtensionAuthorComment2;
		public string ExtensionAuthorComment3 => m_zExtensionAuthorComment3;
		public string ExtensionAuthorComment4 => m_zExtensionAuthorComment4;
		public string ExtensionCreationDateTime => m_zExtensionCreationDateTime;
		public string ExtensionJobName => m_zExtensionJobName;
		public string ExtensionSoftwareIDVersion => m_zExtensionSoftwareIDVersion;
		public string ExtensionAspectRatio => m_zExtensionAspectRatio;
		public string ExtensionGamma => m_zExtensionGamma;

		/// <summary>
		/// Callers divide this by 8 to get the byte stride, so 8, 16, 24 and 32 bits give 1 to 4
		/// bytes; the default arm covers Grayscale32 and BGRA32.
		/// </summary>
		private int BitsPerPixel
		{
			get
			{
				switch (m_eColorFormat)
				{
					case ETGAColorFormat.CMap8Pal24:
					case ETGAColorFormat.Grayscale8:
						return 8;
					case ETGAColorFormat.Grayscale16:
					case ETGAColorFormat.RGB15:
					case ETGAColorFormat.RGB16:
						return 16;
					case ETGAColorFormat.BGR24:
						return 24;
					default:
						return 32;
				}
			}
		}

		#endregion

		#region GetProperties

		/// <summary>
		/// Reads the whole file and parses the header into width, length, format, orientation,
		/// version and extension strings. Any exception, such as a missing file, is reported as a
		/// read error and returns false.
		/// </summary>
		public override bool GetProperties(string zFilespec)
		{
			try
			{
				byte[] baFile = File.ReadAllBytes(zFilespec);
				if (!ParseHeader(baFile))
				{
					return false;
				}
				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsImageTGA_EventLog_GetPropertiesSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}
		}

		/// <summary>
		/// Reads the header, and the extension area of a version 2 file, into the properties.
		/// </summary>
		private bool ParseHeader(byte[] baFile)
		{
			// A file shorter than the 18-byte header is rejected before any field is read, so the
			// fixed offsets below stay in range.
			if (baFile.Length < HEADER_LENGTH)
			{
				ErrorManager.SetError(Resources.zFileFormatsImageTGA_Error_TooSmall);
				return false;
			}

			// Header fields sit at fixed offsets; width and length are 16-bit unsigned words, so
			// each lies between 0 and 65535.
			int iColorMapType = baFile[1];
			int iImageType = baFile[2];
			int iColorMapEntryBits = baFile[7];
			int iWidth = BitConverter.ToUInt16(baFile, 12);
			int iLength = BitConverter.ToUInt16(baFile, 14);
			int iPixelBits = baFile[16];
			int iDescriptor = baFile[17];

			// Types 9 to 11 are the run-length forms of 1 to 3, and the low three bits pick the
			// kind, so type 10 gives kind 2, compressed true color.
			m_nIsCompressed = iImageType >= 9;
			switch (iImageType & 7)
			{
				case 1:
					// Color-mapped images are accepted only with 8-bit indices and 24- or 32-bit
					// map entries. Both entry sizes load as CMap8Pal24, and LoadFile keeps the
					// first three bytes of each entry.
					if (iColorMapType != 1 || iPixelBits != 8 || (iColorMapEntryBits != 24 && iColorMapEntryBits != 32))
					{
						ErrorManager.SetError(Resources.zFileFormatsImageTGA_Error_UnsupportedFormat);
						return false;
					}
					m_eColorFormat = ETGAColorFormat.CMap8Pal24;
					break;
				case 2:
					switch (iPixelBits)
					{
						// The descriptor's low four bits count alpha bits: zero gives RGB15 and
						// any other value gives RGB16. Both load the same way.
						case 16: m_eColorFormat = (iDescriptor & 0x0F) == 0 ? ETGAColorFormat.RGB15 : ETGAColorFormat.RGB16; break;
						case 24: m_eColorFormat = ETGAColorFormat.BGR24; break;
						case 32: m_eColorFormat = ETGAColorFormat.BGRA32; break;
						default:
							ErrorManager.SetError(Resources.zFileFormatsImageTGA_Error_UnsupportedFormat);
							return false;
					}
					break;
				case 3:
					switch (iPixelBits)
					{
						case 8: m_eColorFormat = ETGAColorFormat.Grayscale8; break;
						case 16: m_eColorFormat = ETGAColorFormat.Grayscale16; break;
						case 32: m_eColorFormat = ETGAColorFormat.Grayscale32; break;
						default:
							ErrorManager.SetError(Resources.zFileFormatsImageTGA_Error_UnsupportedFormat);
							return false;
					}
					break;
				default:
					ErrorManager.SetError(Resources.zFileFormatsImageTGA_Error_InvalidFormat);
					return false;
			}

			// Rejects empty images and types whose bit 3 disagrees with the 9-or-above test;
			// together with the switch, this leaves only types 1 to 3 and 9 to 11.
			if (iWidth == 0 || iLength == 0 || (iImageType & 8) != (m_nIsCompressed ? 8 : 0) || iImageType > 11)
			{
				ErrorManager.SetError(Resources.zFileFormatsImageTGA_Error_InvalidFormat);
				return false;
			}
			m_iWidth = iWidth;
			m_iLength = iLength;

			// Bit 4 means columns run right to left and bit 5 means rows run top to bottom, so
			// descriptor 0x20 gives LeftRightTopBottom and 0x00 gives LeftRightBottomTop.
			bool nRightLeft = (iDescriptor & 0x10) != 0;
			bool nTopBottom = (iDescriptor & 0x20) != 0;
			m_eOrientation = nRightLeft
				? (nTopBottom ? FileLayout.EOrientation.RightLeftTopBottom : FileLayout.EOrientation.RightLeftBottomTop)
				: (nTopBottom ? FileLayout.EOrientation.LeftRightTopBottom : FileLayout.EOrientation.LeftRightBottomTop);

			// The file is version 2 only when the 17 bytes before its final byte read as the
			// signature. The extension offset is the footer's first word, 26 bytes from the end,
			// and is used only if the whole 495-byte area fits inside the file.
			m_eVersion = ETGAVersion.TGAVersion1;
			if (baFile.Length >= HEADER_LENGTH + FOOTER_LENGTH
				&& Encoding.ASCII.GetString(baFile, baFile.Length - 18, 17) == FOOTER_SIGNATURE)
			{
				m_eVersion = ETGAVersion.TGAVersion2;
				int iExtension = BitConverter.ToInt32(baFile, baFile.Length - FOOTER_LENGTH);
				if (iExtension > 0 && iExtension + EXTENSION_LENGTH <= baFile.Length)
				{
					ReadExtension(baFile, iExtension);
				}
			}

			return true;
		}

		/// <summary>
		/// Reads fixed fields at their offsets inside the area. The first two bytes hold the area's
		/// size and are skipped, and bytes 420 to 425 are not read.
		/// </summary>
		private void ReadExtension(byte[] baFile, int iOffset)
		{
			m_zExtensionAuthorName = ReadString(baFile, iOffset + 2, 41);
			m_zExtensionAuthorComment1 = ReadString(baFile, iOffset + 43, 81);
			m_zExtensionAuthorComment2 = ReadString(baFile, iOffset + 124, 81);
			m_zExtensionAuthorComment3 = ReadString(baFile, iOffset + 205, 81);
			m_zExtensionAuthorComment4 = ReadString(baFile, iOffset + 286, 81);
			// A zero year word means no stamp was stored and yields an empty string; otherwise the
			// six words are reordered with the year first.
			int[] iaStamp = new int[6];
			for (int i = 0; i < 6; i++)
			{
				iaStamp[i] = BitConverter.ToUInt16(baFile, iOffset + 367 + i * 2);
			}
			// Month, day, year, hour, minute, second.
			m_zExtensionCreationDateTime = iaStamp[2] == 0 ? string.Empty : string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", iaStamp[2], iaStamp[0], iaStamp[1], iaStamp[3], iaStamp[4], iaStamp[5]);
			m_zExtensionJobName = ReadString(baFile, iOffset + 379, 41);
			// Joins the software ID string with the version word divided by 100 to two decimals,
			// so a word of 250 reads as 2.50. Trim drops the joining space when the ID is empty.
			m_zExtensionSoftwareIDVersion = (ReadString(baFile, iOffset + 426, 41) + " " + (BitConverter.ToUInt16(baFile, iOffset + 467) / 100.0).ToString("0.00")).Trim();
			// Pixel aspect is shown as width:height, and a zero height leaves the string empty;
			// WriteExtension stores 1 and 1, which reads back as 1:1.
			int iAspectX = BitConverter.ToUInt16(baFile, iOffset + 474);
			int iAspectY = BitConverter.ToUInt16(baFile, iOffset + 476);
			m_zExtensionAspectRatio = iAspectY == 0 ? string.Empty : Convert.ToString(iAspectX) + ":" + Convert.ToString(iAspectY);
			// Gamma is numerator over denominator to one decimal, so 22 over 10 gives 2.2. A zero
			// denominator, which is what WriteExtension writes, gives an empty string.
			int iGammaN = BitConverter.ToUInt16(baFile, iOffset + 478);
			int iGammaD = BitConverter.ToUInt16(baFile, iOffset + 480);
			m_zExtensionGamma = iGammaD == 0 ? string.Empty : (iGammaN / (double)iGammaD).ToString("0.0");
		}

		/// <summary>
		/// Text stops at the first zero byte within the fixed field, or runs the full length when
		/// there is none. For example, ABC at offset 10 followed by a zero finds the zero at 13, so
		/// three characters are decoded and then trimmed.
		/// </summary>
		private static string ReadString(byte[] baFile, int iOffset, int iLength)
		{
			int iEnd = System.Array.IndexOf(baFile, (byte)0, iOffset, iLength);
			return Encoding.ASCII.GetString(baFile, iOffset, (iEnd < 0 ? iOffset + iLength : iEnd) - iOffset).Trim();
		}

		#endregion

		#region Dialogs, Import and Export

		/// <summary>
		/// The dialog is given this instance and the file name, and any result other than Cancel
		/// counts as accepted.
		/// </summary>
		public bool ShowImportDialog(string zFilespec)
		{
			using (xformImportTGA cXform = new xformImportTGA(this, zFilespec))
			{
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
		{
			using (xformExportTGA cXform = new xformExportTGA(this, zFilespec, cDatamap))
			{
				return cXform.ShowDialog() != DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Order matters: the ParseFile pass comes ahead of the dimension check on m_iWidth and
		/// m_iLength, and the import dialog comes before allocation, so cancelling it allocates
		/// nothing. The Datamap is sized from m_iWidth and m_iLength because LoadFile rejects a
		/// Datamap of any other size.
		/// </summary>
		public bool Import(string zFilespec, Datamap cDatamap)
		{
			using (xformFileProgress cXform = new xformFileProgress())
			{
				cXform.dlgMode = xformFileProgress.EMode.ParseFile;
				cXform.dlgBFileFormat = this;
				cXform.dlgFilespec = zFilespec;
				// Only Abort stops here; any other result of the parse dialog goes on to
				// validation.
				if (cXform.ShowDialog() == DialogResult.Abort)
				{
					return false;
				}
			}

			if (!Dimensions.ValidateDimensions(m_iWidth, m_iLength))
			{
				return false;
			}

			if (!ShowImportDialog(zFilespec))
			{
				return false;
			}

			if (!cDatamap.Allocate(m_iWidth, m_iLength))
			{
				DevExpressx.MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);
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

		/// <summary>
		/// Saving starts only if the export dialog is not cancelled; the save runs in a progress
		/// dialog and succeeds only when that dialog closes with OK.
		/// </summary>
		public bool Export(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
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

		#region Load

		/// <summary>
		/// Parses the file again, so the format, orientation and compression used below come from
		/// the bytes being decoded. The Datamap must already have the header's width and length.
		/// </summary>
		public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			try
			{
				byte[] baFile = File.ReadAllBytes(zFilespec);
				if (!ParseHeader(baFile))
				{
					return false;
				}
				if (m_iWidth != cDatamap.Width || m_iLength != cDatamap.Length)
				{
					ErrorManager.SetError(Resources.zFileFormatsImageTGA_Error_InvalidFormat);
					return false;
				}

				// Pixels start after the header and the image ID, whose length is the header's
				// first byte.
				int iBytes = BitsPerPixel / 8;
				int iPosition = HEADER_LENGTH + baFile[0];

				// The color map, as BGR or BGRA entries.
				byte[][] baaPalette = null;
				// Any color map is read, or at least stepped over, because pixels follow it even
				// in true-color files. The palette is sized first index plus count, so raw pixel
				// indices address it directly, and each entry keeps only its first three bytes:
				// blue, green, red.
				if (baFile[1] == 1)
				{
					int iFirst = BitConverter.ToUInt16(baFile, 3);
					int iCount = BitConverter.ToUInt16(baFile, 5);
					// Entry bits round up to whole bytes, so 24 gives 3 and 32 gives 4, and a
					// 32-bit map is walked four bytes at a time.
					int iEntryBytes = (baFile[7] + 7) / 8;
					baaPalette = new byte[iFirst + iCount][];
					for (int i = 0; i < iCount; i++)
					{
						baaPalette[iFirst + i] = new byte[] { baFile[iPosition + i * iEntryBytes], baFile[iPosition + i * iEntryBytes + 1], baFile[iPosition + i * iEntryBytes + 2] };
					}
					iPosition += iCount * iEntryBytes;
				}

				// Both paths give a dense array of width × length × bytes per pixel in file order.
				// A truncated file makes Slice throw or the decoder index past the end, and the
				// catch reports a read error.
				byte[] baPixels = m_nIsCompressed
					? DecodeRLE(baFile, iPosition, m_iWidth * m_iLength, iBytes)
					: Slice(baFile, iPosition, m_iWidth * m_iLength * iBytes);

				// File rows and columns are mirrored into Datamap coordinates. With bottom-to-top
				// rows and length 4, file row 0 lands in Datamap row 3, and right-to-left columns
				// mirror the same way.
				bool nRightLeft = m_eOrientation == FileLayout.EOrientation.RightLeftTopBottom || m_eOrientation == FileLayout.EOrientation.RightLeftBottomTop;
				bool nBottomTop = m_eOrientation == FileLayout.EOrientation.LeftRightBottomTop || m_eOrientation == FileLayout.EOrientation.RightLeftBottomTop;
				ColorComponents.EColorComponent eSource = m_eImportColorSource;

				// The scale statistics are reset once and then fed every loaded value.
				FileScale.ScaleValues.Reset();
				for (int iRow = 0; iRow < m_iLength; iRow++)
				{
					int iY = nBottomTop ? m_iLength - 1 - iRow : iRow;
					for (int iColumn = 0; iColumn < m_iWidth; iColumn++)
					{
						int iX = nRightLeft ? m_iWidth - 1 - iColumn : iColumn;
						// Byte offset in file order: with width 100 and 2-byte pixels, row 1
						// column 3 starts at (100 + 3) × 2 = 206.
						int i = (iRow * m_iWidth + iColumn) * iBytes;
						float fValue;
						switch (m_eColorFormat)
						{
							// Grayscale formats keep the raw integer; colored formats reduce the
							// pixel to one float chosen by the import color source.
							case ETGAColorFormat.Grayscale8:
								fValue = baPixels[i];
								break;
							case ETGAColorFormat.Grayscale16:
								fValue = BitConverter.ToUInt16(baPixels, i);
								break;
							case ETGAColorFormat.Grayscale32:
								fValue = BitConverter.ToUInt32(baPixels, i);
								break;
							case ETGAColorFormat.CMap8Pal24:
								// An index with no palette, an index beyond the palette, or an
								// unfilled slot below the first index reads as black.
								byte[] baEntry = baaPalette != null && baPixels[i] < baaPalette.Length && baaPalette[baPixels[i]] != null ? baaPalette[baPixels[i]] : new byte[3];
								fValue = ColorComponents.GetGRGB24ColorComponentValue(eSource, baEntry[2], baEntry[1], baEntry[0]);
								break;
							case ETGAColorFormat.RGB15:
							case ETGAColorFormat.RGB16:
								// Red sits in bits 10 to 14, green in bits 5 to 9 and blue in bits
								// 0 to 4, and the top bit is ignored. Each 5-bit value widens to 8
								// bits as v × 255 / 31, so 31 gives 255 and 16 gives 131.
								int iWord = BitConverter.ToUInt16(baPixels, i);
								fValue = ColorComponents.GetGRGB24ColorComponentValue(eSource, (byte)(((iWord >> 10) & 31) * 255 / 31), (byte)(((iWord >> 5) & 31) * 255 / 31), (byte)((iWord & 31) * 255 / 31));
								break;
							case ETGAColorFormat.BGR24:
								// Pixels are stored blue, green, red, so byte 2 is passed as red.
								fValue = ColorComponents.GetGRGB24ColorComponentValue(eSource, baPixels[i + 2], baPixels[i + 1], baPixels[i]);
								break;
							default:
								// Bytes are stored blue, green, red, alpha, and are handed to
								// Color.FromArgb in the order alpha, red, green, blue.
								fValue = ColorComponents.GetGRGBA32ColorComponentValue(eSource, Color.FromArgb(baPixels[i + 3], baPixels[i + 2], baPixels[i + 1], baPixels[i]));
								break;
						}
						FileScale.ScaleValues.SetNewValue(fValue);
						cDatamap.Array[iY][iX] = fValue;
					}
					BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRow, m_iLength, Resources.zFileLoadSave_LoadingData);
				}

				// Outside raw file mode, the values are normalized once the whole image is in
				// place.
				if (!m_nDoRawFileMode)
				{
					cDatamap.Normalize();
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsImageTGA_EventLog_LoadFileSuccessful, zFilespec));
				return true;
			}
			catch (Exception cException)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, cException);
				return false;
			}
		}

		/// <summary>
		/// Copies a range out of the file and throws EndOfStreamException when the range would run
		/// past the end.
		/// </summary>
		private static byte[] Slice(byte[] baFile, int iOffset, int iCount)
		{
			if (iOffset + iCount > baFile.Length)
			{
				throw new EndOfStreamException();
			}
			byte[] baResult = new byte[iCount];
			Buffer.BlockCopy(baFile, iOffset, baResult, 0, iCount);
			return baResult;
		}

		/// <summary>
		/// Run-length packets: a count byte (bit 7 set: one pixel repeated, else raw pixels) for
		/// 1 to 128 pixels.
		/// </summary>
		private static byte[] DecodeRLE(byte[] baFile, int iOffset, int iPixels, int iBytes)
		{
			// Output is sized for the whole image, and decoding stops once it is full, so a packet
			// spanning past the last pixel is clipped. For 2-byte pixels, packet 0x83 repeats the
			// next 2 bytes four times, and packet 0x02 copies the next 6 bytes as three pixels.
			byte[] baResult = new byte[iPixels * iBytes];
			int iOut = 0;
			while (iOut < baResult.Length)
			{
				int iPacket = baFile[iOffset++];
				int iCount = (iPacket & 0x7F) + 1;
				if ((iPacket & 0x80) != 0)
				{
					for (int i = 0; i < iCount && iOut < baResult.Length; i++)
					{
						Buffer.BlockCopy(baFile, iOffset, baResult, iOut, iBytes);
						iOut += iBytes;
					}
					// The source moves past the single repeated pixel, not past the length of the
					// run.
					iOffset += iBytes;
				}
				else
				{
					int iLength = Math.Min(iCount * iBytes, baResult.Length - iOut);
					Buffer.BlockCopy(baFile, iOffset, baResult, iOut, iLength);
					iOut += iLength;
					// The source skips the packet's full length even when the copy was clipped.
					iOffset += iCount * iBytes;
				}
			}
			return baResult;
		}

		#endregion

		#region Save

		/// <summary>
		/// FileScale.Convert scales every value between the Datamap's lowest and highest values
		/// into a top-row-first buffer in the current color format. WriteFile then orders the rows
		/// and columns for the chosen orientation.
		/// </summary>
		public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			int iWidth = cDatamap.Width;
			int iLength = cDatamap.Length;
			Arrayx.GetLowHighValues(cDatamap.Array, out float fLow, out float fHigh);
			int iBytes = BitsPerPixel / 8;
			byte[] baPixels = new byte[iWidth * iLength * iBytes];

			for (int iY = 0; iY < iLength; iY++)
			{
				for (int iX = 0; iX < iWidth; iX++)
				{
					float fValue = cDatamap.Array[iY][iX];
					int i = (iY * iWidth + iX) * iBytes;
					switch (m_eColorFormat)
					{
						case ETGAColorFormat.Grayscale16:
						case ETGAColorFormat.RGB15:
						case ETGAColorFormat.RGB16:
							// The scaled 16-bit value is written for all three formats; RGB15 and
							// RGB16 then overwrite it with a packed color word.
							Put(baPixels, i, BitConverter.GetBytes(FileScale.Convert.FloatToUShort(EFileScale.Normal, fValue, fLow, fHigh)));
							if (m_eColorFormat != ETGAColorFormat.Grayscale16)
							{
								// The 8-bit level drops to 5 bits, so 200 >> 3 = 25. A grayscale
								// source puts 25 in every channel, giving 25 << 10 | 25 << 5 | 25
								// = 26425, while a red source gives only 25 << 10 = 25600.
								int iLevel = FileScale.Convert.FloatToByte(EFileScale.Normal, fValue, fLow, fHigh) >> 3;
								Put(baPixels, i, BitConverter.GetBytes((ushort)(Channel(ColorComponents.EColorComponent.Red, iLevel) << 10 | Channel(ColorComponents.EColorComponent.Green, iLevel) << 5 | Channel(ColorComponents.EColorComponent.Blue, iLevel))));
							}
							break;
						case ETGAColorFormat.Grayscale32:
							Put(baPixels, i, BitConverter.GetBytes(FileScale.Convert.FloatToUInt(EFileScale.Normal, fValue, fLow, fHigh)));
							break;
						// Covers Grayscale8 and CMap8Pal24, which store the level as one byte (for
						// the color-mapped case, an index into the gray ramp WriteFile writes). It
						// also covers BGR24 and BGRA32, which spread the level over channels.
						default:
							byte bLevel = FileScale.Convert.FloatToByte(EFileScale.Normal, fValue, fLow, fHigh);
							if (iBytes == 1)
							{
								baPixels[i] = bLevel;
							}
							else
							{
								baPixels[i] = (byte)Channel(ColorComponents.EColorComponent.Blue, bLevel);
								baPixels[i + 1] = (byte)Channel(ColorComponents.EColorComponent.Green, bLevel);
								baPixels[i + 2] = (byte)Channel(ColorComponents.EColorComponent.Red, bLevel);
								if (iBytes == 4)
								{
									// Alpha carries the level only when alpha is the export
									// source, and in that case Channel zeroes the color bytes;
									// otherwise pixels are opaque.
									baPixels[i + 3] = m_eExportColorSource == ColorComponents.EColorComponent.Alpha ? bLevel : (byte)255;
								}
							}
							break;
					}
				}
				BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY, iLength, Resources.zFileLoadSave_SavingData);
			}

			if (!WriteFile(zFilespec, iWidth, iLength, baPixels))
			{
				return false;
			}

			DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsImageTGA_EventLog_SaveFileSuccessful, zFilespec));
			return true;
		}

		/// <summary>
		/// Saves a bitmap as 24-bit BGR, or 32-bit BGRA when it has alpha.
		/// </summary>
		public bool SaveFile(string zFilespec, Bitmap cBitmap, BackgroundWorker cBackgroundWorker)
		{
			if (string.IsNullOrEmpty(zFilespec) || cBitmap == null)
			{
				return false;
			}

			// Setting the color format here is a side effect: WriteFile and later ColorFormat
			// reads see BGR24 or BGRA32, while version and orientation stay as they were.
			m_eColorFormat = Bitmap.IsAlphaPixelFormat(cBitmap.PixelFormat) ? ETGAColorFormat.BGRA32 : ETGAColorFormat.BGR24;
			int iBytes = BitsPerPixel / 8;
			byte[] baPixels = new byte[cBitmap.Width * cBitmap.Height * iBytes];
			for (int iY = 0; iY < cBitmap.Height; iY++)
			{
				for (int iX = 0; iX < cBitmap.Width; iX++)
				{
					// GetPixel reads row by row from the top, which is the top-row-first order
					// WriteFile expects.
					Color cColor = cBitmap.GetPixel(iX, iY);
					int i = (iY * cBitmap.Width + iX) * iBytes;
					baPixels[i] = cColor.B;
					baPixels[i + 1] = cColor.G;
					baPixels[i + 2] = cColor.R;
					if (iBytes == 4)
					{
						baPixels[i + 3] = cColor.A;
					}
				}
				BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY, cBitmap.Height, Resources.zFileLoadSave_SavingData);
			}

			return WriteFile(zFilespec, cBitmap.Width, cBitmap.Height, baPixels);
		}

		/// <summary>
		/// The level of one channel for the export color source: every channel for grayscale,
		/// else only the chosen one.
		/// </summary>
		private int Channel(ColorComponents.EColorComponent eChannel, int iLevel)
		{
			switch (m_eExportColorSource)
			{
				case ColorComponents.EColorComponent.Red:
				case ColorComponents.EColorComponent.Green:
				case ColorComponents.EColorComponent.Blue:
					return m_eExportColorSource == eChannel ? iLevel : 0;
				// An alpha source leaves the color channels at zero; SaveFile puts the level in
				// the alpha byte instead.
				case ColorComponents.EColorComponent.Alpha:
					return 0;
				default:
					return iLevel;
			}
		}

		/// <summary>
		/// The caller must leave room at the offset, as the stride from BitsPerPixel does.
		/// </summary>
		private static void Put(byte[] baTarget, int iOffset, byte[] baValue)
		{
			Buffer.BlockCopy(baValue, 0, baTarget, iOffset, baValue.Length);
		}

		/// <summary>
		/// Writes header, color map, rows (pixels given top row first) in the chosen orientation,
		/// and for version 2 the extension area and footer.
		/// </summary>
		private bool WriteFile(string zFilespec, int iWidth, int iLength, byte[] baPixels)
		{
			// Width and length are 16-bit header words, so larger images are refused before the
			// existing file is touched.
			if (iWidth > ushort.MaxValue || iLength > ushort.MaxValue)
			{
				ErrorManager.SetError(Resources.zFileFormatsImageTGA_Error_UnsupportedFormat);
				return false;
			}

			// The existing file is backed up before FileMode.Create truncates it, and a failed
			// backup stops the save.
			if (!Filex.CreateFileBackup(zFilespec))
			{
				return false;
			}

			try
			{
				using (BinaryWriter cBinaryWriter = new BinaryWriter(new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.None), Encoding.ASCII))
				{
					bool nColorMap = m_eColorFormat == ETGAColorFormat.CMap8Pal24;
					bool nGray = m_eColorFormat == ETGAColorFormat.Grayscale8 || m_eColorFormat == ETGAColorFormat.Grayscale16 || m_eColorFormat == ETGAColorFormat.Grayscale32;
					bool nRightLeft = m_eOrientation == FileLayout.EOrientation.RightLeftTopBottom || m_eOrientation == FileLayout.EOrientation.RightLeftBottomTop;
					bool nBottomTop = m_eOrientation == FileLayout.EOrientation.LeftRightBottomTop || m_eOrientation == FileLayout.EOrientation.RightLeftBottomTop;
					int iBytes = BitsPerPixel / 8;

					// Header field by field: no image ID; color map type; image type 1, 3 or 2,
					// never compressed; map first index 0; 256 entries of 24 bits; origin 0, 0;
					// width; length; pixel bits.
					cBinaryWriter.Write((byte)0);
					cBinaryWriter.Write((byte)(nColorMap ? 1 : 0));
					cBinaryWriter.Write((byte)(nColorMap ? 1 : nGray ? 3 : 2));
					cBinaryWriter.Write((ushort)0);
					cBinaryWriter.Write((ushort)(nColorMap ? 256 : 0));
					cBinaryWriter.Write((byte)(nColorMap ? 24 : 0));
					cBinaryWriter.Write((ushort)0);
					cBinaryWriter.Write((ushort)0);
					cBinaryWriter.Write((ushort)iWidth);
					cBinaryWriter.Write((ushort)iLength);
					cBinaryWriter.Write((byte)BitsPerPixel);
					// The descriptor holds alpha bits 8 for BGRA32 and 1 for RGB16, which lets
					// ParseHeader tell RGB16 from RGB15. Bit 4 marks right to left and bit 5 marks
					// top to bottom.
					cBinaryWriter.Write((byte)((m_eColorFormat == ETGAColorFormat.BGRA32 ? 8 : m_eColorFormat == ETGAColorFormat.RGB16 ? 1 : 0) | (nRightLeft ? 0x10 : 0) | (nBottomTop ? 0 : 0x20)));

					// Each entry is written blue, green, red to match the 24-bit entries declared
					// in the header, so with a red source entry 128 becomes 0, 0, 128.
					if (nColorMap)
					{
						// A gray ramp in the export color source's channels.
						for (int i = 0; i < 256; i++)
						{
							cBinaryWriter.Write((byte)Channel(ColorComponents.EColorComponent.Blue, i));
							cBinaryWriter.Write((byte)Channel(ColorComponents.EColorComponent.Green, i));
							cBinaryWriter.Write((byte)Channel(ColorComponents.EColorComponent.Red, i));
						}
					}

					// Rows and columns are read mirrored from the top-first buffer, so
					// bottom-to-top output writes the buffer's last row first.
					for (int iRow = 0; iRow < iLength; iRow++)
					{
						int iY = nBottomTop ? iLength - 1 - iRow : iRow;
						for (int iColumn = 0; iColumn < iWidth; iColumn++)
						{
							int iX = nRightLeft ? iWidth - 1 - iColumn : iColumn;
							cBinaryWriter.Write(baPixels, (iY * iWidth + iX) * iBytes, iBytes);
						}
					}

					if (m_eVersion == ETGAVersion.TGAVersion2)
					{
						// The extension starts where the pixels end, and that position becomes the
						// footer's first word. The second word is 0, and a zero byte ends the
						// signature, giving 4 + 4 + 17 + 1 = 26 bytes.
						int iExtensionOffset = (int)cBinaryWriter.BaseStream.Position;
						WriteExtension(cBinaryWriter);
						cBinaryWriter.Write(iExtensionOffset);
						cBinaryWriter.Write(0);
						cBinaryWriter.Write(Encoding.ASCII.GetBytes(FOOTER_SIGNATURE));
						cBinaryWriter.Write((byte)0);
					}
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
		/// Writes 495 bytes in ReadExtension's layout: the size word, author and comment strings,
		/// the current local time, the job name, and six zero bytes. Then come the assembly's name,
		/// Major × 100 + Minor as the version word, and a space as version letter. Last are a zero
		/// key color, aspect 1:1, gamma 0 over 0, three zero offsets, and attribute type 3 for
		/// BGRA32 or 0 otherwise.
		/// </summary>
		private void WriteExtension(BinaryWriter cBinaryWriter)
		{
			DateTime cNow = DateTime.Now;
			cBinaryWriter.Write((ushort)EXTENSION_LENGTH);
			WriteString(cBinaryWriter, m_zExtensionAuthorName, 41);
			WriteString(cBinaryWriter, m_zExtensionAuthorComment1, 81);
			WriteString(cBinaryWriter, m_zExtensionAuthorComment2, 81);
			WriteString(cBinaryWriter, m_zExtensionAuthorComment3, 81);
			WriteString(cBinaryWriter, m_zExtensionAuthorComment4, 81);
			foreach (int iPart in new[] { cNow.Month, cNow.Day, cNow.Year, cNow.Hour, cNow.Minute, cNow.Second })
			{
				cBinaryWriter.Write((ushort)iPart);
			}
			WriteString(cBinaryWriter, m_zExtensionJobName, 41);
			cBinaryWriter.Write(new byte[6]);
			Version cVersion = Assembly.GetExecutingAssembly().GetName().Version;
			WriteString(cBinaryWriter, Assembly.GetExecutingAssembly().GetName().Name, 41);
			cBinaryWriter.Write((ushort)(cVersion.Major * 100 + cVersion.Minor));
			cBinaryWriter.Write((byte)' ');
			cBinaryWriter.Write(0);
			cBinaryWriter.Write((ushort)1);
			cBinaryWriter.Write((ushort)1);
			cBinaryWriter.Write((ushort)0);
			cBinaryWriter.Write((ushort)0);
			cBinaryWriter.Write(0);
			cBinaryWriter.Write(0);
			cBinaryWriter.Write(0);
			cBinaryWriter.Write((byte)(m_eColorFormat == ETGAColorFormat.BGRA32 ? 3 : 0));
		}

		/// <summary>
		/// Writes a fixed-size, zero-padded ASCII field, copying at most length − 1 bytes so the
		/// last byte stays zero; a 41-byte field therefore holds 40 characters.
		/// </summary>
		private static void WriteString(BinaryWriter cBinaryWriter, string zValue, int iLength)
		{
			byte[] baField = new byte[iLength];
			byte[] baValue = Encoding.ASCII.GetBytes(zValue ?? string.Empty);
			Buffer.BlockCopy(baValue, 0, baField, 0, Math.Min(baValue.Length, iLength - 1));
			cBinaryWriter.Write(baField);
		}

		#endregion
	}
}
