namespace QUAMERA.HMES.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string z_DeviceManager_Status_Generator_NoisemapValue {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_NoisemapValue", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Generator_NoisemapVoronoi {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_NoisemapVoronoi", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Generator_PatternBrick {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_PatternBrick", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Generator_PatternChecker {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_PatternChecker", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Generator_PatternStripes {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_PatternStripes", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Generator_ShapePulse {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_ShapePulse", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Generator_ShapeSinewave {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_ShapeSinewave", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_AddNoise {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_AddNoise", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Altitude {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Altitude", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_AltitudeBottom {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_AltitudeBottom", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_AltitudeCenter {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_AltitudeCenter", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_AltitudeCenterBottom {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_AltitudeCenterBottom", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_AltitudeCenterTop {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_AltitudeCenterTop", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_AltitudeTop {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_AltitudeTop", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_BasicMath {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_BasicMath", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Beach {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Beach", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_BiasGainLevel {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_BiasGainLevel", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_BitLevel {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_BitLevel", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Blend {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Blend", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Blur {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Blur", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Border {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Border", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Brightness {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Brightness", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Brush {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Brush", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Center {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Center", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Clamp {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Clamp", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Combine {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Combine", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Contrast {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Contrast", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Convolution {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Convolution", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Crater {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Crater", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Crop {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Crop", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_DeNoisePixelRange {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_DeNoisePixelRange", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_DeNoisePixelRemover {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_DeNoisePixelRemover", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Despike {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Despike", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Dilate {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Dilate", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Displace {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Displace", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Downsample {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Downsample", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Dozer {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Dozer", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_EqHistogram {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_EqHistogram", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Equalize {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Equalize", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Erode {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Erode", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_ErosionDune {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_ErosionDune", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_ErosionHydraulic {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_ErosionHydraulic", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_ErosionRain {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_ErosionRain", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_ErosionSlope {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_ErosionSlope", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_ErosionThermal {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_ErosionThermal", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Exponent {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Exponent", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Exposure {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Exposure", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Feedback {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Feedback", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_FillRegion {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_FillRegion", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_FlattenEdges {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_FlattenEdges", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_FlipHorizontal {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_FlipHorizontal", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_FlipVertical {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_FlipVertical", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_FloodLevel {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_FloodLevel", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Gamma {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Gamma", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Intensity {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Intensity", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Interpolate {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Interpolate", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Invert {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Invert", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_LensWarp {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_LensWarp", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_MinMax {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_MinMax", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Mirror {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Mirror", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Normalize {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Normalize", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Offset {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Offset", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Pather {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Pather", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_PeakCompressor {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_PeakCompressor", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Pixelate {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Pixelate", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Planetize {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Planetize", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Repeat {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Repeat", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Replace {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Replace", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Resample {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Resample", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Reshape {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Reshape", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Rotate180 {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Rotate180", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_RotateClockwise {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_RotateClockwise", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_RotateCounterclockwise {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_RotateCounterclockwise", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_RotateCustom {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_RotateCustom", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Shaper {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Shaper", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Sinewave {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Sinewave", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Size {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Size", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Smear {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Smear", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Smooth {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Smooth", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Spin {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Spin", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Stratify {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Stratify", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Stretch {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Stretch", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Terrace {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Terrace", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Threshold {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Threshold", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Tileable {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Tileable", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Tilt {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Tilt", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_Transform {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_Transform", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_VoidFill {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_VoidFill", resourceCulture);
            }
        }
        
        internal static string z_DeviceManager_Status_Modifier_VoidFix {
            get {
                return ResourceManager.GetString("z_DeviceManager_Status_Modifier_VoidFix", resourceCulture);
            }
        }
        
        internal static string z_Dimension_Custom {
            get {
                return ResourceManager.GetString("z_Dimension_Custom", resourceCulture);
            }
        }
        
        internal static string z_Dimension_DividerCharacter {
            get {
                return ResourceManager.GetString("z_Dimension_DividerCharacter", resourceCulture);
            }
        }
        
        internal static string z_Dimension_HeaderCryEngine {
            get {
                return ResourceManager.GetString("z_Dimension_HeaderCryEngine", resourceCulture);
            }
        }
        
        internal static string z_Dimension_HeaderPercent {
            get {
                return ResourceManager.GetString("z_Dimension_HeaderPercent", resourceCulture);
            }
        }
        
        internal static string z_Dimension_HeaderPowerOfTwo {
            get {
                return ResourceManager.GetString("z_Dimension_HeaderPowerOfTwo", resourceCulture);
            }
        }
        
        internal static string z_Dimension_HeaderPowerOfTwoPlus1 {
            get {
                return ResourceManager.GetString("z_Dimension_HeaderPowerOfTwoPlus1", resourceCulture);
            }
        }
        
        internal static string z_Dimension_HeaderUELandscape {
            get {
                return ResourceManager.GetString("z_Dimension_HeaderUELandscape", resourceCulture);
            }
        }
        
        internal static string z_Dimension_HeaderUnityEngine {
            get {
                return ResourceManager.GetString("z_Dimension_HeaderUnityEngine", resourceCulture);
            }
        }
        
        internal static string z_Dimensions_Empty {
            get {
                return ResourceManager.GetString("z_Dimensions_Empty", resourceCulture);
            }
        }
        
        internal static string z_Dimensions_Zero {
            get {
                return ResourceManager.GetString("z_Dimensions_Zero", resourceCulture);
            }
        }
        
        internal static string z_EdgeStyle_Extend {
            get {
                return ResourceManager.GetString("z_EdgeStyle_Extend", resourceCulture);
            }
        }
        
        internal static string z_EdgeStyle_Wrap {
            get {
                return ResourceManager.GetString("z_EdgeStyle_Wrap", resourceCulture);
            }
        }
        
        internal static string z_EdgeType_Clamp {
            get {
                return ResourceManager.GetString("z_EdgeType_Clamp", resourceCulture);
            }
        }
        
        internal static string z_EdgeType_Wrap {
            get {
                return ResourceManager.GetString("z_EdgeType_Wrap", resourceCulture);
            }
        }
        
        internal static string z_Error {
            get {
                return ResourceManager.GetString("z_Error", resourceCulture);
            }
        }
        
        internal static string z_Error_AllocateMemoryBufferError {
            get {
                return ResourceManager.GetString("z_Error_AllocateMemoryBufferError", resourceCulture);
            }
        }
        
        internal static string z_Error_AllocateMeshBufferError {
            get {
                return ResourceManager.GetString("z_Error_AllocateMeshBufferError", resourceCulture);
            }
        }
        
        internal static string z_Error_ArrayCopyFailure {
            get {
                return ResourceManager.GetString("z_Error_ArrayCopyFailure", resourceCulture);
            }
        }
        
        internal static string z_Error_ArrayDimensionInvalidError {
            get {
                return ResourceManager.GetString("z_Error_ArrayDimensionInvalidError", resourceCulture);
            }
        }
        
        internal static string z_Error_ArrayMemoryAllocationFailure {
            get {
                return ResourceManager.GetString("z_Error_ArrayMemoryAllocationFailure", resourceCulture);
            }
        }
        
        internal static string z_Error_BitmapConversionError {
            get {
                return ResourceManager.GetString("z_Error_BitmapConversionError", resourceCulture);
            }
        }
        
        internal static string z_Error_BitmapCopyError {
            get {
                return ResourceManager.GetString("z_Error_BitmapCopyError", resourceCulture);
            }
        }
        
        internal static string z_Error_BitmapDataError {
            get {
                return ResourceManager.GetString("z_Error_BitmapDataError", resourceCulture);
            }
        }
        
        internal static string z_Error_BitmapDataMismatch {
            get {
                return ResourceManager.GetString("z_Error_BitmapDataMismatch", resourceCulture);
            }
        }
        
        internal static string z_Error_BitmapDimensionsMismatch {
            get {
                return ResourceManager.GetString("z_Error_BitmapDimensionsMismatch", resourceCulture);
            }
        }
        
        internal static string z_Error_BitmapIsNullOrEmpty {
            get {
                return ResourceManager.GetString("z_Error_BitmapIsNullOrEmpty", resourceCulture);
            }
        }
        
        internal static string z_Error_BitmapLoadFromFileError {
            get {
                return ResourceManager.GetString("z_Error_BitmapLoadFromFileError", resourceCulture);
            }
        }
        
        internal static string z_Error_BitmapModifyError {
            get {
                return ResourceManager.GetString("z_Error_BitmapModifyError", resourceCulture);
            }
        }
        
        internal static string z_Error_BitmapResolutionTooLarge {
            get {
                return ResourceManager.GetString("z_Error_BitmapResolutionTooLarge", resourceCulture);
            }
        }
        
        internal static string z_Error_colon {
            get {
                return ResourceManager.GetString("z_Error_colon", resourceCulture);
            }
        }
        
        internal static string z_Error_DatamapAllocationFailure {
            get {
                return ResourceManager.GetString("z_Error_DatamapAllocationFailure", resourceCulture);
            }
        }
        
        internal static string z_Error_DatamapIsNullOrEmpty {
            get {
                return ResourceManager.GetString("z_Error_DatamapIsNullOrEmpty", resourceCulture);
            }
        }
        
        internal static string z_Error_DatamapToBitmapFailure {
            get {
                return ResourceManager.GetString("z_Error_DatamapToBitmapFailure", resourceCulture);
            }
        }
        
        internal static string z_Error_DimensionInvalid {
            get {
                return ResourceManager.GetString("z_Error_DimensionInvalid", resourceCulture);
            }
        }
        
        internal static string z_Error_DimensionsNotEqual {
            get {
                return ResourceManager.GetString("z_Error_DimensionsNotEqual", resourceCulture);
            }
        }
        
        internal static string z_Error_FileBackupDeleteError {
            get {
                return ResourceManager.GetString("z_Error_FileBackupDeleteError", resourceCulture);
            }
        }
        
        internal static string z_Error_FileBackupMoveError {
            get {
                return ResourceManager.GetString("z_Error_FileBackupMoveError", resourceCulture);
            }
        }
        
        internal static string z_Error_FileLengthIsZero {
            get {
                return ResourceManager.GetString("z_Error_FileLengthIsZero", resourceCulture);
            }
        }
        
        internal static string z_Error_FilespecInvalid {
            get {
                return ResourceManager.GetString("z_Error_FilespecInvalid", resourceCulture);
            }
        }
        
        internal static string z_Error_HeaderFileBadLineLength {
            get {
                return ResourceManager.GetString("z_Error_HeaderFileBadLineLength", resourceCulture);
            }
        }
        
        internal static string z_Error_HeaderFileDoesntExist {
            get {
                return ResourceManager.GetString("z_Error_HeaderFileDoesntExist", resourceCulture);
            }
        }
        
        internal static string z_Error_HeaderFileNotAscii {
            get {
                return ResourceManager.GetString("z_Error_HeaderFileNotAscii", resourceCulture);
            }
        }
        
        internal static string z_Error_LoadImage {
            get {
                return ResourceManager.GetString("z_Error_LoadImage", resourceCulture);
            }
        }
        
        internal static string z_Error_MeshmapAllocationFailure {
            get {
                return ResourceManager.GetString("z_Error_MeshmapAllocationFailure", resourceCulture);
            }
        }
        
        internal static string z_Error_ObjectCopyError {
            get {
                return ResourceManager.GetString("z_Error_ObjectCopyError", resourceCulture);
            }
        }
        
        internal static string z_Error_OpenGLControlInitializeError {
            get {
                return ResourceManager.GetString("z_Error_OpenGLControlInitializeError", resourceCulture);
            }
        }
        
        internal static string z_Error_UnsupportedVertexCountError {
            get {
                return ResourceManager.GetString("z_Error_UnsupportedVertexCountError", resourceCulture);
            }
        }
        
        internal static string z_ErrorCode {
            get {
                return ResourceManager.GetString("z_ErrorCode", resourceCulture);
            }
        }
        
        internal static string z_ErrorMessage {
            get {
                return ResourceManager.GetString("z_ErrorMessage", resourceCulture);
            }
        }
        
        internal static string z_EXR_Float32 {
            get {
                return ResourceManager.GetString("z_EXR_Float32", resourceCulture);
            }
        }
        
        internal static string z_False {
            get {
                return ResourceManager.GetString("z_False", resourceCulture);
            }
        }
        
        internal static string z_feet {
            get {
                return ResourceManager.GetString("z_feet", resourceCulture);
            }
        }
        
        internal static string z_File_DefaultExtension_TXT {
            get {
                return ResourceManager.GetString("z_File_DefaultExtension_TXT", resourceCulture);
            }
        }
        
        internal static string z_File_Error_BadLineLength {
            get {
                return ResourceManager.GetString("z_File_Error_BadLineLength", resourceCulture);
            }
        }
        
        internal static string z_File_Error_Close {
            get {
                return ResourceManager.GetString("z_File_Error_Close", resourceCulture);
            }
        }
        
        internal static string z_File_Error_Create {
            get {
                return ResourceManager.GetString("z_File_Error_Create", resourceCulture);
            }
        }
        
        internal static string z_File_Error_Delete {
            get {
                return ResourceManager.GetString("z_File_Error_Delete", resourceCulture);
            }
        }
        
        internal static string z_File_Error_DoesNotExist {
            get {
                return ResourceManager.GetString("z_File_Error_DoesNotExist", resourceCulture);
            }
        }
        
        internal static string z_File_Error_FileFormatUnsupported {
            get {
                return ResourceManager.GetString("z_File_Error_FileFormatUnsupported", resourceCulture);
            }
        }
        
        internal static string z_File_Error_FileLengthNonEvenError {
            get {
                return ResourceManager.GetString("z_File_Error_FileLengthNonEvenError", resourceCulture);
            }
        }
        
        internal static string z_File_Error_FileNotAscii {
            get {
                return ResourceManager.GetString("z_File_Error_FileNotAscii", resourceCulture);
            }
        }
        
        internal static string z_File_Error_FileTooLarge {
            get {
                return ResourceManager.GetString("z_File_Error_FileTooLarge", resourceCulture);
            }
        }
        
        internal static string z_File_Error_HeaderFileInvalid {
            get {
                return ResourceManager.GetString("z_File_Error_HeaderFileInvalid", resourceCulture);
            }
        }
        
        internal static string z_File_Error_Information {
            get {
                return ResourceManager.GetString("z_File_Error_Information", resourceCulture);
            }
        }
        
        internal static string z_File_Error_InvalidFileExtension {
            get {
                return ResourceManager.GetString("z_File_Error_InvalidFileExtension", resourceCulture);
            }
        }
        
        internal static string z_File_Error_InvalidFilespec {
            get {
                return ResourceManager.GetString("z_File_Error_InvalidFilespec", resourceCulture);
            }
        }
        
        internal static string z_File_Error_InvalidFileType {
            get {
                return ResourceManager.GetString("z_File_Error_InvalidFileType", resourceCulture);
            }
        }
        
        internal static string z_File_Error_Length {
            get {
                return ResourceManager.GetString("z_File_Error_Length", resourceCulture);
            }
        }
        
        internal static string z_File_Error_LengthIsZero {
            get {
                return ResourceManager.GetString("z_File_Error_LengthIsZero", resourceCulture);
            }
        }
        
        internal static string z_File_Error_Open {
            get {
                return ResourceManager.GetString("z_File_Error_Open", resourceCulture);
            }
        }
        
        internal static string z_File_Error_Overwrite {
            get {
                return ResourceManager.GetString("z_File_Error_Overwrite", resourceCulture);
            }
        }
        
        internal static string z_File_Error_Read {
            get {
                return ResourceManager.GetString("z_File_Error_Read", resourceCulture);
            }
        }
        
        internal static string z_File_Error_Seek {
            get {
                return ResourceManager.GetString("z_File_Error_Seek", resourceCulture);
            }
        }
        
        internal static string z_File_Error_UnexpectedEOF {
            get {
                return ResourceManager.GetString("z_File_Error_UnexpectedEOF", resourceCulture);
            }
        }
        
        internal static string z_File_Error_Write {
            get {
                return ResourceManager.GetString("z_File_Error_Write", resourceCulture);
            }
        }
        
        internal static string z_File_Load_Successful {
            get {
                return ResourceManager.GetString("z_File_Load_Successful", resourceCulture);
            }
        }
        
        internal static string z_File_Save_Successful {
            get {
                return ResourceManager.GetString("z_File_Save_Successful", resourceCulture);
            }
        }
        
        internal static string z_FileDialog_Browse {
            get {
                return ResourceManager.GetString("z_FileDialog_Browse", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_3DS {
            get {
                return ResourceManager.GetString("z_FileExtension_3DS", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_ASC {
            get {
                return ResourceManager.GetString("z_FileExtension_ASC", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_ASE {
            get {
                return ResourceManager.GetString("z_FileExtension_ASE", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_AVI {
            get {
                return ResourceManager.GetString("z_FileExtension_AVI", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_BAK {
            get {
                return ResourceManager.GetString("z_FileExtension_BAK", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_BIL {
            get {
                return ResourceManager.GetString("z_FileExtension_BIL", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_BLW {
            get {
                return ResourceManager.GetString("z_FileExtension_BLW", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_BMP {
            get {
                return ResourceManager.GetString("z_FileExtension_BMP", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_BT {
            get {
                return ResourceManager.GetString("z_FileExtension_BT", resourceCulture);
            }
        }
        
        internal static string z_FileExtension_CSV {
            get {
                return ResourceManager.GetString("z_FileExtension_CSV", resourceCulture);
            }
        }
    }
}
