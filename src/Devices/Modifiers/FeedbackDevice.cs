/*
 * Wraps a feedback modifier as an editable, persistable device that runs the shared Feedback
 * operation on a datamap using a mode (FeedbackType) and a Depth. Settings come from the
 * constructor's Default, the edit dialog, SetProperties, a binary file block or a comma-separated
 * properties string. Every entry point except Copy and the property setters then passes them
 * through ValidateProperties, which clamps them to range. ReadBlock and WriteBlock must keep the
 * same field order, and ParsePropertiesString reads the fields in the order CreatePropertiesString
 * writes them.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class FeedbackDevice : BModifierDevice, IModifierDevice, IDevice
    {
        private const string FILE_BLOCK_NAME = "DevicesModifiersFeedbackDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Expected block size passed to the start-field checks, 144 bytes in total.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 8 + 128 + 8;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 8;
        private const int FILE_BLOCK_PADDING = 8;
        /// <summary>
        /// Device-specific values in the properties string; ParsePropertiesString adds five shared
        /// header fields, so a valid string has 7 fields.
        /// </summary>
        private const int PROPERTIES_COUNT = 2;
        /// <summary>
        /// One Feedback instance is reused by both Execute overloads; its IsClipping result is read
        /// after each run.
        /// </summary>
        private readonly Modifier.Feedback m_cFeedback = new();
        private Feedback.EFeedbackType m_eFeedbackType;
        private float m_fDepth;

        /// <summary>
        /// Sets the device's identity and capabilities and gives the block size used when reading
        /// and writing, then applies the default settings.
        /// </summary>
        public FeedbackDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.ModifierFeedback;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierFeedback;
            m_eDeviceGroup = EDeviceGroup.Modifier;

            m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_FeedbackDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Modifiers_FeedbackDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Modifiers_FeedbackDevice_Title;

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_nDoesSupportTerrainStackMask = true;
            m_nDoesSupportMultiThread = true;

            Default();
        }

        public static string FileBlockName => FILE_BLOCK_NAME;
        public static long FileBlockSize => FILE_BLOCK_SIZE;
        public static uint FileBlockVersion => FILE_BLOCK_VERSION;

        public Feedback.EFeedbackType FeedbackType
        {
            get { return m_eFeedbackType; }
            set { m_eFeedbackType = value; }
        }

        public float Depth
        {
            get { return m_fDepth; }
            set { m_fDepth = value; }
        }

        /// <summary>
        /// Resets only the timer and the two feedback settings; name and comment are left as they
        /// are.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
            m_eFeedbackType = Feedback.EFeedbackType.Add;
            m_fDepth = 100;
        }

        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps the settings before the dialog shows them, even when the edit is skipped.
            ValidateProperties();
            // A skipped edit counts as success, so callers go on as if the dialog had been
            // accepted.
            if (m_nDoSkipEdit)
            {
                return true;
            }

            using (var cDialog = new xformModifierFeedback())
            {
                cDialog.dlgFeedbackDevice = this;
                cDialog.dlgEditorViewportControl = cViewportControl;

                // Only an OK result reports success; closing or cancelling returns false.
                if (cDialog.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }

                return false;
            }
        }

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // The stopwatch is reset and started here so the timing covers only the feedback pass.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Runs on the datamap already held by the device and leaves m_nIsClipping unchanged.
            var bResult = m_cFeedback.Execute(m_cDatamap, m_eFeedbackType, m_fDepth, cBackgroundWorker);

            m_swStopwatch.Stop();
            return bResult;
        }

        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Runs on the supplied datamap instead of the held one and records whether that run
            // clipped.
            var bResult = m_cFeedback.Execute(cDatamap, m_eFeedbackType, m_fDepth, cBackgroundWorker);
            m_nIsClipping = m_cFeedback.IsClipping;

            m_swStopwatch.Stop();
            return bResult;
        }

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // On a size or version mismatch the method returns before reading any field, so the
            // device keeps its current settings.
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
            // Fields are read in the same order WriteBlock writes them: name, comment, type as
            // Int32, depth as Single, then padding.
            m_eFeedbackType = (Feedback.EFeedbackType)binaryReader.ReadInt32();
            m_fDepth = binaryReader.ReadSingle();
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged; the values already read are kept and still
            // validated.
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
            binaryWriter.Write((int)m_eFeedbackType);
            binaryWriter.Write(m_fDepth);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Copies the datamap and colorset references and both settings, but not the name or
        /// comment, and does not validate.
        /// </summary>
        public void Copy(FeedbackDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_eFeedbackType = cSource.FeedbackType;
            m_fDepth = cSource.Depth;
        }

        public void SetProperties(Feedback.EFeedbackType eFeedbackType, float fDepth)
        {
            m_eFeedbackType = eFeedbackType;
            m_fDepth = fDepth;
            // Clamps right away, so SetProperties(Add, 250) leaves Depth at 100.
            ValidateProperties();
        }

        #region Properties

        /// <summary>
        /// Writes seven comma-separated fields: identifier, group, title, name, comment, type as an
        /// integer, and depth.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                var cBuilder = new StringBuilder();
                cBuilder.Append(((int)m_eDeviceIdentifier).ToString());
                cBuilder.Append(',');
                cBuilder.Append(((int)m_eDeviceGroup).ToString());
                cBuilder.Append(',');
                cBuilder.Append(m_zDeviceTitle);
                cBuilder.Append(',');
                // Commas in the name and comment become semicolons so splitting gives a fixed
                // field count.
                cBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                cBuilder.Append(',');
                cBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                cBuilder.Append(',');
                cBuilder.Append(((int)m_eFeedbackType).ToString());
                cBuilder.Append(',');
                // G9 with the invariant culture writes enough digits for the float to read back
                // unchanged in any locale.
                cBuilder.Append(m_fDepth.ToString("G9", CultureInfo.InvariantCulture));
                return cBuilder.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Any failure is turned into a FormatException and caught below, so the method returns
        /// false and never throws.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                var nIndex = 0;

                var strArray = zProperties.Split(new[] { ',' });
                // With two device fields plus five header fields, any string that does not split
                // into exactly 7 parts is rejected.
                if (strArray.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }

                // The identifier, group and title must match this device, which stops a string
                // from another device type from loading.
                if (Enumx.ParseIntString(strArray[nIndex++], out TSworld.EBlockIdentifier eDeviceIdentifier))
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

                if (Enumx.ParseIntString(strArray[nIndex++], out EDeviceGroup eDeviceGroup))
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

                if (!string.Equals(strArray[nIndex++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                m_zDeviceName = strArray[nIndex++];
                if (m_zDeviceName.Length > DEVICE_NAME_LENGTH)
                {
                    // Names longer than DEVICE_NAME_LENGTH keep only their first 32 characters.
                    m_zDeviceName = m_zDeviceName[..32];
                }

                m_zDeviceComment = strArray[nIndex++];
                if (m_zDeviceComment.Length > DEVICE_COMMENT_LENGTH)
                {
                    // Comments longer than DEVICE_COMMENT_LENGTH keep only their first 32
                    // characters.
                    m_zDeviceComment = m_zDeviceComment[..32];
                }

                if (Enumx.ParseIntString(strArray[nIndex++], out Feedback.EFeedbackType eFeedbackType))
                {
                    m_eFeedbackType = eFeedbackType;
                }
                else
                {
                    throw new FormatException();
                }

                // Parses with the invariant culture, as the G9 formatting above writes it.
                if (float.TryParse(strArray[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var nValue))
                {
                    m_fDepth = nValue;
                }
                else
                {
                    throw new FormatException();
                }

                ValidateProperties();
                return true;
            }
            catch
            {
                // Default resets only the type and depth, so a name or comment assigned before the
                // failure stays in place.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Clamps the type to the range from Add to Multiply and the depth to 0 through 100; for
        /// example, -5 becomes 0 and 250 becomes 100.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_eFeedbackType < Feedback.EFeedbackType.Add)
            {
                m_eFeedbackType = Feedback.EFeedbackType.Add;
            }

            if (m_eFeedbackType > Feedback.EFeedbackType.Multiply)
            {
                m_eFeedbackType = Feedback.EFeedbackType.Multiply;
            }

            if (m_fDepth < 0)
            {
                m_fDepth = 0;
            }

            if (m_fDepth > 100)
            {
                m_fDepth = 100;
            }
        }

        #endregion
    }
}
