/*
 * Keeps the remembered position, size and maximized state of three windows in static FormLocation
 * objects and moves them to and from the settings section named by
 * Resources.zSettings_Forms_SectionName. Defaults writes fixed values into all three objects. Load
 * overwrites the Editor and MaskEditor entries from that section, and Save writes the same ten
 * keys back. MeshConverter gets its values only from Defaults. Calling Defaults before Load gives
 * a known value to any entry that Load does not reach.
 */
using System;
using System.Reflection;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Settings;

internal static class Forms
{
	public static FormLocation Editor
	{
		get
		{
			return m_cFormLocationEditor;
		}
	}





	public static FormLocation MaskEditor
	{
		get
		{
			return m_cFormLocationMaskEditor;
		}
	}





	public static FormLocation MeshConverter
	{
		get
		{
			return m_cFormLocationMeshConverter;
		}
	}





	/// <summary>
	/// Gives every window the same 32,32 origin and a 1200 by 720 size that is not maximized. Load
	/// passes these same numbers as its fallbacks, so a reset and a missing key leave the same
	/// state.
	/// </summary>
	public static void Defaults()
	{
		m_cFormLocationEditor.Left = 32;
		m_cFormLocationEditor.Top = 32;
		m_cFormLocationEditor.Width = 1200;
		m_cFormLocationEditor.Height = 720;
		m_cFormLocationEditor.IsMaximized = false;
		m_cFormLocationMaskEditor.Left = 32;
		m_cFormLocationMaskEditor.Top = 32;
		m_cFormLocationMaskEditor.Width = 1200;
		m_cFormLocationMaskEditor.Height = 720;
		m_cFormLocationMaskEditor.IsMaximized = false;
		m_cFormLocationMeshConverter.Left = 32;
		m_cFormLocationMeshConverter.Top = 32;
		m_cFormLocationMeshConverter.Width = 1200;
		m_cFormLocationMeshConverter.Height = 720;
		m_cFormLocationMeshConverter.IsMaximized = false;
		DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Forms_EntriesDefault_EventLog);
	}





	public static void Load()
	{
		try
		{
			string section = Resources.zSettings_Forms_SectionName;
			// Position keys are read with a fallback of 32 and bounds of 0 and 8192. Top is read
			// before Left here, but the reads are independent, so their order has no effect.
			m_cFormLocationEditor.Top = PrivateProfile.ReadInteger(section, "EditorTop", 32, 0, 8192);
			m_cFormLocationEditor.Left = PrivateProfile.ReadInteger(section, "EditorLeft", 32, 0, 8192);
			// Width and height pass their own default as the lower bound, 1200 and 720, so the
			// smallest size passed to PrivateProfile is the default size itself.
			m_cFormLocationEditor.Width = PrivateProfile.ReadInteger(section, "EditorWidth", 1200, 1200, 8192);
			m_cFormLocationEditor.Height = PrivateProfile.ReadInteger(section, "EditorHeight", 720, 720, 8192);
			m_cFormLocationEditor.IsMaximized = PrivateProfile.ReadBoolean(section, "EditorMaximized", false);
			m_cFormLocationMaskEditor.Top = PrivateProfile.ReadInteger(section, "MaskEditorTop", 32, 0, 8192);
			m_cFormLocationMaskEditor.Left = PrivateProfile.ReadInteger(section, "MaskEditorLeft", 32, 0, 8192);
			m_cFormLocationMaskEditor.Width = PrivateProfile.ReadInteger(section, "MaskEditorWidth", 1200, 1200, 8192);
			m_cFormLocationMaskEditor.Height = PrivateProfile.ReadInteger(section, "MaskEditorHeight", 720, 720, 8192);
			m_cFormLocationMaskEditor.IsMaximized = PrivateProfile.ReadBoolean(section, "MaskEditorMaximized", false);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Forms_EntriesLoad_EventLog);
		}
		catch (Exception Exception)
		{
			// Any failure is logged as a warning and not rethrown. Members assigned before the
			// failing read keep their new values, and the rest keep what they held before. That is
			// why Defaults beforehand matters.
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_LoadError_EventLog, Exception.Message));
		}
	}





	public static void Save()
	{
		try
		{
			string section = Resources.zSettings_Forms_SectionName;
			// The key names must match those in Load exactly. Renaming one on only one side loses
			// that value on the next Load.
			PrivateProfile.WriteInteger(section, "EditorTop", m_cFormLocationEditor.Top);
			PrivateProfile.WriteInteger(section, "EditorLeft", m_cFormLocationEditor.Left);
			PrivateProfile.WriteInteger(section, "EditorWidth", m_cFormLocationEditor.Width);
			PrivateProfile.WriteInteger(section, "EditorHeight", m_cFormLocationEditor.Height);
			PrivateProfile.WriteBoolean(section, "EditorMaximized", m_cFormLocationEditor.IsMaximized);
			PrivateProfile.WriteInteger(section, "MaskEditorTop", m_cFormLocationMaskEditor.Top);
			PrivateProfile.WriteInteger(section, "MaskEditorLeft", m_cFormLocationMaskEditor.Left);
			PrivateProfile.WriteInteger(section, "MaskEditorWidth", m_cFormLocationMaskEditor.Width);
			PrivateProfile.WriteInteger(section, "MaskEditorHeight", m_cFormLocationMaskEditor.Height);
			PrivateProfile.WriteBoolean(section, "MaskEditorMaximized", m_cFormLocationMaskEditor.IsMaximized);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Forms_EntriesSave_EventLog);
		}
		catch (Exception Exception)
		{
			// A failed write is only logged, so the caller cannot tell that nothing, or only part,
			// was saved.
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_SaveError_EventLog, Exception.Message));
		}
	}





	/// <summary>
	/// These are created once when the type is initialized. Defaults, Load and Save only change or
	/// read their members and never replace the objects.
	/// </summary>
	private static FormLocation m_cFormLocationEditor = new FormLocation();
	private static FormLocation m_cFormLocationMaskEditor = new FormLocation();
	private static FormLocation m_cFormLocationMeshConverter = new FormLocation();
}
