namespace QUAMERA.HMES.Properties {
    internal partial class Resources {
        
        internal static string zUCLayoutPlanner_Primitive_Pyramid {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Primitive_Pyramid", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Primitive_Sphere {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Primitive_Sphere", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Shape_Arc {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Shape_Arc", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Shape_Arrow {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Shape_Arrow", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Shape_Circle {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Shape_Circle", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Shape_Ellipse {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Shape_Ellipse", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Shape_Line {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Shape_Line", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Shape_Point {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Shape_Point", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Shape_Rectangle {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Shape_Rectangle", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Shape_Square {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Shape_Square", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Tooltip_DeleteObject {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Tooltip_DeleteObject", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Tooltip_NewMarker {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Tooltip_NewMarker", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Tooltip_NewPlanner {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Tooltip_NewPlanner", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Tooltip_NewPrimitive {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Tooltip_NewPrimitive", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Tooltip_NewShape {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Tooltip_NewShape", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Tooltip_OpenPlanner {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Tooltip_OpenPlanner", resourceCulture);
            }
        }
        
        internal static string zUCLayoutPlanner_Tooltip_SavePlanner {
            get {
                return ResourceManager.GetString("zUCLayoutPlanner_Tooltip_SavePlanner", resourceCulture);
            }
        }
        
        internal static string zUCLightsDirectional_Tooltip_ShowGizmo {
            get {
                return ResourceManager.GetString("zUCLightsDirectional_Tooltip_ShowGizmo", resourceCulture);
            }
        }
        
        internal static string zUCLightsUser_LightName {
            get {
                return ResourceManager.GetString("zUCLightsUser_LightName", resourceCulture);
            }
        }
        
        internal static string zUCLightsUser_LightType_Omni {
            get {
                return ResourceManager.GetString("zUCLightsUser_LightType_Omni", resourceCulture);
            }
        }
        
        internal static string zUCLightsUser_LightType_Spot {
            get {
                return ResourceManager.GetString("zUCLightsUser_LightType_Spot", resourceCulture);
            }
        }
        
        internal static string zUCLightsUser_Tooltip_Copy {
            get {
                return ResourceManager.GetString("zUCLightsUser_Tooltip_Copy", resourceCulture);
            }
        }
        
        internal static string zUCLightsUser_Tooltip_Paste {
            get {
                return ResourceManager.GetString("zUCLightsUser_Tooltip_Paste", resourceCulture);
            }
        }
        
        internal static string zUCLightsUser_Tooltip_ShowGizmo {
            get {
                return ResourceManager.GetString("zUCLightsUser_Tooltip_ShowGizmo", resourceCulture);
            }
        }
        
        internal static string zUCMirrorPreview_ToolTip_MirroredDimensions {
            get {
                return ResourceManager.GetString("zUCMirrorPreview_ToolTip_MirroredDimensions", resourceCulture);
            }
        }
        
        internal static string zUCMirrorPreview_ToolTip_MirroredMemory {
            get {
                return ResourceManager.GetString("zUCMirrorPreview_ToolTip_MirroredMemory", resourceCulture);
            }
        }
        
        internal static string zUCMirrorPreview_ToolTip_Pops {
            get {
                return ResourceManager.GetString("zUCMirrorPreview_ToolTip_Pops", resourceCulture);
            }
        }
        
        internal static string zUCMirrorPreview_ToolTip_SourceDimensions {
            get {
                return ResourceManager.GetString("zUCMirrorPreview_ToolTip_SourceDimensions", resourceCulture);
            }
        }
        
        internal static string zUCMirrorPreview_ToolTip_SourceMemory {
            get {
                return ResourceManager.GetString("zUCMirrorPreview_ToolTip_SourceMemory", resourceCulture);
            }
        }
        
        internal static string zUCPreview_BuildTime_Empty {
            get {
                return ResourceManager.GetString("zUCPreview_BuildTime_Empty", resourceCulture);
            }
        }
        
        internal static string zUCPreview_BuildTime_Zero {
            get {
                return ResourceManager.GetString("zUCPreview_BuildTime_Zero", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Statusbar_ToolTip_BuildTime {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Statusbar_ToolTip_BuildTime", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Statusbar_ToolTip_DatamapXYValue {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Statusbar_ToolTip_DatamapXYValue", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Statusbar_ToolTip_Dimensions {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Statusbar_ToolTip_Dimensions", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Statusbar_ToolTip_ModifiedXYValue {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Statusbar_ToolTip_ModifiedXYValue", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Statusbar_ToolTip_Pops {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Statusbar_ToolTip_Pops", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Statusbar_ToolTip_XCoordinate {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Statusbar_ToolTip_XCoordinate", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Statusbar_ToolTip_YCoordinate {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Statusbar_ToolTip_YCoordinate", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Toolbar_ToolTip_PointerDefault {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Toolbar_ToolTip_PointerDefault", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Toolbar_ToolTip_PointerPan {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Toolbar_ToolTip_PointerPan", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Toolbar_ToolTip_RenderMode {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Toolbar_ToolTip_RenderMode", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Toolbar_ToolTip_ResetPanToCenter {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Toolbar_ToolTip_ResetPanToCenter", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Toolbar_ToolTip_ResetPanToOrigin {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Toolbar_ToolTip_ResetPanToOrigin", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Toolbar_ToolTip_Screenshot {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Toolbar_ToolTip_Screenshot", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Toolbar_ToolTip_Source {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Toolbar_ToolTip_Source", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Toolbar_ToolTip_Zoom100 {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Toolbar_ToolTip_Zoom100", resourceCulture);
            }
        }
        
        internal static string zUCPreviewDatamap_Toolbar_ToolTip_ZoomToFit {
            get {
                return ResourceManager.GetString("zUCPreviewDatamap_Toolbar_ToolTip_ZoomToFit", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Status_ToolTip_BuildTime {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Status_ToolTip_BuildTime", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Status_ToolTip_DatamapXYValue {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Status_ToolTip_DatamapXYValue", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Status_ToolTip_Dimensions {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Status_ToolTip_Dimensions", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Status_ToolTip_MaskXYValue {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Status_ToolTip_MaskXYValue", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Status_ToolTip_Pops {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Status_ToolTip_Pops", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Status_ToolTip_XCoordinate {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Status_ToolTip_XCoordinate", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Status_ToolTip_YCoordinate {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Status_ToolTip_YCoordinate", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_Normalize {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_Normalize", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_PointerDefault {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_PointerDefault", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_PointerPan {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_PointerPan", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_RealTimePreview {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_RealTimePreview", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_RenderMode {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_RenderMode", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_ResetPanToCenter {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_ResetPanToCenter", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_ResetPanToOrigin {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_ResetPanToOrigin", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_Screenshot {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_Screenshot", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_ViewDatamap {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_ViewDatamap", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_ViewMask {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_ViewMask", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_ViewOverlay {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_ViewOverlay", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_ZoomIn {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_ZoomIn", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_ZoomLevel {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_ZoomLevel", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_ZoomOut {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_ZoomOut", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_ZoomPercent {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_ZoomPercent", resourceCulture);
            }
        }
        
        internal static string zUCPreviewMask_Toolbar_ToolTip_ZoomToFit {
            get {
                return ResourceManager.GetString("zUCPreviewMask_Toolbar_ToolTip_ZoomToFit", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Status_ToolTip_BuildTime {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Status_ToolTip_BuildTime", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Status_ToolTip_BuildTimeEstimated {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Status_ToolTip_BuildTimeEstimated", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Status_ToolTip_DatamapXYValue {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Status_ToolTip_DatamapXYValue", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Status_ToolTip_Dimensions {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Status_ToolTip_Dimensions", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Status_ToolTip_MouseWheelSpeed {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Status_ToolTip_MouseWheelSpeed", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Status_ToolTip_Pops {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Status_ToolTip_Pops", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Status_ToolTip_XCoordinate {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Status_ToolTip_XCoordinate", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Status_ToolTip_YCoordinate {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Status_ToolTip_YCoordinate", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_SourceModified {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_SourceModified", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_SourceOriginal {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_SourceOriginal", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_ColorsetAutorange {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_ColorsetAutorange", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_ColorsetMenu {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_ColorsetMenu", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_NormalizePreview {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_NormalizePreview", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_RealTimePreview {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_RealTimePreview", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_ResetCamera {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_ResetCamera", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_ResetLights {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_ResetLights", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_Screenshot {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_Screenshot", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_ShowAxis {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_ShowAxis", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_ShowGrid {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_ShowGrid", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_ShowWater {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_ShowWater", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_Source {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_Source", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_ViewFront {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_ViewFront", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_ViewPerspective {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_ViewPerspective", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_ViewSide {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_ViewSide", resourceCulture);
            }
        }
        
        internal static string zUCPreviewOpenGL_Toolbar_ToolTip_ViewTop {
            get {
                return ResourceManager.GetString("zUCPreviewOpenGL_Toolbar_ToolTip_ViewTop", resourceCulture);
            }
        }
        
        internal static string zUCSceneBackdropCubeTextured_AutoFill_Tooltip {
            get {
                return ResourceManager.GetString("zUCSceneBackdropCubeTextured_AutoFill_Tooltip", resourceCulture);
            }
        }
        
        internal static string zUCSettingsColors_ContextHelp_Colors_Blue {
            get {
                return ResourceManager.GetString("zUCSettingsColors_ContextHelp_Colors_Blue", resourceCulture);
            }
        }
        
        internal static string zUCSettingsColors_ContextHelp_Colors_Browse {
            get {
                return ResourceManager.GetString("zUCSettingsColors_ContextHelp_Colors_Browse", resourceCulture);
            }
        }
        
        internal static string zUCSettingsColors_ContextHelp_Colors_Green {
            get {
                return ResourceManager.GetString("zUCSettingsColors_ContextHelp_Colors_Green", resourceCulture);
            }
        }
        
        internal static string zUCSettingsColors_ContextHelp_Colors_Group {
            get {
                return ResourceManager.GetString("zUCSettingsColors_ContextHelp_Colors_Group", resourceCulture);
            }
        }
        
        internal static string zUCSettingsColors_ContextHelp_Colors_List {
            get {
                return ResourceManager.GetString("zUCSettingsColors_ContextHelp_Colors_List", resourceCulture);
            }
        }
        
        internal static string zUCSettingsColors_ContextHelp_Colors_Red {
            get {
                return ResourceManager.GetString("zUCSettingsColors_ContextHelp_Colors_Red", resourceCulture);
            }
        }
        
        internal static string zUCSettingsColors_ContextHelp_Colors_Reset {
            get {
                return ResourceManager.GetString("zUCSettingsColors_ContextHelp_Colors_Reset", resourceCulture);
            }
        }
        
        internal static string zUCSettingsColors_ContextHelp_Colors_ResetAll {
            get {
                return ResourceManager.GetString("zUCSettingsColors_ContextHelp_Colors_ResetAll", resourceCulture);
            }
        }
        
        internal static string zUCSettingsColors_ContextHelp_Colors_ResetGroup {
            get {
                return ResourceManager.GetString("zUCSettingsColors_ContextHelp_Colors_ResetGroup", resourceCulture);
            }
        }
        
        internal static string zUCSettingsDimensions_ContextHelp_CryEngine {
            get {
                return ResourceManager.GetString("zUCSettingsDimensions_ContextHelp_CryEngine", resourceCulture);
            }
        }
        
        internal static string zUCSettingsDimensions_ContextHelp_PowerOfTwo {
            get {
                return ResourceManager.GetString("zUCSettingsDimensions_ContextHelp_PowerOfTwo", resourceCulture);
            }
        }
        
        internal static string zUCSettingsDimensions_ContextHelp_PowerOfTwoIntermediate {
            get {
                return ResourceManager.GetString("zUCSettingsDimensions_ContextHelp_PowerOfTwoIntermediate", resourceCulture);
            }
        }
        
        internal static string zUCSettingsDimensions_ContextHelp_PowerOfTwoPlus1 {
            get {
                return ResourceManager.GetString("zUCSettingsDimensions_ContextHelp_PowerOfTwoPlus1", resourceCulture);
            }
        }
        
        internal static string zUCSettingsDimensions_ContextHelp_PowerOfTwoPlus1Intermediate {
            get {
                return ResourceManager.GetString("zUCSettingsDimensions_ContextHelp_PowerOfTwoPlus1Intermediate", resourceCulture);
            }
        }
        
        internal static string zUCSettingsDimensions_ContextHelp_RangeEnd {
            get {
                return ResourceManager.GetString("zUCSettingsDimensions_ContextHelp_RangeEnd", resourceCulture);
            }
        }
        
        internal static string zUCSettingsDimensions_ContextHelp_RangeStart {
            get {
                return ResourceManager.GetString("zUCSettingsDimensions_ContextHelp_RangeStart", resourceCulture);
            }
        }
        
        internal static string zUCSettingsDimensions_ContextHelp_UE {
            get {
                return ResourceManager.GetString("zUCSettingsDimensions_ContextHelp_UE", resourceCulture);
            }
        }
        
        internal static string zUCSettingsDimensions_ContextHelp_Unity {
            get {
                return ResourceManager.GetString("zUCSettingsDimensions_ContextHelp_Unity", resourceCulture);
            }
        }
        
        internal static string zUCSettingsFolders_ContextHelp_LastFolderReset {
            get {
                return ResourceManager.GetString("zUCSettingsFolders_ContextHelp_LastFolderReset", resourceCulture);
            }
        }
        
        internal static string zUCSettingsFolders_ContextHelp_ViewFolders {
            get {
                return ResourceManager.GetString("zUCSettingsFolders_ContextHelp_ViewFolders", resourceCulture);
            }
        }
        
        internal static string zUCSettingsFormats_ContextHelp_DefaultHeightmapFormat {
            get {
                return ResourceManager.GetString("zUCSettingsFormats_ContextHelp_DefaultHeightmapFormat", resourceCulture);
            }
        }
        
        internal static string zUCSettingsFormats_ContextHelp_DefaultImageFormat {
            get {
                return ResourceManager.GetString("zUCSettingsFormats_ContextHelp_DefaultImageFormat", resourceCulture);
            }
        }
        
        internal static string zUCSettingsFormats_ContextHelp_DefaultMaskFormat {
            get {
                return ResourceManager.GetString("zUCSettingsFormats_ContextHelp_DefaultMaskFormat", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGeneral_ContextHelp_AutoBackup {
            get {
                return ResourceManager.GetString("zUCSettingsGeneral_ContextHelp_AutoBackup", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGeneral_ContextHelp_AutoBackupFolder {
            get {
                return ResourceManager.GetString("zUCSettingsGeneral_ContextHelp_AutoBackupFolder", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGeneral_ContextHelp_AutoBackupInterval {
            get {
                return ResourceManager.GetString("zUCSettingsGeneral_ContextHelp_AutoBackupInterval", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGeneral_ContextHelp_AutoBackupNumber {
            get {
                return ResourceManager.GetString("zUCSettingsGeneral_ContextHelp_AutoBackupNumber", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGeneral_ContextHelp_FileOverwriteToRecycleBin {
            get {
                return ResourceManager.GetString("zUCSettingsGeneral_ContextHelp_FileOverwriteToRecycleBin", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGeneral_ContextHelp_FileSaveCreateBackup {
            get {
                return ResourceManager.GetString("zUCSettingsGeneral_ContextHelp_FileSaveCreateBackup", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGeneral_ContextHelp_StartupAutoUpdateCheck {
            get {
                return ResourceManager.GetString("zUCSettingsGeneral_ContextHelp_StartupAutoUpdateCheck", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGeneral_ContextHelp_StartupShowWelcome {
            get {
                return ResourceManager.GetString("zUCSettingsGeneral_ContextHelp_StartupShowWelcome", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGeneral_ContextHelp_UndoDisable {
            get {
                return ResourceManager.GetString("zUCSettingsGeneral_ContextHelp_UndoDisable", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGeneral_ContextHelp_UndoFolder {
            get {
                return ResourceManager.GetString("zUCSettingsGeneral_ContextHelp_UndoFolder", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGeneral_UndoFolderBrowse {
            get {
                return ResourceManager.GetString("zUCSettingsGeneral_UndoFolderBrowse", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGridSnap_ContextHelp_Grid2DShowGrid {
            get {
                return ResourceManager.GetString("zUCSettingsGridSnap_ContextHelp_Grid2DShowGrid", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGridSnap_ContextHelp_Grid3DColorOrigin {
            get {
                return ResourceManager.GetString("zUCSettingsGridSnap_ContextHelp_Grid3DColorOrigin", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGridSnap_ContextHelp_Grid3DShowGrid {
            get {
                return ResourceManager.GetString("zUCSettingsGridSnap_ContextHelp_Grid3DShowGrid", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGridSnap_ContextHelp_SnapAngleValue {
            get {
                return ResourceManager.GetString("zUCSettingsGridSnap_ContextHelp_SnapAngleValue", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGridSnap_ContextHelp_SnapPercentValue {
            get {
                return ResourceManager.GetString("zUCSettingsGridSnap_ContextHelp_SnapPercentValue", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGridSnap_ContextHelp_SnapToAngle {
            get {
                return ResourceManager.GetString("zUCSettingsGridSnap_ContextHelp_SnapToAngle", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGridSnap_ContextHelp_SnapToGrid2D {
            get {
                return ResourceManager.GetString("zUCSettingsGridSnap_ContextHelp_SnapToGrid2D", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGridSnap_ContextHelp_SnapToGrid3D {
            get {
                return ResourceManager.GetString("zUCSettingsGridSnap_ContextHelp_SnapToGrid3D", resourceCulture);
            }
        }
        
        internal static string zUCSettingsGridSnap_ContextHelp_SnapToPercent {
            get {
                return ResourceManager.GetString("zUCSettingsGridSnap_ContextHelp_SnapToPercent", resourceCulture);
            }
        }
        
        internal static string zUCSettingsHeightmap_ContextHelp_ExportG16UseDwordStride {
            get {
                return ResourceManager.GetString("zUCSettingsHeightmap_ContextHelp_ExportG16UseDwordStride", resourceCulture);
            }
        }
        
        internal static string zUCSettingsImage_ContextHelp_ExportColorSourceRGB {
            get {
                return ResourceManager.GetString("zUCSettingsImage_ContextHelp_ExportColorSourceRGB", resourceCulture);
            }
        }
        
        internal static string zUCSettingsImage_ContextHelp_ExportColorSourceRGBA {
            get {
                return ResourceManager.GetString("zUCSettingsImage_ContextHelp_ExportColorSourceRGBA", resourceCulture);
            }
        }
    }
}
