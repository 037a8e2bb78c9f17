namespace QUAMERA.HMES.Properties {
    internal partial class Resources {
        
        internal static string zFormGeneratorGradientHorizontal_ContextHelp_EndValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientHorizontal_ContextHelp_EndValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientHorizontal_ContextHelp_FillOutside {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientHorizontal_ContextHelp_FillOutside", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientHorizontal_ContextHelp_FillValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientHorizontal_ContextHelp_FillValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientHorizontal_ContextHelp_Length {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientHorizontal_ContextHelp_Length", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientHorizontal_ContextHelp_StartValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientHorizontal_ContextHelp_StartValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientHorizontal_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientHorizontal_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientHorizontal_ContextHelp_X {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientHorizontal_ContextHelp_X", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientHorizontal_ContextHelp_Y {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientHorizontal_ContextHelp_Y", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientLinear_ContextHelp_Degrees {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientLinear_ContextHelp_Degrees", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientLinear_ContextHelp_EndValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientLinear_ContextHelp_EndValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientLinear_ContextHelp_FillOutside {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientLinear_ContextHelp_FillOutside", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientLinear_ContextHelp_FillValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientLinear_ContextHelp_FillValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientLinear_ContextHelp_Length {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientLinear_ContextHelp_Length", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientLinear_ContextHelp_StartValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientLinear_ContextHelp_StartValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientLinear_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientLinear_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientLinear_ContextHelp_X {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientLinear_ContextHelp_X", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientLinear_ContextHelp_Y {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientLinear_ContextHelp_Y", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientPyramid_ContextHelp_EndValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientPyramid_ContextHelp_EndValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientPyramid_ContextHelp_FillOutside {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientPyramid_ContextHelp_FillOutside", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientPyramid_ContextHelp_FillValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientPyramid_ContextHelp_FillValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientPyramid_ContextHelp_Size {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientPyramid_ContextHelp_Size", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientPyramid_ContextHelp_StartValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientPyramid_ContextHelp_StartValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientPyramid_ContextHelp_X {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientPyramid_ContextHelp_X", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientPyramid_ContextHelp_Y {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientPyramid_ContextHelp_Y", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientRadial_ContextHelp_CenterValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientRadial_ContextHelp_CenterValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientRadial_ContextHelp_Diameter {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientRadial_ContextHelp_Diameter", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientRadial_ContextHelp_EdgeValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientRadial_ContextHelp_EdgeValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientRadial_ContextHelp_FillOutside {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientRadial_ContextHelp_FillOutside", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientRadial_ContextHelp_FillValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientRadial_ContextHelp_FillValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientRadial_ContextHelp_X {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientRadial_ContextHelp_X", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientRadial_ContextHelp_Y {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientRadial_ContextHelp_Y", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientVertical_ContextHelp_EndValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientVertical_ContextHelp_EndValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientVertical_ContextHelp_FillOutside {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientVertical_ContextHelp_FillOutside", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientVertical_ContextHelp_FillValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientVertical_ContextHelp_FillValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientVertical_ContextHelp_Length {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientVertical_ContextHelp_Length", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientVertical_ContextHelp_StartValue {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientVertical_ContextHelp_StartValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientVertical_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientVertical_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientVertical_ContextHelp_X {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientVertical_ContextHelp_X", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorGradientVertical_ContextHelp_Y {
            get {
                return ResourceManager.GetString("zFormGeneratorGradientVertical_ContextHelp_Y", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_Density {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_Density", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_Detail {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_Detail", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_Layout {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_Layout", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_OffsetX {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_OffsetX", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_OffsetXYx10 {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_OffsetXYx10", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_OffsetXYZero {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_OffsetXYZero", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_OffsetY {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_OffsetY", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_OutputGain {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_OutputGain", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_OutputOffset {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_OutputOffset", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_Preset {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_Preset", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_Reseed {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_Reseed", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_Roughness {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_Roughness", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_Seed {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_Seed", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_SeedRandom {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_SeedRandom", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_Shape {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_Shape", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_Size {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_Size", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_Type {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_Type", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_WarpEnable {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_WarpEnable", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_WarpFrequency {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_WarpFrequency", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_WarpGain {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_WarpGain", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_WarpInterpolateType {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_WarpInterpolateType", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_ContextHelp_WarpSeedRandom {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_ContextHelp_WarpSeedRandom", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_Tooltip_GeneratorCopy {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_Tooltip_GeneratorCopy", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_Tooltip_GeneratorDefault {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_Tooltip_GeneratorDefault", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_Tooltip_GeneratorHold {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_Tooltip_GeneratorHold", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_Tooltip_GeneratorOpenFile {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_Tooltip_GeneratorOpenFile", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_Tooltip_GeneratorPaste {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_Tooltip_GeneratorPaste", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_Tooltip_GeneratorRandom {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_Tooltip_GeneratorRandom", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_Tooltip_GeneratorReset {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_Tooltip_GeneratorReset", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_Tooltip_GeneratorSaveFile {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_Tooltip_GeneratorSaveFile", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemap_Tooltip_GeneratorSwap {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemap_Tooltip_GeneratorSwap", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapBillow_Title {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapBillow_Title", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapBoxMuller_Title {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapBoxMuller_Title", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapGaussian_Title {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapGaussian_Title", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapGradient_ContextHelp_AbsModifier {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapGradient_ContextHelp_AbsModifier", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapGradient_ContextHelp_AddDerivativeX {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapGradient_ContextHelp_AddDerivativeX", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapGradient_ContextHelp_AddDerivativeY {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapGradient_ContextHelp_AddDerivativeY", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapGradient_ContextHelp_Dampen {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapGradient_ContextHelp_Dampen", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapGradient_ContextHelp_Displace {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapGradient_ContextHelp_Displace", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapGradient_Title {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapGradient_Title", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapPerlin_Title {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapPerlin_Title", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapRandom_ContextHelp_Range {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapRandom_ContextHelp_Range", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapRandom_ContextHelp_SmoothStrength {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapRandom_ContextHelp_SmoothStrength", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapRandom_ContextHelp_SmoothStyle {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapRandom_ContextHelp_SmoothStyle", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapRandom_ContextHelp_StandardDeviation {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapRandom_ContextHelp_StandardDeviation", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapRandom_Title {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapRandom_Title", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapRidged_ContextHelp_Altitude {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapRidged_ContextHelp_Altitude", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapRidged_ContextHelp_Shape {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapRidged_ContextHelp_Shape", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapRidged_ContextHelp_Strength {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapRidged_ContextHelp_Strength", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapRidged_ContextHelp_Type {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapRidged_ContextHelp_Type", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapRidged_Title {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapRidged_Title", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapSimplex_Title {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapSimplex_Title", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapValue_Title {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapValue_Title", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapVoronoi_ContextHelp_Displacement {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapVoronoi_ContextHelp_Displacement", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapVoronoi_ContextHelp_Shape {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapVoronoi_ContextHelp_Shape", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapVoronoi_ContextHelp_Type {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapVoronoi_ContextHelp_Type", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorNoisemapVoronoi_Title {
            get {
                return ResourceManager.GetString("zFormGeneratorNoisemapVoronoi_Title", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorPatternBrick_ContextHelp_BrickColor {
            get {
                return ResourceManager.GetString("zFormGeneratorPatternBrick_ContextHelp_BrickColor", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorPatternBrick_ContextHelp_BrickCountX {
            get {
                return ResourceManager.GetString("zFormGeneratorPatternBrick_ContextHelp_BrickCountX", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorPatternBrick_ContextHelp_BrickCountY {
            get {
                return ResourceManager.GetString("zFormGeneratorPatternBrick_ContextHelp_BrickCountY", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorPatternBrick_ContextHelp_LineColor {
            get {
                return ResourceManager.GetString("zFormGeneratorPatternBrick_ContextHelp_LineColor", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorPatternBrick_ContextHelp_LineThickness {
            get {
                return ResourceManager.GetString("zFormGeneratorPatternBrick_ContextHelp_LineThickness", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShape_ContextHelp_Random {
            get {
                return ResourceManager.GetString("zFormGeneratorShape_ContextHelp_Random", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledCircle_ContextHelp_CenterX {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledCircle_ContextHelp_CenterX", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledCircle_ContextHelp_CenterY {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledCircle_ContextHelp_CenterY", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledCircle_ContextHelp_CircleValue {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledCircle_ContextHelp_CircleValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledCircle_ContextHelp_FillOutside {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledCircle_ContextHelp_FillOutside", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledCircle_ContextHelp_OutsideValue {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledCircle_ContextHelp_OutsideValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledCircle_ContextHelp_Radius {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledCircle_ContextHelp_Radius", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledRectangle_ContextHelp_FillOutside {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledRectangle_ContextHelp_FillOutside", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledRectangle_ContextHelp_Length {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledRectangle_ContextHelp_Length", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledRectangle_ContextHelp_OutsideValue {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledRectangle_ContextHelp_OutsideValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledRectangle_ContextHelp_RectangleValue {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledRectangle_ContextHelp_RectangleValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledRectangle_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledRectangle_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledRectangle_ContextHelp_XOffset {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledRectangle_ContextHelp_XOffset", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledRectangle_ContextHelp_YOffset {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledRectangle_ContextHelp_YOffset", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledSquare_ContextHelp_FillOutside {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledSquare_ContextHelp_FillOutside", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledSquare_ContextHelp_OutsideValue {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledSquare_ContextHelp_OutsideValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledSquare_ContextHelp_Size {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledSquare_ContextHelp_Size", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledSquare_ContextHelp_SquareValue {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledSquare_ContextHelp_SquareValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledSquare_ContextHelp_XOffset {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledSquare_ContextHelp_XOffset", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledSquare_ContextHelp_YOffset {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledSquare_ContextHelp_YOffset", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledTriangle_ContextHelp_Direction {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledTriangle_ContextHelp_Direction", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledTriangle_ContextHelp_FillOutside {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledTriangle_ContextHelp_FillOutside", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledTriangle_ContextHelp_Length {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledTriangle_ContextHelp_Length", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledTriangle_ContextHelp_OutsideValue {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledTriangle_ContextHelp_OutsideValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledTriangle_ContextHelp_Style {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledTriangle_ContextHelp_Style", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledTriangle_ContextHelp_TriangleValue {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledTriangle_ContextHelp_TriangleValue", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledTriangle_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledTriangle_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledTriangle_ContextHelp_X {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledTriangle_ContextHelp_X", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledTriangle_ContextHelp_XOffset {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledTriangle_ContextHelp_XOffset", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledTriangle_ContextHelp_Y {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledTriangle_ContextHelp_Y", resourceCulture);
            }
        }
        
        internal static string zFormGeneratorShapeFilledTriangle_ContextHelp_YOffset {
            get {
                return ResourceManager.GetString("zFormGeneratorShapeFilledTriangle_ContextHelp_YOffset", resourceCulture);
            }
        }
        
        internal static string zFormGeoScale_ContextHelp_ElevationEnable {
            get {
                return ResourceManager.GetString("zFormGeoScale_ContextHelp_ElevationEnable", resourceCulture);
            }
        }
        
        internal static string zFormGeoScale_ContextHelp_ElevationValue {
            get {
                return ResourceManager.GetString("zFormGeoScale_ContextHelp_ElevationValue", resourceCulture);
            }
        }
        
        internal static string zFormGeoScale_ContextHelp_GIS {
            get {
                return ResourceManager.GetString("zFormGeoScale_ContextHelp_GIS", resourceCulture);
            }
        }
        
        internal static string zFormGeoScale_ContextHelp_SizeEnable {
            get {
                return ResourceManager.GetString("zFormGeoScale_ContextHelp_SizeEnable", resourceCulture);
            }
        }
        
        internal static string zFormGeoScale_ContextHelp_SizeValue {
            get {
                return ResourceManager.GetString("zFormGeoScale_ContextHelp_SizeValue", resourceCulture);
            }
        }
        
        internal static string zFormImageColorPicker_ContextHelp_ColorChip {
            get {
                return ResourceManager.GetString("zFormImageColorPicker_ContextHelp_ColorChip", resourceCulture);
            }
        }
        
        internal static string zFormImageColorPicker_ContextHelp_Image {
            get {
                return ResourceManager.GetString("zFormImageColorPicker_ContextHelp_Image", resourceCulture);
            }
        }
        
        internal static string zFormImageColorPicker_ContextHelp_Open {
            get {
                return ResourceManager.GetString("zFormImageColorPicker_ContextHelp_Open", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_Autoscale {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_Autoscale", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_ByteOrder {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_ByteOrder", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_ColorSource {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_ColorSource", resourceCulture);
            }
        }
    }
}
