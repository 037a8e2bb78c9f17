/*
 * Keeps one static, ordered list of terrain stack items, where item 0 is the base terrain and each
 * later item wraps a device whose datamap is derived from the item just before it. Add connects a
 * new device to its predecessor, either sharing the predecessor's datamap or allocating a
 * same-sized copy. Reordering, resizing and Build all work on that list, and Build shows a
 * progress dialog and then autosaves the flagged maps. ReadBlock and WriteBlock store a header and
 * per-item records, then each device's own block, then optionally the base datamap. Initialize
 * must run first, because Add, ReadBlock and WriteBlock read m_Items[0] without checking the
 * count.
 */
using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileFormats.Hmes;
using QUAMERA.HMES.FileIO;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using static System.Windows.Forms.AxHost;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace QUAMERA.HMES.TerrainStack
{
	internal static class Stack
	{
		public const int BASEDATAMAPINDEX = 0;
		public const int INDEX_MINIMUM = 0;
		/// <summary>
		/// One less than ITEM_COUNT_MAXIMUM. ReadBlock sizes its scratch arrays with this value and
		/// clamps the stored item count to it, so every loop index fits those arrays.
		/// </summary>
		public const int INDEX_MAXIMUM = 998;
		public const int ITEM_COUNT_MINIMUM = 1;
		public const int ITEM_COUNT_MAXIMUM = 999;
		public const int ITEM_FILENAME_LENGTH = 32;

		public const EBuildType BUILDTYPE_DEFAULT = EBuildType.BuildCurrentDevice;
		public const EBuildType BUILDTYPE_MINIMUM = EBuildType.BuildCurrentDevice;
		public const EBuildType BUILDTYPE_MAXIMUM = EBuildType.BuildAll;
		/// <summary>
		/// Matches the four EBuildType values, 0 through 3.
		/// </summary>
		public const int BUILDTYPE_COUNT = 4;

		public const ESourceDatamap SOURCEDATAMAP_DEFAULT = ESourceDatamap.Datamap;
		public const ESourceDatamap SOURCEDATAMAP_MINIMUM = ESourceDatamap.Datamap;
		public const ESourceDatamap SOURCEDATAMAP_MAXIMUM = ESourceDatamap.ResultMaskB;
		public const int SOURCEDATAMAP_COUNT = 4;

		public const int GROUP_COUNT_MAXIMUM = 16;

		private const string FILE_BLOCK_NAME = "TerrainStackStackList";
		/// <summary>
		/// ReadBlock checks this value together with FILE_BLOCK_NAME, and WriteBlock writes it.
		/// </summary>
		private const uint FILE_BLOCK_VERSION = 16777216u;
		/// <summary>
		/// The list header is four Int32 values (count, width, length, list version), which comes
		/// to 16 bytes. CalculateFileBlockSize also adds this amount once for each device.
		/// </summary>
		private const long FILE_BLOCK_HEADERSIZE = 16L;
		/// <summary>
		/// The fixed allowance counted for each list record when CalculateFileBlockSize computes
		/// the block size.
		/// </summary>
		private const long FILE_BLOCK_ITEMSIZE_V2 = 256L;

		/// <summary>
		/// The list-format value written after the header. ReadBlock rejects any value outside
		/// 0..512, and only these two values change which fields are read for each record.
		/// </summary>
		private const int TERRAINSTACKLIST_VERSION_1 = 0;
		private const int TERRAINSTACKLIST_VERSION_2 = 512;

		/// <summary>
		/// The build type is handed unchanged to the build progress dialog. Only BuildAll triggers
		/// the completion beep in Build.
		/// </summary>
		public enum EBuildType : int
		{
			BuildCurrentDevice = 0,
			BuildToCurrentDevice = 1,
			BuildFromCurrentDevice = 2,
			BuildAll = 3,
		}

		/// <summary>
		/// The value order matches the entries of SourceDatamapList, so a value can be used as an
		/// index into it.
		/// </summary>
		public enum ESourceDatamap : int
		{
			Datamap = 0,
			Mask = 1,
			ResultMaskA = 2,
			ResultMaskB = 3,
		}

		public static string FileBlockName {	get	{ return FILE_BLOCK_NAME; }	}
		public static uint FileBlockVersion { get { return FILE_BLOCK_VERSION; } }
        public static int Count
        {
            get { return m_Items.Count; }
        }

        public static List<Item> Items
        {
            get { return m_Items; }
        }
 
        /// <summary>
        /// Recomputed on every access from the current items and their device sizes.
        /// </summary>
        public static long FileBlockSize 
		{ 
			get { return CalculateFileBlockSize(); }
		}

		/// <summary>
		/// Stores the main form, which owns the wait form, and the project, which supplies the save
		/// path. It also adds the base item that every other method expects at index 0.
		/// </summary>
		public static void Initialize(Form formMain, Project cProject) 
        {
            m_formMain = formMain;
            m_cProject = cProject;

			m_Items.Add(new Item());
		}

        /// <summary>
        /// Item 0 is always kept. It is cleared only when the flag is true. Every other item is
        /// cleared and then removed, so the list ends with a count of one.
        /// </summary>
        public static void Clear(bool nResetBaseDatamap) 
        {
            if (m_Items.Count == 0)
                return;

            if (nResetBaseDatamap)
                m_Items[0].Clear();

            if (m_Items.Count == 1)
                return;
            
            for (int iIndex = 1; iIndex < m_Items.Count; iIndex++)
            {
                m_Items[iIndex].Clear();
            }

            // Removing index 1 over and over shifts the rest down, until only the base item is
            // left.
            while (m_Items.Count > 1)
            {
                m_Items.RemoveAt(1);
            }
        }

        public static int Add(DeviceExecute.DeviceManager.EDeviceType eDeviceType) 
        {
            // If the factory returns null for the type, the other overload returns -1.
            return Add(Devices.Common.NewDeviceByDeviceType(eDeviceType));
        }

        /// <summary>
        /// Returns the new item's index. It returns -1 for a null device, for a full list (999
        /// items), or when a datamap allocation fails. On an allocation failure the new item is
        /// removed again, so the list is as it was. Example: with only the base present, a modifier
        /// gets index 1, and its datamap is allocated at the base's size and copied from it.
        /// </summary>
        public static int Add(Devices.BDevice pBDevice)
        {
            if (pBDevice == null)
                return -1;

            if (m_Items.Count == ITEM_COUNT_MAXIMUM)
                return -1;

            m_Items.Add(new Item(pBDevice));
            
            int item_index = m_Items.Count - 1;

            // A new GUID is given here. ReadBlock later overwrites it with the GUID it stored.
            m_Items[item_index].ItemGUID = GUID.GetGUID();

            pBDevice.IsOnTerrainStack = true;

            switch (pBDevice.Group) 
            {
                // An extractor shares the predecessor's datamap object instead of copying it. Only
                // its result mask A gets its own allocation, sized to that shared map.
                case Devices.BDevice.EDeviceGroup.Extractor:
                    m_Items[item_index].Datamap = m_Items[item_index - 1].Datamap;
                    pBDevice.Datamap = m_Items[item_index].Datamap;
                    if (pBDevice.HasResultMaskA)
                    {
                        pBDevice.ResultMaskA = new Datamap();

                        if (!pBDevice.ResultMaskA.Allocate(m_Items[item_index].Datamap.Width, m_Items[item_index].Datamap.Length))
                        {
                            m_Items.RemoveAt(item_index);
                            ErrorManager.SetError(Resources.z_Error_DatamapAllocationFailure);
                            return -1;
                        }

                        m_Items[item_index].ResultMaskA = pBDevice.ResultMaskA;
                    }
                    break;

				case Devices.BDevice.EDeviceGroup.Modifier:
				case Devices.BDevice.EDeviceGroup.ModifierErosion:
                case Devices.BDevice.EDeviceGroup.Generator:
                case Devices.BDevice.EDeviceGroup.FileLoad:
                case Devices.BDevice.EDeviceGroup.Noisemap:
                case Devices.BDevice.EDeviceGroup.Control:
                    // These groups get their own datamap at the predecessor's width and length,
                    // filled with a copy of it. The device then changes the copy and not the item
                    // above.
                    if (!m_Items[item_index].Datamap.Allocate(
						m_Items[item_index - 1].Datamap.Width, 
						m_Items[item_index - 1].Datamap.Length))
                    {
                        m_Items.RemoveAt(item_index);
                        ErrorManager.SetError(Resources.z_Error_DatamapAllocationFailure);
                        return -1;
                    }

                    pBDevice.Datamap = m_Items[item_index].Datamap;
					pBDevice.Datamap.Copy(m_Items[item_index - 1].Datamap);
                    break;

				// Any other group shares the predecessor's datamap object, as extractors do, but
				// gets no result mask.
				default:
                    m_Items[item_index].Datamap = m_Items[item_index - 1].Datamap;
                    pBDevice.Datamap = m_Items[item_index].Datamap;
                    break;
            }

			// The captions join the device name with a localized suffix, and the result-mask
			// captions come from the device.
			m_Items[item_index].DatamapCaption = Stringx.JoinWithSpace(pBDevice.Name, Resources.z_Datamap);
			m_Items[item_index].MaskCaption = Stringx.JoinWithSpace(pBDevice.Name, Resources.z_Mask);
			m_Items[item_index].ResultMaskACaption = pBDevice.ResultMaskACaption;
			m_Items[item_index].ResultMaskBCaption = pBDevice.ResultMaskBCaption;

			return item_index;
		}

        /// <summary>
        /// Index 0, the base terrain, is never deleted. Item.Delete runs before the entry is
        /// removed from the list.
        /// </summary>
        public static void Delete(int iIndex) 
        {
            if (m_Items.Count == 0)
                return;

            if (iIndex == 0) 
                return;
            
            m_Items[iIndex].Delete();
            
            m_Items.RemoveAt(iIndex);
        }

        /// <summary>
        /// Index 1 cannot move above the base. The contents are swapped through a temporary Item
        /// using Copy, so the list slots stay in place. Example: iIndex 3 trades contents with 2,
        /// and both are marked unbuilt.
        /// </summary>
        public static void MoveUp(int iIndex)
        {
            if (m_Items.Count == 0)
                return;

            if (iIndex == 0)
                return;

            if (iIndex == 1)
                return;

            Item pTempItem = new Item();

            pTempItem.Copy(m_Items[iIndex - 1]);
            m_Items[iIndex - 1].Copy(m_Items[iIndex]);
            m_Items[iIndex].Copy(pTempItem);

			m_Items[iIndex - 1].IsItemBuilt = false;
			m_Items[iIndex].IsItemBuilt = false;
		}

        /// <summary>
        /// The last item cannot move down, and the base is never moved. The swap works as in
        /// MoveUp, with the next item instead.
        /// </summary>
        public static void MoveDown(int iIndex)
        {
            if (m_Items.Count == 0)
                return;

            if (iIndex == 0)			
                return;
            
            if (iIndex == m_Items.Count - 1)			
                return;
            
            Item pTempItem = new Item();

            pTempItem.Copy(m_Items[iIndex + 1]);
            m_Items[iIndex + 1].Copy(m_Items[iIndex]);
            m_Items[iIndex].Copy(pTempItem);

			m_Items[iIndex + 1].IsItemBuilt = false;
			m_Items[iIndex].IsItemBuilt = false;
		}

        /// <summary>
        /// Only item 1 is compared with the base. If those two sizes are equal, the later items are
        /// assumed to match too. Otherwise each item from 1 onward is reallocated to the base size,
        /// overwritten with a copy of the base, and marked unbuilt.
        /// </summary>
        public static void ResizeToBase() 
        {
            if (m_Items.Count < 2)
                return;

            if (Dimensions.AreDimensionsEqual(
                m_Items[0].Datamap.Width, m_Items[0].Datamap.Length,
                m_Items[1].Datamap.Width, m_Items[1].Datamap.Length))
            {
                return;
            }

            int iIndex;

            int iNewWidth = m_Items[0].Datamap.Width;
            int iNewLength = m_Items[0].Datamap.Length;

            for (iIndex = 1; iIndex < m_Items.Count; iIndex++)
            {
                m_Items[iIndex].Datamap.Allocate(iNewWidth, iNewLength);
                m_Items[iIndex].Datamap.Copy(m_Items[0].Datamap);

                m_Items[iIndex].IsItemBuilt = false;
            }
        }

        /// <summary>
        /// First makes sure that all four maps of every item are non-null, so later code can use
        /// them. It then shows the build dialog modally with the build type and item index, and
        /// after that autosaves the flagged maps behind a wait form.
        /// </summary>
        public static void Build(EBuildType eBuildType, int iBuildCurrentItem) 
        {
            for (int iIndex = 0; iIndex < Items.Count; iIndex++) 
            {
                if (Items[iIndex].Datamap == null)
                {
                    Items[iIndex].Datamap = new Datamap();
                }

                if (Items[iIndex].Mask == null)
                {
                    Items[iIndex].Mask = new Datamap();
                }

                if (Items[iIndex].ResultMaskA == null)
                {
                    Items[iIndex].ResultMaskA = new Datamap();
                }


				if (Items[iIndex].ResultMaskB == null)
				{
					Items[iIndex].ResultMaskB = new Datamap();
				}
			}

            using (xformBuildProgress xBuildProgress = new xformBuildProgress())
            {
				xBuildProgress.dlgEBuildType = eBuildType;
                xBuildProgress.dlgBuildCurrentItemIndex = iBuildCurrentItem;

                xBuildProgress.ShowDialog();
            }
            
			SplashScreenManagerx.ShowWaitForm(m_formMain, Resources.zTerrainStack_Stack_SavingTerrainStackFiles);

			// Only the constructor runs here. The instance is not kept.
			new TSmap();

			string sSavePath;
			
			// The project folder is used only when that setting is on and the project path is not
			// empty. Otherwise the autosave folder setting is used. The filename is appended
			// straight to this string, with no separator added.
			if (Settings.TerrainStack.DoAutoSaveItemsToProjectFolder)
			{
				sSavePath = m_cProject.ProjectFilePath;

                if (string.IsNullOrEmpty(sSavePath))
					sSavePath = Settings.TerrainStack.AutoSaveItemsFolder;

			}
			else
			{
				sSavePath = Settings.TerrainStack.AutoSaveItemsFolder;
			}

			for (int iIndex = 0; iIndex < Items.Count; iIndex++) 
            {
				// Each map is saved only when its save flag is set, its filename is non-empty and
				// plain, and the map has data. Both result masks depend on the single
				// DoSaveResultMasks flag.
				if (Items[iIndex].DoSaveDatamap && !string.IsNullOrEmpty(Items[iIndex].DatamapFilename) && IsPlainFileName(Items[iIndex].DatamapFilename) && !Datamap.IsNullOrEmpty(Items[iIndex].Datamap))
					FileFormats.Common.HeightmapSave(sSavePath + FileFormats.Common.AddHeightmapExtension(Settings.TerrainStack.AutoSaveItemsFileFormat, Items[iIndex].DatamapFilename), Items[iIndex].Datamap);

				if (Items[iIndex].DoSaveMask && !string.IsNullOrEmpty(Items[iIndex].MaskFilename) && IsPlainFileName(Items[iIndex].MaskFilename) && !Datamap.IsNullOrEmpty(Items[iIndex].Mask))
					FileFormats.Common.HeightmapSave(sSavePath + FileFormats.Common.AddHeightmapExtension(Settings.TerrainStack.AutoSaveItemsFileFormat, Items[iIndex].MaskFilename), Items[iIndex].Mask);

				if (Items[iIndex].DoSaveResultMasks && !string.IsNullOrEmpty(Items[iIndex].ResultMaskAFilename) && IsPlainFileName(Items[iIndex].ResultMaskAFilename) && !Datamap.IsNullOrEmpty(Items[iIndex].ResultMaskA))
					FileFormats.Common.HeightmapSave(sSavePath + FileFormats.Common.AddHeightmapExtension(Settings.TerrainStack.AutoSaveItemsFileFormat, Items[iIndex].ResultMaskAFilename), Items[iIndex].ResultMaskA);

				if (Items[iIndex].DoSaveResultMasks && !string.IsNullOrEmpty(Items[iIndex].ResultMaskBFilename) && IsPlainFileName(Items[iIndex].ResultMaskBFilename) && !Datamap.IsNullOrEmpty(Items[iIndex].ResultMaskB))
					FileFormats.Common.HeightmapSave(sSavePath + FileFormats.Common.AddHeightmapExtension(Settings.TerrainStack.AutoSaveItemsFileFormat, Items[iIndex].ResultMaskBFilename), Items[iIndex].ResultMaskB);
			}

			SplashScreenManagerx.CloseWaitForm();

			// Beeps only when the setting is on and the build type is BuildAll.
			if (Settings.TerrainStack.DoBeepOnBuildCompletion)
				if (eBuildType == EBuildType.BuildAll)
					SystemSounds.Beep.Play();
		}

        /// <summary>
        /// Rejects the platform's invalid filename characters, which include the directory
        /// separators, and also the names "." and "..". A stored name therefore cannot point into
        /// another folder when it is appended to the save path.
        /// </summary>
        private static bool IsPlainFileName(string sFilename)
        {
            return sFilename.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && sFilename != "."
                && sFilename != "..";
        }

        /// <summary>
        /// Returns null for an empty list. Otherwise index 0 gets a fixed label, and every other
        /// index gets a three-digit number, the device name and its comment. Example: index 7
        /// becomes "007 Name · Comment".
        /// </summary>
        public static string[] GetItemDatamapList()
        {
            if (m_Items.Count <= 0)
                return null;

            string[] aItemList = new string[Stack.Items.Count];

            for (int iIndex = 0; iIndex < Stack.Items.Count; iIndex++)
            {
                if (iIndex == 0)
                {
                    aItemList[iIndex] = "000 Base Terrain";
                }
                else
                {
                    aItemList[iIndex] = iIndex.ToString("D3") + " "
                        + Stack.Items[iIndex].Device.Name + " · " + Stack.Items[iIndex].Device.Comment;
                }
            }

            return aItemList;
        }

        /// <summary>
        /// Built the same way as the datamap list, except that index 0 reads "No Mask". A mask item
        /// index of 0 therefore stands for no mask.
        /// </summary>
        public static string[] GetItemMaskList()
        {
            if (m_Items.Count <= 0)
                return null;

            string[] aItemList = new string[Stack.Items.Count];

            for (int iIndex = 0; iIndex < Stack.Items.Count; iIndex++)
            {
                if (iIndex == 0)
                {
                    aItemList[iIndex] = "No Mask";
                }
                else
                {
                    aItemList[iIndex] = iIndex.ToString("D3") + " "
                        + Stack.Items[iIndex].Device.Name + " · " + Stack.Items[iIndex].Device.Comment;
                }
            }

            return aItemList;
        }

        public static bool ValidateIndex(int iIndex)
        {
            if (iIndex < 0)
                return false;

            if (iIndex >= m_Items.Count)
                return false;

            return true;
        }

        /// <summary>
        /// Asks each device to update its stored stack indexes, for example after items have been
        /// moved or deleted.
        /// </summary>
        public static void FixupStackItemIndexes() 
        {
            if (m_Items.Count == 0) 
                return;

            if (m_Items.Count == 1)
                return;

            // Don't fixup the base datamap settings

            for (int iIndex = 1; iIndex < m_Items.Count; iIndex++) 
            {
                m_Items[iIndex].Device.FixupTerrainStackIndexes();
            }
        }

        /// <summary>
        /// Both a zero GUID and a GUID that is not found return 0. A caller therefore gets the base
        /// item in either case and cannot tell the two apart.
        /// </summary>
        public static int GetStackItemGUIDIndex(long lItemGUID) 
        {
            if (lItemGUID == 0)
                return 0;

            for (int iIndex = 0; iIndex < m_Items.Count; iIndex++) 
            {
                if (m_Items[iIndex].ItemGUID == lItemGUID)
                    return iIndex;
            }

            return 0;
        }

		#region IO

		/// <summary>
		/// Reads in this order: start fields, name and version, header, all list records into
		/// scratch arrays, end fields, then each device's block, and finally the base datamap if
		/// requested. Devices are added only after the end fields have been checked. A false return
		/// from the second loop can leave items on the list that were added before it.
		/// </summary>
		public static bool ReadBlock(BinaryReader cBinaryReader, bool nDoLoadBaseDatamap)	
		{
			int iIndex;

			string[] sTitle = new string[INDEX_MAXIMUM];

			long[] lItemGUID = new long[INDEX_MAXIMUM];
			int[] iItemGroup = new int[INDEX_MAXIMUM];
			bool[] bItemEnabled = new bool[INDEX_MAXIMUM];

			int[] iMaskItemIndex = new int[INDEX_MAXIMUM];
			long[] lMaskItemGUID = new long[INDEX_MAXIMUM];
			bool[] bMaskEnabled = new bool[INDEX_MAXIMUM];

			bool [] bDoSaveDatamap = new bool[INDEX_MAXIMUM];
			string[] sDatamapFilename = new string[INDEX_MAXIMUM];

			bool[] bDoSaveMask = new bool[INDEX_MAXIMUM];
			string[] sMaskFilename = new string[INDEX_MAXIMUM];

			bool[] bDoResultMasks = new bool[INDEX_MAXIMUM];
			string[] sResultMaskAFilename = new string[INDEX_MAXIMUM];
			string[] sResultMaskBFilename = new string[INDEX_MAXIMUM];

			if (!FileFormats.Hmes.Common.ReadDataBlockStartFields(cBinaryReader))
			{
				DataLog.Write(
					DataLog.EEventLevel.Debug,
					DataLog.EEventID.Debug_FileBlock,
					System.Reflection.MethodBase.GetCurrentMethod(),
					Resources.zTerrainStack_EventLog_FileBlockBad_BlockSize
					);
				return false;
			}

			if (!FileFormats.Hmes.Common.ReadDataBlockNameVersionFields(cBinaryReader, FILE_BLOCK_NAME, FILE_BLOCK_VERSION))
			{
				DataLog.Write(
					DataLog.EEventLevel.Debug,
					DataLog.EEventID.Debug_FileBlock,
					System.Reflection.MethodBase.GetCurrentMethod(),
					Resources.zTerrainStack_EventLog_FileBlockBad_BlockVersion
					);
				return false;
			}

			// The count excludes the base item. A negative count becomes 0, and a count of 999 or
			// more becomes 998. Example: 1200 becomes 998.
			int iItems = cBinaryReader.ReadInt32();			
			if (iItems < 0)
			{
				iItems = 0;
			}
			if (iItems >= ITEM_COUNT_MAXIMUM)
			{
				iItems = INDEX_MAXIMUM;
			}

			int iWidth, iLength;
			iWidth = cBinaryReader.ReadInt32();
			iLength = cBinaryReader.ReadInt32();
			// Width and length are each clamped to the range 2..1,000,000.
			if (iWidth < 2) { iWidth = 2; }
			if (iWidth > 1000000) { iWidth = 1000000; }
			if (iLength < 2) { iLength = 2; }
			if (iLength > 1000000) { iLength = 1000000; }

			// The base datamap is allocated from the header size only when it has no data yet. An
			// existing base keeps its own size.
			if (Datamap.IsNullOrEmpty(m_Items[0].Datamap))
			{
				m_Items[0].Datamap.Allocate(iWidth, iLength);
			}

			// List
			int iStackFormatVersion;
			iStackFormatVersion = cBinaryReader.ReadInt32();
			if (iStackFormatVersion < 0 || iStackFormatVersion > TERRAINSTACKLIST_VERSION_2)
				return false;

			// For version 1 the save flags and filenames are not read, so those entries stay false
			// and null.
			for (iIndex = 0; iIndex < iItems; iIndex++)
			{
				sTitle[iIndex] = Binary.ReadString(cBinaryReader, 64);

				lItemGUID[iIndex] = cBinaryReader.ReadInt64();

				iItemGroup[iIndex] = cBinaryReader.ReadInt32();
				if (iItemGroup[iIndex] < 0) { iItemGroup[iIndex] = 0; }
				// Clamped to 0..15, so the group can index GroupList and GroupColorList.
				if (iItemGroup[iIndex] >= GROUP_COUNT_MAXIMUM) { iItemGroup[iIndex] = 15; }
				
				bItemEnabled[iIndex] = Binary.ReadBool(cBinaryReader);

				iMaskItemIndex[iIndex] = cBinaryReader.ReadInt32();
				if (iMaskItemIndex[iIndex] < 0) { iMaskItemIndex[iIndex] = 0; }
				// Clamped into 0..iItems-1. The loop runs only when iItems is at least 1, so the
				// upper bound is never negative.
				if (iMaskItemIndex[iIndex] >= iItems) { iMaskItemIndex[iIndex] = iItems - 1; }

				lMaskItemGUID[iIndex] = cBinaryReader.ReadInt64();

				bMaskEnabled[iIndex] = Binary.ReadBool(cBinaryReader);

				if (iStackFormatVersion == TERRAINSTACKLIST_VERSION_2)
				{
					bDoSaveDatamap[iIndex] = Binary.ReadBool(cBinaryReader);
					sDatamapFilename[iIndex] = Binary.ReadString(cBinaryReader, ITEM_FILENAME_LENGTH);

					bDoSaveMask[iIndex] = Binary.ReadBool(cBinaryReader);
					sMaskFilename[iIndex] = Binary.ReadString(cBinaryReader, ITEM_FILENAME_LENGTH);

					bDoResultMasks[iIndex] = Binary.ReadBool(cBinaryReader);
					sResultMaskAFilename[iIndex] = Binary.ReadString(cBinaryReader, ITEM_FILENAME_LENGTH);
					sResultMaskBFilename[iIndex] = Binary.ReadString(cBinaryReader, ITEM_FILENAME_LENGTH);
				}

				// Read padding

				if (iStackFormatVersion == TERRAINSTACKLIST_VERSION_1)
				{
					cBinaryReader.ReadInt32();
					cBinaryReader.ReadInt32();
					cBinaryReader.ReadInt32();
					cBinaryReader.ReadInt32();
					cBinaryReader.ReadInt32();
					cBinaryReader.ReadInt32();
					cBinaryReader.ReadInt32();
					cBinaryReader.ReadInt32();
				}
				else if (iStackFormatVersion == TERRAINSTACKLIST_VERSION_2)
				{
					cBinaryReader.ReadInt32();
					cBinaryReader.ReadInt32();
					cBinaryReader.ReadInt32();
					cBinaryReader.ReadInt32();
					cBinaryReader.ReadInt32();

				}


			}

			if (!FileFormats.Hmes.Common.ReadDataBlockEndFields(cBinaryReader))
			{
				DataLog.Write(
					DataLog.EEventLevel.Debug,
					DataLog.EEventID.Debug_FileBlock,
					System.Reflection.MethodBase.GetCurrentMethod(),
					Resources.zTerrainStack_EventLog_FileBlockBad_BlockError
					);
				return false;
			}


			for (iIndex = 0; iIndex < iItems; iIndex++)
			{
				// An unknown title stops the load.
				Devices.BDevice pTestDevice = Devices.Common.NewDeviceByDeviceTitle(sTitle[iIndex]);

				if (pTestDevice == null)
				{
					return false;
				}

				// Add the project's TerrainStack item & device
				int stack_index = Add(pTestDevice);

				if (stack_index == -1)
				{
					return false; // Datamap allocation error most likely
				}

				// Device blocks come after the list's end fields, in the same order as the
				// records, matching the order in which WriteBlock writes them.
				pTestDevice.ReadBlock(cBinaryReader);

				m_Items[stack_index].ItemGUID = lItemGUID[iIndex];
				m_Items[stack_index].ItemGroup = iItemGroup[iIndex];
				m_Items[stack_index].IsItemEnabled = bItemEnabled[iIndex];

				m_Items[stack_index].MaskItemIndex = iMaskItemIndex[iIndex];
				m_Items[stack_index].MaskItemGUID = lMaskItemGUID[iIndex];
				m_Items[stack_index].IsMaskEnabled = bMaskEnabled[iIndex];

				m_Items[stack_index].DoSaveDatamap = bDoSaveDatamap[iIndex];
				m_Items[stack_index].DatamapFilename = sDatamapFilename[iIndex];

				m_Items[stack_index].DoSaveMask = bDoSaveMask[iIndex];
				m_Items[stack_index].MaskFilename = sMaskFilename[iIndex];

				m_Items[stack_index].DoSaveResultMasks = bDoResultMasks[iIndex];
				m_Items[stack_index].ResultMaskAFilename = sResultMaskAFilename[iIndex];
				m_Items[stack_index].ResultMaskBFilename = sResultMaskBFilename[iIndex];
			}

			// When the flag is false, the base keeps what it held before, or the size it was
			// allocated at from the header.
			if (nDoLoadBaseDatamap)
				m_Items[0].Datamap.ReadBlock(cBinaryReader);

			// Update all dimensions to match #0 (base terrain)
			for (int iItem = 1; iItem < m_Items.Count; iItem++)
			{
				m_Items[iItem].Datamap.Clone(m_Items[0].Datamap);
			}

			return true;
		}

		/// <summary>
		/// Writes the same layout ReadBlock expects. The list format written is always version 2,
		/// and the base datamap is written last and only when requested.
		/// </summary>
		public static void WriteBlock(BinaryWriter cBinaryWriter, bool nDoSaveBaseDatamap) 
		{
			int iIndex;

			FileFormats.Hmes.Common.WriteDataBlockStartFields(cBinaryWriter, CalculateFileBlockSize());
			FileFormats.Hmes.Common.WriteDataBlockNameVersionFields(cBinaryWriter, FILE_BLOCK_NAME, FILE_BLOCK_VERSION);

			// Header
			cBinaryWriter.Write(m_Items.Count - 1);
			cBinaryWriter.Write(m_Items[0].Datamap.Width);
			cBinaryWriter.Write(m_Items[0].Datamap.Length);
			cBinaryWriter.Write(TERRAINSTACKLIST_VERSION_2);


            // List

			for (iIndex = 1; iIndex < m_Items.Count; iIndex++)
			{
				Binary.WriteString(cBinaryWriter, m_Items[iIndex].Device.Title, 64);

				cBinaryWriter.Write(m_Items[iIndex].ItemGUID);

				cBinaryWriter.Write(m_Items[iIndex].ItemGroup);
				Binary.WriteBool(cBinaryWriter, m_Items[iIndex].IsItemEnabled);

				cBinaryWriter.Write(m_Items[iIndex].MaskItemIndex);
				cBinaryWriter.Write(m_Items[iIndex].MaskItemGUID);
				Binary.WriteBool(cBinaryWriter, m_Items[iIndex].IsMaskEnabled);

				Binary.WriteBool(cBinaryWriter, m_Items[iIndex].DoSaveDatamap);
				Binary.WriteString(cBinaryWriter, m_Items[iIndex].DatamapFilename, ITEM_FILENAME_LENGTH);

				Binary.WriteBool(cBinaryWriter, m_Items[iIndex].DoSaveMask);
				Binary.WriteString(cBinaryWriter, m_Items[iIndex].MaskFilename, ITEM_FILENAME_LENGTH);

				Binary.WriteBool(cBinaryWriter, m_Items[iIndex].DoSaveResultMasks);
				Binary.WriteString(cBinaryWriter, m_Items[iIndex].ResultMaskAFilename, ITEM_FILENAME_LENGTH);
				Binary.WriteString(cBinaryWriter, m_Items[iIndex].ResultMaskBFilename, ITEM_FILENAME_LENGTH);

				// Padding
				cBinaryWriter.Write(0);
				cBinaryWriter.Write(0);
				cBinaryWriter.Write(0);
				cBinaryWriter.Write(0);
				cBinaryWriter.Write(0);
			}

			FileFormats.Hmes.Common.WriteDataBlockEndFields(cBinaryWriter);

			for (iIndex = 1; iIndex < m_Items.Count; iIndex++)
            {
				// Device blocks are written in stack order, so ReadBlock's calls to Add rebuild
				// the stack in the same order.
				m_Items[iIndex].Device.WriteBlock(cBinaryWriter);
			}

			if (nDoSaveBaseDatamap)
				m_Items[0].Datamap.WriteBlock(cBinaryWriter);
		}

		/// <summary>
		/// Adds 64 bytes, the header, one record allowance per device, and for each device the
		/// filename length, the device's own size and a header size. Example: two devices of 100
		/// bytes each give 64+16+2*256+2*(32+100+16) = 888. The base datamap is not counted.
		/// </summary>
		private static long CalculateFileBlockSize() 
		{
			long lFileBlockSize = 0;

			lFileBlockSize += 64;

			lFileBlockSize += FILE_BLOCK_HEADERSIZE;

			// List
			if (m_Items.Count > 1) 
			{
				lFileBlockSize += (m_Items.Count - 1) * FILE_BLOCK_ITEMSIZE_V2;

				for (int iIndex = 1; iIndex < m_Items.Count; iIndex++) 
                {
					lFileBlockSize += ITEM_FILENAME_LENGTH + m_Items[iIndex].Device.FileBlockSizeInBytes + FILE_BLOCK_HEADERSIZE;
				}
			}


			return lFileBlockSize;
		}
		#endregion

		/// <summary>
		/// The entries are ordered to match the ESourceDatamap values 0..3.
		/// </summary>
		public static string[] SourceDatamapList = new string[]
		{
			Resources.zTerrainStack_Stack_SourceDatamap_Datamap,
			Resources.zTerrainStack_Stack_SourceDatamap_Mask,
			Resources.zTerrainStack_Stack_SourceDatamap_ResultMaskA,
			Resources.zTerrainStack_Stack_SourceDatamap_ResultMaskB
		};

		/// <summary>
		/// Sixteen entries, equal to GROUP_COUNT_MAXIMUM, so every group value that ReadBlock
		/// clamps has a name here.
		/// </summary>
		public static string[] GroupList = new string[]
		{
			"Group 0", "Group 1", "Group 2", "Group 3",
			"Group 4", "Group 5", "Group 6", "Group 7",
			"Group 8", "Group 9", "Group 10", "Group 11",
			"Group 12", "Group 13", "Group 14", "Group 15"
		};

		/// <summary>
		/// Parallel to GroupList, one colour for each group index.
		/// </summary>
		public static Color[] GroupColorList = new Color[]
		{
			Color.FromArgb(51, 51, 51),
			Color.Tan,
			Color.Tomato,
			Color.Red,
			Color.Orange,
			Color.Yellow,
			Color.YellowGreen,
			Color.Green,
			Color.Cyan,
			Color.CornflowerBlue,
			Color.Blue,
			Color.SlateBlue,
			Color.Violet,
			Color.Pink,
			Color.Gainsboro,
			Color.Gray
		};

		/// <summary>
		/// The shared stack. Index 0 is the base terrain, and each later item depends on the one
		/// before it.
		/// </summary>
		private static List<Item> m_Items = new List<Item>();
		private static Form m_formMain = null;
		private static Project m_cProject = null;
	}
}
