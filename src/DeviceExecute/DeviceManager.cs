/*
 * Holds one instance of each wizard device (biome, extractor, generator and modifier), each
 * created by its own field initializer, and hands them out through read-only properties. Each
 * device getter first records an EDeviceType value in m_eLastDevice and then returns its cached
 * field, so LastDevice names the device whose property was read most recently. EDeviceType and the
 * static DeviceStatusText array run in parallel: the member at position n has its status-bar text
 * at index n, so DeviceStatusText[(int)LastDevice] gives the message for the last device.
 * Default() asks the listed cached devices to restore their own defaults, without replacing them
 * and without touching LastDevice.
 */
using System;
using QUAMERA.HMES.DeviceExecute;

namespace QUAMERA.HMES.DeviceExecute
{
    /// <summary>
    /// Connect together different wizard/devices.
    /// </summary>
    class DeviceManager
    {
        /// <summary>
        /// Enum with every available wizard/device.
        /// </summary>
        public enum EDeviceType { None, ControlCopyDatamap, ControlNewDatamap,
            /// <summary>
            /// Members are numbered from 0 in declaration order: None is 0, ControlCopyDatamap 1,
            /// ControlNewDatamap 2, and this line holds 3 to 5. DeviceStatusText has one entry per
            /// member in the same order, 138 in all, so
            /// DeviceStatusText[(int)EDeviceType.BiomeMeadowMountain] is entry 5, the meadow
            /// mountain status. Inserting, removing or reordering a member without the same change
            /// to the array shifts every later status text by one place.
            /// </summary>
            BiomeBeachIsland, BiomeBeachMountain, BiomeMeadowMountain,
            /// <summary>
            /// Extractor members start at 6 (ExtractorAltitude) and run to 10 (ExtractorCurveMin)
            /// on this line; their getters return devices from the Devices.Weightmap namespace.
            /// </summary>
            ExtractorAltitude, ExtractorConcavity, ExtractorConvexity, ExtractorCurveMax, ExtractorCurveMin,
            /// <summary>
            /// Positions 11 to 15. FrequencyHigh (14) and FrequencyLow (15) pair with resources
            /// named HighFrequency and LowFrequency, with the words in the other order.
            /// </summary>
            ExtractorDirection, ExtractorFlowline, ExtractorFlowmap, ExtractorFrequencyHigh, ExtractorFrequencyLow,
            /// <summary>
            /// Positions 16 to 19. ExtractorComposite is 19 and has its own Extractor_Composite
            /// status text in the array.
            /// </summary>
            ExtractorSlope, ExtractorSteep, ExtractorUphill, ExtractorComposite,
            /// <summary>
            /// FileDatamapLoad is 20 and FileDatamapSave is 21. These two, and the control pair at
            /// 1 and 2, have status texts in the array.
            /// </summary>
            FileDatamapLoad, FileDatamapSave,
            /// <summary>
            /// GeneratorGeneralConstant is 22, the first generator member.
            /// </summary>
            GeneratorGeneralConstant,
            /// <summary>
            /// Filled shapes take positions 23 (Circle) to 28 (Triangle), matching the six Filled
            /// device fields.
            /// </summary>
            GeneratorFilledCircle, GeneratorFilledDiamond, GeneratorFilledQuadrilateral, GeneratorFilledRectangle, GeneratorFilledSquare, GeneratorFilledTriangle,
            /// <summary>
            /// Gradients take positions 29 (Border) to 32 (Horizontal) here, and continue on the
            /// next line.
            /// </summary>
            GeneratorGradientBorder, GeneratorGradientDiagonal, GeneratorGradientGaussian, GeneratorGradientHorizontal,
            /// <summary>
            /// Positions 33 (Linear) to 36 (Vertical) complete the eight gradient members.
            /// </summary>
            GeneratorGradientLinear, GeneratorGradientPyramid, GeneratorGradientRadial, GeneratorGradientVertical,
            /// <summary>
            /// Patterns take positions 37 (Brick), 38 (Checker) and 39 (Stripes).
            /// </summary>
            GeneratorPatternBrick, GeneratorPatternChecker, GeneratorPatternStripes,
            /// <summary>
            /// Shapes take positions 40 to 42. GeneratorShapeSawtooth at 41 pairs with a literal
            /// English string in DeviceStatusText rather than a resource, so that one message is
            /// not localized through Properties.Resources; GeneratorShapeSinewave therefore sits at
            /// 42.
            /// </summary>
            GeneratorShapePulse, GeneratorShapeSawtooth, GeneratorShapeSinewave,
            /// <summary>
            /// Noisemap members begin at 43 (Billow) and reach 46 (Gradient) on this line.
            /// </summary>
            GeneratorNoisemapBillow, GeneratorNoisemapBoxMuller, GeneratorNoisemapGaussian, GeneratorNoisemapGradient,
            /// <summary>
            /// Positions 47 (Perlin), 48 (Random) and 49 (Ridged).
            /// </summary>
            GeneratorNoisemapPerlin, GeneratorNoisemapRandom, GeneratorNoisemapRidged,
            /// <summary>
            /// Positions 50 (Simplex) to 53 (Multi), which ends the generator members; the modifier
            /// members begin right after, at 54.
            /// </summary>
            GeneratorNoisemapSimplex, GeneratorNoisemapValue, GeneratorNoisemapVoronoi, GeneratorNoisemapMulti,
            /// <summary>
            /// ModifierAddNoise is 54, the first modifier member.
            /// </summary>
            ModifierAddNoise,
            /// <summary>
            /// The six altitude modifiers take 55 to 60 in the order Altitude, Bottom, Center,
            /// CenterBottom, CenterTop, Top, the same order as their fields and resource entries.
            /// </summary>
            ModifierAltitude, ModifierAltitudeBottom, ModifierAltitudeCenter, ModifierAltitudeCenterBottom, ModifierAltitudeCenterTop, ModifierAltitudeTop,
            /// <summary>
            /// ModifierBasicMath is 61 and pairs with a literal string in DeviceStatusText rather
            /// than a resource; ModifierBeach is 62.
            /// </summary>
            ModifierBasicMath, ModifierBeach,
            /// <summary>
            /// Positions 63 (BiasGainLevel) to 67 (Border).
            /// </summary>
            ModifierBiasGainLevel, ModifierBitLevel, ModifierBlend, ModifierBlur, ModifierBorder, 
            /// <summary>
            /// ModifierBrightness is 68 and ModifierBrush is 69.
            /// </summary>
            ModifierBrightness, ModifierBrush,
            /// <summary>
            /// Positions 70 (Center), 71 (Clamp) and 72 (Combine).
            /// </summary>
            ModifierCenter, ModifierClamp, ModifierCombine,
            /// <summary>
            /// ModifierContrast is 73 and ModifierConvolution is 74.
            /// </summary>
            ModifierContrast, ModifierConvolution,
            /// <summary>
            /// ModifierCrater is 75 and ModifierCrop is 76.
            /// </summary>
            ModifierCrater, ModifierCrop,
            /// <summary>
            /// Positions 77 (DeNoisePixelRange), 78 (DeNoisePixelRemover) and 79 (Despike).
            /// </summary>
            ModifierDeNoisePixelRange, ModifierDeNoisePixelRemover, ModifierDespike,
            /// <summary>
            /// Positions 80 to 82. ModifierDisplace (81) and ModifierDisplacement (82) both map to
            /// the same Modifier_Displace resource in DeviceStatusText, so the status bar shows the
            /// same text for either device.
            /// </summary>
            ModifierDilate, ModifierDisplace, ModifierDisplacement,
            /// <summary>
            /// ModifierDownsample is 83 and ModifierDozer is 84.
            /// </summary>
            ModifierDownsample, ModifierDozer,
            /// <summary>
            /// ModifierAutoExposure is 85 and pairs with the Modifier_EqHistogram resource; it is
            /// also the value recorded by the ModifierEqHistogramDevice getter. ModifierEqualize is
            /// 86.
            /// </summary>
            ModifierAutoExposure, ModifierEqualize,
            /// <summary>
            /// Erosion-related members take 87 (Erode) to 92 (ErosionThermal), matching the order
            /// of the six fields and resource entries.
            /// </summary>
            ModifierErode, ModifierErosionDune, ModifierErosionHydraulic, ModifierErosionRain, ModifierErosionSlope, ModifierErosionThermal,
            /// <summary>
            /// ModifierExponent is 93 and ModifierExposure is 94.
            /// </summary>
            ModifierExponent, ModifierExposure,
            /// <summary>
            /// Positions 95 to 100. ModifierFlatDetail at 97 pairs with a literal string rather
            /// than a resource entry.
            /// </summary>
            ModifierFeedback, ModifierFillRegion, ModifierFlatDetail, ModifierFlattenEdges, ModifierFlipHorizontal, ModifierFlipVertical,
            /// <summary>
            /// ModifierFloodLevel is 101.
            /// </summary>
            ModifierFloodLevel,
            /// <summary>
            /// ModifierGamma is 102.
            /// </summary>
            ModifierGamma,
            /// <summary>
            /// Positions 103 (Intensity), 104 (Interpolate) and 105 (Invert).
            /// </summary>
            ModifierIntensity, ModifierInterpolate, ModifierInvert,
            /// <summary>
            /// ModifierLensWarp is 106.
            /// </summary>
            ModifierLensWarp,
            /// <summary>
            /// ModifierMinMax is 107 and ModifierMirror is 108.
            /// </summary>
            ModifierMinMax, ModifierMirror,
            /// <summary>
            /// ModifierNormalize is 109.
            /// </summary>
            ModifierNormalize,
            /// <summary>
            /// ModifierOffset is 110.
            /// </summary>
            ModifierOffset,
            /// <summary>
            /// Positions 111 (Pather), 112 (PeakCompressor) and 113 (Pixelate).
            /// </summary>
            ModifierPather, ModifierPeakCompressor, ModifierPixelate, 
            /// <summary>
            /// ModifierPlanetize is 114.
            /// </summary>
            ModifierPlanetize,
            /// <summary>
            /// ModifierRepeat is 115 and ModifierReplace is 116.
            /// </summary>
            ModifierRepeat, ModifierReplace,
            /// <summary>
            /// ModifierResample is 117 and ModifierReshape is 118.
            /// </summary>
            ModifierResample, ModifierReshape,
            /// <summary>
            /// The four rotations take 119 (Rotate180) to 122 (RotateCustom).
            /// </summary>
            ModifierRotate180, ModifierRotateClockwise, ModifierRotateCounterclockwise, ModifierRotateCustom,
            /// <summary>
            /// ModifierShaper is 123 and ModifierSinewave is 124; the generator sinewave member, at
            /// 42, is a separate value.
            /// </summary>
            ModifierShaper, ModifierSinewave,
            /// <summary>
            /// Positions 125 (Size) to 128 (Spin).
            /// </summary>
            ModifierSize, ModifierSmear, ModifierSmooth, ModifierSpin,
            /// <summary>
            /// ModifierStratify is 129 and ModifierStretch is 130.
            /// </summary>
            ModifierStratify, ModifierStretch,
            /// <summary>
            /// ModifierTerrace is 131.
            /// </summary>
            ModifierTerrace,
            /// <summary>
            /// Positions 132 (Threshold) to 135 (Transform).
            /// </summary>
            ModifierThreshold, ModifierTileable, ModifierTilt, ModifierTransform,
            /// <summary>
            /// ModifierVoidFill is 136 and ModifierVoidFix is 137, the last member. The highest
            /// valid DeviceStatusText index is therefore 137, and any member added after this one
            /// needs a new array entry at the end.
            /// </summary>
            ModifierVoidFill, ModifierVoidFix
        };

        /// <summary>
        /// Keeps track of the wizard/device that was used last.
        /// </summary>
        private EDeviceType m_eLastDevice = EDeviceType.None;

        /// <summary>
        /// For updating statusbar text with currect action.
        /// </summary>
        public static string[] DeviceStatusText = {
            string.Empty,
            Properties.Resources.z_DeviceManager_Status_Control_CopyDatamap,
            Properties.Resources.z_DeviceManager_Status_Control_NewDatamap,
            Properties.Resources.z_DeviceManager_Status_Biome_BeachIsland,
            Properties.Resources.z_DeviceManager_Status_Biome_BeachMountain,
            Properties.Resources.z_DeviceManager_Status_Biome_MeadowMountain,
            Properties.Resources.z_DeviceManager_Status_Extractor_Altitude,
            Properties.Resources.z_DeviceManager_Status_Extractor_Concavity,
            Properties.Resources.z_DeviceManager_Status_Extractor_Convexity,
            Properties.Resources.z_DeviceManager_Status_Extractor_CurveMax,
            Properties.Resources.z_DeviceManager_Status_Extractor_CurveMin,
            Properties.Resources.z_DeviceManager_Status_Extractor_Direction,
            Properties.Resources.z_DeviceManager_Status_Extractor_Flowline,
            Properties.Resources.z_DeviceManager_Status_Extractor_Flowmap,
            Properties.Resources.z_DeviceManager_Status_Extractor_HighFrequency,
            Properties.Resources.z_DeviceManager_Status_Extractor_LowFrequency,
            Properties.Resources.z_DeviceManager_Status_Extractor_Slope,
            Properties.Resources.z_DeviceManager_Status_Extractor_Steep,
            Properties.Resources.z_DeviceManager_Status_Extractor_Uphill,
            Properties.Resources.z_DeviceManager_Status_Extractor_Composite,
            Properties.Resources.z_DeviceManager_Status_File_LoadDatamap,
            Properties.Resources.z_DeviceManager_Status_File_SaveDatamap,
            Properties.Resources.z_DeviceManager_Status_Generator_GeneralConstant,
            Properties.Resources.z_DeviceManager_Status_Generator_FilledCircle,
            Properties.Resources.z_DeviceManager_Status_Generator_FilledDiamond,
            Properties.Resources.z_DeviceManager_Status_Generator_FilledQuadrilateral,
            Properties.Resources.z_DeviceManager_Status_Generator_FilledRectangle,
            Properties.Resources.z_DeviceManager_Status_Generator_FilledSquare,
            Properties.Resources.z_DeviceManager_Status_Generator_FilledTriangle,
            Properties.Resources.z_DeviceManager_Status_Generator_GradientBorder,
            Properties.Resources.z_DeviceManager_Status_Generator_GradientDiagonal,
            Properties.Resources.z_DeviceManager_Status_Generator_GradientGaussian,
            Properties.Resources.z_DeviceManager_Status_Generator_GradientHorizontal,
            Properties.Resources.z_DeviceManager_Status_Generator_GradientLinear,
            Properties.Resources.z_DeviceManager_Status_Generator_GradientPyramid,
            Properties.Resources.z_DeviceManager_Status_Generator_GradientRadial,
            Properties.Resources.z_DeviceManager_Status_Generator_GradientVertical,
            Properties.Resources.z_DeviceManager_Status_Generator_PatternBrick,
            Properties.Resources.z_DeviceManager_Status_Generator_PatternChecker,
            Properties.Resources.z_DeviceManager_Status_Generator_PatternStripes,
            Properties.Resources.z_DeviceManager_Status_Generator_ShapePulse,
            "Generating sawtooth shape ...",
            Properties.Resources.z_DeviceManager_Status_Generator_ShapeSinewave,
            Properties.Resources.z_DeviceManager_Status_Generator_NoisemapBillow,
            Properties.Resources.z_DeviceManager_Status_Generator_NoisemapBoxMuller,
            Properties.Resources.z_DeviceManager_Status_Generator_NoisemapGaussian,
            Properties.Resources.z_DeviceManager_Status_Generator_NoisemapGradient,
            Properties.Resources.z_DeviceManager_Status_Generator_NoisemapPerlin,
            Properties.Resources.z_DeviceManager_Status_Generator_NoisemapRandom,
            Properties.Resources.z_DeviceManager_Status_Generator_NoisemapRidged,
            Properties.Resources.z_DeviceManager_Status_Generator_NoisemapSimplex,
            Properties.Resources.z_DeviceManager_Status_Generator_NoisemapValue,
            Properties.Resources.z_DeviceManager_Status_Generator_NoisemapVoronoi,
            Properties.Resources.z_DeviceManager_Status_Generator_NoisemapMulti,
            Properties.Resources.z_DeviceManager_Status_Modifier_AddNoise,
            Properties.Resources.z_DeviceManager_Status_Modifier_Altitude,
            Properties.Resources.z_DeviceManager_Status_Modifier_AltitudeBottom,
            Properties.Resources.z_DeviceManager_Status_Modifier_AltitudeCenter,
            Properties.Resources.z_DeviceManager_Status_Modifier_AltitudeCenterBottom,
            Properties.Resources.z_DeviceManager_Status_Modifier_AltitudeCenterTop,
            Properties.Resources.z_DeviceManager_Status_Modifier_AltitudeTop,
            "Basic Mathing ...",
            Properties.Resources.z_DeviceManager_Status_Modifier_Beach,
            Properties.Resources.z_DeviceManager_Status_Modifier_BiasGainLevel,
            Properties.Resources.z_DeviceManager_Status_Modifier_BitLevel,
            Properties.Resources.z_DeviceManager_Status_Modifier_Blend,
            Properties.Resources.z_DeviceManager_Status_Modifier_Blur,
            Properties.Resources.z_DeviceManager_Status_Modifier_Border,
            Properties.Resources.z_DeviceManager_Status_Modifier_Brightness,
            Properties.Resources.z_DeviceManager_Status_Modifier_Brush,
            Properties.Resources.z_DeviceManager_Status_Modifier_Center,
            Properties.Resources.z_DeviceManager_Status_Modifier_Clamp,
            Properties.Resources.z_DeviceManager_Status_Modifier_Combine,
            Properties.Resources.z_DeviceManager_Status_Modifier_Contrast,
            Properties.Resources.z_DeviceManager_Status_Modifier_Convolution,
            Properties.Resources.z_DeviceManager_Status_Modifier_Crater,
            Properties.Resources.z_DeviceManager_Status_Modifier_Crop,
            Properties.Resources.z_DeviceManager_Status_Modifier_DeNoisePixelRange,
            Properties.Resources.z_DeviceManager_Status_Modifier_DeNoisePixelRemover,
            Properties.Resources.z_DeviceManager_Status_Modifier_Despike,
            Properties.Resources.z_DeviceManager_Status_Modifier_Dilate,
            Properties.Resources.z_DeviceManager_Status_Modifier_Displace,
            Properties.Resources.z_DeviceManager_Status_Modifier_Displace,
            Properties.Resources.z_DeviceManager_Status_Modifier_Downsample,
            Properties.Resources.z_DeviceManager_Status_Modifier_Dozer,
            Properties.Resources.z_DeviceManager_Status_Modifier_EqHistogram,
            Properties.Resources.z_DeviceManager_Status_Modifier_Equalize,
            Properties.Resources.z_DeviceManager_Status_Modifier_Erode,
            Properties.Resources.z_DeviceManager_Status_Modifier_ErosionDune,
            Properties.Resources.z_DeviceManager_Status_Modifier_ErosionHydraulic,
            Properties.Resources.z_DeviceManager_Status_Modifier_ErosionRain,
            Properties.Resources.z_DeviceManager_Status_Modifier_ErosionSlope,
            Properties.Resources.z_DeviceManager_Status_Modifier_ErosionThermal,
            Properties.Resources.z_DeviceManager_Status_Modifier_Exponent,
            Properties.Resources.z_DeviceManager_Status_Modifier_Exposure,
            Properties.Resources.z_DeviceManager_Status_Modifier_Feedback,
            Properties.Resources.z_DeviceManager_Status_Modifier_FillRegion,
            "Flat Detailing ...",
            Properties.Resources.z_DeviceManager_Status_Modifier_FlattenEdges,
            Properties.Resources.z_DeviceManager_Status_Modifier_FlipHorizontal,
            Properties.Resources.z_DeviceManager_Status_Modifier_FlipVertical,
            Properties.Resources.z_DeviceManager_Status_Modifier_FloodLevel,
            Properties.Resources.z_DeviceManager_Status_Modifier_Gamma,
            Properties.Resources.z_DeviceManager_Status_Modifier_Intensity,
            Properties.Resources.z_DeviceManager_Status_Modifier_Interpolate,
            Properties.Resources.z_DeviceManager_Status_Modifier_Invert,
            Properties.Resources.z_DeviceManager_Status_Modifier_LensWarp,
            Properties.Resources.z_DeviceManager_Status_Modifier_MinMax,
            Properties.Resources.z_DeviceManager_Status_Modifier_Mirror,
            Properties.Resources.z_DeviceManager_Status_Modifier_Normalize,
            Properties.Resources.z_DeviceManager_Status_Modifier_Offset,
            Properties.Resources.z_DeviceManager_Status_Modifier_Pather,
            Properties.Resources.z_DeviceManager_Status_Modifier_PeakCompressor,
            Properties.Resources.z_DeviceManager_Status_Modifier_Pixelate,
            Properties.Resources.z_DeviceManager_Status_Modifier_Planetize,
            Properties.Resources.z_DeviceManager_Status_Modifier_Repeat,
            Properties.Resources.z_DeviceManager_Status_Modifier_Replace,
            Properties.Resources.z_DeviceManager_Status_Modifier_Resample,
            Properties.Resources.z_DeviceManager_Status_Modifier_Reshape,
            Properties.Resources.z_DeviceManager_Status_Modifier_Rotate180,
            Properties.Resources.z_DeviceManager_Status_Modifier_RotateClockwise,
            Properties.Resources.z_DeviceManager_Status_Modifier_RotateCounterclockwise,
            Properties.Resources.z_DeviceManager_Status_Modifier_RotateCustom,
            Properties.Resources.z_DeviceManager_Status_Modifier_Shaper,
            Properties.Resources.z_DeviceManager_Status_Modifier_Sinewave,
            Properties.Resources.z_DeviceManager_Status_Modifier_Size,
            Properties.Resources.z_DeviceManager_Status_Modifier_Smear,
            Properties.Resources.z_DeviceManager_Status_Modifier_Smooth,
            Properties.Resources.z_DeviceManager_Status_Modifier_Spin,
            Properties.Resources.z_DeviceManager_Status_Modifier_Stratify,
            Properties.Resources.z_DeviceManager_Status_Modifier_Stretch,
            Properties.Resources.z_DeviceManager_Status_Modifier_Terrace,
            Properties.Resources.z_DeviceManager_Status_Modifier_Threshold,
            Properties.Resources.z_DeviceManager_Status_Modifier_Tileable,
            Properties.Resources.z_DeviceManager_Status_Modifier_Tilt,
            Properties.Resources.z_DeviceManager_Status_Modifier_Transform,
            Properties.Resources.z_DeviceManager_Status_Modifier_VoidFill,
            Properties.Resources.z_DeviceManager_Status_Modifier_VoidFix
        };

        /// <summary>
        /// Keep biome devices based upon DataMode.Biome type.
        /// 
        /// Separate (new/cached) devices for react-design-execute capability,
        /// and keeping track of proper docks.
        /// 
        /// </summary>
        private Devices.Biome.BeachIslandDevice m_cBiomeBeachIslandDevice = new Devices.Biome.BeachIslandDevice();
        /// <summary>
        /// Like every device field in this class, it is built by its initializer when a
        /// DeviceManager is constructed and is never reassigned here. Its getter therefore returns
        /// this cached device rather than building a new one on each read.
        /// </summary>
        private Devices.Biome.BeachMountainDevice m_cBiomeBeachMountainDevice = new Devices.Biome.BeachMountainDevice();
        /// <summary>
        /// The three biome fields match the three Biome enum members, 3 to 5, one to one.
        /// </summary>
        private Devices.Biome.MeadowMountainDevice m_cBiomeMeadowMountainDevice = new Devices.Biome.MeadowMountainDevice();

        /// <summary>
        /// Keep extractor devices based upon DataMode.Extractor type.
        /// 
        /// Separate (new/cached) devices for react-design-execute capability,
        /// and keeping track of proper docks.
        /// 
        /// </summary>
        private Devices.Weightmap.AltitudeDevice m_cExtractorAltitudeDevice = new Devices.Weightmap.AltitudeDevice();
        /// <summary>
        /// The extractor fields hold types from the Devices.Weightmap namespace, while their
        /// getters and enum members use the Extractor prefix.
        /// </summary>
        private Devices.Weightmap.ConcavityDevice m_cExtractorConcavityDevice = new Devices.Weightmap.ConcavityDevice();
        private Devices.Weightmap.ConvexityDevice m_cExtractorConvexityDevice = new Devices.Weightmap.ConvexityDevice();
        private Devices.Weightmap.CurveMaxDevice m_cExtractorCurveMaxDevice = new Devices.Weightmap.CurveMaxDevice();
        private Devices.Weightmap.CurveMinDevice m_cExtractorCurveMinDevice = new Devices.Weightmap.CurveMinDevice();
        private Devices.Weightmap.DirectionDevice m_cExtractorDirectionDevice = new Devices.Weightmap.DirectionDevice();
        private Devices.Weightmap.FlowlineDevice m_cExtractorFlowlineDevice = new Devices.Weightmap.FlowlineDevice();
        private Devices.Weightmap.FlowmapDevice m_cExtractorFlowmapDevice = new Devices.Weightmap.FlowmapDevice();
        /// <summary>
        /// The high and low frequency extractors are separate types with separate fields; each
        /// getter records its own enum value, 14 or 15.
        /// </summary>
        private Devices.Weightmap.FrequencyHighDevice m_cExtractorFrequencyHighDevice = new Devices.Weightmap.FrequencyHighDevice();
        private Devices.Weightmap.FrequencyLowDevice m_cExtractorFrequencyLowDevice = new Devices.Weightmap.FrequencyLowDevice();
        private Devices.Weightmap.SlopeDevice m_cExtractorSlopeDevice = new Devices.Weightmap.SlopeDevice();
        private Devices.Weightmap.SteepDevice m_cExtractorSteepDevice = new Devices.Weightmap.SteepDevice();
        private Devices.Weightmap.UphillDevice m_cExtractorUphillDevice = new Devices.Weightmap.UphillDevice();

        /// <summary>
        /// Keep generator devices based upon DataMode.Generator type.
        /// 
        /// Separate (new/cached) devices for react-design-execute capability,
        /// and keeping track of proper docks.
        /// 
        /// </summary>
        private Devices.Generators.General.ConstantDevice m_cGeneratorGeneralConstantDevice = new Devices.Generators.General.ConstantDevice();

        /// <summary>
        /// The filled-shape fields, circle through triangle, line up with enum positions 23 to 28.
        /// </summary>
        private Devices.Generators.Filled.CircleDevice m_cGeneratorFilledCircleDevice = new Devices.Generators.Filled.CircleDevice();
        private Devices.Generators.Filled.DiamondDevice m_cGeneratorFilledDiamondDevice = new Devices.Generators.Filled.DiamondDevice();
        private Devices.Generators.Filled.QuadrilateralDevice m_cGeneratorFilledQuadrilateralDevice = new Devices.Generators.Filled.QuadrilateralDevice();
        private Devices.Generators.Filled.RectangleDevice m_cGeneratorFilledRectangleDevice = new Devices.Generators.Filled.RectangleDevice();
        private Devices.Generators.Filled.SquareDevice m_cGeneratorFilledSquareDevice = new Devices.Generators.Filled.SquareDevice();
        private Devices.Generators.Filled.TriangleDevice m_cGeneratorFilledTriangleDevice = new Devices.Generators.Filled.TriangleDevice();

        /// <summary>
        /// Gradient.BorderDevice here and Modifiers.BorderDevice further down share a simple name;
        /// the namespace prefix on each declaration keeps them distinct types.
        /// </summary>
        private Devices.Generators.Gradient.BorderDevice m_cGeneratorGradientBorderDevice = new Devices.Generators.Gradient.BorderDevice();
        private Devices.Generators.Gradient.DiagonalDevice m_cGeneratorGradientDiagonalDevice = new Devices.Generators.Gradient.DiagonalDevice();
        /// <summary>
        /// Gradient.GaussianDevice and Noisemap.GaussianDevice below are different types with the
        /// same simple name, and they record different enum values, 31 and 45.
        /// </summary>
        private Devices.Generators.Gradient.GaussianDevice m_cGeneratorGradientGaussianDevice = new Devices.Generators.Gradient.GaussianDevice();
        private Devices.Generators.Gradient.HorizontalDevice m_cGeneratorGradientHorizontalDevice = new Devices.Generators.Gradient.HorizontalDevice();
        private Devices.Generators.Gradient.LinearDevice m_cGeneratorGradientLinearDevice = new Devices.Generators.Gradient.LinearDevice();
        private Devices.Generators.Gradient.PyramidDevice m_cGeneratorGradientPyramidDevice = new Devices.Generators.Gradient.PyramidDevice();
        private Devices.Generators.Gradient.RadialDevice m_cGeneratorGradientRadialDevice = new Devices.Generators.Gradient.RadialDevice();
        private Devices.Generators.Gradient.VerticalDevice m_cGeneratorGradientVerticalDevice = new Devices.Generators.Gradient.VerticalDevice();

        /// <summary>
        /// The pattern fields line up with enum positions 37 to 39.
        /// </summary>
        private Devices.Generators.Pattern.BrickDevice m_cGeneratorPatternBrickDevice = new Devices.Generators.Pattern.BrickDevice();
        private Devices.Generators.Pattern.CheckerDevice m_cGeneratorPatternCheckerDevice = new Devices.Generators.Pattern.CheckerDevice();
        private Devices.Generators.Pattern.StripesDevice m_cGeneratorPatternStripesDevice = new Devices.Generators.Pattern.StripesDevice();

        /// <summary>
        /// The pulse and sinewave shape fields correspond to enum positions 40 and 42.
        /// </summary>
        private Devices.Generators.Shape.PulseDevice m_cGeneratorShapePulseDevice = new Devices.Generators.Shape.PulseDevice();
        private Devices.Generators.Shape.SinewaveDevice m_cGeneratorShapeSinewaveDevice = new Devices.Generators.Shape.SinewaveDevice();

        /// <summary>
        /// The noisemap fields follow the enum order from Billow (43) onward.
        /// </summary>
        private Devices.Generators.Noisemap.BillowDevice m_cGeneratorNoisemapBillowDevice = new Devices.Generators.Noisemap.BillowDevice();
        private Devices.Generators.Noisemap.BoxMullerDevice m_cGeneratorNoisemapBoxMullerDevice = new Devices.Generators.Noisemap.BoxMullerDevice();
        /// <summary>
        /// This is the noisemap Gaussian, recorded as GeneratorNoisemapGaussian (45) by its getter,
        /// not the gradient Gaussian at 31.
        /// </summary>
        private Devices.Generators.Noisemap.GaussianDevice m_cGeneratorNoisemapGaussianDevice = new Devices.Generators.Noisemap.GaussianDevice();
        private Devices.Generators.Noisemap.GradientDevice m_cGeneratorNoisemapGradientDevice = new Devices.Generators.Noisemap.GradientDevice();
        private Devices.Generators.Noisemap.PerlinDevice m_cGeneratorNoisemapPerlinDevice = new Devices.Generators.Noisemap.PerlinDevice();
        private Devices.Generators.Noisemap.RandomDevice m_cGeneratorNoisemapRandomDevice = new Devices.Generators.Noisemap.RandomDevice();
        private Devices.Generators.Noisemap.RidgedDevice m_cGeneratorNoisemapRidgedDevice = new Devices.Generators.Noisemap.RidgedDevice();
        private Devices.Generators.Noisemap.SimplexDevice m_cGeneratorNoisemapSimplexDevice = new Devices.Generators.Noisemap.SimplexDevice();
        private Devices.Generators.Noisemap.ValueDevice m_cGeneratorNoisemapValueDevice = new Devices.Generators.Noisemap.ValueDevice();
        private Devices.Generators.Noisemap.VoronoiDevice m_cGeneratorNoisemapVoronoiDevice = new Devices.Generators.Noisemap.VoronoiDevice();
        private Devices.Generators.Noisemap.MultiDevice m_cGeneratorNoisemapMultiDevice = new Devices.Generators.Noisemap.MultiDevice();

        /// <summary>
        /// Keep modifier devices based upon DataMode.Modifier type.
        /// 
        /// Separate (new/cached) devices for react-design-execute capability,
        /// and keeping track of proper docks.
        /// 
        /// </summary>
        private Devices.Modifiers.AddNoiseDevice m_cModifierAddNoiseDevice = new Devices.Modifiers.AddNoiseDevice();

        /// <summary>
        /// Modifiers.AltitudeDevice is a different type from the Weightmap.AltitudeDevice held by
        /// m_cExtractorAltitudeDevice; the two getters record ModifierAltitude (55) and
        /// ExtractorAltitude (6) respectively.
        /// </summary>
        private Devices.Modifiers.AltitudeDevice m_cModifierAltitudeDevice = new Devices.Modifiers.AltitudeDevice();
        private Devices.Modifiers.AltitudeBottomDevice m_cModifierAltitudeBottomDevice = new Devices.Modifiers.AltitudeBottomDevice();
        private Devices.Modifiers.AltitudeCenterDevice m_cModifierAltitudeCenterDevice = new Devices.Modifiers.AltitudeCenterDevice();
        private Devices.Modifiers.AltitudeCenterBottomDevice m_cModifierAltitudeCenterBottomDevice = new Devices.Modifiers.AltitudeCenterBottomDevice();
        private Devices.Modifiers.AltitudeCenterTopDevice m_cModifierAltitudeCenterTopDevice = new Devices.Modifiers.AltitudeCenterTopDevice();
        private Devices.Modifiers.AltitudeTopDevice m_cModifierAltitudeTopDevice = new Devices.Modifiers.AltitudeTopDevice();

        /// <summary>
        /// BasicMath is the modifier whose status text is a literal string rather than a resource
        /// lookup.
        /// </summary>
        private Devices.Modifiers.BasicMathDevice m_cModifierBasicMathDevice = new Devices.Modifiers.BasicMathDevice();
        private Devices.Modifiers.BeachDevice m_cModifierBeachDevice = new Devices.Modifiers.BeachDevice();
        private Devices.Modifiers.BiasGainLevelDevice m_cModifierBiasGainLevelDevice = new Devices.Modifiers.BiasGainLevelDevice();
        private Devices.Modifiers.BitLevelDevice m_cModifierBitLevelDevice = new Devices.Modifiers.BitLevelDevice();
        private Devices.Modifiers.BlendDevice m_cModifierBlendDevice = new Devices.Modifiers.BlendDevice();
        private Devices.Modifiers.BlurDevice m_cModifierBlurDevice = new Devices.Modifiers.BlurDevice();
        /// <summary>
        /// Modifiers.BorderDevice is distinct from the gradient generator's BorderDevice; its
        /// getter records ModifierBorder (67).
        /// </summary>
        private Devices.Modifiers.BorderDevice m_cModifierBorderDevice = new Devices.Modifiers.BorderDevice();
        private Devices.Modifiers.BrightnessDevice m_cModifierBrightnessDevice = new Devices.Modifiers.BrightnessDevice();
        private Devices.Modifiers.BrushDevice m_cModifierBrushDevice = new Devices.Modifiers.BrushDevice();

        private Devices.Modifiers.CenterDevice m_cModifierCenterDevice = new Devices.Modifiers.CenterDevice();
        private Devices.Modifiers.ClampDevice m_cModifierClampDevice = new Devices.Modifiers.ClampDevice();
        private Devices.Modifiers.CombineDevice m_cModifierCombineDevice = new Devices.Modifiers.CombineDevice();
        private Devices.Modifiers.ContrastDevice m_cModifierContrastDevice = new Devices.Modifiers.ContrastDevice();
        private Devices.Modifiers.ConvolutionDevice m_cModifierConvolutionDevice = new Devices.Modifiers.ConvolutionDevice();
        private Devices.Modifiers.CraterDevice m_cModifierCraterDevice = new Devices.Modifiers.CraterDevice();
        private Devices.Modifiers.CropDevice m_cModifierCropDevice = new Devices.Modifiers.CropDevice();

        private Devices.Modifiers.DeNoisePixelRangeDevice m_cModifierDeNoisePixelRangeDevice = new Devices.Modifiers.DeNoisePixelRangeDevice();
        private Devices.Modifiers.DeNoisePixelRemoverDevice m_cModifierDeNoisePixelRemoverDevice = new Devices.Modifiers.DeNoisePixelRemoverDevice();
        private Devices.Modifiers.DespikeDevice m_cModifierDespikeDevice = new Devices.Modifiers.DespikeDevice();
        private Devices.Modifiers.DilateDevice m_cModifierDilateDevice = new Devices.Modifiers.DilateDevice();
        /// <summary>
        /// Displace and Displacement are two separate types with their own fields and enum values
        /// (81 and 82), although both show the same status text.
        /// </summary>
        private Devices.Modifiers.DisplaceDevice m_cModifierDisplaceDevice = new Devices.Modifiers.DisplaceDevice();
        private Devices.Modifiers.DisplacementDevice m_cModifierDisplacementDevice = new Devices.Modifiers.DisplacementDevice();
        private Devices.Modifiers.DownsampleDevice m_cModifierDownsampleDevice = new Devices.Modifiers.DownsampleDevice();
        private Devices.Modifiers.DozerDevice m_cModifierDozerDevice = new Devices.Modifiers.DozerDevice();

        /// <summary>
        /// This field's getter records ModifierAutoExposure (85) rather than a member named after
        /// EqHistogram; the enum has no EqHistogram member.
        /// </summary>
        private Devices.Modifiers.EqHistogramDevice m_cModifierEqHistogramDevice = new Devices.Modifiers.EqHistogramDevice();
        private Devices.Modifiers.EqualizeDevice m_cModifierEqualizeDevice = new Devices.Modifiers.EqualizeDevice();
        private Devices.Modifiers.ErodeDevice m_cModifierErodeDevice = new Devices.Modifiers.ErodeDevice();
        private Devices.Modifiers.ErosionDuneDevice m_cModifierErosionDuneDevice = new Devices.Modifiers.ErosionDuneDevice();
        private Devices.Modifiers.ErosionHydraulicDevice m_cModifierErosionHydraulicDevice = new Devices.Modifiers.ErosionHydraulicDevice();
        private Devices.Modifiers.ErosionRainDevice m_cModifierErosionRainDevice = new Devices.Modifiers.ErosionRainDevice();
        private Devices.Modifiers.ErosionSlopeDevice m_cModifierErosionSlopeDevice = new Devices.Modifiers.ErosionSlopeDevice();
        private Devices.Modifiers.ErosionThermalDevice m_cModifierErosionThermalDevice = new Devices.Modifiers.ErosionThermalDevice();
        private Devices.Modifiers.ExponentDevice m_cModifierExponentDevice = new Devices.Modifiers.ExponentDevice();
        private Devices.Modifiers.ExposureDevice m_cModifierExposureDevice = new Devices.Modifiers.ExposureDevice();

        private Devices.Modifiers.FeedbackDevice m_cModifierFeedbackDevice = new Devices.Modifiers.FeedbackDevice();
        private Devices.Modifiers.FillRegionDevice m_cModifierFillRegionDevice = new Devices.Modifiers.FillRegionDevice();
        /// <summary>
        /// FlatDetail is the modifier whose status text is a literal string rather than a resource
        /// lookup.
        /// </summary>
        private Devices.Modifiers.FlatDetailDevice m_cModifierFlatDetailDevice = new Devices.Modifiers.FlatDetailDevice();
        private Devices.Modifiers.FlattenEdgesDevice m_cModifierFlattenEdgesDevice = new Devices.Modifiers.FlattenEdgesDevice();
        private Devices.Modifiers.FlipHorizontalDevice m_cModifierFlipHorizontalDevice = new Devices.Modifiers.FlipHorizontalDevice();
        private Devices.Modifiers.FlipVerticalDevice m_cModifierFlipVerticalDevice = new Devices.Modifiers.FlipVerticalDevice();
        private Devices.Modifiers.FloodLevelDevice m_cModifierFloodLevelDevice = new Devices.Modifiers.FloodLevelDevice();

        private Devices.Modifiers.GammaDevice m_cModifierGammaDevice = new Devices.Modifiers.GammaDevice();

        private Devices.Modifiers.IntensityDevice m_cModifierIntensityDevice = new Devices.Modifiers.IntensityDevice();
        private Devices.Modifiers.InterpolateDevice m_cModifierInterpolateDevice = new Devices.Modifiers.InterpolateDevice();
        private Devices.Modifiers.InvertDevice m_cModifierInvertDevice = new Devices.Modifiers.InvertDevice();

        private Devices.Modifiers.LensWarpDevice m_cModifierLensWarpDevice = new Devices.Modifiers.LensWarpDevice();

        private Devices.Modifiers.MinMaxDevice m_cModifierMinMaxDevice = new Devices.Modifiers.MinMaxDevice();
        private Devices.Modifiers.MirrorDevice m_cModifierMirrorDevice = new Devices.Modifiers.MirrorDevice();

        private Devices.Modifiers.NormalizeDevice m_cModifierNormalizeDevice = new Devices.Modifiers.NormalizeDevice();

        private Devices.Modifiers.OffsetDevice m_cModifierOffsetDevice = new Devices.Modifiers.OffsetDevice();

        private Devices.Modifiers.PatherDevice m_cModifierPatherDevice = new Devices.Modifiers.PatherDevice();
        private Devices.Modifiers.PeakCompressorDevice m_cModifierPeakCompressorDevice = new Devices.Modifiers.PeakCompressorDevice();
        private Devices.Modifiers.PixelateDevice m_cModifierPixelateDevice = new Devices.Modifiers.PixelateDevice();
        private Devices.Modifiers.PlanetizeDevice m_cModifierPlanetizeDevice = new Devices.Modifiers.PlanetizeDevice();

        private Devices.Modifiers.RepeatDevice m_cModifierRepeatDevice = new Devices.Modifiers.RepeatDevice();
        private Devices.Modifiers.ReplaceDevice m_cModifierReplaceDevice = new Devices.Modifiers.ReplaceDevice();
        private Devices.Modifiers.ResampleDevice m_cModifierResampleDevice = new Devices.Modifiers.ResampleDevice();
        private Devices.Modifiers.ReshapeDevice m_cModifierReshapeDevice = new Devices.Modifiers.ReshapeDevice();

        /// <summary>
        /// The four rotation fields line up with enum positions 119 to 122.
        /// </summary>
        private Devices.Modifiers.Rotate180Device m_cModifierRotate180Device = new Devices.Modifiers.Rotate180Device();
        private Devices.Modifiers.RotateClockwiseDevice m_cModifierRotateClockwiseDevice = new Devices.Modifiers.RotateClockwiseDevice();
        private Devices.Modifiers.RotateCounterclockwiseDevice m_cModifierRotateCounterclockwiseDevice = new Devices.Modifiers.RotateCounterclockwiseDevice();
        private Devices.Modifiers.RotateCustomDevice m_cModifierRotateCustomDevice = new Devices.Modifiers.RotateCustomDevice();

        private Devices.Modifiers.ShaperDevice m_cModifierShaperDevice = new Devices.Modifiers.ShaperDevice();
        /// <summary>
        /// Modifiers.SinewaveDevice is a different type from Generators.Shape.SinewaveDevice, and
        /// its getter records ModifierSinewave (124), not GeneratorShapeSinewave (42).
        /// </summary>
        private Devices.Modifiers.SinewaveDevice m_cModifierSinewaveDevice = new Devices.Modifiers.SinewaveDevice();
        private Devices.Modifiers.SizeDevice m_cModifierSizeDevice = new Devices.Modifiers.SizeDevice();
        private Devices.Modifiers.SmearDevice m_cModifierSmearDevice = new Devices.Modifiers.SmearDevice();
        private Devices.Modifiers.SmoothDevice m_cModifierSmoothDevice = new Devices.Modifiers.SmoothDevice();
        private Devices.Modifiers.SpinDevice m_cModifierSpinDevice = new Devices.Modifiers.SpinDevice();
        private Devices.Modifiers.StratifyDevice m_cModifierStratifyDevice = new Devices.Modifiers.StratifyDevice();
        private Devices.Modifiers.StretchDevice m_cModifierStretchDevice = new Devices.Modifiers.StretchDevice();

        private Devices.Modifiers.TerraceDevice m_cModifierTerraceDevice = new Devices.Modifiers.TerraceDevice();
        private Devices.Modifiers.ThresholdDevice m_cModifierThresholdDevice = new Devices.Modifiers.ThresholdDevice();
        private Devices.Modifiers.TileableDevice m_cModifierTileableDevice = new Devices.Modifiers.TileableDevice();
        private Devices.Modifiers.TiltDevice m_cModifierTiltDevice = new Devices.Modifiers.TiltDevice();
        private Devices.Modifiers.TransformDevice m_cModifierTransformDevice = new Devices.Modifiers.TransformDevice();

        private Devices.Modifiers.VoidFillDevice m_cModifierVoidFillDevice = new Devices.Modifiers.VoidFillDevice();
        /// <summary>
        /// VoidFix is the last field and matches the last enum member, 137.
        /// </summary>
        private Devices.Modifiers.VoidFixDevice m_cModifierVoidFixDevice = new Devices.Modifiers.VoidFixDevice();

        /// <summary>
        /// Returns last device that was used.
        /// </summary>
        public EDeviceType LastDevice
        {
            // Read-only: only the device getters below change the value it reports.
            get
            {
                // Starts as None (0), whose DeviceStatusText entry is string.Empty, until the
                // first device getter runs. Default() does not reset it, so after Default() it
                // still names the last device whose property was read.
                return m_eLastDevice;
            }
        }

        /// <summary>
        /// Get biome beach island device.
        /// </summary>
        public Devices.Biome.BeachIslandDevice BiomeBeachIslandDevice
        {
            get
            {
                // Recording happens on every read, even one made only to inspect the device, so
                // afterwards (int)LastDevice is 3, the index of the beach island biome text in
                // DeviceStatusText.
                m_eLastDevice = EDeviceType.BiomeBeachIsland;

                // Returns the field built at construction; reading the property never creates a
                // new device.
                return m_cBiomeBeachIslandDevice;
            }
        }

        /// <summary>
        /// Get biome beach mountain device.
        /// </summary>
        public Devices.Biome.BeachMountainDevice BiomeBeachMountainDevice
        {
            get
            {
                // Sets LastDevice to BiomeBeachMountain, value 4, before returning the cached
                // device.
                m_eLastDevice = EDeviceType.BiomeBeachMountain;

                return m_cBiomeBeachMountainDevice;
            }
        }

        /// <summary>
        /// Get biome meadow mountain device.
        /// </summary>
        public Devices.Biome.MeadowMountainDevice BiomeMeadowMountainDevice
        {
            get
            {
                // Records BiomeMeadowMountain, value 5; the later status lookup reads
                // DeviceStatusText[5], the meadow mountain text.
                m_eLastDevice = EDeviceType.BiomeMeadowMountain;

                return m_cBiomeMeadowMountainDevice;
            }
        }

        /// <summary>
        /// Get extractor altitude device.
        /// </summary>
        public Devices.Weightmap.AltitudeDevice ExtractorAltitudeDevice
        {
            get
            {
                // Records ExtractorAltitude, value 6, which indexes the Extractor_Altitude status
                // text. The returned device comes from Weightmap, not Modifiers.
                m_eLastDevice = EDeviceType.ExtractorAltitude;

                return m_cExtractorAltitudeDevice;
            }
        }

        /// <summary>
        /// Get extractor concavity device.
        /// </summary>
        public Devices.Weightmap.ConcavityDevice ExtractorConcavityDevice
        {
            get
            {
                // Records ExtractorConcavity (7) so the status text at index 7 matches this
                // device.
                m_eLastDevice = EDeviceType.ExtractorConcavity;

                return m_cExtractorConcavityDevice;
            }
        }

        /// <summary>
        /// Get extractor convexity device.
        /// </summary>
        public Devices.Weightmap.ConvexityDevice ExtractorConvexityDevice
        {
            get
            {
                // Records ExtractorConvexity (8) before handing back the cached device.
                m_eLastDevice = EDeviceType.ExtractorConvexity;

                return m_cExtractorConvexityDevice;
            }
        }

        /// <summary>
        /// Get extractor curve max device.
        /// </summary>
        public Devices.Weightmap.CurveMaxDevice ExtractorCurveMaxDevice
        {
            get
            {
                // Records ExtractorCurveMax (9); a later DeviceStatusText[(int)LastDevice] yields
                // the CurveMax text.
                m_eLastDevice = EDeviceType.ExtractorCurveMax;

                return m_cExtractorCurveMaxDevice;
            }
        }

        /// <summary>
        /// Get extractor curve min device.
        /// </summary>
        public Devices.Weightmap.CurveMinDevice ExtractorCurveMinDevice
        {
            get
            {
                // Records ExtractorCurveMin (10) before returning the cached device.
                m_eLastDevice = EDeviceType.ExtractorCurveMin;

                return m_cExtractorCurveMinDevice;
            }
        }

        /// <summary>
        /// Get extractor direction device.
        /// </summary>
        public Devices.Weightmap.DirectionDevice ExtractorDirectionDevice
        {
            get
            {
                // Records ExtractorDirection (11), which indexes the Extractor_Direction entry.
                m_eLastDevice = EDeviceType.ExtractorDirection;

                return m_cExtractorDirectionDevice;
            }
        }

        /// <summary>
        /// Get extractor flowline device.
        /// </summary>
        public Devices.Weightmap.FlowlineDevice ExtractorFlowlineDevice
        {
            get
            {
                // Records ExtractorFlowline (12) before returning the cached device.
                m_eLastDevice = EDeviceType.ExtractorFlowline;

                return m_cExtractorFlowlineDevice;
            }
        }

        /// <summary>
        /// Get extractor flowmap device.
        /// </summary>
        public Devices.Weightmap.FlowmapDevice ExtractorFlowmapDevice
        {
            get
            {
                // Records ExtractorFlowmap (13); flowline and flowmap are separate devices with
                // separate values.
                m_eLastDevice = EDeviceType.ExtractorFlowmap;

                return m_cExtractorFlowmapDevice;
            }
        }

        /// <summary>
        /// Get extractor frequency high device.
        /// </summary>
        public Devices.Weightmap.FrequencyHighDevice ExtractorFrequencyHighDevice
        {
            get
            {
                // Records ExtractorFrequencyHigh (14), whose status text is the resource named
                // Extractor_HighFrequency.
                m_eLastDevice = EDeviceType.ExtractorFrequencyHigh;

                return m_cExtractorFrequencyHighDevice;
            }
        }

        /// <summary>
        /// Get extractor frequency low device.
        /// </summary>
        public Devices.Weightmap.FrequencyLowDevice ExtractorFrequencyLowDevice
        {
            get
            {
                // Records ExtractorFrequencyLow (15), whose status text is the resource named
                // Extractor_LowFrequency.
                m_eLastDevice = EDeviceType.ExtractorFrequencyLow;

                return m_cExtractorFrequencyLowDevice;
            }
        }

        /// <summary>
        /// Get extractor slope device.
        /// </summary>
        public Devices.Weightmap.SlopeDevice ExtractorSlopeDevice
        {
            get
            {
                // Records ExtractorSlope (16); the unrelated ModifierErosionSlope value is 91.
                m_eLastDevice = EDeviceType.ExtractorSlope;

                return m_cExtractorSlopeDevice;
            }
        }

        /// <summary>
        /// Get extractor steep device.
        /// </summary>
        public Devices.Weightmap.SteepDevice ExtractorSteepDevice
        {
            get
            {
                // Records ExtractorSteep (17) before returning the cached device.
                m_eLastDevice = EDeviceType.ExtractorSteep;

                return m_cExtractorSteepDevice;
            }
        }

        /// <summary>
        /// Get extractor uphill device.
        /// </summary>
        public Devices.Weightmap.UphillDevice ExtractorUphillDevice
        {
            get
            {
                // Records ExtractorUphill (18), the last extractor with a getter here; the next
                // enum value, ExtractorComposite (19), is never recorded by this class.
                m_eLastDevice = EDeviceType.ExtractorUphill;

                return m_cExtractorUphillDevice;
            }
        }

        /// <summary>
        /// Get generator general constant device.
        /// </summary>
        public Devices.Generators.General.ConstantDevice GeneratorGeneralConstantDevice
        {
            get
            {
                // Records GeneratorGeneralConstant (22). Values 19 to 21 fall between the
                // extractor and generator getters, and no getter here sets them.
                m_eLastDevice = EDeviceType.GeneratorGeneralConstant;

                return m_cGeneratorGeneralConstantDevice;
            }
        }

        /// <summary>
        /// Get generator filled circle device.
        /// </summary>
        public Devices.Generators.Filled.CircleDevice GeneratorFilledCircleDevice
        {
            get
            {
                // Records GeneratorFilledCircle (23), the first of six filled-shape values.
                m_eLastDevice = EDeviceType.GeneratorFilledCircle;

                return m_cGeneratorFilledCircleDevice;
            }
        }

        /// <summary>
        /// Get generator filled diamond device.
        /// </summary>
        public Devices.Generators.Filled.DiamondDevice GeneratorFilledDiamondDevice
        {
            get
            {
                // Records GeneratorFilledDiamond (24) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorFilledDiamond;

                return m_cGeneratorFilledDiamondDevice;
            }
        }

        /// <summary>
        /// Get generator filled quadrilateral device.
        /// </summary>
        public Devices.Generators.Filled.QuadrilateralDevice GeneratorFilledQuadrilateralDevice
        {
            get
            {
                // Records GeneratorFilledQuadrilateral (25), which indexes the FilledQuadrilateral
                // status text.
                m_eLastDevice = EDeviceType.GeneratorFilledQuadrilateral;

                return m_cGeneratorFilledQuadrilateralDevice;
            }
        }

        /// <summary>
        /// Get generator filled rectangle device.
        /// </summary>
        public Devices.Generators.Filled.RectangleDevice GeneratorFilledRectangleDevice
        {
            get
            {
                // Records GeneratorFilledRectangle (26) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorFilledRectangle;

                return m_cGeneratorFilledRectangleDevice;
            }
        }

        /// <summary>
        /// Get generator filled square device.
        /// </summary>
        public Devices.Generators.Filled.SquareDevice GeneratorFilledSquareDevice
        {
            get
            {
                // Records GeneratorFilledSquare (27); square and rectangle are separate devices.
                m_eLastDevice = EDeviceType.GeneratorFilledSquare;

                return m_cGeneratorFilledSquareDevice;
            }
        }

        /// <summary>
        /// Get generator filled triangle device.
        /// </summary>
        public Devices.Generators.Filled.TriangleDevice GeneratorFilledTriangleDevice
        {
            get
            {
                // Records GeneratorFilledTriangle (28), the last filled shape.
                m_eLastDevice = EDeviceType.GeneratorFilledTriangle;

                return m_cGeneratorFilledTriangleDevice;
            }
        }

        /// <summary>
        /// Get generator gradient border device.
        /// </summary>
        public Devices.Generators.Gradient.BorderDevice GeneratorGradientBorderDevice
        {
            get
            {
                // Records GeneratorGradientBorder (29); the modifier border device records 67
                // instead.
                m_eLastDevice = EDeviceType.GeneratorGradientBorder;

                return m_cGeneratorGradientBorderDevice;
            }
        }

        /// <summary>
        /// Get generator gradient diagonal device.
        /// 
        /// </summary>
        public Devices.Generators.Gradient.DiagonalDevice GeneratorGradientDiagonalDevice
        {
            get
            {
                // Records GeneratorGradientDiagonal (30) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorGradientDiagonal;

                return m_cGeneratorGradientDiagonalDevice;
            }
        }

        /// <summary>
        /// Get generator gradient gaussian device.
        /// </summary>
        public Devices.Generators.Gradient.GaussianDevice GeneratorGradientGaussianDevice
        {
            get
            {
                // Records GeneratorGradientGaussian (31), not the noisemap Gaussian value 45, even
                // though both device types are named GaussianDevice.
                m_eLastDevice = EDeviceType.GeneratorGradientGaussian;

                return m_cGeneratorGradientGaussianDevice;
            }
        }

        /// <summary>
        /// Get generator gradient horizontal device.
        /// </summary>
        public Devices.Generators.Gradient.HorizontalDevice GeneratorGradientHorizontalDevice
        {
            get
            {
                // Records GeneratorGradientHorizontal (32) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorGradientHorizontal;

                return m_cGeneratorGradientHorizontalDevice;
            }
        }

        /// <summary>
        /// Get generator gradient linear device.
        /// </summary>
        public Devices.Generators.Gradient.LinearDevice GeneratorGradientLinearDevice
        {
            get
            {
                // Records GeneratorGradientLinear (33), which indexes the GradientLinear status
                // text.
                m_eLastDevice = EDeviceType.GeneratorGradientLinear;

                return m_cGeneratorGradientLinearDevice;
            }
        }

        /// <summary>
        /// Get generator gradient pyramid device.
        /// </summary>
        public Devices.Generators.Gradient.PyramidDevice GeneratorGradientPyramidDevice
        {
            get
            {
                // Records GeneratorGradientPyramid (34) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorGradientPyramid;

                return m_cGeneratorGradientPyramidDevice;
            }
        }

        /// <summary>
        /// Get generator gradient radial device.
        /// </summary>
        public Devices.Generators.Gradient.RadialDevice GeneratorGradientRadialDevice
        {
            get
            {
                // Records GeneratorGradientRadial (35) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorGradientRadial;

                return m_cGeneratorGradientRadialDevice;
            }
        }

        /// <summary>
        /// Get generator gradient vertical device.
        /// </summary>
        public Devices.Generators.Gradient.VerticalDevice GeneratorGradientVerticalDevice
        {
            get
            {
                // Records GeneratorGradientVertical (36), the last gradient value.
                m_eLastDevice = EDeviceType.GeneratorGradientVertical;

                return m_cGeneratorGradientVerticalDevice;
            }
        }

        /// <summary>
        /// Get generator pattern brick device.
        /// </summary>
        public Devices.Generators.Pattern.BrickDevice GeneratorPatternBrickDevice
        {
            get
            {
                // Records GeneratorPatternBrick (37) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorPatternBrick;

                return m_cGeneratorPatternBrickDevice;
            }
        }

        /// <summary>
        /// Get generator pattern checker device.
        /// </summary>
        public Devices.Generators.Pattern.CheckerDevice GeneratorPatternCheckerDevice
        {
            get
            {
                // Records GeneratorPatternChecker (38) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorPatternChecker;

                return m_cGeneratorPatternCheckerDevice;
            }
        }

        /// <summary>
        /// Get generator pattern stripes device.
        /// </summary>
        public Devices.Generators.Pattern.StripesDevice GeneratorPatternStripesDevice
        {
            get
            {
                // Records GeneratorPatternStripes (39) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorPatternStripes;

                return m_cGeneratorPatternStripesDevice;
            }
        }

        /// <summary>
        /// Get generator shape pulse device.
        /// </summary>
        public Devices.Generators.Shape.PulseDevice GeneratorShapePulseDevice
        {
            get
            {
                // Records GeneratorShapePulse (40) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorShapePulse;

                return m_cGeneratorShapePulseDevice;
            }
        }

        /// <summary>
        /// Get generator shape sinewave device.
        /// </summary>
        public Devices.Generators.Shape.SinewaveDevice GeneratorShapeSinewaveDevice
        {
            get
            {
                // Records GeneratorShapeSinewave, value 42 rather than 41, because
                // GeneratorShapeSawtooth occupies 41 in the enum; the status text comes from index
                // 42.
                m_eLastDevice = EDeviceType.GeneratorShapeSinewave;

                return m_cGeneratorShapeSinewaveDevice;
            }
        }

        /// <summary>
        /// Get generator noisemap billow device.
        /// </summary>
        public Devices.Generators.Noisemap.BillowDevice GeneratorNoisemapBillowDevice
        {
            get
            {
                // Records GeneratorNoisemapBillow (43), the first noisemap value.
                m_eLastDevice = EDeviceType.GeneratorNoisemapBillow;

                return m_cGeneratorNoisemapBillowDevice;
            }
        }

        /// <summary>
        /// Get generator noisemap box muller device.
        /// </summary>
        public Devices.Generators.Noisemap.BoxMullerDevice GeneratorNoisemapBoxMullerDevice
        {
            get
            {
                // Records GeneratorNoisemapBoxMuller (44) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorNoisemapBoxMuller;

                return m_cGeneratorNoisemapBoxMullerDevice;
            }
        }

        /// <summary>
        /// Get generator noisemap gaussian device.
        /// </summary>
        public Devices.Generators.Noisemap.GaussianDevice GeneratorNoisemapGaussianDevice
        {
            get
            {
                // Records GeneratorNoisemapGaussian (45), kept apart from the gradient Gaussian at
                // 31.
                m_eLastDevice = EDeviceType.GeneratorNoisemapGaussian;

                return m_cGeneratorNoisemapGaussianDevice;
            }
        }

        /// <summary>
        /// Get generator noisemap gradient device.
        /// </summary>
        public Devices.Generators.Noisemap.GradientDevice GeneratorNoisemapGradientDevice
        {
            get
            {
                // Records GeneratorNoisemapGradient (46); this is a noisemap device, not one of
                // the Gradient generators at 29 to 36.
                m_eLastDevice = EDeviceType.GeneratorNoisemapGradient;

                return m_cGeneratorNoisemapGradientDevice;
            }
        }

        /// <summary>
        /// Get generator noisemap perlin device.
        /// </summary>
        public Devices.Generators.Noisemap.PerlinDevice GeneratorNoisemapPerlinDevice
        {
            get
            {
                // Records GeneratorNoisemapPerlin (47) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorNoisemapPerlin;

                return m_cGeneratorNoisemapPerlinDevice;
            }
        }

        /// <summary>
        /// Get generator noisemap random device.
        /// </summary>
        public Devices.Generators.Noisemap.RandomDevice GeneratorNoisemapRandomDevice
        {
            get
            {
                // Records GeneratorNoisemapRandom (48) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorNoisemapRandom;

                return m_cGeneratorNoisemapRandomDevice;
            }
        }

        /// <summary>
        /// Get generator noisemap ridged device.
        /// </summary>
        public Devices.Generators.Noisemap.RidgedDevice GeneratorNoisemapRidgedDevice
        {
            get
            {
                // Records GeneratorNoisemapRidged (49) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorNoisemapRidged;

                return m_cGeneratorNoisemapRidgedDevice;
            }
        }

        /// <summary>
        /// Get generator noisemap simplex device.
        /// </summary>
        public Devices.Generators.Noisemap.SimplexDevice GeneratorNoisemapSimplexDevice
        {
            get
            {
                // Records GeneratorNoisemapSimplex (50) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorNoisemapSimplex;

                return m_cGeneratorNoisemapSimplexDevice;
            }
        }

        /// <summary>
        /// Get generator noisemap value device.
        /// </summary>
        public Devices.Generators.Noisemap.ValueDevice GeneratorNoisemapValueDevice
        {
            get
            {
                // Records GeneratorNoisemapValue (51) before returning the cached device.
                m_eLastDevice = EDeviceType.GeneratorNoisemapValue;

                return m_cGeneratorNoisemapValueDevice;
            }
        }

        /// <summary>
        /// Get generator noisemap voronoi device.
        /// </summary>
        public Devices.Generators.Noisemap.VoronoiDevice GeneratorNoisemapVoronoiDevice
        {
            get
            {
                // Records GeneratorNoisemapVoronoi (52), the last noisemap value set by a getter
                // in this class.
                m_eLastDevice = EDeviceType.GeneratorNoisemapVoronoi;

                return m_cGeneratorNoisemapVoronoiDevice;
            }
        }

        /// <summary>
        /// Get add noise modifier device.
        /// </summary>
        public Devices.Modifiers.AddNoiseDevice ModifierAddNoiseDevice
        {
            get
            {
                // Records ModifierAddNoise (54), the first modifier value.
                m_eLastDevice = EDeviceType.ModifierAddNoise;

                return m_cModifierAddNoiseDevice;
            }
        }

        /// <summary>
        /// Get modifier altitude device.
        /// </summary>
        public Devices.Modifiers.AltitudeDevice ModifierAltitudeDevice
        {
            get
            {
                // Records ModifierAltitude (55); this modifier type shares the name AltitudeDevice
                // with the extractor at 6 but comes from the Modifiers namespace.
                m_eLastDevice = EDeviceType.ModifierAltitude;

                return m_cModifierAltitudeDevice;
            }
        }

        /// <summary>
        /// Get modifier altitude bottom device.
        /// </summary>
        public Devices.Modifiers.AltitudeBottomDevice ModifierAltitudeBottomDevice
        {
            get
            {
                // Records ModifierAltitudeBottom (56) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierAltitudeBottom;

                return m_cModifierAltitudeBottomDevice;
            }
        }

        /// <summary>
        /// Get modifier altitude center device.
        /// </summary>
        public Devices.Modifiers.AltitudeCenterDevice ModifierAltitudeCenterDevice
        {
            get
            {
                // Records ModifierAltitudeCenter (57) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierAltitudeCenter;

                return m_cModifierAltitudeCenterDevice;
            }
        }

        /// <summary>
        /// Get modifier altitude center bottom device.
        /// </summary>
        public Devices.Modifiers.AltitudeCenterBottomDevice ModifierAltitudeCenterBottomDevice
        {
            get
            {
                // Records ModifierAltitudeCenterBottom (58) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierAltitudeCenterBottom;

                return m_cModifierAltitudeCenterBottomDevice;
            }
        }

        /// <summary>
        /// Get modifier altitude center top device.
        /// </summary>
        public Devices.Modifiers.AltitudeCenterTopDevice ModifierAltitudeCenterTopDevice
        {
            get
            {
                // Records ModifierAltitudeCenterTop (59) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierAltitudeCenterTop;

                return m_cModifierAltitudeCenterTopDevice;
            }
        }

        /// <summary>
        /// Get modifier altitude top device.
        /// </summary>
        public Devices.Modifiers.AltitudeTopDevice ModifierAltitudeTopDevice
        {
            get
            {
                // Records ModifierAltitudeTop (60), the last of the six altitude modifiers.
                m_eLastDevice = EDeviceType.ModifierAltitudeTop;

                return m_cModifierAltitudeTopDevice;
            }
        }

        /// <summary>
        /// Get modifier basic math device.
        /// </summary>
        public Devices.Modifiers.BasicMathDevice ModifierBasicMathDevice
        {
            get
            {
                // Records ModifierBasicMath (61); index 61 of DeviceStatusText holds a literal
                // string rather than a resource value.
                m_eLastDevice = EDeviceType.ModifierBasicMath;

                return m_cModifierBasicMathDevice;
            }
        }

        /// <summary>
        /// Get modifier beach device.
        /// </summary>
        public Devices.Modifiers.BeachDevice ModifierBeachDevice
        {
            get
            {
                // Records ModifierBeach (62); this modifier is separate from the biome beach
                // devices at 3 and 4.
                m_eLastDevice = EDeviceType.ModifierBeach;

                return m_cModifierBeachDevice;
            }
        }

        /// <summary>
        /// Get modifier bias gain level device.
        /// </summary>
        public Devices.Modifiers.BiasGainLevelDevice ModifierBiasGainLevelDevice
        {
            get
            {
                // Records ModifierBiasGainLevel (63) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierBiasGainLevel;

                return m_cModifierBiasGainLevelDevice;
            }
        }

        /// <summary>
        /// Get modifier bit level device.
        /// </summary>
        public Devices.Modifiers.BitLevelDevice ModifierBitLevelDevice
        {
            get
            {
                // Records ModifierBitLevel (64) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierBitLevel;

                return m_cModifierBitLevelDevice;
            }
        }

        /// <summary>
        /// Get modifier blend device.
        /// </summary>
        public Devices.Modifiers.BlendDevice ModifierBlendDevice
        {
            get
            {
                // Records ModifierBlend (65) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierBlend;

                return m_cModifierBlendDevice;
            }
        }

        /// <summary>
        /// Get modifier blur device.
        /// </summary>
        public Devices.Modifiers.BlurDevice ModifierBlurDevice
        {
            get
            {
                // Records ModifierBlur (66) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierBlur;

                return m_cModifierBlurDevice;
            }
        }

        /// <summary>
        /// Get modifier border device.
        /// </summary>
        public Devices.Modifiers.BorderDevice ModifierBorderDevice
        {
            get
            {
                // Records ModifierBorder (67), distinct from GeneratorGradientBorder (29).
                m_eLastDevice = EDeviceType.ModifierBorder;

                return m_cModifierBorderDevice;
            }
        }

        /// <summary>
        /// Get modifier brightness device.
        /// </summary>
        public Devices.Modifiers.BrightnessDevice ModifierBrightnessDevice
        {
            get
            {
                // Records ModifierBrightness (68) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierBrightness;

                return m_cModifierBrightnessDevice;
            }
        }

        /// <summary>
        /// Get modifier brush device.
        /// </summary>
        public Devices.Modifiers.BrushDevice ModifierBrushDevice
        {
            get
            {
                // Records ModifierBrush (69) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierBrush;

                return m_cModifierBrushDevice;
            }
        }

        /// <summary>
        /// Get modifier center device.
        /// </summary>
        public Devices.Modifiers.CenterDevice ModifierCenterDevice
        {
            get
            {
                // Records ModifierCenter (70) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierCenter;

                return m_cModifierCenterDevice;
            }
        }

        /// <summary>
        /// Get modifier clamp device.
        /// </summary>
        public Devices.Modifiers.ClampDevice ModifierClampDevice
        {
            get
            {
                // Records ModifierClamp (71) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierClamp;

                return m_cModifierClampDevice;
            }
        }

        /// <summary>
        /// Get modifier combine device.
        /// </summary>
        public Devices.Modifiers.CombineDevice ModifierCombineDevice
        {
            get
            {
                // Records ModifierCombine (72) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierCombine;

                return m_cModifierCombineDevice;
            }
        }

        /// <summary>
        /// Get modifier contrast device.
        /// </summary>
        public Devices.Modifiers.ContrastDevice ModifierContrastDevice
        {
            get
            {
                // Records ModifierContrast (73) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierContrast;

                return m_cModifierContrastDevice;
            }
        }

        /// <summary>
        /// Get modifier convolution device.
        /// </summary>
        public Devices.Modifiers.ConvolutionDevice ModifierConvolutionDevice
        {
            get
            {
                // Records ModifierConvolution (74) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierConvolution;

                return m_cModifierConvolutionDevice;
            }
        }

        /// <summary>
        /// Get modifier crater device.
        /// </summary>
        public Devices.Modifiers.CraterDevice ModifierCraterDevice
        {
            get
            {
                // Records ModifierCrater (75) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierCrater;

                return m_cModifierCraterDevice;
            }
        }

        /// <summary>
        /// Get modifier crop device.
        /// </summary>
        public Devices.Modifiers.CropDevice ModifierCropDevice
        {
            get
            {
                // Records ModifierCrop (76) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierCrop;

                return m_cModifierCropDevice;
            }
        }

        /// <summary>
        /// Get modifier deNoisePixelRange device.
        /// </summary>
        public Devices.Modifiers.DeNoisePixelRangeDevice ModifierDeNoisePixelRangeDevice
        {
            get
            {
                // Records ModifierDeNoisePixelRange (77) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierDeNoisePixelRange;

                return m_cModifierDeNoisePixelRangeDevice;
            }
        }

        /// <summary>
        /// Get modifier deNoisePixelRemover device.
        /// </summary>
        public Devices.Modifiers.DeNoisePixelRemoverDevice ModifierDeNoisePixelRemoverDevice
        {
            get
            {
                // Records ModifierDeNoisePixelRemover (78) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierDeNoisePixelRemover;

                return m_cModifierDeNoisePixelRemoverDevice;
            }
        }

        /// <summary>
        /// Get modifier despike device.
        /// </summary>
        public Devices.Modifiers.DespikeDevice ModifierDespikeDevice
        {
            get
            {
                // Records ModifierDespike (79) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierDespike;

                return m_cModifierDespikeDevice;
            }
        }

        /// <summary>
        /// Get modifier dilate device.
        /// </summary>
        public Devices.Modifiers.DilateDevice ModifierDilateDevice
        {
            get
            {
                // Records ModifierDilate (80) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierDilate;

                return m_cModifierDilateDevice;
            }
        }

        /// <summary>
        /// Get modifier displace device.
        /// </summary>
        public Devices.Modifiers.DisplaceDevice ModifierDisplaceDevice
        {
            get
            {
                // Records ModifierDisplace (81), whose status text is the Modifier_Displace
                // resource.
                m_eLastDevice = EDeviceType.ModifierDisplace;

                return m_cModifierDisplaceDevice;
            }
        }

        /// <summary>
        /// Get modifier displacement device.
        /// </summary>
        public Devices.Modifiers.DisplacementDevice ModifierDisplacementDevice
        {
            get
            {
                // Records ModifierDisplacement (82); DeviceStatusText[82] holds the same
                // Modifier_Displace resource as index 81, so these two devices show identical
                // status text.
                m_eLastDevice = EDeviceType.ModifierDisplacement;

                return m_cModifierDisplacementDevice;
            }
        }

        /// <summary>
        /// Get modifier downsample device.
        /// </summary>
        public Devices.Modifiers.DownsampleDevice ModifierDownsampleDevice
        {
            get
            {
                // Records ModifierDownsample (83) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierDownsample;

                return m_cModifierDownsampleDevice;
            }
        }

        /// <summary>
        /// Get modifier dozer device.
        /// </summary>
        public Devices.Modifiers.DozerDevice ModifierDozerDevice
        {
            get
            {
                // Records ModifierDozer (84) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierDozer;

                return m_cModifierDozerDevice;
            }
        }

        /// <summary>
        /// Get modifier auto exposure device.
        /// </summary>
        public Devices.Modifiers.EqHistogramDevice ModifierEqHistogramDevice
        {
            get
            {
                // Records ModifierAutoExposure (85) for the EqHistogram device. Index 85 of
                // DeviceStatusText holds the Modifier_EqHistogram resource, so the status text
                // still matches this device even though the property and enum names differ.
                m_eLastDevice = EDeviceType.ModifierAutoExposure;

                return m_cModifierEqHistogramDevice;
            }
        }

        /// <summary>
        /// Get modifier equalize device.
        /// </summary>
        public Devices.Modifiers.EqualizeDevice ModifierEqualizeDevice
        {
            get
            {
                // Records ModifierEqualize (86); equalize and the EqHistogram device are separate,
                // with separate values.
                m_eLastDevice = EDeviceType.ModifierEqualize;

                return m_cModifierEqualizeDevice;
            }
        }

        /// <summary>
        /// Get modifier erode device.
        /// </summary>
        public Devices.Modifiers.ErodeDevice ModifierErodeDevice
        {
            get
            {
                // Records ModifierErode (87) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierErode;

                return m_cModifierErodeDevice;
            }
        }

        /// <summary>
        /// Get modifier erosion dune device.
        /// </summary>
        public Devices.Modifiers.ErosionDuneDevice ModifierErosionDuneDevice
        {
            get
            {
                // Records ModifierErosionDune (88) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierErosionDune;

                return m_cModifierErosionDuneDevice;
            }
        }

        /// <summary>
        /// Get modifier erosion hydraulic device.
        /// </summary>
        public Devices.Modifiers.ErosionHydraulicDevice ModifierErosionHydraulicDevice
        {
            get
            {
                // Records ModifierErosionHydraulic (89) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierErosionHydraulic;

                return m_cModifierErosionHydraulicDevice;
            }
        }

        /// <summary>
        /// Get modifier erosion rain device.
        /// </summary>
        public Devices.Modifiers.ErosionRainDevice ModifierErosionRainDevice
        {
            get
            {
                // Records ModifierErosionRain (90) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierErosionRain;

                return m_cModifierErosionRainDevice;
            }
        }

        /// <summary>
        /// Get modifier erosion slope device.
        /// </summary>
        public Devices.Modifiers.ErosionSlopeDevice ModifierErosionSlopeDevice
        {
            get
            {
                // Records ModifierErosionSlope (91), not ExtractorSlope (16).
                m_eLastDevice = EDeviceType.ModifierErosionSlope;

                return m_cModifierErosionSlopeDevice;
            }
        }

        /// <summary>
        /// Get modifier erosion thermal device.
        /// </summary>
        public Devices.Modifiers.ErosionThermalDevice ModifierErosionThermalDevice
        {
            get
            {
                // Records ModifierErosionThermal (92) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierErosionThermal;

                return m_cModifierErosionThermalDevice;
            }
        }

        /// <summary>
        /// Get modifier exponent device.
        /// </summary>
        public Devices.Modifiers.ExponentDevice ModifierExponentDevice
        {
            get
            {
                // Records ModifierExponent (93) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierExponent;

                return m_cModifierExponentDevice;
            }
        }

        /// <summary>
        /// Get modifier exposure device.
        /// </summary>
        public Devices.Modifiers.ExposureDevice ModifierExposureDevice
        {
            get
            {
                // Records ModifierExposure (94); this is a different value from
                // ModifierAutoExposure (85).
                m_eLastDevice = EDeviceType.ModifierExposure;

                return m_cModifierExposureDevice;
            }
        }

        /// <summary>
        /// Get modifier feedback device.
        /// </summary>
        public Devices.Modifiers.FeedbackDevice ModifierFeedbackDevice
        {
            get
            {
                // Records ModifierFeedback (95) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierFeedback;

                return m_cModifierFeedbackDevice;
            }
        }

        /// <summary>
        /// Get modifier fill region device.
        /// </summary>
        public Devices.Modifiers.FillRegionDevice ModifierFillRegionDevice
        {
            get
            {
                // Records ModifierFillRegion (96) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierFillRegion;

                return m_cModifierFillRegionDevice;
            }
        }

        /// <summary>
        /// Get modifier flat detail device.
        /// </summary>
        public Devices.Modifiers.FlatDetailDevice ModifierFlatDetailDevice
        {
            get
            {
                // Records ModifierFlatDetail (97); index 97 of DeviceStatusText is a literal
                // string rather than a resource value.
                m_eLastDevice = EDeviceType.ModifierFlatDetail;

                return m_cModifierFlatDetailDevice;
            }
        }

        /// <summary>
        /// Get modifier edges device.
        /// </summary>
        public Devices.Modifiers.FlattenEdgesDevice ModifierFlattenEdgesDevice
        {
            get
            {
                // Records ModifierFlattenEdges (98) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierFlattenEdges;

                return m_cModifierFlattenEdgesDevice;
            }
        }

        /// <summary>
        /// Get modifier flip horizontal device.
        /// </summary>
        public Devices.Modifiers.FlipHorizontalDevice ModifierFlipHorizontalDevice
        {
            get
            {
                // Records ModifierFlipHorizontal (99) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierFlipHorizontal;

                return m_cModifierFlipHorizontalDevice;
            }
        }

        /// <summary>
        /// Get modifier flip vertical device.
        /// </summary>
        public Devices.Modifiers.FlipVerticalDevice ModifierFlipVerticalDevice
        {
            get
            {
                // Records ModifierFlipVertical (100) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierFlipVertical;

                return m_cModifierFlipVerticalDevice;
            }
        }

        /// <summary>
        /// Get modifier flood level device.
        /// </summary>
        public Devices.Modifiers.FloodLevelDevice ModifierFloodLevelDevice
        {
            get
            {
                // Records ModifierFloodLevel (101) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierFloodLevel;

                return m_cModifierFloodLevelDevice;
            }
        }

        /// <summary>
        /// Get modifier gamma device.
        /// </summary>
        public Devices.Modifiers.GammaDevice ModifierGammaDevice
        {
            get
            {
                // Records ModifierGamma (102) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierGamma;

                return m_cModifierGammaDevice;
            }
        }

        /// <summary>
        /// Get modifier intensity device.
        /// </summary>
        public Devices.Modifiers.IntensityDevice ModifierIntensityDevice
        {
            get
            {
                // Records ModifierIntensity (103) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierIntensity;

                return m_cModifierIntensityDevice;
            }
        }

        /// <summary>
        /// Get modifier interpolate device.
        /// </summary>
        public Devices.Modifiers.InterpolateDevice ModifierInterpolateDevice
        {
            get
            {
                // Records ModifierInterpolate (104) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierInterpolate;

                return m_cModifierInterpolateDevice;
            }
        }

        /// <summary>
        /// Get modifier invert device.
        /// </summary>
        public Devices.Modifiers.InvertDevice ModifierInvertDevice
        {
            get
            {
                // Records ModifierInvert (105) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierInvert;

                return m_cModifierInvertDevice;
            }
        }

        /// <summary>
        /// Get modifier lens warp device.
        /// </summary>
        public Devices.Modifiers.LensWarpDevice ModifierLensWarpDevice
        {
            get
            {
                // Records ModifierLensWarp (106) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierLensWarp;

                return m_cModifierLensWarpDevice;
            }
        }

        /// <summary>
        /// Get modifier minmax device.
        /// </summary>
        public Devices.Modifiers.MinMaxDevice ModifierMinMaxDevice
        {
            get
            {
                // Records ModifierMinMax (107) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierMinMax;

                return m_cModifierMinMaxDevice;
            }
        }

        /// <summary>
        /// Get modifier mirror device.
        /// </summary>
        public Devices.Modifiers.MirrorDevice ModifierMirrorDevice
        {
            get
            {
                // Records ModifierMirror (108) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierMirror;

                return m_cModifierMirrorDevice;
            }
        }

        /// <summary>
        /// Get modifier normalize device.
        /// </summary>
        public Devices.Modifiers.NormalizeDevice ModifierNormalizeDevice
        {
            get
            {
                // Records ModifierNormalize (109) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierNormalize;

                return m_cModifierNormalizeDevice;
            }
        }

        /// <summary>
        /// Get modifier offset device.
        /// </summary>
        public Devices.Modifiers.OffsetDevice ModifierOffsetDevice
        {
            get
            {
                // Records ModifierOffset (110) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierOffset;

                return m_cModifierOffsetDevice;
            }
        }

        /// <summary>
        /// Get modifier pather device.
        /// </summary>
        public Devices.Modifiers.PatherDevice ModifierPatherDevice
        {
            get
            {
                // Records ModifierPather (111) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierPather;

                return m_cModifierPatherDevice;
            }
        }

        /// <summary>
        /// Get modifier peak compressor device.
        /// </summary>
        public Devices.Modifiers.PeakCompressorDevice ModifierPeakCompressorDevice
        {
            get
            {
                // Records ModifierPeakCompressor (112) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierPeakCompressor;

                return m_cModifierPeakCompressorDevice;
            }
        }

        /// <summary>
        /// Get modifier pixelate device.
        /// </summary>
        public Devices.Modifiers.PixelateDevice ModifierPixelateDevice
        {
            get
            {
                // Records ModifierPixelate (113) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierPixelate;

                return m_cModifierPixelateDevice;
            }
        }

        /// <summary>
        /// Get modifier planetize device.
        /// </summary>
        public Devices.Modifiers.PlanetizeDevice ModifierPlanetizeDevice
        {
            get
            {
                // Records ModifierPlanetize (114) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierPlanetize;

                return m_cModifierPlanetizeDevice;
            }
        }

        /// <summary>
        /// Get modifier repeat device.
        /// </summary>
        public Devices.Modifiers.RepeatDevice ModifierRepeatDevice
        {
            get
            {
                // Records ModifierRepeat (115) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierRepeat;

                return m_cModifierRepeatDevice;
            }
        }

        /// <summary>
        /// Get modifier replace device.
        /// </summary>
        public Devices.Modifiers.ReplaceDevice ModifierReplaceDevice
        {
            get
            {
                // Records ModifierReplace (116) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierReplace;

                return m_cModifierReplaceDevice;
            }
        }

        /// <summary>
        /// Get modifier resample device.
        /// </summary>
        public Devices.Modifiers.ResampleDevice ModifierResampleDevice
        {
            get
            {
                // Records ModifierResample (117) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierResample;

                return m_cModifierResampleDevice;
            }
        }

        /// <summary>
        /// Get modifier reshape device.
        /// </summary>
        public Devices.Modifiers.ReshapeDevice ModifierReshapeDevice
        {
            get
            {
                // Records ModifierReshape (118) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierReshape;

                return m_cModifierReshapeDevice;
            }
        }

        /// <summary>
        /// Get modifier rotate 180 device.
        /// </summary>
        public Devices.Modifiers.Rotate180Device ModifierRotate180Device
        {
            get
            {
                // Records ModifierRotate180 (119), the first of four rotation values.
                m_eLastDevice = EDeviceType.ModifierRotate180;

                return m_cModifierRotate180Device;
            }
        }

        /// <summary>
        /// Get modifier rotate clockwise device.
        /// </summary>
        public Devices.Modifiers.RotateClockwiseDevice ModifierRotateClockwiseDevice
        {
            get
            {
                // Records ModifierRotateClockwise (120) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierRotateClockwise;

                return m_cModifierRotateClockwiseDevice;
            }
        }

        /// <summary>
        /// Get modifier rotate counterclockwise device.
        /// </summary>
        public Devices.Modifiers.RotateCounterclockwiseDevice ModifierRotateCounterclockwiseDevice
        {
            get
            {
                // Records ModifierRotateCounterclockwise (121) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierRotateCounterclockwise;

                return m_cModifierRotateCounterclockwiseDevice;
            }
        }

        /// <summary>
        /// Get modifier rotate custom device.
        /// </summary>
        public Devices.Modifiers.RotateCustomDevice ModifierRotateCustomDevice
        {
            get
            {
                // Records ModifierRotateCustom (122), the last rotation value.
                m_eLastDevice = EDeviceType.ModifierRotateCustom;

                return m_cModifierRotateCustomDevice;
            }
        }

        /// <summary>
        /// Get modifier shaper device.
        /// </summary>
        public Devices.Modifiers.ShaperDevice ModifierShaperDevice
        {
            get
            {
                // Records ModifierShaper (123) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierShaper;

                return m_cModifierShaperDevice;
            }
        }

                /// <summary>
        /// Get modifier sine device.
        /// </summary>
        public Devices.Modifiers.SinewaveDevice ModifierSinewaveDevice
        {
            get
            {
                // Records ModifierSinewave (124), not GeneratorShapeSinewave (42), although both
                // device types are named SinewaveDevice.
                m_eLastDevice = EDeviceType.ModifierSinewave;

                return m_cModifierSinewaveDevice;
            }
        }

        /// <summary>
        /// Get modifier size device.
        /// </summary>
        public Devices.Modifiers.SizeDevice ModifierSizeDevice
        {
            get
            {
                // Records ModifierSize (125) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierSize;

                return m_cModifierSizeDevice;
            }
        }

        /// <summary>
        /// Get modifier smear device.
        /// </summary>
        public Devices.Modifiers.SmearDevice ModifierSmearDevice
        {
            get
            {
                // Records ModifierSmear (126) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierSmear;

                return m_cModifierSmearDevice;
            }
        }

        /// <summary>
        /// Get modifier smooth device.
        /// </summary>
        public Devices.Modifiers.SmoothDevice ModifierSmoothDevice
        {
            get
            {
                // Records ModifierSmooth (127) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierSmooth;

                return m_cModifierSmoothDevice;
            }
        }

        /// <summary>
        /// Get modifier spin device.
        /// </summary>
        public Devices.Modifiers.SpinDevice ModifierSpinDevice
        {
            get
            {
                // Records ModifierSpin (128) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierSpin;

                return m_cModifierSpinDevice;
            }
        }

        /// <summary>
        /// Get modifier stratify device.
        /// </summary>
        public Devices.Modifiers.StratifyDevice ModifierStratifyDevice
        {
            get
            {
                // Records ModifierStratify (129) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierStratify;

                return m_cModifierStratifyDevice;
            }
        }

        /// <summary>
        /// Get modifier stretch device.
        /// </summary>
        public Devices.Modifiers.StretchDevice ModifierStretchDevice
        {
            get
            {
                // Records ModifierStretch (130) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierStretch;

                return m_cModifierStretchDevice;
            }
        }

        /// <summary>
        /// Get modifier terrace device.
        /// </summary>
        public Devices.Modifiers.TerraceDevice ModifierTerraceDevice
        {
            get
            {
                // Records ModifierTerrace (131) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierTerrace;

                return m_cModifierTerraceDevice;
            }
        }

        /// <summary>
        /// Get modifier threshold device.
        /// </summary>
        public Devices.Modifiers.ThresholdDevice ModifierThresholdDevice
        {
            get
            {
                // Records ModifierThreshold (132) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierThreshold;

                return m_cModifierThresholdDevice;
            }
        }

        /// <summary>
        /// Get modifier tileable device.
        /// </summary>
        public Devices.Modifiers.TileableDevice ModifierTileableDevice
        {
            get
            {
                // Records ModifierTileable (133) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierTileable;

                return m_cModifierTileableDevice;
            }
        }

        /// <summary>
        /// Get modifier tilt device.
        /// </summary>
        public Devices.Modifiers.TiltDevice ModifierTiltDevice
        {
            get
            {
                // Records ModifierTilt (134) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierTilt;

                return m_cModifierTiltDevice;
            }
        }

        /// <summary>
        /// Get modifier transform device.
        /// </summary>
        public Devices.Modifiers.TransformDevice ModifierTransformDevice
        {
            get
            {
                // Records ModifierTransform (135) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierTransform;

                return m_cModifierTransformDevice;
            }
        }

        /// <summary>
        /// Get modifier void fill device.
        /// </summary>
        public Devices.Modifiers.VoidFillDevice ModifierVoidFillDevice
        {
            get
            {
                // Records ModifierVoidFill (136) before returning the cached device.
                m_eLastDevice = EDeviceType.ModifierVoidFill;

                return m_cModifierVoidFillDevice;
            }
        }

        /// <summary>
        /// Get modifier void fix device.
        /// </summary>
        public Devices.Modifiers.VoidFixDevice ModifierVoidFixDevice
        {
            get
            {
                // Records ModifierVoidFix (137), the highest enum value and the last valid
                // DeviceStatusText index.
                m_eLastDevice = EDeviceType.ModifierVoidFix;

                return m_cModifierVoidFixDevice;
            }
        }

        /// <summary>
        /// Restore defaults on all.
        /// </summary>
        public void Default()
        {
            // Calls Default on each listed field where it stands; no field is assigned a new
            // instance, so the devices handed out earlier by the getters are the ones reset. The
            // calls run one after another, so an exception from any one of them leaves the devices
            // after it unreset. m_eLastDevice is not changed.
            m_cBiomeBeachIslandDevice.Default();
            m_cBiomeBeachMountainDevice.Default();
            m_cBiomeMeadowMountainDevice.Default();

            // Extractor resets follow the field order, altitude through uphill.
            m_cExtractorAltitudeDevice.Default();
            m_cExtractorConcavityDevice.Default();
            m_cExtractorConvexityDevice.Default();
            m_cExtractorCurveMaxDevice.Default();
            m_cExtractorCurveMinDevice.Default();
            m_cExtractorDirectionDevice.Default();
            m_cExtractorFlowlineDevice.Default();
            m_cExtractorFlowmapDevice.Default();
            m_cExtractorFrequencyHighDevice.Default();
            m_cExtractorFrequencyLowDevice.Default();
            m_cExtractorSlopeDevice.Default();
            m_cExtractorSteepDevice.Default();
            m_cExtractorUphillDevice.Default();

            // Generator resets start with the constant generator and then go group by group:
            // filled, gradient, pattern, shape and noisemap.
            m_cGeneratorGeneralConstantDevice.Default();
            
            m_cGeneratorFilledCircleDevice.Default();
            m_cGeneratorFilledDiamondDevice.Default();
            m_cGeneratorFilledQuadrilateralDevice.Default();
            m_cGeneratorFilledRectangleDevice.Default();
            m_cGeneratorFilledSquareDevice.Default();
            m_cGeneratorFilledTriangleDevice.Default();

            m_cGeneratorGradientBorderDevice.Default();
            m_cGeneratorGradientDiagonalDevice.Default();
            m_cGeneratorGradientGaussianDevice.Default();
            m_cGeneratorGradientHorizontalDevice.Default();
            m_cGeneratorGradientLinearDevice.Default();
            m_cGeneratorGradientPyramidDevice.Default();
            m_cGeneratorGradientRadialDevice.Default();
            m_cGeneratorGradientVerticalDevice.Default();

            m_cGeneratorPatternBrickDevice.Default();
            m_cGeneratorPatternCheckerDevice.Default();
            m_cGeneratorPatternStripesDevice.Default();

            m_cGeneratorShapePulseDevice.Default();
            m_cGeneratorShapeSinewaveDevice.Default();

            // Noisemap resets run from billow through voronoi, in the same order as their getters.
            m_cGeneratorNoisemapBillowDevice.Default();
            m_cGeneratorNoisemapBoxMullerDevice.Default();
            m_cGeneratorNoisemapGaussianDevice.Default();
            m_cGeneratorNoisemapGradientDevice.Default();
            m_cGeneratorNoisemapPerlinDevice.Default();
            m_cGeneratorNoisemapRandomDevice.Default();
            m_cGeneratorNoisemapRidgedDevice.Default();
            m_cGeneratorNoisemapSimplexDevice.Default();
            m_cGeneratorNoisemapValueDevice.Default();
            m_cGeneratorNoisemapVoronoiDevice.Default();

            // Modifier resets follow the field declaration order, from add noise to void fix.
            m_cModifierAddNoiseDevice.Default();

            m_cModifierAltitudeDevice.Default();
            m_cModifierAltitudeBottomDevice.Default();
            m_cModifierAltitudeCenterDevice.Default();
            m_cModifierAltitudeCenterBottomDevice.Default();
            m_cModifierAltitudeCenterTopDevice.Default();
            m_cModifierAltitudeTopDevice.Default();

            m_cModifierBasicMathDevice.Default();
            m_cModifierBeachDevice.Default();
            m_cModifierBiasGainLevelDevice.Default();
            m_cModifierBitLevelDevice.Default();
            m_cModifierBlendDevice.Default();
            m_cModifierBlurDevice.Default();
            m_cModifierBorderDevice.Default();
            m_cModifierBrightnessDevice.Default();
            m_cModifierBrushDevice.Default();

            m_cModifierCenterDevice.Default();
            m_cModifierClampDevice.Default();
            m_cModifierCombineDevice.Default();
            m_cModifierContrastDevice.Default();
            m_cModifierConvolutionDevice.Default();
            m_cModifierCraterDevice.Default();
            m_cModifierCropDevice.Default();

            m_cModifierDeNoisePixelRangeDevice.Default();
            m_cModifierDeNoisePixelRemoverDevice.Default();
            m_cModifierDespikeDevice.Default();
            m_cModifierDilateDevice.Default();
            m_cModifierDisplaceDevice.Default();
            m_cModifierDisplacementDevice.Default();
            m_cModifierDownsampleDevice.Default();
            m_cModifierDozerDevice.Default();

            // The EqHistogram device is reset here alongside equalize, in the same position it
            // holds among the fields.
            m_cModifierEqHistogramDevice.Default();
            m_cModifierEqualizeDevice.Default();
            m_cModifierErodeDevice.Default();
            m_cModifierErosionDuneDevice.Default();
            m_cModifierErosionHydraulicDevice.Default();
            m_cModifierErosionRainDevice.Default();
            m_cModifierErosionSlopeDevice.Default();
            m_cModifierErosionThermalDevice.Default();
            m_cModifierExponentDevice.Default();
            m_cModifierExposureDevice.Default();

            m_cModifierFeedbackDevice.Default();
            m_cModifierFillRegionDevice.Default();
            m_cModifierFlatDetailDevice.Default();
            m_cModifierFlattenEdgesDevice.Default();
            m_cModifierFlipHorizontalDevice.Default();
            m_cModifierFlipVerticalDevice.Default();
            m_cModifierFloodLevelDevice.Default();

            m_cModifierGammaDevice.Default();

            m_cModifierIntensityDevice.Default();
            m_cModifierInterpolateDevice.Default();
            m_cModifierInvertDevice.Default();

            m_cModifierLensWarpDevice.Default();

            m_cModifierMinMaxDevice.Default();
            m_cModifierMirrorDevice.Default();

            m_cModifierNormalizeDevice.Default();

            m_cModifierOffsetDevice.Default();

            m_cModifierPatherDevice.Default();
            m_cModifierPeakCompressorDevice.Default();
            m_cModifierPixelateDevice.Default();
            m_cModifierPlanetizeDevice.Default();

            m_cModifierRepeatDevice.Default();
            m_cModifierReplaceDevice.Default();
            m_cModifierResampleDevice.Default();
            m_cModifierReshapeDevice.Default();

            m_cModifierRotate180Device.Default();
            m_cModifierRotateClockwiseDevice.Default();
            m_cModifierRotateCounterclockwiseDevice.Default();
            m_cModifierRotateCustomDevice.Default();

            m_cModifierShaperDevice.Default();
            m_cModifierSinewaveDevice.Default();
            m_cModifierSizeDevice.Default();
            m_cModifierSmearDevice.Default();
            m_cModifierSmoothDevice.Default();
            m_cModifierSpinDevice.Default();
            m_cModifierStratifyDevice.Default();
            m_cModifierStretchDevice.Default();

            m_cModifierTerraceDevice.Default();
            m_cModifierThresholdDevice.Default();
            m_cModifierTileableDevice.Default();
            m_cModifierTiltDevice.Default();
            m_cModifierTransformDevice.Default();

            m_cModifierVoidFillDevice.Default();
            // Void fix is the last device reset; after this line the method returns with
            // LastDevice still holding whatever the most recent getter recorded.
            m_cModifierVoidFixDevice.Default();
        }

    }
}
