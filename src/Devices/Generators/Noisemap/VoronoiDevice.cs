/*
 * Wraps a Voronoi noisemap generator as a device that holds the live generator settings, runs
 * generation into a Datamap while timing it, and moves those settings between a fixed-size binary
 * file block, a comma-separated properties string, an edit dialog and standalone noisemap files.
 * WriteBlock and ReadBlock must keep the same field order, and values coming in from a block or a
 * properties string pass through ValidateProperties, which clamps them to ranges that
 * RandomizeProperties also draws from. A second Voronoi instance serves as a hold buffer:
 * CopyToHold fills it and SwapWithHold exchanges it with the live settings. LoadFile and SaveFile
 * wrap the same block with a noisemap header, and SaveFile also adds a footer.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Noise.Noisemap;
using VoronoiGenerator = QUAMERA.HMES.Noise.Generator.Voronoi;
using Warp = QUAMERA.HMES.Noise.Generator.Warp;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
    internal class VoronoiDevice : BNoisemapDevice
    {
        /// <summary>
        /// Block name written by WriteBlock and checked by ReadBlock; a stored block whose name or
        /// version check fails is skipped and logged instead of read.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesGeneratorsNoisemapVoronoi";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Total size in bytes passed to both the start-field writer and the start-field check, so
        /// the writer's output and the reader's expectations must agree on this value.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 192;
        /// <summary>
        /// Byte length of the fifteen property fields in the block; fourteen of them are Int32
        /// values that take 56 bytes of it.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 60;
        /// <summary>
        /// Padding written after the warp gain; ReadBlock skips exactly these four bytes before it
        /// checks the end fields.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 4;
        /// <summary>
        /// Number of noisemap properties in the properties string; ParsePropertiesString adds the
        /// five device fields (identifier, group, title, name, comment), so a valid string splits
        /// into 20 fields.
        /// </summary>
        private const int PROPERTIES_COUNT = 15;

        // The noisemap.
        private Voronoi m_cNoisemap = new Voronoi();

        // The hold buffer noisemap.
        private Voronoi m_cNoisemapHold = new Voronoi();

        /// <summary>
        /// Fixes the device's type, block identifier and group; ParsePropertiesString later
        /// requires the identifier and group to match these. Default then resets the noisemap
        /// settings.
        /// </summary>
        public VoronoiDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.GeneratorNoisemapVoronoi;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorNoisemapVoronoi;
            m_eDeviceGroup = EDeviceGroup.Noisemap;
            m_zDeviceTitle = QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_VoronoiDevice_Title;
            m_zDeviceName = QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_VoronoiDevice_Name;
            m_zDeviceComment = QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_VoronoiDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            // Marks the device as safe to run in parallel with other devices, as reported to the
            // device framework.
            m_nDoesSupportMultiThread = true;

            Default();
        }

        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }

        public static long FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }

        public static uint FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }

        /// <summary>
        /// Exposes the live noisemap, not the hold buffer; Copy reads a source device's settings
        /// through this property.
        /// </summary>
        public Voronoi Noisemap
        {
            get { return m_cNoisemap; }
        }

        /// <summary>
        /// Clears any measured execution time and restores the noisemap's default settings. The
        /// device name and comment are left as they are, which matters when ParsePropertiesString
        /// falls back to this method after a failure.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            m_cNoisemap.Default();
        }

        /// <summary>
        /// Opens the modal Voronoi editor bound to this device and the given viewport; returns true
        /// only when the dialog closes with OK, so any other result means the edit was cancelled.
        /// </summary>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            using xformNoisemapVoronoi cform = new xformNoisemapVoronoi();
            cform.dlgDeviceGeneratorNoisemapVoronoi = this;
            cform.dlgEditorViewportControl = cViewportControl;
            return cform.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Times only the generation call, so the stopwatch holds the duration of the last run. The
        /// result from Generate is passed back unchanged, and the background worker is handed
        /// through so generation can report progress or react to cancellation.
        /// </summary>
        public override bool Execute(Datamap cDatamapOutput, BackgroundWorker cBackgroundWorker)
        {
            // Start time execution.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool nResult = m_cNoisemap.Generate(cDatamapOutput, cBackgroundWorker);

            // Stop time execution.
            m_swStopwatch.Stop();

            return nResult;
        }

        /// <summary>
        /// Reads one device block in the exact field order WriteBlock uses; any change to the
        /// order, count or types of fields must be made in both methods together.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Check the data block start fields.
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                // The start fields did not match the expected block size, so nothing else is read
                // and the current settings stay as they were.
                DataLog.Write(DataLog.EEventLevel.Debug,
                    DataLog.EEventID.Debug_FileBlock,
                    MethodInfo.GetCurrentMethod(),
                    QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // Check the data block name and version fields.
            if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(
                    binaryReader,
                    FILE_BLOCK_NAME,
                    FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                    DataLog.EEventID.Debug_FileBlock,
                    MethodInfo.GetCurrentMethod(),
                    QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Name and comment occupy fixed-length string fields, so their sizes are constant
            // whatever their text.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            m_cNoisemap.OffsetX = binaryReader.ReadInt32();
            m_cNoisemap.OffsetY = binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.Seed = binaryReader.ReadInt32();
            // Enum values are stored as Int32 and cast back without a range check here;
            // ValidateProperties at the end of this method corrects any value outside the enum.
            m_cNoisemap.NoiseGenerator.VoronoiType = (VoronoiGenerator.EVoronoiType)binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.DistanceMethod = (VoronoiGenerator.EVoronoiDistanceMethod)binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.Size = binaryReader.ReadInt32();
            m_cNoisemap.Layout = binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.Displacement = binaryReader.ReadInt32();
            m_cNoisemap.OutputGain = binaryReader.ReadInt32();
            m_cNoisemap.OutputOffset = binaryReader.ReadInt32();
            // The warp flag goes through the Binary helper, the same one WriteBlock uses, so both
            // sides agree on how many bytes it takes.
            m_cNoisemap.IsWarpEnable = Binary.ReadBool(binaryReader);
            m_cNoisemap.WarpSeed = binaryReader.ReadInt32();
            m_cNoisemap.WarpInterpolationType = (Warp.EInterpolationType)binaryReader.ReadInt32();
            m_cNoisemap.WarpFrequency = binaryReader.ReadInt32();
            m_cNoisemap.WarpGain = binaryReader.ReadInt32();

            // Skips the four padding bytes WriteBlock writes through WritePadding.
            binaryReader.ReadBytes(4);

            // Check the data block end fields.
            if (FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                // A bad end marker is only logged: the settings already read stay in place and are
                // still clamped below.
                DataLog.Write(DataLog.EEventLevel.Debug,
                    DataLog.EEventID.Debug_FileBlock,
                    MethodInfo.GetCurrentMethod(),
                    QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps everything just read, so a block from a damaged or hand-edited file cannot
            // leave values out of range; for example a stored Size of 3 becomes 5.
            ValidateProperties();
        }

        /// <summary>
        /// Writes the block in the same field order ReadBlock expects: start fields, name and
        /// version, name and comment strings, then the fifteen properties, padding and end fields.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Write the data block start fields.
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // Write the data block name and version fields.
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(
                binaryWriter,
                FILE_BLOCK_NAME,
                FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_cNoisemap.OffsetX);
            binaryWriter.Write(m_cNoisemap.OffsetY);
            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Seed);
            // Enums are written as Int32 so ReadBlock can read them back with ReadInt32 and a
            // cast.
            binaryWriter.Write((int)m_cNoisemap.NoiseGenerator.VoronoiType);
            binaryWriter.Write((int)m_cNoisemap.NoiseGenerator.DistanceMethod);
            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Size);
            binaryWriter.Write(m_cNoisemap.Layout);
            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Displacement);
            binaryWriter.Write(m_cNoisemap.OutputGain);
            binaryWriter.Write(m_cNoisemap.OutputOffset);
            Binary.WriteBool(binaryWriter, m_cNoisemap.IsWarpEnable);
            binaryWriter.Write(m_cNoisemap.WarpSeed);
            binaryWriter.Write((int)m_cNoisemap.WarpInterpolationType);
            binaryWriter.Write(m_cNoisemap.WarpFrequency);
            binaryWriter.Write(m_cNoisemap.WarpGain);

            // Adds the four padding bytes that ReadBlock skips.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // Write the data block end fields.
            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Saves a copy of the live settings in the hold buffer and marks it as BufferA, so the
        /// next SwapWithHold switches the mark to BufferB.
        /// </summary>
        public override void CopyToHold()
        {
            m_cNoisemapHold.Copy(m_cNoisemap);

            m_eHoldBuffer = EHoldBuffer.BufferA;
        }

        /// <summary>
        /// Exchanges the live settings and the hold buffer through a temporary instance, because
        /// Copy overwrites its target and a direct two-way copy would lose one side.
        /// </summary>
        public override void SwapWithHold()
        {
            Voronoi cNoisemapTemp = new Voronoi();

            cNoisemapTemp.Copy(m_cNoisemap);
            m_cNoisemap.Copy(m_cNoisemapHold);
            m_cNoisemapHold.Copy(cNoisemapTemp);

            // Flips the buffer mark between A and B on each swap; any other value of the mark is
            // left unchanged.
            if (m_eHoldBuffer == EHoldBuffer.BufferA)
            {
                m_eHoldBuffer = EHoldBuffer.BufferB;
            }
            else if (m_eHoldBuffer == EHoldBuffer.BufferB)
            {
                m_eHoldBuffer = EHoldBuffer.BufferA;
            }
        }

        /// <summary>
        /// Asks the user for a Voronoi noisemap file and reads its header and device block into
        /// this device. An empty path from the dialog returns true with nothing loaded, so callers
        /// cannot tell a cancel from a successful load by the result alone.
        /// </summary>
        public override bool LoadFile()
        {
            bool nResult;

            // Get the noisemap file specification.
            string zFilespec = FileDialogx.GetNoisemapOpenFilespec(FileFilter.FilterTSnoisemapVoronoiOpen);
            if (string.IsNullOrEmpty(zFilespec) == true)
            {
                return true;
            }

            FileStream? cFileStream = null;

            try
            {
                // Open the file stream.
                cFileStream = System.IO.File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);

                // The reader is built on the open stream with ASCII encoding, the same encoding
                // SaveFile writes with.
                using (BinaryReader cBinaryReader = new BinaryReader(cFileStream, Encoding.ASCII))
                {
                    // From here the reader's using block owns and disposes the stream, so the
                    // local is cleared to stop the finally block disposing it a second time.
                    cFileStream = null;

                    // Check the noisemap header.
                    if (!FileFormats.Hmes.Common.ReadNoisemapHeader(cBinaryReader))
                    {
                        // The header check failed, so the block is not read and the user is warned
                        // below.
                        nResult = false;
                    }
                    else
                    {
                        // The result is set to true whenever the header passes; ReadBlock returns
                        // nothing, so a block it skipped or found damaged still counts as loaded
                        // and is reported only in the event log.
                        ReadBlock(cBinaryReader);
                        nResult = true;
                    }
                }

                if (!nResult)
                {
                    MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_LoadFileInvalid);
                }
                else
                {
                    // Remembers the path only after a load that passed the header check.
                    NoisemapFilespec = zFilespec;

                    DataLog.Write(DataLog.EEventLevel.Information,
                        DataLog.EEventID.Information_General,
                        MethodInfo.GetCurrentMethod(),
                        QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_Voronoi_LoadFile_EventLog);
                }

                return nResult;
            }
            catch (Exception cException)
            {
                // Error loading noisemap file.
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Read, cException);
                ErrorManager.ShowErrorMsgbox();

                return false;
            }
            finally
            {
                // Still non-null only if the reader was never created, for example when its
                // constructor threw; in that case the stream is disposed here.
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Asks for a save path, backs up any existing file, then writes header, device block and
        /// footer. An empty path from the dialog returns true without writing anything.
        /// </summary>
        public override bool SaveFile()
        {
            // Get the noisemap file specification.
            string zFilespec = FileDialogx.GetNoisemapSaveFilespec(FileFilter.FilterTSnoisemapVoronoiSave, NoisemapFileName);
            if (string.IsNullOrEmpty(zFilespec) == true)
            {
                return true;
            }

            // NOTE: Make a backup of the file if it exists.
            if (!Filex.CreateFileBackup(zFilespec))
            {
                return false;
            }

            FileStream? cFileStream = null;

            try
            {
                cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);

                using (BinaryWriter cBinaryWriter = new BinaryWriter(cFileStream, Encoding.ASCII))
                {
                    // Ownership of the stream passes to the writer, so the finally block only
                    // disposes it if the writer was never created.
                    cFileStream = null;

                    // Header first and footer last frame the block; LoadFile checks the header
                    // before it reads the block.
                    FileFormats.Hmes.Common.WriteNoisemapHeader(cBinaryWriter);
                    WriteBlock(cBinaryWriter);
                    FileFormats.Hmes.Common.WriteNoisemapFooter(cBinaryWriter);
                }

                // The path is stored only after all three parts were written without an exception.
                NoisemapFilespec = zFilespec;

                DataLog.Write(DataLog.EEventLevel.Information,
                    DataLog.EEventID.Information_General,
                    MethodInfo.GetCurrentMethod(),
                    Stringx.JoinWithSpace(QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_Voronoi_SaveFile_EventLog, zFilespec));

                return true;
            }
            catch (Exception cException)
            {
                // Error saving noisemap file.
                ErrorManager.SetError(QUAMERA.HMES.Properties.Resources.z_File_Error_Write, cException);
                ErrorManager.ShowErrorMsgbox();

                return false;
            }
            finally
            {
                if (cFileStream != null)
                {
                    cFileStream.Dispose();
                }
            }
        }

        /// <summary>
        /// Draws new values inside the same ranges ValidateProperties clamps to, so randomized
        /// settings never need correcting. Output gain and output offset are not changed here.
        /// </summary>
        public override void RandomizeProperties()
        {
            RandomNumber cNumber = new RandomNumber();

            m_cNoisemap.OffsetX = cNumber.GetNumber(-999999, 999999);
            m_cNoisemap.OffsetY = cNumber.GetNumber(-999999, 999999);
            m_cNoisemap.NoiseGenerator.Seed = cNumber.GetNumber(0, Int32.MaxValue);
            // The enum values are cast straight from the random integers, so these upper bounds
            // set which enum values can be picked.
            m_cNoisemap.NoiseGenerator.VoronoiType = (VoronoiGenerator.EVoronoiType)cNumber.GetNumber(0, 29);
            m_cNoisemap.NoiseGenerator.DistanceMethod = (VoronoiGenerator.EVoronoiDistanceMethod)cNumber.GetNumber(0, 5);
            m_cNoisemap.NoiseGenerator.Size = cNumber.GetNumber(5, 10000);
            m_cNoisemap.Layout = cNumber.GetNumber(0, 1000);
            m_cNoisemap.NoiseGenerator.Displacement = cNumber.GetNumber(0, 200);
            m_cNoisemap.IsWarpEnable = cNumber.GetBoolean();
            m_cNoisemap.WarpSeed = cNumber.GetNumber(0, Int32.MaxValue);
            m_cNoisemap.WarpInterpolationType = (Warp.EInterpolationType)cNumber.GetNumber(0, 2);
            m_cNoisemap.WarpFrequency = cNumber.GetNumber(1, 2000);
            m_cNoisemap.WarpGain = cNumber.GetNumber(1, 100);
        }

        /// <summary>
        /// Takes the source's Datamap and copies its noisemap settings through Voronoi.Copy; the
        /// device name, comment and hold buffer of this device are not touched.
        /// </summary>
        public void Copy(VoronoiDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cNoisemap.Copy(cSource.Noisemap);
        }

        /// <summary>
        /// Assigns all fifteen properties in one call, in the same order as the file block. The
        /// values are stored as given, with no call to ValidateProperties.
        /// </summary>
        public void SetProperties(
            int iOffsetX,
            int iOffsetY,
            int iSeed,
            VoronoiGenerator.EVoronoiType eVoronoiType,
            VoronoiGenerator.EVoronoiDistanceMethod eDistanceMethod,
            int iSize,
            int iLayout,
            int iDisplacement,
            int iOutputGain,
            int iOutputOffset,
            bool nWarpEnabled,
            int iWarpSeed,
            Warp.EInterpolationType eWarpInterp,
            int iWarpFrequency,
            int iWarpGain)
        {
            m_cNoisemap.OffsetX = iOffsetX;
            m_cNoisemap.OffsetY = iOffsetY;
            m_cNoisemap.NoiseGenerator.Seed = iSeed;
            m_cNoisemap.NoiseGenerator.VoronoiType = eVoronoiType;
            m_cNoisemap.NoiseGenerator.DistanceMethod = eDistanceMethod;
            m_cNoisemap.NoiseGenerator.Size = iSize;
            m_cNoisemap.Layout = iLayout;
            m_cNoisemap.NoiseGenerator.Displacement = iDisplacement;
            m_cNoisemap.OutputGain = iOutputGain;
            m_cNoisemap.OutputOffset = iOutputOffset;
            m_cNoisemap.IsWarpEnable = nWarpEnabled;
            m_cNoisemap.WarpSeed = iWarpSeed;
            m_cNoisemap.WarpInterpolationType = eWarpInterp;
            m_cNoisemap.WarpFrequency = iWarpFrequency;
            m_cNoisemap.WarpGain = iWarpGain;
        }

        /// <summary>
        /// Builds a 20-field comma-separated string: five device fields at indices 0 to 4, then the
        /// fifteen noisemap properties at 5 to 19, in the order ParsePropertiesString reads them.
        /// Any exception gives an empty string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder sbProperties = new StringBuilder();

                // 0 Device Identifier.
                sbProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                sbProperties.Append(",");
                // 1 Device Group.
                sbProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
                sbProperties.Append(",");
                // 2 Device Title.
                sbProperties.Append(m_zDeviceTitle);
                sbProperties.Append(",");
                // 3 Device Name.
                sbProperties.Append(m_zDeviceName?.Replace(',', ';'));
                sbProperties.Append(",");
                // 4 Device Comment.
                sbProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                sbProperties.Append(",");
                // 5 Offset X.
                sbProperties.Append(Convert.ToString(m_cNoisemap.OffsetX));
                sbProperties.Append(",");
                // 6 Offset Y.
                sbProperties.Append(Convert.ToString(m_cNoisemap.OffsetY));
                sbProperties.Append(",");
                // 7 Seed.
                sbProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Seed));
                sbProperties.Append(",");
                // 8 Voronoi type.
                sbProperties.Append(Enumx.ToIntToString(m_cNoisemap.NoiseGenerator.VoronoiType));
                sbProperties.Append(",");
                // 9 Distance method.
                sbProperties.Append(Enumx.ToIntToString(m_cNoisemap.NoiseGenerator.DistanceMethod));
                sbProperties.Append(",");
                // 10 Size.
                sbProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Size));
                sbProperties.Append(",");
                // 11 Layout.
                sbProperties.Append(Convert.ToString(m_cNoisemap.Layout));
                sbProperties.Append(",");
                // 12 Displacement.
                sbProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Displacement));
                sbProperties.Append(",");
                // 13 Output Gain.
                sbProperties.Append(Convert.ToString(m_cNoisemap.OutputGain));
                sbProperties.Append(",");
                // 14 Output Offset.
                sbProperties.Append(Convert.ToString(m_cNoisemap.OutputOffset));
                sbProperties.Append(",");
                // 15 Warp Enabled.
                sbProperties.Append(Convert.ToString(m_cNoisemap.IsWarpEnable));
                sbProperties.Append(",");
                // 16 Warp Seed.
                sbProperties.Append(Convert.ToString(m_cNoisemap.WarpSeed));
                sbProperties.Append(",");
                // 17 Warp interpolation type.
                sbProperties.Append(Enumx.ToIntToString(m_cNoisemap.WarpInterpolationType));
                sbProperties.Append(",");
                // 18 Warp frequency.
                sbProperties.Append(Convert.ToString(m_cNoisemap.WarpFrequency));
                sbProperties.Append(",");
                // 19 Warp gain.
                sbProperties.Append(Convert.ToString(m_cNoisemap.WarpGain));

                return sbProperties.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Splits on commas, checks the device fields against this device, then parses each
        /// property in the order CreatePropertiesString writes them. Every mismatch or parse
        /// failure throws a FormatException, which the catch turns into a call to Default and a
        /// false result.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iIndex = 0;

                // Semicolons put into the name and comment by CreatePropertiesString are not
                // turned back into commas, so a name stored as "My;Device" stays "My;Device" after
                // parsing.
                string[] zProperty = zProperties.Split(new char[] { ',' });
                // Requires exactly 20 fields; a string with a comma left in its title, or a
                // missing field, fails here before any value changes.
                if (zProperty.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }

                // The identifier, group and title must all match this device, which rejects a
                // properties string made by a different device type.
                if (Enumx.ParseIntString<EBlockIdentifier>(zProperty[iIndex++], out EBlockIdentifier eBlockIdentifier))
                {
                    if (eBlockIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }
                if (Enumx.ParseIntString<EDeviceGroup>(zProperty[iIndex++], out EDeviceGroup eDeviceGroup))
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
                if (string.Equals(zProperty[iIndex++], m_zDeviceTitle) == false)
                {
                    throw new FormatException();
                }
                // Name and comment are cut to their fixed lengths so they still fit the fixed-size
                // fields WriteBlock writes.
                m_zDeviceName = Stringx.Left(zProperty[iIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zProperty[iIndex++], DEVICE_COMMENT_LENGTH);
                // Each property is assigned as soon as it parses, so on a later failure the
                // noisemap fields already assigned are reset by Default in the catch, while the
                // new name and comment remain.
                if (Int32.TryParse(zProperty[iIndex++], out int iTryParse))
                {
                    m_cNoisemap.OffsetX = iTryParse;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zProperty[iIndex++], out iTryParse))
                {
                    m_cNoisemap.OffsetY = iTryParse;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zProperty[iIndex++], out iTryParse))
                {
                    m_cNoisemap.NoiseGenerator.Seed = iTryParse;
                }
                else
                {
                    throw new FormatException();
                }
                if (Enumx.ParseIntString<VoronoiGenerator.EVoronoiType>(zProperty[iIndex++], out VoronoiGenerator.EVoronoiType eVoronoiType))
                {
                    m_cNoisemap.NoiseGenerator.VoronoiType = eVoronoiType;
                }
                else
                {
                    throw new FormatException();
                }
                if (Enumx.ParseIntString<VoronoiGenerator.EVoronoiDistanceMethod>(zProperty[iIndex++], out VoronoiGenerator.EVoronoiDistanceMethod eDistanceMethod))
                {
                    m_cNoisemap.NoiseGenerator.DistanceMethod = eDistanceMethod;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zProperty[iIndex++], out iTryParse))
                {
                    m_cNoisemap.NoiseGenerator.Size = iTryParse;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zProperty[iIndex++], out iTryParse))
                {
                    m_cNoisemap.Layout = iTryParse;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zProperty[iIndex++], out iTryParse))
                {
                    m_cNoisemap.NoiseGenerator.Displacement = iTryParse;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zProperty[iIndex++], out iTryParse))
                {
                    m_cNoisemap.OutputGain = iTryParse;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zProperty[iIndex++], out iTryParse))
                {
                    m_cNoisemap.OutputOffset = iTryParse;
                }
                else
                {
                    throw new FormatException();
                }
                if (Boolean.TryParse(zProperty[iIndex++], out bool nTryParse))
                {
                    m_cNoisemap.IsWarpEnable = nTryParse;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zProperty[iIndex++], out iTryParse))
                {
                    m_cNoisemap.WarpSeed = iTryParse;
                }
                else
                {
                    throw new FormatException();
                }
                if (Enumx.ParseIntString<Warp.EInterpolationType>(zProperty[iIndex++], out Warp.EInterpolationType eWarpInterpolationType))
                {
                    m_cNoisemap.WarpInterpolationType = eWarpInterpolationType;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zProperty[iIndex++], out iTryParse))
                {
                    m_cNoisemap.WarpFrequency = iTryParse;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int32.TryParse(zProperty[iIndex++], out iTryParse))
                {
                    m_cNoisemap.WarpGain = iTryParse;
                }
                else
                {
                    throw new FormatException();
                }

                // Clamps the parsed values, so a well-formed string with out-of-range numbers is
                // accepted but corrected; for example an OutputGain of 0 becomes 1.
                ValidateProperties();

                return true;
            }
            catch
            {
                // Any failure resets the noisemap settings to their defaults instead of leaving a
                // mix of old and new values.
                Default();

                return false;
            }
        }

        /// <summary>
        /// Forces each property into its allowed range; for example a Size of 20000 becomes 10000
        /// and an OffsetX of -2000000 becomes -999999. ReadBlock and ParsePropertiesString call
        /// this after loading, and RandomizeProperties draws inside the same numeric ranges.
        /// </summary>
        private void ValidateProperties()
        {
            m_cNoisemap.OffsetX = Numberx.Clamp(m_cNoisemap.OffsetX, -999999, 999999);
            m_cNoisemap.OffsetY = Numberx.Clamp(m_cNoisemap.OffsetY, -999999, 999999);
            m_cNoisemap.NoiseGenerator.Seed = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Seed, 0, Int32.MaxValue);
            // Enum properties are passed through the generators' EnumValidate helpers instead of a
            // numeric clamp, because a value cast from an integer may not be a defined enum
            // member.
            m_cNoisemap.NoiseGenerator.VoronoiType = VoronoiGenerator.EnumValidate(m_cNoisemap.NoiseGenerator.VoronoiType);
            m_cNoisemap.NoiseGenerator.DistanceMethod = VoronoiGenerator.EnumValidate(m_cNoisemap.NoiseGenerator.DistanceMethod);
            m_cNoisemap.NoiseGenerator.Size = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Size, 5, 10000);
            m_cNoisemap.Layout = Numberx.Clamp(m_cNoisemap.Layout, 0, 1000);
            m_cNoisemap.NoiseGenerator.Displacement = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Displacement, 0, 200);
            // Output gain and offset are clamped here even though RandomizeProperties never sets
            // them, so values from files and properties strings still end up in 1 to 300 and 0 to
            // 1000.
            m_cNoisemap.OutputGain = Numberx.Clamp(m_cNoisemap.OutputGain, 1, 300);
            m_cNoisemap.OutputOffset = Numberx.Clamp(m_cNoisemap.OutputOffset, 0, 1000);
            m_cNoisemap.WarpSeed = Numberx.Clamp(m_cNoisemap.WarpSeed, 0, Int32.MaxValue);
            m_cNoisemap.WarpInterpolationType = Warp.EnumValidate(m_cNoisemap.WarpInterpolationType);
            m_cNoisemap.WarpFrequency = Numberx.Clamp(m_cNoisemap.WarpFrequency, 1, 2000);
            m_cNoisemap.WarpGain = Numberx.Clamp(m_cNoisemap.WarpGain, 1, 100);
        }
    }
}
