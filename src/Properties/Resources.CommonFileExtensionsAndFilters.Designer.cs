namespace QUAMERA.HMES.Properties {
    
    internal partial class Resources {
        
        internal static string z_FileExtension_DEM {
            get {
                return ResourceManager.GetString("z_FileExtension_DEM", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_DSV {
            get {
                return ResourceManager.GetString("z_FileExtension_DSV", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_DXF {
            get {
                return ResourceManager.GetString("z_FileExtension_DXF", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_EXR {
            get {
                return ResourceManager.GetString("z_FileExtension_EXR", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_FLT {
            get {
                return ResourceManager.GetString("z_FileExtension_FLT", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_GIF {
            get {
                return ResourceManager.GetString("z_FileExtension_GIF", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_HDP {
            get {
                return ResourceManager.GetString("z_FileExtension_HDP", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_HDR {
            get {
                return ResourceManager.GetString("z_FileExtension_HDR", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_HFL {
            get {
                return ResourceManager.GetString("z_FileExtension_HFL", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_HGT {
            get {
                return ResourceManager.GetString("z_FileExtension_HGT", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_IFL {
            get {
                return ResourceManager.GetString("z_FileExtension_IFL", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_INI {
            get {
                return ResourceManager.GetString("z_FileExtension_INI", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_JPE {
            get {
                return ResourceManager.GetString("z_FileExtension_JPE", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_JPEG {
            get {
                return ResourceManager.GetString("z_FileExtension_JPEG", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_JPG {
            get {
                return ResourceManager.GetString("z_FileExtension_JPG", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_JXR {
            get {
                return ResourceManager.GetString("z_FileExtension_JXR", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_LWO {
            get {
                return ResourceManager.GetString("z_FileExtension_LWO", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_OBJ {
            get {
                return ResourceManager.GetString("z_FileExtension_OBJ", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_PAM {
            get {
                return ResourceManager.GetString("z_FileExtension_PAM", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_PBM {
            get {
                return ResourceManager.GetString("z_FileExtension_PBM", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_PCX {
            get {
                return ResourceManager.GetString("z_FileExtension_PCX", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_PFM {
            get {
                return ResourceManager.GetString("z_FileExtension_PFM", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_PGM {
            get {
                return ResourceManager.GetString("z_FileExtension_PGM", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_PNG {
            get {
                return ResourceManager.GetString("z_FileExtension_PNG", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_PNM {
            get {
                return ResourceManager.GetString("z_FileExtension_PNM", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_PPM {
            get {
                return ResourceManager.GetString("z_FileExtension_PPM", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_PRJ {
            get {
                return ResourceManager.GetString("z_FileExtension_PRJ", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_PSV {
            get {
                return ResourceManager.GetString("z_FileExtension_PSV", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_R16 {
            get {
                return ResourceManager.GetString("z_FileExtension_R16", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_R32 {
            get {
                return ResourceManager.GetString("z_FileExtension_R32", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_R64 {
            get {
                return ResourceManager.GetString("z_FileExtension_R64", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_R8 {
            get {
                return ResourceManager.GetString("z_FileExtension_R8", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_RAW {
            get {
                return ResourceManager.GetString("z_FileExtension_RAW", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_RPL {
            get {
                return ResourceManager.GetString("z_FileExtension_RPL", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_RSV {
            get {
                return ResourceManager.GetString("z_FileExtension_RSV", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_RTF {
            get {
                return ResourceManager.GetString("z_FileExtension_RTF", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_SB {
            get {
                return ResourceManager.GetString("z_FileExtension_SB", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_SSV {
            get {
                return ResourceManager.GetString("z_FileExtension_SSV", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_STL {
            get {
                return ResourceManager.GetString("z_FileExtension_STL", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_T3D {
            get {
                return ResourceManager.GetString("z_FileExtension_T3D", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TAB {
            get {
                return ResourceManager.GetString("z_FileExtension_TAB", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TER {
            get {
                return ResourceManager.GetString("z_FileExtension_TER", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TGA {
            get {
                return ResourceManager.GetString("z_FileExtension_TGA", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TIF {
            get {
                return ResourceManager.GetString("z_FileExtension_TIF", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TIFF {
            get {
                return ResourceManager.GetString("z_FileExtension_TIFF", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSbatch {
            get {
                return ResourceManager.GetString("z_FileExtension_TSbatch", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TScolorset {
            get {
                return ResourceManager.GetString("z_FileExtension_TScolorset", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSmap {
            get {
                return ResourceManager.GetString("z_FileExtension_TSmap", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSmodconvolution {
            get {
                return ResourceManager.GetString("z_FileExtension_TSmodconvolution", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSmodequalize {
            get {
                return ResourceManager.GetString("z_FileExtension_TSmodequalize", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSmoderosionhydraulic {
            get {
                return ResourceManager.GetString("z_FileExtension_TSmoderosionhydraulic", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSmoderosionrain {
            get {
                return ResourceManager.GetString("z_FileExtension_TSmoderosionrain", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSmoderosionslope {
            get {
                return ResourceManager.GetString("z_FileExtension_TSmoderosionslope", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSmoderosionthermal {
            get {
                return ResourceManager.GetString("z_FileExtension_TSmoderosionthermal", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSnzbillow {
            get {
                return ResourceManager.GetString("z_FileExtension_TSnzbillow", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSnzboxmuller {
            get {
                return ResourceManager.GetString("z_FileExtension_TSnzboxmuller", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSnzgaussian {
            get {
                return ResourceManager.GetString("z_FileExtension_TSnzgaussian", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSnzgradient {
            get {
                return ResourceManager.GetString("z_FileExtension_TSnzgradient", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSnzperlin {
            get {
                return ResourceManager.GetString("z_FileExtension_TSnzperlin", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSnzrandom {
            get {
                return ResourceManager.GetString("z_FileExtension_TSnzrandom", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSnzridged {
            get {
                return ResourceManager.GetString("z_FileExtension_TSnzridged", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSnzsimplex {
            get {
                return ResourceManager.GetString("z_FileExtension_TSnzsimplex", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSnzvalue {
            get {
                return ResourceManager.GetString("z_FileExtension_TSnzvalue", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSnzvoronoi {
            get {
                return ResourceManager.GetString("z_FileExtension_TSnzvoronoi", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSV {
            get {
                return ResourceManager.GetString("z_FileExtension_TSV", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TSworld {
            get {
                return ResourceManager.GetString("z_FileExtension_TSworld", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_TXT {
            get {
                return ResourceManager.GetString("z_FileExtension_TXT", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_USV {
            get {
                return ResourceManager.GetString("z_FileExtension_USV", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_WDP {
            get {
                return ResourceManager.GetString("z_FileExtension_WDP", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_XML {
            get {
                return ResourceManager.GetString("z_FileExtension_XML", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_XYZ {
            get {
                return ResourceManager.GetString("z_FileExtension_XYZ", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_3DS {
            get {
                return ResourceManager.GetString("z_FileFilter_3DS", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_All {
            get {
                return ResourceManager.GetString("z_FileFilter_All", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_ASC {
            get {
                return ResourceManager.GetString("z_FileFilter_ASC", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_ASC_ADESK {
            get {
                return ResourceManager.GetString("z_FileFilter_ASC_ADESK", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_ASC_ESRI {
            get {
                return ResourceManager.GetString("z_FileFilter_ASC_ESRI", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_ASE {
            get {
                return ResourceManager.GetString("z_FileFilter_ASE", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_AVI {
            get {
                return ResourceManager.GetString("z_FileFilter_AVI", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BAK {
            get {
                return ResourceManager.GetString("z_FileFilter_BAK", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BIL {
            get {
                return ResourceManager.GetString("z_FileFilter_BIL", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMP {
            get {
                return ResourceManager.GetString("z_FileFilter_BMP", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMP_24 {
            get {
                return ResourceManager.GetString("z_FileFilter_BMP_24", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMP_32 {
            get {
                return ResourceManager.GetString("z_FileFilter_BMP_32", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMP_8 {
            get {
                return ResourceManager.GetString("z_FileFilter_BMP_8", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMP_8_24 {
            get {
                return ResourceManager.GetString("z_FileFilter_BMP_8_24", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMP_G16 {
            get {
                return ResourceManager.GetString("z_FileFilter_BMP_G16", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMP_GDI {
            get {
                return ResourceManager.GetString("z_FileFilter_BMP_GDI", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMPGIFJPGPNGTGATIF {
            get {
                return ResourceManager.GetString("z_FileFilter_BMPGIFJPGPNGTGATIF", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMPGIFJPGPNGTIF {
            get {
                return ResourceManager.GetString("z_FileFilter_BMPGIFJPGPNGTIF", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMPGIFJPGPNGTIF_8 {
            get {
                return ResourceManager.GetString("z_FileFilter_BMPGIFJPGPNGTIF_8", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMPJPGPNGTIF_24 {
            get {
                return ResourceManager.GetString("z_FileFilter_BMPJPGPNGTIF_24", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMPPNGTGATIF {
            get {
                return ResourceManager.GetString("z_FileFilter_BMPPNGTGATIF", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BMPPNGTIF_32 {
            get {
                return ResourceManager.GetString("z_FileFilter_BMPPNGTIF_32", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_BT {
            get {
                return ResourceManager.GetString("z_FileFilter_BT", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_CSV {
            get {
                return ResourceManager.GetString("z_FileFilter_CSV", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_DEM {
            get {
                return ResourceManager.GetString("z_FileFilter_DEM", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_DEM_GTOPO {
            get {
                return ResourceManager.GetString("z_FileFilter_DEM_GTOPO", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_DEM_SDTS {
            get {
                return ResourceManager.GetString("z_FileFilter_DEM_SDTS", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_DEM_VP4 {
            get {
                return ResourceManager.GetString("z_FileFilter_DEM_VP4", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_DOCX {
            get {
                return ResourceManager.GetString("z_FileFilter_DOCX", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_DSV {
            get {
                return ResourceManager.GetString("z_FileFilter_DSV", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_DXF {
            get {
                return ResourceManager.GetString("z_FileFilter_DXF", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_EXR {
            get {
                return ResourceManager.GetString("z_FileFilter_EXR", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_EXRPNGRAWTIFTSmap {
            get {
                return ResourceManager.GetString("z_FileFilter_EXRPNGRAWTIFTSmap", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_FBX {
            get {
                return ResourceManager.GetString("z_FileFilter_FBX", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_FLT {
            get {
                return ResourceManager.GetString("z_FileFilter_FLT", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_GIF {
            get {
                return ResourceManager.GetString("z_FileFilter_GIF", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_GIF_8 {
            get {
                return ResourceManager.GetString("z_FileFilter_GIF_8", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_GIF_GDI {
            get {
                return ResourceManager.GetString("z_FileFilter_GIF_GDI", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_HDR {
            get {
                return ResourceManager.GetString("z_FileFilter_HDR", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_HFL {
            get {
                return ResourceManager.GetString("z_FileFilter_HFL", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_HGT {
            get {
                return ResourceManager.GetString("z_FileFilter_HGT", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_HTML {
            get {
                return ResourceManager.GetString("z_FileFilter_HTML", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_IFL {
            get {
                return ResourceManager.GetString("z_FileFilter_IFL", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_INI {
            get {
                return ResourceManager.GetString("z_FileFilter_INI", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_JPG {
            get {
                return ResourceManager.GetString("z_FileFilter_JPG", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_JPG_24 {
            get {
                return ResourceManager.GetString("z_FileFilter_JPG_24", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_JPG_8 {
            get {
                return ResourceManager.GetString("z_FileFilter_JPG_8", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_JPG_8_24 {
            get {
                return ResourceManager.GetString("z_FileFilter_JPG_8_24", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_JPG_GDI {
            get {
                return ResourceManager.GetString("z_FileFilter_JPG_GDI", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_JXR {
            get {
                return ResourceManager.GetString("z_FileFilter_JXR", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_LWO {
            get {
                return ResourceManager.GetString("z_FileFilter_LWO", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_MHT {
            get {
                return ResourceManager.GetString("z_FileFilter_MHT", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_OBJ {
            get {
                return ResourceManager.GetString("z_FileFilter_OBJ", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_OBJSTL {
            get {
                return ResourceManager.GetString("z_FileFilter_OBJSTL", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PAM {
            get {
                return ResourceManager.GetString("z_FileFilter_PAM", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PBM {
            get {
                return ResourceManager.GetString("z_FileFilter_PBM", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PCX {
            get {
                return ResourceManager.GetString("z_FileFilter_PCX", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PDF {
            get {
                return ResourceManager.GetString("z_FileFilter_PDF", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PFM {
            get {
                return ResourceManager.GetString("z_FileFilter_PFM", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PGM {
            get {
                return ResourceManager.GetString("z_FileFilter_PGM", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_16 {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_16", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_24 {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_24", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_32 {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_32", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_8 {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_8", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_8_24_32 {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_8_24_32", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_GDI {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_GDI", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_LIB {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_LIB", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_RGB16 {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_RGB16", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_RGB24 {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_RGB24", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_RGBA32_Gray {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_RGBA32_Gray", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_RGBA64_Gray {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_RGBA64_Gray", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNG_WIC {
            get {
                return ResourceManager.GetString("z_FileFilter_PNG_WIC", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNGTIF {
            get {
                return ResourceManager.GetString("z_FileFilter_PNGTIF", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PNM {
            get {
                return ResourceManager.GetString("z_FileFilter_PNM", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PPM {
            get {
                return ResourceManager.GetString("z_FileFilter_PPM", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_PSV {
            get {
                return ResourceManager.GetString("z_FileFilter_PSV", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_R16 {
            get {
                return ResourceManager.GetString("z_FileFilter_R16", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_R32 {
            get {
                return ResourceManager.GetString("z_FileFilter_R32", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_R64 {
            get {
                return ResourceManager.GetString("z_FileFilter_R64", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_R8 {
            get {
                return ResourceManager.GetString("z_FileFilter_R8", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_RAW {
            get {
                return ResourceManager.GetString("z_FileFilter_RAW", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_RPL {
            get {
                return ResourceManager.GetString("z_FileFilter_RPL", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_RSV {
            get {
                return ResourceManager.GetString("z_FileFilter_RSV", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_RTF {
            get {
                return ResourceManager.GetString("z_FileFilter_RTF", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_SB {
            get {
                return ResourceManager.GetString("z_FileFilter_SB", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_SSV {
            get {
                return ResourceManager.GetString("z_FileFilter_SSV", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_STL {
            get {
                return ResourceManager.GetString("z_FileFilter_STL", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_T3D {
            get {
                return ResourceManager.GetString("z_FileFilter_T3D", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TAB {
            get {
                return ResourceManager.GetString("z_FileFilter_TAB", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TER {
            get {
                return ResourceManager.GetString("z_FileFilter_TER", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TGA {
            get {
                return ResourceManager.GetString("z_FileFilter_TGA", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TGA_24 {
            get {
                return ResourceManager.GetString("z_FileFilter_TGA_24", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TGA_32 {
            get {
                return ResourceManager.GetString("z_FileFilter_TGA_32", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TGA_8_24_32 {
            get {
                return ResourceManager.GetString("z_FileFilter_TGA_8_24_32", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF_16 {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF_16", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF_24 {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF_24", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF_32 {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF_32", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF_8 {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF_8", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF_8_24_32 {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF_8_24_32", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF_GDI {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF_GDI", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF_GEO {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF_GEO", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF_LIB {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF_LIB", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF_RGBA32_Gray {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF_RGBA32_Gray", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF_RGBA64_Gray {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF_RGBA64_Gray", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF_WIC {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF_WIC", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIF16 {
            get {
                return ResourceManager.GetString("z_FileFilter_TIF16", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIFF32 {
            get {
                return ResourceManager.GetString("z_FileFilter_TIFF32", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TIFGeo {
            get {
                return ResourceManager.GetString("z_FileFilter_TIFGeo", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSbatch {
            get {
                return ResourceManager.GetString("z_FileFilter_TSbatch", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TScolorset {
            get {
                return ResourceManager.GetString("z_FileFilter_TScolorset", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSdeviceConvolution {
            get {
                return ResourceManager.GetString("z_FileFilter_TSdeviceConvolution", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSdeviceEqualize {
            get {
                return ResourceManager.GetString("z_FileFilter_TSdeviceEqualize", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSdeviceErosiondune {
            get {
                return ResourceManager.GetString("z_FileFilter_TSdeviceErosiondune", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSdeviceErosionhydraulic {
            get {
                return ResourceManager.GetString("z_FileFilter_TSdeviceErosionhydraulic", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSdeviceErosionrain {
            get {
                return ResourceManager.GetString("z_FileFilter_TSdeviceErosionrain", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSdeviceErosionslope {
            get {
                return ResourceManager.GetString("z_FileFilter_TSdeviceErosionslope", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSdeviceErosionthermal {
            get {
                return ResourceManager.GetString("z_FileFilter_TSdeviceErosionthermal", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSmap {
            get {
                return ResourceManager.GetString("z_FileFilter_TSmap", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSnoisemap_AllNoise {
            get {
                return ResourceManager.GetString("z_FileFilter_TSnoisemap_AllNoise", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSnoisemap_Billow {
            get {
                return ResourceManager.GetString("z_FileFilter_TSnoisemap_Billow", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSnoisemap_BoxMuller {
            get {
                return ResourceManager.GetString("z_FileFilter_TSnoisemap_BoxMuller", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSnoisemap_Gaussian {
            get {
                return ResourceManager.GetString("z_FileFilter_TSnoisemap_Gaussian", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSnoisemap_Gradient {
            get {
                return ResourceManager.GetString("z_FileFilter_TSnoisemap_Gradient", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSnoisemap_Perlin {
            get {
                return ResourceManager.GetString("z_FileFilter_TSnoisemap_Perlin", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSnoisemap_Random {
            get {
                return ResourceManager.GetString("z_FileFilter_TSnoisemap_Random", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSnoisemap_Ridged {
            get {
                return ResourceManager.GetString("z_FileFilter_TSnoisemap_Ridged", resourceCulture);
            }
        }
    }
}
