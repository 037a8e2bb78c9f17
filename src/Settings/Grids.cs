/*
 * Holds the grid options: a default scale mode, an origin-colouring flag, and a HomeGrid object
 * whose line interval, density, size, spacing and visibility are stored. Load and Save use two
 * sections. Resources.zSettings_Grids_SectionName holds the scale and the origin flag, and
 * Resources.zSettings_SceneGrids_SectionName holds the HomeGrid values. Defaults resets the two
 * flags and leaves the HomeGrid values to its own Default method. Failures in Load and Save are
 * logged as warnings and not rethrown.
 */
using System;
using System.Reflection;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Settings;

/// ---------------------------------------------------------------------------------------
/// <summary>
///   Grid settings.</summary>
/// ---------------------------------------------------------------------------------------
internal static class Grids
{
	/// <summary>
	/// These numeric values are what Save writes and what Load casts back. Renumbering or
	/// reordering the members changes the meaning of settings already stored.
	/// </summary>
	public enum EGridDefaultScale
	{
		PowerOfTwo	= 0,
		Meters		= 1
	}

	/// <summary>
	/// The minimum and maximum are the first and last members and are passed as integer bounds when
	/// DefaultScale is read. A new last member would also need MAXIMUM moved to it.
	/// </summary>
	public const EGridDefaultScale	GRIDDEFAULTSCALE_MINIMUM = EGridDefaultScale.PowerOfTwo;
	public const EGridDefaultScale	GRIDDEFAULTSCALE_MAXIMUM = EGridDefaultScale.Meters;

	/// <summary>
	/// The labels are listed in the same order as the enum members, PowerOfTwo first and Meters
	/// second. GRIDDEFAULTSCALE_COUNT, 2, equals this length and the number of members.
	/// </summary>
	public static string[]			GridDefaultScaleList	= new string[] { Resources.z_PowerOfTwo, Resources.z_Meters_ }; 
	public const EGridDefaultScale	GRIDDEFAULTSCALE_DEFAULT	= EGridDefaultScale.PowerOfTwo;
	public const int				GRIDDEFAULTSCALE_COUNT		= 2;

	private static EGridDefaultScale m_eGridDefaultScale;





	///---------------------------------------------------///
	///					Grid Scale						///
	///---------------------------------------------------///
	public static EGridDefaultScale DefaultScale
	{
		get
		{
			return m_eGridDefaultScale;
		}
		set
		{
			m_eGridDefaultScale = value;
		}
	}





	///---------------------------------------------------///
	///					Color of origin					///
	///---------------------------------------------------///
	private const bool	COLORORIGIN_DEFAULT = true;
	private static bool m_nColorOrigin;





	public static bool ColorOrigin
	{
		get
		{
			return m_nColorOrigin;
		}
		set
		{
			m_nColorOrigin = value;
		}
	}





	/// <summary>
	/// This is created once and never replaced. Defaults and Load change its members in place.
	/// </summary>
	private static HomeGrid m_cHomeGrid = new HomeGrid();
	public static HomeGrid HomeGrid
	{
		get
		{
			return m_cHomeGrid;
		}
	}





	public static void Defaults()
	{
		m_eGridDefaultScale = GRIDDEFAULTSCALE_DEFAULT;
		m_nColorOrigin		= COLORORIGIN_DEFAULT;
		// HomeGrid.Default supplies its own reset values. Load's fallbacks for the same members
		// are written inline below, separately from these.
		m_cHomeGrid.Default();
		DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Grids_EntriesDefault_EventLog);
	}





	public static void Load()
	{
		try
		{
			string section	= Resources.zSettings_Grids_SectionName;
			string section2	= Resources.zSettings_SceneGrids_SectionName;
			// The stored int is read with the enum's first and last values, 0 and 1, as bounds,
			// and the result is cast back to EGridDefaultScale.
			m_eGridDefaultScale							= (EGridDefaultScale)PrivateProfile.ReadInteger(section, "DefaultScale", (int)GRIDDEFAULTSCALE_DEFAULT, (int)GRIDDEFAULTSCALE_MINIMUM, (int)GRIDDEFAULTSCALE_MAXIMUM);
			m_nColorOrigin								= PrivateProfile.ReadBoolean(section, "ColorOrigin", COLORORIGIN_DEFAULT);
			// The HomeGrid values come from the second section, with inline fallbacks: interval 8,
			// single density, size 32, spacing 1024 and visible.
			m_cHomeGrid.MajorLinesInterval				= PrivateProfile.ReadInteger(section2, "MajorLinesInterval", 8, 1, 512);
			m_cHomeGrid.IsMultiDensity					= PrivateProfile.ReadBoolean(section2, "MultiDensity", false);
			m_cHomeGrid.Size							= PrivateProfile.ReadInteger(section2, "Size", 32, 1, 512);
			m_cHomeGrid.Spacing							= PrivateProfile.ReadInteger(section2, "Spacing", 1024, 1, 131072);
			// ValidateSize runs after Size and Spacing are both assigned. Moving either read below
			// this call would make ValidateSize see that member's old value.
			m_cHomeGrid.ValidateSize();
			m_cHomeGrid.IsVisible						= PrivateProfile.ReadBoolean(section2, "Visible", true);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Grids_EntriesLoad_EventLog);
		}
		catch (Exception Exception)
		{
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_LoadError_EventLog, Exception.Message));
		}
	}





	public static void Save()
	{
		try
		{
			string section	= Resources.zSettings_Grids_SectionName;
			string section2	= Resources.zSettings_SceneGrids_SectionName;
			// The enum is written as its integer value, matching the cast in Load.
			PrivateProfile.WriteInteger(section, "DefaultScale", (int)m_eGridDefaultScale);
			PrivateProfile.WriteBoolean(section, "ColorOrigin", m_nColorOrigin);
			PrivateProfile.WriteInteger(section2, "MajorLinesInterval", m_cHomeGrid.MajorLinesInterval);
			PrivateProfile.WriteBoolean(section2, "MultiDensity", m_cHomeGrid.IsMultiDensity);
			PrivateProfile.WriteInteger(section2, "Size", m_cHomeGrid.Size);
			PrivateProfile.WriteInteger(section2, "Spacing", m_cHomeGrid.Spacing);
			PrivateProfile.WriteBoolean(section2, "Visible", m_cHomeGrid.IsVisible);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Grids_EntriesSave_EventLog);
		}
		catch (Exception Exception)
		{
			// A failed write is only logged; keys written before the failure stay in the file.
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_SaveError_EventLog, Exception.Message));
		}
	}
}
