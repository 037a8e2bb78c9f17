/*
 * Holds the general options as static fields: automatic backup on/off, interval, file count and
 * folder, backup and recycle-bin behaviour on save, increment on save, the welcome screen and the
 * update check. Defaults resets them, Load reads them from the section named by
 * Resources.zSettings_General_SectionName, and Save writes them back. The properties pass values
 * through with no checks. The public MINIMUM and MAXIMUM constants are used only as bounds passed
 * when Load reads the two integers. Defaults should run before Load, because Load's fallback for
 * AutoBackupFolder is the field's current value rather than a constant.
 */
using System;
using System.Reflection;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Settings;

internal static class General
{
	/// <summary>
	/// The interval is bounded by 1 and 60 and the file count by 1 and 10. Their defaults, 10 and
	/// 4, lie inside these bounds. The constants are public, so other code can read the same
	/// limits.
	/// </summary>
	public const int AUTOBACKUPINTERVAL_MINIMUM		= 1;
	public const int AUTOBACKUPINTERVAL_MAXIMUM		= 60;
	public const int AUTOBACKUPFILECOUNT_MINIMUM	= 1;
	public const int AUTOBACKUPFILECOUNT_MAXIMUM	= 10;

	private const bool		AUTOBACKUPENABLE_DEFAULT	= false;
	private const int		AUTOBACKUPINTERVAL_DEFAULT	= 10;
	private const int		AUTOBACKUPFILECOUNT_DEFAULT = 4;
	private static bool		m_nAutoBackupEnable;
	private static int		m_iAutoBackupInterval;
	private static int		m_iAutoBackupFileCount;
	/// <summary>
	/// This is null until Defaults or Load assigns it.
	/// </summary>
	private static string	m_zAutoBackupFolder;




	public static bool AutoBackupEnable
	{
		get
		{
			return m_nAutoBackupEnable;
		}
		set
		{
			m_nAutoBackupEnable = value;
		}
	}





	public static int AutoBackupInterval
	{
		get
		{
			return m_iAutoBackupInterval;
		}

		// The setter accepts any int. The 1 to 60 bounds come into play only when Load reads the
		// key, so a value set here is written by Save unchanged.
		set
		{
			m_iAutoBackupInterval = value;
		}
	}





	public static int AutoBackupFileCount
	{
		get
		{
			return m_iAutoBackupFileCount;
		}
		// Like the interval, the setter stores any int, and the 1 to 10 bounds are passed only on
		// Load.
		set
		{
			m_iAutoBackupFileCount = value;
		}
	}





	public static string AutoBackupFolder
	{
		get
		{
			return m_zAutoBackupFolder;
		}
		set
		{
			m_zAutoBackupFolder = value;
		}
	}





	/// <summary>
	/// Backup on save and recycle-bin use default to true, while increment on save defaults to
	/// false. Load passes these same constants as fallbacks.
	/// </summary>
	private const bool	CREATEBACKUPONSAVE_DEFAULT			= true;
	private const bool	USERECYCLEBINONOVERWRITE_DEFAULT	= true;
	private const bool	INCREMENTONSAVE_DEFAULT				= false;
	private static bool	m_nCreateBackupOnSave;
	private static bool	m_nUseRecycleBinOnOverwrite;
	private static bool	m_nIncrementOnSave;





	public static bool CreateBackupOnSave
	{
		get
		{
			return m_nCreateBackupOnSave;
		}
		set
		{
			m_nCreateBackupOnSave = value;
		}
	}





	public static bool UseRecycleBinOnOverwrite
	{
		get
		{
			return m_nUseRecycleBinOnOverwrite;
		}
		set
		{
			m_nUseRecycleBinOnOverwrite = value;
		}
	}





	public static bool IncrementOnSave
	{
		get
		{
			return m_nIncrementOnSave;
		}
		set
		{
			m_nIncrementOnSave = value;
		}
	}





	private const bool	SHOWWELCOMEONSTARTUP_DEFAULT	= true;
	private static bool	m_nShowWelcomeOnStartup;





	public static bool ShowWelcomeOnStartup
	{
		get
		{
			return m_nShowWelcomeOnStartup;
		}
		set
		{
			m_nShowWelcomeOnStartup = value;
		}
	}





	private const bool	AUTOUPDATECHECK_DEFAULT = true;
	private static bool m_nAutoUpdateCheck;





	public static bool AutoUpdateCheck
	{
		get
		{
			return m_nAutoUpdateCheck;
		}
		set
		{
			m_nAutoUpdateCheck = value;
		}
	}





	/// <summary>
	/// The backup folder default is not a constant. Folders.DocumentsFolder computes it each time
	/// Defaults runs.
	/// </summary>
	public static void Defaults()
	{
		m_nAutoBackupEnable			= AUTOBACKUPENABLE_DEFAULT;
		m_iAutoBackupInterval		= AUTOBACKUPINTERVAL_DEFAULT;
		m_iAutoBackupFileCount		= AUTOBACKUPFILECOUNT_DEFAULT;
		m_zAutoBackupFolder			= Folders.DocumentsFolder();
		m_nCreateBackupOnSave		= CREATEBACKUPONSAVE_DEFAULT;
		m_nUseRecycleBinOnOverwrite = USERECYCLEBINONOVERWRITE_DEFAULT;
		m_nIncrementOnSave			= INCREMENTONSAVE_DEFAULT;
		m_nShowWelcomeOnStartup		= SHOWWELCOMEONSTARTUP_DEFAULT;
		m_nAutoUpdateCheck			= AUTOUPDATECHECK_DEFAULT;
		DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_General_EntriesDefault_EventLog);
	}





	public static void Load()
	{
		try
		{
			string section				= Resources.zSettings_General_SectionName;
			// Fields are assigned in order, so if a read throws, the fields before it hold loaded
			// values and the rest keep their previous ones.
			m_nAutoBackupEnable			= PrivateProfile.ReadBoolean(section, "AutoBackupEnable", AUTOBACKUPENABLE_DEFAULT);
			m_iAutoBackupInterval		= PrivateProfile.ReadInteger(section, "AutoBackupInterval", AUTOBACKUPINTERVAL_DEFAULT, AUTOBACKUPINTERVAL_MINIMUM, AUTOBACKUPINTERVAL_MAXIMUM);
			m_iAutoBackupFileCount		= PrivateProfile.ReadInteger(section, "AutoBackupFileCount", AUTOBACKUPFILECOUNT_DEFAULT, AUTOBACKUPFILECOUNT_MINIMUM, AUTOBACKUPFILECOUNT_MAXIMUM);
			// The fallback is whatever the field already holds. After Defaults that is the
			// documents folder; without a prior Defaults it is null.
			m_zAutoBackupFolder			= PrivateProfile.ReadString(section, "AutoBackupFolder", m_zAutoBackupFolder);
			m_nCreateBackupOnSave		= PrivateProfile.ReadBoolean(section, "CreateBackupOnSave", CREATEBACKUPONSAVE_DEFAULT);
			m_nUseRecycleBinOnOverwrite = PrivateProfile.ReadBoolean(section, "UseRecycleBinOnOverwrite", USERECYCLEBINONOVERWRITE_DEFAULT);
			m_nIncrementOnSave			= PrivateProfile.ReadBoolean(section, "IncrementOnSave", INCREMENTONSAVE_DEFAULT);
			m_nShowWelcomeOnStartup		= PrivateProfile.ReadBoolean(section, "ShowWelcomeOnStartup", SHOWWELCOMEONSTARTUP_DEFAULT);
			m_nAutoUpdateCheck			= PrivateProfile.ReadBoolean(section, "AutoUpdateCheck", AUTOUPDATECHECK_DEFAULT);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_General_EntriesLoad_EventLog);
		}
		catch (Exception Exception)
		{
			// The failure is logged as a warning and not rethrown, so startup goes on with the mix
			// of loaded and prior values.
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_LoadError_EventLog, Exception.Message));
		}
	}





	public static void Save()
	{
		try
		{
			string section	= Resources.zSettings_General_SectionName;
			// The keys and their order mirror Load one for one. A key added to only one of the two
			// methods is never restored or never stored.
			PrivateProfile.WriteBoolean(section, "AutoBackupEnable", m_nAutoBackupEnable);
			PrivateProfile.WriteInteger(section, "AutoBackupInterval", m_iAutoBackupInterval);
			PrivateProfile.WriteInteger(section, "AutoBackupFileCount", m_iAutoBackupFileCount);
			PrivateProfile.WriteString(section, "AutoBackupFolder", m_zAutoBackupFolder);
			PrivateProfile.WriteBoolean(section, "CreateBackupOnSave", m_nCreateBackupOnSave);
			PrivateProfile.WriteBoolean(section, "UseRecycleBinOnOverwrite", m_nUseRecycleBinOnOverwrite);
			PrivateProfile.WriteBoolean(section, "IncrementOnSave", m_nIncrementOnSave);
			PrivateProfile.WriteBoolean(section, "ShowWelcomeOnStartup", m_nShowWelcomeOnStartup);
			PrivateProfile.WriteBoolean(section, "AutoUpdateCheck", m_nAutoUpdateCheck);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_General_EntriesSave_EventLog);
		}
		catch (Exception Exception)
		{
			// A failed write is only logged; the caller is not told that the section may be partly
			// written.
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_SaveError_EventLog, Exception.Message));
		}
	}
}
