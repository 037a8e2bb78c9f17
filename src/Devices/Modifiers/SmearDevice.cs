using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  /// <summary>
  /// Defines the metadata and the rules for the modifier device.
  /// </summary>
  /// <remarks>
  /// <para>
  /// A modifier device describes how <see cref="Modifier"/>'s should behave when they get called during a render.
  /// </para>
  /// <para>
  /// The primary purpose is to copy some meta data related to the modifier and put it into a <see cref="BDevice"/>.
  /// The device is then passed to the <see cref="Modifier"/> when it is called.
  /// </para>
  /// <para>
  /// <br/> For reference look at one of the modifier devices.
  /// </para>
  /// </remarks>
  /// <seealso cref="IModifierDevice"/>
  /// <seealso cref="BModifierDevice"/>
  /// <seealso cref="BDevice"/>
  /// <seealso cref="Smear"/>
  /// <seealso cref="SmearDevice"/>
  internal class SmearDevice : BModifierDevice, IModifierDevice
  {
    #region Constants

    /// <summary>
    /// Defines the filebock name.
    /// </summary>
    private const string FILE_BLOCK_NAME = "DevicesModifiersSmearDevice";

    /// <summary>
    /// Defines the filebock version.
    /// </summary> 
    private const uint FILE_BLOCK_VERSION = 0x01000000;

    /// <summary>
    /// Defines the size of the filebock in bytes.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 144;

    /// <summary>
    /// Defines the specific filebock properties length in bytes.
    /// </summary>
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 0x0004; /* 4 bytes in total. */

    /// <summary>
    /// Defines the filebock padding bytes length.
    /// </summary>
    private const int FILE_BLOCK_PADDING = 12;

    /// <summary>
    /// Defines the count of properties.
    /// </summary>
    private const int PROPERTIES_COUNT = 0x01;

    #endregion

    #region Members

    private int m_iSmearX;

    /// <summary>
    /// Reference to the modifier.
    /// </summary>
    private Smear m_cSmear = new Smear();

    #endregion

    #region Constructors/Destructors

    /// <summary>
    /// Initializes a new instance of the <see cref="SmearDevice" /> class.
    /// </summary>
    public SmearDevice()
    {
      m_eDeviceType = EDeviceType.ModifierSmear;
      m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierSmear;
      m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;

      // Fill in the meta data.
      m_zDeviceTitle = Resources.zDevices_Modifiers_SmearDevice_Title;
      m_zDeviceName = Resources.zDevices_Modifiers_SmearDevice_Name;
      m_zDeviceComment = Resources.zDevices_Modifiers_SmearDevice_Title;

      // Fill in the properties for the device.
      m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
      // The smear can run under the terrain stack mask and on multiple threads.
      m_nDoesSupportTerrainStackMask = true;
      m_nDoesSupportMultiThread = true;

      // Default constructor.
      Default();
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the filebock name.
    /// </summary>
    public static string FileBlockName
    {
      get { return FILE_BLOCK_NAME; }
    }

    /// <summary>
    /// Gets the size of the filebock in bytes.
    /// </summary>
    public static long FileBlockSize
    {
      get { return FILE_BLOCK_SIZE; }
    }

    /// <summary>
    /// Gets the filebock version.
    /// </summary>
    public static uint FileBlockVersion
    {
      get { return FILE_BLOCK_VERSION; }
    }

    /// <summary>
    /// Gets or sets the property "SmearX" used for process modifier.
    /// </summary>
    public int SmearX
    {
      get { return m_iSmearX; }
      // No clamping happens here. A value outside 0 to 1,000,000 stays until ValidateProperties
      // runs, for example in Edit or ReadBlock.
      set { m_iSmearX = value; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Defines the default method.
    /// </summary>
    public override void Default()
    {
      // Reset the stopwatch.
      m_swStopwatch.Reset();

      // Default members.
      m_iSmearX = 0;
    }

    /// <summary>
    /// Defines the edit method.
    /// </summary>
    /// <remarks>
    /// <para>This method should always call <c>ValidateProperties</c> in order to verify the modifier device is valid.</para>
    /// <para>This method opens the window and allow the user to change the device properties.</para>
    /// </remarks>
    /// <returns>
    /// <c>True</c> if success; otherwise, <c>false</c>.
    /// </returns>
    public override bool Edit(xUCViewportControl cViewportControl)
    {
      // The amount is clamped before the dialog opens, so the form never shows a value outside 0
      // to 1,000,000.
      ValidateProperties();

      // When editing is skipped, the call counts as success and the current, now validated, amount
      // is kept.
      if (m_nDoSkipEdit)
        return true;

      using (xformModifierSmear SmearxformModifierSmear = new xformModifierSmear())
      {
        // Pass reference to this class to Form.
        SmearxformModifierSmear.dlgSmearDevice = this;
        SmearxformModifierSmear.dlgEditorViewportControl = cViewportControl;

        // Only OK counts as success. Any other result, including closing the window, returns
        // false.
        if (SmearxformModifierSmear.ShowDialog() == DialogResult.OK)
          return true;

        return false;
      }
    }

    /// <summary>
    /// Defines the execute method.
    /// </summary>
    /// <param name="cBackgroundWorker">
    /// A reference to the <c>BackgroundWorker</c>, that is used to meassure the execution progress.
    /// Can be <c>null</c>.
    /// </param>
    /// <remarks>
    /// <para>This method calls on to the corresponding <see cref="Modifier"/>.</para>
    /// </remarks>
    /// <returns>
    /// <c>True</c> if success; otherwise, <c>false</c>.
    /// </returns>
    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
      // Reset and initialize the stopwatch.
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      // The stopwatch is reset before each run, so it times this run only and not an accumulated
      // total. The device's own Datamap is used here.
      bool bReturn = m_cSmear.Execute(m_cDatamap, m_iSmearX, cBackgroundWorker);

      // Stop the stopwatch for the task.
      m_swStopwatch.Stop();

      return bReturn;
    }

    /// <summary>
    /// Defines the execute method.
    /// </summary>
    /// <param name="cDatamap">
    /// The <see cref="Datamap"/> to modify. Instances the modifier device properties (<see cref="BDevice.Datamap"/> is not used.
    /// </param>
    /// <param name="cBackgroundWorker">
    /// A reference to the <c>BackgroundWorker</c>, that is used to meassure the execution progress.
    /// Can be <c>null</c>.
    /// </param>
    /// <remarks>
    /// <para>This method calls on to the corresponding <see cref="Modifier"/>.</para>
    /// </remarks>
    /// <returns>
    /// <c>True</c> if success; otherwise, <c>false</c>.
    /// </returns>
    public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      // Reset and initialize the stopwatch.
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      // The Datamap passed in is used instead of the device's own. The amount and the timing are
      // the same as in the other overload.
      bool bReturn = m_cSmear.Execute(cDatamap, m_iSmearX, cBackgroundWorker);

      // Stop the stopwatch for the task.
      m_swStopwatch.Stop();

      return bReturn;
    }

    /// <summary>
    /// Defines the specific read block method.
    /// </summary>
    /// <param name="binaryReader">
    /// The <see cref="BinaryReader"/>.
    /// </param>
    /// <remarks>
    /// <para>This method reads a block of data from a T-Sculptor project file (*.hms).</para>
    /// <para>How the block is structured (and thereby also the inherit methods) can be found in <see cref="EBlockIdentifier"/>.</para>
    /// <para>For more information consult the TSworld documentation of the .hms file format.</para>
    /// </remarks>
    public override void ReadBlock(BinaryReader binaryReader)
    {
      // Define common file block fields. OBS! Not to be altered.
      if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
      {
        // Event Log Write.
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

        // A block whose size field does not match FILE_BLOCK_SIZE is logged and skipped. The
        // device keeps whatever values it had before.
        return;
      }

      // Define common file block fields. OBS! Not to be altered.
      if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
      {
        // Event Log Write.
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

        // A block whose name or version does not match is skipped with a log entry, so the amount
        // is not read from data of another layout.
        return;
      }

      // File block header.
      m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      // These reads mirror WriteBlock field for field and in the same order: name, comment,
      // amount, padding, end fields. Changing one side without the other shifts the rest of the
      // block.
      m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

      // Below is the specific part for the device.
      m_iSmearX = binaryReader.ReadInt32();

      // Pad to end of file block (needed).
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      // Define common file block fields. OBS! Not to be altered.
      if (!Common.ReadDataBlockEndFields(binaryReader))
      {
        // Event Log Write.
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }

      // The stored amount may lie outside the dialog range, so it is clamped after reading. This
      // also runs when the end fields fail to check, so a partly read block still leaves a value
      // within range.
      ValidateProperties();
    }

    /// <summary>
    /// Defines the specific write block method.
    /// </summary>
    /// <param name="binaryWriter">
    /// The <see cref="BinaryWriter"/>.
    /// </param>
    /// <remarks>
    /// <para>This method writes a block of data to a T-Sculptor project file (*.hms).</para>
    /// <para>How the block is structured (and thereby also the inherit methods) can be found in <see cref="EBlockIdentifier"/>.</para>
    /// <para>For more information consult the TSworld documentation of the .hms file format.</para>
    /// </remarks>
    public override void WriteBlock(BinaryWriter binaryWriter)
    {
      // Define common file block fields. OBS! Not to be altered.
      Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

      // Define common file block fields. OBS! Not to be altered.
      Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      // File block header.
      Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      // The name and comment are written as fixed 32-byte fields, so the block length does not
      // depend on their text. ParsePropertiesString cuts both to 0x20 characters for this reason.
      Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

      // Below is the specific part for the device.
      binaryWriter.Write(m_iSmearX);

      // Pad to end of file block (needed).
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

      // Define common file block fields. OBS! Not to be altered.
      Common.WriteDataBlockEndFields(binaryWriter);
    }

    /// <summary>
    /// Copies the properties from one device to this instance.
    /// </summary>
    /// <param name="cSource">
    /// The <see cref="SmearDevice"/> to copy from.
    /// </param>
    public void Copy(SmearDevice cSource)
    {
      // The Datamap and Colorset references are taken from the source, so both devices then work
      // on the same objects.
      m_cDatamap = cSource.Datamap;
      m_cColorset = cSource.Colorset;

      // No validation is done here. The amount is taken as the source device holds it.
      m_iSmearX = cSource.SmearX;
    }

    /// <summary>
    /// Sets the special report properties.
    /// </summary>
    public void SetProperties(int iSmearX)
    {
      // The amount set here is clamped right after, unlike the SmearX property setter, which
      // stores any value as given.
      m_iSmearX = iSmearX;

      ValidateProperties();
    }

    /// <summary>
    /// Creates the properties string.
    /// </summary>
    protected override string CreatePropertiesString()
    {
      try
      {
        // Using <c>StringBuilder</c> is better for performance, especially when bundling several appends.
        StringBuilder sbPropertiesString = new StringBuilder();

        sbPropertiesString.Append(Enumx.ToIntToString(m_eDeviceIdentifier)); sbPropertiesString.Append(",");
        sbPropertiesString.Append(Enumx.ToIntToString(m_eDeviceGroup)); sbPropertiesString.Append(",");
        sbPropertiesString.Append(m_zDeviceTitle); sbPropertiesString.Append(",");
        sbPropertiesString.Append(m_zDeviceName?.Replace(',', ';')); sbPropertiesString.Append(",");
        sbPropertiesString.Append(m_zDeviceComment?.Replace(',', ';')); sbPropertiesString.Append(",");

        // The amount must stay the last field, because ParsePropertiesString reads the fields by
        // position.
        sbPropertiesString.Append(System.Convert.ToString(m_iSmearX));

        return sbPropertiesString.ToString();
      }
      catch
      {
        // On any failure an empty string is returned rather than an exception.
        // ParsePropertiesString rejects that empty string because it splits into one field, not
        // six.
        return String.Empty;
      }
    }

    /// <summary>
    /// Parses the properties string and fills in the properties.
    /// </summary>
    /// <param name="zProperties">
    /// The properties string.
    /// </param>
    protected override bool ParsePropertiesString(string zProperties)
    {
      // This is the number of fields CreatePropertiesString writes. The two methods must change
      // together.
      const int SIZE = 6;

      try
      {
        // The index of the loaded property.
        int iPropertyIndex = 0x00;

        // Split up the properties string into its elements.
        string[] zProperty = zProperties.Split(new[] { ',' }, StringSplitOptions.None);
        // The text must hold exactly six comma-separated fields: identifier, group, title, name,
        // comment and amount.
        if (zProperty.Length != SIZE) throw new FormatException();

        {
          EBlockIdentifier eDeviceIdentifier;

          // Try to parse.
          if (Enumx.ParseIntString(zProperty[iPropertyIndex++], out eDeviceIdentifier))
          {
            // The text is only accepted if it was produced by this device type. An identifier from
            // another device throws and falls through to Default().
            if (eDeviceIdentifier != m_eDeviceIdentifier)
              throw new FormatException();
          }
          else throw new FormatException();
        }

        {
          EDeviceGroup eDeviceGroup;

          // Try to parse.
          if (Enumx.ParseIntString(zProperty[iPropertyIndex++], out eDeviceGroup))
          {
            // The group must match the one set in the constructor, for the same reason as the
            // identifier check.
            if (eDeviceGroup != m_eDeviceGroup)
              throw new FormatException();
          }
          else throw new FormatException();
        }

        // Try to parse.
        if (string.Equals(zProperty[iPropertyIndex++], m_zDeviceTitle))
        {
          // OBS! The limit of the name is crucial due to the file block format!
          m_zDeviceName = Stringx.Left(zProperty[iPropertyIndex++], 0x20);

          // OBS! The limit of the comment is crucial due to the file block format!
          m_zDeviceComment = Stringx.Left(zProperty[iPropertyIndex++], 0x20);
        }
        else throw new FormatException();

        {
          int iSmearX;

          // Try to parse.
          if (int.TryParse(zProperty[iPropertyIndex++], out iSmearX))
          {
            // int.TryParse accepts negative or very large values here. They are clamped by
            // ValidateProperties below rather than rejected.
            m_iSmearX = iSmearX;
          }
          else throw new FormatException();
        }

        // Validate.
        ValidateProperties();

        // Return success.
        return true;
      }
      catch
      {
        // Defaults.
        Default();

        // Return failure.
        return false;
      }
    }

    /// <summary>
    /// Validates the properties.
    /// </summary>
    protected override void ValidateProperties()
    {
      // The smear amount is clamped to 0 to 1,000,000, the same range the dialog offers. A value
      // of -5 becomes 0 and 2,000,000 becomes 1,000,000. Values come from files, text and callers
      // as well as the dialog, so every path that sets the amount ends here.
      if (m_iSmearX < 0x00)
        m_iSmearX = 0x00;

      if (m_iSmearX > 1000000)
        m_iSmearX = 1000000;
    }

    #endregion
  }
}
