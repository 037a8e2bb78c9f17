using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Smooth device class.
    /// </summary>
    class SmoothDevice
        :
        BModifierDevice,
        IModifierDevice,
        IDevice
    {
      /// <summary>
      /// Constants.
      /// </summary>
      private const string FILE_BLOCK_NAME = "DevicesModifiersSmoothDevice";
      private const uint FILE_BLOCK_VERSION = 0x01000000;
      private const System.Int64 FILE_BLOCK_SIZE = 160;
      /// <summary>
      /// This equals the five Int32 settings in the block: 5 × 4 = 20 bytes.
      /// </summary>
      private const System.Int64 FILE_BLOCK_PROPERTIES_LENGTH = 20;
      /// <summary>
      /// The 12 spare bytes are written as padding and skipped on read. They must match in
      /// ReadBlock and WriteBlock.
      /// </summary>
      private const Int32 FILE_BLOCK_PADDING = 12;
      /// <summary>
      /// This is the number of device-specific settings in the properties string.
      /// ParsePropertiesString adds the five common fields to it.
      /// </summary>
      private const Int32 PROPERTIES_COUNT = 6;

      // Default property values.
      private const Boolean BYPASS_DEFAULT = false;

      /// <summary>
      /// Class variables.
      /// </summary>
      private Smooth.ESmoothStyle m_eSmoothStyle;
      private Smooth.EEdgeStyle m_eEdgeStyle;
      private Smooth.ESmoothSize m_eSmoothSize;
      private Int32 m_iStrength;
      private Int32 m_iPasses;
      private Boolean m_nDoBypass;
      /// <summary>
      /// Operator variables.
      /// </summary>
      private Smooth m_cSmooth = new Smooth();

      #region Constructors

      /// <summary>
      /// Construct a device instance.
      /// </summary>
      public SmoothDevice()
      {
        // Set variables.
        m_eDeviceType = DeviceManager.EDeviceType.ModifierSmooth;
        m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierSmooth;
        m_eDeviceGroup = EDeviceGroup.Modifier;
        m_zDeviceTitle = Resources.zDevices_Modifiers_SmoothDevice_Title;
        m_zDeviceName = Resources.zDevices_Modifiers_SmoothDevice_Name;
        m_zDeviceComment = Resources.zDevices_Modifiers_SmoothDevice_Title;
        m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
        // Override base class variables.
        m_nDoesSupportTerrainStackMask = true;
        // This overrides the base class's memory figure for this device.
        m_lMemoryUsed = 1;
        m_nDoesSupportMultiThread = true;
        // Default is called last so that every setting starts in range before first use.
        Default();
      }

      #endregion

      #region Object management methods

      /// <summary>
      /// Method to get the file block name.
      /// </summary>
      /// <returns>File block name.</returns>
      public static String FileBlockName
      {
        get { return FILE_BLOCK_NAME; }
      }

      /// <summary>
      /// Method to get the file block size.
      /// </summary>
      /// <returns>File block size.</returns>
      public static Int64 FileBlockSize
      {
        get { return FILE_BLOCK_SIZE; }
      }

      /// <summary>
      /// Method to get the file block version.
      /// </summary>
      /// <returns>File block version.</returns>
      public static UInt32 FileBlockVersion
      {
        get { return FILE_BLOCK_VERSION; }
      }

      #endregion

      #region Property methods

      /// <summary>
      /// Gets and sets the smooth device style.
      /// </summary>
      public Smooth.ESmoothStyle SmoothStyle
      {
        get { return m_eSmoothStyle; }
        set { m_eSmoothStyle = value; }
      }

      /// <summary>
      /// Gets and sets the smooth device edge style.
      /// </summary>
      public Smooth.EEdgeStyle EdgeStyle
      {
        get { return m_eEdgeStyle; }
        set { m_eEdgeStyle = value; }
      }

      /// <summary>
      /// Gets and sets the smooth device size.
      /// </summary>
      public Smooth.ESmoothSize SmoothSize
      {
        get { return m_eSmoothSize; }
        set { m_eSmoothSize = value; }
      }

      /// <summary>
      /// Gets and sets the smooth device strength.
      /// </summary>
      public Int32 Strength
      {
        get { return m_iStrength; }
        set { m_iStrength = value; }
      }

      /// <summary>
      /// Gets and sets the smooth device passes.
      /// </summary>
      public Int32 Passes
      {
        get { return m_iPasses; }
        set { m_iPasses = value; }
      }

      /// <summary>
      /// Gets and sets the smooth device flag for bypassing the operator.
      /// </summary>
      public Boolean Bypass
      {
        get { return m_nDoBypass; }
        set { m_nDoBypass = value; }
      }

      #endregion

      #region Base device methods

      /// <summary>
      /// Method to place default values in the base device.
      /// </summary>
      public override void Default()
      {
        // Default also clears the timing from any earlier run.
        m_swStopwatch.Reset();
        m_eSmoothStyle = Smooth.ESmoothStyle.Average;
        m_eEdgeStyle = Smooth.EEdgeStyle.Extend;
        m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
        // Strength defaults to 0 and passes to 1, the lower limits allowed by ValidateProperties.
        m_iStrength = 0;
        m_iPasses = 1;
        m_nDoBypass = BYPASS_DEFAULT;
      }

      /// <summary>
      /// Method to edit a datamap by the smooth device.
      /// </summary>
      /// <param name="cViewportControl">Viewport control reference.</param>
      /// <returns>TRUE if successful, otherwise FALSE.</returns>
      public override Boolean Edit(Editor.Viewport.xUCViewportControl cViewportControl)
      {
        // Initialize variables.
        ValidateProperties();
        // Check if the device is to be edited.
        if (m_nDoSkipEdit == true)
          return true;
        // Create the dialog box.
        using (xformModifierSmooth dlgPropertiesPage = new xformModifierSmooth())
        {
          // Initialize dialog.
          dlgPropertiesPage.dlgSmoothDevice = this;
          dlgPropertiesPage.dlgEditorViewportControl = cViewportControl;
          // Show the dialog box.
          if (dlgPropertiesPage.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            return false;
        }
        return true;
      }

      /// <summary>
      /// Method to execute a datamap by the smooth device.
      /// </summary>
      /// <param name="cBackgroundWorker">Background worker.</param>
      /// <returns>TRUE if successful, otherwise FALSE.</returns>
      public override Boolean Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
      {
        // Initialize variables.
        m_swStopwatch.Reset();
        m_swStopwatch.Start();
        // Execute.
        Boolean nResult = m_cSmooth.Execute(m_cDatamap, m_eSmoothStyle, m_eEdgeStyle, m_eSmoothSize, m_iStrength, m_iPasses, cBackgroundWorker);
        // Cleanup.
        m_swStopwatch.Stop();
        // Return.
        return nResult;
      }

      /// <summary>
      /// Method to execute a datamap by the smooth device.
      /// </summary>
      /// <param name="cDatamap">Datamap.</param>
      /// <param name="cBackgroundWorker">Background worker.</param>
      /// <returns>TRUE if successful, otherwise FALSE.</returns>
      public override Boolean Execute(Datamap cDatamap, System.ComponentModel.BackgroundWorker cBackgroundWorker)
      {
        // Initialize variables.
        m_swStopwatch.Reset();
        m_swStopwatch.Start();
        // Execute.
        Boolean nResult = m_cSmooth.Execute(cDatamap, m_eSmoothStyle, m_eEdgeStyle, m_eSmoothSize, m_iStrength, m_iPasses, cBackgroundWorker);
        // Cleanup.
        m_swStopwatch.Stop();
        // Return.
        return nResult;
      }

      /// <summary>
      /// Method to read a file block from disk.
      /// </summary>
      /// <param name="binaryReader">Binary reader.</param>
      public override void ReadBlock(BinaryReader binaryReader)
      {
        // Check if the block should be skipped.
        if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) != true)
        {
          DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
          return;
        }
        // Read the block header.
        if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) != true)
        {
          DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
          return;
        }
        // Read the data.
        m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
        m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
        // These casts accept any Int32, including values outside the enums. ValidateProperties at
        // the end of this method clamps them.
        m_eSmoothStyle = (Smooth.ESmoothStyle)binaryReader.ReadInt32();
        m_eEdgeStyle = (Smooth.EEdgeStyle)binaryReader.ReadInt32();
        m_eSmoothSize = (Smooth.ESmoothSize)binaryReader.ReadInt32();
        m_iStrength = binaryReader.ReadInt32();
        m_iPasses = binaryReader.ReadInt32();
        // Read the spare bytes.
        binaryReader.ReadBytes(FILE_BLOCK_PADDING);
        // Read the block footer.
        if (Common.ReadDataBlockEndFields(binaryReader) != true)
        {
          DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
        }
        // Update properties.
        ValidateProperties();
      }

      /// <summary>
      /// Method to write a file block to disk.
      /// </summary>
      /// <param name="binaryWriter">Binary writer.</param>
      public override void WriteBlock(BinaryWriter binaryWriter)
      {
        // Write the block header.
        Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
        Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
        // Write the data.
        Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
        Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
        // Enums are written as Int32 values. Changing an enum's underlying numbers changes how
        // existing files load.
        binaryWriter.Write((Int32)m_eSmoothStyle);
        binaryWriter.Write((Int32)m_eEdgeStyle);
        binaryWriter.Write((Int32)m_eSmoothSize);
        binaryWriter.Write(m_iStrength);
        binaryWriter.Write(m_iPasses);
        // Write the spare bytes.
        Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
        // Write the block footer.
        Common.WriteDataBlockEndFields(binaryWriter);
      }

      #endregion
      
      #region Device methods

      /// <summary>
      /// Method to copy the smoothdevice parameters.
      /// </summary>
      /// <param name="cSource">Source device.</param>
      public void Copy(SmoothDevice cSource)
      {
        // Copy takes the source values as they are and does not call ValidateProperties.
        m_cColorset = cSource.Colorset;
        m_cDatamap = cSource.Datamap;
        m_eSmoothStyle = cSource.SmoothStyle;
        m_eEdgeStyle = cSource.EdgeStyle;
        m_eSmoothSize = cSource.SmoothSize;
        m_iStrength = cSource.Strength;
        m_iPasses = cSource.Passes;
        m_nDoBypass = cSource.Bypass;
      }

      /// <summary>
      /// Method to set the smooth device properties.
      /// </summary>
      /// <param name="eSmoothStyle">Smooth device style.</param>
      /// <param name="eEdgeStyle">Smooth device edge style.</param>
      /// <param name="eSmoothSize">Smooth device size.</param>
      /// <param name="iStrength">Smooth device strength.</param>
      /// <param name="iPasses">Smooth device passes.</param>
      /// <param name="nBypass">Smooth device flag for bypassing the operator.</param>
      public void SetProperties(Smooth.ESmoothStyle eSmoothStyle, Smooth.EEdgeStyle eEdgeStyle, Smooth.ESmoothSize eSmoothSize, Int32 iStrength, Int32 iPasses, Boolean nBypass)
      {
        m_eSmoothStyle = eSmoothStyle;
        m_eEdgeStyle = eEdgeStyle;
        m_eSmoothSize = eSmoothSize;
        m_iStrength = iStrength;
        m_iPasses = iPasses;
        m_nDoBypass = nBypass;
        // The caller's values are clamped into range after assignment rather than rejected.
        ValidateProperties();
      }

      #endregion

      #region Helper methods

      /// <summary>
      /// Create a properties string.
      /// </summary>
      /// <returns>Properties.</returns>
      protected override String CreatePropertiesString()
      {
        try
        {
          // Create string.
          StringBuilder sb = new StringBuilder();
          // The field order here must match the order ParsePropertiesString reads in.
          sb.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
          sb.Append(",");
          sb.Append(Enumx.ToIntToString(m_eDeviceGroup));
          sb.Append(",");
          sb.Append(m_zDeviceTitle);
          sb.Append(",");
          sb.Append(m_zDeviceName?.Replace(',', ';'));
          sb.Append(",");
          sb.Append(m_zDeviceComment?.Replace(',', ';'));
          sb.Append(",");
          sb.Append(Enumx.ToIntToString(m_eSmoothStyle));
          sb.Append(",");
          sb.Append(Enumx.ToIntToString(m_eEdgeStyle));
          sb.Append(",");
          sb.Append(Enumx.ToIntToString(m_eSmoothSize));
          sb.Append(",");
          sb.Append(Convert.ToString(m_iStrength));
          sb.Append(",");
          sb.Append(Convert.ToString(m_iPasses));
          sb.Append(",");
          // Convert.ToString gives "True" or "False", which Boolean.TryParse accepts on read.
          sb.Append(Convert.ToString(m_nDoBypass));
          // Return string.
          return (sb.ToString());
        }
        catch
        {
          // Exit gracefully.
          return "";
        }
      }

      /// <summary>
      /// Parses a properties string.
      /// </summary>
      /// <param name="zProperties">Device properties string.</param>
      /// <returns>TRUE if successful, otherwise FALSE.</returns>
      protected override Boolean ParsePropertiesString(String zProperties)
      {
        try
        {
          // Initialize variables.
          Int32 iIndex = 0;
          // Split properties.
          String[] zSplit = zProperties.Split(',');
          // The string holds PROPERTIES_COUNT device settings plus five leading fields
          // (identifier, group, title, name, comment), so exactly 11 comma-separated fields are
          // expected.
          if (zSplit.Length != PROPERTIES_COUNT + 5)
            throw new FormatException();
          // Parse parameters.
          if (Enumx.ParseIntString(zSplit[iIndex++], out EBlockIdentifier eDeviceIdentifier))
          {
            // A string from a different device type or group is rejected rather than applied to
            // this device.
            if (eDeviceIdentifier != m_eDeviceIdentifier)
              throw new FormatException();
          }
          else
            throw new FormatException();
          if (Enumx.ParseIntString(zSplit[iIndex++], out EDeviceGroup eDeviceGroup))
          {
            if (eDeviceGroup != m_eDeviceGroup)
              throw new FormatException();
          }
          else
            throw new FormatException();
          if (zSplit[iIndex++].Equals(m_zDeviceTitle) != true)
            throw new FormatException();
          // Name and comment are cut to 32 characters to match the fixed 32-byte string fields in
          // the file block.
          m_zDeviceName = Stringx.Left(zSplit[iIndex++], DEVICE_NAME_LENGTH);
          m_zDeviceComment = Stringx.Left(zSplit[iIndex++], DEVICE_COMMENT_LENGTH);
          if (Enumx.ParseIntString(zSplit[iIndex++], out Smooth.ESmoothStyle eSmoothStyle))
            m_eSmoothStyle = eSmoothStyle;
          else
            throw new FormatException();
          if (Enumx.ParseIntString(zSplit[iIndex++], out Smooth.EEdgeStyle eEdgeStyle))
            m_eEdgeStyle = eEdgeStyle;
          else
            throw new FormatException();
          if (Enumx.ParseIntString(zSplit[iIndex++], out Smooth.ESmoothSize eSmoothSize))
            m_eSmoothSize = eSmoothSize;
          else
            throw new FormatException();
          if (Int32.TryParse(zSplit[iIndex++], out Int32 iStrength))
            m_iStrength = iStrength;
          else
            throw new FormatException();
          if (Int32.TryParse(zSplit[iIndex++], out Int32 iPasses))
            m_iPasses = iPasses;
          else
            throw new FormatException();
          if (Boolean.TryParse(zSplit[iIndex++], out Boolean nBypass))
            m_nDoBypass = nBypass;
          else
            throw new FormatException();
          // Update properties.
          ValidateProperties();
        }
        catch
        {
          // Exit gracefully.
          Default();
          return false;
        }
        return true;
      }

      /// <summary>
      /// Validate the device properties.
      /// </summary>
      protected override void ValidateProperties()
      {
        // Initialize variables.
        if ((Int32)m_eSmoothStyle < (Int32)Smooth.ESmoothStyle.Average)
          m_eSmoothStyle = Smooth.ESmoothStyle.Average;
        if ((Int32)m_eSmoothStyle > (Int32)Smooth.ESmoothStyle.Radial)
          m_eSmoothStyle = Smooth.ESmoothStyle.Radial;
        if ((Int32)m_eEdgeStyle < (Int32)Smooth.EEdgeStyle.Extend)
          m_eEdgeStyle = Smooth.EEdgeStyle.Extend;
        if ((Int32)m_eEdgeStyle > (Int32)Smooth.EEdgeStyle.Wrap)
          m_eEdgeStyle = Smooth.EEdgeStyle.Wrap;
        if ((Int32)m_eSmoothSize < (Int32)Smooth.ESmoothSize.Size3x3)
          m_eSmoothSize = Smooth.ESmoothSize.Size3x3;
        if ((Int32)m_eSmoothSize > (Int32)Smooth.ESmoothSize.Size21x21)
          m_eSmoothSize = Smooth.ESmoothSize.Size21x21;
        // Strength is kept in 0..100. For example, 150 becomes 100 and -5 becomes 0.
        if (m_iStrength < 0)
          m_iStrength = 0;
        if (m_iStrength > 100)
          m_iStrength = 100;
        // Passes are kept in 1..10, so smoothing always runs at least once.
        if (m_iPasses < 1)
          m_iPasses = 1;
        if (m_iPasses > 10)
          m_iPasses = 10;
      }

      #endregion
    }
}
