/*
 * Exposes culture-dependent text entries as read-only static properties on the Resources class,
 * each resolved by name at the moment it is read. Every getter passes a string key equal to its
 * own property name, together with the shared resourceCulture value, to ResourceManager.GetString,
 * and returns whatever that call yields. No property keeps its result, so two reads can differ if
 * resourceCulture changes between them. Keys are grouped by prefix: image and mesh file formats,
 * file layout options, file loading and handling, filter choices, and form text. Callers need no
 * instance, and the properties can be read in any order.
 */
namespace QUAMERA.HMES.Properties {
    internal partial class Resources {
        
        /// <summary>
        /// The two NoOrientation keys differ only in their trailing digit, so each property must
        /// keep its own digit in its literal. If the digits were swapped, each getter would quietly
        /// return the other entry, with no compile-time or run-time error, because both keys exist.
        /// </summary>
        internal static string zFileFormatsImageTIF_Error_NoOrientation0 {
            get {
                // Every getter in the class follows this shape: the literal passed to GetString
                // matches the property name exactly. Reading
                // zFileFormatsImageTIF_Error_NoOrientation0 asks for the key
                // "zFileFormatsImageTIF_Error_NoOrientation0". Renaming the property through a
                // refactor leaves the literal untouched, so the lookup keeps working. Editing the
                // literal instead needs a resource entry with the new name, or the lookup finds
                // nothing.
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_NoOrientation0", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_NoOrientation1 {
            get {
                // With the standard System.Resources.ResourceManager, a null culture argument
                // means the current UI culture is used. A key with no entry gives null rather than
                // an exception, so code that formats or concatenates these results should allow
                // for null.
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_NoOrientation1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TIF group holds four error keys (the two orientation keys, Unknown and Unsupported)
        /// and three message keys. That Load/Parse/Save message trio recurs in every mesh format
        /// group below, so a new format group can follow the same pattern.
        /// </summary>
        internal static string zFileFormatsImageTIF_Error_Unknown {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_Unknown", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Error_Unsupported {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Error_Unsupported", resourceCulture);
            }
        }
        
        /// <summary>
        /// Message_Load, Message_Parse and Message_Save are three separate keys, not one entry
        /// taking a parameter. Each can therefore hold its own text per culture, and a caller picks
        /// the stage by picking the property.
        /// </summary>
        internal static string zFileFormatsImageTIF_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsImageTIF_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsImageTIF_Message_Save", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses the bare zFileFormatsMesh prefix with no format segment. It is the one
        /// mesh entry here that belongs to no single format's group.
        /// </summary>
        internal static string zFileFormatsMesh_Error_InvalidVertexCount {
            get {
                return ResourceManager.GetString("zFileFormatsMesh_Error_InvalidVertexCount", resourceCulture);
            }
        }
        
        /// <summary>
        /// The A3DS group has six keys: an InvalidFile error, a save-success event-log entry, a
        /// triangle-count export entry, and the Load/Parse/Save trio.
        /// </summary>
        internal static string zFileFormatsMeshA3DS_Error_InvalidFile {
            get {
                return ResourceManager.GetString("zFileFormatsMeshA3DS_Error_InvalidFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// The save-success keys use FileSaveSuccessful in the A3DS and ASE groups but SaveFile… in
        /// the OBJ, STL, T3D and TXT groups. A literal must follow the word order of its own group.
        /// A mixed form such as zFileFormatsMeshA3DS_EventLog_SaveFileSuccessful is not one of the
        /// keys read here.
        /// </summary>
        internal static string zFileFormatsMeshA3DS_EventLog_FileSaveSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsMeshA3DS_EventLog_FileSaveSuccessful", resourceCulture);
            }
        }
        
        /// <summary>
        /// Export_TriangleCountLimit is the only key with an Export segment. The getter takes no
        /// arguments, so any count a caller wants to show alongside it has to come from that
        /// caller.
        /// </summary>
        internal static string zFileFormatsMeshA3DS_Export_TriangleCountLimit {
            get {
                return ResourceManager.GetString("zFileFormatsMeshA3DS_Export_TriangleCountLimit", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshA3DS_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsMeshA3DS_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshA3DS_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsMeshA3DS_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshA3DS_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsMeshA3DS_Message_Save", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ASE group has four keys: one save-success event-log entry and the Load/Parse/Save
        /// trio. It has no error keys of its own.
        /// </summary>
        internal static string zFileFormatsMeshASE_EventLog_FileSaveSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsMeshASE_EventLog_FileSaveSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshASE_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsMeshASE_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshASE_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsMeshASE_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshASE_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsMeshASE_Message_Save", resourceCulture);
            }
        }
        
        /// <summary>
        /// At seven keys, OBJ has the most error keys of any format here. They split into
        /// facet-list keys (Facet, Line, Quads), vertex-list keys (Line, Vertex), and the two
        /// object-count keys MultipleObjectsInFile and NoObjectsInFile, each a separate entry.
        /// </summary>
        internal static string zFileFormatsMeshOBJ_Error_BadFacetListFacet {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_Error_BadFacetListFacet", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshOBJ_Error_BadFacetListLine {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_Error_BadFacetListLine", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshOBJ_Error_BadFacetListQuads {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_Error_BadFacetListQuads", resourceCulture);
            }
        }
        
        /// <summary>
        /// STL repeats the BadVertexListLine and BadVertexListVertex suffixes, but the format
        /// segment is part of the key. Reading the OBJ property therefore never returns the STL
        /// entry, and the reverse holds too.
        /// </summary>
        internal static string zFileFormatsMeshOBJ_Error_BadVertexListLine {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_Error_BadVertexListLine", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshOBJ_Error_BadVertexListVertex {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_Error_BadVertexListVertex", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshOBJ_Error_MultipleObjectsInFile {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_Error_MultipleObjectsInFile", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshOBJ_Error_NoObjectsInFile {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_Error_NoObjectsInFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// OBJ is the only format group with a GetPropertiesSuccessful event-log key. Together with
        /// its separate LoadFile and SaveFile success keys, it has three event-log entries.
        /// </summary>
        internal static string zFileFormatsMeshOBJ_EventLog_GetPropertiesSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_EventLog_GetPropertiesSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshOBJ_EventLog_LoadFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_EventLog_LoadFileSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshOBJ_EventLog_SaveFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_EventLog_SaveFileSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshOBJ_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshOBJ_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshOBJ_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_Message_Save", resourceCulture);
            }
        }
        
        /// <summary>
        /// NoComment is the one OBJ key outside the Error, EventLog and Message categories.
        /// </summary>
        internal static string zFileFormatsMeshOBJ_NoComment {
            get {
                return ResourceManager.GetString("zFileFormatsMeshOBJ_NoComment", resourceCulture);
            }
        }
        
        /// <summary>
        /// STL has six error keys. InvalidFile shares its suffix with the A3DS group, yet resolves
        /// to a different entry because of the prefix. NonPlanar and NoVertexLines sit beside the
        /// vertex-list keys.
        /// </summary>
        internal static string zFileFormatsMeshSTL_Error_BadVertexIndexCount {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_Error_BadVertexIndexCount", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshSTL_Error_BadVertexListLine {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_Error_BadVertexListLine", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshSTL_Error_BadVertexListVertex {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_Error_BadVertexListVertex", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshSTL_Error_InvalidFile {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_Error_InvalidFile", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshSTL_Error_NonPlanar {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_Error_NonPlanar", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshSTL_Error_NoVertexLines {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_Error_NoVertexLines", resourceCulture);
            }
        }
        
        /// <summary>
        /// STL is the only format with separate Ascii and Binary success keys, for both loading and
        /// saving, four in all. A caller writing a log line must pick the key that matches the
        /// variant it handled.
        /// </summary>
        internal static string zFileFormatsMeshSTL_EventLog_LoadFileAsciiSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_EventLog_LoadFileAsciiSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshSTL_EventLog_LoadFileBinarySuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_EventLog_LoadFileBinarySuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshSTL_EventLog_SaveFileAsciiSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_EventLog_SaveFileAsciiSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshSTL_EventLog_SaveFileBinarySuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_EventLog_SaveFileBinarySuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshSTL_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshSTL_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshSTL_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsMeshSTL_Message_Save", resourceCulture);
            }
        }
        
        /// <summary>
        /// The T3D group has four keys and no error keys: a SaveFileSuccessful event-log entry and
        /// the Load/Parse/Save trio.
        /// </summary>
        internal static string zFileFormatsMeshT3D_EventLog_SaveFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsMeshT3D_EventLog_SaveFileSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshT3D_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsMeshT3D_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshT3D_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsMeshT3D_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshT3D_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsMeshT3D_Message_Save", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TXT group mirrors the T3D group key for key; only the format segment differs.
        /// Copying a getter from one group to the other means changing that segment in both the
        /// property name and the literal.
        /// </summary>
        internal static string zFileFormatsMeshTXT_EventLog_SaveFileSuccessful {
            get {
                return ResourceManager.GetString("zFileFormatsMeshTXT_EventLog_SaveFileSuccessful", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshTXT_Message_Load {
            get {
                return ResourceManager.GetString("zFileFormatsMeshTXT_Message_Load", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshTXT_Message_Parse {
            get {
                return ResourceManager.GetString("zFileFormatsMeshTXT_Message_Parse", resourceCulture);
            }
        }
        
        internal static string zFileFormatsMeshTXT_Message_Save {
            get {
                return ResourceManager.GetString("zFileFormatsMeshTXT_Message_Save", resourceCulture);
            }
        }
        
        /// <summary>
        /// This is the only key with the zFileIO prefix, and its getter returns the stored entry
        /// unchanged.
        /// </summary>
        internal static string zFileIO_Binary_GetDataRange {
            get {
                return ResourceManager.GetString("zFileIO_Binary_GetDataRange", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are twelve DataType keys: seven without a leading U (Byte, Double, Integer, Long,
        /// SByte, Short, Single) and five with one (UDouble, UInteger, ULong, UShort, USingle).
        /// Each is an independent lookup, so adding a type takes both a new property and a resource
        /// entry of the same name.
        /// </summary>
        internal static string zFileLayout_DataType_Byte {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_Byte", resourceCulture);
            }
        }
        
        internal static string zFileLayout_DataType_Double {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_Double", resourceCulture);
            }
        }
        
        internal static string zFileLayout_DataType_Integer {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_Integer", resourceCulture);
            }
        }
        
        internal static string zFileLayout_DataType_Long {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_Long", resourceCulture);
            }
        }
        
        internal static string zFileLayout_DataType_SByte {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_SByte", resourceCulture);
            }
        }
        
        internal static string zFileLayout_DataType_Short {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_Short", resourceCulture);
            }
        }
        
        internal static string zFileLayout_DataType_Single {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_Single", resourceCulture);
            }
        }
        
        internal static string zFileLayout_DataType_UDouble {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_UDouble", resourceCulture);
            }
        }
        
        internal static string zFileLayout_DataType_UInteger {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_UInteger", resourceCulture);
            }
        }
        
        internal static string zFileLayout_DataType_ULong {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_ULong", resourceCulture);
            }
        }
        
        internal static string zFileLayout_DataType_UShort {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_UShort", resourceCulture);
            }
        }
        
        internal static string zFileLayout_DataType_USingle {
            get {
                return ResourceManager.GetString("zFileLayout_DataType_USingle", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are two byte-order keys. By the common convention also used in TIFF headers, Intel
        /// order is little-endian and Motorola order is big-endian. These getters carry no
        /// byte-order logic and only return the stored text.
        /// </summary>
        internal static string zFileLayout_Endian_Intel {
            get {
                return ResourceManager.GetString("zFileLayout_Endian_Intel", resourceCulture);
            }
        }
        
        internal static string zFileLayout_Endian_Motorola {
            get {
                return ResourceManager.GetString("zFileLayout_Endian_Motorola", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are four line-ending keys: three named after the CR, CRLF and LF sequences
        /// (carriage return, carriage return plus line feed, line feed), plus Auto. No delimiter
        /// characters are produced here; each key only selects a stored string.
        /// </summary>
        internal static string zFileLayout_EOLDelimiter_Auto {
            get {
                return ResourceManager.GetString("zFileLayout_EOLDelimiter_Auto", resourceCulture);
            }
        }
        
        internal static string zFileLayout_EOLDelimiter_CR {
            get {
                return ResourceManager.GetString("zFileLayout_EOLDelimiter_CR", resourceCulture);
            }
        }
        
        internal static string zFileLayout_EOLDelimiter_CRLF {
            get {
                return ResourceManager.GetString("zFileLayout_EOLDelimiter_CRLF", resourceCulture);
            }
        }
        
        internal static string zFileLayout_EOLDelimiter_LF {
            get {
                return ResourceManager.GetString("zFileLayout_EOLDelimiter_LF", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are two padding keys, Space and Zero. Each getter returns the stored entry as a
        /// string, whatever its content, and nothing here turns it into a character.
        /// </summary>
        internal static string zFileLayout_FixedFieldPaddingChar_Space {
            get {
                return ResourceManager.GetString("zFileLayout_FixedFieldPaddingChar_Space", resourceCulture);
            }
        }
        
        internal static string zFileLayout_FixedFieldPaddingChar_Zero {
            get {
                return ResourceManager.GetString("zFileLayout_FixedFieldPaddingChar_Zero", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are three MeshZOffset keys: Absolute, ObjectCenter and RangeCenter. Each is looked
        /// up on its own, so changing one entry does not affect the others.
        /// </summary>
        internal static string zFileLayout_MeshZOffset_Absolute {
            get {
                return ResourceManager.GetString("zFileLayout_MeshZOffset_Absolute", resourceCulture);
            }
        }
        
        internal static string zFileLayout_MeshZOffset_ObjectCenter {
            get {
                return ResourceManager.GetString("zFileLayout_MeshZOffset_ObjectCenter", resourceCulture);
            }
        }
        
        internal static string zFileLayout_MeshZOffset_RangeCenter {
            get {
                return ResourceManager.GetString("zFileLayout_MeshZOffset_RangeCenter", resourceCulture);
            }
        }
        
        /// <summary>
        /// These four Orientation keys cover every pairing of the LR/RL and TB/BT segments, two
        /// times two. A key outside those four combinations has no property here.
        /// </summary>
        internal static string zFileLayout_Orientation_LRBT {
            get {
                return ResourceManager.GetString("zFileLayout_Orientation_LRBT", resourceCulture);
            }
        }
        
        internal static string zFileLayout_Orientation_LRTB {
            get {
                return ResourceManager.GetString("zFileLayout_Orientation_LRTB", resourceCulture);
            }
        }
        
        internal static string zFileLayout_Orientation_RLBT {
            get {
                return ResourceManager.GetString("zFileLayout_Orientation_RLBT", resourceCulture);
            }
        }
        
        internal static string zFileLayout_Orientation_RLTB {
            get {
                return ResourceManager.GetString("zFileLayout_Orientation_RLTB", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are three RangeConversion keys: Direct, Normalize and Scale. zFileScale_Scale
        /// further down is a different key, so reading this Scale property never returns that
        /// entry.
        /// </summary>
        internal static string zFileLayout_RangeConversion_Direct {
            get {
                return ResourceManager.GetString("zFileLayout_RangeConversion_Direct", resourceCulture);
            }
        }
        
        internal static string zFileLayout_RangeConversion_Normalize {
            get {
                return ResourceManager.GetString("zFileLayout_RangeConversion_Normalize", resourceCulture);
            }
        }
        
        internal static string zFileLayout_RangeConversion_Scale {
            get {
                return ResourceManager.GetString("zFileLayout_RangeConversion_Scale", resourceCulture);
            }
        }
        
        /// <summary>
        /// LoadingData and SavingData are a pair under the zFileLoadSave prefix, one per direction.
        /// </summary>
        internal static string zFileLoadSave_LoadingData {
            get {
                return ResourceManager.GetString("zFileLoadSave_LoadingData", resourceCulture);
            }
        }
        
        internal static string zFileLoadSave_SavingData {
            get {
                return ResourceManager.GetString("zFileLoadSave_SavingData", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key uses a Msg segment where the format groups spell out Message. The literal must
        /// keep that exact spelling to match the entry.
        /// </summary>
        internal static string zFileSaveHeader_Msg_Error {
            get {
                return ResourceManager.GetString("zFileSaveHeader_Msg_Error", resourceCulture);
            }
        }
        
        /// <summary>
        /// zFileScale_Normal and zFileScale_Scale are the only two keys under the zFileScale
        /// prefix.
        /// </summary>
        internal static string zFileScale_Normal {
            get {
                return ResourceManager.GetString("zFileScale_Normal", resourceCulture);
            }
        }
        
        internal static string zFileScale_Scale {
            get {
                return ResourceManager.GetString("zFileScale_Scale", resourceCulture);
            }
        }
        
        /// <summary>
        /// ConfirmOverwrite and ConfirmOverwrite_EventLog are separate entries. The first key is a
        /// prefix of the second, but GetString matches whole names, so reading the shorter key
        /// never yields the longer entry.
        /// </summary>
        internal static string zFilex_ConfirmOverwrite {
            get {
                return ResourceManager.GetString("zFilex_ConfirmOverwrite", resourceCulture);
            }
        }
        
        internal static string zFilex_ConfirmOverwrite_EventLog {
            get {
                return ResourceManager.GetString("zFilex_ConfirmOverwrite_EventLog", resourceCulture);
            }
        }
        
        /// <summary>
        /// Every Filex key from here on ends in _EventLog. They cover backup creation, renaming (a
        /// failure entry and a to-backup entry), deletion, and sending to the recycle bin, which
        /// has its own failure entry.
        /// </summary>
        internal static string zFilex_CreateFileBackup_EventLog {
            get {
                return ResourceManager.GetString("zFilex_CreateFileBackup_EventLog", resourceCulture);
            }
        }
        
        internal static string zFilex_RenameFileFailed_EventLog {
            get {
                return ResourceManager.GetString("zFilex_RenameFileFailed_EventLog", resourceCulture);
            }
        }
        
        internal static string zFilex_RenameFileToBackup_EventLog {
            get {
                return ResourceManager.GetString("zFilex_RenameFileToBackup_EventLog", resourceCulture);
            }
        }
        
        internal static string zFilex_SafeFileDelete_EventLog {
            get {
                return ResourceManager.GetString("zFilex_SafeFileDelete_EventLog", resourceCulture);
            }
        }
        
        internal static string zFilex_SendFileToRecycleBin_EventLog {
            get {
                return ResourceManager.GetString("zFilex_SendFileToRecycleBin_EventLog", resourceCulture);
            }
        }
        
        internal static string zFilex_SendFileToRecycleBin_Failure_EventLog {
            get {
                return ResourceManager.GetString("zFilex_SendFileToRecycleBin_Failure_EventLog", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are twenty-nine Combine keys, numbered 00 through 28 with no gaps. The two-digit
        /// padding keeps text order in step with numeric order: CombineType09 sorts before
        /// CombineType10, while an unpadded 9 would sort after 10 because '1' &lt; '9'. The number
        /// is part of the key literal, so renumbering means changing the property name, the literal
        /// and the resource entry together.
        /// </summary>
        internal static string zFilter_Combine_CombineType00_None {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType00_None", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType01_Additive {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType01_Additive", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType02_Subtractive {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType02_Subtractive", resourceCulture);
            }
        }
        
        /// <summary>
        /// Short and long arithmetic names sit side by side: 03_Mul and 04_Div next to 07_Multiply
        /// and 08_Divide, and 01_Additive and 02_Subtractive next to 05_Add and 06_Subtract. These
        /// are distinct keys, and none is an alias for another.
        /// </summary>
        internal static string zFilter_Combine_CombineType03_Mul {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType03_Mul", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType04_Div {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType04_Div", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType05_Add {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType05_Add", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType06_Subtract {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType06_Subtract", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType07_Multiply {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType07_Multiply", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType08_Divide {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType08_Divide", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType09_Modulus {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType09_Modulus", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType10_NthRoot {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType10_NthRoot", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType11_Power {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType11_Power", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType12_And {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType12_And", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType13_Or {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType13_Or", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType14_Xor {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType14_Xor", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType15_Average {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType15_Average", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType16_Max {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType16_Max", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType17_Min {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType17_Min", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType18_Median {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType18_Median", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType19_Dodge {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType19_Dodge", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType20_Burn {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType20_Burn", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType21_Percent {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType21_Percent", resourceCulture);
            }
        }
        
        /// <summary>
        /// Keys 22 through 25 carry comparison names, and 26 through 28 are If, Replace and Mask.
        /// Each getter still returns only its stored string.
        /// </summary>
        internal static string zFilter_Combine_CombineType22_Equal {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType22_Equal", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType23_NonEqual {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType23_NonEqual", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType24_Lower {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType24_Lower", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType25_Higher {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType25_Higher", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType26_If {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType26_If", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType27_Replace {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType27_Replace", resourceCulture);
            }
        }
        
        internal static string zFilter_Combine_CombineType28_Mask {
            get {
                return ResourceManager.GetString("zFilter_Combine_CombineType28_Mask", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are three keys under EdgeDetection_Sobel: Prewitt, Scharr and Sobel, the names of
        /// well-known gradient kernels. The shared Sobel segment belongs to every key, so the
        /// repeated word in zFilter_EdgeDetection_Sobel_Sobel is required for that lookup.
        /// </summary>
        internal static string zFilter_EdgeDetection_Sobel_Prewitt {
            get {
                return ResourceManager.GetString("zFilter_EdgeDetection_Sobel_Prewitt", resourceCulture);
            }
        }
        
        internal static string zFilter_EdgeDetection_Sobel_Scharr {
            get {
                return ResourceManager.GetString("zFilter_EdgeDetection_Sobel_Scharr", resourceCulture);
            }
        }
        
        internal static string zFilter_EdgeDetection_Sobel_Sobel {
            get {
                return ResourceManager.GetString("zFilter_EdgeDetection_Sobel_Sobel", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are fifteen button keys under zForm_ContextHelp, from ButtonAccept to ButtonSave.
        /// Being static and needing no instance, they can be read by any form.
        /// </summary>
        internal static string zForm_ContextHelp_ButtonAccept {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonAccept", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonBrowse {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonBrowse", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonBuild {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonBuild", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonCancel {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonCancel", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonClose {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonClose", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonCopy {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonCopy", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonDefault {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonDefault", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonInspect {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonInspect", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonNew {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonNew", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonOK {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonOK", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonOpen {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonOpen", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonPaste {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonPaste", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonPreview {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonPreview", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonReset {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonReset", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ButtonSave {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ButtonSave", resourceCulture);
            }
        }
        
        /// <summary>
        /// The remaining ContextHelp keys cover dimension and offset calculation, datamap width and
        /// length, a resolution value, file version, header-file exists, save and view, a
        /// width/length lock, projection and world file views, and UEDialog. UEDialog is used as it
        /// stands.
        /// </summary>
        internal static string zForm_ContextHelp_CalculateDimensions {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_CalculateDimensions", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_CalculateFileDataOffset {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_CalculateFileDataOffset", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_DatamapLength {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_DatamapLength", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_DatamapWidth {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_DatamapWidth", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_DemResolutionValue {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_DemResolutionValue", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_FileDataOffset {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_FileDataOffset", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_FileVersion {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_FileVersion", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_HeaderFileExists {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_HeaderFileExists", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_HeaderFileSave {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_HeaderFileSave", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_HeaderFileView {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_HeaderFileView", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_LockWidthLength {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_LockWidthLength", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_ProjectionFileView {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_ProjectionFileView", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_UEDialog {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_UEDialog", resourceCulture);
            }
        }
        
        internal static string zForm_ContextHelp_WorldFileView {
            get {
                return ResourceManager.GetString("zForm_ContextHelp_WorldFileView", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are nine zFormAbout keys, from Company through Version. Each is read
        /// independently, with the same culture rule as every other entry.
        /// </summary>
        internal static string zFormAbout_Company {
            get {
                return ResourceManager.GetString("zFormAbout_Company", resourceCulture);
            }
        }
        
        internal static string zFormAbout_Credits {
            get {
                return ResourceManager.GetString("zFormAbout_Credits", resourceCulture);
            }
        }
        
        internal static string zFormAbout_GeoInfo {
            get {
                return ResourceManager.GetString("zFormAbout_GeoInfo", resourceCulture);
            }
        }
        
        internal static string zFormAbout_GL {
            get {
                return ResourceManager.GetString("zFormAbout_GL", resourceCulture);
            }
        }
        
        internal static string zFormAbout_Notice {
            get {
                return ResourceManager.GetString("zFormAbout_Notice", resourceCulture);
            }
        }
        
        /// <summary>
        /// OS32 and OS64 are separate entries, and neither getter chooses between them. The choice
        /// rests with whoever reads them.
        /// </summary>
        internal static string zFormAbout_OS32 {
            get {
                return ResourceManager.GetString("zFormAbout_OS32", resourceCulture);
            }
        }
        
        internal static string zFormAbout_OS64 {
            get {
                return ResourceManager.GetString("zFormAbout_OS64", resourceCulture);
            }
        }
        
        internal static string zFormAbout_TitleText {
            get {
                return ResourceManager.GetString("zFormAbout_TitleText", resourceCulture);
            }
        }
        
        internal static string zFormAbout_Version {
            get {
                return ResourceManager.GetString("zFormAbout_Version", resourceCulture);
            }
        }
        
        /// <summary>
        /// There are three zFormAMPresetsEdit keys: Delete, Presets and Rename.
        /// </summary>
        internal static string zFormAMPresetsEdit_ContextHelp_Delete {
            get {
                return ResourceManager.GetString("zFormAMPresetsEdit_ContextHelp_Delete", resourceCulture);
            }
        }
        
        internal static string zFormAMPresetsEdit_ContextHelp_Presets {
            get {
                return ResourceManager.GetString("zFormAMPresetsEdit_ContextHelp_Presets", resourceCulture);
            }
        }
        
        /// <summary>
        /// New entries added before the closing braces should keep the same getter shape: internal,
        /// static, read-only, and keyed by a literal equal to the property's own name.
        /// </summary>
        internal static string zFormAMPresetsEdit_ContextHelp_Rename {
            get {
                return ResourceManager.GetString("zFormAMPresetsEdit_ContextHelp_Rename", resourceCulture);
            }
        }
    }
}
