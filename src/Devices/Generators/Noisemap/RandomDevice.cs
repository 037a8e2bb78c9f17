/*
 * Wraps a Random noisemap generator as an editor device that fills an output Datamap when executed
 * and times each run. Its settings persist three ways: as a fixed-size binary block
 * (ReadBlock/WriteBlock), as a standalone noisemap file that places that block between a header
 * and footer (LoadFile/SaveFile), and as a comma-separated properties string
 * (CreatePropertiesString/ParsePropertiesString). Values read from a block or a string pass
 * through ValidateProperties, which clamps them into range. A second Random instance acts as a
 * hold buffer, so CopyToHold and SwapWithHold can keep and exchange an alternate set of settings.
 */
using static QUAMERA.HMES.Datamap;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using static QUAMERA.HMES.Modifier.Smooth;
using QUAMERA.HMES.Noise.Noisemap;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Random = QUAMERA.HMES.Noise.Noisemap.Random;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
    internal class RandomDevice : BNoisemapDevice
    {
        private const string FILE_BLOCK_NAME = "DevicesGeneratorsNoisemapRandom";
        private const uint FILE_BLOCK_VERSION = 0x01000000; // 16,777,216
        private const long FILE_BLOCK_SIZE = 160;
        /// <summary>
        /// The seven settings each go into the block as one Int32, so they take 7 × 4 = 28 bytes.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 28;
        /// <summary>
        /// Bytes skipped on read and written on write after the seven settings; ReadBlock and
        /// WriteBlock must use the same count, or the end fields will not line up.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 4;
        private const int PROPERTIES_COUNT = 7;

        /// <summary>
        /// The live settings that Execute, WriteBlock, CreatePropertiesString and the Noisemap
        /// property all work on.
        /// </summary>
        private Random m_cNoisemap = new Random();
        /// <summary>
        /// Holds the alternate settings; only CopyToHold and SwapWithHold touch it.
        /// </summary>
        private Random m_cNoisemapHold = new Random();

        public RandomDevice()
        {
            m_eDeviceType = QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapRandom;
            m_eDeviceIdentifier = QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceGeneratorNoisemapRandom;
            m_eDeviceGroup = EDeviceGroup.Noisemap;
            m_zDeviceTitle = Resources.zDevices_Generators_Noisemap_RandomDevice_Title;
            m_zDeviceName = Resources.zDevices_Generators_Noisemap_RandomDevice_Name;
            // The comment starts out as the title resource, the same text as the title.
            m_zDeviceComment = Resources.zDevices_Generators_Noisemap_RandomDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // Called last, so the identity fields above are already set when the noisemap and
            // stopwatch are reset.
            Default();
        }
        #region Public Properties.
        public static string FileBlockName => FILE_BLOCK_NAME;
        public static long FileBlockSize => FILE_BLOCK_SIZE;
        public static uint FileBlockVersion => FILE_BLOCK_VERSION;
        public Random Noisemap => m_cNoisemap;
        #endregion
        #region Public Methods.
        public override void Default()
        {
            m_swStopwatch.Reset();
            m_cNoisemap.Default();
        }

        /// <summary>
        /// Opens the editing dialog with this device and the viewport attached, and returns true
        /// only when the user closes it with OK.
        /// </summary>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            using (xformNoisemapRandom xform = new xformNoisemapRandom())
            {
                xform.dlgDeviceGeneratorNoisemapRandom = this;
                xform.dlgEditorViewportControl = cViewportControl;
                if (xform.ShowDialog() == DialogResult.OK) { return true; }
                return false;
            }
        }

        /// <summary>
        /// Resetting before starting makes the stopwatch measure only this run. It is stopped
        /// whether Generate returns true or false, and that result is passed on unchanged.
        /// </summary>
        public override bool Execute(Datamap cDatamapOutput, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            bool bResult = m_cNoisemap.Generate(cDatamapOutput, cBackgroundWorker);
            m_swStopwatch.Stop();
            return bResult;
        }

        /// <summary>
        /// Reads the fields in the order WriteBlock writes them. A bad size, name or version
        /// returns early with the current settings untouched. A bad end marker is only logged, and
        /// the settings just read are kept and clamped.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                            DataLog.EEventID.Debug_FileBlock,
                            MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                            DataLog.EEventID.Debug_FileBlock,
                            MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            m_cNoisemap.NoiseGenerator.Seed = binaryReader.ReadInt32();
            // OutputRange and OutputOffset are stored as whole numbers in the block, so they come
            // back with no fractional part.
            m_cNoisemap.NoisemapSize = binaryReader.ReadInt32();
            m_cNoisemap.OutputRange = binaryReader.ReadInt32();
            m_cNoisemap.OutputOffset = binaryReader.ReadInt32();
            // The enum values are cast straight from the stored integer; ValidateProperties below
            // brings any out-of-range value back inside the defined bounds.
            m_cNoisemap.SmoothStyle = (ESmoothStyle)binaryReader.ReadInt32();
            m_cNoisemap.SmoothStrength = binaryReader.ReadInt32();
            m_cNoisemap.SmoothSize = (ESmoothSize)binaryReader.ReadInt32();
            _ = binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug,
                            DataLog.EEventID.Debug_FileBlock,
                            MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Runs even after an end-marker error, so values read from a damaged block still end
            // up inside their allowed ranges.
            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Seed);
            binaryWriter.Write(m_cNoisemap.NoisemapSize);
            // The cast drops any fraction: an OutputRange of 42.7 is written as 42. The properties
            // string keeps the fraction instead.
            binaryWriter.Write((int)m_cNoisemap.OutputRange);
            binaryWriter.Write((int)m_cNoisemap.OutputOffset);
            binaryWriter.Write((int)m_cNoisemap.SmoothStyle);
            binaryWriter.Write(m_cNoisemap.SmoothStrength);
            binaryWriter.Write((int)m_cNoisemap.SmoothSize);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Copies the live settings into the hold instance and marks BufferA as the current state.
        /// </summary>
        public override void CopyToHold()
        {
            m_cNoisemapHold.Copy(m_cNoisemap);
            m_eHoldBuffer = EHoldBuffer.BufferA;
        }

        /// <summary>
        /// Exchanges live and hold settings through a temporary copy, because Copy overwrites its
        /// target and a direct two-way copy would lose one set.
        /// </summary>
        public override void SwapWithHold()
        {
            Random cTemp = new Random();

            cTemp.Copy(m_cNoisemap);
            m_cNoisemap.Copy(m_cNoisemapHold);
            m_cNoisemapHold.Copy(cTemp);

            // Flips between BufferA and BufferB; any other hold state is left as it is.
            if (m_eHoldBuffer == EHoldBuffer.BufferA) { m_eHoldBuffer = EHoldBuffer.BufferB; }
            else if (m_eHoldBuffer == EHoldBuffer.BufferB) { m_eHoldBuffer = EHoldBuffer.BufferA; }
        }

        /// <summary>
        /// Returns true when the user cancels the dialog (empty filespec), true after a successful
        /// read, and false when the header is invalid or an exception is caught.
        /// </summary>
        public override bool LoadFile()
        {
            string zFilespec = FileDialogx.GetNoisemapOpenFilespec(FileFilter.FilterTSnoisemapRandomOpen);
            if (string.IsNullOrEmpty(zFilespec)) { return true; }

            FileStream? fileStream = null;
            try
            {
                fileStream = System.IO.File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                bool bResult;
                using (BinaryReader binaryReader = new BinaryReader(fileStream, Encoding.ASCII))
                {
                    // The reader now owns the stream and disposes it at the end of the using
                    // block. Nulling the local keeps the finally block from disposing it a second
                    // time. If the reader constructor throws, the stream is still referenced and
                    // finally disposes it.
                    fileStream = null;

                    // The block is read only when the noisemap header is accepted. ReadBlock
                    // itself logs and returns if its own checks fail, so bResult can be true even
                    // when no settings were loaded.
                    if (FileFormats.Hmes.Common.ReadNoisemapHeader(binaryReader))
                    {
                        ReadBlock(binaryReader);
                        bResult = true;
                    }
                    else
                    {
                        bResult = false;
                    }
                }

                if (!bResult)
                {
                    MessageBoxx.Exclamation(Resources.zDevices_Generators_Noisemap_LoadFileInvalid);
                }
                else
                {
                    // The filespec is recorded only after a valid header has been read.
                    NoisemapFilespec = zFilespec;

                    DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General,
                                  MethodBase.GetCurrentMethod(), Resources.zDevices_Generators_Noisemap_Random_LoadFile_EventLog);
                }

                return bResult;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                ErrorManager.ShowErrorMsgbox();
                return false;
            }
            finally
            {
                fileStream?.Dispose();
            }
        }

        /// <summary>
        /// Returns true on cancel and on success. It returns false, without writing, if the backup
        /// of an existing file cannot be made.
        /// </summary>
        public override bool SaveFile()
        {
            string zFilespec = FileDialogx.GetNoisemapSaveFilespec(FileFilter.FilterTSnoisemapRandomSave, NoisemapFileName);
            if (string.IsNullOrEmpty(zFilespec)) { return true; }
            if (!Filex.CreateFileBackup(zFilespec)) { return false; }

            FileStream? fileStream = null;
            try
            {
                // FileMode.Create truncates an existing file, which is why the backup above is
                // made first.
                fileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (BinaryWriter binaryWriter = new BinaryWriter(fileStream, Encoding.ASCII))
                {
                    // Handed to the writer's using block for disposal, the same way as in
                    // LoadFile.
                    fileStream = null;
                    // Header, block and footer are written in the order that LoadFile reads back
                    // with ReadNoisemapHeader followed by ReadBlock.
                    FileFormats.Hmes.Common.WriteNoisemapHeader(binaryWriter);
                    WriteBlock(binaryWriter);
                    FileFormats.Hmes.Common.WriteNoisemapFooter(binaryWriter);
                }

                NoisemapFilespec = zFilespec;

                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General,
                              MethodBase.GetCurrentMethod(), Resources.zDevices_Generators_Noisemap_Random_SaveFile_EventLog.JoinWithSpace(zFilespec));
                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
                ErrorManager.ShowErrorMsgbox();
                return false;
            }
            finally
            {
                fileStream?.Dispose();
            }
        }

        /// <summary>
        /// SmoothStyle is not randomized. NoisemapSize is drawn from 2 to 1024, a narrower range
        /// than the 2 to 4096 that ValidateProperties allows.
        /// </summary>
        public override void RandomizeProperties()
        {
            RandomNumber cRandomNumber = new RandomNumber();

            m_cNoisemap.NoiseGenerator.Seed = cRandomNumber.GetNumber(0, int.MaxValue);
            m_cNoisemap.NoisemapSize = cRandomNumber.GetNumber(2, 1024);
            m_cNoisemap.OutputRange = cRandomNumber.GetNumber(0d, 100d);
            m_cNoisemap.OutputOffset = cRandomNumber.GetNumber(0d, 100d);
            m_cNoisemap.SmoothStrength = cRandomNumber.GetNumber(0, 100);
            m_cNoisemap.SmoothSize = (ESmoothSize)cRandomNumber.GetNumber(0, 9);
        }
        #endregion
        #region Public Methods.
        /// <summary>
        /// Takes the source's Datamap property and copies its noisemap settings through
        /// Random.Copy. The hold buffer is left alone.
        /// </summary>
        public void Copy(RandomDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cNoisemap.Copy(cSource.Noisemap);
        }

        /// <summary>
        /// Sets the same seven values that the block and the properties string carry. No clamping
        /// is applied here.
        /// </summary>
        public void SetProperties(int iSeed, int iNoisemapSize, int iOutputRange, int iOutputOffset, ESmoothStyle eSmoothStyle, int iSmoothStrength, ESmoothSize eSmoothSize)
        {
            m_cNoisemap.NoiseGenerator.Seed = iSeed;
            m_cNoisemap.NoisemapSize = iNoisemapSize;
            m_cNoisemap.OutputRange = iOutputRange;
            m_cNoisemap.OutputOffset = iOutputOffset;
            m_cNoisemap.SmoothStyle = eSmoothStyle;
            m_cNoisemap.SmoothStrength = iSmoothStrength;
            m_cNoisemap.SmoothSize = eSmoothSize;
        }
        #endregion
        #region Protected Methods.
        /// <summary>
        /// Builds twelve comma-separated fields: identifier, group, title, name, comment, then
        /// seed, size, range, offset, style, strength and smooth size. For example, seed 12345,
        /// size 256 and range 37.5 appear as "12345,256,37.5". Any exception gives an empty string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(((int)m_eDeviceIdentifier).ToString());
                sb.Append(",");
                sb.Append(((int)m_eDeviceGroup).ToString());
                sb.Append(",");
                sb.Append(m_zDeviceTitle);
                sb.Append(",");
                // Commas in the user-editable name and comment become semicolons, so splitting on
                // commas still gives exactly twelve fields. The substitution is not undone on
                // parsing.
                sb.Append(m_zDeviceName?.Replace(',', ';'));
                sb.Append(",");
                sb.Append(m_zDeviceComment?.Replace(',', ';'));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Seed));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.NoisemapSize));
                sb.Append(",");
                // Invariant culture always writes a period as the decimal separator, matching the
                // invariant parse in ParsePropertiesString on any system locale.
                sb.Append(Convert.ToString(m_cNoisemap.OutputRange, CultureInfo.InvariantCulture));
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.OutputOffset, CultureInfo.InvariantCulture));
                sb.Append(",");
                sb.Append(((int)m_cNoisemap.SmoothStyle).ToString());
                sb.Append(",");
                sb.Append(Convert.ToString(m_cNoisemap.SmoothStrength));
                sb.Append(",");
                sb.Append(((int)m_cNoisemap.SmoothSize).ToString());

                return sb.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads fields in the order CreatePropertiesString writes them. A field count other than
        /// twelve, a mismatched identifier, group or title, or any value that fails to parse
        /// throws. The catch then calls Default, so settings already assigned from an earlier field
        /// do not survive a failed parse. A null string also ends up there, through the exception
        /// thrown by Split.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int p = 0;
                TSworld.EBlockIdentifier eDeviceIdentifier;
                EDeviceGroup eDeviceGroup;
                int iValue;
                double dValue;
                ESmoothStyle eSmoothStyle;
                ESmoothSize eSmoothSize;
                string[] sa = zProperties.Split(',');
                if (sa.Length != 12) { throw new FormatException(); }
                // Only a string made for this same device type is accepted, which stops settings
                // from another device from being applied here.
                if (Enumx.ParseIntString<TSworld.EBlockIdentifier>(sa[p++], out eDeviceIdentifier)) { if (eDeviceIdentifier != m_eDeviceIdentifier) { throw new FormatException(); } } else { throw new FormatException(); }
                if (Enumx.ParseIntString<EDeviceGroup>(sa[p++], out eDeviceGroup)) { if (eDeviceGroup != m_eDeviceGroup) { throw new FormatException(); } } else { throw new FormatException(); }
                if (!string.Equals(sa[p++], m_zDeviceTitle)) { throw new FormatException(); }
                // Name and comment are cut to the same maximum lengths the binary block stores.
                m_zDeviceName = Stringx.Left(sa[p++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(sa[p++], DEVICE_COMMENT_LENGTH);
                if (int.TryParse(sa[p++], out iValue)) { m_cNoisemap.NoiseGenerator.Seed = iValue; } else { throw new FormatException(); }
                if (int.TryParse(sa[p++], out iValue)) { m_cNoisemap.NoisemapSize = iValue; } else { throw new FormatException(); }
                if (double.TryParse(sa[p++], NumberStyles.Float, CultureInfo.InvariantCulture, out dValue)) { m_cNoisemap.OutputRange = dValue; } else { throw new FormatException(); }
                if (double.TryParse(sa[p++], NumberStyles.Float, CultureInfo.InvariantCulture, out dValue)) { m_cNoisemap.OutputOffset = dValue; } else { throw new FormatException(); }
                if (Enumx.ParseIntString<ESmoothStyle>(sa[p++], out eSmoothStyle)) { m_cNoisemap.SmoothStyle = eSmoothStyle; } else { throw new FormatException(); }
                if (int.TryParse(sa[p++], out iValue)) { m_cNoisemap.SmoothStrength = iValue; } else { throw new FormatException(); }
                if (Enumx.ParseIntString<ESmoothSize>(sa[p++], out eSmoothSize)) { m_cNoisemap.SmoothSize = eSmoothSize; } else { throw new FormatException(); }

                // Parsed numbers can be out of range, for example a size of 5000, so they are
                // clamped before success is reported.
                ValidateProperties();

                return true;
            }
            catch
            {
                Default();
                return false;
            }
        }
        #endregion
        #region Private Methods.
        /// <summary>
        /// Clamps each setting. A negative seed becomes 0, a size of 1 becomes 2, a size of 5000
        /// becomes 4096, and range, offset and strength are held between 0 and 100.
        /// </summary>
        private void ValidateProperties()
        {
            m_cNoisemap.NoiseGenerator.Seed = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Seed, 0, int.MaxValue);

            m_cNoisemap.NoisemapSize = Numberx.Clamp(m_cNoisemap.NoisemapSize, 2, 4096);

            m_cNoisemap.OutputRange = Numberx.Clamp(m_cNoisemap.OutputRange, 0d, 100d);
            m_cNoisemap.OutputOffset = Numberx.Clamp(m_cNoisemap.OutputOffset, 0d, 100d);

            // The enums are bounded by their integer values, so a cast from a file or string that
            // falls outside Average..Radial snaps to the nearest end.
            if ((int)m_cNoisemap.SmoothStyle < (int)ESmoothStyle.Average) { m_cNoisemap.SmoothStyle = ESmoothStyle.Average; }
            if ((int)m_cNoisemap.SmoothStyle > (int)ESmoothStyle.Radial) { m_cNoisemap.SmoothStyle = ESmoothStyle.Radial; }

            m_cNoisemap.SmoothStrength = Numberx.Clamp(m_cNoisemap.SmoothStrength, 0, 100);

            // The same bounding applies to the smoothing size, between Size3x3 and Size21x21.
            if ((int)m_cNoisemap.SmoothSize < (int)ESmoothSize.Size3x3) { m_cNoisemap.SmoothSize = ESmoothSize.Size3x3; }
            if ((int)m_cNoisemap.SmoothSize > (int)ESmoothSize.Size21x21) { m_cNoisemap.SmoothSize = ESmoothSize.Size21x21; }
        }
        #endregion
    }
}
