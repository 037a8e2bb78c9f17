/*
 * Holds the seven settings of a filled diamond shape and passes them to a Diamond generator, which
 * writes into a Datamap. Settings arrive through the edit dialog, SetProperties, Copy, a binary
 * file block (ReadBlock) or a comma-separated properties string (ParsePropertiesString). Only
 * SetProperties, ReadBlock and ParsePropertiesString end by clamping them into range with
 * ValidateProperties; Edit clamps before the dialog opens. WriteBlock and ReadBlock share one
 * fixed field order and block size, so changing either one means changing both. Both Execute
 * overloads time the generator run with the inherited stopwatch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.Filled;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Generators.Filled {
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Provides the Device for drawing a Diamond in the Datamap
    /// </summary>
    class DiamondDevice : BGeneratorDevice, IGeneratorDevice {

        #region FIELDS
        // File Block Fields
        private const string FILE_BLOCK_NAME = "DevicesGeneratorsShapeFilledDiamondDevice";
        /// <summary>
        /// ReadBlock skips any block whose stored name or version differs from these values, so a
        /// changed layout needs a new version here.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;     // v1.00.0000
        /// <summary>
        /// This value is written by WriteBlock as the block size, checked by ReadBlock before
        /// anything else is read, and set as m_lFileBlockSizeInBytes in the constructor; it must
        /// match the bytes actually written.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 160;

        // Constants
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 28;
        /// <summary>
        /// These padding bytes follow the last property; WriteBlock writes them and ReadBlock reads
        /// and discards them.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 4;

        /// <summary>
        /// ParsePropertiesString expects this count plus five device fields (identifier, group,
        /// title, name, comment), which is twelve comma-separated fields in total.
        /// </summary>
        private const int PROPERTIES_COUNT = 7; 

        // Properties
        private int m_iXOffset;
        private int m_iYOffset;
        /// <summary>
        /// Width and length are clamped to at least 2 and at most 1,000,000 by ValidateProperties.
        /// </summary>
        private int m_iWidth;
        private int m_iLength;
        /// <summary>
        /// Clamped to the range 0 to 100, and 50 by default.
        /// </summary>
        private float m_fDiamondValue;
        /// <summary>
        /// Passed to the generator together with m_fOutsideValue, which is clamped to the same 0 to
        /// 100 range as m_fDiamondValue.
        /// </summary>
        private bool m_nDoFillOutside;
        private float m_fOutsideValue;

        // Objects
        private Diamond m_cDiamond = new Diamond();
        #endregion FIELDS

        #region CONSTRUCTORS
        // Constructor
        public DiamondDevice() {

            // Define the Device Type, Identifiers, Group, Titles

            m_eDeviceType       = DeviceManager.EDeviceType.GeneratorFilledDiamond;
            // The comment starts out as the title resource, not as a separate text.
            m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorFilledDiamond;
            m_eDeviceGroup      = EDeviceGroup.Generator;
            m_zDeviceTitle      = Resources.zDevices_Generators_Filled_DiamondDevice_Title;
            m_zDeviceName       = Resources.zDevices_Generators_Filled_DiamondDevice_Name;
            m_zDeviceComment    = Resources.zDevices_Generators_Filled_DiamondDevice_Title;

            // Define the File Block size (in bytes)

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // Multi-thread flag

            m_nDoesSupportMultiThread = true;

            // Initialise

            Default();
        }
        #endregion CONSTRUCTORS

        #region PROPERTIES
        // File Block constants
        public static string FileBlockName {
            // The static accessors expose the block constants, so callers can read them without
            // creating an instance.
            get { return FILE_BLOCK_NAME; }
        }
        public static long FileBlockSize {
            get { return FILE_BLOCK_SIZE; }
        }
        public static uint FileBlockVersion {
            get { return FILE_BLOCK_VERSION; }
        }
        /// <summary>
        /// The setters store values without clamping, so out-of-range values remain until
        /// ValidateProperties runs.
        /// </summary>
        public int XOffset {
            get { return m_iXOffset; }
            set { m_iXOffset = value; }
        }
        public int YOffset {
            get { return m_iYOffset; }
            set { m_iYOffset = value; }
        }
        public int Width {
            get { return m_iWidth; }
            set { m_iWidth = value; }
        }
        public int Length {
            get { return m_iLength; }
            set { m_iLength = value; }
        }
        public float DiamondValue {
            get { return m_fDiamondValue; }
            set { m_fDiamondValue = value; }
        }
        public bool DoFillOutside {
            get { return m_nDoFillOutside; }
            set { m_nDoFillOutside = value; }
        }
        public float OutsideValue {
            get { return m_fOutsideValue; }
            set { m_fOutsideValue = value; }
        }
        #endregion PROPERTIES

        #region METHODS

        // BDevice Overrides

        public override void Default() {

            // Reset the stopwatch

            m_swStopwatch.Reset();

            // Clear the arguments

            m_iXOffset = 0;
            m_iYOffset = 0;
            // The defaults for width and length equal the smallest values ValidateProperties
            // allows, so clamping leaves a default device unchanged.
            m_iWidth = 2;
            m_iLength = 2;
            m_fDiamondValue = 50.0f;
            m_nDoFillOutside = false;
            m_fOutsideValue = 50.0f;
        }
        /// <summary>
        /// Clamps the properties first so the dialog opens on valid values. When m_nDoSkipEdit is
        /// set it returns true without showing the form. Otherwise it returns true only when the
        /// dialog closes with OK. The form receives this device through dlgDiamondDevice.
        /// </summary>
        public override bool Edit(xUCViewportControl cViewportControl) {

            // Validate the properties

            ValidateProperties();
            
            // Edit the Device

            if (m_nDoSkipEdit == true) {
                return true;
            }
            else {
                // The using block disposes the form once ShowDialog returns, whatever the result.
                using (xformDiamond cform = new xformDiamond()) {
                    cform.dlgDiamondDevice = this;
                    if (cform.ShowDialog() == DialogResult.OK) {
                        return true;
                    }
                    else {
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// Draws into the device's own m_cDatamap. The stopwatch is reset before it starts, so the
        /// elapsed time covers this run only. Any exception from the generator passes to the
        /// caller, and the stopwatch is left running.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker) {

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Execute the Generator

            m_cDiamond.Execute(m_cDatamap,
                                m_iXOffset, m_iYOffset, m_iWidth, m_iLength,
                                m_fDiamondValue,
                                m_nDoFillOutside, m_fOutsideValue);

            m_swStopwatch.Stop();
            return true;
        }
        /// <summary>
        /// Works like the other overload but draws into the Datamap it is given, leaving m_cDatamap
        /// untouched.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker) {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Execute the Generator

            m_cDiamond.Execute(cDatamap,
                                m_iXOffset, m_iYOffset, m_iWidth, m_iLength,
                                m_fDiamondValue,
                                m_nDoFillOutside, m_fOutsideValue);

            m_swStopwatch.Stop();
            return true;
        }
        /// <summary>
        /// Reads a block written by WriteBlock. If the size, name or version check fails, it logs
        /// at Debug level and returns before any field is changed.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader) {


            // Check we have the correct block, and version of block
            // Return if we don't

            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false) {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                              MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

                return;
            }
            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false) {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                              MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

                return;
            }

            // Read the Base stuff

            m_zDeviceName       = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment    = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // Fields are read in exactly the order WriteBlock writes them: four Int32 values, a
            // Single, a bool, a Single, and then the padding.
            m_iXOffset          = binaryReader.ReadInt32();
            m_iYOffset          = binaryReader.ReadInt32();
            m_iWidth            = binaryReader.ReadInt32();
            m_iLength           = binaryReader.ReadInt32();
            m_fDiamondValue     = binaryReader.ReadSingle();
            m_nDoFillOutside    = Binary.ReadBool(binaryReader);
            m_fOutsideValue     = binaryReader.ReadSingle();
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // Check the Footer is valid

            if (Common.ReadDataBlockEndFields(binaryReader) == false) {
                // A bad footer is only logged; the values already read are kept and still clamped
                // below.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                              MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Validate the Properties

            ValidateProperties();
        }
        /// <summary>
        /// Writes the header, the fixed-length name and comment, the seven properties, the padding
        /// and the footer, which is the layout ReadBlock expects.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter) {

            // File Block information

            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Device information

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            // Properties

            binaryWriter.Write(m_iXOffset);
            binaryWriter.Write(m_iYOffset);
            binaryWriter.Write(m_iWidth);
            binaryWriter.Write(m_iLength);
            binaryWriter.Write(m_fDiamondValue);
            Binary.WriteBool(binaryWriter, m_nDoFillOutside);
            binaryWriter.Write(m_fOutsideValue);
            // The padding keeps the written size equal to FILE_BLOCK_SIZE, which ReadBlock checks.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // Footer

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        // Class Methods

        public void Copy(DiamondDevice cSource) {

            // Datamap and Colorset are assigned from the source, and the seven properties are
            // copied without ValidateProperties. The device name and comment are not copied.
            m_cDatamap  = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_iXOffset         = cSource.XOffset;
            m_iYOffset         = cSource.YOffset;
            m_iWidth           = cSource.Width;
            m_iLength          = cSource.Length;
            m_fDiamondValue    = cSource.DiamondValue;
            m_nDoFillOutside   = cSource.DoFillOutside;
            m_fOutsideValue    = cSource.OutsideValue;
        }
        /// <summary>
        /// Assigns all seven values and then clamps them; for example, a width of 1 becomes 2 and a
        /// diamond value of 120 becomes 100.
        /// </summary>
        public void SetProperties(int iXOffset, int iYOffset, int iWidth, int iLength, float fDiamondValue, bool nDoFillOutside, float fOutsideValue) {

            m_iXOffset         = iXOffset;
            m_iYOffset         = iYOffset;
            m_iWidth           = iWidth;
            m_iLength          = iLength;
            m_fDiamondValue    = fDiamondValue;
            m_nDoFillOutside   = nDoFillOutside;
            m_fOutsideValue    = fOutsideValue;

            ValidateProperties();
        }

        // Properties Methods

        protected override string CreatePropertiesString() {

            try {

                // Builds twelve comma-separated fields in the order ParsePropertiesString reads
                // them, for example "id,group,title,name,comment,0,0,2,2,50,False,50". On any
                // exception the method returns an empty string.
                StringBuilder cResult = new StringBuilder();

                // Device information
                cResult.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cResult.Append(",");
                cResult.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cResult.Append(",");
                cResult.Append(m_zDeviceTitle);
                cResult.Append(",");
                // Commas in the name and comment become semicolons so that splitting on commas
                // still yields twelve fields.
                cResult.Append(m_zDeviceName.Replace(',', ';'));
                cResult.Append(",");
                cResult.Append(m_zDeviceComment.Replace(',', ';'));
                cResult.Append(",");

                cResult.Append(m_iXOffset.ToString());
                cResult.Append(",");
                cResult.Append(m_iYOffset.ToString());
                cResult.Append(",");
                cResult.Append(m_iWidth.ToString());
                cResult.Append(",");
                cResult.Append(m_iLength.ToString());
                cResult.Append(",");
                // G9 with the invariant culture writes enough digits for a float to round-trip
                // exactly and always uses a period as the decimal point.
                cResult.Append(m_fDiamondValue.ToString("G9", CultureInfo.InvariantCulture));
                cResult.Append(",");
                // bool.ToString gives "True" or "False", which bool.TryParse accepts when the
                // string is parsed.
                cResult.Append(m_nDoFillOutside.ToString());
                cResult.Append(",");
                cResult.Append(m_fOutsideValue.ToString("G9", CultureInfo.InvariantCulture));

                return cResult.ToString();
            }
            catch {
                return string.Empty;
            }
        }
        /// <summary>
        /// Checks every field before storing the numeric ones, so a bad string leaves no
        /// half-applied numbers. The name and comment are stored as soon as they are read.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties) {

            try {

                int iField = 0;

                string[] zFields = zProperties.Split(',');

                // Check for a valid number of fields in the format for this Device

                if (zFields.Length != (PROPERTIES_COUNT + 5)) {
                    // The title field must match the current m_zDeviceTitle exactly, while the
                    // identifier and group only need to parse; both overwrite the device's values
                    // once every field has passed.
                    throw new FormatException();
                }

                // Device information

                if (Enumx.ParseIntString(zFields[iField++], out EBlockIdentifier eDeviceIdentifier) == true) { }
                else {
                    throw new FormatException();
                }
                if (Enumx.ParseIntString(zFields[iField++], out EDeviceGroup eDeviceGroup) == true) { }
                else {
                    throw new FormatException();
                }
                if (string.Equals(zFields[iField++], m_zDeviceTitle)) { }
                else {
                    throw new FormatException();
                }
                m_zDeviceName = zFields[iField++];
                // A name longer than DEVICE_NAME_LENGTH is cut to that length, matching the fixed
                // length used in the file block.
                if (m_zDeviceName.Length > DEVICE_NAME_LENGTH) {
                    m_zDeviceName = m_zDeviceName.Substring(0, DEVICE_NAME_LENGTH);
                }
                m_zDeviceComment = zFields[iField++];
                if (m_zDeviceComment.Length > DEVICE_COMMENT_LENGTH) {
                    m_zDeviceComment = m_zDeviceComment.Substring(0, DEVICE_COMMENT_LENGTH);
                }

                // Properties

                if (Int32.TryParse(zFields[iField++], out int iXOffset)) { }
                else {
                    throw new FormatException();
                }
                if (Int32.TryParse(zFields[iField++], out int iYOffset)) { }
                else {
                    throw new FormatException();
                }
                if (Int32.TryParse(zFields[iField++], out int iWidth)) { }
                else {
                    throw new FormatException();
                }
                if (Int32.TryParse(zFields[iField++], out int iLength)) { }
                else {
                    throw new FormatException();
                }
                // The floats are parsed with the invariant culture to match the G9 output of
                // CreatePropertiesString.
                if (Single.TryParse(zFields[iField++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fDiamondValue)) { }
                else {
                    throw new FormatException();
                }
                if (bool.TryParse(zFields[iField++], out bool nDoFillOutside)) { }
                else {
                    throw new FormatException();
                }
                if (Single.TryParse(zFields[iField++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fOutsideValue)) { }
                else {
                    throw new FormatException();
                }

                // Store the Properties

                m_eDeviceIdentifier = eDeviceIdentifier;
                m_eDeviceGroup = eDeviceGroup;
                m_iXOffset = iXOffset;
                m_iYOffset = iYOffset;
                m_iWidth = iWidth;
                m_iLength = iLength;
                m_fDiamondValue = fDiamondValue;
                m_nDoFillOutside = nDoFillOutside;
                m_fOutsideValue = fOutsideValue;

                // Validate

                ValidateProperties();

                // Returns true only after every field parsed and the values were clamped.
                return true;
            }
            catch {
                // Any failure lands here, including a null string, a wrong field count or an
                // unparseable field. Default then resets the seven properties and the stopwatch,
                // but a name or comment already read from the string stays in place.
                Default();
                return false;
            }
        }
        /// <summary>
        /// Clamps each property into its allowed range: offsets to plus or minus 1,000,000, width
        /// and length to 2 through 1,000,000, and both values to 0 through 100.
        /// </summary>
        protected override void ValidateProperties() {

            if (m_iXOffset < -1000000) {
                m_iXOffset = -1000000;
            }
            if (m_iXOffset > 1000000) {
                m_iXOffset = 1000000;
            }
            if (m_iYOffset < -1000000) {
                m_iYOffset = -1000000;
            }
            if (m_iYOffset > 1000000) {
                m_iYOffset = 1000000;
            }
            // For example, a width of 0 becomes 2 and a length of 5,000,000 becomes 1,000,000.
            if (m_iWidth < 2) {
                m_iWidth = 2;
            }
            if (m_iWidth > 1000000) {
                m_iWidth = 1000000;
            }
            if (m_iLength < 2) {
                m_iLength = 2;
            }
            if (m_iLength > 1000000) {
                m_iLength = 1000000;
            }
            if (m_fDiamondValue < 0.0f) {
                m_fDiamondValue = 0.0f;
            }
            if (m_fDiamondValue > 100.0f) {
                m_fDiamondValue = 100.0f;
            }
            // The outside value is clamped even when DoFillOutside is false, so it is always in
            // range if filling is later turned on.
            if (m_fOutsideValue < 0.0f) {
                m_fOutsideValue = 0.0f;
            }
            if (m_fOutsideValue > 100.0f) {
                m_fOutsideValue = 100.0f;
            }

        }
        #endregion METHODS
    }
}
