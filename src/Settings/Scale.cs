/*
 * Keeps a pair of float bounds, a minimum and a maximum, with defaults of 0 and 100, and stores
 * them as doubles in the private profile. Load reads both within -10000 to 10000 and swaps them if
 * they arrive reversed, so after a successful Load the minimum is not greater than the maximum.
 * The properties and Defaults set the fields directly and do not enforce that order.
 */
using System;
using System.Reflection;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Settings
{
    internal static class Scale
    {
        /// <summary>
        /// Outer limits that Load passes for both keys; public so other code can apply the same
        /// bounds.
        /// </summary>
        public const float SCALE_MINIMUM = -10000.0f;
        public const float SCALE_MAXIMUM = +10000.0f;
        public const float SCALE_DEFAULT_MINIMUM = 0.0f;
        public const float SCALE_DEFAULT_MAXIMUM = 100.0f;


        #region "Fields and Properties"

        private static float m_fScaleMinimum;
        public static float ScaleMinimum
        {
            get { return m_fScaleMinimum; }
            set { m_fScaleMinimum = value; }
        }

        private static float m_fScaleMaximum;
        public static float ScaleMaximum
        {
            get { return m_fScaleMaximum; }
            set { m_fScaleMaximum = value; }
        }

        #endregion


        #region "Methods"

        public static void Defaults()
        {
            m_fScaleMinimum = SCALE_DEFAULT_MINIMUM;
            m_fScaleMaximum = SCALE_DEFAULT_MAXIMUM;
            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Scale_EntriesDefault_EventLog);
        }

        public static void Load()
        {
            try
            {
                // The section name comes from the SceneSnap resource entry, and Save uses the same
                // entry, so both keys are read and written in that section.
                string sSection = Resources.zSettings_SceneSnap_SectionName;
                // The value is read as a double and narrowed back to float; the float bounds are
                // widened to double for the call.
                m_fScaleMinimum = (float)(PrivateProfile.ReadDouble(sSection, "ScaleMinimum", SCALE_DEFAULT_MINIMUM, SCALE_MINIMUM, SCALE_MAXIMUM));
                m_fScaleMaximum = (float)(PrivateProfile.ReadDouble(sSection, "ScaleMaximum", SCALE_DEFAULT_MAXIMUM, SCALE_MINIMUM, SCALE_MAXIMUM));
                // Example: a profile holding ScaleMinimum 80 and ScaleMaximum 20 ends with minimum
                // 20 and maximum 80. Equal values are left as they are.
                if (m_fScaleMinimum > m_fScaleMaximum)
                {
                    float fValue = m_fScaleMinimum;
                    m_fScaleMinimum = m_fScaleMaximum;
                    m_fScaleMaximum = fValue;
                }

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Scale_EntriesLoad_EventLog);
            }
            catch (Exception cException)
            {
                // If the second read throws, the minimum already holds its new value, the maximum
                // keeps its old one, and no swap is done.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodBase.GetCurrentMethod(), (Resources.zSettings_LoadError_EventLog).JoinWithSpace(cException.Message));
            }
        }

        public static void Save()
        {
            try
            {
                string sSection = Resources.zSettings_SceneSnap_SectionName;
                // The floats are widened to double for writing, the form Load reads back and
                // narrows again.
                PrivateProfile.WriteDouble(sSection, "ScaleMinimum", m_fScaleMinimum);
                PrivateProfile.WriteDouble(sSection, "ScaleMaximum", m_fScaleMaximum);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Scale_EntriesSave_EventLog);
            }
            catch (Exception cException)
            {
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodBase.GetCurrentMethod(), (Resources.zSettings_SaveError_EventLog).JoinWithSpace(cException.Message));
            }
        }
        #endregion


    }

}
