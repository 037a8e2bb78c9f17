/*
 * Declares, inside the main editor form, a private nested enumeration of int constants that run
 * from 0 to 270. Menu entries come first, in blocks ordered by menu from FILE through HELP, and
 * cover 0 to 219. Toolbar entries then fill 220 to 270. Being nested and private, the enum is
 * visible only within the partial parts of the form, which cast a member to int to get its number.
 * Every value is written out, so where a member sits in the source does not set its number.
 */
namespace QUAMERA.HMES.Editor
{

    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraTab;
    using DevExpress.XtraVerticalGrid;

    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;

    using System.Windows.Media.Media3D;

    /// <summary>The main dialog for the HMES editor.</summary>
    internal partial class xformMain : XtraForm
    {
        #region ApplicationEnums

        /// <summary>An enum that is used to locate a specific icon image.</summary>
        enum EImageIndex
        {
            // Application menu icons

            // FILE menu
            IMAGE_INDEX_MENU_FILE_NEWPROJECT = 0,
            /// <summary>
            /// Values rise by exactly one from member to member across the whole enum, with no gaps
            /// or repeats. The last value plus one (270 + 1 = 271) is therefore the number of
            /// members. Because each value is explicit, inserting a new member means renumbering
            /// every member after it. Two members left on the same number compile without error,
            /// and both names then yield the same integer.
            /// </summary>
            IMAGE_INDEX_MENU_FILE_OPENPROJECT = 1,
            IMAGE_INDEX_MENU_FILE_OPENRECENTPROJECT = 2,
            IMAGE_INDEX_MENU_FILE_BROWSEPROJECTS = 3,
            IMAGE_INDEX_MENU_FILE_SAVEPROJECT = 4,
            IMAGE_INDEX_MENU_FILE_SAVEPROJECTAS = 5,
            IMAGE_INDEX_MENU_FILE_PROJECTPROPERTIES = 6,
            IMAGE_INDEX_MENU_FILE_CLOSEPROJECT = 7,
            IMAGE_INDEX_MENU_FILE_NEWTERRAIN = 8,
            IMAGE_INDEX_MENU_FILE_OPENTERRAIN = 9,
            IMAGE_INDEX_MENU_FILE_BROWSETERRAINS = 10,
            IMAGE_INDEX_MENU_FILE_SAVETERRAINAS = 11,
            IMAGE_INDEX_MENU_FILE_IMPORTTILES = 12,
            IMAGE_INDEX_MENU_FILE_IMPORTGEOTIFTILES = 13,
            IMAGE_INDEX_MENU_FILE_IMPORTNEDTILES = 14,
            IMAGE_INDEX_MENU_FILE_IMPORTPNGTILES = 15,
            IMAGE_INDEX_MENU_FILE_IMPORTTIFTILES = 16,
            IMAGE_INDEX_MENU_FILE_IMPORTXYZTILES = 17,
            IMAGE_INDEX_MENU_FILE_IMPORTTERRAIN = 18,
            /// <summary>
            /// FILE holds twenty members, 0 to 19. Each block starts one past the previous block's
            /// last value, so EDIT opens at 19 + 1 = 20.
            /// </summary>
            IMAGE_INDEX_MENU_FILE_EXPORTTERRAIN = 19,

            // EDIT menu
            IMAGE_INDEX_MENU_EDIT_UNDO = 20,
            /// <summary>
            /// EDIT covers 20 to 24. The toolbar has its own COPY and PASTE members at 226 and 227,
            /// so a menu constant and a toolbar constant with the same suffix are different numbers
            /// and cannot be swapped.
            /// </summary>
            IMAGE_INDEX_MENU_EDIT_REPEAT = 21,
            IMAGE_INDEX_MENU_EDIT_CLEAR = 22,
            IMAGE_INDEX_MENU_EDIT_COPY = 23,
            IMAGE_INDEX_MENU_EDIT_PASTE = 24,

            // GENERATE menu
            IMAGE_INDEX_MENU_GENERATE_CONSTANT = 25,
            /// <summary>
            /// GENERATE spans 25 to 44, twenty members, with the suffixes in alphabetical order.
            /// Since values are explicit, re-sorting these lines would leave every number
            /// unchanged.
            /// </summary>
            IMAGE_INDEX_MENU_GENERATE_FILLEDCIRCLE = 26,
            IMAGE_INDEX_MENU_GENERATE_FILLEDDIAMOND = 27,
            IMAGE_INDEX_MENU_GENERATE_FILLEDQUADRILATERAL = 28,
            IMAGE_INDEX_MENU_GENERATE_FILLEDRECTANGLE = 29,
            IMAGE_INDEX_MENU_GENERATE_FILLEDSQUARE = 30,
            IMAGE_INDEX_MENU_GENERATE_FILLEDTRIANGLE = 31,
            IMAGE_INDEX_MENU_GENERATE_GRADIENTBORDER = 32,
            IMAGE_INDEX_MENU_GENERATE_GRADIENTDIAGONAL = 33,
            IMAGE_INDEX_MENU_GENERATE_GRADIENTGAUSSIAN = 34,
            IMAGE_INDEX_MENU_GENERATE_GRADIENTHORIZONTAL = 35,
            IMAGE_INDEX_MENU_GENERATE_GRADIENTLINEAR = 36,
            IMAGE_INDEX_MENU_GENERATE_GRADIENTPYRAMID = 37,
            IMAGE_INDEX_MENU_GENERATE_GRADIENTRADIAL = 38,
            IMAGE_INDEX_MENU_GENERATE_GRADIENTVERTICAL = 39,
            IMAGE_INDEX_MENU_GENERATE_PATTERNBRICK = 40,
            IMAGE_INDEX_MENU_GENERATE_PATTERNCHECKER = 41,
            IMAGE_INDEX_MENU_GENERATE_PATTERNSTRIPES = 42,
            IMAGE_INDEX_MENU_GENERATE_SHAPEPULSE = 43,
            IMAGE_INDEX_MENU_GENERATE_SHAPESINEWAVE = 44,

            // NOISEMAP menu
            IMAGE_INDEX_MENU_NOISEMAP_BILLOW = 45,
            /// <summary>
            /// NOISEMAP covers 45 to 54, ten members.
            /// </summary>
            IMAGE_INDEX_MENU_NOISEMAP_BOXMULLER = 46,
            IMAGE_INDEX_MENU_NOISEMAP_GAUSSIAN = 47,
            IMAGE_INDEX_MENU_NOISEMAP_GRADIENT = 48,
            IMAGE_INDEX_MENU_NOISEMAP_PERLIN = 49,
            IMAGE_INDEX_MENU_NOISEMAP_RANDOM = 50,
            IMAGE_INDEX_MENU_NOISEMAP_RIDGED = 51,
            IMAGE_INDEX_MENU_NOISEMAP_SIMPLEX = 52,
            IMAGE_INDEX_MENU_NOISEMAP_VALUE = 53,
            IMAGE_INDEX_MENU_NOISEMAP_VORONOI = 54,

            // WEIGHTMAP menu
            IMAGE_INDEX_MENU_WEIGHTMAP_ALTITUDE = 55,
            /// <summary>
            /// WEIGHTMAP spans 55 to 68, fourteen members.
            /// </summary>
            IMAGE_INDEX_MENU_WEIGHTMAP_CONCAVITY = 56,
            IMAGE_INDEX_MENU_WEIGHTMAP_CONVEXITY = 57,
            IMAGE_INDEX_MENU_WEIGHTMAP_CURVEMAX = 58,
            IMAGE_INDEX_MENU_WEIGHTMAP_CURVEMIN = 59,
            IMAGE_INDEX_MENU_WEIGHTMAP_DIRECTION = 60,
            IMAGE_INDEX_MENU_WEIGHTMAP_FLOWLINE = 61,
            IMAGE_INDEX_MENU_WEIGHTMAP_FLOWMAP = 62,
            IMAGE_INDEX_MENU_WEIGHTMAP_FREQUENCYHIGH = 63,
            IMAGE_INDEX_MENU_WEIGHTMAP_FREQUENCYLOW = 64,
            IMAGE_INDEX_MENU_WEIGHTMAP_SLOPE = 65,
            IMAGE_INDEX_MENU_WEIGHTMAP_STEEP = 66,
            IMAGE_INDEX_MENU_WEIGHTMAP_UPHILL = 67,
            /// <summary>
            /// COMPOSITE sits last at 68 rather than in its alphabetical place. The members here
            /// are referred to by name and value, so their source order has no effect.
            /// </summary>
            IMAGE_INDEX_MENU_WEIGHTMAP_COMPOSITE = 68,

            // BIOME menu
            IMAGE_INDEX_MENU_BIOME_BEACHISLAND = 69,
            /// <summary>
            /// BIOME is four members, 69 to 72.
            /// </summary>
            IMAGE_INDEX_MENU_BIOME_BEACHMOUNTAIN = 70,
            IMAGE_INDEX_MENU_BIOME_MEADOWMOUNTAIN = 71,
            IMAGE_INDEX_MENU_BIOME_REGIONPAINTER = 72,

            // ADJUST menu
            IMAGE_INDEX_MENU_ADJUST_FLIPHORIZONTAL = 73,
            /// <summary>
            /// ADJUST covers 73 to 78. FLIPHORIZONTAL and FLIPVERTICAL recur under MESHMAP at 162
            /// and 163; these are separate members with separate values.
            /// </summary>
            IMAGE_INDEX_MENU_ADJUST_FLIPVERTICAL = 74,
            IMAGE_INDEX_MENU_ADJUST_ROTATE90CLOCKWISE = 75,
            IMAGE_INDEX_MENU_ADJUST_ROTATE90COUNTERCLOCKWISE = 76,
            IMAGE_INDEX_MENU_ADJUST_ROTATE180 = 77,
            IMAGE_INDEX_MENU_ADJUST_ROTATECUSTOM = 78,

            // FILTER menu
            IMAGE_INDEX_MENU_FILTER_AUTOEXPOSURE = 79,
            /// <summary>
            /// FILTER spans 79 to 95, seventeen members.
            /// </summary>
            IMAGE_INDEX_MENU_FILTER_BLUR = 80,
            IMAGE_INDEX_MENU_FILTER_BRIGHTNESS = 81,
            IMAGE_INDEX_MENU_FILTER_CONTRAST = 82,
            IMAGE_INDEX_MENU_FILTER_CONVOLUTIONFILTER = 83,
            IMAGE_INDEX_MENU_FILTER_DENOISEPIXELRANGE = 84,
            IMAGE_INDEX_MENU_FILTER_DENOISEPIXELREMOVER = 85,
            IMAGE_INDEX_MENU_FILTER_DILATE = 86,
            IMAGE_INDEX_MENU_FILTER_ERODE = 87,
            IMAGE_INDEX_MENU_FILTER_EXPOSURE = 88,
            IMAGE_INDEX_MENU_FILTER_GAMMA = 89,
            IMAGE_INDEX_MENU_FILTER_INTENSITY = 90,
            IMAGE_INDEX_MENU_FILTER_LENSWARP = 91,
            IMAGE_INDEX_MENU_FILTER_MINMAX = 92,
            IMAGE_INDEX_MENU_FILTER_SINEWAVE = 93,
            IMAGE_INDEX_MENU_FILTER_SMOOTH = 94,
            IMAGE_INDEX_MENU_FILTER_SPIN = 95,

            // MODIFY menu and submenus
            IMAGE_INDEX_MENU_MODIFY_ALTITUDE = 96,
            /// <summary>
            /// ALTITUDE at 96 is followed by five positional variants, 97 to 101. They run top, top
            /// center, center, bottom center, bottom, which is a top-to-bottom order rather than an
            /// alphabetical one.
            /// </summary>
            IMAGE_INDEX_MENU_MODIFY_ALTITUDETOP = 97,
            IMAGE_INDEX_MENU_MODIFY_ALTITUDETOPCENTER = 98,
            IMAGE_INDEX_MENU_MODIFY_ALTITUDECENTER = 99,
            IMAGE_INDEX_MENU_MODIFY_ALTITUDEBOTTOMCENTER = 100,
            IMAGE_INDEX_MENU_MODIFY_ALTITUDEBOTTOM = 101,
            /// <summary>
            /// From BASICMATH at 102 the names return to alphabetical order. The block ends with
            /// SIZE at 114, nineteen members in all.
            /// </summary>
            IMAGE_INDEX_MENU_MODIFY_BASICMATH = 102,
            IMAGE_INDEX_MENU_MODIFY_BIASGAINLEVEL = 103,
            IMAGE_INDEX_MENU_MODIFY_BORDER = 104,
            IMAGE_INDEX_MENU_MODIFY_CLAMP = 105,
            IMAGE_INDEX_MENU_MODIFY_CROP = 106,
            IMAGE_INDEX_MENU_MODIFY_DOWNSAMPLE = 107,
            IMAGE_INDEX_MENU_MODIFY_EXPONENT = 108,
            IMAGE_INDEX_MENU_MODIFY_FEEDBACK = 109,
            IMAGE_INDEX_MENU_MODIFY_INTERPOLATE = 110,
            IMAGE_INDEX_MENU_MODIFY_INVERT = 111,
            IMAGE_INDEX_MENU_MODIFY_NORMALIZE = 112,
            IMAGE_INDEX_MENU_MODIFY_RESAMPLE = 113,
            IMAGE_INDEX_MENU_MODIFY_SIZE = 114,

            // TRANSFORM menu
            IMAGE_INDEX_MENU_TRANSFORM_ADDNOISE = 115,
            /// <summary>
            /// TRANSFORM spans 115 to 138. At twenty-four members it is the largest single block.
            /// </summary>
            IMAGE_INDEX_MENU_TRANSFORM_BITLEVEL = 116,
            IMAGE_INDEX_MENU_TRANSFORM_CENTER = 117,
            IMAGE_INDEX_MENU_TRANSFORM_DESPIKE = 118,
            IMAGE_INDEX_MENU_TRANSFORM_DISPLACE = 119,
            IMAGE_INDEX_MENU_TRANSFORM_EQUALIZE = 120,
            IMAGE_INDEX_MENU_TRANSFORM_FILLREGION = 121,
            IMAGE_INDEX_MENU_TRANSFORM_FLATDETAIL = 122,
            IMAGE_INDEX_MENU_TRANSFORM_FLATTENEDGES = 123,
            IMAGE_INDEX_MENU_TRANSFORM_FLOODLEVEL = 124,
            IMAGE_INDEX_MENU_TRANSFORM_MIRROR = 125,
            IMAGE_INDEX_MENU_TRANSFORM_OFFSET = 126,
            IMAGE_INDEX_MENU_TRANSFORM_PEAKCOMPRESSOR = 127,
            IMAGE_INDEX_MENU_TRANSFORM_PIXELATE = 128,
            IMAGE_INDEX_MENU_TRANSFORM_REPEAT = 129,
            IMAGE_INDEX_MENU_TRANSFORM_REPLACE = 130,
            IMAGE_INDEX_MENU_TRANSFORM_SMEAR = 131,
            IMAGE_INDEX_MENU_TRANSFORM_STRETCH = 132,
            IMAGE_INDEX_MENU_TRANSFORM_THRESHOLD = 133,
            IMAGE_INDEX_MENU_TRANSFORM_TILEABLE = 134,
            IMAGE_INDEX_MENU_TRANSFORM_TILT = 135,
            IMAGE_INDEX_MENU_TRANSFORM_TRANSFORM = 136,
            IMAGE_INDEX_MENU_TRANSFORM_VOIDFILL = 137,
            IMAGE_INDEX_MENU_TRANSFORM_VOIDFIX = 138,

            // GEOLOGY menu
            IMAGE_INDEX_MENU_GEOLOGY_BEACH = 139,
            /// <summary>
            /// GEOLOGY covers 139 to 150, twelve members.
            /// </summary>
            IMAGE_INDEX_MENU_GEOLOGY_BLEND = 140,
            IMAGE_INDEX_MENU_GEOLOGY_BRUSH = 141,
            IMAGE_INDEX_MENU_GEOLOGY_COMBINE = 142,
            IMAGE_INDEX_MENU_GEOLOGY_CRATER = 143,
            IMAGE_INDEX_MENU_GEOLOGY_DOZER = 144,
            IMAGE_INDEX_MENU_GEOLOGY_PATHER = 145,
            IMAGE_INDEX_MENU_GEOLOGY_PLANETIZE = 146,
            IMAGE_INDEX_MENU_GEOLOGY_RESHAPE = 147,
            IMAGE_INDEX_MENU_GEOLOGY_SHAPER = 148,
            IMAGE_INDEX_MENU_GEOLOGY_STRATIFY = 149,
            IMAGE_INDEX_MENU_GEOLOGY_TERRACE = 150,

            // EROSION menu
            IMAGE_INDEX_MENU_EROSION_DUNE = 151,
            /// <summary>
            /// EROSION is five members, 151 to 155.
            /// </summary>
            IMAGE_INDEX_MENU_EROSION_HYDRAULIC = 152,
            IMAGE_INDEX_MENU_EROSION_RAIN = 153,
            IMAGE_INDEX_MENU_EROSION_SLOPE = 154,
            IMAGE_INDEX_MENU_EROSION_THERMAL = 155,

            // MESHMAP menu
            IMAGE_INDEX_MENU_MESHMAP_NEWMESHMAP = 156,
            /// <summary>
            /// MESHMAP spans 156 to 169, fourteen members. Its suffixes are not alphabetical:
            /// creation and statistics come first, then conversions, flips, scaling, normals,
            /// cleanup, and finally import and export.
            /// </summary>
            IMAGE_INDEX_MENU_MESHMAP_STATISTICS = 157,
            IMAGE_INDEX_MENU_MESHMAP_FROMDATAMAP = 158,
            IMAGE_INDEX_MENU_MESHMAP_TODATAMAP = 159,
            IMAGE_INDEX_MENU_MESHMAP_TOGRID = 160,
            IMAGE_INDEX_MENU_MESHMAP_TOLINEAR = 161,
            IMAGE_INDEX_MENU_MESHMAP_FLIPHORIZONTAL = 162,
            IMAGE_INDEX_MENU_MESHMAP_FLIPVERTICAL = 163,
            IMAGE_INDEX_MENU_MESHMAP_SCALE = 164,
            IMAGE_INDEX_MENU_MESHMAP_CALCULATENORMALS = 165,
            IMAGE_INDEX_MENU_MESHMAP_OPTIMIZE = 166,
            IMAGE_INDEX_MENU_MESHMAP_VERTEXCLEANUP = 167,
            IMAGE_INDEX_MENU_MESHMAP_IMPORT = 168,
            IMAGE_INDEX_MENU_MESHMAP_EXPORT = 169,

            // CREATE menu
            IMAGE_INDEX_MENU_CREATE_CHANNELCOMBINER = 170,
            /// <summary>
            /// CREATE covers 170 to 183, fourteen members.
            /// </summary>
            IMAGE_INDEX_MENU_CREATE_CHANNELSPLITTER = 171,
            IMAGE_INDEX_MENU_CREATE_COLORSETCREATOR = 172,
            IMAGE_INDEX_MENU_CREATE_CONTOURCREATOR = 173,
            IMAGE_INDEX_MENU_CREATE_LAYERCREATOR = 174,
            IMAGE_INDEX_MENU_CREATE_NORMALMAPCREATOR = 175,
            IMAGE_INDEX_MENU_CREATE_SATMAPSPLATMAPCONVERTER = 176,
            IMAGE_INDEX_MENU_CREATE_SPLATMAPCREATOR = 177,
            IMAGE_INDEX_MENU_CREATE_TILECREATOR = 178,
            IMAGE_INDEX_MENU_CREATE_TILEEXCREATOR = 179,
            IMAGE_INDEX_MENU_CREATE_MAPPEREXPLORER = 180,
            IMAGE_INDEX_MENU_CREATE_TOPOGRAPHYEXPLORER = 181,
            IMAGE_INDEX_MENU_CREATE_MASKPAINTER = 182,
            IMAGE_INDEX_MENU_CREATE_MASKEDITOR = 183,

            // VIEW menu
            IMAGE_INDEX_MENU_VIEW_AXIS = 184,
            /// <summary>
            /// VIEW has five menu members, 184 to 188. The toolbar view members from 229 onward are
            /// distinct constants, even where a suffix looks related.
            /// </summary>
            IMAGE_INDEX_MENU_VIEW_COMPASS = 185,
            IMAGE_INDEX_MENU_VIEW_PERFORMANCESTATISTICS = 186,
            IMAGE_INDEX_MENU_VIEW_SCENESTATISTICS = 187,
            IMAGE_INDEX_MENU_VIEW_REFRESH = 188,

            // TOOLS menu
            IMAGE_INDEX_MENU_TOOLS_CENTERFORM = 189,
            /// <summary>
            /// TOOLS spans 189 to 202, fourteen members. UTILITIES follows with a single member at
            /// 203.
            /// </summary>
            IMAGE_INDEX_MENU_TOOLS_SETFORMSIZE = 190,
            IMAGE_INDEX_MENU_TOOLS_STATISTICS = 191,
            IMAGE_INDEX_MENU_TOOLS_SAVECOLORSETBITMAP = 192,
            IMAGE_INDEX_MENU_TOOLS_SAVEVERTEXCOLORBITMAP = 193,
            IMAGE_INDEX_MENU_TOOLS_SCREENSHOT = 194,
            IMAGE_INDEX_MENU_TOOLS_SCREENSHOTCUSTOM = 195,
            IMAGE_INDEX_MENU_TOOLS_FRAMESEQUENCE = 196,
            IMAGE_INDEX_MENU_TOOLS_BENCHMARK = 197,
            IMAGE_INDEX_MENU_TOOLS_EVENTLOG = 198,
            IMAGE_INDEX_MENU_TOOLS_DEMSITES = 199,
            IMAGE_INDEX_MENU_TOOLS_UELANDSCAPESIZES = 200,
            IMAGE_INDEX_MENU_TOOLS_UELANDSCAPECOORDTOPIXEL = 201,
            IMAGE_INDEX_MENU_TOOLS_SETTINGS = 202,

            // UTILITIES menu
            IMAGE_INDEX_MENU_UTILITIES_MAXRENAMER = 203,

            // HELP menu
            IMAGE_INDEX_MENU_HELP_REFERENCEMANUAL = 204,
            /// <summary>
            /// HELP runs 204 to 219, sixteen members. 219 is the last menu value, giving 220 menu
            /// members from 0 through 219.
            /// </summary>
            IMAGE_INDEX_MENU_HELP_ONLINEMANUAL = 205,
            IMAGE_INDEX_MENU_HELP_RELEASENOTES = 206,
            IMAGE_INDEX_MENU_HELP_LICENSEKEY = 207,
            IMAGE_INDEX_MENU_HELP_SOFTWAREUPDATES = 208,
            IMAGE_INDEX_MENU_HELP_WEBSITE = 209,
            IMAGE_INDEX_MENU_HELP_BLOG = 210,
            IMAGE_INDEX_MENU_HELP_DISCORD = 211,
            IMAGE_INDEX_MENU_HELP_FACEBOOKPAGE = 212,
            IMAGE_INDEX_MENU_HELP_FACEBOOKGROUP = 213,
            IMAGE_INDEX_MENU_HELP_GOOGLEASSETS = 214,
            IMAGE_INDEX_MENU_HELP_INSTAGRAM = 215,
            IMAGE_INDEX_MENU_HELP_STORE = 216,
            IMAGE_INDEX_MENU_HELP_TWITCH = 217,
            IMAGE_INDEX_MENU_HELP_TWITTER = 218,
            IMAGE_INDEX_MENU_HELP_YOUTUBE = 219,

            // Toolbar icons

            IMAGE_INDEX_TOOLBAR_FILE_NEWPROJECT = 220,
            /// <summary>
            /// The toolbar block opens with NEWPROJECT at 220, repeating FILE suffixes from the
            /// menu block. NEWPROJECT is 0 under the menu prefix and 220 under the toolbar prefix,
            /// so picking the wrong prefix still yields a valid but different number.
            /// </summary>
            IMAGE_INDEX_TOOLBAR_FILE_OPENPROJECT = 221,
            IMAGE_INDEX_TOOLBAR_FILE_SAVEPROJECT = 222,
            /// <summary>
            /// SAVEPROJECTINCREMENTAL has no counterpart among the FILE menu members.
            /// </summary>
            IMAGE_INDEX_TOOLBAR_FILE_SAVEPROJECTINCREMENTAL = 223,
            IMAGE_INDEX_TOOLBAR_FILE_SAVEPROJECTAS = 224,
            IMAGE_INDEX_TOOLBAR_FILE_CLOSEPROJECT = 225,
            IMAGE_INDEX_TOOLBAR_EDIT_COPY = 226,
            IMAGE_INDEX_TOOLBAR_EDIT_PASTE = 227,
            /// <summary>
            /// DROP_UNDO uses DROP where its neighbours name a menu. The name stands as written,
            /// and anything referring to it must use it exactly.
            /// </summary>
            IMAGE_INDEX_TOOLBAR_DROP_UNDO = 228,
            IMAGE_INDEX_TOOLBAR_VIEW_ZOOMEXTENTS = 229,
            IMAGE_INDEX_TOOLBAR_VIEW_TERRAINVIEW = 230,
            /// <summary>
            /// The size-suffixed TERRAINVIEW members, 231 to 236, double their suffix at each step
            /// from 512 to 16384. Their values still step by one, so a suffix cannot be turned into
            /// a value by arithmetic on the suffix itself.
            /// </summary>
            IMAGE_INDEX_TOOLBAR_VIEW_TERRAINVIEW512 = 231,
            IMAGE_INDEX_TOOLBAR_VIEW_TERRAINVIEW1024 = 232,
            IMAGE_INDEX_TOOLBAR_VIEW_TERRAINVIEW2048 = 233,
            IMAGE_INDEX_TOOLBAR_VIEW_TERRAINVIEW4096 = 234,
            IMAGE_INDEX_TOOLBAR_VIEW_TERRAINVIEW8192 = 235,
            IMAGE_INDEX_TOOLBAR_VIEW_TERRAINVIEW16384 = 236,
            /// <summary>
            /// The 2D and 3D view members sit at 237 and 238, after the six sized variants.
            /// </summary>
            IMAGE_INDEX_TOOLBAR_VIEW_TERRAINVIEW2D = 237,
            IMAGE_INDEX_TOOLBAR_VIEW_TERRAINVIEW3D = 238,
            /// <summary>
            /// TOP, FRONT, BACK, LEFT, RIGHT and PERSPECTIVE take 239 to 244. The three camera
            /// members take 245 to 247.
            /// </summary>
            IMAGE_INDEX_TOOLBAR_VIEW_TOP = 239,
            IMAGE_INDEX_TOOLBAR_VIEW_FRONT = 240,
            IMAGE_INDEX_TOOLBAR_VIEW_BACK = 241,
            IMAGE_INDEX_TOOLBAR_VIEW_LEFT = 242,
            IMAGE_INDEX_TOOLBAR_VIEW_RIGHT = 243,
            IMAGE_INDEX_TOOLBAR_VIEW_PERSPECTIVE = 244,
            IMAGE_INDEX_TOOLBAR_VIEW_CAMERAORBIT = 245,
            IMAGE_INDEX_TOOLBAR_VIEW_CAMERAFREE = 246,
            IMAGE_INDEX_TOOLBAR_VIEW_CAMERAWASD = 247,
            /// <summary>
            /// Seven mouse speed members fill 248 to 254. Their suffixes double from 025 to 1600.
            /// </summary>
            IMAGE_INDEX_TOOLBAR_MOUSESPEED025 = 248,
            IMAGE_INDEX_TOOLBAR_MOUSESPEED050 = 249,
            IMAGE_INDEX_TOOLBAR_MOUSESPEED100 = 250,
            IMAGE_INDEX_TOOLBAR_MOUSESPEED200 = 251,
            IMAGE_INDEX_TOOLBAR_MOUSESPEED400 = 252,
            IMAGE_INDEX_TOOLBAR_MOUSESPEED800 = 253,
            IMAGE_INDEX_TOOLBAR_MOUSESPEED1600 = 254,
            /// <summary>
            /// Six wheel speed members fill 255 to 260, ending at the 800 suffix. This set has no
            /// 1600 member, so it is one shorter than the mouse speed set, and an offset that works
            /// for one set overruns the other.
            /// </summary>
            IMAGE_INDEX_TOOLBAR_MOUSEWHEELSPEED025 = 255,
            IMAGE_INDEX_TOOLBAR_MOUSEWHEELSPEED050 = 256,
            IMAGE_INDEX_TOOLBAR_MOUSEWHEELSPEED100 = 257,
            IMAGE_INDEX_TOOLBAR_MOUSEWHEELSPEED200 = 258,
            IMAGE_INDEX_TOOLBAR_MOUSEWHEELSPEED400 = 259,
            IMAGE_INDEX_TOOLBAR_MOUSEWHEELSPEED800 = 260,
            IMAGE_INDEX_TOOLBAR_SNAPSETTINGS = 261,
            /// <summary>
            /// The three LOD members take 262 to 264, after SNAPSETTINGS at 261.
            /// </summary>
            IMAGE_INDEX_TOOLBAR_TERRAINLODAGGRESSIVE = 262,
            IMAGE_INDEX_TOOLBAR_TERRAINLODNORMAL = 263,
            IMAGE_INDEX_TOOLBAR_TERRAINLODHIGH = 264,
            /// <summary>
            /// The three render-mode members take 265 to 267.
            /// </summary>
            IMAGE_INDEX_TOOLBAR_TERRAINRENDERWIRE = 265,
            IMAGE_INDEX_TOOLBAR_TERRAINRENDERFACET = 266,
            IMAGE_INDEX_TOOLBAR_TERRAINRENDERSMOOTH = 267,
            /// <summary>
            /// LICENSE and the two update members close the enum at 268 to 270. A new member added
            /// here goes at 271 to keep the run unbroken.
            /// </summary>
            IMAGE_INDEX_TOOLBAR_LICENSE = 268,
            IMAGE_INDEX_TOOLBAR_SOFTWAREUPDATEAVAILABLE = 269,
            IMAGE_INDEX_TOOLBAR_SOFTWAREUPDATECHECKFAIL = 270,
        }
        #endregion
    }
}
