/*
 * Wraps a filled-triangle generator as a device that holds fifteen settings, lets the user edit
 * them in a dialog, and hands them to a Triangle instance to fill a datamap. The settings are
 * stored two ways: as a fixed-size binary block through ReadBlock and WriteBlock, and as a
 * comma-separated text line through CreatePropertiesString and ParsePropertiesString. Default sets
 * the starting values. ValidateProperties clamps the numeric settings into range after a binary
 * read, after a successful text parse, after SetProperties and before the dialog opens. Both
 * storage formats depend on the same field order on the writing and reading side, so any new field
 * must be added to both halves of each pair.
 */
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
using QUAMERA.HMES.Generator.Filled;
using QUAMERA.HMES.Properties;


namespace QUAMERA.HMES.Devices.Generators.Filled
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    #region CLASS: TriangleDevice -------------------------------------------------------//
    internal class TriangleDevice : BGeneratorDevice, IGeneratorDevice
    {
        #region Data members --------------------------------------------------------------//
        /// <summary>
        /// Written by WriteBlock and compared by ReadBlock; a block that carries a different name
        /// is skipped rather than read.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesGeneratorsShapeFilledTriangleDevice";
        /// <summary>
        /// Compared as-is on read, so a block written with any other version value is skipped and
        /// the device keeps its current settings.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Expected total size of this device's binary block; the constructor also copies it into
        /// m_lFileBlockSizeInBytes, and ReadBlock checks the stored size against it before reading
        /// any field.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 192;

        private const long FILE_BLOCK_PROPERTIES_LENGTH = 60;
        /// <summary>
        /// Bytes written after the last property and skipped again on read; WriteBlock and
        /// ReadBlock must use the same count or every later block in the stream would be
        /// misaligned.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 4;

        /// <summary>
        /// Number of device-specific fields in the text form; ParsePropertiesString adds the five
        /// header fields to it, so it must change whenever a property is added or removed.
        /// </summary>
        private const int PROPERTIES_COUNT = 15;

        /// <summary>
        /// Generator that does the filling; both Execute overloads pass it every setting on each
        /// call, so it needs no state from this device between calls.
        /// </summary>
        private Triangle m_cTriangle = new Triangle();

        private Triangle.EFilledTriangleStyle m_eStyle;
        private Triangle.EFilledTriangleDirection m_eDirection;
        private int m_iXOffset;
        private int m_iYOffset;
        private int m_iWidth;
        private int m_iLength;
        private int m_iX0;
        private int m_iY0;
        private int m_iX1;
        private int m_iY1;
        private int m_iX2;
        private int m_iY2;
        private float m_fTriangleValue;
        private bool m_nDoFillOutside;
        private float m_fOutsideValue;
        #endregion


        #region Constructors --------------------------------------------------------------//
        /// <summary>
        /// Sets the identity fields the base class uses for type, block and group lookup, uses the
        /// title resource for both the title and the initial comment, and finishes with Default so
        /// a new device starts with valid settings.
        /// </summary>
        public TriangleDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.GeneratorFilledTriangle;

            m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorFilledTriangle;
            m_eDeviceGroup = BDevice.EDeviceGroup.Generator;

            m_zDeviceTitle = Resources.zDevices_Generators_Filled_TriangleDevice_Title;
            m_zDeviceName = Resources.zDevices_Generators_Filled_TriangleDevice_Name;
            m_zDeviceComment = Resources.zDevices_Generators_Filled_TriangleDevice_Title;

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // Marks the device as able to run on more than one thread; the base class reads this
            // flag.
            m_nDoesSupportMultiThread = true;

            Default();
        }
        #endregion


        #region Properties ----------------------------------------------------------------//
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


        public Triangle.EFilledTriangleStyle Style
        {
            get
            {
                return m_eStyle;
            }
            set
            {
                m_eStyle = value;
            }
        }
        public Triangle.EFilledTriangleDirection Direction
        {
            get
            {
                return m_eDirection;
            }
            set
            {
                m_eDirection = value;
            }
        }

        public int XOffset
        {
            get
            {
                return m_iXOffset;
            }
            set
            {
                m_iXOffset = value;
            }
        }
        public int YOffset
        {
            get
            {
                return m_iYOffset;
            }
            set
            {
                m_iYOffset = value;
            }
        }

        public int Width
        {
            get
            {
                return m_iWidth;
            }
            set
            {
                m_iWidth = value;
            }
        }
        public int Length
        {
            get
            {
                return m_iLength;
            }
            set
            {
                m_iLength = value;
            }
        }

        public int X0
        {
            get
            {
                return m_iX0;
            }
            set
            {
                m_iX0 = value;
            }
        }
        public int Y0
        {
            get
            {
                return m_iY0;
            }
            set
            {
                m_iY0 = value;
            }
        }
        public int X1
        {
            get
            {
                return m_iX1;
            }
            set
            {
                m_iX1 = value;
            }
        }
        public int Y1
        {
            get
            {
                return m_iY1;
            }
            set
            {
                m_iY1 = value;
            }
        }
        public int X2
        {
            get
            {
                return m_iX2;
            }
            set
            {
                m_iX2 = value;
            }
        }
        public int Y2
        {
            get
            {
                return m_iY2;
            }
            set
            {
                m_iY2 = value;
            }
        }

        public float TriangleValue
        {
            get
            {
                return m_fTriangleValue;
            }
            set
            {
                m_fTriangleValue = value;
            }
        }
        public bool DoFillOutside
        {
            get
            {
                return m_nDoFillOutside;
            }
            set
            {
                m_nDoFillOutside = value;
            }
        }
        public float OutsideValue
        {
            get
            {
                return m_fOutsideValue;
            }
            set
            {
                m_fOutsideValue = value;
            }
        }
        #endregion Properties -------------------------------------------------------------//


        #region Methods: Device functions -------------------------------------------------//
        /// <summary>
        /// Restores every one of the fifteen settings and resets the timing stopwatch; the device
        /// name and comment are left as they are. The values chosen here already lie inside the
        /// ranges that ValidateProperties enforces, so no clamping is needed afterwards.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            m_eStyle      = Triangle.EFilledTriangleStyle.Coordinate;
            m_eDirection  = Triangle.EFilledTriangleDirection.Up;
            m_iXOffset    = 0;
            m_iYOffset    = 0;
            // Width and length start at 2, the smallest value ValidateProperties allows.
            m_iWidth      = 2;
            m_iLength     = 2;
            m_iX0         = 0;
            m_iY0         = 0;
            m_iX1         = 0;
            m_iY1         = 0;
            m_iX2         = 0;
            m_iY2         = 0;
            m_fTriangleValue = 50.0f;
            m_nDoFillOutside = false;
            m_fOutsideValue  = 50.0f;          
        }


        /// <summary>
        /// Returns true when the settings are accepted, either because editing is skipped or
        /// because the dialog closed with OK, and false when the dialog was cancelled. The dialog
        /// receives this device and is disposed when the using block ends.
        /// </summary>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps first, so the dialog never shows out-of-range values, even when editing is
            // skipped.
            ValidateProperties();
            if (m_nDoSkipEdit == true)
            {
                return true;
            }

            using(var dialog = new xformTriangle())
            {
                dialog.dlgTriangleDevice = this;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Fills the device's own datamap, the one held in m_cDatamap, and times the work with the
        /// stopwatch, so the elapsed time covers only the generator call. It returns true once the
        /// generator call returns.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cTriangle.Execute(m_cDatamap,
                                m_eStyle,
                                m_eDirection,
                                m_iXOffset, m_iYOffset,
                                m_iWidth, m_iLength,
                                m_iX0, m_iY0, m_iX1, m_iY1, m_iX2, m_iY2,
                                m_fTriangleValue,
                                m_nDoFillOutside,
                                m_fOutsideValue);

            m_swStopwatch.Stop();

            return true;
        }
        /// <summary>
        /// Same as the other overload, except that the triangle is drawn into the datamap passed in
        /// rather than the one held by the device.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cTriangle.Execute(cDatamap,
                                m_eStyle,
                                m_eDirection,
                                m_iXOffset, m_iYOffset,
                                m_iWidth, m_iLength,
                                m_iX0, m_iY0, m_iX1, m_iY1, m_iX2, m_iY2,
                                m_fTriangleValue,
                                m_nDoFillOutside,
                                m_fOutsideValue);

            m_swStopwatch.Stop();

            return true;
        }

        /// <summary>
        /// Reads the block in three stages: the size check, the name and version check, then the
        /// fields in exactly the order WriteBlock writes them. If either of the first two checks
        /// fails, a debug event is logged and the method returns with every setting unchanged.
        /// </summary>
        public override void ReadBlock(BinaryReader cBinaryReader)
        {
            if (Common.ReadDataBlockStartFields(cBinaryReader, FILE_BLOCK_SIZE) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            if (Common.ReadDataBlockNameVersionFields(cBinaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Name and comment are read with the fixed lengths of the base class, so the field
            // that follows always starts at the same offset.
            m_zDeviceName    = FileIO.Binary.ReadString(cBinaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = FileIO.Binary.ReadString(cBinaryReader, DEVICE_COMMENT_LENGTH);

            // Enums are stored as 32-bit integers, and no check here makes sure the stored number
            // is a defined member of the enum.
            m_eStyle       = (Triangle.EFilledTriangleStyle)cBinaryReader.ReadInt32();
            m_eDirection   = (Triangle.EFilledTriangleDirection)cBinaryReader.ReadInt32();

            m_iXOffset     = cBinaryReader.ReadInt32();
            m_iYOffset     = cBinaryReader.ReadInt32();
            m_iWidth       = cBinaryReader.ReadInt32();
            m_iLength      = cBinaryReader.ReadInt32();

            m_iX0          = cBinaryReader.ReadInt32();
            m_iY0          = cBinaryReader.ReadInt32();
            m_iX1          = cBinaryReader.ReadInt32();
            m_iY1          = cBinaryReader.ReadInt32();
            m_iX2          = cBinaryReader.ReadInt32();
            m_iY2          = cBinaryReader.ReadInt32();

            m_fTriangleValue = cBinaryReader.ReadSingle();
            m_nDoFillOutside = FileIO.Binary.ReadBool(cBinaryReader);
            m_fOutsideValue  = cBinaryReader.ReadSingle();
            // Consumes the padding so the end fields line up.
            cBinaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A failed end check is only logged; the values already read are kept and are still
            // clamped below.
            if (Common.ReadDataBlockEndFields(cBinaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps values from older or edited files, for example a stored width of 0 becomes 2.
            ValidateProperties();
        }
        /// <summary>
        /// Writes the start fields, the name and version, the name and comment at their fixed
        /// lengths, the fifteen settings, the padding and the end fields, in the same order
        /// ReadBlock expects.
        /// </summary>
        public override void WriteBlock(BinaryWriter cBinaryWriter)
        {
            Common.WriteDataBlockStartFields(cBinaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(cBinaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            FileIO.Binary.WriteString(cBinaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(cBinaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            cBinaryWriter.Write((int)m_eStyle);
            cBinaryWriter.Write((int)m_eDirection);

            cBinaryWriter.Write(m_iXOffset);
            cBinaryWriter.Write(m_iYOffset);
            cBinaryWriter.Write(m_iWidth);
            cBinaryWriter.Write(m_iLength);

            cBinaryWriter.Write(m_iX0);
            cBinaryWriter.Write(m_iY0);
            cBinaryWriter.Write(m_iX1);
            cBinaryWriter.Write(m_iY1);
            cBinaryWriter.Write(m_iX2);
            cBinaryWriter.Write(m_iY2);

            cBinaryWriter.Write(m_fTriangleValue);
            FileIO.Binary.WriteBool(cBinaryWriter, m_nDoFillOutside);
            cBinaryWriter.Write(m_fOutsideValue);
            FileIO.Binary.WritePadding(cBinaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(cBinaryWriter);
        }
        #endregion Methods ----------------------------------------------------------------//


        #region Methods: User specific functions ------------------------------------------//
        /// <summary>
        /// Copies the datamap and colorset references from the source and all fifteen settings; the
        /// name, comment and identity fields stay as they were. The values are taken as they are,
        /// with no call to ValidateProperties.
        /// </summary>
        public void Copy(TriangleDevice cSource)
        {
            m_cDatamap     = cSource.Datamap;
            m_cColorset    = cSource.Colorset;

            m_eStyle     = cSource.Style;
            m_eDirection = cSource.Direction;
            m_iXOffset   = cSource.XOffset;
            m_iYOffset   = cSource.YOffset;
            m_iWidth     = cSource.Width;
            m_iLength    = cSource.Length;
            m_iX0        = cSource.X0;
            m_iY0        = cSource.Y0;
            m_iX1        = cSource.X1;
            m_iY1        = cSource.Y1;
            m_iX2        = cSource.X2;
            m_iY2        = cSource.Y2;

            m_fTriangleValue = cSource.TriangleValue;
            m_nDoFillOutside = cSource.DoFillOutside;
            m_fOutsideValue  = cSource.OutsideValue;
        }
        /// <summary>
        /// Sets all fifteen settings in one call and then clamps them, so values out of range
        /// passed here are stored at their nearest limit, for example a triangle value of -5 is
        /// stored as 0.
        /// </summary>
        public void SetProperties(Triangle.EFilledTriangleStyle eStyle,
                                  Triangle.EFilledTriangleDirection eDirection,
                                  int iXOffset, int iYOffset,
                                  int iWidth, int iLength,
                                  int iX0, int iY0, int iX1, int iY1, int iX2, int iY2,
                                  float fTriangleValue,
                                  bool nDoFillOutside,
                                  float fOutsideValue)                                    
        {
            m_eStyle     = eStyle;
            m_eDirection = eDirection;
            m_iXOffset   = iXOffset;
            m_iYOffset   = iYOffset;
            m_iWidth     = iWidth;
            m_iLength    = iLength;
            m_iX0        = iX0;
            m_iY0        = iY0;
            m_iX1        = iX1;
            m_iY1        = iY1;
            m_iX2        = iX2;
            m_iY2        = iY2;

            m_fTriangleValue = fTriangleValue;
            m_nDoFillOutside = nDoFillOutside;
            m_fOutsideValue  = fOutsideValue;

            ValidateProperties();
        }
        #endregion Methods ----------------------------------------------------------------//


        #region Methods: Internal functions -----------------------------------------------//
        /// <summary>
        /// Builds one comma-separated line of twenty fields: identifier, group, title, name,
        /// comment, then the fifteen settings in declaration order. Enums are written as their
        /// integer values, and floats use "G9" with the invariant culture so they parse back to the
        /// same single-precision value. With default settings the line ends in
        /// ",2,2,0,0,0,0,0,0,50,False,50". If any step throws, an empty string is returned.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                var cProperties = new StringBuilder();

                cProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cProperties.Append(",");

                cProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cProperties.Append(",");

                cProperties.Append(m_zDeviceTitle);
                cProperties.Append(",");

                // Commas in the name and comment become semicolons so the field count stays fixed;
                // ParsePropertiesString does not turn them back.
                cProperties.Append(m_zDeviceName.Replace(',', ';'));
                cProperties.Append(",");

                cProperties.Append(m_zDeviceComment.Replace(',', ';'));
                cProperties.Append(",");

                cProperties.Append(Enumx.ToIntToString(m_eStyle));
                cProperties.Append(",");

                cProperties.Append(Enumx.ToIntToString(m_eDirection));
                cProperties.Append(",");

                cProperties.Append(m_iXOffset.ToString());
                cProperties.Append(",");

                cProperties.Append(m_iYOffset.ToString());
                cProperties.Append(",");

                cProperties.Append(m_iWidth.ToString());
                cProperties.Append(",");

                cProperties.Append(m_iLength.ToString());
                cProperties.Append(",");

                cProperties.Append(m_iX0.ToString());
                cProperties.Append(",");

                cProperties.Append(m_iY0.ToString());
                cProperties.Append(",");

                cProperties.Append(m_iX1.ToString());
                cProperties.Append(",");

                cProperties.Append(m_iY1.ToString());
                cProperties.Append(",");

                cProperties.Append(m_iX2.ToString());
                cProperties.Append(",");

                cProperties.Append(m_iY2.ToString());
                cProperties.Append(",");

                cProperties.Append(m_fTriangleValue.ToString("G9", CultureInfo.InvariantCulture));
                cProperties.Append(",");

                // bool.ToString gives "True" or "False", the forms bool.TryParse accepts on the
                // way back.
                cProperties.Append(m_nDoFillOutside.ToString());
                cProperties.Append(",");

                cProperties.Append(m_fOutsideValue.ToString("G9", CultureInfo.InvariantCulture));

                return cProperties.ToString();
            }
            catch
            {
                return String.Empty;
            }
        }
        /// <summary>
        /// Reads the line from CreatePropertiesString field by field, in the same order. Any
        /// failure throws FormatException, which the catch turns into a call to Default and a false
        /// result. Settings are assigned as each field is parsed, so a failure halfway overwrites
        /// some fields before Default resets them; the name and comment, once assigned, are not
        /// reset by Default.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int i = 0;
                EBlockIdentifier eDeviceIdentifier;

                BDevice.EDeviceGroup eDeviceGroup;

                Triangle.EFilledTriangleStyle eStyle;
                Triangle.EFilledTriangleDirection eDirection;

                bool nBool;
                float fFloat;
                int  iInt;

                // The split expects 20 fields: the 15 device properties plus 5 header fields
                // (identifier, group, title, name, comment). CreatePropertiesString writes the
                // name and comment with their commas made semicolons, so they add no fields.
                string[] aProperties = zProperties.Split(',');
                if (aProperties.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }

                // Identifier and group go into locals and are stored only after every other field
                // has parsed.
                if (Enumx.ParseIntString(aProperties[i++], out eDeviceIdentifier) == false) throw new FormatException();

                if (Enumx.ParseIntString(aProperties[i++], out eDeviceGroup) == false) throw new FormatException();

                // The title must match this device's title exactly, so a line written by a
                // different device type is rejected.
                if (String.Equals(aProperties[i++], m_zDeviceTitle) == false) throw new FormatException();
                string zName    = aProperties[i++];
                // Name and comment are cut to the lengths the binary block can hold, for example a
                // 300-character name is kept only up to DEVICE_NAME_LENGTH characters.
                m_zDeviceName    = zName.Substring(0, Math.Min(zName.Length, DEVICE_NAME_LENGTH));
                string zComment = aProperties[i++];
                m_zDeviceComment = zComment.Substring(0, Math.Min(zComment.Length, DEVICE_COMMENT_LENGTH));

                if (Enumx.ParseIntString(aProperties[i++], out eStyle) == true) m_eStyle = eStyle;
                else throw new FormatException();

                if (Enumx.ParseIntString(aProperties[i++], out eDirection) == true) m_eDirection = eDirection;
                else throw new FormatException();

                if (int.TryParse(aProperties[i++], out iInt) == true) m_iXOffset = iInt;
                else throw new FormatException();

                if (int.TryParse(aProperties[i++], out iInt) == true) m_iYOffset = iInt;
                else throw new FormatException();

                if (int.TryParse(aProperties[i++], out iInt) == true) m_iWidth = iInt;
                else throw new FormatException();

                if (int.TryParse(aProperties[i++], out iInt) == true) m_iLength = iInt;
                else throw new FormatException();

                if (int.TryParse(aProperties[i++], out iInt) == true) m_iX0 = iInt;
                else throw new FormatException();

                if (int.TryParse(aProperties[i++], out iInt) == true) m_iY0 = iInt;
                else throw new FormatException();

                if (int.TryParse(aProperties[i++], out iInt) == true) m_iX1 = iInt;
                else throw new FormatException();

                if (int.TryParse(aProperties[i++], out iInt) == true) m_iY1 = iInt;
                else throw new FormatException();

                if (int.TryParse(aProperties[i++], out iInt) == true) m_iX2 = iInt;
                else throw new FormatException();

                if (int.TryParse(aProperties[i++], out iInt) == true) m_iY2 = iInt;
                else throw new FormatException();

                // Invariant culture matches the "G9" output, so a decimal point is read correctly
                // whatever the user's locale.
                if (float.TryParse(aProperties[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out fFloat) == true) m_fTriangleValue = fFloat;
                else throw new FormatException();

                if (bool.TryParse(aProperties[i++], out nBool) == true) m_nDoFillOutside = nBool;
                else throw new FormatException();

                if (float.TryParse(aProperties[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out fFloat) == true) m_fOutsideValue = fFloat;
                else throw new FormatException();

                m_eDeviceIdentifier = eDeviceIdentifier;
                m_eDeviceGroup = eDeviceGroup;

                // Clamping happens only on success; the failure path relies on Default supplying
                // values already in range.
                ValidateProperties();
                return true;
            }
            catch
            {
                Default();
                return false;
            }
        }
        /// <summary>
        /// Pulls each numeric setting into its allowed range and does not reject the value: offsets
        /// and vertex coordinates go to between -1,000,000 and 1,000,000, width and length to
        /// between 2 and 1,000,000, and both fill values to between 0 and 100. Style, direction and
        /// the fill-outside flag are not checked.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_iXOffset < -1000000) m_iXOffset = -1000000;
            if (m_iXOffset > 1000000) m_iXOffset = 1000000;

            if (m_iYOffset < -1000000) m_iYOffset = -1000000;
            if (m_iYOffset > 1000000) m_iYOffset = 1000000;

            // Width and length below 2 are raised to 2, so a width of 0 or a negative length read
            // from a file becomes 2.
            if (m_iWidth < 2) m_iWidth = 2;
            if (m_iWidth > 1000000) m_iWidth = 1000000;

            if (m_iLength < 2) m_iLength = 2;
            if (m_iLength > 1000000) m_iLength = 1000000;

            if (m_iX0 < -1000000) m_iX0 = -1000000;
            if (m_iX0 > 1000000) m_iX0 = 1000000;

            if (m_iY0 < -1000000) m_iY0 = -1000000;
            if (m_iY0 > 1000000) m_iY0 = 1000000;

            if (m_iX1 < -1000000) m_iX1 = -1000000;
            if (m_iX1 > 1000000) m_iX1 = 1000000;

            if (m_iY1 < -1000000) m_iY1 = -1000000;
            if (m_iY1 > 1000000) m_iY1 = 1000000;

            if (m_iX2 < -1000000) m_iX2 = -1000000;
            if (m_iX2 > 1000000) m_iX2 = 1000000;

            if (m_iY2 < -1000000) m_iY2 = -1000000;
            if (m_iY2 > 1000000) m_iY2 = 1000000;

            // Fill values are held to 0 through 100; a value of 150 becomes 100, and -3 becomes 0.
            if (m_fTriangleValue < 0.0f) m_fTriangleValue = 0.0f;
            if (m_fTriangleValue > 100.0f) m_fTriangleValue = 100.0f;

            if (m_fOutsideValue < 0.0f) m_fOutsideValue = 0.0f;
            if (m_fOutsideValue > 100.0f) m_fOutsideValue = 100.0f;
        }
        #endregion Methods ----------------------------------------------------------------//
    }
    #endregion CLASS: TriangleDevice ----------------------------------------------------//
}
