/*
 * Wraps the Normalize modifier as a device that can be edited, saved and loaded. The constructor
 * registers the device's type, identifier, group and display text, and both Execute overloads run
 * one shared Normalize worker while timing the run with the inherited stopwatch. The device has no
 * settings of its own, so its binary block and its comma-separated properties string hold only the
 * device name and comment, plus the fixed header fields. ReadBlock and WriteBlock must match each
 * other field for field. ParsePropertiesString accepts only text whose identifier, group and title
 * equal this device's own values.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.DeviceExecute;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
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
    internal class NormalizeDevice : BModifierDevice,
                                     IModifierDevice
    {
        #region Properties

        #region Initialized

        /// <summary>
        /// WriteBlock writes this name into the block, and ReadBlock requires it to match; a block
        /// with a different name is skipped.
        /// </summary>
        private const String FILE_BLOCK_NAME = "DevicesModifiersNormalizeDevice";

        /// <summary>
        /// ReadBlock compares this value with the stored version; any other value makes it log and
        /// return without reading the data fields.
        /// </summary>
        private const UInt32 FILE_BLOCK_VERSION = 0x01000000;

        /// <summary>
        /// Total block length. It is passed to the start-field helpers on both read and write and
        /// is stored as this device's block size, so it must be updated whenever a data field is
        /// added or removed.
        /// </summary>
        private const Int64 FILE_BLOCK_SIZE = 0x80;

        private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 0x00;

        /// <summary>
        /// Number of padding bytes between the data fields and the end fields; both ReadBlock and
        /// WriteBlock use it, so at 0 nothing is read or written there.
        /// </summary>
        private const Int32 FILE_BLOCK_PADDING = 0x00;

        private const Int32 PROPERTIES_COUNT = 0;

        #endregion

        #region Variables

        /// <summary>
        /// Does the actual normalizing; both Execute overloads share this one instance.
        /// </summary>
        private Normalize m_cNormalize = new Normalize();

        #endregion

        #endregion

        #region Constructors

        public NormalizeDevice()
        {
            // ParsePropertiesString later requires its first three fields to equal the identifier,
            // group and title set here, so changing these makes previously created properties
            // strings fail to parse.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierNormalize;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierNormalize;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_NormalizeDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_NormalizeDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_NormalizeDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_nDoesSupportMultiThread = true;

            // Default only resets the stopwatch here, because there are no settings to restore.
            Default();
        }

        #endregion

        #region Properties

        public static String FileBlockName
        {
            get
            {
                return FILE_BLOCK_NAME;
            }
        }

        public static Int64 FileBlockSize
        {
            get
            {
                return FILE_BLOCK_SIZE;
            }
        }

        public static UInt32 FileBlockVersion
        {
            get
            {
                return FILE_BLOCK_VERSION;
            }
        }

        #endregion

        #region Methods

        public override void Default()
        {
            m_swStopwatch.Reset();
        }

        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // There is no dialog for this device. Every path returns true, and the only visible
            // effect is a notice shown when the device sits on the terrain stack.
            if (m_nDoSkipEdit)
            {
                return true;
            }

            if (m_nIsOnTerrainStack)
            {
                MessageBoxx.Information(Resources.zDevices_IsOnTerrainStack_NoEdit);
            }

            return true;
        }

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start so the stopwatch measures only this run and not time left over
            // from earlier runs.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            Boolean nResult = m_cNormalize.Execute(m_cDatamap, cBackgroundWorker);

            m_swStopwatch.Stop();
            return nResult;
        }

        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Runs on the caller's datamap; m_cDatamap is not passed to the worker in this
            // overload.
            Boolean nResult = m_cNormalize.Execute(cDatamap, cBackgroundWorker);

            m_swStopwatch.Stop();
            return nResult;
        }

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // FileBlockStart
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                // If the start fields fail, nothing more is read and ValidateProperties is not
                // called, so the name and comment keep their previous values.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // FileBlockNameVersion
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                // A name or version mismatch also stops before the data fields, leaving the
                // current name and comment in place.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // FileBlockData
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // Consumes FILE_BLOCK_PADDING bytes (zero here) so the reader stays in step with what
            // WritePadding produced.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // FileBlockEnd
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                // A failed end check is only logged; the name and comment already read are kept
                // and still validated below.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // FileBlockStart
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // FileBlockNameVersion
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // FileBlockData
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            // The order must mirror ReadBlock exactly: name, then comment, then padding.
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // FileBlockEnd
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        #region Accessing Methods

        public void Copy(NormalizeDevice cSource)
        {
            // Only the colorset and datamap come from the source; this device's name and comment
            // stay as they were.
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;
        }

        #endregion

        #region Helper

        /// <summary>
        /// Format is identifier,group,title,name,comment, with exactly five fields.
        /// </summary>
        protected override String CreatePropertiesString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                sb.Append(",");
                sb.Append(Enumx.ToIntToString(m_eDeviceGroup));
                sb.Append(",");
                sb.Append(m_zDeviceTitle);
                sb.Append(",");
                // Commas in the name or comment become semicolons so that splitting on commas
                // still gives five fields; for example, "Hill, east" is written as "Hill; east". A
                // null name appends nothing and leaves that field empty. The title is appended
                // unchanged.
                sb.Append(m_zDeviceName?.Replace(',', ';'));
                sb.Append(",");
                sb.Append(m_zDeviceComment?.Replace(',', ';'));

                return sb.ToString();
            }
            catch
            {
                // Any exception produces an empty string instead of a partly built one.
                return String.Empty;
            }
        }

        protected override Boolean ParsePropertiesString(String zProperties)
        {
            try
            {
                Int32 iRun = 0;

                EBlockIdentifier iBlockIdentifier;
                EDeviceGroup iDeviceGroup;

                // A null input throws here. Like every failure below, it ends in the catch, which
                // calls Default and returns false.
                String[] zPropertyArray = zProperties.Split(',');
                if (zPropertyArray.Length != 5)
                {
                    throw new FormatException();
                }

                // The first two fields are the numeric identifier and group. Each must parse and
                // must also equal this device's own value, so a string produced by another device
                // type is rejected.
                if (Enumx.ParseIntString(zPropertyArray[iRun++], out iBlockIdentifier))
                {
                    if (!(iBlockIdentifier == m_eDeviceIdentifier))
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString(zPropertyArray[iRun++], out iDeviceGroup))
                {
                    if (!(iDeviceGroup == m_eDeviceGroup))
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                // The title must match exactly, including case.
                if (!String.Equals(zPropertyArray[iRun++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                // The name and comment pass through Stringx.Left with the same length limits the
                // binary block uses. Semicolons that replaced commas are not converted back.
                m_zDeviceName = Stringx.Left(zPropertyArray[iRun++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zPropertyArray[iRun++], DEVICE_COMMENT_LENGTH);

                ValidateProperties();
                return true;
            }
            catch
            {
                Default();
                return false;
            }
        }

        #endregion

        #endregion
    }
}
