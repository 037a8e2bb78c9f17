using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.Editor.Viewport;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class BiasGainLevelDevice : BModifierDevice, IModifierDevice, IDevice
    {
        // File Block constants
        private const string FILE_BLOCK_NAME = "DevicesModifiersBiasGainLevelDevice";
        /// <summary>
        /// Bumping this makes ReadBlock skip blocks written under the old version, since the
        /// name/version check must match exactly.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;     // V1.0.0.0
        /// <summary>
        /// Declared total size of the block; it is written in the start fields and checked on read,
        /// so it must change with any added or removed field.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 160L;

        private const long FILE_BLOCK_PROPERTIES_LENGTH = 24L;
        private const int FILE_BLOCK_PADDING = 8;
        
        // Properties constants
        private const int PROPERTIES_COUNT = 6;


        // Member variables
        private float m_fBiasCenter;
        private int m_iBiasCurveLower;
        private int m_iBiasCurveUpper;
        private int m_iGain;
        private float m_fLevel;
        private bool m_nArePropertiesEdited;
        private QUAMERA.HMES.Modifier.BiasGainLevel m_cBiasGainLevel = new QUAMERA.HMES.Modifier.BiasGainLevel();


        public BiasGainLevelDevice()
        {
            // Initialize the device
            m_eDeviceType = QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierBiasGainLevel;         // Device Type
            m_eDeviceIdentifier = QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierBiasGainLevel;   // Device Identifier
            m_eDeviceGroup = EDeviceGroup.Modifier;                                                         // Device Group
            m_zDeviceTitle = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_BiasGainLevelDevice_Title;    // Device Title
            m_zDeviceName = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_BiasGainLevelDevice_Name;      // User Name
            m_zDeviceComment = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_BiasGainLevelDevice_Title;  // Comment

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;                                                      // File block size

            m_nDoesSupportTerrainStackMask = true;
            m_nDoesSupportMultiThread = true;

            Default();
        }

        public static string FileBlockName
        {
            get
            {
                return FILE_BLOCK_NAME;
            }
        }

        public static long FileBlockSize
        {
            get
            {
                return FILE_BLOCK_SIZE;
            }
        }

        public static uint FileBlockVersion
        {
            get
            {
                return FILE_BLOCK_VERSION;
            }
        }

        #region Properties

        public float BiasCenter
        {
            get
            {
                return m_fBiasCenter;
            }
            set
            {
                m_fBiasCenter = value;
            }
        }

        public int BiasCurveLower
        {
            get
            {
                return m_iBiasCurveLower;
            }
            set
            {
                m_iBiasCurveLower = value;
            }
        }

        public int BiasCurveUpper
        {
            get
            {
                return m_iBiasCurveUpper;
            }
            set
            {
                m_iBiasCurveUpper = value;
            }
        }

        public int Gain
        {
            get
            {
                return m_iGain;
            }
            set
            {
                m_iGain = value;
            }
        }

        public float Level
        {
            get
            {
                return m_fLevel;
            }
            set
            {
                m_fLevel = value;
            }
        }
        #endregion


        #region Methods
        /// <summary>
        /// Resets all the parameters of the device to their default values.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            m_fBiasCenter = 50;
            m_iBiasCurveLower = 100;
            m_iBiasCurveUpper = 100;
            m_iGain = 100;
            m_fLevel = 0;

            // With no usable datamap the fixed defaults of 50 stand for Center and Level;
            // otherwise both take the datamap middle, which may lie outside 0..100 until
            // ValidateProperties runs.
            if (!Datamap.IsNullOrEmpty(m_cDatamap))
            {
                // Set Center and Level to the middle of the datamap.
                m_fBiasCenter = m_cDatamap.Middle;
                m_fLevel = m_cDatamap.Middle;
            }
        }


        /// <summary>
        /// Opens viewport to the edit page to modify the parameters of the device.
        /// </summary>
        /// <param name="cViewportControl">Handle to the viewport control</param>
        /// <returns>Flag indicating if there is a change in any of the device parameters</returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps first so the dialog never opens with out-of-range values.
            ValidateProperties();

            // When editing is skipped the call reports a change without showing the dialog.
            if (m_nDoSkipEdit)
            {
                return true;
            }

            // Until the dialog has once been accepted, Center and Level track the middle of the
            // current input terrain, so a fresh device starts neutral for whatever terrain it is
            // attached to. After OK the user's values are kept.
            if (!m_nArePropertiesEdited)
            {
                // Initialize the Center and Level to the middle of the input terrain.

                m_fBiasCenter = m_cDatamap.Middle;
                m_fLevel = m_cDatamap.Middle;
            }

            using (xformModifierBiasGainLevel xformModifierBiasGainLevel = new xformModifierBiasGainLevel())
            {
                xformModifierBiasGainLevel.dlgBiasGainLevelDevice = this;
                xformModifierBiasGainLevel.dlgEditorViewportControl = cViewportControl;
                // Only OK marks the properties as edited; Cancel leaves the flag unchanged, so an
                // unedited device keeps re-centring on later edits.
                if (xformModifierBiasGainLevel.ShowDialog() == DialogResult.OK)
                {
                    m_nArePropertiesEdited = true;

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Runs the device using the parameter values stored in the device.
        /// </summary>
        /// <param name="cBackgroundWorker">Handle to the background thread</param>
        /// <returns>Flag to indicate if the operation was successful</returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool nExecute = m_cBiasGainLevel.Execute(
                m_cDatamap,
                m_fBiasCenter,
                m_iBiasCurveLower,
                m_iBiasCurveUpper,
                m_iGain,
                m_fLevel,
                cBackgroundWorker);

            m_swStopwatch.Stop();

            return nExecute;
        }


        /// <summary>
        /// Executes the device using the parameters stored in the device. The 
        /// modifier uses the definition of the input Datamap (Extents, Definition, Scale, Rotation).
        /// </summary>
        /// <param name="cDatamap">An input Datamap with any definition and scale parameters</param>
        /// <param name="cBackgroundWorker">Handle to the background thread</param>
        /// <returns>Flag to indicate if the operation was successful</returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool nExecute = m_cBiasGainLevel.Execute(
                cDatamap,
                m_fBiasCenter,
                m_iBiasCurveLower,
                m_iBiasCurveUpper,
                m_iGain,
                m_fLevel,
                cBackgroundWorker);

            // Only this overload records clipping from the modifier; the overload that works on
            // the device's own datamap leaves the clipping flag as it was.
            m_nIsClipping = m_cBiasGainLevel.IsClipping;

            m_swStopwatch.Stop();

            return nExecute;
        }
        #endregion


        #region Data Block
        /// <summary>
        /// Reads the data block for the device from disk.
        /// </summary>
        /// <param name="binaryReader">Handle to the binary file reader</param>
        public override void ReadBlock(System.IO.BinaryReader binaryReader)
        {
            // On a size or name/version mismatch the method returns before reading any field, so
            // the device keeps its current values and the block is only logged as skipped.
            if (!QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                QUAMERA.HMES.EventLog.DataLog.Write(QUAMERA.HMES.EventLog.DataLog.EEventLevel.Debug, QUAMERA.HMES.EventLog.DataLog.EEventID.Debug_FileBlock,
                  System.Reflection.MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (!QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                QUAMERA.HMES.EventLog.DataLog.Write(QUAMERA.HMES.EventLog.DataLog.EEventLevel.Debug, QUAMERA.HMES.EventLog.DataLog.EEventID.Debug_FileBlock,
                  System.Reflection.MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            m_zDeviceName = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // Field order must match WriteBlock exactly: Bias Center (float), Curve Lower, Curve
            // Upper, Gain (ints), Level (float), then the edited flag. Reordering or changing a
            // type shifts every later field.
            m_fBiasCenter = binaryReader.ReadSingle();
            m_iBiasCurveLower = binaryReader.ReadInt32();
            m_iBiasCurveUpper = binaryReader.ReadInt32();
            m_iGain = binaryReader.ReadInt32();
            m_fLevel = binaryReader.ReadSingle();
            
            m_nArePropertiesEdited = QUAMERA.HMES.FileIO.Binary.ReadBool(binaryReader);
            // Skips the 8 padding bytes written by WritePadding so the reader lands on the end
            // fields; the read and write sequences must stay in step field for field.
            binaryReader.ReadBytes(8);

            // A bad end marker is logged but the values already read are kept and still clamped
            // below.
            if (!QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
                QUAMERA.HMES.EventLog.DataLog.Write(QUAMERA.HMES.EventLog.DataLog.EEventLevel.Debug, QUAMERA.HMES.EventLog.DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Values read from disk go through the same clamping as edited values, so an
            // out-of-range or hand-altered block still yields Bias Center and Level in 0..100 and
            // the curves and Gain in 0..200.
            ValidateProperties();
        }


        /// <summary>
        /// Writes the data block for the device to disk.
        /// </summary>
        /// <param name="binaryWriter">Handle to the binary file writer</param>
        public override void WriteBlock(System.IO.BinaryWriter binaryWriter)
        {
            QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Name and comment are written as fixed 32-wide fields, so longer text is cut to fit
            // and the block keeps a constant size.
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_fBiasCenter);
            binaryWriter.Write(m_iBiasCurveLower);
            binaryWriter.Write(m_iBiasCurveUpper);
            binaryWriter.Write(m_iGain);
            binaryWriter.Write(m_fLevel);
            
            QUAMERA.HMES.FileIO.Binary.WriteBool(binaryWriter, m_nArePropertiesEdited);
            QUAMERA.HMES.FileIO.Binary.WritePadding(binaryWriter, 8);

            QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }
        #endregion


        /// <summary>
        /// Copy a device and its data.
        /// </summary>
        /// <param name="cSource">Device to be copied</param>
        public void Copy(BiasGainLevelDevice cSource)
        {
            // The datamap and colorset are taken from the source by reference as the properties
            // return them, and the edited flag is not copied, so the target may still re-centre on
            // its first edit.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
            m_fBiasCenter = cSource.BiasCenter;
            m_iBiasCurveLower = cSource.BiasCurveLower;
            m_iBiasCurveUpper = cSource.BiasCurveUpper;
            m_iGain = cSource.Gain;
            m_fLevel = cSource.Level;
        }

        /// <summary>
        /// Sets the parameters of the device.
        /// </summary>
        /// <param name="fBiasCenter">Bias Center parameter (0 % - 100%)</param>
        /// <param name="iBiasCurveLower">Bias Curve Lower (0 % - 200%)</param>
        /// <param name="iBiasCurveUpper">Bias Curve Upper (0 % - 200%)</param>
        /// <param name="iGain">Gain (0 % - 200%)</param>
        /// <param name="fLevel">Level</param>
        public void SetProperties(float fBiasCenter, int iBiasCurveLower, int iBiasCurveUpper, int iGain, float fLevel)
        {
            m_fBiasCenter = fBiasCenter;
            m_iBiasCurveLower = iBiasCurveLower;
            m_iBiasCurveUpper = iBiasCurveUpper;
            m_iGain = iGain;
            m_fLevel = fLevel;

            // Caller values are clamped to range rather than rejected.
            ValidateProperties();
        }

        /// <summary>
        /// Creates the property string
        /// </summary>
        /// <returns>Property string</returns>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder cStringBuilder = new StringBuilder();

                // Produces 10 comma-separated fields in the order ParsePropertiesString expects. A
                // comma inside the name or comment is written as a semicolon; one inside the title
                // adds a field, and the string then fails the count check on parse.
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
                // G9 gives enough digits for a float to parse back to the same value; ints need no
                // format.
                cStringBuilder.Append(m_fBiasCenter.ToString("G9", CultureInfo.InvariantCulture));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Convert.ToString(m_iBiasCurveLower));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Convert.ToString(m_iBiasCurveUpper));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Convert.ToString(m_iGain));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_fLevel.ToString("G9", CultureInfo.InvariantCulture));

                return cStringBuilder.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Parses the input property string
        /// </summary>
        /// <param name="zProperties">Input property string</param>
        /// <returns>Flag to indicate if the input property string was formatted correctly and all the properties from the string were set successfully.</returns>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int m_iPropertyIndex = 0;

                QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier;
                EDeviceGroup eDeviceGroup;
                float fBiasCenter;
                int iBiasCurveLower;
                int iBiasCurveUpper;
                int iGain;
                float fLevel;

                string[] zProperty = zProperties.Split(',');

                // Check if the input string has the same number of properties.
                if (zProperty.Length != 10)
                {
                    throw new FormatException();
                }

                // Check the Device Identifier
                if (Enumx.ParseIntString(zProperty[m_iPropertyIndex++], out eDeviceIdentifier))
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

                // Check the Device Group
                if (Enumx.ParseIntString(zProperty[m_iPropertyIndex++], out eDeviceGroup))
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

                // Check the Device Title
                if (!string.Equals(zProperty[m_iPropertyIndex++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                // Name and comment are cut to 32 characters to match the fixed width used in the
                // data block.
                m_zDeviceName = Stringx.Left(zProperty[m_iPropertyIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zProperty[m_iPropertyIndex++], DEVICE_COMMENT_LENGTH);

                // Parsing uses the invariant culture, as does the G9 output, so decimal separators
                // agree whatever the current culture.
                if (float.TryParse(zProperty[m_iPropertyIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fBiasCenter))
                {
                    m_fBiasCenter = fBiasCenter;
                }
                else
                {
                    throw new FormatException();
                }

                if (int.TryParse(zProperty[m_iPropertyIndex++], out iBiasCurveLower))
                {
                    m_iBiasCurveLower = iBiasCurveLower;
                }
                else
                {
                    throw new FormatException();
                }

                if (int.TryParse(zProperty[m_iPropertyIndex++], out iBiasCurveUpper))
                {
                    m_iBiasCurveUpper = iBiasCurveUpper;
                }
                else
                {
                    throw new FormatException();
                }

                if (int.TryParse(zProperty[m_iPropertyIndex++], out iGain))
                {
                    m_iGain = iGain;
                }
                else
                {
                    throw new FormatException();
                }

                if (float.TryParse(zProperty[m_iPropertyIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fLevel))
                {
                    m_fLevel = fLevel;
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
                // Any failure, including a partial parse, resets every parameter to defaults, so a
                // bad string never leaves a mix of old and new values.
                Default();

                return false;
            }
        }

        /// <summary>
        /// Validates the parameters of the device and set them to a valid range.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Bias Center and Level are kept in 0..100; Curve Lower, Curve Upper and Gain in
            // 0..200. For example a Gain of 250 becomes 200 and a Level of -3 becomes 0. NaN fails
            // every comparison and is not changed here.
            if (m_fBiasCenter < 0)
            {
                m_fBiasCenter = 0;
            }
            if (m_fBiasCenter > 100)
            {
                m_fBiasCenter = 100;
            }

            if (m_iBiasCurveLower < 0)
            {
                m_iBiasCurveLower = 0;
            }
            if (m_iBiasCurveLower > 200)
            {
                m_iBiasCurveLower = 200;
            }

            if (m_iBiasCurveUpper < 0)
            {
                m_iBiasCurveUpper = 0;
            }
            if (m_iBiasCurveUpper > 200)
            {
                m_iBiasCurveUpper = 200;
            }

            if (m_iGain < 0)
            {
                m_iGain = 0;
            }
            if (m_iGain > 200)
            {
                m_iGain = 200;
            }

            if (m_fLevel < 0)
            {
                m_fLevel = 0;
            }
            if (m_fLevel > 100)
            {
                m_fLevel = 100;
            }
        }
    }
}
