using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;


namespace QUAMERA.HMES.Devices.File
{
    /// <summary>
    /// Writes edited datamap as a datamap file.
    /// </summary>
    /// <description>
    /// The datamap to save is specified as a Filespec (Path + Filename
    /// + Extension).
    /// </description>

    internal class DatamapSaveDevice : BDevice, IDevice
    {
        // Datamap Save Device file format constants
        private const string FILE_BLOCK_NAME = "DevicesFileDatamapSaveDevice";        // File block name
        /// <summary>
        /// The version is compared on read, so changing it makes blocks saved under the old value
        /// get skipped.
        /// </summary>
        private const uint   FILE_BLOCK_VERSION = 0x01000000;                         // File block version (M.m.b.0)
        /// <summary>
        /// Evaluates to 260 + 140 = 400 bytes and must stay equal to the size checked on read, or
        /// saved blocks are rejected.
        /// </summary>
        private const long   FILE_BLOCK_SIZE = FILE_BLOCK_PROPERTIES_LENGTH + 140;    // File block size (Blocks are FILE_BLOCK_SIZE byte file aligned.)
        private const long   FILE_BLOCK_PROPERTIES_LENGTH = 260;                      // Device name + Comment + Filespec
        /// <summary>
        /// Both ReadBlock and WriteBlock use these 12 bytes, so the field layout stays the same in
        /// both directions.
        /// </summary>
        private const int    FILE_BLOCK_PADDING = 12;                                 // File block padding for byte alignment and future expansion

        // Properties
        private const int PROPERTIES_COUNT = 2; // Note: Update when Parameters change.

        // Member variables
        private string m_zFilespec;
        private bool m_nIsEnabled;

        /// <summary>
        /// Declaration Summary:
        /// Creates new instance of the device class.
        /// </summary>
        /// <returns>
        /// Nothing.
        /// </returns>

        public DatamapSaveDevice() : base()
        {
            // Identify Device Manager identifiers
            m_eDeviceType       = DeviceManager.EDeviceType.FileDatamapSave;
            // The properties string carries this identifier, so a load device's string does not
            // parse here.
            m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceFileDatamapSave;
            m_eDeviceGroup      = EDeviceGroup.FileSave;
            m_zDeviceTitle      = Properties.Resources.zDevices_Files_DatamapSaveDevice_Title;

            // Setup Device Properties
            m_zDeviceName = Properties.Resources.zDevices_Files_DatamapSaveDevice_Name;
            // The title is also used as the initial comment. The title field itself is matched
            // exactly when parsing.
            m_zDeviceComment = Properties.Resources.zDevices_Files_DatamapSaveDevice_Title;

            // Calculate the FILE_BLOCK_SIZE, which must not change, as defined by FILE_BLOCK_SIZE.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // Set defaults
            Default();

            return;
        }

        /// <summary>
        /// Declaration Summary:
        /// Gets the file block name.
        /// </summary>
        /// <param name="n/a">
        /// There are no inputs.
        /// </param>
        /// <returns>
        /// The file block name.
        /// </returns>

        public static string FileBlockName
        {
            get
            {
                return FILE_BLOCK_NAME;
            }
        }

        /// <summary>
        /// Declaration Summary:
        /// Gets the file block size.
        /// </summary>
        /// <param name="n/a">
        /// There are no inputs.
        /// </param>
        /// <returns>
        /// The file block size.
        /// </returns>

        public static long FileBlockSize
        {
            get
            {
                return FILE_BLOCK_SIZE;
            }
        }

        /// <summary>
        /// Declaration Summary:
        /// Gets the file block version.
        /// </summary>
        /// <param name="n/a">
        /// There are no inputs.
        /// </param>
        /// <returns>
        /// The file block version.
        /// </returns>

        public static uint FileBlockVersion
        {
            get
            {
                return FILE_BLOCK_VERSION;
            }
        }

        /// <summary>
        /// Declaration Summary:
        /// Gets or sets the datamap filespec.
        /// </summary>
        /// <param name="n/a">
        /// There are no inputs.
        /// </param>
        /// <returns>
        /// The datamap filespec.
        /// </returns>

        public string Filespec
        {
            get
            {
                return m_zFilespec;
            }
            set
            {
                m_zFilespec = value;
            }
        }

        /// <summary>
        /// Declaration Summary:
        /// Gets or sets if the datamap is to be saved.
        /// </summary>
        /// <param name="n/a">
        /// There are no inputs.
        /// </param>
        /// <returns>
        /// If the datamap is to be saved.
        /// </returns>

        public bool IsEnabled
        {
            get
            {
                return m_nIsEnabled;
            }
            set
            {
                m_nIsEnabled = value;
            }
        }

        /// <summary>
        /// Declaration Summary:
        /// Sets device properties to their default values.
        /// </summary>
        /// <param name="n/a">
        /// There are no inputs.
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>

        public override void Default()
        {
            m_swStopwatch.Reset();

            // A null filespec makes Execute return true without saving.
            m_zFilespec  = null;
            m_nIsEnabled = false;

            return;
        }

        /// <summary>
        /// Declaration Summary:
        /// Displays a form to edit device properties.
        /// </summary>
        /// <param name="cViewportControl">
        /// The viewport control.
        /// </param>
        /// <returns>
        /// true if the properties were accepted, false if not.
        /// </returns>

        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // Validation runs before the skip check, so properties are validated even when no
            // dialog is shown.
            ValidateProperties();

            if (m_nDoSkipEdit)
            {
                // When editing is skipped, the current properties count as accepted.
                return true;
            }

            using (xformFileDatamapSave formFileDatamapSave = new xformFileDatamapSave())
            {
                // Load device properties into edit dialog
                formFileDatamapSave.dlgDatamapSaveDevice = this;

                // Ask user for device properties
                if (formFileDatamapSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Saves the edit datamap to a datamap file.
        /// </summary>
        /// <description>
        /// The datamap to save is specified as a Filespec (Path + Filename
        /// + Extension).
        /// </description>
        /// <param name="cBackgroundWorker">
        /// Worker object for reporting saving progress.
        /// Can be null if no saving progress is needed.
        /// </param>
        /// <returns>
        /// true if successful, false if not.
        /// </returns>

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // A missing filespec, a disabled device or an empty datamap all count as success, and
            // no file is written.
            if (string.IsNullOrEmpty(m_zFilespec))
            {
                return true;
            }

            if (!m_nIsEnabled)
            {
                return true;
            }

            if (Datamap.IsNullOrEmpty(m_cDatamap))
            {
                // Nothing to do.
                return true;
            }
            
            // Save the datamap to the datamap file.
            return FileFormats.Common.HeightmapSave(m_zFilespec, m_cDatamap);
        }

        /// <summary>
        /// Declaration Summary:
        /// Reads an input stream to edit device properties.
        /// </summary>
        /// <param name="binaryReader">
        /// The input stream.
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Read File Block start fields
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(
                    binaryReader,
                    FILE_BLOCK_SIZE))
            {
                DataLog.Write(
                    DataLog.EEventLevel.Debug,
                    DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(),
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

                // Properties keep their previous values when the block is rejected.
                return;  // Reject the block.
            }

            // Read File Block Name and Version fields
            if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(
                    binaryReader,
                    FILE_BLOCK_NAME,
                    FILE_BLOCK_VERSION))
            {
                DataLog.Write(
                    DataLog.EEventLevel.Debug,
                    DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(),
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

                return;  // Reject the block.
            }

            // Read parameters
            m_zDeviceName       = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment    = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_zFilespec         = FileIO.Binary.ReadString(binaryReader, 256);
            m_nIsEnabled        = FileIO.Binary.ReadBool(binaryReader);

            // Read padding (12 bytes)
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // Read File Block end fields
            if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(
                    binaryReader))
            {
                // An end-field mismatch is only logged. The values already read are kept.
                DataLog.Write(
                    DataLog.EEventLevel.Debug,
                    DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(),
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Validate device properties
            ValidateProperties();

            return;
        }

        /// <summary>
        /// Declaration Summary:
        /// Writes device properties to an output stream.
        /// </summary>
        /// <param name="binaryWriter">
        /// The output stream.
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Write File Block start fields
            FileFormats.Hmes.Common.WriteDataBlockStartFields(
                binaryWriter,
                FILE_BLOCK_SIZE);

            // Write File Block Name and Version fields
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(
                binaryWriter,
                FILE_BLOCK_NAME,
                FILE_BLOCK_VERSION);

            // Write parameters
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // A filespec is stored in a 256-wide field.
            FileIO.Binary.WriteString(binaryWriter, m_zFilespec, 256);
            FileIO.Binary.WriteBool(binaryWriter, m_nIsEnabled);

            // Write padding (12 bytes)
            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // Write the File Block end fields
            FileFormats.Hmes.Common.WriteDataBlockEndFields(
                binaryWriter);

            return;
        }

        /// <summary>
        /// Declaration Summary:
        /// Overwrites this instance with the contents of the source instance.
        /// </summary>
        /// <param name="cSource">
        /// The source instance.
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>

        public void Copy(DatamapSaveDevice cSource)
        {
            // Copy working datamap
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            // Copy properties
            m_zFilespec = cSource.Filespec;
            m_nIsEnabled = cSource.IsEnabled;

            return;
        }

        /// <summary>
        /// Declaration Summary:
        /// Sets device properties to the specified values.
        /// </summary>
        /// <param name="zFilespec">
        /// The datamap file specification.
        /// </param>
        /// <param name="nIsEnabled">
        /// Indicates if the datamap is to be saved. True = saved, false = not saved.
        /// </param>
        /// <returns>
        /// Nothing.
        /// </returns>

        public void SetProperties(
            string zFilespec,
            bool nIsEnabled)
        {
            m_zFilespec = zFilespec;
            m_nIsEnabled = nIsEnabled;

            // Validate device properties
            ValidateProperties();

            return;
        }

        /// <summary>
        /// Declaration Summary:
        /// Formats the device properties into a properties string.
        /// </summary>
        /// <returns>
        /// The properties string, or an empty string if formatting failed.
        /// </returns>

        protected override string CreatePropertiesString()
        {
            string zProperties;

            try
            {
                // Allocate format buffer
                StringBuilder zBuffer = new StringBuilder();

                // Format properties into string
                zBuffer.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                // The field order here defines the index order ParsePropertiesString expects.
                zBuffer.Append(",");
                zBuffer.Append(Enumx.ToIntToString(m_eDeviceGroup));
                zBuffer.Append(",");
                zBuffer.Append(m_zDeviceTitle);
                zBuffer.Append(",");
                zBuffer.Append(m_zDeviceName.Replace(',', ';'));
                zBuffer.Append(",");
                zBuffer.Append(m_zDeviceComment.Replace(',', ';'));
                zBuffer.Append(",");
                // A comma in the filespec is written as '|', which no Windows path holds, and is
                // turned back on parse.
                zBuffer.Append(m_zFilespec?.Replace(',', '|'));
                zBuffer.Append(",");
                zBuffer.Append(m_nIsEnabled.ToString());

                zProperties = zBuffer.ToString();
            }
            catch
            {
                zProperties = string.Empty;
            }

            return zProperties;
        }
 
        /// <summary>
        /// Declaration Summary:
        /// Parses a properties string into the device properties.
        /// </summary>
        /// <param name="zProperties">
        /// The properties string.
        /// </param>
        /// <returns>
        /// true if successful, false if not.
        /// </returns>

        protected override bool ParsePropertiesString(string zProperties)
        {
            int nNdx = 0;

            FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier;
            bool nIsEnabled;

            try
            {
                string[] pzProperties = zProperties.Split(',');

                // Parse property fields
                if ((pzProperties.Length != PROPERTIES_COUNT + 5) || // + 5 for the identification fields.
                    !Enumx.ParseIntString(pzProperties[nNdx++], out eDeviceIdentifier) ||
                    (eDeviceIdentifier != m_eDeviceIdentifier) ||
                    !Enumx.ParseIntString(pzProperties[nNdx++], out EDeviceGroup eDeviceGroup) ||
                    (eDeviceGroup != m_eDeviceGroup) ||
                    (!pzProperties[nNdx++].Equals(m_zDeviceTitle)))
                {
                    throw new FormatException();
                }

                // Parse property identification fields.
                m_zDeviceName    = Stringx.Left(pzProperties[nNdx++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(pzProperties[nNdx++], DEVICE_COMMENT_LENGTH);

                // Parse parameters
                m_zFilespec = pzProperties[nNdx++].Replace('|', ',');

                if (bool.TryParse(pzProperties[nNdx++], out nIsEnabled))
                {
                    m_nIsEnabled = nIsEnabled;
                }
                else
                {
                    throw new FormatException();
                }

                // Validate device properties
                ValidateProperties();
            }
            catch
            {
                // Any failure resets the filespec and enable flag. Name and comment may already
                // have been replaced by then.
                Default();

                return false;
            }

            return true;
        }
    }
}
