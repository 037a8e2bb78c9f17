/*
 * Builds a flowmap weightmap from a datamap and wraps that work as a configurable extractor
 * device. Flowmap runs the flowmap extractor into an output datamap, normalises it, applies
 * exposure and optional inversion, then recomputes the output's properties. FlowmapDevice holds
 * eleven parameters, clamps them in ValidateProperties, passes them to Flowmap from either Execute
 * overload, and can blur and save the result. The same parameters move through a fixed-layout
 * binary block (WriteBlock/ReadBlock) and a comma-separated properties string
 * (CreatePropertiesString/ParsePropertiesString), and each pair must keep its field order in step.
 */
using System;
using System.ComponentModel;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Weightmap
{
    /// <summary>
    /// Holds two reusable processors and no other state; FlowmapDevice keeps one instance of it as
    /// m_cFlowmap.
    /// </summary>
    class Flowmap
    {
        /// <summary>
        /// Created once and reused by every Execute call, so all calls on the same Flowmap share
        /// this extractor and the exposure modifier below.
        /// </summary>
        private QUAMERA.HMES.Extractor.Flowmap m_cFlowmap = new QUAMERA.HMES.Extractor.Flowmap();
        private QUAMERA.HMES.Modifier.Exposure m_cExposure = new QUAMERA.HMES.Modifier.Exposure();

        //
        // Execute process using the parameters stored.
        //
        public void Execute(Datamap cDatamap, Datamap cDatamapOutput, int iIterations,
            int iBrightness, int iContrast, int iIntensity, bool nDoInvert, BackgroundWorker cBackgroundWorker)
        {
            // Both checks must pass or the output is left untouched, properties included, so a
            // null or empty source or output makes the whole call do nothing.
            if (Datamap.IsNullOrEmpty(cDatamap)) { return; }
            // The caller supplies the output map rather than getting one back. After extraction
            // the steps run in a fixed order: normalising first lets brightness, contrast and
            // intensity act on the full value range, and inverting after exposure flips the
            // adjusted values. Only iIterations and the worker reach the extractor; exposure is
            // given no worker.
            if (Datamap.IsNullOrEmpty(cDatamapOutput)) { return; }

            //
            // Calculate the flowmap.
            //
            m_cFlowmap.Execute(cDatamap, cDatamapOutput, iIterations, cBackgroundWorker);

            //
            // Normalise, this makes the height values the full range.
            //
            cDatamapOutput.Normalize();

            //
            // Adjust weightmap brightness, contrast and intensity.
            //
            m_cExposure.Execute(cDatamapOutput, iBrightness, iContrast, iIntensity, null);

            //
            // Invert if necessary.
            //
            if (nDoInvert) { cDatamapOutput.Invert(); }

            //
            // Calculate thumbnail, histogram and lowest/highest values.
            //
            cDatamapOutput.CalculateProperties();
        }
    }



    /// <summary>
    /// Extractor device whose parameters are clamped to fixed ranges by Edit, ReadBlock,
    /// SetProperties and ParsePropertiesString, but not by the property setters or Copy.
    /// </summary>
    class FlowmapDevice : BExtractorDevice, IExtractorDevice
    {
        /// <summary>
        /// ReadBlock skips any block whose stored name or version differs from these two constants.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesExtractorsFlowmapDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// WriteBlock writes this as the block size and ReadBlock passes it to the start-field
        /// check, so it must change whenever fields are added, removed or resized.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 432;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 296;
        /// <summary>
        /// Bytes written after the last field and skipped on read; both sides use this constant so
        /// the end fields stay aligned.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 8;
        /// <summary>
        /// Number of parameter fields in the properties string; five header fields come before
        /// them, hence PROPERTIES_COUNT + 5 when parsing.
        /// </summary>
        private const int PROPERTIES_COUNT = 11;

        private int m_iIterations;                               // Iterations.
        private int m_iBrightness;                               // Brightness level.
        private int m_iContrast;                                 // Contrast level.
        private int m_iIntensity;                                // Intensity level.
        private bool m_nDoInvert;                                // Invert output.
        private bool m_nDoSmoothBypass;                          // Do pre-smooth output bypass.
        /// <summary>
        /// Checked as an integer from 0 to 9 in ValidateProperties.
        /// </summary>
        private Modifier.Smooth.ESmoothSize m_eSmoothSize;       // Gaussian blur box size.
        private int m_iSmoothStrength;                           // Gaussian blur strength percentage.
        private FileFormats.Common.EMaskFormat m_eFileFormat;    // Output file format.
        private ColorComponents.EColorComponent m_eFileAlpha;    // Output file alpha chanel.
        /// <summary>
        /// Null or empty means Execute(BackgroundWorker) saves nothing; the binary block stores it
        /// with a fixed length of 256.
        /// </summary>
        private string m_zFilespec;                              // Output file name if desired.

        /// <summary>
        /// Shared by both Execute overloads and reused across runs.
        /// </summary>
        private Flowmap m_cFlowmap = new Flowmap();
        private Modifier.Smooth m_cSmooth = new Modifier.Smooth();

        /// <summary>
        /// Sets the device identity and capabilities once, then loads defaults so a new device
        /// starts with in-range parameters. The comment is set from the title resource, not from a
        /// separate comment resource.
        /// </summary>
        public FlowmapDevice()
        {
            m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceExtractorFlowmap;
            m_eDeviceGroup = BDevice.EDeviceGroup.Extractor;

            m_zDeviceTitle = Resources.zDevices_Extractors_FlowmapDevice_Title;
            m_zDeviceName = Resources.zDevices_Extractors_FlowmapDevice_Name;
            m_zDeviceComment = Resources.zDevices_Extractors_FlowmapDevice_Title;

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_lMemoryUsed = 1;
            m_nDoesSupportMultiThread = true;

            // Enables result mask A, which Execute(BackgroundWorker) fills through m_cResultMaskA.
            m_nHasResultMaskA = true;
            m_zResultMaskACaption = "Flowmap Weightmap";

            Default();
        }



        //
        // Properties.
        //
        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
        /// <summary>
        /// Static so the block layout can be queried without an instance.
        /// </summary>
        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }
        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

        /// <summary>
        /// These setters store values unclamped; out-of-range values stay until a path that calls
        /// ValidateProperties runs.
        /// </summary>
        public int Iterations { get { return m_iIterations; } set { m_iIterations = value; } }
        public int Brightness { get { return m_iBrightness; } set { m_iBrightness = value; } }
        public int Contrast { get { return m_iContrast; } set { m_iContrast = value; } }
        public int Intensity { get { return m_iIntensity; } set { m_iIntensity = value; } }
        public bool DoInvert { get { return m_nDoInvert; } set { m_nDoInvert = value; } }
        public bool DoSmoothBypass { get { return m_nDoSmoothBypass; } set { m_nDoSmoothBypass = value; } }
        public Modifier.Smooth.ESmoothSize SmoothSize { get { return m_eSmoothSize; } set { m_eSmoothSize = value; } }
        public int SmoothStrength { get { return m_iSmoothStrength; } set { m_iSmoothStrength = value; } }
        public FileFormats.Common.EMaskFormat FileFormat { get { return m_eFileFormat; } set { m_eFileFormat = value; } }
        public ColorComponents.EColorComponent FileAlpha { get { return m_eFileAlpha; } set { m_eFileAlpha = value; } }
        public string Filespec { get { return m_zFilespec; } set { m_zFilespec = value; } }



        //
        // Restore device parameters to default.
        //
        public override void Default()
        {
            // Defaults are 5 iterations, neutral exposure, no inversion, smoothing strength 0 so
            // Execute skips the blur, 8-bit grayscale TIF output and no file.
            m_iIterations = 5;
            m_iBrightness = 0;
            m_iContrast = 0;
            m_iIntensity = 0;
            m_nDoInvert = false;
            m_nDoSmoothBypass = false;
            m_eSmoothSize = Modifier.Smooth.ESmoothSize.Size3x3;
            m_iSmoothStrength = 0;
            m_eFileFormat = FileFormats.Common.EMaskFormat.TIF_G8;
            m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            // A null filespec disables saving in Execute(BackgroundWorker). Device name and
            // comment are not reset here.
            m_zFilespec = null;
        }

        //
        // Open edit dialogue box.
        //
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // Clamps first so the dialog starts from in-range values even after unclamped writes
            // through the property setters.
            ValidateProperties();

            using (xformExtractorFlowmap cDlgFlowmapDevice = new xformExtractorFlowmap())
            {
                // The dialog is handed this device instance to work on.
                cDlgFlowmapDevice.dlgFlowmapDevice = this;

                // Only OK counts as an edit; any other result returns false, and the using block
                // disposes the dialog either way.
                if (cDlgFlowmapDevice.ShowDialog() == System.Windows.Forms.DialogResult.OK) return true;
            }

            return false;
        }

        //
        // Run device, set results in result sample.
        //
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            //
            // Start timer.
            //
            m_swStopwatch.Reset();
            // Works on the device's own m_cDatamap and m_cResultMaskA. The timed span covers
            // extraction, smoothing and the properties pass, and it stops before the file save
            // below.
            m_swStopwatch.Start();

            //
            // Run flowmap extractor.
            //
            m_cFlowmap.Execute(m_cDatamap, m_cResultMaskA, m_iIterations, m_iBrightness, m_iContrast, m_iIntensity,
                m_nDoInvert, cBackgroundWorker);

            //
            // Apply smooth if needed.
            //
            if (!m_nDoSmoothBypass && m_iSmoothStrength > 0)
            {
                // Smoothing acts on the finished weightmap, after exposure and inversion, and
                // needs strength above 0 with bypass off; at the default strength of 0 it is
                // skipped. Properties are then recalculated because the blur changes the values.
                m_cSmooth.Gaussian(m_cResultMaskA, Modifier.Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null);
            }

            //
            // Calculate properties of result sample.
            //
            m_cResultMaskA.CalculateProperties();

            //
            // Stop timer.
            //
            m_swStopwatch.Stop();

            //
            // Save result sample to file.
            //
            if (!string.IsNullOrEmpty(m_zFilespec))
            {
                // Saves with the chosen mask format and alpha component only when a filespec is
                // set.
                FileFormats.Common.MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA);
            }

            // Returns true in every case, including when Flowmap.Execute did nothing because a
            // datamap was null or empty.
            return true;
        }

        //
        // Run device, set results in result datamap.
        //
        public override bool Execute(Datamap cDatamap, Datamap cDatamapResult, BackgroundWorker cBackgroundWorker)
        {
            //
            // Start timer.
            //
            m_swStopwatch.Reset();
            // Same pipeline as the other overload, but on caller-supplied datamaps and with no
            // file save.
            m_swStopwatch.Start();

            //
            // Run flowmap extractor.
            //
            m_cFlowmap.Execute(cDatamap, cDatamapResult, m_iIterations, m_iBrightness, m_iContrast, m_iIntensity,
                 m_nDoInvert, cBackgroundWorker);

            //
            // Apply smooth if needed.
            //
            if (!m_nDoSmoothBypass && m_iSmoothStrength > 0)
            {
                // Blurs the caller's result map in place under the same strength and bypass rule.
                m_cSmooth.Gaussian(cDatamapResult, Modifier.Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null);
            }

            //
            // Calculate properties of result sample.
            //
            cDatamapResult.CalculateProperties();

            //
            // Stop timer.
            //
            m_swStopwatch.Stop();

            // Always true.
            return true;
        }

        //
        // Read device parameters from current file stream position.
        //
        public override void ReadBlock(System.IO.BinaryReader cBinaryReader)
        {
            //
            // Read block start fields.
            //
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(cBinaryReader, FILE_BLOCK_SIZE))
            {
                // When the start fields are rejected, every parameter keeps its current value and
                // nothing is validated.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), 
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            //
            // Read block name and version fields.
            //
            if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(cBinaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                // A name or version mismatch likewise leaves every parameter unchanged.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), 
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            //
            // Read fields.
            //
            m_zDeviceName = FileIO.Binary.ReadString(cBinaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = FileIO.Binary.ReadString(cBinaryReader, DEVICE_COMMENT_LENGTH);
            // The reads below must mirror WriteBlock field for field; the alpha component comes
            // after the filespec, not next to the format.
            m_iIterations = cBinaryReader.ReadInt32();
            m_iBrightness = cBinaryReader.ReadInt32();
            m_iContrast = cBinaryReader.ReadInt32();
            m_iIntensity = cBinaryReader.ReadInt32();
            m_nDoInvert = FileIO.Binary.ReadBool(cBinaryReader);
            m_nDoSmoothBypass = FileIO.Binary.ReadBool(cBinaryReader);
            // Enum fields are read as raw integers and cast without any range check, so
            // out-of-range numbers stay until ValidateProperties clamps them.
            m_eSmoothSize = (Modifier.Smooth.ESmoothSize)cBinaryReader.ReadInt32();
            m_iSmoothStrength = cBinaryReader.ReadInt32();
            m_eFileFormat = (FileFormats.Common.EMaskFormat)cBinaryReader.ReadInt32();
            // 256 is the fixed filespec length on both the read and write sides.
            m_zFilespec = FileIO.Binary.ReadString(cBinaryReader, 256);
            m_eFileAlpha = (ColorComponents.EColorComponent)cBinaryReader.ReadInt32();

            //
            // Read padding.
            //
            cBinaryReader.ReadBytes(FILE_BLOCK_PADDING);

            //
            // Read block end fields.
            //
            if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(cBinaryReader))
            {
                // A bad end marker is only logged; the fields already read are kept and still
                // clamped below.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            //
            // Validate parameters.
            //
            ValidateProperties();
        }

        //
        // Write device parameters to current file stream position.
        //
        public override void WriteBlock(System.IO.BinaryWriter cBinaryWriter)
        {
            //
            // Write block start fields.
            //
            FileFormats.Hmes.Common.WriteDataBlockStartFields(cBinaryWriter, FILE_BLOCK_SIZE);

            //
            // Write block name and version fields.
            //
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(cBinaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            //
            // Write serialisable fields.
            //
            FileIO.Binary.WriteString(cBinaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            // This write order defines the block layout that ReadBlock reads back, so reordering
            // or adding fields needs matching changes there and in FILE_BLOCK_SIZE.
            FileIO.Binary.WriteString(cBinaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            cBinaryWriter.Write(m_iIterations);
            cBinaryWriter.Write(m_iBrightness);
            cBinaryWriter.Write(m_iContrast);
            cBinaryWriter.Write(m_iIntensity);
            FileIO.Binary.WriteBool(cBinaryWriter, m_nDoInvert);
            FileIO.Binary.WriteBool(cBinaryWriter, m_nDoSmoothBypass);
            // Enums are stored as their integer values.
            cBinaryWriter.Write((int)m_eSmoothSize);
            cBinaryWriter.Write(m_iSmoothStrength);
            cBinaryWriter.Write((int)m_eFileFormat);
            FileIO.Binary.WriteString(cBinaryWriter, m_zFilespec, 256);
            cBinaryWriter.Write((int)m_eFileAlpha);

            //
            // Write padding.
            //
            FileIO.Binary.WritePadding(cBinaryWriter, FILE_BLOCK_PADDING);

            //
            // Write block end fields.
            //
            FileFormats.Hmes.Common.WriteDataBlockEndFields(cBinaryWriter);
        }

        //
        // Copy the contents of another device into this instance.
        //
        public void Copy(FlowmapDevice cSource)
        {
            // Takes the source's datamap and result mask as its properties return them and copies
            // all eleven parameters, but not the device name or comment, and it does no clamping.
            m_cDatamap = cSource.Datamap;
            m_cResultMaskA = cSource.ResultMaskA;
            m_iIterations = cSource.Iterations;
            m_iBrightness = cSource.Brightness;
            m_iContrast = cSource.Contrast;
            m_iIntensity = cSource.Intensity;
            m_nDoInvert = cSource.DoInvert;
            m_nDoSmoothBypass = cSource.DoSmoothBypass;
            m_eSmoothSize = cSource.SmoothSize;
            m_iSmoothStrength = cSource.SmoothStrength;
            m_eFileFormat = cSource.FileFormat;
            m_eFileAlpha = cSource.FileAlpha;
            m_zFilespec = cSource.Filespec;
        }

        //
        // Set all parameters directly.
        //
        public void SetProperties(int iIterations, int iBrightness, int iContrast, int iIntensity, bool nDoInvert,
            bool nDoSmoothBypass, Modifier.Smooth.ESmoothSize eSmoothSize, int iSmoothStrength,
            FileFormats.Common.EMaskFormat eFileFormat, ColorComponents.EColorComponent eFileAlpha, string zFilespec)
        {
            // Stores every parameter as given, then clamps them all at the end.
            m_iIterations = iIterations;
            m_iBrightness = iBrightness;
            m_iContrast = iContrast;
            m_iIntensity = iIntensity;
            m_nDoInvert = nDoInvert;
            m_nDoSmoothBypass = nDoSmoothBypass;
            m_eSmoothSize = eSmoothSize;
            m_iSmoothStrength = iSmoothStrength;
            m_eFileFormat = eFileFormat;
            m_eFileAlpha = eFileAlpha;
            m_zFilespec = zFilespec;

            ValidateProperties();
        }

        //
        // Create properties string of all relevent data.
        //
        protected override string CreatePropertiesString()
        {
            try
            {
                // Builds sixteen comma-separated fields: identifier, group, title, name and
                // comment, then the parameters in the order ParsePropertiesString reads them.
                System.Text.StringBuilder cStringBuilder = new System.Text.StringBuilder();

                cStringBuilder.Append(m_eDeviceIdentifier.ToIntToString()); cStringBuilder.Append(',');
                cStringBuilder.Append(m_eDeviceGroup.ToIntToString()); cStringBuilder.Append(',');
                cStringBuilder.Append(m_zDeviceTitle); cStringBuilder.Append(',');
                // Commas in the name and comment become semicolons so they cannot add fields; a
                // null name or comment leaves an empty field, because appending a null string adds
                // nothing.
                cStringBuilder.Append(m_zDeviceName?.Replace(',', ';')); cStringBuilder.Append(',');
                cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';')); cStringBuilder.Append(',');

                cStringBuilder.Append(Convert.ToString(m_iIterations)); cStringBuilder.Append(',');
                cStringBuilder.Append(Convert.ToString(m_iBrightness)); cStringBuilder.Append(',');
                cStringBuilder.Append(Convert.ToString(m_iContrast)); cStringBuilder.Append(',');
                cStringBuilder.Append(Convert.ToString(m_iIntensity)); cStringBuilder.Append(',');
                // Convert.ToString writes booleans as True or False, which bool.TryParse reads
                // back.
                cStringBuilder.Append(Convert.ToString(m_nDoInvert)); cStringBuilder.Append(',');
                cStringBuilder.Append(Convert.ToString(m_nDoSmoothBypass)); cStringBuilder.Append(',');
                cStringBuilder.Append(m_eSmoothSize.ToIntToString()); cStringBuilder.Append(',');
                cStringBuilder.Append(Convert.ToString(m_iSmoothStrength)); cStringBuilder.Append(',');
                cStringBuilder.Append(m_eFileFormat.ToIntToString()); cStringBuilder.Append(',');
                cStringBuilder.Append(m_eFileAlpha.ToIntToString()); cStringBuilder.Append(',');
                // The filespec goes last with its commas unchanged, which parsing tolerates only
                // because it caps the split count.
                cStringBuilder.Append(m_zFilespec);

                return cStringBuilder.ToString();
            }
            catch
            {
                // Any exception yields an empty string instead of propagating.
                return string.Empty;
            }
        }

        //
        // Parse properties string and store all relevent data.
        //
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iIndex = 0;

                // The split stops at the field count, so a comma inside the filespec, the last
                // field, stays in it.
                string[] zVector = zProperties.Split(new[] { ',' }, PROPERTIES_COUNT + 5);
                // For example, a string with only 15 fields yields 15 parts and fails here, while
                // one whose filespec is a,b.tif still gives exactly 16 parts, the last being
                // a,b.tif.
                if (zVector.Length != (PROPERTIES_COUNT + 5)) throw new FormatException();

                // The first three fields must match this device's identifier, group and title, so
                // a string built by another device type is rejected.
                if (Enumx.ParseIntString(zVector[iIndex++], out FileFormats.Hmes.TSworld.EBlockIdentifier eIdentifier))
                {
                    if (eIdentifier != m_eDeviceIdentifier) throw new FormatException();
                }
                else throw new FormatException();

                if (Enumx.ParseIntString(zVector[iIndex++], out BDevice.EDeviceGroup eGroup))
                {
                    if (eGroup != m_eDeviceGroup) throw new FormatException();
                }
                else throw new FormatException();

                if (!string.Equals(zVector[iIndex++], m_zDeviceTitle)) throw new FormatException();

                // Name and comment are cut to the binary block lengths; semicolons that replaced
                // commas stay as semicolons.
                m_zDeviceName = zVector[iIndex++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = zVector[iIndex++].Left(DEVICE_COMMENT_LENGTH);

                // Each numeric field must parse as an int; the values are stored unclamped until
                // ValidateProperties runs at the end.
                if (int.TryParse(zVector[iIndex++], out int iValue)) { m_iIterations = iValue; }
                else throw new FormatException();

                if (int.TryParse(zVector[iIndex++], out iValue)) { m_iBrightness = iValue; }
                else throw new FormatException();

                if (int.TryParse(zVector[iIndex++], out iValue)) { m_iContrast = iValue; }
                else throw new FormatException();

                if (int.TryParse(zVector[iIndex++], out iValue)) { m_iIntensity = iValue; }
                else throw new FormatException();

                // bool.TryParse accepts True or False in any letter case.
                if (bool.TryParse(zVector[iIndex++], out bool nValue)) { m_nDoInvert = nValue; }
                else throw new FormatException();

                if (bool.TryParse(zVector[iIndex++], out nValue)) { m_nDoSmoothBypass = nValue; }
                else throw new FormatException();

                if (Enumx.ParseIntString(zVector[iIndex++], out Modifier.Smooth.ESmoothSize eSmoothSize))
                {
                    m_eSmoothSize = eSmoothSize;
                }
                else throw new FormatException();

                if (int.TryParse(zVector[iIndex++], out iValue)) { m_iSmoothStrength = iValue; }
                else throw new FormatException();

                if (Enumx.ParseIntString(zVector[iIndex++], out FileFormats.Common.EMaskFormat eFileFormat))
                {
                    m_eFileFormat = eFileFormat;
                }
                else throw new FormatException();

                if (Enumx.ParseIntString(zVector[iIndex++], out ColorComponents.EColorComponent eFileAlpha))
                {
                    m_eFileAlpha = eFileAlpha;
                }
                else throw new FormatException();

                // The remaining text, commas included, becomes the filespec; an empty field gives
                // an empty string, which disables saving.
                m_zFilespec = zVector[iIndex++];

                ValidateProperties();
                return true;
            }
            catch
            {
                // Any failure, including null input or a header mismatch, resets the parameters to
                // defaults. Default leaves name and comment alone, so a failure after they were
                // parsed keeps the new name and comment.
                Default();
                return false;
            }
        }

        //
        // Validate current parameters, clip if necessary.
        //
        protected override void ValidateProperties()
        {
            // Out-of-range values are clamped to the nearest bound rather than rejected: 0
            // iterations becomes 1 and 250 becomes 100.
            if (m_iIterations < 1) m_iIterations = 1;
            if (m_iIterations > 100) m_iIterations = 100;

            if (m_iBrightness < -100) m_iBrightness = -100;
            if (m_iBrightness > 100) m_iBrightness = 100;

            if (m_iContrast < -100) m_iContrast = -100;
            if (m_iContrast > 100) m_iContrast = 100;

            // Intensity has a wider upper bound than brightness and contrast: 600 becomes 500 and
            // -150 becomes -100.
            if (m_iIntensity < -100) m_iIntensity = -100;
            if (m_iIntensity > 500) m_iIntensity = 500;

            // Enums are clamped by their integer value, so anything above 9 becomes Size21x21 and
            // anything below zero becomes Size3x3.
            if ((int)m_eSmoothSize < 0) m_eSmoothSize = Modifier.Smooth.ESmoothSize.Size3x3;
            if ((int)m_eSmoothSize > 9) m_eSmoothSize = Modifier.Smooth.ESmoothSize.Size21x21;

            if (m_iSmoothStrength < 0) m_iSmoothStrength = 0;
            if (m_iSmoothStrength > 100) m_iSmoothStrength = 100;

            // Below-range formats fall back to PNG_G8 here, not to the TIF_G8 default.
            if ((int)m_eFileFormat < 0) m_eFileFormat = FileFormats.Common.EMaskFormat.PNG_G8;
            if ((int)m_eFileFormat > 10) m_eFileFormat = FileFormats.Common.EMaskFormat.TSmap;

            // The alpha component is clamped to integers 0 to 9, with Grayscale below the range
            // and RGB24 above it.
            if ((int)m_eFileAlpha < 0) m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
            if ((int)m_eFileAlpha > 9) m_eFileAlpha = ColorComponents.EColorComponent.RGB24;
        }
    }
}
