/*
 * Keeps the scene snap settings, a snap angle, a snap percent and three on/off switches, as static
 * state with Defaults, Load and Save. Load reads the angle and percent as doubles within fixed
 * ranges and narrows them to float; Save widens them back to double under the same keys. Both use
 * one section named by a resource and log a warning instead of throwing on failure.
 */
using System;
using System.Reflection;
using QUAMERA.HMES.EventLog;
namespace QUAMERA.HMES.Settings {
	internal static class Snap {
		/// <summary>
		/// Only Load passes these ranges (1..360 for angle, 1..100 for percent) to the reader; the
		/// public setters accept any float, including zero or negative values.
		/// </summary>
		public const float SNAPANGLE_MINIMUM = 1.0f;
		public const float SNAPANGLE_MAXIMUM = 360.0f;
		public const float SNAPANGLE_DEFAULT = 10.0f;

		public const float SNAPPERCENT_MINIMUM = 1.0f;
		public const float SNAPPERCENT_MAXIMUM = 100.0f;
		public const float SNAPPERCENT_DEFAULT = 10.0f;

		/// <summary>
		/// All three switches start off, both in Defaults and as Load's reader defaults.
		/// </summary>
		public const bool DOGRIDSNAP_DEFAULT = false;
		public const bool DOSNAPANGLE_DEFAULT = false;
		public const bool DOSNAPPERCENT_DEFAULT = false;

		private static float m_fSnapAngle;
		private static float m_fSnapPercent;

		private static bool m_nDoGridSnap;
		private static bool m_nDoSnapAngle;
		private static bool m_nDoSnapPercent;

		public static float SnapAngle {
			get { return m_fSnapAngle; }
			set { m_fSnapAngle = value; }
		}
		public static float SnapPercent {
			get { return m_fSnapPercent; }
			set { m_fSnapPercent = value; }
		}

		public static bool DoGridSnap {
			get { return m_nDoGridSnap; }
			set { m_nDoGridSnap = value; }
		}
		public static bool DoSnapAngle {
			get { return m_nDoSnapAngle; }
			set { m_nDoSnapAngle = value; }
		}
		public static bool DoSnapPercent {
			get { return m_nDoSnapPercent; }
			set { m_nDoSnapPercent = value; }
		}


		public static void Defaults() {
			// Snap
			m_fSnapAngle = SNAPANGLE_DEFAULT;
			m_fSnapPercent = SNAPPERCENT_DEFAULT;

			m_nDoGridSnap = DOGRIDSNAP_DEFAULT;
			m_nDoSnapAngle = DOSNAPANGLE_DEFAULT;
			m_nDoSnapPercent = DOSNAPPERCENT_DEFAULT;

			// Event Log
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Snap_EntriesDefault_EventLog);
		}

		public static void Load() {
			try {
				string lcSection = Properties.Resources.zSettings_SceneSnap_SectionName;

				// Snap
				m_fSnapAngle = (float) PrivateProfile.ReadDouble(lcSection, "SnapAngle", SNAPANGLE_DEFAULT, SNAPANGLE_MINIMUM, SNAPANGLE_MAXIMUM);
				// The float constants widen implicitly to the double parameters and the double
				// result is cast back to float, so a stored 12.5 becomes 12.5f.
				m_fSnapPercent = (float) PrivateProfile.ReadDouble(lcSection, "SnapPercent", SNAPPERCENT_DEFAULT, SNAPPERCENT_MINIMUM, SNAPPERCENT_MAXIMUM);

				m_nDoGridSnap = PrivateProfile.ReadBoolean(lcSection, "DoGridSnap", DOGRIDSNAP_DEFAULT);
				m_nDoSnapAngle = PrivateProfile.ReadBoolean(lcSection, "DoSnapAngle", DOSNAPANGLE_DEFAULT);
				m_nDoSnapPercent = PrivateProfile.ReadBoolean(lcSection, "DoSnapPercent", DOSNAPPERCENT_DEFAULT);

				// Event Log
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Snap_EntriesLoad_EventLog);
			}
			catch (Exception lcException) {
				// A failure stops the remaining reads; fields already assigned keep their loaded
				// values and the rest keep what they had.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, lcException.Message));
			}
		}

		public static void Save() {
			try {
				string lcSection = Properties.Resources.zSettings_SceneSnap_SectionName;

				// Snap
				PrivateProfile.WriteDouble(lcSection, "SnapAngle", m_fSnapAngle);
				// Each float is widened to double for the writer, mirroring the narrowing cast in
				// Load.
				PrivateProfile.WriteDouble(lcSection, "SnapPercent", m_fSnapPercent);

				PrivateProfile.WriteBoolean(lcSection, "DoGridSnap", m_nDoGridSnap);
				PrivateProfile.WriteBoolean(lcSection, "DoSnapAngle", m_nDoSnapAngle);
				PrivateProfile.WriteBoolean(lcSection, "DoSnapPercent", m_nDoSnapPercent);

				// Event Log
				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Snap_EntriesSave_EventLog);
			}
			catch (Exception lcException) {
				// Save failures are logged as warnings and not rethrown, so keys written before
				// the throw stay in the file.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, lcException.Message));
			}
		}
	}
}
