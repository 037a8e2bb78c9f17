using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class ThresholdDevice : BModifierDevice, IModifierDevice
    {
        #region Protected Constants

        /// <summary>
        /// Name of block when it gets written as a block to a .HMES file
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersThreshold";

        /// <summary>
        /// Version of block when it gets written as a block to a .HMES file
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;

        /// <summary>
        /// Size in bytes of the whole file block
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144;

        /// <summary>
        /// Length of the block properties to the output file
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 12;

        /// <summary>
        /// Padding for the block in the .HMES file
        /// </summary>
        private const int FILE_BLOCK_PADDING = 4;

        /// <summary>
        /// Number of properties that get written to or read from a string 
        /// Used in Parsing and Writing
        /// </summary>
        private const int PROPERTIES_COUNT = 3;

        #endregion

        #region Private Variables

        private Modifier.Threshold m_cThreshold = new Modifier.Threshold();                 // Local instance of the threshold class

        /// Device Parameters
        private float m_fThreshold;
        private Modifier.Threshold.EDirection m_eDirection;
        private float m_fLevel;

        #endregion

        #region Public Constructor

        /// <summary>
        /// Constructor, setup all initial properties
        /// </summary>
        public ThresholdDevice() : base()
        {
            m_eDeviceType = DeviceManager.EDeviceType.ModifierThreshold;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierThreshold;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_ThresholdDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_ThresholdDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_ThresholdDevice_Title;
            // The base class uses this size for the file block, so it has to stay equal to
            // FILE_BLOCK_SIZE.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_nDoesSupportMultiThread = true;
            // Default runs last, so the parameters start from known values after the base setup
            // and the fields above.
            Default();
        }

        #endregion

        #region Public Static Variables

        public static string FileBlockName => FILE_BLOCK_NAME;

        public static long FileBlockSize => FILE_BLOCK_SIZE;

        public static uint FileBlockVersion => FILE_BLOCK_VERSION;

        #endregion

        #region Public Properties

        /// <summary>
        /// Height above or below which the terrain is levelled
        /// </summary>
        public float Threshold { get { return m_fThreshold; } set { m_fThreshold = value; } }

        /// <summary>
        /// Are we modifying all terrain above, or below, the threshold
        /// </summary>
        public Modifier.Threshold.EDirection Direction { get { return m_eDirection; } set { m_eDirection = value; } }

        /// <summary>
        /// Level to flatten to
        /// </summary>
        public float Level { get { return m_fLevel; } set { m_fLevel = value; } }

        #endregion

        #region Abstract Functions

        /// <summary>
        /// Reset all device parameters to their default state
        /// </summary>
        public override void Default()
        {
            // Default also clears the recorded run time, along with the three parameters.
            m_swStopwatch.Reset();          // Reset our Stopwatch
            m_fThreshold = 50;
            m_eDirection = Modifier.Threshold.EDirection.Above;
            m_fLevel = 50;
        }

        /// <summary>
        /// Pop up a dialog box so that the user can edit the device
        /// </summary>
        /// <returns></returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Validation runs before the skip check, so the skip path still leaves the properties
            // clamped.
            ValidateProperties();                           // Just make sure the properties are valid before passing them to the Form
            if (m_nDoSkipEdit) { return true; }             // Skip the editing

            using (xformModifierThreshold formModifierThreshold = new xformModifierThreshold())
            {
                formModifierThreshold.dlgThresholdDevice = this;
                formModifierThreshold.dlgEditorViewportControl = cViewportControl;
                // The dialog is handed this instance, so it works on the device itself; only OK
                // reports success.
                if (formModifierThreshold.ShowDialog() == System.Windows.Forms.DialogResult.OK)             // Pop it up
                {
                    return true;                                                    // All done, modal, so doesn't return until user presses OK or Cancel
                }
            }
            return false;
        }

        /// <summary>
        /// Execute this device - calculate its effects and add them to the global datamap
        /// </summary>
        /// <returns></returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // The reset comes first so the elapsed time covers only this run.
            m_swStopwatch.Reset();                  // Reset our Stopwatch
            m_swStopwatch.Start();                  // Start our Stopwatch

            // This overload works on the device's own datamap.
            bool v = m_cThreshold.Execute(m_cDatamap, m_fThreshold, m_eDirection, m_fLevel, cBackgroundWorker);

            m_swStopwatch.Stop();                   // Stop our Stopwatch
            return v;
        }

        /// <summary>
        /// Execute this device - calculate its effects and add them to the input datamap 
        /// Used when running multi-threaded devices operations.
        /// </summary>
        /// <param name="cDatamap">Instance of the datamap to operate upon</param>
        /// <param name="cBackgroundWorker">Background worker</param>
        /// <returns></returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();                  // Reset our Stopwatch
            m_swStopwatch.Start();                  // Start our Stopwatch

            // This overload works on the datamap passed in, which lets multi-threaded runs give
            // each call its own map.
            bool v = m_cThreshold.Execute(cDatamap, m_fThreshold, m_eDirection, m_fLevel, cBackgroundWorker);

            m_swStopwatch.Stop();                   // Stop our Stopwatch
            return v;
        }

        /// <summary>
        /// Read the device data block from the input HMES file (RFile) 
        /// </summary>
        /// <param name="binaryReader"></param>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))                // Start Reading from this point...
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            // On a size or name/version mismatch the method returns before touching any property,
            // so the device keeps whatever values it already held.
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))      // Block fields
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Block properties
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_fThreshold = binaryReader.ReadSingle();
            // The direction is stored as a 32-bit integer, so any value read here is accepted as
            // it stands and only brought into range by ValidateProperties at the end of this
            // method.
            m_eDirection = (Modifier.Threshold.EDirection)binaryReader.ReadInt32();
            m_fLevel = binaryReader.ReadSingle();
            // The fields must be read in exactly the order and widths WriteBlock uses: two 32-wide
            // strings, then Threshold, Direction and Level at 4 bytes each (the 12 of
            // FILE_BLOCK_PROPERTIES_LENGTH), then 4 bytes of padding. Changing one side without
            // the other shifts every later field.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged; the values just read are kept and still validated
            // below.
            if (!Common.ReadDataBlockEndFields(binaryReader))                           // End of Reading...
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            ValidateProperties();
        }

        /// <summary>
        /// Write the device data block to the output HMES file (WFile)  
        /// </summary>
        /// <param name="binaryWriter"></param>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // FILE_BLOCK_SIZE must match the bytes actually written here, because ReadBlock checks
            // the same constant and skips the block when they differ.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);                // Start Writting from this point...
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION); // Block fields

            // Block properties
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_fThreshold);
            binaryWriter.Write((Int32)m_eDirection);
            binaryWriter.Write(m_fLevel);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);                                   // End of Writting...
        }

        /// <summary>
        /// Copy properties from another instance
        /// </summary>
        /// <param name="cSource"></param>
        public void Copy(ThresholdDevice cSource)
        {
            // Colorset and Datamap are taken as the references the source holds. Name and comment
            // are not copied, and no validation is done.
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;
            m_fThreshold = cSource.Threshold;
            m_eDirection = cSource.Direction;
            m_fLevel = cSource.Level;
        }

        /// <summary>
        /// Set all properties of this concrete device
        /// </summary>
        /// <param name="fThreshold"></param>
        /// <param name="eDirection"></param>
        /// <param name="fLevel"></param>
        public void SetProperties(float fThreshold, Modifier.Threshold.EDirection eDirection, float fLevel)
        {
            m_fThreshold = fThreshold;
            m_eDirection = eDirection;
            m_fLevel = fLevel;
            // Values passed in are clamped into range straight away.
            ValidateProperties();
        }

        #endregion

        #region Protected Functions

        /// <summary>
        /// Convert device parameters into a string that can be written to a file in CSV format
        /// </summary>
        /// <returns></returns>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder cBuilder = new StringBuilder();
                cBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier)); cBuilder.Append(",");
                cBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup)); cBuilder.Append(",");
                cBuilder.Append(m_zDeviceTitle); cBuilder.Append(",");
                cBuilder.Append(m_zDeviceName?.Replace(',', ';')); cBuilder.Append(",");
                cBuilder.Append(m_zDeviceComment?.Replace(',', ';')); cBuilder.Append(",");
                // G9 gives enough digits for a float to parse back to the same value, e.g.
                // 33.3333321.
                cBuilder.Append(m_fThreshold.ToString("G9", CultureInfo.InvariantCulture)); cBuilder.Append(",");
                cBuilder.Append(Enumx.ToIntToString(m_eDirection)); cBuilder.Append(",");
                cBuilder.Append(m_fLevel.ToString("G9", CultureInfo.InvariantCulture));
                return cBuilder.ToString();
            }
            catch { }
            // An empty string means the properties could not be built.
            return String.Empty;                    // Bad!
        }

        /// <summary>
        /// Convert a CSV formatted string into device parameters
        /// </summary>
        /// <param name="zProperties"></param>
        /// <returns></returns>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int n = 0;
                // Fields are read in the same order CreatePropertiesString writes them; n advances
                // once per field.
                string[] zSplit = zProperties.Split(',');
                // The first 5 fields are identifier, group, title, name and comment, followed by
                // the 3 properties, so 8 fields in all.
                if (zSplit.Length != (PROPERTIES_COUNT + 5))
                    throw new FormatException();

                // Check to see if the identifiers are the same, to make sure we are reading the data in the correct order
                if (Enumx.ParseIntString(zSplit[n++], out EBlockIdentifier eDeviceIdentifier))
                {
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                        throw new FormatException();
                }
                else throw new FormatException();                                       // Badly formated

                // Check to see if the groups are the same, to make sure we are reading the data in the correct order
                if (Enumx.ParseIntString(zSplit[n++], out EDeviceGroup eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                        throw new FormatException();
                }
                else throw new FormatException();                                       // Badly formated

                // The title must match exactly, so text copied from another device type is refused
                // before any value is taken.
                if (!String.Equals(zSplit[n++], m_zDeviceTitle))                        // Check the device title is correct
                    throw new FormatException();

                m_zDeviceName = Stringx.Left(zSplit[n++], DEVICE_NAME_LENGTH);                          // Limited to 32 characters
                m_zDeviceComment = Stringx.Left(zSplit[n++], DEVICE_COMMENT_LENGTH);                       // Limited to 32 characters
                if (Single.TryParse(zSplit[n++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fThreshold))                 // Read property into temporary variable
                    m_fThreshold = fThreshold;                                          // All ok, so copy temporary into property
                else throw new FormatException();                                       // Badly formated

                if (Enumx.ParseIntString(zSplit[n++], out Modifier.Threshold.EDirection eDirection))
                {
                    m_eDirection = eDirection;
                }
                else throw new FormatException();                                       // Badly formated

                if (Single.TryParse(zSplit[n++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fLevel))                     // Read property into temporary variable
                    m_fLevel = fLevel;                                                  // All ok, so copy temporary into property
                else throw new FormatException();                                       // Badly formated

                // Parsed numbers are clamped rather than rejected, e.g. a Threshold of 150 becomes
                // 100.
                ValidateProperties();                                                   // Make sure the values are all valid
                return true;
            }
            catch
            {
                // Any failure, including a wrong field count or a bad number, resets Threshold,
                // Direction and Level to their defaults and returns false.
                Default();                                                              // Didn't work, so set to default values
            }
            return false;
        }

        /// <summary>
        /// If the values are dodgy, then set them to the nearest acceptable value
        /// </summary>
        protected override void ValidateProperties()
        {
            // Threshold and Level are kept within 0 to 100, e.g. -3 becomes 0 and 120 becomes 100.
            if (m_fThreshold < 0)
                m_fThreshold = 0;
            if (m_fThreshold > 100)
                m_fThreshold = 100;
            // A direction below 0 becomes Above and one above 1 becomes Below, so a value loaded
            // from a file or text always ends up as one of these two.
            if ((int)m_eDirection < 0)
                m_eDirection = Modifier.Threshold.EDirection.Above;
            if ((int)m_eDirection > 1)
                m_eDirection = Modifier.Threshold.EDirection.Below;
            if (m_fLevel < 0)
                m_fLevel = 0;
            if (m_fLevel > 100)
                m_fLevel = 100;
        }

        #endregion
    }
}
