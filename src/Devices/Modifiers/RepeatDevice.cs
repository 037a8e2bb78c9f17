/*
 * Holds the settings for a modifier device that hands a datamap and two counts, X and Y, to a
 * Repeat instance, which does the work. The counts start at 1. ValidateProperties clamps them to
 * 1..99 after every binary load, string parse, SetProperties call and edit. They are stored in two
 * forms: a fixed-layout binary block that ReadBlock and WriteBlock handle field for field in the
 * same order, and a comma-separated properties string built by CreatePropertiesString and read
 * back by ParsePropertiesString. Both Execute overloads time the Repeat call with the inherited
 * stopwatch and return its result unchanged.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    class RepeatDevice : BModifierDevice, IModifierDevice
    {

        #region VARIABLES

        private const string FILE_BLOCK_NAME = "DevicesModifiersRepeatDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Expected block size. ReadBlock compares it through the common start fields and
        /// WriteBlock writes it there, so it must stay in step with the fields written between the
        /// start and end markers.
        /// </summary>
        private const Int64 FILE_BLOCK_SIZE = 144;

        private const Int64 FILE_BLOCK_PROPERTIES_LENGTH = 8;
        /// <summary>
        /// Eight bytes follow the two Int32 counts. ReadBlock skips them and WriteBlock emits them,
        /// so both sides keep the same layout.
        /// </summary>
        private const Int32 FILE_BLOCK_PADDING = 8;
        /// <summary>
        /// The properties string has five fixed fields (identifier, group, title, name and comment)
        /// followed by these two counts, so ParsePropertiesString expects exactly 7 parts.
        /// </summary>
        private const int PROPERTIES_COUNT = 2;



        /// <summary>
        /// The CountX and CountY setters store values as given. Clamping to 1..99 happens only when
        /// ValidateProperties runs.
        /// </summary>
        private int m_iCountX;
        private int m_iCountY;

        /// <summary>
        /// Both Execute overloads share this one instance and pass it the current counts on each
        /// call.
        /// </summary>
        private Repeat m_cRepeat = new Repeat();

        #endregion 
        #region PROPERTIES

        public static string FileBlockName
        {
            get
            {
                return FILE_BLOCK_NAME;
            }
        }

        public static Int64 FileBlockSize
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

        public int CountX
        {
            get
            {
                return m_iCountX;
            }
            set
            {
                m_iCountX = value;
            }
        }

        public int CountY
        {
            get
            {
                return m_iCountY;
            }
            set
            {
                m_iCountY = value;
            }
        }

        #endregion
        #region CONSTRUCTOR

        public RepeatDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.ModifierRepeat;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierRepeat;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_RepeatDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_RepeatDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_RepeatDevice_Title;

            // Block size the base class reports for this device. It is the same constant the read
            // and write paths check.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = false;
            m_lMemoryUsed = 1;
            m_nDoesSupportMultiThread = false;
            // Default sets both counts to 1, so a new device starts as a 1 by 1 setting.
            Default();
        }

        #endregion
        #region METHODS

        /// <summary>
        /// Default the device back to initialized state
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();

            m_iCountX = 1;
            m_iCountY = 1;
        }

        /// <summary>
        /// Edit the device properties using the user interface
        /// </summary>
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // Clamping before the skip check means callers that bypass the dialog still get counts
            // in range.
            ValidateProperties();
            if (m_nDoSkipEdit == true)
            {
                return true;
            }

            using (xformModifierRepeat dlgRepeatDevice = new xformModifierRepeat())
            {
                // The dialog receives a reference to this device itself, not a separate settings
                // object.
                dlgRepeatDevice.dlgRepeatDevice = this;
                if (dlgRepeatDevice.ShowDialog() == DialogResult.OK)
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
        /// Execution of the modifier
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Resetting before starting makes the elapsed time cover only this run, not earlier
            // ones.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            // Uses the device's own m_cDatamap, for example one set by Copy. The other overload
            // takes the datamap from the caller instead.
            bool nResult = m_cRepeat.Execute(m_cDatamap, m_iCountX, m_iCountY, cBackgroundWorker);
            m_swStopwatch.Stop();
            return nResult;
        }

        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            bool nResult = m_cRepeat.Execute(cDatamap, m_iCountX, m_iCountY, cBackgroundWorker);
            m_swStopwatch.Stop();
            return nResult;
        }

        /// <summary>
        /// Read the parameters of the device
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // If the start fields do not match FILE_BLOCK_SIZE, a debug entry is logged and no
            // fields are read, so the current settings stay.
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }
            // The order must match WriteBlock exactly: name, comment, CountX, CountY, padding,
            // then the end fields.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iCountX = binaryReader.ReadInt32();
            m_iCountY = binaryReader.ReadInt32();
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);
            // A bad end marker is only logged. The values already read are kept and then clamped.
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            // Stored values outside the range are corrected here, for example 0 becomes 1 and 150
            // becomes 99.
            ValidateProperties();
        }

        /// <summary>
        /// Write the parameters of the device
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // No validation happens here, so whatever counts are current are written. ReadBlock
            // clamps them on the way back in.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iCountX);
            binaryWriter.Write(m_iCountY);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        public void Copy(RepeatDevice cSource)
        {
            // Takes the source's colorset, datamap and counts. Name and comment keep their current
            // values, and the counts are not revalidated here.
            this.m_cColorset = cSource.Colorset;
            this.m_cDatamap = cSource.Datamap;
            this.m_iCountX = cSource.CountX;
            this.m_iCountY = cSource.CountY;
        }

        public void SetProperties(int iCountX, int iCountY)
        {
            m_iCountX = iCountX;
            m_iCountY = iCountY;
            // Out-of-range input is clamped, so SetProperties(0, 120) leaves the counts at 1 and
            // 99.
            ValidateProperties();
        }

        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder zSB = new StringBuilder();
                zSB.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                zSB.Append(",");
                zSB.Append(Enumx.ToIntToString(m_eDeviceGroup));
                zSB.Append(",");
                zSB.Append(m_zDeviceTitle);
                zSB.Append(",");
                // Commas in the name and comment become semicolons so that splitting on commas
                // still gives seven parts. The title is appended without this replacement.
                zSB.Append(m_zDeviceName?.Replace(',', ';'));
                zSB.Append(",");
                zSB.Append(m_zDeviceComment?.Replace(',', ';'));
                zSB.Append(",");
                // With counts 3 and 2, the string ends in ",3,2".
                zSB.Append(m_iCountX.ToString());
                zSB.Append(",");
                zSB.Append(m_iCountY.ToString());
                return zSB.ToString();
            }
            catch
            {
                // Do not need anything here
            }
            // Any exception while building ends here, and the caller gets an empty string.
            return string.Empty;
        }

        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int Index = 0;
                EBlockIdentifier eDeviceIdentifier;
                EDeviceGroup eDeviceGroup;
                int iParseInt = 0;
                // Name and comment were written with commas replaced, so a well-formed string
                // splits into exactly seven parts.
                string[] zParameters = zProperties.Split(',');
                // Make sure the number of parameters is right
                if (zParameters.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }
                // The identifier must parse and equal this device's own. A string written for
                // another device type is rejected.
                if (Enumx.ParseIntString(zParameters[Index++], out eDeviceIdentifier) == true)
                {
                    if (eDeviceIdentifier != m_eDeviceIdentifier)
                    {
                        throw (new FormatException());
                    }
                }
                else
                {
                    throw (new FormatException());
                }
                if (Enumx.ParseIntString(zParameters[Index++], out eDeviceGroup) == true)
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                    {
                        throw (new FormatException());
                    }
                }
                else
                {
                    throw (new FormatException());
                }
                // The title must match this device's title exactly, compared ordinally, or parsing
                // fails.
                if (string.Equals(zParameters[Index++], m_zDeviceTitle) == false)
                {
                    throw (new FormatException());
                }
                // Name and comment are cut to the same fixed lengths the binary block uses.
                m_zDeviceName = Stringx.Left(zParameters[Index++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zParameters[Index++], DEVICE_COMMENT_LENGTH);
                // Each count must be a plain integer. Range is not checked here but in
                // ValidateProperties, so "0" is accepted and later raised to 1.
                if (int.TryParse(zParameters[Index++], out iParseInt) == true)
                {
                    m_iCountX = iParseInt;
                }
                else
                {
                    throw (new FormatException());
                }
                if (int.TryParse(zParameters[Index++], out iParseInt) == true)
                {
                    m_iCountY = iParseInt;
                }
                else
                {
                    throw (new FormatException());
                }
                ValidateProperties();
                return true;
            }
            catch
            {
                // Do not need anything here
            }
            // On any failure, including a null input making Split throw, the counts and stopwatch
            // are reset and false is returned.
            Default();
            return false;
        }

        protected override void ValidateProperties()
        {
            // Each count is clamped on its own, for example -5 becomes 1 and 200 becomes 99, so
            // Repeat always receives counts between 1 and 99.
            if (m_iCountX < 1)
            {
                m_iCountX = 1;
            }
            if (m_iCountX > 99)
            {
                m_iCountX = 99;
            }
            if (m_iCountY < 1)
            {
                m_iCountY = 1;
            }
            if (m_iCountY > 99)
            {
                m_iCountY = 99;
            }
        }
        #endregion
    }
}
