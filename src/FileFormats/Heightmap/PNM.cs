/*
 * Reads and writes heightmaps held in a Datamap as Netpbm-family image files: the P1 to P6 text
 * and binary maps, P7 arbitrary maps, and the Pf/PF float maps. An import uses one instance in a
 * fixed order. GetProperties parses only the header and stores the format, the dimensions, the
 * maxval class and the offset where pixel data starts. An import dialog follows, then LoadFile
 * seeks to that offset and dispatches on the stored format to a per-format loader. An export sets
 * the family type and shows an export dialog. SaveFile then backs up the target and dispatches to
 * a writer that reads the instance's format, data type, comment and line-ending fields.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace QUAMERA.HMES.FileFormats.Heightmap
{
  /// <summary>
  /// One instance carries the state of a single import or export between calls. GetProperties fills
  /// the header fields, the dialogs receive the same object, and LoadFile or SaveFile consume the
  /// fields, so these calls must happen on one instance in that order. m_iWidth, m_iLength, Width,
  /// Length and the import and export colour-source fields belong to the base class.
  /// </summary>
  internal class PNM : BFileFormatImage
  {
    #region Public constants...

    public const int COMMENT_MAXIMUM_LENGTH = 68;  // Characters.

    #endregion

    #region Private constants...

    /// <summary>
    /// These are the only two maxval classes the class works with. Any header maxval up to 255 is
    /// treated as 8-bit data, and anything from 256 to 65535 is treated as 16-bit data. The writers
    /// emit one of these two values as the file's maxval.
    /// </summary>
    private const int MAXVAL_UBYTE = 255;    // 1-Byte.
    private const int MAXVAL_USHORT = 65535; // 2-Byte.

    #endregion

    #region Public enumerations...

    /// <summary>
    /// The numeric values matter. They index PnmFormatList directly, with 0 pairing with that
    /// list's empty first entry, and they are the integers stored in the Translate arrays below.
    /// Renumbering any member breaks both lookups.
    /// </summary>
    public enum EPnmFormat
    {
      Unknown  = 0,
      P1       = 1,  // P1: PBM: Portable-Bitmap-ASCII          Bilevel.
      P2       = 2,  // P2: PGM: Portable-Graymap-ASCII         Grayscale.
      P3       = 3,  // P3: PPM: Portable-Pixmap-ASCII          RGB.
      P4       = 4,  // P4: PBM: Portable-Bitmap-Binary         Bilevel.
      P5       = 5,  // P5: PGM: Portable-Graymap-Binary        Grayscale.
      P6       = 6,  // P6: PPM: Portable-Pixmap-Binary         RGB.
      /// <summary>
      /// All five P7 entries share the single magic number "P7" in the file. GetProperties tells
      /// them apart only by the TUPLTYPE keyword line, never by the first two bytes.
      /// </summary>
      P7BW     = 7,  // P7: PAM: Portable-Arbitrarymap-One line Bilevel .
      P7G      = 8,  // P7: PAM: Portable-Arbitrarymap-One line Grayscale .
      P7GA     = 9,  // P7: PAM: Portable-Arbitrarymap-One line Grayscale with Alpha.
      P7RGB    = 10, // P7: PAM: Portable-Arbitrarymap-One line RGB.
      P7RGBA   = 11, // P7: PAM: Portable-Arbitrarymap-One line RGB with Alpha.
      /// <summary>
      /// Pf and PF differ only in letter case. The magic-number comparisons in GetProperties are
      /// case-sensitive, and that is what keeps grayscale and RGB float files apart.
      /// </summary>
      Pf       = 12, // Pf: PFM: Portable-Floatmap-Binary       Grayscale.
      PF       = 13, // PF: PFM: Portable-Floatmap-Binary       RGB.
    }

    /// <summary>
    /// Unknown is numerically below BlackWhite. GetProperties relies on this ordering when it
    /// rejects a header whose tuple type was never assigned.
    /// </summary>
    public enum EPnmTupleType
    {
      Unknown         = 0, // PAM
      BlackWhite      = 1, // PAM
      Grayscale       = 2, // PAM
      GrayscaleAlpha  = 3, // PAM
      RGB             = 4, // PAM
      RGBA            = 5  // PAM
    }

    /// <summary>
    /// GetProperties sets the import type from the header maxval. The writers use the export type
    /// to choose both the maxval text (255 or 65535) and the sample width (one or two bytes, or
    /// three or five text digits).
    /// </summary>
    public enum EDataType
    {
      UnsignedByte  = 0, // 1-Byte. Most significant byte is zero.
      UnsignedShort = 1, // 2-Byte.
      Float         = 2  // 4-Byte Floating point.
    }

    /// <summary>
    /// The values index FormImportTitleList and FormExportTitleList, with 0 pairing with their
    /// empty first entries. They also select which Translate array TranslateSubFormatToPnmFormat
    /// reads. LoadFile and SaveFile ignore the family and dispatch on the exact EPnmFormat instead.
    /// </summary>
    public enum EPnmType
    {
      Unknown = 0,
      PAM     = 1,
      PBM     = 2,
      PFM     = 3,
      PGM     = 4,
      PNM     = 5,
      PPM     = 6,
    }

    /// <summary>
    /// These are zero-based positions in PamSubFormatList. TranslatePamToPnmFormat turns each
    /// position into the EPnmFormat integer named in the trailing comment. For example, P7GA is 2,
    /// and element 2 of that array is 9, which is EPnmFormat.P7GA.
    /// </summary>
    public enum EPamSubFormat // EPnmFormat { P7BW = 7, P7G = 8, P7GA =9, P7RGB = 10, P7RGBA =11 }
    { 
      P7BW = 0, // Binary PAM, 1-bit depth, 0=black,1=white.
      P7G, // Binary PAM grayscale 16-bit depth.
      P7GA, // Binary PAM grayscale with alpha 16-bit depth.
      P7RGB, // Binary PAM 24-bit RGB.
      P7RGBA, // Binary PAM 32-bit RGB with alpha.
    }

    /// <summary>
    /// Bilevel choices in PbmSubFormatList order. Position 0 maps to 1 (P1) and position 1 maps to
    /// 4 (P4) through TranslatePbmToPnmFormat.
    /// </summary>
    public enum EPbmSubFormat // EPnmFormat { P1 = 1, P4 = 4 }
    {
      P1 = 0, // Ascii b/w 1b per pixel.
      P4, // Binary b/w 1b per pixel.
    }

    /// <summary>
    /// Float choices in PfmSubFormatList order. Positions 0 and 1 map to 12 and 13 through
    /// TranslatePfmToPnmFormat.
    /// </summary>
    public enum EPfmSubFormat // EPnmFormat { Pf = 12, PF = 13 }
    {
      Pf = 0, // Grayscale floating point 32-bit.
      PF, // 3 planes of floating point 32-bit RGB.
    }

    /// <summary>
    /// Greymap choices in PgmSubFormatList order. Position 1 maps to 5, the binary P5.
    /// </summary>
    public enum EPgmSubFormat // EPnmFormat { P2 = 2, P5 = 5 }
    {
      P2 = 0, // Ascii grayscale.
      P5, // Binary grayscale.
    }

    /// <summary>
    /// In this full list each position is the EPnmFormat value minus one. For example, P5 sits at
    /// index 4, and TranslatePnmToPnmFormat[4] is 5.
    /// </summary>
    public enum EPnmSubFormat // EPnmFormat { P1 = 1, P2 = 2, P3 = 3, P4 = 4, P5 = 5, P6 = 6, P7BW = 7, P7G = 8, P7GA = 9, P7RGB = 10, P7RGBA = 11, Pf = 12, PF = 13 }
    {
      P1 = 0, // Ascii b/w.
      P2, // Ascii grayscale.
      P3, // Ascii RGB.
      P4, // Binary b/w.
      P5, // Binary grayscale.
      P6, // Binary RGB.
      P7BW, // Binary PAM b/w.
      P7G, // Binary PAM 16-bit grayscale.
      P7GA, // Binary PAM 32-bit grayscale with alpha.
      P7RGB, // Binary PAM 24-bit RGB.
      P7RGBA, // Binary PAM 32-bit RGB with alpha.
      Pf, // Floating point grayscale.
      PF, // Floating point RGB.
    }

    /// <summary>
    /// Pixmap choices in PpmSubFormatList order. Position 0 maps to 3 (P3) and position 1 maps to 6
    /// (P6).
    /// </summary>
    public enum EPpmSubFormat // EPnmFormat { P3 = 3, P6 = 6 }
    {
      P3 = 0, // Ascii RGB.
      P6, // Binary RGB.
    }

    #endregion

    #region Private members...

    /// <summary>
    /// Lookup tables from a zero-based sub-format index to an EPnmFormat integer, one table per
    /// family. Each table's order must match its EXxxSubFormat enum and its display-string list,
    /// because one index addresses all three.
    /// </summary>
    private static readonly int[] TranslatePamToPnmFormat = { 7, 8, 9, 10, 11 };
    private static readonly int[] TranslatePbmToPnmFormat = { 1, 4 };
    private static readonly int[] TranslatePfmToPnmFormat = { 12, 13 };
    private static readonly int[] TranslatePgmToPnmFormat = { 2, 5 };
    private static readonly int[] TranslatePnmToPnmFormat = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 };
    private static readonly int[] TranslatePpmToPnmFormat = { 3, 6 };

    /// <summary>
    /// Family set by the Import and Export entry points before any dialog opens. It does not choose
    /// the loader or writer; m_ePnmFormat does.
    /// </summary>
    private EPnmType m_ePnmType;
    /// <summary>
    /// Exact variant. GetProperties sets it from the header on import, and both LoadFile and
    /// SaveFile switch on it.
    /// </summary>
    private EPnmFormat m_ePnmFormat;
    /// <summary>
    /// Text of the last '#' header comment seen by GetProperties; an earlier comment is overwritten
    /// by a later one. The header writers emit it back as a single "# " line when it is non-empty.
    /// </summary>
    private string m_zComment;
    /// <summary>
    /// Holds the maxval class, not the raw header value. After GetProperties it is 255 for any
    /// header maxval up to 255 and 65535 for larger values. The loaders compare it with
    /// MAXVAL_UBYTE to choose 8-bit or 16-bit readers. The constructor's 0 also counts as the 8-bit
    /// class.
    /// </summary>
    private int m_iMaxVal;
    /// <summary>
    /// Byte order of the Pf/PF sample data, decoded from the sign of the header scale value. A
    /// negative value means Intel (little-endian); zero or a positive value means Motorola
    /// (big-endian).
    /// </summary>
    private FileLayout.EByteOrder m_ePFEndian;   // Pf & PF
    /// <summary>
    /// Magnitude of the Pf/PF header scale value. Its sign has already been used as the byte-order
    /// flag.
    /// </summary>
    private float m_fPFScaleFactor;              // Pf & PF  Floating point PNM images are scaled.
    /// <summary>
    /// Stream position where GetProperties stopped reading the header. Binary loaders seek here and
    /// the text loaders receive it, so the header is parsed only once. The value is meaningful only
    /// after GetProperties returns true.
    /// </summary>
    private long m_lDataOffset;
    /// <summary>
    /// Set from the header's maxval class by GetProperties: UnsignedByte for maxval up to 255,
    /// UnsignedShort up to 65535.
    /// </summary>
    private EDataType m_eImportDataType;
    /// <summary>
    /// Chooses the maxval text and the sample width in every writer that branches on it.
    /// </summary>
    private EDataType m_eExportDataType;
    /// <summary>
    /// Line ending appended after each header line and passed to the text body writers. Reading
    /// does not consult it.
    /// </summary>
    private FileLayout.EEOLDelimiter m_eEOLDelimiter;
    /// <summary>
    /// Passed to the fixed-width text formatting used for P2 and P3 samples.
    /// </summary>
    private FileLayout.EFixedFieldPaddingChar m_eFixedFieldPaddingChar;
    /// <summary>
    /// Line count of the whole file. It is measured only for P1, P2 and P3, after their header has
    /// passed validation, and keeps its earlier value for other formats.
    /// </summary>
    private int m_iP123TotalLines;

    #endregion

    /// <summary>
    /// The defaults describe a 16-bit grayscale PAM (P7G with UnsignedShort export) with LF line
    /// endings and space padding. The message strings set at the top are the base class's texts for
    /// the parse, load and save progress steps.
    /// </summary>
    public PNM()
    {
      m_zParseFileMessage = Properties.Resources.zFileFormatsHeightmapPNM_Message_Parse;
      m_zLoadFileMessage = Properties.Resources.zFileFormatsHeightmapPNM_Message_Load;
      m_zSaveFileMessage = Properties.Resources.zFileFormatsHeightmapPNM_Message_Save;
      m_ePnmType = EPnmType.PAM;
      m_ePnmFormat = EPnmFormat.P7G;
      m_zComment = string.Empty;
      m_iMaxVal = 0;
      m_lDataOffset = 0;
      m_eImportDataType = EDataType.UnsignedShort;
      m_eExportDataType = EDataType.UnsignedShort;
      m_eEOLDelimiter = FileLayout.EEOLDelimiter.LF;
      m_eFixedFieldPaddingChar = FileLayout.EFixedFieldPaddingChar.Space;
      m_iP123TotalLines = 0;
    }

    #region Public properties...

    public EPnmType Type
    {
      get { return m_ePnmType; }
      set { m_ePnmType = value; }
    }

    public EPnmFormat Format
    {
      get { return m_ePnmFormat; }
      set { m_ePnmFormat = value; }
    }

    public string Comment
    {
      get { return m_zComment; }
      set { m_zComment = value; }
    }

    public EDataType ImportDataType
    {
      get { return m_eImportDataType; }
      set { m_eImportDataType = value; }
    }

    public EDataType ExportDataType
    {
      get { return m_eExportDataType; }
      set { m_eExportDataType = value; }
    }

    public FileLayout.EEOLDelimiter EOLDelimiter
    {
      get { return m_eEOLDelimiter; }
      set { m_eEOLDelimiter = value; }
    }

    public FileLayout.EFixedFieldPaddingChar FixedFieldPaddingChar
    {
      get { return m_eFixedFieldPaddingChar; }
      set { m_eFixedFieldPaddingChar = value; }
    }
    #endregion

    #region Public lists...

    /// <summary>
    /// Indexed directly by EPnmFormat, so the empty first entry stands for Unknown and the others
    /// must stay in enum order.
    /// </summary>
    public static string[] PnmFormatList =
    {
      string.Empty,
      Properties.Resources.z_PNMFormat_P1_ASCIIBW,
      Properties.Resources.z_PNMFormat_P2_ASCIIGray,
      Properties.Resources.z_PNMFormat_P3_ASCIIRGB,
      Properties.Resources.z_PNMFormat_P4_BinaryBW,
      Properties.Resources.z_PNMFormat_P5_BinaryGray,
      Properties.Resources.z_PNMFormat_P6_BinaryRGB,
      Properties.Resources.z_PNMFormat_P7_BW,
      Properties.Resources.z_PNMFormat_P7_Gray,
      Properties.Resources.z_PNMFormat_P7_GrayAlpha,
      Properties.Resources.z_PNMFormat_P7_RGB,
      Properties.Resources.z_PNMFormat_P7_RGBA,
      Properties.Resources.z_PNMFormat_Pf_Gray,
      Properties.Resources.z_PNMFormat_PF_RGB
    };

    /// <summary>
    /// Indexed by EPnmType. The empty entry pairs with Unknown, and the rest follow the enum order
    /// PAM, PBM, PFM, PGM, PNM, PPM.
    /// </summary>
    public static string[] FormExportTitleList =
    {
      string.Empty,
      Properties.Resources.zFormExportPNM_TitlePam,
      Properties.Resources.zFormExportPNM_TitlePbm,
      Properties.Resources.zFormExportPNM_TitlePfm,
      Properties.Resources.zFormExportPNM_TitlePgm,
      Properties.Resources.zFormExportPNM_TitlePnm,
      Properties.Resources.zFormExportPNM_TitlePpm
    };

    /// <summary>
    /// Same indexing by EPnmType as the export title list, with an import title for each family.
    /// </summary>
    public static string[] FormImportTitleList =
    {
      string.Empty,
      Properties.Resources.zFormImportPNM_TitlePam,
      Properties.Resources.zFormImportPNM_TitlePbm,
      Properties.Resources.zFormImportPNM_TitlePfm,
      Properties.Resources.zFormImportPNM_TitlePgm,
      Properties.Resources.zFormImportPNM_TitlePnm,
      Properties.Resources.zFormImportPNM_TitlePpm
    };

    /// <summary>
    /// Sub-format lists start at index 0 with no empty entry. TranslateSubFormatToPnmFormat turns a
    /// chosen index into an EPnmFormat, so each list must keep the order of its Translate array.
    /// </summary>
    public static string[] PamSubFormatList =
    {
      Properties.Resources.z_PNMFormat_P7_BW,
      Properties.Resources.z_PNMFormat_P7_Gray,
      Properties.Resources.z_PNMFormat_P7_GrayAlpha,
      Properties.Resources.z_PNMFormat_P7_RGB,
      Properties.Resources.z_PNMFormat_P7_RGBA
    };

    public static string[] PbmSubFormatList =
    {
      Properties.Resources.z_PNMFormat_P1_ASCIIBW,
      Properties.Resources.z_PNMFormat_P4_BinaryBW
    };

    public static string[] PfmSubFormatList =
    {
      Properties.Resources.z_PNMFormat_Pf_Gray,
      Properties.Resources.z_PNMFormat_PF_RGB
    };

    public static string[] PgmSubFormatList =
    {
      Properties.Resources.z_PNMFormat_P2_ASCIIGray,
      Properties.Resources.z_PNMFormat_P5_BinaryGray
    };

    public static string[] PnmSubFormatList =
    {
      Properties.Resources.z_PNMFormat_P1_ASCIIBW,
      Properties.Resources.z_PNMFormat_P2_ASCIIGray,
      Properties.Resources.z_PNMFormat_P3_ASCIIRGB,
      Properties.Resources.z_PNMFormat_P4_BinaryBW,
      Properties.Resources.z_PNMFormat_P5_BinaryGray,
      Properties.Resources.z_PNMFormat_P6_BinaryRGB,
      Properties.Resources.z_PNMFormat_P7_BW,
      Properties.Resources.z_PNMFormat_P7_Gray,
      Properties.Resources.z_PNMFormat_P7_GrayAlpha,
      Properties.Resources.z_PNMFormat_P7_RGB,
      Properties.Resources.z_PNMFormat_P7_RGBA,
      Properties.Resources.z_PNMFormat_Pf_Gray,
      Properties.Resources.z_PNMFormat_PF_RGB
    };

    public static string[] PpmSubFormatList =
    {
      Properties.Resources.z_PNMFormat_P3_ASCIIRGB,
      Properties.Resources.z_PNMFormat_P6_BinaryRGB
    };
    #endregion

    #region Public methods...

    /// <summary>
    /// Parses the header in one forward pass. The magic number settles what it can, a per-format
    /// loop collects the remaining fields while skipping '#' comments, and the position reached
    /// becomes m_lDataOffset. Validation runs after the reader is closed. On success the instance
    /// holds the format, dimensions, maxval class, import data type, and, for Pf/PF, the byte order
    /// and scale. Each failure path sets an error through ErrorManager and returns false.
    /// </summary>
    public override bool GetProperties( string zFilespec )
    {
      string zLine;
      string zKeyName;
      string zKeyValue;
      int iValue;
      // Header values start at 0 and the flags at false. A field the header never supplies
      // therefore leaves bPnmFormat false, or fails the range checks later.
      int iWidth = 0;
      int iLength = 0;
      int iDepth = 0;
      int iMaxVal = 0;
      float fValue = 1.0f;
      EPnmFormat ePnmFormat = EPnmFormat.Unknown;
      EPnmTupleType ePnmTupleType = EPnmTupleType.Unknown;
      // Each flag records that a field is known, either implied by the magic number or parsed. The
      // loops use the flags to decide which field the next token fills. All of them must be true
      // before P7 accepts ENDHDR.
      bool bPnmIdentified = false;
      bool bPnmFormat = false;
      bool bPnmWidth = false;
      bool bPnmLength = false;
      bool bPnmDepth = false;
      bool bPnmMaxVal = false;
      bool bPnmScaleFactor = false;
      bool bPnmTupleType = false;
      bool bPnmEndHeader = false;

      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
        // The length is captured once and bounds every read loop below, so parsing stops at end of
        // file instead of reading past it.
        long lFileLength = fileStream.Length;
        using (BinaryReader binaryReader = new BinaryReader(fileStream, System.Text.Encoding.ASCII))
        {
          // The reader now owns the stream. Nulling the local keeps the finally block from
          // disposing the stream a second time. If the reader's constructor had thrown, the local
          // would still be set and finally would close the stream.
          fileStream = null;

          // Try to determine PNM format from the first two identifier characters.
          zLine = FileIO.Binary.ReadString(binaryReader, 2);
          // The comparisons are ordinal and case-sensitive. For the fixed formats the magic number
          // alone sets depth and tuple type. Bilevel P1 and P4 also fix maxval at 1, which later
          // falls into the 8-bit class.
          if (string.Equals(zLine, "P1"))
          {
            ePnmFormat = EPnmFormat.P1;
            bPnmIdentified = true;

            iDepth = 1;
            bPnmDepth = true;

            iMaxVal = 1;
            bPnmMaxVal = true;

            ePnmTupleType = EPnmTupleType.BlackWhite;
            bPnmTupleType = true;

            // Formats other than P7 have no ENDHDR line, so their end-of-header flag is set at
            // once.
            bPnmEndHeader = true;
          }
          else if (string.Equals(zLine, "P2"))
          {
            ePnmFormat = EPnmFormat.P2;
            bPnmIdentified = true;
            iDepth = 1;
            bPnmDepth = true;
            ePnmTupleType = EPnmTupleType.Grayscale;
            bPnmTupleType = true;
            bPnmEndHeader = true;
          }
          else if (string.Equals(zLine, "P3"))
          {
            ePnmFormat = EPnmFormat.P3;
            bPnmIdentified = true;
            iDepth = 3;
            bPnmDepth = true;
            ePnmTupleType = EPnmTupleType.RGB;
            bPnmTupleType = true;
            bPnmEndHeader = true;
          }
          else if (string.Equals(zLine, "P4"))
          {
            ePnmFormat = EPnmFormat.P4;
            bPnmIdentified = true;
            iDepth = 1;
            bPnmDepth = true;
            iMaxVal = 1;
            bPnmMaxVal = true;
            ePnmTupleType = EPnmTupleType.BlackWhite;
            bPnmTupleType = true;
            bPnmEndHeader = true;
          }
          else if (string.Equals(zLine, "P5"))
          {
            ePnmFormat = EPnmFormat.P5;
            bPnmIdentified = true;
            iDepth = 1;
            bPnmDepth = true;
            ePnmTupleType = EPnmTupleType.Grayscale;
            bPnmTupleType = true;
            bPnmEndHeader = true;
          }
          else if (string.Equals(zLine, "P6"))
          {
            ePnmFormat = EPnmFormat.P6;
            bPnmIdentified = true;
            iDepth = 3;
            bPnmDepth = true;
            ePnmTupleType = EPnmTupleType.RGB;
            bPnmTupleType = true;
            bPnmEndHeader = true;
          }
          else if (string.Equals(zLine, "P7"))
          {
            // P7 is only provisionally grayscale and is not yet marked identified. Depth, maxval
            // and the real variant come from the keyword lines. bPnmIdentified stays false until a
            // recognised TUPLTYPE is read.
            ePnmFormat = EPnmFormat.P7G;
          }
          else if (string.Equals(zLine, "Pf"))
          {
            ePnmFormat = EPnmFormat.Pf;
            bPnmIdentified = true;
            iDepth = 1;
            bPnmDepth = true;
            ePnmTupleType = EPnmTupleType.Grayscale;
            bPnmTupleType = true;
            bPnmEndHeader = true;
          }
          else if (string.Equals(zLine, "PF"))
          {
            ePnmFormat = EPnmFormat.PF;
            bPnmIdentified = true;
            iDepth = 3;
            bPnmDepth = true;
            ePnmTupleType = EPnmTupleType.RGB;
            bPnmTupleType = true;
            bPnmEndHeader = true;
          }
          // Any other two-byte prefix leaves the format Unknown and ends here with the
          // identification error rather than the generic unsupported-format error.
          if (ePnmFormat == EPnmFormat.Unknown)
          {
            ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapPNM_Error_IDUnknownUnsupported);
            return false;
          }
          switch (ePnmFormat)
          {
            // Bilevel headers carry only width and height. Before each token the next byte is
            // tested for '#'; a comment runs to the end of its line, and only the last one is
            // kept. An empty or non-integer token ends the loop with bPnmFormat still false, which
            // is reported below as an unsupported format.
            case EPnmFormat.P1:
            case EPnmFormat.P4:
              FileIO.Binary.SkipOverWhiteSpace(binaryReader, lFileLength);
              while (binaryReader.BaseStream.Position < lFileLength)
              {
                if (IsNextByteAHeaderComment(binaryReader) == true)
                {
                  zLine = FileIO.Binary.GetTextLine(binaryReader, lFileLength);
                  m_zComment = zLine.Trim();
                  continue;
                }
                // Get next component and check for end of header EOE condition.
                zLine = FileIO.Binary.GetTextInWhiteSpace(binaryReader, lFileLength);
                if (zLine == string.Empty)
                  break;
                if (bPnmWidth == false)
                {
                  if (Stringx.GetValue(zLine, out iWidth) == false)
                    break;
                  bPnmWidth = true;
                  continue;
                }
                // There is no continue after the height. Once it parses, the check below sees both
                // dimensions and ends the header, leaving the stream where reading the height
                // token left it.
                if (bPnmLength == false)
                {
                  if (Stringx.GetValue(zLine, out iLength) == false)
                    break;
                  bPnmLength = true;
                }
                if ((bPnmWidth == true) && (bPnmLength == true))
                {
                  bPnmFormat = true;
                  break;
                }
              }
              break;

            // Greymap and pixmap headers need a third integer, maxval. For example, "P5 640 480
            // 255" yields width 640, length 480 and maxval 255, and the loop stops as soon as the
            // third value parses. Comments may sit between any two tokens.
            case EPnmFormat.P2:
            case EPnmFormat.P3:
            case EPnmFormat.P5:
            case EPnmFormat.P6:
              FileIO.Binary.SkipOverWhiteSpace(binaryReader, lFileLength);
              while (binaryReader.BaseStream.Position < lFileLength)
              {
                if (IsNextByteAHeaderComment(binaryReader) == true)
                {
                  zLine = FileIO.Binary.GetTextLine(binaryReader, lFileLength);
                  m_zComment = zLine.Trim();
                  continue;
                }
                // Get next component and check for end of header EOE condition.
                zLine = FileIO.Binary.GetTextInWhiteSpace(binaryReader, lFileLength);
                if (zLine == string.Empty)
                  break;
                if (bPnmWidth == false)
                {
                  if (Stringx.GetValue(zLine, out iWidth) == false)
                    break;
                  bPnmWidth = true;
                  continue;
                }
                if (bPnmLength == false)
                {
                  if (Stringx.GetValue(zLine, out iLength) == false)
                    break;
                  bPnmLength = true;
                  continue;
                }
                // Maxval is the last header field here. Falling through to the completion check
                // right after it parses means no further token is read before the data offset is
                // taken.
                if (bPnmMaxVal == false)
                {
                  if (Stringx.GetValue(zLine, out iMaxVal) == false)
                    break;
                  bPnmMaxVal = true;
                }
                if ((bPnmWidth == true) && (bPnmLength == true) && (bPnmMaxVal == true))
                {
                  bPnmFormat = true;
                  break;
                }
              }
              break;

            // Float headers carry the scale value in the maxval position. It is parsed as a float
            // so that its sign survives for the byte-order decision made after validation.
            case EPnmFormat.Pf:
            case EPnmFormat.PF:
              FileIO.Binary.SkipOverWhiteSpace(binaryReader, lFileLength);
              while (binaryReader.BaseStream.Position < lFileLength)
              {
                if (IsNextByteAHeaderComment(binaryReader) == true)
                {
                  zLine = FileIO.Binary.GetTextLine(binaryReader, lFileLength);
                  m_zComment = zLine.Trim();
                  continue;
                }
                // Get next component and check for end of header EOE condition.
                zLine = FileIO.Binary.GetTextInWhiteSpace(binaryReader, lFileLength);
                if (zLine == string.Empty)
                  break;
                if (bPnmWidth == false)
                {
                  if (Stringx.GetValue(zLine, out iWidth) == false)
                    break;
                  bPnmWidth = true;
                  continue;
                }
                if (bPnmLength == false)
                {
                  if (Stringx.GetValue(zLine, out iLength) == false)
                    break;
                  bPnmLength = true;
                  continue;
                }
                if (bPnmScaleFactor == false)
                {
                  if (Stringx.GetValue(zLine, out fValue) == false)
                    break;
                  bPnmScaleFactor = true;
                }
                if ((bPnmWidth == true) && (bPnmLength == true) && (bPnmScaleFactor == true))
                {
                  bPnmFormat = true;
                  break;
                }
              }
              break;

            // Only three P7 variants are listed, but a P7 file always arrives here as P7G from the
            // magic-number step, so every PAM header is parsed in this branch. PAM headers are
            // read whole line by whole line rather than token by token.
            case EPnmFormat.P7BW:
            case EPnmFormat.P7G:
            case EPnmFormat.P7RGB:
              FileIO.Binary.SkipOverEOLDelimiters(binaryReader, lFileLength);
              while (binaryReader.BaseStream.Position < lFileLength)
              {
                zLine = FileIO.Binary.GetTextLine(binaryReader, lFileLength);
                // A blank line before ENDHDR ends the loop without setting bPnmFormat, so the
                // header is rejected.
                if (zLine == string.Empty)
                  break;
                // In PAM, comments are whole lines. The text after '#' is trimmed and, as in the
                // other formats, replaces any earlier comment.
                if (zLine.Substring(0, 1) == "#")
                {
                  m_zComment = zLine.Substring(1).Trim();
                  continue;
                }
                // ENDHDR (matched in any letter case) stops the loop either way. It completes the
                // header only when width, height, depth, maxval and an identified tuple type have
                // all been seen; otherwise bPnmFormat stays false.
                if (string.Equals(zLine, "ENDHDR", StringComparison.OrdinalIgnoreCase))
                {
                  bPnmEndHeader = true;
                  if ((bPnmIdentified == true) &&
                    (bPnmWidth == true) && (bPnmLength == true) && (bPnmDepth == true) && (bPnmMaxVal == true) &&
                    (bPnmTupleType == true) && (bPnmEndHeader == true))
                  {
                    bPnmFormat = true;
                    break;
                  }
                  break;
                }
                // A line that cannot be split into a keyword and a value stops parsing. The split
                // also yields an integer used for WIDTH, HEIGHT, DEPTH and MAXVAL. Keywords not
                // matched below are passed over, and a repeated keyword overwrites the earlier
                // value.
                if (Stringx.SplitKeyValuePair(zLine, out zKeyName, out zKeyValue, out iValue) == false)
                {
                  break;
                }
                if (string.Equals(zKeyName, "WIDTH", StringComparison.OrdinalIgnoreCase))
                {
                  iWidth = iValue;
                  bPnmWidth = true;
                  continue;
                }
                if (string.Equals(zKeyName, "HEIGHT", StringComparison.OrdinalIgnoreCase))
                {
                  iLength = iValue;
                  bPnmLength = true;
                  continue;
                }
                if (string.Equals(zKeyName, "DEPTH", StringComparison.OrdinalIgnoreCase))
                {
                  iDepth = iValue;
                  bPnmDepth = true;
                  continue;
                }
                if (string.Equals(zKeyName, "MAXVAL", StringComparison.OrdinalIgnoreCase))
                {
                  iMaxVal = iValue;
                  bPnmMaxVal = true;
                  continue;
                }
                // The tuple type is what finally selects the P7 variant. An unrecognised value
                // still sets bPnmTupleType but leaves bPnmIdentified false, so ENDHDR will not
                // accept the header. GRAYSCALE_ALPHA and RGB_ALPHA are recognised here but have no
                // case in the depth check after parsing, so they end in the unsupported-format
                // error.
                if (string.Equals(zKeyName, "TUPLTYPE", StringComparison.OrdinalIgnoreCase))
                {
                  bPnmTupleType = true;
                  if (string.Equals(zKeyValue, "BLACKANDWHITE", StringComparison.OrdinalIgnoreCase))
                  {
                    ePnmTupleType = EPnmTupleType.BlackWhite;
                    ePnmFormat = EPnmFormat.P7BW;
                    bPnmIdentified = true;
                    continue;
                  }
                  if (string.Equals(zKeyValue, "GRAYSCALE", StringComparison.OrdinalIgnoreCase))
                  {
                    ePnmTupleType = EPnmTupleType.Grayscale;
                    ePnmFormat = EPnmFormat.P7G;
                    bPnmIdentified = true;
                    continue;
                  }
                  if (string.Equals(zKeyValue, "GRAYSCALE_ALPHA", StringComparison.OrdinalIgnoreCase))
                  {
                    ePnmTupleType = EPnmTupleType.GrayscaleAlpha;
                    ePnmFormat = EPnmFormat.P7GA;
                    bPnmIdentified = true;
                    continue;
                  }
                  if (string.Equals(zKeyValue, "RGB", StringComparison.OrdinalIgnoreCase))
                  {
                    ePnmTupleType = EPnmTupleType.RGB;
                    ePnmFormat = EPnmFormat.P7RGB;
                    bPnmIdentified = true;
                    continue;
                  }
                  if (string.Equals(zKeyValue, "RGB_ALPHA", StringComparison.OrdinalIgnoreCase))
                  {
                    ePnmTupleType = EPnmTupleType.RGBA;
                    ePnmFormat = EPnmFormat.P7RGBA;
                    bPnmIdentified = true;
                    continue;
                  }
                }
              }
              break;
          }
          // Store data offset to start of image data.
          m_lDataOffset = binaryReader.BaseStream.Position;
        }
        // m_lDataOffset has been stored even when parsing failed. Validation from here on works on
        // the local copies, with the reader already disposed.
        if (bPnmFormat == false)
        {
          ErrorManager.SetError(Properties.Resources.z_File_Error_FileFormatUnsupported);
          return false;
        }
        if (bPnmFormat == true)
        {
          // Format, width and length are stored as each passes its check. A later rejection
          // therefore leaves them updated on the instance, and callers must act on the return
          // value, not on these fields.
          m_ePnmFormat = ePnmFormat;
          // The bounds come from Dimensions and apply to width and length alike. A header that
          // never supplied a dimension still holds 0 here.
          if ((iWidth < Dimensions.DIMENSION_MINIMUM) || (iWidth > Dimensions.DIMENSION_MAXIMUM))
          {
            ErrorManager.SetError(Properties.Resources.z_File_Error_FileFormatUnsupported);
            return false;
          }
          m_iWidth = iWidth;
          if ((iLength < Dimensions.DIMENSION_MINIMUM) || (iLength > Dimensions.DIMENSION_MAXIMUM))
          {
            ErrorManager.SetError(Properties.Resources.z_File_Error_FileFormatUnsupported);
            return false;
          }
          m_iLength = iLength;
          // Depth must match the variant: 1 for bilevel and gray (Pf included), 3 for RGB (PF
          // included). For P1 to P6 and Pf/PF the magic number already set it, so in practice this
          // tests P7, where DEPTH came from the file. For example, TUPLTYPE RGB with DEPTH 4 fails
          // here.
          switch (ePnmFormat)
          {
            case EPnmFormat.P1:
            case EPnmFormat.P2:
            case EPnmFormat.P4:
            case EPnmFormat.P5:
            case EPnmFormat.P7BW:
            case EPnmFormat.P7G:
            case EPnmFormat.Pf:
              if (iDepth != 1)
              {
                ErrorManager.SetError(Properties.Resources.z_File_Error_FileFormatUnsupported);
                return false;
              }
              break;

            case EPnmFormat.P3:
            case EPnmFormat.P6:
            case EPnmFormat.P7RGB:
            case EPnmFormat.PF:
              if (iDepth != 3)
              {
                ErrorManager.SetError(Properties.Resources.z_File_Error_FileFormatUnsupported);
                return false;
              }
              break;

            default:
              ErrorManager.SetError(Properties.Resources.z_File_Error_FileFormatUnsupported);
              return false;
          }
          // The header maxval becomes a sample width. A maxval of 1 or 255 becomes 255 with
          // UnsignedByte; 1023 or 65535 becomes 65535 with UnsignedShort; 70000 is rejected. Pf/PF
          // never set maxval, so their 0 lands in the 8-bit class, and their loaders do not read
          // it.
          if (iMaxVal <= MAXVAL_UBYTE)
          {
            m_iMaxVal = MAXVAL_UBYTE;
            m_eImportDataType = EDataType.UnsignedByte;
          }
          else if (iMaxVal <= MAXVAL_USHORT)
          {
            m_iMaxVal = MAXVAL_USHORT;
            m_eImportDataType = EDataType.UnsignedShort;
          }
          else
          {
            ErrorManager.SetError(Properties.Resources.z_File_Error_FileFormatUnsupported);
            return false;
          }
          // Catches a header that reached this point with its tuple type still Unknown. Every
          // identified format assigns one, so this is a guard on that invariant.
          if (ePnmTupleType < EPnmTupleType.BlackWhite)
          {
            ErrorManager.SetError(Properties.Resources.z_File_Error_FileFormatUnsupported);
            return false;
          }
          // For the ASCII formats the whole file, header included, is scanned for non-ASCII bytes,
          // and its line count is stored. Both helpers take the file path, and they run only after
          // the header reader has been disposed.
          switch (m_ePnmFormat)
          {
            case EPnmFormat.P1:
            case EPnmFormat.P2:
            case EPnmFormat.P3:
              // Check for non-ASCII bytes in file.
              if (FileIO.Binary.IsFileASCII(zFilespec) == false)
              {
                ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapPNM_Error_NonAsciiValue);
                return false;
              }
              m_iP123TotalLines = FileIO.Binary.GetTextFileLineCount(zFilespec);
              break;
          }
          // The sign of the scale value encodes the byte order. For example, "-1.0" gives Intel
          // order and scale 1.0; "2.5" gives Motorola order and 2.5; 0 counts as non-negative and
          // gives Motorola.
          switch(m_ePnmFormat)
          {
            case EPnmFormat.Pf:
            case EPnmFormat.PF:
              if (fValue < 0.0f)
                m_ePFEndian = FileLayout.EByteOrder.Intel;
              else
                m_ePFEndian = FileLayout.EByteOrder.Motorola;
              if (fValue < 0.0f)
                m_fPFScaleFactor = Math.Abs(fValue);
              else
                m_fPFScaleFactor = fValue;
              break;
          }
        }
        // A success entry goes to the data log only once every check has passed.
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, 
          EventLog.DataLog.EEventID.Information_General, 
          MethodBase.GetCurrentMethod(), 
          Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_FileGetPropertiesSuccessful, zFilespec));
        return true;
      }
      catch (Exception exception)
      {
        // Any exception thrown while opening or reading the header is reported as a read error and
        // returns false. The finally block below still runs.
        ErrorManager.SetError(Properties.Resources.z_File_Error_Read, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// Consumes one byte. On '#' the stream is left just after it, so the following GetTextLine
    /// reads the comment without the marker. Otherwise the position steps back one byte so the next
    /// token starts intact. Callers check the position against the file length first, because
    /// BinaryReader.ReadByte throws at end of stream.
    /// </summary>
    private bool IsNextByteAHeaderComment(BinaryReader binaryReader)
    {
      // Return true if next byte is header comment '#', don't advance Stream to next byte if not.
      if (binaryReader.ReadByte() == CharCode.NUMBER_SIGN)
        return true;
      binaryReader.BaseStream.Position -= 1;
      return false;
    }

    /// <summary>
    /// Each classifier tests explicit membership, and a format not named in a test returns false
    /// from it.
    /// </summary>
    public static bool IsASCII(EPnmFormat ePnmFormat)
    {
      if ((ePnmFormat == EPnmFormat.P1) ||
        (ePnmFormat == EPnmFormat.P2) ||
        (ePnmFormat == EPnmFormat.P3))
        return true;
      return false;
    }

    /// <summary>
    /// Lists the formats whose sample data is written as raw bytes rather than text.
    /// </summary>
    public static bool IsBinary(EPnmFormat ePnmFormat)
    {
      if ((ePnmFormat == EPnmFormat.P4) ||
        (ePnmFormat == EPnmFormat.P5) ||
        (ePnmFormat == EPnmFormat.P6) ||
        (ePnmFormat == EPnmFormat.P7BW) ||
        (ePnmFormat == EPnmFormat.P7G) ||
        (ePnmFormat == EPnmFormat.P7RGB) ||
        (ePnmFormat == EPnmFormat.Pf) ||
        (ePnmFormat == EPnmFormat.PF))
        return true;
      return false;
    }

    /// <summary>
    /// Bilevel membership: the two classic bitmaps and the PAM black-and-white variant.
    /// </summary>
    public static bool IsBlackWhite(EPnmFormat ePnmFormat)
    {
      if ((ePnmFormat == EPnmFormat.P1) ||
        (ePnmFormat == EPnmFormat.P4) ||
        (ePnmFormat == EPnmFormat.P7BW))
        return true;
      return false;
    }

    /// <summary>
    /// Single-channel membership, including the float grayscale Pf.
    /// </summary>
    public static bool IsGrayscale(EPnmFormat ePnmFormat)
    {
      if ((ePnmFormat == EPnmFormat.P2) ||
        (ePnmFormat == EPnmFormat.P5) ||
        (ePnmFormat == EPnmFormat.P7G) ||
        (ePnmFormat == EPnmFormat.Pf))
        return true;
      return false;
    }

    /// <summary>
    /// Three-channel membership, including the float RGB PF.
    /// </summary>
    public static bool IsColor(EPnmFormat ePnmFormat)
    {
      if ((ePnmFormat == EPnmFormat.P3) ||
        (ePnmFormat == EPnmFormat.P6) ||
        (ePnmFormat == EPnmFormat.P7RGB) ||
        (ePnmFormat == EPnmFormat.PF))
        return true;
      return false;
    }

    /// <summary>
    /// Maps a list index to an EPnmFormat through the array for the given family. For example, PGM
    /// with index 1 reads TranslatePgmToPnmFormat[1] = 5, which is P5. An index outside the array
    /// throws IndexOutOfRangeException, and an unrecognised family returns Unknown.
    /// </summary>
    public EPnmFormat TranslateSubFormatToPnmFormat( EPnmType ePnmType, int iSubFormatIndex )
    {
      switch (ePnmType)
      {
        case EPnmType.PAM:
          return (EPnmFormat)TranslatePamToPnmFormat[iSubFormatIndex];
        case EPnmType.PBM:
          return (EPnmFormat)TranslatePbmToPnmFormat[iSubFormatIndex];
        case EPnmType.PFM:
          return (EPnmFormat)TranslatePfmToPnmFormat[iSubFormatIndex];
        case EPnmType.PGM:
          return (EPnmFormat)TranslatePgmToPnmFormat[iSubFormatIndex];
        case EPnmType.PNM:
          return (EPnmFormat)TranslatePnmToPnmFormat[iSubFormatIndex];
        case EPnmType.PPM:
          return (EPnmFormat)TranslatePpmToPnmFormat[iSubFormatIndex];
        default:
          return EPnmFormat.Unknown;
      }
    }

    /// <summary>
    /// The import form receives this instance and the path. Only a Cancel result returns false;
    /// every other dialog result counts as accepted.
    /// </summary>
    public bool ShowImportDialog( string zFilespec )
    {
      using (xformImportPNM formImportPNM = new xformImportPNM(this, zFilespec))
      {
        if (formImportPNM.ShowDialog() == DialogResult.Cancel) // Use user settings.
          return false;
      }
      return true;
    }

    /// <summary>
    /// The export form receives this instance, the path and the datamap. As on import, only Cancel
    /// returns false.
    /// </summary>
    public bool ShowExportDialog( string zFilespec, QUAMERA.HMES.Datamap cDatamap )
    {
      using (xformExportPNM formExportPNM = new xformExportPNM(this, zFilespec, cDatamap))
      {
        if (formExportPNM.ShowDialog() == DialogResult.Cancel) // Use user settings.
          return false;
      }
      return true;
    }

    /// <summary>
    /// The six Export methods differ only in the Type they assign. Type is set before the export
    /// dialog opens, so the dialog gets an instance already tagged with the family. The save then
    /// runs in a SaveFile-mode progress dialog handed this instance, path, colour set and datamap,
    /// and only an OK result counts as success.
    /// </summary>
    public bool ExportPAM( string zFilespec, QUAMERA.HMES.Datamap cDatamap, QUAMERA.HMES.Material.Colorset cColorset )
    {
      Type = EPnmType.PAM;
      if (this.ShowExportDialog(zFilespec, cDatamap) == false)
        return false;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgColorset = cColorset;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Same sequence as ExportPAM, with the bilevel family set first.
    /// </summary>
    public bool ExportPBM( string zFilespec, QUAMERA.HMES.Datamap cDatamap, QUAMERA.HMES.Material.Colorset cColorset )
    {
      Type = EPnmType.PBM;
      if (this.ShowExportDialog(zFilespec, cDatamap) == false)
        return false;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgColorset = cColorset;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Same sequence as ExportPAM, with the float family set first.
    /// </summary>
    public bool ExportPFM( string zFilespec, QUAMERA.HMES.Datamap cDatamap, QUAMERA.HMES.Material.Colorset cColorset )
    {
      Type = EPnmType.PFM;
      if (this.ShowExportDialog(zFilespec, cDatamap) == false)
        return false;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgColorset = cColorset;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Same sequence as ExportPAM, with the greymap family set first.
    /// </summary>
    public bool ExportPGM( string zFilespec, QUAMERA.HMES.Datamap cDatamap, QUAMERA.HMES.Material.Colorset cColorset )
    {
      Type = EPnmType.PGM;
      if (this.ShowExportDialog(zFilespec, cDatamap) == false)
        return false;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgColorset = cColorset;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Same sequence as ExportPAM, with the general family whose list offers every format.
    /// </summary>
    public bool ExportPNM( string zFilespec, QUAMERA.HMES.Datamap cDatamap, QUAMERA.HMES.Material.Colorset cColorset )
    {
      Type = EPnmType.PNM;
      if (this.ShowExportDialog(zFilespec, cDatamap) == false)
        return false;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgColorset = cColorset;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Same sequence as ExportPAM, with the pixmap family set first.
    /// </summary>
    public bool ExportPPM( string zFilespec, QUAMERA.HMES.Datamap cDatamap, QUAMERA.HMES.Material.Colorset cColorset )
    {
      Type = EPnmType.PPM;
      if (this.ShowExportDialog(zFilespec, cDatamap) == false)
        return false;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.SaveFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgColorset = cColorset;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// The steps run in a fixed order: a parse-mode progress dialog handed this instance and path,
    /// a dimension check on the Width and Length left behind, the import dialog, datamap
    /// allocation, and a load-mode progress dialog. Allocation uses the parsed size, and loading
    /// uses the offset and format recorded while parsing, so the order cannot change.
    /// </summary>
    public bool ImportPAM( string zFilespec, QUAMERA.HMES.Datamap cDatamap )
    {
      Type = EPnmType.PAM;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        // Only Abort ends the import at this point; other results continue to the dimension check.
        if (dlgFormFileProgress.ShowDialog() == DialogResult.Abort)
          return false;
      }
      if (QUAMERA.HMES.Dimensions.ValidateDimensions(Width, Length) == false)
        return false;
      if (this.ShowImportDialog(zFilespec) == false)
        return false;
      // An allocation failure is shown to the user in a message box before returning false.
      // Nothing has been read into the datamap at this point.
      if (cDatamap.Allocate(Width, Length) == false)
      {
        DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
        return false;
      }
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        // Only OK counts as a completed load; cancel or error results return false.
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Same parse, validate, dialog, allocate and load sequence as ImportPAM, for the bilevel
    /// family.
    /// </summary>
    public bool ImportPBM( string zFilespec, QUAMERA.HMES.Datamap cDatamap )
    {
      Type = EPnmType.PBM;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.Abort)
          return false;
      }
      if (QUAMERA.HMES.Dimensions.ValidateDimensions(Width, Length) == false)
        return false;
      if (this.ShowImportDialog(zFilespec) == false)
        return false;
      if (cDatamap.Allocate(Width, Length) == false)
      {
        DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
        return false;
      }
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Same sequence as ImportPAM, for the float family.
    /// </summary>
    public bool ImportPFM( string zFilespec, QUAMERA.HMES.Datamap cDatamap )
    {
      Type = EPnmType.PFM;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.Abort)
          return false;
      }
      if (QUAMERA.HMES.Dimensions.ValidateDimensions(Width, Length) == false)
        return false;
      if (this.ShowImportDialog(zFilespec) == false)
        return false;
      if (cDatamap.Allocate(Width, Length) == false)
      {
        DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
        return false;
      }
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Same sequence as ImportPAM, for the greymap family.
    /// </summary>
    public bool ImportPGM( string zFilespec, Datamap cDatamap )
    {
      Type = EPnmType.PGM;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.Abort)
          return false;
      }
      if (QUAMERA.HMES.Dimensions.ValidateDimensions(Width, Length) == false)
        return false;
      if (this.ShowImportDialog(zFilespec) == false)
        return false;
      if (cDatamap.Allocate(Width, Length) == false)
      {
        DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
        return false;
      }
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Same sequence as ImportPAM, for the general family.
    /// </summary>
    public bool ImportPNM( string zFilespec, QUAMERA.HMES.Datamap cDatamap )
    {
      Type = EPnmType.PNM;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.Abort)
          return false;
      }
      if (QUAMERA.HMES.Dimensions.ValidateDimensions(Width, Length) == false)
        return false;
      if (this.ShowImportDialog(zFilespec) == false)
        return false;
      if (cDatamap.Allocate(Width, Length) == false)
      {
        DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
        return false;
      }
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Same sequence as ImportPAM, for the pixmap family.
    /// </summary>
    public bool ImportPPM( string zFilespec, Datamap cDatamap )
    {
      Type = EPnmType.PPM;
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.ParseFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.Abort)
          return false;
      }
      if (QUAMERA.HMES.Dimensions.ValidateDimensions(Width, Length) == false)
        return false;
      if (this.ShowImportDialog(zFilespec) == false)
        return false;
      if (cDatamap.Allocate(Width, Length) == false)
      {
        DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
        return false;
      }
      using (xformFileProgress dlgFormFileProgress = new xformFileProgress())
      {
        dlgFormFileProgress.dlgMode = xformFileProgress.EMode.LoadFile;
        dlgFormFileProgress.dlgBFileFormat = this;
        dlgFormFileProgress.dlgFilespec = zFilespec;
        dlgFormFileProgress.dlgDatamap = cDatamap;
        if (dlgFormFileProgress.ShowDialog() == DialogResult.OK)
          return true;
      }
      return false;
    }

    /// <summary>
    /// Must follow a successful GetProperties on the same instance: it dispatches on the
    /// m_ePnmFormat stored by parsing, and the loaders rely on m_lDataOffset and m_iMaxVal. A null
    /// or empty path or datamap returns false before the file is opened.
    /// </summary>
    public override bool LoadFile( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      // Validate parameters...
      if (string.IsNullOrEmpty(zFilespec) == true)
        return false;
      if (QUAMERA.HMES.Datamap.IsNullOrEmpty(cDatamap))
        return false;
      switch (m_ePnmFormat)
      {
        case EPnmFormat.P1: // Monochrome ASCII values.
          return LoadFileP1(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P2: // Grayscale ASCII values.
          return LoadFileP2(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P3: // ASCII RGB.
          return LoadFileP3(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P4: // Monochrome Binary values.
          return LoadFileP4(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P5: // Grayscale Binary values.
          return LoadFileP5(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P6: // Binary RGB.
          return LoadFileP6(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P7BW: // Binary b/w PAM.
          return LoadFileP7BW(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P7G: // Binary grayscale 16-bit PAM.
          return LoadFileP7G(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P7RGB: // Binary 24-bit RGB PAM.
          return LoadFileP7RGB(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.Pf: // Grayscale 32-bit floating point.
          return LoadFilePFG(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.PF: // 32-bit floating point RGB.
          return LoadFilePFRGB(zFilespec, cDatamap, cBackgroundWorker);
        default:
          return true;
      }
    }

    /// <summary>
    /// Bilevel text values are read from m_lDataOffset, separated by whitespace, straight into the
    /// datamap's array. The datamap's width and length, not a second look at the header, fix how
    /// many values are read.
    /// </summary>
    private bool LoadFileP1( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      if (FileLoadSave.LoadTextMonochrome(zFilespec, cDatamap.Array, 
        cDatamap.Width, cDatamap.Length,
        m_lDataOffset,
        FileLoadSave.EFileDelimiterType.ANSICWhiteSpace,
        cBackgroundWorker) == false)
        return false;
      EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
        EventLog.DataLog.EEventID.Information_General,
        MethodBase.GetCurrentMethod(),
        Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P1A1FileLoadSuccessful, zFilespec));
      return true;
    }

    /// <summary>
    /// m_iMaxVal is 255 or 65535 after GetProperties, so this test picks the 8-bit or the 16-bit
    /// text reader. The success log names the width that was used.
    /// </summary>
    private bool LoadFileP2( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      if (m_iMaxVal <= MAXVAL_UBYTE)
      {
        if (FileLoadSave.LoadTextGrayscale8(zFilespec, cDatamap.Array,
          cDatamap.Width, cDatamap.Length,
          m_lDataOffset,
          FileLoadSave.EFileDelimiterType.ANSICWhiteSpace,
          cBackgroundWorker) == false)
          return false;
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
          EventLog.DataLog.EEventID.Information_General,
          MethodBase.GetCurrentMethod(),
          Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P2AG8FileLoadSuccessful, zFilespec));
      }
      else
      {
        if (FileLoadSave.LoadTextGrayscale16(zFilespec, cDatamap.Array,
          cDatamap.Width, cDatamap.Length,
          m_lDataOffset,
          FileLoadSave.EFileDelimiterType.ANSICWhiteSpace,
          cBackgroundWorker) == false)
          return false;
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
          EventLog.DataLog.EEventID.Information_General,
          MethodBase.GetCurrentMethod(),
          Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P2AG16FileLoadSuccessful, zFilespec));
      }
      return true;
    }

    private bool LoadFileP3( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      return true;
    }

    private bool LoadFileP4( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      return true;
    }

    /// <summary>
    /// Binary gray samples are read from m_lDataOffset, left to right and top to bottom. 16-bit
    /// samples are read in Motorola order, most significant byte first, so the bytes 0x01 0x00 read
    /// as 256. Normalize runs after the reader is closed and before the success is logged.
    /// </summary>
    private bool LoadFileP5( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
        using (BinaryReader binaryReader = new BinaryReader(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          // The new stream starts at 0, and the header is skipped by position alone, without
          // parsing it again.
          binaryReader.BaseStream.Position = m_lDataOffset;
          if (m_iMaxVal <= MAXVAL_UBYTE)
            FileLoadSave.LoadBinaryByte(binaryReader,
              cDatamap.Array, cDatamap.Width, cDatamap.Length,
              FileLayout.EOrientation.LeftRightTopBottom,
              cBackgroundWorker);
          else
            FileLoadSave.LoadBinaryUShort(binaryReader, 
              cDatamap.Array, cDatamap.Width, cDatamap.Length,
              FileLayout.EByteOrder.Motorola, 
              FileLayout.EOrientation.LeftRightTopBottom, 
              cBackgroundWorker);
        }
        // Rescales the loaded values in place, so 8-bit and 16-bit files end up on the datamap's
        // common scale.
        cDatamap.Normalize();
        if(m_iMaxVal <= MAXVAL_UBYTE)
        {
          EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
            EventLog.DataLog.EEventID.Information_General,
            MethodBase.GetCurrentMethod(),
            Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P5BG8FileLoadSuccessful, zFilespec));
        }
        else
        {
          EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
            EventLog.DataLog.EEventID.Information_General,
            MethodBase.GetCurrentMethod(),
            Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P5BG16FileLoadSuccessful, zFilespec));
        }
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Read, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// Same pattern as LoadFileP5 with three samples per pixel: 24-bit RGB for the 8-bit class,
    /// 48-bit big-endian RGB otherwise. The base class's import colour source is passed through to
    /// the reader.
    /// </summary>
    private bool LoadFileP6( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
        using (BinaryReader binaryReader = new BinaryReader(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          binaryReader.BaseStream.Position = m_lDataOffset;
          if (m_iMaxVal <= MAXVAL_UBYTE)
            FileLoadSave.LoadBinaryRGB24(binaryReader,
              cDatamap.Array, cDatamap.Width, cDatamap.Length,
              m_eImportColorSource,
              FileLayout.EOrientation.LeftRightTopBottom,
              cBackgroundWorker);
          else
            FileLoadSave.LoadBinaryRGB48(binaryReader,
              cDatamap.Array, cDatamap.Width, cDatamap.Length,
              FileLayout.EByteOrder.Motorola,
              m_eImportColorSource,
              FileLayout.EOrientation.LeftRightTopBottom,
              cBackgroundWorker);
        }
        cDatamap.Normalize();
        if (m_iMaxVal <= MAXVAL_UBYTE)
        {
          EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
            EventLog.DataLog.EEventID.Information_General,
            MethodBase.GetCurrentMethod(),
            Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P6BRGB24FileLoadSuccessful, zFilespec));
        }
        else
        {
          EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
            EventLog.DataLog.EEventID.Information_General,
            MethodBase.GetCurrentMethod(),
            Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P6BRGB48FileLoadSuccessful, zFilespec));
        }
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Read, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    private bool LoadFileP7BW( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      return true;
    }

    /// <summary>
    /// Data handling is identical to LoadFileP5, because a PAM grayscale body is laid out like a P5
    /// body. Only the header differed, and m_lDataOffset already points past ENDHDR.
    /// </summary>
    private bool LoadFileP7G( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
        using (BinaryReader binaryReader = new BinaryReader(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          binaryReader.BaseStream.Position = m_lDataOffset;
          if (m_iMaxVal <= MAXVAL_UBYTE)
            FileLoadSave.LoadBinaryByte(binaryReader,
              cDatamap.Array, cDatamap.Width, cDatamap.Length,
              FileLayout.EOrientation.LeftRightTopBottom,
              cBackgroundWorker);
          else
            FileLoadSave.LoadBinaryUShort(binaryReader, // Motorola order matches file spec.
              cDatamap.Array, cDatamap.Width, cDatamap.Length,
              FileLayout.EByteOrder.Motorola,
              FileLayout.EOrientation.LeftRightTopBottom,
              cBackgroundWorker);
        }
        cDatamap.Normalize();
        if (m_iMaxVal <= MAXVAL_UBYTE)
        {
          EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
            EventLog.DataLog.EEventID.Information_General,
            MethodBase.GetCurrentMethod(),
            Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P7G8FileLoadSuccessful, zFilespec));
        }
        else
        {
          EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
            EventLog.DataLog.EEventID.Information_General,
            MethodBase.GetCurrentMethod(),
            Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P7G16FileLoadSuccessful, zFilespec));
        }
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Read, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// Reads the body exactly as LoadFileP6 does. DEPTH 3 was already enforced while parsing.
    /// </summary>
    private bool LoadFileP7RGB( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
        using (BinaryReader binaryReader = new BinaryReader(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          binaryReader.BaseStream.Position = m_lDataOffset;
          if (m_iMaxVal <= MAXVAL_UBYTE)
            FileLoadSave.LoadBinaryRGB24(binaryReader,
              cDatamap.Array, cDatamap.Width, cDatamap.Length,
              m_eImportColorSource,
              FileLayout.EOrientation.LeftRightTopBottom,
              cBackgroundWorker);
          else
            FileLoadSave.LoadBinaryRGB48(binaryReader,
              cDatamap.Array, cDatamap.Width, cDatamap.Length,
              FileLayout.EByteOrder.Motorola,
              m_eImportColorSource,
              FileLayout.EOrientation.LeftRightTopBottom,
              cBackgroundWorker);
        }
        cDatamap.Normalize();
        if (m_iMaxVal <= MAXVAL_UBYTE)
        {
          EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
            EventLog.DataLog.EEventID.Information_General,
            MethodBase.GetCurrentMethod(),
            Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P7RGB24FileLoadSuccessful, zFilespec));
        }
        else
        {
          EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
            EventLog.DataLog.EEventID.Information_General,
            MethodBase.GetCurrentMethod(),
            Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P7RGB48FileLoadSuccessful, zFilespec));
        }
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Read, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// Reads 32-bit floats in the byte order decoded from the sign of the header scale. A header
    /// scale of -1.0, for example, makes this read Intel-order floats.
    /// </summary>
    private bool LoadFilePFG( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
        using (BinaryReader binaryReader = new BinaryReader(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          binaryReader.BaseStream.Position = m_lDataOffset;
          // The header scale magnitude held in m_fPFScaleFactor is not passed to the reader; only
          // the byte order is.
          FileLoadSave.LoadBinarySingle(binaryReader, 
            cDatamap.Array, cDatamap.Width, cDatamap.Length,
            m_ePFEndian, 
            FileLayout.EOrientation.LeftRightTopBottom, 
            cBackgroundWorker);
        }
        cDatamap.Normalize();
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
          EventLog.DataLog.EEventID.Information_General,
          MethodBase.GetCurrentMethod(),
          Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_PfG32FileLoadSuccessful, zFilespec));
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Read, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// Reads three floats per pixel in m_ePFEndian order and passes the import colour source
    /// through, followed by the same Normalize step as the other binary loaders.
    /// </summary>
    private bool LoadFilePFRGB( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
        using (BinaryReader binaryReader = new BinaryReader(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          binaryReader.BaseStream.Position = m_lDataOffset;
          FileLoadSave.LoadBinaryRGB96F(binaryReader, 
            cDatamap.Array, cDatamap.Width, cDatamap.Length,
            m_ePFEndian, 
            m_eImportColorSource,
            FileLayout.EOrientation.LeftRightTopBottom, 
            cBackgroundWorker);
        }
        cDatamap.Normalize();
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
          EventLog.DataLog.EEventID.Information_General,
          MethodBase.GetCurrentMethod(),
          Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_PFRGB96FileLoadSuccessful, zFilespec));
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Read, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// A null path or empty datamap returns false before anything on disk is touched. The backup
    /// runs before dispatch, and a failed backup stops the save, so a writer's FileMode.Create,
    /// which empties any existing file, runs only after a backup has succeeded.
    /// </summary>
    public override bool SaveFile( string zFilespec, QUAMERA.HMES.Datamap cDatamap, QUAMERA.HMES.Material.Colorset cColorset, BackgroundWorker cBackgroundWorker )
    {
      // Validate parameters..
      if (string.IsNullOrEmpty(zFilespec) == true)
        return false;
      if (QUAMERA.HMES.Datamap.IsNullOrEmpty(cDatamap))
        return false;
      // For safety: Create a backup of file if it exists.
      if (Filex.CreateFileBackup(zFilespec) == false)
        return false;
      switch (m_ePnmFormat)
      {
        case EPnmFormat.P1: // Monochrome ASCII values.
          return SaveFileP1(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P2: // Grayscale ASCII values.
          return SaveFileP2(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P3: // ASCII RGB.
          return SaveFileP3(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P4: // Monochrome Binary values.
          return SaveFileP4(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P5: // Grayscale Binary values.
          return SaveFileP5(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P6: // Binary RGB.
          return SaveFileP6(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P7BW: // Binary b/w PAM.
          return SaveFileP7BW(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P7G: // Binary grayscale 16-bit PAM.
          return SaveFileP7G(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.P7RGB: // Binary 24-bit RGB PAM.
          return SaveFileP7RGB(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.Pf: // Grayscale 32-bit floating point.
          return SaveFilePFG(zFilespec, cDatamap, cBackgroundWorker);
        case EPnmFormat.PF: // 32-bit floating point RGB.
          return SaveFilePFRGB(zFilespec, cDatamap, cBackgroundWorker);
        // A format with no case is reported as unsupported and no file is written.
        default:
          // Reached for formats without a writer case, such as the PAM alpha variants.
          ErrorManager.SetError(Properties.Resources.z_File_Error_FileFormatUnsupported);
          return false;
      }
    }

    /// <summary>
    /// The header is "P1", an optional comment line, then width and length joined by
    /// Stringx.JoinWithSpace, each followed by the configured line ending. The bilevel text body is
    /// then written by FileLoadSave with the same line ending.
    /// </summary>
    public bool SaveFileP1( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
        using (StreamWriter streamWriter = new StreamWriter(fileStream, System.Text.Encoding.ASCII))
        {
          // As in the loaders, the writer now owns the stream, so the local is nulled to prevent a
          // second dispose in finally.
          fileStream = null;
          // Header.
          // P1  magic number for PNM type PBM file.
          streamWriter.Write("P1");
          FileIO.Stream.WriteEOL(streamWriter, m_eEOLDelimiter);
          // Optional header comment.
          WriteHeaderComment(streamWriter, m_zComment);
          // Width Length of file.
          streamWriter.Write(Stringx.JoinWithSpace(Convert.ToString(cDatamap.Width), Convert.ToString(cDatamap.Length)));
          FileIO.Stream.WriteEOL(streamWriter, m_eEOLDelimiter);
          // Image data.
          FileLoadSave.SaveTextMonochrome(streamWriter, cDatamap.Array,
            cDatamap.Width, cDatamap.Length,
            70,
            m_eEOLDelimiter,
            cBackgroundWorker);
          // The body writer returns no result, so cancellation is checked afterwards. The writer
          // is closed first to release the file handle, then the partial file is deleted and false
          // is returned.
          if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
          {
            streamWriter.Close();
            File.Delete(zFilespec);
            return false;
          }
          // Flushes buffered text before the using block ends, so the success log is written only
          // after all output has reached the stream.
          streamWriter.Flush();
        }
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
          EventLog.DataLog.EEventID.Information_General,
          MethodBase.GetCurrentMethod(),
          Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P1A1FileSaveSuccessful, zFilespec));
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// The maxval text follows the export data type, "255" for UnsignedByte and "65535" otherwise.
    /// The body writer is chosen by the same type, so header and samples agree. Samples go into
    /// fixed-width fields padded with m_eFixedFieldPaddingChar.
    /// </summary>
    public bool SaveFileP2( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
        using (StreamWriter streamWriter = new StreamWriter(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          // Header.
          // P2  magic number for PNM type PGM file.
          streamWriter.Write("P2");
          FileIO.Stream.WriteEOL(streamWriter, m_eEOLDelimiter);
          // Optional header comment.
          WriteHeaderComment(streamWriter, m_zComment);
          // Width Length of file.
          streamWriter.Write(Stringx.JoinWithSpace(Convert.ToString(cDatamap.Width), Convert.ToString(cDatamap.Length)));
          FileIO.Stream.WriteEOL(streamWriter, m_eEOLDelimiter);
          // Maxval.
          if (m_eExportDataType == EDataType.UnsignedByte)
            streamWriter.Write("255");
          else
            streamWriter.Write("65535");
          FileIO.Stream.WriteEOL(streamWriter, m_eEOLDelimiter);
          // Image data.
          switch (m_eExportDataType)
          {
            case EDataType.UnsignedByte:
              FileLoadSave.SaveTextGrayscale8(streamWriter, cDatamap.Array,
                cDatamap.Width, cDatamap.Length,
                70,
                FileScale.Common.EFileScale.Normal,
                m_eFixedFieldPaddingChar,
                m_eEOLDelimiter,
                cBackgroundWorker);
              break;
            case EDataType.UnsignedShort:
              FileLoadSave.SaveTextGrayscale16(streamWriter, cDatamap.Array,
                cDatamap.Width, cDatamap.Length,
                70,
                FileScale.Common.EFileScale.Normal,
                m_eFixedFieldPaddingChar,
                m_eEOLDelimiter,
                cBackgroundWorker);
              break;
          }
          if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
          {
            streamWriter.Close();
            File.Delete(zFilespec);
            return false;
          }
          streamWriter.Flush();
        }
        switch (m_eExportDataType)
        {
          case EDataType.UnsignedByte:
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
              EventLog.DataLog.EEventID.Information_General,
              MethodBase.GetCurrentMethod(),
              Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P2AG8FileSaveSuccessful, zFilespec));
            break;
          case EDataType.UnsignedShort:
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
              EventLog.DataLog.EEventID.Information_General,
              MethodBase.GetCurrentMethod(),
              Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P2AG16FileSaveSuccessful, zFilespec));
            break;
        }
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// Writes the RGB text body itself rather than through FileLoadSave. Each height value is
    /// repeated as R, G and B, so every pixel is three equal samples, and progress and cancellation
    /// are handled in the row loop below.
    /// </summary>
    public bool SaveFileP3( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      int iCol;
      int iRow;
      int iWd = cDatamap.Width;
      int iHt = cDatamap.Length;
      byte byValue1;
      ushort usValue1;
      int iMaxValuesPerLine;
      string zFormatString;
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
        using (StreamWriter streamWriter = new StreamWriter(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          // Header.
          // P3  magic number for PNM type PPM file.
          streamWriter.Write("P3");
          FileIO.Stream.WriteEOL(streamWriter, m_eEOLDelimiter);
          // Optional header comment.
          WriteHeaderComment(streamWriter, m_zComment);
          // Width Length of file.
          streamWriter.Write(Stringx.JoinWithSpace(Convert.ToString(cDatamap.Width), Convert.ToString(cDatamap.Length)));
          FileIO.Stream.WriteEOL(streamWriter, m_eEOLDelimiter);
          // Maxval.
          if (m_eExportDataType == EDataType.UnsignedByte)
            streamWriter.Write("255");
          else
            streamWriter.Write("65535");
          FileIO.Stream.WriteEOL(streamWriter, m_eEOLDelimiter);
          // Image data.
          if (m_eExportDataType == EDataType.UnsignedByte)
          {
            // Fields are 3 characters for 8-bit output (enough for 255) and 5 for 16-bit output
            // (65535). With one space between values, a full line is 17×3+16 = 67 characters for
            // 8-bit and 11×5+10 = 65 for 16-bit.
            iMaxValuesPerLine = 17;
            zFormatString = FileLayout.FixedFieldPaddingCharsFormatString(m_eFixedFieldPaddingChar, 3);
          }
          else
          {
            iMaxValuesPerLine = 11;
            zFormatString = FileLayout.FixedFieldPaddingCharsFormatString(m_eFixedFieldPaddingChar, 5);
          }
          // The value counter runs across rows, so line breaks follow the count, not the image
          // rows. For example, with width 4 and 8-bit output, row 0 writes 12 values without a
          // break. Row 1's fifth value completes 17 and gets a line ending, and its last 7 values
          // start the next line.
          int iTotalValues = 0;
          for (iRow = 0; iRow < iHt; iRow++)
          {
            for (iCol = 0; iCol < iWd; iCol++)
            {
              for (int iSample = 0; iSample < 3; iSample++)
              {
                if (m_eExportDataType == EDataType.UnsignedByte)
                {
                  // Writes the one height value per pixel as three equal R, G and B samples.
                  byValue1 = cDatamap.GetValueAsByte(iCol, iRow, false);
                  streamWriter.Write(string.Format(zFormatString, byValue1));
                }
                else
                {
                  usValue1 = cDatamap.GetValueAsUShort(iCol, iRow, false);
                  streamWriter.Write(string.Format(zFormatString, usValue1));
                }
                iTotalValues++;
                // The value that completes a line is followed by the line ending instead of a
                // space. Every other value gets a trailing space, including the image's final
                // value when the last line is short.
                if (iTotalValues >= iMaxValuesPerLine)
                {
                  FileIO.Stream.WriteEOL(streamWriter, m_eEOLDelimiter);
                  iTotalValues = 0;
                }
                else
                  streamWriter.Write(" ");
              }
            }
            // Progress is reported once per row. Cancelling deletes the part-written file.
            BackgroundWorkerx.ReportProgress(cBackgroundWorker, iRow, iHt);
            if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
            {
              streamWriter.Close();
              File.Delete(zFilespec);
              return false;
            }
          }
          streamWriter.Flush();
        }
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
          EventLog.DataLog.EEventID.Information_General,
          MethodBase.GetCurrentMethod(),
          Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P2AG8FileSaveSuccessful, zFilespec));
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    public bool SaveFileP4( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      return true;
    }

    /// <summary>
    /// The binary header is written as ASCII bytes: "P5", an optional comment, width and length
    /// separated by CharCode.SPACE, and the maxval, each on its own line. The body is single bytes
    /// for UnsignedByte export and big-endian 16-bit values otherwise, which is what LoadFileP5
    /// reads back.
    /// </summary>
    public bool SaveFileP5( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      int iMaxVal;
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
        using (BinaryWriter binaryWriter = new BinaryWriter(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          // Header.
          // P5  magic number for PNM type PGM file.
          FileIO.Binary.WriteString(binaryWriter, "P5");
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Optional header comment.
          WriteHeaderComment(binaryWriter, m_zComment);
          // Width Length of file.
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(cDatamap.Width));
          binaryWriter.Write(CharCode.SPACE);
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(cDatamap.Length));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Maxval.
          if (m_eExportDataType == EDataType.UnsignedByte)
            iMaxVal = MAXVAL_UBYTE;
          else
            iMaxVal = MAXVAL_USHORT;
          // The maxval is derived from the export type rather than from the datamap's values, so
          // it is always 255 or 65535.
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(iMaxVal));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Image data.
          switch (m_eExportDataType)
          {
            case EDataType.UnsignedByte:
              FileLoadSave.SaveBinaryByte(binaryWriter, cDatamap.Array, cDatamap.Width, cDatamap.Length,
                FileScale.Common.EFileScale.Normal,
                FileLayout.EOrientation.LeftRightTopBottom,
                cBackgroundWorker);
              break;
            case EDataType.UnsignedShort:
              FileLoadSave.SaveBinaryUShort(binaryWriter, cDatamap.Array, cDatamap.Width, cDatamap.Length,
                FileLayout.EByteOrder.Motorola,
                FileScale.Common.EFileScale.Normal,
                FileLayout.EOrientation.LeftRightTopBottom,
                cBackgroundWorker);
              break;
          }
          // Same cancel handling as the text writers: close, delete the partial file, return
          // false.
          if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
          {
            binaryWriter.Close();
            File.Delete(zFilespec);
            return false;
          }
          binaryWriter.Flush();
        }
        switch (m_eExportDataType)
        {
          case EDataType.UnsignedByte:
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
              EventLog.DataLog.EEventID.Information_General,
              MethodBase.GetCurrentMethod(),
              Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P5BG8FileSaveSuccessful, zFilespec));
            break;
          case EDataType.UnsignedShort:
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
              EventLog.DataLog.EEventID.Information_General,
              MethodBase.GetCurrentMethod(),
              Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P5BG16FileSaveSuccessful, zFilespec));
            break;
        }
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// Same header layout as SaveFileP5 with "P6". The colour writers receive RGB component order
    /// and the base class's export colour source, with 16-bit channels in Motorola order to match
    /// LoadFileP6.
    /// </summary>
    public bool SaveFileP6( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      int iMaxVal;
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
        using (BinaryWriter binaryWriter = new BinaryWriter(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          // Header.
          // P6  magic number for PNM type PPM file.
          FileIO.Binary.WriteString(binaryWriter, "P6");
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Optional header comment.
          WriteHeaderComment(binaryWriter, m_zComment);
          // Width Length of file.
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(cDatamap.Width));
          binaryWriter.Write(CharCode.SPACE);
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(cDatamap.Length));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Maxval.
          if (m_eExportDataType == EDataType.UnsignedByte)
            iMaxVal = MAXVAL_UBYTE;
          else
            iMaxVal = MAXVAL_USHORT;
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(iMaxVal));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Image data.
          switch (m_eExportDataType)
          {
            case EDataType.UnsignedByte:
                FileLoadSave.SaveBinaryColorByte(binaryWriter, cDatamap.Array,
                cDatamap.Width, cDatamap.Length,
                Colorx.EColorComponentOrder.RGB,
                m_eExportColorSource,
                FileLayout.EOrientation.LeftRightTopBottom,
                cBackgroundWorker);
              break;
            case EDataType.UnsignedShort:
                FileLoadSave.SaveBinaryColorUShort(binaryWriter, cDatamap.Array,
                cDatamap.Width, cDatamap.Length,
                FileLayout.EByteOrder.Motorola,
                Colorx.EColorComponentOrder.RGB,
                m_eExportColorSource,
                FileLayout.EOrientation.LeftRightTopBottom,
                cBackgroundWorker);
              break;
          }
          if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
          {
            binaryWriter.Close();
            File.Delete(zFilespec);
            return false;
          }
          binaryWriter.Flush();
        }
        switch (m_eExportDataType)
        {
          case EDataType.UnsignedByte:
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
              EventLog.DataLog.EEventID.Information_General,
              MethodBase.GetCurrentMethod(),
              Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P6BRGB24FileSaveSuccessful, zFilespec));
            break;
          case EDataType.UnsignedShort:
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
              EventLog.DataLog.EEventID.Information_General,
              MethodBase.GetCurrentMethod(),
              Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P6BRGB48FileSaveSuccessful, zFilespec));
            break;
        }
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    public bool SaveFileP7BW( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      return true;
    }

    /// <summary>
    /// Writes a PAM header as keyword lines that GetProperties parses back: WIDTH, HEIGHT, DEPTH 1,
    /// MAXVAL, TUPLTYPE GRAYSCALE and ENDHDR. On re-import TUPLTYPE GRAYSCALE selects P7G and DEPTH
    /// 1 passes the depth check, and the body has the same layout as P5's.
    /// </summary>
    public bool SaveFileP7G( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      int iMaxVal;
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
        using (BinaryWriter binaryWriter = new BinaryWriter(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          // Header.
          // P7  magic number for PNM type PAM file.
          FileIO.Binary.WriteString(binaryWriter, "P7");
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Optional header comment.
          WriteHeaderComment(binaryWriter, m_zComment);
          // Width Length of file.
          FileIO.Binary.WriteString(binaryWriter, "WIDTH " + Convert.ToString(cDatamap.Width));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          FileIO.Binary.WriteString(binaryWriter, "HEIGHT " + Convert.ToString(cDatamap.Length));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          FileIO.Binary.WriteString(binaryWriter, "DEPTH " + Convert.ToString(1));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          if (m_eExportDataType == EDataType.UnsignedByte)
            iMaxVal = MAXVAL_UBYTE;
          else
            iMaxVal = MAXVAL_USHORT;
          FileIO.Binary.WriteString(binaryWriter, "MAXVAL " + Convert.ToString(iMaxVal));
          FileIO.Binary.WriteEOL(binaryWriter,m_eEOLDelimiter);
          // Without a TUPLTYPE line, GetProperties would never mark the file identified and would
          // reject it at ENDHDR.
          FileIO.Binary.WriteString(binaryWriter, "TUPLTYPE GRAYSCALE");
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // ENDHDR must be the last header line, because the reader takes the position after it as
          // the data offset.
          FileIO.Binary.WriteString(binaryWriter, "ENDHDR");
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Image data.
          switch (m_eExportDataType)
          {
            case EDataType.UnsignedByte:
              FileLoadSave.SaveBinaryByte(binaryWriter, cDatamap.Array, cDatamap.Width, cDatamap.Length,
                FileScale.Common.EFileScale.Normal,
                FileLayout.EOrientation.LeftRightTopBottom,
                cBackgroundWorker);
              break;
            case EDataType.UnsignedShort:
              FileLoadSave.SaveBinaryUShort(binaryWriter, cDatamap.Array, cDatamap.Width, cDatamap.Length,
                FileLayout.EByteOrder.Motorola,
                FileScale.Common.EFileScale.Normal,
                FileLayout.EOrientation.LeftRightTopBottom,
                cBackgroundWorker);
              break;
          }
          if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
          {
            binaryWriter.Close();
            File.Delete(zFilespec);
            return false;
          }
          binaryWriter.Flush();
        }
        switch (m_eExportDataType)
        {
          case EDataType.UnsignedByte:
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
              EventLog.DataLog.EEventID.Information_General,
              MethodBase.GetCurrentMethod(),
              Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P7G8FileSaveSuccessful, zFilespec));
            break;
          case EDataType.UnsignedShort:
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
              EventLog.DataLog.EEventID.Information_General,
              MethodBase.GetCurrentMethod(),
              Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P7G16FileSaveSuccessful, zFilespec));
            break;
        }
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// Same keyword header with DEPTH 3 and TUPLTYPE RGB, the pair GetProperties maps to P7RGB and
    /// accepts in its depth check. The body is written as in SaveFileP6.
    /// </summary>
    public bool SaveFileP7RGB( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      int iMaxVal;
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
        using (BinaryWriter binaryWriter = new BinaryWriter(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          // Header.
          // P7  magic number for PNM type PAM file.
          FileIO.Binary.WriteString(binaryWriter, "P7");
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Optional header comment.
          WriteHeaderComment(binaryWriter, m_zComment);
          // Width Length of file.
          FileIO.Binary.WriteString(binaryWriter, "WIDTH " + Convert.ToString(cDatamap.Width));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          FileIO.Binary.WriteString(binaryWriter, "HEIGHT " + Convert.ToString(cDatamap.Length));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          FileIO.Binary.WriteString(binaryWriter, "DEPTH " + Convert.ToString(3));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          if (m_eExportDataType == EDataType.UnsignedByte)
            iMaxVal = MAXVAL_UBYTE;
          else
            iMaxVal = MAXVAL_USHORT;
          FileIO.Binary.WriteString(binaryWriter, "MAXVAL " + Convert.ToString(iMaxVal));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          FileIO.Binary.WriteString(binaryWriter, "TUPLTYPE RGB");
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          FileIO.Binary.WriteString(binaryWriter, "ENDHDR");
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Image data.
          switch (m_eExportDataType)
          {
            case EDataType.UnsignedByte:
            FileLoadSave.SaveBinaryColorByte(binaryWriter, cDatamap.Array,
              cDatamap.Width, cDatamap.Length,
              Colorx.EColorComponentOrder.RGB,
              m_eExportColorSource,
              FileLayout.EOrientation.LeftRightTopBottom,
              cBackgroundWorker);
              break;
            case EDataType.UnsignedShort:
              FileLoadSave.SaveBinaryColorUShort(binaryWriter, cDatamap.Array, 
                cDatamap.Width, cDatamap.Length,
                FileLayout.EByteOrder.Motorola, 
                Colorx.EColorComponentOrder.RGB,
                m_eExportColorSource, 
                FileLayout.EOrientation.LeftRightTopBottom, 
                cBackgroundWorker);
              break;
          }
          if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
          {
            binaryWriter.Close();
            File.Delete(zFilespec);
            return false;
          }
          binaryWriter.Flush();
        }
        switch (m_eExportDataType)
        {
          case EDataType.UnsignedByte:
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
              EventLog.DataLog.EEventID.Information_General,
              MethodBase.GetCurrentMethod(),
              Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P7RGB24FileSaveSuccessful, zFilespec));
            break;
          case EDataType.UnsignedShort:
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
              EventLog.DataLog.EEventID.Information_General,
              MethodBase.GetCurrentMethod(),
              Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_P7RGB48FileSaveSuccessful, zFilespec));
            break;
        }
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// The scale value is always written as "1". Being positive, it tells GetProperties the data is
    /// in Motorola order, which is the order SaveBinarySingle is given here, so the saved file
    /// reloads with the right byte order.
    /// </summary>
    public bool SaveFilePFG( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
        using (BinaryWriter binaryWriter = new BinaryWriter(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          // Header.
          // Pf  magic number for PNM floating point grayscale file.
          FileIO.Binary.WriteString(binaryWriter, "Pf");
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Optional header comment.
          WriteHeaderComment(binaryWriter, m_zComment);
          // Width Length of file.
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(cDatamap.Width));
          binaryWriter.Write(CharCode.SPACE);
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(cDatamap.Length));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Scale factor.
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(1));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Image data.
          FileLoadSave.SaveBinarySingle(binaryWriter, cDatamap.Array,
            cDatamap.Width, cDatamap.Length,
            FileLayout.EByteOrder.Motorola,
            FileScale.Common.EFileScale.Normal,
            FileLayout.EOrientation.LeftRightTopBottom,
            cBackgroundWorker);
          if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
          {
            binaryWriter.Close();
            File.Delete(zFilespec);
            return false;
          }
          binaryWriter.Flush();
        }
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
          EventLog.DataLog.EEventID.Information_General,
          MethodBase.GetCurrentMethod(),
          Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_PfG32FileSaveSuccessful, zFilespec));
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// Float RGB counterpart of SaveFilePFG. It uses the same positive "1" scale and Motorola
    /// order, and writes three floats per pixel through the export colour source in RGB order.
    /// </summary>
    public bool SaveFilePFRGB( string zFilespec, QUAMERA.HMES.Datamap cDatamap, BackgroundWorker cBackgroundWorker )
    {
      FileStream fileStream = null;

      try
      {
        fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
        using (BinaryWriter binaryWriter = new BinaryWriter(fileStream, System.Text.Encoding.ASCII))
        {
          fileStream = null;
          // Header.
          // PF  magic number for PNM floating point RGB file.
          FileIO.Binary.WriteString(binaryWriter, "PF");
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Optional header comment.
          WriteHeaderComment(binaryWriter, m_zComment);
          // Width Length of file.
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(cDatamap.Width));
          binaryWriter.Write(CharCode.SPACE);
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(cDatamap.Length));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Scale factor.
          FileIO.Binary.WriteString(binaryWriter, Convert.ToString(1));
          FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
          // Image data.
          FileLoadSave.SaveBinaryColorFloat(binaryWriter, cDatamap.Array,
            cDatamap.Width, cDatamap.Length,
            FileLayout.EByteOrder.Motorola,
            Colorx.EColorComponentOrder.RGB,
            m_eExportColorSource,
            FileLayout.EOrientation.LeftRightTopBottom,
            cBackgroundWorker);
          if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
          {
            binaryWriter.Close();
            File.Delete(zFilespec);
            return false;
          }
          binaryWriter.Flush();
        }
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
          EventLog.DataLog.EEventID.Information_General,
          MethodBase.GetCurrentMethod(),
          Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapPNM_EventLog_PFRGB96FileSaveSuccessful, zFilespec));
        return true;
      }
      catch (Exception exception)
      {
        ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
        return false;
      }
      finally
      {
        // In case of an error, FileStream must me disposed this way.
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    /// <summary>
    /// Writes nothing for a null or empty comment, so no bare '#' line appears. The P1 to P6 and
    /// Pf/PF header loops read past the '#' and trim the rest, and the P7 loop drops the first
    /// character and trims. Either way the saved comment comes back without the added space.
    /// </summary>
    private void WriteHeaderComment( StreamWriter streamWriter, string zComment )
    {
      if (string.IsNullOrEmpty(zComment) == false)
      {
        streamWriter.Write("# " + zComment);
        FileIO.Stream.WriteEOL(streamWriter, m_eEOLDelimiter);
      }
    }

    /// <summary>
    /// Binary counterpart for the formats written with BinaryWriter. The rules are the same, and
    /// FileIO.Binary.WriteString emits the text as bytes, followed by the configured line ending.
    /// </summary>
    private void WriteHeaderComment( BinaryWriter binaryWriter, string zComment )
    {
      if (string.IsNullOrEmpty(zComment) == false)
      {
        FileIO.Binary.WriteString(binaryWriter, "# " + zComment);
        FileIO.Binary.WriteEOL(binaryWriter, m_eEOLDelimiter);
      }
    }

    #endregion
  }
}
