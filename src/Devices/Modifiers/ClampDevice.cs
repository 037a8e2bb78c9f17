namespace QUAMERA.HMES.Devices.Modifiers
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics;
  using System.Globalization;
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
  /// The class implementing the Clamp device.
  /// </summary>
  internal class ClampDevice : BModifierDevice, IModifierDevice, IDevice
  {
    /// <summary>
    /// Identifiers for file format.
    /// </summary>
    private const String FILE_BLOCK_NAME = "DevicesModifiersClampDevice";
    /// <summary>
    /// Versions are compared on read; a block written under any other version value is skipped, not
    /// migrated.
    /// </summary>
    private const UInt32 FILE_BLOCK_VERSION = 0x01000000;
    /// <summary>
    /// Total bytes of this block on disk, checked on read against the start fields; the body
    /// written here is two 32-character strings, two 4-byte floats and 8 bytes of padding, so
    /// adding a field means changing this size.
    /// </summary>
    private const Int64 FILE_BLOCK_SIZE = 144;
    private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 8;
    /// <summary>
    /// Byte count that ReadBlock skips and WriteBlock writes after the two floats; both sides must
    /// use the same value or later fields shift.
    /// </summary>
    private const Int32 FILE_BLOCK_PADDING = 8;
    /// <summary>
    /// Number of clamp values in the text form; ParsePropertiesString expects this plus 5 fields
    /// (identifier, group, title, name, comment), so 7 in all.
    /// </summary>
    private const Int32 PROPERTIES_COUNT = 2;

    /// <summary>
    /// Low limit for Modifier.
    /// </summary>
    private Single m_fClampLow;

    /// <summary>
    /// High limit for Modifier.
    /// </summary>
    private Single m_fClampHigh;

    /// <summary>
    /// The modifier.
    /// </summary>
    private Clamp m_cClamp = new Clamp();


    /// <summary>
    /// Constructor.
    /// </summary>
    public ClampDevice()
    {
      m_eDeviceType = EDeviceType.ModifierClamp;
      m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierClamp;
      m_eDeviceGroup = EDeviceGroup.Modifier;
      m_zDeviceTitle = Resources.zDevices_Modifiers_ClampDevice_Title;
      m_zDeviceName = Resources.zDevices_Modifiers_ClampDevice_Name;
      m_zDeviceComment = Resources.zDevices_Modifiers_ClampDevice_Title;
      m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

      // The |= only ever sets these flags to true and never clears a value the base class has
      // already set.
      m_nDoesSupportTerrainStackMask |= true;
      m_nDoesSupportMultiThread |= true;

      // Default runs last so the limits start at 0 and 100 whatever the field initialisers leave
      // behind.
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
    /// Return und set the low limit.
    /// </summary>
    public Single ClampLow
    {
      get { return m_fClampLow; }


      set { m_fClampLow = value; }
    }

    /// <summary>
    /// Return und set the high limit.
    /// </summary>
    public Single ClampHigh
    {
      get { return m_fClampHigh; }


      set { m_fClampHigh = value; }
    }


    /// <summary>
    /// Set default paramater(s) for the device.
    /// </summary>
    public override void Default()
    {
      m_swStopwatch.Reset();
      // The limits are percentages: the default of 0 to 100 covers the full range.
      m_fClampLow = 0.0f;
      m_fClampHigh = 100.0f;
    }


    /// <summary>
    /// Show device editor dialog.
    /// Return true when the dialog is OK-ed.
    /// </summary>
    public override Boolean Edit(xUCViewportControl cViewportControl)
    {
      // Values set directly through ClampLow or ClampHigh bypass validation, so they are pulled
      // into 0..100 and put in order before the skip test and before the dialog reads them.
      ValidateProperties();
      if (m_nDoSkipEdit == true)
      {
        return true;
      }

      using (xformModifierClamp cForm = new xformModifierClamp())
      {
        // The dialog gets this instance itself, so any change it makes to the limits lands on this
        // device.
        cForm.dlgClampDevice = this;
        cForm.dlgEditorViewportControl = cViewportControl;

        if (cForm.ShowDialog() == DialogResult.OK)
        {
          return true;
        }
        return false;
      }
    }

    /// <summary>
    /// Execute the device on the active heightmap.
    /// Return true if the device ran successful; false otherwise.
    /// </summary>
    public override Boolean Execute(BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      // The limits are passed as they stand; only Edit, ReadBlock, SetProperties and
      // ParsePropertiesString validate them first.
      Boolean nClampResult = m_cClamp.Execute(m_cDatamap, m_fClampLow, m_fClampHigh, cBackgroundWorker);

      m_swStopwatch.Stop();

      return nClampResult;
    }

    /// <summary>
    /// Execute the device on the specific heightmap.
    /// Return true if the device ran successful; false otherwise.
    /// </summary>
    public override Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      Boolean nClampResult = m_cClamp.Execute(cDatamap, m_fClampLow, m_fClampHigh, cBackgroundWorker);

      m_swStopwatch.Stop();

      return nClampResult;
    }

    /// <summary>
    /// Load the device properties from a file (BinaryReader) for .hmes file format.
    /// </summary>
    public override void ReadBlock(BinaryReader cBinaryReader)
    {
      // A size mismatch returns before any field is read, so the device keeps its current name and
      // limits.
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
      // The field order here must match WriteBlock exactly: name, comment, low, high, padding.
      m_fClampLow = cBinaryReader.ReadSingle();
      m_fClampHigh = cBinaryReader.ReadSingle();
      cBinaryReader.ReadBytes(FILE_BLOCK_PADDING);
      //
      if (Common.ReadDataBlockEndFields(cBinaryReader) == false)
      {
        // A bad end marker is only logged; the values already read are kept.
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }
      // Limits from a file can lie outside 0..100 or be reversed, so they are corrected here, for
      // example 80 and 20 become 20 and 80.
      ValidateProperties();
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
      // The limits are written as they are held; they are not validated before writing.
      cBinaryWriter.Write(m_fClampLow);
      cBinaryWriter.Write(m_fClampHigh);
      Binary.WritePadding(cBinaryWriter, FILE_BLOCK_PADDING);
      //
      Common.WriteDataBlockEndFields(cBinaryWriter);
    }

    /// <summary>
    /// Copy datafield from the specified ClampDevice.
    /// </summary>
    public void Copy(ClampDevice cSource)
    {
      // Only the references are copied, so both devices share the same Datamap and Colorset.
      m_cDatamap = cSource.Datamap;
      m_cColorset = cSource.Colorset;
      m_fClampLow = cSource.ClampLow;
      m_fClampHigh = cSource.ClampHigh;
    }

    /// <summary>
    /// Set the properties for this "Clamp Device".
    /// </summary>
    public void SetProperties(Single fClampLow, Single fClampHigh)
    {
      m_fClampLow = fClampLow;
      m_fClampHigh = fClampHigh;

      ValidateProperties();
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
        cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
        cStringBuilder.Append(",");

        // G9 with the invariant culture gives a float text that parses back to the same value, and
        // no locale decimal comma that would break the comma-separated layout.
        cStringBuilder.Append(m_fClampLow.ToString("G9", CultureInfo.InvariantCulture));
        cStringBuilder.Append(",");
        cStringBuilder.Append(m_fClampHigh.ToString("G9", CultureInfo.InvariantCulture));

        return cStringBuilder.ToString();
      }
      catch
      {
        // Any failure gives an empty string instead of an exception to the caller.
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
        Single fSingle;

        String[] cProperties = zProperties.Split(new[] { ',' }, StringSplitOptions.None);
        // Exactly 7 fields are accepted, for example "id,group,title,name,comment,10,90"; any
        // other count falls into the catch.
        if (cProperties.Length != (PROPERTIES_COUNT + 5))
        {
          throw new FormatException();
        }

        if (cProperties[nIndex++].ParseIntString<EBlockIdentifier>(out eDeviceIdentifier))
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
        if (cProperties[nIndex++].ParseIntString<EDeviceGroup>(out eDeviceGroup))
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
        // The title must match this device's resource string exactly, so text saved under a
        // different title is rejected.
        if (String.Equals(cProperties[nIndex++], m_zDeviceTitle) == false)
        {
          throw new FormatException();
        }

        // Name and comment are cut to 32 characters to match the fixed width used in the binary
        // block.
        m_zDeviceName = cProperties[nIndex++].Left(DEVICE_NAME_LENGTH);
        m_zDeviceComment = cProperties[nIndex++].Left(DEVICE_COMMENT_LENGTH);

        if (Single.TryParse(cProperties[nIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fSingle))
        {
          m_fClampLow = fSingle;
        }
        else
        {
          throw new FormatException();
        }
        if (Single.TryParse(cProperties[nIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fSingle))
        {
          m_fClampHigh = fSingle;
        }
        else
        {
          throw new FormatException();
        }
        // Parsed limits are clamped to 0..100 and ordered just as a file load does, for example -5
        // and 150 become 0 and 100.
        ValidateProperties();

        return true;
      }
      catch
      {
        // On any failure the limits go back to 0 and 100, but a name or comment already assigned
        // from the string is kept.
        Default();
        return false;
      }
    }

    /// <summary>
    /// Should make sure all properties are valid and reasonable.
    /// </summary>
    protected override void ValidateProperties()
    {
      // Low limit.
      if (m_fClampLow < 0.0f)
      {
        m_fClampLow = 0.0f;
      }
      if (m_fClampLow > 100.0f)
      {
        m_fClampLow = 100.0f;
      }

      // High limit.
      if (m_fClampHigh < 0.0f)
      {
        m_fClampHigh = 0.0f;
      }
      if (m_fClampHigh > 100.0f)
      {
        m_fClampHigh = 100.0f;
      }

      // Runs after both clamps so that low never exceeds high once each is inside 0..100.
      Numberx.NumericalOrder(ref m_fClampLow, ref m_fClampHigh);
    }
  }
}
