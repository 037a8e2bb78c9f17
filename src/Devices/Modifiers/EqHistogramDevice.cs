/*
 * Wraps a histogram-based height modifier as a device. The constructor sets the device's identity
 * and resource strings, and both Execute overloads then hand a datamap to one EqHistogram instance
 * while the stopwatch times the pass: the first uses the device's own datamap, the second uses the
 * caller's. The device has no tunable settings, so its file block and its properties string carry
 * only the name and comment besides the fixed identity fields. WriteBlock and ReadBlock must keep
 * the same field order, and CreatePropertiesString and ParsePropertiesString must agree on the
 * same five comma-separated fields.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.DeviceExecute;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.MathCurve;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  /// <summary>
  /// Device that calculates and applies an automatic exposure adjustment using a histogram.
  /// </summary>
  internal class EqHistogramDevice : BModifierDevice
  {
    #region Constants

    /// <summary>
    /// Name and version are compared by ReadDataBlockNameVersionFields on read, and a block whose
    /// values differ is skipped rather than converted.
    /// </summary>
    private const string FILE_BLOCK_NAME = "DevicesModifiersEqHistogramDevice";
    private const UInt32 FILE_BLOCK_VERSION = 0x0100_0000;
    /// <summary>
    /// The same size goes to the start-field writer and to the start-field check on read, and the
    /// constructor also stores it in m_lFileBlockSizeInBytes, so all three change together.
    /// </summary>
    private const Int64 FILE_BLOCK_SIZE = 128; // bytes
    private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 0; // bytes
    /// <summary>
    /// Zero padding means ReadBytes(0) consumes nothing on read, so the end fields follow the
    /// comment field directly.
    /// </summary>
    private const Int32 FILE_BLOCK_PADDING = 0; // bytes
    // Properties
    private const Int32 PROPERTIES_COUNT = 0;

    #endregion
    #region Member Variables

    // Histogram algorithm and parameters
    private QUAMERA.HMES.Modifier.EqHistogram m_cEqHistogram = new QUAMERA.HMES.Modifier.EqHistogram();

    #endregion
    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public EqHistogramDevice()
    {
      this.m_eDeviceType        = DeviceManager.EDeviceType.ModifierAutoExposure;
      this.m_eDeviceIdentifier  = EBlockIdentifier.DeviceModifierAutoExposure;
      this.m_eDeviceGroup       = BDevice.EDeviceGroup.Modifier;
      this.m_zDeviceTitle       = Resources.zDevices_Modifiers_AutoExposureDevice_Title;
      this.m_zDeviceName        = Resources.zDevices_Modifiers_AutoExposureDevice_Name;
      this.m_zDeviceComment     = Resources.zDevices_Modifiers_AutoExposureDevice_Title;
      this.m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

      this.m_nDoesSupportTerrainStackMask = true;

      // Memory estimate of 2^18, which is 262,144.
      this.m_lMemoryUsed = (Int64)Math.Pow(2, 18);

      // Default only resets the stopwatch here, because there are no settings to restore.
      this.Default();
    }

    #endregion
    #region Serialization

    public static string FileBlockName
    {
      get { return FILE_BLOCK_NAME; }
    }
    public static UInt32 FileBlockVersion
    {
      get { return FILE_BLOCK_VERSION; }
    }
    public static Int64 FileBlockSize
    {
      get { return FILE_BLOCK_SIZE; }
    }

    #endregion

    #region Generic Operations

    /// <summary>
    /// Default values.
    /// </summary>
    public override void Default()
    {
      // Name and comment are left as they are, so calling Default never clears them.
      this.m_swStopwatch.Reset();
    }
    /// <summary>
    /// Edit dialog.
    /// </summary>
    public override bool Edit(xUCViewportControl cViewportControl)
    {
      // With m_nDoSkipEdit set, the terrain-stack check is bypassed and the edit counts as
      // accepted.
      if (m_nDoSkipEdit)
        return true;

      // No dialog exists for this device, so apart from refusing on a terrain stack the call just
      // returns true.
      if (this.m_nIsOnTerrainStack)
      {
        // Device is on a Terrain Stack, do not allow editing.
        MessageBoxx.Information(Resources.zDevices_IsOnTerrainStack_NoEdit);
        return false;
      }

      return true;
    }
    /// <summary>
    /// Execute the device.
    /// </summary>
    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
      this.m_swStopwatch.Reset();
      this.m_swStopwatch.Start();

      // The outcome of the histogram pass is not read, and the method returns true after timing
      // it.
      m_cEqHistogram.Execute(this.m_cDatamap);

      this.m_swStopwatch.Stop();
      return true;
    }
    /// <summary>
    /// Execute the device.
    /// </summary>
    public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      this.m_swStopwatch.Reset();
      this.m_swStopwatch.Start();

      // Same as the other overload, but it runs on the datamap the caller passes instead of
      // m_cDatamap.
      m_cEqHistogram.Execute(cDatamap);

      this.m_swStopwatch.Stop();
      return true;
    }

    #endregion
    #region Serialization Operations

    /// <summary>
    /// Load data into device from a file block.
    /// </summary>
    public override void ReadBlock(BinaryReader binaryReader)
    {
      // Each failed header check logs at Debug level and returns early, leaving the name and
      // comment unchanged.
      if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }

      // File Block Name and Version
      if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }

      // Fields are read in the order WriteBlock writes them: name, comment, padding, then end
      // fields.
      this.m_zDeviceName    = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      this.m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

      // Padding
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      // File Block End Fields
      if (Common.ReadDataBlockEndFields(binaryReader) == false)
      {
        // A bad end-field check is only logged, so the name and comment already read are kept and
        // validation still runs.
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }

      this.ValidateProperties();
    }
    /// <summary>
    /// Save data into file block.
    /// </summary>
    public override void WriteBlock(BinaryWriter binaryWriter)
    {
      // File Block Start Fields
      Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

      // File Block Name and Version
      Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      // File Block Properties
      Binary.WriteString(binaryWriter, this.m_zDeviceName,    DEVICE_NAME_LENGTH);
      Binary.WriteString(binaryWriter, this.m_zDeviceComment, DEVICE_COMMENT_LENGTH);

      // Padding
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

      // File Block End Fields
      Common.WriteDataBlockEndFields(binaryWriter);
    }

    #endregion
    #region Member Operations

    public void Copy(EqHistogramDevice cSource)
    {
      // Only the datamap and colorset are taken from the source, while the name, comment and
      // stopwatch stay this device's own.
      this.m_cDatamap = cSource.Datamap;
      this.m_cColorset = cSource.Colorset;
    }

    #endregion

    #region Properties

    protected override string CreatePropertiesString()
    {
      try
      {
        StringBuilder stringBuilder = new StringBuilder();
        // Enum values are written as integers, giving id,group,title,name,comment for
        // ParsePropertiesString to split back at each comma.
        stringBuilder.Append(Enumx.ToIntToString(this.m_eDeviceIdentifier));
        stringBuilder.Append(",");
        stringBuilder.Append(Enumx.ToIntToString(this.m_eDeviceGroup));
        stringBuilder.Append(",");
        stringBuilder.Append(this.m_zDeviceTitle);
        stringBuilder.Append(",");
        // A comma in the name or comment is written as a semicolon, so the parser can read
        // the string back.
        stringBuilder.Append(this.m_zDeviceName?.Replace(',', ';'));
        stringBuilder.Append(",");
        stringBuilder.Append(this.m_zDeviceComment?.Replace(',', ';'));

        return stringBuilder.ToString();
      }
      catch
      {
        // An exception yields an empty string, which ParsePropertiesString rejects because
        // splitting it gives one field, not five.
        return string.Empty;
      }
    }
    protected override bool ParsePropertiesString(string zProperties)
    {
      try
      {
        Int32 nIndex = 0;

        EBlockIdentifier eBlockIdentifier;
        EDeviceGroup eDeviceGroup;

        string[] zElements = zProperties.Split(',');
        // A name written with a semicolon in place of a comma still splits into five fields, and
        // the semicolon is kept as a semicolon when read back.
        if (zElements.Length != PROPERTIES_COUNT + 5)
          throw new FormatException();

        if (Enumx.ParseIntString(zElements[nIndex++], out eBlockIdentifier) == false)
          throw new FormatException();
        // Identifier, group and title must match this device exactly, so a string made by another
        // device type is refused.
        if (eBlockIdentifier != this.m_eDeviceIdentifier)
          throw new FormatException();
        if (Enumx.ParseIntString(zElements[nIndex++], out eDeviceGroup)    == false)
          throw new FormatException();
        if (eDeviceGroup    != this.m_eDeviceGroup)
          throw new FormatException();
        if (string.Equals(zElements[nIndex++], this.m_zDeviceTitle) == false)
          throw new FormatException();

        // Name and comment are cut to the same lengths the file block uses for them.
        this.m_zDeviceName    = Stringx.Left(zElements[nIndex++], DEVICE_NAME_LENGTH);
        this.m_zDeviceComment = Stringx.Left(zElements[nIndex++], DEVICE_COMMENT_LENGTH);

        this.ValidateProperties();
        return true;
      }
      catch
      {
        // Any failure resets the stopwatch through Default and reports false, and the name and
        // comment are only assigned after every check has passed.
        this.Default();
        return false;
      }
    }

    #endregion
  }
}
