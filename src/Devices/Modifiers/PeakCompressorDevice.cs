/*
 * Holds the three settings of a peak compression step (type, level and ratio) and hands them to a
 * single PeakCompressor worker, which runs them either on the device's own datamap or on one
 * passed in. The same three fields are filled by the edit dialog, by SetProperties, by a binary
 * file block and by a comma-separated properties string. After each of the dialog, SetProperties,
 * file-block and string paths, ValidateProperties clamps the values into range. Each run is timed
 * with the shared stopwatch.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using File = System.IO.File;
using Math = System.Math;
using Convert = System.Convert;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  /// <summary>
  /// Peak Compressor Device (Height)
  /// </summary>
  internal class PeakCompressorDevice : BModifierDevice, IModifierDevice
  {
    /// <summary>
    /// Read and written by ReadBlock and WriteBlock; a block whose stored name or version differs
    /// is logged and skipped on read.
    /// </summary>
    private const string FILE_BLOCK_NAME = "DevicesModifiersPeakCompressorDevice";
    private const uint FILE_BLOCK_VERSION = 0x01000000;
    /// <summary>
    /// Passed to both the start-field reader and writer and stored as the device's block size, so
    /// any change to the field layout in ReadBlock and WriteBlock has to change this value with it.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 144;
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 12;
    private const int FILE_BLOCK_PADDING = 4;

    /// <summary>
    /// One worker instance serves both Execute overloads; only the parameters passed on each call
    /// differ.
    /// </summary>
    private PeakCompressor m_cPeakCompressor = new PeakCompressor();

    /// <summary>
    /// ParsePropertiesString expects this many parameter fields after the five identity fields, so
    /// adding a parameter means raising this count.
    /// </summary>
    private const int PROPERTIES_COUNT = 3;

    #region Data

    //Parameter and Image data (standard device data to be saved/loaded/edited)
    //NOTES: When updating these sections make sure to update Property methods also

    // Device Parameters
    private PeakCompressor.ECompressionType m_eCompressionType;
    /// <summary>
    /// ValidateProperties keeps both the level and the ratio within 0 to 100.
    /// </summary>
    private float m_fCompressionLevel;
    private int m_iCompressionRatio;

    #endregion

    #region PeakCompressor - Constructors

    /// <summary>
    /// Identity fields are set before Default runs, because Default resets only the stopwatch and
    /// the three parameters.
    /// </summary>
    public PeakCompressorDevice()
    {
      // Define Device Parameters
      m_eDeviceType = DeviceManager.EDeviceType.ModifierPeakCompressor;

      // Define Device File Parameters
      m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierPeakCompressor;

      // Define Device User Interface Parameters
      m_eDeviceGroup = EDeviceGroup.Modifier;
      m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_PeakCompressorDevice_Title;
      m_zDeviceName = Properties.Resources.zDevices_Modifiers_PeakCompressorDevice_Name;
      m_zDeviceComment = Properties.Resources.zDevices_Modifiers_PeakCompressorDevice_Title;

      // Setup Device Block Parameters
      m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
      m_nDoesSupportTerrainStackMask = true;

      Default();
    }

    #endregion

    #region PeakCompressor - Properties

    /// <summary>
    /// The property setters do not clamp, so out-of-range values stay as set until the next
    /// ValidateProperties call.
    /// </summary>
    public PeakCompressor.ECompressionType CompressionType
    {
      get => m_eCompressionType;
      set => m_eCompressionType = value;
    }

    public float CompressionLevel
    {
      get => m_fCompressionLevel;
      set => m_fCompressionLevel = value;
    }

    public int CompressionRatio
    {
      get => m_iCompressionRatio;
      set => m_iCompressionRatio = value;
    }

    #endregion

    #region IDevice - Methods

    /// <summary>
    /// ParsePropertiesString also calls this on any failure, so a rejected string leaves the
    /// parameters at Linear, 0 and 0, while the name and comment are left as they were.
    /// </summary>
    public override void Default()
    {
      m_swStopwatch.Reset();

      m_eCompressionType = PeakCompressor.ECompressionType.Linear;
      m_fCompressionLevel = 0;
      m_iCompressionRatio = 0;
    }


    /// <summary>
    /// Clamps first so the dialog opens on in-range values; returns true without showing anything
    /// when editing is skipped, and otherwise true only when the dialog closes with OK.
    /// </summary>
    public override bool Edit(xUCViewportControl cViewportControl)
    {
      ValidateProperties();

      if (m_nDoSkipEdit)
      {
        return true;
      }

      using (xformModifierPeakCompressor dlg = new xformModifierPeakCompressor())
      {
        // The dialog receives the device itself and the viewport before it is shown, so it works
        // on this instance's fields directly.
        dlg.dlgPeakCompressorDevice = this;
        dlg.dlgEditorViewportControl = cViewportControl;
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          return true;
        }

        return false;
      }
    }

    /// <summary>
    /// Runs on the device's own datamap, while the overload below takes the datamap as an argument;
    /// neither one validates the parameters first.
    /// </summary>
    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
      // Reset before Start, so the elapsed time covers only this run and not earlier ones.
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      bool success = m_cPeakCompressor.Execute(m_cDatamap, m_eCompressionType, m_fCompressionLevel, m_iCompressionRatio, cBackgroundWorker);

      m_swStopwatch.Stop();
      return success;
    }

    public override bool Execute(Datamap cDatamap, BackgroundWorker? cBackgroundWorker)
    {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      bool success = m_cPeakCompressor.Execute(cDatamap, m_eCompressionType, m_fCompressionLevel, m_iCompressionRatio, cBackgroundWorker);

      m_swStopwatch.Stop();
      return success;
    }

    #endregion

    #region TSworld FileBlock - Methods

    public static string FileBlockName => FILE_BLOCK_NAME;
    public static long FileBlockSize => FILE_BLOCK_SIZE;
    public static uint FileBlockVersion => FILE_BLOCK_VERSION;

    /// <summary>
    /// Fields are read in exactly the order WriteBlock writes them. If the start or name/version
    /// check fails, the method returns early and leaves every field unchanged. An end-field failure
    /// is only logged, and the values already read are kept.
    /// </summary>
    public override void ReadBlock(BinaryReader binaryReader)
    {
      //Read Data Block Start Fields
      if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(),
          Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }

      //Read Data Block Name/Version Fields
      if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(),
          Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }

      m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH); // 32
      m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH); // 32
      // The enum is stored as its Int32 value, matching the Convert.ToInt32 in WriteBlock.
      m_eCompressionType = (PeakCompressor.ECompressionType)binaryReader.ReadInt32(); // 48
      m_fCompressionLevel = binaryReader.ReadSingle(); // 52
      m_iCompressionRatio = binaryReader.ReadInt32(); // 56
      // Consumes the 4 padding bytes that WriteBlock adds after the ratio.
      binaryReader.ReadBytes(4); // 60 (padding)

      //Read Data Block End Fields
      if (!Common.ReadDataBlockEndFields(binaryReader))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(),
          Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }

      // Clamps loaded values; for example, a stored level of 150 becomes 100, and a stored type
      // below zero becomes Linear.
      ValidateProperties();
    }

    /// <summary>
    /// The fields are written in the same order ReadBlock reads them, without clamping them first.
    /// </summary>
    public override void WriteBlock(BinaryWriter binaryWriter)
    {
      //Write Data Block Start Fields
      Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

      //Write Data Block Name/Version Fields
      Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
      Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
      binaryWriter.Write(Convert.ToInt32(m_eCompressionType));
      binaryWriter.Write(Convert.ToSingle(m_fCompressionLevel));
      binaryWriter.Write(m_iCompressionRatio);

      //Write Data Block Padding (if needed)
      Binary.WritePadding(binaryWriter, 4);

      //Write Data Block End Fields
      Common.WriteDataBlockEndFields(binaryWriter);
    }

    #endregion

    #region PeakCompressor - Methods

    /// <summary>
    /// Copies the colorset, the datamap and the three parameters; the name and comment are not
    /// copied, and nothing is validated.
    /// </summary>
    public void Copy(PeakCompressorDevice cSource)
    {
      m_cColorset = cSource.Colorset;
      m_cDatamap = cSource.Datamap;
      m_eCompressionType = cSource.CompressionType;
      m_fCompressionLevel = cSource.CompressionLevel;
      m_iCompressionRatio = cSource.CompressionRatio;
    }

    /// <summary>
    /// All three values are assigned first and then clamped together, so callers may pass raw
    /// input.
    /// </summary>
    public void SetProperties(PeakCompressor.ECompressionType eCompressionType,
      float fCompressionLevel, int iCompressionRatio)
    {
      m_eCompressionType = eCompressionType;
      m_fCompressionLevel = fCompressionLevel;
      m_iCompressionRatio = iCompressionRatio;

      ValidateProperties();
    }

    /// <summary>
    /// Builds eight comma-separated fields in the order ParsePropertiesString reads them; if any
    /// exception occurs, an empty string is returned instead.
    /// </summary>
    protected override string CreatePropertiesString()
    {
      try
      {
        StringBuilder sb = new StringBuilder();

        sb.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
        sb.Append(",");
        sb.Append(Enumx.ToIntToString(m_eDeviceGroup));
        sb.Append(",");
        sb.Append(m_zDeviceTitle);
        sb.Append(",");
        // Commas in the name and comment are turned into semicolons so that splitting on commas
        // still gives eight parts; a null name or comment adds an empty field.
        sb.Append(m_zDeviceName?.Replace(',', ';'));
        sb.Append(",");
        sb.Append(m_zDeviceComment?.Replace(',', ';'));
        sb.Append(",");
        sb.Append(Enumx.ToIntToString(m_eCompressionType));
        sb.Append(",");
        // G9 with the invariant culture writes enough digits for a float to parse back to the same
        // value, for example 12.5 becomes "12.5" on any machine.
        sb.Append(m_fCompressionLevel.ToString("G9", CultureInfo.InvariantCulture));
        sb.Append(",");
        sb.Append(Convert.ToString(m_iCompressionRatio));

        return sb.ToString();
      }
      catch
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Identifier, group and title must match this device exactly; any mismatch or unparsable field
    /// throws, and the catch block resets the parameters with Default and returns false. Because
    /// the name and comment are assigned before the parameters are parsed, a failure in a later
    /// field leaves the new name and comment in place.
    /// </summary>
    protected override bool ParsePropertiesString(string zProperties)
    {
      try
      {
        int iCnt = 0;

        string[] zParts = zProperties.Split(',');
        // Expects exactly 8 fields: identifier, group, title, name, comment, plus the
        // PROPERTIES_COUNT parameters.
        if (zParts.Length != (PROPERTIES_COUNT + 5))
        {
          throw new FormatException();
        }

        if (Enumx.ParseIntString(zParts[iCnt++], out EBlockIdentifier eDeviceIdentifier))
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

        if (Enumx.ParseIntString(zParts[iCnt++], out EDeviceGroup eDeviceGroup))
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

        if (!string.Equals(zParts[iCnt++], m_zDeviceTitle))
        {
          throw new FormatException();
        }

        m_zDeviceName = Stringx.Left(zParts[iCnt++], DEVICE_NAME_LENGTH);
        m_zDeviceComment = Stringx.Left(zParts[iCnt++], DEVICE_COMMENT_LENGTH);

        if (Enumx.ParseIntString(zParts[iCnt++], out PeakCompressor.ECompressionType eCompressionType))
        {
          m_eCompressionType = eCompressionType;
        }
        else
        {
          throw new FormatException();
        }

        // Parsed with the invariant culture, the same culture used when the level was written, so
        // the text round-trips regardless of the machine's decimal separator.
        if (Single.TryParse(zParts[iCnt++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float CompressionLevel))
        {
          m_fCompressionLevel = CompressionLevel;
        }
        else
        {
          throw new FormatException();
        }

        if (Int32.TryParse(zParts[iCnt++], out int iCompressionRatio))
        {
          m_iCompressionRatio = iCompressionRatio;
        }
        else
        {
          throw new FormatException();
        }

        // Clamps parsed values only on success; for example, a ratio field of 250 is stored as
        // 100.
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
    /// Values are clamped rather than rejected: a type below zero becomes Linear and one above
    /// Curve2 becomes Curve2. A level of -3 becomes 0 and one of 250.7 becomes 100. The ratio uses
    /// the same 0 to 100 range.
    /// </summary>
    protected override void ValidateProperties()
    {
      // Validate Parameter: Compression Type
      if (m_eCompressionType < 0)
      {
        m_eCompressionType = PeakCompressor.ECompressionType.Linear;
      }
      if (m_eCompressionType > PeakCompressor.ECompressionType.Curve2)
      {
        m_eCompressionType = PeakCompressor.ECompressionType.Curve2;
      }

      // Validate Parameter: Compression Level
      if (m_fCompressionLevel < 0)
      {
        m_fCompressionLevel = 0;
      }
      if (m_fCompressionLevel > 100)
      {
        m_fCompressionLevel = 100;
      }

      // Validate Parameter: Compression Ratio
      if (m_iCompressionRatio < 0)
      {
        m_iCompressionRatio = 0;
      }
      if (m_iCompressionRatio > 100)
      {
        m_iCompressionRatio = 100;
      }
    }

    #endregion
  }
}
