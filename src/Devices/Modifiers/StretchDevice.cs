/*
 * Holds the settings of a stretch modifier: a width and a length, each clamped to 100–500. It
 * hands them to a shared Stretch object that does the work on a datamap. The settings can be
 * changed in a modal dialog, saved to and loaded from a fixed-size binary file block, or turned
 * into and parsed from a comma-separated properties line. Default and ValidateProperties keep the
 * two values inside their range after each of these paths.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;

#pragma warning disable format // dotnet format

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class StretchDevice : BModifierDevice, IModifierDevice
    {
        #region Definitions
        private const string FILE_BLOCK_NAME = "DevicesModifiersStretchDevice";
        /// <summary>
        /// The value is 2^24, so of the four byte-sized parts only the highest one is set.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 16777216; // MIN(0/0/0/0) to MAX(255/255/255/255)
        /// <summary>
        /// This is checked when the block is read and is also reported to the base class as this
        /// device's block size.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 8; // = 8

        /// <summary>
        /// These bytes are written after the two settings and skipped when the block is read, so
        /// they carry no data.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 8;

        /// <summary>
        /// This counts the device's own fields in the properties line, width and length, and is
        /// used to check the field count when parsing.
        /// </summary>
        private const int PROPERTIES_COUNT = 2;
        #endregion

        #region Members
        private int m_iStretchWidth;
        private int m_iStretchLength;

        /// <summary>
        /// One instance is created with the device and reused by both Execute overloads.
        /// </summary>
        private Stretch m_cStretch = new Stretch();
        #endregion

        #region Constructors
        public StretchDevice()
            : base()
        {
            // Device Information
            m_eDeviceType = DeviceManager.EDeviceType.ModifierStretch;

            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierStretch;

            m_eDeviceGroup = EDeviceGroup.Modifier;

            m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_StretchDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Modifiers_StretchDevice_Name;
            // The comment starts out as the title text, not as a separate comment resource.
            m_zDeviceComment = Properties.Resources.zDevices_Modifiers_StretchDevice_Title;

            // File Format.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // Execution.
            m_nDoesSupportTerrainStackMask = true;

            // Default is called last so that the settings start from their defaults after the
            // identity and file fields are set.
            m_lMemoryUsed = 1;

            // Device
            Default();
        }
        #endregion

        #region Static Properties
        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }
        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }
        #endregion

        #region Properties
        public int StretchWidth
        {
            get { return m_iStretchWidth; }
            set { m_iStretchWidth = value; }
        }

        public int StretchLength
        {
            get { return m_iStretchLength; }
            set { m_iStretchLength = value; }
        }
        #endregion

        #region Function
        #region Device override functions
        /// <summary>
        /// The defaults of 100 equal the lowest value that ValidateProperties allows.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            // Default values for Stretch Modifier
            m_iStretchWidth = 100;
            m_iStretchLength = 100;
        }

        public override Boolean Edit(xUCViewportControl cViewportControl)
        {
            // Clamping first makes sure the dialog opens with values inside 100–500.
            ValidateProperties();

            // When editing is skipped, the call counts as a success without showing the dialog.
            if (m_nDoSkipEdit == true)
                return true;

            // The using block disposes the form after it closes; only an OK result returns true.
            using (var dlgStretchDevice = new xformModifierStretch())
            {
                dlgStretchDevice.dlgStretchDevice = this;
                dlgStretchDevice.dlgEditorViewportControl = cViewportControl;

                // Passing a viewport to modal forms is a hack to make the modal form behave in a mode-less form. Modeless
                // is needed here so the functions in the viewport update in real time.
                if (dlgStretchDevice.ShowDialog() == DialogResult.OK)
                    return true;
            }

            return false;
        }

        public override Boolean Execute(BackgroundWorker cBackgroundWorker)
        {
            // Resetting before Start makes the stopwatch measure only this run, not earlier ones.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // This overload works on the device's own m_cDatamap and passes on whatever
            // Stretch.Execute returns.
            var mpmap = m_cStretch.Execute(m_cDatamap, m_iStretchWidth, m_iStretchLength, cBackgroundWorker);

            m_swStopwatch.Stop();
            return mpmap;
        }

        public override Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // This overload works on the datamap supplied by the caller instead of m_cDatamap,
            // with the same settings.
            var mpmap = m_cStretch.Execute(cDatamap, m_iStretchWidth, m_iStretchLength, cBackgroundWorker);

            m_swStopwatch.Stop();
            return mpmap;
        }

        #endregion

        #region Device IO override functions

        /// <summary>
        /// Fields must be read in the same order WriteBlock writes them: start fields, name and
        /// version, name, comment, width, length, padding, end fields.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // If the size check or the name/version check fails, the method logs and returns
            // early, so the current settings are left unchanged.
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            m_iStretchWidth = binaryReader.ReadInt32();
            m_iStretchLength = binaryReader.ReadInt32();

            _ = binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged, and the values already read are kept.
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Values from the file may be out of range, so they are clamped; a stored 50 becomes
            // 100.
            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_iStretchWidth);
            binaryWriter.Write(m_iStretchLength);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        #endregion

        #region Device member functions
        /// <summary>
        /// The source's Datamap, Colorset and both settings are taken over, while this device's
        /// name and comment stay as they are and no clamping is done.
        /// </summary>
        public void Copy(StretchDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_iStretchWidth = cSource.StretchWidth;
            m_iStretchLength = cSource.StretchLength;
        }

        /// <summary>
        /// The second argument sets the length; for example, (50, 800) ends up as width 100 and
        /// length 500.
        /// </summary>
        public void SetProperties(int iStretchWidth, int iStretchAmount)
        {
            m_iStretchWidth = iStretchWidth;
            m_iStretchLength = iStretchAmount;

            ValidateProperties();
        }
        #endregion
        #endregion

        #region Functions - Properties
        protected override string CreatePropertiesString()
        {
            try
            {
                var cString = new StringBuilder();

                // The line has seven comma-separated fields, for example
                // "id,group,title,name,comment,150,200".
                cString.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cString.Append(",");
                cString.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cString.Append(",");
                cString.Append(m_zDeviceTitle);
                cString.Append(",");
                // Commas in the name and comment are replaced with semicolons so that splitting
                // the line on commas still gives exactly seven fields.
                cString.Append(m_zDeviceName?.Replace(',', ';'));
                cString.Append(",");
                cString.Append(m_zDeviceComment?.Replace(',', ';'));

                cString.Append(",");
                cString.Append(Convert.ToString(m_iStretchWidth));
                cString.Append(",");
                cString.Append(Convert.ToString(m_iStretchLength));

                return cString.ToString();
            }
            catch
            {
                // Any failure while building the line returns an empty string instead of throwing.
                return string.Empty;
            }
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                var lArgumentIndex = 0;

                // A null input throws here; the catch below turns that into a return value of
                // false.
                var zStringArray = zProperties.Split(',');
                // Five fixed fields (identifier, group, title, name, comment) precede the device's
                // own values, so the line must hold exactly PROPERTIES_COUNT + 5 fields.
                if (zStringArray.Length != (PROPERTIES_COUNT + 5))
                    throw new System.FormatException();

                // The identifier, group and title must all match this device, so a line written by
                // another device type is rejected.
                if (Enumx.ParseIntString(zStringArray[lArgumentIndex++], out EBlockIdentifier eDeviceIdentifier) == true)
                {
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                        throw new System.FormatException();
                }
                else
                    throw new System.FormatException();

                if (Enumx.ParseIntString(zStringArray[lArgumentIndex++], out EDeviceGroup eDeviceGroup) == true)
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                        throw new System.FormatException();
                }
                else
                    throw new System.FormatException();

                if (!string.Equals(zStringArray[lArgumentIndex++], m_zDeviceTitle))
                    throw new System.FormatException();

                // Name and comment are passed through Stringx.Left with the same lengths the
                // binary block uses.
                m_zDeviceName = Stringx.Left(zStringArray[lArgumentIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zStringArray[lArgumentIndex++], DEVICE_COMMENT_LENGTH);

                if (int.TryParse(zStringArray[lArgumentIndex++], out int iStretchWidth) == true)
                    m_iStretchWidth = iStretchWidth;
                else
                    throw new System.FormatException();

                if (int.TryParse(zStringArray[lArgumentIndex++], out int iStretchLength) == true)
                    m_iStretchLength = iStretchLength;
                else
                    throw new System.FormatException();

                ValidateProperties();

                return true;
            }
            catch
            {
                // Default resets only the width, length and stopwatch, so a name or comment parsed
                // before the failure stays in place.
                Default();   // Reset state
                return false;
            }
        }

        /// <summary>
        /// Each value is clamped to 100–500 on its own; for example, 99 becomes 100 and 600 becomes
        /// 500, while 250 is left as it is.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_iStretchWidth < 100)
                m_iStretchWidth = 100;
            if (m_iStretchWidth > 500)
                m_iStretchWidth = 500;
            if (m_iStretchLength < 100)
                m_iStretchLength = 100;
            if (m_iStretchLength > 500)
                m_iStretchLength = 500;
        }
        #endregion
    }
}
