using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using QUAMERA.HMES.Devices.Generators;
using QUAMERA.HMES.DeviceExecute;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    class MirrorDevice : BModifierDevice, IModifierDevice
    {
        #region Member_Variables

        private const string FILE_BLOCK_NAME = "DevicesModifiersMirrorDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        private const long FILE_BLOCK_SIZE = 144;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 4;
        private const int FILE_BLOCK_PADDING = 12;

        private const int PROPERTIES_COUNT = 1;

        private Mirror.EMirrorDirection m_eMirrorDirection;

        private Mirror m_cMirror = new Mirror();

        #endregion


        #region Constructor_Destructor

        public MirrorDevice() : base()
        {
            m_eDeviceType = EDeviceType.ModifierMirror;
            m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceModifierMirror;

            m_eDeviceGroup = EDeviceGroup.Modifier;

            m_zDeviceTitle = Resources.zDevices_Modifiers_MirrorDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_MirrorDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_MirrorDevice_Title;

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_lMemoryUsed = 1;

            Default();
        }

        #endregion


        #region Properties

        public static string FileBlockName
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

        public Mirror.EMirrorDirection MirrorDirection
        {
            get { return m_eMirrorDirection; }
            set { m_eMirrorDirection = value; }
        }

        #endregion


        #region Methods

        
        // Set to default parameters
        public override void Default()
        {
            // Reset time keeping for execution speed

            m_swStopwatch.Reset();


            // Restore properties to default values

            m_eMirrorDirection = Mirror.EMirrorDirection.Top;
        }


        // Runtime user input
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Constrain values to the limits of the device

            ValidateProperties();


            // Do not edit when the datamap cannot be mirrored

            if (!m_cMirror.CanMirror(m_cDatamap))
            {
                return false;
            }


            // Tool tip for paste or powershell scripting uses the existing instead of no edit

            if (m_nDoSkipEdit)
            {
                return true;
            }


            // Present edit dialog

            using (xformModifierMirror dlg = new xformModifierMirror())
            {
                dlg.dlgMirrorDevice = this;
                return dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK ? true : false;
            }
        }

        
        // Perform the device action on the current datamap
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool nResult = m_cMirror.Execute(m_cDatamap, m_eMirrorDirection, cBackgroundWorker);

            m_swStopwatch.Stop();

            return nResult;
        }


        // Perform the device action on the specified datamap
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool nResult = m_cMirror.Execute(cDatamap, m_eMirrorDirection, cBackgroundWorker);

            m_swStopwatch.Stop();

            return nResult;
        }


        // Read from processfile containing default properties after a new is created...Requires property validation before returning
        public override void ReadBlock(BinaryReader binaryReader)
        {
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


            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            m_eMirrorDirection = (Mirror.EMirrorDirection)binaryReader.ReadInt32();

            binaryReader.ReadBytes(FILE_BLOCK_PADDING);


            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }


            ValidateProperties();
        }


        // Write the block to the given file stream
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write((int)m_eMirrorDirection);

            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }


        public void Copy(MirrorDevice cSource)
        {
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;

            m_eMirrorDirection = cSource.MirrorDirection;
        }

        
        public void SetProperties(Mirror.EMirrorDirection eMirrorDirection)
        {
            m_eMirrorDirection = eMirrorDirection;

            ValidateProperties();
        }


        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder zProperties = new StringBuilder();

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

                zProperties.Append(Enumx.ToIntToString(m_eMirrorDirection));

                return zProperties.ToString();
            }
            catch
            {
                return String.Empty;
            }
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int i = 0;

                Mirror.EMirrorDirection eMirrorDirection;


                string[] zTokens = zProperties.Split(',');

                if (zTokens.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }


                if (Enumx.ParseIntString(zTokens[i++], out TSworld.EBlockIdentifier eDeviceIdentifier))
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

                if (Enumx.ParseIntString(zTokens[i++], out EDeviceGroup eDeviceGroup))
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

                if (!String.Equals(zTokens[i++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                m_zDeviceName = Stringx.Left(zTokens[i++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zTokens[i++], DEVICE_COMMENT_LENGTH);

                if (Enumx.ParseIntString(zTokens[i++], out eMirrorDirection))
                {
                    m_eMirrorDirection = eMirrorDirection;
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
                Default();

                return false;
            }
        }

        
        protected override void ValidateProperties()
        {
            if ((int)m_eMirrorDirection < (int)Mirror.EMirrorDirection.Top)
            {
                m_eMirrorDirection = Mirror.EMirrorDirection.Top;
            }

            if ((int)m_eMirrorDirection > (int)Mirror.EMirrorDirection.Right)
            {
                m_eMirrorDirection = Mirror.EMirrorDirection.Right;
            }
        }

        #endregion
    }
}
