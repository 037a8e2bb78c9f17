namespace QUAMERA.HMES.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string zDevices_Generators_Noisemap_Simplex_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Simplex_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Simplex_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Simplex_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_SimplexDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_SimplexDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_SimplexDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_SimplexDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_SimplexDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_SimplexDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Value_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Value_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Value_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Value_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_ValueDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_ValueDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_ValueDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_ValueDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_ValueDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_ValueDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Voronoi_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Voronoi_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Voronoi_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Voronoi_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_VoronoiDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_VoronoiDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_VoronoiDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_VoronoiDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_VoronoiDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_VoronoiDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Pattern_BrickDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Pattern_BrickDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Pattern_BrickDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Pattern_BrickDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Pattern_BrickDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Pattern_BrickDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Pattern_CheckerDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Pattern_CheckerDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Pattern_CheckerDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Pattern_CheckerDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Pattern_CheckerDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Pattern_CheckerDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Pattern_StripesDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Pattern_StripesDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Pattern_StripesDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Pattern_StripesDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Pattern_StripesDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Pattern_StripesDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Shape_PulseDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Shape_PulseDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Shape_PulseDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Shape_PulseDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Shape_PulseDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Shape_PulseDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Shape_SinewaveDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Shape_SinewaveDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Shape_SinewaveDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Shape_SinewaveDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Shape_SinewaveDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Shape_SinewaveDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_IsOnTerrainStack_NoEdit {
            get {
                return ResourceManager.GetString("zDevices_IsOnTerrainStack_NoEdit", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AddNoiseDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AddNoiseDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AddNoiseDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AddNoiseDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AddNoiseDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AddNoiseDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeBottomDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeBottomDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeBottomDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeBottomDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeBottomDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeBottomDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeCenterBottomDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeCenterBottomDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeCenterBottomDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeCenterBottomDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeCenterBottomDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeCenterBottomDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeCenterDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeCenterDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeCenterDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeCenterDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeCenterDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeCenterDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeCenterTopDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeCenterTopDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeCenterTopDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeCenterTopDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeCenterTopDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeCenterTopDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeDevice_NoDatamapRange {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeDevice_NoDatamapRange", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeTopDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeTopDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeTopDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeTopDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AltitudeTopDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AltitudeTopDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AutoExposureDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AutoExposureDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AutoExposureDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AutoExposureDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_AutoExposureDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_AutoExposureDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BeachDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BeachDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BeachDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BeachDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BeachDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BeachDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BiasGainLevelDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BiasGainLevelDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BiasGainLevelDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BiasGainLevelDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BiasGainLevelDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BiasGainLevelDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BitLevelDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BitLevelDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BitLevelDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BitLevelDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BitLevelDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BitLevelDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BlendDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BlendDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BlendDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BlendDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BlendDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BlendDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BlurDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BlurDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BlurDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BlurDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BlurDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BlurDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BorderDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BorderDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BorderDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BorderDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BorderDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BorderDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BrightnessDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BrightnessDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BrightnessDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BrightnessDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BrightnessDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BrightnessDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BrushDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BrushDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BrushDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BrushDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_BrushDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_BrushDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_CenterDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_CenterDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_CenterDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_CenterDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_CenterDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_CenterDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ClampDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ClampDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ClampDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ClampDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ClampDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ClampDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_CombineDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_CombineDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_CombineDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_CombineDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_CombineDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_CombineDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ContrastDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ContrastDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ContrastDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ContrastDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ContrastDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ContrastDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Convolution_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Convolution_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Convolution_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Convolution_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ConvolutionDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ConvolutionDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ConvolutionDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ConvolutionDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ConvolutionDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ConvolutionDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ConvolutionMatrix_Filespec {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ConvolutionMatrix_Filespec", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ConvolutionMatrix_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ConvolutionMatrix_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ConvolutionMatrix_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ConvolutionMatrix_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_CraterDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_CraterDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_CraterDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_CraterDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_CropDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_CropDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_CropDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_CropDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_CropDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_CropDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DeNoisePixelRangeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DeNoisePixelRangeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DeNoisePixelRangeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DeNoisePixelRangeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DeNoisePixelRangeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DeNoisePixelRangeDevice_Title", resourceCulture);
            }
        }

        internal static string zDevices_Modifiers_DeNoisePixelRemoverDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DeNoisePixelRemoverDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DeNoisePixelRemoverDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DeNoisePixelRemoverDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DeNoisePixelRemoverDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DeNoisePixelRemoverDevice_Title", resourceCulture);
            }
        }

        internal static string zDevices_Modifiers_DespikeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DespikeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DespikeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DespikeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DespikeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DespikeDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DilateDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DilateDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DilateDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DilateDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DilateDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DilateDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DisplaceDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DisplaceDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DisplaceDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DisplaceDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DisplaceDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DisplaceDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DownsampleDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DownsampleDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DownsampleDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DownsampleDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DownsampleDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DownsampleDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DozerDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DozerDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DozerDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DozerDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_DozerDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_DozerDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Equalize_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Equalize_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Equalize_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Equalize_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_EqualizeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_EqualizeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_EqualizeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_EqualizeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_EqualizeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_EqualizeDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErodeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErodeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErodeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErodeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErodeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErodeDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Erosion_RainType_Adiabatic {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Erosion_RainType_Adiabatic", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Erosion_RainType_Constant {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Erosion_RainType_Constant", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_Erosion_RainType_Inverse {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_Erosion_RainType_Inverse", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionDuneDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionDuneDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionDuneDevice_MaskFileNameSediment {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionDuneDevice_MaskFileNameSediment", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionDuneDevice_MaskFileNameVelocity {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionDuneDevice_MaskFileNameVelocity", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionDuneDevice_MaskFileNameWater {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionDuneDevice_MaskFileNameWater", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionDuneDevice_MaskSediment {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionDuneDevice_MaskSediment", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionDuneDevice_MaskWater {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionDuneDevice_MaskWater", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionDuneDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionDuneDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionDuneDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionDuneDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionHydraulic_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionHydraulic_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionHydraulic_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionHydraulic_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionHydraulicDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionHydraulicDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionHydraulicDevice_MaskDeposit {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionHydraulicDevice_MaskDeposit", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionHydraulicDevice_MaskFileNameDeposit {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionHydraulicDevice_MaskFileNameDeposit", resourceCulture);
            }
        }
        
        internal static string zDevices_Modifiers_ErosionHydraulicDevice_MaskFileNameWater {
            get {
                return ResourceManager.GetString("zDevices_Modifiers_ErosionHydraulicDevice_MaskFileNameWater", resourceCulture);
            }
        }
    }
}
