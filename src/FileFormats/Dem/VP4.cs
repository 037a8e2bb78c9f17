/*
 * Imports and exports elevation grids in a binary format: a 2048-byte header followed by 16-bit
 * big-endian altitude samples, stored either raw or in a row-wise run-length plus delta encoding.
 * GetProperties fills the ID, name, comment, compression flag, header type and dimensions from the
 * header and derives a size class from the dimensions. Import runs a parse step through a progress
 * dialog, validates Width and Length, shows the options dialog, allocates the target Datamap and
 * then loads it, where LoadFile turns samples into floats. Export shows its options dialog, then
 * SaveFile resamples the map to the chosen size, writes a fixed header and colour table, and
 * converts floats back to integers. The fields set from the header and through the dialogs are
 * shared state that LoadFile and SaveFile read.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Modifier;

#nullable enable

namespace QUAMERA.HMES.FileFormats.Dem
{
    class VP4 : BFileFormat
    {
        #region Constants

        /// <summary>
        /// The name and comment limits are one less than their 32- and 64-byte header fields.
        /// </summary>
        public const int NAME_LENGTH_MAXIMUM = 31;
        public const int COMMENT_LENGTH_MAXIMUM = 63;

        /// <remarks>Clipping value used by many applications.</remarks>
        public const int DATA_UPPER_BOUND = 16000;

        /// <remarks>Ease-of-use constants which must match the VP4SizeList order.</remarks>
        public enum EVP4Size
        {
            Small = 0,
            Large = 1,
            Huge = 2,
            /// <summary>
            /// Custom marks any header size other than the three square sizes on import, and on
            /// export it keeps the source map's own width and length.
            /// </summary>
            Custom = 3
        }

        public const EVP4Size VP4SIZE_MINIMUM = EVP4Size.Small;
        public const EVP4Size VP4SIZE_MAXIMUM = EVP4Size.Custom;
        public const EVP4Size VP4SIZE_DEFAULT = EVP4Size.Small;
        public const int VP4SIZE_COUNT = 4;

        /// <summary>
        /// Internal constants which must match the list indices.
        /// </summary>
        private const int VP4_UNCOMPRESSED = 0;
        /// <summary>
        /// These values are what SaveFile writes into the 32-bit compression field; on read, any
        /// nonzero value counts as compressed.
        /// </summary>
        private const int VP4_COMPRESSED = 1;
        private const int VP4_HEADER100 = 0;
        /// <summary>
        /// These are the only two header types GetProperties accepts, and they index
        /// VP4HeaderTypeList.
        /// </summary>
        private const int VP4_HEADER1xx = 1;

        /// <summary>
        /// These are the square edge sizes. SaveFile writes them as width and length, and
        /// GetProperties matches both dimensions against them to pick an EVP4Size.
        /// </summary>
        private const int SIZE_SMALL = 258;
        private const int SIZE_LARGE = 514;
        private const int SIZE_HUGE = 1026;

        /// <summary>
        /// Void altitude value.
        /// </summary>
        private const int VOID_VALUE = 0xffff;

        /// <summary>
        /// The full header is 2048 bytes: the 144-byte main header (32 ID + 32 name + 64 comment +
        /// four 4-byte integers), 128 further bytes, 752 reserved bytes and a 1024-byte colour map.
        /// Sample data always starts at this offset.
        /// </summary>
        private const int VP4_SIZEOF_FULLHEADER = 2048;
        private const int VP4_SIZEOF_HEADER = 144;
        private const int VP4_SIZEOF_ID = 32;
        private const int VP4_SIZEOF_NAME = 32;
        private const int VP4_SIZEOF_COMMENT = 64;
        /// <summary>
        /// In LoadFile this 128 also splits the control bytes: in the unpacking pass lower values
        /// mean literal runs and others mean repeats, and in the delta pass exactly 128 marks an
        /// absolute value.
        /// </summary>
        private const int VP4_SIZEOF_HEADER_UNKNOWN = 128;
        private const int VP4_SIZEOF_HEADER_UNKNOWN_FILL = 120;
        private const int VP4_SIZEOF_HEADER_RESERVED = 752;
        private const int VP4_SIZEOF_COLORMAP = 1024;
        #endregion

        #region Constants: Unused

        #region HAM Palette Indices

        /// <remarks>Used by the VistaPro program, not this import code.</remarks>
        private const int HAM_PAL00 = 0;
        private const int HAM_PAL01 = 1;
        private const int HAM_PAL02 = 2;
        private const int HAM_PAL03 = 3;
        private const int HAM_PAL04 = 4;
        private const int HAM_PAL05 = 5;
        private const int HAM_PAL06 = 6;
        private const int HAM_PAL07 = 7;
        private const int HAM_PAL08 = 8;
        private const int HAM_PAL09 = 9;
        private const int HAM_PAL10 = 10;
        private const int HAM_PAL11 = 11;
        private const int HAM_PAL12 = 12;
        private const int HAM_PAL13 = 13;
        private const int HAM_PAL14 = 14;
        private const int HAM_PAL15 = 15;

        private const int EXPOSURE = 23;
        private const int CONTRAST = 24;
        private const int SKY_HAZE = 25;
        private const int HAZE_COLOR = 26;
        private const int WATER_BLUE = 32;
        private const int SKY_BLUE = 33;
        private const int TREE1 = 34;
        private const int TREE2 = 35;
        private const int TREE3 = 36;
        private const int TREE4 = 37;
        private const int DIRT1 = 38;
        private const int DIRT2 = 39;
        private const int DIRT3 = 40;
        private const int DIRT4 = 41;
        private const int SNOW1 = 42;
        private const int SNOW2 = 43;
        private const int SNOW3 = 44;
        private const int SNOW4 = 45;
        private const int CLIFF_ROCK1 = 46;
        private const int CLIFF_ROCK2 = 47;
        private const int CLIFF_ROCK3 = 48;
        private const int CLIFF_ROCK4 = 49;
        private const int SAND_YELLOW = 50;
        private const int RIVER_WATER1 = 51;
        private const int RIVER_WATER2 = 52;
        private const int RIVER_WATER3 = 53;
        private const int RIVER_WATER4 = 54;
        private const int RIVER_WATER5 = 55;
        #endregion
        #endregion

        #region Fields

        /// <summary>
        /// Only GetProperties assigns it, so it stays null until a header has been read.
        /// </summary>
        private string m_zID;
        private string m_zName;
        private string m_zComment;
        /// <summary>
        /// When true, LoadFile decodes samples with the run-length and delta decoder; SaveFile
        /// writes this flag into the header.
        /// </summary>
        private bool m_nDoCompression;
        /// <summary>
        /// Holds VP4_HEADER100 or VP4_HEADER1xx; only the constructor and GetProperties set it.
        /// </summary>
        private int m_iHeaderType;
        /// <summary>
        /// ImportSize and ExportSize share this field. GetProperties derives it from the header
        /// dimensions, and SaveFile uses it to pick the output dimensions and header type.
        /// </summary>
        private EVP4Size m_eSize;
        private FileLayout.ERangeConversion m_eExportRangeConversion;
        /// <summary>
        /// When set, LoadFile rescales maps with a low altitude range after reading.
        /// </summary>
        private bool m_nImportDoAutoScale;
        /// <summary>
        /// When set, LoadFile replaces samples at or above DATA_UPPER_BOUND with zero rather than
        /// keeping them.
        /// </summary>
        private bool m_nImportDoClampToBounds;
        #endregion

        #region Types

        /// <summary>
        /// The Digital Elevation Model header.
        /// </summary>
        private struct uVP4DEMHEADER
        {
            /// <summary>
            /// These are raw fixed-width byte fields; GetProperties converts them to strings with
            /// Stringx.FromByteArray after reading.
            /// </summary>
            public byte[] zID;
            public byte[] zName;
            public byte[] zComment;
            /// <summary>
            /// The four integers follow the text fields in the file and are stored big-endian.
            /// </summary>
            public int iCompression;
            public int iHeaderType;
            public int iWidth;
            public int iLength;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// The defaults describe a small uncompressed basic file: 258 by 258, VP4_HEADER100, no
        /// import adjustments, and Scale conversion on export.
        /// </summary>
        public VP4()
            : base()
        {
            m_zParseFileMessage = Properties.Resources.zFileFormatsDemVP4_Message_Parse;
            m_zLoadFileMessage = Properties.Resources.zFileFormatsDemVP4_Message_Load;
            m_zSaveFileMessage = Properties.Resources.zFileFormatsDemVP4_Message_Save;

            m_iWidth = SIZE_SMALL;
            m_iLength = SIZE_SMALL;

            m_zName = Properties.Resources.zFileFormatsDemVP4_HeaderName;
            m_zComment = Properties.Resources.zFileFormatsDemVP4_HeaderComment;
            m_nDoCompression = false;
            m_iHeaderType = VP4_HEADER100;
            m_eSize = VP4.EVP4Size.Small;
            m_nImportDoAutoScale = false;
            m_nImportDoClampToBounds = false;
            m_eExportRangeConversion = FileLayout.ERangeConversion.Scale;
        }
        #endregion

        #region List Arrays

        /// <summary>
        /// The list of translated header types for combo control items.
        /// </summary>
        public static string[] VP4HeaderTypeList = new string[]
        {
            Properties.Resources.zFileFormatsDemVP4_HeaderTypeBasic,
            Properties.Resources.zFileFormatsDemVP4_HeaderTypeExtended
        };

        /// <summary>
        /// The list of translated export size descriptors for combo control items.
        /// </summary>
        /// <remarks>This must match the enum <see cref="EVP4Size"/> order.</remarks>
        public static string[] VP4SizeList = new string[]
        {
            Properties.Resources.zFileFormatsDemVP4_SizeSmall,
            Properties.Resources.zFileFormatsDemVP4_SizeLarge,
            Properties.Resources.zFileFormatsDemVP4_SizeHuge,
            Properties.Resources.zFileFormatsDemVP4_SizeCustom,
        };
        #endregion

        #region Properties

        /// <summary>
        /// Holds the ID text of the last header GetProperties read.
        /// </summary>
        public string ID
        {
            get { return m_zID; }
        }

        public string Name
        {
            get { return m_zName; }
            set { m_zName = value; }
        }

        public string Comment
        {
            get { return m_zComment; }
            set { m_zComment = value; }
        }

        public bool DoCompression
        {
            get { return m_nDoCompression; }
            set { m_nDoCompression = value; }
        }

        public string HeaderType
        {
            // After the constructor or GetProperties, m_iHeaderType is 0 or 1, so the index stays
            // inside the two-entry list.
            get { return VP4HeaderTypeList[m_iHeaderType]; }
        }

        public string ImportSize
        {
            // Relies on the enum values matching the VP4SizeList order; Custom (3) maps to the
            // fourth entry.
            get { return VP4SizeList[(int)m_eSize]; }
        }

        public bool ImportDoAutoScale
        {
            get { return m_nImportDoAutoScale; }
            set { m_nImportDoAutoScale = value; }
        }

        public bool ImportDoClampToBounds
        {
            get { return m_nImportDoClampToBounds; }
            set { m_nImportDoClampToBounds = value; }
        }

        public VP4.EVP4Size ExportSize
        {
            // This is the same field ImportSize reads, so reading a header also changes the export
            // size.
            get { return m_eSize; }
            set { m_eSize = value; }
        }

        public FileLayout.ERangeConversion ExportRangeConversion
        {
            get { return m_eExportRangeConversion; }
            set { m_eExportRangeConversion = value; }
        }
        #endregion

        #region File IO

        /// <summary>
        /// Reads the file properties.
        /// </summary>
        /// <param name="zFilespec">The filespec.</param>
        public override bool GetProperties(string zFilespec)
        {
            FileStream? cInputStream = null;
            try
            {
                cInputStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);

                long iFileLength = cInputStream.Length;

                if (iFileLength
                    == 0)
                {
                    ErrorManager.SetError(Properties.Resources.z_File_Error_LengthIsZero);
                    return false;
                }

                // A file shorter than 2048 bytes cannot hold the full header, so it is rejected
                // before anything is read.
                if (iFileLength
                    < VP4_SIZEOF_FULLHEADER)
                {
                    ErrorManager.SetError(Properties.Resources.zFileFormatsDemVP4_Error_BadFileLength);
                    return false;
                }
                uVP4DEMHEADER cHeader = new uVP4DEMHEADER();

                using (BinaryReader cReader = new BinaryReader(cInputStream, Encoding.ASCII))
                {
                    // The reader now owns the stream and disposes it when the using block ends;
                    // clearing the local keeps the finally block from disposing it a second time.
                    cInputStream = null;

                    cHeader.zID = cReader.ReadBytes(VP4_SIZEOF_ID);
                    cHeader.zName = cReader.ReadBytes(VP4_SIZEOF_NAME);
                    cHeader.zComment = cReader.ReadBytes(VP4_SIZEOF_COMMENT);
                    // Each integer is read as four big-endian bytes, so a stored 00 00 01 02
                    // becomes 258.
                    cHeader.iCompression = Binary.ReadBigEndianInt32(cReader);
                    cHeader.iHeaderType = Binary.ReadBigEndianInt32(cReader);
                    cHeader.iWidth = Binary.ReadBigEndianInt32(cReader);
                    cHeader.iLength = Binary.ReadBigEndianInt32(cReader);
                }
                m_zID = Stringx.FromByteArray(cHeader.zID);

                // The ID must match the resource string, ignoring case; the rest of the header is
                // used only after this check.
                if (!string.Equals(m_zID, Properties.Resources.zFileFormatsDemVP4_Header_ID, StringComparison.OrdinalIgnoreCase))
                {
                    ErrorManager.SetError(Properties.Resources.zFileFormatsDemVP4_Error_BadID);
                    return false;
                }

                // Only header types 0 and 1 pass, which keeps the list index used by HeaderType in
                // range.
                if ((cHeader.iHeaderType != VP4_HEADER100)
                    && (cHeader.iHeaderType != VP4_HEADER1xx))
                {
                    ErrorManager.SetError(Properties.Resources.zFileFormatsDemVP4_Error_UnsupportedType);
                    return false;
                }
                m_zName = Stringx.FromByteArray(cHeader.zName);
                m_zComment = Stringx.FromByteArray(cHeader.zComment);

                // Any nonzero compression field, not just VP4_COMPRESSED, selects the compressed
                // reader.
                if (cHeader.iCompression == VP4_UNCOMPRESSED)
                {
                    m_nDoCompression = false;
                }
                else
                {
                    m_nDoCompression = true;
                }
                m_iHeaderType = cHeader.iHeaderType;

                m_iWidth = cHeader.iWidth;
                m_iLength = cHeader.iLength;

                // The size class needs both dimensions to match: 514 by 514 gives Large, while 514
                // by 258 or any other pair falls to Custom.
                if ((m_iWidth == SIZE_SMALL)
                    && (m_iLength == SIZE_SMALL))
                {
                    m_eSize = EVP4Size.Small;
                }
                else if ((m_iWidth == SIZE_LARGE)
                    && (m_iLength == SIZE_LARGE))
                {
                    m_eSize = EVP4Size.Large;
                }
                else if ((m_iWidth == SIZE_HUGE)
                    && (m_iLength == SIZE_HUGE))
                {
                    m_eSize = EVP4Size.Huge;
                }
                else
                {
                    m_eSize = EVP4Size.Custom;
                }
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemVP4_EventLog_GetPropertiesSuccessful, zFilespec));

                return true;
            }
            catch (System.Exception exc)
            {
                // Any exception while opening or reading is reported as a read error and yields
                // false.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, exc);
                return false;
            }
            finally
            {
                // The stream is still non-null here only when the exception came before the reader
                // took it over.
                if (cInputStream != null)
                {
                    cInputStream.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns false only when the dialog closes with Cancel; any other result counts as
        /// accepted.
        /// </summary>
        public bool ShowImportDialog(string zFilespec)
        {
            using (xformImportVP4 cDialog = new xformImportVP4(this, zFilespec))
            {
                if (cDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Follows the same rule as the import dialog: only Cancel aborts.
        /// </summary>
        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            using (xformExportVP4 cDialog = new xformExportVP4(this, zFilespec, cDatamap))
            {
                if (cDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// The dialog receives this instance before saving starts; SaveFile then reads the size,
        /// compression and conversion fields from it.
        /// </summary>
        public bool Export(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            if (!ShowExportDialog(zFilespec, cDatamap))
            {
                return false;
            }
            using (xformFileProgress cProgress = new xformFileProgress())
            {
                cProgress.dlgMode = xformFileProgress.EMode.SaveFile;
                cProgress.dlgBFileFormat = this;
                cProgress.dlgFilespec = zFilespec;
                cProgress.dlgColorset = cColorset;
                cProgress.dlgDatamap = cDatamap;
                // Any result other than OK from the progress dialog, such as a cancelled save, is
                // reported as failure.
                if (cProgress.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }
            return true;
        }

        public bool Import(string zFilespec, Datamap cDatamap)
        {
            using (xformFileProgress cProgress = new xformFileProgress())
            {
                cProgress.dlgMode = xformFileProgress.EMode.ParseFile;
                cProgress.dlgBFileFormat = this;
                cProgress.dlgFilespec = zFilespec;
                // The parse step fails the import only on Abort, whereas the load step below needs
                // OK.
                if (cProgress.ShowDialog() == DialogResult.Abort)
                {
                    return false;
                }
            }

            // Width and Length are checked after the parse step and before any allocation, so they
            // must hold the file's dimensions by now.
            if (!Dimensions.ValidateDimensions(Width, Length))
            {
                return false;
            }
            if (!ShowImportDialog(zFilespec))
            {
                return false;
            }
            // Allocation happens only after the options dialog is confirmed, so a cancelled dialog
            // never reaches it.
            if (!cDatamap.Allocate(Width, Length))
            {
                MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
                return false;
            }
            using (xformFileProgress cProgress = new xformFileProgress())
            {
                cProgress.dlgMode = xformFileProgress.EMode.LoadFile;
                cProgress.dlgBFileFormat = this;
                cProgress.dlgFilespec = zFilespec;
                cProgress.dlgDatamap = cDatamap;
                if (cProgress.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Multiplies every sample by 0.0015259022, so 65535 would give about 100 and 16000 gives
        /// about 24.414. It relies on m_iWidth, m_iLength and the compression flag from the header,
        /// and on a Datamap already allocated to that size.
        /// </summary>
        public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker? cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            FileScale.ScaleValues.Reset();

            int y;
            int x;
            ushort iAltitudeInteger;
            float fltAltitude;

            FileStream? cInputStream = null;
            try
            {
                cInputStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader cReader = new BinaryReader(cInputStream, Encoding.ASCII);

                try
                {
                    // Ownership passes the same way as in GetProperties: disposing the reader in
                    // the inner finally closes the stream.
                    cInputStream = null;
                    // Samples start right after the 2048-byte header, whatever the header type.
                    cReader.BaseStream.Position = VP4_SIZEOF_FULLHEADER;
                    if (!m_nDoCompression)
                    {
                        // Rows are stored bottom-up: the first row in the file fills the last
                        // Datamap row, so y counts down.
                        for (y = (m_iLength - 1); y >= 0; y--)
                        {
                            for (x = 0; x < m_iWidth; x++)
                            {
                                // Two bytes form one big-endian sample: bytes 0x01 0x2C give 300,
                                // which becomes about 0.458.
                                iAltitudeInteger = cReader.ReadByte();
                                iAltitudeInteger = (ushort)((iAltitudeInteger << 8) + cReader.ReadByte());
                                // The void marker 0xFFFF is read as zero altitude.
                                if (iAltitudeInteger
                                    == VOID_VALUE)
                                {
                                    iAltitudeInteger = 0;
                                }
                                if ((m_nImportDoClampToBounds)
                                    && (iAltitudeInteger >= DATA_UPPER_BOUND))
                                {
                                    iAltitudeInteger = 0;
                                }
                                fltAltitude = iAltitudeInteger * 0.0015259022f;
                                cDatamap.Array[y][x] = fltAltitude;
                            }
                            // Progress counts finished rows out of the total length.
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, ((m_iLength - 1) - y), m_iLength);
                        }
                    }
                    else
                    {
                        int x2;
                        int iCount;
                        int iAltitudeByte;
                        int i;

                        // The first pass unpacks the run-length data into this buffer, sized at
                        // two bytes per sample; the second pass reads delta codes from it.
                        byte[] zCompressedData = new byte[m_iWidth * m_iLength * 2]; //2 bytes per altitude value
                        int j = 0;

                        // Each row begins with a two-byte big-endian count of the packed bytes
                        // that follow for it; every byte read, control or data, decrements the
                        // count.
                        for (y = 0; y < m_iLength; y++)
                        {
                            iCount = cReader.ReadByte();
                            iAltitudeByte = cReader.ReadByte();
                            iCount = ((iCount << 8) + iAltitudeByte);
                            while (iCount > 0)
                            {
                                // A control byte below 128 copies the next i + 1 bytes as they
                                // are, so 3 copies four bytes.
                                i = cReader.ReadByte();
                                iCount--;
                                if (i < VP4_SIZEOF_HEADER_UNKNOWN)
                                {
                                    for (x2 = 0; x2 <= i; x2++)
                                    {
                                        iAltitudeByte = cReader.ReadByte();
                                        iCount--;
                                        zCompressedData[j] = (byte)iAltitudeByte;
                                        j++;
                                    }
                                }
                                else
                                {
                                    // A control byte of 128 or more repeats the next byte 257 − i
                                    // times, so 254 gives three copies and 128 gives 129.
                                    iAltitudeByte = cReader.ReadByte();
                                    iCount--;
                                    i = (257 - i);
                                    for (x2 = 0; x2 < i; x2++)
                                    {
                                        zCompressedData[j] = (byte)iAltitudeByte;
                                        j++;
                                    }
                                }
                            }
                            // Both passes share one progress scale of twice the length; this pass
                            // reports y out of that total.
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, y, (m_iLength * 2));
                        }
                        // The second pass restarts at the start of the buffer and fills rows
                        // bottom-up, like the raw format.
                        j = 0;
                        for (y = (m_iLength - 1); y >= 0; y--)
                        {
                            x = 0;

                            // Each row opens with an absolute two-byte big-endian sample for
                            // column zero.
                            iAltitudeInteger = zCompressedData[j];
                            j++;
                            iAltitudeByte = zCompressedData[j];
                            j++;
                            iAltitudeInteger = (ushort)((iAltitudeInteger << 8) + iAltitudeByte);

                            if (iAltitudeInteger
                                == VOID_VALUE)
                            {
                                iAltitudeInteger = 0;
                            }
                            if (m_nImportDoClampToBounds
                                && (iAltitudeInteger >= DATA_UPPER_BOUND))
                            {
                                iAltitudeInteger = 0;
                            }
                            fltAltitude = iAltitudeInteger * 0.0015259022f;
                            cDatamap.Array[y][x] = fltAltitude;

                            for (x = 1; x < m_iWidth; x++)
                            {
                                // Each later column has one code byte that is read relative to the
                                // previous sample in the row.
                                i = zCompressedData[j];
                                j++;
                                // Code 128 is an escape: the next two bytes hold a new absolute
                                // big-endian value.
                                if (i
                                    == VP4_SIZEOF_HEADER_UNKNOWN)
                                {
                                    iAltitudeInteger = zCompressedData[j];
                                    j++;
                                    iAltitudeByte = zCompressedData[j];
                                    j++;
                                    iAltitudeInteger = (ushort)((iAltitudeInteger << 8) + iAltitudeByte);
                                }
                                else
                                {
                                    if (i
                                        < VP4_SIZEOF_HEADER_UNKNOWN)
                                    {
                                        // Codes below 128 add to the previous value, so 5 turns
                                        // 300 into 305.
                                        iAltitudeInteger += (ushort)i;
                                    }
                                    else
                                    {
                                        if (i
                                            > VP4_SIZEOF_HEADER_UNKNOWN)
                                        {
                                            // Codes above 128 act as negative steps of 256 − i:
                                            // 255 subtracts 1, and 300 with code 250 becomes 294.
                                            iAltitudeInteger -= (ushort)(256 - i);
                                        }
                                    }
                                }

                                // Every decoded value gets the same void and clamp handling as in
                                // the raw format.
                                if (iAltitudeInteger
                                    == VOID_VALUE)
                                {
                                    iAltitudeInteger = 0;
                                }
                                if (m_nImportDoClampToBounds
                                    && (iAltitudeInteger >= DATA_UPPER_BOUND))
                                {
                                    iAltitudeInteger = 0;
                                }
                                fltAltitude = iAltitudeInteger * 0.0015259022f;
                                cDatamap.Array[y][x] = fltAltitude;
                            }
                            // Reports the length plus the finished rows, so progress moves from
                            // halfway to full during this pass.
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, (m_iLength + ((m_iLength - 1) - y)), (m_iLength * 2));
                        }
                    }
                }
                finally
                {
                    if (cReader != null)
                    {
                        ((IDisposable)cReader).Dispose();
                    }
                }
                // The properties, including Range, must be computed before the auto-scale test
                // reads them.
                cDatamap.CalculateProperties();

                // A map whose range is at most about 24.414 (16000 times the load factor) is
                // multiplied by 4.0959377, which takes a range of 24.414 to about 100. It is then
                // recentred by AltitudeCenter, and if that modifier fails, the load fails.
                if (m_nImportDoAutoScale
                    && (cDatamap.Range <= 24.414434f))
                {
                    cDatamap.Scale(4.0959377f);
                    AltitudeCenter cModifier = new AltitudeCenter();
                    if (!cModifier.Execute(cDatamap, null))
                    {
                        return false;
                    }
                }
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemVP4_EventLog_FileLoadSuccessful, zFilespec));
                return true;
            }
            catch (System.Exception exc)
            {
                // Any exception from opening, seeking or reading is reported as a read error.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, exc);
                return false;
            }
            finally
            {
                if (cInputStream != null)
                {
                    cInputStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes the map resampled to the size chosen in m_eSize and returns false when any step
        /// fails. The header and colour table always take exactly 2048 bytes before the sample
        /// data.
        /// </summary>
        public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker? cBackgroundWorker)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            // If the backup step fails, the method returns before the file is recreated, so
            // nothing is written.
            if (!Filex.CreateFileBackup(zFilespec))
            {
                return false;
            }
            int x;
            int y;
            int iWidth;
            int iLength;
            Datamap cSizedDatamap;
            FileStream? cOutputStream;

            // Small, Large and Huge force square sizes of 258, 514 and 1026; Custom and any other
            // value keep the source map's width and length.
            switch (m_eSize)
            {
                case EVP4Size.Small:
                    iWidth = SIZE_SMALL;
                    iLength = SIZE_SMALL;
                    break;
                case EVP4Size.Large:
                    iWidth = SIZE_LARGE;
                    iLength = SIZE_LARGE;
                    break;
                case EVP4Size.Huge:
                    iWidth = SIZE_HUGE;
                    iLength = SIZE_HUGE;
                    break;
                case EVP4Size.Custom:
                default:
                    iWidth = cDatamap.Width;
                    iLength = cDatamap.Length;
                    break;
            }
            // The resampled data goes into a separate map, which the outer finally releases once
            // writing has been attempted.
            cSizedDatamap = new Datamap();

            if (!cSizedDatamap.Allocate(iWidth, iLength))
            {
                ErrorManager.SetError(Properties.Resources.z_Error_DatamapAllocationFailure);
                return false;
            }
            Resample cResampleModifier = new Resample();
            // Resampling runs even for Custom, where the source and target sizes are equal.
            if (!cResampleModifier.Execute(cDatamap, cSizedDatamap, Resample.EQuality.Best, null))
            {
                ErrorManager.SetError(Properties.Resources.zFileFormatsDemVP4_Error_ResampleFailure);
                return false;
            }

            cOutputStream = null;
            try
            {
                // FileMode.Create replaces any existing contents of the file.
                cOutputStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);

                BinaryWriter cWriter = new BinaryWriter(cOutputStream, Encoding.ASCII);
                try
                {
                    cOutputStream = null;
                    // The three text fields are written at fixed widths of 32, 32 and 64 bytes,
                    // matching what GetProperties reads back.
                    Binary.WriteString(cWriter, Properties.Resources.zFileFormatsDemVP4_Header_ID, VP4_SIZEOF_ID);
                    Binary.WriteString(cWriter, m_zName, VP4_SIZEOF_NAME);
                    Binary.WriteString(cWriter, m_zComment, VP4_SIZEOF_COMMENT);

                    if (!m_nDoCompression)
                    {
                        Binary.WriteBigEndianInt32(cWriter, VP4_UNCOMPRESSED);
                    }
                    else
                    {
                        Binary.WriteBigEndianInt32(cWriter, VP4_COMPRESSED);
                    }

                    // Only Small writes the basic header type; Large, Huge and Custom write
                    // VP4_HEADER1xx.
                    if (m_eSize
                        == EVP4Size.Small)
                    {
                        Binary.WriteBigEndianInt32(cWriter, VP4_HEADER100);
                    }
                    else
                    {
                        Binary.WriteBigEndianInt32(cWriter, VP4_HEADER1xx);
                    }
                    Binary.WriteBigEndianInt32(cWriter, iWidth);
                    Binary.WriteBigEndianInt32(cWriter, iLength);
                    // This integer, the 120 padding bytes and the next integer fill the 128-byte
                    // VP4_SIZEOF_HEADER_UNKNOWN block (4 + 120 + 4), written as fixed values.
                    Binary.WriteBigEndianInt32(cWriter, 1);
                    Binary.WritePadding(cWriter, VP4_SIZEOF_HEADER_UNKNOWN_FILL);

                    Binary.WriteBigEndianInt32(cWriter, 1065353216);

                    // The reserved bytes bring the header to 1024 bytes: 144 + 128 + 752.
                    Binary.WritePadding(cWriter, VP4_SIZEOF_HEADER_RESERVED);

                    // Write HAM color tables
                    cWriter.Write(0x00000000u);
                    // BinaryWriter writes each uint little-endian, unlike the big-endian header
                    // integers; the 56 entries take 224 bytes.
                    cWriter.Write(0xB0B0B000u);
                    cWriter.Write(0x20202000u);
                    cWriter.Write(0x90A0A000u);
                    cWriter.Write(0x7090A000u);
                    cWriter.Write(0x60808000u);
                    cWriter.Write(0x40706000u);
                    cWriter.Write(0x40506000u);
                    cWriter.Write(0x40505000u);
                    cWriter.Write(0x40705000u);
                    cWriter.Write(0x20403000u);
                    cWriter.Write(0x10403000u);
                    cWriter.Write(0x00200000u);
                    cWriter.Write(0x90606000u);
                    cWriter.Write(0x70606000u);
                    cWriter.Write(0x30201000u);
                    cWriter.Write(0x00000000u);
                    cWriter.Write(0xF7F7F700u);
                    cWriter.Write(0x00532200u);
                    cWriter.Write(0x00630000u);
                    cWriter.Write(0x21523100u);
                    cWriter.Write(0x4273A500u);
                    cWriter.Write(0xA5A5A500u);
                    cWriter.Write(0x90909000u);
                    cWriter.Write(0x48484800u);
                    cWriter.Write(0x70606000u);
                    cWriter.Write(0x60606000u);
                    cWriter.Write(0x00000000u);
                    cWriter.Write(0x00000000u);
                    cWriter.Write(0x00000000u);
                    cWriter.Write(0x00000000u);
                    cWriter.Write(0x00000000u);
                    cWriter.Write(0x6B313100u);
                    cWriter.Write(0x90505000u);
                    cWriter.Write(0x20603000u);
                    cWriter.Write(0x30604000u);
                    cWriter.Write(0x30605000u);
                    cWriter.Write(0x40605000u);
                    cWriter.Write(0x60809000u);
                    cWriter.Write(0x70809000u);
                    cWriter.Write(0x60809000u);
                    cWriter.Write(0x70809000u);
                    cWriter.Write(0xC0C0C000u);
                    cWriter.Write(0xD5D5D500u);
                    cWriter.Write(0xEAEAEA00u);
                    cWriter.Write(0xFFFFFF00u);
                    cWriter.Write(0x95959A00u);
                    cWriter.Write(0x959A9500u);
                    cWriter.Write(0x9A959500u);
                    cWriter.Write(0x98989800u);
                    cWriter.Write(0x50809000u);
                    cWriter.Write(0x63212100u);
                    cWriter.Write(0xC0808000u);
                    cWriter.Write(0x73424200u);
                    cWriter.Write(0x9A616100u);
                    cWriter.Write(0xC0808000u);

                    // This padding of 800 completes the 1024-byte colour map area (224 + 800), so
                    // sample data starts at offset 2048.
                    Binary.WritePadding(cWriter, 800);
                    float fltMinimumValue = cSizedDatamap.Low;

                    const float MAXIMUM_LIMIT = 160.0f;
                    // For Normalize: with Low 10 and Range 50 this factor is 320, so a sample of
                    // 35 becomes (35 − 10) × 320 = 8000 and the highest sample becomes 16000.
                    float fltDataRange = DATA_UPPER_BOUND / cSizedDatamap.Range;

                    ushort iAltitudeInteger;
                    float fltAltitudeFloat;

                    if (!m_nDoCompression)
                    {
                        // Rows go out bottom-up, the same order LoadFile reads them in, so a round
                        // trip keeps the map's orientation.
                        for (y = (iLength - 1); y >= 0; y--)
                        {
                            for (x = 0; x < iWidth; x++)
                            {
                                fltAltitudeFloat = cSizedDatamap.Array[y][x];
                                switch (m_eExportRangeConversion)
                                {
                                    case FileLayout.ERangeConversion.Scale:
                                        // Scale multiplies by 160, so an altitude of 100 becomes
                                        // 16000 and 24.414 becomes about 3906.
                                        fltAltitudeFloat *= MAXIMUM_LIMIT;
                                        break;
                                    case FileLayout.ERangeConversion.Normalize:
                                        fltAltitudeFloat = (fltAltitudeFloat - fltMinimumValue) * fltDataRange;
                                        break;
                                    case FileLayout.ERangeConversion.Direct:
                                    default:
                                        // Direct writes the altitudes as integers, capped at
                                        // 16000.
                                        if (fltAltitudeFloat > DATA_UPPER_BOUND)
                                        {
                                            fltAltitudeFloat = DATA_UPPER_BOUND;
                                        }
                                        break;
                                }
                                // The cast truncates toward zero, so 8000.9 becomes 8000; the high
                                // byte is then written first.
                                iAltitudeInteger = (ushort)fltAltitudeFloat;
                                cWriter.Write((byte)(iAltitudeInteger >> 8));
                                cWriter.Write((byte)(iAltitudeInteger & 0xff));
                            }
                            BackgroundWorkerx.ReportProgress(cBackgroundWorker, ((iLength - 1) - y), iLength);

                            // On cancel, the writer is closed and the partial file deleted before
                            // returning false; the finally blocks still run.
                            if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                            {
                                cWriter.Close();
                                File.Delete(zFilespec);
                                return false;
                            }
                        }
                    }
                    cWriter.Flush();
                }
                finally
                {
                    if (cWriter != null)
                    {
                        ((IDisposable)cWriter).Dispose();
                    }
                }
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemVP4_EventLog_FileSaveSuccessful, zFilespec));
                return true;
            }
            catch (System.Exception exc)
            {
                // Any exception from creating or writing the file is reported as a write error.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exc);
                return false;
            }
            finally
            {
                if (cOutputStream != null)
                {
                    cOutputStream.Dispose();
                }
                // The resampled map is released whether the write succeeded, failed or was
                // cancelled.
                cSizedDatamap.Release();
            }
        }
        #endregion
    }
}
