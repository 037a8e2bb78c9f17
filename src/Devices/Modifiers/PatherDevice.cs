using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.EventLog;

using System.Reflection;

using QUAMERA.HMES.Editor.Viewport;
using System.ComponentModel;


namespace QUAMERA.HMES.Devices.Modifiers
{
   using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
   /// <summary>
   /// A Path DADM Device.
   /// </summary> 
   internal class PatherDevice : BModifierDevice
   {
      #region Members

      /// <summary>
      /// Name of the file block.
      /// </summary>
      private const string FILE_BLOCK_NAME = "DevicesModifiersPatherDevice";
      /// <summary>
      /// Version of the file block.
      /// </summary>
      private const uint FILE_BLOCK_VERSION = 16777216u;
      /// <summary>
      /// Size of the file block (in bytes).
      /// </summary>
      private const long FILE_BLOCK_SIZE = 160;
      /// <summary>
      /// Length of properties in file block (in bytes).
      /// </summary>
      private const long FILE_BLOCK_PROPERTIES_LENGTH = 20;
      /// <summary>
      /// Length of unused/lost space (in bytes).
      /// </summary>
      private const int FILE_BLOCK_PADDING = 12;
      /// <summary>
      /// Number of device properties.
      /// </summary>
      private const int PROPERTIES_COUNT = 5;      
      /// <summary>
      /// The offset from the top of the datamap (in meters).
      /// </summary>
      private int m_iTopOffset;
      /// <summary>
      /// The offset from the left of the datamap (in meters).
      /// </summary>
      private int m_iLeftOffset;
      /// <summary>
      /// Width of the raised or lowered path (in meters).
      /// </summary>
      private int m_iPathWidth;
      /// <summary>
      /// Length of the raised or lowered path (in meters).
      /// </summary>
      private int m_iPathLength;
      /// <summary>
      /// Pather type to execute.
      /// </summary>
      private Modifier.Pather.EPathType m_ePathType;
      /// <summary>
      /// The device used to path a datamap.
      /// </summary>
      private Modifier.Pather m_cPather = new Modifier.Pather();

      #endregion

      #region Constructor

      /// <summary>
      /// Instantiates a Path DADM device.
      /// </summary>
      public PatherDevice()
      {                  
         // Set device parameters         
         m_eDeviceType          = DeviceExecute.DeviceManager.EDeviceType.ModifierPather;
         m_eDeviceIdentifier    = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierPather;
         m_eDeviceGroup         = EDeviceGroup.Modifier;
         m_zDeviceTitle         = Properties.Resources.zDevices_Modifiers_PatherDevice_Title;
         m_zDeviceName          = Properties.Resources.zDevices_Modifiers_PatherDevice_Name;
         m_zDeviceComment       = Properties.Resources.zDevices_Modifiers_PatherDevice_Title;
         m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;         
         // This device supports the terrain stack mask, so the datamap it receives may be a mask
         // or a blend.
         m_nDoesSupportTerrainStackMask = true;  

         // Sets the starting values so that a new device already meets the ValidateProperties
         // limits.
         Default();
      }

      #endregion

      #region Properties

      /// <summary>
      /// Name of the file block.
      /// </summary>
      public static string FileBlockName 
      { 
         get { return FILE_BLOCK_NAME; }             
      }

      /// <summary>
      /// Size of the file block (in bytes).
      /// </summary>
      public static long FileBlockSize 
      {
         get { return FILE_BLOCK_SIZE; }
      }
      /// <summary>
      /// Version of the file block.
      /// </summary>
      public static uint FileBlockVersion 
      { 
         get { return FILE_BLOCK_VERSION; }             
      }

      /// <summary>
      /// The offset from the top of the datamap (in meters).
      /// </summary>
      public int TopOffset
      {
         get { return m_iTopOffset; }
         set { m_iTopOffset = value; }
      }
      /// <summary>
      /// The offset from the left of the datamap (in meters).
      /// </summary>
      public int LeftOffset
      {
         get { return m_iLeftOffset; }
         set { m_iLeftOffset = value; }
      }
      /// <summary>
      /// Width of the raised or lowered path (in meters).
      /// </summary>
      public int PathWidth
      {
         get { return m_iPathWidth; }
         set 
         { 
            m_iPathWidth = value;
         }
      }
      /// <summary>
      /// Length of the raised or lowered path (in meters).
      /// </summary>
      public int PathLength
      {
         get { return m_iPathLength; }
         set 
         { 
            m_iPathLength = value;
         }
      }
      /// <summary>
      /// Pather type to execute.
      /// </summary>
      public Modifier.Pather.EPathType PathType
      {
         get { return m_ePathType; }
         set { m_ePathType = value; }
      }

      #endregion

      #region BDevice Methods

      /// <summary>
      /// Defaults the device properties.
      /// </summary>      
      public override void Default()
      {
         // Default also clears the timing of the last run.
         m_swStopwatch.Reset();         

         m_iTopOffset  = 0;
         m_iLeftOffset = 0;
         // Width and length start at 1, the smallest value ValidateProperties allows.
         m_iPathWidth  = 1;
         m_iPathLength = 1;
         m_ePathType   = Modifier.Pather.EPathType.Average;
      }

      /// <summary>
      /// Edits a devices properties via its property user interface dialog.  
      /// </summary>
      /// <param name="cViewportControl">The editor form's viewport user control.</param>
      /// <returns>Returns True if successful.</returns>
      public override bool Edit(xUCViewportControl cViewportControl)
      {
         // The properties are clamped before the skip check, so they are in range even when the
         // dialog is not shown.
         ValidateProperties();
         
         // When editing is skipped, the call counts as a success without showing a dialog.
         if (m_nDoSkipEdit)         
            return true;

         using (xformModifierPather PatherForm = new xformModifierPather())
         {
            // The form gets this instance itself, not a copy, so any changes it makes apply
            // directly to the device.
            PatherForm.dlgPatherDevice = this;
            if (PatherForm.ShowDialog() == DialogResult.OK)
            {
               return true;
            }           

            return false;
         }         
      }

      /// <summary>
      /// Executes the function of a device
      /// using the current selected datamap 
      /// (mask or blend based on terrain stack settings)
      /// and a completed progress background worker.
      /// </summary>
      /// <param name="cBackgroundWorker">Completed progress  background worker.</param>
      /// <returns>Returns true if execution was performed.</returns>
      public override bool Execute(BackgroundWorker cBackgroundWorker)
      {
         // Reset before Start, so the elapsed time counts only this run.
         m_swStopwatch.Reset();
         m_swStopwatch.Start();

         // Execute device
         bool nPerform = m_cPather.Execute(m_cDatamap, m_iTopOffset, m_iLeftOffset,
                                           m_iPathWidth, m_iPathLength,
                                           m_ePathType, cBackgroundWorker);

         m_swStopwatch.Stop();
         return nPerform;
      }

      /// <summary>
      /// Overrides the function of a device
      /// using the overriding datamap
      /// and a completed progress background worker.
      /// </summary>
      /// <param name="cDatamap">A datamap override.</param>
      /// <param name="cBackgroundWorker">Completed progress  background worker.</param>
      /// <returns>Returns true if execution was performed.</returns>
      public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
      {
         m_swStopwatch.Reset();
         m_swStopwatch.Start();

         // Execute device
         bool nPerform = m_cPather.Execute(cDatamap, m_iTopOffset, m_iLeftOffset,
                                           m_iPathWidth, m_iPathLength, 
                                           m_ePathType, cBackgroundWorker);

         m_swStopwatch.Stop();
         return nPerform;
      }

      /// <summary>
      /// Reads a file block.
      /// </summary>
      /// <param name="binaryReader">Binary reader.</param>
      public override void ReadBlock(BinaryReader binaryReader)
      {
         // A size mismatch skips the block and leaves the current properties unchanged. The
         // reader's position after the skip depends on Common.
         if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
         {
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                          MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
            return;
         }

         if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
         {
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                          MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
            return;
         }

         m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
         m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
         // These five Int32 reads must keep the same order as the writes in WriteBlock. They take
         // FILE_BLOCK_PROPERTIES_LENGTH bytes, 5 * 4 = 20, and the padding read after them keeps
         // the block at FILE_BLOCK_SIZE.
         m_iTopOffset = binaryReader.ReadInt32();
         m_iLeftOffset = binaryReader.ReadInt32();
         m_iPathWidth = binaryReader.ReadInt32();
         m_iPathLength = binaryReader.ReadInt32();         
         // Any Int32 can be cast to the enum here. Values outside 0..2 are only brought back into
         // range by ValidateProperties below.
         m_ePathType = (Modifier.Pather.EPathType)binaryReader.ReadInt32();           
         // The padding is read and discarded so the reader stands at the end fields. Skipping it
         // would leave Common.ReadDataBlockEndFields reading padding bytes.
         binaryReader.ReadBytes(FILE_BLOCK_PADDING);
         // A bad end marker is only logged. The values already read are kept and still validated
         // below.
         if (!Common.ReadDataBlockEndFields(binaryReader))
         {
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                          MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
         }

         // File values are clamped after reading, so out-of-range offsets, sizes or type numbers
         // from a file never reach Execute unclamped.
         ValidateProperties();
      }

      /// <summary>
      /// Writes a file block.
      /// </summary>
      /// <param name="binaryWriter">Binary writer.</param>
      public override void WriteBlock(BinaryWriter binaryWriter)
      {
         Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
         Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

         FileIO.Binary.WriteString(binaryWriter,  m_zDeviceName, DEVICE_NAME_LENGTH);
         FileIO.Binary.WriteString(binaryWriter,  m_zDeviceComment, DEVICE_COMMENT_LENGTH);
         // The field order and the 4-byte int width must match ReadBlock. A new field must take
         // its bytes from FILE_BLOCK_PADDING so that FILE_BLOCK_SIZE stays 160, or the block
         // version must change.
         binaryWriter.Write(m_iTopOffset);
         binaryWriter.Write(m_iLeftOffset);
         binaryWriter.Write(m_iPathWidth);
         binaryWriter.Write(m_iPathLength);         
         binaryWriter.Write((int)m_ePathType);
         FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);         
         Common.WriteDataBlockEndFields(binaryWriter);
      }

      #endregion

      #region Methods

      /// <summary>
      /// Copy constructor.
      /// </summary>
      /// <param name="cSource">Source device.</param>
      public void Copy(PatherDevice cSource)
      {
         m_cColorset    = cSource.Colorset;
         // The colorset and datamap references are shared with the source, not duplicated. Name
         // and comment are not copied.
         m_cDatamap     = cSource.Datamap;

         m_iTopOffset   = cSource.TopOffset;
         m_iLeftOffset  = cSource.LeftOffset;
         m_iPathWidth   = cSource.PathWidth;
         m_iPathLength  = cSource.PathLength;
         m_ePathType    = cSource.PathType;
      }

      /// <summary>
      /// Sets the properties of the object.
      /// </summary>
      /// <param name="iTopOffset">Top offset in meters.</param>
      /// <param name="iLeftOffset">Left offset in meters.</param>
      /// <param name="iPathWidth">Path width in meters.</param>
      /// <param name="iPathLength">Path length in meters.</param>    
      /// <param name="ePathType">Path type.</param>
      public void SetProperties(int iTopOffset, int iLeftOffset,
                                int iPathWidth, int iPathLength,
                                Modifier.Pather.EPathType ePathType)
      {
         m_iTopOffset = iTopOffset;
         m_iLeftOffset = iLeftOffset;
         m_iPathWidth = iPathWidth;
         m_iPathLength = iPathLength;         
         m_ePathType = ePathType;

         // Values passed in are clamped at once, so callers can give raw input.
         ValidateProperties();
      }

      #endregion

      #region Protected / Private Methods

      /// <summary>
      /// Creates a comma delimited properties string from the current property settings.
      /// </summary>
      /// <returns>Comma delimited properties string.</returns>
      protected override string CreatePropertiesString()
      {
         try
         {
            StringBuilder zProperties = new StringBuilder();

#pragma warning disable CA1305 // Specify IFormatProvider
            zProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));         
            zProperties.Append(",");
            zProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
            zProperties.Append(",");
            zProperties.Append(m_zDeviceTitle);
            zProperties.Append(",");
            zProperties.Append(m_zDeviceName?.Replace(',', ';'));
            zProperties.Append(",");
            zProperties.Append(m_zDeviceComment?.Replace(',', ';'));
            zProperties.Append(",");
            // Convert.ToString uses the current culture here while int.TryParse reads it back the
            // same way, so both ends must run under the same culture.
            zProperties.Append(Convert.ToString(m_iTopOffset));
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_iLeftOffset));
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_iPathWidth));
            zProperties.Append(",");
            zProperties.Append(Convert.ToString(m_iPathLength));
            zProperties.Append(",");            
            zProperties.Append(Enumx.ToIntToString(m_ePathType));
#pragma warning restore CA1305

            return zProperties.ToString();
         }
         catch
         {
            return string.Empty;
         }
      }

      /// <summary>
      /// Parses properties string into the current property settings.
      /// </summary>
      /// <param name="zProperties">Comma delimited properties string.</param>
      /// <returns>Returns true if successful.</returns>
      protected override bool ParsePropertiesString(string zProperties)
      {
         try
         {
            int iIndex = 0;     

            // A null string throws inside the try block, which resets the device through Default
            // and returns false.
            string[] zPropertyArray = zProperties.Split(new char[] { ',' });
            // The text form holds ten fields: identifier, group, title, name and comment, then top
            // offset, left offset, width, length and type. PROPERTIES_COUNT*2 is 5*2 = 10, so
            // adding a field means changing this check as well as CreatePropertiesString.
            if (zPropertyArray.Length != PROPERTIES_COUNT*2)
            {
               throw new FormatException();
            }

            // Parse identifier
            if (Enumx.ParseIntString(zPropertyArray[iIndex++], out FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier))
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

            // Parse device group
            if (Enumx.ParseIntString(zPropertyArray[iIndex++], out EDeviceGroup eDeviceGroup))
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

            // Parse title
            if (!string.Equals(zPropertyArray[iIndex++], m_zDeviceTitle))
            {
               throw new FormatException();
            }

            // Parse name
            m_zDeviceName = Stringx.Left(zPropertyArray[iIndex++], DEVICE_NAME_LENGTH);

            // Parse comment
            m_zDeviceComment = Stringx.Left(zPropertyArray[iIndex++], DEVICE_COMMENT_LENGTH);

            // Parse top offset
            if (int.TryParse(zPropertyArray[iIndex++], out int iValue))
            {
               m_iTopOffset = iValue;
            }
            else
            {
               throw new FormatException();
            }

            // Parse left offset
            if (int.TryParse(zPropertyArray[iIndex++], out iValue))
            {
               m_iLeftOffset = iValue;
            }
            else
            {
               throw new FormatException();
            }

            // Parse path width
            if (int.TryParse(zPropertyArray[iIndex++], out iValue))
            {
               m_iPathWidth = iValue;
            }
            else
            {
               throw new FormatException();
            }

            // Parse path length
            if (int.TryParse(zPropertyArray[iIndex++], out iValue))
            {
               m_iPathLength = iValue;
            }
            else
            {
               throw new FormatException();
            } 
            
            // Parse path type
            if (Enumx.ParseIntString(zPropertyArray[iIndex++], out Modifier.Pather.EPathType ePathType)) {
               m_ePathType = ePathType;
            }
            else {
               throw new FormatException();
            }

            // Numbers from the string that parse correctly but lie out of range are clamped here,
            // not rejected.
            ValidateProperties();

            return true;
         }
         catch
         {
            // Default
            Default();

            return false;
         }
      }

      /// <summary>
      /// Validates properties to a proper range.
      /// </summary>
      protected override void ValidateProperties()
      {
         // Offsets are clamped to 0..1000000. For example, -5 becomes 0 and 2000000 becomes
         // 1000000.
         if (m_iTopOffset < 0)
         {
            m_iTopOffset = 0;
         }
         if (m_iTopOffset > 1000000)
         {
            m_iTopOffset = 1000000;
         }

         if (m_iLeftOffset < 0)
         {
            m_iLeftOffset = 0;
         }
         if (m_iLeftOffset > 1000000)
         {
            m_iLeftOffset = 1000000;
         }

         // Width and length are kept at 1 or more, so a path always covers at least one meter. 0
         // or a negative value becomes 1.
         if (m_iPathWidth < 1)         
            m_iPathWidth = 1;
         if (m_iPathWidth > 1000000)
            m_iPathWidth = 1000000;
         
         if (m_iPathLength < 1)
            m_iPathLength = 1;
         if (m_iPathLength > 1000000)
            m_iPathLength = 1000000;         

         // Types below 0 fall back to Average and types above 2 become Right. The check compares
         // the enum's integer value with a range of 0..2.
         if ((int)m_ePathType < 0)
         {
            m_ePathType = Modifier.Pather.EPathType.Average;
         }
         if ((int)m_ePathType > 2)
         {
            m_ePathType = Modifier.Pather.EPathType.Right;
         }
      }

      #endregion
   }
}
