/*
 * Wraps an erosion modifier as an editor device that holds two settings, a cell size and a loop
 * count, and hands them with a datamap to an Erode object when executed. The settings reach the
 * device through the edit dialog, SetProperties, a comma-separated properties string or a binary
 * file block, and most of these paths end in ValidateProperties, which clamps both values into
 * range. WriteBlock and ReadBlock must keep the same field order: start fields, name and version,
 * name, comment, cell size, loop count, padding, end fields. Each Execute overload restarts the
 * shared stopwatch, so it only times the latest run.
 */
using QUAMERA.HMES.DeviceExecute;
using static QUAMERA.HMES.DeviceExecute.DeviceManager;
using QUAMERA.HMES.Editor;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using static QUAMERA.HMES.EventLog.DataLog;

namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
        /// <summary>
        /// Defines the <see cref="ErodeDevice" />
        /// </summary>
        internal class ErodeDevice : BModifierDevice
        {
                #region Fields

                /// <summary>
                /// Block name written by WriteBlock and checked by ReadBlock together with the
                /// version; a block whose name or version fails that check is skipped.
                /// </summary>
                private const string
                        FILE_BLOCK_NAME = "DevicesModifiersErodeDevice";

                private const uint
                        FILE_BLOCK_VERSION = 0x01000000;

                /// <summary>
                /// Passed to both the start-field read and write and stored as the device's block
                /// size in the constructor, so all three places agree on one value.
                /// </summary>
                private const long
                        FILE_BLOCK_SIZE = 144;

                /// <summary>
                /// ParsePropertiesString expects one field fewer than this value, i.e. exactly 7
                /// comma-separated fields.
                /// </summary>
                private const long
                        FILE_BLOCK_PROPERTIES_LENGTH = 8;

                /// <summary>
                /// Bytes written after the loop count and read past on load; both sides use this
                /// constant so the end fields stay aligned.
                /// </summary>
                private const int
                        FILE_BLOCK_PADDING = 8;

                private const Int32
                        PROPERTIES_COUNT = 2;

                /// <summary>
                /// Erosion cell size; ValidateProperties keeps it within 1 to 20 and Default sets
                /// 1.
                /// </summary>
                private Int32
                        m_iCellSize;

                /// <summary>
                /// Number of erosion passes; ValidateProperties keeps it within 0 to 20 and Default
                /// sets 5.
                /// </summary>
                private Int32
                        m_iLoopCount;

                /// <summary>
                /// Does the actual erosion in both Execute overloads; the device only supplies the
                /// datamap, cell size, loop count and worker.
                /// </summary>
                private Erode
                        m_cErode = new();

                #endregion Fields

                #region Constructors

                /// <summary>
                /// Initializes a new instance of the <see cref="ErodeDevice"/> class.
                /// </summary>
                public ErodeDevice()
                {
                        m_eDeviceType = DeviceManager.EDeviceType.ModifierErode;
                        m_eDeviceIdentifier = TSworld.EBlockIdentifier.DeviceModifierErode;
                        m_eDeviceGroup = EDeviceGroup.Modifier;
                        m_zDeviceTitle = Resources.zDevices_Modifiers_ErodeDevice_Title;
                        m_zDeviceName = Resources.zDevices_Modifiers_ErodeDevice_Name;
                        // The comment starts out as the title text, not a separate resource;
                        // ReadBlock or ParsePropertiesString can replace it later.
                        m_zDeviceComment = Resources.zDevices_Modifiers_ErodeDevice_Title;

                        // Uses the same size that ReadBlock and WriteBlock pass to the start
                        // fields.
                        m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

                        m_nDoesSupportTerrainStackMask = true;
                        m_lMemoryUsed = 1;
                        m_nDoesSupportMultiThread = true;

                        // Sets the starting settings (cell size 1, five passes) and clears the
                        // stopwatch.
                        Default();
                }

                #endregion Constructors

                #region Properties

                /// <summary>
                /// Static, so other code can identify this block type in a file without creating a
                /// device.
                /// </summary>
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
                /// The setter does not clamp; an out-of-range value stays until ValidateProperties
                /// runs, and Execute does not call it, so a raw value set here goes straight to
                /// Erode.Execute.
                /// </summary>
                public Int32 CellSize
                {
                        get { return m_iCellSize; }
                        set { m_iCellSize = value; }
                }

                public Int32 LoopCount
                {
                        get { return m_iLoopCount; }
                        set { m_iLoopCount = value; }
                }

                #endregion Properties

                #region Methods
                /// <summary>
                /// Defaults this instance.
                /// </summary>
                public override void Default()
                {
                        // Only the stopwatch and the two settings are reset; name, comment and the
                        // datamap keep their current values.
                        m_swStopwatch.Reset();
                        m_iCellSize = 1;
                        m_iLoopCount = 5;
                }

                /// <summary>
                /// The Edit.
                /// </summary>
                /// <param name="cViewportControl">The viewport control.</param>
                /// <returns>The <see cref="Boolean"/>.</returns>
                public override Boolean Edit(xUCViewportControl cViewportControl)
                {
                        // Clamps first so the dialog opens with values inside the allowed ranges.
                        ValidateProperties();
                        // When editing is to be skipped, the device reports success without
                        // showing the dialog, keeping its current settings.
                        if (m_nDoSkipEdit)
                        {
                                return true;
                        }

                        // The dialog receives this device through its dlgErodeDevice property; the
                        // using declaration disposes the dialog when the method returns.
                        using var dlgErodeDevice = new xformModifierErode()
                        {
                                dlgErodeDevice = this
                        };
                        // Only OK counts as a successful edit; any other result returns false.
                        if (dlgErodeDevice.ShowDialog() == DialogResult.OK)
                        {
                                return true;
                        }

                        return false;
                }

                /// <summary>
                /// The Execute.
                /// </summary>
                /// <param name="cBackgroundWorker">The background worker.</param>
                /// <returns>The <see cref="Boolean"/>.</returns>
                public override Boolean Execute(BackgroundWorker cBackgroundWorker)
                {
                        // Reset before Start so the elapsed time covers this run alone rather than
                        // adding to earlier ones.
                        m_swStopwatch.Reset();
                        m_swStopwatch.Start();

                        // Runs on the device's own datamap; the result is whatever Erode.Execute
                        // reports.
                        Boolean
                                bResult = m_cErode.Execute(
                                        m_cDatamap,
                                        m_iCellSize,
                                        m_iLoopCount,
                                        cBackgroundWorker);
                        m_swStopwatch.Stop();

                        return bResult;
                }

                /// <summary>
                /// The Execute.
                /// </summary>
                /// <param name="cDatamap">The datamap.</param>
                /// <param name="cBackgroundWorker">The background worker.</param>
                /// <returns>The <see cref="Boolean"/>.</returns>
                public override Boolean Execute(Datamap
                        cDatamap,
                        BackgroundWorker cBackgroundWorker)
                {
                        m_swStopwatch.Reset();
                        m_swStopwatch.Start();

                        // Same as the other overload except that the caller's datamap is eroded
                        // instead of the device's own.
                        Boolean bResult = m_cErode.Execute(
                                cDatamap,
                                m_iCellSize,
                                m_iLoopCount,
                                cBackgroundWorker);
                        m_swStopwatch.Stop();

                        return bResult;
                }

                /// <summary>
                /// Reads the block from the specified file.
                /// </summary>
                /// <param name="binaryReader">The file.</param>
                public override void ReadBlock(BinaryReader binaryReader)
                {
                        //If we could not find this blocks start fields or this fileblocks size is incorrect then we're done!
                        if (!Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE))
                        {
                                EventLog.DataLog.Write(
                                        EEventLevel.Debug,
                                        EEventID.Debug_FileBlock,
                                        MethodBase.GetCurrentMethod(),
                                        Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                                // Returning here leaves every field as it was before the call.
                                return;
                        }

                        //If we don't have the right block name and version then we're done!
                        if (!Common.ReadDataBlockNameVersionFields(
                                binaryReader,
                                FILE_BLOCK_NAME,
                                FILE_BLOCK_VERSION))
                        {
                                EventLog.DataLog.Write(
                                        EEventLevel.Debug,
                                        EEventID.Debug_FileBlock,
                                        MethodBase.GetCurrentMethod(),
                                        Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                                return; //EXIT FUNCTION!
                        }

                        // Name
                        m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
                        // Comment
                        m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);

                        // Cell Size
                        m_iCellSize = binaryReader.ReadInt32();
                        // Read straight after the cell size, matching the order in which
                        // WriteBlock writes the two values.
                        m_iLoopCount = binaryReader.ReadInt32();

                        //Read Block padding 
                        binaryReader.ReadBytes(FILE_BLOCK_PADDING);

                        //Ensure we find an end block with the right info. Expensive sanity check!
                        if (!Common.ReadDataBlockEndFields(binaryReader))
                        {
                                // A bad end marker is only logged; the settings already read are
                                // kept and still clamped below.
                                EventLog.DataLog.Write(
                                        EEventLevel.Debug,
                                        EEventID.Debug_FileBlock,
                                        MethodBase.GetCurrentMethod(),
                                        Resources.zFileFormat_TSworld_EventLog_FileBlockError);
                        }

                        // A file may hold any Int32 values, so they are clamped here; for example,
                        // a stored loop count of 40 becomes 20.
                        ValidateProperties();
                }

                /// <summary>
                /// Writes the block to the specified file.
                /// </summary>
                /// <param name="binaryWriter">The file.</param>
                public override void WriteBlock(BinaryWriter binaryWriter)
                {
                        // The field order from here down must match ReadBlock exactly, or every
                        // field after the first difference is read from the wrong position.
                        Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
                        Common.WriteDataBlockNameVersionFields(
                                binaryWriter,
                                FILE_BLOCK_NAME,
                                FILE_BLOCK_VERSION);

                        // Name
                        Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
                        // Comment
                        Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);

                        //Cell Size
                        binaryWriter.Write(m_iCellSize);

                        //Loop Count
                        binaryWriter.Write(m_iLoopCount);

                        //Write Block padding 
                        Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

                        // The settings are written as held, without clamping.
                        Common.WriteDataBlockEndFields(binaryWriter);
                }

                /// <summary>
                /// The Copy.
                /// </summary>
                /// <param name="cSource">The source.</param>
                public void Copy(ErodeDevice cSource)
                {
                        // Takes the source's datamap and colorset; name, comment and title are not
                        // copied.
                        m_cDatamap = cSource.Datamap;
                        m_cColorset = cSource.Colorset;

                        // Copied without ValidateProperties, so out-of-range values on the source
                        // carry over unchanged.
                        m_iCellSize = cSource.CellSize;
                        m_iLoopCount = cSource.LoopCount;
                }

                /// <summary>
                /// The SetProperties.
                /// </summary>
                /// <param name="iCellSize">The cell size.</param>
                /// <param name="iLoopCount">The loop count.</param>
                public void SetProperties(Int32 iCellSize, Int32 iLoopCount)
                {
                        // Both values are stored first and then clamped together; for example, (0,
                        // 25) ends as cell size 1 and loop count 20.
                        m_iCellSize = iCellSize;
                        m_iLoopCount = iLoopCount;

                        ValidateProperties();
                }

                /// <summary>
                /// The CreatePropertiesString.
                /// </summary>
                /// <returns>The <see cref="String"/>.</returns>
                protected override String CreatePropertiesString()
                {
                        // Any exception while building the line makes the method return an empty
                        // string instead.
                        try
                        {
                                //Data is stored in the string in a comma deliminated line in this order:
                                //EBlockIdentifier,EDeviceGroup,Title,Name,Comment,CellSize,LoopCount
                                //                0            1     2    3       4        5         6
                                StringBuilder cStringBuilder = new StringBuilder();

                                // For example, a device with cell size 3 and seven passes ends its
                                // line with ",3,7". A comma in the name or comment is written as a
                                // semicolon, so it adds no fields.
                                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                                cStringBuilder.Append(',');
                                cStringBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                                cStringBuilder.Append(',');
                                cStringBuilder.Append(m_zDeviceTitle);
                                cStringBuilder.Append(',');
                                cStringBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                                cStringBuilder.Append(',');
                                cStringBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                                cStringBuilder.Append(',');
                                // The two numbers are the last two fields, at positions 5 and 6,
                                // the order ParsePropertiesString reads them back.
                                cStringBuilder.Append(Convert.ToString(m_iCellSize));
                                cStringBuilder.Append(',');
                                cStringBuilder.Append(Convert.ToString(m_iLoopCount));

                                return cStringBuilder.ToString();
                        }
                        catch
                        {
                                return String.Empty;
                        }
                }

                /// <summary>
                /// The ParsePropertiesString.
                /// </summary>
                /// <param name="zProperties">The properties.</param>
                /// <returns>The <see cref="Boolean"/>.</returns>
                protected override Boolean ParsePropertiesString(String zProperties)
                {
                        try
                        {
                                // Index of the next field; it is advanced once per field so the
                                // seven reads follow the written order.
                                Int32 iState = 0;
                                TSworld.EBlockIdentifier eBlockIdentifier;
                                EDeviceGroup eDeviceGroup;

                                // A null string throws here and ends in the catch below, which
                                // restores defaults and returns false.
                                String[] zArray = zProperties.Split(',');
                                // Any count other than 7 is rejected, so a name or comment still
                                // holding a comma makes the whole string fail.
                                if (zArray.Length != FILE_BLOCK_PROPERTIES_LENGTH - 1)
                                {
                                        throw new FormatException();
                                }

                                //BlockIdentifier
                                if (Enumx.ParseIntString(
                                        zArray[iState++],
                                        out eBlockIdentifier))
                                {
                                        // A line written by a different device type is rejected
                                        // even if it parses as a valid identifier.
                                        if (eBlockIdentifier != m_eDeviceIdentifier)
                                        {
                                                throw new FormatException();
                                        }
                                }
                                else
                                {
                                        throw new FormatException();
                                }

                                //DeviceGroup
                                if (Enumx.ParseIntString(
                                        zArray[iState++],
                                        out eDeviceGroup))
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

                                //Title,
                                if (!String.Equals(
                                        zArray[iState++],
                                        this.m_zDeviceTitle))
                                {
                                        // The title must match this device's title exactly; a
                                        // mismatch rejects the line.
                                        throw new FormatException();
                                }

                                //Name
                                m_zDeviceName = Stringx.Left(zArray[iState++], DEVICE_NAME_LENGTH);

                                //Comment
                                m_zDeviceComment = Stringx.Left(zArray[iState++], DEVICE_COMMENT_LENGTH);

                                //CellSize
                                if (Int32.TryParse(
                                        zArray[iState++],
                                        out Int32 iValue))
                                {
                                        // The parsed value is stored without range checking here;
                                        // ValidateProperties clamps it after the loop count is
                                        // read.
                                        m_iCellSize = iValue;
                                }
                                else
                                {
                                        throw new FormatException();
                                }

                                //LoopCount
                                if (Int32.TryParse(
                                        zArray[iState++],
                                        out iValue))
                                {
                                        m_iLoopCount = iValue;
                                }
                                else
                                {
                                        throw new FormatException();
                                }

                                // Clamps the parsed values; for example, fields ending ",0,25"
                                // leave cell size 1 and loop count 20.
                                ValidateProperties();
                                return true; //EXIT FUNCTION!
                        }
                        catch
                        {
                                // Default restores only cell size and loop count, so a failure at
                                // the cell size or loop count field leaves the already parsed name
                                // and comment in place.
                                Default();  //DEFAULT FUNCTION!
                                return false;   //EXIT FUNCTION!
                        }
                }

                /// <summary>
                /// The ValidateProperties.
                /// </summary>
                protected override void ValidateProperties()
                {
                        // The checks run one after another, so a cell size of -3 becomes 1, and a
                        // loop count of 25 becomes 20 while -1 becomes 0.
                        if (m_iCellSize < 1)
                                m_iCellSize = 1;
                        if (m_iCellSize > 20)
                                m_iCellSize = 20;

                        if (m_iLoopCount < 0)
                                m_iLoopCount = 0;
                        if (m_iLoopCount > 20)
                                m_iLoopCount = 20;
                }

                #endregion Methods
        }
}
