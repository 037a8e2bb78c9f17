/*
 * Dilates a datamap by passing two settings, a cell size and a loop count, to a Dilate worker
 * object that this device owns. The constructor sets the device's identity and capability flags
 * and then loads default settings. Edit opens a dialog bound to this instance, and both Execute
 * overloads time the worker call with the base stopwatch. Settings are saved and loaded in two
 * ways: a fixed-size binary block and a comma-separated properties string. Every load path ends in
 * ValidateProperties, which clamps the cell size to 1..20 and the loop count to 0..20.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class DilateDevice : BModifierDevice, IModifierDevice
    {
        private const string FILE_BLOCK_NAME = "DevicesModifiersDilateDevice";
        /// <summary>
        /// ReadBlock compares the stored version with this value and skips the block when they
        /// differ.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Written into the block header and checked by ReadBlock, so it must agree with the bytes
        /// WriteBlock actually emits.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144;
        /// <summary>
        /// Byte length of the two Int32 settings, cell size and loop count.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 4 + 4;
        /// <summary>
        /// Zero-filled bytes written after the settings and discarded on read, so the reader stays
        /// aligned with the writer.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 8;
        /// <summary>
        /// Count of device-specific fields in the properties string; ParsePropertiesString adds the
        /// five common fields and expects seven in total.
        /// </summary>
        private const int PROPERTIES_COUNT = 2;

        private int m_iCellSize;
        private int m_iLoopCount;

        /// <summary>
        /// One worker per device, shared by both Execute overloads.
        /// </summary>
        private QUAMERA.HMES.Modifier.Dilate m_cDilate = new QUAMERA.HMES.Modifier.Dilate();

        public DilateDevice()
        {
            m_eDeviceType = EDeviceType.ModifierDilate;
            m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierDilate;
            m_eDeviceGroup = QUAMERA.HMES.Devices.BDevice.EDeviceGroup.Modifier;
            m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_DilateDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Modifiers_DilateDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Modifiers_DilateDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_lMemoryUsed = 1;                                                              // Process simply on same tarrain with no secondary copy
            m_nDoesSupportMultiThread = true;
            // Runs last so the settings start at cell size 1 and loop count 5.
            Default();
        }

        public static string FileBlockName => FILE_BLOCK_NAME;
        public static long FileBlockSize => FILE_BLOCK_SIZE;
        public static uint FileBlockVersion => FILE_BLOCK_VERSION;

        /// <summary>
        /// These setters do not clamp, and Execute does not validate, so a value set here reaches
        /// the worker as given until something calls ValidateProperties.
        /// </summary>
        public int CellSize
        {
            get => m_iCellSize;
            set => m_iCellSize = value;
        }
        public int LoopCount
        {
            get => m_iLoopCount;
            set => m_iLoopCount = value;
        }

        public override void Default()
        {
            m_swStopwatch.Reset();
            m_iCellSize = 1;
            m_iLoopCount = 5;
        }

        public override bool Edit(QUAMERA.HMES.Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // Clamps first so the dialog shows in-range values; when editing is skipped, the
            // clamped settings are still kept and true is returned.
            ValidateProperties();

            if (m_nDoSkipEdit) { return (true); }

            using (xformModifierDilate _xform = new xformModifierDilate())
            {
                // The dialog gets the device itself, so any changes it makes land on this
                // instance; Edit returns true only for OK.
                _xform.dlgDilateDevice = this;
                if (_xform.ShowDialog() == DialogResult.OK) { return (true); }
            }

            return (false);
        }

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start so the elapsed time covers this run alone.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool b_return = m_cDilate.Execute(m_cDatamap, m_iCellSize, m_iLoopCount, cBackgroundWorker);

            m_swStopwatch.Stop();

            return (b_return);
        }

        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Works on the caller's datamap and leaves this device's own datamap untouched.
            bool b_return = m_cDilate.Execute(cDatamap, m_iCellSize, m_iLoopCount, cBackgroundWorker);

            m_swStopwatch.Stop();

            return (b_return);
        }

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // DataBlockStart
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                // A header size mismatch returns before any field is read, so the current settings
                // stay as they were.
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // DataBlockNameVersion
            if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Data
            m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            // Name and comment use fixed lengths, so the data section has a constant size.
            m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iCellSize = binaryReader.ReadInt32();
            m_iLoopCount = binaryReader.ReadInt32();
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // DataBlockEnd
            if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
                // A bad end marker is only logged; the values already read are kept and then
                // clamped below.
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Validate
            ValidateProperties();
        }

        /// <summary>
        /// The field order must match ReadBlock exactly: header, name/version, name, comment, cell
        /// size, loop count, padding, end.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // DataBlockStart
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // DataBlockNameVersion
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Data
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iCellSize);
            binaryWriter.Write(m_iLoopCount);
            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // DataBlockEnd
            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Shares the source's datamap and colorset through its properties and copies the two
        /// settings without validating them; the name and comment are not copied.
        /// </summary>
        public void Copy(DilateDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
            m_iCellSize = cSource.CellSize;
            m_iLoopCount = cSource.LoopCount;
        }

        public void SetProperties(int iCellSize, int iLoopCount)
        {
            m_iCellSize = iCellSize;
            m_iLoopCount = iLoopCount;
            ValidateProperties();
        }

        /// <summary>
        /// Builds identifier, group, title, name, comment, cell size and loop count. Commas in the
        /// name and comment become semicolons so that the split in ParsePropertiesString still
        /// finds seven fields, for example "…,My;device,…,1,5". Any exception gives an empty
        /// string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder();

                stringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                stringBuilder.Append(",");

                stringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                stringBuilder.Append(",");

                stringBuilder.Append(m_zDeviceTitle);
                stringBuilder.Append(",");

                stringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                stringBuilder.Append(",");

                stringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                stringBuilder.Append(",");

                stringBuilder.Append(Convert.ToString(m_iCellSize));
                stringBuilder.Append(",");

                stringBuilder.Append(Convert.ToString(m_iLoopCount));

                return (stringBuilder.ToString());
            }
            catch
            {
                return (string.Empty);
            }
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iIndex = 0;

                // A null string throws here and falls through to the catch.
                string[] lines = zProperties.Split(',');

                // Seven fields are expected: identifier, group, title, name, comment, cell size,
                // loop count.
                if (lines.Length != (PROPERTIES_COUNT + 5))
                {
                    throw new System.FormatException();
                }

                // The identifier, group and title must equal this device's own values, so a string
                // made by a different device type is rejected.
                if (Enumx.ParseIntString(lines[iIndex++], out FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier))
                {
                    if (eDeviceIdentifier != m_eDeviceIdentifier) { throw new System.FormatException(); }
                }
                else { throw new System.FormatException(); }

                if (Enumx.ParseIntString(lines[iIndex++], out EDeviceGroup eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup) { throw new System.FormatException(); }
                }
                else { throw new System.FormatException(); }

                if (!string.Equals(lines[iIndex++], m_zDeviceTitle)) { throw new System.FormatException(); }

                // The name and comment are assigned before the numbers are parsed, so if a later
                // field fails they keep their new values while Default resets only the settings.
                m_zDeviceName = Stringx.Left(lines[iIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(lines[iIndex++], DEVICE_COMMENT_LENGTH);

                if (int.TryParse(lines[iIndex++], out int iCellSize))
                {
                    m_iCellSize = iCellSize;
                }
                else { throw new System.FormatException(); }

                if (int.TryParse(lines[iIndex++], out int iLoopCount))
                {
                    m_iLoopCount = iLoopCount;
                }
                else { throw new System.FormatException(); }

                ValidateProperties();

                return (true);
            }
            catch
            {
                // Any format error, including a wrong field count, restores cell size 1 and loop
                // count 5 and returns false.
                Default();
                return (false);
            }
        }

        protected override void ValidateProperties()
        {
            // Example: a cell size of 0 becomes 1 and 25 becomes 20, while a loop count of -3
            // becomes 0, so zero loops is a valid setting.
            if (m_iCellSize < 1) { m_iCellSize = 1; }
            if (m_iCellSize > 20) { m_iCellSize = 20; }

            if (m_iLoopCount < 0) { m_iLoopCount = 0; }
            if (m_iLoopCount > 20) { m_iLoopCount = 20; }
        }
    }
}
