/*
 * Keeps one World.Ruler instance as the application's ruler settings. Its unit and tick division
 * are moved between that object and the Ruler section of the private profile. Defaults delegates
 * to the object's own Defaults, while Load and Save handle only the two properties named here.
 * Because WorldRuler returns the same instance every time, changes other code makes through it are
 * what Save writes.
 */
using System;
using System.Reflection;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.World;

namespace QUAMERA.HMES.Settings
{
    internal static class Ruler
    {
        /// <summary>
        /// The unit the ruler ticks are labelled in; the values are stored in the profile and are
        /// the positions in RulerUnitsList.
        /// </summary>
        public enum ERulerUnits
        {
            /// <summary>
            /// Members are numbered implicitly from 0, so Pixels is 0 and Yards is 3. That matches
            /// the 0 to 3 range Load passes and the indexes of RulerUnitsList, so inserting or
            /// reordering members changes what stored numbers mean.
            /// </summary>
            Pixels,
            Meters,
            Feet,
            Yards
        }

        /// <summary>
        /// Display names in the order of ERulerUnits.
        /// </summary>
        public static string[] RulerUnitsList = new string[]
        {
            Resources.zWorld_Units_Pixels,
            Resources.zWorld_Units_Meters,
            Resources.zWorld_Units_Feet,
            Resources.zWorld_Units_Yards
        };

        /// <summary>
        /// Created once when the type initializes. No setter is exposed, so Defaults and Load
        /// change this object in place rather than replacing it.
        /// </summary>
        private static World.Ruler m_cWorldRuler = new();

        #region "Fields and Properties"

        public static World.Ruler WorldRuler { get => m_cWorldRuler; }

        #endregion


        #region "Methods"

        public static void Defaults()
        {
            //
            // World :
            //
            m_cWorldRuler.Defaults();

            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Ruler_EntriesDefault_EventLog);
        }

        public static void Load()
        {
            try
            {
                string sSection = Resources.zSettings_Ruler_SectionName;
                //
                // World :
                //
                m_cWorldRuler.RulerUnit = (ERulerUnits)(PrivateProfile.ReadInteger(sSection, "RulerUnit", 0, 0, 3));
                // Load passes 8 as the default and 0 to 1024 as the range.
                m_cWorldRuler.TickDivision = PrivateProfile.ReadInteger(sSection, "TickDivision", 8, 0, 1024);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Ruler_EntriesLoad_EventLog);
            }
            catch (Exception cException)
            {
                // If the unit read fails, TickDivision is not read, and both keep their previous
                // values.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodBase.GetCurrentMethod(), (Resources.zSettings_LoadError_EventLog).JoinWithSpace(cException.Message));
            }
        }

        public static void Save()
        {
            try
            {
                string sSection = Resources.zSettings_Ruler_SectionName;
                //
                // World :
                //
                PrivateProfile.WriteInteger(sSection, "RulerUnit", (int)m_cWorldRuler.RulerUnit);
                // The unit is written as its integer value, the same form Load casts back to
                // ERulerUnits.
                PrivateProfile.WriteInteger(sSection, "TickDivision", m_cWorldRuler.TickDivision);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Ruler_EntriesSave_EventLog);
            }
            catch (Exception cException)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodBase.GetCurrentMethod(), (Resources.zSettings_SaveError_EventLog).JoinWithSpace(cException.Message));
            }
        }
        #endregion

    }

}
