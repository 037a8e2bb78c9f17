/*
 * Wraps a rotation modifier as a device that the device framework can edit, run, save and load.
 * Six rotation settings live in fields: Default sets them, the properties and SetProperties change
 * them, and ValidateProperties clamps them back into range after editing, binary reading, text
 * parsing and SetProperties. Both Execute overloads hand the settings and a datamap to one
 * RotateCustom instance and time the run with the inherited stopwatch. WriteBlock and ReadBlock
 * store the same fields in a fixed-size binary block in one matching order. CreatePropertiesString
 * and ParsePropertiesString store them as one comma-separated text line.
 */
using QUAMERA.HMES.Modifier;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class RotateCustomDevice : BModifierDevice, IModifierDevice
    {
        /// <summary>
        /// Identity of the binary block. ReadBlock rejects a block whose stored name or version
        /// differs from these, and WriteBlock stamps them on every block it writes.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersRotateCustomDevice";
        private const UInt32 FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Passed to the block start fields on both read and write, and also copied into the
        /// inherited block size in the constructor, so it must match the bytes WriteBlock actually
        /// emits.
        /// </summary>
        private const Int64 FILE_BLOCK_SIZE = 160;

        private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 24;
        /// <summary>
        /// Eight filler bytes follow the six settings. WriteBlock writes them and ReadBlock skips
        /// them, so changing the count on one side only would misalign the block end fields.
        /// </summary>
        private const Int32 FILE_BLOCK_PADDING = 8;

        private const Int32 PROPERTIES_COUNT = 6;  // Number of properties in a text configuration file line.

        /// <summary>
        /// One rotation engine per device, shared by both Execute overloads; each call passes the
        /// current settings, so the engine receives no settings between runs.
        /// </summary>
        private RotateCustom m_cRotateCustom = new RotateCustom();

        private RotateCustom.ERotateStyle m_eRotateStyle;
        /// <summary>
        /// Kept between 0 and 360 by ValidateProperties; the angle is handed to RotateCustom
        /// together with the separate direction setting.
        /// </summary>
        private float m_fRotateAngle;
        private RotateCustom.ERotateDirection m_eRotateDirection;
        private Boolean m_nDoMaintainSize;
        private RotateCustom.EFillStyle m_eFillStyle;
        /// <summary>
        /// Kept between 0 and 100 by ValidateProperties; it is stored with the fill style and
        /// passed to RotateCustom unchanged at run time.
        /// </summary>
        private float m_fCustomFillValue;

        #region Construction

        /// <summary>
        /// Fills the identity fields inherited from the base device, then calls Default so every
        /// setting starts from known values before any file or text is loaded.
        /// </summary>
        public RotateCustomDevice()
        {
            m_eDeviceType = DeviceExecute.DeviceManager.EDeviceType.ModifierRotateCustom;
            m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierRotateCustom;
            m_eDeviceGroup = EDeviceGroup.Modifier;

            m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_RotateCustomDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Modifiers_RotateCustomDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Modifiers_RotateCustomDevice_Title;

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_lMemoryUsed = 1; //KB

            Default();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Static accessors expose the block constants, so callers can inspect the block layout
        /// without creating a device.
        /// </summary>
        public static String FileBlockName
        {
            get
            {
                return RotateCustomDevice.FILE_BLOCK_NAME;
            }
        }

        public static Int64 FileBlockSize
        {
            get
            {
                return RotateCustomDevice.FILE_BLOCK_SIZE;
            }
        }

        public static UInt32 FileBlockVersion
        {
            get
            {
                return RotateCustomDevice.FILE_BLOCK_VERSION;
            }
        }

        /// <summary>
        /// None of these setters clamp. A value set here reaches ValidateProperties only on the
        /// next Edit, ReadBlock, ParsePropertiesString or SetProperties call, and Execute passes
        /// the fields to RotateCustom as they stand.
        /// </summary>
        public RotateCustom.ERotateStyle RotateStyle
        {
            get
            {
                return m_eRotateStyle;
            }
            set
            {
                m_eRotateStyle = value;
            }
        }

        public float RotateAngle
        {
            get
            {
                return m_fRotateAngle;
            }
            set
            {
                m_fRotateAngle = value;
            }
        }

        public RotateCustom.ERotateDirection RotateDirection
        {
            get
            {
                return m_eRotateDirection;
            }
            set
            {
                m_eRotateDirection = value;
            }
        }

        public Boolean MaintainSize
        {
            get
            {
                return m_nDoMaintainSize;
            }
            set
            {
                m_nDoMaintainSize = value;
            }
        }

        public RotateCustom.EFillStyle FillStyle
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

        /// <summary>
        /// Also resets the stopwatch, so timing from an earlier run is cleared. Name and comment
        /// are not touched, only the six settings: bilinear style, zero angle, clockwise, no size
        /// keeping, low fill and a fill value of 50.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
            
            m_eRotateStyle = RotateCustom.ERotateStyle.Bilinear;
            m_fRotateAngle = 0.0f;
            m_eRotateDirection = RotateCustom.ERotateDirection.Clockwise;
            m_nDoMaintainSize = false;
            m_eFillStyle = RotateCustom.EFillStyle.Low;
            m_fCustomFillValue = 50.0f;
        }

        /// <summary>
        /// Clamps the settings first so the dialog opens on in-range values. When the inherited
        /// skip flag is set, it reports success without showing any dialog. Otherwise the result is
        /// true only when the dialog closes with OK.
        /// </summary>
        public override Boolean Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            ValidateProperties();

            if (m_nDoSkipEdit == true)
            {
                return true;
            }

            // The dialog receives this device itself, so it reads and writes the settings
            // directly; the using block disposes the form on every return path.
            using (xformModifierRotate formModifierRotate = new xformModifierRotate())
            {
                formModifierRotate.dlgRotateCustomDevice = this;

                if (formModifierRotate.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs on the device's own datamap. Reset followed by Start makes the elapsed time cover
        /// only this run.
        /// </summary>
        public override Boolean Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            {
                Boolean nSuccess = false;
                nSuccess = m_cRotateCustom.Execute(m_cDatamap,
                                                   m_eRotateStyle,
                                                   m_fRotateAngle,
                                                   m_eRotateDirection,
                                                   m_nDoMaintainSize,
                                                   m_eFillStyle,
                                                   m_fCustomFillValue,
                                                   cBackgroundWorker);
                // Stopped before returning, so the elapsed time excludes the caller's handling of
                // the result.
                m_swStopwatch.Stop();
                return nSuccess;
            }
        }

        /// <summary>
        /// Same as the overload above, but it rotates the datamap the caller supplies and leaves
        /// the device's own datamap alone.
        /// </summary>
        public override Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            {
                Boolean nSuccess = false;
                nSuccess = m_cRotateCustom.Execute(cDatamap,
                                                   m_eRotateStyle,
                                                   m_fRotateAngle,
                                                   m_eRotateDirection,
                                                   m_nDoMaintainSize,
                                                   m_eFillStyle,
                                                   m_fCustomFillValue,
                                                   cBackgroundWorker);
                m_swStopwatch.Stop();
                return nSuccess;
            }
        }

        /// <summary>
        /// Reads one block in the exact order WriteBlock wrote it. If the size check or the name
        /// and version check fails, it logs a debug entry and returns before any field is assigned,
        /// so the device keeps its previous settings.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if (FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug,
                                       EventLog.DataLog.EEventID.Debug_FileBlock,
                                       MethodBase.GetCurrentMethod(),
                                       Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            if (FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug,
                                       EventLog.DataLog.EEventID.Debug_FileBlock,
                                       MethodBase.GetCurrentMethod(),
                                       Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }
            // Name and comment are read at their fixed lengths, so the settings that follow always
            // start at the same offset.
            m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // Enums are stored as Int32 and cast back without a range check here; the
            // ValidateProperties call at the end clamps any out-of-range value.
            m_eRotateStyle = (RotateCustom.ERotateStyle)binaryReader.ReadInt32();
            m_fRotateAngle = binaryReader.ReadSingle();
            m_eRotateDirection = (RotateCustom.ERotateDirection)binaryReader.ReadInt32();
            m_nDoMaintainSize = FileIO.Binary.ReadBool(binaryReader);
            m_eFillStyle = (RotateCustom.EFillStyle)binaryReader.ReadInt32();
            m_fCustomFillValue = binaryReader.ReadSingle();

            // Skips the padding so the reader sits on the block end fields.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
            // A failed end-field check is only logged. The values already read are kept and still
            // go through validation.
            if (FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug,
                                       EventLog.DataLog.EEventID.Debug_FileBlock,
                                       MethodBase.GetCurrentMethod(),
                                       Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            ValidateProperties();
        }

        /// <summary>
        /// Writes the start fields, name and version, then name, comment, the six settings, padding
        /// and end fields. ReadBlock depends on this exact order and these sizes.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write((Int32)m_eRotateStyle);
            binaryWriter.Write(m_fRotateAngle);
            binaryWriter.Write((Int32)m_eRotateDirection);
            FileIO.Binary.WriteBool(binaryWriter, m_nDoMaintainSize);
            binaryWriter.Write((Int32)m_eFillStyle);
            binaryWriter.Write(m_fCustomFillValue);

            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Takes the source's colorset, datamap and six settings. It does not take the source's
        /// name, comment or identity, and it does not call ValidateProperties.
        /// </summary>
        public void Copy(RotateCustomDevice cSource)
        {
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;

            m_eRotateStyle = cSource.RotateStyle;
            m_fRotateAngle = cSource.RotateAngle;
            m_eRotateDirection = cSource.RotateDirection;
            m_nDoMaintainSize = cSource.MaintainSize;
            m_eFillStyle = cSource.FillStyle;
            m_fCustomFillValue = cSource.CustomFillValue;
        }

        /// <summary>
        /// Assigns all six settings at once, then clamps them, so the device never holds an
        /// out-of-range value after this call returns.
        /// </summary>
        public void SetProperties(RotateCustom.ERotateStyle eRotateStyle,
                                  float fRotateAngle,
                                  RotateCustom.ERotateDirection eRotateDirection,
                                  Boolean nMaintainSize,
                                  RotateCustom.EFillStyle eFillStyle,
                                  float fCustomFillValue)
        {
            m_eRotateStyle = eRotateStyle;
            m_fRotateAngle = fRotateAngle;
            m_eRotateDirection = eRotateDirection;
            m_nDoMaintainSize = nMaintainSize;
            m_eFillStyle = eFillStyle;
            m_fCustomFillValue = fCustomFillValue;

            ValidateProperties();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the 11-field line that ParsePropertiesString expects: identifier, group, title,
        /// name, comment, then the six settings. Any exception yields an empty string instead of a
        /// partial line.
        /// </summary>
        protected override String CreatePropertiesString()
        {
            try
            {
                StringBuilder zBuilder = new StringBuilder();

                zBuilder.Append(m_eDeviceIdentifier.ToIntToString());
                zBuilder.Append(",");
                zBuilder.Append(m_eDeviceGroup.ToIntToString());
                zBuilder.Append(",");
                zBuilder.Append(m_zDeviceTitle);
                zBuilder.Append(",");
                // Commas in the name and comment become semicolons so that splitting on commas
                // still gives 11 fields. A null name appends nothing and leaves that field empty.
                zBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                zBuilder.Append(",");
                zBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                zBuilder.Append(",");

                zBuilder.Append(m_eRotateStyle.ToIntToString());
                zBuilder.Append(",");
                // G9 with the invariant culture writes enough digits for a float to parse back to
                // the same value, and always with a dot, for example 90.5 as "90.5" in any locale.
                zBuilder.Append(m_fRotateAngle.ToString("G9", CultureInfo.InvariantCulture));
                zBuilder.Append(",");
                zBuilder.Append(m_eRotateDirection.ToIntToString());
                zBuilder.Append(",");
                // Writes True or False, which Boolean.TryParse reads back in
                // ParsePropertiesString.
                zBuilder.Append(Convert.ToString(m_nDoMaintainSize));
                zBuilder.Append(",");
                zBuilder.Append(m_eFillStyle.ToIntToString());
                zBuilder.Append(",");
                zBuilder.Append(m_fCustomFillValue.ToString("G9", CultureInfo.InvariantCulture));

                return zBuilder.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the fields in CreatePropertiesString's order, advancing nIndex after each one.
        /// Identifier, group and title must match this device or the whole line is rejected, so one
        /// device type cannot load another's line.
        /// </summary>
        protected override Boolean ParsePropertiesString(String zProperties)
        {
            try
            {
                Int32 nIndex = 0;

                String[] zPropertiesArray = zProperties.Split(',');
                // The line must have exactly 11 fields: five header fields (identifier, group,
                // title, name, comment) followed by the six rotation settings.
                if (zPropertiesArray.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }

                FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier;
                if (Enumx.ParseIntString(zPropertiesArray[nIndex++], out eDeviceIdentifier))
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

                EDeviceGroup eDeviceGroup;
                if (Enumx.ParseIntString(zPropertiesArray[nIndex++], out eDeviceGroup))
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

                if (String.Equals(zPropertiesArray[nIndex++], m_zDeviceTitle) == false)
                {
                    throw new FormatException();
                }

                // Name and comment are cut to their binary field lengths, so a long text value
                // still fits when the device is later written with WriteBlock. Semicolons written
                // in place of commas are not turned back.
                m_zDeviceName = Stringx.Left(zPropertiesArray[nIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zPropertiesArray[nIndex++], DEVICE_COMMENT_LENGTH);

                RotateCustom.ERotateStyle eRotateStyle;
                if (Enumx.ParseIntString(zPropertiesArray[nIndex++], out eRotateStyle))
                {
                    m_eRotateStyle = eRotateStyle;
                }
                else
                {
                    throw new FormatException();
                }

                float fRotateAngle;
                // Invariant culture makes "90.5" parse the same way under any locale, matching how
                // CreatePropertiesString wrote it.
                if (float.TryParse(zPropertiesArray[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fRotateAngle))
                {
                    m_fRotateAngle = fRotateAngle;
                }
                else
                {
                    throw new FormatException();
                }

                RotateCustom.ERotateDirection eRotateDirection;
                if (Enumx.ParseIntString(zPropertiesArray[nIndex++], out eRotateDirection))
                {
                    m_eRotateDirection = eRotateDirection;
                }
                else
                {
                    throw new FormatException();
                }

                Boolean nDoMaintainSize;
                if (Boolean.TryParse(zPropertiesArray[nIndex++], out nDoMaintainSize))
                {
                    m_nDoMaintainSize = nDoMaintainSize;
                }
                else
                {
                    throw new FormatException();
                }

                RotateCustom.EFillStyle eFillStyle;
                if (Enumx.ParseIntString(zPropertiesArray[nIndex++], out eFillStyle))
                {
                    m_eFillStyle = eFillStyle;
                }
                else
                {
                    throw new FormatException();
                }

                float fCustomFillValue;
                if (float.TryParse(zPropertiesArray[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fCustomFillValue))
                {
                    m_fCustomFillValue = fCustomFillValue;
                }
                else
                {
                    throw new FormatException();
                }

                // Enum values that parsed but lie outside the named range are clamped here, as are
                // out-of-range angle and fill values.
                ValidateProperties();
                return true;
            }
            catch
            {
                // Any failure, including a null line or a wrong field count, restores the default
                // settings and reports false. Name and comment may already have been overwritten
                // by then, because Default leaves them alone.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Clamps each setting to its range rather than rejecting it. For example, an angle of 400
        /// becomes 360, -15 becomes 0, and a fill value of 120 becomes 100. Enums below zero become
        /// their first named value and enums above the last named value become that last value. A
        /// NaN angle or fill value fails both comparisons and stays as it is; the size-keeping flag
        /// is not checked.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_eRotateStyle < 0) m_eRotateStyle = RotateCustom.ERotateStyle.Nearest;
            if (m_eRotateStyle > RotateCustom.ERotateStyle.Bilinear) m_eRotateStyle = RotateCustom.ERotateStyle.Bilinear;

            if (m_fRotateAngle < 0.0f) m_fRotateAngle = 0.0f;
            if (m_fRotateAngle > 360.0f) m_fRotateAngle = 360.0f;

            if (m_eRotateDirection < 0) m_eRotateDirection = RotateCustom.ERotateDirection.Clockwise;
            if (m_eRotateDirection > RotateCustom.ERotateDirection.CounterClockwise) m_eRotateDirection = RotateCustom.ERotateDirection.CounterClockwise;

            if (m_eFillStyle < 0) m_eFillStyle = RotateCustom.EFillStyle.Minimum;
            if (m_eFillStyle > RotateCustom.EFillStyle.Wrap) m_eFillStyle = RotateCustom.EFillStyle.Wrap;

            if (m_fCustomFillValue < 0.0f) m_fCustomFillValue = 0.0f;
            if (m_fCustomFillValue > 100.0f) m_fCustomFillValue = 100.0f;
        }

        #endregion
    }
}
