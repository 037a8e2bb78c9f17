/*
 * Builds the pipe-separated filter strings that open and save dialogs take, once, in static field
 * initializers, by joining z_FileFilter_ resource entries; it also maps file types to and from
 * their extensions. Each filter is a run of description|pattern pairs. Join concatenates them, and
 * JoinWithAll appends one more entry whose patterns are those of every pair before it, taken apart
 * by Patterns. IsImageFilter and IsHeightmapFilter reuse Patterns through Matches to test a
 * filespec's extension against the open filters. Static initializers run in textual order, so a
 * filter built from another field must stay below that field.
 */
using System.IO;
using R = QUAMERA.HMES.Properties.Resources;

namespace QUAMERA.HMES
{
    /// <summary>
    /// The filter strings of the open and save dialogs ("Description|*.ext;*.ext|..."), built from
    /// the z_FileFilter_ resource entries, and the file types that go with them. Where a caller
    /// maps the dialog's 1-based FilterIndex to a format, the entries follow that format's order:
    /// FilterImageColor24Save BMP, JPG, PNG, TIF; FilterTextRTFSave TXT, RTF; FilterHeightmapSave
    /// EHeightmapFormat; FilterMaskSave and FilterMaskSaveList EMaskFormat; FilterTerrainImport
    /// FileFormatIndex.EOpenIndex (entry 35 all supported); FilterTerrainExport
    /// FileFormatIndex.ESaveIndex.
    /// </summary>
    internal static class FileFilter
    {
        /// <summary>
        /// Unknown is 0, so a default EFileType is Unknown. The members after it run
        /// alphabetically.
        /// </summary>
        public enum EFileType
        {
            Unknown,
            BAK,
            BLW,
            BMP,
            FLT,
            GIF,
            HDR,
            HGT,
            JPG,
            PNG,
            PRJ,
            RTF,
            TIF,
            TXT,
        }

        /// <summary>
        /// The extension with its period, e.g. ".hdr".
        /// </summary>
        public static string FileTypeExtension(EFileType eFileType)
        {
            // Unknown and any value outside the enum fall to the default, an empty string, so a
            // caller that appends the result to a name gets the name unchanged.
            switch (eFileType)
            {
                case EFileType.BAK: return R.z_FileExtension_BAK;
                case EFileType.BLW: return R.z_FileExtension_BLW;
                case EFileType.BMP: return R.z_FileExtension_BMP;
                case EFileType.FLT: return R.z_FileExtension_FLT;
                case EFileType.GIF: return R.z_FileExtension_GIF;
                case EFileType.HDR: return R.z_FileExtension_HDR;
                case EFileType.HGT: return R.z_FileExtension_HGT;
                case EFileType.JPG: return R.z_FileExtension_JPG;
                case EFileType.PNG: return R.z_FileExtension_PNG;
                case EFileType.PRJ: return R.z_FileExtension_PRJ;
                case EFileType.RTF: return R.z_FileExtension_RTF;
                case EFileType.TIF: return R.z_FileExtension_TIF;
                case EFileType.TXT: return R.z_FileExtension_TXT;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The type of a lower-case extension with its period; the spelling variants (.jpeg,
        /// .jpe, .tiff) give the same type. Unknown for any other.
        /// </summary>
        public static EFileType FileTypeFromExtension(string zExtension)
        {
            // The switch compares strings exactly, so the input must already be lower-case and
            // carry its period: ".PNG", "png" and null all give Unknown, while Matches ignores
            // case. ".jpeg" gives JPG, and FileTypeExtension then returns the JPG entry's
            // extension, so a round trip does not keep the spelling variant.
            switch (zExtension)
            {
                case ".bak": return EFileType.BAK;
                case ".blw": return EFileType.BLW;
                case ".bmp": return EFileType.BMP;
                case ".flt": return EFileType.FLT;
                case ".gif": return EFileType.GIF;
                case ".hdr": return EFileType.HDR;
                case ".hgt": return EFileType.HGT;
                case ".jpg":
                case ".jpeg":
                case ".jpe": return EFileType.JPG;
                case ".png": return EFileType.PNG;
                case ".prj": return EFileType.PRJ;
                case ".rtf": return EFileType.RTF;
                case ".tif":
                case ".tiff": return EFileType.TIF;
                case ".txt": return EFileType.TXT;
                default: return EFileType.Unknown;
            }
        }

        /// <summary>
        /// True when the filespec's extension is one that FilterImageOpen lists.
        /// </summary>
        public static bool IsImageFilter(string zFilespec)
        {
            // Case is ignored here: for "maps\a.PNG" the extension ".PNG" is compared as "*.PNG"
            // with each pattern FilterImageOpen lists.
            return Matches(FilterImageOpen, zFilespec);
        }

        /// <summary>
        /// True when the filespec's extension is one that FilterHeightmapOpen lists.
        /// </summary>
        public static bool IsHeightmapFilter(string zFilespec)
        {
            // Same test as IsImageFilter against the heightmap open filter; a filespec without an
            // extension gives false.
            return Matches(FilterHeightmapOpen, zFilespec);
        }

        #region Images

        /// <summary>
        /// IsImageFilter matches against every pattern here, so adding a pair to this filter also
        /// widens that test.
        /// </summary>
        public static readonly string FilterImageOpen = Join(R.z_FileFilter_BMPGIFJPGPNGTIF, R.z_FileFilter_BMP, R.z_FileFilter_GIF, R.z_FileFilter_JPG, R.z_FileFilter_PNG, R.z_FileFilter_TIF, R.z_FileFilter_All);
        /// <summary>
        /// Each argument becomes one dialog entry in order, FilterIndex 1 being the first: 1 BMP, 2
        /// GIF, 3 JPG, 4 PNG, 5 TIF.
        /// </summary>
        public static readonly string FilterImageSave = Join(R.z_FileFilter_BMP, R.z_FileFilter_GIF, R.z_FileFilter_JPG, R.z_FileFilter_PNG, R.z_FileFilter_TIF);
        public static readonly string FilterImageGray8Open = Join(R.z_FileFilter_BMPGIFJPGPNGTIF_8, R.z_FileFilter_BMP_8, R.z_FileFilter_GIF_8, R.z_FileFilter_JPG_8, R.z_FileFilter_PNG_8, R.z_FileFilter_TIF_8, R.z_FileFilter_All);
        /// <summary>
        /// The 8-bit save list has no GIF entry, though the 8-bit open list has one, so its
        /// FilterIndex runs 1 BMP, 2 JPG, 3 PNG, 4 TIF.
        /// </summary>
        public static readonly string FilterImageGray8Save = Join(R.z_FileFilter_BMP_8, R.z_FileFilter_JPG_8, R.z_FileFilter_PNG_8, R.z_FileFilter_TIF_8);
        public static readonly string FilterImageColor24Open = Join(R.z_FileFilter_BMPJPGPNGTIF_24, R.z_FileFilter_BMP_24, R.z_FileFilter_JPG_24, R.z_FileFilter_PNG_24, R.z_FileFilter_TIF_24, R.z_FileFilter_All);
        public static readonly string FilterImageColor24Save = Join(R.z_FileFilter_BMP_24, R.z_FileFilter_JPG_24, R.z_FileFilter_PNG_24, R.z_FileFilter_TIF_24);
        /// <summary>
        /// Same as FilterImageColor24Save with TGA inserted before TIF, so TIF moves from entry 4
        /// to entry 5 and a FilterIndex mapping for one cannot serve the other.
        /// </summary>
        public static readonly string FilterImagePlus24Save = Join(R.z_FileFilter_BMP_24, R.z_FileFilter_JPG_24, R.z_FileFilter_PNG_24, R.z_FileFilter_TGA_24, R.z_FileFilter_TIF_24);
        public static readonly string FilterImagePlus32Save = Join(R.z_FileFilter_BMP_32, R.z_FileFilter_PNG_32, R.z_FileFilter_TGA_32, R.z_FileFilter_TIF_32);
        public static readonly string FilterImageTextureOpen = Join(R.z_FileFilter_BMPGIFJPGPNGTGATIF, R.z_FileFilter_BMP, R.z_FileFilter_GIF, R.z_FileFilter_JPG, R.z_FileFilter_PNG, R.z_FileFilter_TGA, R.z_FileFilter_TIF, R.z_FileFilter_All);
        /// <summary>
        /// Two entries: FilterIndex 1 is PNG, 2 is TIF.
        /// </summary>
        public static readonly string FilterBigImageSave = Join(R.z_FileFilter_PNG, R.z_FileFilter_TIF);

        #endregion

        #region Heightmaps, masks, meshes, terrains

        /// <summary>
        /// IsHeightmapFilter tests against every pattern here, so a format added to this filter is
        /// also accepted by that test.
        /// </summary>
        public static readonly string FilterHeightmapOpen = Join(R.z_FileFilter_EXRPNGRAWTIFTSmap, R.z_FileFilter_EXR, R.z_FileFilter_PNG, R.z_FileFilter_R32, R.z_FileFilter_RAW, R.z_FileFilter_TIF, R.z_FileFilter_TSmap, R.z_FileFilter_All);
        /// <summary>
        /// FilterIndex 1 is PNG_16 through 7 TSmap; inserting a pair shifts every later index away
        /// from its format.
        /// </summary>
        public static readonly string FilterHeightmapSave = Join(R.z_FileFilter_PNG_16, R.z_FileFilter_RAW, R.z_FileFilter_R16, R.z_FileFilter_R32, R.z_FileFilter_TIF16, R.z_FileFilter_TIFF32, R.z_FileFilter_TSmap);
        /// <summary>
        /// Unlike FilterHeightmapSave, FBX and OBJ lead, R16 comes before RAW and R32 is absent, so
        /// its indices do not line up with that filter.
        /// </summary>
        public static readonly string FilterBigLibMeshSave = Join(R.z_FileFilter_FBX, R.z_FileFilter_OBJ, R.z_FileFilter_PNG_16, R.z_FileFilter_R16, R.z_FileFilter_RAW, R.z_FileFilter_TIF16, R.z_FileFilter_TIFF32, R.z_FileFilter_TSmap);
        public static readonly string FilterMeshExportCommon = Join(R.z_FileFilter_FBX, R.z_FileFilter_OBJ);
        public static readonly string FilterDemOpen = Join(R.z_FileFilter_DEM, R.z_FileFilter_ASC, R.z_FileFilter_BIL, R.z_FileFilter_BT, R.z_FileFilter_FLT, R.z_FileFilter_HGT, R.z_FileFilter_TIFGeo, R.z_FileFilter_All);

        /// <summary>
        /// No combined entry leads this list; z_FileFilter_All is last, at FilterIndex 7.
        /// </summary>
        public static readonly string FilterMaskOpen = Join(R.z_FileFilter_PNG, R.z_FileFilter_R8, R.z_FileFilter_R16, R.z_FileFilter_RAW, R.z_FileFilter_TIF, R.z_FileFilter_TSmap, R.z_FileFilter_All);
        /// <summary>
        /// One filter per Common.EMaskFormat value, in its order.
        /// </summary>
        public static readonly string[] FilterMaskSaveList =
        {
            R.z_FileFilter_PNG_8,
            R.z_FileFilter_PNG_16,
            R.z_FileFilter_PNG_32,
            R.z_FileFilter_PNG,
            R.z_FileFilter_R8,
            R.z_FileFilter_R16,
            R.z_FileFilter_TIF_8,
            R.z_FileFilter_TIF_16,
            R.z_FileFilter_TIF_RGBA32_Gray,
            R.z_FileFilter_TIF_RGBA64_Gray,
            R.z_FileFilter_TSmap,
        };
        /// <summary>
        /// Must stay below FilterMaskSaveList, because above it the list would still be null when
        /// joined. FilterIndex n selects list element n - 1, e.g. 5 gives R8.
        /// </summary>
        public static readonly string FilterMaskSave = Join(FilterMaskSaveList);

        /// <summary>
        /// FileFormatIndex.EOpenIndex order, closed by the entry of all of them.
        /// </summary>
        public static readonly string FilterTerrainImport = JoinWithAll(R.zFileFormatIndex_All,
            R.z_FileFilter_ASC_ESRI, R.z_FileFilter_BIL, R.z_FileFilter_BMP, R.z_FileFilter_BMP_G16, R.z_FileFilter_BT,
            R.z_FileFilter_DEM_GTOPO, R.z_FileFilter_DEM_VP4, R.z_FileFilter_EXR, R.z_FileFilter_FLT, R.z_FileFilter_GIF,
            R.z_FileFilter_HGT, R.z_FileFilter_JPG, R.z_FileFilter_JXR, R.z_FileFilter_OBJ, R.z_FileFilter_PAM,
            R.z_FileFilter_PBM, R.z_FileFilter_PFM, R.z_FileFilter_PGM, R.z_FileFilter_PNG_LIB, R.z_FileFilter_PNG_16,
            R.z_FileFilter_PNG_24, R.z_FileFilter_PNM, R.z_FileFilter_PPM, R.z_FileFilter_R8, R.z_FileFilter_R16,
            R.z_FileFilter_R32, R.z_FileFilter_R64, R.z_FileFilter_RAW, R.z_FileFilter_SB, R.z_FileFilter_STL,
            R.z_FileFilter_TER, R.z_FileFilter_TGA, R.z_FileFilter_TIF_LIB, R.z_FileFilter_XML);

        /// <summary>
        /// FileFormatIndex.ESaveIndex order.
        /// </summary>
        public static readonly string FilterTerrainExport = Join(
            R.z_FileFilter_3DS, R.z_FileFilter_ASC, R.z_FileFilter_ASC_ESRI, R.z_FileFilter_ASE, R.z_FileFilter_BIL,
            R.z_FileFilter_BMP, R.z_FileFilter_BMP_G16, R.z_FileFilter_BT, R.z_FileFilter_CSV, R.z_FileFilter_DEM_GTOPO,
            R.z_FileFilter_DEM_VP4, R.z_FileFilter_DSV, R.z_FileFilter_EXR, R.z_FileFilter_FBX, R.z_FileFilter_FLT,
            R.z_FileFilter_GIF, R.z_FileFilter_HGT, R.z_FileFilter_JPG, R.z_FileFilter_JXR, R.z_FileFilter_OBJ,
            R.z_FileFilter_PAM, R.z_FileFilter_PBM, R.z_FileFilter_PFM, R.z_FileFilter_PGM, R.z_FileFilter_PNG_LIB,
            R.z_FileFilter_PNG_16, R.z_FileFilter_PNG_24, R.z_FileFilter_PNM, R.z_FileFilter_PPM, R.z_FileFilter_PSV,
            R.z_FileFilter_R8, R.z_FileFilter_R16, R.z_FileFilter_R32, R.z_FileFilter_R64, R.z_FileFilter_RAW,
            R.z_FileFilter_RSV, R.z_FileFilter_SB, R.z_FileFilter_SSV, R.z_FileFilter_STL, R.z_FileFilter_T3D,
            R.z_FileFilter_TAB, R.z_FileFilter_TER, R.z_FileFilter_TGA, R.z_FileFilter_TIF_LIB, R.z_FileFilter_TSV,
            R.z_FileFilter_TXT, R.z_FileFilter_TXT_MESH, R.z_FileFilter_TXT_VP4, R.z_FileFilter_USV, R.z_FileFilter_XML,
            R.z_FileFilter_XYZ);

        public static readonly string FilterTSmapOpen = Join(R.z_FileFilter_TSmap, R.z_FileFilter_All);
        /// <summary>
        /// The save variants of TSmap, TSstack and TScolorset are the bare entry, with no All
        /// entry, while their open variants add z_FileFilter_All as entry 2.
        /// </summary>
        public static readonly string FilterTSmapSave = R.z_FileFilter_TSmap;
        public static readonly string FilterTSworldOpen = Join(R.z_FileFilter_TSworld, R.z_FileFilter_All);
        public static readonly string FilterTSstackOpen = Join(R.z_FileFilter_TSstack, R.z_FileFilter_All);
        public static readonly string FilterTSstackSave = R.z_FileFilter_TSstack;
        public static readonly string FilterTScolorsetOpen = Join(R.z_FileFilter_TScolorset, R.z_FileFilter_All);
        public static readonly string FilterTScolorsetSave = R.z_FileFilter_TScolorset;

        #endregion

        #region Text and documents

        /// <summary>
        /// FilterTextSave is the TXT entry alone, while FilterTextRTFSave puts TXT at 1 and RTF at
        /// 2.
        /// </summary>
        public static readonly string FilterTextSave = R.z_FileFilter_TXT;
        public static readonly string FilterTextRTFSave = Join(R.z_FileFilter_TXT, R.z_FileFilter_RTF);
        public static readonly string FilterCsvTextOpen = Join(R.z_FileFilter_CSV, R.z_FileFilter_TXT);
        /// <summary>
        /// Eight entries in alphabetical order, DOCX at 1 through XLSX at 8, with no All entry.
        /// </summary>
        public static readonly string FilterDevExpressExport = Join(R.z_FileFilter_DOCX, R.z_FileFilter_HTML, R.z_FileFilter_MHT, R.z_FileFilter_PDF, R.z_FileFilter_RTF, R.z_FileFilter_TXT, R.z_FileFilter_XLS, R.z_FileFilter_XLSX);

        #endregion

        #region Device and noisemap settings (one filter each: their dialogs open on entry 1)

        /// <summary>
        /// Open and Save of each device share one resource string, so editing that resource changes
        /// both dialogs.
        /// </summary>
        public static readonly string FilterTSconvolutionOpen = R.z_FileFilter_TSdeviceConvolution;
        public static readonly string FilterTSconvolutionSave = R.z_FileFilter_TSdeviceConvolution;
        public static readonly string FilterTSequalizeOpen = R.z_FileFilter_TSdeviceEqualize;
        public static readonly string FilterTSequalizeSave = R.z_FileFilter_TSdeviceEqualize;
        public static readonly string FilterTSerosionduneOpen = R.z_FileFilter_TSdeviceErosiondune;
        public static readonly string FilterTSerosionduneSave = R.z_FileFilter_TSdeviceErosiondune;
        public static readonly string FilterTSerosionhydraulicOpen = R.z_FileFilter_TSdeviceErosionhydraulic;
        public static readonly string FilterTSerosionhydraulicSave = R.z_FileFilter_TSdeviceErosionhydraulic;
        public static readonly string FilterTSerosionrainOpen = R.z_FileFilter_TSdeviceErosionrain;
        public static readonly string FilterTSerosionrainSave = R.z_FileFilter_TSdeviceErosionrain;
        public static readonly string FilterTSerosionslopeOpen = R.z_FileFilter_TSdeviceErosionslope;
        public static readonly string FilterTSerosionslopeSave = R.z_FileFilter_TSdeviceErosionslope;
        public static readonly string FilterTSerosionthermalOpen = R.z_FileFilter_TSdeviceErosionthermal;
        public static readonly string FilterTSerosionthermalSave = R.z_FileFilter_TSdeviceErosionthermal;

        /// <summary>
        /// Noisemaps follow the same pairing: each type opens and saves with the same single entry.
        /// </summary>
        public static readonly string FilterTSnoisemapBillowOpen = R.z_FileFilter_TSnoisemap_Billow;
        public static readonly string FilterTSnoisemapBillowSave = R.z_FileFilter_TSnoisemap_Billow;
        public static readonly string FilterTSnoisemapBoxMullerOpen = R.z_FileFilter_TSnoisemap_BoxMuller;
        public static readonly string FilterTSnoisemapBoxMullerSave = R.z_FileFilter_TSnoisemap_BoxMuller;
        public static readonly string FilterTSnoisemapGaussianOpen = R.z_FileFilter_TSnoisemap_Gaussian;
        public static readonly string FilterTSnoisemapGaussianSave = R.z_FileFilter_TSnoisemap_Gaussian;
        public static readonly string FilterTSnoisemapGradientOpen = R.z_FileFilter_TSnoisemap_Gradient;
        public static readonly string FilterTSnoisemapGradientSave = R.z_FileFilter_TSnoisemap_Gradient;
        public static readonly string FilterTSnoisemapPerlinOpen = R.z_FileFilter_TSnoisemap_Perlin;
        public static readonly string FilterTSnoisemapPerlinSave = R.z_FileFilter_TSnoisemap_Perlin;
        public static readonly string FilterTSnoisemapRandomOpen = R.z_FileFilter_TSnoisemap_Random;
        public static readonly string FilterTSnoisemapRandomSave = R.z_FileFilter_TSnoisemap_Random;
        public static readonly string FilterTSnoisemapRidgedOpen = R.z_FileFilter_TSnoisemap_Ridged;
        public static readonly string FilterTSnoisemapRidgedSave = R.z_FileFilter_TSnoisemap_Ridged;
        public static readonly string FilterTSnoisemapSimplexOpen = R.z_FileFilter_TSnoisemap_Simplex;
        public static readonly string FilterTSnoisemapSimplexSave = R.z_FileFilter_TSnoisemap_Simplex;
        public static readonly string FilterTSnoisemapValueOpen = R.z_FileFilter_TSnoisemap_Value;
        public static readonly string FilterTSnoisemapValueSave = R.z_FileFilter_TSnoisemap_Value;
        public static readonly string FilterTSnoisemapVoronoiOpen = R.z_FileFilter_TSnoisemap_Voronoi;
        public static readonly string FilterTSnoisemapVoronoiSave = R.z_FileFilter_TSnoisemap_Voronoi;

        #endregion

        #region Helpers

        /// <summary>
        /// Each element must already be a description|pattern pair, because "|" also separates the
        /// entries: ("A|*.a", "B|*.b") gives "A|*.a|B|*.b", with A at FilterIndex 1 and B at 2.
        /// </summary>
        private static string Join(params string[] zaFilters)
        {
            return string.Join("|", zaFilters);
        }

        /// <summary>
        /// The filters, then one entry that takes the patterns of all of them.
        /// </summary>
        private static string JoinWithAll(string zAllDescription, params string[] zaFilters)
        {
            // Patterns are pooled in filter order, and duplicates are dropped ignoring case with
            // the first spelling kept: "A|*.png" and "B|*.PNG;*.tif" give "*.png;*.tif".
            string zPatterns = string.Join(";", zaFilters.SelectMany(Patterns).Distinct(System.StringComparer.OrdinalIgnoreCase));
            // The combined entry goes last, so its FilterIndex is the filter count plus one; the
            // 34 import filters put it at 35, and inserting a filter moves it.
            return Join(zaFilters) + "|" + zAllDescription + "|" + zPatterns;
        }

        /// <summary>
        /// The patterns ("*.png") of a filter string: the second part of each description|pattern pair.
        /// </summary>
        private static IEnumerable<string> Patterns(string zFilter)
        {
            // Parts alternate description and pattern, so the patterns sit at the odd indexes; a
            // trailing description with no pattern part is skipped by the loop bound.
            string[] zaParts = zFilter.Split('|');
            for (int i = 1; i < zaParts.Length; i += 2)
            {
                // One pattern part may hold several patterns separated by ";": "*.tif; *.tiff"
                // yields "*.tif" and "*.tiff", the space removed by Trim.
                foreach (string zPattern in zaParts[i].Split(';'))
                    yield return zPattern.Trim();
            }
        }

        /// <summary>
        /// False for a filespec without an extension; otherwise true when any pattern equals "*"
        /// followed by the extension.
        /// </summary>
        private static bool Matches(string zFilter, string zFilespec)
        {
            // Path.GetExtension returns the part after the last period of the file name, with the
            // period, so "a.tar.gz" is tested as ".gz", and "a." yields an empty string and thus
            // false.
            string zExtension = Path.GetExtension(zFilespec);
            if (string.IsNullOrEmpty(zExtension))
                return false;

            // Patterns are compared as whole strings, not as wildcards: "*.png" matches only the
            // extension ".png", in any case. "*.*" could only equal the extension ".*", which the
            // first test excludes.
            return Patterns(zFilter).Any(zPattern => zPattern != "*.*" && string.Equals(zPattern, "*" + zExtension, System.StringComparison.OrdinalIgnoreCase));
        }

        #endregion
    }
}
