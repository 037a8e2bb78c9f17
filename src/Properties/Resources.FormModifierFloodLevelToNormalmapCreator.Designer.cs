#pragma warning disable 1591

namespace QUAMERA.HMES.Properties {
    internal partial class Resources {
        
        internal static string zFormModifierFloodLevel_ToolTip_LowAbsoluteAltitude {
            get {
                return ResourceManager.GetString("zFormModifierFloodLevel_ToolTip_LowAbsoluteAltitude", resourceCulture);
            }
        }
        
        internal static string zFormModifierFloodLevel_ToolTip_LowAltitude {
            get {
                return ResourceManager.GetString("zFormModifierFloodLevel_ToolTip_LowAltitude", resourceCulture);
            }
        }
        
        internal static string zFormModifierInterpolate_ContextHelp_Aspect {
            get {
                return ResourceManager.GetString("zFormModifierInterpolate_ContextHelp_Aspect", resourceCulture);
            }
        }
        
        internal static string zFormModifierInterpolate_ContextHelp_LengthNew {
            get {
                return ResourceManager.GetString("zFormModifierInterpolate_ContextHelp_LengthNew", resourceCulture);
            }
        }
        
        internal static string zFormModifierInterpolate_ContextHelp_Variance {
            get {
                return ResourceManager.GetString("zFormModifierInterpolate_ContextHelp_Variance", resourceCulture);
            }
        }
        
        internal static string zFormModifierInterpolate_ContextHelp_WidthNew {
            get {
                return ResourceManager.GetString("zFormModifierInterpolate_ContextHelp_WidthNew", resourceCulture);
            }
        }
        
        internal static string zFormModifierInterpolate_ToolTip_LengthOriginal {
            get {
                return ResourceManager.GetString("zFormModifierInterpolate_ToolTip_LengthOriginal", resourceCulture);
            }
        }
        
        internal static string zFormModifierInterpolate_ToolTip_LengthPercent {
            get {
                return ResourceManager.GetString("zFormModifierInterpolate_ToolTip_LengthPercent", resourceCulture);
            }
        }
        
        internal static string zFormModifierInterpolate_ToolTip_SizeNew {
            get {
                return ResourceManager.GetString("zFormModifierInterpolate_ToolTip_SizeNew", resourceCulture);
            }
        }
        
        internal static string zFormModifierInterpolate_ToolTip_SizeOriginal {
            get {
                return ResourceManager.GetString("zFormModifierInterpolate_ToolTip_SizeOriginal", resourceCulture);
            }
        }
        
        internal static string zFormModifierInterpolate_ToolTip_WidthOriginal {
            get {
                return ResourceManager.GetString("zFormModifierInterpolate_ToolTip_WidthOriginal", resourceCulture);
            }
        }
        
        internal static string zFormModifierInterpolate_ToolTip_WidthPercent {
            get {
                return ResourceManager.GetString("zFormModifierInterpolate_ToolTip_WidthPercent", resourceCulture);
            }
        }
        
        internal static string zFormModifierInvert_ContextHelp_Custom {
            get {
                return ResourceManager.GetString("zFormModifierInvert_ContextHelp_Custom", resourceCulture);
            }
        }
        
        internal static string zFormModifierInvert_ContextHelp_CustomValue {
            get {
                return ResourceManager.GetString("zFormModifierInvert_ContextHelp_CustomValue", resourceCulture);
            }
        }
        
        internal static string zFormModifierInvert_ContextHelp_DataCenter {
            get {
                return ResourceManager.GetString("zFormModifierInvert_ContextHelp_DataCenter", resourceCulture);
            }
        }
        
        internal static string zFormModifierInvert_ContextHelp_FullCenter {
            get {
                return ResourceManager.GetString("zFormModifierInvert_ContextHelp_FullCenter", resourceCulture);
            }
        }
        
        internal static string zFormModifierInvert_ContextHelp_Range {
            get {
                return ResourceManager.GetString("zFormModifierInvert_ContextHelp_Range", resourceCulture);
            }
        }
        
        internal static string zFormModifierInvert_ContextHelp_RangeFrom {
            get {
                return ResourceManager.GetString("zFormModifierInvert_ContextHelp_RangeFrom", resourceCulture);
            }
        }
        
        internal static string zFormModifierInvert_ContextHelp_RangeTo {
            get {
                return ResourceManager.GetString("zFormModifierInvert_ContextHelp_RangeTo", resourceCulture);
            }
        }
        
        internal static string zFormModifierLensWarp_ContextHelp_Parameter1 {
            get {
                return ResourceManager.GetString("zFormModifierLensWarp_ContextHelp_Parameter1", resourceCulture);
            }
        }
        
        internal static string zFormModifierLensWarp_ContextHelp_Parameter2 {
            get {
                return ResourceManager.GetString("zFormModifierLensWarp_ContextHelp_Parameter2", resourceCulture);
            }
        }
        
        internal static string zFormModifierLensWarp_ContextHelp_SuperSample {
            get {
                return ResourceManager.GetString("zFormModifierLensWarp_ContextHelp_SuperSample", resourceCulture);
            }
        }
        
        internal static string zFormModifierLensWarp_ContextHelp_WarpType {
            get {
                return ResourceManager.GetString("zFormModifierLensWarp_ContextHelp_WarpType", resourceCulture);
            }
        }
        
        internal static string zFormModifierMinMax_ContextHelp_Invert {
            get {
                return ResourceManager.GetString("zFormModifierMinMax_ContextHelp_Invert", resourceCulture);
            }
        }
        
        internal static string zFormModifierMinMax_ContextHelp_Maximum {
            get {
                return ResourceManager.GetString("zFormModifierMinMax_ContextHelp_Maximum", resourceCulture);
            }
        }
        
        internal static string zFormModifierMinMax_ContextHelp_Minimum {
            get {
                return ResourceManager.GetString("zFormModifierMinMax_ContextHelp_Minimum", resourceCulture);
            }
        }
        
        internal static string zFormModifierMirror_ContextHelp_MirrorDirection {
            get {
                return ResourceManager.GetString("zFormModifierMirror_ContextHelp_MirrorDirection", resourceCulture);
            }
        }
        
        internal static string zFormModifierOffset_ContextHelp_CustomFillValue {
            get {
                return ResourceManager.GetString("zFormModifierOffset_ContextHelp_CustomFillValue", resourceCulture);
            }
        }
        
        internal static string zFormModifierOffset_ContextHelp_FillStyle {
            get {
                return ResourceManager.GetString("zFormModifierOffset_ContextHelp_FillStyle", resourceCulture);
            }
        }
        
        internal static string zFormModifierOffset_ContextHelp_XOffset {
            get {
                return ResourceManager.GetString("zFormModifierOffset_ContextHelp_XOffset", resourceCulture);
            }
        }
        
        internal static string zFormModifierOffset_ContextHelp_YOffset {
            get {
                return ResourceManager.GetString("zFormModifierOffset_ContextHelp_YOffset", resourceCulture);
            }
        }
        
        internal static string zFormModifierPather_ContextHelp_LeftOffset {
            get {
                return ResourceManager.GetString("zFormModifierPather_ContextHelp_LeftOffset", resourceCulture);
            }
        }
        
        internal static string zFormModifierPather_ContextHelp_Length {
            get {
                return ResourceManager.GetString("zFormModifierPather_ContextHelp_Length", resourceCulture);
            }
        }
        
        internal static string zFormModifierPather_ContextHelp_TopOffset {
            get {
                return ResourceManager.GetString("zFormModifierPather_ContextHelp_TopOffset", resourceCulture);
            }
        }
        
        internal static string zFormModifierPather_ContextHelp_Type {
            get {
                return ResourceManager.GetString("zFormModifierPather_ContextHelp_Type", resourceCulture);
            }
        }
        
        internal static string zFormModifierPather_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormModifierPather_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormModifierPeakCompressor_ContextHelp_Level {
            get {
                return ResourceManager.GetString("zFormModifierPeakCompressor_ContextHelp_Level", resourceCulture);
            }
        }
        
        internal static string zFormModifierPeakCompressor_ContextHelp_Ratio {
            get {
                return ResourceManager.GetString("zFormModifierPeakCompressor_ContextHelp_Ratio", resourceCulture);
            }
        }
        
        internal static string zFormModifierPeakCompressor_ContextHelp_Type {
            get {
                return ResourceManager.GetString("zFormModifierPeakCompressor_ContextHelp_Type", resourceCulture);
            }
        }
        
        internal static string zFormModifierPeakCompressor_ToolTip_LevelHigh {
            get {
                return ResourceManager.GetString("zFormModifierPeakCompressor_ToolTip_LevelHigh", resourceCulture);
            }
        }
        
        internal static string zFormModifierPeakCompressor_ToolTip_LevelLow {
            get {
                return ResourceManager.GetString("zFormModifierPeakCompressor_ToolTip_LevelLow", resourceCulture);
            }
        }
        
        internal static string zFormModifierPeakCompressor_ToolTip_LevelValue {
            get {
                return ResourceManager.GetString("zFormModifierPeakCompressor_ToolTip_LevelValue", resourceCulture);
            }
        }
        
        internal static string zFormModifierPixelate_ContextHelp_FillStyle {
            get {
                return ResourceManager.GetString("zFormModifierPixelate_ContextHelp_FillStyle", resourceCulture);
            }
        }
        
        internal static string zFormModifierPixelate_ContextHelp_LockXY {
            get {
                return ResourceManager.GetString("zFormModifierPixelate_ContextHelp_LockXY", resourceCulture);
            }
        }
        
        internal static string zFormModifierPixelate_ContextHelp_XSize {
            get {
                return ResourceManager.GetString("zFormModifierPixelate_ContextHelp_XSize", resourceCulture);
            }
        }
        
        internal static string zFormModifierPixelate_ContextHelp_YSize {
            get {
                return ResourceManager.GetString("zFormModifierPixelate_ContextHelp_YSize", resourceCulture);
            }
        }
        
        internal static string zFormModifierPlanetize_ContextHelp_Level {
            get {
                return ResourceManager.GetString("zFormModifierPlanetize_ContextHelp_Level", resourceCulture);
            }
        }
        
        internal static string zFormModifierPlanetize_ContextHelp_Shape {
            get {
                return ResourceManager.GetString("zFormModifierPlanetize_ContextHelp_Shape", resourceCulture);
            }
        }
        
        internal static string zFormModifierPlanetize_ContextHelp_Strength {
            get {
                return ResourceManager.GetString("zFormModifierPlanetize_ContextHelp_Strength", resourceCulture);
            }
        }
        
        internal static string zFormModifierPlanetize_ContextHelp_Style {
            get {
                return ResourceManager.GetString("zFormModifierPlanetize_ContextHelp_Style", resourceCulture);
            }
        }
        
        internal static string zFormModifierReplace_ContextHelp_Find {
            get {
                return ResourceManager.GetString("zFormModifierReplace_ContextHelp_Find", resourceCulture);
            }
        }
        
        internal static string zFormModifierReplace_ContextHelp_Replace {
            get {
                return ResourceManager.GetString("zFormModifierReplace_ContextHelp_Replace", resourceCulture);
            }
        }
        
        internal static string zFormModifierReplace_ContextHelp_Variance {
            get {
                return ResourceManager.GetString("zFormModifierReplace_ContextHelp_Variance", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ContextHelp_LengthNew {
            get {
                return ResourceManager.GetString("zFormModifierResample_ContextHelp_LengthNew", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ContextHelp_LengthPercent {
            get {
                return ResourceManager.GetString("zFormModifierResample_ContextHelp_LengthPercent", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ContextHelp_LockDimensions {
            get {
                return ResourceManager.GetString("zFormModifierResample_ContextHelp_LockDimensions", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ContextHelp_MaintainAspectRatio {
            get {
                return ResourceManager.GetString("zFormModifierResample_ContextHelp_MaintainAspectRatio", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ContextHelp_Presets {
            get {
                return ResourceManager.GetString("zFormModifierResample_ContextHelp_Presets", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ContextHelp_Quality {
            get {
                return ResourceManager.GetString("zFormModifierResample_ContextHelp_Quality", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ContextHelp_WidthNew {
            get {
                return ResourceManager.GetString("zFormModifierResample_ContextHelp_WidthNew", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ContextHelp_WidthPercent {
            get {
                return ResourceManager.GetString("zFormModifierResample_ContextHelp_WidthPercent", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ToolTip_Length {
            get {
                return ResourceManager.GetString("zFormModifierResample_ToolTip_Length", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ToolTip_Size {
            get {
                return ResourceManager.GetString("zFormModifierResample_ToolTip_Size", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ToolTip_SizeNew {
            get {
                return ResourceManager.GetString("zFormModifierResample_ToolTip_SizeNew", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ToolTip_UnitsXZ {
            get {
                return ResourceManager.GetString("zFormModifierResample_ToolTip_UnitsXZ", resourceCulture);
            }
        }
        
        internal static string zFormModifierResample_ToolTip_Width {
            get {
                return ResourceManager.GetString("zFormModifierResample_ToolTip_Width", resourceCulture);
            }
        }
        
        internal static string zFormModifierRotate_ContextHelp_Angle {
            get {
                return ResourceManager.GetString("zFormModifierRotate_ContextHelp_Angle", resourceCulture);
            }
        }
        
        internal static string zFormModifierRotate_ContextHelp_Clockwise {
            get {
                return ResourceManager.GetString("zFormModifierRotate_ContextHelp_Clockwise", resourceCulture);
            }
        }
        
        internal static string zFormModifierRotate_ContextHelp_CounterClockwise {
            get {
                return ResourceManager.GetString("zFormModifierRotate_ContextHelp_CounterClockwise", resourceCulture);
            }
        }
        
        internal static string zFormModifierRotate_ContextHelp_CustomFillValue {
            get {
                return ResourceManager.GetString("zFormModifierRotate_ContextHelp_CustomFillValue", resourceCulture);
            }
        }
        
        internal static string zFormModifierRotate_ContextHelp_FillStyle {
            get {
                return ResourceManager.GetString("zFormModifierRotate_ContextHelp_FillStyle", resourceCulture);
            }
        }
        
        internal static string zFormModifierRotate_ContextHelp_MaintainSize {
            get {
                return ResourceManager.GetString("zFormModifierRotate_ContextHelp_MaintainSize", resourceCulture);
            }
        }
        
        internal static string zFormModifierRotate_ContextHelp_Style {
            get {
                return ResourceManager.GetString("zFormModifierRotate_ContextHelp_Style", resourceCulture);
            }
        }
        
        internal static string zFormModifierShaper_ContextHelp_BlendAmount {
            get {
                return ResourceManager.GetString("zFormModifierShaper_ContextHelp_BlendAmount", resourceCulture);
            }
        }
        
        internal static string zFormModifierShaper_ContextHelp_BlendFilespec {
            get {
                return ResourceManager.GetString("zFormModifierShaper_ContextHelp_BlendFilespec", resourceCulture);
            }
        }
        
        internal static string zFormModifierShaper_ContextHelp_ShapeSource {
            get {
                return ResourceManager.GetString("zFormModifierShaper_ContextHelp_ShapeSource", resourceCulture);
            }
        }
        
        internal static string zFormModifierShaper_ContextHelp_TerrainStack {
            get {
                return ResourceManager.GetString("zFormModifierShaper_ContextHelp_TerrainStack", resourceCulture);
            }
        }
        
        internal static string zFormModifierShaper_Wait_Preparing {
            get {
                return ResourceManager.GetString("zFormModifierShaper_Wait_Preparing", resourceCulture);
            }
        }
        
        internal static string zFormModifierSinewave_ContextHelp_WaveAmplitude {
            get {
                return ResourceManager.GetString("zFormModifierSinewave_ContextHelp_WaveAmplitude", resourceCulture);
            }
        }
        
        internal static string zFormModifierSinewave_ContextHelp_WaveCount {
            get {
                return ResourceManager.GetString("zFormModifierSinewave_ContextHelp_WaveCount", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ContextHelp_CustomFillValue {
            get {
                return ResourceManager.GetString("zFormModifierSize_ContextHelp_CustomFillValue", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ContextHelp_FillStyle {
            get {
                return ResourceManager.GetString("zFormModifierSize_ContextHelp_FillStyle", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ContextHelp_Length {
            get {
                return ResourceManager.GetString("zFormModifierSize_ContextHelp_Length", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ContextHelp_LockDimensions {
            get {
                return ResourceManager.GetString("zFormModifierSize_ContextHelp_LockDimensions", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ContextHelp_LockOffsets {
            get {
                return ResourceManager.GetString("zFormModifierSize_ContextHelp_LockOffsets", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ContextHelp_Placement {
            get {
                return ResourceManager.GetString("zFormModifierSize_ContextHelp_Placement", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormModifierSize_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ToolTip_NewSize {
            get {
                return ResourceManager.GetString("zFormModifierSize_ToolTip_NewSize", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ToolTip_OffsetLeft {
            get {
                return ResourceManager.GetString("zFormModifierSize_ToolTip_OffsetLeft", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ToolTip_OffsetTop {
            get {
                return ResourceManager.GetString("zFormModifierSize_ToolTip_OffsetTop", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ToolTip_SourceLength {
            get {
                return ResourceManager.GetString("zFormModifierSize_ToolTip_SourceLength", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ToolTip_SourceSize {
            get {
                return ResourceManager.GetString("zFormModifierSize_ToolTip_SourceSize", resourceCulture);
            }
        }
        
        internal static string zFormModifierSize_ToolTip_SourceWidth {
            get {
                return ResourceManager.GetString("zFormModifierSize_ToolTip_SourceWidth", resourceCulture);
            }
        }
        
        internal static string zFormModifierSmear_ContextHelp_SmearX {
            get {
                return ResourceManager.GetString("zFormModifierSmear_ContextHelp_SmearX", resourceCulture);
            }
        }
        
        internal static string zFormModifierSmooth_ContextHelp_SmoothEdgeStyle {
            get {
                return ResourceManager.GetString("zFormModifierSmooth_ContextHelp_SmoothEdgeStyle", resourceCulture);
            }
        }
        
        internal static string zFormModifierSmooth_ContextHelp_SmoothPasses {
            get {
                return ResourceManager.GetString("zFormModifierSmooth_ContextHelp_SmoothPasses", resourceCulture);
            }
        }
        
        internal static string zFormModifierSmooth_ContextHelp_SmoothSize {
            get {
                return ResourceManager.GetString("zFormModifierSmooth_ContextHelp_SmoothSize", resourceCulture);
            }
        }
        
        internal static string zFormModifierSmooth_ContextHelp_SmoothStrength {
            get {
                return ResourceManager.GetString("zFormModifierSmooth_ContextHelp_SmoothStrength", resourceCulture);
            }
        }
        
        internal static string zFormModifierSmooth_ContextHelp_SmoothStyle {
            get {
                return ResourceManager.GetString("zFormModifierSmooth_ContextHelp_SmoothStyle", resourceCulture);
            }
        }
        
        internal static string zFormModifierSpin_ContextHelp_Angle {
            get {
                return ResourceManager.GetString("zFormModifierSpin_ContextHelp_Angle", resourceCulture);
            }
        }
        
        internal static string zFormModifierSpin_ContextHelp_Center {
            get {
                return ResourceManager.GetString("zFormModifierSpin_ContextHelp_Center", resourceCulture);
            }
        }
        
        internal static string zFormModifierSpin_ContextHelp_Radius {
            get {
                return ResourceManager.GetString("zFormModifierSpin_ContextHelp_Radius", resourceCulture);
            }
        }
        
        internal static string zFormModifierSpin_ContextHelp_Size {
            get {
                return ResourceManager.GetString("zFormModifierSpin_ContextHelp_Size", resourceCulture);
            }
        }
        
        internal static string zFormModifierStretch_ContextHelp_Amount {
            get {
                return ResourceManager.GetString("zFormModifierStretch_ContextHelp_Amount", resourceCulture);
            }
        }
        
        internal static string zFormModifierTerrace_ContextHelp_Presets {
            get {
                return ResourceManager.GetString("zFormModifierTerrace_ContextHelp_Presets", resourceCulture);
            }
        }
        
        internal static string zFormModifierTerrace_ContextHelp_Random {
            get {
                return ResourceManager.GetString("zFormModifierTerrace_ContextHelp_Random", resourceCulture);
            }
        }
        
        internal static string zFormModifierTerrace_ContextHelp_RangeMode {
            get {
                return ResourceManager.GetString("zFormModifierTerrace_ContextHelp_RangeMode", resourceCulture);
            }
        }
        
        internal static string zFormModifierTerrace_ContextHelp_TerraceGrid {
            get {
                return ResourceManager.GetString("zFormModifierTerrace_ContextHelp_TerraceGrid", resourceCulture);
            }
        }
        
        internal static string zFormModifierTerrace_Preset_Divider {
            get {
                return ResourceManager.GetString("zFormModifierTerrace_Preset_Divider", resourceCulture);
            }
        }
        
        internal static string zFormModifierThreshold_ContextHelp_Direction {
            get {
                return ResourceManager.GetString("zFormModifierThreshold_ContextHelp_Direction", resourceCulture);
            }
        }
        
        internal static string zFormModifierThreshold_ContextHelp_Level {
            get {
                return ResourceManager.GetString("zFormModifierThreshold_ContextHelp_Level", resourceCulture);
            }
        }
        
        internal static string zFormModifierThreshold_ContextHelp_Threshold {
            get {
                return ResourceManager.GetString("zFormModifierThreshold_ContextHelp_Threshold", resourceCulture);
            }
        }
        
        internal static string zFormModifierTileable_ContextHelp_Side {
            get {
                return ResourceManager.GetString("zFormModifierTileable_ContextHelp_Side", resourceCulture);
            }
        }
        
        internal static string zFormModifierTileable_ContextHelp_Style {
            get {
                return ResourceManager.GetString("zFormModifierTileable_ContextHelp_Style", resourceCulture);
            }
        }
        
        internal static string zFormModifierTileable_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormModifierTileable_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormModifierTilt_ContextHelp_Angle {
            get {
                return ResourceManager.GetString("zFormModifierTilt_ContextHelp_Angle", resourceCulture);
            }
        }
        
        internal static string zFormModifierTilt_ContextHelp_Degrees {
            get {
                return ResourceManager.GetString("zFormModifierTilt_ContextHelp_Degrees", resourceCulture);
            }
        }
        
        internal static string zFormModifierTransform_ContextHelp_XOffset {
            get {
                return ResourceManager.GetString("zFormModifierTransform_ContextHelp_XOffset", resourceCulture);
            }
        }
        
        internal static string zFormModifierTransform_ContextHelp_YOffset {
            get {
                return ResourceManager.GetString("zFormModifierTransform_ContextHelp_YOffset", resourceCulture);
            }
        }
        
        internal static string zFormModifierTransform_ContextHelp_ZOffset {
            get {
                return ResourceManager.GetString("zFormModifierTransform_ContextHelp_ZOffset", resourceCulture);
            }
        }
        
        internal static string zFormModifierVoidFill_ContextHelp_CustomFillValue {
            get {
                return ResourceManager.GetString("zFormModifierVoidFill_ContextHelp_CustomFillValue", resourceCulture);
            }
        }
        
        internal static string zFormModifierVoidFill_ContextHelp_FillHolesDistance {
            get {
                return ResourceManager.GetString("zFormModifierVoidFill_ContextHelp_FillHolesDistance", resourceCulture);
            }
        }
        
        internal static string zFormModifierVoidFill_ContextHelp_FlagValue {
            get {
                return ResourceManager.GetString("zFormModifierVoidFill_ContextHelp_FlagValue", resourceCulture);
            }
        }
        
        internal static string zFormModifierVoidFill_ContextHelp_VoidFillType {
            get {
                return ResourceManager.GetString("zFormModifierVoidFill_ContextHelp_VoidFillType", resourceCulture);
            }
        }
        
        internal static string zFormModifierVoidFill_ContextHelp_VoidFixThreshold {
            get {
                return ResourceManager.GetString("zFormModifierVoidFill_ContextHelp_VoidFixThreshold", resourceCulture);
            }
        }
        
        internal static string zFormModifierVoidFix_ContextHelp_DoVoidFill {
            get {
                return ResourceManager.GetString("zFormModifierVoidFix_ContextHelp_DoVoidFill", resourceCulture);
            }
        }
        
        internal static string zFormModifierVoidFix_ContextHelp_Threshold {
            get {
                return ResourceManager.GetString("zFormModifierVoidFix_ContextHelp_Threshold", resourceCulture);
            }
        }
        
        internal static string zFormModifierVoidFix_ContextHelp_VoidValue {
            get {
                return ResourceManager.GetString("zFormModifierVoidFix_ContextHelp_VoidValue", resourceCulture);
            }
        }
        
        internal static string zFormMovie_ContextHelp_Degrees {
            get {
                return ResourceManager.GetString("zFormMovie_ContextHelp_Degrees", resourceCulture);
            }
        }
        
        internal static string zFormMovie_ContextHelp_Filespec {
            get {
                return ResourceManager.GetString("zFormMovie_ContextHelp_Filespec", resourceCulture);
            }
        }
        
        internal static string zFormMovie_degrees {
            get {
                return ResourceManager.GetString("zFormMovie_degrees", resourceCulture);
            }
        }
        
        internal static string zFormMovie_frames {
            get {
                return ResourceManager.GetString("zFormMovie_frames", resourceCulture);
            }
        }
        
        internal static string zFormMovie_secondsat30fps {
            get {
                return ResourceManager.GetString("zFormMovie_secondsat30fps", resourceCulture);
            }
        }
        
        internal static string zFormNew_ContextHelp_AvailableMemory {
            get {
                return ResourceManager.GetString("zFormNew_ContextHelp_AvailableMemory", resourceCulture);
            }
        }
        
        internal static string zFormNew_ContextHelp_DatamapSize {
            get {
                return ResourceManager.GetString("zFormNew_ContextHelp_DatamapSize", resourceCulture);
            }
        }
        
        internal static string zFormNew_ContextHelp_FillValue {
            get {
                return ResourceManager.GetString("zFormNew_ContextHelp_FillValue", resourceCulture);
            }
        }
        
        internal static string zFormNew_ContextHelp_LengthValue {
            get {
                return ResourceManager.GetString("zFormNew_ContextHelp_LengthValue", resourceCulture);
            }
        }
        
        internal static string zFormNew_ContextHelp_Preset {
            get {
                return ResourceManager.GetString("zFormNew_ContextHelp_Preset", resourceCulture);
            }
        }
        
        internal static string zFormNew_ContextHelp_Sizes {
            get {
                return ResourceManager.GetString("zFormNew_ContextHelp_Sizes", resourceCulture);
            }
        }
        
        internal static string zFormNew_ContextHelp_WidthValue {
            get {
                return ResourceManager.GetString("zFormNew_ContextHelp_WidthValue", resourceCulture);
            }
        }
        
        internal static string zFormNew_DimensionPreset0128 {
            get {
                return ResourceManager.GetString("zFormNew_DimensionPreset0128", resourceCulture);
            }
        }
        
        internal static string zFormNew_DimensionPreset0256 {
            get {
                return ResourceManager.GetString("zFormNew_DimensionPreset0256", resourceCulture);
            }
        }
        
        internal static string zFormNew_DimensionPreset0512 {
            get {
                return ResourceManager.GetString("zFormNew_DimensionPreset0512", resourceCulture);
            }
        }
        
        internal static string zFormNew_DimensionPreset1024 {
            get {
                return ResourceManager.GetString("zFormNew_DimensionPreset1024", resourceCulture);
            }
        }
        
        internal static string zFormNew_DimensionPreset2048 {
            get {
                return ResourceManager.GetString("zFormNew_DimensionPreset2048", resourceCulture);
            }
        }
        
        internal static string zFormNew_DimensionPreset4096 {
            get {
                return ResourceManager.GetString("zFormNew_DimensionPreset4096", resourceCulture);
            }
        }
        
        internal static string zFormNoisemap_ContextHelp_WarpSeed {
            get {
                return ResourceManager.GetString("zFormNoisemap_ContextHelp_WarpSeed", resourceCulture);
            }
        }
        
        internal static string zFormNoisemapRandom_ContextHelp_SmoothSize {
            get {
                return ResourceManager.GetString("zFormNoisemapRandom_ContextHelp_SmoothSize", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_HeightmapBlur {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_HeightmapBlur", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_HeightmapBrightness {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_HeightmapBrightness", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_HeightmapContrast {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_HeightmapContrast", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_HeightmapFile {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_HeightmapFile", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_HeightmapIntensity {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_HeightmapIntensity", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_HeightmapLevel {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_HeightmapLevel", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_HeightmapNormalize {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_HeightmapNormalize", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_NormalmapAutoLevel {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_NormalmapAutoLevel", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_NormalmapEdge {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_NormalmapEdge", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_NormalmapFlipGreen {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_NormalmapFlipGreen", resourceCulture);
            }
        }
        
        internal static string zFormNormalmapCreator_ContextHelp_NormalmapFlipRed {
            get {
                return ResourceManager.GetString("zFormNormalmapCreator_ContextHelp_NormalmapFlipRed", resourceCulture);
            }
        }
    }
}
