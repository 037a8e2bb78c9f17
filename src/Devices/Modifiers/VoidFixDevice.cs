/*
 * Configures and runs a modifier step that passes a datamap, a threshold and a void value to a
 * VoidFill instance and, when enabled, follows with that instance's FillHoles pass. The three
 * properties start from Default() and can be changed through the edit dialog, SetProperties, Copy,
 * a binary file block or a comma-separated configuration string. Values set by SetProperties, read
 * by ReadBlock or parsed by ParsePropertiesString are clamped by ValidateProperties. ReadBlock and
 * WriteBlock must keep the same field order, and CreatePropertiesString and ParsePropertiesString
 * share one eight-field layout.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
  {
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  /// <summary>
  /// A modifier device whose state is three clamped properties plus a reusable VoidFill worker,
  /// persisted both as a fixed-size binary block and as a configuration string.
  /// </summary>
  internal class VoidFixDevice:BModifierDevice,IModifierDevice
    {
    /// <summary>
    /// Written into and checked against each file block, so renaming it makes existing files fail
    /// ReadDataBlockNameVersionFields and skip the block.
    /// </summary>
    private const String  FILE_BLOCK_NAME=           "DevicesModifiersVoidFixDevice";
    /// <summary>
    /// Packs three fields into one uint with shifts of 24 and 16: here 1&lt;&lt;24 gives
    /// 0x01000000, and the other two fields add nothing.
    /// </summary>
    private const uint    FILE_BLOCK_VERSION=        (1u<<24)|
                                                     (0u<<16)|
                                                     (0u);
    /// <summary>
    /// Passed to both the start-field writer and reader, so it must change whenever the written
    /// fields or padding change.
    /// </summary>
    private const long    FILE_BLOCK_SIZE=           144L;
    /// <summary>
    /// Worked out as 4 + 4 + 4 = 12 bytes for the three stored properties.
    /// </summary>
    private const long    FILE_BLOCK_PROPERTIES_LENGTH=     (sizeof(float) +                  // fThreshold
                                                             sizeof(float)+                  // fVoidValue
                                                             sizeof(int));                   // nDoVoidFill
    private const int             FILE_BLOCK_PADDING=         4;

    /// <summary>
    /// The properties string has this many fields plus five device fields, 3 + 5 = 8, which
    /// ParsePropertiesString requires exactly.
    /// </summary>
    private const int             PROPERTIES_COUNT=           3;
    
    // Properties.

    // These are set to default values in Default(), and later overwritten
    // with recorded values in ReadBlock() or from SetProperties()...

    private float             m_fThreshold;
    /// <summary>
    /// Kept at or below -9999 by ValidateProperties, and passed to both VoidFix and FillHoles.
    /// </summary>
    private float             m_fVoidValue;
    /// <summary>
    /// When false, Execute runs only VoidFix and skips FillHoles.
    /// </summary>
    private bool              m_nDoVoidFill;


    // Algorithms...

    private VoidFill           m_cVoidFill=                new VoidFill();


    


    // Public...

    public VoidFixDevice()
      {
      m_eDeviceType=              DeviceManager.EDeviceType.ModifierVoidFix;
      m_eDeviceIdentifier=        EBlockIdentifier.DeviceModifierVoidFix;
      m_eDeviceGroup=             BDevice.EDeviceGroup.Modifier;
      // The comment starts out holding the title text rather than a separate comment resource.
      m_zDeviceTitle=             QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_VoidFixDevice_Title;
      m_zDeviceName=              QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_VoidFixDevice_Name;
      m_zDeviceComment=           QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_VoidFixDevice_Title;
      m_lFileBlockSizeInBytes=    FILE_BLOCK_SIZE;
      // Gives the properties values that already lie inside the ValidateProperties ranges.
      Default();
      }


    public static String FileBlockName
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


    public float Threshold
      {
      get
        {
        return m_fThreshold;
        }
      set
        {
        m_fThreshold=           value;
        }
      }


    public float VoidValue
      {
      get
        {
        return m_fVoidValue;
        }
      set
        {
        m_fVoidValue=           value;
        }
      }


    public bool DoVoidFill
      {
      get
        {
        return m_nDoVoidFill;
        }
      set
        {
        m_nDoVoidFill=            value;
        }
      }


    /// <summary>
    /// Resets the timer and restores the property defaults, but leaves name, comment, datamap and
    /// colorset as they are, so a failed parse keeps whatever name and comment were already
    /// assigned.
    /// </summary>
    public override void Default()
      {
      m_swStopwatch.Reset();
      m_fThreshold=           100.0f;
      // The default -32768 already lies below the -9999 cap that ValidateProperties enforces, so
      // validation leaves it unchanged.
      m_fVoidValue=           -32768.0f;
      m_nDoVoidFill=          true;
      }


    public override bool Edit(xUCViewportControl cViewportControl)
      {
      // Clamps first so the dialog opens with in-range values, and the clamp still applies when
      // the dialog is skipped.
      ValidateProperties();

      // With the skip flag set, the dialog is not shown and the call counts as accepted.
      if (m_nDoSkipEdit==true)
        {
        return(true);
        }

      using(xformModifierVoidFix dlgVoidFixDevice=new xformModifierVoidFix())
        {
        // The dialog is handed this instance, so changes it makes land directly on these
        // properties; OK returns true and any other result returns false.
        dlgVoidFixDevice.dlgVoidFixDevice=     this;
        if (dlgVoidFixDevice.ShowDialog()==System.Windows.Forms.DialogResult.OK)
          {
          return(true);
          }
        else
          {
          return(false);
          }
        }
      }


    /// <summary>
    /// Works on the device's own m_cDatamap; the stopwatch times VoidFix and the optional FillHoles
    /// together.
    /// </summary>
    public override bool Execute(BackgroundWorker cBackgroundWorker)
      {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      bool           nResult;  

      // Only the VoidFix result is returned; FillHoles runs afterwards and its outcome does not
      // affect the return value.
      nResult=m_cVoidFill.VoidFix(m_cDatamap, m_fThreshold, m_fVoidValue);


      if (m_nDoVoidFill==true)
        {
        // The hole distance comes from application settings, not from this device's stored
        // properties.
        m_cVoidFill.FillHoles(m_cDatamap, m_fVoidValue, Settings.Modifiers.VoidFillFillHolesDistance);
        }

      m_swStopwatch.Stop();

      return(nResult);
      }


    /// <summary>
    /// Same sequence as the other overload, but on the datamap passed in, leaving m_cDatamap
    /// untouched.
    /// </summary>
    public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
      {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      bool           nResult;  

      nResult=m_cVoidFill.VoidFix(cDatamap, m_fThreshold, m_fVoidValue);


      if (m_nDoVoidFill==true)
        {
        m_cVoidFill.FillHoles(cDatamap, m_fVoidValue, Settings.Modifiers.VoidFillFillHolesDistance);
        }

      m_swStopwatch.Stop();

      return(nResult);
      }


    public override void ReadBlock(BinaryReader binaryReader)
      {
      // If the size or the name and version do not match, the block is logged as skipped and every
      // property keeps its current value.
      if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE)==false)
        {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
        }


      if (Common.ReadDataBlockNameVersionFields(binaryReader, VoidFixDevice.FILE_BLOCK_NAME, FILE_BLOCK_VERSION)==false)
        {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
        }


      // The fields from here on are read in exactly the order WriteBlock writes them; reordering
      // either side misaligns every later read.
      m_zDeviceName=             Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      m_zDeviceComment=          Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

      m_fThreshold=              binaryReader.ReadSingle();

      m_fVoidValue=              binaryReader.ReadSingle();

      m_nDoVoidFill=             Binary.ReadBool(binaryReader);

      // Consumes the padding WriteBlock emits so the reader lands on the end fields.
      binaryReader.ReadBytes(VoidFixDevice.FILE_BLOCK_PADDING);


      // A bad end marker is only logged; the values already read are kept and still validated
      // below.
      if (Common.ReadDataBlockEndFields(binaryReader)==false)
        {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
        }

      // Clamps values loaded from the file into the allowed ranges.
      ValidateProperties();
      }


    /// <summary>
    /// Emits start fields, name and version, fixed-length name and comment, threshold, void value,
    /// fill flag, padding and end fields, matching ReadBlock.
    /// </summary>
    public override void WriteBlock(BinaryWriter binaryWriter)
      {
      Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
      Common.WriteDataBlockNameVersionFields(binaryWriter, VoidFixDevice.FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

      binaryWriter.Write(m_fThreshold);

      binaryWriter.Write(m_fVoidValue);

      Binary.WriteBool(binaryWriter, m_nDoVoidFill);

      Binary.WritePadding(binaryWriter, VoidFixDevice.FILE_BLOCK_PADDING);

      Common.WriteDataBlockEndFields(binaryWriter);
      }


    /// <summary>
    /// Copies datamap and colorset references plus the three properties, but not the name or
    /// comment, and does not call ValidateProperties.
    /// </summary>
    public void Copy(VoidFixDevice cSource)
      {
      m_cColorset=                   cSource.Colorset;
      m_cDatamap=                    cSource.Datamap;
      m_fThreshold=                  cSource.Threshold;
      m_fVoidValue=                  cSource.VoidValue;
      m_nDoVoidFill=                 cSource.DoVoidFill;
      }


    public void SetProperties(float fThreshold, float fVoidValue, bool nDoVoidFill)
      {
      m_fThreshold=                 fThreshold;
      m_fVoidValue=                 fVoidValue;
      m_nDoVoidFill=                nDoVoidFill;
      // Clamps the supplied values, so out-of-range arguments are adjusted rather than rejected.
      ValidateProperties();
      }


    //
    // Protected
    // 
    
    protected override String CreatePropertiesString()
      {
      // Build a properties string to save with Configuration...

      try
        {
        StringBuilder      cStringBuilder=new StringBuilder();

        cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
        cStringBuilder.Append(",");
        cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
        cStringBuilder.Append(",");
        cStringBuilder.Append(m_zDeviceTitle);
        cStringBuilder.Append(",");
        // Commas in name and comment become semicolons so that splitting on commas still yields
        // eight fields; a null name appends nothing.
        cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
        cStringBuilder.Append(",");
        cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
        cStringBuilder.Append(",");
        // "G9" with the invariant culture writes enough digits for the float to parse back to the
        // same value, for example "100,-32768,True" for the defaults.
        cStringBuilder.Append(m_fThreshold.ToString("G9", CultureInfo.InvariantCulture));
        cStringBuilder.Append(",");
        cStringBuilder.Append(m_fVoidValue.ToString("G9", CultureInfo.InvariantCulture));
        cStringBuilder.Append(",");
        cStringBuilder.Append(m_nDoVoidFill.ToString());

        return (cStringBuilder.ToString());
        }

      catch
        {
        // Any exception yields an empty string instead of propagating.
        return (String.Empty);
        }
      }


    protected override bool ParsePropertiesString(String zProperties)
      {
      try
        {
        int            nPropertyIndex=0;

        EBlockIdentifier            eDeviceIdentifier;
        BDevice.EDeviceGroup        eDeviceGroup;

        bool     nBoolParse;
        float    fFloatParse;
      
        
        String[]     cPropertyStrings=zProperties.Split(',');
        // A wrong field count, for example from a comma in the title, makes the whole string
        // invalid.
        if (cPropertyStrings.Length!=(PROPERTIES_COUNT+5))      // +5 for the device fields.
          {
          throw new FormatException();
          }


        // Check that the device is correct to set the properties.

        if (Enumx.ParseIntString<EBlockIdentifier>(cPropertyStrings[nPropertyIndex++], out eDeviceIdentifier)==true)
          {
          // Identifier, group and title must all match this device, so a string saved by another
          // device type is rejected.
          if (eDeviceIdentifier!=m_eDeviceIdentifier)
            {
            throw new FormatException();
            }
          }
        else
          {
          throw new FormatException();
          }


        if (Enumx.ParseIntString<BDevice.EDeviceGroup>(cPropertyStrings[nPropertyIndex++], out eDeviceGroup)==true)
          {
          if (eDeviceGroup!=m_eDeviceGroup)
            {
            throw new FormatException();
            }
          }
        else
          {
          throw new FormatException();
          }


        if (String.Equals(cPropertyStrings[nPropertyIndex++],m_zDeviceTitle)==false)
          {
          throw new FormatException();
          }


        // Properties.

        m_zDeviceName=            Stringx.Left(cPropertyStrings[nPropertyIndex++], DEVICE_NAME_LENGTH);
        m_zDeviceComment=         Stringx.Left(cPropertyStrings[nPropertyIndex++], DEVICE_COMMENT_LENGTH);

        // TryParse uses the invariant culture, matching CreatePropertiesString, so the result does
        // not depend on the current culture.
        if (float.TryParse(cPropertyStrings[nPropertyIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fFloatParse))
          {
          m_fThreshold=                fFloatParse;
          }
        else
          {
          throw new FormatException();
          }

        if (float.TryParse(cPropertyStrings[nPropertyIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fFloatParse))
          {
          m_fVoidValue=                fFloatParse;
          }
        else
          {
          throw new FormatException();
          }


        // bool.TryParse accepts the "True"/"False" text that bool.ToString writes.
        if (bool.TryParse(cPropertyStrings[nPropertyIndex++],out nBoolParse))
          {
          m_nDoVoidFill=                nBoolParse;
          }
        else
          {
          throw new FormatException();
          }


        ValidateProperties();

        return(true);
        }
      
      catch
        {
        // Any failure resets the three properties to defaults and reports false; name and comment
        // already assigned above are not restored.
        Default();
        return(false);
        }
      }


    /// <summary>
    /// Keeps the threshold between 1 and 1000 and caps the void value at -9999, so 0.5 becomes 1,
    /// 2500 becomes 1000 and 0 becomes -9999.
    /// </summary>
    protected override void ValidateProperties()
      {
      if (m_fThreshold<1.0f)
        {
        m_fThreshold=             1.0f;
        }

      if (m_fThreshold>1000.0f)
        {
        m_fThreshold=             1000.0f;
        }


      if (m_fVoidValue<Single.MinValue)
        {
        m_fVoidValue=             Single.MinValue;
        }

      // A void value of -32768 passes unchanged, while anything above -9999 is pulled down to
      // -9999.
      if (m_fVoidValue>-9999.0f)
        {
        m_fVoidValue=             -9999.0f;
        }
      }
    }
  }
