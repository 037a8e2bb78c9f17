/*
 * Applies a spline-shaped remapping of heights through an Equalize instance, using a SplineCurve
 * of four to eleven control points as the device's settings. Default, the edit dialog, ReadBlock,
 * SetProperties, Copy and ParsePropertiesString all change that curve and the node count. Edit,
 * ReadBlock, SetProperties and a successful ParsePropertiesString call ValidateProperties, which
 * clamps the values into range. The chosen ENodeCount decides, through GetNodeCount, how many
 * points are written and read, and both the binary block and the properties string are sized from
 * it. LoadFile and SaveFile wrap the same block in a modifier header so a curve can be stored in a
 * file of its own and read back.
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
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  /// <summary>
  /// Device that equalizes the heightfield using spline control points.
  /// </summary>
  internal class EqualizeDevice : BModifierDevice
  {
    #region Enums, Constants and Lists

    /// <summary>
    /// Enum values 0 to 4 are positions, not counts, and GetNodeCount turns them into 4, 5, 7, 9 or
    /// 11 control points.
    /// </summary>
    public enum ENodeCount
    {
      Four = 0,
      Five,
      Seven,
      Nine,
      Eleven,
    };

    /// <summary>
    /// Entries follow the order of ENodeCount, so an entry's index equals the enum value it names.
    /// </summary>
    public static string[] NodeCountList =
    {
      "4   : Four",
      "5   : Five",
      "7   : Seven",
      "9   : Nine",
      "11 : Eleven",
    };

    public const ENodeCount NODECOUNT_MINIMUM = ENodeCount.Four;
    public const ENodeCount NODECOUNT_MAXIMUM = ENodeCount.Eleven;
    public const ENodeCount NODECOUNT_DEFAULT = ENodeCount.Seven;

    public const Int32      NODECOUNT_MINIMUM_INT = 4;
    /// <summary>
    /// NODECOUNT_MAXIMUM_INT sets how many point pairs every file block holds, whatever count is
    /// chosen.
    /// </summary>
    public const Int32      NODECOUNT_MAXIMUM_INT = 11;
    public const Int32      NODECOUNT_DEFAULT_INT = 7;

    #endregion
    #region Constants

    private const string FILE_BLOCK_NAME = "DevicesModifiersEqualizeDevice";
    private const UInt32 FILE_BLOCK_VERSION = 0x0100_0000;
    private const Int64 FILE_BLOCK_SIZE = 240; // bytes
    /// <summary>
    /// The curve section always takes 100 bytes: node count, spline type and tension at 4 bytes
    /// each, plus 11 input/output pairs of 4-byte Singles, so 12 + 88 = 100, which keeps the block
    /// a fixed size.
    /// </summary>
    private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 100; // bytes
    /// <summary>
    /// Twelve bytes follow the curve section; they are written as padding and skipped on read.
    /// </summary>
    private const Int32 FILE_BLOCK_PADDING = 12; // bytes
    // Properties
    private const Int32 PROPERTIES_COUNT = 25;

    #endregion
    #region Member Variables

    // Spline Curve & Modify Parameters
    private SplineCurve m_cSplineCurve = new SplineCurve();

    // Equalize algorithm and parameters
    private QUAMERA.HMES.Modifier.Equalize m_cEqualize = new QUAMERA.HMES.Modifier.Equalize();
    /// <summary>
    /// The node count is kept apart from the curve's own point count, and ParsePropertiesString
    /// rebuilds the points when the two differ.
    /// </summary>
    private ENodeCount m_eNodeCount = ENodeCount.Seven;

    #endregion
    #region Constructors

    /// <summary>
    /// Default constructor.
    /// </summary>
    public EqualizeDevice()
    {
      this.m_eDeviceType        = DeviceManager.EDeviceType.ModifierEqualize;
      this.m_eDeviceIdentifier  = EBlockIdentifier.DeviceModifierEqualize;
      this.m_eDeviceGroup       = BDevice.EDeviceGroup.Modifier;
      this.m_zDeviceTitle       = Resources.zDevices_Modifiers_EqualizeDevice_Title;
      this.m_zDeviceName        = Resources.zDevices_Modifiers_EqualizeDevice_Name;
      this.m_zDeviceComment     = Resources.zDevices_Modifiers_EqualizeDevice_Title;
      this.m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

      this.m_nDoesSupportTerrainStackMask = true;

      // Default gives a seven-point Hermite curve with tension 0.5.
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
    #region Properties

    public ENodeCount NodeCount
    {
      get { return this.m_eNodeCount; }
      // The setter assigns without clamping and without changing the curve's points; SetProperties
      // is the path that validates.
      set { this.m_eNodeCount = value; }
    }

    public SplineCurve SplineCurve
    {
      get { return this.m_cSplineCurve; }
    }

    #endregion

    #region Generic Operations

    /// <summary>
    /// Default values.
    /// </summary>
    public override void Default()
    {
      this.m_swStopwatch.Reset();

      // Seven here matches the seven points added below.
      this.m_eNodeCount = ENodeCount.Seven;

      this.m_cSplineCurve.SplineType = SplineCurve.ESplineTypes.Hermite;
      this.m_cSplineCurve.ClearControlPoints();
      // Each point has input equal to output, spaced 100/6 ≈ 16.67 apart from 0 to 100; for
      // example, point 2 sits at 33.33334.
      this.m_cSplineCurve.AddControlPoint(0,   0.0,    0.0); // Minimum.
      this.m_cSplineCurve.AddControlPoint(1,  16.66667f, 16.66667f);
      this.m_cSplineCurve.AddControlPoint(2,  33.33334f, 33.33334f);
      this.m_cSplineCurve.AddControlPoint(3,  50.0,    50.0);
      this.m_cSplineCurve.AddControlPoint(4,  66.66667f, 66.66667f);
      this.m_cSplineCurve.AddControlPoint(5,  83.33334f, 83.33334f);
      this.m_cSplineCurve.AddControlPoint(6, 100.0,   100.0); // Maximum.

      this.m_cSplineCurve.SplineTension = 0.5;
    }
    /// <summary>
    /// Edit dialog.
    /// </summary>
    public override bool Edit(xUCViewportControl cViewportControl)
    {
      // Clamping runs before the skip check, so the settings are in range even when no dialog
      // opens.
      this.ValidateProperties();

      if (m_nDoSkipEdit)
        return true;

      using (xformModifierEqualize xformModifierEqualizeDevice = new xformModifierEqualize())
      {
        // The dialog receives this instance and the viewport, and the method returns true only
        // when the dialog closes with OK.
        xformModifierEqualizeDevice.dlgEqualizeDevice = this;
        xformModifierEqualizeDevice.dlgEditorViewportControl = cViewportControl;
        if (xformModifierEqualizeDevice.ShowDialog() == DialogResult.OK)
          return true;
        else
          return false;
      }
    }
    /// <summary>
    /// Execute the device.
    /// </summary>
    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
      this.m_swStopwatch.Reset();
      this.m_swStopwatch.Start();

      // The result of Equalize.Execute is returned as it is, and the worker is passed through to
      // it.
      bool result = m_cEqualize.Execute(this.m_cDatamap, this.m_cSplineCurve, cBackgroundWorker);

      this.m_swStopwatch.Stop();
      return result;
    }
    /// <summary>
    /// Execute the device.
    /// </summary>
    public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      this.m_swStopwatch.Reset();
      this.m_swStopwatch.Start();

      // Same as the other overload, but it runs on the caller's datamap instead of m_cDatamap.
      bool result = m_cEqualize.Execute(cDatamap, this.m_cSplineCurve, cBackgroundWorker);

      this.m_swStopwatch.Stop();
      return result;
    }

    #endregion
    #region Serialization Operations

    /// <summary>
    /// Load data into device from a file block.
    /// </summary>
    public override void ReadBlock(BinaryReader binaryReader)
    {
      // Early returns happen before ClearControlPoints, so a skipped block leaves the current
      // curve and node count untouched.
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

      this.m_zDeviceName    = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      this.m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

      this.m_cSplineCurve.ClearControlPoints();
      // This is the raw enum from the file, not yet clamped; GetNodeCount below decides how many
      // pairs are read for it.
      this.m_eNodeCount = (ENodeCount)binaryReader.ReadInt32();
      this.m_cSplineCurve.SplineType    = (SplineCurve.ESplineTypes)binaryReader.ReadInt32();
      this.m_cSplineCurve.SplineTension = binaryReader.ReadSingle();
      Int32 nNodeCount = this.GetNodeCount();
      for (Int32 nIndex = 0; nIndex < nNodeCount; nIndex++)
      {
        // Each point is added at its index with zeros and then given the stored input and output
        // values.
        this.m_cSplineCurve.AddControlPoint(nIndex, 0.0, 0.0); // Represents input and output values.
        this.m_cSplineCurve.SetInputValue(nIndex,  binaryReader.ReadSingle());
        this.m_cSplineCurve.SetOutputValue(nIndex, binaryReader.ReadSingle());
      }
      // Not used control points.
      if (nNodeCount < NODECOUNT_MAXIMUM_INT)
      {
        // For Five, 5 pairs are read and the 6 unused pairs (48 bytes) are read and dropped, so
        // the padding starts at the same offset for every count.
        nNodeCount = NODECOUNT_MAXIMUM_INT - nNodeCount;
        for (Int32 nIndex = 0; nIndex < nNodeCount; nIndex++)
        {
          _ = binaryReader.ReadSingle();
          _ = binaryReader.ReadSingle();
        }
      }

      // Padding
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      // File Block End Fields
      if (Common.ReadDataBlockEndFields(binaryReader) == false)
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }

      // Clamping runs even when the end-field check failed.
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
      // Field order must match ReadBlock exactly: node count, spline type, tension, then the point
      // pairs.
      binaryWriter.Write((Int32)this.m_eNodeCount);
      binaryWriter.Write((Int32)this.m_cSplineCurve.SplineType);
      // Tension is narrowed to a Single, which is the type ReadBlock reads back.
      binaryWriter.Write((Single)this.m_cSplineCurve.SplineTension);
      Int32 nNodeCount = this.GetNodeCount();
      for (Int32 nIndex = 0; nIndex < nNodeCount; nIndex++)
      {
        binaryWriter.Write((Single)this.m_cSplineCurve.GetInputValue(nIndex));
        binaryWriter.Write((Single)this.m_cSplineCurve.GetOutputValue(nIndex));
      }
      // Not used control points.
      if (nNodeCount < NODECOUNT_MAXIMUM_INT)
      {
        // Zero pairs fill the block up to NODECOUNT_MAXIMUM_INT pairs; for Four, that is 4 used
        // pairs plus 7 zero pairs.
        nNodeCount = NODECOUNT_MAXIMUM_INT - nNodeCount;
        for (Int32 nIndex = 0; nIndex < nNodeCount; nIndex++)
        {
          binaryWriter.Write((Single)0.0);
          binaryWriter.Write((Single)0.0);
        }
      }

      // Padding
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

      // File Block End Fields
      Common.WriteDataBlockEndFields(binaryWriter);
    }

    /// <summary>
    /// Load spline curve properties from file.
    /// </summary>
    public override bool LoadFile()
    {
      // An empty or null path from the dialog counts as a cancel and returns true with nothing
      // changed.
      string zFileSpec = FileDialogx.GetDeviceOpenFilespec(FileFilter.FilterTSequalizeOpen);
      if (string.IsNullOrEmpty(zFileSpec))
        return true;

      bool result;
      FileStream fileStream = null;
      try
      {
        fileStream = System.IO.File.Open(zFileSpec, FileMode.Open, FileAccess.Read, FileShare.Read);
        using (BinaryReader binaryReader = new BinaryReader(fileStream, Encoding.ASCII))
        {
          // Nulling the local keeps the finally block from disposing the stream a second time,
          // while a throw before this line still leaves the stream for the finally block to
          // dispose.
          fileStream = null; // Closing binaryReader will also close fileStream.

          // Modifier File Header
          if (Common.ReadModifierHeader(binaryReader))
          {
            // Read the file block.
            ReadBlock(binaryReader);
            // ReadBlock only logs and returns on a bad size or version, so a valid header alone is
            // enough to give true here.
            result = true;
          }
          else
          {
            result = false;
          }
        }

        // The user gets a message only for a bad header; a successful load is just logged.
        if (result == false)
          MessageBoxx.Exclamation(Resources.zDevices_Modifiers_LoadFileInvalid);
        else
          DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Resources.zDevices_Modifiers_Equalize_LoadFile_EventLog);

        return result;
      }
      catch (Exception exException)
      {
        // Any exception from opening or reading is reported through ErrorManager and returns
        // false.
        ErrorManager.SetError(Resources.z_File_Error_Read, exException);
        ErrorManager.ShowErrorMsgbox();
        return false;
      }
      finally
      {
        if (fileStream != null)
          fileStream.Dispose();
      }
    }
    /// <summary>
    /// Save spline curve properties to file.
    /// </summary>
    public override bool SaveFile()
    {
      string zFileSpec = FileDialogx.GetDeviceSaveFilespec(FileFilter.FilterTSequalizeSave);
      if (string.IsNullOrEmpty(zFileSpec))
        return true;

      // A failed backup ends the save before the target file is opened.
      if (Filex.CreateFileBackup(zFileSpec) == false)
        return false;

      FileStream fileStream = null;
      try
      {
        // FileMode.Create replaces the contents of any existing file.
        fileStream = new FileStream(zFileSpec, FileMode.Create, FileAccess.Write, FileShare.Write);
        using (BinaryWriter binaryWriter = new BinaryWriter(fileStream, Encoding.ASCII))
        {
          fileStream = null; // Closing binaryWriter will also close fileStream.

          // Header, block and footer are written in that order, and LoadFile checks the header and
          // then reads the block.
          Common.WriteModifierHeader(binaryWriter);

          // Write the file block.
          WriteBlock(binaryWriter);

          Common.WriteModifierFooter(binaryWriter);
        }

        DataLog.Write(DataLog.EEventLevel.Information, DataLog.EEventID.Information_General, MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zDevices_Modifiers_Equalize_SaveFile_EventLog, zFileSpec));
        return true;
      }
      catch (Exception exException)
      {
        ErrorManager.SetError(Resources.z_File_Error_Write, exException);
        ErrorManager.ShowErrorMsgbox();
        return false;
      }
      finally
      {
        if (fileStream != null)
          fileStream.Dispose();
      }
    }

    #endregion
    #region Member Operations

    public void Copy(EqualizeDevice cEqualizeDevice)
    {
      this.m_cDatamap  = cEqualizeDevice.Datamap;
      this.m_cColorset = cEqualizeDevice.Colorset;

      // The node count and curve come from the source along with its datamap and colorset, and the
      // curve is filled in place through SplineCurve.Copy.
      this.m_eNodeCount = cEqualizeDevice.NodeCount;

      this.m_cSplineCurve.Copy(cEqualizeDevice.SplineCurve);
    }

    public void SetProperties(ENodeCount eNodeCount, SplineCurve.ESplineTypes eSplineType, Single fSplineTension)
    {
      this.m_eNodeCount = eNodeCount;
      this.m_cSplineCurve.SplineType = eSplineType;
      this.m_cSplineCurve.SplineTension = fSplineTension;
      // Values are stored first and then clamped, so an out-of-range tension such as 1.5 ends up
      // as 1.0.
      this.ValidateProperties();
    }
    public int GetNodeCount()
    {
      switch (this.m_eNodeCount)
      {
        case ENodeCount.Four:  { return 4; }
        case ENodeCount.Five:  { return 5; }
        case ENodeCount.Seven: { return 7; }
        case ENodeCount.Nine:  { return 9; }
        case ENodeCount.Eleven:{ return NODECOUNT_MAXIMUM_INT; }
      }

      // Any value outside the five members, such as an unclamped cast from a file, maps to 7
      // points.
      return 7;
    }

    #endregion

    #region Properties

    protected override string CreatePropertiesString()
    {
      try
      {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(Enumx.ToIntToString(this.m_eDeviceIdentifier));
        stringBuilder.Append(",");
        stringBuilder.Append(Enumx.ToIntToString(this.m_eDeviceGroup));
        stringBuilder.Append(",");
        stringBuilder.Append(this.m_zDeviceTitle);
        stringBuilder.Append(",");
        stringBuilder.Append(this.m_zDeviceName?.Replace(',', ';'));
        stringBuilder.Append(",");
        stringBuilder.Append(this.m_zDeviceComment?.Replace(',', ';'));
        stringBuilder.Append(",");
        // The layout is id, group, title, name, comment, node-count enum, spline type, one output
        // per node, then tension, which makes 8 + N fields; Seven gives 15.
        stringBuilder.Append(Enumx.ToIntToString(this.m_eNodeCount));
        stringBuilder.Append(",");
        stringBuilder.Append(Enumx.ToIntToString(this.m_cSplineCurve.SplineType));
        // Only outputs are written, and inputs are left out; ParsePropertiesString rebuilds evenly
        // spaced inputs when the point count differs.
        Int32 nCount = this.GetNodeCount();
        for (Int32 nIndex = 0; nIndex < nCount; nIndex++)
        {
          stringBuilder.Append(",");
          // The invariant culture keeps '.' as the decimal mark, so a culture that uses ',' cannot
          // add extra fields, and G9 writes up to nine significant digits.
          stringBuilder.Append(this.m_cSplineCurve.GetOutputValue(nIndex).ToString("G9", CultureInfo.InvariantCulture));
        }
        stringBuilder.Append(",");
        stringBuilder.Append(this.m_cSplineCurve.SplineTension.ToString("G9", CultureInfo.InvariantCulture));

        return stringBuilder.ToString();
      }
      catch
      {
        // An exception yields an empty string, which the parser refuses because it splits into
        // only one field.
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
        double fNodeOutputValue;
        ENodeCount eNodeCount;
        SplineCurve.ESplineTypes eSplineCurveType;
        double fSplineTension;

        string[] zElements = zProperties.Split(',');
        // A string too short to hold the 8 fixed fields is rejected.
        if (zElements.Length < 8)
          throw new FormatException();

        if (Enumx.ParseIntString(zElements[nIndex++], out eBlockIdentifier) == false)
          throw new FormatException();
        if (eBlockIdentifier != this.m_eDeviceIdentifier)
          throw new FormatException();
        if (Enumx.ParseIntString(zElements[nIndex++], out eDeviceGroup)    == false)
          throw new FormatException();
        if (eDeviceGroup    != this.m_eDeviceGroup)
          throw new FormatException();
        if (string.Equals(zElements[nIndex++], this.m_zDeviceTitle) == false)
          throw new FormatException();

        this.m_zDeviceName    = Stringx.Left(zElements[nIndex++], DEVICE_NAME_LENGTH);
        this.m_zDeviceComment = Stringx.Left(zElements[nIndex++], DEVICE_COMMENT_LENGTH);

        // Node count and spline type are stored before the length check, but any later throw sends
        // control to Default, which resets both.
        if (Enumx.ParseIntString(zElements[nIndex++], out eNodeCount) == false)
          throw new FormatException();
        this.m_eNodeCount = eNodeCount;

        if (Enumx.ParseIntString(zElements[nIndex++], out eSplineCurveType) == false)
          throw new FormatException();
        this.m_cSplineCurve.SplineType = eSplineCurveType;

        Int32 nCount = this.GetNodeCount();
        // The field count is 8 plus the node count, so a string whose length differs is rejected.
        if (zElements.Length != nCount + 8)
          throw new FormatException();
        // Text with another node count gets that many points, with the inputs evenly spaced as
        // the presets place them; the output values are then updated in place.
        if (this.m_cSplineCurve.ControlPointsCount != nCount)
        {
          this.m_cSplineCurve.ClearControlPoints();
          for (Int32 nIndex2 = 0; nIndex2 < nCount; nIndex2++)
            this.m_cSplineCurve.AddControlPoint(nIndex2, 100.0 * nIndex2 / (nCount - 1), 0.0);
        }
        for (Int32 nIndex2 = 0; nIndex2 < nCount; nIndex2++)
        {
          // Each output is parsed with the invariant culture, matching how CreatePropertiesString
          // wrote it, and one bad number aborts the whole parse.
          if (Double.TryParse(zElements[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fNodeOutputValue))
            this.m_cSplineCurve.SetOutputValue(nIndex2, fNodeOutputValue);
          else
            throw new FormatException();
        }

        // Tension is the last field, at index 7 + N, right after the outputs.
        if (Double.TryParse(zElements[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fSplineTension))
          this.m_cSplineCurve.SplineTension = fSplineTension;
        else
          throw new FormatException();

        this.ValidateProperties();
        return true;
      }
      catch
      {
        // Default restores the seven-point curve, node count, spline type and stopwatch, but the
        // name and comment already taken from the string stay.
        this.Default();
        return false;
      }
    }

    protected override void ValidateProperties()
    {
      // The node count is clamped to Four through Eleven by enum value.
      if (m_eNodeCount < ENodeCount.Four)
        m_eNodeCount = ENodeCount.Four;
      if (m_eNodeCount > ENodeCount.Eleven)
        m_eNodeCount = ENodeCount.Eleven;

      // Spline type is kept between Cubic and Hermite by enum order.
      if (m_cSplineCurve.SplineType < SplineCurve.ESplineTypes.Cubic)
        m_cSplineCurve.SplineType = SplineCurve.ESplineTypes.Cubic;
      if (m_cSplineCurve.SplineType > SplineCurve.ESplineTypes.Hermite)
        m_cSplineCurve.SplineType = SplineCurve.ESplineTypes.Hermite;

      // Tension is limited to the 0 to 1 range.
      if (m_cSplineCurve.SplineTension < 0.0)
        m_cSplineCurve.SplineTension = 0.0;
      if (m_cSplineCurve.SplineTension > 1.0)
        m_cSplineCurve.SplineTension = 1.0;

      // The curve's points are clamped with the bounds 0 and 100, the same range the default
      // points span.
      m_cSplineCurve.ClampControlPoints(0.0, 100.0);
    }

    #endregion
  }
}
