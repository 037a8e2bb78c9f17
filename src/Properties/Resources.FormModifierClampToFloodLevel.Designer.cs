namespace QUAMERA.HMES.Properties
{
    #pragma warning disable 1591
    
    
    internal partial class Resources
    {

        internal static string zFormModifierClamp_ContextHelp_LowAltitude {
            get {
                return ResourceManager.GetString("zFormModifierClamp_ContextHelp_LowAltitude", resourceCulture);
            }
        }
        
        internal static string zFormModifierCombine_ContextHelp_CombineAmount {
            get {
                return ResourceManager.GetString("zFormModifierCombine_ContextHelp_CombineAmount", resourceCulture);
            }
        }
        
        internal static string zFormModifierCombine_ContextHelp_CombineFilespec {
            get {
                return ResourceManager.GetString("zFormModifierCombine_ContextHelp_CombineFilespec", resourceCulture);
            }
        }
        
        internal static string zFormModifierCombine_ContextHelp_CombineSource {
            get {
                return ResourceManager.GetString("zFormModifierCombine_ContextHelp_CombineSource", resourceCulture);
            }
        }
        
        internal static string zFormModifierCombine_ContextHelp_CombineTerrainStack {
            get {
                return ResourceManager.GetString("zFormModifierCombine_ContextHelp_CombineTerrainStack", resourceCulture);
            }
        }
        
        internal static string zFormModifierCombine_ContextHelp_CombineType {
            get {
                return ResourceManager.GetString("zFormModifierCombine_ContextHelp_CombineType", resourceCulture);
            }
        }
        
        internal static string zFormModifierCombine_ContextHelp_MaskFilespec {
            get {
                return ResourceManager.GetString("zFormModifierCombine_ContextHelp_MaskFilespec", resourceCulture);
            }
        }
        
        internal static string zFormModifierCombine_ContextHelp_MaskSource {
            get {
                return ResourceManager.GetString("zFormModifierCombine_ContextHelp_MaskSource", resourceCulture);
            }
        }
        
        internal static string zFormModifierCombine_ContextHelp_MaskTerrainStack {
            get {
                return ResourceManager.GetString("zFormModifierCombine_ContextHelp_MaskTerrainStack", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_ContextHelp_AutoDivisor {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_ContextHelp_AutoDivisor", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_ContextHelp_Divisor {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_ContextHelp_Divisor", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_ContextHelp_Kernel {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_ContextHelp_Kernel", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_ContextHelp_KernelMain {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_ContextHelp_KernelMain", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_ContextHelp_Multiplier {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_ContextHelp_Multiplier", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_ContextHelp_Presets {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_ContextHelp_Presets", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_ContextHelp_Symmetrical {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_ContextHelp_Symmetrical", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_Blur3x3 {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_Blur3x3", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_Blur5x5 {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_Blur5x5", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_Custom {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_Custom", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_EdgeDetect {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_EdgeDetect", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_EmbossEast {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_EmbossEast", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_EmbossNorth {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_EmbossNorth", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_EmbossNorthEast {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_EmbossNorthEast", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_EmbossNorthWest {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_EmbossNorthWest", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_EmbossSouth {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_EmbossSouth", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_EmbossSouthEast {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_EmbossSouthEast", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_EmbossSouthWest {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_EmbossSouthWest", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_EmbossWest {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_EmbossWest", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_HighPass1 {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_HighPass1", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_HighPass2 {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_HighPass2", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_HighPass3 {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_HighPass3", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_RadialBlur {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_RadialBlur", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_ShiftDown {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_ShiftDown", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_ShiftLeft {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_ShiftLeft", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_ShiftRight {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_ShiftRight", resourceCulture);
            }
        }
        
        internal static string zFormModifierConvolution_Preset_ShiftUp {
            get {
                return ResourceManager.GetString("zFormModifierConvolution_Preset_ShiftUp", resourceCulture);
            }
        }
        
        internal static string zFormModifierCrater_ContextHelp_BlurRadius {
            get {
                return ResourceManager.GetString("zFormModifierCrater_ContextHelp_BlurRadius", resourceCulture);
            }
        }
        
        internal static string zFormModifierCrater_ContextHelp_BlurStrength {
            get {
                return ResourceManager.GetString("zFormModifierCrater_ContextHelp_BlurStrength", resourceCulture);
            }
        }
        
        internal static string zFormModifierCrater_ContextHelp_InnerAltitude {
            get {
                return ResourceManager.GetString("zFormModifierCrater_ContextHelp_InnerAltitude", resourceCulture);
            }
        }
        
        internal static string zFormModifierCrater_ContextHelp_InnerRadius {
            get {
                return ResourceManager.GetString("zFormModifierCrater_ContextHelp_InnerRadius", resourceCulture);
            }
        }
        
        internal static string zFormModifierCrater_ContextHelp_OuterAltitude {
            get {
                return ResourceManager.GetString("zFormModifierCrater_ContextHelp_OuterAltitude", resourceCulture);
            }
        }
        
        internal static string zFormModifierCrater_ContextHelp_OuterRadius {
            get {
                return ResourceManager.GetString("zFormModifierCrater_ContextHelp_OuterRadius", resourceCulture);
            }
        }
        
        internal static string zFormModifierCrater_ContextHelp_XCenter {
            get {
                return ResourceManager.GetString("zFormModifierCrater_ContextHelp_XCenter", resourceCulture);
            }
        }
        
        internal static string zFormModifierCrater_ContextHelp_YCenter {
            get {
                return ResourceManager.GetString("zFormModifierCrater_ContextHelp_YCenter", resourceCulture);
            }
        }
        
        internal static string zFormModifierDespike_ContextHelp_MinimumDistance {
            get {
                return ResourceManager.GetString("zFormModifierDespike_ContextHelp_MinimumDistance", resourceCulture);
            }
        }
        
        internal static string zFormModifierDespike_ContextHelp_Passes {
            get {
                return ResourceManager.GetString("zFormModifierDespike_ContextHelp_Passes", resourceCulture);
            }
        }
        
        internal static string zFormModifierDespike_ContextHelp_ReduceBy {
            get {
                return ResourceManager.GetString("zFormModifierDespike_ContextHelp_ReduceBy", resourceCulture);
            }
        }
        
        internal static string zFormModifierDilate_ContextHelp_CellSize {
            get {
                return ResourceManager.GetString("zFormModifierDilate_ContextHelp_CellSize", resourceCulture);
            }
        }
        
        internal static string zFormModifierDilate_ContextHelp_LoopCount {
            get {
                return ResourceManager.GetString("zFormModifierDilate_ContextHelp_LoopCount", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceFilespec {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceFilespec", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceNoisemapDensityX {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceNoisemapDensityX", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceNoisemapDensityY {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceNoisemapDensityY", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceNoisemapLayoutX {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceNoisemapLayoutX", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceNoisemapLayoutY {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceNoisemapLayoutY", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedRandomX {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedRandomX", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedRandomY {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedRandomY", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedX {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedX", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedY {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceNoisemapSeedY", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceNoisemapSizeX {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceNoisemapSizeX", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceNoisemapSizeY {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceNoisemapSizeY", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceSource {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceSource", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceTerrainStack {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceTerrainStack", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceXMagnitude {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceXMagnitude", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceXOffset {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceXOffset", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceXPolarity {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceXPolarity", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceXZero {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceXZero", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceYMagnitude {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceYMagnitude", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceYOffset {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceYOffset", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceYPolarity {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceYPolarity", resourceCulture);
            }
        }
        
        internal static string zFormModifierDisplace_ContextHelp_DisplaceYZero {
            get {
                return ResourceManager.GetString("zFormModifierDisplace_ContextHelp_DisplaceYZero", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_ContextHelp_NodeCount {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_ContextHelp_NodeCount", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_ContextHelp_NodeInput {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_ContextHelp_NodeInput", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_ContextHelp_NodeOutput {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_ContextHelp_NodeOutput", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_ContextHelp_Presets {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_ContextHelp_Presets", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_ContextHelp_SplineTension {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_ContextHelp_SplineTension", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_ContextHelp_SplineType {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_ContextHelp_SplineType", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_Preset_EnhancedMountains {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_Preset_EnhancedMountains", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_Preset_FlatMids {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_Preset_FlatMids", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_Preset_Flood {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_Preset_Flood", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_Preset_FourTerraces {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_Preset_FourTerraces", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_Preset_Glaciate {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_Preset_Glaciate", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_Preset_Linear {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_Preset_Linear", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_Preset_Ridged {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_Preset_Ridged", resourceCulture);
            }
        }
        
        internal static string zFormModifierEqualize_Preset_TwoTerraces {
            get {
                return ResourceManager.GetString("zFormModifierEqualize_Preset_TwoTerraces", resourceCulture);
            }
        }
        
        internal static string zFormModifierErode_ContextHelp_CellSize {
            get {
                return ResourceManager.GetString("zFormModifierErode_ContextHelp_CellSize", resourceCulture);
            }
        }
        
        internal static string zFormModifierErode_ContextHelp_LoopCount {
            get {
                return ResourceManager.GetString("zFormModifierErode_ContextHelp_LoopCount", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_ButtonOpen {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_ButtonOpen", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_ButtonSave {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_ButtonSave", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_EvaporationRate {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_EvaporationRate", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_FrameSequence {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_FrameSequence", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_MaskAutoexposure {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_MaskAutoexposure", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_MaskDoSave {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_MaskDoSave", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_MaskFileName {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_MaskFileName", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_MaskFolder {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_MaskFolder", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_MaskFormat {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_MaskFormat", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_MaskSmooth {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_MaskSmooth", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_RainAmount {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_RainAmount", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_RainType {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_RainType", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_Smoothing {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_Smoothing", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosion_ContextHelp_Time {
            get {
                return ResourceManager.GetString("zFormModifierErosion_ContextHelp_Time", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionDune_ContextHelp_DepositionRate {
            get {
                return ResourceManager.GetString("zFormModifierErosionDune_ContextHelp_DepositionRate", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionDune_ContextHelp_DissolvingRate {
            get {
                return ResourceManager.GetString("zFormModifierErosionDune_ContextHelp_DissolvingRate", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionDune_ContextHelp_ErosionTime {
            get {
                return ResourceManager.GetString("zFormModifierErosionDune_ContextHelp_ErosionTime", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionDune_ContextHelp_EvaporationRate {
            get {
                return ResourceManager.GetString("zFormModifierErosionDune_ContextHelp_EvaporationRate", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionDune_ContextHelp_Gravity {
            get {
                return ResourceManager.GetString("zFormModifierErosionDune_ContextHelp_Gravity", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionDune_ContextHelp_RainAmount {
            get {
                return ResourceManager.GetString("zFormModifierErosionDune_ContextHelp_RainAmount", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionDune_ContextHelp_SedimentCapacity {
            get {
                return ResourceManager.GetString("zFormModifierErosionDune_ContextHelp_SedimentCapacity", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionHydraulic_ContextHelp_DepositionFactor {
            get {
                return ResourceManager.GetString("zFormModifierErosionHydraulic_ContextHelp_DepositionFactor", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionHydraulic_ContextHelp_RainDelta {
            get {
                return ResourceManager.GetString("zFormModifierErosionHydraulic_ContextHelp_RainDelta", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionHydraulic_ContextHelp_SedimentCapacity {
            get {
                return ResourceManager.GetString("zFormModifierErosionHydraulic_ContextHelp_SedimentCapacity", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionHydraulic_ContextHelp_SoilHardness {
            get {
                return ResourceManager.GetString("zFormModifierErosionHydraulic_ContextHelp_SoilHardness", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_DepositionRate {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_DepositionRate", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_DepositionSmooth {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_DepositionSmooth", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_DirectionInertia {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_DirectionInertia", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_ErosionRate {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_ErosionRate", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_ErosionType {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_ErosionType", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_Gravity {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_Gravity", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_MinimumSlope {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_MinimumSlope", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_RainAmount {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_RainAmount", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_SmoothSize {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_SmoothSize", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_SmoothStrength {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_SmoothStrength", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_SoilCarryCapacity {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_SoilCarryCapacity", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_SubterrainDepth {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_SubterrainDepth", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionRain_ContextHelp_WaterEvaporationRate {
            get {
                return ResourceManager.GetString("zFormModifierErosionRain_ContextHelp_WaterEvaporationRate", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionSlope_ContextHelp_DiffusionRate {
            get {
                return ResourceManager.GetString("zFormModifierErosionSlope_ContextHelp_DiffusionRate", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionSlope_ContextHelp_ErosionRate {
            get {
                return ResourceManager.GetString("zFormModifierErosionSlope_ContextHelp_ErosionRate", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionSlope_ContextHelp_SlopeBias {
            get {
                return ResourceManager.GetString("zFormModifierErosionSlope_ContextHelp_SlopeBias", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionThermal_ContextHelp_LowerThreshold {
            get {
                return ResourceManager.GetString("zFormModifierErosionThermal_ContextHelp_LowerThreshold", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionThermal_ContextHelp_Strength {
            get {
                return ResourceManager.GetString("zFormModifierErosionThermal_ContextHelp_Strength", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionThermal_ContextHelp_UpperThreshold {
            get {
                return ResourceManager.GetString("zFormModifierErosionThermal_ContextHelp_UpperThreshold", resourceCulture);
            }
        }
        
        internal static string zFormModifierErosionThermal_ContextHelp_WeightingType {
            get {
                return ResourceManager.GetString("zFormModifierErosionThermal_ContextHelp_WeightingType", resourceCulture);
            }
        }
        
        internal static string zFormModifierExponent_ContextHelp_Exponent {
            get {
                return ResourceManager.GetString("zFormModifierExponent_ContextHelp_Exponent", resourceCulture);
            }
        }
        
        internal static string zFormModifierExponent_ContextHelp_Multiplier {
            get {
                return ResourceManager.GetString("zFormModifierExponent_ContextHelp_Multiplier", resourceCulture);
            }
        }
        
        internal static string zFormModifierFeedback_ContextHelp_Depth {
            get {
                return ResourceManager.GetString("zFormModifierFeedback_ContextHelp_Depth", resourceCulture);
            }
        }
        
        internal static string zFormModifierFeedback_ContextHelp_FeedbackType {
            get {
                return ResourceManager.GetString("zFormModifierFeedback_ContextHelp_FeedbackType", resourceCulture);
            }
        }
        
        internal static string zFormModifierFillRegion_ContextHelp_CustomFillValue {
            get {
                return ResourceManager.GetString("zFormModifierFillRegion_ContextHelp_CustomFillValue", resourceCulture);
            }
        }
        
        internal static string zFormModifierFillRegion_ContextHelp_FillStyle {
            get {
                return ResourceManager.GetString("zFormModifierFillRegion_ContextHelp_FillStyle", resourceCulture);
            }
        }
        
        internal static string zFormModifierFillRegion_ContextHelp_Shape {
            get {
                return ResourceManager.GetString("zFormModifierFillRegion_ContextHelp_Shape", resourceCulture);
            }
        }
        
        internal static string zFormModifierFlattenEdges_ContextHelp_CustomFillValue {
            get {
                return ResourceManager.GetString("zFormModifierFlattenEdges_ContextHelp_CustomFillValue", resourceCulture);
            }
        }
        
        internal static string zFormModifierFlattenEdges_ContextHelp_EdgeWidth {
            get {
                return ResourceManager.GetString("zFormModifierFlattenEdges_ContextHelp_EdgeWidth", resourceCulture);
            }
        }
        
        internal static string zFormModifierFlattenEdges_ContextHelp_FeatherWidth {
            get {
                return ResourceManager.GetString("zFormModifierFlattenEdges_ContextHelp_FeatherWidth", resourceCulture);
            }
        }
        
        internal static string zFormModifierFlattenEdges_ContextHelp_FillStyle {
            get {
                return ResourceManager.GetString("zFormModifierFlattenEdges_ContextHelp_FillStyle", resourceCulture);
            }
        }
        
        internal static string zFormModifierFloodLevel_ContextHelp_Level {
            get {
                return ResourceManager.GetString("zFormModifierFloodLevel_ContextHelp_Level", resourceCulture);
            }
        }
        
        internal static string zFormModifierFloodLevel_ContextHelp_Shape {
            get {
                return ResourceManager.GetString("zFormModifierFloodLevel_ContextHelp_Shape", resourceCulture);
            }
        }
        
        internal static string zFormModifierFloodLevel_ContextHelp_SmoothEdge {
            get {
                return ResourceManager.GetString("zFormModifierFloodLevel_ContextHelp_SmoothEdge", resourceCulture);
            }
        }
        
        internal static string zFormModifierFloodLevel_ContextHelp_Type {
            get {
                return ResourceManager.GetString("zFormModifierFloodLevel_ContextHelp_Type", resourceCulture);
            }
        }
        
        internal static string zFormModifierFloodLevel_ToolTip_Altitude {
            get {
                return ResourceManager.GetString("zFormModifierFloodLevel_ToolTip_Altitude", resourceCulture);
            }
        }
        
        internal static string zFormModifierFloodLevel_ToolTip_HighAbsoluteAltitude {
            get {
                return ResourceManager.GetString("zFormModifierFloodLevel_ToolTip_HighAbsoluteAltitude", resourceCulture);
            }
        }
        
        internal static string zFormModifierFloodLevel_ToolTip_HighAltitude {
            get {
                return ResourceManager.GetString("zFormModifierFloodLevel_ToolTip_HighAltitude", resourceCulture);
            }
        }
    }
}
