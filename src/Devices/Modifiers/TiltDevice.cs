namespace QUAMERA.HMES.Devices.Modifiers
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using QUAMERA.HMES;
    using EventLog;
    using FileFormats.Hmes;
    using FileIO;
    using DeviceExecute;
    using Modifier;
    using Properties;
    using Editor.Viewport;
    using static QUAMERA.HMES.FileFormats.Hmes.TSworld;

    /// <summary>
    ///     Defines a class that implements a tilt modifier.
    /// </summary>
    internal class TiltDevice : BModifierDevice
    {
        /// <summary>The file block name.</summary>
        private const string FILE_BLOCK_NAME = @"DevicesModifiersTiltDevice";

        /// <summary>The file block version.</summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000; // 1.0.0.0

        /// <summary>The file block size, in bytes.</summary>
        private const long FILE_BLOCK_SIZE = 144;

        /// <summary>The file block properties length, in bytes.</summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 8;

        /// <summary>The file block padding, in bytes.</summary>
        private const int FILE_BLOCK_PADDING = 8;

        /// <summary>The properties count.</summary>
        private const int PROPERTIES_COUNT = 2;
        
        /// <summary>The TiltDegrees property, in degrees [0..360].</summary>
        private float m_fTiltDegrees;

        /// <summary>The TiltAngle property, in percent [0..100].</summary>
        private float m_fTiltAngle;

        /// <summary>The tilt modifier.</summary>
        private Modifier.Tilt m_cModifierTilt = new Modifier.Tilt();

        /// <summary>
        ///     Initializes a new instance of the <see cref="TiltDevice" /> class.
        /// </summary>
        public TiltDevice()
        {
            // Set the device properties.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierTilt;
            m_eDeviceIdentifier =EBlockIdentifier.DeviceModifierTilt;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_TiltDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_TiltDevice_Name;
            // The comment starts out equal to the title.
            m_zDeviceComment = Resources.zDevices_Modifiers_TiltDevice_Title;
            // The base class uses this size when reading and writing the block, so it must match
            // FILE_BLOCK_SIZE.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_lMemoryUsed = 1;
            m_nDoesSupportMultiThread = true;

            // Set the default properties.
            Default();
        }

        /// <summary>
        ///     Gets the name of the file block.
        /// </summary>
        /// <value>
        ///     Name of the file block.
        /// </value>
        public static string FileBlockName => FILE_BLOCK_NAME;

        /// <summary>
        ///     Gets the size of the file block, in bytes.
        /// </summary>
        /// <value>
        ///     The size of the file block, in bytes.
        /// </value>
        public static long FileBlockSize => FILE_BLOCK_SIZE;

        /// <summary>
        ///     Gets the file block version.
        /// </summary>
        /// <value>
        ///     The file block version.
        /// </value>
        public static uint FileBlockVersion => FILE_BLOCK_VERSION;

        /// <summary>
        ///     Gets or sets the TiltDegrees property, in degrees.
        /// </summary>
        /// <value>
        ///     The property, in degrees.
        /// </value>
        public float TiltDegrees
        {
            // The setters below store the value as given; clamping happens only in
            // ValidateProperties.
            get => m_fTiltDegrees;

            set => m_fTiltDegrees = value;
        }

        /// <summary>
        ///     Gets or sets the TiltAngle property, in percentage.
        /// </summary>
        /// <value>
        ///     The percentage.
        /// </value>
        public float TiltAngle
        {
            get => m_fTiltAngle;

            set => m_fTiltAngle = value;
        }

        /// <summary>
        ///     Restores the default device properties.
        /// </summary>
        public override void Default()
        {
            // The stopwatch is reset along with the properties, so restoring defaults also clears
            // the last run time.
            m_swStopwatch.Reset();
            m_fTiltDegrees = 0.0f;
            m_fTiltAngle = 0.0f;
        }

        /// <summary>
        ///     Edits the device properties.
        /// </summary>
        /// <param name="cViewportControl">The editor viewport control.</param>
        /// <returns><c>true</c> if the properties were changed; otherwise, <c>false</c>.</returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // The values are clamped before the dialog opens, because the public properties can
            // hold out-of-range values set without validation.
            ValidateProperties();

            // When editing is skipped, true is returned as if the user had confirmed, and no
            // dialog is shown.
            if (m_nDoSkipEdit)
            {
                return true;
            }

            using (var formEditor = new xformModifierTilt())
            {
                // Show the edit properties form.
                formEditor.dlgTiltDevice = this;
                formEditor.dlgEditorViewportControl = cViewportControl;

                // Only OK counts as a change. Cancel, or closing the window, returns false.
                if (formEditor.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        ///     Executes the device.
        /// </summary>
        /// <param name="cBackgroundWorker">The background worker.</param>
        /// <returns><c>true</c> if the properties were changed; otherwise, <c>false</c>.</returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            var bResult = false;

            // Only the modifier call is timed; the stopwatch is reset first so it shows this run
            // alone.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // The device's own datamap is used here, while the other overload works on the
            // caller's datamap.
            bResult = m_cModifierTilt.Execute(m_cDatamap, m_fTiltDegrees, m_fTiltAngle, cBackgroundWorker);

            m_swStopwatch.Stop();

            return bResult;
        }

        /// <summary>
        ///     Executes the device.
        /// </summary>
        /// <param name="cDatamap">The datamap.</param>
        /// <param name="cBackgroundWorker">The background worker.</param>
        /// <returns><c>true</c> if the properties were changed; otherwise, <c>false</c>.</returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            var bResult = false;

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bResult = m_cModifierTilt.Execute(cDatamap, m_fTiltDegrees, m_fTiltAngle, cBackgroundWorker);
            
            // Only this overload copies the clipping flag from the modifier into the device.
            m_nIsClipping = m_cModifierTilt.IsClipping;

            m_swStopwatch.Stop();

            return bResult;
        }

        /// <summary>
        ///     Reads the binary device file block.
        /// </summary>
        /// <param name="binaryReader">The TSworld binary reader.</param>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // On a size or version mismatch the method returns before any field is read. The
            // device keeps whatever values it already held.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (!Common.ReadDataBlockNameVersionFields(binaryReader,FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // The field order must mirror WriteBlock exactly: 32-byte name, 32-byte comment, two
            // floats (FILE_BLOCK_PROPERTIES_LENGTH, 8 bytes), then FILE_BLOCK_PADDING. That is 80
            // bytes of payload inside the FILE_BLOCK_SIZE block.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            m_fTiltDegrees = binaryReader.ReadSingle();
            m_fTiltAngle = binaryReader.ReadSingle();

            // The padding is read and discarded so the reader lands on the block end fields.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Values loaded from a file are clamped into range here. Out-of-range data in the
            // block is therefore corrected rather than rejected.
            ValidateProperties();
        }

        /// <summary>
        ///     Writes the binary device file block.
        /// </summary>
        /// <param name="binaryWriter">The TSworld binary writer.</param>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            Common.WriteDataBlockNameVersionFields(binaryWriter,FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            // The casts keep both values written as 4-byte floats, which ReadSingle expects.
            binaryWriter.Write(m_fTiltDegrees);
            binaryWriter.Write(m_fTiltAngle);

            // This count must stay equal to FILE_BLOCK_PADDING, which ReadBlock skips. Otherwise
            // the end fields are read at the wrong offset.
            Binary.WritePadding(binaryWriter,8);

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        ///     Copies the device properties from a source device.
        /// </summary>
        /// <param name="cSource">The source device.</param>
        public void Copy(TiltDevice cSource)
        {
            // Copy the properties.
            m_cColorset = cSource.Colorset;
            // The datamap is taken along with the tilt values, so the copy operates on the
            // source's datamap.
            m_cDatamap = cSource.Datamap;
            m_fTiltDegrees = cSource.TiltDegrees;
            m_fTiltAngle = cSource.TiltAngle;
        }

        /// <summary>
        ///     Sets the device properties.
        /// </summary>
        /// <param name="fTiltDegrees">The TiltDegrees property, in degrees [0..360].</param>
        /// <param name="fTiltAngle">The TiltAngle property, in percentage [0..100].</param>
        public void SetProperties(float fTiltDegrees, float fTiltAngle)
        {
            // Unlike the TiltDegrees and TiltAngle setters, this path clamps immediately.
            m_fTiltDegrees = fTiltDegrees;
            m_fTiltAngle = fTiltAngle;
            ValidateProperties();
        }

        /// <summary>
        ///     Creates the properties string.
        /// </summary>
        /// <returns>The properties string.</returns>
        protected override string CreatePropertiesString()
        {
            try
            {
                var zProperties = new StringBuilder();

                zProperties.Append(m_eDeviceIdentifier.ToIntToString());
                zProperties.Append(@",");
                zProperties.Append(m_eDeviceGroup.ToIntToString());
                zProperties.Append(@",");
                zProperties.Append(m_zDeviceTitle);
                zProperties.Append(@",");
                zProperties.Append(m_zDeviceName?.Replace(',', ';'));
                zProperties.Append(@",");
                zProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                zProperties.Append(@",");
                // "G9" with the invariant culture gives enough digits for a float to parse back to
                // the same value. It also always uses '.' as the decimal separator, which cannot
                // collide with the ',' field separator.
                zProperties.Append(m_fTiltDegrees.ToString(@"G9", CultureInfo.InvariantCulture));
                zProperties.Append(@",");
                zProperties.Append(m_fTiltAngle.ToString(@"G9", CultureInfo.InvariantCulture));

                return zProperties.ToString();
            }
            catch
            {
                // An empty string signals that the properties line could not be built.
                return string.Empty;
            }
        }

        /// <summary>
        ///     Parses the properties string.
        /// </summary>
        /// <param name="zProperties">The properties string.</param>
        /// <returns>
        ///     <c>true</c> if the properties string has been successfully parsed; otherwise, <c>false</c>.
        /// </returns>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                var nArrayIndex = 0;

                var zPropertiesArray = zProperties.Split(',');

                // Seven fields are expected: five header fields (identifier, group, title, name,
                // comment) plus the PROPERTIES_COUNT tilt values.
                if (zPropertiesArray.Length != (PROPERTIES_COUNT + 5))
                {
                    // Invalid properties count.
                    throw new FormatException();
                }

                // Get the device identifier.
                if (zPropertiesArray[nArrayIndex].ParseIntString(out EBlockIdentifier eDeviceIdentifier) == false)
                {
                    // Invalid format.
                    throw new FormatException();
                }
                else if (eDeviceIdentifier != m_eDeviceIdentifier)
                {
                    // Not equal to the device identifier.
                    throw new FormatException();
                }

                nArrayIndex++;

                // Get the device group.
                if (zPropertiesArray[nArrayIndex].ParseIntString(out EDeviceGroup eDeviceGroup) == false)
                {
                    // Invalid format.
                    throw new FormatException();
                }
                else if (eDeviceGroup != m_eDeviceGroup)
                {
                    // Not equal to the device group.
                    throw new FormatException();
                }

                nArrayIndex++;

                // Get the device title.
                if (string.Equals(zPropertiesArray[nArrayIndex], m_zDeviceTitle) == false)
                {
                    // Not equal to the device title.
                    throw new FormatException();
                }

                nArrayIndex++;

                // Get the device name.
                m_zDeviceName = zPropertiesArray[nArrayIndex].Left(DEVICE_NAME_LENGTH);

                nArrayIndex++;

                // Get the device comment.
                m_zDeviceComment = zPropertiesArray[nArrayIndex].Left(DEVICE_COMMENT_LENGTH);

                nArrayIndex++;

                // Get the TiltDegrees property.
                if (float.TryParse(zPropertiesArray[nArrayIndex], NumberStyles.Float, CultureInfo.InvariantCulture, out var fValue) == false)
                {
                    // Invalid value.
                    throw new FormatException();
                }

                // The value is stored unclamped here; ValidateProperties below brings it into
                // range before success is reported.
                m_fTiltDegrees = fValue;

                nArrayIndex++;

                // Get the TiltAngle property.
                if (float.TryParse(zPropertiesArray[nArrayIndex], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue) == false)
                {
                    // Invalid value.
                    throw new FormatException();
                }

                m_fTiltAngle = fValue;

                // Validate the properties.
                ValidateProperties();

                // Successfully parsed.
                return true;
            }
            catch
            {
                // Restore the default properties.
                Default();

                // Parsing failed.
                return false;
            }
        }

        /// <summary>
        ///     Validates the properties.
        /// </summary>
        protected override void ValidateProperties()
        {
            // These clamps keep TiltDegrees in [0..360] and TiltAngle in [0..100]. For example, -5
            // becomes 0 and 120 percent becomes 100. The bounds are inclusive, so both 0 and 360
            // degrees are kept.
            if (m_fTiltDegrees < 0.0f)
            {
                m_fTiltDegrees = 0.0f;
            }

            if (m_fTiltDegrees > 360.0f)
            {
                m_fTiltDegrees = 360.0f;
            }

            if (m_fTiltAngle < 0.0f)
            {
                m_fTiltAngle = 0.0f;
            }

            if (m_fTiltAngle > 100.0f)
            {
                m_fTiltAngle = 100.0f;
            }
        }
    }
}
