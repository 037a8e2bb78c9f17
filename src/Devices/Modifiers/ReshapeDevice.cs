/*
 * Stores the settings of a terrain modifier device that reshapes a datamap, and passes them to a
 * Reshape instance that does the actual work. The settings come from defaults, from an edit
 * dialog, from a fixed-size binary file block, or from a comma-separated properties string. Each
 * of those entry points except the dialog ends in ValidateProperties, which clamps every setting
 * into its allowed range. The binary reader and writer, and the string builder and parser, handle
 * the settings in the same order, so each pair must be changed together.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Modifier;

using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace QUAMERA.HMES.Devices.Modifiers
{
  //============================================================================
  class ReshapeDevice : BModifierDevice, IModifierDevice
  //----------------------------------------------------------------------------
  {
    #region Constants
    //==========================================================================
    private const string  FILE_BLOCK_NAME        = "DevicesModifiersReshapeDevice";
    private const uint    FILE_BLOCK_VERSION     = 0x01000000; // 01.00.00.00
    /// <summary>
    /// Given to both the start-field writer and the start-field reader, so the reader skips any
    /// block whose recorded size differs; change it whenever a field or the padding changes.
    /// </summary>
    private const Int64   FILE_BLOCK_SIZE        = 176;
    /// <summary>
    /// Nine settings of four bytes each (Int32 or Single), so 9 * 4 = 36.
    /// </summary>
    private const Int64   FILE_BLOCK_PROPERTIES_LENGTH = (9 * 4);
    /// <summary>
    /// Bytes written after the settings by WritePadding and skipped by ReadBlock, so both sides use
    /// the same length.
    /// </summary>
    private const int     FILE_BLOCK_PADDING     = 12;
    /// <summary>
    /// Equals the number of settings fields below and the nine setting values in the properties
    /// string.
    /// </summary>
    private const int     PROPERTIES_COUNT       = 9;
    #endregion
    #region Variables
    //==========================================================================
    private Reshape                               m_cReshape = new Reshape();

    /// <summary>
    /// Working settings that are saved, edited and passed to Reshape; ValidateProperties sets their
    /// allowed ranges.
    /// </summary>
    private Reshape.EShapeType                    m_eShapeType;
    private float                                 m_fAltitude;
    private int                                   m_iOffsetX;
    private int                                   m_iOffsetY;
    private int                                   m_iSize1;
    private int                                   m_iSize2;
    private float                                 m_fAngle;
    private int                                   m_iBlurRadius;
    private int                                   m_iBlurStrength;
    #endregion
    #region Constructors
    //==========================================================================
    public ReshapeDevice() : base()
    //--------------------------------------------------------------------------
    {
      // Identity values here are checked again by ParsePropertiesString, which rejects a string
      // whose identifier, group or title differ.
      m_eDeviceType               = DeviceManager.EDeviceType.ModifierReshape;
      m_eDeviceIdentifier         = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierReshape;
      m_eDeviceGroup              = BDevice.EDeviceGroup.Modifier;
      m_zDeviceTitle              = Properties.Resources.zDevices_Modifiers_ReshapeDevice_Title;
      m_zDeviceName               = Properties.Resources.zDevices_Modifiers_ReshapeDevice_Name;
      m_zDeviceComment            = Properties.Resources.zDevices_Modifiers_ReshapeDevice_Title;
      // Lets the shared block code know the fixed byte length this device writes.
      m_lFileBlockSizeInBytes     = FILE_BLOCK_SIZE;
      m_nDoesSupportTerrainStackMask = true;

      m_lMemoryUsed               = 1;
      m_nDoesSupportMultiThread   = true;
      // Runs last so the settings start in range before any file or string is loaded.
      Default();
    }
    #endregion
    #region Properties
    //==========================================================================
    public static string FileBlockName              {  get { return(FILE_BLOCK_NAME);    } }
    public static Int64  FileBlockSize              {  get { return(FILE_BLOCK_SIZE);    } }
    public static uint   FileBlockVersion           {  get { return(FILE_BLOCK_VERSION); } }


    /// <summary>
    /// The setters store values as given with no clamping; a value set here stays unchecked until
    /// ValidateProperties runs, for example on the next Edit.
    /// </summary>
    public Reshape.EShapeType ShapeType             {  get { return(m_eShapeType); } set { m_eShapeType = value; } }
    public float Altitude                           {  get { return(m_fAltitude); } set { m_fAltitude = value; } }
    public int  OffsetX                             {  get { return(m_iOffsetX); } set { m_iOffsetX = value; } }
    public int  OffsetY                             {  get { return(m_iOffsetY); } set { m_iOffsetY = value; } }
    public int  Size1                               {  get { return(m_iSize1); } set { m_iSize1 = value; } }
    public int  Size2                               {  get { return(m_iSize2); } set { m_iSize2 = value; } }
    public float Angle                              {  get { return(m_fAngle); } set { m_fAngle = value; } }
    public int BlurRadius                           {  get { return(m_iBlurRadius); } set { m_iBlurRadius = value; } }
    public int BlurStrength                         {  get { return(m_iBlurStrength); } set { m_iBlurStrength = value; } }
    #endregion
    #region Methods
    //==========================================================================
    public override void Default()
    //--------------------------------------------------------------------------
    {
      // Resets the timing and the settings only; name, comment and the assigned datamap are left
      // unchanged. Every default lies inside the ranges enforced by ValidateProperties.
      m_swStopwatch.Reset();
      m_eShapeType                                = Reshape.EShapeType.Square;
      m_fAltitude                                 = 50.0f;
      m_iOffsetX                                  = 0;
      m_iOffsetY                                  = 0;
      m_iSize1                                    = 1;
      m_iSize2                                    = 1;
      m_fAngle                                    = 0.0f;
      m_iBlurRadius                               = 1;
      m_iBlurStrength                             = 0;
    }
    //--------------------------------------------------------------------------
    public override bool Edit(xUCViewportControl cViewportControl)
    //--------------------------------------------------------------------------
    {
      xformModifierReshape                      cDialog;

      // Clamps the settings before the dialog reads them, so it never shows an out-of-range value.
      ValidateProperties();
      // When editing is skipped the call counts as a success and no dialog opens.
      if (m_nDoSkipEdit == true) return(true);

      using (cDialog = new xformModifierReshape())
      {
        // The dialog gets this device itself rather than a copy of its settings.
        cDialog.dlgReshapeDevice                  = this;
        cDialog.dlgEditorViewportControl          = cViewportControl;

        // Only an OK result returns true; any other result falls through to false after the dialog
        // is disposed.
        if (cDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          return(true);
        }
      }
      // Reached when the dialog closes with any result other than OK.
      return(false);
    }
    //--------------------------------------------------------------------------
    public override bool Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
    //--------------------------------------------------------------------------
    {
      bool                                      nResult;

      // Reset before Start so the stopwatch measures only this run, not time from earlier runs.
      m_swStopwatch.Reset();
      m_swStopwatch.Start();
      // Works on the datamap already assigned to the device, with the current settings in the same
      // order as the file block.
      nResult                                     = m_cReshape.Execute(m_cDatamap,
                                                                       m_eShapeType,
                                                                       m_fAltitude,
                                                                       m_iOffsetX,
                                                                       m_iOffsetY,
                                                                       m_iSize1,
                                                                       m_iSize2,
                                                                       m_fAngle,
                                                                       m_iBlurRadius,
                                                                       m_iBlurStrength,
                                                                       cBackgroundWorker);
      m_swStopwatch.Stop();

      return(nResult);
    }
    //--------------------------------------------------------------------------
    public override bool Execute(Datamap cDatamap,
                                 System.ComponentModel.BackgroundWorker cBackgroundWorker)
    //--------------------------------------------------------------------------
    {
      bool                                      nResult;

      m_swStopwatch.Reset();
      m_swStopwatch.Start();
      // Same as the other overload but works on the datamap given by the caller; the device's own
      // datamap is not used or changed.
      nResult                                     = m_cReshape.Execute(cDatamap,
                                                                       m_eShapeType,
                                                                       m_fAltitude,
                                                                       m_iOffsetX,
                                                                       m_iOffsetY,
                                                                       m_iSize1,
                                                                       m_iSize2,
                                                                       m_fAngle,
                                                                       m_iBlurRadius,
                                                                       m_iBlurStrength,
                                                                       cBackgroundWorker);
      m_swStopwatch.Stop();

      return(nResult);
    }
    //--------------------------------------------------------------------------
    public override void ReadBlock(BinaryReader binaryReader)
    //--------------------------------------------------------------------------
    {
      // When the size check fails the method logs and returns, so every setting keeps its previous
      // value.
      if (FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
      {
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }
      // A name or version mismatch also leaves the settings untouched; only an exact match reaches
      // the field reads.
      if (FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
      {
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }

      // Read file fields.
      m_zDeviceName                               = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      m_zDeviceComment                            = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
      // Read order must match WriteBlock exactly: shape, altitude, two offsets, two sizes, angle,
      // blur radius, blur strength.
      m_eShapeType                                = (Reshape.EShapeType)binaryReader.ReadInt32();
      m_fAltitude                                 = binaryReader.ReadSingle();
      m_iOffsetX                                  = binaryReader.ReadInt32();
      m_iOffsetY                                  = binaryReader.ReadInt32();
      m_iSize1                                    = binaryReader.ReadInt32();
      m_iSize2                                    = binaryReader.ReadInt32();
      m_fAngle                                    = binaryReader.ReadSingle();
      m_iBlurRadius                               = binaryReader.ReadInt32();
      m_iBlurStrength                             = binaryReader.ReadInt32();
      // Consumes the padding so the stream is positioned at the end fields.
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      // Read end fields.
      if (FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) == false)
      {
        // A bad end field is only logged; the values already read are kept.
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }
      // Clamps whatever was read, so a file value such as altitude 150 becomes 100.
      ValidateProperties();
      return;
    }
    //--------------------------------------------------------------------------
    public override void WriteBlock(BinaryWriter binaryWriter)
    //--------------------------------------------------------------------------
    {
      // Writes the same start and name/version fields that ReadBlock checks, with the same size
      // and version constants.
      FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
      FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
      // The shape is stored as its integer value, which ReadBlock casts back.
      binaryWriter.Write((int)m_eShapeType);
      binaryWriter.Write(m_fAltitude);
      binaryWriter.Write(m_iOffsetX);
      binaryWriter.Write(m_iOffsetY);
      binaryWriter.Write(m_iSize1);
      binaryWriter.Write(m_iSize2);
      binaryWriter.Write(m_fAngle);
      binaryWriter.Write(m_iBlurRadius);
      binaryWriter.Write(m_iBlurStrength);
      // Fills the same byte count that ReadBlock skips, keeping the block at its declared layout.
      FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

      FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
    }
    //--------------------------------------------------------------------------
    public void Copy(ReshapeDevice cDevice)
    //--------------------------------------------------------------------------
    {
      // Copies the colorset, datamap and all nine settings from the other device. Name, comment
      // and identity fields are not copied, and the settings are not clamped.
      m_cColorset            = cDevice.Colorset;
      m_cDatamap             = cDevice.Datamap;

      m_eShapeType           = cDevice.ShapeType;
      m_fAltitude            = cDevice.Altitude;
      m_iOffsetX             = cDevice.OffsetX;
      m_iOffsetY             = cDevice.OffsetY;
      m_iSize1               = cDevice.Size1;
      m_iSize2               = cDevice.Size2;
      m_fAngle               = cDevice.Angle;
      m_iBlurRadius          = cDevice.BlurRadius;
      m_iBlurStrength        = cDevice.BlurStrength;
    }
    //--------------------------------------------------------------------------
    protected override string CreatePropertiesString()
    //--------------------------------------------------------------------------
    {
      // Builds 14 comma-separated fields in the exact order ParsePropertiesString reads them:
      // identifier, group, title, name, comment, then the nine settings.
      StringBuilder                             cStringBuilder = new StringBuilder();

      try
      {
        cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
        cStringBuilder.Append(',');
        cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
        cStringBuilder.Append(',');
        cStringBuilder.Append(m_zDeviceTitle);
        cStringBuilder.Append(',');
        // Commas in the name and comment become semicolons so a split on commas still yields 14
        // fields; a null name adds nothing.
        cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
        cStringBuilder.Append(',');
        cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
        cStringBuilder.Append(',');
        cStringBuilder.Append(Enumx.ToIntToString(m_eShapeType));
        cStringBuilder.Append(',');
        // G9 with the invariant culture gives a string that parses back to the same single value.
        // The default altitude 50 is written as "50".
        cStringBuilder.Append(m_fAltitude.ToString("G9", CultureInfo.InvariantCulture));
        cStringBuilder.Append(',');
        cStringBuilder.Append(Convert.ToString(m_iOffsetX));
        cStringBuilder.Append(',');
        cStringBuilder.Append(Convert.ToString(m_iOffsetY));
        cStringBuilder.Append(',');
        cStringBuilder.Append(Convert.ToString(m_iSize1));
        cStringBuilder.Append(',');
        cStringBuilder.Append(Convert.ToString(m_iSize2));
        cStringBuilder.Append(',');
        cStringBuilder.Append(m_fAngle.ToString("G9", CultureInfo.InvariantCulture));
        cStringBuilder.Append(',');
        cStringBuilder.Append(Convert.ToString(m_iBlurRadius));
        cStringBuilder.Append(',');
        cStringBuilder.Append(Convert.ToString(m_iBlurStrength));

        return(cStringBuilder.ToString());
      }
      catch
      {
        // Any exception gives an empty string rather than a partial one.
        return(String.Empty);
      }
    }
    //--------------------------------------------------------------------------
    protected override bool ParsePropertiesString(string zProperties)
    //--------------------------------------------------------------------------
    {
      FileFormats.Hmes.TSworld.EBlockIdentifier eBlockIdentifier;
      EDeviceGroup                              eDeviceGroup;
      string[]                                  zValues;
      int                                       nIndex;
      int                                       nInt32;
      float                                     fFloat;
      Reshape.EShapeType                        eShapeType;

      try
      {
        // Identity fields are checked first; any failure, including a null string, throws and
        // falls into the catch below.
        nIndex                                      = 0;
        // Splitting on commas only works because CreatePropertiesString turned commas inside the
        // name and comment into semicolons.
        zValues                                     = zProperties.Split(',');
        // Three identity fields, name, comment and nine settings make 14.
        if (zValues.Length != 14)
        {
          throw new FormatException();
        }
        // The identifier must parse and equal this device's own, so a string made for another
        // device type is rejected.
        if (Enumx.ParseIntString(zValues[nIndex++], out eBlockIdentifier) == true)
        {
          if (eBlockIdentifier != m_eDeviceIdentifier)
          {
            throw new FormatException();
          }
        }
        else
        {
          throw new FormatException();
        }
        if (Enumx.ParseIntString(zValues[nIndex++], out eDeviceGroup) == true)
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
        // The title is compared as written, with no comma replacement, and must match exactly.
        if (String.Equals(zValues[nIndex++], m_zDeviceTitle) == false)
        {
          throw new FormatException();
        }
        // Name and comment are taken as given up to the device's length limits and are set before
        // the settings parse, so a later failure does not undo them, since Default does not reset
        // them.
        m_zDeviceName                               = Stringx.Left(zValues[nIndex++], DEVICE_NAME_LENGTH);
        m_zDeviceComment                            = Stringx.Left(zValues[nIndex++], DEVICE_COMMENT_LENGTH);
        // Each setting is parsed in turn and stored only if it parses; the first failure stops
        // parsing and throws.
        if (Enumx.ParseIntString(zValues[nIndex++], out eShapeType) == true)
        {
          m_eShapeType                              = eShapeType;
        }
        else
        {
          throw new FormatException();
        }
        // Floats use the invariant culture to match the G9 invariant output.
        if (float.TryParse(zValues[nIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fFloat) == true)
        {
          m_fAltitude                               = fFloat;
        }
        else
        {
          throw new FormatException();
        }
        // Integers use int.TryParse with the current culture.
        if (int.TryParse(zValues[nIndex++], out nInt32) == true)
        {
          m_iOffsetX                                = nInt32;
        }
        else
        {
          throw new FormatException();
        }
        if (int.TryParse(zValues[nIndex++], out nInt32) == true)
        {
          m_iOffsetY                                = nInt32;
        }
        else
        {
          throw new FormatException();
        }
        if (int.TryParse(zValues[nIndex++], out nInt32) == true)
        {
          m_iSize1                                = nInt32;
        }
        else
        {
          throw new FormatException();
        }
        if (int.TryParse(zValues[nIndex++], out nInt32) == true)
        {
          m_iSize2                                = nInt32;
        }
        else
        {
          throw new FormatException();
        }
        if (float.TryParse(zValues[nIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fFloat) == true)
        {
          m_fAngle                                  = fFloat;
        }
        else
        {
          throw new FormatException();
        }
        if (int.TryParse(zValues[nIndex++], out nInt32) == true)
        {
          m_iBlurRadius                             = nInt32;
        }
        else
        {
          throw new FormatException();
        }
        if (int.TryParse(zValues[nIndex++], out nInt32) == true)
        {
          m_iBlurStrength                           = nInt32;
        }
        else
        {
          throw new FormatException();
        }

        // Clamps the parsed values, so an angle of 360 becomes 359.9 and the call still returns
        // true.
        ValidateProperties();
        return(true);
      }
      catch
      {
        // Any failure restores the default settings and reports false, so no half-parsed settings
        // remain.
        Default();
        return(false);
      }
    }
    //--------------------------------------------------------------------------
    protected override void ValidateProperties()
    //--------------------------------------------------------------------------
    {
      // Shape codes below 0 or above 4 are replaced with a fixed shape rather than rejected.
      if ((int)m_eShapeType < 0)
        m_eShapeType = Reshape.EShapeType.Circle;
      if ((int)m_eShapeType > 4)
        m_eShapeType = Reshape.EShapeType.Triangle;
      // Altitude is kept within 0 to 100; for example 120 becomes 100 and -5 becomes 0.
      if (m_fAltitude < 0.0f)                     m_fAltitude = 0.0f;
      if (m_fAltitude > 100.0f)                   m_fAltitude = 100.0f;
      if (m_iOffsetX < -1000000)                  m_iOffsetX = -1000000;
      if (m_iOffsetX > 1000000)                   m_iOffsetX = 1000000;
      if (m_iOffsetY < -1000000)                  m_iOffsetY = -1000000;
      if (m_iOffsetY > 1000000)                   m_iOffsetY = 1000000;
      if (m_iSize1 < 1)                           m_iSize1 = 1;
      if (m_iSize1 > 1000000)                     m_iSize1 = 1000000;
      if (m_iSize2 < 1)                           m_iSize2 = 1;
      if (m_iSize2 > 1000000)                     m_iSize2 = 1000000;
      // Angle is kept within 0 to 359.9, so 360 is clamped to 359.9 rather than wrapped to 0.
      if (m_fAngle < 0.0f)                        m_fAngle = 0.0f;
      if (m_fAngle > 359.9f)                      m_fAngle = 359.9f;
      // Blur radius is kept within 1 to 256 and blur strength within 0 to 100; a radius of 0
      // becomes 1.
      if (m_iBlurRadius < 1)                      m_iBlurRadius = 1;
      if (m_iBlurRadius > 256)                    m_iBlurRadius = 256;
      if (m_iBlurStrength < 0)                    m_iBlurStrength = 0;
      if (m_iBlurStrength > 100)                  m_iBlurStrength = 100;
    }
    #endregion
  }
}
