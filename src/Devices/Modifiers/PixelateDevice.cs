#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using Color = System.Drawing.Color;

#endregion

namespace QUAMERA.HMES.Devices.Modifiers
{  
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class PixelateDevice : BModifierDevice
    {
        #region Private Constants

        /// <summary>
        /// The name and version written here are checked on read, so a layout change needs a new
        /// version so older blocks are skipped rather than misread.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersPixelateDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// The fields between the start and end markers take 32 + 32 + 4 + 4 + 4 + 4 = 80 bytes.
        /// Any change to those fields must keep ReadBlock, WriteBlock and this size in step.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 12;
        private const int FILE_BLOCK_PADDING = 4;
        /// <summary>
        /// The properties string holds five common device fields plus these three, so
        /// ParsePropertiesString expects 3 + 5 = 8 comma-separated values.
        /// </summary>
        private const int PROPERTIES_COUNT = 3;

        #endregion
        
        #region Private Fields

        private int m_iXSize;
        private int m_iYSize;
        private Pixelate.EFillStyle m_eFillStyle;
        private Pixelate m_cPixelate = new Pixelate();

        #endregion

        #region Initialization

        public PixelateDevice()
        {
            // Set the device properties 
            m_eDeviceType = DeviceManager.EDeviceType.ModifierPixelate;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierPixelate;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_PixelateDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_PixelateDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_PixelateDevice_Title;

            // Set the binary properties
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // Set the generic modifier properties
            m_nDoesSupportTerrainStackMask = true;

            // Reset the device
            Default();
        }

        #endregion

        #region Properties

        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }

        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }

        /// <summary>
        /// These setters do no clamping, unlike SetProperties. Values set here stay out of range
        /// until ValidateProperties runs on the next Edit, read or parse.
        /// </summary>
        public int PixelateXSize { get { return m_iXSize; } set { m_iXSize = value; } }
        public int PixelateYSize { get { return m_iYSize; } set { m_iYSize = value; } }
        public Pixelate.EFillStyle PixelateFillStyle { get { return m_eFillStyle; } set { m_eFillStyle = value; } }

        #endregion

        #region Public Interface

        // Public Interface - Reset

        public override void Default()
        {
            // Reset the timer
            m_swStopwatch.Reset();

            // Initialize the properties
            m_iXSize = 16;
            m_iYSize = 16;
            m_eFillStyle = Pixelate.EFillStyle.Middle;

            // Validate the properties
            if (!Datamap.IsNullOrEmpty(m_cDatamap))
            {
                if (m_iXSize < 1) { m_iXSize = 1; }
                if (m_iXSize > m_cDatamap.Width) { m_iXSize = m_cDatamap.Width; }
                if (m_iYSize < 1) { m_iYSize = 1; }
                if (m_iYSize > m_cDatamap.Length) { m_iYSize = m_cDatamap.Length; }
            }
        }

        // Public Interface - Edit

        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Validate the properties
            ValidateProperties();

            // Skip editing the device if DoSkipEdit is set
            if (m_nDoSkipEdit)
            { 
                // Skipping the edit counts as success, so the device still runs with its current
                // settings.
                return true; 
            }

            // Create and setup the pixelate window
            using (xformModifierPixelate xPixelateDevice = new xformModifierPixelate())
            {
                // Setup the device dialog
                xPixelateDevice.dlgPixelateDevice = this;
                xPixelateDevice.dlgEditorViewportControl = cViewportControl;

                // Edit the pixelate properties
                if (xPixelateDevice.ShowDialog() == DialogResult.OK) 
                { 
                    return true; 
                }
                else 
                { 
                    return false; 
                }
            } // End of using statement - Dispose of the window
        }

        // Public Interface - Execute

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset the stopwatch
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Pixelate the datamap
            Boolean Succeeded = m_cPixelate.Execute(m_cDatamap, m_iXSize, m_iYSize, m_eFillStyle, cBackgroundWorker);

            // Stop the stopwatch
            m_swStopwatch.Stop();

            return Succeeded;
        }

        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            // Reset the stopwatch
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Pixelate the datamap
            Boolean Succeeded = m_cPixelate.Execute(cDatamap, m_iXSize, m_iYSize, m_eFillStyle, cBackgroundWorker);

            // Stop the stopwatch
            m_swStopwatch.Stop();

            return Succeeded;
        }

        // Public Interface - File I/O

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Read the start fields of the file block
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // Read the name and version fields of the file block
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Read the file block
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);            // Device name
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);         // Device comment
            m_iXSize = binaryReader.ReadInt32();                            // Pixelate X size
            m_iYSize = binaryReader.ReadInt32();                            // Pixelate Y size
            // The fill style is cast from a raw Int32 without checking. ValidateProperties at the
            // end clamps it into the Low..High range.
            m_eFillStyle = (Pixelate.EFillStyle)binaryReader.ReadInt32();   // Fill style
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);                     // File padding

            // Read the end fields of the file block
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Validate the properties
            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Write the start fields of the file block
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // Write the name and version fields of the file block
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Write the file block
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);        // Device name
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);     // Device comment
            binaryWriter.Write(m_iXSize);                               // Pixelate X size
            binaryWriter.Write(m_iYSize);                               // Pixelate Y size
            binaryWriter.Write((Int32)m_eFillStyle);                    // Fill style
            // The padding bytes are counted in FILE_BLOCK_SIZE, and ReadBlock skips the same
            // FILE_BLOCK_PADDING bytes.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);      // File padding

            // Write the end fields of the file block
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        // Public Interface - Copy

        public void Copy(PixelateDevice cSource)
        {
            // Copy the device properties
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;
            m_iXSize = cSource.PixelateXSize;
            m_iYSize = cSource.PixelateYSize;
            m_eFillStyle = cSource.PixelateFillStyle;
        }

        // Public Interface - Set Properties

        public void SetProperties(int iXSize, int iYSize, Pixelate.EFillStyle eFillStyle)
        {
            // Assign the properties
            m_iXSize = iXSize;
            m_iYSize = iYSize;
            m_eFillStyle = eFillStyle;

            // Validate the properties
            ValidateProperties();
        }

        #endregion

        #region Private Methods

        // Private Methods - Properties

        protected override string CreatePropertiesString()
        {
            // The field order here must match the order ParsePropertiesString reads them in.
            try
            {
                // Create the string
                StringBuilder propertiesString = new StringBuilder();
                propertiesString.Append(((int)m_eDeviceIdentifier).ToString());         // Device ID
                propertiesString.Append(",");
                propertiesString.Append(((int)m_eDeviceGroup).ToString());              // Device group
                propertiesString.Append(",");
                propertiesString.Append(m_zDeviceTitle);                                // Device title
                propertiesString.Append(",");
                propertiesString.Append(m_zDeviceName?.Replace(',', ';'));              // Device name
                propertiesString.Append(",");
                propertiesString.Append(m_zDeviceComment?.Replace(',', ';'));           // Device comment
                propertiesString.Append(",");
                propertiesString.Append(Convert.ToString(m_iXSize));                    // Pixelate X size
                propertiesString.Append(",");
                propertiesString.Append(Convert.ToString(m_iYSize));                    // Pixelate Y size
                propertiesString.Append(",");
                propertiesString.Append(((int)m_eFillStyle).ToString());                // Fill style
                return propertiesString.ToString();
            }
            catch 
            { 
                return string.Empty; 
            }
        }

        /// <summary>
        /// Any parse or validation failure throws into the catch, which calls Default. Fields
        /// assigned before the failure are therefore reset, not left half-parsed.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int i = 0;
                int iValue;
                EBlockIdentifier eBlockIdentifier;
                EDeviceGroup eDeviceGroup;
                Pixelate.EFillStyle eFillStyle;
                string[] propertiesArray = zProperties.Split(',');
                // Exactly eight fields are required. Both missing and extra fields are rejected.
                if (propertiesArray.Length != PROPERTIES_COUNT + 5) { throw new FormatException(); }

                // Parse and validate the device identifier property (enum)
                if (Enumx.ParseIntString<EBlockIdentifier>(propertiesArray[i++], out eBlockIdentifier))
                {
                    // A string made for another device type, group or title is rejected, so one
                    // device's settings cannot be loaded into another.
                    if (eBlockIdentifier != m_eDeviceIdentifier) { throw new FormatException(); }
                }
                else { throw new FormatException(); }

                // Parse and validate the device group property (enum)
                if (Enumx.ParseIntString<EDeviceGroup>(propertiesArray[i++], out eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup) { throw new FormatException(); }
                }
                else { throw new FormatException(); }

                // Parse and validate the device title property (string)
                if (!string.Equals(propertiesArray[i++], m_zDeviceTitle)) { throw new FormatException(); }

                // Parse the device name property (string)
                m_zDeviceName = Stringx.Left(propertiesArray[i++], DEVICE_NAME_LENGTH);

                // Parse the device comment property (string)
                m_zDeviceComment = Stringx.Left(propertiesArray[i++], DEVICE_COMMENT_LENGTH);

                // Parse the device pixelate x_size property (int)
                if (int.TryParse(propertiesArray[i++], out iValue)) { m_iXSize = iValue; }
                else { throw new FormatException(); }

                // Parse the device pixelate y_size property (int)
                if (int.TryParse(propertiesArray[i++], out iValue)) { m_iYSize = iValue; }
                else { throw new FormatException(); }

                // Parse the device fill style property (enum)
                if (Enumx.ParseIntString<Pixelate.EFillStyle>(propertiesArray[i++], out eFillStyle)) { m_eFillStyle = eFillStyle; }
                else { throw new FormatException(); }

                // Validate the properties
                ValidateProperties();

                // Return the success flag
                return true;
            }
            catch 
            {
                // Reset the device
                Default();

                // Return the failure flag
                return false;
            }
        }

        /// <summary>
        /// Clamps the sizes to at least 1 and at most the datamap's width and length. For example,
        /// a width of 512 with an X size of 600 gives 512.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Validate the properties

            if (Datamap.IsNullOrEmpty(m_cDatamap) == false)
            {
                if (m_iXSize < 1) { m_iXSize = 1; }
                if (m_iXSize > m_cDatamap.Width) { m_iXSize = m_cDatamap.Width; }
                if (m_iYSize < 1) { m_iYSize = 1; }
                if (m_iYSize > m_cDatamap.Length) { m_iYSize = m_cDatamap.Length; }
            }
            else
            {
                if (m_iXSize < 1) { m_iXSize = 1; }
                if (m_iXSize > 1000000) { m_iXSize = 1000000; }
                if (m_iYSize < 1) { m_iYSize = 1; }
                if (m_iYSize > 1000000) { m_iYSize = 1000000; }
            }

            // Relies on Low and High being the lowest and highest fill style values. A value
            // outside that range snaps to the nearer end.
            if (m_eFillStyle < Pixelate.EFillStyle.Low) { m_eFillStyle = Pixelate.EFillStyle.Low; }
            if (m_eFillStyle > Pixelate.EFillStyle.High) { m_eFillStyle = Pixelate.EFillStyle.High; }
        }

        #endregion
    }
}
