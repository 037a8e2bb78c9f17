/*
 * Holds the settings of a crater modifier and applies them to a datamap through a Crater instance,
 * timing each run with the inherited stopwatch. Settings come from Default, the edit dialog, a
 * fixed-size binary file block (ReadBlock and WriteBlock) or a comma-separated properties string
 * (CreatePropertiesString and ParsePropertiesString). Each of the two load paths ends in
 * ValidateProperties, so values from a file or a string are clamped into range before the next
 * Execute. Edit also validates first, then hands this same instance to the dialog, so the dialog
 * edits the device's fields directly.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

using QUAMERA.HMES;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Crater modifier device whose nine settings (center, outer and inner radius and altitude,
    /// blur radius and strength, blend mode) are stored, validated and passed to Crater.Execute.
    /// </summary>
    class CraterDevice: BModifierDevice, IModifierDevice
    {
        /// <summary>
        /// The block name and version are checked by ReadBlock, and a block whose name or version
        /// differs is skipped.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersCraterDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        private const long FILE_BLOCK_SIZE = 176;
        /// <summary>
        /// Nine property fields of four bytes each: six Int32, two Single and the blend mode
        /// written as Int32, giving 36 bytes.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 9 * 4;
        /// <summary>
        /// These padding bytes follow the properties: WriteBlock writes them and ReadBlock reads
        /// and discards them, so both counts must stay equal.
        /// </summary>
        private const Int32 FILE_BLOCK_PADDING = 12;
        /// <summary>
        /// ParsePropertiesString expects PROPERTIES_COUNT + 5 parts: identifier, group, title, name
        /// and comment, followed by the nine properties.
        /// </summary>
        private const Int32 PROPERTIES_COUNT = 9;

        private Int32 m_iXCenter;
        private Int32 m_iYCenter;
        private Int32 m_iOuterRadius;
        private Single m_fOuterAltitude;
        private Int32 m_iInnerRadius;
        private Single m_fInnerAltitude;
        private Int32 m_iBlurRadius;
        private Int32 m_iBlurStrength;
        private Crater.EBlendMode m_eBlendMode;
        /// <summary>
        /// One Crater instance is created with the device and reused by both Execute overloads.
        /// </summary>
        private Crater m_cCrater = new Crater();

        /// <summary>
        /// Sets the device's identity fields, the file block size and the default settings. The
        /// comment field starts as the same resource as the title.
        /// </summary>
        public CraterDevice()
        {
            m_eDeviceType        = DeviceManager.EDeviceType.ModifierCrater;
            m_eDeviceIdentifier  = TSworld.EBlockIdentifier.DeviceModifierCrater;
            m_eDeviceGroup       = EDeviceGroup.Modifier;
            m_zDeviceTitle       = Properties.Resources.zDevices_Modifiers_CraterDevice_Title;
            m_zDeviceName        = Properties.Resources.zDevices_Modifiers_CraterDevice_Name;
            m_zDeviceComment     = Properties.Resources.zDevices_Modifiers_CraterDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            Default();
        }

        public static string FileBlockName
        {
            get  { return FILE_BLOCK_NAME; }
        }

        public static long FileBlockSize
        {
            get  { return FILE_BLOCK_SIZE; }
        }

        public static UInt32 FileBlockVersion
        {
            get  { return FILE_BLOCK_VERSION; }
        }
        
        public Int32 XCenter
        {
            get  { return m_iXCenter; }
            set  { m_iXCenter = value; }
        }
        
        public Int32 YCenter
        {
            get  { return m_iYCenter; }
            set  { m_iYCenter = value; }
        }
        
        public Int32 OuterRadius
        {
            get  { return m_iOuterRadius; }
            set  { m_iOuterRadius = value; }
        }
        
        public Single OuterAltitude
        {
            get  { return m_fOuterAltitude; }
            set  { m_fOuterAltitude = value; }
        }
        
        public Int32 InnerRadius
        {
            get  { return m_iInnerRadius; }
            set  { m_iInnerRadius = value; }
        }
        
        public Single InnerAltitude
        {
            get  { return m_fInnerAltitude; }
            set  { m_fInnerAltitude = value; }
        }
        
        public Int32 BlurRadius
        {
            get  { return m_iBlurRadius; }
            set  { m_iBlurRadius = value; }
        }
        
        public Int32 BlurStrength
        {
            get  { return m_iBlurStrength; }
            set  { m_iBlurStrength = value; }
        }
        
        public Crater.EBlendMode BlendMode
        {
            get  { return m_eBlendMode; }
            set  { m_eBlendMode = value; }
        }

        /// <summary>
        /// Resets the stopwatch and the nine settings, but not the name or comment. Every default
        /// already lies inside the ValidateProperties ranges, and the inner radius (64) is half the
        /// outer radius (128).
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            m_iXCenter = 0;
            m_iYCenter = 0;
            m_iOuterRadius = 128;
            m_fOuterAltitude = 25.0f;
            m_iInnerRadius = 64;
            m_fInnerAltitude = 0.0f;
            m_iBlurRadius = 1;
            m_iBlurStrength = 100;
            m_eBlendMode = Crater.EBlendMode.Add;
        }

        /// <summary>
        /// Clamps the settings first, so the dialog opens with valid values. When m_nDoSkipEdit is
        /// set it returns true without showing the dialog; otherwise it returns true only when the
        /// dialog closes with OK.
        /// </summary>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            ValidateProperties();
            if (m_nDoSkipEdit) { return true; }

            using (xformModifierCrater dlg = new xformModifierCrater())
            {
                dlg.dlgCraterDevice           = this;
                dlg.dlgEditorViewportControl  = cViewportControl;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) { return true; }
            }
            
            return false;
        }

        /// <summary>
        /// Runs the crater on the device's own m_cDatamap. The background worker is not passed on,
        /// and the stopwatch covers only the Crater.Execute call.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
                                                            
            Boolean bResult = m_cCrater.Execute(m_cDatamap, XCenter, YCenter, OuterRadius, OuterAltitude, InnerRadius, InnerAltitude,
                                                BlurRadius, BlurStrength, BlendMode);
        
            m_swStopwatch.Stop();
            return bResult;
        }

        /// <summary>
        /// Same as the other overload, but applies the crater to the datamap given by the caller
        /// instead of m_cDatamap.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            
            Boolean bResult = m_cCrater.Execute(cDatamap, XCenter, YCenter, OuterRadius, OuterAltitude, InnerRadius, InnerAltitude,
                                                BlurRadius, BlurStrength, BlendMode);
            
            m_swStopwatch.Stop();
            return bResult;
        }

        /// <summary>
        /// Reads the fields in exactly the order WriteBlock writes them. If the size check or the
        /// name and version check fails, it logs a debug event and returns, so the current settings
        /// are kept.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Name and comment are read as fixed-length strings (DEVICE_NAME_LENGTH,
            // DEVICE_COMMENT_LENGTH), so the block size does not depend on their text.
            m_zDeviceName    = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iXCenter       = binaryReader.ReadInt32();
            m_iYCenter       = binaryReader.ReadInt32();
            m_iOuterRadius   = binaryReader.ReadInt32();
            m_fOuterAltitude = binaryReader.ReadSingle();
            m_iInnerRadius   = binaryReader.ReadInt32();
            m_fInnerAltitude = binaryReader.ReadSingle();
            m_iBlurRadius    = binaryReader.ReadInt32();
            m_iBlurStrength  = binaryReader.ReadInt32();
            // Any Int32 in the file is cast to the enum here, and the ValidateProperties call at
            // the end brings it back into the valid range.
            m_eBlendMode     = (Crater.EBlendMode) binaryReader.ReadInt32();
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged: the values already read are kept and still
            // validated.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            ValidateProperties();
        }

        /// <summary>
        /// Writes the block in the layout ReadBlock expects: start fields, name and version,
        /// fixed-length name and comment, the nine properties, 12 padding bytes and end fields. The
        /// values are written as they are, without being validated first.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter) 
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iXCenter);
            binaryWriter.Write(m_iYCenter);
            binaryWriter.Write(m_iOuterRadius);
            binaryWriter.Write(m_fOuterAltitude);
            binaryWriter.Write(m_iInnerRadius);
            binaryWriter.Write(m_fInnerAltitude);
            binaryWriter.Write(m_iBlurRadius);
            binaryWriter.Write(m_iBlurStrength);
            binaryWriter.Write((Int32)m_eBlendMode);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }       

        /// <summary>
        /// Takes the colorset and datamap from the other device and copies the nine settings
        /// through the property setters. The name and comment are not copied, and no validation
        /// runs.
        /// </summary>
        public void Copy(CraterDevice cDevice)
        {
            m_cColorset      = cDevice.Colorset;
            m_cDatamap       = cDevice.Datamap;
            XCenter          = cDevice.XCenter;
            YCenter          = cDevice.YCenter;
            OuterRadius      = cDevice.OuterRadius;
            OuterAltitude    = cDevice.OuterAltitude;
            InnerRadius      = cDevice.InnerRadius;
            InnerAltitude    = cDevice.InnerAltitude;
            BlurRadius       = cDevice.BlurRadius;
            BlurStrength     = cDevice.BlurStrength;
            BlendMode        = cDevice.BlendMode;
        }

        /// <summary>
        /// Builds 14 comma-separated fields in the order that ParsePropertiesString reads them.
        /// With the defaults, the last nine fields are 0,0,128,25,64,0,1,100 and the integer value
        /// of Add. Any exception is caught and gives an empty string; ParsePropertiesString rejects
        /// that string, because splitting it gives one part instead of 14.
        /// </summary>
        protected override String CreatePropertiesString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(m_eDeviceIdentifier.ToIntToString());     sb.Append(",");
                sb.Append(m_eDeviceGroup.ToIntToString());          sb.Append(",");
                sb.Append(m_zDeviceTitle);                          sb.Append(",");
                // A comma in the name or comment is written as a semicolon, so it adds no parts.
                sb.Append(m_zDeviceName?.Replace(',', ';'));        sb.Append(",");
                sb.Append(m_zDeviceComment?.Replace(',', ';'));     sb.Append(",");
                sb.Append(Convert.ToString(m_iXCenter));            sb.Append(",");
                sb.Append(Convert.ToString(m_iYCenter));            sb.Append(",");
                sb.Append(Convert.ToString(m_iOuterRadius));        sb.Append(",");
                // G9 with the invariant culture gives enough digits to round-trip a Single and
                // always uses '.' as the decimal point, so a comma can never appear inside the
                // field. For example, 25.0f becomes "25".
                sb.Append(m_fOuterAltitude.ToString("G9", CultureInfo.InvariantCulture));         sb.Append(",");
                sb.Append(Convert.ToString(m_iInnerRadius));        sb.Append(",");
                sb.Append(m_fInnerAltitude.ToString("G9", CultureInfo.InvariantCulture));         sb.Append(",");
                sb.Append(Convert.ToString(m_iBlurRadius));         sb.Append(",");
                sb.Append(Convert.ToString(m_iBlurStrength));       sb.Append(",");
                sb.Append(m_eBlendMode.ToIntToString());

                return sb.ToString();
            }
            
            catch
            {
                return String.Empty;
            } 
        }

        /// <summary>
        /// Reads a string made by CreatePropertiesString back into the fields, checking the
        /// identity first and each value in turn. Any failure, including a null input or a bad part
        /// count, throws into the catch block, which restores the defaults and returns false.
        /// Default does not reset the name or comment, so if those were already read before the
        /// failure, their new values stay.
        /// </summary>
        protected override Boolean ParsePropertiesString(String zProperties)
        {
            try
            {
                Int32 i = 0;
                String[] zParts = zProperties.Split(',');

                // Example: a device name holding an unreplaced comma would give 15 parts and be
                // rejected here.
                if (zParts.Length != PROPERTIES_COUNT + 5) { throw new FormatException(); }

                // The identifier and group must parse as integers and match this device's own
                // values, so a string from another device type is refused.
                if (zParts[i++].ParseIntString(out TSworld.EBlockIdentifier eIdentifier))
                {
                    if (eIdentifier != m_eDeviceIdentifier) { throw new FormatException(); }
                }
                else
                {
                    throw new FormatException();
                }

                if (zParts[i++].ParseIntString(out EDeviceGroup eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup) { throw new FormatException(); }
                }
                else
                {
                    throw new FormatException();
                }
                
                // The title must match exactly, using String.Equals, which is an ordinal,
                // case-sensitive comparison.
                if (!zParts[i++].Equals(m_zDeviceTitle)) { throw new FormatException(); }
                
                // Name and comment are cut to the same maximum lengths used in the binary block.
                m_zDeviceName     = zParts[i++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment  = zParts[i++].Left(DEVICE_COMMENT_LENGTH);

                // Fields are assigned one by one as they parse, so a later failure leaves earlier
                // fields changed until Default runs in the catch block.
                if (Int32.TryParse(zParts[i++], out Int32 iXCenter))      { m_iXCenter = iXCenter; }                        else  { throw new FormatException(); }
                if (Int32.TryParse(zParts[i++], out Int32 iYCenter))      { m_iYCenter = iYCenter; }                        else  { throw new FormatException(); }
                if (Int32.TryParse(zParts[i++], out Int32 iOuterRadius))  { m_iOuterRadius = iOuterRadius; }                else  { throw new FormatException(); }
                // The altitudes are parsed with the invariant culture so they match the G9
                // invariant format used by CreatePropertiesString.
                if (Single.TryParse(zParts[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Single fOuterAlt))   { m_fOuterAltitude = fOuterAlt; }                 else  { throw new FormatException(); }
                if (Int32.TryParse(zParts[i++], out Int32 iInnerRadius))  { m_iInnerRadius = iInnerRadius; }                else  { throw new FormatException(); }
                if (Single.TryParse(zParts[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out Single fInnerAlt))   { m_fInnerAltitude = fInnerAlt; }                 else  { throw new FormatException(); }
                if (Int32.TryParse(zParts[i++], out Int32 iBlurRadius))   { m_iBlurRadius = iBlurRadius; }                  else  { throw new FormatException(); }
                if (Int32.TryParse(zParts[i++], out Int32 iBlurStrength)) { m_iBlurStrength = iBlurStrength; }              else  { throw new FormatException(); }
                if (zParts[i++].ParseIntString(out Crater.EBlendMode eMode))  { m_eBlendMode = eMode; }                     else  { throw new FormatException(); }

                // Values that parse but are out of range are clamped here rather than rejected.
                // For example, an outer radius of 0 becomes 1.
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
        /// Clamps each setting into a fixed range. For example, an XCenter of -5 becomes 0, and a
        /// BlurStrength of 150 becomes 100. The inner radius and outer radius are clamped on their
        /// own, so the inner radius may still end up larger than the outer one.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_iXCenter < 0)         { m_iXCenter = 0; }
            if (m_iXCenter > 1000000)   { m_iXCenter = 1000000; }
            if (m_iYCenter < 0)         { m_iYCenter = 0; }
            if (m_iYCenter > 1000000)   { m_iYCenter = 1000000; }
            
            if (m_iOuterRadius < 1)           { m_iOuterRadius = 1; }
            if (m_iOuterRadius > 500000)      { m_iOuterRadius = 500000; }
            if (m_fOuterAltitude < 0.0f)      { m_fOuterAltitude = 0.0f; }
            if (m_fOuterAltitude > 100.0f)    { m_fOuterAltitude = 100.0f; }
            
            if (m_iInnerRadius < 1)           { m_iInnerRadius = 1; }
            if (m_iInnerRadius > 500000)      { m_iInnerRadius = 500000; }
            if (m_fInnerAltitude < 0.0f)      { m_fInnerAltitude = 0.0f; }
            if (m_fInnerAltitude > 100.0f)    { m_fInnerAltitude = 100.0f; }
            
            if (m_iBlurRadius < 1)            { m_iBlurRadius = 1; }
            if (m_iBlurRadius > 256)          { m_iBlurRadius = 256; }
            if (m_iBlurStrength < 0)          { m_iBlurStrength = 0; }
            if (m_iBlurStrength > 100)        { m_iBlurStrength = 100; }
            
            // Limits the blend mode to the range from Add to IfHigher, so an out-of-range integer
            // from a file or a string becomes the nearer end of that range.
            if (m_eBlendMode < Crater.EBlendMode.Add)      { m_eBlendMode = Crater.EBlendMode.Add; }
            if (m_eBlendMode > Crater.EBlendMode.IfHigher) { m_eBlendMode = Crater.EBlendMode.IfHigher; }
        }
    }
}
