/*
 * Holds the settings of a crop modifier: a left and top offset plus a width and length that select
 * a rectangle of a datamap. Crop values are kept within range by ValidateProperties, against the
 * attached datamap when there is one and against fixed limits otherwise. Edit lets the user change
 * them in a dialog, and Execute hands them to a Crop worker and times the run with the stopwatch.
 * The same four values travel through a fixed-layout binary block (WriteBlock and ReadBlock, which
 * must keep the same field order) and through a comma-separated properties string
 * (CreatePropertiesString and ParsePropertiesString).
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Editor.Viewport;
using QUAMERA.HMES.FileFormats.Hmes;
using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

 namespace QUAMERA.HMES.Devices.Modifiers
{
    using Common = QUAMERA.HMES.FileFormats.Hmes.Common;
    /// <summary>
    /// Defines a modifier device for crop.
    /// </summary>
    internal class CropDevice : BModifierDevice
    {
        //*************************************************************************
        //  Constructor: CropDevice()
        /// <summary>
        /// Crop modifier device constructor.
        /// </summary>
        //*************************************************************************
        public CropDevice()
        {
            // Type, identifier and group are set here; ParsePropertiesString rejects any string
            // whose first two fields do not match these values.
            m_eDeviceType = DeviceManager.EDeviceType.ModifierCrop;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceModifierCrop;
            m_eDeviceGroup = EDeviceGroup.Modifier;

            m_zDeviceTitle = Resources.zDevices_Modifiers_CropDevice_Title;
            m_zDeviceName = Resources.zDevices_Modifiers_CropDevice_Name;
            m_zDeviceComment = Resources.zDevices_Modifiers_CropDevice_Title;

            // The block size recorded here is the same constant passed to the start fields in
            // ReadBlock and WriteBlock.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;
            m_lMemoryUsed = 1;

            // Default runs last so the crop values start either at the 2 by 2 minimum or at the
            // full extent of a datamap already attached.
            Default();
        }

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
        /// These setters store values as given, with no clamping; SetProperties is the route that
        /// runs ValidateProperties after assignment.
        /// </summary>
        public int CropLeft
        {
            get { return m_iCropLeft; }
            set { m_iCropLeft = value; }
        }
        public int CropTop
        {
            get { return m_iCropTop; }
            set { m_iCropTop = value; }
        }
        public int CropWidth
        {
            get { return m_iCropWidth; }
            set { m_iCropWidth = value; }
        }
        public int CropLength
        {
            get { return m_iCropLength; }
            set { m_iCropLength = value; }
        }

        //*************************************************************************
        //  Method: Default()
        //*************************************************************************
        public override void Default()
        {
            // Only the timer and the four crop values are reset; name, comment and the edited flag
            // keep their values.
            m_swStopwatch.Reset();

            m_iCropLeft = 0;
            m_iCropTop = 0;
            // A width and length of 2 match the lower bound that ValidateProperties enforces on
            // both sizes.
            m_iCropWidth = 2;
            m_iCropLength = 2;

            // With a datamap attached, the crop covers all of it: a 512 by 256 map gives left 0,
            // top 0, width 512, length 256.
            if (Datamap.IsNullOrEmpty(m_cDatamap) == false)
            {
                m_iCropWidth = m_cDatamap.Width;
                m_iCropLength = m_cDatamap.Length;
            }
        }

        //*************************************************************************
        //  Method: Edit(cViewportControl)
        //*************************************************************************
        public override bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamping runs first so the dialog never opens with values outside the current
            // datamap.
            ValidateProperties();

            // When editing is skipped, the method reports success without showing the dialog and
            // keeps the clamped values.
            if (m_nDoSkipEdit == true)
            {
                return true;
            }

            // Until a dialog has been accepted once, each Edit call starts from the whole datamap.
            // After that, the stored values are kept so the user continues from the last crop.
            if (m_nArePropertiesEdited == false)
            {
                m_iCropTop = 0;
                m_iCropLeft = 0;
                m_iCropWidth = m_cDatamap.Width;
                m_iCropLength = m_cDatamap.Length;
            }
            using (xformModifierCrop modifierCropForm = new xformModifierCrop())
            {
                // The dialog gets a reference to this device rather than a copy of its values.
                modifierCropForm.dlgCropDevice = this;
                if (modifierCropForm.ShowDialog() == DialogResult.OK)
                {
                    // The flag is only set on OK. A cancelled first edit still leaves the
                    // full-extent values assigned above.
                    m_nArePropertiesEdited = true;
                    return true;    
                }
                return false;
            }
        }

        //*************************************************************************
        //  Method: Execute(cBackgroundWorker)
        //*************************************************************************
        public override bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // The stopwatch is reset before each run, so it measures only the latest crop call.
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // This overload crops the device's own datamap with the current crop fields and
            // returns the worker's result unchanged.
            bool nResult = m_cCrop.Execute(m_cDatamap, m_iCropLeft, m_iCropTop, m_iCropWidth, m_iCropLength, cBackgroundWorker);

            m_swStopwatch.Stop();
            return nResult;
        }

        //*************************************************************************
        //  Method: Execute(cDatamap, cBackgroundWorker)
        //*************************************************************************
        public override bool Execute(Datamap cDatamap, BackgroundWorker cBackgroundWorker)
        {
            m_swStopwatch.Reset();
            m_swStopwatch.Start();

            // The values passed here were clamped against m_cDatamap, not against the cDatamap
            // argument, because nothing in this overload validates them again.
            bool nResult = m_cCrop.Execute(cDatamap, m_iCropLeft, m_iCropTop, m_iCropWidth, m_iCropLength, cBackgroundWorker);

            m_swStopwatch.Stop();
            return nResult;
        }

        //*************************************************************************
        //  Method: ReadBlock(binaryReader)
        /// <summary>
        /// Read in a crop device block.
        /// </summary>
        /// <param name="binaryReader">Binary file reader.</param>
        //*************************************************************************
        public override void ReadBlock(BinaryReader binaryReader)
        {
            //---------------------------------------------------------------------
            //  Read start of block information.
            //---------------------------------------------------------------------
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {
                // If the start fields fail the check, the method logs and returns before reading
                // anything, and every property keeps its previous value.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            //---------------------------------------------------------------------
            //  Read name and version fields.
            //---------------------------------------------------------------------
            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {
                // A name or version mismatch also returns early, so none of the property fields
                // below are read.
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            //---------------------------------------------------------------------
            //  Read data block properties.
            //---------------------------------------------------------------------
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            // The read order must match WriteBlock exactly: name, comment, left, top, width,
            // length, edited flag, then padding.
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // Each crop value is a 4-byte Int32 in the stream.
            m_iCropLeft = binaryReader.ReadInt32();
            m_iCropTop = binaryReader.ReadInt32();
            m_iCropWidth = binaryReader.ReadInt32();
            m_iCropLength = binaryReader.ReadInt32();
            // Restoring the edited flag means Edit keeps the loaded crop instead of resetting to
            // the full datamap.
            m_nArePropertiesEdited = Binary.ReadBool(binaryReader);

            //---------------------------------------------------------------------
            //  Read padding.
            //---------------------------------------------------------------------
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            //---------------------------------------------------------------------
            //  Read end of block information.
            //---------------------------------------------------------------------
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock,
                    MethodBase.GetCurrentMethod(), Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // A failed end check is only logged. The values read are kept, and they are clamped
            // here so a stored crop that is too large for the current datamap is brought back in
            // range.
            ValidateProperties();
        }

        //*************************************************************************
        //  Method: WriteBlock(binaryWriter)
        /// <summary>
        /// Write out a crop device block.
        /// </summary>
        /// <param name="binaryWriter">Binary file writer.</param>
        //*************************************************************************
        public override void WriteBlock(BinaryWriter binaryWriter)
        {
            //---------------------------------------------------------------------
            //  Write start of block information.
            //---------------------------------------------------------------------
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);

            //---------------------------------------------------------------------
            //  Write name and version fields.
            //---------------------------------------------------------------------
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            //---------------------------------------------------------------------
            //  Write data block properties.
            //---------------------------------------------------------------------
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            // The name and comment are written with the same fixed lengths that ReadBlock uses, so
            // the offsets of the fields after them do not change.
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            // The four Int32 values and the flag follow in the order ReadBlock expects; reordering
            // either method alone would corrupt loaded crops.
            binaryWriter.Write(m_iCropLeft);
            binaryWriter.Write(m_iCropTop);
            binaryWriter.Write(m_iCropWidth);
            binaryWriter.Write(m_iCropLength);
            // The edited flag is saved so a reloaded device does not reset its crop on the next
            // Edit.
            Binary.WriteBool(binaryWriter, m_nArePropertiesEdited);

            //---------------------------------------------------------------------
            //  Write padding.
            //---------------------------------------------------------------------
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            //---------------------------------------------------------------------
            //  Write end of block information.
            //---------------------------------------------------------------------
            Common.WriteDataBlockEndFields(binaryWriter);
        }

        //*************************************************************************
        //  Method: Copy(cSource)
        //*************************************************************************
        public void Copy(CropDevice cSource)
        {
            // Colorset and datamap are taken from the source as it exposes them. Name, comment and
            // the edited flag are not copied, and no validation runs.
            m_cColorset = cSource.Colorset;
            m_cDatamap = cSource.Datamap;

            m_iCropLeft = cSource.CropLeft;
            m_iCropTop = cSource.CropTop;
            m_iCropWidth = cSource.CropWidth;
            m_iCropLength = cSource.CropLength;
        }

        //*************************************************************************
        //  Method: SetProperties(...)
        //*************************************************************************
        public void SetProperties(int iCropLeft, int iCropTop, int iCropWidth, int iCropLength)
        {
            // Values are assigned first and clamped as a group afterwards, because the overrun
            // checks in ValidateProperties compare offset and size together.
            m_iCropLeft = iCropLeft;
            m_iCropTop = iCropTop;
            m_iCropWidth = iCropWidth;
            m_iCropLength = iCropLength;

            // For example, on a map 100 wide, left 90 and width 20 pass their own clamps, but 90
            // plus 20 is 110, so the horizontal crop becomes left 0, width 100.
            ValidateProperties();
        }

        //*************************************************************************
        //  Method: CreatePropertiesString()
        /// <summary>
        /// Create a properties string.
        /// </summary>
        /// <returns>
        /// A properties string.
        /// </returns>
        //*************************************************************************
        protected override string CreatePropertiesString()
        {
            try
            {
                StringBuilder sbProperties = new StringBuilder();

                // Fields are emitted in the order ParsePropertiesString reads them, for example
                // "id,group,title,name,comment,0,0,512,256".
                sbProperties.Append(m_eDeviceIdentifier.ToIntToString());
                sbProperties.Append(",");
                sbProperties.Append(m_eDeviceGroup.ToIntToString());
                sbProperties.Append(",");

                sbProperties.Append(m_zDeviceTitle);
                sbProperties.Append(",");
                // Commas in the name and comment become semicolons so that splitting the string on
                // commas still yields nine fields; a null name or comment appends nothing.
                sbProperties.Append(m_zDeviceName?.Replace(',', ';'));
                sbProperties.Append(",");
                sbProperties.Append(m_zDeviceComment?.Replace(',', ';'));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_iCropLeft));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_iCropTop));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_iCropWidth));
                sbProperties.Append(",");
                sbProperties.Append(Convert.ToString(m_iCropLength));

                return sbProperties.ToString();
            }
            catch
            {
                // Any exception while building the string produces an empty string instead of a
                // partial one.
                return String.Empty;
            }
        }

        //*************************************************************************
        //  Method: ParsePropertiesString(zProperties)
        /// <summary>
        /// Parse a properties string.
        /// </summary>
        /// <param name="zProperties">
        /// Property string.
        /// </param>
        /// <returns>
        /// true if the properties were parsed successfully, false otherwise.
        /// </returns>
        //*************************************************************************
        protected override bool ParsePropertiesString(string zProperties)
        {
            // The counter i walks the split fields in the same order that CreatePropertiesString
            // writes them.
            int i = 0;

            try
            {
                int iFloat;
                EBlockIdentifier eIdentifier;
                EDeviceGroup eDeviceGroup;
                // A null string throws when split; the catch below then resets the crop values and
                // returns false.
                string[] values = zProperties.Split(',');

                // The text holds exactly 9 comma-separated fields: identifier, group, title,
                // name, comment, left, top, width, length.
                if (values.Length != 9)
                    throw new FormatException();

                // The identifier and group must equal this device's own values, so a string made
                // by another device type is rejected.
                if (values[i++].ParseIntString<EBlockIdentifier>(out eIdentifier))
                {
                    if (eIdentifier != m_eDeviceIdentifier)
                        throw new FormatException();
                }
                else
                {
                    throw new FormatException();
                }

                if (values[i++].ParseIntString<EDeviceGroup>(out eDeviceGroup))
                {
                    if (eDeviceGroup != m_eDeviceGroup)
                        throw new FormatException();
                }
                else
                {
                    throw new FormatException();
                }

                // The title must match exactly, with no case folding or trimming.
                if (values[i++] != m_zDeviceTitle)
                    throw new FormatException();

                // The name and comment are cut to the lengths the binary block can hold, and they
                // keep any semicolons that replaced commas.
                m_zDeviceName = values[i++].Left(DEVICE_NAME_LENGTH);
                m_zDeviceComment = values[i++].Left(DEVICE_COMMENT_LENGTH);

                // Each crop field must be a plain integer; a decimal such as "12.5" fails TryParse
                // and rejects the whole string.
                if (int.TryParse(values[i++], out iFloat))
                    m_iCropLeft = iFloat;
                else
                    throw new FormatException();

                if (int.TryParse(values[i++], out iFloat))
                    m_iCropTop = iFloat;
                else
                    throw new FormatException();

                if (int.TryParse(values[i++], out iFloat))
                    m_iCropWidth = iFloat;
                else
                    throw new FormatException();

                if (int.TryParse(values[i++], out iFloat))
                    m_iCropLength = iFloat;
                else
                    throw new FormatException();

                // Parsed values are clamped before success is reported, so they can still change,
                // as in the SetProperties example.
                ValidateProperties();

                return true;
            }
            catch
            {
                // On failure, Default resets only the crop values. A name and comment already
                // assigned from an earlier field stay as parsed.
                Default();
                return false;
            }
        }

        //*************************************************************************
        //  Method: ValidateProperties()
        //*************************************************************************
        protected override void ValidateProperties()
        {
            // Without a datamap there is no real extent, so offsets are limited to 0 to 999999 and
            // sizes to 2 to 1000000.
            if (Datamap.IsNullOrEmpty(m_cDatamap) == true)
            {
                m_iCropTop = m_iCropTop.Clamp(0, 999999);
                m_iCropLeft = m_iCropLeft.Clamp(0, 999999);
                m_iCropWidth = m_iCropWidth.Clamp(2, 1000000);
                m_iCropLength = m_iCropLength.Clamp(2, 1000000);
            }
            else
            {
                // Offsets stop 2 short of the map edge so at least a 2-cell crop can fit; on a map
                // of width 100, left is at most 98.
                m_iCropTop = m_iCropTop.Clamp(0, m_cDatamap.Length - 2);
                m_iCropLeft = m_iCropLeft.Clamp(0, m_cDatamap.Width - 2);
                m_iCropWidth = m_iCropWidth.Clamp(2, m_cDatamap.Width);
                m_iCropLength = m_iCropLength.Clamp(2, m_cDatamap.Length);

                // When offset plus size runs past the edge, the axis falls back to the full extent
                // instead of shrinking the size. For example, on width 100, left 60 and width 50
                // give 110, so the result is left 0, width 100.
                if (m_iCropLeft + m_iCropWidth > m_cDatamap.Width)
                {
                    m_iCropLeft = 0;
                    m_iCropWidth = m_cDatamap.Width;
                }

                // The vertical axis is checked on its own, so a horizontal overrun does not reset
                // top or length.
                if (m_iCropTop + m_iCropLength > m_cDatamap.Length)
                {
                    m_iCropTop = 0;
                    m_iCropLength = m_cDatamap.Length;
                }
            }
        }


        //*************************************************************************
        //  Constants
        //*************************************************************************

        /// <summary>
        /// Block identifier.
        /// </summary>
        const string FILE_BLOCK_NAME = "DevicesModifiersCropDevice";

        /// <summary>
        /// Block version.
        /// </summary>
        const uint FILE_BLOCK_VERSION = 0x01000000;

        /// <summary>
        /// Block size
        /// </summary>
        const long FILE_BLOCK_SIZE = 160;

        /// <summary>
        /// Block properties length (excluding name, version, and length fields).
        /// </summary>
        const long FILE_BLOCK_PROPERTIES_LENGTH = 20;

        /// <summary>
        /// Padding size.
        /// </summary>
        const int FILE_BLOCK_PADDING = 12;

        /// <summary>
        /// Properties string array size.
        /// </summary>
        const int PROPERTIES_COUNT = 5;


        //*************************************************************************
        //  Protected variables
        //*************************************************************************

        int m_iCropLeft;
        int m_iCropTop;
        int m_iCropWidth;
        int m_iCropLength;
     
        /// <summary>
        /// This flag stays false until a crop dialog has been accepted or the flag is read as true
        /// from a block, and while false, Edit resets to the whole datamap.
        /// </summary>
        bool m_nArePropertiesEdited;

        /// <summary>
        /// One Crop worker is created per device and reused by both Execute overloads.
        /// </summary>
        Crop m_cCrop = new Crop();
    }
}
