/*
 * Holds user preferences for display precision, the orbit camera and import behaviour in static
 * fields, most paired with a default constant. Defaults assigns those defaults. Load reads each
 * key from the Preferences profile section, passing a default and, for integers, a range, and Save
 * writes the fields back under the same key names. Load also passes the camera repeat speed to
 * CameraButtonRepeater, the only value here forwarded to another component.
 * AccuracyDecimalPlacesFormatValue builds its format from the current precision, so it depends on
 * Defaults or Load having set that field first.
 */
using System;
using System.Reflection;
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms.Utilities;

namespace QUAMERA.HMES.Settings
{
    internal static class Preferences
    {
        /// <summary>
        /// Public so other code can use the same 1 to 5 bounds that Load passes for
        /// AccuracyDecimalPlaces.
        /// </summary>
        public const int ACCURACY_DECIMALPLACES_MINIMUM = 1;
        public const int ACCURACY_DECIMALPLACES_MAXIMUM = 5;
        private const int ACCURACY_DECIMALPLACES_DEFAULT = 5;
        private static int m_iAccuracyDecimalPlaces;


        /// <summary>
        /// Load passes -89 to 45 as the range for this key, with this value as the default.
        /// </summary>
        private const int ORBITCAMERA_ANGLE_DEFAULT = -30;
        private static int m_iOrbitCameraAngle;


        /// <summary>
        /// Has no default constant. The value 4 is written both in Defaults and as Load's default,
        /// with 1 to 5 as Load's range, so changing the default means editing both places.
        /// </summary>
        private static int m_iCameraButtonRepeatSpeed;


        private const bool CENTERALTITUDE_ONIMPORT_DEFAULT = false;
        private static bool m_nCenterAltitudeOnImport;


        private const bool ZOOMEXTENTS_ONNEWIMPORT_DEFAULT = false;
        private static bool m_nZoomExtentsOnNewImport;


        private const bool DESIGNERAUTOSIZE_ONNEWIMPORT_DEFAULT = false;
        private static bool m_nDesignerAutosizeOnNewImport;


        private const bool WATERAUTOSIZE_ONNEWIMPORT_DEFAULT = false;
        private static bool m_nWaterAutosizeOnNewImport;


        private const bool AUTONAMEWEIGHTMAPS_DEFAULT = true;
        private static bool m_nAutoNameWeightmaps;


        private const bool NOISEMAPOFFSETXY_X10_DEFAULT = true;
        private static bool m_nNoisemapOffsetXYx10;


        private const bool REALTIMEPREVIEW_DEFAULT = true;
        private static bool m_nRealTimePreview;


        #region "Fields and Properties"


        public static int AccuracyDecimalPlaces
        {
            get { return m_iAccuracyDecimalPlaces; }
            set { m_iAccuracyDecimalPlaces = value; }
        }

        public static int OrbitCameraAngle
        {
            get { return m_iOrbitCameraAngle; }
            set { m_iOrbitCameraAngle = value; }
        }

        /// <summary>
        /// The setter stores only the field and does not update
        /// CameraButtonRepeater.ButtonRepeatSpeed the way Load does.
        /// </summary>
        public static int CameraRepeatSpeed
        {
            get { return m_iCameraButtonRepeatSpeed; }
            set { m_iCameraButtonRepeatSpeed = value; }
        }

        public static bool CenterAltitudeOnImport
        {
            get { return m_nCenterAltitudeOnImport; }
            set { m_nCenterAltitudeOnImport = value; }
        }


        public static bool ZoomExtentsOnNewImport
        {
            get { return m_nZoomExtentsOnNewImport; }
            set { m_nZoomExtentsOnNewImport = value; }
        }

        public static bool DesignerAutosizeOnNewImport
        {
            get { return m_nDesignerAutosizeOnNewImport; }
            set { m_nDesignerAutosizeOnNewImport = value; }
        }

        public static bool WaterAutosizeOnNewImport
        {
            get { return m_nWaterAutosizeOnNewImport; }
            set { m_nWaterAutosizeOnNewImport = value; }
        }

        public static bool AutoNameWeightmaps
        {
            get { return m_nAutoNameWeightmaps; }
            set { m_nAutoNameWeightmaps = value; }
        }

        public static bool NoisemapOffsetXYx10
        {
            get { return m_nNoisemapOffsetXYx10; }
            set { m_nNoisemapOffsetXYx10 = value; }
        }

        public static bool RealTimePreview
        {
            get { return m_nRealTimePreview; }
            set { m_nRealTimePreview = value; }
        }
        #endregion


        #region "Methods"

        /// <summary>
        /// Builds a format such as {0:##0.000}. It pads the seven-character prefix with zeros up to
        /// m_iAccuracyDecimalPlaces + 7 characters, so that many fixed zeros follow the point. With
        /// 3 places, 12.3456f prints as 12.346 and 0.5f as 0.500. The 0 before the point keeps a
        /// leading zero, and the # signs add no padding. The decimal separator follows the current
        /// culture because no format provider is passed.
        /// </summary>
        public static string AccuracyDecimalPlacesFormatValue(float fValue)
        {
            return string.Format(("{0:##0.").PadRight(m_iAccuracyDecimalPlaces + 7, '0') + "}", fValue);
        }



        /// <summary>
        /// Sets the fields only; unlike Load, it does not assign
        /// CameraButtonRepeater.ButtonRepeatSpeed.
        /// </summary>
        public static void Defaults()
        {
            m_iAccuracyDecimalPlaces = ACCURACY_DECIMALPLACES_DEFAULT;
            m_iOrbitCameraAngle = ORBITCAMERA_ANGLE_DEFAULT;
            m_iCameraButtonRepeatSpeed = 4;
            m_nCenterAltitudeOnImport = CENTERALTITUDE_ONIMPORT_DEFAULT;
            m_nZoomExtentsOnNewImport = ZOOMEXTENTS_ONNEWIMPORT_DEFAULT;
            m_nDesignerAutosizeOnNewImport = DESIGNERAUTOSIZE_ONNEWIMPORT_DEFAULT;
            m_nWaterAutosizeOnNewImport = WATERAUTOSIZE_ONNEWIMPORT_DEFAULT;
            m_nAutoNameWeightmaps = AUTONAMEWEIGHTMAPS_DEFAULT;
            m_nNoisemapOffsetXYx10 = NOISEMAPOFFSETXY_X10_DEFAULT;
            m_nRealTimePreview = REALTIMEPREVIEW_DEFAULT;

            DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Preferences_EntriesDefault_EventLog);
        }

        public static void Load()
        {
            try
            {
                string sSection = Resources.zSettings_Preferences_SectionName;
                m_iAccuracyDecimalPlaces = PrivateProfile.ReadInteger(sSection, "AccuracyDecimalPlaces", ACCURACY_DECIMALPLACES_DEFAULT, ACCURACY_DECIMALPLACES_MINIMUM, ACCURACY_DECIMALPLACES_MAXIMUM);
                m_iOrbitCameraAngle = PrivateProfile.ReadInteger(sSection, "OrbitCameraAngle", ORBITCAMERA_ANGLE_DEFAULT, -89, 45);
                m_iCameraButtonRepeatSpeed = PrivateProfile.ReadInteger(sSection, "CameraRepeatSpeed", 4, 1, 5);
                // The speed is forwarded right after it is read. If any earlier read throws, this
                // assignment is skipped along with every key after it.
                CameraButtonRepeater.ButtonRepeatSpeed = m_iCameraButtonRepeatSpeed;
                m_nCenterAltitudeOnImport = PrivateProfile.ReadBoolean(sSection, "CenterAltitudeOnImport", CENTERALTITUDE_ONIMPORT_DEFAULT);
                m_nZoomExtentsOnNewImport = PrivateProfile.ReadBoolean(sSection, "ZoomExtentsOnNewImport", ZOOMEXTENTS_ONNEWIMPORT_DEFAULT);
                m_nDesignerAutosizeOnNewImport = PrivateProfile.ReadBoolean(sSection, "DesignerAutosizeOnNewImport", DESIGNERAUTOSIZE_ONNEWIMPORT_DEFAULT);
                m_nWaterAutosizeOnNewImport = PrivateProfile.ReadBoolean(sSection, "WaterAutosizeOnNewImport", WATERAUTOSIZE_ONNEWIMPORT_DEFAULT);
                m_nAutoNameWeightmaps = PrivateProfile.ReadBoolean(sSection, "AutoNameWeightmaps", AUTONAMEWEIGHTMAPS_DEFAULT);
                m_nNoisemapOffsetXYx10 = PrivateProfile.ReadBoolean(sSection, "NoisemapOffsetXYx10", NOISEMAPOFFSETXY_X10_DEFAULT);
                m_nRealTimePreview = PrivateProfile.ReadBoolean(sSection, "RealTimePreview", REALTIMEPREVIEW_DEFAULT);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Preferences_EntriesLoad_EventLog);
            }
            catch (Exception cException)
            {
                // Fields read before the failing key keep their new values, and the rest keep what
                // they held before this call.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodBase.GetCurrentMethod(), (Resources.zSettings_LoadError_EventLog).JoinWithSpace(cException.Message));
            }
        }

        /// <summary>
        /// Writes the fields as they stand, including values set through the properties without
        /// range checks; the key names must match Load's exactly.
        /// </summary>
        public static void Save()
        {
            try
            {
                string sSection = Resources.zSettings_Preferences_SectionName;
                PrivateProfile.WriteInteger(sSection, "AccuracyDecimalPlaces", m_iAccuracyDecimalPlaces);
                PrivateProfile.WriteInteger(sSection, "OrbitCameraAngle", m_iOrbitCameraAngle);
                PrivateProfile.WriteInteger(sSection, "CameraRepeatSpeed", m_iCameraButtonRepeatSpeed);
                PrivateProfile.WriteBoolean(sSection, "CenterAltitudeOnImport", m_nCenterAltitudeOnImport);
                PrivateProfile.WriteBoolean(sSection, "ZoomExtentsOnNewImport", m_nZoomExtentsOnNewImport);
                PrivateProfile.WriteBoolean(sSection, "DesignerAutosizeOnNewImport", m_nDesignerAutosizeOnNewImport);
                PrivateProfile.WriteBoolean(sSection, "WaterAutosizeOnNewImport", m_nWaterAutosizeOnNewImport);
                PrivateProfile.WriteBoolean(sSection, "AutoNameWeightmaps", m_nAutoNameWeightmaps);
                PrivateProfile.WriteBoolean(sSection, "NoisemapOffsetXYx10", m_nNoisemapOffsetXYx10);
                PrivateProfile.WriteBoolean(sSection, "RealTimePreview", m_nRealTimePreview);

                DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodBase.GetCurrentMethod(), Resources.zSettings_Preferences_EntriesSave_EventLog);
            }
            catch (Exception cException)
            {
                // Keys written before the exception stay written, and the keys after it are
                // skipped.
                DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodBase.GetCurrentMethod(), (Resources.zSettings_SaveError_EventLog).JoinWithSpace(cException.Message));
            }
        }

        #endregion

    }

}
