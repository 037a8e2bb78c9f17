/*
 * Holds the size range and a set of on/off options as static fields, with public properties that
 * read and write them without checks. Defaults fills the fields from the constants, Load reads
 * them from one settings section, and Save orders the range and writes everything back. Until
 * Defaults or Load runs, the fields keep their language defaults of 0 and false. Errors during
 * Load or Save are logged as warnings and not thrown.
 */
using System;
using System.Reflection;

using QUAMERA.HMES.EventLog;
using QUAMERA.HMES.Properties;

namespace QUAMERA.HMES.Settings
{
 internal static class Dimensions
 {
  #region Constants

  /// <summary>
  /// Load uses these two values both as the read defaults and as the replacement when a stored size
  /// is not in the PowerOfTwo list.
  /// </summary>
  private static int RANGESTART_DEFAULT = 256;
  private static int RANGEEND_DEFAULT = 16384;

  private const bool POWEROFTWO_DEFAULT = true;
  private const bool POWEROFTWO_INTERMEDIATE_DEFAULT = false;
  private const bool POWEROFTWOPLUS1_DEFAULT = false;
  private const bool POWEROFTWOPLUS1_INTERMEDIATE_DEFAULT = false;
  private const bool CRYENGINE_DEFAULT = false;
  private const bool UNREALENGINE_DEFAULT = false;
  private const bool UNITYENGINE_DEFAULT = false;

  #endregion

  #region Variables

  private static int m_iRangeStart;
  private static int m_iRangeEnd;

  private static bool m_nPowerOfTwo;
  private static bool m_nPowerOfTwoIntermediate;
  private static bool m_nPowerOfTwoPlus1;
  private static bool m_nPowerOfTwoPlus1Intermediate;
  private static bool m_nCryEngine;
  private static bool m_nUnrealEngine;
  private static bool m_nUnityEngine;

  #endregion

  #region Properties

  /// <summary>
  /// The setter accepts any value; Save orders the range, and only Load checks it against the
  /// PowerOfTwo list.
  /// </summary>
  public static int RangeStart { get { return m_iRangeStart; } set { m_iRangeStart = value; } }

  public static int RangeEnd { get { return m_iRangeEnd; } set { m_iRangeEnd = value; } }

  public static bool PowerOfTwo { get { return m_nPowerOfTwo; } set { m_nPowerOfTwo = value; } }

  public static bool PowerOfTwoIntermediate { get { return m_nPowerOfTwoIntermediate; } set { m_nPowerOfTwoIntermediate = value; } }

  public static bool PowerOfTwoPlus1 { get { return m_nPowerOfTwoPlus1; } set { m_nPowerOfTwoPlus1 = value; } }

  public static bool PowerOfTwoPlus1Intermediate { get { return m_nPowerOfTwoPlus1Intermediate; } set { m_nPowerOfTwoPlus1Intermediate = value; } }

  public static bool CryEngine { get { return m_nCryEngine; } set { m_nCryEngine = value; } }

  /// <summary>
  /// The property name differs from the rest, but it wraps the field that Load and Save store under
  /// the "UnrealEngine" key.
  /// </summary>
  public static bool ShowUnrealEngine { get { return m_nUnrealEngine; } set { m_nUnrealEngine = value; } }

  public static bool UnityEngine { get { return m_nUnityEngine; } set { m_nUnityEngine = value; } }

  #endregion

  #region Methods

  /// <summary>
  /// Changes the fields in memory only; nothing is written until Save.
  /// </summary>
  public static void Defaults()
  {
   m_iRangeStart = RANGESTART_DEFAULT;
   m_iRangeEnd = RANGEEND_DEFAULT;
   m_nPowerOfTwo = POWEROFTWO_DEFAULT;
   m_nPowerOfTwoIntermediate = POWEROFTWO_INTERMEDIATE_DEFAULT;
   m_nPowerOfTwoPlus1 = POWEROFTWOPLUS1_DEFAULT;
   m_nPowerOfTwoPlus1Intermediate = POWEROFTWOPLUS1_INTERMEDIATE_DEFAULT;
   m_nCryEngine = CRYENGINE_DEFAULT;
   m_nUnrealEngine = UNREALENGINE_DEFAULT;
   m_nUnityEngine = UNITYENGINE_DEFAULT;

   DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings,
                 MethodBase.GetCurrentMethod(), Resources.zSettings_Dimensions_EntriesDefault_EventLog);
  }

  public static void Load()
  {
   try
   {
    string m_strSectionName = Resources.zSettings_Dimensions_SectionName;

    // Besides the default, each read is given the numbers 2 and 1000000; the membership checks
    // below still apply to whatever comes back.
    m_iRangeStart = PrivateProfile.ReadInteger(m_strSectionName, "RangeStart", RANGESTART_DEFAULT, 2, 1000000);
    m_iRangeEnd = PrivateProfile.ReadInteger(m_strSectionName, "RangeEnd", RANGEEND_DEFAULT, 2, 1000000);

    // Fall back to the default if the value is not a power of two size
    if (!Arrayx.IsItemInArray(QUAMERA.HMES.Dimensions.PowerOfTwo, m_iRangeStart))
    {
     // Each end is checked on its own. For example, a stored start of 300 becomes 256, while a
     // valid end is kept.
     m_iRangeStart = RANGESTART_DEFAULT;
    }

    // Fall back to the default if the value is not a power of two size
    if (!Arrayx.IsItemInArray(QUAMERA.HMES.Dimensions.PowerOfTwo, m_iRangeEnd))
    {
     m_iRangeEnd = RANGEEND_DEFAULT;
    }

    // Make sure range start <= range end
    Numberx.NumericalOrder(ref m_iRangeStart, ref m_iRangeEnd);

    // The seven options are read one by one, each with its own constant as the default.
    m_nPowerOfTwo = PrivateProfile.ReadBoolean(m_strSectionName, "PowerOfTwo", POWEROFTWO_DEFAULT);
    m_nPowerOfTwoIntermediate = PrivateProfile.ReadBoolean(m_strSectionName, "PowerOfTwoIntermediate", POWEROFTWO_INTERMEDIATE_DEFAULT);
    m_nPowerOfTwoPlus1 = PrivateProfile.ReadBoolean(m_strSectionName, "PowerOfTwoPlus1", POWEROFTWOPLUS1_DEFAULT);
    m_nPowerOfTwoPlus1Intermediate = PrivateProfile.ReadBoolean(m_strSectionName, "PowerOfTwoPlus1Intermediate", POWEROFTWOPLUS1_INTERMEDIATE_DEFAULT);
    m_nCryEngine = PrivateProfile.ReadBoolean(m_strSectionName, "CryEngine", CRYENGINE_DEFAULT);
    m_nUnrealEngine = PrivateProfile.ReadBoolean(m_strSectionName, "UnrealEngine", UNREALENGINE_DEFAULT);
    m_nUnityEngine = PrivateProfile.ReadBoolean(m_strSectionName, "UnityEngine", UNITYENGINE_DEFAULT);

    DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings,
                  MethodBase.GetCurrentMethod(), Resources.zSettings_Dimensions_EntriesLoad_EventLog);
   }

   catch (Exception ex)
   {
    // If a read throws, fields assigned before it keep their new values and the rest keep their
    // previous values.
    DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile,
                  MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_LoadError_EventLog, ex.Message));
   }
  }

  public static void Save()
  {
   try
   {
    string m_strSectionName = Resources.zSettings_Dimensions_SectionName;

    // Make sure range start <= range end
    Numberx.NumericalOrder(ref m_iRangeStart, ref m_iRangeEnd);

    // Save does not check against the PowerOfTwo list, so a size set through the property is
    // written as is, and the next Load will reset it if it is not in that list.
    PrivateProfile.WriteInteger(m_strSectionName, "RangeStart", m_iRangeStart);
    PrivateProfile.WriteInteger(m_strSectionName, "RangeEnd", m_iRangeEnd);

    PrivateProfile.WriteBoolean(m_strSectionName, "PowerOfTwo", m_nPowerOfTwo);
    PrivateProfile.WriteBoolean(m_strSectionName, "PowerOfTwoIntermediate", m_nPowerOfTwoIntermediate);
    PrivateProfile.WriteBoolean(m_strSectionName, "PowerOfTwoPlus1", m_nPowerOfTwoPlus1);
    PrivateProfile.WriteBoolean(m_strSectionName, "PowerOfTwoPlus1Intermediate", m_nPowerOfTwoPlus1Intermediate);
    PrivateProfile.WriteBoolean(m_strSectionName, "CryEngine", m_nCryEngine);
    PrivateProfile.WriteBoolean(m_strSectionName, "UnrealEngine", m_nUnrealEngine);
    PrivateProfile.WriteBoolean(m_strSectionName, "UnityEngine", m_nUnityEngine);

    DataLog.Write(DataLog.EEventLevel.Debug, DataLog.EEventID.Information_Settings,
                  MethodBase.GetCurrentMethod(), Resources.zSettings_Dimensions_EntriesSave_EventLog);
   }

   catch (Exception ex)
   {
    // A failed save is only logged, and keys written before the failure stay in the file.
    DataLog.Write(DataLog.EEventLevel.Warning, DataLog.EEventID.Warning_PrivateProfile,
                  MethodBase.GetCurrentMethod(), Stringx.JoinWithSpace(Resources.zSettings_SaveError_EventLog, ex.Message));
   }
  }

  #endregion
 }
}
