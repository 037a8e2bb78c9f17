namespace QUAMERA.HMES.Properties {
    internal partial class Resources {
        
        internal static string zDevices_Modifiers_SpinDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SpinDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SpinDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SpinDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_StratifyDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_StratifyDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_StratifyDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_StratifyDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_StratifyDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_StratifyDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_StretchDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_StretchDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_StretchDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_StretchDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_StretchDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_StretchDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TerraceDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TerraceDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TerraceDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TerraceDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TerraceDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TerraceDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ThresholdDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ThresholdDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ThresholdDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ThresholdDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ThresholdDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ThresholdDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Tileable_BlendStyle_Curved {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Tileable_BlendStyle_Curved", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Tileable_BlendStyle_Linear {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Tileable_BlendStyle_Linear", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TileableDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TileableDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TileableDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TileableDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TileableDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TileableDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TiltDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TiltDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TiltDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TiltDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TiltDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TiltDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TransformDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TransformDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TransformDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TransformDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_TransformDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_TransformDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_VoidFillDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_VoidFillDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_VoidFillDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_VoidFillDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_VoidFillDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_VoidFillDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_VoidFixDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_VoidFixDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_VoidFixDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_VoidFixDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_VoidFixDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_VoidFixDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_ToClipboard_Error {
            get {
                return ResourceManager.GetString("zDevices_ToClipboard_Error", resourceCulture);
            }
        }
        
        internal static string zDimensions_Msg_SizeMaximum {
            get {
                return ResourceManager.GetString("zDimensions_Msg_SizeMaximum", resourceCulture);
            }
        }
        
        internal static string zDimensions_Msg_SizeMaximum2 {
            get {
                return ResourceManager.GetString("zDimensions_Msg_SizeMaximum2", resourceCulture);
            }
        }
        
        internal static string zDimensions_Msg_SizeMaximum3 {
            get {
                return ResourceManager.GetString("zDimensions_Msg_SizeMaximum3", resourceCulture);
            }
        }
        
        internal static string zDimensions_Msg_SizeMaximum4 {
            get {
                return ResourceManager.GetString("zDimensions_Msg_SizeMaximum4", resourceCulture);
            }
        }
        
        internal static string zDimensions_Msg_SizeMinimum {
            get {
                return ResourceManager.GetString("zDimensions_Msg_SizeMinimum", resourceCulture);
            }
        }
        
        internal static string zDraw_FilledTriangle_Direction_Down {
            get {
                return ResourceManager.GetString("zDraw_FilledTriangle_Direction_Down", resourceCulture);
            }
        }
        
        internal static string zDraw_FilledTriangle_Direction_Left {
            get {
                return ResourceManager.GetString("zDraw_FilledTriangle_Direction_Left", resourceCulture);
            }
        }
        
        internal static string zDraw_FilledTriangle_Direction_Right {
            get {
                return ResourceManager.GetString("zDraw_FilledTriangle_Direction_Right", resourceCulture);
            }
        }
        
        internal static string zDraw_FilledTriangle_Direction_Up {
            get {
                return ResourceManager.GetString("zDraw_FilledTriangle_Direction_Up", resourceCulture);
            }
        }
        
        internal static string zDraw_FilledTriangle_Style_Coordinate {
            get {
                return ResourceManager.GetString("zDraw_FilledTriangle_Style_Coordinate", resourceCulture);
            }
        }
        
        internal static string zDraw_FilledTriangle_Style_Isosceles {
            get {
                return ResourceManager.GetString("zDraw_FilledTriangle_Style_Isosceles", resourceCulture);
            }
        }
        
        internal static string zEditor_Function_MaterialAutoMaterialExport_Success {
            get {
                return ResourceManager.GetString("zEditor_Function_MaterialAutoMaterialExport_Success", resourceCulture);
            }
        }
        
        internal static string zEditorScene_Water_WaterStyle_Color {
            get {
                return ResourceManager.GetString("zEditorScene_Water_WaterStyle_Color", resourceCulture);
            }
        }
        
        internal static string zEditorScene_Water_WaterStyle_MultiTexture {
            get {
                return ResourceManager.GetString("zEditorScene_Water_WaterStyle_MultiTexture", resourceCulture);
            }
        }
        
        internal static string zEditorScene_Water_WaterStyle_Texture {
            get {
                return ResourceManager.GetString("zEditorScene_Water_WaterStyle_Texture", resourceCulture);
            }
        }
        
        internal static string zErrorManager_SourceNotSpecified {
            get {
                return ResourceManager.GetString("zErrorManager_SourceNotSpecified", resourceCulture);
            }
        }
        
        internal static string zEventLog_EventLevelDebug {
            get {
                return ResourceManager.GetString("zEventLog_EventLevelDebug", resourceCulture);
            }
        }
        
        internal static string zEventLog_EventLevelError {
            get {
                return ResourceManager.GetString("zEventLog_EventLevelError", resourceCulture);
            }
        }
        
        internal static string zEventLog_EventLevelInformation {
            get {
                return ResourceManager.GetString("zEventLog_EventLevelInformation", resourceCulture);
            }
        }
        
        internal static string zEventLog_EventLevelWarning {
            get {
                return ResourceManager.GetString("zEventLog_EventLevelWarning", resourceCulture);
            }
        }
        
        internal static string zEventLog_FileExtension {
            get {
                return ResourceManager.GetString("zEventLog_FileExtension", resourceCulture);
            }
        }
        
        internal static string zEventLog_FileHeader {
            get {
                return ResourceManager.GetString("zEventLog_FileHeader", resourceCulture);
            }
        }
        
        internal static string zEventLog_LoggingLevelListDebug {
            get {
                return ResourceManager.GetString("zEventLog_LoggingLevelListDebug", resourceCulture);
            }
        }
        
        internal static string zEventLog_LoggingLevelListNormal {
            get {
                return ResourceManager.GetString("zEventLog_LoggingLevelListNormal", resourceCulture);
            }
        }
        
        internal static string zEventLog_zEventLevelDebug {
            get {
                return ResourceManager.GetString("zEventLog_zEventLevelDebug", resourceCulture);
            }
        }
        
        internal static string zFileBrowse_SaveBitmap_FormTitle {
            get {
                return ResourceManager.GetString("zFileBrowse_SaveBitmap_FormTitle", resourceCulture);
            }
        }
        
        internal static string zFileBrowse_SaveText_FormTitle {
            get {
                return ResourceManager.GetString("zFileBrowse_SaveText_FormTitle", resourceCulture);
            }
        }
        
        internal static string zFileBrowse_SaveTextRtf_FormTitle {
            get {
                return ResourceManager.GetString("zFileBrowse_SaveTextRtf_FormTitle", resourceCulture);
            }
        }
        
        internal static string zFileCreateHeader_Msg_Error {
            get {
                return ResourceManager.GetString("zFileCreateHeader_Msg_Error", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_Colorset_DefaultFilename {
            get {
                return ResourceManager.GetString("zFileDialogx_Colorset_DefaultFilename", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetBrushOpenFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetBrushOpenFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetColorsetOpenFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetColorsetOpenFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetColorsetSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetColorsetSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetCsvTextOpenFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetCsvTextOpenFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetDevExpressSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetDevExpressSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetDeviceOpenFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetDeviceOpenFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetDeviceSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetDeviceSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetHeightmapOpenFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetHeightmapOpenFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetHeightmapSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetHeightmapSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetImageGrayscaleSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetImageGrayscaleSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetImageSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetImageSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetMaskOpenFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetMaskOpenFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetMaskSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetMaskSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetNoisemapOpenFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetNoisemapOpenFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetNoisemapSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetNoisemapSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetProjectOpenFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetProjectOpenFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetProjectSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetProjectSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetSplatmapSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetSplatmapSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetTerrainExportFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetTerrainExportFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetTerrainImportFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetTerrainImportFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetTerrainOpenFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetTerrainOpenFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetTerrainSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetTerrainSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetTerrainStackOpenFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetTerrainStackOpenFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetTerrainStackSaveFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetTerrainStackSaveFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_GetTextureOpenFilespec_Title {
            get {
                return ResourceManager.GetString("zFileDialogx_GetTextureOpenFilespec_Title", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_MsgBox_UnsupportedDocumentFormat {
            get {
                return ResourceManager.GetString("zFileDialogx_MsgBox_UnsupportedDocumentFormat", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_MsgBox_UnsupportedFileFormat {
            get {
                return ResourceManager.GetString("zFileDialogx_MsgBox_UnsupportedFileFormat", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_MsgBox_UnsupportedHeightmapFormat {
            get {
                return ResourceManager.GetString("zFileDialogx_MsgBox_UnsupportedHeightmapFormat", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_MsgBox_UnsupportedImageFormat {
            get {
                return ResourceManager.GetString("zFileDialogx_MsgBox_UnsupportedImageFormat", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_MsgBox_UnsupportedMaskFormat {
            get {
                return ResourceManager.GetString("zFileDialogx_MsgBox_UnsupportedMaskFormat", resourceCulture);
            }
        }
        
        internal static string zFileDialogx_MsgBox_UnsupportedMeshFormat {
            get {
                return ResourceManager.GetString("zFileDialogx_MsgBox_UnsupportedMeshFormat", resourceCulture);
            }
        }
        
        internal static string zFileFormat_TSworld_EventLog_FileBlockError {
            get {
                return ResourceManager.GetString("zFileFormat_TSworld_EventLog_FileBlockError", resourceCulture);
            }
        }
        
        internal static string zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize {
            get {
                return ResourceManager.GetString("zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockSize", resourceCulture);
            }
        }
        
        internal static string zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion {
            get {
                return ResourceManager.GetString("zFileFormat_TSworld_EventLog_FileBlockSkipped_BlockVersion", resourceCulture);
            }
        }
        
        internal static string zFileFormatImportExport_FileFormatUnknown {
            get {
                return ResourceManager.GetString("zFileFormatImportExport_FileFormatUnknown", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_3DS {
            get {
                return ResourceManager.GetString("zFileFormatIndex_3DS", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_All {
            get {
                return ResourceManager.GetString("zFileFormatIndex_All", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_ASC {
            get {
                return ResourceManager.GetString("zFileFormatIndex_ASC", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_ASC_ADESK {
            get {
                return ResourceManager.GetString("zFileFormatIndex_ASC_ADESK", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_ASC_ESRI {
            get {
                return ResourceManager.GetString("zFileFormatIndex_ASC_ESRI", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_ASE {
            get {
                return ResourceManager.GetString("zFileFormatIndex_ASE", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_BIL {
            get {
                return ResourceManager.GetString("zFileFormatIndex_BIL", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_BMP_G16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_BMP_G16", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_BMP_GDI {
            get {
                return ResourceManager.GetString("zFileFormatIndex_BMP_GDI", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_BMP_WIC {
            get {
                return ResourceManager.GetString("zFileFormatIndex_BMP_WIC", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_BT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_BT", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_CSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_CSV", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_DEM_GTOPO {
            get {
                return ResourceManager.GetString("zFileFormatIndex_DEM_GTOPO", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_DEM_SDTS {
            get {
                return ResourceManager.GetString("zFileFormatIndex_DEM_SDTS", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_DEM_VP4 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_DEM_VP4", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_DSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_DSV", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_DXF {
            get {
                return ResourceManager.GetString("zFileFormatIndex_DXF", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_FBX {
            get {
                return ResourceManager.GetString("zFileFormatIndex_FBX", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_FLT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_FLT", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_GIF_GDI {
            get {
                return ResourceManager.GetString("zFileFormatIndex_GIF_GDI", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_GIF_WIC {
            get {
                return ResourceManager.GetString("zFileFormatIndex_GIF_WIC", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_HGT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_HGT", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_JPG_GDI {
            get {
                return ResourceManager.GetString("zFileFormatIndex_JPG_GDI", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_JPG_WIC {
            get {
                return ResourceManager.GetString("zFileFormatIndex_JPG_WIC", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_JXR {
            get {
                return ResourceManager.GetString("zFileFormatIndex_JXR", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_LWO {
            get {
                return ResourceManager.GetString("zFileFormatIndex_LWO", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_None {
            get {
                return ResourceManager.GetString("zFileFormatIndex_None", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_OBJ {
            get {
                return ResourceManager.GetString("zFileFormatIndex_OBJ", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PAM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PAM", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PBM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PBM", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PCX {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PCX", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PFM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PFM", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PGM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PGM", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PNG_GDI {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PNG_GDI", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PNG_LIB {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PNG_LIB", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PNG_WIC {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PNG_WIC", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PNG_WIC_RGB16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PNG_WIC_RGB16", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PNG_WIC_RGB24 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PNG_WIC_RGB24", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PNM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PNM", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PPM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PPM", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_PSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_PSV", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_R16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_R16", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_R32 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_R32", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_R64 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_R64", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_R8 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_R8", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_RAW {
            get {
                return ResourceManager.GetString("zFileFormatIndex_RAW", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_RSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_RSV", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_SB {
            get {
                return ResourceManager.GetString("zFileFormatIndex_SB", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_SSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_SSV", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_3DS {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_3DS", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_ASC {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_ASC", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_ASC_ESRI {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_ASC_ESRI", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_ASE {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_ASE", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_BIL {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_BIL", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_BMP {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_BMP", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_BMP_G16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_BMP_G16", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_BT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_BT", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_CSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_CSV", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_DEM_GTOPO {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_DEM_GTOPO", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_DEM_VP4 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_DEM_VP4", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_DSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_DSV", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_FBX {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_FBX", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_FLT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_FLT", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_GIF {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_GIF", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_HGT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_HGT", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_JPG {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_JPG", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_JXR {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_JXR", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_OBJ {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_OBJ", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_PAM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_PAM", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_PBM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_PBM", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_PFM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_PFM", resourceCulture);
            }
        }
        
        internal static string zFileFormatIndex_Status_Exported_PGM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_PGM", resourceCulture);
            }
        }
    }
}
