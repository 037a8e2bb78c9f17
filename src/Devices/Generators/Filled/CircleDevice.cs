/*
 * Holds the settings for a generator device that passes a centre, radius, circle value,
 * fill-outside flag and outside value to a Circle helper together with a datamap. The settings
 * move through three routes: the Edit dialog, a fixed-size binary file block read and written by
 * ReadBlock and WriteBlock, and an eleven-field comma-separated properties string. Every route
 * that loads values from outside (Edit, ReadBlock, SetProperties, ParsePropertiesString) ends by
 * calling ValidateProperties. That call clamps the centre, radius and both values into fixed
 * ranges. A stopwatch shared with the base class is reset by Default and times each Execute run.
 */
using System;
using System.Globalization;
using System.Text;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.Filled;

namespace QUAMERA.HMES.Devices.Generators.Filled
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    // ==================================================

    internal class CircleDevice : BGeneratorDevice, IGeneratorDevice
    {
        // -------------------------

        // -------------------------

        private const string FILE_BLOCK_NAME = "DevicesGeneratorsShapeFilledCircleDevice";
        /// <summary>
        /// ReadBlock skips any block whose name and version fields do not match FILE_BLOCK_NAME and
        /// this value. WriteBlock writes both, so the two must stay paired.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Written into the block start fields and compared again on read, and also used in the
        /// constructor as the block size. Adding, removing or resizing a field in WriteBlock and
        /// ReadBlock means changing this value as well.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 160;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 24;
        /// <summary>
        /// Written as trailing bytes after the outside value and skipped by the same count on read,
        /// so the two methods stay aligned.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 8;
        /// <summary>
        /// The six device-specific fields in the properties string. ParsePropertiesString expects
        /// these plus five leading fields (identifier, group, title, name, comment), 6 + 5 = 11 in
        /// all.
        /// </summary>
        private const int PROPERTIES_COUNT = 6;

        // -------------------------

        private int m_iCenterX;
        /// <summary>
        /// ValidateProperties clamps the centre coordinates to -1,000,000..1,000,000 and the radius
        /// to 1..500,000.
        /// </summary>
        private int m_iCenterY;
        private int m_iRadius;
        /// <summary>
        /// Clamped to 0..100, the same range as m_fOutsideValue.
        /// </summary>
        private float m_fCircleValue;

        /// <summary>
        /// Passed to Circle.Execute together with m_fOutsideValue. Neither field is checked against
        /// the other here.
        /// </summary>
        private Boolean m_nDoFillOutside;
        private float m_fOutsideValue;

        // -------------------------

        private Circle m_cCircle = new Circle();

        // -------------------------

        // ==================================================

        public CircleDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.GeneratorFilledCircle;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorFilledCircle;
            m_eDeviceGroup = EDeviceGroup.Generator;
            m_zDeviceTitle = Properties.Resources.zDevices_Generators_Filled_CircleDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Generators_Filled_CircleDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Generators_Filled_CircleDevice_Title;
            // The size reported to the rest of the program comes from the same constant the block
            // methods write and check.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportMultiThread = true;

            // Called last so a new device starts from the default centre, radius and values, with
            // a cleared stopwatch.
            Default();
        }

        // ==================================================

        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }

        // --------------------------------------------------

        public static long FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }

        // --------------------------------------------------

        public static uint FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }

        // ==================================================

        public int CenterX
        {
            get { return m_iCenterX; }
            set { m_iCenterX = value; }
        }

        // --------------------------------------------------

        public int CenterY
        {
            get { return m_iCenterY; }
            set { m_iCenterY = value; }
        }

        // --------------------------------------------------

        public int Radius
        {
            get { return m_iRadius; }
            set { m_iRadius = value; }
        }

        // --------------------------------------------------

        public float CircleValue
        {
            get { return m_fCircleValue; }
            set { m_fCircleValue = value; }
        }

        // --------------------------------------------------

        public Boolean DoFillOutside
        {
            get { return m_nDoFillOutside; }
            set { m_nDoFillOutside = value; }
        }

        // --------------------------------------------------

        public float OutsideValue
        {
            get { return m_fOutsideValue; }
            set { m_fOutsideValue = value; }
        }

        // ==================================================

        public override void Default()
        {
            // Clearing the stopwatch here drops the timing left by an earlier Execute when the
            // device is reset.
            m_swStopwatch.Reset();

            // Set initial properties

            m_iCenterX = 0;
            m_iCenterY = 0;
            // 1 is the smallest radius ValidateProperties allows, so the default already lies
            // inside the clamped range.
            m_iRadius = 1;
            m_fCircleValue = 50.0f;

            m_nDoFillOutside = false;
            m_fOutsideValue = 50.0f;
        }

        // ==================================================

        #region Edit

        public override Boolean Edit(QUAMERA.HMES.Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // Runs before the skip check, so the values are clamped even when no dialog is shown,
            // and the dialog never opens with out-of-range values.
            ValidateProperties();

            if (m_nDoSkipEdit) { return true; }

            using (var cEditor = new xformCircle())
            {
                // The dialog gets this device itself, not a copy. Edit only maps the dialog
                // result: OK gives true, anything else gives false.
                cEditor.dlgCircleDevice = this;

                if (cEditor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;   // Cancel
                }
            }
        }

        #endregion

        // --------------------------------------------------

        #region Execute

        public override Boolean Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start so the elapsed time covers only this run and not earlier ones.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Draws into the device's own datamap. The overload below takes the target datamap
            // from the caller instead.
            m_cCircle.Execute(m_cDatamap
                , m_iCenterX
                , m_iCenterY
                , m_iRadius
                , m_fCircleValue
                , m_nDoFillOutside
                , m_fOutsideValue
                );

            m_swStopwatch.Stop();
            return true;
        }

        // --------------------------------------------------

        public override Boolean Execute(Datamap cDatamap,
                                        System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Same settings as the other overload, so one configured device can be run against any
            // datamap handed to it.
            m_cCircle.Execute(cDatamap
                , m_iCenterX
                , m_iCenterY
                , m_iRadius
                , m_fCircleValue
                , m_nDoFillOutside
                , m_fOutsideValue
                );

            m_swStopwatch.Stop();
            return true;
        }

        #endregion

        // --------------------------------------------------

        public override void ReadBlock(System.IO.BinaryReader binaryReader)
        {
            // --- DataBlock start

            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                // A size mismatch returns before any field is read, so every property keeps its
                // previous value.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(),
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            else if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                // A name or version mismatch is handled like a size mismatch: the block is logged
                // as skipped and the device is left as it was.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(),
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // --- Read fields in File Block

            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // The field order must match WriteBlock exactly: name, comment, centre X, centre Y,
            // radius, circle value, flag, outside value, padding.
            m_iCenterX = binaryReader.ReadInt32();
            m_iCenterY = binaryReader.ReadInt32();
            m_iRadius = binaryReader.ReadInt32();
            m_fCircleValue = binaryReader.ReadSingle();

            m_nDoFillOutside = Binary.ReadBool(binaryReader);
            m_fOutsideValue = binaryReader.ReadSingle();

            // The padding bytes are read and discarded only to move past them to the end fields.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
            // --- DataBlock end

            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                // A bad end field is only logged. The values already read are kept and still
                // clamped below.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(),
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // File values may be out of range, for example a radius of 0, which becomes 1 here.
            ValidateProperties();
        }

        // --------------------------------------------------

        public override void WriteBlock(System.IO.BinaryWriter binaryWriter)
        {
            // --- DataBlock start

            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            // Start fields, then name and version: the same order ReadBlock checks them in.
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // --- Write fields in File Block

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            // Each field is written in the order ReadBlock reads it back, so any change must be
            // made in both methods.
            binaryWriter.Write(m_iCenterX);
            binaryWriter.Write(m_iCenterY);
            binaryWriter.Write(m_iRadius);
            binaryWriter.Write(m_fCircleValue);

            Binary.WriteBool(binaryWriter, m_nDoFillOutside);
            binaryWriter.Write(m_fOutsideValue);

            // Ends the fields with FILE_BLOCK_PADDING bytes to fill the space that ReadBlock
            // skips.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // --- DataBlock end

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        // --------------------------------------------------

        public void Copy(CircleDevice cSource)
        {
            // Takes the datamap and colorset as the source's properties return them. Name, comment
            // and device type are not copied, and no validation runs, so the source's values
            // arrive unclamped.
            this.m_cDatamap = cSource.Datamap;
            this.m_cColorset = cSource.Colorset;

            this.m_iCenterX = cSource.CenterX;
            this.m_iCenterY = cSource.CenterY;
            this.m_iRadius = cSource.Radius;

            this.m_fCircleValue = cSource.CircleValue;
            this.m_nDoFillOutside = cSource.DoFillOutside;
            this.m_fOutsideValue = cSource.OutsideValue;
        }

        // --------------------------------------------------

        public void SetProperties(int iCenterX, int iCenterY, int iRadius,
                                  float fCircleValue, Boolean nDoFillOutside, float fOutsideValue)
        {
            // Assigns first and clamps afterwards, so out-of-range arguments are accepted and
            // corrected. For example, radius 0 becomes 1 and a circle value of 120 becomes 100.
            this.m_iCenterX = iCenterX;
            this.m_iCenterY = iCenterY;
            this.m_iRadius = iRadius;

            this.m_fCircleValue = fCircleValue;
            this.m_nDoFillOutside = nDoFillOutside;
            this.m_fOutsideValue = fOutsideValue;

            ValidateProperties();
        }

        // ==================================================

        #region CreatePropertiesString

        protected override string CreatePropertiesString()
        {
            // Any exception while building the string yields an empty string rather than a partial
            // one.
            try
            {
                StringBuilder sbProperties = new StringBuilder();

                sbProperties.Append(m_eDeviceIdentifier.ToIntToString());
                sbProperties.Append(",");

                sbProperties.Append(m_eDeviceGroup.ToIntToString());
                sbProperties.Append(",");

                // Written as is because ParsePropertiesString compares it for exact equality with
                // this device's title.
                sbProperties.Append(m_zDeviceTitle);
                sbProperties.Append(",");

                // Commas become semicolons so that Split(',') still gives eleven fields. Parsing
                // does not turn them back, so a name "a,b" returns as "a;b".
                sbProperties.Append(m_zDeviceName.Replace(',', ';'));
                sbProperties.Append(",");

                sbProperties.Append(m_zDeviceComment.Replace(',', ';'));
                sbProperties.Append(",");

                sbProperties.Append(m_iCenterX.ToString());
                sbProperties.Append(",");
                sbProperties.Append(m_iCenterY.ToString());
                sbProperties.Append(",");

                sbProperties.Append(m_iRadius.ToString());
                sbProperties.Append(",");

                // "G9" is enough digits for a float to parse back to the same value. The invariant
                // culture forces '.' as the decimal mark, so a ',' decimal separator cannot add a
                // field.
                sbProperties.Append(m_fCircleValue.ToString("G9", CultureInfo.InvariantCulture));
                sbProperties.Append(",");

                // Produces "True" or "False", which Boolean.TryParse reads back.
                sbProperties.Append(m_nDoFillOutside.ToString());
                sbProperties.Append(",");

                sbProperties.Append(m_fOutsideValue.ToString("G9", CultureInfo.InvariantCulture));

                return sbProperties.ToString();
            }
            catch { return string.Empty; }
        }

        #endregion

        // --------------------------------------------------

        protected override Boolean ParsePropertiesString(string zProperties)
        {
            try
            {
                // Advanced after each field read, so the parse order must follow the write order
                // in CreatePropertiesString.
                int iFieldCount = 0;

                string[] aFields = zProperties.Split(',');

                // Exactly eleven fields are required. A stray comma in any field gives twelve and
                // the whole string is rejected.
                if (aFields.Length != PROPERTIES_COUNT + 5)
                    throw new FormatException();

                // ---

                if (!Enumx.ParseIntString(aFields[iFieldCount++], out EBlockIdentifier nDeviceIdentifier))
                    throw new FormatException();

                // ---

                if (!Enumx.ParseIntString(aFields[iFieldCount++], out EDeviceGroup nDeviceGroup))
                    throw new FormatException();

                // ---

                if (!aFields[iFieldCount++].Equals(m_zDeviceTitle)) { throw new FormatException(); }

                // ---

                string zName = aFields[iFieldCount++];
                // Cut to DEVICE_NAME_LENGTH so the name fits the fixed-length string slot in the
                // file block. Name and comment are set here, before later fields are checked, and
                // Default does not restore them if a later field fails.
                m_zDeviceName = zName.Substring(0, Math.Min(zName.Length, DEVICE_NAME_LENGTH));

                // ---

                string zComment = aFields[iFieldCount++];
                m_zDeviceComment = zComment.Substring(0, Math.Min(zComment.Length, DEVICE_COMMENT_LENGTH));

                // ---

                if (int.TryParse(aFields[iFieldCount++], out int iValue))
                    m_iCenterX = iValue;
                else
                    throw new FormatException();

                // The same iValue local is reused for each integer field.
                if (int.TryParse(aFields[iFieldCount++], out iValue))
                    m_iCenterY = iValue;
                else
                    throw new FormatException();

                // ---

                if (int.TryParse(aFields[iFieldCount++], out iValue))
                    m_iRadius = iValue;
                else
                    throw new FormatException();

                // ---

                if (float.TryParse(aFields[iFieldCount++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fValue))
                    m_fCircleValue = fValue;
                else
                    throw new FormatException();

                // ---

                if (Boolean.TryParse(aFields[iFieldCount++], out Boolean nValue))
                    m_nDoFillOutside = nValue;
                else
                    throw new FormatException();

                // ---

                if (float.TryParse(aFields[iFieldCount++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                    m_fOutsideValue = fValue;
                else
                    throw new FormatException();

                // ---

                m_eDeviceIdentifier = nDeviceIdentifier;
                m_eDeviceGroup = nDeviceGroup;

                // Parsed numbers may be out of range, for example a centre X of 2,000,000, which
                // becomes 1,000,000.
                ValidateProperties();

                return true;
            }
            catch
            {
                // Any failed field resets the six properties to their defaults. This keeps the
                // device from being left with a mix of parsed and old values. The identifier and
                // group are only taken once every field has parsed.
                Default();
                return false;
            }
        }

        // --------------------------------------------------

        protected override void ValidateProperties()
        {
            // Each value is clamped to its nearest bound: -1,500,000 becomes -1,000,000.
            if (m_iCenterX < -1000000) m_iCenterX = -1000000;
            else if (m_iCenterX > 1000000) m_iCenterX = 1000000;

            if (m_iCenterY < -1000000) m_iCenterY = -1000000;
            else if (m_iCenterY > 1000000) m_iCenterY = 1000000;

            // The radius is held at 1 or more. A radius of -3 becomes 1, and 600,000 becomes
            // 500,000.
            if (m_iRadius < 1) m_iRadius = 1;
            else if (m_iRadius > 500000) m_iRadius = 500000;

            // Both values are limited to 0..100. A NaN fails both comparisons and is kept as it
            // is.
            if (m_fCircleValue < 0.0f) m_fCircleValue = 0.0f;
            else if (m_fCircleValue > 100.0f) m_fCircleValue = 100.0f;

            if (m_fOutsideValue < 0.0f) m_fOutsideValue = 0.0f;
            else if (m_fOutsideValue > 100.0f) m_fOutsideValue = 100.0f;
        }

        // --------------------------------------------------
    }

    // ==================================================
}
