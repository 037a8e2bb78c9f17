using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using TSworld = QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.Editor.Viewport;


namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  /// <summary>
  /// Dozer device.
  /// </summary>
  internal class DozerDevice : BModifierDevice, IModifierDevice
  {
    /// <summary>
    /// File block name and version.
    /// </summary>
    private const String FILE_BLOCK_NAME = "DevicesModifiersDozerDevice";
    /// <summary>
    /// The block is skipped on load unless its stored version equals this value exactly, so
    /// changing it makes older saved blocks unreadable by this device.
    /// </summary>
    private const UInt32 FILE_BLOCK_VERSION = 16777216;

    /// <summary>
    /// File block size and reserved space.
    /// The file block size is reserved for unknown extensions during valid versions.
    /// </summary>
    private const Int64 FILE_BLOCK_SIZE = 176;

    /// <summary>
    /// File block size of the content for this device.
    /// </summary>
    // Properties
    private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 36; // 9 values of 4 bytes

    /// <summary>
    /// File block size for padding.
    /// </summary>
    private const Int32 FILE_BLOCK_PADDING = 12;

    /// <summary>
    /// Number of device properties.
    /// </summary>
    private const Int32 PROPERTIES_COUNT = 9;

    /// <summary>
    /// Field for the corresponding property.
    /// </summary>
    private Modifier.Dozer.EShapeType m_eShapeType;

    /// <summary>
    /// Field for the corresponding property.
    /// </summary>
    private Single m_fAltitude;

    /// <summary>
    /// Field for the corresponding property.
    /// </summary>
    private Int32 m_iOffsetX;

    /// <summary>
    /// Field for the corresponding property.
    /// </summary>
    private Int32 m_iOffsetY;

    /// <summary>
    /// Field for the corresponding property.
    /// </summary>
    private Int32 m_iSize1;

    /// <summary>
    /// Field for the corresponding property.
    /// </summary>
    private Int32 m_iSize2;

    /// <summary>
    /// Field for the corresponding property.
    /// </summary>
    private Single m_fAngle;

    /// <summary>
    /// Field for the corresponding property.
    /// </summary>
    private Int32 m_iBlurRadius;

    /// <summary>
    /// Field for the corresponding property.
    /// </summary>
    private Int32 m_iBlurStrength;

    /// <summary>
    /// Field for the corresponding property.
    /// </summary>
    private Modifier.Dozer m_cDozer = new Modifier.Dozer();

    /// <summary>
    /// Contructs a new device.
    /// </summary>
    public DozerDevice()
    {
      m_eDeviceType = DeviceExecute.DeviceManager.EDeviceType.ModifierDozer;
      m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceModifierDozer;
      m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;
      m_zDeviceTitle = Resources.zDevices_Modifiers_DozerDevice_Title;
      m_zDeviceName = Resources.zDevices_Modifiers_DozerDevice_Name;
      m_zDeviceComment = Resources.zDevices_Modifiers_DozerDevice_Title;
      m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
      m_nDoesSupportTerrainStackMask = true;
      m_lMemoryUsed = 1;
      m_nDoesSupportMultiThread = true;
      // Called last, after the identity fields are set, so that a new device starts with the same
      // values that a failed parse falls back to.
      Default();
    }

    /// <summary>
    /// Gets the file block name of the Dozer Device.
    /// </summary>
    public static String FileBlockName
    {
      get
      {
        return FILE_BLOCK_NAME;
      }
    }

    /// <summary>
    /// Gets the file block size of the Dozer Device.
    /// </summary>
    public static Int64 FileBlockSize
    {
      get
      {
        return FILE_BLOCK_SIZE;
      }
    }

    /// <summary>
    /// Gets the file blocl version of the Dozer Device.
    /// </summary>
    public static UInt32 FileBlockVersion
    {
      get
      {
        return FILE_BLOCK_VERSION;
      }
    }

    /// <summary>
    /// Gets or sets the shape type.
    /// </summary>
    public Dozer.EShapeType ShapeType
    {
      get
      {
        return (m_eShapeType);
      }
      set
      {
        m_eShapeType = value;
      }
    }

    /// <summary>
    /// Gets or sets the altitude.
    /// </summary>
    public Single Altitude
    {
      get
      {
        return (m_fAltitude);
      }
      set
      {
        m_fAltitude = value;
      }
    }

    /// <summary>
    /// Gets or sets the horizontal offset.
    /// </summary>
    public Int32 OffsetX
    {
      get
      {
        return (m_iOffsetX);
      }
      set
      {
        m_iOffsetX = value;
      }
    }

    /// <summary>
    /// Gets or sets the vertical offset.
    /// </summary>
    public Int32 OffsetY
    {
      get
      {
        return (m_iOffsetY);
      }
      set
      {
        m_iOffsetY = value;
      }
    }

    /// <summary>
    /// Gets or sets the first size.
    /// </summary>
    public Int32 Size1
    {
      get
      {
        return (m_iSize1);
      }
      set
      {
        m_iSize1 = value;
      }
    }

    /// <summary>
    /// Gets or sets the second size.
    /// </summary>
    public Int32 Size2
    {
      get
      {
        return (m_iSize2);
      }
      set
      {
        m_iSize2 = value;
      }
    }

    /// <summary>
    /// Gets or sets the angle.
    /// </summary>
    public Single Angle
    {
      get
      {
        return (m_fAngle);
      }
      set
      {
        m_fAngle = value;
      }
    }

    /// <summary>
    /// Gets or sets the blur radius.
    /// </summary>
    public Int32 BlurRadius
    {
      get
      {
        return (m_iBlurRadius);
      }
      set
      {
        m_iBlurRadius = value;
      }
    }

    /// <summary>
    /// Gets or sets the blur strength.
    /// </summary>
    public Int32 BlurStrength
    {
      get
      {
        return (m_iBlurStrength);
      }
      set
      {
        m_iBlurStrength = value;
      }
    }

    /// <summary>
    /// Default device.
    /// </summary>
    public override void Default()
    {
      // Every default below already lies inside the ranges enforced by ValidateProperties, so a
      // defaulted device never needs clamping.
      m_swStopwatch.Reset();
      m_eShapeType = Dozer.EShapeType.Square;
      m_fAltitude = 50.0f;
      m_iOffsetX = 0;
      m_iOffsetY = 0;
      m_iSize1 = 1;
      m_iSize2 = 1;
      m_fAngle = 0.0f;
      m_iBlurRadius = 1;
      m_iBlurStrength = 0;
    }

    /// <summary>
    /// Edits the modifier dozer.
    /// </summary>
    public override Boolean Edit(xUCViewportControl cViewportControl)
    {
      // Clamps the values before the dialog binds to them, so the dialog never shows a value that
      // is out of range.
      ValidateProperties();
      // When editing is suppressed, this reports success without showing the dialog, and the
      // current values stand.
      if (m_nDoSkipEdit)
      {
        return (true);
      }
      using (xformModifierDozer xform = new xformModifierDozer())
      {
        xform.dlgDozerDevice = this;
        xform.dlgEditorViewportControl = cViewportControl;
        // Any result other than OK, including Cancel, is reported as false.
        DialogResult eReturn = xform.ShowDialog();
        if (eReturn == DialogResult.OK)
        {
          return (true);
        }
      }
      return (false);
    }

    /// <summary>
    /// Executes the dozer on the selected device.
    /// </summary>
    public override Boolean Execute(BackgroundWorker cBackgroundWorker)
    {
      // Reset before Start, so the measured time covers only this run and not earlier runs.
      m_swStopwatch.Reset();
      m_swStopwatch.Start();
      // Runs on the device's own datamap. The overload below runs on a datamap the caller supplies
      // instead.
      Boolean nReturn = m_cDozer.Execute(m_cDatamap, m_eShapeType, m_fAltitude, m_iOffsetX, m_iOffsetY, m_iSize1, m_iSize2, m_fAngle, m_iBlurRadius, m_iBlurStrength, cBackgroundWorker);
      m_swStopwatch.Stop();
      return (nReturn);
    }
        
    /// <summary>
    /// Executes the dozer on the submitted datamap.
    /// </summary>
    public override Boolean Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();
      Boolean nReturn = m_cDozer.Execute(cDatamap, m_eShapeType, m_fAltitude, m_iOffsetX, m_iOffsetY, m_iSize1, m_iSize2, m_fAngle, m_iBlurRadius, m_iBlurStrength, cBackgroundWorker);
      m_swStopwatch.Stop();
      return (nReturn);
    }

    /// <summary>
    /// Reads the dozer device from a binary file.
    /// </summary>
    public override void ReadBlock(System.IO.BinaryReader binaryReader)
    {
      // Returns early when the start fields or the name/version fields do not match. The
      // properties already in memory stay unchanged, and the rest of the block is not consumed
      // here.
      Boolean nReadResult = Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE);
      if (nReadResult == false)
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }
      nReadResult = Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
      if (nReadResult == false)
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }

      // Read device properties.
      m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
      // The stored integer is cast without checking. ValidateProperties at the end pulls an
      // out-of-range shape back to a known value.
      m_eShapeType = (Modifier.Dozer.EShapeType)binaryReader.ReadInt32();
      m_fAltitude = binaryReader.ReadSingle();
      m_iOffsetX = binaryReader.ReadInt32();
      m_iOffsetY = binaryReader.ReadInt32();
      m_iSize1 = binaryReader.ReadInt32();
      m_iSize2 = binaryReader.ReadInt32();
      m_fAngle = binaryReader.ReadSingle();
      m_iBlurRadius = binaryReader.ReadInt32();
      m_iBlurStrength = binaryReader.ReadInt32();

      // Padding.
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      nReadResult = Common.ReadDataBlockEndFields(binaryReader);
      if (nReadResult == false)
      {
        // A bad end marker is only logged. The values already read are kept, and they are still
        // clamped below.
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }
      // A loaded block can carry any values, so they are clamped here before use.
      ValidateProperties();
    }

    /// <summary>
    /// Writes the dozer device to a binary file.
    /// </summary>
    public override void WriteBlock(System.IO.BinaryWriter binaryWriter)
    {
      Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
      Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      // Device properties.
      Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
      binaryWriter.Write((Int32)m_eShapeType); // 4
      binaryWriter.Write(m_fAltitude); // 4
      binaryWriter.Write(m_iOffsetX); // 4
      binaryWriter.Write(m_iOffsetY); // 4
      binaryWriter.Write(m_iSize1); // 4
      binaryWriter.Write(m_iSize2); // 4
      binaryWriter.Write(m_fAngle); // 4
      binaryWriter.Write(m_iBlurRadius); // 4
      binaryWriter.Write(m_iBlurStrength); // 4

      // Padding.
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

      Common.WriteDataBlockEndFields(binaryWriter);
    }

    /// <summary>
    /// Gets a copy (including a new unique id of the device).
    /// </summary>
    public void Copy(DozerDevice cDevice)
    {
      // The colorset and datamap are taken from the source device's properties, not re-created.
      // The name and comment are not taken from the source at all.
      this.m_cColorset = cDevice.Colorset;
      this.m_cDatamap = cDevice.Datamap;
      this.ShapeType = cDevice.ShapeType;
      this.Altitude = cDevice.Altitude;
      this.OffsetX = cDevice.OffsetX;
      this.OffsetY = cDevice.OffsetY;
      this.Size1 = cDevice.Size1;
      this.Size2 = cDevice.Size2;
      this.Angle = cDevice.Angle;
      this.BlurRadius = cDevice.BlurRadius;
      this.BlurStrength = cDevice.BlurStrength;
    }

    /// <summary>
    /// Converts the device to a string (format: 1.0).
    /// </summary>
    protected override String CreatePropertiesString()
    {
      // Any exception yields an empty string rather than a partial string.
      try
      {
        StringBuilder cBuilder = new StringBuilder();
        cBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier)); // 1
        cBuilder.Append(',');
        cBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup)); // 2
        cBuilder.Append(',');
        cBuilder.Append(m_zDeviceTitle); // 3
        cBuilder.Append(',');
        cBuilder.Append(m_zDeviceName?.Replace(',', ';')); // 4
        cBuilder.Append(',');
        cBuilder.Append(m_zDeviceComment?.Replace(',', ';')); // 5
        cBuilder.Append(',');
        cBuilder.Append(Enumx.ToIntToString(m_eShapeType)); // 6
        cBuilder.Append(',');
        // G9 with the invariant culture writes enough digits for a Single to parse back to the
        // same value, and it always uses '.' as the decimal mark whatever the locale.
        cBuilder.Append(m_fAltitude.ToString("G9", CultureInfo.InvariantCulture)); // 7
        cBuilder.Append(',');
        cBuilder.Append(Convert.ToString(m_iOffsetX)); // 8
        cBuilder.Append(',');
        cBuilder.Append(Convert.ToString(m_iOffsetY)); // 9
        cBuilder.Append(',');
        cBuilder.Append(Convert.ToString(m_iSize1)); // 10
        cBuilder.Append(',');
        cBuilder.Append(Convert.ToString(m_iSize2)); // 11
        cBuilder.Append(',');
        cBuilder.Append(m_fAngle.ToString("G9", CultureInfo.InvariantCulture)); // 12
        cBuilder.Append(',');
        cBuilder.Append(Convert.ToString(m_iBlurRadius)); // 13
        cBuilder.Append(',');
        cBuilder.Append(Convert.ToString(m_iBlurStrength)); // 14
        return (cBuilder.ToString());
      }
      catch
      {
        return (String.Empty);
      }
    }

    /// <summary>
    /// Parses the device from a string (format: 1.0).
    /// </summary>
    protected override Boolean ParsePropertiesString(String zProperties)
    {
      try
      {
        Int32 iIndex = 0;
        Int32 iValue;
        Single fValue;
        String[] zParts = zProperties.Split(',');
        // Exactly 14 fields are needed, one for each position numbered in CreatePropertiesString.
        if (zParts.Length != 14) // 14
        {
          throw new FormatException();
        }
        // The identifier, group and title must all match this device. A string made for another
        // device type is rejected rather than applied.
        if (Enumx.ParseIntString<TSworld.EBlockIdentifier>(zParts[iIndex++], out TSworld.EBlockIdentifier eDeviceIdentifier)) // 1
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
        if (Enumx.ParseIntString<BDevice.EDeviceGroup>(zParts[iIndex++], out BDevice.EDeviceGroup eDeviceGroup)) // 2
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
        if (!String.Equals(zParts[iIndex++], m_zDeviceTitle)) // 3
        {
          throw new FormatException();
        }
        // Cut to 32 characters, so the value still fits the fixed-width string field in the binary
        // block.
        m_zDeviceName = Stringx.Left(zParts[iIndex++], DEVICE_NAME_LENGTH); // 4
        m_zDeviceComment = Stringx.Left(zParts[iIndex++], DEVICE_COMMENT_LENGTH); // 5
        if (Enumx.ParseIntString<Dozer.EShapeType>(zParts[iIndex++], out Dozer.EShapeType eEnum)) // 6
        {
          m_eShapeType = eEnum;
        }
        else
        {
          throw new FormatException();
        }
        // The floats are parsed with the invariant culture, to match how CreatePropertiesString
        // writes them.
        if (Single.TryParse(zParts[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue)) // 7
        {
          m_fAltitude = fValue;
        }
        else
        {
          throw new FormatException();
        }
        if (Int32.TryParse(zParts[iIndex++], out iValue)) // 8
        {
          m_iOffsetX = iValue;
        }
        else
        {
          throw new FormatException();
        }
        if (Int32.TryParse(zParts[iIndex++], out iValue)) // 9
        {
          m_iOffsetY = iValue;
        }
        else
        {
          throw new FormatException();
        }
        if (Int32.TryParse(zParts[iIndex++], out iValue)) // 10
        {
          m_iSize1 = iValue;
        }
        else
        {
          throw new FormatException();
        }
        if (Int32.TryParse(zParts[iIndex++], out iValue)) // 11
        {
          m_iSize2 = iValue;
        }
        else
        {
          throw new FormatException();
        }
        if (Single.TryParse(zParts[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue)) // 12
        {
          m_fAngle = fValue;
        }
        else
        {
         throw new FormatException();
        }
        if (Int32.TryParse(zParts[iIndex++], out iValue)) // 13
        {
          m_iBlurRadius = iValue;
        }
        else
        {
          throw new FormatException();
        }
        if (Int32.TryParse(zParts[iIndex++], out iValue)) // 14
        {
          m_iBlurStrength = iValue;
        }
        else
        {
          throw new FormatException();
        }
        // Values that parse but lie out of range are clamped rather than rejected.
        ValidateProperties();
        return (true);
      }
      catch
      {
        // Any failure, including a null string, resets all values to defaults. This also discards
        // fields that were already assigned earlier in this attempt.
        Default();
        return (false);
      }
    }

    /// <summary>
    /// Limits properties to valid ranges.
    /// </summary>
    protected override void ValidateProperties()
    {
      // Shape values below 0 become Circle and values above 4 become Triangle. Values 0 to 4 are
      // kept as they are, even if they are not defined members of the enum.
      if ((Int32)m_eShapeType < 0)
      {
        m_eShapeType = Dozer.EShapeType.Circle;
      }
      if ((Int32)m_eShapeType > 4)
      {
        m_eShapeType = Dozer.EShapeType.Triangle;
      }
      // Altitude is held in the range 0 to 100.
      if (m_fAltitude < 0.0f)
      {
        m_fAltitude = 0.0f;
      }
      if (m_fAltitude > 100.0f)
      {
        m_fAltitude = 100.0f;
      }
      // Both offsets are held in the range -1000000 to 1000000.
      if (m_iOffsetX < -1000000)
      {
        m_iOffsetX = -1000000;
      }
      if (m_iOffsetX > 1000000)
      {
        m_iOffsetX = 1000000;
      }
      if (m_iOffsetY < -1000000)
      {
        m_iOffsetY = -1000000;
      }
      if (m_iOffsetY > 1000000)
      {
        m_iOffsetY = 1000000;
      }
      // Both sizes are held in the range 1 to 1000000, so no shape has zero or negative extent.
      if (m_iSize1 < 1)
      {
        m_iSize1 = 1;
      }
      if (m_iSize1 > 1000000)
      {
        m_iSize1 = 1000000;
      }
      if (m_iSize2 < 1)
      {
        m_iSize2 = 1;
      }
      if (m_iSize2 > 1000000)
      {
        m_iSize2 = 1000000;
      }
      // Angle is held in the range 0 to 360. Out-of-range values are clamped, not wrapped, so -10
      // becomes 0 and not 350.
      if (m_fAngle < 0.0f)
      {
        m_fAngle = 0.0f;
      }
      if (m_fAngle > 360.0f)
      {
        m_fAngle = 360.0f;
      }
      // Blur radius is held in the range 1 to 256.
      if (m_iBlurRadius < 1)
      {
        m_iBlurRadius = 1;
      }
      if (m_iBlurRadius > 256)
      {
        m_iBlurRadius = 256;
      }
      // Blur strength is held in the range 0 to 100.
      if (m_iBlurStrength < 0)
      {
        m_iBlurStrength = 0;
      }
      if (m_iBlurStrength > 100)
      {
        m_iBlurStrength = 100;
      }
    }
  }
}
