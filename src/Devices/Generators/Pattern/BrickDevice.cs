using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.Pattern;
using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
using PatternCommon = QUAMERA.HMES.Generator.Pattern.Common;

namespace QUAMERA.HMES.Devices.Generators.Pattern
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// This class implements a brick device.
    /// </summary>
    internal class BrickDevice : BGeneratorDevice, IGeneratorDevice
    {
        private BrickLine m_cBrickLine = new BrickLine();
        private BrickSingle m_cBrickSingle = new BrickSingle();
        private BrickDouble m_cBrickDouble = new BrickDouble();
        private PatternCommon.EBrickStyle m_eBrickStyle = new PatternCommon.EBrickStyle();
        private int m_iBrickCountX = 0;
        private int m_iBrickCountY = 0;
        private int m_iLineThickness = 0;
        private float m_fBrickColor = 0;
        private float m_fLineColor = 0;

        private const string FILE_BLOCK_NAME = "DevicesGeneratorsPatternBrickDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        private const long FILE_BLOCK_SIZE = 160;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 24;
        private const int FILE_BLOCK_PADDING = 8;
        private const int PROPERTIES_COUNT = 6;

        /// <summary>
        /// Constructor
        /// </summary>
        public BrickDevice()
            : base()
        {
            // assign values
            m_eDeviceType = DeviceManager.EDeviceType.GeneratorPatternBrick;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorPatternBrick;
            m_eDeviceGroup = EDeviceGroup.Generator;
            m_zDeviceTitle = Properties.Resources.zDevices_Generators_Pattern_BrickDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Generators_Pattern_BrickDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Generators_Pattern_BrickDevice_Title;
            // The block size set here must agree with the fixed layout in ReadBlock and
            // WriteBlock. ReadBlock rejects a block whose stored size differs.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportMultiThread = true;

            // default
            Default();
        }

        /// <summary>
        /// This method is the accessor function for FileBlockName.
        /// </summary>
        public static string FileBlockName
        { get { return FILE_BLOCK_NAME; } }

        /// <summary>
        /// This method is the accessor function for FileBlockSize.
        /// </summary>
        public static long FileBlockSize
        { get { return FILE_BLOCK_SIZE; } }

        /// <summary>
        /// This method is the accessor function for FileBlockVersion.
        /// </summary>
        public static uint FileBlockVersion
        { get { return FILE_BLOCK_VERSION; } }

        /// <summary>
        /// This method is the accessor function for BrickStyle.
        /// </summary>
        public PatternCommon.EBrickStyle BrickStyle
        {
            get
            {
                return (m_eBrickStyle);
            }
            set
            {
                m_eBrickStyle = value;
            }
        }

        /// <summary>
        /// This method is the accessor function for BrickCountX.
        /// </summary>
        public int BrickCountX
        {
            get
            {
                return (m_iBrickCountX);
            }
            set
            {
                m_iBrickCountX = value;
            }
        }

        /// <summary>
        /// This method is the accessor function for BrickCountY.
        /// </summary>
        public int BrickCountY
        {
            get
            {
                return (m_iBrickCountY);
            }
            set
            {
                m_iBrickCountY = value;
            }
        }

        /// <summary>
        /// This method is the accessor function for LineThickness.
        /// </summary>
        public int LineThickness
        {
            get
            {
                return (m_iLineThickness);
            }
            set
            {
                m_iLineThickness = value;
            }
        }

        /// <summary>
        /// This method is the accessor function for BrickColor.
        /// </summary>
        public float BrickColor
        {
            get
            {
                return (m_fBrickColor);

            }
            set
            {
                m_fBrickColor = value;
            }
        }

        /// <summary>
        /// This method is the accessor function for LineColor.
        /// </summary>
        public float LineColor
        {
            get
            {
                return (m_fLineColor);
            }
            set
            {
                m_fLineColor = value;
            }
        }

        /// <summary>
        /// This method is used to assign default values to all properties.
        /// </summary>
        public override void Default()
        {
            // stop stopwatch
            m_swStopwatch.Reset();

            // assign parameter values
            m_eBrickStyle = PatternCommon.EBrickStyle.Line;
            // Defaults lie inside the ValidateProperties ranges: 4 x 4 bricks, lines 5 thick,
            // bricks at height 65 and lines at 35.
            m_iBrickCountX = 4;
            m_iBrickCountY = 4;
            m_iLineThickness = 5;
            m_fBrickColor = 65;
            m_fLineColor = 35;
        }

        /// <summary>
        /// This method is used to edit all properties via a dialog form.
        /// </summary>
        /// <param name="cViewportControl">Viewport control on the parent graphical user interface.</param>
        /// <returns>Returns true on success, false on failure.</returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // validate properties
            ValidateProperties();

            // check if device is allowed to do a GUI
            if (m_nDoSkipEdit)
            {
                // Properties have already been clamped above, so a skipped dialog still leaves
                // valid values. Skipping counts as success.
                return (true);
            }

            // create the FORM instance
            using (xformBrick cDlgDialog = new xformBrick())
            {
                // assign initial dialog control values
                cDlgDialog.dlgBrickDevice = this;

                // check if OK button has been pressed
                if (cDlgDialog.ShowDialog() == DialogResult.OK)
                {
                    // The dialog holds a reference to this device, so it can change properties
                    // before this result is returned.
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
        }

        /// <summary>
        /// This method is used to execute the device.
        /// </summary>
        /// <param name="cBackgroundWorker">Background worker on the parent graphical user interface.</param>
        /// <returns>Returns true on success, false on failure.</returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // start stopwatch
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // do operation
            switch (m_eBrickStyle)
            {
                // Any style value outside the enum falls through to the Line pattern, so Execute
                // never leaves the datamap untouched.
                default:
                case PatternCommon.EBrickStyle.Line:
                    {
                        // optimized performance
                        m_cBrickLine.Execute(m_cDatamap, m_iBrickCountX, m_iBrickCountY, m_iLineThickness, m_fBrickColor, m_fLineColor);
                    }
                    break;
                case PatternCommon.EBrickStyle.Single:
                    {
                        // optimized performance
                        m_cBrickSingle.Execute(m_cDatamap, m_iBrickCountX, m_iBrickCountY, m_iLineThickness, m_fBrickColor, m_fLineColor);
                    }
                    break;
                case PatternCommon.EBrickStyle.Double:
                    {
                        // optimized performance
                        m_cBrickDouble.Execute(m_cDatamap, m_iBrickCountX, m_iBrickCountY, m_iLineThickness, m_fBrickColor, m_fLineColor);
                    }
                    break;
            }

            // stop stopwatch
            m_swStopwatch.Stop();

            // done
            return (true);
        }

        /// <summary>
        /// This method is used to execute the device.
        /// This method is optimized for multi-core / multi-thread (MT) CPU devices.
        /// </summary>
        /// <param name="cDatamap">Datamap to use for operation.</param>
        /// <param name="cBackgroundWorker">Background worker on the parent graphical user interface.</param>
        /// <returns>Returns true on success, false on failure.</returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            // start stopwatch
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // do operation
            switch (m_eBrickStyle)
            {
                // This overload writes into the datamap passed by the caller instead of
                // m_cDatamap, so separate threads can each work on their own datamap.
                default:
                case PatternCommon.EBrickStyle.Line:
                    {
                        // optimized performance
                        m_cBrickLine.Execute(cDatamap, m_iBrickCountX, m_iBrickCountY, m_iLineThickness, m_fBrickColor, m_fLineColor); 
                    }
                    break;
                case PatternCommon.EBrickStyle.Single:
                    {
                        // optimized performance
                        m_cBrickSingle.Execute(cDatamap, m_iBrickCountX, m_iBrickCountY, m_iLineThickness, m_fBrickColor, m_fLineColor);
                    }
                    break;
                case PatternCommon.EBrickStyle.Double:
                    {
                        // optimized performance
                        m_cBrickDouble.Execute(cDatamap, m_iBrickCountX, m_iBrickCountY, m_iLineThickness, m_fBrickColor, m_fLineColor);
                    }
                    break;
            }

            // stop stopwatch
            m_swStopwatch.Stop();

            // done
            return (true);
        }

        /// <summary>
        /// This method is used to read from a file and assign its values to the device.
        /// </summary>
        /// <param name="binaryReader">File to read from.</param>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // read data block fields
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                // log event
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

                // done
                return;
            }

            // A name or version mismatch also returns with the fields unchanged. Any version other
            // than FILE_BLOCK_VERSION is skipped, not converted.
            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                // log event
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

                // done
                return;
            }

            // file block identifier, title fields are not needed

            // file block device name, comment fields
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            // Name and comment take a fixed 32 in the block, the same width WriteBlock uses.
            // ParsePropertiesString also cuts them to 32 characters.
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // read file block fields
            m_eBrickStyle = (PatternCommon.EBrickStyle)binaryReader.ReadInt32();
            // Fields are read in exactly the order WriteBlock writes them: style, count X, count
            // Y, thickness, brick color, line color. Four Int32 and two Single values give 4 * 4 +
            // 2 * 4 = 24 bytes, which matches FILE_BLOCK_PROPERTIES_LENGTH. Reordering or retyping
            // any field on one side only shifts every later value.
            m_iBrickCountX = binaryReader.ReadInt32();
            m_iBrickCountY = binaryReader.ReadInt32();
            m_iLineThickness = binaryReader.ReadInt32();
            m_fBrickColor = binaryReader.ReadSingle();
            m_fLineColor = binaryReader.ReadSingle();

            // read unused padding (to future proof for later file version)
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // read data block fields
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                // log event
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // validate properties
            ValidateProperties();
        }

        /// <summary>
        /// This method is used to write to a file.
        /// </summary>
        /// <param name="binaryWriter">File to write to.</param>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // write data block fields
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // write data block fields
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // file block identifier, title fields are not needed

            // file block device name, comment fields
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            // write file block fields
            binaryWriter.Write((int)m_eBrickStyle);
            // The casts pin the written types. Changing a field to another type would change the
            // block layout that ReadBlock and FILE_BLOCK_SIZE expect.
            binaryWriter.Write(m_iBrickCountX);
            binaryWriter.Write(m_iBrickCountY);
            binaryWriter.Write(m_iLineThickness);
            binaryWriter.Write(m_fBrickColor);
            binaryWriter.Write(m_fLineColor);

            // write (reserved for future proof)
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // write data block fields
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// This method is used to copy from a source into this instance (deep copy).
        /// </summary>
        /// <param name="cSource">Source instance to copy from.</param>
        public void Copy(BrickDevice cSource)
        {
            // copy properties
            m_cDatamap = cSource.Datamap;
            // Datamap and colorset are taken as returned by the source's properties. Device name
            // and comment are not copied.
            m_cColorset = cSource.Colorset;
            m_eBrickStyle = cSource.BrickStyle;
            m_iBrickCountX = cSource.BrickCountX;
            m_iBrickCountY = cSource.BrickCountY;
            m_iLineThickness = cSource.LineThickness;
            m_fBrickColor = cSource.BrickColor;
            m_fLineColor = cSource.LineColor;
        }

        /// <summary>
        /// This method is used to assign values to all properties.
        /// </summary>
        public void SetProperties(PatternCommon.EBrickStyle eBrickStyle, int iBrickCountX, int iBrickCountY,
            int iLineThickness, float fBrickColor, float fLineColor)
        {
            // assign values
            m_eBrickStyle = eBrickStyle;
            // Values are stored first and then clamped, so a caller may pass any value and read
            // back the bounded one.
            m_iBrickCountX = iBrickCountX;
            m_iBrickCountY = iBrickCountY;
            m_iLineThickness = iLineThickness;
            m_fBrickColor = fBrickColor;
            m_fLineColor= fLineColor;

            // validate properties
            ValidateProperties();
        }

        /// <summary>
        /// This method is used to create a string representation for all properties.
        /// </summary>
        /// <returns>Returns string representation on success, string.Empty on failure.</returns>
        protected override string CreatePropertiesString()
        {
            try
            {
                // create and allocate object
                StringBuilder cProperties = new StringBuilder();

                // append properties
                cProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                // The field order here defines the order ParsePropertiesString reads by index.
                // Both must change together.
                cProperties.Append(",");

                cProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cProperties.Append(",");

                // format: (title)
                cProperties.Append(m_zDeviceTitle);
                cProperties.Append(",");

                // format: (name)
                cProperties.Append(m_zDeviceName?.Replace(',', ';'));
                cProperties.Append(",");

                // format: (comment)
                cProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                cProperties.Append(",");
                // properties
                cProperties.Append(Enumx.ToIntToString(m_eBrickStyle));
                cProperties.Append(",");

                cProperties.Append($"{m_iBrickCountX}");
                cProperties.Append(",");

                cProperties.Append($"{m_iBrickCountY}");
                cProperties.Append(",");

                cProperties.Append($"{m_iLineThickness}");
                cProperties.Append(",");

                // G9 gives enough digits for a float to parse back to the same value, so a string
                // round trip does not drift.
                cProperties.Append(m_fBrickColor.ToString("G9", CultureInfo.InvariantCulture));
                cProperties.Append(",");

                cProperties.Append(m_fLineColor.ToString("G9", CultureInfo.InvariantCulture));

                // create string object
                return (cProperties.ToString());
            }
            catch
            {
                // error
                return (string.Empty);
            }
        }

        /// <summary>
        /// This method is used to parse a string representation for all properties.
        /// </summary>
        /// <param name="zProperties">String representation to parse.</param>
        /// <returns>Returns true on success, false on failure.</returns>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                // split string at delimiters
                int nIndexString = 0;
                string[] azValues = zProperties.Split(',');

                // check string value count
                if (azValues.Length != (5 + PROPERTIES_COUNT))
                {
                    // error
                    throw new FormatException();
                }

                // parse values
                if (Enumx.ParseIntString(azValues[nIndexString++], out EBlockIdentifier eIdentifier) == false)
                {
                    // error
                    throw new FormatException();
                }

                if (Enumx.ParseIntString(azValues[nIndexString++], out EDeviceGroup eGroup) == false)
                {
                    // error
                    throw new FormatException();
                }

                // The title is not stored. It must equal this device's own title, so a string
                // created by another device type is rejected.
                if (string.Equals(azValues[nIndexString++], m_zDeviceTitle) == false)
                {
                    // error
                    throw new FormatException();
                }

                // Fields are assigned as they are parsed. If a later field fails, the catch
                // calls Default, which resets the brick settings, but the identifier, group,
                // name and comment keep their newly parsed values.
                m_eDeviceIdentifier = eIdentifier;
                m_eDeviceGroup = eGroup;

                string zName = azValues[nIndexString++];
                // The name is cut to 32 characters to fit the fixed field written by WriteBlock,
                // e.g. 40 characters become the first 32.
                m_zDeviceName = zName.Substring(0, Math.Min(zName.Length, DEVICE_NAME_LENGTH));
                string zComment = azValues[nIndexString++];
                m_zDeviceComment = zComment.Substring(0, Math.Min(zComment.Length, DEVICE_COMMENT_LENGTH));

                // properties
                if (Enumx.ParseIntString(azValues[nIndexString++], out PatternCommon.EBrickStyle eBrickStyle))
                {
                    m_eBrickStyle = eBrickStyle;
                }
                else
                {
                    // error
                    throw new FormatException();
                }

                // The integer text is parsed here but only range checked by ValidateProperties at
                // the end, so 500 is accepted and then clamped to 100.
                if (int.TryParse(azValues[nIndexString++], out int iValue))
                {
                    m_iBrickCountX = iValue;
                }
                else
                {
                    // error
                    throw new FormatException();
                }

                if (int.TryParse(azValues[nIndexString++], out iValue))
                {
                    m_iBrickCountY = iValue;
                }
                else
                {
                    // error
                    throw new FormatException();
                }

                if (int.TryParse(azValues[nIndexString++], out iValue))
                {
                    m_iLineThickness = iValue;
                }
                else
                {
                    // error
                    throw new FormatException();
                }

                if (float.TryParse(azValues[nIndexString++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fValue))
                {
                    m_fBrickColor = fValue;
                }
                else
                {
                    // error
                    throw new FormatException();
                }

                if (float.TryParse(azValues[nIndexString++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                {
                    m_fLineColor = fValue;
                }
                else
                {
                    // error
                    throw new FormatException();
                }

                // validate properties
                ValidateProperties();

                // done
                return (true);
            }
            catch
            {
                // set default values
                Default();

                // error
                return (false);
            }
        }

        /// <summary>
        /// This method is used to validate all properties.
        /// Bound property values between the minimum and maximum limits. 
        /// If exceeding any bound, then assign default values.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Out of range values are clamped to the nearest bound rather than reset: style
            // Line..Double, counts 1..100, thickness 1..20, colors 0..100. For example, a
            // thickness of 35 becomes 20 and a count of 0 becomes 1.
            if (m_eBrickStyle < PatternCommon.EBrickStyle.Line)
            {
                m_eBrickStyle = PatternCommon.EBrickStyle.Line;
            }
            if (m_eBrickStyle > PatternCommon.EBrickStyle.Double)
            {
                m_eBrickStyle = PatternCommon.EBrickStyle.Double;
            }

            if (m_iBrickCountX < 1)
            {
                m_iBrickCountX = 1;
            }
            if (m_iBrickCountX > 100)
            {
                m_iBrickCountX = 100;
            }

            if (m_iBrickCountY < 1)
            {
                m_iBrickCountY = 1;
            }
            if (m_iBrickCountY > 100)
            {
                m_iBrickCountY = 100;
            }

            if (m_iLineThickness < 1)
            {
                m_iLineThickness = 1;
            }
            if (m_iLineThickness > 20)
            {
                m_iLineThickness = 20;
            }

            // The colors are heights on a 0..100 scale, so -5 becomes 0 and 120 becomes 100.
            if (m_fBrickColor < 0)
            {
                m_fBrickColor = 0;
            }
            if (m_fBrickColor > 100)
            {
                m_fBrickColor = 100;
            }

            if (m_fLineColor < 0)
            {
                m_fLineColor = 0;
            }
            if (m_fLineColor > 100)
            {
                m_fLineColor = 100;
            }
        }

    }
}
