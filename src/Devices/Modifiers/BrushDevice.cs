/*
 * Stamps a brush heightmap onto a terrain datamap and stores the settings that control the stamp.
 * Prepare loads the brush into the brush and alpha datamaps, either from an image file or by
 * cloning a terrain stack item. Each Execute overload then hands those datamaps, plus the
 * placement, scale, rotation, blend and edge-blend values, to one shared Brush instance and times
 * the call with the stopwatch. Settings are kept in two forms, a fixed-size binary block and a
 * comma-separated properties string. Edit, SetProperties, a completed ReadBlock and a successful
 * parse clamp values through ValidateProperties.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using QUAMERA.HMES.Modifier;

#endregion

namespace QUAMERA.HMES.Devices.Modifiers
{
    /// <summary>
    /// Holds the persisted settings and the loaded brush data side by side; Default clears both, so
    /// after a reset Prepare must run again before Execute has a brush to stamp.
    /// </summary>
    internal class BrushDevice : BModifierDevice, IModifierDevice
    {
        #region Constants

        /// <summary>
        /// Block name written by WriteBlock and compared by ReadBlock; a block stored under any
        /// other name is skipped on read.
        /// </summary>
        private const string FILE_BLOCK_NAME = "DevicesModifiersBrushDevice";
        /// <summary>
        /// Version stamp compared on read; a block with a different version is skipped and the
        /// device keeps its current settings.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Total block size in bytes, passed to both the start-field reader and writer and stored
        /// in m_lFileBlockSizeInBytes by the constructor.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 448;
        /// <summary>
        /// Matches the sum of the brush fields in the block: 4 (source) + 256 (filespec) + 4 (stack
        /// index) + 8 (GUID) + 4 (blend) + 4 + 4 + 4 (location X, Z, Y) + 16 (three scales and
        /// rotation) + 4 (edge blend) = 308.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 308;
        /// <summary>
        /// Bytes written after the edge blend value and read back and discarded, so reads and
        /// writes keep the same layout.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 12;
        /// <summary>
        /// Number of brush-specific entries in the properties string; the parser expects this plus
        /// 5 header entries (identifier, group, title, name, comment), 18 in all.
        /// </summary>
        private const int PROPERTIES_COUNT = 13;

        #endregion

        #region Fields

        private Brush.EBrushSource m_eBrushSource;
        private string m_zBrushFilespec;
        private int m_iTerrainStackIndex;
        private long m_lTerrainStackIndexGUID;
        private Brush.EBlendType m_eBlendType;
        private int m_iLocationX;
        private int m_iLocationY;
        /// <summary>
        /// Height offset of the stamp, exposed through LocationH; validation keeps it in -100 to
        /// 200.
        /// </summary>
        private float m_fLocationZ;
        private float m_fScaleX;
        private float m_fScaleY;
        /// <summary>
        /// Vertical scale, exposed as ScaleH; it has a lower ceiling (100) than the horizontal
        /// scales (500).
        /// </summary>
        private float m_fScaleZ;
        /// <summary>
        /// Exposed as Rotation; clamped to 0 to 360, not wrapped.
        /// </summary>
        private float m_fRotationZ;
        private int m_iEdgeBlend;

        #endregion

        #region Variables

        /// <summary>
        /// Single Brush engine shared by both Execute overloads.
        /// </summary>
        private Brush m_cBrush = new Brush();
        /// <summary>
        /// Filled by Prepare from the chosen source and released by Default and before each reload.
        /// </summary>
        private Datamap m_cBrushDatamap = new Datamap();
        /// <summary>
        /// Filled only by the file-load path; the terrain stack path leaves it released.
        /// </summary>
        private Datamap m_cAlphaDatamap = new Datamap();

        #endregion

        #region Constructors

        /// <summary>
        /// Sets the device identity and capability flags, then calls Default so every setting
        /// starts in range and both brush datamaps start empty.
        /// </summary>
        public BrushDevice()
        {
            m_eDeviceType = DeviceExecute.DeviceManager.EDeviceType.ModifierBrush;
            m_eDeviceIdentifier = FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierBrush;
            m_eDeviceGroup = BDevice.EDeviceGroup.Modifier;
            m_zDeviceTitle = Properties.Resources.zDevices_Modifiers_BrushDevice_Title;
            m_zDeviceName = Properties.Resources.zDevices_Modifiers_BrushDevice_Name;
            // The comment is seeded with the title resource, not a separate comment resource.
            m_zDeviceComment = Properties.Resources.zDevices_Modifiers_BrushDevice_Title;
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            m_lMemoryUsed = 1;
            m_nDoesSupportMultiThread = true;
            Default();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Static accessors let callers size or identify a block without creating a device.
        /// </summary>
        public static string FileBlockName => FILE_BLOCK_NAME;
        public static long FileBlockSize => FILE_BLOCK_SIZE;
        public static uint FileBlockVersion => FILE_BLOCK_VERSION;
        public Brush.EBrushSource BrushSource
        {
            set => m_eBrushSource = value;
            get => m_eBrushSource;
        }

        public string BrushFilespec
        {
            set => m_zBrushFilespec = value;
            get => m_zBrushFilespec;
        }

        public Datamap BrushDatamap => m_cBrushDatamap;
        public Datamap AlphaDatamap => m_cAlphaDatamap;

        public int TerrainStackIndex
        {
            set => m_iTerrainStackIndex = value;
            get => m_iTerrainStackIndex;
        }

        public long TerrainStackIndexGUID
        {
            set => m_lTerrainStackIndexGUID = value;
            get => m_lTerrainStackIndexGUID;
        }

        public Brush.EBlendType BlendType
        {
            set => m_eBlendType = value;
            get => m_eBlendType;
        }

        public int LocationX
        {
            set => m_iLocationX = value;
            get => m_iLocationX;
        }

        public int LocationY
        {
            set => m_iLocationY = value;
            get => m_iLocationY;
        }

        /// <summary>
        /// Backed by m_fLocationZ; the H and Z names refer to the same value.
        /// </summary>
        public float LocationH
        {
            set => m_fLocationZ = value;
            get => m_fLocationZ;
        }

        public float ScaleX
        {
            set => m_fScaleX = value;
            get => m_fScaleX;
        }

        public float ScaleY
        {
            set => m_fScaleY = value;
            get => m_fScaleY;
        }

        public float ScaleH
        {
            set => m_fScaleZ = value;
            get => m_fScaleZ;
        }

        public float Rotation
        {
            set => m_fRotationZ = value;
            get => m_fRotationZ;
        }

        public int EdgeBlend
        {
            set => m_iEdgeBlend = value;
            get => m_iEdgeBlend;
        }

        #endregion

        #region IDevice

        /// <summary>
        /// Resets the stopwatch, every brush setting and both brush datamaps; name, comment and
        /// title are not touched. Used by the constructor and by a failed parse to undo partial
        /// assignments.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
            m_eBrushSource = Brush.EBrushSource.ExternalFile;
            // A null filespec makes LoadBrushFilespec succeed with empty datamaps rather than
            // report a missing file.
            m_zBrushFilespec = null;
            m_iTerrainStackIndex = 0;
            m_lTerrainStackIndexGUID = 0;
            m_eBlendType = Brush.EBlendType.Additive;
            m_iLocationX = 0;
            m_iLocationY = 0;
            m_fLocationZ = 0.0f;
            // Scales of 100 sit inside every validation range; ScaleH at 100 is already its
            // maximum.
            m_fScaleX = 100.0f;
            m_fScaleY = 100.0f;
            m_fScaleZ = 100.0f;
            m_fRotationZ = 0.0f;
            m_iEdgeBlend = 0;
            m_cBrushDatamap.Release();
            m_cAlphaDatamap.Release();
        }

        /// <summary>
        /// Clamps the settings before the dialog so it opens with in-range values. With
        /// m_nDoSkipEdit set, it reports success without showing anything; otherwise the result is
        /// true only when the dialog closes with OK.
        /// </summary>
        public override bool Edit(Editor.Viewport.xUCViewportControl cViewportControl)
        {
            ValidateProperties();
            if (m_nDoSkipEdit == true)
            {
                return true;
            }
            using (var xform = new xformModifierBrush())
            {
                xform.dlgBrushDevice = this;
                xform.dlgEditorViewportControl = cViewportControl;
                if (xform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Loads the brush for the current source; must run before Execute, which only reads what
        /// is already in the brush and alpha datamaps.
        /// </summary>
        public override bool Prepare()
        {
            return CreateBrushSource();
        }

        /// <summary>
        /// Stamps onto the device's own m_cDatamap, passing false for the flag that the other
        /// overload passes as true. The stopwatch is reset first, so it measures only this call.
        /// </summary>
        public override bool Execute(System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            var result = m_cBrush.Execute(m_cDatamap, m_cBrushDatamap, m_cAlphaDatamap, m_eBlendType, m_iLocationX,
                m_iLocationY, m_fLocationZ, m_fScaleX, m_fScaleY, m_fScaleZ, m_fRotationZ, m_iEdgeBlend, false,
                cBackgroundWorker);
            m_swStopwatch.Stop();
            return result;
        }

        /// <summary>
        /// Same stamp, but onto a caller-supplied datamap and with the flag set to true; the
        /// device's own m_cDatamap is not used.
        /// </summary>
        public override bool Execute(Datamap cDatamap, System.ComponentModel.BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            var result = m_cBrush.Execute(cDatamap, m_cBrushDatamap, m_cAlphaDatamap, m_eBlendType, m_iLocationX,
                m_iLocationY, m_fLocationZ, m_fScaleX, m_fScaleY, m_fScaleZ, m_fRotationZ, m_iEdgeBlend, true,
                cBackgroundWorker);
            m_swStopwatch.Stop();
            return result;
        }

        /// <summary>
        /// Reads fields in exactly the order WriteBlock writes them. A size or name/version
        /// mismatch logs a debug entry and returns early, leaving every setting as it was and
        /// skipping validation.
        /// </summary>
        public override void ReadBlock(BinaryReader binaryReader)
        {
            if (FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            if (FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Name and comment use the base class's fixed widths, so their byte count depends on
            // those constants, not on the text.
            m_zDeviceName = FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // Enums are stored as 32-bit integers; out-of-range values read here are clamped by
            // ValidateProperties at the end.
            m_eBrushSource = (Brush.EBrushSource)binaryReader.ReadInt32();
            m_zBrushFilespec = FileIO.Binary.ReadString(binaryReader, 256);
            m_iTerrainStackIndex = binaryReader.ReadInt32();
            m_lTerrainStackIndexGUID = binaryReader.ReadInt64();
            m_eBlendType = (Brush.EBlendType)binaryReader.ReadInt32();
            m_iLocationX = binaryReader.ReadInt32();
            // The block stores location Z between X and Y; WriteBlock uses the same X, Z, Y order,
            // and changing either side alone would shift every later field.
            m_fLocationZ = binaryReader.ReadSingle();
            m_iLocationY = binaryReader.ReadInt32();
            m_fScaleX = binaryReader.ReadSingle();
            m_fScaleY = binaryReader.ReadSingle();
            m_fScaleZ = binaryReader.ReadSingle();
            m_fRotationZ = binaryReader.ReadSingle();
            m_iEdgeBlend = binaryReader.ReadInt32();
            // Consumes the padding so the end-field check lands on the right bytes.
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // An end-field mismatch is only logged: the values already read are kept and still
            // validated.
            if (FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock,
                    System.Reflection.MethodBase.GetCurrentMethod(),
                    Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            ValidateProperties();
        }

        /// <summary>
        /// Writes the block in the fixed layout ReadBlock expects. String fields are given fixed
        /// widths (name, comment, 256 for the filespec), so the block stays FILE_BLOCK_SIZE
        /// whatever the text length.
        /// </summary>
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write((int)m_eBrushSource);
            FileIO.Binary.WriteString(binaryWriter, m_zBrushFilespec, 256);
            binaryWriter.Write(m_iTerrainStackIndex);
            binaryWriter.Write(m_lTerrainStackIndexGUID);
            binaryWriter.Write((int)m_eBlendType);
            binaryWriter.Write(m_iLocationX);
            binaryWriter.Write(m_fLocationZ);
            // Y follows Z here to match the read order.
            binaryWriter.Write(m_iLocationY);
            binaryWriter.Write(m_fScaleX);
            binaryWriter.Write(m_fScaleY);
            binaryWriter.Write(m_fScaleZ);
            binaryWriter.Write(m_fRotationZ);
            binaryWriter.Write(m_iEdgeBlend);
            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);
            FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Rebuilds the stack index from the stored GUID, since positions in the stack can change
        /// while the GUID identifies the item.
        /// </summary>
        public override void FixupTerrainStackIndexes()
        {
            m_iTerrainStackIndex = TerrainStack.Stack.GetStackItemGUIDIndex(m_lTerrainStackIndexGUID);
            // A lookup result of 0 is treated as no match and the GUID is cleared to 0. Validation
            // would later raise that 0 to GUID_MINIMUM if it were below it.
            if (m_iTerrainStackIndex == 0)
            {
                m_lTerrainStackIndexGUID = 0;
            }
        }

        #endregion

        /// <summary>
        /// Takes every brush setting plus the base datamap and colorset from the source. The brush
        /// datamaps are assigned rather than passed through Clone as in LoadBrushTerrainStack. Name
        /// and comment are not copied, and no validation runs, so the source's values arrive as
        /// they are.
        /// </summary>
        public void Copy(BrushDevice cSource)
        {
            m_cDatamap = cSource.Datamap;
            m_cColorset = cSource.Colorset;
            m_cBrushDatamap = cSource.BrushDatamap;
            m_cAlphaDatamap = cSource.AlphaDatamap;
            m_eBrushSource = cSource.BrushSource;
            m_zBrushFilespec = cSource.BrushFilespec;
            m_iTerrainStackIndex = cSource.TerrainStackIndex;
            m_lTerrainStackIndexGUID = cSource.TerrainStackIndexGUID;
            m_eBlendType = cSource.BlendType;
            m_iLocationX = cSource.LocationX;
            m_iLocationY = cSource.LocationY;
            m_fLocationZ = cSource.LocationH;
            m_fScaleX = cSource.ScaleX;
            m_fScaleY = cSource.ScaleY;
            m_fScaleZ = cSource.ScaleH;
            m_fRotationZ = cSource.Rotation;
            m_iEdgeBlend = cSource.EdgeBlend;
        }

        /// <summary>
        /// Assigns all brush settings in one call and then clamps them; for example, a ScaleX of
        /// 0.5 ends up as 1.0 and an edge blend of 40 as 25.
        /// </summary>
        public void SetProperties(Brush.EBrushSource eBrushSource, string zBrushFilespec, string zBlendFilespec,
            int iTerrainStackIndex, long lTerrainStackIndexGUID, Brush.EBlendType eBlendType, int iLocationX,
            int iLocationY, float fLocationZ, float fScaleX, float fScaleY, float fScaleZ, float fRotationZ,
            int iEdgeBlend)
        {
            m_eBrushSource = eBrushSource;
            m_zBrushFilespec = zBrushFilespec;
            m_iTerrainStackIndex = iTerrainStackIndex;
            m_lTerrainStackIndexGUID = lTerrainStackIndexGUID;
            m_eBlendType = eBlendType;
            m_iLocationX = iLocationX;
            m_iLocationY = iLocationY;
            m_fLocationZ = fLocationZ;
            m_fScaleX = fScaleX;
            m_fScaleY = fScaleY;
            m_fScaleZ = fScaleZ;
            m_fRotationZ = fRotationZ;
            m_iEdgeBlend = iEdgeBlend;
            ValidateProperties();
        }

        /// <summary>
        /// Picks the loader from the brush source. An enum value matching neither case falls
        /// through to the file loader, like ExternalFile.
        /// </summary>
        public bool CreateBrushSource()
        {
            switch (m_eBrushSource)
            {
                case Brush.EBrushSource.ExternalFile:
                    return LoadBrushFilespec();
                case Brush.EBrushSource.TerrainStack:
                    // The terrain stack path reports success unconditionally; its result does not
                    // depend on a status check.
                    LoadBrushTerrainStack();
                    return true;
            }
            return LoadBrushFilespec();
        }

        /// <summary>
        /// Releases both datamaps first so a failed or skipped load never leaves the previous brush
        /// in place.
        /// </summary>
        public bool LoadBrushFilespec()
        {
            m_cBrushDatamap.Release();
            m_cAlphaDatamap.Release();
            // No filespec means no brush: the load succeeds with empty datamaps.
            if (String.IsNullOrEmpty(m_zBrushFilespec) == true)
            {
                return true;
            }
            // A missing file records an error through ErrorManager and returns false, which
            // Prepare passes on to its caller.
            if (Filex.FileExists(m_zBrushFilespec) == false)
            {
                ErrorManager.SetError(
                    "The Brush Device Filespec is missing, possibly deleted moved or renamed.");
                return false;
            }
            // The extension is lower-cased, so ".PNG" and ".png" take the same branch. Any other
            // extension leaves the image libraries' read method as it was.
            switch (FileSystem.Extension.GetExtension(m_zBrushFilespec).ToLower())
            {
                case ".png":
                    // ReadMethod is a static setting on the library type; it is set here and not
                    // reset afterwards, so it still holds for later reads.
                    LibPNG.Image.ReadMethod = LibPNG.Image.EPngReadMethod.Scale;
                    break;
                case ".tif":
                    LibTIF.Image.ReadMethod = LibTIF.Image.ETifReadMethod.Scale;
                    break;
                case ".tiff":
                    LibTIF.Image.ReadMethod = LibTIF.Image.ETifReadMethod.Scale;
                    break;
            }
            // The outcome of HeightmapLoad is not checked; the method returns true once it has
            // been called.
            FileFormats.Common.HeightmapLoad(m_zBrushFilespec, m_cBrushDatamap, m_cAlphaDatamap);
            return true;
        }

        /// <summary>
        /// Clones the stack item's datamap into the brush datamap. The alpha datamap is released
        /// and stays empty on this path.
        /// </summary>
        public void LoadBrushTerrainStack()
        {
            m_cBrushDatamap.Release();
            m_cAlphaDatamap.Release();
            // Indexes Items with m_iTerrainStackIndex, which validation keeps between 0 and 998.
            m_cBrushDatamap.Clone(TerrainStack.Stack.Items[m_iTerrainStackIndex].Datamap);
        }

        #region Helpers -- Properties String

        /// <summary>
        /// Builds 18 comma-separated fields: five header fields followed by the 13 brush settings,
        /// in the order ParsePropertiesString reads them. Any exception yields an empty string.
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                var result = new System.Text.StringBuilder();
                result.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                result.Append(",");
                result.Append(Enumx.ToIntToString(m_eDeviceGroup));
                result.Append(",");
                result.Append(m_zDeviceTitle);
                result.Append(",");
                // Commas in the name and comment become semicolons so they cannot split fields.
                // The parser does not turn them back, and a null value adds an empty field.
                result.Append(m_zDeviceName?.Replace(',', ';'));
                result.Append(",");
                result.Append(m_zDeviceComment?.Replace(',', ';'));
                result.Append(",");
                result.Append(Enumx.ToIntToString(m_eBrushSource));
                result.Append(",");
                // Commas in the filespec become '|', and the parser turns '|' back into commas; a
                // filespec that already holds '|' comes back with commas there.
                result.Append(m_zBrushFilespec?.Replace(',', '|'));
                result.Append(",");
                result.Append(Convert.ToString(m_iTerrainStackIndex));
                result.Append(",");
                result.Append(Convert.ToString(m_lTerrainStackIndexGUID));
                result.Append(",");
                result.Append(Enumx.ToIntToString(m_eBlendType));
                result.Append(",");
                result.Append(Convert.ToString(m_iLocationX));
                result.Append(",");
                result.Append(Convert.ToString(m_iLocationY));
                result.Append(",");
                // "G9" with the invariant culture gives enough digits to round-trip a float and
                // always uses '.' as the decimal point, so the text parses the same under any
                // culture.
                result.Append(m_fLocationZ.ToString("G9", CultureInfo.InvariantCulture));
                result.Append(",");
                result.Append(m_fScaleX.ToString("G9", CultureInfo.InvariantCulture));
                result.Append(",");
                result.Append(m_fScaleY.ToString("G9", CultureInfo.InvariantCulture));
                result.Append(",");
                result.Append(m_fScaleZ.ToString("G9", CultureInfo.InvariantCulture));
                result.Append(",");
                result.Append(m_fRotationZ.ToString("G9", CultureInfo.InvariantCulture));
                result.Append(",");
                result.Append(Convert.ToString(m_iEdgeBlend));
                return result.ToString();
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Parses the string built by CreatePropertiesString. Any mismatch throws FormatException
        /// into the catch, which calls Default and returns false. As a result, a half-parsed string
        /// never leaves some settings changed and others not.
        /// </summary>
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                var iPropertyIndex = 0;
                string[] zSplit = zProperties.Split(new char[] { ',' });
                // 13 settings plus 5 header fields gives 18. An escaped filespec cannot add
                // fields, but any extra comma in the title would.
                if (zSplit.Length != PROPERTIES_COUNT + 5)
                {
                    throw new FormatException();
                }
                // The identifier, group and title must match this device exactly; a string built
                // by another device type is rejected.
                if (Enumx.ParseIntString<FileFormats.Hmes.TSworld.EBlockIdentifier>(zSplit[iPropertyIndex++], out var eDeviceIdentifier) == true)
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
                if (Enumx.ParseIntString<EDeviceGroup>(zSplit[iPropertyIndex++], out var eDeviceGroup) == true)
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
                if (!string.Equals(zSplit[iPropertyIndex++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }
                // Name and comment are cut to the same widths used by the binary block.
                m_zDeviceName = Stringx.Left(zSplit[iPropertyIndex++], DEVICE_NAME_LENGTH);
                m_zDeviceComment = Stringx.Left(zSplit[iPropertyIndex++], DEVICE_COMMENT_LENGTH);
                if (Enumx.ParseIntString<Brush.EBrushSource>(zSplit[iPropertyIndex++], out var eBrushSource) == true)
                {
                    m_eBrushSource = eBrushSource;
                }
                else
                {
                    throw new FormatException();
                }
                // '|' is turned back into ',' before the filespec is cut to the 256 characters the
                // block allows.
                m_zBrushFilespec = Stringx.Left(zSplit[iPropertyIndex++].Replace('|', ','), 256);
                if (int.TryParse(zSplit[iPropertyIndex++], out var iTerrainStackIndex) == true)
                {
                    m_iTerrainStackIndex = iTerrainStackIndex;
                }
                else
                {
                    throw new FormatException();
                }
                if (long.TryParse(zSplit[iPropertyIndex++], out var lTerrainStackIndexGUID) == true)
                {
                    m_lTerrainStackIndexGUID = lTerrainStackIndexGUID;
                }
                else
                {
                    throw new FormatException();
                }
                if (Enumx.ParseIntString<Brush.EBlendType>(zSplit[iPropertyIndex++], out var eBlendType) == true)
                {
                    m_eBlendType = eBlendType;
                }
                else
                {
                    throw new FormatException();
                }
                if (int.TryParse(zSplit[iPropertyIndex++], out var iLocationX) == true)
                {
                    m_iLocationX = iLocationX;
                }
                else
                {
                    throw new FormatException();
                }
                if (int.TryParse(zSplit[iPropertyIndex++], out var iLocationY) == true)
                {
                    m_iLocationY = iLocationY;
                }
                else
                {
                    throw new FormatException();
                }
                // Floats are parsed with the invariant culture to match the "G9" invariant output;
                // the int fields use the default parse.
                if (float.TryParse(zSplit[iPropertyIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out var fLocationZ) == true)
                {
                    m_fLocationZ = fLocationZ;
                }
                else
                {
                    throw new FormatException();
                }
                if (float.TryParse(zSplit[iPropertyIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out var fScaleX) == true)
                {
                    m_fScaleX = fScaleX;
                }
                else
                {
                    throw new FormatException();
                }
                if (float.TryParse(zSplit[iPropertyIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out var fScaleY) == true)
                {
                    m_fScaleY = fScaleY;
                }
                else
                {
                    throw new FormatException();
                }
                if (float.TryParse(zSplit[iPropertyIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out var fScaleZ) == true)
                {
                    m_fScaleZ = fScaleZ;
                }
                else
                {
                    throw new FormatException();
                }
                if (float.TryParse(zSplit[iPropertyIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out var fRotationZ) == true)
                {
                    m_fRotationZ = fRotationZ;
                }
                else
                {
                    throw new FormatException();
                }
                if (int.TryParse(zSplit[iPropertyIndex++], out var iEdgeBlend) == true)
                {
                    m_iEdgeBlend = iEdgeBlend;
                }
                else
                {
                    throw new FormatException();
                }
                // Values that parse but lie out of range are clamped, not rejected, so this path
                // still returns true.
                ValidateProperties();
                return true;
            }
            catch
            {
                Default();
                return false;
            }
        }

        /// <summary>
        /// Clamps each setting to its allowed range instead of rejecting it. A value past either
        /// end becomes that end: rotation 400 becomes 360, not 40, and LocationX -600000 becomes
        /// -500000.
        /// </summary>
        protected override void ValidateProperties()
        {
            if (m_eBrushSource < 0)
            {
                m_eBrushSource = Brush.EBrushSource.ExternalFile;
            }
            if (m_eBrushSource > Brush.EBrushSource.TerrainStack)
            {
                m_eBrushSource = Brush.EBrushSource.TerrainStack;
            }
            if (m_iTerrainStackIndex < 0)
            {
                m_iTerrainStackIndex = 0;
            }
            // 998 is the highest stack index kept, whatever the number of items in the stack.
            if (m_iTerrainStackIndex > 998)
            {
                m_iTerrainStackIndex = 998;
            }
            if (m_lTerrainStackIndexGUID < GUID.GUID_MINIMUM)
            {
                m_lTerrainStackIndexGUID = GUID.GUID_MINIMUM;
            }
            if (m_lTerrainStackIndexGUID > GUID.GUID_MAXIMUM)
            {
                m_lTerrainStackIndexGUID = GUID.GUID_MAXIMUM;
            }
            // Blend types are kept between Alpha and Additive by their enum order.
            if (m_eBlendType < Brush.EBlendType.Alpha)
            {
                m_eBlendType = Brush.EBlendType.Alpha;
            }
            if (m_eBlendType > Brush.EBlendType.Additive)
            {
                m_eBlendType = Brush.EBlendType.Additive;
            }
            if (m_iLocationX < -500000)
            {
                m_iLocationX = -500000;
            }
            if (m_iLocationX > 500000)
            {
                m_iLocationX = 500000;
            }
            if (m_iLocationY < -500000)
            {
                m_iLocationY = -500000;
            }
            if (m_iLocationY > 500000)
            {
                m_iLocationY = 500000;
            }
            // Height offset range is uneven: it can reach 200 upward but only -100 downward.
            if (m_fLocationZ < -100.0f)
            {
                m_fLocationZ = -100.0f;
            }
            if (m_fLocationZ > 200.0f)
            {
                m_fLocationZ = 200.0f;
            }
            if (m_fScaleX < 1.0f)
            {
                m_fScaleX = 1.0f;
            }
            if (m_fScaleX > 500.0f)
            {
                m_fScaleX = 500.0f;
            }
            if (m_fScaleY < 1.0f)
            {
                m_fScaleY = 1.0f;
            }
            if (m_fScaleY > 500.0f)
            {
                m_fScaleY = 500.0f;
            }
            if (m_fScaleZ < 1.0f)
            {
                m_fScaleZ = 1.0f;
            }
            // The vertical scale tops out at 100 while the horizontal scales go up to 500.
            if (m_fScaleZ > 100.0f)
            {
                m_fScaleZ = 100.0f;
            }
            if (m_fRotationZ < 0.0f)
            {
                m_fRotationZ = 0.0f;
            }
            if (m_fRotationZ > 360.0f)
            {
                m_fRotationZ = 360.0f;
            }
            if (m_iEdgeBlend < 0)
            {
                m_iEdgeBlend = 0;
            }
            // Edge blend is held to 0 through 25.
            if (m_iEdgeBlend > 25)
            {
                m_iEdgeBlend = 25;
            }
        }

        #endregion
    }
}
