/*
 * Wraps the flatten-edges modifier as a device that holds four settings: edge width, feather
 * width, fill style and custom fill value. Execute passes those settings and a datamap to one
 * FlattenEdges instance and times the call with the inherited stopwatch. The settings are saved in
 * a fixed-size binary block by WriteBlock and ReadBlock, and in a comma-separated string by
 * CreatePropertiesString and ParsePropertiesString. ValidateProperties clamps them after
 * SetProperties, ReadBlock and a successful parse, and before the edit dialog opens. The plain
 * property setters store values unchecked.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Editor.Viewport;
using static QUAMERA.HMES.Devices.BDevice;

namespace QUAMERA.HMES.Devices.Modifiers
{
    internal class FlattenEdgesDevice : BModifierDevice, IModifierDevice, IDevice
    {
        public const string FILE_BLOCK_NAME = "DevicesModifiersFlattenEdgesDevice";

        /// <summary>
        /// ReadDataBlockNameVersionFields compares the stored version with this value, and a
        /// mismatch makes ReadBlock skip the block.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 16777216u;

        /// <summary>
        /// WriteBlock writes this size and ReadBlock checks it, so any field added to or removed
        /// from the block must change this size as well.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144L;

        /// <summary>
        /// The four settings are each stored as four bytes: two ints, the fill style cast to int,
        /// and a float, which makes 16 bytes.
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 16L;

        /// <summary>
        /// This matches the zero passed to WritePadding in WriteBlock and the zero-length ReadBytes
        /// in ReadBlock.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0;

        private const int PROPERTIES_COUNT = 4;

        private int m_iEdgeWidth;

        private int m_iFeatherWidth;

        private HMES.Modifier.FlattenEdges.EFillStyle m_eFillStyle;

        private float m_fCustomFillValue;

        /// <summary>
        /// The one modifier instance, shared by both Execute overloads.
        /// </summary>
        private global::QUAMERA.HMES.Modifier.FlattenEdges m_cFlattenEdges = new global::QUAMERA.HMES.Modifier.FlattenEdges();

        public static string FileBlockName => FILE_BLOCK_NAME;

        /// <summary>
        /// Returns the same literal as FILE_BLOCK_SIZE, so the two must be kept equal.
        /// </summary>
        public static long FileBlockSize => 144L;

        public static uint FileBlockVersion => FILE_BLOCK_VERSION;

        /// <summary>
        /// The setter does not clamp. A value outside 1 to the edge maximum stays until
        /// ValidateProperties runs.
        /// </summary>
        public int EdgeWidth
        {
            get
            {
                return m_iEdgeWidth;
            }
            set
            {
                m_iEdgeWidth = value;
            }
        }

        public int FeatherWidth
        {
            get
            {
                return m_iFeatherWidth;
            }
            set
            {
                m_iFeatherWidth = value;
            }
        }

        public HMES.Modifier.FlattenEdges.EFillStyle FillStyle
        {
            get
            {
                return m_eFillStyle;
            }
            set
            {
                m_eFillStyle = value;
            }
        }

        public float CustomFillValue
        {
            get
            {
                return m_fCustomFillValue;
            }
            set
            {
                m_fCustomFillValue = value;
            }
        }

        [SuppressMessage("Usage", "CA2208:Instantiate argument exceptions correctly", Justification = "<Pending>")]
        public FlattenEdgesDevice()
        {
            // ParsePropertiesString rejects a string unless its identifier, group and title match
            // the values set here.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierFlattenEdges;
            m_eDeviceIdentifier = HMES.FileFormats.Hmes.TSworld.EBlockIdentifier.DeviceModifierFlattenEdges;
            m_eDeviceGroup = EDeviceGroup.Modifier;
            m_zDeviceTitle = HMES.Properties.Resources.zDevices_Modifiers_FlattenEdgesDevice_Title;
            m_zDeviceName = HMES.Properties.Resources.zDevices_Modifiers_FlattenEdgesDevice_Name;
            // The comment starts as the title text until a file block or a property string
            // replaces it.
            m_zDeviceComment = HMES.Properties.Resources.zDevices_Modifiers_FlattenEdgesDevice_Title;
            // The inherited block size is set from the same constant that WriteBlock and ReadBlock
            // use.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_nDoesSupportTerrainStackMask = true;
            // The four settings get their defaults here, so a new device is usable without reading
            // a block.
            Default();
        }

        /// <summary>
        /// Resets the timing and the four settings, but leaves the name, comment and datamap as
        /// they are. Every default lies inside the ranges ValidateProperties enforces.
        /// </summary>
        public override void Default()
        {
            m_swStopwatch.Reset();
            m_iEdgeWidth = 1;
            m_iFeatherWidth = 0;
            m_eFillStyle = HMES.Modifier.FlattenEdges.EFillStyle.Low;
            m_fCustomFillValue = 50f;
        }

        [SuppressMessage("Usage", "CA2213:Disposable fields should be disposed", Justification = "<Pending>")]
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamps first, so that the dialog opens on in-range values, and a skipped edit still
            // leaves the settings valid.
            ValidateProperties();
            // When editing is skipped, the current settings are accepted as if the dialog had
            // returned OK.
            if (m_nDoSkipEdit)
            {
                return true;
            }
            using xformModifierFlattenEdges xformModifierFlattenEdges = new xformModifierFlattenEdges();
            xformModifierFlattenEdges.dlgFlattenEdgesDevice = this;
            // Only an OK result counts as an accepted edit. Any other result returns false.
            if (xformModifierFlattenEdges.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            // Runs on the device's own datamap. The stopwatch measures only the modifier call.
            bool result = m_cFlattenEdges.Execute(m_cDatamap, m_iEdgeWidth, m_iFeatherWidth, m_eFillStyle, m_fCustomFillValue, cBackgroundWorker);
            m_swStopwatch.Stop();
            return result;
        }

        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();
            // Runs on the caller's datamap instead of m_cDatamap. ValidateProperties is not called
            // here, so the edge width keeps whatever bound the last validation gave it.
            bool result = m_cFlattenEdges.Execute(cDatamap, m_iEdgeWidth, m_iFeatherWidth, m_eFillStyle, m_fCustomFillValue, cBackgroundWorker);
            m_swStopwatch.Stop();
            return result;
        }

        [SuppressMessage("Minor Code Smell", "S2930:\"IDisposables\" should be disposed", Justification = "<Pending>")]
        public override void ReadBlock(BinaryReader binaryReader)
        {
            // If the start fields do not match FILE_BLOCK_SIZE, the block is logged as skipped and
            // the current settings are kept.
            if (!HMES.FileFormats.Hmes.Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }
            // The same handling applies when the name or version differs: a debug log entry, and
            // nothing is read.
            if (!HMES.FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }
            // The fields below must be read in exactly the order WriteBlock writes them.
            m_zDeviceName = HMES.FileIO.Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = HMES.FileIO.Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            m_iEdgeWidth = binaryReader.ReadInt32();
            m_iFeatherWidth = binaryReader.ReadInt32();
            // Any stored int is accepted here. An out-of-range value is clamped by
            // ValidateProperties at the end of the method.
            m_eFillStyle = (HMES.Modifier.FlattenEdges.EFillStyle)binaryReader.ReadInt32();
            m_fCustomFillValue = binaryReader.ReadSingle();
            // Reads the zero bytes of padding that WritePadding(binaryWriter, 0) wrote.
            binaryReader.ReadBytes(0);
            // A bad end marker is only logged. The values already read are kept and still
            // validated.
            if (!HMES.FileFormats.Hmes.Common.ReadDataBlockEndFields(binaryReader))
            {
                EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), HMES.Properties.Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }
            ValidateProperties();
        }

        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            // The layout is start fields, name and version, name, comment, the four settings,
            // padding, then end fields. ReadBlock depends on this order.
            HMES.FileFormats.Hmes.Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            HMES.FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);
            HMES.FileIO.Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            HMES.FileIO.Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iEdgeWidth);
            binaryWriter.Write(m_iFeatherWidth);
            // The enum is stored as its underlying int so that ReadBlock can cast it back.
            binaryWriter.Write((int)m_eFillStyle);
            binaryWriter.Write(m_fCustomFillValue);
            HMES.FileIO.Binary.WritePadding(binaryWriter, 0);
            HMES.FileFormats.Hmes.Common.WriteDataBlockEndFields(binaryWriter);
        }

        /// <summary>
        /// Takes the source's Colorset, Datamap and four settings, but not its name or comment. No
        /// validation is done, so the values arrive exactly as the source holds them.
        /// </summary>
        public void Copy(FlattenEdgesDevice cSource)
        {
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;
            m_iEdgeWidth = cSource.EdgeWidth;
            m_iFeatherWidth = cSource.FeatherWidth;
            m_eFillStyle = cSource.FillStyle;
            m_fCustomFillValue = cSource.CustomFillValue;
        }

        public void SetProperties(int iEdgeWidth, int iFeatherWidth, HMES.Modifier.FlattenEdges.EFillStyle eFillStyle, float fCustomFillValue)
        {
            m_iEdgeWidth = iEdgeWidth;
            m_iFeatherWidth = iFeatherWidth;
            m_eFillStyle = eFillStyle;
            m_fCustomFillValue = fCustomFillValue;
            // Clamps the new values. For example, an edge width of 0 becomes 1, and a feather
            // width of 150 becomes 100.
            ValidateProperties();
        }

        /// <summary>
        /// Builds nine comma-separated fields: identifier, group, title, name, comment, edge width,
        /// feather width, fill style and custom fill value. With edge 3, feather 10 and custom 50,
        /// the string ends in "3,10,&lt;fill&gt;,50".
        /// </summary>
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append(m_eDeviceIdentifier.ToIntToString());
                stringBuilder.Append(",");
                stringBuilder.Append(m_eDeviceGroup.ToIntToString());
                stringBuilder.Append(",");
                stringBuilder.Append(m_zDeviceTitle);
                stringBuilder.Append(",");
                // Commas become semicolons so the field count stays at nine. ParsePropertiesString
                // does not turn them back.
                stringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                stringBuilder.Append(",");
                stringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                stringBuilder.Append(",");
                stringBuilder.Append(Convert.ToString(m_iEdgeWidth));
                stringBuilder.Append(",");
                stringBuilder.Append(Convert.ToString(m_iFeatherWidth));
                stringBuilder.Append(",");
                stringBuilder.Append(m_eFillStyle.ToIntToString());
                stringBuilder.Append(",");
                // "G9" with the invariant culture writes enough digits to restore the float
                // exactly, always with a '.' separator, which matches the invariant parse in
                // ParsePropertiesString.
                stringBuilder.Append(m_fCustomFillValue.ToString("G9", CultureInfo.InvariantCulture));
                return stringBuilder.ToString();
            }
            catch
            {
                // An empty result splits into one part, so ParsePropertiesString would reject it.
                return string.Empty;
            }
        }

        [SuppressMessage("Usage", "CA2208:Instantiate argument exceptions correctly", Justification = "<Pending>")]
        protected override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                int iIndex = 0;
                HMES.FileFormats.Hmes.TSworld.EBlockIdentifier eDeviceIdentifier;
                EDeviceGroup eDeviceGroup;
                float fValue;
                int iValue;
                HMES.Modifier.FlattenEdges.EFillStyle eFillStyle;
                // Commas in the name and comment are written as semicolons, so a string made by
                // CreatePropertiesString always has nine parts.
                string[] azProperties = zProperties.Split(',');
                if (azProperties.Length != 9)
                {
                    throw new FormatException();
                }
                // The identifier must equal this device's own, so a string made by another device
                // type is refused.
                if (Enumx.ParseIntString(azProperties[iIndex++], out eDeviceIdentifier))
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
                if (Enumx.ParseIntString(azProperties[iIndex++], out eDeviceGroup))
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
                // The title must match the resource text exactly, with no case folding or
                // trimming.
                if (!string.Equals(azProperties[iIndex++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }
                // The name and comment are cut to the lengths the binary block can hold.
                m_zDeviceName = azProperties[iIndex++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = azProperties[iIndex++].Left(DEVICE_COMMENT_LENGTH);
                // int.TryParse here uses the current culture, unlike the invariant float parse
                // below.
                if (int.TryParse(azProperties[iIndex++], out iValue))
                {
                    m_iEdgeWidth = iValue;
                }
                else
                {
                    throw new FormatException();
                }
                if (int.TryParse(azProperties[iIndex++], out iValue))
                {
                    m_iFeatherWidth = iValue;
                }
                else
                {
                    throw new FormatException();
                }
                if (Enumx.ParseIntString(azProperties[iIndex++], out eFillStyle))
                {
                    m_eFillStyle = eFillStyle;
                }
                else
                {
                    throw new FormatException();
                }
                // Uses the invariant culture, matching the "G9" output of CreatePropertiesString.
                if (float.TryParse(azProperties[iIndex++], NumberStyles.Float, CultureInfo.InvariantCulture, out fValue))
                {
                    m_fCustomFillValue = fValue;
                }
                else
                {
                    throw new FormatException();
                }
                // The parsed values are clamped like any others. An edge width of 0 in the string
                // ends up as 1.
                ValidateProperties();
                return true;
            }
            catch
            {
                // The four settings return to their defaults, but a name and comment already taken
                // from the string are kept.
                Default();
                return false;
            }
        }

        protected override void ValidateProperties()
        {
            // Without a datamap, the edge width is held to 1 through 256. For example, 300 becomes
            // 256 and -5 becomes 1.
            if (Datamap.IsNullOrEmpty(m_cDatamap))
            {
                if (m_iEdgeWidth < 1)
                {
                    m_iEdgeWidth = 1;
                }
                if (m_iEdgeWidth > 256)
                {
                    m_iEdgeWidth = 256;
                }
            }
            else
            {
                // With a datamap, the upper bound comes from the modifier for that datamap instead
                // of the fixed 256.
                int edgeWidthMaximum = global::QUAMERA.HMES.Modifier.FlattenEdges.GetEdgeWidthMaximum(m_cDatamap);
                if (m_iEdgeWidth < 1)
                {
                    m_iEdgeWidth = 1;
                }
                if (m_iEdgeWidth > edgeWidthMaximum)
                {
                    m_iEdgeWidth = edgeWidthMaximum;
                }
            }
            // The feather width is held to 0 through 100.
            if (m_iFeatherWidth < 0)
            {
                m_iFeatherWidth = 0;
            }
            if (m_iFeatherWidth > 100)
            {
                m_iFeatherWidth = 100;
            }
            // The fill style is treated as an int: a negative value becomes Minimum, and a value
            // above 6 becomes Custom.
            if ((int)m_eFillStyle < 0)
            {
                m_eFillStyle = HMES.Modifier.FlattenEdges.EFillStyle.Minimum;
            }
            if ((int)m_eFillStyle > 6)
            {
                m_eFillStyle = HMES.Modifier.FlattenEdges.EFillStyle.Custom;
            }
            // The custom fill value is held to 0 through 100, the same scale as its default of 50.
            if (m_fCustomFillValue < 0f)
            {
                m_fCustomFillValue = 0f;
            }
            if (m_fCustomFillValue > 100f)
            {
                m_fCustomFillValue = 100f;
            }
        }
    }
}
