/*
 * Wraps an AddNoise modifier as an editor device with two integer settings: a size kept in 1-10
 * and a strength kept in 1-100. Execute passes those settings, with either the device's own
 * datamap or a given one, to AddNoise.Execute and times the call with the shared stopwatch. The
 * settings travel three ways: through a dialog in Edit, through a fixed-size binary block that is
 * read and written in the same field order, and through a comma-separated properties string whose
 * field order CreatePropertiesString and ParsePropertiesString share. ValidateProperties clamps
 * both values after reading, parsing and SetProperties, and before editing, while the plain
 * property setters and Copy leave them unchecked.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.ComponentModel;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Editor.Viewport;
using System.Windows.Forms;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    internal class AddNoiseDevice : BModifierDevice
    {
        private const string FILE_BLOCK_NAME = "DevicesModifiersAddNoiseDevice";
        /// <summary>
        /// Read with the layout in the trailing comment, 0x01000000 is version 1.0.0.0. ReadBlock
        /// skips any block whose stored version differs.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000; // Major.Minor.Build.Revision (8bit each)
        /// <summary>
        /// Total block size, written by WriteDataBlockStartFields and checked by
        /// ReadDataBlockStartFields. It must change whenever fields are added to the block.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144;
        /// <summary>
        /// Used only by ParsePropertiesString, which requires one field fewer than this value, so
        /// adding a property means raising it too.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 8;
        /// <summary>
        /// Eight bytes written after the two integers and skipped on read, so both sides keep the
        /// same block layout.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 8;

        private const int PROPERTIES_COUNT = 2;   // Need to update CreatePropertiesString(), ParsePropertiesString(), and ValidateProperties() when adding properties
        private int m_iSize;                      // Valid value 1-10
        private int m_iStrength;                  // Valid value 1-100
        /// <summary>
        /// Created once in the constructor. Both Execute overloads delegate to this instance.
        /// </summary>
        private QUAMERA.HMES.Modifier.AddNoise m_cAddNoise;

        /// <summary>
        /// Constructor
        /// </summary>
        public AddNoiseDevice()
        {
            m_eDeviceType = DeviceManager.EDeviceType.ModifierAddNoise;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierAddNoise;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_AddNoiseDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_AddNoiseDevice_Name;
            // The comment starts out equal to the title resource, not the name resource.
            m_zDeviceComment = Resources.zDevices_Modifiers_AddNoiseDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;

            m_cAddNoise = new QUAMERA.HMES.Modifier.AddNoise();

            // Called last, so a new device starts with size 1 and strength 1.
            Default();
        }

        /// <summary>
        /// Constants
        /// </summary>
        public static string FileBlockName { get { return FILE_BLOCK_NAME; } }
        public static long FileBlockSize { get { return FILE_BLOCK_SIZE; } }
        public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }

        /// <summary>
        /// Properties
        /// </summary>
        public int Size
        {
            get { return m_iSize; }
            // No clamping here: an out-of-range value stays until ValidateProperties runs, and
            // Execute passes it on as it stands.
            set { m_iSize = value; }
        }
        public int Strength
        {
            get { return m_iStrength; }
            set { m_iStrength = value; }
        }

        /// <summary>
        /// Default()
        /// </summary>
        public override void Default()
        {
            // Also clears the elapsed time of any earlier run.
            m_swStopwatch.Reset();
            m_iSize = 1;
            m_iStrength = 1;
        }

        /// <summary>
        /// Edit()
        /// </summary>
        /// <param name="cViewportControl"></param>
        /// <returns></returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Runs before the skip check, so even a skipped edit leaves both values clamped.
            ValidateProperties();

            if (m_nDoSkipEdit == true)
            {
                return true;
            }

            using (xformModifierAddNoise dlgAddNoiseDevice = new xformModifierAddNoise())
            {
                // The dialog receives this device itself. Any result other than OK, such as Cancel
                // or closing the window, makes Edit return false.
                dlgAddNoiseDevice.dlgAddNoiseDevice = this;

                if (dlgAddNoiseDevice.ShowDialog() == DialogResult.OK)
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
        /// Execute()
        /// </summary>
        /// <param name="cBackgroundWorker"></param>
        /// <returns></returns>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            // Reset before Start, so the elapsed time covers only this run.
            m_swStopwatch.Start();

            // Uses the device's own m_cDatamap, unlike the overload below, which works on the
            // datamap it is given.
            bool nResult = m_cAddNoise.Execute(
              m_cDatamap, m_iSize,
              m_iStrength, cBackgroundWorker);

            m_swStopwatch.Stop();

            return nResult;
        }

        /// <summary>
        /// Execute()
        /// </summary>
        /// <param name="cDatamap"></param>
        /// <param name="cBackgroundWorker"></param>
        /// <returns></returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            bool nResult = m_cAddNoise.Execute(
              cDatamap, m_iSize,
              m_iStrength, cBackgroundWorker);

            m_swStopwatch.Stop();

            return nResult;
        }

        /// <summary>
        /// ReadBlock()
        /// </summary>
        /// <param name="binaryReader"></param>
        /// <exception cref="EndOfStreamException"></exception>
        /// <exception cref="IOException"></exception>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // A size mismatch returns before any field is read, so the current settings stay as
            // they were. The skip is only logged at debug level.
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

            // Fixed-length strings, so the block size does not depend on the text.
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            // The order here must match WriteBlock: name, comment, size, strength, then padding.
            m_iSize = binaryReader.ReadInt32();
            m_iStrength = binaryReader.ReadInt32();
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged. The values already read are kept and still clamped
            // below.
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps stored values, for example size 0 becomes 1 and strength 250 becomes 100.
            ValidateProperties();
        }

        /// <summary>
        /// WriteBlock()
        /// </summary>
        /// <param name="binaryWriter"></param>
        /// <exception cref="IOException"></exception>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            // Values are written as they stand, without calling ValidateProperties first.
            binaryWriter.Write(m_iSize);
            binaryWriter.Write(m_iStrength);
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Copy()
        /// </summary>
        /// <param name="cSource"></param>
        public void Copy(AddNoiseDevice cSource)
        {
            // Takes the source's Datamap and Colorset as well as both settings. Name and comment
            // are not copied, and the values are not clamped.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;

            m_iSize = cSource.Size;
            m_iStrength = cSource.Strength;
        }

        /// <summary>
        /// SetProperties()
        /// </summary>
        /// <param name="iSize">Valid value 1-10</param>
        /// <param name="iStrength">Valid value 1-100</param>
        public void SetProperties(int iSize, int iStrength)
        {
            m_iSize = iSize;
            m_iStrength = iStrength;
            // Clamps the arguments, for example (0, 250) becomes size 1 and strength 100.
            ValidateProperties();
        }

        /// <summary>
        /// CreatePropertiesString()
        /// </summary>
        /// <returns></returns>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder sbString = new StringBuilder();
                // The field order must match ParsePropertiesString. A comma in the name or comment
                // is written as a semicolon.
                sbString.Append(m_eDeviceIdentifier.ToIntToString());
                sbString.Append(",");
                sbString.Append(m_eDeviceGroup.ToIntToString());
                sbString.Append(",");
                sbString.Append(m_zDeviceTitle);
                sbString.Append(",");
                // A null name or comment adds nothing, which leaves an empty field between the
                // commas.
                sbString.Append(m_zDeviceName?.Replace(',', ';'));
                sbString.Append(",");
                sbString.Append(m_zDeviceComment?.Replace(',', ';'));
                sbString.Append(",");
                // With size 3 and strength 50 the string ends in ",3,50", giving seven fields in
                // all, which is the count the parser requires.
                sbString.Append(Convert.ToString(m_iSize));
                sbString.Append(",");
                sbString.Append(Convert.ToString(m_iStrength));
                return sbString.ToString();
            }
            catch
            {
                // Any exception while building yields an empty string instead of a partial one.
                return string.Empty;
            }
        }

        /// <summary>
        /// ParsePropertiesString()
        /// </summary>
        /// <param name="zProperties"></param>
        /// <returns></returns>
        protected override bool ParsePropertiesString(string zProperties)
        {
            int iIndex = 0;

            try
            {
                // Semicolons written in place of commas are not turned back into commas here. A
                // null input throws here and ends in the catch below.
                string[] azComponents = zProperties.Split(',');

                // With FILE_BLOCK_PROPERTIES_LENGTH at 8, exactly 7 fields are required.
                if (azComponents.Length != FILE_BLOCK_PROPERTIES_LENGTH - 1)
                {
                    throw new FormatException();
                }

                // The identifier must both parse and equal this device's own identifier. Every
                // FormatException lands in the catch, which returns false.
                if (azComponents[iIndex++].ParseIntString(out EBlockIdentifier blockIdentifier))
                {
                    if (blockIdentifier != m_eDeviceIdentifier)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                if (azComponents[iIndex++].ParseIntString(out EDeviceGroup deviceGroup))
                {
                    if (deviceGroup != m_eDeviceGroup)
                    {
                        throw new FormatException();
                    }
                }
                else
                {
                    throw new FormatException();
                }

                // Compares ordinally and is case-sensitive, so the title must match exactly.
                if (azComponents[iIndex++].Equals(m_zDeviceTitle) == false)
                {
                    throw new FormatException();
                }

                m_zDeviceName = azComponents[iIndex++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = azComponents[iIndex++].Left(DEVICE_COMMENT_LENGTH);

                // Text such as "abc" fails here. A number that parses but is out of range, such as
                // "500", is accepted and clamped at the ValidateProperties call below.
                if (Int32.TryParse(azComponents[iIndex++], out int iSize))
                {
                    m_iSize = iSize;
                }
                else
                {
                    throw new FormatException();
                }

                if (Int32.TryParse(azComponents[iIndex++], out int iStrength))
                {
                    m_iStrength = iStrength;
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
                // Default resets only the stopwatch, size and strength. A name and comment already
                // taken from the string before a later field failed keep their parsed values.
                Default();
                return false;
            }
        }

        /// <summary>
        /// ValidateProperties()
        /// </summary>
        protected override void ValidateProperties()
        {
            // Each bound is checked on its own, so a size of 15 becomes 10 and a strength of -3
            // becomes 1.
            if (m_iSize < 1)
            {
                m_iSize = 1;
            }

            if (m_iSize > 10)
            {
                m_iSize = 10;
            }

            if (m_iStrength < 1)
            {
                m_iStrength = 1;
            }

            if (m_iStrength > 100)
            {
                m_iStrength = 100;
            }
        }
    }
}
