/*
 * Holds the mesh export choices in static fields: vertex spacing, XY centering and origin offsets,
 * Z offset mode and scale, vertex accuracy, axis and winding options, optional output data, and
 * material and texture output. Defaults sets built-in values in memory only, Load overwrites them
 * from the mesh section of a private profile, and Save writes them back, so a reset persists only
 * if Save follows. Numeric settings are read with the public bound constants, and each boolean
 * uses a private default shared by Defaults and Load. Load and Save log exceptions as warnings
 * instead of throwing.
 */
using System.Reflection;

namespace QUAMERA.HMES.Settings.Export;

/// <summary>Settings for exporting triangle meshes.</summary>
internal static class Mesh
{
    /// <summary>
    /// These are the minimum, maximum and default that Load passes when reading VertexSpacing; the
    /// default sits at the lower bound.
    /// </summary>
    public const int VERTEXSPACING_MINIMUM = 1;
    public const int VERTEXSPACING_MAXIMUM = 65536;
    public const int VERTEXSPACING_DEFAULT = 1;

    /// <summary>
    /// The origin offset bounds span the whole int range, so the range given to the read excludes
    /// no integer value.
    /// </summary>
    public const int ORIGINOFFSET_MINIMUM = int.MinValue;
    public const int ORIGINOFFSET_MAXIMUM = int.MaxValue;
    public const int ORIGINOFFSET_DEFAULT = 0;

    public const int ZSCALE_DECIMALPLACES = 4;
    /// <summary>
    /// The ZScale bounds and default are floats passed to ReadSingle; the default of 100 lies well
    /// inside 0.01 to 250000.
    /// </summary>
    public const float ZSCALE_MINIMUM = 0.01F;
    public const float ZSCALE_MAXIMUM = 250000.0F;
    public const float ZSCALE_DEFAULT = 100.0F;

    /// <summary>
    /// The VertexAccuracy default equals its maximum of 8, so the built-in setting is the highest
    /// value Load accepts.
    /// </summary>
    public const int VERTEXACCURACY_MINIMUM = 1;
    public const int VERTEXACCURACY_MAXIMUM = 8;
    public const int VERTEXACCURACY_DEFAULT = 8;


    /// <summary>
    /// Each boolean default is used twice, by Defaults and as the fallback in Load, so changing one
    /// constant changes both paths.
    /// </summary>
    private const bool DOSCALEBYTERRAINSPACING_DEFAULT = false;
    private const bool DOCENTERXY_DEFAULT = true;
    private const bool DOREVERSEVERTEXORDER_DEFAULT = false;
    private const bool DOFLIPYAXIS_DEFAULT = false;
    private const bool DOSWAPYZAXIS_DEFAULT = false;
    private const bool DOINCLUDEOBJECTNAME_DEFAULT = true;
    private const bool DOINCLUDESMOOTHINGGROUP_DEFAULT = true;
    private const bool DOINCLUDETEXTURECOORDINATES_DEFAULT = false;
    private const bool DOINCLUDEVERTEXCOLORS_DEFAULT = true;
    
    private const bool DOCREATEMATERIAL_DEFAULT = false;
    private const bool DOSAVETEXTURES_DEFAULT = false;

    /// <summary>
    /// These fields back the properties below; Load and Defaults assign them directly, and Save
    /// reads them through the properties.
    /// </summary>
    private static bool m_nDoScaleByTerrainSpacing;
    private static int m_iVertexSpacing;
    private static bool m_nDoCenterXY;
    private static int m_iXOriginOffset;
    private static int m_iYOriginOffset;
    private static FileLayout.EMeshZOffset m_eZOffset;
    /// <summary>
    /// ZScale is the only float setting here and is read and written with ReadSingle and
    /// WriteSingle rather than the integer calls.
    /// </summary>
    private static float m_fZScale;
    private static int m_iVertexAccuracy;
    private static bool m_nDoReverseVertexOrder;
    private static bool m_nDoFlipYAxis;
    private static bool m_nDoSwapYZAxis;
    private static bool m_nDoIncludeObjectName;
    private static bool m_nDoIncludeSmoothingGroup;
    private static bool m_nDoIncludeTextureCoordinates;
    private static bool m_nDoIncludeVertexColors;
    private static bool m_nDoCreateMaterial;
    private static bool m_nDoSaveTextures;

    //*************************************************************************

    public static bool DoScaleByTerrainSpacing {
        get => m_nDoScaleByTerrainSpacing;
        set => m_nDoScaleByTerrainSpacing = value;
    }

    public static int VertexSpacing {
        get => m_iVertexSpacing;
        set => m_iVertexSpacing = value;
    }

    public static bool DoCenterXY {
        get => m_nDoCenterXY;
        set => m_nDoCenterXY = value;
    }

    public static int XOriginOffset {
        get => m_iXOriginOffset;
        set => m_iXOriginOffset = value;
    }

    public static int YOriginOffset {
        get => m_iYOriginOffset;
        set => m_iYOriginOffset = value;
    }

    public static FileLayout.EMeshZOffset ZOffset {
        get => m_eZOffset;
        set => m_eZOffset = value;
    }

    public static float ZScale {
        get => m_fZScale;
        set => m_fZScale = value;
    }

    public static int VertexAccuracy {
        get => m_iVertexAccuracy;
        set => m_iVertexAccuracy = value;
    }

    public static bool DoReverseVertexOrder {
        get => m_nDoReverseVertexOrder;
        set => m_nDoReverseVertexOrder = value;
    }

    public static bool DoFlipYAxis {
        get => m_nDoFlipYAxis;
        set => m_nDoFlipYAxis = value;
    }

    public static bool DoSwapYZAxis {
        get => m_nDoSwapYZAxis;
        set => m_nDoSwapYZAxis = value;
    }

    public static bool DoIncludeObjectName {
        get => m_nDoIncludeObjectName;
        set => m_nDoIncludeObjectName = value;
    }

    public static bool DoIncludeSmoothingGroup {
        get => m_nDoIncludeSmoothingGroup;
        set => m_nDoIncludeSmoothingGroup = value;
    }

    public static bool DoIncludeTextureCoordinates {
        get => m_nDoIncludeTextureCoordinates;
        set => m_nDoIncludeTextureCoordinates = value;
    }

    public static bool DoIncludeVertexColors {
        get => m_nDoIncludeVertexColors;
        set => m_nDoIncludeVertexColors = value;
    }

    public static bool DoCreateMaterial {
        get => m_nDoCreateMaterial;
        set => m_nDoCreateMaterial = value;
    }

    public static bool DoSaveTextures {
        get => m_nDoSaveTextures;
        set => m_nDoSaveTextures = value;
    }

    //*************************************************************************

    public static void Defaults()
    {
        m_nDoScaleByTerrainSpacing = DOSCALEBYTERRAINSPACING_DEFAULT;
        m_iVertexSpacing = VERTEXSPACING_DEFAULT;
        m_nDoCenterXY = DOCENTERXY_DEFAULT;
        // Both origin offsets reset to the same ORIGINOFFSET_DEFAULT of 0.
        m_iXOriginOffset = ORIGINOFFSET_DEFAULT;
        m_iYOriginOffset = ORIGINOFFSET_DEFAULT;
        // RangeCenter is the Z offset default both here and as Load's fallback.
        m_eZOffset = FileLayout.EMeshZOffset.RangeCenter;
        m_fZScale = ZSCALE_DEFAULT;
        m_iVertexAccuracy = VERTEXACCURACY_DEFAULT;
        m_nDoReverseVertexOrder = DOREVERSEVERTEXORDER_DEFAULT;
        m_nDoFlipYAxis = DOFLIPYAXIS_DEFAULT;
        m_nDoSwapYZAxis = DOSWAPYZAXIS_DEFAULT;
        m_nDoIncludeObjectName = DOINCLUDEOBJECTNAME_DEFAULT;
        m_nDoIncludeSmoothingGroup = DOINCLUDESMOOTHINGGROUP_DEFAULT;
        m_nDoIncludeTextureCoordinates = DOINCLUDETEXTURECOORDINATES_DEFAULT;
        m_nDoIncludeVertexColors = DOINCLUDEVERTEXCOLORS_DEFAULT;
        m_nDoCreateMaterial = DOCREATEMATERIAL_DEFAULT;
        m_nDoSaveTextures = DOSAVETEXTURES_DEFAULT;

        // Defaults has no try block, so this entry is logged only after every field has been set.
        EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod()!, Properties.Resources.zSettings_Export_Mesh_EntriesDefault_EventLog);
    }

    public static void Load()
    {
        // Reads run in declaration order; if one throws, the settings before it keep their loaded
        // values and the ones after keep their previous values, so a partly read section can mix
        // old and new settings.
        try {
            string szSection = Properties.Resources.zSettings_Export_Mesh_SectionName;

            m_nDoScaleByTerrainSpacing = PrivateProfile.ReadBoolean(szSection, "ScaleByTerrainSpacing", DOSCALEBYTERRAINSPACING_DEFAULT);
            // Integer settings pass a key, default, minimum and maximum. For example,
            // VertexSpacing is read with default 1 and bounds 1 and 65536, so a stored 0 or 70000
            // lies outside the accepted range.
            m_iVertexSpacing = PrivateProfile.ReadInteger(szSection, "VertexSpacing", VERTEXSPACING_DEFAULT, VERTEXSPACING_MINIMUM, VERTEXSPACING_MAXIMUM);
            m_nDoCenterXY = PrivateProfile.ReadBoolean(szSection, "CenterXY", DOCENTERXY_DEFAULT);
            // The X and Y offsets share the same default and bound constants.
            m_iXOriginOffset = PrivateProfile.ReadInteger(szSection, "XOriginOffset", ORIGINOFFSET_DEFAULT, ORIGINOFFSET_MINIMUM, ORIGINOFFSET_MAXIMUM);
            m_iYOriginOffset = PrivateProfile.ReadInteger(szSection, "YOriginOffset", ORIGINOFFSET_DEFAULT, ORIGINOFFSET_MINIMUM, ORIGINOFFSET_MAXIMUM);
            // The stored integer is cast back to EMeshZOffset with no further check, so the enum's
            // underlying values and the stored ones must stay in step.
            m_eZOffset = (FileLayout.EMeshZOffset)PrivateProfile.ReadInteger(szSection, "ZOffset", (int)FileLayout.EMeshZOffset.RangeCenter, (int)FileLayout.EMeshZOffset.Absolute, 2);
            // For ZScale, a stored 0.005 lies below ZSCALE_MINIMUM of 0.01, and a stored 300000
            // lies above ZSCALE_MAXIMUM of 250000.
            m_fZScale = PrivateProfile.ReadSingle(szSection, "ZScale", ZSCALE_DEFAULT, ZSCALE_MINIMUM, ZSCALE_MAXIMUM);
            m_iVertexAccuracy = PrivateProfile.ReadInteger(szSection, "VertexAccuracy", VERTEXACCURACY_DEFAULT, VERTEXACCURACY_MINIMUM, VERTEXACCURACY_MAXIMUM);
            m_nDoReverseVertexOrder = PrivateProfile.ReadBoolean(szSection, "ReverseVertexOrder", DOREVERSEVERTEXORDER_DEFAULT);
            m_nDoFlipYAxis = PrivateProfile.ReadBoolean(szSection, "FlipYAxis", DOFLIPYAXIS_DEFAULT);
            m_nDoSwapYZAxis = PrivateProfile.ReadBoolean(szSection, "SwapYZAxis", DOSWAPYZAXIS_DEFAULT);
            m_nDoIncludeObjectName = PrivateProfile.ReadBoolean(szSection, "IncludeObjectName", DOINCLUDEOBJECTNAME_DEFAULT);
            m_nDoIncludeSmoothingGroup = PrivateProfile.ReadBoolean(szSection, "IncludeSmoothingGroup", DOINCLUDESMOOTHINGGROUP_DEFAULT);
            m_nDoIncludeTextureCoordinates = PrivateProfile.ReadBoolean(szSection, "IncludeTextureCoordinates", DOINCLUDETEXTURECOORDINATES_DEFAULT);
            m_nDoIncludeVertexColors = PrivateProfile.ReadBoolean(szSection, "IncludeVertexColors", DOINCLUDEVERTEXCOLORS_DEFAULT);
            m_nDoCreateMaterial = PrivateProfile.ReadBoolean(szSection, "CreateMaterial", DOCREATEMATERIAL_DEFAULT);
            m_nDoSaveTextures = PrivateProfile.ReadBoolean(szSection, "SaveTextures", DOSAVETEXTURES_DEFAULT);

            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod()!, Properties.Resources.zSettings_Export_Mesh_EntriesLoad_EventLog);

        } catch (Exception e) {
            // The exception message is appended to the shared load-error text, and the caller is
            // not told that loading failed.
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning, EventLog.DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod()!, Stringx.JoinWithSpace(Properties.Resources.zSettings_LoadError_EventLog, e.Message));
        }
    }

    public static void Save()
    {
        try {
            string szSection = Properties.Resources.zSettings_Export_Mesh_SectionName;

            // Every key written here has the same spelling as in Load; a write that throws skips
            // all keys after it.
            PrivateProfile.WriteBoolean(szSection, "ScaleByTerrainSpacing", DoScaleByTerrainSpacing);
            PrivateProfile.WriteInteger(szSection, "VertexSpacing", VertexSpacing);
            PrivateProfile.WriteBoolean(szSection, "CenterXY", DoCenterXY);
            PrivateProfile.WriteInteger(szSection, "XOriginOffset", XOriginOffset);
            PrivateProfile.WriteInteger(szSection, "YOriginOffset", YOriginOffset);
            // The enum is saved as its integer value, which is what Load casts back.
            PrivateProfile.WriteInteger(szSection, "ZOffset", (int)ZOffset);
            PrivateProfile.WriteSingle(szSection, "ZScale", ZScale);
            PrivateProfile.WriteInteger(szSection, "VertexAccuracy", VertexAccuracy);
            PrivateProfile.WriteBoolean(szSection, "ReverseVertexOrder", DoReverseVertexOrder);
            PrivateProfile.WriteBoolean(szSection, "FlipYAxis", DoFlipYAxis);
            PrivateProfile.WriteBoolean(szSection, "SwapYZAxis", DoSwapYZAxis);
            PrivateProfile.WriteBoolean(szSection, "IncludeObjectName", DoIncludeObjectName);
            PrivateProfile.WriteBoolean(szSection, "IncludeSmoothingGroup", DoIncludeSmoothingGroup);
            PrivateProfile.WriteBoolean(szSection, "IncludeTextureCoordinates", DoIncludeTextureCoordinates);
            PrivateProfile.WriteBoolean(szSection, "IncludeVertexColors", DoIncludeVertexColors);
            PrivateProfile.WriteBoolean(szSection, "CreateMaterial", DoCreateMaterial);
            PrivateProfile.WriteBoolean(szSection, "SaveTextures", DoSaveTextures);

            // This is reached only when every write succeeded, so the debug entry marks a complete
            // save.
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Debug, EventLog.DataLog.EEventID.Information_Settings, MethodInfo.GetCurrentMethod()!, Properties.Resources.zSettings_Export_Mesh_EntriesSave_EventLog);

        } catch (Exception e) {
            EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Warning, EventLog.DataLog.EEventID.Warning_PrivateProfile, MethodInfo.GetCurrentMethod()!, Stringx.JoinWithSpace(Properties.Resources.zSettings_SaveError_EventLog, e.Message));
        }
    }
}
