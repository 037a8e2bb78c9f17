/*
 * Presents the AltitudeBottom modifier as a device that can be run, edited, saved and restored.
 * Execute passes a datamap and the background worker to the device's single AltitudeBottom
 * instance and times the run with the inherited stopwatch. WriteBlock and ReadBlock store only the
 * device name and comment in a fixed 128-byte block tagged with a name and a version, and both
 * must keep their fields in the same order. CreatePropertiesString and ParsePropertiesString carry
 * the same name and comment in a five-field comma-separated string, which is accepted only when
 * its identifier, group and title match this device.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class AltitudeBottomDevice : BModifierDevice, IModifierDevice, IDevice
    {
        /// <summary>
        /// WriteBlock writes this name and ReadBlock checks it, so a block saved by another device
        /// type is rejected on read.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersAltitudeBottomDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Passed to both the start-field writer and reader and stored in m_lFileBlockSizeInBytes;
        /// changing it stops blocks already saved at 128 from being read.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 128;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 0;
        private const int FILE_BLOCK_PADDING = 0;
        private const int PROPERTIES_COUNT = 0;
        /// <summary>
        /// Does the actual modifier work. Each device has one instance, and both Execute overloads
        /// reuse it.
        /// </summary>
        private AltitudeBottom m_cAltitudeBottom = new AltitudeBottom();

        public AltitudeBottomDevice()
        {
            m_eDeviceType = EDeviceType.ModifierAltitudeBottom;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierAltitudeBottom;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_AltitudeBottomDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_AltitudeBottomDevice_Name;
            // The comment starts out as the title resource, not as separate comment text.
            m_zDeviceComment = Resources.zDevices_Modifiers_AltitudeBottomDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_nDoesSupportMultiThread = true;
            // Called last, so every new device starts with a stopwatch at zero.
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

        /// <summary>
        /// Only the stopwatch is reset, because the device holds no other settings here.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
        }

        /// <summary>
        /// No dialog is opened. Returns true at once when m_nDoSkipEdit is set, even on the terrain
        /// stack. Otherwise a device on the stack shows a notice and returns false.
        /// </summary>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            if (m_nDoSkipEdit)
            { return true; }
            if (m_nIsOnTerrainStack)
            {
                MessageBoxx.Information(Resources.zDevices_IsOnTerrainStack_NoEdit);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the device's own m_cDatamap. Reset comes before Start, so the elapsed time
        /// covers only the latest run: runs of 40 ms and then 60 ms leave 60 ms, not 100.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            bool nResult = m_cAltitudeBottom.Execute(m_cDatamap, cBackgroundWorker);
            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Timed the same way as the other overload, but the modifier works on the datamap passed
        /// in instead of m_cDatamap.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            bool nResult = m_cAltitudeBottom.Execute(cDatamap, cBackgroundWorker);
            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Reads in the order WriteBlock writes: start fields, name and version, name, comment,
        /// padding, end fields.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // On a size mismatch the method logs at debug level and stops reading, so name and
            // comment keep their old values.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), (Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize));
                return;
            }
            // A wrong block name or version is handled the same way: it is logged and the rest is
            // skipped.
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), (Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion));
                return;
            }
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // Reads zero bytes while FILE_BLOCK_PADDING is 0, matching WritePadding in WriteBlock.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
            // Name and comment are already assigned at this point, so a failed end check is only
            // logged.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), (Resources.zFileFormat_TSworld_EventLog_FileBlockError));
            }
        }

        /// <summary>
        /// Name and comment are written at the fixed widths DEVICE_NAME_LENGTH and
        /// DEVICE_COMMENT_LENGTH, which ReadBlock expects.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Takes the source's Datamap and Colorset. Name, comment and the modifier instance stay
        /// unchanged.
        /// </summary>
        public void Copy(AltitudeBottomDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
        }

        /// <summary>
        /// Builds identifier,group,title,name,comment, writing the enums as integer text. Any
        /// exception returns an empty string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder cSB = new StringBuilder();
                cSB.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cSB.Append(",");
                cSB.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cSB.Append(",");
                cSB.Append(m_zDeviceTitle);
                cSB.Append(",");
                // Commas become semicolons so the string always splits into five parts, e.g. "Low,
                // flat" is stored as "Low; flat". A null name adds an empty field.
                cSB.Append(m_zDeviceName?.Replace(',', ';'));
                cSB.Append(",");
                cSB.Append(m_zDeviceComment?.Replace(',', ';'));
                return cSB.ToString();
            }
            catch
            { return string.Empty; }
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int i = 0;
                EBlockIdentifier eDeviceIdentifier;
                EDeviceGroup eDeviceGroup;
                string[] zParts = zProperties.Split(',');
                // Exactly five parts are required. Because of this, a name holding a raw comma
                // would make six parts and be rejected.
                if (zParts.Length != 5)
                { throw new FormatException(); }
                if (Enumx.ParseIntString(zParts[i++], out eDeviceIdentifier))
                {
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                    { throw new FormatException(); }
                }
                else
                { throw new FormatException(); }
                if (Enumx.ParseIntString(zParts[i++], out eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                    { throw new FormatException(); }
                }
                else
                { throw new FormatException(); }
                // The title must equal the current resource text exactly, case included.
                if (!string.Equals(zParts[i++], m_zDeviceTitle))
                { throw new FormatException(); }
                // Name and comment are assigned only after every check passes, each limited by
                // Stringx.Left to its fixed length.
                m_zDeviceName = Stringx.Left(zParts[i++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zParts[i++], DEVICE_COMMENT_LENGTH);
                return true;
            }
            catch
            {
                // Any failure, including a null zProperties, resets the stopwatch and returns
                // false.
                Default();
                return false;
            }
        }      
    }
}
