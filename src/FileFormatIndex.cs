/*
 * Keeps one master numbering of file formats (EIndex) and, for each number, a display name plus
 * importing, exporting and exported status messages, held in string arrays read by the numeric
 * value of the format. Two narrower enumerations number only the formats offered for opening and
 * for saving, and the translate methods turn such a position into the master EIndex through lookup
 * tables. A file extension is turned into an EIndex by an exact switch, and that EIndex can then
 * index the display-name list. All tables are static and filled once, so every lookup is a plain
 * array read with no shared mutable state.
 */
using System;

namespace QUAMERA.HMES;

/// <summary>
/// Holds only data tables and lookups, with no instance state; every array field is initialized
/// once when the type is first used, so the resource strings are read at that moment and the arrays
/// keep those same strings afterwards.
/// </summary>
internal static class FileFormatIndex
{
//**** TYPE CONSTANTS

	public const int EINDEX_COUNT = ( int )EIndex.All + 1;

	/// <summary>
	/// Values run from None = 0 and TSMap = 1 up to XYZ = 66 and All = 67, so EINDEX_COUNT is 68.
	/// IndexList and the three status lists are positional, one entry per member in exactly this
	/// order including All, so inserting or reordering a member here needs the same change in all
	/// four arrays. The translate tables name members and so follow a reorder on their own.
	/// </summary>
	public enum EIndex
	{
		/// <summary>
		/// Zero is the default value of an EIndex variable and the result of IndexFromExtension for
		/// any unmatched extension, so slot 0 of each list serves both cases.
		/// </summary>
		None,
		
		TSMap,
		TSWorld,
		A3DS,
		ASC,
		ASC_ADESK,
		ASC_ESRI,
		ASE,
		BIL,
		/// <summary>
		/// BMP_GDI and BMP_WIC get the same importing, exporting and exported messages in the lists
		/// below, while BMP_G16 has its own.
		/// </summary>
		BMP_GDI,
		BMP_WIC,
		BMP_G16,
		BT,
		CSV,
		DEM_GTOPO,
		DEM_SDTS,
		DEM_VP4,
		DSV,
		DXF,
		EXR,
		FBX,
		FLT,
		/// <summary>
		/// GIF_GDI and GIF_WIC share one message in each status list, and only GIF_WIC is reached
		/// from an extension or from the open and save tables.
		/// </summary>
		GIF_GDI,
		GIF_WIC,
		HGT,
		JPG_GDI,
		JPG_WIC,
		JXR,
		LWO,
		OBJ,
		PAM,
		PBM,
		PCX,
		PFM,
		PGM,
		/// <summary>
		/// The three plain PNG members share the generic PNG messages, while PNG_WIC_RGB16 and
		/// PNG_WIC_RGB24 each have their own; for example, PNG_WIC is 36 and reads the generic
		/// entry at index 36 of each status list.
		/// </summary>
		PNG_GDI,
		PNG_WIC,
		PNG_LIB,
		PNG_WIC_RGB16,
		PNG_WIC_RGB24,
		PNM,
		PPM,
		PSV,
		R8,
		R16,
		R32,
		R64,
		RAW,
		RSV,
		SB,
		SSV,
		STL,
		T3D,
		TAB,
		TER,
		TGA,
		/// <summary>
		/// All four TIF members share the same TIF messages in every status list, and only TIF_LIB
		/// is returned by IndexFromExtension or stored in the open and save tables.
		/// </summary>
		TIF_GDI,
		TIF_WIC,
		TIF_GEO,
		TIF_LIB,
		TSV,
		TXT,
		TXT_MESH,
		TXT_VP4,
		USV,
		XML,
		XYZ,
		
		/// <summary>
		/// Last member, one past XYZ; it bounds EINDEX_COUNT, has its own name in IndexList, and
		/// holds an empty string in all three status lists.
		/// </summary>
		All
	}
	
	/// <summary>
	/// Numbers only the formats offered for opening, None = 0 through XML = 34 and All = 35. A
	/// value n maps to the EIndex stored at m_iaOpenXlatTable[n], so this enumeration and that
	/// table must keep the same order and length. Each format here has a non-empty entry in
	/// IndexStatusImportingList.
	/// </summary>
	public enum EOpenIndex
	{
		None,
		
		ASC_ESRI,
		BIL,
		BMP_WIC,
		BMP_G16,
		BT,
		DEM_GTOPO,
		DEM_VP4,
		EXR,
		FLT,
		GIF_WIC,
		HGT,
		JPG_WIC,
		JXR,
		OBJ,
		PAM,
		PBM,
		PFM,
		PGM,
		PNG_LIB,
		PNG_WIC_RGB16,
		PNG_WIC_RGB24,
		PNM,
		PPM,
		R8,
		R16,
		R32,
		R64,
		RAW,
		SB,
		STL,
		TER,
		TGA,
		TIF_LIB,
		XML,
		
		/// <summary>
		/// All = 35 is the highest valid argument to TranslateOpenIndex and translates to
		/// EIndex.All, the last entry of the open table.
		/// </summary>
		All
	}
	
	/// <summary>
	/// Numbers only the formats offered for saving, None = 0 and A3DS = 1 through XYZ = 51, with no
	/// All member. m_iaSaveXlatTable holds 52 entries in this same order. Each member except None
	/// has non-empty text in both the exporting and the exported list.
	/// </summary>
	public enum ESaveIndex
	{
		None,
		
		A3DS,
		ASC,
		ASC_ESRI,
		ASE,
		BIL,
		BMP_WIC,
		BMP_G16,
		BT,
		CSV,
		DEM_GTOPO,
		DEM_VP4,
		DSV,
		EXR,
		FBX,
		FLT,
		GIF_WIC,
		HGT,
		JPG_WIC,
		JXR,
		OBJ,
		PAM,
		PBM,
		PFM,
		PGM,
		PNG_LIB,
		PNG_WIC_RGB16,
		PNG_WIC_RGB24,
		PNM,
		PPM,
		PSV,
		R8,
		R16,
		R32,
		R64,
		RAW,
		RSV,
		SB,
		SSV,
		STL,
		T3D,
		TAB,
		TER,
		TGA,
		TIF_LIB,
		TSV,
		TXT,
		TXT_MESH,
		TXT_VP4,
		USV,
		XML,
		/// <summary>
		/// XYZ = 51 is the last member and the highest valid argument to TranslateSaveIndex, which
		/// maps it to EIndex.XYZ = 66.
		/// </summary>
		XYZ
	}

	/// <summary>
	/// Display names, 68 entries read by (int)EIndex, with None at [0] and All at [67]; the EXR
	/// entry is a literal string rather than a resource.
	/// </summary>
	public static string []
	IndexList = new string []
	{
		Properties.Resources.zFileFormatIndex_None,

        Properties.Resources.zFileFormatIndex_TSMap,
        Properties.Resources.zFileFormatIndex_TSWorld,
        Properties.Resources.zFileFormatIndex_3DS,
        Properties.Resources.zFileFormatIndex_ASC,
        Properties.Resources.zFileFormatIndex_ASC_ADESK,
        Properties.Resources.zFileFormatIndex_ASC_ESRI,
        Properties.Resources.zFileFormatIndex_ASE,
        Properties.Resources.zFileFormatIndex_BIL,
		Properties.Resources.zFileFormatIndex_BMP_GDI,
		Properties.Resources.zFileFormatIndex_BMP_WIC,
		Properties.Resources.zFileFormatIndex_BMP_G16,
		Properties.Resources.zFileFormatIndex_BT,
        Properties.Resources.zFileFormatIndex_CSV,
        Properties.Resources.zFileFormatIndex_DEM_GTOPO,
        Properties.Resources.zFileFormatIndex_DEM_SDTS,
        Properties.Resources.zFileFormatIndex_DEM_VP4,
        Properties.Resources.zFileFormatIndex_DSV,
        Properties.Resources.zFileFormatIndex_DXF,
        "EXR image",
        Properties.Resources.zFileFormatIndex_FBX,
        Properties.Resources.zFileFormatIndex_FLT,
		Properties.Resources.zFileFormatIndex_GIF_GDI,
		Properties.Resources.zFileFormatIndex_GIF_WIC,
        Properties.Resources.zFileFormatIndex_HGT,
		Properties.Resources.zFileFormatIndex_JPG_GDI,
		Properties.Resources.zFileFormatIndex_JPG_WIC,
		Properties.Resources.zFileFormatIndex_JXR,
        Properties.Resources.zFileFormatIndex_LWO,
        Properties.Resources.zFileFormatIndex_OBJ,
        Properties.Resources.zFileFormatIndex_PAM,
        Properties.Resources.zFileFormatIndex_PBM,
        Properties.Resources.zFileFormatIndex_PCX,
        Properties.Resources.zFileFormatIndex_PFM,
        Properties.Resources.zFileFormatIndex_PGM,
		Properties.Resources.zFileFormatIndex_PNG_GDI,
		Properties.Resources.zFileFormatIndex_PNG_WIC,
		Properties.Resources.zFileFormatIndex_PNG_LIB,
		Properties.Resources.zFileFormatIndex_PNG_WIC_RGB16,
		Properties.Resources.zFileFormatIndex_PNG_WIC_RGB24,
		Properties.Resources.zFileFormatIndex_PNM,
        Properties.Resources.zFileFormatIndex_PPM,
        Properties.Resources.zFileFormatIndex_PSV,
        Properties.Resources.zFileFormatIndex_R8,
        Properties.Resources.zFileFormatIndex_R16,
        Properties.Resources.zFileFormatIndex_R32,
        Properties.Resources.zFileFormatIndex_R64,
        Properties.Resources.zFileFormatIndex_RAW,
        Properties.Resources.zFileFormatIndex_RSV,
        Properties.Resources.zFileFormatIndex_SB,
        Properties.Resources.zFileFormatIndex_SSV,
        Properties.Resources.zFileFormatIndex_STL,
        Properties.Resources.zFileFormatIndex_T3D,
        Properties.Resources.zFileFormatIndex_TAB,
        Properties.Resources.zFileFormatIndex_TER,
        Properties.Resources.zFileFormatIndex_TGA,
		Properties.Resources.zFileFormatIndex_TIF_GDI,
		Properties.Resources.zFileFormatIndex_TIF_WIC,
		Properties.Resources.zFileFormatIndex_TIF_GEO,
		Properties.Resources.zFileFormatIndex_TIF_LIB,
		Properties.Resources.zFileFormatIndex_TSV,
        Properties.Resources.zFileFormatIndex_TXT,
        Properties.Resources.zFileFormatIndex_TXT_MESH,
        Properties.Resources.zFileFormatIndex_TXT_VP4,
        Properties.Resources.zFileFormatIndex_USV,
        Properties.Resources.zFileFormatIndex_XML,
        Properties.Resources.zFileFormatIndex_XYZ,
        Properties.Resources.zFileFormatIndex_All
	};
	/// <summary>
	/// Importing messages laid out like IndexList. An empty string, never null, is returned for
	/// None, All and each format without an import message, so a caller that displays this text
	/// gets nothing for them. For example, BMP_GDI = 9 and BMP_WIC = 10 both read the same BMP
	/// message.
	/// </summary>
	public static string []
	IndexStatusImportingList = new string []
	{
		String.Empty,

        String.Empty,  // Import not supported for "TSMap".
        String.Empty,  // Import not supported for "TSWorld".
        String.Empty,  // Import not supported for "3DS" format
        String.Empty,  // Import not supported for "ASC (Auto CAD)" format
        String.Empty,  // Import not supported for "ASC_ADESK" format
        Properties.Resources.zFileFormatIndex_Status_Importing_ASC_ESRI,
        String.Empty,  // Import not supported for "ASE" format
        Properties.Resources.zFileFormatIndex_Status_Importing_BIL,
		Properties.Resources.zFileFormatIndex_Status_Importing_BMP,
		Properties.Resources.zFileFormatIndex_Status_Importing_BMP,
		Properties.Resources.zFileFormatIndex_Status_Importing_BMP_G16,
		Properties.Resources.zFileFormatIndex_Status_Importing_BT,
		String.Empty,  // Import not supported for "CSV" format
		Properties.Resources.zFileFormatIndex_Status_Importing_DEM_GTOPO,
		String.Empty,  // Import not supported for "DEM_SDTS" format
		Properties.Resources.zFileFormatIndex_Status_Importing_DEM_VP4,
		String.Empty,  // Import not supported for "DSV" format
		String.Empty,  // Import not supported for "DXF" format
		( "Importing EXR image data ..." ),
		String.Empty,  // Import not supported for "FBX" format
		Properties.Resources.zFileFormatIndex_Status_Importing_FLT,
		Properties.Resources.zFileFormatIndex_Status_Importing_GIF,
		Properties.Resources.zFileFormatIndex_Status_Importing_GIF,
		Properties.Resources.zFileFormatIndex_Status_Importing_HGT,
		Properties.Resources.zFileFormatIndex_Status_Importing_JPG,
		Properties.Resources.zFileFormatIndex_Status_Importing_JPG,
		Properties.Resources.zFileFormatIndex_Status_Importing_JXR,
		String.Empty,  // Import not supported for "LWO" format
		Properties.Resources.zFileFormatIndex_Status_Importing_OBJ,
		Properties.Resources.zFileFormatIndex_Status_Importing_PAM,
		Properties.Resources.zFileFormatIndex_Status_Importing_PBM,
		String.Empty,  // Import not supported for "PCX" format
		Properties.Resources.zFileFormatIndex_Status_Importing_PFM,
		Properties.Resources.zFileFormatIndex_Status_Importing_PGM,
		Properties.Resources.zFileFormatIndex_Status_Importing_PNG,
		Properties.Resources.zFileFormatIndex_Status_Importing_PNG,
		Properties.Resources.zFileFormatIndex_Status_Importing_PNG,
		Properties.Resources.zFileFormatIndex_Status_Importing_PNG_RGB16,
		Properties.Resources.zFileFormatIndex_Status_Importing_PNG_RGB24,
		Properties.Resources.zFileFormatIndex_Status_Importing_PNM,
		Properties.Resources.zFileFormatIndex_Status_Importing_PPM,
		String.Empty,  // Import not supported for "PSV" format
		Properties.Resources.zFileFormatIndex_Status_Importing_R8,
		Properties.Resources.zFileFormatIndex_Status_Importing_R16,
		Properties.Resources.zFileFormatIndex_Status_Importing_R32,
		Properties.Resources.zFileFormatIndex_Status_Importing_R64,
		Properties.Resources.zFileFormatIndex_Status_Importing_RAW,
		String.Empty,  // Import not supported for "RSV" format
		Properties.Resources.zFileFormatIndex_Status_Importing_SB,
		String.Empty,  // Import not supported for "SSV" format
		Properties.Resources.zFileFormatIndex_Status_Importing_STL,
		String.Empty,  // Import not supported for "T3D" format
		String.Empty,  // Import not supported for "TAB" format
		Properties.Resources.zFileFormatIndex_Status_Importing_TER,
		Properties.Resources.zFileFormatIndex_Status_Importing_TGA,
		Properties.Resources.zFileFormatIndex_Status_Importing_TIF,
		Properties.Resources.zFileFormatIndex_Status_Importing_TIF,
		Properties.Resources.zFileFormatIndex_Status_Importing_TIF,
		Properties.Resources.zFileFormatIndex_Status_Importing_TIF,
		String.Empty,  // Import not supported for "TSV" format
		String.Empty,  // Import not supported for "TXT" format
		String.Empty,  // Import not supported for "TXT_MESH" format
		String.Empty,  // Import not supported for "TXT_VP4" format
		String.Empty,  // Import not supported for "USV" format
		Properties.Resources.zFileFormatIndex_Status_Importing_XML,
		String.Empty,  // Import not supported for "XYZ" format
		String.Empty
	};
	/// <summary>
	/// Exporting messages in the same 68-slot layout. More formats are filled here than in the
	/// importing list (for example 3DS, ASC, ASE and the delimited text formats). The empty slots
	/// are None, TSMap, TSWorld, ASC_ADESK, DEM_SDTS, DXF, LWO, PCX and All.
	/// </summary>
	public static string []
	IndexStatusExportingList = new string []
	{
		String.Empty,

        String.Empty,  // Export not supported for "TSMap".
        String.Empty,  // Export not supported for "TSWorld".
        Properties.Resources.zFileFormatIndex_Status_Exporting_3DS,
        Properties.Resources.zFileFormatIndex_Status_Exporting_ASC,
        String.Empty,  // Export not supported for "ASC_ADESK" format
        Properties.Resources.zFileFormatIndex_Status_Exporting_ASC_ESRI,
        Properties.Resources.zFileFormatIndex_Status_Exporting_ASE,
        Properties.Resources.zFileFormatIndex_Status_Exporting_BIL,
		Properties.Resources.zFileFormatIndex_Status_Exporting_BMP,
		Properties.Resources.zFileFormatIndex_Status_Exporting_BMP,
		Properties.Resources.zFileFormatIndex_Status_Exporting_BMP_G16,
		Properties.Resources.zFileFormatIndex_Status_Exporting_BT,
		Properties.Resources.zFileFormatIndex_Status_Exporting_CSV,
		Properties.Resources.zFileFormatIndex_Status_Exporting_DEM_GTOPO,
		String.Empty,  // Export not supported for "DEM_SDTS" format
		Properties.Resources.zFileFormatIndex_Status_Exporting_DEM_VP4,
		Properties.Resources.zFileFormatIndex_Status_Exporting_DSV,
		String.Empty,  // Export not supported for "DXF" format
		("Exporting to EXR image format ..."),
		Properties.Resources.zFileFormatIndex_Status_Exporting_FBX,
		Properties.Resources.zFileFormatIndex_Status_Exporting_FLT,
		Properties.Resources.zFileFormatIndex_Status_Exporting_GIF,
		Properties.Resources.zFileFormatIndex_Status_Exporting_GIF,
		Properties.Resources.zFileFormatIndex_Status_Exporting_HGT,
		Properties.Resources.zFileFormatIndex_Status_Exporting_JPG,
		Properties.Resources.zFileFormatIndex_Status_Exporting_JPG,
		Properties.Resources.zFileFormatIndex_Status_Exporting_JXR,
		String.Empty,  // Export not supported for "LWO" format
		Properties.Resources.zFileFormatIndex_Status_Exporting_OBJ,
		Properties.Resources.zFileFormatIndex_Status_Exporting_PAM,
		Properties.Resources.zFileFormatIndex_Status_Exporting_PBM,
		String.Empty,  // Export not supported for "PCX" format
		Properties.Resources.zFileFormatIndex_Status_Exporting_PFM,
		Properties.Resources.zFileFormatIndex_Status_Exporting_PGM,
		Properties.Resources.zFileFormatIndex_Status_Exporting_PNG,
		Properties.Resources.zFileFormatIndex_Status_Exporting_PNG,
		Properties.Resources.zFileFormatIndex_Status_Exporting_PNG,
		Properties.Resources.zFileFormatIndex_Status_Exporting_PNG_RGB16,
		Properties.Resources.zFileFormatIndex_Status_Exporting_PNG_RGB24,
		Properties.Resources.zFileFormatIndex_Status_Exporting_PNM,
		Properties.Resources.zFileFormatIndex_Status_Exporting_PPM,
		Properties.Resources.zFileFormatIndex_Status_Exporting_PSV,
		Properties.Resources.zFileFormatIndex_Status_Exporting_R8,
		Properties.Resources.zFileFormatIndex_Status_Exporting_R16,
		Properties.Resources.zFileFormatIndex_Status_Exporting_R32,
		Properties.Resources.zFileFormatIndex_Status_Exporting_R64,
		Properties.Resources.zFileFormatIndex_Status_Exporting_RAW,
		Properties.Resources.zFileFormatIndex_Status_Exporting_RSV,
		Properties.Resources.zFileFormatIndex_Status_Exporting_SB,
		Properties.Resources.zFileFormatIndex_Status_Exporting_SSV,
		Properties.Resources.zFileFormatIndex_Status_Exporting_STL,
		Properties.Resources.zFileFormatIndex_Status_Exporting_T3D,
		Properties.Resources.zFileFormatIndex_Status_Exporting_TAB,
		Properties.Resources.zFileFormatIndex_Status_Exporting_TER,
		Properties.Resources.zFileFormatIndex_Status_Exporting_TGA,
		Properties.Resources.zFileFormatIndex_Status_Exporting_TIF,
		Properties.Resources.zFileFormatIndex_Status_Exporting_TIF,
		Properties.Resources.zFileFormatIndex_Status_Exporting_TIF,
		Properties.Resources.zFileFormatIndex_Status_Exporting_TIF,
		Properties.Resources.zFileFormatIndex_Status_Exporting_TSV,
		Properties.Resources.zFileFormatIndex_Status_Exporting_TXT,
		Properties.Resources.zFileFormatIndex_Status_Exporting_TXT_MESH,
		Properties.Resources.zFileFormatIndex_Status_Exporting_TXT_VP4,
		Properties.Resources.zFileFormatIndex_Status_Exporting_USV,
		Properties.Resources.zFileFormatIndex_Status_Exporting_XML,
		Properties.Resources.zFileFormatIndex_Status_Exporting_XYZ,
		String.Empty
	};
	/// <summary>
	/// Completion messages, empty in exactly the same slots as IndexStatusExportingList, so one
	/// EIndex value picks a matching pair of progress and finished texts.
	/// </summary>
	public static string []
	IndexStatusExportedList = new string []
	{
		String.Empty,

        String.Empty,  // Export not supported for "TSMap".
        String.Empty,  // Export not supported for "TSWorld".
        Properties.Resources.zFileFormatIndex_Status_Exported_3DS,
        Properties.Resources.zFileFormatIndex_Status_Exported_ASC,
        String.Empty,  // Export not supported for "ASC_ADESK" format
        Properties.Resources.zFileFormatIndex_Status_Exported_ASC_ESRI,
        Properties.Resources.zFileFormatIndex_Status_Exported_ASE,
        Properties.Resources.zFileFormatIndex_Status_Exported_BIL,
		Properties.Resources.zFileFormatIndex_Status_Exported_BMP,
		Properties.Resources.zFileFormatIndex_Status_Exported_BMP,
		Properties.Resources.zFileFormatIndex_Status_Exported_BMP_G16,
		Properties.Resources.zFileFormatIndex_Status_Exported_BT,
		Properties.Resources.zFileFormatIndex_Status_Exported_CSV,
		Properties.Resources.zFileFormatIndex_Status_Exported_DEM_GTOPO,
		String.Empty,  // Export not supported for "DEM_SDTS" format
		Properties.Resources.zFileFormatIndex_Status_Exported_DEM_VP4,
		Properties.Resources.zFileFormatIndex_Status_Exported_DSV,
		String.Empty,  // Export not supported for "DXF" format
		("Exported to EXR image format..."),
		Properties.Resources.zFileFormatIndex_Status_Exported_FBX,
		Properties.Resources.zFileFormatIndex_Status_Exported_FLT,
		Properties.Resources.zFileFormatIndex_Status_Exported_GIF,
		Properties.Resources.zFileFormatIndex_Status_Exported_GIF,
		Properties.Resources.zFileFormatIndex_Status_Exported_HGT,
		Properties.Resources.zFileFormatIndex_Status_Exported_JPG,
		Properties.Resources.zFileFormatIndex_Status_Exported_JPG,
		Properties.Resources.zFileFormatIndex_Status_Exported_JXR,
		String.Empty,  // Export not supported for "LWO" format
		Properties.Resources.zFileFormatIndex_Status_Exported_OBJ,
		Properties.Resources.zFileFormatIndex_Status_Exported_PAM,
		Properties.Resources.zFileFormatIndex_Status_Exported_PBM,
		String.Empty,  // Export not supported for "PCX" format
		Properties.Resources.zFileFormatIndex_Status_Exported_PFM,
		Properties.Resources.zFileFormatIndex_Status_Exported_PGM,
		Properties.Resources.zFileFormatIndex_Status_Exported_PNG,
		Properties.Resources.zFileFormatIndex_Status_Exported_PNG,
		Properties.Resources.zFileFormatIndex_Status_Exported_PNG,
		Properties.Resources.zFileFormatIndex_Status_Exported_PNG_RGB16,
		Properties.Resources.zFileFormatIndex_Status_Exported_PNG_RGB24,
		Properties.Resources.zFileFormatIndex_Status_Exported_PNM,
		Properties.Resources.zFileFormatIndex_Status_Exported_PPM,
		Properties.Resources.zFileFormatIndex_Status_Exported_PSV,
		Properties.Resources.zFileFormatIndex_Status_Exported_R8,
		Properties.Resources.zFileFormatIndex_Status_Exported_R16,
		Properties.Resources.zFileFormatIndex_Status_Exported_R32,
		Properties.Resources.zFileFormatIndex_Status_Exported_R64,
		Properties.Resources.zFileFormatIndex_Status_Exported_RAW,
		Properties.Resources.zFileFormatIndex_Status_Exported_RSV,
		Properties.Resources.zFileFormatIndex_Status_Exported_SB,
		Properties.Resources.zFileFormatIndex_Status_Exported_SSV,
		Properties.Resources.zFileFormatIndex_Status_Exported_STL,
		Properties.Resources.zFileFormatIndex_Status_Exported_T3D,
		Properties.Resources.zFileFormatIndex_Status_Exported_TAB,
		Properties.Resources.zFileFormatIndex_Status_Exported_TER,
		Properties.Resources.zFileFormatIndex_Status_Exported_TGA,
		Properties.Resources.zFileFormatIndex_Status_Exported_TIF,
		Properties.Resources.zFileFormatIndex_Status_Exported_TIF,
		Properties.Resources.zFileFormatIndex_Status_Exported_TIF,
		Properties.Resources.zFileFormatIndex_Status_Exported_TIF,
		Properties.Resources.zFileFormatIndex_Status_Exported_TSV,
		Properties.Resources.zFileFormatIndex_Status_Exported_TXT,
		Properties.Resources.zFileFormatIndex_Status_Exported_TXT_MESH,
		Properties.Resources.zFileFormatIndex_Status_Exported_TXT_VP4,
		Properties.Resources.zFileFormatIndex_Status_Exported_USV,
		Properties.Resources.zFileFormatIndex_Status_Exported_XML,
		Properties.Resources.zFileFormatIndex_Status_Exported_XYZ,
		String.Empty
	};

	/// <summary>
	/// Expects the extension with its leading dot and in lower case, because matching is exact and
	/// case-sensitive. ".BMP" or "bmp" returns None, and null also falls to the discard arm and
	/// returns None. Where several EIndex variants share an extension, only one is chosen: ".bmp"
	/// gives BMP_WIC, ".png" gives PNG_LIB, ".tif" gives TIF_LIB, ".asc" gives ASC_ESRI and ".dem" gives
	/// DEM_GTOPO. Members such as ASC, BMP_G16 or PNG_WIC_RGB16 are never returned here.
	/// </summary>
	public static EIndex IndexFromExtension ( string zExtension )
	{
		// Some formats accept several extensions: ".jpe", ".jpg" and ".jpeg" all give JPG_WIC,
		// ".jxr", ".hdp" and ".wdp" give JXR, and ".tif" and ".tiff" give TIF_LIB. No extension
		// leads to ASC_ADESK, DEM_SDTS, DEM_VP4, TIF_GEO, TXT_MESH, TXT_VP4 or any GDI member, so
		// those are reached only by other means.
		return zExtension switch
		{
			".tsmap" => EIndex.TSMap,
			".tsworld" => EIndex.TSWorld,
			".3ds" => EIndex.A3DS,
			".asc" => EIndex.ASC_ESRI,
			".ase" => EIndex.ASE,
			".bil" => EIndex.BIL,

			".bmp" => EIndex.BMP_WIC,

			".bt" => EIndex.BT,
			".csv" => EIndex.CSV,
			".dem" => EIndex.DEM_GTOPO,
			".dsv" => EIndex.DSV,
			".dxf" => EIndex.DXF,
			".exr" => EIndex.EXR,
			".fbx" => EIndex.FBX,
			".flt" => EIndex.FLT,

			".gif" => EIndex.GIF_WIC,

			".hgt" => EIndex.HGT,
			".jpe" => EIndex.JPG_WIC,
			".jpg" => EIndex.JPG_WIC,
			".jpeg" => EIndex.JPG_WIC,
			".jxr" or ".hdp" or ".wdp" => EIndex.JXR,
			".lwo" => EIndex.LWO,
			".obj" => EIndex.OBJ,
			".pam" => EIndex.PAM,
			".pbm" => EIndex.PBM,
			".pcx" => EIndex.PCX,
			".pfm" => EIndex.PFM,
			".pgm" => EIndex.PGM,

			".png" => EIndex.PNG_LIB,

			".pnm" => EIndex.PNM,
			".ppm" => EIndex.PPM,
			".psv" => EIndex.PSV,
			".r8" => EIndex.R8,
			".r16" => EIndex.R16,
			".r32" => EIndex.R32,
			".r64" => EIndex.R64,
			".raw" => EIndex.RAW,
			".rsv" => EIndex.RSV,
			".sb" => EIndex.SB,
			".ssv" => EIndex.SSV,
			".stl" => EIndex.STL,
			".t3d" => EIndex.T3D,
			".tab" => EIndex.TAB,
			".ter" => EIndex.TER,
			".tga" => EIndex.TGA,

			".tif" or ".tiff" => EIndex.TIF_LIB,

			".tsv" => EIndex.TSV,
			".txt" => EIndex.TXT,
			".usv" => EIndex.USV,
			".xml" => EIndex.XML,
			".xyz" => EIndex.XYZ,
			_ => EIndex.None,
		};
	}
	/// <summary>
	/// Returns the display name for an extension by chaining IndexFromExtension into IndexList. For
	/// example, ".png" gives PNG_LIB = 37 and so IndexList[37], while ".PNG" gives None and so
	/// IndexList[0].
	/// </summary>
	public static string IndexListFromExtension ( string zExtension )
	{
		// Every EIndex value lies in 0..67 and IndexList has 68 entries, so this read stays in
		// range for any input string, including null.
		return IndexList[ ( int )IndexFromExtension( zExtension ) ];
	}

	/// <summary>
	/// Valid input is 0..35, normally an (int)EOpenIndex or a position in an open-format list.
	/// There is no range check, so a value outside 0..35 raises IndexOutOfRangeException from the
	/// array read.
	/// </summary>
	public static EIndex TranslateOpenIndex(int iOpenIndex)
    {
        // For example, 3 (EOpenIndex.BMP_WIC) reads table entry 3, which is (int)EIndex.BMP_WIC =
        // 10, and that is cast back to EIndex.BMP_WIC.
        return ((EIndex)m_iaOpenXlatTable[iOpenIndex]);
    }
    /// <summary>
    /// One entry per EOpenIndex member, in the same order and including All, holding the matching
    /// EIndex number; entry 0 maps None to None.
    /// </summary>
    static readonly int []
    m_iaOpenXlatTable = new int []
    {
        ( int )EIndex.None,
        ( int )EIndex.ASC_ESRI,
        ( int )EIndex.BIL,
        ( int )EIndex.BMP_WIC,
        ( int )EIndex.BMP_G16,
        ( int )EIndex.BT,
        ( int )EIndex.DEM_GTOPO,
        ( int )EIndex.DEM_VP4,
        ( int )EIndex.EXR,
        ( int )EIndex.FLT,
        ( int )EIndex.GIF_WIC,
        ( int )EIndex.HGT,
        ( int )EIndex.JPG_WIC,
        ( int )EIndex.JXR,
        ( int )EIndex.OBJ,
        ( int )EIndex.PAM,
        ( int )EIndex.PBM,
        ( int )EIndex.PFM,
        ( int )EIndex.PGM,
        ( int )EIndex.PNG_LIB,
        ( int )EIndex.PNG_WIC_RGB16,
        ( int )EIndex.PNG_WIC_RGB24,
        ( int )EIndex.PNM,
        ( int )EIndex.PPM,
        ( int )EIndex.R8,
        ( int )EIndex.R16,
        ( int )EIndex.R32,
        ( int )EIndex.R64,
        ( int )EIndex.RAW,
        ( int )EIndex.SB,
        ( int )EIndex.STL,
        ( int )EIndex.TER,
        ( int )EIndex.TGA,
        ( int )EIndex.TIF_LIB,
        ( int )EIndex.XML,
		( int )EIndex.All
    };

	/// <summary>
	/// Valid input is 0..51, normally an (int)ESaveIndex. The table has no All entry, so 52 or any
	/// negative value raises IndexOutOfRangeException.
	/// </summary>
	public static EIndex TranslateSaveIndex(int iSaveIndex)
    {
        // For example, 1 (A3DS) reads (int)EIndex.A3DS = 3, and 51 (XYZ) reads 66.
        return ((EIndex)m_iaSaveXlatTable[iSaveIndex]);
    }
    /// <summary>
    /// One entry per ESaveIndex member in the same order, 52 in all. Adding a save format needs a
    /// new ESaveIndex member and a new entry here at the same position.
    /// </summary>
    static readonly int []
    m_iaSaveXlatTable = new int []
    {
		( int )EIndex.None,
		( int )EIndex.A3DS,
		( int )EIndex.ASC,
		( int )EIndex.ASC_ESRI,
		( int )EIndex.ASE,
		( int )EIndex.BIL,
		( int )EIndex.BMP_WIC,
		( int )EIndex.BMP_G16,
		( int )EIndex.BT,
		( int )EIndex.CSV,
		( int )EIndex.DEM_GTOPO,
		( int )EIndex.DEM_VP4,
		( int )EIndex.DSV,
		( int )EIndex.EXR,
		( int )EIndex.FBX,
		( int )EIndex.FLT,
		( int )EIndex.GIF_WIC,
		( int )EIndex.HGT,
		( int )EIndex.JPG_WIC,
		( int )EIndex.JXR,
		( int )EIndex.OBJ,
		( int )EIndex.PAM,
		( int )EIndex.PBM,
		( int )EIndex.PFM,
		( int )EIndex.PGM,
		( int )EIndex.PNG_LIB,
		( int )EIndex.PNG_WIC_RGB16,
		( int )EIndex.PNG_WIC_RGB24,
		( int )EIndex.PNM,
		( int )EIndex.PPM,
		( int )EIndex.PSV,
		( int )EIndex.R8,
		( int )EIndex.R16,
		( int )EIndex.R32,
		( int )EIndex.R64,
		( int )EIndex.RAW,
		( int )EIndex.RSV,
		( int )EIndex.SB,
		( int )EIndex.SSV,
		( int )EIndex.STL,
		( int )EIndex.T3D,
		( int )EIndex.TAB,
		( int )EIndex.TER,
		( int )EIndex.TGA,
		( int )EIndex.TIF_LIB,
		( int )EIndex.TSV,
		( int )EIndex.TXT,
		( int )EIndex.TXT_MESH,
		( int )EIndex.TXT_VP4,
		( int )EIndex.USV,
		( int )EIndex.XML,
		( int )EIndex.XYZ,
    };
}
