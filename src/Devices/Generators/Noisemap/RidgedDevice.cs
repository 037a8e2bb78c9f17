/*
 * Wraps a ridged noisemap generator as an editor device. A live Ridged settings object can be
 * edited through a dialog, randomized, clamped and run against a Datamap by Execute, which times
 * the Generate call. The same settings travel through two encodings that must stay in step field
 * for field: a fixed-size binary block (ReadBlock and WriteBlock, which LoadFile and SaveFile also
 * use between a noisemap header and footer) and a comma-separated properties string
 * (CreatePropertiesString and ParsePropertiesString). A second Ridged instance acts as a hold
 * buffer, so CopyToHold and SwapWithHold can keep and exchange two sets of settings. Both the
 * block reader and the string parser end in ValidateProperties, so out-of-range values from disk
 * or text are clamped before use.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;

using QUAMERA.HMES;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Noise.Noisemap;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Generators.Noisemap
  {
  ///////////////////////////////////////////////////////////////////////////
  // ██████╗ ██╗██████╗  ██████╗ ███████╗██████╗ ███╗   ███╗ █████╗ ██████╗
  // ██╔══██╗██║██╔══██╗██╔════╝ ██╔════╝██╔══██╗████╗ ████║██╔══██╗██╔══██╗
  // ██████╔╝██║██║  ██║██║  ███╗█████╗  ██║  ██║██╔████╔██║███████║██████╔╝
  // ██╔══██╗██║██║  ██║██║   ██║██╔══╝  ██║  ██║██║╚██╔╝██║██╔══██║██╔═══╝
  // ██║  ██║██║██████╔╝╚██████╔╝███████╗██████╔╝██║ ╚═╝ ██║██║  ██║██║
  // ╚═╝  ╚═╝╚═╝╚═════╝  ╚═════╝ ╚══════╝╚═════╝ ╚═╝     ╚═╝╚═╝  ╚═╝╚═╝
  ///////////////////////////////////////////////////////////////////////////

  internal class RidgedDevice : BNoisemapDevice
    {
    /// <summary>
    /// Block name written by WriteBlock and checked by ReadBlock through the Common name/version
    /// helper; a block with another name makes ReadBlock return before any setting is loaded.
    /// </summary>
    private const String FILE_BLOCK_NAME       = "DeviceGeneratorNoisemapRidged";
    /// <summary>
    /// Version stamped into the block; ReadBlock stops without loading settings when the stored
    /// value does not pass the name/version check against this constant.
    /// </summary>
    private const UInt32 FILE_BLOCK_VERSION    = 0x01000000;
    /// <summary>
    /// Total block size, handed to the start-field helpers on both read and write and copied into
    /// m_lFileBlockSizeInBytes by the constructor; ReadBlock returns early when the size check in
    /// the start fields fails, so this must change together with any added field or padding.
    /// </summary>
    private const Int64  FILE_BLOCK_SIZE       = 48 + 4 + 156;
    private const Int64  FILE_BLOCK_PROPERTIES_LENGTH = 76;
    /// <summary>
    /// Count of filler bytes written after WarpGain and skipped on read; WriteBlock and ReadBlock
    /// must use the same count so the end fields are found at the right position.
    /// </summary>
    private const Int32  FILE_BLOCK_PADDING    = 4;

    /// <summary>
    /// Number of noisemap settings in the properties string, OffsetX through WarpGain;
    /// ParsePropertiesString adds the five leading identity fields to it.
    /// </summary>
    private const Int32 PROPERTIES_COUNT = 19;

    /// <summary>
    /// Live settings: Execute generates from them, ReadBlock, WriteBlock and the properties string
    /// read and write them, and the Noisemap property exposes them.
    /// </summary>
    Ridged m_cNoisemap =
      new Ridged();

    /// <summary>
    /// Second settings set touched only by CopyToHold and SwapWithHold; neither the block nor the
    /// properties string includes it.
    /// </summary>
    Ridged m_cNoisemapHold =
      new Ridged();

    /// <summary>
    /// Fills the base-class identity fields that CreatePropertiesString writes and
    /// ParsePropertiesString checks, marks the device as able to run multithreaded, then calls
    /// Default so the settings start from the Ridged defaults. The comment field starts as the
    /// title resource rather than an empty string.
    /// </summary>
    public RidgedDevice()
      {
      m_eDeviceType        = EDeviceType.GeneratorNoisemapRidged;
      m_eDeviceIdentifier  = EBlockIdentifier.DeviceGeneratorNoisemapRidged;
      m_eDeviceGroup       = BDevice.EDeviceGroup.Noisemap;
      m_zDeviceTitle       = Resources.zDevices_Generators_Noisemap_RidgedDevice_Title;
      m_zDeviceName        = Resources.zDevices_Generators_Noisemap_RidgedDevice_Name;
      m_zDeviceComment     = Resources.zDevices_Generators_Noisemap_RidgedDevice_Title;

      m_lFileBlockSizeInBytes  = FILE_BLOCK_SIZE;
      m_nDoesSupportMultiThread = true;

      Default();
      }


    //
    // Properties
    //
    public static String FileBlockName
      {
      get { return FILE_BLOCK_NAME;}
      }

    public static Int64 FileBlockSize
      {
      get { return FILE_BLOCK_SIZE;}
      }

    public static UInt32 FileBlockVersion
      {
      get { return FILE_BLOCK_VERSION;}
      }

    /// <summary>
    /// Used by Copy to read another device's settings.
    /// </summary>
    public Ridged Noisemap
      {
      get { return m_cNoisemap; }
      }


    //
    // Methods
    // 
    public override void Default()
      {
      m_swStopwatch.Reset();
      m_cNoisemap.Default();
      }

    /// <summary>
    /// Opens the ridged settings dialog modally with this device and the viewport attached, and
    /// returns true only when it closes with OK, so a cancel reads as no edit.
    /// </summary>
    public override Boolean Edit(xUCViewportControl cViewportControl)
      {
      // The using block disposes the form once ShowDialog returns, whatever the result.
      using (xformNoisemapRidged cDlg =
             new xformNoisemapRidged())
        {
        cDlg.dlgDeviceGeneratorNoisemapRidged = this;
        cDlg.dlgEditorViewportControl = cViewportControl;

        if (cDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
          return true;
        else
          return false;
        }
      }

    /// <summary>
    /// Reads the block in exactly the order WriteBlock writes it; every field is positional, so
    /// adding or moving a read without the matching write shifts every later value. Start-field or
    /// name/version failures log and return with the current settings untouched, while an end-field
    /// failure is only logged and the values already read are kept.
    /// </summary>
    public override void ReadBlock(BinaryReader binaryReader)
      {
      if (FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader,
                                          FILE_BLOCK_SIZE) == false)
        {
        DataLog.Write(DataLog.EEventLevel.Debug,
                      DataLog.EEventID.Debug_FileBlock,
                      MethodBase.GetCurrentMethod(),
                      Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

        return;
        }

      if (FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader,
                                                FILE_BLOCK_NAME,
                                                FILE_BLOCK_VERSION) == false)
        {
        DataLog.Write(DataLog.EEventLevel.Debug,
                      DataLog.EEventID.Debug_FileBlock,
                      MethodBase.GetCurrentMethod(),
                      Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

        return;
        }

      // Fixed-length strings, using the same lengths WriteBlock pads to.
      m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

      m_cNoisemap.OffsetX                           = binaryReader.ReadInt32();
      m_cNoisemap.OffsetY                           = binaryReader.ReadInt32();

      m_cNoisemap.NoiseGenerator.Seed               = binaryReader.ReadInt32();
      m_cNoisemap.NoiseGenerator.Reseed             = Binary.ReadBool(binaryReader);
      // Enums are stored as raw Int32 and cast as they are; a number outside the enum is corrected
      // later by ValidateProperties.
      m_cNoisemap.NoiseGenerator.RidgedType         = (QUAMERA.HMES.Noise.Generator.Ridged.ERidgedType)binaryReader.ReadInt32();
      m_cNoisemap.NoiseGenerator.Size               = binaryReader.ReadInt32();
      m_cNoisemap.Layout                            = binaryReader.ReadInt32();
      m_cNoisemap.NoiseGenerator.Detail             = binaryReader.ReadInt32();
      m_cNoisemap.NoiseGenerator.Density            = binaryReader.ReadInt32();
      m_cNoisemap.NoiseGenerator.Strength           = binaryReader.ReadInt32();
      m_cNoisemap.NoiseGenerator.Altitude           = binaryReader.ReadInt32();
      m_cNoisemap.NoiseGenerator.Shape              = binaryReader.ReadInt32();

      m_cNoisemap.OutputGain                        = binaryReader.ReadInt32();
      m_cNoisemap.OutputOffset                      = binaryReader.ReadInt32();

      m_cNoisemap.IsWarpEnable                      = Binary.ReadBool(binaryReader);
      m_cNoisemap.WarpSeed                          = binaryReader.ReadInt32();
      m_cNoisemap.WarpInterpolationType             = (QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType)binaryReader.ReadInt32();
      m_cNoisemap.WarpFrequency                     = binaryReader.ReadInt32();
      m_cNoisemap.WarpGain                          = binaryReader.ReadInt32();

      // add another property and change this value!
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      if (FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) == false)
        {
        DataLog.Write(DataLog.EEventLevel.Debug,
                      DataLog.EEventID.Debug_FileBlock,
                      MethodBase.GetCurrentMethod(),
                      Resources.zFileFormat_TSworld_EventLog_FileBlockError);
        }

      // Clamps everything just read, since a file can hold values outside the editor's ranges; for
      // example a stored Detail of 40 becomes 16.
      ValidateProperties();
      }

    /// <summary>
    /// Writes the start fields, name and version, the fixed-length name and comment, the 19
    /// settings in the order ReadBlock consumes them, the padding and the end fields. Booleans go
    /// through Binary.WriteBool and enums are cast to Int32, matching the reads one for one.
    /// </summary>
    public override void WriteBlock(BinaryWriter binaryWriter)
      {
      FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
      FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

      binaryWriter.Write(m_cNoisemap.OffsetX);
      binaryWriter.Write(m_cNoisemap.OffsetY);

      binaryWriter.Write(m_cNoisemap.NoiseGenerator.Seed);
      Binary.WriteBool(binaryWriter, m_cNoisemap.NoiseGenerator.Reseed);
      binaryWriter.Write((Int32)m_cNoisemap.NoiseGenerator.RidgedType);
      binaryWriter.Write(m_cNoisemap.NoiseGenerator.Size);
      binaryWriter.Write(m_cNoisemap.Layout);
      binaryWriter.Write(m_cNoisemap.NoiseGenerator.Detail);
      binaryWriter.Write(m_cNoisemap.NoiseGenerator.Density);
      binaryWriter.Write(m_cNoisemap.NoiseGenerator.Strength);
      binaryWriter.Write(m_cNoisemap.NoiseGenerator.Altitude);
      binaryWriter.Write(m_cNoisemap.NoiseGenerator.Shape);

      binaryWriter.Write(m_cNoisemap.OutputGain);
      binaryWriter.Write(m_cNoisemap.OutputOffset);

      Binary.WriteBool(binaryWriter, m_cNoisemap.IsWarpEnable);
      binaryWriter.Write(m_cNoisemap.WarpSeed);
      binaryWriter.Write((Int32)m_cNoisemap.WarpInterpolationType);
      binaryWriter.Write(m_cNoisemap.WarpFrequency);
      binaryWriter.Write(m_cNoisemap.WarpGain);

      // add another property and change this size!
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

      FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
      }

    /// <summary>
    /// Resets the shared stopwatch before starting it so the elapsed time covers only this Generate
    /// run; the Generate result is returned unchanged.
    /// </summary>
    public override Boolean Execute(Datamap cDatamap,
                                    BackgroundWorker cBackgroundWorker)
      {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      Boolean nResult = m_cNoisemap.Generate(cDatamap, cBackgroundWorker);

      m_swStopwatch.Stop();

      return nResult;
      }

    /// <summary>
    /// Copies the live settings into the hold copy and sets the hold marker to BufferA, so a
    /// following SwapWithHold has a saved set to exchange with.
    /// </summary>
    public override void CopyToHold()
      {
      m_cNoisemapHold.Copy(m_cNoisemap);
      m_eHoldBuffer = EHoldBuffer.BufferA;
      }

    /// <summary>
    /// Exchanges live and hold settings through a temporary Ridged, because each Copy overwrites
    /// its target and copying hold into live first would lose the live values. The hold marker
    /// flips between BufferA and BufferB and stays as it is if it holds neither.
    /// </summary>
    public override void SwapWithHold()
      {
      Ridged cTemp = new Ridged();

      cTemp.Copy(m_cNoisemap);
      m_cNoisemap.Copy(m_cNoisemapHold);
      m_cNoisemapHold.Copy(cTemp);

      if (m_eHoldBuffer == EHoldBuffer.BufferA)
        m_eHoldBuffer = EHoldBuffer.BufferB;
      else if (m_eHoldBuffer == EHoldBuffer.BufferB)
        m_eHoldBuffer = EHoldBuffer.BufferA;
      }

    /// <summary>
    /// Asks for a file, checks its noisemap header and reads this device's block from it. An empty
    /// filespec from a cancelled dialog returns true without changing anything; a bad header shows
    /// a warning and returns false; any exception shows the error box and returns false.
    /// </summary>
    public override Boolean LoadFile()
      {
      Boolean nResult;

      String zFilespec =
        FileDialogx.GetNoisemapOpenFilespec(FileFilter.FilterTSnoisemapRidgedOpen);

      if (String.IsNullOrEmpty(zFilespec) == true)
        return true;

      FileStream cFileStream = null;

      try
        {
        cFileStream =
          System.IO.File.Open(zFilespec, FileMode.Open, FileAccess.Read, FileShare.Read);

        using (BinaryReader cBinaryReader =
                            new BinaryReader(cFileStream, Encoding.ASCII))
          {
          // The reader now owns the stream, so the local is cleared to keep the finally block from
          // disposing it again; if the reader constructor throws first, the local is still set and
          // finally disposes the stream.
          cFileStream = null;

          // ReadBlock returns nothing, so nResult reflects only the header check.
          if (FileFormats.Hmes.Common.ReadNoisemapHeader(cBinaryReader) == true)
            {
            ReadBlock(cBinaryReader);
            nResult = true;
            }
          else
            nResult = false;
          }

        if (nResult == false)
          MessageBoxx.Exclamation(Resources.zDevices_Generators_Noisemap_LoadFileInvalid);
        else
          {
          // The filespec is recorded only after a read that passed the header check, so a failed
          // load keeps the previous file name.
          NoisemapFilespec = zFilespec;
          DataLog.Write(DataLog.EEventLevel.Information,
                        DataLog.EEventID.Information_General,
                        MethodBase.GetCurrentMethod(),
                        Resources.zDevices_Generators_Noisemap_Ridged_LoadFile_EventLog);
          }

        return nResult;
        }
      catch (Exception ex)
        {
        ErrorManager.SetError(Resources.z_File_Error_Read, ex);
        ErrorManager.ShowErrorMsgbox();

        return false;
        }
      finally
        {
        if (cFileStream != null)
          cFileStream.Dispose();
        }
      }

    /// <summary>
    /// Writes a standalone noisemap file: header, this device's block, then footer. An empty
    /// filespec from a cancelled dialog returns true without writing; a failed backup returns false
    /// before the file is opened.
    /// </summary>
    public override Boolean SaveFile()
      {
      String zFilespec =
        FileDialogx.GetNoisemapSaveFilespec(FileFilter.FilterTSnoisemapRidgedSave,
                                            NoisemapFileName);

      if (String.IsNullOrEmpty(zFilespec) == true)
        return true;

      if (Filex.CreateFileBackup(zFilespec) == false)
        return false;

      FileStream cFileStream = null;

      try
        {
        // FileMode.Create truncates an existing file, which is why the backup step comes first.
        cFileStream = new FileStream(zFilespec, FileMode.Create, FileAccess.Write, FileShare.Write);

        using (BinaryWriter cBinaryWriter =
                            new BinaryWriter(cFileStream, Encoding.ASCII))
          {
          // Same ownership handoff as in LoadFile: the writer disposes the stream, so finally must
          // only do so if the writer was never built.
          cFileStream = null;

          FileFormats.Hmes.Common.WriteNoisemapHeader(cBinaryWriter);
          WriteBlock(cBinaryWriter);
          FileFormats.Hmes.Common.WriteNoisemapFooter(cBinaryWriter);
          }

        // Reached only after the writer has been disposed without an exception, so the name is
        // recorded once the file is fully written.
        NoisemapFilespec = zFilespec;
        DataLog.Write(DataLog.EEventLevel.Information,
                      DataLog.EEventID.Information_General,
                      MethodBase.GetCurrentMethod(),
                      Stringx.JoinWithSpace(Resources.zDevices_Generators_Noisemap_Ridged_SaveFile_EventLog,
                                            zFilespec));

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
        if (cFileStream != null)
          cFileStream.Dispose();
        }
      }

    /// <summary>
    /// Draws a fresh value for each generator and warp setting, with numeric bounds matching
    /// ValidateProperties except Size, drawn from 5 to 2500 while validation allows up to 10000.
    /// OutputGain, OutputOffset, the name and the comment are left unchanged.
    /// </summary>
    public override void RandomizeProperties()
      {
      RandomNumber cRandomNumbers = new RandomNumber();

      m_cNoisemap.OffsetX                         = cRandomNumbers.GetNumber( -999999, 999999);
      m_cNoisemap.OffsetY                         = cRandomNumbers.GetNumber( -999999, 999999);

      m_cNoisemap.NoiseGenerator.Seed             = cRandomNumbers.GetNumber( 0, Int32.MaxValue);
      m_cNoisemap.NoiseGenerator.Reseed           = cRandomNumbers.GetBoolean();
      m_cNoisemap.NoiseGenerator.RidgedType       = (QUAMERA.HMES.Noise.Generator.Ridged.ERidgedType)cRandomNumbers.GetNumber( 0, 6);
      m_cNoisemap.NoiseGenerator.Size             = cRandomNumbers.GetNumber( 5, 2500);
      m_cNoisemap.Layout                          = cRandomNumbers.GetNumber( 0, 1000);
      m_cNoisemap.NoiseGenerator.Detail           = cRandomNumbers.GetNumber( 1, 16);
      m_cNoisemap.NoiseGenerator.Density          = cRandomNumbers.GetNumber( 100, 400);
      m_cNoisemap.NoiseGenerator.Strength         = cRandomNumbers.GetNumber( 1, 200);
      m_cNoisemap.NoiseGenerator.Altitude         = cRandomNumbers.GetNumber( -200, 400);
      m_cNoisemap.NoiseGenerator.Shape            = cRandomNumbers.GetNumber( 1, 5000);

      m_cNoisemap.IsWarpEnable                    = cRandomNumbers.GetBoolean();
      m_cNoisemap.WarpSeed                        = cRandomNumbers.GetNumber( 0, Int32.MaxValue);
      m_cNoisemap.WarpInterpolationType           = (QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType)cRandomNumbers.GetNumber( 0, 2);
      m_cNoisemap.WarpFrequency                   = cRandomNumbers.GetNumber( 1, 2000);
      m_cNoisemap.WarpGain                        = cRandomNumbers.GetNumber( 1, 100);
      }


    //
    // Creation
    //
    public void Copy(RidgedDevice cSource)
      {
      m_cDatamap = cSource.Datamap;

      m_cNoisemap.Copy(cSource.Noisemap);
      }

    /// <summary>
    /// Assigns all 19 settings directly in block order without calling ValidateProperties, so
    /// callers must pass values already in range.
    /// </summary>
    public void SetProperties(Int32                         iOffsetX,
                              Int32                         iOffsetY,
                              Int32                         iSeed,
                              Boolean                       nReseed,
                              QUAMERA.HMES.Noise.Generator.Ridged.ERidgedType  eRidgedType,
                              Int32                         iSize,
                              Int32                         iLayout,
                              Int32                         iDetail,
                              Int32                         iDensity,
                              Int32                         iStrength,
                              Int32                         iAltitude,
                              Int32                         iShape,
                              Int32                         iOutputGain,
                              Int32                         iOutputOffset,
                              Boolean                       nWarpEnabled,
                              Int32                         iWarpSeed,
                              QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType eWarpInterp,
                              Int32                         iWarpFrequency,
                              Int32                         iWarpGain)
      {
      m_cNoisemap.OffsetX                                   = iOffsetX;
      m_cNoisemap.OffsetY                                   = iOffsetY;

      m_cNoisemap.NoiseGenerator.Seed                       = iSeed;
      m_cNoisemap.NoiseGenerator.Reseed                     = nReseed;
      m_cNoisemap.NoiseGenerator.RidgedType                 = eRidgedType;
      m_cNoisemap.NoiseGenerator.Size                       = iSize;
      m_cNoisemap.Layout                                    = iLayout;
      m_cNoisemap.NoiseGenerator.Detail                     = iDetail;
      m_cNoisemap.NoiseGenerator.Density                    = iDensity;
      m_cNoisemap.NoiseGenerator.Strength                   = iStrength;
      m_cNoisemap.NoiseGenerator.Altitude                   = iAltitude;
      m_cNoisemap.NoiseGenerator.Shape                      = iShape;

      m_cNoisemap.OutputGain                                = iOutputGain;
      m_cNoisemap.OutputOffset                              = iOutputOffset;

      m_cNoisemap.IsWarpEnable                              = nWarpEnabled;
      m_cNoisemap.WarpSeed                                  = iWarpSeed;
      m_cNoisemap.WarpInterpolationType                     = eWarpInterp;
      m_cNoisemap.WarpFrequency                             = iWarpFrequency;
      m_cNoisemap.WarpGain                                  = iWarpGain;
      }



    //
    // Internal
    // 
    protected override String CreatePropertiesString()
      {
      try
        {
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

        cStringBuilder.Append(Convert.ToString(m_cNoisemap.OffsetX));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.OffsetY));
        cStringBuilder.Append(",");

        cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Seed));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Reseed));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Enumx.ToIntToString(m_cNoisemap.NoiseGenerator.RidgedType));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Size));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.Layout));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Detail));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Density));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Strength));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Altitude));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.NoiseGenerator.Shape));
        cStringBuilder.Append(",");

        cStringBuilder.Append(Convert.ToString(m_cNoisemap.OutputGain));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.OutputOffset));
        cStringBuilder.Append(",");

        cStringBuilder.Append(Convert.ToString(m_cNoisemap.IsWarpEnable));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.WarpSeed));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Enumx.ToIntToString(m_cNoisemap.WarpInterpolationType));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.WarpFrequency));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_cNoisemap.WarpGain));

        return cStringBuilder.ToString();
        }
      catch
        {
        return String.Empty;
        }
      }

    /// <summary>
    /// Rebuilds the settings from a string made by CreatePropertiesString. Identifier, group and
    /// title must match this device exactly and every numeric field must parse; any failure,
    /// including a null input or a wrong field count, lands in the catch, which calls Default and
    /// returns false. Values that parse but are out of range are clamped by ValidateProperties
    /// rather than rejected.
    /// </summary>
    protected override Boolean ParsePropertiesString(String zProperties)
      {
      try
        {
        // Index of the next field; each read advances it, so the field order here must match the
        // write order.
        Int32 iProperty = 0;

        //
        // all properties must be present to pass validation
        //
        String[] azProperties = zProperties.Split(',');

        // The string has the 19 settings plus five leading fields (identifier, group, title, name,
        // comment), so exactly 24 comma-separated parts are required.
        if (azProperties.Length != PROPERTIES_COUNT + 5)
          throw new FormatException();

        if (Enumx.ParseIntString(azProperties[iProperty++],
                                 out EBlockIdentifier eDeviceIdentifier) == true)
          {
          if ((eDeviceIdentifier == m_eDeviceIdentifier) == false)
            throw new FormatException();
          }
        else throw new FormatException();

        if (Enumx.ParseIntString(azProperties[iProperty++],
                                 out BDevice.EDeviceGroup eDeviceGroup) == true)
          {
          if ((eDeviceGroup == m_eDeviceGroup) == false)
            throw new FormatException();
          }
        else throw new FormatException();

        if (String.Equals(azProperties[iProperty++], m_zDeviceTitle) == false)
          throw new FormatException();

        // Name and comment are cut to the lengths the binary block uses; semicolons written in
        // place of commas stay semicolons.
        m_zDeviceName = Stringx.Left(azProperties[iProperty++], DEVICE_NAME_LENGTH);
        m_zDeviceComment = Stringx.Left(azProperties[iProperty++], DEVICE_COMMENT_LENGTH);

        if (Int32.TryParse(azProperties[iProperty++], out Int32 iValue) == true)
          m_cNoisemap.OffsetX = iValue;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.OffsetY = iValue;
        else throw new FormatException();

        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.NoiseGenerator.Seed = iValue;
        else throw new FormatException();
        if (Boolean.TryParse(azProperties[iProperty++], out Boolean nValue) == true)
          m_cNoisemap.NoiseGenerator.Reseed = nValue;
        else throw new FormatException();
        if (Enumx.ParseIntString(azProperties[iProperty++], out QUAMERA.HMES.Noise.Generator.Ridged.ERidgedType eRidged) == true)
          m_cNoisemap.NoiseGenerator.RidgedType = eRidged;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.NoiseGenerator.Size = iValue;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.Layout = iValue;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.NoiseGenerator.Detail = iValue;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.NoiseGenerator.Density = iValue;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.NoiseGenerator.Strength = iValue;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.NoiseGenerator.Altitude = iValue;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.NoiseGenerator.Shape = iValue;
        else throw new FormatException();

        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.OutputGain = iValue;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.OutputOffset = iValue;
        else throw new FormatException();

        if (Boolean.TryParse(azProperties[iProperty++], out nValue) == true)
          m_cNoisemap.IsWarpEnable = nValue;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.WarpSeed = iValue;
        else throw new FormatException();
        if (Enumx.ParseIntString(azProperties[iProperty++], out QUAMERA.HMES.Noise.Generator.Warp.EInterpolationType eInterp) == true)
          m_cNoisemap.WarpInterpolationType = eInterp;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.WarpFrequency = iValue;
        else throw new FormatException();
        if (Int32.TryParse(azProperties[iProperty++], out iValue) == true)
          m_cNoisemap.WarpGain = iValue;
        else throw new FormatException();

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
    /// Clamps each numeric setting into its range and passes both enums through their EnumValidate
    /// helpers; the two booleans need no check. Example: Size 12000 becomes 10000, Altitude -500
    /// becomes -200 and a negative Seed becomes 0. ReadBlock and ParsePropertiesString both call it
    /// last, after every field is assigned.
    /// </summary>
    void ValidateProperties()
      {
      m_cNoisemap.OffsetX =
        Numberx.Clamp(m_cNoisemap.OffsetX, -999999, 999999);
      m_cNoisemap.OffsetY =
        Numberx.Clamp(m_cNoisemap.OffsetY, -999999, 999999);

      m_cNoisemap.NoiseGenerator.Seed =
        Numberx.Clamp(m_cNoisemap.NoiseGenerator.Seed, 0, Int32.MaxValue);
      m_cNoisemap.NoiseGenerator.RidgedType =
        QUAMERA.HMES.Noise.Generator.Ridged.EnumValidate(m_cNoisemap.NoiseGenerator.RidgedType);
      m_cNoisemap.NoiseGenerator.Size =
        Numberx.Clamp(m_cNoisemap.NoiseGenerator.Size, 5, 10000);
      m_cNoisemap.Layout =
        Numberx.Clamp(m_cNoisemap.Layout, 0, 1000);
      m_cNoisemap.NoiseGenerator.Detail =
        Numberx.Clamp(m_cNoisemap.NoiseGenerator.Detail, 1, 16);
      m_cNoisemap.NoiseGenerator.Density =
        Numberx.Clamp(m_cNoisemap.NoiseGenerator.Density, 100, 400);
      m_cNoisemap.NoiseGenerator.Strength =
        Numberx.Clamp(m_cNoisemap.NoiseGenerator.Strength, 1, 200);
      m_cNoisemap.NoiseGenerator.Altitude =
        Numberx.Clamp(m_cNoisemap.NoiseGenerator.Altitude, -200, 400);
      m_cNoisemap.NoiseGenerator.Shape =
        Numberx.Clamp(m_cNoisemap.NoiseGenerator.Shape, 1, 5000);

      // OutputGain has a floor of 1, so a gain of 0 from a file or string becomes 1.
      m_cNoisemap.OutputGain =
        Numberx.Clamp(m_cNoisemap.OutputGain, 1, 300);
      m_cNoisemap.OutputOffset =
        Numberx.Clamp(m_cNoisemap.OutputOffset, 0, 1000);

      m_cNoisemap.WarpSeed =
        Numberx.Clamp(m_cNoisemap.WarpSeed, 0, Int32.MaxValue);
      m_cNoisemap.WarpInterpolationType =
        QUAMERA.HMES.Noise.Generator.Warp.EnumValidate(m_cNoisemap.WarpInterpolationType);
      m_cNoisemap.WarpFrequency =
        Numberx.Clamp(m_cNoisemap.WarpFrequency, 1, 2000);
      m_cNoisemap.WarpGain =
        Numberx.Clamp(m_cNoisemap.WarpGain, 1, 100);
      }
    }
  }
