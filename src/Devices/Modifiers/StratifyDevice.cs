/*
 * Defines a stratification modifier device: five integer settings are kept here, clamped to fixed
 * ranges, and handed to a Stratify instance that processes a datamap. The constructor sets the
 * device identity and then calls Default. Edit, ReadBlock, SetProperties and ParsePropertiesString
 * all end by clamping through ValidateProperties. The settings persist in two ways: a fixed-size
 * binary block (WriteBlock and ReadBlock must keep the same field order) and a comma-separated
 * text form (CreatePropertiesString and ParsePropertiesString must keep the same token order).
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Modifiers
{
    //-------------------------------------------------------------------------
    /// <summary>
    /// Stratification Modifier.
    /// </summary>
    internal class StratifyDevice : BModifierDevice
    {
        /// <summary>
        /// Written into the block header and compared on load, so renaming it makes ReadBlock log
        /// and skip blocks already saved under the old name.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersStratifyDevice";
        /// <summary>
        /// Compared together with the name in ReadBlock; if that check fails, the block is skipped
        /// and the settings stay as they were.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;

        /// <summary>
        /// Written by WriteBlock and checked first by ReadBlock, so it must equal the bytes
        /// WriteBlock actually emits, or saved blocks will be logged and skipped.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 160;

        /// <summary>
        /// Twenty bytes, matching the five Int32 settings at four bytes each.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 20;
        /// <summary>
        /// Zero-filled trailer bytes that WriteBlock emits after the settings and ReadBlock reads
        /// and discards, leaving room for later fields without changing the block size.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 12;

        /// <summary>
        /// Number of settings, which is also the number of header tokens, so ParsePropertiesString
        /// requires exactly twice this many tokens.
        /// </summary>
        private const int PROPERTIES_COUNT = 5;

        /// <summary>
        /// Clamped by ValidateProperties to 50..1000; the other settings have their own ranges
        /// there.
        /// </summary>
        private int m_iStratusCount;
        private int m_iStratusDepth;
        private int m_iStratusDistance;
        private int m_iRandomSeed;
        private int m_iSmoothing;

        /// <summary>
        /// The worker that does the actual stratification; both Execute overloads call this one
        /// instance with the current settings.
        /// </summary>
        private Stratify m_cStratify = new Stratify();

        //-------------------------------------------------------------------------
        public StratifyDevice()
            : base()
        {
            // The identifier, group and title set here are also checked by ParsePropertiesString,
            // so a properties string from another device type is rejected.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierStratify;
            m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceModifierStratify;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = Resources.zDevices_Modifiers_StratifyDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_StratifyDevice_Name;
            // The comment starts out as the title resource, not a separate comment text.
            m_zDeviceComment = Resources.zDevices_Modifiers_StratifyDevice_Title;

            // Tells the base class the block size this device writes, matching what WriteBlock
            // emits.
            m_lFileBlockSizeInBytes = StratifyDevice.FILE_BLOCK_SIZE;

            m_nDoesSupportTerrainStackMask = true;

            // Runs after the identity fields are set; it only touches the stopwatch and the five
            // settings.
            Default();
        }

        //-------------------------------------------------------------------------
        public static string FileBlockName
        {
            get { return StratifyDevice.FILE_BLOCK_NAME; }
        }

        //-------------------------------------------------------------------------
        public static long FileBlockSize
        {
            get { return StratifyDevice.FILE_BLOCK_SIZE; }
        }

        //-------------------------------------------------------------------------
        public static UInt32 FileBlockVersion
        {
            get { return StratifyDevice.FILE_BLOCK_VERSION; }
        }

        //-------------------------------------------------------------------------
        public Int32 StratusCount
        {
            get { return m_iStratusCount; }
            set { m_iStratusCount = value; }
        }

        //-------------------------------------------------------------------------
        public Int32 StratusDepth
        {
            get { return m_iStratusDepth; }
            set { m_iStratusDepth = value; }
        }

        //-------------------------------------------------------------------------
        public Int32 StratusDistance
        {
            get { return m_iStratusDistance; }
            set { m_iStratusDistance = value; }
        }

        //-------------------------------------------------------------------------
        public Int32 RandomSeed
        {
            get { return m_iRandomSeed; }
            set { m_iRandomSeed = value; }
        }

        //-------------------------------------------------------------------------
        public Int32 Smoothing
        {
            get { return m_iSmoothing; }
            set { m_iSmoothing = value; }
        }

        //-------------------------------------------------------------------------
        public override void Default()
        {
            // Resetting here clears any elapsed time left from an earlier Execute whenever the
            // settings are reset.
            m_swStopwatch.Reset();
            // Every default already lies inside the ValidateProperties ranges, so a freshly built
            // device needs no clamping.
            m_iStratusCount = 300;
            m_iStratusDepth = 2;
            m_iStratusDistance = 10;
            m_iRandomSeed = 1;
            m_iSmoothing = 30;
        }

        //-------------------------------------------------------------------------
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // Clamping first means the dialog, or the skip path, always sees settings that are
            // within range.
            ValidateProperties();

            // When editing is skipped, the caller gets success with the settings only clamped.
            if (m_nDoSkipEdit)
            {
                return true;
            }

            // The dialog is given this device and edits its settings directly; only an OK result
            // counts as success, and the using block disposes the form either way.
            using (xformModifierStratify dlg = new xformModifierStratify())
            {
                dlg.dlgStratifyDevice = this;
                dlg.dlgEditorViewportControl = cViewportControl;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        //-------------------------------------------------------------------------
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start, so the stopwatch times only this run instead of adding to
            // earlier ones.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            // Works on the device's own m_cDatamap and reports true whatever the Stratify call
            // does.
            m_cStratify.Execute(m_cDatamap, m_iStratusCount, m_iStratusDepth, m_iStratusDistance, m_iRandomSeed, m_iSmoothing, cBackgroundWorker);
            m_swStopwatch.Stop();
            return true;
        }

        //-------------------------------------------------------------------------
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            // Same as the other overload, but it processes the caller's datamap instead of
            // m_cDatamap.
            m_cStratify.Execute(cDatamap,
                                m_iStratusCount, m_iStratusDepth, m_iStratusDistance, m_iRandomSeed, m_iSmoothing, cBackgroundWorker);
            m_swStopwatch.Stop();
            return true;
        }

        //-------------------------------------------------------------------------
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Verify block identifier and block length.
            if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, StratifyDevice.FILE_BLOCK_SIZE))
            {
                // On a size mismatch nothing is read, so all settings, name and comment keep their
                // previous values and are not re-clamped.
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // Verify FileBlock name and version.
            if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, StratifyDevice.FILE_BLOCK_NAME, StratifyDevice.FILE_BLOCK_VERSION))
            {
                // A name or version mismatch also leaves every field unchanged.
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Read and verify data.
            m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // Read order must match the write order in WriteBlock: count, depth, distance, seed,
            // smoothing.
            m_iStratusCount = binaryReader.ReadInt32();
            m_iStratusDepth = binaryReader.ReadInt32();
            m_iStratusDistance = binaryReader.ReadInt32();
            m_iRandomSeed = binaryReader.ReadInt32();
            m_iSmoothing = binaryReader.ReadInt32();

            // Block-specific optional trailer data inserted here when necessary.
            binaryReader.ReadBytes(StratifyDevice.FILE_BLOCK_PADDING);

            // Verify block end fields.
            if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
                // A bad end marker is only logged; the values already read stay in place and are
                // still clamped below.
                DataLog.Write(DataLog.EEventLevel.Debug,
                              DataLog.EEventID.Debug_FileBlock,
                              MethodBase.GetCurrentMethod(),
                              Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Values loaded from a file may be out of range, e.g. a stored count of 20 becomes 50.
            ValidateProperties();
        }

        //-------------------------------------------------------------------------
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Write block identifier, name, size, version.
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, StratifyDevice.FILE_BLOCK_SIZE);
            // The name and version written here are what ReadBlock compares against
            // FILE_BLOCK_NAME and FILE_BLOCK_VERSION.
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, StratifyDevice.FILE_BLOCK_NAME, StratifyDevice.FILE_BLOCK_VERSION);

            // Write data.
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // Field order here defines the block layout and must stay in step with ReadBlock.
            binaryWriter.Write(m_iStratusCount);
            binaryWriter.Write(m_iStratusDepth);
            binaryWriter.Write(m_iStratusDistance);
            binaryWriter.Write(m_iRandomSeed);
            binaryWriter.Write(m_iSmoothing);

            // Write trailer.
            FileIO.Binary.WritePadding(binaryWriter, StratifyDevice.FILE_BLOCK_PADDING);

            // Closes the block with the end fields that ReadBlock verifies after skipping the
            // padding.
            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        //-------------------------------------------------------------------------
        public void Copy(StratifyDevice cSource)
        {
            // Takes the source's datamap and colorset plus its five settings; name, comment and
            // identity are not copied, and nothing is clamped.
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
            m_iStratusCount = cSource.StratusCount;
            m_iStratusDepth = cSource.StratusDepth;
            m_iStratusDistance = cSource.StratusDistance;
            m_iRandomSeed = cSource.RandomSeed;
            m_iSmoothing = cSource.Smoothing;
        }

        //-------------------------------------------------------------------------
        public void SetProperties(Int32 iStratusCount,
                                  Int32 iStratusDepth,
                                  Int32 iStratusDistance,
                                  Int32 iRandomSeed,
                                  Int32 iSmoothing)
        {
            // Values are stored as given and then clamped, e.g. a distance of 0 becomes 1.
            m_iStratusCount = iStratusCount;
            m_iStratusDepth = iStratusDepth;
            m_iStratusDistance = iStratusDistance;
            m_iRandomSeed = iRandomSeed;
            m_iSmoothing = iSmoothing;

            ValidateProperties();
        }

        //-------------------------------------------------------------------------
        protected override string CreatePropertiesString()
        {
            // Produces ten tokens in the order ParsePropertiesString expects; with default
            // settings the string ends in ",300,2,10,1,30".
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(Enumx.ToIntToString(m_eDeviceIdentifier)); sb.Append(",");
                sb.Append(Enumx.ToIntToString(m_eDeviceGroup)); sb.Append(",");
                sb.Append(m_zDeviceTitle); sb.Append(",");
                // Commas in the name and comment become semicolons so the token count stays at
                // ten; the title is appended unchanged.
                sb.Append(m_zDeviceName?.Replace(',', ';')); sb.Append(",");
                sb.Append(m_zDeviceComment?.Replace(',', ';')); sb.Append(",");

                sb.Append(Convert.ToString(m_iStratusCount)); sb.Append(",");
                sb.Append(Convert.ToString(m_iStratusDepth)); sb.Append(",");
                sb.Append(Convert.ToString(m_iStratusDistance)); sb.Append(",");
                sb.Append(Convert.ToString(m_iRandomSeed)); sb.Append(",");
                sb.Append(Convert.ToString(m_iSmoothing));

                return sb.ToString();
            }
            catch
            {
                // Any exception while building yields an empty string, which ParsePropertiesString
                // would reject because it has the wrong token count.
                return string.Empty;
            }
        }

        //-------------------------------------------------------------------------
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                // Index into the token array, advanced once per field in the fixed order.
                int i = 0;
                TSworld.EBlockIdentifier eDeviceIdentifier;
                BDevice.EDeviceGroup eDeviceGroup;
                int iTemp;

                // A comma in the name or comment changes the token count, so such text is rejected
                // by the count check below.
                var zTokenArray = zProperties.Split(',');

                // The text holds five header tokens (identifier, group, title, name, comment) and
                // five settings, so exactly 10 comma-separated tokens are required.
                if (zTokenArray.Length != (PROPERTIES_COUNT * 2))
                {
                    throw new FormatException(); // Number of properties.
                }

                // The identifier must both parse and equal this device's own, so text produced by
                // another device type fails here.
                if (Enumx.ParseIntString(zTokenArray[i++], out eDeviceIdentifier))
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

                if (Enumx.ParseIntString(zTokenArray[i++], out eDeviceGroup))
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

                // string.Equals compares ordinally, so the title must match exactly, including
                // case.
                if (!string.Equals(zTokenArray[i++], m_zDeviceTitle)) { throw new FormatException(); }

                // Passed through Left with the same lengths the binary block uses for these two
                // strings.
                m_zDeviceName = zTokenArray[i++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = zTokenArray[i++].Left(DEVICE_COMMENT_LENGTH);

                // A token such as "3.5", an empty token or one beyond Int32 range fails TryParse
                // and aborts the whole parse.
                if (int.TryParse(zTokenArray[i++], out iTemp))
                {
                    m_iStratusCount = iTemp;
                }
                else
                {
                    throw new FormatException();
                }

                if (int.TryParse(zTokenArray[i++], out iTemp))
                {
                    m_iStratusDepth = iTemp;
                }
                else
                {
                    throw new FormatException();
                }

                if (int.TryParse(zTokenArray[i++], out iTemp))
                {
                    m_iStratusDistance = iTemp;
                }
                else
                {
                    throw new FormatException();
                }

                if (int.TryParse(zTokenArray[i++], out iTemp))
                {
                    m_iRandomSeed = iTemp;
                }
                else
                {
                    throw new FormatException();
                }

                if (int.TryParse(zTokenArray[i++], out iTemp))
                {
                    m_iSmoothing = iTemp;
                }
                else
                {
                    throw new FormatException();
                }

                // Parsed values are clamped before success is reported, e.g. a count of 5000
                // becomes 1000.
                ValidateProperties();
                return true;
            }
            catch
            {
                // On any failure the five settings return to their defaults, but a name and
                // comment already assigned from the tokens remain.
                Default();
                return false;
            }
        }

        //-------------------------------------------------------------------------
        protected override void ValidateProperties()
        {
            // Ranges enforced: count 50..1000, depth 0..10, distance 1..20, seed at least 0,
            // smoothing 0..100.
            if (m_iStratusCount < 50)
            {
                m_iStratusCount = 50;
            }

            if (m_iStratusCount > 1000)
            {
                m_iStratusCount = 1000;
            }

            // A depth of 0 is allowed, unlike distance, whose lower bound is 1.
            if (m_iStratusDepth < 0)
            {
                m_iStratusDepth = 0;
            }

            if (m_iStratusDepth > 10)
            {
                m_iStratusDepth = 10;
            }

            if (m_iStratusDistance < 1)
            {
                m_iStratusDistance = 1;
            }

            if (m_iStratusDistance > 20)
            {
                m_iStratusDistance = 20;
            }

            // Negative seeds become 0, so a seed read from a file or text is never negative.
            if (m_iRandomSeed < 0)
            {
                m_iRandomSeed = 0;
            }

            if (m_iRandomSeed > Int32.MaxValue)
            {
                m_iRandomSeed = Int32.MaxValue;
            }

            // Smoothing is held between 0 and 100, e.g. 150 becomes 100 and -3 becomes 0.
            if (m_iSmoothing < 0)
            {
                m_iSmoothing = 0;
            }

            if (m_iSmoothing > 100)
            {
                m_iSmoothing = 100;
            }
        }
    }
}
