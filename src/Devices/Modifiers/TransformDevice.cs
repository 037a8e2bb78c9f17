/*
 * Shifts a datamap by integer X and Y offsets and a floating-point H offset by handing the three
 * values to a Transform object, timing each run with the inherited stopwatch. The offsets can come
 * from the edit dialog through SetProperties, from another device through Copy, from a fixed-size
 * binary block in ReadBlock, or from a comma-separated properties string. SetProperties,
 * ParsePropertiesString, Edit and a ReadBlock whose size, name and version checks pass all call
 * ValidateProperties, which clamps X and Y to ±500000 and H to ±100. WriteBlock and ReadBlock must
 * keep the same field order, X then H then Y, or saved values load into the wrong offsets.
 */
using static QUAMERA.HMES.Datamap;
using QUAMERA.HMES.DeviceExecute;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Spatial transform device - offsetting a datamap in the X, Y and H axis.
    /// </summary>
    internal class TransformDevice : BModifierDevice, IModifierDevice
    {
        private const string FILE_BLOCK_NAME                   = "DevicesModifiersTransformDevice";
        private const uint FILE_BLOCK_VERSION                  = 0x01000000;
        /// <summary>
        /// Block size checked by ReadDataBlockStartFields on read; a stored block of any other size
        /// is skipped whole.
        /// </summary>
        private const long FILE_BLOCK_SIZE                     = 144;
        private const long FILE_BLOCK_PROPERTIES_LENGTH        = 12;
        /// <summary>
        /// The three offsets take 12 bytes (two Int32 and one Single); these 4 padding bytes follow
        /// them on both write and read so the block keeps its fixed size.
        /// </summary>
        private const int FILE_BLOCK_PADDING                   = 4;
        private const int PROPERTIES_COUNT                     = 3;

        #region Variables

        /* Working variables. */
        private int m_iXOffset;
        private int m_iYOffset;
        /// <summary>
        /// Height offset is a float while X and Y are integers; ValidateProperties keeps it within
        /// -100 to 100.
        /// </summary>
        private float m_fHOffset;

        /* Objects. */
        private Transform m_cTransform = new Transform();

        #endregion

        #region Construction, Initialization and Disposal

        public TransformDevice()
        {
            /* BDevice attributes. */
            m_eDeviceType = DeviceManager.EDeviceType.ModifierTransform;
            // Identifier, group and title set here are checked again by ParsePropertiesString, so
            // a properties string from a different device type is rejected.
            m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierTransform;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_TransformDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_TransformDevice_Name;
            // The user comment starts as the title until the user, a loaded block or a parsed
            // string replaces it.
            m_zDeviceComment = Resources.zDevices_Modifiers_TransformDevice_Title; /* Use device title as user comment. */
            m_lFileBlockSizeInBytes = TransformDevice.FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;

            /* BResourceDevice attributes. */
            m_lMemoryUsed = 1;

            // Called last so the offsets start at zero and the stopwatch is reset before first
            // use.
            Default();
        }

        /// <summary>
        /// Static so the block name, size and version can be read without creating a device.
        /// </summary>
        public static string FileBlockName
        {
            get { return TransformDevice.FILE_BLOCK_NAME; }
        }

        public static long FileBlockSize
        {
            get { return TransformDevice.FILE_BLOCK_SIZE; }
        }

        public static uint FileBlockVersion
        {
            get { return TransformDevice.FILE_BLOCK_VERSION; }
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Setters store values unclamped; out-of-range values stay until ValidateProperties runs
        /// in Edit, SetProperties, ReadBlock or ParsePropertiesString.
        /// </summary>
        public int XOffset
        {
            set { m_iXOffset = value; }
            get { return m_iXOffset; }
        }

        public int YOffset
        {
            set { m_iYOffset = value; }
            get { return m_iYOffset; }
        }

        public float HOffset
        {
            set { m_fHOffset = value; }
            get { return m_fHOffset; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Set process properties to their default values.
        /// </summary>
        public override void Default()
        {
            // The stopwatch is cleared too, so a reset device reports no elapsed time from an
            // earlier run.
            m_swStopwatch.Reset();

            m_iXOffset = 0;
            m_iYOffset = 0;
            m_fHOffset = 0;
        }

        /// <summary>
        /// Edit device properties.
        /// </summary>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            /* Ensure current properties are valid. */
            ValidateProperties();

            // When editing is to be skipped, no dialog is shown and true is returned, the same
            // result as an accepted dialog.
            if (m_nDoSkipEdit)
            {
                return true;
            }
            else
            {
                /* Create and show edit dialog. */
                using (xformModifierTransform dlg = new xformModifierTransform())
                {
                    // The dialog gets the device itself and the viewport, and writes accepted
                    // values back through SetProperties.
                    dlg.dlgTransformDevice = this;
                    dlg.dlgEditorViewportControl = cViewportControl;

                    // Only OK counts as modified; any other dialog result returns false.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        /* Dialog data has been modified. */
                        return true;
                    }
                    else
                    {
                        /* Dialog data has not been modified. */
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Invoke process to transform input datamap.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            // Runs on the device's own m_cDatamap; unlike the overload below, this one does not
            // update the clipping flag.
            bool bResult = m_cTransform.Execute(m_cDatamap, m_iXOffset, m_iYOffset, m_fHOffset, cBackgroundWorker);
            m_swStopwatch.Stop();
            return bResult;
        }

        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            bool bResult = m_cTransform.Execute(cDatamap, m_iXOffset, m_iYOffset, m_fHOffset, cBackgroundWorker);
            // Copies whether the transform clipped into the base class so the result of this run
            // can be reported.
            base.m_nIsClipping = m_cTransform.IsClipping;
            m_swStopwatch.Stop();
            return bResult;
        }

        /// <summary>
        /// Read device TSW block from file stream.
        /// </summary>
        /// <param name="binaryReader">BinaryReader for the open file stream.</param>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            /* Read block start. */
            if (!Common.ReadDataBlockStartFields(binaryReader, TransformDevice.FILE_BLOCK_SIZE))
            {
                // A size mismatch logs a debug event and returns before any field is read, leaving
                // the current offsets unchanged.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            /* Read block name and version. */
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, TransformDevice.FILE_BLOCK_NAME, TransformDevice.FILE_BLOCK_VERSION))
            {
                // A name or version mismatch is handled the same way: logged, then the block is
                // abandoned.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            /* Device properties. */
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // Order is X, H, Y, matching WriteBlock; the Y offset is stored after the height.
            m_iXOffset = binaryReader.ReadInt32();
            m_fHOffset = binaryReader.ReadSingle();
            m_iYOffset = binaryReader.ReadInt32();
            // Padding bytes are read and discarded only to move the stream to the block end.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING); /* Padding. */

            /* Read block end. */
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                // A bad block end is only logged; the values already read are kept and then
                // clamped below.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            /* Ensure any properties read and set are valid. */
            ValidateProperties();
        }

        /// <summary>
        /// Write device TSW block to file stream.
        /// </summary>
        /// <param name="binaryWriter">BinaryWriter for the open file stream.</param>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            /* Write block start. */
            Common.WriteDataBlockStartFields(binaryWriter, TransformDevice.FILE_BLOCK_SIZE);

            /* Write block name and version. */
            Common.WriteDataBlockNameVersionFields(binaryWriter, TransformDevice.FILE_BLOCK_NAME, TransformDevice.FILE_BLOCK_VERSION);

            /* Device properties block. */
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // Written in the order X, H, Y so ReadBlock reads each value back into the same field.
            binaryWriter.Write(m_iXOffset);
            binaryWriter.Write(m_fHOffset);
            binaryWriter.Write(m_iYOffset);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING); /* Padding. */

            /* Write block end. */
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        #endregion

        #region Editor Device Methods

        /// <summary>
        /// Copy properties from another device.
        /// </summary>
        public void Copy(TransformDevice cSource)
        {
            // Datamap and colorset are taken from the source by reference, and the offsets are
            // copied without calling ValidateProperties.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_iXOffset = cSource.XOffset;
            m_iYOffset = cSource.YOffset;
            m_fHOffset = cSource.HOffset;
        }

        /// <summary>
        /// Set device properties once user has modifed in dialog.
        /// </summary>
        public void SetProperties(int iXOffset, int iYOffset, float fHOffset)
        {
            m_iXOffset = iXOffset;
            m_iYOffset = iYOffset;
            m_fHOffset = fHOffset;
            // Clamps the values just set, so a dialog value such as X = 700000 is stored as
            // 500000.
            ValidateProperties();
        }

        /// <summary>
        /// Create string to describe device properties.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder cStringBuilder = new StringBuilder();

                // Builds eight comma-separated fields: identifier, group, title, name, comment, X,
                // Y, H; for X = 10, Y = -5, H = 2.5 the string ends "10,-5,2.5".
                cStringBuilder.Append(m_eDeviceIdentifier.ToIntToString());
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_eDeviceGroup.ToIntToString());
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceTitle);
                cStringBuilder.Append(",");
                // Commas in the name and comment become semicolons so a later split still yields
                // exactly eight fields.
                cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Convert.ToString(m_iXOffset));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Convert.ToString(m_iYOffset));
                cStringBuilder.Append(",");
                // G9 with the invariant culture writes enough digits for the float to parse back
                // to the same value in any locale.
                cStringBuilder.Append(m_fHOffset.ToString("G9", CultureInfo.InvariantCulture));
                return cStringBuilder.ToString();
            }
            catch
            {
                // Any exception while building yields an empty string rather than a partial one.
                return string.Empty;
            }
        }

        /// <summary>
        /// Process string of device properties to update device properties.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int i = 0;

                // Exactly eight fields are required; a name or comment that still contained a
                // comma would give more and fail here.
                string[] azProperties = zProperties.Split(new[] { ',' }, StringSplitOptions.None);
                if (azProperties.Length != 8) throw new FormatException(); 

                // Fields are read in CreatePropertiesString order through the running index i, so
                // the two methods must change together.
                if (azProperties[i++].ParseIntString(out FileFormats.Hmes.TSworld.EBlockIdentifier eIdentifier))
                {
                    if (eIdentifier != m_eDeviceIdentifier) throw new FormatException();
                }
                else throw new FormatException();
                if (azProperties[i++].ParseIntString(out EDeviceGroup eGroup))
                {
                    if (eGroup != m_eDeviceGroup) throw new FormatException();
                }
                else throw new FormatException();
                if (!string.Equals(azProperties[i++], m_zDeviceTitle)) throw new FormatException();
                // Name and comment are stored before the offsets are parsed, so a later failure
                // leaves them changed even though the offsets are reset.
                m_zDeviceName = azProperties[i++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = azProperties[i++].Left(DEVICE_COMMENT_LENGTH);
                if (int.TryParse(azProperties[i++], out int iXOffset))
                {
                    m_iXOffset = iXOffset;
                }
                else throw new FormatException();
                if (int.TryParse(azProperties[i++], out int iYOffset))
                {
                    m_iYOffset = iYOffset;
                }
                else throw new FormatException();
                // Parsed with the invariant culture to match the G9 invariant format used when
                // writing.
                if (float.TryParse(azProperties[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fHOffset))
                {
                    m_fHOffset = fHOffset;
                }
                else throw new FormatException();

                /* Ensure that properties read are valid. */
                ValidateProperties();
                return true;
            }
            catch
            { 
                // Any failure, including a null string, which makes Split throw, resets the
                // offsets to zero and reports false.
                Default();
                return false; 
            }
        }

        /// <summary>
        /// Validate each device property value and correct if out of range.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Each offset is clamped to its range, for example X = 600000 becomes 500000 and H =
            // -150 becomes -100; in-range values pass unchanged.
            if (m_iXOffset < -500000) m_iXOffset = -500000;
            if (m_iXOffset > 500000) m_iXOffset = 500000;

            if (m_iYOffset < -500000) m_iYOffset = -500000;
            if (m_iYOffset > 500000) m_iYOffset = 500000;

            if (m_fHOffset < -100.0f) m_fHOffset = -100.0f;
            if (m_fHOffset > 100.0f) m_fHOffset = 100.0f;
        }

        #endregion
    }
}
