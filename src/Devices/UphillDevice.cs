/*
 * Runs an uphill weightmap extraction as an editor device: ten settings drive an Uphill pass over
 * a datamap into a result mask, followed by an optional Gaussian smooth, and the result may then
 * be saved to a file. Settings arrive from the edit dialog, from SetProperties, from a fixed-size
 * binary file block or from a comma-separated properties string. SetProperties, ReadBlock and a
 * successful ParsePropertiesString end in ValidateProperties, which clamps each setting to its
 * range. ReadBlock and WriteBlock must keep the same field order, and so must
 * CreatePropertiesString and ParsePropertiesString; the two formats place the filespec and alpha
 * fields in different orders.
 */
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text;
using QUAMERA.HMES.Devices.Weightmap;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using static QUAMERA.HMES.FileFormats.Common;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.ColorComponents;

namespace QUAMERA.HMES.Devices.Weightmap
{
    /// <summary>
    /// Device that produces result mask A from the device datamap, using the uphill helper plus the
    /// shared smoothing step.
    /// </summary>
    internal class UphillDevice : BExtractorDevice, IExtractorDevice
    {
        private const string FILE_BLOCK_NAME = "DevicesExtractorsUphillDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000u;
        /// <summary>
        /// Total byte size of the file block, written in its start fields and checked against them
        /// on read.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 432;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 292;
        /// <summary>
        /// Unused bytes after the last setting that fill the block out to its fixed size;
        /// WriteBlock and ReadBlock must use the same count.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 12;

        /// <summary>
        /// Counts the device settings in the properties string; five identity fields precede them,
        /// so a valid string splits into 15 parts.
        /// </summary>
        private const int PROPERTIES_COUNT = 10;

        /// <summary>
        /// Helpers kept for the life of the device and reused on every Execute call.
        /// </summary>
        private readonly Uphill m_cUphill = new();
        private readonly Smooth m_cSmooth = new();

        private int m_iBrightness;
        private int m_iContrast;
        private int m_iIntensity;
        private bool m_nDoInvert;
        private bool m_nDoSmoothBypass;
        private Smooth.ESmoothSize m_eSmoothSize;
        private int m_iSmoothStrength;
        private EMaskFormat m_eFileFormat;
        private EColorComponent m_eFileAlpha;
        private string m_zFilespec;

        public UphillDevice()
        {
            m_eDeviceIdentifier = EBlockIdentifier.DeviceExtractorUphill;
            m_eDeviceGroup = BDevice.EDeviceGroup.Extractor;
            m_zDeviceTitle = Resources.zDevices_Extractors_UphillDevice_Title;
            m_zDeviceName = Resources.zDevices_Extractors_UphillDevice_Name;
            m_zDeviceComment = Resources.zDevices_Extractors_UphillDevice_Title;

            // Tells the base class how many bytes this device's block occupies in a file.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_lMemoryUsed = 1;

            // This device fills result mask A, and the caption labels that mask.
            m_nHasResultMaskA = true;
            m_zResultMaskACaption = "Uphill Weightmap";

            // Starts every new device from the default settings.
            Default();
        }

        public static string FileBlockName => FILE_BLOCK_NAME;

        public static long FileBlockSize => FILE_BLOCK_SIZE;

        public static uint FileBlockVersion => FILE_BLOCK_VERSION;

        public int Brightness { get => m_iBrightness; set => m_iBrightness = value; }
        public int Contrast { get => m_iContrast; set => m_iContrast = value; }
        public int Intensity { get => m_iIntensity; set => m_iIntensity = value; }
        public bool DoInvert { get => m_nDoInvert; set => m_nDoInvert = value; }
        public bool DoSmoothBypass { get => m_nDoSmoothBypass; set => m_nDoSmoothBypass = value; }
        public Smooth.ESmoothSize SmoothSize { get => m_eSmoothSize; set => m_eSmoothSize = value; }
        public int SmoothStrength { get => m_iSmoothStrength; set => m_iSmoothStrength = value; }
        public EMaskFormat FileFormat { get => m_eFileFormat; set => m_eFileFormat = value; }
        public EColorComponent FileAlpha { get => m_eFileAlpha; set => m_eFileAlpha = value; }
        public string Filespec { get => m_zFilespec; set => m_zFilespec = value; }

        /// <summary>
        /// Sets every setting to its default.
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
            // Default saves as TIF_G8; ValidateProperties maps a negative format to PNG_G8
            // instead, so these two fallbacks differ.
            m_eFileFormat = EMaskFormat.TIF_G8;
            m_eFileAlpha = EColorComponent.Grayscale;
            // A null filespec makes Execute skip saving the mask.
            m_zFilespec = null;
        }

        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps the settings first so the dialog starts from in-range values.
            ValidateProperties();

            using (xformExtractorUphill dlgUphillDevice = new())
            {
                // The dialog is handed this device itself.
                dlgUphillDevice.dlgUphillDevice = this;

                // Only an OK result returns true; cancel or any other result falls through to
                // false.
                if (dlgUphillDevice.ShowDialog() == DialogResult.OK) return true;
            }

            return false;
        }

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // The stopwatch times extraction, smoothing and property calculation; it stops before
            // the optional save, so file time is not counted.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cUphill.Execute(m_cDatamap, m_cResultMaskA, m_iBrightness, m_iContrast, m_iIntensity, m_nDoInvert);

            // Smoothing runs only when it is not bypassed and the strength is above zero, so a
            // strength of 0 turns it off even without the bypass.
            if ((!m_nDoSmoothBypass) && (m_iSmoothStrength > 0)) m_cSmooth.Gaussian(m_cResultMaskA, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength);

            // Recalculated after smoothing, because the smooth changes the values the Uphill pass
            // already measured.
            m_cResultMaskA.CalculateProperties();

            m_swStopwatch.Stop();

            // Saves only when a filespec is set; a null or empty one skips the file.
            if (!string.IsNullOrEmpty(m_zFilespec)) FileFormats.Common.MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA);

            return true;
        }

        /// <summary>
        /// Same pipeline as the other overload, but it reads and writes the caller's datamaps with
        /// this device's settings and never saves a file.
        /// </summary>
        public override bool Execute(Datamap cDatamap, Datamap cDatamapResult, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cUphill.Execute(cDatamap, cDatamapResult, m_iBrightness, m_iContrast, m_iIntensity, m_nDoInvert);

            if ((!m_nDoSmoothBypass) && (m_iSmoothStrength > 0)) m_cSmooth.Gaussian(cDatamapResult, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength);

            cDatamapResult.CalculateProperties();

            m_swStopwatch.Stop();

            return true;
        }

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // On a size mismatch the read logs at debug level and returns before any setting is
            // read, so the current settings stay as they were.
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // The field order below must match WriteBlock exactly, because every later field is
            // read at an offset fixed by the ones before it.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iBrightness = binaryReader.ReadInt32();
            m_iContrast = binaryReader.ReadInt32();
            m_iIntensity = binaryReader.ReadInt32();
            m_nDoInvert = Binary.ReadBool(binaryReader);
            m_nDoSmoothBypass = Binary.ReadBool(binaryReader);
            m_eSmoothSize = (Smooth.ESmoothSize)binaryReader.ReadInt32();
            m_iSmoothStrength = binaryReader.ReadInt32();
            m_eFileFormat = (EMaskFormat)binaryReader.ReadInt32();
            // The filespec takes a fixed 256-character field, unlike the properties string, where
            // it is the last field.
            m_zFilespec = Binary.ReadString(binaryReader, 256);
            m_eFileAlpha = (EColorComponent)binaryReader.ReadInt32();

            // Consumes the padding so the reader lands on the block's end fields.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end field is only logged; the settings already read are kept.
            if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader)) DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);

            // Clamps values from the file, so a stored brightness of 250 becomes 100.
            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // The start and name/version fields come first so ReadBlock can check size, name and
            // version before reading the settings.
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Name and comment are written at fixed lengths to keep the block at its fixed size.
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iBrightness);
            binaryWriter.Write(m_iContrast);
            binaryWriter.Write(m_iIntensity);
            Binary.WriteBool(binaryWriter, m_nDoInvert);
            Binary.WriteBool(binaryWriter, m_nDoSmoothBypass);
            binaryWriter.Write((int)m_eSmoothSize);
            binaryWriter.Write(m_iSmoothStrength);
            binaryWriter.Write((int)m_eFileFormat);
            Binary.WriteString(binaryWriter, m_zFilespec, 256);
            binaryWriter.Write((int)m_eFileAlpha);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Takes the source's datamap and result mask as its properties return them, along with the
        /// ten settings. It does not copy the device name or comment and does not validate.
        /// </summary>
        public void Copy(UphillDevice cSource)
        {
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

        public void SetProperties(int iBrightness,
                                  int iContrast,
                                  int iIntensity,
                                  bool nDoInvert,
                                  bool nDoSmoothBypass,
                                  Smooth.ESmoothSize eSmoothSize,
                                  int iSmoothStrength,
                                  EMaskFormat eFileFormat,
                                  EColorComponent eFileAlpha,
                                  string zFilespec)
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

            // Clamps the given values, so a smooth strength of 150 is stored as 100.
            ValidateProperties();
        }

        /// <summary>
        /// Order here must match ParsePropertiesString. A comma in the name or comment is written
        /// as a semicolon; the filespec goes last and is taken as the remainder field, so a comma
        /// inside it stays in it.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder cProperties = new();

                // The identity fields go first; ParsePropertiesString rejects the string unless
                // all three match the receiving device.
                cProperties.Append(((int)m_eDeviceIdentifier).ToString());
                cProperties.Append(',');
                cProperties.Append(((int)m_eDeviceGroup).ToString());
                cProperties.Append(',');
                cProperties.Append(m_zDeviceTitle);
                cProperties.Append(',');
                // A null name appends nothing, which leaves an empty field; the comma still
                // follows, so the field count does not change.
                cProperties.Append(m_zDeviceName?.Replace(',', ';'));
                cProperties.Append(',');
                cProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                cProperties.Append(',');
                cProperties.Append(Convert.ToString(m_iBrightness));
                cProperties.Append(',');
                cProperties.Append(Convert.ToString(m_iContrast));
                cProperties.Append(',');
                cProperties.Append(Convert.ToString(m_iIntensity));
                cProperties.Append(',');
                // Convert.ToString on a bool gives "True" or "False", which bool.TryParse reads
                // back.
                cProperties.Append(Convert.ToString(m_nDoInvert));
                cProperties.Append(',');
                cProperties.Append(Convert.ToString(m_nDoSmoothBypass));
                cProperties.Append(',');
                cProperties.Append(((int)m_eSmoothSize).ToString());
                cProperties.Append(',');
                cProperties.Append(Convert.ToString(m_iSmoothStrength));
                cProperties.Append(',');
                cProperties.Append(((int)m_eFileFormat).ToString());
                cProperties.Append(',');
                cProperties.Append(((int)m_eFileAlpha).ToString());
                cProperties.Append(',');
                // A null filespec appends nothing, and parsing reads it back as an empty string
                // rather than null.
                cProperties.Append(m_zFilespec);

                return cProperties.ToString();
            }
            catch
            {
            }

            // Any exception while building the string yields an empty string.
            return "";
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int i = 0;

                // The split limit of 15 makes the last part hold everything after the fourteenth
                // comma, so commas in the filespec survive.
                string[] azSplitProperties = zProperties.Split(new[] { ',' }, PROPERTIES_COUNT + 5);

                // Example: 10 settings plus 5 identity fields give 15 parts; any other count is
                // rejected.
                if (azSplitProperties.Length != PROPERTIES_COUNT + 5) throw new FormatException();

                // Identifier, group and title must equal this device's own values; a string made
                // by another device type throws here.
                if (!Enumx.ParseIntString(azSplitProperties[i++], out EBlockIdentifier eValueBlockIdentifier)) throw new FormatException();
                if (eValueBlockIdentifier != m_eDeviceIdentifier) throw new FormatException();
                if (!Enumx.ParseIntString(azSplitProperties[i++], out BDevice.EDeviceGroup eValueDeviceGroup)) throw new FormatException();
                if (eValueDeviceGroup != m_eDeviceGroup) throw new FormatException();
                if (!string.Equals(azSplitProperties[i++], m_zDeviceTitle)) throw new FormatException();

                // Name and comment are cut to their fixed lengths; semicolons that stood for
                // commas are not changed back.
                m_zDeviceName = Stringx.Left(azSplitProperties[i++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(azSplitProperties[i++], DEVICE_COMMENT_LENGTH);

                // Each failed parse throws, and that ends the parse; settings parsed before the
                // failure are then overwritten by Default.
                if (int.TryParse(azSplitProperties[i++], out int iValueInt)) m_iBrightness = iValueInt; else throw new FormatException();
                if (int.TryParse(azSplitProperties[i++], out iValueInt)) m_iContrast = iValueInt; else throw new FormatException();
                if (int.TryParse(azSplitProperties[i++], out iValueInt)) m_iIntensity = iValueInt; else throw new FormatException();
                if (bool.TryParse(azSplitProperties[i++], out bool nValueBool)) m_nDoInvert = nValueBool; else throw new FormatException();
                if (bool.TryParse(azSplitProperties[i++], out nValueBool)) m_nDoSmoothBypass = nValueBool; else throw new FormatException();
                if (Enumx.ParseIntString(azSplitProperties[i++], out Smooth.ESmoothSize eValueSmoothSize)) m_eSmoothSize = eValueSmoothSize; else throw new FormatException();
                if (int.TryParse(azSplitProperties[i++], out iValueInt)) m_iSmoothStrength = iValueInt; else throw new FormatException();
                if (Enumx.ParseIntString(azSplitProperties[i++], out EMaskFormat eValueMaskFormat)) m_eFileFormat = eValueMaskFormat; else throw new FormatException();
                if (Enumx.ParseIntString(azSplitProperties[i++], out EColorComponent eValueColorComponent)) m_eFileAlpha = eValueColorComponent; else throw new FormatException();
                // The remainder part becomes the filespec; an empty one makes Execute skip saving.
                m_zFilespec = azSplitProperties[i++];

                ValidateProperties();

                return true;
            }
            catch
            {
            }

            // Any failure, including a null string making Split throw, resets the settings to
            // defaults and returns false. Default does not touch the name and comment, so values
            // already taken from the string stay.
            Default();

            return false;
        }

        protected override void ValidateProperties()
        {
            // Brightness and contrast are clamped to -100..100, and intensity to -100..500, so an
            // intensity of 600 becomes 500.
            if (m_iBrightness < -100) m_iBrightness = -100;
            if (m_iBrightness > 100) m_iBrightness = 100;

            if (m_iContrast < -100) m_iContrast = -100;
            if (m_iContrast > 100) m_iContrast = 100;

            if (m_iIntensity < -100) m_iIntensity = -100;
            if (m_iIntensity > 500) m_iIntensity = 500;

            // Only the ends are checked: a negative size becomes Size3x3 and one above Size21x21
            // becomes Size21x21.
            if (m_eSmoothSize < 0) m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            if (m_eSmoothSize > Smooth.ESmoothSize.Size21x21) m_eSmoothSize = Smooth.ESmoothSize.Size21x21;

            if (m_iSmoothStrength < 0) m_iSmoothStrength = 0;
            if (m_iSmoothStrength > 100) m_iSmoothStrength = 100;

            // A negative format becomes PNG_G8 and one past TSmap becomes TSmap.
            if (m_eFileFormat < 0) m_eFileFormat = EMaskFormat.PNG_G8;
            if (m_eFileFormat > EMaskFormat.TSmap) m_eFileFormat = EMaskFormat.TSmap;

            // A negative alpha becomes Grayscale and one past RGB24 becomes RGB24.
            if (m_eFileAlpha < 0) m_eFileAlpha = EColorComponent.Grayscale;
            if (m_eFileAlpha > EColorComponent.RGB24) m_eFileAlpha = EColorComponent.RGB24;
        }
    }
}
