namespace QUAMERA.HMES.Properties {
    internal partial class Resources {
        
        internal static string z_FileFilter_TSnoisemap_Simplex {
            get {
                return ResourceManager.GetString("z_FileFilter_TSnoisemap_Simplex", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSnoisemap_Value {
            get {
                return ResourceManager.GetString("z_FileFilter_TSnoisemap_Value", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSnoisemap_Voronoi {
            get {
                return ResourceManager.GetString("z_FileFilter_TSnoisemap_Voronoi", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSstack {
            get {
                return ResourceManager.GetString("z_FileFilter_TSstack", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSV {
            get {
                return ResourceManager.GetString("z_FileFilter_TSV", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TSworld {
            get {
                return ResourceManager.GetString("z_FileFilter_TSworld", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TXT {
            get {
                return ResourceManager.GetString("z_FileFilter_TXT", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TXT_MESH {
            get {
                return ResourceManager.GetString("z_FileFilter_TXT_MESH", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_TXT_VP4 {
            get {
                return ResourceManager.GetString("z_FileFilter_TXT_VP4", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_USV {
            get {
                return ResourceManager.GetString("z_FileFilter_USV", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_XLS {
            get {
                return ResourceManager.GetString("z_FileFilter_XLS", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_XLSX {
            get {
                return ResourceManager.GetString("z_FileFilter_XLSX", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_XML {
            get {
                return ResourceManager.GetString("z_FileFilter_XML", resourceCulture);
            }
        }
        
        internal static string z_FileFilter_XYZ {
            get {
                return ResourceManager.GetString("z_FileFilter_XYZ", resourceCulture);
            }
        }
        
        internal static string z_FileFormat_ProgressStatus_Compressing {
            get {
                return ResourceManager.GetString("z_FileFormat_ProgressStatus_Compressing", resourceCulture);
            }
        }
        
        internal static string z_FileFormat_ProgressStatus_Conforming {
            get {
                return ResourceManager.GetString("z_FileFormat_ProgressStatus_Conforming", resourceCulture);
            }
        }
        
        internal static string z_FileFormat_ProgressStatus_Decompressing {
            get {
                return ResourceManager.GetString("z_FileFormat_ProgressStatus_Decompressing", resourceCulture);
            }
        }
        
        internal static string z_FileFormats_Import_Title {
            get {
                return ResourceManager.GetString("z_FileFormats_Import_Title", resourceCulture);
            }
        }
        
        internal static string z_FileName_FileType_Mask {
            get {
                return ResourceManager.GetString("z_FileName_FileType_Mask", resourceCulture);
            }
        }
        
        internal static string z_FileName_FileType_Weightmap {
            get {
                return ResourceManager.GetString("z_FileName_FileType_Weightmap", resourceCulture);
            }
        }
        
        internal static string z_files {
            get {
                return ResourceManager.GetString("z_files", resourceCulture);
            }
        }
        
        internal static string z_FileType_Heightmap_G16 {
            get {
                return ResourceManager.GetString("z_FileType_Heightmap_G16", resourceCulture);
            }
        }
        
        internal static string z_FileType_Heightmap_PNG {
            get {
                return ResourceManager.GetString("z_FileType_Heightmap_PNG", resourceCulture);
            }
        }
        
        internal static string z_FileType_Heightmap_R16 {
            get {
                return ResourceManager.GetString("z_FileType_Heightmap_R16", resourceCulture);
            }
        }
        
        internal static string z_FileType_Heightmap_TER {
            get {
                return ResourceManager.GetString("z_FileType_Heightmap_TER", resourceCulture);
            }
        }
        
        internal static string z_FileType_Heightmap_TGA {
            get {
                return ResourceManager.GetString("z_FileType_Heightmap_TGA", resourceCulture);
            }
        }
        
        internal static string z_FileType_Heightmap_TIF {
            get {
                return ResourceManager.GetString("z_FileType_Heightmap_TIF", resourceCulture);
            }
        }
        
        internal static string z_FileType_Image_BMP {
            get {
                return ResourceManager.GetString("z_FileType_Image_BMP", resourceCulture);
            }
        }
        
        internal static string z_FileType_Image_JPG {
            get {
                return ResourceManager.GetString("z_FileType_Image_JPG", resourceCulture);
            }
        }
        
        internal static string z_FileType_Image_PNG {
            get {
                return ResourceManager.GetString("z_FileType_Image_PNG", resourceCulture);
            }
        }
        
        internal static string z_FileType_Image_TGA {
            get {
                return ResourceManager.GetString("z_FileType_Image_TGA", resourceCulture);
            }
        }
        
        internal static string z_FileType_Image_TIF {
            get {
                return ResourceManager.GetString("z_FileType_Image_TIF", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_BmpBgr24 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_BmpBgr24", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_BmpBgr32 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_BmpBgr32", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_BmpIndexed8 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_BmpIndexed8", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_GifIndexed8 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_GifIndexed8", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_JpgBgr24 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_JpgBgr24", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_JpgGrayscale8 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_JpgGrayscale8", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_PngBgr24 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_PngBgr24", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_PngBgra32 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_PngBgra32", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_PngGrayscale16 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_PngGrayscale16", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_PngGrayscale8 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_PngGrayscale8", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_PngRgb48 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_PngRgb48", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_PngRgba64 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_PngRgba64", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_R16 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_R16", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_R8 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_R8", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_Raw16 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_Raw16", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_Raw8 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_Raw8", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_TgaBgr24 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_TgaBgr24", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_TgaBgra32 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_TgaBgra32", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_TgaGrayscale16 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_TgaGrayscale16", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_TgaGrayscale8 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_TgaGrayscale8", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_TgaPaletted8 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_TgaPaletted8", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_TifBgr24 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_TifBgr24", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_TifBgra32 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_TifBgra32", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_TifGrayscale16 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_TifGrayscale16", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_TifGrayscale8 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_TifGrayscale8", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_TifRgb48 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_TifRgb48", resourceCulture);
            }
        }
        
        internal static string z_FileType_Mask_TifRgba64 {
            get {
                return ResourceManager.GetString("z_FileType_Mask_TifRgba64", resourceCulture);
            }
        }
        
        internal static string z_FileType_Weightmap_BMP {
            get {
                return ResourceManager.GetString("z_FileType_Weightmap_BMP", resourceCulture);
            }
        }
        
        internal static string z_FileType_Weightmap_GIF {
            get {
                return ResourceManager.GetString("z_FileType_Weightmap_GIF", resourceCulture);
            }
        }
        
        internal static string z_FileType_Weightmap_PNG {
            get {
                return ResourceManager.GetString("z_FileType_Weightmap_PNG", resourceCulture);
            }
        }
        
        internal static string z_FileType_Weightmap_R8 {
            get {
                return ResourceManager.GetString("z_FileType_Weightmap_R8", resourceCulture);
            }
        }
        
        internal static string z_FileType_Weightmap_TGA {
            get {
                return ResourceManager.GetString("z_FileType_Weightmap_TGA", resourceCulture);
            }
        }
        
        internal static string z_FileType_Weightmap_TIF {
            get {
                return ResourceManager.GetString("z_FileType_Weightmap_TIF", resourceCulture);
            }
        }
        
        internal static string z_FileUnknown {
            get {
                return ResourceManager.GetString("z_FileUnknown", resourceCulture);
            }
        }
        
        internal static string z_FillType_BlendEdge {
            get {
                return ResourceManager.GetString("z_FillType_BlendEdge", resourceCulture);
            }
        }
        
        internal static string z_FillType_Center {
            get {
                return ResourceManager.GetString("z_FillType_Center", resourceCulture);
            }
        }
        
        internal static string z_FillType_Custom {
            get {
                return ResourceManager.GetString("z_FillType_Custom", resourceCulture);
            }
        }
        
        internal static string z_FillType_Duplicate {
            get {
                return ResourceManager.GetString("z_FillType_Duplicate", resourceCulture);
            }
        }
        
        internal static string z_FillType_FillHoles {
            get {
                return ResourceManager.GetString("z_FillType_FillHoles", resourceCulture);
            }
        }
        
        internal static string z_FillType_Fold {
            get {
                return ResourceManager.GetString("z_FillType_Fold", resourceCulture);
            }
        }
        
        internal static string z_FillType_High {
            get {
                return ResourceManager.GetString("z_FillType_High", resourceCulture);
            }
        }
        
        internal static string z_FillType_Lerp1H {
            get {
                return ResourceManager.GetString("z_FillType_Lerp1H", resourceCulture);
            }
        }
        
        internal static string z_FillType_Lerp2HV {
            get {
                return ResourceManager.GetString("z_FillType_Lerp2HV", resourceCulture);
            }
        }
        
        internal static string z_FillType_LerpSmooth {
            get {
                return ResourceManager.GetString("z_FillType_LerpSmooth", resourceCulture);
            }
        }
        
        internal static string z_FillType_Low {
            get {
                return ResourceManager.GetString("z_FillType_Low", resourceCulture);
            }
        }
        
        internal static string z_FillType_Maximum {
            get {
                return ResourceManager.GetString("z_FillType_Maximum", resourceCulture);
            }
        }
        
        internal static string z_FillType_Mean {
            get {
                return ResourceManager.GetString("z_FillType_Mean", resourceCulture);
            }
        }
        
        internal static string z_FillType_Median {
            get {
                return ResourceManager.GetString("z_FillType_Median", resourceCulture);
            }
        }
        
        internal static string z_FillType_Middle {
            get {
                return ResourceManager.GetString("z_FillType_Middle", resourceCulture);
            }
        }
        
        internal static string z_FillType_Minimum {
            get {
                return ResourceManager.GetString("z_FillType_Minimum", resourceCulture);
            }
        }
        
        internal static string z_FillType_Mirror {
            get {
                return ResourceManager.GetString("z_FillType_Mirror", resourceCulture);
            }
        }
        
        internal static string z_FillType_Mode {
            get {
                return ResourceManager.GetString("z_FillType_Mode", resourceCulture);
            }
        }
        
        internal static string z_FillType_Proxy {
            get {
                return ResourceManager.GetString("z_FillType_Proxy", resourceCulture);
            }
        }
        
        internal static string z_FillType_Serp {
            get {
                return ResourceManager.GetString("z_FillType_Serp", resourceCulture);
            }
        }
        
        internal static string z_FillType_Wrap {
            get {
                return ResourceManager.GetString("z_FillType_Wrap", resourceCulture);
            }
        }
        
        internal static string z_FolderBrowserDialog_Title_Mask {
            get {
                return ResourceManager.GetString("z_FolderBrowserDialog_Title_Mask", resourceCulture);
            }
        }
        
        internal static string z_FolderBrowserDialog_Title_Weightmap {
            get {
                return ResourceManager.GetString("z_FolderBrowserDialog_Title_Weightmap", resourceCulture);
            }
        }
        
        internal static string z_FormMain_SetStatus_RenderHeightmap {
            get {
                return ResourceManager.GetString("z_FormMain_SetStatus_RenderHeightmap", resourceCulture);
            }
        }
        
        internal static string z_FormMain_StatusInformation_PressF1 {
            get {
                return ResourceManager.GetString("z_FormMain_StatusInformation_PressF1", resourceCulture);
            }
        }
        
        internal static string z_fps {
            get {
                return ResourceManager.GetString("z_fps", resourceCulture);
            }
        }
        
        internal static string z_GDI_ImageFormat_Bmp {
            get {
                return ResourceManager.GetString("z_GDI_ImageFormat_Bmp", resourceCulture);
            }
        }
        
        internal static string z_GDI_ImageFormat_Emf {
            get {
                return ResourceManager.GetString("z_GDI_ImageFormat_Emf", resourceCulture);
            }
        }
        
        internal static string z_GDI_ImageFormat_Exif {
            get {
                return ResourceManager.GetString("z_GDI_ImageFormat_Exif", resourceCulture);
            }
        }
        
        internal static string z_GDI_ImageFormat_Gif {
            get {
                return ResourceManager.GetString("z_GDI_ImageFormat_Gif", resourceCulture);
            }
        }
        
        internal static string z_GDI_ImageFormat_Icon {
            get {
                return ResourceManager.GetString("z_GDI_ImageFormat_Icon", resourceCulture);
            }
        }
        
        internal static string z_GDI_ImageFormat_Jpeg {
            get {
                return ResourceManager.GetString("z_GDI_ImageFormat_Jpeg", resourceCulture);
            }
        }
        
        internal static string z_GDI_ImageFormat_MemoryBmp {
            get {
                return ResourceManager.GetString("z_GDI_ImageFormat_MemoryBmp", resourceCulture);
            }
        }
        
        internal static string z_GDI_ImageFormat_Png {
            get {
                return ResourceManager.GetString("z_GDI_ImageFormat_Png", resourceCulture);
            }
        }
        
        internal static string z_GDI_ImageFormat_Tiff {
            get {
                return ResourceManager.GetString("z_GDI_ImageFormat_Tiff", resourceCulture);
            }
        }
        
        internal static string z_GDI_ImageFormat_Wmf {
            get {
                return ResourceManager.GetString("z_GDI_ImageFormat_Wmf", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_16bppArgb1555 {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_16bppArgb1555", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_16bppGrayScale {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_16bppGrayScale", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_16bppRgb555 {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_16bppRgb555", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_16bppRgb565 {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_16bppRgb565", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_1bppIndexed {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_1bppIndexed", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_24bppRgb {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_24bppRgb", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_32bppArgb {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_32bppArgb", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_32bppPArgb {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_32bppPArgb", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_32bppRgb {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_32bppRgb", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_48bppRgb {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_48bppRgb", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_4bppIndexed {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_4bppIndexed", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_64bppArgb {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_64bppArgb", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_64bppPArgb {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_64bppPArgb", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_8bppIndexed {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_8bppIndexed", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_Alpha {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_Alpha", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_Canonical {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_Canonical", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_DontCare {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_DontCare", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_Extended {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_Extended", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_GDI {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_GDI", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_Indexed {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_Indexed", resourceCulture);
            }
        }
        
        internal static string z_GDI_PixelFormat_PAlpha {
            get {
                return ResourceManager.GetString("z_GDI_PixelFormat_PAlpha", resourceCulture);
            }
        }
        
        internal static string z_GradientFill_Diagonal_BottomLeftToTopRight {
            get {
                return ResourceManager.GetString("z_GradientFill_Diagonal_BottomLeftToTopRight", resourceCulture);
            }
        }
        
        internal static string z_GradientFill_Diagonal_BottomRightToTopLeft {
            get {
                return ResourceManager.GetString("z_GradientFill_Diagonal_BottomRightToTopLeft", resourceCulture);
            }
        }
        
        internal static string z_GradientFill_Diagonal_TopLeftToBottomRight {
            get {
                return ResourceManager.GetString("z_GradientFill_Diagonal_TopLeftToBottomRight", resourceCulture);
            }
        }
        
        internal static string z_GradientFill_Diagonal_TopRightToBottomLeft {
            get {
                return ResourceManager.GetString("z_GradientFill_Diagonal_TopRightToBottomLeft", resourceCulture);
            }
        }
        
        internal static string z_HeaderFile_Exists {
            get {
                return ResourceManager.GetString("z_HeaderFile_Exists", resourceCulture);
            }
        }
        
        internal static string z_HeaderFile_None {
            get {
                return ResourceManager.GetString("z_HeaderFile_None", resourceCulture);
            }
        }
        
        internal static string z_Heightmap {
            get {
                return ResourceManager.GetString("z_Heightmap", resourceCulture);
            }
        }
        
        internal static string z_HyphenThree {
            get {
                return ResourceManager.GetString("z_HyphenThree", resourceCulture);
            }
        }
        
        internal static string z_Interpolation_Bicubic {
            get {
                return ResourceManager.GetString("z_Interpolation_Bicubic", resourceCulture);
            }
        }
        
        internal static string z_Interpolation_Bilinear {
            get {
                return ResourceManager.GetString("z_Interpolation_Bilinear", resourceCulture);
            }
        }
        
        internal static string z_Interpolation_NearestNeighbor {
            get {
                return ResourceManager.GetString("z_Interpolation_NearestNeighbor", resourceCulture);
            }
        }
        
        internal static string z_JPG_RGB {
            get {
                return ResourceManager.GetString("z_JPG_RGB", resourceCulture);
            }
        }
        
        internal static string z_Mask {
            get {
                return ResourceManager.GetString("z_Mask", resourceCulture);
            }
        }
        
        internal static string z_meter {
            get {
                return ResourceManager.GetString("z_meter", resourceCulture);
            }
        }
        
        internal static string z_meters {
            get {
                return ResourceManager.GetString("z_meters", resourceCulture);
            }
        }
        
        internal static string z_Meters_ {
            get {
                return ResourceManager.GetString("z_Meters_", resourceCulture);
            }
        }
        
        internal static string z_ms {
            get {
                return ResourceManager.GetString("z_ms", resourceCulture);
            }
        }
        
        internal static string z_No {
            get {
                return ResourceManager.GetString("z_No", resourceCulture);
            }
        }
        
        internal static string z_no_texture {
            get {
                return ResourceManager.GetString("z_no_texture", resourceCulture);
            }
        }
        
        internal static string z_none {
            get {
                return ResourceManager.GetString("z_none", resourceCulture);
            }
        }
        
        internal static string z_None_name {
            get {
                return ResourceManager.GetString("z_None_name", resourceCulture);
            }
        }
        
        internal static string z_Normalize {
            get {
                return ResourceManager.GetString("z_Normalize", resourceCulture);
            }
        }
        
        internal static string z_NotePreviewType {
            get {
                return ResourceManager.GetString("z_NotePreviewType", resourceCulture);
            }
        }
        
        internal static string z_Object {
            get {
                return ResourceManager.GetString("z_Object", resourceCulture);
            }
        }
        
        internal static string z_Objectname {
            get {
                return ResourceManager.GetString("z_Objectname", resourceCulture);
            }
        }
        
        internal static string z_objects {
            get {
                return ResourceManager.GetString("z_objects", resourceCulture);
            }
        }
        
        internal static string z_of {
            get {
                return ResourceManager.GetString("z_of", resourceCulture);
            }
        }
        
        internal static string z_PathType_Average {
            get {
                return ResourceManager.GetString("z_PathType_Average", resourceCulture);
            }
        }
        
        internal static string z_PathType_Left {
            get {
                return ResourceManager.GetString("z_PathType_Left", resourceCulture);
            }
        }
        
        internal static string z_PathType_Right {
            get {
                return ResourceManager.GetString("z_PathType_Right", resourceCulture);
            }
        }
        
        internal static string z_PNG_Grayscale16 {
            get {
                return ResourceManager.GetString("z_PNG_Grayscale16", resourceCulture);
            }
        }
        
        internal static string z_PNG_Grayscale8 {
            get {
                return ResourceManager.GetString("z_PNG_Grayscale8", resourceCulture);
            }
        }
        
        internal static string z_PNG_GrayscaleRGBA32 {
            get {
                return ResourceManager.GetString("z_PNG_GrayscaleRGBA32", resourceCulture);
            }
        }
        
        internal static string z_PNG_GrayscaleRGBA64 {
            get {
                return ResourceManager.GetString("z_PNG_GrayscaleRGBA64", resourceCulture);
            }
        }
        
        internal static string z_PNG_RGB_RGBA {
            get {
                return ResourceManager.GetString("z_PNG_RGB_RGBA", resourceCulture);
            }
        }
        
        internal static string z_PNG_RGBA32 {
            get {
                return ResourceManager.GetString("z_PNG_RGBA32", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_P1_ASCIIBW {
            get {
                return ResourceManager.GetString("z_PNMFormat_P1_ASCIIBW", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_P2_ASCIIGray {
            get {
                return ResourceManager.GetString("z_PNMFormat_P2_ASCIIGray", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_P3_ASCIIRGB {
            get {
                return ResourceManager.GetString("z_PNMFormat_P3_ASCIIRGB", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_P4_BinaryBW {
            get {
                return ResourceManager.GetString("z_PNMFormat_P4_BinaryBW", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_P5_BinaryGray {
            get {
                return ResourceManager.GetString("z_PNMFormat_P5_BinaryGray", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_P6_BinaryRGB {
            get {
                return ResourceManager.GetString("z_PNMFormat_P6_BinaryRGB", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_P7_BW {
            get {
                return ResourceManager.GetString("z_PNMFormat_P7_BW", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_P7_Gray {
            get {
                return ResourceManager.GetString("z_PNMFormat_P7_Gray", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_P7_GrayAlpha {
            get {
                return ResourceManager.GetString("z_PNMFormat_P7_GrayAlpha", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_P7_RGB {
            get {
                return ResourceManager.GetString("z_PNMFormat_P7_RGB", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_P7_RGBA {
            get {
                return ResourceManager.GetString("z_PNMFormat_P7_RGBA", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_Pf_Gray {
            get {
                return ResourceManager.GetString("z_PNMFormat_Pf_Gray", resourceCulture);
            }
        }
        
        internal static string z_PNMFormat_PF_RGB {
            get {
                return ResourceManager.GetString("z_PNMFormat_PF_RGB", resourceCulture);
            }
        }
        
        internal static string z_pop {
            get {
                return ResourceManager.GetString("z_pop", resourceCulture);
            }
        }
        
        internal static string z_pop1 {
            get {
                return ResourceManager.GetString("z_pop1", resourceCulture);
            }
        }
        
        internal static string z_pops {
            get {
                return ResourceManager.GetString("z_pops", resourceCulture);
            }
        }
        
        internal static string z_PowerOfTwo {
            get {
                return ResourceManager.GetString("z_PowerOfTwo", resourceCulture);
            }
        }
        
        internal static string z_Progress_Bitplaning {
            get {
                return ResourceManager.GetString("z_Progress_Bitplaning", resourceCulture);
            }
        }
        
        internal static string z_Progress_Deleting {
            get {
                return ResourceManager.GetString("z_Progress_Deleting", resourceCulture);
            }
        }
        
        internal static string z_Progress_Loading {
            get {
                return ResourceManager.GetString("z_Progress_Loading", resourceCulture);
            }
        }
        
        internal static string z_Progress_Modifying {
            get {
                return ResourceManager.GetString("z_Progress_Modifying", resourceCulture);
            }
        }
        
        internal static string z_Progress_RetrievingThemeSkins {
            get {
                return ResourceManager.GetString("z_Progress_RetrievingThemeSkins", resourceCulture);
            }
        }
        
        internal static string z_Progress_Saving {
            get {
                return ResourceManager.GetString("z_Progress_Saving", resourceCulture);
            }
        }
        
        internal static string z_Quads {
            get {
                return ResourceManager.GetString("z_Quads", resourceCulture);
            }
        }
        
        internal static string z_RAW {
            get {
                return ResourceManager.GetString("z_RAW", resourceCulture);
            }
        }
        
        internal static string z_RAW_Float32 {
            get {
                return ResourceManager.GetString("z_RAW_Float32", resourceCulture);
            }
        }
        
        internal static string z_RAW_Grayscale16 {
            get {
                return ResourceManager.GetString("z_RAW_Grayscale16", resourceCulture);
            }
        }
        
        internal static string z_RAW_Grayscale8 {
            get {
                return ResourceManager.GetString("z_RAW_Grayscale8", resourceCulture);
            }
        }
        
        internal static string z_Rendering {
            get {
                return ResourceManager.GetString("z_Rendering", resourceCulture);
            }
        }
        
        internal static string z_Resolution {
            get {
                return ResourceManager.GetString("z_Resolution", resourceCulture);
            }
        }
        
        internal static string z_Right {
            get {
                return ResourceManager.GetString("z_Right", resourceCulture);
            }
        }
        
        internal static string z_Samples {
            get {
                return ResourceManager.GetString("z_Samples", resourceCulture);
            }
        }
        
        internal static string z_Scale {
            get {
                return ResourceManager.GetString("z_Scale", resourceCulture);
            }
        }
        
        internal static string z_Sections {
            get {
                return ResourceManager.GetString("z_Sections", resourceCulture);
            }
        }
        
        internal static string z_Side_Bottom {
            get {
                return ResourceManager.GetString("z_Side_Bottom", resourceCulture);
            }
        }
        
        internal static string z_Side_Left {
            get {
                return ResourceManager.GetString("z_Side_Left", resourceCulture);
            }
        }
        
        internal static string z_Side_LeftAndRight {
            get {
                return ResourceManager.GetString("z_Side_LeftAndRight", resourceCulture);
            }
        }
        
        internal static string z_Side_Right {
            get {
                return ResourceManager.GetString("z_Side_Right", resourceCulture);
            }
        }
        
        internal static string z_Side_Top {
            get {
                return ResourceManager.GetString("z_Side_Top", resourceCulture);
            }
        }
        
        internal static string z_Side_TopAndBottom {
            get {
                return ResourceManager.GetString("z_Side_TopAndBottom", resourceCulture);
            }
        }
    }
}
