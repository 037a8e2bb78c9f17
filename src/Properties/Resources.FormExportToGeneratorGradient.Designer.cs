namespace QUAMERA.HMES.Properties {
    internal partial class Resources {
        
        internal static string zFormExport_ContextHelp_HeaderUpperCase {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_HeaderUpperCase", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_LineDelimiter {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_LineDelimiter", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_LineDelimiterType {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_LineDelimiterType", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshCenterXY {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshCenterXY", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshCreateMaterial {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshCreateMaterial", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshFlipYAxis {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshFlipYAxis", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshIncludeObjectName {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshIncludeObjectName", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshIncludeSmoothingGroup {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshIncludeSmoothingGroup", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshIncludeTextureCoordinates {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshIncludeTextureCoordinates", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshIncludeVertexColors {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshIncludeVertexColors", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshReverseVertexOrder {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshReverseVertexOrder", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshSaveTextures {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshSaveTextures", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshVertexAccuracy {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshVertexAccuracy", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshVertexSpacing {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshVertexSpacing", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshXOriginOffset {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshXOriginOffset", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshYOriginOffset {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshYOriginOffset", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_MeshZOffset {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_MeshZOffset", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_Normalize {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_Normalize", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_Orientation {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_Orientation", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_SaveTextures {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_SaveTextures", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_TextEncoding {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_TextEncoding", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_TextLineLength {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_TextLineLength", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_WriteFileHeader {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_WriteFileHeader", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_WriteHeaderFile {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_WriteHeaderFile", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_WriteHeaderFileFormat {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_WriteHeaderFileFormat", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_ZOffset {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_ZOffset", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_ZScale {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_ZScale", resourceCulture);
            }
        }
        
        internal static string zFormExport_DataType01bit {
            get {
                return ResourceManager.GetString("zFormExport_DataType01bit", resourceCulture);
            }
        }
        
        internal static string zFormExport_DataType08bit {
            get {
                return ResourceManager.GetString("zFormExport_DataType08bit", resourceCulture);
            }
        }
        
        internal static string zFormExport_DataType16bit {
            get {
                return ResourceManager.GetString("zFormExport_DataType16bit", resourceCulture);
            }
        }
        
        internal static string zFormExport_DataType32bit {
            get {
                return ResourceManager.GetString("zFormExport_DataType32bit", resourceCulture);
            }
        }
        
        internal static string zFormExportBMP_Title_BMP {
            get {
                return ResourceManager.GetString("zFormExportBMP_Title_BMP", resourceCulture);
            }
        }
        
        internal static string zFormExportBMP_Title_G16 {
            get {
                return ResourceManager.GetString("zFormExportBMP_Title_G16", resourceCulture);
            }
        }
        
        internal static string zFormExportHGT_ContextHelp_Resolution {
            get {
                return ResourceManager.GetString("zFormExportHGT_ContextHelp_Resolution", resourceCulture);
            }
        }
        
        internal static string zFormExportHGT_ContextHelp_UseUnits {
            get {
                return ResourceManager.GetString("zFormExportHGT_ContextHelp_UseUnits", resourceCulture);
            }
        }
        
        internal static string zFormExportImage_ValidateMaximumResolution {
            get {
                return ResourceManager.GetString("zFormExportImage_ValidateMaximumResolution", resourceCulture);
            }
        }
        
        internal static string zFormExportImport_ContextHelp_CellSize {
            get {
                return ResourceManager.GetString("zFormExportImport_ContextHelp_CellSize", resourceCulture);
            }
        }
        
        internal static string zFormExportImport_ContextHelp_ColorFormat {
            get {
                return ResourceManager.GetString("zFormExportImport_ContextHelp_ColorFormat", resourceCulture);
            }
        }
        
        internal static string zFormExportImport_ContextHelp_FileFormats {
            get {
                return ResourceManager.GetString("zFormExportImport_ContextHelp_FileFormats", resourceCulture);
            }
        }
        
        internal static string zFormExportImport_ContextHelp_Length {
            get {
                return ResourceManager.GetString("zFormExportImport_ContextHelp_Length", resourceCulture);
            }
        }
        
        internal static string zFormExportImport_ContextHelp_MeshSwapYZAxis {
            get {
                return ResourceManager.GetString("zFormExportImport_ContextHelp_MeshSwapYZAxis", resourceCulture);
            }
        }
        
        internal static string zFormExportImport_ContextHelp_NoDataValue {
            get {
                return ResourceManager.GetString("zFormExportImport_ContextHelp_NoDataValue", resourceCulture);
            }
        }
        
        internal static string zFormExportImport_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormExportImport_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormExportImport_ContextHelp_XCenter {
            get {
                return ResourceManager.GetString("zFormExportImport_ContextHelp_XCenter", resourceCulture);
            }
        }
        
        internal static string zFormExportImport_ContextHelp_XCorner {
            get {
                return ResourceManager.GetString("zFormExportImport_ContextHelp_XCorner", resourceCulture);
            }
        }
        
        internal static string zFormExportImport_ContextHelp_YCenter {
            get {
                return ResourceManager.GetString("zFormExportImport_ContextHelp_YCenter", resourceCulture);
            }
        }
        
        internal static string zFormExportImport_ContextHelp_YCorner {
            get {
                return ResourceManager.GetString("zFormExportImport_ContextHelp_YCorner", resourceCulture);
            }
        }
        
        internal static string zFormExportImportPNG_ImageAPI_GDI {
            get {
                return ResourceManager.GetString("zFormExportImportPNG_ImageAPI_GDI", resourceCulture);
            }
        }
        
        internal static string zFormExportImportPNG_ImageAPI_LIB {
            get {
                return ResourceManager.GetString("zFormExportImportPNG_ImageAPI_LIB", resourceCulture);
            }
        }
        
        internal static string zFormExportImportPNG_ImageAPI_WIC {
            get {
                return ResourceManager.GetString("zFormExportImportPNG_ImageAPI_WIC", resourceCulture);
            }
        }
        
        internal static string zFormExportImportTIF_ImageAPI_GDI {
            get {
                return ResourceManager.GetString("zFormExportImportTIF_ImageAPI_GDI", resourceCulture);
            }
        }
        
        internal static string zFormExportImportTIF_ImageAPI_LIB {
            get {
                return ResourceManager.GetString("zFormExportImportTIF_ImageAPI_LIB", resourceCulture);
            }
        }
        
        internal static string zFormExportImportTIF_ImageAPI_WIC {
            get {
                return ResourceManager.GetString("zFormExportImportTIF_ImageAPI_WIC", resourceCulture);
            }
        }
        
        internal static string zFormExportImportVP4_ContextHelp_Compression {
            get {
                return ResourceManager.GetString("zFormExportImportVP4_ContextHelp_Compression", resourceCulture);
            }
        }
        
        internal static string zFormExportImportVP4_ContextHelp_HeaderComment {
            get {
                return ResourceManager.GetString("zFormExportImportVP4_ContextHelp_HeaderComment", resourceCulture);
            }
        }
        
        internal static string zFormExportImportVP4_ContextHelp_HeaderName {
            get {
                return ResourceManager.GetString("zFormExportImportVP4_ContextHelp_HeaderName", resourceCulture);
            }
        }
        
        internal static string zFormExportImportVP4_ContextHelp_Size {
            get {
                return ResourceManager.GetString("zFormExportImportVP4_ContextHelp_Size", resourceCulture);
            }
        }
        
        internal static string zFormExportPNG_Title_RGB16 {
            get {
                return ResourceManager.GetString("zFormExportPNG_Title_RGB16", resourceCulture);
            }
        }
        
        internal static string zFormExportPNG_Title_RGB24 {
            get {
                return ResourceManager.GetString("zFormExportPNG_Title_RGB24", resourceCulture);
            }
        }
        
        internal static string zFormExportPNM_TitlePam {
            get {
                return ResourceManager.GetString("zFormExportPNM_TitlePam", resourceCulture);
            }
        }
        
        internal static string zFormExportPNM_TitlePbm {
            get {
                return ResourceManager.GetString("zFormExportPNM_TitlePbm", resourceCulture);
            }
        }
        
        internal static string zFormExportPNM_TitlePfm {
            get {
                return ResourceManager.GetString("zFormExportPNM_TitlePfm", resourceCulture);
            }
        }
        
        internal static string zFormExportPNM_TitlePgm {
            get {
                return ResourceManager.GetString("zFormExportPNM_TitlePgm", resourceCulture);
            }
        }
        
        internal static string zFormExportPNM_TitlePnm {
            get {
                return ResourceManager.GetString("zFormExportPNM_TitlePnm", resourceCulture);
            }
        }
        
        internal static string zFormExportPNM_TitlePpm {
            get {
                return ResourceManager.GetString("zFormExportPNM_TitlePpm", resourceCulture);
            }
        }
        
        internal static string zFormExportT3D_ContextHelp_DrawScale3D {
            get {
                return ResourceManager.GetString("zFormExportT3D_ContextHelp_DrawScale3D", resourceCulture);
            }
        }
        
        internal static string zFormExportT3D_ContextHelp_Orientation {
            get {
                return ResourceManager.GetString("zFormExportT3D_ContextHelp_Orientation", resourceCulture);
            }
        }
        
        internal static string zFormExportTGA_ContextHelp_Enhanced {
            get {
                return ResourceManager.GetString("zFormExportTGA_ContextHelp_Enhanced", resourceCulture);
            }
        }
        
        internal static string zFormExportTSmap_ContextHelp_Comment {
            get {
                return ResourceManager.GetString("zFormExportTSmap_ContextHelp_Comment", resourceCulture);
            }
        }
        
        internal static string zFormExportTSmap_ContextHelp_Compression {
            get {
                return ResourceManager.GetString("zFormExportTSmap_ContextHelp_Compression", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_ASC {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_ASC", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_CSV {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_CSV", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_DSV {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_DSV", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_PSV {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_PSV", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_RSV {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_RSV", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_SSV {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_SSV", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_TAB {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_TAB", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_TSV {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_TSV", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_TXT {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_TXT", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_USV {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_USV", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_VP4 {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_VP4", resourceCulture);
            }
        }
        
        internal static string zFormExportTXT_Title_XYZ {
            get {
                return ResourceManager.GetString("zFormExportTXT_Title_XYZ", resourceCulture);
            }
        }
        
        internal static string zFormExportVP4_ContextHelp_RangeConversion {
            get {
                return ResourceManager.GetString("zFormExportVP4_ContextHelp_RangeConversion", resourceCulture);
            }
        }
        
        internal static string zFormExtractor_ContextHelp_Brightness {
            get {
                return ResourceManager.GetString("zFormExtractor_ContextHelp_Brightness", resourceCulture);
            }
        }
        
        internal static string zFormExtractor_ContextHelp_Contrast {
            get {
                return ResourceManager.GetString("zFormExtractor_ContextHelp_Contrast", resourceCulture);
            }
        }
        
        internal static string zFormExtractor_ContextHelp_File_Name {
            get {
                return ResourceManager.GetString("zFormExtractor_ContextHelp_File_Name", resourceCulture);
            }
        }
        
        internal static string zFormExtractor_ContextHelp_Intensity {
            get {
                return ResourceManager.GetString("zFormExtractor_ContextHelp_Intensity", resourceCulture);
            }
        }
        
        internal static string zFormExtractor_ContextHelp_Invert {
            get {
                return ResourceManager.GetString("zFormExtractor_ContextHelp_Invert", resourceCulture);
            }
        }
        
        internal static string zFormExtractor_ContextHelp_Smooth_Bypass {
            get {
                return ResourceManager.GetString("zFormExtractor_ContextHelp_Smooth_Bypass", resourceCulture);
            }
        }
        
        internal static string zFormExtractor_ContextHelp_Smooth_Size {
            get {
                return ResourceManager.GetString("zFormExtractor_ContextHelp_Smooth_Size", resourceCulture);
            }
        }
        
        internal static string zFormExtractor_ContextHelp_Smooth_Strength {
            get {
                return ResourceManager.GetString("zFormExtractor_ContextHelp_Smooth_Strength", resourceCulture);
            }
        }
        
        internal static string zFormExtractorAltitude_ContextHelp_AltitudeHigh {
            get {
                return ResourceManager.GetString("zFormExtractorAltitude_ContextHelp_AltitudeHigh", resourceCulture);
            }
        }
        
        internal static string zFormExtractorAltitude_ContextHelp_AltitudeLow {
            get {
                return ResourceManager.GetString("zFormExtractorAltitude_ContextHelp_AltitudeLow", resourceCulture);
            }
        }
        
        internal static string zFormExtractorAltitude_ContextHelp_Falloff {
            get {
                return ResourceManager.GetString("zFormExtractorAltitude_ContextHelp_Falloff", resourceCulture);
            }
        }
        
        internal static string zFormExtractorComposite_ContextHelp_Button0 {
            get {
                return ResourceManager.GetString("zFormExtractorComposite_ContextHelp_Button0", resourceCulture);
            }
        }
        
        internal static string zFormExtractorComposite_ContextHelp_Button100 {
            get {
                return ResourceManager.GetString("zFormExtractorComposite_ContextHelp_Button100", resourceCulture);
            }
        }
        
        internal static string zFormExtractorComposite_ContextHelp_Button50 {
            get {
                return ResourceManager.GetString("zFormExtractorComposite_ContextHelp_Button50", resourceCulture);
            }
        }
        
        internal static string zFormExtractorComposite_ContextHelp_PropertyGridControl {
            get {
                return ResourceManager.GetString("zFormExtractorComposite_ContextHelp_PropertyGridControl", resourceCulture);
            }
        }
        
        internal static string zFormExtractorConcavity_ContextHelp_Detail {
            get {
                return ResourceManager.GetString("zFormExtractorConcavity_ContextHelp_Detail", resourceCulture);
            }
        }
        
        internal static string zFormExtractorConcavity_ContextHelp_Strength {
            get {
                return ResourceManager.GetString("zFormExtractorConcavity_ContextHelp_Strength", resourceCulture);
            }
        }
        
        internal static string zFormExtractorConvexity_ContextHelp_Detail {
            get {
                return ResourceManager.GetString("zFormExtractorConvexity_ContextHelp_Detail", resourceCulture);
            }
        }
        
        internal static string zFormExtractorConvexity_ContextHelp_Strength {
            get {
                return ResourceManager.GetString("zFormExtractorConvexity_ContextHelp_Strength", resourceCulture);
            }
        }
        
        internal static string zFormExtractorCurve_ContextHelp_CellSize {
            get {
                return ResourceManager.GetString("zFormExtractorCurve_ContextHelp_CellSize", resourceCulture);
            }
        }
        
        internal static string zFormExtractorCurve_ContextHelp_TerrainHeight {
            get {
                return ResourceManager.GetString("zFormExtractorCurve_ContextHelp_TerrainHeight", resourceCulture);
            }
        }
        
        internal static string zFormExtractorDirection_ContextHelp_Direction {
            get {
                return ResourceManager.GetString("zFormExtractorDirection_ContextHelp_Direction", resourceCulture);
            }
        }
        
        internal static string zFormExtractorDirection_ContextHelp_Falloff {
            get {
                return ResourceManager.GetString("zFormExtractorDirection_ContextHelp_Falloff", resourceCulture);
            }
        }
        
        internal static string zFormExtractorDirection_ContextHelp_FlatThreshold {
            get {
                return ResourceManager.GetString("zFormExtractorDirection_ContextHelp_FlatThreshold", resourceCulture);
            }
        }
        
        internal static string zFormExtractorDirection_ContextHelp_Type {
            get {
                return ResourceManager.GetString("zFormExtractorDirection_ContextHelp_Type", resourceCulture);
            }
        }
        
        internal static string zFormExtractorFlowline_ContextHelp_Normalize {
            get {
                return ResourceManager.GetString("zFormExtractorFlowline_ContextHelp_Normalize", resourceCulture);
            }
        }
        
        internal static string zFormExtractorFlowline_ContextHelp_SlopeMaximum {
            get {
                return ResourceManager.GetString("zFormExtractorFlowline_ContextHelp_SlopeMaximum", resourceCulture);
            }
        }
        
        internal static string zFormExtractorFlowline_ContextHelp_SlopeMinimum {
            get {
                return ResourceManager.GetString("zFormExtractorFlowline_ContextHelp_SlopeMinimum", resourceCulture);
            }
        }
        
        internal static string zFormExtractorFlowmap_ContextHelp_Iterations {
            get {
                return ResourceManager.GetString("zFormExtractorFlowmap_ContextHelp_Iterations", resourceCulture);
            }
        }
        
        internal static string zFormExtractorFrequency_ContextHelp_Detail {
            get {
                return ResourceManager.GetString("zFormExtractorFrequency_ContextHelp_Detail", resourceCulture);
            }
        }
        
        internal static string zFormExtractorFrequency_ContextHelp_Strength {
            get {
                return ResourceManager.GetString("zFormExtractorFrequency_ContextHelp_Strength", resourceCulture);
            }
        }
        
        internal static string zFormExtractorSlope_ContextHelp_SlopeFalloff {
            get {
                return ResourceManager.GetString("zFormExtractorSlope_ContextHelp_SlopeFalloff", resourceCulture);
            }
        }
        
        internal static string zFormExtractorSlope_ContextHelp_SlopeMaximum {
            get {
                return ResourceManager.GetString("zFormExtractorSlope_ContextHelp_SlopeMaximum", resourceCulture);
            }
        }
        
        internal static string zFormExtractorSlope_ContextHelp_SlopeMinimum {
            get {
                return ResourceManager.GetString("zFormExtractorSlope_ContextHelp_SlopeMinimum", resourceCulture);
            }
        }
        
        internal static string zFormFileDatamapLoad_ContextHelp_ButtonEditFolder {
            get {
                return ResourceManager.GetString("zFormFileDatamapLoad_ContextHelp_ButtonEditFolder", resourceCulture);
            }
        }
        
        internal static string zFormFileDatamapLoad_ContextHelp_CheckEditEnableLoad {
            get {
                return ResourceManager.GetString("zFormFileDatamapLoad_ContextHelp_CheckEditEnableLoad", resourceCulture);
            }
        }
        
        internal static string zFormFileDatamapLoad_ContextHelp_TextEditFilename {
            get {
                return ResourceManager.GetString("zFormFileDatamapLoad_ContextHelp_TextEditFilename", resourceCulture);
            }
        }
        
        internal static string zFormFileDatamapSave_ContextHelp_ButtonEditFolder {
            get {
                return ResourceManager.GetString("zFormFileDatamapSave_ContextHelp_ButtonEditFolder", resourceCulture);
            }
        }
        
        internal static string zFormFileDatamapSave_ContextHelp_CheckEditEnableSave {
            get {
                return ResourceManager.GetString("zFormFileDatamapSave_ContextHelp_CheckEditEnableSave", resourceCulture);
            }
        }
        
        internal static string zFormFileDatamapSave_ContextHelp_TextEditFilename {
            get {
                return ResourceManager.GetString("zFormFileDatamapSave_ContextHelp_TextEditFilename", resourceCulture);
            }
        }
        
        internal static string zFormFileProgress_Title_Load {
            get {
                return ResourceManager.GetString("zFormFileProgress_Title_Load", resourceCulture);
            }
        }
        
        internal static string zFormFileProgress_Title_Parse {
            get {
                return ResourceManager.GetString("zFormFileProgress_Title_Parse", resourceCulture);
            }
        }
        
        internal static string zFormFileProgress_Title_Save {
            get {
                return ResourceManager.GetString("zFormFileProgress_Title_Save", resourceCulture);
            }
        }
        
        internal static string zFormFileProperties_ContextHelp_GridControlFileProperties {
            get {
                return ResourceManager.GetString("zFormFileProperties_ContextHelp_GridControlFileProperties", resourceCulture);
            }
        }
        
        internal static string zFormFileScale_ContextHelp_High {
            get {
                return ResourceManager.GetString("zFormFileScale_ContextHelp_High", resourceCulture);
            }
        }
        
        internal static string zFormFileScale_ContextHelp_Low {
            get {
                return ResourceManager.GetString("zFormFileScale_ContextHelp_Low", resourceCulture);
            }
        }
        
        internal static string zFormFileScale_Error_Overflow {
            get {
                return ResourceManager.GetString("zFormFileScale_Error_Overflow", resourceCulture);
            }
        }
        
        internal static string zFormFileScale_Warning_Millions {
            get {
                return ResourceManager.GetString("zFormFileScale_Warning_Millions", resourceCulture);
            }
        }
        
        internal static string zFormFileScale_Warning_Thousands {
            get {
                return ResourceManager.GetString("zFormFileScale_Warning_Thousands", resourceCulture);
            }
        }
        
        internal static string zFormFileScale_Warning_Voids1 {
            get {
                return ResourceManager.GetString("zFormFileScale_Warning_Voids1", resourceCulture);
            }
        }
        
        internal static string zFormFileScale_Warning_Voids2 {
            get {
                return ResourceManager.GetString("zFormFileScale_Warning_Voids2", resourceCulture);
            }
        }
        
        internal static string zFormFileViewHeader_FileLoaded_EventLog {
            get {
                return ResourceManager.GetString("zFormFileViewHeader_FileLoaded_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormFrameSequence_ContextHelp_BaseFilespec {
            get {
                return ResourceManager.GetString("zFormFrameSequence_ContextHelp_BaseFilespec", resourceCulture);
            }
        }
        
        internal static string zFormFrameSequence_ContextHelp_Interval {
            get {
                return ResourceManager.GetString("zFormFrameSequence_ContextHelp_Interval", resourceCulture);
            }
        }
        
        internal static string zFormFrameSequence_ContextHelp_SaveSequence {
            get {
                return ResourceManager.GetString("zFormFrameSequence_ContextHelp_SaveSequence", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGeneralConstant_ContextHelp_Value {
            get {
                return ResourceManager.GetString("zFormGeneratorGeneralConstant_ContextHelp_Value", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradient_ContextHelp_Random {
            get {
                return ResourceManager.GetString("zFormGeneratorGradient_ContextHelp_Random", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientBorder_ContextHelp_BorderWidth {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientBorder_ContextHelp_BorderWidth", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientBorder_ContextHelp_EdgePad {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientBorder_ContextHelp_EdgePad", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientBorder_ContextHelp_EndValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientBorder_ContextHelp_EndValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientBorder_ContextHelp_StartValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientBorder_ContextHelp_StartValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientDiagonal_ContextHelp_Direction {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientDiagonal_ContextHelp_Direction", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientDiagonal_ContextHelp_EndValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientDiagonal_ContextHelp_EndValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientDiagonal_ContextHelp_FillOutside {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientDiagonal_ContextHelp_FillOutside", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientDiagonal_ContextHelp_FillValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientDiagonal_ContextHelp_FillValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientDiagonal_ContextHelp_Length {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientDiagonal_ContextHelp_Length", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientDiagonal_ContextHelp_StartValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientDiagonal_ContextHelp_StartValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientDiagonal_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientDiagonal_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientDiagonal_ContextHelp_X {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientDiagonal_ContextHelp_X", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientDiagonal_ContextHelp_Y {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientDiagonal_ContextHelp_Y", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientGaussian_ContextHelp_CenterValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientGaussian_ContextHelp_CenterValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientGaussian_ContextHelp_Diameter {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientGaussian_ContextHelp_Diameter", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientGaussian_ContextHelp_EdgeValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientGaussian_ContextHelp_EdgeValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientGaussian_ContextHelp_FillOutside {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientGaussian_ContextHelp_FillOutside", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientGaussian_ContextHelp_FillValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientGaussian_ContextHelp_FillValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientGaussian_ContextHelp_Sigma {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientGaussian_ContextHelp_Sigma", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientGaussian_ContextHelp_X {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientGaussian_ContextHelp_X", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientGaussian_ContextHelp_Y {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientGaussian_ContextHelp_Y", resourceCulture);
            }
        }
    }
}
