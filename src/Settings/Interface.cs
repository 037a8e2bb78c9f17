/*
 * Holds two interface flags, permission for DPI scaling and showing progress in the taskbar, and
 * both default to true. They are moved between static fields and the section named by
 * Resources.zSettings_Interface_SectionName. Defaults and Load use the same constants as values
 * and fallbacks, and Save writes both flags back. Read and write failures end in a warning log
 * entry rather than an exception.
 */
using System;
using System.Reflection;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Settings;

/// ------------------------------------------------------------------------------------------
/// <summary>
///   Application general Interface settings.</summary>
/// ------------------------------------------------------------------------------------------
internal static class Interface
{
	/// <summary>
	/// The stored key leaves out the property's "Do" prefix: DoAllowDpiScale is kept under
	/// "AllowDpiScale". Renaming the property does not affect the file, but renaming the key string
	/// does.
	/// </summary>
	private const bool	DOALLOWDPISCALE_DEFAULT		= true;
	private static bool m_nDoAllowDpiScale;


	public static bool DoAllowDpiScale
	{
		get
		{
			return m_nDoAllowDpiScale;
		}
		set
		{
			m_nDoAllowDpiScale = value;
		}
	}





	/// <summary>
	/// This is kept under the key "ShowProgressInTaskbar", again without the "Do" prefix.
	/// </summary>
	private const bool	DOSHOWPROGRESSINTASKBAR_DEFAULT		= true;
	private static bool m_nDoShowProgressInTaskbar;





	public static bool DoShowProgressInTaskbar
	{
		get
		{
			return m_nDoShowProgressInTaskbar;
		}
		set
		{
			m_nDoShowProgressInTaskbar = value;
		}
	}





	///------------------------------------------------------------------------------------------
	/// <summary>
	///   Set the defaults.</summary>
	///------------------------------------------------------------------------------------------
	public static void Defaults()
	{
		// Because Load passes these same constants as fallbacks, a reset and an absent key give
		// the same state.
		m_nDoAllowDpiScale			= DOALLOWDPISCALE_DEFAULT;
		m_nDoShowProgressInTaskbar	= DOSHOWPROGRESSINTASKBAR_DEFAULT;
		DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Interface_EntriesDefault_EventLog);
	}





	///------------------------------------------------------------------------------------------
	/// <summary>
	///   Load settings from file.</summary>
	///------------------------------------------------------------------------------------------
	public static void Load()
	{
		try
		{
			string section				= Resources.zSettings_Interface_SectionName;
			// For example, if the first read throws, both flags keep their old values. If only the
			// second throws, the DPI flag is updated and the taskbar flag is not.
			m_nDoAllowDpiScale			= PrivateProfile.ReadBoolean(section, "AllowDpiScale", DOALLOWDPISCALE_DEFAULT);
			m_nDoShowProgressInTaskbar	= PrivateProfile.ReadBoolean(section, "ShowProgressInTaskbar", DOSHOWPROGRESSINTASKBAR_DEFAULT);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Interface_EntriesLoad_EventLog);
		}
		catch (Exception Exception)
		{
			// The exception is logged with its message and not rethrown, so callers carry on with
			// whatever values the fields hold.
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_LoadError_EventLog, Exception.Message));
		}
	}





	///------------------------------------------------------------------------------------------
	/// <summary>
	///   Save settings to file.</summary>
	///------------------------------------------------------------------------------------------
	public static void Save()
	{
		try
		{
			string section	= Resources.zSettings_Interface_SectionName;
			// The key strings must match Load's exactly, or the saved flag is ignored on the next
			// Load.
			PrivateProfile.WriteBoolean(section, "AllowDpiScale", m_nDoAllowDpiScale);
			PrivateProfile.WriteBoolean(section, "ShowProgressInTaskbar", m_nDoShowProgressInTaskbar);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Interface_EntriesSave_EventLog);
		}
		catch (Exception Exception)
		{
			// A failed write is only logged; the caller is not told whether either flag reached
			// the file.
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_SaveError_EventLog, Exception.Message));
		}
	}
}
