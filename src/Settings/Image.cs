/*
 * Holds image options as static fields: the JPG and JXR quality levels and a TIF compression flag.
 * Defaults resets them, and Load and Save move them to and from the section named by
 * Resources.zSettings_Image_SectionName. The properties pass values through unchecked; the 0 to
 * 100 quality bounds are used only as bounds passed when Load reads the keys. Load and Save log
 * failures as warnings and do not rethrow.
 */
using System;
using System.Reflection;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.EventLog;

namespace QUAMERA.HMES.Settings;

internal static class Image
{
	/// <summary>
	/// Both qualities share the range 0 to 100, and their default, 100, is the top of that range.
	/// </summary>
	public const int JPGQUALITY_MINIMUM = 0;
	public const int JPGQUALITY_MAXIMUM = 100;
	public const int JPGQUALITY_DEFAULT = 100;

	public const int JXRQUALITY_MINIMUM = 0;
	public const int JXRQUALITY_MAXIMUM = 100;
	public const int JXRQUALITY_DEFAULT = 100;

	/// <summary>
	/// The two labels are uncompressed first and LZW second. TIFCompression itself is a bool and
	/// not an index into this list.
	/// </summary>
	public static string[] TIFCompressionTypeList = new string[]	{ Resources.zSettingsImage_TIFCompressionType_Uncompressed, Resources.zSettingsImage_TIFCompressionType_LZWCompressed };
	public const bool TIFCOMPRESSION_DEFAULT = true;

	private static int		m_iJPGQuality;
	private static int		m_iJXRQuality;
	private static bool		m_nTIFCompression;





	public static int JPGQuality
	{
		get
		{
			return m_iJPGQuality;
		}
		// The setter stores any int, including values outside 0 to 100, and Save writes it as
		// given.
		set
		{
			m_iJPGQuality = value;
		}
	}





	public static int JXRQuality
	{
		get
		{
			return m_iJXRQuality;
		}
		set
		{
			m_iJXRQuality = value;
		}
	}





	public static bool TIFCompression
	{
		get
		{
			return m_nTIFCompression;
		}
		set
		{
			m_nTIFCompression = value;
		}
	}





	public static void Defaults()
	{
		m_iJPGQuality		= JPGQUALITY_DEFAULT;
		m_iJXRQuality		= JXRQUALITY_DEFAULT;
		m_nTIFCompression	= TIFCOMPRESSION_DEFAULT;
		DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Image_EntriesDefault_EventLog);
	}





	public static void Load()
	{
		try
		{
			string section		= Resources.zSettings_Image_SectionName;
			// Reads run in order, so a failure partway leaves earlier fields loaded and later ones
			// unchanged.
			m_iJPGQuality		= PrivateProfile.ReadInteger(section, "JPGQuality", JPGQUALITY_DEFAULT, JPGQUALITY_MINIMUM, JPGQUALITY_MAXIMUM);
			m_iJXRQuality		= PrivateProfile.ReadInteger(section, "JXRQuality", JXRQUALITY_DEFAULT, JXRQUALITY_MINIMUM, JXRQUALITY_MAXIMUM);
			m_nTIFCompression	= PrivateProfile.ReadBoolean(section, "TIFCompression", TIFCOMPRESSION_DEFAULT);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Image_EntriesLoad_EventLog);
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
			string section	= Resources.zSettings_Image_SectionName;
			// These key names must stay identical to the ones Load reads.
			PrivateProfile.WriteInteger(section, "JPGQuality", m_iJPGQuality);
			PrivateProfile.WriteInteger(section, "JXRQuality", m_iJXRQuality);
			PrivateProfile.WriteBoolean(section, "TIFCompression", m_nTIFCompression);
			DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod(), Resources.zSettings_Image_EntriesSave_EventLog);
		}
		catch (Exception Exception)
		{
			DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_SaveError_EventLog, Exception.Message));
		}
	}
}
