/*
 * Keeps the terrain stack options in static fields: auto-build of new items, where and in which
 * heightmap format items are auto-saved, and a beep on build completion. These map to a profile
 * section whose name comes from the resources. Defaults assigns built-in values, Load replaces
 * them from the profile, and Save writes the fields back as stored. Each of these logs a debug
 * entry on success and a warning with the exception message on failure. The folder is resolved
 * only when read: AutoSaveItemsFolder substitutes the user's Documents folder for an empty value
 * and passes the result through FileSystem.Path.Qualify.
 */
using System;


using QUAMERA.HMES.EventLog;
using static QUAMERA.HMES.FileFormats.Common;

namespace QUAMERA.HMES.Settings
{
    static class TerrainStack
    {
        #region Constants

        /// <summary>
        /// Built-in values read by Defaults and used as Load fallbacks. They are static fields
        /// rather than const, so assigning one changes both uses.
        /// </summary>
        private static bool DOAUTOBUILDNEWITEM_DEFAULT = false;
        private static bool DOAUTOSAVEITEMSTOPROJECTFOLDER_DEFAULT = true;
        private static bool DOBEEPONBUILDCOMPLETION_DEFAULT = false;
        #endregion

        #region Fields

        private static bool m_nDoAutoBuildNewItem;
        private static bool m_nDoAutoSaveItemsToProjectFolder;
        /// <summary>
        /// Raw folder text as set or loaded. It may be null or empty, which the AutoSaveItemsFolder
        /// getter handles.
        /// </summary>
        private static string m_zAutoSaveItemsFolder;
        private static EHeightmapFormat m_eAutoSaveItemsFileFormat;
        private static bool m_nDoBeepOnBuildCompletion;

        #endregion

        #region Properties

        public static bool DoAutoBuildNewItem
        {
            get { return m_nDoAutoBuildNewItem; }
            set { m_nDoAutoBuildNewItem = value; }
        }

        public static bool DoAutoSaveItemsToProjectFolder
        {
            get { return m_nDoAutoSaveItemsToProjectFolder; }
            set { m_nDoAutoSaveItemsToProjectFolder = value; }
        }

        /// <summary>
        /// Example: an empty stored value returns the qualified Documents path while the field
        /// stays empty, so Save still writes an empty string.
        /// </summary>
        public static string AutoSaveItemsFolder
        {
            get
            {
                if (string.IsNullOrEmpty(m_zAutoSaveItemsFolder))
                {
                    return FileSystem.Path.Qualify(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
                }
                return FileSystem.Path.Qualify(m_zAutoSaveItemsFolder);
            }
            // Stores the value unqualified; qualification happens on each read.
            set { m_zAutoSaveItemsFolder = value; }
        }

        public static EHeightmapFormat AutoSaveItemsFileFormat
        {
            get { return m_eAutoSaveItemsFileFormat; }
            set { m_eAutoSaveItemsFileFormat = value; }
        }

        public static bool DoBeepOnBuildCompletion
        {
            get { return m_nDoBeepOnBuildCompletion; }
            set { m_nDoBeepOnBuildCompletion = value; }
        }

        #endregion

        #region Methods

        public static void Defaults()
        {
            m_nDoAutoBuildNewItem = DOAUTOBUILDNEWITEM_DEFAULT;
            m_nDoAutoSaveItemsToProjectFolder = DOAUTOSAVEITEMSTOPROJECTFOLDER_DEFAULT;
            // Unlike the Load fallback, Defaults stores the Documents path already qualified.
            m_zAutoSaveItemsFolder = FileSystem.Path.Qualify(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
            m_eAutoSaveItemsFileFormat = EHeightmapFormat.TSmap;
            m_nDoBeepOnBuildCompletion = DOBEEPONBUILDCOMPLETION_DEFAULT;

            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_TerrainStack_EntriesDefault_EventLog);
        }

        public static void Load()
        {
            try
            {
                string zTerrainStackIniSection = Properties.Resources.zSettings_TerrainStack_SectionName;
                // Unqualified Documents path used as the folder fallback; the getter qualifies it
                // when read.
                string zMyDocumentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

                // Key names are inline literals repeated in Save, and they must match exactly for
                // a saved value to be found again.
                m_nDoAutoBuildNewItem = PrivateProfile.ReadBoolean(zTerrainStackIniSection, "AutoBuildNewItem", DOAUTOBUILDNEWITEM_DEFAULT);
                m_nDoAutoSaveItemsToProjectFolder = PrivateProfile.ReadBoolean(zTerrainStackIniSection, "AutoSaveItemsToProjectFolder", DOAUTOSAVEITEMSTOPROJECTFOLDER_DEFAULT);
                m_zAutoSaveItemsFolder = PrivateProfile.ReadString(zTerrainStackIniSection, "AutoSaveItemsFolder", zMyDocumentsFolder);
                // Read as an integer with fallback 6 and bounds 0 to 6, then cast to
                // EHeightmapFormat.
                m_eAutoSaveItemsFileFormat = (EHeightmapFormat)PrivateProfile.ReadInteger(zTerrainStackIniSection, "AutoSaveItemsFileFormat", 6, 0, 6);
                m_nDoBeepOnBuildCompletion = PrivateProfile.ReadBoolean(zTerrainStackIniSection, "BeepOnBuildCompletion", DOBEEPONBUILDCOMPLETION_DEFAULT);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_TerrainStack_EntriesLoad_EventLog);
            }
            catch (Exception ex)
            {
                // Fields assigned before the failing read keep their new values, and the rest keep
                // what they had.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, ex.Message));
            }
        }

        public static void Save()
        {
            try
            {
                // The section name comes from the resources, as in Load, so both address the same
                // section.
                string zTerrainStackIniSection = Properties.Resources.zSettings_TerrainStack_SectionName;

                PrivateProfile.WriteBoolean(zTerrainStackIniSection, "AutoBuildNewItem", m_nDoAutoBuildNewItem);
                PrivateProfile.WriteBoolean(zTerrainStackIniSection, "AutoSaveItemsToProjectFolder", m_nDoAutoSaveItemsToProjectFolder);
                PrivateProfile.WriteString(zTerrainStackIniSection, "AutoSaveItemsFolder", m_zAutoSaveItemsFolder);
                PrivateProfile.WriteInteger(zTerrainStackIniSection, "AutoSaveItemsFileFormat", (int)m_eAutoSaveItemsFileFormat);
                PrivateProfile.WriteBoolean(zTerrainStackIniSection, "BeepOnBuildCompletion", m_nDoBeepOnBuildCompletion);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_TerrainStack_EntriesSave_EventLog);
            }
            catch (Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, ex.Message));
            }
        }

        #endregion
    }
}
