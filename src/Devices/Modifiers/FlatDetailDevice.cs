/*
 * Holds the six flat-detail parameters for one modifier device and keeps them in fixed ranges. It
 * stores them in a fixed-size binary file block and in a comma-separated properties string, and
 * passes them to a Modifier.FlatDetail worker that runs over a datamap. The constructor sets the
 * device's identity fields and calls Default. Reading a block, parsing a string, SetProperties and
 * Edit each end up calling ValidateProperties, so values from those paths are clamped. The plain
 * property setters and Copy store values unchecked until one of those paths runs. Both Execute
 * overloads time the worker with the inherited stopwatch.
 */
using DevExpress.XtraGrid.Columns;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class FlatDetailDevice : BModifierDevice, IModifierDevice
    {
        //--------------------------------------------------
        // Name: Flat Detail Device
        // Type: Modifier, FlatDetail
        // Data: Name
        //       Comment
        //       iDetail
        //       iDensity
        //       fRange
        //       fBias
        //       fSlope
        //       iBlurRadius

        //--------------------------------------------------

        public const string FILE_BLOCK_NAME = "DevicesModifiersFlatDetailDevice";
        /// <summary>
        /// A block whose version differs from this value is skipped by ReadBlock with a debug log
        /// entry, and the device keeps its current values.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Passed to the start fields on both read and write, and stored as m_lFileBlockSizeInBytes
        /// by the constructor; a block whose size field differs is skipped before any data is read.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 160;
        /// <summary>
        /// Equals the six parameter fields at four bytes each: three Int32 and three Single values,
        /// so 6 × 4 = 24.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 24;
        /// <summary>
        /// Eight bytes follow the parameters; WriteBlock emits them with WritePadding and ReadBlock
        /// discards them with ReadBytes, so both counts must stay equal for the end fields to line
        /// up.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 8;

        /// <summary>
        /// ParsePropertiesString expects this many values after the five header fields, giving 11
        /// comma-separated fields in total.
        /// </summary>
        private const int PROPERTIES_COUNT = 6;
        
        //--------------------------------------------------

        private int m_iDetail;
        private int m_iDensity;
        private float m_fRange;
        private float m_fBias;
        private float m_fSlope;
        private int m_iBlurRadius;
        /// <summary>
        /// One worker instance is created with the device and reused by every Execute call.
        /// </summary>
        private Modifier.FlatDetail m_cFlatDetail = new Modifier.FlatDetail();

        //--------------------------------------------------

        public FlatDetailDevice()
        {
            // The identifier, group and title set here are written by CreatePropertiesString, and
            // ParsePropertiesString requires a string to carry the same values before it accepts
            // it.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierFlatDetail;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierFlatDetail;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = "Flat Detail Modifier Device";
            m_zDeviceName = "Flat Detail";
            m_zDeviceComment = "Flat Detail Modifier Device";
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = false;

            // Default sets every parameter to a value inside the ValidateProperties ranges, so a
            // new device starts valid.
            Default();
        }

        //--------------------------------------------------
        // Properties
        //--------------------------------------------------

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

        /// <summary>
        /// Like the other parameter setters, this one stores the value without clamping;
        /// ValidateProperties enforces 1 to 16 only on the paths that call it.
        /// </summary>
        public int Detail
        {
            get
            {
                return m_iDetail;
            }
            set
            {
                m_iDetail = value;
            }
        }

        public int Density
        {
            get
            {
                return m_iDensity;
            }
            set
            {
                m_iDensity = value;
            }
        }

        public float Range
        {
            get
            {
                return m_fRange;
            }
            set
            {
                m_fRange = value;
            }
        }

        public float Bias
        {
            get
            {
                return m_fBias;
            }
            set
            {
                m_fBias = value;
            }
        }

        public float Slope
        {
            get
            {
                return m_fSlope;
            }
            set
            {
                m_fSlope = value;
            }
        }

        public int BlurRadius
        {
            get
            {
                return m_iBlurRadius;
            }
            set
            {
                m_iBlurRadius = value;
            }
        }

        //--------------------------------------------------
        // Methods
        //--------------------------------------------------

        public override void Default()
        {
            // Resetting the stopwatch clears any elapsed time left from an earlier Execute.
            m_swStopwatch.Reset();
            // Defaults are 6, 250, 5, -5, 0.5 and 50, all inside the ranges enforced by
            // ValidateProperties.
            m_iDetail = 6;
            m_iDensity = 250;
            m_fRange = 5.0f;
            m_fBias = -5.0f;
            m_fSlope = 0.5f;
            m_iBlurRadius = 50;
        }

        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamping first means the dialog, or a skipped edit, always works from in-range
            // values.
            ValidateProperties();

            // When editing is set to be skipped, the call reports success without showing any
            // form.
            if (m_nDoSkipEdit == true)
            {
                return true;
            }
            using (xformModifierFlatDetail cForm = new xformModifierFlatDetail())
            {
                // The form receives this device instance. Only an OK result counts as a successful
                // edit; any other result returns false.
                cForm.dlgFlatDetailDevice = this;
                if (cForm.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset then Start makes the stopwatch measure only this run. Stop before returning
            // keeps the elapsed time readable afterwards.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // This overload runs on the device's own m_cDatamap.
            bool bSuccess = m_cFlatDetail.Execute(m_cDatamap, m_iDetail, m_iDensity, m_fRange, m_fBias, m_fSlope, m_iBlurRadius, cBackgroundWorker);

            m_swStopwatch.Stop();
            return bSuccess;
        }

        /// <summary>
        /// This overload runs on the caller's datamap and leaves m_cDatamap as it is.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool bSuccess = m_cFlatDetail.Execute(cDatamap, m_iDetail, m_iDensity, m_fRange, m_fBias, m_fSlope, m_iBlurRadius, cBackgroundWorker);

            m_swStopwatch.Stop();
            return bSuccess;
        }

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // A size mismatch returns before anything is read, so the current values stay and are
            // not revalidated.
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Fields must be read in exactly the order WriteBlock writes them: name, comment,
            // Detail, Density, Range, Bias, Slope, BlurRadius, then padding.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iDetail = binaryReader.ReadInt32();
            m_iDensity = binaryReader.ReadInt32();
            m_fRange = binaryReader.ReadSingle();
            m_fBias = binaryReader.ReadSingle();
            m_fSlope = binaryReader.ReadSingle();
            m_iBlurRadius = binaryReader.ReadInt32();
            binaryReader.ReadBytes(FILE_BLOCK_PADDING); // Padding

            // A bad end marker is only logged. The values already read are kept and still clamped
            // below.
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Values are written as they stand, with no clamping before writing.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // This order mirrors ReadBlock field for field; changing one side alone shifts every
            // later field.
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iDetail);
            binaryWriter.Write(m_iDensity);
            binaryWriter.Write(m_fRange);
            binaryWriter.Write(m_fBias);
            binaryWriter.Write(m_fSlope);
            binaryWriter.Write(m_iBlurRadius);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Assigns the source's colorset, datamap and six parameters. It leaves the device name and
        /// comment unchanged and does not clamp.
        /// </summary>
        public void Copy(FlatDetailDevice cSource)
        {
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;
            m_iDetail = cSource.Detail;
            m_iDensity = cSource.Density;
            m_fRange = cSource.Range;
            m_fBias = cSource.Bias;
            m_fSlope = cSource.Slope;
            m_iBlurRadius = cSource.BlurRadius;
        }

        /// <summary>
        /// For example, SetProperties(20, 50, 0.5f, -12f, 3f, 200) leaves Detail 16, Density 100,
        /// Range 1, Bias -10, Slope 3 and BlurRadius 100 after validation.
        /// </summary>
        public void SetProperties(int iDetail, int iDensity, float fRange, float fBias, float fSlope, int iBlurRadius)
        {
            //--------------------------------------------------
            // Set properties
            //--------------------------------------------------

            m_iDetail = iDetail;
            m_iDensity = iDensity;
            m_fRange = fRange;
            m_fBias = fBias;
            m_fSlope = fSlope;
            m_iBlurRadius = iBlurRadius;

            //--------------------------------------------------
            // Validate properties
            //--------------------------------------------------

            ValidateProperties();
        }

        /// <summary>
        /// Builds eleven comma-separated fields: identifier, group, title, name, comment, then the
        /// six parameters. Any exception yields an empty string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder cStringbuilder = new StringBuilder();
                cStringbuilder.Append(m_eDeviceIdentifier.ToIntToString());
                cStringbuilder.Append(",");
                cStringbuilder.Append(m_eDeviceGroup.ToIntToString());
                cStringbuilder.Append(",");
                cStringbuilder.Append(m_zDeviceTitle);
                cStringbuilder.Append(",");
                // Commas in the name and comment become semicolons, so splitting on commas in
                // ParsePropertiesString still finds eleven fields.
                cStringbuilder.Append(m_zDeviceName?.Replace(',', ';'));
                cStringbuilder.Append(",");
                cStringbuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                cStringbuilder.Append(",");
                cStringbuilder.Append(Convert.ToString(m_iDetail));
                cStringbuilder.Append(",");
                cStringbuilder.Append(Convert.ToString(m_iDensity));
                cStringbuilder.Append(",");
                // G9 with the invariant culture gives enough digits to parse back to the same
                // float and always uses a period as the decimal point. With the defaults, the
                // parameters end the string as ",6,250,5,-5,0.5,50".
                cStringbuilder.Append(m_fRange.ToString("G9", CultureInfo.InvariantCulture));
                cStringbuilder.Append(",");
                cStringbuilder.Append(m_fBias.ToString("G9", CultureInfo.InvariantCulture));
                cStringbuilder.Append(",");
                cStringbuilder.Append(m_fSlope.ToString("G9", CultureInfo.InvariantCulture));
                cStringbuilder.Append(",");
                cStringbuilder.Append(Convert.ToString(m_iBlurRadius));
                return cStringbuilder.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                // A null string throws inside the try and is handled like any other parse failure.
                int nStringIndex = 0;
                string[] zStringArray = zProperties.Split(',');
                // 6 properties + 5 header fields = 11.
                if (zStringArray.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }

                // Get device identifier
                EBlockIdentifier eDeviceIdentifier;
                // The identifier, group and title must match this device's own values, so a string
                // built by another device type is rejected.
                if (zStringArray[nStringIndex++].ParseIntString(out eDeviceIdentifier) == true)
                {
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                // Get device group
                EDeviceGroup eDeviceGroup;
                if (zStringArray[nStringIndex++].ParseIntString(out eDeviceGroup) == true)
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                // Get device title
                if (zStringArray[nStringIndex++] != m_zDeviceTitle)
                {
                    throw new FormatException();
                }

                // Get device name
                m_zDeviceName = zStringArray[nStringIndex++].Left(DEVICE_NAME_LENGTH);

                // Get device comment
                m_zDeviceComment = zStringArray[nStringIndex++].Left(DEVICE_COMMENT_LENGTH);

                // Get properties
                int iValue;
                float fValue;
                // The integer fields use int.TryParse without a culture argument, so they are
                // parsed with the current culture. The float fields below pass the invariant
                // culture explicitly, matching how CreatePropertiesString writes them.
                if (int.TryParse(zStringArray[nStringIndex++], out iValue) == true)
                {
                    m_iDetail = iValue;
                }
                else
                {
                    throw new FormatException();
                }
                if (int.TryParse(zStringArray[nStringIndex++], out iValue) == true)
                {
                    m_iDensity = iValue;
                }
                else
                {
                    throw new FormatException();
                }
                // AllowThousands lets a value such as "1,000" parse. However, such a value could
                // never arrive as one field, because the string has already been split on commas.
                if (float.TryParse(zStringArray[nStringIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue) == true)
                {
                    m_fRange = fValue;
                }
                else
                {
                    throw new FormatException();
                }
                if (float.TryParse(zStringArray[nStringIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue) == true)
                {
                    m_fBias = fValue;
                }
                else
                {
                    throw new FormatException();
                }
                if (float.TryParse(zStringArray[nStringIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue) == true)
                {
                    m_fSlope = fValue;
                }
                else
                {
                    throw new FormatException();
                }
                if (int.TryParse(zStringArray[nStringIndex++], out iValue) == true)
                {
                    m_iBlurRadius = iValue;
                }
                else
                {
                    throw new FormatException();
                }

                // The string is accepted even when values are out of range; they are clamped here
                // instead of rejected.
                ValidateProperties();
                return true;
            }
            catch
            {
                // Default restores only the six parameters. A name or comment already taken from
                // the string before the failure stays assigned.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Clamps each parameter into its range: Detail 1 to 16, Density 100 to 400, Range 1 to 10,
        /// Bias -10 to 10, Slope 0 to 10 and BlurRadius 10 to 100. A NaN float fails every
        /// comparison and is kept as it is.
        /// </summary>
        protected override void ValidateProperties()
        {
            //--------------------------------------------------
            // Validate device properties
            //--------------------------------------------------

            // iDetail
            if (m_iDetail < 1)
            {
                m_iDetail = 1;
            }
            if (m_iDetail > 16)
            {
                m_iDetail = 16;
            }

            // iDensity
            if (m_iDensity < 100)
            {
                // For example, a Density of 50 becomes 100 and one of 900 becomes 400.
                m_iDensity = 100;
            }
            if (m_iDensity > 400)
            {
                m_iDensity = 400;
            }

            // fRange
            if (m_fRange < 1.0)
            {
                // The float is compared against the double 1.0; for example, a Range of 0.25 is
                // raised to 1.
                m_fRange = 1.0f;
            }
            if (m_fRange > 10.0)
            {
                m_fRange = 10.0f;
            }

            // fBias
            if (m_fBias < -10.0f)
            {
                m_fBias = -10.0f;
            }
            if (m_fBias > 10.0f)
            {
                m_fBias = 10.0f;
            }

            // fSlope
            if (m_fSlope < 0.0f)
            {
                // A negative Slope such as -0.5 becomes 0, the lowest allowed value.
                m_fSlope = 0.0f;
            }
            if (m_fSlope > 10.0f)
            {
                m_fSlope = 10.0f;
            }

            // iBlurRadius
            if (m_iBlurRadius < 10)
            {
                // For example, a BlurRadius of 5 becomes 10 and one of 150 becomes 100.
                m_iBlurRadius = 10;
            }
            if (m_iBlurRadius > 100)
            {
                m_iBlurRadius = 100;
            }
        }
    }
}
