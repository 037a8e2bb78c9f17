/*
 * Turns a device identifier into a new device object, typed as BDevice, using one of two static
 * factories. The first compares a title string, in a fixed order, against strings read from the
 * application's resources. The second switches on a member of DeviceManager.EDeviceType. Both
 * return null when no device is created, so each caller must test the result before using it.
 * Neither method keeps state between calls, and every successful call builds a fresh instance that
 * belongs to the caller. The title chain and the switch list the same device classes in the same
 * order; the switch also has enum members that create nothing.
 */
namespace QUAMERA.HMES.Devices
{
    /// <summary>
    /// Holds only static methods and has no fields, so there is nothing to construct or share.
    /// Being internal, it is visible only inside its own assembly. Each assignment below compiles
    /// only because the created class is assignable to BDevice, so a new device class must satisfy
    /// that before it can be added to either factory.
    /// </summary>
    internal class Common
    {

        /// <summary>
        /// Each test uses C# string ==, an ordinal, case-sensitive comparison. Every test after the
        /// first sits in the else of the one before it, so the first match wins and the rest are
        /// skipped. For example, a title equal to the Blur resource text fails every test above the
        /// Blur branch, creates a BlurDevice, and skips the tests below it. A title that differs
        /// only in letter case or trailing spaces matches no branch and gives null. An unmatched
        /// title costs one resource read and one comparison for every branch.
        /// </summary>
        public static BDevice NewDeviceByDeviceTitle(string zDeviceTitle)
        {
            // Null is the not-found result, and it survives only when no branch assigns. A null
            // title compares unequal to any non-null resource string, so it also ends here and the
            // method returns null rather than throwing.
            BDevice oBDevice = null;

            // Each Resources property is read at the moment of its comparison. The title must
            // therefore equal the text the resource lookup returns at that time, and a title
            // captured under a different resource culture may match nothing. The two Control
            // branches come first, so a title equal to one of their texts never reaches the later
            // groups.
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Control_CopyDatamapDevice_Title) { oBDevice = new Control.CopyDatamapDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Control_NewDatamapDevice_Title) { oBDevice = new Control.NewDatamapDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Biome_BeachIslandDevice_Title) { oBDevice = new Biome.BeachIslandDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Biome_BeachMountainDevice_Title) { oBDevice = new Biome.BeachMountainDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Biome_MeadowMountainDevice_Title) { oBDevice = new Biome.MeadowMountainDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_AltitudeDevice_Title) { oBDevice = new Weightmap.AltitudeDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_ConcavityDevice_Title) { oBDevice = new Weightmap.ConcavityDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_ConvexityDevice_Title) { oBDevice = new Weightmap.ConvexityDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_CurveMaxDevice_Title) { oBDevice = new Weightmap.CurveMaxDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_CurveMinDevice_Title) { oBDevice = new Weightmap.CurveMinDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_DirectionDevice_Title) { oBDevice = new Weightmap.DirectionDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_FlowlineDevice_Title) { oBDevice = new Weightmap.FlowlineDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_FlowmapDevice_Title) { oBDevice = new Weightmap.FlowmapDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_FrequencyHighDevice_Title) { oBDevice = new Weightmap.FrequencyHighDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_FrequencyLowDevice_Title) { oBDevice = new Weightmap.FrequencyLowDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_SlopeDevice_Title) { oBDevice = new Weightmap.SlopeDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_SteepDevice_Title) { oBDevice = new Weightmap.SteepDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Extractors_UphillDevice_Title) { oBDevice = new Weightmap.UphillDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Files_DatamapLoadDevice_Title) { oBDevice = new File.DatamapLoadDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Files_DatamapSaveDevice_Title) { oBDevice = new File.DatamapSaveDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_General_ConstantDevice_Title) { oBDevice = new Generators.General.ConstantDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Filled_CircleDevice_Title) { oBDevice = new Generators.Filled.CircleDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Filled_DiamondDevice_Title) { oBDevice = new Generators.Filled.DiamondDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Filled_QuadrilateralDevice_Title) { oBDevice = new Generators.Filled.QuadrilateralDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Filled_RectangleDevice_Title) { oBDevice = new Generators.Filled.RectangleDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Filled_SquareDevice_Title) { oBDevice = new Generators.Filled.SquareDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Filled_TriangleDevice_Title) { oBDevice = new Generators.Filled.TriangleDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Gradient_BorderDevice_Title) { oBDevice = new Generators.Gradient.BorderDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Gradient_DiagonalDevice_Title) { oBDevice = new Generators.Gradient.DiagonalDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Gradient_GaussianDevice_Title) { oBDevice = new Generators.Gradient.GaussianDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Gradient_HorizontalDevice_Title) { oBDevice = new Generators.Gradient.HorizontalDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Gradient_LinearDevice_Title) { oBDevice = new Generators.Gradient.LinearDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Gradient_PyramidDevice_Title) { oBDevice = new Generators.Gradient.PyramidDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Gradient_RadialDevice_Title) { oBDevice = new Generators.Gradient.RadialDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Gradient_VerticalDevice_Title) { oBDevice = new Generators.Gradient.VerticalDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_BillowDevice_Title) { oBDevice = new Generators.Noisemap.BillowDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_BoxMullerDevice_Title) { oBDevice = new Generators.Noisemap.BoxMullerDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_GaussianDevice_Title) { oBDevice = new Generators.Noisemap.GaussianDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_GradientDevice_Title) { oBDevice = new Generators.Noisemap.GradientDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_PerlinDevice_Title) { oBDevice = new Generators.Noisemap.PerlinDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_RandomDevice_Title) { oBDevice = new Generators.Noisemap.RandomDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_RidgedDevice_Title) { oBDevice = new Generators.Noisemap.RidgedDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_SimplexDevice_Title) { oBDevice = new Generators.Noisemap.SimplexDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_ValueDevice_Title) { oBDevice = new Generators.Noisemap.ValueDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Noisemap_VoronoiDevice_Title) { oBDevice = new Generators.Noisemap.VoronoiDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Pattern_BrickDevice_Title) { oBDevice = new Generators.Pattern.BrickDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Pattern_CheckerDevice_Title) { oBDevice = new Generators.Pattern.CheckerDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Pattern_StripesDevice_Title) { oBDevice = new Generators.Pattern.StripesDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Shape_PulseDevice_Title) { oBDevice = new Generators.Shape.PulseDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Generators_Shape_SinewaveDevice_Title) { oBDevice = new Generators.Shape.SinewaveDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_AddNoiseDevice_Title) { oBDevice = new Modifiers.AddNoiseDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_AltitudeDevice_Title) { oBDevice = new Modifiers.AltitudeDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_AltitudeBottomDevice_Title) { oBDevice = new Modifiers.AltitudeBottomDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_AltitudeCenterDevice_Title) { oBDevice = new Modifiers.AltitudeCenterDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_AltitudeCenterBottomDevice_Title) { oBDevice = new Modifiers.AltitudeCenterBottomDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_AltitudeCenterTopDevice_Title) { oBDevice = new Modifiers.AltitudeCenterTopDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_AltitudeTopDevice_Title) { oBDevice = new Modifiers.AltitudeTopDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_BeachDevice_Title) { oBDevice = new Modifiers.BeachDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_BiasGainLevelDevice_Title) { oBDevice = new Modifiers.BiasGainLevelDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_BitLevelDevice_Title) { oBDevice = new Modifiers.BitLevelDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_BlendDevice_Title) { oBDevice = new Modifiers.BlendDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_BlurDevice_Title) { oBDevice = new Modifiers.BlurDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_BorderDevice_Title) { oBDevice = new Modifiers.BorderDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_BrightnessDevice_Title) { oBDevice = new Modifiers.BrightnessDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_BrushDevice_Title) { oBDevice = new Modifiers.BrushDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_CenterDevice_Title) { oBDevice = new Modifiers.CenterDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ClampDevice_Title) { oBDevice = new Modifiers.ClampDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_CombineDevice_Title) { oBDevice = new Modifiers.CombineDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ContrastDevice_Title) { oBDevice = new Modifiers.ContrastDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ConvolutionDevice_Title) { oBDevice = new Modifiers.ConvolutionDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_CropDevice_Title) { oBDevice = new Modifiers.CropDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_DespikeDevice_Title) { oBDevice = new Modifiers.DespikeDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_DilateDevice_Title) { oBDevice = new Modifiers.DilateDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_DisplaceDevice_Title) { oBDevice = new Modifiers.DisplaceDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_DownsampleDevice_Title) { oBDevice = new Modifiers.DownsampleDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_DozerDevice_Title) { oBDevice = new Modifiers.DozerDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_AutoExposureDevice_Title) { oBDevice = new Modifiers.EqHistogramDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_EqualizeDevice_Title) { oBDevice = new Modifiers.EqualizeDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ErodeDevice_Title) { oBDevice = new Modifiers.ErodeDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ErosionDuneDevice_Title) { oBDevice = new Modifiers.ErosionDuneDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ErosionHydraulicDevice_Title) { oBDevice = new Modifiers.ErosionHydraulicDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ErosionRainDevice_Title) { oBDevice = new Modifiers.ErosionRainDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ErosionSlopeDevice_Title) { oBDevice = new Modifiers.ErosionSlopeDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ErosionThermalDevice_Title) { oBDevice = new Modifiers.ErosionThermalDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ExponentDevice_Title) { oBDevice = new Modifiers.ExponentDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ExposureDevice_Title) { oBDevice = new Modifiers.ExposureDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_FeedbackDevice_Title) { oBDevice = new Modifiers.FeedbackDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_FillRegionDevice_Title) { oBDevice = new Modifiers.FillRegionDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_FlattenEdgesDevice_Title) { oBDevice = new Modifiers.FlattenEdgesDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_FlipHorizontalDevice_Title) { oBDevice = new Modifiers.FlipHorizontalDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_FlipVerticalDevice_Title) { oBDevice = new Modifiers.FlipVerticalDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_FloodLevelDevice_Title) { oBDevice = new Modifiers.FloodLevelDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_GammaDevice_Title) { oBDevice = new Modifiers.GammaDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_IntensityDevice_Title) { oBDevice = new Modifiers.IntensityDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_InterpolateDevice_Title) { oBDevice = new Modifiers.InterpolateDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_InvertDevice_Title) { oBDevice = new Modifiers.InvertDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_LensWarpDevice_Title) { oBDevice = new Modifiers.LensWarpDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_MinMaxDevice_Title) { oBDevice = new Modifiers.MinMaxDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_MirrorDevice_Title) { oBDevice = new Modifiers.MirrorDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_NormalizeDevice_Title) { oBDevice = new Modifiers.NormalizeDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_OffsetDevice_Title) { oBDevice = new Modifiers.OffsetDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_PatherDevice_Title) { oBDevice = new Modifiers.PatherDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_PeakCompressorDevice_Title) { oBDevice = new Modifiers.PeakCompressorDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_PixelateDevice_Title) { oBDevice = new Modifiers.PixelateDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_PlanetizeDevice_Title) { oBDevice = new Modifiers.PlanetizeDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ReplaceDevice_Title) { oBDevice = new Modifiers.ReplaceDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ResampleDevice_Title) { oBDevice = new Modifiers.ResampleDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ReshapeDevice_Title) { oBDevice = new Modifiers.ReshapeDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_Rotate180Device_Title) { oBDevice = new Modifiers.Rotate180Device(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_RotateClockwiseDevice_Title) { oBDevice = new Modifiers.RotateClockwiseDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_RotateCounterclockwiseDevice_Title) { oBDevice = new Modifiers.RotateCounterclockwiseDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_RotateCustomDevice_Title) { oBDevice = new Modifiers.RotateCustomDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ShaperDevice_Title) { oBDevice = new Modifiers.ShaperDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_SinewaveDevice_Title) { oBDevice = new Modifiers.SinewaveDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_SizeDevice_Title) { oBDevice = new Modifiers.SizeDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_SmearDevice_Title) { oBDevice = new Modifiers.SmearDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_SmoothDevice_Title) { oBDevice = new Modifiers.SmoothDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_SpinDevice_Title) { oBDevice = new Modifiers.SpinDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_StratifyDevice_Title) { oBDevice = new Modifiers.StratifyDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_StretchDevice_Title) { oBDevice = new Modifiers.StretchDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_TerraceDevice_Title) { oBDevice = new Modifiers.TerraceDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_ThresholdDevice_Title) { oBDevice = new Modifiers.ThresholdDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_TileableDevice_Title) { oBDevice = new Modifiers.TileableDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_TiltDevice_Title) { oBDevice = new Modifiers.TiltDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_TransformDevice_Title) { oBDevice = new Modifiers.TransformDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_VoidFillDevice_Title) { oBDevice = new Modifiers.VoidFillDevice(); } else
            if (zDeviceTitle == QUAMERA.HMES.Properties.Resources.zDevices_Modifiers_VoidFixDevice_Title) { oBDevice = new Modifiers.VoidFixDevice(); }

            // The result is either the single instance created by the matching branch or null.
            // This method reports an unknown title only through the null result.
            return oBDevice;
        }





        /// <summary>
        /// Gives the same result as the title factory, keyed by enum value instead of text. No
        /// resources are read, so the outcome does not depend on the current resource culture. The
        /// switch has no default label. Any value without a case, including an integer cast to the
        /// enum outside its named members, leaves oBDevice null.
        /// </summary>
        public static BDevice NewDeviceByDeviceType(QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType eDeviceType)
        {
            // Null is again the not-created result. Every case that only breaks, and every value
            // missing from the switch, returns it.
            BDevice oBDevice = null;

            // A switch on an enum jumps to the matching case instead of testing each one in turn.
            // Each enum member can appear in only one case label, so the first-match concerns of
            // the title chain do not arise here.
            switch (eDeviceType)
            {
                // None is listed explicitly and creates nothing. Its result is null, the same as
                // an unlisted value.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.None: break;
                // Every case here names its class with a fully qualified namespace. These lines
                // therefore do not depend on how relative names resolve inside
                // QUAMERA.HMES.Devices.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ControlCopyDatamap: oBDevice = new QUAMERA.HMES.Devices.Control.CopyDatamapDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ControlNewDatamap: oBDevice = new QUAMERA.HMES.Devices.Control.NewDatamapDevice(); break;
                // The Biome cases match the three Biome title branches, class for class.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.BiomeBeachIsland: oBDevice = new QUAMERA.HMES.Devices.Biome.BeachIslandDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.BiomeBeachMountain: oBDevice = new QUAMERA.HMES.Devices.Biome.BeachMountainDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.BiomeMeadowMountain: oBDevice = new QUAMERA.HMES.Devices.Biome.MeadowMountainDevice(); break;
                // Extractor enum members pair with Weightmap classes, the same pairing the
                // Extractors title keys use.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorAltitude: oBDevice = new QUAMERA.HMES.Devices.Weightmap.AltitudeDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorConcavity: oBDevice = new QUAMERA.HMES.Devices.Weightmap.ConcavityDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorConvexity: oBDevice = new QUAMERA.HMES.Devices.Weightmap.ConvexityDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorCurveMax: oBDevice = new QUAMERA.HMES.Devices.Weightmap.CurveMaxDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorCurveMin: oBDevice = new QUAMERA.HMES.Devices.Weightmap.CurveMinDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorDirection: oBDevice = new QUAMERA.HMES.Devices.Weightmap.DirectionDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorFlowline: oBDevice = new QUAMERA.HMES.Devices.Weightmap.FlowlineDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorFlowmap: oBDevice = new QUAMERA.HMES.Devices.Weightmap.FlowmapDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorFrequencyHigh: oBDevice = new QUAMERA.HMES.Devices.Weightmap.FrequencyHighDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorFrequencyLow: oBDevice = new QUAMERA.HMES.Devices.Weightmap.FrequencyLowDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorSlope: oBDevice = new QUAMERA.HMES.Devices.Weightmap.SlopeDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorSteep: oBDevice = new QUAMERA.HMES.Devices.Weightmap.SteepDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorUphill: oBDevice = new QUAMERA.HMES.Devices.Weightmap.UphillDevice(); break;
                // ExtractorComposite has a case but creates no device, so it returns null. A
                // caller cannot tell it apart from None by the result alone. The title chain has
                // no Composite entry either.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ExtractorComposite: break;
                // The File cases create the same load and save classes as the Files title
                // branches.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.FileDatamapLoad: oBDevice = new QUAMERA.HMES.Devices.File.DatamapLoadDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.FileDatamapSave: oBDevice = new QUAMERA.HMES.Devices.File.DatamapSaveDevice(); break;
                // The generator cases follow the title chain's order: General, Filled, Gradient,
                // Noisemap, Pattern, then Shape.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorGeneralConstant: oBDevice = new QUAMERA.HMES.Devices.Generators.General.ConstantDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorFilledCircle: oBDevice = new QUAMERA.HMES.Devices.Generators.Filled.CircleDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorFilledDiamond: oBDevice = new QUAMERA.HMES.Devices.Generators.Filled.DiamondDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorFilledQuadrilateral: oBDevice = new QUAMERA.HMES.Devices.Generators.Filled.QuadrilateralDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorFilledRectangle: oBDevice = new QUAMERA.HMES.Devices.Generators.Filled.RectangleDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorFilledSquare: oBDevice = new QUAMERA.HMES.Devices.Generators.Filled.SquareDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorFilledTriangle: oBDevice = new QUAMERA.HMES.Devices.Generators.Filled.TriangleDevice(); break;
                // Gradient cases use the Generators.Gradient namespace. The Gaussian and Border
                // classes here are different from their Noisemap and Modifiers namesakes.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorGradientBorder: oBDevice = new QUAMERA.HMES.Devices.Generators.Gradient.BorderDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorGradientDiagonal: oBDevice = new QUAMERA.HMES.Devices.Generators.Gradient.DiagonalDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorGradientGaussian: oBDevice = new QUAMERA.HMES.Devices.Generators.Gradient.GaussianDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorGradientHorizontal: oBDevice = new QUAMERA.HMES.Devices.Generators.Gradient.HorizontalDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorGradientLinear: oBDevice = new QUAMERA.HMES.Devices.Generators.Gradient.LinearDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorGradientPyramid: oBDevice = new QUAMERA.HMES.Devices.Generators.Gradient.PyramidDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorGradientRadial: oBDevice = new QUAMERA.HMES.Devices.Generators.Gradient.RadialDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorGradientVertical: oBDevice = new QUAMERA.HMES.Devices.Generators.Gradient.VerticalDevice(); break;
                // The Noisemap cases create classes from Generators.Noisemap, including its own
                // GaussianDevice and GradientDevice.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapBillow: oBDevice = new QUAMERA.HMES.Devices.Generators.Noisemap.BillowDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapBoxMuller: oBDevice = new QUAMERA.HMES.Devices.Generators.Noisemap.BoxMullerDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapGaussian: oBDevice = new QUAMERA.HMES.Devices.Generators.Noisemap.GaussianDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapGradient: oBDevice = new QUAMERA.HMES.Devices.Generators.Noisemap.GradientDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapPerlin: oBDevice = new QUAMERA.HMES.Devices.Generators.Noisemap.PerlinDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapRandom: oBDevice = new QUAMERA.HMES.Devices.Generators.Noisemap.RandomDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapRidged: oBDevice = new QUAMERA.HMES.Devices.Generators.Noisemap.RidgedDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapSimplex: oBDevice = new QUAMERA.HMES.Devices.Generators.Noisemap.SimplexDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapValue: oBDevice = new QUAMERA.HMES.Devices.Generators.Noisemap.ValueDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapVoronoi: oBDevice = new QUAMERA.HMES.Devices.Generators.Noisemap.VoronoiDevice(); break;
                // GeneratorNoisemapMulti creates no device and yields null. The title chain has no
                // matching entry.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorNoisemapMulti: break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorPatternBrick: oBDevice = new QUAMERA.HMES.Devices.Generators.Pattern.BrickDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorPatternChecker: oBDevice = new QUAMERA.HMES.Devices.Generators.Pattern.CheckerDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorPatternStripes: oBDevice = new QUAMERA.HMES.Devices.Generators.Pattern.StripesDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorShapePulse: oBDevice = new QUAMERA.HMES.Devices.Generators.Shape.PulseDevice(); break;
                // GeneratorShapeSawtooth creates no device and yields null. Since the title chain
                // has no sawtooth entry, neither factory here produces one.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorShapeSawtooth: break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.GeneratorShapeSinewave: oBDevice = new QUAMERA.HMES.Devices.Generators.Shape.SinewaveDevice(); break;
                // Modifier cases run from here to the end of the switch, in the same order as the
                // Modifiers title branches. The null-only members are mixed in among them.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierAddNoise: oBDevice = new QUAMERA.HMES.Devices.Modifiers.AddNoiseDevice(); break;
                // This is Modifiers.AltitudeDevice. The earlier ExtractorAltitude case creates the
                // Weightmap class of the same name.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierAltitude: oBDevice = new QUAMERA.HMES.Devices.Modifiers.AltitudeDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierAltitudeBottom: oBDevice = new QUAMERA.HMES.Devices.Modifiers.AltitudeBottomDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierAltitudeCenter: oBDevice = new QUAMERA.HMES.Devices.Modifiers.AltitudeCenterDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierAltitudeCenterBottom: oBDevice = new QUAMERA.HMES.Devices.Modifiers.AltitudeCenterBottomDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierAltitudeCenterTop: oBDevice = new QUAMERA.HMES.Devices.Modifiers.AltitudeCenterTopDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierAltitudeTop: oBDevice = new QUAMERA.HMES.Devices.Modifiers.AltitudeTopDevice(); break;
                // ModifierBasicMath creates no device and yields null. The title chain has no
                // matching entry.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierBasicMath: break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierBeach: oBDevice = new QUAMERA.HMES.Devices.Modifiers.BeachDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierBiasGainLevel: oBDevice = new QUAMERA.HMES.Devices.Modifiers.BiasGainLevelDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierBitLevel: oBDevice = new QUAMERA.HMES.Devices.Modifiers.BitLevelDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierBlend: oBDevice = new QUAMERA.HMES.Devices.Modifiers.BlendDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierBlur: oBDevice = new QUAMERA.HMES.Devices.Modifiers.BlurDevice(); break;
                // This is Modifiers.BorderDevice. GeneratorGradientBorder above creates the
                // Gradient class with the same name.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierBorder: oBDevice = new QUAMERA.HMES.Devices.Modifiers.BorderDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierBrightness: oBDevice = new QUAMERA.HMES.Devices.Modifiers.BrightnessDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierBrush: oBDevice = new QUAMERA.HMES.Devices.Modifiers.BrushDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierCenter: oBDevice = new QUAMERA.HMES.Devices.Modifiers.CenterDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierClamp: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ClampDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierCombine: oBDevice = new QUAMERA.HMES.Devices.Modifiers.CombineDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierContrast: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ContrastDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierConvolution: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ConvolutionDevice(); break;
                // ModifierCrater creates no device and yields null. The title chain has no
                // matching entry.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierCrater: break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierCrop: oBDevice = new QUAMERA.HMES.Devices.Modifiers.CropDevice(); break;
                // Both DeNoise members, PixelRange and PixelRemover, only break and so return
                // null. The title chain has no matching entry for either.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierDeNoisePixelRange: break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierDeNoisePixelRemover: break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierDespike: oBDevice = new QUAMERA.HMES.Devices.Modifiers.DespikeDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierDilate: oBDevice = new QUAMERA.HMES.Devices.Modifiers.DilateDevice(); break;
                // ModifierDisplace creates DisplaceDevice. ModifierDisplacement on the next line
                // is a separate member that creates nothing, so choosing the wrong one of the pair
                // gives null instead of a device.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierDisplace: oBDevice = new QUAMERA.HMES.Devices.Modifiers.DisplaceDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierDisplacement: break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierDownsample: oBDevice = new QUAMERA.HMES.Devices.Modifiers.DownsampleDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierDozer: oBDevice = new QUAMERA.HMES.Devices.Modifiers.DozerDevice(); break;
                // ModifierAutoExposure creates EqHistogramDevice, matching the AutoExposure title
                // branch. No member named after EqHistogram is used here.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierAutoExposure: oBDevice = new QUAMERA.HMES.Devices.Modifiers.EqHistogramDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierEqualize: oBDevice = new QUAMERA.HMES.Devices.Modifiers.EqualizeDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierErode: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ErodeDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierErosionDune: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ErosionDuneDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierErosionHydraulic: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ErosionHydraulicDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierErosionRain: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ErosionRainDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierErosionSlope: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ErosionSlopeDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierErosionThermal: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ErosionThermalDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierExponent: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ExponentDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierExposure: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ExposureDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierFeedback: oBDevice = new QUAMERA.HMES.Devices.Modifiers.FeedbackDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierFillRegion: oBDevice = new QUAMERA.HMES.Devices.Modifiers.FillRegionDevice(); break;
                // ModifierFlatDetail creates no device and yields null. The following
                // ModifierFlattenEdges is the member that produces a flatten device.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierFlatDetail: break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierFlattenEdges: oBDevice = new QUAMERA.HMES.Devices.Modifiers.FlattenEdgesDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierFlipHorizontal: oBDevice = new QUAMERA.HMES.Devices.Modifiers.FlipHorizontalDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierFlipVertical: oBDevice = new QUAMERA.HMES.Devices.Modifiers.FlipVerticalDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierFloodLevel: oBDevice = new QUAMERA.HMES.Devices.Modifiers.FloodLevelDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierGamma: oBDevice = new QUAMERA.HMES.Devices.Modifiers.GammaDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierIntensity: oBDevice = new QUAMERA.HMES.Devices.Modifiers.IntensityDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierInterpolate: oBDevice = new QUAMERA.HMES.Devices.Modifiers.InterpolateDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierInvert: oBDevice = new QUAMERA.HMES.Devices.Modifiers.InvertDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierLensWarp: oBDevice = new QUAMERA.HMES.Devices.Modifiers.LensWarpDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierMinMax: oBDevice = new QUAMERA.HMES.Devices.Modifiers.MinMaxDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierMirror: oBDevice = new QUAMERA.HMES.Devices.Modifiers.MirrorDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierNormalize: oBDevice = new QUAMERA.HMES.Devices.Modifiers.NormalizeDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierOffset: oBDevice = new QUAMERA.HMES.Devices.Modifiers.OffsetDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierPather: oBDevice = new QUAMERA.HMES.Devices.Modifiers.PatherDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierPeakCompressor: oBDevice = new QUAMERA.HMES.Devices.Modifiers.PeakCompressorDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierPixelate: oBDevice = new QUAMERA.HMES.Devices.Modifiers.PixelateDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierPlanetize: oBDevice = new QUAMERA.HMES.Devices.Modifiers.PlanetizeDevice(); break;
                // ModifierRepeat creates no device and yields null. The title chain has no
                // matching entry.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierRepeat: break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierReplace: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ReplaceDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierResample: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ResampleDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierReshape: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ReshapeDevice(); break;
                // The four rotate members each map to their own class, in the same order as their
                // title branches.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierRotate180: oBDevice = new QUAMERA.HMES.Devices.Modifiers.Rotate180Device(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierRotateClockwise: oBDevice = new QUAMERA.HMES.Devices.Modifiers.RotateClockwiseDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierRotateCounterclockwise: oBDevice = new QUAMERA.HMES.Devices.Modifiers.RotateCounterclockwiseDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierRotateCustom: oBDevice = new QUAMERA.HMES.Devices.Modifiers.RotateCustomDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierShaper: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ShaperDevice(); break;
                // This is Modifiers.SinewaveDevice. GeneratorShapeSinewave above creates the Shape
                // class with the same name.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierSinewave: oBDevice = new QUAMERA.HMES.Devices.Modifiers.SinewaveDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierSize: oBDevice = new QUAMERA.HMES.Devices.Modifiers.SizeDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierSmear: oBDevice = new QUAMERA.HMES.Devices.Modifiers.SmearDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierSmooth: oBDevice = new QUAMERA.HMES.Devices.Modifiers.SmoothDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierSpin: oBDevice = new QUAMERA.HMES.Devices.Modifiers.SpinDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierStratify: oBDevice = new QUAMERA.HMES.Devices.Modifiers.StratifyDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierStretch: oBDevice = new QUAMERA.HMES.Devices.Modifiers.StretchDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierTerrace: oBDevice = new QUAMERA.HMES.Devices.Modifiers.TerraceDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierThreshold: oBDevice = new QUAMERA.HMES.Devices.Modifiers.ThresholdDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierTileable: oBDevice = new QUAMERA.HMES.Devices.Modifiers.TileableDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierTilt: oBDevice = new QUAMERA.HMES.Devices.Modifiers.TiltDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierTransform: oBDevice = new QUAMERA.HMES.Devices.Modifiers.TransformDevice(); break;
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierVoidFill: oBDevice = new QUAMERA.HMES.Devices.Modifiers.VoidFillDevice(); break;
                // The last case is VoidFix. Any enum member placed after it without a case of its
                // own falls out of the switch and gives null.
                case QUAMERA.HMES.DeviceExecute.DeviceManager.EDeviceType.ModifierVoidFix: oBDevice = new QUAMERA.HMES.Devices.Modifiers.VoidFixDevice(); break;
            }

            // The result is either the instance created by the matching case or null. This method
            // reports a value with no device only through the null result.
            return oBDevice;
        }

    }
}
