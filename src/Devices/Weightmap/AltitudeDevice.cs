using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    ////////////////////////////////////////////////////////////////////////////////
    //
    // AltitudeDevice
    //
    ////////////////////////////////////////////////////////////////////////////////

    internal class AltitudeDevice : BExtractorDevice, IExtractorDevice
    {
        // File block fields
        private const string FILE_BLOCK_NAME = "DevicesExtractorsAltitudeDevice";
        /// <summary>
        /// Version and size are checked on read; changing either makes older saved blocks be
        /// skipped instead of loaded.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Declared total size of the block on disk; it must stay in step with the fields
        /// WriteBlock writes, or reads go out of alignment.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 432;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 292;
        /// <summary>
        /// Padding bytes written and read after the property fields to fill the block's payload.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 12;

        // Device properties
        private const int PROPERTIES_COUNT = 10;

        // Extractor properties
        private float m_fLow;
        private float m_fHigh;
        private float m_fFalloff;
        private bool m_nDoInvert;
        private bool m_nDoSmoothBypass;
        private Smooth.ESmoothSize m_eSmoothSize;
        private int m_iSmoothStrength;
        /// <summary>
        /// File format and alpha are persisted in the properties string and in the binary block.
        /// </summary>
        private QUAMERA.HMES.FileFormats.Common.EMaskFormat m_eFileFormat;
        private ColorComponents.EColorComponent m_eFileAlpha;
        private string m_zFilespec;

        // Extractor Tools
        private Altitude m_cAltitude = new Altitude();
        private Smooth m_cSmooth = new Smooth();

        public AltitudeDevice()
        {
            // Configure the component instance
            m_eDeviceIdentifier = EBlockIdentifier.DeviceExtractorAltitude;
            m_eDeviceGroup = EDeviceGroup.Extractor;
            m_zDeviceTitle = Resources.zDevices_Extractors_AltitudeDevice_Title;
            m_zDeviceName = Resources.zDevices_Extractors_AltitudeDevice_Name;
            m_zDeviceComment = Resources.zDevices_Extractors_AltitudeDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            // Nominal placeholder figure for memory accounting, not a measured size.
            m_lMemoryUsed = 1L;
            // Marked multithread-capable; the overload that takes explicit datamaps keeps the work
            // off the device's own maps.
            m_nDoesSupportMultiThread = true;
            m_nHasResultMaskA = true;
            m_zResultMaskACaption = "Altitude Weightmap";

            // Configure the extractor instance
            Default();
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        // Public Properties
        //
        ////////////////////////////////////////////////////////////////////////////////

        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }
        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

        public float Low
        {
            get { return m_fLow; }
            set { m_fLow = value; }
        }

        public float High
        {
            get { return m_fHigh; }
            set { m_fHigh = value; }
        }

        public float Falloff
        {
            get { return m_fFalloff; }
            set { m_fFalloff = value; }
        }

        public bool DoInvert
        {
            get { return m_nDoInvert; }
            set { m_nDoInvert = value; }
        }

        public bool DoSmoothBypass
        {
            get { return m_nDoSmoothBypass; }
            set { m_nDoSmoothBypass = value; }
        }

        public Smooth.ESmoothSize SmoothSize
        {
            get { return m_eSmoothSize; }
            set { m_eSmoothSize = value; }
        }

        public int SmoothStrength
        {
            get { return m_iSmoothStrength; }
            set { m_iSmoothStrength = value; }
        }

        public QUAMERA.HMES.FileFormats.Common.EMaskFormat FileFormat
        {
            get { return m_eFileFormat; }
            set { m_eFileFormat = value; }
        }

        public ColorComponents.EColorComponent FileAlpha
        {
            get { return m_eFileAlpha; }
            set { m_eFileAlpha = value; }
        }

        public string Filespec
        {
            get { return m_zFilespec; }
            set { m_zFilespec = value; }
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        // Public methods
        //
        ////////////////////////////////////////////////////////////////////////////////

        // Restore default component instance extractor instance properties.
        public override void Default()
        {
            // Defaults select the full 0 to 100 range with no falloff, inversion or smoothing; a
            // null filespec means Execute saves no file.
            m_fLow = 0.0f;
            m_fHigh = 100.0f;
            m_fFalloff = 0.0f;
            m_nDoInvert = false;
            m_nDoSmoothBypass = false;
            m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            m_iSmoothStrength = 0;
            m_eFileFormat = QUAMERA.HMES.FileFormats.Common.EMaskFormat.TIF_G8;
            m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            m_zFilespec = null;
        }

        /// <summary>
        /// Properties are clamped before the dialog opens so its controls never receive values
        /// outside their ranges.
        /// </summary>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Validate the component instance extractor instance properties
            ValidateProperties();

            // Create the dialog and set the dialog datamap extractor device reference
            using (xformExtractorAltitude cForm = new xformExtractorAltitude())
            {
                // The dialog edits this device directly; the return value only reports whether OK
                // was pressed.
                cForm.dlgAltitudeDevice = this;

                // Show the dialog and return the result
                if (cForm.ShowDialog() == DialogResult.OK)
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
        /// Works on the device's own datamap and result mask A, and is the only Execute that saves
        /// the mask to a file.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Start timing
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cAltitude.Execute(m_cDatamap, m_cResultMaskA, m_fLow, m_fHigh, m_fFalloff, m_nDoInvert);

            // Run the smoothing operation
            if ((!m_nDoSmoothBypass) && (m_iSmoothStrength > 0))
            {
                m_cSmooth.Gaussian(m_cResultMaskA, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null);
            }

            // Recalculate datamap properties
            m_cResultMaskA.CalculateProperties();

            // Stop timing
            m_swStopwatch.Stop();

            // Save the result mask to a file if requested
            if (!String.IsNullOrEmpty(m_zFilespec))
            {
                // Save the output mask to a file
                FileFormats.Common.MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA);
            }

            // Return success
            return true;
        }

        /// <summary>
        /// Writes into the caller's result map and never saves a file; callers running several
        /// workers use this one.
        /// </summary>
        public override bool Execute(Datamap cDatamap, Datamap cDatamapResult, BackgroundWorker cBackgroundWorker)
        {
            // Start timing
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cAltitude.Execute(cDatamap, cDatamapResult, m_fLow, m_fHigh, m_fFalloff, m_nDoInvert);

            // Run the smoothing operation
            if ((!m_nDoSmoothBypass) && (m_iSmoothStrength > 0))
            {
                m_cSmooth.Gaussian(cDatamapResult, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null);
            }

            // Recalculate datamap properties
            cDatamapResult.CalculateProperties();

            // Stop timing
            m_swStopwatch.Stop();

            // Return success
            return true;
        }

        /// <summary>
        /// A size or version mismatch returns before the payload is read, so the stream stays at
        /// the start of the payload and the properties keep their prior values.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Read data block start fields
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // Read data block name version fields
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Read device fields
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // Read component instance properties
            m_fLow = binaryReader.ReadSingle();
            m_fHigh = binaryReader.ReadSingle();
            m_fFalloff = binaryReader.ReadSingle();
            m_nDoInvert = Binary.ReadBool(binaryReader);
            m_nDoSmoothBypass = Binary.ReadBool(binaryReader);
            m_eSmoothSize = (Smooth.ESmoothSize)binaryReader.ReadInt32();
            m_iSmoothStrength = binaryReader.ReadInt32();
            m_eFileFormat = (QUAMERA.HMES.FileFormats.Common.EMaskFormat)binaryReader.ReadInt32();
            m_zFilespec = Binary.ReadString(binaryReader, 256);
            m_eFileAlpha = (ColorComponents.EColorComponent)binaryReader.ReadInt32();

            // Read padding bytes for this file block
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // Read data block end fields
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                // A bad end marker is only logged; the values already read are kept and then
                // clamped.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Validate the properties
            ValidateProperties();
        }

        /// <summary>
        /// Field order must mirror ReadBlock one for one: name, comment, low, high, falloff,
        /// invert, bypass, size, strength, format, filespec.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Write data block start fields
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // Write data block name version fields
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Write device fields
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            // Write component instance properties
            binaryWriter.Write(m_fLow);
            binaryWriter.Write(m_fHigh);
            binaryWriter.Write(m_fFalloff);
            Binary.WriteBool(binaryWriter, m_nDoInvert);
            Binary.WriteBool(binaryWriter, m_nDoSmoothBypass);
            binaryWriter.Write((int)m_eSmoothSize);
            binaryWriter.Write(m_iSmoothStrength);
            binaryWriter.Write((int)m_eFileFormat);
            Binary.WriteString(binaryWriter, m_zFilespec, 256);
            binaryWriter.Write((int)m_eFileAlpha);

            // Write padding bytes for this file block
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // Write data block end fields
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// The datamap and result mask references are shared with the source, not duplicated, so
        /// both devices then write into the same result map.
        /// </summary>
        public void Copy(AltitudeDevice cSource)
        {
            // Copy datamap from the source to this device
            m_cDatamap = cSource.Datamap;

            // Copy result mask A from the source to this device
            m_cResultMaskA = cSource.ResultMaskA;

            // Copy the properties from the source to this device
            m_fLow = cSource.Low;
            m_fHigh = cSource.High;
            m_fFalloff = cSource.Falloff;
            m_nDoInvert = cSource.DoInvert;
            m_nDoSmoothBypass = cSource.DoSmoothBypass;
            m_eSmoothSize = cSource.SmoothSize;
            m_iSmoothStrength = cSource.SmoothStrength;
            m_eFileFormat = cSource.FileFormat;
            m_eFileAlpha = cSource.FileAlpha;
            m_zFilespec = cSource.Filespec;
        }

        /// <summary>
        /// Values are stored as given and then clamped; for example, low 80 and high 20 end up as
        /// low 20 and high 80.
        /// </summary>
        public void SetProperties(float fLow, float fHigh, float fFalloff, bool nDoInvert, bool nDoSmoothBypass, Smooth.ESmoothSize eSmoothSize, int iSmoothStrength, QUAMERA.HMES.FileFormats.Common.EMaskFormat eFileFormat, ColorComponents.EColorComponent eFileAlpha, string zFilespec)
        {
            // Set the caller's input properties
            m_fLow = fLow;
            m_fHigh = fHigh;
            m_fFalloff = fFalloff;
            m_nDoInvert = nDoInvert;
            m_nDoSmoothBypass = nDoSmoothBypass;
            m_eSmoothSize = eSmoothSize;
            m_iSmoothStrength = iSmoothStrength;
            m_eFileFormat = eFileFormat;
            m_eFileAlpha = eFileAlpha;
            m_zFilespec = zFilespec;

            // Validate the properties
            ValidateProperties();
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        // Protected methods
        //
        ////////////////////////////////////////////////////////////////////////////////

        protected override string CreatePropertiesString()
        {
            // This property string does not include the datamap properties:
            // m_cDatamap, m_cResultMaskA, and m_pResultMaskA

            try
            {
                StringBuilder builder = new StringBuilder();
                // Field order is fixed, 15 fields in all, and ParsePropertiesString reads them by
                // position; reordering breaks saved strings.
                builder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                builder.Append(",");
                builder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                builder.Append(",");
                builder.Append(m_zDeviceTitle);
                builder.Append(",");
                builder.Append(m_zDeviceName?.Replace(',', ';'));
                builder.Append(",");
                builder.Append(m_zDeviceComment?.Replace(',', ';'));
                builder.Append(",");
                // G9 gives enough digits for a float to parse back to the same value.
                builder.Append(m_fLow.ToString("G9", CultureInfo.InvariantCulture));
                builder.Append(",");
                builder.Append(m_fHigh.ToString("G9", CultureInfo.InvariantCulture));
                builder.Append(",");
                builder.Append(m_fFalloff.ToString("G9", CultureInfo.InvariantCulture));
                builder.Append(",");
                builder.Append(Convert.ToString(m_nDoInvert));
                builder.Append(",");
                builder.Append(Convert.ToString(m_nDoSmoothBypass));
                builder.Append(",");
                builder.Append(Enumx.ToIntToString(m_eSmoothSize));
                builder.Append(",");
                builder.Append(Convert.ToString(m_iSmoothStrength));
                builder.Append(",");
                builder.Append(Enumx.ToIntToString(m_eFileFormat));
                builder.Append(",");
                builder.Append(Enumx.ToIntToString(m_eFileAlpha));
                builder.Append(",");
                // Filespec is appended unescaped as the last field, which parsing takes as the
                // remainder, so a comma in the path stays in it.
                builder.Append(m_zFilespec);

                // Return the result
                return builder.ToString();
            }
            catch
            {
                // Return an empty string
                return string.Empty;
            }
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            // The property string does not include the datamap properties:
            // m_cDatamap, m_cResultMaskA, and m_pResultMaskA

            try
            {
                int idx = 0;

                // Split the device properties string and test the property count
                string[] aProperties = zProperties.Split(new[] { ',' }, PROPERTIES_COUNT + 5);
                // Five device fields plus ten extractor properties make 15 fields; any other
                // count is rejected.
                if (aProperties.Length != PROPERTIES_COUNT + 5)
                    throw new System.FormatException();

                // Set the device identifier (range check)
                if (Enumx.ParseIntString(aProperties[idx++], out EBlockIdentifier eDeviceIdentifier))
                {
                    // Identifier, group and title must match this device, so a string from a
                    // different device type is refused.
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                        throw new FormatException();
                }
                else { throw new FormatException(); }

                // Set the device group (range check)
                if (Enumx.ParseIntString(aProperties[idx++], out EDeviceGroup eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                        throw new FormatException();
                }
                else { throw new FormatException(); }

                // Set the device title (cannot change)
                if (!string.Equals(aProperties[idx++], m_zDeviceTitle))
                    throw new FormatException();

                // Set the device name (truncate the string if necessary)
                m_zDeviceName = Stringx.Left(aProperties[idx++], DEVICE_NAME_LENGTH);

                // Set the device comment (truncate the string if necessary)
                m_zDeviceComment = Stringx.Left(aProperties[idx++], DEVICE_COMMENT_LENGTH);

                // Set the low altitude cutoff
                if (float.TryParse(aProperties[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fLow))
                    m_fLow = fLow;
                else { throw new FormatException(); }

                // Set the high altitude cutoff
                if (float.TryParse(aProperties[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fHigh))
                    m_fHigh = fHigh;
                else { throw new FormatException(); }

                // Set the falloff
                if (float.TryParse(aProperties[idx++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fFalloff))
                    m_fFalloff = fFalloff;
                else { throw new FormatException(); }

                // Set the invert mask flag
                if (bool.TryParse(aProperties[idx++], out bool nDoInvert))
                    m_nDoInvert = nDoInvert;
                else { throw new FormatException(); }

                // Set the disable smoothing flag
                if (bool.TryParse(aProperties[idx++], out bool nDoSmoothBypass))
                    m_nDoSmoothBypass = nDoSmoothBypass;
                else { throw new FormatException(); }

                // Set the smooth size (range check)
                if (Enumx.ParseIntString(aProperties[idx++], out Smooth.ESmoothSize eSmoothSize))
                    m_eSmoothSize = eSmoothSize;
                else { throw new FormatException(); }

                // Set the smooth strength
                if (int.TryParse(aProperties[idx++], out int iSmoothStrength))
                    m_iSmoothStrength = iSmoothStrength;
                else { throw new FormatException(); }

                // Set the file format (range check)
                if (Enumx.ParseIntString(aProperties[idx++], out QUAMERA.HMES.FileFormats.Common.EMaskFormat eFileFormat))
                    m_eFileFormat = eFileFormat;
                else { throw new FormatException(); }

                // File alpha, read from the string only.
                if (Enumx.ParseIntString(aProperties[idx++], out ColorComponents.EColorComponent eFileAlpha))
                {
                    m_eFileAlpha = eFileAlpha;
                }
                else { throw new FormatException(); }

                // Set the filespec
                m_zFilespec = aProperties[idx++];

                // Validate properties
                ValidateProperties();

                // Return success
                return true;
            }
            catch
            {
                // Set default properties
                Default();

                // Return failure
                return false;
            }
        }

        /// <summary>
        /// Clamps every property into its allowed range; called after loading, parsing, setting and
        /// before editing.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Validate low value
            if (m_fLow < 0.0f)
                m_fLow = 0.0f;
            if (m_fLow > 100.0f)
                m_fLow = 100.0f;

            // Validate high value
            if (m_fHigh < 0.0f)
                m_fHigh = 0.0f;
            if (m_fHigh > 100.0f)
                m_fHigh = 100.0f;

            // Order the altitude cutoffs
            Numberx.NumericalOrder(ref m_fLow, ref m_fHigh);

            // Validate falloff
            if (m_fFalloff < 0.0f)
                m_fFalloff = 0.0f;
            if (m_fFalloff > 100.0f)
                m_fFalloff = 100.0f;

            // Validate the smooth size
            if ((int)m_eSmoothSize < 0)
                m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
            // Enum values outside 0 to 9 are moved to the nearest end of the allowed range.
            if ((int)m_eSmoothSize > 9)
                m_eSmoothSize = Smooth.ESmoothSize.Size21x21;

            // Validate smooth strength
            if (m_iSmoothStrength < 0)
                m_iSmoothStrength = 0;
            if (m_iSmoothStrength > 100)
                m_iSmoothStrength = 100;

            // Validate file format
            if ((int)m_eFileFormat < 0)
                m_eFileFormat = QUAMERA.HMES.FileFormats.Common.EMaskFormat.PNG_G8;
            // Format ordinals are limited to 0 to 10.
            if ((int)m_eFileFormat > 10)
                m_eFileFormat = QUAMERA.HMES.FileFormats.Common.EMaskFormat.TSmap;

            // Validate file alpha
            if ((int)m_eFileAlpha < 0)
                m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            if ((int)m_eFileAlpha > 9)
                m_eFileAlpha = ColorComponents.EColorComponent.RGB24;
        }
    }
}
