/*
 * Holds the settings of a pyramid gradient generator: a centre X/Y, a size, start and end values,
 * and a fill value with a flag for filling outside. It passes them to a Pyramid object that writes
 * into a Datamap. The settings are kept in range by ValidateProperties, which runs before editing,
 * after SetProperties, and after loading from either format. They are stored in two formats: a
 * fixed-size binary block (ReadBlock/WriteBlock) and a comma-separated text line
 * (CreatePropertiesString/ParsePropertiesString). The constructor sets the device identity and
 * then calls Default, so a new device can be executed at once.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.Gradient;
using QUAMERA.HMES.Properties;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DeviceExecute;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Device class for the pyramid generator; the shared device state it uses, such as m_cDatamap,
    /// m_swStopwatch and the name and comment strings, is declared in the base classes.
    /// </summary>
    internal class PyramidDevice : BGeneratorDevice
    {

        // File block name, version, and size constants.
        private const String FILE_BLOCK_NAME = "DevicesGeneratorsGradientPyramidDevice";
        /// <summary>
        /// Version written after the block name; ReadBlock skips the block unless the version it
        /// reads equals this value.
        /// </summary>
        private const UInt32 FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Block size passed to both the start-field writer and the start-field check; it must
        /// still match the bytes written between the start and end fields whenever a field is added
        /// or removed.
        /// </summary>
        private const Int64 FILE_BLOCK_SIZE = 160;
        private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 28;

        // File block padding constant.
        private const Int32 FILE_BLOCK_PADDING = 4;

        // Properties count constant.
        private const Int32 PROPERTIES_COUNT = 7;

        // Pyramid device variables.
        private Int32 m_iX;
        private Int32 m_iY;
        /// <summary>
        /// Edge length of the pyramid, clamped to 5..1000000 by ValidateProperties.
        /// </summary>
        private Int32 m_iSize;
        /// <summary>
        /// The start, end and fill values are each clamped to 0..100 on their own; nothing requires
        /// the start value to be below the end value.
        /// </summary>
        private Single m_fStartValue;
        private Single m_fEndValue;
        private Single m_fFillValue;
        /// <summary>
        /// Passed to Pyramid.Execute together with m_fFillValue.
        /// </summary>
        private Boolean m_nFillOutside;

        // Private variables.
        private Pyramid m_cPyramid = new Pyramid();

        #region Constructors

        /// <summary>
        /// PyramidDevice constructor.
        /// </summary>
        public PyramidDevice()
            : base()
        {
            m_eDeviceType = QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorGradientPyramid;

            // The identifier and group are the first two fields of the properties string, and
            // ParsePropertiesString reads them back from there.
            m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorGradientPyramid;
            m_eDeviceGroup = EDeviceGroup.Generator;
            m_zDeviceTitle = Resources.zDevices_Generators_Gradient_PyramidDevice_Title;
            m_zDeviceName = Resources.zDevices_Generators_Gradient_PyramidDevice_Name;
            m_zDeviceComment = Resources.zDevices_Generators_Gradient_PyramidDevice_Title;
            // Tells the base device how many bytes this device's binary block takes.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportMultiThread = true;

            // Default is called last so that it sets the parameters after the base constructor has
            // run; its values already lie inside the ranges ValidateProperties enforces.
            Default();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Get file block name.
        /// </summary>
        public static String FileBlockName
        {
            // Static accessors expose the block constants, so the block can be identified without
            // creating a device.
            get
            {
                return FILE_BLOCK_NAME;
            }
        }

        /// <summary>
        /// Get file block size.
        /// </summary>
        public static Int64 FileBlockSize
        {
            get
            {
                return FILE_BLOCK_SIZE;
            }
        }

        /// <summary>
        /// Get file block version.
        /// </summary>
        public static UInt32 FileBlockVersion
        {
            get
            {
                return FILE_BLOCK_VERSION;
            }
        }

        /// <summary>
        /// Pyramid device properties.
        /// </summary>
        public Int32 X { get { return m_iX; } set { m_iX = value; } }

        /// <summary>
        /// These setters store values as given; clamping happens only when ValidateProperties runs,
        /// which Execute does not call.
        /// </summary>
        public Int32 Y { get { return m_iY; } set { m_iY = value; } }

        public Int32 Size { get { return m_iSize; } set { m_iSize = value; } }

        public Single StartValue { get { return m_fStartValue; } set { m_fStartValue = value; } }

        public Single EndValue { get { return m_fEndValue; } set { m_fEndValue = value; } }

        public Single FillValue { get { return m_fFillValue; } set { m_fFillValue = value; } }

        public Boolean FillOutside { get { return m_nFillOutside; } set { m_nFillOutside = value; } }

        #endregion

        #region Public Methods: IDevice Members

        /// <summary>
        /// Set device to default values.
        /// </summary> 
        public override void Default()
        {
            // Clears any elapsed time from an earlier run so that a reset device reports none.
            m_swStopwatch.Reset();

            m_iX = 0;
            m_iY = 0;
            // 5 is also the smallest size ValidateProperties accepts.
            m_iSize = 5;
            m_fStartValue = 0.0f;
            m_fEndValue = 0.0f;
            m_fFillValue = 0.0f;
            m_nFillOutside = false;
        }

        /// <summary>
        /// Edit device.
        /// </summary> 
        public override Boolean Edit(xUCViewportControl cViewportControl)
        {
            // Clamps first, so the dialog opens with in-range values even if the properties were
            // set directly.
            ValidateProperties();
            // When editing is skipped, the call counts as accepted and no dialog is shown.
            if (m_nDoSkipEdit == true)
            {
                return true;
            }

            // The using block disposes the form after it closes, whatever the result.
            using (xformPyramid xformPyramid = new xformPyramid())
            {
                // The form is given this device instance.
                xformPyramid.dlgPyramidDevice = this;

                // Only an OK result counts as an accepted edit; Cancel or closing the window
                // returns false.
                if (xformPyramid.ShowDialog() == DialogResult.OK)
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
        /// Execute device.
        /// </summary> 
        public override Boolean Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset stopwatch.
            m_swStopwatch.Reset();
            // Reset followed by Start means the elapsed time covers only this run.
            m_swStopwatch.Start();

            // Create pyramid.
            m_cPyramid.Execute(m_cDatamap, m_iX, m_iY, m_iSize, m_fStartValue, m_fEndValue, m_nFillOutside, m_fFillValue);

            // Finish stopwatch.
            m_swStopwatch.Stop();

            // Returns true regardless of what Pyramid.Execute did to the map.
            return true;
        }

        /// <summary>
        /// Execute device.
        /// </summary> 
        public override Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            // Reset stopwatch.
            m_swStopwatch.Reset();
            // This overload targets the Datamap passed in by the caller instead of the device's
            // own m_cDatamap; the parameters and timing are the same.
            m_swStopwatch.Start();

            // Create pyramid.
            m_cPyramid.Execute(cDatamap, m_iX, m_iY, m_iSize, m_fStartValue, m_fEndValue, m_nFillOutside, m_fFillValue);

            // Finish stopwatch.
            m_swStopwatch.Stop();

            return true;
        }

        /// <summary>
        /// Read file block from BinaryReader.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Read and verify block fields.
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                // When the size check fails, the method returns after logging, and the device
                // keeps the values it had before.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // Read and verify block fields.
            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                // A name or version mismatch also leaves every field unchanged.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Read pyramid device fields.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            // Fields are read in the same order WriteBlock writes them; reordering either method
            // alone shifts every later field.
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iX = binaryReader.ReadInt32();
            m_iY = binaryReader.ReadInt32();
            m_iSize = binaryReader.ReadInt32();
            m_fStartValue = binaryReader.ReadSingle();
            m_fEndValue = binaryReader.ReadSingle();
            m_fFillValue = binaryReader.ReadSingle();
            m_nFillOutside = Binary.ReadBool(binaryReader);
            // Reads past the padding bytes WriteBlock adds, so the end fields line up.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // Read and verify block fields.
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                // A bad end marker is only logged; the values already read are kept.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps loaded values, e.g. a stored size of 2 becomes 5.
            ValidateProperties();
        }

        /// <summary>
        /// Write file block to BinaryWriter.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Write block fields.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            // The name and version follow the start fields, matching the two checks at the start
            // of ReadBlock.
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Write pyramid device fields.
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // The numbers are written in the order ReadBlock expects: X, Y, size, start, end,
            // fill, and then the flag.
            binaryWriter.Write(m_iX);
            binaryWriter.Write(m_iY);
            binaryWriter.Write(m_iSize);
            binaryWriter.Write(m_fStartValue);
            binaryWriter.Write(m_fEndValue);
            binaryWriter.Write(m_fFillValue);
            Binary.WriteBool(binaryWriter, m_nFillOutside);
            // Pads the block to the layout that ReadBlock skips over and that FILE_BLOCK_SIZE
            // covers.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // Write block fields.
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        #endregion

        #region Public Methods: PyramidDevice Members

        /// <summary>
        /// Copy source pyramid device properties. 
        /// </summary>
        public void Copy(PyramidDevice cSource)
        {
            // The Datamap and Colorset come from the source device's properties; the device name
            // and comment are not copied.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_iX = cSource.X;
            m_iY = cSource.Y;
            m_iSize = cSource.Size;
            m_fStartValue = cSource.StartValue;
            m_fEndValue = cSource.EndValue;
            m_fFillValue = cSource.FillValue;
            // Copy does not call ValidateProperties, so the values arrive exactly as the source
            // holds them.
            m_nFillOutside = cSource.FillOutside;
        }

        /// <summary>
        /// Set pyramid device properties.
        /// </summary>
        public void SetProperties(Int32 iX, Int32 iY, Int32 iSize, Single fStartValue, Single fEndValue, Single fFillValue, Boolean nFillOutside)
        {
            m_iX = iX;
            m_iY = iY;
            m_iSize = iSize;
            m_fStartValue = fStartValue;
            m_fEndValue = fEndValue;
            m_fFillValue = fFillValue;
            m_nFillOutside = nFillOutside;
            // Clamps after assigning all values, e.g. iSize 0 becomes 5 and fStartValue 150
            // becomes 100.
            ValidateProperties();
        }

        #endregion

        #region Protected Methods: BDevice Members

        /// <summary>
        /// Create device properties string.
        /// </summary>
        protected override String CreatePropertiesString()
        {
            try
            {
                StringBuilder zString = new StringBuilder();
                // The enums are written as their integer values, which ParseIntString reads back.
                zString.Append(m_eDeviceIdentifier.ToIntToString());
                zString.Append(",");
                zString.Append(m_eDeviceGroup.ToIntToString());
                zString.Append(",");
                zString.Append(m_zDeviceTitle);
                zString.Append(",");
                // Commas in the name and comment become semicolons, so splitting on commas still
                // yields exactly twelve fields; a null name or comment adds nothing.
                zString.Append(m_zDeviceName?.Replace(',', ';'));
                zString.Append(",");
                zString.Append(m_zDeviceComment?.Replace(',', ';'));
                zString.Append(",");
                zString.Append(m_iX.ToString());
                zString.Append(",");
                zString.Append(m_iY.ToString());
                zString.Append(",");
                zString.Append(m_iSize.ToString());
                zString.Append(",");
                // G9 with the invariant culture round-trips a Single exactly and always uses '.'
                // as the decimal point, so no extra comma appears; 0.1f becomes "0.100000001".
                zString.Append(m_fStartValue.ToString("G9", CultureInfo.InvariantCulture));
                zString.Append(",");
                zString.Append(m_fEndValue.ToString("G9", CultureInfo.InvariantCulture));
                zString.Append(",");
                zString.Append(m_fFillValue.ToString("G9", CultureInfo.InvariantCulture));
                zString.Append(",");
                // Boolean.ToString gives "True" or "False", both of which Boolean.TryParse
                // accepts.
                zString.Append(m_nFillOutside.ToString());

                return zString.ToString();
            }
            catch
            {
                // Any exception while building the string yields an empty string instead of a
                // partial one.
                return String.Empty;
            }
        }

        /// <summary>
        /// Parse device properties string.
        /// </summary>
        protected override Boolean ParsePropertiesString(String zProperties)
        {
            try
            {
                // Cursor into the split fields, advanced once per field in the fixed write order.
                Int32 i = 0;

                // Split properties string at ,.
                String[] nProperties = zProperties.Split(',');
                // Twelve fields are expected: the five header fields (identifier, group, title,
                // name, comment) plus the seven PROPERTIES_COUNT values.
                if (nProperties.Length != PROPERTIES_COUNT + 5)
                {
                    // For example, a comma left in a title gives thirteen pieces and the whole
                    // string is rejected.
                    throw new System.FormatException();
                }

                // Device identifier.
                if (nProperties[i++].ParseIntString<EBlockIdentifier>(out EBlockIdentifier eDeviceIdentifier) == false)
                {
                    throw new System.FormatException();
                }

                // Device group.
                if (nProperties[i++].ParseIntString<EDeviceGroup>(out EDeviceGroup eDeviceGroup) == false)
                {
                    throw new System.FormatException();
                }

                // Device title.
                if (nProperties[i++].Equals(m_zDeviceTitle) == false)
                {
                    // The title must equal this device's current title exactly, so a line from
                    // another device type is refused before anything is assigned.
                    throw new System.FormatException();
                }

                // The identifier and group are only stored after all three header checks pass.
                m_eDeviceIdentifier = eDeviceIdentifier;
                m_eDeviceGroup = eDeviceGroup;

                // Device name.
                String zDeviceName = nProperties[i++];
                // Names longer than DEVICE_NAME_LENGTH are cut to that length, matching the
                // fixed-length field in the binary block.
                m_zDeviceName = zDeviceName.Substring(0, Math.Min(DEVICE_NAME_LENGTH, zDeviceName.Length));
                // Device comment.
                String zDeviceComment = nProperties[i++];
                // The comment is truncated the same way, to DEVICE_COMMENT_LENGTH.
                m_zDeviceComment = zDeviceComment.Substring(0, Math.Min(DEVICE_COMMENT_LENGTH, zDeviceComment.Length));

                // X.
                if (Int32.TryParse(nProperties[i++], out Int32 iX) == true)
                {
                    // Each number is assigned as soon as it parses, so a later bad field leaves
                    // earlier fields already changed until the catch resets them.
                    m_iX = iX;
                }
                else
                {
                    throw new System.FormatException();
                }
                // Y.
                if (Int32.TryParse(nProperties[i++], out Int32 iY) == true)
                {
                    m_iY = iY;
                }
                else
                {
                    throw new System.FormatException();
                }
                // Size.
                if (Int32.TryParse(nProperties[i++], out Int32 iSize) == true)
                {
                    m_iSize = iSize;
                }
                else
                {
                    throw new System.FormatException();
                }
                // Start value.
                if (Single.TryParse(nProperties[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Single fStartValue) == true)
                {
                    m_fStartValue = fStartValue;
                }
                else
                {
                    throw new System.FormatException();
                }
                // End value.
                if (Single.TryParse(nProperties[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Single fEndValue) == true)
                {
                    m_fEndValue = fEndValue;
                }
                else
                {
                    throw new System.FormatException();
                }
                // Fill value.
                if (Single.TryParse(nProperties[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Single fFillValue) == true)
                {
                    m_fFillValue = fFillValue;
                }
                else
                {
                    throw new System.FormatException();
                }
                // Fill outside flag.
                if (Boolean.TryParse(nProperties[i++], out Boolean nFillOutside) == true)
                {
                    m_nFillOutside = nFillOutside;
                }
                else
                {
                    throw new System.FormatException();
                }

                // Parsed values are clamped just as they are after a binary read.
                ValidateProperties();

                return true;
            }
            catch
            {
                // Any failure, including a null input or a bad field, restores the default
                // parameters; the identifier, group, name and comment set earlier in the try block
                // are not reset by Default.
                Default();

                return false;
            }
        }

        /// <summary>
        /// Verify device properties.
        /// </summary>  
        protected override void ValidateProperties()
        {
            // X and Y are each clamped to -500000..500000; for example, 600000 becomes 500000.
            if (m_iX < -500000)
            {
                m_iX = -500000;
            }
            if (m_iX > 500000)
            {
                m_iX = 500000;
            }

            if (m_iY < -500000)
            {
                m_iY = -500000;
            }
            if (m_iY > 500000)
            {
                m_iY = 500000;
            }

            // Size is clamped to 5..1000000, so 0 or a negative size becomes 5.
            if (m_iSize < 5)
            {
                m_iSize = 5;
            }
            if (m_iSize > 1000000)
            {
                m_iSize = 1000000;
            }

            // The start value is kept within 0..100; -3.5 becomes 0.
            if (m_fStartValue < 0.0f)
            {
                m_fStartValue = 0.0f;
            }
            if (m_fStartValue > 100.0f)
            {
                m_fStartValue = 100.0f;
            }

            // The end value uses the same 0..100 range and is checked separately from the start
            // value.
            if (m_fEndValue < 0.0f)
            {
                m_fEndValue = 0.0f;
            }
            if (m_fEndValue > 100.0f)
            {
                m_fEndValue = 100.0f;
            }

            // The fill value uses the same 0..100 range, whether or not FillOutside is set.
            if (m_fFillValue < 0.0f)
            {
                m_fFillValue = 0.0f;
            }
            if (m_fFillValue > 100.0f)
            {
                m_fFillValue = 100.0f;
            }
        }

        #endregion

    }
}
