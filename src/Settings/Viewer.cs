/*
 * Groups four viewer option objects, for grid, selection, snap and water, as single instances
 * created when the class is first used and exposed through getter-only properties, so every caller
 * reads and changes the same objects. Defaults delegates to each object's own Defaults. Load and
 * Save cover only grid spacing and visibility, snap selection and water visibility, across three
 * profile sections. The selection object is neither read nor written here.
 */
using QUAMERA.HMES.EventLog;
using System.Reflection;

namespace QUAMERA.HMES.Settings
	{
	internal static class Viewer
		{
		#region Fields
		/// <summary>
		/// Created once with the class; no setter exists, so only code in this class could replace
		/// it.
		/// </summary>
		private static ViewerGrid m_cViewerGrid = new ViewerGrid();

		private static ViewerSelection m_cViewerSelection = new ViewerSelection();

		private static ViewerSnap m_cViewerSnap = new ViewerSnap();

		private static ViewerWater m_cViewerWater = new ViewerWater();
		#endregion

		#region Properties
		/// <summary>
		/// Callers change grid settings through the returned object, not by replacing it.
		/// </summary>
		public static ViewerGrid ViewerGrid
			{
			get {return m_cViewerGrid;}
			}

		public static ViewerSelection ViewerSelection
			{
			get {return m_cViewerSelection;}
			}

		public static ViewerSnap ViewerSnap
			{
			get {return m_cViewerSnap;}
			}

		public static ViewerWater ViewerWater
			{
			get {return m_cViewerWater;}
			}
		#endregion

		#region Methods
		public static void Defaults()
			{
			// Each object resets its own fields; selection settings are restored only through this
			// call.
			m_cViewerGrid.Defaults();
			m_cViewerSelection.Defaults();
			m_cViewerSnap.Defaults();
			m_cViewerWater.Defaults();

			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Viewer_EntriesDefault_EventLog);
			}

		public static void Load()
			{
			try
				{
				string zViewerGrid = Properties.Resources.zSettings_ViewerGrid_SectionName;
				string zViewerSnap = Properties.Resources.zSettings_ViewerSnap_SectionName;
				string zViewerWater = Properties.Resources.zSettings_ViewerWater_SectionName;

				// Fallback 16, with 1 and 1024 passed as the bounds for spacing.
				m_cViewerGrid.Spacing = PrivateProfile.ReadInteger(zViewerGrid, "Spacing", 16, 1, 1024);
				// Grid and water both use the key "Visible"; they are kept apart only by their
				// different section names.
				m_cViewerGrid.Visible = PrivateProfile.ReadBoolean(zViewerGrid, "Visible", false);

				m_cViewerSnap.SelectionSnap = PrivateProfile.ReadBoolean(zViewerSnap, "SelectionSnap", false);

				m_cViewerWater.Visible = PrivateProfile.ReadBoolean(zViewerWater, "Visible", false);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Viewer_EntriesLoad_EventLog);
				}
			catch (System.Exception eException)
				{
				// Properties assigned before a throwing read keep their new values.
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, eException.Message));
				}
			}

		public static void Save()
			{
			try
				{
				string zViewerGrid = Properties.Resources.zSettings_ViewerGrid_SectionName;
				string zViewerSnap = Properties.Resources.zSettings_ViewerSnap_SectionName;
				string zViewerWater = Properties.Resources.zSettings_ViewerWater_SectionName;

				// Spacing is written without a range check; the bounds apply only through the next
				// Load.
				PrivateProfile.WriteInteger(zViewerGrid, "Spacing", m_cViewerGrid.Spacing);
				PrivateProfile.WriteBoolean(zViewerGrid, "Visible", m_cViewerGrid.Visible);

				PrivateProfile.WriteBoolean(zViewerSnap, "SelectionSnap", m_cViewerSnap.SelectionSnap);

				PrivateProfile.WriteBoolean(zViewerWater, "Visible", m_cViewerWater.Visible);

				DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Properties.Resources.zSettings_Viewer_EntriesSave_EventLog);
				}
			catch (System.Exception eException)
				{
				DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, eException.Message));
				}
			}
		#endregion
		}
	}
