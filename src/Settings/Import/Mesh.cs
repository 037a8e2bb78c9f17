/*
 * Keeps two mesh import flags, one to flip the Y axis and one to swap the Y and Z axes, as static
 * booleans persisted in one private profile section. Defaults and Load use the same false
 * constants, so a reset and a missing key agree. Save writes the current values, each path logs a
 * debug event, and Load and Save log any exception as a warning.
 */
using QUAMERA.HMES.EventLog;
using System.Reflection;

namespace QUAMERA.HMES.Settings.Import
	{
	internal static class Mesh
		{
		#region Constants
		/// <summary>
		/// Each constant serves both as the reset value and as the fallback passed to ReadBoolean.
		/// </summary>
		private const bool DOFLIPYAXIS_DEFAULT = false;
		private const bool DOSWAPYZAXIS_DEFAULT = false;
		#endregion

		#region Fields
		/// <summary>
		/// Static bools start false, which already matches both defaults before any call.
		/// </summary>
		private static bool m_nDoFlipYAxis;
		private static bool m_nDoSwapYZAxis;
		#endregion

		#region Properties
		public static bool DoFlipYAxis
			{
			get {return m_nDoFlipYAxis;}
			set {m_nDoFlipYAxis = value;}
			}

		public static bool DoSwapYZAxis
			{
			get {return m_nDoSwapYZAxis;}
			set {m_nDoSwapYZAxis = value;}
			}
		#endregion

		#region Methods
		public static void Defaults()
			{
			m_nDoFlipYAxis = DOFLIPYAXIS_DEFAULT;
			m_nDoSwapYZAxis = DOSWAPYZAXIS_DEFAULT;

			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Mesh_EntriesDefault_EventLog);
			}

		public static void Load()
			{
			try
				{
				string zImportMesh = Properties.Resources.zSettings_Import_Mesh_SectionName;

				// The stored key names lack the Do prefix of the properties; renaming a key string
				// leaves existing stored entries unread.
				m_nDoFlipYAxis = PrivateProfile.ReadBoolean(zImportMesh, "FlipYAxis", DOFLIPYAXIS_DEFAULT);
				m_nDoSwapYZAxis = PrivateProfile.ReadBoolean(zImportMesh, "SwapYZAxis", DOSWAPYZAXIS_DEFAULT);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Mesh_EntriesLoad_EventLog);

				}
			catch (System.Exception eException)
				{
				// If the first read throws, both flags keep their previous values.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, eException.Message));
				}
			}

		public static void Save()
			{
			try
				{
				string zImportMesh = Properties.Resources.zSettings_Import_Mesh_SectionName;

				// Written with the same key strings Load reads.
				PrivateProfile.WriteBoolean(zImportMesh, "FlipYAxis", m_nDoFlipYAxis);
				PrivateProfile.WriteBoolean(zImportMesh, "SwapYZAxis", m_nDoSwapYZAxis);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Import_Mesh_EntriesSave_EventLog);
				}
			catch (System.Exception eException)
				{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, eException.Message));
				}
			}
		#endregion
		}
	}
