/*
 * Holds the settings of a beach/mountain biome extractor and hands them, with a datamap, to a
 * BeachMountain worker that does the actual run. Settings come from defaults, the edit dialog,
 * SetProperties, Copy, a fixed-size binary file block, or a comma-separated properties string.
 * Every input path except Copy ends in ValidateProperties, which clamps values into range. Prepare
 * must run before Execute, because the worker is sized from the datamap's width and length. The
 * binary block and the properties string each have their own field order, and the read side must
 * mirror the write side exactly.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

using QUAMERA.HMES.Biome;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.Splatmap.Common;

namespace QUAMERA.HMES.Devices.Biome
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  /// <summary>
  /// A modifier device whose settings pass unchanged into BeachMountain.Execute. The one
  /// BeachMountain instance it owns is reused across every Prepare and Execute call.
  /// </summary>
  internal class BeachMountainDevice : BModifierDevice, IModifierDevice
  {
    #region Internal Constants

    /// <summary>
    /// Block name written by WriteBlock and compared by ReadBlock; a mismatch makes ReadBlock skip
    /// the block without reading any fields.
    /// </summary>
    private const string FILE_BLOCK_NAME = "DevicesBiomeBeachMountainDevice";
    /// <summary>
    /// Version passed to the same name/version check as FILE_BLOCK_NAME, so a failed check also
    /// skips the block.
    /// </summary>
    private const uint   FILE_BLOCK_VERSION = 0x01000000;
    /// <summary>
    /// Total block length in bytes, written at the block start and checked by
    /// ReadDataBlockStartFields; the fields in ReadBlock and WriteBlock must add up to this value.
    /// </summary>
    private const long   FILE_BLOCK_SIZE = 432L;
                                                         //  DeviceName     <String>
                                                         //  DeviceComment  <String>
                                                         //  SplatBlendMode <Integer>
                                                         //  BeachAltitude  <Single>
                                                         //  BeachFalloff   <Single>
                                                         //  SteepSlope     <Single>
                                                         //  SteepFalloff   <Single>
                                                         //  HighAltitude   <Single>
                                                         //  HighFalloff    <Single>
                                                         //  FlatSlope      <Single>
                                                         //  FlatFalloff    <Single>
                                                         //  Filespec       <String>
                                                         //  Do16bitSave    <Boolean>
                                                         //  SplatRGBAMode  <Integer>
                                                         //  Padding        <Bytes>
      
    private const long   FILE_BLOCK_PROPERTIES_LENGTH = 300L;
    /// <summary>
    /// Width of the trailing pad; ReadBlock and WriteBlock use the literal 4 for the same pad, so
    /// all three must change together.
    /// </summary>
    private const int    FILE_BLOCK_PADDING = 4;
    /// <summary>
    /// Number of device-specific fields in the properties string; ParsePropertiesString expects
    /// this many plus five header fields, giving 17 in all.
    /// </summary>
    private const int    PROPERTIES_COUNT = 12;

    #endregion

    #region Private Variables

    // ----- Properties

    private ESplatBlendMode m_eSplatBlendMode;
    /// <summary>
    /// The field order here is not the file order: in the binary block the RGBA mode comes last,
    /// but in the properties string it comes right after the blend mode.
    /// </summary>
    private ESplatRGBAMode  m_eSplatRGBAMode;
    /// <summary>
    /// ValidateProperties clamps both altitudes and their falloffs to 0..100, and both slopes and
    /// their falloffs to 0..90.
    /// </summary>
    private float           m_fBeachAltitude;
    private float           m_fBeachFalloff;
    private float           m_fSteepSlope;
    private float           m_fSteepFalloff;
    private float           m_fHighaltitude;
    private float           m_fHighFalloff;
    private float           m_fFlatSlope;
    private float           m_fFlatFalloff;
    /// <summary>
    /// Null after Default; the properties string writes null as an empty field, so it parses back
    /// as an empty string rather than null.
    /// </summary>
    private string          m_zFilespec;
    /// <summary>
    /// Stored through Binary.WriteBool in the block and as "True"/"False" in the properties string.
    /// </summary>
    private bool            m_nDoSave16bit;

    // ----- Device

    private BeachMountain m_cBeachMountain = new BeachMountain();

    #endregion
    #region BeachMountainDevice Constructor

    public BeachMountainDevice() : base()
    {
      // Identifier, group and title set here are later matched against the first three fields of a
      // properties string, so any string with different values is rejected.
      m_eDeviceType              = EDeviceType.BiomeBeachMountain;
      m_eDeviceIdentifier        = EBlockIdentifier.DeviceBiomeBeachMountain;
      m_eDeviceGroup             = EDeviceGroup.Extractor;
      m_zDeviceTitle             = Resources.zDevices_Biome_BeachMountainDevice_Title;
      m_zDeviceName              = Resources.zDevices_Biome_BeachMountainDevice_Name;
      // The comment starts out as the title text, not a separate resource.
      m_zDeviceComment           = Resources.zDevices_Biome_BeachMountainDevice_Title;
      // Reported block size must equal FILE_BLOCK_SIZE so the file layer can skip this block by
      // length.
      m_lFileBlockSizeInBytes    = FILE_BLOCK_SIZE;
      m_lMemoryUsed              = 7L; 
      m_nDoesSupportMultiThread  = true;
    
      // Default runs last so the property fields are filled after the base constructor.
      Default();
    }
    #endregion

    #region Public Properties
      
    // ----- Internal

    static public string FileBlockName
    {
        // Static so the file layer can identify and size a block before any device instance
        // exists.
        get { return FILE_BLOCK_NAME; }
    }
    static public long FileBlockSize
    {
        get { return FILE_BLOCK_SIZE; }
    }
    static public uint FileBlockVersion
    {
        get { return FILE_BLOCK_VERSION; }
    }

    // ----- Plugin Properties

    public ESplatBlendMode SplatBlendMode
    {
      get { return m_eSplatBlendMode; }
      set { m_eSplatBlendMode = value; }
    }
    public ESplatRGBAMode SplatRGBAMode
    {
      get { return m_eSplatRGBAMode; }
      set { m_eSplatRGBAMode = value; }
    }
    public float BeachAltitude
    {
      get { return m_fBeachAltitude; }
      set { m_fBeachAltitude = value; }
    }
    public float BeachFalloff
    {
      get { return m_fBeachFalloff; }
      set { m_fBeachFalloff = value; }
    }
    public float SteepSlope
    {
      get { return m_fSteepSlope; }
      set { m_fSteepSlope = value; }
    }
    public float SteepFalloff
    {
      get { return m_fSteepFalloff; }
      set { m_fSteepFalloff = value; }
    }
    public float HighAltitude
    {
      get { return m_fHighaltitude; }
      set { m_fHighaltitude = value; }
    }
    public float HighFalloff
    {
      get { return m_fHighFalloff; }
      set { m_fHighFalloff = value; }
    }
    public float FlatSlope
    {
      get { return m_fFlatSlope; }
      set { m_fFlatSlope = value; }
    }
    public float FlatFalloff
    {
      get { return m_fFlatFalloff; }
      set { m_fFlatFalloff = value; }
    }
    public string Filespec
    {
      get { return m_zFilespec; }
      set { m_zFilespec = value; }
    }
    public bool DoSave16bit
    {
      get { return m_nDoSave16bit; }
      set { m_nDoSave16bit = value; }
    }

    // -----

    public BeachMountain GetBiomeClass
    {
      // Returns the owned worker object itself, so callers act on the same instance that Prepare
      // and Execute use.
      get { return m_cBeachMountain; }
    }

    #endregion

    #region Public Methods

    // ----- IDevice

    public override void Default()
    {
      // Clears any timing left from an earlier Execute along with the settings.
      m_swStopwatch.Reset();
    
      m_eSplatBlendMode          = ESplatBlendMode.Blend;
      m_eSplatRGBAMode           = ESplatRGBAMode.RGBAK;
      m_fBeachAltitude           = 0;
      m_fBeachFalloff            = 0; 
      // SteepSlope and HighAltitude start at the top of their clamped ranges (90 and 100), and
      // every other value starts at 0.
      m_fSteepSlope              = 90;
      m_fSteepFalloff            = 0;
      m_fHighaltitude            = 100;
      m_fHighFalloff             = 0;
      m_fFlatSlope               = 0;
      m_fFlatFalloff             = 0;
      m_zFilespec                = null;
      m_nDoSave16bit             = false;
    
    }
    /// <summary>
    /// Clamps first so the dialog opens on in-range values. Returns true without a dialog when
    /// editing is skipped, otherwise true only when the dialog closes with OK. The using block
    /// disposes the form either way.
    /// </summary>
    public override bool Edit(xUCViewportControl cViewportControl)
    {
      ValidateProperties();

      if (m_nDoSkipEdit == true)
        return true;

      using (xformBiomeBeachMountain cFormX = new xformBiomeBeachMountain())
      {
        // Setup
        cFormX.dlgBeachMountainDevice       = this; 
        // The dialog gets both this device and the viewport, so it can write settings back and
        // refresh the view.
        cFormX.dlgEditorViewportControl = cViewportControl;

        // Display
        if (cFormX.ShowDialog() == System.Windows.Forms.DialogResult.OK)
          return true;
      }
      return false;
    }
    public override bool Prepare()
    {
      // Sizes the worker from the held datamap, so m_cDatamap must be set before this call and
      // before either Execute overload.
      return (m_cBeachMountain.Prepare(m_cDatamap.Width, m_cDatamap.Length));
    }
    /// <summary>
    /// Runs the worker on the held datamap with the current settings. The stopwatch is reset and
    /// started here, so it times only this call.
    /// </summary>
    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset(); m_swStopwatch.Start();

      bool nStatus = m_cBeachMountain.Execute(m_cDatamap, m_eSplatBlendMode, m_eSplatRGBAMode,
                                                          m_fBeachAltitude, m_fBeachFalloff,
                                                          m_fSteepSlope, m_fSteepFalloff,
                                                          m_fHighaltitude, m_fHighFalloff,
                                                          m_fFlatSlope, m_fFlatFalloff,
                                                          m_zFilespec, m_nDoSave16bit,
                                                          cBackgroundWorker);
      m_swStopwatch.Stop();
      return nStatus;
    }
    /// <summary>
    /// Same as the other overload, but runs on a datamap the caller supplies; the held m_cDatamap
    /// is left untouched.
    /// </summary>
    public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset(); m_swStopwatch.Start();

      bool nStatus = m_cBeachMountain.Execute(cDatamap, m_eSplatBlendMode, m_eSplatRGBAMode,
                                                        m_fBeachAltitude, m_fBeachFalloff,
                                                        m_fSteepSlope, m_fSteepFalloff,
                                                        m_fHighaltitude, m_fHighFalloff,
                                                        m_fFlatSlope, m_fFlatFalloff,
                                                        m_zFilespec, m_nDoSave16bit,
                                                        cBackgroundWorker);

      m_swStopwatch.Stop();
      return nStatus;
    }

    // -----

    public override void ReadBlock(BinaryReader cBinaryReader)
    {
      // Read <BDataBlock> part 1 of 2
      if (!Common.ReadDataBlockStartFields(cBinaryReader, FILE_BLOCK_SIZE))
      {
        // Failed Size test
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), 
                      Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        // A size mismatch returns before any field is read, so the current settings stay as they
        // were and ValidateProperties is not called.
        return;
      }

      // Read <BDataBlock> name and version
      if (!Common.ReadDataBlockNameVersionFields(cBinaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
      {
        // Failed Name and/or Version test
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), 
                      Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        // Name or version mismatch: same early return, with settings unchanged.
        return;
      }

      // Read <BDevice>
      m_zDeviceName = Binary.ReadString(cBinaryReader, DEVICE_NAME_LENGTH);
      // Name and comment use the fixed widths from the base device, matching WriteBlock.
      m_zDeviceComment = Binary.ReadString(cBinaryReader, DEVICE_COMMENT_LENGTH);

      // Read <BeachMountainDevice>
      m_eSplatBlendMode = (ESplatBlendMode) cBinaryReader.ReadInt32();
      // The eight floats are read in the same order WriteBlock writes them; swapping any two would
      // load each value into the other's field with no error.
      m_fBeachAltitude = cBinaryReader.ReadSingle();
      m_fBeachFalloff = cBinaryReader.ReadSingle();
      m_fSteepSlope = cBinaryReader.ReadSingle();
      m_fSteepFalloff = cBinaryReader.ReadSingle();
      m_fHighaltitude = cBinaryReader.ReadSingle();
      m_fHighFalloff = cBinaryReader.ReadSingle();
      m_fFlatSlope = cBinaryReader.ReadSingle();
      m_fFlatFalloff = cBinaryReader.ReadSingle();
      // Fixed 256-wide filespec field, the same width WriteBlock uses.
      m_zFilespec = Binary.ReadString(cBinaryReader, 256);
      m_nDoSave16bit = Binary.ReadBool(cBinaryReader);
      // RGBA mode sits after the bool in the block, unlike its position in the properties string.
      m_eSplatRGBAMode = (ESplatRGBAMode) cBinaryReader.ReadInt32();
      // Consumes the trailing pad so the end-field check starts at the right offset.
      cBinaryReader.ReadBytes(4);

      // Read <BDataBlock> part 2 of 2
      if (!Common.ReadDataBlockEndFields(cBinaryReader))
      {
        // Failed end test
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), 
                      Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }
      // Runs even when the end check failed, so values already read are kept but clamped; for
      // example, a stored SteepSlope of 120 loads as 90.
      ValidateProperties();
    }
    /// <summary>
    /// Writes the mirror image of ReadBlock: start fields, name/version, the base name and comment,
    /// the device fields, the pad, then end fields.
    /// </summary>
    public override void WriteBlock(BinaryWriter cBinaryWriter)
    {
      // Write <BDataBlock> part 1 of 2
      Common.WriteDataBlockStartFields(cBinaryWriter, FILE_BLOCK_SIZE);

      // Write <BDataBlock> name and version
      Common.WriteDataBlockNameVersionFields(cBinaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      // Write <BDevice>
      Binary.WriteString(cBinaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      // Fixed-width writes keep the block at FILE_BLOCK_SIZE whatever the string lengths are.
      Binary.WriteString(cBinaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

      // Write <BeachMountainDevice>
      cBinaryWriter.Write((int) m_eSplatBlendMode);
      cBinaryWriter.Write(m_fBeachAltitude);
      cBinaryWriter.Write(m_fBeachFalloff);
      cBinaryWriter.Write(m_fSteepSlope);
      cBinaryWriter.Write(m_fSteepFalloff);
      cBinaryWriter.Write(m_fHighaltitude);
      cBinaryWriter.Write(m_fHighFalloff);
      cBinaryWriter.Write(m_fFlatSlope);
      cBinaryWriter.Write(m_fFlatFalloff);
      // Writes a 256-wide field, matching the ReadString width in ReadBlock.
      Binary.WriteString(cBinaryWriter, m_zFilespec, 256);
      Binary.WriteBool(cBinaryWriter, m_nDoSave16bit);
      // Written after the bool to keep the block order that ReadBlock expects.
      cBinaryWriter.Write((int) m_eSplatRGBAMode);
      // Pad width must match the ReadBytes(4) in ReadBlock.
      Binary.WritePadding(cBinaryWriter, 4);

      // Write <BDataBlock> part 2 of 2
      Common.WriteDataBlockEndFields(cBinaryWriter);
    }

    // -----

    public void Copy(BeachMountainDevice cSource)
    {
        // Source
        m_cDatamap = cSource.Datamap;
        // Shares the source's datamap and colorset references and copies the twelve settings. Name
        // and comment are left as they are, and no validation runs.
        m_cColorset = cSource.Colorset;

        m_eSplatBlendMode = cSource.SplatBlendMode;
        m_eSplatRGBAMode = cSource.SplatRGBAMode;
        m_fBeachAltitude = cSource.BeachAltitude;
        m_fBeachFalloff = cSource.BeachFalloff;
        m_fSteepSlope = cSource.SteepSlope;
        m_fSteepFalloff = cSource.SteepFalloff;
        m_fHighaltitude = cSource.HighAltitude;
        m_fHighFalloff = cSource.HighFalloff;
        m_fFlatSlope = cSource.FlatSlope;
        m_fFlatFalloff = cSource.FlatFalloff;
        m_zFilespec = cSource.Filespec;
        m_nDoSave16bit = cSource.DoSave16bit;
    }
    /// <summary>
    /// Sets all twelve settings at once, then clamps them; for example, a beach falloff of 150 is
    /// stored as 100.
    /// </summary>
    public void SetProperties(ESplatBlendMode eSplatBlendMode, ESplatRGBAMode eSplatRGBAMode, float fBeachAltitude, float fBeachFalloff,
                              float fSteepSlope, float fSteepFalloff, float fHighAltitude, float fHighFalloff,
                              float fFlatSlope, float fFlatFalloff, string zFilespec, bool nDoSave16bit)
    {
        // Source
        m_eSplatBlendMode = eSplatBlendMode;
        m_eSplatRGBAMode = eSplatRGBAMode;
        m_fBeachAltitude = fBeachAltitude;
        m_fBeachFalloff = fBeachFalloff;
        m_fSteepSlope = fSteepSlope;
        m_fSteepFalloff = fSteepFalloff;
        m_fHighaltitude = fHighAltitude;
        m_fHighFalloff = fHighFalloff;
        m_fFlatSlope = fFlatSlope;
        m_fFlatFalloff = fFlatFalloff;
        m_zFilespec = zFilespec;
        m_nDoSave16bit = nDoSave16bit;

        // Validate
        ValidateProperties();
    }
    #endregion

    #region Protected Methods
    
    // ----- IDevice
      
    protected override string CreatePropertiesString()
    {
      // Any exception while building, such as Replace on a null name or comment, makes the method
      // return an empty string.
      try
      {
        // Build Onwrite Properties buffer
        StringBuilder  zProperties;

        zProperties = new StringBuilder();

        // Field order is fixed and must match ParsePropertiesString: identifier, group, title,
        // name, comment, then the twelve settings.
        zProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
        zProperties.Append(","); 
        zProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
        zProperties.Append(","); 
        zProperties.Append(m_zDeviceTitle);
        zProperties.Append(","); 
        // Commas in the name become ';' so the split on ',' stays at 17 fields; parsing does not
        // turn them back.
        zProperties.Append(m_zDeviceName.Replace(',', ';'));
        zProperties.Append(","); 
        zProperties.Append(m_zDeviceComment.Replace(',', ';'));
        zProperties.Append(","); 
        // Enums are written as their integer values, and Enumx.ParseIntString reads them back the
        // same way.
        zProperties.Append(Enumx.ToIntToString(m_eSplatBlendMode));
        zProperties.Append(","); 
        zProperties.Append(Enumx.ToIntToString(m_eSplatRGBAMode));
        zProperties.Append(","); 
        // G9 with the invariant culture keeps enough digits for a float to round-trip and always
        // uses '.' as the decimal point, so no comma enters the field; for example, 12.5 is
        // written as "12.5".
        zProperties.Append(m_fBeachAltitude.ToString("G9", CultureInfo.InvariantCulture));
        zProperties.Append(","); 
        zProperties.Append(m_fBeachFalloff.ToString("G9", CultureInfo.InvariantCulture));
        zProperties.Append(","); 
        zProperties.Append(m_fSteepSlope.ToString("G9", CultureInfo.InvariantCulture));
        zProperties.Append(","); 
        zProperties.Append(m_fSteepFalloff.ToString("G9", CultureInfo.InvariantCulture));
        zProperties.Append(","); 
        zProperties.Append(m_fHighaltitude.ToString("G9", CultureInfo.InvariantCulture));
        zProperties.Append(","); 
        zProperties.Append(m_fHighFalloff.ToString("G9", CultureInfo.InvariantCulture));
        zProperties.Append(","); 
        zProperties.Append(m_fFlatSlope.ToString("G9", CultureInfo.InvariantCulture));
        zProperties.Append(","); 
        zProperties.Append(m_fFlatFalloff.ToString("G9", CultureInfo.InvariantCulture));
        zProperties.Append(","); 
        // Commas in the filespec become '|', which parsing turns back into commas. A null filespec
        // appends nothing and leaves the field empty.
        zProperties.Append(m_zFilespec?.Replace(',', '|'));
        zProperties.Append(","); 
        // Produces "True" or "False", which bool.TryParse accepts.
        zProperties.Append(m_nDoSave16bit.ToString());

        // Finished
        return zProperties.ToString();
      }
      catch
      {
        // Failed
        return string.Empty;
      }
    }
    /// <summary>
    /// Reads the fields in CreatePropertiesString order using a running index. Any bad field throws
    /// into the catch, which calls Default, so every setting reverts even if some were already
    /// parsed.
    /// </summary>
    protected override bool ParsePropertiesString(string zProperties)
    {
      try
      {
        // Each field read post-increments this index, so the order of the reads below is the field
        // order.
        int nIndex = 0;
        string[] zFields;

        // Split fields
        zFields = zProperties.Split(',');

        // Must be 17 items
        if (zFields.Length != PROPERTIES_COUNT + 5)
          throw new FormatException();

        // Parse Fields
        if (Enumx.ParseIntString<EBlockIdentifier>(zFields[nIndex++], out EBlockIdentifier eDeviceIdentifier))
        {
          // Rejects a string built by a different device type.
          if (eDeviceIdentifier != m_eDeviceIdentifier)
            throw new FormatException();
        }
        else
          throw new FormatException();

        // The group must also match this device's group.
        if (Enumx.ParseIntString<EDeviceGroup>(zFields[nIndex++], out EDeviceGroup eDeviceGroup))
        {
          if (eDeviceGroup != m_eDeviceGroup)
            throw new FormatException();
        }
        else
          throw new FormatException();

        // The title is compared exactly, with no comma mapping, because it is written out
        // unchanged.
        if (!string.Equals(zFields[nIndex++], m_zDeviceTitle))
          throw new FormatException();

        // Any ';' that stood for a comma in the name stays a ';'.
        m_zDeviceName = Stringx.Left(zFields[nIndex++], DEVICE_NAME_LENGTH);

        // The name and comment are assigned before the later fields are checked. Default does not
        // reset them, so they keep the new text even if a later field fails.
        m_zDeviceComment = Stringx.Left(zFields[nIndex++], DEVICE_COMMENT_LENGTH);

        // The RGBA mode follows immediately, unlike in the binary block.
        if (Enumx.ParseIntString<ESplatBlendMode>(zFields[nIndex++], out ESplatBlendMode eSplatBlendMode))
          m_eSplatBlendMode = eSplatBlendMode;
        else
          throw new FormatException();

        if (Enumx.ParseIntString<ESplatRGBAMode>(zFields[nIndex++], out ESplatRGBAMode eSplatRGBAMode))
          m_eSplatRGBAMode = eSplatRGBAMode;
        else
          throw new FormatException();

        // The invariant culture matches the G9 writer; an unparsable value, such as an empty
        // field, throws and sends all settings back to defaults.
        if (float.TryParse(zFields[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float fValue))
          m_fBeachAltitude = fValue;
        else
          throw new FormatException();

        if (float.TryParse(zFields[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
          m_fBeachFalloff = fValue;
        else
          throw new FormatException();

        if (float.TryParse(zFields[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
          m_fSteepSlope = fValue;
        else
          throw new FormatException();

        if (float.TryParse(zFields[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
          m_fSteepFalloff = fValue;
        else
          throw new FormatException();

        // High altitude, range 0..100 after validation.
        if (float.TryParse(zFields[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
          m_fHighaltitude = fValue;
        else
          throw new FormatException();

        if (float.TryParse(zFields[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
          m_fHighFalloff = fValue;
        else
          throw new FormatException();

        // Flat slope, range 0..90 after validation.
        if (float.TryParse(zFields[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
          m_fFlatSlope = fValue;
        else
          throw new FormatException();

        if (float.TryParse(zFields[nIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
          m_fFlatFalloff = fValue;
        else
          throw new FormatException();

        // Taken with each '|' back as a comma, with no length limit, while the binary block stores
        // it in a 256-wide field.
        m_zFilespec = zFields[nIndex++].Replace('|', ',');

        // bool.TryParse ignores case, so "true" and "True" both parse.
        if (bool.TryParse(zFields[nIndex++], out bool nValue))
            m_nDoSave16bit = nValue;
        else
            throw new FormatException();

        // Validate min or max values
        ValidateProperties();

        // Success
        return true;
      }
      catch
      {
        // Failed
        Default();

        // Reached after Default has reset the twelve settings and the stopwatch.
        return false;
      }

    }

    /// <summary>
    /// Clamps each setting to its range. An enum below the minimum becomes Blend or RGBA, and one
    /// above the maximum becomes Solid or RGBAK. Altitudes and their falloffs go to 0..100, slopes
    /// and their falloffs to 0..90; for example, a BeachAltitude of -5 becomes 0 and a FlatFalloff
    /// of 95 becomes 90.
    /// </summary>
    protected override void ValidateProperties()
    {
      // Validate min or max values
      if (m_eSplatBlendMode < SPLATBLENDMODE_MINIMUM)
          m_eSplatBlendMode = ESplatBlendMode.Blend;
      // An out-of-range blend mode maps to the end of the range it passed.
      if (m_eSplatBlendMode > SPLATBLENDMODE_MAXIMUM)
          m_eSplatBlendMode = ESplatBlendMode.Solid;
      if (m_eSplatRGBAMode < SPLATRGBAMODE_MINIMUM)
          m_eSplatRGBAMode = ESplatRGBAMode.RGBA;
      if (m_eSplatRGBAMode > SPLATRGBAMODE_MAXIMUM)
          m_eSplatRGBAMode = ESplatRGBAMode.RGBAK;
      if (m_fBeachAltitude < 0)
          m_fBeachAltitude = 0;
      if (m_fBeachAltitude > 100)
          m_fBeachAltitude = 100;
      if (m_fBeachFalloff < 0)
          m_fBeachFalloff = 0;
      if (m_fBeachFalloff > 100)
          m_fBeachFalloff = 100;
      // Slope and slope-falloff limits are 90, not 100.
      if (m_fSteepSlope < 0)
          m_fSteepSlope = 0;
      if (m_fSteepSlope > 90)
          m_fSteepSlope = 90;
      if (m_fSteepFalloff < 0)
          m_fSteepFalloff = 0;
      if (m_fSteepFalloff > 90)
          m_fSteepFalloff = 90;
      if (m_fHighaltitude < 0)
          m_fHighaltitude = 0;
      if (m_fHighaltitude > 100)
          m_fHighaltitude = 100;
      // The high falloff shares the 0..100 range of the altitudes.
      if (m_fHighFalloff < 0)
          m_fHighFalloff = 0;
      if (m_fHighFalloff > 100)
          m_fHighFalloff = 100;
      if (m_fFlatSlope < 0)
          m_fFlatSlope = 0;
      if (m_fFlatSlope > 90)
          m_fFlatSlope = 90;
      if (m_fFlatFalloff < 0)
          m_fFlatFalloff = 0;
      // FlatFalloff tops out at 90, the same limit as FlatSlope.
      if (m_fFlatFalloff > 90)
          m_fFlatFalloff = 90;
    }

    #endregion
  }
}
