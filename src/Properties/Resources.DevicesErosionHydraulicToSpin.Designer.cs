namespace QUAMERA.HMES.Properties {
    
    
    internal partial class Resources {
        
        internal static string zDevices_Modifiers_ErosionHydraulicDevice_MaskWater {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionHydraulicDevice_MaskWater", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionHydraulicDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionHydraulicDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionHydraulicDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionHydraulicDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRain_ErosionType_ExtraThick {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRain_ErosionType_ExtraThick", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRain_ErosionType_Medium {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRain_ErosionType_Medium", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRain_ErosionType_Random {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRain_ErosionType_Random", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRain_ErosionType_Thick {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRain_ErosionType_Thick", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRain_ErosionType_Thin {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRain_ErosionType_Thin", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRain_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRain_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRain_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRain_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRainDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRainDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRainDevice_MaskErosion {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRainDevice_MaskErosion", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRainDevice_MaskFileNameErosion {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRainDevice_MaskFileNameErosion", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRainDevice_MaskFileNameSediment {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRainDevice_MaskFileNameSediment", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRainDevice_MaskSediment {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRainDevice_MaskSediment", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRainDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRainDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionRainDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionRainDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionSlope_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionSlope_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionSlope_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionSlope_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionSlopeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionSlopeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionSlopeDevice_MaskFileNameFlow {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionSlopeDevice_MaskFileNameFlow", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionSlopeDevice_MaskFlow {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionSlopeDevice_MaskFlow", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionSlopeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionSlopeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionSlopeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionSlopeDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionThermal_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionThermal_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionThermal_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionThermal_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionThermal_WeightingType_Average {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionThermal_WeightingType_Average", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionThermal_WeightingType_Difference {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionThermal_WeightingType_Difference", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionThermalDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionThermalDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionThermalDevice_MaskDeposit {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionThermalDevice_MaskDeposit", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionThermalDevice_MaskFileNameDeposit {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionThermalDevice_MaskFileNameDeposit", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionThermalDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionThermalDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionThermalDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionThermalDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ExponentDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ExponentDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ExponentDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ExponentDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ExponentDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ExponentDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ExposureDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ExposureDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ExposureDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ExposureDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ExposureDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ExposureDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FeedbackDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FeedbackDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FeedbackDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FeedbackDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FeedbackDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FeedbackDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FillRegion_RegionShape_Rectangle {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FillRegion_RegionShape_Rectangle", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FillRegionDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FillRegionDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FillRegionDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FillRegionDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FillRegionDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FillRegionDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FlattenEdgesDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FlattenEdgesDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FlattenEdgesDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FlattenEdgesDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FlattenEdgesDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FlattenEdgesDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FlipHorizontalDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FlipHorizontalDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FlipHorizontalDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FlipHorizontalDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FlipHorizontalDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FlipHorizontalDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FlipVerticalDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FlipVerticalDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FlipVerticalDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FlipVerticalDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FlipVerticalDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FlipVerticalDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FloodLevel_Type_Curved {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FloodLevel_Type_Curved", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FloodLevel_Type_Flat {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FloodLevel_Type_Flat", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FloodLevelDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FloodLevelDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FloodLevelDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FloodLevelDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_FloodLevelDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_FloodLevelDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_GammaDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_GammaDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_GammaDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_GammaDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_GammaDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_GammaDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_IntensityDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_IntensityDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_IntensityDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_IntensityDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_IntensityDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_IntensityDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_InterpolateDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_InterpolateDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_InterpolateDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_InterpolateDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_InterpolateDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_InterpolateDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_InvertDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_InvertDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_InvertDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_InvertDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_InvertDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_InvertDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_LensWarpDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_LensWarpDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_LensWarpDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_LensWarpDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_LensWarpDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_LensWarpDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_LoadFileInvalid {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_LoadFileInvalid", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_MinMaxDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_MinMaxDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_MinMaxDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_MinMaxDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_MinMaxDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_MinMaxDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Mirror_MirrorNotPossible1 {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Mirror_MirrorNotPossible1", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Mirror_MirrorNotPossible2 {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Mirror_MirrorNotPossible2", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_MirrorDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_MirrorDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_MirrorDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_MirrorDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_MirrorDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_MirrorDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_NormalizeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_NormalizeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_NormalizeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_NormalizeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_NormalizeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_NormalizeDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_OffsetDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_OffsetDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_OffsetDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_OffsetDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_OffsetDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_OffsetDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PatherDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PatherDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PatherDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PatherDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PatherDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PatherDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PeakCompressor_CompressionType_Curve1 {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PeakCompressor_CompressionType_Curve1", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PeakCompressor_CompressionType_Curve2 {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PeakCompressor_CompressionType_Curve2", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PeakCompressor_CompressionType_Linear {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PeakCompressor_CompressionType_Linear", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PeakCompressorDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PeakCompressorDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PeakCompressorDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PeakCompressorDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PeakCompressorDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PeakCompressorDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PixelateDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PixelateDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PixelateDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PixelateDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PixelateDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PixelateDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Planetize_CurveStyle_Gaussian {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Planetize_CurveStyle_Gaussian", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Planetize_CurveStyle_GaussianInvert {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Planetize_CurveStyle_GaussianInvert", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Planetize_CurveStyle_Radial {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Planetize_CurveStyle_Radial", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Planetize_CurveStyle_RadialInvert {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Planetize_CurveStyle_RadialInvert", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PlanetizeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PlanetizeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PlanetizeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PlanetizeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_PlanetizeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_PlanetizeDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_RepeatDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_RepeatDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_RepeatDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_RepeatDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ReplaceDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ReplaceDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ReplaceDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ReplaceDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ReplaceDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ReplaceDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Resample_QualityBest {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Resample_QualityBest", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Resample_QualityFast {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Resample_QualityFast", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Resample_QualityHigh {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Resample_QualityHigh", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Resample_QualityNormal {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Resample_QualityNormal", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ResampleDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ResampleDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ResampleDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ResampleDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ResampleDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ResampleDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ReshapeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ReshapeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ReshapeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ReshapeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ReshapeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ReshapeDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Rotate180Device_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Rotate180Device_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Rotate180Device_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Rotate180Device_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Rotate180Device_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Rotate180Device_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_RotateClockwiseDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_RotateClockwiseDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_RotateClockwiseDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_RotateClockwiseDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_RotateClockwiseDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_RotateClockwiseDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_RotateCounterclockwiseDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_RotateCounterclockwiseDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_RotateCounterclockwiseDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_RotateCounterclockwiseDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_RotateCounterclockwiseDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_RotateCounterclockwiseDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_RotateCustomDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_RotateCustomDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_RotateCustomDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_RotateCustomDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_RotateCustomDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_RotateCustomDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ShaperDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ShaperDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ShaperDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ShaperDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ShaperDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ShaperDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SinewaveDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SinewaveDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SinewaveDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SinewaveDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SinewaveDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SinewaveDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SizeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SizeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SizeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SizeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SizeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SizeDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SmearDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SmearDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SmearDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SmearDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SmearDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SmearDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SmoothDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SmoothDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SmoothDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SmoothDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SmoothDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SmoothDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_SpinDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_SpinDevice_Description", resourceCulture);
            }
        }
    }
}
