/*
 * Holds the settings of a diagonal gradient generator and, on Execute, passes them to a Diagonal
 * instance that writes the gradient into a datamap. The settings are direction, origin, width and
 * length, start and end values, and a fill value with its outside flag. They move between three
 * forms: a fixed-size binary file block (ReadBlock and WriteBlock, which use the same field
 * order), a comma-separated properties string (CreatePropertiesString and ParsePropertiesString),
 * and direct assignment through the properties, SetProperties or Copy. ValidateProperties clamps
 * the values after reading, parsing and SetProperties, and before editing; Default gives the
 * starting values and is also the fallback when parsing fails.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.Gradient;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class DiagonalDevice : BGeneratorDevice
    {
        /// <summary>
        /// Block name and version are checked on read by ReadDataBlockNameVersionFields and written
        /// unchanged by WriteBlock; on a mismatch the block is skipped.
        /// </summary>
        private const string FILE_BLOCK_NAME                        = "DevicesGeneratorsGradientDiagonalDevice";
        private const uint   FILE_BLOCK_VERSION                     = 16777216;
        /// <summary>
        /// Size handed to the start-field check and writer, and to the base class through
        /// m_lFileBlockSizeInBytes in the constructor.
        /// </summary>
        private const long   FILE_BLOCK_SIZE                        = 176;
        private const long   FILE_BLOCK_PROPERTIES_LENGTH           = 36;
        /// <summary>
        /// Bytes written after the last field and read back and discarded, so the stream reaches
        /// the end fields at the expected position.
        /// </summary>
        private const int    FILE_BLOCK_PADDING                     = 12;
        /// <summary>
        /// Number of device-specific fields in the properties string (direction, X, Y, Width,
        /// Length, three values, fill flag); the string holds 5 base fields before them, 14 in all.
        /// </summary>
        private const int    PROPERTIES_COUNT                       = 9;
        private Diagonal.EDirection m_eDirection;
        private int m_iX;
        private int m_iY;
        private int m_iWidth;
        private int m_iLength;
        private float m_fStartValue;
        private float m_fEndValue;
        private float m_fFillValue;
        private bool m_nFillOutside;
        /// <summary>
        /// One helper per device, shared by both Execute overloads.
        /// </summary>
        private Diagonal m_cDiagonal = new();

        /// <summary>
        /// Sets the device identity and base-class metadata, then calls Default so that every
        /// gradient field starts with a known value.
        /// </summary>
        public DiagonalDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.GeneratorGradientDiagonal;
            m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceGeneratorGradientDiagonal;
            m_eDeviceGroup = EDeviceGroup.Generator;
            m_zDeviceTitle = Properties.Resources.zDevices_Generators_Gradient_DiagonalDevice_Title.ToString();
            m_zDeviceName = Properties.Resources.zDevices_Generators_Gradient_DiagonalDevice_Name.ToString();
            m_zDeviceComment = Properties.Resources.zDevices_Generators_Gradient_DiagonalDevice_Title.ToString();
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
        public Diagonal.EDirection Direction
        {
            get { return m_eDirection; }
            set { m_eDirection = value; }
        }
        public int X
        {
            get { return m_iX; }
            set { m_iX = value; }
        }
        public int Y
        {
            get { return m_iY; }
            set { m_iY = value; }
        }
        public int Width
        {
            get { return m_iWidth; }
            set { m_iWidth = value; }
        }
        public int Length
        {
            get { return m_iLength; }
            set { m_iLength = value; }
        }
        public float StartValue
        {
            get { return m_fStartValue; }
            set { m_fStartValue = value; }
        }
        public float EndValue
        {
            get { return m_fEndValue; }
            set { m_fEndValue = value; }
        }
        public float FillValue
        {
            get { return m_fFillValue; }
            set { m_fFillValue = value; }
        }
        public bool FillOutside
        {
            get { return m_nFillOutside; }
            set { m_nFillOutside = value; }
        }

        /// <summary>
        /// Gives a 1 by 1 region at the origin with all three values at 50, which lies inside every
        /// range enforced by ValidateProperties.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            m_eDirection = Diagonal.EDirection.TopLeftToBottomRight;
            m_iX = 0;
            m_iY = 0;
            m_iWidth = 1;
            m_iLength = 1;
            m_fStartValue = 50.0F;
            m_fEndValue = 50.0F;
            m_fFillValue = 50.0F;
            m_nFillOutside = false;
        }
        /// <summary>
        /// Clamps first so the dialog shows valid values. When m_nDoSkipEdit is set it returns true
        /// without showing anything. Otherwise the dialog gets a reference to this device, and the
        /// result is true only when the user closes it with OK.
        /// </summary>
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            ValidateProperties();

            if (m_nDoSkipEdit)
                return true;

            using (xformDiagonal dlgDiagonal = new xformDiagonal())
            {
                dlgDiagonal.dlgDiagonalDevice = this;
                if (dlgDiagonal.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Runs against the device's own m_cDatamap. The stopwatch is reset before starting, so its
        /// elapsed time covers only this run. The method returns true after the helper returns.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cDiagonal.Execute(m_cDatamap, m_eDirection, m_iX, m_iY, m_iWidth, m_iLength, m_fStartValue, m_fEndValue, m_nFillOutside, m_fFillValue);


            m_swStopwatch.Stop();
            return true;
        }
        /// <summary>
        /// Same as the other overload, but writes into the given datamap and leaves m_cDatamap as
        /// it is.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cDiagonal.Execute(cDatamap, m_eDirection, m_iX, m_iY, m_iWidth, m_iLength, m_fStartValue, m_fEndValue, m_nFillOutside, m_fFillValue);


            m_swStopwatch.Stop();
            return true;
        }
        /// <summary>
        /// Reads fields in exactly the order WriteBlock writes them. A size, name or version
        /// mismatch logs a debug event and returns with the current settings unchanged.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // The integer is cast without a range check; ValidateProperties at the end clamps it
            // to the enum's first and last directions.
            m_eDirection = (Diagonal.EDirection)binaryReader.ReadInt32();
            m_iX = binaryReader.ReadInt32();
            m_iY = binaryReader.ReadInt32();
            m_iWidth = binaryReader.ReadInt32();
            m_iLength = binaryReader.ReadInt32();
            m_fStartValue = binaryReader.ReadSingle();
            m_fEndValue = binaryReader.ReadSingle();
            m_fFillValue = binaryReader.ReadSingle();
            m_nFillOutside = Binary.ReadBool(binaryReader);
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
            // A bad end marker is only logged; the values already read are kept and still
            // validated.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            ValidateProperties();
            return;
        }
        /// <summary>
        /// Any change to the field order or types here must be mirrored in ReadBlock, or older and
        /// newer blocks will read shifted values.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            // Name and comment are written at fixed lengths so the block keeps its fixed size.
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write((int)m_eDirection);
            binaryWriter.Write(m_iX);
            binaryWriter.Write(m_iY);
            binaryWriter.Write(m_iWidth);
            binaryWriter.Write(m_iLength);
            binaryWriter.Write(m_fStartValue);
            binaryWriter.Write(m_fEndValue);
            binaryWriter.Write(m_fFillValue);
            Binary.WriteBool(binaryWriter, m_nFillOutside);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
            Common.WriteDataBlockEndFields(binaryWriter);
        }
        /// <summary>
        /// Copies the datamap and colorset references and the gradient settings; the device name
        /// and comment are not copied, and no validation runs.
        /// </summary>
        public void Copy(DiagonalDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
            m_eDirection = cSource.Direction;
            m_iX = cSource.X;
            m_iY = cSource.Y;
            m_iWidth = cSource.Width;
            m_iLength = cSource.Length;
            m_fStartValue = cSource.StartValue;
            m_fEndValue = cSource.EndValue;
            m_fFillValue = cSource.FillValue;
            m_nFillOutside = cSource.FillOutside;
        }
        /// <summary>
        /// Assigns all gradient settings at once and then clamps them.
        /// </summary>
        public void SetProperties(Diagonal.EDirection eDirection, int iX, int iY, int iWidth, int iLength, float fStartValue, float fEndValue, float fFillValue, bool nFillOutside)
        {
            m_eDirection = eDirection;
            m_iX = iX;
            m_iY = iY;
            m_iWidth = iWidth;
            m_iLength = iLength;
            m_fStartValue = fStartValue;
            m_fEndValue = fEndValue;
            m_fFillValue = fFillValue;
            m_nFillOutside = nFillOutside;

            ValidateProperties();
        }
        /// <summary>
        /// Builds 14 comma-separated fields in the order ParsePropertiesString expects. For
        /// example, a default device ends in "0,0,1,1,50,50,50,False" (X, Y, Width, Length, start,
        /// end, fill, flag). Any exception yields an empty string.
        /// </summary>
        protected override String CreatePropertiesString()
        {
            try
            {
                StringBuilder zSB = new();
                zSB.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                zSB.Append(",");
                zSB.Append(Enumx.ToIntToString(m_eDeviceGroup));
                zSB.Append(",");
                zSB.Append(m_zDeviceTitle);
                zSB.Append(",");
                // Commas in the name and comment become semicolons so the split on commas still
                // yields 14 fields.
                zSB.Append(m_zDeviceName?.Replace(',', ';'));
                zSB.Append(",");
                zSB.Append(m_zDeviceComment?.Replace(',', ';'));
                zSB.Append(",");
                zSB.Append(Enumx.ToIntToString(m_eDirection));
                zSB.Append(",");
                zSB.Append(m_iX.ToString());
                zSB.Append(",");
                zSB.Append(m_iY.ToString());
                zSB.Append(",");
                zSB.Append(m_iWidth.ToString());
                zSB.Append(",");
                zSB.Append(m_iLength.ToString());
                zSB.Append(",");
                // G9 with the invariant culture gives enough digits for a float to parse back to
                // the same value, and it matches the invariant parse below.
                zSB.Append(m_fStartValue.ToString("G9", CultureInfo.InvariantCulture));
                zSB.Append(",");
                zSB.Append(m_fEndValue.ToString("G9", CultureInfo.InvariantCulture));
                zSB.Append(",");
                zSB.Append(m_fFillValue.ToString("G9", CultureInfo.InvariantCulture));
                zSB.Append(",");
                // Produces "True" or "False", which Boolean.TryParse accepts.
                zSB.Append(m_nFillOutside.ToString());
                return zSB.ToString();
            }
            catch
            {
                return String.Empty;
            }
        }
        /// <summary>
        /// Every failure throws a FormatException, which the catch turns into Default() and false.
        /// Default resets only the gradient settings, so identifier, group, name and comment
        /// assigned before the failure stay changed.
        /// </summary>
        protected override bool ParsePropertiesString(String zProperties)
        {
            try
            {
                int i = 0, iV;
                float fV;
                TSworld.EBlockIdentifier eBlockIdentifier;
                EDeviceGroup eDeviceGroup;
                Diagonal.EDirection eDirection;
                bool nFillOutside;

                String[] zSplit = zProperties.Split(',');
                // Rejects strings with too few or too many fields, for example a name that still
                // contained an unreplaced comma.
                if (zSplit.Length != PROPERTIES_COUNT + 5) //the first 5 properties are stored in the base properties, not this derived properties
                    throw new FormatException();

                //Base Device
                if (Enumx.ParseIntString(zSplit[i++], out eBlockIdentifier) == false)
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString(zSplit[i++], out eDeviceGroup) == false)
                {
                    throw new FormatException();
                }
                // The title must equal this device's title exactly, so a string from another
                // device type is rejected before anything is assigned.
                if (!String.Equals(zSplit[i++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                m_eDeviceIdentifier = eBlockIdentifier;
                m_eDeviceGroup = eDeviceGroup;

                String zName = zSplit[i++];
                // Values longer than DEVICE_NAME_LENGTH are cut to their first 32 characters.
                m_zDeviceName = zName.Length > DEVICE_NAME_LENGTH ? zName[..32] : zName;
                String zComment = zSplit[i++];
                // The comment is cut in the same way, compared against DEVICE_COMMENT_LENGTH.
                m_zDeviceComment = zComment.Length > DEVICE_COMMENT_LENGTH ? zComment[..32] : zComment;

                //Device
                if (Enumx.ParseIntString(zSplit[i++], out eDirection))
                {
                    m_eDirection = eDirection;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zSplit[i++], out iV))
                {
                    m_iX = iV;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zSplit[i++], out iV))
                {
                    m_iY = iV;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zSplit[i++], out iV))
                {
                    m_iWidth = iV;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zSplit[i++], out iV))
                {
                    m_iLength = iV;
                }
                else
                {
                    throw new FormatException();
                }
                // Floats are parsed with the invariant culture, matching CreatePropertiesString;
                // thousands separators are also accepted.
                if (Single.TryParse(zSplit[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fV))
                {
                    m_fStartValue = fV;
                }
                else
                {
                    throw new FormatException();
                }
                if (Single.TryParse(zSplit[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fV))
                {
                    m_fEndValue = fV;
                }
                else
                {
                    throw new FormatException();
                }
                if (Single.TryParse(zSplit[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fV))
                {
                    m_fFillValue = fV;
                }
                else
                {
                    throw new FormatException();
                }
                if (Boolean.TryParse(zSplit[i++], out nFillOutside))
                {
                    m_nFillOutside = nFillOutside;
                }
                else
                {
                    throw new FormatException();
                }

                // Parsed values can still be out of range, for example a width of -3, so they are
                // clamped before success is reported.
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
        /// Clamps each setting into its range: direction between its first and last enum values, X,
        /// Y, Width and Length within 0 to 1000000, and the three values within 0 to 100. For
        /// example, X = -5 becomes 0 and StartValue = 120 becomes 100. A NaN float fails both
        /// comparisons and is left as it is.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_eDirection < Diagonal.EDirection.TopLeftToBottomRight) m_eDirection = Diagonal.EDirection.TopLeftToBottomRight;
            if (m_eDirection > Diagonal.EDirection.BottomRightToTopLeft) m_eDirection = Diagonal.EDirection.BottomRightToTopLeft;
            if (m_iX < 0) m_iX = 0;
            if (m_iX > 1000000) m_iX = 1000000;
            if (m_iY < 0) m_iY = 0;
            if (m_iY > 1000000) m_iY = 1000000;
            if (m_iWidth < 0) m_iWidth = 0;
            if (m_iWidth > 1000000) m_iWidth = 1000000;
            if (m_iLength < 0) m_iLength = 0;
            if (m_iLength > 1000000) m_iLength = 1000000;
            if (m_fStartValue < 0.0F) m_fStartValue = 0.0F;
            if (m_fStartValue > 100.0F) m_fStartValue = 100.0F;
            if (m_fEndValue < 0.0F) m_fEndValue = 0.0F;
            if (m_fEndValue > 100.0F) m_fEndValue = 100.0F;
            if (m_fFillValue < 0.0F) m_fFillValue = 0.0F;
            if (m_fFillValue > 100.0F) m_fFillValue = 100.0F;

            return;
        }
    }
}
