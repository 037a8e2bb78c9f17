/*
 * Reads and writes a chunked binary heightmap format of 16-bit samples and supplies the
 * confirmation dialog shown before export. GetProperties parses the header and tagged chunks into
 * local values and records the sample data offset, dimensions and settings in instance fields.
 * LoadFile refuses to run until that offset is set, then reads the samples into a Datamap. Import
 * and Export drive the whole sequence through progress forms and dialogs. SaveFile writes a header
 * through WriteHeader, then the samples, padding and a trailing EOF chunk. xformExportTER only
 * displays the target filespec and datamap statistics before the caller saves.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace QUAMERA.HMES.FileFormats.Heightmap
{
    /// <summary>
    /// File format handler. A successful GetProperties must precede LoadFile, because the fields it
    /// fills, above all the data offset, are what LoadFile and the import dialog read.
    /// </summary>
    internal class TER : BFileFormat
    {
        /// <summary>
        /// Curve-mode bounds and default, expressed as members of ETERCurveMode; the count matches
        /// the three enum members and the three entries in TERCurveModeList.
        /// </summary>
        public const ETERCurveMode TERCURVEMODE_MINIMUM = ETERCurveMode.Flat;
        public const ETERCurveMode TERCURVEMODE_MAXIMUM = ETERCurveMode.Unknown;
        public const ETERCurveMode TERCURVEMODE_DEFAULT = ETERCurveMode.Flat;
        public const int TERCURVEMODE_COUNT = 3;

        /// <summary>
        /// Members take the values 0, 1 and 2, which CurveModeString uses directly as indexes into
        /// TERCurveModeList.
        /// </summary>
        public enum ETERCurveMode : int { Flat, Draped, Unknown }

        #region Settings

        /// <summary>
        /// Settings flag exposed through ManageDataAsAbsolute; the constructor sets it to false.
        /// </summary>
        private bool m_nManageDataAsAbsolute;

        #endregion

        #region Properties

        // From settings...

        public int Size { get { return (int)m_usSize; } }
        /// <summary>
        /// Sample counts, either taken from the XPTS and YPTS chunks or inferred from SIZE and the
        /// data length; all are zero until a parse gets that far.
        /// </summary>
        public int XPoints { get { return (int)m_usXPoints; } }
        public int YPoints { get { return (int)m_usYPoints; } }
        public float ScaleX { get { return m_fScaleX; } }
        public float ScaleY { get { return m_fScaleY; } }
        public float ScaleZ { get { return m_fScaleZ; } }
        /// <summary>
        /// Radius and curve mode are reported exactly as read from the CRAD and CRVM chunks, or
        /// DEFAULT_CRAD and 0 when those chunks are absent.
        /// </summary>
        public float CurveRadius { get { return m_fCRadius; } }
        public int CurveMode { get { return (int)m_usCrvm; } }
        /// <summary>
        /// Maps the stored curve mode to a display string, clamping any out-of-range value onto the
        /// last entry; for example, a stored value of 7 becomes index 2.
        /// </summary>
        public string CurveModeString
        {
            get
            {
                int iIndex = (int)m_usCrvm;

                if (iIndex < 0)
                {
                    iIndex = (int)ETERCurveMode.Unknown;
                }

                // Any mode above the last enum member shares the final entry, so an unrecognised
                // value from a file cannot index past the list.
                if (iIndex > (int)ETERCurveMode.Unknown)
                {
                    iIndex = (int)ETERCurveMode.Unknown;
                }

                return TERCurveModeList[iIndex];
            }
        }

        /// <summary>
        /// Both values come from the ALTW chunk as signed 16-bit numbers, widened here to int.
        /// </summary>
        public int HeightScale { get { return (int)m_sAltwHs; } }
        public int BaseHeight { get { return (int)m_sAltwBh; } }

        public bool ManageDataAsAbsolute
        {
            get { return m_nManageDataAsAbsolute; }
            set { m_nManageDataAsAbsolute = value; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Supplies the resource messages that the progress form shows for each of the parse, load
        /// and save modes.
        /// </summary>
        public TER()
        {
            m_zParseFileMessage = Properties.Resources.zFileFormatsHeightmapTER_Message_Parse;
            m_zLoadFileMessage = Properties.Resources.zFileFormatsHeightmapTER_Message_Load;
            m_zSaveFileMessage = Properties.Resources.zFileFormatsHeightmapTER_Message_Save;

            m_nManageDataAsAbsolute = false;
        }
        #endregion

        #region Constants

        // File Header
        private const int SIZEOF_HEADER = (sizeof(ulong) + sizeof(ulong));
        /// <summary>
        /// The EOF chunk is only its 4-byte ID with no payload, so its size equals sizeof(uint);
        /// the header is two ulongs, 16 bytes.
        /// </summary>
        private const int SIZEOF_EOFCHUNK = sizeof(uint);
        // Offset
        // 0    UInt64  HeaderID
        // 8    UInt64  HeaderType
        // 16   Chunks: 4 Byte ID followed by the chunk data

        // EOF Chunk
        // 0    String  "EOF "
        // 4

        private const ulong HEADER_ID   = 5639992454230984020UL;
        /// <summary>
        /// Compared against two little-endian ulongs read by BinaryReader; a file fails the parse
        /// if either differs.
        /// </summary>
        private const ulong HEADER_TYPE = 2327878602299950420UL;

        /// <summary>
        /// Chunk IDs are compared as little-endian uints read from the stream; each ID is followed
        /// by the fixed-size payload read for it in GetProperties.
        /// </summary>
        private const uint SIZE_ID = 1163544915u; 
        private const uint XPTS_ID = 1398034520u; 
        private const uint YPTS_ID = 1398034521u; 
        private const uint SCAL_ID = 1279345491u;
        private const uint CRAD_ID = 1145131587u; 
        private const uint CRVM_ID = 1297502787u; 
        private const uint ALTW_ID = 1465142337u;

        /// <summary>
        /// Expected in the last four bytes of the file and written there by SaveFile.
        /// </summary>
        private const uint EOF_ID = 0x20464F45;

        #endregion

        #region Variables

        /// <summary>
        /// DEFAULT_SCAL and DEFAULT_CRAD seed the parse when the SCAL or CRAD chunks are absent;
        /// DEFAULT_CRAD and both ALTW defaults are what WriteHeader writes.
        /// </summary>
        private const float DEFAULT_SCAL = 30.0f;
        private const float DEFAULT_CRAD = 6370;
        private const short DEFAULT_ALTWHS = 32;
        private const short DEFAULT_ALTWBH = 0;

        /// <summary>
        /// CRVM_FLAT is the curve mode WriteHeader writes into every saved file.
        /// </summary>
        private const ushort CRVM_FLAT  = 0;
        private const ushort CRVM_CURVE = 1;

        /// <summary>
        /// Parsed dimensions; GetProperties clears them first and then fills them as each dimension
        /// check passes.
        /// </summary>
        private ushort m_usSize;
        private ushort m_usXPoints;
        private ushort m_usYPoints;

        /// <summary>
        /// Parsed settings, assigned together only after every dimension check in GetProperties has
        /// passed.
        /// </summary>
        private float m_fScaleX;
        private float m_fScaleY;
        private float m_fScaleZ;
        private float m_fCRadius;

        private ushort m_usCrvm;

        private short m_sAltwHs;
        private short m_sAltwBh;

        /// <summary>
        /// Stream position just after the ALTW payload, where the samples begin; zero means no
        /// successful parse, and LoadFile returns false in that case.
        /// </summary>
        private long m_lDataOffset;

        #endregion

        #region GetProperties
        /// <summary>
        /// Parses the header and chunks and validates that the dimensions agree with the data
        /// length. Returns false with an ErrorManager error on any failure. Chunks are read until
        /// ALTW, which must come last before the samples.
        /// </summary>
        public override bool GetProperties(string zFilespec)
        {
            // Values are gathered into locals and only copied into the fields once the relevant
            // checks pass.
            long lDataOffset = 0;
            long lFileLength;
            uint ulValue;

            bool nCompleteChunkFound = false;

            ushort usSize = 0;
            ushort usXPts = 0;
            ushort usYPts = 0;

            float fScaleX = DEFAULT_SCAL;
            float fScaleY = DEFAULT_SCAL;
            float fScaleZ = DEFAULT_SCAL;
            float fCRadius = DEFAULT_CRAD;

            ushort usCrvm = 0;

            short sAltwHs = 0;
            short sAltwBh = 0;

            // Clears the previous result so a new parse does not inherit old dimensions or
            // settings.
            m_iWidth = 0;
            m_iLength = 0;

            m_usSize = 0;
            m_usXPoints = 0;
            m_usYPoints = 0;

            m_fScaleX = 0;
            m_fScaleY = 0;
            m_fScaleZ = 0;
            m_fCRadius = 0;

            m_usCrvm = 0;

            m_sAltwHs = 0;
            m_sAltwBh = 0;

            m_lDataOffset = 0;

            // Kept so the finally block can dispose the stream if the BinaryReader never took
            // ownership of it.
            System.IO.FileStream cFileStream = null;

            try
            {
                // Open the file.
                cFileStream = new System.IO.FileStream(zFilespec, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);

                // Get the length.
                lFileLength = cFileStream.Length;

                // An empty file gets its own error, separate from a file that is merely too short.
                if (lFileLength == 0)
                {
                    cFileStream.Close();
                    ErrorManager.SetError(Properties.Resources.z_File_Error_LengthIsZero);
                    return false;
                }

                // A file shorter than the 16-byte header cannot hold the two header IDs.
                if (lFileLength < SIZEOF_HEADER)
                {
                    cFileStream.Close();
                    ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTER_Error_FileTooShort);
                    return false;
                }

                // The reader owns the stream from here on and disposes it when the using block
                // ends; the local is nulled so the stream is not disposed twice.
                using (var cBinaryReader = new System.IO.BinaryReader(cFileStream, System.Text.Encoding.ASCII))
                {
                    // Release
                    cFileStream = null;

                    // Header ID
                    if (cBinaryReader.ReadUInt64() != HEADER_ID)
                    {
                        ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTER_Error_BadHeaderID);
                        return false;
                    }

                    // Header Type
                    if (cBinaryReader.ReadUInt64() != HEADER_TYPE)
                    {
                        ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTER_Error_BadHeaderType);
                        return false;
                    }

                    // Iterate chunks
                    while (!nCompleteChunkFound)
                    {
                        // Chunks may appear in any order, and a repeated chunk overwrites the
                        // earlier value. Payloads are 4 bytes for SIZE, XPTS, YPTS and CRVM (a
                        // ushort plus two alignment bytes), 12 for SCAL, 4 for CRAD and 4 for
                        // ALTW. Reading past the end throws, and the exception is reported as a
                        // read error.
                        switch (cBinaryReader.ReadUInt32()) // 4-character chunk ID
                        {
                            case SIZE_ID:
                                usSize = cBinaryReader.ReadUInt16();
                                cBinaryReader.ReadUInt16(); // Alignment
                                break;

                            case XPTS_ID:
                                usXPts = cBinaryReader.ReadUInt16();
                                cBinaryReader.ReadUInt16(); // Alignment
                                break;

                            case YPTS_ID:
                                usYPts = cBinaryReader.ReadUInt16();
                                cBinaryReader.ReadUInt16(); // Alignment
                                break;

                            case SCAL_ID: // Default [30, 30, 30]
                                fScaleX = cBinaryReader.ReadSingle();
                                fScaleY = cBinaryReader.ReadSingle();
                                fScaleZ = cBinaryReader.ReadSingle();
                                break;

                            case CRAD_ID: // Default 6370
                                fCRadius = cBinaryReader.ReadSingle();
                                break;

                            case CRVM_ID: // Default 0
                                usCrvm = cBinaryReader.ReadUInt16();
                                cBinaryReader.ReadUInt16(); // Alignment
                                break;

                            case ALTW_ID: // Default [32, 0]
                                sAltwHs = cBinaryReader.ReadInt16();
                                sAltwBh = cBinaryReader.ReadInt16();
                                // For a file written by WriteHeader this is 80: a 16-byte header
                                // plus six 8-byte chunks and the 16-byte SCAL chunk.
                                lDataOffset = cBinaryReader.BaseStream.Position;
                                nCompleteChunkFound = true;  // Last chunk before the data
                                break;

                            case EOF_ID: // Unexpected EOF
                                ErrorManager.SetError(Properties.Resources.z_File_Error_UnexpectedEOF);
                                return false;

                            default: // Unknown chunk ID
                                ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTER_Error_BadChunk);
                                return false;
                        }
                    }

                    // Check for the EOF chunk at the end of the file.
                    cBinaryReader.BaseStream.Position = lFileLength - SIZEOF_EOFCHUNK;
                    ulValue = cBinaryReader.ReadUInt32();
                    if (ulValue != EOF_ID)
                    {
                        ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTER_Error_NoEofChunk);
                    }
                }

                if (lDataOffset == 0)
                {
                    ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTER_Error_UnsupportedSize);
                    return false;
                }

                // Record the offset of the datamap.
                m_lDataOffset = lDataOffset;

                // Determine sample dimensions...

                // Size, if present, should be 1 less than the number of samples.
                if (usSize > 0)
                {
                    if (usSize < 1 || usSize > 999_999)
                    {
                        ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTER_Error_UnsupportedSize);
                        return false;
                    }

                    // A SIZE value of zero is treated as absent, and m_usSize stays 0.
                    m_usSize = usSize;
                }

                // X points, if present, should be number of samples in the X direction
                if (usXPts > 0)
                {
                    // A grid needs at least two samples along an axis, so an XPTS of 1 is
                    // rejected.
                    if (usXPts < 2 || usXPts > 1_000_000)
                    {
                        ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTER_Error_UnsupportedXPoints);
                        return false;
                    }

                    m_usXPoints = usXPts;
                }

                // YPts, if present, should be number of samples in the Y direction
                if (usYPts > 0)
                {
                    if (usYPts < 2 || usYPts > 1_000_000)
                    {
                        ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTER_Error_UnsupportedYPoints);
                        return false;
                    }
                    m_usYPoints = usYPts;
                }

                // Calculate the total data length, excluding the EOF chunk.
                lFileLength -= m_lDataOffset;
                // Leaves the number of bytes between the data offset and the EOF chunk, that is
                // the sample bytes plus any padding.
                lFileLength -= SIZEOF_EOFCHUNK;

                // XPts and YPts should be amounts that tally up the total length.
                if (usXPts > 0 && usYPts > 0)
                {
                    // The products are computed in ulong so the multiplication cannot overflow
                    // int. The data may match exactly or carry two extra bytes. For example, 257
                    // by 257 samples take 132098 bytes, and with an 80-byte header a file rounded
                    // up to a four-byte multiple holds two pad bytes before the EOF chunk.
                    if (((long)((ulong)usXPts * (ulong)usYPts * sizeof(short)) != lFileLength) 
                    && ((long)((ulong)usXPts * (ulong)usYPts * sizeof(short)) != (lFileLength - sizeof(ushort))))
                    {
                        ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTer_Error_BadXYCount);
                        return false;
                    }

                    // Valid
                    m_iWidth = m_usXPoints;
                    m_iLength = m_usYPoints;
                }
                else
                {
                    // If both dimensions are not available, infer the number of samples
                    // from the size and the data length.

                    // Size is required to intuit the number of samples.
                    if (m_usSize == 0)
                    {
                        // Without SIZE, and with at most one of XPTS and YPTS present, there is
                        // nothing to derive the dimensions from.
                        ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTER_Error_UnsupportedSize);
                        return false;
                    }

                    // The known dimension is equal to the size of data minus 1.
                    m_usXPoints = m_usSize;

                    // Assume it is square first, that is the xPoints is the same as yPoints.
                    m_usXPoints++;
                    // Example: SIZE 256 gives 257 columns. The 132098 (or 132100) data bytes hold
                    // 66049 (or 66050) samples, and integer division by 257 gives 257 rows, so the
                    // grid is accepted as 257 by 257.
                    long lYPoints = lFileLength / sizeof(short) / m_usXPoints;
                    m_usYPoints = (ushort)lYPoints;

                    // Check the X points.
                    if (m_usXPoints != m_usYPoints)
                    {
                        m_usXPoints--;
                        if (m_usXPoints != m_usYPoints)
                        {
                            ErrorManager.SetError(Properties.Resources.zFileFormatsHeightmapTER_Error_UnsupportedYPoints);
                            return false;
                        }
                    }

                    // Valid
                    m_iWidth = m_usXPoints;
                    m_iLength = m_usYPoints;
                }

                // Settings.
                m_fScaleX = fScaleX;
                m_fScaleY = fScaleY;
                m_fScaleZ = fScaleZ;
                m_fCRadius = fCRadius;
                m_usCrvm = usCrvm;
                m_sAltwHs = sAltwHs;
                m_sAltwBh = sAltwBh;

                // Request to record the properties was successful.
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(
                    Properties.Resources.zFileFormatsHeightmapTER_EventLog_GetPropertiesSuccessful, zFilespec));

                return true;
            }
            catch (Exception x)
            {
                // Any I/O failure, including running off the end of the file inside the chunk
                // loop, ends here as a read error.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, x);
                return false;
            }
            finally
            {
                // Disposes the stream only in the window before the reader took ownership; the
                // early returns on length close it themselves.
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }
        #endregion

        #region Import

        //
        // Import Dialog
        //
        public bool ShowImportDialog(string zFilespec)
        {
            // Returns false only when the dialog reports Cancel; any other result lets the import
            // continue.
            using (var xform = new xformImportTER(this, zFilespec))
            {
                // Cancel
                if (xform.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        //
        // Export Dialog
        //
        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            // Returns false only on Cancel; the dialog itself writes nothing, and saving happens
            // afterwards in Export.
            using (var xform = new xformExportTER(this, zFilespec, cDatamap))
            {
                // Cancel
                if (xform.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        //
        // Export
        //
        public bool Export(string zFilespec, Datamap cDatamap, Material.Colorset cColorset)
        {
            // Confirms through the export dialog first; cancelling there returns before any file
            // is touched.
            if (!ShowExportDialog(zFilespec, cDatamap))
            {
                return false;
            }

            // Save the file.
            using (var xform = new xformFileProgress())
            {
                // Runs the save in a progress form in save mode; the export counts as successful
                // only if that form returns OK.
                xform.dlgMode = xformFileProgress.EMode.SaveFile;
                xform.dlgBFileFormat = this;
                xform.dlgFilespec = zFilespec;
                xform.dlgColorset = cColorset;
                xform.dlgDatamap = cDatamap;
                if (xform.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }

            return false;
        }

        //
        // Import
        //
        public bool Import(string zFilespec, Datamap cDatamap)
        {
            // Step 1: Parse the file.
            // This retrieves properties of the file in the member fields.
            // This also initializes width and length from the file.
            using (var xform = new xformFileProgress())
            {
                // Parse step; only an Abort result stops the import, while any other result
                // continues to validation.
                xform.dlgMode = xformFileProgress.EMode.ParseFile;
                xform.dlgBFileFormat = this;
                xform.dlgFilespec = zFilespec;

                if (xform.ShowDialog() == DialogResult.Abort)
                {
                    return false;
                }
            }

            // Step 2: Validate the dimensions.
            if (!Dimensions.ValidateDimensions(Width, Length))
            {
                // Dimensions that fail validation stop the import before any dialog or allocation.
                return false;
            }

            // Step 3: Settings.
            if (!ShowImportDialog(zFilespec)) // Display xformImportTER for file format settings.
            {
                return false;
            }

            // Step 4: Allocate memory.
            // This is required before loading the datamap samples.
            if (!cDatamap.Allocate(Width, Length))
            {
                // Allocation failure is shown to the user directly rather than through
                // ErrorManager.
                DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
                return false;
            }

            // Step 5: Load the file.
            using (var xform = new xformFileProgress())
            {
                // Load step; it requires the datamap allocated above and the data offset recorded
                // during the parse.
                xform.dlgMode = xformFileProgress.EMode.LoadFile;
                xform.dlgBFileFormat = this;
                xform.dlgFilespec = zFilespec;
                xform.dlgDatamap = cDatamap;
                if (xform.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }

            return false;
        }

        //
        // Load Heightmap
        //
        public override bool LoadFile(string zFilespec, Datamap cDatamap, System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            // The offset is only non-zero after a successful parse, so this enforces that
            // GetProperties has already run.
            if (m_lDataOffset == 0)
            {
                return false;
            }

            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            int iPixelX;
            int iPixelY;
            float fNormalizedH;

            // Dimensions come from the datamap, which Import allocates from the parsed width and
            // length.
            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            // Index of the last row; reading starts there so the first row in the file fills the
            // bottom of the array.
            int iY = iLength - 1;

            System.IO.FileStream cFileStream = null;

            try
            {
                cFileStream = new System.IO.FileStream(zFilespec, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                using (var cBinaryReader = new System.IO.BinaryReader(cFileStream, System.Text.Encoding.ASCII))
                {
                    // Release
                    cFileStream = null;

                    // Go to the data offset.
                    cBinaryReader.BaseStream.Position = m_lDataOffset;

                    // Reader (left to right, bottom to top)
                    for (iPixelY = iY; iPixelY >= 0; iPixelY--)
                    {
                        // Samples are read one row at a time from row iLength-1 down to 0. Each
                        // signed 16-bit value is reinterpreted as unsigned and multiplied by about
                        // 100/65535, so 65535 becomes 100 and 32768 becomes about 50.0. Progress
                        // is reported after each row as rows done out of iLength.
                        for (iPixelX = 0; iPixelX < iWidth; iPixelX++)
                        {
                            // Scale to 0..100.
                            fNormalizedH = (DataTypes.Convert.ShortToUShort(cBinaryReader.ReadInt16()) * 0.0015259022f);

                            // Set the pixel.
                            cDatamap.Array[iPixelY][iPixelX] = fNormalizedH;
                        }

                        // Report progress.
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY - iPixelY, iLength);
                    }
                }

                // Calculate Datamap properties.
                cDatamap.CalculateProperties();

                // A full success.
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), 
                    Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapTER_EventLog_LoadFileSuccessful, zFilespec));

                return true;
            }
            catch (Exception x)
            {
                // A file shorter than the dimensions imply throws while reading, and that is
                // reported here as a read error.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, x);
                return false;
            }
            finally
            {
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }
        #endregion

        #region Export

        //
        // Save Heightmap
        //
        public override bool SaveFile(string zFilespec, Datamap cDatamap, Material.Colorset cColorset, System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            // Writes the header, the samples bottom row first, padding and the EOF chunk. Returns
            // false on a bad argument, a backup failure, cancellation or a write error.
            if (string.IsNullOrEmpty(zFilespec))
            {
                return false;
            }

            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            // Create backup.
            if (!Filex.CreateFileBackup(zFilespec))
            {
                // The backup is made before the file is opened with FileMode.Create, which
                // truncates any existing content.
                return false;
            }

            float fHeight;
            int iPixelX, iPixelY;
            Int16 sWv;

            int iWidth = cDatamap.Width;
            int iLength = cDatamap.Length;
            // Rows are written from the last index down to 0, mirroring the order LoadFile reads
            // them in.
            int iY = iLength - 1;

            System.IO.FileStream cFileStream = null;

            try
            {
                // The file is created or truncated here; from this point a failure can leave a
                // partial file.
                cFileStream = new System.IO.FileStream(zFilespec, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write);
                using (var cBinaryWriter = new System.IO.BinaryWriter(cFileStream, System.Text.Encoding.ASCII))
                {
                    // Release
                    cFileStream = null;

                    // Write the header.
                    WriteHeader(cBinaryWriter, cDatamap.Width, cDatamap.Length);

                    // Writer (left to right, bottom to top)
                    for (iPixelY = iY; iPixelY >= 0; iPixelY--)
                    {
                        // Multiplying by 655.35 maps 0..100 back to 0..65535, and the cast to
                        // ushort truncates; for example, 50 gives 32767.5, which is written as
                        // 32767.
                        for (iPixelX = 0; iPixelX < iWidth; iPixelX++)
                        {
                            // Scale the sample from 0..100 to 0..65535.
                            fHeight = (cDatamap.Array[iPixelY][iPixelX] * 655.35f);
                            // The unsigned value is reinterpreted as signed so it can be written
                            // as a 16-bit Int16.
                            sWv = DataTypes.Convert.UShortToShort((ushort)fHeight);

                            // Write the sample.
                            cBinaryWriter.Write(sWv);
                        }

                        // Report progress.
                        BackgroundWorkerx.ReportProgress(cBackgroundWorker, iY - iPixelY, iLength);

                        // Abort if cancelling background worker. The part-written file is deleted.
                        if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                        {
                            // The writer is closed before the delete so the file is no longer held
                            // open when it is removed.
                            cBinaryWriter.Close();
                            System.IO.File.Delete(zFilespec);
                            return false;
                        }
                    }

                    // Pad with null (copy-safe).
                    FileIO.Binary.PadFileLengthToDWord(cBinaryWriter);

                    // Write the EOF chunk.
                    cBinaryWriter.Write(EOF_ID);

                    // Flush the writer.
                    cBinaryWriter.Flush();
                }

                // A full success.
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), 
                    Stringx.JoinWithSpace(Properties.Resources.zFileFormatsHeightmapTER_EventLog_SaveFileSuccessful, zFilespec));

                return true;
            }
            catch (Exception x)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, x);
                return false;
            }
            finally
            {
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes the 16-byte header followed by seven chunks, 80 bytes in all. ALTW comes last
        /// because GetProperties stops scanning at ALTW and treats the next byte as sample data.
        /// </summary>
        private void WriteHeader(System.IO.BinaryWriter binaryWriter, int iWidth, int iLength)
        {
            // Write the header.
            binaryWriter.Write(HEADER_ID);
            binaryWriter.Write(HEADER_TYPE);

            // size chunk
            binaryWriter.Write(SIZE_ID);
            // SIZE is the smaller dimension minus one; for example, 513 by 257 gives 256.
            if (iWidth <= iLength)
            {
                binaryWriter.Write((ushort)(iWidth - 1));
            }
            else
            {
                binaryWriter.Write((ushort)(iLength - 1));
            }
            // Two zero bytes pad the ushort payload to four bytes, matching the alignment reads in
            // GetProperties.
            binaryWriter.Write((ushort)0);

            // xpts chunk
            binaryWriter.Write(XPTS_ID);
            binaryWriter.Write((ushort)iWidth);
            binaryWriter.Write((ushort)0);

            // ypts chunk
            binaryWriter.Write(YPTS_ID);
            binaryWriter.Write((ushort)iLength);
            binaryWriter.Write((ushort)0);

            // scal chunk
            binaryWriter.Write(SCAL_ID);
            // The scale is written as a fixed 256 on every axis; the parsed scale fields are not
            // consulted.
            binaryWriter.Write(256.0f);
            binaryWriter.Write(256.0f);
            binaryWriter.Write(256.0f);

            // crad chunk
            binaryWriter.Write(CRAD_ID);
            binaryWriter.Write(DEFAULT_CRAD);

            // crvm chunk
            binaryWriter.Write(CRVM_ID);
            binaryWriter.Write(CRVM_FLAT);
            binaryWriter.Write((ushort)0);

            // altw chunk
            binaryWriter.Write(ALTW_ID);
            // Written in the order GetProperties reads them: the height scale first, then the base
            // height.
            binaryWriter.Write(DEFAULT_ALTWHS);
            binaryWriter.Write(DEFAULT_ALTWBH);
        }

        #endregion

        #region Arrays

        /// <summary>
        /// Display strings indexed by the ETERCurveMode value; CurveModeString relies on there
        /// being exactly three entries.
        /// </summary>
        public static string[] TERCurveModeList = new string[]
        {
                Properties.Resources.zFileFormatsHeightmapTER_CurveMode_CRVM0,
                Properties.Resources.zFileFormatsHeightmapTER_CurveMode_CRVM1,
                Properties.Resources.zFileFormatsHeightmapTER_CurveMode_CRVM2
        };

        #endregion
    }

    /// <summary>
    /// Export confirmation dialog. It has no editable settings and only shows the target filespec
    /// and the datamap's sample count and dimensions; the caller saves the file after OK.
    /// </summary>
    internal class xformExportTER : XtraForm
    {
        private TER m_cTER;
        private string m_zFilespec;
        private Datamap m_cDatamap;

        private System.ComponentModel.IContainer components;
        private LabelControl labelControlNoSettings;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private GroupControl groupControlStatus;
        private LabelControl labelControlStatisticsValue;
        private LabelControl labelControlFilespec;
        private LabelControl labelControlFilespecValue;
        private LabelControl labelControlStatistics;
        private GroupControl groupControlSettings;

        /// <summary>
        /// Parameterless constructor that only builds the controls; the fields stay null and the
        /// labels keep their placeholder text.
        /// </summary>
        public xformExportTER()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the format object, path and datamap before InitializeFormContent, which reads the
        /// path and datamap to fill the labels.
        /// </summary>
        public xformExportTER(TER cTER, string zFilespec, Datamap cDatamap)
        {
            InitializeComponent();
            // Entities
            m_cTER = cTER;                  // File format object.
            m_zFilespec = zFilespec;        // File save path.
            m_cDatamap = cDatamap;          // Heightmap data.
            // Initialize form controls content.
            InitializeFormContent();
        }
        /// <summary>
        /// Sets the busy cursor while the dialog is prepared; the Shown handler restores the
        /// default cursor.
        /// </summary>
        private void InitializeFormContent()
        {
            // Request display state
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            // Style the dialog.
            DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
            // Applies the shared fixed-dialog and help styling and binds OK and Cancel as the
            // accept and cancel buttons.
            DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonOK, simpleButtonCancel);
            DevExpressx.SimpleButtonx.DialogResult(simpleButtonOK, simpleButtonCancel);

            // Update label content.
            labelControlFilespecValue.Text = FileSystem.Filespec.Compact(m_zFilespec, labelControlFilespecValue);
            // Shows the path compacted to fit the label's width, plus the datamap's formatted size
            // and dimensions.
            labelControlStatisticsValue.Text = Properties.Resources.z_Samples + ": " + m_cDatamap.FormattedSize + "    " + Properties.Resources.z_Resolution + ": " + m_cDatamap.FormattedDimensions;
        }

        /// <summary>
        /// Restores the cursor changed to the busy cursor in InitializeFormContent once the dialog
        /// is on screen.
        /// </summary>
        private void xformExportTER_Shown(object sender, EventArgs e)
        {
            // Restore display state
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Sets OK so ShowExportDialog reports success and Export goes on to the save.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Exporting the heightmap will occur after closing this dialog.
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// The context-help handlers show a popup at the mouse position with the shared OK and
        /// Cancel help text.
        /// </summary>
        private void simpleButtonOK_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonOK, Properties.Resources.zForm_ContextHelp_ButtonOK, System.Windows.Forms.Cursor.Position);
        }
        private void simpleButtonCancel_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            System.Windows.Forms.Help.ShowPopup(simpleButtonCancel, Properties.Resources.zForm_ContextHelp_ButtonCancel, System.Windows.Forms.Cursor.Position);
        }

        /// <summary>
        /// Disposes the designer container when there is one, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a Settings group holding only a "No settings." label, a Status group
        /// with the filespec and statistics labels, and the OK and Cancel buttons with their click,
        /// help and Shown handlers wired up.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlNoSettings = new LabelControl();
            this.simpleButtonCancel = new SimpleButton();
            this.simpleButtonOK = new SimpleButton();
            this.groupControlStatus = new GroupControl();
            this.labelControlStatisticsValue = new LabelControl();
            this.labelControlFilespec = new LabelControl();
            this.labelControlFilespecValue = new LabelControl();
            this.labelControlStatistics = new LabelControl();
            this.groupControlSettings = new GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).BeginInit();
            this.groupControlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlNoSettings
            // 
            this.labelControlNoSettings.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlNoSettings.Location = new System.Drawing.Point(14, 32);
            this.labelControlNoSettings.Margin = new Padding(12, 12, 3, 3);
            this.labelControlNoSettings.Name = "labelControlNoSettings";
            this.labelControlNoSettings.Size = new System.Drawing.Size(100, 15);
            this.labelControlNoSettings.TabIndex = 0;
            this.labelControlNoSettings.Text = "No settings.";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(432, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(432, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // groupControlStatus
            // 
            this.groupControlStatus.Controls.Add(this.labelControlStatisticsValue);
            this.groupControlStatus.Controls.Add(this.labelControlFilespec);
            this.groupControlStatus.Controls.Add(this.labelControlFilespecValue);
            this.groupControlStatus.Controls.Add(this.labelControlStatistics);
            this.groupControlStatus.Location = new System.Drawing.Point(12, 326);
            this.groupControlStatus.Name = "groupControlStatus";
            this.groupControlStatus.Size = new System.Drawing.Size(384, 79);
            this.groupControlStatus.TabIndex = 3;
            this.groupControlStatus.Text = "Status";
            // 
            // labelControlStatisticsValue
            // 
            this.labelControlStatisticsValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlStatisticsValue.Location = new System.Drawing.Point(80, 50);
            this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlStatisticsValue.TabIndex = 3;
            this.labelControlStatisticsValue.Text = "-";
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlFilespec.Location = new System.Drawing.Point(14, 29);
            this.labelControlFilespec.Margin = new Padding(12, 9, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(60, 15);
            this.labelControlFilespec.TabIndex = 0;
            this.labelControlFilespec.Text = "Filespec:";
            // 
            // labelControlFilespecValue
            // 
            this.labelControlFilespecValue.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(80, 29);
            this.labelControlFilespecValue.Margin = new Padding(3, 3, 12, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlFilespecValue.TabIndex = 1;
            this.labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            this.labelControlStatistics.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlStatistics.Location = new System.Drawing.Point(14, 50);
            this.labelControlStatistics.Name = "labelControlStatistics";
            this.labelControlStatistics.Size = new System.Drawing.Size(60, 15);
            this.labelControlStatistics.TabIndex = 2;
            this.labelControlStatistics.Text = "Statistics:";
            // 
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.labelControlNoSettings);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(384, 308);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            // 
            // xformExportTER
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 417);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.groupControlStatus);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "xformExportTER";
            this.Text = "Export Terragen TER";
            this.Shown += new EventHandler(this.xformExportTER_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlStatus)).EndInit();
            this.groupControlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
