using System;
using System.Globalization;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;



using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GIS;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Modifier;
using Convert = System.Convert;

namespace QUAMERA.HMES.FileFormats.Dem
{
    // ------------------------
    // GTOPO.cs
    // ------------------------
    //
    //***************************************************************************************
    //
    // GTOPO
    //
    //   This is the GTOPO file format.
    //
    //   File Format Interpretation:
    //
    //     The GTOPO file format consists of a header and an elevation file.
    //     The header file is identified by its '.HDR' extension.  It contains
    //     several keyword-value pairs, each on its own line of the header file.
    //     The elevation file contains binary elevation height-field values, the
    //     format of which is determined by the keyword-value pairs of the header file.
    //
    //   Keyword-Value Pairs:
    //     The following is a description of the valid keyword-value pairs of the
    //     GTOPO file format that are interpreted by this module.
    //
    //     BYTEORDER   The endianness of the byte organization of each elevation height-field
    //                 value.  For example, a WORD is composed of 2 bytes.  The byte order
    //                 is the order in which the 2 bytes are stored in the file.  The byte
    //                 order can be Intel(I) or Motorola(M).  See Endianness section below
    //                 for more information.
    //
    //     LAYOUT      The layout in which the elevation height-field values are organized.
    //                 Only Band Interleaved by Line (BIL) is accepted.
    //
    //     NBANDS      The number of bands of the elevation height-field.  The ability to
    //                 have multiband height-field layouts is unsupported, so this value
    //                 should always be 1.
    //
    //     NBITS       The number of bits of each elevation height-field value.  It can be
    //                 8 (BYTE), 16 (SHORT/WORD), or 32 (SINGLE/USINGLE).
    //                 If there is no NBITS keyword, the number of bits can be determined
    //                 from the size of the elevation file.  For example, if the height-field
    //                 size is 512x512x2, then the number of bits is 16.
    //
    //     NCOLS       The number of columns of the elevation height-field data.
    //
    //     NROWS       The number of rows of the elevation height-field data.
    //
    //     SKIPBYTES   The number of bytes to skip from the start of the file.  This skipped header can
    //                 be used to store proprietary meta data in the file, that should be ignored by the
    //                 the GIS.
    //
    //     PIXELTYPE   The base data type of the elevation height-field data.  It can be SIGNEDINT if the
    //                 elevation height-field data is signed values, or UNSIGNEDINT if the elevation
    //                 height-field data is unsigned values.  This value is an alternative to how the
    //                 base data type is represented when using the SAMPLETYPE keyword.
    //
    //     SAMPLETYPE  The elevation height-field value type.  It can be UNSIGNEDBYTE (8 bit integer),
    //                 SIGNEDSHORT (16 bit signed short), UNSIGNEDSHORT (16 bit unsigned short),
    //              SIGNEDSINGLE (32 bit signed single), UNSIGNEDSINGLE (32 bit unsigned single).
    //              This value will overload the base data type value as represented by the PIXELTYPE
    //              keyword.  If there is no SAMPLETYPE keyword, then the PIXELTYPE keyword and NBITS
    //              keyword are used to determine the elevation height-field value type.
    //
    //     ULXMAP      The longitude of the upper-left corner of the top-left elevation field value.
    //
    //     ULYMAP      The latitude of the upper-left corner of the top-left elevation field value.
    //
    //     XDIM        The resolution delta in longitude direction between each elevation height-field value.
    //
    //     YDIM        The resolution delta in latitude direction between each elevation height-field value.
    //
    //   Endianness:
    //     Bytes can be stored in the elevation file in two different orders:
    //       Intel i386 format (Least Significant Byte first).
    //       Motorola 68000 format (Most Significant Byte first).
    //
    //   File Export:
    //     Export to this file format is supported, but not with all available options.
    //     The following options are not supported for file exports, and will force
    //     the file to be exported in the following way:
    //
    //     Layout - Only Band Interleaved by Line (BIL), left-to-right row format (LR) format is supported.
    //     NBANDS - No multiple band heightfield layouts are supported.  NBANDS will be 1.
    //
    // GTOPO Specification:
    // 
    // http://edcdaac.usgs.gov/gtopo30/gtopo30.html
    //
    internal class GTOPO : BFileFormatBinaryHeader
    {
        //
        //public constants
        public const float               NODATA_VALUE_DEFAULT  = -9999.0F;
        /// <summary>
        /// Any float value is accepted as a void value. The range excludes only infinities and NaN.
        /// </summary>
        public const float               NODATA_VALUE_MINIMUM  = -float.MaxValue;
        public const float               NODATA_VALUE_MAXIMUM  =  float.MaxValue;

        //GTOPO Data Types
        public enum                      EGTOPODataType
        {
            /// <summary>
            /// The numeric values are used as indexes into GTOPODataTypeList, so the two must stay
            /// in the same order.
            /// </summary>
            Byte   = 0,
            Short  = Byte   + 1,
            UShort = Short  + 1,
            Single = UShort + 1,
            USingle = Single + 1
            
        }

        public const EGTOPODataType      GTOPODATATYPE_MINIMUM = EGTOPODataType.Byte;
        public const EGTOPODataType      GTOPODATATYPE_MAXIMUM = EGTOPODataType.USingle;
        public const EGTOPODataType      GTOPODATATYPE_DEFAULT = EGTOPODataType.Short;
        public const int                 GTOPODATATYPE_COUNT   = 5;
        
        /// <summary>
        /// The order must match EGTOPODataType, from Byte through USingle, with five entries as
        /// GTOPODATATYPE_COUNT states.
        /// </summary>
        public static   string[]         GTOPODataTypeList = new string[]        // Creates a string array
        {
            Properties.Resources.zFileLayout_DataType_Byte,
            Properties.Resources.zFileLayout_DataType_Short,
            Properties.Resources.zFileLayout_DataType_UShort,
            Properties.Resources.zFileLayout_DataType_Single,
            Properties.Resources.zFileLayout_DataType_USingle
        };

        //GTOPO Header Types
        public enum                      EGTOPOHeaderType
            {
                Acronym = 0,
                Full    = Acronym + 1,
                Endian  = Full    + 1
            }

        public const EGTOPOHeaderType    GTOPOHEADERTYPE_MINIMUM = EGTOPOHeaderType.Acronym;
        public const EGTOPOHeaderType    GTOPOHEADERTYPE_MAXIMUM = EGTOPOHeaderType.Endian;
        public const EGTOPOHeaderType    GTOPOHEADERTYPE_DEFAULT = GTOPOHEADERTYPE_MINIMUM;
        /// <summary>
        /// This evaluates to 3 while Acronym through Endian stay consecutive.
        /// </summary>
        public const int                 GTOPOHEADERTYPE_COUNT   = GTOPOHEADERTYPE_MAXIMUM - GTOPOHEADERTYPE_MINIMUM + 1;

        /// <summary>
        /// The order must match EGTOPOHeaderType: Acronym, Full, Endian.
        /// </summary>
        public static   string[]         GTOPOHeaderTypeList = new string[]      // Creates a string array
        {
            Properties.Resources.zFileFormatsDemBIL_HeaderType_Acronym,
            Properties.Resources.zFileFormatsDemBIL_HeaderType_Full,
            Properties.Resources.zFileFormatsDemBIL_HeaderType_Endian
        };

        //
        //private member variables for interface support
        private EGTOPODataType           m_eImportDataType;

        private double                   m_dImportULXMAP;
        private double                   m_dImportULYMAP;
        private double                   m_dImportXDIM;
        private double                   m_dImportYDIM;

        private EGTOPODataType           m_eExportDataType;
        private EGTOPOHeaderType         m_eExportHeaderType;

        public GTOPO( )
        {
            m_zParseFileMessage     = Properties.Resources.zFileFormatsDemGTOPO_Message_Parse;
            m_zLoadFileMessage      = Properties.Resources.zFileFormatsDemGTOPO_Message_Load;
            m_zSaveFileMessage      = Properties.Resources.zFileFormatsDemGTOPO_Message_Save;

            m_eImportDataType       = EGTOPODataType.Short;
            m_dImportXDIM           = 0.0; 
            m_dImportYDIM           = 0.0;

            m_fVoidNodataValue      = NODATA_VALUE_DEFAULT;

            // By default exports write big-endian 16-bit signed samples with a header that uses
            // the acronym spellings.
            m_eExportByteOrder      = FileLayout.EByteOrder.Motorola;
            m_eExportDataType       = EGTOPODataType.Short;
            m_eExportFileScale      = FileScale.Common.EFileScale.Normal;
            m_eExportHeaderType     = EGTOPOHeaderType.Acronym;
            }

        public EGTOPODataType ImportDataType
        {
            get { return m_eImportDataType; }
            set { m_eImportDataType = value; }
        }

        public double ImportXResolution
        {
            get { return m_dImportXDIM; }

        }

        public double ImportYResolution
        {
            get { return m_dImportYDIM; }
        }

        public EGTOPODataType ExportDataType
        {
            get { return m_eExportDataType; }
            set { m_eExportDataType = value; }
        }

        public EGTOPOHeaderType ExportHeaderType
        {
            get { return m_eExportHeaderType; }
            set { m_eExportHeaderType = value; }
        }

        /// <summary>
        /// Interface member for determining the GTOPO file formats properties
        /// This can be used to determine if a the property values read from a file
        /// are semantically correct versus the owner expectation of what those
        /// values should be.
        /// </summary>
        /// <param name="zFilespec">Specification of the file for which the properties are determined</param>
        /// <returns>true - if successful, false if not successful</returns>
        public override bool GetProperties( string zFilespec )
            {
            //
            //locals
            double                dValue               = 0;
            int                   iValue               = 0;
            string                zValue               = string.Empty;
            int                   iSampleTypeDataSize  = 0;

            //
            //determine the length of the input file
            long lFileLength = Filex.GetFileLength( zFilespec );

            //
            //ensure file contains something
            if ( lFileLength == 0 )
                {
                // An empty file is rejected before anything else. This also keeps the square guess
                // below from being zero for that case.
                ErrorManager.SetError( Properties.Resources.z_File_Error_LengthIsZero );
                return false;
                }

            //
            //determine the file size and guess at square dimensions
            m_iWidth      = ( int ) Math.Sqrt( lFileLength / 2 );  //16-bit file
            m_iLength     = m_iWidth;

            //
            //establish defaults
            m_eImportByteOrder                   = Settings.Import.Dem.ByteOrder;
            m_eImportDataType                    = EGTOPODataType.Short;
            m_lImportFileLength                  = lFileLength;
            m_lFileOffset                        = 0;
            m_nImportDoesHeaderExist             = false;
            m_dImportXDIM                        = 0;
            m_dImportYDIM                        = 0;
            m_fVoidNodataValue                   = NODATA_VALUE_DEFAULT;

            //
            //check to see if a header file exists
            m_zHeaderFilespec     = FileSystem.Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.HDR));
            m_zProjectionFilespec = FileSystem.Extension.Change(zFilespec, FileFilter.FileTypeExtension(FileFilter.EFileType.PRJ));

            // Without a valid header file the method still succeeds. It keeps the square 16-bit
            // guess, the Short type and the byte order from settings, and it leaves the GIS values
            // untouched.
            if ( !FileKeyValuePair.Validate( m_zHeaderFilespec ) )
                {
                //
                // if no header file, clear error, use properties already computed
                ErrorManager.ClearError( );
                m_nImportDoesHeaderExist     = false;
                return true;
                }

            //         
            //Survived above test, so presume file exists          
            m_nImportDoesHeaderExist             = true;

            //
            //create and load an Acronym-Value container
            FileKeyValuePair cAcronymValue = new();
            // Keys and values are read upper-cased. That is why the byte order, PIXELTYPE and
            // SAMPLETYPE switches can compare against upper-case literals only.
            if ( !cAcronymValue.Read( m_zHeaderFilespec, FileKeyValuePair.EDelimiter.WhiteSpace, FileKeyValuePair.ECase.Upper ) )
                {
                //
                //insert header file invalid error message
                ErrorManager.SetError( Properties.Resources.z_File_Error_HeaderFileInvalid );
                return false;
                }

            //
            //search for byte order value
            if ( !cAcronymValue.Search( "BYTEORDER", out zValue, string.Empty ) )
                {
                ErrorManager.SetError( Properties.Resources.zFileFormatsDemBIL_Error_ByteOrderMissing );
                return false;
                }

            //
            //translate byte order for this header file
            switch ( zValue )
                {
                case "I":
                case "INTEL":
                case "LSBFIRST":
                    m_eImportByteOrder   = FileLayout.EByteOrder.Intel;
                    break;
                case "M":
                case "MOTOROLA":
                case "MSBFIRST":
                    m_eImportByteOrder = FileLayout.EByteOrder.Motorola;
                    break;
                default:
                    ErrorManager.SetError( Properties.Resources.zFileFormatsDemBIL_Error_ByteOrderInvalid );
                    return false;
                }

            //
            //search for layout value
            //GTOPO BIL must be which means GTOPO BIL-LR
            if ( cAcronymValue.Search( "LAYOUT", out zValue, string.Empty ) )
                if ( string.Equals( zValue, "BIL", StringComparison.OrdinalIgnoreCase) == false )
                    {
                    ErrorManager.SetError( Properties.Resources.zFileFormatsDemBIL_Error_LayoutInvalid );
                    return false;
                    }

            //
            //search for band value, must be 1
            if ( cAcronymValue.Search( "NBANDS", out iValue, 0 ) )
                if ( iValue != 1 )
                    {
                    ErrorManager.SetError( Properties.Resources.zFileFormatsDemBIL_Error_NbandsInvalid );
                    return false;
                    }

            //
            //search for bit size
            cAcronymValue.Search( "NBITS", out iValue, 0 );
            if ( iValue == 8 )
                iSampleTypeDataSize = 1;
            else if ( iValue == 16 )
                iSampleTypeDataSize = 2;
            else if ( iValue == 32 )
                iSampleTypeDataSize = 4;
            else
                {
                //
                //additianal step, attempt to derive based on width & length properties
                long lCells = ( long ) m_iWidth * m_iLength;
                if ( cAcronymValue.Search( "NCOLS", out int iCols, 0 ) && cAcronymValue.Search( "NROWS", out int iRows, 0 ) && iCols > 0 && iRows > 0 )
                    lCells = ( long ) iCols * iRows;
                iValue = ( int ) ( lFileLength / lCells );
                if ( iValue == 1 )                          // 8 bits is BYTE
                    iSampleTypeDataSize = 1;
                else if ( iValue == 2 )                    // 16 bits is SHORT
                    iSampleTypeDataSize = 2;
                else  if ( iValue == 4 )                    // 32 bits is SINGLE
                    iSampleTypeDataSize = 4;
                else
                    {
                    ErrorManager.SetError( Properties.Resources.zFileFormatsDemBIL_Error_NbitsMissingOrInvalid );
                    return false;
                    }
                }

            //
            //search for width
            if ( !cAcronymValue.Search( "NCOLS", out iValue, 0 ) )
                {
                ErrorManager.SetError( Properties.Resources.zFileFormatsDemBIL_Error_NcolsMissing );
                return false;
                }
            // NCOLS and NROWS replace the square guess only here, after NBITS has been resolved;
            // the size derivation above reads them itself.
            m_iWidth = iValue;

            //
            //search for height
            if ( !cAcronymValue.Search( "NROWS", out iValue, 0 ) )
                {
                ErrorManager.SetError( Properties.Resources.zFileFormatsDemBIL_Error_NrowsMissing );
                return false;
                }
            m_iLength = iValue;

            //
            //search for base datatype.  This can still be overridden by the sample type
            //if its found.
            if ( cAcronymValue.Search( "PIXELTYPE", out zValue, string.Empty ) )
                {
                // An unrecognised PIXELTYPE is treated as SIGNEDINT. By this point
                // iSampleTypeDataSize is always 1, 2 or 4, so each inner switch sets a type. Its
                // default case is never reached.
                switch ( zValue )
                    {
                    case "SIGNEDINT":
                    default:
                        switch (iSampleTypeDataSize)
                            {
                            case 1: m_eImportDataType = EGTOPODataType.Byte;   break;
                            case 2: m_eImportDataType = EGTOPODataType.Short;  break;
                            case 4: m_eImportDataType = EGTOPODataType.Single; break;
                            default:
                                break;
                            }
                        break;

                    case "UNSIGNEDINT":
                        switch (iSampleTypeDataSize)
                            {
                            case 1: m_eImportDataType = EGTOPODataType.Byte;    break;
                            case 2: m_eImportDataType = EGTOPODataType.UShort;  break;
                            case 4: m_eImportDataType = EGTOPODataType.USingle; break;
                            default:
                                break;
                            }
                        break;

                    case "FLOAT":
                    case "FLOATINGPOINT":
                        switch (iSampleTypeDataSize)
                            {
                            case 1: m_eImportDataType = EGTOPODataType.Byte;    break;
                            case 2: m_eImportDataType = EGTOPODataType.UShort;  break;
                            case 4: m_eImportDataType = EGTOPODataType.Single;  break;
                            default:
                                break;
                            }
                        break;
                    }                          
                }

            // Test for GTOPO Data Type
            //SAMPLETYPE   The elevation height-field value type.  It can be UNSIGNEDBYTE (8 bit integer),
            //               SIGNEDSHORT (16 bit signed short), UNSIGNEDSHORT (16 bit unsigned short),
            //               SIGNEDSINGLE (32 bit signed single), UNSIGNEDSINGLE (32 bit unsigned single).
            //               This value will overload the base data type value as represented by the PIXELTYPE
            //               keyword.  If there is no SAMPLETYPE keyword, then the PIXELTYPE keyword and NBITS
            //               keyword are used to determine the elevation height-field value type.
            if ( cAcronymValue.Search( "SAMPLETYPE", out zValue, string.Empty ) )
                {
                // SAMPLETYPE is read after PIXELTYPE so that it overrides both the type and the
                // sample size. An unrecognised SAMPLETYPE value falls into the SIGNEDSHORT case
                // and forces 2-byte samples, whatever NBITS said.
                switch ( zValue )
                    {
                    case "UNSIGNEDBYTE":
                        m_eImportDataType = EGTOPODataType.Byte;
                        iSampleTypeDataSize = 1;
                        break;

                    case "SIGNEDSHORT":
                    default:
                        m_eImportDataType = EGTOPODataType.Short;
                        iSampleTypeDataSize = 2;
                        break;

                    case "UNSIGNEDSHORT":
                        m_eImportDataType = EGTOPODataType.UShort;
                        iSampleTypeDataSize = 2;
                        break;

                    case "SIGNEDSINGLE":
                        m_eImportDataType = EGTOPODataType.Single;
                        iSampleTypeDataSize = 4;
                        break;

                    case "UNSIGNEDSINGLE":
                        m_eImportDataType = EGTOPODataType.USingle;
                        iSampleTypeDataSize = 4;
                        break;
                    }
                }

            //
            //search for skip value                          
            if ( cAcronymValue.Search( "SKIPBYTES", out iValue, 0 ) )
                {
                // A negative SKIPBYTES, or one at or past the end of the file, is reset to 0
                // rather than rejected. The data is then read from the start of the file.
                m_lFileOffset = iValue;
                if ( m_lFileOffset < 0  )m_lFileOffset = 0;
                if ( m_lFileOffset >= lFileLength )m_lFileOffset = 0;
                }

            //
            //search for longitude origin
            if ( cAcronymValue.Search( "ULXMAP", out dValue, 0 ) )
                m_dImportULXMAP = dValue;
            

            //
            //search for latitude origin
            if ( cAcronymValue.Search( "ULYMAP", out dValue, 0 ) )
                m_dImportULYMAP = dValue;
                        
            //
            //search for X resolution
            if ( cAcronymValue.Search( "XDIM", out dValue, 0 ) )
                m_dImportXDIM = dValue;

            //
            //search for Y resolution
            if ( cAcronymValue.Search( "YDIM", out dValue, 0 ) )
                m_dImportYDIM = dValue;

            //
            //search for void value
            if ( cAcronymValue.Search( "NODATA", out dValue, 0 ) )
                m_fVoidNodataValue  = ( float ) dValue;

            //
            //ensure data fits within the open file
            if ( m_lFileOffset + ( long ) m_iWidth * m_iLength * iSampleTypeDataSize > m_lImportFileLength )
                {
                ErrorManager.SetError( Properties.Resources.zFileFormatsDemBIL_Error_DimensionsInvalid );
                return false;
                }

            // Setup GTOPO Data Types
            ScaleValues.Default();

            //Setup Default Non-file Values
            GIS.Common.Default();

            //Setup File Values
            GIS.Common.Latitude    = m_dImportULYMAP;
            GIS.Common.Longitude   = m_dImportULXMAP;
            GIS.Common.XResolution = m_dImportXDIM;
            GIS.Common.YResolution = m_dImportYDIM;
            // The height resolution is always 1 for this format. The header carries no vertical
            // scale.
            GIS.Common.HResolution = 1;

            ScaleValues.VoidValue = m_fVoidNodataValue;
            GIS.Common.VoidValue = m_fVoidNodataValue;
            
            GIS.Common.Width            = m_iWidth;
            GIS.Common.Length           = m_iLength;
            
            //
            //Check & Parse the Projection File
            if ( Filex.FileExists( m_zProjectionFilespec ) )
                m_nImportDoesProjectionExist = true;

            //
            //parse the file, project is not mandatory, ignore error if Projection File does not exist
            GIS.Common.ParseGTOPOPrj( m_zProjectionFilespec );

            //
            //apply GTOPO projection values
            GIS.Common.SetGTOPOProperties( );
            GIS.Common.DEMFileFormat = GIS.Common.EDEMFileFormat.GTOPO;
               
            //
            // event log
            DataLog.Write( DataLog.EEventLevel.Information,
                           DataLog.EEventID.Information_General,
                           MethodBase.GetCurrentMethod( ),
                           Stringx.JoinWithSpace( Properties.Resources.zFileFormatsDemBIL_EventLog_GetPropertiesSuccessful,
                                                   zFilespec ) );

            //
            //return successful
            return true;
            }

        /// <summary>
        /// Interface Member Method.  Shows the Import Dialog box, in
        /// which user sets the File Format properties.
        /// </summary>
        /// <param name="zFilespec">File</param>
        /// <returns>(bool)</returns>
        public bool ShowImportDialog( string zFilespec )
        {
            // Show Import Form in DialogResult.OK or DialogResult.Cancel Mode
            using ( xformImportGTOPO xformImportGTOPO = new( this, zFilespec ) )
            {
                // Only Cancel counts as refusal. Every other dialog result returns true.
                if ( xformImportGTOPO.ShowDialog() == DialogResult.Cancel )
                    return false;

                // DialogResult.OK has been met
                return true;
            }
        }

        /// <summary>
        /// Interface Member Method.  Shows the Export Dialog box, in
        /// which user sets the File Format properties.
        /// </summary>
        /// <param name="zFilespec">File</param>
        /// <returns>(bool)</returns>
        public bool ShowExportDialog( string zFilespec, Datamap cDatamap )
        {
            // Show Export Form in DialogResult.OK or DialogResult.Cancel Mode
            using ( xformExportGTOPO xformExportGTOPO = new( this, zFilespec, cDatamap ) )
            {
                if ( xformExportGTOPO.ShowDialog() == DialogResult.Cancel )
                    return false;

                // DialogResult.OK has been met
                return true;
            }
        }

        /// <summary>
        /// Interface Member Method.  Export a file.
        /// </summary>
        /// <param name="zFilespec">Specification of the file to export.</param>
        /// <param name="cDatamap">Datamap to export the file from.</param>
        /// <returns>true if successfully exported, false if not</returns>
        public bool Export( string zFilespec, Datamap cDatamap, Colorset cColorset )
        {
            //      
            // If the Export Dialog is not OK, exit.  
            // Otherwise, proceed to export the file using the dialog information.
            if ( ShowExportDialog( zFilespec, cDatamap ) == false )
                return false;

            //
            //present form to the user
            using ( xformFileProgress xformExport = new() )
                {
                xformExport.dlgMode            = xformFileProgress.EMode.SaveFile;
                xformExport.dlgBFileFormat     = this;
                xformExport.dlgFilespec        = zFilespec;
                xformExport.dlgColorset        = cColorset;
                xformExport.dlgDatamap         = cDatamap;
                if ( xformExport.ShowDialog() == DialogResult.OK )
                    return true;
                return false;
                }
            }

        /// <summary>
        /// Interface Member Method.  Import a file.
        /// </summary>
        /// <param name="zFilespec">Specification of the file to import.</param>
        /// <param name="cDatamap">Datamap to import the file into.</param>
        /// <returns>true if successfully imported, false if not</returns>
        public bool Import( string zFilespec, Datamap cDatamap )
        {
            //
            //present form to the user
            using ( xformFileProgress xformImport = new() )
                {
                xformImport.dlgMode            = xformFileProgress.EMode.ParseFile;
                xformImport.dlgBFileFormat     = this;
                xformImport.dlgFilespec        = zFilespec;

                // Only Abort stops the import at this step. Any other result goes on to the
                // dimension check.
                if ( xformImport.ShowDialog() == DialogResult.Abort )
                    return false;
                }

            //
            //validate the width and length determined by parsing the file
            if ( Dimensions.ValidateDimensions( Width, Length ) == false )
                return false;

            //
            //present Import Dialog, and Show user properties of the file.
            //  The user has the chance to manually change these values before
            //  the height-field data is loaded into the Datamap.
            //
            if ( ShowImportDialog( zFilespec ) == false )
                return false;

            //
            // allocate then load associated data
            if ( !cDatamap.Allocate( Width, Length ) )
                {
                MessageBoxx.Exclamation( Properties.Resources.z_Error_DatamapAllocationFailure );
                return false;
                }

            //
            // Load the height-field data
            using ( xformFileProgress xformImport = new() )
                {
                xformImport.dlgMode = xformFileProgress.EMode.LoadFile;
                xformImport.dlgBFileFormat = this;
                xformImport.dlgFilespec = zFilespec;
                xformImport.dlgDatamap = cDatamap;
                if ( xformImport.ShowDialog() == DialogResult.OK )
                    return true;

                return false;
                }
            }


        /// <summary>
        /// Interface Member Method.  Loads the GTOPO file into the Datamap.
        /// </summary>
        /// <param name="zFilespec">Specification of the file to import.</param>
        /// <param name="cDatamap">Datamap to import the file into.</param>
        /// <param name="cBackgroundWorker">Worker to indiciate progress</param>
        /// <returns>true if successfully imported, false if not</returns>
        public override bool LoadFile( string zFilespec, Datamap cDatamap, BackgroundWorker cBackgroundWorker )
            {
            //
            //validate parameters
            if ( string.IsNullOrEmpty( zFilespec ) ) return false;
            if ( Datamap.IsNullOrEmpty( cDatamap ) ) return false;

            //
            //
            FileStream? cFilestream = null;
            try
                {
                //
                //open input file
                cFilestream = new FileStream( zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read );
                using BinaryReader cBinaryReader = new( cFilestream, System.Text.Encoding.ASCII );
                // The stream is now owned by the reader, which disposes it. Clearing the local
                // keeps the finally block from disposing it a second time. If the reader's
                // constructor throws, the local still holds the stream and the finally block
                // closes it.
                cFilestream = null;

                //
                //seek to beginning of the data
                if ( m_lFileOffset > 0 )
                    cBinaryReader.BaseStream.Position = m_lFileOffset;

                //
                //load the height-field data
                cDatamap.LoadBinaryFile( cBinaryReader,
                                         m_eImportByteOrder,
                                         GTOPODataTypeToFileLayoutDataType( m_eImportDataType ),
                                         FileLayout.EOrientation.LeftRightTopBottom,
                                         cBackgroundWorker );

                // This will set the minimum, maximum for each data type.
                GIS.Common.GetFileScaleValues( );

                //
                //post-process void fill and normalization of the heightfield, unless in raw data mode
                if ( !m_nDoRawFileMode )
                    {
                    if ( m_nDoVoidFill )
                        {
                        VoidFill cVoidFill = new();
                        // Void fill runs before Normalize, so the filled values take part in
                        // normalisation. Cells equal to m_fVoidNodataValue are the ones treated as
                        // voids.
                        cVoidFill.Execute( cDatamap, m_eVoidFillType, m_fVoidNodataValue, 0, m_zVoidProxyFilespec );
                        }

                    // Normalizes the data using the default min/max for that file format
                    cDatamap.Normalize();
                    }

                 //
                 //Event Log
                 DataLog.Write( DataLog.EEventLevel.Information,
                                DataLog.EEventID.Information_General,
                                MethodBase.GetCurrentMethod( ),
                                Stringx.JoinWithSpace( Properties.Resources.zFileFormatsDemBIL_EventLog_LoadFileSuccessful, zFilespec ) );

                //
                // Success!
                return true;
                }
            catch ( Exception e )
                {
                ErrorManager.SetError( Properties.Resources.z_File_Error_Read, e );
                return false;
                }
            finally
                {
                if ( cFilestream != null )
                    cFilestream.Dispose( );
                }
            }


        /// <summary>
        /// Interface Member Method.  Saves the GTOPO file using the GTOPO imported file properties.  File must
        /// be successfully imported before using this method.
        /// </summary>
        /// <param name="zFilespec">File to export to.</param>
        /// <param name="cDatamap">Datamap to export from.</param>
        /// <returns>Success = true: Fail = false, Error can be retrieved from ErrorManager.</returns>
        public override bool SaveFile( string zFilespec, Datamap cDatamap, Colorset cColorset, BackgroundWorker cBackgroundWorker )
            {
            //
            // validate parameters
            if( string.IsNullOrEmpty( zFilespec ) ) return false;
            if( Datamap.IsNullOrEmpty( cDatamap ) ) return false;

            //
            //save has 2 seperate objectives.  One is to write the header
            //and the other is to write the data.  
            //
            //write header
            m_zHeaderFilespec        = FileSystem.Extension.Change( zFilespec, 
                                                                    FileFilter.FileTypeExtension( FileFilter.EFileType.HDR ) );
            m_zProjectionFilespec    = FileSystem.Extension.Change( zFilespec, 
                                                                    FileFilter.FileTypeExtension( FileFilter.EFileType.PRJ ) );
            // The header and projection files are written only when requested. A header failure
            // aborts the save before the data file is touched. SaveProjectFile reports failure
            // only through ErrorManager, so the save continues even if it fails.
            if (m_nExportDoWriteHeader)
                {
                if (SaveHeaderFile( m_zHeaderFilespec, 
                                    cDatamap.Width, 
                                    cDatamap.Length, 
                                    m_eExportByteOrder, 
                                    m_eExportDataType, 
                                    m_lFileOffset ) == false )
                    return false;

                SaveProjectFile( m_zProjectionFilespec );
                }

             // A backup is taken first because FileMode.Create truncates any existing file. If the
             // backup fails, nothing is written.
             if ( Filex.CreateFileBackup( zFilespec ) == false )
                return false;

             //
             //open file
             FileStream? cFilestream = null;
             try 
                {
                //
                //open output file
                cFilestream = new FileStream( zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write );
                using BinaryWriter cBinaryWriter = new( cFilestream, System.Text.Encoding.ASCII );
                cFilestream = null;

                //
                //if offset is greater than zero, account for it in the beginning of the file
                if ( m_lFileOffset > 0 )
                    Binary.WritePadding( cBinaryWriter, m_lFileOffset );

                //
                // Write the data
                cDatamap.SaveBinaryFile( cBinaryWriter, 
                                        m_eExportByteOrder,
                                        GTOPODataTypeToFileLayoutDataType( m_eExportDataType ),
                                        m_eExportFileScale,
                                        FileLayout.EOrientation.LeftRightTopBottom,
                                        cBackgroundWorker );
                if ( BackgroundWorkerx.CancellationPending( cBackgroundWorker ) )
                    {
                    cBinaryWriter.Close( );
                    File.Delete( zFilespec );
                    return false;
                    }

                //
                // Flush out all written bytes.
                cBinaryWriter.Flush();

                //
                //Event Log
                DataLog.Write( DataLog.EEventLevel.Information,
                               DataLog.EEventID.Information_General,
                               MethodBase.GetCurrentMethod( ),
                               Stringx.JoinWithSpace( Properties.Resources.zFileFormatsDemBIL_EventLog_SaveFileSuccessful, zFilespec ) );
                }
            catch ( Exception e )
                {
                ErrorManager.SetError( Properties.Resources.z_File_Error_Write, e );
                return false;
                }
            finally
                {
                if ( cFilestream != null )
                    cFilestream.Dispose( );
                }

            // Success.
            return true;
        }

        /// <summary>
        /// Writes the header file for a GTOPO file format.
        /// </summary>
        /// <param name="zFilespec">File to write the header to.</param>
        /// <param name="iWidth"></param>
        /// <param name="iHeight"></param>
        /// <param name="eByteOrder"></param>
        /// <param name="eDataType"></param>
        /// <param name="lFileOffset"></param>
        /// <returns>Success: true, Fail: false, error can be retrieved from ErrorManager.</returns>
        public bool SaveHeaderFile( string zFilespec, 
                                    int iWidth, 
                                    int iHeight, 
                                    FileLayout.EByteOrder eByteOrder,
                                    EGTOPODataType eDataType,
                                    long lFileOffset )
            {
            //
            //
            if ( Filex.CreateFileBackup( zFilespec ) == false )
                return false;

            //
            //open file
            FileStream? cFilestream = null;
            try
                {
                //
                //open output file
                cFilestream = new FileStream( zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write );
                using StreamWriter cStreamWriter = new( cFilestream, System.Text.Encoding.ASCII );
                cFilestream = null;

                //
                //write to header file
                if ( eByteOrder == FileLayout.EByteOrder.Intel )
                    {
                    if ( m_eExportHeaderType == EGTOPOHeaderType.Acronym )
                        cStreamWriter.WriteLine( "BYTEORDER    I" );

                    else if ( m_eExportHeaderType == EGTOPOHeaderType.Full )
                        cStreamWriter.WriteLine( "BYTEORDER    INTEL" );

                    else
                        cStreamWriter.WriteLine( "BYTEORDER    LSBFIRST" );
                    }
                else
                    {
                    if ( m_eExportHeaderType == EGTOPOHeaderType.Acronym )
                        cStreamWriter.WriteLine( "BYTEORDER    M" );

                    else if ( m_eExportHeaderType == EGTOPOHeaderType.Full )
                        cStreamWriter.WriteLine( "BYTEORDER    MOTOROLA" );

                    else
                        cStreamWriter.WriteLine( "BYTEORDER    MSBFIRST" );
                    }

                // Default layout in GTOPO File is Band Interleaved by Line, Left Right method
                cStreamWriter.WriteLine( "LAYOUT       BIL" );

                // Always assuming band-less single GTOPO heightfields
                cStreamWriter.WriteLine( "NBANDS       1" );

                // Base on data type
                switch ( eDataType )
                    {
                    case EGTOPODataType.Byte:
                        cStreamWriter.WriteLine( "NBITS         8" );
                        break;
                    case EGTOPODataType.Single:
                    case EGTOPODataType.USingle:
                        cStreamWriter.WriteLine( "NBITS        32" );
                        break;
                    default:
                        cStreamWriter.WriteLine( "NBITS        16" );
                        break;
                    }

                // Number of columns in the height-field
                cStreamWriter.WriteLine( "NCOLS        " + Convert.ToString( iWidth ) );

                // Number of rows in the height-field
                cStreamWriter.WriteLine( "NROWS        " + Convert.ToString( iHeight ) );

                // Byte writes SAMPLETYPE without PIXELTYPE. The other types write both, and on
                // reading SAMPLETYPE takes precedence over PIXELTYPE.
                if (eDataType == EGTOPODataType.Byte)
                    cStreamWriter.WriteLine( "SAMPLETYPE   UNSIGNEDBYTE" );
                else
                    {
                    if (eDataType == EGTOPODataType.Short)
                        {
                        cStreamWriter.WriteLine( "PIXELTYPE    SIGNEDINT" );
                        cStreamWriter.WriteLine( "SAMPLETYPE   SIGNEDSHORT" );
                        }
                    else
                        {
                        if ( eDataType == EGTOPODataType.UShort )
                            {
                            cStreamWriter.WriteLine( "PIXELTYPE    UNSIGNEDINT" );
                            cStreamWriter.WriteLine( "SAMPLETYPE   UNSIGNEDSHORT" );
                            }
                        else
                            {
                            if ( eDataType == EGTOPODataType.Single )
                                {
                                cStreamWriter.WriteLine( "PIXELTYPE    FLOAT" );
                                cStreamWriter.WriteLine( "SAMPLETYPE   SIGNEDSINGLE" );
                                }
                            else
                                {
                                if ( eDataType == EGTOPODataType.USingle)
                                    {
                                    cStreamWriter.WriteLine( "PIXELTYPE    FLOAT" );
                                    cStreamWriter.WriteLine( "SAMPLETYPE   UNSIGNEDSINGLE" );
                                    }
                                }
                            }
                        }
                   }

                // Writes the offset, which may add to the data size
                cStreamWriter.WriteLine( "SKIPBYTES    " + Convert.ToString( lFileOffset ) );

                // Writes the longitude/latitude values
                cStreamWriter.WriteLine( "ULXMAP       " + Convert.ToString(  GIS.Common.Longitude, CultureInfo.InvariantCulture ) );
                cStreamWriter.WriteLine( "ULYMAP       " + Convert.ToString(  GIS.Common.Latitude, CultureInfo.InvariantCulture ) );

                // Writes the unit resolution values
                cStreamWriter.WriteLine( "XDIM         " + Convert.ToString(  GIS.Common.XResolution, CultureInfo.InvariantCulture ) );
                cStreamWriter.WriteLine( "YDIM         " + Convert.ToString(  GIS.Common.YResolution, CultureInfo.InvariantCulture ) );

                // Writes void data value
                cStreamWriter.WriteLine( "NODATA       " + Convert.ToString(  GIS.Common.VoidValue, CultureInfo.InvariantCulture ) );

                cStreamWriter.Flush();

                //header successfully written
                DataLog.Write( DataLog.EEventLevel.Information,
                               DataLog.EEventID.Information_General,
                               MethodBase.GetCurrentMethod( ),
                               Stringx.JoinWithSpace( Properties.Resources.zFileFormatsDemBIL_EventLog_SaveHeaderSuccessful, zFilespec ) );
                return true;
                }
            catch( Exception e )
                {
                ErrorManager.SetError( Properties.Resources.z_File_Error_Write, e );
                return false;
                }
            finally
                {
                if ( cFilestream != null )
                    cFilestream.Dispose( );
                }
            }
            
        /// <summary>
        /// Saves the projection file, complements the GTOPO Header file
        /// </summary>
        /// <param name="zFilespec"></param>
        private void SaveProjectFile( string zFilespec )
        {
            //
            //
            if ( Filex.CreateFileBackup( zFilespec ) == false )
                return;

            //
            //open file
            FileStream? cFilestream = null;
            try
                {
                //
                //open output file
                cFilestream = new FileStream( zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write );
                using StreamWriter cStreamWriter = new( cFilestream, System.Text.Encoding.ASCII );
                cFilestream = null;

                //
                //write to projection file
                cStreamWriter.WriteLine( "PROJECTION    " + GIS.Common.Projection );
                cStreamWriter.WriteLine( "DATUM         " + GIS.Common.Datum );
                cStreamWriter.WriteLine( "ZUNITS        " + GIS.Common.ZUnits );
                cStreamWriter.WriteLine( "UNITS         " + GIS.Common.Units );
                cStreamWriter.WriteLine( "SPHEROID      " + GIS.Common.Spheroid );
                // The shifts are always written as zero.
                cStreamWriter.WriteLine( "XSHIFT        0.0000000000" );
                cStreamWriter.WriteLine( "YSHIFT        0.0000000000" );
                cStreamWriter.Flush();

                return;
                }
            catch( Exception e )
                {
                ErrorManager.SetError( Properties.Resources.z_File_Error_Write, e );
                return;
                }
            finally
                {
                if ( cFilestream != null )
                    cFilestream.Dispose( );
                }
            }

        /// <summary>
        /// Converts GTOPO data type to a file layout data type.
        /// </summary>
        /// <param name="eGTOPODataType">Some GTOPO Data Type</param>
        /// <returns>Equivalent FileLayout.EDataType</returns>
        private FileLayout.EDataType GTOPODataTypeToFileLayoutDataType( EGTOPODataType eGTOPODataType )
        {
            // Convert GTOPO Data Type to File Layout Data Type
            switch ( eGTOPODataType )
            {
                case EGTOPODataType.Byte:
                    return FileLayout.EDataType.Byte;
                case EGTOPODataType.Short:
                    return FileLayout.EDataType.Short;
                case EGTOPODataType.UShort:
                    return FileLayout.EDataType.UShort;
                case EGTOPODataType.Single:
                    return FileLayout.EDataType.Single;
                case EGTOPODataType.USingle:
                    return FileLayout.EDataType.USingle;
                default:
                    return FileLayout.EDataType.USingle;
            }
        }
    }
}
