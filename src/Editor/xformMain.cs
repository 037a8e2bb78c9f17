/*
 * Declares the main editor form's instance state and the string identifiers for every item on its
 * menu bar, toolbar, popup menus and status bar, grouped under headings that mirror the menus. The
 * form derives from the DevExpress XtraForm, and its bar surface is held as one BarManager field,
 * three Bar fields and four BarDockControl fields. A splash screen reference and two flags cover
 * startup and shutdown, a camera mode field holds a perspective camera setting, and small sets of
 * counters and flags carry state for license and software-update display. Every ID is a const, so
 * its text is copied into each use at compile time. The using aliases bind Color, Font, Point,
 * Rectangle and Size to System.Drawing, because an alias takes precedence over same-named types
 * brought in by the other imported namespaces.
 */
#region

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using static QUAMERA.HMES.OpenGL.Scene.Camera;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;

#endregion 

namespace QUAMERA.HMES.Editor
{
    internal partial class xformMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Has no initializer, so it is null until something assigns a splash form; any code
        /// reaching it earlier must expect null.
        /// </summary>
        private QUAMERA.HMES.Formx.xformSplash m_formSplash;                                                // Custom splash screen

        /// <summary>
        /// A bool field starts false, so form load runs in full unless this flag has already been
        /// set to true when the load override checks it.
        /// </summary>
        private bool m_nDoFormLoadForceClose;                                                           // Forced to close form in formLoad override so do not run the rest of the code
        /// <summary>
        /// Starts false; it reads true only after something sets it, so any close that does not set
        /// it first leaves it false.
        /// </summary>
        private bool m_nIsFormClosingViaFileExitApplicationExit;                                        // Is form exiting right now via File->Exit Application menu

        /// <summary>
        /// An enum field with no initializer starts at the enum's zero value, which is whichever
        /// ECameraMode member is declared as 0. The type is written out in full even though the
        /// using static import of Camera would let ECameraMode be named on its own.
        /// </summary>
        private QUAMERA.HMES.OpenGL.Scene.Camera.ECameraMode m_ePerspectiveCameraMode;

        /// <summary>
        /// Starts null. A DevExpress ImageCollection can be indexed by position, so any bar item
        /// that refers to an image by index depends on the order in which the images were added.
        /// </summary>
        private DevExpress.Utils.ImageCollection m_imageCollectionBarManager;                           // Bar manager image collection

        // ID constants =================================================================================
        // MENU ID'S /////////////////////
        private const string MENU_ID_FILE = "ID_MenuFile";
        /// <summary>
        /// With MENU_ID_FILE above, these eighteen IDs name the top-level menus, one for each menu
        /// heading below. Each value is ID_Menu plus the menu name, and every item under a menu
        /// appends its own name to that text. For example, ID_MenuErosion plus Dune gives
        /// ID_MenuErosionDune.
        /// </summary>
        private const string MENU_ID_EDIT = "ID_MenuEdit";
        private const string MENU_ID_GENERATE = "ID_MenuGenerate";
        private const string MENU_ID_NOISEMAP = "ID_MenuNoisemap";
        private const string MENU_ID_WEIGHTMAP = "ID_MenuWeightmap";
        private const string MENU_ID_BIOME = "ID_MenuBiome";
        private const string MENU_ID_ADJUST = "ID_MenuAdjust";
        private const string MENU_ID_FILTER = "ID_MenuFilter";
        private const string MENU_ID_MODIFY = "ID_MenuModify";
        private const string MENU_ID_TRANSFORM = "ID_MenuTransform";
        private const string MENU_ID_GEOLOGY = "ID_MenuGeology";
        private const string MENU_ID_EROSION = "ID_MenuErosion";
        private const string MENU_ID_MESHMAP = "ID_MenuMeshmap";
        private const string MENU_ID_CREATE = "ID_MenuCreate";
        private const string MENU_ID_VIEW = "ID_MenuView";
        private const string MENU_ID_TOOLS = "ID_MenuTools";
        private const string MENU_ID_UTILITIES = "ID_MenuUtilities";
        private const string MENU_ID_HELP = "ID_MenuHelp";
        // FILE MENU ////////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_FILE_NEWPROJECT = "ID_MenuFileNewProject";
        /// <summary>
        /// File menu item IDs follow the heading's pattern. ID_MenuFile plus OpenProject gives
        /// ID_MenuFileOpenProject, and so on for each entry in this group.
        /// </summary>
        private const string MENU_ID_FILE_OPENPROJECT = "ID_MenuFileOpenProject";
        /// <summary>
        /// The submenu's own value is the exact prefix of all eight slot values below, which only
        /// append a digit.
        /// </summary>
        private const string MENU_ID_FILE_OPENRECENTPROJECT = "ID_MenuFileOpenRecentProject";   // Submenu
        /// <summary>
        /// Slot IDs count from 1 while their slot comments count from 00, so the digit in the ID
        /// minus one gives the slot: the ID ending in 5 is slot 04, and the ID ending in 8 is slot
        /// 07.
        /// </summary>
        private const string MENU_ID_FILE_OPENRECENTPROJECT1 = "ID_MenuFileOpenRecentProject1"; // Slot 00
        private const string MENU_ID_FILE_OPENRECENTPROJECT2 = "ID_MenuFileOpenRecentProject2"; // Slot 01
        private const string MENU_ID_FILE_OPENRECENTPROJECT3 = "ID_MenuFileOpenRecentProject3"; // Slot 02
        private const string MENU_ID_FILE_OPENRECENTPROJECT4 = "ID_MenuFileOpenRecentProject4"; // Slot 03
        private const string MENU_ID_FILE_OPENRECENTPROJECT5 = "ID_MenuFileOpenRecentProject5"; // Slot 04
        private const string MENU_ID_FILE_OPENRECENTPROJECT6 = "ID_MenuFileOpenRecentProject6"; // Slot 05
        private const string MENU_ID_FILE_OPENRECENTPROJECT7 = "ID_MenuFileOpenRecentProject7"; // Slot 06
        /// <summary>
        /// This is the eighth and last recent-project slot. No ID exists for a ninth entry.
        /// </summary>
        private const string MENU_ID_FILE_OPENRECENTPROJECT8 = "ID_MenuFileOpenRecentProject8"; // Slot 07
        /// <summary>
        /// This value does not begin with ID_MenuFileOpenRecentProject, so a prefix test for that
        /// submenu's slots would not match it.
        /// </summary>
        private const string MENU_ID_FILE_CLEARRECENTPROJECT = "ID_MenuFileClearRecentProject";
        private const string MENU_ID_FILE_BROWSEPROJECTS = "ID_MenuFileBrowseProjects";
        private const string MENU_ID_FILE_SAVEPROJECT = "ID_MenuFileSaveProject";
        private const string MENU_ID_FILE_SAVEPROJECTAS = "ID_MenuFileSaveProjectAs";
        private const string MENU_ID_FILE_PROJECTPROPERTIES = "ID_MenuFileProjectProperties";
        private const string MENU_ID_FILE_CLOSEPROJECT = "ID_MenuFileCloseProject";
        /// <summary>
        /// Terrain commands use the same ID_MenuFile prefix as the project commands, so the two
        /// groups are told apart only by the text after it, such as Terrain or Project.
        /// </summary>
        private const string MENU_ID_FILE_NEWTERRAIN = "ID_MenuFileNewTerrain";
        private const string MENU_ID_FILE_OPENTERRAIN = "ID_MenuFileOpenTerrain";
        private const string MENU_ID_FILE_BROWSETERRAINS = "ID_MenuFileBrowseTerrains";
        private const string MENU_ID_FILE_SAVETERRAINAS = "ID_MenuFileSaveTerrainAs";
        private const string MENU_ID_FILE_IMPORTTILES = "ID_MenuFileImportTiles";               // Submenu
        /// <summary>
        /// This value begins with ID_MenuFileImport but does not begin with ID_MenuFileImportTiles,
        /// so it is not textually nested under the entry above.
        /// </summary>
        private const string MENU_ID_FILE_IMPORTGEOTIFTILES = "ID_MenuFileImportGeoTifTiles";   // Submenu
        /// <summary>
        /// These three values use the word Merge, while the constant names say IMPORT. For example,
        /// MENU_ID_FILE_IMPORTNEDTILES holds ID_MenuFileMergeNedTiles, and any comparison sees the
        /// Merge text rather than the constant's name.
        /// </summary>
        private const string MENU_ID_FILE_IMPORTNEDTILES = "ID_MenuFileMergeNedTiles";
        private const string MENU_ID_FILE_IMPORTPNGTILES = "ID_MenuFileMergePngTiles";
        private const string MENU_ID_FILE_IMPORTTIFTILES = "ID_MenuFileMergeTifTiles";
        /// <summary>
        /// Unlike the three values above, this one keeps the word Import and ends in XYZ, with no
        /// Tiles suffix.
        /// </summary>
        private const string MENU_ID_FILE_IMPORTXYZTILES = "ID_MenuFileImportXYZ";
        private const string MENU_ID_FILE_IMPORTTERRAIN = "ID_MenuFileImportTerrain";
        private const string MENU_ID_FILE_EXPORTTERRAIN = "ID_MenuFileExportTerrain";
        private const string MENU_ID_FILE_EXIT = "ID_MenuFileExit";
        // EDIT MENU /////////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_EDIT_UNDO = "ID_MenuEditUndo";
        /// <summary>
        /// Together with Undo above, these make up the Edit IDs. Copy, Paste and Undo also have
        /// toolbar IDs further down, which swap ID_Menu for ID_Toolbar, so a menu item and its
        /// toolbar button never hold the same string.
        /// </summary>
        private const string MENU_ID_EDIT_REPEAT = "ID_MenuEditRepeat";
        private const string MENU_ID_EDIT_CLEARUNDO = "ID_MenuEditClearUndo";
        private const string MENU_ID_EDIT_COPY = "ID_MenuEditCopy";
        private const string MENU_ID_EDIT_PASTE = "ID_MenuEditPaste";
        // GENERATE MENU ///////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_GENERATE_CONSTANT = "ID_MenuGenerateConstant";
        /// <summary>
        /// After Constant above, the Generate IDs fall into Filled, Gradient, Pattern and Shape
        /// groups by the word following ID_MenuGenerate. Within each group the entries are in
        /// alphabetical order.
        /// </summary>
        private const string MENU_ID_GENERATE_FILLEDCIRCLE = "ID_MenuGenerateFilledCircle";
        private const string MENU_ID_GENERATE_FILLEDDIAMOND = "ID_MenuGenerateFilledDiamond";
        private const string MENU_ID_GENERATE_FILLEDQUADRILATERAL = "ID_MenuGenerateFilledQuadrilateral";
        private const string MENU_ID_GENERATE_FILLEDRECTANGLE = "ID_MenuGenerateFilledRectangle";
        private const string MENU_ID_GENERATE_FILLEDSQUARE = "ID_MenuGenerateFilledSquare";
        private const string MENU_ID_GENERATE_FILLEDTRIANGLE = "ID_MenuGenerateFilledTriangle";
        private const string MENU_ID_GENERATE_GRADIENTBORDER = "ID_MenuGenerateGradientBorder";
        private const string MENU_ID_GENERATE_GRADIENTDIAGONAL = "ID_MenuGenerateGradientDiagonal";
        private const string MENU_ID_GENERATE_GRADIENTGAUSSIAN = "ID_MenuGenerateGradientGaussian";
        private const string MENU_ID_GENERATE_GRADIENTHORIZONTAL = "ID_MenuGenerateGradientHorizontal";
        private const string MENU_ID_GENERATE_GRADIENTLINEAR = "ID_MenuGenerateGradientLinear";
        private const string MENU_ID_GENERATE_GRADIENTPYRAMID = "ID_MenuGenerateGradientPyramid";
        private const string MENU_ID_GENERATE_GRADIENTRADIAL = "ID_MenuGenerateGradientRadial";
        private const string MENU_ID_GENERATE_GRADIENTVERTICAL = "ID_MenuGenerateGradientVertical";
        private const string MENU_ID_GENERATE_PATTERNBRICK = "ID_MenuGeneratePatternBrick";
        private const string MENU_ID_GENERATE_PATTERNCHECKER = "ID_MenuGeneratePatternChecker";
        private const string MENU_ID_GENERATE_PATTERNSTRIPES = "ID_MenuGeneratePatternStripes";
        /// <summary>
        /// The Shape group holds only Pulse and Sinewave. ShapeSinewave differs from the Filter
        /// menu's Sinewave by its prefix, so the two never share a value.
        /// </summary>
        private const string MENU_ID_GENERATE_SHAPEPULSE = "ID_MenuGenerateShapePulse";
        private const string MENU_ID_GENERATE_SHAPESINEWAVE = "ID_MenuGenerateShapeSinewave";
        // NOISEMAP MENU //////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_NOISEMAP_BILLOW = "ID_MenuNoisemapBillow";
        /// <summary>
        /// Noisemap IDs continue alphabetically after Billow above, from BoxMuller through Voronoi.
        /// </summary>
        private const string MENU_ID_NOISEMAP_BOXMULLER = "ID_MenuNoisemapBoxMuller";
        private const string MENU_ID_NOISEMAP_GAUSSIAN = "ID_MenuNoisemapGaussian";
        private const string MENU_ID_NOISEMAP_GRADIENT = "ID_MenuNoisemapGradient";
        private const string MENU_ID_NOISEMAP_PERLIN = "ID_MenuNoisemapPerlin";
        private const string MENU_ID_NOISEMAP_RANDOM = "ID_MenuNoisemapRandom";
        private const string MENU_ID_NOISEMAP_RIDGED = "ID_MenuNoisemapRidged";
        private const string MENU_ID_NOISEMAP_SIMPLEX = "ID_MenuNoisemapSimplex";
        private const string MENU_ID_NOISEMAP_VALUE = "ID_MenuNoisemapValue";
        private const string MENU_ID_NOISEMAP_VORONOI = "ID_MenuNoisemapVoronoi";
        // WEIGHTMAP MENU /////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_WEIGHTMAP_ALTITUDE = "ID_MenuWeightmapAltitude";
        /// <summary>
        /// Weightmap IDs run alphabetically from Altitude above down to Uphill. CurveMax sorts
        /// before CurveMin, and Flowline sorts before Flowmap.
        /// </summary>
        private const string MENU_ID_WEIGHTMAP_CONCAVITY = "ID_MenuWeightmapConcavity";
        private const string MENU_ID_WEIGHTMAP_CONVEXITY = "ID_MenuWeightmapConvexity";
        private const string MENU_ID_WEIGHTMAP_CURVEMAX = "ID_MenuWeightmapCurveMax";
        private const string MENU_ID_WEIGHTMAP_CURVEMIN = "ID_MenuWeightmapCurveMin";
        private const string MENU_ID_WEIGHTMAP_DIRECTION = "ID_MenuWeightmapDirection";
        private const string MENU_ID_WEIGHTMAP_FLOWLINE = "ID_MenuWeightmapFlowline";
        private const string MENU_ID_WEIGHTMAP_FLOWMAP = "ID_MenuWeightmapFlowmap";
        private const string MENU_ID_WEIGHTMAP_FREQUENCYHIGH = "ID_MenuWeightmapFrequencyHigh";
        private const string MENU_ID_WEIGHTMAP_FREQUENCYLOW = "ID_MenuWeightmapFrequencyLow";
        /// <summary>
        /// The Slope value here differs from the Erosion menu's Slope only in the ID_MenuWeightmap
        /// prefix.
        /// </summary>
        private const string MENU_ID_WEIGHTMAP_SLOPE = "ID_MenuWeightmapSlope";
        private const string MENU_ID_WEIGHTMAP_STEEP = "ID_MenuWeightmapSteep";
        private const string MENU_ID_WEIGHTMAP_UPHILL = "ID_MenuWeightmapUphill";
        /// <summary>
        /// Composite comes after Uphill and so sits outside the alphabetical run above it.
        /// </summary>
        private const string MENU_ID_WEIGHTMAP_COMPOSITE = "ID_MenuWeightmapComposite";
        // BIOME MENU /////////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_BIOME_BEACHISLAND = "ID_MenuBiomeBeachIsland";
        /// <summary>
        /// All Biome values begin with ID_MenuBiome, which keeps BeachIsland and BeachMountain
        /// apart from the Geology menu's Beach.
        /// </summary>
        private const string MENU_ID_BIOME_BEACHMOUNTAIN = "ID_MenuBiomeBeachMountain";
        private const string MENU_ID_BIOME_MEADOWMOUNTAIN = "ID_MenuBiomeMeadowMountain";
        private const string MENU_ID_BIOME_REGIONPAINTER = "ID_MenuBiomeRegionPainter";
        // ADJUST MENU ///////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_ADJUST_FLIPHORIZONTALLY = "ID_MenuAdjustFlipHorizontally";
        /// <summary>
        /// These flip values end in Horizontally and Vertically, while the Meshmap flips end in
        /// Horizontal and Vertical under another prefix, so the two sets never share a value.
        /// </summary>
        private const string MENU_ID_ADJUST_FLIPVERTICALLY = "ID_MenuAdjustFlipVertically";
        private const string MENU_ID_ADJUST_ROTATE90CLOCKWISE = "ID_MenuAdjustRotate90Clockwise";
        private const string MENU_ID_ADJUST_ROTATE90COUNTERCLOCKWISE = "ID_MenuAdjustRotate90CounterClockwise";
        private const string MENU_ID_ADJUST_ROTATE180 = "ID_MenuAdjustRotate180";
        /// <summary>
        /// RotateCustom is the only rotation entry without a fixed angle in its name. The others
        /// name 90 degrees in either direction or 180.
        /// </summary>
        private const string MENU_ID_ADJUST_ROTATECUSTOM = "ID_MenuAdjustRotateCustom";
        // FILTER MENU //////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_FILTER_AUTOEXPOSURE = "ID_MenuFilterAutoExposure";
        /// <summary>
        /// Filter IDs are alphabetical from AutoExposure to Spin. Dilate follows the two DeNoise
        /// entries because De sorts before Di.
        /// </summary>
        private const string MENU_ID_FILTER_BLUR = "ID_MenuFilterBlur";
        private const string MENU_ID_FILTER_BRIGHTNESS = "ID_MenuFilterBrightness";
        private const string MENU_ID_FILTER_CONTRAST = "ID_MenuFilterContrast";
        private const string MENU_ID_FILTER_CONVOLUTIONFILTER = "ID_MenuFilterConvolutionFilter";
        private const string MENU_ID_FILTER_DENOISEPIXELRANGE = "ID_MenuFilterDeNoisePixelRange";
        /// <summary>
        /// Both DeNoise values spell DeNoise with a capital N. A case-sensitive match against
        /// Denoise would not find either of them.
        /// </summary>
        private const string MENU_ID_FILTER_DENOISEPIXELREMOVER = "ID_MenuFilterDeNoisePixelRemover";
        private const string MENU_ID_FILTER_DILATE = "ID_MenuFilterDilate";
        /// <summary>
        /// The Erode value sits under ID_MenuFilter and does not collide with any Erosion menu
        /// value.
        /// </summary>
        private const string MENU_ID_FILTER_ERODE = "ID_MenuFilterErode";
        private const string MENU_ID_FILTER_EXPOSURE = "ID_MenuFilterExposure";
        private const string MENU_ID_FILTER_GAMMA = "ID_MenuFilterGamma";
        private const string MENU_ID_FILTER_INTENSITY = "ID_MenuFilterIntensity";
        private const string MENU_ID_FILTER_LENSWARP = "ID_MenuFilterLensWarp";
        private const string MENU_ID_FILTER_MINMAX = "ID_MenuFilterMinMax";
        private const string MENU_ID_FILTER_SINEWAVE = "ID_MenuFilterSinewave";
        private const string MENU_ID_FILTER_SMOOTH = "ID_MenuFilterSmooth";
        private const string MENU_ID_FILTER_SPIN = "ID_MenuFilterSpin";
        // MODIFY MENU //////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_MODIFY_ALTITUDE = "ID_MenuModifyAltitude";
        // MODIFY>ALTITUDE SUBMENU /////
        private const string MENU_ID_MODIFY_ALTITUDETOP = "ID_MenuModifyAltitudeTop";
        /// <summary>
        /// The children of the Altitude submenu append a position to ID_MenuModifyAltitude. Listed
        /// top to bottom, the positions are Top, TopCenter, Center, BottomCenter and Bottom.
        /// </summary>
        private const string MENU_ID_MODIFY_ALTITUDETOPCENTER = "ID_MenuModifyAltitudeTopCenter";
        private const string MENU_ID_MODIFY_ALTITUDECENTER = "ID_MenuModifyAltitudeCenter";
        private const string MENU_ID_MODIFY_ALTITUDEBOTTOMCENTER = "ID_MenuModifyAltitudeBottomCenter";
        private const string MENU_ID_MODIFY_ALTITUDEBOTTOM = "ID_MenuModifyAltitudeBottom";
        // MODIFY MENU ITEMS ///////////
        private const string MENU_ID_MODIFY_BASICMATH = "ID_MenuModifyBasicMath";
        /// <summary>
        /// After the Altitude submenu, the Modify items run alphabetically from BasicMath to Size.
        /// </summary>
        private const string MENU_ID_MODIFY_BIASGAINLEVEL = "ID_MenuModifyBiasGainLevel";
        private const string MENU_ID_MODIFY_BORDER = "ID_MenuModifyBorder";
        private const string MENU_ID_MODIFY_CLAMP = "ID_MenuModifyClamp";
        private const string MENU_ID_MODIFY_CROP = "ID_MenuModifyCrop";
        private const string MENU_ID_MODIFY_DOWNSAMPLE = "ID_MenuModifyDownsample";
        private const string MENU_ID_MODIFY_EXPONENT = "ID_MenuModifyExponent";
        private const string MENU_ID_MODIFY_FEEDBACK = "ID_MenuModifyFeedback";
        private const string MENU_ID_MODIFY_INTERPOLATE = "ID_MenuModifyInterpolate";
        private const string MENU_ID_MODIFY_INVERT = "ID_MenuModifyInvert";
        private const string MENU_ID_MODIFY_NORMALIZE = "ID_MenuModifyNormalize";
        private const string MENU_ID_MODIFY_RESAMPLE = "ID_MenuModifyResample";
        private const string MENU_ID_MODIFY_SIZE = "ID_MenuModifySize";
        // TRANSFORM MENU /////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_TRANSFORM_ADDNOISE = "ID_MenuTransformAddNoise";
        /// <summary>
        /// Transform IDs are alphabetical from AddNoise to VoidFix. FlatDetail sorts before
        /// FlattenEdges, Repeat before Replace, Tileable before Tilt, and VoidFill before VoidFix.
        /// </summary>
        private const string MENU_ID_TRANSFORM_BITLEVEL = "ID_MenuTransformBitLevel";
        private const string MENU_ID_TRANSFORM_CENTER = "ID_MenuTransformCenter";
        private const string MENU_ID_TRANSFORM_DESPIKE = "ID_MenuTransformDespike";
        private const string MENU_ID_TRANSFORM_DISPLACE = "ID_MenuTransformDisplace";
        private const string MENU_ID_TRANSFORM_EQUALIZE = "ID_MenuTransformEqualize";
        private const string MENU_ID_TRANSFORM_FILLREGION = "ID_MenuTransformFillRegion";
        private const string MENU_ID_TRANSFORM_FLATDETAIL = "ID_MenuTransformFlatDetail";
        private const string MENU_ID_TRANSFORM_FLATTENEDGES = "ID_MenuTransformFlattenEdges";
        private const string MENU_ID_TRANSFORM_FLOODLEVEL = "ID_MenuTransformFloodLevel";
        private const string MENU_ID_TRANSFORM_MIRROR = "ID_MenuTransformMirror";
        private const string MENU_ID_TRANSFORM_OFFSET = "ID_MenuTransformOffset";
        private const string MENU_ID_TRANSFORM_PEAKCOMPRESSOR = "ID_MenuTransformPeakCompressor";
        private const string MENU_ID_TRANSFORM_PIXELATE = "ID_MenuTransformPixelate";
        /// <summary>
        /// The prefix keeps this value, ID_MenuTransformRepeat, apart from the Edit menu's
        /// ID_MenuEditRepeat.
        /// </summary>
        private const string MENU_ID_TRANSFORM_REPEAT = "ID_MenuTransformRepeat";
        private const string MENU_ID_TRANSFORM_REPLACE = "ID_MenuTransformReplace";
        private const string MENU_ID_TRANSFORM_SMEAR = "ID_MenuTransformSmear";
        private const string MENU_ID_TRANSFORM_STRETCH = "ID_MenuTransformStretch";
        private const string MENU_ID_TRANSFORM_THRESHOLD = "ID_MenuTransformThreshold";
        private const string MENU_ID_TRANSFORM_TILEABLE = "ID_MenuTransformTileable";
        private const string MENU_ID_TRANSFORM_TILT = "ID_MenuTransformTilt";
        /// <summary>
        /// The item name matches the menu name, so the word repeats in the value: ID_MenuTransform
        /// plus Transform gives ID_MenuTransformTransform.
        /// </summary>
        private const string MENU_ID_TRANSFORM_TRANSFORM = "ID_MenuTransformTransform";
        private const string MENU_ID_TRANSFORM_VOIDFILL = "ID_MenuTransformVoidFill";
        private const string MENU_ID_TRANSFORM_VOIDFIX = "ID_MenuTransformVoidFix";
        // GEOLOGY MENU //////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_GEOLOGY_BEACH = "ID_MenuGeologyBeach";
        /// <summary>
        /// Geology IDs are alphabetical from Beach to Terrace.
        /// </summary>
        private const string MENU_ID_GEOLOGY_BLEND = "ID_MenuGeologyBlend";
        private const string MENU_ID_GEOLOGY_BRUSH = "ID_MenuGeologyBrush";
        private const string MENU_ID_GEOLOGY_COMBINE = "ID_MenuGeologyCombine";
        private const string MENU_ID_GEOLOGY_CRATER = "ID_MenuGeologyCrater";
        private const string MENU_ID_GEOLOGY_DOZER = "ID_MenuGeologyDozer";
        private const string MENU_ID_GEOLOGY_PATHER = "ID_MenuGeologyPather";
        private const string MENU_ID_GEOLOGY_PLANETIZE = "ID_MenuGeologyPlanetize";
        private const string MENU_ID_GEOLOGY_RESHAPE = "ID_MenuGeologyReshape";
        private const string MENU_ID_GEOLOGY_SHAPER = "ID_MenuGeologyShaper";
        private const string MENU_ID_GEOLOGY_STRATIFY = "ID_MenuGeologyStratify";
        private const string MENU_ID_GEOLOGY_TERRACE = "ID_MenuGeologyTerrace";
        // EROSION MENU /////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_EROSION_DUNE = "ID_MenuErosionDune";
        /// <summary>
        /// Erosion IDs are alphabetical from Dune to Thermal.
        /// </summary>
        private const string MENU_ID_EROSION_HYDRAULIC = "ID_MenuErosionHydraulic";
        private const string MENU_ID_EROSION_RAIN = "ID_MenuErosionRain";
        private const string MENU_ID_EROSION_SLOPE = "ID_MenuErosionSlope";
        private const string MENU_ID_EROSION_THERMAL = "ID_MenuErosionThermal";
        // MESHMAP MENU /////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_MESHMAP_NEWMESHMAP = "ID_MenuMeshmapNewMeshmap";
        /// <summary>
        /// The Meshmap IDs are not alphabetical. After NewMeshmap they run through Statistics, the
        /// conversion items (FromDatamap, ToDatamap, ToGrid, ToLinear), the two flips, Scale,
        /// CalculateNormals, Optimize and VertexCleanup, and end with Import and Export.
        /// </summary>
        private const string MENU_ID_MESHMAP_STATISTICS = "ID_MenuMeshmapStatistics";
        private const string MENU_ID_MESHMAP_FROMDATAMAP = "ID_MenuMeshmapFromDatamap";
        private const string MENU_ID_MESHMAP_TODATAMAP = "ID_MenuMeshmapToDatamap";
        private const string MENU_ID_MESHMAP_TOGRID = "ID_MenuMeshmapToGrid";
        private const string MENU_ID_MESHMAP_TOLINEAR = "ID_MenuMeshmapToLinear";
        private const string MENU_ID_MESHMAP_FLIPHORIZONTAL = "ID_MenuMeshmapFlipHorizontal";
        private const string MENU_ID_MESHMAP_FLIPVERTICAL = "ID_MenuMeshmapFlipVertical";
        private const string MENU_ID_MESHMAP_SCALE = "ID_MenuMeshmapScale";
        private const string MENU_ID_MESHMAP_CALCULATENORMALS = "ID_MenuMeshmapCalculateNormals";
        private const string MENU_ID_MESHMAP_OPTIMIZE = "ID_MenuMeshmapOptimize";
        private const string MENU_ID_MESHMAP_VERTEXCLEANUP = "ID_MenuMeshmapVertexCleanup";
        private const string MENU_ID_MESHMAP_IMPORT = "ID_MenuMeshmapImport";
        private const string MENU_ID_MESHMAP_EXPORT = "ID_MenuMeshmapExport";
        // CREATE MENU //////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_CREATE_CHANNELCOMBINER = "ID_MenuCreateChannelCombiner";
        /// <summary>
        /// The Create IDs are alphabetical from ChannelCombiner through TileExCreator. The two
        /// Explorer entries and the two Mask entries follow outside that order.
        /// </summary>
        private const string MENU_ID_CREATE_CHANNELSPLITTER = "ID_MenuCreateChannelSplitter";
        private const string MENU_ID_CREATE_COLORSETCREATOR = "ID_MenuCreateColorsetCreator";
        private const string MENU_ID_CREATE_CONTOURCREATOR = "ID_MenuCreateContourCreator";
        private const string MENU_ID_CREATE_LAYERCREATOR = "ID_MenuCreateLayerCreator";
        private const string MENU_ID_CREATE_NORMALMAPCREATOR = "ID_MenuCreateNormalmapCreator";
        private const string MENU_ID_CREATE_SATMAPSPLATMAPCONVERTER = "ID_MenuCreateSatmapSplatmapConverter";
        private const string MENU_ID_CREATE_SPLATMAPCREATOR = "ID_MenuCreateSplatmapCreator";
        private const string MENU_ID_CREATE_TILECREATOR = "ID_MenuCreateTileCreator";
        /// <summary>
        /// TileExCreator extends the text of TileCreator only after the word Tile, so
        /// ID_MenuCreateTileCreator is not a prefix of it.
        /// </summary>
        private const string MENU_ID_CREATE_TILEEXCREATOR = "ID_MenuCreateTileExCreator";
        private const string MENU_ID_CREATE_MAPPEREXPLORER = "ID_MenuCreateMapperExplorer";
        private const string MENU_ID_CREATE_TOPOGRAPHYEXPLORER = "ID_MenuCreateTopographyExplorer";
        private const string MENU_ID_CREATE_MASKPAINTER = "ID_MenuCreateMaskPainter";
        private const string MENU_ID_CREATE_MASKEDITOR = "ID_MenuCreateMaskEditor";
        // VIEW MENU ////////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_VIEW_AXISTRIPOD = "ID_MenuViewAxisTripod";
        /// <summary>
        /// None of these five View menu values matches a toolbar view value by name. The toolbar
        /// view set below holds its own separate IDs.
        /// </summary>
        private const string MENU_ID_VIEW_COMPASS = "ID_MenuViewCompass";
        private const string MENU_ID_VIEW_PERFORMANCESTATISTICS = "ID_MenuViewPerformanceStatistics";
        private const string MENU_ID_VIEW_SCENESTATISTICS = "ID_MenuViewSceneStatistics";
        private const string MENU_ID_VIEW_REDRAWVIEWPORT = "ID_MenuViewRedrawViewport";
        // TOOLS MENU /////////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_TOOLS_CENTERWINDOWONSCREEN = "ID_MenuToolsCenterWindowOnScreen";
        /// <summary>
        /// Tools IDs cover window placement, datamap statistics, bitmap and screenshot saving,
        /// frame sequence, benchmark, event log, sites, landscape helpers, settings and a test
        /// form.
        /// </summary>
        private const string MENU_ID_TOOLS_SETWINDOWSIZE = "ID_MenuToolsSetWindowSize";
        private const string MENU_ID_TOOLS_VIEWDATAMAPSTATISTICS = "ID_MenuToolsViewDatamapStatistics";
        private const string MENU_ID_TOOLS_SAVECOLORSETBITMAP = "ID_MenuToolsSaveColorsetBitmap";
        /// <summary>
        /// The constant name says VERTEXCOLOR, but the value spells VertexColors in the plural. Any
        /// comparison uses the value.
        /// </summary>
        private const string MENU_ID_TOOLS_SAVEVERTEXCOLORBITMAP = "ID_MenuToolsSaveVertexColorsBitmap";
        private const string MENU_ID_TOOLS_SAVESCREENSHOT = "ID_MenuToolsSaveScreenshot";
        /// <summary>
        /// SaveScreenshot is an exact prefix of SaveScreenshotCustom, so a prefix test for the
        /// first would also match the second.
        /// </summary>
        private const string MENU_ID_TOOLS_SAVESCREENSHOTCUSTOM = "ID_MenuToolsSaveScreenshotCustom";
        private const string MENU_ID_TOOLS_FRAMESEQUENCE = "ID_MenuToolsFrameSequence";
        private const string MENU_ID_TOOLS_BENCHMARK = "ID_MenuToolsBenchmark";
        private const string MENU_ID_TOOLS_VIEWEVENTLOG = "ID_MenuToolsViewEventLog";
        private const string MENU_ID_TOOLS_DEMSITES = "ID_MenuToolsDemSites";
        private const string MENU_ID_TOOLS_UELANDSCAPESIZES = "ID_MenuToolsUELandscapeSizes";
        private const string MENU_ID_TOOLS_UELANDSCAPECOORDTOPIXEL = "ID_MenuToolsUELandscapeCoordToPixel";
        private const string MENU_ID_TOOLS_SETTINGS = "ID_MenuToolsSettings";
        private const string MENU_ID_TOOLS_TESTFORM = "ID_MenuToolsTestForm";
        // UTILITIES MENU /////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_UTILITIES_MAXRENAMER = "ID_MenuUtilitiesMaxRenamer";
        // HELP MENU ////////////////////////////////////////////////////////////////////////////////////////
        private const string MENU_ID_HELP_REFERENCEMANUAL = "ID_MenuHelpReferenceManual";
        /// <summary>
        /// Help IDs begin with documentation and license entries, continue with system information
        /// and updates, then list external destinations by name, and end with About.
        /// </summary>
        private const string MENU_ID_HELP_ONLINEMANUAL = "ID_MenuHelpOnlineManual";
        private const string MENU_ID_HELP_RELEASENOTES = "ID_MenuHelpReleaseNotes";
        private const string MENU_ID_HELP_LICENSEKEY = "ID_MenuHelpLicenseKey";
        /// <summary>
        /// LicenseKey is an exact prefix of LicenseKeyGenerator, so only a full-string comparison
        /// separates the two.
        /// </summary>
        private const string MENU_ID_HELP_LICENSEKEYGENERATOR = "ID_MenuHelpLicenseKeyGenerator";
        private const string MENU_ID_HELP_LICENSEAGREEMENT = "ID_MenuHelpLicenseAgreement";
        private const string MENU_ID_HELP_SYSTEMINFORMATION = "ID_MenuHelpSystemInformation";
        private const string MENU_ID_HELP_SOFTWAREUPDATES = "ID_MenuHelpSoftwareUpdates";
        private const string MENU_ID_HELP_WEBSITE = "ID_MenuHelpWebsite";
        private const string MENU_ID_HELP_BLOG = "ID_MenuHelpBlog";
        private const string MENU_ID_HELP_DISCORD = "ID_MenuHelpDiscord";
        private const string MENU_ID_HELP_FACEBOOKPAGE = "ID_MenuHelpFacebookPage";
        private const string MENU_ID_HELP_FACEBOOKGROUP = "ID_MenuHelpFacebookGroup";
        private const string MENU_ID_HELP_GOOGLEASSETS = "ID_MenuHelpGoogleAssets";
        private const string MENU_ID_HELP_INSTAGRAM = "ID_MenuHelpInstagram";
        private const string MENU_ID_HELP_STORE = "ID_MenuHelpStore";
        private const string MENU_ID_HELP_TWITCH = "ID_MenuHelpTwitch";
        private const string MENU_ID_HELP_TWITTER = "ID_MenuHelpTwitter";
        private const string MENU_ID_HELP_YOUTUBE = "ID_MenuHelpYouTube";
        private const string MENU_ID_HELP_ABOUT = "ID_MenuHelpAbout";
        // TOOLBAR ID'S /////////////////////
        // FILE TOOLS ///////////////////////////////////////////////////////////////////////////////////////
        private const string TOOLBAR_ID_FILE_NEW = "ID_ToolbarFileNewProject";
        /// <summary>
        /// Toolbar file IDs reuse the menu text with ID_Menu replaced by ID_Toolbar. For example,
        /// ID_MenuFileOpenProject becomes ID_ToolbarFileOpenProject, while the constant names
        /// shorten to NEW, OPEN, SAVE, SAVEAS and CLOSE.
        /// </summary>
        private const string TOOLBAR_ID_FILE_OPEN = "ID_ToolbarFileOpenProject";
        private const string TOOLBAR_ID_FILE_SAVE = "ID_ToolbarFileSaveProject";
        /// <summary>
        /// This value extends ID_ToolbarFileSaveProject, so a prefix test for the plain save button
        /// would also match this one.
        /// </summary>
        private const string TOOLBAR_ID_FILE_SAVEINCREMENTAL = "ID_ToolbarFileSaveProjectIncremental";         // No menu item linked to this button
        private const string TOOLBAR_ID_FILE_SAVEAS = "ID_ToolbarFileSaveProjectAs";
        private const string TOOLBAR_ID_FILE_CLOSE = "ID_ToolbarFileCloseProject";
        // EDIT TOOLS ///////////////////////////////////////////////////////////////////////////////////////
        private const string TOOLBAR_ID_EDIT_COPY = "ID_ToolbarEditCopy";
        /// <summary>
        /// Only Copy, Paste and Undo have toolbar IDs. Repeat and ClearUndo exist only as menu IDs.
        /// </summary>
        private const string TOOLBAR_ID_EDIT_PASTE = "ID_ToolbarEditPaste";
        private const string TOOLBAR_ID_EDIT_UNDO = "ID_ToolbarEditUndo";
        // VIEW TOOLS ///////////////////////////////////////////////////////////////////////////////////////
        private const string TOOLBAR_ID_VIEW_ZOOMEXTENTS = "ID_ToolbarViewZoomExtents";
        /// <summary>
        /// TerrainView2D and TerrainView3D both extend the TerrainView text, so a prefix match on
        /// ID_ToolbarViewTerrainView covers all three.
        /// </summary>
        private const string TOOLBAR_ID_VIEW_TERRAINVIEW = "ID_ToolbarViewTerrainView";
        private const string TOOLBAR_ID_VIEW_TERRAINVIEW2D = "ID_ToolbarViewTerrainView2D";
        private const string TOOLBAR_ID_VIEW_TERRAINVIEW3D = "ID_ToolbarViewTerrainView3D";
        /// <summary>
        /// Five fixed-direction view IDs run from Top through Right, and Perspective follows them
        /// as the sixth view.
        /// </summary>
        private const string TOOLBAR_ID_VIEW_TOP = "ID_ToolbarViewTop";
        private const string TOOLBAR_ID_VIEW_FRONT = "ID_ToolbarViewFront";
        private const string TOOLBAR_ID_VIEW_BACK = "ID_ToolbarViewBack";
        private const string TOOLBAR_ID_VIEW_LEFT = "ID_ToolbarViewLeft";
        private const string TOOLBAR_ID_VIEW_RIGHT = "ID_ToolbarViewRight";
        private const string TOOLBAR_ID_VIEW_PERSPECTIVE = "ID_ToolbarViewPerspective";
        /// <summary>
        /// Three camera movement IDs follow: Orbit, Free and Wasd. The value spells Wasd in mixed
        /// case.
        /// </summary>
        private const string TOOLBAR_ID_VIEW_CAMERAORBIT = "ID_ToolbarViewCameraOrbit";
        private const string TOOLBAR_ID_VIEW_CAMERAFREE = "ID_ToolbarViewCameraFree";
        private const string TOOLBAR_ID_VIEW_CAMERAWASD = "ID_ToolbarViewCameraWasd";
        /// <summary>
        /// After the word Mouse, the next word is Speed in one value and Wheel in the other, so
        /// neither value is a prefix of the other.
        /// </summary>
        private const string TOOLBAR_ID_VIEW_MOUSESPEED = "ID_ToolbarViewMouseSpeed";
        private const string TOOLBAR_ID_VIEW_MOUSEWHEELSPEED = "ID_ToolbarViewMouseWheelSpeed";
        private const string TOOLBAR_ID_VIEW_SNAPSETTINGS = "ID_ToolbarViewSnapSettings";
        /// <summary>
        /// This value spells LOD in capitals, while the LOD-mode popup values below spell Lod, so a
        /// case-sensitive comparison between them never matches.
        /// </summary>
        private const string TOOLBAR_ID_VIEW_TERRAINLODMODE = "ID_ToolbarViewTerrainLODMode";
        private const string TOOLBAR_ID_VIEW_TERRAINRENDERMODE = "ID_ToolbarViewTerrainRenderMode";
        // LICENSE TOOLS ////////////////////////////////////////////////////////////////////////////////////
        private const string TOOLBAR_ID_LICENSE = "ID_ToolbarLicense";
        // SOFTWARE UPDATE AVAILABLE ////////////////////////////////////////////////////////////////////////
        private const string TOOLBAR_ID_SOFTWAREUPDATEAVAILABLE = "ID_ToolbarSoftwareUpdateAvailable";
        // TOOLBAR GROUPS /////////////////
        private const int TOOLBAR_GROUP_TERRAINMODE = 1;
        /// <summary>
        /// The group numbers are plain ints from 1 to 3, and each is distinct. None of them uses 0,
        /// which is the default value of an unset int.
        /// </summary>
        private const int TOOLBAR_GROUP_VIEWMODE = 2;
        private const int TOOLBAR_GROUP_CAMERAMODE = 3;
        // POPUP MENU ID'S ////////////////////////////
        // UNDO NUMBERS /////////////////////////////////////////////////////////////////////////////////////
        private const string POPUPMENU_ID_UNDO0 = "ID_PopupMenuUndo0";
        /// <summary>
        /// With Undo0 above, there are ten undo popup IDs. The trailing digit is the only part that
        /// changes, so ID_PopupMenuUndo plus n gives entry n for n from 0 to 9. Unlike the
        /// recent-project slots, these count from 0, and no entry exists for 10.
        /// </summary>
        private const string POPUPMENU_ID_UNDO1 = "ID_PopupMenuUndo1";
        private const string POPUPMENU_ID_UNDO2 = "ID_PopupMenuUndo2";
        private const string POPUPMENU_ID_UNDO3 = "ID_PopupMenuUndo3";
        private const string POPUPMENU_ID_UNDO4 = "ID_PopupMenuUndo4";
        private const string POPUPMENU_ID_UNDO5 = "ID_PopupMenuUndo5";
        private const string POPUPMENU_ID_UNDO6 = "ID_PopupMenuUndo6";
        private const string POPUPMENU_ID_UNDO7 = "ID_PopupMenuUndo7";
        private const string POPUPMENU_ID_UNDO8 = "ID_PopupMenuUndo8";
        private const string POPUPMENU_ID_UNDO9 = "ID_PopupMenuUndo9";
        // TERRAIN VIEW SIZES ///////////////////////////////////////////////////////////////////////////////
        private const string POPUPMENU_ID_TERRAINVIEW512 = "ID_PopupMenuTerrainView512";
        /// <summary>
        /// Six sizes rise from 512 to 16384, each double the one before: 512, 1024, 2048, 4096,
        /// 8192 and 16384, which are 2 to the power 9 through 2 to the power 14.
        /// </summary>
        private const string POPUPMENU_ID_TERRAINVIEW1024 = "ID_PopupMenuTerrainView1024";
        private const string POPUPMENU_ID_TERRAINVIEW2048 = "ID_PopupMenuTerrainView2048";
        private const string POPUPMENU_ID_TERRAINVIEW4096 = "ID_PopupMenuTerrainView4096";
        private const string POPUPMENU_ID_TERRAINVIEW8192 = "ID_PopupMenuTerrainView8192";
        private const string POPUPMENU_ID_TERRAINVIEW16384 = "ID_PopupMenuTerrainView16384";
        // MOUSE SPEED NUMBERS //////////////////////////////////////////////////////////////////////////////
        private const string POPUPMENU_ID_MOUSESPEED1600 = "ID_PopupMenuMouseSpeed1200";
        /// <summary>
        /// From 800 downward, each value halves the one before: 800, 400, 200, 100, 050 and 025.
        /// The leading zero keeps every number three digits wide.
        /// </summary>
        private const string POPUPMENU_ID_MOUSESPEED800 = "ID_PopupMenuMouseSpeed800";
        private const string POPUPMENU_ID_MOUSESPEED400 = "ID_PopupMenuMouseSpeed400";
        private const string POPUPMENU_ID_MOUSESPEED200 = "ID_PopupMenuMouseSpeed200";
        private const string POPUPMENU_ID_MOUSESPEED100 = "ID_PopupMenuMouseSpeed100";
        private const string POPUPMENU_ID_MOUSESPEED050 = "ID_PopupMenuMouseSpeed050";
        private const string POPUPMENU_ID_MOUSESPEED025 = "ID_PopupMenuMouseSpeed025";
        // MOUSE WHEEL SPEED NUMBERS ////////////////////////////////////////////////////////////////////////
        private const string POPUPMENU_ID_MOUSEWHEELSPEED800 = "ID_PopupMenuMouseWheelSpeed800";
        /// <summary>
        /// The six wheel-speed IDs halve from 800 down to 025, matching the steps of the
        /// mouse-speed set from 800 downward.
        /// </summary>
        private const string POPUPMENU_ID_MOUSEWHEELSPEED400 = "ID_PopupMenuMouseWheelSpeed400";
        private const string POPUPMENU_ID_MOUSEWHEELSPEED200 = "ID_PopupMenuMouseWheelSpeed200";
        private const string POPUPMENU_ID_MOUSEWHEELSPEED100 = "ID_PopupMenuMouseWheelSpeed100";
        private const string POPUPMENU_ID_MOUSEWHEELSPEED050 = "ID_PopupMenuMouseWheelSpeed050";
        private const string POPUPMENU_ID_MOUSEWHEELSPEED025 = "ID_PopupMenuMouseWheelSpeed025";
        // TERRAIN LOD MODE /////////////////////////////////////////////////////////////////////////////////
        private const string POPUPMENU_ID_TERRAINLODMODE_AGGRESSIVE = "ID_PopupMenuTerrainLodModeAggressive";
        /// <summary>
        /// There are three LOD modes, Aggressive, Normal and High, and all three values share the
        /// prefix ID_PopupMenuTerrainLodMode.
        /// </summary>
        private const string POPUPMENU_ID_TERRAINLODMODE_NORMAL = "ID_PopupMenuTerrainLodModeNormal";
        private const string POPUPMENU_ID_TERRAINLODMODE_HIGH = "ID_PopupMenuTerrainLodModeHigh";
        // TERRAIN RENDER MODE //////////////////////////////////////////////////////////////////////////////
        private const string POPUPMENU_ID_TERRAINRENDERMODE_WIRE = "ID_PopupMenuTerrainRenderModeWire";
        /// <summary>
        /// There are three render modes, Wire, Facet and Smooth. The Smooth value here differs from
        /// the Filter menu's Smooth by its prefix.
        /// </summary>
        private const string POPUPMENU_ID_TERRAINRENDERMODE_FACET = "ID_PopupMenuTerrainRenderModeFacet";
        private const string POPUPMENU_ID_TERRAINRENDERMODE_SMOOTH = "ID_PopupMenuTerrainRenderModeSmooth";
        // STATUSBAR ID'S /////////////////////////////
        // INFORMATION //////////////////////////////////////////////////////////////////////////////////////
        private const string STATUSBAR_ID_INFORMATION = "ID_StatusbarInformation";
        // DATAMAP INFORMATION //////////////////////////////////////////////////////////////////////////////
        private const string STATUSBAR_ID_DATAMAPDIMENSIONS = "ID_StatusbarDatamapDimensions";
        /// <summary>
        /// Every datamap status value begins with ID_StatusbarDatamap. Dimensions comes first, then
        /// Low, Middle, High and Range, and MemoryUsage comes last.
        /// </summary>
        private const string STATUSBAR_ID_DATAMAPLOW = "ID_StatusbarDatamapLow";
        private const string STATUSBAR_ID_DATAMAPMIDDLE = "ID_StatusbarDatamapMiddle";
        private const string STATUSBAR_ID_DATAMAPHIGH = "ID_StatusbarDatamapHigh";
        private const string STATUSBAR_ID_DATAMAPRANGE = "ID_StatusbarDatamapRange";
        private const string STATUSBAR_ID_DATAMAPMEMORYUSAGE = "ID_StatusbarDatamapMemoryUsage";
        // HOME GRID ////////////////////////////////////////////////////////////////////////////////////////
        private const string STATUSBAR_ID_HOMEGRIDSPACING = "ID_StatusbarHomeGridSpacing";
        // =============================================================================================

        private int m_iLicenseDemoExpireCounter;
        /// <summary>
        /// With the demo counter above, this field starts at 0 or false like every field in this
        /// group.
        /// </summary>
        private bool m_nLicenseFlashIcon;
        /// <summary>
        /// An int counter can reach int.MaxValue, which is 2,147,483,647. If it is incremented past
        /// that in unchecked code, it wraps to a negative number.
        /// </summary>
        private int m_iLicenseTimerEntryCount;

        /// <summary>
        /// Starts false. It is separate from the license flag, so the two icon states can differ.
        /// </summary>
        private bool m_nDoSoftwareUpdateFlashIcon;
        /// <summary>
        /// Starts at 0 and carries the same int range limit as the license entry count.
        /// </summary>
        private int m_iSoftwareUpdateTimerEntryCount;

        /// <summary>
        /// Set to null explicitly. Any code that uses this container must handle null until a
        /// container is assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These four content controls have no initializer, so each is null until assigned and must
        /// not be used before then.
        /// </summary>
        private QUAMERA.HMES.Editor.Viewport.xUCViewportControl viewportControlMain;
        private System.Windows.Forms.Panel panelOpenGLStatus;
        private QUAMERA.HMES.Editor.Function.xUCFunctionControl functionControlMain;
        private DevExpress.XtraEditors.PanelControl panelToolbox;
        /// <summary>
        /// In DevExpress, a BarManager holds the bars and places them in its dock controls. The
        /// three Bar fields are named for the toolbar, the menu and the status bar.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManagerMain;
        private DevExpress.XtraBars.Bar barToolbarMain;
        private DevExpress.XtraBars.Bar barMenuMain;
        private DevExpress.XtraBars.Bar barStatusbarMain;
        /// <summary>
        /// There is one dock control for each edge of the form: top, bottom, left and right. A bar
        /// docked to an edge is shown inside that edge's control.
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
