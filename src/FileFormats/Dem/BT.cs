/*
 * Reads and writes elevation grids in the BT binary terrain format: a 256-byte little-endian
 * header followed by one short, int or float per cell. Import runs in three steps, each through a
 * file progress dialog: a parse step, the import settings dialog, then a load step that reaches
 * LoadFile. GetProperties validates a file's header and size and stores its version, dimensions
 * and element type in fields that LoadFile and the dialogs then read. Export shows the settings
 * dialog, then a progress dialog in save mode for SaveFile. SaveFile writes a version-specific
 * header and the cells of a rotated copy, so the caller's datamap is left as it was.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
namespace QUAMERA.HMES.FileFormats.Dem
{
    /// <summary>
    /// == BT FILE FORMAT ==
    /// BT is a Binary Terrain format. It is a raster format that can store both
    /// integer and floating point elevation data.
    /// Supported versions are BT 1.0 through BT 1.3, each with a 256-byte header followed by
    /// (X * Y) elements of short, int or float data.
    /// </summary>
    internal class BT : BFileFormat
    {
        // BT Data Types
        public const EBTDataType BTDATATYPE_MINIMUM = EBTDataType.SignedShort;
        /// <summary>
        /// The data type constants, list and enum must stay in step: the three list entries follow
        /// enum values 0 to 2 in order, and BTDATATYPE_COUNT matches them.
        /// </summary>
        public const EBTDataType BTDATATYPE_MAXIMUM = EBTDataType.SignedSingle;
        public const EBTDataType BTDATATYPE_DEFAULT = EBTDataType.SignedShort;
        public const int         BTDATATYPE_COUNT   = 3;
        /// <summary>
        /// Display names for the data types, one per EBTDataType value, in enum order.
        /// </summary>
        public static string[]   BTDataTypeList     = new string[] { Properties.Resources.zFileLayout_DataType_Short,
                                                                     Properties.Resources.zFileLayout_DataType_Integer,
                                                                     Properties.Resources.zFileLayout_DataType_Single };
        /// <summary>
        /// Element type of the grid cells; GetProperties derives it from the header's data size and
        /// float flag, and SaveFile turns it back into those two fields.
        /// </summary>
        public enum EBTDataType : int
        {
            SignedShort     = 0,
            SignedInteger   = 1,
            SignedSingle    = 2,
        };

        // BT File Versions
        public const EBTFileVersion BTFILEVERSION_MINIMUM = EBTFileVersion.V10;
        /// <summary>
        /// The version constants cover four enum values, V10 to V13, and BTFileVersionList holds
        /// one display name for each, in the same order.
        /// </summary>
        public const EBTFileVersion BTFILEVERSION_MAXIMUM = EBTFileVersion.V13;
        public const EBTFileVersion BTFILEVERSION_DEFAULT = EBTFileVersion.V13;
        public const int            BTFILEVERSION_COUNT   = 4;
        public static string[]      BTFileVersionList     = new string[] { Properties.Resources.zFileFormatsDemBT_FileVersion10,
                                                                           Properties.Resources.zFileFormatsDemBT_FileVersion11,
                                                                           Properties.Resources.zFileFormatsDemBT_FileVersion12,
                                                                           Properties.Resources.zFileFormatsDemBT_FileVersion13 };
        /// <summary>
        /// Chosen by the ASCII minor-version digit at header offset 9 when reading, and by the
        /// header layout SaveFile writes.
        /// </summary>
        public enum EBTFileVersion : int {V10,V11,V12,V13};

        // File Constants
        private const long SIZEOF_HEADER = 256; // in bytes

        // Header Constants
        private const ulong HEADER_ID_LOAD           = 32213927415671138;
        /// <summary>
        /// Written as the first 8 bytes of every saved header, at offsets 0 to 7; the '.' and the
        /// minor digit follow at offsets 8 and 9, where GetProperties reads them back.
        /// </summary>
        private const ulong HEADER_ID_SAVE           = 3563036035274140002;
        /// <summary>
        /// GetProperties seeks here and reads three bytes in a row, major digit, '.', minor digit,
        /// which leaves the reader at offset 10 where the width begins.
        /// </summary>
        private const long  HEADER_VERSION_MAJOR_OFFSET = 7;
        private const long  HEADER_VERSION_MINOR_OFFSET = 9;

        // Version 1.0 Header Offset Variation
        private const long V10_FLOATFLAG_OFFSET = 42;

        // Versions 1.1 thru 1.3 Header Offset Variation
        private const long V1x_FLOATFLAG_OFFSET = 20;

        /// <summary>
        /// Constructor
        /// </summary>
        public BT()
        {
            // Defaults hold until GetProperties replaces the version and import type from a file,
            // or a dialog sets the export options.
            m_zParseFileMessage = Properties.Resources.zFileFormatsDemBT_Message_Parse;
            m_zLoadFileMessage  = Properties.Resources.zFileFormatsDemBT_Message_Load;
            m_zSaveFileMessage  = Properties.Resources.zFileFormatsDemBT_Message_Save;
            m_eFileVersion      = EBTFileVersion.V13;
            m_eImportDataType   = EBTDataType.SignedShort;
            m_eExportDataType   = EBTDataType.SignedShort;
            m_eExportFileScale  = FileScale.Common.EFileScale.Normal;
        }

        // Control data / instance variables
        private EBTFileVersion             m_eFileVersion;
        /// <summary>
        /// Set only by GetProperties and read by LoadFile, so a file must be parsed before it is
        /// loaded.
        /// </summary>
        private EBTDataType                m_eImportDataType;
        /// <summary>
        /// Drives both the cell encoding in SaveFile and the header's data size and float flag
        /// fields.
        /// </summary>
        private EBTDataType                m_eExportDataType;
        private FileScale.Common.EFileScale m_eExportFileScale;

        /// <summary>
        /// Gets/sets export file format version
        /// </summary>
        public EBTFileVersion FileVersion
        {
            get { return m_eFileVersion; }
            // GetProperties also overwrites this with the parsed file's version, so after an
            // import the export version defaults to that file's version.
            set { m_eFileVersion = value; }
        }

        /// <summary>
        /// Gets import data type
        /// </summary>
        public EBTDataType ImportDataType
        {
            // Read-only here because it comes from the file's header; callers cannot choose how a
            // file is decoded.
            get { return m_eImportDataType; }
        }

        /// <summary>
        /// Gets/sets export data type
        /// </summary>
        public EBTDataType ExportDataType
        {
            get { return m_eExportDataType; }
            set { m_eExportDataType = value; }
        }

        /// <summary>
        /// Gets/sets export file scale
        /// </summary>
        public FileScale.Common.EFileScale ExportFileScale
        {
            get { return m_eExportFileScale; }
            set { m_eExportFileScale = value; }
        }

        /// <summary>
        /// Gets property information from an existing BT file
        /// </summary>
        /// <param name="zFilespec">Specification of an existing BT file</param>
        public override bool GetProperties(string zFilespec)
        {
            long    lFileSize;
            long    lExpectedFileSize;
            int     iMajorVersion;
            int     iX;
            int     iY;
            int     iDataSize;
            int     iFloatFlag;

            FileStream cFileStream = null;
            try
            {
                // Opened read-only with shared read so that other readers of the same file are not
                // blocked while it is checked.
                cFileStream = new FileStream(zFilespec,FileMode.Open,FileAccess.Read,FileShare.Read);
                lFileSize = cFileStream.Length;

                // File cannot be empty
                if (lFileSize == 0)
                {
                    // Checked apart from the short-file case so that an empty file gets its own
                    // error message.
                    ErrorManager.SetError(Properties.Resources.z_File_Error_LengthIsZero);
                    return false;
                }

                // File cannot be smaller than than 256 bytes
                if (lFileSize < SIZEOF_HEADER)
                {
                    // A file with any data must at least hold the full fixed-size header.
                    ErrorManager.SetError(Properties.Resources.zFileFormatsDemBT_Error_FileTooShort);
                    return false;
                }

                // The BinaryReader takes over the stream and disposes it with itself; nulling
                // cFileStream keeps the finally block from disposing it twice, while early returns
                // before this point still dispose it there.
                using (BinaryReader cBinaryReader = new BinaryReader(cFileStream,System.Text.Encoding.ASCII))
                {
                    // Take note of unnatural release of file stream to BinaryReader
                    cFileStream = null;

                    // HEADER is already little-endian so no need to transpose before
                    // reading bytes

                    // Ensure file is valid BT format, first 7 bytes of header hold the format ID
                    if ((cBinaryReader.ReadUInt64() & (0xFFFFFFFFFFFFFF)) != HEADER_ID_LOAD)
                    {
                        // Reached when the low 7 bytes of the first 64-bit little-endian read, the
                        // file's first seven bytes, differ from the load ID; the mask leaves the
                        // byte at offset 7 out, since that byte is read as the major version.
                        ErrorManager.SetError(Properties.Resources.zFileFormatsDemBT_Error_BadHeaderID);
                        return false;
                    }

                    // Ensure we have major and minor version number within range 1.0 thru 1.3, the
                    // major and minor version number are ASCII characters at position 7 and 9.
                    cBinaryReader.BaseStream.Position = HEADER_VERSION_MAJOR_OFFSET;
                    // ReadByte returns the raw ASCII code, so the check against the character '1'
                    // compares codes, and the dot at offset 8 is read and skipped.
                    iMajorVersion = cBinaryReader.ReadByte();
                    cBinaryReader.ReadByte(); // point
                    byte uchMinorVersion = cBinaryReader.ReadByte();
                    if (iMajorVersion != '1')
                    {
                        ErrorManager.SetError(Properties.Resources.zFileFormatsDemBT_Error_BadVersion);
                        return false;
                    }
                    // Only minor digits '0' to '3' are accepted; for example "1.4" or a non-digit
                    // fails with the bad version error.
                    switch ((char)uchMinorVersion)
                    {
                        case '0':
                            m_eFileVersion = EBTFileVersion.V10;
                            break;
                        case '1':
                            m_eFileVersion = EBTFileVersion.V11;
                            break;
                        case '2':
                            m_eFileVersion = EBTFileVersion.V12;
                            break;
                        case '3':
                            m_eFileVersion = EBTFileVersion.V13;
                            break;
                        default:
                            ErrorManager.SetError(Properties.Resources.zFileFormatsDemBT_Error_BadVersion);
                            return false;
                    }

                    // Read dimensions
                    iX = cBinaryReader.ReadInt32(); // xSize
                    // Width sits at offset 10 and length at offset 14, both as 32-bit
                    // little-endian integers in every supported version.
                    iY = cBinaryReader.ReadInt32(); // ySize

                    // Determine size of block element
                    if (m_eFileVersion == EBTFileVersion.V10)
                    {
                        // Version 1.0 stores the element size as a 4-byte int at offset 18, which
                        // leaves the reader at 22, before the fields that precede its float flag.
                        iDataSize = cBinaryReader.ReadInt32(); // sizeof in V1.0
                    }
                    else
                    {
                        // Versions 1.1 to 1.3 store it as a 2-byte short at offset 18, which
                        // leaves the reader at offset 20, exactly where their float flag lies, so
                        // no seek is needed.
                        iDataSize = cBinaryReader.ReadInt16(); // sizeof in V1.{1,2,3}
                    }

                    // Determine floating-point flag
                    if (m_eFileVersion == EBTFileVersion.V10)
                    {
                        // Only version 1.0 must seek; its float flag sits at offset 42, after the
                        // 4-byte size, two shorts and four floats (22 + 4 + 16).
                        cBinaryReader.BaseStream.Position = V10_FLOATFLAG_OFFSET;
                    }
                    // The reader is disposed at the end of this block, which also closes the file;
                    // all later checks work only on the values read here.
                    iFloatFlag = cBinaryReader.ReadInt16();
                } // cBinaryReader

                // Validate width
                if ((iX < Dimensions.DIMENSION_MINIMUM) || (iX > Dimensions.DIMENSION_MAXIMUM))
                {
                    // Both dimensions must fall within the application's allowed range; the width
                    // is stored before the length is checked, so a failed length check returns
                    // false with the width already set.
                    ErrorManager.SetError(Properties.Resources.zFileFormatsDemBT_Error_BadDimension);
                    return false;
                }
                m_iWidth = iX;

                // Validate length
                if ((iY < Dimensions.DIMENSION_MINIMUM) || (iY > Dimensions.DIMENSION_MAXIMUM))
                {
                    ErrorManager.SetError(Properties.Resources.zFileFormatsDemBT_Error_BadDimension);
                    return false;
                }
                m_iLength = iY;

                // Only element sizes 2 and 4 pass; any other size, such as 8, is rejected here
                // whatever the float flag says.
                switch (iDataSize)
                {
                    case 2:
                    case 4:
                        // Supported floating-flags are 0 & 1 only
                        if ((iFloatFlag < 0) || (iFloatFlag > 1))
                        {
                            // A flag outside 0 or 1 is reported with the data size error as well.
                            ErrorManager.SetError(Properties.Resources.zFileFormatsDemBT_Error_BadDataSize);
                            return false;
                        }

                        // Set importing data type by float-flag
                        if (iFloatFlag == 1)
                        {
                            // The float flag takes precedence over the size, so a header with size
                            // 2 and flag 1 still becomes SignedSingle and is checked against 4
                            // bytes per cell below.
                            m_eImportDataType = EBTDataType.SignedSingle;
                        }
                        else if (iDataSize == 2)
                        {
                            m_eImportDataType = EBTDataType.SignedShort;
                        }
                        else
                        {
                            m_eImportDataType = EBTDataType.SignedInteger;
                        }

                        // Check for expected file size
                        switch (m_eImportDataType)
                        {
                            case EBTDataType.SignedSingle:
                                // The product is taken in long so that large grids cannot overflow
                                // int; for example 100 by 50 float cells gives 256 + 5000 * 4 =
                                // 20256 bytes.
                                lExpectedFileSize = SIZEOF_HEADER + (((long)iX * iY) * sizeof(float));
                                break;
                            case EBTDataType.SignedShort:
                                // For example 100 by 50 short cells gives 256 + 5000 * 2 = 10256
                                // bytes.
                                lExpectedFileSize = SIZEOF_HEADER + (((long)iX * iY) * sizeof(short));
                                break;
                            case EBTDataType.SignedInteger:
                                lExpectedFileSize = SIZEOF_HEADER + (((long)iX * iY) * sizeof(int));
                                break;
                            default:
                                lExpectedFileSize = SIZEOF_HEADER + (((long)iX * iY) * sizeof(short));
                                break;
                        }
                        // The length must match exactly: trailing bytes or a truncated body both
                        // fail, so LoadFile can assume a full grid after the header.
                        if (lExpectedFileSize != lFileSize)
                        {
                            ErrorManager.SetError(Properties.Resources.zFileFormatsDemBT_Error_BadFileSize);
                            return false;
                        }
                        break;
                    default:
                        ErrorManager.SetError(Properties.Resources.zFileFormatsDemBT_Error_BadDataSize);
                        return false;
                }

                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
                             EventLog.DataLog.EEventID.Information_General,
                             MethodBase.GetCurrentMethod(),
                             Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemBT_EventLog_GetPropertiesSuccessful,zFilespec));

                // Only this path returns true, after version, width, length and import type have
                // all been stored.
                return true;
            }
            catch(Exception e)
            {
                // Any I/O or read failure, such as end of stream, is turned into an error entry
                // and false rather than passed up.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read,e);
                return false;
            }
            finally
            {
                // Non-null only when the method left before the BinaryReader took over the stream.
                if (cFileStream != null) cFileStream.Dispose();
            }
        }

        /// <summary>
        /// Calls xformImportBT to get settings
        /// </summary>
        /// <param name="zFilespec">File to be imported</param>
        /// <returns>True if user clicked OK/Yes button</returns>
        public bool ShowImportDialog(string zFilespec)
        {
            using(xformImportBT cForm = new xformImportBT(this,zFilespec))
            {
                // Only Cancel counts as refusal; any other dialog result is treated as acceptance.
                if (cForm.ShowDialog() == DialogResult.Cancel) return false;
                return true;
            }
        }

        /// <summary>
        /// Calls xformExportBT to retrieve user selected options
        /// </summary>
        /// <param name="zFilespec">File to be exported</param>
        /// <param name="cDatamap">Datamap to be exported</param>
        /// <returns>True if user clicked OK/Yes button</returns>
        public bool ShowExportDialog(string zFilespec,Datamap cDatamap)
        {
            using(xformExportBT cForm = new xformExportBT(this,zFilespec,cDatamap))
            {
                // The export form receives this object and the datamap, so settings chosen there
                // reach SaveFile through the instance properties.
                if (cForm.ShowDialog() == DialogResult.Cancel) return false;
                return true;
            }
        }

        /// <summary>
        /// Exports an elevation datamap to a BT format file
        /// </summary>
        /// <param name="zFilespec">Specification of new BT file</param>
        /// <param name="cDatamap">Source datamap</param>
        /// <param name="cColorset">Colorset passed on to the progress dialog</param>
        public bool Export(string zFilespec,Datamap cDatamap,Material.Colorset cColorset)
        {
            // Show BT export dialog
            if (!ShowExportDialog(zFilespec,cDatamap)) return false;

            // Runs only after the settings dialog was accepted; the progress form calls back into
            // this format in save mode, and export succeeds only on an OK result.
            using(xformFileProgress cForm = new xformFileProgress())
            {
                cForm.dlgMode         = xformFileProgress.EMode.SaveFile;
                cForm.dlgBFileFormat  = this;
                cForm.dlgFilespec     = zFilespec;
                cForm.dlgColorset     = cColorset;
                cForm.dlgDatamap      = cDatamap;
                if (cForm.ShowDialog() != DialogResult.OK) return false;
                return true;
            }
        }

        /// <summary>
        /// Imports an elevation datamap from a BT file
        /// </summary>
        /// <param name="zFilespec">Specification of an existing BT file</param>
        /// <param name="cDatamap">Target datamap to be populated</param>
        public bool Import(string zFilespec,Datamap cDatamap)
        {
            // Get properties
            using (xformFileProgress cForm = new xformFileProgress())
            {
                // Parse step: only an Abort result stops the import here; any other result carries
                // on to the dimension check.
                cForm.dlgMode = xformFileProgress.EMode.ParseFile;
                cForm.dlgBFileFormat = this;
                cForm.dlgFilespec = zFilespec;
                if (cForm.ShowDialog() == DialogResult.Abort) return false;
            }
            // Validate dimensions
            if (!Dimensions.ValidateDimensions(Width,Length)) return false;

            // Show BT import dialog
            if (!ShowImportDialog(zFilespec)) return false;

            // Allocate bitmap in cDatamap
            if (cDatamap.Allocate(Width,Length) == false)
            {
                DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
                return false;
            }
            using(xformFileProgress cForm = new xformFileProgress())
            {
                // Load step: the form calls back into this format to read the cells, and only an
                // OK result counts as a successful import.
                cForm.dlgMode        = xformFileProgress.EMode.LoadFile;
                cForm.dlgBFileFormat = this;
                cForm.dlgFilespec    = zFilespec;
                cForm.dlgDatamap     = cDatamap;
                if (cForm.ShowDialog() != DialogResult.OK) return false;
                return true;
            }
        }

        /// <summary>
        /// Actually loads the BT data into the working bitmap
        /// </summary>
        /// <param name="zFilespec">File to be imported</param>
        /// <param name="cDatamap">Target bitmap</param>
        /// <param name="cBackgroundWorker">Optional background worker to facilitate reporting progress</param>
        public override bool LoadFile(string zFilespec,Datamap cDatamap,BackgroundWorker cBackgroundWorker)
        {
            // Both guards return false without setting an error, so callers see only the failed
            // result.
            if (String.IsNullOrEmpty(zFilespec))    return false;
            // Rejects a null or empty datamap; it must already be allocated, as Import does from
            // the parsed width and length.
            if (Datamap.IsNullOrEmpty(cDatamap))    return false;

            FileStream cFileStream = null;
            try
            {
                cFileStream = new FileStream(zFilespec,FileMode.Open,FileAccess.Read,FileShare.Read);
                // As in GetProperties, the reader takes over the stream and the nulled variable
                // stops a second dispose in the finally block.
                using (BinaryReader cBinaryReader = new BinaryReader(cFileStream,System.Text.Encoding.ASCII))
                {
                    // Take note of unnatural release of file stream to BinaryReader
                    cFileStream = null;

                    // skip past header to actual data
                    cBinaryReader.BaseStream.Position = SIZEOF_HEADER;
                    // Reads the cells right after the header as little-endian values of the type
                    // found by GetProperties, in the file's right-to-left, bottom-to-top order.
                    cDatamap.LoadBinaryFile(cBinaryReader,
                                              FileLayout.EByteOrder.Intel,
                                              BTDataTypeToFileLayoutDataType(m_eImportDataType),
                                              FileLayout.EOrientation.RightLeftBottomTop,
                                              cBackgroundWorker);
                } // cBinaryReader
                // Runs after the reader is disposed, so the file is already closed while the
                // datamap is adjusted.
                cDatamap.Normalize();

                // Apply any required transformation(s) based the storage mechanism of a file format
                Modifier.RotateClockwise cTransform = new Modifier.RotateClockwise();
                // Clockwise rotation undoes the counterclockwise rotation SaveFile applies, so a
                // save followed by a load keeps the grid's orientation.
                if (!cTransform.Execute(cDatamap, cBackgroundWorker)) return false;

                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
                             EventLog.DataLog.EEventID.Information_General,
                             MethodBase.GetCurrentMethod(),
                             Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemBT_EventLog_FileLoadSuccessful,zFilespec));

                // Reached only after the load, normalization and rotation all succeed and the
                // event is logged.
                return true;
            }
            catch(Exception e)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, e);
                return false;
            }
            finally
            {
                // Non-null only if the FileStream opened but the BinaryReader could not be built
                // around it.
                if (cFileStream != null) cFileStream.Dispose();
            }
        }

        /// <summary>
        /// Saves an elevation datamap to a BT format file
        /// </summary>
        /// <param name="zFilespec">Specification of new BT file</param>
        /// <param name="cDatamap">Source datamap</param>
        /// <param name="cColorset">Not used</param>
        /// <param name="cBackgroundWorker">Optional background worker to facilitate reporting progress</param>
        public override bool SaveFile(string zFilespec,Datamap cDatamap,Material.Colorset cColorset,BackgroundWorker cBackgroundWorker)
        {
            if (String.IsNullOrEmpty(zFilespec))  return false;
            if (Datamap.IsNullOrEmpty(cDatamap))  return false;

            // A backup of any existing file is made first; if it fails nothing is written and
            // false is returned.
            if (!Filex.CreateFileBackup(zFilespec)) return false;

            // Rotation and writing work on a copy so the caller's datamap keeps its orientation;
            // the copy is released in the finally block.
            Datamap cDatamapClone = new Datamap();
            if (!cDatamapClone.Clone(cDatamap)) return false;

            // Apply any required transformation(s) based the storage mechanism of a file format
            Modifier.RotateCounterclockwise cTransform = new Modifier.RotateCounterclockwise();
            // Counterclockwise rotation matches the clockwise rotation LoadFile applies after
            // reading.
            if (!cTransform.Execute(cDatamapClone, cBackgroundWorker)) return false;

            FileStream cFileStream = null;
            try
            {
                // FileMode.Create truncates an existing file, which is why the backup step comes
                // first.
                cFileStream = new FileStream(zFilespec,
                                             FileMode.Create,
                                             FileAccess.Write,
                                             FileShare.Write);
                // The writer takes over the stream; after the nulling, only a failure building the
                // writer leaves the finally block to dispose it.
                using (BinaryWriter cBinaryWriter = new BinaryWriter(cFileStream,System.Text.Encoding.ASCII))
                {
                    // Take note of unnatural release of file stream to BinaryWriter
                    cFileStream = null;

                    // Both header fields come from the export type: short gives size 2 and flag 0,
                    // integer gives 4 and 0, single gives 4 and 1, the pairs GetProperties maps
                    // back to the same type.
                    short hnDataSize  = GetHeaderDataSizeValue();
                    short hnFloatFlag = GetHeaderFloatFlagValue();
                    // Each case writes exactly 256 bytes of header, the ID, fields and zero
                    // padding, so the cells start at SIZEOF_HEADER as LoadFile expects.
                    switch (m_eFileVersion)
                    {
                        // BT V1.0 header
                        case EBTFileVersion.V10:
                            cBinaryWriter.Write(HEADER_ID_SAVE);
                            cBinaryWriter.Write((byte)'.');
                            cBinaryWriter.Write((byte)'0');
                            cBinaryWriter.Write(cDatamapClone.Width);
                            cBinaryWriter.Write(cDatamapClone.Length);
                            // Version 1.0 stores the size as a 4-byte int, matching its Int32
                            // read, so the two shorts and four floats end at offset 42, where the
                            // float flag goes.
                            cBinaryWriter.Write((int)hnDataSize);
                            cBinaryWriter.Write((short)0);
                            cBinaryWriter.Write((short)0);
                            cBinaryWriter.Write((float)0);
                            cBinaryWriter.Write((float)0);
                            cBinaryWriter.Write((float)0);
                            cBinaryWriter.Write((float)0);
                            cBinaryWriter.Write(hnFloatFlag);
                            // 44 bytes so far (10 + 8 + 4 + 4 + 16 + 2); 212 bytes of padding
                            // bring the header to 256.
                            FileIO.Binary.WritePadding(cBinaryWriter,212);
                            break;

                        // BT V1.1 header
                        case EBTFileVersion.V11:
                            cBinaryWriter.Write(HEADER_ID_SAVE);
                            cBinaryWriter.Write((byte)'.');
                            cBinaryWriter.Write((byte)'1');
                            cBinaryWriter.Write(cDatamapClone.Width);
                            cBinaryWriter.Write(cDatamapClone.Length);
                            // From version 1.1 on the size is a short at offset 18, which puts the
                            // float flag at offset 20.
                            cBinaryWriter.Write(hnDataSize);
                            cBinaryWriter.Write(hnFloatFlag);
                            cBinaryWriter.Write((short)0);
                            cBinaryWriter.Write((short)0);
                            cBinaryWriter.Write((short)0);
                            cBinaryWriter.Write((double)0);
                            cBinaryWriter.Write((double)0);
                            cBinaryWriter.Write((double)0);
                            cBinaryWriter.Write((double)0);
                            // 60 bytes so far (10 + 8 + 2 + 2 + 6 + 32); 196 bytes of padding
                            // bring the header to 256.
                            FileIO.Binary.WritePadding(cBinaryWriter,196);
                            break;

                        // BT V1.2 header
                        case EBTFileVersion.V12:
                            cBinaryWriter.Write(HEADER_ID_SAVE);
                            cBinaryWriter.Write((byte)'.');
                            cBinaryWriter.Write((byte)'2');
                            cBinaryWriter.Write(cDatamapClone.Width);
                            cBinaryWriter.Write(cDatamapClone.Length);
                            cBinaryWriter.Write(hnDataSize);
                            cBinaryWriter.Write(hnFloatFlag);
                            cBinaryWriter.Write((short)0);
                            cBinaryWriter.Write((short)0);
                            cBinaryWriter.Write((short)0);
                            cBinaryWriter.Write((double)0);
                            cBinaryWriter.Write((double)0);
                            cBinaryWriter.Write((double)0);
                            cBinaryWriter.Write((double)0);
                            // Version 1.2 adds one more short field after the four doubles.
                            cBinaryWriter.Write((short)0);
                            // 62 bytes so far, so 194 bytes of padding give 256.
                            FileIO.Binary.WritePadding(cBinaryWriter,194);
                            break;

                        // BT V1.3 header
                        case EBTFileVersion.V13:
                        // Any version outside the enum also gets the 1.3 layout.
                        default:
                            cBinaryWriter.Write(HEADER_ID_SAVE);
                            cBinaryWriter.Write((byte)'.');
                            cBinaryWriter.Write((byte)'3');
                            cBinaryWriter.Write(cDatamapClone.Width);
                            cBinaryWriter.Write(cDatamapClone.Length);
                            cBinaryWriter.Write(hnDataSize);
                            cBinaryWriter.Write(hnFloatFlag);
                            cBinaryWriter.Write((short)0);
                            cBinaryWriter.Write((short)0);
                            cBinaryWriter.Write((short)0);
                            cBinaryWriter.Write((double)0);
                            cBinaryWriter.Write((double)0);
                            cBinaryWriter.Write((double)0);
                            cBinaryWriter.Write((double)0);
                            cBinaryWriter.Write((short)0);
                            // Version 1.3 adds one more float after 1.2's fields.
                            cBinaryWriter.Write((float)0);
                            // 66 bytes so far (62 + 4), so 190 bytes of padding give 256.
                            FileIO.Binary.WritePadding(cBinaryWriter,190);
                            break;
                    }

                    // Store datamap into file and exit
                    cDatamapClone.SaveBinaryFile(cBinaryWriter,
                                                FileLayout.EByteOrder.Intel,
                                                BTDataTypeToFileLayoutDataType(m_eExportDataType),
                                                m_eExportFileScale,
                                                FileLayout.EOrientation.RightLeftBottomTop,
                                                cBackgroundWorker);
                    // On cancellation the partly written file is closed and deleted so no
                    // truncated BT file is left behind; the later dispose of the closed writer
                    // does nothing more.
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                    {
                        cBinaryWriter.Close();
                        File.Delete(zFilespec);
                        return false;
                    }

                    // Manually release related resources to BinaryWriter
                    cBinaryWriter.Flush();

                } // cBinaryWriter

                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information,
                                       EventLog.DataLog.EEventID.Information_General,
                                       MethodBase.GetCurrentMethod(),
                                       Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemBT_EventLog_FileSaveSuccessful, zFilespec));

                // Reached after the header and all cells are written and the save is logged.
                return true;
            }
            catch (Exception e)
            {
                // Errors while opening or writing set a write error; the backup made earlier stays
                // in place.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, e);
                return false;
            }
            finally
            {
                if (cFileStream != null) cFileStream.Dispose();
                // Releases the rotated copy on every path through the try block.
                cDatamapClone.Release();
            }
        }

        /// <summary>
        /// Convert BTDataType to FileLayoutDataType
        /// </summary>
        /// <param name="eDataType">The data type of FileFormatBT</param>
        /// <returns>Returns a file layout data type</returns>
        private FileLayout.EDataType BTDataTypeToFileLayoutDataType(EBTDataType eDataType)
        {
            // Maps the format's own types onto the shared file layout types; any value outside the
            // enum falls back to Short.
            switch (eDataType)
            {
                case EBTDataType.SignedShort:
                    return FileLayout.EDataType.Short;

                case EBTDataType.SignedInteger:
                    return FileLayout.EDataType.Integer;

                case EBTDataType.SignedSingle:
                    return FileLayout.EDataType.Single;

                default:
                    return FileLayout.EDataType.Short;
            }
        }

        /// <summary>
        /// Selects data size value for combining with the export data type 
        /// </summary>
        /// <returns>Data size value</returns>
        private short GetHeaderDataSizeValue()
        {
            // Gives the header's element size in bytes: 4 for integer and single, 2 for short and
            // any other value, as the 2 or 4 that GetProperties accepts.
            switch (m_eExportDataType)
            {
                case EBTDataType.SignedInteger:
                case EBTDataType.SignedSingle:
                    return 4;
                case EBTDataType.SignedShort:
                default:
                    return 2;
            }
        }

        /// <summary>
        /// Selects float flag value for combining with the export data type 
        /// </summary>
        /// <returns>Float value</returns>
        private short GetHeaderFloatFlagValue()
        {
            // Gives the header's float flag: 1 only for single, so a size 4 with flag 0 reads back
            // as integer and with flag 1 as single.
            switch (m_eExportDataType)
            {
                case EBTDataType.SignedShort:
                case EBTDataType.SignedInteger:
                    return 0;
                case EBTDataType.SignedSingle:
                    return 1;
                default:
                    return 0;
            }
        }
    }
}
