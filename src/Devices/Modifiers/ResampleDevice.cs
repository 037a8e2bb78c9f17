using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Class containing a Resample Device.
    /// </summary>
    /// <seealso cref="BModifierDevice" />
    internal class ResampleDevice : BModifierDevice
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResampleDevice"/> class.
        /// </summary>
        public ResampleDevice()
        {
            // Device Identifier, Type and Group
            m_eDeviceType = DeviceManager.EDeviceType.ModifierResample;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierResample;
            m_eDeviceGroup = EDeviceGroup.Modifier;

            // Device Properties
            m_zDeviceTitle = Resources.zDevices_Modifiers_ResampleDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_ResampleDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_ResampleDevice_Title;

            // Memory Properties
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_lMemoryUsed = 1; // Default Value for Devices

            // Execute Defaults
            Default();
        }

        /// <summary>
        /// Block name.
        /// </summary>
        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }

        /// <summary>
        /// Size in bytes of the block used for reading and writing.
        /// </summary>
        public static long FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }
        /// <summary>
        /// Version number.
        /// </summary>
        public static uint FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }

        /// <summary>
        /// Gets or sets the resample width.
        /// </summary>
        public int ResampleWidth
        {
            get { return m_iResampleWidth; }
            set { m_iResampleWidth = value; }
        }

        /// <summary>
        /// Gets or sets the resample length.
        /// </summary>
        public int ResampleLength
        {
            get { return m_iResampleLength; }
            set { m_iResampleLength = value; }
        }

        /// <summary>
        /// Gets or sets the resample quality.
        /// </summary>
        public Resample.EQuality ResampleQuality
        {
            get { return m_eResampleQuality; }
            set { m_eResampleQuality = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to do the recalculate terrain spacing.
        /// </summary>
        public bool DoRecalculateTerrainSpacing
        {
            get { return m_nDoRecalculateTerrainSpacing; }
            set { m_nDoRecalculateTerrainSpacing = value; }
        }

        /// <summary>
        /// Defaults this instance.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            // Device Properties
            m_iResampleWidth = 2;
            m_iResampleLength = 2;
            m_eResampleQuality = Resample.EQuality.Normal;

            // Datamap Settings
            if (!Datamap.IsNullOrEmpty(m_cDatamap))
            {
                m_iResampleWidth = m_cDatamap.Width;
                m_iResampleLength = m_cDatamap.Length;
            }

            // Checkbox Settings
            m_nDoRecalculateTerrainSpacing = false;
        }

        /// <summary>
        /// Edit the device.
        /// </summary>
        /// <param name="cViewportControl"></param>
        /// <returns></returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Validation runs before m_nDoSkipEdit is checked, so a skipped edit still leaves the
            // properties clamped to range.
            ValidateProperties();

            if (m_nDoSkipEdit)
            {
                return true;
            }

            // Until the dialog has been accepted once, the fields are seeded from the current
            // datamap size, so the dialog opens at "no change". Once edited, the user's values
            // persist across datamaps.
            if (m_nArePropertiesEdited == false)
            {
                m_iResampleWidth = m_cDatamap.Width;
                m_iResampleLength = m_cDatamap.Length;
            }

            using (xformModifierResample dlgbox = new xformModifierResample())
            {
                dlgbox.dlgResampleDevice = this;

                if (dlgbox.ShowDialog() == DialogResult.OK)
                {
                    // This is set only on OK. A cancelled dialog leaves the flag unset, so the
                    // next edit reseeds from the datamap again.
                    m_nArePropertiesEdited = true;

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Resamples the specified background worker.
        /// </summary>
        /// <param name="cBackgroundWorker">The background worker.</param>
        /// <returns></returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // The sizes are captured before the resample because m_cResample.Execute changes the
            // datamap dimensions, and the spacing ratio needs the old values.
            int iBeforeWidth = m_cDatamap.Width;
            int iBeforeLength = m_cDatamap.Length;

            // Do the Resample
            // This function does nothing if the datamap is null and returns false
            // Datamap Lengths are Clamped from 2 to 1,000,000
            bool IsValid = m_cResample.Execute(m_cDatamap, m_iResampleWidth, m_iResampleLength, m_eResampleQuality, cBackgroundWorker);

            // Recalculate Spacing (if needed)
            if (m_nDoRecalculateTerrainSpacing)
            {
                // With no main form attached, spacing is left unchanged even if recalculation was
                // requested.
                if (m_cFormMain != null)
                {
                    // Spacing scales by old size over new size, so the terrain keeps its world
                    // extent. Example: 512 resampled to 256 gives a scale of 2.0, and spacing 1.0
                    // becomes 2.0. The divisor is never zero because ValidateProperties keeps
                    // width and length at 2 or more.
                    float fSpacingScaleX = (float)iBeforeWidth / (float)m_iResampleWidth;
                    float fSpacingScaleY = (float)iBeforeLength / (float)m_iResampleLength;

                    // Spacing is updated even when the resample returned false, because IsValid is
                    // not checked before this block.
                    TerrainProperties.SpacingX = TerrainProperties.SpacingX * fSpacingScaleX;
                    TerrainProperties.SpacingY = TerrainProperties.SpacingY * fSpacingScaleY;

                    // HACK: Terrain Spacing in Function Editor does not work so Invoke this function
                    m_cFormMain.dlgFunctionControl.RefreshTerrainPropertiesSheetSpacing();
                }
            }

            m_swStopwatch.Stop();

            return IsValid;
        }

        /// <summary>
        /// Resamples the specified background worker.
        /// </summary>
        /// <param name="cDatamap"></param>
        /// <param name="cBackgroundWorker">The background worker.</param>
        /// <returns></returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // The old sizes come from the cDatamap argument, so the spacing ratio is based on the
            // datamap being resampled.
            int iBeforeWidth = cDatamap.Width;
            int iBeforeLength = cDatamap.Length;

            // Do the Resample
            // This function does nothing if the datamap is null and returns false
            // Datamap Lengths are Clamped from 2 to 1,000,000
            bool IsValid = m_cResample.Execute(cDatamap, m_iResampleWidth, m_iResampleLength, m_eResampleQuality, cBackgroundWorker);

            // Recalculate Spacing (if needed)
            if (m_nDoRecalculateTerrainSpacing)
            {
                if (m_cFormMain != null)
                {
                    // The ratio is old size over new size and is applied to the shared
                    // TerrainProperties. Each call with recalculation on multiplies the current
                    // spacing again; it does not reset it first.
                    float fSpacingScaleX = (float)iBeforeWidth / (float)m_iResampleWidth;
                    float fSpacingScaleY = (float)iBeforeLength / (float)m_iResampleLength;

                    TerrainProperties.SpacingX = TerrainProperties.SpacingX * fSpacingScaleX;
                    TerrainProperties.SpacingY = TerrainProperties.SpacingY * fSpacingScaleY;

                    // HACK: Terrain Spacing in Function Editor does not work so Invoke this function
                    m_cFormMain.dlgFunctionControl.RefreshTerrainPropertiesSheetSpacing();
                }
            }

            m_swStopwatch.Stop();

            return IsValid;
        }

        /// <summary>
        /// Reads the block.
        /// </summary>
        /// <param name="binaryReader">The binary reader.</param>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Read Block Size, Name and Version
            bool nValue = Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE);
            if (!nValue)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            // A size or version mismatch returns before any data field is read, so the device
            // keeps its prior settings.
            nValue = Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            if (!nValue)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Data Fields...
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iResampleWidth = binaryReader.ReadInt32();
            m_iResampleLength = binaryReader.ReadInt32();
            m_eResampleQuality = (Resample.EQuality)binaryReader.ReadInt32();
            m_nArePropertiesEdited = Binary.ReadBool(binaryReader);
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // Read Block End Field
            nValue = Common.ReadDataBlockEndFields(binaryReader);
            // A bad end field is only logged. The values already read are kept and still validated
            // below.
            if (!nValue)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Validate
            ValidateProperties();
        }

        /// <summary>
        /// Writes the block.
        /// </summary>
        /// <param name="binaryWriter">The binary writer.</param>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Write Block Size, Name, Version
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Data Fields...
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iResampleWidth);
            binaryWriter.Write(m_iResampleLength);
            // Quality is written as its Int32 value, and ReadBlock casts it back the same way.
            binaryWriter.Write((Int32)m_eResampleQuality);
            Binary.WriteBool(binaryWriter, m_nArePropertiesEdited);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // Write Block End Field
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Copies the specified source.
        /// </summary>
        /// <param name="cSource">The source.</param>
        public void Copy(ResampleDevice cSource)
        {
            // Source and Destination Levels
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;

            // Device Properties
            m_iResampleWidth = cSource.ResampleWidth;
            m_iResampleLength = cSource.ResampleLength;
            m_eResampleQuality = cSource.ResampleQuality;

            // Checkbox Settings
            m_nDoRecalculateTerrainSpacing = cSource.DoRecalculateTerrainSpacing;
        }

        /// <summary>
        /// Sets the properties.
        /// </summary>
        /// <param name="iResampleWidth">Width of the i resample.</param>
        /// <param name="iResampleLength">Length of the i resample.</param>
        /// <param name="eResampleQuality">The e resample quality.</param>
        public void SetProperties(int iResampleWidth, int iResampleLength, Resample.EQuality eResampleQuality)
        {
            // Device Properties
            m_iResampleWidth = iResampleWidth;
            m_iResampleLength = iResampleLength;
            m_eResampleQuality = eResampleQuality;

            // Validate
            ValidateProperties();
        }

        /// <summary>
        /// Create a string containing the Properties for Copy and Paste.
        /// </summary>
        /// <returns>
        /// True if successful.
        /// </returns>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder zBuilder = new StringBuilder();

                // The field order here is the order ParsePropertiesString expects. Enum values are
                // written as integers, not names.
                zBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                zBuilder.Append(",");
                zBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                zBuilder.Append(",");
                zBuilder.Append(m_zDeviceTitle);
                zBuilder.Append(",");
                zBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                zBuilder.Append(",");
                zBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(m_iResampleWidth));
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(m_iResampleLength));
                zBuilder.Append(",");
                zBuilder.Append(Enumx.ToIntToString(m_eResampleQuality));

                return zBuilder.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Parses a string containing the Properties for Copy and Paste.
        /// </summary>
        /// <param name="zProperties"></param>
        /// <returns>
        /// True if successful.
        /// </returns>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int ptr = 0;

                // The format holds exactly 8 comma-separated fields: identifier, group, title,
                // name, comment, width, length, quality.
                string[] zComma = zProperties.Split(',');
                if (zComma.Length != 8)
                {
                    throw new FormatException();
                }

                // Device Type, Identifier and Group
                if (Enumx.ParseIntString<EBlockIdentifier>(zComma[ptr++], out EBlockIdentifier eDeviceIdentifier))
                {
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString<EDeviceGroup>(zComma[ptr++], out EDeviceGroup eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                if (string.Equals(zComma[ptr++], m_zDeviceTitle) == false)
                {
                    throw new FormatException();
                }

                // Device Properties
                m_zDeviceName = Stringx.Left(zComma[ptr++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zComma[ptr++], DEVICE_COMMENT_LENGTH);

                if (int.TryParse(zComma[ptr++], out int iValue))
                {
                    m_iResampleWidth = iValue;
                }
                else
                {
                    throw new FormatException();
                }
                if (int.TryParse(zComma[ptr++], out iValue))
                {
                    m_iResampleLength = iValue;
                }
                else
                {
                    throw new FormatException();
                }
                if (Enumx.ParseIntString<Resample.EQuality>(zComma[ptr++], out Resample.EQuality eQuality))
                {
                    m_eResampleQuality = eQuality;
                }
                else
                {
                    throw new FormatException();
                }

                // Validate
                ValidateProperties();

                return true;
            }
            catch
            {
            }

            // Any parse failure resets width, length, quality and the spacing flag to defaults. It
            // does not restore the values held before the paste.
            Default();

            return false;
        }

        /// <summary>
        /// Validates the properties ranges.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Device Properties
            if (m_iResampleWidth < 2)
            {
                m_iResampleWidth = 2;
            }
            if (m_iResampleWidth > 1000000)
            {
                m_iResampleWidth = 1000000;
            }
            if (m_iResampleLength < 2)
            {
                m_iResampleLength = 2;
            }
            if (m_iResampleLength > 1000000)
            {
                m_iResampleLength = 1000000;
            }
            if (m_eResampleQuality < Resample.EQuality.Fast)
            {
                m_eResampleQuality = Resample.EQuality.Fast;
            }
            if (m_eResampleQuality > Resample.EQuality.Best)
            {
                m_eResampleQuality = Resample.EQuality.Best;
            }
        }

        /// <summary>
        /// Block name.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersResampleDevice";

        /// <summary>
        /// Version number.
        /// </summary>
        private const UInt32 FILE_BLOCK_VERSION = 0x01000000;

        /// <summary>
        /// Size in bytes of the block used for reading and writing.
        /// </summary>
        /// <remarks>
        /// Do NOT change for Legacy TSworld File Formats.
        /// </remarks>
        private const long FILE_BLOCK_SIZE = 144;

        /// <summary>
        /// Block properties length.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = (2 * 4) + (1 * 4) + (1 * 4);

        /// <summary>
        /// Block padding length.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0;

        /// <summary>
        /// Properties Count (for Custom Editor)
        /// </summary>
        private const int PROPERTIES_COUNT = 4;

        /// <summary>
        /// The resample object.
        /// </summary>
        private Resample m_cResample = new();

        /// <summary>
        /// Device Properties
        /// </summary>
        private int m_iResampleWidth;
        private int m_iResampleLength;
        private Resample.EQuality m_eResampleQuality;

        /// <summary>
        /// Edit the Device.
        /// </summary>
        private bool m_nArePropertiesEdited;

        /// <summary>
        /// Do the terrain spacing need to be recalculated.
        /// </summary>
        private bool m_nDoRecalculateTerrainSpacing;
    }
}
