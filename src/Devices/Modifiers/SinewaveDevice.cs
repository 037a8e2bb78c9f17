/*
 * Wraps a Sinewave operation as a modifier device that holds four integer settings, two wave
 * counts and two amplitudes, and applies them to a datamap. The constructor fixes the device's
 * identity and loads defaults. Edit, ReadBlock, SetProperties and ParsePropertiesString all end by
 * clamping the settings through ValidateProperties. Each Execute overload times one Sinewave run
 * with the shared stopwatch. The settings are saved either as a fixed-size binary block, where
 * ReadBlock must mirror WriteBlock's field order, or as a comma-separated string, where any parse
 * failure resets the settings to their defaults.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Text;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Sinewave device.
    /// </summary>
    internal class SinewaveDevice : BModifierDevice, IModifierDevice
    {
        #region Members

        /// <summary>
        /// Written into the block header and checked again on read; if the name or version differs,
        /// ReadBlock logs the mismatch and skips the block.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersSinewaveDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Expected total block size, passed to the start-field helpers on both read and write and
        /// also reported to the base class by the constructor.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144L;
        /// <summary>
        /// Matches the four Int32 settings at 4 bytes each: 4 × 4 = 16.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 16L;
        /// <summary>
        /// Zero, so ReadBytes(0) and WritePadding(0) neither consume nor emit any bytes.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0;
        /// <summary>
        /// ParsePropertiesString adds five header parts (identifier, group, title, name, comment)
        /// to this count and expects 4 + 5 = 9 parts.
        /// </summary>
        private const int PROPERTIES_COUNT = 4;

        /// <summary>
        /// Sinewave.
        /// </summary>
        private Sinewave m_cSinewave = new Sinewave();

        /// <summary>
        /// X wave count.
        /// </summary>
        private int m_iXWaveCount;

        /// <summary>
        /// Y wave count.
        /// </summary>
        private int m_iYWaveCount;

        /// <summary>
        /// X wave amplitude.
        /// </summary>
        private int m_iXWaveAmplitude;

        /// <summary>
        /// Y wave amplitude.
        /// </summary>
        private int m_iYWaveAmplitude;

        #endregion Members

        #region Constructors

        /// <summary>
        /// Initialize empty device.
        /// </summary>
        public SinewaveDevice()
        {
            // Identity values that ParsePropertiesString later compares against the identifier and
            // group in the string.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierSinewave;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierSinewave;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_SinewaveDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_SinewaveDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_SinewaveDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_lMemoryUsed = 1L;
            // Default runs last so that every new device starts with counts of 4 and amplitudes of
            // 50.
            Default();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Data block name.
        /// </summary>
        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }

        /// <summary>
        /// Data block size.
        /// </summary>
        public static long FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }

        /// <summary>
        /// Data block version.
        /// </summary>
        public static uint FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }

        /// <summary>
        /// X wave count.
        /// </summary>
        public int XWaveCount
        {
            get { return m_iXWaveCount; }
            // The setters do not clamp, so an out-of-range value stays until the next
            // ValidateProperties call.
            set { m_iXWaveCount = value; }
        }

        /// <summary>
        /// Y wave count.
        /// </summary>
        public int YWaveCount
        {
            get { return m_iYWaveCount; }
            set { m_iYWaveCount = value; }
        }

        /// <summary>
        /// X wave amplitude.
        /// </summary>
        public int XWaveAmplitude
        {
            get { return m_iXWaveAmplitude; }
            set { m_iXWaveAmplitude = value; }
        }

        /// <summary>
        /// Y wave amplitude.
        /// </summary>
        public int YWaveAmplitude
        {
            get { return m_iYWaveAmplitude; }
            set { m_iYWaveAmplitude = value; }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Initialize to default properties.
        /// </summary>
        public override void Default()
        {
            // Clears any timing from an earlier run along with the settings.
            m_swStopwatch.Reset();
            // All four defaults fall inside the ranges that ValidateProperties enforces.
            m_iXWaveCount = 4;
            m_iYWaveCount = 4;
            m_iXWaveAmplitude = 50;
            m_iYWaveAmplitude = 50;
        }

        /// <summary>
        /// Opens the parameter editing window for this device.
        /// </summary>
        /// <returns></returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps first, so the dialog starts from values already in range.
            ValidateProperties();
            // When editing is skipped, true is returned without showing a form, so the caller sees
            // the same result as an accepted dialog.
            if (m_nDoSkipEdit)
            {
                return true;
            }
            using (xformModifierSinewave formModifierSinewave = new xformModifierSinewave())
            {
                // The form is handed this device instance and the viewport control before it is
                // shown.
                formModifierSinewave.dlgSinewaveDevice = this;
                formModifierSinewave.dlgEditorViewportControl = cViewportControl;
                // Only OK counts as success; Cancel or closing the window returns false, and the
                // using block disposes the form either way.
                if (formModifierSinewave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Executes the function for this device on the current selected layer datamap unit.
        /// </summary>
        /// <param name="cBackgroundWorker"></param>
        /// <returns></returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Sinewave device.
            m_swStopwatch.Reset();
            // Reset followed by Start means the stopwatch covers only this run, not earlier ones.
            m_swStopwatch.Start();
            // Runs on the device's own m_cDatamap and returns the Sinewave result unchanged.
            bool nResult = m_cSinewave.Execute(m_cDatamap, m_iXWaveCount, m_iYWaveCount, m_iXWaveAmplitude, m_iYWaveAmplitude, cBackgroundWorker);
            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Executes the function for this device on the passed datamap.
        /// </summary>
        /// <param name="cDatamap"></param>
        /// <param name="cBackgroundWorker"></param>
        /// <returns></returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            // Sinewave device.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            // Same as the other overload, but on the passed datamap, leaving m_cDatamap as it is.
            bool nResult = m_cSinewave.Execute(cDatamap, m_iXWaveCount, m_iYWaveCount, m_iXWaveAmplitude, m_iYWaveAmplitude, cBackgroundWorker);
            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Reads device data from a block in a HMES file.
        /// </summary>
        /// <param name="binaryReader"></param>
        public override void ReadBlock(System.IO.BinaryReader binaryReader)
        {
            // On a size mismatch the method logs and returns, so the current settings, name and
            // comment are kept.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }
            // Name and comment are read at fixed lengths, matching what WriteBlock stores.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // Device properties.
            m_iXWaveCount = binaryReader.ReadInt32();
            // The read order must stay X count, Y count, X amplitude, Y amplitude, the same as
            // WriteBlock; swapping two reads would swap the stored values.
            m_iYWaveCount = binaryReader.ReadInt32();
            m_iXWaveAmplitude = binaryReader.ReadInt32();
            m_iYWaveAmplitude = binaryReader.ReadInt32();
            // Block padding.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
            // A bad end marker is only logged; the values already read are kept.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            // Clamps values from the file, so a stored X count of 75 becomes 50.
            ValidateProperties();
        }

        /// <summary>
        /// Writes device data to a block in a HMES file.
        /// </summary>
        /// <param name="binaryWriter"></param>
        public override void WriteBlock(System.IO.BinaryWriter binaryWriter)
        {
            // Emits the same sequence ReadBlock expects: start fields, name and version, name,
            // comment, four Int32s, padding, end fields.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // Device properties.
            binaryWriter.Write(m_iXWaveCount);
            binaryWriter.Write(m_iYWaveCount);
            binaryWriter.Write(m_iXWaveAmplitude);
            binaryWriter.Write(m_iYWaveAmplitude);
            // Block padding.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
            // Nothing is clamped here, so the values are written exactly as they are held.
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Copy device.
        /// </summary>
        /// <param name="cSource"></param>
        public void Copy(SinewaveDevice cSource)
        {
            // Assigns the source's Datamap and Colorset; the name and comment are not copied, and
            // the four settings are copied without validation.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
            // Device properties.
            m_iXWaveCount = cSource.XWaveCount;
            m_iYWaveCount = cSource.YWaveCount;
            m_iXWaveAmplitude = cSource.XWaveAmplitude;
            m_iYWaveAmplitude = cSource.YWaveAmplitude;
        }

        /// <summary>
        /// Sets the device properties from passed values.
        /// </summary>
        /// <param name="iXWaveCount"></param>
        /// <param name="iYWaveCount"></param>
        /// <param name="iXWaveAmplitude"></param>
        /// <param name="iYWaveAmplitude"></param>
        public void SetProperties(int iXWaveCount, int iYWaveCount, int iXWaveAmplitude, int iYWaveAmplitude)
        {
            // Device properties.
            m_iXWaveCount = iXWaveCount;
            m_iYWaveCount = iYWaveCount;
            m_iXWaveAmplitude = iXWaveAmplitude;
            m_iYWaveAmplitude = iYWaveAmplitude;
            // Clamping happens after assignment, so SetProperties(60, -3, 200, 900) leaves 50, 0,
            // 200 and 500.
            ValidateProperties();
        }

        /// <summary>
        /// Creates a properties string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder stringbuilder = new StringBuilder();
                // Identifier and group are written as integer strings, which ParsePropertiesString
                // reads back with the matching parse helper.
                stringbuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                stringbuilder.Append(",");
                stringbuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                stringbuilder.Append(",");
                // The title is appended as it is; the parser requires an exact match with
                // m_zDeviceTitle.
                stringbuilder.Append(m_zDeviceTitle);
                stringbuilder.Append(",");
                // Commas are turned into semicolons so the split on commas still yields nine
                // parts; a null name appends nothing and leaves an empty part. For example, the
                // name "Wave, A" is stored as "Wave; A".
                stringbuilder.Append(m_zDeviceName?.Replace(',', ';'));
                stringbuilder.Append(",");
                stringbuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                stringbuilder.Append(",");
                // Device properties.
                stringbuilder.Append(Convert.ToString(m_iXWaveCount));
                stringbuilder.Append(",");
                stringbuilder.Append(Convert.ToString(m_iYWaveCount));
                stringbuilder.Append(",");
                stringbuilder.Append(Convert.ToString(m_iXWaveAmplitude));
                stringbuilder.Append(",");
                stringbuilder.Append(Convert.ToString(m_iYWaveAmplitude));
                // For a default device this ends in "...,4,4,50,50".
                return stringbuilder.ToString();
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// Parse a properties string.
        /// </summary>
        /// <param name="zProperties"></param>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iProperty = 0;
                int iValue;
                EBlockIdentifier eBlockIdentifier;
                EDeviceGroup eDeviceGroup;
                // A null string throws here; the catch below then resets to defaults and returns
                // false.
                string[] zParts = zProperties.Split(',');
                // There must be exactly 9 comma-separated parts.
                if (zParts.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }
                // Identifier.
                if (Enumx.ParseIntString(zParts[iProperty++], out eBlockIdentifier))
                {
                    if (eBlockIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else { throw new FormatException(); }
                // Group.
                if (Enumx.ParseIntString(zParts[iProperty++], out eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                    {
                        throw new FormatException();
                    }
                }
                else { throw new FormatException(); }
                // Title.
                if (zParts[iProperty++] != m_zDeviceTitle)
                {
                    throw new FormatException();
                }
                // Truncated to the stored field lengths; the semicolons stay as they are and are
                // not turned back into commas.
                m_zDeviceName = Stringx.Left(zParts[iProperty++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zParts[iProperty++], DEVICE_COMMENT_LENGTH);
                // Device properties.
                if (int.TryParse(zParts[iProperty++], out iValue))
                {
                    m_iXWaveCount = iValue;
                }
                else { throw new FormatException(); }
                if (int.TryParse(zParts[iProperty++], out iValue))
                {
                    m_iYWaveCount = iValue;
                }
                else { throw new FormatException(); }
                if (int.TryParse(zParts[iProperty++], out iValue))
                {
                    m_iXWaveAmplitude = iValue;
                }
                else { throw new FormatException(); }
                if (int.TryParse(zParts[iProperty++], out iValue))
                {
                    m_iYWaveAmplitude = iValue;
                }
                else { throw new FormatException(); }
                // Clamps parsed values into range before reporting success.
                ValidateProperties();
                return true;
            }
            catch
            {
                // Default resets all four settings, but a name and comment assigned before a later
                // failure are kept.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Validates the device properties.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Counts are clamped to 0..50 and amplitudes to 0..500, so -5 becomes 0 and 600
            // becomes 500.
            if (m_iXWaveCount < 0) { m_iXWaveCount = 0; }
            if (m_iXWaveCount > 50) { m_iXWaveCount = 50; }
            if (m_iYWaveCount < 0) { m_iYWaveCount = 0; }
            if (m_iYWaveCount > 50) { m_iYWaveCount = 50; }
            if (m_iXWaveAmplitude < 0) { m_iXWaveAmplitude = 0; }
            if (m_iXWaveAmplitude > 500) { m_iXWaveAmplitude = 500; }
            if (m_iYWaveAmplitude < 0) { m_iYWaveAmplitude = 0; }
            if (m_iYWaveAmplitude > 500) { m_iYWaveAmplitude = 500; }
        }
        #endregion Methods
    }
}
