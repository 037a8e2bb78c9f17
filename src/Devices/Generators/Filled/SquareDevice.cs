using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Generator.Filled;

namespace QUAMERA.HMES.Devices.Generators.Filled
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  /// <summary>
  /// Square Generator Device.
  /// </summary>
  internal class SquareDevice : BGeneratorDevice, IGeneratorDevice
  {
    private const String FILE_BLOCK_NAME = "DevicesGeneratorsShapeFilledSquareDevice";
    private const UInt32 FILE_BLOCK_VERSION = 0x01000000; //1.0.0.0
    /// <summary>
    /// Bytes this block occupies in the project file. It must stay equal to what WriteBlock emits,
    /// and to what ReadBlock consumes, including padding.
    /// </summary>
    private const Int64 FILE_BLOCK_SIZE = 160;
    private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 24;
    private const Int32 FILE_BLOCK_PADDING = 8;
    /// <summary>
    /// Count of device-specific fields in the text line, excluding the 5 header fields.
    /// </summary>
    private const Int32 PROPERTIES_COUNT = 6;
    private Square m_cSquare = new Square();
    private Int32 m_iXOffset;
    private Int32 m_iYOffset;
    private Int32 m_iSize;
    private Single m_fSquareValue;
    private Boolean m_nDoFillOutside;
    private Single m_fOutsideValue;

    /// <summary>
    /// Square Generator Device Constructor.
    /// </summary>
    public SquareDevice()
    {
      this.m_eDeviceType = DeviceManager.EDeviceType.GeneratorFilledSquare;
      this.m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceGeneratorFilledSquare;
      this.m_eDeviceGroup = EDeviceGroup.Generator;
      this.m_zDeviceTitle = Properties.Resources.zDevices_Generators_Filled_SquareDevice_Title;
      this.m_zDeviceName = Properties.Resources.zDevices_Generators_Filled_SquareDevice_Name;
      this.m_zDeviceComment = Properties.Resources.zDevices_Generators_Filled_SquareDevice_Title;
      this.m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
      // Execute only reads settings fields and writes to the given datamap, which allows running
      // on several datamaps at once.
      this.m_nDoesSupportMultiThread = true;               //This device does support MultiThread.
      this.Default();
    }

    /// <summary>
    /// Square Generator Device File Block Name.
    /// </summary>
    public static String FileBlockName
    {
      get { return FILE_BLOCK_NAME; }
    }

    /// <summary>
    /// Square Generator Device File Block Size.
    /// </summary>
    public static Int64 FileBlockSize
    {
      get { return FILE_BLOCK_SIZE; }
    }

    /// <summary>
    /// Square Generator Device File Block Version.
    /// </summary>
    public static UInt32 FileBlockVersion
    {
      get { return FILE_BLOCK_VERSION; }
    }
    /// <summary>
    /// Square Generator Device X Offset.
    /// </summary>
    public Int32 XOffset
    {
      get { return this.m_iXOffset; }
      set { this.m_iXOffset = value; }
    }
    /// <summary>
    /// Square Generator Device Y Offset.
    /// </summary>
    public Int32 YOffset
    {
      get { return this.m_iYOffset; }
      set { this.m_iYOffset = value; }
    }
    /// <summary>
    /// Square Generator Device Size.
    /// </summary>
    public Int32 Size
    {
      get { return this.m_iSize; }
      set { this.m_iSize = value; }
    }
    /// <summary>
    /// Square Generator Device Square Value.
    /// </summary>
    public Single SquareValue
    {
      get { return this.m_fSquareValue; }
      set { this.m_fSquareValue = value; }
    }
    /// <summary>
    /// Square Generator Device Do Fill Outside Option
    /// </summary>
    public Boolean DoFillOutside
    {
      get { return this.m_nDoFillOutside; }
      set { this.m_nDoFillOutside = value; }
    }
    /// <summary>
    /// Square Generator Device Outside Value.
    /// </summary>
    public Single OutsideValue
    {
      get { return this.m_fOutsideValue; }
      set { this.m_fOutsideValue = value; }
    }

    /// <summary>
    /// Default device properties.
    /// </summary>
    public override void Default()
    {
      this.m_swStopwatch.Reset();
      this.m_iXOffset = 0;
      this.m_iYOffset = 0;
      // Size 1 is the smallest value ValidateProperties allows.
      this.m_iSize = 1;
      this.m_fSquareValue = 50;
      this.m_nDoFillOutside = false;
      this.m_fOutsideValue = 50;
    }

    /// <summary>
    /// Edit device properties with dialog.
    /// </summary>
    public override Boolean Edit(Editor.Viewport.xUCViewportControl cViewportControl)
    {
      // Validation runs even when editing is skipped, so callers always see clamped values after
      // Edit.
      this.ValidateProperties();                            //Validate properties values.

      //Check if the edit option is disabled.
      if (this.m_nDoSkipEdit == true)
      {
        return true;                                        //Exit function.
      }

      //Edit device properties.
      using (xformSquare cDialog = new xformSquare())       //New edit device properties dialog.
      {
        cDialog.dlgSquareDevice = this;                   //Set device to edit.
        // Only an OK result counts as success. Closing or cancelling the dialog returns false.
        if (cDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          return true;                                      //Return OK.
        }
      }
      return false;                                         //Return ERROR.
    }

    /// <summary>
    /// Execute device on current datamap.
    /// </summary>
    /// <param name="cBackgroundWorker">Background worker thread.</param>
    public override Boolean Execute(BackgroundWorker cBackgroundWorker)
    {
      // The stopwatch is reset on each run, so it only measures the latest execution.
      this.m_swStopwatch.Reset();
      this.m_swStopwatch.Start();

      // The device's own datamap is used here. The overload below fills a caller-supplied datamap
      // with the same settings.
      this.m_cSquare.Execute(this.m_cDatamap, this.m_iXOffset, this.m_iYOffset, this.m_iSize, this.m_fSquareValue, this.m_nDoFillOutside, this.m_fOutsideValue);

      this.m_swStopwatch.Stop();
      return true;
    }

    /// <summary>
    /// Execute device on given datamap.
    /// </summary>
    /// <param name="cDatamap">Given datamap to execute.</param>
    /// <param name="cBackgroundWorker">Background worker thread.</param>
    public override Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      this.m_swStopwatch.Reset();
      this.m_swStopwatch.Start();

      this.m_cSquare.Execute(cDatamap, this.m_iXOffset, this.m_iYOffset, this.m_iSize, this.m_fSquareValue, this.m_nDoFillOutside, this.m_fOutsideValue);

      this.m_swStopwatch.Stop();
      return true;
    }

    /// <summary>
    /// Read device properties from given binary file strem.
    /// </summary>
    /// <param name="binaryReader">Given binary file stream to read from.</param>
    public override void ReadBlock(BinaryReader binaryReader)
    {
      //Read and check file block start fields.
      if (Common.ReadDataBlockStartFields(binaryReader, FileBlockSize) != true)
      {
        // Bad start fields or a name or version mismatch returns before any property is read, so
        // the device keeps its current values.
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }

      //Read and check file block name and version fields.
      if (Common.ReadDataBlockNameVersionFields(binaryReader, SquareDevice.FileBlockName, SquareDevice.FileBlockVersion) != true)
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }

      // Fields are read in exactly the order and widths WriteBlock writes them. Reordering either
      // side, or changing a width, misaligns every following field and the end fields check.
      this.m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      this.m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
      this.m_iXOffset = binaryReader.ReadInt32();
      this.m_iYOffset = binaryReader.ReadInt32();
      this.m_iSize = binaryReader.ReadInt32();
      this.m_fSquareValue = binaryReader.ReadSingle();
      this.m_nDoFillOutside = Binary.ReadBool(binaryReader);
      this.m_fOutsideValue = binaryReader.ReadSingle();
      // Padding is consumed so the reader ends at the block's end fields. It must match the
      // padding written by WriteBlock.
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      //Read and check file block end fields.
      if (Common.ReadDataBlockEndFields(binaryReader) != true)
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }

      // File values may come from an edited or older file, so they are clamped to the valid ranges
      // before use.
      this.ValidateProperties();                       //Validate properties values.

      return;                                               //Retturn.
    }

    /// <summary>
    /// Write device properties to given binary file stream.
    /// </summary>
    /// <param name="binaryWriter">Gievn binary file stream to write to.</param>
    public override void WriteBlock(BinaryWriter binaryWriter)
    {
      //Write file block start fields.
      Common.WriteDataBlockStartFields(binaryWriter, FileBlockSize);

      //Write file block name and version fields.
      Common.WriteDataBlockNameVersionFields(binaryWriter, SquareDevice.FileBlockName, SquareDevice.FileBlockVersion);

      // Name and comment are stored in fixed 32-wide fields, matching the 32 limit applied when
      // parsing the text line.
      Binary.WriteString(binaryWriter, this.m_zDeviceName, DEVICE_NAME_LENGTH);
      Binary.WriteString(binaryWriter, this.m_zDeviceComment, DEVICE_COMMENT_LENGTH);
      binaryWriter.Write(this.m_iXOffset);
      binaryWriter.Write(this.m_iYOffset);
      binaryWriter.Write(this.m_iSize);
      binaryWriter.Write(this.m_fSquareValue);
      Binary.WriteBool(binaryWriter, this.m_nDoFillOutside);
      binaryWriter.Write(this.m_fOutsideValue);
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

      //Write file block end fields.
      Common.WriteDataBlockEndFields(binaryWriter);

      return; //Return.
    }

    /// <summary>
    /// Copy from given instance.
    /// </summary>
    /// <param name="cSource">Given instance to copy from.</param>
    public void Copy(SquareDevice cSource)
    {
      // Datamap and colorset are taken as the source's references, not duplicated. Name, comment
      // and identifiers are not copied.
      this.m_cDatamap = cSource.Datamap;
      this.m_cColorset = cSource.Colorset;
      this.m_iXOffset = cSource.XOffset;
      this.m_iYOffset = cSource.YOffset;
      this.m_iSize = cSource.Size;
      this.m_fSquareValue = cSource.SquareValue;
      this.m_nDoFillOutside = cSource.DoFillOutside;
      this.m_fOutsideValue = cSource.OutsideValue;
    }

    /// <summary>
    /// Set device properties.
    /// </summary>
    /// <param name="iXOffset">X Offset.</param>
    /// <param name="iYOffset">Y Offset.</param>
    /// <param name="iSize">Square Size.</param>
    /// <param name="fSquareValue">Square Value.</param>
    /// <param name="nDoFillOutside">Do Fill Outside option.</param>
    /// <param name="fOutsideValue">Outside Value.</param>
    public void SetProperties(Int32 iXOffset, Int32 iYOffset, Int32 iSize, Single fSquareValue, Boolean nDoFillOutside, Single fOutsideValue)
    {
      this.m_iXOffset = iXOffset;
      this.m_iYOffset = iYOffset;
      this.m_iSize = iSize;
      this.m_fSquareValue = fSquareValue;
      this.m_nDoFillOutside = nDoFillOutside;
      this.m_fOutsideValue = fOutsideValue;
      // Values passed in are clamped immediately, so the properties never hold out-of-range values
      // after this call.
      this.ValidateProperties();
    }

    /// <summary>
    /// Convert device properties to string.
    /// </summary>
    protected override String CreatePropertiesString()
    {
      try
      {
        StringBuilder zBuilder = new StringBuilder();
        // Field order here must match the index order read in ParsePropertiesString.
        zBuilder.Append(Enumx.ToIntToString(this.m_eDeviceIdentifier));
        zBuilder.Append(",");
        zBuilder.Append(Enumx.ToIntToString(this.m_eDeviceGroup));
        zBuilder.Append(",");
        zBuilder.Append(this.m_zDeviceTitle);
        zBuilder.Append(",");
        zBuilder.Append(this.m_zDeviceName.Replace(',', ';'));
        zBuilder.Append(",");
        zBuilder.Append(this.m_zDeviceComment.Replace(',', ';'));
        zBuilder.Append(",");
        zBuilder.Append(this.m_iXOffset.ToString());
        zBuilder.Append(",");
        zBuilder.Append(this.m_iYOffset.ToString());
        zBuilder.Append(",");
        zBuilder.Append(this.m_iSize.ToString());
        zBuilder.Append(",");
        // "G9" writes enough digits for a Single to parse back to the same value. Without it a
        // save and load through text could drift.
        zBuilder.Append(this.m_fSquareValue.ToString("G9", CultureInfo.InvariantCulture));
        zBuilder.Append(",");
        zBuilder.Append(this.m_nDoFillOutside.ToString());
        zBuilder.Append(",");
        zBuilder.Append(this.m_fOutsideValue.ToString("G9", CultureInfo.InvariantCulture));
        return zBuilder.ToString();
      }
      catch
      {
        return String.Empty;
      }
    }

    /// <summary>
    /// Parse device properties from given string.
    /// </summary>
    /// <param name="zProperties">Given string to parse.</param>
    protected override Boolean ParsePropertiesString(String zProperties)
    {
      try
      {
        String[] zSplit = zProperties.Split(',');
        // The line holds 5 header fields (identifier, group, title, name, comment) plus the 6
        // properties, for 11 in total. CreatePropertiesString writes the name and comment with
        // their commas made semicolons, so they add no fields.
        if (zSplit.Length != PROPERTIES_COUNT + 5)
        {
          throw new FormatException();
        }
        Int32 iIndex = 0;
        TSworld.EBlockIdentifier eNewDeviceIdentifier;
        if (Enumx.ParseIntString(zSplit[iIndex++], out eNewDeviceIdentifier) != true)
        {
          throw new FormatException();
        }
        BDevice.EDeviceGroup eNewDeviceGroup;
        if (Enumx.ParseIntString(zSplit[iIndex++], out eNewDeviceGroup) != true)
        {
          throw new FormatException();
        }
        // The title must match this device's own title. This rejects a line produced by a
        // different device type even when the field count matches.
        if (String.Equals(zSplit[iIndex++], this.m_zDeviceTitle) != true)
        {
          throw new FormatException();
        }
        String zName = zSplit[iIndex++];
        // Truncated to 32 so the value still fits the fixed-width name field written by
        // WriteBlock.
        this.m_zDeviceName = zName.Substring(0, Math.Min(DEVICE_NAME_LENGTH, zName.Length));
        String zComment = zSplit[iIndex++];
        this.m_zDeviceComment = zComment.Substring(0, Math.Min(DEVICE_COMMENT_LENGTH, zComment.Length));
        Int32 iNew;
        if (Int32.TryParse(zSplit[iIndex++], out iNew) == true)
        {
          this.m_iXOffset = iNew;
        }
        else
        {
          throw new FormatException();
        }
        if (Int32.TryParse(zSplit[iIndex++], out iNew) == true)
        {
          this.m_iYOffset = iNew;
        }
        else
        {
          throw new FormatException();
        }
        if (Int32.TryParse(zSplit[iIndex++], out iNew) == true)
        {
          this.m_iSize = iNew;
        }
        else
        {
          throw new FormatException();
        }
        Single fNew;
        if (Single.TryParse(zSplit[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fNew) == true)
        {
          this.m_fSquareValue = fNew;
        }
        else
        {
          throw new FormatException();
        }
        Boolean nNew;
        if (Boolean.TryParse(zSplit[iIndex++], out nNew) == true)
        {
          this.m_nDoFillOutside = nNew;
        }
        else
        {
          throw new FormatException();
        }
        if (Single.TryParse(zSplit[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fNew) == true)
        {
          this.m_fOutsideValue = fNew;
        }
        else
        {
          throw new FormatException();
        }
        this.m_eDeviceIdentifier = eNewDeviceIdentifier;
        this.m_eDeviceGroup = eNewDeviceGroup;
        // Parsed numbers are only checked for format, so range limits are applied here.
        this.ValidateProperties();
        return true; //Success, return OK.
      }
      catch
      {
        this.Default();
        return false; //Error, return ERROR.
      }
    }

    /// <summary>
    /// Validate device properties.
    /// </summary>
    protected override void ValidateProperties()
    {
      if (this.m_iXOffset < -1000000)
      {
        this.m_iXOffset = -1000000;
      }
      if (this.m_iXOffset > 1000000)
      {
        this.m_iXOffset = 1000000;
      }
      if (this.m_iYOffset < -1000000)
      {
        this.m_iYOffset = -1000000;
      }
      if (this.m_iYOffset > 1000000)
      {
        this.m_iYOffset = 1000000;
      }
      // A size below 1 would fill nothing, so 1 is the smallest square. Offsets and size are
      // capped at ±1000000.
      if (this.m_iSize < 1)
      {
        this.m_iSize = 1;
      }
      if (this.m_iSize > 1000000)
      {
        this.m_iSize = 1000000;
      }
      // Height levels are kept within 0..100. Both the square value and the outside value use the
      // same range.
      if (this.m_fSquareValue < 0)
      {
        this.m_fSquareValue = 0;
      }
      if (this.m_fSquareValue > 100)
      {
        this.m_fSquareValue = 100;
      }
      if (this.m_fOutsideValue < 0)
      {
        this.m_fOutsideValue = 0;
      }
      if (this.m_fOutsideValue > 100)
      {
        this.m_fOutsideValue = 100;
      }
    }
  }
}
