/*
 * Exposes the AltitudeCenter modifier as a device the editor can run, edit, save and load. Each
 * Execute call passes a datamap and the background worker to the device's one AltitudeCenter
 * instance and times that call with the inherited stopwatch. WriteBlock and ReadBlock hold only
 * the device name and comment in a fixed 128-byte block identified by a name and a version, and
 * they must keep the same field order. CreatePropertiesString and ParsePropertiesString transfer
 * the same two values through five comma-separated fields, which are accepted only when
 * identifier, group and title match this device.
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
    internal class AltitudeCenterDevice : BModifierDevice, IModifierDevice, IDevice
    {
        /// <summary>
        /// Stored in each written block and verified on read, so blocks belonging to other devices
        /// are turned away.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersAltitudeCenterDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Passed to the start-field writer and reader and kept in m_lFileBlockSizeInBytes;
        /// altering it would stop existing 128-byte blocks from loading.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 128;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 0;
        private const int FILE_BLOCK_PADDING = 0;
        private const int PROPERTIES_COUNT = 0;
        /// <summary>
        /// The object that performs the modifier. There is one per device, shared by both Execute
        /// overloads.
        /// </summary>
        private AltitudeCenter m_cAltitudeCenter = new AltitudeCenter();

        public AltitudeCenterDevice()
        {
            m_eDeviceType = EDeviceType.ModifierAltitudeCenter;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierAltitudeCenter;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_AltitudeCenterDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_AltitudeCenterDevice_Name;
            // The comment is seeded from the title resource rather than separate comment text.
            m_zDeviceComment = Resources.zDevices_Modifiers_AltitudeCenterDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_nDoesSupportMultiThread = true;
            // Called last so the stopwatch of a fresh device reads zero.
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
        /// Clears just the stopwatch, since this class keeps no other settings.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
        }

        /// <summary>
        /// Shows no dialog. If m_nDoSkipEdit is set it returns true immediately, even on the
        /// terrain stack. Otherwise a device on the stack shows a notice and returns false.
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
        /// Uses the device's own m_cDatamap. Reset before Start means only the newest run is
        /// measured: after runs of 20 ms and 70 ms the stopwatch holds 70 ms.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            bool nResult = m_cAltitudeCenter.Execute(m_cDatamap, cBackgroundWorker);
            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Same timing as the other overload, applied to a datamap supplied by the caller instead
        /// of m_cDatamap.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            bool nResult = m_cAltitudeCenter.Execute(cDatamap, cBackgroundWorker);
            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Reads fields in WriteBlock's order: start fields, name and version, name, comment,
        /// padding, end fields.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // When the size does not match, a debug entry is logged and nothing more is read, so
            // name and comment stay unchanged.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), (Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize));
                return;
            }
            // A mismatched block name or version is logged and abandoned in the same way.
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), (Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion));
                return;
            }
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // Consumes nothing while FILE_BLOCK_PADDING is 0, in step with WritePadding.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
            // Name and comment are already overwritten by now, so a bad end check only produces a
            // log entry.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), (Resources.zFileFormat_TSworld_EventLog_FileBlockError));
            }
        }

        /// <summary>
        /// Writes name and comment at the fixed widths DEVICE_NAME_LENGTH and
        /// DEVICE_COMMENT_LENGTH, matching the layout ReadBlock reads.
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
        /// Takes over the source's Datamap and Colorset, leaving name, comment and the modifier
        /// instance alone.
        /// </summary>
        public void Copy(AltitudeCenterDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
        }

        /// <summary>
        /// Yields identifier,group,title,name,comment, with the enums as integer text. An exception
        /// turns into an empty string.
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
                // Commas are swapped for semicolons so splitting yields five fields, e.g. "Mid,
                // ridge" becomes "Mid; ridge". A null name gives an empty field.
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
                // Any count other than five is rejected, so a stray comma in a field fails the
                // parse.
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
                // The title must equal the present resource text character for character.
                if (!string.Equals(zParts[i++], m_zDeviceTitle))
                { throw new FormatException(); }
                // Assignment happens only after every check succeeds, with each value limited by
                // Stringx.Left to its fixed length.
                m_zDeviceName = Stringx.Left(zParts[i++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zParts[i++], DEVICE_COMMENT_LENGTH);
                return true;
            }
            catch
            {
                // Any exception, a null zProperties among them, resets the stopwatch and returns
                // false.
                Default();
                return false;
            }
        }
    }
}
