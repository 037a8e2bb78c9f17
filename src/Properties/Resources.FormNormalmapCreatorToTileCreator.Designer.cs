namespace QUAMERA.HMES.Properties {
    internal partial class Resources {
        
        internal static string zFormNormalmapCreator_ContextHelp_NormalmapFormat {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_NormalmapFormat", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_NormalmapLevel {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_NormalmapLevel", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_OutputFile {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_OutputFile", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_OutputZoom100 {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_OutputZoom100", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_OutputZoom200 {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_OutputZoom200", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_OutputZoom50 {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_OutputZoom50", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_OutputZoomToFit {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_OutputZoomToFit", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_SourceFile {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_SourceFile", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_SourceFlipHorizontal {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_SourceFlipHorizontal", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_SourceFlipVertical {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_SourceFlipVertical", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_SourceRotate {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_SourceRotate", resourceCulture);
            }
        }

        internal static string zFormNormalmapCreator_Error_CreateHeightmap {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_Error_CreateHeightmap", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_Error_CreateNormalmap {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_Error_CreateNormalmap", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_Error_LoadingImageFile {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_Error_LoadingImageFile", resourceCulture);
            }
        }

        internal static string zFormNormalmapCreator_Msg_SaveHeightmapFailure {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_Msg_SaveHeightmapFailure", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_Msg_SaveHeightmapSuccess {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_Msg_SaveHeightmapSuccess", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_Msg_SaveNormalmapFailure {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_Msg_SaveNormalmapFailure", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_Msg_SaveNormalmapSuccess {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_Msg_SaveNormalmapSuccess", resourceCulture);
            }
        }

        internal static string zFormNormalmapCreator_SaveNormalmapFile_Title {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_SaveNormalmapFile_Title", resourceCulture);
            }
        }
        
        internal static string zFormProgress_DeviceExecute_UserState_EventLog {
            get {
                return ResourceManager.GetString("zFormProgress_DeviceExecute_UserState_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormProjectProperties_ContextHelp_Author {
            get {
                return ResourceManager.GetString("zFormProjectProperties_ContextHelp_Author", resourceCulture);
            }
        }
        
        internal static string zFormProjectProperties_ContextHelp_Comments {
            get {
                return ResourceManager.GetString("zFormProjectProperties_ContextHelp_Comments", resourceCulture);
            }
        }
        
        internal static string zFormProjectProperties_ContextHelp_Company {
            get {
                return ResourceManager.GetString("zFormProjectProperties_ContextHelp_Company", resourceCulture);
            }
        }
        
        internal static string zFormProjectProperties_ContextHelp_Date {
            get {
                return ResourceManager.GetString("zFormProjectProperties_ContextHelp_Date", resourceCulture);
            }
        }
        
        internal static string zFormProjectProperties_ContextHelp_DateBrowse {
            get {
                return ResourceManager.GetString("zFormProjectProperties_ContextHelp_DateBrowse", resourceCulture);
            }
        }
        
        internal static string zFormProjectProperties_ContextHelp_Subject {
            get {
                return ResourceManager.GetString("zFormProjectProperties_ContextHelp_Subject", resourceCulture);
            }
        }
        
        internal static string zFormProjectProperties_ContextHelp_Title {
            get {
                return ResourceManager.GetString("zFormProjectProperties_ContextHelp_Title", resourceCulture);
            }
        }
        
        internal static string zFormRename_ContextHelp_Filename {
            get {
                return ResourceManager.GetString("zFormRename_ContextHelp_Filename", resourceCulture);
            }
        }
        
        internal static string zFormRename_ContextHelp_Format {
            get {
                return ResourceManager.GetString("zFormRename_ContextHelp_Format", resourceCulture);
            }
        }
        
        internal static string zFormRename_ContextHelp_Name {
            get {
                return ResourceManager.GetString("zFormRename_ContextHelp_Name", resourceCulture);
            }
        }
        
        internal static string zFormScreenshot_ContextHelp_Height {
            get {
                return ResourceManager.GetString("zFormScreenshot_ContextHelp_Height", resourceCulture);
            }
        }
        
        internal static string zFormScreenshot_ContextHelp_Size {
            get {
                return ResourceManager.GetString("zFormScreenshot_ContextHelp_Size", resourceCulture);
            }
        }
        
        internal static string zFormScreenshot_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormScreenshot_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormSettings_ContextHelp_ButtonResetOptions {
            get {
                return ResourceManager.GetString("zFormSettings_ContextHelp_ButtonResetOptions", resourceCulture);
            }
        }
        
        internal static string zFormSettings_Defaults_Question {
            get {
                return ResourceManager.GetString("zFormSettings_Defaults_Question", resourceCulture);
            }
        }
        
        internal static string zFormSettings_MsgBox_ApplicationRestart {
            get {
                return ResourceManager.GetString("zFormSettings_MsgBox_ApplicationRestart", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Colors {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Colors", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Dem {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Dem", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Dimensions {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Dimensions", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Formats {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Formats", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_General {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_General", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_GridSnap {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_GridSnap", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Heightmap {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Heightmap", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Image {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Image", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Interface {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Interface", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Mesh {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Mesh", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Modifiers {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Modifiers", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Preferences {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Preferences", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Scene {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Scene", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_SceneObjects {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_SceneObjects", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Shortcuts {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Shortcuts", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_System {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_System", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_TerrainStack {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_TerrainStack", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Units {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Units", resourceCulture);
            }
        }
        
        internal static string zFormSettings_TabTitle_Viewports {
            get {
                return ResourceManager.GetString("zFormSettings_TabTitle_Viewports", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_Close_EventLog {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_Close_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_ContextHelp_ButtonCheck {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_ContextHelp_ButtonCheck", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_ContextHelp_ButtonUpdate {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_ContextHelp_ButtonUpdate", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_Info_Of {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_Info_Of", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_Info_Today {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_Info_Today", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_Load_EventLog {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_Load_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_majminyeardoy {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_majminyeardoy", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_mmddyyyy {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_mmddyyyy", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_MostRecentCheck {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_MostRecentCheck", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_NewerVersion {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_NewerVersion", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_State_Check {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_State_Check", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_State_Checking {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_State_Checking", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_State_Error {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_State_Error", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_State_UpdateAvailable {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_State_UpdateAvailable", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_State_UpToDate {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_State_UpToDate", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_UpdateAvailable {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_UpdateAvailable", resourceCulture);
            }
        }
        
        internal static string zFormSoftwareUpdate_UpToDate {
            get {
                return ResourceManager.GetString("zFormSoftwareUpdate_UpToDate", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_CreateInterface {
            get {
                return ResourceManager.GetString("zFormSplash_Status_CreateInterface", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_Edition {
            get {
                return ResourceManager.GetString("zFormSplash_Status_Edition", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_Initializing {
            get {
                return ResourceManager.GetString("zFormSplash_Status_Initializing", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_InitOpenGL {
            get {
                return ResourceManager.GetString("zFormSplash_Status_InitOpenGL", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_InitProject {
            get {
                return ResourceManager.GetString("zFormSplash_Status_InitProject", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_InitViewport {
            get {
                return ResourceManager.GetString("zFormSplash_Status_InitViewport", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_MainWindow {
            get {
                return ResourceManager.GetString("zFormSplash_Status_MainWindow", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_NewProject {
            get {
                return ResourceManager.GetString("zFormSplash_Status_NewProject", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_ReadSettings {
            get {
                return ResourceManager.GetString("zFormSplash_Status_ReadSettings", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_Ready {
            get {
                return ResourceManager.GetString("zFormSplash_Status_Ready", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_Recent {
            get {
                return ResourceManager.GetString("zFormSplash_Status_Recent", resourceCulture);
            }
        }
        
        internal static string zFormSplash_Status_RFLUndo {
            get {
                return ResourceManager.GetString("zFormSplash_Status_RFLUndo", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_BrowseMask {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_BrowseMask", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_BrowseOutput {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_BrowseOutput", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_FlipHorizontally {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_FlipHorizontally", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_FlipVertically {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_FlipVertically", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_Format {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_Format", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_Mode {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_Mode", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_Rotate {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_Rotate", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_ViewA {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_ViewA", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_ViewK {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_ViewK", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_ViewRGB {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_ViewRGB", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_Zoom100 {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_Zoom100", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_Zoom200 {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_Zoom200", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_Zoom50 {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_Zoom50", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_ContextHelp_ZoomFit {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_ContextHelp_ZoomFit", resourceCulture);
            }
        }

        internal static string zFormSplatmapCreator_Error_Bitmap4 {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_Error_Bitmap4", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_Error_CreateSplatmap {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_Error_CreateSplatmap", resourceCulture);
            }
        }

        internal static string zFormSplatmapCreator_Format_RGBAK {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_Format_RGBAK", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_Format_RGBX {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_Format_RGBX", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_Format_RGX {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_Format_RGX", resourceCulture);
            }
        }

        internal static string zFormSplatmapCreator_GroupControlMask4_Alpha {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_GroupControlMask4_Alpha", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_GroupControlMask4_AlphaBase {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_GroupControlMask4_AlphaBase", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_GroupControlMask4_BlueBase {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_GroupControlMask4_BlueBase", resourceCulture);
            }
        }

        internal static string zFormSplatmapCreator_LabelInfoMask4_Mask12 {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_LabelInfoMask4_Mask12", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_LabelInfoMask4_Mask123 {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_LabelInfoMask4_Mask123", resourceCulture);
            }
        }

        internal static string zFormSplatmapCreator_MemoryUsed {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_MemoryUsed", resourceCulture);
            }
        }

        internal static string zFormSplatmapCreator_Msg_SaveSplatmapFailure {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_Msg_SaveSplatmapFailure", resourceCulture);
            }
        }
        
        internal static string zFormSplatmapCreator_Msg_SaveSplatmapSuccess {
            get {
                return ResourceManager.GetString("zFormSplatmapCreator_Msg_SaveSplatmapSuccess", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_ContextHelp_StatisticsInfo {
            get {
                return ResourceManager.GetString("zFormStatistics_ContextHelp_StatisticsInfo", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_ContextHelp_StatisticsType {
            get {
                return ResourceManager.GetString("zFormStatistics_ContextHelp_StatisticsType", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_GraphTypes_Altitude {
            get {
                return ResourceManager.GetString("zFormStatistics_GraphTypes_Altitude", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_GraphTypes_AltitudeNormal {
            get {
                return ResourceManager.GetString("zFormStatistics_GraphTypes_AltitudeNormal", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_GraphTypes_Deviation {
            get {
                return ResourceManager.GetString("zFormStatistics_GraphTypes_Deviation", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_GraphTypes_DeviationNormal {
            get {
                return ResourceManager.GetString("zFormStatistics_GraphTypes_DeviationNormal", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_GraphTypes_Histogram {
            get {
                return ResourceManager.GetString("zFormStatistics_GraphTypes_Histogram", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_GraphTypes_HistogramNormal {
            get {
                return ResourceManager.GetString("zFormStatistics_GraphTypes_HistogramNormal", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_GraphTypes_Range {
            get {
                return ResourceManager.GetString("zFormStatistics_GraphTypes_Range", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_GraphTypes_RangeNormal {
            get {
                return ResourceManager.GetString("zFormStatistics_GraphTypes_RangeNormal", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_High {
            get {
                return ResourceManager.GetString("zFormStatistics_High", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Low {
            get {
                return ResourceManager.GetString("zFormStatistics_Low", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Mean {
            get {
                return ResourceManager.GetString("zFormStatistics_Mean", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Median {
            get {
                return ResourceManager.GetString("zFormStatistics_Median", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Middle {
            get {
                return ResourceManager.GetString("zFormStatistics_Middle", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Mode {
            get {
                return ResourceManager.GetString("zFormStatistics_Mode", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Status_PostAltitude {
            get {
                return ResourceManager.GetString("zFormStatistics_Status_PostAltitude", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Status_PostDeviation {
            get {
                return ResourceManager.GetString("zFormStatistics_Status_PostDeviation", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Status_PostHistogram {
            get {
                return ResourceManager.GetString("zFormStatistics_Status_PostHistogram", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Status_PostRange {
            get {
                return ResourceManager.GetString("zFormStatistics_Status_PostRange", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Status_PreAltitude {
            get {
                return ResourceManager.GetString("zFormStatistics_Status_PreAltitude", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Status_PreDeviation {
            get {
                return ResourceManager.GetString("zFormStatistics_Status_PreDeviation", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Status_PreHistogram {
            get {
                return ResourceManager.GetString("zFormStatistics_Status_PreHistogram", resourceCulture);
            }
        }
        
        internal static string zFormStatistics_Status_PreRange {
            get {
                return ResourceManager.GetString("zFormStatistics_Status_PreRange", resourceCulture);
            }
        }
        
        internal static string zFormSystemInfo_ContextHelp_Property {
            get {
                return ResourceManager.GetString("zFormSystemInfo_ContextHelp_Property", resourceCulture);
            }
        }
        
        internal static string zFormSystemInfo_ContextHelp_Save {
            get {
                return ResourceManager.GetString("zFormSystemInfo_ContextHelp_Save", resourceCulture);
            }
        }

        internal static string zFormSystemInfo_EventLog_FileSaveSuccessful {
            get {
                return ResourceManager.GetString("zFormSystemInfo_EventLog_FileSaveSuccessful", resourceCulture);
            }
        }
        
        internal static string zFormSystemInfo_File_eof {
            get {
                return ResourceManager.GetString("zFormSystemInfo_File_eof", resourceCulture);
            }
        }
        
        internal static string zFormSystemInfo_File_Printedon {
            get {
                return ResourceManager.GetString("zFormSystemInfo_File_Printedon", resourceCulture);
            }
        }
        
        internal static string zFormSystemInfo_FileTitle {
            get {
                return ResourceManager.GetString("zFormSystemInfo_FileTitle", resourceCulture);
            }
        }
        
        internal static string zFormSystemInfo_SaveFilename {
            get {
                return ResourceManager.GetString("zFormSystemInfo_SaveFilename", resourceCulture);
            }
        }
        
        internal static string zFormSystemInfo_SaveTitle {
            get {
                return ResourceManager.GetString("zFormSystemInfo_SaveTitle", resourceCulture);
            }
        }
        
        internal static string zFormTerrainStackItemProperties_ContextHelp_ButtonReset {
            get {
                return ResourceManager.GetString("zFormTerrainStackItemProperties_ContextHelp_ButtonReset", resourceCulture);
            }
        }
        
        internal static string zFormTerrainStackItemProperties_ContextHelp_CheckEditDoSaveDatamap {
            get {
                return ResourceManager.GetString("zFormTerrainStackItemProperties_ContextHelp_CheckEditDoSaveDatamap", resourceCulture);
            }
        }
        
        internal static string zFormTerrainStackItemProperties_ContextHelp_CheckEditDoSaveMask {
            get {
                return ResourceManager.GetString("zFormTerrainStackItemProperties_ContextHelp_CheckEditDoSaveMask", resourceCulture);
            }
        }
        
        internal static string zFormTerrainStackItemProperties_ContextHelp_CheckEditDoSaveResultMasks {
            get {
                return ResourceManager.GetString("zFormTerrainStackItemProperties_ContextHelp_CheckEditDoSaveResultMasks", resourceCulture);
            }
        }
        
        internal static string zFormTerrainStackItemProperties_ContextHelp_TextEditDatamapFilename {
            get {
                return ResourceManager.GetString("zFormTerrainStackItemProperties_ContextHelp_TextEditDatamapFilename", resourceCulture);
            }
        }
        
        internal static string zFormTerrainStackItemProperties_ContextHelp_TextEditDeviceComment {
            get {
                return ResourceManager.GetString("zFormTerrainStackItemProperties_ContextHelp_TextEditDeviceComment", resourceCulture);
            }
        }
        
        internal static string zFormTerrainStackItemProperties_ContextHelp_TextEditMaskFilename {
            get {
                return ResourceManager.GetString("zFormTerrainStackItemProperties_ContextHelp_TextEditMaskFilename", resourceCulture);
            }
        }
        
        internal static string zFormTerrainStackItemProperties_ContextHelp_TextEditResultMaskABFilename {
            get {
                return ResourceManager.GetString("zFormTerrainStackItemProperties_ContextHelp_TextEditResultMaskABFilename", resourceCulture);
            }
        }
        
        internal static string zFormTextureResize_ContextHelp_Resolution {
            get {
                return ResourceManager.GetString("zFormTextureResize_ContextHelp_Resolution", resourceCulture);
            }
        }
        
        internal static string zFormTextureResize_ContextHelp_SaveAsBrowse {
            get {
                return ResourceManager.GetString("zFormTextureResize_ContextHelp_SaveAsBrowse", resourceCulture);
            }
        }
        
        internal static string zFormTextureResize_ContextHelp_SaveAsFilespec {
            get {
                return ResourceManager.GetString("zFormTextureResize_ContextHelp_SaveAsFilespec", resourceCulture);
            }
        }
        
        internal static string zFormTextureResize_ContextHelp_SaveFile {
            get {
                return ResourceManager.GetString("zFormTextureResize_ContextHelp_SaveFile", resourceCulture);
            }
        }
        
        internal static string zFormTextureResize_ContextHelp_SaveFileOverwrite {
            get {
                return ResourceManager.GetString("zFormTextureResize_ContextHelp_SaveFileOverwrite", resourceCulture);
            }
        }
        
        internal static string zFormTextureResize_FileAppendResized {
            get {
                return ResourceManager.GetString("zFormTextureResize_FileAppendResized", resourceCulture);
            }
        }
        
        internal static string zFormTextureResize_FileSaveDialogTitle_Texture {
            get {
                return ResourceManager.GetString("zFormTextureResize_FileSaveDialogTitle_Texture", resourceCulture);
            }
        }
        
        internal static string zFormTextureResize_FilespecNotSpecified {
            get {
                return ResourceManager.GetString("zFormTextureResize_FilespecNotSpecified", resourceCulture);
            }
        }
        
        internal static string zFormTextureResize_GDIBitmap {
            get {
                return ResourceManager.GetString("zFormTextureResize_GDIBitmap", resourceCulture);
            }
        }
        
        internal static string zFormTextureResize_Information {
            get {
                return ResourceManager.GetString("zFormTextureResize_Information", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_ConvertGray {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_ConvertGray", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_FetchDatamap {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_FetchDatamap", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_HeightTileCount {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_HeightTileCount", resourceCulture);
            }
        }
    }
}
