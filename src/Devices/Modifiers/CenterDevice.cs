namespace QUAMERA.HMES.Devices.Modifiers
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.IO;
  using System.Text;
  using System.Windows.Forms;

  using static QUAMERA.HMES.DeviceExecute.DeviceManager;
  using QUAMERA.HMES.Editor.Viewport;
  using QUAMERA.HMES.EventLog;
  using QUAMERA.HMES.FileFormats.Hmes;
  using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
  using QUAMERA.HMES.FileIO;
  using QUAMERA.HMES.Modifier;
  using QUAMERA.HMES.Properties;

  /// <summary>
  /// The class implementing the Center device.
  /// </summary>
  internal class CenterDevice : BModifierDevice, IModifierDevice, IDevice
  {
    /// <summary>
    /// Identifiers for file format.
    /// </summary>
    private const String FILE_BLOCK_NAME = "DevicesModifiersCenterDevice";
    private const UInt32 FILE_BLOCK_VERSION = 0x01000000;
    /// <summary>
    /// This block carries only the two 32-character strings plus the framing fields, no modifier
    /// values.
    /// </summary>
    private const Int64 FILE_BLOCK_SIZE = 128;
    private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 0;
    private const Int32 FILE_BLOCK_PADDING = 0;
    /// <summary>
    /// The Center modifier has no settings, so the text form has only the 5 identity fields.
    /// </summary>
    private const Int32 PROPERTIES_COUNT = 0;

    /// <summary>
    /// The modifier.
    /// </summary>
    private Center m_cCenter = new Center();


    /// <summary>
    /// Constructor.
    /// </summary>
    public CenterDevice()
    {
      m_eDeviceType = EDeviceType.ModifierCenter;
      m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierCenter;
      m_eDeviceGroup = EDeviceGroup.Modifier;
      m_zDeviceTitle = Resources.zDevices_Modifiers_CenterDevice_Title;
      m_zDeviceName = Resources.zDevices_Modifiers_CenterDevice_Name;
      m_zDeviceComment = Resources.zDevices_Modifiers_CenterDevice_Title;
      m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

      // No multi-thread flag is set here, unlike Clamp, so this device keeps whatever the base
      // class holds for it.
      m_nDoesSupportTerrainStackMask |= true;

      Default();
    }


    /// <summary>
    /// Return the identifier string for this .hmes file block.
    /// </summary>
    public static String FileBlockName
    {
      get { return FILE_BLOCK_NAME; }
    }

    /// <summary>
    /// Return the file block size.
    /// </summary>
    public static Int64 FileBlockSize
    {
      get { return FILE_BLOCK_SIZE; }
    }

    /// <summary>
    /// Return the file block version.
    /// </summary>
    public static UInt32 FileBlockVersion
    {
      get { return FILE_BLOCK_VERSION; }
    }


    /// <summary>
    /// Set default paramater(s) for the device.
    /// </summary>
    public override void Default()
    {
      // No settings exist to reset; only the timing is cleared.
      m_swStopwatch.Reset();
    }

    /// <summary>
    /// Show device editor dialog.
    /// Return true when the dialog is OK-ed.
    /// </summary>
    public override Boolean Edit(xUCViewportControl cViewportControl)
    {
      if (m_nDoSkipEdit == true)
      {
        return true;
      }

      // Center has no dialog; on the terrain stack the user is told editing is not possible and
      // false is returned, otherwise adding it needs no confirmation.
      if (m_nIsOnTerrainStack == true)
      {
        DevExpressx.MessageBoxx.Information(Resources.zDevices_IsOnTerrainStack_NoEdit);
        return false;
      }

      return true;
    }

    /// <summary>
    /// Execute the device on the active heightmap.
    /// Return true if the device ran successful; false otherwise.
    /// </summary>
    public override Boolean Execute(BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      // Center takes no parameters, only the heightmap and the worker.
      Boolean nCenterResult = m_cCenter.Execute(m_cDatamap, cBackgroundWorker);

      m_swStopwatch.Stop();

      return nCenterResult;
    }

    /// <summary>
    /// Execute the device on the specific heightmap.
    /// Return true if the device ran successful; false otherwise.
    /// </summary>
    public override Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      Boolean nCenterResult = m_cCenter.Execute(cDatamap, cBackgroundWorker);

      m_swStopwatch.Stop();

      return nCenterResult;
    }

    /// <summary>
    /// Load the device properties from a file (BinaryReader) for .hmes file format.
    /// </summary>
    public override void ReadBlock(BinaryReader cBinaryReader)
    {
      // A size mismatch returns with the name and comment unchanged.
      if (Common.ReadDataBlockStartFields(cBinaryReader, FILE_BLOCK_SIZE) == false)
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }
      if (Common.ReadDataBlockNameVersionFields(cBinaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }
      //
      m_zDeviceName = Binary.ReadString(cBinaryReader, DEVICE_NAME_LENGTH);
      m_zDeviceComment = Binary.ReadString(cBinaryReader, DEVICE_COMMENT_LENGTH);
      // FILE_BLOCK_PADDING is 0, so no bytes are skipped; it stays so the layout matches
      // WriteBlock.
      cBinaryReader.ReadBytes(FILE_BLOCK_PADDING);
      //
      if (Common.ReadDataBlockEndFields(cBinaryReader) == false)
      {
        // A bad end marker is only logged, and there are no properties to validate afterwards.
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }
    }

    /// <summary>
    /// Save device properties + state to a file (BinaryWriter) for .hmes file format.
    /// </summary>
    public override void WriteBlock(BinaryWriter cBinaryWriter)
    {
      Common.WriteDataBlockStartFields(cBinaryWriter, FILE_BLOCK_SIZE);
      Common.WriteDataBlockNameVersionFields(cBinaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
      //
      Binary.WriteString(cBinaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      Binary.WriteString(cBinaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
      Binary.WritePadding(cBinaryWriter, FILE_BLOCK_PADDING);
      //
      Common.WriteDataBlockEndFields(cBinaryWriter);
    }

    /// <summary>
    /// Copy datafield from the specified CenterDevice.
    /// </summary>
    public void Copy(CenterDevice cSource)
    {
      // Only references are copied; both devices then share the same Datamap and Colorset.
      m_cDatamap = cSource.Datamap;
      m_cColorset = cSource.Colorset;
    }

    /// <summary>
    /// Save device properties as readable text.
    /// </summary>
    protected override String CreatePropertiesString()
    {
      try
      {
        StringBuilder cStringBuilder = new StringBuilder();

        cStringBuilder.Append(m_eDeviceIdentifier.ToIntToString());
        cStringBuilder.Append(",");

        cStringBuilder.Append(m_eDeviceGroup.ToIntToString());
        cStringBuilder.Append(",");

        cStringBuilder.Append(m_zDeviceTitle);
        cStringBuilder.Append(",");

        cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
        cStringBuilder.Append(",");

        // The comment is the last field, so no trailing comma follows it.
        cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));

        return cStringBuilder.ToString();
      }
      catch
      {
        return String.Empty;
      }
    }

    /// <summary>
    /// Read device properties from a string.
    /// Return true when successful.
    /// </summary>
    protected override Boolean ParsePropertiesString(String zProperties)
    {
      try
      {
        Int32 nIndex = 0;
        EBlockIdentifier eDeviceIdentifier;
        EDeviceGroup eDeviceGroup;

        String[] cProperties = zProperties.Split(new[] { ',' }, StringSplitOptions.None);
        // Exactly 5 fields are required.
        if (cProperties.Length != (PROPERTIES_COUNT + 5))
        {
          throw new FormatException();
        }

        if (cProperties[nIndex++].ParseIntString<EBlockIdentifier>(out eDeviceIdentifier) == true)
        {
          if (eDeviceIdentifier != m_eDeviceIdentifier)
          {
            throw new FormatException();
          }
        }
        else
        {
          throw new FormatException();
        }
        if (cProperties[nIndex++].ParseIntString<EDeviceGroup>(out eDeviceGroup) == true)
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
        if (String.Equals(cProperties[nIndex++], m_zDeviceTitle) == false)
        {
          throw new FormatException();
        }

        // Cut to 32 characters to match the binary string width.
        m_zDeviceName = cProperties[nIndex++].Left(DEVICE_NAME_LENGTH);
        m_zDeviceComment = cProperties[nIndex++].Left(DEVICE_COMMENT_LENGTH);

        return true;
      }
      catch
      {
        // Default clears only the stopwatch, so a name already assigned before the failure is
        // kept.
        Default();
        return false;
      }
    }
  }
}
