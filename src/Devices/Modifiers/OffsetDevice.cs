/*
 * Wraps the Offset modifier as an editable device that shifts a datamap by an X and Y amount,
 * using a fill style and a custom fill value. The four settings reach the device through the
 * dialog opened by Edit, through SetProperties, Copy, ReadBlock or ParsePropertiesString. After
 * most of these, ValidateProperties clamps the offsets to the current datamap's size and keeps the
 * fill settings in range. Both Execute overloads pass the same four settings to one shared Offset
 * worker and time the run. The binary block and the nine-field properties string store the
 * settings in the same order, after the name and comment.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.DeviceExecute;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class OffsetDevice : BModifierDevice,
                                  IModifierDevice
    {
        #region Properties

        #region Initialized

        /// <summary>
        /// WriteBlock writes this name into the block and ReadBlock requires it to match; a block
        /// with another name is skipped without reading its data.
        /// </summary>
        private const String FILE_BLOCK_NAME = "DevicesModifiersOffsetDevice";

        /// <summary>
        /// ReadBlock checks this against the stored version; a mismatch makes it log and return,
        /// leaving all settings unchanged.
        /// </summary>
        private const UInt32 FILE_BLOCK_VERSION = 0x01000000;

        /// <summary>
        /// Total block length used by both the read and write helpers. It is 0x10 bytes larger than
        /// a block holding only name and comment, which matches the four 4-byte settings: two Int32
        /// offsets, the fill style stored as an Int32, and a Single.
        /// </summary>
        private const Int64 FILE_BLOCK_SIZE = 0x90;

        /// <summary>
        /// Byte length of the four settings: 4 × 4 = 16, which is 0x10.
        /// </summary>
        private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 0x10;

        /// <summary>
        /// Padding after the settings, read and written as zero bytes.
        /// </summary>
        private const Int32 FILE_BLOCK_PADDING = 0x00;

        /// <summary>
        /// Number of settings that follow the name and comment, in both the block and the
        /// properties string.
        /// </summary>
        private const Int32 PROPERTIES_COUNT = 4;

        #endregion

        #region Variables

        /// <summary>
        /// Horizontal shift in datamap cells. With a datamap present it is kept within minus Width
        /// to plus Width; without one it is forced to 0.
        /// </summary>
        private int m_iXOffset;

        /// <summary>
        /// Vertical shift, kept within minus Length to plus Length of the datamap, or forced to 0
        /// when there is no datamap.
        /// </summary>
        private int m_iYOffset;

        /// <summary>
        /// How uncovered cells are filled. It is stored as an Int32 and clamped between Minimum and
        /// Wrap.
        /// </summary>
        private Offset.EFillStyle m_eFillStyle;
        private float m_fCustomFillValue;

        /// <summary>
        /// The single Offset worker used by both Execute overloads.
        /// </summary>
        private Offset m_cOffset = new Offset();

        #endregion

        #endregion

        #region Constructors

        public OffsetDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.ModifierOffset;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierOffset;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_OffsetDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_OffsetDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_OffsetDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            // Set to 1 here; no other code in this class reads it.
            m_lMemoryUsed = 1;

            // Sets the starting values: no shift, Wrap fill and a custom value of 50.
            Default();
        }

        #endregion

        #region Properties

        public static String FileBlockName
        {
            get
            {
                return FILE_BLOCK_NAME;
            }
        }

        public static Int64 FileBlockSize
        {
            get
            {
                return FILE_BLOCK_SIZE;
            }
        }

        public static UInt32 FileBlockVersion
        {
            get
            {
                return FILE_BLOCK_VERSION;
            }
        }

        #endregion

        #region Accessing Properties

        public int XOffset
        {
            get
            {
                return m_iXOffset;
            }
            set
            {
                m_iXOffset = value;
            }
        }

        public int YOffset
        {
            get
            {
                return m_iYOffset;
            }
            set
            {
                m_iYOffset = value;
            }
        }

        public Offset.EFillStyle FillStyle
        {
            get
            {
                return m_eFillStyle;
            }
            set
            {
                m_eFillStyle = value;
            }
        }

        public float CustomFillValue
        {
            get
            {
                return m_fCustomFillValue;
            }
            set
            {
                m_fCustomFillValue = value;
            }
        }

        #endregion

        #region Methods

        public override void Default()
        {
            m_swStopwatch.Reset();

            m_iXOffset = 0;
            m_iYOffset = 0;

            m_eFillStyle = Offset.EFillStyle.Wrap;
            // 50 is the middle of the 0 to 100 range enforced by ValidateProperties.
            m_fCustomFillValue = 50.0f;
        }

        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Validates first so the dialog starts from clamped values, even when the edit is
            // skipped.
            ValidateProperties();
            if (m_nDoSkipEdit)
            {
                return true;
            }

            // The dialog receives this device and the viewport, so it works on this instance's
            // settings directly. It is disposed when the block ends.
            using (xformModifierOffset dlgDevice = new xformModifierOffset())
            {
                dlgDevice.dlgOffsetDevice = this;
                dlgDevice.dlgEditorViewportControl = cViewportControl;

                // Only OK counts as a successful edit; any other dialog result returns false.
                if (dlgDevice.ShowDialog() == DialogResult.OK) 
                {
                    return true;
                }

                return false;
            }
        }

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // The stopwatch is reset and restarted so it times just this Offset call.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            Boolean nResult = m_cOffset.Execute(m_cDatamap, m_iXOffset, m_iYOffset, m_eFillStyle, m_fCustomFillValue, cBackgroundWorker);

            m_swStopwatch.Stop();
            return nResult;
        }

        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Shifts the caller's datamap with this device's settings. The offsets were clamped
            // against m_cDatamap, not against this datamap.
            Boolean nResult = m_cOffset.Execute(cDatamap, m_iXOffset, m_iYOffset, m_eFillStyle, m_fCustomFillValue, cBackgroundWorker);

            m_swStopwatch.Stop();
            return nResult;
        }

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // FileBlockStart
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                // On a size failure nothing is read and no validation runs, so all four settings
                // keep their previous values.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // FileBlockNameVersion
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                // On a name or version mismatch the data fields are left unread and the current
                // settings stay.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // FileBlockData
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iXOffset = binaryReader.ReadInt32();
            m_iYOffset = binaryReader.ReadInt32();
            // Any stored integer is accepted here; ValidateProperties below pulls it into the
            // Minimum to Wrap range.
            m_eFillStyle = (Offset.EFillStyle)binaryReader.ReadInt32();
            m_fCustomFillValue = binaryReader.ReadSingle();

            // Reads zero padding bytes, matching WriteBlock.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // FileBlockEnd
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                // A failed end check is only logged; the settings already read are kept and still
                // validated.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamping uses whatever datamap the device holds at load time. If it holds none, both
            // offsets become 0; for example, a stored X of 40 loads as 0.
            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // FileBlockStart
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // FileBlockNameVersion
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // FileBlockData
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // The order must match ReadBlock exactly: X, Y, fill style as Int32, then the custom
            // value.
            binaryWriter.Write(m_iXOffset);
            binaryWriter.Write(m_iYOffset);
            binaryWriter.Write((Int32)m_eFillStyle);
            binaryWriter.Write(m_fCustomFillValue);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // FileBlockEnd
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        #region Accessing Methods

        public void Copy(OffsetDevice cSource)
        {
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;
            // The settings are copied without validation, so they keep the source's range even if
            // this device's datamap is smaller.
            m_iXOffset = cSource.XOffset;
            m_iYOffset = cSource.YOffset;
            m_eFillStyle = cSource.FillStyle;
            m_fCustomFillValue = cSource.CustomFillValue;
        }

        /// <summary>
        /// Unlike Copy, this clamps the new values to this device's datamap and ranges.
        /// </summary>
        public void SetProperties(int iXOffset, int iYOffset, Offset.EFillStyle eFillStyle, float fCustomFillValue)
        {
            m_iXOffset = iXOffset;
            m_iYOffset = iYOffset;
            m_eFillStyle = eFillStyle;
            m_fCustomFillValue = fCustomFillValue;

            ValidateProperties();
        }

        #endregion

        #region Helper

        protected override String CreatePropertiesString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                sb.Append(",");
                sb.Append(Enumx.ToIntToString(m_eDeviceGroup));
                sb.Append(",");
                sb.Append(m_zDeviceTitle);
                sb.Append(",");
                sb.Append(m_zDeviceName?.Replace(',', ';'));
                sb.Append(",");
                sb.Append(m_zDeviceComment?.Replace(',', ';'));
                sb.Append(",");
                // Fields 5 to 8 are X, Y, fill style and custom value, giving nine fields in all.
                // Name and comment commas were turned into semicolons above, so the count stays
                // fixed.
                sb.Append(Convert.ToString(m_iXOffset));
                sb.Append(",");
                sb.Append(Convert.ToString(m_iYOffset));
                sb.Append(",");
                sb.Append(Enumx.ToIntToString(m_eFillStyle));
                sb.Append(",");
                // G9 with the invariant culture writes enough digits to restore the exact
                // single-precision value, with a dot as the decimal mark, whatever the local
                // settings.
                sb.Append(m_fCustomFillValue.ToString("G9", CultureInfo.InvariantCulture));

                return sb.ToString();
            }
            catch
            {
                // Any exception produces an empty string instead of a partial one.
                return String.Empty;
            }
        }

        protected override Boolean ParsePropertiesString(String zProperties)
        {
            try
            {
                Int32 iRun = 0;

                EBlockIdentifier iBlockIdentifier;
                EDeviceGroup iDeviceGroup;

                float fTemp;
                int iTemp;
                Offset.EFillStyle eTemp;

                // A null input throws here and falls to the catch, which restores the defaults and
                // returns false.
                String[] zPropertyArray = zProperties.Split(',');
                if (zPropertyArray.Length != 9)
                {
                    throw new FormatException();
                }

                // The identifier and group must parse and also equal this device's own values, so
                // text from another device type is rejected.
                if (Enumx.ParseIntString(zPropertyArray[iRun++], out iBlockIdentifier))
                {
                    if (!(iBlockIdentifier == m_eDeviceIdentifier))
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString(zPropertyArray[iRun++], out iDeviceGroup))
                {
                    if (!(iDeviceGroup == m_eDeviceGroup))
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                // The title must match exactly, including case.
                if (!String.Equals(zPropertyArray[iRun++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                // The name and comment are taken through Stringx.Left with the block's length
                // limits; semicolons stay as semicolons.
                m_zDeviceName = Stringx.Left(zPropertyArray[iRun++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zPropertyArray[iRun++], DEVICE_COMMENT_LENGTH);

                // Each offset must parse as an Int32; a value such as 3.5 or an empty field throws
                // and ends in Default.
                if (int.TryParse(zPropertyArray[iRun++], out iTemp))
                {
                    m_iXOffset = iTemp;
                }
                else
                {
                    throw new FormatException();
                }

                if (int.TryParse(zPropertyArray[iRun++], out iTemp))
                {
                    m_iYOffset = iTemp;
                }
                else
                {
                    throw new FormatException();
                }

                // The fill style is parsed as its integer value. Out-of-range numbers are accepted
                // here and clamped by ValidateProperties.
                if (Enumx.ParseIntString(zPropertyArray[iRun++], out eTemp))
                {
                    m_eFillStyle = eTemp;
                }
                else
                {
                    throw new FormatException();
                }

                // Parsed with the invariant culture, matching the text written by
                // CreatePropertiesString.
                if (float.TryParse(zPropertyArray[iRun++], NumberStyles.Float, CultureInfo.InvariantCulture, out fTemp))
                {
                    m_fCustomFillValue = fTemp;
                }
                else
                {
                    throw new FormatException();
                }

                // Clamps the parsed offsets to the current datamap. For example, X = 900 with a
                // Width of 512 becomes 512.
                ValidateProperties();
                return true;
            }
            catch
            {
                // Default resets the offsets and fill settings. The name and comment assigned
                // before the failing field are not reset.
                Default();
                return false;
            }
        }

        #endregion

        #region Validation

        protected override void ValidateProperties()
        {
            // Without a datamap both tests leave 0 as the only possible result, so any offset
            // becomes 0.
            if (Datamap.IsNullOrEmpty(m_cDatamap))
            {
                if (m_iXOffset < 0) { m_iXOffset = 0; }
                if (m_iXOffset > 0) { m_iXOffset = 0; }
                if (m_iYOffset < 0) { m_iYOffset = 0; }
                if (m_iYOffset > 0) { m_iYOffset = 0; }
            }
            else
            {
                // Offsets may range over a full datamap size in either direction; for example,
                // with Width 256, X = -300 becomes -256.
                if (m_iXOffset < -m_cDatamap.Width) { m_iXOffset = -m_cDatamap.Width; }
                if (m_iXOffset > m_cDatamap.Width) { m_iXOffset = m_cDatamap.Width; }
                if (m_iYOffset < -m_cDatamap.Length) { m_iYOffset = -m_cDatamap.Length; }
                if (m_iYOffset > m_cDatamap.Length) { m_iYOffset = m_cDatamap.Length; }
            }

            // The fill style is bounded by the enum's Minimum and Wrap members, so Wrap must
            // remain the highest member allowed.
            if (m_eFillStyle < Offset.EFillStyle.Minimum) { m_eFillStyle = Offset.EFillStyle.Minimum; }
            if (m_eFillStyle > Offset.EFillStyle.Wrap) { m_eFillStyle = Offset.EFillStyle.Wrap; }
            // The custom fill value is kept between 0 and 100; for example, 150 becomes 100 and -2
            // becomes 0.
            if (m_fCustomFillValue < 0.0f) { m_fCustomFillValue = 0.0f; }
            if (m_fCustomFillValue > 100.0f) { m_fCustomFillValue = 100.0f; }
        }

        #endregion

        #endregion
    }
}
