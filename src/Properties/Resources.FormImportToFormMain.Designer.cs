namespace QUAMERA.HMES.Properties {
    internal partial class Resources {
        
        internal static string zFormImport_ContextHelp_ColorSourceRGB {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_ColorSourceRGB", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_DataType {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_DataType", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_DataTypeConversion {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_DataTypeConversion", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_Dimensions {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_Dimensions", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_DoVoidFill {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_DoVoidFill", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_DoVoidFix {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_DoVoidFix", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_FileComment {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_FileComment", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_FileFormat {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_FileFormat", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_FileProperty {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_FileProperty", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_LoadTileSet {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_LoadTileSet", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_MeshFlipYAxis {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_MeshFlipYAxis", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_ObjectName {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_ObjectName", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_TotalTriangles {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_TotalTriangles", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_VoidFillProxy {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_VoidFillProxy", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_VoidFillType {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_VoidFillType", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_VoidFillValue {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_VoidFillValue", resourceCulture);
            }
        }
        
        internal static string zFormImport_ContextHelp_VoidFixThreshold {
            get {
                return ResourceManager.GetString("zFormImport_ContextHelp_VoidFixThreshold", resourceCulture);
            }
        }
        
        internal static string zFormImportBMP_Title_BMP {
            get {
                return ResourceManager.GetString("zFormImportBMP_Title_BMP", resourceCulture);
            }
        }
        
        internal static string zFormImportBMP_Title_G16 {
            get {
                return ResourceManager.GetString("zFormImportBMP_Title_G16", resourceCulture);
            }
        }
        
        internal static string zFormImportHGT_ContextHelp_FileSizeInBytes {
            get {
                return ResourceManager.GetString("zFormImportHGT_ContextHelp_FileSizeInBytes", resourceCulture);
            }
        }
        
        internal static string zFormImportOBJ_ContextHelp_JitterThreshold {
            get {
                return ResourceManager.GetString("zFormImportOBJ_ContextHelp_JitterThreshold", resourceCulture);
            }
        }
        
        internal static string zFormImportOBJ_ContextHelp_MeshPlaneType {
            get {
                return ResourceManager.GetString("zFormImportOBJ_ContextHelp_MeshPlaneType", resourceCulture);
            }
        }
        
        internal static string zFormImportOBJ_ContextHelp_MeshZScaleMode {
            get {
                return ResourceManager.GetString("zFormImportOBJ_ContextHelp_MeshZScaleMode", resourceCulture);
            }
        }
        
        internal static string zFormImportOBJ_ContextHelp_ObjectList {
            get {
                return ResourceManager.GetString("zFormImportOBJ_ContextHelp_ObjectList", resourceCulture);
            }
        }
        
        internal static string zFormImportOBJ_ContextHelp_SpacingThreshold {
            get {
                return ResourceManager.GetString("zFormImportOBJ_ContextHelp_SpacingThreshold", resourceCulture);
            }
        }
        
        internal static string zFormImportOBJ_Label_Warning {
            get {
                return ResourceManager.GetString("zFormImportOBJ_Label_Warning", resourceCulture);
            }
        }
        
        internal static string zFormImportPNG_RGB_Warning {
            get {
                return ResourceManager.GetString("zFormImportPNG_RGB_Warning", resourceCulture);
            }
        }
        
        internal static string zFormImportPNG_Title_RGB16 {
            get {
                return ResourceManager.GetString("zFormImportPNG_Title_RGB16", resourceCulture);
            }
        }
        
        internal static string zFormImportPNG_Title_RGB24 {
            get {
                return ResourceManager.GetString("zFormImportPNG_Title_RGB24", resourceCulture);
            }
        }
        
        internal static string zFormImportPNM_TitlePam {
            get {
                return ResourceManager.GetString("zFormImportPNM_TitlePam", resourceCulture);
            }
        }
        
        internal static string zFormImportPNM_TitlePbm {
            get {
                return ResourceManager.GetString("zFormImportPNM_TitlePbm", resourceCulture);
            }
        }
        
        internal static string zFormImportPNM_TitlePfm {
            get {
                return ResourceManager.GetString("zFormImportPNM_TitlePfm", resourceCulture);
            }
        }
        
        internal static string zFormImportPNM_TitlePgm {
            get {
                return ResourceManager.GetString("zFormImportPNM_TitlePgm", resourceCulture);
            }
        }
        
        internal static string zFormImportPNM_TitlePnm {
            get {
                return ResourceManager.GetString("zFormImportPNM_TitlePnm", resourceCulture);
            }
        }
        
        internal static string zFormImportPNM_TitlePpm {
            get {
                return ResourceManager.GetString("zFormImportPNM_TitlePpm", resourceCulture);
            }
        }
        
        internal static string zFormImportTER_ContextHelp_ManageDataAsAbsolute {
            get {
                return ResourceManager.GetString("zFormImportTER_ContextHelp_ManageDataAsAbsolute", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_ButtonAutoFill {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_ButtonAutoFill", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_ButtonBrowse {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_ButtonBrowse", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_ButtonClear {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_ButtonClear", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_ButtonEditVoidFill {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_ButtonEditVoidFill", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_ButtonNew {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_ButtonNew", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_ButtonSave {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_ButtonSave", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_ButtonSwapHorz {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_ButtonSwapHorz", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_ButtonSwapVert {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_ButtonSwapVert", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_CheckEditNormalize {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_CheckEditNormalize", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_CheckEditVoidFill {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_CheckEditVoidFill", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_PanelPreviewFinal {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_PanelPreviewFinal", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_PanelPreviewTile {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_PanelPreviewTile", resourceCulture);
            }
        }
        
        internal static string zFormImportTile_ContextHelp_TileControl {
            get {
                return ResourceManager.GetString("zFormImportTile_ContextHelp_TileControl", resourceCulture);
            }
        }
        
        internal static string zFormImportVP4_ContextHelp_ClampToBounds {
            get {
                return ResourceManager.GetString("zFormImportVP4_ContextHelp_ClampToBounds", resourceCulture);
            }
        }
        
        internal static string zFormImportVP4_ContextHelp_HeaderID {
            get {
                return ResourceManager.GetString("zFormImportVP4_ContextHelp_HeaderID", resourceCulture);
            }
        }
        
        internal static string zFormImportVP4_ContextHelp_HeaderType {
            get {
                return ResourceManager.GetString("zFormImportVP4_ContextHelp_HeaderType", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text01 {
            get {
                return ResourceManager.GetString("zFormLicense_Text01", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text02 {
            get {
                return ResourceManager.GetString("zFormLicense_Text02", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text03 {
            get {
                return ResourceManager.GetString("zFormLicense_Text03", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text04 {
            get {
                return ResourceManager.GetString("zFormLicense_Text04", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text05 {
            get {
                return ResourceManager.GetString("zFormLicense_Text05", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text06 {
            get {
                return ResourceManager.GetString("zFormLicense_Text06", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text07 {
            get {
                return ResourceManager.GetString("zFormLicense_Text07", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text08 {
            get {
                return ResourceManager.GetString("zFormLicense_Text08", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text09 {
            get {
                return ResourceManager.GetString("zFormLicense_Text09", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text10 {
            get {
                return ResourceManager.GetString("zFormLicense_Text10", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text11 {
            get {
                return ResourceManager.GetString("zFormLicense_Text11", resourceCulture);
            }
        }
        
        internal static string zFormLicense_Text12 {
            get {
                return ResourceManager.GetString("zFormLicense_Text12", resourceCulture);
            }
        }
        
        internal static string zFormLicenseKey_Activated {
            get {
                return ResourceManager.GetString("zFormLicenseKey_Activated", resourceCulture);
            }
        }
        
        internal static string zFormLicenseKey_ContextHelp_ButtonEdit {
            get {
                return ResourceManager.GetString("zFormLicenseKey_ContextHelp_ButtonEdit", resourceCulture);
            }
        }
        
        internal static string zFormLicenseKey_ContextHelp_ButtonPaste {
            get {
                return ResourceManager.GetString("zFormLicenseKey_ContextHelp_ButtonPaste", resourceCulture);
            }
        }
        
        internal static string zFormLicenseKey_ContextHelp_TextBoxKey {
            get {
                return ResourceManager.GetString("zFormLicenseKey_ContextHelp_TextBoxKey", resourceCulture);
            }
        }
        
        internal static string zFormLicenseKey_ContextHelp_TextBoxName {
            get {
                return ResourceManager.GetString("zFormLicenseKey_ContextHelp_TextBoxName", resourceCulture);
            }
        }
        
        internal static string zFormLicenseKey_Invalid {
            get {
                return ResourceManager.GetString("zFormLicenseKey_Invalid", resourceCulture);
            }
        }
        
        internal static string zFormLicenseKey_NotActivated {
            get {
                return ResourceManager.GetString("zFormLicenseKey_NotActivated", resourceCulture);
            }
        }
        
        internal static string zFormLicenseKey_Tooltip_Paste {
            get {
                return ResourceManager.GetString("zFormLicenseKey_Tooltip_Paste", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_BiomeRegionPainter_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_BiomeRegionPainter_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateChannelCombiner_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateChannelCombiner_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateChannelSplitter_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateChannelSplitter_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateColorsetCreator_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateColorsetCreator_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateHeightmapConverter_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateHeightmapConverter_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateMapper_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateMapper_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateMaskEditor_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateMaskEditor_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateMaskPainter_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateMaskPainter_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateNormalmapCreator_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateNormalmapCreator_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateSplatmapCreator_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateSplatmapCreator_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateTileCreator_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateTileCreator_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateTileExCreator_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateTileExCreator_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_CreateTopography_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_CreateTopography_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_EditClearUndo_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_EditClearUndo_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_EditCopy_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_EditCopy_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_EditPaste_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_EditPaste_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_EditRedo_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_EditRedo_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_EditRepeat_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_EditRepeat_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_EditSelectByName_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_EditSelectByName_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_EditSelectNone_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_EditSelectNone_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_EditUndo_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_EditUndo_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileCloseProject_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileCloseProject_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileExportTerrain_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileExportTerrain_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileExportTerrainFile_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileExportTerrainFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileImportTerrain_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileImportTerrain_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileImportTerrainFile_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileImportTerrainFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileImportTiles_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileImportTiles_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileNewProject_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileNewProject_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileNewTerrain_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileNewTerrain_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileOpenProject_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileOpenProject_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileOpenProjectFile_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileOpenProjectFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileOpenTerrain_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileOpenTerrain_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileOpenTerrainFile_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileOpenTerrainFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileProjectProperties_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileProjectProperties_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileRecentProject_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileRecentProject_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileSaveProject_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileSaveProject_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileSaveProjectAs_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileSaveProjectAs_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileSaveTerrainAs_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileSaveTerrainAs_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_FileSaveTerrainFile_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_FileSaveTerrainFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpAbout_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpAbout_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLicense_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLicense_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLicenseKey_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLicenseKey_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLinkBlog_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLinkBlog_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLinkDiscord_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLinkDiscord_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLinkFacebook_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLinkFacebook_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLinkGoogleAssets_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLinkGoogleAssets_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLinkInstagram_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLinkInstagram_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLinkPatreon_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLinkPatreon_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLinkStore_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLinkStore_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLinkTwitch_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLinkTwitch_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLinkTwitter_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLinkTwitter_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLinkWebsite_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLinkWebsite_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpLinkYouTube_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpLinkYouTube_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpOnlineManual_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpOnlineManual_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpPayPal_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpPayPal_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpReferenceManual_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpReferenceManual_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpReleaseNotes_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpReleaseNotes_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpSystemInformation_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpSystemInformation_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_HelpUpdates_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_HelpUpdates_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_MeshmapFromDatamap_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_MeshmapFromDatamap_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_MeshmapStatistics_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_MeshmapStatistics_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_MeshmapToDatamap_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_MeshmapToDatamap_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_MeshmapToGrid_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_MeshmapToGrid_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_MeshmapToLinear_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_MeshmapToLinear_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsBenchmark_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsBenchmark_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsCenterWindow_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsCenterWindow_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsCreateMovie_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsCreateMovie_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsDemSites_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsDemSites_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsEventLog_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsEventLog_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsFrameSequence_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsFrameSequence_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsSaveColorsetBitmap_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsSaveColorsetBitmap_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsSaveScreenshot_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsSaveScreenshot_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsSaveVertexColorsBitmap_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsSaveVertexColorsBitmap_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsSettings_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsSettings_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsSetWindowSize_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsSetWindowSize_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsStatistics_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsStatistics_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsTileImportScale_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsTileImportScale_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsUELandscapeCoordToPixel_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsUELandscapeCoordToPixel_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ToolsUELandscapeSizes_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ToolsUELandscapeSizes_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ViewCameraMode_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ViewCameraMode_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ViewColorset_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ViewColorset_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ViewColorsetAutoRange_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ViewColorsetAutoRange_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ViewMouseSpeed_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ViewMouseSpeed_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ViewRedrawViewport_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ViewRedrawViewport_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ViewRenderMode_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ViewRenderMode_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ViewSnapSettings_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ViewSnapSettings_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ViewTerrainLOD_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ViewTerrainLOD_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ViewTerrainView_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ViewTerrainView_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ViewViewMode_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ViewViewMode_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormMain_Action_ViewWheelSpeed_EventLog {
            get {
                return ResourceManager.GetString("zFormMain_Action_ViewWheelSpeed_EventLog", resourceCulture);
            }
        }
    }
}
