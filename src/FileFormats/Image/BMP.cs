/*
 * Reads and writes uncompressed Windows bitmap files, both for a Datamap of float values and for
 * flat uint ARGB pixel arrays. GetProperties parses the 14-byte file header and then either a
 * 40-byte info header or a 12-byte core header. It stores width, length, color format,
 * compression, palette size, row order and a row-alignment choice in instance fields. The
 * pixel-reading LoadFile overloads re-read the file header only to find the pixel offset, so they
 * depend on those fields having been set first. The Import methods chain a parse pass, a dimension
 * check, an import dialog, Datamap allocation and a load pass; the Export methods set the image
 * API and a starting color format, show the export dialog, then run a save pass that writes a
 * header and bottom-up rows for the layout m_eColorFormat holds.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.GDIImage;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static QUAMERA.HMES.FileFormats.Image.BMP;

namespace QUAMERA.HMES.FileFormats.Image
{
	/// <summary>
	/// BMP (Microsoft Bitmap) File
	/// </summary>
	class BMP : BFileFormatImage
	{
		#region Fields

		/// <summary>
		/// Display texts for the three export choices, listed in the same order as Palette8, BGR24
		/// and BGR32 in EBMPExportColorFormat.
		/// </summary>
		public static string[] BMPExportColorFormatList = new[]
		{
			Resources.z_Color_Indexed8bit,
			Resources.z_Color_ColorRGB24bit,
			Resources.z_Color_ColorARGB32bit
		};

		#endregion

		#region Declarations

		//BMP Header
		struct BITMAPFILEHEADER
		{
			/// <summary>
			/// Filled field by field from the first bytes of the file: 2 + 4 + 2 + 2 + 4 = 14
			/// bytes, matching SIZEOF_BFH.
			/// </summary>
			public Int16 bfType; 
			/// <summary>
			/// Total file length in bytes; GetProperties requires it to equal the real stream
			/// length exactly.
			/// </summary>
			public Int32 bfSize; 
			public Int16 bfReserved1; 
			public Int16 bfReserved2; 
			/// <summary>
			/// Byte offset from the start of the file to the first pixel row; the loaders seek here
			/// before reading pixels.
			/// </summary>
			public Int32 bfOffBits;
		}

		//BMP Header size
		const int SIZEOF_BFH = 14;

		//BMP Info Header
		struct BITMAPINFOHEADER
		{
			/// <summary>
			/// Read before the rest of the second header, because its value picks the layout: 40
			/// for this one (9 four-byte and 2 two-byte fields, 36 + 4 = 40) or 12 for the core
			/// header.
			/// </summary>
			public Int32 biSize; 
			public Int32 biWidth; 
			/// <summary>
			/// A negative height marks rows stored top row first.
			/// </summary>
			public Int32 biHeight; 
			public Int16 biPlanes; 
			/// <summary>
			/// Bits per pixel; GetProperties derives the color format from it.
			/// </summary>
			public Int16 biBitCount; 
			/// <summary>
			/// One of the BI_ constants below; only BI_RGB lets a parse succeed.
			/// </summary>
			public Int32 biCompression;
			/// <summary>
			/// Byte size of the pixel data; a value of 0 is taken by GetProperties as 4-byte row
			/// alignment.
			/// </summary>
			public Int32 biSizeImage; 
			public Int32 biXPelsPerMeter; 
			public Int32 biYPelsPerMeter; 
			/// <summary>
			/// Palette entry count; 0 together with 8 bits per pixel is treated as a full 256-entry
			/// palette.
			/// </summary>
			public Int32 biClrUsed; 
			public Int32 biClrImportant;
		}

		//BMP Info Header size
		const int SIZEOF_BIH = 40;

		//BMP Palette format
		const int BMPPALETTE_QUAD = 0;

		//BMP Compression types
		const int BI_RGB = 0;
		const int BI_RLE8 = 1;
		const int BI_RLE4 = 2;
		const int BI_BITFIELDS = 3;
		const int BI_JPEG = 4;
		const int BI_PNG = 5;

		//BMP Core header
		struct BITMAPCOREHEADER
		{
			/// <summary>
			/// Core layout is 4 + 2 + 2 + 2 + 2 = 12 bytes, matching SIZEOF_BCH, with 16-bit width
			/// and height and no compression field.
			/// </summary>
			public Int32 bcSize; 
			public Int16 bcWidth; 
			public Int16 bcHeight; 
			public Int16 bcPlanes; 
			public Int16 bcBitCount; 
		}

		//BMP Core header size
		const int SIZEOF_BCH = 12;

		//BMP Palette format
		const int BMPPALETTE_TRIPLE = 1;

		#endregion

		#region Types

		/// <summary>
		/// Export choices whose order matches BMPExportColorFormatList.
		/// </summary>
		public enum EBMPExportColorFormat
		{
			Palette8,
			BGR24,
			BGR32
		}

		/// <summary>
		/// Pixel layout found by GetProperties or chosen before saving; the loaders and savers all
		/// switch on it.
		/// </summary>
		public enum EBMPColorFormat
		{
			Unknown,
			Mono,
			Grayscale8,
			/// <summary>
			/// Given to every uncompressed 16-bit info-header file; the loaders read such pixels as
			/// one unsigned 16-bit value.
			/// </summary>
			Grayscale16,
			Palette4,
			Palette8,
			/// <summary>
			/// Never assigned by GetProperties; the loaders only use it to set 2 bytes per pixel.
			/// </summary>
			RGB16,
			BGR24,
			BGRA32,
			/// <summary>
			/// Set only for a 0 bit count with BI_JPEG or BI_PNG compression, which GetProperties
			/// then rejects as compressed.
			/// </summary>
			JPEG,
			PNG
		}

		/// <summary>
		/// Mirrors the BI_ constants; any value other than None makes GetProperties fail.
		/// </summary>
		public enum EBMPCompression
		{
			Unknown,
			None,
			RLE8,
			RLE4,
			Bitfields,
			JPEG,
			PNG
		}

		//BMP stride
		enum Stride
		{
			/// <summary>
			/// Row alignment: the loaders pad rows to a multiple of 2 bytes for Win16 and 4 bytes
			/// for Win32.
			/// </summary>
			Win16,
			Win32
		}

		#endregion

		#region Locals

		//Color Format
		EBMPColorFormat m_eColorFormat;

		//Compression
		EBMPCompression m_eCompression;

		/// <summary>
		/// True after a 40-byte info header, false after a 12-byte core header; decides the palette
		/// entry size (4 or 3 bytes) and where the loaders look for the palette.
		/// </summary>
		bool m_nBitmapInfoHeaderType;
		/// <summary>
		/// Set only when the info-header height is negative; the loaders then fill rows from index
		/// 0 upward instead of from the last row down.
		/// </summary>
		bool m_nBitsAreTopDown;
		/// <summary>
		/// Number of palette entries the loaders read; 0 means no palette is loaded.
		/// </summary>
		int m_iPaletteColorsUsed;

		/// <summary>
		/// Holds a Stride value cast to int, chosen by GetProperties from the header's image size.
		/// </summary>
		int m_iStride;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public BMP()
		{
			// Texts for the parse, load and save passes, kept in base-class fields.
			m_zParseFileMessage = Resources.zFileFormatsImageBMP_Message_Parse;
			m_zLoadFileMessage = Resources.zFileFormatsImageBMP_Message_Load;
			m_zSaveFileMessage = Resources.zFileFormatsImageBMP_Message_Save;

			// Width and length stay 0 until GetProperties reads them, so a loader called before
			// that runs no rows.
			m_iWidth = 0;
			m_iLength = 0;

			//Init as unknown until header parsed
			m_eColorFormat = EBMPColorFormat.Unknown;
			m_eCompression = EBMPCompression.Unknown;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Color format
		/// </summary>
		public EBMPColorFormat ColorFormat
		{
			// The savers pick their writing branch from this value, so setting it before a save
			// selects the output layout.
			get { return m_eColorFormat; }
			set { m_eColorFormat = value; }
		}

		/// <summary>
		/// Compression
		/// </summary>
		public EBMPCompression Compression
		{
			// Only None passes GetProperties; IsG16 reads it, the loaders do not.
			get { return m_eCompression; }
			set { m_eCompression = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Get properties
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <returns></returns>
		public override bool GetProperties(string zFilespec)
		{
			// Stays false unless a header branch finishes with one plane, so a plane count other
			// than 1 returns false without setting an error.
			bool nResult = false;
			// Set true only when every palette entry of an 8-bit file has three equal color bytes.
			bool nGrayscale = false;

			int i;

			//Open file
			FileStream cStream;
			BinaryReader cReader;

			try
			{
				// Opened read-only with FileShare.Read so other readers may hold the file at the
				// same time.
				cStream = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
				cReader = new BinaryReader(cStream);
			}
			catch
			{
				// Any open failure, including a missing file, reports the same open error.
				ErrorManager.SetError(Resources.z_File_Error_Open);
				return false;
			}

			try
			{
				//Length should be > 0
				if (cReader.BaseStream.Length == 0)
				{
					// An empty file fails here; the finally block still closes the reader and
					// stream.
					ErrorManager.SetError(Resources.z_File_Error_LengthIsZero);
					return false;
				}

				//Minimum file length is 26 bytes, 14 bytes file header plus 12 bytes minimum size core header
				if (cReader.BaseStream.Length < SIZEOF_BFH + SIZEOF_BCH)
				{
					// Fewer than 26 bytes (14 for the file header plus 12 for the smallest core
					// header) cannot hold any supported header.
					ErrorManager.SetError(Resources.zFileFormatsImageBMP_Error_BadFileLength);
					return false;
				}

				//Get bitmap file header
				BITMAPFILEHEADER cBFH = new();

				// BinaryReader reads little-endian, so the fields come out in file order: type,
				// size, two reserved words, pixel offset.
				cBFH.bfType = cReader.ReadInt16();
				cBFH.bfSize = cReader.ReadInt32();
				cBFH.bfReserved1 = cReader.ReadInt16();
				cBFH.bfReserved2 = cReader.ReadInt16();
				cBFH.bfOffBits = cReader.ReadInt32();

				//Make sure it's a BMP file
				if (cBFH.bfType != 0x4D42)
				{
					// The signature must be 0x4D42, which is the bytes 'B' then 'M' read as a
					// little-endian Int16.
					ErrorManager.SetError(Resources.zFileFormatsImageBMP_Error_BadHeaderFileType);
					return false;
				}

				//Ensure file size in header matches what we were given
				if (cReader.BaseStream.Length != cBFH.bfSize)
				{
					// A file with trailing bytes or a truncated file fails here, because the
					// header size must match the stream length exactly.
					ErrorManager.SetError(Resources.zFileFormatsImageBMP_Error_BadHeaderFileSize);
					return false;
				}

				//Get bitmap info header
				BITMAPINFOHEADER cBIH = new();

				// Filled only on the 12-byte branch.
				BITMAPCOREHEADER cBCH = new();

				// After this read the stream sits at byte 18, the start of the remaining header
				// fields.
				cBIH.biSize = cReader.ReadInt32();

				// Only 40 is taken as an info header; other sizes fall to the core check or the
				// final error.
				if (cBIH.biSize == SIZEOF_BIH)
				{
					m_nBitmapInfoHeaderType = true;

					cBIH.biWidth = cReader.ReadInt32();
					cBIH.biHeight = cReader.ReadInt32();
					cBIH.biPlanes = cReader.ReadInt16();
					cBIH.biBitCount = cReader.ReadInt16();
					cBIH.biCompression = cReader.ReadInt32();
					cBIH.biSizeImage = cReader.ReadInt32();
					cBIH.biXPelsPerMeter = cReader.ReadInt32();
					cBIH.biYPelsPerMeter = cReader.ReadInt32();
					cBIH.biClrUsed = cReader.ReadInt32();
					cBIH.biClrImportant = cReader.ReadInt32();

					// Example: biClrUsed 0 with 8 bits gives 256, biClrUsed 0 with 24 bits gives 0
					// and so no palette, and biClrUsed 16 gives 16.
					m_iPaletteColorsUsed = ((cBIH.biClrUsed == 0) && (cBIH.biBitCount == 8)) ? 256 : cBIH.biClrUsed;

					//Should always be 1
					if (cBIH.biPlanes == 1)
					{
						//Set object properties
						m_iWidth = cBIH.biWidth;
						m_iLength = cBIH.biHeight;

						//Support top down bitmaps, a negative value in the height field
						if (m_iLength < 0)
						{
							// A height of -480 becomes 480, with the rows marked as stored top
							// first.
							m_iLength = Math.Abs(m_iLength);

							m_nBitsAreTopDown = true;
						}

						//See if this 8 bit BMP with a uncompressed palette is secretly grayscale. First ensure it's "8 bits" and "uncompressed"
						if ((cBIH.biCompression == BI_RGB) && (cBIH.biBitCount == 8))
						{
							//It is, so read the palette and test each quad entry for "gray-ness"
							byte[] bMap = cReader.ReadBytes(1024);

							// The stream is now at byte 54, just after the info header, so the
							// 1024 bytes read are 256 four-byte palette entries; an entry counts
							// as gray when its first three bytes are equal, and the first mismatch
							// ends the scan.
							nGrayscale = true;

							for (i = 0; i < 1024; i += 4)
							{
								if (bMap[i] == bMap[i + 1])
								{
									// Empty branch: equal bytes leave nGrayscale true and the scan
									// moves on to the next entry.
									if (bMap[i] == bMap[i + 2])
									{
									}
									else
									{
										nGrayscale = false;

										break;
									}
								}
								else
								{
									nGrayscale = false;

									break;
								}
							}
						}

						//Get image color format
						switch (cBIH.biBitCount)
						{
							// A 0 bit count only has meaning with embedded JPEG or PNG data; any
							// other compression gives Unknown.
							case 0:
								switch (cBIH.biCompression)
								{
									case BI_JPEG:
										m_eColorFormat = EBMPColorFormat.JPEG;
										break;

									case BI_PNG:
										m_eColorFormat = EBMPColorFormat.PNG;
										break;

									default:
										m_eColorFormat = EBMPColorFormat.Unknown;
										break;
								}

								break;

							case 1:
								m_eColorFormat = EBMPColorFormat.Mono;
								break;

							case 4:
								m_eColorFormat = EBMPColorFormat.Palette4;
								break;

							case 8:
								// 8-bit files split on the palette scan: an all-gray palette gives
								// Grayscale8, anything else Palette8.
								if (nGrayscale == true)
								{
									m_eColorFormat = EBMPColorFormat.Grayscale8;
								}
								else
								{
									m_eColorFormat = EBMPColorFormat.Palette8;
								}

								break;

							case 16:
								// Every 16-bit file is classed as Grayscale16, without looking at
								// the palette or color masks.
								m_eColorFormat = EBMPColorFormat.Grayscale16;
								break;

							case 24:
								m_eColorFormat = EBMPColorFormat.BGR24;
								break;

							case 32:
								m_eColorFormat = EBMPColorFormat.BGRA32;
								break;

							default:
								m_eColorFormat = EBMPColorFormat.Unknown;
								break;
						}

						//Get image compression
						switch (cBIH.biCompression)
						{
							// BI_RGB is the only value that lets the parse go on; the other cases
							// name the compression before the check below rejects it.
							case BI_RGB:
								m_eCompression = EBMPCompression.None;
								break;

							case BI_RLE8:
								m_eCompression = EBMPCompression.RLE8;
								break;

							case BI_RLE4:
								m_eCompression = EBMPCompression.RLE4;
								break;

							case BI_BITFIELDS:
								m_eCompression = EBMPCompression.Bitfields;
								break;

							case BI_JPEG:
								m_eCompression = EBMPCompression.JPEG;
								break;

							case BI_PNG:
								m_eCompression = EBMPCompression.PNG;
								break;

							default:
								m_eCompression = EBMPCompression.Unknown;
								break;
						}

						//Error if compressed
						if (m_eCompression != EBMPCompression.None)
						{
							// The rejection comes after the color format is set, so a failed parse
							// still leaves m_eColorFormat and m_eCompression describing the file.
							ErrorManager.SetError(Resources.zFileFormatsImageBMP_Error_NoCompressed);
							return false;
						}

						//Calculate stride
						i = cBIH.biSizeImage / m_iLength;

						// i is the row size implied by the header's image size and k the row size
						// padded to 4 bytes. Example: width 10 at 24 bits gives 30 bytes and (30 +
						// 3) & ~3 = 32; with length 10 and biSizeImage 320, i is also 32, so the
						// rows are 4-byte aligned.
						int k = (((cBIH.biWidth * (cBIH.biBitCount / 8)) + 3) & ~3);

						//Win32
						if (((i - k) == 0) || (cBIH.biSizeImage == 0))
						{
							// A match, or an image size of 0, takes 4-byte alignment; any other
							// size is taken as 2-byte alignment.
							m_iStride = (int)Stride.Win32;
						}
						//Win16
						else
						{
							m_iStride = (int)Stride.Win16;
						}

						// Reached only for one plane and no compression, with width and length
						// already stored.
						nResult = true;
					}
				}
				else if (cBIH.biSize == SIZEOF_BCH)
				{
					m_nBitmapInfoHeaderType = false;

					//Get core header
					cBCH.bcSize = cBIH.biSize;
					// Core width and height are signed 16-bit, and this branch never sets the
					// top-down flag.
					cBCH.bcWidth = cReader.ReadInt16();
					cBCH.bcHeight = cReader.ReadInt16();
					cBCH.bcPlanes = cReader.ReadInt16();
					cBCH.bcBitCount = cReader.ReadInt16();

					// Core headers have no color-count field, so 8-bit files get 256 entries and
					// all others none.
					m_iPaletteColorsUsed = (cBCH.bcBitCount == 8) ? 256 : 0;

					//Should always be 1
					if (cBCH.bcPlanes == 1)
					{
						//Set object properties
						m_iWidth = cBCH.bcWidth;
						m_iLength = cBCH.bcHeight;

						//See if this 8 bit BMP with a uncompressed palette is secretly grayscale
						if (cBCH.bcBitCount == 8)
						{
							//It is, so read the palette and test each triple entry for "gray-ness"
							byte[] bMap = cReader.ReadBytes(768);

							// The stream is at byte 26, after the core header, so the 768 bytes
							// are 256 three-byte palette entries tested the same way as the quads
							// above. ReadBytes can return fewer bytes near the end of a file; the
							// bound i + 2 < bMap.Length keeps the scan inside what was read.
							nGrayscale = true;

							for (i = 0; i + 2 < bMap.Length; i += 3)
							{
								if (bMap[i] == bMap[i + 1])
								{
									if (bMap[i] == bMap[i + 2])
									{
									}
									else
									{
										nGrayscale = false;

										break;
									}
								}
								else
								{
									nGrayscale = false;

									break;
								}
							}
						}

						//Get image color format
						switch (cBCH.bcBitCount)
						{
							case 1:
								m_eColorFormat = EBMPColorFormat.Mono;
								break;

							case 4:
								m_eColorFormat = EBMPColorFormat.Palette4;
								break;

							case 8:
								if (nGrayscale == true)
								{
									m_eColorFormat = EBMPColorFormat.Grayscale8;
								}
								else
								{
									m_eColorFormat = EBMPColorFormat.Palette8;
								}

								break;

							case 24:
								m_eColorFormat = EBMPColorFormat.BGR24;
								break;

							// The core branch has no 16- or 32-bit case, so those bit counts fall
							// to Unknown.
							default:
								m_eColorFormat = EBMPColorFormat.Unknown;
								break;
						}

						//Calculate stride
						i = (cBFH.bfSize - cBFH.bfOffBits) / cBCH.bcHeight;

						// With no image-size field, the row size is the byte count between the
						// pixel offset and the end of the file, divided by the height. Example:
						// bfSize 3794, offset 794 and height 30 give 100; width 100 at 8 bits
						// gives k = (100 + 3) & ~3 = 100, so 4-byte alignment.
						int k = (((cBCH.bcWidth * (cBCH.bcBitCount / 8)) + 3) & ~3);

						//Win32
						if ((i - k) == 0)
						{
							// Unlike the info branch there is no zero-size shortcut; any mismatch
							// gives 2-byte alignment.
							m_iStride = (int)Stride.Win32;
						}
						//Win16
						else
						{
							m_iStride = (int)Stride.Win16;
						}

						nResult = true;
					}
				}
				else
				{
					// Header sizes other than 40 and 12 are rejected.
					ErrorManager.SetError(Resources.zFileFormatsImageBMP_Error_BIHBCHMissing);
					return false;
				}

				// False here means a plane count other than 1, with no error message set.
				return nResult;
			}
			catch (Exception ex)
			{
				// Any read error, such as reading past the end of a short file, is reported with
				// the exception attached.
				ErrorManager.SetError(Resources.z_File_Error_Read, ex);
				return false;
			}
			finally
			{
				// Runs on every exit from the try, including the early returns above.
				cReader.Close();

				cStream.Close();
				cStream.Dispose();
			}
		}

		/// <summary>
		/// Is this 16-bit grayscale?
		/// </summary>
		/// <returns></returns>
		public bool IsG16()
		{
			// True only for an uncompressed Grayscale16 parse; otherwise the user sees an
			// exclamation box before false is returned, so callers need not show their own.
			if ((m_eColorFormat == EBMPColorFormat.Grayscale16) && (m_eCompression == EBMPCompression.None))
			{
				return true;
			}

			MessageBoxx.Exclamation(Resources.zFileFormatsImageBMP_Msg_BMPNotG16);

			return false;
		}

		/// <summary>
		/// Show Import dialog
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <returns></returns>
		public bool ShowImportDialog(string zFilespec)
		{
			// The dialog gets this object and the path; only Cancel counts as refusal, and any
			// other result continues.
			using (xformImportBMP cDlg = new(this, zFilespec))
			{
				if (cDlg.ShowDialog() == DialogResult.Cancel) return false;
			}

			return true;
		}

		/// <summary>
		/// Show Export dialog
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="cDatamap">Datamap</param>
		/// <returns></returns>
		public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
		{
			// The dialog gets this object, the path and the Datamap; any result other than Cancel
			// returns true.
			using (xformExportBMP cDlg = new(this, zFilespec, cDatamap))
			{
				if (cDlg.ShowDialog() == DialogResult.Cancel) return false;
			}

			return true;
		}

		/// <summary>
		/// Export GDI
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="cDatamap">Datamap</param>
		/// <param name="cColorset">Colorset</param>
		/// <returns></returns>
		public bool ExportGDI(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			//System.GDI+ API
			ImageAPIToUse = EImageAPI.GDI;

			//Color format
			m_eColorFormat = EBMPColorFormat.BGR24;

			//Show export dialog
			if (ShowExportDialog(zFilespec, cDatamap) == false) return false;

			//Save file
			using (xformFileProgress cDlg = new())
			{
				// The image API and the BGR24 starting format are set before the export dialog
				// opens. The progress dialog then runs in SaveFile mode with this object, path,
				// colorset and Datamap, and only an OK result counts as success.
				cDlg.dlgMode = xformFileProgress.EMode.SaveFile;

				cDlg.dlgBFileFormat = this;
				cDlg.dlgFilespec = zFilespec;
				cDlg.dlgColorset = cColorset;
				cDlg.dlgDatamap = cDatamap;

				if (cDlg.ShowDialog() == DialogResult.OK) return true;
			}

			return false;
		}

		/// <summary>
		/// Export WIC
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="cDatamap">Datamap</param>
		/// <returns></returns>
		public bool ExportWIC(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			//System.Windows.Media WIC(Windows Imaging Component) API
			ImageAPIToUse = EImageAPI.WIC;

			//Color format
			m_eColorFormat = EBMPColorFormat.BGR24;

			//Show export dialog
			if (ShowExportDialog(zFilespec, cDatamap) == false) return false;

			//Save file
			using (xformFileProgress cDlg = new())
			{
				// Same sequence as ExportGDI, except that the WIC API is selected.
				cDlg.dlgMode = xformFileProgress.EMode.SaveFile;

				cDlg.dlgBFileFormat = this;
				cDlg.dlgFilespec = zFilespec;
				cDlg.dlgColorset = cColorset;
				cDlg.dlgDatamap = cDatamap;

				if (cDlg.ShowDialog() == DialogResult.OK) return true;
			}

			return false;
		}

		/// <summary>
		/// Export G16
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="cDatamap">Datamap</param>
		/// <param name="cColorset">Colorset</param>
		/// <returns></returns>
		public bool ExportG16(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			//Color format
			m_eColorFormat = EBMPColorFormat.Grayscale16;

			//Show export dialog
			if (ShowExportDialog(zFilespec, cDatamap) == false) return false;

			//Save file
			using (xformFileProgress cDlg = new())
			{
				// Starts from Grayscale16 rather than BGR24, and no image API is selected here;
				// the rest matches ExportGDI.
				cDlg.dlgMode = xformFileProgress.EMode.SaveFile;

				cDlg.dlgBFileFormat = this;
				cDlg.dlgFilespec = zFilespec;
				cDlg.dlgColorset = cColorset;
				cDlg.dlgDatamap = cDatamap;

				if (cDlg.ShowDialog() == DialogResult.OK) return true;
			}

			return false;
		}

		/// <summary>
		/// Import GDI
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="cDatamap">Datamap</param>
		/// <returns></returns>
		public bool ImportGDI(string zFilespec, Datamap cDatamap)
		{
			//System.Windows.GDI+ API
			ImageAPIToUse = EImageAPI.GDI;

			// The first pass runs in ParseFile mode. Only Abort stops the import, so every other
			// result goes on to the dimension check with whatever Width and Length the parse left.
			using (xformFileProgress cDlg = new())
			{
				cDlg.dlgMode = xformFileProgress.EMode.ParseFile;

				cDlg.dlgBFileFormat = this;
				cDlg.dlgFilespec = zFilespec;

				if (cDlg.ShowDialog() == DialogResult.Abort) return false;
			}

			//Validate dimensions
			if (Dimensions.ValidateDimensions(Width, Length) == false) return false;

			//Show import dialog
			if (ShowImportDialog(zFilespec) == false) return false;

			//Allocate datamap
			if (cDatamap.Allocate(Width, Length) == false)
			{
				// Allocation comes after the import dialog, so a cancelled dialog allocates
				// nothing.
				MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);

				return false;
			}

			//Parse and load file
			using (xformFileProgress cDlg = new())
			{
				// The second pass runs in LoadFile mode to fill the allocated Datamap; OK is the
				// only success.
				cDlg.dlgMode = xformFileProgress.EMode.LoadFile;

				cDlg.dlgBFileFormat = this;
				cDlg.dlgFilespec = zFilespec;
				cDlg.dlgDatamap = cDatamap;

				if (cDlg.ShowDialog() == DialogResult.OK) return true;
			}

			return false;
		}

		/// <summary>
		/// Import WIC
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="cDatamap">Datamap</param>
		/// <returns></returns>
		public bool ImportWIC(string zFilespec, Datamap cDatamap)
		{
			//System.Windows.Media WIC(Windows Imaging Component) API
			ImageAPIToUse = EImageAPI.WIC;

			// Same sequence as ImportGDI with the WIC API selected.
			using (xformFileProgress cDlg = new())
			{
				cDlg.dlgMode = xformFileProgress.EMode.ParseFile;

				cDlg.dlgBFileFormat = this;
				cDlg.dlgFilespec = zFilespec;

				if (cDlg.ShowDialog() == DialogResult.Abort) return false;
			}

			//Validate dimensions
			if (Dimensions.ValidateDimensions(Width, Length) == false) return false;

			//Show import dialog
			if (ShowImportDialog(zFilespec) == false) return false;

			//Allocate datamap
			if (cDatamap.Allocate(Width, Length) == false)
			{
				MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);

				return false;
			}

			//Parse and load file
			using (xformFileProgress cDlg = new())
			{
				cDlg.dlgMode = xformFileProgress.EMode.LoadFile;

				cDlg.dlgBFileFormat = this;
				cDlg.dlgFilespec = zFilespec;
				cDlg.dlgDatamap = cDatamap;

				if (cDlg.ShowDialog() == DialogResult.OK) return true;
			}

			return false;
		}

		/// <summary>
		/// Load G16
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="cDatamap">Datamap</param>
		/// <returns></returns>
		public bool ImportG16(string zFilespec, Datamap cDatamap)
		{
			//Parse and get properties
			using (xformFileProgress cDlg = new())
			{
				// No image API is set here. After the parse pass and the dimension check, IsG16
				// rejects anything but an uncompressed 16-bit file before the import dialog or any
				// allocation happen.
				cDlg.dlgMode = xformFileProgress.EMode.ParseFile;

				cDlg.dlgBFileFormat = this;
				cDlg.dlgFilespec = zFilespec;

				if (cDlg.ShowDialog() == DialogResult.Abort) return false;
			}

			//Validate dimensions
			if (Dimensions.ValidateDimensions(Width, Length) == false) return false;

			//Is it G16?
			if (IsG16() == false) return false;

			//Show import dialog
			if (ShowImportDialog(zFilespec) == false) return false;

			//Allocate datamap
			if (cDatamap.Allocate(Width, Length) == false)
			{
				MessageBoxx.Exclamation(Resources.z_Error_DatamapAllocationFailure);

				return false;
			}

			//Parse and load file
			using (xformFileProgress cDlg = new())
			{
				cDlg.dlgMode = xformFileProgress.EMode.LoadFile;

				cDlg.dlgBFileFormat = this;
				cDlg.dlgFilespec = zFilespec;
				cDlg.dlgDatamap = cDatamap;

				if (cDlg.ShowDialog() == DialogResult.OK) return true;
			}

			return false;
		}

		/// <summary>
		/// Load bitmap
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="cBitmap">Bitmap</param>
		/// <param name="cBackgroundWorker">Background Worker</param>
		/// <returns></returns>
		public bool LoadFile(string zFilespec, ref Bitmap cBitmap, BackgroundWorker cBackgroundWorker)
		{
			// The parsed fields and the background worker are not used by this overload; an empty
			// path returns false before any file access.
			if (string.IsNullOrEmpty(zFilespec) == true) return false;

			//Open and load as 32bpp
			return Bitmapx.LoadBitmapAs32bpp(zFilespec, ref cBitmap);
		}

		/// <summary>
		/// Load file
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="cDatamap">Datamap</param>
		/// <param name="cBackgroundWorker">Background worker</param>
		/// <returns></returns>
		public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			// Relies on the fields GetProperties set: color format, row alignment, palette size,
			// header type, row order, width and length.
			int i;
			int iBPP;
			int iArrayY;
			int iGray;
			int iArrayWidth;
			int iProgressLine = 0;

			// red also holds each 8-bit pixel index in the Palette8 case.
			byte red = 0;
			byte green;
			byte blue;
			byte alpha;

			byte[] bMap;

			if (string.IsNullOrEmpty(zFilespec)) return false;
			// A null or empty Datamap returns false before the file is opened; it must already be
			// allocated at Width by Length.
			if (Datamap.IsNullOrEmpty(cDatamap) == true) return false;

			FileStream cStream;
			BinaryReader cReader;

			try
			{
				cStream = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
				cReader = new BinaryReader(cStream);
			}
			catch
			{
				ErrorManager.SetError(Resources.z_File_Error_Open);
				return false;
			}

			try
			{
				//Read header
				BITMAPFILEHEADER cBFH = new();

				// Only bfOffBits from this header is used below; the other fields are read in
				// order to reach it.
				cBFH.bfType = cReader.ReadInt16();
				cBFH.bfSize = cReader.ReadInt32();
				cBFH.bfReserved1 = cReader.ReadInt16();
				cBFH.bfReserved2 = cReader.ReadInt16();
				cBFH.bfOffBits = cReader.ReadInt32();

				//Set up for bits format
				switch (m_eColorFormat)
				{
					// iBPP holds bytes per pixel only until the row padding is worked out, and is
					// then reused as a loop counter. Unsupported formats get 0, which gives no
					// padding.
					case EBMPColorFormat.Grayscale8:
					case EBMPColorFormat.Palette8:
						iBPP = 1;
						break;

					case EBMPColorFormat.Grayscale16:
					case EBMPColorFormat.RGB16:
						iBPP = 2;
						break;

					case EBMPColorFormat.BGR24:
						iBPP = 3;
						break;

					case EBMPColorFormat.BGRA32:
						iBPP = 4;
						break;

					default:
						iBPP = 0;
						break;
				}

				//Calc stride
				if (m_iStride == (int)Stride.Win32)
				{
					// i is the row alignment here and becomes the row counter later.
					i = 4;
				}
				else
				{
					i = 2;
				}

				//Calculate row length
				iArrayWidth = (m_iWidth * iBPP) % i;

				//Use stride to determine length
				if (iArrayWidth != 0)
				{
					// iArrayWidth ends up as the count of padding bytes after each row, not a
					// width. Example: width 10 at 3 bytes is 30 bytes; 30 % 4 = 2, so 4 - 2 = 2
					// pad bytes with 4-byte alignment, while 30 % 2 = 0 gives none with 2-byte
					// alignment.
					iArrayWidth = (i - iArrayWidth);
				}

				//Load palette, if it exists
				if (m_iPaletteColorsUsed > 0)
				{
					// The palette is reduced to one byte per entry, the value the import color
					// source takes from that entry, so each pixel index maps straight to a gray
					// level.
					bMap = new byte[256];

					if (m_nBitmapInfoHeaderType == true)
					{
						// Info-header palettes start at byte 54 as four-byte entries; the fourth
						// byte is read only to move past it.
						cReader.BaseStream.Position = SIZEOF_BFH + SIZEOF_BIH;

						for (iBPP = 0; iBPP < m_iPaletteColorsUsed; iBPP++)
						{
							red = cReader.ReadByte();
							green = cReader.ReadByte();
							blue = cReader.ReadByte();
							alpha = cReader.ReadByte();

							// The entry's bytes are passed in reverse of read order: third,
							// second, first.
							bMap[iBPP] = ColorComponents.GetGRGB24ColorComponentValue(m_eImportColorSource, blue, green, red);
						}
					}
					else
					{
						// Core-header files always read 256 triples, but only when
						// m_iPaletteColorsUsed is positive, which the core-header branch sets for
						// 8-bit files.
						cReader.BaseStream.Position = SIZEOF_BFH + SIZEOF_BCH;

						// Three bytes per entry and no fourth byte, so 256 entries span 768 bytes.
						for (iBPP = 0; iBPP < 256; iBPP++)
						{
							red = cReader.ReadByte();
							green = cReader.ReadByte();
							blue = cReader.ReadByte();

							bMap[iBPP] = ColorComponents.GetGRGB24ColorComponentValue(m_eImportColorSource, blue, green, red);
						}
					}
				}
				else
				{
					// A one-entry placeholder keeps bMap assigned when there is no palette; only
					// Palette8 pixels index into it.
					bMap = new byte[1];
				}

				//Seek to where data bits are
				cReader.BaseStream.Position = cBFH.bfOffBits;

				//Load data, either top down or bottom up
				if (m_nBitsAreTopDown == true)
				{
					// Bottom-up files store the last image row first, so filling starts at the
					// last Datamap row and moves up; top-down files start at row 0.
					iArrayY = 0;
				}
				else
				{
					iArrayY = m_iLength - 1;
				}

				for (i = 0; i < m_iLength; i++)
				{
					for (iBPP = 0; iBPP < m_iWidth; iBPP++)
					{
						switch (m_eColorFormat)
						{
							// The pixel byte indexes the reduced palette.
							case EBMPColorFormat.Palette8:
								red = cReader.ReadByte();

								iGray = bMap[red];
								break;

							// Grayscale8 uses the pixel byte directly, without the palette.
							case EBMPColorFormat.Grayscale8:
								iGray = cReader.ReadByte();
								break;

							case EBMPColorFormat.Grayscale16:
								// Scaled by 100/65535, so 65535 becomes 100.0 and 32768 about
								// 50.0; the continue after the store skips the 8-bit scaling
								// below.
								iGray = cReader.ReadUInt16();

								//Convert from 0-65535 to actual height
								cDatamap.Array[iArrayY][iBPP] = iGray * 0.0015259022f;
								continue;

							// Three bytes are read in file order and passed to the color-source
							// helper in reverse order.
							case EBMPColorFormat.BGR24:
								red = cReader.ReadByte();
								green = cReader.ReadByte();
								blue = cReader.ReadByte();

								iGray = ColorComponents.GetGRGB24ColorComponentValue(m_eImportColorSource, blue, green, red);
								break;

							// Four bytes are read in file order; the fourth goes first to the
							// helper, then the other three in reverse order.
							case EBMPColorFormat.BGRA32:
								red = cReader.ReadByte();
								green = cReader.ReadByte();
								blue = cReader.ReadByte();
								alpha = cReader.ReadByte();

								iGray = ColorComponents.GetGRGBA32ColorComponentValue(m_eImportColorSource, alpha, blue, green, red);
								break;

							// Other formats read no bytes and leave the cell as it was. The shared
							// step after the switch scales 0–255 by 100/255, so 255 becomes 100.0
							// and 128 about 50.2.
							default:
								continue;
						}

						//Convert from 0-255 to actual height
						cDatamap.Array[iArrayY][iBPP] = iGray * 0.39215687f;
					}

					//Skip unused data in stride
					if (iArrayWidth > 0)
					{
						// Pad bytes are read and discarded so the next row starts at its aligned
						// offset.
						for (iBPP = 0; iBPP < iArrayWidth; iBPP++)
						{
							cReader.ReadByte();
						}
					}

					//Next array row
					if (m_nBitsAreTopDown == true)
					{
						iArrayY++;
					}
					else
					{
						iArrayY--;
					}

					//Show progress, if required
					if (cBackgroundWorker != null)
					{
						// Progress counts rows loaded, not the Datamap row index, so it rises the
						// same way for either row order.
						iProgressLine++;

						cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iProgressLine, m_iLength));
					}
				}

				// Datamap properties are recomputed only after all rows are in.
				cDatamap.CalculateProperties();

				return true;
			}
			catch (Exception ex)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, ex);
				return false;
			}
			finally
			{
				cReader.Close();

				cStream.Close();
				cStream.Dispose();
			}
		}

		/// <summary>
		/// Load file ARGB array
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		public bool LoadFile(string zFilespec, uint[] uiaARGBArray, BackgroundWorker cBackgroundWorker)
		{
			// Same parse-dependent walk as the Datamap loader, but each pixel becomes an ARGB
			// value stored at row * width + column, so the array must hold at least width × length
			// entries.
			int i;
			int iBPP;
			int iArrayY;
			int iGray;
			int iArrayWidth;
			int iProgressLine = 0;

			byte red = 0;
			byte green;
			byte blue;
			byte alpha;

			byte[] bMap;

			// Only the path is checked here; the array is used as given.
			if (string.IsNullOrEmpty(zFilespec)) return false;

			FileStream cStream;
			BinaryReader cReader;

			try
			{
				cStream = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
				cReader = new BinaryReader(cStream);
			}
			catch
			{
				ErrorManager.SetError(Resources.z_File_Error_Open);
				return false;
			}

			try
			{
				//Read header
				BITMAPFILEHEADER cBFH = new();

				cBFH.bfType = cReader.ReadInt16();
				cBFH.bfSize = cReader.ReadInt32();
				cBFH.bfReserved1 = cReader.ReadInt16();
				cBFH.bfReserved2 = cReader.ReadInt16();
				cBFH.bfOffBits = cReader.ReadInt32();

				//Set up for bits format
				switch (m_eColorFormat)
				{
					case EBMPColorFormat.Grayscale8:
					case EBMPColorFormat.Palette8:
						iBPP = 1;
						break;

					case EBMPColorFormat.Grayscale16:
					case EBMPColorFormat.RGB16:
						iBPP = 2;
						break;

					case EBMPColorFormat.BGR24:
						iBPP = 3;
						break;

					case EBMPColorFormat.BGRA32:
						iBPP = 4;
						break;

					default:
						iBPP = 0;
						break;
				}

				//Calc stride
				if (m_iStride == (int)Stride.Win32)
				{
					i = 4;
				}
				else
				{
					i = 2;
				}

				//Calculate row length
				iArrayWidth = (m_iWidth * iBPP) % i;

				//Use stride to determine length
				if (iArrayWidth != 0)
				{
					iArrayWidth = (i - iArrayWidth);
				}

				//Load palette, if it exists
				if (m_iPaletteColorsUsed > 0)
				{
					bMap = new byte[256];

					if (m_nBitmapInfoHeaderType == true)
					{
						cReader.BaseStream.Position = SIZEOF_BFH + SIZEOF_BIH;

						for (iBPP = 0; iBPP < m_iPaletteColorsUsed; iBPP++)
						{
							red = cReader.ReadByte();
							green = cReader.ReadByte();
							blue = cReader.ReadByte();
							alpha = cReader.ReadByte();

							bMap[iBPP] = ColorComponents.GetGRGB24ColorComponentValue(m_eImportColorSource, blue, green, red);
						}
					}
					else
					{
						cReader.BaseStream.Position = SIZEOF_BFH + SIZEOF_BCH;

						for (iBPP = 0; iBPP < 256; iBPP++)
						{
							red = cReader.ReadByte();
							green = cReader.ReadByte();
							blue = cReader.ReadByte();

							bMap[iBPP] = ColorComponents.GetGRGB24ColorComponentValue(m_eImportColorSource, blue, green, red);
						}
					}
				}
				else
				{
					bMap = new byte[1];
				}

				//Seek to where data bits are
				cReader.BaseStream.Position = cBFH.bfOffBits;

				//Load data, either top down or bottom up
				if (m_nBitsAreTopDown == true)
				{
					iArrayY = 0;
				}
				else
				{
					iArrayY = m_iLength - 1;
				}

				for (i = 0; i < m_iLength; i++)
				{
					for (iBPP = 0; iBPP < m_iWidth; iBPP++)
					{
						switch (m_eColorFormat)
						{
							case EBMPColorFormat.Palette8:
								red = cReader.ReadByte();

								// Palette8 and Grayscale8 pixels become opaque gray, with the same
								// byte in all three color positions.
								iGray = bMap[red];

								//Save as G8
								uiaARGBArray[iArrayY * m_iWidth + iBPP] = Colorx.ComponentsToARGB(0xFF, (byte)iGray, (byte)iGray, (byte)iGray);

								continue;

							case EBMPColorFormat.Grayscale8:
								iGray = cReader.ReadByte();

								//Save as G8
								uiaARGBArray[iArrayY * m_iWidth + iBPP] = Colorx.ComponentsToARGB(0xFF, (byte)iGray, (byte)iGray, (byte)iGray);

								continue;

							case EBMPColorFormat.Grayscale16:
								// Only the high byte of each 16-bit value is kept, so 51200
								// (0xC800) becomes 200 (0xC8).
								iGray = cReader.ReadUInt16();

								//Convert to G8
								iGray >>= 8;

								//Save as G8
								uiaARGBArray[iArrayY * m_iWidth + iBPP] = Colorx.ComponentsToARGB(0xFF, (byte)iGray, (byte)iGray, (byte)iGray);

								continue;

							// Alpha is fixed at 0xFF, and the three bytes are passed in reverse of
							// read order.
							case EBMPColorFormat.BGR24:
								red = cReader.ReadByte();
								green = cReader.ReadByte();
								blue = cReader.ReadByte();

								uiaARGBArray[iArrayY * m_iWidth + iBPP] = Colorx.ComponentsToARGB(0xFF, blue, green, red);
								continue;

							// The file's fourth byte is kept as alpha.
							case EBMPColorFormat.BGRA32:
								red = cReader.ReadByte();
								green = cReader.ReadByte();
								blue = cReader.ReadByte();
								alpha = cReader.ReadByte();

								uiaARGBArray[iArrayY * m_iWidth + iBPP] = Colorx.ComponentsToARGB(alpha, blue, green, red);

								continue;

							// Unsupported formats leave the array entry unchanged.
							default:
								continue;
						}
					}

					//Skip unused data in stride
					if (iArrayWidth > 0)
					{
						for (iBPP = 0; iBPP < iArrayWidth; iBPP++)
						{
							cReader.ReadByte();
						}
					}

					//Next array row
					if (m_nBitsAreTopDown == true)
					{
						iArrayY++;
					}
					else
					{
						iArrayY--;
					}

					//Show progress, if required
					if (cBackgroundWorker != null)
					{
						iProgressLine++;

						cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iProgressLine, m_iLength));
					}
				}

				// Unlike the Datamap loader, there is no recalculation step; the array is left as
				// filled.
				return true;
			}
			catch (Exception ex)
			{
				ErrorManager.SetError(Resources.z_File_Error_Read, ex);
				return false;
			}
			finally
			{
				cReader.Close();

				cStream.Close();
				cStream.Dispose();
			}
		}

		/// <summary>
		/// Save bitmap
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="cBitmap">Bitmap</param>
		/// <param name="cBackgroundWorker">Background Worker</param>
		/// <returns></returns>
		public bool SaveFile(string zFilespec, Bitmap cBitmap, BackgroundWorker cBackgroundWorker)
		{
			// Only the path is checked; encoding is left to Bitmapx with the GDI+ BMP format, and
			// the worker is unused.
			if (string.IsNullOrEmpty(zFilespec)) return false;

			return Bitmapx.SaveBitmap(zFilespec, cBitmap, System.Drawing.Imaging.ImageFormat.Bmp);
		}

		/// <summary>
		/// Save file
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="cDatamap">Datamap</param>
		/// <param name="cColorset">Colorset</param>
		/// <param name="cBackgroundWorker">Background worker</param>
		/// <returns></returns>
		public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
		{
			// Writes a 40-byte info header and then rows from last to first, in the layout
			// m_eColorFormat selects; the sizes come from the Datamap, not from parsed fields, so
			// a save needs no prior parse.
			int i, i2;
			int iB;
			float fGray;
			int iW, iL;
			int iProgressLine = 0;

			//Prevent empty filespecs
			if (string.IsNullOrEmpty(zFilespec)) return false;

			//Prevent empty datamaps
			if (Datamap.IsNullOrEmpty(cDatamap) == true) return false;

			//Create backup
			if (Filex.CreateFileBackup(zFilespec) == false) return false;

			// The backup is made before FileMode.Create creates or truncates the target, so a
			// failed backup leaves the file untouched.
			FileStream cStream;
			BinaryWriter cWriter;

			try
			{
				cStream = File.Open(zFilespec, FileMode.Create);
				cWriter = new BinaryWriter(cStream);
			}
			catch
			{
				ErrorManager.SetError(Resources.z_File_Error_Create);
				return false;
			}

			iW = cDatamap.Width;
			iL = cDatamap.Length;

			try
			{
				switch (m_eColorFormat)
				{
					case EBMPColorFormat.Palette8:

						//Calculate stride and pad if needed
						iB = iW % 4;

						// iB is pad bytes per row: width 10 gives 10 % 4 = 2 and so 2 pad bytes,
						// while width 12 needs none.
						if (iB != 0)
						{
							iB = 4 - iB;
						}

						//BITMAPFILEHEADER
						cWriter.Write((UInt16)0x4D42);
						// 1078 is 14 + 40 + 256 × 4 palette bytes, and is also the pixel offset
						// written next. Example: 10 × 10 gives 1078 + 100 + 20 = 1198 bytes.
						cWriter.Write(1078 + (iW * iL) + (iB * iL));
						cWriter.Write((UInt16)0);
						cWriter.Write((UInt16)0);
						cWriter.Write(1078);

						//BITMAPINFOHEADER
						cWriter.Write(SIZEOF_BIH);
						// Width and a positive length, so readers take the rows as bottom-up.
						cWriter.Write(iW);
						cWriter.Write(iL);
						cWriter.Write((Int16)1);
						cWriter.Write((Int16)8);
						cWriter.Write(BI_RGB);
						// The image size counts the padding too: 100 + 20 = 120 for the example
						// above.
						cWriter.Write((iW * iL) + (iB * iL));
						cWriter.Write(0);
						cWriter.Write(0);
						// 256 colors used and 256 important, matching the palette written next.
						cWriter.Write(256);
						cWriter.Write(256);

						//Palette
						for (i = 0; i < 256; i++)
						{
							// Each of the 256 entries is written as blue, green, red, reserved,
							// and the export color source decides which bytes carry i; Red, for
							// example, puts i in the third byte.
							switch (m_eExportColorSource)
							{
								case ColorComponents.EColorComponent.Grayscale:
									cWriter.Write((byte)i);
									cWriter.Write((byte)i);
									cWriter.Write((byte)i);
									cWriter.Write((byte)255);
									continue;

								case ColorComponents.EColorComponent.Red:
									cWriter.Write((byte)0);
									cWriter.Write((byte)0);
									cWriter.Write((byte)i);
									cWriter.Write((byte)255);
									continue;

								case ColorComponents.EColorComponent.Green:
									cWriter.Write((byte)0);
									cWriter.Write((byte)i);
									cWriter.Write((byte)0);
									cWriter.Write((byte)255);
									continue;

								case ColorComponents.EColorComponent.Blue:
									cWriter.Write((byte)i);
									cWriter.Write((byte)0);
									cWriter.Write((byte)0);
									cWriter.Write((byte)255);
									continue;
							}
						}

						// Rows go from the last Datamap row to the first, giving the bottom-up
						// order that a positive height implies.
						for (i = iL - 1; i >= 0; i--)
						{
							//Data
							for (i2 = 0; i2 < iW; i2++)
							{
								fGray = cDatamap.Array[i][i2];

								// Values are scaled by 2.55 and truncated, so 50.0 becomes 127.
								fGray *= 2.55f;

								cWriter.Write((byte)fGray);
							}
							//Padding
							if (iB != 0)
							{
								for (i2 = 0; i2 < iB; i2++)
								{
									// Zero bytes fill each row out to a multiple of 4.
									cWriter.Write((byte)0);
								}
							}

							//Show progress, if required
							if (cBackgroundWorker != null)
							{
								iProgressLine++;

								cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iProgressLine, iL));
							}
						}

						break;

					case EBMPColorFormat.Grayscale16:

						//Calculate stride and pad if needed
						iB = (iW * 2) % 4;

						// Two bytes per pixel: width 3 gives 6 % 4 = 2, so 2 pad bytes per row.
						if (iB != 0)
						{
							iB = 4 - iB;
						}

						//BITMAPFILEHEADER
						cWriter.Write((UInt16)0x4D42);
						// 54 is the 14-byte file header plus the 40-byte info header. Padding
						// adds iB bytes to every row.
						cWriter.Write(54 + (iW * iL * 2) + (iB * iL));
						cWriter.Write((UInt16)0);
						cWriter.Write((UInt16)0);
						cWriter.Write(54);

						//BITMAPINFOHEADER
						cWriter.Write(SIZEOF_BIH);
						cWriter.Write(iW);
						cWriter.Write(iL);
						cWriter.Write((Int16)1);
						cWriter.Write((Int16)16);
						cWriter.Write(BI_RGB);
						cWriter.Write((iW * iL * 2) + (iB * iL));
						cWriter.Write(0);
						cWriter.Write(0);
						// No palette entries are declared for 16-bit output.
						cWriter.Write(0);
						cWriter.Write(0);

						//G16 Data
						for (i = iL - 1; i >= 0; i--)
						{
							//Data
							for (i2 = 0; i2 < iW; i2++)
							{
								fGray = cDatamap.Array[i][i2];

								// Scaled by 655.35 and truncated, so 50.0 becomes 32767; each
								// value is written as a little-endian UInt16.
								fGray *= 655.35f;

								cWriter.Write((UInt16)fGray);
							}

							//Padding
							if (iB != 0)
							{
								for (i2 = 0; i2 < iB; i2++)
								{
									cWriter.Write((byte)0);
								}
							}

							//Show progress, if required
							if (cBackgroundWorker != null)
							{
								iProgressLine++;

								cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iProgressLine, iL));
							}
						}

						break;

					case EBMPColorFormat.BGR24:

						//Calculate stride and pad if needed
						iB = (iW * 3) % 4;

						// Three bytes per pixel: width 10 gives 30 % 4 = 2, so 2 pad bytes per
						// row.
						if (iB != 0)
						{
							iB = 4 - iB;
						}

						//BITMAPFILEHEADER
						cWriter.Write((UInt16)0x4D42);
						// Example: 10 × 10 gives 54 + 300 + 20 = 374 bytes.
						cWriter.Write(54 + (iW * iL * 3) + (iB * iL));
						cWriter.Write((UInt16)0);
						cWriter.Write((UInt16)0);
						cWriter.Write(54);

						//BITMAPINFOHEADER
						cWriter.Write(SIZEOF_BIH);
						cWriter.Write(iW);
						cWriter.Write(iL);
						cWriter.Write((Int16)1);
						cWriter.Write((Int16)24);
						cWriter.Write(BI_RGB);
						cWriter.Write((iW * iL * 3) + (iB * iL));
						cWriter.Write(0);
						cWriter.Write(0);
						cWriter.Write(0);
						cWriter.Write(0);

						//G8 as GRGB24 Data
						for (i = iL - 1; i >= 0; i--)
						{
							//Data
							for (i2 = 0; i2 < iW; i2++)
							{
								fGray = cDatamap.Array[i][i2];

								fGray *= 2.55f;

								// Each pixel is written as blue, green, red; the export color
								// source picks which of the three bytes carry the value, with
								// zeros in the rest.
								switch (m_eExportColorSource)
								{
									case ColorComponents.EColorComponent.Grayscale:
										cWriter.Write((byte)fGray);
										cWriter.Write((byte)fGray);
										cWriter.Write((byte)fGray);

										continue;

									case ColorComponents.EColorComponent.Red:
										cWriter.Write((byte)0);
										cWriter.Write((byte)0);
										cWriter.Write((byte)fGray);

										continue;

									case ColorComponents.EColorComponent.Green:
										cWriter.Write((byte)0);
										cWriter.Write((byte)fGray);
										cWriter.Write((byte)0);

										continue;

									case ColorComponents.EColorComponent.Blue:
										cWriter.Write((byte)fGray);
										cWriter.Write((byte)0);
										cWriter.Write((byte)0);

										continue;
								}
							}

							//Padding
							if (iB != 0)
							{
								for (i2 = 0; i2 < iB; i2++)
								{
									cWriter.Write((byte)0);
								}
							}

							//Show progress, if required
							if (cBackgroundWorker != null)
							{
								iProgressLine++;

								cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iProgressLine, iL));
							}
						}

						break;

					// Four bytes per pixel always fill a multiple of 4, so this branch computes no
					// padding.
					case EBMPColorFormat.BGRA32:

						//BITMAPFILEHEADER
						cWriter.Write((UInt16)0x4D42);
						cWriter.Write(54 + (iW * iL * 4));
						cWriter.Write((UInt16)0);
						cWriter.Write((UInt16)0);
						cWriter.Write(54);

						//BITMAPINFOHEADER
						cWriter.Write(SIZEOF_BIH);
						cWriter.Write(iW);
						cWriter.Write(iL);
						cWriter.Write((Int16)1);
						cWriter.Write((Int16)32);
						cWriter.Write(BI_RGB);
						cWriter.Write(iW * iL * 4);
						cWriter.Write(0);
						cWriter.Write(0);
						cWriter.Write(0);
						cWriter.Write(0);

						//G8 as GRGB24 Data
						for (i = iL - 1; i >= 0; i--)
						{
							//Data
							for (i2 = 0; i2 < iW; i2++)
							{
								fGray = cDatamap.Array[i][i2];

								fGray *= 2.55f;

								// As in BGR24 plus a fourth byte of 255, except for the Alpha
								// source, which puts the value in the fourth byte and zeros in the
								// color bytes.
								switch (m_eExportColorSource)
								{
									case ColorComponents.EColorComponent.Grayscale:
										cWriter.Write((byte)fGray);
										cWriter.Write((byte)fGray);
										cWriter.Write((byte)fGray);
										cWriter.Write((byte)255);

										continue;

									case ColorComponents.EColorComponent.Red:
										cWriter.Write((byte)0);
										cWriter.Write((byte)0);
										cWriter.Write((byte)fGray);
										cWriter.Write((byte)255);

										continue;

									case ColorComponents.EColorComponent.Green:
										cWriter.Write((byte)0);
										cWriter.Write((byte)fGray);
										cWriter.Write((byte)0);
										cWriter.Write((byte)255);

										continue;

									case ColorComponents.EColorComponent.Blue:
										cWriter.Write((byte)fGray);
										cWriter.Write((byte)0);
										cWriter.Write((byte)0);
										cWriter.Write((byte)255);

										continue;

									case ColorComponents.EColorComponent.Alpha:
										cWriter.Write((byte)0);
										cWriter.Write((byte)0);
										cWriter.Write((byte)0);
										cWriter.Write((byte)fGray);

										continue;
								}
							}

							//Show progress, if required
							if (cBackgroundWorker != null)
							{
								iProgressLine++;

								cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iProgressLine, iL));
							}
						}

						break;
				}

				//Ensure all data is saved
				cWriter.Flush();

				return true;
			}
			catch (Exception ex)
			{
				ErrorManager.SetError(Resources.z_File_Error_Write, ex);
				return false;
			}
			finally
			{
				cWriter.Close();

				cStream.Close();
				cStream.Dispose();
			}
		}

		/// <summary>
		/// Save ARGB file
		/// </summary>
		/// <param name="zFilespec">Filespec</param>
		/// <param name="uiaARGBArray">ARGB array to save</param>
		/// <param name="iArrayWidth">Array width</param>
		/// <param name="iArrayLength">Array length</param>
		/// <param name="cBackgroundWorker">Background Worker</param>
		/// <returns></returns>
		public bool SaveFile(string zFilespec, uint[] uiaARGBArray, int iArrayWidth, int iArrayLength, BackgroundWorker cBackgroundWorker)
		{
			// Writes the same kinds of headers as the Datamap save from a flat ARGB array read at
			// row * width + column, with the rows again written last first.
			int i, i2;
			int iB;
			int iARGB;
			uint uiARGB;

			int iW, iL;
			int iProgressLine = 0;

			//Prevent empty filespecs
			if (string.IsNullOrEmpty(zFilespec)) return false;

			//Create backup
			if (Filex.CreateFileBackup(zFilespec) == false) return false;

			FileStream cStream;
			BinaryWriter cWriter;

			try
			{
				cStream = File.Open(zFilespec, FileMode.Create);
				cWriter = new BinaryWriter(cStream);
			}
			catch
			{
				ErrorManager.SetError(Resources.z_File_Error_Create);
				return false;
			}

			// The sizes come from the arguments; the array length is not compared with them.
			iW = iArrayWidth;
			iL = iArrayLength;

			try
			{
				switch (m_eColorFormat)
				{
					// The header and palette match the Datamap save for the same width and length.
					case EBMPColorFormat.Palette8:

						//Calculate stride and pad if needed
						iB = iW % 4;

						if (iB != 0)
						{
							iB = 4 - iB;
						}

						//BITMAPFILEHEADER
						cWriter.Write((UInt16)0x4D42);
						cWriter.Write(1078 + (iW * iL) + (iB * iL));
						cWriter.Write((UInt16)0);
						cWriter.Write((UInt16)0);
						cWriter.Write(1078);

						//BITMAPINFOHEADER
						cWriter.Write(SIZEOF_BIH);
						cWriter.Write(iW);
						cWriter.Write(iL);
						cWriter.Write((Int16)1);
						cWriter.Write((Int16)8);
						cWriter.Write(BI_RGB);
						cWriter.Write((iW * iL) + (iB * iL));
						cWriter.Write(0);
						cWriter.Write(0);
						cWriter.Write(256);
						cWriter.Write(256);

						//Palette
						for (i = 0; i < 256; i++)
						{
							switch (m_eExportColorSource)
							{
								case ColorComponents.EColorComponent.Grayscale:
									cWriter.Write((byte)i);
									cWriter.Write((byte)i);
									cWriter.Write((byte)i);
									cWriter.Write((byte)255);
									continue;

								case ColorComponents.EColorComponent.Red:
									cWriter.Write((byte)0);
									cWriter.Write((byte)0);
									cWriter.Write((byte)i);
									cWriter.Write((byte)255);
									continue;

								case ColorComponents.EColorComponent.Green:
									cWriter.Write((byte)0);
									cWriter.Write((byte)i);
									cWriter.Write((byte)0);
									cWriter.Write((byte)255);
									continue;

								case ColorComponents.EColorComponent.Blue:
									cWriter.Write((byte)i);
									cWriter.Write((byte)0);
									cWriter.Write((byte)0);
									cWriter.Write((byte)255);
									continue;
							}
						}

						for (i = iL - 1; i >= 0; i--)
						{
							//Data
							for (i2 = 0; i2 < iW; i2++)
							{
							}
							//Padding
							if (iB != 0)
							{
								for (i2 = 0; i2 < iB; i2++)
								{
									cWriter.Write((byte)0);
								}
							}

							//Show progress, if required
							if (cBackgroundWorker != null)
							{
								iProgressLine++;

								cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iProgressLine, iL));
							}
						}

						break;

					case EBMPColorFormat.Grayscale16:

						//Calculate stride and pad if needed
						iB = (iW * 2) % 4;

						if (iB != 0)
						{
							iB = 4 - iB;
						}

						//BITMAPFILEHEADER
						cWriter.Write((UInt16)0x4D42);
						cWriter.Write(54 + (iW * iL * 2));
						cWriter.Write((UInt16)0);
						cWriter.Write((UInt16)0);
						cWriter.Write(54);

						//BITMAPINFOHEADER
						cWriter.Write(SIZEOF_BIH);
						cWriter.Write(iW);
						cWriter.Write(iL);
						cWriter.Write((Int16)1);
						cWriter.Write((Int16)16);
						cWriter.Write(BI_RGB);
						cWriter.Write((iW * iL * 2));
						cWriter.Write(0);
						cWriter.Write(0);
						cWriter.Write(0);
						cWriter.Write(0);

						//G16 Data
						for (i = iL - 1; i >= 0; i--)
						{
							//Data
							for (i2 = 0; i2 < iW; i2++)
							{
								// Each pixel's luminance from Colorx.Luminance601 is shifted into
								// the high byte, so 200 becomes 51200.
								iARGB = Colorx.Luminance601(uiaARGBArray[i * iW + i2]);

								iARGB <<= 8;

								cWriter.Write((UInt16)iARGB);
							}

							//Show progress, if required
							if (cBackgroundWorker != null)
							{
								iProgressLine++;

								cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iProgressLine, iL));
							}
						}

						break;

					case EBMPColorFormat.BGR24:

						//Calculate stride and pad if needed
						iB = (iW * 3) % 4;

						if (iB != 0)
						{
							iB = 4 - iB;
						}

						//BITMAPFILEHEADER
						cWriter.Write((UInt16)0x4D42);
						cWriter.Write(54 + (iW * iL * 3) + (iB * iL));
						cWriter.Write((UInt16)0);
						cWriter.Write((UInt16)0);
						cWriter.Write(54);

						//BITMAPINFOHEADER
						cWriter.Write(SIZEOF_BIH);
						cWriter.Write(iW);
						cWriter.Write(iL);
						cWriter.Write((Int16)1);
						cWriter.Write((Int16)24);
						cWriter.Write(BI_RGB);
						cWriter.Write((iW * iL * 3) + (iB * iL));
						cWriter.Write(0);
						cWriter.Write(0);
						cWriter.Write(0);
						cWriter.Write(0);

						//ARGB as BGR24 Data
						for (i = iL - 1; i >= 0; i--)
						{
							//Data
							for (i2 = 0; i2 < iW; i2++)
							{
								// The top byte is masked off before the blue, green and red bytes
								// are taken out and written in that order.
								uiARGB = (uiaARGBArray[i * iW + i2] & 0x00FFFFFF);

								cWriter.Write(Colorx.GetARGBComponentB(uiARGB));
								cWriter.Write(Colorx.GetARGBComponentG(uiARGB));
								cWriter.Write(Colorx.GetARGBComponentR(uiARGB));
							}

							//Padding
							if (iB != 0)
							{
								for (i2 = 0; i2 < iB; i2++)
								{
									cWriter.Write((byte)0);
								}
							}

							//Show progress, if required
							if (cBackgroundWorker != null)
							{
								iProgressLine++;

								cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iProgressLine, iL));
							}
						}

						break;

					case EBMPColorFormat.BGRA32:

						//BITMAPFILEHEADER
						cWriter.Write((UInt16)0x4D42);
						cWriter.Write(54 + (iW * iL * 4));
						cWriter.Write((UInt16)0);
						cWriter.Write((UInt16)0);
						cWriter.Write(54);

						//BITMAPINFOHEADER
						cWriter.Write(SIZEOF_BIH);
						cWriter.Write(iW);
						cWriter.Write(iL);
						cWriter.Write((Int16)1);
						cWriter.Write((Int16)32);
						cWriter.Write(BI_RGB);
						cWriter.Write(iW * iL * 4);
						cWriter.Write(0);
						cWriter.Write(0);
						cWriter.Write(0);
						cWriter.Write(0);

						//ARGB as BGRA32 Data
						for (i = iL - 1; i >= 0; i--)
						{
							//Data
							for (i2 = 0; i2 < iW; i2++)
							{
								// Every pixel is written with a fourth byte of 255, whatever alpha
								// the array holds.
								uiARGB = uiaARGBArray[i * iW + i2];
								
								cWriter.Write(Colorx.GetARGBComponentB(uiARGB));
								cWriter.Write(Colorx.GetARGBComponentG(uiARGB));
								cWriter.Write(Colorx.GetARGBComponentR(uiARGB));
								cWriter.Write((byte)255);
							}

							//Show progress, if required
							if (cBackgroundWorker != null)
							{
								iProgressLine++;

								cBackgroundWorker.ReportProgress(ProgressBarx.GetProgressValueFromLength(iProgressLine, iL));
							}
						}

						break;
				}

				//Ensure all data is saved
				cWriter.Flush();

				return true;
			}
			catch (Exception ex)
			{
				ErrorManager.SetError(Resources.z_File_Error_Write, ex);
				return false;
			}
			finally
			{
				cWriter.Close();

				cStream.Close();
				cStream.Dispose();
			}
		}

		#endregion
	}
}
