/*
 * Turns an input datamap into a direction weightmap. It runs the Direction pass, then an optional
 * Gaussian smooth, and can save the result to a file. Settings reach the device through the editor
 * form, SetProperties, Copy, ReadBlock or ParsePropertiesString. SetProperties, ReadBlock and a
 * successful ParsePropertiesString all end in ValidateProperties, which clamps each setting into
 * range. The same settings are kept in two forms: a fixed-size binary file block, whose read and
 * write must visit fields in the same order, and a 16-field comma-separated properties string,
 * whose create and parse must agree on field order and text format.
 */
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace QUAMERA.HMES.Devices.Weightmap
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
  internal class DirectionDevice : BExtractorDevice, IExtractorDevice
  {
    //====================================================
    // File block
    //====================================================
    private const string FILE_BLOCK_NAME = "DevicesExtractorsDirectionDevice";
    /// <summary>
    /// ReadDataBlockNameVersionFields compares a stored block against this version, and ReadBlock
    /// skips a block that does not match.
    /// </summary>
    private const uint FILE_BLOCK_VERSION = 0x01000000;
    /// <summary>
    /// Both block reads and writes use this expected size, and the constructor reports it as the
    /// block size. Any change to the fields written in WriteBlock must be matched here, or stored
    /// blocks fail the start-field check.
    /// </summary>
    private const long FILE_BLOCK_SIZE = 432;
    private const long FILE_BLOCK_PROPERTIES_LENGTH = 296;
    /// <summary>
    /// WriteBlock emits this many filler bytes after the last field, and ReadBlock reads the same
    /// count and discards them.
    /// </summary>
    private const int FILE_BLOCK_PADDING = 8;

    //====================================================
    // Properties
    //====================================================
    private const int PROPERTIES_COUNT = 11;
    private Direction.EDirectionType m_eDirectionType;
    /// <summary>
    /// ValidateProperties limits this index to 0..7 under Direction8 and to 0..15 under
    /// Direction16.
    /// </summary>
    private int m_iDirection;
    private int m_iFalloff;
    private float m_fFlatThreshold;
    private bool m_nDoInvert;
    private bool m_nDoSmoothBypass;
    private Smooth.ESmoothSize m_eSmoothSize;
    /// <summary>
    /// ValidateProperties keeps this in 0..100. A value of 0 skips smoothing in both Execute
    /// overloads, the same as setting the bypass flag.
    /// </summary>
    private int m_iSmoothStrength;

    //====================================================
    // Properties: File Output
    //====================================================
    private FileFormats.Common.EMaskFormat m_eFileFormat;
    private ColorComponents.EColorComponent m_eFileAlpha;
    /// <summary>
    /// When this is null or empty, Execute(BackgroundWorker) does not save a file.
    /// </summary>
    private string m_zFilespec;

    //====================================================
    // Member variables
    //====================================================
    private Direction m_cDirection = new Direction();
    private Smooth m_cSmooth = new Smooth();

    //====================================================
    //  Constructor
    //====================================================
    public DirectionDevice()
    {
      m_eDeviceIdentifier = EBlockIdentifier.DeviceExtractorDirection;
      m_eDeviceGroup = EDeviceGroup.Extractor;
      m_zDeviceTitle = Resources.zDevices_Extractors_DirectionDevice_Title;
      m_zDeviceName = Resources.zDevices_Extractors_DirectionDevice_Name;
      m_zDeviceComment = Resources.zDevices_Extractors_DirectionDevice_Title;

      // Reports the same fixed size that ReadBlock and WriteBlock use.
      m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
      m_lMemoryUsed = 1;

      m_nDoesSupportMultiThread = true;
      m_nHasResultMaskA = true;
      m_zResultMaskACaption = "Direction Weightmap";

      // Called last so that every setting starts from its default value.
      Default();
    }

    //====================================================
    // Public properties
    //====================================================
    public static string FileBlockName
    {
      get { return FILE_BLOCK_NAME; }
    }

    //----------------------------------------------------
    public static uint FileBlockVersion
    {
      get { return FILE_BLOCK_VERSION; }
    }

    //----------------------------------------------------
    public static long FileBlockSize
    {
      get { return FILE_BLOCK_SIZE; }
    }

    //----------------------------------------------------
    public Direction.EDirectionType DirectionType
    {
      get { return m_eDirectionType; }
      // Property setters store values without checking them. Values are clamped only when
      // ValidateProperties runs.
      set { m_eDirectionType = value; }
    }

    //----------------------------------------------------
    public int Direction
    {
      get { return m_iDirection; }
      set { m_iDirection = value; }
    }

    //----------------------------------------------------
    public int Falloff
    {
      get { return m_iFalloff; }
      set { m_iFalloff = value; }
    }

    //----------------------------------------------------
    public float FlatThreshold
    {
      get { return m_fFlatThreshold; }
      set { m_fFlatThreshold = value; }
    }

    //----------------------------------------------------
    public bool DoInvert
    {
      get { return m_nDoInvert; }
      set { m_nDoInvert = value; }
    }

    //----------------------------------------------------
    public bool DoSmoothBypass
    {
      get { return m_nDoSmoothBypass; }
      set { m_nDoSmoothBypass = value; }
    }

    //----------------------------------------------------
    public Smooth.ESmoothSize SmoothSize
    {
      get { return m_eSmoothSize; }
      set { m_eSmoothSize = value; }
    }

    //----------------------------------------------------
    public int SmoothStrength
    {
      get { return m_iSmoothStrength; }
      set { m_iSmoothStrength = value; }
    }

    //----------------------------------------------------
    public FileFormats.Common.EMaskFormat FileFormat
    {
      get { return m_eFileFormat; }
      set { m_eFileFormat = value; }
    }

    //----------------------------------------------------
    public ColorComponents.EColorComponent FileAlpha
    {
      get { return m_eFileAlpha; }
      set { m_eFileAlpha = value; }
    }

    //----------------------------------------------------
    public string Filespec
    {
      get { return m_zFilespec; }
      set { m_zFilespec = value; }
    }

    //====================================================
    // Public Methods: BDevice's virtual overrides
    //====================================================
    public override void Default()
    {
      // The class is written with its full path in expressions here because, inside this type, the
      // simple name Direction refers to the int property.
      m_eDirectionType = QUAMERA.HMES.Devices.Weightmap.Direction.EDirectionType.Direction8;
      m_iDirection = 0;
      m_iFalloff = 0;
      m_fFlatThreshold = 0.0f;
      m_nDoInvert = false;
      m_nDoSmoothBypass = false;
      m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
      m_iSmoothStrength = 0;
      m_eFileFormat = FileFormats.Common.EMaskFormat.TIF_G8;
      m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
      // A null filespec means Execute does not write the result to a file.
      m_zFilespec = null;
    }

    //----------------------------------------------------
    public override bool Edit(xUCViewportControl cViewportControl)
    {
      // Settings are clamped before the form opens, so the dialog starts from in-range values.
      ValidateProperties();

      using (xformExtractorDirection cForm = new xformExtractorDirection())
      {
        cForm.dlgDirectionDevice = this;
        // The method returns true only when the dialog closes with OK. Any other result returns
        // false.
        if (cForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          return true;
        }
      }
      return false;
    }

    //----------------------------------------------------
    public override bool Execute(BackgroundWorker cBackgroundWorker)
    {
      // Timing covers the direction pass and the smoothing, but not the file save.
      m_swStopwatch.Reset();
      m_swStopwatch.Start();

      // Reads the device's own datamap and writes into its own result mask.
      m_cDirection.Execute(m_cDatamap, m_cResultMaskA, m_eDirectionType, m_iDirection, m_iFalloff, m_fFlatThreshold, m_nDoInvert);

      // Smoothing runs only when the bypass flag is off and the strength is above zero.
      if ((!m_nDoSmoothBypass) && (m_iSmoothStrength > 0))
      {
        m_cSmooth.Gaussian(m_cResultMaskA, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null);
      }
      // The direction pass already computed properties, but smoothing changes the values, so they
      // are computed again here.
      m_cResultMaskA.CalculateProperties();
      m_swStopwatch.Stop();

      // The result is saved only when a filespec is set, and only after the stopwatch has stopped.
      if (!string.IsNullOrEmpty(m_zFilespec))
      {
        FileFormats.Common.MaskSave(m_zFilespec, m_eFileFormat, m_eFileAlpha, m_cResultMaskA);
      }
      return true;
    }

    //----------------------------------------------------
    public override bool Execute(Datamap cDatamap, Datamap cDatamapResult, BackgroundWorker cBackgroundWorker)
    {
      m_swStopwatch.Reset();
      m_swStopwatch.Start();
      m_cDirection.Execute(cDatamap, cDatamapResult, m_eDirectionType, m_iDirection, m_iFalloff, m_fFlatThreshold, m_nDoInvert);

      if ((!m_nDoSmoothBypass) && (m_iSmoothStrength > 0))
      {
        m_cSmooth.Gaussian(cDatamapResult, Smooth.EEdgeStyle.Extend, m_eSmoothSize, m_iSmoothStrength, 1, null);
      }
      cDatamapResult.CalculateProperties();

      m_swStopwatch.Stop();
      return true;
    }

    //----------------------------------------------------
    public override void ReadBlock(BinaryReader binaryReader)
    {
      // If the size check fails, or the name and version check below fails, the method logs and
      // returns early. The settings then keep their current values and are not validated again.
      if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
        return;
      }
      if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
        return;
      }

      m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
      m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

      // Enum values are cast straight from stored integers with no range check here. The
      // ValidateProperties call at the end clamps them.
      m_eDirectionType = (Direction.EDirectionType)binaryReader.ReadInt32();
      m_iDirection = binaryReader.ReadInt32();
      m_iFalloff = binaryReader.ReadInt32();
      m_fFlatThreshold = binaryReader.ReadSingle();
      m_nDoInvert = FileIO.Binary.ReadBool(binaryReader);
      m_nDoSmoothBypass = FileIO.Binary.ReadBool(binaryReader);
      m_eSmoothSize = (Smooth.ESmoothSize)binaryReader.ReadInt32();
      m_iSmoothStrength = binaryReader.ReadInt32();

      m_eFileFormat = (FileFormats.Common.EMaskFormat)binaryReader.ReadInt32();
      // The filespec occupies a fixed width of 256, and alpha follows it. This order matches
      // WriteBlock but differs from the properties string, where the filespec comes last.
      m_zFilespec = FileIO.Binary.ReadString(binaryReader, 256);
      m_eFileAlpha = (ColorComponents.EColorComponent)binaryReader.ReadInt32();
      binaryReader.ReadBytes(FILE_BLOCK_PADDING);

      // A failed end-field check is only logged. The values already read are kept and still
      // validated.
      if (!Common.ReadDataBlockEndFields(binaryReader))
      {
        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
      }
      ValidateProperties();
    }

    //----------------------------------------------------
    public override void WriteBlock(BinaryWriter binaryWriter)
    {
      // Fields must be written in exactly the order ReadBlock reads them, with the same widths and
      // padding, or stored blocks will be misread.
      Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
      Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

      FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
      FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

      binaryWriter.Write((int)m_eDirectionType);
      binaryWriter.Write(m_iDirection);
      binaryWriter.Write(m_iFalloff);
      binaryWriter.Write(m_fFlatThreshold);
      FileIO.Binary.WriteBool(binaryWriter, m_nDoInvert);
      FileIO.Binary.WriteBool(binaryWriter, m_nDoSmoothBypass);
      binaryWriter.Write((int)m_eSmoothSize);
      binaryWriter.Write(m_iSmoothStrength);

      binaryWriter.Write((int)m_eFileFormat);
      FileIO.Binary.WriteString(binaryWriter, m_zFilespec, 256);
      binaryWriter.Write((int)m_eFileAlpha);
      FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

      Common.WriteDataBlockEndFields(binaryWriter);
    }

    //====================================================
    // Public methods
    //====================================================
    public void Copy(DirectionDevice cSource)
    {
      // The source's datamap and result mask are taken along with its settings. The device name
      // and comment are not copied, and no validation runs, so values are used as the source held
      // them.
      m_cDatamap = cSource.Datamap;
      m_cResultMaskA = cSource.ResultMaskA;

      m_eDirectionType = cSource.DirectionType;
      m_iDirection = cSource.Direction;
      m_iFalloff = cSource.Falloff;
      m_fFlatThreshold = cSource.FlatThreshold;
      m_nDoInvert = cSource.DoInvert;
      m_nDoSmoothBypass = cSource.DoSmoothBypass;
      m_eSmoothSize = cSource.SmoothSize;
      m_iSmoothStrength = cSource.SmoothStrength;
      m_eFileFormat = cSource.FileFormat;
      m_eFileAlpha = cSource.FileAlpha;
      m_zFilespec = cSource.Filespec;
    }

    //----------------------------------------------------
    public void SetProperties(Direction.EDirectionType eType, int iDirection, int iFalloff, bool nDoInvert, bool nDoSmoothBypass, Smooth.ESmoothSize eSmoothSize, int iSmoothStrength, FileFormats.Common.EMaskFormat eFileFormat, ColorComponents.EColorComponent eFileAlpha, string zFilespec)
    {
      m_eDirectionType = eType;
      m_iDirection = iDirection;
      m_iFalloff = iFalloff;
      // This overload has no flat-threshold parameter, so it always resets the threshold to 0.
      m_fFlatThreshold = 0.0f;
      m_nDoInvert = nDoInvert;
      m_nDoSmoothBypass = nDoSmoothBypass;
      m_eSmoothSize = eSmoothSize;
      m_iSmoothStrength = iSmoothStrength;
      m_eFileFormat = eFileFormat;
      m_eFileAlpha = eFileAlpha;
      m_zFilespec = zFilespec;

      ValidateProperties();
    }

    //----------------------------------------------------
    public void SetProperties(Direction.EDirectionType eType, int iDirection, int iFalloff, float fFlatThreshold, bool nDoInvert, bool nDoSmoothBypass, Smooth.ESmoothSize eSmoothSize, int iSmoothStrength, FileFormats.Common.EMaskFormat eFileFormat, ColorComponents.EColorComponent eFileAlpha, string zFilespec)
    {
      m_eDirectionType = eType;
      m_iDirection = iDirection;
      m_iFalloff = iFalloff;
      m_fFlatThreshold = fFlatThreshold;
      m_nDoInvert = nDoInvert;
      m_nDoSmoothBypass = nDoSmoothBypass;
      m_eSmoothSize = eSmoothSize;
      m_iSmoothStrength = iSmoothStrength;
      m_eFileFormat = eFileFormat;
      m_eFileAlpha = eFileAlpha;
      m_zFilespec = zFilespec;

      ValidateProperties();
    }

    //====================================================
    // Protected methods
    //====================================================
    protected override string CreatePropertiesString()
    {
      try
      {
        StringBuilder stringBuilder = new StringBuilder();

        // The string has 16 comma-separated fields: identifier, group, title, name, comment, then
        // the eleven settings, with the filespec last.
        stringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
        stringBuilder.Append(",");
        stringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
        stringBuilder.Append(",");
        stringBuilder.Append(m_zDeviceTitle);
        stringBuilder.Append(",");
        // Commas in the name and comment become semicolons so they cannot add extra fields. A null
        // name or comment appends nothing, which leaves an empty field.
        stringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
        stringBuilder.Append(",");
        stringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
        stringBuilder.Append(",");
        stringBuilder.Append(Enumx.ToIntToString(m_eDirectionType));
        stringBuilder.Append(",");
        stringBuilder.Append(m_iDirection.ToString());
        stringBuilder.Append(",");
        stringBuilder.Append(m_iFalloff.ToString());
        stringBuilder.Append(",");
        // "G9" with the invariant culture keeps the full float precision and always uses "." as
        // the separator. ParsePropertiesString reads it back with the invariant culture as well.
        stringBuilder.Append(m_fFlatThreshold.ToString("G9", CultureInfo.InvariantCulture));
        stringBuilder.Append(",");
        // Booleans are written as "True" or "False", which bool.TryParse accepts. For example, the
        // defaults give "0,0,0,0,False,False" for the type through the smooth bypass.
        stringBuilder.Append(m_nDoInvert.ToString());
        stringBuilder.Append(",");
        stringBuilder.Append(m_nDoSmoothBypass.ToString());
        stringBuilder.Append(",");
        stringBuilder.Append(Enumx.ToIntToString(m_eSmoothSize));
        stringBuilder.Append(",");
        stringBuilder.Append(m_iSmoothStrength.ToString());
        stringBuilder.Append(",");
        stringBuilder.Append(Enumx.ToIntToString(m_eFileFormat));
        stringBuilder.Append(",");
        stringBuilder.Append(Enumx.ToIntToString(m_eFileAlpha));
        stringBuilder.Append(",");
        stringBuilder.Append(m_zFilespec);

        return stringBuilder.ToString();
      }
      catch
      {
        // Any exception while building the string yields an empty string instead.
        return string.Empty;
      }
    }

    //----------------------------------------------------
    protected override bool ParsePropertiesString(string zProperties)
    {
      try
      {
        int iField = 0;
        ColorComponents.EColorComponent eColor;
        FileFormats.Common.EMaskFormat eFileFormat;
        Smooth.ESmoothSize eSmoothSize;
        EBlockIdentifier eDeviceIdentifier;
        Direction.EDirectionType eDirectionType;
        EDeviceGroup eDeviceGroup;
        bool nValue;
        int iValue;
        float fValue;

        // Limiting the split to 16 pieces puts everything after the fifteenth comma into the final
        // piece. Strings with fewer pieces fail the count check below.
        string[] zFields = zProperties.Split(new[] { ',' }, PROPERTIES_COUNT + 5);
        // Five header fields (identifier, group, title, name, comment) precede the eleven properties,
        // giving 16 comma-separated fields.
        if (zFields.Length != PROPERTIES_COUNT + 5)
        {
          throw new FormatException();
        }
        // The identifier, group and title must match this device exactly, so a string made by
        // another kind of device is rejected.
        if (Enumx.ParseIntString(zFields[iField++], out eDeviceIdentifier))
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
        if (Enumx.ParseIntString(zFields[iField++], out eDeviceGroup))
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
        if (!string.Equals(zFields[iField++], m_zDeviceTitle))
        {
          throw new FormatException();
        }
        // Name and comment are cut to the same fixed lengths the file block uses.
        m_zDeviceName = Stringx.Left(zFields[iField++], DEVICE_NAME_LENGTH);
        m_zDeviceComment = Stringx.Left(zFields[iField++], DEVICE_COMMENT_LENGTH);

        // Any integer that parses is accepted here, and ValidateProperties clamps it into the
        // enum's range afterwards.
        if (Enumx.ParseIntString(zFields[iField++], out eDirectionType))
        {
          m_eDirectionType = eDirectionType;
        }
        else
        {
          throw new FormatException();
        }
        if (int.TryParse(zFields[iField++], out iValue))
        {
          m_iDirection = iValue;
        }
        else
        {
          throw new FormatException();
        }
        if (int.TryParse(zFields[iField++], out iValue))
        {
          m_iFalloff = iValue;
        }
        else
        {
          throw new FormatException();
        }
        // The invariant culture matches how CreatePropertiesString writes the value, so "0.5"
        // parses the same way under any locale.
        if (float.TryParse(zFields[iField++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fValue))
        {
          m_fFlatThreshold = fValue;
        }
        else
        {
          throw new FormatException();
        }
        if (bool.TryParse(zFields[iField++], out nValue))
        {
          m_nDoInvert = nValue;
        }
        else
        {
          throw new FormatException();
        }
        if (bool.TryParse(zFields[iField++], out nValue))
        {
          m_nDoSmoothBypass = nValue;
        }
        else
        {
          throw new FormatException();
        }
        if (Enumx.ParseIntString(zFields[iField++], out eSmoothSize))
        {
          m_eSmoothSize = eSmoothSize;
        }
        else
        {
          throw new FormatException();
        }
        if (int.TryParse(zFields[iField++], out iValue))
        {
          m_iSmoothStrength = iValue;
        }
        else
        {
          throw new FormatException();
        }
        if (Enumx.ParseIntString(zFields[iField++], out eFileFormat))
        {
          m_eFileFormat = eFileFormat;
        }
        else
        {
          throw new FormatException();
        }
        if (Enumx.ParseIntString(zFields[iField++], out eColor))
        {
          m_eFileAlpha = eColor;
        }
        else
        {
          throw new FormatException();
        }
        // The filespec is the last field and the split stops before it, so a comma in the path
        // stays in it.
        m_zFilespec = zFields[iField++];

        ValidateProperties();
        return true;
      }
      catch
      {
        // On any failure the settings are reset to defaults and the method returns false. Default
        // does not touch the name or comment, which keep whatever was parsed before the failure.
        Default();
        return false;
      }
    }

    //----------------------------------------------------
    protected override void ValidateProperties()
    {
      // The type is clamped first because the allowed direction range depends on it.
      if (m_eDirectionType < QUAMERA.HMES.Devices.Weightmap.Direction.EDirectionType.Direction8)
      {
        m_eDirectionType = QUAMERA.HMES.Devices.Weightmap.Direction.EDirectionType.Direction8;
      }
      if (m_eDirectionType > QUAMERA.HMES.Devices.Weightmap.Direction.EDirectionType.Direction16)
      {
        m_eDirectionType = QUAMERA.HMES.Devices.Weightmap.Direction.EDirectionType.Direction16;
      }
      switch (m_eDirectionType)
      {
        // For example, a direction of 12 under Direction8 becomes 7. The same 12 under Direction16
        // is kept.
        case QUAMERA.HMES.Devices.Weightmap.Direction.EDirectionType.Direction8:
          if (m_iDirection < 0)
          {
            m_iDirection = 0;
          }
          if (m_iDirection > 7)
          {
            m_iDirection = 7;
          }
          if (m_iFalloff < 0)
          {
            m_iFalloff = 0;
          }
          // Falloff is limited to 0..100 and the flat threshold to 0..10 in both branches.
          if (m_iFalloff > 100)
          {
            m_iFalloff = 100;
          }
          if (m_fFlatThreshold < 0.0f)
          {
            m_fFlatThreshold = 0.0f;
          }
          if (m_fFlatThreshold > 10.0f)
          {
            m_fFlatThreshold = 10.0f;
          }
          break;
        case QUAMERA.HMES.Devices.Weightmap.Direction.EDirectionType.Direction16:
          if (m_iDirection < 0)
          {
            m_iDirection = 0;
          }
          if (m_iDirection > 15)
          {
            m_iDirection = 15;
          }
          if (m_iFalloff < 0)
          {
            m_iFalloff = 0;
          }
          if (m_iFalloff > 100)
          {
            m_iFalloff = 100;
          }
          if (m_fFlatThreshold < 0.0f)
          {
            m_fFlatThreshold = 0.0f;
          }
          if (m_fFlatThreshold > 10.0f)
          {
            m_fFlatThreshold = 10.0f;
          }
          break;
      }
      if (m_eSmoothSize < Smooth.ESmoothSize.Size3x3)
      {
        m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
      }
      if (m_eSmoothSize > Smooth.ESmoothSize.Size21x21)
      {
        m_eSmoothSize = Smooth.ESmoothSize.Size21x21;
      }
      if (m_iSmoothStrength < 0)
      {
        m_iSmoothStrength = 0;
      }
      if (m_iSmoothStrength > 100)
      {
        m_iSmoothStrength = 100;
      }
      // These clamps depend on the enum order: file formats must lie between PNG_G8 and TSmap, and
      // alpha between Grayscale and RGB24.
      if (m_eFileFormat < FileFormats.Common.EMaskFormat.PNG_G8)
      {
        m_eFileFormat = FileFormats.Common.EMaskFormat.PNG_G8;
      }
      if (m_eFileFormat > FileFormats.Common.EMaskFormat.TSmap)
      {
        m_eFileFormat = FileFormats.Common.EMaskFormat.TSmap;
      }
      if (m_eFileAlpha < ColorComponents.EColorComponent.Grayscale)
      {
        m_eFileAlpha = ColorComponents.EColorComponent.Grayscale;
      }
      if (m_eFileAlpha > ColorComponents.EColorComponent.RGB24)
      {
        m_eFileAlpha = ColorComponents.EColorComponent.RGB24;
      }
    }
  }
}
