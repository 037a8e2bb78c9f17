/*
 * Holds the heightmap export choices (byte order, data type, orientation, and whether a header
 * file is written) in static fields and moves them between memory and one section of a private
 * profile. Defaults sets built-in values in memory only, Load overwrites them from the profile,
 * and Save writes them back. None of these calls another, so a reset is kept only if Save is
 * called after Defaults. Load and Save log any exception as a warning instead of throwing it.
 */
using System.Reflection;

namespace QUAMERA.HMES.Settings.Export;

/// <summary>Settings for exporting heightmaps.</summary>
internal static class Heightmap
{
    /// <summary>
    /// Both Defaults and Load use this constant as the fallback, so they agree on the header-file
    /// setting when nothing is stored.
    /// </summary>
    private const bool DOWRITEHEADERFILE_DEFAULT = true;

    private static FileLayout.EByteOrder m_eByteOrder;
    private static FileLayout.EDataType m_eDataType;
    private static FileLayout.EOrientation m_eOrientation;
    /// <summary>
    /// This field backs DoWriteHeaderFile but is stored under the key WriteHeaderFile, not under
    /// the property name.
    /// </summary>
    private static bool m_nDoWriteHeaderFile;

    //*************************************************************************

    public static FileLayout.EByteOrder ByteOrder {
        get => m_eByteOrder;
        set => m_eByteOrder = value;
    }

    public static FileLayout.EDataType DataType {
        get => m_eDataType;
        set => m_eDataType = value;
    }

    public static FileLayout.EOrientation Orientation {
        get => m_eOrientation;
        set => m_eOrientation = value;
    }

    public static bool DoWriteHeaderFile {
        get => m_nDoWriteHeaderFile;
        set => m_nDoWriteHeaderFile = value;
    }

    //*************************************************************************

    public static void Defaults()
    {
        m_eByteOrder = FileLayout.EByteOrder.Intel;
        m_eDataType = FileLayout.EDataType.UShort;
        m_eOrientation = FileLayout.EOrientation.LeftRightTopBottom;

        m_nDoWriteHeaderFile = DOWRITEHEADERFILE_DEFAULT;

        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod()!, Properties.Resources.zSettings_Export_Heightmap_EntriesDefault_EventLog);
    }

    public static void Load()
    {
        // Fields are assigned one by one, so if a read throws, the fields before it already hold
        // profile values and the rest keep whatever they held before Load.
        try {
            string szSection = Properties.Resources.zSettings_Export_Heightmap_SectionName;

            // Enums are stored as their integer values, bounded by the first and last accepted
            // members (Intel and Motorola here), so renumbering or reordering these enums changes
            // what existing stored integers mean.
            m_eByteOrder = (FileLayout.EByteOrder)PrivateProfile.ReadInteger(szSection, "ByteOrder", (int)FileLayout.EByteOrder.Intel, (int)FileLayout.EByteOrder.Intel, (int)FileLayout.EByteOrder.Motorola);
            m_eDataType = (FileLayout.EDataType)PrivateProfile.ReadInteger(szSection, "DataType", (int)FileLayout.EDataType.UShort, (int)FileLayout.EDataType.SByte, (int)FileLayout.EDataType.Double);
            m_eOrientation = (FileLayout.EOrientation)PrivateProfile.ReadInteger(szSection, "Orientation", (int)FileLayout.EOrientation.LeftRightTopBottom, (int)FileLayout.EOrientation.LeftRightTopBottom, (int)FileLayout.EOrientation.RightLeftBottomTop);
            m_nDoWriteHeaderFile = PrivateProfile.ReadBoolean(szSection, "WriteHeaderFile", DOWRITEHEADERFILE_DEFAULT);

            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod()!, Properties.Resources.zSettings_Export_Heightmap_EntriesLoad_EventLog);

        } catch (Exception e) {
            // The exception does not reach the caller, whose only signal is this warning with the
            // exception message appended to the resource text.
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning, EventLog.DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod()!, Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, e.Message));
        }
    }

    public static void Save()
    {
        try {
            string szSection = Properties.Resources.zSettings_Export_Heightmap_SectionName;

            // These key strings must match the ones in Load exactly, or a saved value is never
            // read back.
            PrivateProfile.WriteInteger(szSection, "ByteOrder", (int)ByteOrder);
            PrivateProfile.WriteInteger(szSection, "DataType", (int)DataType);
            PrivateProfile.WriteInteger(szSection, "Orientation", (int)Orientation);
            PrivateProfile.WriteBoolean(szSection, "WriteHeaderFile", DoWriteHeaderFile);

            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod()!, Properties.Resources.zSettings_Export_Heightmap_EntriesSave_EventLog);

        } catch (Exception e) {
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning, EventLog.DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod()!, Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, e.Message));
        }
    }
}
