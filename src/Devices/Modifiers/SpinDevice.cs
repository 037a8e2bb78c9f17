using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Provides device encapsulating Spin.
    /// </summary>
    internal class SpinDevice : BModifierDevice
    {
        #region Constants

        /// <summary>
        /// Defines name of datamap file block.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersSpinDevice";

        /// <summary>
        /// Defines version of datamap file block.
        /// </summary>
        /// <remarks>0xMMmmBBRR, M=Major, m=minor, B=build, R=revision</remarks>
        private const uint FILE_BLOCK_VERSION = 0x01000000;

        /// <summary>
        /// Defines size of file block not including BlockSize field.
        /// </summary>
        /// <remarks>Padding = 12</remarks>
        private const long FILE_BLOCK_SIZE = 160;

        /// <summary>
        /// Defines file block properties length.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 20;

        /// <summary>
        /// Defines file block padding.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 12;

        /// <summary>
        /// Defines number of properties in device.
        /// </summary>
        private const int PROPERTIES_COUNT = 5;

        #endregion
        #region Fields

        /// <summary>
        /// Contains angle, clamped within +/-360 degrees.
        /// </summary>
        private float m_fAngle = 0F;

        /// <summary>
        /// Contains relative position of center along X, clamped with 0 to 100 percent.
        /// </summary>
        private float m_fCenterX = 0F;

        /// <summary>
        /// Contains relative position of center along Y, clamped with 0 to 100 percent.
        /// </summary>
        private float m_fCenterY = 0F;

        /// <summary>
        /// Contains radius, clamped within 0 to 1000000 meters.
        /// </summary>
        private float m_fRadius = 0F;

        /// <summary>
        /// Contains relative size, clamped within 0 to 50 percent.
        /// </summary>
        private float m_fSize = 0F;

        /// <summary>
        /// Contains modifier it encapsulates.
        /// </summary>
        private Spin m_cSpin = new Spin();

        #endregion
        #region Constructors and Destructor

        /// <summary>
        /// Construct object in default state.
        /// </summary>
        public SpinDevice()
        {
            m_eDeviceType = EDeviceType.ModifierSpin;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierSpin;
            m_eDeviceGroup = EDeviceGroup.Modifier;           
            m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_SpinDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Modifiers_SpinDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Modifiers_SpinDevice_Title;
            // The reader and writer both use this size, so the field layout in ReadBlock and
            // WriteBlock must keep adding up to it.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_lMemoryUsed = 1; // MB

            // Finally set properties to default.
            Default();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Gets datamap file block name.
        /// </summary>
        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }

        /// <summary>
        /// Gets size of file block not including BlockSize field.
        /// </summary>
        public static long FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }

        /// <summary>
        /// Gets datamap file block version.
        /// </summary>
        /// <remarks>0xMMmmBBRR, M=Major, m=minor, B=build, R=revision</remarks>
        public static uint FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }
        /// <summary>
        /// Gets or sets angle, clamped within +/-360 degrees.
        /// </summary>
        public float Angle
        {
            get { return m_fAngle; }
            // The setter stores the value as given. Clamping happens only when ValidateProperties
            // runs, in Edit, SetProperties, ReadBlock and ParsePropertiesString.
            set { m_fAngle = value; }
        }

        /// <summary>
        /// Gets or sets relative position of center along X, clamped within 0 to 100 percent.
        /// </summary>
        public float CenterX
        {
            get { return m_fCenterX; }
            set { m_fCenterX = value; }
        }

        /// <summary>
        /// Gets or sets relative position of center along Y, clamped within 0 to 100 percent.
        /// </summary>
        public float CenterY
        {
            get { return m_fCenterY; }
            set { m_fCenterY = value; }
        }

        /// <summary>
        /// Gets or sets radius, clamped within 0 to 1000000 meters.
        /// </summary>
        public float Radius
        {
            get { return m_fRadius; }
            set { m_fRadius = value; }
        }

        /// <summary>
        /// Gets or sets relative size, clamped within 0 to 50 percent.
        /// </summary>
        public float Size
        {
            get { return m_fSize; }
            set { m_fSize = value; }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Set device to its default state.
        /// </summary>
        /// <remarks>Default properties are set in this method, after calling this method, then device is
        /// inherently valid and does not need validation.</remarks>
        public override void Default()
        {
            // Clears timing from any earlier run.
            m_swStopwatch.Reset();

            // All defaults lie inside the ranges that ValidateProperties enforces, so no clamping
            // is needed afterwards.
            m_fAngle = 0F;
            m_fCenterX = 50F;
            m_fCenterY = 50F;
            m_fRadius = 1024F;
            m_fSize = 14.14F;
        }

        /// <summary>
        /// Edit properties of device.
        /// </summary>
        /// <param name="cViewportControl">Viewport to use with editing operation.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps before the dialog opens so the form starts from in-range values.
            ValidateProperties();

            // When editing is skipped the current settings count as accepted.
            if (m_nDoSkipEdit) return true;

            using (xformModifierSpin cform = new xformModifierSpin())
            {
                cform.dlgSpinDevice = this;
                cform.dlgEditorViewportControl = cViewportControl;

                // Only OK reports success. Cancel or closing the dialog returns false.
                if (cform.ShowDialog() == DialogResult.OK) return true;
            }

            return false;
        }

        /// <summary>
        /// Execute operation.
        /// </summary>
        /// <param name="cBackgroundWorker">Background worker for progress reporting and cancellation, can be null to
        /// skip reporting.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public override bool Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start so the elapsed time covers only this run, not earlier runs.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            
            // This overload sculpts the device's own datamap.
            bool bResult = m_cSpin.Execute(m_cDatamap, m_fAngle, m_fCenterX, m_fCenterY, m_fRadius, m_fSize, cBackgroundWorker);
         
            m_swStopwatch.Stop();

            return (bResult);
        }

        /// <summary>
        /// Execute operation.
        /// </summary>
        /// <param name="cDatamap">Datamap to sculpt.</param>
        /// <param name="cBackgroundWorker">Background worker for progress reporting and cancellation, can be null to
        /// skip reporting.</param>
        /// <returns>True if successful, otherwise false.</returns>
        public override bool Execute(Datamap cDatamap, System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // This overload sculpts the datamap passed in, not the device's own, using the same
            // settings.
            bool bResult = m_cSpin.Execute(cDatamap, m_fAngle, m_fCenterX, m_fCenterY, m_fRadius, m_fSize, cBackgroundWorker);

            m_swStopwatch.Stop();

            return (bResult);
        }

        /// <summary>
        /// Read block from stream.
        /// </summary>
        /// <param name="binaryReader">BinaryReader as stream to read block from.</param>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Read block start fields from stream, check invalid size.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                // When the size check fails, the method returns before reading any property, so
                // the device keeps its current settings.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize); return;
            }

            // Read block name and version fields from stream.
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                // A name or version mismatch also leaves all properties untouched.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion); return;
            }

            // Fields are read in exactly the order WriteBlock writes them: two 32-character
            // strings, five singles of 4 bytes each (the 20 bytes of
            // FILE_BLOCK_PROPERTIES_LENGTH), then 12 bytes of padding. Reordering either method
            // alone shifts every later value.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_fAngle = binaryReader.ReadSingle();
            m_fCenterX = binaryReader.ReadSingle();
            m_fCenterY = binaryReader.ReadSingle();
            m_fRadius = binaryReader.ReadSingle();
            m_fSize = binaryReader.ReadSingle();
            // The padding must still be consumed so the reader ends on the block end fields.
            // Dropping this read would make ReadDataBlockEndFields look at padding bytes.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING); // read and discard padding for future use

            // Read block end fields from stream.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                // An end-field error is only logged. The properties already read are kept and
                // still clamped below.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps values loaded from a file into range, so a block written with out-of-range
            // floats still yields a usable device.
            ValidateProperties();
        }

        /// <summary>
        /// Write block to stream.
        /// </summary>
        /// <param name="binaryWriter">BinaryWriter as stream to write block to.</param>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Write block start fields to stream.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // Write block name and version fields to stream.
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_fAngle);
            binaryWriter.Write(m_fCenterX);
            binaryWriter.Write(m_fCenterY);
            binaryWriter.Write(m_fRadius);
            binaryWriter.Write(m_fSize);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING); // padding for future use

            // Write block end fields to stream.
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Copy source to object.
        /// </summary>
        /// <param name="cSource">Source to copy using deep copy.</param>
        public void Copy(SpinDevice cSource)
        {
            // The datamap and colorset are assigned from the source. The five properties are
            // copied as they are, without clamping.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_fAngle = cSource.Angle;
            m_fCenterX = cSource.CenterX;
            m_fCenterY = cSource.CenterY;
            m_fRadius = cSource.Radius;
            m_fSize = cSource.Size;
        }

        /// <summary>
        /// Sets properties Angle, CenterX, CenterY, Radius, and Size.
        /// </summary>
        /// <param name="fAngle">Angle, clamped within +/-360 degrees.</param>
        /// <param name="fCenterX">Relative position of center along X, clamped with 0 to 100 percent.</param>
        /// <param name="fCenterY">Relative position of center along Y, clamped with 0 to 100 percent.</param>
        /// <param name="fRadius">Radius, clamped within 0 to 1000000 meters.</param>
        /// <param name="fSize">Relative size, clamped within 0 to 50 percent.</param>
        public void SetProperties(float fAngle, float fCenterX, float fCenterY, float fRadius, float fSize)
        {
            m_fAngle = fAngle;
            m_fCenterX = fCenterX;
            m_fCenterY = fCenterY;
            m_fRadius = fRadius;
            m_fSize = fSize;

            // Validation runs after all five assignments, so the values passed in are clamped into
            // range together.
            ValidateProperties();
        }

        /// <summary>
        /// Create string for properties containing device identifier, device group code, and properties delimited by commas.
        /// </summary>
        /// <returns>String with properties.</returns>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder cBuilder = new StringBuilder();

                // Field order here defines the format ParsePropertiesString expects. Change both
                // methods together.
                cBuilder.Append(m_eDeviceIdentifier.ToIntToString()); cBuilder.Append(",");
                cBuilder.Append(m_eDeviceGroup.ToIntToString()); cBuilder.Append(",");
                cBuilder.Append(m_zDeviceTitle); cBuilder.Append(",");
                cBuilder.Append(m_zDeviceName?.Replace(',', ';')); cBuilder.Append(",");
                cBuilder.Append(m_zDeviceComment?.Replace(',', ';')); cBuilder.Append(",");
                // "G9" gives 9 significant digits, which is enough for a float to parse back to
                // the same value.
                cBuilder.Append(m_fAngle.ToString("G9", CultureInfo.InvariantCulture)); cBuilder.Append(",");
                cBuilder.Append(m_fCenterX.ToString("G9", CultureInfo.InvariantCulture)); cBuilder.Append(",");
                cBuilder.Append(m_fCenterY.ToString("G9", CultureInfo.InvariantCulture)); cBuilder.Append(",");
                cBuilder.Append(m_fRadius.ToString("G9", CultureInfo.InvariantCulture)); cBuilder.Append(",");
                cBuilder.Append(m_fSize.ToString("G9", CultureInfo.InvariantCulture));

                return (cBuilder.ToString());
            }
            catch
            {
                // On any formatting failure an empty string is returned instead of an exception.
                return (string.Empty);
            }

        }

        /// <summary>
        /// Parse properties string.
        /// </summary>
        /// <param name="zProperties">Properties string to parse.</param>
        /// <returns>True if string properly parsed, otherwise false.</returns>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int i = 0; EBlockIdentifier eBlockIdentifier; EDeviceGroup eDeviceGroup; float F;

                string[] zSplit = zProperties.Split(',');
                // The string must hold exactly 10 fields: identifier, group, title, name and
                // comment, then the five properties.
                if (zSplit.Length != 5 + PROPERTIES_COUNT) throw new FormatException();

                // The identifier and group must match this device type, so a string built by
                // another device is rejected rather than half applied.
                if (zSplit[i++].ParseIntString(out eBlockIdentifier)) { if (eBlockIdentifier != m_eDeviceIdentifier) throw new FormatException(); } else { throw new FormatException(); }
                if (zSplit[i++].ParseIntString(out eDeviceGroup)) { if (eDeviceGroup != m_eDeviceGroup) throw new FormatException(); } else { throw new FormatException(); }
                // The title must match exactly, case included, the title in the current resources.
                if (!string.Equals(zSplit[i++], m_zDeviceTitle)) throw new FormatException();

                // Name and comment are cut to 32 characters to match the fixed 32-character string
                // fields of the file block.
                m_zDeviceName = zSplit[i++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = zSplit[i++].Left(DEVICE_COMMENT_LENGTH);

                // Values are parsed in the same order CreatePropertiesString appends them. Any
                // unparsable value throws, and the catch resets every property.
                if (float.TryParse(zSplit[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out F)) { m_fAngle = F; } else { throw new FormatException(); }
                if (float.TryParse(zSplit[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out F)) { m_fCenterX = F; } else { throw new FormatException(); }
                if (float.TryParse(zSplit[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out F)) { m_fCenterY = F; } else { throw new FormatException(); }
                if (float.TryParse(zSplit[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out F)) { m_fRadius = F; } else { throw new FormatException(); }
                if (float.TryParse(zSplit[i++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out F)) { m_fSize = F; } else { throw new FormatException(); }
                
                ValidateProperties();

                return (true);
            }
            catch
            {
                // Any failure restores defaults, so a partly parsed string never leaves mixed old
                // and new values.
                Default();
                return (false);
            }
        }

        /// <summary>
        /// Validate properties.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Each value is limited to its documented range, for example angle 400 becomes 360 and
            // radius -5 becomes 0. Values already in range are unchanged.
            if (m_fAngle < -360F) m_fAngle = -360F;
            if (m_fAngle > 360F) m_fAngle = 360F;
            if (m_fCenterX < 0F) m_fCenterX = 0F;
            if (m_fCenterX > 100F) m_fCenterX = 100F;
            if (m_fCenterY < 0F) m_fCenterY = 0F;
            if (m_fCenterY > 100F) m_fCenterY = 100F;
            if (m_fRadius < 0F) m_fRadius = 0F;
            if (m_fRadius > 1e6F) m_fRadius = 1e6F;
            if (m_fSize < 0F) m_fSize = 0F;
            if (m_fSize > 50F) m_fSize = 50F;
        }

        #endregion
    }
}
