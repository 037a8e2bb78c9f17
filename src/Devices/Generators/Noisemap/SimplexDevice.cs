/*
 * Wraps a simplex noisemap generator as an editable device that holds its generator settings in
 * one Simplex object and runs generation into a Datamap. Those settings travel in three forms that
 * must keep the same field order: the fixed-size binary block of ReadBlock and WriteBlock, the
 * comma-separated properties string, and the argument list of SetProperties. LoadFile and SaveFile
 * wrap the binary block between a noisemap header and footer. A ReadBlock that passes its
 * name/version check and a successful string parse both end in ValidateProperties, which clamps
 * every number into range. A second Simplex object serves as a hold buffer: CopyToHold snapshots
 * the live settings, and SwapWithHold exchanges the two sets and toggles the buffer flag.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
    /// <summary>
    /// The live Simplex object is exposed through Noisemap, so changes made through that property
    /// alter what Execute generates and what WriteBlock saves.
    /// </summary>
    internal class SimplexDevice : BNoisemapDevice
    {
        #region Constants

        /// <summary>
        /// Passed with FILE_BLOCK_VERSION to the name/version field check; when that check fails,
        /// ReadBlock logs and returns without reading any property.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesGeneratorsNoisemapSimplex";
        /// <summary>
        /// Any change to the field order in ReadBlock and WriteBlock changes the block layout that
        /// this version and FILE_BLOCK_SIZE describe.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Total block length in bytes, passed to both the start-field read and write and copied
        /// into m_lFileBlockSizeInBytes by the constructor; the trailing padding brings the block
        /// up to this length.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 208;

        /// <summary>
        /// The property section holds 16 Int32 fields (64 bytes) plus the two booleans written
        /// through FileIO.Binary.WriteBool.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 72;

        /// <summary>
        /// Filler bytes after WarpGain; ReadBlock discards exactly this many and WriteBlock emits
        /// the same count, so both sides stay aligned.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 8;

        /// <summary>
        /// Counts OffsetX through WarpGain, 18 values in all; together with the five header parts,
        /// a valid properties string splits into 23 parts.
        /// </summary>
        private const int PROPERTIES_COUNT = 18;

        #endregion


        #region Private variables

        /// <summary>
        /// Created by the field initializer, so it exists before the constructor calls Default().
        /// </summary>
        private QUAMERA.HMES.Noise.Noisemap.Simplex m_cNoisemap = new QUAMERA.HMES.Noise.Noisemap.Simplex();

        /// <summary>
        /// Touched only by CopyToHold and SwapWithHold.
        /// </summary>
        private QUAMERA.HMES.Noise.Noisemap.Simplex m_cNoisemapHold = new QUAMERA.HMES.Noise.Noisemap.Simplex();    // Hold buffer for preview

        #endregion


        #region Constructor/Destructor

        /// <summary>
        /// Sets the identifier, group and title that ParsePropertiesString later compares against.
        /// The comment starts out as the title resource text.
        /// </summary>
        public SimplexDevice() : base()
        {
            m_eDeviceType = DeviceManager.EDeviceType.GeneratorNoisemapSimplex;
            m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceGeneratorNoisemapSimplex;
            m_eDeviceGroup = EDeviceGroup.Noisemap;
            m_zDeviceTitle = Properties.Resources.zDevices_Generators_Noisemap_SimplexDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Generators_Noisemap_SimplexDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Generators_Noisemap_SimplexDevice_Title;

            // Stores the same length that ReadBlock and WriteBlock pass to the block start fields.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_nDoesSupportMultiThread = true;

            // Default() resets only the stopwatch and the noisemap, so the title, name and comment
            // set above survive it.
            Default();
        }

        #endregion


        #region Properties

        /// <summary>
        /// Static, so the block name, size and version can be read without an instance.
        /// </summary>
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
        /// Returns the live object itself rather than a copy; Copy on another device reads its
        /// settings through this property.
        /// </summary>
        public QUAMERA.HMES.Noise.Noisemap.Simplex Noisemap
        {
            get { return m_cNoisemap; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Resets timing and generator settings only; the device name, the comment, the hold object
        /// and the hold flag keep their values.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            m_cNoisemap.Default();
        }

        /// <summary>
        /// Shows the modal simplex editor with this device and the viewport attached. It returns
        /// true only when the dialog ends with OK, and false for any other result such as Cancel.
        /// The using block disposes the form on both paths.
        /// </summary>
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            using (xformNoisemapSimplex xNoisemapSimplexForm = new xformNoisemapSimplex())
            {
                xNoisemapSimplexForm.dlgDeviceGeneratorNoisemapSimplex = this;
                xNoisemapSimplexForm.dlgEditorViewportControl = cViewportControl;
                if (xNoisemapSimplexForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// The stopwatch is reset before starting, so the elapsed time covers only this generation
        /// call, and the generator's success flag is returned unchanged.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // The BackgroundWorker is passed straight to the generator; this method does not check
            // it itself.
            bool nResult = m_cNoisemap.Generate(cDatamap, cBackgroundWorker);

            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Reads fields in exactly the order WriteBlock writes them. If the size check or the
        /// name/version check fails, the method logs at debug level and returns, leaving every
        /// current setting unchanged and skipping ValidateProperties. A failed end-field check is
        /// only logged: the values just read are kept and still validated.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Read with the same lengths WriteBlock uses, so the block size does not depend on the
            // text.
            m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            m_cNoisemap.OffsetX = binaryReader.ReadInt32();
            m_cNoisemap.OffsetY = binaryReader.ReadInt32();

            // Seed through Density belong to the noise generator, except Layout, which sits on the
            // noisemap but is stored between Size and Detail; that position must match WriteBlock,
            // CreatePropertiesString and SetProperties.
            m_cNoisemap.NoiseGenerator.Seed = binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.DoReseed = FileIO.Binary.ReadBool(binaryReader);
            // Enums are stored as Int32 and cast back without a range check here;
            // ValidateProperties passes them through EnumValidate afterwards.
            m_cNoisemap.NoiseGenerator.Type = (QUAMERA.HMES.Noise.Generator.Perlin.EType)binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.Size = binaryReader.ReadInt32();
            m_cNoisemap.Layout = binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.Detail = binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.Roughness = binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.Shape = binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.Density = binaryReader.ReadInt32();

            m_cNoisemap.OutputGain = binaryReader.ReadInt32();
            m_cNoisemap.OutputOffset = binaryReader.ReadInt32();

            m_cNoisemap.IsWarpEnable = FileIO.Binary.ReadBool(binaryReader);
            m_cNoisemap.WarpSeed = binaryReader.ReadInt32();
            m_cNoisemap.WarpInterpolationType = (QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType)binaryReader.ReadInt32();
            m_cNoisemap.WarpFrequency = binaryReader.ReadInt32();
            m_cNoisemap.WarpGain = binaryReader.ReadInt32();

            binaryReader.ReadBytes(FILE_BLOCK_PADDING);     // Pad to 208 bytes total size

            if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);

            // Clamps values coming from an edited or damaged file. For example, a stored Detail of
            // 40 becomes 16 and an OffsetX of -2000000 becomes -999999.
            ValidateProperties();
        }

        /// <summary>
        /// Writes the sequence ReadBlock expects: start fields with the total size, then name and
        /// version, the name and comment at fixed lengths, the 18 property values, padding and end
        /// fields. Enums go out as Int32, and booleans go through WriteBool to match ReadBool.
        /// Values are written as they stand, without validation.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_cNoisemap.OffsetX);
            binaryWriter.Write(m_cNoisemap.OffsetY);

            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Seed);
            FileIO.Binary.WriteBool(binaryWriter, m_cNoisemap.NoiseGenerator.DoReseed);
            binaryWriter.Write((Int32)m_cNoisemap.NoiseGenerator.Type);
            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Size);
            binaryWriter.Write(m_cNoisemap.Layout);
            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Detail);
            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Roughness);
            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Shape);
            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Density);

            binaryWriter.Write(m_cNoisemap.OutputGain);
            binaryWriter.Write(m_cNoisemap.OutputOffset);

            FileIO.Binary.WriteBool(binaryWriter, m_cNoisemap.IsWarpEnable);
            binaryWriter.Write(m_cNoisemap.WarpSeed);
            binaryWriter.Write((Int32)m_cNoisemap.WarpInterpolationType);
            binaryWriter.Write(m_cNoisemap.WarpFrequency);
            binaryWriter.Write(m_cNoisemap.WarpGain);

            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);     // Pad to 208 bytes total size

            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Snapshots the live settings into the hold object and sets the flag to BufferA, which
        /// SwapWithHold then toggles.
        /// </summary>
        public override void CopyToHold()
        {
            m_cNoisemapHold.Copy(m_cNoisemap);
            m_eHoldBuffer = EHoldBuffer.BufferA;
        }

        public override void SwapWithHold()
        {
            // A temporary is needed because Copy overwrites its target. Live settings go to the
            // temporary, hold settings to the live object, then the temporary to the hold object,
            // so each field keeps its own instance.
            QUAMERA.HMES.Noise.Noisemap.Simplex cNoisemapHold = new QUAMERA.HMES.Noise.Noisemap.Simplex();

            cNoisemapHold.Copy(m_cNoisemap);
            m_cNoisemap.Copy(m_cNoisemapHold);
            m_cNoisemapHold.Copy(cNoisemapHold);

            // Flips BufferA to BufferB and back, so two swaps restore both the settings and the
            // flag; any other flag value is left unchanged.
            if (m_eHoldBuffer == EHoldBuffer.BufferA)
                m_eHoldBuffer = EHoldBuffer.BufferB;
            else if (m_eHoldBuffer == EHoldBuffer.BufferB)
                m_eHoldBuffer = EHoldBuffer.BufferA;
        }

        /// <summary>
        /// Returns true without reading when the dialog yields no path, so only a bad header or an
        /// exception counts as failure. A block that ReadBlock skips after its own checks still
        /// returns true, because ReadBlock reports problems only through the log.
        /// </summary>
        public override bool LoadFile()
        {
            bool nResult;

            string zFilespec = FileDialogx.GetNoisemapOpenFilespec(FileFilter.FilterTSnoisemapSimplexOpen);
            if (String.IsNullOrEmpty(zFilespec))
                return true;

            System.IO.FileStream fs = null;
            try
            {
                // Opened read-only with FileShare.Read, so other readers may keep the file open at
                // the same time.
                fs = System.IO.File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (BinaryReader binaryReader = new BinaryReader(fs, System.Text.Encoding.ASCII))
                {
                    // If the BinaryReader constructor throws before this line, the finally block
                    // disposes the stream; after it, the reader alone disposes it.
                    fs = null;         // binaryReader owns it now

                    // The noisemap header is checked before the block; a mismatch sets false and
                    // shows the invalid-file message below instead of throwing.
                    if (FileFormats.Hmes.Common.ReadNoisemapHeader(binaryReader))
                    {
                        ReadBlock(binaryReader);
                        nResult = true;
                    }
                    else
                    {
                        nResult = false;
                    }
                }
                

                // Error?
                if (!nResult)
                {
                    DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zDevices_Generators_Noisemap_LoadFileInvalid);
                }
                else
                {
                    // The stored path is updated only after a header that passed the check.
                    NoisemapFilespec = zFilespec;
                    DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zDevices_Generators_Noisemap_Simplex_LoadFile_EventLog);
                }

                return nResult;
            }
            catch (Exception ex)
            {
                // Any exception from opening or reading, including one thrown inside ReadBlock,
                // ends here with an error box and false; settings already assigned before the
                // exception stay applied.
                ErrorManager.SetError(Properties.Resources.z_File_Error_Read, ex);
                ErrorManager.ShowErrorMsgbox();
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
            }
        }

        /// <summary>
        /// Asks for a path, suggesting the current noisemap file name; no path returns true with
        /// nothing written. A backup of the target is made first, and if that fails the method
        /// returns false before the file is opened.
        /// </summary>
        public override bool SaveFile()
        {
            string zFilespec = FileDialogx.GetNoisemapSaveFilespec(FileFilter.FilterTSnoisemapSimplexSave, NoisemapFileName);
            if (String.IsNullOrEmpty(zFilespec))
                return true;

            if (!Filex.CreateFileBackup(zFilespec))
                return false;

            System.IO.FileStream fs = null;
            try
            {
                // FileMode.Create truncates any existing file at this path.
                fs = new System.IO.FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (BinaryWriter binaryWriter = new BinaryWriter(fs, System.Text.Encoding.ASCII))
                {
                    // From here on the writer alone disposes the stream; the finally block
                    // disposes it only if the BinaryWriter constructor threw.
                    fs = null;         // binaryWriter owns it now

                    // Header, device block and footer are written in this order; LoadFile reads
                    // the header and then the block, but not the footer.
                    FileFormats.Hmes.Common.WriteNoisemapHeader(binaryWriter);

                    WriteBlock(binaryWriter);

                    FileFormats.Hmes.Common.WriteNoisemapFooter(binaryWriter);
                }

                // Reached only after the using block has closed the writer, so the path and the
                // log entry are set only when every write and the close succeeded.
                NoisemapFilespec = zFilespec;
                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zDevices_Generators_Noisemap_Simplex_SaveFile_EventLog, zFilespec));
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Properties.Resources.z_File_Error_Write, ex);
                ErrorManager.ShowErrorMsgbox();
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
            }
        }

        /// <summary>
        /// Draws a new random value for every noise generator and warp setting, using ranges inside
        /// the limits of ValidateProperties. OutputGain, OutputOffset, the name and the comment are
        /// left unchanged, and no validation runs afterwards.
        /// </summary>
        public override void RandomizeProperties()
        {
            RandomNumber cRandomNumber = new RandomNumber();

            m_cNoisemap.OffsetX = cRandomNumber.GetNumber(-999999, 999999);
            m_cNoisemap.OffsetY = cRandomNumber.GetNumber(-999999, 999999);

            m_cNoisemap.NoiseGenerator.Seed = cRandomNumber.GetNumber(0, Int32.MaxValue);
            m_cNoisemap.NoiseGenerator.DoReseed = cRandomNumber.GetBoolean();
            
            m_cNoisemap.NoiseGenerator.Type = (QUAMERA.HMES.Noise.Generator.Perlin.EType)cRandomNumber.GetNumber(0, 7);
            m_cNoisemap.NoiseGenerator.Size = cRandomNumber.GetNumber(5, 2500);
            m_cNoisemap.Layout = cRandomNumber.GetNumber(0, 1000);
            m_cNoisemap.NoiseGenerator.Detail = cRandomNumber.GetNumber(1, 16);
            m_cNoisemap.NoiseGenerator.Roughness = cRandomNumber.GetNumber(1, 100);
            m_cNoisemap.NoiseGenerator.Shape = cRandomNumber.GetNumber(1, 19);
            m_cNoisemap.NoiseGenerator.Density = cRandomNumber.GetNumber(100, 400);

            m_cNoisemap.IsWarpEnable = cRandomNumber.GetBoolean();
            m_cNoisemap.WarpSeed = cRandomNumber.GetNumber(0, Int32.MaxValue);
            m_cNoisemap.WarpInterpolationType = (QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType)cRandomNumber.GetNumber(0, 2);
            m_cNoisemap.WarpFrequency = cRandomNumber.GetNumber(1, 2000);
            m_cNoisemap.WarpGain = cRandomNumber.GetNumber(1, 100);
        }        

        /// <summary>
        /// Takes over the source's Datamap and copies its generator settings into this device's own
        /// Simplex object; the name, comment, stopwatch and hold object are not copied.
        /// </summary>
        public void Copy(SimplexDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cNoisemap.Copy(cSource.Noisemap);
        }

        /// <summary>
        /// Assigns the 18 values in the same order as the file and string forms. ValidateProperties
        /// is not called, so out-of-range arguments are stored as given.
        /// </summary>
        public void SetProperties(int iOffsetX, int iOffsetY, int iSeed, bool nReseed, QUAMERA.HMES.Noise.Generator.Perlin.EType eType, int iSize, int iLayout, int iDetail, int iRoughness, int iShape, int iDensity, int iOutputGain, int iOutputOffset, bool nWarpEnabled, int iWarpSeed, QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType eWarpInterp, int iWarpFrequency, int iWarpGain)
        {
            m_cNoisemap.OffsetX = iOffsetX;
            m_cNoisemap.OffsetY = iOffsetY;

            m_cNoisemap.NoiseGenerator.Seed = iSeed;
            m_cNoisemap.NoiseGenerator.DoReseed = nReseed;
            m_cNoisemap.NoiseGenerator.Type = eType;
            m_cNoisemap.NoiseGenerator.Size = iSize;
            m_cNoisemap.Layout = iLayout;
            m_cNoisemap.NoiseGenerator.Detail = iDetail;
            m_cNoisemap.NoiseGenerator.Roughness = iRoughness;
            m_cNoisemap.NoiseGenerator.Shape = iShape;
            m_cNoisemap.NoiseGenerator.Density = iDensity;

            m_cNoisemap.OutputGain = iOutputGain;
            m_cNoisemap.OutputOffset = iOutputOffset;

            m_cNoisemap.IsWarpEnable = nWarpEnabled;
            m_cNoisemap.WarpSeed = iWarpSeed;
            m_cNoisemap.WarpInterpolationType = eWarpInterp;
            m_cNoisemap.WarpFrequency = iWarpFrequency;
            m_cNoisemap.WarpGain = iWarpGain;
        }
        #endregion


        #region Private methods

        /// <summary>
        /// Builds five header parts (identifier and group as integer text, then title, name and
        /// comment), followed by the 18 properties in file order. Booleans become True or False,
        /// which Boolean.TryParse reads back. For example, a name "Hills, north" is written as
        /// "Hills; north" and parses back with the semicolon. Any exception returns an empty
        /// string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // Header
                sb.Append(Enumx.ToIntToString(m_eDeviceIdentifier));           // DeviceIdentifier
                sb.Append(",");
                sb.Append(Enumx.ToIntToString(m_eDeviceGroup));                 // DeviceGroup
                sb.Append(",");
                // The title goes in unescaped. Commas in the name and comment are written as
                // semicolons, as a comma would add a part and fail the parse's count check.
                sb.Append(m_zDeviceTitle);
                sb.Append(",");
                sb.Append(m_zDeviceName?.Replace(',', ';'));
                sb.Append(",");
                sb.Append(m_zDeviceComment?.Replace(',', ';'));
                sb.Append(",");

                // Noisemap
                sb.Append(Convert.ToString(m_cNoisemap.OffsetX));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.OffsetY));
                sb.Append(",");

                // Noise Generator
                sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Seed));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.DoReseed));
                sb.Append(",");
                sb.Append(Enumx.ToIntToString(m_cNoisemap.NoiseGenerator.Type));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Size));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.Layout));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Detail));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Roughness));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Shape));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Density));
                sb.Append(",");

                sb.Append(Convert.ToString(m_cNoisemap.OutputGain));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.OutputOffset));
                sb.Append(",");

                // Warp Generator
                sb.Append(Convert.ToString(m_cNoisemap.IsWarpEnable));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.WarpSeed));
                sb.Append(",");
                sb.Append(Enumx.ToIntToString(m_cNoisemap.WarpInterpolationType));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.WarpFrequency));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.WarpGain));

                // Done
                return sb.ToString();
            }
            catch
            {
                // Bad value - just return empty string
                return String.Empty;
            }
        }

        /// <summary>
        /// Consumes parts through nIndex in the order CreatePropertiesString writes them. The
        /// string must split into 23 parts and carry this device's identifier, group and title, so
        /// strings from other device types and empty strings (one part) are rejected. Every
        /// failure, including a null argument, reaches the catch, which resets the noisemap but
        /// keeps a name and comment already taken from the string.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int nIndex = 0;

                // Split the string at commas
                string[] nParts = zProperties.Split(',');

                // Check count
                if (nParts.Length != PROPERTIES_COUNT + 5)       // 5 = DeviceIdentifier, DeviceGroup, Title, Name, Comment
                    throw new System.FormatException();

                // DeviceIdentifier
                if (!Enumx.ParseIntString<FileFormats.Hmes.TSworld.EBlockIdentifier>(nParts[nIndex++], out FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier))
                    throw new System.FormatException();
                if (eDeviceIdentifier != m_eDeviceIdentifier)
                    throw new System.FormatException();

                // DeviceGroup
                if (!Enumx.ParseIntString<EDeviceGroup>(nParts[nIndex++], out EDeviceGroup eDeviceGroup))
                    throw new System.FormatException();
                if (eDeviceGroup != m_eDeviceGroup)
                    throw new System.FormatException();

                // Title
                if (!String.Equals(nParts[nIndex++], m_zDeviceTitle))
                    throw new System.FormatException();

                // Device name
                m_zDeviceName = Stringx.Left(nParts[nIndex++], DEVICE_NAME_LENGTH);

                // Device comment
                m_zDeviceComment = Stringx.Left(nParts[nIndex++], DEVICE_COMMENT_LENGTH);

                // Noisemap
                if (Int32.TryParse(nParts[nIndex++], out int nValue))
                    m_cNoisemap.OffsetX = nValue;
                else
                    throw new FormatException();
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.OffsetY = nValue;
                else
                    throw new FormatException();

                // Noise Generator
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.NoiseGenerator.Seed = nValue;
                else
                    throw new FormatException();
                if (Boolean.TryParse(nParts[nIndex++], out bool nBoolean))
                    m_cNoisemap.NoiseGenerator.DoReseed = nBoolean;
                else
                    throw new FormatException();
                if (Enumx.ParseIntString(nParts[nIndex++], out QUAMERA.HMES.Noise.Generator.Perlin.EType eType))
                    m_cNoisemap.NoiseGenerator.Type = eType;
                else
                    throw new FormatException();
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.NoiseGenerator.Size = nValue;
                else
                    throw new FormatException();
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.Layout = nValue;
                else
                    throw new FormatException();
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.NoiseGenerator.Detail = nValue;
                else
                    throw new FormatException();
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.NoiseGenerator.Roughness = nValue;
                else
                    throw new FormatException();
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.NoiseGenerator.Shape = nValue;
                else
                    throw new FormatException();
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.NoiseGenerator.Density = nValue;
                else
                    throw new FormatException();

                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.OutputGain = nValue;
                else
                    throw new FormatException();
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.OutputOffset = nValue;
                else
                    throw new FormatException();

                // Warp Generator
                if (Boolean.TryParse(nParts[nIndex++], out nBoolean))
                    m_cNoisemap.IsWarpEnable = nBoolean;
                else
                    throw new FormatException();
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.WarpSeed = nValue;
                else
                    throw new FormatException();
                if (Enumx.ParseIntString(nParts[nIndex++], out QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType eWarpType))
                    m_cNoisemap.WarpInterpolationType = eWarpType;
                else
                    throw new FormatException();
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.WarpFrequency = nValue;
                else
                    throw new FormatException();
                if (Int32.TryParse(nParts[nIndex++], out nValue))
                    m_cNoisemap.WarpGain = nValue;
                else
                    throw new FormatException();

                // Done
                ValidateProperties();
                return true;
            }
            catch
            {
                // Bad value - set defaults
                Default();
                return false;
            }
        }

        /// <summary>
        /// Clamps each numeric setting to its range and passes both enums through EnumValidate; the
        /// two booleans are not checked. For example, OutputGain 0 becomes 1, WarpFrequency 5000
        /// becomes 2000, and a negative Seed or WarpSeed becomes 0.
        /// </summary>
        private void ValidateProperties()
        {
            // Validate
            m_cNoisemap.OffsetX = Numberx.Clamp(m_cNoisemap.OffsetX, -999999, 999999);
            m_cNoisemap.OffsetY = Numberx.Clamp(m_cNoisemap.OffsetY, -999999, 999999);

            m_cNoisemap.NoiseGenerator.Seed = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Seed, 0, Int32.MaxValue);
            m_cNoisemap.NoiseGenerator.Type = QUAMERA.HMES.Noise.Generator.Perlin.EnumValidate(m_cNoisemap.NoiseGenerator.Type);
            // Allows a Size up to 10000, wider than the 5 to 2500 range that RandomizeProperties
            // draws from.
            m_cNoisemap.NoiseGenerator.Size = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Size, 5, 10000);
            m_cNoisemap.Layout = Numberx.Clamp(m_cNoisemap.Layout, 0, 1000);
            m_cNoisemap.NoiseGenerator.Detail = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Detail, 1, 16);
            m_cNoisemap.NoiseGenerator.Roughness = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Roughness, 1, 100);
            m_cNoisemap.NoiseGenerator.Shape = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Shape, 1, 19);
            m_cNoisemap.NoiseGenerator.Density = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Density, 100, 400);

            m_cNoisemap.OutputGain = Numberx.Clamp(m_cNoisemap.OutputGain, 1, 300);
            m_cNoisemap.OutputOffset = Numberx.Clamp(m_cNoisemap.OutputOffset, 0, 1000);

            m_cNoisemap.WarpSeed = Numberx.Clamp(m_cNoisemap.WarpSeed, 0, Int32.MaxValue);
            m_cNoisemap.WarpInterpolationType = QUAMERA.HMES.Noise.Generator.Warp.EnumValidate(m_cNoisemap.WarpInterpolationType);
            m_cNoisemap.WarpFrequency = Numberx.Clamp(m_cNoisemap.WarpFrequency, 1, 2000);
            m_cNoisemap.WarpGain = Numberx.Clamp(m_cNoisemap.WarpGain, 1, 100);
        }

        #endregion

    }
}
