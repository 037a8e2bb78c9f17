/*
 * Wraps one shared World.Units instance describing the world scale, and loads, saves and resets it
 * through a profile section named by the resources. BaseValue derives a single scale number from
 * that instance's unit type and ratio. Each operation logs a debug entry, and Load and Save catch
 * any exception and log it as a warning.
 */
using System;

using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.World;

namespace QUAMERA.HMES.Settings
{
    static class Units
    {
        /// <summary>
        /// The unit one world unit stands for; the values are stored in the profile and are the
        /// positions in UnitTypeList.
        /// </summary>
        public enum EUnitType
        {
            Generic,
            Centimeters,
            Meters,
            Inches,
            Feet
        }

        /// <summary>
        /// Display names in the order of EUnitType.
        /// </summary>
        public static string[] UnitTypeList = new string[]
        {
            Properties.Resources.zWorld_Units_Generic,
            Properties.Resources.zWorld_Units_Centimeters,
            Properties.Resources.zWorld_Units_Meters,
            Properties.Resources.zWorld_Units_Inches,
            Properties.Resources.zWorld_Units_Feet
        };

        #region Fields
        /// <summary>
        /// Created once at class initialisation. Defaults and Load change its members rather than
        /// replacing it.
        /// </summary>
        private static World.Units m_cWorldUnits = new World.Units();
        #endregion

        #region Properties
        /// <summary>
        /// Multiplies Ratio by a factor chosen by Type: 100 for Centimeters and Inches, 10000 for
        /// Meters, 1200 for Feet, and 1 for Generic or any other value. Example: Feet with Ratio
        /// 0.5 gives 0.5 * 1200 = 600.
        /// </summary>
        public static float BaseValue
        {
            get
            {
                switch (m_cWorldUnits.Type)
                {
                    case EUnitType.Centimeters:
                        return m_cWorldUnits.Ratio * 100;

                    case EUnitType.Meters:
                        return m_cWorldUnits.Ratio * 10000;

                    case EUnitType.Inches:
                        return m_cWorldUnits.Ratio * 100;

                    case EUnitType.Feet:
                        return m_cWorldUnits.Ratio * 1200;
                }
                return m_cWorldUnits.Ratio * 1;
            }
        }

        public static World.Units WorldUnits
        {
            get { return m_cWorldUnits; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Resetting is delegated to World.Units.Defaults; this method only adds the log entry.
        /// </summary>
        public static void Defaults()
        {
            m_cWorldUnits.Defaults();

            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_Units_EntriesDefault_EventLog);
        }

        public static void Load()
        {
            try
            {
                string zUnitsIniSection = Properties.Resources.zSettings_Units_SectionName;
                // Bounds 0 to 4 span the five EUnitType values, and the fallback 1 is Centimeters.
                m_cWorldUnits.Type = (EUnitType)PrivateProfile.ReadInteger(zUnitsIniSection, "UnitType", 1, 0, 4);
                // Ratio is read with fallback 1.0 and bounds 0.001 to 1000.
                m_cWorldUnits.Ratio = PrivateProfile.ReadSingle(zUnitsIniSection, "Ratio", 1.0f, 0.001f, 1000f);
                m_cWorldUnits.SpacingX = PrivateProfile.ReadSingle(zUnitsIniSection, "SpacingX", 100.0f, 1.0f, 65536f);
                m_cWorldUnits.SpacingY = PrivateProfile.ReadSingle(zUnitsIniSection, "SpacingY", 100.0f, 1.0f, 65536f);
                // Key names differ from property names here and below: SpacingH is stored under
                // SpacingZ and ScaleH under ScaleY, and Save uses the same keys.
                m_cWorldUnits.SpacingH = PrivateProfile.ReadSingle(zUnitsIniSection, "SpacingZ", 100.0f, 1.0f, 65536f);
                // ScaleH is read as an integer with fallback 512 and bounds 32 to 2048.
                m_cWorldUnits.ScaleH = PrivateProfile.ReadInteger(zUnitsIniSection, "ScaleY", 512, 32, 2048);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_Units_EntriesLoad_EventLog);
            }
            catch (Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, ex.Message));
            }
        }

        public static void Save()
        {
            try
            {
                string zUnitsIniSection = Properties.Resources.zSettings_Units_SectionName;

                // Type is saved as its integer position in EUnitType, which Load casts back.
                PrivateProfile.WriteInteger(zUnitsIniSection, "UnitType", (int)m_cWorldUnits.Type);
                PrivateProfile.WriteSingle(zUnitsIniSection, "Ratio", m_cWorldUnits.Ratio);
                PrivateProfile.WriteSingle(zUnitsIniSection, "SpacingX", m_cWorldUnits.SpacingX);
                PrivateProfile.WriteSingle(zUnitsIniSection, "SpacingY", m_cWorldUnits.SpacingY);
                PrivateProfile.WriteSingle(zUnitsIniSection, "SpacingZ", m_cWorldUnits.SpacingH);
                PrivateProfile.WriteInteger(zUnitsIniSection, "ScaleY", m_cWorldUnits.ScaleH);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, System.Reflection.MethodBase.GetCurrentMethod(), Properties.Resources.zSettings_Units_EntriesSave_EventLog);
            }
            catch (Exception ex)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, System.Reflection.MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, ex.Message));
            }
        }
        #endregion
    }
}
