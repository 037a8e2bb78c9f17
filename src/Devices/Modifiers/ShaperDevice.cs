/*
 * Sets up and runs a modifier device that reshapes a heightmap datamap using a second "shape"
 * datamap and an amount. The shape comes from either a heightmap file or a terrain stack item's
 * datamap, mask or result mask. Prepare builds it through CreateShapeSource, resampled to the
 * working datamap's width and length, and Execute then passes the working datamap, the shape and
 * the amount to the Shaper. Settings persist in two forms: a fixed-size binary file block, read as
 * V1 or V2 and written as V2, and a comma-separated properties string; each load path ends in
 * ValidateProperties, which clamps settings into range.
 */
using QUAMERA.HMES.Modifier;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.TerrainStack;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    class ShaperDevice : BModifierDevice, IModifierDevice
    {
        #region Constants
        private const string FILE_BLOCK_NAME = "DevicesModifiersShaperDevice";
        /// <summary>
        /// Version 1 blocks lack the terrain stack source field, so reading one leaves that setting
        /// at its current value.
        /// </summary>
        private const uint FILE_BLOCK_VERSION_V1 = 0x01000000;
        private const uint FILE_BLOCK_VERSION_V2 = 0x02000000;
        /// <summary>
        /// Total block size checked on read and written on save; it is the same for both versions,
        /// so V1 and V2 blocks take equal space.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 416;
        /// <summary>
        /// 276 is the sum of the V1 setting fields: 4 for the source, 256 for the filespec, 4 for
        /// the index, 8 for the GUID and 4 for the amount.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH_V1 = 276;   // Note: Bytes in file block
        /// <summary>
        /// V2 adds the 4-byte terrain stack source, giving 280.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH_V2 = 280;   // Note: Bytes in file block
        /// <summary>
        /// Padding drops by the 4 bytes that V2 added, so both layouts span 288 bytes: 276 + 12 =
        /// 280 + 8.
        /// </summary>
        private const int FILE_BLOCK_PADDING_V1 = 12;
        private const int FILE_BLOCK_PADDING_V2 = 8;
        /// <summary>
        /// Counts the setting fields that follow the five device fields in the properties string; a
        /// V2 string therefore has 5 + 6 = 11 comma-separated values.
        /// </summary>
        private const int PROPERTIES_COUNT_V1 = 5;
        private const int PROPERTIES_COUNT_V2 = 6;
        #endregion

        #region Private variable
        /// <summary>
        /// Shaper applies the shape in Execute; Resample fits the shape datamap to the target width
        /// and length after it is loaded.
        /// </summary>
        private Shaper m_cShaper = new Shaper();
        private Resample m_cResample = new Resample();

        private Shaper.EShaperSource m_eShaperSource;
        private string m_zShapeFilespec;
        /// <summary>
        /// Shape input built by CreateShapeSource and read by both Execute overloads; it is
        /// released by Default and when a load finds zero dimensions or no filespec.
        /// </summary>
        private Datamap m_cShapeDatamap = new Datamap();
        /// <summary>
        /// Position of the referenced item in Stack.Items; the GUID below identifies the item, and
        /// FixupTerrainStackIndexes recomputes this index from it after the stack changes.
        /// </summary>
        private int m_iShapeTerrainStackIndex;
        private long m_lShapeTerrainStackGUID;
        private Stack.ESourceDatamap m_eShapeTerrainStackSource;
        /// <summary>
        /// Strength passed to the Shaper, clamped to 0..200, with 100 as the default.
        /// </summary>
        private float m_fShapeAmount;
        #endregion

        #region Constructors
        public ShaperDevice()
        {
            // ParsePropertiesString checks these identity fields and rejects a properties string
            // whose identifier, group or title differs.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierShaper;
            m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceModifierShaper;
            m_eDeviceGroup = EDeviceGroup.Modifier;

            // Set the device title, name and comment
            m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_ShaperDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Modifiers_ShaperDevice_Name;
            m_zDeviceComment = Properties.Resources.zDevices_Modifiers_ShaperDevice_Title;

            // Set the file block size
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            // Set the device capability settings
            m_nDoesSupportTerrainStackMask = true;
            m_nDoesSupportMultiThread = true;

            // Set the default device
            Default();
        }
        #endregion

        #region Public properties

        public static string FileBlockName
        {
            get
            {
                return (FILE_BLOCK_NAME);
            }
        }

        public static long FileBlockSize
        {
            get
            {
                return (FILE_BLOCK_SIZE);
            }
        }

        public static uint FileBlockVersion
        {
            get
            {
                // Reports V2 because WriteBlock writes only the V2 layout, though ReadBlock also
                // accepts V1.
                return (FILE_BLOCK_VERSION_V2);
            }
        }

        public Shaper.EShaperSource ShapeSource
        {
            get
            {
                return (m_eShaperSource);
            }

            set
            {
                m_eShaperSource = value;
            }
        }

        public string ShapeFilespec
        {
            get
            {
                return (m_zShapeFilespec);
            }

            set
            {
                m_zShapeFilespec = value;
            }
        }

        /// <summary>
        /// Read-only: the shape datamap is filled only through CreateShapeSource and the two load
        /// methods.
        /// </summary>
        public Datamap ShapeDatamap
        {
            get
            {
                return (m_cShapeDatamap);
            }
        }

        public int ShapeTerrainStackIndex
        {
            get
            {
                return (m_iShapeTerrainStackIndex);
            }
            set
            {
                m_iShapeTerrainStackIndex = value;
            }
        }

        public long ShapeTerrainStackGUID
        {
            get
            {
                return (m_lShapeTerrainStackGUID);
            }
            set
            {
                m_lShapeTerrainStackGUID = value;
            }
        }

        public Stack.ESourceDatamap ShapeTerrainStackSource
        {
            get
            {
                return (m_eShapeTerrainStackSource);
            }
            set
            {
                m_eShapeTerrainStackSource = value;
            }
        }

        public float ShapeAmount
        {
            get
            {
                return (m_fShapeAmount);
            }

            set
            {
                m_fShapeAmount = value;
            }
        }

        #endregion

        #region Public methods
        // Method: Default
        //
        // Parameters: None
        //
        // Returns: Nothing
        //
        // Description: Default the device.
        public override void Default()
        {
            // Clears any elapsed time recorded by an earlier Execute.
            m_swStopwatch.Reset();
            m_eShaperSource = Shaper.EShaperSource.ExternalFile;
            m_zShapeFilespec = null;
            m_iShapeTerrainStackIndex = 0;
            m_lShapeTerrainStackGUID = 0;
            m_eShapeTerrainStackSource = Stack.ESourceDatamap.Datamap;
            m_fShapeAmount = 100;
            // Once the shape is released, Prepare must run again before Execute has a shape to
            // apply.
            m_cShapeDatamap.Release();
        }

        // Method: Edit
        //
        // Parameters: None
        //
        // Returns: Bool
        //
        // Description: Present a form allowing the Device to edit it properties.
        public override bool Edit(QUAMERA.HMES.Editor.Viewport.xUCViewportControl cViewportControl)
        {
            // Ensure that all the properties are valid
            ValidateProperties();

            // Test if the edit should be skipped
            if (m_nDoSkipEdit)
            {
                // When editing is skipped, the settings have still passed through
                // ValidateProperties above, and the call counts as accepted.
                return (true);
            }

            using (xformModifierShaper xfrmShaperDevice = new xformModifierShaper())
            {
                xfrmShaperDevice.dlgShaperDevice = this;
                xfrmShaperDevice.dlgEditorViewportControl = cViewportControl;
                // Only OK counts as success; any other dialog result returns false.
                if (xfrmShaperDevice.ShowDialog() == DialogResult.OK)
                {
                    return (true);
                }
                else
                {
                    return (false);
                }
            }
        }

        /// <summary>
        /// Builds the shape datamap at the working datamap's width and length so the Shaper gets
        /// two datamaps of equal size; with a zero width or length the shape is released instead.
        /// </summary>
        public override bool Prepare()
        {
            // Create the shape source material
            CreateShapeSource(m_cDatamap.Width, m_cDatamap.Length);

            // Return the result
            return (true);
        }

        // Method: Execute
        //
        // Parameters: None
        //
        // Returns: bool
        //
        // Description: Execute the Device.
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // Reset before Start so the stopwatch measures only this run instead of adding to
            // earlier ones.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // The Shaper reads the shape datamap built in Prepare, and its result becomes the
            // device result.
            bool lresult = m_cShaper.Execute(m_cDatamap, m_cShapeDatamap, m_fShapeAmount, cBackgroundWorker);

            m_swStopwatch.Stop();

            return (lresult);
        }

        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // Same as the other overload, but applies the shape to the caller's datamap instead of
            // the device's own; the shape still comes from Prepare, sized from the device's
            // datamap.
            bool lresult = m_cShaper.Execute(cDatamap, m_cShapeDatamap, m_fShapeAmount, cBackgroundWorker);

            m_swStopwatch.Stop();

            return (lresult);
        }

        // Method: ReadBlock
        //
        // Parameters: BinaryReader (file)
        //
        // Returns: Nothing.
        //
        // Description: Read the file block.
        public override void ReadBlock(BinaryReader binaryReader)
        {
            uint uiFileBlockVersion;


            // Read the file block start fields
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                // A block of the wrong size is skipped with a debug log entry, and the current
                // settings are kept.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // Read and validate the file block name and version number
            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, out uiFileBlockVersion) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Both versions share the name and comment fields; the branches below differ only in
            // the terrain stack source field and in the padding that keeps the block length equal.
            switch (uiFileBlockVersion)
            {
                case FILE_BLOCK_VERSION_V1:
                case FILE_BLOCK_VERSION_V2:

                    // Read the device properties
                    m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
                    m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
                    if (uiFileBlockVersion == FILE_BLOCK_VERSION_V1)
                    {
                        // V1 has no terrain stack source, so m_eShapeTerrainStackSource keeps its
                        // current value, which is Datamap after Default.
                        m_eShaperSource = (Shaper.EShaperSource)binaryReader.ReadInt32();
                        m_zShapeFilespec = Binary.ReadString(binaryReader, 256);
                        m_iShapeTerrainStackIndex = binaryReader.ReadInt32();
                        m_lShapeTerrainStackGUID = binaryReader.ReadInt64();
                        m_fShapeAmount = binaryReader.ReadSingle();
                        // Padding is read and discarded so the reader lands on the end fields.
                        binaryReader.ReadBytes(FILE_BLOCK_PADDING_V1);
                    }
                    else if (uiFileBlockVersion == FILE_BLOCK_VERSION_V2)
                    {
                        m_eShaperSource = (Shaper.EShaperSource)binaryReader.ReadInt32();
                        m_zShapeFilespec = Binary.ReadString(binaryReader, 256);
                        m_iShapeTerrainStackIndex = binaryReader.ReadInt32();
                        m_lShapeTerrainStackGUID = binaryReader.ReadInt64();
                        // Enum values are cast from raw integers; ValidateProperties clamps any
                        // out-of-range value later.
                        m_eShapeTerrainStackSource = (Stack.ESourceDatamap)binaryReader.ReadInt32();
                        m_fShapeAmount = binaryReader.ReadSingle();
                        binaryReader.ReadBytes(FILE_BLOCK_PADDING_V2);
                    }

                    // Read and validate the file block end fields
                    if (Common.ReadDataBlockEndFields(binaryReader) == false)
                    {
                        // A bad end field is only logged; the settings already read are kept and
                        // still validated below.
                        DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
                    }

                    // Validate all the properties
                    ValidateProperties();

                    break;
                default:
                    // A version other than V1 or V2 is logged, and none of the device settings are
                    // read.
                    DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodInfo.GetCurrentMethod(), Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                    break;
            }
        }

        // Method: WriteBlock
        //
        // Parameters: BinaryWriter (file)
        //
        // Returns: Nothing.
        //
        // Description: Write the file block.
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // Write the file block start fields
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            // Write the file block name and version number
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION_V2);

            // Write the device properties
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // Field order and widths must match the V2 branch of ReadBlock, or saved blocks would
            // read back shifted.
            binaryWriter.Write((int)m_eShaperSource);
            Binary.WriteString(binaryWriter, m_zShapeFilespec, 256);
            binaryWriter.Write(m_iShapeTerrainStackIndex);
            binaryWriter.Write(m_lShapeTerrainStackGUID);
            binaryWriter.Write((int)m_eShapeTerrainStackSource);
            binaryWriter.Write(m_fShapeAmount);
            // Eight bytes of padding bring the settings to 288 bytes, the same span as a V1 block.
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING_V2);

            // Write the file block end fields
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        // Method: FixupTerrainStackIndexes
        //
        // Parameters: None
        //
        // Returns: Nothing
        //
        // Description: Provides an opportunity to fix up the TerrainStack indexes after stack items have been deleted or rearranged.
        public override void FixupTerrainStackIndexes()
        {
            // The GUID stays with its item while stack items move, so the index is recomputed from
            // it; a result of 0 is treated as the item no longer existing.
            m_iShapeTerrainStackIndex = Stack.GetStackItemGUIDIndex(m_lShapeTerrainStackGUID);
            if (m_iShapeTerrainStackIndex == 0)
            {
                // The referenced TerrainStack item was deleted so default the index and GUID
                m_lShapeTerrainStackGUID = 0;
            }
        }

        // Method: Copy
        //
        // Parameters: ShaperDevice (source)
        //
        // Returns: Nothing
        //
        // Description: Copy the properties of the source instance to this instance.
        public void Copy(ShaperDevice cSource)
        {
            // Copy all the properties
            m_cColorset = cSource.Colorset;
            // Only these settings are copied. The device name and comment stay as they are, no
            // validation runs, and the shape datamap is not copied, so Prepare or
            // CreateShapeSource must rebuild it before Execute.
            m_cDatamap = cSource.Datamap;
            m_eShaperSource = cSource.ShapeSource;
            m_zShapeFilespec = cSource.ShapeFilespec;
            m_iShapeTerrainStackIndex = cSource.ShapeTerrainStackIndex;
            m_lShapeTerrainStackGUID = cSource.ShapeTerrainStackGUID;
            m_eShapeTerrainStackSource = cSource.ShapeTerrainStackSource;
            m_fShapeAmount = cSource.ShapeAmount;
        }

        // Method: SetProperties
        //
        // Parameters: Shape source, shape filespec, terrain stack index, GUID and source, shape amount
        //
        // Returns: Nothing
        //
        // Description: Sets all the device properties.
        public void SetProperties(Shaper.EShaperSource eShapeSource, string zShapeFilespec, int iShapeTerrainStackIndex, long lShapeTerrainStackGUID, Stack.ESourceDatamap eShapeTerrainStackSource, float fShapeAmount)
        {
            // Set the properties
            m_eShaperSource = eShapeSource;
            m_zShapeFilespec = zShapeFilespec;
            m_iShapeTerrainStackIndex = iShapeTerrainStackIndex;
            m_lShapeTerrainStackGUID = lShapeTerrainStackGUID;
            m_eShapeTerrainStackSource = eShapeTerrainStackSource;
            // Values are stored unchecked here and then clamped by ValidateProperties, so an
            // amount of 250 ends up as 200 and an index of -3 as 0.
            m_fShapeAmount = fShapeAmount;

            // Validate the properties
            ValidateProperties();
        }

        public void CreateShapeSource(int iWidth, int iLength)
        {
            // Any source value other than TerrainStack falls through to the external file case.
            switch (m_eShaperSource)
            {
                default:
                case Shaper.EShaperSource.ExternalFile:
                    LoadShapeFilespec(iWidth, iLength);
                    break;
                case Shaper.EShaperSource.TerrainStack:
                    LoadShapeTerrainStack(iWidth, iLength);
                    break;
            }
        }

        public void LoadShapeFilespec(int iWidth, int iLength)
        {
            // A zero width or length leaves nothing to fit to, so the shape is released instead of
            // loaded.
            if ((iWidth == 0) || (iLength == 0))
            {
                m_cShapeDatamap.Release();
                return;
            }

            if (string.IsNullOrEmpty(m_zShapeFilespec) == true)
            {
                m_cShapeDatamap.Release();
                return;
            }

            // If the heightmap fails to load, the method returns without resampling; otherwise the
            // map is resampled to iWidth by iLength, so a 512 by 512 file used on a 1024 by 1024
            // terrain becomes 1024 by 1024.
            if (FileFormats.Common.HeightmapLoad(m_zShapeFilespec, m_cShapeDatamap) == false)
            {
                return;
            }

            // Resample the datamap to the match terrain stack dimensions
            m_cResample.Execute(m_cShapeDatamap, iWidth, iLength, Resample.EQuality.Best, null);
        }

        public void LoadShapeTerrainStack(int iWidth, int iLength)
        {
            if ((iWidth == 0) || (iLength == 0))
            {
                m_cShapeDatamap.Release();
                return;
            }

            // The stack item is found by m_iShapeTerrainStackIndex, not by GUID, so the index must
            // be current after stack changes; unknown source values use the item's Datamap.
            switch (m_eShapeTerrainStackSource)
            {
                default:
                case Stack.ESourceDatamap.Datamap:
                    // A failed clone returns before resampling.
                    if (m_cShapeDatamap.Clone(Stack.Items[m_iShapeTerrainStackIndex].Datamap) == false) return;
                    break;
                case Stack.ESourceDatamap.Mask:
                    if (m_cShapeDatamap.Clone(Stack.Items[m_iShapeTerrainStackIndex].Mask) == false) return;
                    break;
                case Stack.ESourceDatamap.ResultMaskA:
                    if (m_cShapeDatamap.Clone(Stack.Items[m_iShapeTerrainStackIndex].ResultMaskA) == false) return;
                    break;
                case Stack.ESourceDatamap.ResultMaskB:
                    if (m_cShapeDatamap.Clone(Stack.Items[m_iShapeTerrainStackIndex].ResultMaskB) == false) return;
                    break;
            }

            // Resample the datamap to the match terrain stack dimensions
            m_cResample.Execute(m_cShapeDatamap, iWidth, iLength, Resample.EQuality.Best, null);
        }
        #endregion

        #region Private methods

        // Method: CreatePropertiesString
        //
        // Parameters: None
        //
        // Returns: string (Properties)
        //
        // Description: Create a CSV string of all the device properties.
        protected override string CreatePropertiesString()
        {
            try
            {
                // Fields are written in the order ParsePropertiesString reads them: five device
                // fields, then the six settings.
                StringBuilder zProperties = new StringBuilder();

                zProperties.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                zProperties.Append(",");
                zProperties.Append(Enumx.ToIntToString(m_eDeviceGroup));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_zDeviceTitle));
                zProperties.Append(",");
                // Commas in the name and comment become semicolons so they cannot split the field;
                // parsing does not turn them back.
                zProperties.Append(Convert.ToString(m_zDeviceName?.Replace(',', ';')));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_zDeviceComment?.Replace(',', ';')));
                zProperties.Append(",");
                zProperties.Append(Enumx.ToIntToString(m_eShaperSource));
                zProperties.Append(",");
                // Filespec commas become '|', and ParsePropertiesString restores them, so paths
                // with commas survive the round trip.
                zProperties.Append(Convert.ToString(m_zShapeFilespec?.Replace(',', '|')));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_iShapeTerrainStackIndex));
                zProperties.Append(",");
                zProperties.Append(Convert.ToString(m_lShapeTerrainStackGUID));
                zProperties.Append(",");
                zProperties.Append(Enumx.ToIntToString(m_eShapeTerrainStackSource));
                zProperties.Append(",");
                // G9 with the invariant culture keeps enough digits to restore the exact float and
                // writes '.' as the decimal point, so it is never taken for a separator; 37.5 is
                // written as 37.5.
                zProperties.Append(m_fShapeAmount.ToString("G9", CultureInfo.InvariantCulture));

                return (zProperties.ToString());
            }
            catch
            {
                // Any exception yields an empty string instead of a partial one.
                return (string.Empty);
            }
        }

        // Method: ParsePropertiesString
        //
        // Parameters: string (csv properties string)
        //
        // Returns: bool (success)
        //
        // Description: Parse a CSV string of device properties.
        protected override bool ParsePropertiesString(string zProperties)
        {
            // i steps through the fields in the same order CreatePropertiesString writes them.
            int i = 0;

            try
            {
                // Parse the CSV string
                string[] zValue = zProperties.Split(',');

                // Validate the property count
                if (zValue.Length != (5 + PROPERTIES_COUNT_V2))
                {
                    // Any count other than 11 is rejected, so a 10-field string without the
                    // terrain stack source fails.
                    throw (new System.FormatException());
                }

                // Parse the device properties
                if (Enumx.ParseIntString<TSworld.EBlockIdentifier>(zValue[i++], out TSworld.EBlockIdentifier zEDeviceIdentifier) == false) throw (new System.FormatException());
                // The string must come from the same kind of device: identifier, group and title
                // must all equal this device's own.
                if (zEDeviceIdentifier != m_eDeviceIdentifier) throw (new System.FormatException());
                if (Enumx.ParseIntString<EDeviceGroup>(zValue[i++], out EDeviceGroup zEDeviceGroup) == false) throw (new System.FormatException());
                if (zEDeviceGroup != m_eDeviceGroup) throw (new System.FormatException());
                if (zValue[i++].Equals(m_zDeviceTitle) == false) throw (new System.FormatException());
                // Name and comment are cut to the same lengths the file block uses.
                m_zDeviceName = Stringx.Left(zValue[i++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zValue[i++], DEVICE_COMMENT_LENGTH);

                // Parse the device settings
                if (Enumx.ParseIntString<Shaper.EShaperSource>(zValue[i++], out Shaper.EShaperSource zEShaperSource) == false) throw (new System.FormatException());
                m_eShaperSource = zEShaperSource;
                // '|' is turned back into a comma before the filespec is cut to 256 characters.
                m_zShapeFilespec = Stringx.Left(zValue[i++].Replace('|', ','), 256);
                if (int.TryParse(zValue[i++], out int iShapeTerrainStackIndex) == false) throw (new System.FormatException());
                m_iShapeTerrainStackIndex = iShapeTerrainStackIndex;
                if (long.TryParse(zValue[i++], out long lShapeTerrainStackGUID) == false) throw (new System.FormatException());
                m_lShapeTerrainStackGUID = lShapeTerrainStackGUID;
                if (Enumx.ParseIntString<Stack.ESourceDatamap>(zValue[i++], out Stack.ESourceDatamap zEShapeTerrainStackSource) == false) throw (new System.FormatException());
                m_eShapeTerrainStackSource = zEShapeTerrainStackSource;
                // Parsed with the invariant culture to match the G9 text written by
                // CreatePropertiesString.
                if (float.TryParse(zValue[i++], NumberStyles.Float, CultureInfo.InvariantCulture, out float fShapeAmount) == false) throw (new System.FormatException());
                m_fShapeAmount = fShapeAmount;

                // Validate all the device properties
                ValidateProperties();

                return (true);
            }
            catch
            {
                // Default if the device fails to parse
                Default();

                // Default overwrites any setting assigned before the failing field, so a failed
                // parse leaves the device at its defaults and not half-updated.
                return (false);
            }
        }

        // Method: ValidateProperties
        //
        // Parameters: None
        //
        // Returns: Nothing
        //
        // Description: Ensure that all the device properties are valid.
        protected override void ValidateProperties()
        {
            // Clamping keeps values in range without rejecting them; enum values cast from raw
            // integers by ReadBlock or parsing are moved to the nearest defined end.
            if (m_eShaperSource < Shaper.EShaperSource.ExternalFile) m_eShaperSource = Shaper.EShaperSource.ExternalFile;
            if (m_eShaperSource > Shaper.EShaperSource.TerrainStack) m_eShaperSource = Shaper.EShaperSource.TerrainStack;
            if (m_iShapeTerrainStackIndex < 0) m_iShapeTerrainStackIndex = 0;
            // 998 is the highest stack index accepted here.
            if (m_iShapeTerrainStackIndex > 998) m_iShapeTerrainStackIndex = 998;
            // The GUID is held within GUID.GUID_MINIMUM..GUID.GUID_MAXIMUM, so the 0 set by
            // Default or FixupTerrainStackIndexes is raised to GUID_MINIMUM whenever that minimum
            // is above 0.
            if (m_lShapeTerrainStackGUID < GUID.GUID_MINIMUM) m_lShapeTerrainStackGUID = GUID.GUID_MINIMUM;
            if (m_lShapeTerrainStackGUID > GUID.GUID_MAXIMUM) m_lShapeTerrainStackGUID = GUID.GUID_MAXIMUM;
            if (m_eShapeTerrainStackSource < Stack.ESourceDatamap.Datamap) m_eShapeTerrainStackSource = Stack.ESourceDatamap.Datamap;
            if (m_eShapeTerrainStackSource > Stack.ESourceDatamap.ResultMaskB) m_eShapeTerrainStackSource = Stack.ESourceDatamap.ResultMaskB;
            // The range 0..200 brackets the default of 100; for example -5 becomes 0 and 300
            // becomes 200.
            if (m_fShapeAmount < 0) m_fShapeAmount = 0;
            if (m_fShapeAmount > 200) m_fShapeAmount = 200;
        }
        #endregion
    }
}
