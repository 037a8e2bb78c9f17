/*
 * Defines a generator device that holds a rectangle (X, Y, Width, Length), start, end and fill
 * values and a fill-outside flag, and passes them to a single Vertical instance that works on a
 * Datamap when Execute runs. The same eight values move three ways. WriteBlock writes them as a
 * fixed-size binary block, and ReadBlock reads them back in the same field order.
 * CreatePropertiesString builds them into a comma-separated string that ParsePropertiesString
 * reads. Edit opens a modal dialog on this object. ReadBlock, SetProperties and
 * ParsePropertiesString end with ValidateProperties once values are taken in, and Edit calls it
 * before the dialog opens. Default seeds new instances and restores values when parsing fails.
 */
using System;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Globalization;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using QUAMERA.HMES;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.Gradient;

using Resources = QUAMERA.HMES.Properties.Resources;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// The public properties below store values as given, without clamping, so values set through
    /// them come into range only at the next ValidateProperties call.
    /// </summary>
    internal class VerticalDevice : BGeneratorDevice
    {
        /// <summary>
        /// Static fields
        /// </summary>
        #region Static fields

        private const string    FILE_BLOCK_NAME                 = "DevicesGeneratorsGradientVerticalDevice";
        /// <summary>
        /// Written into every block and checked on read. When the name and version check in
        /// ReadBlock returns false, the block is logged and skipped without reading any property.
        /// </summary>
        private const uint      FILE_BLOCK_VERSION              = 0x01000000;

        /// <summary>
        /// Passed to the start-field helpers in both WriteBlock and ReadBlock and copied into
        /// m_lFileBlockSizeInBytes by the constructor. When ReadBlock's start check fails for this
        /// size, the block is skipped.
        /// </summary>
        private const long      FILE_BLOCK_SIZE                 = 160;                  // bytes

        /// <summary>
        /// Used only by ParsePropertiesString to cut the name and comment from a properties string
        /// to at most 32 characters. The binary block uses DEVICE_NAME_LENGTH and
        /// DEVICE_COMMENT_LENGTH instead.
        /// </summary>
        private const long      FILE_BLOCK_PROPERTIES_LENGTH    = 32;                   // Length of properties string

        /// <summary>
        /// Zero, so ReadBlock reads no padding bytes and WritePadding is given a count of 0. Any
        /// change has to hold on both sides.
        /// </summary>
        private const int       FILE_BLOCK_PADDING              = 0;

        /// <summary>
        /// ParsePropertiesString expects PROPERTIES_COUNT + 5 fields. Adding a property means
        /// raising this and extending both string methods in the same order.
        /// </summary>
        private const int       PROPERTIES_COUNT                = 8;                    // Amount of user properties


        #endregion

        /// <summary>
        /// Local variables
        /// </summary>
        #region Local variables

        private int     m_iX;                           // X value [m]
        private int     m_iY;                           // Y value [m]

        /// <summary>
        /// Extent of the rectangle from X and Y. It is clamped to 0..1000000 like the position, so
        /// zero passes validation even though Default uses 1.
        /// </summary>
        private int     m_iWidth;                       // Width of selection [m]
        private int     m_iLength;                      // Length of selection [m]

        /// <summary>
        /// Start and end are clamped separately to 0..100 and both default to 50.
        /// </summary>
        private float   m_fStartValue;                  // Start value [%]
        private float   m_fEndValue;                    // End value [%]

        private float   m_fFillValue;                   // Value to fill outside of device [%]

        /// <summary>
        /// Stored in the block through Binary.ReadBool and WriteBool, and in the properties string
        /// as True or False text.
        /// </summary>
        private bool    m_nFillOutside;                 // Use fill value on outside of device

        /// <summary>
        /// Both Execute overloads call this one instance.
        /// </summary>
        private Vertical    m_cVertical     = new Vertical();
        
        #endregion
        
        /// <summary>
        /// Constructor
        /// </summary>
        #region Constructor

        public VerticalDevice()
        {
            // Identifier and group become the first two fields of the properties string, and
            // ParsePropertiesString can overwrite them.
            m_eDeviceType               = DeviceManager.EDeviceType.GeneratorGradientVertical;
            m_eDeviceIdentifier         = EBlockIdentifier.DeviceGeneratorGradientVertical;
            m_eDeviceGroup              = EDeviceGroup.Generator;

            m_zDeviceTitle              = Resources.zDevices_Generators_Gradient_VerticalDevice_Title;
            m_zDeviceName               = Resources.zDevices_Generators_Gradient_VerticalDevice_Name;
            // The comment starts as the title text. ReadBlock or ParsePropertiesString may replace
            // both name and comment later.
            m_zDeviceComment            = Resources.zDevices_Generators_Gradient_VerticalDevice_Title;

            m_lFileBlockSizeInBytes     = FILE_BLOCK_SIZE;

            m_nDoesSupportMultiThread   = true;

            // Runs last so the eight user properties begin at their defaults; it also resets the
            // stopwatch.
            Default();
        }
        #endregion

        /// <summary>
        /// Properties
        /// </summary>
        #region Properties

        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }

        /// <summary>
        /// These static accessors give the block name, size and version without needing an
        /// instance.
        /// </summary>
        public static long FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }

        public static uint FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }

        /// <summary>
        /// X
        /// </summary>
        public int X
        {
            get { return m_iX; }
            set { m_iX = value; }
        }

        /// <summary>
        /// Y
        /// </summary>
        public int Y
        {
            get { return m_iY; }
            set { m_iY = value; }
        }

        /// <summary>
        /// Width
        /// </summary>
        public int Width
        {
            get { return m_iWidth; }
            set { m_iWidth = value; }
        }

        /// <summary>
        /// Length
        /// </summary>
        public int Length
        {
            get { return m_iLength; }
            set { m_iLength = value; }
        }

        /// <summary>
        /// StartValue
        /// </summary>
        public float StartValue
        {
            get { return m_fStartValue; }
            set { m_fStartValue = value; }
        }

        /// <summary>
        /// EndValue
        /// </summary>
        public float EndValue
        {
            get { return m_fEndValue; }
            set { m_fEndValue = value; }
        }

        /// <summary>
        /// FillValue
        /// </summary>
        public float FillValue
        {
            get { return m_fFillValue; }
            set { m_fFillValue = value; }
        }

        /// <summary>
        /// FillOutside
        /// </summary>
        public bool FillOutside
        {
            get { return m_nFillOutside; }
            set { m_nFillOutside = value; }
        }
        #endregion

        /// <summary>
        /// Public functions
        /// </summary>
        #region Public functions

        /// <summary>
        /// Default
        /// </summary>
        public override void Default()
        {
            // Clears any timing left from an earlier Execute. Only the eight user properties are
            // restored; identifier, group, title, name and comment keep their current values.
            m_swStopwatch.Reset();

            m_iX                        = 0;
            m_iY                        = 0;
            m_iWidth                    = 1;
            m_iLength                   = 1;
            m_fStartValue               = 50.0f;
            m_fEndValue                 = 50.0f;
            m_fFillValue                = 50.0f;
            m_nFillOutside              = false;
        }

        /// <summary>
        /// Edit
        /// </summary>
        /// <param name="cViewportControl"></param>
        /// <returns>true/false</returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps before the dialog opens so it starts from in-range values. This runs even
            // when editing is skipped.
            ValidateProperties();

            // When m_nDoSkipEdit is set, the method reports success without showing a dialog.
            if (m_nDoSkipEdit)
            {
                return true;
            }

            using (xformVertical dlgVerticalDevice = new xformVertical())
            {
                // The dialog receives this device instance itself, not a copy.
                dlgVerticalDevice.dlgVerticalDevice = this;

                // Only OK counts as success; any other dialog result returns false.
                if (dlgVerticalDevice.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="cBackgroundWorker"></param>
        /// <returns>true/false</returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset followed by Start times just the Vertical call, so afterwards the stopwatch
            // holds the duration of the latest run. The worker is not passed on, and the result is
            // true whenever the call returns.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            {
                // Works on the device's own m_cDatamap, which Copy sets, for example. The overload
                // below takes the datamap from the caller instead.
                m_cVertical.Execute(m_cDatamap, m_iX, m_iY, m_iWidth, m_iLength, m_fStartValue, m_fEndValue, m_nFillOutside, m_fFillValue);
            }
            m_swStopwatch.Stop();

            return true;
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <param name="cBackgroundWorker"></param>
        /// <returns>true/false</returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            {
                // Same arguments as the other overload, but it works on cDatamap and leaves
                // m_cDatamap unchanged.
                m_cVertical.Execute(cDatamap, m_iX, m_iY, m_iWidth, m_iLength, m_fStartValue, m_fEndValue, m_nFillOutside, m_fFillValue);
            }
            m_swStopwatch.Stop();

            return true;
        }

        /// <summary>
        /// ReadBlock
        /// </summary>
        /// <param name="binaryReader"></param>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Each header check returns early after a debug log entry, leaving every property as
            // it was. A skipped block therefore keeps the device's current values.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // Name and version must both match the constants, so a block from another device type
            // or version is skipped here.
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Fields are read in exactly the order WriteBlock writes them: name, comment, X, Y,
            // Width, Length, start, end, fill, flag. Reordering either method alone shifts every
            // later field.
            m_zDeviceName                   = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment                = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            m_iX                            = binaryReader.ReadInt32();
            m_iY                            = binaryReader.ReadInt32();

            m_iWidth                        = binaryReader.ReadInt32();
            m_iLength                       = binaryReader.ReadInt32();

            m_fStartValue                   = binaryReader.ReadSingle();
            m_fEndValue                     = binaryReader.ReadSingle();

            m_fFillValue                    = binaryReader.ReadSingle();

            m_nFillOutside                  = Binary.ReadBool(binaryReader);

            // Consumes FILE_BLOCK_PADDING bytes, currently none, matching WritePadding.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A failed end check is only logged. The values already read are kept and still
            // validated below.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps values taken from the file; for example, a stored Width of -3 becomes 0.
            ValidateProperties();
        }

        /// <summary>
        /// WriteBlock
        /// </summary>
        /// <param name="binaryWriter"></param>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Name and comment are written at the fixed lengths DEVICE_NAME_LENGTH and
            // DEVICE_COMMENT_LENGTH. The numeric values that follow are written as stored, with no
            // clamping.
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_iX);
            binaryWriter.Write(m_iY);

            binaryWriter.Write(m_iWidth);
            binaryWriter.Write(m_iLength);

            binaryWriter.Write(m_fStartValue);
            binaryWriter.Write(m_fEndValue);

            binaryWriter.Write(m_fFillValue);

            Binary.WriteBool(binaryWriter, m_nFillOutside);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }
        
        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="cSource"></param>
        public void Copy(VerticalDevice cSource)
        {
            // Takes the source's Datamap and Colorset along with the eight user properties. Name,
            // comment, identifier and group are not copied, and no clamping happens here.
            m_cDatamap          = cSource.Datamap;
            m_cColorset         = cSource.Colorset;

            m_iX                = cSource.X;
            m_iY                = cSource.Y;

            m_iWidth            = cSource.Width;
            m_iLength           = cSource.Length;

            m_fStartValue       = cSource.StartValue;
            m_fEndValue         = cSource.EndValue;

            m_fFillValue        = cSource.FillValue; 

            m_nFillOutside      = cSource.FillOutside;
        }

        /// <summary>
        /// SetProperties
        /// </summary>
        public void SetProperties(int iX, int iY, int iWidth, int iLength, float fStartValue, float fEndValue, float fFillValue, bool nFillOutside)
        {
            m_iX                = iX;
            m_iY                = iY;

            m_iWidth            = iWidth;
            m_iLength           = iLength;
   
            m_fStartValue       = fStartValue;
            m_fEndValue         = fEndValue;

            m_fFillValue        = fFillValue;

            m_nFillOutside      = nFillOutside;

            // Clamps only after all eight values are stored, so out-of-range arguments are
            // accepted and corrected; a start value of 150 ends up as 100.
            ValidateProperties();
        }
        #endregion

        /// <summary>
        /// Protected functions
        /// </summary>
        #region Protected functions

        protected override string CreatePropertiesString()
        { 
            // Builds 13 comma-separated fields in the order ParsePropertiesString reads them. With
            // default values the string ends in 0,0,1,1,50,50,50,False.
            try
            {
                StringBuilder cStringBuilder    = new StringBuilder();

                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cStringBuilder.Append(",");
                // The title is appended unchanged and must equal m_zDeviceTitle exactly when
                // parsed back.
                cStringBuilder.Append(m_zDeviceTitle);

                cStringBuilder.Append(",");
                // Commas in the name and comment become semicolons so the field count stays at 13;
                // parsing does not turn them back. A null name or comment appends nothing, which
                // leaves an empty field.
                cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));

                cStringBuilder.Append(",");
                cStringBuilder.Append(m_iX.ToString());
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_iY.ToString());
                     
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_iWidth.ToString());
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_iLength.ToString());
                        
                cStringBuilder.Append(",");
                // G9 with the invariant culture gives enough digits for a float to parse back to
                // the same value, and it always uses a dot as the decimal separator, so the comma
                // split is not disturbed.
                cStringBuilder.Append(m_fStartValue.ToString("G9", CultureInfo.InvariantCulture));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_fEndValue.ToString("G9", CultureInfo.InvariantCulture));
                
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_fFillValue.ToString("G9", CultureInfo.InvariantCulture));

                cStringBuilder.Append(",");
                // bool.ToString produces True or False, which bool.TryParse accepts.
                cStringBuilder.Append(m_nFillOutside.ToString());

                return cStringBuilder.ToString();
            }
            catch
            {
                // Any exception yields an empty string instead of propagating.
                return string.Empty;
            }
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                // i steps through the fields in the order CreatePropertiesString wrote them.
                int             i = 0;

                string[]        zSplit = zProperties.Split(',');

                // Exactly 13 comma-separated fields are expected: identifier, group, title, name
                // and comment, then the 8 user properties (PROPERTIES_COUNT + 5).
                if (zSplit.Length != (PROPERTIES_COUNT + 5))
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString(zSplit[i++], out EBlockIdentifier eBlockIdentifier) == false)
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString(zSplit[i++], out EDeviceGroup eDeviceGroup) == false)
                {
                    throw new FormatException();
                }

                // The title must equal this device's title, so a string from another device type
                // is rejected before anything is stored.
                if (!string.Equals(zSplit[i++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                // Identifier and group are stored only after the title check has passed.
                m_eDeviceIdentifier = eBlockIdentifier;
                m_eDeviceGroup = eDeviceGroup;

                string zName = zSplit[i++];
                // Name and comment are cut to 32 characters; a 40-character name keeps its first
                // 32.
                m_zDeviceName = zName.Substring(0, Math.Min(zName.Length, (int)FILE_BLOCK_PROPERTIES_LENGTH));
                string zComment = zSplit[i++];
                m_zDeviceComment = zComment.Substring(0, Math.Min(zComment.Length, (int)FILE_BLOCK_PROPERTIES_LENGTH));
                   
                // Each value is stored as soon as it parses. A later failure therefore leaves
                // earlier values assigned until the catch calls Default.
                if (int.TryParse(zSplit[i++], out int iX))
                {
                    m_iX = iX;
                }
                else
                {
                    throw new FormatException();
                }
                if (int.TryParse(zSplit[i++], out int iY))
                {
                    m_iY = iY;
                }
                else
                {
                    throw new FormatException();
                }
                
                if (int.TryParse(zSplit[i++], out int iWidth))
                {
                    m_iWidth = iWidth;
                }
                else
                {
                    throw new FormatException();
                }
                if (int.TryParse(zSplit[i++], out int iLength))
                {
                    m_iLength = iLength;
                }
                else
                {
                    throw new FormatException();
                }

                // Floats are parsed with the invariant culture to match the G9 output.
                if (float.TryParse(zSplit[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fStartValue))
                {
                    m_fStartValue = fStartValue;
                }
                else
                {
                    throw new FormatException();
                }
                if (float.TryParse(zSplit[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fEndValue))
                {
                    m_fEndValue = fEndValue;
                }
                else
                {
                    throw new FormatException();
                }

                if (float.TryParse(zSplit[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fFillValue))
                {
                    m_fFillValue = fFillValue;
                }
                else
                {
                    throw new FormatException();
                }
  
                if (bool.TryParse(zSplit[i++], out bool nFillOutside))
                {
                    m_nFillOutside = nFillOutside;
                }
                else
                {
                    throw new FormatException();
                }

                // Clamping comes after every field has parsed, so a start value of -5 is accepted
                // here and then becomes 0.
                ValidateProperties();

                return true;
            }
            catch
            {
                // Any failure, including a wrong field count or a null zProperties, resets the
                // eight user properties and returns false. An identifier, group, name or comment
                // already stored is not undone.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Each value is clamped on its own, with no relation enforced between them, so a start
        /// value above the end value is kept. A NaN float fails both comparisons and is left as it
        /// is.
        /// </summary>
        protected override void ValidateProperties()
        {
            // X, Y, Width and Length share the range 0..1000000; -1 becomes 0 and 2000000 becomes
            // 1000000.
            if (m_iX < 0)
            {
                m_iX = 0;
            }
            if (m_iX > 1000000)
            {
                m_iX = 1000000;
            }

            if (m_iY < 0)
            {
                m_iY = 0;
            }
            if (m_iY > 1000000)
            {
                m_iY = 1000000;
            }

            if (m_iWidth < 0)
            {
                m_iWidth = 0;
            }
            if (m_iWidth > 1000000)
            {
                m_iWidth = 1000000;
            }
            if (m_iLength < 0)
            {
                m_iLength = 0;
            }
            if (m_iLength > 1000000)
            {
                m_iLength = 1000000;
            }

            // Start, end and fill share the range 0..100; 120 becomes 100 and -0.5 becomes 0.
            if (m_fStartValue < 0.0f)
            {
                m_fStartValue = 0.0f;
            }
            if (m_fStartValue > 100.0f)
            {
                m_fStartValue = 100.0f;
            }
            if (m_fEndValue < 0.0f)
            {
                m_fEndValue = 0.0f;
            }
            if (m_fEndValue > 100.0f)
            {
                m_fEndValue = 100.0f;
            }

            if (m_fFillValue < 0.0f)
            {
                m_fFillValue = 0.0f;
            }
            if (m_fFillValue > 100.0f)
            {
                m_fFillValue = 100.0f;
            }
        }
        #endregion
    }
}
