/*
 * Reads and writes heightmaps as delimited text, with one height per field and one datamap row per
 * line. The public Export methods set a preset of format, delimiter, line end, data type,
 * orientation and header. They then show an export dialog and a progress dialog, and both are
 * given this same object. SaveFile works from whatever settings the object holds at that point. It
 * writes an optional header, then every row in the chosen orientation, and reports progress and
 * checks cancellation once per row. LoadFile splits each line on the current delimiter, skips a
 * leading field header, and fills the datamap row by row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using File = System.IO.File;


namespace QUAMERA.HMES.FileFormats.Heightmap
{
	/// <summary>
	/// Holds one set of text-format settings, shared by the export presets, the dialogs and the
	/// SaveFile and LoadFile methods. Each Export call overwrites all of those settings, so values
	/// left over from an earlier call do not carry into the next export.
	/// </summary>
	internal class TXT : BFileFormat
	{
		/// <summary>
		/// Unknown is the value the constructor starts with; each Export method replaces it with
		/// its own member.
		/// </summary>
		public enum ETXTFormat
		{
			Unknown,
			ASC,
			CSV,
			DSV,
			PSV,
			RSV,
			SSV,
			TAB,
			TSV,
			TXT,
			USV,
			XYZ,
			VP4
		};

		public enum ETXTHeaderType
		{
			None,
			Comment,
			Field
		}

		/// <summary>
		/// SaveFile and LoadFile map these to characters through GetDelimiter and their own switch,
		/// and both fall back to a space for any value they do not list.
		/// </summary>
		public enum ETXTDelimiter
		{
			Colon,
			Comma,
			Pipe,
			Semicolon,
			Space,
			Tab,
			UnitSeparator
		}

		/// <summary>
		/// RecordSeparator is written as the single character 0x1E, and CRLF is the fallback in
		/// GetLineDelimiter.
		/// </summary>
		public enum ETXTLineDelimiter
		{
			CR,
			LF,
			CRLF,
			RecordSeparator
		}

		public enum ETXTEncoding
		{
			ASCII,
			Unicode,
			UTF8
		}

		/// <summary>
		/// Each count equals the number of entries in the matching display list below, not the
		/// number of enum members; ETXTDelimiter has seven members but only six are counted.
		/// </summary>
		public const int TXTHEADERTYPE_COUNT = 3;
		public const int TXTDELIMITER_COUNT = 6;
		public const int TXTLINEDELIMITER_COUNT = 3;
		public const int TXTENCODING_COUNT = 3;

		/// <summary>
		/// Entries are in the same order as the ETXTHeaderType members, so an enum value cast to
		/// int indexes its display text.
		/// </summary>
		public static string[] TXTHeaderTypeList = new string[]
		{
			Resources.zFileFormatsHeightmapTXT_HeaderType_None,
			Resources.zFileFormatsHeightmapTXT_HeaderType_Comment,
			Resources.zFileFormatsHeightmapTXT_HeaderType_FieldRFC4180
		};

		/// <summary>
		/// The six entries follow the first six ETXTDelimiter members in order; UnitSeparator has
		/// no display entry.
		/// </summary>
		public static string[] TXTDelimiterList = new string[]
		{
			Resources.zFileFormatsHeightmapTXT_Delimiter_Colon,
			Resources.zFileFormatsHeightmapTXT_Delimiter_Comma,
			Resources.zFileFormatsHeightmapTXT_Delimiter_Pipe,
			Resources.zFileFormatsHeightmapTXT_Delimiter_Semicolon,
			Resources.zFileFormatsHeightmapTXT_Delimiter_Space,
			Resources.zFileFormatsHeightmapTXT_Delimiter_Tab
		};

		/// <summary>
		/// The three entries follow CR, LF and CRLF in order; RecordSeparator has no display entry.
		/// </summary>
		public static string[] TXTLineDelimiterList = new string[]
		{
			Resources.zFileFormatsHeightmapTXT_LineDelimiter_CR,
			Resources.zFileFormatsHeightmapTXT_LineDelimiter_LF,
			Resources.zFileFormatsHeightmapTXT_LineDelimiter_CRLF
		};

		/// <summary>
		/// Entries follow the ETXTEncoding members in order, and
		/// TXTEncodingEnumToSystemTextEncoding maps each member to a .NET encoding.
		/// </summary>
		public static string[] TXTEncodingList = new string[]
		{
			Resources.z_TextEncoding_ASCII,
			Resources.z_TextEncoding_Unicode,
			Resources.z_TextEncoding_UTF8
		};

		ETXTFormat m_eFormat;
		ETXTEncoding m_eEncoding;
		ETXTHeaderType m_eHeaderType;
		ETXTDelimiter m_eDelimiter;
		ETXTLineDelimiter m_eLineDelimiter;
		bool m_nNormalize;
		FileLayout.EDataTypeSubset m_eExportDataType;
		int m_iExportLineLength;
		FileLayout.EOrientation m_eExportOrientation;

		public TXT()
		{
			m_zParseFileMessage = Resources.zFileFormatsHeightmapTXT_TXT_Message_Parse;
			m_zLoadFileMessage = Resources.zFileFormatsHeightmapTXT_TXT_Message_Load;
			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_TXT_Message_Save;
			m_iWidth = 0;
			m_iLength = 0;
			m_eFormat = ETXTFormat.Unknown;
			m_eEncoding = ETXTEncoding.ASCII;
			m_eHeaderType = ETXTHeaderType.None;
			m_eDelimiter = ETXTDelimiter.Comma;
			m_eLineDelimiter = ETXTLineDelimiter.CRLF;
			m_nNormalize = false;
			// The starting data type is taken from the export settings, converted by
			// DataTypeToDataTypeSubset into the subset that SaveFile can write.
			m_eExportDataType = FileLayout.DataTypeToDataTypeSubset(Settings.Export.Heightmap.DataType);
			m_iExportLineLength = 65536;
			
			// Only two orientations are stored, matching the ExportOrientation setter: any setting
			// other than LeftRightBottomTop becomes LeftRightTopBottom.
			if (Settings.Export.Heightmap.Orientation == FileLayout.EOrientation.LeftRightBottomTop)
			{
				m_eExportOrientation = FileLayout.EOrientation.LeftRightBottomTop;
			}
			else
			{
				m_eExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			}			
		}

		// SETUP

		public ETXTFormat Format
		{
			get { return m_eFormat;  }
			set { m_eFormat = value;  }
		}

		public ETXTEncoding Encoding
		{
			get { return m_eEncoding;  }
			set { m_eEncoding = value;  }
		}

		public ETXTHeaderType HeaderType
		{
			get { return m_eHeaderType;  }
			set { m_eHeaderType = value;  }
		}

		public ETXTDelimiter Delimiter
		{
			get { return m_eDelimiter;  }
			set { m_eDelimiter = value;  }
		}

		public ETXTLineDelimiter LineDelimiter
		{
			get { return m_eLineDelimiter;  }
			set { m_eLineDelimiter = value;  }
		}

		public bool Normalize
		{
			get { return m_nNormalize;  }
			set { m_nNormalize = value;  }
		}

		public FileLayout.EDataTypeSubset ExportDataType
		{
			get { return m_eExportDataType;  }
			set { m_eExportDataType = value;  }
		}

		public int ExportLineLength
		{
			get { return m_iExportLineLength;  }
			set { m_iExportLineLength = value;  }
		}

		public FileLayout.EOrientation ExportOrientation
		{
			get { return m_eExportOrientation; }
			// Any value other than LeftRightBottomTop is stored as LeftRightTopBottom. SaveFile
			// only tests for LeftRightTopBottom, so every other stored value writes rows from the
			// bottom up with the header tag "LRBT".
			set
			{
				if (value == FileLayout.EOrientation.LeftRightBottomTop)
				{
					m_eExportOrientation = FileLayout.EOrientation.LeftRightBottomTop;
				}
				else
				{
					m_eExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
				}
			}
		}

		// GET PROPERTIES

		public bool GetProperties(string zFilespec, ETXTFormat eTxtFormat)
		{
			// Only checks that the file content is ASCII; on failure it records the error with
			// ErrorManager and returns false.
			if(Binary.IsFileASCII(zFilespec) == false)
			{
				ErrorManager.SetError(Resources.z_File_Error_FileNotAscii);
				return false;
			}
		
			return true;
		}

		// DIALOGS

		public bool ShowImportDialog(string zFilespec)
		{
			return true;
		}

		public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
		{
			// The dialog receives this object together with the file name and datamap, so the
			// preset that the calling Export method has just set is its starting state.
			using (xformExportTXT dlg = new xformExportTXT(this, zFilespec, cDatamap))
			{
				// Only Cancel counts as declining; any other dialog result lets the export go on.
				if (dlg.ShowDialog() == DialogResult.Cancel)
				{
					return false;
				}

				return true;
			}
		}

		// EXPORT

		public bool ExportASC(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			// Sets the full preset before the dialog is shown, because every property is shared
			// state and would otherwise keep values from the previous export. The comma-separated
			// presets (ASC, CSV, DSV) differ only in Format and in the save message.
			Format = ETXTFormat.ASC;
			Delimiter = ETXTDelimiter.Comma;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.USingle;
			ExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			HeaderType = ETXTHeaderType.Field;
			LineDelimiter = ETXTLineDelimiter.CRLF;
			Normalize = false;

			// If the user cancels here, the method returns false before the save message changes
			// or any file is touched.
			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			// The message is set after the dialog so that it names this format for the progress
			// dialog that follows.
			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_ASC_Message_Save;
			// The progress dialog is given this object in SaveFile mode along with the target
			// file, colorset and datamap. The export counts as successful only when that dialog
			// ends with OK.
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		public bool ExportCSV(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			Format = ETXTFormat.CSV;
			Delimiter = ETXTDelimiter.Comma;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.USingle;
			ExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			HeaderType = ETXTHeaderType.Field;
			LineDelimiter = ETXTLineDelimiter.CRLF;
			Normalize = false;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_CSV_Message_Save;
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		public bool ExportDSV(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			Format = ETXTFormat.DSV;
			Delimiter = ETXTDelimiter.Comma;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.USingle;
			ExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			HeaderType = ETXTHeaderType.Field;
			LineDelimiter = ETXTLineDelimiter.CRLF;
			Normalize = false;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_DSV_Message_Save;
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		public bool ExportPSV(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			Format = ETXTFormat.PSV;
			// Same preset as CSV except that fields are separated by a pipe.
			Delimiter = ETXTDelimiter.Pipe;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.USingle;
			ExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			HeaderType = ETXTHeaderType.Field;
			LineDelimiter = ETXTLineDelimiter.CRLF;
			Normalize = false;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_PSV_Message_Save;
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		public bool ExportRSV(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			Format = ETXTFormat.RSV;
			// RSV and USV use control characters for both separators: 0x1F between fields and 0x1E
			// at the end of each row, in place of CR or LF.
			Delimiter = ETXTDelimiter.UnitSeparator;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.USingle;
			ExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			HeaderType = ETXTHeaderType.Field;
			LineDelimiter = ETXTLineDelimiter.RecordSeparator;
			Normalize = false;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_RSV_Message_Save;
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		public bool ExportSSV(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			Format = ETXTFormat.SSV;
			// Same preset as CSV except that fields are separated by a semicolon.
			Delimiter = ETXTDelimiter.Semicolon;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.USingle;
			ExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			HeaderType = ETXTHeaderType.Field;
			LineDelimiter = ETXTLineDelimiter.CRLF;
			Normalize = false;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_SSV_Message_Save;
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		public bool ExportTAB(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			Format = ETXTFormat.TAB;
			// TAB and TSV share the same preset, a tab between fields.
			Delimiter = ETXTDelimiter.Tab;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.USingle;
			ExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			HeaderType = ETXTHeaderType.Field;
			LineDelimiter = ETXTLineDelimiter.CRLF;
			Normalize = false;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_TAB_Message_Save;
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		public bool ExportTSV(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			Format = ETXTFormat.TSV;
			Delimiter = ETXTDelimiter.Tab;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.USingle;
			ExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			HeaderType = ETXTHeaderType.Field;
			LineDelimiter = ETXTLineDelimiter.CRLF;
			Normalize = false;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_TSV_Message_Save;
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		public bool ExportTXT(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			Format = ETXTFormat.TXT;
			// TXT, XYZ and VP4 separate fields with a single space.
			Delimiter = ETXTDelimiter.Space;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.USingle;
			ExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			HeaderType = ETXTHeaderType.Field;
			LineDelimiter = ETXTLineDelimiter.CRLF;
			Normalize = false;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_TXT_Message_Save;
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		public bool ExportUSV(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			Format = ETXTFormat.USV;
			Delimiter = ETXTDelimiter.UnitSeparator;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.USingle;
			ExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			HeaderType = ETXTHeaderType.Field;
			LineDelimiter = ETXTLineDelimiter.RecordSeparator;
			Normalize = false;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_USV_Message_Save;
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		public bool ExportXYZ(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			Format = ETXTFormat.XYZ;
			Delimiter = ETXTDelimiter.Space;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.USingle;
			ExportOrientation = FileLayout.EOrientation.LeftRightTopBottom;
			HeaderType = ETXTHeaderType.Field;
			LineDelimiter = ETXTLineDelimiter.CRLF;
			Normalize = false;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_XYZ_Message_Save;
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		public bool ExportVP4(string zFilespec, Datamap cDatamap, Colorset cColorset)
		{
			// VP4 is the only preset that writes no header, writes 16-bit integer text instead of
			// floats, and sets Normalize. The orientation passes through the ExportOrientation
			// setter, so it is stored as one of the two supported orientations.
			Format = ETXTFormat.VP4;
			Delimiter = ETXTDelimiter.Space;
			Encoding = ETXTEncoding.ASCII;
			ExportDataType = FileLayout.EDataTypeSubset.UShort;
			ExportOrientation = FileLayout.EOrientation.RightLeftBottomTop;
			HeaderType = ETXTHeaderType.None;
			LineDelimiter = ETXTLineDelimiter.CRLF;
			Normalize = true;

			if (!ShowExportDialog(zFilespec, cDatamap))
			{
				return false;
			}

			m_zSaveFileMessage = Resources.zFileFormatsHeightmapTXT_VP4_Message_Save;
			using (xformFileProgress dlg = new xformFileProgress())
			{
				dlg.dlgMode = xformFileProgress.EMode.SaveFile;
				dlg.dlgBFileFormat = this;
				dlg.dlgFilespec = zFilespec;
				dlg.dlgColorset = cColorset;
				dlg.dlgDatamap = cDatamap;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return true;
				}

				return false;
			}
		}

		// IMPORT

		public bool ImportASC(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		public bool ImportCSV(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		public bool ImportDSV(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		public bool ImportPSV(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		public bool ImportRSV(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		public bool ImportSSV(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		public bool ImportTAB(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		public bool ImportTSV(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		public bool ImportTXT(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		public bool ImportUSV(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		public bool ImportXYZ(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		public bool ImportVP4(string zFilespec, Datamap cDatamap)
		{
			return true;
		}

		// LOAD FILE

		public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
		{
			// Despite the names, iArrayRow counts the values stored so far and is the write index
			// into fArray. iArrayColumn is the total capacity that fArray has been grown to.
			int iArrayRow;
			int iArrayColumn;
			float[] fArray;
			char[] zDelimiter;

			// A null or empty path, or an empty datamap, returns false without setting an error.
			if (String.IsNullOrEmpty(zFilespec))
			{
				return false;
			}

			if (Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}


			iArrayRow = 0;
			iArrayColumn = 0;
			fArray = new float[0];

			// Builds the split characters from the current Delimiter setting, so the same setting
			// used for saving must be in place before loading.
			switch (m_eDelimiter)
			{
				case ETXTDelimiter.Colon:
					zDelimiter = new char[] { ':' };
					break;
				case ETXTDelimiter.Comma:
					zDelimiter = new char[] { ',' };
					break;
				case ETXTDelimiter.Pipe:
					zDelimiter = new char[] { '|' };
					break;
				case ETXTDelimiter.Semicolon:
					zDelimiter = new char[] { ';' };
					break;
				// With RemoveEmptyEntries in the split below, a run of spaces counts as one
				// separator, so space-aligned columns also parse.
				case ETXTDelimiter.Space:
					zDelimiter = new char[] { ' ' };
					break;
				case ETXTDelimiter.Tab:
					zDelimiter = new char[] { '\x0009' };
					break;
				case ETXTDelimiter.UnitSeparator:
					// The record separator that ends each row is split on as well, since ReadLine
					// does not break lines on it.
					zDelimiter = new char[] { Convert.ToChar(0x1F), Convert.ToChar(0x1E) };
					break;
				default:
					zDelimiter = new char[] { ' ' };
					break;
			}

			FileStream fileStream = null;

			try
			{
				// The file is opened with read sharing, and the reader decodes it as ASCII
				// whatever the Encoding setting holds.
				fileStream = File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
				using (StreamReader streamReader = new StreamReader(fileStream, System.Text.Encoding.ASCII))
				{
					// The reader now owns the stream and disposes it when it is disposed. Clearing
					// the local keeps the finally block from disposing the stream a second time;
					// if the reader constructor throws, the local is still set and finally closes
					// it.
					fileStream = null;

					string zLine;
					while ((zLine = streamReader.ReadLine()) != null)
					{
						// Blank lines add no values.
						if (!String.IsNullOrEmpty(zLine))
						{
							string[] zRow = zLine.Split(zDelimiter, StringSplitOptions.RemoveEmptyEntries);
							// A field header at the start of the file holds eight name/value
							// fields and no heights.
							int iHeaderFields = (iArrayRow == 0 && zRow.Length >= 8 && zRow[0] == "Width") ? 8 : 0;
							// Example: the first line
							// "Width,3,Height,2,Size,float,Orientation,LRTB" gives eight fields,
							// all skipped, so the capacity grows by 0. A following line "1,2,3"
							// grows it by 3.
							iArrayColumn+= zRow.Length - iHeaderFields;
							// The array grows once per line by that line's field count, so line
							// breaks in the file do not have to match the datamap width.
							Array.Resize(ref fArray, iArrayColumn);
							foreach (string zValue in zRow)
							{
								// Header fields are counted down and dropped before any value is
								// stored.
								if (iHeaderFields > 0)
								{
									iHeaderFields--;
									continue;
								}
								float fValue;
								// A field that does not parse is stored as 0 rather than aborting
								// the load. The current culture is tried without group separators,
								// then the invariant culture, so a decimal point is never read as one.
								if((float.TryParse(zValue, NumberStyles.Float, CultureInfo.CurrentCulture, out fValue) || float.TryParse(zValue, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue)) == false)
								{
									fArray[iArrayRow] = 0.0f;
								}
								else
								{
									fArray[iArrayRow] = fValue;
								}
								// Values are stored in one flat sequence across all lines; row
								// structure comes only from the datamap width below.
								iArrayRow++;
							}
						}
					}
				}

				// This trims the array to the number of values read, which then fill the datamap
				// row by row.
				Array.Resize(ref fArray, iArrayRow);
				// The flat index i maps to row i / Width and column i % Width, so with Width 3
				// index 4 goes to row 1, column 1. The loop stops at the end of the values or once
				// the row would reach Length. Values beyond Width × Length are ignored, and cells
				// beyond the last value keep their previous contents.
				for (int i = 0; i < fArray.Length && i / cDatamap.Width < cDatamap.Length; i++)
				{
					cDatamap.Array[i / cDatamap.Width][i % cDatamap.Width] = fArray[i];
				}
				// Recomputes the datamap's derived properties once, after every cell has been
				// written.
				cDatamap.CalculateProperties();

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsHeightmapTXT_EventLog_LoadFileSuccessful, zFilespec));

				return true;
			}
			catch (Exception ex)
			{
				// Any exception from opening, reading or filling ends the load with the error
				// recorded in ErrorManager and false returned.
				ErrorManager.SetError(Resources.z_File_Error_Read, ex);
				return false;
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
			}
		}

		// SAVE FILE

		public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
		{
			int iArrayRow;
			int iArrayColumn;
			byte bValue;
			ushort uValue;
			float fValue;
			int iWidth;
			int iHeight;
			string zDelimiter;
			string zLineDelimiter;
			string zSize;
			string zOrientation;
			int iProgressCurrent = 0;

			if(String.IsNullOrEmpty(zFilespec))
			{
				return false;
			}

			if(Datamap.IsNullOrEmpty(cDatamap))
			{
				return false;
			}

			// A backup of any existing file must be made before the file is overwritten; if it
			// fails, nothing is written and false is returned.
			if (Filex.CreateFileBackup(zFilespec) == false)
			{
				return false;
			}

			// The delimiter, line end, size tag and orientation tag are all resolved once here, so
			// the header and the data always use the same characters.
			System.Text.Encoding eEncoding = TXTEncodingEnumToSystemTextEncoding(m_eEncoding);
			iWidth = cDatamap.Width;
			iHeight = cDatamap.Length;
			zDelimiter = GetDelimiter(m_eDelimiter);
			zLineDelimiter = GetLineDelimiter(m_eLineDelimiter);
			// The size tag in the header is "8", "16" or "float"; any other subset is written as
			// float data.
			switch (m_eExportDataType)
			{
				case FileLayout.EDataTypeSubset.Byte:
					zSize = "8";
					break;
				case FileLayout.EDataTypeSubset.UShort:
					zSize = "16";
					break;
				case FileLayout.EDataTypeSubset.USingle:
				default:
					zSize = "float";
					break;
			}

			// LeftRightTopBottom is tagged "LRTB", and every other stored orientation is tagged
			// "LRBT".
			if (m_eExportOrientation == FileLayout.EOrientation.LeftRightTopBottom)
			{
				zOrientation = "LRTB";
			}
			else
			{
				zOrientation = "LRBT";
			}

			FileStream fileStream = null;

			try
			{
				// FileMode.Create truncates an existing file, which is why the backup step above
				// must succeed first.
				fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);

				using (StreamWriter streamWriter = new StreamWriter(fileStream, eEncoding))
				{
					// Ownership of the stream passes to the writer, as in LoadFile, so finally
					// only disposes it if the writer constructor threw.
					fileStream = null;

					switch(m_eHeaderType)
					{
						case ETXTHeaderType.Comment:
							// The comment header ends each of its lines with the writer's default
							// newline, not with the chosen line delimiter.
							streamWriter.WriteLine(";HMES Heightmap");
							streamWriter.WriteLine(";Width " + Convert.ToString(iWidth));
							streamWriter.WriteLine(";Height " + Convert.ToString(iHeight));
							streamWriter.WriteLine(";Size " + zSize);
							streamWriter.WriteLine(";Orientation " + zOrientation);
							break;
						case ETXTHeaderType.Field:
							// Writes the same eight-field line that LoadFile recognises and skips.
							// For a 3 × 2 float map with commas it is
							// "Width,3,Height,2,Size,float,Orientation,LRTB", followed by the
							// chosen line end.
							streamWriter.Write("Width" + zDelimiter + Convert.ToString(iWidth) + zDelimiter + "Height" + zDelimiter + Convert.ToString(iHeight) + zDelimiter + "Size" + zDelimiter + zSize + zDelimiter + "Orientation" + zDelimiter + zOrientation + zLineDelimiter);
							break;
						case ETXTHeaderType.None:
						default:
							break;
					}

					// WRITE DATAMAP

					if (m_eExportOrientation == FileLayout.EOrientation.LeftRightTopBottom)
					{
						// iArrayRow is the datamap row being read. It starts at the top row for
						// LRTB, or at row iHeight − 1 for LRBT, and moves one step per output
						// line.
						iArrayRow = 0;
					}
					else
					{
						iArrayRow = iHeight - 1;
					}

					// iArrayColumn here counts output lines, from 0 to iHeight − 1, and iArrayRow2
					// is the column within the row.
					for (iArrayColumn = 0; iArrayColumn < iHeight; iArrayColumn++)
					{
						for (int iArrayRow2 = 0; iArrayRow2 < iWidth; iArrayRow2++)
						{
							fValue = cDatamap.Array[iArrayRow][iArrayRow2];
							switch(m_eExportDataType)
							{
								case FileLayout.EDataTypeSubset.Byte:
									// Scales a value by 2.55 and truncates it, so 100 is about 255
									// and 50 gives 127. The result is zero-padded to three digits,
									// "127".
									bValue = (byte)(fValue * 2.55f);
									streamWriter.Write(string.Format("{0:000}", bValue));
									break;
								case FileLayout.EDataTypeSubset.UShort:
									// Scales a value by 655.35 and truncates it, so 50 gives
									// 32767. The result is zero-padded to five digits, "32767".
									uValue = (ushort)(fValue * 655.35f);
									streamWriter.Write(string.Format("{0:00000}", uValue));
									break;
								case FileLayout.EDataTypeSubset.USingle:
								default:
									// The format gives at least three integer digits and exactly
									// four decimals, so 5.5 is written as "005.5000". It uses the
									// current culture unless its decimal mark equals the delimiter,
									// in which case the invariant culture is used.
									streamWriter.Write(string.Format(zDelimiter == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture, "{0:000.0000}", fValue));
									break;
							}
							// A delimiter goes between fields and the line delimiter goes after
							// the last field of each row, so no line ends with a field delimiter.
							if (iArrayRow2 < iWidth - 1)
							{
								streamWriter.Write(zDelimiter);
							}
							else
							{
								streamWriter.Write(zLineDelimiter);
							}
						}

						if (m_eExportOrientation == FileLayout.EOrientation.LeftRightTopBottom)
						{
							iArrayRow++;
						}
						else
						{
							iArrayRow--;
						}

						// Progress is reported once per row, as rows written out of iHeight.
						iProgressCurrent++;
						BackgroundWorkerx.ReportProgress(cBackgroundWorker, iProgressCurrent, iHeight);
						// Cancelling stops after the current row, deletes the part-written file
						// and returns false.
						if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
						{
							// The writer is closed before the delete so the file is no longer held
							// open; returning from inside the using block is allowed because the
							// writer is already closed.
							streamWriter.Close();
							File.Delete(zFilespec);
							return false;
						}
					}

					// Pushes the buffered text to the file before the using block closes the
					// writer.
					streamWriter.Flush();
				}

				DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zFileFormatsHeightmapTXT_EventLog_SaveFileSuccessful, zFilespec));

				return true;
			}
			catch (Exception ex)
			{
				// Any exception while creating or writing the file records a write error and
				// returns false. The file may already hold some of the output at that point.
				ErrorManager.SetError(Resources.z_File_Error_Write, ex);
				return false;
			}
			finally
			{
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
			}
		}

		/// <summary>
		/// Returns the field separator that SaveFile writes. The characters match the split set in
		/// LoadFile, except that LoadFile also splits on 0x1E for UnitSeparator.
		/// </summary>
		string GetDelimiter(ETXTDelimiter eDelimiter)
		{
			string zDelimiter;

			switch(eDelimiter)
			{
				case ETXTDelimiter.Colon:
					zDelimiter = ":";
					break;
				case ETXTDelimiter.Comma:
					zDelimiter = ",";
					break;
				case ETXTDelimiter.Pipe:
					zDelimiter = "|";
					break;
				case ETXTDelimiter.Semicolon:
					zDelimiter = ";";
					break;
				case ETXTDelimiter.Space:
					zDelimiter = " ";
					break;
				case ETXTDelimiter.Tab:
					zDelimiter = "\x0009";
					break;
				case ETXTDelimiter.UnitSeparator:
					zDelimiter = "\x001F";
					break;
				default:
					zDelimiter = " ";
					break;
			}

			return zDelimiter;
		}

		/// <summary>
		/// Returns the row terminator that SaveFile writes after each row and after the field
		/// header; 0x1E is used for RecordSeparator.
		/// </summary>
		string GetLineDelimiter(ETXTLineDelimiter eLineDelimiter)
		{
			string zLineDelimiter;

			switch(eLineDelimiter)
			{
				case ETXTLineDelimiter.CR:
					zLineDelimiter = "\x000D";
					break;
				case ETXTLineDelimiter.LF:
					zLineDelimiter = "\x000A";
					break;
				case ETXTLineDelimiter.RecordSeparator:
					zLineDelimiter = "\x001E";
					break;
				case ETXTLineDelimiter.CRLF:
				default:
					zLineDelimiter = "\x000D\x000A";
					break;
			}

			return zLineDelimiter;
		}

		/// <summary>
		/// Unicode maps to .NET's UTF-16 little-endian encoding. When writing starts at the
		/// beginning of the stream, StreamWriter writes a byte-order mark for the Unicode and UTF8
		/// choices but not for ASCII.
		/// </summary>
		System.Text.Encoding TXTEncodingEnumToSystemTextEncoding(ETXTEncoding eEncoding)
		{
			switch(eEncoding)
			{
				case ETXTEncoding.Unicode:
					return System.Text.Encoding.Unicode;
				case ETXTEncoding.UTF8:
					return System.Text.Encoding.UTF8;
				case ETXTEncoding.ASCII:
				default:
					return System.Text.Encoding.ASCII;
			}
		}
	}
}
