/*
 * Wraps the border-gradient generator as an editable, savable device that holds four settings:
 * border width, edge pad, start value and end value. The constructor sets the device's identity
 * and calls Default. ValidateProperties clamps the settings whenever they come from outside:
 * before editing, after a file read, after SetProperties and after parsing. Both Execute overloads
 * pass the current settings to one shared Border generator and time the run with the stopwatch.
 * The settings persist in two forms: a fixed-layout binary file block (ReadBlock and WriteBlock,
 * which must keep the same field order) and a comma-separated properties string
 * (CreatePropertiesString and ParsePropertiesString, which must also agree on order).
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  class BorderDevice : BGeneratorDevice, IGeneratorDevice, IDevice
  {
    /// <summary>
    /// Written into every block and compared on read, so a reader can tell this device's block from
    /// others.
    /// </summary>
    private const string FILE_BLOCK_NAME = "DevicesGeneratorsGradientBorderDevice";
    /// <summary>
    /// Checked on read together with the name; a block with a different version is skipped.
    /// </summary>
    private const uint FILE_BLOCK_VERSION = 0x0100_0000;
    /// <summary>
    /// Stored as the device's block size and passed to the start-field read and write; ReadBlock
    /// skips the block when Common.ReadDataBlockStartFields rejects it against this size.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 160;
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 16;
    /// <summary>
    /// Read and write must both use this count so that the end fields line up after the padding.
    /// </summary>
    private const int FILE_BLOCK_PADDING = 16;

    /// <summary>
    /// Counts only the four device-specific settings; ParsePropertiesString expects this plus five
    /// shared fields (identifier, group, title, name, comment), which is 9 in total.
    /// </summary>
    private const int PROPERTIES_COUNT = 4;

    #region // Variables

    /// <summary>
    /// Kept by ValidateProperties within 0 to 1000000; defaults to 10.
    /// </summary>
    private int m_iBorderWidth;
    /// <summary>
    /// Kept within 0 to 1000000; defaults to 0.
    /// </summary>
    private int m_iEdgePad;
    /// <summary>
    /// Kept within 0 to 100; defaults to 50.
    /// </summary>
    private Single m_fStartValue;
    /// <summary>
    /// Kept within 0 to 100, independently of the start value, so the start may exceed the end;
    /// defaults to 50.
    /// </summary>
    private Single m_fEndValue;

    #endregion

    #region // Objects

    /// <summary>
    /// One generator instance, reused by both Execute overloads.
    /// </summary>
    private QUAMERA.HMES.Generator.Gradient.Border m_cBorder = new QUAMERA.HMES.Generator.Gradient.Border();

    #endregion

    #region // Constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public BorderDevice()
    {
      // Public class variables
      m_eDeviceType = DeviceManager.EDeviceType.GeneratorGradientBorder;
      m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorGradientBorder;
      m_eDeviceGroup = EDeviceGroup.Generator;
      m_zDeviceTitle = Resources.zDevices_Generators_Gradient_BorderDevice_Title;
      m_zDeviceName = Resources.zDevices_Generators_Gradient_BorderDevice_Name;
      m_zDeviceComment = Resources.zDevices_Generators_Gradient_BorderDevice_Title;

      // File block
      m_lFileBlockSizeInBytes = BorderDevice.FILE_BLOCK_SIZE; // Constant

      // Local variables (default settings)
      Default();
    }

    #endregion

    #region // Properties (public)

    #region // File Block Properties (public)

    //-------------------------------------------------------------------------

    public static string FileBlockName
    {
      get { return BorderDevice.FILE_BLOCK_NAME; }
    }

    public static long FileBlockSize
    {
      get { return BorderDevice.FILE_BLOCK_SIZE; }
    }

    public static uint FileBlockVersion
    {
      get { return BorderDevice.FILE_BLOCK_VERSION; }
    }

    #endregion

    #region // Device Properties (public)

    //-------------------------------------------------------------------------

    public Int32 BorderWidth
    {
      get { return m_iBorderWidth; }
      set { m_iBorderWidth = value; }
    }

    public Int32 EdgePad
    {
      get { return m_iEdgePad; }
      set { m_iEdgePad = value; }
    }

    public Single StartValue
    {
      get { return m_fStartValue; }
      set { m_fStartValue = value; }
    }

    public Single EndValue
    {
      get { return m_fEndValue; }
      set { m_fEndValue = value; }
    }

    #endregion

    #endregion

    #region // Functions (public)

    #region // General (public)

    /// <summary>
    /// Defaults the data.
    /// </summary>
    public override void Default()
    {
      // Also clears the elapsed time, so a device reset to defaults reports no earlier run.
      m_swStopwatch.Reset();

      m_iBorderWidth = 10;
      m_iEdgePad = 0;
      m_fStartValue = 50.0f;
      m_fEndValue = 50.0f;
    }

    /// <summary>
    /// Edits the device.
    /// </summary>
    /// <param name="cViewportControl">The reference of the viewport control.</param>
    public override bool Edit(xUCViewportControl cViewportControl)
    {
      // Clamps first so the values are in range even when the dialog is skipped.
      ValidateProperties();

      // Skip edit
      if (m_nDoSkipEdit == true)
      {
        // A skipped edit counts as accepted.
        return true;
      }

      // Edit
      using (xformBorder Form = new xformBorder())
      {
        // The dialog receives this device itself rather than a separate set of values.
        Form.dlgBorderDevice = this;

        // OK
        if (Form.ShowDialog() == DialogResult.OK)
        {
          // Only OK returns true; any other dialog result returns false.
          return true;
        }

        // Cancel
        return false;
      }
    }

    /// <summary>
    /// Executes the device.
    /// </summary>
    /// <param name="cBackgroundWorker">The background worker.</param>
    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
      // Reset before Start so the elapsed time covers only this run and does not accumulate across
      // runs.
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      // Works on the device's own datamap and does no clamping here; the values rely on earlier
      // ValidateProperties calls.
      m_cBorder.Execute(m_cDatamap, m_iBorderWidth, m_iEdgePad, m_fStartValue, m_fEndValue);

      m_swStopwatch.Stop();

      // Always reports success; any exception from the generator propagates to the caller.
      return true;
    }

    /// <summary>
    /// Executes the device (batch, headless).
    /// </summary>
    /// <param name="cDatamap">The datamap.</param>
    /// <param name="cBackgroundWorker">The background worker.</param>
    public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      // The headless path works on the caller's datamap and leaves the device's own datamap field
      // untouched.
      m_cBorder.Execute(cDatamap, m_iBorderWidth, m_iEdgePad, m_fStartValue, m_fEndValue);

      m_swStopwatch.Stop();

      return true;
    }

    #endregion

    #region // File (public)

    /// <summary>
    /// Reads the file block into memory.
    /// </summary>
    /// <param name="binaryReader">The binary reader.</param>
    public override void ReadBlock(BinaryReader binaryReader)
    {
      // Start Fields (repetitive)
      if (!Common.ReadDataBlockStartFields(binaryReader, BorderDevice.FILE_BLOCK_SIZE))
      {
        // When the size check fails, the skip is logged at debug level and nothing is read, so
        // every setting keeps its previous value.
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }

      // Name and Version
      if (!Common.ReadDataBlockNameVersionFields(binaryReader, BorderDevice.FILE_BLOCK_NAME, BorderDevice.FILE_BLOCK_VERSION))
      {
        // A name or version mismatch is likewise logged and the settings are left unchanged.
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }

      // Convert binary to internal variables
      m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
      // The field order must mirror WriteBlock exactly: name, comment, two Int32 values, then two
      // Single values.
      m_iBorderWidth = binaryReader.ReadInt32();
      m_iEdgePad = binaryReader.ReadInt32();
      m_fStartValue = binaryReader.ReadSingle();
      m_fEndValue = binaryReader.ReadSingle();

      // Padding (repetitive)
      binaryReader.ReadBytes(BorderDevice.FILE_BLOCK_PADDING);

      // End fields (repetitive)
      if (!Common.ReadDataBlockEndFields(binaryReader))
      {
        // A bad end marker is only logged; the values already read are kept and still clamped
        // below.
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }

      // Values read from a file may be out of range, so they are clamped before use.
      ValidateProperties();
    }

    /// <summary>
    /// Writes the file block from memory.
    /// </summary>
    /// <param name="binaryWriter">The binary writer.</param>
    public override void WriteBlock(BinaryWriter binaryWriter)
    {
      // Start Fields (repetitive)
      Common.WriteDataBlockStartFields(binaryWriter, BorderDevice.FILE_BLOCK_SIZE);

      // Name and Version
      Common.WriteDataBlockNameVersionFields(binaryWriter, BorderDevice.FILE_BLOCK_NAME, BorderDevice.FILE_BLOCK_VERSION);

      // Convert internal variables to binary
      Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
      // Same order as ReadBlock: width and pad as Int32, then start and end as Single.
      binaryWriter.Write(m_iBorderWidth);
      binaryWriter.Write(m_iEdgePad);
      binaryWriter.Write(m_fStartValue);
      binaryWriter.Write(m_fEndValue);

      // Padding (repetitive)
      Binary.WritePadding(binaryWriter, BorderDevice.FILE_BLOCK_PADDING);

      // End Fields (repetitive)
      Common.WriteDataBlockEndFields(binaryWriter);
    }

    #endregion

    #region // Clipboard (public)

    //-------------------------------------------------------------------------

    /// <summary>
    /// Copies the specified source.
    /// </summary>
    /// <param name="cSource">The source.</param>
    public void Copy(BorderDevice cSource)
    {
      // Copy variables
      m_cDatamap = cSource.Datamap;
      // Name and comment are not taken from the source, and no validation runs on the copied
      // settings.
      m_cColorset = cSource.Colorset;

      m_iBorderWidth = cSource.BorderWidth;
      m_iEdgePad = cSource.EdgePad;
      m_fStartValue = cSource.StartValue;
      m_fEndValue = cSource.EndValue;
    }

    #endregion

    #region // Batch (public)

    //-------------------------------------------------------------------------

    /// <summary>
    /// Setups the device.
    /// </summary>
    /// <param name="iBorderWidth">The border width.</param>
    /// <param name="iEdgePad">The edge pad.</param>
    /// <param name="fStartValue">The start value.</param>
    /// <param name="fEndValue">The end value.</param>
    public void SetProperties(Int32 iBorderWidth, Int32 iEdgePad, Single fStartValue, Single fEndValue)
    {
      // Copy properties
      m_iBorderWidth = iBorderWidth;
      m_iEdgePad = iEdgePad;
      m_fStartValue = fStartValue;
      m_fEndValue = fEndValue;

      // Batch values are stored clamped; for example, a width of -5 becomes 0 and a start value of
      // 140 becomes 100.
      ValidateProperties();
    }

    #endregion

    #endregion

    #region // Functions (protected)

    #region // General (protected)

    /// <summary>
    /// Converts the device contents to a collection separated string.
    /// </summary>
    protected override string CreatePropertiesString()
    {
      try
      {
        StringBuilder sbProperties = new StringBuilder();

        // The identifier and group are written as integers. This field order is the order
        // ParsePropertiesString reads back.
        sbProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
        sbProperties.Append(",");
        sbProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
        sbProperties.Append(",");
        sbProperties.Append(m_zDeviceTitle);
        sbProperties.Append(",");
        // Commas inside the name and comment become semicolons so that splitting yields exactly 9
        // fields. A null name or comment appends nothing, which leaves an empty field.
        sbProperties.Append(m_zDeviceName?.Replace(',', ';'));
        sbProperties.Append(",");
        sbProperties.Append(m_zDeviceComment?.Replace(',', ';'));
        sbProperties.Append(",");
        sbProperties.Append(m_iBorderWidth.ToString());
        sbProperties.Append(",");
        sbProperties.Append(m_iEdgePad.ToString());
        sbProperties.Append(",");
        // G9 with the invariant culture gives text that round-trips a Single and always uses '.',
        // matching the invariant-culture parse.
        sbProperties.Append(m_fStartValue.ToString("G9", CultureInfo.InvariantCulture));
        sbProperties.Append(",");
        sbProperties.Append(m_fEndValue.ToString("G9", CultureInfo.InvariantCulture));

        return sbProperties.ToString();
      }
      catch
      {
        // Any exception while building the string yields an empty string.
        return string.Empty;
      }
    }

    /// <summary>
    /// Converts a properties collection separated string to the device contents.
    /// </summary>
    /// <param name="zProperties">The properties.</param>
    protected override bool ParsePropertiesString(string zProperties)
    {
      try
      {
        int iIndex = 0;

        EBlockIdentifier eDeviceIdentifier;
        EDeviceGroup eDeviceGroup;
        Single fValue;
        int iValue;

        string[] zArguments = zProperties.Split(',');
        // Exactly 9 fields are required; any other count is rejected.
        if (zArguments.Length != PROPERTIES_COUNT + 5)
        {
          throw new FormatException();
        }

        if (Enumx.ParseIntString(zArguments[iIndex++], out eDeviceIdentifier) == false)
        {
          throw new FormatException();
        }

        if (Enumx.ParseIntString(zArguments[iIndex++], out eDeviceGroup) == false)
        {
          throw new FormatException();
        }

        // The title must equal this device's own title, which rejects strings produced by other
        // device types.
        if (!string.Equals(zArguments[iIndex++], m_zDeviceTitle))
        {
          throw new FormatException();
        }

        // The identifier and group are assigned only after all three header checks pass.
        m_eDeviceIdentifier = eDeviceIdentifier;
        m_eDeviceGroup = eDeviceGroup;

        string zName = zArguments[iIndex++];
        // The name and comment are cut to the same fixed lengths used by the binary block, so a
        // parsed value always fits when it is written.
        m_zDeviceName = zName.Substring(0, Math.Min(DEVICE_NAME_LENGTH, zName.Length));
        string zComment = zArguments[iIndex++];
        m_zDeviceComment = zComment.Substring(0, Math.Min(DEVICE_COMMENT_LENGTH, zComment.Length));

        if (int.TryParse(zArguments[iIndex++], out iValue))
        {
          m_iBorderWidth = iValue;
        }
        else
        {
          throw new FormatException();
        }

        if (int.TryParse(zArguments[iIndex++], out iValue))
        {
          m_iEdgePad = iValue;
        }
        else
        {
          throw new FormatException();
        }

        if (Single.TryParse(zArguments[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
        {
          m_fStartValue = fValue;
        }
        else
        {
          throw new FormatException();
        }

        if (Single.TryParse(zArguments[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
        {
          m_fEndValue = fValue;
        }
        else
        {
          throw new FormatException();
        }

        // Parsed values are clamped; for example, a start value of "150" becomes 100.
        ValidateProperties();

        return true;
      }
      catch
      {
        // Any failure, such as a wrong field count, a bad number or a null string throwing in
        // Split, restores the four default settings. Name and comment values parsed before the
        // failure stay as set.
        Default();
        return false;
      }
    }

    /// <summary>
    /// Validates the device properties in case of tampering.
    /// </summary>
    protected override void ValidateProperties()
    {
      // Negative widths and pads become 0, and values above 1000000 become 1000000.
      if (m_iBorderWidth < 0)
      {
        m_iBorderWidth = 0;
      }

      if (m_iBorderWidth > 1000000)
      {
        m_iBorderWidth = 1000000;
      }

      if (m_iEdgePad < 0)
      {
        m_iEdgePad = 0;
      }

      if (m_iEdgePad > 1000000)
      {
        m_iEdgePad = 1000000;
      }

      // Start and end values are each clamped to the range 0 to 100.
      if (m_fStartValue < 0.0f)
      {
        m_fStartValue = 0.0f;
      }

      if (m_fStartValue > 100.0f)
      {
        m_fStartValue = 100.0f;
      }

      if (m_fEndValue < 0.0f)
      {
        m_fEndValue = 0.0f;
      }

      if (m_fEndValue > 100.0f)
      {
        m_fEndValue = 100.0f;
      }
    }

    #endregion

    #endregion
  }
}
