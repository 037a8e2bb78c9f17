#region -- Class Information --

//--------------------------------------------------------------------------------------------------
//
//  File:       MeadowMountainDevice.cs
//  Contains:   Device to create a meadow mountain biome splat map.
//
//              All Devices are assumed to work on and in HM space.
//
//              Structure of the properties string is as follows:
//              0 - EBlockIdentifier - in integer format
//              1 - EDeviceGroup - in integer format
//              2 - Title
//              3 - Name
//              4 - Comment
//              5 - Blend mode - in integer format
//              6 - Splat RGBA mode - in integer format
//              7 - Flowmap iterations
//              8 - Flowmap contrast
//              9 - Steep slope
//              10 - Steep falloff
//              11 - High altitude
//              12 - High falloff
//              13 - Flat slope
//              14 - Flat falloff
//              15 - Filespec
//              16 - Save as 16 bit PNG flag
//--------------------------------------------------------------------------------------------------

#endregion

#region -- Using Statements --

using QUAMERA.HMES.Biome;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.Splatmap.Common;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

#endregion

namespace QUAMERA.HMES.Devices.Biome
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    #region -- Class --

    internal class MeadowMountainDevice : BModifierDevice
    {
        #region -- Constants --

        private const string FILE_BLOCK_NAME = "DevicesBiomeMeadowMountainDevice";    // Name of File Block on save / load
        private const uint FILE_BLOCK_VERSION = 0x01000000;                             // Version number of File Block
        /// <summary>
        /// Size is fixed and checked on read, so any added or widened field needs this value and
        /// FILE_BLOCK_VERSION changed together.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 432L;                                      // Length of File Block including header
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 300L;                         // Length of File Block Properties
        private const int FILE_BLOCK_PADDING = 4;
        /// <summary>
        /// The properties string carries these twelve settings after five common entries, giving
        /// the seventeen tokens ParsePropertiesString requires.
        /// </summary>
        private const int PROPERTIES_COUNT = 12;        // Number of device specific properties

        #endregion

        #region -- Fields --

        private ESplatBlendMode m_eSplatBlendMode;  // Blend mode
        private ESplatRGBAMode m_eSplatRGBAMode;    // Splat RGBA mode
        private int m_iFlowmapIterations;           // Flowmap iterations
        private int m_iFlowmapContrast;             // Flowmap contrast
        private float m_fSteepSlope;                // Steep slope
        private float m_fSteepFalloff;              // Steep falloff
        private float m_fHighAltitude;              // High altitude
        private float m_fHighFalloff;               // High falloff
        private float m_fFlatSlope;            	    // Flat slope
        private float m_fFlatFalloff;               // Flat falloff
        private string m_zFilespec;                 // Full path and filename
        private bool m_nDoSave16bit;                // Save as 16 bit PNG flag
        private readonly MeadowMountain m_cMeadowMountain = new MeadowMountain(); // Biome base class

        #endregion

        #region -- (Public) Constructors --

        /// <summary>
        /// Constructor
        /// </summary>
        public MeadowMountainDevice() : base()
        {
            m_eDeviceType = DeviceManager.EDeviceType.BiomeMeadowMountain;                      // Device Type
            m_eDeviceIdentifier = EBlockIdentifier.DeviceBiomeMeadowMountain;                   // Device Identifier
            m_eDeviceGroup = EDeviceGroup.Extractor;                                            // Group
            m_zDeviceTitle = Resources.zDevices_Biome_MeadowMountainDevice_Title;               // Title
            m_zDeviceName = Resources.zDevices_Biome_MeadowMountainDevice_Name;                 // Default Name
            m_zDeviceComment = Resources.zDevices_Biome_MeadowMountainDevice_Title;             // Default Comment
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;                                          // Fixed size
            // Fixed memory figure reported for this device; the biome class buffers are not
            // counted here.
            m_lMemoryUsed = 8;                                                                  // Memory used

            m_nDoesSupportMultiThread = true;   // Can it run multithreaded

            Default();          // Set defaults
        }

        #endregion

        #region -- (Public) Properties --

        /// <summary>
        /// Read Only BlockName Property
        /// </summary>
        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }

        /// <summary>
        /// Read Only BlockSize Property
        /// </summary>
        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }

        /// <summary>
        /// Read Only BlockVersion Property
        /// </summary>
        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

        /// <summary>
        /// Blend mode
        /// </summary>
        public ESplatBlendMode SplatBlendMode { get { return m_eSplatBlendMode; } set { m_eSplatBlendMode = value; } }

        /// <summary>
        /// Splat RGBA mode
        /// </summary>
        public ESplatRGBAMode SplatRGBAMode { get { return m_eSplatRGBAMode; } set { m_eSplatRGBAMode = value; } }

        /// <summary>
        /// Flowmap iterations
        /// </summary>
        public int FlowmapIterations { get { return m_iFlowmapIterations; } set { m_iFlowmapIterations = value; } }

        /// <summary>
        /// Flowmap contrast
        /// </summary>
        public int FlowmapContrast { get { return m_iFlowmapContrast; } set { m_iFlowmapContrast = value; } }

        /// <summary>
        /// Steep slope
        /// </summary>
        public float SteepSlope { get { return m_fSteepSlope; } set { m_fSteepSlope = value; } }

        /// <summary>
        /// Steep falloff
        /// </summary>
        public float SteepFalloff { get { return m_fSteepFalloff; } set { m_fSteepFalloff = value; } }

        /// <summary>
        /// High altitude
        /// </summary>
        public float HighAltitude { get { return m_fHighAltitude; } set { m_fHighAltitude = value; } }

        /// <summary>
        /// High falloff
        /// </summary>
        public float HighFalloff { get { return m_fHighFalloff; } set { m_fHighFalloff = value; } }

        /// <summary>
        /// Flat slope
        /// </summary>
        public float FlatSlope { get { return m_fFlatSlope; } set { m_fFlatSlope = value; } }

        /// <summary>
        /// Flat falloff
        /// </summary>
        public float FlatFalloff { get { return m_fFlatFalloff; } set { m_fFlatFalloff = value; } }

        /// <summary>
        /// Filespec
        /// </summary>
        public string Filespec { get { return m_zFilespec; } set { m_zFilespec = value; } }

        /// <summary>
        /// Save 16 bit
        /// </summary>
        public bool DoSave16bit { get { return m_nDoSave16bit; } set { m_nDoSave16bit = value; } }

        /// <summary>
        /// Biome base class
        /// </summary>
        public MeadowMountain GetBiomeClass { get { return m_cMeadowMountain; } }

        #endregion

        #region -- (Public) Methods --

        /// <summary>
        /// Default
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();                          // Reset stopwatch

            m_eSplatBlendMode = ESplatBlendMode.Blend;      // Blend mode
            m_eSplatRGBAMode = ESplatRGBAMode.RGBAK;        // Splat RGBA mode
            m_iFlowmapIterations = 5;                       // Flowmap iterations
            m_iFlowmapContrast = 0;                         // Flowmap contrast
            // Defaults place the steep threshold at the top of its 0 to 90 range and high altitude
            // at the top of its 0 to 100 range.
            m_fSteepSlope = 90;                             // Steep slope
            m_fSteepFalloff = 0;                            // Steep falloff
            m_fHighAltitude = 100;                          // High altitude
            m_fHighFalloff = 0;                             // High falloff
            m_fFlatSlope = 0;                               // Flat slope
            m_fFlatFalloff = 0;                             // Flat falloff
            // A null filespec is the default; the biome run receives it as given.
            m_zFilespec = null;                             // Full path and filename
            m_nDoSave16bit = false;                         // Save as 16 bit PNG flag
        }

        /// <summary>
        /// Edit
        /// </summary>
        /// <param name="cViewportControl"></param>
        /// <returns></returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Validation runs before the skip check so settings are clamped even when the dialog
            // is not shown.
            ValidateProperties();                           // Run sanity checks

            if (m_nDoSkipEdit)
                return true;                                // Skip edit flag set just return
                                                            // If not set continue

            using (xformBiomeMeadowMountain cForm = new xformBiomeMeadowMountain())
            {
                // The dialog edits this device directly, so changes it makes are held here
                // whatever the dialog result.
                cForm.dlgMeadowMountainDevice = this;
                cForm.dlgEditorViewportControl = cViewportControl;

                // We reference the device passed above not the one returned
                if (cForm.ShowDialog() == DialogResult.OK)      // see if ok
                    return true;                                // Return true on ok

                // Return false otherwise
                return false;
            }
        }

        /// <summary>
        /// Prepare
        /// Setup for Execute.
        /// </summary>
        /// <returns></returns>
        public override bool Prepare()
        {
            // Do setup
            return m_cMeadowMountain.Prepare(m_cDatamap.Width, m_cDatamap.Length);
        }

        /// <summary>
        /// Execute using class local Datamap
        /// </summary>
        /// <param name="cBackgroundWorker"></param>
        /// <returns></returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();                                  // Reset stopwatch
            m_swStopwatch.Start();                                  // Start stopwatch

            // Both Execute overloads pass the same settings; only the datamap source differs, and
            // the stopwatch covers just the biome run.
            bool retn = m_cMeadowMountain.Execute(m_cDatamap, m_eSplatBlendMode,
                m_eSplatRGBAMode, m_iFlowmapIterations, m_iFlowmapContrast, m_fSteepSlope, m_fSteepFalloff,
                m_fHighAltitude, m_fHighFalloff, m_fFlatSlope, m_fFlatFalloff,
                m_zFilespec, m_nDoSave16bit, cBackgroundWorker);

            m_swStopwatch.Stop();                                   // Stop stopwatch

            return retn;
        }

        /// <summary>
        /// Execute using passed Datamap
        /// </summary>
        /// <param name="cDatamap"></param>
        /// <param name="cBackgroundWorker"></param>
        /// <returns></returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();                                  // Reset stopwatch
            m_swStopwatch.Start();                                  // Start stopwatch

            // The passed datamap is used instead of m_cDatamap; the device's own datamap is left
            // as it is.
            bool retn = m_cMeadowMountain.Execute(cDatamap, m_eSplatBlendMode,
                m_eSplatRGBAMode, m_iFlowmapIterations, m_iFlowmapContrast, m_fSteepSlope, m_fSteepFalloff,
                m_fHighAltitude, m_fHighFalloff, m_fFlatSlope, m_fFlatFalloff,
                m_zFilespec, m_nDoSave16bit, cBackgroundWorker);

            m_swStopwatch.Stop();                                   // Stop stopwatch

            return retn;
        }

        /// <summary>
        /// ReadBlock
        /// </summary>
        /// <param name="binaryReader"></param>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            #region -- Read Block --

            // If the start fields do not match FILE_BLOCK_SIZE the block is skipped and every
            // setting keeps its current value, so a partly read block never reaches the fields.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))       // Entering Data BLock Start and read block length
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // A name or version mismatch also skips the block with settings untouched; raising
            // FILE_BLOCK_VERSION makes blocks written under the old version load as skipped.
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, MeadowMountainDevice.FILE_BLOCK_NAME, MeadowMountainDevice.FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Fields to read
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);                // Name
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);             // Comment

            // Fields must be read in exactly the order and widths WriteBlock writes them, since
            // the block has no per-field tags and any shift misreads every later field.
            m_eSplatBlendMode = (ESplatBlendMode)binaryReader.ReadInt32();      // Blend mode
            m_iFlowmapIterations = binaryReader.ReadInt32();                    // Flowmap iterations
            m_iFlowmapContrast = binaryReader.ReadInt32();                      // Flowmap contrast
            m_fSteepSlope = binaryReader.ReadSingle();                          // Steep slope
            m_fSteepFalloff = binaryReader.ReadSingle();                        // Steep falloff
            m_fHighAltitude = binaryReader.ReadSingle();                        // High altitude
            m_fHighFalloff = binaryReader.ReadSingle();                         // High falloff
            m_fFlatSlope = binaryReader.ReadSingle();                           // Flat slope
            m_fFlatFalloff = binaryReader.ReadSingle();                         // Flat falloff
            m_zFilespec = Binary.ReadString(binaryReader, 256);                 // Filespec
            m_nDoSave16bit = Binary.ReadBool(binaryReader);                     // Save 16 bit
            
            // The RGBA mode sits after the 16 bit flag in the block, unlike its position in the
            // properties string, because it must mirror the order in WriteBlock.
            m_eSplatRGBAMode = (ESplatRGBAMode)binaryReader.ReadInt32();        // Splat RGBAK mode
            // Padding bytes are consumed so the reader lands on the end fields; dropping this
            // would make the end check read padding as the length.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);                         // Padding

            // Fields to read
            // Fixed so no verify required

            if (!Common.ReadDataBlockEndFields(binaryReader))       // Entering Data BLock End and verify block length
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);

            // Force to default values (if required)
            ValidateProperties();                                   // Run sanity checks

            #endregion
        }

        /// <summary>
        /// WriteBlock
        /// </summary>
        /// <param name="binaryWriter"></param>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            #region -- Write Block --

            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Fields to write
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);                        // Name
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);                     // Comment

            // Every write here must be matched by a read of the same type and width in ReadBlock,
            // and the total must stay within FILE_BLOCK_SIZE because the block length is fixed.
            binaryWriter.Write((Int32)m_eSplatBlendMode);                               // Blend mode
            binaryWriter.Write(m_iFlowmapIterations);                                   // Flowmap iterations
            binaryWriter.Write(m_iFlowmapContrast);                                     // Flowmap contrast
            binaryWriter.Write(m_fSteepSlope);                                  // Steep slope
            binaryWriter.Write(m_fSteepFalloff);                                // Steep falloff
            binaryWriter.Write(m_fHighAltitude);                                // High altitude
            binaryWriter.Write(m_fHighFalloff);                                 // High falloff
            binaryWriter.Write(m_fFlatSlope);                                   // Flat slope
            binaryWriter.Write(m_fFlatFalloff);                                 // Flat falloff
            // The filespec is stored in a fixed 256 width field, the same width ReadBlock uses
            // when reading it back.
            Binary.WriteString(binaryWriter, m_zFilespec, 256);                         // Filespec
            Binary.WriteBool(binaryWriter, m_nDoSave16bit);                             // Save 16 bit

            // Written after the 16 bit flag to match ReadBlock; moving it changes the binary
            // layout and needs a new FILE_BLOCK_VERSION.
            binaryWriter.Write((Int32)m_eSplatRGBAMode);                                // Splat RGBAK mode
            // Padding width must equal the count skipped in ReadBlock.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);                      // Padding

            // Fields to write
            // Fixed so no verify required

            Common.WriteDataBlockEndFields(binaryWriter);
            #endregion
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="cSource"></param>
        public void Copy(MeadowMountainDevice cSource)
        {
            // The datamap and colorset references are shared with the source, not duplicated; name
            // and comment are not copied.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_eSplatBlendMode = cSource.SplatBlendMode;
            m_eSplatRGBAMode = cSource.SplatRGBAMode;
            m_iFlowmapIterations = cSource.FlowmapIterations;
            m_iFlowmapContrast = cSource.FlowmapContrast;
            m_fSteepSlope = cSource.SteepSlope;
            m_fSteepFalloff = cSource.SteepFalloff;
            m_fHighAltitude = cSource.HighAltitude;
            m_fHighFalloff = cSource.HighFalloff;
            m_fFlatSlope = cSource.FlatSlope;
            m_fFlatFalloff = cSource.FlatFalloff;
            m_zFilespec = cSource.Filespec;
            m_nDoSave16bit = cSource.DoSave16bit;
        }

        /// <summary>
        /// SetProperties
        /// </summary>
        /// <param name="eSplatBlendMode"></param>
        /// <param name="eSplatRGBAMode"></param>
        /// <param name="iFlowmapIterations"></param>
        /// <param name="iFlowmapContrast"></param>
        /// <param name="fSteepSlope"></param>
        /// <param name="fSteepFalloff"></param>
        /// <param name="fHighAltitude"></param>
        /// <param name="fHighFalloff"></param>
        /// <param name="fFlatSlope"></param>
        /// <param name="fFlatFalloff"></param>
        /// <param name="zFilespec"></param>
        /// <param name="nSave16bit"></param>
        public void SetProperties(
            ESplatBlendMode eSplatBlendMode,
            ESplatRGBAMode eSplatRGBAMode,
            int iFlowmapIterations,
            int iFlowmapContrast,
            float fSteepSlope,
            float fSteepFalloff,
            float fHighAltitude,
            float fHighFalloff,
            float fFlatSlope,
            float fFlatFalloff,
            string zFilespec,
            bool nSave16bit)
        {
            m_eSplatBlendMode = eSplatBlendMode;
            m_eSplatRGBAMode = eSplatRGBAMode;
            m_iFlowmapIterations = iFlowmapIterations;
            m_iFlowmapContrast = iFlowmapContrast;
            m_fSteepSlope = fSteepSlope;
            m_fSteepFalloff = fSteepFalloff;
            m_fHighAltitude = fHighAltitude;
            m_fHighFalloff = fHighFalloff;
            m_fFlatSlope = fFlatSlope;
            m_fFlatFalloff = fFlatFalloff;
            m_zFilespec = zFilespec;
            m_nDoSave16bit = nSave16bit;
            // Values are clamped after assignment, so callers may pass out of range values and get
            // the nearest bound.
            ValidateProperties();               // Run sanity checks
        }

        #endregion

        #region -- (Protected) Methods --

        /// <summary>
        /// CreatePropertiesString
        /// </summary>
        /// <returns></returns>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder cString = new StringBuilder();

                cString.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cString.Append(",");
                cString.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cString.Append(",");
                cString.Append(m_zDeviceTitle);
                cString.Append(",");
                cString.Append(m_zDeviceName.Replace(',', ';'));
                cString.Append(",");
                cString.Append(m_zDeviceComment.Replace(',', ';'));
                cString.Append(",");

                cString.Append(Enumx.ToIntToString(m_eSplatBlendMode));                                       // Blend mode
                cString.Append(",");
                cString.Append(Enumx.ToIntToString(m_eSplatRGBAMode));                                        // Splat RGBAK mode
                cString.Append(",");
                cString.Append(m_iFlowmapIterations.ToString());                                              // Flowmap iterations
                cString.Append(",");
                cString.Append(m_iFlowmapContrast.ToString());                                                // Flowmap contrast
                cString.Append(",");
                // G9 is used so a single survives a text round trip through ParsePropertiesString
                // unchanged.
                cString.Append(m_fSteepSlope.ToString("G9", CultureInfo.InvariantCulture));                   // Steep slope
                cString.Append(",");
                cString.Append(m_fSteepFalloff.ToString("G9", CultureInfo.InvariantCulture));                 // Steep falloff
                cString.Append(",");
                cString.Append(m_fHighAltitude.ToString("G9", CultureInfo.InvariantCulture));                 // High altitude
                cString.Append(",");
                cString.Append(m_fHighFalloff.ToString("G9", CultureInfo.InvariantCulture));                  // High falloff
                cString.Append(",");
                cString.Append(m_fFlatSlope.ToString("G9", CultureInfo.InvariantCulture));                    // Flat slope
                cString.Append(",");
                cString.Append(m_fFlatFalloff.ToString("G9", CultureInfo.InvariantCulture));                  // Flat falloff
                cString.Append(",");
                // A comma in the filespec is written as '|', which no Windows path holds, so the
                // token count that ParsePropertiesString checks stays the same.
                cString.Append(m_zFilespec?.Replace(',', '|'));                                               // Filespec
                cString.Append(",");
                cString.Append(m_nDoSave16bit.ToString());                                                    // Save as 16 bit PNG flag

                return cString.ToString();
            }
            catch
            {
                // Any failure while building yields an empty string, which ParsePropertiesString
                // will reject on its token count.
                return String.Empty;
            }
        }

        /// <summary>
        /// ParsePropertiesString
        /// </summary>
        /// <param name="zProperties"></param>
        /// <returns></returns>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                // Needs new variable to ref values
                int iCount = 0;

                // Split the data
                String[] zToken = zProperties.Split(',');

                // Parse data into their respective variables
                if (zToken.Length != PROPERTIES_COUNT + 5)          // Should be 12 + 5
                    throw new FormatException();

                // 5 entries
                if (Enumx.ParseIntString(zToken[iCount++], out EBlockIdentifier iEBlockIdentifier))     // 0 - EBlockIdentifier
                {
                    // The identifier, group and title must match this device, so a string built
                    // for another device type is refused rather than loaded.
                    if (iEBlockIdentifier != m_eDeviceIdentifier)       // Catch mismatch
                        throw new FormatException();
                }
                else
                    throw new FormatException();

                if (Enumx.ParseIntString(zToken[iCount++], out EDeviceGroup iEDeviceGroup))             // 1 - EDeviceGroup
                {
                    if (iEDeviceGroup != m_eDeviceGroup)                // Catch mismatch
                        throw new FormatException();
                }
                else
                    throw new FormatException();

                if (!String.Equals(zToken[iCount++], m_zDeviceTitle))                              // 2 - DeviceTitle
                    throw new FormatException();

                // Name and comment are cut to 32 characters so they fit the 32 width fields used
                // in the binary block.
                m_zDeviceName = Stringx.Left(zToken[iCount++], DEVICE_NAME_LENGTH);                                // 3 - DeviceName

                m_zDeviceComment = Stringx.Left(zToken[iCount++], DEVICE_COMMENT_LENGTH);                             // 4 - DeviceComment

                // First 5 entries ok

                if (Enumx.ParseIntString(zToken[iCount++], out ESplatBlendMode iESplatBlendMode))             // 5 - Blend mode
                    m_eSplatBlendMode = iESplatBlendMode;
                else
                    throw new FormatException();

                if (Enumx.ParseIntString(zToken[iCount++], out ESplatRGBAMode iESplatRGBAMode))               // 6 - Splat RGBAK mode
                    m_eSplatRGBAMode = iESplatRGBAMode;
                else
                    throw new FormatException();

                // Each parse failure throws, so one bad token discards the whole string instead of
                // leaving a mix of old and new values; the catch then restores defaults.
                if (int.TryParse(zToken[iCount++], out int iTemp))                  // 7 - Flowmap iterations
                    m_iFlowmapIterations = iTemp;
                else
                    throw new FormatException();

                if (int.TryParse(zToken[iCount++], out iTemp))                      // 8 - Flowmap contrast
                    m_iFlowmapContrast = iTemp;
                else
                    throw new FormatException();

                // Floats are written with G9, which keeps enough digits for a single to read back
                // as the same value, e.g. 33.3333321 rather than a rounded 33.33.
                if (float.TryParse(zToken[iCount++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fTemp))              // 9 - Steep slope
                    m_fSteepSlope = fTemp;
                else
                    throw new FormatException();

                if (float.TryParse(zToken[iCount++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp))                    // 10 - Steep falloff
                    m_fSteepFalloff = fTemp;
                else
                    throw new FormatException();

                if (float.TryParse(zToken[iCount++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp))                    // 11 - High altitude
                    m_fHighAltitude = fTemp;
                else
                    throw new FormatException();

                if (float.TryParse(zToken[iCount++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp))                    // 12 - High falloff
                    m_fHighFalloff = fTemp;
                else
                    throw new FormatException();

                if (float.TryParse(zToken[iCount++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp))                    // 13 - Flat slope
                    m_fFlatSlope = fTemp;
                else
                    throw new FormatException();

                if (float.TryParse(zToken[iCount++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fTemp))                    // 14 - Flat falloff
                    m_fFlatFalloff = fTemp;
                else
                    throw new FormatException();

                // The filespec takes back its commas from '|', with no trimming or checks; an empty
                // token yields an empty path rather than null.
                m_zFilespec = zToken[iCount++].Replace('|', ',');                   // 15 - Filespec

                if (bool.TryParse(zToken[iCount++], out bool nTemp))                // 16 - Save as 16 bit PNG flag
                    m_nDoSave16bit = nTemp;
                else
                    throw new FormatException();

                // Parsed values are clamped here so the same ranges hold as after loading a block
                // or calling SetProperties.
                ValidateProperties();
                return true;
            }
            catch
            {
                // On any failure every setting is reset, so a rejected string never leaves the
                // device half updated; earlier tokens already assigned are overwritten too.
                Default();
                return false;
            }
        }

        /// <summary>
        /// ValidateProperties - Validate properties to stumble past errors.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Only verify variables that can be incorrect

            // Blend mode
            if ((int)m_eSplatBlendMode < (int)ESplatBlendMode.Blend)            // Out of bounds - set to closest default
                m_eSplatBlendMode = ESplatBlendMode.Blend;
            if ((int)m_eSplatBlendMode > (int)ESplatBlendMode.Solid)            // Out of bounds - set to closest default
                m_eSplatBlendMode = ESplatBlendMode.Solid;
            // Splat RGBAK mode
            if ((int)m_eSplatRGBAMode < (int)ESplatRGBAMode.RGBA)               // Out of bounds - set to closest default
                m_eSplatRGBAMode = ESplatRGBAMode.RGBA;
            if ((int)m_eSplatRGBAMode > (int)ESplatRGBAMode.RGBAK)              // Out of bounds - set to closest default
                m_eSplatRGBAMode = ESplatRGBAMode.RGBAK;
            // Flowmap iterations
            if (m_iFlowmapIterations < 0)
                m_iFlowmapIterations = 0;
            if (m_iFlowmapIterations > 100)
                m_iFlowmapIterations = 100;
            // Flowmap contrast
            if (m_iFlowmapContrast < -100)
                m_iFlowmapContrast = -100;
            if (m_iFlowmapContrast > 100)
                m_iFlowmapContrast = 100;
            // Steep slope
            if (m_fSteepSlope < 0)
                m_fSteepSlope = 0;
            if (m_fSteepSlope > 90)
                m_fSteepSlope = 90;
            // Steep falloff
            if (m_fSteepFalloff < 0)
                m_fSteepFalloff = 0;
            if (m_fSteepFalloff > 90)
                m_fSteepFalloff = 90;
            // High altitude
            if (m_fHighAltitude < 0)
                m_fHighAltitude = 0;
            if (m_fHighAltitude > 100)
                m_fHighAltitude = 100;
            // High falloff
            if (m_fHighFalloff < 0)
                m_fHighFalloff = 0;
            if (m_fHighFalloff > 100)
                m_fHighFalloff = 100;
            // Flat slope
            if (m_fFlatSlope < 0)
                m_fFlatSlope = 0;
            if (m_fFlatSlope > 90)
                m_fFlatSlope = 90;
            // Flat falloff
            if (m_fFlatFalloff < 0)
                m_fFlatFalloff = 0;
            if (m_fFlatFalloff > 90)
                m_fFlatFalloff = 90;
        }
        #endregion
    }
    #endregion
}
