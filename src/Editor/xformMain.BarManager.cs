/*
 * Builds the main window's command surface in one pass: an icon collection, then the main menu,
 * popup menus, toolbar and status bar, all registered with barManagerMain. Icons are indexed only
 * by the order of the AddImage calls, and items refer to them by an EImageIndex value cast to int
 * or by a literal number, so adding or removing an image shifts every later index. Default styling
 * is applied before the items are built inside one BeginUpdate/EndUpdate pair. Popup menus are
 * built before the toolbar because its drop-down buttons take them as arguments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Editor
{
    partial class xformMain : XtraForm
    {
        #region Methods

        /// <summary>
        /// Creates every menu, popup, toolbar and status bar item the form uses, in a fixed order.
        /// It reads barManagerMain, barMenuMain, barToolbarMain, barStatusbarMain and the two
        /// SuperToolTip fields, so those must already exist when it runs. It replaces
        /// m_imageCollectionBarManager with a new collection. It registers items under fixed
        /// MENU_ID, POPUPMENU_ID, TOOLBAR_ID and STATUSBAR_ID constants. Other code that looks
        /// items up by those IDs can only find them once this method has finished. Nothing here
        /// removes earlier items, so the method is built to run once per form.
        /// </summary>
        private void InitializeBarManagerMenuStatusbar()
        {
            // A new ImageCollection starts empty, so the first AddImage call below gets index 0
            // and each later call gets the next integer. The trailing "// n" notes only document
            // the position each image lands on; the code does not check them. Keep them in step
            // when editing, because the literal indices passed to menu and toolbar items further
            // down are read against these notes.
            m_imageCollectionBarManager = new ImageCollection();

            // File:
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileNew); // 0
            // The File block fills indices 0 to 7 in the same order as the File menu's project
            // commands. The open-folder picture goes into both index 1 and index 3, so two
            // different slots can hold the same bitmap. Each item still gets its own position, and
            // later positions do not move if one of these pictures is replaced.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileOpen); // 1
            // This image lands at index 2. Every Open Recent entry and the Clear Recent Project
            // List command pass the literal 2 instead of an enum value, so all of them show this
            // picture. If an image is inserted anywhere before this call, index 2 points at a
            // different bitmap and those nine items change icon without any compile error.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileRecent); // 2
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileOpen); // 3
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileSave); // 4
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileSaveAs); // 5
            // Index 6 reuses the Edit Properties picture for the Project Properties command, as
            // the trailing note records. The collection holds pictures and not meanings, so any
            // item asking for index 6 gets this bitmap whatever the resource is called.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuEditProperties); // 6 Project Properties
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileClose); // 7

            // Terrain and tile items:
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileNew); // 8: New Terrain
            // The terrain and tile block runs from index 8 to index 19. The import picture fills
            // most of it, from 9 through 18, with export pictures at 11 and 19. The repeats keep
            // one slot per File menu command, so the File menu items can each point at a separate
            // index even where the pictures match.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileImport); // 9: Open Terrain
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileImport); // 10: Browse Terrains
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileExport); // 11: Save Terrain As
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileImport); // 12: Import - Tiles
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileImport); // 13: Import - GeoTIF
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileImport); // 14: Import - NED
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileImport); // 15: Import - PNG
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileImport); // 16: Import - TIF
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileImport); // 17: Import - XYZ
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileImport); // 18: Import Terrain
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileExport); // 19: Export Terrain

            // Edit
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuEditUndo); // 20
            // The Edit block takes indices 20 to 24 in the same order as the Edit menu: Undo,
            // Repeat, Clear, Copy, Paste. Index 22, the clear picture added next, is the one the
            // Clear Undo Stack item asks for by literal number.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuEditRepeat); // 21
            // This clear picture is index 22, counting 20 for Undo and 21 for Repeat. The Edit
            // menu's Clear Undo Stack item passes the bare number 22, so this call must stay
            // exactly two places after the Undo image.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuEditClear); // 22
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuEditCopy); // 23
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuEditPaste); // 24

            // Generate
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorConstant); // 25
            // The Generate block covers a wide range: the shape picture from 26 to 31, gradients
            // from 32 to 39, more shapes from 40 to 44, noise maps from 45 to 54, the weightmap
            // generator picture from 55 to 68, splatmap pictures at 69 to 71 and the region
            // painter picture at 72. These runs line up with the Generate, Noisemap, Weightmap and
            // Biome submenus built later. Counting these repeats correctly is what keeps the
            // indices further down valid.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorShape); // 26
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorShape); // 27
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorShape); // 28
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorShape); // 29
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorShape); // 30
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorShape); // 31
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorGradient); // 32
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorGradient); // 33
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorGradient); // 34
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorGradient); // 35
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorGradient); // 36
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorGradient); // 37
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorGradient); // 38
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorGradient); // 39
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorShape); // 40
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorShape); // 41
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorShape); // 42
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorShape); // 43
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorShape); // 44
            // Indices 45 to 54 all hold the noisemap picture: ten slots, one for each of the ten
            // Noisemap submenu entries created later. Every noise type therefore shows the same
            // icon, yet each still has its own index.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorNoisemap); // 45
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorNoisemap); // 46
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorNoisemap); // 47
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorNoisemap); // 48
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorNoisemap); // 49
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorNoisemap); // 50
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorNoisemap); // 51
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorNoisemap); // 52
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorNoisemap); // 53
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceGeneratorNoisemap); // 54
            // Indices 55 to 68 repeat the weightmap generator picture fourteen times. That matches
            // the fourteen Weightmap submenu entries, from Altitude down to Composite.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 55
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 56
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 57
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 58
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 59
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 60
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 61
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 62
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 63
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 64
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 65
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 66
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 67
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierWeightmapGenerator); // 68
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsSplatmapCreator); // 69
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsSplatmapCreator); // 70
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsSplatmapCreator); // 71
            // Index 72 closes the Generate range. Indices 69 to 72 then sit just before the Adjust
            // block, which must begin at exactly 73 because the Adjust menu's two flip items use
            // the literals 73 and 74.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgPainterRegion); // 72

            // Adjust
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierFlipHorizontal); // 73
            // The flip-horizontal picture added just before this call is index 73, and this
            // flip-vertical picture is 74. The Adjust menu's Flip Horizontally and Flip Vertically
            // items use those bare numbers. The rotate pictures at 75 to 78 are reached through
            // EImageIndex values instead.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierFlipVertical); // 74
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierRotateCw); // 75
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierRotateCcw); // 76
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierRotate180); // 77
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierRotateCustom); // 78

            // Filter
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierExposure); // 79
            // The Filter block fills 79 to 95. The exposure picture repeats at 79, 81, 82, 88, 89
            // and 90, and the smooth picture at 80, 84, 85 and 94. The Filter menu names its image
            // for each item through EImageIndex, so those enum values decide which of these
            // repeats any given filter shows.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierSmooth); // 80
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierExposure); // 81
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierExposure); // 82
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierConvolution); // 83
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierSmooth); // 84
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierSmooth); // 85
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierDilate); // 86
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierErode); // 87
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierExposure); // 88
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierExposure); // 89
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierExposure); // 90
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierLensWarp); // 91
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierMinMax); // 92
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierSinewave); // 93
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierSmooth); // 94
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierSpin); // 95

            // Modify
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierAltitude); // 96
            // The Modify block spans 96 to 114. Six altitude pictures come first, at 96 to 101, in
            // the same top, top-center, center, bottom-center, bottom order as the Modify submenu.
            // Index 102 is marked Basic Math in its trailing note but reuses the bias-gain-level
            // picture, which is also added again at 103.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierAltitudeTop); // 97
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierAltitudeTopCenter); // 98
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierAltitudeCenter); // 99
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierAltitudeBottomCenter); // 100
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierAltitudeBottom); // 101
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierBiasGainLevel); // 102 Basic Math
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierBiasGainLevel); // 103
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierBorder); // 104
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierClamp); // 105
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierCrop); // 106
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierDownsample); // 107
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierExponent); // 108
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierFeedback); // 109
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierInterpolate); // 110
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierInvert); // 111
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierNormalize); // 112
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierResample); // 113
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierSize); // 114

            // Transform
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierAddNoise); // 115
            // The Transform block fills 115 to 138. The add-noise picture appears at both 115 and
            // 122, and the void-fill picture at both 137 and 138. Index 121 takes the
            // selection-fill picture and index 129 a heightmap frame picture, so not every slot
            // here uses a modifier image.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierBitLevel); // 116
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierCenter); // 117
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierDespike); // 118
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierDisplace); // 119
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierEqualize); // 120
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgSelectionFill); // 121
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierAddNoise); // 122
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierFlattenEdges); // 123
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierFloodLevel); // 124
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierMirror); // 125
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierOffset); // 126
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierPeakCompressor); // 127
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierPixelate); // 128
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgFrameSeqHeightmap); // 129
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierReplace); // 130
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierSmear); // 131
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierStretch); // 132
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierThreshold); // 133
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierTileable); // 134
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierTilt); // 135
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierTransform); // 136
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierVoidFill); // 137
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierVoidFill); // 138

            // Geology
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierBeach); // 139
            // The Geology block spans 139 to 150. The combine picture repeats at 142 and 143, and
            // the dozer picture appears at 144 and again at 147. Index 141 uses the DEM-objects
            // picture rather than a modifier picture.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierBlend); // 140
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDEMObjects); // 141
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierCombine); // 142
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierCombine); // 143
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierDozer); // 144
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierPather); // 145
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierPlanetize); // 146
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierDozer); // 147
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierShaper); // 148
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierStratify); // 149
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierTerrace); // 150

            // Erosion
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierErosion); // 151
            // The Erosion block fills 151 to 155 with the same erosion picture five times. That
            // gives one slot for each of the five Erosion submenu entries: Dune, Hydraulic, Rain,
            // Slope and Thermal.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierErosion); // 152
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierErosion); // 153
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierErosion); // 154
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierErosion); // 155

            // Meshmap
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 156
            // The Meshmap block adds the wire-render picture fourteen times, at indices 156 to
            // 169. That is one slot for each of the fourteen Meshmap submenu entries, so every
            // Meshmap command shows the same wireframe icon.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 157
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 158
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 159
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 160
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 161
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 162
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 163
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 164
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 165
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 166
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 167
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 168
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 169

            // Create
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsBitplaneCreator); // 170
            // The Create block runs 170 to 183. The splatmap picture appears again at 171, 176 and
            // 177, the tile picture at 178 and 179, and the internet picture at 180 and 181. Index
            // 183 repeats the mask view picture first added at 174.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsSplatmapCreator); // 171
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMaterialColorset); // 172
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsContourCreator); // 173
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMaskViewModeBase); // 174
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsNormalmapCreator); // 175
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsSplatmapCreator); // 176
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsSplatmapCreator); // 177
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsTileCreator); // 178
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsTileCreator); // 179
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternet); // 180
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternet); // 181
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgPainterMask); // 182
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMaskViewModeBase); // 183

            // View
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewAxis); // 184
            // The View block spans 184 to 188. The View menu passes these as bare numbers: 184
            // axis, 185 compass, 186 performance statistics, 187 scene statistics and 188 refresh.
            // Moving any image before this block silently changes all five icons.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewCompass); // 185
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewPerformanceStatistics);  // 186
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewSceneStatistics); // 187
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRefresh); // 188

            // Tools
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuToolsFormCenter); // 189 
            // The Tools block fills 189 to 202. The Tools menu passes 189, 190, 191, 194, 195 and
            // 198 as literal numbers: center, set size, document info, both screenshot pictures
            // and the event log. The rest of the block is reached through EImageIndex values.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuToolsSetFormSize); // 190
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgDocumentInfo); // 191
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileSaveAs); // 192
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileSaveAs); // 193
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuToolsFileScreenshot); // 194
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuToolsFileScreenshot); // 195
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgFrameSeqImage); // 196
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgStopwatch); // 197
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgEventLog); // 198
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternet); // 199
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgLogoUnreal); // 200
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgLogoUnreal); // 201
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgToolsOptions); // 202

            // Utilities
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgUtility); // 203

            // Help
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgReferenceManualPdf); // 204
            // Index 204 is the last Utilities-to-Help boundary: the lone utility picture sits at
            // 203 and the Help block starts with the reference-manual picture at 204. The Help
            // block runs to 219, and the facebook picture is added twice, at 212 and 213.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgHelp); // 205
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgReleaseNotes); // 206
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgLock); // 207
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetDownload); // 208
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternet); // 209
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetBlog); // 210
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetDiscord); // 211
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetFacebook); // 212
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetFacebook); // 213
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetGoogleDrive); // 214
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetInstagram); // 215
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetShopify); // 216
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetTwitch); // 217
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetTwitter); // 218
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetYouTube); // 219

            // Toolbar
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileNew); // 220
            // The Toolbar block starts at 220. Index 220 is a second copy of the new-file picture,
            // so the toolbar buttons use their own slots and not the File menu's. The toolbar
            // calls pass 220 to 230 as literal numbers, one per left-side button, in the same
            // order as these AddImage calls.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileOpen); // 221
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileSave); // 222
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileSaveIncremental); // 223
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileSaveAs); // 224
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileClose); // 225
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuEditCopy); // 226
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuEditPaste); // 227
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuEditUndo); // 228
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewZoomExtents); // 229
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewTexture1024); // 230
            // POPUPMENU 231-236:
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewTexture512); // 231
            // Indices 231 to 236 hold the six texture-size pictures in ascending order. The
            // Texture Size popup passes them in the same order: 231 for 512, up to 236 for 16384.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewTexture1024); // 232
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewTexture2048); // 233
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewTexture4096); // 234
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewTexture8192); // 235
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewTexture16384); // 236
            //
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgView2D); // 237
            // Indices 237 to 247 are the view and camera pictures for the toolbar's check buttons.
            // There are 2D and 3D at 237 and 238, six viewing directions at 239 to 244, orbit at
            // 245, and the camera picture twice, at 246 and 247, for the free and WASD cameras.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgView3D); // 238
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewTop); // 239
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewFront); // 240
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewBack); // 241
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewLeft); // 242
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewRight); // 243
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewPerspective); // 244
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgCameraOrbit); // 245
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgCamera); // 246
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgCamera); // 247
            // POPUPMENU 248-254:
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseSpeed025); // 248
            // The mouse-speed pictures go in ascending order, from ¼× at 248 to 16× at 254. The
            // popup later lists 16× first, so its items pass these indices in reverse: 254 for
            // 16×, 253 for 8×, down to 248 for ¼×.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseSpeed05); // 249
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseSpeed1); // 250
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseSpeed2); // 251
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseSpeed4); // 252
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseSpeed8); // 253
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseSpeed16); // 254
            // POPUPMENU 255-260:
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseWheelSpeed025); // 255
            // The wheel-speed pictures run from ¼× at 255 to 8× at 260. There is no 16× picture
            // here, so the wheel popup has six entries where the mouse popup has seven, and index
            // 261 goes straight to the snap-settings picture.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseWheelSpeed05); // 256
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseWheelSpeed1); // 257
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseWheelSpeed2); // 258
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseWheelSpeed4); // 259
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgMouseWheelSpeed8); // 260
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgSnapSettings); // 261
            // POPUPMENU 262-264:
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgTerrainLODAggressive); // 262
            // Indices 262 to 264 hold the aggressive, normal and high LOD pictures in the same
            // order as the Terrain LOD Mode popup. The toolbar button that opens that popup shows
            // 262, the aggressive picture.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgTerrainLODNormal); // 263
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgTerrainLODHigh); // 264
            // POPUPMENU 265-267:
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderWire); // 265
            // Indices 265 to 267 are the wire, facet and smooth render pictures. The wire picture
            // also fills the whole Meshmap block, so 265 is a separate slot holding the same
            // bitmap as indices 156 to 169.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderFacet); // 266
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgRenderSmooth); // 267
            // The last three slots serve the right-aligned toolbar buttons: 268 the lock picture
            // for the demo-mode button, and 269 the download picture for the software-update
            // button. Index 270, the exclamation picture, is not passed by number anywhere in this
            // method.
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgLock); // 268
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetDownload); // 269
            m_imageCollectionBarManager.AddImage(Properties.Resources.imgInternetExclamation); // 270

            // The collection is handed to the manager only after all 271 images (indices 0 to 270)
            // have been added. Every image index used by the items below is read against this
            // collection.
            barManagerMain.Images = m_imageCollectionBarManager; // Icons

            // These four calls apply the shared default appearance to the manager and to the menu
            // bar, toolbar and status bar. They run before BeginUpdate and before any item exists,
            // so the defaults are in place when the items are created below.
            BarManagerx.DefaultProperties( barManagerMain );
            Menubarx.DefaultProperties( barMenuMain );
            Toolbarx.DefaultProperties( barToolbarMain );
            Statusbarx.DefaultProperties( barStatusbarMain );

            // BeginUpdate pauses the manager's layout refresh while hundreds of items are added.
            // It must be paired with the EndUpdate at the end of this method. If code placed in
            // between throws, EndUpdate is never reached and the bars stay in update mode.
            barManagerMain.BeginUpdate();

            // Main Menu:
            BarSubItem barSubItemFile        = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_FILE, "&File" );
            // The eighteen top-level submenus are created first so the items below can be linked
            // into them. Their left-to-right order on the menu bar does not come from this
            // creation order. It comes from the array passed to barMenuMain.AddItems after every
            // submenu has been filled.
            BarSubItem barSubItemEdit        = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_EDIT, "&Edit" );
            BarSubItem barSubItemGenerate    = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_GENERATE, "&Generate" );
            BarSubItem barSubItemNoisemap    = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_NOISEMAP, "&Noisemap" );
            BarSubItem barSubItemWeightmap   = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_WEIGHTMAP, "&Weightmap" );
            BarSubItem barSubItemBiome       = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_BIOME, "&Biome" );
            BarSubItem barSubItemAdjust      = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_ADJUST, "&Adjust" );
            BarSubItem barSubItemFilter      = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_FILTER, "F&ilter" );
            BarSubItem barSubItemModify      = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_MODIFY, "Mo&dify" );
            BarSubItem barSubItemTransform   = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_TRANSFORM, "&Transform" );
            BarSubItem barSubItemGeology     = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_GEOLOGY, "Geolog&y" );
            BarSubItem barSubItemErosion     = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_EROSION, "E&rosion" );
            BarSubItem barSubItemMeshmap     = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_MESHMAP, "&Meshmap" );
            BarSubItem barSubItemCreate      = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_CREATE, "&Create" );
            BarSubItem barSubItemView        = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_VIEW, "&View" );
            BarSubItem barSubItemTools       = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_TOOLS, "Too&ls" );
            BarSubItem barSubItemUtilities   = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_UTILITIES, "&Utilities" );
            BarSubItem barSubItemHelp        = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_HELP, "&Help" );
            //    
            // File:
            BarButtonItem barButtonItemMenuFileNewProject        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_NEWPROJECT        , "&New Project..."                , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_NEWPROJECT, new BarShortcut( Keys.Control | Keys.N )      , menuFileItemNewProject_ItemClick );
            BarButtonItem barButtonItemMenuFileOpenProject       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_OPENPROJECT       , "&Open Project..."               , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_OPENPROJECT, new BarShortcut( Keys.Control | Keys.O )      , menuFileItemOpenProject_ItemClick );
            // This overload creates a nested submenu with an icon but no handler. It only opens
            // the list of recent-project entries filled in below and does nothing when clicked
            // itself.
            BarSubItem     barSubItemMenuFileOpenRecentProject   = Menubarx.AddBarSubItem( barManagerMain, MENU_ID_FILE_OPENRECENTPROJECT    , "Open &Recent Project"           , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_OPENRECENTPROJECT );
            // The eight recent-project entries start with the plain captions "1" to "8" and the
            // literal image index 2. Each has its own handler, from
            // menuFileItemOpenRecentProject1_ItemClick to
            // menuFileItemOpenRecentProject8_ItemClick, so a click tells which slot was chosen by
            // which handler runs, not by reading the caption.
            BarButtonItem barButtonItemMenuFileOpenRecentProject1= Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_OPENRECENTPROJECT1   , "1"                               , 2                                                , menuFileItemOpenRecentProject1_ItemClick );
            BarButtonItem barButtonItemMenuFileOpenRecentProject2= Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_OPENRECENTPROJECT2   , "2"                               , 2                                                , menuFileItemOpenRecentProject2_ItemClick );
            BarButtonItem barButtonItemMenuFileOpenRecentProject3= Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_OPENRECENTPROJECT3   , "3"                               , 2                                                , menuFileItemOpenRecentProject3_ItemClick );
            BarButtonItem barButtonItemMenuFileOpenRecentProject4= Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_OPENRECENTPROJECT4   , "4"                               , 2                                                , menuFileItemOpenRecentProject4_ItemClick );
            BarButtonItem barButtonItemMenuFileOpenRecentProject5= Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_OPENRECENTPROJECT5   , "5"                               , 2                                                , menuFileItemOpenRecentProject5_ItemClick );
            BarButtonItem barButtonItemMenuFileOpenRecentProject6= Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_OPENRECENTPROJECT6   , "6"                               , 2                                                , menuFileItemOpenRecentProject6_ItemClick );
            BarButtonItem barButtonItemMenuFileOpenRecentProject7= Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_OPENRECENTPROJECT7   , "7"                               , 2                                                , menuFileItemOpenRecentProject7_ItemClick );
            BarButtonItem barButtonItemMenuFileOpenRecentProject8= Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_OPENRECENTPROJECT8   , "8"                               , 2                                                , menuFileItemOpenRecentProject8_ItemClick );
            BarButtonItem barButtonItemMenuFileClearRecentProject= Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_CLEARRECENTPROJECT    , "Clear Recent Project List"      , 2                                                , menuFileItemClearRecentProject_ItemClick );
            // Order of AddItem decides the order of the entries in the Open Recent submenu. Entry
            // 1 sits at the top and entry 8 at the bottom, followed by the clear command.
            barSubItemMenuFileOpenRecentProject.AddItem( barButtonItemMenuFileOpenRecentProject1 );
            barSubItemMenuFileOpenRecentProject.AddItem( barButtonItemMenuFileOpenRecentProject2 );
            barSubItemMenuFileOpenRecentProject.AddItem( barButtonItemMenuFileOpenRecentProject3 );
            barSubItemMenuFileOpenRecentProject.AddItem( barButtonItemMenuFileOpenRecentProject4 );
            barSubItemMenuFileOpenRecentProject.AddItem( barButtonItemMenuFileOpenRecentProject5 );
            barSubItemMenuFileOpenRecentProject.AddItem( barButtonItemMenuFileOpenRecentProject6 );
            barSubItemMenuFileOpenRecentProject.AddItem( barButtonItemMenuFileOpenRecentProject7 );
            barSubItemMenuFileOpenRecentProject.AddItem( barButtonItemMenuFileOpenRecentProject8 );
            // AddItem returns the link it created. Setting BeginGroup on that link draws a
            // separator above Clear Recent Project List, which sets the clear command apart from
            // the eight project slots. The same pattern is used throughout the rest of this
            // method.
            barSubItemMenuFileOpenRecentProject.AddItem( barButtonItemMenuFileClearRecentProject )                                                            .BeginGroup = true;
            Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_BROWSEPROJECTS     , "Browse Projects..."             , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_BROWSEPROJECTS                                                , menuFileItemBrowseProjects_ItemClick );
            BarButtonItem barButtonItemMenuFileSaveProject       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_SAVEPROJECT       , "&Save Project"                  , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_SAVEPROJECT, new BarShortcut( Keys.Control | Keys.S )      , menuFileItemSaveProject_ItemClick );
            // Save Project As is bound to Ctrl+A here and Close Project to Ctrl+X a little further
            // down. Any other control on the form that reacts to those keys will compete with
            // these menu shortcuts.
            BarButtonItem barButtonItemMenuFileSaveProjectAs     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_SAVEPROJECTAS     , "Save Project &As..."            , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_SAVEPROJECTAS, new BarShortcut( Keys.Control | Keys.A )      , menuFileItemSaveProjectAs_ItemClick );
            BarButtonItem barButtonItemMenuFileProjectProperties = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_PROJECTPROPERTIES , "Project &Properties..."        , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_PROJECTPROPERTIES                                                , menuFileItemProjectProperties_ItemClick );
            BarButtonItem barButtonItemMenuFileCloseProject      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_CLOSEPROJECT      , "&Close Project"                 , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_CLOSEPROJECT, new BarShortcut( Keys.Control | Keys.X )      , menuFileItemCloseProject_ItemClick );
            BarButtonItem barButtonItemMenuFileNewTerrain        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_NEWTERRAIN        , "New Terrain..."                 , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_NEWTERRAIN                                                , menuFileItemNewTerrain_ItemClick );
            BarButtonItem barButtonItemMenuFileOpenTerrain       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_OPENTERRAIN       , "Open Terrain..."                , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_OPENTERRAIN                                                , menuFileItemOpenTerrain_ItemClick );
            Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_BROWSETERRAINS     , "Browse Terrains..."             , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_BROWSETERRAINS                                               , menuFileItemBrowseTerrains_ItemClick );
            BarButtonItem barButtonItemMenuFileSaveTerrainAs     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_SAVETERRAINAS     , "Save Terrain As..."             , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_SAVETERRAINAS                                               , menuFileItemSaveTerrainAs_ItemClick );
            BarButtonItem barButtonItemMenuFileImportTiles       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_IMPORTTILES       , "Import Tiles..."                , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_IMPORTTILES                                               , menuFileItemImportTiles_ItemClick );
            BarButtonItem barButtonItemMenuFileImportGeoTIFTiles = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_IMPORTGEOTIFTILES , "Import GeoTIF Tiles..."         , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_IMPORTGEOTIFTILES                                               , menuFileItemImportGeoTIFTiles_ItemClick );
            BarButtonItem barButtonItemMenuFileImportNEDTiles    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_IMPORTNEDTILES    , "Import USGS NED Tiles..."       , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_IMPORTNEDTILES                                               , menuFileItemImportNEDTiles_ItemClick );
            BarButtonItem barButtonItemMenuFileImportPNGTiles    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_IMPORTPNGTILES    , "Import PNG XY Tiles..."         , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_IMPORTPNGTILES                                               , menuFileItemImportPNGTiles_ItemClick );
            BarButtonItem barButtonItemMenuFileImportTIFTiles    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_IMPORTTIFTILES    , "Import TIF XY Tiles..."         , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_IMPORTTIFTILES                                               , menuFileItemImportTIFTiles_ItemClick );
            BarButtonItem barButtonItemMenuFileImportXYZTiles    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_IMPORTXYZTILES    , "Import XYZ Tiles..."            , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_IMPORTXYZTILES                                               , menuFileItemImportXYZTiles_ItemClick );
            BarButtonItem barButtonItemMenuFileImportTerrain     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_IMPORTTERRAIN     , "&Import Terrain..."             , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_IMPORTTERRAIN                                               , menuFileItemImportTerrain_ItemClick );
            BarButtonItem barButtonItemMenuFileExportTerrain     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_EXPORTTERRAIN     , "&Export Terrain..."             , (int)EImageIndex.IMAGE_INDEX_MENU_FILE_EXPORTTERRAIN                                               , menuFileItemExportTerrain_ItemClick );
            // This overload takes neither an image index nor a shortcut, so Exit appears with no
            // icon. It only has its caption, with X as the access key, and its click handler.
            BarButtonItem barButtonItemMenuFileExit              = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILE_EXIT               , "E&xit"                          , menuFileItemExit_ItemClick );
            // Linking happens in a separate pass after all File items exist. The AddItem order
            // below is the exact top-to-bottom order of the File menu, whatever order the items
            // were created in above.
            barSubItemFile.AddItem( barButtonItemMenuFileNewProject );                                                          // New Project
            barSubItemFile.AddItem( barButtonItemMenuFileOpenProject );                                                         // Open Project
            barSubItemFile.AddItem( barSubItemMenuFileOpenRecentProject );                                                      // Open Recent
            barSubItemFile.AddItem( barButtonItemMenuFileSaveProject );                                                         // Save Project
            barSubItemFile.AddItem( barButtonItemMenuFileSaveProjectAs );                                                       // Save Project As
            barSubItemFile.AddItem( barButtonItemMenuFileProjectProperties );                                                   // Project Properties
            barSubItemFile.AddItem( barButtonItemMenuFileCloseProject );                                                        // Close Project
            // The separator before New Terrain splits the File menu into project commands and
            // terrain commands. The separators further down split off the tile imports, the
            // whole-terrain import and export, and finally Exit.
            barSubItemFile.AddItem( barButtonItemMenuFileNewTerrain )                                                           .BeginGroup = true; // New Terrain
            barSubItemFile.AddItem( barButtonItemMenuFileOpenTerrain );                                                         // Open Terrain
            barSubItemFile.AddItem( barButtonItemMenuFileSaveTerrainAs );                                                       // Save Terrain As
            barSubItemFile.AddItem( barButtonItemMenuFileImportTiles )                                                          .BeginGroup = true; // Import Tiles
            barSubItemFile.AddItem( barButtonItemMenuFileImportGeoTIFTiles );                                                   // Import GeoTIF Tiles
            barSubItemFile.AddItem( barButtonItemMenuFileImportNEDTiles );                                                      // Import NED Tiles
            barSubItemFile.AddItem( barButtonItemMenuFileImportPNGTiles );                                                      // Import PNG Tiles
            barSubItemFile.AddItem( barButtonItemMenuFileImportTIFTiles );                                                      // Import TIF Tiles
            barSubItemFile.AddItem( barButtonItemMenuFileImportXYZTiles );                                                      // Import XYZ Tiles
            barSubItemFile.AddItem( barButtonItemMenuFileImportTerrain )                                                        .BeginGroup = true; // Import Terrain
            barSubItemFile.AddItem( barButtonItemMenuFileExportTerrain );                                                       // Export Terrain
            barSubItemFile.AddItem( barButtonItemMenuFileExit )                                                                 .BeginGroup = true; // Exit
    
            // Edit:
            BarButtonItem barButtonItemMenuEditUndo      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_EDIT_UNDO     , "&Undo"                , (int)EImageIndex.IMAGE_INDEX_MENU_EDIT_UNDO, new BarShortcut( Keys.Control | Keys.Z ) , menuEditItemUndo_ItemClick );
            BarButtonItem barButtonItemMenuEditRepeat    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_EDIT_REPEAT   , "&Repeat Last Device", (int)EImageIndex.IMAGE_INDEX_MENU_EDIT_REPEAT, new BarShortcut( Keys.F4 )                , menuEditItemRepeat_ItemClick );
            // The literal 22 selects the clear picture, added third in the Edit block (20 Undo, 21
            // Repeat, 22 Clear). This item has no shortcut, so it can only be reached through the
            // menu.
            BarButtonItem barButtonItemMenuEditClearUndo = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_EDIT_CLEARUNDO, "Clear Undo &Stack"   , 22                                         , menuEditItemClearUndo_ItemClick );
            BarButtonItem barButtonItemMenuEditCopy      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_EDIT_COPY     , "&Copy"               , (int)EImageIndex.IMAGE_INDEX_MENU_EDIT_COPY, new BarShortcut( Keys.Control | Keys.C ) , menuEditItemCopy_ItemClick );
            BarButtonItem barButtonItemMenuEditPaste     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_EDIT_PASTE    , "&Paste"              , (int)EImageIndex.IMAGE_INDEX_MENU_EDIT_PASTE, new BarShortcut( Keys.Control | Keys.V ) , menuEditItemPaste_ItemClick );
            barSubItemEdit.AddItem( barButtonItemMenuEditUndo );
            barSubItemEdit.AddItem( barButtonItemMenuEditRepeat );
            // Two separators give the Edit menu three groups: undo and repeat, then clearing the
            // undo stack, then copy and paste.
            barSubItemEdit.AddItem( barButtonItemMenuEditClearUndo )  .BeginGroup = true;
            barSubItemEdit.AddItem( barButtonItemMenuEditCopy )       .BeginGroup = true;
            barSubItemEdit.AddItem( barButtonItemMenuEditPaste );

            // Generate:
            BarButtonItem barButtonItemMenuGenerateConstant                = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_CONSTANT             , "Constant Value..."       , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_CONSTANT, menuGenerateItemGeneralConstant_ItemClick );
            BarButtonItem barButtonItemMenuGenerateDrawFilledCircle        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_FILLEDCIRCLE         , "Filled Circle..."        , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_FILLEDCIRCLE, menuGenerateItemFilledCircle_ItemClick );
            BarButtonItem barButtonItemMenuGenerateDrawFilledDiamond       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_FILLEDDIAMOND        , "Filled Diamond..."       , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_FILLEDDIAMOND, menuGenerateItemFilledDiamond_ItemClick );
            BarButtonItem barButtonItemMenuGenerateDrawFilledQuadrilateral = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_FILLEDQUADRILATERAL  , "Filled Quadrilateral..." , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_FILLEDQUADRILATERAL, menuGenerateItemFilledQuadrilateral_ItemClick );
            BarButtonItem barButtonItemMenuGenerateDrawFilledRectangle     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_FILLEDRECTANGLE      , "Filled Rectangle..."     , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_FILLEDRECTANGLE, menuGenerateItemFilledRectangle_ItemClick );
            BarButtonItem barButtonItemMenuGenerateDrawFilledSquare        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_FILLEDSQUARE         , "Filled Square..."        , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_FILLEDSQUARE, menuGenerateItemFilledSquare_ItemClick );
            BarButtonItem barButtonItemMenuGenerateDrawFilledTriangle      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_FILLEDTRIANGLE       , "Filled Triangle..."      , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_FILLEDTRIANGLE, menuGenerateItemFilledTriangle_ItemClick );
            BarButtonItem barButtonItemMenuGenerateGradientBorder          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_GRADIENTBORDER       , "Border Gradient..."      , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_GRADIENTBORDER, menuGenerateItemGradientBorder_ItemClick );
            BarButtonItem barButtonItemMenuGenerateGradientDiagonal        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_GRADIENTDIAGONAL     , "Diagonal Gradient..."    , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_GRADIENTDIAGONAL, menuGenerateItemGradientDiagonal_ItemClick );
            BarButtonItem barButtonItemMenuGenerateGradientGaussian        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_GRADIENTGAUSSIAN     , "Gaussian Gradient..."    , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_GRADIENTGAUSSIAN, menuGenerateItemGradientGaussian_ItemClick );
            BarButtonItem barButtonItemMenuGenerateGradientHorizontal      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_GRADIENTHORIZONTAL   , "Horizontal Gradient..."  , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_GRADIENTHORIZONTAL, menuGenerateItemGradientHorizontal_ItemClick );
            BarButtonItem barButtonItemMenuGenerateGradientLinear          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_GRADIENTLINEAR       , "Linear Gradient..."      , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_GRADIENTLINEAR, menuGenerateItemGradientLinear_ItemClick );
            BarButtonItem barButtonItemMenuGenerateGradientPyramid         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_GRADIENTPYRAMID      , "Pyramid Gradient..."     , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_GRADIENTPYRAMID, menuGenerateItemGradientPyramid_ItemClick );
            BarButtonItem barButtonItemMenuGenerateGradientRadial          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_GRADIENTRADIAL       , "Radial Gradient..."      , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_GRADIENTRADIAL, menuGenerateItemGradientRadial_ItemClick );
            BarButtonItem barButtonItemMenuGenerateGradientVertical        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_GRADIENTVERTICAL     , "Vertical Gradient..."    , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_GRADIENTVERTICAL, menuGenerateItemGradientVertical_ItemClick );
            BarButtonItem barButtonItemMenuGeneratePatternBrick            = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_PATTERNBRICK         , "Pattern Brick..."        , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_PATTERNBRICK, menuGenerateItemPatternBrick_ItemClick );
            BarButtonItem barButtonItemMenuGeneratePatternChecker          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_PATTERNCHECKER       , "Pattern Checker..."      , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_PATTERNCHECKER, menuGenerateItemPatternChecker_ItemClick );
            BarButtonItem barButtonItemMenuGeneratePatternStripes          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_PATTERNSTRIPES       , "Pattern Stripes..."      , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_PATTERNSTRIPES, menuGenerateItemPatternStripes_ItemClick );
            BarButtonItem barButtonItemMenuGenerateShapePulse              = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_SHAPEPULSE           , "Shape Pulse..."          , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_SHAPEPULSE, menuGenerateItemShapePulse_ItemClick );
            BarButtonItem barButtonItemMenuGenerateShapeSinewave           = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GENERATE_SHAPESINEWAVE        , "Shape Sinewave..."       , (int)EImageIndex.IMAGE_INDEX_MENU_GENERATE_SHAPESINEWAVE, menuGenerateItemShapeSinewave_ItemClick );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateConstant );
            // Three separators split Generate into four groups after the constant command: filled
            // shapes, gradients, patterns, and the pulse and sinewave shapes.
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateDrawFilledCircle )           .BeginGroup = true;
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateDrawFilledDiamond );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateDrawFilledQuadrilateral );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateDrawFilledRectangle );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateDrawFilledSquare );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateDrawFilledTriangle );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateGradientBorder )             .BeginGroup = true;
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateGradientDiagonal );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateGradientGaussian );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateGradientHorizontal );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateGradientLinear );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateGradientPyramid );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateGradientRadial );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateGradientVertical );
            barSubItemGenerate.AddItem( barButtonItemMenuGeneratePatternBrick )               .BeginGroup = true;
            barSubItemGenerate.AddItem( barButtonItemMenuGeneratePatternChecker );
            barSubItemGenerate.AddItem( barButtonItemMenuGeneratePatternStripes );
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateShapePulse )                 .BeginGroup = true;
            barSubItemGenerate.AddItem( barButtonItemMenuGenerateShapeSinewave );

            // Noisemap:
            BarButtonItem barButtonItemMenuNoisemapBillow    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_NOISEMAP_BILLOW   , "Billow..."    , (int)EImageIndex.IMAGE_INDEX_MENU_NOISEMAP_BILLOW, menuNoisemapItemBillow_ItemClick );
            BarButtonItem barButtonItemMenuNoisemapBoxMuller = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_NOISEMAP_BOXMULLER , "BoxMuller..." , (int)EImageIndex.IMAGE_INDEX_MENU_NOISEMAP_BOXMULLER, menuNoisemapItemBoxMuller_ItemClick );
            BarButtonItem barButtonItemMenuNoisemapGaussian  = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_NOISEMAP_GAUSSIAN , "Gaussian..."  , (int)EImageIndex.IMAGE_INDEX_MENU_NOISEMAP_GAUSSIAN, menuNoisemapItemGaussian_ItemClick );
            BarButtonItem barButtonItemMenuNoisemapGradient  = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_NOISEMAP_GRADIENT , "Gradient..."  , (int)EImageIndex.IMAGE_INDEX_MENU_NOISEMAP_GRADIENT, menuNoisemapItemGradient_ItemClick );
            BarButtonItem barButtonItemMenuNoisemapPerlin    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_NOISEMAP_PERLIN   , "Perlin..."    , (int)EImageIndex.IMAGE_INDEX_MENU_NOISEMAP_PERLIN, menuNoisemapItemPerlin_ItemClick );
            BarButtonItem barButtonItemMenuNoisemapRandom    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_NOISEMAP_RANDOM   , "Random..."    , (int)EImageIndex.IMAGE_INDEX_MENU_NOISEMAP_RANDOM, menuNoisemapItemRandom_ItemClick );
            BarButtonItem barButtonItemMenuNoisemapRidged    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_NOISEMAP_RIDGED   , "Ridged..."    , (int)EImageIndex.IMAGE_INDEX_MENU_NOISEMAP_RIDGED, menuNoisemapItemRidged_ItemClick );
            BarButtonItem barButtonItemMenuNoisemapSimplex   = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_NOISEMAP_SIMPLEX  , "Simplex..."   , (int)EImageIndex.IMAGE_INDEX_MENU_NOISEMAP_SIMPLEX, menuNoisemapItemSimplex_ItemClick );
            BarButtonItem barButtonItemMenuNoisemapValue     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_NOISEMAP_VALUE    , "Value..."     , (int)EImageIndex.IMAGE_INDEX_MENU_NOISEMAP_VALUE, menuNoisemapItemValue_ItemClick );
            BarButtonItem barButtonItemMenuNoisemapVoronoi   = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_NOISEMAP_VORONOI  , "Voronoi..."   , (int)EImageIndex.IMAGE_INDEX_MENU_NOISEMAP_VORONOI, menuNoisemapItemVoronoi_ItemClick );
            barSubItemNoisemap.AddItem( barButtonItemMenuNoisemapBillow );
            barSubItemNoisemap.AddItem( barButtonItemMenuNoisemapBoxMuller );
            barSubItemNoisemap.AddItem( barButtonItemMenuNoisemapGaussian );
            barSubItemNoisemap.AddItem( barButtonItemMenuNoisemapGradient );
            barSubItemNoisemap.AddItem( barButtonItemMenuNoisemapPerlin );
            barSubItemNoisemap.AddItem( barButtonItemMenuNoisemapRandom );
            barSubItemNoisemap.AddItem( barButtonItemMenuNoisemapRidged );
            barSubItemNoisemap.AddItem( barButtonItemMenuNoisemapSimplex );
            barSubItemNoisemap.AddItem( barButtonItemMenuNoisemapValue );
            barSubItemNoisemap.AddItem( barButtonItemMenuNoisemapVoronoi );
    
            // Weightmap:
            BarButtonItem barButtonItemMenuWeightmapAltitude      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_ALTITUDE           , "Altitude..."           , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_ALTITUDE, menuWeightmapItemAltitude_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapConcavity     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_CONCAVITY          , "Concavity..."          , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_CONCAVITY, menuWeightmapItemConcavity_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapConvexity     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_CONVEXITY          , "Convexity..."          , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_CONVEXITY, menuWeightmapItemConvexity_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapCurveMax      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_CURVEMAX           , "Curve Max..."          , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_CURVEMAX, menuWeightmapItemCurveMax_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapCurveMin      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_CURVEMIN           , "Curve Min..."          , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_CURVEMIN, menuWeightmapItemCurveMin_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapDirection     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_DIRECTION          , "Direction..."          , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_DIRECTION, menuWeightmapItemDirection_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapFlowline      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_FLOWLINE           , "Flowline..."           , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_FLOWLINE, menuWeightmapItemFlowline_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapFlowmap       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_FLOWMAP            , "Flowmap..."            , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_FLOWMAP, menuWeightmapItemFlowmap_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapFrequencyHigh = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_FREQUENCYHIGH      , "High Frequency..."     , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_FREQUENCYHIGH, menuWeightmapItemFrequencyHigh_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapFrequencyLow  = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_FREQUENCYLOW       , "Low Frequency..."      , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_FREQUENCYLOW, menuWeightmapItemFrequencyLow_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapSlope         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_SLOPE              , "Slope..."              , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_SLOPE, menuWeightmapItemSlope_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapSteep         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_STEEP             , "Steep..."              , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_STEEP, menuWeightmapItemSteep_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapUphill        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_UPHILL            , "Uphill..."             , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_UPHILL, menuWeightmapItemUphill_ItemClick );
            BarButtonItem barButtonItemMenuWeightmapComposite     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_WEIGHTMAP_COMPOSITE         , "Composite..."          , (int)EImageIndex.IMAGE_INDEX_MENU_WEIGHTMAP_COMPOSITE, menuWeightmapItemComposite_ItemClick );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapAltitude );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapConcavity );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapConvexity );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapCurveMax );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapCurveMin );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapDirection );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapFlowline );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapFlowmap );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapFrequencyHigh );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapFrequencyLow );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapSlope );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapSteep );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapUphill );
            barSubItemWeightmap.AddItem( barButtonItemMenuWeightmapComposite )           .BeginGroup = true;

            // Biome:
            BarButtonItem barButtonItemMenuBiomeBeachIsland    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_BIOME_BEACHISLAND       , "Beach Island..."       , (int)EImageIndex.IMAGE_INDEX_MENU_BIOME_BEACHISLAND, menuBiomeItemBeachIsland_ItemClick );
            BarButtonItem barButtonItemMenuBiomeBeachMountain  = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_BIOME_BEACHMOUNTAIN     , "Beach Mountain..."     , (int)EImageIndex.IMAGE_INDEX_MENU_BIOME_BEACHMOUNTAIN, menuBiomeItemBeachMountain_ItemClick );
            BarButtonItem barButtonItemMenuBiomeMeadowMountain = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_BIOME_MEADOWMOUNTAIN    , "Meadow Mountain..."    , (int)EImageIndex.IMAGE_INDEX_MENU_BIOME_MEADOWMOUNTAIN, menuBiomeItemMeadowMountain_ItemClick );
            Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_BIOME_REGIONPAINTER     , "Region Painter..."     , (int)EImageIndex.IMAGE_INDEX_MENU_BIOME_REGIONPAINTER, menuBiomeItemRegionPainter_ItemClick );
            barSubItemBiome.AddItem( barButtonItemMenuBiomeBeachIsland );
            barSubItemBiome.AddItem( barButtonItemMenuBiomeBeachMountain );
            barSubItemBiome.AddItem( barButtonItemMenuBiomeMeadowMountain );

            // Adjust:
            BarButtonItem barButtonItemMenuAdjustFlipHorizontally         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_ADJUST_FLIPHORIZONTALLY     , "Flip Horizontally"     , 73, menuAdjustItemFlipHorizontally_ItemClick );
            BarButtonItem barButtonItemMenuAdjustFlipVertically           = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_ADJUST_FLIPVERTICALLY       , "Flip Vertically"       , 74, menuAdjustItemFlipVertically_ItemClick );
            BarButtonItem barButtonItemMenuAdjustRotate90Clockwise        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_ADJUST_ROTATE90CLOCKWISE    , "Rotate 90° Clockwise"  , (int)EImageIndex.IMAGE_INDEX_MENU_ADJUST_ROTATE90CLOCKWISE, menuAdjustItemRotate90Clockwise_ItemClick );
            BarButtonItem barButtonItemMenuAdjustRotate90Counterclockwise = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_ADJUST_ROTATE90COUNTERCLOCKWISE, "Rotate 90° Counterclockwise", (int)EImageIndex.IMAGE_INDEX_MENU_ADJUST_ROTATE90COUNTERCLOCKWISE, menuAdjustItemRotate90Counterclockwise_ItemClick );
            BarButtonItem barButtonItemMenuAdjustRotate180                = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_ADJUST_ROTATE180            , "Rotate 180°"           , (int)EImageIndex.IMAGE_INDEX_MENU_ADJUST_ROTATE180, menuAdjustItemRotate180_ItemClick );
            BarButtonItem barButtonItemMenuAdjustRotateCustom             = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_ADJUST_ROTATECUSTOM         , "Rotate Custom..."      , (int)EImageIndex.IMAGE_INDEX_MENU_ADJUST_ROTATECUSTOM, menuAdjustItemRotateCustom_ItemClick );
            barSubItemAdjust.AddItem( barButtonItemMenuAdjustFlipHorizontally );
            barSubItemAdjust.AddItem( barButtonItemMenuAdjustFlipVertically );
            // The separator splits the Adjust menu into the two flips and the four rotations. The
            // rotations use EImageIndex values for their icons, unlike the flips.
            barSubItemAdjust.AddItem( barButtonItemMenuAdjustRotate90Clockwise )          .BeginGroup = true;
            barSubItemAdjust.AddItem( barButtonItemMenuAdjustRotate90Counterclockwise );
            barSubItemAdjust.AddItem( barButtonItemMenuAdjustRotate180 );
            barSubItemAdjust.AddItem( barButtonItemMenuAdjustRotateCustom );

            // Filter:
            BarButtonItem barButtonItemMenuFilterAutoExposure        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_AUTOEXPOSURE         , "Auto Exposure"         , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_AUTOEXPOSURE, menuFilterItemAutoExposure_ItemClick );
            BarButtonItem barButtonItemMenuFilterBlur                = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_BLUR                 , "Blur..."               , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_BLUR, menuFilterItemBlur_ItemClick );
            BarButtonItem barButtonItemMenuFilterBrightness          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_BRIGHTNESS           , "Brightness..."         , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_BRIGHTNESS, menuFilterItemBrightness_ItemClick );
            BarButtonItem barButtonItemMenuFilterContrast            = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_CONTRAST             , "Contrast..."           , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_CONTRAST, menuFilterItemContrast_ItemClick );
            BarButtonItem barButtonItemMenuFilterConvolution         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_CONVOLUTIONFILTER    , "Convolution Filter..." , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_CONVOLUTIONFILTER, menuFilterItemConvolution_ItemClick );
            BarButtonItem barButtonItemMenuFilterDenoisePixelRange   = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_DENOISEPIXELRANGE    , "DeNoise Pixel Range..."  , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_DENOISEPIXELRANGE, menuFilterItemDeNoisePixelRange_ItemClick );
            BarButtonItem barButtonItemMenuFilterDenoisePixelRemover = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_DENOISEPIXELREMOVER  , "DeNoise Pixel Remover..." , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_DENOISEPIXELREMOVER, menuFilterItemDeNoisePixelRemover_ItemClick );
            BarButtonItem barButtonItemMenuFilterDilate              = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_DILATE               , "Dilate..."             , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_DILATE, menuFilterItemDilate_ItemClick );
            BarButtonItem barButtonItemMenuFilterErode               = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_ERODE                , "Erode..."              , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_ERODE, menuFilterItemErode_ItemClick );
            BarButtonItem barButtonItemMenuFilterExposure            = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_EXPOSURE             , "Exposure..."           , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_EXPOSURE, menuFilterItemExposure_ItemClick );
            BarButtonItem barButtonItemMenuFilterGamma               = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_GAMMA                , "Gamma..."              , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_GAMMA, menuFilterItemGamma_ItemClick );
            BarButtonItem barButtonItemMenuFilterIntensity           = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_INTENSITY            , "Intensity..."          , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_INTENSITY, menuFilterItemIntensity_ItemClick );
            BarButtonItem barButtonItemMenuFilterLensWarp            = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_LENSWARP             , "Lens Warp..."          , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_LENSWARP, menuFilterItemLensWarp_ItemClick );
            BarButtonItem barButtonItemMenuFilterMinMax              = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_MINMAX               , "Min Max..."            , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_MINMAX, menuFilterItemMinMax_ItemClick );
            BarButtonItem barButtonItemMenuFilterSinewave            = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_SINEWAVE             , "Sinewave..."           , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_SINEWAVE, menuFilterItemSinewave_ItemClick );
            BarButtonItem barButtonItemMenuFilterSmooth              = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_SMOOTH               , "Smooth..."             , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_SMOOTH, menuFilterItemSmooth_ItemClick );
            BarButtonItem barButtonItemMenuFilterSpin                = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_FILTER_SPIN                 , "Spin..."               , (int)EImageIndex.IMAGE_INDEX_MENU_FILTER_SPIN, menuFilterItemSpin_ItemClick );
            barSubItemFilter.AddItem( barButtonItemMenuFilterAutoExposure );
            barSubItemFilter.AddItem( barButtonItemMenuFilterBlur );
            barSubItemFilter.AddItem( barButtonItemMenuFilterBrightness );
            barSubItemFilter.AddItem( barButtonItemMenuFilterContrast );
            barSubItemFilter.AddItem( barButtonItemMenuFilterConvolution );
            barSubItemFilter.AddItem( barButtonItemMenuFilterDenoisePixelRange );
            barSubItemFilter.AddItem( barButtonItemMenuFilterDenoisePixelRemover );
            barSubItemFilter.AddItem( barButtonItemMenuFilterDilate );
            barSubItemFilter.AddItem( barButtonItemMenuFilterErode );
            barSubItemFilter.AddItem( barButtonItemMenuFilterExposure );
            barSubItemFilter.AddItem( barButtonItemMenuFilterGamma );
            barSubItemFilter.AddItem( barButtonItemMenuFilterIntensity );
            barSubItemFilter.AddItem( barButtonItemMenuFilterLensWarp );
            barSubItemFilter.AddItem( barButtonItemMenuFilterMinMax );
            barSubItemFilter.AddItem( barButtonItemMenuFilterSinewave );
            barSubItemFilter.AddItem( barButtonItemMenuFilterSmooth );
            barSubItemFilter.AddItem( barButtonItemMenuFilterSpin );

            // Modify:
            BarButtonItem barButtonItemMenuModifyAltitude             = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_ALTITUDE        , "Altitude..."            , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_ALTITUDE , menuModifyItemAltitude_ItemClick );
            BarButtonItem barButtonItemMenuModifyAltitudeTop          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_ALTITUDETOP     , "Altitude Top"           , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_ALTITUDETOP , menuModifyItemAltitudeTop_ItemClick );
            BarButtonItem barButtonItemMenuModifyAltitudeTopCenter    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_ALTITUDETOPCENTER, "Altitude Top Center"   , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_ALTITUDETOPCENTER , menuModifyItemAltitudeTopCenter_ItemClick );
            BarButtonItem barButtonItemMenuModifyAltitudeCenter       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_ALTITUDECENTER  , "Altitude Center"        , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_ALTITUDECENTER , menuModifyItemAltitudeCenter_ItemClick );
            BarButtonItem barButtonItemMenuModifyAltitudeBottomCenter = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_ALTITUDEBOTTOMCENTER,"Altitude Bottom Center",(int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_ALTITUDEBOTTOMCENTER , menuModifyItemAltitudeBottomCenter_ItemClick );
            BarButtonItem barButtonItemMenuModifyAltitudeBottom       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_ALTITUDEBOTTOM  , "Altitude Bottom"        , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_ALTITUDEBOTTOM, menuModifyItemAltitudeBottom_ItemClick );
            BarButtonItem barButtonItemMenuModifyBasicMath            = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_BASICMATH       , "Basic Math..."          , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_BASICMATH, menuModifyItemBasicMath_ItemClick );
            BarButtonItem barButtonItemMenuModifyBiasGainLevel        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_BIASGAINLEVEL   , "Bias Gain Level..."     , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_BIASGAINLEVEL, menuModifyItemBiasGainLevel_ItemClick );
            BarButtonItem barButtonItemMenuModifyBorder               = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_BORDER          , "Border..."              , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_BORDER, menuModifyItemBorder_ItemClick );
            BarButtonItem barButtonItemMenuModifyClamp                = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_CLAMP           , "Clamp..."               , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_CLAMP, menuModifyItemClamp_ItemClick );
            BarButtonItem barButtonItemMenuModifyCrop                 = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_CROP            , "Crop..."                , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_CROP, menuModifyItemCrop_ItemClick );
            BarButtonItem barButtonItemMenuModifyDownsample           = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_DOWNSAMPLE      , "Downsample..."          , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_DOWNSAMPLE, menuModifyItemDownsample_ItemClick );
            BarButtonItem barButtonItemMenuModifyExponent             = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_EXPONENT        , "Exponent..."            , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_EXPONENT, menuModifyItemExponent_ItemClick );
            BarButtonItem barButtonItemMenuModifyFeedback             = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_FEEDBACK        , "Feedback..."            , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_FEEDBACK, menuModifyItemFeedback_ItemClick );
            BarButtonItem barButtonItemMenuModifyInterpolate          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_INTERPOLATE     , "Interpolate..."         , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_INTERPOLATE, menuModifyItemInterpolate_ItemClick );
            BarButtonItem barButtonItemMenuModifyInvert               = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_INVERT          , "Invert..."              , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_INVERT, menuModifyItemInvert_ItemClick );
            // Normalize has no ellipsis, in line with the other captions here that have none. All
            // nineteen Modify items are linked in creation order, with no separators.
            BarButtonItem barButtonItemMenuModifyNormalize            = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_NORMALIZE       , "Normalize"              , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_NORMALIZE, menuModifyItemNormalize_ItemClick );
            BarButtonItem barButtonItemMenuModifyResample             = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_RESAMPLE        , "Resample..."            , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_RESAMPLE, menuModifyItemResample_ItemClick );
            BarButtonItem barButtonItemMenuModifySize                 = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MODIFY_SIZE            , "Size..."                , (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_SIZE, menuModifyItemSize_ItemClick );
            barSubItemModify.AddItem( barButtonItemMenuModifyAltitude );
            barSubItemModify.AddItem( barButtonItemMenuModifyAltitudeTop );
            barSubItemModify.AddItem( barButtonItemMenuModifyAltitudeTopCenter );
            barSubItemModify.AddItem( barButtonItemMenuModifyAltitudeCenter );
            barSubItemModify.AddItem( barButtonItemMenuModifyAltitudeBottomCenter );
            barSubItemModify.AddItem( barButtonItemMenuModifyAltitudeBottom );
            barSubItemModify.AddItem( barButtonItemMenuModifyBasicMath );
            barSubItemModify.AddItem( barButtonItemMenuModifyBiasGainLevel );
            barSubItemModify.AddItem( barButtonItemMenuModifyBorder );
            barSubItemModify.AddItem( barButtonItemMenuModifyClamp );
            barSubItemModify.AddItem( barButtonItemMenuModifyCrop );
            barSubItemModify.AddItem( barButtonItemMenuModifyDownsample );
            barSubItemModify.AddItem( barButtonItemMenuModifyExponent );
            barSubItemModify.AddItem( barButtonItemMenuModifyFeedback );
            barSubItemModify.AddItem( barButtonItemMenuModifyInterpolate );
            barSubItemModify.AddItem( barButtonItemMenuModifyInvert );
            barSubItemModify.AddItem( barButtonItemMenuModifyNormalize );
            barSubItemModify.AddItem( barButtonItemMenuModifyResample );
            barSubItemModify.AddItem( barButtonItemMenuModifySize );

            // Transform:
            BarButtonItem barButtonItemMenuTransformAddNoise       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_ADDNOISE     , "Add Noise..."           , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_ADDNOISE, menuTransformItemAddNoise_ItemClick );
            BarButtonItem barButtonItemMenuTransformBitLevel       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_BITLEVEL     , "BitLevel..."            , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_BITLEVEL, menuTransformItemBitLevel_ItemClick );
            BarButtonItem barButtonItemMenuTransformCenter         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_CENTER       , "Center..."              , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_CENTER, menuTransformItemCenter_ItemClick );
            BarButtonItem barButtonItemMenuTransformDespike        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_DESPIKE      , "Despike..."             , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_DESPIKE, menuTransformItemDespike_ItemClick );
            BarButtonItem barButtonItemMenuTransformDisplace       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_DISPLACE     , "Displace..."            , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_DISPLACE, menuTransformItemDisplace_ItemClick );
            BarButtonItem barButtonItemMenuTransformEqualize       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_EQUALIZE     , "Equalize..."            , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_EQUALIZE, menuTransformItemEqualize_ItemClick );
            BarButtonItem barButtonItemMenuTransformFillRegion     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_FILLREGION   , "Fill Region..."         , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_FILLREGION, menuTransformItemFillRegion_ItemClick );
            BarButtonItem barButtonItemMenuTransformFlatDetail     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_FLATDETAIL   , "Flat Detail..."         , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_FLATDETAIL, menuTransformItemFlatDetail_ItemClick );
            BarButtonItem barButtonItemMenuTransformFlattenEdges   = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_FLATTENEDGES , "Flatten Edges..."       , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_FLATTENEDGES, menuTransformItemFlattenEdges_ItemClick );
            BarButtonItem barButtonItemMenuTransformFloodLevel     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_FLOODLEVEL   , "Flood Level..."         , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_FLOODLEVEL, menuTransformItemFloodLevel_ItemClick );
            BarButtonItem barButtonItemMenuTransformMirror         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_MIRROR       , "Mirror..."              , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_MIRROR, menuTransformItemMirror_ItemClick );
            BarButtonItem barButtonItemMenuTransformOffset         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_OFFSET       , "Offset..."              , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_OFFSET, menuTransformItemOffset_ItemClick );
            BarButtonItem barButtonItemMenuTransformPeakCompressor = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_PEAKCOMPRESSOR, "Peak Compressor..."    , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_PEAKCOMPRESSOR, menuTransformItemPeakCompressor_ItemClick );
            BarButtonItem barButtonItemMenuTransformPixelate       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_PIXELATE     , "Pixelate..."            , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_PIXELATE, menuTransformItemPixelate_ItemClick );
            // The Transform Repeat entry is separate from the Edit menu's Repeat Last Device. It
            // has its own ID, MENU_ID_TRANSFORM_REPEAT, and its own handler,
            // menuTransformItemRepeat_ItemClick.
            BarButtonItem barButtonItemMenuTransformRepeat         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_REPEAT       , "Repeat..."              , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_REPEAT, menuTransformItemRepeat_ItemClick );
            BarButtonItem barButtonItemMenuTransformReplace        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_REPLACE      , "Replace..."             , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_REPLACE, menuTransformItemReplace_ItemClick );
            BarButtonItem barButtonItemMenuTransformSmear          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_SMEAR        , "Smear..."               , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_SMEAR, menuTransformItemSmear_ItemClick );
            BarButtonItem barButtonItemMenuTransformStretch        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_STRETCH      , "Stretch..."             , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_STRETCH, menuTransformItemStretch_ItemClick );
            BarButtonItem barButtonItemMenuTransformThreshold      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_THRESHOLD    , "Threshold..."           , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_THRESHOLD, menuTransformItemThreshold_ItemClick );
            BarButtonItem barButtonItemMenuTransformTileable       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_TILEABLE     , "Tileable..."            , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_TILEABLE, menuTransformItemTileable_ItemClick );
            BarButtonItem barButtonItemMenuTransformTilt           = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_TILT         , "Tilt..."                , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_TILT, menuTransformItemTilt_ItemClick );
            BarButtonItem barButtonItemMenuTransformTransform      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_TRANSFORM    , "Transform..."           , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_TRANSFORM, menuTransformItemTransform_ItemClick );
            BarButtonItem barButtonItemMenuTransformVoidFill       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_VOIDFILL     , "Void Fill..."           , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_VOIDFILL, menuTransformItemVoidFill_ItemClick );
            BarButtonItem barButtonItemMenuTransformVoidFix        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TRANSFORM_VOIDFIX      , "Void Fix..."            , (int)EImageIndex.IMAGE_INDEX_MENU_TRANSFORM_VOIDFIX, menuTransformItemVoidFix_ItemClick );
            barSubItemTransform.AddItem( barButtonItemMenuTransformAddNoise );
            barSubItemTransform.AddItem( barButtonItemMenuTransformBitLevel );
            barSubItemTransform.AddItem( barButtonItemMenuTransformCenter );
            barSubItemTransform.AddItem( barButtonItemMenuTransformDespike );
            barSubItemTransform.AddItem( barButtonItemMenuTransformDisplace );
            barSubItemTransform.AddItem( barButtonItemMenuTransformEqualize );
            barSubItemTransform.AddItem( barButtonItemMenuTransformFillRegion );
            barSubItemTransform.AddItem( barButtonItemMenuTransformFlatDetail );
            barSubItemTransform.AddItem( barButtonItemMenuTransformFlattenEdges );
            barSubItemTransform.AddItem( barButtonItemMenuTransformFloodLevel );
            barSubItemTransform.AddItem( barButtonItemMenuTransformMirror );
            barSubItemTransform.AddItem( barButtonItemMenuTransformOffset );
            barSubItemTransform.AddItem( barButtonItemMenuTransformPeakCompressor );
            barSubItemTransform.AddItem( barButtonItemMenuTransformPixelate );
            barSubItemTransform.AddItem( barButtonItemMenuTransformRepeat );
            barSubItemTransform.AddItem( barButtonItemMenuTransformReplace );
            barSubItemTransform.AddItem( barButtonItemMenuTransformSmear );
            barSubItemTransform.AddItem( barButtonItemMenuTransformStretch );
            barSubItemTransform.AddItem( barButtonItemMenuTransformThreshold );
            barSubItemTransform.AddItem( barButtonItemMenuTransformTileable );
            barSubItemTransform.AddItem( barButtonItemMenuTransformTilt );
            barSubItemTransform.AddItem( barButtonItemMenuTransformTransform );
            barSubItemTransform.AddItem( barButtonItemMenuTransformVoidFill );
            barSubItemTransform.AddItem( barButtonItemMenuTransformVoidFix );

            // Geology:
            BarButtonItem barButtonItemMenuGeologyBeach     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_BEACH          , "Beach...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_BEACH       , menuGeologyItemBeach_ItemClick );
            BarButtonItem barButtonItemMenuGeologyBlend     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_BLEND          , "Blend...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_BLEND       , menuGeologyItemBlend_ItemClick );
            BarButtonItem barButtonItemMenuGeologyBrush     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_BRUSH          , "Brush...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_BRUSH       , menuGeologyItemBrush_ItemClick );
            BarButtonItem barButtonItemMenuGeologyCombine   = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_COMBINE        , "Combine...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_COMBINE     , menuGeologyItemCombine_ItemClick );
            BarButtonItem barButtonItemMenuGeologyCrater    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_CRATER         , "Crater...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_CRATER      , menuGeologyItemCrater_ItemClick );
            BarButtonItem barButtonItemMenuGeologyDozer     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_DOZER          , "Dozer...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_DOZER       , menuGeologyItemDozer_ItemClick );
            BarButtonItem barButtonItemMenuGeologyPather    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_PATHER         , "Pather...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_PATHER      , menuGeologyItemPather_ItemClick );
            BarButtonItem barButtonItemMenuGeologyPlanetize = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_PLANETIZE      , "Planetize...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_PLANETIZE   , menuGeologyItemPlanetize_ItemClick );
            BarButtonItem barButtonItemMenuGeologyReshape   = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_RESHAPE        , "Reshape...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_RESHAPE     , menuGeologyItemReshape_ItemClick );
            BarButtonItem barButtonItemMenuGeologyShaper    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_SHAPER         , "Shaper...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_SHAPER      , menuGeologyItemShaper_ItemClick );
            BarButtonItem barButtonItemMenuGeologyStratify  = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_STRATIFY       , "Stratify...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_STRATIFY    , menuGeologyItemStratify_ItemClick );
            BarButtonItem barButtonItemMenuGeologyTerrace   = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_GEOLOGY_TERRACE        , "Terrace...", (int)EImageIndex.IMAGE_INDEX_MENU_GEOLOGY_TERRACE     , menuGeologyItemTerrace_ItemClick );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyBeach );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyBlend );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyBrush );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyCombine );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyCrater );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyDozer );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyPather );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyPlanetize );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyReshape );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyShaper );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyStratify );
            barSubItemGeology.AddItem( barButtonItemMenuGeologyTerrace );

            // Erosion:
            BarButtonItem barButtonItemMenuErosionDune      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_EROSION_DUNE     , "Dune...", (int)EImageIndex.IMAGE_INDEX_MENU_EROSION_DUNE        , menuErosionItemDune_ItemClick );
            BarButtonItem barButtonItemMenuErosionHydraulic = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_EROSION_HYDRAULIC, "Hydraulic...", (int)EImageIndex.IMAGE_INDEX_MENU_EROSION_HYDRAULIC   , menuErosionItemHydraulic_ItemClick );
            BarButtonItem barButtonItemMenuErosionRain      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_EROSION_RAIN     , "Rain...", (int)EImageIndex.IMAGE_INDEX_MENU_EROSION_RAIN        , menuErosionItemRain_ItemClick );
            BarButtonItem barButtonItemMenuErosionSlope     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_EROSION_SLOPE    , "Slope...", (int)EImageIndex.IMAGE_INDEX_MENU_EROSION_SLOPE       , menuErosionItemSlope_ItemClick );
            BarButtonItem barButtonItemMenuErosionThermal   = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_EROSION_THERMAL  , "Thermal...", (int)EImageIndex.IMAGE_INDEX_MENU_EROSION_THERMAL     , menuErosionItemThermal_ItemClick );
            barSubItemErosion.AddItem( barButtonItemMenuErosionDune );
            barSubItemErosion.AddItem( barButtonItemMenuErosionHydraulic );
            barSubItemErosion.AddItem( barButtonItemMenuErosionRain );
            barSubItemErosion.AddItem( barButtonItemMenuErosionSlope );
            barSubItemErosion.AddItem( barButtonItemMenuErosionThermal );

            // Meshmap:
            BarButtonItem barButtonItemMenuMeshmapNewMeshmap       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_NEWMESHMAP          , "New Meshmap"           , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_NEWMESHMAP, menuMeshmapItemNewMeshmap_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapStatistics       = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_STATISTICS          , "Statistics..."         , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_STATISTICS, menuMeshmapItemStatistics_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapFromDatamap      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_FROMDATAMAP         , "From Datamap"          , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_FROMDATAMAP, menuMeshmapItemFromDatamap_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapToDatamap        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_TODATAMAP           , "To Datamap"            , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_TODATAMAP, menuMeshmapItemToDatamap_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapToGrid           = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_TOGRID              , "To Grid"               , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_TOGRID, menuMeshmapItemToGrid_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapToLinear         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_TOLINEAR            , "To Linear"             , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_TOLINEAR, menuMeshmapItemToLinear_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapFlipHorizontal   = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_FLIPHORIZONTAL      , "Flip Horizontal"       , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_FLIPHORIZONTAL, menuMeshmapItemFlipHorizontal_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapFlipVertical     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_FLIPVERTICAL        , "Flip Vertical"         , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_FLIPVERTICAL, menuMeshmapItemFlipVertical_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapScale            = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_SCALE               , "Scale..."              , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_SCALE, menuMeshmapItemScale_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapCalculateNormals = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_CALCULATENORMALS    , "Calculate Normals"     , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_CALCULATENORMALS, menuMeshmapItemCalculateNormals_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapOptimize         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_OPTIMIZE            , "Optimize..."           , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_OPTIMIZE, menuMeshmapItemOptimize_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapVertexCleanup    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_VERTEXCLEANUP       , "Vertex Cleanup..."     , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_VERTEXCLEANUP, menuMeshmapItemVertexCleanup_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapImport           = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_IMPORT              , "Import..."             , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_IMPORT, menuMeshmapItemImport_ItemClick );
            BarButtonItem barButtonItemMenuMeshmapExport           = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_MESHMAP_EXPORT              , "Export..."             , (int)EImageIndex.IMAGE_INDEX_MENU_MESHMAP_EXPORT, menuMeshmapItemExport_ItemClick );
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapNewMeshmap );
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapStatistics );
            // Three separators split Meshmap into four groups: creation and statistics, conversion
            // to and from datamaps, geometry edits, and import and export.
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapFromDatamap )              .BeginGroup = true;
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapToDatamap );
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapToGrid );
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapToLinear );
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapFlipHorizontal )           .BeginGroup = true;
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapFlipVertical );
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapScale );
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapCalculateNormals );
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapOptimize );
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapVertexCleanup );
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapImport )                   .BeginGroup = true;
            barSubItemMeshmap.AddItem( barButtonItemMenuMeshmapExport );

            // Create:
            BarButtonItem barButtonItemMenuCreateChannelCombiner         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_CHANNELCOMBINER     , "Channel Combiner..."   , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_CHANNELCOMBINER, menuCreateItemChannelCombiner_ItemClick );
            BarButtonItem barButtonItemMenuCreateChannelSplitter         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_CHANNELSPLITTER      , "Channel Splitter..."   , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_CHANNELSPLITTER, menuCreateItemChannelSplitter_ItemClick );
            BarButtonItem barButtonItemMenuCreateColorsetCreator         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_COLORSETCREATOR      , "&Colorset Creator..."  , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_COLORSETCREATOR, menuCreateItemColorsetCreator_ItemClick );
            BarButtonItem barButtonItemMenuCreateContourCreator          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_CONTOURCREATOR       , "C&ontour Creator..."   , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_CONTOURCREATOR, menuCreateItemContourCreator_ItemClick );
            BarButtonItem barButtonItemMenuCreateLayerCreator            = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_LAYERCREATOR         , "&Layer Creator..."     , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_LAYERCREATOR, menuCreateItemLayerCreator_ItemClick );
            BarButtonItem barButtonItemMenuCreateNormalmapCreator        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_NORMALMAPCREATOR     , "&Normalmap Creator..." , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_NORMALMAPCREATOR, menuCreateItemNormalmapCreator_ItemClick );
            BarButtonItem barButtonItemMenuCreateSatmapSplatmapConverter = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_SATMAPSPLATMAPCONVERTER, "Satmap to Splatmap Converter...", (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_SATMAPSPLATMAPCONVERTER, menuCreateItemSatmapSplatmapConverter_ItemClick );
            BarButtonItem barButtonItemMenuCreateSplatmapCreator         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_SPLATMAPCREATOR     , "&Splatmap Creator..."  , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_SPLATMAPCREATOR, menuCreateItemSplatmapCreator_ItemClick );
            BarButtonItem barButtonItemMenuCreateTileCreator             = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_TILECREATOR         , "&Tile Image Creator..."  , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_TILECREATOR, menuCreateItemTileCreator_ItemClick );
            BarButtonItem barButtonItemMenuCreateTileExCreator           = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_TILEEXCREATOR       , "Tile Datamap Creator..." , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_TILEEXCREATOR, menuCreateItemTileExCreator_ItemClick );
            BarButtonItem barButtonItemMenuCreateMapperExplorer          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_MAPPEREXPLORER      , "Mapper Explorer..."    , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_MAPPEREXPLORER, menuCreateItemMapperExplorer_ItemClick );
            BarButtonItem barButtonItemMenuCreateTopographyExplorer      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_TOPOGRAPHYEXPLORER  , "Topography Explorer..." , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_TOPOGRAPHYEXPLORER, menuCreateItemTopographyExplorer_ItemClick );
            Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_MASKPAINTER         , "Mask Painter..."       , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_MASKPAINTER, menuCreateItemMaskPainter_ItemClick );
            BarButtonItem barButtonItemMenuCreateMaskEditor              = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_CREATE_MASKEDITOR          , "&Mask Editor..."       , (int)EImageIndex.IMAGE_INDEX_MENU_CREATE_MASKEDITOR, menuCreateItemMaskEditor_ItemClick );
            barSubItemCreate.AddItem( barButtonItemMenuCreateChannelCombiner );
            barSubItemCreate.AddItem( barButtonItemMenuCreateChannelSplitter );
            barSubItemCreate.AddItem( barButtonItemMenuCreateColorsetCreator );
            barSubItemCreate.AddItem( barButtonItemMenuCreateContourCreator );
            barSubItemCreate.AddItem( barButtonItemMenuCreateLayerCreator );
            barSubItemCreate.AddItem( barButtonItemMenuCreateNormalmapCreator );
            barSubItemCreate.AddItem( barButtonItemMenuCreateSatmapSplatmapConverter );
            barSubItemCreate.AddItem( barButtonItemMenuCreateSplatmapCreator );
            barSubItemCreate.AddItem( barButtonItemMenuCreateTileCreator );
            barSubItemCreate.AddItem( barButtonItemMenuCreateTileExCreator );
            // Separators put the two explorers in their own group and the Mask Editor in a group
            // of its own at the bottom of the Create menu.
            barSubItemCreate.AddItem( barButtonItemMenuCreateMapperExplorer )             .BeginGroup = true;
            barSubItemCreate.AddItem( barButtonItemMenuCreateTopographyExplorer );
            barSubItemCreate.AddItem( barButtonItemMenuCreateMaskEditor )                 .BeginGroup = true;

            // View:
            BarCheckItem barCheckItemMenuViewAxisTripod              = Menubarx.AddBarCheckItem  ( barManagerMain, MENU_ID_VIEW_AXISTRIPOD             , "&Axis Tripod"          , 184, menuViewItemAxisTripod_ItemClick );
            BarCheckItem barCheckItemMenuViewCompass                 = Menubarx.AddBarCheckItem  ( barManagerMain, MENU_ID_VIEW_COMPASS                , "&Compass"              , 185, menuViewItemCompass_ItemClick );
            BarCheckItem barCheckItemMenuViewDisplayPerformanceStats = Menubarx.AddBarCheckItem  ( barManagerMain, MENU_ID_VIEW_PERFORMANCESTATISTICS  , "&Performance Statistics", 186, menuViewItemPerformanceStatistics_ItemClick );
            BarCheckItem barCheckItemMenuViewDisplaySceneStats       = Menubarx.AddBarCheckItem  ( barManagerMain, MENU_ID_VIEW_SCENESTATISTICS        , "&Scene Statistics"     , 187, menuViewItemSceneStatistics_ItemClick );
            // Redraw Viewport is a plain button on F8 using the literal index 188, the refresh
            // picture that closes the View block of the image collection.
            BarButtonItem barButtonItemMenuViewRedrawViewport        = Menubarx.AddBarButtonItem ( barManagerMain, MENU_ID_VIEW_REDRAWVIEWPORT         , "&Redraw Viewport"      , 188, new BarShortcut( Keys.F8 ) , menuViewItemRedrawViewport_ItemClick );
            barSubItemView.AddItem( barCheckItemMenuViewAxisTripod );
            barSubItemView.AddItem( barCheckItemMenuViewCompass );
            // Two separators give the View menu three groups: the on-screen helpers, the two
            // statistics overlays, and the redraw command.
            barSubItemView.AddItem( barCheckItemMenuViewDisplayPerformanceStats )              .BeginGroup = true;
            barSubItemView.AddItem( barCheckItemMenuViewDisplaySceneStats );
            barSubItemView.AddItem( barButtonItemMenuViewRedrawViewport )                      .BeginGroup = true;
        
            // Tools:
            BarButtonItem barButtonItemMenuToolsCenterWindowOnScreen    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_CENTERWINDOWONSCREEN  , "&Center Window On Screen", 189, menuToolsItemCenterWindowOnScreen_ItemClick );
            // The caption names a 1920x1080 size, but the size actually applied is up to
            // menuToolsItemSetWindowSize_ItemClick. Changing the caption alone does not change the
            // behaviour.
            BarButtonItem barButtonItemMenuToolsSetWindowSize           = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_SETWINDOWSIZE           , "Set Window Size to 1920x1080", 190, menuToolsItemSetWindowSize_ItemClick );
            BarButtonItem barButtonItemMenuToolsViewDatamapStatistics   = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_VIEWDATAMAPSTATISTICS , "View &Datamap Statistics...", 191, menuToolsItemViewDatamapStatistics_ItemClick );
            BarButtonItem barButtonItemMenuToolsSaveColorsetBitmap      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_SAVECOLORSETBITMAP    , "Save Colorset Bitmap...", (int)EImageIndex.IMAGE_INDEX_MENU_TOOLS_SAVECOLORSETBITMAP, menuToolsItemSaveColorsetBitmap_ItemClick );
            BarButtonItem barButtonItemMenuToolsSaveVertexColorBitmap   = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_SAVEVERTEXCOLORBITMAP , "Save Vertex Color Bitmap..." , (int)EImageIndex.IMAGE_INDEX_MENU_TOOLS_SAVEVERTEXCOLORBITMAP, menuToolsItemSaveVertexColorBitmap_ItemClick );
            // Save Screenshot is on F9 with image 194, and Save Custom Screenshot on Ctrl+F9 with
            // image 195. The two pictures are identical copies of the screenshot bitmap, held in
            // separate slots.
            BarButtonItem barButtonItemMenuToolsSaveScreenshot          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_SAVESCREENSHOT        , "Sa&ve Screenshot..." , 194 , new BarShortcut(Keys.F9), menuToolsItemSaveScreenshot_ItemClick );
            BarButtonItem barButtonItemMenuToolsSaveScreenshotCustom    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_SAVESCREENSHOTCUSTOM  , "Save Custom Screenshot..."    , 195     , new BarShortcut( Keys.Control | Keys.F9 ), menuToolsItemSaveScreenshotCustom_ItemClick );
            BarButtonItem barButtonItemMenuToolsFrameSequence           = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_FRAMESEQUENCE        , "Frame Sequence Playback..."    , (int)EImageIndex.IMAGE_INDEX_MENU_TOOLS_FRAMESEQUENCE, menuToolsItemFrameSequence_ItemClick );
            BarButtonItem barButtonItemMenuToolsBenchmark               = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_BENCHMARK            , "&Benchmark..." , (int)EImageIndex.IMAGE_INDEX_MENU_TOOLS_BENCHMARK, menuToolsItemBenchmark_ItemClick );
            // View Event Log uses the literal 198, the event-log picture in the Tools block. It
            // has no shortcut.
            BarButtonItem barButtonItemMenuToolsViewEventLog            = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_VIEWEVENTLOG         , "View &Event Log...", 198, menuToolsItemEventLog_ItemClick );
            BarButtonItem barButtonItemMenuToolsDemSites                = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_DEMSITES             , "&Digital Elevation Model Sites...", (int)EImageIndex.IMAGE_INDEX_MENU_TOOLS_DEMSITES, menuToolsItemDemSites_ItemClick );
            BarButtonItem barButtonItemMenuToolsUnrealLandscapeSizes    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_UELANDSCAPESIZES     , "&Unreal Engine Landscape Sizes...", (int)EImageIndex.IMAGE_INDEX_MENU_TOOLS_UELANDSCAPESIZES, menuToolsItemUnrealLandscapeSizes_ItemClick );
            BarButtonItem barButtonItemMenuToolsUnrealLandscapeCoordToPixel = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_UELANDSCAPECOORDTOPIXEL, "UE Landscape Coordinate to Pixel...", (int)EImageIndex.IMAGE_INDEX_MENU_TOOLS_UELANDSCAPECOORDTOPIXEL, menuToolsItemUnrealLandscapeCoordToPixel_ItemClick );
            BarButtonItem barButtonItemMenuToolsSettings                = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_SETTINGS             , "&Settings...", (int)EImageIndex.IMAGE_INDEX_MENU_TOOLS_SETTINGS, menuToolsItemSettings_ItemClick );
            // This overload has no image argument, so Test Form is created without an icon. Its
            // return value is not kept.
            Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_TOOLS_TESTFORM             , "Test Form...", menuToolsItemTestForm_ItemClick );
            barSubItemTools.AddItem( barButtonItemMenuToolsCenterWindowOnScreen );
            barSubItemTools.AddItem( barButtonItemMenuToolsSetWindowSize );
            barSubItemTools.AddItem( barButtonItemMenuToolsViewDatamapStatistics );
            barSubItemTools.AddItem( barButtonItemMenuToolsSaveColorsetBitmap );
            barSubItemTools.AddItem( barButtonItemMenuToolsSaveVertexColorBitmap );
            barSubItemTools.AddItem( barButtonItemMenuToolsSaveScreenshot );
            barSubItemTools.AddItem( barButtonItemMenuToolsSaveScreenshotCustom );
            barSubItemTools.AddItem( barButtonItemMenuToolsFrameSequence );
            barSubItemTools.AddItem( barButtonItemMenuToolsBenchmark );
            barSubItemTools.AddItem( barButtonItemMenuToolsViewEventLog );
            // Three separators give the Tools menu four groups: the general tools, the
            // elevation-model sites entry, the two landscape helpers, and Settings at the bottom.
            barSubItemTools.AddItem( barButtonItemMenuToolsDemSites )                   .BeginGroup = true;
            barSubItemTools.AddItem( barButtonItemMenuToolsUnrealLandscapeSizes )       .BeginGroup = true;
            barSubItemTools.AddItem( barButtonItemMenuToolsUnrealLandscapeCoordToPixel );
            barSubItemTools.AddItem( barButtonItemMenuToolsSettings )                   .BeginGroup = true;

            // Utilities:
            BarButtonItem barButtonItemMenuUtilitiesMaxRenamer = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_UTILITIES_MAXRENAMER, "&Max File Renamer", (int)EImageIndex.IMAGE_INDEX_MENU_UTILITIES_MAXRENAMER, menuUtilitiesItemMaxRenamer_ItemClick );
            barSubItemUtilities.AddItem( barButtonItemMenuUtilitiesMaxRenamer );
              
            // Help:
            BarButtonItem barButtonItemMenuHelpReferenceManual      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_REFERENCEMANUAL   , "&Reference Manual PDF file" , (int)EImageIndex.IMAGE_INDEX_MENU_HELP_REFERENCEMANUAL, new BarShortcut( Keys.F1 )  , menuHelpItemReferenceManual_ItemClick );
            BarButtonItem barButtonItemMenuHelpOnlineManual         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_ONLINEMANUAL      , "&Help Contents Online"    , (int)EImageIndex.IMAGE_INDEX_MENU_HELP_ONLINEMANUAL , menuHelpItemOnlineManual_ItemClick );
            BarButtonItem barButtonItemMenuHelpReleaseNotes         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_RELEASENOTES      , "Release &Notes file"     , (int)EImageIndex.IMAGE_INDEX_MENU_HELP_RELEASENOTES, menuHelpItemReleaseNotes_ItemClick );
            // These two license commands are created with their own IDs and handlers. Their return
            // values are not kept.
            Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_LICENSEKEY        , "&License Key..."         , (int)EImageIndex.IMAGE_INDEX_MENU_HELP_LICENSEKEY                               , menuHelpItemLicenseKey_ItemClick );
            Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_LICENSEKEYGENERATOR, "License Key Generator..." , menuHelpItemLicenseKeyGenerator_ItemClick );
            // License Agreement and System Information use the overload without an image, so they
            // have no icon in the Help menu.
            BarButtonItem barButtonItemMenuHelpLicenseAgreement     = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_LICENSEAGREEMENT  , "License Agreement..."     , menuHelpItemLicenseAgreement_ItemClick );
            BarButtonItem barButtonItemMenuHelpSystemInformation    = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_SYSTEMINFORMATION , "&System Information..."   , menuHelpItemSystemInformation_ItemClick );
            BarButtonItem barButtonItemMenuHelpSoftwareUpdates      = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_SOFTWAREUPDATES   , "Software &Updates..."    , (int)EImageIndex.IMAGE_INDEX_MENU_HELP_SOFTWAREUPDATES, menuHelpItemSoftwareUpdates_ItemClick );
            // The website entry and the social and store entries after it each have their own
            // MENU_ID_HELP constant, enum image and handler. They are linked below as one group
            // after a separator.
            BarButtonItem barButtonItemMenuHelpWebsite              = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_WEBSITE           , "Solvotro Media website...", (int)EImageIndex.IMAGE_INDEX_MENU_HELP_WEBSITE, menuHelpItemWebsite_ItemClick );
            BarButtonItem barButtonItemMenuHelpBlog                 = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_BLOG              , "Developer Blog..."       , (int)EImageIndex.IMAGE_INDEX_MENU_HELP_BLOG, menuHelpItemBlog_ItemClick );
            BarButtonItem barButtonItemMenuHelpDiscord              = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_DISCORD           , "Discord Server..."       , (int)EImageIndex.IMAGE_INDEX_MENU_HELP_DISCORD, menuHelpItemDiscord_ItemClick );
            BarButtonItem barButtonItemMenuHelpFacebookPage         = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_FACEBOOKPAGE      , "Facebook Page...", (int)EImageIndex.IMAGE_INDEX_MENU_HELP_FACEBOOKPAGE , menuHelpItemFacebookPage_ItemClick );
            BarButtonItem barButtonItemMenuHelpFacebookGroup        = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_FACEBOOKGROUP     , "Facebook Group...", (int)EImageIndex.IMAGE_INDEX_MENU_HELP_FACEBOOKGROUP, menuHelpItemFacebookGroup_ItemClick );
            BarButtonItem barButtonItemMenuHelpGoogleDrive          = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_GOOGLEASSETS      , "Google Asset Drive...", (int)EImageIndex.IMAGE_INDEX_MENU_HELP_GOOGLEASSETS, menuHelpItemGoogleAssets_ItemClick );
            BarButtonItem barButtonItemMenuHelpInstagram            = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_INSTAGRAM         , "Instagram Page...", (int)EImageIndex.IMAGE_INDEX_MENU_HELP_INSTAGRAM, menuHelpItemInstagram_ItemClick );
            BarButtonItem barButtonItemMenuHelpStore                = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_STORE             , "Store...", (int)EImageIndex.IMAGE_INDEX_MENU_HELP_STORE, menuHelpItemStore_ItemClick );
            BarButtonItem barButtonItemMenuHelpTwitch               = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_TWITCH            , "Twitch Channel...", (int)EImageIndex.IMAGE_INDEX_MENU_HELP_TWITCH, menuHelpItemTwitch_ItemClick );
            BarButtonItem barButtonItemMenuHelpTwitter              = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_TWITTER           , "Twitter 'X' Feed...", (int)EImageIndex.IMAGE_INDEX_MENU_HELP_TWITTER, menuHelpItemTwitter_ItemClick );
            BarButtonItem barButtonItemMenuHelpYouTube              = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_YOUTUBE           , "YouTube Channel...", (int)EImageIndex.IMAGE_INDEX_MENU_HELP_YOUTUBE, menuHelpItemYouTube_ItemClick );
            // About has no image and is linked last, after its own separator, so it always ends
            // the Help menu.
            BarButtonItem barButtonItemMenuHelpAbout                = Menubarx.AddBarButtonItem( barManagerMain, MENU_ID_HELP_ABOUT             , "&About TerreSculptor...", menuHelpItemAboutTerreSculptor_ItemClick );
            barSubItemHelp.AddItem( barButtonItemMenuHelpReferenceManual );
            barSubItemHelp.AddItem( barButtonItemMenuHelpOnlineManual );
            barSubItemHelp.AddItem( barButtonItemMenuHelpReleaseNotes );
            barSubItemHelp.AddItem( barButtonItemMenuHelpLicenseAgreement );
            barSubItemHelp.AddItem( barButtonItemMenuHelpSystemInformation );
            barSubItemHelp.AddItem( barButtonItemMenuHelpSoftwareUpdates );
            // The separator before the website entry splits Help into documentation and system
            // commands, then the external links, then About.
            barSubItemHelp.AddItem( barButtonItemMenuHelpWebsite )                   .BeginGroup = true;
            barSubItemHelp.AddItem( barButtonItemMenuHelpBlog );
            barSubItemHelp.AddItem( barButtonItemMenuHelpDiscord );
            barSubItemHelp.AddItem( barButtonItemMenuHelpFacebookPage );
            barSubItemHelp.AddItem( barButtonItemMenuHelpFacebookGroup );
            barSubItemHelp.AddItem( barButtonItemMenuHelpGoogleDrive );
            barSubItemHelp.AddItem( barButtonItemMenuHelpInstagram );
            barSubItemHelp.AddItem( barButtonItemMenuHelpStore );
            barSubItemHelp.AddItem( barButtonItemMenuHelpTwitch );
            barSubItemHelp.AddItem( barButtonItemMenuHelpTwitter );
            barSubItemHelp.AddItem( barButtonItemMenuHelpYouTube );
            barSubItemHelp.AddItem( barButtonItemMenuHelpAbout )                    .BeginGroup = true;
    
            // This array fixes the menu bar's left-to-right order: File first and Help last,
            // eighteen entries in all. A submenu created above but left out of this array never
            // appears on the bar, even though its items are registered with the manager.
            barMenuMain.AddItems( new BarItem[]{ barSubItemFile, barSubItemEdit, barSubItemGenerate, barSubItemNoisemap, barSubItemWeightmap, barSubItemBiome, barSubItemAdjust, barSubItemFilter, barSubItemModify, barSubItemTransform, barSubItemGeology, barSubItemErosion
                , barSubItemMeshmap, barSubItemCreate, barSubItemView, barSubItemTools, barSubItemUtilities, barSubItemHelp } );

            // Undo Button Popup Menu:
            PopupMenu popupMenuUndo = new PopupMenu();
            popupMenuUndo.Manager = barManagerMain;
            // The ten undo entries have the captions "0" to "9", no image, and the shared
            // toolbarButtonNullHandler_ItemClick. Clicking one runs that shared handler, whichever
            // slot is chosen.
            BarButtonItem barButtonItemUndo0  = Menubarx.AddBarButtonItem( barManagerMain, POPUPMENU_ID_UNDO0,   "0", toolbarButtonNullHandler_ItemClick );
            BarButtonItem barButtonItemUndo1  = Menubarx.AddBarButtonItem( barManagerMain, POPUPMENU_ID_UNDO1,   "1", toolbarButtonNullHandler_ItemClick );
            BarButtonItem barButtonItemUndo2  = Menubarx.AddBarButtonItem( barManagerMain, POPUPMENU_ID_UNDO2,   "2", toolbarButtonNullHandler_ItemClick );
            BarButtonItem barButtonItemUndo3  = Menubarx.AddBarButtonItem( barManagerMain, POPUPMENU_ID_UNDO3,   "3", toolbarButtonNullHandler_ItemClick );
            BarButtonItem barButtonItemUndo4  = Menubarx.AddBarButtonItem( barManagerMain, POPUPMENU_ID_UNDO4,   "4", toolbarButtonNullHandler_ItemClick );
            BarButtonItem barButtonItemUndo5  = Menubarx.AddBarButtonItem( barManagerMain, POPUPMENU_ID_UNDO5,   "5", toolbarButtonNullHandler_ItemClick );
            BarButtonItem barButtonItemUndo6  = Menubarx.AddBarButtonItem( barManagerMain, POPUPMENU_ID_UNDO6,   "6", toolbarButtonNullHandler_ItemClick );
            BarButtonItem barButtonItemUndo7  = Menubarx.AddBarButtonItem( barManagerMain, POPUPMENU_ID_UNDO7,   "7", toolbarButtonNullHandler_ItemClick );
            BarButtonItem barButtonItemUndo8  = Menubarx.AddBarButtonItem( barManagerMain, POPUPMENU_ID_UNDO8,   "8", toolbarButtonNullHandler_ItemClick );
            BarButtonItem barButtonItemUndo9  = Menubarx.AddBarButtonItem( barManagerMain, POPUPMENU_ID_UNDO9,   "9", toolbarButtonNullHandler_ItemClick );
            popupMenuUndo.AddItems( new BarItem[]{ barButtonItemUndo0, barButtonItemUndo1, barButtonItemUndo2, barButtonItemUndo3, barButtonItemUndo4, barButtonItemUndo5, barButtonItemUndo6, barButtonItemUndo7, barButtonItemUndo8, barButtonItemUndo9 } );

            // Terrain View Size Popup Menu:
            PopupMenu popupMenuTerrainView = new PopupMenu();
            popupMenuTerrainView.Manager = barManagerMain;
            BarCheckItem barCheckItemPopupMenuTerrainView512   = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINVIEW512, "512", 231, popupmenuItemTerrainView512_ItemClick );
            BarCheckItem barCheckItemPopupMenuTerrainView1024  = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINVIEW1024, "1024", 232, popupmenuItemTerrainView1024_ItemClick );
            BarCheckItem barCheckItemPopupMenuTerrainView2048  = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINVIEW2048, "2048", 233, popupmenuItemTerrainView2048_ItemClick );
            BarCheckItem barCheckItemPopupMenuTerrainView4096  = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINVIEW4096, "4096", 234, popupmenuItemTerrainView4096_ItemClick );
            BarCheckItem barCheckItemPopupMenuTerrainView8192  = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINVIEW8192, "8192", 235, popupmenuItemTerrainView8192_ItemClick );
            BarCheckItem barCheckItemPopupMenuTerrainView16384 = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINVIEW16384, "16384", 236, popupmenuItemTerrainView16384_ItemClick );
            popupMenuTerrainView.AddItems( new BarItem[]{ barCheckItemPopupMenuTerrainView512, barCheckItemPopupMenuTerrainView1024, barCheckItemPopupMenuTerrainView2048, barCheckItemPopupMenuTerrainView4096, barCheckItemPopupMenuTerrainView8192, barCheckItemPopupMenuTerrainView16384 } );

            // Mouse Speed Popup Menu:
            PopupMenu popupMenuMouseSpeed = new PopupMenu();
            popupMenuMouseSpeed.Manager = barManagerMain;
            // The ID and handler names carry the multiplier times one hundred: 1600 for 16×, 050
            // for ½× and 025 for ¼×. The captions use the × sign and the ½ and ¼ characters, so
            // the menu text does not match the ID suffix.
            BarCheckItem barCheckItemPopupMenuMouseSpeed1600 = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSESPEED1600, "16×", 254, popupmenuItemMouseSpeed1600_ItemClick );
            BarCheckItem barCheckItemPopupMenuMouseSpeed800  = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSESPEED800,  "8×" , 253, popupmenuItemMouseSpeed800_ItemClick );
            BarCheckItem barCheckItemPopupMenuMouseSpeed400  = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSESPEED400,  "4×" , 252, popupmenuItemMouseSpeed400_ItemClick );
            BarCheckItem barCheckItemPopupMenuMouseSpeed200  = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSESPEED200,  "2×" , 251, popupmenuItemMouseSpeed200_ItemClick );
            BarCheckItem barCheckItemPopupMenuMouseSpeed100  = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSESPEED100,  "1×" , 250, popupmenuItemMouseSpeed100_ItemClick );
            BarCheckItem barCheckItemPopupMenuMouseSpeed050  = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSESPEED050,  "½×" , 249, popupmenuItemMouseSpeed050_ItemClick );
            BarCheckItem barCheckItemPopupMenuMouseSpeed025  = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSESPEED025,  "¼×" , 248, popupmenuItemMouseSpeed025_ItemClick );
            popupMenuMouseSpeed.AddItems( new BarItem[]{ barCheckItemPopupMenuMouseSpeed1600, barCheckItemPopupMenuMouseSpeed800, barCheckItemPopupMenuMouseSpeed400, barCheckItemPopupMenuMouseSpeed200, barCheckItemPopupMenuMouseSpeed100, barCheckItemPopupMenuMouseSpeed050, barCheckItemPopupMenuMouseSpeed025 } );

            // Mouse Wheel Speed Popup Menu:
            PopupMenu popupMenuMouseWheelSpeed = new PopupMenu();
            popupMenuMouseWheelSpeed.Manager = barManagerMain;
            BarCheckItem barCheckItemPopupMenuMouseWheelSpeed800 = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED800, "8×", 260, popupmenuItemMouseWheelSpeed800_ItemClick );
            BarCheckItem barCheckItemPopupMenuMouseWheelSpeed400 = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED400, "4×", 259, popupmenuItemMouseWheelSpeed400_ItemClick );
            BarCheckItem barCheckItemPopupMenuMouseWheelSpeed200 = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED200, "2×", 258, popupmenuItemMouseWheelSpeed200_ItemClick );
            BarCheckItem barCheckItemPopupMenuMouseWheelSpeed100 = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED100, "1×", 257, popupmenuItemMouseWheelSpeed100_ItemClick );
            BarCheckItem barCheckItemPopupMenuMouseWheelSpeed050 = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED050, "½×", 256, popupmenuItemMouseWheelSpeed050_ItemClick );
            BarCheckItem barCheckItemPopupMenuMouseWheelSpeed025 = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_MOUSEWHEELSPEED025, "¼×", 255, popupmenuItemMouseWheelSpeed025_ItemClick );
            popupMenuMouseWheelSpeed.AddItems( new BarItem[]{ barCheckItemPopupMenuMouseWheelSpeed800, barCheckItemPopupMenuMouseWheelSpeed400, barCheckItemPopupMenuMouseWheelSpeed200, barCheckItemPopupMenuMouseWheelSpeed100, barCheckItemPopupMenuMouseWheelSpeed050, barCheckItemPopupMenuMouseWheelSpeed025 } );
        
            // Terrain LOD Mode Popup Menu:
            PopupMenu popupMenuTerrainLODMode = new PopupMenu();
            popupMenuTerrainLODMode.Manager = barManagerMain;
            BarCheckItem barCheckItemPopupMenuTerrainLODModeAggressive = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINLODMODE_AGGRESSIVE, "Aggressive LOD", 262, popupmenuItemTerrainLODAggressive_ItemClick );
            BarCheckItem barCheckItemPopupMenuTerrainLODModeNormal     = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINLODMODE_NORMAL    , "Normal LOD", 263, popupmenuItemTerrainLODNormal_ItemClick );
            BarCheckItem barCheckItemPopupMenuTerrainLODModeHigh       = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINLODMODE_HIGH      , "High LOD", 264, popupmenuItemTerrainLODHigh_ItemClick );
            popupMenuTerrainLODMode.AddItems( new BarItem[]{ barCheckItemPopupMenuTerrainLODModeAggressive, barCheckItemPopupMenuTerrainLODModeNormal, barCheckItemPopupMenuTerrainLODModeHigh } );
        
            // Terrain Render Mode Popup Menu:
            PopupMenu popupMenuTerrainRenderMode = new PopupMenu();
            popupMenuTerrainRenderMode.Manager = barManagerMain;
            BarCheckItem barCheckItemPopupMenuTerrainRenderModeWire   = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINRENDERMODE_WIRE, "Wire", 265, popupmenuItemRenderWireframe_ItemClick );
            BarCheckItem barCheckItemPopupMenuTerrainRenderModeFacet  = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINRENDERMODE_FACET, "Facet", 266, popupmenuItemRenderFacet_ItemClick );
            BarCheckItem barCheckItemPopupMenuTerrainRenderModeSmooth = Menubarx.AddBarCheckItem( barManagerMain, POPUPMENU_ID_TERRAINRENDERMODE_SMOOTH, "Smooth", 267, popupmenuItemRenderSmooth_ItemClick );
            popupMenuTerrainRenderMode.AddItems( new BarItem[]{ barCheckItemPopupMenuTerrainRenderModeWire, barCheckItemPopupMenuTerrainRenderModeFacet, barCheckItemPopupMenuTerrainRenderModeSmooth } );
        
            // Toolbar Left:
            Toolbarx.AddBarButtonItem( barManagerMain, barToolbarMain, TOOLBAR_ID_FILE_NEW            , 220, "New Project"               , false, toolbarButtonFileNewProject_ItemClick );
            Toolbarx.AddBarButtonItem( barManagerMain, barToolbarMain, TOOLBAR_ID_FILE_OPEN           , 221, "Open Project"              , false, toolbarButtonFileOpenProject_ItemClick );
            Toolbarx.AddBarButtonItem( barManagerMain, barToolbarMain, TOOLBAR_ID_FILE_SAVE           , 222, "Save Project"              , false, toolbarButtonFileSaveProject_ItemClick );
            Toolbarx.AddBarButtonItem( barManagerMain, barToolbarMain, TOOLBAR_ID_FILE_SAVEINCREMENTAL,223, "Save Project Incremental"  , false, toolbarButtonFileSaveProjectIncremental_ItemClick );
            Toolbarx.AddBarButtonItem( barManagerMain, barToolbarMain, TOOLBAR_ID_FILE_SAVEAS         , 224, "Save Project As"           , false, toolbarButtonFileSaveProjectAs_ItemClick );
            Toolbarx.AddBarButtonItem( barManagerMain, barToolbarMain, TOOLBAR_ID_FILE_CLOSE          , 225, "Close Project"             , false, toolbarButtonFileCloseProject_ItemClick );
            // The boolean is true on Copy, Undo, Zoom Extents, Texture Size, Top View, Orbit
            // Camera and Terrain LOD Mode, and on both right-aligned buttons. It is false on the
            // other left-side buttons.
            Toolbarx.AddBarButtonItem( barManagerMain, barToolbarMain, TOOLBAR_ID_EDIT_COPY           , 226, "Copy"                      , true,  toolbarButtonEditCopy_ItemClick );
            Toolbarx.AddBarButtonItem( barManagerMain, barToolbarMain, TOOLBAR_ID_EDIT_PASTE          , 227, "Paste"                     , false, toolbarButtonEditPaste_ItemClick );
            // The undo drop-down takes popupMenuUndo, which must already be built and tied to the
            // manager. Its main click goes to toolbarButtonEditUndo_ItemClick, while the popup
            // entries use the shared null handler.
            Toolbarx.AddBarButtonDropDownItem( barManagerMain, barToolbarMain, TOOLBAR_ID_EDIT_UNDO  , 228, "Undo"                      , true,  popupMenuUndo, toolbarButtonEditUndo_ItemClick );
            Toolbarx.AddBarButtonItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_ZOOMEXTENTS    , 229, "Zoom Extents"              , true,  toolbarButtonViewZoomExtents_ItemClick );
            // The Texture Size button shows image 230, the 1024 texture picture. Its own click
            // runs the null handler, so any real choice is made through the popup's check items.
            Toolbarx.AddBarButtonDropDownItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_TERRAINVIEW, 230, "Texture Size", true, popupMenuTerrainView, toolbarButtonNullHandler_ItemClick );
            // Toolbarx.AddBarCheckItem adds an extra number before the image index. The 2D and 3D
            // buttons share 1, the six view directions share 2, and the three camera modes share
            // 3. Buttons with the same number are created together.
            Toolbarx.AddBarCheckItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_TERRAINVIEW2D     , 1, 237, "2D View"                 , false, toolbarButtonViewTerrainView2D_ItemClick );
            Toolbarx.AddBarCheckItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_TERRAINVIEW3D     , 1, 238, "3D View"                 , false, toolbarButtonViewTerrainView3D_ItemClick );    
            Toolbarx.AddBarCheckItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_TOP               , 2, 239, "Top View"                , true,  toolbarButtonViewTop_ItemClick );
            Toolbarx.AddBarCheckItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_FRONT             , 2, 240, "Front View"              , false, toolbarButtonViewFront_ItemClick );
            Toolbarx.AddBarCheckItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_BACK              , 2, 241, "Back View"               , false, toolbarButtonViewBack_ItemClick );
            Toolbarx.AddBarCheckItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_LEFT              , 2, 242, "Left View"               , false, toolbarButtonViewLeft_ItemClick );
            Toolbarx.AddBarCheckItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_RIGHT             , 2, 243, "Right View"              , false, toolbarButtonViewRight_ItemClick );
            Toolbarx.AddBarCheckItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_PERSPECTIVE       , 2, 244, "Perspective View"        , false, toolbarButtonViewPerspective_ItemClick );
            // Orbit, Free and WASD cameras use 245, 246 and 247. The free and WASD buttons show
            // the same camera picture, since both slots hold identical bitmaps.
            Toolbarx.AddBarCheckItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_CAMERAORBIT       , 3, 245, "Orbit Camera"            , true,  toolbarButtonCameraOrbit_ItemClick );
            Toolbarx.AddBarCheckItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_CAMERAFREE        , 3, 246, "Free Camera"             , false, toolbarButtonCameraFree_ItemClick );
            Toolbarx.AddBarCheckItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_CAMERAWASD        , 3, 247, "WASD Camera"             , false, toolbarButtonCameraWasd_ItemClick );
            // The mouse-speed button shows 250, the 1× picture, and the wheel-speed button 257,
            // the wheel 1× picture. Each button's own click goes to the null handler, and the
            // choice is made in its popup.
            Toolbarx.AddBarButtonDropDownItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_MOUSESPEED, 250, "Mouse Speed"            , false, popupMenuMouseSpeed, toolbarButtonNullHandler_ItemClick );
            Toolbarx.AddBarButtonDropDownItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_MOUSEWHEELSPEED, 257, "Mouse Wheel Speed", false, popupMenuMouseWheelSpeed, toolbarButtonNullHandler_ItemClick );
            Toolbarx.AddBarButtonItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_SNAPSETTINGS   , 261, "Snap Settings"           , false, toolbarButtonViewSnapSettings_ItemClick );
            // The LOD button shows 262, the aggressive picture, and the render-mode button 267,
            // the smooth picture. These icons are set once here, whatever popup entry is chosen
            // later.
            Toolbarx.AddBarButtonDropDownItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_TERRAINLODMODE, 262, "Terrain LOD Mode", true, popupMenuTerrainLODMode, toolbarButtonNullHandler_ItemClick );
            Toolbarx.AddBarButtonDropDownItem( barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_TERRAINRENDERMODE, 267, "Terrain Render Mode", false, popupMenuTerrainRenderMode, toolbarButtonNullHandler_ItemClick );

            // Toolbar Right:
            if ( License.LicenseKeyManager.IsActivated == false )  // NOT Licensed
            {
                // The demo-mode button is only created when License.LicenseKeyManager.IsActivated
                // is false at the time this method runs. Activating a key later does not remove a
                // button that has already been created. It sits on the right with image 268, the
                // lock picture.
                Toolbarx.AddBarButtonItemAlignRight( barManagerMain, barToolbarMain, TOOLBAR_ID_LICENSE, 268, "Demo Mode", true, toolbarButtonLicense_ItemClick );
                // CaptionGlyph and SuperToolTip reach the button through TOOLBAR_ID_LICENSE, so
                // they must come after AddBarButtonItemAlignRight has registered that ID.
                Toolbarx.CaptionGlyph( barManagerMain, TOOLBAR_ID_LICENSE, "Demo" );
                Toolbarx.SuperToolTip( barManagerMain, TOOLBAR_ID_LICENSE, m_superToolTipLicense );
                // The license tooltip gets its title, text and 32×32 lock image from resources
                // after it has been attached to the button. It is filled only in this unlicensed
                // branch.
                SuperToolTipx.Setup( m_superToolTipLicense, Properties.Resources.zFormMain_AlertControl_License_Title, Properties.Resources.zFormMain_AlertControl_License_Text, Properties.Resources.imgLock_32x32 );
            }
            // The software-update button is always created, with image 269 (the download picture)
            // and its tooltip attached. The next call hides it, so it takes no toolbar space until
            // a call with the same ID makes it visible.
            Toolbarx.AddBarButtonItemAlignRight( barManagerMain, barToolbarMain, TOOLBAR_ID_SOFTWAREUPDATEAVAILABLE, 269, "Software Update", true, toolbarButtonUpdateAvailable_ItemClick );
            Toolbarx.SuperToolTip( barManagerMain, TOOLBAR_ID_SOFTWAREUPDATEAVAILABLE, m_superToolTipSoftwareUpdate );
            Toolbarx.Visible( barManagerMain, TOOLBAR_ID_SOFTWAREUPDATEAVAILABLE, false );

            // Statusbar:
            Statusbarx.AddBarStaticItem( barManagerMain, barStatusbarMain, STATUSBAR_ID_INFORMATION      , BarItemLinkAlignment.Left   , true, "Press F1 for help"   , StringAlignment.Near, "Information"         , 0   );
            // The six datamap panels and the grid spacing panel are right-aligned and centered.
            // Their starting texts ("0×0", "0", "0 MiB", "256") are only shown until the code that
            // updates them by STATUSBAR_ID sets new text.
            Statusbarx.AddBarStaticItem( barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPDIMENSIONS , BarItemLinkAlignment.Right  , false, "0×0"                 , StringAlignment.Center, "Datamap Dimensions", 120 );
            Statusbarx.AddBarStaticItem( barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPLOW        , BarItemLinkAlignment.Right  , false, "0"                   , StringAlignment.Center, "Datamap Low Value", 99  );
            Statusbarx.AddBarStaticItem( barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPMIDDLE     , BarItemLinkAlignment.Right  , false, "0"                   , StringAlignment.Center, "Datamap Middle Value", 99  );
            Statusbarx.AddBarStaticItem( barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPHIGH       , BarItemLinkAlignment.Right  , false, "0"                   , StringAlignment.Center, "Datamap High Value", 99  );
            Statusbarx.AddBarStaticItem( barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPRANGE      , BarItemLinkAlignment.Right  , false, "0"                   , StringAlignment.Center, "Datamap Range Value", 99  );
            Statusbarx.AddBarStaticItem( barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPMEMORYUSAGE, BarItemLinkAlignment.Right  , false, "0 MiB"               , StringAlignment.Center, "Datamap Memory Usage", 99  );
            Statusbarx.AddBarStaticItem( barManagerMain, barStatusbarMain, STATUSBAR_ID_HOMEGRIDSPACING  , BarItemLinkAlignment.Right  , false, "256"                 , StringAlignment.Center, "Grid Spacing", 99  );

            // EndUpdate closes the BeginUpdate above and lets the manager lay out the whole menu,
            // toolbar and status bar at once. Any item that should appear in the first layout must
            // be added before this call.
            barManagerMain.EndUpdate();
        }

        #endregion
    }
}
