/*
 * Holds viewport display and input settings: font name and size, HUD smoothing, mouse and
 * mouse-wheel speeds, and the action assigned to each of two extra mouse buttons. Public constants
 * give the defaults and bounds, Defaults assigns them, Load reads one profile section passing
 * those bounds, and Save writes the fields back. Load also swaps a font name that is not installed
 * for the default. Two scalar properties derive float speeds from the stored integers.
 */
using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.WinForms;
using System.Reflection;

namespace QUAMERA.HMES.Settings
	{
	internal static class Viewport
		{
		#region Constants
		/// <summary>
		/// Eleven names, matching FONTS_COUNT; the two must be edited together. FONTNAME_DEFAULT is
		/// one of the entries.
		/// </summary>
		public static string[] FontsList = { "Arial", "Courier New", "FixedSys", "MS Sans Serif", "MS Serif", "System", "Tahoma", "Terminal", "Times New Roman", "Trebuchet MS", "Verdana" };

		/// <summary>
		/// Entries follow the order of the EMouseXButtonAction members, so index i corresponds to
		/// the member with value i, and the five entries match MOUSEXBUTTONACTIONS_COUNT.
		/// </summary>
		public static string[] MouseXButtonActionsList = { Properties.Resources.zSettings_Viewport_MouseXButtonActionsUnassigned, Properties.Resources.zSettings_Viewport_MouseXButtonActionsCameraMode, Properties.Resources.zSettings_Viewport_MouseXButtonActionsInputMode, Properties.Resources.zSettings_Viewport_MouseXButtonActionsMouseSpeed, Properties.Resources.zSettings_Viewport_MouseXButtonActionsMouseWheelSpeed };

		/// <summary>
		/// Also the fallback Load uses when the stored font is not installed.
		/// </summary>
		public const string FONTNAME_DEFAULT = "MS Sans Serif";
		public const int FONTSIZE_MINIMUM = 8;
		public const int FONTSIZE_MAXIMUM = 32;
		public const int FONTSIZE_DEFAULT = 8;
		public const int FONTS_COUNT = 11;

		public const bool HUDSMOOTHING_DEFAULT = true;

		public const int MOUSESPEED_MINIMUM = 1;
		public const int MOUSESPEED_MAXIMUM = 10000;
		public const int MOUSESPEED_DEFAULT = 200;

		public const int MOUSEWHEELSPEED_MINIMUM = 1;
		public const int MOUSEWHEELSPEED_MAXIMUM = 10000;
		public const int MOUSEWHEELSPEED_DEFAULT = 1000;

		/// <summary>
		/// Load passes the same first and last members directly rather than these constants, so
		/// both must change together.
		/// </summary>
		public const EMouseXButtonAction MOUSEXBUTTONACTIONS_MINIMUM = EMouseXButtonAction.Unassigned;
		public const EMouseXButtonAction MOUSEXBUTTONACTIONS_MAXIMUM = EMouseXButtonAction.MouseWheelSpeed;
		public const EMouseXButtonAction MOUSEXBUTTONACTION_DEFAULT = EMouseXButtonAction.Unassigned;
		public const int MOUSEXBUTTONACTIONS_COUNT = 5;
		#endregion

		#region Enumerations
		/// <summary>
		/// Stored as integers 0 to 4; inserting a member shifts the meaning of values already saved
		/// and the range Load passes.
		/// </summary>
		public enum EMouseXButtonAction
			{
			Unassigned,
			CameraMode,
			InputMode,
			MouseSpeed,
			MouseWheelSpeed
			}
		#endregion

		#region Fields
		private static string m_zFontName;
		private static int m_iFontSize;

		private static bool m_nHudSmoothing;

		private static int m_iMouseSpeed;
		private static int m_iMouseWheelSpeed;

		private static EMouseXButtonAction m_eMouseXButton1Action;
		private static EMouseXButtonAction m_eMouseXButton2Action;
		#endregion

		#region Properties
		public static string FontName
			{
			get {return m_zFontName;}
			set {m_zFontName = value;}
			}

		public static int FontSize
			{
			get {return m_iFontSize;}
			set {m_iFontSize = value;}
			}

		public static bool HudSmoothing
			{
			get {return m_nHudSmoothing;}
			set {m_nHudSmoothing = value;}
			}

		public static int MouseSpeed
			{
			get {return m_iMouseSpeed;}
			set {m_iMouseSpeed = value;}
			}

		public static float MouseSpeedScalar
			{
			// Scaled by a tenth: the default 200 gives 20.0, and the range 1 to 10000 gives 0.1 to
			// 1000.0.
			get {return m_iMouseSpeed * 0.1f;}
			}

		public static int MouseWheelSpeed
			{
			get {return m_iMouseWheelSpeed;}
			set {m_iMouseWheelSpeed = value;}
			}

		public static float MouseWheelSpeedScalar
			{
			// Same tenth scaling; the default 1000 gives 100.0.
			get {return m_iMouseWheelSpeed * 0.1f;}
			}

		public static EMouseXButtonAction MouseXButton1Action
			{
			get {return m_eMouseXButton1Action;}
			set {m_eMouseXButton1Action = value;}
			}

		public static EMouseXButtonAction MouseXButton2Action
			{
			get {return m_eMouseXButton2Action;}
			set {m_eMouseXButton2Action = value;}
			}
		#endregion

		#region Methods
		public static void Defaults()
			{
			m_zFontName = FONTNAME_DEFAULT;
			m_iFontSize = FONTSIZE_DEFAULT;

			m_nHudSmoothing = HUDSMOOTHING_DEFAULT;

			m_iMouseSpeed = MOUSESPEED_DEFAULT;
			m_iMouseWheelSpeed = MOUSEWHEELSPEED_DEFAULT;

			m_eMouseXButton1Action = MOUSEXBUTTONACTION_DEFAULT;
			m_eMouseXButton2Action = MOUSEXBUTTONACTION_DEFAULT;

			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Viewport_EntriesDefault_EventLog);
			}

		public static void Load()
			{
			try
				{
				string zViewport = Properties.Resources.zSettings_Viewport_SectionName;

				m_zFontName = PrivateProfile.ReadString(zViewport, "FontName", FONTNAME_DEFAULT);

				// Checked after the read, so both a missing key and a stored name for a font that
				// is not installed end as the default; Save then writes the default back.
				if (Platform.Font.IsFontNameInstalled(m_zFontName) == false)
					{
					m_zFontName = FONTNAME_DEFAULT;
					}

				// Fallback 8, with 8 and 32 passed as the bounds.
				m_iFontSize = PrivateProfile.ReadInteger(zViewport, "FontSize", FONTSIZE_DEFAULT, FONTSIZE_MINIMUM, FONTSIZE_MAXIMUM);

				m_nHudSmoothing = PrivateProfile.ReadBoolean(zViewport, "HudSmoothing", HUDSMOOTHING_DEFAULT);

				m_iMouseSpeed = PrivateProfile.ReadInteger(zViewport, "MouseSpeed", MOUSESPEED_DEFAULT, MOUSESPEED_MINIMUM, MOUSESPEED_MAXIMUM);
				m_iMouseWheelSpeed = PrivateProfile.ReadInteger(zViewport, "MouseWheelSpeed", MOUSEWHEELSPEED_DEFAULT, MOUSEWHEELSPEED_MINIMUM, MOUSEWHEELSPEED_MAXIMUM);

				// Both buttons share the same fallback and bounds, Unassigned through
				// MouseWheelSpeed.
				m_eMouseXButton1Action = (EMouseXButtonAction)PrivateProfile.ReadInteger(zViewport, "MouseXButton1Action", (int)EMouseXButtonAction.Unassigned, (int)EMouseXButtonAction.Unassigned, (int)EMouseXButtonAction.MouseWheelSpeed);
				m_eMouseXButton2Action = (EMouseXButtonAction)PrivateProfile.ReadInteger(zViewport, "MouseXButton2Action", (int)EMouseXButtonAction.Unassigned, (int)EMouseXButtonAction.Unassigned, (int)EMouseXButtonAction.MouseWheelSpeed);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Viewport_EntriesLoad_EventLog);
				}
			catch (System.Exception eException)
				{
				// If a later read throws, fields read before it, such as the font name, keep their
				// new values.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, eException.Message));
				}
			}

		public static void Save()
			{
			try
				{
				string zViewport = Properties.Resources.zSettings_Viewport_SectionName;

				// Values set through the properties are written as held, with no range check;
				// bounds are passed only on the next Load.
				PrivateProfile.WriteString(zViewport, "FontName", m_zFontName);
				PrivateProfile.WriteInteger(zViewport, "FontSize", m_iFontSize);

				PrivateProfile.WriteBoolean(zViewport, "HudSmoothing", m_nHudSmoothing);

				PrivateProfile.WriteInteger(zViewport, "MouseSpeed", m_iMouseSpeed);
				PrivateProfile.WriteInteger(zViewport, "MouseWheelSpeed", m_iMouseWheelSpeed);

				PrivateProfile.WriteInteger(zViewport, "MouseXButton1Action", (int)m_eMouseXButton1Action);
				PrivateProfile.WriteInteger(zViewport, "MouseXButton2Action", (int)m_eMouseXButton2Action);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Viewport_EntriesSave_EventLog);
				}
			catch (System.Exception eException)
				{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, eException.Message));
				}
			}
		#endregion
		}
	}
