/*
 * Wraps a Perlin noisemap generator as an editor device. It holds the live generator settings plus
 * a second copy used as a hold buffer, and runs generation on a Datamap while timing it. The same
 * eighteen generator settings move through several forms. ReadBlock and WriteBlock store them as a
 * fixed-size binary block framed by common start, name/version and end fields, and LoadFile and
 * SaveFile wrap that block in a noisemap file header. CreatePropertiesString and
 * ParsePropertiesString use a comma-separated text form whose field order must match.
 * ValidateProperties clamps the values after either read path.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Noise;
using QUAMERA.HMES.Noise.Generator;
using QUAMERA.HMES.Noise.Noisemap;
using NoisemapPerlin = QUAMERA.HMES.Noise.Noisemap.Perlin;
using GeneratorPerlin = QUAMERA.HMES.Noise.Generator.Perlin;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
{

   // Noisemap Generator Device (Perlin)
   internal class PerlinDevice : BNoisemapDevice
      {

      // File Block Header
      private const string FILE_BLOCK_NAME = "DevicesGeneratorsNoisemapPerlin";
      /// <summary>
      /// Written by WriteBlock and compared by ReadBlock through the name/version fields; a block
      /// carrying any other version is skipped on read.
      /// </summary>
      private const UInt32 FILE_BLOCK_VERSION = 0x01000000;
      /// <summary>
      /// Passed to the start-field read and write calls and stored in m_lFileBlockSizeInBytes by
      /// the constructor; changing the block's layout means this value must change with it.
      /// </summary>
      private const Int64 FILE_BLOCK_SIZE = 208;
      private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 72;
      /// <summary>
      /// Bytes after the last property, written as padding and read and discarded, so reader and
      /// writer stay the same length and the end fields are found at the same offset.
      /// </summary>
      private const Int32 FILE_BLOCK_PADDING = 8;

      // Clamp Limit
      private const Int32 PROPERTIES_COUNT = 18;  // Do not include Identifier, Group, Title

      // Noisemap Generator
      private NoisemapPerlin m_cNoisemap = new NoisemapPerlin();

      // Noisemap Generator - Hold Buffer
      private NoisemapPerlin m_cNoisemapHold = new NoisemapPerlin();



      // PUBLIC
      public PerlinDevice() : base()
         {
         // Parent
         m_eDeviceType = DeviceManager.EDeviceType.GeneratorNoisemapPerlin;
         // ParsePropertiesString checks the identifier and group set here against the first two
         // fields of a properties string, and checks the title against the third.
         m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorNoisemapPerlin;
         m_eDeviceGroup = BDevice.EDeviceGroup.Noisemap;
         m_zDeviceTitle = Properties.Resources.zDevices_Generators_Noisemap_PerlinDevice_Title;
         m_zDeviceName = Properties.Resources.zDevices_Generators_Noisemap_PerlinDevice_Name;
         // The comment starts out as the title resource text, not a separate comment resource.
         m_zDeviceComment = Properties.Resources.zDevices_Generators_Noisemap_PerlinDevice_Title;
         m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
         m_nDoesSupportMultiThread = true;

         // Defaults
         Default();
         }

      // File
      public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
      public static Int64 FileBlockSize { get { return FILE_BLOCK_SIZE; } }
      public static UInt32 FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

      // Noisemap Generator
      public NoisemapPerlin Noisemap { get { return m_cNoisemap; } }

      /// <summary>
      /// Restores the generator's defaults and clears the stopwatch; the device name and comment
      /// are left as they are. The constructor calls it, and so does ParsePropertiesString when
      /// parsing fails.
      /// </summary>
      public override void Default()
         {
         // Stopwatch
         m_swStopwatch.Reset();

         // Noisemap Generator
         m_cNoisemap.Default();
         }

      /// <summary>
      /// Shows the Perlin noisemap dialog modally for this device and the given viewport. It
      /// returns true only when the dialog closes with OK, and the using block disposes the dialog
      /// in every case.
      /// </summary>
      public override Boolean Edit(xUCViewportControl cViewportControl)
         {
         // Show Editor
         using (xformNoisemapPerlin cDialog = new xformNoisemapPerlin())
            {
            // Dialog Properties
            cDialog.dlgDeviceGeneratorNoisemapPerlin = this;
            cDialog.dlgEditorViewportControl = cViewportControl;

            // Result
            if (cDialog.ShowDialog() == DialogResult.OK)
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
      /// Runs the generator on the given Datamap and passes its success flag straight back to the
      /// caller.
      /// </summary>
      public override Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
      {
         // Reset comes before Start so the measured time covers only this Generate call and not
         // earlier runs.
         m_swStopwatch.Reset();
         m_swStopwatch.Start();

         // Noisemap Generator - Execute
         Boolean nSuccess = m_cNoisemap.Generate(cDatamap, cBackgroundWorker);

         m_swStopwatch.Stop();

         return nSuccess;
      }

      /// <summary>
      /// Reads the properties in exactly the order WriteBlock writes them. The fields carry no
      /// tags, so adding, removing or reordering one in either method needs the same change in the
      /// other.
      /// </summary>
      public override void ReadBlock(BinaryReader binaryReader)
         {

         #region PARSE DATA BLOCK START
         // Parse Start Fields
         if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
            // Log
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

            // When the start fields don't match the expected block size, the block is skipped.
            // Every property keeps its current value and ValidateProperties is not run.
            return;
            }

         // Parse Name Version Fields
         if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
            // Log
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

            // A name or version mismatch is handled like a size mismatch: the skip is logged and
            // the current properties stay unchanged.
            return;
            }
         #endregion

         // Properties
         m_zDeviceName                              = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
         m_zDeviceComment                           = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
         m_cNoisemap.OffsetX                        = binaryReader.ReadInt32();
         m_cNoisemap.OffsetY                        = binaryReader.ReadInt32();
         m_cNoisemap.NoiseGenerator.Seed            = binaryReader.ReadInt32();
         m_cNoisemap.NoiseGenerator.DoReseed        = FileIO.Binary.ReadBool(binaryReader);
         // The enum is cast from a raw Int32 with no range check here; the EnumValidate call in
         // ValidateProperties brings it back into range at the end.
         m_cNoisemap.NoiseGenerator.Type            = (GeneratorPerlin.EType)binaryReader.ReadInt32();
         m_cNoisemap.NoiseGenerator.Size            = binaryReader.ReadInt32();
         m_cNoisemap.Layout                         = binaryReader.ReadInt32();
         m_cNoisemap.NoiseGenerator.Detail          = binaryReader.ReadInt32();
         m_cNoisemap.NoiseGenerator.Roughness       = binaryReader.ReadInt32();
         m_cNoisemap.NoiseGenerator.Shape           = binaryReader.ReadInt32();
         m_cNoisemap.NoiseGenerator.Density         = binaryReader.ReadInt32();
         m_cNoisemap.OutputGain                     = binaryReader.ReadInt32();
         m_cNoisemap.OutputOffset                   = binaryReader.ReadInt32();
         m_cNoisemap.IsWarpEnable                   = FileIO.Binary.ReadBool(binaryReader);
         m_cNoisemap.WarpSeed                       = binaryReader.ReadInt32();
         m_cNoisemap.WarpInterpolationType          = (Warp.EInterpolationType)binaryReader.ReadInt32();
         m_cNoisemap.WarpFrequency                  = binaryReader.ReadInt32();
         m_cNoisemap.WarpGain                       = binaryReader.ReadInt32();
         // Reading the padding moves the reader onto the end fields. If the end fields then fail,
         // that is only logged, and the values already read are kept and still validated.
         binaryReader.ReadBytes(FILE_BLOCK_PADDING);  // [Padding]

         // Parse End Fields
         if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
            // Log
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

         // Validate Properties
         ValidateProperties();
         }

      /// <summary>
      /// Writes start fields, name/version fields, the properties, padding and end fields. The
      /// property order must stay in step with ReadBlock.
      /// </summary>
      public override void WriteBlock(BinaryWriter binaryWriter)
         {

         #region WRITE DATA BLOCK START
         // Write Start Fields
         FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

         // Write Name Version Fields
         FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
         #endregion

         // Name and comment are written with the DEVICE_NAME_LENGTH and DEVICE_COMMENT_LENGTH
         // lengths, the same ones ReadBlock uses to read them back.
         FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
         FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
         binaryWriter.Write(m_cNoisemap.OffsetX);
         binaryWriter.Write(m_cNoisemap.OffsetY);
         binaryWriter.Write(m_cNoisemap.NoiseGenerator.Seed);
         FileIO.Binary.WriteBool(binaryWriter, m_cNoisemap.NoiseGenerator.DoReseed);
         // Enums are written as Int32 to match the casts ReadBlock applies when reading them.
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
         FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

         #region WRITE DATA BLOCK END
         // Write End Fields
         FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
         #endregion
         }

      /// <summary>
      /// Saves a copy of the current generator settings into the hold buffer and marks the hold
      /// state as BufferA.
      /// </summary>
      public override void CopyToHold()
         {
         // Noisemap Generator
         m_cNoisemapHold.Copy(m_cNoisemap);

         // Hold Buffer
         m_eHoldBuffer = EHoldBuffer.BufferA;
         }

      /// <summary>
      /// Exchanges the live and held generator settings and flips the hold marker from A to B or
      /// from B to A. A marker that is neither keeps its value.
      /// </summary>
      public override void SwapWithHold()
         {
         // Save Noisemap Generator
         NoisemapPerlin cNoisemapGeneratorTemp = new NoisemapPerlin();
         // A temporary copy is needed because the next step overwrites m_cNoisemap before the hold
         // buffer receives the old live values.
         cNoisemapGeneratorTemp.Copy(m_cNoisemap);

         // Copy Noisemap Generator Hold -> Noisemap Generator
         m_cNoisemap.Copy(m_cNoisemapHold);

         // Copy -> Noisemap Generator Hold
         m_cNoisemapHold.Copy(cNoisemapGeneratorTemp);

         // Swap Hold Buffer
         if (m_eHoldBuffer == EHoldBuffer.BufferA)
            {
            // A -> B
            m_eHoldBuffer = EHoldBuffer.BufferB;
            }
         else if (m_eHoldBuffer == EHoldBuffer.BufferB)
            {
            // B -> A
            m_eHoldBuffer = EHoldBuffer.BufferA;
            }
         }

      /// <summary>
      /// Asks for a Perlin noisemap file, checks its header and reads one data block into this
      /// device. On success it records the file path and logs the load.
      /// </summary>
      public override Boolean LoadFile()
         {
         // Defaults
         Boolean nReturnInvalid = false;

         // Open FileOpen Dialog
         String zFilespec = FileDialogx.GetNoisemapOpenFilespec(FileFilter.FilterTSnoisemapPerlinOpen);

         // Abort
         if (String.IsNullOrEmpty(zFilespec))
            {
            // A cancelled dialog returns true and changes nothing, so callers don't treat it as a
            // failure.
            return true;
            }

         // Declared outside the try so the finally block can close the stream if it was opened but
         // never handed to a reader.
         FileStream? cStream = null;

         try
            {
            // Open File Read Only
            cStream = System.IO.File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);
            // The reader uses ASCII encoding, and the SaveFile writer uses it too.
            using (BinaryReader cFile = new BinaryReader(cStream, Encoding.ASCII))
               {
               // The BinaryReader now owns the stream and closes it when the using block ends.
               // Clearing cStream keeps finally from disposing it a second time. If the reader's
               // constructor throws, cStream still holds the stream and finally closes it.
               cStream = null;

               // Read File Header
               if (FileFormats.Hmes.Common.ReadNoisemapHeader(cFile))
                  {
                  // Read Datablock(s)
                  ReadBlock(cFile);

                  // Result
                  nReturnInvalid = false;
               }
               else
                  {
                  // Result
                  nReturnInvalid = true;
                  }
               }

            // Check Results
            if (nReturnInvalid)
               {
               // Log
               DevExpressx.MessageBoxx.Exclamation(Properties.Resources.zDevices_Generators_Noisemap_LoadFileInvalid);
               }
            else
               {
               // Filespec
               NoisemapFilespec = zFilespec;

               // Log
               DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Properties.Resources.zDevices_Generators_Noisemap_Perlin_LoadFile_EventLog);
               }

            // Result
            return !nReturnInvalid;
            }
         catch (Exception cException)
            {
            // Message Box
            ErrorManager.SetError(Properties.Resources.z_File_Error_Read, cException);
            // After an exception the user sees the error and the method returns false. Any
            // properties ReadBlock had already assigned before the exception keep their new
            // values.
            ErrorManager.ShowErrorMsgbox();

            // Result
            return false;
            }
         finally
            {
            // Dispose
            if (cStream != null)
               {
               cStream.Dispose();
               }
            }
         }

      /// <summary>
      /// Asks for a target file, backs up any existing file, then writes the header, this device's
      /// data block and the footer. On success it records the path and logs the save.
      /// </summary>
      public override Boolean SaveFile()
         {
         // Open FileSave Dialog
         String zFilespec = FileDialogx.GetNoisemapSaveFilespec(FileFilter.FilterTSnoisemapPerlinSave, NoisemapFileName);

         // Abort
         if (String.IsNullOrEmpty(zFilespec))
            {
            // A cancelled dialog returns true without writing anything.
            return true;
            }

         // Backup existing file
         if (!Filex.CreateFileBackup(zFilespec))
            {
            // If the backup fails, the method stops before FileMode.Create truncates the existing
            // file.
            return false;
            }

         FileStream? cStream = null;

         try
            {
            // Create File Write
            cStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);
            using (BinaryWriter cFile = new BinaryWriter(cStream, Encoding.ASCII))
               {
               // Ownership of the stream passes to the BinaryWriter, as in LoadFile, so finally
               // disposes it only if the writer was never created.
               cStream = null;

               // Write File Header
               FileFormats.Hmes.Common.WriteNoisemapHeader(cFile);

               // Write Datablock(s)
               WriteBlock(cFile);

               // Write File Footer
               FileFormats.Hmes.Common.WriteNoisemapFooter(cFile);
               }

            // Filespec
            NoisemapFilespec = zFilespec;

            // Log
            DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zDevices_Generators_Noisemap_Perlin_SaveFile_EventLog, zFilespec));

            // Result
            return true;
            }
         catch (Exception cException)
            {
            // Message Box
            ErrorManager.SetError(Properties.Resources.z_File_Error_Write, cException);
            ErrorManager.ShowErrorMsgbox();

            // Result
            return false;
            }
         finally
            {
            // Dispose
            if (cStream != null)
               {
               cStream.Dispose();
               }
            }
         }

      /// <summary>
      /// Fills the generator with random values, mostly inside the ranges ValidateProperties
      /// allows. Output gain and output offset are not changed.
      /// </summary>
      public override void RandomizeProperties()
      {
         // Random Number Generator
         RandomNumber cRandom = new RandomNumber();

         // Noisemap Generator
         m_cNoisemap.OffsetX = cRandom.GetNumber(-999999, 999999);
         m_cNoisemap.OffsetY = cRandom.GetNumber(-999999, 999999);
         // The seed range 0 to Int32.MaxValue matches the clamp in ValidateProperties. The warp
         // seed below uses the same range.
         m_cNoisemap.NoiseGenerator.Seed = cRandom.GetNumber(0, Int32.MaxValue);
         m_cNoisemap.NoiseGenerator.DoReseed = cRandom.GetBoolean();
         m_cNoisemap.NoiseGenerator.Type = (GeneratorPerlin.EType)cRandom.GetNumber(0, 7);
         // Random sizes stop at 2500, well inside the 5 to 10000 range ValidateProperties accepts.
         m_cNoisemap.NoiseGenerator.Size = cRandom.GetNumber(5, 2500);
         m_cNoisemap.Layout = cRandom.GetNumber(0, 1000);
         m_cNoisemap.NoiseGenerator.Detail = cRandom.GetNumber(1, 16);
         m_cNoisemap.NoiseGenerator.Roughness = cRandom.GetNumber(1, 100);
         m_cNoisemap.NoiseGenerator.Shape = cRandom.GetNumber(1, 19);
         m_cNoisemap.NoiseGenerator.Density = cRandom.GetNumber(100, 400);
         m_cNoisemap.IsWarpEnable = cRandom.GetBoolean();
         m_cNoisemap.WarpSeed = cRandom.GetNumber(0, Int32.MaxValue);
         m_cNoisemap.WarpInterpolationType = (Warp.EInterpolationType)cRandom.GetNumber(0, 2);
         m_cNoisemap.WarpFrequency = cRandom.GetNumber(1, 2000);
         m_cNoisemap.WarpGain = cRandom.GetNumber(1, 100);
      }



      /// <summary>
      /// Takes the source's Datamap and copies its generator settings. Name, comment and the hold
      /// buffer are not copied.
      /// </summary>
      public void Copy(PerlinDevice cSource)
         {
         // Datamap
         m_cDatamap = cSource.Datamap;

         // Noisemap Generator
         m_cNoisemap.Copy(cSource.Noisemap);
         }

      /// <summary>
      /// Assigns all eighteen generator settings exactly as given. Unlike ReadBlock and
      /// ParsePropertiesString, it does not call ValidateProperties afterwards.
      /// </summary>
      public void SetProperties(Int32 iOffsetX, Int32 iOffsetY, Int32 iSeed, Boolean nReseed, GeneratorPerlin.EType eType, Int32 iSize, Int32 iLayout, Int32 iDetail, Int32 iRoughness, Int32 iShape, Int32 iDensity, Int32 iOutputGain, Int32 iOutputOffset, Boolean nWarpEnabled, Int32 iWarpSeed, Warp.EInterpolationType eWarpInterp, Int32 iWarpFrequency, Int32 iWarpGain)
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

      /// <summary>
      /// Builds the comma-separated form read by ParsePropertiesString: identifier, group, title,
      /// name and comment, then the eighteen settings in the same order. Any exception gives an
      /// empty string, which ParsePropertiesString rejects because it splits into one item, not 23.
      /// </summary>
      protected override String CreatePropertiesString()
         {
         try
            {
            // Defaults
            const String zDelimiter = ",";
            StringBuilder cStringBuilder = new StringBuilder();

            // Device
            cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(m_zDeviceTitle);
            cStringBuilder.Append(zDelimiter);
            // Commas in name and comment become semicolons, so the text splits back into exactly
            // 23 fields. The parsed name and comment keep the semicolons.
            cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
            cStringBuilder.Append(zDelimiter);

            // Noisemap Generator
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.OffsetX));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.OffsetY));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Seed));
            cStringBuilder.Append(zDelimiter);
            // Booleans come out as "True" or "False", which Boolean.TryParse in
            // ParsePropertiesString accepts.
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.DoReseed));
            cStringBuilder.Append(zDelimiter);
            // Enums are written as integer strings, the form Enumx.ParseIntString reads back.
            cStringBuilder.Append(Enumx.ToIntToString(m_cNoisemap.NoiseGenerator.Type));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Size));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.Layout));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Detail));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Roughness));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Shape));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Density));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.OutputGain));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.OutputOffset));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.IsWarpEnable));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.WarpSeed));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Enumx.ToIntToString(m_cNoisemap.WarpInterpolationType));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.WarpFrequency));
            cStringBuilder.Append(zDelimiter);
            cStringBuilder.Append(Convert.ToString(m_cNoisemap.WarpGain));

            // Result
            return cStringBuilder.ToString();
            }
         catch
            {
            // Result
            return String.Empty;
            }
         }

      /// <summary>
      /// Parses text made by CreatePropertiesString into this device. It returns true after
      /// validating the values, or it resets the generator to defaults and returns false on any
      /// malformed, mismatched or null input.
      /// </summary>
      protected override Boolean ParsePropertiesString(String zProperties)
         {
         try
            {
            // A null string throws here, and the catch turns that into Default and false.
            String[] zArray = zProperties.Split(',');
            // Eighteen generator fields plus identifier, group, title, name and comment make 23. A
            // string with an extra comma anywhere therefore fails this check.
            if (zArray.Length != (PROPERTIES_COUNT + 5))
               {
               throw new FormatException();
               }

            // The index moves forward once per field, so the fields must arrive in exactly the
            // order CreatePropertiesString writes them.
            Int32 i = 0;

            // Device
            if (Enumx.ParseIntString<EBlockIdentifier>(zArray[i++], out EBlockIdentifier eDeviceIdentifier))
               {
               // A string made by a different device type fails here, before any property of this
               // device is changed.
               if (eDeviceIdentifier != m_eDeviceIdentifier)
                  {
                  throw new FormatException();
                  }
               }
            else
               {
               throw new FormatException();
               }
            if (Enumx.ParseIntString<BDevice.EDeviceGroup>(zArray[i++], out BDevice.EDeviceGroup eDeviceGroup))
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
            // The title must match exactly; String.Equals on two strings compares ordinally and is
            // case-sensitive.
            if (String.Equals(zArray[i++], m_zDeviceTitle) == false)
               {
               throw new FormatException();
               }
            // Name and comment pass through Stringx.Left with the same lengths the binary block
            // uses for them.
            m_zDeviceName = Stringx.Left(zArray[i++], DEVICE_NAME_LENGTH);
            m_zDeviceComment = Stringx.Left(zArray[i++], DEVICE_COMMENT_LENGTH);

            // Noisemap Generator
            if (Int32.TryParse(zArray[i++], out Int32 iOffsetX))
               {
               // Each property is assigned as soon as it parses. If a later field fails, the catch
               // calls Default, which resets the generator settings assigned so far.
               m_cNoisemap.OffsetX = iOffsetX;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iOffsetY))
               {
               m_cNoisemap.OffsetY = iOffsetY;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iSeed))
               {
               m_cNoisemap.NoiseGenerator.Seed = iSeed;
               }
            else
               {
               throw new FormatException();
               }
            if (Boolean.TryParse(zArray[i++], out Boolean nReseed))
               {
               m_cNoisemap.NoiseGenerator.DoReseed = nReseed;
               }
            else
               {
               throw new FormatException();
               }
            if (Enumx.ParseIntString<GeneratorPerlin.EType>(zArray[i++], out GeneratorPerlin.EType eType))
               {
               m_cNoisemap.NoiseGenerator.Type = eType;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iSize))
               {
               m_cNoisemap.NoiseGenerator.Size = iSize;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iLayout))
               {
               m_cNoisemap.Layout = iLayout;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iDetail))
               {
               m_cNoisemap.NoiseGenerator.Detail = iDetail;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iRoughness))
               {
               m_cNoisemap.NoiseGenerator.Roughness = iRoughness;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iShape))
               {
               m_cNoisemap.NoiseGenerator.Shape = iShape;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iDensity))
               {
               m_cNoisemap.NoiseGenerator.Density = iDensity;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iOutputGain))
               {
               m_cNoisemap.OutputGain = iOutputGain;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iOutputOffset))
               {
               m_cNoisemap.OutputOffset = iOutputOffset;
               }
            else
               {
               throw new FormatException();
               }
            if (Boolean.TryParse(zArray[i++], out Boolean nWarpEnable))
               {
               m_cNoisemap.IsWarpEnable = nWarpEnable;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iWarpSeed))
               {
               m_cNoisemap.WarpSeed = iWarpSeed;
               }
            else
               {
               throw new FormatException();
               }
            if (Enumx.ParseIntString<Warp.EInterpolationType>(zArray[i++], out Warp.EInterpolationType eWarpInterpolationType))
               {
               m_cNoisemap.WarpInterpolationType = eWarpInterpolationType;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iWarpFrequency))
               {
               m_cNoisemap.WarpFrequency = iWarpFrequency;
               }
            else
               {
               throw new FormatException();
               }
            if (Int32.TryParse(zArray[i++], out Int32 iWarpGain))
               {
               m_cNoisemap.WarpGain = iWarpGain;
               }
            else
               {
               throw new FormatException();
               }

            // Validate Properties
            ValidateProperties();

            return true;
            }
         catch
            {
            // Default resets only the generator and the stopwatch. A name and comment already
            // assigned in this call keep their parsed values.
            Default();

            return false;
            }
         }

      /// <summary>
      /// Clamps every numeric setting into its allowed range and runs EnumValidate on the two
      /// enums; the two booleans are not checked. For example, a size of 3 becomes 5 and a detail
      /// of 20 becomes 16.
      /// </summary>
      private void ValidateProperties()
         {
         // Noisemap Generator
         m_cNoisemap.OffsetX = Numberx.Clamp(m_cNoisemap.OffsetX, -999999, 999999);
         m_cNoisemap.OffsetY = Numberx.Clamp(m_cNoisemap.OffsetY, -999999, 999999);
         m_cNoisemap.NoiseGenerator.Seed = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Seed, 0, Int32.MaxValue);
         m_cNoisemap.NoiseGenerator.Type = GeneratorPerlin.EnumValidate(m_cNoisemap.NoiseGenerator.Type);
         m_cNoisemap.NoiseGenerator.Size = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Size, 5, 10000);
         m_cNoisemap.Layout = Numberx.Clamp(m_cNoisemap.Layout, 0, 1000);
         m_cNoisemap.NoiseGenerator.Detail = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Detail, 1, 16);
         m_cNoisemap.NoiseGenerator.Roughness = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Roughness, 1, 100);
         m_cNoisemap.NoiseGenerator.Shape = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Shape, 1, 19);
         m_cNoisemap.NoiseGenerator.Density = Numberx.Clamp(m_cNoisemap.NoiseGenerator.Density, 100, 400);
         // Output gain is held to 1 to 300 and output offset to 0 to 1000. These are the only
         // settings that RandomizeProperties does not set.
         m_cNoisemap.OutputGain = Numberx.Clamp(m_cNoisemap.OutputGain, 1, 300);
         m_cNoisemap.OutputOffset = Numberx.Clamp(m_cNoisemap.OutputOffset, 0, 1000);
         m_cNoisemap.WarpSeed = Numberx.Clamp(m_cNoisemap.WarpSeed, 0, Int32.MaxValue);
         m_cNoisemap.WarpInterpolationType = Warp.EnumValidate(m_cNoisemap.WarpInterpolationType);
         m_cNoisemap.WarpFrequency = Numberx.Clamp(m_cNoisemap.WarpFrequency, 1, 2000);
         m_cNoisemap.WarpGain = Numberx.Clamp(m_cNoisemap.WarpGain, 1, 100);
         }
      }
   }
