/*
 * Holds the void-fill settings in process-wide static fields. Defaults assigns built-in values,
 * Load reads them from the Modifiers section of the private profile, and Save writes them back
 * under the same keys. The properties read and write the fields directly with no checks, so a
 * range is passed to PrivateProfile only when values come through Load. Each method logs a debug
 * event when it succeeds. Load and Save catch any exception and log it as a warning instead of
 * throwing, so callers are not told about a failure.
 */
using System;
using QUAMERA.HMES.Modifier;
using System.Reflection;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Settings
{
    internal static class Modifiers
    {

        #region "Fields and Properties"

        //
        // VoidFill :
        //

        //
        // Void-Fill type
        private static VoidFill.EVoidFillType m_eVoidFillType;
        public static VoidFill.EVoidFillType VoidFillType
        {
            get { return m_eVoidFillType; }
            set { m_eVoidFillType = value; }
        }

        //
        // Void-Fill custom value
        private static float m_fVoidFillCustomValue;
        public static float VoidFillCustomValue
        {
            get { return m_fVoidFillCustomValue; }
            set { m_fVoidFillCustomValue = value; }
        }

        //
        // Void-Fill fill holes distance parameter
        private static int m_iVoidFillFillHolesDistance;
        /// <summary>
        /// Unlike Load, which passes 1 to 100 as the range for this key, the setter stores any int,
        /// including zero or negatives, and Save writes it unchanged.
        /// </summary>
        public static int VoidFillFillHolesDistance
        {
            get { return m_iVoidFillFillHolesDistance; }
            set { m_iVoidFillFillHolesDistance = value; }
        }

        //
        // Void-Fill void fix threshold parameter
        private static float m_fVoidFillVoidFixThreshold;
        public static float VoidFillVoidFixThreshold
        {
            get { return m_fVoidFillVoidFixThreshold; }
            set { m_fVoidFillVoidFixThreshold = value; }
        }

        //
        // Void-Fill void fix flag
        private static VoidFill.EVoidFixFlag m_eVoidFixFlag;
        public static VoidFill.EVoidFixFlag VoidFillVoidFixFlag
        {
            get { return m_eVoidFixFlag; }
            set { m_eVoidFixFlag = value; }
        }

        #endregion


        #region "Methods"

        /// <summary>
        /// Resets every void-fill field without touching the profile; the values reach disk only if
        /// Save runs afterwards.
        /// </summary>
        public static void Defaults()
        {
            //
            // Void-Fill & void fix :
            //
            m_eVoidFillType = VoidFill.EVoidFillType.FillHoles;
            m_fVoidFillCustomValue = 0.0f;
            m_iVoidFillFillHolesDistance = 50;
            m_fVoidFillVoidFixThreshold = 100.0f;
            m_eVoidFixFlag = VoidFill.EVoidFixFlag.Minus32768;

            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Modifiers_EntriesDefault_EventLog);
        }

        public static void Load()
        {
            try
            {
                // Each read passes the key, then a default, then a lower and an upper bound. The
                // integers for both enum fields are cast straight to the enum types, so nothing
                // here checks that a number names a declared member.
                string sSection = Resources.zSettings_Modifiers_SectionName;
                //
                // Void-fill :
                //
                m_eVoidFillType = (VoidFill.EVoidFillType)(PrivateProfile.ReadInteger(sSection, "VoidFillType", 8, 0, 13));
                m_fVoidFillCustomValue = PrivateProfile.ReadSingle(sSection, "VoidFillCustomValue", 0.0f, 0.0f, 100.0f);
                m_iVoidFillFillHolesDistance = PrivateProfile.ReadInteger(sSection, "VoidFillFillHolesDistance", 50, 1, 100);
                m_fVoidFillVoidFixThreshold = PrivateProfile.ReadSingle(sSection, "VoidFillVoidFixThreshold", 100.0f, 1.0f, 1000.0f);
                m_eVoidFixFlag = (VoidFill.EVoidFixFlag)(PrivateProfile.ReadInteger(sSection, "VoidFillVoidFixFlag", 1, 0, 2));

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Modifiers_EntriesLoad_EventLog);
            }
            catch (Exception cException)
            {
                // A failure part-way leaves the fields read before it holding their new values and
                // the remaining fields holding whatever they had before this call.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodBase.GetCurrentMethod(), (Resources.zSettings_LoadError_EventLog).JoinWithSpace(cException.Message));
            }
        }

        public static void Save()
        {
            try
            {
                // Enums are written as their integer values, the same form Load casts back. The
                // key strings must stay identical to the ones in Load, or Load will not find what
                // was saved.
                string sSection = Resources.zSettings_Modifiers_SectionName;
                //
                // Void-fill :
                //
                PrivateProfile.WriteInteger(sSection, "VoidFillType", (int)m_eVoidFillType);
                PrivateProfile.WriteSingle(sSection, "VoidFillCustomValue", m_fVoidFillCustomValue);
                PrivateProfile.WriteInteger(sSection, "VoidFillFillHolesDistance", m_iVoidFillFillHolesDistance);
                PrivateProfile.WriteSingle(sSection, "VoidFillVoidFixThreshold", m_fVoidFillVoidFixThreshold);
                PrivateProfile.WriteInteger(sSection, "VoidFillVoidFixFlag", (int)m_eVoidFixFlag);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Modifiers_EntriesSave_EventLog);
            }
            catch (Exception cException)
            {
                // Keys written before an exception are not rolled back, and the keys after it are
                // not written in this call.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodBase.GetCurrentMethod(), (Resources.zSettings_SaveError_EventLog).JoinWithSpace(cException.Message));
            }
        }

        #endregion

    }

}
