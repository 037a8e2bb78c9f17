namespace QUAMERA.HMES.Properties {
    internal partial class Resources {
        
        internal static string zDevices_Biome_BeachMountainDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Biome_BeachMountainDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Biome_BeachMountainDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Biome_BeachMountainDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Biome_BeachMountainDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Biome_BeachMountainDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Biome_MeadowMountainDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Biome_MeadowMountainDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Biome_MeadowMountainDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Biome_MeadowMountainDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Biome_MeadowMountainDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Biome_MeadowMountainDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Comment {
            get {
                return ResourceManager.GetString("zDevices_Comment", resourceCulture);
            }
        }
        
        internal static string zDevices_Control_CopyDatamapDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Control_CopyDatamapDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Control_CopyDatamapDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Control_CopyDatamapDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Control_CopyDatamapDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Control_CopyDatamapDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Control_NewDatamapDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Control_NewDatamapDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Control_NewDatamapDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Control_NewDatamapDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Control_NewDatamapDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Control_NewDatamapDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_DefaultDeviceTitle {
            get {
                return ResourceManager.GetString("zDevices_DefaultDeviceTitle", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_AltitudeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_AltitudeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_AltitudeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_AltitudeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_AltitudeDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_AltitudeDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_AltitudeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_AltitudeDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_ConcavityDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_ConcavityDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_ConcavityDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_ConcavityDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_ConcavityDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_ConcavityDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_ConcavityDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_ConcavityDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_ConvexityDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_ConvexityDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_ConvexityDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_ConvexityDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_ConvexityDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_ConvexityDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_ConvexityDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_ConvexityDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_CurveMaxDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_CurveMaxDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_CurveMaxDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_CurveMaxDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_CurveMaxDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_CurveMaxDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_CurveMaxDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_CurveMaxDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_CurveMinDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_CurveMinDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_CurveMinDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_CurveMinDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_CurveMinDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_CurveMinDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_CurveMinDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_CurveMinDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_DirectionDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_DirectionDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_DirectionDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_DirectionDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_DirectionDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_DirectionDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_DirectionDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_DirectionDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FlowlineDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FlowlineDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FlowlineDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FlowlineDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FlowlineDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FlowlineDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FlowlineDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FlowlineDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FlowmapDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FlowmapDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FlowmapDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FlowmapDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FlowmapDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FlowmapDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FlowmapDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FlowmapDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FrequencyHighDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FrequencyHighDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FrequencyHighDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FrequencyHighDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FrequencyHighDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FrequencyHighDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FrequencyHighDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FrequencyHighDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FrequencyLowDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FrequencyLowDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FrequencyLowDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FrequencyLowDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FrequencyLowDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FrequencyLowDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_FrequencyLowDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_FrequencyLowDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_SlopeDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_SlopeDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_SlopeDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_SlopeDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_SlopeDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_SlopeDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_SlopeDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_SlopeDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_SteepDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_SteepDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_SteepDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_SteepDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_SteepDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_SteepDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_SteepDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_SteepDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_UphillDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Extractors_UphillDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_UphillDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Extractors_UphillDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_UphillDevice_ShortName {
            get {
                return ResourceManager.GetString("zDevices_Extractors_UphillDevice_ShortName", resourceCulture);
            }
        }
        
        internal static string zDevices_Extractors_UphillDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Extractors_UphillDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Files_DatamapLoadDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Files_DatamapLoadDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Files_DatamapLoadDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Files_DatamapLoadDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Files_DatamapLoadDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Files_DatamapLoadDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Files_DatamapSaveDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Files_DatamapSaveDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Files_DatamapSaveDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Files_DatamapSaveDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Files_DatamapSaveDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Files_DatamapSaveDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_FromClipboard_Error {
            get {
                return ResourceManager.GetString("zDevices_FromClipboard_Error", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_CircleDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_CircleDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_CircleDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_CircleDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_CircleDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_CircleDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_DiamondDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_DiamondDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_DiamondDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_DiamondDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_DiamondDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_DiamondDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_QuadrilateralDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_QuadrilateralDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_QuadrilateralDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_QuadrilateralDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_QuadrilateralDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_QuadrilateralDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_RectangleDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_RectangleDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_RectangleDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_RectangleDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_RectangleDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_RectangleDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_SquareDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_SquareDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_SquareDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_SquareDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_SquareDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_SquareDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_TriangleDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_TriangleDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_TriangleDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_TriangleDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Filled_TriangleDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Filled_TriangleDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_General_ConstantDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_General_ConstantDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_General_ConstantDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_General_ConstantDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_General_ConstantDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_General_ConstantDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_BorderDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_BorderDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_BorderDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_BorderDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_BorderDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_BorderDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_DiagonalDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_DiagonalDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_DiagonalDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_DiagonalDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_DiagonalDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_DiagonalDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_GaussianDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_GaussianDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_GaussianDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_GaussianDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_GaussianDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_GaussianDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_HorizontalDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_HorizontalDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_HorizontalDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_HorizontalDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_HorizontalDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_HorizontalDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_LinearDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_LinearDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_LinearDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_LinearDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_LinearDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_LinearDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_PyramidDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_PyramidDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_PyramidDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_PyramidDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_PyramidDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_PyramidDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_RadialDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_RadialDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_RadialDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_RadialDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_RadialDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_RadialDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_VerticalDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_VerticalDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_VerticalDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_VerticalDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Gradient_VerticalDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Gradient_VerticalDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Billow_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Billow_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Billow_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Billow_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_BillowDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_BillowDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_BillowDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_BillowDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_BillowDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_BillowDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_BoxMuller_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_BoxMuller_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_BoxMuller_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_BoxMuller_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_BoxMullerDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_BoxMullerDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_BoxMullerDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_BoxMullerDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_BoxMullerDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_BoxMullerDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Gaussian_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Gaussian_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Gaussian_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Gaussian_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_GaussianDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_GaussianDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_GaussianDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_GaussianDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_GaussianDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_GaussianDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Gradient_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Gradient_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Gradient_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Gradient_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_GradientDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_GradientDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_GradientDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_GradientDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_GradientDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_GradientDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_LoadFileInvalid {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_LoadFileInvalid", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Perlin_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Perlin_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Perlin_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Perlin_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_PerlinDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_PerlinDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_PerlinDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_PerlinDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_PerlinDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_PerlinDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Random_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Random_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Random_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Random_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_RandomDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_RandomDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_RandomDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_RandomDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_RandomDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_RandomDevice_Title", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Ridged_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Ridged_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_Ridged_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_Ridged_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_RidgedDevice_Description {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_RidgedDevice_Description", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_RidgedDevice_Name {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_RidgedDevice_Name", resourceCulture);
            }
        }
        
        internal static string zDevices_Generators_Noisemap_RidgedDevice_Title {
            get {
                return ResourceManager.GetString("zDevices_Generators_Noisemap_RidgedDevice_Title", resourceCulture);
            }
        }
    }
}
