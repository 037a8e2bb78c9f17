/*
 * Stores the UI skin name and three automatic skin options, loads and saves them in a profile
 * section named by the resources, and applies a skin to the DevExpress default look and feel
 * during Load. After reading, Load tries the holiday, season and random options in that order. The
 * first enabled option whose Skin call returns true ends Load; otherwise the stored skin name is
 * applied. Defaults and Save only touch the fields and do not apply a skin.
 */
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Settings
{
    static class Theme
    {
        #region Constants
        /// <summary>
        /// Serves both as the Defaults value and as the Load fallback for the skin name.
        /// </summary>
        public static string DEFAULT_SKINNAME = Properties.Resources.zSettings_Theme_SkinName_Default;
        #endregion

        #region Fields
        private static string m_zSkinName;
        private static bool m_nDoSkinAutoHoliday;
        private static bool m_nDoSkinAutoSeason;
        private static bool m_nDoSkinRandom;
        #endregion

        #region Properties
        public static string SkinName
        {
            get { return m_zSkinName; }
            set { m_zSkinName = value; }
        }

        public static bool DoSkinAutoHoliday
        {
            get { return m_nDoSkinAutoHoliday; }
            set { m_nDoSkinAutoHoliday = value; }
        }

        public static bool DoSkinAutoSeason
        {
            get { return m_nDoSkinAutoSeason; }
            set { m_nDoSkinAutoSeason = value; }
        }

        public static bool DoSkinRandom
        {
            get { return m_nDoSkinRandom; }
            set { m_nDoSkinRandom = value; }
        }
        #endregion

        #region Methods
        public static void Defaults()
        {
            m_zSkinName = DEFAULT_SKINNAME;
            m_nDoSkinAutoHoliday = false;
            m_nDoSkinAutoSeason = false;
            m_nDoSkinRandom = false;

            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_Theme_EntriesDefault_EventLog);
        }

        public static void Load()
        {
            try
            {
                string zThemeIniSection = Properties.Resources.zSettings_Theme_SectionName;

                m_zSkinName = PrivateProfile.ReadString(zThemeIniSection, "Skin", DEFAULT_SKINNAME);
                m_nDoSkinAutoHoliday = PrivateProfile.ReadBoolean(zThemeIniSection, "AutoHoliday", false);
                m_nDoSkinAutoSeason = PrivateProfile.ReadBoolean(zThemeIniSection, "AutoSeason", false);
                m_nDoSkinRandom = PrivateProfile.ReadBoolean(zThemeIniSection, "Random", false);

                // Example: with AutoHoliday on and SetSkinAutoHoliday returning false, the season
                // option is tried next. If that succeeds, Load returns before setting the skin
                // name and before the debug log entry.
                if (m_nDoSkinAutoHoliday)
                {
                    if (Skin.SetSkinAutoHoliday()) return;
                }
                if (m_nDoSkinAutoSeason)
                {
                    if (Skin.SetSkinAutoSeason()) return;
                }
                if (m_nDoSkinRandom)
                {
                    if (Skin.SetSkinRandomize()) return;
                }
                // Reached when no automatic option is enabled or none returned true. The stored
                // name is then applied exactly as read from the profile.
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = m_zSkinName;

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_Theme_EntriesLoad_EventLog);
            }
            catch (System.Exception ex)
            {
                // Fields read before the exception keep their new values.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, ex.Message));
            }
        }

        public static void Save()
        {
            try
            {
                string zThemeIniSection = Properties.Resources.zSettings_Theme_SectionName;
                // Key names match those read in Load, so a saved value is found again on the next
                // Load.
                PrivateProfile.WriteString(zThemeIniSection, "Skin", m_zSkinName);
                PrivateProfile.WriteBoolean(zThemeIniSection, "AutoHoliday", m_nDoSkinAutoHoliday);
                PrivateProfile.WriteBoolean(zThemeIniSection, "AutoSeason", m_nDoSkinAutoSeason);
                PrivateProfile.WriteBoolean(zThemeIniSection, "Random", m_nDoSkinRandom);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_Theme_EntriesSave_EventLog);
            }
            catch (System.Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, ex.Message));
            }
        }
            #endregion
        }
}
