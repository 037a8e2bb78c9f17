/*
 * Reads and writes single-band Band Interleaved by Line elevation rasters. The raw sample file
 * sits beside a whitespace key-value header (.hdr), a projection file (.prj) and a world file
 * (.blw) that share its base name. GetProperties reads the header into instance fields (byte
 * order, sample type, dimensions, skip offset, void value) and copies the geographic values into
 * the shared GIS.Common and FileScale.ScaleValues state. Import and Export only sequence progress
 * and option dialogs. LoadFile and SaveFile do the binary transfer using the fields set earlier by
 * parsing or through the public properties. The three sidecar writers take their text from
 * GIS.Common, so that state must hold the wanted values before saving.
 */
using System;
using System.Globalization;
namespace QUAMERA.HMES.FileFormats.Dem
{
    using System.ComponentModel;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using System.IO;
    using QUAMERA.HMES;
    using QUAMERA.HMES.EventLog;
    using QUAMERA.HMES.FileIO;
    using QUAMERA.HMES.FileSystem;
    using QUAMERA.HMES.GIS;
    using QUAMERA.HMES.Material;
    using QUAMERA.HMES.Modifier;

    //*****************************************************************************
    //	Class: BIL
    //
    ///	<summary>
    ///	BIL is the class for file data that adheres to Band Interleaved by Line format.
    ///	</summary>
    //*****************************************************************************
    internal class BIL : BFileFormatBinaryHeader
    {
        /// <summary>
        /// Sample encodings a BIL raster can hold. The numeric values index BILDataTypeList, so the
        /// enum and that list must keep the same order; ConvertDataTypeEnumToFileLayoutDataType
        /// maps each value to the loader's data type.
        /// </summary>
        public enum EBILDataType : int
        {
            Byte = 0,
            Short = 1,
            UShort = 2,
            Single = 3,
            USingle = 4,
        }
        public enum EBILHeaderType : int
        {
            Acronym = 0,
            Full = 1,
            Endian = 2,
        }

        public const EBILDataType BILDATATYPE_MINIMUM = EBILDataType.Byte;
        public const EBILDataType BILDATATYPE_MAXIMUM = EBILDataType.USingle;
        public const EBILDataType BILDATATYPE_DEFAULT = EBILDataType.UShort;
        /// <summary>
        /// Count derived from the enum bounds: 4 - 0 + 1 = 5, one per entry of BILDataTypeList.
        /// </summary>
        public const int BILDATATYPE_COUNT = (int)BILDATATYPE_MAXIMUM - (int)BILDATATYPE_MINIMUM + 1;
        /// <summary>
        /// Display names ordered by EBILDataType value, so BILDataTypeList[(int)type] gives the
        /// name of a type.
        /// </summary>
        public static string[] BILDataTypeList = {
            Properties.Resources.zFileLayout_DataType_Byte,
            Properties.Resources.zFileLayout_DataType_Short,
            Properties.Resources.zFileLayout_DataType_UShort,
            Properties.Resources.zFileLayout_DataType_Single,
            Properties.Resources.zFileLayout_DataType_USingle
        };
        public const EBILHeaderType BILHEADERTYPE_MINIMUM = EBILHeaderType.Acronym;
        public const EBILHeaderType BILHEADERTYPE_MAXIMUM = EBILHeaderType.Endian;
        public const EBILHeaderType BILHEADERTYPE_DEFAULT = EBILHeaderType.Acronym;
        /// <summary>
        /// Count derived the same way: 2 - 0 + 1 = 3 header spellings, one per entry of
        /// BILHeaderTypeList.
        /// </summary>
        public const int BILHEADERTYPE_COUNT = (int)BILHEADERTYPE_MAXIMUM - (int)BILHEADERTYPE_MINIMUM + 1;
        public static string[] BILHeaderTypeList = {
            Properties.Resources.zFileFormatsDemBIL_HeaderType_Acronym,
            Properties.Resources.zFileFormatsDemBIL_HeaderType_Full,
            Properties.Resources.zFileFormatsDemBIL_HeaderType_Endian,
        };
        /// <summary>
        /// Void value used until a header NODATA replaces it; the minimum and maximum span the
        /// whole float range.
        /// </summary>
        public const float NODATA_VALUE_DEFAULT = -32768.0f;
        public const float NODATA_VALUE_MINIMUM = System.Single.MinValue;
        public const float NODATA_VALUE_MAXIMUM = System.Single.MaxValue;
        /// <summary>
        /// Sample type used by LoadFile. GetProperties resets it to Short and then refines it from
        /// the header, and ImportDataType can change it again before loading.
        /// </summary>
        private EBILDataType m_eImportDataType;
        /// <summary>
        /// Upper-left coordinates taken from ULYMAP and ULXMAP, zero when absent; they are copied
        /// into GIS.Common.Latitude and Longitude.
        /// </summary>
        private double m_dImportLatitude;
        private double m_dImportLongitude;
        /// <summary>
        /// Cell sizes from XDIM and YDIM, zero when absent or when no header exists.
        /// </summary>
        private double m_dImportXResolution;
        private double m_dImportYResolution;
        /// <summary>
        /// Sample type and BYTEORDER spelling used by SaveFile and SaveHeaderFile.
        /// </summary>
        private EBILDataType m_eExportDataType;
        private EBILHeaderType m_eExportHeaderType;

        /// <summary>
        /// Sets the progress messages, the void value and the export defaults. The import type
        /// starts as UShort here, but GetProperties sets it to Short before reading a header.
        /// </summary>
        public BIL()
            : base()
        {
            m_zParseFileMessage = Properties.Resources.zFileFormatsDemBIL_Message_Parse;
            m_zLoadFileMessage = Properties.Resources.zFileFormatsDemBIL_Message_Load;
            m_zSaveFileMessage = Properties.Resources.zFileFormatsDemBIL_Message_Save;
            m_fVoidNodataValue = NODATA_VALUE_DEFAULT;
            m_eImportDataType = EBILDataType.UShort;
            m_dImportXResolution = 0.0;
            m_dImportYResolution = 0.0;
            m_eExportDataType = EBILDataType.UShort;
            m_eExportHeaderType = EBILHeaderType.Acronym;
        }

        /// <summary>
        /// LoadFile reads the field directly, so setting this after GetProperties changes how the
        /// samples are decoded.
        /// </summary>
        public EBILDataType ImportDataType
        {
            get { return m_eImportDataType; }
            set { m_eImportDataType = value; }
        }
        /// <summary>
        /// Read-only; only GetProperties changes the two resolution values.
        /// </summary>
        public double ImportXResolution
        {
            get { return m_dImportXResolution; }
        }
        public double ImportYResolution
        {
            get { return m_dImportYResolution; }
        }
        /// <summary>
        /// The export type decides both the NBITS, PIXELTYPE and SAMPLETYPE lines of the header and
        /// the encoding of the samples SaveFile writes.
        /// </summary>
        public EBILDataType ExportDataType
        {
            get { return m_eExportDataType; }
            set { m_eExportDataType = value; }
        }
        /// <summary>
        /// Only affects the BYTEORDER line of a written header; the sample bytes follow
        /// m_eExportByteOrder.
        /// </summary>
        public EBILHeaderType ExportHeaderType
        {
            get { return m_eExportHeaderType; }
            set { m_eExportHeaderType = value; }
        }

        // BIL:GetProperties
        //*************************************************************************
        ///	<summary>
        ///	Gets the import properties.
        ///	</summary>
        ///	<param name="zFilespec">
        ///	File to parse.
        ///	</param>
        ///	<returns>
        ///	Retuns true if success, false otherwise.
        ///	</returns>
        //*************************************************************************
        public override bool GetProperties(string zFilespec)
        {
            // dValue, iResult and zResult are reused across header searches. Each is an out
            // argument and so is assigned by every search; a value must be read right after the
            // search that produced it.
            double dValue;
            int iResult;
            string zResult;
            // Bytes per sample, 1, 2 or 4, set from NBITS or from the size inference; SAMPLETYPE
            // can replace it, and it feeds the final size check.
            int iDataSize;

            //*****************************************************************************
            // Pre-conditions
            //
            // Return if input file length is zero because things will break.
            long lLength = Filex.GetFileLength(zFilespec);
            // An empty file would give zero dimensions from the square guess below.
            if (lLength == 0)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_LengthIsZero);
                return false;
            }
            // Assume file is square and imply the dimensions from the file length.
            m_iWidth = (int)Math.Sqrt(lLength / 2);
            // With the assumed two bytes per sample, an 8,388,608-byte file gives sqrt(4,194,304)
            // = 2048, so 2048 by 2048. The cast truncates, so a size that is not a perfect square
            // rounds the side down.
            m_iLength = m_iWidth;

            //*****************************************************************************
            // Main
            //
            m_eImportByteOrder = Settings.Import.Dem.ByteOrder;
            // Short is the starting type, matching the two-byte samples of the square guess; NBITS
            // 16 keeps it, while 8 and 32 replace it.
            m_eImportDataType = EBILDataType.Short;
            // The length is kept for the size check made after the header is read.
            m_lImportFileLength = lLength;
            m_lFileOffset = 0;
            // The header flag, resolutions, coordinates and void value are reset so nothing from
            // an earlier parse carries over into this one.
            m_nImportDoesHeaderExist = false;
            m_dImportXResolution = 0.0;
            m_dImportYResolution = 0.0;
            m_dImportLatitude = 0.0;
            m_dImportLongitude = 0.0;
            m_fVoidNodataValue = NODATA_VALUE_DEFAULT;
            // Create the header, projection, and world file strings.
            m_zHeaderFilespec = Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.HDR));
            // The three sidecar paths share the data file's name with only the extension changed;
            // SaveFile builds them the same way.
            m_zProjectionFilespec = Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.PRJ));
            m_zWorldFilespec = Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.BLW));
            // Validate the header file, if it fails, then keep the N x N dimensions from file length.
            if (!FileKeyValuePair.Validate(m_zHeaderFilespec))
            {
                // A missing or invalid header is not an error. The cleared error and a true result
                // let the raw file load as an N by N Short raster with default scale and
                // geographic values.
                ErrorManager.ClearError();
                m_nImportDoesHeaderExist = false;
                FileScale.ScaleValues.Default();
                GIS.Common.Default();
                FileScale.ScaleValues.VoidValue = m_fVoidNodataValue;
                GIS.Common.VoidValue = m_fVoidNodataValue;
                GIS.Common.Width = m_iWidth;
                GIS.Common.Length = m_iLength;
                GIS.Common.SetBILProperties();
                GIS.Common.DEMFileFormat = GIS.Common.EDEMFileFormat.BIL;
                return true;
            }
            // From here on every failure sets an error and returns false, and nothing is copied
            // into GIS.Common until all checks have passed.
            m_nImportDoesHeaderExist = true;
            // Create the header file object.
            FileKeyValuePair cKeyValuePair = new FileKeyValuePair();
            // The header is read with white-space delimiters and the Upper case option; the
            // switches below compare against upper-case text only.
            if (!cKeyValuePair.Read(m_zHeaderFilespec, FileKeyValuePair.EDelimiter.WhiteSpace, FileKeyValuePair.ECase.Upper))
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_HeaderFileInvalid);
                return false;
            }
            // BYTEORDER must be present.
            if (!cKeyValuePair.Search("BYTEORDER", out zResult, String.Empty))
            {
                ErrorManager.SetError(Properties.Resources.zFileFormatsDemBIL_Error_ByteOrderMissing);
                return false;
            }
            // Three spellings are accepted for each order, the same three that SaveHeaderFile can
            // write; any other value fails the parse.
            switch (zResult)
            {
                case "I":
                case "INTEL":
                case "LSBFIRST":
                    m_eImportByteOrder = FileLayout.EByteOrder.Intel;
                    break;
                case "M":
                case "MOTOROLA":
                case "MSBFIRST":
                    m_eImportByteOrder = FileLayout.EByteOrder.Motorola;
                    break;
                default:
                    ErrorManager.SetError(Properties.Resources.zFileFormatsDemBIL_Error_ByteOrderInvalid);
                    return false;
            }
            // LAYOUT must be set to BIL if it is present.
            if (cKeyValuePair.Search("LAYOUT", out zResult, String.Empty))
            {
                // Unlike the byte-order switch, this comparison ignores case.
                if (!String.Equals(zResult, "BIL", System.StringComparison.OrdinalIgnoreCase))
                {
                    ErrorManager.SetError(Properties.Resources.zFileFormatsDemBIL_Error_LayoutInvalid);
                    return false;
                }
            }
            // NBANDS must be set to 1 if it is present.
            if (cKeyValuePair.Search("NBANDS", out iResult, 0))
            {
                // Only single-band rasters are read; a missing NBANDS is taken as one band.
                if (iResult != 1)
                {
                    ErrorManager.SetError(Properties.Resources.zFileFormatsDemBIL_Error_NbandsInvalid);
                    return false;
                }
            }
            // NBITS can be missing. If missing or not specified in a valid fashion,
            // the file size will be checked to imply bit size.
            cKeyValuePair.Search("NBITS", out iResult, 0);
            // iResult holds whatever the NBITS search wrote even when the key is missing. Any
            // value other than 8, 16 or 32 reaches the size inference below.
            if (iResult == 8)
            {
                iDataSize = 1;
                m_eImportDataType = EBILDataType.Byte;
            }
            else if (iResult == 16)
            {
                // Sixteen bits keeps the Short type set at the start.
                iDataSize = 2;
            }
            else if (iResult == 32)
            {
                iDataSize = 4;
                m_eImportDataType = EBILDataType.Single;
            }
            else
            {
                // The sample size is implied from NCOLS and NROWS in the header. A 2048 by 2048
                // raster with 16,777,216 bytes gives 4 bytes per sample. Integer division drops
                // any remainder, and any result other than 1, 2 or 4 fails the parse.
                int iCols;
                int iRows;
                cKeyValuePair.Search("NCOLS", out iCols, 0);
                cKeyValuePair.Search("NROWS", out iRows, 0);
                // Widening both factors to long keeps large rasters from overflowing int: 50,000
                // by 50,000 is 2,500,000,000 cells, above int.MaxValue.
                long lCells = (long)iCols * (long)iRows;
                // A zero or negative cell count, as when NCOLS or NROWS is missing, gives 0
                // instead of a division by zero, and 0 then fails the parse. The whole file length
                // is divided, SKIPBYTES included: 1,000 by 1,000 cells in 2,000,512 bytes still
                // gives 2.
                iResult = (lCells > 0) ? (int)(lLength / lCells) : 0;
                if (iResult == 1)
                {
                    iDataSize = 1;
                    m_eImportDataType = EBILDataType.Byte;
                }
                else if (iResult == 2)
                {
                    iDataSize = 2;
                }
                else if (iResult == 4)
                {
                    iDataSize = 4;
                    m_eImportDataType = EBILDataType.Single;
                }
                else
                {
                    ErrorManager.SetError(Properties.Resources.zFileFormatsDemBIL_Error_NbitsMissingOrInvalid);
                    return false;
                }
            }
            // NCOLS must be present.
            if (!cKeyValuePair.Search("NCOLS", out iResult, 0))
            {
                // NCOLS and NROWS are required here even though the size inference above treats
                // them as optional.
                ErrorManager.SetError(Properties.Resources.zFileFormatsDemBIL_Error_NcolsMissing);
                return false;
            }
            // The header width replaces the square guess made from the file length.
            m_iWidth = iResult;
            // NROWS must be present.
            if (!cKeyValuePair.Search("NROWS", out iResult, 0))
            {
                ErrorManager.SetError(Properties.Resources.zFileFormatsDemBIL_Error_NrowsMissing);
                return false;
            }
            // NROWS becomes the length, the row count LoadFile reads top to bottom.
            m_iLength = iResult;
            // If PIXELTYPE is available, uses the bit size to determine type.
            if (cKeyValuePair.Search("PIXELTYPE", out zResult, String.Empty))
            {
                // PIXELTYPE only chooses signed, unsigned or float for the size already found and
                // never changes iDataSize. Unknown values are handled as SIGNEDINT, and one byte
                // always gives Byte.
                switch (zResult)
                {
                    case "SIGNEDINT":
                    default:
                        if (iDataSize == 1)
                        {
                            m_eImportDataType = EBILDataType.Byte;
                        }
                        else if (iDataSize == 2)
                        {
                            m_eImportDataType = EBILDataType.Short;
                        }
                        else if (iDataSize == 4)
                        {
                            m_eImportDataType = EBILDataType.Single;
                        }
                        break;
                    case "UNSIGNEDINT":
                        if (iDataSize == 1)
                        {
                            m_eImportDataType = EBILDataType.Byte;
                        }
                        else if (iDataSize == 2)
                        {
                            m_eImportDataType = EBILDataType.UShort;
                        }
                        else if (iDataSize == 4)
                        {
                            m_eImportDataType = EBILDataType.USingle;
                        }
                        break;
                    case "FLOAT":
                    case "FLOATINGPOINT":
                        if (iDataSize == 1)
                        {
                            m_eImportDataType = EBILDataType.Byte;
                        }
                        else if (iDataSize == 2)
                        {
                            m_eImportDataType = EBILDataType.UShort;
                        }
                        else if (iDataSize == 4)
                        {
                            m_eImportDataType = EBILDataType.USingle;
                        }
                        break;
                }
            }
            // If SAMPLETYPE is available, the data type is known.
            if (cKeyValuePair.Search("SAMPLETYPE", out zResult, String.Empty))
            {
                // SAMPLETYPE is checked after PIXELTYPE, so when both are present it decides both
                // the type and iDataSize. An unknown value falls back to two-byte Short.
                switch (zResult)
                {
                    case "UNSIGNEDBYTE":
                        m_eImportDataType = EBILDataType.Byte;
                        iDataSize = 1;
                        break;
                    case "SIGNEDSHORT":
                        m_eImportDataType = EBILDataType.Short;
                        iDataSize = 2;
                        break;
                    case "UNSIGNEDSHORT":
                        m_eImportDataType = EBILDataType.UShort;
                        iDataSize = 2;
                        break;
                    case "SIGNEDSINGLE":
                        m_eImportDataType = EBILDataType.Single;
                        iDataSize = 4;
                        break;
                    case "UNSIGNEDSINGLE":
                        m_eImportDataType = EBILDataType.USingle;
                        iDataSize = 4;
                        break;
                    default:
                        m_eImportDataType = EBILDataType.Short;
                        iDataSize = 2;
                        break;
                }
            }
            // SKIPBYTES is optional.
            if (cKeyValuePair.Search("SKIPBYTES", out iResult, 0))
            {
                // Out-of-range offsets are reset to zero rather than failing the parse. With a
                // 1,000-byte file, SKIPBYTES 512 is kept, while -4 or 1,000 becomes 0.
                m_lFileOffset = iResult;
                if (m_lFileOffset < 0)
                {
                    m_lFileOffset = 0;
                }
                if (m_lFileOffset >= lLength)
                {
                    m_lFileOffset = 0;
                }
            }
            // ULXMAP is optional.
            if (cKeyValuePair.Search("ULXMAP", out dValue, 0.0))
            {
                // ULXMAP goes to the longitude field and ULYMAP to the latitude field.
                m_dImportLongitude = dValue;
            }
            // ULYMAP is optional.
            if (cKeyValuePair.Search("ULYMAP", out dValue, 0.0))
            {
                m_dImportLatitude = dValue;
            }
            // XDIM is optional.
            if (cKeyValuePair.Search("XDIM", out dValue, 0.0))
            {
                m_dImportXResolution = dValue;
            }
            // YDIM is optional.
            if (cKeyValuePair.Search("YDIM", out dValue, 0.0))
            {
                m_dImportYResolution = dValue;
            }
            // NODATA is optional.
            if (cKeyValuePair.Search("NODATA", out dValue, -32768.0))
            {
                // A positive NODATA is negated, so 9999 becomes -9999; zero and negative values
                // are kept as written.
                if (dValue > 0.0)
                {
                    dValue = -dValue;
                }
                m_fVoidNodataValue = (float)dValue;
            }
            // Validate the data.
            if (m_lFileOffset + (long)m_iWidth * (long)m_iLength * (long)iDataSize > m_lImportFileLength)
            {
                // The offset plus the full grid must fit in the file. SKIPBYTES 512 with 1,000 by
                // 1,000 two-byte samples needs 512 + 2,000,000 = 2,000,512 bytes. A shorter file
                // fails, while a longer one passes.
                ErrorManager.SetError(Properties.Resources.zFileFormatsDemBIL_Error_DimensionsInvalid);
                return false;
            }

            //*****************************************************************************
            // Get the file scale values and geographic values from the info structure.
            //
            FileScale.ScaleValues.Default();
            // GIS.Common and FileScale.ScaleValues are shared state read later by LoadFile and the
            // save methods. Both are reset to defaults before the parsed values go in, so values
            // from a previously opened file do not remain.
            GIS.Common.Default();
            GIS.Common.Latitude = m_dImportLatitude;
            GIS.Common.Longitude = m_dImportLongitude;
            GIS.Common.XResolution = m_dImportXResolution;
            GIS.Common.YResolution = m_dImportYResolution;
            // The vertical resolution is fixed at 1.0, since no header key read here supplies it.
            GIS.Common.HResolution = 1.0;
            FileScale.ScaleValues.VoidValue = m_fVoidNodataValue;
            GIS.Common.VoidValue = m_fVoidNodataValue;
            GIS.Common.Width = m_iWidth;
            GIS.Common.Length = m_iLength;
            if (Filex.FileExists(m_zProjectionFilespec))
            {
                // ParseBILPrj and ParseBILBlw are called whether or not the files exist; the flags
                // only record which files were found.
                m_nImportDoesProjectionExist = true;
            }
            GIS.Common.ParseBILPrj(m_zProjectionFilespec);
            if (Filex.FileExists(m_zWorldFilespec))
            {
                m_nImportDoesWorldExist = true;
            }
            GIS.Common.ParseBILBlw(m_zWorldFilespec);
            // The shared state is marked as coming from a BIL file, as on the headerless path
            // above.
            GIS.Common.SetBILProperties();
            GIS.Common.DEMFileFormat = GIS.Common.EDEMFileFormat.BIL;

            //*****************************************************************************
            // Log the event and return.
            //
            DataLog.Write(
                DataLog.EEventLevel.Information,
                DataLog.EEventID.Information_General,
                MethodBase.GetCurrentMethod(),
                Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemBIL_EventLog_GetPropertiesSuccessful, zFilespec));
            return true;
        }

        // BIL:ShowImportDialog
        //*************************************************************************
        ///	<summary>
        ///	Shows the import file format options dialog.
        ///	</summary>
        ///	<param name="zFilespec">
        ///	File specification.
        ///	</param>
        ///	<returns>
        ///	Returns true if successful, false otherwise.
        ///	</returns>
        //*************************************************************************
        public bool ShowImportDialog(string zFilespec)
        {
            // Only a Cancel result returns false; every other dialog result counts as accepted.
            using (xformImportBIL cDialog = new xformImportBIL(this, zFilespec))
            {
                if (cDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        // BIL:ShowExportDialog
        //*************************************************************************
        ///	<summary>
        ///	Shows the export file format options dialog.
        ///	</summary>
        ///	<param name="zFilespec">
        ///	File specification.
        ///	</param>
        ///	<param name="cDatamap">
        ///	datamap to export.
        ///	</param>
        ///	<returns>
        ///	Returns true of successful, false otherwise.
        ///	</returns>
        //*************************************************************************
        public bool ShowExportDialog(string zFilespec, Datamap cDatamap)
        {
            // Only Cancel stops the export; the dialog receives the datamap along with this object
            // and the path.
            using (xformExportBIL cDialog = new xformExportBIL(this, zFilespec, cDatamap))
            {
                if (cDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        // BIL:Export
        //*************************************************************************
        ///	<summary>
        ///	Exports datamap to DEM file.
        ///	</summary>
        ///	<param name="zFilespec">
        ///	Export filespec.
        ///	</param>
        ///	<param name="cDatamap">
        ///	datamap being exported.
        ///	</param>
        ///	<returns>
        ///	Returns true if successful, false otherwise.
        ///	</returns>
        //*************************************************************************
        public bool Export(string zFilespec, Datamap cDatamap, Colorset cColorset)
        {
            // Export has two steps: the options dialog, then a progress dialog in SaveFile mode
            // given this object, the path, datamap and colorset. Cancelling the options skips the
            // write entirely.
            if (!ShowExportDialog(zFilespec, cDatamap))
            {
                return false;
            }
            // This will execute the chain of responsibility to save the datamap into the file.
            using (xformFileProgress cDialog = new xformFileProgress())
            {
                cDialog.dlgMode = xformFileProgress.EMode.SaveFile;
                cDialog.dlgBFileFormat = this;
                cDialog.dlgFilespec = zFilespec;
                cDialog.dlgDatamap = cDatamap;
                cDialog.dlgColorset = cColorset;
                // Only an OK result counts as success, whereas the import parse step fails only on
                // Abort.
                if (cDialog.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }
            return false;
        }

        // BIL:Import ******************************************************
        /// <summary>
        /// Imports DEM file and loads it into the designated datamap.
        /// </summary>
        /// <param name="zFilespec">
        /// File to import.
        /// </param>
        /// <param name="cDatamap">
        /// Datamap to contain DEM file.
        /// </param>
        /// <returns>
        /// Returns true if successful, false otherwise.
        /// </returns>
        public bool Import(string zFilespec, Datamap cDatamap)
        {
            // This will execute the chain of responsibility to parse the file.
            using (xformFileProgress cDialog = new xformFileProgress())
            {
                // Import runs in a fixed order: parse, check dimensions, options dialog, allocate,
                // load. The dimensions must be known before the datamap is allocated, and
                // allocation must come before the load step fills it.
                cDialog.dlgMode = xformFileProgress.EMode.ParseFile;
                cDialog.dlgBFileFormat = this;
                cDialog.dlgFilespec = zFilespec;
                // Only Abort fails the parse step; other results, Cancel included, go on to the
                // dimension check.
                if (cDialog.ShowDialog() == DialogResult.Abort)
                {
                    return false;
                }
            }
            // Validate the dimensions of the parsed file.
            if (!Dimensions.ValidateDimensions(Width, Length))
            {
                // Width and Length here are the dimensions left by the parse step.
                return false;
            }
            // Ask the user to change the file properties for BIL file format here.
            if (!ShowImportDialog(zFilespec))
            {
                // Cancelling the options dialog stops the import before any memory is allocated.
                return false;
            }
            // Allocate the datamap.
            if (!cDatamap.Allocate(Width, Length))
            {
                // A failed allocation is reported to the user in a message box rather than through
                // ErrorManager.
                DevExpressx.MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
                return false;
            }
            // This will execute the chain of responsibility to load the file into the datamap and update the screen.
            using (xformFileProgress cDialog = new xformFileProgress())
            {
                // The load dialog is given the datamap just allocated; only an OK result returns
                // true.
                cDialog.dlgMode = xformFileProgress.EMode.LoadFile;
                cDialog.dlgBFileFormat = this;
                cDialog.dlgFilespec = zFilespec;
                cDialog.dlgDatamap = cDatamap;
                if (cDialog.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }
            return false;
        }

        // BIL:LoadFile ****************************************************
        /// <summary>
        /// Loads BIL file into the designated datamap.
        /// </summary>
        /// <param name="zFilespec">
        /// File to load.
        /// </param>
        /// <param name="cDatamap">
        /// Datamap to contain DEM file.
        /// </param>
        /// <param name="cBackgroundWorker">
        /// Progress bar display page for load file operation.
        /// </param>
        /// <returns>
        /// Returns true if successful, false otherwise.
        /// </returns>
        public override bool LoadFile(string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            //*****************************************************************************
            // Pre-conditions section
            //
            if (String.IsNullOrEmpty(zFilespec))
            {
                // A missing path or an empty datamap returns false without setting an error.
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            //*****************************************************************************
            // Main section
            //
            FileStream cFileStream = null;

            try
            {
                // Opened read-only with FileShare.Read, so other readers can hold the file open at
                // the same time.
                cFileStream = new FileStream(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (BinaryReader cBinaryReader = new BinaryReader(cFileStream, Encoding.ASCII))
                {
                    // Disposing the BinaryReader closes the stream it owns, so the local is
                    // cleared to keep the finally block from disposing it again. The finally block
                    // only disposes the stream if the reader constructor throws.
                    cFileStream = null;
                    // A new stream starts at byte zero; a positive offset moves past the SKIPBYTES
                    // leading bytes.
                    if (m_lFileOffset > 0)
                    {
                        cBinaryReader.BaseStream.Position = m_lFileOffset;
                    }
                    // Rows are read left to right and top to bottom using the byte order and data
                    // type left by GetProperties or the properties.
                    cDatamap.LoadBinaryFile(cBinaryReader, m_eImportByteOrder, ConvertDataTypeEnumToFileLayoutDataType(m_eImportDataType), FileLayout.EOrientation.LeftRightTopBottom, cBackgroundWorker);
                }
                // GetFileScaleValues is called after the samples are loaded and before any void
                // fill or normalization.
                GIS.Common.GetFileScaleValues();
                // Raw mode keeps the values as read, skipping both void filling and normalization.
                if (!m_nDoRawFileMode)
                {
                    // Void fill the data.
                    if (m_nDoVoidFill)
                    {
                        VoidFill cVoidFill = new VoidFill();
                        // Void filling runs before Normalize, so filled cells take part in the
                        // normalization.
                        cVoidFill.Execute(cDatamap, m_eVoidFillType, m_fVoidNodataValue, 0.0f, m_zVoidProxyFilespec);
                    }
                    // Fit the imported file begin and end points to local minimum and maximum point.
                    cDatamap.Normalize();
                }
                DataLog.Write(
                    DataLog.EEventLevel.Information,
                    DataLog.EEventID.Information_General,
                    MethodBase.GetCurrentMethod(),
                    Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemBIL_EventLog_LoadFileSuccessful, zFilespec));
                return true;
            }
            catch (System.Exception exception)
            {
                // Any exception from opening or reading is recorded through ErrorManager and
                // reported as false.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, exception);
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

        // BIL:SaveFile ****************************************************
        /// <summary>
        /// Saves datamap into this file format and specified file name.
        /// </summary>
        /// <param name="zFilespec">
        /// File to save datamap to.
        /// </param>
        /// <param name="cDatamap">
        /// Datamap to save.
        /// </param>
        /// <param name="cBackgroundWorker">
        /// Progress bar display pae for save file operation.
        /// </param>
        /// <returns>
        /// Returns true if successful, false otherwise.
        /// </returns>
        public override bool SaveFile(string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker)
        {
            //*****************************************************************************
            // Pre-conditions section
            //
            if (String.IsNullOrEmpty(zFilespec))
            {
                // A missing path or an empty datamap returns false without setting an error.
                return false;
            }
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }
            // The sidecar paths are rebuilt from the export path, replacing those that
            // GetProperties set for the imported file.
            m_zHeaderFilespec = Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.HDR));
            m_zProjectionFilespec = Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.PRJ));
            m_zWorldFilespec = Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.BLW));
            // The header, projection and world files are written only when header writing is on. A
            // header failure stops the save before the data file is touched. Projection or world
            // failures are only recorded through ErrorManager, and the save continues.
            if (m_nExportDoWriteHeader)
            {
                // The header records the same offset and data type the data file is written with
                // below, so GetProperties reads the saved file back the same way.
                if (!SaveHeaderFile(m_zHeaderFilespec, cDatamap.Width, cDatamap.Length, m_eExportByteOrder, m_eExportDataType, m_lFileOffset))
                {
                    return false;
                }
                SaveProjectFile(m_zProjectionFilespec);
                SaveWorldFile(m_zWorldFilespec);
            }
            //*****************************************************************************
            // The binary file backup need only be created once
            //
            if (!Filex.CreateFileBackup(zFilespec))
            {
                // A failed backup stops the save before the existing data file is truncated.
                return false;
            }

            //*****************************************************************************
            // Main section
            //
            FileStream cFileStream = null;

            try
            {
                // FileMode.Create truncates an existing file, which is why the backup is made
                // first.
                cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (BinaryWriter cBinaryWriter = new BinaryWriter(cFileStream, Encoding.ASCII))
                {
                    // The writer now owns and closes the stream, so the local is cleared as in
                    // LoadFile.
                    cFileStream = null;
                    if (m_lFileOffset > 0)
                    {
                        // Padding fills the first m_lFileOffset bytes, so the samples start where
                        // the SKIPBYTES line says they do.
                        Binary.WritePadding(cBinaryWriter, m_lFileOffset);
                    }
                    // Rows are written in the same orientation LoadFile reads, so a saved file
                    // loads back in the same layout.
                    cDatamap.SaveBinaryFile(cBinaryWriter, m_eExportByteOrder, ConvertDataTypeEnumToFileLayoutDataType(m_eExportDataType), m_eExportFileScale, FileLayout.EOrientation.LeftRightTopBottom, cBackgroundWorker);
                    if (BackgroundWorkerx.CancellationPending(cBackgroundWorker))
                    {
                        // A cancelled save closes the writer to release the file before the
                        // partial data file is deleted. The header, projection and world files
                        // written earlier are left in place.
                        cBinaryWriter.Close();
                        File.Delete(zFilespec);
                        return false;
                    }
                    cBinaryWriter.Flush();
                }
                DataLog.Write(
                    DataLog.EEventLevel.Information,
                    DataLog.EEventID.Information_General,
                    MethodBase.GetCurrentMethod(),
                    Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemBIL_EventLog_SaveFileSuccessful, zFilespec));
                return true;
            }
            catch (Exception exception)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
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

        // BIL:SaveHeaderFile **********************************************
        /// <summary>
        /// Saves BIL header file.
        /// </summary>
        /// <param name="zFilespec">
        /// File to save datamap to.
        /// </param>
        /// <param name="iWidth">
        /// Width in pixels.
        /// </param>
        /// <param name="iHeight">
        /// Height in pixels.
        /// </param>
        /// <param name="eByteOrder">
        /// Byte order of BIL file.
        /// </param>
        /// <param name="eBILDataType">
        /// Data type of BIL file.
        /// </param>
        /// <returns>
        /// Returns true if successful, false otherwise.
        /// </returns>
        public bool SaveHeaderFile(string zFilespec, int iWidth, int iHeight, FileLayout.EByteOrder eByteOrder, EBILDataType eBILDataType, long lFileOffset)
        {
            // The header is ASCII text with one key and value per line, padded with spaces so the
            // values line up; GetProperties reads it back with white-space delimiters.
            FileStream cFileStream = null;

            //*****************************************************************************
            // The binary file backup need only be created once
            //
            if (!Filex.CreateFileBackup(zFilespec))
            {
                // The existing header is backed up before FileMode.Create truncates it; a failed
                // backup returns false.
                return false;
            }

            try
            {
                cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (StreamWriter cStreamWriter = new StreamWriter(cFileStream, Encoding.ASCII))
                {
                    cFileStream = null;
                    // Any byte order other than Intel is written with a Motorola spelling, and the
                    // spelling comes from m_eExportHeaderType rather than a parameter.
                    if (eByteOrder == FileLayout.EByteOrder.Intel)
                    {
                        if (m_eExportHeaderType == EBILHeaderType.Acronym)
                        {
                            cStreamWriter.WriteLine("BYTEORDER    I");
                        }
                        else if (m_eExportHeaderType == EBILHeaderType.Full)
                        {
                            cStreamWriter.WriteLine("BYTEORDER    INTEL");
                        }
                        else
                        {
                            cStreamWriter.WriteLine("BYTEORDER    LSBFIRST");
                        }
                    }
                    else
                    {
                        if (m_eExportHeaderType == EBILHeaderType.Acronym)
                        {
                            cStreamWriter.WriteLine("BYTEORDER    M");
                        }
                        else if (m_eExportHeaderType == EBILHeaderType.Full)
                        {
                            cStreamWriter.WriteLine("BYTEORDER    MOTOROLA");
                        }
                        else
                        {
                            cStreamWriter.WriteLine("BYTEORDER    MSBFIRST");
                        }
                    }
                    cStreamWriter.WriteLine("LAYOUT       BIL");
                    cStreamWriter.WriteLine("NBANDS       1");
                    // The bit count follows the type's size: Short and UShort give 16, and both
                    // float types give 32. An unrecognised type writes 16.
                    switch (eBILDataType)
                    {
                        case EBILDataType.Byte:
                            cStreamWriter.WriteLine("NBITS         8");
                            break;
                        case EBILDataType.Short:
                        case EBILDataType.UShort:
                        default:
                            cStreamWriter.WriteLine("NBITS        16");
                            break;
                        case EBILDataType.Single:
                        case EBILDataType.USingle:
                            cStreamWriter.WriteLine("NBITS        32");
                            break;
                    }
                    // The width goes to NCOLS and the height to NROWS, the same pairing
                    // GetProperties uses for m_iWidth and m_iLength.
                    cStreamWriter.WriteLine("NCOLS        " + Convert.ToString(iWidth));
                    cStreamWriter.WriteLine("NROWS        " + Convert.ToString(iHeight));
                    // SAMPLETYPE names the exact type, and GetProperties lets it override NBITS
                    // and PIXELTYPE, so a file read back regains the type it was saved with. Byte
                    // writes no PIXELTYPE line, and an unrecognised type is written as UShort.
                    switch (eBILDataType)
                    {
                        case EBILDataType.Byte:
                            cStreamWriter.WriteLine("SAMPLETYPE   UNSIGNEDBYTE");
                            break;
                        case EBILDataType.Short:
                            cStreamWriter.WriteLine("PIXELTYPE    SIGNEDINT");
                            cStreamWriter.WriteLine("SAMPLETYPE   SIGNEDSHORT");
                            break;
                        default:
                        case EBILDataType.UShort:
                            cStreamWriter.WriteLine("PIXELTYPE    UNSIGNEDINT");
                            cStreamWriter.WriteLine("SAMPLETYPE   UNSIGNEDSHORT");
                            break;
                        case EBILDataType.Single:
                            cStreamWriter.WriteLine("PIXELTYPE    FLOAT");
                            cStreamWriter.WriteLine("SAMPLETYPE   SIGNEDSINGLE");
                            break;
                        case EBILDataType.USingle:
                            cStreamWriter.WriteLine("PIXELTYPE    FLOAT");
                            cStreamWriter.WriteLine("SAMPLETYPE   UNSIGNEDSINGLE");
                            break;
                    }
                    // The numbers are written with the invariant culture, so the decimal separator
                    // is always a point.
                    cStreamWriter.WriteLine("SKIPBYTES    " + Convert.ToString(lFileOffset));
                    // Georeferencing is taken from GIS.Common rather than from the fields
                    // GetProperties filled, so the header shows whatever that shared state holds
                    // at save time.
                    cStreamWriter.WriteLine("ULXMAP       " + Convert.ToString(GIS.Common.Longitude, CultureInfo.InvariantCulture));
                    cStreamWriter.WriteLine("ULYMAP       " + Convert.ToString(GIS.Common.Latitude, CultureInfo.InvariantCulture));
                    cStreamWriter.WriteLine("XDIM         " + Convert.ToString(GIS.Common.XResolution, CultureInfo.InvariantCulture));
                    cStreamWriter.WriteLine("YDIM         " + Convert.ToString(GIS.Common.YResolution, CultureInfo.InvariantCulture));
                    // NODATA comes from GIS.Common.VoidValue, not m_fVoidNodataValue. A positive
                    // value written here, such as 9999, is read back by GetProperties as -9999.
                    cStreamWriter.WriteLine("NODATA       " + Convert.ToString(GIS.Common.VoidValue, CultureInfo.InvariantCulture));
                    cStreamWriter.Flush();
                }
                DataLog.Write(
                    DataLog.EEventLevel.Information,
                    DataLog.EEventID.Information_General,
                    MethodBase.GetCurrentMethod(),
                    Stringx.JoinWithSpace(Properties.Resources.zFileFormatsDemBIL_EventLog_SaveHeaderSuccessful, zFilespec));
                return true;
            }
            catch (Exception exception)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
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

        // BIL:SaveProjectFile *********************************************
        /// <summary>
        /// Saves BIL projection file.
        /// </summary>
        /// <param name="zFilespec">
        /// File to save datamap to.
        /// </param>

        private void SaveProjectFile(string zFilespec)
        {
            // Writes the projection file as key-value lines from GIS.Common, with both shifts
            // fixed at zero. It returns nothing, so a failed write only sets an error in
            // ErrorManager and SaveFile carries on.
            FileStream cFileStream = null;

            //*****************************************************************************
            // The binary file backup need only be created once
            //
            if (!Filex.CreateFileBackup(zFilespec))
            {
                return;
            }

            try
            {
                cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (StreamWriter cStreamWriter = new StreamWriter(cFileStream, Encoding.ASCII))
                {
                    // The writer now owns and closes the stream, so the local is cleared before
                    // the finally block runs.
                    cFileStream = null;
                    cStreamWriter.WriteLine("PROJECTION    " + GIS.Common.Projection);
                    cStreamWriter.WriteLine("DATUM         " + GIS.Common.Datum);
                    cStreamWriter.WriteLine("ZUNITS        " + GIS.Common.ZUnits);
                    cStreamWriter.WriteLine("UNITS         " + GIS.Common.Units);
                    cStreamWriter.WriteLine("SPHEROID      " + GIS.Common.Spheroid);
                    cStreamWriter.WriteLine("XSHIFT        0.0000000000");
                    cStreamWriter.WriteLine("YSHIFT        0.0000000000");
                    cStreamWriter.Flush();
                }
            }
            catch (Exception exception)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
                return;
            }
            finally
            {
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }

        // BIL:SaveWorldFile ***********************************************
        /// <summary>
        /// Saves BIL world file.
        /// </summary>
        /// <param name="zFilespec">
        /// File to save datamap to.
        /// </param>
        private void SaveWorldFile(string zFilespec)
        {
            // Writes a six-line world file: x cell size, two zero rotation terms, the negated y
            // cell size, then the upper-left longitude and latitude. The invariant culture keeps a
            // point as the decimal separator.
            FileStream cFileStream = null;
            double dYResolution;

            //*****************************************************************************
            // The binary file backup need only be created once
            //
            if (!Filex.CreateFileBackup(zFilespec))
            {
                return;
            }

            try
            {
                cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (StreamWriter cStreamWriter = new StreamWriter(cFileStream, Encoding.ASCII))
                {
                    cFileStream = null;
                    dYResolution = GIS.Common.YResolution;
                    // World files give the y step as negative for rows running top to bottom, so a
                    // YResolution of 0.000833 is written as -0.000833.
                    dYResolution = -dYResolution;
                    cStreamWriter.WriteLine(GIS.Common.XResolution.ToString(CultureInfo.InvariantCulture));
                    cStreamWriter.WriteLine("0.0000000000000");
                    cStreamWriter.WriteLine("0.0000000000000");
                    cStreamWriter.WriteLine(dYResolution.ToString(CultureInfo.InvariantCulture));
                    // Longitude is written before latitude because the world file lists the
                    // upper-left x before the y.
                    cStreamWriter.WriteLine(GIS.Common.Longitude.ToString(CultureInfo.InvariantCulture));
                    cStreamWriter.WriteLine(GIS.Common.Latitude.ToString(CultureInfo.InvariantCulture));
                    cStreamWriter.Flush();
                }
            }
            catch (Exception exception)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, exception);
                return;
            }
            finally
            {
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }

        // BIL:ConvertDataTypeEnumToFileLayoutDataType *********************
        /// <summary>
        /// Converts a BIL data type to the matching file layout data type.
        /// </summary>
        /// <param name="eBILDataType">
        /// BIL data type to convert.
        /// </param>
        /// <returns>
        /// Returns the file layout data type.
        /// </returns>
        private FileLayout.EDataType ConvertDataTypeEnumToFileLayoutDataType(EBILDataType eBILDataType)
        {
            // Maps each BIL type to the FileLayout type of the same name. A value outside the enum
            // takes the default label shared with USingle.
            FileLayout.EDataType eFileLayoutDataType;

            switch (eBILDataType)
            {
                case EBILDataType.Byte:
                    eFileLayoutDataType = FileLayout.EDataType.Byte;
                    break;
                case EBILDataType.Short:
                    eFileLayoutDataType = FileLayout.EDataType.Short;
                    break;
                case EBILDataType.UShort:
                    eFileLayoutDataType = FileLayout.EDataType.UShort;
                    break;
                case EBILDataType.Single:
                    eFileLayoutDataType = FileLayout.EDataType.Single;
                    break;
                case EBILDataType.USingle:
                default:
                    eFileLayoutDataType = FileLayout.EDataType.USingle;
                    break;
            }
            return eFileLayoutDataType;
        }
    }
}
