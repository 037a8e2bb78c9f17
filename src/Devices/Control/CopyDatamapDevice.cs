/*
 * A control device that, on Execute, clones one of four maps of a chosen terrain stack item into
 * its own datamap: the datamap, the mask, result mask A or result mask B. The item is held both as
 * an index and as a GUID. FixupTerrainStackIndexes rebuilds the index from the GUID, so the GUID
 * is the lasting reference. Settings are saved two ways: a fixed-size binary file block, which
 * ReadBlock and WriteBlock handle in the same field order, and a comma-delimited string built by
 * CreatePropertiesString and read by ParsePropertiesString. SetProperties, ReadBlock,
 * ParsePropertiesString and Edit call ValidateProperties to clamp the values.
 */
namespace QUAMERA.HMES.Devices.Control
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;

    using QUAMERA.HMES.Devices.Control;
    using QUAMERA.HMES.DeviceExecute;
    using QUAMERA.HMES.Editor.Viewport;
    using QUAMERA.HMES.EventLog;
    using QUAMERA.HMES.FileFormats.Hmes;
    using static QUAMERA.HMES.FileFormats.Hmes.TSworld;
    using QUAMERA.HMES.FileIO;
    using QUAMERA.HMES.Properties;
    using QUAMERA.HMES.TerrainStack;

    // ==================================================================================================================
    //  CLASS  -  CopyDatamapDevice
    // ==================================================================================================================

    internal class CopyDatamapDevice : BDevice
    // --------------------------------------------------------------------- Fields -----------------------------------
    {
        // --------------------------------------------------------------------- File Block -------------------------------

        // File Block Constants
        private const string FILE_BLOCK_NAME = "DevicesControlCopyDatamapDevice";
        /// <summary>
        /// Written by WriteBlock next to FILE_BLOCK_NAME. ReadBlock checks both and skips a block
        /// whose name or version differs.
        /// </summary>
        private const uint FILE_BLOCK_VERSION = 0x01000000;

        /// <summary>
        /// Passed to the block start fields on read and write, and reported to the base class
        /// through m_lFileBlockSizeInBytes in the constructor.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 144;
        /// <summary>
        /// The 16 bytes are the device-specific payload: Int32 item index (4) + Int64 GUID (8) +
        /// source datamap written as Int32 (4).
        /// </summary>
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 16;
        /// <summary>
        /// Bytes skipped on read and written on write after the properties. At 0, neither ReadBytes
        /// nor WritePadding adds anything.
        /// </summary>
        private const int FILE_BLOCK_PADDING = 0;

        // Number of device specific properties
        private const int PROPERTIES_COUNT = 3;

        /// <summary>
        /// Index into Stack.Items that Execute reads from. ValidateProperties keeps it between 0
        /// and 998.
        /// </summary>
        private int m_iItemIndex;
        /// <summary>
        /// Identifies the stack item independently of its position. FixupTerrainStackIndexes uses
        /// it to recompute m_iItemIndex. ValidateProperties clamps it to
        /// GUID_MINIMUM..GUID_MAXIMUM.
        /// </summary>
        private Int64 m_lItemGUID;
        /// <summary>
        /// Chooses which of the item's four maps Execute clones.
        /// </summary>
        private Stack.ESourceDatamap m_eSourceDatamap;

        // ==============================================================================================================
        //  CONSTRUCTION
        // ==============================================================================================================

        public CopyDatamapDevice()
        {
            // Initialize inherited object fields.
            m_eDeviceType = DeviceManager.EDeviceType.ControlCopyDatamap;
            m_eDeviceIdentifier = EBlockIdentifier.DeviceControlCopyDatamap;
            m_eDeviceGroup = EDeviceGroup.Control;

            m_zDeviceTitle = Resources.zDevices_Control_CopyDatamapDevice_Title;
            m_zDeviceName = Resources.zDevices_Control_CopyDatamapDevice_Name;
            // The comment starts as the title text, not as a separate resource.
            m_zDeviceComment = Resources.zDevices_Control_CopyDatamapDevice_Title;

            // Must be set before Default and before any block is written, so the base class sees
            // this device's 144-byte size.
            m_lFileBlockSizeInBytes = FILE_BLOCK_SIZE;

            Default();

        } // CopyDatamapDevice


        // ================================================================ =================================================
        //  STATIC PUBLIC PROPERTIES
        // ==============================================================================================================

        public static
        string FileBlockName { get { return (FILE_BLOCK_NAME); } }


        public static
        long FileBlockSize { get { return (FILE_BLOCK_SIZE); } }


        public static
        uint FileBlockVersion { get { return (FILE_BLOCK_VERSION); } }



        // ==============================================================================================================
        //  PROPERTIES
        // ==============================================================================================================

        // ---------------------------------------------------------------- Properties -------------------------------

        public Int32 ItemIndex
        {
            get { return (m_iItemIndex); }
            set { m_iItemIndex = value; }
        }


        public Int64 ItemGUID
        {
            get { return(m_lItemGUID); }
            set { m_lItemGUID = value; }
        }


        public Stack.ESourceDatamap ItemSourceDatamap
        {
            get { return(m_eSourceDatamap); }
            set { m_eSourceDatamap = value; }
        }



        // ==============================================================================================================
        //  METHODS
        // ==============================================================================================================

        // ------------------------------------------------------------------ Public Methods ------------------------------------

        public override
        void Default()
        {
            // Default also resets the stopwatch, then puts item 0, GUID 0 and the Datamap source
            // in place.
            m_swStopwatch.Reset();
            m_iItemIndex = 0;
            m_lItemGUID = 0;
            m_eSourceDatamap = Stack.ESourceDatamap.Datamap;
        } // Default


        public override
        bool Edit(xUCViewportControl cViewportControl)
        {
            // Clamping first means the dialog, or the skip path, only ever sees in-range values.
            ValidateProperties();

            // With editing skipped, the current, already validated properties are accepted as they
            // are.
            if (m_nDoSkipEdit == true)
            {   // Edit prompt disabled - edit device properties without prompting the user to confirm
                return (true);
            }

            using (xformCopyDatamap cxFormEdit = new xformCopyDatamap())
            {   // Open the editor dialog box
                // The dialog is handed this instance itself, not a copy of its values.
                cxFormEdit.dlgCopyDatamapDevice = this;

                // Only OK returns true. Cancel or closing the dialog returns false.
                if (cxFormEdit.ShowDialog() == DialogResult.OK)
                {   // Inputs valid - device added to device list
                    return (true);
                }
                else
                {   // Inputs not valid - device not added to device list
                    return (false);
                }
            }
        } // Edit


        public override
        bool Execute(BackgroundWorker cBackgroundWorker)
        {
            // The default label shares the Datamap branch, so any value outside the four named
            // cases clones the item's datamap.
            switch (m_eSourceDatamap)
            {
                case Stack.ESourceDatamap.Datamap:
                default:

                    // Clone fills this device's own datamap from the item's map; the item's map is
                    // only read.
                    m_cDatamap.Clone(Stack.Items[m_iItemIndex].Datamap);
                    break;

                case Stack.ESourceDatamap.Mask:

                    m_cDatamap.Clone(Stack.Items[m_iItemIndex].Mask);
                    break;

                case Stack.ESourceDatamap.ResultMaskA:

                    m_cDatamap.Clone(Stack.Items[m_iItemIndex].ResultMaskA);
                    break;

                case Stack.ESourceDatamap.ResultMaskB:

                    m_cDatamap.Clone(Stack.Items[m_iItemIndex].ResultMaskB);
                    break;
            } // switch

            // Always reports success, and the BackgroundWorker is not used.
            return (true);

        } // Execute


        public override
        void ReadBlock(BinaryReader binaryReader)
        {
            // If the start fields don't match the 144-byte size, the method logs and returns. The
            // device keeps whatever properties it had.
            if (Common.ReadDataBlockStartFields(binaryReader, FILE_BLOCK_SIZE) == false)
            {   // Block Id and Block Size is invalid
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(),
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize);
                return;
            }

            // A name or version mismatch is handled the same way: log, return, properties
            // unchanged.
            if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false)
            {   // Block Name and Block Version is invalid
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(),
                    Resources.zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion);
                return;
            }

            // Read Device Properties - original version
            m_zDeviceName = Binary.ReadString(binaryReader, DEVICE_NAME_LENGTH);
            m_zDeviceComment = Binary.ReadString(binaryReader, DEVICE_COMMENT_LENGTH);
            // Fields come back in the order WriteBlock writes them: name, comment, index, GUID,
            // then source as a raw Int32.
            m_iItemIndex = binaryReader.ReadInt32();
            m_lItemGUID = binaryReader.ReadInt64();
            // The cast accepts any Int32, including values with no named member. The final
            // ValidateProperties pulls them into 0..3.
            m_eSourceDatamap = (Stack.ESourceDatamap)binaryReader.ReadInt32();

            // Read Padding
            binaryReader.ReadBytes(FILE_BLOCK_PADDING);

            // A bad end marker is only logged. The properties already read are kept and still
            // validated.
            if (Common.ReadDataBlockEndFields(binaryReader) == false)
            {  // Block id (end) is invalid
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(),
                    Resources.zFileFormat_TSworld_EventLog_FileBlockError);
            }

            // Clamps the values read, e.g. an index of 1200 from the file becomes 998.
            ValidateProperties();

        } // ReadBlock


        public override
        void WriteBlock(BinaryWriter binaryWriter)
        {
            // The start and name/version fields mirror the two checks at the top of ReadBlock.
            Common.WriteDataBlockStartFields(binaryWriter, FILE_BLOCK_SIZE);
            Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

            // Write Device Properties - original version
            Binary.WriteString(binaryWriter, m_zDeviceName, DEVICE_NAME_LENGTH);
            Binary.WriteString(binaryWriter, m_zDeviceComment, DEVICE_COMMENT_LENGTH);
            binaryWriter.Write(m_iItemIndex);
            binaryWriter.Write(m_lItemGUID);
            // The enum is written as 4 bytes to match the ReadInt32 in ReadBlock.
            binaryWriter.Write((Int32)m_eSourceDatamap);

            // Write Padding
            Binary.WritePadding(binaryWriter, FILE_BLOCK_PADDING);

            // Closes the block with the end fields that ReadBlock's final check expects.
            Common.WriteDataBlockEndFields(binaryWriter);

        } // WriteBlock


        public override
        void FixupTerrainStackIndexes()
        {
            // If the GUID was found it index is returned, otherwise index = 0
            m_iItemIndex = Stack.GetStackItemGUIDIndex(m_lItemGUID);

            // A result of 0 is taken as "not found", so the GUID is cleared and no longer names a
            // missing item.
            if (m_iItemIndex == 0)
            {
                m_lItemGUID = 0;
            }
        } // FixupTerrainStackIndexes


        public
        void Copy(CopyDatamapDevice cSource)
        {
            // Datamap and colorset are assigned from whatever the source's properties return.
            m_cDatamap = cSource.Datamap;               // Copy device datamap
            m_cColorset = cSource.Colorset;             // Copy device colorset

            // Copies the three properties as they are. Copy does not call ValidateProperties and
            // does not copy name or comment.
            m_iItemIndex = cSource.ItemIndex;           // Copy terrain stack item index
            m_lItemGUID = cSource.ItemGUID;             // Copy terrain stack item GUID
            m_eSourceDatamap = cSource.ItemSourceDatamap;   // Copy terrain stack item source datamap
        } // Copy


        public
        void SetProperties(Int32 iItemIndex, Int64 lItemGUID, Stack.ESourceDatamap iItemSourceDatamap)
        {
            // All three values are assigned before clamping, so the out-of-range example (-3, g,
            // 9) ends as (0, g, ResultMaskB), with g itself clamped to the GUID range.
            m_iItemIndex = iItemIndex;
            m_lItemGUID = lItemGUID;
            m_eSourceDatamap = iItemSourceDatamap;
            ValidateProperties();

        } // SetProperties



        // ---------------------------------------------------------------- Protected Methods -------------------------------

        protected
        override string CreatePropertiesString()
        // ------------------------------------------------------------------ Description -----------------------------
        // Creates a string containing all of the edit-able properties.
        // String elements are comma delimited. The values are converted
        // to String (ToString()) when added to the properties String.
        // When parsing the elements will have to be converted back
        // into their original data type.
        // ------------------------------------------------------------------------------------------------------------
        {
            try
            {
                // The order of the properties written and read must match.
                StringBuilder zBuilder = new(); 
                // The string has eight comma-separated fields: identifier, group, title, name,
                // comment, item index, GUID, source. ParsePropertiesString reads them back in this
                // order.
                zBuilder.Append(Enumx.ToIntToString(m_eDeviceIdentifier));
                zBuilder.Append(",");
                zBuilder.Append(Enumx.ToIntToString(m_eDeviceGroup));
                zBuilder.Append(",");
                zBuilder.Append(m_zDeviceTitle);
                zBuilder.Append(",");
                // Commas in name and comment become ';' so they can't split into extra fields. For
                // a null name, ?. yields null and Append adds nothing, leaving an empty field.
                zBuilder.Append(m_zDeviceName?.Replace(',', ';'));
                zBuilder.Append(",");
                zBuilder.Append(m_zDeviceComment?.Replace(',', ';'));
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(m_iItemIndex));
                zBuilder.Append(",");
                zBuilder.Append(Convert.ToString(m_lItemGUID));
                zBuilder.Append(",");
                zBuilder.Append(Enumx.ToIntToString(m_eSourceDatamap));
                return (zBuilder.ToString());
            }
            catch
            {
                // Any exception while building yields an empty string instead of a partial one.
                return (string.Empty);
            } // try catch

        } // CreatePropertiesString


        protected
        override bool ParsePropertiesString(string zProperties)
        {
            try
            {
                // The order of the properties written and read must match.
                Int32 iIndex = 0;

                // Splitting on ',' works because CreatePropertiesString replaced commas inside
                // name and comment.
                string[] zToken = zProperties.Split(',');

                // Eight tokens are expected: identifier, group, title, name, comment, item index,
                // GUID and source. That is PROPERTIES_COUNT (3) plus the five common fields.
                if (zToken.Length != (PROPERTIES_COUNT + 5))
                {
                    // Any field-count mismatch is thrown so the catch below handles every
                    // rejection the same way.
                    throw new FormatException();
                }

                if (!Enumx.ParseIntString<EBlockIdentifier>(zToken[iIndex++], out EBlockIdentifier results))
                {
                    throw new FormatException();
                }
                if (!Enumx.ParseIntString<EDeviceGroup>(zToken[iIndex++], out EDeviceGroup results1))
                {
                    throw new FormatException();
                }
                // The title field must match this device's current title exactly. The parsed
                // identifier and group are not compared with the current ones.
                if (!string.Equals(zToken[iIndex++], m_zDeviceTitle))
                {
                    throw new FormatException();
                }
                // Identifier and group are assigned only after all three header fields pass.
                m_eDeviceIdentifier = results;
                m_eDeviceGroup = results1;
                m_zDeviceName = zToken[iIndex++];
                // Truncates to DEVICE_NAME_LENGTH characters, the length WriteBlock uses for the
                // name.
                m_zDeviceName = m_zDeviceName[..Math.Min(m_zDeviceName.Length, DEVICE_NAME_LENGTH)];
                m_zDeviceComment = zToken[iIndex++];
                // Truncates the comment the same way, to DEVICE_COMMENT_LENGTH.
                m_zDeviceComment = m_zDeviceComment[..Math.Min(m_zDeviceComment.Length, DEVICE_COMMENT_LENGTH)];
                if (Int32.TryParse(zToken[iIndex++], out Int32 iItemIndex))
                {
                    m_iItemIndex = iItemIndex;
                }
                else
                {
                    throw new FormatException();
                }
                if (Int64.TryParse(zToken[iIndex++], out Int64 lItemGUID))
                {
                    m_lItemGUID = lItemGUID;
                }
                else
                {
                    throw new FormatException();
                }
                // Parsing goes through Enumx like the header enums. ValidateProperties below still
                // clamps the result to 0..3.
                if (Enumx.ParseIntString<Stack.ESourceDatamap>(zToken[iIndex++], out Stack.ESourceDatamap eSourceDatamap))
                {
                    m_eSourceDatamap = eSourceDatamap;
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
                // On any failure, Default resets index, GUID and source and false is returned.
                // Identifier, group, name and comment already assigned from the string are not
                // reset by Default.
                Default();
                return false;
            } // try catch

        } // ParsePropertiesString


        protected
        override void ValidateProperties()
        {
            // Negative indexes become 0, e.g. -5 → 0.
            if (m_iItemIndex < 0)
            {
                m_iItemIndex = 0;
            }

            // 998 is the highest index kept, e.g. 1200 → 998.
            if (m_iItemIndex > 998)
            {
                m_iItemIndex = 998;
            }

            // The GUID is clamped to the GUID class limits, not checked against the stack.
            if (m_lItemGUID < GUID.GUID_MINIMUM)
            {
                m_lItemGUID = GUID.GUID_MINIMUM;
            }

            if (m_lItemGUID > GUID.GUID_MAXIMUM)
            {
                m_lItemGUID = GUID.GUID_MAXIMUM;
            }

            // Values below 0 fall back to Datamap, e.g. -1 → Datamap.
            if ((int)m_eSourceDatamap < 0)
            {
                m_eSourceDatamap = Stack.ESourceDatamap.Datamap;
            }

            // Values above 3 become ResultMaskB, e.g. 7 → ResultMaskB.
            if ((int)m_eSourceDatamap > 3)
            {
                m_eSourceDatamap = Stack.ESourceDatamap.ResultMaskB;
            }

        } // ValidateProperties

    } // CopyDatamapDevice
} // QUAMERA.HMES.Devices.Control
