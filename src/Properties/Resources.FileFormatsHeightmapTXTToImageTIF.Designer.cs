namespace QUAMERA.HMES.Properties {
    
    
    internal partial class Resources {
        
        internal static string zFileFormatsHeightmapTXT_Delimiter_Space {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_Delimiter_Space", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_Delimiter_Tab {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_Delimiter_Tab", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_Delimiter_UnitSeparator {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_Delimiter_UnitSeparator", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_DSV_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_DSV_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_EventLog_LoadFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_EventLog_LoadFileSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_EventLog_SaveFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_EventLog_SaveFileSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_HeaderType_Comment {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_HeaderType_Comment", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_HeaderType_FieldRFC4180 {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_HeaderType_FieldRFC4180", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_HeaderType_None {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_HeaderType_None", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_LineDelimiter_CR {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_LineDelimiter_CR", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_LineDelimiter_CRLF {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_LineDelimiter_CRLF", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_LineDelimiter_LF {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_LineDelimiter_LF", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_LineDelimiter_RecordSeparator {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_LineDelimiter_RecordSeparator", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_PSV_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_PSV_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_RSV_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_RSV_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_SSV_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_SSV_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_TAB_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_TAB_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_TSV_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_TSV_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_TXT_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_TXT_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_TXT_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_TXT_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_TXT_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_TXT_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_USV_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_USV_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_VP4_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_VP4_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapTXT_XYZ_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapTXT_XYZ_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapXML_Error_ErrorReadingXmlDocument {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapXML_Error_ErrorReadingXmlDocument", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapXML_Error_InvalidXmlDocument {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapXML_Error_InvalidXmlDocument", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapXML_EventLog_GetPropertiesSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapXML_EventLog_GetPropertiesSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapXML_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapXML_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapXML_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapXML_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHeightmapXML_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHeightmapXML_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Compression_GZip {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Compression_GZip", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Compression_None {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Compression_None", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Error_BadCompression {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Error_BadCompression", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Error_BadDataType {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Error_BadDataType", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Error_BadDimension {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Error_BadDimension", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Error_BadFileSize {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Error_BadFileSize", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Error_BadHeaderID {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Error_BadHeaderID", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Error_BadScale {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Error_BadScale", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Error_BadVersion {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Error_BadVersion", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Error_FileTooShort {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Error_FileTooShort", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_EventLog_FileLoadSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_EventLog_FileLoadSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_EventLog_FileSaveSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_EventLog_FileSaveSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_EventLog_GetPropertiesSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_EventLog_GetPropertiesSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Status_Opening {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Status_Opening", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Status_Saved {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Status_Saved", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSmap_Status_Saving {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSmap_Status_Saving", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_BlockListRead {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_BlockListRead", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_DatamapRead {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_DatamapRead", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_DatamapWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_DatamapWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_Error_BadFileLinkage {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_Error_BadFileLinkage", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_ExtractorsRead {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_ExtractorsRead", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_ExtractorsWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_ExtractorsWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_FileIDWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_FileIDWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_FooterWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_FooterWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_GeneratorsRead {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_GeneratorsRead", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_GeneratorsWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_GeneratorsWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_HeaderParsed {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_HeaderParsed", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_HeaderRead {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_HeaderRead", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_HeaderWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_HeaderWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_ModifiersRead {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_ModifiersRead", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_ModifiersWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_ModifiersWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_ProjectFileLoaded {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_ProjectFileLoaded", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_ProjectFileNotFullyLoaded {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_ProjectFileNotFullyLoaded", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_ProjectFileSaved {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_ProjectFileSaved", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_ProjectPropertiesRead {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_ProjectPropertiesRead", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_ProjectPropertiesWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_ProjectPropertiesWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_SceneObjectsRead {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_SceneObjectsRead", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_SceneObjectsWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_SceneObjectsWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_TerrainMaterialRead {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_TerrainMaterialRead", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_TerrainMaterialWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_TerrainMaterialWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_TerrainStackRead {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_TerrainStackRead", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_TerrainStackWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_TerrainStackWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_ThumbnailRead {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_ThumbnailRead", resourceCulture);
            }
        }
        
        internal static string zFileFormatsHmesTSworld_EventLog_ThumbnailWritten {
            get {
                return ResourceManager.GetString("zFileFormatsHmesTSworld_EventLog_ThumbnailWritten", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageBMP_Error_BadFileLength {
            get {
                return ResourceManager.GetString("zFileFormatsImageBMP_Error_BadFileLength", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageBMP_Error_BadHeaderFileSize {
            get {
                return ResourceManager.GetString("zFileFormatsImageBMP_Error_BadHeaderFileSize", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageBMP_Error_BadHeaderFileType {
            get {
                return ResourceManager.GetString("zFileFormatsImageBMP_Error_BadHeaderFileType", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageBMP_Error_BIHBCHMissing {
            get {
                return ResourceManager.GetString("zFileFormatsImageBMP_Error_BIHBCHMissing", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageBMP_Error_NoCompressed {
            get {
                return ResourceManager.GetString("zFileFormatsImageBMP_Error_NoCompressed", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageBMP_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsImageBMP_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageBMP_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsImageBMP_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageBMP_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsImageBMP_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageBMP_Msg_BMPNotG16 {
            get {
                return ResourceManager.GetString("zFileFormatsImageBMP_Msg_BMPNotG16", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageGIF_Error_InvalidFile {
            get {
                return ResourceManager.GetString("zFileFormatsImageGIF_Error_InvalidFile", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageGIF_Error_UnsupportedFile {
            get {
                return ResourceManager.GetString("zFileFormatsImageGIF_Error_UnsupportedFile", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageGIF_EventLog_GetProperties_Successful {
            get {
                return ResourceManager.GetString("zFileFormatsImageGIF_EventLog_GetProperties_Successful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageGIF_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsImageGIF_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageGIF_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsImageGIF_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageGIF_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsImageGIF_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageJPG_Error_InvalidFile {
            get {
                return ResourceManager.GetString("zFileFormatsImageJPG_Error_InvalidFile", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageJPG_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsImageJPG_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageJPG_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsImageJPG_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageJPG_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsImageJPG_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageJXR_Error_InvalidFile {
            get {
                return ResourceManager.GetString("zFileFormatsImageJXR_Error_InvalidFile", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageJXR_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsImageJXR_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageJXR_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsImageJXR_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageJXR_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsImageJXR_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImagePNG_Error_InvalidImageHeader {
            get {
                return ResourceManager.GetString("zFileFormatsImagePNG_Error_InvalidImageHeader", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImagePNG_Error_InvalidSignature {
            get {
                return ResourceManager.GetString("zFileFormatsImagePNG_Error_InvalidSignature", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImagePNG_EventLog_GetProperties_Successful {
            get {
                return ResourceManager.GetString("zFileFormatsImagePNG_EventLog_GetProperties_Successful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImagePNG_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsImagePNG_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImagePNG_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsImagePNG_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImagePNG_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsImagePNG_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImagePNG_Msg_ImageFormatNotSupported {
            get {
                return ResourceManager.GetString("zFileFormatsImagePNG_Msg_ImageFormatNotSupported", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTGA_Error_InvalidFormat {
            get {
                return ResourceManager.GetString("zFileFormatsImageTGA_Error_InvalidFormat", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTGA_Error_TooSmall {
            get {
                return ResourceManager.GetString("zFileFormatsImageTGA_Error_TooSmall", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTGA_Error_UnsupportedFormat {
            get {
                return ResourceManager.GetString("zFileFormatsImageTGA_Error_UnsupportedFormat", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTGA_EventLog_GetPropertiesSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsImageTGA_EventLog_GetPropertiesSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTGA_EventLog_LoadFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsImageTGA_EventLog_LoadFileSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTGA_EventLog_SaveFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsImageTGA_EventLog_SaveFileSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTGA_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsImageTGA_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTGA_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsImageTGA_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTGA_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsImageTGA_Message_Save", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTGA_Version_1 {
            get {
                return ResourceManager.GetString("zFileFormatsImageTGA_Version_1", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTGA_Version_2 {
            get {
                return ResourceManager.GetString("zFileFormatsImageTGA_Version_2", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Compression_CCIT4 {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Compression_CCIT4", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Compression_CCIT6 {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Compression_CCIT6", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Compression_Huffman {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Compression_Huffman", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Compression_JPG {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Compression_JPG", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Compression_LZW {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Compression_LZW", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Compression_None {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Compression_None", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Compression_Packbit {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Compression_Packbit", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Compression_ZIP {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Compression_ZIP", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadByteorder {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadByteorder", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadCompression {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadCompression", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDBits {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDBits", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDColormap {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDColormap", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDCompression {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDCompression", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDCount {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDCount", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDEntries {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDEntries", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDLength {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDLength", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDOrientation {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDOrientation", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDPmi {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDPmi", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDPointer {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDPointer", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDRows {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDRows", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDSamples {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDSamples", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDStrip {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDStrip", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDStripoffset {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDStripoffset", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadIFDWidth {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadIFDWidth", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadMagic {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadMagic", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadOrientation {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadOrientation", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadTableCount {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadTableCount", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_BadTableSize {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_BadTableSize", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_Invalid {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_Invalid", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_NoCompression0 {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_NoCompression0", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_NoCompression1 {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_NoCompression1", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_NoMac {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_NoMac", resourceCulture);
            }
        }
    }
}
