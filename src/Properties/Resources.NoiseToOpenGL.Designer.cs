namespace QUAMERA.HMES.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources
    {
        internal static string zNoise_Generator_Voronoi_Distance3
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_Distance3", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_Distance4
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_Distance4", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_Distance5
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_Distance5", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_Distance6
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_Distance6", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeF1
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeF1", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeF2
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeF2", resourceCulture);
        }
        internal static string zNoise_Generator_Voronoi_TypeF3
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeF3", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeF4
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeF4", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeF5
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeF5", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeF6
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeF6", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeFH1
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeFH1", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeFH2
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeFH2", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeFH3
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeFH3", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeFH4
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeFH4", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeFI1
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeFI1", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeFI2
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeFI2", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeFI3
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeFI3", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeFI4
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeFI4", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeH1
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeH1", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeH2
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeH2", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeH3
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeH3", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeH4
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeH4", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeH5
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeH5", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeH6
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeH6", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeI1
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeI1", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeI2
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeI2", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeI3
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeI3", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeI4
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeI4", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeI5
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeI5", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeI6
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeI6", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeT1
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeT1", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeT2
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeT2", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeT3
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeT3", resourceCulture);
        }

        internal static string zNoise_Generator_Voronoi_TypeT4
        {
            get => ResourceManager.GetString("zNoise_Generator_Voronoi_TypeT4", resourceCulture);
        }

        internal static string zNoisemap_Preset_AlienCraters
        {
            get => ResourceManager.GetString("zNoisemap_Preset_AlienCraters", resourceCulture);
        }

        internal static string zNoisemap_Preset_Basic
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Basic", resourceCulture);
        }

        internal static string zNoisemap_Preset_BigDunes
        {
            get => ResourceManager.GetString("zNoisemap_Preset_BigDunes", resourceCulture);
        }

        internal static string zNoisemap_Preset_BigLake
        {
            get => ResourceManager.GetString("zNoisemap_Preset_BigLake", resourceCulture);
        }

        internal static string zNoisemap_Preset_BigMountain
        {
            get => ResourceManager.GetString("zNoisemap_Preset_BigMountain", resourceCulture);
        }

        internal static string zNoisemap_Preset_Bumpy
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Bumpy", resourceCulture);
        }

        internal static string zNoisemap_Preset_Canopy
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Canopy", resourceCulture);
        }

        internal static string zNoisemap_Preset_CartoonCanyons
        {
            get => ResourceManager.GetString("zNoisemap_Preset_CartoonCanyons", resourceCulture);
        }

        internal static string zNoisemap_Preset_CentralDesert
        {
            get => ResourceManager.GetString("zNoisemap_Preset_CentralDesert", resourceCulture);
        }

        internal static string zNoisemap_Preset_Circles
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Circles", resourceCulture);
        }

        internal static string zNoisemap_Preset_Circuit
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Circuit", resourceCulture);
        }

        internal static string zNoisemap_Preset_Coastal
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Coastal", resourceCulture);
        }

        internal static string zNoisemap_Preset_Cubic
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Cubic", resourceCulture);
        }

        internal static string zNoisemap_Preset_Default
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Default", resourceCulture);
        }

        internal static string zNoisemap_Preset_DetailNoise
        {
            get => ResourceManager.GetString("zNoisemap_Preset_DetailNoise", resourceCulture);
        }

        internal static string zNoisemap_Preset_DistortionDunes
        {
            get => ResourceManager.GetString("zNoisemap_Preset_DistortionDunes", resourceCulture);
        }

        internal static string zNoisemap_Preset_Dunes
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Dunes", resourceCulture);
        }

        internal static string zNoisemap_Preset_ErodedRivers
        {
            get => ResourceManager.GetString("zNoisemap_Preset_ErodedRivers", resourceCulture);
        }

        internal static string zNoisemap_Preset_Fluid
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Fluid", resourceCulture);
        }

        internal static string zNoisemap_Preset_Folding
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Folding", resourceCulture);
        }

        internal static string zNoisemap_Preset_Fuzzy
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Fuzzy", resourceCulture);
        }

        internal static string zNoisemap_Preset_Glacial
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Glacial", resourceCulture);
        }

        internal static string zNoisemap_Preset_GoWithTheFlow
        {
            get => ResourceManager.GetString("zNoisemap_Preset_GoWithTheFlow", resourceCulture);
        }

        internal static string zNoisemap_Preset_Hell
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Hell", resourceCulture);
        }

        internal static string zNoisemap_Preset_Hive
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Hive", resourceCulture);
        }

        internal static string zNoisemap_Preset_Ice
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Ice", resourceCulture);
        }

        internal static string zNoisemap_Preset_IslandChain
        {
            get => ResourceManager.GetString("zNoisemap_Preset_IslandChain", resourceCulture);
        }

        internal static string zNoisemap_Preset_Islands
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Islands", resourceCulture);
        }

        internal static string zNoisemap_Preset_Knots
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Knots", resourceCulture);
        }

        internal static string zNoisemap_Preset_Lakes
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Lakes", resourceCulture);
        }

        internal static string zNoisemap_Preset_Lava
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Lava", resourceCulture);
        }

        internal static string zNoisemap_Preset_LumpLand
        {
            get => ResourceManager.GetString("zNoisemap_Preset_LumpLand", resourceCulture);
        }

        internal static string zNoisemap_Preset_Lumpy
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Lumpy", resourceCulture);
        }

        internal static string zNoisemap_Preset_MixedGeology
        {
            get => ResourceManager.GetString("zNoisemap_Preset_MixedGeology", resourceCulture);
        }

        internal static string zNoisemap_Preset_MoleHills
        {
            get => ResourceManager.GetString("zNoisemap_Preset_MoleHills", resourceCulture);
        }

        internal static string zNoisemap_Preset_Mounds
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Mounds", resourceCulture);
        }

        internal static string zNoisemap_Preset_MountainRange
        {
            get => ResourceManager.GetString("zNoisemap_Preset_MountainRange", resourceCulture);
        }

        internal static string zNoisemap_Preset_Peak
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Peak", resourceCulture);
        }

        internal static string zNoisemap_Preset_PlainsPeaks
        {
            get => ResourceManager.GetString("zNoisemap_Preset_PlainsPeaks", resourceCulture);
        }

        internal static string zNoisemap_Preset_Plaster
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Plaster", resourceCulture);
        }

        internal static string zNoisemap_Preset_PuffMountains
        {
            get => ResourceManager.GetString("zNoisemap_Preset_PuffMountains", resourceCulture);
        }

        internal static string zNoisemap_Preset_RangeRing
        {
            get => ResourceManager.GetString("zNoisemap_Preset_RangeRing", resourceCulture);
        }

        internal static string zNoisemap_Preset_RealDunes
        {
            get => ResourceManager.GetString("zNoisemap_Preset_RealDunes", resourceCulture);
        }

        internal static string zNoisemap_Preset_RidgedVolcanos
        {
            get => ResourceManager.GetString("zNoisemap_Preset_RidgedVolcanos", resourceCulture);
        }

        internal static string zNoisemap_Preset_Rivers
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Rivers", resourceCulture);
        }

        internal static string zNoisemap_Preset_RoughMountains
        {
            get => ResourceManager.GetString("zNoisemap_Preset_RoughMountains", resourceCulture);
        }

        internal static string zNoisemap_Preset_Shoreline
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Shoreline", resourceCulture);
        }

        internal static string zNoisemap_Preset_SmallDunes
        {
            get => ResourceManager.GetString("zNoisemap_Preset_SmallDunes", resourceCulture);
        }

        internal static string zNoisemap_Preset_Splatter
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Splatter", resourceCulture);
        }

        internal static string zNoisemap_Preset_TronCircuit
        {
            get => ResourceManager.GetString("zNoisemap_Preset_TronCircuit", resourceCulture);
        }

        internal static string zNoisemap_Preset_Tutankhamun
        {
            get => ResourceManager.GetString("zNoisemap_Preset_Tutankhamun", resourceCulture);
        }

        internal static string zNoisemap_Preset_TwistedHills
        {
            get => ResourceManager.GetString("zNoisemap_Preset_TwistedHills", resourceCulture);
        }

        internal static string zNoisemap_Preset_WeirdWorld
        {
            get => ResourceManager.GetString("zNoisemap_Preset_WeirdWorld", resourceCulture);
        }

        internal static string zNoisemap_Preset_WhiteWebbing
        {
            get => ResourceManager.GetString("zNoisemap_Preset_WhiteWebbing", resourceCulture);
        }

        internal static string zOpenFileDialog_Title_Image
        {
            get => ResourceManager.GetString("zOpenFileDialog_Title_Image", resourceCulture);
        }

        internal static string zOpenFileDialog_Title_ImageMask
        {
            get => ResourceManager.GetString("zOpenFileDialog_Title_ImageMask", resourceCulture);
        }

        internal static string zOpenGL_Core_CheckError_EventLog_OpenGLErrorCode
        {
            get => ResourceManager.GetString("zOpenGL_Core_CheckError_EventLog_OpenGLErrorCode", resourceCulture);
        }

        internal static string zOpenGL_Core_CreateRenderContext_SetFormatError
        {
            get => ResourceManager.GetString("zOpenGL_Core_CreateRenderContext_SetFormatError", resourceCulture);
        }

        internal static string zOpenGL_Core_CreateRenderContextError
        {
            get => ResourceManager.GetString("zOpenGL_Core_CreateRenderContextError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initalize_MsgBox_CurrentSettingIs
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initalize_MsgBox_CurrentSettingIs", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_AvailableFormat
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_AvailableFormat", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_CreateRenderContext
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_CreateRenderContext", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_CreateRenderContextError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_CreateRenderContextError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_DescribePixelFormatError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_DescribePixelFormatError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_FoundBestMatchFormat
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_FoundBestMatchFormat", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_GetDeviceContextError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_GetDeviceContextError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_GetPixelFormatError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_GetPixelFormatError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_GotDesiredPixelFormat
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_GotDesiredPixelFormat", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_GotDeviceContext
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_GotDeviceContext", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_GotEnvironmentProperties
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_GotEnvironmentProperties", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_GotForcedPixelFormat
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_GotForcedPixelFormat", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_GotOpenGLExtensionStrings
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_GotOpenGLExtensionStrings", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_GotOpenGLStrings
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_GotOpenGLStrings", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_GotPixelFormatCount
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_GotPixelFormatCount", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_GotPixelFormatDescriptor
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_GotPixelFormatDescriptor", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_LoadLibrary
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_LoadLibrary", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_LoadLibraryError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_LoadLibraryError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_NoPixelFormatError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_NoPixelFormatError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_OpenGLDuplicateExtensionString
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_OpenGLDuplicateExtensionString", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_OpenGLTextureSizeMaximumValid
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_OpenGLTextureSizeMaximumValid", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_OpenGLVersionError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_OpenGLVersionError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_OpenGLVersionValid
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_OpenGLVersionValid", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_ParseOpenGLVersion
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_ParseOpenGLVersion", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_PixelFormatCountError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_PixelFormatCountError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_ReleaseDeviceContext
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_ReleaseDeviceContext", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_ReleaseRenderContext
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_ReleaseRenderContext", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_ScreenColorDepth
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_ScreenColorDepth", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_ScreenColorDepthError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_ScreenColorDepthError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_EventLog_TextureSizeError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_EventLog_TextureSizeError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_MsgBox_DesktopColorbits
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_MsgBox_DesktopColorbits", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_MsgBox_GetDeviceContextError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_MsgBox_GetDeviceContextError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_MsgBox_LoadDLLError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_MsgBox_LoadDLLError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_MsgBox_NoPixelFormat
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_MsgBox_NoPixelFormat", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_MsgBox_NoPixelFormatsList
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_MsgBox_NoPixelFormatsList", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_MsgBox_OpenGLVersionError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_MsgBox_OpenGLVersionError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_MsgBox_OpenGLVersionReturned
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_MsgBox_OpenGLVersionReturned", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_MsgBox_PixelFormatError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_MsgBox_PixelFormatError", resourceCulture);
        }

        internal static string zOpenGL_Core_Initialize_MsgBox_TextureSizeError
        {
            get => ResourceManager.GetString("zOpenGL_Core_Initialize_MsgBox_TextureSizeError", resourceCulture);
        }

        internal static string zOpenGL_Core_MakeRenderContextCurrentError
        {
            get => ResourceManager.GetString("zOpenGL_Core_MakeRenderContextCurrentError", resourceCulture);
        }

        internal static string zOpenGL_Extension_EventLog_PointParameter_Enabled
        {
            get => ResourceManager.GetString("zOpenGL_Extension_EventLog_PointParameter_Enabled", resourceCulture);
        }

        internal static string zOpenGL_Extension_EventLog_PointParameter_FunctionError
        {
            get => ResourceManager.GetString("zOpenGL_Extension_EventLog_PointParameter_FunctionError", resourceCulture);
        }

        internal static string zOpenGL_Extension_EventLog_PointParameter_Unsupported
        {
            get => ResourceManager.GetString("zOpenGL_Extension_EventLog_PointParameter_Unsupported", resourceCulture);
        }

        internal static string zOpenGL_Extension_EventLog_SwapInterval_Enabled
        {
            get => ResourceManager.GetString("zOpenGL_Extension_EventLog_SwapInterval_Enabled", resourceCulture);
        }

        internal static string zOpenGL_Extension_EventLog_SwapInterval_FunctionError
        {
            get => ResourceManager.GetString("zOpenGL_Extension_EventLog_SwapInterval_FunctionError", resourceCulture);
        }

        internal static string zOpenGL_Extension_EventLog_SwapInterval_Unsupported
        {
            get => ResourceManager.GetString("zOpenGL_Extension_EventLog_SwapInterval_Unsupported", resourceCulture);
        }

        internal static string zOpenGL_Extension_EventLog_VBO_Enabled
        {
            get => ResourceManager.GetString("zOpenGL_Extension_EventLog_VBO_Enabled", resourceCulture);
        }

        internal static string zOpenGL_Extension_EventLog_VBO_FunctionError
        {
            get => ResourceManager.GetString("zOpenGL_Extension_EventLog_VBO_FunctionError", resourceCulture);
        }

        internal static string zOpenGL_Extension_EventLog_VBO_Unsupported
        {
            get => ResourceManager.GetString("zOpenGL_Extension_EventLog_VBO_Unsupported", resourceCulture);
        }

        internal static string zOpenGL_Objects_HUD_Compass_North000
        {
            get => ResourceManager.GetString("zOpenGL_Objects_HUD_Compass_North000", resourceCulture);
        }

        internal static string zOpenGL_Objects_HUD_Compass_North090
        {
            get => ResourceManager.GetString("zOpenGL_Objects_HUD_Compass_North090", resourceCulture);
        }

        internal static string zOpenGL_Objects_HUD_Compass_North180
        {
            get => ResourceManager.GetString("zOpenGL_Objects_HUD_Compass_North180", resourceCulture);
        }

        internal static string zOpenGL_Objects_HUD_Compass_North270
        {
            get => ResourceManager.GetString("zOpenGL_Objects_HUD_Compass_North270", resourceCulture);
        }

        internal static string zOpenGL_Scene_Backdrop_Type_Cube
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Backdrop_Type_Cube", resourceCulture);
        }

        internal static string zOpenGL_Scene_Backdrop_Type_CubeGradient
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Backdrop_Type_CubeGradient", resourceCulture);
        }

        internal static string zOpenGL_Scene_Backdrop_Type_CubeTextured
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Backdrop_Type_CubeTextured", resourceCulture);
        }

        internal static string zOpenGL_Scene_Backdrop_Type_Skydome
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Backdrop_Type_Skydome", resourceCulture);
        }

        internal static string zOpenGL_Scene_Backdrop_Type_Skyplane
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Backdrop_Type_Skyplane", resourceCulture);
        }

        internal static string zOpenGL_Scene_Camera_CameraMode_Free
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Camera_CameraMode_Free", resourceCulture);
        }

        internal static string zOpenGL_Scene_Camera_CameraMode_Orbit
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Camera_CameraMode_Orbit", resourceCulture);
        }

        internal static string zOpenGL_Scene_Camera_CameraMode_OrthoBack
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Camera_CameraMode_OrthoBack", resourceCulture);
        }

        internal static string zOpenGL_Scene_Camera_CameraMode_OrthoFront
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Camera_CameraMode_OrthoFront", resourceCulture);
        }

        internal static string zOpenGL_Scene_Camera_CameraMode_OrthoLeft
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Camera_CameraMode_OrthoLeft", resourceCulture);
        }

        internal static string zOpenGL_Scene_Camera_CameraMode_OrthoRight
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Camera_CameraMode_OrthoRight", resourceCulture);
        }

        internal static string zOpenGL_Scene_Camera_CameraMode_OrthoTop
        {
            get => ResourceManager.GetString("zOpenGL_Scene_Camera_CameraMode_OrthoTop", resourceCulture);
        }
    }
}
