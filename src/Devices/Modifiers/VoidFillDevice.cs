/*
 * Wraps the void-fill modifier as an editable, saveable device with four settings: fill type,
 * nodata value, custom fill value and fill-holes distance. The constructor sets the device
 * identity and loads defaults. Edit shows a dialog over those settings, and both Execute overloads
 * pass them to one shared VoidFill instance while a stopwatch times the run. The settings are
 * saved and restored in two forms: a fixed-size binary block (WriteBlock/ReadBlock, same field
 * order) and a nine-field comma-separated string (CreatePropertiesString/ParsePropertiesString).
 * Every load path except Copy ends in ValidateProperties, which clamps each setting into range.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using QUAMERA.HMES;
using QUAMERA.HMES.Devices.Generators;
using QUAMERA.HMES.Devices.Modifiers;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Pen = System.Drawing.Pen;
using Color = System.Drawing.Color;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class VoidFillDevice : BModifierDevice, IModifierDevice
    { 
        private const string                        FILE_BLOCK_NAME                   = "DevicesModifiersVoidFillDevice";
        private const UInt32                        FILE_BLOCK_VERSION                = 0x01000000;
        /// <summary>
        /// Passed to both the start-fields write and the start-fields check on read; when the read
        /// check fails the block is skipped, so this value must agree between saving and loading.
        /// </summary>
        private const Int64                         FILE_BLOCK_SIZE                   = 144;
        /// <summary>
        /// The four fields are the Int32 fill type, the two floats and the Int32 distance, each
        /// four bytes, as WriteBlock writes them.
        /// </summary>
        private const Int64                         FILE_BLOCK_PROPERTIES_LENGTH      = 4 + 4 + 4 + 4;                   // PROPERTIES_COUNT * 4 = 16
        /// <summary>
        /// Zero makes the ReadBytes and WritePadding calls no-ops; any new value must be used the
        /// same on both sides to keep the block aligned.
        /// </summary>
        private const Int32                         FILE_BLOCK_PADDING                = 0;

        /// <summary>
        /// One VoidFill instance, created with the device and reused by both Execute overloads.
        /// </summary>
        private VoidFill                            m_cVoidFill                        = new VoidFill();
        /// <summary>
        /// ParsePropertiesString expects this count plus five identity and text fields, so 4 + 5 =
        /// 9 comma-separated parts.
        /// </summary>
        private const int                           PROPERTIES_COUNT                    = 4;
        /// <summary>
        /// ValidateProperties keeps this between EVoidFillType.Minimum and EVoidFillType.Custom.
        /// </summary>
        private VoidFill.EVoidFillType              m_eVoidFillType;
        /// <summary>
        /// ValidateProperties clamps this to 0..100, and Default sets it to 0.
        /// </summary>
        private float                               m_fVoidNodataValue;
        /// <summary>
        /// ValidateProperties clamps this to 0..100, and Default reads it from Settings.Modifiers.
        /// </summary>
        private float                               m_fCustomFillValue;
        /// <summary>
        /// ValidateProperties clamps this to 1..100.
        /// </summary>
        private Int32                               m_iFillHolesDistance;

        public VoidFillDevice()
        {
            // The identifier and group set here are the values ParsePropertiesString later
            // requires in a properties string.
            m_eDeviceType       = DeviceManager.EDeviceType.ModifierVoidFill;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierVoidFill;
            m_eDeviceGroup      = EDeviceGroup.Modifier;
            m_zDeviceTitle      = Resources.zDevices_Modifiers_VoidFillDevice_Title;
            m_zDeviceName       = Resources.zDevices_Modifiers_VoidFillDevice_Name;
            m_zDeviceComment    = Resources.zDevices_Modifiers_VoidFillDevice_Title;

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // Runs after the identity fields are set; it does not call ValidateProperties, so the
            // values come from Settings unclamped until the next validation.
            Default();
        }

        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }

        public static Int64 FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }

        public static UInt32 FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }

        public VoidFill.EVoidFillType VoidFillType
        {
            get => m_eVoidFillType;
            set => m_eVoidFillType = value;
        }

        public float VoidNodataValue
        {
            get => m_fVoidNodataValue;
            set => m_fVoidNodataValue = value;
        }

        public float CustomFillValue
        {
            get => m_fCustomFillValue;
            set => m_fCustomFillValue = value;
        }

        public Int32 FillHolesDistance
        {
            get => m_iFillHolesDistance;
            set => m_iFillHolesDistance = value;
        }
        /// <summary>
        /// Also used by ParsePropertiesString as its fallback on failure; it resets only the
        /// stopwatch and the four settings, not the name or comment.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            m_eVoidFillType = Settings.Modifiers.VoidFillType;
            m_fVoidNodataValue = 0;
            m_fCustomFillValue = Settings.Modifiers.VoidFillCustomValue;
            m_iFillHolesDistance = Settings.Modifiers.VoidFillFillHolesDistance;
        }

        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps the settings before the dialog sees them, and also when editing is skipped.
            ValidateProperties();

            // With the skip flag set, the call reports success without showing any dialog.
            if (m_nDoSkipEdit)
            {
                return true;
            }

            using (xformModifierVoidFill dlgVoidFill = new xformModifierVoidFill())
            {
                // The dialog is handed this device itself rather than a copy of its values.
                dlgVoidFill.dlgVoidFillDevice = this;
                
                // Any result other than OK, such as closing the dialog, makes Edit return false;
                // the using block still disposes the dialog.
                if (dlgVoidFill.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Executes the void fill on the input Datamap. 
        /// </summary>
        /// <param name="cBackgroundWorker">The BackgroundWorker performing execute on a background thread and thus needs to be monitored for a cancel event if cancel button is clicked at any point during execute.</param>
        /// <returns>True if Execute is successful and false otherwise.</returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start so the elapsed time covers only this run and not earlier ones.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Works on the device's own m_cDatamap; the background worker is not passed on.
            bool bResult = m_cVoidFill.Execute(m_cDatamap, m_eVoidFillType, m_fVoidNodataValue, m_fCustomFillValue, m_iFillHolesDistance, null);

            m_swStopwatch.Stop();
            return bResult;
        }

        /// <summary>
        /// Executes the void fill on the supplied Datamap. 
        /// </summary>
        /// <param name="cBackgroundWorker">The BackgroundWorker performing execute on a background thread and thus needs to be monitored for a cancel event if cancel button is clicked at any point during execute.</param>
        /// <returns>True if Execute is successful and false otherwise.</returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Same as the other overload, but the fill runs on the caller's datamap instead of
            // m_cDatamap.
            bool bResult = m_cVoidFill.Execute(cDatamap, m_eVoidFillType, m_fVoidNodataValue, m_fCustomFillValue, m_iFillHolesDistance, null);

            m_swStopwatch.Stop();
            return bResult;
        }

        /// <summary>
        /// Reads the fields in the same order WriteBlock writes them. On a size or name/version
        /// mismatch it logs and returns before reading anything, so the current settings stay
        /// unchanged and unvalidated. A failed end-field check is only logged, and the values
        /// already read are kept.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Read properties from the file.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // The cast accepts any Int32, and an out-of-range value is clamped by the
            // ValidateProperties call at the end.
            m_eVoidFillType = (VoidFill.EVoidFillType) binaryReader.ReadInt32();
            m_fVoidNodataValue = binaryReader.ReadSingle();
            m_fCustomFillValue = binaryReader.ReadSingle();
            m_iFillHolesDistance = binaryReader.ReadInt32();

            binaryReader.ReadBytes(FILE_BLOCK_PADDING); // Just to simplify changing FILE_BLOCK_PADDING value.

            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps values read from the file, for example a stored distance of 0 becomes 1.
            ValidateProperties();
        }

        /// <summary>
        /// The order here (start fields, name/version, name, comment, type, two floats, distance,
        /// padding, end fields) must match ReadBlock field for field.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Write properties to the file.
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write((Int32)m_eVoidFillType);
            binaryWriter.Write(m_fVoidNodataValue);
            binaryWriter.Write(m_fCustomFillValue);
            binaryWriter.Write(m_iFillHolesDistance);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING); // Just to simplify changing FILE_BLOCK_PADDING value.

            Common.WriteDataBlockEndFields(binaryWriter);
        }
        /// <summary>
        /// Takes the colorset, datamap and four settings from the source, but not its name or
        /// comment, and does not call ValidateProperties.
        /// </summary>
        public void Copy(VoidFillDevice cSource)
        {
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;

            m_eVoidFillType = cSource.VoidFillType;
            m_fVoidNodataValue = cSource.VoidNodataValue;
            m_fCustomFillValue = cSource.CustomFillValue;
            m_iFillHolesDistance = cSource.FillHolesDistance;
        }

        /// <summary>
        /// Unlike Copy, this clamps the new values, so SetProperties(type, -3, 150, 0) stores a
        /// nodata value of 0, a custom value of 100 and a distance of 1.
        /// </summary>
        public void SetProperties(VoidFill.EVoidFillType eVoidFillType, Single fVoidNodataValue, Single fCustomFillValue, Int32 iFillHolesDistance)
        {
            m_eVoidFillType = eVoidFillType; 
            m_fVoidNodataValue = fVoidNodataValue;
            m_fCustomFillValue = fCustomFillValue;
            m_iFillHolesDistance = iFillHolesDistance;

            ValidateProperties();
        }

        /// <summary>
        /// Writes nine comma-separated fields in the order ParsePropertiesString reads them:
        /// identifier, group, title, name, comment, fill type, nodata, custom value, distance. Any
        /// exception yields an empty string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder zPropertiesString = new StringBuilder();

                zPropertiesString.Append(Enumx.ToIntToString(m_eDeviceIdentifier));     // EBlockIdentifier
                zPropertiesString.Append(",");
                zPropertiesString.Append(Enumx.ToIntToString(m_eDeviceGroup));          // EDeviceGroup
                zPropertiesString.Append(",");
                zPropertiesString.Append(m_zDeviceTitle);                               // string
                zPropertiesString.Append(",");
                // Commas in the name are swapped for semicolons so they cannot add extra fields
                // when the string is split; a null name leaves the field empty.
                zPropertiesString.Append(m_zDeviceName?.Replace(',', ';'));             // string
                zPropertiesString.Append(",");
                zPropertiesString.Append(m_zDeviceComment?.Replace(',', ';'));          // string
                zPropertiesString.Append(",");
                zPropertiesString.Append(Enumx.ToIntToString(m_eVoidFillType));         // EVoidFillType 
                zPropertiesString.Append(",");
                // "G9" keeps enough digits that a float survives the round trip through
                // ParsePropertiesString unchanged. The result uses the invariant culture, as does
                // float.TryParse on the way back, so the decimal separator is always a point.
                zPropertiesString.Append(m_fVoidNodataValue.ToString("G9", CultureInfo.InvariantCulture)); // float
                zPropertiesString.Append(",");
                zPropertiesString.Append(m_fCustomFillValue.ToString("G9", CultureInfo.InvariantCulture)); // float
                zPropertiesString.Append(",");
                // Written with the default ToString, while Int32.TryParse in ParsePropertiesString
                // reads it back with its default parsing.
                zPropertiesString.Append(m_iFillHolesDistance.ToString());              // Int32

                return zPropertiesString.ToString();
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Accepts the string only if it has exactly nine parts and its identifier, group and title
        /// match this device; any failure throws into the catch, which calls Default and returns
        /// false. Name, comment and settings assigned before the failing field are overwritten
        /// again by Default only for the four settings, so the name and comment keep their parsed
        /// values.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iIndex = 0;

                // Split the string and validate the number of properties.
                string[] zProperty = zProperties.Split(',');

                // Five for identifier, group, title, name and comment, plus the four settings.
                if (zProperty.Length != PROPERTIES_COUNT + 5) // PROPERTIES_COUNT and string title comment and name
                {
                    throw new System.FormatException();
                }

                if (Enumx.ParseIntString(zProperty[iIndex++], out EBlockIdentifier eDeviceIdentifier))
                {
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                    {
                        throw new System.FormatException();
                    }
                }
                else
                {
                    throw new System.FormatException();
                }

                if (Enumx.ParseIntString(zProperty[iIndex++], out EDeviceGroup eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                    {
                        throw new System.FormatException();
                    }
                }
                else
                {
                    throw new System.FormatException();
                }

                // The title must match exactly (ordinal, case-sensitive), so a string made with a
                // different title is rejected.
                if (!string.Equals(zProperty[iIndex++], m_zDeviceTitle))
                {
                    throw new System.FormatException();
                }

                // Truncated to the same lengths the binary block uses, so an overlong name cannot
                // exceed DEVICE_NAME_LENGTH.
                m_zDeviceName       = Stringx.Left(zProperty[iIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment    = Stringx.Left(zProperty[iIndex++], DEVICE_COMMENT_LENGTH);

                if (Enumx.ParseIntString(zProperty[iIndex++], out VoidFill.EVoidFillType eVoidFillType))
                {
                    m_eVoidFillType = eVoidFillType;
                }
                else
                {
                    throw new System.FormatException();
                }

                // Parsed with the invariant culture to match the "G9" invariant output, so "12.5"
                // is read the same whatever the user's locale.
                if (float.TryParse(zProperty[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fVoidNodataValue))
                {
                    m_fVoidNodataValue = fVoidNodataValue;
                }
                else
                {
                    throw new System.FormatException();
                }

                if (float.TryParse(zProperty[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fCustomFillValue))
                {
                    m_fCustomFillValue = fCustomFillValue;
                }
                else
                {
                    throw new System.FormatException();
                }

                if (Int32.TryParse(zProperty[iIndex++], out Int32 iFillHolesDistance))
                {
                    m_iFillHolesDistance = iFillHolesDistance;
                }
                else
                {
                    throw new System.FormatException();
                }

                // Clamps values that parsed but are out of range, for example a custom fill value
                // of 250 becomes 100.
                ValidateProperties();

                return true;
            }
            catch
            {
                Default();

                return false;
            }
        }

        /// <summary>
        /// Each check moves a value to the nearest bound, for example a distance of 250 becomes 100
        /// and -2 becomes 1. The enum checks compare the underlying integers. A NaN float fails
        /// both of its comparisons and is left as it is.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_eVoidFillType < VoidFill.EVoidFillType.Minimum)
            {
                m_eVoidFillType = VoidFill.EVoidFillType.Minimum;
            }

            if (m_eVoidFillType > VoidFill.EVoidFillType.Custom)
            {
                m_eVoidFillType = VoidFill.EVoidFillType.Custom;
            }

            if (m_fVoidNodataValue < 0)
            {
                m_fVoidNodataValue = 0;
            }

            if (m_fVoidNodataValue > 100)
            {
                m_fVoidNodataValue = 100;
            }

            if (m_fCustomFillValue < 0)
            {
                m_fCustomFillValue = 0;
            }

            if (m_fCustomFillValue > 100)
            {
                m_fCustomFillValue = 100;
            }

            if (m_iFillHolesDistance < 1)
            {
                m_iFillHolesDistance = 1;
            }

            if (m_iFillHolesDistance > 100)
            {
                m_iFillHolesDistance = 100;
            }
        }
    }
}
