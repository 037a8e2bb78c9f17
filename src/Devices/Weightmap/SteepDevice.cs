/*
 * Configures and runs a Steep weightmap extractor with ten settings: brightness, contrast,
 * intensity, inversion, optional Gaussian smoothing and an optional mask file save. Execute passes
 * a source datamap through the Steep wrapper into a result map and smooths it when not bypassed
 * and strength is above zero. It then recalculates the map's properties, and the device's own
 * result mask is also saved to m_zFilespec. Settings persist as a fixed-size binary block
 * (WriteBlock/ReadBlock) or a 15-field comma-separated string
 * (CreatePropertiesString/ParsePropertiesString), each writer matching its reader's field order.
 * ValidateProperties clamps the settings after loading or setting them and before editing.
 */
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Extractor;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static QUAMERA.HMES.FileFormats.Common;

namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Fills BExtractorDevice's identity and result-mask fields in the constructor and overrides
    /// its Default, Edit, Execute, block and properties-string hooks.
    /// </summary>
    internal class SteepDevice : BExtractorDevice, IExtractorDevice
    {
        #region Constants

        /// <summary>
        /// Written and checked through the name/version fields of the binary block, so ReadBlock
        /// skips a block whose name or version differs.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesExtractorsSteepDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000; // 1.0
        /// <summary>
        /// Total block size written in the start fields and required by ReadBlock; the constructor
        /// also copies it into m_lFileBlockSizeInBytes.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 432;
        // Block Properties
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 292;
        /// <summary>
        /// Bytes written after m_eFileAlpha and skipped on read, keeping the block body at a fixed
        /// length.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 12;

        /// <summary>
        /// Counts only the device-specific settings; ParsePropertiesString adds 5 for identifier,
        /// group, title, name and comment, giving 15 fields.
        /// </summary>
        private const int PROPERTIES_COUNT = 10;

        #endregion

        #region Types

        #endregion

        #region Members

        /// <summary>
        /// ValidateProperties clamps brightness and contrast to -100..100 and intensity to
        /// -100..500.
        /// </summary>
        private int m_iBrightness;
        private int m_iContrast;
        private int m_iIntensity;
        private bool m_nDoInvert;
        /// <summary>
        /// When true, both Execute overloads skip smoothing whatever m_iSmoothStrength holds.
        /// </summary>
        private bool m_nDoSmoothBypass;
        private QUAMERA.HMES.Modifier.Smooth.ESmoothSize m_eSmoothSize;
        /// <summary>
        /// Smoothing runs only when this is above zero; clamped to 0..100.
        /// </summary>
        private int m_iSmoothStrength;
        private EMaskFormat m_eFileFormat;
        private ColorComponents.EColorComponent m_eFileAlpha;
        /// <summary>
        /// Output path for the result mask; null or empty means the first Execute overload saves
        /// nothing.
        /// </summary>
        private string m_zFilespec;

        /// <summary>
        /// Resolves to the Weightmap wrapper, not the extractor of the same name, because a type in
        /// the enclosing namespace wins over types brought in by using directives.
        /// </summary>
        private Steep m_cSteep = new Steep();
        /// <summary>
        /// One smoother per device instance, applied to the result map after extraction.
        /// </summary>
        private QUAMERA.HMES.Modifier.Smooth m_cSmooth = new QUAMERA.HMES.Modifier.Smooth();

        #endregion

        #region Constructors

        public SteepDevice()
            : base()
        {
            // Identifier, group and title are the values ParsePropertiesString requires its first
            // three fields to match.
            m_eDeviceIdentifier = EBlockIdentifier.DeviceExtractorSteep;
            m_eDeviceGroup = EDeviceGroup.Extractor;
            m_zDeviceTitle = Resources.zDevices_Extractors_SteepDevice_Title;
            m_zDeviceName = Resources.zDevices_Extractors_SteepDevice_Name;
            // The comment starts out as the same text as the title.
            m_zDeviceComment = Resources.zDevices_Extractors_SteepDevice_Title;

            // File Properties
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // Device Properties
            m_lMemoryUsed = 1;

            // Device Behavior Properties
            m_nDoesSupportMultiThread = true;

            // BExctractorDevice Properties
            m_nHasResultMaskA = true;
            // Result mask A is the map the first Execute overload writes and saves, and the one
            // Copy takes from another device.
            m_zResultMaskACaption = "Steep Weightmap";

            // Default
            Default();
        }

        #endregion

        #region Instance Properties

        /// <summary>
        /// Static, so the block's name, size and version can be read without an instance.
        /// </summary>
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

        /// <summary>
        /// These setters store raw values; clamping happens only in ValidateProperties, which
        /// neither Execute overload calls.
        /// </summary>
        public int Brightness
        {
            get
            {
                return m_iBrightness;
            }
            set
            {
                m_iBrightness = value;
            }
        }

        public int Contrast
        {
            get
            {
                return m_iContrast;
            }
            set
            {
                m_iContrast = value;
            }
        }

        public int Intensity
        {
            get
            {
                return m_iIntensity;
            }
            set
            {
                m_iIntensity = value;
            }
        }

        public bool DoInvert
        {
            get
            {
                return m_nDoInvert;
            }
            set
            {
                m_nDoInvert = value;
            }
        }

        public bool DoSmoothBypass
        {
            get 
            {
                return m_nDoSmoothBypass; 
            }
            set
            { 
                m_nDoSmoothBypass = value;
            }
        }

        /// <summary>
        /// ValidateProperties turns values below zero into Size3x3 and values above Size21x21 into
        /// Size21x21.
        /// </summary>
        public QUAMERA.HMES.Modifier.Smooth.ESmoothSize SmoothSize
        {
            get
            {
                return m_eSmoothSize;
            }
            set
            {
                m_eSmoothSize = value;
            }
        }

        public int SmoothStrength
        {
            get
            {
                return m_iSmoothStrength;
            }
            set
            {
                m_iSmoothStrength = value;
            }
        }

        public EMaskFormat FileFormat
        {
            get
            {
                return m_eFileFormat;
            }
            set
            {
                m_eFileFormat = value;
            }
        }

        public ColorComponents.EColorComponent FileAlpha
        {
            get
            {
                return m_eFileAlpha;
            }
            set
            {
                m_eFileAlpha = value;
            }
        }

        /// <summary>
        /// Checked with String.IsNullOrEmpty before saving; stored in the binary block in a fixed
        /// 256-length field.
        /// </summary>
        public string Filespec
        {
            get
            {
                return m_zFilespec;
            }
            set
            {
                m_zFilespec = value;
            }
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// With zero strength and no filespec, a default device neither smooths nor saves; this
        /// override leaves name and comment untouched.
        /// </summary>
        public override void Default()
        {
            m_iBrightness = 0;
            m_iContrast = 0;
            m_iIntensity = 0;
            m_nDoInvert = false;
            m_nDoSmoothBypass = false;
            m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            m_iSmoothStrength = 0;
            m_eFileFormat = EMaskFormat.TIF_G8;
            m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            m_zFilespec = null;
        }

        /// <summary>
        /// Clamps first so the dialog opens on in-range values; returns true only when the dialog
        /// closes with OK, and the using block disposes it either way.
        /// </summary>
        public override Boolean Edit(QUAMERA.HMES.Editor.Viewport.xUCViewportControl cViewportControl)
        {
            ValidateProperties();

            using (xformExtractorSteep f = new xformExtractorSteep())
            {
                f.dlgSteepDevice = this;

                if (f.ShowDialog() == DialogResult.OK)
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
        /// Works on the base class's m_cDatamap and m_cResultMaskA; the stopwatch covers
        /// extraction, smoothing and property recalculation but is stopped before the file save.
        /// </summary>
        public override Boolean Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Extracts, optionally inverts and recalculates properties into m_cResultMaskA, so
            // inversion happens before any smoothing.
            m_cSteep.Execute(m_cDatamap,
                             m_cResultMaskA,
                             m_iBrightness,
                             m_iContrast,
                             m_iIntensity,
                             m_nDoInvert);

            // Smooth
            if (!m_nDoSmoothBypass &&
                m_iSmoothStrength > 0)
            {
                // Smooths with edges extended; for example strength 40 with bypass false runs
                // this, while strength 0 or bypass true leaves the extracted map as it is.
                m_cSmooth.Gaussian(m_cResultMaskA,
                                   Smooth.EEdgeStyle.Extend,
                                   m_eSmoothSize,
                                   m_iSmoothStrength,
                                   1,
                                   null);
            }

            // Recalculated after smoothing so the properties describe the final values rather than
            // those Steep.Execute computed before smoothing.
            m_cResultMaskA.CalculateProperties();

            m_swStopwatch.Stop();

            // Mask Save
            if (!String.IsNullOrEmpty(m_zFilespec))
            {
                // Saves with the chosen mask format and alpha component; the other Execute
                // overload never saves.
                FileFormats.Common.MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA);
            }

            return true;
        }

        /// <summary>
        /// Same pipeline on caller-supplied maps, writing into cDatamapResult instead of the
        /// device's own result mask and never saving a file.
        /// </summary>
        public override Boolean Execute(Datamap cDatamap,
                                        Datamap cDatamapResult,
                                        BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cSteep.Execute(cDatamap,
                             cDatamapResult,
                             m_iBrightness,
                             m_iContrast,
                             m_iIntensity,
                             m_nDoInvert);

            // Smooth
            if (!m_nDoSmoothBypass &&
                m_iSmoothStrength > 0)
            {
                m_cSmooth.Gaussian(cDatamapResult,
                                   Smooth.EEdgeStyle.Extend,
                                   m_eSmoothSize,
                                   m_iSmoothStrength,
                                   1,
                                   null);
            }

            cDatamapResult.CalculateProperties();

            m_swStopwatch.Stop();

            return true;
        }

        /// <summary>
        /// A failed start check or name/version check logs a debug event and returns, leaving the
        /// current settings; an end-field failure is only logged and keeps the values already read.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            Boolean nResult;

            nResult = Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE);
            if (!nResult)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            nResult = Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            if (! nResult)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Fields follow WriteBlock's order exactly; any shift would assign every later value
            // to the wrong setting.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iBrightness = binaryReader.ReadInt32();
            m_iContrast = binaryReader.ReadInt32();
            m_iIntensity = binaryReader.ReadInt32();
            m_nDoInvert = Binary.ReadBool(binaryReader);
            m_nDoSmoothBypass = Binary.ReadBool(binaryReader);
            // Enums come back as plain Int32 casts, so out-of-range numbers are corrected only by
            // the ValidateProperties call at the end.
            m_eSmoothSize = (Smooth.ESmoothSize)binaryReader.ReadInt32();
            m_iSmoothStrength = binaryReader.ReadInt32();
            m_eFileFormat = (EMaskFormat)binaryReader.ReadInt32();
            // The filespec takes a fixed 256-length field and comes before the alpha component, as
            // in WriteBlock.
            m_zFilespec = Binary.ReadString(binaryReader, 256);
            m_eFileAlpha = (ColorComponents.EColorComponent)binaryReader.ReadInt32();
            // Skips the padding so the end fields are read from the right position.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            nResult = Common.ReadDataBlockEndFields(binaryReader);
            if (!nResult)
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Validate Properties
            ValidateProperties();
        }

        /// <summary>
        /// Writes the fields in the order ReadBlock expects.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Writes FILE_BLOCK_SIZE, which ReadBlock compares on load.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iBrightness);
            binaryWriter.Write(m_iContrast);
            binaryWriter.Write(m_iIntensity);
            Binary.WriteBool(binaryWriter, m_nDoInvert);
            Binary.WriteBool(binaryWriter, m_nDoSmoothBypass);
            binaryWriter.Write((Int32)m_eSmoothSize);
            binaryWriter.Write(m_iSmoothStrength);
            binaryWriter.Write((Int32)m_eFileFormat);
            // Fixed 256 length, matching ReadBlock.
            Binary.WriteString(binaryWriter, m_zFilespec, 256);
            binaryWriter.Write((Int32)m_eFileAlpha);
            // Writes the FILE_BLOCK_PADDING bytes that ReadBlock skips.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Takes the source's datamap and result mask plus its ten settings; identity, name and
        /// comment stay this device's own, and the copied settings are not passed through
        /// ValidateProperties.
        /// </summary>
        public void Copy(SteepDevice cSource)
        {
            // Datamaps
            m_cDatamap = cSource.Datamap;
            m_cResultMaskA = cSource.ResultMaskA;

            m_iBrightness = cSource.Brightness;
            m_iContrast = cSource.Contrast;
            m_iIntensity = cSource.Intensity;
            m_nDoInvert = cSource.DoInvert;
            m_nDoSmoothBypass = cSource.DoSmoothBypass;
            m_eSmoothSize = cSource.SmoothSize;
            m_iSmoothStrength = cSource.SmoothStrength;
            m_eFileFormat = cSource.FileFormat;
            m_eFileAlpha = cSource.FileAlpha;
            m_zFilespec = cSource.Filespec;
        }

        /// <summary>
        /// Assigns all ten settings and then clamps them, so for example intensity 600 is stored as
        /// 500 and contrast -150 as -100.
        /// </summary>
        public void SetProperties(Int32 iBrightness,
                                  Int32 iContrast,
                                  Int32 iIntensity,
                                  Boolean nDoInvert,
                                  Boolean nDoSmoothBypass,
                                  QUAMERA.HMES.Modifier.Smooth.ESmoothSize eSmoothSize,
                                  Int32 iSmoothStrength,
                                  EMaskFormat eFileFormat,
                                  ColorComponents.EColorComponent eFileAlpha,
                                  String zFilespec)
        {
            m_iBrightness = iBrightness;
            m_iContrast = iContrast;
            m_iIntensity = iIntensity;
            m_nDoInvert = nDoInvert;
            m_nDoSmoothBypass = nDoSmoothBypass;
            m_eSmoothSize = eSmoothSize;
            m_iSmoothStrength = iSmoothStrength;
            m_eFileFormat = eFileFormat;
            m_eFileAlpha = eFileAlpha;
            m_zFilespec = zFilespec;

            // Validate Properties
            ValidateProperties();
        }

        /// <summary>
        /// Comma-separated; a comma in the name or comment is written as a semicolon, and one in
        /// the filespec stays, as parsing takes that last field as the remainder. Field order must
        /// match ParsePropertiesString.
        /// </summary>
        protected override String CreatePropertiesString()
        {
            // Any exception yields String.Empty rather than a partly built string.
            try
            {
                StringBuilder sbProperties = new StringBuilder();

                // Identifier and group come first, then the title, which ParsePropertiesString
                // compares with this device's own.
                sbProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                sbProperties.Append(",");
                sbProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
                sbProperties.Append(",");
                sbProperties.Append(m_zDeviceTitle);
                sbProperties.Append(",");
                // A null name or comment appends nothing, leaving an empty field between the
                // commas.
                sbProperties.Append(m_zDeviceName?.Replace(',', ';'));
                sbProperties.Append(",");
                sbProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_iBrightness));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_iContrast));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_iIntensity));
                sbProperties.Append(",");
                // Convert.ToString on a bool writes True or False, the forms Boolean.TryParse
                // accepts.
                sbProperties.Append(Convert.ToString(m_nDoInvert));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_nDoSmoothBypass));
                sbProperties.Append(",");
                sbProperties.Append(Enumx.ToIntToString(m_eSmoothSize));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_iSmoothStrength));
                sbProperties.Append(",");
                sbProperties.Append(Enumx.ToIntToString(m_eFileFormat));
                sbProperties.Append(",");
                sbProperties.Append(Enumx.ToIntToString(m_eFileAlpha));
                sbProperties.Append(",");
                // Last field, written without replacing commas.
                sbProperties.Append(m_zFilespec);

                return sbProperties.ToString();
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Reads the fields in CreatePropertiesString's order and assigns each setting as soon as
        /// it parses. Any failure, including a null string, lands in the catch, which restores the
        /// Default settings and returns false. A name or comment parsed before the failure stays
        /// set.
        /// </summary>
        protected override Boolean ParsePropertiesString(String zProperties)
        {
            try
            {
                Int32 iPropertiesIndex = 0;

                EBlockIdentifier eBlockIdentifier;
                EDeviceGroup eDeviceGroup;
                Boolean nBoolean;
                Int32 iInt;
                Smooth.ESmoothSize eSmoothSize;
                EMaskFormat eFileFormat;
                ColorComponents.EColorComponent eFileAlpha;

                // Limiting the split to 15 parts keeps any commas in the filespec inside the last
                // element.
                String[] zProperty = zProperties.Split(new[] { ',' }, PROPERTIES_COUNT + 5);
                // Exactly 15 fields are required, for example
                // "id,group,title,name,comment,0,0,0,False,False,0,0,0,0," for an empty filespec.
                if (zProperty.Length != PROPERTIES_COUNT + 5)
                {
                    throw (new System.FormatException());
                }

                // Identifier, group and title must all equal this device's own, so a string made
                // by another device type is rejected.
                if (Enumx.ParseIntString<EBlockIdentifier>(zProperty[iPropertiesIndex++], out eBlockIdentifier))
                {
                    if (eBlockIdentifier != m_eDeviceIdentifier)
                    {
                        throw (new System.FormatException());
                    }
                }
                else
                {
                    throw (new System.FormatException());
                }

                if (Enumx.ParseIntString<EDeviceGroup>(zProperty[iPropertiesIndex++], out eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                    {
                        throw (new System.FormatException());
                    }
                }
                else
                {
                    throw (new System.FormatException());
                }

                // string.Equals compares ordinally, so the title's letter case must match too.
                if (!string.Equals(zProperty[iPropertiesIndex++], m_zDeviceTitle))
                {
                    throw (new System.FormatException());
                }

                // Semicolons written in place of commas stay semicolons here; the same length
                // limits apply as in the binary block.
                m_zDeviceName = Stringx.Left(zProperty[iPropertiesIndex++], DEVICE_NAME_LENGTH);

                m_zDeviceComment = Stringx.Left(zProperty[iPropertiesIndex++], DEVICE_COMMENT_LENGTH);

                if (Int32.TryParse(zProperty[iPropertiesIndex++], out iInt))
                {
                    m_iBrightness = iInt;
                }
                else
                {
                    throw (new System.FormatException());
                }

                if (Int32.TryParse(zProperty[iPropertiesIndex++], out iInt))
                {
                    m_iContrast = iInt;
                }
                else
                {
                    throw (new System.FormatException());
                }

                if (Int32.TryParse(zProperty[iPropertiesIndex++], out iInt))
                {
                    m_iIntensity = iInt;
                }
                else
                {
                    throw (new System.FormatException());
                }

                if (Boolean.TryParse(zProperty[iPropertiesIndex++], out nBoolean))
                {
                    m_nDoInvert = nBoolean;
                }
                else
                {
                    throw (new System.FormatException());
                }

                if (Boolean.TryParse(zProperty[iPropertiesIndex++], out nBoolean))
                {
                    m_nDoSmoothBypass = nBoolean;
                }
                else
                {
                    throw (new System.FormatException());
                }

                if (Enumx.ParseIntString<Smooth.ESmoothSize>(zProperty[iPropertiesIndex++], out eSmoothSize))
                {
                    m_eSmoothSize = eSmoothSize;
                }
                else
                {
                    throw (new System.FormatException());
                }

                if (Int32.TryParse(zProperty[iPropertiesIndex++], out iInt))
                {
                    m_iSmoothStrength = iInt;
                }
                else
                {
                    throw (new System.FormatException());
                }

                if (Enumx.ParseIntString<EMaskFormat>(zProperty[iPropertiesIndex++], out eFileFormat))
                {
                    m_eFileFormat = eFileFormat;
                }
                else
                {
                    throw (new System.FormatException());
                }

                if (Enumx.ParseIntString<ColorComponents.EColorComponent>(zProperty[iPropertiesIndex++], out eFileAlpha))
                {
                    m_eFileAlpha = eFileAlpha;
                }
                else
                {
                    throw (new System.FormatException());
                }

                // Taken as is, possibly empty, in which case the first Execute overload skips the
                // save.
                m_zFilespec = zProperty[iPropertiesIndex++];

                // Validate Properties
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
        /// Clamps each setting into range in place without raising errors; for example brightness
        /// 150 becomes 100, while intensity 300 stays because its upper limit is 500.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_iBrightness < -100)
            {
                m_iBrightness = -100;
            }

            if (m_iBrightness > 100)
            {
                m_iBrightness = 100;
            }

            if (m_iContrast < -100)
            {
                m_iContrast = -100;
            }

            if (m_iContrast > 100)
            {
                m_iContrast = 100;
            }

            if (m_iIntensity < -100)
            {
                m_iIntensity = -100;
            }

            if (m_iIntensity > 500)
            {
                m_iIntensity = 500;
            }

            // Enum comparisons use the underlying integers, so an undefined value lying between
            // the two ends is left unchanged.
            if (m_eSmoothSize < 0)
            {
                m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            }

            if (m_eSmoothSize > Smooth.ESmoothSize.Size21x21)
            {
                m_eSmoothSize = Smooth.ESmoothSize.Size21x21;
            }

            if (m_iSmoothStrength < 0)
            {
                m_iSmoothStrength = 0;
            }

            if (m_iSmoothStrength > 100)
            {
                m_iSmoothStrength = 100;
            }

            // Values below zero become PNG_G8, not the TIF_G8 that Default sets.
            if (m_eFileFormat < 0)
            {
                m_eFileFormat = EMaskFormat.PNG_G8;
            }

            if (m_eFileFormat > EMaskFormat.TSmap)
            {
                m_eFileFormat = EMaskFormat.TSmap;
            }

            if (m_eFileAlpha < 0)
            {
                m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            }

            if (m_eFileAlpha > ColorComponents.EColorComponent.RGB24)
            {
                m_eFileAlpha = ColorComponents.EColorComponent.RGB24;
            }
        }

        #endregion

        #region Class Methods

        #endregion
    }
}
