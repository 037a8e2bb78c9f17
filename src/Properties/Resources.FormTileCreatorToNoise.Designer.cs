#pragma warning disable 1591

namespace QUAMERA.HMES.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string zFormTileCreator_ContextHelp_HeightTileSize {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_HeightTileSize", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_IncludeNonEqualDimensions {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_IncludeNonEqualDimensions", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_OutputFile {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_OutputFile", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_ShareTileEdges {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_ShareTileEdges", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_SourceFile {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_SourceFile", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_TileNaming {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_TileNaming", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_TileProperties {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_TileProperties", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_TileSplitMode {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_TileSplitMode", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_TileStartingDigit {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_TileStartingDigit", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_WidthTileCount {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_WidthTileCount", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_ContextHelp_WidthTileSize {
            get {
                return ResourceManager.GetString("zFormTileCreator_ContextHelp_WidthTileSize", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_Error_ImageDimensionsTooLarge {
            get {
                return ResourceManager.GetString("zFormTileCreator_Error_ImageDimensionsTooLarge", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_Error_ImageDimensionsTooSmall {
            get {
                return ResourceManager.GetString("zFormTileCreator_Error_ImageDimensionsTooSmall", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_Error_LoadingImageFile {
            get {
                return ResourceManager.GetString("zFormTileCreator_Error_LoadingImageFile", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_Error_SavingTileFile {
            get {
                return ResourceManager.GetString("zFormTileCreator_Error_SavingTileFile", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_Msg_AlphaNum {
            get {
                return ResourceManager.GetString("zFormTileCreator_Msg_AlphaNum", resourceCulture);
            }
        }
        
        internal static string zFormTileCreator_Wait_Calculating {
            get {
                return ResourceManager.GetString("zFormTileCreator_Wait_Calculating", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_ContextHelp_ComponentSize {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_ContextHelp_ComponentSize", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_ContextHelp_Length {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_ContextHelp_Length", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_ContextHelp_Locked {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_ContextHelp_Locked", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_ContextHelp_Resolution {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_ContextHelp_Resolution", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_ContextHelp_Search {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_ContextHelp_Search", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_ContextHelp_SizesAll {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_ContextHelp_SizesAll", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_ContextHelp_SizesRecommended {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_ContextHelp_SizesRecommended", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_ContextHelp_SizesWorldComposition {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_ContextHelp_SizesWorldComposition", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_ContextHelp_SizesWorldPartition {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_ContextHelp_SizesWorldPartition", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_ContextHelp_TotalComponents {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_ContextHelp_TotalComponents", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_ContextHelp_Width {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_ContextHelp_Width", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_PleaseChoose {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_PleaseChoose", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_QuadsPerSection {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_QuadsPerSection", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_SectionsPerComponent {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_SectionsPerComponent", resourceCulture);
            }
        }
        
        internal static string zFormUnrealLandscapeSizes_WarningExceeds1024 {
            get {
                return ResourceManager.GetString("zFormUnrealLandscapeSizes_WarningExceeds1024", resourceCulture);
            }
        }
        
        internal static string zFormWait_CreatingMesh {
            get {
                return ResourceManager.GetString("zFormWait_CreatingMesh", resourceCulture);
            }
        }
        
        internal static string zFormWait_FormStatistics_Gathering {
            get {
                return ResourceManager.GetString("zFormWait_FormStatistics_Gathering", resourceCulture);
            }
        }
        
        internal static string zFormWait_Loading {
            get {
                return ResourceManager.GetString("zFormWait_Loading", resourceCulture);
            }
        }
        
        internal static string zFormWait_Processing {
            get {
                return ResourceManager.GetString("zFormWait_Processing", resourceCulture);
            }
        }
        
        internal static string zFormWait_Saving {
            get {
                return ResourceManager.GetString("zFormWait_Saving", resourceCulture);
            }
        }
        
        internal static string zFormWait_TopologyPerform {
            get {
                return ResourceManager.GetString("zFormWait_TopologyPerform", resourceCulture);
            }
        }
        
        internal static string zFormWait_UndoClearing {
            get {
                return ResourceManager.GetString("zFormWait_UndoClearing", resourceCulture);
            }
        }
        
        internal static string zFormWait_Undoing {
            get {
                return ResourceManager.GetString("zFormWait_Undoing", resourceCulture);
            }
        }
        
        internal static string zFormWait_UndoSaving {
            get {
                return ResourceManager.GetString("zFormWait_UndoSaving", resourceCulture);
            }
        }
        
        internal static string zFormWelcome_TileBar_ImportTerrain {
            get {
                return ResourceManager.GetString("zFormWelcome_TileBar_ImportTerrain", resourceCulture);
            }
        }
        
        internal static string zFormWelcome_TileBar_NewProject {
            get {
                return ResourceManager.GetString("zFormWelcome_TileBar_NewProject", resourceCulture);
            }
        }
        
        internal static string zFormWelcome_TileBar_OpenProject {
            get {
                return ResourceManager.GetString("zFormWelcome_TileBar_OpenProject", resourceCulture);
            }
        }
        
        internal static string zFormWelcome_TileBar_OpenTerrain {
            get {
                return ResourceManager.GetString("zFormWelcome_TileBar_OpenTerrain", resourceCulture);
            }
        }
        
        internal static string zLibPng_PixelFormat_16bppGrayscale {
            get {
                return ResourceManager.GetString("zLibPng_PixelFormat_16bppGrayscale", resourceCulture);
            }
        }
        
        internal static string zLibPng_PixelFormat_24bppRgb {
            get {
                return ResourceManager.GetString("zLibPng_PixelFormat_24bppRgb", resourceCulture);
            }
        }
        
        internal static string zLibPng_PixelFormat_32bppRgba {
            get {
                return ResourceManager.GetString("zLibPng_PixelFormat_32bppRgba", resourceCulture);
            }
        }
        
        internal static string zLibPng_PixelFormat_48bppRgb {
            get {
                return ResourceManager.GetString("zLibPng_PixelFormat_48bppRgb", resourceCulture);
            }
        }
        
        internal static string zLibPng_PixelFormat_64bppRgba {
            get {
                return ResourceManager.GetString("zLibPng_PixelFormat_64bppRgba", resourceCulture);
            }
        }
        
        internal static string zLibPng_PixelFormat_8bppGrayscale {
            get {
                return ResourceManager.GetString("zLibPng_PixelFormat_8bppGrayscale", resourceCulture);
            }
        }
        
        internal static string zLibPng_PixelFormat_8bppIndex {
            get {
                return ResourceManager.GetString("zLibPng_PixelFormat_8bppIndex", resourceCulture);
            }
        }
        
        internal static string zLibTif_Compression_LZW {
            get {
                return ResourceManager.GetString("zLibTif_Compression_LZW", resourceCulture);
            }
        }
        
        internal static string zLibTif_Compression_None {
            get {
                return ResourceManager.GetString("zLibTif_Compression_None", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_Filespec {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_Filespec", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_HasAlpha {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_HasAlpha", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_IsBigEndian {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_IsBigEndian", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_IsByteSwapped {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_IsByteSwapped", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_IsMSBToLSB {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_IsMSBToLSB", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_IsTiled {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_IsTiled", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_IsUpsampled {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_IsUpsampled", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_NumberOfStrips {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_NumberOfStrips", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_NumberOfTiles {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_NumberOfTiles", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_ScanLineSize {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_ScanLineSize", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_StripSize {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_StripSize", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_TileRowSize {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_TileRowSize", resourceCulture);
            }
        }
        
        internal static string zLibTif_FileProperty_TileSize {
            get {
                return ResourceManager.GetString("zLibTif_FileProperty_TileSize", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_16bppGrayscaleSigned {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_16bppGrayscaleSigned", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_16bppGrayscaleUnsigned {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_16bppGrayscaleUnsigned", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_16bppGrayscaleUnsignedAlpha {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_16bppGrayscaleUnsignedAlpha", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_24bppRgb {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_24bppRgb", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_32bppFloat {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_32bppFloat", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_32bppGrayscaleSigned {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_32bppGrayscaleSigned", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_32bppGrayscaleUnsigned {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_32bppGrayscaleUnsigned", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_32bppRgba {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_32bppRgba", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_48bppRgb {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_48bppRgb", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_64bppFloat {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_64bppFloat", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_64bppGrayscaleSigned {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_64bppGrayscaleSigned", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_64bppGrayscaleUnsigned {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_64bppGrayscaleUnsigned", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_64bppRgba {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_64bppRgba", resourceCulture);
            }
        }
        
        internal static string zLibTif_PixelFormat_8bppGrayscale {
            get {
                return ResourceManager.GetString("zLibTif_PixelFormat_8bppGrayscale", resourceCulture);
            }
        }
        
        internal static string zLibTif_UnsupportedCompression {
            get {
                return ResourceManager.GetString("zLibTif_UnsupportedCompression", resourceCulture);
            }
        }
        
        internal static string zLicenseKeyManager_LicenseInfo_Installs {
            get {
                return ResourceManager.GetString("zLicenseKeyManager_LicenseInfo_Installs", resourceCulture);
            }
        }
        
        internal static string zLicenseKeyManager_LicenseInfo_Seats {
            get {
                return ResourceManager.GetString("zLicenseKeyManager_LicenseInfo_Seats", resourceCulture);
            }
        }
        
        internal static string zLicenseKeyManager_LicenseInfo_Time {
            get {
                return ResourceManager.GetString("zLicenseKeyManager_LicenseInfo_Time", resourceCulture);
            }
        }
        
        internal static string zLicenseKeyManager_LicenseInfo_Use {
            get {
                return ResourceManager.GetString("zLicenseKeyManager_LicenseInfo_Use", resourceCulture);
            }
        }
        
        internal static string zLicenseKeyManager_LicenseInstalls {
            get {
                return ResourceManager.GetString("zLicenseKeyManager_LicenseInstalls", resourceCulture);
            }
        }
        
        internal static string zLicenseKeyManager_LicenseSeats {
            get {
                return ResourceManager.GetString("zLicenseKeyManager_LicenseSeats", resourceCulture);
            }
        }
        
        internal static string zLicenseKeyManager_LicenseTime {
            get {
                return ResourceManager.GetString("zLicenseKeyManager_LicenseTime", resourceCulture);
            }
        }
        
        internal static string zLicenseKeyManager_Registry_LicenseKey {
            get {
                return ResourceManager.GetString("zLicenseKeyManager_Registry_LicenseKey", resourceCulture);
            }
        }
        
        internal static string zLicenseKeyManager_Registry_LicenseName {
            get {
                return ResourceManager.GetString("zLicenseKeyManager_Registry_LicenseName", resourceCulture);
            }
        }
        
        internal static string zLinkLauncher_File_Error {
            get {
                return ResourceManager.GetString("zLinkLauncher_File_Error", resourceCulture);
            }
        }
        
        internal static string zLinkLauncher_ReferenceManual_Error {
            get {
                return ResourceManager.GetString("zLinkLauncher_ReferenceManual_Error", resourceCulture);
            }
        }
        
        internal static string zLinkLauncher_ReferenceManual_EventLog {
            get {
                return ResourceManager.GetString("zLinkLauncher_ReferenceManual_EventLog", resourceCulture);
            }
        }
        
        internal static string zLinkLauncher_ReferenceManual_FileName {
            get {
                return ResourceManager.GetString("zLinkLauncher_ReferenceManual_FileName", resourceCulture);
            }
        }
        
        internal static string zLinkLauncher_ReleaseNotes_Error {
            get {
                return ResourceManager.GetString("zLinkLauncher_ReleaseNotes_Error", resourceCulture);
            }
        }
        
        internal static string zLinkLauncher_ReleaseNotes_EventLog {
            get {
                return ResourceManager.GetString("zLinkLauncher_ReleaseNotes_EventLog", resourceCulture);
            }
        }
        
        internal static string zLinkLauncher_ReleaseNotes_FileName {
            get {
                return ResourceManager.GetString("zLinkLauncher_ReleaseNotes_FileName", resourceCulture);
            }
        }
        
        internal static string zLinkLauncher_Url_Error {
            get {
                return ResourceManager.GetString("zLinkLauncher_Url_Error", resourceCulture);
            }
        }
        
        internal static string zLinkLauncher_Url_EventLog {
            get {
                return ResourceManager.GetString("zLinkLauncher_Url_EventLog", resourceCulture);
            }
        }
        
        internal static string zMaterial_Colorset_Filename_Custom1 {
            get {
                return ResourceManager.GetString("zMaterial_Colorset_Filename_Custom1", resourceCulture);
            }
        }
        
        internal static string zMaterial_Colorset_Filename_Custom2 {
            get {
                return ResourceManager.GetString("zMaterial_Colorset_Filename_Custom2", resourceCulture);
            }
        }
        
        internal static string zMaterial_Colorset_Filename_Custom3 {
            get {
                return ResourceManager.GetString("zMaterial_Colorset_Filename_Custom3", resourceCulture);
            }
        }
        
        internal static string zMaterial_Colorset_Filename_Custom4 {
            get {
                return ResourceManager.GetString("zMaterial_Colorset_Filename_Custom4", resourceCulture);
            }
        }
        
        internal static string zMaterial_Colorset_LoadFile_EventLog {
            get {
                return ResourceManager.GetString("zMaterial_Colorset_LoadFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zMaterial_Colorset_LoadFile_Invalid {
            get {
                return ResourceManager.GetString("zMaterial_Colorset_LoadFile_Invalid", resourceCulture);
            }
        }
        
        internal static string zMaterial_Colorset_SaveFile_EventLog {
            get {
                return ResourceManager.GetString("zMaterial_Colorset_SaveFile_EventLog", resourceCulture);
            }
        }
        
        internal static string zMathCurve_SplineCurve_SplineType_CatmullRom {
            get {
                return ResourceManager.GetString("zMathCurve_SplineCurve_SplineType_CatmullRom", resourceCulture);
            }
        }
        
        internal static string zMathCurve_SplineCurve_SplineType_Cubic {
            get {
                return ResourceManager.GetString("zMathCurve_SplineCurve_SplineType_Cubic", resourceCulture);
            }
        }
        
        internal static string zMathCurve_SplineCurve_SplineType_Hermite {
            get {
                return ResourceManager.GetString("zMathCurve_SplineCurve_SplineType_Hermite", resourceCulture);
            }
        }
        
        internal static string zModify_Blend_BlendSource_ConstantValue {
            get {
                return ResourceManager.GetString("zModify_Blend_BlendSource_ConstantValue", resourceCulture);
            }
        }
        
        internal static string zModify_Blend_BlendSource_ExternalFile {
            get {
                return ResourceManager.GetString("zModify_Blend_BlendSource_ExternalFile", resourceCulture);
            }
        }
        
        internal static string zModify_Blend_BlendSource_None {
            get {
                return ResourceManager.GetString("zModify_Blend_BlendSource_None", resourceCulture);
            }
        }
        
        internal static string zModify_Blend_BlendSource_TerrainStack {
            get {
                return ResourceManager.GetString("zModify_Blend_BlendSource_TerrainStack", resourceCulture);
            }
        }
        
        internal static string zModify_Border_BorderShape_Circle {
            get {
                return ResourceManager.GetString("zModify_Border_BorderShape_Circle", resourceCulture);
            }
        }
        
        internal static string zModify_Border_BorderShape_Rectangle {
            get {
                return ResourceManager.GetString("zModify_Border_BorderShape_Rectangle", resourceCulture);
            }
        }
        
        internal static string zModify_Combine_CombineSource_ExternalFile {
            get {
                return ResourceManager.GetString("zModify_Combine_CombineSource_ExternalFile", resourceCulture);
            }
        }
        
        internal static string zModify_Combine_CombineSource_Feedback {
            get {
                return ResourceManager.GetString("zModify_Combine_CombineSource_Feedback", resourceCulture);
            }
        }
        
        internal static string zModify_Combine_CombineSource_None {
            get {
                return ResourceManager.GetString("zModify_Combine_CombineSource_None", resourceCulture);
            }
        }
        
        internal static string zModify_Combine_CombineSource_TerrainStack {
            get {
                return ResourceManager.GetString("zModify_Combine_CombineSource_TerrainStack", resourceCulture);
            }
        }
        
        internal static string zModify_Displace_DisplaceSource_ExternalFile {
            get {
                return ResourceManager.GetString("zModify_Displace_DisplaceSource_ExternalFile", resourceCulture);
            }
        }
        
        internal static string zModify_Displace_DisplaceSource_Feedback {
            get {
                return ResourceManager.GetString("zModify_Displace_DisplaceSource_Feedback", resourceCulture);
            }
        }
        
        internal static string zModify_Displace_DisplaceSource_Noisemap {
            get {
                return ResourceManager.GetString("zModify_Displace_DisplaceSource_Noisemap", resourceCulture);
            }
        }
        
        internal static string zModify_Displace_DisplaceSource_TerrainStack {
            get {
                return ResourceManager.GetString("zModify_Displace_DisplaceSource_TerrainStack", resourceCulture);
            }
        }
        
        internal static string zModify_Shaper_ShaperSource_ExternalFile {
            get {
                return ResourceManager.GetString("zModify_Shaper_ShaperSource_ExternalFile", resourceCulture);
            }
        }
        
        internal static string zModify_Shaper_ShaperSource_TerrainStack {
            get {
                return ResourceManager.GetString("zModify_Shaper_ShaperSource_TerrainStack", resourceCulture);
            }
        }
        
        internal static string zModify_Threshold_Above {
            get {
                return ResourceManager.GetString("zModify_Threshold_Above", resourceCulture);
            }
        }
        
        internal static string zModify_Threshold_Below {
            get {
                return ResourceManager.GetString("zModify_Threshold_Below", resourceCulture);
            }
        }
        
        internal static string zModify_VoidFill_EventLog_VoidCountFilled {
            get {
                return ResourceManager.GetString("zModify_VoidFill_EventLog_VoidCountFilled", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Billow_Type1_Billow {
            get {
                return ResourceManager.GetString("zNoise_Generator_Billow_Type1_Billow", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Billow_Type2_River {
            get {
                return ResourceManager.GetString("zNoise_Generator_Billow_Type2_River", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Billow_Type3_Bumpy {
            get {
                return ResourceManager.GetString("zNoise_Generator_Billow_Type3_Bumpy", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Billow_Type4_Lake {
            get {
                return ResourceManager.GetString("zNoise_Generator_Billow_Type4_Lake", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Billow_Type5_Island {
            get {
                return ResourceManager.GetString("zNoise_Generator_Billow_Type5_Island", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Gradient_AbsType1_BillowPre {
            get {
                return ResourceManager.GetString("zNoise_Generator_Gradient_AbsType1_BillowPre", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Gradient_AbsType2_BillowPost {
            get {
                return ResourceManager.GetString("zNoise_Generator_Gradient_AbsType2_BillowPost", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Gradient_AbsType3_RidgedPre {
            get {
                return ResourceManager.GetString("zNoise_Generator_Gradient_AbsType3_RidgedPre", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Gradient_AbsType4_RidgedPost {
            get {
                return ResourceManager.GetString("zNoise_Generator_Gradient_AbsType4_RidgedPost", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Gradient_AbsType5_BillowPreRidgedPost {
            get {
                return ResourceManager.GetString("zNoise_Generator_Gradient_AbsType5_BillowPreRidgedPost", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Gradient_Type1_Derivative {
            get {
                return ResourceManager.GetString("zNoise_Generator_Gradient_Type1_Derivative", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Gradient_Type2_Glacial {
            get {
                return ResourceManager.GetString("zNoise_Generator_Gradient_Type2_Glacial", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Gradient_Type3_Bumpy {
            get {
                return ResourceManager.GetString("zNoise_Generator_Gradient_Type3_Bumpy", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_None {
            get {
                return ResourceManager.GetString("zNoise_Generator_None", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_PSV_Type_Billow {
            get {
                return ResourceManager.GetString("zNoise_Generator_PSV_Type_Billow", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_PSV_Type_Bumpy {
            get {
                return ResourceManager.GetString("zNoise_Generator_PSV_Type_Bumpy", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_PSV_Type_Island {
            get {
                return ResourceManager.GetString("zNoise_Generator_PSV_Type_Island", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_PSV_Type_Lake {
            get {
                return ResourceManager.GetString("zNoise_Generator_PSV_Type_Lake", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_PSV_Type_Normal {
            get {
                return ResourceManager.GetString("zNoise_Generator_PSV_Type_Normal", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_PSV_Type_Ridged {
            get {
                return ResourceManager.GetString("zNoise_Generator_PSV_Type_Ridged", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_PSV_Type_RidgedRiver {
            get {
                return ResourceManager.GetString("zNoise_Generator_PSV_Type_RidgedRiver", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_PSV_Type_River {
            get {
                return ResourceManager.GetString("zNoise_Generator_PSV_Type_River", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Ridged_TypeHybrid1 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Ridged_TypeHybrid1", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Ridged_TypeHybrid2 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Ridged_TypeHybrid2", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Ridged_TypeHybrid3 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Ridged_TypeHybrid3", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Ridged_TypeHybrid4 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Ridged_TypeHybrid4", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Ridged_TypeHybrid5 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Ridged_TypeHybrid5", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Ridged_TypeHybrid6 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Ridged_TypeHybrid6", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Ridged_TypeStandard {
            get {
                return ResourceManager.GetString("zNoise_Generator_Ridged_TypeStandard", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Type1 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Type1", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Type2 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Type2", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Type3 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Type3", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Type4 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Type4", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Type5 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Type5", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Voronoi_Distance1 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Voronoi_Distance1", resourceCulture);
            }
        }
        
        internal static string zNoise_Generator_Voronoi_Distance2 {
            get {
                return ResourceManager.GetString("zNoise_Generator_Voronoi_Distance2", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
