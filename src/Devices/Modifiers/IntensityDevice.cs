/*
 * Wraps an intensity modifier as an editor device that keeps a single integer intensity, clamped
 * to the range -100 to 500, and hands it with a datamap to an Intensity object when executed. The
 * value comes in through the dialog opened by Edit, through SetProperties, through a binary file
 * block (ReadBlock, mirrored by WriteBlock) or through a comma-separated properties string
 * (ParsePropertiesString, mirrored by CreatePropertiesString). ValidateProperties re-clamps the
 * value after each of these paths except the plain IntensityValue setter and Copy. Each Execute
 * call times its own run with the inherited stopwatch.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Numerics;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using Properties = QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    class IntensityDevice : BModifierDevice, IModifierDevice
    {
        private const string      FILE_BLOCK_NAME              = "DevicesModifiersIntensityDevice";
        /// <summary>
        /// Passed to both the read and the write of the name/version fields, so a block written
        /// under another version makes ReadBlock log and return before reading any device fields.
        /// </summary>
        private const uint        FILE_BLOCK_VERSION           = 0x01000000;
        /// <summary>
        /// Given to the start-field read and write; when the read check with this size fails,
        /// ReadBlock logs a block-size skip and keeps the current values.
        /// </summary>
        private const long        FILE_BLOCK_SIZE              = 144;
        private const long        FILE_BLOCK_PROPERTIES_LENGTH = 4;
        /// <summary>
        /// Reserved bytes written after the intensity and skipped on read; reader and writer must
        /// use the same count or every later field in the block shifts.
        /// </summary>
        private const int         FILE_BLOCK_PADDING           = 12;

        /// <summary>
        /// Added to the five fixed leading fields, so a valid properties string splits into exactly
        /// six comma-separated parts.
        /// </summary>
        private const int         PROPERTIES_COUNT             = 1;              // Number of device properties (properties preset)

        private int               m_iIntensityValue            = 0;              // Intensity (%)
        private Intensity         m_cIntensity                 = new Intensity(); // Intensity modifier

        /// <summary>
        /// Static accessors let the block name, size and version be read without an instance.
        /// </summary>
        public        static string FileBlockName               { get { return FILE_BLOCK_NAME; } }
        public        static long   FileBlockSize               { get { return FILE_BLOCK_SIZE; } }
        public        static uint   FileBlockVersion            { get { return FILE_BLOCK_VERSION; } }

        public IntensityDevice()
        {
            m_eDeviceType                      = DeviceManager.EDeviceType.ModifierIntensity;

            m_eDeviceIdentifier                = EBlockIdentifier.DeviceModifierIntensity;
            m_eDeviceGroup                     = EDeviceGroup.Modifier;
            m_zDeviceTitle                     = Properties.Resources.zDevices_Modifiers_IntensityDevice_Title;
            m_zDeviceName                      = Properties.Resources.zDevices_Modifiers_IntensityDevice_Name;
            // The comment starts out equal to the title resource, not a separate comment text.
            m_zDeviceComment                   = Properties.Resources.zDevices_Modifiers_IntensityDevice_Title;

            m_lFileBlockSizeInBytes            = FILE_BLOCK_SIZE;

            m_nDoesSupportTerrainStackMask     = true;
            m_nDoesSupportMultiThread          = true;

            // Runs last so the intensity starts at 0 and the stopwatch starts cleared.
            Default();
        }

        /// <summary>
        /// Unlike SetProperties, the setter stores the value as given with no clamping.
        /// </summary>
        public int IntensityValue
        {
            set { m_iIntensityValue = value; }
            get { return m_iIntensityValue;  }
        }

        public override void Default()
        {
            m_swStopwatch.Reset();

            m_iIntensityValue                  = 0;
        }

        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps before the dialog opens, so it starts from a value in range even when the
            // setter was given one outside it.
            ValidateProperties();
            
            // When this flag is set, Edit reports success at once and no dialog is shown.
            if (m_nDoSkipEdit)
            {
                return true;
            }

            using (xformModifierIntensity dlgIntensityDevice = new xformModifierIntensity())
            {
                // The dialog receives this instance; returning true on OK and false otherwise lets
                // the caller tell an accepted edit from a cancelled one.
                dlgIntensityDevice.dlgIntensityDevice = this;
                if (dlgIntensityDevice.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset then Start, so the elapsed time covers only this run and not earlier ones.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool nResult = m_cIntensity.Execute(m_cDatamap, m_iIntensityValue, cBackgroundWorker);

            m_swStopwatch.Stop();

            return nResult;
        }
        
        /// <summary>
        /// Same as the overload above, except that the datamap comes from the caller instead of the
        /// stored m_cDatamap.
        /// </summary>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool nResult = m_cIntensity.Execute(cDatamap, m_iIntensityValue, cBackgroundWorker);

            m_swStopwatch.Stop();

            return nResult;
        }

        public override void ReadBlock(BinaryReader binaryReader)
        {
            // The checks run in the order the fields sit in the stream; any failure returns early
            // and leaves name, comment and intensity unchanged.
            if (!Common.ReadDataBlockStartFields(
                binaryReader                          , 
                FILE_BLOCK_SIZE
            ))
            {
                DataLog.Write(
                    DataLog.EEventLevel.Debug         ,
                    DataLog.EEventID.Debug_FileBlock  ,
                    MethodBase.GetCurrentMethod()     ,
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize
                );
                return;
            }

            if (!Common.ReadDataBlockNameVersionFields(
                binaryReader                          ,
                FILE_BLOCK_NAME                       ,
                FILE_BLOCK_VERSION
            ))
            {
                DataLog.Write(
                    DataLog.EEventLevel.Debug         ,
                    DataLog.EEventID.Debug_FileBlock  ,
                    MethodBase.GetCurrentMethod()     ,
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion
                );
                return;
            }

            // Name, comment, intensity and padding are read in exactly the order WriteBlock writes
            // them.
            m_zDeviceName                             = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment                          = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            m_iIntensityValue                         = binaryReader.ReadInt32();

            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A failed end-field check is only logged; the values already read are kept and still
            // clamped below.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(
                    DataLog.EEventLevel.Debug         ,
                    DataLog.EEventID.Debug_FileBlock  ,
                    MethodBase.GetCurrentMethod()     ,
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError
                );
            }

            // Clamps a stored value, so a block holding 750 loads as 500.
            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(
                binaryWriter                          ,
                FILE_BLOCK_SIZE
            );

            Common.WriteDataBlockNameVersionFields(
                binaryWriter                          ,
                FILE_BLOCK_NAME                       ,
                FILE_BLOCK_VERSION
            );

            Binary.WriteString(binaryWriter, m_zDeviceName   , DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_iIntensityValue);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Copies the colorset and datamap members and the intensity; name and comment stay
        /// unchanged, and no clamping is applied.
        /// </summary>
        public void Copy(IntensityDevice cSource)
        {
            m_cColorset                        = cSource.Colorset;
            m_cDatamap                         = cSource.Datamap;

            m_iIntensityValue                  = cSource.IntensityValue;
        }

        /// <summary>
        /// Stores and then clamps, so passing -250 leaves -100.
        /// </summary>
        public void SetProperties(int iIntensityValue)
        {
            m_iIntensityValue                  = iIntensityValue;
            
            ValidateProperties();
        }

        /// <summary>
        /// Builds six fields in the order ParsePropertiesString expects: identifier, group, title,
        /// name, comment, intensity.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                // Version 1.0.0.0
                StringBuilder cPropertiesString = new StringBuilder();

                cPropertiesString.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cPropertiesString.Append(",");
                cPropertiesString.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cPropertiesString.Append(",");
                cPropertiesString.Append(m_zDeviceTitle);
                cPropertiesString.Append(",");
                // Commas in name and comment become semicolons so they cannot add fields to the
                // split; the title is appended without this replacement.
                cPropertiesString.Append(m_zDeviceName?.Replace(',', ';'));
                cPropertiesString.Append(",");
                cPropertiesString.Append(m_zDeviceComment?.Replace(',', ';'));
                cPropertiesString.Append(",");
                cPropertiesString.Append(Convert.ToString(m_iIntensityValue));

                return cPropertiesString.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int                                    iIndex             = 0;

                TSworld.EBlockIdentifier               nDeviceIdentifier;
                EDeviceGroup                           nDeviceGroup;
                int                                    nIntensityValue;

                // A null input throws here and ends in the catch, so the method returns false.
                string[]                               zProps             = zProperties.Split(',');

                // Version 1.0.0.0
                if (zProps.Length != (5 + PROPERTIES_COUNT))
                {
                    throw new FormatException();
                }

                // Identifier, group and title must all match this device; a string made by a
                // different device type is rejected.
                if (Enumx.ParseIntString(zProps[iIndex++], out nDeviceIdentifier))
                {
                    if (nDeviceIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }
                        
                if (Enumx.ParseIntString(zProps[iIndex++], out nDeviceGroup))
                {
                    if (nDeviceGroup != m_eDeviceGroup)
                    {
                        throw new FormatException();
                    }
                }
                else               
                {
                    throw new FormatException();
                }

                if (!zProps[iIndex++].Equals(m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                // Name and comment are taken from their fields through Stringx.Left with the same
                // length limits that the binary block uses.
                m_zDeviceName                      = Stringx.Left(zProps[iIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment                   = Stringx.Left(zProps[iIndex++], DEVICE_COMMENT_LENGTH);
        
                // A non-numeric intensity field rejects the whole string; a numeric one outside
                // the range is clamped afterwards, so 600 is stored as 500.
                if (Int32.TryParse(zProps[iIndex++], out nIntensityValue))
                {
                    m_iIntensityValue              = nIntensityValue;
                }
                else
                {
                    throw new FormatException();
                }
                    
                ValidateProperties();
            
                return true;
            }
            catch
            {
                // Default resets only the intensity and the stopwatch, so a name or comment that
                // was already assigned before a later field failed stays in place.
                Default();

                return false;
            }
        }

        /// <summary>
        /// Clamps the intensity to the range -100 to 500; values inside the range, 0 included, are
        /// left as they are.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_iIntensityValue < -100)
            {
                m_iIntensityValue                  = -100;
            }
            if (m_iIntensityValue > 500)
            {
                m_iIntensityValue                  = 500;
            }
        }
    }
}
