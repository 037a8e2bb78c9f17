using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static QUAMERA.HMES.FileFormats.Common;

namespace QUAMERA.HMES.Devices.Weightmap
{
    #region EXTRACTORS
    /// <summary>
    /// Extractor device that turns a heightmap into a slope weightmap in m_cResultMaskA, with
    /// optional smoothing and auto-save, and persists its settings as a 15-field comma string and
    /// as a fixed-size binary block.
    /// </summary>
    internal class SlopeDevice : BExtractorDevice, IExtractorDevice
    {
        #region CONSTANT FIELDS

        private const string FILE_BLOCK_NAME = "DevicesExtractorsSlopeDevice";                              //File block name is always 32 bytes.
        private const uint FILE_BLOCK_VERSION = 0x01000000;                                         //File block version is always 4 bytes.
        /// <summary>
        /// Binary block layout: 44 header bytes, 64 for name and comment, 20 for three floats and
        /// two ints, 288 for the remaining fields, 4 for the file alpha and 12 of padding, 432 bytes
        /// in total. WriteBlock and ReadBlock must keep to this sum or block-size validation will
        /// skip the block.
        /// </summary>
        private const long FILE_BLOCK_SIZE =
                                                             32 +                                   //File block name.
                                                              4 +                                   //File block version.
                                                              8 +                                   //File block block size.
                                                    32 +                                            //Device name.
                                                    32 +                                            //Device comment.
                                                         4 +
                                                         4 +
                                                         4 +
                                                         4 +
                                                         4 +
                                     288 +
                                                         4 +                                   //File alpha.
                                      12;                                            //File block padding.
        /// <summary>
        /// Nine properties of at most 32 characters each gives 288, the same figure as the 288 in
        /// FILE_BLOCK_SIZE.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH =
                                                           9 * 32;                                         //Each property can be maximum of 32 characters.
        private const int FILE_BLOCK_PADDING = 12;
        private const int PROPERTIES_COUNT = 9;

        #endregion

        #region MEMBER FIELDS

        private float m_fSlopeMinimum;                                              //Min. acceptable slope value for masking.
        private float m_fSlopeMaximum;                                              //Max. acceptable slope value for masking.
        private float m_fFalloff;                                               //Adds falloff to the extracted acceptable area.
        private bool m_nDoInvert;                                                //Invert the result.

        private bool m_nDoSmoothBypass;                                                //Flags if the smoothing after the slope extraction is bypassed.
        private Smooth.ESmoothSize m_eSmoothSize;                                         //The kernel size used for the Smooth Operation if it is enabled.
        private int m_iSmoothStrength;                                             //The strength of the smooth kernel used on the height map.

        private EMaskFormat m_eFileFormat;                                              //File format to use when device automatically saved the result.
        private ColorComponents.EColorComponent m_eFileAlpha;                                               //Color component to use when exporting masks in specific series of image formats.
        private string? m_zFilespec;                                                //Path and filename to use as a target when auto saving the extracted mask. If the string is empty the exporting is skipped.

        /// <summary>
        /// Holds the extractor and smoother per device, so one instance reuses them on every
        /// Execute call.
        /// </summary>
        private Slope m_cSlope = new Slope();
        private QUAMERA.HMES.Modifier.Smooth m_cSmooth=new Modifier.Smooth();

        #endregion
        #region CONSTRUCTORS

        public SlopeDevice()
        {
            m_eDeviceIdentifier=QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceExtractorSlope;
            m_eDeviceGroup = EDeviceGroup.Extractor;
            m_zDeviceTitle = QUAMERA.HMES.Properties.Resources.zDevices_Extractors_SlopeDevice_Title;
            m_zDeviceName = QUAMERA.HMES.Properties.Resources.zDevices_Extractors_SlopeDevice_Name;
            m_zDeviceComment = QUAMERA.HMES.Properties.Resources.zDevices_Extractors_SlopeDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_lMemoryUsed = 1L;
            m_nDoesSupportMultiThread = true;
            m_nHasResultMaskA = true;
            m_zResultMaskACaption = "Slope Weightmap";
            Default();
        }
        #endregion
        #region PUBLIC CONST PROPERTIES

        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }
        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

        #endregion
        #region PUBLIC PROPERTIES

        public float Minimum { get { return m_fSlopeMinimum; } set { m_fSlopeMinimum = value; } }
        public float Maximum { get { return m_fSlopeMaximum; } set { m_fSlopeMaximum = value; } }   
        public float Falloff { get { return m_fFalloff; } set { m_fFalloff = value;} }
        public bool DoInvert { get { return m_nDoInvert; } set { m_nDoInvert = value; } }
        public bool DoSmoothBypass { get { return m_nDoSmoothBypass;} set { m_nDoSmoothBypass = value; } }
        public Smooth.ESmoothSize SmoothSize { get { return m_eSmoothSize; } set { m_eSmoothSize = value;} }
        public int SmoothStrength { get { return m_iSmoothStrength; } set { m_iSmoothStrength = value;} }
        public EMaskFormat FileFormat { get { return m_eFileFormat; } set { m_eFileFormat = value;} }
        public ColorComponents.EColorComponent FileAlpha { get { return m_eFileAlpha;} set { m_eFileAlpha = value;} }   
        public string? Filespec { get { return m_zFilespec; } set { m_zFilespec = value; } }        

        #endregion
        #region PUBLIC METHODS

        /// <summary>
        /// All zero gives an empty slope range and no smoothing. A null filespec turns auto-save
        /// off.
        /// </summary>
        public override void Default()
        {
            //Set the basic properties to default.
            m_fSlopeMinimum = 0;
            m_fSlopeMaximum = 0;
            m_fFalloff = 0;
            m_nDoInvert = false;
            m_nDoSmoothBypass = false;
            m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            m_iSmoothStrength = 0;
            m_eFileFormat = EMaskFormat.TIF_G8;
            m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            m_zFilespec = null;            
        }
        /// <summary>
        /// Validation runs before the dialog opens so the form never shows out-of-range values. The
        /// dialog edits this device directly through dlgSlopeDevice, so a true result only reports
        /// that OK was pressed.
        /// </summary>
        public override bool Edit(QUAMERA.HMES.Editor.Viewport.xUCViewportControl cViewportControl)
        {
            //Whatever we have for a current state, validate it first.
            ValidateProperties();
            //Show the changes in the UI.
            using(xformExtractorSlope cxform =new xformExtractorSlope())
            {
                #region INITIALIZE THE DIALOG

                //Initialize the userinterface.
                cxform.dlgSlopeDevice = this;

                #endregion

                if(cxform.ShowDialog() == DialogResult.OK)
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
        /// Runs on the device's own datamap and result mask. The stopwatch stops before auto-save,
        /// so the timing leaves out file I/O.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            //Create the new slope map.
            m_cSlope.Execute(m_cDatamap, m_cResultMaskA, m_fSlopeMinimum, m_fSlopeMaximum, m_fFalloff,m_nDoInvert);
            //Now Smoothen if enabled.
            if (m_nDoSmoothBypass == false && m_iSmoothStrength > 0)
            {
                // Smoothing runs only when the bypass is off and the strength is above zero, since
                // zero strength would add a pass with no effect. The result is smoothed in place,
                // with one pass and no mask.
                m_cSmooth.Gaussian(m_cResultMaskA, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength/*strength*/, 1/*Passes*/, null/*mask*/);
            }
            //Resync the output mask.
            m_cResultMaskA.CalculateProperties();
            // Auto-save runs only for a non-empty filespec. The mask is saved after smoothing and
            // recalculation, so the file matches the final result.
            m_swStopwatch.Stop();
            //Autosave if enabled and a destination exists.
            if (!string.IsNullOrEmpty(m_zFilespec)) FileFormats.Common.MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA);
            //Done.
            return true;
        }
        /// <summary>
        /// Writes into a caller-supplied result and, unlike the other overload, never auto-saves.
        /// </summary>
        public override bool Execute(Datamap cDatamap, Datamap cDatamapResult, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            //Create the new slope map.
            m_cSlope.Execute(cDatamap, cDatamapResult, m_fSlopeMinimum, m_fSlopeMaximum, m_fFalloff, m_nDoInvert);
            //Now Smoothen if enabled.
            if (m_nDoSmoothBypass == false && m_iSmoothStrength > 0)
            {
                m_cSmooth.Gaussian(cDatamapResult, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength/*strength*/, 1/*Passes*/, null/*mask*/);
            }
            //Resync the output mask.
            cDatamapResult.CalculateProperties();
            m_swStopwatch.Stop();
            //Done.
            return true;
        }

        #endregion
        #region PROTECTED METHODS

        /// <summary>
        /// Writes 15 fields in the order ParsePropertiesString reads them. A comma in the name or
        /// comment is written as a semicolon; one in the filespec stays, as that last field is
        /// taken as the remainder, while one in the title would change the field count and break
        /// parsing. Any exception yields an empty string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                #region BUILD PROPERTIES STRING

                //All the fields of the device.
                StringBuilder cSB = new StringBuilder();
                cSB.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cSB.Append(",");
                cSB.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cSB.Append(",");
                cSB.Append(m_zDeviceTitle);
                cSB.Append(",");
                cSB.Append(m_zDeviceName?.Replace(',', ';'));
                cSB.Append(",");
                cSB.Append(m_zDeviceComment?.Replace(',', ';'));
                cSB.Append(",");
                // "G9" writes enough digits for a float to parse back to the same value.
                cSB.Append(m_fSlopeMinimum.ToString("G9", CultureInfo.InvariantCulture));
                cSB.Append(",");
                cSB.Append(m_fSlopeMaximum.ToString("G9", CultureInfo.InvariantCulture));

                cSB.Append(",");
                cSB.Append(m_fFalloff.ToString("G9", CultureInfo.InvariantCulture));

                cSB.Append(",");
                cSB.Append(Convert.ToString(m_nDoInvert));

                cSB.Append(",");
                cSB.Append(Convert.ToString(m_nDoSmoothBypass));

                cSB.Append(",");
                cSB.Append(Enumx.ToIntToString(m_eSmoothSize));

                cSB.Append(",");
                cSB.Append(Convert.ToString(m_iSmoothStrength));

                cSB.Append(",");
                cSB.Append(Enumx.ToIntToString(m_eFileFormat));

                cSB.Append(",");
                cSB.Append(Enumx.ToIntToString(m_eFileAlpha));

                cSB.Append(",");
                cSB.Append(m_zFilespec);

                //Done.
                return cSB.ToString();

                #endregion
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Any parse failure, wrong field count, or mismatch in identifier, group or title resets
        /// the device to defaults and returns false. A partly parsed string therefore never leaves
        /// mixed settings.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                #region PARSE PROPERTY STRINGS

                int i = 0;
                string[] azStrings = zProperties.Split(new[] { ',' }, 15);
                if (azStrings.Length != 15) throw new FormatException();

                if (Enumx.ParseIntString(azStrings[i++], out QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier))
                {
                    if (eDeviceIdentifier != m_eDeviceIdentifier) throw new FormatException();
                }
                else throw new FormatException();
                if (Enumx.ParseIntString(azStrings[i++], out EDeviceGroup eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup) throw new FormatException();
                }
                else throw new FormatException();
                // The title must match exactly and is not read back into the device. The name and
                // comment are cut to 32 characters to fit their binary fields.
                if (!string.Equals(azStrings[i++], m_zDeviceTitle)) throw new FormatException();
                m_zDeviceName = Stringx.Left(azStrings[i++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(azStrings[i++], DEVICE_COMMENT_LENGTH);

                //Parse the value.
                if (float.TryParse(azStrings[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fValue)) m_fSlopeMinimum = fValue;
                else throw new FormatException();
                if (float.TryParse(azStrings[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue)) m_fSlopeMaximum = fValue;
                else throw new FormatException();
                if (float.TryParse(azStrings[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue)) m_fFalloff = fValue;
                else throw new FormatException();
                //Parse the value.
                if (bool.TryParse(azStrings[i++], out bool nValue)) m_nDoInvert = nValue;
                else throw new FormatException();
                if (bool.TryParse(azStrings[i++], out nValue)) m_nDoSmoothBypass = nValue;
                else throw new FormatException();
                if (Enumx.ParseIntString(azStrings[i++], out Smooth.ESmoothSize eSmoothSize)) m_eSmoothSize = eSmoothSize;
                else throw new FormatException();
                if (int.TryParse(azStrings[i++], out int iValue)) m_iSmoothStrength = iValue;
                else throw new FormatException();
                if (Enumx.ParseIntString(azStrings[i++], out EMaskFormat eFileFormat)) m_eFileFormat = eFileFormat;
                else throw new FormatException();
                if (Enumx.ParseIntString(azStrings[i++], out ColorComponents.EColorComponent eFileAlpha)) m_eFileAlpha = eFileAlpha;
                else throw new FormatException();
                // An empty last field gives an empty filespec, which turns auto-save off.
                m_zFilespec = azStrings[i++];
                //Validate the new values.
                ValidateProperties();
                return true;

                #endregion
            }
            catch
            {
                #region EXCEPTION

                Default();
                return false;

                #endregion
            }
        }

        /// <summary>
        /// Clamps angles to 0..90 degrees and swaps the bounds if needed. For example, a minimum of
        /// 70 and a maximum of 20 become 20 and 70. Enum values are clamped by their numeric order.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_fSlopeMinimum < 0) m_fSlopeMinimum = 0;
            if (m_fSlopeMinimum > 90) m_fSlopeMinimum =90;
            if (m_fSlopeMaximum < 0) m_fSlopeMaximum = 0;
            if (m_fSlopeMaximum > 90) m_fSlopeMaximum = 90;
            // The swap comes after clamping, so both values are already inside the range when they
            // are ordered.
            Numberx.NumericalOrder(ref m_fSlopeMinimum, ref m_fSlopeMaximum);
            if (m_fFalloff < 0) m_fFalloff = 0;
            if (m_fFalloff > 90)  m_fFalloff=90;
            if (m_eSmoothSize < Smooth.ESmoothSize.Size3x3) m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            if (m_eSmoothSize > Smooth.ESmoothSize.Size21x21) m_eSmoothSize = Smooth.ESmoothSize.Size21x21;
            if (m_iSmoothStrength < 0) m_iSmoothStrength = 0;
            if (m_iSmoothStrength > 100) m_iSmoothStrength = 100;
            if (m_eFileFormat < EMaskFormat.PNG_G8) m_eFileFormat = EMaskFormat.PNG_G8;
            if (m_eFileFormat > EMaskFormat.TSmap) m_eFileFormat = EMaskFormat.TSmap;
            if (m_eFileAlpha < ColorComponents.EColorComponent.Grayscale) m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            if (m_eFileAlpha > ColorComponents.EColorComponent.RGB24) m_eFileAlpha = ColorComponents.EColorComponent.RGB24;
        }

        #endregion

        /// <summary>
        /// Shares the source's datamap and result mask references rather than copying their
        /// contents. The device name and comment are not copied.
        /// </summary>
        public void Copy(SlopeDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cResultMaskA = cSource.ResultMaskA;
            m_fSlopeMinimum = cSource.Minimum;
            m_fSlopeMaximum = cSource.Maximum;
            m_fFalloff = cSource.Falloff;
            m_nDoInvert = cSource.DoInvert;
            m_nDoSmoothBypass = cSource.DoSmoothBypass;
            m_eSmoothSize = cSource.SmoothSize;
            m_iSmoothStrength = cSource.SmoothStrength;
            m_eFileFormat = cSource.FileFormat;
            m_eFileAlpha = cSource.FileAlpha;
            m_zFilespec = cSource.Filespec;
        }

        public void SetProperties(float fMinimum,float fMaximum,float fFalloff, bool nDoInvert, bool nDoSmoothBypass, Smooth.ESmoothSize eSmoothSize, int iSmoothStrength, EMaskFormat eFileFormat, ColorComponents.EColorComponent eFileAlpha, string? zFilespec)
        {
            m_fSlopeMinimum = fMinimum;
            m_fSlopeMaximum = fMaximum;
            m_fFalloff = fFalloff;
            m_nDoInvert = nDoInvert;
            m_nDoSmoothBypass = nDoSmoothBypass;
            m_eSmoothSize = eSmoothSize;
            m_iSmoothStrength = iSmoothStrength;
            m_eFileFormat = eFileFormat;
            m_eFileAlpha = eFileAlpha;
            m_zFilespec = zFilespec;
            //Force update.
            ValidateProperties();
        }

        /// <summary>
        /// A wrong size or a wrong name/version returns early and logs the block as skipped,
        /// leaving the current settings unchanged. Fields must be read in the exact order
        /// WriteBlock writes them.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            //Read and validate standard datablock FIELDS.
            //Block size.
            if (!QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            //Block name and version.
            if (!QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            //Read the general device definitions and validate correct application.
            //Will throw an exception if fields do not parse.
            //DEVICE NAME.
            m_zDeviceName = HMES.FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            //DEVICE COMMENT.
            m_zDeviceComment = HMES.FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            //No xvariant. Load everything internally and validate.

            m_fSlopeMinimum = binaryReader.ReadSingle();
            m_fSlopeMaximum = binaryReader.ReadSingle();
            m_fFalloff = binaryReader.ReadSingle();
            m_nDoInvert = HMES.FileIO.Binary.ReadBool(binaryReader);
            m_nDoSmoothBypass = HMES.FileIO.Binary.ReadBool(binaryReader);
            m_eSmoothSize = (Smooth.ESmoothSize)binaryReader.ReadInt32();
            m_iSmoothStrength = binaryReader.ReadInt32();
            m_eFileFormat = (EMaskFormat)binaryReader.ReadInt32();            
            // The filespec takes 256 bytes.
            m_zFilespec = HMES.FileIO.Binary.ReadString(binaryReader, 256);
            m_eFileAlpha = (ColorComponents.EColorComponent)binaryReader.ReadInt32();

            //Everything else.
            //Other.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            //Read and validate standard datablock END FIELDS.
            if (!QUAMERA.HMES.FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
                // An end-field mismatch is only logged. The values already read are still kept and
                // validated.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            //Finally validate everything read and parsed in the block.
            ValidateProperties();
        }

        /// <summary>
        /// The write order must match ReadBlock field for field, and the bytes written should total
        /// FILE_BLOCK_SIZE.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            //Write standard datablock FIELDS.
            QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            //Block name and version is specific for each block.
            QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            //Write the general device definitions.            
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            //No general device variant. Just write on our own.

            binaryWriter.Write(m_fSlopeMinimum);
            binaryWriter.Write(m_fSlopeMaximum);
            binaryWriter.Write(m_fFalloff);
            QUAMERA.HMES.FileIO.Binary.WriteBool(binaryWriter, m_nDoInvert);
            QUAMERA.HMES.FileIO.Binary.WriteBool(binaryWriter, m_nDoSmoothBypass);
            binaryWriter.Write((Int32)m_eSmoothSize);
            binaryWriter.Write(m_iSmoothStrength);
            binaryWriter.Write((Int32)m_eFileFormat);            
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, m_zFilespec, 256);
            binaryWriter.Write((Int32)m_eFileAlpha);
            
            //Everything else.
            //Other.
            QUAMERA.HMES.FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            //Write standard datablock END FIELDS.
            QUAMERA.HMES.FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }
    }
    #endregion
}
