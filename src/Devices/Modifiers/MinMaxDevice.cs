/*
 * Holds a lower bound, an upper bound and an invert flag, and passes them with a datamap to a
 * MinMax worker that performs the modification. Settings come from the edit dialog, SetProperties,
 * a comma-delimited properties string or a binary file block; SetProperties, ParsePropertiesString
 * and a ReadBlock that gets past its header checks end by calling ValidateProperties, and Edit
 * calls it before the dialog opens. ValidateProperties clamps each bound on its own into 0 to 100.
 * WriteBlock and ReadBlock must keep the same field order and padding. Each Execute call restarts
 * the shared stopwatch and times only that run.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Min and Max are treated as percentages by ValidateProperties, and the same pair plus the
    /// invert flag is what the file block, the properties string and Copy carry.
    /// </summary>
    class MinMaxDevice : BModifierDevice, IModifierDevice, IDevice
    {
        #region Constants

        // Constants for the FileBlock.
        private const string FILE_BLOCK_NAME = "DevicesModifiersMinMaxDevice";
        /// <summary>
        /// WriteBlock stores this version, and ReadBlock stops without reading any settings when
        /// ReadDataBlockNameVersionFields rejects the stored one against it.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Passed to the start-field read and write calls; when the read check fails, ReadBlock
        /// logs and returns, so this value has to change whenever a field is added to or removed
        /// from the block.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144;

        // Constants for the FileBlock.
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 12;
        /// <summary>
        /// Written as padding after the invert flag and skipped by ReadBytes on load, so both sides
        /// stay aligned on the same byte count.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 4;

        private const int PROPERTIES_COUNT = 3;

        #endregion

        #region Variables

        /// <summary>
        /// A single worker instance serves both Execute overloads.
        /// </summary>
        private MinMax m_cMinMax = new MinMax();
        private float m_fMin;
        private float m_fMax;
        /// <summary>
        /// Holds a bool despite the numeric-looking prefix; it is forwarded unchanged to
        /// MinMax.Execute.
        /// </summary>
        private bool m_nDoInvert;

        #endregion

        #region Constructors
        public MinMaxDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.ModifierMinMax;
            m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceModifierMinMax;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_MinMaxDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_MinMaxDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_MinMaxDevice_Title;
            // Size of the device
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_nDoesSupportMultiThread = true;
            // Sets the starting bounds and the invert flag and resets the stopwatch.
            Default();
        }
        #endregion

        #region Properties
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

        public float Min
        {
            get { return m_fMin; }
            // Assigns without clamping; a value outside 0 to 100 set here stays until one of the
            // validating paths runs.
            set { m_fMin = value; }
        }

        public float Max
        {
            get { return m_fMax; }
            set { m_fMax = value; }
        }

        public bool DoInvert
        {
            get { return m_nDoInvert; }
            set { m_nDoInvert = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Set default settings.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
            // Both defaults already sit inside 0 to 100, so ValidateProperties leaves them
            // unchanged.
            m_fMin = 48.0f;
            m_fMax = 52.0f;
            m_nDoInvert = false;
        }

        /// <summary>
        /// Edit the properties.
        /// </summary>
        /// <returns>True if form exits with ok.</returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps the bounds before the dialog sees them, so a value set through Min or Max
            // outside 0 to 100 is already corrected when the form opens.
            ValidateProperties();

            // When editing is skipped the method reports success without showing any form, leaving
            // the settings as they are.
            if (m_nDoSkipEdit) return true;

            using (xformModifierMinMax dialog = new xformModifierMinMax())
            {
                dialog.dlgMinMaxDevice = this;
                dialog.dlgEditorViewportControl = cViewportControl;
                // Any result other than OK, such as Cancel or closing the window, makes Edit
                // return false.
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }

                return true;
            }
        }
        /// <summary>
        /// Execute the device.
        /// </summary>
        /// <returns>True if device executed successfully.</returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start, so the elapsed time covers only this run and not earlier ones.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Runs on the device's own datamap, m_cDatamap.
            bool nResult = m_cMinMax.Execute(m_cDatamap, m_fMin, m_fMax, m_nDoInvert, cBackgroundWorker);

            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Execute the device in another datamap in thread safe.
        /// </summary>
        /// <returns>True if device executed successfully.</returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Runs on the datamap given by the caller instead of m_cDatamap, but still shares
            // m_cMinMax and the stopwatch with the other overload.
            bool nResult = m_cMinMax.Execute(cDatamap, m_fMin, m_fMax, m_nDoInvert, cBackgroundWorker);

            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Read a block from a binary file.
        /// </summary>
        /// <param name="binaryReader">BinaryReader object.</param>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // On a failed size or name/version check the method returns before touching any field,
            // so the device keeps its previous settings.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Read order must match WriteBlock exactly: name, comment, Min, Max, invert flag, then
            // padding.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_fMin = binaryReader.ReadSingle();
            m_fMax = binaryReader.ReadSingle();
            m_nDoInvert = Binary.ReadBool(binaryReader);

            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A failed end-field check is only logged; the values already read are kept and still
            // validated below.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps loaded bounds, for example a stored Min of -5 becomes 0 and a stored Max of
            // 250 becomes 100; Min is not forced below Max.
            ValidateProperties();
        }

        /// <summary>
        /// Write a block in a binary file.
        /// </summary>
        /// <param name="binaryWriter">BinaryWriter object.</param>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Values are written as they are held, without clamping; the order mirrors ReadBlock.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_fMin);
            binaryWriter.Write(m_fMax);
            Binary.WriteBool(binaryWriter, m_nDoInvert);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }
        #endregion

        #region Device Interface

        #region BModifierDevice Overrides
        /// <summary>
        /// Copy device.
        /// </summary>
        /// <param name="cSource">Source device.</param>
        public void Copy(MinMaxDevice cSource)
        {
            // Takes the source's datamap and colorset references along with its settings; name and
            // comment are not copied and no validation runs.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
            m_fMin = cSource.Min;
            m_fMax = cSource.Max;
            m_nDoInvert = cSource.DoInvert;
        }

        #endregion

        #region Remote Command
        /// <summary>
        /// Set Modifier MinMax properties.
        /// </summary>
        /// <param name="fMin">Min value.</param>
        /// <param name="fMax">Max value.</param>
        /// <param name="nDoInvert">True if inverted.</param>
        public void SetProperties(float fMin,
                                  float fMax,
                                  bool nDoInvert)
        {
            m_fMin = fMin;
            m_fMax = fMax;
            m_nDoInvert = nDoInvert;

            // For example SetProperties(-10, 150, true) stores Min 0, Max 100 and the invert flag
            // true.
            ValidateProperties();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Create the properties string.
        /// </summary>
        /// <returns>Comma delimited properties string.</returns>
        protected override string CreatePropertiesString()
        {
            // Any exception while building the string yields an empty string rather than a partial
            // one.
            try
            {
                StringBuilder zBuilder = new StringBuilder();
                // Device identifier
                zBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                zBuilder.Append(",");
                // Device group
                zBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                zBuilder.Append(",");
                // Device title
                zBuilder.Append(m_zDeviceTitle);
                zBuilder.Append(",");
                // Device name
                zBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                zBuilder.Append(",");
                // Device comment
                zBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                zBuilder.Append(",");
                // Min
                zBuilder.Append(m_fMin.ToString("G9", CultureInfo.InvariantCulture));
                zBuilder.Append(",");
                // Max
                zBuilder.Append(m_fMax.ToString("G9", CultureInfo.InvariantCulture));
                zBuilder.Append(",");
                // DoInvert
                zBuilder.Append(Convert.ToString(m_nDoInvert));

                return zBuilder.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Parse the properties string.
        /// </summary>
        /// <param name="zProperties">Comma delimited properties string.</param>
        /// <returns>True is string properly parsed.</returns>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int nIndex = 0;
                // Field order matches CreatePropertiesString: identifier, group, title, name,
                // comment, Min, Max, DoInvert.
                string[] zFields = zProperties.Split(',');

                // Exactly eight fields are required; with the commas in name and comment replaced
                // by CreatePropertiesString, its own output splits into eight.
                if (zFields.Length != 8) throw new FormatException();

                // Device indentifier
                {
                    // The identifier and group must parse and equal this device's own values, so a
                    // string made for another device type is rejected.
                    if (Enumx.ParseIntString<TSworld.EBlockIdentifier>(zFields[nIndex++], out TSworld.EBlockIdentifier eResult))
                    {
                        if (eResult != m_eDeviceIdentifier) throw new FormatException();
                    }
                    else
                    {
                        throw new FormatException();
                    }
                }
                // Device group
                {
                    if (Enumx.ParseIntString<EDeviceGroup>(zFields[nIndex++], out EDeviceGroup eResult))
                    {
                        if (eResult != m_eDeviceGroup) throw new FormatException();
                    }
                    else
                    {
                        throw new FormatException();
                    }
                }
                // Device title
                {
                    // The title must match exactly, not just by prefix.
                    if (zFields[nIndex++] != m_zDeviceTitle) throw new FormatException();
                }
                // Device name
                {
                    // The name is truncated to DEVICE_NAME_LENGTH, the same length the binary
                    // block uses.
                    m_zDeviceName = Stringx.Left(zFields[nIndex++], DEVICE_NAME_LENGTH);
                }
                // Device comment
                {
                    m_zDeviceComment = Stringx.Left(zFields[nIndex++], DEVICE_COMMENT_LENGTH);
                }
                // Min
                {
                    // Parsed with the invariant culture, so a value written with G9 reads back
                    // unchanged.
                    if (float.TryParse(zFields[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fResult))
                    {
                        m_fMin = fResult;
                    }
                    else
                    {
                        throw new FormatException();
                    }

                }
                // Max
                {
                    if (float.TryParse(zFields[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fResult))
                    {
                        m_fMax = fResult;
                    }
                    else
                    {
                        throw new FormatException();
                    }
                }
                // DoInvert
                {
                    if (bool.TryParse(zFields[nIndex++], out bool nResult))
                    {
                        m_nDoInvert = nResult;
                    }
                    else
                    {
                        throw new FormatException();
                    }
                }

                // Clamps the parsed bounds into 0 to 100 before reporting success.
                ValidateProperties();

                return true;
            }
            catch
            {
                // Default restores Min, Max and DoInvert, but a name and comment already taken
                // from the string before the failure are kept.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Validate the properties.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Minimum of 0%
            if (m_fMin < 0.0f) m_fMin = 0.0f;
            // Maximum of 100%.
            if (m_fMin > 100.0f) m_fMin = 100.0f;

            // Minimum of 0%
            if (m_fMax < 0.0f) m_fMax = 0.0f;
            // Maximum of 100%.
            if (m_fMax > 100.0f) m_fMax = 100.0f;
        }

        #endregion

        #endregion
    }
}
