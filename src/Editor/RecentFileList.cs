using System.IO;
using System.Reflection;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Platform;

namespace QUAMERA.HMES
{
    /// <summary>
    /// Most recently used project files of the editor or the mask editor, newest first, at most
    /// eight. Positions are 1-based (Item(1) is the newest), as the File menu and the welcome window
    /// read them. The list lives in the settings file, one section per owner.
    /// </summary>
    internal class RecentFileList
    {
        #region Types
        public enum EOwner
        {
            Editor,
            MaskEditor
        }
        #endregion

        #region Constants
        public const int ITEMS_MAXIMUM = 8;
        // Longer paths are shortened for the menu by ItemShort.
        private const int ITEMSHORT_LENGTH = 48;
        #endregion

        #region Fields
        private readonly System.Collections.Generic.List<string> m_cItems = new System.Collections.Generic.List<string>();
        #endregion

        #region Properties
        public int Count
        {
            get { return m_cItems.Count; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Full filespec at iPosition (1..Count); empty outside the list.
        /// </summary>
        public string Item(int iPosition)
        {
            if (iPosition < 1 || iPosition > m_cItems.Count)
            {
                return string.Empty;
            }
            return m_cItems[iPosition - 1];
        }

        /// <summary>
        /// File name with extension at iPosition.
        /// </summary>
        public string ItemFileName(int iPosition)
        {
            string zItem = Item(iPosition);
            return string.IsNullOrEmpty(zItem) ? string.Empty : Path.GetFileName(zItem);
        }

        /// <summary>
        /// Filespec at iPosition for a menu: paths longer than 48 characters keep their root and the
        /// last folder and file, with "..." in place of the folders between.
        /// </summary>
        public string ItemShort(int iPosition)
        {
            string zItem = Item(iPosition);
            if (zItem.Length <= ITEMSHORT_LENGTH)
            {
                return zItem;
            }
            char[] caSeparators = { '\\', '/' };
            int iLast = zItem.LastIndexOfAny(caSeparators);
            int iFolder = iLast > 0 ? zItem.LastIndexOfAny(caSeparators, iLast - 1) : -1;
            int iRoot = zItem.IndexOfAny(caSeparators, zItem.StartsWith("\\\\") ? 2 : 0);
            if (iFolder <= iRoot || iRoot < 0)
            {
                return zItem;
            }
            return zItem.Substring(0, iRoot + 1) + "..." + zItem.Substring(iFolder);
        }

        /// <summary>
        /// Puts zFilespec at the top; an entry for the same file further down is removed and the list
        /// is cut to eight.
        /// </summary>
        public void AddItem(string zFilespec)
        {
            if (string.IsNullOrEmpty(zFilespec))
            {
                return;
            }
            m_cItems.RemoveAll(z => string.Equals(z, zFilespec, System.StringComparison.OrdinalIgnoreCase));
            m_cItems.Insert(0, zFilespec);
            if (m_cItems.Count > ITEMS_MAXIMUM)
            {
                m_cItems.RemoveRange(ITEMS_MAXIMUM, m_cItems.Count - ITEMS_MAXIMUM);
            }
        }

        public void ClearList()
        {
            m_cItems.Clear();
        }

        /// <summary>
        /// True when the file at iPosition exists. When it does not, the user is asked whether the
        /// entry is to be removed, and false is returned.
        /// </summary>
        public bool ValidateItemFilespec(int iPosition)
        {
            string zItem = Item(iPosition);
            if (string.IsNullOrEmpty(zItem))
            {
                return false;
            }
            if (File.Exists(zItem))
            {
                return true;
            }
            if (DevExpressx.MessageBoxx.Question(zItem + System.Environment.NewLine + System.Environment.NewLine + Properties.Resources.zRecentFileList_Msg_RemoveFromList))
            {
                m_cItems.RemoveAt(iPosition - 1);
            }
            return false;
        }

        public void LoadSettings(EOwner eOwner)
        {
            string zSection = SectionName(eOwner);
            m_cItems.Clear();
            foreach (string zKey in KeyNames())
            {
                string zItem = PrivateProfile.ReadString(zSection, zKey, string.Empty);
                if (!string.IsNullOrEmpty(zItem) && !m_cItems.Exists(z => string.Equals(z, zItem, System.StringComparison.OrdinalIgnoreCase)))
                {
                    m_cItems.Add(zItem);
                }
            }
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_Settings, MethodBase.GetCurrentMethod(), Properties.Resources.zRecentFileList_EventLog_LoadedIni);
        }

        public void SaveSettings(EOwner eOwner)
        {
            string zSection = SectionName(eOwner);
            string[] zaKeys = KeyNames();
            for (int i = 0; i < zaKeys.Length; i++)
            {
                PrivateProfile.WriteString(zSection, zaKeys[i], Item(i + 1));
            }
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Debug_Settings, MethodBase.GetCurrentMethod(), Properties.Resources.zRecentFileList_EventLog_SavedIni);
        }

        private static string SectionName(EOwner eOwner)
        {
            return eOwner == EOwner.MaskEditor ? Properties.Resources.zSettings_RecentFileList_MaskEditor_SectionName : Properties.Resources.zSettings_RecentFileList_Editor_SectionName;
        }

        private static string[] KeyNames()
        {
            return new string[] {
                Properties.Resources.zRecentFileList_Key_File1, Properties.Resources.zRecentFileList_Key_File2,
                Properties.Resources.zRecentFileList_Key_File3, Properties.Resources.zRecentFileList_Key_File4,
                Properties.Resources.zRecentFileList_Key_File5, Properties.Resources.zRecentFileList_Key_File6,
                Properties.Resources.zRecentFileList_Key_File7, Properties.Resources.zRecentFileList_Key_File8 };
        }
        #endregion
    }
}
