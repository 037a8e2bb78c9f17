/*
 * Wraps the weightmap extractor as a configurable pipeline device. It holds twelve settings, runs
 * the shared CurveMax pass and an optional Gaussian smooth on a datamap, and can save the
 * resulting mask to a file. Settings reach the fields in several ways: Default in the constructor,
 * the edit dialog, SetProperties, Copy, a comma-separated properties string, or a fixed-size
 * binary block. Several of these paths end in ValidateProperties, which clamps each value into
 * range. Both Execute overloads reuse the same CurveMax and Smooth instances with the device's
 * current settings.
 */
using System;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using static QUAMERA.HMES.ColorComponents;
using static QUAMERA.HMES.FileFormats.Common;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;

namespace QUAMERA.HMES.Devices.Weightmap
{
    internal class CurveMaxDevice : BExtractorDevice, IExtractorDevice
    {
        private const String FILE_BLOCK_NAME = "DevicesExtractorsCurveMaxDevice";
        private const UInt32 FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Total byte size of the binary block. It is passed to the start-field check when reading,
        /// and a mismatch there is logged as a skipped block. Any change to the fields or padding
        /// written by WriteBlock must be reflected here.
        /// </summary>
        private const Int64 FILE_BLOCK_SIZE = 432;
        private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 300;
        private const Int32 FILE_BLOCK_PADDING = 4;
        /// <summary>
        /// The properties string holds PROPERTIES_COUNT + 6 = 17 comma-separated fields: five
        /// identity fields (identifier, group, title, name, comment) followed by twelve settings.
        /// The split in ParsePropertiesString depends on this total.
        /// </summary>
        private const Int32 PROPERTIES_COUNT = 11;

        /// <summary>
        /// Cell size and terrain height are both clamped to 1..200 by ValidateProperties.
        /// </summary>
        private Int32 m_iCellSize;
        private Int32 m_iTerrainHeight;
        private Int32 m_iBrightness;
        private Int32 m_iContrast;
        private Int32 m_iIntensity;
        private Boolean m_nDoInvert;
        /// <summary>
        /// When true, the smoothing step is skipped whatever SmoothStrength holds.
        /// </summary>
        private Boolean m_nDoSmoothBypass;
        private Smooth.ESmoothSize m_eSmoothSize;
        private Int32 m_iSmoothStrength;
        private EMaskFormat m_eFileFormat;
        private EColorComponent m_eFileAlpha;
        /// <summary>
        /// Output path for the mask. If it is null or empty, Execute(BackgroundWorker) saves
        /// nothing.
        /// </summary>
        private String m_zFilespec;

        /// <summary>
        /// Created once per device and reused on every Execute call, so all runs of this device go
        /// through the same extractor instance.
        /// </summary>
        private QUAMERA.HMES.Devices.Weightmap.CurveMax m_cCurveMax = new QUAMERA.HMES.Devices.Weightmap.CurveMax();
        private Smooth m_cSmooth = new Smooth();

        public CurveMaxDevice()
            : base()
        {
            // The identifier, group and title set here are also the values ParsePropertiesString
            // requires a string to match. They must therefore be set before any parse.
            m_eDeviceIdentifier = QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceExtractorCurveMax;
            m_eDeviceGroup = EDeviceGroup.Extractor;

            m_zDeviceTitle = Properties.Resources.zDevices_Extractors_CurveMaxDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Extractors_CurveMaxDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Extractors_CurveMaxDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_lMemoryUsed = 1;
            m_nDoesSupportMultiThread = true;

            m_nHasResultMaskA = true;
            m_zResultMaskACaption = "CurveMax Weightmap";

            // Default runs last so that every setting starts from known values once the identity
            // fields are in place.
            Default();
        }

        public static String FileBlockName
        {
            get
            {
                return FILE_BLOCK_NAME;
            }
        }

        public static Int64 FileBlockSize
        {
            get
            {
                return FILE_BLOCK_SIZE;
            }
        }

        public static UInt32 FileBlockVersion
        {
            get
            {
                return FILE_BLOCK_VERSION;
            }
        }

        public Int32 CellSize
        {
            get
            {
                return m_iCellSize;
            }
            set
            {
                m_iCellSize = value;
            }
        }

        public Int32 TerrainHeight
        {
            get
            {
                return m_iTerrainHeight;
            }
            set
            {
                m_iTerrainHeight = value;
            }
        }

        public Int32 Brightness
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

        public Int32 Contrast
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

        public Int32 Intensity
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

        public Boolean DoInvert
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

        public Boolean DoSmoothBypass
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

        public Smooth.ESmoothSize SmoothSize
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

        public Int32 SmoothStrength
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

        public EColorComponent FileAlpha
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

        public String Filespec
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

        /// <summary>
        /// Restores the starting settings. Strength 0 means smoothing is skipped, and a null
        /// filespec means no file is written. ParsePropertiesString also calls this to discard a
        /// partly applied parse.
        /// </summary>
        public override void Default()
        {
            m_iCellSize = 10;
            m_iTerrainHeight = 10;
            m_iBrightness = 0;
            m_iContrast = 0;
            m_iIntensity = 0;
            m_nDoInvert = false;
            m_nDoSmoothBypass = false;
            m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            m_iSmoothStrength = 0;
            m_eFileFormat = EMaskFormat.TIF_G8;
            m_eFileAlpha = EColorComponent.Grayscale;
            m_zFilespec = null;
        }

        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamping first means the dialog is never shown out-of-range values, even ones loaded
            // from elsewhere. The method returns true only when the dialog closes with OK.
            ValidateProperties();

            using(xformExtractorCurveMax dForm = new xformExtractorCurveMax())
            {
                dForm.dlgCurveMaxDevice = this;

                if(dForm.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // The stopwatch covers extraction, smoothing and property calculation. It is stopped
            // before the optional save, so file output time is not included.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Execute the curvemax extractor device.
            m_cCurveMax.Execute(m_cDatamap, m_cResultMaskA, m_iCellSize, m_iTerrainHeight, m_iBrightness, m_iContrast, m_iIntensity, m_nDoInvert, cBackgroundWorker);
    
            // Smoothing runs only when bypass is off and the strength is above zero. For example,
            // with the default strength of 0, nothing is smoothed even when bypass is false.
            if(!m_nDoSmoothBypass && m_iSmoothStrength > 0)
            {
                // Smooth the output maskmap.
                m_cSmooth.Gaussian(m_cResultMaskA, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null);
            }

            // Smoothing changes the mask after the extractor has already calculated its
            // properties, so they are calculated again here.
            m_cResultMaskA.CalculateProperties();

            m_swStopwatch.Stop();

            // Saving happens only for a non-empty filespec, using the chosen mask format and color
            // component.
            if(!String.IsNullOrEmpty(m_zFilespec))
            {
                QUAMERA.HMES.FileFormats.Common.MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA);
            }

            return true;
        }

        /// <summary>
        /// Same sequence as the other overload, but it reads from and writes to maps supplied by
        /// the caller and never saves a file.
        /// </summary>
        public override bool Execute(Datamap cDatamap, Datamap cDatamapResult, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Execute the curvemax extractor device.
            m_cCurveMax.Execute(cDatamap, cDatamapResult, m_iCellSize, m_iTerrainHeight, m_iBrightness, m_iContrast, m_iIntensity, m_nDoInvert, cBackgroundWorker);

            if(!m_nDoSmoothBypass && m_iSmoothStrength > 0)
            {
                // Smooth the output maskmap.
                m_cSmooth.Gaussian(cDatamapResult, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null);
            }

            cDatamapResult.CalculateProperties();

            m_swStopwatch.Stop();

            return true;
        }

        /// <summary>
        /// The header is checked first. If the size or the name/version fields do not match, the
        /// method logs at debug level and returns with every field unchanged and without
        /// validation. The values are then read in exactly the order WriteBlock writes them. Note
        /// that the filespec comes before the file alpha here, which differs from the order in the
        /// properties string.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if(!QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                QUAMERA.HMES.EventLog.DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if(!QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                QUAMERA.HMES.EventLog.DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iCellSize = binaryReader.ReadInt32();
            m_iTerrainHeight = binaryReader.ReadInt32();
            m_iBrightness = binaryReader.ReadInt32();
            m_iContrast = binaryReader.ReadInt32();
            m_iIntensity = binaryReader.ReadInt32();
            m_nDoInvert = Binary.ReadBool(binaryReader);
            m_nDoSmoothBypass = Binary.ReadBool(binaryReader);
            m_eSmoothSize = (Smooth.ESmoothSize)binaryReader.ReadInt32();
            m_iSmoothStrength = binaryReader.ReadInt32();
            m_eFileFormat = (EMaskFormat)binaryReader.ReadInt32();
            // The filespec uses a fixed width of 256, the same width WriteBlock uses, so the
            // fields that follow stay aligned.
            m_zFilespec = Binary.ReadString(binaryReader, 256);
            m_eFileAlpha = (EColorComponent)binaryReader.ReadInt32();

            // These padding bytes are consumed so the reader is positioned at the end fields.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged. The values already read are kept and still
            // validated below.
            if(!QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
                QUAMERA.HMES.EventLog.DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Values read from a file may be out of range, so they are clamped before use.
            ValidateProperties();
        }

        /// <summary>
        /// The write order must stay identical to the read order in ReadBlock. The total written
        /// size must also match FILE_BLOCK_SIZE.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iCellSize);
            binaryWriter.Write(m_iTerrainHeight);
            binaryWriter.Write(m_iBrightness);
            binaryWriter.Write(m_iContrast);
            binaryWriter.Write(m_iIntensity);
            Binary.WriteBool(binaryWriter, m_nDoInvert);
            Binary.WriteBool(binaryWriter, m_nDoSmoothBypass);
            binaryWriter.Write((Int32) m_eSmoothSize);
            binaryWriter.Write(m_iSmoothStrength);
            binaryWriter.Write((Int32) m_eFileFormat);
            Binary.WriteString(binaryWriter, m_zFilespec, 256);
            binaryWriter.Write((Int32) m_eFileAlpha);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Takes the source's Datamap and ResultMaskA together with its settings. The device name
        /// and comment are not copied, and no validation runs, so the values arrive exactly as the
        /// source holds them.
        /// </summary>
        public void Copy(CurveMaxDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cResultMaskA = cSource.ResultMaskA;
            m_iCellSize = cSource.CellSize;
            m_iTerrainHeight = cSource.TerrainHeight;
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
        /// Assigns all twelve settings at once, then clamps them. For example, passing a cell size
        /// of 0 stores 1.
        /// </summary>
        public void SetProperties(Int32 iCellSize, Int32 iTerrainHeight, Int32 iBrightness, Int32 iContrast, Int32 iIntensity, Boolean nDoInvert, Boolean nDoSmoothBypass, Smooth.ESmoothSize eSmoothSize, Int32 iSmoothStrength, EMaskFormat eFileFormat, EColorComponent eFileAlpha, String zFilespec)
        {
            m_iCellSize = iCellSize;
            m_iTerrainHeight = iTerrainHeight;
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

            ValidateProperties();
        }

        /// <summary>
        /// Joins the five identity fields and the twelve settings with commas. Enums are written as
        /// integers and booleans as "True"/"False", which ParsePropertiesString reads back. If any
        /// step throws, an empty string is returned.
        /// </summary>
        protected override String CreatePropertiesString()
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
                // Commas in the name and comment become semicolons so they cannot add fields. They
                // are not turned back on parsing, so a name "a,b" returns as "a;b".
                zProperties.Append(m_zDeviceName?.Replace(',', ';'));
                zProperties.Append(",");
                zProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_iCellSize));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_iTerrainHeight));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_iBrightness));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_iContrast));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_iIntensity));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_nDoInvert));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_nDoSmoothBypass));
                zProperties.Append(",");
                zProperties.Append(Enumx.ToIntToString(m_eSmoothSize));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_iSmoothStrength));
                zProperties.Append(",");
                zProperties.Append(Enumx.ToIntToString(m_eFileFormat));
                zProperties.Append(",");
                zProperties.Append(Enumx.ToIntToString(m_eFileAlpha));
                zProperties.Append(",");
                // The filespec is written last and is not escaped. Commas inside it are safe only
                // because the parse split is limited to 17 pieces.
                zProperties.Append(m_zFilespec);

                return zProperties.ToString();
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Each field is parsed in order, and any failure throws FormatException. The catch then
        /// calls Default, so a bad string resets every setting, including ones already assigned,
        /// rather than leaving a mix. Identity fields that do not match this device are rejected
        /// the same way.
        /// </summary>
        protected override Boolean ParsePropertiesString(String zProperties)
        {
            try
            {
                Int32 n = 0;
                QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier;
                EDeviceGroup eDeviceGroup;
                Boolean nValue;
                Int32 iValue;
                Smooth.ESmoothSize eValue2;
                EMaskFormat eValue3;
                EColorComponent eValue4;
                // Limiting the split to 17 pieces puts all remaining text into the last piece. For
                // example, "...,C:\x,y.tif" keeps "C:\x,y.tif" as one filespec.
                String[] zStrings = zProperties.Split(new Char[] { ',' }, PROPERTIES_COUNT + 6);

                // Fewer than 17 pieces means a field is missing.
                if(zStrings.Length != PROPERTIES_COUNT + 6)
                {
                    throw new FormatException();
                }

                // The identifier and group must parse as integers and equal this device's own
                // values. Otherwise the string belongs to another device type.
                if(Enumx.ParseIntString(zStrings[n++], out eDeviceIdentifier))
                {
                    if(eDeviceIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                if(Enumx.ParseIntString(zStrings[n++], out eDeviceGroup))
                {
                    if(eDeviceGroup != m_eDeviceGroup)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                // The title must match exactly, which is a third identity check before any setting
                // is changed.
                if(!String.Equals(zStrings[n++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                // The name and comment are limited with Stringx.Left to the same lengths the
                // binary block uses.
                m_zDeviceName = Stringx.Left(zStrings[n++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zStrings[n++], DEVICE_COMMENT_LENGTH);

                if(Int32.TryParse(zStrings[n++], out iValue))
                {
                    m_iCellSize = iValue;
                }
                else
                {
                    throw new FormatException();
                }

                if(Int32.TryParse(zStrings[n++], out iValue))
                {
                    m_iTerrainHeight = iValue;
                }
                else
                {
                    throw new FormatException();
                }

                if(Int32.TryParse(zStrings[n++], out iValue))
                {
                    m_iBrightness = iValue;
                }
                else
                {
                    throw new FormatException();
                }

                if(Int32.TryParse(zStrings[n++], out iValue))
                {
                    m_iContrast = iValue;
                }
                else
                {
                    throw new FormatException();
                }

                if(Int32.TryParse(zStrings[n++], out iValue))
                {
                    m_iIntensity = iValue;
                }
                else
                {
                    throw new FormatException();
                }

                if(Boolean.TryParse(zStrings[n++], out nValue))
                {
                    m_nDoInvert = nValue;
                }
                else
                {
                    throw new FormatException();
                }

                if(Boolean.TryParse(zStrings[n++], out nValue))
                {
                    m_nDoSmoothBypass = nValue;
                }
                else
                {
                    throw new FormatException();
                }

                if(Enumx.ParseIntString(zStrings[n++], out eValue2))
                {
                    m_eSmoothSize = eValue2;
                }
                else
                {
                    throw new FormatException();
                }

                if(Int32.TryParse(zStrings[n++], out iValue))
                {
                    m_iSmoothStrength = iValue;
                }
                else
                {
                    throw new FormatException();
                }

                if(Enumx.ParseIntString(zStrings[n++], out eValue3))
                {
                    m_eFileFormat = eValue3;
                }
                else
                {
                    throw new FormatException();
                }

                if(Enumx.ParseIntString(zStrings[n++], out eValue4))
                {
                    m_eFileAlpha = eValue4;
                }
                else
                {
                    throw new FormatException();
                }

                // The filespec is taken as-is, and an empty piece gives an empty string, which
                // Execute treats as "do not save".
                m_zFilespec = zStrings[n++];

                // Numbers that parsed correctly can still be out of range, so they are clamped
                // before returning true.
                ValidateProperties();

                return true;
            }
            catch
            {
                // Any exception, including one from a null input string, ends here and resets all
                // settings to their defaults.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Clamps each setting into its allowed range. Values below the range are raised to the
        /// minimum and values above are lowered to the maximum. For example, an intensity of 600
        /// becomes 500 and a contrast of -150 becomes -100.
        /// </summary>
        protected override void ValidateProperties()
        {
            if(m_iCellSize < 1)
            {
                m_iCellSize = 1;
            }

            if(m_iCellSize > 200)
            {
                m_iCellSize = 200;
            }

            if(m_iTerrainHeight < 1)
            {
                m_iTerrainHeight = 1;
            }

            if(m_iTerrainHeight > 200)
            {
                m_iTerrainHeight = 200;
            }

            if(m_iBrightness < -100)
            {
                m_iBrightness = -100;
            }

            if(m_iBrightness > 100)
            {
                m_iBrightness = 100;
            }

            if(m_iContrast < -100)
            {
                m_iContrast = -100;
            }

            if(m_iContrast > 100)
            {
                m_iContrast = 100;
            }

            if(m_iIntensity < -100)
            {
                m_iIntensity = -100;
            }

            // The intensity range is not symmetric: -100 to 500, unlike brightness and contrast,
            // which are -100 to 100.
            if(m_iIntensity > 500)
            {
                m_iIntensity = 500;
            }

            // The enum clamps compare underlying numeric values, so they rely on
            // Size3x3..Size21x21, PNG_G8..TSmap and Grayscale..RGB24 being the lowest and highest
            // members in declaration order.
            if(m_eSmoothSize < Smooth.ESmoothSize.Size3x3)
            {
                m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            }

            if(m_eSmoothSize > Smooth.ESmoothSize.Size21x21)
            {
                m_eSmoothSize = Smooth.ESmoothSize.Size21x21;
            }

            if(m_iSmoothStrength < 0)
            {
                m_iSmoothStrength = 0;
            }

            if(m_iSmoothStrength > 100)
            {
                m_iSmoothStrength = 100;
            }

            if(m_eFileFormat < EMaskFormat.PNG_G8)
            {
                m_eFileFormat = EMaskFormat.PNG_G8;
            }

            if(m_eFileFormat > EMaskFormat.TSmap)
            {
                m_eFileFormat = EMaskFormat.TSmap;
            }

            if(m_eFileAlpha < EColorComponent.Grayscale)
            {
                m_eFileAlpha = EColorComponent.Grayscale;
            }

            if(m_eFileAlpha > EColorComponent.RGB24)
            {
                m_eFileAlpha = EColorComponent.RGB24;
            }
        }
    }
}
