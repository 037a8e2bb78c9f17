namespace QUAMERA.HMES.Properties;


internal partial class Resources {

  internal static string z_SmoothSize_11x11 {
    get {
      return ResourceManager.GetString("z_SmoothSize_11x11", resourceCulture);
    }
  }
  
  internal static string z_SmoothSize_13x13 {
    get {
      return ResourceManager.GetString("z_SmoothSize_13x13", resourceCulture);
    }
  }
  
  internal static string z_SmoothSize_15x15 {
    get {
      return ResourceManager.GetString("z_SmoothSize_15x15", resourceCulture);
    }
  }
  
  internal static string z_SmoothSize_17x17 {
    get {
      return ResourceManager.GetString("z_SmoothSize_17x17", resourceCulture);
    }
  }
  
  internal static string z_SmoothSize_19x19 {
    get {
      return ResourceManager.GetString("z_SmoothSize_19x19", resourceCulture);
    }
  }
  
  internal static string z_SmoothSize_21x21 {
    get {
      return ResourceManager.GetString("z_SmoothSize_21x21", resourceCulture);
    }
  }
  
  internal static string z_SmoothSize_3x3 {
    get {
      return ResourceManager.GetString("z_SmoothSize_3x3", resourceCulture);
    }
  }
  
  internal static string z_SmoothSize_5x5 {
    get {
      return ResourceManager.GetString("z_SmoothSize_5x5", resourceCulture);
    }
  }
  
  internal static string z_SmoothSize_7x7 {
    get {
      return ResourceManager.GetString("z_SmoothSize_7x7", resourceCulture);
    }
  }
  
  internal static string z_SmoothSize_9x9 {
    get {
      return ResourceManager.GetString("z_SmoothSize_9x9", resourceCulture);
    }
  }
  
  internal static string z_SmoothStyle_Average {
    get {
      return ResourceManager.GetString("z_SmoothStyle_Average", resourceCulture);
    }
  }
  
  internal static string z_SmoothStyle_Conservative {
    get {
      return ResourceManager.GetString("z_SmoothStyle_Conservative", resourceCulture);
    }
  }
  
  internal static string z_SmoothStyle_Gaussian {
    get {
      return ResourceManager.GetString("z_SmoothStyle_Gaussian", resourceCulture);
    }
  }
  
  internal static string z_SmoothStyle_Median {
    get {
      return ResourceManager.GetString("z_SmoothStyle_Median", resourceCulture);
    }
  }
  
  internal static string z_SmoothStyle_Middle {
    get {
      return ResourceManager.GetString("z_SmoothStyle_Middle", resourceCulture);
    }
  }
  
  internal static string z_SmoothStyle_Radial {
    get {
      return ResourceManager.GetString("z_SmoothStyle_Radial", resourceCulture);
    }
  }
  
  internal static string z_SpaceModeMap {
    get {
      return ResourceManager.GetString("z_SpaceModeMap", resourceCulture);
    }
  }
  
  internal static string z_SpaceModeWorld {
    get {
      return ResourceManager.GetString("z_SpaceModeWorld", resourceCulture);
    }
  }
  
  internal static string z_Status_DimensionsEqual {
    get {
      return ResourceManager.GetString("z_Status_DimensionsEqual", resourceCulture);
    }
  }
  
  internal static string z_Status_DimensionsGreaterThan {
    get {
      return ResourceManager.GetString("z_Status_DimensionsGreaterThan", resourceCulture);
    }
  }
  
  internal static string z_Status_DimensionsLessThan {
    get {
      return ResourceManager.GetString("z_Status_DimensionsLessThan", resourceCulture);
    }
  }
  
  internal static string z_Status_DimensionsNotEqual {
    get {
      return ResourceManager.GetString("z_Status_DimensionsNotEqual", resourceCulture);
    }
  }
  
  internal static string z_Symbol_Bullet {
    get {
      return ResourceManager.GetString("z_Symbol_Bullet", resourceCulture);
    }
  }
  
  internal static string z_Symbol_CircleBlack {
    get {
      return ResourceManager.GetString("z_Symbol_CircleBlack", resourceCulture);
    }
  }
  
  internal static string z_Symbol_CircleWhite {
    get {
      return ResourceManager.GetString("z_Symbol_CircleWhite", resourceCulture);
    }
  }
  
  internal static string z_Symbol_Copyright {
    get {
      return ResourceManager.GetString("z_Symbol_Copyright", resourceCulture);
    }
  }
  
  internal static string z_Symbol_Degree {
    get {
      return ResourceManager.GetString("z_Symbol_Degree", resourceCulture);
    }
  }
  
  internal static string z_Symbol_Division {
    get {
      return ResourceManager.GetString("z_Symbol_Division", resourceCulture);
    }
  }
  
  internal static string z_Symbol_MiddleDot {
    get {
      return ResourceManager.GetString("z_Symbol_MiddleDot", resourceCulture);
    }
  }
  
  internal static string z_Symbol_Multiplication {
    get {
      return ResourceManager.GetString("z_Symbol_Multiplication", resourceCulture);
    }
  }
  
  internal static string z_Symbol_Registered {
    get {
      return ResourceManager.GetString("z_Symbol_Registered", resourceCulture);
    }
  }
  
  internal static string z_Symbol_SquareBlack {
    get {
      return ResourceManager.GetString("z_Symbol_SquareBlack", resourceCulture);
    }
  }
  
  internal static string z_Symbol_SquareWhite {
    get {
      return ResourceManager.GetString("z_Symbol_SquareWhite", resourceCulture);
    }
  }
  
  internal static string z_Symbol_Trademark {
    get {
      return ResourceManager.GetString("z_Symbol_Trademark", resourceCulture);
    }
  }
  
  internal static string z_Terrain {
    get {
      return ResourceManager.GetString("z_Terrain", resourceCulture);
    }
  }
  
  internal static string z_TextEncoding_ASCII {
    get {
      return ResourceManager.GetString("z_TextEncoding_ASCII", resourceCulture);
    }
  }
  
  internal static string z_TextEncoding_Unicode {
    get {
      return ResourceManager.GetString("z_TextEncoding_Unicode", resourceCulture);
    }
  }
  
  internal static string z_TextEncoding_UTF8 {
    get {
      return ResourceManager.GetString("z_TextEncoding_UTF8", resourceCulture);
    }
  }
  
  internal static string z_TGA_RGB_RGBA {
    get {
      return ResourceManager.GetString("z_TGA_RGB_RGBA", resourceCulture);
    }
  }
  
  internal static string z_thread {
    get {
      return ResourceManager.GetString("z_thread", resourceCulture);
    }
  }
  
  internal static string z_threads {
    get {
      return ResourceManager.GetString("z_threads", resourceCulture);
    }
  }
  
  internal static string z_Threads1 {
    get {
      return ResourceManager.GetString("z_Threads1", resourceCulture);
    }
  }
  
  internal static string z_TIF_Float32 {
    get {
      return ResourceManager.GetString("z_TIF_Float32", resourceCulture);
    }
  }
  
  internal static string z_TIF_Grayscale16 {
    get {
      return ResourceManager.GetString("z_TIF_Grayscale16", resourceCulture);
    }
  }
  
  internal static string z_TIF_Grayscale32 {
    get {
      return ResourceManager.GetString("z_TIF_Grayscale32", resourceCulture);
    }
  }
  
  internal static string z_TIF_Grayscale8 {
    get {
      return ResourceManager.GetString("z_TIF_Grayscale8", resourceCulture);
    }
  }
  
  internal static string z_TIF_GrayscaleRGBA32 {
    get {
      return ResourceManager.GetString("z_TIF_GrayscaleRGBA32", resourceCulture);
    }
  }
  
  internal static string z_TIF_GrayscaleRGBA64 {
    get {
      return ResourceManager.GetString("z_TIF_GrayscaleRGBA64", resourceCulture);
    }
  }
  
  internal static string z_TIF_RGB_RGBA {
    get {
      return ResourceManager.GetString("z_TIF_RGB_RGBA", resourceCulture);
    }
  }
  
  internal static string z_TIF_RGBA32 {
    get {
      return ResourceManager.GetString("z_TIF_RGBA32", resourceCulture);
    }
  }
  
  internal static string z_tiles {
    get {
      return ResourceManager.GetString("z_tiles", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_BuildTerrainStack {
    get {
      return ResourceManager.GetString("z_ToolTip_BuildTerrainStack", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_Clear {
    get {
      return ResourceManager.GetString("z_ToolTip_Clear", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_CollapseTerrainStack {
    get {
      return ResourceManager.GetString("z_ToolTip_CollapseTerrainStack", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_Copy {
    get {
      return ResourceManager.GetString("z_ToolTip_Copy", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_CopyDevice {
    get {
      return ResourceManager.GetString("z_ToolTip_CopyDevice", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_Delete {
    get {
      return ResourceManager.GetString("z_ToolTip_Delete", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_DeleteDevice {
    get {
      return ResourceManager.GetString("z_ToolTip_DeleteDevice", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_Duplicate {
    get {
      return ResourceManager.GetString("z_ToolTip_Duplicate", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_DuplicateDevice {
    get {
      return ResourceManager.GetString("z_ToolTip_DuplicateDevice", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_EditDevice {
    get {
      return ResourceManager.GetString("z_ToolTip_EditDevice", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_Enable {
    get {
      return ResourceManager.GetString("z_ToolTip_Enable", resourceCulture);
    }
  }
  
  internal static string z_Tooltip_FileBrowse {
    get {
      return ResourceManager.GetString("z_Tooltip_FileBrowse", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FileClear {
    get {
      return ResourceManager.GetString("z_ToolTip_FileClear", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FileDelete {
    get {
      return ResourceManager.GetString("z_ToolTip_FileDelete", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FileLoad {
    get {
      return ResourceManager.GetString("z_ToolTip_FileLoad", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FileOpen {
    get {
      return ResourceManager.GetString("z_ToolTip_FileOpen", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FileSave {
    get {
      return ResourceManager.GetString("z_ToolTip_FileSave", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FileSaveAs {
    get {
      return ResourceManager.GetString("z_ToolTip_FileSaveAs", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FolderBrowse {
    get {
      return ResourceManager.GetString("z_ToolTip_FolderBrowse", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FormEventLogViewer_LogDebugEntries {
    get {
      return ResourceManager.GetString("z_ToolTip_FormEventLogViewer_LogDebugEntries", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FormEventLogViewer_LogErrorEntries {
    get {
      return ResourceManager.GetString("z_ToolTip_FormEventLogViewer_LogErrorEntries", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FormEventLogViewer_LogInformationEntries {
    get {
      return ResourceManager.GetString("z_ToolTip_FormEventLogViewer_LogInformationEntries", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FormEventLogViewer_LogWarningEntries {
    get {
      return ResourceManager.GetString("z_ToolTip_FormEventLogViewer_LogWarningEntries", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_FormEventLogViewer_TotalLogEntries {
    get {
      return ResourceManager.GetString("z_ToolTip_FormEventLogViewer_TotalLogEntries", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_LoadOriginalSettings {
    get {
      return ResourceManager.GetString("z_ToolTip_LoadOriginalSettings", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_LoadTerrainStack {
    get {
      return ResourceManager.GetString("z_ToolTip_LoadTerrainStack", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_MoveDeviceDown {
    get {
      return ResourceManager.GetString("z_ToolTip_MoveDeviceDown", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_MoveDeviceUp {
    get {
      return ResourceManager.GetString("z_ToolTip_MoveDeviceUp", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_NewDevice {
    get {
      return ResourceManager.GetString("z_ToolTip_NewDevice", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_NewItem {
    get {
      return ResourceManager.GetString("z_ToolTip_NewItem", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_NewTerrainStack {
    get {
      return ResourceManager.GetString("z_ToolTip_NewTerrainStack", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_Paste {
    get {
      return ResourceManager.GetString("z_ToolTip_Paste", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_PasteDevice {
    get {
      return ResourceManager.GetString("z_ToolTip_PasteDevice", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_Properties {
    get {
      return ResourceManager.GetString("z_ToolTip_Properties", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_Rename {
    get {
      return ResourceManager.GetString("z_ToolTip_Rename", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_ResetToDefaultSettings {
    get {
      return ResourceManager.GetString("z_ToolTip_ResetToDefaultSettings", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_SaveSettings {
    get {
      return ResourceManager.GetString("z_ToolTip_SaveSettings", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_SaveTerrainStack {
    get {
      return ResourceManager.GetString("z_ToolTip_SaveTerrainStack", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_SelectAll {
    get {
      return ResourceManager.GetString("z_ToolTip_SelectAll", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_SelectNone {
    get {
      return ResourceManager.GetString("z_ToolTip_SelectNone", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_SizeToTerrain {
    get {
      return ResourceManager.GetString("z_ToolTip_SizeToTerrain", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_SizeToWorld {
    get {
      return ResourceManager.GetString("z_ToolTip_SizeToWorld", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_Status {
    get {
      return ResourceManager.GetString("z_ToolTip_Status", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_TerrainStackInformation {
    get {
      return ResourceManager.GetString("z_ToolTip_TerrainStackInformation", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_TerrainStackViewDatamap {
    get {
      return ResourceManager.GetString("z_ToolTip_TerrainStackViewDatamap", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_TerrainStackViewMask {
    get {
      return ResourceManager.GetString("z_ToolTip_TerrainStackViewMask", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_TerrainStackViewResultMaskA {
    get {
      return ResourceManager.GetString("z_ToolTip_TerrainStackViewResultMaskA", resourceCulture);
    }
  }
  
  internal static string z_ToolTip_TerrainStackViewResultMaskB {
    get {
      return ResourceManager.GetString("z_ToolTip_TerrainStackViewResultMaskB", resourceCulture);
    }
  }
  
  internal static string z_Triangles {
    get {
      return ResourceManager.GetString("z_Triangles", resourceCulture);
    }
  }
  
  internal static string z_triangles_lc {
    get {
      return ResourceManager.GetString("z_triangles_lc", resourceCulture);
    }
  }
  
  internal static string z_True {
    get {
      return ResourceManager.GetString("z_True", resourceCulture);
    }
  }
  
  internal static string z_TSmap_FileFormat {
    get {
      return ResourceManager.GetString("z_TSmap_FileFormat", resourceCulture);
    }
  }
  
  internal static string z_unit {
    get {
      return ResourceManager.GetString("z_unit", resourceCulture);
    }
  }
  
  internal static string z_units {
    get {
      return ResourceManager.GetString("z_units", resourceCulture);
    }
  }
  
  internal static string z_Unknown {
    get {
      return ResourceManager.GetString("z_Unknown", resourceCulture);
    }
  }
  
  internal static string z_unknown_ {
    get {
      return ResourceManager.GetString("z_unknown_", resourceCulture);
    }
  }
  
  internal static string z_Unsupported_FileFormat {
    get {
      return ResourceManager.GetString("z_Unsupported_FileFormat", resourceCulture);
    }
  }
  
  internal static string z_Untitled {
    get {
      return ResourceManager.GetString("z_Untitled", resourceCulture);
    }
  }
  
  internal static string z_UntitledTSworld {
    get {
      return ResourceManager.GetString("z_UntitledTSworld", resourceCulture);
    }
  }
  
  internal static string z_Version {
    get {
      return ResourceManager.GetString("z_Version", resourceCulture);
    }
  }
  
  internal static string z_Vertices {
    get {
      return ResourceManager.GetString("z_Vertices", resourceCulture);
    }
  }
  
  internal static string z_Voids {
    get {
      return ResourceManager.GetString("z_Voids", resourceCulture);
    }
  }
  
  internal static string z_Wait_PreparingTexture {
    get {
      return ResourceManager.GetString("z_Wait_PreparingTexture", resourceCulture);
    }
  }
  
  internal static string z_Weightmap {
    get {
      return ResourceManager.GetString("z_Weightmap", resourceCulture);
    }
  }
  
  internal static string z_WIC_ImageFormat_BMP {
    get {
      return ResourceManager.GetString("z_WIC_ImageFormat_BMP", resourceCulture);
    }
  }
  
  internal static string z_WIC_ImageFormat_GIF {
    get {
      return ResourceManager.GetString("z_WIC_ImageFormat_GIF", resourceCulture);
    }
  }
  
  internal static string z_WIC_ImageFormat_JPG {
    get {
      return ResourceManager.GetString("z_WIC_ImageFormat_JPG", resourceCulture);
    }
  }
  
  internal static string z_WIC_ImageFormat_JXR {
    get {
      return ResourceManager.GetString("z_WIC_ImageFormat_JXR", resourceCulture);
    }
  }
  
  internal static string z_WIC_ImageFormat_PNG {
    get {
      return ResourceManager.GetString("z_WIC_ImageFormat_PNG", resourceCulture);
    }
  }
  
  internal static string z_WIC_ImageFormat_TIF {
    get {
      return ResourceManager.GetString("z_WIC_ImageFormat_TIF", resourceCulture);
    }
  }
  
  internal static string z_WIC_ImageFormat_Unsupported {
    get {
      return ResourceManager.GetString("z_WIC_ImageFormat_Unsupported", resourceCulture);
    }
  }
  
  internal static string z_Xextent {
    get {
      return ResourceManager.GetString("z_Xextent", resourceCulture);
    }
  }
  
  internal static string z_Yes {
    get {
      return ResourceManager.GetString("z_Yes", resourceCulture);
    }
  }
  
  internal static string z_Yextent {
    get {
      return ResourceManager.GetString("z_Yextent", resourceCulture);
    }
  }
  
  internal static string z_Zextent {
    get {
      return ResourceManager.GetString("z_Zextent", resourceCulture);
    }
  }
  
  internal static string z_ZoomToFit {
    get {
      return ResourceManager.GetString("z_ZoomToFit", resourceCulture);
    }
  }
  
  internal static string zArrayx_MemoryAllocationFailure {
    get {
      return ResourceManager.GetString("zArrayx_MemoryAllocationFailure", resourceCulture);
    }
  }
  
  internal static string zBackBuffer_MemoryAllocationWarning_EventLog {
    get {
      return ResourceManager.GetString("zBackBuffer_MemoryAllocationWarning_EventLog", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_Control {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_Control", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_Control_Action {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_Control_Action", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_Extractor {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_Extractor", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_Extractor_Action {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_Extractor_Action", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_FileLoad {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_FileLoad", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_FileLoad_Action {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_FileLoad_Action", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_FileSave {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_FileSave", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_FileSave_Action {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_FileSave_Action", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_Generator {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_Generator", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_Generator_Action {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_Generator_Action", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_Modifier {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_Modifier", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_Modifier_Action {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_Modifier_Action", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_Noisemap {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_Noisemap", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_Noisemap_Action {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_Noisemap_Action", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_None {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_None", resourceCulture);
    }
  }
  
  internal static string zBDevice_DeviceGroup_None_Action {
    get {
      return ResourceManager.GetString("zBDevice_DeviceGroup_None_Action", resourceCulture);
    }
  }
  
  internal static string zBitField_InvalidBitNumber {
    get {
      return ResourceManager.GetString("zBitField_InvalidBitNumber", resourceCulture);
    }
  }
  
  internal static string zButtonPreviewOptions_Help {
    get {
      return ResourceManager.GetString("zButtonPreviewOptions_Help", resourceCulture);
    }
  }
  
  internal static string zColorComponents_Alpha {
    get {
      return ResourceManager.GetString("zColorComponents_Alpha", resourceCulture);
    }
  }
  
  internal static string zColorComponents_Bilevel {
    get {
      return ResourceManager.GetString("zColorComponents_Bilevel", resourceCulture);
    }
  }
  
  internal static string zColorComponents_Blue {
    get {
      return ResourceManager.GetString("zColorComponents_Blue", resourceCulture);
    }
  }
  
  internal static string zColorComponents_Grayscale {
    get {
      return ResourceManager.GetString("zColorComponents_Grayscale", resourceCulture);
    }
  }
  
  internal static string zColorComponents_Green {
    get {
      return ResourceManager.GetString("zColorComponents_Green", resourceCulture);
    }
  }
  
  internal static string zColorComponents_Red {
    get {
      return ResourceManager.GetString("zColorComponents_Red", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Altitude {
    get {
      return ResourceManager.GetString("zColorset_Name_Altitude", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Arctic {
    get {
      return ResourceManager.GetString("zColorset_Name_Arctic", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_ArcticOcean {
    get {
      return ResourceManager.GetString("zColorset_Name_ArcticOcean", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Canyon {
    get {
      return ResourceManager.GetString("zColorset_Name_Canyon", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_CanyonRiver {
    get {
      return ResourceManager.GetString("zColorset_Name_CanyonRiver", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_ColdToHot {
    get {
      return ResourceManager.GetString("zColorset_Name_ColdToHot", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Custom1 {
    get {
      return ResourceManager.GetString("zColorset_Name_Custom1", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Custom2 {
    get {
      return ResourceManager.GetString("zColorset_Name_Custom2", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Custom3 {
    get {
      return ResourceManager.GetString("zColorset_Name_Custom3", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Custom4 {
    get {
      return ResourceManager.GetString("zColorset_Name_Custom4", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Desert {
    get {
      return ResourceManager.GetString("zColorset_Name_Desert", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_DesertOasis {
    get {
      return ResourceManager.GetString("zColorset_Name_DesertOasis", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Earth {
    get {
      return ResourceManager.GetString("zColorset_Name_Earth", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Grayscale {
    get {
      return ResourceManager.GetString("zColorset_Name_Grayscale", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Lava {
    get {
      return ResourceManager.GetString("zColorset_Name_Lava", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_LavaMolten {
    get {
      return ResourceManager.GetString("zColorset_Name_LavaMolten", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Overhead {
    get {
      return ResourceManager.GetString("zColorset_Name_Overhead", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Sandstone {
    get {
      return ResourceManager.GetString("zColorset_Name_Sandstone", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_SandstoneWater {
    get {
      return ResourceManager.GetString("zColorset_Name_SandstoneWater", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Single {
    get {
      return ResourceManager.GetString("zColorset_Name_Single", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Spectrum {
    get {
      return ResourceManager.GetString("zColorset_Name_Spectrum", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Strata {
    get {
      return ResourceManager.GetString("zColorset_Name_Strata", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_StrataRiver {
    get {
      return ResourceManager.GetString("zColorset_Name_StrataRiver", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_Woodland {
    get {
      return ResourceManager.GetString("zColorset_Name_Woodland", resourceCulture);
    }
  }
  
  internal static string zColorset_Name_WoodlandLake {
    get {
      return ResourceManager.GetString("zColorset_Name_WoodlandLake", resourceCulture);
    }
  }
  
  internal static string zColorx_GrayscaleConversionMethod_Intensity {
    get {
      return ResourceManager.GetString("zColorx_GrayscaleConversionMethod_Intensity", resourceCulture);
    }
  }
  
  internal static string zColorx_GrayscaleConversionMethod_Lightness {
    get {
      return ResourceManager.GetString("zColorx_GrayscaleConversionMethod_Lightness", resourceCulture);
    }
  }
  
  internal static string zColorx_GrayscaleConversionMethod_Luminance601 {
    get {
      return ResourceManager.GetString("zColorx_GrayscaleConversionMethod_Luminance601", resourceCulture);
    }
  }
  
  internal static string zColorx_GrayscaleConversionMethod_Luminance709 {
    get {
      return ResourceManager.GetString("zColorx_GrayscaleConversionMethod_Luminance709", resourceCulture);
    }
  }
  
  internal static string zColorx_GrayscaleConversionMethod_Value {
    get {
      return ResourceManager.GetString("zColorx_GrayscaleConversionMethod_Value", resourceCulture);
    }
  }
  
  internal static string zCommandLine_Checking_EventLog {
    get {
      return ResourceManager.GetString("zCommandLine_Checking_EventLog", resourceCulture);
    }
  }
  
  internal static string zCommandLine_Invalid_EventLog {
    get {
      return ResourceManager.GetString("zCommandLine_Invalid_EventLog", resourceCulture);
    }
  }
  
  internal static string zCommandLine_Parsing_EventLog {
    get {
      return ResourceManager.GetString("zCommandLine_Parsing_EventLog", resourceCulture);
    }
  }
  
  internal static string zCountSamples_Help {
    get {
      return ResourceManager.GetString("zCountSamples_Help", resourceCulture);
    }
  }
  
  internal static string zCRC32_FileOpenDialogTitle {
    get {
      return ResourceManager.GetString("zCRC32_FileOpenDialogTitle", resourceCulture);
    }
  }
  
  internal static string zCRC32_MsgCalculateResult {
    get {
      return ResourceManager.GetString("zCRC32_MsgCalculateResult", resourceCulture);
    }
  }
  
  internal static string zDatamap_MsgBox_NullEmpty {
    get {
      return ResourceManager.GetString("zDatamap_MsgBox_NullEmpty", resourceCulture);
    }
  }
  
  internal static string zDatamap_MsgBox_NullEmptyNoDatamapRange {
    get {
      return ResourceManager.GetString("zDatamap_MsgBox_NullEmptyNoDatamapRange", resourceCulture);
    }
  }
  
  internal static string zDeviceExecute_xformProgress_EventLog_DeviceExecuteTime {
    get {
      return ResourceManager.GetString("zDeviceExecute_xformProgress_EventLog_DeviceExecuteTime", resourceCulture);
    }
  }
  
  internal static string zDeviceExecute_xformProgress_EventLog_DeviceExecuteWarning {
    get {
      return ResourceManager.GetString("zDeviceExecute_xformProgress_EventLog_DeviceExecuteWarning", resourceCulture);
    }
  }
  
  internal static string zDevices_Biome_BeachIslandDevice_Description {
    get {
      return ResourceManager.GetString("zDevices_Biome_BeachIslandDevice_Description", resourceCulture);
    }
  }
  
  internal static string zDevices_Biome_BeachIslandDevice_Name {
    get {
      return ResourceManager.GetString("zDevices_Biome_BeachIslandDevice_Name", resourceCulture);
    }
  }
  
  internal static string zDevices_Biome_BeachIslandDevice_Title {
    get {
      return ResourceManager.GetString("zDevices_Biome_BeachIslandDevice_Title", resourceCulture);
    }
  }
}
