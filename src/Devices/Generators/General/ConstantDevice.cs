/*
 * Defines a generator device that fills a datamap with one constant value, kept between 0 and 100
 * and defaulting to 50. The value can be set through an edit dialog, through SetProperties, from a
 * comma-separated properties string, or from a binary file block. ReadBlock and WriteBlock must
 * stay byte-for-byte symmetric. Each input path except the dialog ends in ValidateProperties, and
 * Edit validates before opening the dialog. Both Execute overloads hand the value to a shared
 * Constant helper.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.General;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using static QUAMERA.HMES.EventLog.DataLog;

namespace QUAMERA.HMES.Devices.Generators.General
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class ConstantDevice : BGeneratorDevice
    {
        private const String FILE_BLOCK_NAME = "DevicesGeneratorsGeneralConstantDevice";
        private const UInt32 FILE_BLOCK_VERSION = 0x01000000;

        /// <summary>
        /// Written by WriteBlock as the block size and checked by ReadBlock, so it must change
        /// whenever fields are added or resized.
        /// </summary>
        private const Int64  FILE_BLOCK_SIZE = 144;
        private const Int64  FILE_BLOCK_PROPERTIES_LENGTH = 4;
        /// <summary>
        /// Both the reader and the writer use this count, so the two stay in step when it changes.
        /// </summary>
        private const Int32  FILE_BLOCK_PADDING = 12;

        private const Int32 PROPERTIES_COUNT = 1;

        private Single m_fConstantValue;

        /// <summary>
        /// The helper is created once per device and reused by both Execute overloads.
        /// </summary>
        private Constant m_cConstant = new Constant ( );

        public ConstantDevice ( )
        {
            m_eDeviceType = EDeviceType.GeneratorGeneralConstant;

            m_eDeviceIdentifier  = EBlockIdentifier.DeviceGeneratorGeneralConstant;
            m_eDeviceGroup       = EDeviceGroup.Generator;

            m_zDeviceTitle  = Resources.zDevices_Generators_General_ConstantDevice_Title;
            m_zDeviceName    = Resources.zDevices_Generators_General_ConstantDevice_Name;
            m_zDeviceComment = Resources.zDevices_Generators_General_ConstantDevice_Title;

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_nDoesSupportMultiThread = true;

            // Runs last, after the base fields are set, so a new device starts with the value 50
            // and a reset stopwatch.
            Default ( );
        }

        public static String FileBlockName
        {
            get
            {
                return FILE_BLOCK_NAME;
            }
        }

        public static Int64 FileBlockSize
        {
            get
            {
                return FILE_BLOCK_SIZE;
            }
        }

        public static UInt32 FileBlockVersion
        {
            get
            {
                return FILE_BLOCK_VERSION;
            }
        }

        public Single ConstantValue
        {
            get
            {
                return m_fConstantValue;
            }
            set
            {
                m_fConstantValue = value;
            }
        }

        /// <summary>
        /// Resets only the stopwatch and the constant value; identifier, group, name and comment
        /// are left untouched.
        /// </summary>
        public override void Default ( )
        {
            m_swStopwatch.Reset();

            m_fConstantValue = 50.0f;
        }

        /// <summary>
        /// The current value is clamped before the dialog reads it. When the skip flag is set, the
        /// method reports success without showing the dialog.
        /// </summary>
        public override Boolean Edit ( xUCViewportControl cViewportControl )
        {
            ValidateProperties ();

            if ( m_nDoSkipEdit )
                    return true;
      
            using ( xformConstant cform = new xformConstant ( ) )
            {
                // The dialog gets a reference to this device, not a copy.
                cform.dlgConstantDevice = this;

                // Only OK counts as an accepted edit; any other result, such as Cancel, returns
                // false.
                if ( cform.ShowDialog ( ) == System.Windows.Forms.DialogResult.OK )
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Uses the device's own datamap and is not timed; the other overload targets the caller's
        /// datamap and records its run time.
        /// </summary>
        public override Boolean Execute ( BackgroundWorker cBackgroundWorker )
        {
            m_cConstant.Execute ( m_cDatamap, m_fConstantValue );

            return true;
        }

        public override Boolean Execute ( Datamap cDatamap, BackgroundWorker cBackgroundWorker )
        {
            // The stopwatch is reset before each run, so it holds the time of the latest call
            // only.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cConstant.Execute ( cDatamap, m_fConstantValue );

            m_swStopwatch.Stop ();

            return true;
        }

        public override void ReadBlock ( BinaryReader binaryReader )
        {
            // The start fields must give a size equal to FILE_BLOCK_SIZE. If they do not, nothing
            // is read, a debug entry is logged and the device keeps its current values.
            if ( !Common.ReadDataBlockStartFields ( binaryReader, FILE_BLOCK_SIZE ) )
            {
                DataLog.Write ( EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod ( ), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize );

                return;
            }

            if ( !Common.ReadDataBlockNameVersionFields ( binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION ) )
            {
                DataLog.Write ( EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod ( ), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion );

                return;
            }

            // Fields are read in exactly the order WriteBlock writes them: name, comment, value,
            // padding.
            m_zDeviceName    = Binary.ReadString ( binaryReader, DEVICE_NAME_LENGTH );
            m_zDeviceComment = Binary.ReadString ( binaryReader, DEVICE_COMMENT_LENGTH );

            m_fConstantValue = binaryReader.ReadSingle ( );

            binaryReader.ReadBytes ( FILE_BLOCK_PADDING );

            // A bad end marker is only logged; the values already read are kept.
            if ( !Common.ReadDataBlockEndFields ( binaryReader ) )
                DataLog.Write ( EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod ( ), Resources.zFileFormat_TSworld_EventLog_FileBlockError );

            // Clamps a value loaded from the file, so a stored 250 becomes 100.
            ValidateProperties ();
        }

        public override void WriteBlock ( BinaryWriter binaryWriter )
        {
            Common.WriteDataBlockStartFields ( binaryWriter, FILE_BLOCK_SIZE );
            Common.WriteDataBlockNameVersionFields ( binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION );

            Binary.WriteString ( binaryWriter, m_zDeviceName,    DEVICE_NAME_LENGTH );
            Binary.WriteString ( binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH );

            binaryWriter.Write ( m_fConstantValue );

            Binary.WritePadding ( binaryWriter, FILE_BLOCK_PADDING );

            Common.WriteDataBlockEndFields ( binaryWriter );
        }

        /// <summary>
        /// Copies the datamap and colorset references and the value; name and comment are not
        /// copied.
        /// </summary>
        public   void Copy          ( ConstantDevice cSource )
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_fConstantValue = cSource.ConstantValue;
        }

        public void SetProperties(Single fConstantValue)
        {
            m_fConstantValue = fConstantValue;

            ValidateProperties ();
        }

        /// <summary>
        /// Builds six fields joined by commas: identifier, group, title, name, comment and value.
        /// For example, a value of 42.5 ends the string with ",42.5".
        /// </summary>
        protected override String CreatePropertiesString ( )
        {
            try
            {
                StringBuilder cStringBuilder = new StringBuilder ( );

                cStringBuilder.Append ( Enumx.ToIntToString ( m_eDeviceIdentifier ) );
                cStringBuilder.Append ( "," );

                cStringBuilder.Append ( Enumx.ToIntToString ( m_eDeviceGroup ) );
                cStringBuilder.Append ( "," );

                cStringBuilder.Append ( m_zDeviceTitle );
                cStringBuilder.Append ( "," );

                // Commas in the name and comment become semicolons so the field count stays at six
                // when the string is split again.
                cStringBuilder.Append ( m_zDeviceName?.Replace ( ',', ';' ) );
                cStringBuilder.Append ( "," );
                cStringBuilder.Append ( m_zDeviceComment?.Replace ( ',', ';' ) );
                cStringBuilder.Append ( "," );
                // G9 with the invariant culture writes enough digits to restore the exact Single
                // value, and always uses '.' as the decimal mark.
                cStringBuilder.Append ( m_fConstantValue.ToString ( "G9", CultureInfo.InvariantCulture ) );

                return cStringBuilder.ToString ( );
            }
            catch ( Exception )
            {
                return String.Empty;
            }
        }

        protected override Boolean ParsePropertiesString ( String zProperties )
        {
            try
            {
                Int32 nIndex = 0;

                EBlockIdentifier eDeviceIdentifier = new EBlockIdentifier ( );
                EDeviceGroup     eDeviceGroup      = new EDeviceGroup ( );

                Single fConstantValue = new Single ( );

                String [ ] zSplit = zProperties.Split ( ',' );

                // Exactly six fields are expected.
                if ( zSplit.Length != 6 )
                    throw new FormatException ( );

                if ( !Enumx.ParseIntString ( zSplit [ nIndex++ ], out eDeviceIdentifier ) )
                    throw new FormatException ( );

                if ( !Enumx.ParseIntString ( zSplit [ nIndex++ ], out eDeviceGroup ) )
                    throw new FormatException ( );

                // The title must match this device's own title, which rejects strings built by
                // other device types.
                if ( !zSplit [ nIndex++ ].Equals ( m_zDeviceTitle ) )
                    throw new FormatException ( );

                m_eDeviceIdentifier = eDeviceIdentifier;
                m_eDeviceGroup      = eDeviceGroup;

                String zName    = zSplit [ nIndex++ ];
                // Names longer than DEVICE_NAME_LENGTH are cut to that length so they fit the
                // fixed-width field that WriteBlock writes.
                m_zDeviceName    = zName.Length > DEVICE_NAME_LENGTH ? zName.Substring ( 0, DEVICE_NAME_LENGTH ) : zName;
                String zComment = zSplit [ nIndex++ ];
                m_zDeviceComment = zComment.Length > DEVICE_COMMENT_LENGTH ? zComment.Substring ( 0, DEVICE_COMMENT_LENGTH ) : zComment;

                // Parsing uses the invariant culture, matching CreatePropertiesString; text such
                // as "abc" throws and ends in the catch.
                if ( Single.TryParse ( zSplit [ nIndex++ ], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fConstantValue ) )
                    m_fConstantValue = fConstantValue;
                else
                    throw new FormatException ( );

                // Clamps the parsed value, so "-3" becomes 0 and "120" becomes 100.
                ValidateProperties ( );

                return true;
            }
            catch ( Exception )
            {
                // Any failure, including a null string, resets the value to 50 and returns false.
                Default ( );

                return false;
            }
        }

        protected override void ValidateProperties ( )
        {
            // Clamps into 0 to 100. A NaN value fails both comparisons and stays unchanged.
            if ( m_fConstantValue < 0.0f )
                    m_fConstantValue = 0.0f;

            if ( m_fConstantValue > 100.0f )
                    m_fConstantValue = 100.0f;
        }
    }
}
