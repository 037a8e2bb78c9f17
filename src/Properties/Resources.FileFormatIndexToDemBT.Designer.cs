namespace QUAMERA.HMES.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string zFileFormatIndex_Status_Exported_PNG {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_PNG", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_PNG_RGB16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_PNG_RGB16", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_PNG_RGB24 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_PNG_RGB24", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_PNM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_PNM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_PPM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_PPM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_PSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_PSV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_R16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_R16", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_R32 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_R32", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_R64 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_R64", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_R8 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_R8", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_RAW {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_RAW", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_RSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_RSV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_SB {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_SB", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_SSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_SSV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_STL {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_STL", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_T3D {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_T3D", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_TAB {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_TAB", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_TER {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_TER", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_TGA {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_TGA", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_TIF {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_TIF", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_TSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_TSV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_TXT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_TXT", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_TXT_MESH {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_TXT_MESH", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_TXT_VP4 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_TXT_VP4", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_USV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_USV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_XML {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_XML", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exported_XYZ {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exported_XYZ", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_3DS {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_3DS", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_ASC {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_ASC", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_ASC_ESRI {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_ASC_ESRI", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_ASE {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_ASE", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_BIL {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_BIL", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_BMP {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_BMP", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_BMP_G16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_BMP_G16", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_BT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_BT", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_CSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_CSV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_DEM_GTOPO {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_DEM_GTOPO", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_DEM_VP4 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_DEM_VP4", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_DSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_DSV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_FBX {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_FBX", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_FLT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_FLT", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_GIF {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_GIF", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_HGT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_HGT", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_JPG {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_JPG", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_JXR {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_JXR", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_OBJ {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_OBJ", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_PAM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_PAM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_PBM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_PBM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_PFM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_PFM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_PGM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_PGM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_PNG {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_PNG", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_PNG_RGB16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_PNG_RGB16", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_PNG_RGB24 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_PNG_RGB24", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_PNM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_PNM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_PPM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_PPM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_PSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_PSV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_R16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_R16", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_R32 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_R32", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_R64 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_R64", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_R8 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_R8", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_RAW {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_RAW", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_RSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_RSV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_SB {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_SB", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_SSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_SSV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_STL {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_STL", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_T3D {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_T3D", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_TAB {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_TAB", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_TER {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_TER", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_TGA {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_TGA", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_TIF {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_TIF", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_TSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_TSV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_TXT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_TXT", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_TXT_MESH {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_TXT_MESH", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_TXT_VP4 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_TXT_VP4", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_USV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_USV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_XML {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_XML", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Exporting_XYZ {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Exporting_XYZ", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_ASC_ESRI {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_ASC_ESRI", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_BIL {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_BIL", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_BMP {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_BMP", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_BMP_G16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_BMP_G16", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_BT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_BT", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_DEM_GTOPO {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_DEM_GTOPO", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_DEM_VP4 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_DEM_VP4", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_FLT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_FLT", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_GIF {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_GIF", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_HGT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_HGT", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_JPG {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_JPG", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_JXR {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_JXR", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_OBJ {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_OBJ", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_PAM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_PAM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_PBM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_PBM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_PFM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_PFM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_PGM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_PGM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_PNG {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_PNG", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_PNG_RGB16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_PNG_RGB16", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_PNG_RGB24 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_PNG_RGB24", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_PNM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_PNM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_PPM {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_PPM", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_R16 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_R16", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_R32 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_R32", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_R64 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_R64", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_R8 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_R8", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_RAW {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_RAW", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_SB {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_SB", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_STL {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_STL", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_TER {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_TER", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_TGA {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_TGA", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_TIF {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_TIF", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_Status_Importing_XML {
            get {
                return ResourceManager.GetString("zFileFormatIndex_Status_Importing_XML", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_STL {
            get {
                return ResourceManager.GetString("zFileFormatIndex_STL", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_T3D {
            get {
                return ResourceManager.GetString("zFileFormatIndex_T3D", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TAB {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TAB", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TER {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TER", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TGA {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TGA", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TIF_GDI {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TIF_GDI", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TIF_GEO {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TIF_GEO", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TIF_LIB {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TIF_LIB", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TIF_WIC {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TIF_WIC", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TSMap {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TSMap", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TSV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TSV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TSWorld {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TSWorld", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TXT {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TXT", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TXT_MESH {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TXT_MESH", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_TXT_VP4 {
            get {
                return ResourceManager.GetString("zFileFormatIndex_TXT_VP4", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_USV {
            get {
                return ResourceManager.GetString("zFileFormatIndex_USV", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_XML {
            get {
                return ResourceManager.GetString("zFileFormatIndex_XML", resourceCulture);
            }
        }
        internal static string zFileFormatIndex_XYZ {
            get {
                return ResourceManager.GetString("zFileFormatIndex_XYZ", resourceCulture);
            }
        }
        internal static string zFileFormats_Image_TGA_MaximumDimension {
            get {
                return ResourceManager.GetString("zFileFormats_Image_TGA_MaximumDimension", resourceCulture);
            }
        }
        internal static string zFileFormats_MaximumDimensionExceeded {
            get {
                return ResourceManager.GetString("zFileFormats_MaximumDimensionExceeded", resourceCulture);
            }
        }
        internal static string zFileFormatsDemASC_EventLog_GetPropertiesSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsDemASC_EventLog_GetPropertiesSuccessful", resourceCulture);
            }
        }
        internal static string zFileFormatsDemASCGRD_Error_InvalidDataOffset {
            get {
                return ResourceManager.GetString("zFileFormatsDemASCGRD_Error_InvalidDataOffset", resourceCulture);
            }
        }
        internal static string zFileFormatsDemASCGRD_Error_InvalidHeader {
            get {
                return ResourceManager.GetString("zFileFormatsDemASCGRD_Error_InvalidHeader", resourceCulture);
            }
        }
        internal static string zFileFormatsDemASCGRD_Error_InvalidSize {
            get {
                return ResourceManager.GetString("zFileFormatsDemASCGRD_Error_InvalidSize", resourceCulture);
            }
        }
        internal static string zFileFormatsDemASCGRD_Error_NoNcols {
            get {
                return ResourceManager.GetString("zFileFormatsDemASCGRD_Error_NoNcols", resourceCulture);
            }
        }
        internal static string zFileFormatsDemASCGRD_Error_NoNrows {
            get {
                return ResourceManager.GetString("zFileFormatsDemASCGRD_Error_NoNrows", resourceCulture);
            }
        }
        internal static string zFileFormatsDemASCGRD_EventLog_LoadFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsDemASCGRD_EventLog_LoadFileSuccessful", resourceCulture);
            }
        }
        internal static string zFileFormatsDemASCGRD_EventLog_SaveFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsDemASCGRD_EventLog_SaveFileSuccessful", resourceCulture);
            }
        }
        internal static string zFileFormatsDemASCGRD_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsDemASCGRD_Message_Load", resourceCulture);
            }
        }
        internal static string zFileFormatsDemASCGRD_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsDemASCGRD_Message_Parse", resourceCulture);
            }
        }
        internal static string zFileFormatsDemASCGRD_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsDemASCGRD_Message_Save", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_Error_ByteOrderInvalid {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_Error_ByteOrderInvalid", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_Error_ByteOrderMissing {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_Error_ByteOrderMissing", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_Error_DimensionsInvalid {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_Error_DimensionsInvalid", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_Error_LayoutInvalid {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_Error_LayoutInvalid", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_Error_NbandsInvalid {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_Error_NbandsInvalid", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_Error_NbitsMissingOrInvalid {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_Error_NbitsMissingOrInvalid", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_Error_NcolsMissing {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_Error_NcolsMissing", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_Error_NrowsMissing {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_Error_NrowsMissing", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_EventLog_GetPropertiesSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_EventLog_GetPropertiesSuccessful", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_EventLog_HeaderFileSaveSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_EventLog_HeaderFileSaveSuccessful", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_EventLog_LoadFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_EventLog_LoadFileSuccessful", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_EventLog_SaveFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_EventLog_SaveFileSuccessful", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_EventLog_SaveHeaderSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_EventLog_SaveHeaderSuccessful", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_HeaderType_Acronym {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_HeaderType_Acronym", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_HeaderType_Endian {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_HeaderType_Endian", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_HeaderType_Full {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_HeaderType_Full", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_Message_Load", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_Message_Parse", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBIL_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsDemBIL_Message_Save", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBT_Error_BadDataSize {
            get {
                return ResourceManager.GetString("zFileFormatsDemBT_Error_BadDataSize", resourceCulture);
            }
        }
        internal static string zFileFormatsDemBT_Error_BadDimension {
            get {
                return ResourceManager.GetString("zFileFormatsDemBT_Error_BadDimension", resourceCulture);
            }
        }
    }
}
