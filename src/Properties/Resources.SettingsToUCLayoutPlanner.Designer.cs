namespace QUAMERA.HMES.Properties {
    internal partial class Resources {
        
        internal static string zSettings_Scene_EntriesDefault_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Scene_EntriesDefault_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Scene_EntriesLoad_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Scene_EntriesLoad_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Scene_EntriesSave_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Scene_EntriesSave_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Scene_FramesPerSecond {
            get {
                return ResourceManager.GetString("zSettings_Scene_FramesPerSecond", resourceCulture);
            }
        }
        
        internal static string zSettings_Scene_Milliseconds {
            get {
                return ResourceManager.GetString("zSettings_Scene_Milliseconds", resourceCulture);
            }
        }
        
        internal static string zSettings_Scene_SectionName {
            get {
                return ResourceManager.GetString("zSettings_Scene_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_SceneBackdrop_SectionName {
            get {
                return ResourceManager.GetString("zSettings_SceneBackdrop_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_SceneDesigner_SectionName {
            get {
                return ResourceManager.GetString("zSettings_SceneDesigner_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_SceneFog_SectionName {
            get {
                return ResourceManager.GetString("zSettings_SceneFog_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_SceneGrids_SectionName {
            get {
                return ResourceManager.GetString("zSettings_SceneGrids_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_SceneLights_SectionName {
            get {
                return ResourceManager.GetString("zSettings_SceneLights_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_SceneSnap_SectionName {
            get {
                return ResourceManager.GetString("zSettings_SceneSnap_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_SceneWater_SectionName {
            get {
                return ResourceManager.GetString("zSettings_SceneWater_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_Snap_EntriesDefault_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Snap_EntriesDefault_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Snap_EntriesLoad_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Snap_EntriesLoad_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Snap_EntriesSave_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Snap_EntriesSave_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Snap_SectionName {
            get {
                return ResourceManager.GetString("zSettings_Snap_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_System_EntriesDefault_EventLog {
            get {
                return ResourceManager.GetString("zSettings_System_EntriesDefault_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_System_EntriesLoad_EventLog {
            get {
                return ResourceManager.GetString("zSettings_System_EntriesLoad_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_System_EntriesSave_EventLog {
            get {
                return ResourceManager.GetString("zSettings_System_EntriesSave_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_System_MeshBufferModeVA {
            get {
                return ResourceManager.GetString("zSettings_System_MeshBufferModeVA", resourceCulture);
            }
        }
        
        internal static string zSettings_System_MeshBufferModeVBODynamic {
            get {
                return ResourceManager.GetString("zSettings_System_MeshBufferModeVBODynamic", resourceCulture);
            }
        }
        
        internal static string zSettings_System_MeshBufferModeVBOStream {
            get {
                return ResourceManager.GetString("zSettings_System_MeshBufferModeVBOStream", resourceCulture);
            }
        }
        
        internal static string zSettings_System_PreviewResolution128 {
            get {
                return ResourceManager.GetString("zSettings_System_PreviewResolution128", resourceCulture);
            }
        }
        
        internal static string zSettings_System_PreviewResolution256 {
            get {
                return ResourceManager.GetString("zSettings_System_PreviewResolution256", resourceCulture);
            }
        }
        
        internal static string zSettings_System_PreviewResolution512 {
            get {
                return ResourceManager.GetString("zSettings_System_PreviewResolution512", resourceCulture);
            }
        }
        
        internal static string zSettings_System_SectionName {
            get {
                return ResourceManager.GetString("zSettings_System_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_System_VerticalSyncAdapterDefault {
            get {
                return ResourceManager.GetString("zSettings_System_VerticalSyncAdapterDefault", resourceCulture);
            }
        }
        
        internal static string zSettings_System_VerticalSyncOff {
            get {
                return ResourceManager.GetString("zSettings_System_VerticalSyncOff", resourceCulture);
            }
        }
        
        internal static string zSettings_System_VerticalSyncOn {
            get {
                return ResourceManager.GetString("zSettings_System_VerticalSyncOn", resourceCulture);
            }
        }
        
        internal static string zSettings_TerrainStack_EntriesDefault_EventLog {
            get {
                return ResourceManager.GetString("zSettings_TerrainStack_EntriesDefault_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_TerrainStack_EntriesLoad_EventLog {
            get {
                return ResourceManager.GetString("zSettings_TerrainStack_EntriesLoad_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_TerrainStack_EntriesSave_EventLog {
            get {
                return ResourceManager.GetString("zSettings_TerrainStack_EntriesSave_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_TerrainStack_SectionName {
            get {
                return ResourceManager.GetString("zSettings_TerrainStack_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_Theme_EntriesDefault_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Theme_EntriesDefault_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Theme_EntriesLoad_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Theme_EntriesLoad_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Theme_EntriesSave_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Theme_EntriesSave_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Theme_SectionName {
            get {
                return ResourceManager.GetString("zSettings_Theme_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_Theme_SkinName_Default {
            get {
                return ResourceManager.GetString("zSettings_Theme_SkinName_Default", resourceCulture);
            }
        }
        
        internal static string zSettings_Undo_EntriesDefault_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Undo_EntriesDefault_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Undo_EntriesLoad_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Undo_EntriesLoad_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Undo_EntriesSave_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Undo_EntriesSave_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Undo_SectionName {
            get {
                return ResourceManager.GetString("zSettings_Undo_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_Units_EntriesDefault_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Units_EntriesDefault_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Units_EntriesLoad_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Units_EntriesLoad_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Units_EntriesSave_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Units_EntriesSave_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Units_SectionName {
            get {
                return ResourceManager.GetString("zSettings_Units_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewer_EntriesDefault_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Viewer_EntriesDefault_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewer_EntriesLoad_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Viewer_EntriesLoad_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewer_EntriesSave_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Viewer_EntriesSave_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_ViewerGrid_SectionName {
            get {
                return ResourceManager.GetString("zSettings_ViewerGrid_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_ViewerSelection_SectionName {
            get {
                return ResourceManager.GetString("zSettings_ViewerSelection_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_ViewerSnap_SectionName {
            get {
                return ResourceManager.GetString("zSettings_ViewerSnap_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_ViewerWater_SectionName {
            get {
                return ResourceManager.GetString("zSettings_ViewerWater_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewport_EntriesDefault_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Viewport_EntriesDefault_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewport_EntriesLoad_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Viewport_EntriesLoad_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewport_EntriesSave_EventLog {
            get {
                return ResourceManager.GetString("zSettings_Viewport_EntriesSave_EventLog", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewport_MouseXButtonActionsCameraMode {
            get {
                return ResourceManager.GetString("zSettings_Viewport_MouseXButtonActionsCameraMode", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewport_MouseXButtonActionsInputMode {
            get {
                return ResourceManager.GetString("zSettings_Viewport_MouseXButtonActionsInputMode", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewport_MouseXButtonActionsMouseSpeed {
            get {
                return ResourceManager.GetString("zSettings_Viewport_MouseXButtonActionsMouseSpeed", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewport_MouseXButtonActionsMouseWheelSpeed {
            get {
                return ResourceManager.GetString("zSettings_Viewport_MouseXButtonActionsMouseWheelSpeed", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewport_MouseXButtonActionsUnassigned {
            get {
                return ResourceManager.GetString("zSettings_Viewport_MouseXButtonActionsUnassigned", resourceCulture);
            }
        }
        
        internal static string zSettings_Viewport_SectionName {
            get {
                return ResourceManager.GetString("zSettings_Viewport_SectionName", resourceCulture);
            }
        }
        
        internal static string zSettingsImage_TIFCompressionType_LZWCompressed {
            get {
                return ResourceManager.GetString("zSettingsImage_TIFCompressionType_LZWCompressed", resourceCulture);
            }
        }
        
        internal static string zSettingsImage_TIFCompressionType_Uncompressed {
            get {
                return ResourceManager.GetString("zSettingsImage_TIFCompressionType_Uncompressed", resourceCulture);
            }
        }
        
        internal static string zSoftwareUpdate_DataFooter {
            get {
                return ResourceManager.GetString("zSoftwareUpdate_DataFooter", resourceCulture);
            }
        }
        
        internal static string zSoftwareUpdate_DataHeader {
            get {
                return ResourceManager.GetString("zSoftwareUpdate_DataHeader", resourceCulture);
            }
        }
        
        internal static string zSoftwareUpdate_EventLog_GetNewVersionAvailable {
            get {
                return ResourceManager.GetString("zSoftwareUpdate_EventLog_GetNewVersionAvailable", resourceCulture);
            }
        }
        
        internal static string zSoftwareUpdate_EventLog_GetNewVersionAvailableFailure {
            get {
                return ResourceManager.GetString("zSoftwareUpdate_EventLog_GetNewVersionAvailableFailure", resourceCulture);
            }
        }
        
        internal static string zSoftwareUpdate_EventLog_GetVersionData {
            get {
                return ResourceManager.GetString("zSoftwareUpdate_EventLog_GetVersionData", resourceCulture);
            }
        }
        
        internal static string zSoftwareUpdate_EventLog_GetVersionDataFailure {
            get {
                return ResourceManager.GetString("zSoftwareUpdate_EventLog_GetVersionDataFailure", resourceCulture);
            }
        }
        
        internal static string zSoftwareUpdate_EventLog_GotNewVersionAvailable {
            get {
                return ResourceManager.GetString("zSoftwareUpdate_EventLog_GotNewVersionAvailable", resourceCulture);
            }
        }
        
        internal static string zSoftwareUpdate_EventLog_GotVersionData {
            get {
                return ResourceManager.GetString("zSoftwareUpdate_EventLog_GotVersionData", resourceCulture);
            }
        }
        
        internal static string zSoftwareUpdate_EventLog_ParsedVersionInfo {
            get {
                return ResourceManager.GetString("zSoftwareUpdate_EventLog_ParsedVersionInfo", resourceCulture);
            }
        }
        
        internal static string zSoftwareUpdate_EventLog_ParsedVersionList {
            get {
                return ResourceManager.GetString("zSoftwareUpdate_EventLog_ParsedVersionList", resourceCulture);
            }
        }
        
        internal static string zSoftwareUpdate_EventLog_VersionDataError {
            get {
                return ResourceManager.GetString("zSoftwareUpdate_EventLog_VersionDataError", resourceCulture);
            }
        }
        
        internal static string zSplatmapBlend {
            get {
                return ResourceManager.GetString("zSplatmapBlend", resourceCulture);
            }
        }
        
        internal static string zSplatmapPriorityRGBAK {
            get {
                return ResourceManager.GetString("zSplatmapPriorityRGBAK", resourceCulture);
            }
        }
        
        internal static string zSplatmapPriorityRGBX {
            get {
                return ResourceManager.GetString("zSplatmapPriorityRGBX", resourceCulture);
            }
        }
        
        internal static string zSplatmapPriorityRGX {
            get {
                return ResourceManager.GetString("zSplatmapPriorityRGX", resourceCulture);
            }
        }
        
        internal static string zSplatmapSolid {
            get {
                return ResourceManager.GetString("zSplatmapSolid", resourceCulture);
            }
        }
        
        internal static string zTerrace_TerraceRangeMode_Absolute {
            get {
                return ResourceManager.GetString("zTerrace_TerraceRangeMode_Absolute", resourceCulture);
            }
        }
        
        internal static string zTerrace_TerraceRangeMode_Relative {
            get {
                return ResourceManager.GetString("zTerrace_TerraceRangeMode_Relative", resourceCulture);
            }
        }
        
        internal static string zTerrace_TerraceShape_Default {
            get {
                return ResourceManager.GetString("zTerrace_TerraceShape_Default", resourceCulture);
            }
        }
        
        internal static string zTerrace_TerraceShape_Extreme {
            get {
                return ResourceManager.GetString("zTerrace_TerraceShape_Extreme", resourceCulture);
            }
        }
        
        internal static string zTerrace_TerraceShape_Strong {
            get {
                return ResourceManager.GetString("zTerrace_TerraceShape_Strong", resourceCulture);
            }
        }
        
        internal static string zTerrain_EventLog_LengthEdgeSamples {
            get {
                return ResourceManager.GetString("zTerrain_EventLog_LengthEdgeSamples", resourceCulture);
            }
        }
        
        internal static string zTerrain_EventLog_LengthSections {
            get {
                return ResourceManager.GetString("zTerrain_EventLog_LengthSections", resourceCulture);
            }
        }
        
        internal static string zTerrain_EventLog_Section {
            get {
                return ResourceManager.GetString("zTerrain_EventLog_Section", resourceCulture);
            }
        }
        
        internal static string zTerrain_EventLog_SectionLength {
            get {
                return ResourceManager.GetString("zTerrain_EventLog_SectionLength", resourceCulture);
            }
        }
        
        internal static string zTerrain_EventLog_SectionWidth {
            get {
                return ResourceManager.GetString("zTerrain_EventLog_SectionWidth", resourceCulture);
            }
        }
        
        internal static string zTerrain_EventLog_SectionXOffset {
            get {
                return ResourceManager.GetString("zTerrain_EventLog_SectionXOffset", resourceCulture);
            }
        }
        
        internal static string zTerrain_EventLog_SectionYOffset {
            get {
                return ResourceManager.GetString("zTerrain_EventLog_SectionYOffset", resourceCulture);
            }
        }
        
        internal static string zTerrain_EventLog_TotalLengthSections {
            get {
                return ResourceManager.GetString("zTerrain_EventLog_TotalLengthSections", resourceCulture);
            }
        }
        
        internal static string zTerrain_EventLog_TotalWidthSections {
            get {
                return ResourceManager.GetString("zTerrain_EventLog_TotalWidthSections", resourceCulture);
            }
        }
        
        internal static string zTerrain_EventLog_WidthEdgeSamples {
            get {
                return ResourceManager.GetString("zTerrain_EventLog_WidthEdgeSamples", resourceCulture);
            }
        }
        
        internal static string zTerrain_EventLog_WidthSections {
            get {
                return ResourceManager.GetString("zTerrain_EventLog_WidthSections", resourceCulture);
            }
        }
        
        internal static string zTerrain_LODMode_Aggressive {
            get {
                return ResourceManager.GetString("zTerrain_LODMode_Aggressive", resourceCulture);
            }
        }
        
        internal static string zTerrain_LODMode_High {
            get {
                return ResourceManager.GetString("zTerrain_LODMode_High", resourceCulture);
            }
        }
        
        internal static string zTerrain_LODMode_Normal {
            get {
                return ResourceManager.GetString("zTerrain_LODMode_Normal", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Error_BadHeaderID {
            get {
                return ResourceManager.GetString("zTerrainStack_Error_BadHeaderID", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Error_BadVersion {
            get {
                return ResourceManager.GetString("zTerrainStack_Error_BadVersion", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Error_FileTooShort {
            get {
                return ResourceManager.GetString("zTerrainStack_Error_FileTooShort", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_EventLog_FileBlockBad_BlockError {
            get {
                return ResourceManager.GetString("zTerrainStack_EventLog_FileBlockBad_BlockError", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_EventLog_FileBlockBad_BlockSize {
            get {
                return ResourceManager.GetString("zTerrainStack_EventLog_FileBlockBad_BlockSize", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_EventLog_FileBlockBad_BlockVersion {
            get {
                return ResourceManager.GetString("zTerrainStack_EventLog_FileBlockBad_BlockVersion", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_EventLog_FileSaveSuccessful {
            get {
                return ResourceManager.GetString("zTerrainStack_EventLog_FileSaveSuccessful", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_EventLog_GetPropertiesSuccessful {
            get {
                return ResourceManager.GetString("zTerrainStack_EventLog_GetPropertiesSuccessful", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_CountItems {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_CountItems", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionAdjust {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionAdjust", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionAll {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionAll", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionControl {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionControl", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionErosion {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionErosion", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionFile {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionFile", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionFilter {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionFilter", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionGenerator {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionGenerator", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionGeology {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionGeology", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionModify {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionModify", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionNoisemap {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionNoisemap", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionTransform {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionTransform", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_DescriptionWeightmap {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_DescriptionWeightmap", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupAdjust {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupAdjust", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupAll {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupAll", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupControl {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupControl", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupErosion {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupErosion", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupFile {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupFile", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupFilter {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupFilter", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupGenerator {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupGenerator", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupGeology {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupGeology", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupModify {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupModify", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupNoisemap {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupNoisemap", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupTransform {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupTransform", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_FormNewDevice_GroupWeightmap {
            get {
                return ResourceManager.GetString("zTerrainStack_FormNewDevice_GroupWeightmap", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Load_LoadBaseDatamap {
            get {
                return ResourceManager.GetString("zTerrainStack_Load_LoadBaseDatamap", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Load_OverwriteStackItems {
            get {
                return ResourceManager.GetString("zTerrainStack_Load_OverwriteStackItems", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Load_ReadBlockError {
            get {
                return ResourceManager.GetString("zTerrainStack_Load_ReadBlockError", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Save_DefaultFilename {
            get {
                return ResourceManager.GetString("zTerrainStack_Save_DefaultFilename", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Save_EmptyStack {
            get {
                return ResourceManager.GetString("zTerrainStack_Save_EmptyStack", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Save_SaveBaseDatamap {
            get {
                return ResourceManager.GetString("zTerrainStack_Save_SaveBaseDatamap", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Stack_SavingTerrainStackFiles {
            get {
                return ResourceManager.GetString("zTerrainStack_Stack_SavingTerrainStackFiles", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Stack_SourceDatamap_Datamap {
            get {
                return ResourceManager.GetString("zTerrainStack_Stack_SourceDatamap_Datamap", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Stack_SourceDatamap_Mask {
            get {
                return ResourceManager.GetString("zTerrainStack_Stack_SourceDatamap_Mask", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Stack_SourceDatamap_ResultMaskA {
            get {
                return ResourceManager.GetString("zTerrainStack_Stack_SourceDatamap_ResultMaskA", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_Stack_SourceDatamap_ResultMaskB {
            get {
                return ResourceManager.GetString("zTerrainStack_Stack_SourceDatamap_ResultMaskB", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_xformBuildProgress_EventLog_BuildError {
            get {
                return ResourceManager.GetString("zTerrainStack_xformBuildProgress_EventLog_BuildError", resourceCulture);
            }
        }
        
        internal static string zTerrainStack_xformBuildProgress_EventLog_Completed {
            get {
                return ResourceManager.GetString("zTerrainStack_xformBuildProgress_EventLog_Completed", resourceCulture);
            }
        }
        
        internal static string zTerrainTopologyExtend_TileRotate_Message {
            get {
                return ResourceManager.GetString("zTerrainTopologyExtend_TileRotate_Message", resourceCulture);
            }
        }
        
        internal static string zTextFileLineLengthExt_Msg {
            get {
                return ResourceManager.GetString("zTextFileLineLengthExt_Msg", resourceCulture);
            }
        }
        
        internal static string zTransformType_Help {
            get {
                return ResourceManager.GetString("zTransformType_Help", resourceCulture);
            }
        }
        
        internal static string zUCCamera_Tooltip_Bookmark1 {
            get {
                return ResourceManager.GetString("zUCCamera_Tooltip_Bookmark1", resourceCulture);
            }
        }
        
        internal static string zUCCamera_Tooltip_Bookmark2 {
            get {
                return ResourceManager.GetString("zUCCamera_Tooltip_Bookmark2", resourceCulture);
            }
        }
        
        internal static string zUCCamera_Tooltip_Bookmark3 {
            get {
                return ResourceManager.GetString("zUCCamera_Tooltip_Bookmark3", resourceCulture);
            }
        }
        
        internal static string zUCCamera_Tooltip_Bookmark4 {
            get {
                return ResourceManager.GetString("zUCCamera_Tooltip_Bookmark4", resourceCulture);
            }
        }
        
        internal static string zUCCamera_Tooltip_Bookmark5 {
            get {
                return ResourceManager.GetString("zUCCamera_Tooltip_Bookmark5", resourceCulture);
            }
        }
        
        internal static string zUCCamera_Tooltip_Bookmark6 {
            get {
                return ResourceManager.GetString("zUCCamera_Tooltip_Bookmark6", resourceCulture);
            }
        }
        
        internal static string zUCCamera_Tooltip_BookmarkGoto {
            get {
                return ResourceManager.GetString("zUCCamera_Tooltip_BookmarkGoto", resourceCulture);
            }
        }
        
        internal static string zUCCamera_Tooltip_BookmarkReset {
            get {
                return ResourceManager.GetString("zUCCamera_Tooltip_BookmarkReset", resourceCulture);
            }
        }
        
        internal static string zUCCamera_Tooltip_BookmarkSet {
            get {
                return ResourceManager.GetString("zUCCamera_Tooltip_BookmarkSet", resourceCulture);
            }
        }
        
        internal static string zUCCamera_Tooltip_BookmarkShow {
            get {
                return ResourceManager.GetString("zUCCamera_Tooltip_BookmarkShow", resourceCulture);
            }
        }
        
        internal static string zUCFog_Tooltip_FogColorChooser {
            get {
                return ResourceManager.GetString("zUCFog_Tooltip_FogColorChooser", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Primitive_Cone {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Primitive_Cone", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Primitive_Cube {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Primitive_Cube", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Primitive_Cylinder {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Primitive_Cylinder", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Primitive_Diamond {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Primitive_Diamond", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Primitive_Disc {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Primitive_Disc", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Primitive_Plane {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Primitive_Plane", resourceCulture);
            }
        }
    }
}
