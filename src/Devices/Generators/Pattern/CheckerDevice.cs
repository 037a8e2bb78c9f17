/*
 * Fills a datamap with a checker pattern, using four settings: the cell counts in X and Y and two
 * colour values, which are passed to a reused Checker instance. The settings come from Default,
 * the edit dialog, SetProperties, Copy, a binary file block or a comma-separated properties
 * string. ValidateProperties clamps the counts to 1..100 and the colours to 0..100, and Edit,
 * SetProperties, ReadBlock and ParsePropertiesString each run it. ReadBlock and WriteBlock must
 * keep the same field order: start fields, name and version, name, comment, two ints, two floats,
 * padding, end fields. Both Execute overloads time only the Checker call with the shared
 * stopwatch.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Generator.Pattern;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Generators.Pattern
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class CheckerDevice : BGeneratorDevice, IGeneratorDevice
    {
        #region Members
        private const string FILE_BLOCK_NAME            = "DevicesGeneratorsPatternCheckerDevice";
        /// <summary>
        /// ReadBlock compares a stored block against this version, and a block with any other
        /// version is logged and skipped.
        /// </summary>
        private const uint   FILE_BLOCK_VERSION         = 0x01000000;
        /// <summary>
        /// Passed to both the start-field reader and the start-field writer, so a block whose
        /// stored size differs is skipped on read.
        /// </summary>
        private const long   FILE_BLOCK_SIZE            = 160;
        private const long   FILE_BLOCK_PROPERTIES_LENGTH = 16;
        /// <summary>
        /// Bytes written after, and read past, the 16 bytes of settings (two 4-byte ints and two
        /// 4-byte floats); ReadBlock and WriteBlock both use it, so the layout stays symmetric.
        /// </summary>
        private const int    FILE_BLOCK_PADDING         = 16;

        /// <summary>
        /// The number of device-specific fields in the properties string; ParsePropertiesString
        /// adds the 5 shared fields and requires exactly 9.
        /// </summary>
        private const int    PROPERTIES_COUNT           = 4;

        /// <summary>
        /// Number of checker cells along X; ValidateProperties keeps it within 1..100.
        /// </summary>
        private int          m_iCountX;
        private int          m_iCountY;
        /// <summary>
        /// Colour values that ValidateProperties keeps within 0..100.
        /// </summary>
        private float        m_fColor1;
        private float        m_fColor2;

        /// <summary>
        /// One Checker serves both Execute overloads, so the same instance does the filling
        /// whichever datamap is the target.
        /// </summary>
        private Checker      m_cChecker = new Checker();
        #endregion

        #region Constructor
        public CheckerDevice() : base()
        {
            m_eDeviceType                  = DeviceManager.EDeviceType.GeneratorPatternChecker;
            m_eDeviceIdentifier            = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceGeneratorPatternChecker;
            m_eDeviceGroup                 = EDeviceGroup.Generator;
            m_zDeviceTitle                 = Resources.zDevices_Generators_Pattern_CheckerDevice_Title;
            m_zDeviceName                  = Resources.zDevices_Generators_Pattern_CheckerDevice_Name;
            m_zDeviceComment               = Resources.zDevices_Generators_Pattern_CheckerDevice_Title;
            m_lFileBlockSizeInBytes        = FILE_BLOCK_SIZE;
            m_nDoesSupportMultiThread      = true;

            // Runs last, so a new device starts at 2 by 2 cells with colours 65 and 35.
            Default();
        }
        #endregion

        #region Properties   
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

        /// <summary>
        /// The setter stores the raw value without clamping, so an out-of-range count reaches
        /// Execute unless ValidateProperties runs first.
        /// </summary>
        public int CountX
        {
            get
            {
                return m_iCountX;
            }
            set
            {
                m_iCountX = value;
            }
        }

        public int CountY
        {
            get
            {
                return m_iCountY;
            }
            set
            {
                m_iCountY = value;
            }
        }

        /// <summary>
        /// Like the counts, the colour setters do not clamp.
        /// </summary>
        public float Color1
        {
            get
            {
                return m_fColor1;
            }
            set
            {
                m_fColor1 = value;
            }
        }

        public float Color2
        {
            get
            {
                return m_fColor2;
            }
            set
            {
                m_fColor2 = value;
            }
        }
        #endregion

        #region Methods (static)
        #endregion

        #region Methods (public)
        /// <summary>
        /// Resets the stopwatch and restores the starting settings; all four values already lie
        /// inside the validated ranges, so no clamping follows.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
            m_iCountX  =   2;
            m_iCountY  =   2;
            m_fColor1  =  65.0f;
            m_fColor2  =  35.0f;
        }

        /// <summary>
        /// Clamps the settings before the dialog sees them. When m_nDoSkipEdit is set it returns
        /// true without showing the dialog, and any dialog result other than OK returns false.
        /// </summary>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            ValidateProperties();

            if (m_nDoSkipEdit == true)
            {
                return true;
            }

            using (xformChecker eDialog = new xformChecker())
            {
                eDialog.dlgCheckerDevice = this;
                if (eDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills the device's own m_cDatamap. The stopwatch is reset before it starts, so the
        /// elapsed time covers only this call. The method returns true whatever Checker did.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            m_cChecker.Execute(m_cDatamap, 
                               m_iCountX, 
                               m_iCountY, 
                               m_fColor1, 
                               m_fColor2);
            m_swStopwatch.Stop();
            return true;
        }

        /// <summary>
        /// Same as the other overload, but it writes into the given datamap and leaves m_cDatamap
        /// as it is.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            m_cChecker.Execute(cDatamap,
                               m_iCountX,
                               m_iCountY,
                               m_fColor1,
                               m_fColor2);
            m_swStopwatch.Stop();
            return true;
        }

        /// <summary>
        /// A failed start or name/version check logs a debug event and returns before any field is
        /// assigned, so the current settings stay in place.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) != true)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodInfo.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) != true)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodInfo.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Fixed lengths matching WriteBlock, so the four settings that follow are read from
            // the right offset.
            m_zDeviceName   = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // Order must match WriteBlock exactly: CountX, CountY, Color1, Color2.
            m_iCountX       = binaryReader.ReadInt32();
            m_iCountY       = binaryReader.ReadInt32();
            m_fColor1       = binaryReader.ReadSingle();
            m_fColor2       = binaryReader.ReadSingle();

            // The padding bytes are read only to advance the reader, and their contents are
            // discarded.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged; the values already read are kept.
            if (Common.ReadDataBlockEndFields(binaryReader) != true)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodInfo.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Values from the file are clamped, so a stored CountX of 0 loads as 1.
            ValidateProperties();
        }

        /// <summary>
        /// Writes the current values as they are, without clamping; ReadBlock clamps them again on
        /// load.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_iCountX);
            binaryWriter.Write(m_iCountY);
            binaryWriter.Write(m_fColor1);
            binaryWriter.Write(m_fColor2);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Assigns the source's Datamap and Colorset and its four settings; name and comment are
        /// not copied, and nothing is clamped.
        /// </summary>
        public void Copy(CheckerDevice cSource)
        {
            m_cDatamap     = cSource.Datamap;
            m_cColorset    = cSource.Colorset;
            m_iCountX      = cSource.CountX;
            m_iCountY      = cSource.CountY;
            m_fColor1      = cSource.Color1;
            m_fColor2      = cSource.Color2;
        }

        /// <summary>
        /// The values are clamped after they are stored, so (0, 150, -5, 120) becomes (1, 100, 0,
        /// 100).
        /// </summary>
        public void SetProperties(int iCheckerCountX,
                                  int iCheckerCountY,
                                  float fColor1,
                                  float fColor2)
        {
            m_iCountX       = iCheckerCountX;
            m_iCountY       = iCheckerCountY;
            m_fColor1       = fColor1;
            m_fColor2       = fColor2;

            ValidateProperties();
        }
        #endregion

        #region Methods (protected)
        /// <summary>
        /// Builds nine comma-separated fields: identifier and group as integers, then title, name,
        /// comment, CountX, CountY, Color1 and Color2. On any exception it returns an empty string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder zProperties = new StringBuilder();

                zProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                zProperties.Append(",");
                zProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
                zProperties.Append(",");
                zProperties.Append(m_zDeviceTitle);
                zProperties.Append(",");
                // Commas in the name and comment are replaced with semicolons, so splitting on
                // commas still yields nine fields. A null name appends nothing.
                zProperties.Append(m_zDeviceName?.Replace(',', ';'));
                zProperties.Append(",");
                zProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                zProperties.Append(",");
                zProperties.Append(m_iCountX.ToString());
                zProperties.Append(",");
                zProperties.Append(m_iCountY.ToString());
                zProperties.Append(",");
                // G9 with the invariant culture gives enough digits to round-trip a float and
                // always uses '.' as the decimal point, matching the invariant parse in
                // ParsePropertiesString.
                zProperties.Append(m_fColor1.ToString("G9", CultureInfo.InvariantCulture));
                zProperties.Append(",");
                zProperties.Append(m_fColor2.ToString("G9", CultureInfo.InvariantCulture));

                return zProperties.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Any failure is caught, Default is applied and false is returned. Default restores only
        /// the four settings, so an identifier, group, name or comment already assigned before a
        /// later field fails keeps its parsed value.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iIndex = 0;

                string[] zParameters = zProperties.Split(',');

                // Exactly 5 shared fields plus 4 device fields.
                if (zParameters.Length != (PROPERTIES_COUNT + 5))
                {
                    throw (new FormatException());
                }

                FileFormats.Hmes.TSworld.EBlockIdentifier eBlockIdentifier;

                if (Enumx.ParseIntString<FileFormats.Hmes.TSworld.EBlockIdentifier>(zParameters[iIndex++], out eBlockIdentifier) == false)
                {
                    throw (new FormatException());
                }

                QUAMERA.HMES.Devices.BDevice.EDeviceGroup eDeviceGroup;

                if (Enumx.ParseIntString<QUAMERA.HMES.Devices.BDevice.EDeviceGroup>(zParameters[iIndex++], out eDeviceGroup) == false)
                {
                    throw (new FormatException());
                }

                // The title must equal this device's title exactly, so a string written by another
                // device type is rejected before any field is assigned.
                if (zParameters[iIndex++] != m_zDeviceTitle)
                {
                    throw (new FormatException());
                }

                m_eDeviceIdentifier = eBlockIdentifier;
                m_eDeviceGroup = eDeviceGroup;

                string zName     = zParameters[iIndex++];
                // Truncated to DEVICE_NAME_LENGTH, the same fixed length WriteBlock uses for the
                // name; the comment is handled the same way with DEVICE_COMMENT_LENGTH.
                m_zDeviceName    = zName.Substring(0, Math.Min(DEVICE_NAME_LENGTH, zName.Length));
                string zComment  = zParameters[iIndex++];
                m_zDeviceComment = zComment.Substring(0, Math.Min(DEVICE_COMMENT_LENGTH, zComment.Length));

                float fTemp;
                int iTemp;

                if (int.TryParse(zParameters[iIndex++], out iTemp) == true)
                {
                    m_iCountX = iTemp;
                }
                else
                {
                    throw (new FormatException());
                }

                if (int.TryParse(zParameters[iIndex++], out iTemp) == true)
                {
                    m_iCountY = iTemp;
                }
                else
                {
                    throw (new FormatException());
                }

                // Parsed with the invariant culture, so "65.5" reads as 65.5 on any system.
                if (float.TryParse(zParameters[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp) == true)
                {
                    m_fColor1 = fTemp;
                }
                else
                {
                    throw (new FormatException());
                }

                if (float.TryParse(zParameters[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp) == true)
                {
                    m_fColor2 = fTemp;
                }
                else
                {
                    throw (new FormatException());
                }

                // Parsed values are clamped, so a string carrying a CountX of 500 loads as 100.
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
        /// Clamps each setting to its range independently, for example CountX -3 becomes 1, CountY
        /// 250 becomes 100 and Color1 100.5 becomes 100.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_iCountX <   1)
            {
                m_iCountX = 1;
            }
            if (m_iCountX > 100)
            {
                m_iCountX = 100;
            }
            if (m_iCountY <   1)
            {
                m_iCountY = 1;
            }
            if (m_iCountY > 100)
            {
                m_iCountY = 100;
            }

            if (m_fColor1   <   0.0f)
            {
                m_fColor1 = 0.0f;
            }
            if (m_fColor1   > 100.0f)
            {
                m_fColor1 = 100.0f;
            }
            if (m_fColor2   <   0.0f)
            {
                m_fColor2 = 0.0f;
            }
            if (m_fColor2   > 100.0f)
            {
                m_fColor2 = 100.0f;
            }
        }
        #endregion
    }
}
