namespace QUAMERA.HMES.Devices.Modifiers
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using QUAMERA.HMES.DeviceExecute;
    using QUAMERA.HMES.Editor.Viewport;
    using QUAMERA.HMES.EventLog;
    using QUAMERA.HMES.FileFormats.Hmes;
    using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
    using QUAMERA.HMES.FileIO;
    using QUAMERA.HMES.Modifier;
    using QUAMERA.HMES.Properties;

    /// <summary>
    /// The invert device class.
    /// </summary>
    /// <seealso cref="BModifierDevice" />
    internal class InvertDevice : BModifierDevice
    {
        /// <summary>
        /// The file block name.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersInvertDevice";

        /// <summary>
        /// The file block version.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;

        /// <summary>
        /// The file block size.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144; // Bytes.

        /// <summary>
        /// The file block properties length.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 16; // Bytes.

        /// <summary>
        /// The file block padding.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0; // Bytes.

        /// <summary>
        /// The properties count.
        /// </summary>
        private const int PROPERTIES_COUNT = 4;

        private Invert m_cInvert = new Invert();

        /// <summary>
        /// Private variables.
        /// </summary>
        private Invert.EInvertType m_eInvertType;
        /// <summary>
        /// Kept within 0..100 by ValidateProperties.
        /// </summary>
        private float m_fInvertCustomValue;
        private float m_fInvertRangeFrom;
        private float m_fInvertRangeTo;

        /// <summary>
        /// Initializes a new instance of the <see cref="InvertDevice" /> class. 
        /// </summary>
        public InvertDevice()
        {
            // Identifier and group are written into the properties string and checked again when
            // it is parsed, so they must stay the same for saved strings to load.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierInvert;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierInvert;
            m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;

            // Device names.
            m_zDeviceTitle = Resources.zDevices_Modifiers_InvertDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_InvertDevice_Name;
            // The comment starts out as the title text.
            m_zDeviceComment = Resources.zDevices_Modifiers_InvertDevice_Title;

            // Settings.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // Properties.
            m_nDoesSupportTerrainStackMask = true;
            m_nDoesSupportMultiThread = true;

            // Called last so that the invert settings start from their defaults; Default also
            // resets the stopwatch.
            Default();
        }

        /// <summary>
        /// Gets the name of the file block.
        /// </summary>
        /// <value>The name of the file block.</value>
        public static string FileBlockName
        {
            // Used together with the version when checking the block header in ReadBlock.
            get { return FILE_BLOCK_NAME; }
        }

        /// <summary>
        /// Gets the size of the file block.
        /// </summary>
        /// <value>The size of the file block.</value>
        public static long FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }

        /// <summary>
        /// Gets the version of the file block.
        /// </summary>
        /// <value>The version of the file block.</value>
        public static uint FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }

        /// <summary>
        /// Public methods.
        /// </summary>
        public Invert.EInvertType InvertType
        {
            get { return m_eInvertType; }
            set { m_eInvertType = value; }
        }

        public float InvertCustomValue
        {
            get { return m_fInvertCustomValue; }
            set { m_fInvertCustomValue = value; }
        }

        public float InvertRangeFrom
        {
            get { return m_fInvertRangeFrom; }
            set { m_fInvertRangeFrom = value; }
        }

        public float InvertRangeTo
        {
            get { return m_fInvertRangeTo; }
            set { m_fInvertRangeTo = value; }
        }

        /// <summary>
        /// Defaults this instance.
        /// </summary>
        public override void Default()
        {
            // Clears timing left over from earlier runs.
            m_swStopwatch.Reset();

            // Standard properties.
            m_eInvertType = Invert.EInvertType.DataCenter;
            // 50 is the midpoint of the allowed 0..100 range.
            m_fInvertCustomValue = 50;
            m_fInvertRangeFrom = 0;
            // The default range 0..100 covers the full allowed span.
            m_fInvertRangeTo = 100;
        }

        /// <summary>
        /// Edits the specified editor viewport control.
        /// </summary>
        /// <param name="cViewportControl">The editor viewport control.</param>
        /// <returns>The result.</returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Validate properties.
            ValidateProperties();

            // Check if need to edit.
            if (m_nDoSkipEdit)
            {
                // ValidateProperties has already run at this point, so a skipped edit still runs
                // with clamped settings.
                return true;
            }

            // Edit device.
            using (xformModifierInvert xDeviceInvert = new xformModifierInvert())
            {
                xDeviceInvert.dlgInvertDevice = this;
                xDeviceInvert.dlgEditorViewportControl = cViewportControl;

                // Only OK counts as success. Cancel or closing the dialog returns false.
                if (xDeviceInvert.ShowDialog() == DialogResult.OK)
                {
                    // Return.
                    return true;
                }

                // Return.
                return false;
            }
        }

        /// <summary>
        /// Executes the specified background worker.
        /// </summary>
        /// <param name="cBackgroundWorker">The background worker.</param>
        /// <returns>The result.</returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start so the stopwatch times only this run, not the total of earlier
            // runs.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Works on the device's own m_cDatamap.
            bool bSuccess = m_cInvert.Execute(
                cDatamap: m_cDatamap,
                eInvertType: m_eInvertType,
                m_fInvertCustomValue,
                m_fInvertRangeFrom,
                m_fInvertRangeTo,
                cBackgroundWorker);

            // Stopped whether Invert succeeds or fails, so the time is recorded in both cases.
            m_swStopwatch.Stop();

            return bSuccess;
        }

        /// <summary>
        /// Executes the specified datamap.
        /// </summary>
        /// <param name="cDatamap">The datamap.</param>
        /// <param name="cBackgroundWorker">The background worker.</param>
        /// <returns>The result.</returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // This overload works on the datamap passed in rather than m_cDatamap, using the same
            // settings.
            bool bSuccess = m_cInvert.Execute(
                cDatamap: cDatamap,
                eInvertType: m_eInvertType,
                m_fInvertCustomValue,
                m_fInvertRangeFrom,
                m_fInvertRangeTo,
                cBackgroundWorker);

            m_swStopwatch.Stop();

            return bSuccess;
        }

        /// <summary>
        /// Reads the block.
        /// </summary>
        /// <param name="binaryReader">The binary reader.</param>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Check if block size correct.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                // Log event.
                DataLog.Write(
                    eEventLevel: DataLog.EEventLevel.Debug,
                    eEventID: DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod()!,
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                
                // Return.
                return;
            }

            // Check if block name and block version correct.
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                // Log event.
                DataLog.Write(
                    eEventLevel: DataLog.EEventLevel.Debug,
                    eEventID: DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod()!,
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                
                // Return.
                return;
            }

            // Standard.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            // Each string takes a fixed 32 bytes, so the two names use 64 bytes of the block
            // whatever their length.
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // Device specific.
            m_eInvertType = (Invert.EInvertType)binaryReader.ReadInt32();
            // These fields are read in the same order and with the same types as WriteBlock writes
            // them: int, then three floats. That is 4 + 4 + 4 + 4 = 16 bytes, matching
            // FILE_BLOCK_PROPERTIES_LENGTH. Changing the order or a type requires a new
            // FILE_BLOCK_VERSION and a new FILE_BLOCK_SIZE.
            m_fInvertCustomValue = binaryReader.ReadSingle();
            m_fInvertRangeFrom = binaryReader.ReadSingle();
            m_fInvertRangeTo = binaryReader.ReadSingle();

            // Padding.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // Check if block fields end correct.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                // Log event.
                DataLog.Write(
                    eEventLevel: DataLog.EEventLevel.Debug,
                    eEventID: DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod()!,
                    Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            
            // Validate properties.
            ValidateProperties();
        }

        /// <summary>
        /// Writes the block.
        /// </summary>
        /// <param name="binaryWriter">The binary writer.</param>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Write block fields.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // Write block name and block version.
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Standard.
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            // Device specific.
            binaryWriter.Write((int)m_eInvertType);
            // The write order must stay in step with ReadBlock; the type is written first as an
            // int so that it takes a fixed 4 bytes.
            binaryWriter.Write(m_fInvertCustomValue);
            binaryWriter.Write(m_fInvertRangeFrom);
            binaryWriter.Write(m_fInvertRangeTo);

            // Padding.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // Write block fields.
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Copy(Properties).
        /// </summary>
        public void Copy(InvertDevice cSource)
        {
            // Common.
            m_cColorset = cSource.Colorset;
            // Only colorset, datamap and the four invert settings are taken from the source; name
            // and comment stay as they are.
            m_cDatamap = cSource.Datamap;

            // Specific.
            m_eInvertType = cSource.InvertType;
            m_fInvertCustomValue = cSource.InvertCustomValue;
            m_fInvertRangeFrom = cSource.InvertRangeFrom;
            m_fInvertRangeTo = cSource.InvertRangeTo;
        }

        /// <summary>
        /// Sets the properties.
        /// </summary>
        public void SetProperties(Invert.EInvertType eInvertType, float fInvertCustomValue, float fInvertRangeFrom, float fInvertRangeTo)
        {
            // Set properties.
            m_eInvertType = eInvertType;
            // Values are stored first and then clamped, so callers may pass out-of-range numbers.
            m_fInvertCustomValue = fInvertCustomValue;
            m_fInvertRangeFrom = fInvertRangeFrom;
            m_fInvertRangeTo = fInvertRangeTo;
            
            // Validate properties.
            ValidateProperties();
        }

        /// <summary>
        /// Creates the properties string.
        /// </summary>
        /// <returns>The properties string.</returns>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder sbTemp = new StringBuilder();
                sbTemp.Append(Enumx.ToIntToString(m_eDeviceIdentifier)); sbTemp.Append(",");
                sbTemp.Append(Enumx.ToIntToString(m_eDeviceGroup)); sbTemp.Append(",");
                sbTemp.Append(m_zDeviceTitle); sbTemp.Append(",");
                sbTemp.Append(m_zDeviceName?.Replace(',', ';')); sbTemp.Append(",");
                sbTemp.Append(m_zDeviceComment?.Replace(',', ';')); sbTemp.Append(",");
            
                sbTemp.Append(Enumx.ToIntToString(m_eInvertType)); sbTemp.Append(",");
                // "G9" gives enough digits for a float to parse back to the same value in
                // ParsePropertiesString.
                sbTemp.Append(m_fInvertCustomValue.ToString("G9", CultureInfo.InvariantCulture)); sbTemp.Append(",");
                sbTemp.Append(m_fInvertRangeFrom.ToString("G9", CultureInfo.InvariantCulture)); sbTemp.Append(",");
                sbTemp.Append(m_fInvertRangeTo.ToString("G9", CultureInfo.InvariantCulture));

                return sbTemp.ToString();
            }
            catch
            {
                // Any failure while building gives an empty string, never a partial one.
                return string.Empty;
            }
        }

        /// <summary>
        /// Parses the properties string.
        /// </summary>
        /// <param name="zProperties">The properties.</param>
        /// <returns>The result.</returns>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int nIndex = 0;
                string[] pzProperties = zProperties.Split(',');
                // Five shared fields (identifier, group, title, name, comment) plus
                // PROPERTIES_COUNT device fields gives exactly 9 parts.
                if (pzProperties.Length != (5 + PROPERTIES_COUNT))
                {
                    // Throw exception.
                    throw new FormatException();
                }

                // Validate device identifier.
                if (Enumx.ParseIntString(pzProperties[nIndex++], out EBlockIdentifier cEBlockIdentifierTemp))
                {
                    // A string made for another device type is rejected here, before any field of
                    // this device is changed.
                    if (cEBlockIdentifierTemp != m_eDeviceIdentifier)
                    {
                        // Throw exception.
                        throw new FormatException();
                    }
                }
                else
                {
                    // Throw exception.
                    throw new FormatException();
                }

                // Validate device group.
                if (Enumx.ParseIntString(pzProperties[nIndex++], out BDevice.EDeviceGroup cEDeviceGroupTemp))
                {
                    if (cEDeviceGroupTemp != m_eDeviceGroup)
                    {
                        // Throw exception.
                        throw new FormatException();
                    }
                }
                else
                {
                    // Throw exception.
                    throw new FormatException();
                }

                // Validate device title.
                if (!string.Equals(pzProperties[nIndex++], m_zDeviceTitle))
                {
                    // Throw exception.
                    throw new FormatException();
                }

                // Validate.
                m_zDeviceName = Stringx.Left(pzProperties[nIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(pzProperties[nIndex++], DEVICE_COMMENT_LENGTH);

                // Validate device specific.
                if (Enumx.ParseIntString(pzProperties[nIndex++], out Invert.EInvertType cEInvertTypeTemp))
                {
                    // The value is taken as parsed here; its range is clamped later by
                    // ValidateProperties.
                    m_eInvertType = cEInvertTypeTemp;
                }
                else
                {
                    // Throw exception.
                    throw new FormatException();
                }

                // Failure of any one field throws, and the catch below restores the defaults.
                if (float.TryParse(pzProperties[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fFloatTemp))
                {
                    m_fInvertCustomValue = fFloatTemp;
                }
                else
                {
                    // Throw exception.
                    throw new FormatException();
                }

                if (float.TryParse(pzProperties[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fFloatTemp))
                {
                    m_fInvertRangeFrom = fFloatTemp;
                }
                else
                {
                    // Throw exception.
                    throw new FormatException();
                }

                if (float.TryParse(pzProperties[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fFloatTemp))
                {
                    m_fInvertRangeTo = fFloatTemp;
                }
                else
                {
                    // Throw exception.
                    throw new FormatException();
                }

                // Validate properties.
                ValidateProperties();

                // Return.
                return true;
            }
            catch
            {
                // Default.
                Default();

                // Return.
                return false;
            }
        }

        /// <summary>
        /// Validates the properties.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Device specific.

            // Check if invert type is valid.
            if ((int)m_eInvertType < 0)
            {
                // Set value.
                m_eInvertType = Invert.EInvertType.DataCenter;
            }
            // Values above 3 fall back to Range, and negatives fall back to DataCenter. Any cast
            // integer outside 0..3, whether from the binary block or the text string, becomes a
            // known mode rather than reaching Invert unchanged.
            if ((int)m_eInvertType > 3)
            {
                // Set value.
                m_eInvertType = Invert.EInvertType.Range;
            }

            // Check if value is valid.
            if (m_fInvertCustomValue < 0.0f)
            {
                // Set value.
                m_fInvertCustomValue = 0.0f;
            }
            // The custom value and both range ends are each clamped to 0..100 on their own.
            // Nothing here orders them, so From may still be greater than To after validation.
            if (m_fInvertCustomValue > 100.0f)
            {
                // Set value.
                m_fInvertCustomValue = 100.0f;
            }

            if (m_fInvertRangeFrom < 0.0f)
            {
                // Set value.
                m_fInvertRangeFrom = 0.0f;
            }
            if (m_fInvertRangeFrom > 100.0f)
            {
                // Set value.
                m_fInvertRangeFrom = 100.0f;
            }

            if (m_fInvertRangeTo < 0.0f)
            {
                // Set value.
                m_fInvertRangeTo = 0.0f;
            }
            if (m_fInvertRangeTo > 100.0f)
            {
                // Set value.
                m_fInvertRangeTo = 100.0f;
            }
        }
    }
}
