/*
 * Holds three float settings (find, variance, replace), keeps them within 0–100, and hands them
 * with a datamap to a Modifier.Replace worker that does the actual replacement. The settings come
 * from the edit dialog, from a fixed-size binary file block, from another instance via Copy, or
 * from a comma-separated properties string. ReadBlock and ParsePropertiesString both end by
 * clamping the values, and Edit clamps them before the dialog opens. Both Execute overloads time
 * the worker run with the inherited stopwatch, which Default also resets.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static QUAMERA.HMES.EventLog.DataLog;
using Resources = QUAMERA.HMES.Properties.Resources;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Modifier device whose own logic is storing, persisting and range-checking settings; the
    /// per-cell work is delegated to m_cReplace.
    /// </summary>
    internal class ReplaceDevice : BModifierDevice, IModifierDevice
    {
        private const string FILE_BLOCK_NAME = "DevicesModifiersReplaceDevice";
        private const uint FILE_BLOCK_VERSION = 0x1000000;
        /// <summary>
        /// Total block size, passed to the start-field check on read and written on save, so
        /// ReadBlock rejects blocks of any other size.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144;
        /// <summary>
        /// Three 4-byte floats: find, variance and replace.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 12;
        /// <summary>
        /// Bytes written after the three floats; ReadBlock skips the same 4 bytes to stay aligned
        /// with the end fields.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 4;
        /// <summary>
        /// Number of value fields in the properties string, which follow five header fields.
        /// </summary>
        private const int PROPERTIES_COUNT = 3;
        #region Data Members
        private float m_fFind = 0.0f;
        private float m_fVariance = 0.0f;
        private float m_fReplace = 0.0f;
        /// <summary>
        /// One worker instance, created with the device and reused by every Execute call.
        /// </summary>
        private Modifier.Replace m_cReplace = new Modifier.Replace();
        #endregion Data Members
        #region Methods
        public ReplaceDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.ModifierReplace;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierReplace;
            m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_ReplaceDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_ReplaceDevice_Name;
            // The comment starts out as the title text until a file block or properties string
            // overwrites it.
            m_zDeviceComment = Resources.zDevices_Modifiers_ReplaceDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            // Sets the three values to 0 so a new device starts from the same state as a reset
            // one.
            Default();
        }
        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }
        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }
        /// <summary>
        /// These setters do not clamp; out-of-range values stay until ValidateProperties next runs.
        /// </summary>
        public float Find { get { return m_fFind; } set { m_fFind = value; } }
        public float Variance { get { return m_fVariance; } set { m_fVariance = value; } }
        public float Replace { get { return m_fReplace; } set { m_fReplace = value; } }
        override public void Default()
        {
            m_swStopwatch.Reset();
            m_fFind = 0.0f;
            m_fVariance = 0.0f;
            m_fReplace = 0.0f;
        }
        override public bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps first so the dialog is shown in-range values; when m_nDoSkipEdit is set the
            // method returns true without showing anything.
            ValidateProperties();
            if (m_nDoSkipEdit) return true;
            using (xformModifierReplace xform = new xformModifierReplace())
            {
                xform.dlgReplaceDevice = this;
                // A cancelled dialog makes Edit return false; OK or skip returns true.
                if (xform.ShowDialog() != DialogResult.OK) return false;
            }
            return true;
        }
        override public bool Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            // Runs on the device's own m_cDatamap and returns the worker's result unchanged; the
            // stopwatch is only stopped if the worker returns normally.
            bool Result = m_cReplace.Execute(m_cDatamap, m_fFind, m_fVariance, m_fReplace, cBackgroundWorker);
            m_swStopwatch.Stop();
            return Result;
        }
        override public bool Execute(Datamap cDatamap, System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            // Same as the other overload but on the caller's datamap, leaving m_cDatamap
            // untouched.
            bool Result = m_cReplace.Execute(cDatamap, m_fFind, m_fVariance, m_fReplace, cBackgroundWorker);
            m_swStopwatch.Stop();
            return Result;
        }
        override public void ReadBlock(BinaryReader binaryReader)
        {
            // On a size or name/version mismatch the method logs and returns early, leaving the
            // current settings as they were.
            if (!Common.ReadDataBlockStartFields(binaryReader, FileBlockSize))
            {
                DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }
            // Field order here must match WriteBlock exactly: name, comment, find, variance,
            // replace, padding.
            m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_fFind = binaryReader.ReadSingle();
            m_fVariance = binaryReader.ReadSingle();
            m_fReplace=binaryReader.ReadSingle();
            binaryReader.ReadBytes(4);
            // A bad end marker is only logged; the values already read are kept and still clamped
            // below.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            ValidateProperties();
        }
        override public void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_fFind);
            binaryWriter.Write(m_fVariance);
            binaryWriter.Write(m_fReplace);
            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
            Common.WriteDataBlockEndFields(binaryWriter);
        }
        /// <summary>
        /// Copies the colorset and datamap references and the three values; name, comment and
        /// stopwatch are not copied, and nothing is clamped here.
        /// </summary>
        public void Copy(ReplaceDevice cSource)
        {
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;
            m_fFind = cSource.Find;
            m_fVariance = cSource.Variance;
            m_fReplace = cSource.Replace;
        }
        override protected string CreatePropertiesString()
        {
            try
            {
                // Any exception while building the string yields an empty string instead.
                StringBuilder cString = new StringBuilder();
                cString.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cString.Append(",");
                cString.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cString.Append(",");
                cString.Append(m_zDeviceTitle);
                cString.Append(",");
                // Commas become semicolons so the name cannot add extra fields; a null name
                // appends nothing, leaving that field empty.
                cString.Append(m_zDeviceName?.Replace(',', ';'));
                cString.Append(",");
                cString.Append(m_zDeviceComment?.Replace(',', ';'));
                cString.Append(",");
                // "G9" with the invariant culture gives enough digits to round-trip a float and
                // always uses '.' as the decimal separator, so ParsePropertiesString reads it back
                // in any locale; 12.5f becomes "12.5".
                cString.Append(m_fFind.ToString("G9", CultureInfo.InvariantCulture));
                cString.Append(",");
                cString.Append(m_fVariance.ToString("G9", CultureInfo.InvariantCulture));
                cString.Append(",");
                cString.Append(m_fReplace.ToString("G9", CultureInfo.InvariantCulture));
                return cString.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }
        override protected bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int i = 0;
                string[] zArray = zProperties.Split(',');
                // Five header fields (identifier, group, title, name, comment) come before the
                // three values, so exactly eight comma-separated fields are required.
                if (zArray.Length != PROPERTIES_COUNT+5) throw new FormatException();
                // The identifier, group and title must each match this device; any mismatch or
                // unparsable field throws and falls through to the catch.
                if (Enumx.ParseIntString<EBlockIdentifier>(zArray[i++], out EBlockIdentifier cIdentifier))
                {
                    if (cIdentifier != m_eDeviceIdentifier) throw new FormatException();
                }
                else throw new FormatException();
                if (Enumx.ParseIntString<BDevice.EDeviceGroup>(zArray[i++], out BDevice.EDeviceGroup cGroup))
                {
                    if (cGroup != m_eDeviceGroup) throw new FormatException();
                }
                else throw new FormatException();
                if (!zArray[i++].Equals(m_zDeviceTitle)) throw new FormatException();
                m_zDeviceName = zArray[i++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = zArray[i++].Left(DEVICE_COMMENT_LENGTH);
                // Values are accepted here even if out of range; for example "150" parses, then
                // ValidateProperties clamps it to 100.
                if (float.TryParse(zArray[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out float f))
                    m_fFind = f;
                else throw new FormatException();
                if (float.TryParse(zArray[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                    m_fVariance = f;
                else throw new FormatException();
                if (float.TryParse(zArray[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                    m_fReplace = f;
                else throw new FormatException();
                ValidateProperties();
                return true;
            }
            catch
            {
                // Any failure, including a null string, resets the three values; a name or comment
                // already assigned before the failure is not reset.
                Default();
                return false;
            }
        }
        /// <summary>
        /// Clamps each value independently into [0, 100]; for example -3 becomes 0 and 250 becomes
        /// 100.
        /// </summary>
        override protected void ValidateProperties()
        {
            if (m_fFind < 0.0f) m_fFind = 0.0f;
            if (m_fFind > 100.0f) m_fFind = 100.0f;
            if (m_fVariance < 0.0f) m_fVariance = 0.0f;
            if (m_fVariance > 100.0f) m_fVariance = 100.0f;
            if (m_fReplace < 0.0f) m_fReplace = 0.0f;
            if (m_fReplace > 100.0f) m_fReplace = 100.0f;
        }
        #endregion Methods
    }
}
