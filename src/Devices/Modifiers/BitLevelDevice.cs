/*
 * Holds one bit-level count for a modifier device and passes it, with a datamap, to a BitLevel
 * object when the device runs, timing each run with the inherited stopwatch. The count is kept
 * between 2 and 256 by ValidateProperties. Edit, SetProperties, ReadBlock and
 * ParsePropertiesString all call it, but the BitLevels setter and Copy do not. The count is saved
 * two ways: as a fixed-size binary file block and as a comma-separated properties string. Both
 * readers check identifying fields first and validate the count last.
 */
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class BitLevelDevice : BModifierDevice, IModifierDevice
    {
        //
        // private and protected members
        //

        //
        // constants
        //
        private const string FILE_BLOCK_NAME = "DevicesModifiersBitLevelDevice";
        /// <summary>
        /// Passed with the block name to the name/version helpers on read and write; when the read
        /// check returns false, ReadBlock logs and skips the block.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Also copied into m_lFileBlockSizeInBytes by the constructor, and handed to the
        /// start-field helpers on both read and write.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 4;
        /// <summary>
        /// Twelve bytes written after the four-byte count and consumed on read, so the end fields
        /// are found at the expected position.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 12;
        private const int PROPERTIES_COUNT = 1;

        //
        // member variables
        //
        private int m_iBitLevels;
        /// <summary>
        /// One instance is created per device and reused by both Execute overloads.
        /// </summary>
        private BitLevel m_cBitLevel = new BitLevel();

        //
        // public methods
        //

        public BitLevelDevice()
        {
            m_eDeviceType = EDeviceType.ModifierBitLevel;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierBitLevel;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_BitLevelDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Modifiers_BitLevelDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Modifiers_BitLevelDevice_Title;
            m_lFileBlockSizeInBytes = BitLevelDevice.FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_lMemoryUsed = 1024;
            m_nDoesSupportMultiThread = true;

            // A new device therefore starts with a count of 32 and a reset stopwatch.
            Default();
        }

        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }

        public static long FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }

        public static uint FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }
        public int BitLevels
        {
            get { return m_iBitLevels; }
            // No clamping happens here, so a value such as 1000 stays until ValidateProperties
            // next runs.
            set { m_iBitLevels = value; }
        }

        public override void Default()
        {
            m_swStopwatch.Reset();

            m_iBitLevels = 32;
        }

        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // Validation runs before the skip check, so the count is brought into range even when
            // no dialog is shown.
            ValidateProperties();
            if (m_nDoSkipEdit == true)
            {
                return true;//pretend edit worked
            }

            using (xformModifierBitLevel cform = new xformModifierBitLevel())
            {
                cform.dlgBitLevelDevice = this;
                cform.dlgEditorViewportControl = cViewportControl;

                // Only an OK result reports success; closing or cancelling the dialog returns
                // false.
                if (cform.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Uses the device's own datamap; the overload below uses the caller's datamap instead.
            // Resetting before starting means the stopwatch measures only this run.
            bool bResult = m_cBitLevel.Execute(m_cDatamap, m_iBitLevels, cBackgroundWorker);

            m_swStopwatch.Stop();
            return bResult;
        }

        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool bResult = m_cBitLevel.Execute(cDatamap, m_iBitLevels, cBackgroundWorker);

            m_swStopwatch.Stop();
            return bResult;
        }

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // On failure the method returns before reading any field, so the device keeps its
            // current values and skips validation.
            if (Common.ReadDataBlockStartFields(binaryReader, BitLevelDevice.FILE_BLOCK_SIZE) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (Common.ReadDataBlockNameVersionFields(binaryReader, BitLevelDevice.FILE_BLOCK_NAME,
                                                      BitLevelDevice.FILE_BLOCK_VERSION) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Fields are read in exactly the order WriteBlock writes them; changing either order
            // without the other shifts every later field.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iBitLevels = binaryReader.ReadInt32();
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged; the name, comment and count already read are kept
            // and still validated.
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // A stored count outside the range is corrected here, e.g. 1 becomes 2 and 300 becomes
            // 256.
            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, BitLevelDevice.FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter,
                                                   BitLevelDevice.FILE_BLOCK_NAME, BitLevelDevice.FILE_BLOCK_VERSION);
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // Written as a four-byte Int32, matching ReadInt32 in ReadBlock.
            binaryWriter.Write(m_iBitLevels);
            Binary.WritePadding(binaryWriter, BitLevelDevice.FILE_BLOCK_PADDING);
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        public void Copy(BitLevelDevice cSource)
        {
            // Name and comment are not taken from the source, and the copied count is not
            // validated.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_iBitLevels = cSource.BitLevels;
        }

        public void SetProperties(int iBitLevels)
        {
            m_iBitLevels = iBitLevels;
            // Out-of-range input is corrected at once, e.g. SetProperties(1) leaves BitLevels at
            // 2.
            ValidateProperties();
        }

        //
        // protected methods
        //

        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder sbBuffer = new StringBuilder();
                // Builds six fields: identifier, group, title, name, comment and count. Commas in
                // the name and comment become semicolons, so a name like "a,b" is stored as "a;b"
                // and the string still splits into six parts.
                sbBuffer.Append(m_eDeviceIdentifier.ToIntToString());
                sbBuffer.Append(",");
                sbBuffer.Append(m_eDeviceGroup.ToIntToString());
                sbBuffer.Append(",");
                sbBuffer.Append(m_zDeviceTitle);
                sbBuffer.Append(",");
                sbBuffer.Append(m_zDeviceName?.Replace(',', ';'));
                sbBuffer.Append(",");
                sbBuffer.Append(m_zDeviceComment?.Replace(',', ';'));
                sbBuffer.Append(",");
                sbBuffer.Append(Convert.ToString(m_iBitLevels));
                return sbBuffer.ToString();
            }
            catch
            {
                // Any exception while building yields an empty string rather than a partial one.
                return String.Empty;
            }
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iIndex = 0;

                string[] zSplit = zProperties.Split(',');
                // Exactly six fields are required; a seventh, caused for example by an extra
                // comma, rejects the whole string.
                if (zSplit.Length != 6)
                {
                    throw new FormatException();
                }

                // device identifier - not set
                EBlockIdentifier eDeviceIdentifier;
                // The identifier, group and title are only checked against this device's own
                // values and never assigned, so a string from another device type is rejected.
                if (Enumx.ParseIntString(zSplit[iIndex++], out eDeviceIdentifier))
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

                // device group - not set
                EDeviceGroup eDeviceGroup;
                if (Enumx.ParseIntString(zSplit[iIndex++], out eDeviceGroup))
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

                // device title - not set
                if (String.Equals(zSplit[iIndex++], m_zDeviceTitle) == false)
                {
                    throw new FormatException();
                }

                // device name
                m_zDeviceName = Stringx.Left(zSplit[iIndex++], DEVICE_NAME_LENGTH);
                // device comment
                m_zDeviceComment = Stringx.Left(zSplit[iIndex++], DEVICE_COMMENT_LENGTH);

                Int32 iBitLevels;
                // The count must parse as an Int32; text such as "abc" throws and leads to the
                // catch below.
                if (Int32.TryParse(zSplit[iIndex++], out iBitLevels) == true)
                {
                    m_iBitLevels = iBitLevels;
                }
                else
                {
                    throw new FormatException();
                }

                // A parsed count outside the range is clamped rather than rejected, so "0" yields
                // 2.
                ValidateProperties();
                return true;
            }
            catch
            {
                // Default resets only the stopwatch and the count, to 32; a name and comment
                // already assigned before the failure remain changed.
                Default();
                return false;
            }
        }

        protected override void ValidateProperties()
        {
            // Inclusive bounds 2 to 256: for example 0 becomes 2, 512 becomes 256, and 16 is left
            // as is.
            if (m_iBitLevels < 2)
            {
                m_iBitLevels = 2;
            }
            if (m_iBitLevels > 256)
            {
                m_iBitLevels = 256;
            }

        }  // ValidateProperties
    }
}
