/*
 * Wraps the Modifier.Beach operation as a device. It holds nine beach settings, runs them over a
 * datamap and keeps the resulting beach mask. The settings are saved and loaded as a fixed-size
 * binary block (WriteBlock/ReadBlock) and as a comma-separated text line
 * (CreatePropertiesString/ParsePropertiesString), and each pair must keep the same field order.
 * ReadBlock, ParsePropertiesString, SetProperties and Edit clamp the settings through
 * ValidateProperties. Both Execute overloads time the run with the inherited stopwatch and then
 * call SaveMask, which writes the mask to disk only when DoSaveMask is set.
 */
using System;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class BeachDevice : BModifierDevice, IModifierDevice, IDevice
    {
        private const string FILE_BLOCK_NAME = "DevicesModifiersBeachDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Both block start calls pass this size, and the constructor copies it into
        /// m_lFileBlockSizeInBytes. When ReadDataBlockStartFields rejects it, ReadBlock only logs
        /// the skip and assigns no settings.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 416;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 288;
        /// <summary>
        /// Zero padding bytes are read and written after the mask filespec. Adding a field to the
        /// block would change what this and FILE_BLOCK_SIZE must hold.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0;
        /// <summary>
        /// ParsePropertiesString adds the five header fields to this count. Adding a setting to the
        /// text form means raising it as well.
        /// </summary>
        private const int PROPERTIES_COUNT = 9;
        /// <summary>
        /// ValidateProperties clamps bottom and top each to 0..100 on their own, so nothing there
        /// makes bottom lower than top.
        /// </summary>
        private float m_fBeachBottom;
        private float m_fBeachTop;
        private int m_iBeachFeather;
        /// <summary>
        /// Clamped to -10..10, unlike the other settings, which are clamped to 0..100, or 1..256
        /// for the smooth size.
        /// </summary>
        private float m_fBeachOffset;
        private int m_iBeachSmoothSize;
        private int m_iBeachSmoothStrength;
        private bool m_nDoSaveMask;
        private FileFormats.Common.EMaskFormat m_eMaskFormat;
        /// <summary>
        /// Written with a fixed width of 256 in the binary block. In the text form it is the last
        /// field, so commas inside it survive the split.
        /// </summary>
        private string m_zMaskFilespec;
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
        public float BeachBottom
        {
            get { return m_fBeachBottom; }
            set { m_fBeachBottom = value; }
        }
        public float BeachTop
        {
            get { return m_fBeachTop; }
            set { m_fBeachTop = value; }
        }
        public int BeachFeather
        {
            get { return m_iBeachFeather; }
            set { m_iBeachFeather = value; }
        }
        public float BeachOffset
        {
            get { return m_fBeachOffset; }
            set { m_fBeachOffset = value; }
        }
        public int BeachSmoothSize
        {
            get { return m_iBeachSmoothSize; }
            set { m_iBeachSmoothSize = value; }
        }
        public int BeachSmoothStrength
        {
            get { return m_iBeachSmoothStrength; }
            set { m_iBeachSmoothStrength = value; }
        }
        public bool DoSaveMask
        {
            get { return m_nDoSaveMask; }
            set { m_nDoSaveMask = value; }
        }
        public FileFormats.Common.EMaskFormat MaskFileFormat
        {
            get { return m_eMaskFormat; }
            set { m_eMaskFormat = value; }
        }
        public string MaskFilespec
        {
            get { return m_zMaskFilespec; }
            set { m_zMaskFilespec = value; }
        }
        /// <summary>
        /// m_cBeach performs the modification, and m_cBeachMask receives the mask it produces. Both
        /// Execute overloads write into this same mask object.
        /// </summary>
        private Modifier.Beach m_cBeach = new Modifier.Beach();
        private Datamap m_cBeachMask = new Datamap();
        public Datamap BeachMask
        {
            get { return m_cBeachMask; }
        }
        /// <summary>
        /// Returns the very object that BeachMask returns. The constructor sets m_nHasResultMaskA
        /// so the result mask is offered under the caption "Beach Mask".
        /// </summary>
        public override Datamap ResultMaskA
        {
            get { return m_cBeachMask; }
        }
        public BeachDevice()
        {
            // The identifier, group and title set here are what ParsePropertiesString compares
            // against, so a properties line from another device type is rejected.
            m_eDeviceType = DeviceExecute.DeviceManager.EDeviceType.ModifierBeach;
            m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierBeach;
            m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;
            m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_BeachDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Modifiers_BeachDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Modifiers_BeachDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_lMemoryUsed = 2;
            m_nDoesSupportMultiThread = true;
            m_nHasResultMaskA = true;
            m_zResultMaskACaption = "Beach Mask";
            // Called last so that a new device starts with the default settings and a reset
            // stopwatch.
            Default();
        }
        public override void Default()
        {
            m_swStopwatch.Reset();
            // Defaults are bottom 40, top 50, feather 0, offset 0, smooth size 10 and strength
            // 100, all inside the ranges ValidateProperties enforces.
            m_fBeachBottom = 40.0f;
            m_fBeachTop = 50.0f;
            m_iBeachFeather = 0;
            m_fBeachOffset = 0.0f;
            m_iBeachSmoothSize = 10;
            m_iBeachSmoothStrength = 100;
            m_nDoSaveMask = false;
            m_eMaskFormat = Settings.File.DefaultMaskFileFormat;
            // The name is appended straight to the string DocumentsFolder returns, with no
            // separator inserted here.
            m_zMaskFilespec = Platform.Folders.DocumentsFolder() + "Beach Mask";
            // The mask is released only if it is valid, so a device that never ran skips the call.
            if (m_cBeachMask.IsValid) m_cBeachMask.Release();
        }
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // Clamping first means the dialog opens on in-range values even if fields were set
            // directly.
            ValidateProperties();
            // When editing is skipped, the call reports success without showing the dialog.
            if (m_nDoSkipEdit)
            {
                return true;
            }
            else
            {
                using (xformModifierBeach fForm = new xformModifierBeach())
                {
                    // The dialog receives this device itself, along with the viewport control. The
                    // result is true only when the dialog closes with OK.
                    fForm.dlgBeachDevice = this;
                    fForm.dlgEditorViewportControl = cViewportControl;
                    if (fForm.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the inherited m_cDatamap. The overload below takes the datamap from the caller
        /// instead.
        /// </summary>
        public override bool Execute(System.ComponentModel.BackgroundWorker? cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            bool nResult = m_cBeach.Execute(m_cDatamap, m_cBeachMask, m_fBeachBottom, m_fBeachTop, m_iBeachFeather, m_fBeachOffset, m_iBeachSmoothSize, m_iBeachSmoothStrength, cBackgroundWorker);
            // The stopwatch stops before SaveMask, so the measured time excludes writing the mask
            // file.
            m_swStopwatch.Stop();
            // SaveMask is called whatever nResult is. It still writes only if DoSaveMask is set
            // and the mask is not empty.
            SaveMask();
            return nResult;
        }
        public override bool Execute(Datamap cDatamap, System.ComponentModel.BackgroundWorker? cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            bool nResult = m_cBeach.Execute(cDatamap, m_cBeachMask, m_fBeachBottom, m_fBeachTop, m_iBeachFeather, m_fBeachOffset, m_iBeachSmoothSize, m_iBeachSmoothStrength, cBackgroundWorker);
            m_swStopwatch.Stop();
            SaveMask();
            return nResult;
        }
        public override void ReadBlock(System.IO.BinaryReader cBinaryReader)
        {
            // Each failure branch logs and returns, leaving every setting as it was. A failed
            // end-field check, though, keeps the values already read.
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(cBinaryReader, FILE_BLOCK_SIZE))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
            }
            else if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(cBinaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
            }
            else
            {
                // The read order must match WriteBlock exactly: name, comment, bottom, top,
                // feather, offset, smooth size, strength, save flag, format as an Int32, then the
                // 256-wide filespec.
                m_zDeviceName = FileIO.Binary.ReadString(cBinaryReader, DEVICE_NAME_LENGTH);
                m_zDeviceComment = FileIO.Binary.ReadString(cBinaryReader, DEVICE_COMMENT_LENGTH);
                m_fBeachBottom = cBinaryReader.ReadSingle();
                m_fBeachTop = cBinaryReader.ReadSingle();
                m_iBeachFeather = cBinaryReader.ReadInt32();
                m_fBeachOffset = cBinaryReader.ReadSingle();
                m_iBeachSmoothSize = cBinaryReader.ReadInt32();
                m_iBeachSmoothStrength = cBinaryReader.ReadInt32();
                m_nDoSaveMask = FileIO.Binary.ReadBool(cBinaryReader);
                // The integer is cast to the enum without a range check.
                m_eMaskFormat = (FileFormats.Common.EMaskFormat)cBinaryReader.ReadInt32();
                m_zMaskFilespec = FileIO.Binary.ReadString(cBinaryReader, 256);
                cBinaryReader.ReadBytes(FILE_BLOCK_PADDING);
                if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(cBinaryReader))
                {
                    EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
                }
                // Clamps values read from the file. This also runs when ReadDataBlockEndFields has
                // failed.
                ValidateProperties();
            }
        }
        public override void WriteBlock(System.IO.BinaryWriter cBinaryWriter)
        {
            // Mirrors ReadBlock field for field. Reordering either method breaks reading blocks
            // written by the other.
            FileFormats.Hmes.Common.WriteDataBlockStartFields(cBinaryWriter, FILE_BLOCK_SIZE);
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(cBinaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            FileIO.Binary.WriteString(cBinaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(cBinaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            cBinaryWriter.Write(m_fBeachBottom);
            cBinaryWriter.Write(m_fBeachTop);
            cBinaryWriter.Write(m_iBeachFeather);
            cBinaryWriter.Write(m_fBeachOffset);
            cBinaryWriter.Write(m_iBeachSmoothSize);
            cBinaryWriter.Write(m_iBeachSmoothStrength);
            FileIO.Binary.WriteBool(cBinaryWriter, m_nDoSaveMask);
            cBinaryWriter.Write((int)m_eMaskFormat);
            FileIO.Binary.WriteString(cBinaryWriter, m_zMaskFilespec, 256);
            FileIO.Binary.WritePadding(cBinaryWriter, FILE_BLOCK_PADDING);
            FileFormats.Hmes.Common.WriteDataBlockEndFields(cBinaryWriter);
        }
        /// <summary>
        /// Copies the Datamap and Colorset from the source's properties, plus the nine settings.
        /// The name, comment and beach mask are not copied, and nothing is clamped here.
        /// </summary>
        public void Copy(BeachDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
            m_fBeachBottom = cSource.BeachBottom;
            m_fBeachTop = cSource.BeachTop;
            m_iBeachFeather = cSource.BeachFeather;
            m_fBeachOffset = cSource.BeachOffset;
            m_iBeachSmoothSize = cSource.BeachSmoothSize;
            m_iBeachSmoothStrength = cSource.BeachSmoothStrength;
            m_nDoSaveMask = cSource.DoSaveMask;
            m_eMaskFormat = cSource.MaskFileFormat;
            m_zMaskFilespec = cSource.MaskFilespec;
        }
        public void SetProperties(
            float fBeachBottom, float fBeachTop, int iBeachFeather, float fBeachOffset,
            int iBeachSmoothSize, int iBeachSmoothStrength,
            bool nDoSaveMask, FileFormats.Common.EMaskFormat eMaskFileFormat, string zMaskFilespec)
        {
            // Values are stored as given and then clamped. For example, an offset of 12.5 becomes
            // 10 and a smooth size of 0 becomes 1.
            m_fBeachBottom = fBeachBottom;
            m_fBeachTop = fBeachTop;
            m_iBeachFeather = iBeachFeather;
            m_fBeachOffset = fBeachOffset;
            m_iBeachSmoothSize = iBeachSmoothSize;
            m_iBeachSmoothStrength = iBeachSmoothStrength;
            m_nDoSaveMask = nDoSaveMask;
            m_eMaskFormat = eMaskFileFormat;
            m_zMaskFilespec = zMaskFilespec;
            ValidateProperties();
        }
        public void SaveMask()
        {
            // The overload below repeats this check, so calling it directly with DoSaveMask off
            // writes nothing either.
            if (!m_nDoSaveMask) return;
            SaveMask(m_eMaskFormat, m_zMaskFilespec);
        }
        public void SaveMask(FileFormats.Common.EMaskFormat eMaskFileFormat, string zMaskFilespec)
        {
            if (!m_nDoSaveMask) return;
            // Nothing is saved when the filespec is null or empty, or when the mask has no data.
            if (!String.IsNullOrEmpty(zMaskFilespec) && Datamap.IsNullOrEmpty(m_cBeachMask) == false)
            {
                FileFormats.Common.MaskSave(zMaskFilespec, eMaskFileFormat, m_cBeachMask);
            }
        }
        /// <summary>
        /// Builds 14 comma-separated fields. With the defaults, the settings part reads
        /// "40,50,0,0,10,100,False," followed by the format number and the filespec. Any exception
        /// yields an empty string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                System.Text.StringBuilder cSB = new System.Text.StringBuilder();
                cSB.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cSB.Append(',');
                cSB.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cSB.Append(',');
                cSB.Append(m_zDeviceTitle);
                cSB.Append(',');
                // Commas in the name and comment become semicolons, so they cannot add fields. The
                // title is written as it stands.
                cSB.Append(m_zDeviceName?.Replace(',', ';'));
                cSB.Append(',');
                cSB.Append(m_zDeviceComment?.Replace(',', ';'));
                cSB.Append(',');
                // "G9" gives enough digits for a float to round-trip through Single.TryParse.
                // Formatting and parsing both use the invariant culture.
                cSB.Append(m_fBeachBottom.ToString("G9", System.Globalization.CultureInfo.InvariantCulture));
                cSB.Append(',');
                cSB.Append(m_fBeachTop.ToString("G9", System.Globalization.CultureInfo.InvariantCulture));
                cSB.Append(',');
                cSB.Append(Convert.ToString(m_iBeachFeather));
                cSB.Append(',');
                cSB.Append(m_fBeachOffset.ToString("G9", System.Globalization.CultureInfo.InvariantCulture));
                cSB.Append(',');
                cSB.Append(Convert.ToString(m_iBeachSmoothSize));
                cSB.Append(',');
                cSB.Append(Convert.ToString(m_iBeachSmoothStrength));
                cSB.Append(',');
                // Convert.ToString gives "True" or "False" here, and Boolean.TryParse reads both
                // back.
                cSB.Append(Convert.ToString(m_nDoSaveMask));
                cSB.Append(',');
                cSB.Append(Enumx.ToIntToString(m_eMaskFormat));
                cSB.Append(',');
                // Not escaped. Because this is the last field, the split limit in
                // ParsePropertiesString keeps any commas inside it.
                cSB.Append(m_zMaskFilespec);
                return cSB.ToString();
            }
            catch
            {
                return String.Empty;
            }
        }
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int nIndex = 0;
                string[] zValues = zProperties.Split(new[] { ',' }, PROPERTIES_COUNT + 5);
                // The five header fields (identifier, group, title, name, comment) come before the
                // nine settings, so exactly 14 comma-separated parts are expected. The split stops
                // at 14, so a comma inside the mask filespec, the last part, stays in it.
                if (zValues.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }
                else
                {
                    // The identifier, group and title must match this device's own. Otherwise a
                    // FormatException leads to the catch below.
                    if (Enumx.ParseIntString(zValues[nIndex++], out FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier)) { if (eDeviceIdentifier != m_eDeviceIdentifier) { throw new FormatException(); } } else { throw new FormatException(); }
                    if (Enumx.ParseIntString(zValues[nIndex++], out BDevice.EDeviceGroup eDeviceGroup)) { if (eDeviceGroup != m_eDeviceGroup) { throw new FormatException(); } } else { throw new FormatException(); }
                    if (!String.Equals(zValues[nIndex++], m_zDeviceTitle)) { throw new FormatException(); }
                    // The name and comment are truncated to their binary-block lengths with
                    // Stringx.Left.
                    m_zDeviceName = Stringx.Left(zValues[nIndex++], DEVICE_NAME_LENGTH);
                    m_zDeviceComment = Stringx.Left(zValues[nIndex++], DEVICE_COMMENT_LENGTH);
                    // Floats are parsed in the invariant culture to match the "G9" formatting,
                    // while the three integers use Int32.TryParse's default culture.
                    if (Single.TryParse(zValues[nIndex++], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out float fBeachBottom)) { m_fBeachBottom = fBeachBottom; } else { throw new FormatException(); }
                    if (Single.TryParse(zValues[nIndex++], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out float fBeachTop)) { m_fBeachTop = fBeachTop; } else { throw new FormatException(); }
                    if (Int32.TryParse(zValues[nIndex++], out int iBeachFeather)) { m_iBeachFeather = iBeachFeather; } else { throw new FormatException(); }
                    if (Single.TryParse(zValues[nIndex++], System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out float fBeachOffset)) { m_fBeachOffset = fBeachOffset; } else { throw new FormatException(); }
                    if (Int32.TryParse(zValues[nIndex++], out int iBeachSmoothSize)) { m_iBeachSmoothSize = iBeachSmoothSize; } else { throw new FormatException(); }
                    if (Int32.TryParse(zValues[nIndex++], out int iBeachSmoothStrength)) { m_iBeachSmoothStrength = iBeachSmoothStrength; } else { throw new FormatException(); }
                    if (Boolean.TryParse(zValues[nIndex++], out bool nDoSaveMask)) { m_nDoSaveMask = nDoSaveMask; } else { throw new FormatException(); }
                    if (Enumx.ParseIntString(zValues[nIndex++], out FileFormats.Common.EMaskFormat eMaskFormat)) { m_eMaskFormat = eMaskFormat; } else { throw new FormatException(); }
                    m_zMaskFilespec = zValues[nIndex++];
                    ValidateProperties();
                    return true;
                }
            }
            catch
            {
                // Any failure resets the settings to their defaults. Default does not touch the
                // device name or comment, so those keep any values assigned before the failure.
                Default();
                return false;
            }
        }
        protected override void ValidateProperties()
        {
            // Each bound is applied independently. A NaN float fails both comparisons and is left
            // unchanged.
            if (m_fBeachBottom < 0.0f) m_fBeachBottom = 0.0f;
            if (m_fBeachBottom > 100.0f) m_fBeachBottom = 100.0f;
            if (m_fBeachTop < 0.0f) m_fBeachTop = 0.0f;
            if (m_fBeachTop > 100.0f) m_fBeachTop = 100.0f;
            if (m_iBeachFeather < 0) m_iBeachFeather = 0;
            if (m_iBeachFeather > 100) m_iBeachFeather = 100;
            if (m_fBeachOffset < -10.0f) m_fBeachOffset = -10.0f;
            if (m_fBeachOffset > 10.0f) m_fBeachOffset = 10.0f;
            // The smooth size is kept at 1 or more. For example, 0 becomes 1 and 300 becomes 256.
            if (m_iBeachSmoothSize < 1) m_iBeachSmoothSize = 1;
            if (m_iBeachSmoothSize > 256) m_iBeachSmoothSize = 256;
            if (m_iBeachSmoothStrength < 0) m_iBeachSmoothStrength = 0;
            if (m_iBeachSmoothStrength > 100) m_iBeachSmoothStrength = 100;
        }
    }
}
