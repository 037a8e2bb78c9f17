/*
 * Holds a low and a high altitude bound for a modifier device and runs the Altitude utility over a
 * datamap with them, timing each run with the base stopwatch. The bounds come from Default (fixed
 * values or the datamap's own Low and High), the edit dialog, SetProperties, a binary file block
 * or a comma-separated properties string. SetProperties, a fully read file block and a
 * successfully parsed string all end in ValidateProperties, which clamps both bounds to 0..100 and
 * orders them. An edited flag, kept in the file block but not in the string, decides whether Edit
 * first reseeds the bounds from the datamap.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor;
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
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    //#########################################################################################

    /// <summary>
    /// modifier device for correct height within a defined range 
    /// </summary>
    internal class AltitudeDevice : BModifierDevice, IModifierDevice
    {
        // device FileBlock defines

        private const string FILE_BLOCK_NAME = "DevicesModifiersAltitudeDevice";

        private const uint FILE_BLOCK_VERSION = 0x01000000; // 1.0.0.0

        /// <summary>
        /// Block length passed to the start-field check in ReadBlock and written by WriteBlock, so
        /// both sides use the same value.
        /// </summary>
        private const long FILE_BLOCK_SIZE = sizeof(long) * 18; // 144 bytes

        private const long FILE_BLOCK_PROPERTIES_LENGTH = sizeof(float) * 3; // 12 bytes

        /// <summary>
        /// Padding written after the edited flag and skipped on read, so reader and writer advance
        /// by the same amount.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 4; //  4 bytes

        /// <summary>
        /// Counts the two bounds plus the edited flag; the properties string leaves the flag out,
        /// which is why ParsePropertiesString subtracts one.
        /// </summary>
        private const int PROPERTIES_COUNT = 3;

        // device property defines as float since file read write

        private float m_fAltitudeLow;
        private float m_fAltitudeHigh;
        /// <summary>
        /// Set when the dialog is accepted and restored from the file block; while false, Edit
        /// replaces the bounds with the datamap's Low and High before opening the dialog. The
        /// properties string neither writes nor reads it.
        /// </summary>
        private bool m_nArePropertiesEdited;

        // current utility

        private Altitude m_cAltitude = new Altitude();

        //######################################################################################

        /// <summary>
        /// construktor 
        /// </summary>
        public AltitudeDevice()
        {
            // general

            m_eDeviceType = DeviceManager.EDeviceType.ModifierAltitude;

            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierAltitude;

            m_eDeviceGroup = EDeviceGroup.Modifier;

            m_zDeviceTitle = Resources.zDevices_Modifiers_AltitudeDevice_Title;

            m_zDeviceName = Resources.zDevices_Modifiers_AltitudeDevice_Name;

            m_zDeviceComment = Resources.zDevices_Modifiers_AltitudeDevice_Title;

            // filesize

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // capabilities

            m_nDoesSupportTerrainStackMask = true;

            // Default runs after these settings; if the datamap is null or empty at that point,
            // the bounds start at 0 and 100.
            m_nDoesSupportMultiThread = true;

            // default
            Default();
        }

        //######################################################################################
        #region public interface

        #region file access methods

        public static string FileBlockName
        {
            get { return (FILE_BLOCK_NAME); }
        }

        public static long FileBlockSize
        {
            get { return (FILE_BLOCK_SIZE); }
        }

        public static uint FileBlockVersion
        {
            get { return (FILE_BLOCK_VERSION); }
        }

        #endregion

        #region public device properties

        /// <summary>
        /// Plain accessors: unlike SetProperties, they store the value as given, without clamping
        /// or ordering.
        /// </summary>
        public float AltitudeLow
        {
            get { return (m_fAltitudeLow); }
            set { m_fAltitudeLow = value; }
        }

        public float AltitudeHigh
        {
            get { return (m_fAltitudeHigh); }
            set { m_fAltitudeHigh = value; }
        }

        #endregion

        #region interface IDevice: default behaviour

        public override void Default()
        {
            // Clears any time left from an earlier Execute run.
            m_swStopwatch.Reset();

            // Fallback bounds, kept only when no datamap with data is attached.
            m_fAltitudeLow = 0.0f;
            m_fAltitudeHigh = 100.0f;

            // apply datamap boundaries
            if (Datamap.IsNullOrEmpty(m_cDatamap) == false)
            {
                // With a datamap present, its Low and High replace the fallback; Default itself
                // does not clamp them.
                m_fAltitudeLow = m_cDatamap.Low;
                m_fAltitudeHigh = m_cDatamap.High;
            }
        }

        /// <summary>
        /// Returns true when the dialog is accepted or editing is skipped, false on cancel. The
        /// dialog is handed this device itself, and nothing here restores the bounds on cancel.
        /// </summary>
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // properties string may contain external properties so validate them before show dialog
            ValidateProperties();

            // do not allow editing in skip mode
            if (m_nDoSkipEdit)
                return (true);

            // set default in case no properties were yet defined
            if (m_nArePropertiesEdited == false)
            {
                // On first edit the dialog opens with the datamap's range instead of the stored
                // bounds.
                m_fAltitudeLow = m_cDatamap.Low;
                m_fAltitudeHigh = m_cDatamap.High;
            }

            // show property dialog

            using (var cDialog = new xformModifierAltitude())
            {
                // apply local properties
                cDialog.dlgAltitudeDevice = this;
                cDialog.dlgEditorViewportControl = cViewportControl;

                // check if user has accepted the device parameters
                if ((cDialog).ShowDialog() == DialogResult.OK)
                {
                    // Later edits now keep the accepted bounds instead of reseeding from the
                    // datamap.
                    m_nArePropertiesEdited = true;
                    
                    return (true);
                }
            }

            // cancel, no changes
            return (false);
        }

        #endregion

        #region interface IExecuteDevice: Execution behaviour

        /// <summary>
        /// Runs the altitude utility on the device's own datamap with the current bounds and
        /// returns its result; the stopwatch is reset first, so it holds only this run's time.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            bool nReturnValue;

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            nReturnValue = m_cAltitude.Execute(m_cDatamap, m_fAltitudeLow, m_fAltitudeHigh, cBackgroundWorker);

            m_swStopwatch.Stop();
            return (nReturnValue);
        }


        /// <summary>
        /// Same as the other overload, but works on the datamap passed in; the device's own datamap
        /// field is not used.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            bool nReturnValue;

            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            nReturnValue = m_cAltitude.Execute(cDatamap, m_fAltitudeLow, m_fAltitudeHigh, cBackgroundWorker);

            m_swStopwatch.Stop();
            return (nReturnValue);
        }

        #endregion

        #region File input/output methods

        /// <summary>
        /// Reads fields in the order WriteBlock writes them. A failed start or name/version check
        /// logs and returns with every field unchanged; a failed end check is only logged, and the
        /// values already read are kept and validated.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // read block start

            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

                return;
            }

            // check block name and version before read block content, we need no further action on fail

            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

                return;
            }

            // read block elements

            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // Bounds are read raw here and only clamped and ordered by ValidateProperties at the
            // end.
            m_fAltitudeLow = binaryReader.ReadSingle();
            m_fAltitudeHigh = binaryReader.ReadSingle();

            m_nArePropertiesEdited = Binary.ReadBool(binaryReader);

            // Discards the padding after the flag so the reader lands on the end fields.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // read block end

            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // validate
            ValidateProperties();
        }

        /// <summary>
        /// Writes the bounds as stored, without validation, in the order ReadBlock expects.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // write block start
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // write block name and version
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // write block elements

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_fAltitudeLow);
            binaryWriter.Write(m_fAltitudeHigh);

            Binary.WriteBool(binaryWriter, m_nArePropertiesEdited);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // write block end
            Common.WriteDataBlockEndFields(binaryWriter);
        }
        #endregion

        #region copy methods

        /// <summary>
        /// Takes the source's datamap, colorset and bounds; name, comment and the edited flag stay
        /// this device's own, and nothing is validated.
        /// </summary>
        public void Copy(AltitudeDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_fAltitudeLow = cSource.AltitudeLow;
            m_fAltitudeHigh = cSource.AltitudeHigh;
        }

        #endregion


        #region public device interface

        /// <summary>
        /// Values are validated after storing; for example (120, -10) clamps to 100 and 0, so the
        /// stored pair covers 0 to 100.
        /// </summary>
        public void SetProperties(float fAltitudeLow, float fAltitudeHigh)
        {
            m_fAltitudeLow = fAltitudeLow;
            m_fAltitudeHigh = fAltitudeHigh;

            // validate
            ValidateProperties();
        }

        #endregion



        #endregion

        //#####################################################################################################

        #region private utilities

        #region encode/decode properties string

        protected override string CreatePropertiesString()
        {
            try
            {
                // Produces seven comma-separated fields in the order ParsePropertiesString reads
                // them: identifier, group, title, name, comment, low, high; commas inside name and
                // comment become semicolons so the field count holds.
                StringBuilder cStringBuilder = new StringBuilder();

                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cStringBuilder.Append(",");
                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceTitle);
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                cStringBuilder.Append(",");
                // G9 gives enough digits for a float to read back to the same value; bounds 12.5
                // and 80 make the string end in ",12.5,80".
                cStringBuilder.Append(m_fAltitudeLow.ToString("G9", CultureInfo.InvariantCulture));
                cStringBuilder.Append(",");
                cStringBuilder.Append(m_fAltitudeHigh.ToString("G9", CultureInfo.InvariantCulture));

                return (cStringBuilder.ToString());
            }
            catch
            {
                // An empty result splits into a single field, so ParsePropertiesString would
                // reject it.
                return (string.Empty);
            }
        }

        /// <summary>
        /// Every check throws FormatException, caught below, so a wrong field count, a null input
        /// or a mismatched header all end in Default and false.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int nIndex = 0;

                EBlockIdentifier eBlockIdentifier;
                EDeviceGroup eDeviceGroup;
                float fValue;

                string[] zArrayProperties = zProperties.Split(new[] { ',' }, StringSplitOptions.None);
                // Seven fields are required: five header fields plus the two bounds, with no field
                // for the edited flag.
                if (zArrayProperties.Length != PROPERTIES_COUNT - 1 + 5) // properties count - 1 (edited flag) + 5
                {
                    throw (new FormatException());
                }

                // The string is accepted only if identifier, group and title equal this device's
                // own, which rejects strings produced by other device types.
                if (Enumx.ParseIntString(zArrayProperties[nIndex++], out eBlockIdentifier) == true)
                {
                    if (eBlockIdentifier != m_eDeviceIdentifier)
                    {
                        throw (new FormatException());
                    }
                }
                else
                {
                    throw (new FormatException());
                }

                if (Enumx.ParseIntString(zArrayProperties[nIndex++], out eDeviceGroup) == true)
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                    {
                        throw (new FormatException());
                    }
                }
                else
                {
                    throw (new FormatException());
                }

                // This compare is ordinal and case-sensitive.
                if (string.Equals(zArrayProperties[nIndex++], m_zDeviceTitle) == false)
                {
                    throw (new FormatException());
                }

                // Name and comment are limited to the same lengths the file block uses; semicolons
                // written in place of commas are not turned back.
                m_zDeviceName = Stringx.Left(zArrayProperties[nIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zArrayProperties[nIndex++], DEVICE_COMMENT_LENGTH);

                // Values are parsed with the invariant culture, matching how CreatePropertiesString
                // writes them.
                if (float.TryParse(zArrayProperties[nIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                {
                    m_fAltitudeLow = fValue;
                }
                else
                {
                    throw (new FormatException());
                }

                if (float.TryParse(zArrayProperties[nIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                {
                    m_fAltitudeHigh = fValue;
                }
                else
                {
                    throw (new FormatException());
                }

                // validate
                ValidateProperties();

                // The stored bounds have passed ValidateProperties, so they may differ from the
                // parsed text.
                return (true);
            }
            catch
            {
                // Default resets the bounds and stopwatch but not name or comment, so if a bound
                // fails to parse, the name and comment already taken remain.
                Default();

                return (false);
            }
        }
        #endregion

        #region device validation

        /// <summary>
        /// Each bound is clamped to [0, 100] on its own before ordering, e.g. low -5 and high 150
        /// become 0 and 100. A NaN fails every comparison and so passes the clamps unchanged.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_fAltitudeLow < 0f)
                m_fAltitudeLow = 0;

            if (m_fAltitudeLow > 100.0f)
                m_fAltitudeLow = 100.0f;


            if (m_fAltitudeHigh < 0.0f)
                m_fAltitudeHigh = 0.0f;

            if (m_fAltitudeHigh > 100.0f)
                m_fAltitudeHigh = 100.0f;

            // swap
            Numberx.NumericalOrder(ref m_fAltitudeLow, ref m_fAltitudeHigh);
        }

        #endregion

        #endregion

    }
    //#####################################################################################################

}
