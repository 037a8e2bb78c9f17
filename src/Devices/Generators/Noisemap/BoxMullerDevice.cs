/*
 * Wraps a BoxMuller noisemap generator as an editor device: it holds the generator's settings,
 * runs it into a Datamap, and stores those settings in three forms. The forms are a fixed-layout
 * binary block (ReadBlock/WriteBlock), a standalone noisemap file that puts a header and footer
 * around that block (LoadFile/SaveFile), and a comma-separated properties string. ReadBlock and
 * ParsePropertiesString both finish with ValidateProperties, which pulls every loaded setting back
 * into its allowed range. A second BoxMuller instance serves as a hold buffer for CopyToHold and
 * SwapWithHold. The constructor sets the identity fields before calling Default, and
 * ParsePropertiesString checks incoming strings against those same identifier, group and title
 * values.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using QUAMERA.HMES.Editor.Viewport;
using static QUAMERA.HMES.Modifier.Smooth;
using QUAMERA.HMES.Noise.Noisemap;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.DeviceExecute;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{
    /// <summary>
    /// Adds the BoxMuller-specific settings, file block layout and properties-string layout to the
    /// base noisemap device; identity, datamap, stopwatch and hold-buffer marker fields come from
    /// the base class.
    /// </summary>
    internal class BoxMullerDevice : BNoisemapDevice
    {
        //************************************************************
        /* Constants ****************************************/

        private const string FILE_BLOCK_NAME = "DevicesGeneratorsNoisemapBoxMuller";
        /// <summary>
        /// Written by WriteBlock and compared by ReadBlock, so a block saved under any other
        /// version value is skipped on load and the current settings are left untouched.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;                           // Version 1.0.0.0 (Major.Minor.Maintenance.Build)
        /// <summary>
        /// The same value is passed to the start-field writer and reader and given to the base as
        /// the block size, so any change to the payload layout in ReadBlock/WriteBlock must be
        /// matched here.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 160;                                     // Bytes
        /// <summary>
        /// Fixed width used for both the name and the comment on both the read and write side; the
        /// two sides must agree or every following field is read out of position.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 32;                         // Characters
        /// <summary>
        /// Zero, so the padding read and write consume no bytes; it keeps the layout in step if
        /// padding is added later.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0;                                     // Bytes


        /* Properties Constants *****************************/

        private const int PROPERTIES_COUNT = 8;                                       // Number of properties


        //************************************************************
        /* Member Variables *********************************/

        private BoxMuller m_cNoisemap = new BoxMuller();
        /// <summary>
        /// Snapshot of the generator settings, filled by CopyToHold and exchanged with the live
        /// settings by SwapWithHold.
        /// </summary>
        private BoxMuller m_cNoisemapHold = new BoxMuller();



        //************************************************************
        /* Constructor & Destructor *************************/

        /// <summary>
        /// Initializes a new instance of the BoxMullerDevice class.
        /// </summary>
        public BoxMullerDevice()
        {
            // Initialize the device info
            m_eDeviceType = DeviceManager.EDeviceType.GeneratorNoisemapBoxMuller;
            m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceGeneratorNoisemapBoxMuller;
            m_eDeviceGroup = EDeviceGroup.Noisemap;
            m_zDeviceTitle = Resources.zDevices_Generators_Noisemap_BoxMullerDevice_Title;
            m_zDeviceName = Resources.zDevices_Generators_Noisemap_BoxMullerDevice_Name;
            // The comment starts out with the title text, and ReadBlock or ParsePropertiesString
            // can replace it later.
            m_zDeviceComment = Resources.zDevices_Generators_Noisemap_BoxMullerDevice_Title;
            // Hands the block size to the base class, so code working through the base type sees
            // the same size that ReadBlock checks.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;


            // Initialize settings to defaults
            Default();
        }



        //************************************************************
        /* Properties ***************************************/

        public static string FileBlockName { get => FILE_BLOCK_NAME; }

        /// <summary>
        /// Static, so the block size can be read without creating a device.
        /// </summary>
        public static long FileBlockSize { get => FILE_BLOCK_SIZE; }

        public static uint FileBlockVersion { get => FILE_BLOCK_VERSION; }

        /// <summary>
        /// Gives callers such as Copy access to the live generator settings, not the hold buffer.
        /// </summary>
        public BoxMuller Noisemap { get => m_cNoisemap; }



        //************************************************************
        /* Public Methods ***********************************/

        #region General

        public override void Default()
        {
            // Clears any elapsed time left over from an earlier Execute, so a reset device reports
            // no run time.
            m_swStopwatch.Reset();

            // Only the generator settings and the stopwatch are reset here; identity fields, name
            // and comment keep their values.
            m_cNoisemap.Default();
        }

        /// <summary>
        /// Opens a modal editor form bound to this device and the viewport; returns true only when
        /// the dialog closes with OK.
        /// </summary>
        public override bool Edit( xUCViewportControl cViewportControl )
        {
            using (xformNoisemapBoxMuller cForm = new xformNoisemapBoxMuller())
            {
                cForm.dlgDeviceGeneratorNoisemapBoxMuller = this;
                cForm.dlgEditorViewportControl = cViewportControl;

                if (cForm.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Times only the Generate call and passes its result through unchanged; the stopwatch is
        /// left stopped with this run's elapsed time.
        /// </summary>
        public override bool Execute(Datamap cDatamapOutput, System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            bool bResult;

            // Reset followed by Start, so the measured time covers this run alone and does not add
            // to an earlier one.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Execute the device
            bResult = m_cNoisemap.Generate(cDatamapOutput, cBackgroundWorker);

            m_swStopwatch.Stop();

            return bResult;
        }

        /// <summary>
        /// Reads the fields in exactly the order WriteBlock writes them: start fields, name and
        /// version, name and comment, eight Int32 settings, padding, end fields; any change on one
        /// side must be mirrored on the other.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Check the data block fields
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                EventLog.DataLog.Write(
                    EventLog.DataLog.EEventLevel.Debug,
                    EventLog.DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

                // Returns before any field is read, so all current settings stay as they were.
                return;
            }

            if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                EventLog.DataLog.Write(
                    EventLog.DataLog.EEventLevel.Debug,
                    EventLog.DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

                // A name or version mismatch also leaves all settings unchanged and skips
                // ValidateProperties.
                return;
            }


            // Read the data block
            m_zDeviceName = Binary.ReadString(binaryReader, (int)FILE_BLOCK_PROPERTIES_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, (int)FILE_BLOCK_PROPERTIES_LENGTH);

            // Values are taken as raw Int32s with no range check; out-of-range numbers are
            // corrected by ValidateProperties at the end of the method.
            m_cNoisemap.NoiseGenerator.Seed = binaryReader.ReadInt32();
            m_cNoisemap.NoisemapSize = binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.StandardDeviation = binaryReader.ReadInt32();
            // The two output values come from Int32 fields, so they always arrive as whole
            // numbers, for example 12 becomes 12.0.
            m_cNoisemap.OutputRange = binaryReader.ReadInt32();
            m_cNoisemap.OutputOffset = binaryReader.ReadInt32();
            // The integer is cast straight to the enum, so any number is accepted here;
            // ValidateProperties later moves values below zero or above Radial back into range.
            m_cNoisemap.SmoothStyle = (ESmoothStyle)binaryReader.ReadInt32();
            m_cNoisemap.SmoothStrength = binaryReader.ReadInt32();
            m_cNoisemap.SmoothSize = (ESmoothSize)binaryReader.ReadInt32();

            // Reads zero bytes while the padding constant is zero.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);


            // Check the data block fields
            if(!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
                // A bad end marker is only logged; the values already read are kept and still go
                // through validation below.
                EventLog.DataLog.Write(
                    EventLog.DataLog.EEventLevel.Debug,
                    EventLog.DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }


            // Validate the data block properties
            ValidateProperties();
        }

        /// <summary>
        /// Write order must match ReadBlock field for field; the total is checked against
        /// FILE_BLOCK_SIZE when read back.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, (int)FILE_BLOCK_PROPERTIES_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, (int)FILE_BLOCK_PROPERTIES_LENGTH);

            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Seed);
            binaryWriter.Write(m_cNoisemap.NoisemapSize);
            binaryWriter.Write(m_cNoisemap.NoiseGenerator.StandardDeviation);
            // The (int) cast truncates, so an output range of 12.7 is stored as 12 and reads back
            // as 12.0.
            binaryWriter.Write((int)m_cNoisemap.OutputRange);
            binaryWriter.Write((int)m_cNoisemap.OutputOffset);
            binaryWriter.Write((int)m_cNoisemap.SmoothStyle);
            binaryWriter.Write(m_cNoisemap.SmoothStrength);
            // Enums are stored as their Int32 values, so reordering ESmoothStyle or ESmoothSize
            // changes how existing files are read.
            binaryWriter.Write((int)m_cNoisemap.SmoothSize);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);


            // Closes the block with the end fields that ReadBlock checks.
            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Copies the live settings into the hold buffer and marks the hold state as BufferA.
        /// </summary>
        public override void CopyToHold()
        {
            m_cNoisemapHold.Copy(m_cNoisemap);
            m_eHoldBuffer = EHoldBuffer.BufferA;
        }

        /// <summary>
        /// Exchanges live and held settings through a temporary copy; overwriting either side
        /// directly would lose one set.
        /// </summary>
        public override void SwapWithHold()
        {
            BoxMuller cTempNoisemap = new BoxMuller();

            cTempNoisemap.Copy(m_cNoisemap);
            m_cNoisemap.Copy(m_cNoisemapHold);
            m_cNoisemapHold.Copy(cTempNoisemap);

            // Toggles the marker between A and B on each swap; any other marker value is left as
            // it is.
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
        /// Asks for a file, checks the noisemap header, then reads the block; a cancelled dialog
        /// returns true, so cancelling is not reported as a failure.
        /// </summary>
        public override bool LoadFile()
        {
            bool bResult;
            string zFilespec;
            FileStream? cFileStream = null;
            BinaryReader cBinaryReader;

            zFilespec = FileDialogx.GetNoisemapOpenFilespec(FileFilter.FilterTSnoisemapBoxMullerOpen);
            if (string.IsNullOrEmpty(zFilespec))
            {
                // An empty path means the dialog was dismissed; no file is touched and the
                // settings are unchanged.
                return true;
            }

            try
            {
                // Open the file
                cFileStream = System.IO.File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (cBinaryReader = new BinaryReader(cFileStream, System.Text.Encoding.ASCII))
                {
                    // From here the reader owns the stream and disposes it when the using block
                    // ends; clearing the local stops the finally block from disposing it again,
                    // while a failure before this line still lets the finally block close the
                    // stream.
                    cFileStream = null;

                    // Read and check the TSnoisemap header
                    if (FileFormats.Hmes.Common.ReadNoisemapHeader(cBinaryReader))
                    {
                        // Read the block
                        ReadBlock(cBinaryReader);
                        // True whenever the header passes, even if ReadBlock skipped the block
                        // because of its size or version; that case is only written to the debug
                        // log.
                        bResult = true;
                    }
                    else
                    {
                        bResult = false;
                    }
                }

                if (!bResult)
                {
                    // Reached only on a bad header; the path is not stored and false is returned.
                    DevExpressx.MessageBoxx.Exclamation(Resources.zDevices_Generators_Noisemap_LoadFileInvalid);
                }
                else
                {
                    // The path is stored only after a successful read, so a failed load keeps the
                    // previous file path.
                    NoisemapFilespec = zFilespec;
                    DataLog.Write(
                        DataLog.EEventLevel.Information,
                        DataLog.EEventID.Information_General,
                        System.Reflection.MethodBase.GetCurrentMethod(),
                        Resources.zDevices_Generators_Noisemap_BoxMuller_LoadFile_EventLog);
                }

                return bResult;
            }
            catch (System.Exception ex)
            {
                // Any exception from opening or reading is reported to the user and turns into
                // false; settings read before the exception stay in place.
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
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
        /// Asks for a target path, backs up any existing file, then writes header, block and
        /// footer; a cancelled dialog returns true and a failed backup returns false before the
        /// file is opened.
        /// </summary>
        public override bool SaveFile()
        {
            string zFilespec;
            FileStream? cFileStream = null;
            BinaryWriter cBinaryWriter;

            zFilespec = FileDialogx.GetNoisemapSaveFilespec(FileFilter.FilterTSnoisemapBoxMullerSave, NoisemapFileName);
            if (string.IsNullOrEmpty(zFilespec))
            {
                return true;
            }

            // Create a backup file of the existing file if required
            if (!Filex.CreateFileBackup(zFilespec))
            {
                // Stops before FileMode.Create, which would otherwise overwrite the existing file
                // without a backup.
                return false;
            }


            try
            {
                // Open the file, create a binary writer
                cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (cBinaryWriter = new BinaryWriter(cFileStream, System.Text.Encoding.ASCII))
                {
                    // Same ownership handover as in LoadFile: the writer disposes the stream, and
                    // the finally block only closes it if the writer was never created.
                    cFileStream = null;

                    // Write the header
                    FileFormats.Hmes.Common.WriteNoisemapHeader(cBinaryWriter);

                    // Write the block
                    WriteBlock(cBinaryWriter);

                    // Write the footer
                    FileFormats.Hmes.Common.WriteNoisemapFooter(cBinaryWriter);
                }

                // The path is stored only after the whole file has been written without an
                // exception.
                NoisemapFilespec = zFilespec;
                DataLog.Write(
                    DataLog.EEventLevel.Information,
                    DataLog.EEventID.Information_General,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Stringx.JoinWithSpace(Resources.zDevices_Generators_Noisemap_BoxMuller_SaveFile_EventLog, zFilespec));

                return true;
            }
            catch (System.Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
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
        /// Fills the generator with random settings drawn from fixed ranges; SmoothStyle is not
        /// changed, and no validation follows, so these ranges decide the results on their own.
        /// </summary>
        public override void RandomizeProperties()
        {
            RandomNumber cRandomNumber = new RandomNumber();

            m_cNoisemap.NoiseGenerator.Seed = cRandomNumber.GetNumber(0, int.MaxValue);
            // Capped at 1024, below the 4096 maximum that ValidateProperties allows.
            m_cNoisemap.NoisemapSize = cRandomNumber.GetNumber(2, 1024);
            m_cNoisemap.NoiseGenerator.StandardDeviation = cRandomNumber.GetNumber(1, 100);
            m_cNoisemap.OutputRange = cRandomNumber.GetNumber(0.0, 100.0);
            m_cNoisemap.OutputOffset = cRandomNumber.GetNumber(0.0, 100.0);
            m_cNoisemap.SmoothStrength = cRandomNumber.GetNumber(0, 100);
            // The random integer is cast to ESmoothSize, so the drawn range must stay within the
            // enum's defined values.
            m_cNoisemap.SmoothSize = (ESmoothSize)cRandomNumber.GetNumber(0, 9);
        }

        #endregion

        #region Macro

        /// <summary>
        /// Copies the source's datamap reference and its generator settings; the device name and
        /// comment are not copied.
        /// </summary>
        public void Copy(BoxMullerDevice cSource)
        {
            // This method copies all data except the device type info
            m_cDatamap = cSource.Datamap;

            m_cNoisemap.Copy(cSource.Noisemap);
        }

        /// <summary>
        /// Assigns all eight settings directly without calling ValidateProperties; the integer
        /// output range and offset are stored as whole numbers.
        /// </summary>
        public void SetProperties(
            int iSeed,
            int iNoisemapSize,
            int iStandardDeviation,
            int iOutputRange,
            int iOutputOffset,
            ESmoothStyle eSmoothStyle,
            int iSmoothStrength,
            ESmoothSize eSmoothSize)
        {
            m_cNoisemap.NoiseGenerator.Seed = iSeed;
            m_cNoisemap.NoisemapSize = iNoisemapSize;
            m_cNoisemap.NoiseGenerator.StandardDeviation = iStandardDeviation;
            m_cNoisemap.OutputRange = iOutputRange;
            m_cNoisemap.OutputOffset = iOutputOffset;
            m_cNoisemap.SmoothStyle = eSmoothStyle;
            m_cNoisemap.SmoothStrength = iSmoothStrength;
            m_cNoisemap.SmoothSize = eSmoothSize;
        }

        #endregion


        //************************************************************
        /* Private Methods ***********************************/

        protected override string CreatePropertiesString()
        {
            // Builds 13 comma-separated fields in the order ParsePropertiesString expects:
            // identifier, group, title, name, comment, then the eight settings; any exception
            // yields an empty string, which the parser rejects because it splits into one field.
            try
            {
                System.Text.StringBuilder zResult = new System.Text.StringBuilder();

                // Convert the properties to a formatted string
                zResult.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                zResult.Append(",");

                zResult.Append(Enumx.ToIntToString(m_eDeviceGroup));
                zResult.Append(",");

                zResult.Append(m_zDeviceTitle);
                zResult.Append(",");

                // Commas inside the name and comment become semicolons so they cannot add extra
                // fields; a null name appends nothing and leaves an empty field.
                zResult.Append(m_zDeviceName?.Replace(',', ';'));
                zResult.Append(",");

                zResult.Append(m_zDeviceComment?.Replace(',', ';'));
                zResult.Append(",");

                zResult.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Seed));
                zResult.Append(",");

                zResult.Append(Convert.ToString(m_cNoisemap.NoisemapSize));
                zResult.Append(",");

                zResult.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.StandardDeviation));
                zResult.Append(",");

                // Invariant culture always writes a '.' decimal point, for example 12.5, which
                // matches the invariant parse in ParsePropertiesString on any system locale.
                zResult.Append(Convert.ToString(m_cNoisemap.OutputRange, CultureInfo.InvariantCulture));
                zResult.Append(",");

                zResult.Append(Convert.ToString(m_cNoisemap.OutputOffset, CultureInfo.InvariantCulture));
                zResult.Append(",");

                zResult.Append(Enumx.ToIntToString(m_cNoisemap.SmoothStyle));
                zResult.Append(",");

                zResult.Append(Convert.ToString(m_cNoisemap.SmoothStrength));
                zResult.Append(",");

                zResult.Append(Enumx.ToIntToString(m_cNoisemap.SmoothSize));

                return zResult.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Parses a string made by CreatePropertiesString; the first three fields must match this
        /// device's identifier, group and title, otherwise the string is rejected.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iCount = 0;

                int iTempInt;
                double dTempDouble;
                FileFormats.Hmes.TSworld.EBlockIdentifier eTempBlockIdentifier;
                EDeviceGroup eTempDeviceGroup;
                ESmoothStyle eTempSmoothStyle;
                ESmoothSize eTempSmoothSize;


                // Split and count the properties
                string[] tProperties = zProperties.Split(',');
                // The string holds the device identifier, group, title, name and comment ahead of
                // the PROPERTIES_COUNT settings, so 8 + 5 = 13 comma-separated fields are
                // expected.
                if (tProperties.Length != (PROPERTIES_COUNT + 5))
                {
                    // A wrong field count is rejected before any field is applied.
                    throw new FormatException();
                }


                // Convert the properties from the formatted string
                if (Enumx.ParseIntString<FileFormats.Hmes.TSworld.EBlockIdentifier>(tProperties[iCount++], out eTempBlockIdentifier))
                {
                    if (eTempBlockIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString<EDeviceGroup>(tProperties[iCount++], out eTempDeviceGroup))
                {
                    if (eTempDeviceGroup != m_eDeviceGroup)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                // Exact, case-sensitive comparison with this device's title.
                if (!string.Equals(tProperties[iCount++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                // Name and comment are assigned before the numeric fields are checked, so a later
                // failure leaves them changed even though Default resets the generator.
                m_zDeviceName = tProperties[iCount++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = tProperties[iCount++].Left(DEVICE_COMMENT_LENGTH);

                if (int.TryParse(tProperties[iCount++], out iTempInt))
                {
                    m_cNoisemap.NoiseGenerator.Seed = iTempInt;
                }
                else
                {
                    throw new FormatException();
                }

                if (int.TryParse(tProperties[iCount++], out iTempInt))
                {
                    m_cNoisemap.NoisemapSize = iTempInt;
                }
                else
                {
                    throw new FormatException();
                }

                if (int.TryParse(tProperties[iCount++], out iTempInt))
                {
                    m_cNoisemap.NoiseGenerator.StandardDeviation = iTempInt;
                }
                else
                {
                    throw new FormatException();
                }

                // Invariant culture matches the writer, so "12.5" parses the same way on any
                // locale.
                if (double.TryParse(tProperties[iCount++], NumberStyles.Float, CultureInfo.InvariantCulture, out dTempDouble))
                {
                    m_cNoisemap.OutputRange = dTempDouble;
                }
                else
                {
                    throw new FormatException();
                }

                if (double.TryParse(tProperties[iCount++], NumberStyles.Float, CultureInfo.InvariantCulture, out dTempDouble))
                {
                    m_cNoisemap.OutputOffset = dTempDouble;
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString<ESmoothStyle>(tProperties[iCount++], out eTempSmoothStyle))
                {
                    m_cNoisemap.SmoothStyle = eTempSmoothStyle;
                }
                else
                {
                    throw new FormatException();
                }

                if (int.TryParse(tProperties[iCount++], out iTempInt))
                {
                    m_cNoisemap.SmoothStrength = iTempInt;
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString<ESmoothSize>(tProperties[iCount++], out eTempSmoothSize))
                {
                    m_cNoisemap.SmoothSize = eTempSmoothSize;
                }
                else
                {
                    throw new FormatException();
                }


                // Validate the device properties
                ValidateProperties();

                // Returns true only after all 13 fields have parsed and the settings have been
                // clamped.
                return true;
            }
            catch
            {
                // On any failure the generator returns to its defaults instead of keeping a
                // half-applied set of values.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Clamps every setting into its allowed range, for example NoisemapSize 5000 becomes 4096,
        /// 1 becomes 2, and a seed of -5 becomes 0.
        /// </summary>
        private void ValidateProperties()
        {
            m_cNoisemap.NoiseGenerator.Seed = m_cNoisemap.NoiseGenerator.Seed.Clamp(0, int.MaxValue);
            m_cNoisemap.NoisemapSize = m_cNoisemap.NoisemapSize.Clamp(2, 4096);

            m_cNoisemap.NoiseGenerator.StandardDeviation = m_cNoisemap.NoiseGenerator.StandardDeviation.Clamp(1, 100);
            m_cNoisemap.OutputRange = m_cNoisemap.OutputRange.Clamp(0.0, 100.0);
            m_cNoisemap.OutputOffset = m_cNoisemap.OutputOffset.Clamp(0.0, 100.0);

            // Out-of-range enum values snap to the nearest end: below zero becomes Average and
            // above Radial becomes Radial, which assumes the first and last members have those
            // values.
            if (m_cNoisemap.SmoothStyle < 0)
            {
                m_cNoisemap.SmoothStyle = ESmoothStyle.Average;
            }
            else if (m_cNoisemap.SmoothStyle > ESmoothStyle.Radial)
            {
                m_cNoisemap.SmoothStyle = ESmoothStyle.Radial;
            }

            // Strength is kept within 0 to 100, the same range RandomizeProperties uses.
            m_cNoisemap.SmoothStrength = m_cNoisemap.SmoothStrength.Clamp(0, 100);

            // Same end-snapping for the smoothing size: below zero becomes Size3x3 and above
            // Size21x21 becomes Size21x21.
            if (m_cNoisemap.SmoothSize < 0)
            {
                m_cNoisemap.SmoothSize = ESmoothSize.Size3x3;
            }
            else if (m_cNoisemap.SmoothSize > ESmoothSize.Size21x21)
            {
                m_cNoisemap.SmoothSize = ESmoothSize.Size21x21;
            }
        }
    }
}
