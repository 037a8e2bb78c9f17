/*
 * Holds the undo settings: whether undo is disabled, which folder it uses, and a flag recording
 * whether the built-in folder applies. The UndoFolder getter and setter, Defaults and Load keep
 * the folder field and the flag in step. An empty or null folder means the default, which the
 * getter resolves to Folders.TempFolder(). Load and Save move the disable switch and the raw
 * folder text to and from a profile section named by the resources, logging a debug entry on
 * success and a warning on failure.
 */
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Platform;

namespace QUAMERA.HMES.Settings
{
    static class Undo
    {
        #region Constants
        /// <summary>
        /// Set alongside m_zUndoFolder by every path that assigns the folder, and also by the
        /// UndoFolder getter.
        /// </summary>
        private static bool m_nUndoFolderDefault;
        private const bool UNDODISABLE_DEFAULT = false;
        private static bool m_nUndoDisable;
        #endregion

        #region Fields
        private static string m_zUndoFolder;
        #endregion

        #region Properties
        /// <summary>
        /// Setting this alone does not change the folder. The next read or write of UndoFolder
        /// recomputes the flag from m_zUndoFolder.
        /// </summary>
        public static bool IsUndoFolderDefault
        {
            get { return m_nUndoFolderDefault; }
            set { m_nUndoFolderDefault = value; }
        }

        public static bool UndoDisable
        {
            get { return m_nUndoDisable; }
            set { m_nUndoDisable = value; }
        }

        public static string UndoFolder
        {
            // Reading also refreshes the default flag. Example: an empty field sets the flag to
            // true and returns the temp folder, while a stored path sets it to false and returns
            // the path unchanged.
            get
            {
                if (!string.IsNullOrEmpty(m_zUndoFolder))
                {
                    m_nUndoFolderDefault = false;
                    return m_zUndoFolder;
                }
                else
                {
                    m_nUndoFolderDefault = true;
                    return Folders.TempFolder();
                }
            }
            set
            {
                // Null and empty are treated alike: either is stored as given and marks the folder
                // as default.
                m_zUndoFolder = value;
                if (!string.IsNullOrEmpty(m_zUndoFolder))
                {
                    m_nUndoFolderDefault = false;
                }
                else
                {
                    m_nUndoFolderDefault = true;
                }
            }
        }
        #endregion

        #region Methods
        public static void Defaults()
        {
            m_nUndoDisable = UNDODISABLE_DEFAULT;
            // An empty folder makes UndoFolder return the temp folder.
            m_zUndoFolder = string.Empty;
            m_nUndoFolderDefault = true;

            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_Undo_EntriesDefault_EventLog);
        }

        public static void Load()
        {
            try
            {
                string zUndoIniSection = Properties.Resources.zSettings_Undo_SectionName;

                m_nUndoDisable = PrivateProfile.ReadBoolean(zUndoIniSection, "DisableUndo", UNDODISABLE_DEFAULT);
                // The empty fallback means a missing key leaves the default folder in effect.
                m_zUndoFolder = PrivateProfile.ReadString(zUndoIniSection, "UndoFolder", string.Empty);
                if (!string.IsNullOrEmpty(m_zUndoFolder))
                {
                    m_nUndoFolderDefault = false;
                }
                else
                {
                    m_nUndoFolderDefault = true;
                }

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_Undo_EntriesLoad_EventLog);
            }
            catch (System.Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, ex.Message));
            }
        }

        public static void Save()
        {
            try
            {
                string zUndoIniSection = Properties.Resources.zSettings_Undo_SectionName;
                PrivateProfile.WriteBoolean(zUndoIniSection, "DisableUndo", m_nUndoDisable);
                // Writes the raw field, so a default folder is saved as an empty value and the
                // resolved temp path is not written.
                PrivateProfile.WriteString(zUndoIniSection, "UndoFolder", m_zUndoFolder);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_Undo_EntriesSave_EventLog);
            }
            catch (System.Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, ex.Message));
            }
        }
        #endregion
    }
}
