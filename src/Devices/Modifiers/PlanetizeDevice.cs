/*
 * Wraps the Planetize height-map modifier as an editable, saveable device. Four settings (curve
 * style, curve strength, Gaussian sigma and level) are held in fields and clamped by
 * ValidateProperties after every edit, load or parse. Edit shows a dialog bound to this instance,
 * and both Execute overloads pass the current settings to a shared Planetize object while a
 * stopwatch times the run. The settings are saved two ways: as a fixed-size binary block, where
 * ReadBlock must read fields in exactly the order WriteBlock writes them, and as a comma-separated
 * properties string.
 */
using QUAMERA.HMES.DeviceExecute;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class PlanetizeDevice : BModifierDevice
    {
        #region  Private Constants

        /// <summary>
        /// Block name and version are checked on read, so a block saved under another name or
        /// version is logged and skipped.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersPlanetizeDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        private const long FILE_BLOCK_SIZE = 0xA0L;
        /// <summary>
        /// FILE_BLOCK_SIZE (0xA0, or 160 bytes) is passed to the start-field helpers on both read
        /// and write, so any field added to the block must keep the total at this size, for example
        /// by shrinking FILE_BLOCK_PADDING.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 0x14L;
        private const int FILE_BLOCK_PADDING = 12;
        /// <summary>
        /// ParsePropertiesString expects PROPERTIES_COUNT + 4 = 9 comma-separated fields, matching
        /// the nine values that CreatePropertiesString writes.
        /// </summary>
        private const int PROPERTIES_COUNT = 5;

        #endregion Private Constants

        #region  Private Variables

        /// <summary>
        /// Single Planetize instance reused by both Execute overloads; its IsClipping result is
        /// read back after the datamap overload runs.
        /// </summary>
        private Planetize m_cPlanetize = new Planetize();
        private Planetize.ECurveStyle m_eCurveStyle;
        private float m_fCurveStrength;
        private float m_fGaussianSigma;
        private float m_fLevel;
        /// <summary>
        /// Saved in the file block. While false, Edit resets the level to the datamap's low value
        /// before showing the dialog; it turns true only when the dialog is accepted with OK.
        /// </summary>
        private bool m_nArePropertiesEdited;

        #endregion Private Variables

        #region  Creator and Destructor

        /// <summary>
        /// Sets the identity, grouping and capability fields, then calls Default so the settings
        /// start from the same values a failed parse falls back to.
        /// </summary>
        public PlanetizeDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.ModifierPlanetize;
            m_eDeviceIdentifier = QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierPlanetize;
            m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_PlanetizeDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_PlanetizeDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_PlanetizeDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_lMemoryUsed = 1;
            m_nDoesSupportMultiThread = true;

            Default();
        }

        #endregion Creator and Destructor

        #region  Public Properties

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

        public Planetize.ECurveStyle CurveStyle
        {
            get
            {
                return m_eCurveStyle;
            }

            set
            {
                m_eCurveStyle = value;
            }
        }

        public float CurveStrength
        {
            get
            {
                return m_fCurveStrength;
            }

            set
            {
                m_fCurveStrength = value;
            }
        }

        public float GaussianSigma
        {
            get
            {
                return m_fGaussianSigma;
            }

            set
            {
                m_fGaussianSigma = value;
            }
        }

        public float Level
        {
            get
            {
                return m_fLevel;
            }

            set
            {
                m_fLevel = value;
            }
        }

        #endregion Public Properties

        #region   Public Methods

        /// <summary>
        /// Resets the stopwatch and settings to Gaussian, strength 0, sigma 2 and level 0, then
        /// moves the level to the datamap's low value when a non-empty datamap is attached. Name,
        /// comment and the edited flag are left unchanged.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            m_eCurveStyle = Planetize.ECurveStyle.Gaussian;
            m_fCurveStrength = 0;
            m_fGaussianSigma = 2;
            m_fLevel = 0;

            if (!Datamap.IsNullOrEmpty(m_cDatamap))
            {
                m_fLevel = m_cDatamap.Low;
            }
        }

        /// <summary>
        /// Clamps the settings first, so the dialog opens with values inside the ValidateProperties
        /// ranges. When m_nDoSkipEdit is set, it returns true without showing anything.
        /// </summary>
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            ValidateProperties();

            if (m_nDoSkipEdit)
            {
                return true;
            }

            // Before the first accepted edit, the level starts at the datamap's lowest value
            // instead of any earlier default.
            if (!m_nArePropertiesEdited)
            {
                m_fLevel = m_cDatamap.Low;
            }

            // The form gets this device and the viewport control, and edits the settings through
            // them. Only the OK result marks the properties as edited and reports success; any
            // other result returns false.
            using (xformModifierPlanetize cForm = new xformModifierPlanetize())
            {
                cForm.dlgPlanetizeDevice = this;
                cForm.dlgEditorViewportControl = cViewportControl;

                if (cForm.ShowDialog() == DialogResult.OK)
                {
                    m_nArePropertiesEdited = true;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Runs on the device's own datamap. Unlike the overload below, it does not update
        /// m_nIsClipping from the run.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start, so the elapsed time covers only this run.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            var nReturnValue = m_cPlanetize.Execute(m_cDatamap, m_eCurveStyle, m_fCurveStrength, m_fGaussianSigma, m_fLevel, cBackgroundWorker);

            m_swStopwatch.Stop();

            return nReturnValue;
        }

        /// <summary>
        /// Runs on the caller's datamap with the device's current settings, then copies Planetize's
        /// clipping result into m_nIsClipping.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            var nReturnValue = m_cPlanetize.Execute(cDatamap, m_eCurveStyle, m_fCurveStrength, m_fGaussianSigma, m_fLevel, cBackgroundWorker);
            m_nIsClipping = m_cPlanetize.IsClipping;

            m_swStopwatch.Stop();

            return nReturnValue;
        }

        /// <summary>
        /// Field order must mirror WriteBlock exactly: name, comment, curve style as Int32, three
        /// singles, the edited flag, then 12 padding bytes.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // If the stored block size differs from FILE_BLOCK_SIZE, the block is logged at debug
            // level and skipped, and the current settings stay in place.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_eCurveStyle = (Planetize.ECurveStyle)binaryReader.ReadInt32();
            m_fCurveStrength = binaryReader.ReadSingle();
            m_fGaussianSigma = binaryReader.ReadSingle();
            m_fLevel = binaryReader.ReadSingle();
            m_nArePropertiesEdited = Binary.ReadBool(binaryReader);

            // Reads and discards the padding so the reader sits at the end fields.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // An end-field failure is only logged. The values already read are kept and then
            // clamped below.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps whatever was read, so an out-of-range stored style or value comes back inside
            // the allowed ranges.
            ValidateProperties();
        }

        /// <summary>
        /// Writes the start fields, then name and version, then the same fields in the same order
        /// ReadBlock expects.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write((int)m_eCurveStyle);
            binaryWriter.Write(m_fCurveStrength);
            binaryWriter.Write(m_fGaussianSigma);
            binaryWriter.Write(m_fLevel);
            Binary.WriteBool(binaryWriter, m_nArePropertiesEdited);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Copies the colorset and datamap fields and the four settings from the source. The name,
        /// comment and edited flag are not copied.
        /// </summary>
        public void Copy(PlanetizeDevice cSource)
        {
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;
            m_eCurveStyle = cSource.CurveStyle;
            m_fCurveStrength = cSource.CurveStrength;
            m_fGaussianSigma = cSource.GaussianSigma;
            m_fLevel = cSource.Level;
        }

        /// <summary>
        /// Sets all four settings and clamps them together, so values passed out of range are
        /// adjusted rather than rejected.
        /// </summary>
        public void SetProperties(Planetize.ECurveStyle eCurveStyle, float fCurveStrength, float fGaussianSigma, float fLevel)
        {
            m_eCurveStyle = eCurveStyle;
            m_fCurveStrength = fCurveStrength;
            m_fGaussianSigma = fGaussianSigma;
            m_fLevel = fLevel;

            ValidateProperties();
        }

        #endregion Public Methods

        #region  Protected Methods

        /// <summary>
        /// Builds nine comma-separated fields: identifier and group as integers, title, name,
        /// comment, curve style as an integer, then the three floats. Any exception yields an empty
        /// string.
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

                // Commas in the name and comment become semicolons, so splitting on commas still
                // yields exactly nine fields.
                cProperties.Append(m_zDeviceName?.Replace(',', ';'));
                cProperties.Append(",");

                cProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                cProperties.Append(",");

                cProperties.Append(Enumx.ToIntToString(m_eCurveStyle));
                cProperties.Append(",");

                // G9 with the invariant culture gives floats enough digits to parse back to the
                // same value, with a dot as the separator. For example, 0.1f becomes
                // "0.100000001".
                cProperties.Append(m_fCurveStrength.ToString("G9", CultureInfo.InvariantCulture));
                cProperties.Append(",");

                cProperties.Append(m_fGaussianSigma.ToString("G9", CultureInfo.InvariantCulture));
                cProperties.Append(",");

                cProperties.Append(m_fLevel.ToString("G9", CultureInfo.InvariantCulture));

                return cProperties.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the fields in the order CreatePropertiesString writes them. Any mismatch or parse
        /// failure, including a null string, which makes Split throw, ends in the catch block:
        /// Default() runs and the result is false.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                var nIndex = 0;

                var sSplit = zProperties.Split(',');
                // The count check runs before any field is read, so a name containing a raw comma
                // leaves ten fields and the whole string is rejected.
                if (sSplit.Length != PROPERTIES_COUNT + 4)
                {
                    throw new FormatException();
                }

                // Identifier, group and title must match this device's own values, so a string
                // built by another device type is rejected before any setting changes.
                if (Enumx.ParseIntString(sSplit[nIndex++], out QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier eParseIdentifier))
                {
                    if (eParseIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString(sSplit[nIndex++], out BDevice.EDeviceGroup eParseGroup))
                {
                    if (eParseGroup != m_eDeviceGroup)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                if (!string.Equals(sSplit[nIndex++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                // Name and comment are cut to the binary field lengths with Left. They are
                // assigned before the later checks, and Default does not restore them, so they
                // keep the parsed text even if a later field fails.
                m_zDeviceName = sSplit[nIndex++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = sSplit[nIndex++].Left(DEVICE_COMMENT_LENGTH);

                if (Enumx.ParseIntString(sSplit[nIndex++], out Planetize.ECurveStyle eParseCurveStyle))
                {
                    m_eCurveStyle = eParseCurveStyle;
                }
                else
                {
                    throw new FormatException();
                }

                if (float.TryParse(sSplit[nIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fParseFloat))
                {
                    m_fCurveStrength = fParseFloat;
                }
                else
                {
                    throw new FormatException();
                }

                if (float.TryParse(sSplit[nIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fParseFloat))
                {
                    m_fGaussianSigma = fParseFloat;
                }
                else
                {
                    throw new FormatException();
                }

                if (float.TryParse(sSplit[nIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fParseFloat))
                {
                    m_fLevel = fParseFloat;
                }
                else
                {
                    throw new FormatException();
                }

                // Parsed numbers are clamped rather than rejected, so a strength of 250 is
                // accepted and stored as 100.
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
        /// Clamps every setting into its range: curve style 0 to 3, strength 0 to 100, sigma 0.25
        /// to 10, and level 0 to 100.
        /// </summary>
        protected override void ValidateProperties()
        {
            // A negative style becomes Gaussian, and anything above 3 becomes RadialInvert. For
            // example, a stored 7 loads as RadialInvert.
            if ((int)m_eCurveStyle < 0)
            {
                m_eCurveStyle = Planetize.ECurveStyle.Gaussian;
            }

            if ((int)m_eCurveStyle > 3)
            {
                m_eCurveStyle = Planetize.ECurveStyle.RadialInvert;
            }

            if (m_fCurveStrength < 0)
            {
                m_fCurveStrength = 0;
            }

            if (m_fCurveStrength > 100)
            {
                m_fCurveStrength = 100;
            }

            // Sigma is kept at 0.25 or more, so a stored 0 or 0.1 becomes 0.25.
            if (m_fGaussianSigma < 0.25f)
            {
                m_fGaussianSigma = 0.25f;
            }

            if (m_fGaussianSigma > 10)
            {
                m_fGaussianSigma = 10;
            }

            // Level is clamped to 0 through 100 here, including a value that Default or Edit took
            // from the datamap's low value.
            if (m_fLevel < 0)
            {
                m_fLevel = 0;
            }

            if (m_fLevel > 100)
            {
                m_fLevel = 100;
            }
        }

        #endregion Protected Methods
    }
}
