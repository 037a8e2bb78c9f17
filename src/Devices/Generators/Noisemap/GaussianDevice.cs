/*
 * A device that wraps a Gaussian noisemap generator. It keeps an active copy of the settings and a
 * hold copy, and it can swap the two. Execute times one Generate call into the output Datamap. The
 * settings are saved and loaded in two ways: as a fixed-size binary block inside a noisemap file
 * (header, block, footer), and as a 13-field comma-separated string. Both ReadBlock and
 * ParsePropertiesString pass the values they read through ValidateProperties, so out-of-range
 * values from a file or a string are brought back into the allowed ranges. WriteBlock and
 * ReadBlock must handle the eight setting values in the same order.
 */
using System;
using System.ComponentModel;
using FileStream = System.IO.FileStream;
using FileMode = System.IO.FileMode;
using FileAccess = System.IO.FileAccess;
using FileShare = System.IO.FileShare;
using BinaryReader = System.IO.BinaryReader;
using BinaryWriter = System.IO.BinaryWriter;
using File = System.IO.File;
using StringBuilder = System.Text.StringBuilder;
using CultureInfo = System.Globalization.CultureInfo;
using NumberStyles = System.Globalization.NumberStyles;

using QUAMERA.HMES.Properties;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Noise.Noisemap;
using QUAMERA.HMES.Editor.Viewport;
using static QUAMERA.HMES.Modifier.Smooth;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{

    /******************************************************************************
    *                                                                             *
    *   HDev.Generator.Noisemap : GaussianDevice                                  *
    **//**
    *   Noisemap Gaussian device.
    *
    ******************************************************************************/
    internal class GaussianDevice : BNoisemapDevice
    {
        /// <summary>
        /// The block name and version are written by WriteBlock and checked on read. When
        /// ReadDataBlockNameVersionFields rejects a stored pair against these constants, ReadBlock
        /// logs and skips the block, leaving the current settings as they are.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesGeneratorsNoisemapGaussian";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// The total block size is passed to the start-field reader and writer, and the constructor
        /// also copies it into m_lFileBlockSizeInBytes. If fields are added to the block, this size
        /// must be changed to match.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 160;
        /// <summary>
        /// 32 bytes is eight four-byte integers, which matches the eight ReadInt32 calls in
        /// ReadBlock and the eight int writes in WriteBlock.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 32;
        /// <summary>
        /// With a padding length of 0, ReadBlock reads no padding bytes and WriteBlock writes none.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0;
        private const int PROPERTIES_COUNT = 8;

        /// <summary>
        /// The active settings. Execute, the file methods and the properties string all read or
        /// write this object.
        /// </summary>
        private Gaussian m_cNoisemap = new Gaussian();
        /// <summary>
        /// The hold buffer. CopyToHold fills it, and SwapWithHold exchanges it with the active
        /// settings, which allows a before/after comparison.
        /// </summary>
        private Gaussian m_cNoisemapHold = new Gaussian();


        /**************************************************************************
        *                                                                         *
        *   Constructor : GaussianDevice                                          *
        **//**
        *
        *   Creates a new instance of the GaussianDevice class.
        *
        **************************************************************************/
        public GaussianDevice()
        {
            // The type, identifier, group and title set here are the values that
            // ParsePropertiesString requires its first three fields to match. A string made by
            // another device type is therefore rejected.
            m_eDeviceType = DeviceManager.EDeviceType.GeneratorNoisemapGaussian;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorNoisemapGaussian;
            m_eDeviceGroup = EDeviceGroup.Noisemap;
            m_zDeviceTitle = Resources.zDevices_Generators_Noisemap_GaussianDevice_Title;
            m_zDeviceName = Resources.zDevices_Generators_Noisemap_GaussianDevice_Name;
            // The comment starts out as the same title resource as m_zDeviceTitle. It is replaced
            // only by ReadBlock or ParsePropertiesString.
            m_zDeviceComment = Resources.zDevices_Generators_Noisemap_GaussianDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // Default runs after the identity fields are set and resets only the stopwatch and the
            // noisemap. The name and comment assigned above stay as they are.
            Default();
        }


        /**************************************************************************
        *                                                                         *
        *   FileBlockName                                                         *
        **//**
        *
        *   FileBlock name of object.
        *
        **************************************************************************/
        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }


        /**************************************************************************
        *                                                                         *
        *   FileBlockSize                                                         *
        **//**
        *
        *   FileBlock size of the object.
        *
        **************************************************************************/
        public static long FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }


        /**************************************************************************
        *                                                                         *
        *   FileBlockVersion                                                      *
        **//**
        *
        *   FileBlock version of the object.
        *
        **************************************************************************/
        public static uint FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }


        /**************************************************************************
        *                                                                         *
        *   Noisemap                                                              *
        **//**
        *
        *   The Noisemap.
        *
        **************************************************************************/
        public Gaussian Noisemap
        {
            get { return m_cNoisemap; }
        }


        /**************************************************************************
        *                                                                         *
        *   Default                                                               *
        **//**
        *
        *   Reset to default.
        *
        **************************************************************************/
        public override void Default()
        {
            m_swStopwatch.Reset();

            // Neither the name, the comment nor the hold buffer is changed here.
            m_cNoisemap.Default();
        }


        /**************************************************************************
        *                                                                         *
        *   Edit                                                                  *
        **//**
        *
        *   Edit the settings.
        *
        *   ViewportControl        : The viewport to render into.
        *
        *   Return                 : True if ok, false if cancelled.
        *
        **************************************************************************/
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // The using block disposes the dialog whether it was closed with OK or cancelled. The
            // dialog gets this device and the viewport, so it works on the active settings
            // directly.
            using (xformNoisemapGaussian xEditor = new xformNoisemapGaussian())
            {
                xEditor.dlgDeviceGeneratorNoisemapGaussian = this;
                xEditor.dlgEditorViewportControl = cViewportControl;
                if (xEditor.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Only DialogResult.OK counts as accepted. Any other result falls through to
                    // false.
                    return true;
                }
            }
            return false;
        }


        /**************************************************************************
        *                                                                         *
        *   Execute                                                               *
        **//**
        *
        *   Execute the device.
        *
        *   DatamapOutput          : The output Datamap.
        *   BackgroundWorker       : The background worker thread.
        *
        *   Return                 : Outcome. True if successful.
        *
        **************************************************************************/
        public override bool Execute(Datamap cDatamapOutput, BackgroundWorker cBackgroundWorker)
        {
            // The stopwatch is reset before it is started, so it measures only this run's Generate
            // call and not time from earlier runs.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // The result of Generate is returned unchanged. This method adds only the timing
            // around the call.
            bool bResult = m_cNoisemap.Generate(cDatamapOutput, cBackgroundWorker);

            m_swStopwatch.Stop();

            return bResult;
        }


        /**************************************************************************
        *                                                                         *
        *   ReadBlock                                                             *
        **//**
        *
        *   Reads the object from file.
        *
        *   BinaryReader           : The BinaryReader to read from.
        *
        **************************************************************************/
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // If the start fields do not match FILE_BLOCK_SIZE, the method logs at debug level and
            // returns without reading any settings and without calling ValidateProperties.
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Read contents.
            m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // The eight values must be read in exactly the order WriteBlock writes them. Swapping
            // two lines here would put, for example, the seed into NoisemapSize without any error
            // being raised.
            m_cNoisemap.NoiseGenerator.Seed = binaryReader.ReadInt32();  
            m_cNoisemap.NoisemapSize = binaryReader.ReadInt32();
            m_cNoisemap.NoiseGenerator.StandardDeviation = binaryReader.ReadInt32();
            // OutputRange and OutputOffset are stored as whole numbers. A range of 42.7 is written
            // as 42 by the (int) cast in WriteBlock and reads back as 42.0.
            m_cNoisemap.OutputRange = binaryReader.ReadInt32();
            m_cNoisemap.OutputOffset = binaryReader.ReadInt32();
            m_cNoisemap.SmoothStyle = (ESmoothStyle)binaryReader.ReadInt32();
            m_cNoisemap.SmoothStrength = binaryReader.ReadInt32();
            m_cNoisemap.SmoothSize = (ESmoothSize)binaryReader.ReadInt32();

            binaryReader.ReadBytes(FILE_BLOCK_PADDING); // Padding

            // A failure in the end fields is only logged. The settings already read stay in place
            // and are still validated below.
            if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Validate all properties.
            ValidateProperties();
        }


        /**************************************************************************
        *                                                                         *
        *   WriteBlock                                                            *
        **//**
        *
        *   Writes the object to file.
        *
        *   BinaryWriter           : The BinaryWriter to write to.
        *
        **************************************************************************/
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Fields are written in the layout ReadBlock expects: start fields with the block
            // size, then name and version, then the contents, padding and end fields.
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Write contents.
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_cNoisemap.NoiseGenerator.Seed);
            binaryWriter.Write(m_cNoisemap.NoisemapSize);
            binaryWriter.Write(m_cNoisemap.NoiseGenerator.StandardDeviation);
            // The (int) cast drops the fractional part of these double properties. For example,
            // 0.9 is written as 0.
            binaryWriter.Write((int)m_cNoisemap.OutputRange);
            binaryWriter.Write((int)m_cNoisemap.OutputOffset);
            binaryWriter.Write((int)m_cNoisemap.SmoothStyle);
            binaryWriter.Write(m_cNoisemap.SmoothStrength);
            binaryWriter.Write((int)m_cNoisemap.SmoothSize);

            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING); // Padding

            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }


        /**************************************************************************
        *                                                                         *
        *   CopyToHold                                                            *
        **//**
        *
        *   Copy active buffer to hold buffer.
        *
        **************************************************************************/
        public override void CopyToHold()
        {
            // The hold buffer gets a copy of the active settings and is marked BufferA.
            // SwapWithHold then alternates this mark.
            m_cNoisemapHold.Copy(m_cNoisemap);
            m_eHoldBuffer = EHoldBuffer.BufferA;
        }


        /**************************************************************************
        *                                                                         *
        *   SwapWithHold                                                          *
        **//**
        *
        *   Swap active buffer and hold buffer.
        *
        **************************************************************************/
        public override void SwapWithHold()
        {
            // A temporary Gaussian carries the active settings during the three-way copy, because
            // copying the hold buffer straight into the active buffer would overwrite the active
            // settings first. All three steps copy values, so each buffer keeps its own object.
            Gaussian cRandom = new Gaussian();

            // Swap active and hold buffers.
            cRandom.Copy(m_cNoisemap);
            m_cNoisemap.Copy(m_cNoisemapHold);
            m_cNoisemapHold.Copy(cRandom);

            // The hold mark alternates between A and B on each swap. Any other value of
            // m_eHoldBuffer is left unchanged.
            if (m_eHoldBuffer == EHoldBuffer.BufferA)
            {
                m_eHoldBuffer = EHoldBuffer.BufferB;
            }
            else if (m_eHoldBuffer == EHoldBuffer.BufferB)
            {
                m_eHoldBuffer = EHoldBuffer.BufferA;
            }
        }


        /**************************************************************************
        *                                                                         *
        *   LoadFile                                                              *
        **//**
        *
        *   Load a file.
        *
        *   Return                 : Ok.
        *
        **************************************************************************/
        public override bool LoadFile()
        {
            bool bResult;

            string zPath = FileDialogx.GetNoisemapOpenFilespec(FileFilter.FilterTSnoisemapGaussianOpen);
            // An empty or null path means the open dialog was cancelled. That returns true, so
            // callers treat a cancel as not being a failure.
            if (string.IsNullOrEmpty(zPath)) { return true; }

            FileStream xFileStream = null;

            try
            {
                xFileStream = System.IO.File.Open(zPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (BinaryReader binaryReader = new BinaryReader(xFileStream, System.Text.Encoding.ASCII))
                {
                    // The reader now owns the stream and closes it when the using block ends.
                    // Clearing the local stops finally from disposing it a second time. If the
                    // BinaryReader constructor throws, the local is still set and finally disposes
                    // the stream.
                    xFileStream = null;

                    // The block is read only after the noisemap header is accepted. A rejected
                    // header gives false and shows the invalid-file message, and NoisemapFilespec
                    // is not changed.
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
                    QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(Resources.zDevices_Generators_Noisemap_LoadFileInvalid);
                }
                else
                {
                    // The file path is recorded only after a successful read, so a file that fails
                    // to load does not become the device's current file.
                    NoisemapFilespec = zPath;
                    DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General,
                        System.Reflection.MethodBase.GetCurrentMethod(), Resources.zDevices_Generators_Noisemap_Gaussian_LoadFile_EventLog);
                }

                return bResult;
            }
            catch (Exception ex)
            {
                // Any exception during open or read is reported in a message box, and the method
                // returns false.
                ErrorManager.SetError(Resources.z_File_Error_Read, ex);
                ErrorManager.ShowErrorMsgbox();
            }
            finally
            {
                if (xFileStream != null)
                {
                    xFileStream.Dispose();
                }
            }
            return false;
        }


        /**************************************************************************
        *                                                                         *
        *   SaveFile                                                              *
        **//**
        *
        *   Save a file.
        *
        *   Return                 : Ok.
        *
        **************************************************************************/
        public override bool SaveFile()
        {
            string zPath = FileDialogx.GetNoisemapSaveFilespec(FileFilter.FilterTSnoisemapGaussianSave, NoisemapFileName);
            // As in LoadFile, a cancelled dialog returns true without writing anything.
            if (string.IsNullOrEmpty(zPath)) { return true; }

            // If the backup of the existing file cannot be made, the method returns false before
            // the file is opened. FileMode.Create below would otherwise overwrite that file.
            if (!Filex.CreateFileBackup(zPath)) { return false; }

            FileStream xFileStream = null;

            try
            {
                xFileStream = new FileStream(zPath, FileMode.Create, FileAccess.Write, FileShare.Write);
                using (BinaryWriter binaryWriter = new BinaryWriter(xFileStream, System.Text.Encoding.ASCII))
                {
                    xFileStream = null;

                    // The header, block and footer are written in this order, the same order
                    // LoadFile reads back starting with ReadNoisemapHeader.
                    FileFormats.Hmes.Common.WriteNoisemapHeader(binaryWriter);

                    WriteBlock(binaryWriter);

                    FileFormats.Hmes.Common.WriteNoisemapFooter(binaryWriter);
                }
                // The path is recorded only after the using block has closed the writer and its
                // stream without an exception.
                NoisemapFilespec = zPath;

                DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General,
                    System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zDevices_Generators_Noisemap_Gaussian_SaveFile_EventLog, zPath));

                return true;
            }
            catch (Exception ex)
            {
                ErrorManager.SetError(Resources.z_File_Error_Write, ex);
                ErrorManager.ShowErrorMsgbox();
            }
            finally
            {
                if (xFileStream != null)
                {
                    xFileStream.Dispose();
                }
            }
            return false;
        }


        /**************************************************************************
        *                                                                         *
        *   RandomizeProperties                                                   *
        **//**
        *
        *   Randomize all defined properties.
        *
        **************************************************************************/
        public override void RandomizeProperties()
        {
            RandomNumber cRandom = new RandomNumber();

            // Each property gets a random value within its own bounds. The size bounds of 2 and
            // 1024 lie inside the 2 to 4096 range that ValidateProperties allows. SmoothStyle is
            // not randomized, and ValidateProperties is not called.
            m_cNoisemap.NoiseGenerator.Seed = cRandom.GetNumber(0, int.MaxValue);
            m_cNoisemap.NoisemapSize = cRandom.GetNumber(2, 1024);
            m_cNoisemap.NoiseGenerator.StandardDeviation = cRandom.GetNumber(1, 100);
            m_cNoisemap.OutputRange = cRandom.GetNumber(0.0, 100.0);
            m_cNoisemap.OutputOffset = cRandom.GetNumber(0.0, 100.0);
            m_cNoisemap.SmoothStrength = cRandom.GetNumber(0, 100);
            m_cNoisemap.SmoothSize = (ESmoothSize)cRandom.GetNumber(0, 9);
        }


        /**************************************************************************
        *                                                                         *
        *   Copy                                                                  *
        **//**
        *
        *   Copy the specified device.
        *
        *   SourceDevice           : The device to copy from.
        *
        **************************************************************************/
        public void Copy(GaussianDevice cSource)
        {
            // Only the Datamap and the noisemap settings are taken from the source. The name,
            // comment, hold buffer and stopwatch of this device are not changed.
            m_cDatamap = cSource.Datamap;
            m_cNoisemap.Copy(cSource.Noisemap);
        }


        /**************************************************************************
        *                                                                         *
        *   SetProperties                                                         *
        **//**
        *
        *   Set the device properties of the Noisemap.
        *
        *   Seed                   : The noise seed.
        *   NoisemapSize           : The size of the Noisemap.
        *   StandardDeviation      : The standard deviation.
        *   OutputRange            : The output range.
        *   OutputOffset           : The output offset.
        *   SmoothStyle            : The smoothing style.
        *   SmoothStrength         : The smoothing strength.
        *   SmoothSize             : The smoothing size.
        *
        **************************************************************************/
        public void SetProperties(int iSeed, int iNoisemapSize, int iStandardDeviation, int iOutputRange, int iOutputOffset, ESmoothStyle eSmoothStyle, int iSmoothStrength, ESmoothSize eSmoothSize)
        {
            // These values are stored without validation, so a caller passing, say, NoisemapSize
            // 10000 keeps that value until ValidateProperties runs from ReadBlock or
            // ParsePropertiesString. The integer range and offset are widened to the double
            // properties.
            m_cNoisemap.NoiseGenerator.Seed = iSeed;
            m_cNoisemap.NoisemapSize = iNoisemapSize;
            m_cNoisemap.NoiseGenerator.StandardDeviation = iStandardDeviation;
            m_cNoisemap.OutputRange = iOutputRange;
            m_cNoisemap.OutputOffset = iOutputOffset;
            m_cNoisemap.SmoothStyle = eSmoothStyle;
            m_cNoisemap.SmoothStrength = iSmoothStrength;
            m_cNoisemap.SmoothSize = eSmoothSize;
        }


        /**************************************************************************
        *                                                                         *
        *   CreatePropertiesString                                                *
        **//**
        *
        *   Create a string representation of the properties.
        *
        *   Return                 : The string.
        *
        **************************************************************************/
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder zProperties = new StringBuilder();
                // The fields are written in this order: identifier, group, title, name, comment,
                // seed, size, standard deviation, range, offset, smoothing style, strength,
                // smoothing size. That makes 13 fields, which is the count ParsePropertiesString
                // requires. The title is written unchanged and must match m_zDeviceTitle when the
                // string is parsed.
                zProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                zProperties.Append(",");
                zProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
                zProperties.Append(",");
                zProperties.Append(m_zDeviceTitle);
                zProperties.Append(",");
                // Commas in the name and comment are written as semicolons. A comma in either one
                // would raise the field count above 13, and the parse would then reject the line.
                zProperties.Append(m_zDeviceName?.Replace(',', ';'));
                zProperties.Append(",");
                zProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Seed));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_cNoisemap.NoisemapSize));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.StandardDeviation));
                zProperties.Append(",");
                // The invariant culture makes the decimal separator a point. In a culture that
                // uses a comma decimal separator, a value like 12,5 would split into two fields
                // and the parse would fail.
                zProperties.Append(Convert.ToString(m_cNoisemap.OutputRange, CultureInfo.InvariantCulture));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_cNoisemap.OutputOffset, CultureInfo.InvariantCulture));
                zProperties.Append(",");
                zProperties.Append(Enumx.ToIntToString(m_cNoisemap.SmoothStyle));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_cNoisemap.SmoothStrength));
                zProperties.Append(",");
                zProperties.Append(Enumx.ToIntToString(m_cNoisemap.SmoothSize));

                return zProperties.ToString();
            }
            catch 
            {
                // Any exception while the string is being built gives an empty string instead of a
                // partial one.
                return string.Empty; 
            }
        }


        /**************************************************************************
        *                                                                         *
        *   ParsePropertiesString                                                 *
        **//**
        *
        *   Parse a string representation of the properties.
        *
        *   String                 : The string.
        *
        *   Return                 : Outcome. True if Ok.
        *
        **************************************************************************/
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iValueCount = 0;

                // Parse the properties.
                string[] zValues = zProperties.Split(',');
                // A null string throws here, a field count other than 13 throws FormatException,
                // and both land in the catch below, which calls Default and returns false.
                if (zValues.Length != 13) { throw new FormatException(); }
                if (Enumx.ParseIntString<EBlockIdentifier>(zValues[iValueCount++], out EBlockIdentifier eDeviceIdentifier))
                {
                    // The first three fields only check that the string belongs to this kind of
                    // device. They are compared with this device's identifier, group and title,
                    // and nothing is assigned from them.
                    if (eDeviceIdentifier != m_eDeviceIdentifier) { throw new FormatException(); }
                }
                else { throw new FormatException(); }
                if (Enumx.ParseIntString<EDeviceGroup>(zValues[iValueCount++], out EDeviceGroup eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup) { throw new FormatException(); }
                }
                else { throw new FormatException(); }
                if (!string.Equals(zValues[iValueCount++], m_zDeviceTitle)) { throw new FormatException(); }
                // The name and comment are cut to the stored lengths. Semicolons written in place
                // of commas by CreatePropertiesString are kept as semicolons.
                m_zDeviceName = Stringx.Left(zValues[iValueCount++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zValues[iValueCount++], DEVICE_COMMENT_LENGTH);
                // Integer fields are parsed with the current culture, while range and offset use
                // the invariant culture, which matches how CreatePropertiesString wrote each
                // field.
                if (int.TryParse(zValues[iValueCount++], out int iSeed))
                {
                    m_cNoisemap.NoiseGenerator.Seed = iSeed;
                }
                else { throw new FormatException(); }
                if (int.TryParse(zValues[iValueCount++], out int iNoisemapSize))
                {
                    m_cNoisemap.NoisemapSize = iNoisemapSize;
                }
                else { throw new FormatException(); }
                if (int.TryParse(zValues[iValueCount++], out int iStandardDeviation))
                {
                    m_cNoisemap.NoiseGenerator.StandardDeviation = iStandardDeviation;
                }
                else { throw new FormatException(); }
                if (double.TryParse(zValues[iValueCount++], NumberStyles.Float, CultureInfo.InvariantCulture, out double dOutputRange))
                {
                    m_cNoisemap.OutputRange = dOutputRange;
                }
                else { throw new FormatException(); }
                if (double.TryParse(zValues[iValueCount++], NumberStyles.Float, CultureInfo.InvariantCulture, out double dOutputOffset))
                {
                    m_cNoisemap.OutputOffset = dOutputOffset;
                }
                else { throw new FormatException(); }
                if (Enumx.ParseIntString<ESmoothStyle>(zValues[iValueCount++], out ESmoothStyle eSmoothStyle))
                {
                    m_cNoisemap.SmoothStyle = eSmoothStyle;
                }
                else { throw new FormatException(); }
                if (int.TryParse(zValues[iValueCount++], out int iSmoothStrength))
                {
                    m_cNoisemap.SmoothStrength = iSmoothStrength;
                }
                else { throw new FormatException(); }
                if (Enumx.ParseIntString<ESmoothSize>(zValues[iValueCount++], out ESmoothSize eSmoothSize))
                {
                    m_cNoisemap.SmoothSize = eSmoothSize;
                }
                else { throw new FormatException(); }

                // Values that parsed correctly but are out of range, such as a standard deviation
                // of 500, are clamped to their range instead of rejected, and the method still
                // returns true.
                ValidateProperties();
                return true;
            }
            catch { Default(); }
            return false;
        }


        /**************************************************************************
        *                                                                         *
        *   ValidateProperties                                                    *
        **//**
        *
        *   Validate all properties.
        *
        **************************************************************************/
        private void ValidateProperties()
        {
            // Each numeric property goes through Numberx.Clamp with its bounds: seed 0 to
            // int.MaxValue, size 2 to 4096, standard deviation 1 to 100, range and offset 0.0 to
            // 100.0.
            m_cNoisemap.NoiseGenerator.Seed = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Seed, 0, int.MaxValue);
            m_cNoisemap.NoisemapSize = Numberx.Clamp(m_cNoisemap.NoisemapSize, 2, 4096);
            m_cNoisemap.NoiseGenerator.StandardDeviation = Numberx.Clamp(m_cNoisemap.NoiseGenerator.StandardDeviation, 1, 100);
            m_cNoisemap.OutputRange = Numberx.Clamp(m_cNoisemap.OutputRange, 0.0, 100.0);
            m_cNoisemap.OutputOffset = Numberx.Clamp(m_cNoisemap.OutputOffset, 0.0, 100.0);
            // Smoothing Style
            if ((int)m_cNoisemap.SmoothStyle < 0)
            {
                m_cNoisemap.SmoothStyle = ESmoothStyle.Average;
            }
            if ((int)m_cNoisemap.SmoothStyle > 5)
            {
                m_cNoisemap.SmoothStyle = ESmoothStyle.Radial;
            }
            m_cNoisemap.SmoothStrength = Numberx.Clamp(m_cNoisemap.SmoothStrength, 0, 100);
            // Size
            if ((int)m_cNoisemap.SmoothSize < 0)
            {
                m_cNoisemap.SmoothSize = ESmoothSize.Size3x3;
            }
            if ((int)m_cNoisemap.SmoothSize > 9)
            {
                m_cNoisemap.SmoothSize = ESmoothSize.Size21x21;
            }
        }
    }
}
