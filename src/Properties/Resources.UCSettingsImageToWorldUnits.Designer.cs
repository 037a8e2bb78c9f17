namespace QUAMERA.HMES.Properties
{
    internal partial class Resources
    {
        internal static string zUCSettingsImage_ContextHelp_ExportGrayscaleMethod
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsImage_ContextHelp_ExportGrayscaleMethod", resourceCulture);
            }
        }

        internal static string zUCSettingsImage_ContextHelp_ImportColorSourceRGBA
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsImage_ContextHelp_ImportColorSourceRGBA", resourceCulture);
            }
        }

        internal static string zUCSettingsImage_ContextHelp_ImportGrayscaleMethod
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsImage_ContextHelp_ImportGrayscaleMethod", resourceCulture);
            }
        }

        internal static string zUCSettingsImage_ContextHelp_JPGQuality
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsImage_ContextHelp_JPGQuality", resourceCulture);
            }
        }

        internal static string zUCSettingsImage_ContextHelp_JXRQuality
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsImage_ContextHelp_JXRQuality", resourceCulture);
            }
        }

        internal static string zUCSettingsImage_ContextHelp_TIFCompression
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsImage_ContextHelp_TIFCompression", resourceCulture);
            }
        }

        internal static string zUCSettingsInterface_ContextHelp_AllowDpiScale
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsInterface_ContextHelp_AllowDpiScale", resourceCulture);
            }
        }

        internal static string zUCSettingsInterface_ContextHelp_FileDialogsReset
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsInterface_ContextHelp_FileDialogsReset", resourceCulture);
            }
        }

        internal static string zUCSettingsInterface_ContextHelp_ProgressInTaskbar
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsInterface_ContextHelp_ProgressInTaskbar", resourceCulture);
            }
        }

        internal static string zUCSettingsInterface_ContextHelp_Theme
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsInterface_ContextHelp_Theme", resourceCulture);
            }
        }

        internal static string zUCSettingsInterface_ContextHelp_ThemeHoliday
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsInterface_ContextHelp_ThemeHoliday", resourceCulture);
            }
        }

        internal static string zUCSettingsInterface_ContextHelp_ThemeRandom
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsInterface_ContextHelp_ThemeRandom", resourceCulture);
            }
        }

        internal static string zUCSettingsInterface_ContextHelp_ThemeSeason
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsInterface_ContextHelp_ThemeSeason", resourceCulture);
            }
        }

        internal static string zUCSettingsPreferences_ContextHelp_AccuracyPlaces
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsPreferences_ContextHelp_AccuracyPlaces", resourceCulture);
            }
        }

        internal static string zUCSettingsPreferences_ContextHelp_AutoNameWeightmaps
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsPreferences_ContextHelp_AutoNameWeightmaps", resourceCulture);
            }
        }

        internal static string zUCSettingsPreferences_ContextHelp_CameraRepeatSpeed
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsPreferences_ContextHelp_CameraRepeatSpeed", resourceCulture);
            }
        }

        internal static string zUCSettingsPreferences_ContextHelp_NoisemapOffsetXYx10
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsPreferences_ContextHelp_NoisemapOffsetXYx10", resourceCulture);
            }
        }

        internal static string zUCSettingsPreferences_ContextHelp_OnImportCenterAltitude
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsPreferences_ContextHelp_OnImportCenterAltitude", resourceCulture);
            }
        }

        internal static string zUCSettingsPreferences_ContextHelp_OnImportDesignerAutosize
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsPreferences_ContextHelp_OnImportDesignerAutosize", resourceCulture);
            }
        }

        internal static string zUCSettingsPreferences_ContextHelp_OnImportWaterAutosize
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsPreferences_ContextHelp_OnImportWaterAutosize", resourceCulture);
            }
        }

        internal static string zUCSettingsPreferences_ContextHelp_OnImportZoomExtents
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsPreferences_ContextHelp_OnImportZoomExtents", resourceCulture);
            }
        }

        internal static string zUCSettingsPreferences_ContextHelp_OrbitCameraAngle
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsPreferences_ContextHelp_OrbitCameraAngle", resourceCulture);
            }
        }

        internal static string zUCSettingsPreferences_ContextHelp_PreviewRealTime
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsPreferences_ContextHelp_PreviewRealTime", resourceCulture);
            }
        }

        internal static string zUCSettingsRulerScaleUnits_ContextHelp_RulerDivisions
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsRulerScaleUnits_ContextHelp_RulerDivisions", resourceCulture);
            }
        }

        internal static string zUCSettingsRulerScaleUnits_ContextHelp_RulerUnits
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsRulerScaleUnits_ContextHelp_RulerUnits", resourceCulture);
            }
        }

        internal static string zUCSettingsRulerScaleUnits_ContextHelp_ScaleMaximum
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsRulerScaleUnits_ContextHelp_ScaleMaximum", resourceCulture);
            }
        }

        internal static string zUCSettingsRulerScaleUnits_ContextHelp_ScaleMinimum
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsRulerScaleUnits_ContextHelp_ScaleMinimum", resourceCulture);
            }
        }

        internal static string zUCSettingsRulerScaleUnits_ContextHelp_UnitsPresets
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsRulerScaleUnits_ContextHelp_UnitsPresets", resourceCulture);
            }
        }

        internal static string zUCSettingsRulerScaleUnits_ContextHelp_UnitsRatio
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsRulerScaleUnits_ContextHelp_UnitsRatio", resourceCulture);
            }
        }

        internal static string zUCSettingsRulerScaleUnits_ContextHelp_UnitsScaleZ
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsRulerScaleUnits_ContextHelp_UnitsScaleZ", resourceCulture);
            }
        }

        internal static string zUCSettingsRulerScaleUnits_ContextHelp_UnitsSpacingXY
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsRulerScaleUnits_ContextHelp_UnitsSpacingXY", resourceCulture);
            }
        }

        internal static string zUCSettingsRulerScaleUnits_ContextHelp_UnitsSpacingZ
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsRulerScaleUnits_ContextHelp_UnitsSpacingZ", resourceCulture);
            }
        }

        internal static string zUCSettingsRulerScaleUnits_ContextHelp_UnitsType
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsRulerScaleUnits_ContextHelp_UnitsType", resourceCulture);
            }
        }

        internal static string zUCSettingsScene_ContextHelp_CameraFOV
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsScene_ContextHelp_CameraFOV", resourceCulture);
            }
        }

        internal static string zUCSettingsScene_ContextHelp_PerformanceStatsUnits
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsScene_ContextHelp_PerformanceStatsUnits", resourceCulture);
            }
        }

        internal static string zUCSettingsScene_ContextHelp_ShowAxisTripod
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsScene_ContextHelp_ShowAxisTripod", resourceCulture);
            }
        }

        internal static string zUCSettingsScene_ContextHelp_ShowPerformanceStats
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsScene_ContextHelp_ShowPerformanceStats", resourceCulture);
            }
        }

        internal static string zUCSettingsScene_ContextHelp_ShowSceneStats
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsScene_ContextHelp_ShowSceneStats", resourceCulture);
            }
        }

        internal static string zUCSettingsScene_ContextHelp_WorldExtentsSegments
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsScene_ContextHelp_WorldExtentsSegments", resourceCulture);
            }
        }

        internal static string zUCSettingsSceneObjects_ContextHelp_Scene_LineWidth
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSceneObjects_ContextHelp_Scene_LineWidth", resourceCulture);
            }
        }

        internal static string zUCSettingsSceneObjects_ContextHelp_Scene_ShowBackdrop
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSceneObjects_ContextHelp_Scene_ShowBackdrop", resourceCulture);
            }
        }

        internal static string zUCSettingsSceneObjects_ContextHelp_Scene_ShowDesigner
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSceneObjects_ContextHelp_Scene_ShowDesigner", resourceCulture);
            }
        }

        internal static string zUCSettingsSceneObjects_ContextHelp_Scene_ShowFog
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSceneObjects_ContextHelp_Scene_ShowFog", resourceCulture);
            }
        }

        internal static string zUCSettingsSceneObjects_ContextHelp_Scene_ShowWater
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSceneObjects_ContextHelp_Scene_ShowWater", resourceCulture);
            }
        }

        internal static string zUCSettingsSceneObjects_ContextHelp_Terrain_AggressiveLODResolution
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSceneObjects_ContextHelp_Terrain_AggressiveLODResolution", resourceCulture);
            }
        }

        internal static string zUCSettingsSceneObjects_ContextHelp_Terrain_AutoColor
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSceneObjects_ContextHelp_Terrain_AutoColor", resourceCulture);
            }
        }

        internal static string zUCSettingsSceneObjects_ContextHelp_Terrain_ColorsetName
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSceneObjects_ContextHelp_Terrain_ColorsetName", resourceCulture);
            }
        }

        internal static string zUCSettingsSceneObjects_ContextHelp_Terrain_LODMode
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSceneObjects_ContextHelp_Terrain_LODMode", resourceCulture);
            }
        }

        internal static string zUCSettingsSceneObjects_ContextHelp_Terrain_NormalLODResolution
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSceneObjects_ContextHelp_Terrain_NormalLODResolution", resourceCulture);
            }
        }

        internal static string zUCSettingsSceneObjects_ContextHelp_Terrain_ProgressiveLODDistance
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSceneObjects_ContextHelp_Terrain_ProgressiveLODDistance", resourceCulture);
            }
        }

        internal static string zUCSettingsShortcuts_ContextHelp_Shortcuts
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsShortcuts_ContextHelp_Shortcuts", resourceCulture);
            }
        }

        internal static string zUCSettingsSystem_ContextHelp_LogFile_Backup
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSystem_ContextHelp_LogFile_Backup", resourceCulture);
            }
        }

        internal static string zUCSettingsSystem_ContextHelp_LogFile_Enable
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSystem_ContextHelp_LogFile_Enable", resourceCulture);
            }
        }

        internal static string zUCSettingsSystem_ContextHelp_LogFile_LogLevel
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSystem_ContextHelp_LogFile_LogLevel", resourceCulture);
            }
        }

        internal static string zUCSettingsSystem_ContextHelp_LogFile_ViewLog
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSystem_ContextHelp_LogFile_ViewLog", resourceCulture);
            }
        }

        internal static string zUCSettingsSystem_ContextHelp_PreviewResolution
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSystem_ContextHelp_PreviewResolution", resourceCulture);
            }
        }

        internal static string zUCSettingsSystem_ContextHelp_Render_MeshBufferMode
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSystem_ContextHelp_Render_MeshBufferMode", resourceCulture);
            }
        }

        internal static string zUCSettingsSystem_ContextHelp_Render_VerticalSyncMode
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSystem_ContextHelp_Render_VerticalSyncMode", resourceCulture);
            }
        }

        internal static string zUCSettingsSystem_ContextHelp_ThreadsMode
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsSystem_ContextHelp_ThreadsMode", resourceCulture);
            }
        }

        internal static string zUCSettingsTerrainStack_ContextHelp_AutoBuildNewItem
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsTerrainStack_ContextHelp_AutoBuildNewItem", resourceCulture);
            }
        }

        internal static string zUCSettingsTerrainStack_ContextHelp_AutoSaveItemsFolder
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsTerrainStack_ContextHelp_AutoSaveItemsFolder", resourceCulture);
            }
        }

        internal static string zUCSettingsTerrainStack_ContextHelp_AutoSaveItemsToProjectFolder
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsTerrainStack_ContextHelp_AutoSaveItemsToProjectFolder", resourceCulture);
            }
        }

        internal static string zUCSettingsTerrainStack_ContextHelp_BeepOnBuildCompletion
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsTerrainStack_ContextHelp_BeepOnBuildCompletion", resourceCulture);
            }
        }

        internal static string zUCSettingsUnits_UnitsPresetCE3
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsUnits_UnitsPresetCE3", resourceCulture);
            }
        }

        internal static string zUCSettingsUnits_UnitsPresetUE2
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsUnits_UnitsPresetUE2", resourceCulture);
            }
        }

        internal static string zUCSettingsUnits_UnitsPresetUE3
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsUnits_UnitsPresetUE3", resourceCulture);
            }
        }

        internal static string zUCSettingsUnits_UnitsPresetUE4
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsUnits_UnitsPresetUE4", resourceCulture);
            }
        }

        internal static string zUCSettingsUnits_UnitsPresetUE5
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsUnits_UnitsPresetUE5", resourceCulture);
            }
        }

        internal static string zUCSettingsUnits_UnitsPresetUnity
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsUnits_UnitsPresetUnity", resourceCulture);
            }
        }

        internal static string zUCSettingsViewport_ContextHelp_Font_Name
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsViewport_ContextHelp_Font_Name", resourceCulture);
            }
        }

        internal static string zUCSettingsViewport_ContextHelp_Font_Size
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsViewport_ContextHelp_Font_Size", resourceCulture);
            }
        }

        internal static string zUCSettingsViewport_ContextHelp_Mouse_Speed
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsViewport_ContextHelp_Mouse_Speed", resourceCulture);
            }
        }

        internal static string zUCSettingsViewport_ContextHelp_Mouse_WheelSpeed
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsViewport_ContextHelp_Mouse_WheelSpeed", resourceCulture);
            }
        }

        internal static string zUCSettingsViewport_ContextHelp_Mouse_XbuttonAction
        {
            get
            {
                return ResourceManager.GetString("zUCSettingsViewport_ContextHelp_Mouse_XbuttonAction", resourceCulture);
            }
        }

        internal static string zUCTerrainMaterialAutoMaterial_Input_Prompt
        {
            get
            {
                return ResourceManager.GetString("zUCTerrainMaterialAutoMaterial_Input_Prompt", resourceCulture);
            }
        }

        internal static string zUCTerrainMaterialAutoMaterial_Input_Response
        {
            get
            {
                return ResourceManager.GetString("zUCTerrainMaterialAutoMaterial_Input_Response", resourceCulture);
            }
        }

        internal static string zUCTerrainMaterialAutoMaterial_Input_Title
        {
            get
            {
                return ResourceManager.GetString("zUCTerrainMaterialAutoMaterial_Input_Title", resourceCulture);
            }
        }

        internal static string zUCUserGrids_CopyPaste_ID
        {
            get
            {
                return ResourceManager.GetString("zUCUserGrids_CopyPaste_ID", resourceCulture);
            }
        }

        internal static string zUCUserGrids_Grid
        {
            get
            {
                return ResourceManager.GetString("zUCUserGrids_Grid", resourceCulture);
            }
        }

        internal static string zUCUserGrids_Tooltip_Copy
        {
            get
            {
                return ResourceManager.GetString("zUCUserGrids_Tooltip_Copy", resourceCulture);
            }
        }

        internal static string zUCUserGrids_Tooltip_Paste
        {
            get
            {
                return ResourceManager.GetString("zUCUserGrids_Tooltip_Paste", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_CameraDolly
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_CameraDolly", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_CameraOrbit
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_CameraOrbit", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_CameraPointer
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_CameraPointer", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_CameraTruckPedestal
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_CameraTruckPedestal", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_None
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_None", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_ObjectMove
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_ObjectMove", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_ObjectRotate
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_ObjectRotate", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_ObjectScale
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_ObjectScale", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_ObjectSelect
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_ObjectSelect", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_PaintMask
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_PaintMask", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_PaintMesh
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_PaintMesh", resourceCulture);
            }
        }

        internal static string zUCViewportControl_InputMode_RegionSelection
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_InputMode_RegionSelection", resourceCulture);
            }
        }

        internal static string zUCViewportControl_MouseSpeed_1
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_MouseSpeed_1", resourceCulture);
            }
        }

        internal static string zUCViewportControl_MouseSpeed_16
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_MouseSpeed_16", resourceCulture);
            }
        }

        internal static string zUCViewportControl_MouseSpeed_2
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_MouseSpeed_2", resourceCulture);
            }
        }

        internal static string zUCViewportControl_MouseSpeed_4
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_MouseSpeed_4", resourceCulture);
            }
        }

        internal static string zUCViewportControl_MouseSpeed_8
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_MouseSpeed_8", resourceCulture);
            }
        }

        internal static string zUCViewportControl_MouseSpeed_H
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_MouseSpeed_H", resourceCulture);
            }
        }

        internal static string zUCViewportControl_MouseSpeed_Q
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_MouseSpeed_Q", resourceCulture);
            }
        }

        internal static string zUCViewportControl_RenderMode_Facet
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_RenderMode_Facet", resourceCulture);
            }
        }

        internal static string zUCViewportControl_RenderMode_None
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_RenderMode_None", resourceCulture);
            }
        }

        internal static string zUCViewportControl_RenderMode_Smooth
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_RenderMode_Smooth", resourceCulture);
            }
        }

        internal static string zUCViewportControl_RenderMode_Wireframe
        {
            get
            {
                return ResourceManager.GetString("zUCViewportControl_RenderMode_Wireframe", resourceCulture);
            }
        }

        internal static string zUndoManager_EventLog_ClearWarning
        {
            get
            {
                return ResourceManager.GetString("zUndoManager_EventLog_ClearWarning", resourceCulture);
            }
        }

        internal static string zUndoManager_EventLog_LoadSettings
        {
            get
            {
                return ResourceManager.GetString("zUndoManager_EventLog_LoadSettings", resourceCulture);
            }
        }

        internal static string zVisualTheme_Help
        {
            get
            {
                return ResourceManager.GetString("zVisualTheme_Help", resourceCulture);
            }
        }

        internal static string zWeightmapSaveBMP
        {
            get
            {
                return ResourceManager.GetString("zWeightmapSaveBMP", resourceCulture);
            }
        }

        internal static string zWeightmapSaveG16
        {
            get
            {
                return ResourceManager.GetString("zWeightmapSaveG16", resourceCulture);
            }
        }

        internal static string zWeightmapSaveGIF
        {
            get
            {
                return ResourceManager.GetString("zWeightmapSaveGIF", resourceCulture);
            }
        }

        internal static string zWeightmapSavePNG
        {
            get
            {
                return ResourceManager.GetString("zWeightmapSavePNG", resourceCulture);
            }
        }

        internal static string zWeightmapSaveRAW
        {
            get
            {
                return ResourceManager.GetString("zWeightmapSaveRAW", resourceCulture);
            }
        }

        internal static string zWeightmapSaveTGA
        {
            get
            {
                return ResourceManager.GetString("zWeightmapSaveTGA", resourceCulture);
            }
        }

        internal static string zWeightmapSaveTIF
        {
            get
            {
                return ResourceManager.GetString("zWeightmapSaveTIF", resourceCulture);
            }
        }

        internal static string zWhiteBox_EventLog_FileBlockBad_BlockError
        {
            get
            {
                return ResourceManager.GetString("zWhiteBox_EventLog_FileBlockBad_BlockError", resourceCulture);
            }
        }

        internal static string zWhiteBox_EventLog_FileBlockBad_BlockSize
        {
            get
            {
                return ResourceManager.GetString("zWhiteBox_EventLog_FileBlockBad_BlockSize", resourceCulture);
            }
        }

        internal static string zWhiteBox_EventLog_FileBlockBad_BlockVersion
        {
            get
            {
                return ResourceManager.GetString("zWhiteBox_EventLog_FileBlockBad_BlockVersion", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Bgr101010
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Bgr101010", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Bgr24
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Bgr24", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Bgr32
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Bgr32", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Bgr555
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Bgr555", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Bgr565
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Bgr565", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Bgra32
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Bgra32", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_BlackWhite
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_BlackWhite", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Cmyk32
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Cmyk32", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Default
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Default", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Gray16
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Gray16", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Gray2
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Gray2", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Gray32Float
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Gray32Float", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Gray4
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Gray4", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Gray8
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Gray8", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Indexed1
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Indexed1", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Indexed2
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Indexed2", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Indexed4
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Indexed4", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Indexed8
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Indexed8", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Pbgra32
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Pbgra32", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Prgba128Float
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Prgba128Float", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Prgba64
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Prgba64", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Rgb128Float
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Rgb128Float", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Rgb24
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Rgb24", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Rgb48
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Rgb48", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Rgba128Float
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Rgba128Float", resourceCulture);
            }
        }

        internal static string zWICImage_PixelFormat_Rgba64
        {
            get
            {
                return ResourceManager.GetString("zWICImage_PixelFormat_Rgba64", resourceCulture);
            }
        }

        internal static string zWorld_Units_Centimeters
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Centimeters", resourceCulture);
            }
        }

        internal static string zWorld_Units_Centimeters_Abbreviated
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Centimeters_Abbreviated", resourceCulture);
            }
        }

        internal static string zWorld_Units_Feet
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Feet", resourceCulture);
            }
        }

        internal static string zWorld_Units_Feet_Abbreviated
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Feet_Abbreviated", resourceCulture);
            }
        }

        internal static string zWorld_Units_Generic
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Generic", resourceCulture);
            }
        }

        internal static string zWorld_Units_Generic_Abbreviated
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Generic_Abbreviated", resourceCulture);
            }
        }

        internal static string zWorld_Units_Inches
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Inches", resourceCulture);
            }
        }

        internal static string zWorld_Units_Inches_Abbreviated
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Inches_Abbreviated", resourceCulture);
            }
        }

        internal static string zWorld_Units_Meters
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Meters", resourceCulture);
            }
        }

        internal static string zWorld_Units_Meters_Abbreviated
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Meters_Abbreviated", resourceCulture);
            }
        }

        internal static string zWorld_Units_Pixels
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Pixels", resourceCulture);
            }
        }

        internal static string zWorld_Units_Pixels_Abbreviated
        {
            get
            {
                return ResourceManager.GetString("zWorld_Units_Pixels_Abbreviated", resourceCulture);
            }
        }
    }
}
