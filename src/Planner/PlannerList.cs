/*
 * Keeps one shared, static list of up to 256 planner markers and draws, saves and loads it. Add
 * appends a defaulted marker whose Index equals its position. Render draws each visible marker
 * with OpenGL 2D texturing switched on around the loop. WriteBlock and ReadBlock move the whole
 * list as one named, versioned file block through the Common block helpers. Items returns the list
 * itself, so callers that change it also change what is rendered, what is saved and the sizes
 * reported here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using QUAMERA.HMES.OpenGL.Objects.Mesh;
using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats.Hmes;

namespace QUAMERA.HMES.Planner
{
    /// <summary>
    /// Planner markers list.
    /// </summary>
    internal static class PlannerList
    {
        /// <summary>
        /// Cap enforced by Add and applied to the count read by ReadBlock.
        /// </summary>
        public const int MAX_ITEMS = 256;

        private const string FILE_BLOCK_NAME = "ScenePlanner";
        private const uint FILE_BLOCK_VERSION = 0x01000000;
        /// <summary>
        /// Fixed part of the block size, added to the item-count field and the marker records.
        /// </summary>
        private const long FILE_BLOCK_SIZE = 64;
        private const long FILE_BLOCK_PROPERTIES_LENGTH = 0;
        private const int FILE_BLOCK_PADDING = 0;
        /// <summary>
        /// Bytes reserved for the item count: the count fills 4 of them and the other 12 are
        /// padding.
        /// </summary>
        private const int FILE_BLOCK_ITEMCOUNTFIELD = 16;


        private static List<Item> m_Items = new List<Item>();

        /// <summary>
        /// Database file block name.
        /// </summary>
        public static String FileBlockName
        {
            get { return FILE_BLOCK_NAME; }
        }

        /// <summary>
        /// Database file block size.
        /// </summary>
        public static Int64 FileBlockSize
        {
            get
            {
                // Example: with 3 markers this is 3 × 640 + 16 = 1936, so the property returns 64
                // + 1936 = 2000; WriteBlock computes the same total for the block header.
                long cItemBlocksize = (m_Items.Count * Item.FILE_BLOCK_PROPERTIES_LENGTH) + FILE_BLOCK_ITEMCOUNTFIELD;
                return PlannerList.FILE_BLOCK_SIZE + cItemBlocksize;
            }
        }

        /// <summary>
        /// Database file block version.
        /// </summary>
        public static UInt32 FileBlockVersion
        {
            get { return FILE_BLOCK_VERSION; }
        }

        /// <summary>
        /// Elements in the list.
        /// </summary>
        public static int Count
        {
            get { return m_Items.Count; }
        }

        /// <summary>
        /// Get the list items.
        /// </summary>
        public static List<Item> Items
        {
            get { return m_Items; }
        }


        /// <summary>
        /// Clear the list.
        /// </summary>
        public static void Clear()
        {
            if (m_Items.Count == 0)
            {
                return;
            }
            m_Items.Clear();
        }


        /// <summary>
        /// Add an item to the list.
        /// </summary>
        /// <returns>Index of new item appended to list.</returns>
        public static int Add()
        {
            // Returning -1 tells the caller that the list already holds MAX_ITEMS markers and
            // nothing was added.
            if (m_Items.Count >= PlannerList.MAX_ITEMS)
            {
                return -1;
            }

            m_Items.Add(new Item());
            int index = m_Items.Count - 1;
            // Default resets Index to 0, so Index has to be set after it.
            m_Items[index].Default();
            m_Items[index].Index = index;
            return index;
        }


        /// <summary>
        /// Get list items, names only.
        /// </summary>
        /// <returns>Array of item names, or null if the list is empty.</returns>
        public static string[] GetList()
        {
            // An empty list gives null rather than an empty array, so callers must check for null.
            if (m_Items.Count == 0)
            {
                return null;
            }
            
            string[] zItems = new string[m_Items.Count];
            for (int i = 0; i < m_Items.Count; i++)
            {
                zItems[i] = m_Items[i].Name;
            }
            return zItems;
        }

        /// <summary>
        /// Render visible markers.
        /// </summary>
        public static void Render()
        {
            if (m_Items.Count == 0)
            {
                return;
            }

            // Texturing is switched on once for all markers and switched off after the loop; an
            // empty list returns before either call.
            API.OpenGL32_glEnable(API.GL_TEXTURE_2D);

            for (int i = 0; i < m_Items.Count; i++)
            {
                if (m_Items[i].IsVisible == false)
                {
                    continue;
                }

                // Unselected markers use the common default colour.
                System.Drawing.Color cColor = OpenGL.Objects.Common.COLOR_DEFAULT;
                if (m_Items[i].IsSelected)
                {
                    cColor = Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Editor.Selection);
                }

                Marker.Draw(
                    m_Items[i].Texture,
                    cColor,
                    m_Items[i].LocationX, m_Items[i].LocationY, m_Items[i].LocationZ,
                    m_Items[i].RotationX, m_Items[i].RotationY, m_Items[i].RotationZ,
                    m_Items[i].ScaleX, m_Items[i].ScaleY, m_Items[i].ScaleZ);
            }

            API.OpenGL32_glDisable(API.GL_TEXTURE_2D);
        }


        /// <summary>
        /// Read database portions from binary file.
        /// </summary>
        /// <param name="binaryReader">Open BinaryReader at location to read data block.</param>
        /// <returns>True if data read successfully, false if not.</returns>
        public static bool ReadBlock(BinaryReader binaryReader)
        {
            // Checks run in order: start fields, then name and version, then the content. Each
            // failure logs a debug event and returns false. The list is cleared only later, so a
            // failure at these two checks leaves the list unchanged.
            if (!Common.ReadDataBlockStartFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zPlanner_EventLog_FileBlockBad_BlockSize);
                return false;
            }

            if (!Common.ReadDataBlockNameVersionFields(binaryReader, PlannerList.FILE_BLOCK_NAME, PlannerList.FILE_BLOCK_VERSION))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zPlanner_EventLog_FileBlockBad_BlockVersion);
                return false;
            }

            int iItemCount = binaryReader.ReadInt32();
            // A negative stored count is read as 0, which gives an empty list.
            if (iItemCount < 0)
            {
                iItemCount = 0;
            }
            // Counts above MAX_ITEMS load as MAX_ITEMS, so a full 256-marker file reads
            // back all 256 markers.
            if (iItemCount > PlannerList.MAX_ITEMS)
            {
                iItemCount = PlannerList.MAX_ITEMS;
            }

            // Skips the last 12 bytes of the item-count field so the reader lands on the first
            // marker record.
            binaryReader.ReadBytes(FILE_BLOCK_ITEMCOUNTFIELD - sizeof(Int32));

            // The list is replaced before the end fields are checked, so if that check fails the
            // method returns false while the list already holds the newly read markers.
            m_Items.Clear();
            for (int i = 0; i < iItemCount; i++)
            {
                m_Items.Add(new Item());
                int iIndex = m_Items.Count - 1;
                m_Items[iIndex].Default();
                m_Items[iIndex].ReadItem(binaryReader);
                // Set after ReadItem so the stored index is replaced by the list position.
                m_Items[iIndex].Index = iIndex;
            }

            if (!Common.ReadDataBlockEndFields(binaryReader))
            {
                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, MethodBase.GetCurrentMethod(), Resources.zPlanner_EventLog_FileBlockBad_BlockError);
                return false;
            }
            return true;
        }


        /// <summary>
        /// Write planner portions to binary file.
        /// </summary>
        /// <param name="binaryWriter">Open BinaryWriter at location to write data block.</param>
        public static void WriteBlock(BinaryWriter binaryWriter)
        {
            long lDataBlockSize = FILE_BLOCK_SIZE + FILE_BLOCK_ITEMCOUNTFIELD + (m_Items.Count * Item.FILE_BLOCK_PROPERTIES_LENGTH);
            Common.WriteDataBlockStartFields(binaryWriter, lDataBlockSize);
            Common.WriteDataBlockNameVersionFields(binaryWriter, PlannerList.FILE_BLOCK_NAME, PlannerList.FILE_BLOCK_VERSION);

            // The count takes 4 bytes, and the padding fills the rest of the 16-byte field that
            // ReadBlock skips.
            binaryWriter.Write(m_Items.Count);
            FileIO.Binary.WritePadding(binaryWriter, FILE_BLOCK_ITEMCOUNTFIELD - sizeof(Int32));

            for (int i = 0; i < m_Items.Count; i++)
            {
                m_Items[i].WriteItem(binaryWriter);
            }

            // End fields are checked by ReadBlock after all the records have been read.
            Common.WriteDataBlockEndFields(binaryWriter);
        }
    }
}
