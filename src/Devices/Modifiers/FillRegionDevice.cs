using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// FillRegionDevice Modifier Device class.
    /// This must maintain Fill Region properties and dialog call.
    /// </summary>
    internal class FillRegionDevice : BModifierDevice, IModifierDevice, IDevice
    {
        public const string FILE_BLOCK_NAME = "DevicesModifiersFillRegionDevice";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        private const long FILE_BLOCK_SIZE = 160;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 28; // The Properties string length.
        private const int FILE_BLOCK_PADDING = 4; // Padding bytes at end of Datamap file block.

        /// <summary>
        /// This is used in ParsePropertiesString to check the field count, so it must change
        /// whenever a device property is added or removed.
        /// </summary>
        private const int PROPERTIES_COUNT = 7; // Number of device properties.

        private FillRegion.ERegionShape m_eRegionShape; // Region Shape.
        private int m_iLeft; // Region left bias.
        private int m_iTop; // Region top bias.
        private int m_iWidth; // Region width.
        private int m_iLength; // Region length.
        private FillRegion.EFillStyle m_eFillStyle; // Fill Style.
        private float m_fCustomFillValue; // Custom fill value.
        private FillRegion m_cFillRegion; // Fill Region modifier.

        /// <summary>
        /// The base constructor runs first; Default is called last so that it can see any datamap
        /// the base has set.
        /// </summary>
        public FillRegionDevice()
            :base()
        {
            // -- DO ONLY DEVICE SPECIFIC SETTINGS HERE. --
            // MUST HAVE THIS HERE. USE FOR NON-VOLATILE PARAMETERS.
            this.m_cFillRegion = new FillRegion();
            this.m_eDeviceType = DeviceManager.EDeviceType.ModifierFillRegion;
            this.m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierFillRegion;
            this.m_eDeviceGroup = EDeviceGroup.Modifier;
            this.m_zDeviceTitle = Resources.zDevices_Modifiers_FillRegionDevice_Title;
            // The name starts from a resource default; ReadBlock and ParsePropertiesString replace
            // it with the stored value.
            this.m_zDeviceName = Resources.zDevices_Modifiers_FillRegionDevice_Name; // MUST USE DEFAULT WHEN CONSTRUCTING.
            this.m_zDeviceComment = Resources.zDevices_Modifiers_FillRegionDevice_Title; // COMMENT DEFAULTS TO NAME, BUT LET USER NAME IT.
            // This is the size written into and checked against the block start fields. It must
            // match what ReadBlock and WriteBlock actually transfer.
            this.m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE; // MUST USE DEFAULT WHEN CONSTRUCTING.
            this.m_nDoesSupportTerrainStackMask = true;

            this.Default();
        }
        #region -- Static Accessors -- 

        /// <summary>
        /// Gets The data block name identifying the block in a data file.
        /// </summary>
        public static string FileBlockName
        {
            get
            {
                return FILE_BLOCK_NAME;
            }
        }

        /// <summary>
        /// Gets The data block size in bytes when written to a data file.
        /// NOTE: The file ASCII name is the device name saved at runtime.
        /// </summary>
        public static long FileBlockSize
        {
            get
            {
                return FILE_BLOCK_SIZE;
            }
        }

        /// <summary>
        /// Gets The data block version identifying the block in a data file.
        /// </summary>
        public static uint FileBlockVersion
        {
            get
            {
                return FILE_BLOCK_VERSION;
            }
        }
        #endregion

        #region -- Accessors --

        /// <summary>
        /// Gets or sets the Region Shape property.
        /// </summary>
        public FillRegion.ERegionShape RegionShape
        {
            get
            {
                return this.m_eRegionShape;
            }
            set
            {
                this.m_eRegionShape = value;
            }
        }

        /// <summary>
        /// Gets or sets the Region's Left bias (West bias) property (pixels).
        /// </summary>
        public int RegionLeft
        {
            get
            {
                return this.m_iLeft;
            }
            set
            {
                this.m_iLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the Top bias (North bias) property (pixels).
        /// </summary>
        public int RegionTop
        {
            get
            {
                return this.m_iTop;
            }
            set
            {
                this.m_iTop = value;
            }
        }

        /// <summary>
        /// Gets or sets the Region's Width property (pixels).
        /// </summary>
        public int RegionWidth
        {
            get
            {
                return this.m_iWidth;
            }
            set
            {
                this.m_iWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the Region's Length property (pixels)..
        /// </summary>
        public int RegionLength
        {
            get
            {
                return this.m_iLength;
            }
            set
            {
                this.m_iLength = value;
            }
        }

        /// <summary>
        /// Gets or sets the Fill Style property.
        /// </summary>
        public FillRegion.EFillStyle RegionFillStyle
        {
            get
            {
                return this.m_eFillStyle;
            }
            set
            {
                this.m_eFillStyle = value;
            }
        }

        /// <summary>
        /// Gets or sets the Fill Custom Fill Value property.
        /// </summary>
        public float RegionCustomFillValue
        {
            get
            {
                return this.m_fCustomFillValue;
            }
            set
            {
                this.m_fCustomFillValue = value;
            }
        }
        #endregion

        /// <summary>
        /// Inherited: Sets the device to its default parameters.
        /// </summary>
        public override void Default()
        {
            // Resetting the stopwatch here means an elapsed time from an earlier run is not
            // reported after defaults are applied.
            m_swStopwatch.Reset();
            this.m_eRegionShape = FillRegion.ERegionShape.Rectangle;
            this.m_iLeft = 0;
            this.m_iTop = 0;
            this.m_iWidth = 1;
            this.m_iLength = 1;
            this.m_eFillStyle = FillRegion.EFillStyle.Center;
            this.m_fCustomFillValue = 50.0f;
            // With a datamap present, the default region covers the whole map from (0,0). Without
            // one, it is a single pixel.
            if (!Datamap.IsNullOrEmpty(this.m_cDatamap))
            {
                this.m_iWidth = this.m_cDatamap.Width;
                this.m_iLength = this.m_cDatamap.Length;
            }
        }

        /// <summary>
        /// Inherited: Show dialog to modify device settings.
        /// Only used for interactive Editor.
        /// NOTE: Can call private call to do dialog, setting this as
        /// lightweight as possible.
        /// </summary>
        /// <param name="cViewportControl">Editor viewport control.</param>
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            this.ValidateProperties();
            // When editing is skipped, the properties are still validated and the call reports
            // success without showing a dialog.
            if (this.m_nDoSkipEdit)
            {
                return true; // skip setting properties using dialog.
            }

            // The size is clamped to the current map before the dialog opens, so the dialog starts
            // with a region no larger than the map. Width and Length stay at least 1.
            this.m_iWidth = this.m_iWidth.Clamp(1, this.m_cDatamap.Width);
            this.m_iLength = this.m_iLength.Clamp(1, this.m_cDatamap.Length);

            using (xformModifierFillRegion frmModifier = new xformModifierFillRegion())
            {
                frmModifier.dlgFillRegionDevice = this;
                frmModifier.dlgEditorViewportControl = cViewportControl;
                // Only OK counts as a successful edit. Closing or cancelling the dialog returns
                // false.
                if (frmModifier.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Executes the device modifies the current active buffer.
        /// This can use the Viewport current datamap as input.
        /// </summary>
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset then Start means the stopwatch measures only this run of the fill.
            this.m_swStopwatch.Reset();
            this.m_swStopwatch.Start();

            // This overload fills the device's own datamap. The other overload fills the datamap
            // passed in, with the same region settings.
            bool bSuccess = m_cFillRegion.Execute(this.m_cDatamap, this.m_eRegionShape,
                                                   this.m_iLeft,
                                                   this.m_iTop,
                                                   this.m_iWidth,
                                                   this.m_iLength,
                                                   this.m_eFillStyle,
                                                   this.m_fCustomFillValue,
                                                   cBackgroundWorker);

            this.m_swStopwatch.Stop();
            return bSuccess;
        }


        /// <summary>
        /// Executes the device modifies the passed buffer.
        /// Does not rely on global viewport datamap.
        /// </summary>
        /// <param name="cDatamap">Datamap to filter.</param>
        /// <returns>success.</returns>
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            this.m_swStopwatch.Reset();
            this.m_swStopwatch.Start();

            bool bSuccess = this.m_cFillRegion.Execute(cDatamap, this.m_eRegionShape,
                                                       this.m_iLeft,
                                                       this.m_iTop,
                                                       this.m_iWidth,
                                                       this.m_iLength,
                                                       this.m_eFillStyle,
                                                       this.m_fCustomFillValue,
                                                       cBackgroundWorker);

            this.m_swStopwatch.Stop();
            return bSuccess;
        }


        /// <summary>
        /// Reads the data block from a binary reader.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // Both early returns leave all properties unchanged and skip validation, so the device
            // keeps whatever it held before the read.
            if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // Validate Datamap Name identifier and Data Version..
            if (!Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            this.m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            this.m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // Fields must be read in exactly the order and sizes WriteBlock writes them: two
            // 32-byte strings, six Int32 values, one Single. The enum casts accept any integer;
            // ValidateProperties at the end brings them back into range.
            this.m_eRegionShape = (FillRegion.ERegionShape)binaryReader.ReadInt32();
            this.m_iLeft = binaryReader.ReadInt32();
            this.m_iTop = binaryReader.ReadInt32();
            this.m_iWidth = binaryReader.ReadInt32();
            this.m_iLength = binaryReader.ReadInt32();
            this.m_eFillStyle = (FillRegion.EFillStyle)binaryReader.ReadInt32();
            this.m_fCustomFillValue = binaryReader.ReadSingle();

            // Read Padding Bytes.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged. The values already read are kept and still
            // validated.
            if (!Common.ReadDataBlockEndFields(binaryReader)) // End of file block.
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            this.ValidateProperties();
        }

        /// <summary>
        /// Writes the data block to a binary writer.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            Binary.WriteString(binaryWriter, this.m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, this.m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // The write order and field widths must stay in step with ReadBlock. Changing either
            // needs a new FILE_BLOCK_VERSION, because ReadBlock skips any block whose version
            // differs.
            binaryWriter.Write((int)this.m_eRegionShape);
            binaryWriter.Write(this.m_iLeft);
            binaryWriter.Write(this.m_iTop);
            binaryWriter.Write(this.m_iWidth);
            binaryWriter.Write(this.m_iLength);
            binaryWriter.Write((int)this.m_eFillStyle);
            binaryWriter.Write(this.m_fCustomFillValue);

            // Write Padding Bytes.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            Common.WriteDataBlockEndFields(binaryWriter);
        }


        /// <summary>
        /// Copy the properties from the source device.
        /// </summary>
        /// <param name="cSource">Properties.</param>
        public void Copy(FillRegionDevice cSource)
        {
            // The name and comment are not copied, so the target keeps its own. No validation
            // runs, so the copied values are taken as they are.
            this.m_cColorset = cSource.Colorset;
            this.m_cDatamap = cSource.Datamap;
            this.m_eRegionShape = cSource.RegionShape;
            this.m_iLeft = cSource.RegionLeft;
            this.m_iTop = cSource.RegionTop;
            this.m_iWidth = cSource.RegionWidth;
            this.m_iLength = cSource.RegionLength;
            this.m_eFillStyle = cSource.RegionFillStyle;
            this.m_fCustomFillValue = cSource.RegionCustomFillValue;
        }

        /// <summary>
        /// Values are assigned as given and then brought into range by ValidateProperties. Callers
        /// may pass out-of-range numbers and read the corrected values back through the accessors.
        /// </summary>
        public void SetProperties(FillRegion.ERegionShape eRegionShape, int iRegionLeft, int iRegionTop, int iRegionWidth, int iRegionLength, FillRegion.EFillStyle eRegionFillStyle, float fRegionCustomFillValue)
        {
            this.m_eRegionShape = eRegionShape;
            this.m_iLeft = iRegionLeft;
            this.m_iTop = iRegionTop;
            this.m_iWidth = iRegionWidth;
            this.m_iLength = iRegionLength;
            this.m_eFillStyle = eRegionFillStyle;
            this.m_fCustomFillValue = fRegionCustomFillValue;

            this.ValidateProperties();
        }

        #region -- Private Methods --

        /// <summary>
        /// Inherited: Iterate through the properties and create comma-delimited string.
        /// 1 - the device identifier number (int),
        /// 2 - the device group number (int),
        /// 3 - the device Title,
        /// 4 - ASCII Name,
        /// 5 - ASCII Comment,
        /// 6 - the Region Shape (int),
        /// 7 - Region's Left bias (West bias),
        /// 8 - Top bias (North bias),
        /// 9 - Region's Width,
        /// 10 - Region's Length,
        /// 11 - Fill Style,
        /// 12 - Custom Fill value.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            // Any failure while building the string returns an empty string, not a partial one.
            try
            {
                StringBuilder zBuilder = new StringBuilder();
                zBuilder.Append(this.m_eDeviceIdentifier.ToIntToString());
                zBuilder.Append(",");
                zBuilder.Append(this.m_eDeviceGroup.ToIntToString());
                zBuilder.Append(",");
                zBuilder.Append(this.m_zDeviceTitle);
                zBuilder.Append(",");
                zBuilder.Append(this.m_zDeviceName?.Replace(',', ';'));
                zBuilder.Append(",");
                zBuilder.Append(this.m_zDeviceComment?.Replace(',', ';'));
                zBuilder.Append(",");
                zBuilder.Append(this.m_eRegionShape.ToIntToString());
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(this.m_iLeft));
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(this.m_iTop));
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(this.m_iWidth));
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(this.m_iLength));
                zBuilder.Append(",");
                zBuilder.Append(this.m_eFillStyle.ToIntToString());
                zBuilder.Append(",");
                // "G9" with the invariant culture writes enough digits to read the same float
                // back, always with '.' as the decimal separator. A culture that writes "50,5"
                // would add a field and break the split in ParsePropertiesString.
                zBuilder.Append(this.m_fCustomFillValue.ToString("G9", CultureInfo.InvariantCulture));
                return zBuilder.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Inherited: Iterate through the comma-delimited string and populate all device properties.
        /// </summary>
        /// <param name="zProperties">Device Properties string.</param>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                // Index advances once per field, in the same order CreatePropertiesString appends
                // them.
                int index = 0;

                string[] zParts = zProperties.Split(',');
                // The string must hold exactly 12 fields: 5 shared fields (identifier, group,
                // title, name, comment) plus the 7 device properties.
                if (zParts.Length != (PROPERTIES_COUNT + 5))
                {
                    throw new FormatException();
                }

                // Identifier
                if (!Enumx.ParseIntString<EBlockIdentifier>(zParts[index++], out EBlockIdentifier eBlockIdentifier))
                {
                    throw new FormatException();
                }

                // A well-formed string that belongs to a different device type is rejected here,
                // not applied.
                if (eBlockIdentifier != this.m_eDeviceIdentifier)
                {
                    throw new FormatException();
                }

                // Group
                if (!Enumx.ParseIntString<EDeviceGroup>(zParts[index++], out EDeviceGroup eDeviceGroup))
                {
                    throw new FormatException();
                }

                if (eDeviceGroup != this.m_eDeviceGroup)
                {
                    throw new FormatException();
                }

                // The title must match this device's title exactly (ordinal, case-sensitive). It
                // is checked but never stored.
                if (!string.Equals(zParts[index++], this.m_zDeviceTitle))
                {
                    throw new FormatException();
                }

                // Name
                this.m_zDeviceName = zParts[index++].Left(DEVICE_NAME_LENGTH);

                // Comment
                this.m_zDeviceComment = zParts[index++].Left(DEVICE_COMMENT_LENGTH);

                // Region Shape
                if (Enumx.ParseIntString<FillRegion.ERegionShape>(zParts[index++], out FillRegion.ERegionShape eRegionShape))
                {
                    this.m_eRegionShape = eRegionShape;
                }
                else
                {
                    throw new FormatException();
                }

                // Region Left
                if (int.TryParse(zParts[index++], out int iRegionLeft))
                {
                    this.m_iLeft = iRegionLeft;
                }
                else
                {
                    throw new FormatException();
                }

                // Region Top.
                if (int.TryParse(zParts[index++], out int iRegionTop))
                {
                    this.m_iTop = iRegionTop;
                }
                else
                {
                    throw new FormatException();
                }

                // Region Width.
                if (int.TryParse(zParts[index++], out int iRegionWidth))
                {
                    this.m_iWidth = iRegionWidth;
                }
                else
                {
                    throw new FormatException();
                }

                // Region Length.
                if (int.TryParse(zParts[index++], out int iRegionLength))
                {
                    this.m_iLength = iRegionLength;
                }
                else
                {
                    throw new FormatException();
                }


                // Fill Style
                if (Enumx.ParseIntString<FillRegion.EFillStyle>(zParts[index++], out FillRegion.EFillStyle eFillStyle))
                {
                    this.m_eFillStyle = eFillStyle;
                }
                else
                {
                    throw new FormatException();
                }

                // Custom Fill Value
                if (float.TryParse(zParts[index++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fCustomFillValue))
                {
                    this.m_fCustomFillValue = fCustomFillValue;
                }
                else
                {
                    throw new FormatException();
                }

                this.ValidateProperties();
                return true;
            }
            catch
            {
                // Some fields may already have been assigned before the failing field. Resetting
                // to defaults means a bad string never leaves a mix of parsed and old values.
                this.Default();
                return false;
            }
        }

        /// <summary>
        /// Inherited: Validates the device properties (range, etc).
        /// Only validates device specific properties.
        /// NOTE: Does not validate the Identifier, Group, Type, Name and Comment!
        /// Called when creating and by accessors.
        /// </summary>
        protected override void ValidateProperties()
        {
            // Rectangle is the only shape accepted; any other stored value, lower or higher,
            // becomes Rectangle.
            if (this.m_eRegionShape < FillRegion.ERegionShape.Rectangle)
            {
                this.m_eRegionShape = FillRegion.ERegionShape.Rectangle;
            }
            if (this.m_eRegionShape > FillRegion.ERegionShape.Rectangle)
            {
                this.m_eRegionShape = FillRegion.ERegionShape.Rectangle;
            }
            // These absolute limits apply even with no datamap. Left and Top stay in 0..999999,
            // and Width and Length in 1..1000000, so a size is never zero or negative.
            if (this.m_iLeft < 0)
            {
                this.m_iLeft = 0;
            }
            if (this.m_iLeft > 999999)
            {
                this.m_iLeft = 999999;
            }
            if (this.m_iTop < 0)
            {
                this.m_iTop = 0;
            }
            if (this.m_iTop > 999999)
            {
                this.m_iTop = 999999;
            }
            if (this.m_iWidth < 1)
            {
                this.m_iWidth = 1;
            }
            if (this.m_iWidth > 1000000)
            {
                this.m_iWidth = 1000000;
            }
            if (this.m_iLength < 1)
            {
                this.m_iLength = 1;
            }
            if (this.m_iLength > 1000000)
            {
                this.m_iLength = 1000000;
            }
            if (this.m_eFillStyle < FillRegion.EFillStyle.Minimum)
            {
                this.m_eFillStyle = FillRegion.EFillStyle.Minimum;
            }
            if (this.m_eFillStyle > FillRegion.EFillStyle.Void)
            {
                this.m_eFillStyle = FillRegion.EFillStyle.Void;
            }
            // The custom fill value is kept in 0..100.
            if (this.m_fCustomFillValue < 0)
            {
                this.m_fCustomFillValue = 0;
            }
            if (this.m_fCustomFillValue > 100)
            {
                this.m_fCustomFillValue = 100;
            }

            //Limit Left, Top, Width, Length relative to the Datamap.
            if (!Datamap.IsNullOrEmpty(this.m_cDatamap))
            {
                // With a datamap, the origin is kept on the map and the size no larger than the
                // map. For example, a 512 x 256 map gives Left <= 511, Top <= 255, Width <= 512
                // and Length <= 256. These checks run after the absolute limits, so the map limit
                // wins when it is smaller.
                if (this.m_iLeft > this.m_cDatamap.Width - 1)
                {
                    this.m_iLeft = this.m_cDatamap.Width - 1;
                }
                if (this.m_iTop > this.m_cDatamap.Length - 1)
                {
                    this.m_iTop = this.m_cDatamap.Length - 1;
                }
                if (this.m_iWidth > this.m_cDatamap.Width)
                {
                    this.m_iWidth = this.m_cDatamap.Width;
                }
                if (this.m_iLength > this.m_cDatamap.Length)
                {
                    this.m_iLength = this.m_cDatamap.Length;
                }
            }
        }
        #endregion
    }
}
