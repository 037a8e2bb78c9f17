using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using static QUAMERA.HMES.EventLog.DataLog;
using Binary = QUAMERA.HMES.FileIO.Binary;

using DeviceManager = QUAMERA.HMES.DeviceExecute.DeviceManager;

namespace QUAMERA.HMES.Devices.Generators.Filled
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  internal class RectangleDevice : BGeneratorDevice, IGeneratorDevice
  {
    #region Constants
    
    /// <summary>
    /// The string name, the version and the size are checked by ReadBlock, so changing any of them
    /// stops older project files from loading this block.
    /// </summary>
    private const string  FILE_BLOCK_NAME             = "DevicesGeneratorsShapeFilledRectangleDevice";
    private const uint    FILE_BLOCK_VERSION          = 0x01000000;
    /// <summary>
    /// The total block size in bytes is checked on read, so it must change whenever a field is
    /// added, removed or resized in WriteBlock.
    /// </summary>
    private const long    FILE_BLOCK_SIZE             = 160L;
    private const long    FILE_BLOCK_PROPERTIES_LENGTH = 28L;
    /// <summary>
    /// Four padding bytes are written after the properties and skipped on read, which puts the end
    /// fields at the same place on both sides.
    /// </summary>
    private const int     FILE_BLOCK_PADDING          = 4;

    /// <summary>
    /// These are the seven user properties. ParsePropertiesString expects them after five header
    /// fields, making 12 comma separated fields in all.
    /// </summary>
    private const int PROPERTIES_COUNT = 7;

    ///<summary>File block name.</summary>
    public  static string FileBlockName
    {
      get {return FILE_BLOCK_NAME;}
    }
  
    ///<summary>File block size.</summary>
    public static long FileBlockSize
    {
      get {return FILE_BLOCK_SIZE;}
    }

    ///<summary>File block version.</summary>
    public static uint FileBlockVersion
    {
      get {return FILE_BLOCK_VERSION;}
    }

    #endregion //Constants

    #region Fields

    private int  m_iXOffset;
    private int  m_iYOffset;
    private int  m_iWidth;
    private int  m_iLength;
    private float m_fRectangleValue;
    private bool m_nDoFillOutside;
    private float m_fOutsideValue;
    private QUAMERA.HMES.Generator.Filled.Rectangle m_cRectangle = new QUAMERA.HMES.Generator.Filled.Rectangle();

    #endregion //Fields

    #region Construction
    
    /// <summary>
    /// Construction.
    /// </summary>
    public RectangleDevice()
    {
      // These identify the device to the manager and to the file and text formats.
      // ParsePropertiesString overwrites the identifier and group from text, but the title must
      // match exactly.
      m_eDeviceType                 = DeviceManager.EDeviceType.GeneratorFilledRectangle;
      m_eDeviceIdentifier           = EBlockIdentifier.DeviceGeneratorFilledRectangle;
      m_eDeviceGroup                = EDeviceGroup.Generator;
      m_zDeviceTitle                = Resources.zDevices_Generators_Filled_RectangleDevice_Title;
      m_zDeviceName                 = Resources.zDevices_Generators_Filled_RectangleDevice_Name;
      m_zDeviceComment              = Resources.zDevices_Generators_Filled_RectangleDevice_Title;

      m_lFileBlockSizeInBytes       = FILE_BLOCK_SIZE;
      // Both Execute overloads only read the settings and pass them on, so the device is marked as
      // able to run on several threads.
      m_nDoesSupportMultiThread       = true;

      // Default sets every property, so a new device always starts in the ranges that
      // ValidateProperties enforces.
      Default();
    }

    #endregion //Construction

    #region Properties
    
    /// <summary>
    /// Gets or sets the x-axis offset.
    /// </summary>
    public int XOffset
    {
      get {return m_iXOffset;}
      set {m_iXOffset = value;}
    }

    /// <summary>
    /// Gets or sets the y-axis offset.
    /// </summary>
    public int YOffset
    {
      get {return m_iYOffset;}
      set {m_iYOffset = value;}
    }

    /// <summary>
    /// Gets or sets the width.
    /// </summary>
    public int Width
    {
      get {return m_iWidth;}
      set {m_iWidth = value;}
    }

    /// <summary>
    /// Gets or sets the length.
    /// </summary>
    public int Length
    {
      get {return m_iLength;}
      set {m_iLength = value;}
    }

    /// <summary>
    /// Gets or sets the rectangle value.
    /// </summary>
    public float RectangleValue
    {
      get {return m_fRectangleValue;}
      set {m_fRectangleValue = value;}
    }

    /// <summary>
    /// Gets or sets whether to fill the area outside the rectangle.
    /// </summary>
    public bool DoFillOutside
    {
      get {return m_nDoFillOutside;}
      set {m_nDoFillOutside = value;}
    }

    /// <summary>
    /// Gets or sets the outside value.
    /// </summary>
    public float OutsideValue
    {
      get {return m_fOutsideValue;}
      set {m_fOutsideValue = value;}
    }

    #endregion //Properties

    #region Methods

    /// <summary>
    /// Gets default parameter values.
    /// </summary>
    public override void Default()
    {
      m_swStopwatch.Reset();

      m_iXOffset       = 0;
      m_iYOffset       = 0;
      // The width and length start at 1, the smallest size ValidateProperties allows, so the
      // default rectangle covers one cell at the origin.
      m_iWidth         = 1;
      m_iLength        = 1;
      // Both heights start at 50, the middle of the 0 to 100 range kept by ValidateProperties.
      m_fRectangleValue   = 50.0f;
      m_nDoFillOutside = false;
      m_fOutsideValue    = 50.0f;
    }

    /// <summary>
    /// Edits the device.
    /// </summary>
    /// <param name="cViewportControl">Reference to the viewport manager</param>
    /// <returns>true if parameters were accepted.</returns>
    public override bool Edit(xUCViewportControl cViewportControl)
    {
      //ValidateProperties
      ValidateProperties();

      //Check if edit was skipped
      if(m_nDoSkipEdit == true)
      {
        // When editing is skipped, the current settings count as accepted.
        return true;
      }
      else
      {
        //Open form using reference to actual properties
        using(xformRectangle dlgRectangleDevice = new xformRectangle())
        {
          // The dialog gets this instance itself, not a copy.
          dlgRectangleDevice.dlgRectangleDevice = this;

          if(dlgRectangleDevice.ShowDialog() == DialogResult.OK)
          {
            return true;
          }
          else
          {
            return false;
          }
        }
      }
    }

    /// <summary>
    /// Executes the generator device.
    /// </summary>
    /// <param name="cBackgroundWorker">The background thread associated with the execution (may be null).</param>
    /// <returns>true if execution completes without error.</returns>
    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
      //Start stopwatch
      m_swStopwatch.Reset();
      // The stopwatch is reset first, so it times only this run.
      m_swStopwatch.Start();

      //Execute
      m_cRectangle.Execute(
        m_cDatamap,
        m_iXOffset,
        m_iYOffset,
        m_iWidth,
        m_iLength,
        m_fRectangleValue,
        m_nDoFillOutside,
        m_fOutsideValue);

      //Stop stopwatch
      m_swStopwatch.Stop();

      // This always returns true. Any failure has to come out of Rectangle.Execute as an
      // exception.
      return true;
    }
    
    /// <summary>
    /// Executes the generator device.
    /// </summary>
    /// <param name="cDatamap">The target Datamap (may be null).</param>
    /// <param name="cBackgroundWorker">The background thread associated with the execution (may be null).</param>
    /// <returns>true if execution completes without error.</returns>
    public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
    {
      //Start stopwatch
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      //Execute
      m_cRectangle.Execute(
        cDatamap,
        m_iXOffset,
        m_iYOffset,
        m_iWidth,
        m_iLength,
        m_fRectangleValue,
        m_nDoFillOutside,
        m_fOutsideValue);

      //Stop stopwatch
      m_swStopwatch.Stop();

      return true;
    }

    /// <summary>
    /// Reads a device parameters block from binary based on version.
    /// </summary>
    /// <param name="binaryReader">A reference to the binary reader.</param>
    public override void ReadBlock(BinaryReader binaryReader)
    {
      //Read DataBlock start fields and check size
      if(Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
      {
        DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), @Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }
      
      //Read DataBlock name and version fields and check values
      if(Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
      {
        DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), @Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }

      //Read device name and comment fields
      m_zDeviceName     = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      m_zDeviceComment  = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
      
      //Read properties
      m_iXOffset                = binaryReader.ReadInt32();
      m_iYOffset                = binaryReader.ReadInt32();
      m_iWidth                  = binaryReader.ReadInt32();
      m_iLength                 = binaryReader.ReadInt32();
      m_fRectangleValue            = binaryReader.ReadSingle();
      m_nDoFillOutside          = Binary.ReadBool(binaryReader);
      m_fOutsideValue           = binaryReader.ReadSingle();
      
      //Read padding bytes
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      //Read DataBlock end fields and check values
      if(Common.ReadDataBlockEndFields(binaryReader) == false)
      {
        DataLog.Write(EEventLevel.Debug, EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), @Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }
      
      // Clamping after reading keeps out-of-range values from a file out of the device. For
      // example, a stored width of 0 becomes 1.
      ValidateProperties();
    }

    /// <summary>
    /// Writes a device parameters block to binary based on version.
    /// </summary>
    /// <param name="binaryWriter">A reference to the binary writer.</param>
    public override void WriteBlock(BinaryWriter binaryWriter)
    {
      //Write DataBlock start fields
      Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

      //Write DataBlock name and version fields
      Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      //Write device name and comment fields
      Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
      
      //Write properties
      binaryWriter.Write(m_iXOffset);
      binaryWriter.Write(m_iYOffset);
      binaryWriter.Write(m_iWidth);
      binaryWriter.Write(m_iLength);
      // These casts match the ReadSingle calls in ReadBlock.
      binaryWriter.Write(m_fRectangleValue);
      Binary.WriteBool(binaryWriter, m_nDoFillOutside);
      binaryWriter.Write(m_fOutsideValue);
      
      //Write padding bytes
      Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
      
      //Write DataBlock end fields
      Common.WriteDataBlockEndFields(binaryWriter);
    }

    /// <summary>
    /// Copies parameters.
    /// </summary>
    /// <param name="cSource">Reference to the source device.</param>
    public void Copy(RectangleDevice cSource)
    {
      // The datamap and colorset are taken from the source as whatever Datamap and Colorset
      // return. The name, comment and stopwatch are not copied.
      m_cDatamap      = cSource.Datamap;
      m_cColorset     = cSource.Colorset;
      m_iXOffset      = cSource.XOffset;
      m_iYOffset      = cSource.YOffset;
      m_iWidth        = cSource.Width;
      m_iLength       = cSource.Length;
      m_fRectangleValue  = cSource.RectangleValue;
      m_nDoFillOutside = cSource.DoFillOutside;
      // Copy does not call ValidateProperties. It relies on the source device already holding
      // clamped values.
      m_fOutsideValue   = cSource.OutsideValue;
    }
    
    /// <summary>
    /// Sets individual parameters.
    /// </summary>
    public void SetProperties(
      int   iXOffset,
      int   iYOffset,
      int   iWidth,
      int   iLength,
      float fRectangleValue,
      bool  nDoFillOutside,
      float fOutsideValue)
    {
      m_iXOffset        = iXOffset;
      m_iYOffset        = iYOffset;
      m_iWidth          = iWidth;
      m_iLength         = iLength;
      m_fRectangleValue = fRectangleValue;
      m_nDoFillOutside  = nDoFillOutside;
      m_fOutsideValue   = fOutsideValue;

      // Values given by the caller are clamped, so out-of-range arguments are corrected instead of
      // rejected.
      ValidateProperties();
    }

    /// <summary>
    /// Creates a properties string that can be saved in templates or copied to the clipboard.
    /// </summary>
    /// <returns>A properties string.</returns>
    protected override string CreatePropertiesString()
    {
      try
      {
        //Build comma delimited string
        StringBuilder sbBuilder = new StringBuilder();
        
        sbBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
        sbBuilder.Append(",");
        sbBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
        sbBuilder.Append(",");
        sbBuilder.Append(m_zDeviceTitle);
        sbBuilder.Append(",");
        sbBuilder.Append(m_zDeviceName.Replace(',', ';'));
        sbBuilder.Append(",");
        sbBuilder.Append(m_zDeviceComment.Replace(',', ';'));
        sbBuilder.Append(",");
        sbBuilder.Append(m_iXOffset.ToString());
        sbBuilder.Append(",");
        sbBuilder.Append(m_iYOffset.ToString());
        sbBuilder.Append(",");
        sbBuilder.Append(m_iWidth.ToString());
        sbBuilder.Append(",");
        sbBuilder.Append(m_iLength.ToString());
        sbBuilder.Append(",");
        // "G9" gives enough digits for a float to parse back to the same value, for example
        // 33.3333359.
        sbBuilder.Append(m_fRectangleValue.ToString("G9", CultureInfo.InvariantCulture));
        sbBuilder.Append(",");
        sbBuilder.Append(m_nDoFillOutside.ToString());
        sbBuilder.Append(",");
        sbBuilder.Append(m_fOutsideValue.ToString("G9", CultureInfo.InvariantCulture));
        
        return sbBuilder.ToString();
      }
      catch
      {
        // A failure gives an empty string instead of throwing.
        return string.Empty;
      }
    }

    /// <summary>
    /// Parses a comma delimited properties string and sets properties.
    /// </summary>
    /// <param name="zProperties">A comma delimited properties string.</param>
    /// <returns>True on success, false on error.</returns>
    protected override bool ParsePropertiesString(string zProperties)
    {
      try
      {
        //Split properties
        int iIndex = 0;

        string[] zSplit = zProperties.Split(',');
        // Twelve fields are required, the five header fields plus PROPERTIES_COUNT. For example, a
        // string with one property missing has 11 fields and is rejected.
        if(zSplit.Length != PROPERTIES_COUNT + 5)
        {
          throw new FormatException();
        }

        EBlockIdentifier eBlockIdentifier;
        if(!Enumx.ParseIntString<EBlockIdentifier>(zSplit[iIndex++], out eBlockIdentifier))
        {
          throw new FormatException();
        }

        EDeviceGroup eDeviceGroup;
        if(!Enumx.ParseIntString<EDeviceGroup>(zSplit[iIndex++], out eDeviceGroup))
        {
          throw new FormatException();
        }

        // The title has to equal this device's title, so text copied from another device type is
        // rejected.
        if(!string.Equals(zSplit[iIndex++], m_zDeviceTitle))
        {
          throw new FormatException();
        }

        string zName        = zSplit[iIndex++];
        // The name and comment are cut to 32 characters to fit the fixed fields written by
        // WriteBlock.
        m_zDeviceName       = zName.Length > DEVICE_NAME_LENGTH ? zName.Substring(0, DEVICE_NAME_LENGTH) : zName;
        string zComment     = zSplit[iIndex++];
        m_zDeviceComment    = zComment.Length > DEVICE_COMMENT_LENGTH ? zComment.Substring(0, DEVICE_COMMENT_LENGTH) : zComment;

        int iValue;
        if(int.TryParse(zSplit[iIndex++], out iValue))
        {
          m_iXOffset = iValue;
        }
        else
        {
          throw new FormatException();
        }

        if(int.TryParse(zSplit[iIndex++], out iValue))
        {
          m_iYOffset = iValue;
        }
        else
        {
          throw new FormatException();
        }

        if(int.TryParse(zSplit[iIndex++], out iValue))
        {
          m_iWidth = iValue;
        }
        else
        {
          throw new FormatException();
        }

        if(int.TryParse(zSplit[iIndex++], out iValue))
        {
          m_iLength = iValue;
        }
        else
        {
          throw new FormatException();
        }

        float fValue;
        // Floats are parsed as plain text. They are clamped below, not rejected, when out of
        // range.
        if(float.TryParse(zSplit[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
        {
          m_fRectangleValue = fValue;
        }
        else
        {
          throw new FormatException();
        }

        bool nValue;
        // bool.TryParse accepts the "True" and "False" that bool.ToString writes.
        if(bool.TryParse(zSplit[iIndex++], out nValue))
        {
          m_nDoFillOutside = nValue;
        }
        else
        {
          throw new FormatException();
        }

        if(float.TryParse(zSplit[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
        {
          m_fOutsideValue = fValue;
        }
        else
        {
          throw new FormatException();
        }
        
        m_eDeviceIdentifier = eBlockIdentifier;
        m_eDeviceGroup = eDeviceGroup;

        //Validate parameters
        ValidateProperties();

        return true;
      }
      catch
      {
        // On any failure all properties are reset to their defaults, so values assigned before the
        // bad field are not kept.
        Default();
        return false;
      }
    } 
    
    /// <summary>
    /// Validates and corrects individual properties.
    /// </summary>
    protected override void ValidateProperties()
    {
      // The offsets are kept within plus or minus 1,000,000 and may be negative, which places the
      // rectangle partly or fully off the map.
      if(m_iXOffset < -1000000)
      {
        m_iXOffset = -1000000;
      }
      if(m_iXOffset > 1000000)
      {
        m_iXOffset = 1000000;
      }
            
      if(m_iYOffset < -1000000)
      {
        m_iYOffset = -1000000;
      }
      if(m_iYOffset > 1000000)
      {
        m_iYOffset = 1000000;
      }
            
      // The width and length are at least 1, so the rectangle never has zero size, and at most
      // 1,000,000.
      if(m_iWidth < 1)
      {
        m_iWidth = 1;
      }
      if(m_iWidth > 1000000)
      {
        m_iWidth = 1000000;
      }
            
      if(m_iLength < 1)
      {
        m_iLength = 1;
      }
      if(m_iLength > 1000000)
      {
        m_iLength = 1000000;
      }
            
      // Heights are kept in 0 to 100. For example, 150 becomes 100 and -5 becomes 0.
      if(m_fRectangleValue < 0.0f)
      {
        m_fRectangleValue = 0.0f;
      }
      if(m_fRectangleValue > 100.0f)
      {
        m_fRectangleValue = 100.0f;
      }
            
      // The outside height is clamped even when DoFillOutside is false, so it is already in range
      // if the option is turned on later.
      if(m_fOutsideValue < 0.0f)
      {
        m_fOutsideValue = 0.0f;
      }
      if(m_fOutsideValue > 100.0f)
      {
        m_fOutsideValue = 100.0f;
      }
    }

    #endregion //Methods
  }
}
