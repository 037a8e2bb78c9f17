/*
 * Turns the AltitudeCenterTop modifier into a device that can be run, edited, written to file and
 * read back. Execute gives a datamap and the background worker to the device's only
 * AltitudeCenterTop instance and records the run time on the inherited stopwatch. WriteBlock and
 * ReadBlock save just the device name and comment in a 128-byte block carrying a name and a
 * version, and their field order has to stay identical. CreatePropertiesString and
 * ParsePropertiesString pass the same name and comment through a five-part comma-separated string,
 * which is taken only when identifier, group and title match this device.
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
    internal class AltitudeCenterTopDevice : BModifierDevice, IModifierDevice, IDevice
    {
        /// <summary>
        /// Put into each block by WriteBlock and checked by ReadBlock, so a block of another device
        /// type is not accepted.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersAltitudeCenterTopDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Shared by block writing and reading and held in m_lFileBlockSizeInBytes; a different
        /// value would stop saved 128-byte blocks from loading.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 128;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 0;
        private const int FILE_BLOCK_PADDING = 0;
        private const int PROPERTIES_COUNT = 0;
        /// <summary>
        /// Performs the modifier work. A single instance per device is reused by both Execute
        /// overloads.
        /// </summary>
        private AltitudeCenterTop m_cAltitudeCenterTop = new AltitudeCenterTop();

        public AltitudeCenterTopDevice()
        {
            m_eDeviceType = EDeviceType.ModifierAltitudeCenterTop;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierAltitudeCenterTop;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_AltitudeCenterTopDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_AltitudeCenterTopDevice_Name;
            // The comment begins as the title resource, not separate comment text.
            m_zDeviceComment = Resources.zDevices_Modifiers_AltitudeCenterTopDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_nDoesSupportMultiThread = true;
            // Invoked last so a new device's stopwatch starts empty.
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
        /// Only the stopwatch is reset, as no other settings live in this class.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
        }

        /// <summary>
        /// Opens no dialog. With m_nDoSkipEdit set it returns true at once, even on the terrain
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
        /// Processes the device's own m_cDatamap. Resetting before starting keeps only the latest
        /// run: runs of 10 ms then 90 ms leave 90 ms, not 100.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            bool nResult = m_cAltitudeCenterTop.Execute(m_cDatamap, cBackgroundWorker);
            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Timed the same way, but on the datamap handed in rather than m_cDatamap.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            bool nResult = m_cAltitudeCenterTop.Execute(cDatamap, cBackgroundWorker);
            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Field order follows WriteBlock exactly: start fields, name and version, name, comment,
        /// padding, end fields.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // A wrong size is logged at debug level and the method returns early, so name and
            // comment keep their earlier values.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), (Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize));
                return;
            }
            // A wrong block name or version leads to the same log-and-return path.
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), (Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion));
                return;
            }
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // Reads no bytes while FILE_BLOCK_PADDING is 0, keeping step with the padding
            // WriteBlock writes.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
            // Name and comment have already been taken from the block, so an end-check failure is
            // only logged.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), (Resources.zFileFormat_TSworld_EventLog_FileBlockError));
            }
        }

        /// <summary>
        /// Name and comment are written at the fixed widths DEVICE_NAME_LENGTH and
        /// DEVICE_COMMENT_LENGTH that ReadBlock relies on.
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
        /// Copies over the source's Datamap and Colorset; name, comment and the modifier instance
        /// remain as they were.
        /// </summary>
        public void Copy(AltitudeCenterTopDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
        }

        /// <summary>
        /// Returns identifier,group,title,name,comment, with the enums as integer text. On any
        /// exception it returns an empty string.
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
                // Commas are replaced with semicolons so the text splits into five fields, e.g.
                // "High, sharp" is kept as "High; sharp". A null name adds an empty field.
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
                // Only five parts are valid, so a comma left inside any field causes rejection.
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
                // The title has to match the current resource text exactly, including case.
                if (!string.Equals(zParts[i++], m_zDeviceTitle))
                { throw new FormatException(); }
                // Name and comment change only after all checks have passed, each limited by
                // Stringx.Left to its fixed length.
                m_zDeviceName = Stringx.Left(zParts[i++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zParts[i++], DEVICE_COMMENT_LENGTH);
                return true;
            }
            catch
            {
                // Any exception, such as from a null zProperties, resets the stopwatch and makes
                // the parse return false.
                Default();
                return false;
            }
        }
    }
}
