namespace QUAMERA.HMES.Properties
{
    internal partial class Resources
    {
        internal static System.Drawing.Bitmap imgViewLayout
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewLayout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewLeft
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewLighting
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewLighting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewObjectBounds
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewObjectBounds", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewPerformanceStatistics
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewPerformanceStatistics", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewPerspective
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewPerspective", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewPlanner
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewPlanner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewPlay
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewPlay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewRecord
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewRecord", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewRight
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewSceneStatistics
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewSceneStatistics", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewSelection
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewSelection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewSide
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewSide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewStop
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewStop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewTerrain
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewTerrain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewTerrainExtents
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewTerrainExtents", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewTexture1024
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewTexture1024", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewTexture16384
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewTexture16384", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewTexture2048
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewTexture2048", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewTexture4096
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewTexture4096", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewTexture512
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewTexture512", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewTexture8192
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewTexture8192", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewTextures
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewTextures", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewTop
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewVirtual
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewVirtual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewWater
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewWater", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewXSection
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewXSection", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewZoom
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewZoom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewZoom100
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewZoom100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewZoom200
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewZoom200", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewZoom50
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewZoom50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewZoomExtents
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewZoomExtents", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewZoomIn
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewZoomIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewZoomOut
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewZoomOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgViewZoomToFit
        {
            get
            {
                object obj = ResourceManager.GetObject("imgViewZoomToFit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgWeightmap
        {
            get
            {
                object obj = ResourceManager.GetObject("imgWeightmap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgWeightmapEditor
        {
            get
            {
                object obj = ResourceManager.GetObject("imgWeightmapEditor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgWorld
        {
            get
            {
                object obj = ResourceManager.GetObject("imgWorld", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap imgWorldExtents
        {
            get
            {
                object obj = ResourceManager.GetObject("imgWorldExtents", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string z_Aborted
        {
            get
            {
                return ResourceManager.GetString("z_Aborted", resourceCulture);
            }
        }

        internal static string z_AllocBitmapBufferError
        {
            get
            {
                return ResourceManager.GetString("z_AllocBitmapBufferError", resourceCulture);
            }
        }

        internal static string z_altituderange
        {
            get
            {
                return ResourceManager.GetString("z_altituderange", resourceCulture);
            }
        }

        internal static string z_ApplicationName
        {
            get
            {
                return ResourceManager.GetString("z_ApplicationName", resourceCulture);
            }
        }

        internal static string z_arcseconds
        {
            get
            {
                return ResourceManager.GetString("z_arcseconds", resourceCulture);
            }
        }

        internal static string z_Array_InvalidDimensions
        {
            get
            {
                return ResourceManager.GetString("z_Array_InvalidDimensions", resourceCulture);
            }
        }

        internal static string z_ASCII
        {
            get
            {
                return ResourceManager.GetString("z_ASCII", resourceCulture);
            }
        }

        internal static string z_assumed_meters
        {
            get
            {
                return ResourceManager.GetString("z_assumed_meters", resourceCulture);
            }
        }

        internal static string z_BaseHeightmap
        {
            get
            {
                return ResourceManager.GetString("z_BaseHeightmap", resourceCulture);
            }
        }

        internal static string z_Binary
        {
            get
            {
                return ResourceManager.GetString("z_Binary", resourceCulture);
            }
        }

        internal static string z_BitDash
        {
            get
            {
                return ResourceManager.GetString("z_BitDash", resourceCulture);
            }
        }

        internal static string z_Bitmap
        {
            get
            {
                return ResourceManager.GetString("z_Bitmap", resourceCulture);
            }
        }

        internal static string z_BitmapFileType_24bpp_RGB
        {
            get
            {
                return ResourceManager.GetString("z_BitmapFileType_24bpp_RGB", resourceCulture);
            }
        }

        internal static string z_BitmapFileType_32bpp_RGBA
        {
            get
            {
                return ResourceManager.GetString("z_BitmapFileType_32bpp_RGBA", resourceCulture);
            }
        }

        internal static string z_BitmapRenderWarning_EventLog
        {
            get
            {
                return ResourceManager.GetString("z_BitmapRenderWarning_EventLog", resourceCulture);
            }
        }

        internal static string z_BitmapSaveWarning_EventLog
        {
            get
            {
                return ResourceManager.GetString("z_BitmapSaveWarning_EventLog", resourceCulture);
            }
        }

        internal static string z_BlurStyle_Average
        {
            get
            {
                return ResourceManager.GetString("z_BlurStyle_Average", resourceCulture);
            }
        }

        internal static string z_BlurStyle_Gaussian
        {
            get
            {
                return ResourceManager.GetString("z_BlurStyle_Gaussian", resourceCulture);
            }
        }

        internal static string z_BlurStyle_Radial
        {
            get
            {
                return ResourceManager.GetString("z_BlurStyle_Radial", resourceCulture);
            }
        }

        internal static string z_BMP_RGB_RGBA
        {
            get
            {
                return ResourceManager.GetString("z_BMP_RGB_RGBA", resourceCulture);
            }
        }

        internal static string z_BMP_RGBA32
        {
            get
            {
                return ResourceManager.GetString("z_BMP_RGBA32", resourceCulture);
            }
        }

        internal static string z_bool_False
        {
            get
            {
                return ResourceManager.GetString("z_bool_False", resourceCulture);
            }
        }

        internal static string z_bool_No
        {
            get
            {
                return ResourceManager.GetString("z_bool_No", resourceCulture);
            }
        }

        internal static string z_bool_True
        {
            get
            {
                return ResourceManager.GetString("z_bool_True", resourceCulture);
            }
        }

        internal static string z_bool_Yes
        {
            get
            {
                return ResourceManager.GetString("z_bool_Yes", resourceCulture);
            }
        }

        internal static string z_Bottom
        {
            get
            {
                return ResourceManager.GetString("z_Bottom", resourceCulture);
            }
        }

        internal static string z_bpp
        {
            get
            {
                return ResourceManager.GetString("z_bpp", resourceCulture);
            }
        }

        internal static string z_BrowseFolder
        {
            get
            {
                return ResourceManager.GetString("z_BrowseFolder", resourceCulture);
            }
        }

        internal static string z_BrowseFolder_Mask
        {
            get
            {
                return ResourceManager.GetString("z_BrowseFolder_Mask", resourceCulture);
            }
        }

        internal static string z_building
        {
            get
            {
                return ResourceManager.GetString("z_building", resourceCulture);
            }
        }

        internal static string z_bytes
        {
            get
            {
                return ResourceManager.GetString("z_bytes", resourceCulture);
            }
        }

        internal static string z_Clipboard_Error_Copy
        {
            get
            {
                return ResourceManager.GetString("z_Clipboard_Error_Copy", resourceCulture);
            }
        }

        internal static string z_Clipboard_Error_DataInvalid
        {
            get
            {
                return ResourceManager.GetString("z_Clipboard_Error_DataInvalid", resourceCulture);
            }
        }

        internal static string z_Clipboard_Error_Paste
        {
            get
            {
                return ResourceManager.GetString("z_Clipboard_Error_Paste", resourceCulture);
            }
        }

        internal static string z_Color_Alpha
        {
            get
            {
                return ResourceManager.GetString("z_Color_Alpha", resourceCulture);
            }
        }

        internal static string z_Color_BlackWhite1bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_BlackWhite1bit", resourceCulture);
            }
        }

        internal static string z_Color_Blue
        {
            get
            {
                return ResourceManager.GetString("z_Color_Blue", resourceCulture);
            }
        }

        internal static string z_Color_ColorABGR128bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorABGR128bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorABGR32bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorABGR32bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorABGR64bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorABGR64bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorARGB128bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorARGB128bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorARGB32bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorARGB32bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorARGB64bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorARGB64bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorBGR24bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorBGR24bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorBGR32bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorBGR32bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorBGR48bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorBGR48bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorBGR96bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorBGR96bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorBGRA128bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorBGRA128bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorBGRA32bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorBGRA32bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorBGRA64bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorBGRA64bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorRGB128bitFloat
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorRGB128bitFloat", resourceCulture);
            }
        }

        internal static string z_Color_ColorRGB15bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorRGB15bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorRGB16bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorRGB16bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorRGB24bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorRGB24bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorRGB48bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorRGB48bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorRGB96bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorRGB96bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorRGBA128bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorRGBA128bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorRGBA128bitFloat
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorRGBA128bitFloat", resourceCulture);
            }
        }

        internal static string z_Color_ColorRGBA32bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorRGBA32bit", resourceCulture);
            }
        }

        internal static string z_Color_ColorRGBA64bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_ColorRGBA64bit", resourceCulture);
            }
        }

        internal static string z_Color_Float32bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Float32bit", resourceCulture);
            }
        }

        internal static string z_Color_Float64bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Float64bit", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale16bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale16bit", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale16bitAlpha
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale16bitAlpha", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale16bitSigned
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale16bitSigned", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale16bitUnsigned
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale16bitUnsigned", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale1bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale1bit", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale2bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale2bit", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale32bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale32bit", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale32bitFloat
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale32bitFloat", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale32bitSigned
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale32bitSigned", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale32bitUnsigned
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale32bitUnsigned", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale4bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale4bit", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale64bitSigned
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale64bitSigned", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale64bitUnsigned
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale64bitUnsigned", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale8bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale8bit", resourceCulture);
            }
        }

        internal static string z_Color_Grayscale8bitAlpha
        {
            get
            {
                return ResourceManager.GetString("z_Color_Grayscale8bitAlpha", resourceCulture);
            }
        }

        internal static string z_Color_Green
        {
            get
            {
                return ResourceManager.GetString("z_Color_Green", resourceCulture);
            }
        }

        internal static string z_Color_Indexed1bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Indexed1bit", resourceCulture);
            }
        }

        internal static string z_Color_Indexed2bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Indexed2bit", resourceCulture);
            }
        }

        internal static string z_Color_Indexed4bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Indexed4bit", resourceCulture);
            }
        }

        internal static string z_Color_Indexed8bit
        {
            get
            {
                return ResourceManager.GetString("z_Color_Indexed8bit", resourceCulture);
            }
        }

        internal static string z_Color_Red
        {
            get
            {
                return ResourceManager.GetString("z_Color_Red", resourceCulture);
            }
        }

        internal static string z_Color_RGB24bitGrayscale
        {
            get
            {
                return ResourceManager.GetString("z_Color_RGB24bitGrayscale", resourceCulture);
            }
        }

        internal static string z_Color_RGBA32bitGrayscale
        {
            get
            {
                return ResourceManager.GetString("z_Color_RGBA32bitGrayscale", resourceCulture);
            }
        }

        internal static string z_CompanyName
        {
            get
            {
                return ResourceManager.GetString("z_CompanyName", resourceCulture);
            }
        }

        internal static string z_Components
        {
            get
            {
                return ResourceManager.GetString("z_Components", resourceCulture);
            }
        }

        internal static string z_Datamap
        {
            get
            {
                return ResourceManager.GetString("z_Datamap", resourceCulture);
            }
        }

        internal static string z_Default
        {
            get
            {
                return ResourceManager.GetString("z_Default", resourceCulture);
            }
        }

        internal static string z_degrees
        {
            get
            {
                return ResourceManager.GetString("z_degrees", resourceCulture);
            }
        }

        internal static string z_DEMResolution005
        {
            get
            {
                return ResourceManager.GetString("z_DEMResolution005", resourceCulture);
            }
        }

        internal static string z_DEMResolution010
        {
            get
            {
                return ResourceManager.GetString("z_DEMResolution010", resourceCulture);
            }
        }

        internal static string z_DEMResolution030
        {
            get
            {
                return ResourceManager.GetString("z_DEMResolution030", resourceCulture);
            }
        }

        internal static string z_DEMResolution060
        {
            get
            {
                return ResourceManager.GetString("z_DEMResolution060", resourceCulture);
            }
        }

        internal static string z_DEMResolution090
        {
            get
            {
                return ResourceManager.GetString("z_DEMResolution090", resourceCulture);
            }
        }

        internal static string z_DEMResolution300
        {
            get
            {
                return ResourceManager.GetString("z_DEMResolution300", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Biome_BeachIsland
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Biome_BeachIsland", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Biome_BeachMountain
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Biome_BeachMountain", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Biome_MeadowMountain
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Biome_MeadowMountain", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Control_CopyDatamap
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Control_CopyDatamap", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Control_NewDatamap
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Control_NewDatamap", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_Altitude
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_Altitude", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_Composite
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_Composite", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_Concavity
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_Concavity", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_Convexity
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_Convexity", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_CurveMax
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_CurveMax", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_CurveMin
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_CurveMin", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_Direction
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_Direction", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_Flowline
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_Flowline", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_Flowmap
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_Flowmap", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_HighFrequency
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_HighFrequency", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_LowFrequency
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_LowFrequency", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_River
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_River", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_Slope
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_Slope", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_Steep
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_Steep", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Extractor_Uphill
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Extractor_Uphill", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_File_LoadDatamap
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_File_LoadDatamap", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_File_SaveDatamap
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_File_SaveDatamap", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_FilledCircle
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_FilledCircle", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_FilledDiamond
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_FilledDiamond", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_FilledQuadrilateral
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_FilledQuadrilateral", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_FilledRectangle
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_FilledRectangle", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_FilledSquare
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_FilledSquare", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_FilledTriangle
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_FilledTriangle", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_GeneralConstant
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_GeneralConstant", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_GradientBorder
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_GradientBorder", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_GradientDiagonal
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_GradientDiagonal", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_GradientGaussian
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_GradientGaussian", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_GradientHorizontal
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_GradientHorizontal", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_GradientLinear
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_GradientLinear", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_GradientPyramid
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_GradientPyramid", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_GradientRadial
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_GradientRadial", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_GradientVertical
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_GradientVertical", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_NoisemapBillow
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_NoisemapBillow", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_NoisemapBoxMuller
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_NoisemapBoxMuller", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_NoisemapGaussian
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_NoisemapGaussian", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_NoisemapGradient
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_NoisemapGradient", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_NoisemapMulti
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_NoisemapMulti", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_NoisemapPerlin
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_NoisemapPerlin", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_NoisemapRandom
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_NoisemapRandom", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_NoisemapRidged
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_NoisemapRidged", resourceCulture);
            }
        }

        internal static string z_DeviceManager_Status_Generator_NoisemapSimplex
        {
            get
            {
                return ResourceManager.GetString("z_DeviceManager_Status_Generator_NoisemapSimplex", resourceCulture);
            }
        }
    }
}
