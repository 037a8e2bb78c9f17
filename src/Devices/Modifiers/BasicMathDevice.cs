namespace QUAMERA.HMES.Devices.Modifiers
{
    using System;
    using System.Reflection;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using static QUAMERA.HMES.DeviceExecute.DeviceManager;
    using QUAMERA.HMES.Editor.Viewport;
    using QUAMERA.HMES.EventLog;
    using QUAMERA.HMES.FileFormats.Hmes;
    using QUAMERA.HMES.FileIO;
    using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
    using QUAMERA.HMES.Properties;
    using QUAMERA.HMES.Modifier;

    /// <summary>
    /// Device for applying a basic math function to a terrain modifier.
    /// </summary>
    internal class BasicMathDevice : BModifierDevice
    {
        //
        // FILE BLOCK
        // ----------
        private const string FILE_BLOCK_NAME = @"DevicesModifiersBasicMathDevice";
        /// <summary>
        /// ReadBlock skips the block unless the stored name, version and size match these
        /// constants. Bumping any of them makes older files load with defaults instead.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000u;
        private const long FILE_BLOCK_SIZE = 144; // bytes
        /// <summary>
        /// The two stored properties take 8 bytes: a 4-byte int for the type and a 4-byte float for
        /// the value.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 8; // bytes
        private const int FILE_BLOCK_PADDING = 8; // bytes
        private const int PROPERTIES_COUNT = 2;
        //
        private BasicMath.EBasicMathType m_eBasicMathType;
        private float m_fBasicMathValue;
        private BasicMath m_cBasicMath = new BasicMath();

        #region Constructors...

        /// <summary>
        /// Constructor.
        /// </summary>
        public BasicMathDevice()
            : base()
        {
            m_eDeviceType = EDeviceType.ModifierBasicMath;
            // Basic math has no block identifier or title resource of its own: it keeps the base
            // device identifier and is titled by its status text, so no other device takes its
            // settings text.
            m_eDeviceIdentifier = EBlockIdentifier.Device;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            //
            m_zDeviceTitle = Resources.z_DeviceManager_Status_Modifier_BasicMath;
            m_zDeviceName = Resources.z_DeviceManager_Status_Modifier_BasicMath;
            m_zDeviceComment = Resources.z_DeviceManager_Status_Modifier_BasicMath;
            //
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            //
            m_nDoesSupportTerrainStackMask = true;
            //
            Default(); // Calc default properties
        }

        #endregion

        #region Properties...

        /// <summary>
        /// Property read-only <b>FileBlockName</b> gets the file block name.
        /// </summary>
        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }

        /// <summary>
        /// Property read-only <b>FileBlockSize</b> gets the file block size in bytes.
        /// </summary>
        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }

        /// <summary>
        /// Property read-only <b>FileBlockVersion</b> gets the file block version.
        /// </summary>
        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

        /// <summary>
        /// Property <b>BasicMathType</b> gets or sets the type of basic math function.
        /// </summary>
        public BasicMath.EBasicMathType BasicMathType
        {
            set { m_eBasicMathType = value; }
            get { return m_eBasicMathType; }
        }

        /// <summary>
        /// Property <b>BasicMathValue</b> gets or sets the basic math value.
        /// </summary>
        public float BasicMathValue
        {
            set { m_fBasicMathValue = value; }
            get { return m_fBasicMathValue; }
        }

        #endregion

        #region IDevice interface methods...

        /// <summary>
        /// Method <b>Default</b> calculates the default properties.
        /// </summary>
        public override void Default()
        {
            // Default also clears the timing, so a reset device reports no previous run time.
            m_swStopwatch.Reset();
            //
            m_eBasicMathType = BasicMath.EBasicMathType.Add;
            // With Add and a value of 0, the default settings leave the heightmap unchanged.
            m_fBasicMathValue = 0;
        }

        /// <summary>
        /// Method <b>Edit</b> edits the device properties.
        /// </summary>
        /// <param name="cViewportControl">An editor viewport control.</param>
        /// <returns>A value of true if successful, or false otherwise.</returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Properties are clamped before the dialog opens, so it never shows out-of-range
            // values.
            ValidateProperties();
            // When editing is to be skipped, the method reports success without showing the
            // dialog, using the already clamped properties.
            if (m_nDoSkipEdit) return true; // Exit already validated...
            //
            using (xformModifierBasicMath cxformEdit = new xformModifierBasicMath())
            {
                // The dialog receives this instance itself, so it works on this device's fields
                // directly rather than on a copy.
                cxformEdit.dlgBasicMathDevice = this;
                cxformEdit.dlgEditorViewportControl = cViewportControl;
                //
                // Show edit dialog
                //
                if (cxformEdit.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Method <b>Execute</b> executes the device using this device's datamap.
        /// </summary>
        /// <param name="cBackgroundWorker">A background worker on a separate thread from the editor.</param>
        /// <returns>A value of true if successful, or false otherwise.</returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // The stopwatch is reset before each run, so it measures only the latest execution,
            // not a running total.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            //
            bool bSuccess = m_cBasicMath.Execute(m_cDatamap, m_eBasicMathType, m_fBasicMathValue, cBackgroundWorker);
            //
            m_swStopwatch.Stop();
            //
            return bSuccess;
        }
        //
        //
        /// <summary>
        /// Method <b>Execute</b> executes the device using a given datamap.
        /// </summary>
        /// <param name="cDatamap">A given datamap.</param>
        /// <param name="cBackgroundWorker">A background worker on a separate thread from the editor.</param>
        /// <returns>A value of true if successful, or false otherwise.</returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            //
            bool bSuccess = m_cBasicMath.Execute(cDatamap, m_eBasicMathType, m_fBasicMathValue, cBackgroundWorker);
            //
            m_swStopwatch.Stop();
            //
            return bSuccess;
        }

        /// <summary>
        /// Method <b>ReadBlock</b> reads this device's properties from a terrain file.
        /// </summary>
        /// <param name="cBinaryReader">A terrain file opened for binary read.</param>
        public override void ReadBlock(BinaryReader cBinaryReader)
        {
            // 
            // Verify data block fields
            //
            if (!Common.ReadDataBlockStartFields(cBinaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                // When the size or name/version check fails, the device keeps its current
                // properties and nothing more is read from this block.
                return;
            }
            if (!Common.ReadDataBlockNameVersionFields(cBinaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }
            //
            // Read device data...
            //
            m_zDeviceName = Binary.ReadString(cBinaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(cBinaryReader, DEVICE_COMMENT_LENGTH);
            // The field order here must match WriteBlock exactly: two 32-byte strings, the math
            // type as a 32-bit int, the value as a 32-bit float, then 8 bytes of padding. Changing
            // any width or order breaks files already saved.
            m_eBasicMathType = (BasicMath.EBasicMathType)cBinaryReader.ReadInt32();
            m_fBasicMathValue = cBinaryReader.ReadSingle();
            // The padding is read and discarded so the reader ends on the block's end fields. 32 +
            // 32 + 4 + 4 + 8 gives 80 bytes of device data.
            cBinaryReader.ReadBytes(FILE_BLOCK_PADDING); // Padding
            //
            if (!Common.ReadDataBlockEndFields(cBinaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            //
            ValidateProperties();
        }

        /// <summary>
        /// Method <b>WriteBlock</b> writes this device's properties to a terrain file.
        /// </summary>
        /// <param name="cBinaryWriter">A terrain file opened for binary write.</param>
        public override void WriteBlock(BinaryWriter cBinaryWriter)
        {
            //
            // Write data block...
            //
            Common.WriteDataBlockStartFields(cBinaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(cBinaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            //
            // Write device data...
            //
            Binary.WriteString(cBinaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(cBinaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // The enum is stored by its integer value, so renumbering EBasicMathType would change
            // the meaning of saved blocks.
            cBinaryWriter.Write((int)m_eBasicMathType);
            cBinaryWriter.Write(m_fBasicMathValue);
            // Both sides use FILE_BLOCK_PADDING so the block keeps a fixed length. Reordering or
            // resizing the fields before it must also change ReadBlock and FILE_BLOCK_SIZE.
            Binary.WritePadding(cBinaryWriter, FILE_BLOCK_PADDING); // Padding
            //
            Common.WriteDataBlockEndFields(cBinaryWriter);
        }

        #endregion

        #region Public methods...

        /// <summary>
        /// Method to copy from a source object to this one.
        /// </summary>
        /// <param name="cSource">A source object.</param>
        public void Copy(BasicMathDevice cSource)
        {
            // The datamap and colorset are shared by reference with the source. Only the math type
            // and value are copied as values.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
            //
            m_eBasicMathType = cSource.BasicMathType;
            m_fBasicMathValue = cSource.BasicMathValue;
        }

        /// <summary>
        /// Method <b>SetProperties</b> sets this device's properties.
        /// </summary>
        /// <param name="eBasicMathType">Type of basic math function.</param>
        /// <param name="fBasicMathValue">A basic math value.</param>
        public void SetProperties(BasicMath.EBasicMathType eBasicMathType, float fBasicMathValue)
        {
            // Values set from code are clamped the same way as values loaded from a file or from
            // text.
            m_eBasicMathType = eBasicMathType;
            m_fBasicMathValue = fBasicMathValue;
            //
            ValidateProperties();
        }

        #endregion

        #region Protected methods...

        /// <summary>
        /// Method <b>CreatePropertiesString</b> creates a string representation of this device's properties.
        /// </summary>
        /// <returns>A new string representation of this device's properties.</returns>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder sbString = new StringBuilder();
                //
                sbString.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                sbString.Append(",");
                //
                sbString.Append(Enumx.ToIntToString(m_eDeviceGroup));
                sbString.Append(",");
                //
                sbString.Append(m_zDeviceTitle);
                sbString.Append(",");
                //
                sbString.Append(m_zDeviceName?.Replace(',', ';'));
                sbString.Append(",");
                sbString.Append(m_zDeviceComment?.Replace(',', ';'));
                sbString.Append(",");
                //
                sbString.Append(Enumx.ToIntToString(m_eBasicMathType));
                sbString.Append(",");
                //
                sbString.Append(Convert.ToString(m_fBasicMathValue, CultureInfo.InvariantCulture));
                //
                return sbString.ToString();
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// Method <b>ParsePropertiesString</b> parses a string representation of this device's properties.
        /// </summary>
        /// <param name="zProperties">A given string representation of this device's properties.</param>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int nArray = 0;
                EBlockIdentifier eBlockIdentifier;
                EDeviceGroup eDeviceGroup;
                BasicMath.EBasicMathType eBasicMathType;
                float fBasicMathValue;
                //
                string[] zArray = zProperties.Split(',');
                // Seven fields are expected, matching the seven pieces joined by
                // CreatePropertiesString.
                if (zArray.Length != 7)
                {
                    throw new FormatException();
                }
                //
                if (Enumx.ParseIntString(zArray[nArray++], out eBlockIdentifier))
                {
                    // The identifier, group and title must equal this device's own values, so text
                    // copied from another kind of device is refused.
                    if (eBlockIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }
                if (Enumx.ParseIntString(zArray[nArray++], out eDeviceGroup))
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
                if (!string.Equals(zArray[nArray++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }
                //
                m_zDeviceName = Stringx.Left(zArray[nArray++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zArray[nArray++], DEVICE_COMMENT_LENGTH);
                //
                if (Enumx.ParseIntString(zArray[nArray++], out eBasicMathType))
                {
                    m_eBasicMathType = eBasicMathType;
                }
                else
                {
                    throw new FormatException();
                }
                // float.TryParse and Convert.ToString both use the invariant culture, so the
                // decimal separator is never a comma.
                if (float.TryParse(zArray[nArray++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fBasicMathValue))
                {
                    m_fBasicMathValue = fBasicMathValue;
                }
                else
                {
                    throw new FormatException();
                }
                //
                ValidateProperties();
                //
                return true;
            }
            catch
            {
                // Any failure resets every property to its defaults. A partly parsed string can
                // therefore never leave some fields changed and others not.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Method <b>ValidateProperties</b> validates the device's properties.
        /// </summary>
        protected override void ValidateProperties()
        {
            // The type is clamped to the span from Add to Divide, so an unknown integer from a
            // file or from text becomes the nearest end of that span.
            if (m_eBasicMathType < BasicMath.EBasicMathType.Add)
            {
                m_eBasicMathType = BasicMath.EBasicMathType.Add;
            }
            if (m_eBasicMathType > BasicMath.EBasicMathType.Divide)
            {
                m_eBasicMathType = BasicMath.EBasicMathType.Divide;
            }
            // The value is limited to the range -100000 to 100000. For example, 250000 becomes
            // 100000.
            if (m_fBasicMathValue < -100000)
            {
                m_fBasicMathValue = -100000;
            }
            if (m_fBasicMathValue > 100000)
            {
                m_fBasicMathValue = 100000;
            }
        }

        #endregion
    }
}
