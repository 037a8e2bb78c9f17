//============================================================================
//                              NAMESPACES
//============================================================================
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.EventLog;
using static QUAMERA.HMES.FileFormats.Common;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Modifier;

//============================================================================
// CLASSNAME: FlowlineDevice
//============================================================================

namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Device wrapper around Flowline. It holds the extraction, smoothing and save settings and
    /// runs them either on the device's own datamap or on a given one. It stores the same settings
    /// both as a fixed-size binary block and as a comma-separated properties string.
    /// </summary>
    class FlowlineDevice : BExtractorDevice, IExtractorDevice
    {
        //********************************************************************
        //                          CONSTANT DECLARATIONS
        //********************************************************************
        private const string FILE_BLOCK_NAME =
                        "DevicesExtractorsFlowlineDevice";
        /// <summary>
        /// Written by WriteBlock and required by ReadBlock; a block whose name or version does not
        /// match is logged and its data is not read.
        /// </summary>
        private const UInt32 FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// The same size is passed to the start fields in both ReadBlock and WriteBlock, and to the
        /// base class in the constructor, so reading and writing agree on one length.
        /// </summary>
        private const Int64 FILE_BLOCK_SIZE = 432;
        private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = FILE_BLOCK_SIZE - 140;
        /// <summary>
        /// Bytes skipped by ReadBlock and written by WriteBlock after the alpha value; both sides
        /// must use the same count for the end fields to line up.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 8;
        /// <summary>
        /// Count of settings fields; the properties string has 16 entries because it also carries
        /// identifier, group, title, name and comment.
        /// </summary>
        private const int PROPERTIES_COUNT = 11;

        //********************************************************************
        //                     VARIABLE DECLARATIONS
        //********************************************************************
        private float m_fSlopeMinimum;
        /// <summary>
        /// ValidateProperties clamps the minimum and maximum to 0..100 and puts them in order; they
        /// are then passed unchanged to the extractor.
        /// </summary>
        private float m_fSlopeMaximum;
        /// <summary>
        /// ValidateProperties clamps this to 1..50, so once validation has run a zero or negative
        /// divisor never reaches the extractor.
        /// </summary>
        private float m_fSlopeDivisor;
        /// <summary>
        /// Applied by Flowline after any normalization, not by the extractor itself.
        /// </summary>
        private bool m_nDoInvert;
        private bool m_nDoNormalize;
        /// <summary>
        /// When true, smoothing is skipped in both Execute overloads regardless of the strength.
        /// </summary>
        private bool m_nDoSmoothBypass;
        /// <summary>
        /// ValidateProperties checks this only by its integer value, against the range 0..9.
        /// </summary>
        private Smooth.ESmoothSize m_eSmoothSize;
        /// <summary>
        /// Clamped to 0..100. A value of 0 also skips smoothing even when bypass is off.
        /// </summary>
        private int m_iSmoothStrength;
        /// <summary>
        /// Used only by the BackgroundWorker Execute overload, and only when a filespec is set.
        /// </summary>
        private EMaskFormat m_eFileFormat;
        /// <summary>
        /// FileAlpha is copied, carried in the properties string and written to the binary block
        /// after the filespec.
        /// </summary>
        private ColorComponents.EColorComponent m_eFileAlpha;
        /// <summary>
        /// Null after Default. A null or empty value means the BackgroundWorker Execute overload
        /// saves nothing. The value is held in a 256-character field in the binary block and as the
        /// last field of the properties string.
        /// </summary>
        private string m_zFilespec;

        /// <summary>
        /// One extraction object and one smoothing object are created with the device and reused by
        /// every Execute call.
        /// </summary>
        private Flowline m_cFlowline = new Flowline();
        private Smooth m_cSmooth = new Smooth();

        //********************************************************************
        //                           CONSTRUCTORS
        //********************************************************************
        //====================================================================
        // CONSTRUCTOR: FlowlineDevice()
        //====================================================================

        public FlowlineDevice()
        {
            // Identifier, group and title are the three values ParsePropertiesString requires to
            // match, so a properties string made by another device type is rejected.
            m_eDeviceIdentifier =
                    EBlockIdentifier.DeviceExtractorFlowline;
            m_eDeviceGroup = EDeviceGroup.Extractor;
            m_zDeviceTitle =
                    Properties.Resources.zDevices_Extractors_FlowlineDevice_Title;
            m_zDeviceName =
                    Properties.Resources.zDevices_Extractors_FlowlineDevice_Name;
            // The comment starts out as the title resource text, not the name text.
            m_zDeviceComment =
                    Properties.Resources.zDevices_Extractors_FlowlineDevice_Title;
            // Block size handed to the base class, the same constant used by ReadBlock and
            // WriteBlock.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_lMemoryUsed = 1;
            m_nDoesSupportMultiThread = true;
            m_nHasResultMaskA = true;
            // Caption for the single result mask that this device declares.
            m_zResultMaskACaption = "Flowline Weightmap";

            // Settings are set last, through the same Default that ParsePropertiesString falls
            // back to on a bad string.
            Default();
        }

        //********************************************************************
        //                      PROPERTIES DECLARATIONS
        //********************************************************************
        //====================================================================
        // PROPERTY: FileBlockName
        //====================================================================

        public static string FileBlockName { get { return (FILE_BLOCK_NAME); } }

        //====================================================================
        // PROPERTY: FileBlockSize
        //====================================================================

        public static long FileBlockSize { get { return (FILE_BLOCK_SIZE); } }

        //====================================================================
        // PROPERTY: FileBlockVersion
        //====================================================================

        public static UInt32 FileBlockVersion { get { return (FILE_BLOCK_VERSION); } }

        //====================================================================
        // PROPERTY: SlopeMinimum
        //====================================================================

        public float SlopeMinimum
        {
            get
            {
                return (m_fSlopeMinimum);
            }
            // Setters assign without any range check. Clamping happens only in ValidateProperties,
            // which Edit, SetProperties, ReadBlock and a successful parse call.
            set
            {
                m_fSlopeMinimum = value;
            }
        }

        //====================================================================
        // PROPERTY: SlopeMaximum
        //====================================================================

        public float SlopeMaximum
        {
            get
            {
                return (m_fSlopeMaximum);
            }
            set
            {
                m_fSlopeMaximum = value;
            }
        }

        //====================================================================
        // PROPERTY: SlopeDivisor
        //====================================================================

        public float SlopeDivisor
        {
            get
            {
                return (m_fSlopeDivisor);
            }
            set
            {
                m_fSlopeDivisor = value;
            }
        }

        //====================================================================
        // PROPERTY: DoInvert
        //====================================================================

        public bool DoInvert
        {
            get
            {
                return (m_nDoInvert);
            }
            set
            {
                m_nDoInvert = value;
            }
        }

        //====================================================================
        // PROPERTY: DoNormalize
        //====================================================================

        public bool DoNormalize
        {
            get
            {
                return (m_nDoNormalize);
            }
            set
            {
                m_nDoNormalize = value;
            }
        }

        //====================================================================
        // PROPERTY: DoSmoothBypass
        //====================================================================

        public bool DoSmoothBypass
        {
            get
            {
                return (m_nDoSmoothBypass);
            }
            set
            {
                m_nDoSmoothBypass = value;
            }
        }

        //====================================================================
        // PROPERTY: SmoothSize
        //====================================================================

        public Smooth.ESmoothSize SmoothSize
        {
            get
            {
                return (m_eSmoothSize);
            }
            // Any integer cast to the enum is accepted here; ValidateProperties resets values
            // outside 0..9 later.
            set
            {
                m_eSmoothSize = value;
            }
        }

        //====================================================================
        // PROPERTY: SmoothStrength
        //====================================================================

        public int SmoothStrength
        {
            get
            {
                return (m_iSmoothStrength);
            }
            set
            {
                m_iSmoothStrength = value;
            }
        }

        //====================================================================
        // PROPERTY: FileFormat
        //====================================================================

        public EMaskFormat FileFormat
        {
            get
            {
                return (m_eFileFormat);
            }
            set
            {
                m_eFileFormat = value;
            }
        }

        //====================================================================
        // PROPERTY: FileAlpha
        //====================================================================

        public ColorComponents.EColorComponent FileAlpha
        {
            get
            {
                return ( m_eFileAlpha );
            }
            // Stored after the filespec in the binary block, and as the field just before the
            // filespec in the properties string.
            set
            {
                m_eFileAlpha = value;
            }
        }

        //====================================================================
        // PROPERTY: Filespec
        //====================================================================

        public string Filespec
        {
            get
            {
                return (m_zFilespec);
            }
            // Stored as given. A null or empty value turns off the save step in the
            // BackgroundWorker Execute overload.
            set
            {
                m_zFilespec = value;
            }
        }

        //********************************************************************
        //                             METHODS
        //********************************************************************
        //====================================================================
        // METHOD: Default
        //====================================================================

        public override void Default()
        {
            // Only the settings fields are reset here; the device name and comment are left as
            // they are. The numeric defaults already lie inside the ranges ValidateProperties
            // enforces.
            m_fSlopeMinimum = 0.0f;
            m_fSlopeMaximum = 0.1f;
            m_fSlopeDivisor = 25.0f;
            m_nDoInvert = false;
            // Normalization is on by default, so Flowline normalizes the output after extraction.
            m_nDoNormalize = true;
            m_nDoSmoothBypass = false;
            m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            // A strength of 0 means a freshly defaulted device does no smoothing even though
            // bypass is off.
            m_iSmoothStrength = 0;
            m_eFileFormat = EMaskFormat.TIF_G8;
            m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            // A null filespec means Execute writes no file until one is set.
            m_zFilespec = null;
        }

        //====================================================================
        // METHOD: Edit
        //====================================================================

        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps the settings first so the dialog opens with values inside their ranges.
            ValidateProperties();
#pragma warning disable CS8602 // Dereference of a possibly null reference.
            // The using block disposes of the dialog on both return paths.
            using(xformExtractorFlowline dlgFlowline = new xformExtractorFlowline())
            {
                // The dialog is given this device itself rather than a copy.
                dlgFlowline.dlgFlowlineDevice = this;

                // Only an OK result reports true; any other dialog result falls through to false.
                if (dlgFlowline.ShowDialog() == DialogResult.OK)
                {

                    return (true);
                }
            }
#pragma warning restore CS8602 // Dereference of a possibly null reference.

            return (false);
        }

        //====================================================================
        // METHOD: Execute
        //
        // PURPOSE: To execute the Flowline algorithm and output the result
        //          to the Device's MaskA (weightmap) object.
        //====================================================================

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset is called before Start so the elapsed time covers only this run, not earlier
            // ones.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Works on the inherited datamap and result mask fields, which are the same fields
            // Copy assigns.
            m_cFlowline.Execute(m_cDatamap,
                                m_cResultMaskA,
                                m_fSlopeMinimum,
                                m_fSlopeMaximum,
                                m_fSlopeDivisor,
                                m_nDoInvert,
                                m_nDoNormalize);

            // Smoothing needs both bypass off and a positive strength. For example, bypass false
            // with strength 0, as in the defaults, skips it.
            if (m_nDoSmoothBypass == false && m_iSmoothStrength > 0)
            {
                // Smooths the result mask in place, after extraction and after Flowline's
                // normalize and invert steps.
                m_cSmooth.Gaussian(m_cResultMaskA,
                                   Smooth.EEdgeStyle.Extend,
                                   m_eSmoothSize,
                                   m_iSmoothStrength,
                                   1);
            }

            // Recomputed because smoothing may have changed values after Flowline already
            // calculated them; when smoothing is skipped, this simply repeats that calculation.
            m_cResultMaskA.CalculateProperties();

            // The stopwatch stops before the optional save, so file writing is not counted in the
            // timing.
            m_swStopwatch.Stop();

            if (String.IsNullOrEmpty(m_zFilespec) == false)
            {
                // Saves using the stored format and alpha settings, after smoothing and the
                // property recalculation.
                MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha,m_cResultMaskA);
            }

            // No path here returns false; exceptions from the steps above propagate to the caller.
            return (true);
        }

        //====================================================================
        // METHOD: Execute
        //
        // PURPOSE: To execute the Flowline algorithm and output the result
        //          to a specific Datamap object.
        //====================================================================

        public override bool Execute(Datamap cDatamap,
                                     Datamap cDatamapResult,
                                     BackgroundWorker cBackgroundWorker)
        {
            // Same pipeline as the overload above, but on caller-supplied datamaps, and it never
            // saves a file even when a filespec is set.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cFlowline.Execute(cDatamap,
                                  cDatamapResult,
                                  m_fSlopeMinimum,
                                  m_fSlopeMaximum,
                                  m_fSlopeDivisor,
                                  m_nDoInvert,
                                  m_nDoNormalize);

            if (m_nDoSmoothBypass == false && m_iSmoothStrength > 0)
            {
                // Smoothing modifies cDatamapResult in place; the device's own result mask is not
                // touched.
                m_cSmooth.Gaussian(cDatamapResult,
                                   Smooth.EEdgeStyle.Extend,
                                   m_eSmoothSize,
                                   m_iSmoothStrength,
                                   1);
            }

            cDatamapResult.CalculateProperties();

            m_swStopwatch.Stop();

            return (true);
        }

        //====================================================================
        // METHOD: ReadBlock
        //====================================================================

        public override void ReadBlock(BinaryReader binaryReader)
        {
            //----------------------------------------------------------------
            // Fields...
            //----------------------------------------------------------------

            if (Common.ReadDataBlockStartFields(binaryReader,
                                                FILE_BLOCK_SIZE) == false)
            {
                // A size mismatch is logged and the method returns before any field is read, so
                // the device keeps its current settings.
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodInfo.GetCurrentMethod(),
                              Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

                return;
            }

            if (Common.ReadDataBlockNameVersionFields(binaryReader,
                                                      FILE_BLOCK_NAME,
                                                      FILE_BLOCK_VERSION) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodInfo.GetCurrentMethod(),
                              Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

                // Returns without reading data, leaving the settings as they were.
                return;
            }

            //----------------------------------------------------------------
            // Data...
            //----------------------------------------------------------------

            m_zDeviceName = Binary.ReadString(binaryReader,
                                          32);
            // Name and comment use 32-character fields, the same width WriteBlock writes and
            // ParsePropertiesString truncates to.
            m_zDeviceComment = Binary.ReadString(binaryReader,
                                             32);

            // Fields are read in exactly the order and widths that WriteBlock writes them.
            // Reordering one side without the other would misread every later field.
            m_fSlopeMinimum = binaryReader.ReadSingle();
            m_fSlopeMaximum = binaryReader.ReadSingle();
            m_fSlopeDivisor = binaryReader.ReadSingle();
            m_nDoInvert = Binary.ReadBool(binaryReader);
            m_nDoNormalize = Binary.ReadBool(binaryReader);
            m_nDoSmoothBypass = Binary.ReadBool(binaryReader);
            // Enum values are cast from raw integers without checking; the ValidateProperties call
            // at the end resets out-of-range ones.
            m_eSmoothSize = ( Smooth.ESmoothSize )binaryReader.ReadInt32();
            m_iSmoothStrength = binaryReader.ReadInt32();
            m_eFileFormat = ( EMaskFormat )binaryReader.ReadInt32();

            // The filespec sits in a 256-character field and is followed by the alpha value.
            m_zFilespec = Binary.ReadString(binaryReader,
                                        256 );
            m_eFileAlpha = ( ColorComponents.EColorComponent )binaryReader.ReadInt32();

            //----------------------------------------------------------------

            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged; the values already read are kept and are still
            // validated below.
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodInfo.GetCurrentMethod(),
                              Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            //----------------------------------------------------------------

            ValidateProperties();
        }

        //====================================================================
        // METHOD: WriteBlock
        //====================================================================

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            //----------------------------------------------------------------
            // Fields...
            //----------------------------------------------------------------

            Common.WriteDataBlockStartFields(binaryWriter,
                                             FILE_BLOCK_SIZE);

            // Name and version are written here and must match exactly on read for the data to be
            // used.
            Common.WriteDataBlockNameVersionFields(binaryWriter,
                                                   FILE_BLOCK_NAME,
                                                   FILE_BLOCK_VERSION);

            //----------------------------------------------------------------
            // Data...
            //----------------------------------------------------------------

            Binary.WriteString(binaryWriter,
                               m_zDeviceName,
                               32);

            Binary.WriteString(binaryWriter,
                               m_zDeviceComment,
                               32);

            // Settings follow in the same order ReadBlock reads them: three floats, three bools
            // and three integers, then the filespec and alpha value.
            binaryWriter.Write(m_fSlopeMinimum);
            binaryWriter.Write(m_fSlopeMaximum);
            binaryWriter.Write(m_fSlopeDivisor);
            Binary.WriteBool(binaryWriter, m_nDoInvert);
            Binary.WriteBool(binaryWriter, m_nDoNormalize);
            Binary.WriteBool(binaryWriter, m_nDoSmoothBypass);
            // Enums are written as their integer values, which ReadBlock casts back without
            // conversion.
            binaryWriter.Write((int)m_eSmoothSize);
            binaryWriter.Write(m_iSmoothStrength);
            binaryWriter.Write((int)m_eFileFormat);

            //----------------------------------------------------------------

            Binary.WriteString(binaryWriter,
                               m_zFilespec,
                               256);
            // Alpha comes after the 256-character filespec, not together with the other enum
            // fields.
            binaryWriter.Write((int)m_eFileAlpha);

            //----------------------------------------------------------------

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            //----------------------------------------------------------------

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        //====================================================================
        // METHOD: Copy
        //====================================================================

        public void Copy(FlowlineDevice cSource)
        {
            //----------------------------------------------------------------
            // From BDevice...
            //----------------------------------------------------------------

            m_cDatamap = cSource.Datamap;
            // The source's Datamap and ResultMaskA are taken through its properties along with the
            // settings.
            m_cResultMaskA = cSource.ResultMaskA;

            //----------------------------------------------------------------
            // FlowlineDevice...
            //----------------------------------------------------------------

            m_fSlopeMinimum = cSource.SlopeMinimum;
            // Settings are taken as they are in the source and no ValidateProperties runs, so
            // unclamped source values carry over. Name and comment are not copied.
            m_fSlopeMaximum = cSource.SlopeMaximum;
            m_fSlopeDivisor = cSource.SlopeDivisor;
            m_nDoInvert = cSource.DoInvert;
            m_nDoNormalize = cSource.DoNormalize;
            m_nDoSmoothBypass = cSource.DoSmoothBypass;
            m_eSmoothSize = cSource.SmoothSize;
            m_iSmoothStrength = cSource.SmoothStrength;
            m_eFileFormat = cSource.FileFormat;
            m_eFileAlpha = cSource.FileAlpha;
            m_zFilespec = cSource.Filespec;
        }

        //====================================================================
        // METHOD: SetProperties
        //====================================================================

        public void SetProperties(float fSlopeMinimum,
                                  float fSlopeMaximum,
                                  float fSlopeDivisor,
                                  bool nDoInvert,
                                  bool nDoNormalize,
                                  bool nDoSmoothBypass,
                                  Smooth.ESmoothSize eSmoothSize,
                                  int iSmoothStrength,
                                  EMaskFormat eFileFormat,
                                  ColorComponents.EColorComponent eFileAlpha,
                                  string zFilespec)
        {
            //----------------------------------------------------------------
            // FlowlineDevice...
            //----------------------------------------------------------------

            m_fSlopeMinimum = fSlopeMinimum;
            m_fSlopeMaximum = fSlopeMaximum;
            m_fSlopeDivisor = fSlopeDivisor;
            m_nDoInvert = nDoInvert;
            m_nDoNormalize = nDoNormalize;
            m_nDoSmoothBypass = nDoSmoothBypass;
            m_eSmoothSize = eSmoothSize;
            m_iSmoothStrength = iSmoothStrength;
            m_eFileFormat = eFileFormat;
            m_eFileAlpha = eFileAlpha;
            m_zFilespec = zFilespec;

            // Clamps the new values. For example, SetProperties with minimum 150, maximum -3 and
            // divisor 0.5 ends with minimum 0, maximum 100 and divisor 1.
            ValidateProperties();
        }

        //====================================================================
        // METHOD: CreatePropertiesString
        //====================================================================

        protected override string CreatePropertiesString()
        {
            // The field order here must match the index order in ParsePropertiesString, and the
            // result must split into exactly 16 comma-separated fields.
            StringBuilder cPropertiesString;

            // Any exception while building the string results in an empty string, which
            // ParsePropertiesString rejects because it splits into one field, not 16.
            try
            {
                cPropertiesString = new StringBuilder();

                // Each enum written here with ToIntToString is read back in the parse with
                // ParseIntString.
                cPropertiesString.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cPropertiesString.Append(",");
                cPropertiesString.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cPropertiesString.Append(",");
                // The title is checked for an exact match when the string is parsed back.
                cPropertiesString.Append(m_zDeviceTitle);
                cPropertiesString.Append(",");
                // A null name appends nothing, which leaves an empty field that still keeps the
                // field count intact.
                cPropertiesString.Append(m_zDeviceName?.Replace(',', ';'));
                cPropertiesString.Append(",");
                cPropertiesString.Append(m_zDeviceComment?.Replace(',', ';'));
                cPropertiesString.Append(",");
                // G9 with the invariant culture keeps enough digits to restore the same float and
                // always uses a period, which matches the invariant-culture parse.
                cPropertiesString.Append(m_fSlopeMinimum.ToString("G9", CultureInfo.InvariantCulture));
                cPropertiesString.Append(",");
                cPropertiesString.Append(m_fSlopeMaximum.ToString("G9", CultureInfo.InvariantCulture));
                cPropertiesString.Append(",");
                cPropertiesString.Append(m_fSlopeDivisor.ToString("G9", CultureInfo.InvariantCulture));
                cPropertiesString.Append(",");
                // Booleans become "True" or "False", which bool.TryParse accepts on the way back.
                cPropertiesString.Append(Convert.ToString(m_nDoInvert));
                cPropertiesString.Append(",");
                cPropertiesString.Append(Convert.ToString(m_nDoNormalize));
                cPropertiesString.Append(",");
                cPropertiesString.Append(Convert.ToString(m_nDoSmoothBypass));
                cPropertiesString.Append(",");
                cPropertiesString.Append(Enumx.ToIntToString(m_eSmoothSize));
                cPropertiesString.Append(",");
                cPropertiesString.Append(Convert.ToString(m_iSmoothStrength));
                cPropertiesString.Append(",");
                cPropertiesString.Append(Enumx.ToIntToString(m_eFileFormat));
                cPropertiesString.Append(",");
                cPropertiesString.Append(Enumx.ToIntToString(m_eFileAlpha));
                cPropertiesString.Append(",");
                // Name and comment are written with a semicolon for each comma; the filespec is
                // appended raw as the last field, which the parse takes as the remainder, so a comma
                // inside it stays.
                cPropertiesString.Append(m_zFilespec);
            }
            catch
            {
                return (String.Empty);
            }

            return (cPropertiesString.ToString());
        }

        //====================================================================
        // METHOD: ParsePropertiesString
        //====================================================================

        protected override bool ParsePropertiesString(string zProperties)
        {
            // i steps through the fields in the same order CreatePropertiesString writes them.
            int i = 0;

            try
            {
                // Limiting the split to 16 places everything after the fifteenth comma in the last
                // element. A null string throws here and, like every other failure, ends in the
                // catch.
                string[] zProperty = zProperties.Split(new[] { ',' }, 16);

                // Exactly 16 fields are required; an empty, short or long string is rejected and
                // all settings reset to defaults.
                if (zProperty.Length != 16)
                {
                    throw new FormatException();
                }

                //------------------------------------------------------------
                // Validate...
                //------------------------------------------------------------

                if (Enumx.ParseIntString<EBlockIdentifier>(zProperty[i++],
                                 out EBlockIdentifier eDeviceIdentifier) == true)
                {
                    // A string with another device identifier or group, or another title, is
                    // rejected before any setting is changed.
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString<EDeviceGroup>(zProperty[i++],
                                 out EDeviceGroup eDeviceGroup) == true)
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

                // Ordinal, case-sensitive comparison against this device's title.
                if (String.Equals(zProperty[i++], m_zDeviceTitle) == false)
                {
                    throw new FormatException();
                }

                // Name and comment are cut to 32 characters to fit their binary fields. They are
                // assigned before any numeric field is checked.
                m_zDeviceName = Stringx.Left(zProperty[i++],
                                32);
                m_zDeviceComment = Stringx.Left(zProperty[i++],
                                   32);

                // The invariant culture matches the G9 output; a thousands separator is also
                // accepted for the slope values.
                if (float.TryParse(zProperty[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture,
                                   out float fSlopeMinimum) == true)
                {
                    m_fSlopeMinimum = fSlopeMinimum;
                }
                else
                {
                    throw new FormatException();
                }

                if (float.TryParse(zProperty[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture,
                                   out float fSlopeMaximum) == true)
                {
                    m_fSlopeMaximum = fSlopeMaximum;
                }
                else
                {
                    throw new FormatException();
                }

                if (float.TryParse(zProperty[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture,
                                   out float fSlopeDivisor) == true)
                {
                    m_fSlopeDivisor = fSlopeDivisor;
                }
                else
                {
                    throw new FormatException();
                }

                // Booleans accept "True" or "False" in any letter case; any other text fails the
                // parse.
                if (bool.TryParse(zProperty[i++],
                             out bool nDoInvert) == true)
                {
                    m_nDoInvert = nDoInvert;
                }
                else
                {
                    throw new FormatException();
                }

                if (bool.TryParse(zProperty[i++],
                             out bool nDoNormalize) == true)
                {
                    m_nDoNormalize = nDoNormalize;
                }
                else
                {
                    throw new FormatException();
                }

                if (bool.TryParse(zProperty[i++],
                             out bool nDoSmoothBypass) == true)
                {
                    m_nDoSmoothBypass = nDoSmoothBypass;
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString<Smooth.ESmoothSize>(zProperty[i++],
                                 out Smooth.ESmoothSize eSmoothSize) == true)
                {
                    m_eSmoothSize = eSmoothSize;
                }
                else
                {
                    throw new FormatException();
                }

                // Parsed with the default int.TryParse overload, unlike the floats, which name the
                // invariant culture.
                if (int.TryParse(zProperty[i++],
                                 out int nSmoothStrength) == true)
                {
                    m_iSmoothStrength = nSmoothStrength;
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString<EMaskFormat>(zProperty[i++],
                                 out EMaskFormat eFileFormat) == true)
                {
                    m_eFileFormat = eFileFormat;
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString<ColorComponents.EColorComponent>(zProperty[i++],
                                 out ColorComponents.EColorComponent eFileAlpha) == true)
                {
                    m_eFileAlpha = eFileAlpha;
                }
                else
                {
                    throw new FormatException();
                }

                // An empty final field gives an empty string rather than null; both mean no file
                // is saved.
                m_zFilespec = zProperty[i++];

                // Clamps the parsed values; for example, a strength of 250 becomes 100 and the
                // parse still reports success.
                ValidateProperties();

                return (true);
            }
            catch
            {
                // Default resets the settings but not the name or comment, so those keep whatever
                // was assigned before the failure. For example, a bad slope field leaves the newly
                // parsed name in place.
                Default();

                return (false);
            }
        }

        //====================================================================
        // METHOD: ValidateProperties
        //====================================================================

        protected override void ValidateProperties()
        {
            //----------------------------
            // SlopeMinimum ( 0...100 : % )
            //----------------------------
#pragma warning disable CS0652
            if (m_fSlopeMinimum < 0.0f)
            {
                // Slope values outside 0..100 are clamped; for example, -5 becomes 0 and 120
                // becomes 100.
                m_fSlopeMinimum = 0.0f;
            }

            if (m_fSlopeMinimum > 100.0f)
            {
                m_fSlopeMinimum = 100.0f;
            }

            //----------------------------
            // SlopeMaximum ( 0...100 : % )
            //----------------------------

            if (m_fSlopeMaximum < 0.0f)
            {
                // Both slope values are clamped before the ordering step, so ordering sees
                // in-range values. A minimum of 150 and a maximum of -3 become 100 and 0 and are
                // then put in order.
                m_fSlopeMaximum = 0.0f;
            }

            if (m_fSlopeMaximum > 100.0f)
            {
                m_fSlopeMaximum = 100.0f;
            }
#pragma warning restore CS0652
            //----------------------
            // Minimum <= Maximum...
            //----------------------

            Numberx.NumericalOrder(ref m_fSlopeMinimum, ref m_fSlopeMaximum);

            //----------------------------
            // SlopeDivisor ( 1...50 )
            //----------------------------

            if (m_fSlopeDivisor < 1.0f)
            {
                // The divisor is clamped to 1..50; for example, 0 becomes 1 and 80 becomes 50.
                m_fSlopeDivisor = 1.0f;
            }

            if (m_fSlopeDivisor > 50.0f)
            {
                m_fSlopeDivisor = 50.0f;
            }
#pragma warning disable CS0652
            //----------------------------
            // SmoothSize
            //----------------------------

            if ((int)m_eSmoothSize < 0)
            {
                // Enum ranges are checked on the integer value only. A negative size resets to
                // Size3x3, and a size above 9 resets to Size21x21.
                m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            }

            if ((int)m_eSmoothSize > 9)
            {
                m_eSmoothSize = Smooth.ESmoothSize.Size21x21;
            }

            //----------------------------
            // SmoothStrength ( 0...100 : % )
            //----------------------------

            if (m_iSmoothStrength < 0)
            {
                // Strength is clamped to 0..100; a negative value becomes 0, which also disables
                // smoothing in Execute.
                m_iSmoothStrength = 0;
            }

            if (m_iSmoothStrength > 100)
            {
                m_iSmoothStrength = 100;
            }

            //----------------------------
            // FileFormat ( 0...10 )
            //----------------------------

            if ((int)m_eFileFormat < 0)
            {
                // A negative file format resets to PNG_G8 and a value above 10 resets to TSmap;
                // the default TIF_G8 is not used here.
                m_eFileFormat = EMaskFormat.PNG_G8;
            }

            if ((int)m_eFileFormat > 10)
            {
                m_eFileFormat = EMaskFormat.TSmap;
            }

            //----------------------------
            // FileAlpha ( 0...9 )
            //----------------------------

            if ((int)m_eFileAlpha < 0)
            {
                // A negative alpha value resets to Grayscale, and a value above 9 resets to RGB24.
                m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            }

            if ((int)m_eFileAlpha > 9)
            {
                m_eFileAlpha = ColorComponents.EColorComponent.RGB24;
            }
        }
#pragma warning restore CS0652
    }
}
