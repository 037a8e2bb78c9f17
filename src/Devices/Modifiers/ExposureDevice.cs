/*
 * Holds brightness, contrast, intensity and gamma settings for an exposure modifier and applies
 * them to a datamap by running an Exposure pass and then a Gamma pass. Settings arrive through the
 * edit dialog, SetProperties, Copy, a binary file block or a comma-separated properties string.
 * Every path except Copy and the property setters ends in ValidateProperties, which clamps each
 * value into a fixed range. The bypass flag makes both Execute overloads return success without
 * touching the data. The binary block carries no bypass flag, so ReadBlock leaves it as it was.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

using static System.Reflection.MethodBase;
using static System.Convert;

namespace QUAMERA.HMES.Devices.Modifiers
  {
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  /// <summary>
  /// The Exposure Device class is used by the HMES world modifer and task execution. It contains all the properties and utilities for dealing 
  /// with an exposure device. This inherits from the modifier device class.
  /// </summary>
  ///
  internal class ExposureDevice : BModifierDevice, IModifierDevice
    {
    private const string FILE_BLOCK_NAME                 = "DevicesModifiersExposureDevice";
    private const uint   FILE_BLOCK_VERSION              = 0x01000000;
    /// <summary>
    /// Passed to the start-field read and write helpers, so reading and writing must agree on this
    /// size.
    /// </summary>
    private const long   FILE_BLOCK_SIZE                 = 144;
    /// <summary>
    /// Matches the 16 bytes of the three Int32 values and one Single that are written after the
    /// name and comment.
    /// </summary>
    private const long   FILE_BLOCK_PROPERTIES_LENGTH    = 16;
    /// <summary>
    /// Zero, so ReadBytes and WritePadding move no bytes; both sides must change together to keep
    /// the layout.
    /// </summary>
    private const int    FILE_BLOCK_PADDING              = 0;

    /// <summary>
    /// Counts brightness, contrast, intensity and gamma; the properties string adds the bypass flag
    /// and five header fields, giving ten fields.
    /// </summary>
    private const int   PROPERTIES_COUNT      = 4;

    private const bool  DOBYPASS_DEFAULT = false;

    /// <summary>
    /// ValidateProperties clamps brightness and contrast to -100..100, intensity to -100..500 and
    /// gamma to 0.1..10.
    /// </summary>
    private int   m_iBrightnessValue;
    private int   m_iContrastValue;
    private int   m_iIntensityValue;
    private float m_fGammaValue;
    private bool  m_nDoBypassExposure;

    /// <summary>
    /// One Exposure and one Gamma processor per device, reused by each Execute call.
    /// </summary>
    private QUAMERA.HMES.Modifier.Exposure  m_cExposure = new QUAMERA.HMES.Modifier.Exposure();
    private QUAMERA.HMES.Modifier.Gamma     m_cGamma    = new QUAMERA.HMES.Modifier.Gamma();

    /// <summary>
    /// Sets the device identity fields first, then Default gives the neutral settings; the title is
    /// also used as the initial comment.
    /// </summary>
    public ExposureDevice ()
      {
      m_eDeviceType          = DeviceManager.EDeviceType.ModifierExposure;
      m_eDeviceIdentifier    = QUAMERA.HMES.FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierExposure;
      m_eDeviceGroup         = QUAMERA.HMES.Devices.BDevice.EDeviceGroup.Modifier;
      m_zDeviceTitle         = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ExposureDevice_Title;
      m_zDeviceName          = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ExposureDevice_Name;
      m_zDeviceComment       = QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ExposureDevice_Title;
      m_lFileBlockSizeInBytes= FILE_BLOCK_SIZE;


      m_nDoesSupportTerrainStackMask = true;
      m_lMemoryUsed = 400000;

      m_nDoesSupportMultiThread      = true;

      Default();
      }

    public static String FileBlockName
      {
      get { return FILE_BLOCK_NAME; }
      }
    public static long FileBlockSize
      {
      get { return FILE_BLOCK_SIZE; }
      }
    public static uint FileBlockVersion
      {
      get { return FILE_BLOCK_VERSION; }
      }

    public int BrightnessValue
      {
      get { return m_iBrightnessValue; }
      set { m_iBrightnessValue = value; }
      }

    public int ContrastValue
      {
      get { return m_iContrastValue; }
      set { m_iContrastValue = value; }
      }

    public int IntensityValue
      {
      get { return m_iIntensityValue; }
      set { m_iIntensityValue = value; }
      }

    public float GammaValue
      {
      get { return m_fGammaValue; }
      set { m_fGammaValue = value; }
      }

    public bool BypassExposure
      {
      get { return m_nDoBypassExposure; }
      set { m_nDoBypassExposure = value; }
      }

    /// <summary>
    /// Neutral settings: zero brightness, contrast and intensity offsets and a gamma of 1.0. Name
    /// and comment are left unchanged.
    /// </summary>
    public override void Default()
      {
      m_swStopwatch.Reset();

      m_iBrightnessValue = 0;
      m_iContrastValue   = 0;
      m_iIntensityValue  = 0;
      m_fGammaValue      = 1.0f;

      m_nDoBypassExposure = DOBYPASS_DEFAULT;
      }

    /// <summary>
    /// Clamps before the dialog opens so it starts from in-range values. With m_nDoSkipEdit set it
    /// reports success without showing anything.
    /// </summary>
    public override Boolean Edit (xUCViewportControl cViewportControl)
      {
      ValidateProperties();

      if (m_nDoSkipEdit == true)
        {
        return true;
        }

      using (xformModifierExposure pDialog = new xformModifierExposure())
        {
        // The dialog gets this device itself, not a copy.
        pDialog.dlgExposureDevice = this;

        DialogResult eOutcome = pDialog.ShowDialog();

        // Only OK counts as success; Cancel or closing the dialog returns false.
        if (eOutcome == DialogResult.OK)
          {
          return true;
          }
        else
          {
          return false;
          }
        }
      }

    /// <summary>
    /// Works on the device's own m_cDatamap. When bypassed it returns true at once and the
    /// stopwatch keeps its previous reading.
    /// </summary>
    public override Boolean Execute (BackgroundWorker cBackgroundWorker)
      {
      if (m_nDoBypassExposure == true)
        {
        return true;
        }

      m_swStopwatch.Reset();
      m_swStopwatch.Start();
      Boolean nExposureOk;
      // Both passes run as separate statements, so Gamma still runs when Exposure fails; the
      // stopwatch times the two together.
      nExposureOk = m_cExposure.Execute(m_cDatamap, m_iBrightnessValue, m_iContrastValue, m_iIntensityValue, cBackgroundWorker);
      Boolean nGammaOk = m_cGamma.Execute(m_cDatamap, m_fGammaValue, cBackgroundWorker);
      

      m_swStopwatch.Stop();

      // Succeeds only if both passes report success.
      if (nExposureOk == true && nGammaOk == true)
        {
        return true;
        }
      else
        {
        return false;
        }
      }

    /// <summary>
    /// Same sequence as the other overload, but on the caller's datamap; m_cDatamap is neither used
    /// nor changed.
    /// </summary>
    public override Boolean Execute (Datamap cDatamap, BackgroundWorker cBackgroundWorker)
      {
      if (m_nDoBypassExposure == true)
        {
        return true;
        }

      m_swStopwatch.Reset();
      m_swStopwatch.Start();
      Boolean nExposureOk;
      nExposureOk = m_cExposure.Execute(cDatamap, m_iBrightnessValue, m_iContrastValue, m_iIntensityValue, cBackgroundWorker);
      Boolean nGammaOk = m_cGamma.Execute(cDatamap, m_fGammaValue, cBackgroundWorker);

      m_swStopwatch.Stop();

      if (nExposureOk == true && nGammaOk == true)
        {
        return true;
        }
      else
        {
        return false;
        }
      }

    /// <summary>
    /// The field order below must match WriteBlock exactly. If the size or the name/version check
    /// fails, it logs and returns with every setting unchanged.
    /// </summary>
    public override void ReadBlock(System.IO.BinaryReader binaryReader)
      {
      if (Common.ReadDataBlockStartFields(binaryReader,FILE_BLOCK_SIZE) == false)
        {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
        }
      if (Common.ReadDataBlockNameVersionFields(binaryReader,FILE_BLOCK_NAME,FILE_BLOCK_VERSION) == false)
        {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
        }
      // read all the fields
      m_zDeviceName = Binary.ReadString(binaryReader,DEVICE_NAME_LENGTH);
      m_zDeviceComment = Binary.ReadString(binaryReader,DEVICE_COMMENT_LENGTH);
      m_iBrightnessValue = binaryReader.ReadInt32();
      m_iContrastValue   = binaryReader.ReadInt32();
      m_iIntensityValue  = binaryReader.ReadInt32();
      m_fGammaValue      = binaryReader.ReadSingle();
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      // A bad end marker is only logged; the values already read are kept and still clamped.
      if (Common.ReadDataBlockEndFields(binaryReader) == false)
        {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, GetCurrentMethod(), QUAMERA.HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
       }
      ValidateProperties();
      }

    /// <summary>
    /// Writes start fields, name/version, name, comment, the three ints, gamma, zero padding and
    /// end fields. The bypass flag is not written.
    /// </summary>
    public override void WriteBlock(System.IO.BinaryWriter binaryWriter)
      {
      Common.WriteDataBlockStartFields(binaryWriter,FILE_BLOCK_SIZE);
      Common.WriteDataBlockNameVersionFields(binaryWriter,FILE_BLOCK_NAME,FILE_BLOCK_VERSION);
      Binary.WriteString(binaryWriter,m_zDeviceName,DEVICE_NAME_LENGTH);
      Binary.WriteString(binaryWriter,m_zDeviceComment,DEVICE_COMMENT_LENGTH);
      binaryWriter.Write(m_iBrightnessValue);
      binaryWriter.Write(m_iContrastValue);
      binaryWriter.Write(m_iIntensityValue);
      binaryWriter.Write(m_fGammaValue);
      Binary.WritePadding(binaryWriter,FILE_BLOCK_PADDING);
      Common.WriteDataBlockEndFields(binaryWriter);
      }

    /// <summary>
    /// Takes the source's Colorset and Datamap as returned by its properties, plus its settings,
    /// without clamping. Name and comment are not copied.
    /// </summary>
    public void Copy (ExposureDevice cExposureDevice)
      {
      m_cColorset         = cExposureDevice.Colorset;
      m_cDatamap          = cExposureDevice.Datamap;
      m_iBrightnessValue  = cExposureDevice.BrightnessValue;
      m_iContrastValue    = cExposureDevice.ContrastValue;
      m_iIntensityValue   = cExposureDevice.IntensityValue;
      m_fGammaValue       = cExposureDevice.GammaValue;
      m_nDoBypassExposure = cExposureDevice.BypassExposure;
      }

    /// <summary>
    /// Assigns the values, then clamps them; for example an intensity of 650 is stored as 500 and a
    /// gamma of 0.05 as 0.1.
    /// </summary>
    public void SetProperties (int iBrightnessValue, int iContrastValue, int iIntensityValue, float fGammaValue, Boolean nBypassExposure)
      {
      m_iBrightnessValue  = iBrightnessValue;
      m_iContrastValue    = iContrastValue;
      m_iIntensityValue   = iIntensityValue;
      m_fGammaValue       = fGammaValue;
      m_nDoBypassExposure = nBypassExposure;

      ValidateProperties();
      }

    /// <summary>
    /// Builds ten comma-separated fields: identifier, group, title, name, comment, brightness,
    /// contrast, intensity, gamma, bypass. With default settings the string ends in
    /// "0,0,0,1,False".
    /// </summary>
    protected override string CreatePropertiesString()
      {
      try
        {
        StringBuilder zBuilder = new StringBuilder();
        zBuilder.Append(m_eDeviceIdentifier.ToIntToString());
        zBuilder.Append(",");
        zBuilder.Append(m_eDeviceGroup.ToIntToString());
        zBuilder.Append(",");
        zBuilder.Append(m_zDeviceTitle);
        zBuilder.Append(",");
        // Commas in the name and comment become semicolons, so Split in ParsePropertiesString
        // still finds exactly ten fields.
        zBuilder.Append(m_zDeviceName?.Replace(',', ';'));
        zBuilder.Append(",");
        zBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
        zBuilder.Append(",");
        zBuilder.Append(Convert.ToString(m_iBrightnessValue));
        zBuilder.Append(",");
        zBuilder.Append(Convert.ToString(m_iContrastValue));
        zBuilder.Append(",");
        zBuilder.Append(Convert.ToString(m_iIntensityValue));
        zBuilder.Append(",");
        // "G9" with the invariant culture keeps enough digits for a float to parse back to the
        // same value, and always uses a period for the decimal point.
        zBuilder.Append(m_fGammaValue.ToString("G9", CultureInfo.InvariantCulture));
        zBuilder.Append(",");
        zBuilder.Append(Convert.ToString(m_nDoBypassExposure));

        return zBuilder.ToString();
        }
      catch
        {
        return (string.Empty);
        }
      }

    /// <summary>
    /// Parses the string from CreatePropertiesString. Every failed check throws FormatException,
    /// which the catch turns into Default() and false. A null string also lands in the catch. Name
    /// and comment parsed before a later failure stay assigned, because Default does not reset
    /// them.
    /// </summary>
    protected override Boolean ParsePropertiesString (string zProperties)
      {
      try
        {
        int Index = 0;

        string[] aList = zProperties.Split(new Char[] { ',' });

        // Expects 4 values plus the bypass flag plus 5 header fields, so exactly 10.
        if (aList.Length != PROPERTIES_COUNT + 1 + 5) // properties count + bypass flag + 5
          {
          throw new FormatException();
          }

        // The identifier, group and title must all match this device, so a string made by another
        // device type is rejected.
        if (aList[Index++].ParseIntString(out EBlockIdentifier eDeviceIdentifier) == true)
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
        if (aList[Index++].ParseIntString(out BDevice.EDeviceGroup eDeviceGroup) == true)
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

        if (!String.Equals(aList[Index++], m_zDeviceTitle))
          {
          throw new FormatException();
          }

        // Name and comment are cut to the block's fixed field lengths so they still fit when
        // written to a file.
        m_zDeviceName           = aList[Index++].Left(DEVICE_NAME_LENGTH);
        m_zDeviceComment        = aList[Index++].Left(DEVICE_COMMENT_LENGTH);

        // int

        if (int.TryParse(aList[Index++], out int lTemp) == true)
          {
          m_iBrightnessValue = lTemp;
          }
        else
          {
          throw new FormatException();
          }


        if (int.TryParse(aList[Index++], out lTemp) == true)
          {
          m_iContrastValue = lTemp;
          }
        else
          {
          throw new FormatException();
          }

        if (int.TryParse(aList[Index++], out lTemp) == true)
          {
          m_iIntensityValue = lTemp;
          }
        else
          {
          throw new FormatException();
          }


        // float

        if (float.TryParse(aList[Index++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fTemp) == true)
          {
          m_fGammaValue = fTemp;
          }
        else
          {
          throw new FormatException();
          }

        // Accepts "True" or "False" in any letter case, as written by Convert.ToString.
        if (Boolean.TryParse(aList[Index++], out Boolean nBoolTemp) == true)
          {
          m_nDoBypassExposure = nBoolTemp;
          }
        else
          {
          throw new FormatException();
          }

        // Parsed values may still be out of range, so they are clamped before success is reported.
        ValidateProperties();
        return true;
        }
      catch
        {
        Default();
        return false;
        }
      }

    protected override void ValidateProperties()
      {
      if (m_iBrightnessValue < -100)
        {
        m_iBrightnessValue = -100;
        }
      if (m_iBrightnessValue > 100)
        {
        m_iBrightnessValue = 100;
        }

      if (m_iContrastValue < -100)
        {
        m_iContrastValue = -100;
        }
      if (m_iContrastValue > 100)
        {
        m_iContrastValue = 100;
        }

      if (m_iIntensityValue < -100)
        {
        m_iIntensityValue = -100;
        }
      // The intensity range is asymmetric: -100 to 500, unlike brightness and contrast.
      if (m_iIntensityValue > 500)
        {
        m_iIntensityValue = 500;
        }

      // Gamma is kept between 0.1 and 10, so it is always a positive exponent; 1.0 is the neutral
      // value set by Default.
      if (m_fGammaValue < 0.1f)
        {
        m_fGammaValue = 0.1f;
        }
      if (m_fGammaValue > 10.0f)
        {
        m_fGammaValue = 10.0f;
        }
      }
    }
  }
