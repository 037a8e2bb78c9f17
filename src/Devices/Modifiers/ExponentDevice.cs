/*
 * Stores an exponent and a multiplier and hands them, with a datamap, to a Modifier.Exponent
 * instance that modifies the data. The two settings come from Default, the edit dialog,
 * SetProperties, Copy, a binary file block or a comma-separated properties string, and most of
 * these paths end in ValidateProperties clamping them. ReadBlock and WriteBlock use the same field
 * order: start fields, name and version, name, comment, exponent, multiplier, eight padding bytes,
 * end field. Each Execute overload resets and runs the inherited stopwatch around the modifier
 * call.
 */
using System;
using System.ComponentModel;
#region Files and Streams
using System.IO;
#endregion
#region Text
using System.Text;
#endregion
using System.Windows.Forms;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  internal class ExponentDevice : BModifierDevice, IModifierDevice
  {
    #region Class constants
    public const string FILE_BLOCK_NAME = "DevicesModifiersExponentDevice";
    private const uint FILE_BLOCK_VERSION = 0x01000000;

    /// <summary>
    /// Passed to both the start-field reader and writer and copied into m_lFileBlockSizeInBytes, so
    /// it must match the bytes the block actually occupies.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 144;            // 144 bytes

    private const long FILE_BLOCK_PROPERTIES_LENGTH = 8;  // 8 bytes (2 * 4-byte integer)
    /// <summary>
    /// ReadBlock skips a literal 8 bytes where WriteBlock writes this padding, so the two must stay
    /// equal.
    /// </summary>
    private const int FILE_BLOCK_PADDING = 8;             // 8 bytes

    /// <summary>
    /// ParsePropertiesString expects this many value tokens after the five fixed fields.
    /// </summary>
    private const int PROPERTIES_COUNT = 2;
    #endregion
    #region Private members
    private int m_iExponent;
    private int m_iMultiplier;

    /// <summary>
    /// A single instance is reused by every Execute call, and the datamap overload reads its
    /// IsClipping after each run.
    /// </summary>
    private QUAMERA.HMES.Modifier.Exponent m_cExponent = new QUAMERA.HMES.Modifier.Exponent();
    #endregion
    #region ExponentDevice: constructor
    public ExponentDevice()
      : base()
    {
      m_eDeviceType = DeviceManager.EDeviceType.ModifierExponent;
      m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceModifierExponent;
      m_eDeviceGroup = EDeviceGroup.Modifier;
      m_zDeviceTitle = Resources.zDevices_Modifiers_ExponentDevice_Title;
      m_zDeviceName = Resources.zDevices_Modifiers_ExponentDevice_Name;
      m_zDeviceComment = Resources.zDevices_Modifiers_ExponentDevice_Title;

      m_lFileBlockSizeInBytes = ExponentDevice.FILE_BLOCK_SIZE;
      m_nDoesSupportTerrainStackMask = true;
      m_nDoesSupportMultiThread = true;

      // Default gives values already inside the clamp ranges, so the constructor needs no
      // ValidateProperties call.
      Default();
    }
    #endregion
    #region ExponentDevice: properties
    #region FileBlockName
    public static string FileBlockName
    {
      get { return ExponentDevice.FILE_BLOCK_NAME; }
    }
    #endregion
    #region FileBlockSize
    public static long FileBlockSize
    {
      get { return ExponentDevice.FILE_BLOCK_SIZE; }
    }
    #endregion
    #region FileBlockVersion
    public static uint FileBlockVersion
    {
      get { return ExponentDevice.FILE_BLOCK_VERSION; }
    }
    #endregion
    #region Exponent
    public int Exponent
    {
      get { return m_iExponent; }
      set { m_iExponent = value; }
    }
    #endregion
    #region Multiplier
    public int Multiplier
    {
      get { return m_iMultiplier; }
      set { m_iMultiplier = value; }
    }
    #endregion
    #endregion
    #region ExponentDevice: functions
    public override void Default()
    {
      m_swStopwatch.Reset();

      // 1000 lies within the exponent range 1 to 10000 and 100 within the multiplier range 1 to
      // 1000.
      m_iExponent = 1000;
      m_iMultiplier = 100;
    }
    public override bool Edit(xUCViewportControl cViewportControl)
    {
      // Clamping first means the dialog starts from valid values; when m_nDoSkipEdit is set the
      // dialog is skipped and the call counts as success.
      ValidateProperties();

      if (m_nDoSkipEdit)
        return true;

      // Create the edit form
      using (xformModifierExponent cForm = new xformModifierExponent())
      {
        // Setup edit form
        cForm.dlgExponentDevice = this;
        cForm.dlgEditorViewportControl = cViewportControl;
        // Only DialogResult.OK counts as success; closing the form any other way returns false.
        if (cForm.ShowDialog() == DialogResult.OK)
          return true;
      }

      return false;
    }
    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      // Run Exponent modifier in current datamap
      bool bResult = m_cExponent.Execute(m_cDatamap, m_iExponent, m_iMultiplier, cBackgroundWorker);

      m_swStopwatch.Stop();
      return bResult;
    }
    public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      // Run Exponent modifier in passed cDatamap
      bool bResult = m_cExponent.Execute(cDatamap, m_iExponent, m_iMultiplier, cBackgroundWorker);
      // The clipping flag from this run is kept on the device after the modifier finishes.
      m_nIsClipping = m_cExponent.IsClipping;

      m_swStopwatch.Stop();
      return bResult;
    }
    #region Read/Write
    public override void ReadBlock(BinaryReader binaryReader)
    {
      // Read device start block fields
      if (!Common.ReadDataBlockStartFields(binaryReader, ExponentDevice.FILE_BLOCK_SIZE))
      {
        // A size mismatch logs at debug level and returns with the current settings untouched and
        // unvalidated.
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }
      // Read device name and version fields
      if (!Common.ReadDataBlockNameVersionFields(binaryReader, ExponentDevice.FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }
      // Read data fields
      m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
      m_iExponent = binaryReader.ReadInt32();
      m_iMultiplier = binaryReader.ReadInt32();
      // Skips the padding written by Binary.WritePadding.
      binaryReader.ReadBytes(8);
      // Read device end block field
      if(!Common.ReadDataBlockEndFields(binaryReader))
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);

      // Values from a file are clamped, e.g. a stored exponent of 0 becomes 1 and a multiplier of
      // 5000 becomes 1000.
      ValidateProperties();
    }
    public override void WriteBlock(BinaryWriter binaryWriter)
    {
      // Write device start block fields
      Common.WriteDataBlockStartFields(binaryWriter, ExponentDevice.FILE_BLOCK_SIZE);
      // Write device name and version fields
      Common.WriteDataBlockNameVersionFields(binaryWriter, ExponentDevice.FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
      // Write data fields
      Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
      binaryWriter.Write(m_iExponent);
      binaryWriter.Write(m_iMultiplier);
      Binary.WritePadding(binaryWriter, ExponentDevice.FILE_BLOCK_PADDING);
      // Write device end block field
      Common.WriteDataBlockEndFields(binaryWriter);
    }
    #endregion
    #region SpecificDevice members
    public void Copy(ExponentDevice cSource)
    {
      // Takes the source's Colorset and Datamap values directly; name and comment are not copied,
      // and no validation runs.
      m_cColorset = cSource.Colorset;
      m_cDatamap = cSource.Datamap;

      m_iExponent = cSource.Exponent;
      m_iMultiplier = cSource.Multiplier;
    }
    public void SetProperties(int iExponentValue, int iExponentMultiplier)
    {
      m_iExponent = iExponentValue;
      m_iMultiplier = iExponentMultiplier;

      // Clamps the new values, e.g. SetProperties(20000, 0) leaves exponent 10000 and multiplier
      // 1.
      ValidateProperties();
    }
    #endregion
    #region Base members
    protected override string CreatePropertiesString()
    {
      try
      {
        // Build properties string from device
        StringBuilder cStringBuilder = new StringBuilder();
        // Produces identifier,group,title,name,comment,exponent,multiplier, e.g. with defaults the
        // last two tokens are 1000 and 100.
        cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
        cStringBuilder.Append(",");
        cStringBuilder.Append(m_zDeviceTitle);
        cStringBuilder.Append(",");
        // Commas in name and comment become semicolons so the string still splits into exactly
        // seven tokens.
        cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
        cStringBuilder.Append(",");
        cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_iExponent));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Convert.ToString(m_iMultiplier));

        return cStringBuilder.ToString();
      }
      catch { return string.Empty; }
    }
    protected override bool ParsePropertiesString(string zProperties)
    {
      try
      {
        // Parse properties string into data
        int i = 0;
        TSworld.EBlockIdentifier eDeviceIdentifier;
        EDeviceGroup eDeviceGroup;
        string zDeviceTitle;
        int iExponentValue;
        int iExponentMultiplier;

        string[] zTokens = zProperties.Split(',');

        // Five fixed fields (identifier, group, title, name, comment) come before the properties,
        // so a valid string has 2 + 5 = 7 tokens.
        if (zTokens.Length != (PROPERTIES_COUNT + 5))
          throw new FormatException();

        // The identifier and group must equal this device's own, otherwise the string is rejected
        // and defaults are restored.
        if (Enumx.ParseIntString(zTokens[i++], out eDeviceIdentifier))
        {
          if (eDeviceIdentifier != m_eDeviceIdentifier)
            throw new FormatException();
        }
        else
          throw new FormatException();

        if (Enumx.ParseIntString(zTokens[i++], out eDeviceGroup))
        {
          if (eDeviceGroup != m_eDeviceGroup)
            throw new FormatException();
        }
        else
          throw new FormatException();

        zDeviceTitle = zTokens[i++];
        // The title must match exactly, using an ordinal comparison.
        if (!String.Equals(zDeviceTitle, m_zDeviceTitle))
          throw new FormatException();

        // Name and comment go through Stringx.Left with the same length constants the file block
        // uses.
        m_zDeviceName = Stringx.Left(zTokens[i++], DEVICE_NAME_LENGTH);
        m_zDeviceComment = Stringx.Left(zTokens[i++], DEVICE_COMMENT_LENGTH);

        if (int.TryParse(zTokens[i++], out iExponentValue))
          m_iExponent = iExponentValue;
        else
          throw new FormatException();

        // Parsed values are only clamped afterwards, so out-of-range numbers such as -5 are
        // accepted here and raised to 1 below.
        if (int.TryParse(zTokens[i++], out iExponentMultiplier))
          m_iMultiplier = iExponentMultiplier;
        else
          throw new FormatException();

        ValidateProperties();
        return true;
      }
      catch
      {
        // Any failure, including a null input or too few tokens, lands here; Default restores only
        // exponent and multiplier, so a name or comment already parsed stays.
        Default();
        return false;
      }
    }
    protected override void ValidateProperties()
    {
      //### Exponent ###
      if (m_iExponent < 1)
        m_iExponent = 1;
      // Exponent is held within 1 to 10000 and multiplier within 1 to 1000, with values outside
      // set to the nearer bound.
      if (m_iExponent > 10000)
        m_iExponent = 10000;
      //### Multiplier ###
      if (m_iMultiplier < 1)
        m_iMultiplier = 1;
      if (m_iMultiplier > 1000)
        m_iMultiplier = 1000;
    }
    #endregion
    #endregion
  }
}
