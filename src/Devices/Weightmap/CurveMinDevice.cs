/*
 * Wraps the curve-min weightmap pass as an extractor device that holds its settings, runs them and
 * persists them. Execute passes the settings to CurveMin, optionally applies a Gaussian smooth,
 * recalculates the result's properties and, for the device's own result mask, saves it to Filespec
 * when one is set. Settings arrive through the setters, SetProperties, Copy, the edit dialog, a
 * binary file block or a comma-separated properties string. Of these, ReadBlock, SetProperties,
 * ParsePropertiesString and Edit clamp them through ValidateProperties. ReadBlock must mirror
 * WriteBlock's field order, and ParsePropertiesString must mirror CreatePropertiesString's.
 */
using QUAMERA.HMES.EventLog;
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
using static QUAMERA.HMES.Modifier.Smooth;

namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    class CurveMinDevice : BExtractorDevice, IExtractorDevice
    {
        /// <summary>
        /// Checked by ReadDataBlockNameVersionFields when reading, so a block written under another
        /// name or version is skipped.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesExtractorsCurveMinDevice";
        private const uint FILE_BLOCK_VERSION = 0x0100_0000; // 1.0.0
        /// <summary>
        /// Written into the block's start fields and checked on read; a block whose recorded size
        /// differs is skipped without reading any settings.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 432L;

        private const long FILE_BLOCK_PROPERTIES_LENGTH = 300L;
        private const int FILE_BLOCK_PADDING = 4;

        /// <summary>
        /// Counts the settings that follow the five header fields (identifier, group, title, name,
        /// comment) in the properties string, so a valid string splits into 17 parts.
        /// </summary>
        private const int PROPERTIES_COUNT = 12;

        #region // Fields

        /// <summary>
        /// Clamped to 1..200 by ValidateProperties and passed with the terrain height to the
        /// curve-min extractor.
        /// </summary>
        int m_iCellSize;
        int m_iTerrainHeight;
        int m_iBrightness;
        int m_iContrast;
        int m_iIntensity;
        bool m_nDoInvert;

        /// <summary>
        /// When true, smoothing is skipped whatever the strength; when false, smoothing still runs
        /// only if the strength is above zero.
        /// </summary>
        bool m_nDoSmoothBypass;
        ESmoothSize m_eSmoothSize;
        int m_iSmoothStrength;

        EMaskFormat m_eFileFormat;
        ColorComponents.EColorComponent m_eFileAlpha;
        /// <summary>
        /// Optional; Execute saves the result mask only when this is neither null nor empty.
        /// </summary>
        string? m_zFilespec;

        readonly CurveMin m_cCurveMin = new();
        readonly Smooth m_cSmooth = new();
        #endregion // Fields

        #region // Constructor

        public CurveMinDevice() : base()
        {
            m_eDeviceIdentifier = EBlockIdentifier.DeviceExtractorCurveMin;
            m_eDeviceGroup = EDeviceGroup.Extractor;
            m_zDeviceTitle = Resources.zDevices_Extractors_CurveMinDevice_Title;
            m_zDeviceName = Resources.zDevices_Extractors_CurveMinDevice_Name;
            m_zDeviceComment = Resources.zDevices_Extractors_CurveMinDevice_Title;

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            // Sets the device flags and resource texts first, then Default() so every setting
            // starts from a known value; the comment starts as the same resource as the title.
            m_lMemoryUsed = 1;

            m_nDoesSupportMultiThread = true;
            m_nHasResultMaskA = true;
            m_zResultMaskACaption = "CurveMin Weightmap";

            Default();
        }

        #endregion // Constructor

        #region // Enums & Statics

        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }
        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

        #endregion // Enums & Statics

        #region // Getters & Setters

        public int CellSize
        {
            get { return m_iCellSize; }
            set { m_iCellSize = value; }
        }

        public int TerrainHeight
        {
            get { return m_iTerrainHeight; }
            set { m_iTerrainHeight = value; }
        }

        public int Brightness
        {
            get { return m_iBrightness; }
            set { m_iBrightness = value; }
        }

        public int Contrast
        {
            get { return m_iContrast; }
            set { m_iContrast = value; }
        }

        public int Intensity
        {
            get { return m_iIntensity; }
            set { m_iIntensity = value; }
        }

        public bool DoInvert
        {
            get { return m_nDoInvert; }
            set { m_nDoInvert = value; }
        }

        public bool DoSmoothBypass
        {
            get { return m_nDoSmoothBypass; }
            set { m_nDoSmoothBypass = value; }
        }

        public ESmoothSize SmoothSize
        {
            get { return m_eSmoothSize; }
            set { m_eSmoothSize = value; }
        }

        public int SmoothStrength
        {
            get { return m_iSmoothStrength; }
            set { m_iSmoothStrength = value; }
        }

        public EMaskFormat FileFormat
        {
            get { return m_eFileFormat; }
            set { m_eFileFormat = value; }
        }

        public ColorComponents.EColorComponent FileAlpha
        {
            get { return m_eFileAlpha; }
            set { m_eFileAlpha = value; }
        }

        public string? Filespec
        {
            get { return m_zFilespec; }
            set { m_zFilespec = value; }
        }
        #endregion // Getters & Setters

        #region // Methods - Edit

        /// <summary>
        /// Resets only the twelve settings; identity, name, comment and the datamaps are untouched.
        /// ParsePropertiesString also calls it to undo a partly applied string.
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
            m_eSmoothSize = ESmoothSize.Size3x3;
            m_iSmoothStrength = 0;

            m_eFileFormat = EMaskFormat.TIF_G8;
            m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            m_zFilespec = null;
        }

        /// <summary>
        /// Settings are clamped first so the dialog opens on in-range values; the dialog edits this
        /// instance directly, and the method reports true only when it closes with OK.
        /// </summary>
        public override bool Edit(QUAMERA.HMES.Editor.Viewport.xUCViewportControl cViewportControl)
        {
            ValidateProperties();
            using (var dlgForm = new xformExtractorCurveMin())
            {
                dlgForm.dlgCurveMinDevice = this;
                if (dlgForm.ShowDialog() == DialogResult.OK) { return true; }
            }
            return false;
        }

        #endregion // Methods - Edit

        #region // Methods - Execute

        /// <summary>
        /// Works on the device's own datamap and result mask. If CurveMin rejects the inputs (empty
        /// or different sizes), the result is left unchanged, yet smoothing and CalculateProperties
        /// still run on it.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cCurveMin.Execute(m_cDatamap, m_cResultMaskA, m_iCellSize, m_iTerrainHeight,
                m_iBrightness, m_iContrast, m_iIntensity, m_nDoInvert, cBackgroundWorker);

            if (!m_nDoSmoothBypass && m_iSmoothStrength > 0)
            {
                // Smoothing comes after CurveMin's exposure and invert steps, so it softens the
                // final weights; the edge style extends border cells.
                m_cSmooth.Gaussian(m_cResultMaskA, EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null);
            }
            // Recalculated after the optional smoothing so the stored properties match the mask's
            // final values.
            m_cResultMaskA.CalculateProperties();

            // The stopwatch stops before saving, so the measured time covers only the computation,
            // not the file write.
            m_swStopwatch.Stop();
            if (!String.IsNullOrEmpty(m_zFilespec))
            {
                QUAMERA.HMES.FileFormats.Common.MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA);
            }

            return true;
        }

        /// <summary>
        /// Same pipeline as the parameterless overload, but on caller-supplied maps, and it never
        /// saves to Filespec.
        /// </summary>
        public override bool Execute(Datamap cDatamap, Datamap cDatamapResult, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cCurveMin.Execute(cDatamap, cDatamapResult, m_iCellSize, m_iTerrainHeight,
                m_iBrightness, m_iContrast, m_iIntensity, m_nDoInvert, cBackgroundWorker);

            if (!m_nDoSmoothBypass && m_iSmoothStrength > 0)
            {
                m_cSmooth.Gaussian(cDatamapResult, EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null);
            }
            cDatamapResult.CalculateProperties();

            m_swStopwatch.Stop();
            return true;
        }

        #endregion // Methods - Execute

        #region // Methods - Disk File IO

        /// <summary>
        /// Reads the settings in exactly the order WriteBlock writes them; enums are stored as
        /// 32-bit ints and cast back without checks, then clamped by ValidateProperties at the end.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                // A size mismatch logs a debug event and returns, so the device keeps whatever
                // settings it already had.
                return;
            }
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                // Name or version mismatch is handled the same way: logged and skipped with
                // current settings kept.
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
            m_eSmoothSize = (ESmoothSize)binaryReader.ReadInt32();
            m_iSmoothStrength = binaryReader.ReadInt32();

            m_eFileFormat = (EMaskFormat)binaryReader.ReadInt32();
            // Filespec occupies a fixed 256-length string field, ahead of the alpha setting,
            // unlike the properties string, which puts alpha before it.
            m_zFilespec = Binary.ReadString(binaryReader, 256);
            m_eFileAlpha = (ColorComponents.EColorComponent)binaryReader.ReadInt32();

            // Consumes the padding WriteBlock emits so the end fields are read at the right
            // position.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                // A bad end marker is only logged; the values already read are kept and still
                // validated below.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Any change here, in field order or in widths, must be matched in ReadBlock, and
            // FILE_BLOCK_SIZE must still equal the bytes written.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_iCellSize);
            binaryWriter.Write(m_iTerrainHeight);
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
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        #endregion // Methods - Disk File IO

        /// <summary>
        /// Copies the source's datamap and result-mask references plus all twelve settings. Device
        /// name and comment are not copied, and no validation runs, so out-of-range source values
        /// carry over.
        /// </summary>
        public void Copy(CurveMinDevice cSource)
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
        /// Takes all twelve settings at once and then clamps them, e.g. an intensity of 650 is
        /// stored as 500.
        /// </summary>
        public void SetProperties(int iCellSize, int iTerrainHeight, int iBrightness, int iContrast, int iIntensity, bool nDoInvert,
            bool nDoSmoothBypass, ESmoothSize eSmoothSize, int iSmoothStrength,
            EMaskFormat eFileFormat, ColorComponents.EColorComponent eFileAlpha, string? zFilespec)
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

        #region // Methods - Properties

        /// <summary>
        /// Emits five header fields and then the twelve settings, comma-separated, in the order
        /// ParsePropertiesString expects. Any exception yields an empty string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder cStringBuilder = new();

                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cStringBuilder.Append(',');
                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cStringBuilder.Append(',');
                cStringBuilder.Append(m_zDeviceTitle);
                cStringBuilder.Append(',');
                // Commas in the user-editable name and comment become semicolons so they cannot
                // add fields; the title is written as is.
                cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                cStringBuilder.Append(',');
                cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                cStringBuilder.Append(',');

                cStringBuilder.Append(Convert.ToString(m_iCellSize));
                cStringBuilder.Append(',');
                cStringBuilder.Append(Convert.ToString(m_iTerrainHeight));
                cStringBuilder.Append(',');
                cStringBuilder.Append(Convert.ToString(m_iBrightness));
                cStringBuilder.Append(',');
                cStringBuilder.Append(Convert.ToString(m_iContrast));
                cStringBuilder.Append(',');
                cStringBuilder.Append(Convert.ToString(m_iIntensity));
                cStringBuilder.Append(',');
                // Convert.ToString on a bool gives "True" or "False", which Boolean.TryParse reads
                // back.
                cStringBuilder.Append(Convert.ToString(m_nDoInvert));
                cStringBuilder.Append(',');

                cStringBuilder.Append(Convert.ToString(m_nDoSmoothBypass));
                cStringBuilder.Append(',');
                cStringBuilder.Append(Enumx.ToIntToString(m_eSmoothSize));
                cStringBuilder.Append(',');
                cStringBuilder.Append(Convert.ToString(m_iSmoothStrength));
                cStringBuilder.Append(',');

                cStringBuilder.Append(Enumx.ToIntToString(m_eFileFormat));
                cStringBuilder.Append(',');
                cStringBuilder.Append(Enumx.ToIntToString(m_eFileAlpha));
                cStringBuilder.Append(',');
                // Filespec is last and not escaped; its commas survive only because the parser
                // limits the split to 17 parts.
                cStringBuilder.Append(m_zFilespec);

                return cStringBuilder.ToString();
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Any bad field throws FormatException, which is caught to call Default() and return
        /// false. Name and comment assigned before the failure stay in place.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int i = 0;

                // Splitting into at most 17 parts leaves commas in the last field intact:
                // "...,2,0,C:\maps,a.tif" gives a final element "C:\maps,a.tif". A string with
                // fewer parts is rejected.
                string[] aProperties = zProperties.Split(new[] { ',' }, PROPERTIES_COUNT + 5);
                if (aProperties.Length != PROPERTIES_COUNT + 5) { throw new FormatException(); }


                if (Enumx.ParseIntString(aProperties[i++], out EBlockIdentifier eDeviceIdentifier))
                {
                    // The identifier, group and title must equal this device's own, so a string
                    // from another device type is refused.
                    if (eDeviceIdentifier != m_eDeviceIdentifier) { throw new FormatException(); }
                }
                else { throw new FormatException(); }
                if (Enumx.ParseIntString(aProperties[i++], out EDeviceGroup eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup) { throw new FormatException(); }
                }
                else { throw new FormatException(); }
                if (!String.Equals(aProperties[i++], m_zDeviceTitle)) { throw new FormatException(); }
                // Name and comment are cut to the same maximum lengths used by the file block.
                m_zDeviceName = Stringx.Left(aProperties[i++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(aProperties[i++], DEVICE_COMMENT_LENGTH);

                if (Int32.TryParse(aProperties[i++], out int iCellSize)) { m_iCellSize = iCellSize; }
                else { throw new FormatException(); }
                if (Int32.TryParse(aProperties[i++], out int iTerrainHeight)) { m_iTerrainHeight = iTerrainHeight; }
                else { throw new FormatException(); }
                if (Int32.TryParse(aProperties[i++], out int iBrightness)) { m_iBrightness = iBrightness; }
                else { throw new FormatException(); }
                if (Int32.TryParse(aProperties[i++], out int iContrast)) { m_iContrast = iContrast; }
                else { throw new FormatException(); }
                if (Int32.TryParse(aProperties[i++], out int iIntensity)) { m_iIntensity = iIntensity; }
                else { throw new FormatException(); }
                if (Boolean.TryParse(aProperties[i++], out bool nDoInvert)) { m_nDoInvert = nDoInvert; }
                else { throw new FormatException(); }

                if (Boolean.TryParse(aProperties[i++], out bool nDoSmoothBypass)) { m_nDoSmoothBypass = nDoSmoothBypass; }
                else { throw new FormatException(); }
                if (Enumx.ParseIntString(aProperties[i++], out ESmoothSize eSmoothSize)) { m_eSmoothSize = eSmoothSize; }
                else { throw new FormatException(); }
                if (Int32.TryParse(aProperties[i++], out int iSmoothStrength)) { m_iSmoothStrength = iSmoothStrength; }
                else { throw new FormatException(); }

                if (Enumx.ParseIntString(aProperties[i++], out EMaskFormat eMaskFormat)) { m_eFileFormat = eMaskFormat; }
                else { throw new FormatException(); }
                if (Enumx.ParseIntString(aProperties[i++], out ColorComponents.EColorComponent eFileAlpha)) { m_eFileAlpha = eFileAlpha; }
                else { throw new FormatException(); }
                // Taken verbatim, so an empty last field gives an empty Filespec, which Execute
                // treats as "do not save".
                m_zFilespec = aProperties[i++];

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
        /// Clamps each setting into its range: cell size and terrain height 1..200, brightness and
        /// contrast -100..100, intensity -100..500, smooth strength 0..100. Enum settings are
        /// clamped between their first and last allowed members by numeric order, so this relies on
        /// the enum members being declared in that order.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_iCellSize < 1) { m_iCellSize = 1; }
            if (m_iCellSize > 200) { m_iCellSize = 200; }

            if (m_iTerrainHeight < 1) { m_iTerrainHeight = 1; }
            if (m_iTerrainHeight > 200) { m_iTerrainHeight = 200; }

            if (m_iBrightness < -100) { m_iBrightness = -100; }
            if (m_iBrightness > 100) { m_iBrightness = 100; }

            if (m_iContrast < -100) { m_iContrast = -100; }
            if (m_iContrast > 100) { m_iContrast = 100; }

            if (m_iIntensity < -100) { m_iIntensity = -100; }
            if (m_iIntensity > 500) { m_iIntensity = 500; }

            if (m_eSmoothSize < ESmoothSize.Size3x3) { m_eSmoothSize = ESmoothSize.Size3x3; }
            if (m_eSmoothSize > ESmoothSize.Size21x21) { m_eSmoothSize = ESmoothSize.Size21x21; }
            if (m_iSmoothStrength < 0) { m_iSmoothStrength = 0; }
            if (m_iSmoothStrength > 100) { m_iSmoothStrength = 100; }

            if (m_eFileFormat < EMaskFormat.PNG_G8) { m_eFileFormat = EMaskFormat.PNG_G8; }
            if (m_eFileFormat > EMaskFormat.TSmap) { m_eFileFormat = EMaskFormat.TSmap; }
            if (m_eFileAlpha < ColorComponents.EColorComponent.Grayscale) { m_eFileAlpha = ColorComponents.EColorComponent.Grayscale; }
            if (m_eFileAlpha > ColorComponents.EColorComponent.RGB24) { m_eFileAlpha = ColorComponents.EColorComponent.RGB24; }
        }

        #endregion // Methods - Properties
    }
}
