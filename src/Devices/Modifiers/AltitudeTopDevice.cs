/*
 * Wraps the AltitudeTop utility as a modifier device with no settings of its own: executing it
 * hands a datamap and the background worker to that utility and times the run with the base
 * stopwatch. Only the device name and comment are persisted, in a fixed-size binary file block and
 * in a five-field comma-separated properties string whose first three fields must match this
 * device's identifier, group and title. Edit opens no dialog; it only refuses when the device is
 * on a terrain stack.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    //#########################################################################################

    /// <summary>
    /// modifier device that applies the altitude top modifier
    /// </summary>
    internal class AltitudeTopDevice : BModifierDevice, IModifierDevice
    {
        // device FileBlock defines

        private const string FILE_BLOCK_NAME = "DevicesModifiersAltitudeTopDevice";

        private const uint FILE_BLOCK_VERSION = 0x01000000; // 1.0.0.0

        /// <summary>
        /// The same size is checked in ReadBlock and written by WriteBlock.
        /// </summary>
        private const long FILE_BLOCK_SIZE = sizeof(long) * 16; // 128 bytes

        private const long FILE_BLOCK_PROPERTIES_LENGTH = sizeof(long) * 0; // 0 bytes

        /// <summary>
        /// Zero padding, so the ReadBytes call in ReadBlock reads nothing.
        /// </summary>
        private const int FILE_BLOCK_PADDING = sizeof(long) * 0; // 0 bytes

        /// <summary>
        /// No properties, so ParsePropertiesString expects exactly the five header fields.
        /// </summary>
        private const int PROPERTIES_COUNT = 0;

        // current utility

        private AltitudeTop m_cAltitudeTop = new AltitudeTop();

        //######################################################################################

        /// <summary>
        /// construktor 
        /// </summary>
        public AltitudeTopDevice()
        {
            // general

            m_eDeviceType = DeviceManager.EDeviceType.ModifierAltitudeTop;

            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierAltitudeTop;

            m_eDeviceGroup = EDeviceGroup.Modifier;

            m_zDeviceTitle = Resources.zDevices_Modifiers_AltitudeTopDevice_Title;

            m_zDeviceName = Resources.zDevices_Modifiers_AltitudeTopDevice_Name;

            m_zDeviceComment = Resources.zDevices_Modifiers_AltitudeTopDevice_Title;

            // filesize

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // capabilities

            m_nDoesSupportTerrainStackMask = true;

            // Default only resets the stopwatch, so calling it here sets nothing else.
            m_nDoesSupportMultiThread = true;

            // default
            Default();
        }

        //######################################################################################
        #region public interface

        #region file access methods

        public static string FileBlockName
        {
            get { return (FILE_BLOCK_NAME); }
        }

        public static long FileBlockSize
        {
            get { return (FILE_BLOCK_SIZE); }
        }

        public static uint FileBlockVersion
        {
            get { return (FILE_BLOCK_VERSION); }
        }

        #endregion

        #region interface IDevice: default behaviour

        /// <summary>
        /// No settings to reset; only the stopwatch timing is cleared.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
        }

        /// <summary>
        /// Returns true when editing is skipped or allowed and false on a terrain stack after an
        /// information box; no dialog is shown, and skip mode is checked before the terrain stack.
        /// </summary>
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // do not allow editing in skip mode
            if (m_nDoSkipEdit)
                return (true);

            // do not allow editing on terrain stack
            if (m_nIsOnTerrainStack)
            {
                MessageBoxx.Information(Resources.zDevices_IsOnTerrainStack_NoEdit);
                return (false);
            }

            return (true);
        }

        #endregion

        #region interface IExecuteDevice: Execution behaviour

        /// <summary>
        /// Runs AltitudeTop on the device's own datamap; the stopwatch, reset first, holds only
        /// this run's time.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            bool nReturnValue;

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            nReturnValue = m_cAltitudeTop.Execute(m_cDatamap, cBackgroundWorker);

            m_swStopwatch.Stop();
            return (nReturnValue);
        }


        /// <summary>
        /// As above, but on the datamap given; the device's own datamap field is not used.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            bool nReturnValue;

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            nReturnValue = m_cAltitudeTop.Execute(cDatamap, cBackgroundWorker);

            m_swStopwatch.Stop();
            return (nReturnValue);
        }

        #endregion

        #region File input/output methods

        /// <summary>
        /// Reads name and comment in the order WriteBlock writes them. A failed start or
        /// name/version check logs and returns, leaving both unchanged; a failed end check only
        /// logs. Nothing is validated after reading.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // read block start

            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

                return;
            }

            // check block name and version before read block content, we need no further action on fail

            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

                return;
            }

            // read block elements

            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // Zero bytes, so this reads nothing; it mirrors the padding write.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // read block end

            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
        }

        /// <summary>
        /// Fields go out in the order ReadBlock reads them back.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // write block start
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // write block name and version
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // write block elements

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // write block end
            Common.WriteDataBlockEndFields(binaryWriter);
        }
        #endregion

        #region copy methods

        /// <summary>
        /// Copies only the datamap and colorset; name and comment stay this device's own.
        /// </summary>
        public void Copy(AltitudeTopDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
        }

        #endregion

        #endregion

        //#####################################################################################################

        #region private utilities

        #region encode/decode properties string

        protected override string CreatePropertiesString()
        {
            // Any exception yields an empty string, which ParsePropertiesString rejects because it
            // splits into one field.
            try
            {
                StringBuilder cStringBuilder = new StringBuilder();

                // The field order here is the order ParsePropertiesString reads; a comma inside
                // the name or comment is written as a semicolon, so the field count stays the same.
                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceTitle);
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));

                return (cStringBuilder.ToString());
            }
            catch
            {
                return (string.Empty);
            }
        }

        /// <summary>
        /// All checks throw FormatException, caught below, so a wrong field count, a null input or
        /// a header of another device returns false.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int nIndex = 0;

                EBlockIdentifier eBlockIdentifier;
                EDeviceGroup eDeviceGroup;

                string[] zArrayProperties = zProperties.Split(new[] { ',' }, StringSplitOptions.None);
                // Exactly five fields; a comma that reached the name or comment unescaped would
                // make six and fail.
                if (zArrayProperties.Length != PROPERTIES_COUNT + 5) // properties count + 5
                {
                    throw (new FormatException());
                }

                // The first field must parse as an integer that maps to this device's own block
                // identifier.
                if (Enumx.ParseIntString(zArrayProperties[nIndex++], out eBlockIdentifier) == true)
                {
                    if (eBlockIdentifier != m_eDeviceIdentifier)
                    {
                        throw (new FormatException());
                    }
                }
                else
                {
                    throw (new FormatException());
                }

                if (Enumx.ParseIntString(zArrayProperties[nIndex++], out eDeviceGroup) == true)
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                    {
                        throw (new FormatException());
                    }
                }
                else
                {
                    throw (new FormatException());
                }

                // Ordinal, case-sensitive compare against this device's title.
                if (string.Equals(zArrayProperties[nIndex++], m_zDeviceTitle) == false)
                {
                    throw (new FormatException());
                }

                // Lengths are capped to the limits the file block uses; semicolons are kept as
                // they are.
                m_zDeviceName = Stringx.Left(zArrayProperties[nIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zArrayProperties[nIndex++], DEVICE_COMMENT_LENGTH);

                return (true);
            }
            catch
            {
                // Every check comes before name and comment are assigned, so a failed check leaves
                // them unchanged; Default here only resets the stopwatch.
                Default();

                return (false);
            }
        }

        #endregion

        #endregion

    }
    //#####################################################################################################

}
