namespace QUAMERA.HMES.Properties {
    internal partial class Resources {

        internal static string zFormAMPresetsEdit_ContextHelp_Sort {
            get {
                return ResourceManager.GetString("zFormAMPresetsEdit_ContextHelp_Sort", resourceCulture);
            }
        }
        
        internal static string zFormAMPresetsEdit_Input_Prompt {
            get {
                return ResourceManager.GetString("zFormAMPresetsEdit_Input_Prompt", resourceCulture);
            }
        }
        
        internal static string zFormAMPresetsEdit_Input_Title {
            get {
                return ResourceManager.GetString("zFormAMPresetsEdit_Input_Title", resourceCulture);
            }
        }
        
        internal static string zFormatOverride_Help {
            get {
                return ResourceManager.GetString("zFormatOverride_Help", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Benchmark_Complete {
            get {
                return ResourceManager.GetString("zFormBenchmark_Benchmark_Complete", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Benchmarking_CPUMulti {
            get {
                return ResourceManager.GetString("zFormBenchmark_Benchmarking_CPUMulti", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Benchmarking_CPUSimd {
            get {
                return ResourceManager.GetString("zFormBenchmark_Benchmarking_CPUSimd", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Benchmarking_CPUSingle {
            get {
                return ResourceManager.GetString("zFormBenchmark_Benchmarking_CPUSingle", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Benchmarking_DisplayList {
            get {
                return ResourceManager.GetString("zFormBenchmark_Benchmarking_DisplayList", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Benchmarking_Immediate {
            get {
                return ResourceManager.GetString("zFormBenchmark_Benchmarking_Immediate", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Benchmarking_Lines {
            get {
                return ResourceManager.GetString("zFormBenchmark_Benchmarking_Lines", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Benchmarking_MemoryRead {
            get {
                return ResourceManager.GetString("zFormBenchmark_Benchmarking_MemoryRead", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Benchmarking_MemoryWrite {
            get {
                return ResourceManager.GetString("zFormBenchmark_Benchmarking_MemoryWrite", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Benchmarking_VertexArray {
            get {
                return ResourceManager.GetString("zFormBenchmark_Benchmarking_VertexArray", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Benchmarking_VertexBuffer {
            get {
                return ResourceManager.GetString("zFormBenchmark_Benchmarking_VertexBuffer", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_BillionOpsPerSec {
            get {
                return ResourceManager.GetString("zFormBenchmark_BillionOpsPerSec", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_CylindersAt {
            get {
                return ResourceManager.GetString("zFormBenchmark_CylindersAt", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Ellipses {
            get {
                return ResourceManager.GetString("zFormBenchmark_Ellipses", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_LinesPerFrame {
            get {
                return ResourceManager.GetString("zFormBenchmark_LinesPerFrame", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_MillionOpsPerSec {
            get {
                return ResourceManager.GetString("zFormBenchmark_MillionOpsPerSec", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_MLines {
            get {
                return ResourceManager.GetString("zFormBenchmark_MLines", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_MTriangles {
            get {
                return ResourceManager.GetString("zFormBenchmark_MTriangles", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_OneBillionMathOps {
            get {
                return ResourceManager.GetString("zFormBenchmark_OneBillionMathOps", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_OneBillionReadOps {
            get {
                return ResourceManager.GetString("zFormBenchmark_OneBillionReadOps", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_OneBillionWriteOps {
            get {
                return ResourceManager.GetString("zFormBenchmark_OneBillionWriteOps", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_Date {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_Date", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_Header {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_Header", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_ScoreTotal {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_ScoreTotal", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_SystemMemory {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_SystemMemory", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_SystemOS {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_SystemOS", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_SystemProcessor {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_SystemProcessor", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_SystemVideo {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_SystemVideo", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_ValueCPUMulti {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_ValueCPUMulti", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_ValueCPUSimd {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_ValueCPUSimd", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_ValueCPUSingle {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_ValueCPUSingle", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_ValueDisplayList {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_ValueDisplayList", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_ValueImmediateMode {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_ValueImmediateMode", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_ValueLines {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_ValueLines", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_ValueMemoryRead {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_ValueMemoryRead", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_ValueMemoryWrite {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_ValueMemoryWrite", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_ValueVertexArray {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_ValueVertexArray", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Result_ValueVertexBuffer {
            get {
                return ResourceManager.GetString("zFormBenchmark_Result_ValueVertexBuffer", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Save_Filespec {
            get {
                return ResourceManager.GetString("zFormBenchmark_Save_Filespec", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Save_FormTitle {
            get {
                return ResourceManager.GetString("zFormBenchmark_Save_FormTitle", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_Save_Success_EventLog {
            get {
                return ResourceManager.GetString("zFormBenchmark_Save_Success_EventLog", resourceCulture);
            }
        }
        
        internal static string zFormBenchmark_TrianglesPerFrame {
            get {
                return ResourceManager.GetString("zFormBenchmark_TrianglesPerFrame", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_BeachAltitude {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_BeachAltitude", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_BeachFalloff {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_BeachFalloff", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_Filespec {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_Filespec", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_FlatFalloff {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_FlatFalloff", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_FlatSlope {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_FlatSlope", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_FlowmapContrast {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_FlowmapContrast", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_FlowmapIterations {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_FlowmapIterations", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_HighAltitude {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_HighAltitude", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_HighFalloff {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_HighFalloff", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_SplatBlendMode {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_SplatBlendMode", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_SteepFalloff {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_SteepFalloff", resourceCulture);
            }
        }
        
        internal static string zFormBiome_ContextHelp_SteepSlope {
            get {
                return ResourceManager.GetString("zFormBiome_ContextHelp_SteepSlope", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_ContextHelp_MaskBrowse {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_MaskBrowse", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_ContextHelp_MaskFlipHorizontally {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_MaskFlipHorizontally", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_ContextHelp_MaskFlipVertically {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_MaskFlipVertically", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_ContextHelp_MaskRotate {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_MaskRotate", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_ContextHelp_OutputBrowse {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_OutputBrowse", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_ContextHelp_SettingsFormat {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_SettingsFormat", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_ContextHelp_SettingsMode {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_SettingsMode", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_ContextHelp_ViewA {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_ViewA", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_ContextHelp_ViewRGB {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_ContextHelp_ViewRGB", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_Error_DisplayBitplanes {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_Error_DisplayBitplanes", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_FileMode_Individual {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_FileMode_Individual", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_FileMode_RGBplusA {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_FileMode_RGBplusA", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_GroupControlMask1Bitmap {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_GroupControlMask1Bitmap", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_GroupControlMask1Red {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_GroupControlMask1Red", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_Msg_SaveFailure {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_Msg_SaveFailure", resourceCulture);
            }
        }
        
        internal static string zFormBitplaneCreator_Msg_SaveSuccess {
            get {
                return ResourceManager.GetString("zFormBitplaneCreator_Msg_SaveSuccess", resourceCulture);
            }
        }
        
        internal static string zFormChannelSplitter_Saved {
            get {
                return ResourceManager.GetString("zFormChannelSplitter_Saved", resourceCulture);
            }
        }
        
        internal static string zFormColorsetAddNode_ContextHelp_NodeIndex {
            get {
                return ResourceManager.GetString("zFormColorsetAddNode_ContextHelp_NodeIndex", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_ColorCopyEnd {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_ColorCopyEnd", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_ColorCopyFromTo {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_ColorCopyFromTo", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_ColorCopyStart {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_ColorCopyStart", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_ColorCopyToFrom {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_ColorCopyToFrom", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_Colorset {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_Colorset", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_Copy {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_Copy", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_EndBlue {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_EndBlue", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_EndGreen {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_EndGreen", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_EndRed {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_EndRed", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_FromBlue {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_FromBlue", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_FromGreen {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_FromGreen", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_FromRed {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_FromRed", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_New {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_New", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_NodeAdd {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_NodeAdd", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_NodeDelete {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_NodeDelete", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_Open {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_Open", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_Panel {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_Panel", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_Paste {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_Paste", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_Save {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_Save", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_StartBlue {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_StartBlue", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_StartGreen {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_StartGreen", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_StartIndex {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_StartIndex", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_StartRed {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_StartRed", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_ToBlue {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_ToBlue", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_ToGreen {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_ToGreen", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_ToRed {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_ToRed", resourceCulture);
            }
        }
        
        internal static string zFormColorsetCreator_ContextHelp_Update {
            get {
                return ResourceManager.GetString("zFormColorsetCreator_ContextHelp_Update", resourceCulture);
            }
        }
        
        internal static string zFormColorsetViewer_ContextHelp_ColorsetName {
            get {
                return ResourceManager.GetString("zFormColorsetViewer_ContextHelp_ColorsetName", resourceCulture);
            }
        }
        
        internal static string zFormControlCopyDatamap_ContextHelp_SourceDatamap {
            get {
                return ResourceManager.GetString("zFormControlCopyDatamap_ContextHelp_SourceDatamap", resourceCulture);
            }
        }
        
        internal static string zFormControlCopyDatamap_ContextHelp_TerrainStack {
            get {
                return ResourceManager.GetString("zFormControlCopyDatamap_ContextHelp_TerrainStack", resourceCulture);
            }
        }
        
        internal static string zFormDatamapViewer_Title {
            get {
                return ResourceManager.GetString("zFormDatamapViewer_Title", resourceCulture);
            }
        }
        
        internal static string zFormEventLogViewer_Header_DateTime {
            get {
                return ResourceManager.GetString("zFormEventLogViewer_Header_DateTime", resourceCulture);
            }
        }
        
        internal static string zFormEventLogViewer_Header_EventID {
            get {
                return ResourceManager.GetString("zFormEventLogViewer_Header_EventID", resourceCulture);
            }
        }
        
        internal static string zFormEventLogViewer_Header_Level {
            get {
                return ResourceManager.GetString("zFormEventLogViewer_Header_Level", resourceCulture);
            }
        }
        
        internal static string zFormEventLogViewer_Header_Message {
            get {
                return ResourceManager.GetString("zFormEventLogViewer_Header_Message", resourceCulture);
            }
        }
        
        internal static string zFormEventLogViewer_Header_Source {
            get {
                return ResourceManager.GetString("zFormEventLogViewer_Header_Source", resourceCulture);
            }
        }
        
        internal static string zFormEventLogViewer_Messagebox_EventLogClear {
            get {
                return ResourceManager.GetString("zFormEventLogViewer_Messagebox_EventLogClear", resourceCulture);
            }
        }
        
        internal static string zFormEventLogViewer_Status_LogDisabled {
            get {
                return ResourceManager.GetString("zFormEventLogViewer_Status_LogDisabled", resourceCulture);
            }
        }
        
        internal static string zFormEventLogViewer_Status_LogLoaded {
            get {
                return ResourceManager.GetString("zFormEventLogViewer_Status_LogLoaded", resourceCulture);
            }
        }
        
        internal static string zFormEventLogViewer_Status_LogLoading {
            get {
                return ResourceManager.GetString("zFormEventLogViewer_Status_LogLoading", resourceCulture);
            }
        }
        
        internal static string zFormEventLogViewer_Status_LogOpenError {
            get {
                return ResourceManager.GetString("zFormEventLogViewer_Status_LogOpenError", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_Cancel {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_Cancel", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_DoVoidFill {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_DoVoidFill", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_Download {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_Download", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_E {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_E", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_FavoriteAdd {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_FavoriteAdd", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_FavoriteEdit {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_FavoriteEdit", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_FavoritePaste {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_FavoritePaste", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_Home {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_Home", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_Latitude {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_Latitude", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_Longitude {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_Longitude", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_N {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_N", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_NE {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_NE", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_NW {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_NW", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_S {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_S", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_SaveFilespec {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_SaveFilespec", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_SaveSourceDem {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_SaveSourceDem", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_SaveSourceDemFolder {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_SaveSourceDemFolder", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_SaveSourceFilesFolder {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_SaveSourceFilesFolder", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_SaveSourceTiles {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_SaveSourceTiles", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_SE {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_SE", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_SW {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_SW", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_TileX {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_TileX", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_TileY {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_TileY", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_VoidFillFillHolesDistance {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_VoidFillFillHolesDistance", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_VoidFillVoidFixThreshold {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_VoidFillVoidFixThreshold", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_W {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_W", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_ContextHelp_ZoomLevel {
            get {
                return ResourceManager.GetString("zFormExplorer_ContextHelp_ZoomLevel", resourceCulture);
            }
        }
        
        internal static string zformExplorer_Error_AllocatingBaseDatamap {
            get {
                return ResourceManager.GetString("zformExplorer_Error_AllocatingBaseDatamap", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_Error_InsufficentFreeMemory {
            get {
                return ResourceManager.GetString("zFormExplorer_Error_InsufficentFreeMemory", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_FavoriteInput_Prompt {
            get {
                return ResourceManager.GetString("zFormExplorer_FavoriteInput_Prompt", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_FavoriteInput_Response {
            get {
                return ResourceManager.GetString("zFormExplorer_FavoriteInput_Response", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_FavoriteInput_Title {
            get {
                return ResourceManager.GetString("zFormExplorer_FavoriteInput_Title", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_Wait_DownloadingTiles {
            get {
                return ResourceManager.GetString("zFormExplorer_Wait_DownloadingTiles", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_Wait_FetchingHomeTiles {
            get {
                return ResourceManager.GetString("zFormExplorer_Wait_FetchingHomeTiles", resourceCulture);
            }
        }
        
        internal static string zFormExplorer_Wait_FetchingLastLocation {
            get {
                return ResourceManager.GetString("zFormExplorer_Wait_FetchingLastLocation", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_Accuracy {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_Accuracy", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_ByteOrder {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_ByteOrder", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_CellSize {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_CellSize", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_ColorSource {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_ColorSource", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_Comment {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_Comment", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_Compression {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_Compression", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_DataType {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_DataType", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_DelimiterType {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_DelimiterType", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_FieldPadding {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_FieldPadding", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_FileOffset {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_FileOffset", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_FileScale {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_FileScale", resourceCulture);
            }
        }
        
        internal static string zFormExport_ContextHelp_HeaderType {
            get {
                return ResourceManager.GetString("zFormExport_ContextHelp_HeaderType", resourceCulture);
            }
        }
    }
}
