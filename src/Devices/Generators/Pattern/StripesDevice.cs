/*
 * Provides a pattern generator device that fills a datamap with stripes from four settings: stripe
 * count, stripe width, stripe value and background value. The settings come from Default, the edit
 * dialog, SetProperties, Copy, a binary file block or a comma-separated text form. ReadBlock,
 * SetProperties, Edit and ParsePropertiesString each finish by calling ValidateProperties, which
 * clamps the settings into fixed ranges. Execute passes the current settings to a Stripes
 * generator and times the call with the inherited stopwatch. WriteBlock and ReadBlock must keep
 * the same field order, and CreatePropertiesString and ParsePropertiesString must keep the same
 * field positions.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DeviceExecute = QUAMERA.HMES.DeviceExecute.DeviceManager;
using DID = QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.Generator.Pattern;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Devices.Generators.Pattern
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    #region Class: StripesDevice
    // Stripes
    /// <summary>
    /// Implements the devices functions
    /// </summary>
    internal class StripesDevice : BGeneratorDevice, IGeneratorDevice, IDevice
    {
        #region Private Fields

        private const string FILE_BLOCK_NAME           = "DevicesGeneratorsPatternStripesDevice";
        private const UInt32 FILE_BLOCK_VERSION        = 0x01000000; // 1 - 0 - 0 - 0
        /// <summary>
        /// Passed to both Common.WriteDataBlockStartFields and Common.ReadDataBlockStartFields, so
        /// a block whose recorded size differs from this value is skipped on read.
        /// </summary>
        private const Int64  FILE_BLOCK_SIZE           = 160;
        private const Int64  FILE_BLOCK_PROPERTIES_LENGTH = 16;
        /// <summary>
        /// The padding is written and read as a fixed count after the four settings, so changing it
        /// changes the block layout for both WriteBlock and ReadBlock.
        /// </summary>
        private const int    FILE_BLOCK_PADDING        = 16; // 16 pad bytes

        private const int PROPERTIES_COUNT = 4;

        private Int32 m_iStripeCount;
        private Int32 m_iStripeWidth;
        private Single m_fStripeColor;
        private Single m_fBackColor;
        #endregion

        #region Private Classes
        /// <summary>
        /// One Stripes instance belongs to each device, and both Execute overloads reuse it.
        /// </summary>
        Stripes m_cStripes = new Stripes();

        #endregion

        #region Constructors
        // Constructors

        public StripesDevice()
        {
            // The constructor sets the device's identity, then calls Default last so that a new
            // device starts with the default stripe settings. The comment field takes the title
            // resource, not a separate comment resource.
            this.m_eDeviceType          = DeviceExecute.DeviceManager.EDeviceType.GeneratorPatternStripes;
            this.m_eDeviceIdentifier    = DID.EBlockIdentifier.DeviceGeneratorPatternStripes;
            this.m_eDeviceGroup         = EDeviceGroup.Generator;
            this.m_zDeviceTitle         = Resources.zDevices_Generators_Pattern_StripesDevice_Title;
            this.m_zDeviceName          = Resources.zDevices_Generators_Pattern_StripesDevice_Name;
            this.m_zDeviceComment       = Resources.zDevices_Generators_Pattern_StripesDevice_Title;
            this.m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            this.m_nDoesSupportMultiThread = true;

            this.Default();
        }

        #endregion

        #region Public Methods

        #region Static

        /// <summary>
        /// These static accessors return the block constants, so callers can identify a stripes
        /// block without creating a device.
        /// </summary>
        public static string FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }
        public static Int64 FileBlockSize
        {
            get { return FILE_BLOCK_SIZE; }
        }
        public static UInt32 FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }

        #endregion

        #region Properties

        public Int32 StripeCount
        {
            get { return m_iStripeCount; }
            set { m_iStripeCount = value; }
        }

        public Int32 StripeWidth
        {
            get { return m_iStripeWidth; }
            set { m_iStripeWidth = value; }
        }

        public Single StripeColor
        {
            get { return m_fStripeColor; }
            set { m_fStripeColor = value; }
        }

        public Single BackColor
        {
            get { return m_fBackColor; }
            set { m_fBackColor = value; }
        }

        #endregion

        #region Operations
        // Operations

        /// <summary>
        /// Set the devices properties to the default values.
        /// </summary>
        public override void Default()
        {
            // Default resets only the stopwatch and the four stripe settings; the name, comment,
            // identifier and group keep their values. The defaults 8, 50, 35 and 65 already lie
            // inside the ranges that ValidateProperties enforces.
            this.m_swStopwatch.Reset();

            m_iStripeCount = 8;
            m_iStripeWidth = 50;
            m_fStripeColor = 35;
            m_fBackColor   = 65;
        }

        /// <summary>
        /// Show the function dialog and get initialization values.
        /// </summary>
        /// <returns>true if execution is to continue</returns>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Validation runs before the skip check, so the settings are clamped even when no
            // dialog is shown and true is returned at once.
            ValidateProperties();

            if (m_nDoSkipEdit)
            {
                return true;
            }

            using (xformStripes cStripesForm = new xformStripes())
            {
                // The form gets this device itself, not a copy of its settings. Any setting the
                // dialog changes is therefore made on this object. Only an OK result returns true
                // and lets the caller continue.
                cStripesForm.dlgStripesDevice = this;

                    if (cStripesForm.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
              
            }
        }

        public override bool Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start makes the elapsed time cover only this run of the generator. The
            // background worker is not consulted, and the result is true whatever the generator
            // does.
            this.m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // This overload draws into the device's own m_cDatamap field. The overload below draws
            // into the datamap its caller passes.
            m_cStripes.Execute(this.m_cDatamap, m_iStripeCount, m_iStripeWidth, m_fStripeColor, m_fBackColor);

            m_swStopwatch.Stop();
            return true;
        }

        public override bool Execute(Datamap cDatamap, System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            this.m_swStopwatch.Reset();
            m_swStopwatch.Start();

            m_cStripes.Execute(cDatamap, m_iStripeCount, m_iStripeWidth, m_fStripeColor, m_fBackColor);

            m_swStopwatch.Stop();
            return true;
        }

        /// <summary>
        /// Read the device from the file.
        /// </summary>
        /// <param name="binaryReader"></param>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // If the recorded block size or the name and version do not match, the method logs a
            // debug event and returns early. The current settings are then left as they were.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);

                return;
            }

            if(!Common.ReadDataBlockNameVersionFields( binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);

                return;
            } 

            // Fields are read in exactly the order WriteBlock writes them: name, comment, count,
            // width, stripe value, background value, then padding. An Int32 and a Single each take
            // 4 bytes, so the four settings occupy 16 bytes.
            m_zDeviceName    = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

            m_iStripeCount   = binaryReader.ReadInt32();
            m_iStripeWidth   = binaryReader.ReadInt32();
            m_fStripeColor   = binaryReader.ReadSingle();
            m_fBackColor     = binaryReader.ReadSingle();

            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged. The values already read are kept and still
            // validated below.
            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                MethodInfo.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps values taken from the file. For example, a stored width of 250 becomes 100.
            this.ValidateProperties();
        }

        /// <summary>
        /// Write the device properties to the file.
        /// </summary>
        /// <param name="binaryWriter"></param>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // The same length constants are passed to Binary.ReadString in ReadBlock, which keeps
            // the writer and reader in step.
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

            binaryWriter.Write(m_iStripeCount);
            binaryWriter.Write(m_iStripeWidth);
            binaryWriter.Write(m_fStripeColor);
            binaryWriter.Write(m_fBackColor);

            // Padding is written without validating first, so the settings are stored exactly as
            // they are held.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);  // 16 byte padding

            Common.WriteDataBlockEndFields(binaryWriter);
        }

        public void Copy(StripesDevice cSource)
        {
            // Copy takes the source's Datamap, Colorset and four settings as they are, without
            // clamping. It does not touch this device's name, comment or stopwatch.
            this.m_cDatamap = cSource.Datamap;
            this.m_cColorset = cSource.Colorset;
            this.m_iStripeCount = cSource.StripeCount;
            this.m_iStripeWidth = cSource.StripeWidth;
            this.m_fStripeColor = cSource.StripeColor;
            this.m_fBackColor = cSource.BackColor;
        }

        public void SetProperties(Int32 iStripeCount,
                                  Int32 iStripeWidth,
                                  Single fStripeColor,
                                  Single fBackColor)
        {
            m_iStripeCount  = iStripeCount;
            m_iStripeWidth  = iStripeWidth;
            m_fStripeColor  = fStripeColor;
            m_fBackColor    = fBackColor;

            // Values passed in are clamped. For example, SetProperties(0, 50, 120, 65) leaves a
            // count of 1 and a stripe value of 100.
            ValidateProperties();
        }

        #endregion

        #endregion

        #region Private Methods

        protected override String CreatePropertiesString()
        {
            try
            {
                // The fields are joined in the order ParsePropertiesString reads them. Any
                // exception yields an empty string instead of a partial one.
                StringBuilder cPropertiesString = new StringBuilder();

                //0
                cPropertiesString.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                cPropertiesString.Append(",");
                // Enumx.ToIntToString is used for the identifier and group so that
                // ParsePropertiesString can read them back with Enumx.ParseIntString.
                cPropertiesString.Append(Enumx.ToIntToString(m_eDeviceGroup));
                cPropertiesString.Append(",");

                //1
                cPropertiesString.Append(m_zDeviceTitle);
                cPropertiesString.Append(",");

                //2
                cPropertiesString.Append(m_zDeviceName?.Replace(',', ';'));
                cPropertiesString.Append(",");

                //3,
                cPropertiesString.Append(m_zDeviceComment?.Replace(',', ';'));
                cPropertiesString.Append(",");

                //4
                cPropertiesString.Append(m_iStripeCount.ToString());
                cPropertiesString.Append(",");

                //5
                cPropertiesString.Append(m_iStripeWidth.ToString());
                cPropertiesString.Append(",");

                //6
                cPropertiesString.Append(m_fStripeColor.ToString("G9", CultureInfo.InvariantCulture));
                cPropertiesString.Append(",");

                //7
                cPropertiesString.Append(m_fBackColor.ToString("G9", CultureInfo.InvariantCulture));

                return cPropertiesString.ToString();
            }
            catch
            {
                return String.Empty;
            }
        }

        protected override Boolean ParsePropertiesString(String zProperties)
        {
            try
            {
                var iIndex = 0;

                //0
                // Device Identifier
                var zSplit = zProperties.Split(',');
                // The text form has nine comma-separated fields: identifier, group, title, name,
                // comment and the four stripe values.
                if (zSplit.Length != (2 + 2 + 5)) throw new FormatException();

                // The identifier and group are parsed into locals first and assigned only after
                // the title check passes.
                if (Enumx.ParseIntString<DID.EBlockIdentifier>(zSplit[iIndex++], out var eDeviceIdentifier) == false)
                {
                    throw new FormatException();
                }

                // Device Group
                if (Enumx.ParseIntString<EDeviceGroup>(zSplit[iIndex++], out EDeviceGroup eDeviceGroup) == false)
                {
                    throw new FormatException();
                }

                //1
                if (!zSplit[iIndex++].Equals(m_zDeviceTitle))
                    throw new FormatException();

                this.m_eDeviceIdentifier = eDeviceIdentifier;
                this.m_eDeviceGroup = eDeviceGroup;

                //2
                var zName = zSplit[iIndex++];
                // A name longer than DEVICE_NAME_LENGTH is cut to that length, matching the fixed
                // width used in the file block. The comment below is cut the same way.
                m_zDeviceName    = zName.Length > DEVICE_NAME_LENGTH ? zName.Substring(0, DEVICE_NAME_LENGTH) : zName;

                //3
                var zComment = zSplit[iIndex++];
                m_zDeviceComment = zComment.Length > DEVICE_COMMENT_LENGTH ? zComment.Substring(0, DEVICE_COMMENT_LENGTH) : zComment;

                //4
                if (Int32.TryParse(zSplit[iIndex++], out var _iStripeCount))
                {
                    this.m_iStripeCount = _iStripeCount;
                }
                else
                {
                    throw new FormatException();
                }

                //5
                if (Int32.TryParse(zSplit[iIndex++], out var _iStripeWidth))
                {
                    this.m_iStripeWidth = _iStripeWidth;
                }
                else
                {
                    throw new FormatException();
                }

                //6
                if (Single.TryParse(zSplit[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var _fStripeColor))
                {
                    this.m_fStripeColor = _fStripeColor;
                }
                else
                {
                    throw new FormatException();
                }

                //7
                if (Single.TryParse(zSplit[iIndex++], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var _fBackColor))
                {
                    this.m_fBackColor = _fBackColor;
                }
                else
                {
                    throw new FormatException();
                }

                // Parsed values are clamped like any others. For example, "0" for the count
                // becomes 1.
                ValidateProperties();
                return true;
            }
            catch
            {
                // On any failure, Default restores only the stopwatch and the four settings. A
                // name, comment, identifier or group already assigned earlier in the parse keeps
                // its new value, and false is returned.
                Default();
                return false;
            }
        }

        /// <summary>
        /// Validate properties.
        /// </summary>
        protected override void ValidateProperties()
        {
            // The count and the width are kept between 1 and 100. The stripe value and the
            // background value are kept between 0 and 100. A NaN colour value fails both
            // comparisons, so it is left unchanged.
            if (m_iStripeCount < 1)
            {
                m_iStripeCount = 1;
            }

            if (m_iStripeCount > 100)
            {
                m_iStripeCount = 100;
            }

            if (m_iStripeWidth < 1)
            {
                m_iStripeWidth = 1;
            }
          
            if (m_iStripeWidth > 100)
            {
                m_iStripeWidth = 100;
            }

            if (m_fStripeColor < 0)
            {
                m_fStripeColor = 0;
            }

            if (m_fStripeColor > 100)
            {
                m_fStripeColor = 100;
            }

            if (m_fBackColor < 0)
            {
                m_fBackColor = 0;
            }

            if (m_fBackColor > 100)
            {
                m_fBackColor = 100;
            }
        }

        #endregion
    }
    #endregion
}
