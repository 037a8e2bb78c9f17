/*
 * A modifier device that holds a width multiplier, a length multiplier and a variance, and passes
 * them with a datamap to an Interpolate worker when executed. These settings can be set by
 * defaults, the edit dialog, SetProperties, a binary file block or a comma-separated properties
 * string. ValidateProperties clamps them on the Edit, SetProperties, ReadBlock and parse paths.
 * Each Execute call times its run with the inherited stopwatch.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static QUAMERA.HMES.EventLog.DataLog;
namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  //
  //  C L A S S
  //

  internal class InterpolateDevice : BModifierDevice, IModifierDevice, IDevice
  {
    //
    //  CONST
    //

    private const string FILE_BLOCK_NAME = "DevicesModifiersInterpolateDevice";
    /// <summary>
    /// WriteBlock writes this same value as a literal, so both must change together or saved blocks
    /// will fail the version check in ReadBlock.
    /// </summary>
    private const uint FILE_BLOCK_VERSION = 0x01000000u;
    /// <summary>
    /// Passed to the start-field read and write, and stored as the device's block size, so any
    /// layout change must keep this total in step.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 144;
    /// <summary>
    /// Three Int32 properties at 4 bytes each make 12.
    /// </summary>
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 12;
    /// <summary>
    /// Written after the properties and skipped on read, so both sides stay aligned with the end
    /// fields.
    /// </summary>
    private const int FILE_BLOCK_PADDING = 4;
    /// <summary>
    /// ParsePropertiesString expects this count plus five header fields, giving 8 comma-separated
    /// fields.
    /// </summary>
    private const int PROPERTIES_COUNT = 3;

    //
    //  M E M B E R    V A R I A B L E S
    //

    private int m_iWidthMultiplier;
    private int m_iLengthMultiplier;
    private int m_iVariance;

    /// <summary>
    /// One worker per device, reused by both Execute overloads.
    /// </summary>
    private Interpolate m_cInterpolate = new Interpolate();

    //
    //  C O N S T R U C T O R
    //

    public InterpolateDevice()
      : base()
    {
      m_eDeviceType = DeviceManager.EDeviceType.ModifierInterpolate;
      m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierInterpolate;
      m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;

      m_zDeviceTitle = Resources.zDevices_Modifiers_InterpolateDevice_Title;
      m_zDeviceName = Resources.zDevices_Modifiers_InterpolateDevice_Name;
      // The comment starts out as the title text; only the title is later required to match
      // exactly when parsing.
      m_zDeviceComment = Resources.zDevices_Modifiers_InterpolateDevice_Title;

      m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
      m_lMemoryUsed = 1;

      // Gives a new device the same starting settings as a failed parse.
      this.Default();
    }

    //
    //  P R O P E R T I E S
    //

    public static string FileBlockName
    {
      get
      {
        return FILE_BLOCK_NAME;
      }
    }

    public static long FileBlockSize
    {
      get
      {
        return FILE_BLOCK_SIZE;
      }
    }

    public static uint FileBlockVersion
    {
      get
      {
        return FILE_BLOCK_VERSION;
      }
    }

    public int WidthMultiplier
    {
      get => m_iWidthMultiplier;
      set => m_iWidthMultiplier = value;
    }

    public int LengthMultiplier
    {
      get => m_iLengthMultiplier;
      set => m_iLengthMultiplier = value;
    }

    public int Variance
    {
      get => m_iVariance;
      set => m_iVariance = value;
    }

    //
    //  M E T H O D S
    //

    public override void Default()
    {
      m_swStopwatch.Reset();
      // 1 and 0 are the lowest values ValidateProperties allows, so the defaults already pass its
      // clamps.
      m_iWidthMultiplier = 1;
      m_iLengthMultiplier = 1;
      m_iVariance = 0;
      return;
    }

    public override bool Edit(xUCViewportControl cViewportControl)
    {
      // Clamps first so the dialog, or a skipped edit, sees values already capped against the
      // current datamap.
      ValidateProperties();

      if (m_nDoSkipEdit == true)
      {
        return true;
      }
      else
      {
        using (xformModifierInterpolate formX = new xformModifierInterpolate())
        {
          formX.dlgInterpolateDevice = this;
          // Only OK counts as a successful edit; any other dialog result returns false.
          if (formX.ShowDialog() == DialogResult.OK)
          {
            return true;
          }

          return false;
        }
      }
    }

    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
      // Resetting before Start makes the elapsed time cover only this run.
      m_swStopwatch.Reset();
      m_swStopwatch.Start();
      bool nResult = m_cInterpolate.Execute(m_cDatamap, m_iWidthMultiplier, m_iLengthMultiplier, m_iVariance, cBackgroundWorker);
      m_swStopwatch.Stop();
      return nResult;
    }

    /// <summary>
    /// Uses the supplied datamap, while the size cap in ValidateProperties is computed from
    /// m_cDatamap.
    /// </summary>
    public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();
      bool nResult = m_cInterpolate.Execute(cDatamap, m_iWidthMultiplier, m_iLengthMultiplier, m_iVariance, cBackgroundWorker);
      m_swStopwatch.Stop();
      return nResult;
    }

    /// <summary>
    /// Reads fields in exactly the order WriteBlock writes them: start fields, name and version,
    /// name, comment, three Int32 values, padding, end fields.
    /// </summary>
    public override void ReadBlock(BinaryReader binaryReader)
    {
      // Start fields

      if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
      {
        DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        // Returning early leaves the current settings untouched.
        return;
      }

      if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
      {
        DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }

      // Read properties

      m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
      m_iWidthMultiplier = binaryReader.ReadInt32();
      m_iLengthMultiplier = binaryReader.ReadInt32();
      m_iVariance = binaryReader.ReadInt32();
      // Skips the padding so the end-field read starts at the right offset.
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      // End fields

      if (Common.ReadDataBlockEndFields(binaryReader) == false)
      {
        // Values already read are kept; the failure is only logged.
        DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }

      // Clamps values loaded from file to the allowed ranges.
      this.ValidateProperties();

      return;
    }

    public override void WriteBlock(BinaryWriter binaryWriter)
    {
      // Start fields
      Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
      // Same value as FILE_BLOCK_VERSION.
      Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, 0x01000000);
      // Write properties
      Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
      binaryWriter.Write(m_iWidthMultiplier);
      binaryWriter.Write(m_iLengthMultiplier);
      binaryWriter.Write(m_iVariance);
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

      // End fields
      Common.WriteDataBlockEndFields(binaryWriter);

      return;
    }

    //
    //  M E T H O D S
    //

    public void Copy(InterpolateDevice cSource)
    {
      // Assigns the source's Colorset and Datamap to this device; name and comment are not taken
      // over, and no validation runs.
      m_cColorset = cSource.Colorset;
      m_cDatamap = cSource.Datamap;

      m_iWidthMultiplier = cSource.WidthMultiplier;
      m_iLengthMultiplier = cSource.LengthMultiplier;
      m_iVariance = cSource.Variance;

      return;
    }

    public void SetProperties(int iWidthMultiplier, int iLengthMultiplier, int iVariance)
    {
      m_iWidthMultiplier = iWidthMultiplier;
      m_iLengthMultiplier = iLengthMultiplier;
      m_iVariance = iVariance;

      ValidateProperties();

      return;
    }

    /// <summary>
    /// Produces identifier, group, title, name, comment, width, length, variance in the order
    /// ParsePropertiesString reads them; any exception yields an empty string.
    /// </summary>
    protected override string CreatePropertiesString()
    {
      try
      {
        StringBuilder zProperties = new StringBuilder();

        zProperties.Append(m_eDeviceIdentifier.ToIntToString());
        zProperties.Append(",");
        zProperties.Append(m_eDeviceGroup.ToIntToString());
        zProperties.Append(",");
        zProperties.Append(m_zDeviceTitle);

        zProperties.Append(",");
        // Commas in the name become semicolons, so "My,Name" is written as "My;Name" and the
        // parser still splits into 8 fields; a null name adds nothing.
        zProperties.Append(m_zDeviceName?.Replace(',', ';'));
        zProperties.Append(",");
        zProperties.Append(m_zDeviceComment?.Replace(',', ';'));

        zProperties.Append(",");
        zProperties.Append(Convert.ToString(m_iWidthMultiplier));
        zProperties.Append(",");
        zProperties.Append(Convert.ToString(m_iLengthMultiplier));
        zProperties.Append(",");
        zProperties.Append(Convert.ToString(m_iVariance));

        return zProperties.ToString();
      }
      catch
      {
        return String.Empty;
      }
    }

    protected override bool ParsePropertiesString(string zProperties)
    {
      try
      {
        int iIndex = 0;

        // A null input throws here and falls into the catch, resetting to defaults.
        string[] zSplitProperties = zProperties.Split(',');
        // Five header fields (identifier, group, title, name, comment) plus the three properties
        // make 8.
        if (zSplitProperties.Length != PROPERTIES_COUNT + 5) { throw new FormatException(); }

        // The identifier, group and title are checked only to reject strings written by another
        // device type; they are never assigned.
        if (Enumx.ParseIntString(zSplitProperties[iIndex++], out EBlockIdentifier eDeviceIdentifier) == true)
        {
          if (eDeviceIdentifier != m_eDeviceIdentifier) { throw new FormatException(); }
        }
        else
        {
          throw new FormatException();
        }

        if (Enumx.ParseIntString(zSplitProperties[iIndex++], out EDeviceGroup eDeviceGroup) == true)
        {
          if (eDeviceGroup != m_eDeviceGroup) { throw new FormatException(); }
        }
        else
        {
          throw new FormatException();
        }

        if (string.Equals(zSplitProperties[iIndex++], m_zDeviceTitle) == false) { throw new FormatException(); }

        // Truncates to the fixed lengths used by the binary block.
        this.m_zDeviceName = Stringx.Left(zSplitProperties[iIndex++], DEVICE_NAME_LENGTH);
        this.m_zDeviceComment = Stringx.Left(zSplitProperties[iIndex++], DEVICE_COMMENT_LENGTH);

        if (int.TryParse(zSplitProperties[iIndex++], out int iValue) == true)
        {
          this.m_iWidthMultiplier = iValue;
        }
        else
        {
          throw new FormatException();
        }
        if (int.TryParse(zSplitProperties[iIndex++], out iValue) == true)
        {
          this.m_iLengthMultiplier = iValue;
        }
        else
        {
          throw new FormatException();
        }
        if (int.TryParse(zSplitProperties[iIndex++], out iValue) == true)
        {
          this.m_iVariance = iValue;
        }
        else
        {
          throw new FormatException();
        }

        // Parsed numbers may be out of range, so they are clamped rather than rejected.
        this.ValidateProperties();

        return true;
      }
      catch
      {
        // Default resets only the timer and the three numbers, so a name and comment assigned
        // before a later failure stay in place.
        Default();
        return false;
      }
    }

    protected override void ValidateProperties()
    {
      // Both multipliers are first limited to 1..32768 and variance to 0..200; the datamap cap
      // below can only lower a multiplier further.
      if (m_iWidthMultiplier < 1)
      {
        m_iWidthMultiplier = 1;
      }
      if (m_iWidthMultiplier > 32768)
      {
        m_iWidthMultiplier = 32768;
      }

      if (m_iLengthMultiplier < 1)
      {
        m_iLengthMultiplier = 1;
      }
      if (m_iLengthMultiplier > 32768)
      {
        m_iLengthMultiplier = 32768;
      }

      if (m_iVariance < 0)
      {
        m_iVariance = 0;
      }
      if (m_iVariance > 200)
      {
        m_iVariance = 200;
      }

      // Caps each scaled dimension near one million, rounding down by integer division, e.g. width
      // 300 with multiplier 20000 gives 6,000,000, so the multiplier becomes 1000000 / 300 = 3333
      // and the result 999,900.
      if (Datamap.IsNullOrEmpty(m_cDatamap) == false)
      {
        if (m_cDatamap.Width * m_iWidthMultiplier > 1000000)
        {
          m_iWidthMultiplier = 1000000 / m_cDatamap.Width;
        }

        if (m_cDatamap.Length * m_iLengthMultiplier > 1000000)
        {
          m_iLengthMultiplier = 1000000 / m_cDatamap.Length;
        }
      }
    }
  }
}
