/*      Class Common

Description:
        Class 'Common' contains methods used across the whole file format.

*/

using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Media.Media3D;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Properties;
using System.ComponentModel;

namespace QUAMERA.HMES.FileFormats.Hmes
{
    /// <summary>
    /// Every member is static, so callers share one set of constants and position tables. The file
    /// is laid out as a 32-byte identifier, then a run of frames, ending with a footer. Each frame
    /// is a 16-byte start marker, an 8-byte big-endian size, the 8-byte "DATA-&gt;&gt;&gt;" marker,
    /// size bytes of data and a 16-byte end marker. The readers here check those frames in the same
    /// order the writers emit them.
    /// </summary>
    static class Common
    {
        #region File Identifier Constants
 
        /// <summary>
        /// ReadHeader compares these values exactly against the 8-byte description field. Each fits
        /// in 8 characters, with "TERSTACK" using all 8.
        /// </summary>
        public const string FILEDESCRIPTION_WORLD = "WORLD";
        public const string FILEDESCRIPTION_COLORSET = "COLORSET";
        public const string FILEDESCRIPTION_MODIFIER = "MODIFIER";
        public const string FILEDESCRIPTION_NETWORK = "NETWORK";
        public const string FILEDESCRIPTION_NOISEMAP = "NOISEMAP";
        public const string FILEDESCRIPTION_TERRAINSTACK = "TERSTACK";
        public const string FILEDESCRIPTION_TEMP = "TEMP";

        #endregion

        #region File Header Contants

        /// <summary>
        /// Each identifier string goes into a 16-byte field, so the pair fills the 32 bytes at the
        /// very start of the file. Both ReadIdentifier and the position scan's skip of
        /// FILE_IDENTIFIER_BLOCK_SIZE rely on that.
        /// </summary>
        private const string FILE_IDENTIFIER_1 = "TerreSculptor";
        private const string FILE_IDENTIFIER_2 = "HMES";
        private const Int32 FILE_IDENTIFIER_LENGTH = 16;
        private const Int32 FILE_IDENTIFIER_BLOCK_SIZE = 32;

        /// <summary>
        /// The header start marker is exactly 16 characters, like every start and end marker in
        /// this class. A peek of BLOCK_START_MARKER_LENGTH bytes therefore reads any of them whole.
        /// </summary>
        private const string HEADER_START_MARKER = "|HEADER_START->>";
        private const Int32 HEADER_START_MARKER_LENGTH = 16;
        /// <summary>
        /// This counts only the header data between the data marker and the end marker: 8 + 4 + 8 +
        /// 8 + 12 + 8 + 4 + 4 + 24 = 80. The whole header frame is 16 + 8 + 8 + 80 + 16 = 128
        /// bytes, spanning offsets 32 to 159.
        /// </summary>
        private const Int64 HEADER_SIZE = 80;
        private const Int32 HEADER_SIZE_LENGTH = 8;

        private const string HEADER_DATA_MARKER = "DATA->>>";
        private const Int32 HEADER_DATA_MARKER_LENGTH = 8;

        public const string FILEHEADER_PROJECT = "PROJECT";
        private const Int32 HEADER_FILEDESCRIPTION_LENGTH = 8;

        /// <summary>
        /// ReadHeader rejects any file whose four version bytes differ from these values. Changing
        /// one makes files written with the old values fail to load.
        /// </summary>
        private const byte HEADER_FILEVERSION_MAJOR = 1;
        private const byte HEADER_FILEVERSION_MINOR = 0;
        private const byte HEADER_FILEVERSION_BUILD = 0;
        private const byte HEADER_FILEVERSION_REVISION = 0;
        private const Int32 HEADER_FILEVERSION_LENGTH = 4;

        /// <summary>
        /// Four big-endian UInt16 values taken from the executing assembly's version, 8 bytes in
        /// all.
        /// </summary>
        private const Int32 HEADER_APPLICATIONVERSION_LENGTH = 8;

        /// <summary>
        /// 84 = 32 (identifier) + 16 (start marker) + 8 (size) + 8 (data marker) + 8 (description)
        /// + 4 (file version) + 8 (application version). Both WriteHeaderFileLengthField overloads
        /// seek here directly.
        /// </summary>
        private const Int64 HEADER_FILELENGTH_OFFSET = 84;
        private const Int32 HEADER_FILELENGTH_LENGTH = 8;

        /// <summary>
        /// The save date and time are stored as fixed-width text fields of 12 and 8 bytes.
        /// </summary>
        private const Int32 HEADER_SAVEDATE_LENGTH = 12;
        private const Int32 HEADER_SAVETIME_LENGTH = 8;

        /// <summary>
        /// This works out to 84 + 8 + 12 + 8 + 4 = 116, the first byte after the flags field.
        /// </summary>
        private const Int64 HEADER_AREACOUNT_OFFSET = HEADER_FILELENGTH_OFFSET + HEADER_FILELENGTH_LENGTH + HEADER_SAVEDATE_LENGTH + HEADER_SAVETIME_LENGTH + HEADER_FLAGS_LENGTH;
        private const Int32 HEADER_AREACOUNT_LENGTH = 4;

        private const Int32 HEADER_FLAGS_LENGTH = 4;

        // Checksum mode selection
        private const uint FLAG_CRC32 = 0x00000001;
        private const uint FLAG_CRC64 = 0x00000002;
        private const uint FLAG_COMPRESSED = 0x00000004;

        /// <summary>
        /// The writer fills these 24 bytes with padding and the reader skips them, so their content
        /// never affects loading.
        /// </summary>
        private const Int32 HEADER_RESERVED_LENGTH = 24;

        private const string HEADER_END_MARKER = "<<<<-HEADER_END|";
        private const Int32 HEADER_END_MARKER_LENGTH = 16;

        #endregion

        #region File Thumbnail Constants

        private const string THUMBNAIL_START_MARKER = "|THUMBNL_START->";
        private const Int32 THUMBNAIL_START_MARKER_LENGTH = 16;

        private const string THUMBNAIL_DATA_MARKER = "DATA->>>";
        private const Int32 THUMBNAIL_DATA_MARKER_LENGTH = 8;

        /// <summary>
        /// Thumbnails are stored at 3 bytes per pixel, 128 * 128 * 3 = 49152 bytes. The datamap
        /// conversions below use 1 byte per pixel, 128 * 128 = 16384 bytes.
        /// </summary>
        public const int THUMBNAIL_DIMENSION = 128;

        // A 128x128 pixel, 24bit RGB thumbnail
        private const long THUMBNAIL_SIZE = THUMBNAIL_DIMENSION * THUMBNAIL_DIMENSION * 3;

        private const string THUMBNAIL_END_MARKER = "<-THUMBNAIL_END|";
        private const Int32 THUMBNAIL_END_MARKER_LENGTH = 16;

        #endregion

        #region Area Constants

        /// <summary>
        /// Every area marker below starts with this prefix and is 16 characters long. That lets
        /// ReadBlockStartMarkerAndSize accept all area kinds with a single prefix test.
        /// </summary>
        private const string AREA_START_MARKER_PREFIX = "|AREA_";
        private const Int32 AREA_START_MARKER_PREFIX_LENGTH = 6;

        /// <summary>
        /// Marker names are filled out with '-' and '&gt;' so that each is exactly
        /// AREA_START_MARKER_LENGTH characters.
        /// </summary>
        public const string AREA_START_PROJECTINFORMATION_MARKER = "|AREA_PROJINFO->";

        public const string AREA_START_MATERIAL_MARKER = "|AREA_MATERIAL->";

        public const string AREA_START_SCENE_MARKER = "|AREA_SCENE->>>>";

        public const string AREA_START_GIS_MARKER = "|AREA_GIS->>>>>>";

        public const string AREA_START_EXTRACTOR_MARKER = "|AREA_EXTRACTOR>";

        public const string AREA_START_GENERATOR_MARKER = "|AREA_GENERATOR>";

        public const string AREA_START_MODIFIER_MARKER = "|AREA_MODIFIER->";

        public const string AREA_START_TERRAINSTACK_MARKER = "|AREA_TERSTACK->";

        public const string AREA_START_DATAMAP_MARKER = "|AREA_DATAMAP->>";

        private const Int32 AREA_START_MARKER_LENGTH = 16;

        private const Int32 AREA_SIZE_LENGTH = 8;

        private const string AREA_DATA_MARKER = "DATA->>>";
        private const Int32 AREA_DATA_MARKER_LENGTH = 8;

        /// <summary>
        /// ReadBlockStartMarkerAndSize does not accept this marker. A block scan that reaches it
        /// therefore stops through the false result.
        /// </summary>
        private const string AREA_END_MARKER = "<<<<<<-AREA_END|";
        private const Int32 AREA_END_MARKER_LENGTH = 16;

        /// <summary>
        /// 16 + 8 + 8 + 16 = 48 bytes of framing around an area's data.
        /// </summary>
        public const Int32 AREA_MARKERS_LENGTH = AREA_START_MARKER_LENGTH + AREA_SIZE_LENGTH + AREA_DATA_MARKER_LENGTH + AREA_END_MARKER_LENGTH;
        /// <summary>
        /// 16 + 8 + 8 = 32. This is the distance from a recorded area marker position to the area's
        /// first data byte.
        /// </summary>
        public const Int32 AREA_START_SIZE_DATA_MARKERS_LENGTH = AREA_START_MARKER_LENGTH + AREA_SIZE_LENGTH + AREA_DATA_MARKER_LENGTH;

        #endregion

        #region Block Constants

        public const string BLOCK_START_MARKER = "|BLOCK_START->>>";
        public const Int32 BLOCK_START_MARKER_LENGTH = 16;

        public const Int32 BLOCK_SIZE_LENGTH = 8;

        private const string BLOCK_DATA_MARKER = "DATA->>>";
        public const Int32 BLOCK_DATA_MARKER_LENGTH = 8;

        private const string BLOCK_END_MARKER = "<<<<<-BLOCK_END|";
        public const Int32 BLOCK_END_MARKER_LENGTH = 16;

        private const Int32 DATA_NAME_LENGTH = 60;
        private const Int32 DATA_VERSION_LENGTH = 4;

        /// <summary>
        /// Block framing is the same 48 bytes as an area. BLOCK_START_SIZE_DATA_MARKERS_LENGTH (32)
        /// is the offset from a block's start to its name field.
        /// </summary>
        public const Int32 BLOCK_MARKERS_LENGTH = BLOCK_START_MARKER_LENGTH + BLOCK_SIZE_LENGTH + BLOCK_DATA_MARKER_LENGTH + BLOCK_END_MARKER_LENGTH;
        public const Int32 BLOCK_START_SIZE_DATA_MARKERS_LENGTH = BLOCK_START_MARKER_LENGTH + BLOCK_SIZE_LENGTH + BLOCK_DATA_MARKER_LENGTH;
        /// <summary>
        /// 60 + 4 = 64 bytes: the name and version fields that WriteDataBlockNameVersionFields
        /// writes right after the block prologue.
        /// </summary>
        public const Int32 BLOCK_NAME_VERSION_LENGTH = DATA_NAME_LENGTH + DATA_VERSION_LENGTH;

        public const Int32 PROPERTIES_NAME_LENGTH = 32;

        /// <summary>
        /// Maps each top-level start marker string to the stream offset of that marker. Only
        /// GetAreaPositionsList fills it, and being static it describes just the most recently
        /// scanned file.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, Int64> m_dictionaryAreaPositionList = new();
        /// <summary>
        /// Maps each block's 60-byte name field to the offset of that block's start marker. It
        /// covers only the area last passed to GetAreaBlockPositionList.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, Int64> m_dictionaryAreaBlockPositionList = new();

        /// <summary>
        /// Walks the top-level frames from offset 32 to the footer, recording where each one
        /// starts. It peeks each marker and size, then jumps over the frame using the size. Returns
        /// false on any marker it does not accept, so a file must run contiguously from header to
        /// footer.
        /// </summary>
        public static bool GetAreaPositionsList(BinaryReader binaryReader)
        {
            // Cleared before scanning. A failed scan therefore leaves only the entries added
            // before the failure, never entries from an earlier file.
            m_dictionaryAreaPositionList.Clear();

            binaryReader.BaseStream.Position = 0;

            // skip file header
            binaryReader.BaseStream.Position += FILE_IDENTIFIER_BLOCK_SIZE;

            string zBlockStartMarker;
            long lBlockSize;

            bool bResult = true;

            while (true)
            {
                // The peek leaves the position at the marker. Any 16 bytes that are not an
                // accepted start marker end the scan with a false result.
                bResult = ReadBlockStartMarkerAndSize(binaryReader, out zBlockStartMarker, out lBlockSize);

                if (bResult == false)
                {
                    bResult = false;
                    break;
                }

                // The value is the offset of the marker itself, for example 32 for the header. A
                // repeated marker makes Dictionary.Add throw; that exception is not caught here
                // and the stream position is not reset.
                m_dictionaryAreaPositionList.Add(zBlockStartMarker, binaryReader.BaseStream.Position);

                // The footer is recorded before the loop stops, so its position can also be looked
                // up.
                if (string.Equals(FOOTER_START_MARKER, zBlockStartMarker) == true)
                {
                    break;
                }

                // FOOTER_SIZE is 16, the same as the marker lengths, so the jump is 16 + 8 + 8 +
                // size + 16 = size + 48. For the header, 32 + 48 + 80 = 160, the next frame. For
                // the thumbnail, 160 + 48 + 49152 = 49360.
                try
                {
                    // Go to end of block marker
                    binaryReader.BaseStream.Position += FOOTER_SIZE;

                    // Go to end of data block
                    binaryReader.BaseStream.Position += BLOCK_SIZE_LENGTH;
                    binaryReader.BaseStream.Position += BLOCK_DATA_MARKER_LENGTH;
                    binaryReader.BaseStream.Position += lBlockSize;

                    // Go to end of area block marker
                    binaryReader.BaseStream.Position += FOOTER_SIZE;
                }
                catch
                {
                    // The catch covers only these position moves, such as a negative size making
                    // the position invalid. It turns that into a false result.
                    bResult = false;
                    break;
                }
            }

            // return stream to start
            binaryReader.BaseStream.Position = 0;

            if (bResult == false)
            {
                return false;
            }

            if (m_dictionaryAreaPositionList.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A pure lookup in the table built by GetAreaPositionsList. Returns false for an unknown
        /// marker or when no scan has filled the table.
        /// </summary>
        public static bool GetAreaPosition(string zAreaStartMarker, out Int64 lFilePosition)
        {
            lFilePosition = 0;

            return m_dictionaryAreaPositionList.TryGetValue(zAreaStartMarker, out lFilePosition);
        }

        /// <summary>
        /// For a well-formed file this returns 32, the header marker's offset. The scan starts at
        /// 32, so a recorded 0 is never expected.
        /// </summary>
        public static bool GetAreaHeaderBlockPosition(out Int64 lFilePosition)
        {
            lFilePosition = 0;

            if (GetAreaPosition(HEADER_START_MARKER, out lFilePosition) == false)
            {
                return false;
            }

            if (lFilePosition == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the thumbnail marker's offset, 160 when the thumbnail follows the 128-byte
        /// header. ReadProjectThumbnail expects the stream to be placed at the marker itself.
        /// </summary>
        public static bool GetAreaThumbnailBlockPosition(out Int64 lFilePosition)
        {
            lFilePosition = 0;

            if (GetAreaPosition(THUMBNAIL_START_MARKER, out lFilePosition) == false)
            {
                return false;
            }

            if (lFilePosition == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike the header and thumbnail lookups, this adds 32 to skip the area's start marker,
        /// size and data marker. The result is the area's first data byte.
        /// </summary>
        public static bool GetAreaProjectInformationBlockPosition(out Int64 lFilePosition)
        {
            lFilePosition = 0;

            if (GetAreaPosition(AREA_START_PROJECTINFORMATION_MARKER, out lFilePosition) == false)
            {
                return false;
            }

            lFilePosition += AREA_START_SIZE_DATA_MARKERS_LENGTH;

            if (lFilePosition == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Scans one area's top-level blocks and records each block's name and start offset. It
        /// positions at the area's first data byte, then repeatedly peeks a block, reads its name
        /// field and jumps to the next. GetAreaPositionsList must have run first, because the area
        /// is found through its table.
        /// </summary>
        public static bool GetAreaBlockPositionList(BinaryReader binaryReader, string zArea)
        {
            if (binaryReader == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(zArea) == true)
            {
                return false;
            }

            // The table is cleared before the area lookup. If the area is missing, the table stays
            // empty and GetAreaBlockPosition returns false.
            m_dictionaryAreaBlockPositionList.Clear();

            Int64 lFilePosition = 0;

            if (GetAreaPosition(zArea, out lFilePosition) == false)
            {
                return false;
            }
        
            // The stored offset points at the area marker; adding 32 lands on the first block's
            // start marker.
            lFilePosition += AREA_START_SIZE_DATA_MARKERS_LENGTH;
            binaryReader.BaseStream.Position = lFilePosition;

            Int64 lBlockStart;
            Int64 lNextIndex;

            string zIdentifier;
            string zBlockStartMarker;
            long lBlockSize;

            while (true)
            {
                // The scan ends at the first bytes that are not an accepted marker, which is
                // normally the area end marker. The method returns true no matter how many blocks
                // were found.
                bool bResult = ReadBlockStartMarkerAndSize(binaryReader, out zBlockStartMarker, out lBlockSize);

                if (bResult == false)
                {
                    break;
                }

                if (string.Equals(AREA_END_MARKER, zBlockStartMarker) == true)
                {
                    break;
                }

                // The block's marker offset is what gets stored. Callers seek here and then read
                // the prologue with ReadDataBlockStartFields.
                lBlockStart = binaryReader.BaseStream.Position;

                // The name field sits 16 + 8 + 8 = 32 bytes after the block start. That matches
                // writing WriteDataBlockStartFields and then WriteDataBlockNameVersionFields.
                lNextIndex = lBlockStart;
                lNextIndex += BLOCK_START_MARKER_LENGTH;
                lNextIndex += BLOCK_SIZE_LENGTH;
                lNextIndex += BLOCK_DATA_MARKER_LENGTH;

                binaryReader.BaseStream.Position = lNextIndex;

                zIdentifier = ReadDataBlockNameField(binaryReader);

                // Two blocks with the same name make Dictionary.Add throw. Nothing here catches
                // it.
                m_dictionaryAreaBlockPositionList.Add(zIdentifier, lBlockStart);

                // Returns to the block start before jumping, because reading the name moved the
                // stream. The jump is size + 48, so each block's size must cover the name, version
                // and content but not the framing.
                binaryReader.BaseStream.Position = lBlockStart;

                // Go to end of block marker
                binaryReader.BaseStream.Position += FOOTER_SIZE;

                // Go to end of data block
                binaryReader.BaseStream.Position += BLOCK_SIZE_LENGTH;
                binaryReader.BaseStream.Position += BLOCK_DATA_MARKER_LENGTH;
                binaryReader.BaseStream.Position += lBlockSize;

                // Go to end of area block marker
                binaryReader.BaseStream.Position += FOOTER_SIZE;
            }

            return true;
        }

        /// <summary>
        /// Gives a block's marker offset from the table last built by GetAreaBlockPositionList.
        /// </summary>
        public static bool GetAreaBlockPosition(string zBlockDataName, out Int64 lFilePosition)
        {
            lFilePosition = 0;

            if (m_dictionaryAreaBlockPositionList.Count == 0)
            {
                return false;
            }

            return m_dictionaryAreaBlockPositionList.TryGetValue(zBlockDataName, out lFilePosition);
        }

        /// <summary>
        /// Like the project information lookup, this adds 32 so the result is the datamap area's
        /// first data byte rather than its marker.
        /// </summary>
        public static bool GetAreaDatamapBlockPosition(out long lFilePosition)
        {
            lFilePosition = 0;

            if (GetAreaPosition(AREA_START_DATAMAP_MARKER, out lFilePosition) == false)
            {
                return false;
            }

            lFilePosition += AREA_START_SIZE_DATA_MARKERS_LENGTH;

            if (lFilePosition == 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Colorset File Handling

        /// <summary>
        /// Expects the stream at offset 0. On success it leaves the stream at 160, just past the
        /// header.
        /// </summary>
        public static bool ReadColorsetHeader(BinaryReader binaryReader)
        {
            if (!ReadIdentifier(binaryReader)) return (false);
            if (!ReadHeader(binaryReader, Common.FILEDESCRIPTION_COLORSET)) return (false);

            return (true);
        }

        /// <summary>
        /// Expects to write from offset 0. The header it writes holds 0 for the file length and
        /// area count until later patching.
        /// </summary>
        public static void WriteColorsetHeader(BinaryWriter binaryWriter)
        {
            WriteIdentifier(binaryWriter);
            WriteHeader(binaryWriter, Common.FILEDESCRIPTION_COLORSET);
        }
        
        /// <summary>
        /// The footer must be written before the length is patched. The length field takes the
        /// stream length at that moment, which has to include the footer for ReadHeader to accept
        /// the file.
        /// </summary>
        public static void WriteColorsetFooter(BinaryWriter binaryWriter)
        {
            WriteFooter(binaryWriter);
            WriteHeaderFileLengthField(binaryWriter);
        }

        /// <summary>
        /// Rounds up to the next multiple of FOOTER_SIZE (16) and returns the gap. 100 gives (6 +
        /// 1) * 16 - 100 = 12; 96 gives 0; 0 gives 0.
        /// </summary>
        public static int GetPaddingLength(long lBlockSize)
        {
            if ((lBlockSize % FOOTER_SIZE) == 0)
            {
                return 0;
            }

            return (int)((((lBlockSize / FOOTER_SIZE) + 1) * FOOTER_SIZE) - lBlockSize);
        }

        #endregion

        #region Modifier File Handling

        /// <summary>
        /// Same identifier-then-header check as the colorset reader, with the description
        /// "MODIFIER".
        /// </summary>
        public static bool ReadModifierHeader(BinaryReader binaryReader)
        {
            if (!ReadIdentifier(binaryReader)) return (false);
            if (!ReadHeader(binaryReader, Common.FILEDESCRIPTION_MODIFIER)) return (false);

            return (true);
        }

        /// <summary>
        /// Identifier and header for a modifier file; call at offset 0.
        /// </summary>
        public static void WriteModifierHeader(BinaryWriter binaryWriter)
        {
            WriteIdentifier(binaryWriter);
            WriteHeader(binaryWriter, Common.FILEDESCRIPTION_MODIFIER);
        }
        
        /// <summary>
        /// Same finishing order as the colorset footer: footer first, then the length patch at
        /// offset 84.
        /// </summary>
        public static void WriteModifierFooter(BinaryWriter binaryWriter)
        {
            WriteFooter(binaryWriter);
            WriteHeaderFileLengthField(binaryWriter);
        }

        #endregion

        #region Noisemap File Handling

        /// <summary>
        /// Identifier and header check with the description "NOISEMAP".
        /// </summary>
        public static bool ReadNoisemapHeader(BinaryReader binaryReader)
        {
            if (!ReadIdentifier(binaryReader)) return (false);
            if (!ReadHeader(binaryReader, Common.FILEDESCRIPTION_NOISEMAP)) return (false);

            return (true);
        }

        /// <summary>
        /// Identifier and header for a noisemap file; call at offset 0.
        /// </summary>
        public static void WriteNoisemapHeader(BinaryWriter binaryWriter)
        {
            WriteIdentifier(binaryWriter);
            WriteHeader(binaryWriter, Common.FILEDESCRIPTION_NOISEMAP);
        }

        /// <summary>
        /// Footer, then length patch, so the stored length includes the footer.
        /// </summary>
        public static void WriteNoisemapFooter(BinaryWriter binaryWriter)
        {
            WriteFooter(binaryWriter);
            WriteHeaderFileLengthField(binaryWriter);
        }

        #endregion

        #region File Reading Methods

        /// <summary>
        /// Reads two 16-byte fields and compares each exactly. It stops at the first mismatch,
        /// leaving the stream 16 or 32 bytes further on.
        /// </summary>
        public static bool ReadIdentifier(BinaryReader binaryReader)
        {
            String zFileIdentifier1 = "";
            String zFileIdentifier2 = "";

            if (binaryReader == null)
            {
                return (false);
            }

            zFileIdentifier1 = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, FILE_IDENTIFIER_LENGTH);

            if (!String.Equals(zFileIdentifier1, FILE_IDENTIFIER_1))
            {
                return (false);
            }

            zFileIdentifier2 = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, FILE_IDENTIFIER_LENGTH);

            if (!String.Equals(zFileIdentifier2, FILE_IDENTIFIER_2))
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Validates the 128-byte header frame that follows the identifier, reading every field in
        /// the order WriteHeader writes them. Only the markers, the size, the description, the file
        /// version and the file length are checked. The other fields are read just to advance the
        /// stream.
        /// </summary>
        public static bool ReadHeader(BinaryReader binaryReader, string zFileDescription)
        {

            string zBlockStart = string.Empty;
            Int64 lBlockSize = 0;

            string zDataMarker = string.Empty;
            string zFileDescriptionRead = string.Empty;

            byte byteVersionMajor = 0;
            byte byteVersionMinor = 0;
            byte byteVersionBuild = 0;
            byte byteVersionRevision = 0;

            UInt16 uiApplicationVersionMajor = 0;
            UInt16 uiApplicationVersionMinor = 0;
            UInt16 uiApplicationVersionBuild = 0;
            UInt16 uiApplicationVersionRevision = 0;

            Int64 lFileSize = 0;

            string zHeaderSaveDate = string.Empty;
            string zHeaderSaveTime = string.Empty;

            uint uiFlags = 0;
            uint uiAreaCount = 0;

            string zHeaderEndMarker = string.Empty;

            if (binaryReader == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(zFileDescription) == true)
            {
                return false;
            }

            zBlockStart = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, HEADER_START_MARKER_LENGTH);

            if (string.Equals(Common.HEADER_START_MARKER, zBlockStart) == false)
            {
                return false;
            }

            // The size must be exactly 80, the data length between the data marker and the end
            // marker.
            lBlockSize = QUAMERA.HMES.FileIO.Binary.ReadBigEndianInt64(binaryReader);

            if (lBlockSize != HEADER_SIZE)
            {
                return false;
            }

            zDataMarker = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, HEADER_DATA_MARKER_LENGTH);

            if (string.Equals(HEADER_DATA_MARKER, zDataMarker) == false)
            {
                return false;
            }

            // A file of one kind cannot be loaded through another kind's reader because of this
            // exact description match.
            zFileDescriptionRead = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, HEADER_FILEDESCRIPTION_LENGTH);

            if (string.Equals(zFileDescription, zFileDescriptionRead) == false)
            {
                return false;
            }

            byteVersionMajor = binaryReader.ReadByte();
            byteVersionMinor = binaryReader.ReadByte();
            byteVersionBuild = binaryReader.ReadByte();
            byteVersionRevision = binaryReader.ReadByte();

            if (byteVersionMajor != HEADER_FILEVERSION_MAJOR)
            {
                return false;
            }

            if (byteVersionMinor != HEADER_FILEVERSION_MINOR)
            {
                return false;
            }

            if (byteVersionBuild != HEADER_FILEVERSION_BUILD)
            {
                return false;
            }

            if (byteVersionRevision != HEADER_FILEVERSION_REVISION)
            {
                return false;
            }

            // The application version is read but never compared, so files from any application
            // build pass.
            uiApplicationVersionMajor = QUAMERA.HMES.FileIO.Binary.ReadBigEndianUInt16(binaryReader);
            uiApplicationVersionMinor = QUAMERA.HMES.FileIO.Binary.ReadBigEndianUInt16(binaryReader);
            uiApplicationVersionBuild = QUAMERA.HMES.FileIO.Binary.ReadBigEndianUInt16(binaryReader);
            uiApplicationVersionRevision = QUAMERA.HMES.FileIO.Binary.ReadBigEndianUInt16(binaryReader);

            lFileSize = QUAMERA.HMES.FileIO.Binary.ReadBigEndianInt64(binaryReader);

            // The stored length must equal the real stream length. A file whose length field was
            // never patched still holds 0 from WriteHeader and fails here, as does a truncated or
            // extended file.
            if (lFileSize != binaryReader.BaseStream.Length)
            {
                return false;
            }

            // Date, time, flags and area count are read only to move the stream forward; their
            // values are discarded.
            zHeaderSaveDate = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, HEADER_SAVEDATE_LENGTH);
            zHeaderSaveTime = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, HEADER_SAVETIME_LENGTH);

            uiFlags = QUAMERA.HMES.FileIO.Binary.ReadBigEndianUInt32(binaryReader);
            uiAreaCount = QUAMERA.HMES.FileIO.Binary.ReadBigEndianUInt32(binaryReader);

            QUAMERA.HMES.FileIO.Binary.ReadPadding(binaryReader, HEADER_RESERVED_LENGTH);

            zHeaderEndMarker = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, HEADER_END_MARKER_LENGTH);

            if (string.Equals(HEADER_END_MARKER, zHeaderEndMarker) == false)
            {
                return false;
            }

            // On success the stream is at offset 160, the start of whatever frame follows the
            // header.
            return true;
        }

        /// <summary>
        /// Peeks the 16-byte marker and the 8-byte big-endian size, then restores the stream
        /// position. Scans can then decide how to jump from the marker's own offset.
        /// </summary>
        public static bool ReadBlockStartMarkerAndSize(BinaryReader binaryReader, out string zBlockStartMarker, out Int64 lBlockSize)
        {
            zBlockStartMarker = string.Empty;
            lBlockSize = 0;

            if (binaryReader == null)
            {
                return (false);
            }

            Int64 lOldStreamPosition = binaryReader.BaseStream.Position;

            string zBlockStart = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, BLOCK_START_MARKER_LENGTH);
            long lSize = QUAMERA.HMES.FileIO.Binary.ReadBigEndianInt64(binaryReader);

            // Restoring the position before validating means the stream is back at the marker
            // whether or not the marker is accepted.
            binaryReader.BaseStream.Position = lOldStreamPosition;

            // Accepted markers are the header, the thumbnail, any marker starting with "|AREA_",
            // the block start and the footer. End markers are not accepted, so they end any scan.
            if ((String.Equals(zBlockStart, HEADER_START_MARKER) == false) && (String.Equals(zBlockStart, THUMBNAIL_START_MARKER) == false) && (String.Equals(Stringx.Left(zBlockStart, AREA_START_MARKER_PREFIX_LENGTH), AREA_START_MARKER_PREFIX) == false) && (String.Equals(zBlockStart, BLOCK_START_MARKER) == false) && (String.Equals(zBlockStart, FOOTER_START_MARKER) == false))
            {
                return false;
            }

            zBlockStartMarker = zBlockStart;
            lBlockSize = lSize;

            return true;
        }

        /// <summary>
        /// The block's stored size must equal lBlockSize exactly, on top of both marker checks. On
        /// success the stream is at the block's name field.
        /// </summary>
        public static bool ReadDataBlockStartFields(BinaryReader binaryReader, Int64 lBlockSize)
        {
            Int64 lSize = 0;

            string zBlockStart = string.Empty;
            string zDataMarker = string.Empty;
            
            zBlockStart = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, BLOCK_START_MARKER_LENGTH);

            if (string.Equals(Common.BLOCK_START_MARKER, zBlockStart) == false)
            {
                return (false);
            }

            lSize = QUAMERA.HMES.FileIO.Binary.ReadBigEndianInt64(binaryReader);

            if (lSize != lBlockSize)
            {
                return (false);
            }

            zDataMarker = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, BLOCK_DATA_MARKER_LENGTH);

            if (string.Equals(BLOCK_DATA_MARKER, zDataMarker) == false)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Returns the stored size to the caller. lBlockSize is set even when the data marker check
        /// then fails.
        /// </summary>
        public static bool ReadDataBlockStartFields(BinaryReader binaryReader, out Int64 lBlockSize)
        {
            lBlockSize = 0;

            string zBlockStart = string.Empty;
            string zDataMarker = string.Empty;

            zBlockStart = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, BLOCK_START_MARKER_LENGTH);

            if (string.Equals(Common.BLOCK_START_MARKER, zBlockStart) == false)
            {
                return (false);
            }

            lBlockSize = QUAMERA.HMES.FileIO.Binary.ReadBigEndianInt64(binaryReader);

            zDataMarker = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, BLOCK_DATA_MARKER_LENGTH);

            if (string.Equals(BLOCK_DATA_MARKER, zDataMarker) == false)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Checks both markers but reads past the size without looking at it.
        /// </summary>
        public static bool ReadDataBlockStartFields(BinaryReader binaryReader)
        {
            string zBlockStart = string.Empty;
            string zDataMarker = string.Empty;

            zBlockStart = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, BLOCK_START_MARKER_LENGTH);

            if (string.Equals(Common.BLOCK_START_MARKER, zBlockStart) == false)
            {
                return (false);
            }

            QUAMERA.HMES.FileIO.Binary.ReadBigEndianInt64(binaryReader);

            zDataMarker = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, BLOCK_DATA_MARKER_LENGTH);

            if (string.Equals(BLOCK_DATA_MARKER, zDataMarker) == false)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Reads the 60-byte name field only, leaving the stream at the version field.
        /// GetAreaBlockPositionList uses the result as its table key.
        /// </summary>
        public static string ReadDataBlockNameField(BinaryReader binaryReader)
        {
            string zName = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, DATA_NAME_LENGTH);

            return (zName);
        }

        /// <summary>
        /// Reads both fields before comparing, so the stream always moves 64 bytes. The version
        /// comes back even when the name does not match.
        /// </summary>
        public static bool ReadDataBlockNameVersionFields(BinaryReader binaryReader, string zName, out UInt32 uiVersion)
        {
            string zNameRead = string.Empty;

            zNameRead = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, DATA_NAME_LENGTH);
            uiVersion = QUAMERA.HMES.FileIO.Binary.ReadBigEndianUInt32(binaryReader);

            if (string.Equals(zNameRead, zName) == false)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Requires both the name and the exact version. The stream moves 64 bytes whatever the
        /// outcome.
        /// </summary>
        public static bool ReadDataBlockNameVersionFields(BinaryReader binaryReader, string zName, UInt32 uiVersion)
        {
            UInt32 lVersionRead;

            string zNameRead = string.Empty;

            zNameRead = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, DATA_NAME_LENGTH);
            lVersionRead = QUAMERA.HMES.FileIO.Binary.ReadBigEndianUInt32(binaryReader);

            if (string.Equals(zNameRead, zName) == false)
            {
                return (false);
            }

            if (lVersionRead != uiVersion)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Checks the 16-byte block end marker that WriteDataBlockEndFields writes after the
        /// block's content.
        /// </summary>
        public static bool ReadDataBlockEndFields(BinaryReader binaryReader)
        {
            string zBlockEnd = string.Empty;

            zBlockEnd = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, BLOCK_END_MARKER_LENGTH);

            if (string.Equals(BLOCK_END_MARKER, zBlockEnd) == false)
            {
                return (false);
            }

            return true;
        }

        /// <summary>
        /// Validates the 64-byte footer that WriteFooter writes. The 16 bytes of checksum slots are
        /// skipped without reading their values.
        /// </summary>
        public static bool ReadFooter(BinaryReader binaryReader)
        {
            string zFooterStart = string.Empty;
            string zFooterData = string.Empty;
            string zFooterEnd = string.Empty;

            Int64 lFooterSize = 0;

            if (binaryReader == null)
            {
                return (false);
            }

            zFooterStart = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, FOOTER_START_MARKER_LENGTH);

            if (string.Equals(FOOTER_START_MARKER, zFooterStart) == false)
            {
                return false;
            }

            lFooterSize = QUAMERA.HMES.FileIO.Binary.ReadBigEndianInt64(binaryReader);

            // The footer's size field must be 16, the checksum slot bytes.
            if (lFooterSize != FOOTER_SIZE)
            {
                return false;
            }

            zFooterData = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, FOOTER_DATA_MARKER_LENGTH);

            if (string.Equals(FOOTER_DATA_MARKER, zFooterData) == false)
            {
                return false;
            }

            // 4 + 4 + 8 = 16 bytes skipped, matching FOOTER_SIZE.
            QUAMERA.HMES.FileIO.Binary.ReadPadding(binaryReader, FOOTER_CRC32_SIZE);

            QUAMERA.HMES.FileIO.Binary.ReadPadding(binaryReader, FOOTER_CRC32_SIZE);

            QUAMERA.HMES.FileIO.Binary.ReadPadding(binaryReader, FOOTER_CRC64_SIZE);

            zFooterEnd = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, FOOTER_END_MARKER_LENGTH);

            if (string.Equals(FOOTER_END_MARKER, zFooterEnd) == false)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region File Thumbnail Methods

        /// <summary>
        /// Gets the current viewport and reformats it into a thumbnail
        /// </summary>
        public static void GetViewportThumbnail(int iViewportWidth, int iViewportHeight, Byte[] byteArray)
        {
            // Captures the current frame buffer at the given size. It is then scaled to 128 x 128
            // and converted to 24 bits per pixel before the bytes are copied out.
            Bitmap bitmap = FrameBuffer.FrameBufferToBitmap(iViewportWidth, iViewportHeight);

            // On a resize or format failure the method just returns. Nothing reports it, and
            // byteArray keeps its old contents.
            if (Bitmapx.ResizeBitmap(ref bitmap, Common.THUMBNAIL_DIMENSION, Common.THUMBNAIL_DIMENSION) == false)
            {
                return;
            }

            if (Bitmapx.ConvertBitmapToFormat24(ref bitmap) == false)
            {
                return;
            }

            Byte[] byteBitmapArray = Bitmapx.CopyBitmapToByteArray(bitmap);

            // Array.CopyTo throws if byteArray is shorter than the copied bytes. A 128-pixel row
            // at 3 bytes is 384 bytes, already a multiple of 4, so an unpadded copy is 49152
            // bytes, the size WriteProjectThumbnail declares.
            byteBitmapArray.CopyTo(byteArray, 0);

            if (bitmap != null)
            {
                bitmap.Dispose();
            }
        }

        /// <summary>
        /// Expects the stream at the thumbnail marker, offset 160 in a file scanned by
        /// GetAreaPositionsList. On success it has read the full 49200-byte frame and copied the
        /// pixel bytes into byteArray.
        /// </summary>
        public static bool ReadProjectThumbnail(BinaryReader binaryReader, Byte[] byteArray)
        {
            if (binaryReader == null)
            {
                return false;
            }

            string zThumbnailStart = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, THUMBNAIL_START_MARKER_LENGTH);

            if (string.Equals(THUMBNAIL_START_MARKER, zThumbnailStart) == false)
            {
                return false;
            }

            Int64 lThumbnailSize = QUAMERA.HMES.FileIO.Binary.ReadBigEndianInt64(binaryReader);

            // Only a size of exactly 49152 bytes is accepted; any other thumbnail size fails here.
            if (lThumbnailSize != THUMBNAIL_SIZE)
            {
                return false;
            }

            string zThumbnailData = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, THUMBNAIL_DATA_MARKER_LENGTH);

            if (string.Equals(THUMBNAIL_DATA_MARKER, zThumbnailData) == false)
            {
                return false;
            }

            Byte[] byteThumbnailBGR = new byte[THUMBNAIL_SIZE];
            // BinaryReader.ReadBytes returns a shorter array at end of stream instead of throwing.
            // byteArray must hold at least 49152 bytes or CopyTo throws.
            byteThumbnailBGR = binaryReader.ReadBytes((int)THUMBNAIL_SIZE);
            byteThumbnailBGR.CopyTo(byteArray, 0);

            // The end marker check also catches a short read, because the marker is then missing
            // or shifted.
            string zThumbnailEnd = QUAMERA.HMES.FileIO.Binary.ReadString(binaryReader, THUMBNAIL_END_MARKER_LENGTH);

            if (String.Equals(THUMBNAIL_END_MARKER, zThumbnailEnd) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// byteArray must be exactly 49152 bytes. The size field always says THUMBNAIL_SIZE, so any
        /// other length puts the end marker where ReadProjectThumbnail will not find it.
        /// </summary>
        public static bool WriteProjectThumbnail(BinaryWriter binaryWriter, Byte[] byteArray)
        {
            if (binaryWriter == null)
            {
                return false;
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, THUMBNAIL_START_MARKER, THUMBNAIL_START_MARKER_LENGTH);

            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, THUMBNAIL_SIZE);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, THUMBNAIL_DATA_MARKER, THUMBNAIL_DATA_MARKER_LENGTH);

            binaryWriter.Write(byteArray);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, THUMBNAIL_END_MARKER, THUMBNAIL_END_MARKER_LENGTH);

            binaryWriter.Flush();

            return true;
        }

        #endregion

        #region Datamap / Byte Array / Bitmap conversions

        /// <summary>
        /// Turns a datamap into a 128 x 128 thumbnail bitmap through a one-byte-per-pixel
        /// intermediate array. Any exception becomes a null result.
        /// </summary>
        public static Bitmap ThumbnailDatamapToBitmap(Datamap cDatamap)
        {
            try
            {
                // One byte per pixel: 128 * 128 = 16384, the length both helpers require.
                Byte[] byteArray = new Byte[THUMBNAIL_DIMENSION * THUMBNAIL_DIMENSION];

                ThumbnailDatamapToByteArray(cDatamap, byteArray);

                return ThumbnailByteArrayToBitmap(byteArray);   
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a 128 x 128 copy of the datamap with bilinear resampling, normalises it and
        /// writes one grey byte per pixel into the caller's 16384-byte array. The null argument is
        /// cast to BackgroundWorker so the call binds to the overload taking one. A failed
        /// allocation also records an error through ErrorManager before returning false.
        /// </summary>
        public static bool ThumbnailDatamapToByteArray(Datamap cDatamap, byte[] baByteArray)
        {
            if (Datamap.IsNullOrEmpty(cDatamap))
            {
                return false;
            }

            if (baByteArray == null)
            {
                return false;
            }

            if (baByteArray.Length != THUMBNAIL_DIMENSION * THUMBNAIL_DIMENSION)
            {
                return false;
            }

            int i;
            int x;
            int y;

            Byte byteValue;

            Datamap cDatamapThumbnail = new Datamap();

            // The thumbnail datamap is a separate buffer, so the source datamap is left unchanged.
            if (cDatamapThumbnail.Allocate(THUMBNAIL_DIMENSION, THUMBNAIL_DIMENSION) == false)
            {
                ErrorManager.SetError(Resources.z_Error_AllocateMemoryBufferError);
                return false;
            }

            // Scale down the areas Heightmap to a 128x128 pixel image
            if (QUAMERA.HMES.Modifier.Resample.Bilinear(cDatamap, cDatamapThumbnail, (BackgroundWorker)null) == false)
            {
                return false;
            }

            // Normalise to correct the Datamap
            //
            // The 128x128 thumbnail will typically not contain the same data as the original Heightmap used to create it
            cDatamapThumbnail.Normalize();

            // The rows are walked in order so the output is row-major, matching the byte layout
            // ThumbnailByteArrayToBitmap expects.
            for (y = 0; y < THUMBNAIL_DIMENSION; y++)
            {
                for (x = 0; x < THUMBNAIL_DIMENSION; x++)
                {
                    // Row-major index: x = 5, y = 2 gives 2 * 128 + 5 = 261.
                    i = (y * THUMBNAIL_DIMENSION) + x;

                    // Multiplying by 2.55 maps 0..100 onto 0..255; 100 gives 255 and 0 gives 0.
                    // Convert.ToByte rounds to the nearest integer and throws OverflowException
                    // for results outside 0..255.
                    byteValue = Convert.ToByte(cDatamapThumbnail.Array[y][x] * 2.55f);

                    baByteArray[i] = byteValue;
                }
            }


            return true;
        }

        /// <summary>
        /// Expands a 16384-byte grey array into a 128 x 128 32-bit ARGB bitmap. It returns null on
        /// bad input or any failed allocation or copy.
        /// </summary>
        public static Bitmap ThumbnailByteArrayToBitmap(byte[] baByteArray)
        {
            if (baByteArray == null)
            {
                return null;
            }

            if (baByteArray.Length != THUMBNAIL_DIMENSION * THUMBNAIL_DIMENSION)
            {
                return null;
            }

            Byte[] bitmapByteArray;
            Bitmap bitmap;

            // Returns a 128x128 pixel bitmap with a 32bit color depth
            try
            {
                bitmap = new Bitmap(THUMBNAIL_DIMENSION, THUMBNAIL_DIMENSION, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }
            catch
            {
                return null;
            }

            // CAVEAT: This array byte array needs to be large enough to account for the 32bpp bitmap
            try
            {
                // Four bytes per pixel: 128 * 128 * 4 = 65536.
                bitmapByteArray = new Byte[THUMBNAIL_DIMENSION * THUMBNAIL_DIMENSION * 4];
            }
            catch
            {
                return null;
            }

            // Create a Bitmap equivalent of the data...
            Bitmapx.ArrayToBitmapArray(baByteArray, bitmapByteArray);
            // The expanded buffer is copied into the bitmap created above; a failed copy returns
            // null.
            if (Bitmapx.CopyByteArrayToBitmap(bitmapByteArray, ref bitmap) == false)
            {
                return null;
            }

            return bitmap;
        }

        #endregion

        #region File Writing Methods

        /// <summary>
        /// Writes the 32 bytes that ReadIdentifier checks; call at offset 0.
        /// </summary>
        public static bool WriteIdentifier(BinaryWriter binaryWriter)
        {
            if (binaryWriter == null)
            {
                return (false);
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, FILE_IDENTIFIER_1, FILE_IDENTIFIER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, FILE_IDENTIFIER_2, FILE_IDENTIFIER_LENGTH);
            
            return (true);
        }

        /// <summary>
        /// Writes the 128-byte header frame in exactly the field order ReadHeader reads. The file
        /// length and area count are left as zero, to be patched by WriteHeaderFileLengthField and
        /// WriteHeaderAreaCountField once the rest of the file exists.
        /// </summary>
        public static bool WriteHeader(BinaryWriter binaryWriter, string zFileDescription)
        {
            ushort uiApplicationVersionMajor;
            ushort uiApplicationVersionMinor;
            ushort uiApplicationVersionBuild;
            ushort uiApplicationVersionRevision;

            if (binaryWriter == null)
            {
                return (false);
            }

            if (string.IsNullOrEmpty(zFileDescription) == true)
            {
                return (false);
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, HEADER_START_MARKER, HEADER_START_MARKER_LENGTH);
            // Always HEADER_SIZE (80), which is what ReadHeader demands.
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, HEADER_SIZE);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, HEADER_DATA_MARKER, HEADER_DATA_MARKER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, zFileDescription, HEADER_FILEDESCRIPTION_LENGTH);

            binaryWriter.Write(HEADER_FILEVERSION_MAJOR);
            binaryWriter.Write(HEADER_FILEVERSION_MINOR);
            binaryWriter.Write(HEADER_FILEVERSION_BUILD);
            binaryWriter.Write(HEADER_FILEVERSION_REVISION);

            // System.Version gives -1 for an undefined build or revision. In the default unchecked
            // context the ushort cast turns that into 65535.
            uiApplicationVersionMajor = (ushort)Assembly.GetExecutingAssembly().GetName().Version.Major;
            uiApplicationVersionMinor = (ushort)Assembly.GetExecutingAssembly().GetName().Version.Minor;
            uiApplicationVersionBuild = (ushort)Assembly.GetExecutingAssembly().GetName().Version.Build;
            uiApplicationVersionRevision = (ushort)Assembly.GetExecutingAssembly().GetName().Version.Revision;

            QUAMERA.HMES.FileIO.Binary.WriteBigEndianUInt16(binaryWriter, uiApplicationVersionMajor);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianUInt16(binaryWriter, uiApplicationVersionMinor);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianUInt16(binaryWriter, uiApplicationVersionBuild);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianUInt16(binaryWriter, uiApplicationVersionRevision);

            // A zero placeholder at offset 84, overwritten later with the real length. Until then
            // ReadHeader rejects the file.
            binaryWriter.Write((Int64)0);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, DateTimex.DateTimeToFormatDate(DateTime.Now), HEADER_SAVEDATE_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, DateTimex.DateTimeToFormatTime(DateTime.Now), HEADER_SAVETIME_LENGTH);

            // Four zero bytes for the flags at offset 112.
            binaryWriter.Write((UInt32)(0));
            // These four bytes sit at offset 116, the area count slot, and stay zero unless
            // WriteHeaderAreaCountField overwrites them.
            QUAMERA.HMES.FileIO.Binary.WritePadding(binaryWriter, HEADER_FLAGS_LENGTH);

            QUAMERA.HMES.FileIO.Binary.WritePadding(binaryWriter, HEADER_RESERVED_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, HEADER_END_MARKER, HEADER_END_MARKER_LENGTH);
            // After this the stream is at offset 160, where the thumbnail or first area frame
            // goes.
            binaryWriter.Flush();

            return (true);
        }

        /// <summary>
        /// Call only after everything, including the footer, has been written, since it stores the
        /// stream's current length. It leaves the stream at offset 92, not at the end.
        /// </summary>
        public static void WriteHeaderFileLengthField(BinaryWriter binaryWriter)
        {
            // Update file length
            binaryWriter.BaseStream.Position = Common.HEADER_FILELENGTH_OFFSET;
            // Overwriting 8 bytes inside the file does not change its length, so the value written
            // is the final file length.
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, binaryWriter.BaseStream.Length);
            binaryWriter.Flush();
        }

        /// <summary>
        /// Stores a caller-supplied length instead. ReadHeader still rejects the file unless the
        /// value equals the actual stream length.
        /// </summary>
        public static void WriteHeaderFileLengthField(BinaryWriter binaryWriter, long lFileLength)
        {
            // Update file length
            binaryWriter.BaseStream.Position = Common.HEADER_FILELENGTH_OFFSET;
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, lFileLength);
            binaryWriter.Flush();
        }

        /// <summary>
        /// Seeks to absolute offset 116 and leaves the stream just past the written field. The
        /// caller must seek back to the end before writing any more.
        /// </summary>
        public static void WriteHeaderAreaCountField(BinaryWriter binaryWriter, uint uiAreaCount)
        {
            // Update area count
            binaryWriter.BaseStream.Position = Common.HEADER_AREACOUNT_OFFSET;
            // Written big-endian. ReadHeader reads this field but does not check its value.
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianUInt32(binaryWriter, uiAreaCount);
            binaryWriter.Flush();
        }

        /// <summary>
        /// Writes the 32-byte prologue of a project information area. lBlockSize must count only
        /// the bytes between this prologue and the area end marker, because GetAreaPositionsList
        /// jumps size + 48 from the marker.
        /// </summary>
        public static bool WriteAreaProjInfoStartFields(BinaryWriter binaryWriter, long lBlockSize)
        {
            if (binaryWriter == null)
            {
                return false;
            }

            // A zero size writes nothing and returns false, so an empty area cannot be framed.
            if (lBlockSize == 0)
            {
                return false;
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_START_PROJECTINFORMATION_MARKER, AREA_START_MARKER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, lBlockSize);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_DATA_MARKER, AREA_DATA_MARKER_LENGTH);

            binaryWriter.Flush();

            return true;
        }

        /// <summary>
        /// Same 32-byte prologue with the material marker; the size must likewise exclude the 48
        /// framing bytes.
        /// </summary>
        public static bool WriteAreaMaterialStartFields(BinaryWriter binaryWriter, long lBlockSize)
        {
            if (binaryWriter == null)
            {
                return false;
            }

            if (lBlockSize == 0)
            {
                return false;
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_START_MATERIAL_MARKER, AREA_START_MARKER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, lBlockSize);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_DATA_MARKER, AREA_DATA_MARKER_LENGTH);

            binaryWriter.Flush();

            return true;
        }

        /// <summary>
        /// Scene area prologue; it is rejected with nothing written when the size is zero.
        /// </summary>
        public static bool WriteAreaSceneStartFields(BinaryWriter binaryWriter, long lBlockSize)
        {
            if (binaryWriter == null)
            {
                return false;
            }

            if (lBlockSize == 0)
            {
                return false;
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_START_SCENE_MARKER, AREA_START_MARKER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, lBlockSize);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_DATA_MARKER, AREA_DATA_MARKER_LENGTH);

            binaryWriter.Flush();

            return true;
        }

        /// <summary>
        /// GIS area prologue, built the same way as the other area start writers.
        /// </summary>
        public static bool WriteAreaGisStartFields(BinaryWriter binaryWriter, long lBlockSize)
        {
            if (binaryWriter == null)
            {
                return false;
            }

            if (lBlockSize == 0)
            {
                return false;
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_START_GIS_MARKER, AREA_START_MARKER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, lBlockSize);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_DATA_MARKER, AREA_DATA_MARKER_LENGTH);

            binaryWriter.Flush();

            return true;
        }

        /// <summary>
        /// Extractor area prologue, marker "|AREA_EXTRACTOR&gt;".
        /// </summary>
        public static bool WriteAreaExtractorsStartFields(BinaryWriter binaryWriter, long lBlockSize)
        {
            if (binaryWriter == null)
            {
                return false;
            }

            if (lBlockSize == 0)
            {
                return false;
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_START_EXTRACTOR_MARKER, AREA_START_MARKER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, lBlockSize);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_DATA_MARKER, AREA_DATA_MARKER_LENGTH);

            binaryWriter.Flush();

            return true;
        }

        /// <summary>
        /// Generator area prologue, marker "|AREA_GENERATOR&gt;".
        /// </summary>
        public static bool WriteAreaGeneratorsStartFields(BinaryWriter binaryWriter, long lBlockSize)
        {
            if (binaryWriter == null)
            {
                return false;
            }

            if (lBlockSize == 0)
            {
                return false;
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_START_GENERATOR_MARKER, AREA_START_MARKER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, lBlockSize);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_DATA_MARKER, AREA_DATA_MARKER_LENGTH);

            binaryWriter.Flush();

            return true;
        }

        /// <summary>
        /// Modifier area prologue; GetAreaBlockPositionList later finds its blocks starting 32
        /// bytes after the marker.
        /// </summary>
        public static bool WriteAreaModifiersStartFields(BinaryWriter binaryWriter, long lBlockSize)
        {
            if (binaryWriter == null)
            {
                return false;
            }

            if (lBlockSize == 0)
            {
                return false;
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_START_MODIFIER_MARKER, AREA_START_MARKER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, lBlockSize);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_DATA_MARKER, AREA_DATA_MARKER_LENGTH);

            binaryWriter.Flush();

            return true;
        }

        /// <summary>
        /// Terrain stack area prologue, marker "|AREA_TERSTACK-&gt;".
        /// </summary>
        public static bool WriteAreaTerrainStackStartFields(BinaryWriter binaryWriter, long lBlockSize)
        {
            if (binaryWriter == null)
            {
                return false;
            }

            if (lBlockSize == 0)
            {
                return false;
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_START_TERRAINSTACK_MARKER, AREA_START_MARKER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, lBlockSize);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_DATA_MARKER, AREA_DATA_MARKER_LENGTH);

            binaryWriter.Flush();

            return true;
        }

        /// <summary>
        /// Datamap area prologue; GetAreaDatamapBlockPosition returns the offset just past these 32
        /// bytes.
        /// </summary>
        public static bool WriteAreaDatamapStartFields(BinaryWriter binaryWriter, long lBlockSize)
        {
            if (binaryWriter == null)
            {
                return false;
            }

            if (lBlockSize == 0)
            {
                return false;
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_START_DATAMAP_MARKER, AREA_START_MARKER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, lBlockSize);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_DATA_MARKER, AREA_DATA_MARKER_LENGTH);

            binaryWriter.Flush();

            return true;
        }

        /// <summary>
        /// Closes an area with its 16-byte end marker. This is also the marker that stops
        /// GetAreaBlockPositionList's scan.
        /// </summary>
        public static bool WriteAreaEndFields(BinaryWriter binaryWriter)
        {
            if (binaryWriter == null)
            {
                return false;
            }

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, AREA_END_MARKER, AREA_END_MARKER_LENGTH);

            binaryWriter.Flush();

            return true;
        }

        /// <summary>
        /// Writes the 32-byte block prologue. Write the name and version next, because
        /// GetAreaBlockPositionList reads the name 32 bytes after the block start.
        /// </summary>
        public static void WriteDataBlockStartFields(BinaryWriter binaryWriter, long lBlockSize)
        {
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, BLOCK_START_MARKER, BLOCK_START_MARKER_LENGTH); // Block start marker
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, lBlockSize); // Block total size
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, BLOCK_DATA_MARKER, BLOCK_DATA_MARKER_LENGTH); // Data block marker

            binaryWriter.Flush();
        }

        /// <summary>
        /// Writes the 60-byte name and 4-byte big-endian version, 64 bytes in all, which must be
        /// counted in the block size.
        /// </summary>
        public static void WriteDataBlockNameVersionFields(BinaryWriter binaryWriter, string zName, UInt32 uiVersion)
        {
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, zName, DATA_NAME_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianUInt32(binaryWriter, uiVersion);

            binaryWriter.Flush();
        }   

        /// <summary>
        /// Closes a block with the 16-byte end marker checked by ReadDataBlockEndFields.
        /// </summary>
        public static void WriteDataBlockEndFields(BinaryWriter binaryWriter)
        {
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, BLOCK_END_MARKER, BLOCK_END_MARKER_LENGTH);

            binaryWriter.Flush();
        }

        /// <summary>
        /// Writes the 64-byte footer that ends the file and stops GetAreaPositionsList's scan.
        /// </summary>
        public static void WriteFooter(BinaryWriter binaryWriter)
        {
            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, FOOTER_START_MARKER, FOOTER_START_MARKER_LENGTH);
            QUAMERA.HMES.FileIO.Binary.WriteBigEndianInt64(binaryWriter, FOOTER_SIZE);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, FOOTER_DATA_MARKER, FOOTER_DATA_MARKER_LENGTH);

            // Sixteen bytes of padding fill the two 4-byte and one 8-byte checksum slots, so the
            // stored checksum values are always zero.
            QUAMERA.HMES.FileIO.Binary.WritePadding(binaryWriter, FOOTER_CRC32_SIZE);
            QUAMERA.HMES.FileIO.Binary.WritePadding(binaryWriter, FOOTER_CRC32_SIZE);

            QUAMERA.HMES.FileIO.Binary.WritePadding(binaryWriter, FOOTER_CRC64_SIZE);

            QUAMERA.HMES.FileIO.Binary.WriteString(binaryWriter, FOOTER_END_MARKER, FOOTER_END_MARKER_LENGTH);

            binaryWriter.Flush();
        }

        /// <summary>
        /// GetAreaPositionsList compares against this marker to know when the scan is complete.
        /// </summary>
        public const string FOOTER_START_MARKER = "|FOOTER_START->>";
        private const int FOOTER_START_MARKER_LENGTH = 16;

        private const int FOOTER_SIZE_LENGTH = 8;
        /// <summary>
        /// 4 + 4 + 8 = 16, the checksum slot bytes. The position scans also use this value as their
        /// 16-byte marker step, and GetPaddingLength as its rounding unit.
        /// </summary>
        private const Int64 FOOTER_SIZE = 16;

        private const string FOOTER_DATA_MARKER = "DATA->>>";
        private const int FOOTER_DATA_MARKER_LENGTH = 8;

        private const int FOOTER_CRC32_SIZE = 4;
        private const int FOOTER_CRC64_SIZE = 8;
        /// <summary>
        /// 16 + 8 + 8 = 32, the distance from the footer's start marker to its first checksum slot.
        /// </summary>
        private const int FOOTER_CRC_OFFSET = 32;

        private const int FOOTER_RESERVED_LENGTH = 8;

        private const string FOOTER_END_MARKER = "<<<<-FOOTER_END|";
        private const int FOOTER_END_MARKER_LENGTH = 16;

        #endregion

        #region Block Field Constants

        /// <summary>
        /// 16 + 8 + 8 + 16 + 16 = 64, the full footer length as WriteFooter emits it.
        /// </summary>
        private const int FOOTER_BLOCK_SIZE = 64;

        private const long FILE_BLOCK_SIZE = 49216;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 49152;

        private const string FILE_BLOCK_NAME = "ProjectThumbnail";

        private const uint FILE_BLOCK_VERSION = 16777216; // (1 << 24) | (0 << 16) | (0 << 0)

        private const Int32 FILE_BLOCK_PADDING = 0;

        #endregion

    }
}
