/*
 * Keeps one process-wide list of white-box mesh items, capped at MAX_ITEMS, and reads or writes it
 * as a single named, versioned block of the scene file. Add and ReadBlock both create items, call
 * Default on them and then set Index to their position in the list. Render draws the visible items
 * in list order. WriteBlock emits the block start fields, the name and version, a 16-byte count
 * field, each item and then the end fields, which is the layout that ReadBlock reads back.
 */
using System;
using System.IO;
using System.Collections.Generic;

using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.FileFormats.Hmes;

namespace QUAMERA.HMES.WhiteBox
{
	internal static class MeshList
	{
		private const string FILE_BLOCK_NAME		= "SceneWhiteBox";
		private const UInt32 FILE_BLOCK_VERSION		= 0x01000000;	// 16777216 = 1.0.0.00	YY.M.DDDD.hhmm  4.8.31.2359

		private const Int64 FILE_BLOCK_SIZE				= 64;		// Base properties block size
		private const Int64 FILE_BLOCK_PROPERTIES_LENGTH	= 0;		// Base properties block length

		private const Int32 FILE_BLOCK_PADDING			= 0;
		/// <summary>
		/// The item count is stored as a 4-byte Int32 followed by 12 padding bytes, which gives
		/// this 16-byte field in both ReadBlock and WriteBlock.
		/// </summary>
		private const Int32 FILE_BLOCK_ITEMCOUNTFIELD	= 16;

		public const Int32 MAX_ITEMS = 1024;

		/// <summary>
		/// The list is static, so every caller shares it. Items returns it directly, so outside
		/// code can change it without going through the MAX_ITEMS check in Add.
		/// </summary>
		private static List<Item> m_Items = new List<Item>();



		// MeshList specific properties

		public static string FileBlockName
		{
			get
			{
				return FILE_BLOCK_NAME;
			}
		}

		public static Int64 FileBlockSize
		{
			get
			{
				// The size is the 64-byte base plus the count field plus one fixed-length record
				// per item. With FILE_BLOCK_PROPERTIES_LENGTH at 0, this equals the storage that
				// WriteBlock passes to the start fields.
				Int64 nStorage = FILE_BLOCK_ITEMCOUNTFIELD + (m_Items.Count * Item.FILE_BLOCK_PROPERTIES_LENGTH);
				return FILE_BLOCK_SIZE + nStorage;
			}
		}

		public static UInt32 FileBlockVersion
		{
			get
			{
				return FILE_BLOCK_VERSION;
			}
		}

		public static Int32 Count
		{
			get
			{
				return m_Items.Count;
			}
		}

		public static List<Item> Items
		{
			get
			{
				return m_Items;
			}
		}



		// MeshList conventional methods

		public static void Clear()
		{
			// Clearing an empty list is skipped.
			if (m_Items.Count == 0) { return; }
			m_Items.Clear();
		}
		public static Int32 Add()
		{
			// When the list is full, this returns -1 without adding anything. Otherwise it returns
			// the new item's index.
			if (m_Items.Count >= MAX_ITEMS) { return -1; }
			m_Items.Add(new Item());
			Int32 nIndex = m_Items.Count - 1;
			m_Items[nIndex].Default();
			m_Items[nIndex].Index = nIndex;
			return nIndex;
		}
		public static string[] GetList()
		{
			// This returns null, not an empty array, when there are no items, so callers must
			// check for null.
			if (m_Items.Count == 0) { return null; }
			string[] zNames = new string[m_Items.Count];
			for (Int32 iIndex = 0; iIndex < m_Items.Count; iIndex++)
			{
				zNames[iIndex] = m_Items[iIndex].Name;
			}
			return zNames;
		}
		public static void Render()
		{
			// Items are drawn in list order, and hidden items are skipped.
			if (m_Items.Count == 0) { return; }
			for (Int32 iIndex = 0; iIndex < m_Items.Count; iIndex++)
			{
				if (m_Items[iIndex].IsVisible) { m_Items[iIndex].Draw(); }
			}
		}



		// MeshList data block methods

		public static bool ReadBlock(BinaryReader binaryReader)
		{
			// Read Block Start Fields

			if (Common.ReadDataBlockStartFields(binaryReader) == false) { DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Properties.Resources.zWhiteBox_EventLog_FileBlockBad_BlockSize); return false; }

			// Read Base Properties Block Header Fields

			if (Common.ReadDataBlockNameVersionFields(binaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION) == false) { DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Properties.Resources.zWhiteBox_EventLog_FileBlockBad_BlockVersion); return false; }

			// Read MeshList Fields

			Int32 nItemCount = binaryReader.ReadInt32();
			// The count read from the file is clamped to the range 0 through MAX_ITEMS, so a
			// negative or oversized value cannot drive the loop below.
			if (nItemCount < 0) { nItemCount = 0; }
			if (nItemCount > MAX_ITEMS) { nItemCount = MAX_ITEMS; }
			// This skips the 12 padding bytes that complete the 16-byte count field.
			binaryReader.ReadBytes(12);

			// MeshList items.

			m_Items.Clear();
			// The old contents were cleared just before this loop, so if a later item read or the
			// end fields fail, only the items read so far stay in the list.
			for (Int32 nItemIndex = 0; nItemIndex < nItemCount; nItemIndex++)
			{
				m_Items.Add(new Item());
				Int32 nLastItemIndex = m_Items.Count - 1;
				m_Items[nLastItemIndex].Default();
				m_Items[nLastItemIndex].ReadItem(binaryReader);
				// Index is set after ReadItem, so the item's position in the list replaces any
				// value that ReadItem may have set.
				m_Items[nLastItemIndex].Index = nLastItemIndex;
			}

			// Read block end fields.

			if (Common.ReadDataBlockEndFields(binaryReader) == false) { DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_FileBlock, System.Reflection.MethodInfo.GetCurrentMethod(), Properties.Resources.zWhiteBox_EventLog_FileBlockBad_BlockError); return false; }

			return true;
		}
		public static void WriteBlock(BinaryWriter binaryWriter)
		{
			// Calculate block storage requirements.

			Int64 nStorage = FILE_BLOCK_SIZE + FILE_BLOCK_PROPERTIES_LENGTH + FILE_BLOCK_ITEMCOUNTFIELD + (m_Items.Count * Item.FILE_BLOCK_PROPERTIES_LENGTH);

			// Write the block start fields.

			Common.WriteDataBlockStartFields(binaryWriter, nStorage);

			// Write the block properties header.

			Common.WriteDataBlockNameVersionFields(binaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			// Write the MeshList properties.

			binaryWriter.Write(m_Items.Count);
			// This pads the count out to its 16-byte field, matching the 12 bytes that ReadBlock
			// skips.
			Binary.WritePadding(binaryWriter, 12);

			for (var iItemIndex = 0; iItemIndex < m_Items.Count; iItemIndex++)
			{
				m_Items[iItemIndex].WriteItem(binaryWriter);
			}

			// Write the block end fields.

			Common.WriteDataBlockEndFields(binaryWriter);
		}
	}
}
