using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Generator.Shape;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;

namespace QUAMERA.HMES.Devices.Generators.Shape
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    //*******************************************************************
    //Class
    //*******************************************************************
    class SinewaveDevice : BGeneratorDevice, IGeneratorDevice
    {
        /// <summary>
        /// Checked on read. Changing the name or version causes saved blocks to be skipped.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesGeneratorsShapeSinewaveDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// The payload is 32 + 32 + 4 x 4 settings + 16 padding = 96 bytes, the same as the pulse
        /// device.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 160;
        /// <summary>
        /// Equals PROPERTIES_COUNT x 4 bytes for the four Int32 settings.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 16;
        /// <summary>
        /// Four bytes more than the pulse device's padding because there is one fewer setting. Any
        /// change here must keep the total block size at 160.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 16;
        /// <summary>
        /// The properties string has five header fields plus four values, so parsing expects
        /// PROPERTIES_COUNT * 2 + 1 = 9 fields.
        /// </summary>
        private const int PROPERTIES_COUNT = 4;

        private int m_iFrequency;
        private int m_iStart;
        private int m_iAmplitude;
        private int m_iOffset;

        private Sinewave m_cSinewave = new Sinewave();

        public SinewaveDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.GeneratorShapeSinewave;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorShapeSinewave;
            m_eDeviceGroup = EDeviceGroup.Generator;
            m_zDeviceTitle = Properties.Resources.zDevices_Generators_Shape_SinewaveDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Generators_Shape_SinewaveDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Generators_Shape_SinewaveDevice_Title;

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_nDoesSupportMultiThread = true;

            Default();
        }

        //***************************************************************
        //Properties
        //***************************************************************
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

        /// <summary>
        /// The setters do not clamp. Values stay as assigned until a method that calls
        /// ValidateProperties runs.
        /// </summary>
        public int Frequency
        {
            get { return m_iFrequency; }
            set { m_iFrequency = value; }
        }

        public int Start
        {
            get { return m_iStart; }
            set { m_iStart = value; }
        }

        public int Amplitude
        {
            get { return m_iAmplitude; }
            set { m_iAmplitude = value; }
        }

        public int Offset
        {
            get { return m_iOffset; }
            set { m_iOffset = value; }
        }

        //***************************************************************
        //Class
        //***************************************************************
        //Resets device to default properties
        public override void Default()
        {
            m_swStopwatch.Reset();

            // These defaults fall inside the ranges enforced by ValidateProperties. The defaults
            // of 500 use the wider 0..1000 scale that this device allows.
            m_iFrequency = 500;
            m_iStart = 0;
            m_iAmplitude = 500;
            m_iOffset = 500;
        }

        //Brings up a dialog window of the device to edit.
        //This may be empty if the is no dialog.
        //If the dialog is used it can provide an optional viewport control.
        //The user does not have to use the provided viewport control.
        //The returned boolean is used to set the Dirty flag.
        //Return true if the dialog changed anything.
        //Return true if m_nDoSkipEdit == true
        //Return false if the dialog did not change anything and the user pressed cancel.
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps before the skip check so that both paths see in-range values.
            ValidateProperties();

            if (m_nDoSkipEdit)
            {
                // Returns true without showing the dialog, so the dirty flag is still set.
                return true;
            }

            using (xformShapeSinewave dialogShapeSinewaveDevice = new xformShapeSinewave())
            {
                dialogShapeSinewaveDevice.dlgSinewaveDevice = this;
                dialogShapeSinewaveDevice.dlgEditorViewportControl = cViewportControl;
                if (dialogShapeSinewaveDevice.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        //Executes the device.
        //Creates the texture or terrain for the Device Execute Panel.
        //Returns true if the device executed and changed the internal data.
        //Returns false if nothing changed or an unrecoverable error occurred.
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Always returns true, regardless of what Sinewave.Execute did.
            m_cSinewave.Execute(m_cDatamap, m_iFrequency, m_iStart, m_iAmplitude, m_iOffset, cBackgroundWorker);

            m_swStopwatch.Stop();

            return true;
        }

        //Executes the device.
        //Same as above except uses an external texture.
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cSinewave.Execute(cDatamap, m_iFrequency, m_iStart, m_iAmplitude, m_iOffset, cBackgroundWorker);

            m_swStopwatch.Stop();

            return true;
        } //End Execute

        //Reads all the data needed by this Device from a TSworld file.
        //NOTE: To prevent deep copy errors, public members Texture and
        //Colorset must directly contain the source values, and not have
        //their values changed by this function while locked, and instead
        //must use temporary storage for read/write file operations.
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // If either check fails, the method returns before any field is read, leaving the
            // current settings unchanged.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            //ReadDataBlockFields
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iFrequency = binaryReader.ReadInt32();
            m_iStart = binaryReader.ReadInt32();
            m_iAmplitude = binaryReader.ReadInt32();
            m_iOffset = binaryReader.ReadInt32();
            // Skips the padding so the reader lands on the end fields.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Runs even when the end fields fail the check, so values read from the file are
            // always clamped.
            ValidateProperties();
        } //End ReadBlock

        //Writes all the data needed by this Device to a TSworld file.
        //NOTE: To prevent deep copy errors, public members Texture and
        //Colorset must directly contain the source values, and not have
        //their values changed by this function while locked, and instead
        //must use temporary storage for read/write file operations.
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Fixed 32-byte strings, matching the 32-character limit applied in
            // ParsePropertiesString.
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iFrequency);
            binaryWriter.Write(m_iStart);
            binaryWriter.Write(m_iAmplitude);
            binaryWriter.Write(m_iOffset);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        } //End WriteBlock

        //***************************************************************
        //Device methods
        //***************************************************************
        //Similar to cloning, copies properties from parameter Device
        public void Copy(SinewaveDevice cSource)
        {
            // Copies the datamap and colorset by assignment along with the four settings. No
            // validation is done here.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_iFrequency = cSource.Frequency;
            m_iStart = cSource.Start;
            m_iAmplitude = cSource.Amplitude;
            m_iOffset = cSource.Offset;
        }

        //Sets properties from parameters
        public void SetProperties(
            int iFrequency,
            int iStart,
            int iAmplitude,
            int iOffset)
        {
            m_iFrequency = iFrequency;
            m_iStart = iStart;
            m_iAmplitude = iAmplitude;
            m_iOffset = iOffset;
            // Validation runs after all four assignments, so the arguments may be out of range.
            ValidateProperties();
        }

        //***************************************************************
        //Device methods
        //***************************************************************
        //Creates a device specific string of what device was used to
        //create this terrain, ie the device name plus a list of all the
        //major textureure property settings.
        protected override string CreatePropertiesString()
        {
            try
            {
                //Build properties string            
                var sb = new StringBuilder();
                sb.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                sb.Append(",");
                sb.Append(Enumx.ToIntToString(m_eDeviceGroup));
                sb.Append(",");
                sb.Append(m_zDeviceTitle);
                sb.Append(",");
                sb.Append(m_zDeviceName?.Replace(',', ';'));
                sb.Append(",");
                // Commas in the name and comment are written as semicolons; they would change the
                // field count, so the parse would then fail.
                sb.Append(m_zDeviceComment?.Replace(',', ';'));
                sb.Append(",");
                sb.Append(m_iFrequency.ToString());
                sb.Append(",");
                sb.Append(m_iStart.ToString());
                sb.Append(",");
                sb.Append(m_iAmplitude.ToString());
                sb.Append(",");
                sb.Append(m_iOffset.ToString());
                return sb.ToString();
            }
            catch
            {
                // Any exception yields an empty string.
                return String.Empty;
            }
        }

        //Parses a texture device specific string of what device was used to
        //create this texture and sets the device properties.
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int i = 0;
                EBlockIdentifier eDeviceIdentifier;
                EDeviceGroup eDeviceGroup;
                int iValue;

                //parse properties string
                string zArray = zProperties;
                String[] zValues = zArray.Split(',');
                // For example, "id,group,title,name,comment,500,0,500,500" splits into 9 fields
                // and passes this check.
                if (zValues.Length != PROPERTIES_COUNT * 2 + 1)
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString<EBlockIdentifier>(zValues[i], out eDeviceIdentifier))
                {
                    i++;
                }
                else
                {
                    throw new FormatException();
                }

                if (Enumx.ParseIntString<EDeviceGroup>(zValues[i], out eDeviceGroup))
                {
                    i++;
                }
                else
                {
                    throw new FormatException();
                }

                // Must match this device's own title, so strings from other device types are
                // refused.
                if (String.Equals(m_zDeviceTitle, zValues[i]) == true)
                {
                    i++;
                }
                else
                {
                    throw new FormatException();
                }

                m_eDeviceIdentifier = eDeviceIdentifier;
                m_eDeviceGroup = eDeviceGroup;

                // Cut to 32 characters to fit the file block string field.
                m_zDeviceName = zValues[i].Length > DEVICE_NAME_LENGTH ? zValues[i].Substring(0, DEVICE_NAME_LENGTH) : zValues[i];
                i++;

                m_zDeviceComment = zValues[i].Length > DEVICE_COMMENT_LENGTH ? zValues[i].Substring(0, DEVICE_COMMENT_LENGTH) : zValues[i];
                i++;

                // Settings are assigned one by one. A later failure still ends in Default, which
                // resets all four.
                if (Int32.TryParse(zValues[i], out iValue) == true)
                {
                    m_iFrequency = iValue;
                    i++;
                }
                else
                {
                    throw new FormatException();
                }

                if (Int32.TryParse(zValues[i], out iValue) == true)
                {
                    m_iStart = iValue;
                    i++;
                }
                else
                {
                    throw new FormatException();
                }

                if (Int32.TryParse(zValues[i], out iValue) == true)
                {
                    m_iAmplitude = iValue;
                    i++;
                }
                else
                {
                    throw new FormatException();
                }

                if (Int32.TryParse(zValues[i], out iValue) == true)
                {
                    m_iOffset = iValue;
                    i++;
                }
                else
                {
                    throw new FormatException();
                }

                // Parsed values outside the allowed ranges are clamped. For example, a start of
                // 300 becomes 200.
                ValidateProperties();
                return true;
            }
            catch //Failure parsing device properties string
            {
                Default();
                return false;
            }
        }

        //Validates current properties. Fixes if invalid.
        protected override void ValidateProperties()
        {
            //m_iFrequency
            if (m_iFrequency < 0)
            {
                m_iFrequency = 0;
            }
            if (m_iFrequency > 1000)
            {
                m_iFrequency = 1000;
            }

            //m_iStart
            if (m_iStart < 0)
            {
                m_iStart = 0;
            }
            if (m_iStart > 200)
            {
                m_iStart = 200;
            }

            //m_iAmplitude
            if (m_iAmplitude < 0)
            {
                m_iAmplitude = 0;
            }
            if (m_iAmplitude > 1000)
            {
                m_iAmplitude = 1000;
            }

            //m_iOffset
            if (m_iOffset < 0)
            {
                m_iOffset = 0;
            }
            if (m_iOffset > 1000)
            {
                m_iOffset = 1000;
            }
        }
    }
}
