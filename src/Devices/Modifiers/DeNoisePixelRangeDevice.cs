/*
 * Wraps a PixelRange filter as a modifier device that runs on a datamap, times each run, opens an
 * edit dialog, and saves and loads itself as a fixed-size binary block and as a comma-separated
 * properties string. Both Execute overloads reset and restart the same stopwatch around the
 * PixelRange call, one using the device's own datamap and one a datamap passed in. The device
 * holds no filter settings, so the block and the properties string carry only fixed identity
 * fields plus the device name and comment, limited to DEVICE_NAME_LENGTH and
 * DEVICE_COMMENT_LENGTH.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using QUAMERA.HMES.FileFormats.Hmes;
using DevExpress.XtraBars;
using QUAMERA.HMES.EventLog;
using System.ComponentModel;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Filter;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using DevExpress.XtraEditors;
using QUAMERA.HMES.WinForms.Preview;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    // DeNoisePixelRangeDevice ---------------------------------------------------
    //
    // Applies the pixel range de-noise filter to the datamap.
    //
    internal class DeNoisePixelRangeDevice : BModifierDevice
    {
        /// <summary>
        /// The block is start fields, name and version, name, comment, 16 padding bytes, then end
        /// fields. ReadBlock and WriteBlock must keep this same order, and FILE_BLOCK_SIZE is both
        /// written and checked on read.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersDeNoisePixelRangeDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        private const long FILE_BLOCK_SIZE = 144;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 0;
        private const int FILE_BLOCK_PADDING = 16;

        /// <summary>
        /// ParsePropertiesString expects PROPERTIES_COUNT + 5 fields, so with 0 here a properties
        /// string has exactly five comma-separated fields.
        /// </summary>
        private const int PROPERTIES_COUNT = 0;

        /// <summary>
        /// Does the actual filtering; both Execute overloads hand their datamap to it.
        /// </summary>
        private PixelRange m_cPixelRange = new PixelRange();

        public DeNoisePixelRangeDevice()
        {
            // Identifier, group and title set here are what ParsePropertiesString compares
            // incoming fields against.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierDeNoisePixelRange;

            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierDeNoisePixelRemover;

            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_DeNoisePixelRangeDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Modifiers_DeNoisePixelRangeDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Modifiers_DeNoisePixelRangeDevice_Title;

            // Same value that WriteBlock writes and ReadBlock checks in the block's start fields.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_nDoesSupportMultiThread = true;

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
        /// Resetting the stopwatch is all there is to restore. ParsePropertiesString also calls
        /// this when parsing fails.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
        }

        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            ValidateProperties();

            // When edit is skipped, the method reports success without opening the dialog.
            if (m_nDoSkipEdit)
            {
                return true;
            }

            // The dialog works on its own copy and writes back into this device only on OK, so the
            // result is true only for DialogResult.OK.
            using (var dialog = new xformModifierDeNoisePixelRange())
            {
                dialog.dlgDeNoisePixelRangeDevice = this;

                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start so the measured time covers only this run rather than adding to
            // earlier ones.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            var nReturn = m_cPixelRange.Execute(m_cDatamap, cBackgroundWorker);

            m_swStopwatch.Stop();
            return nReturn;
        }

        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            var nReturn = m_cPixelRange.Execute(cDatamap, cBackgroundWorker);

            m_swStopwatch.Stop();
            return nReturn;
        }

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Each failed header check logs at debug level and returns early, leaving name and
            // comment as they were.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // The padding is read and discarded so the reader sits at the end fields.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged, and the name and comment already read are kept.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        public void Copy(DeNoisePixelRangeDevice cSource)
        {
            // Only the colorset and datamap references are taken from the source; name, comment
            // and stopwatch stay as they are.
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;
        }

        public void SetProperties()
        {
            ValidateProperties();
        }

        /// <summary>
        /// Field order is identifier, group, title, name, comment, and must match
        /// ParsePropertiesString. A comma in the name or comment is written as a semicolon.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder cBuilder = new StringBuilder();

                cBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cBuilder.Append(",");
                cBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cBuilder.Append(",");
                cBuilder.Append(m_zDeviceTitle);
                cBuilder.Append(",");
                // Commas are swapped so the split in ParsePropertiesString still yields five
                // fields; for example a name "a,b" is written as "a;b". A null name or comment
                // appends nothing and leaves an empty field.
                cBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                cBuilder.Append(",");
                cBuilder.Append(m_zDeviceComment?.Replace(',', ';'));

                return cBuilder.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int nStringIndex = 0;

                // A null string throws here and is caught below, so it ends in Default() and false
                // like any other format error.
                string[] aSplitStringcDeviceProperties = zProperties.Split(',');

                // A string such as "x,y,z" gives three fields and fails here.
                if (aSplitStringcDeviceProperties.Length != (PROPERTIES_COUNT + 5))
                {
                    throw new FormatException();
                }

                if (!Enumx.ParseIntString(aSplitStringcDeviceProperties[nStringIndex++], out EBlockIdentifier eDeviceIdentifier))
                {
                    throw new FormatException();
                }
                // Identifier, group and title must all match this device, so properties from
                // another device type are rejected.
                if (eDeviceIdentifier != m_eDeviceIdentifier)
                {
                    throw new FormatException();
                }

                if (!Enumx.ParseIntString(aSplitStringcDeviceProperties[nStringIndex++], out EDeviceGroup eDeviceGroup))
                {
                    throw new FormatException();
                }
                if (eDeviceGroup != m_eDeviceGroup)
                {
                    throw new FormatException();
                }

                if (!string.Equals(aSplitStringcDeviceProperties[nStringIndex++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                // Left cuts overlong text to the same fixed lengths the binary block uses.
                m_zDeviceName = aSplitStringcDeviceProperties[nStringIndex++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = aSplitStringcDeviceProperties[nStringIndex++].Left(DEVICE_COMMENT_LENGTH);

                ValidateProperties();

                return true;
            }
            catch
            {
                // Any failure leaves false as the result after Default() resets the stopwatch; a
                // name or comment already assigned is not undone.
                Default();
            }

            return false;
        }
        /// <summary>
        /// Called after reading, parsing, Edit and SetProperties; there are no ranges to clamp.
        /// </summary>
        protected override void ValidateProperties()
        {
        }
    }
}
