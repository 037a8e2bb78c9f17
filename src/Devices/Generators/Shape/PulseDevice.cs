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
    class PulseDevice : BGeneratorDevice, IGeneratorDevice
    {
        /// <summary>
        /// The name and version are checked on read. Changing either makes files already written
        /// with this block get skipped on load.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesGeneratorsShapePulseDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// The payload is 32 name + 32 comment + 5 x 4 settings + 12 padding = 96 bytes. The
        /// sine-wave device also reaches 96 with its four settings, so both can share this block
        /// size.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 160;
        /// <summary>
        /// Equals PROPERTIES_COUNT x 4 bytes, the width of the five Int32 settings written to the
        /// block.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 20;
        /// <summary>
        /// Adding or removing a setting must take the same number of bytes out of or into this
        /// padding, so the block size stays at 160.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 12;
        /// <summary>
        /// The properties string has five header fields plus this many values, so
        /// ParsePropertiesString expects PROPERTIES_COUNT * 2 = 10 fields.
        /// </summary>
        private const int PROPERTIES_COUNT = 5;

        private int m_iFrequency;
        private int m_iStart;
        private int m_iDutyCycle;
        private int m_iAmplitude;
        private int m_iOffset;

        private Pulse m_cPulse = new Pulse();

        public PulseDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.GeneratorShapePulse;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceGeneratorShapePulse;
            m_eDeviceGroup = EDeviceGroup.Generator;
            m_zDeviceTitle = Properties.Resources.zDevices_Generators_Shape_PulseDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Generators_Shape_PulseDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Generators_Shape_PulseDevice_Title;

            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            m_nDoesSupportMultiThread = true;

            // The defaults set here all lie inside the ValidateProperties ranges, so a new device
            // starts out valid without clamping.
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
        /// The setters do no clamping. Values set through them stay out of range until
        /// SetProperties, Edit, ReadBlock or a parse runs ValidateProperties.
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

        public int DutyCycle
        {
            get { return m_iDutyCycle; }
            set { m_iDutyCycle = value; }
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

            m_iFrequency = 5;
            m_iStart = 0;
            m_iDutyCycle = 50;
            m_iAmplitude = 100;
            m_iOffset = 0;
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
            // Clamps first so that both the dialog and the skip path work on in-range values.
            ValidateProperties();

            if (m_nDoSkipEdit)
            {
                // Reports a change even with no dialog shown, so the caller still marks the
                // project dirty.
                return true;
            }

            using (xformShapePulse dialogShapePulseDevice = new xformShapePulse())
            {
                dialogShapePulseDevice.dlgPulseDevice = this;
                dialogShapePulseDevice.dlgEditorViewportControl = cViewportControl;
                if (dialogShapePulseDevice.ShowDialog() == DialogResult.OK)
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

            // Always returns true. Whether Pulse.Execute succeeded or was cancelled is not
            // reflected in the result.
            m_cPulse.Execute(m_cDatamap, m_iFrequency, m_iStart, m_iDutyCycle, m_iAmplitude, m_iOffset, cBackgroundWorker);

            m_swStopwatch.Stop();

            return true;
        }

        //Executes the device.
        //Same as above except uses an external texture.
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cPulse.Execute(cDatamap, m_iFrequency, m_iStart, m_iDutyCycle, m_iAmplitude, m_iOffset, cBackgroundWorker);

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
            // On either early return, nothing has been read into the fields, so the device keeps
            // the settings it had before.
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
            m_iDutyCycle = binaryReader.ReadInt32();
            m_iAmplitude = binaryReader.ReadInt32();
            m_iOffset = binaryReader.ReadInt32();
            // Reads past the padding so the reader lands on the block end fields.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Runs even when the end-field check fails. Values read from a damaged or edited file
            // are still brought into range.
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

            // Fixed 32-byte string fields. This matches the 32-character cut applied when parsing
            // the properties string.
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iFrequency);
            binaryWriter.Write(m_iStart);
            binaryWriter.Write(m_iDutyCycle);
            binaryWriter.Write(m_iAmplitude);
            binaryWriter.Write(m_iOffset);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        } //End WriteBlock

        //***************************************************************
        //Device methods
        //***************************************************************
        //Similar to cloning, copies properties from parameter Device
        public void Copy(PulseDevice cSource)
        {
            // Copies the datamap and colorset by assignment, then the five settings. It does not
            // run ValidateProperties, so out-of-range source values carry over as they are.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_iFrequency = cSource.Frequency;
            m_iStart = cSource.Start;
            m_iDutyCycle = cSource.DutyCycle;
            m_iAmplitude = cSource.Amplitude;
            m_iOffset = cSource.Offset;
        }

        //Sets properties from parameters
        public void SetProperties(
            int iFrequency,
            int iStart,
            int iDutyCycle,
            int iAmplitude,
            int iOffset)
        {
            m_iFrequency = iFrequency;
            m_iStart = iStart;
            m_iDutyCycle = iDutyCycle;
            m_iAmplitude = iAmplitude;
            m_iOffset = iOffset;
            // Clamps after all five fields are assigned, so callers may pass raw values.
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
                // Commas in the name and comment are written as semicolons; they would add fields,
                // so parsing this string would then fail the count check.
                sb.Append(m_zDeviceComment?.Replace(',', ';'));
                sb.Append(",");
                sb.Append(m_iFrequency.ToString());
                sb.Append(",");
                sb.Append(m_iStart.ToString());
                sb.Append(",");
                sb.Append(m_iDutyCycle.ToString());
                sb.Append(",");
                sb.Append(m_iAmplitude.ToString());
                sb.Append(",");
                sb.Append(m_iOffset.ToString());
                return sb.ToString();
            }
            catch
            {
                // Any exception produces an empty string rather than a partial record.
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
                // For example, "id,group,title,name,comment,5,0,50,100,0" splits into 10 fields
                // and passes this check.
                if (zValues.Length != PROPERTIES_COUNT * 2)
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

                // The title is not read back. It must equal this device's own resource title, so a
                // string made by another device type is rejected.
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

                // Longer values are cut to 32 characters, the width of the file block string
                // fields.
                m_zDeviceName = zValues[i].Length > DEVICE_NAME_LENGTH ? zValues[i].Substring(0, DEVICE_NAME_LENGTH) : zValues[i];
                i++;

                m_zDeviceComment = zValues[i].Length > DEVICE_COMMENT_LENGTH ? zValues[i].Substring(0, DEVICE_COMMENT_LENGTH) : zValues[i];
                i++;

                // Each value is assigned as it parses. If a later field fails, Default then resets
                // all five settings.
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
                    m_iDutyCycle = iValue;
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

                // Values that parse but are out of range are clamped, not rejected. For example, a
                // frequency of 500 becomes 100.
                ValidateProperties();
                return true;
            }
            catch //Failure parsing device properties string
            {
                // Resets the five settings. The identifier, group, name and comment may already
                // have been overwritten by the time the failure occurs.
                Default();
                return false;
            }
        }

        //Validates current properties. Fixes if invalid.
        protected override void ValidateProperties()
        {
            //m_iFrequency
            if (m_iFrequency < 1)
            {
                m_iFrequency = 1;
            }
            if (m_iFrequency > 100)
            {
                m_iFrequency = 100;
            }

            //m_iStart
            if (m_iStart < 0)
            {
                m_iStart = 0;
            }
            if (m_iStart > 1000)
            {
                m_iStart = 1000;
            }

            //m_iDutyCycle
            if (m_iDutyCycle < 0)
            {
                m_iDutyCycle = 0;
            }
            if (m_iDutyCycle > 100)
            {
                m_iDutyCycle = 100;
            }

            //m_iAmplitude
            if (m_iAmplitude < 0)
            {
                m_iAmplitude = 0;
            }
            if (m_iAmplitude > 100)
            {
                m_iAmplitude = 100;
            }

            //m_iOffset
            if (m_iOffset < 0)
            {
                m_iOffset = 0;
            }
            if (m_iOffset > 100)
            {
                m_iOffset = 100;
            }
        }
    }
}
