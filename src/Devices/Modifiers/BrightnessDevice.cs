/*
 * Implements a brightness modifier device: it holds one integer brightness value, lets the user
 * change it through a dialog, applies it to a datamap through a Brightness worker while timing the
 * run, and saves or restores it as a binary file block or as a comma-separated properties string.
 * The value is clamped to -100..100 by ValidateProperties, which Edit, ReadBlock, SetProperties
 * and a successful ParsePropertiesString call. The constructor fixes the identifier, group and
 * title that ParsePropertiesString later requires an incoming string to match.
 */
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class BrightnessDevice : BModifierDevice
    {
        #region Constants 

            private const string FILE_BLOCK_NAME = "DevicesModifiersBrightnessDevice";
            private const uint FILE_BLOCK_VERSION = 0x01000000;
            /// <summary>
            /// ReadBlock passes this size to the start-field check and skips the whole block when
            /// the stored size differs, so it must change together with the fields written in
            /// WriteBlock.
            /// </summary>
            private const long FILE_BLOCK_SIZE = 144L;
            private const long FILE_BLOCK_PROPERTIES_LENGTH = 4;
            /// <summary>
            /// Twelve bytes of padding follow the Int32 brightness value in both ReadBlock and
            /// WriteBlock.
            /// </summary>
            private const int FILE_BLOCK_PADDING = 12;
            private const Int32 PROPERTIES_COUNT = 1;

            #endregion

        public BrightnessDevice() : base()
        {
            // These identity fields, together with m_zDeviceTitle, are compared against the first
            // three fields in ParsePropertiesString, so a properties string from another device
            // type is rejected.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierBrightness;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierBrightness;
            m_eDeviceGroup = EDeviceGroup.Modifier;

            m_zDeviceTitle = Resources.zDevices_Modifiers_BrightnessDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_BrightnessDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_BrightnessDevice_Title;

            // Keeps the size held by the base class equal to the size that WriteBlock declares in
            // its start fields.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_nDoesSupportTerrainStackMask = true;
            m_nDoesSupportMultiThread = true;

            Default();
        }

        #region FileBlock

        public static string FileBlockName { get { return (FILE_BLOCK_NAME); } }
        public static uint FileBlockVersion { get { return (FILE_BLOCK_VERSION); } }
        public static long FileBlockSize { get { return (FILE_BLOCK_SIZE); } }

        #endregion

        #region Brightness

        public int BrightnessValue
        {
            get { return m_iBrightnessValue; }
            set { m_iBrightnessValue = value; }
        }

        #endregion

        #region Device

        /// <summary>
        /// Resets the stopwatch and sets brightness back to 0, and ParsePropertiesString also calls
        /// it when parsing fails; name and comment are not touched here.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
            m_iBrightnessValue = 0;
        }

        public override Boolean Edit(xUCViewportControl cViewportControl)
        {
            Boolean nResult = false;

            // Clamping runs before the skip check, so the value is brought into range even when no
            // dialog is shown.
            ValidateProperties();


            // When editing is skipped, the call reports success without showing any dialog.
            if (m_nDoSkipEdit == true)
            {
                return (true);
            }

            using (xformModifierBrightness cForm = new xformModifierBrightness())
            {
                // The dialog receives the device itself rather than a copy of its value. Any
                // dialog result other than OK makes Edit return false.
                cForm.dlgBrightnessDevice = this;
                if (cForm.ShowDialog() == DialogResult.OK)
                {
                    nResult = true;
                }
                else
                {
                    nResult = false;
                }
            }

            return (nResult);
    }
    #endregion

        #region Device

        /// <summary>
        /// Runs on m_cDatamap, the datamap held by the device, for example one assigned through
        /// Copy. The stopwatch is reset before it starts, so it measures only this run.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            bool nResult;

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            nResult = m_cBrightness.Execute(m_cDatamap, m_iBrightnessValue, cBackgroundWorker);

            m_swStopwatch.Stop();

            return (nResult);
        }

        /// <summary>
        /// Same as the other overload, but runs on the datamap the caller supplies instead of the
        /// stored one.
        /// </summary>
        public override Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            bool nResult;

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            nResult = m_cBrightness.Execute(cDatamap, m_iBrightnessValue, cBackgroundWorker);

            m_swStopwatch.Stop();

            return (nResult);
        }

        #endregion

        #region FileBlock

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // If either header check fails, the method logs and returns early, so every property
            // keeps its previous value and no clamping happens.
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            #region Read FileBlock

            // Read in file

            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // A stored value such as 250 is read as is and then becomes 100 through
            // ValidateProperties at the end of this method.
            m_iBrightnessValue = binaryReader.ReadInt32();

            // Padding

            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            #endregion

            // A bad end marker is only logged; the values already read are kept and still clamped.
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            ValidateProperties();
        }

        /// <summary>
        /// The field order here, which is name, comment, brightness and then padding, must match
        /// ReadBlock exactly. Changing it also requires a matching change to FILE_BLOCK_SIZE and
        /// the version check.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            #region Write FileBlock

            // Write out file

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_iBrightnessValue);  // Brightness Value

            // Padding

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            #endregion

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        #endregion

        /// <summary>
        /// Copies the source's Datamap, Colorset and brightness value. Name and comment are left
        /// unchanged, and the copied value is not re-clamped.
        /// </summary>
        public void Copy(BrightnessDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_iBrightnessValue = cSource.BrightnessValue;
        }

        #region Properties

        /// <summary>
        /// Clamps the new value right away, for example -150 is stored as -100.
        /// </summary>
        public void SetProperties(Int32 iBrightnessValue)
        {
            m_iBrightnessValue = iBrightnessValue;
            ValidateProperties();
        }

        #endregion

        #region Protected

        /// <summary>
        /// Builds six comma-separated fields: identifier and group as integers, then title, name,
        /// comment and brightness, for example "…,Title,Name,Comment,25". Commas in the name and
        /// comment become ';' so that ParsePropertiesString splits the string back into exactly six
        /// parts. Any exception yields an empty string.
        /// </summary>
        protected override String CreatePropertiesString()
        {
            try
            {
                StringBuilder cStringBuilder = new StringBuilder();

                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceTitle);
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Convert.ToString(m_iBrightnessValue));

                return (cStringBuilder.ToString());
            }
            catch
            {
                return (String.Empty);
            }
        }

        /// <summary>
        /// Each mismatch or parse failure throws a FormatException that the catch turns into
        /// Default() and false. A null input fails the same way. Because name and comment are
        /// assigned before the brightness is parsed, a bad brightness field leaves the new name and
        /// comment in place while the brightness is reset to 0.
        /// </summary>
        protected override Boolean ParsePropertiesString(String zProperties)
        {
            try
            {
                Int32 nIndex = 0;
                EBlockIdentifier eDeviceIdentifier;
                EDeviceGroup eDeviceGroup;

                Int32 iBrightness;

                String[] zParts = zProperties.Split(',');

                // Exactly six comma-separated fields are expected.
                if (zParts.Length != 6)
                {
                    throw (new FormatException());
                }

                // String Header Fields

                if (Enumx.ParseIntString(zParts[nIndex++], out eDeviceIdentifier))
                {
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                    {
                        throw (new FormatException());
                    }
                }
                else
                {
                    throw (new FormatException());
                }

                if (Enumx.ParseIntString(zParts[nIndex++], out eDeviceGroup))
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

                if (String.Equals(zParts[nIndex++], m_zDeviceTitle) == false)
                {
                    throw (new FormatException());
                }

                // Name and comment are cut to the fixed lengths that WriteBlock uses, so a parsed
                // device can still be written to a file block.
                m_zDeviceName = Stringx.Left(zParts[nIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zParts[nIndex++], DEVICE_COMMENT_LENGTH);

                if (Int32.TryParse(zParts[nIndex++], out iBrightness))
                {
                    m_iBrightnessValue = iBrightness;
                }
                else
                {
                    throw (new FormatException());
                }
                    
                ValidateProperties();

                return (true);
            }
            catch
            {
                Default();
                return(false);
            }
        }

        /// <summary>
        /// Limits brightness to the range -100..100 inclusive: 150 becomes 100, -101 becomes -100,
        /// and 42 is left as it is.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_iBrightnessValue < -100)
            {
                m_iBrightnessValue = -100;
            }

            if (m_iBrightnessValue > 100)
            {
                m_iBrightnessValue = 100;
            }
        }

        #endregion

        #region Private

        Int32 m_iBrightnessValue;

        /// <summary>
        /// The worker that both Execute overloads call with the current brightness value. It is
        /// created once per device when the device is constructed.
        /// </summary>
        Brightness m_cBrightness = new Brightness();

        #endregion
    }
}
