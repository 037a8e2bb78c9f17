/*
 * Shows a 4x4 grid of map tiles from a selectable online tile server and lets the user move it by
 * tile, zoom, coordinates or saved favourites. It also downloads a square block of tiles at the
 * server's highest zoom into one PNG file. Each navigation handler first updates m_iZoomLevel,
 * m_iTileX, m_iTileY and the matching editors while m_nDoBlockEvents is set, so the editors' own
 * change handlers stay quiet. It then shifts any tiles it can reuse, picks an EBackgroundTask and
 * calls RunBackgroundTask. The BackgroundWorker's DoWork either fetches only the missing grid
 * tiles or, for a download, copies each tile into m_cImageFinal; RunWorkerCompleted then redraws
 * the backbuffer, refreshes counts and timings, and writes the PNG. The navigation, favourite,
 * source, section and download controls stay disabled from the start of a task to its completion,
 * because the worker and the handlers share the same tile fields and images.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.Utils.Taskbar;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using QUAMERA.HMES.Imagemap;
using QUAMERA.HMES.LibPNG;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Controls;
using Image = QUAMERA.HMES.Imagemap.Image;

namespace QUAMERA.HMES.TopographyExplorer
{
/// <summary>
/// Topography Explorer for viewing and downloading map tiles from online tile servers.
/// </summary>
public class xformTopography : XtraForm
{
/// <summary>
/// Selects what backgroundWorker_DoWork does on its next run. The Fetch members name which edge of
/// the grid gets new tiles; the other tiles are shifted on the UI thread before the worker starts.
/// </summary>
private enum EBackgroundTask
{
None,
FetchFourTilesN,
FetchFourTilesE,
FetchFourTilesW,
FetchFourTilesS,
FetchSevenTilesNE,
FetchSevenTilesNW,
FetchSevenTilesSE,
FetchSevenTilesSW,
FetchSixteenTiles,
DownloadLevel
}

/// <summary>
/// Download levels.
/// </summary>
private enum EDownloadLevel
{
Level14
}

/// <summary>
/// Download sections, all 4x4 or one of the four 3x3 corners of the backbuffer.
/// </summary>
private enum EDownloadSection
{
/// <summary>
/// SelectedIndex of comboBoxEditSection is cast straight to this enum, so the member order must
/// match m_zaDownloadSectionList entry for entry.
/// </summary>
All4x4,
TopLeft3x3,
TopRight3x3,
BottomLeft3x3,
BottomRight3x3
}

/// <summary>
/// Display texts for EDownloadSection, in the same order as its members.
/// </summary>
public static string[] m_zaDownloadSectionList = [ "All 4x4", "Top-Left 3x3", "Top-Right 3x3", "Bottom-Left 3x3", "Bottom-Right 3x3" ];
public static string[] m_zaDownloadLevelList = [ "Level-14" ];

/// <summary>
/// The backbuffer image holds the 4x4 grid at 220 pixels per tile, so 4 × 220 = 880 pixels on each
/// side.
/// </summary>
private const int BACKBUFFER_WIDTH = 880;
private const int BACKBUFFER_LENGTH = 880;
/// <summary>
/// Each 256-pixel tile is shrunk to this size before being placed, so four of them fill
/// BACKBUFFER_WIDTH exactly.
/// </summary>
private const int BACKBUFFER_TILESIZE = 220; // Resample dimension
private const int TILESIZE = 256;
/// <summary>
/// Range offered by spinEditZoomLevel; at zoom 2 there are 2^2 = 4 tiles per axis, exactly one 4x4
/// grid.
/// </summary>
private const int ZOOM_MINIMUM = 2;
private const int ZOOM_MAXIMUM = 14;
/// <summary>
/// Replaces ZOOM_MAXIMUM in m_iZoomMaximum when the ArcGisNatGeo or StravaHeatmap source is chosen,
/// and so caps the zoom that downloads use.
/// </summary>
private const int ZOOM_MAXIMUM_NATGEOSTRAVA = 12; // National Geographic and Strava limit
private const int TILE_MINIMUM = 0;
/// <summary>
/// Highest tile index at zoom 14, that is 2^14 − 1; used to clamp both the tile editors and the
/// download origin.
/// </summary>
private const int TILE_MAXIMUM = 16383;
private const double LATITUDE_MINIMUM = -90.000;
private const double LATITUDE_MAXIMUM = +90.000;
private const double LONGITUDE_MINIMUM = -180.000;
private const double LONGITUDE_MAXIMUM = +180.000;

/// <summary>
/// Written on the UI thread just before RunWorkerAsync and read both by DoWork and by
/// RunWorkerCompleted, so it must not change while a task runs.
/// </summary>
private EBackgroundTask m_eBackgroundTask;
private EDownloadSection m_eDownloadSection;
private EDownloadLevel m_eDownloadLevel;

// .................... 4x4 backbuffer image
private Image m_cImageBB;

// The following are the 4x4 source tile images
private Image m_cImagePNG; // Used for the tiles of the final image download
/// <summary>
/// Grid tiles are named by column then row: m_cImage21 holds tile (m_iTileX + 2, m_iTileY + 1) and
/// is drawn at pixel (440, 220) of the backbuffer.
/// </summary>
private Image m_cImage00;
private Image m_cImage01;
private Image m_cImage02;
private Image m_cImage03;
private Image m_cImage10;
private Image m_cImage11;
private Image m_cImage12;
private Image m_cImage13;
private Image m_cImage20;
private Image m_cImage21;
private Image m_cImage22;
private Image m_cImage23;
private Image m_cImage30;
private Image m_cImage31;
private Image m_cImage32;
private Image m_cImage33;

// The following is the resampled tile image (220x220)
private Image m_cImageResample;

// The following is the entire image being downloaded
private Image m_cImageFinal;

// Used in the BackGroundWorker operations
private ElapsedTime m_cElapsedTime;
/// <summary>
/// Times RenderImagesToBackBuffer only; the result is kept in m_lTimeToRender.
/// </summary>
private Stopwatch m_swStopwatch = new System.Diagnostics.Stopwatch();

/// <summary>
/// Ticks once a second from Shown until FormClosed to refresh the available-memory label.
/// </summary>
private Timer m_timerMemoryRefresh = new System.Windows.Forms.Timer();
/// <summary>
/// Runs every fetch and download off the UI thread; it is wired up in InitializeFormContent and
/// disposed in FormClosed.
/// </summary>
private BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
private TaskbarAssistant m_taskbarAssistant;

/// <summary>
/// Current view zoom. It is restored from Common in Load and stored back in FormClosed.
/// </summary>
private int m_iZoomLevel = 2;
/// <summary>
/// Highest zoom of the selected tile source; downloads always fetch at this zoom.
/// </summary>
private int m_iZoomMaximum = ZOOM_MAXIMUM;
private int m_iDownloadLevel = 2;
/// <summary>
/// Tile indices of the grid's top-left tile. They are kept between 0 and GetMaximumTileNumber() − 3
/// so that all four columns and rows exist.
/// </summary>
private int m_iTileX;
private int m_iTileY;
/// <summary>
/// Download size in tiles, set by CalculateTileCount; both values are always equal, so the final
/// image is square.
/// </summary>
private int m_iTileCountHorz;
private int m_iTileCountVert;
private int m_iImageSizeHorz;
private int m_iImageSizeVert;
/// <summary>
/// Bytes the final image would need at four bytes per pixel, shown beside the memory label.
/// </summary>
private long m_lMemory;
/// <summary>
/// Summed over the tiles of the last task, because DoWork adds to them after every tile; the Fetch
/// methods reset them to zero first.
/// </summary>
private long m_lTimeToFetch;
private long m_lTimeToLoad;
private long m_lTimeToRender;
/// <summary>
/// Top-left tile of the download at m_iZoomMaximum, derived from the view origin in
/// simpleButtonDownload_Click.
/// </summary>
private int m_iDownloadTileX;
private int m_iDownloadTileY;
private string m_zFinalImageFilespec;
/// <summary>
/// While true, the change handlers of the favourites, tile source, zoom, tile, latitude, longitude,
/// section and level editors return at once. Code that sets editor values sets this flag first, so
/// one change does not set off a chain of fetches.
/// </summary>
private bool m_nDoBlockEvents;

private IContainer components = null;
private BackbufferPanel backbufferPanelMain;
private ProgressBarControl progressBarControlDownload;
private LabelControl labelControlDownloadElapsedTime;
private SimpleButton simpleButtonCancel;
private LabelControl labelControlDownload;
private SimpleButton simpleButtonDownload;
private SimpleButton simpleButtonClose;
private PictureBox pictureBoxActive;
private SpinEdit spinEditTileY;
private LabelControl labelControlTileY;
private SpinEdit spinEditTileX;
private LabelControl labelControlTileX;
private SpinEdit spinEditZoomLevel;
private LabelControl labelControlZoomLevel;
private SimpleButton simpleButtonSE;
private SimpleButton simpleButtonS;
private SimpleButton simpleButtonSW;
private SimpleButton simpleButtonE;
private SimpleButton simpleButtonHome;
private SimpleButton simpleButtonW;
private SimpleButton simpleButtonNE;
private SimpleButton simpleButtonN;
private SimpleButton simpleButtonNW;
private LabelControl labelControlOutputImage;
private ButtonEdit buttonEditOutputImage;
private LabelControl labelControlViewportSize;
private LabelControl labelControlViewport;
private LabelControl labelControlFetchTime;
private LabelControl labelControlFetch;
private LabelControl labelControlLoadTime;
private LabelControl labelControlLoad;
private LabelControl labelControlRenderTime;
private LabelControl labelControlRender;
private LabelControl labelControlMemoryAvailableValue;
private LabelControl labelControlMemoryAvailable;
private LabelControl labelControlEstimatedDownloadTimeValue;
private LabelControl labelControlEstimateDownloadTime;
private LabelControl labelControlTileCountValue;
private LabelControl labelControlMemoryRequiredValue;
private LabelControl labelControlMemoryRequired;
private LabelControl labelControlImageSizeValue;
private LabelControl labelControlImageSize;
private LabelControl labelControlTileCount;
private SpinEdit spinEditLongitude;
private LabelControl labelControlLongitude;
private SpinEdit spinEditLatitude;
private LabelControl labelControlLatitude;
private ComboBoxEdit comboBoxEditFavorites;
private LabelControl labelControlTileSource;
private ComboBoxEdit comboBoxEditTileSource;
private SimpleButton simpleButtonFavoritePaste;
private SimpleButton simpleButtonFavoriteAdd;
private SimpleButton simpleButtonFavoriteEdit;
private HyperlinkLabelControl hyperlinkLabelControlArcGisOnline;
private HyperlinkLabelControl hyperlinkLabelControlOpenStreetMap;
private HyperlinkLabelControl hyperlinkLabelControlOpenTopoMap;
private ComboBoxEdit comboBoxEditSection;
private LabelControl labelControlSection;
private HyperlinkLabelControl hyperlinkLabelControlStravaHeatmap;
private HyperlinkLabelControl hyperlinkLabelControlMeMoMaps;
private ComboBoxEdit comboBoxEditDownloadLevel;
private LabelControl labelControlDownloadLevel;

/// <summary>
/// InitializeComponent must run first, because InitializeFormContent configures the controls it
/// creates.
/// </summary>
public xformTopography()
{
InitializeComponent();
InitializeFormContent();
}

/// <summary>
/// Initializes controls for behavior and design.
/// </summary>
private void InitializeFormContent()
{
// The busy cursor stays until xformTopography_Shown resets it after the first fetch has started.
System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

// Filling lists and selecting indices below would otherwise raise SelectedIndexChanged on handlers
// that expect a loaded form.
m_nDoBlockEvents = true;

DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);

// .................... camera button images
DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonHome, Properties.Resources.imgCameraNavHome);
DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonN, Properties.Resources.imgCameraNavN);
DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonNE, Properties.Resources.imgCameraNavNE);
DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonE, Properties.Resources.imgCameraNavE);
DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonSE, Properties.Resources.imgCameraNavSE);
DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonS, Properties.Resources.imgCameraNavS);
DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonSW, Properties.Resources.imgCameraNavSW);
DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonW, Properties.Resources.imgCameraNavW);
DevExpressx.SimpleButtonx.SetCameraButtonProperties(simpleButtonNW, Properties.Resources.imgCameraNavNW);

// Items are added in the order of Common.TileServerList, and
// comboBoxEditTileSource_SelectedIndexChanged casts the index to Common.ETileServer, so both must
// line up.
DevExpressx.ComboBoxEditx.AddRange(comboBoxEditTileSource, Common.TileServerList);
DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditTileSource);

DevExpressx.SpinEditx.MaskNumericDecimal(spinEditZoomLevel);
// The zoom editor allows up to 14 for every source; sources capped at 12 are handled by the
// negative exponent in the download and tile-count arithmetic.
DevExpressx.SpinEditx.MinimumMaximum(spinEditZoomLevel, 2, ZOOM_MAXIMUM);

DevExpressx.SpinEditx.MaskNumericDecimal(spinEditTileX);
// The editor range is the zoom-14 range; the handlers then lower this bound to the last valid
// origin at the current zoom.
DevExpressx.SpinEditx.MinimumMaximum(spinEditTileX, 0, TILE_MAXIMUM);

DevExpressx.SpinEditx.MaskNumericDecimal(spinEditTileY);
DevExpressx.SpinEditx.MinimumMaximum(spinEditTileY, 0, TILE_MAXIMUM);

DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLatitude, 4);
DevExpressx.SpinEditx.MinimumMaximum(spinEditLatitude, -90, +90);
// Latitude and longitude take four decimal places and a longer firing delay before ValueChanged is
// raised, so typing a value does not fetch tiles after every keystroke.
DevExpressx.SpinEditx.FiringModeDelayExtended(spinEditLatitude, 1500);

DevExpressx.SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLongitude, 4);
DevExpressx.SpinEditx.MinimumMaximum(spinEditLongitude, -180, +180);
DevExpressx.SpinEditx.FiringModeDelayExtended(spinEditLongitude, 1500);

DevExpressx.ComboBoxEditx.AddRange(comboBoxEditSection, m_zaDownloadSectionList);
DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditSection);
// Index 0 is "All 4x4", which matches the default value of m_eDownloadSection, so both agree
// without the handler running.
DevExpressx.ComboBoxEditx.SelectIndexZero(comboBoxEditSection);

DevExpressx.ComboBoxEditx.AddRange(comboBoxEditDownloadLevel, m_zaDownloadLevelList);
DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditDownloadLevel);
DevExpressx.ComboBoxEditx.SelectIndex(comboBoxEditDownloadLevel, 0);

DevExpressx.ButtonEditx.SetMaxLengthToFileSpecMaximum(buttonEditOutputImage);

pictureBoxActive.Image = Properties.Resources.imgAnimEarth32x32;
// The activity picture, Cancel button and progress bar are hidden at rest and shown only while the
// worker runs.
pictureBoxActive.Visible = false;
simpleButtonCancel.Visible = false;
progressBarControlDownload.Visible = false;

// Besides these three handlers, only CancelAsync in simpleButtonCancel_Click touches the worker
// from the form.
m_backgroundWorker.DoWork += backgroundWorker_DoWork;
m_backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
m_backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
// Progress reports carry the finished tile count as a string in UserState; cancellation is polled
// by DoWork after each downloaded tile.
m_backgroundWorker.WorkerReportsProgress = true;
m_backgroundWorker.WorkerSupportsCancellation = true;

m_timerMemoryRefresh.Enabled = false;
// The timer stays disabled until the Shown event, so the first memory reading comes after the form
// is visible.
m_timerMemoryRefresh.Interval = 1000;
m_timerMemoryRefresh.Tick += TimerMemoryRefresh_Tick;

m_cElapsedTime = new ElapsedTime(1000, false, labelControlDownloadElapsedTime);

// .................... use the taskbar assistant of the main form
m_taskbarAssistant = Editor.xformMain.dlgTaskbarAssistant;
DevExpressx.TaskbarAssistantx.Initialize(m_taskbarAssistant);

m_nDoBlockEvents = false;
}

/// <summary>
/// Initializes controls and variables.
/// </summary>
private void xformTopography_Load(object sender, EventArgs e)
{
// .................... no events allowed until form done loading
m_nDoBlockEvents = true;

// The panel's backbuffer must exist before its size is read below and before
// RenderImagesToBackBuffer writes into it.
backbufferPanelMain.Initialize();

int iWidth = backbufferPanelMain.BackBuffer.Width;
int iLength = backbufferPanelMain.BackBuffer.Height;
labelControlViewportSize.Text = Stringx.JoinWithMultiply(iWidth, iLength);

// All images are allocated once per form lifetime and reused by every fetch; the Fetch methods
// copy pixels between them rather than swapping references.
m_cImageBB = new Image(BACKBUFFER_WIDTH, BACKBUFFER_LENGTH);

m_cImagePNG = new Image(TILESIZE, TILESIZE);

m_cImage00 = new Image(TILESIZE, TILESIZE);
m_cImage01 = new Image(TILESIZE, TILESIZE);
m_cImage02 = new Image(TILESIZE, TILESIZE);
m_cImage03 = new Image(TILESIZE, TILESIZE);
m_cImage10 = new Image(TILESIZE, TILESIZE);
m_cImage11 = new Image(TILESIZE, TILESIZE);
m_cImage12 = new Image(TILESIZE, TILESIZE);
m_cImage13 = new Image(TILESIZE, TILESIZE);
m_cImage20 = new Image(TILESIZE, TILESIZE);
m_cImage21 = new Image(TILESIZE, TILESIZE);
m_cImage22 = new Image(TILESIZE, TILESIZE);
m_cImage23 = new Image(TILESIZE, TILESIZE);
m_cImage30 = new Image(TILESIZE, TILESIZE);
m_cImage31 = new Image(TILESIZE, TILESIZE);
m_cImage32 = new Image(TILESIZE, TILESIZE);
m_cImage33 = new Image(TILESIZE, TILESIZE);

// Scratch image that RenderImagesToBackBuffer reuses for each of the sixteen tiles.
m_cImageResample = new Image(BACKBUFFER_TILESIZE, BACKBUFFER_TILESIZE);

// Favourites are loaded before the list is filled. The tile source is selected while events are
// still blocked, so no fetch happens during Load; its zoom limit is therefore set here.
MapperExplorer.Common.FavoritesLoad();
DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFavorites, MapperExplorer.Common.FavoritesDescriptionList);
DevExpressx.ComboBoxEditx.SelectIndex(comboBoxEditTileSource, (int)Common.TileServer);
if (Common.TileServer == Common.ETileServer.ArcGisNatGeo || Common.TileServer == Common.ETileServer.StravaHeatmap) m_iZoomMaximum = ZOOM_MAXIMUM_NATGEOSTRAVA;

// Restores the position that FormClosed stored last time; Shown uses it to decide whether to show
// the home view.
m_iZoomLevel = Common.ZoomLevel;
m_iTileX = Common.TileX;
m_iTileY = Common.TileY;

// .................... allow events now that form done loading
m_nDoBlockEvents = false;
}

/// <summary>
/// Fetches tiles for the initial map display.
/// </summary>
private void xformTopography_Shown(object sender, EventArgs e)
{
// Starting the timer here rather than in Load means the first memory reading is taken after the
// form is visible.
m_timerMemoryRefresh.Start();

// Paints the form once before the first tile fetch starts.
Refresh();

// A stored zoom of 2 always shows the whole world from tile (0, 0); any other zoom restores the
// stored origin and fetches the full grid there.
if (m_iZoomLevel == 2)
{
FetchHomeTiles();
}
else
{
// The editors are set with events blocked, so their ValueChanged handlers do not each start a
// fetch before FetchSixteenTiles does.
m_nDoBlockEvents = true;
spinEditZoomLevel.Value = m_iZoomLevel;
spinEditTileX.Value = m_iTileX;
spinEditTileY.Value = m_iTileY;
spinEditLatitude.Value = (decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);
spinEditLongitude.Value = (decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);
FetchSixteenTiles();
m_nDoBlockEvents = false;
}
// Resets the busy cursor set at the start of InitializeFormContent.
System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
}

/// <summary>
/// Exit handler.
/// </summary>
private void xformTopography_FormClosed(object sender, FormClosedEventArgs e)
{
// These values are what xformTopography_Load reads back the next time the form opens.
Common.ZoomLevel = m_iZoomLevel;
Common.TileX = m_iTileX;
Common.TileY = m_iTileY;

m_timerMemoryRefresh.Stop();
m_timerMemoryRefresh.Dispose();

m_cElapsedTime.Dispose();

// Releases the panel's backbuffer that was set up in xformTopography_Load.
backbufferPanelMain.Release();

if (m_backgroundWorker != null)
m_backgroundWorker.Dispose();
}

/// <summary>
/// Downloads the tiles of the selected section at the maximum zoom and saves out the final image.
/// </summary>
private void simpleButtonDownload_Click(object sender, EventArgs e)
{
// Checked before any allocation, so a missing path costs no memory or network work.
if (string.IsNullOrEmpty(m_zFinalImageFilespec))
{
DevExpressx.MessageBoxx.Exclamation("No final output image file is specified!");
return;
}

// Uses the counts from the last CalculateTileCount call, which RunWorkerCompleted makes after each
// successful fetch. Horizontal and vertical counts are equal, so one side serves for both: 16
// tiles give 4096 × 4096 pixels.
int iImageSize = m_iTileCountHorz * TILESIZE;

// The final image object is created only once and reallocated for each download.
if (Imagemap.Common.IsNullOrEmpty(m_cImageFinal)) m_cImageFinal = new Image();

// For large downloads the allocation can fail for lack of memory, in which case nothing is
// started.
bool nError = !m_cImageFinal.Allocate(iImageSize, iImageSize);

if (nError)
{
DevExpressx.MessageBoxx.Exclamation("An error occurred allocating the final image!");
return;
}


// Factor that converts a tile index at the view zoom to the index of its top-left tile at the
// maximum zoom. With maximum 14 and view zoom 12 this is 2^2 = 4, so view tile 100 becomes
// download tile 400. When the view zoom is above the source maximum, for example zoom 14 with a
// zoom-12 source, the exponent is negative and the factor is 0.25, so view tile 4800 becomes
// download tile 1200, the zoom-12 tile that holds it.
double dZoomDivisor = Math.Pow(2, m_iZoomMaximum - m_iZoomLevel);

// .................... we are downloading tiles at the maximum zoom; thus we need to adjust the tiles
m_iDownloadTileX = (int)(m_iTileX * dZoomDivisor);
m_iDownloadTileY = (int)(m_iTileY * dZoomDivisor);

// Clamps to the zoom-14 index range. For example, view origin 4095 at zoom 12 with maximum 14
// gives 16380, which is within range.
if (m_iDownloadTileX < 0) m_iDownloadTileX = 0;
if (m_iDownloadTileX > TILE_MAXIMUM) m_iDownloadTileX = TILE_MAXIMUM;

if (m_iDownloadTileY < 0) m_iDownloadTileY = 0;
if (m_iDownloadTileY > TILE_MAXIMUM) m_iDownloadTileY = TILE_MAXIMUM;

// The elapsed-time display runs until RunWorkerCompleted stops and resets it.
m_cElapsedTime.Start();

labelControlRenderTime.Text = null;
pictureBoxActive.Visible = true;
pictureBoxActive.Refresh();
simpleButtonCancel.Visible = true;

progressBarControlDownload.Visible = true;

// DownloadLevel tells DoWork to stitch tiles into m_cImageFinal instead of refreshing the grid.
m_eBackgroundTask = EBackgroundTask.DownloadLevel;
RunBackgroundTask();
}

private void simpleButtonCancel_Click(object sender, EventArgs e)
{
// Only sets CancellationPending; DoWork checks it after each tile, so the tile in progress
// finishes first and the task then ends with Result false, which skips the save.
m_backgroundWorker.CancelAsync();
}

/// <summary>
/// User selected a favorite to go to.
/// </summary>
private void comboBoxEditFavorites_SelectedIndexChanged(object sender, EventArgs e)
{
// Selecting a favourite programmatically happens with the flag set, so only a user choice moves
// the view.
if (m_nDoBlockEvents)
return;

m_nDoBlockEvents = true;

int iIndex = comboBoxEditFavorites.SelectedIndex;

// Each saved favourite supplies a zoom and a tile origin; the latitude and longitude are derived
// from them below.
m_iZoomLevel = MapperExplorer.Common.GetFavoritesItemZoom(iIndex);
m_iTileX = MapperExplorer.Common.GetFavoritesItemTileX(iIndex);
m_iTileY = MapperExplorer.Common.GetFavoritesItemTileY(iIndex);

// Clamp so a saved favourite cannot place the grid past the right or bottom edge. At zoom 2 the
// limit is 0.
int iMaximum = GetMaximumTileNumber() - 3;

if (m_iTileX > iMaximum) m_iTileX = iMaximum;
if (m_iTileY > iMaximum) m_iTileY = iMaximum;

spinEditZoomLevel.Value = m_iZoomLevel;
spinEditTileX.Value = m_iTileX;
spinEditTileY.Value = m_iTileY;
spinEditLatitude.Value = (decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);
spinEditLongitude.Value = (decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

// Tiles are fetched for the whole grid, because a favourite can be anywhere.
FetchSixteenTiles();

m_nDoBlockEvents = false;
}

/// <summary>
/// Adds the current location to the favorites list.
/// </summary>
private void simpleButtonFavoriteAdd_Click(object sender, EventArgs e)
{
// An empty or cancelled input returns before anything is stored.
string sText = XtraInputBox.Show(Properties.Resources.zFormExplorer_FavoriteInput_Prompt, Properties.Resources.zFormExplorer_FavoriteInput_Title, Properties.Resources.zFormExplorer_FavoriteInput_Response);
if (string.IsNullOrEmpty(sText)) return;

// Keeps at most 40 characters so the description fits in the combo box.
sText = Stringx.Left(sText, 40);
// Commas are removed, which keeps the description compatible with the comma-separated
// zoom,x,y,text form that simpleButtonFavoritePaste_Click parses.
sText = Stringx.RemoveCommas(sText);
MapperExplorer.Common.FavoritesAdd(m_iZoomLevel, m_iTileX, m_iTileY, sText);

m_nDoBlockEvents = true;
DevExpressx.ComboBoxEditx.Clear(comboBoxEditFavorites);
DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFavorites, MapperExplorer.Common.FavoritesDescriptionList);
// Selects the new entry with events blocked, so the view stays where it is rather than being
// refetched.
DevExpressx.ComboBoxEditx.SelectIndexLast(comboBoxEditFavorites);
m_nDoBlockEvents = false;
}

/// <summary>
/// Edits the list of favorites.
/// </summary>
private void simpleButtonFavoriteEdit_Click(object sender, EventArgs e)
{
// The favourites list is reloaded only when the edit dialog returns OK; the selection and text are
// cleared because indices can shift.
using (var obj = new MapperExplorer.xformFavoritesEdit())
{
obj.ShowDialog();

if (obj.DialogResult == DialogResult.OK)
{
m_nDoBlockEvents = true;
DevExpressx.ComboBoxEditx.Clear(comboBoxEditFavorites);
DevExpressx.ComboBoxEditx.ClearText(comboBoxEditFavorites);
DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFavorites, MapperExplorer.Common.FavoritesDescriptionList);
m_nDoBlockEvents = false;
}
}
}

/// <summary>
/// Adds a new favorite from the clipboard to the list.
/// </summary>
private void simpleButtonFavoritePaste_Click(object sender, EventArgs e)
{
// Accepts clipboard text of the form zoom,x,y,description, for example "12,2100,1400,Valley",
// which adds zoom 12 at tile (2100, 1400).
if (!Clipboard.ContainsText(TextDataFormat.Text)) return;

string zText = Clipboard.GetText(TextDataFormat.Text);

if (string.IsNullOrEmpty(zText)) return;

string[] items = zText.Split(',');

// A description that contains commas gives more than four parts and is ignored, as is any text
// with fewer parts.
if (items.Length != 4) return;

string zZoom = items[0];
string zX = items[1];
string zY = items[2];
string zText2 = items[3];

// int.TryParse with default settings also accepts leading or trailing spaces, so "12, 2100,
// 1400,Valley" parses as well.
if (!int.TryParse(zZoom, out int iZoom)) return;
if (!int.TryParse(zX, out int iX)) return;
if (!int.TryParse(zY, out int iY)) return;

// .................... ensure the text is a viewable length
zText2 = Stringx.Left(zText2, 40);

// The new favourite is only added to the list; the view does not move to it.
MapperExplorer.Common.FavoritesAdd(iZoom, iX, iY, zText2);

m_nDoBlockEvents = true;
DevExpressx.ComboBoxEditx.Clear(comboBoxEditFavorites);
DevExpressx.ComboBoxEditx.ClearText(comboBoxEditFavorites);
DevExpressx.ComboBoxEditx.AddRange(comboBoxEditFavorites, MapperExplorer.Common.FavoritesDescriptionList);
m_nDoBlockEvents = false;

DevExpressx.MessageBoxx.Information("The new favorite was added to the list.");
}

private void simpleButtonHome_Click(object sender, EventArgs e)
{
m_nDoBlockEvents = true;

// The favourites combo is blanked on every manual move, because the view no longer matches a saved
// entry.
DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

FetchHomeTiles();

m_nDoBlockEvents = false;
}

/// <summary>
/// Fetches four tiles north of current tile when possible.
/// </summary>
private void simpleButtonN_Click(object sender, EventArgs e)
{
// Tile row 0 is the top edge of the map, so there is nothing further north.
if (m_iTileY == 0) return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

// The origin moves one row up, so the old rows 0 to 2 become rows 1 to 3 and only the new row 0 is
// fetched.
m_iTileY--;
spinEditTileY.Value = m_iTileY;
spinEditLatitude.Value = (decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

FetchFourTilesN();

m_nDoBlockEvents = false;
}

private void simpleButtonNE_Click(object sender, EventArgs e)
{
// Each axis is tested on its own, so at an edge the move falls back to a straight move along the
// axis that can still change.
bool nChangeY = false;
bool nChangeX = false;

if (m_iTileY > 0) nChangeY = true;

// The right-most valid origin is GetMaximumTileNumber() − 3: at zoom 3 this is 7 − 3 = 4, whose
// grid covers columns 4 to 7.
if (m_iTileX < GetMaximumTileNumber() - 3)
nChangeX = true;

if (!nChangeY && !nChangeX) return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

if (nChangeY) m_iTileY--;

if (nChangeX) m_iTileX++;

spinEditTileX.Value = m_iTileX;
spinEditTileY.Value = m_iTileY;
spinEditLatitude.Value = (decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);
spinEditLongitude.Value = (decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

// The cheapest fetch is chosen: a diagonal move needs seven new tiles, and a straight move needs
// four.
if (nChangeY && nChangeX)
FetchSevenTilesNE();
else if (nChangeY)
FetchFourTilesN();
else if (nChangeX)
FetchFourTilesE();

m_nDoBlockEvents = false;
}

/// <summary>
/// Fetches four tiles east of current tile when possible.
/// </summary>
private void simpleButtonE_Click(object sender, EventArgs e)
{
// Equality is enough because every path keeps m_iTileX at or below the last valid origin; at zoom
// 2 that value is 0, so east never moves.
if (m_iTileX == GetMaximumTileNumber() - 3) return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

m_iTileX++;
spinEditTileX.Value = m_iTileX;
spinEditLongitude.Value = (decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

FetchFourTilesE();

m_nDoBlockEvents = false;
}

private void simpleButtonSE_Click(object sender, EventArgs e)
{
bool nChangeY = false;
bool nChangeX = false;

// Same bottom limit as the south button: the origin row may not pass GetMaximumTileNumber() − 3.
if (m_iTileY < GetMaximumTileNumber() - 3) nChangeY = true;

if (m_iTileX < GetMaximumTileNumber() - 3)
nChangeX = true;

if (!nChangeY && !nChangeX) return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

if (nChangeY) m_iTileY++;

if (nChangeX) m_iTileX++;

spinEditTileX.Value = m_iTileX;
spinEditTileY.Value = m_iTileY;
spinEditLatitude.Value = (decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);
spinEditLongitude.Value = (decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

// A move south alone goes through FetchThreeTilesS, which shifts the rows up and fetches the new
// bottom row of four tiles.
if (nChangeY && nChangeX)
FetchSevenTilesSE();
else if (nChangeY)
FetchThreeTilesS();
else if (nChangeX)
FetchFourTilesE();

m_nDoBlockEvents = false;
}

/// <summary>
/// Fetches four tiles south of current tile where possible.
/// </summary>
private void simpleButtonS_Click(object sender, EventArgs e)
{
// At the last valid origin row the grid already shows the bottom row of the map.
if (m_iTileY == GetMaximumTileNumber() - 3) return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

m_iTileY++;
spinEditTileY.Value = m_iTileY;
spinEditLatitude.Value = (decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

FetchThreeTilesS();

m_nDoBlockEvents = false;
}

private void simpleButtonSW_Click(object sender, EventArgs e)
{
bool nChangeY = false;
bool nChangeX = false;

// South is bounded by the last valid origin row and west by column 0.
if (m_iTileY < GetMaximumTileNumber() - 3) nChangeY = true;

if (m_iTileX > 0)
nChangeX = true;

if (!nChangeY && !nChangeX) return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

if (nChangeY) m_iTileY++;

if (nChangeX) m_iTileX--;

spinEditTileX.Value = m_iTileX;
spinEditTileY.Value = m_iTileY;
spinEditLatitude.Value = (decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);
spinEditLongitude.Value = (decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

// The diagonal case shifts nine tiles and has DoWork fetch seven: the whole left column plus the
// remaining three tiles of the bottom row.
if (nChangeY && nChangeX)
FetchFiveTilesSW();
else if (nChangeY)
FetchThreeTilesS();
else if (nChangeX)
FetchFourTilesW();

m_nDoBlockEvents = false;
}

/// <summary>
/// Fetches four tiles west of current tile when possible.
/// </summary>
private void simpleButtonW_Click(object sender, EventArgs e)
{
// Column 0 is the left edge of the map, so there is nothing further west.
if (m_iTileX == 0) return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

m_iTileX--;
spinEditTileX.Value = m_iTileX;
spinEditLongitude.Value = (decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

FetchFourTilesW();

m_nDoBlockEvents = false;
}

private void simpleButtonNW_Click(object sender, EventArgs e)
{
bool nChangeY = false;
bool nChangeX = false;

// North and west are both bounded by index 0.
if (m_iTileY > 0) nChangeY = true;

if (m_iTileX > 0)
nChangeX = true;

if (!nChangeY && !nChangeX) return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

if (nChangeY) m_iTileY--;

if (nChangeX) m_iTileX--;

spinEditTileX.Value = m_iTileX;
spinEditTileY.Value = m_iTileY;
spinEditLatitude.Value = (decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);
spinEditLongitude.Value = (decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

if (nChangeY && nChangeX)
FetchSevenTilesNW();
else if (nChangeY)
FetchFourTilesN();
else if (nChangeX)
FetchFourTilesW();

m_nDoBlockEvents = false;
}

private void comboBoxEditTileSource_SelectedIndexChanged(object sender, EventArgs e)
{
if (m_nDoBlockEvents)
return;

m_nDoBlockEvents = true;

// The combo index is cast straight to the server enum, so the list order set in
// InitializeFormContent must match Common.ETileServer.
Common.TileServer = (Common.ETileServer)comboBoxEditTileSource.SelectedIndex;

// Only the download zoom cap changes; the view zoom stays, and when it exceeds the new cap the
// negative exponent handles it in the download arithmetic.
switch (Common.TileServer)
{
case Common.ETileServer.ArcGisNatGeo:
case Common.ETileServer.StravaHeatmap:
m_iZoomMaximum = ZOOM_MAXIMUM_NATGEOSTRAVA;
break;

default:
m_iZoomMaximum = ZOOM_MAXIMUM;
break;
}

// All sixteen tiles are refetched, because every tile comes from a different server now.
FetchSixteenTiles();

m_nDoBlockEvents = false;
}

/// <summary>
/// Will display the current zoom if not the first tile.
/// </summary>
private void spinEditZoomLevel_ValueChanged(object sender, EventArgs e)
{
if (m_nDoBlockEvents)
return;

int iDifference;
int iZoom = (int)spinEditZoomLevel.Value;

// Spin steps back to the same value do nothing, which avoids needless fetches.
if (iZoom == m_iZoomLevel) return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

// .................... zoom in from starting zoom to match of requested zoom level
if (iZoom > m_iZoomLevel)
{
// Each zoom-in step maps the origin x to (x + 0.5) × 2, truncated, which is 2x + 1: tile 100 at
// zoom 10 becomes 201 at zoom 11 and 403 at zoom 12.
iDifference = iZoom - m_iZoomLevel;

for (int i = 0; i < iDifference; i++)
{
m_iTileX = (int)((m_iTileX + 0.5) * 2);
m_iTileY = (int)((m_iTileY + 0.5) * 2);
}
}
else // .................... zoom out from starting zoom to match of requested zoom level
{
iDifference = m_iZoomLevel - iZoom;

for (int i = 0; i < iDifference; i++)
{
// Each zoom-out step maps x to (x + 0.5) / 2, truncated, which equals x / 2 rounded down: 201
// becomes 100, and 403 becomes 201.
m_iTileX = (int)((m_iTileX + 0.5) / 2);
m_iTileY = (int)((m_iTileY + 0.5) / 2);
}
}

// .................... for lower zoom levels (especially 2), tiles can go negative or beyond maximums
m_iZoomLevel = iZoom;

// Clamping happens after the new zoom is stored, because the upper limit depends on it; at zoom 2
// both indices end at 0.
if (m_iTileX < TILE_MINIMUM) m_iTileX = TILE_MINIMUM;
if (m_iTileY < TILE_MINIMUM) m_iTileY = TILE_MINIMUM;

int iMaximum = GetMaximumTileNumber() - 3;

if (m_iTileX > iMaximum) m_iTileX = iMaximum;
if (m_iTileY > iMaximum) m_iTileY = iMaximum;

// The editors are updated while events are blocked, so their ValueChanged handlers do not fetch
// again.
spinEditTileX.Value = m_iTileX;
spinEditTileY.Value = m_iTileY;
spinEditLatitude.Value = (decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);
spinEditLongitude.Value = (decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

FetchSixteenTiles();

m_nDoBlockEvents = false;
}

/// <summary>
/// Will display the current tile X if not the first tile.
/// </summary>
private void spinEditTileX_ValueChanged(object sender, EventArgs e)
{
if (m_nDoBlockEvents)
return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

// The editor allows up to 16383 at every zoom, so the value is clamped to the last origin that
// keeps four columns in range.
m_iTileX = (int)spinEditTileX.Value;

int iMaximum = GetMaximumTileNumber() - 3;

if (m_iTileX > iMaximum)
{
m_iTileX = iMaximum;
spinEditTileX.Value = iMaximum;
}

// The longitude shown is the west edge of the origin tile, computed by CalculateTileXToLongitude.
spinEditLongitude.Value = (decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

FetchSixteenTiles();

m_nDoBlockEvents = false;
}

/// <summary>
/// Will display the current tile Y.
/// </summary>
private void spinEditTileY_ValueChanged(object sender, EventArgs e)
{
if (m_nDoBlockEvents)
return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

// Mirrors the tile X handler for rows; the latitude shown is the north edge of the origin tile.
m_iTileY = (int)spinEditTileY.Value;

int iMaximum = GetMaximumTileNumber() - 3;

if (m_iTileY > iMaximum)
{
m_iTileY = iMaximum;
spinEditTileY.Value = iMaximum;
}

spinEditLatitude.Value = (decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

FetchSixteenTiles();


m_nDoBlockEvents = false;
}

/// <summary>
/// Will recalculate the tile Y.
/// </summary>
private void spinEditLatitude_ValueChanged(object sender, EventArgs e)
{
if (m_nDoBlockEvents)
return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

double dLatitude = (double)spinEditLatitude.Value;
// Uses the Web Mercator tile formula. At zoom 2, latitude 0 gives tile 2, which the clamp below
// reduces to 0, the only valid origin at that zoom.
int iTileY = CalculateLatitudeToTileY(dLatitude, m_iZoomLevel);

// Clamped to the last valid origin at the current zoom.
if (iTileY < TILE_MINIMUM) iTileY = TILE_MINIMUM;
if (iTileY > GetMaximumTileNumber() - 3) iTileY = GetMaximumTileNumber() - 3;

m_iTileY = iTileY;
spinEditTileY.Value = iTileY;

FetchSixteenTiles();


m_nDoBlockEvents = false;
}

/// <summary>
/// Will recalculate the tile X.
/// </summary>
private void spinEditLongitude_ValueChanged(object sender, EventArgs e)
{
if (m_nDoBlockEvents)
return;

m_nDoBlockEvents = true;

DevExpressx.ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

double dLongitude = (double)spinEditLongitude.Value;
// At zoom 2, longitude 0 gives (0 + 180) / 360 × 4 = 2, which is then clamped to 0.
int iTileX = CalculateLongitudeToTileX(dLongitude, m_iZoomLevel);

if (iTileX < TILE_MINIMUM) iTileX = TILE_MINIMUM;
if (iTileX > GetMaximumTileNumber() - 3) iTileX = GetMaximumTileNumber() - 3;

m_iTileX = iTileX;
spinEditTileX.Value = iTileX;

FetchSixteenTiles();

m_nDoBlockEvents = false;
}

private void comboBoxEditSection_SelectedIndexChanged(object sender, EventArgs e)
{
if (m_nDoBlockEvents) return;

// Changing the section refetches nothing; it only redraws the tint and updates the counts, because
// the download tiles are worked out from the section at download time.
m_eDownloadSection = (EDownloadSection)comboBoxEditSection.SelectedIndex;

// Redrawing comes first, so the tint for the newly selected section appears before the counts and
// labels are refreshed.
RenderImagesToBackBuffer();
CalculateTileCount();
}

private void comboBoxEditDownloadLevel_SelectedIndexChanged(object sender, EventArgs e)
{
if (m_nDoBlockEvents) return;
m_iDownloadLevel = comboBoxEditDownloadLevel.SelectedIndex + 2;
CalculateTileCount();
}

private void buttonEditOutputImage_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
{
// Assigning the Text raises TextChanged, which stores the path in m_zFinalImageFilespec.
buttonEditOutputImage.Text = FileDialogx.GetImageSaveFilespec("Save Topo Map", Properties.Resources.z_FileFilter_PNG, null);
}

private void buttonEditOutputImage_TextChanged(object sender, EventArgs e)
{
// Typing a path by hand updates the filespec in the same way as picking a file in the dialog.
m_zFinalImageFilespec = buttonEditOutputImage.Text;
}

private void hyperlinkLabelControlArcGisOnline_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
{
LinkLauncher.LaunchUrl("https://doc.arcgis.com/en/arcgis-online/get-started/what-is-agol.htm");
}

private void hyperlinkLabelControlMeMoMaps_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
{
LinkLauncher.LaunchUrl("https://memomaps.de/en/homepage/");
}

private void hyperlinkLabelControlOpenStreetMap_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
{
LinkLauncher.LaunchUrl("https://www.openstreetmap.org/copyright");
}

private void hyperlinkLabelControlOpenTopoMap_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
{
LinkLauncher.LaunchUrl("https://wiki.openstreetmap.org/wiki/OpenTopoMap");
}

private void hyperlinkLabelControlStravaHeatmap_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
{
LinkLauncher.LaunchUrl("https://www.strava.com/maps/global-heatmap");
}

/// <summary>
/// Updates the memory available.
/// </summary>
private void TimerMemoryRefresh_Tick(object sender, EventArgs e)
{
// The properties are refreshed first so that MemoryAvailable reflects the current state and not
// the last reading.
Platform.Memory.GetProperties();

labelControlMemoryAvailableValue.Text = Stringx.FormatMemorySize(Platform.Memory.MemoryAvailable, 2);

// Restores the one-second interval whenever it has been changed.
if (m_timerMemoryRefresh.Interval != 1000) m_timerMemoryRefresh.Interval = 1000;
}

private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonClose, Properties.Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
}

private void simpleButtonDownload_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonDownload, Properties.Resources.zFormExplorer_ContextHelp_Download, Cursor.Position);
}

private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonCancel, Properties.Resources.zFormExplorer_ContextHelp_Cancel, Cursor.Position);
}

/// <summary>
/// Only the favourites and tile source controls have empty help handlers; the other controls show a
/// popup text.
/// </summary>
private void comboBoxEditFavorites_HelpRequested(object sender, HelpEventArgs hlpevent) { }

private void simpleButtonFavoriteAdd_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonFavoriteAdd, Properties.Resources.zFormExplorer_ContextHelp_FavoriteAdd, Cursor.Position);
}

private void simpleButtonFavoriteEdit_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonFavoriteEdit, Properties.Resources.zFormExplorer_ContextHelp_FavoriteEdit, Cursor.Position);
}

private void simpleButtonFavoritePaste_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonFavoritePaste, Properties.Resources.zFormExplorer_ContextHelp_FavoritePaste, Cursor.Position);
}

private void simpleButtonHome_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonHome, Properties.Resources.zFormExplorer_ContextHelp_Home, Cursor.Position);
}

private void simpleButtonN_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonN, Properties.Resources.zFormExplorer_ContextHelp_N, Cursor.Position);
}

private void simpleButtonNE_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonNE, Properties.Resources.zFormExplorer_ContextHelp_NE, Cursor.Position);
}

private void simpleButtonE_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonE, Properties.Resources.zFormExplorer_ContextHelp_E, Cursor.Position);
}

private void simpleButtonSE_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonSE, Properties.Resources.zFormExplorer_ContextHelp_SE, Cursor.Position);
}

private void simpleButtonS_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonS, Properties.Resources.zFormExplorer_ContextHelp_S, Cursor.Position);
}

private void simpleButtonSW_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonSW, Properties.Resources.zFormExplorer_ContextHelp_SW, Cursor.Position);
}

private void simpleButtonW_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonW, Properties.Resources.zFormExplorer_ContextHelp_W, Cursor.Position);
}

private void simpleButtonNW_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(simpleButtonNW, Properties.Resources.zFormExplorer_ContextHelp_NW, Cursor.Position);
}

private void comboBoxEditTileSource_HelpRequested(object sender, HelpEventArgs hlpevent) { }

private void spinEditZoomLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(spinEditZoomLevel, Properties.Resources.zFormExplorer_ContextHelp_ZoomLevel, Cursor.Position);
}

private void spinEditTileX_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(spinEditTileX, Properties.Resources.zFormExplorer_ContextHelp_TileX, Cursor.Position);
}

private void spinEditTileY_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(spinEditTileY, Properties.Resources.zFormExplorer_ContextHelp_TileY, Cursor.Position);
}

private void spinEditLatitude_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(spinEditLatitude, Properties.Resources.zFormExplorer_ContextHelp_Latitude, Cursor.Position);
}

private void spinEditLongitude_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(spinEditLongitude, Properties.Resources.zFormExplorer_ContextHelp_Longitude, Cursor.Position);
}

private void buttonEditOutputImage_HelpRequested(object sender, HelpEventArgs hlpevent)
{
Help.ShowPopup(buttonEditOutputImage, Properties.Resources.zFormExplorer_ContextHelp_SaveFilespec, Cursor.Position);
}

/// <summary>
/// Calculates the number of tiles that will be required when downloading the selected section.
/// The 3x3 sections use three quarters of the tiles per side of the 4x4 section.
/// It's set up in terms of the maximum zoom, and the actual zoom being used.
/// </summary>
private void CalculateTileCount()
{
// The counts are 2^(max − zoom + 1) × 2 per side for the full grid and × 1.5 for a 3x3 section.
// With maximum 14 and zoom 12 this gives 16 and 12 tiles. With zoom 14 and a zoom-12 source, 0.5 ×
// 2 truncates to 1 and 0.5 × 1.5 to 0.
switch (m_eDownloadSection)
{
case EDownloadSection.All4x4:
m_iTileCountHorz = (int)(Math.Pow(2, m_iZoomMaximum - m_iZoomLevel + 1) * 2.0);
m_iTileCountVert = (int)(Math.Pow(2, m_iZoomMaximum - m_iZoomLevel + 1) * 2.0);
break;

case EDownloadSection.TopLeft3x3:
case EDownloadSection.TopRight3x3:
case EDownloadSection.BottomLeft3x3:
case EDownloadSection.BottomRight3x3:
m_iTileCountHorz = (int)(Math.Pow(2.0, m_iZoomMaximum - m_iZoomLevel + 1) * 1.5);
m_iTileCountVert = (int)(Math.Pow(2.0, m_iZoomMaximum - m_iZoomLevel + 1) * 1.5);
break;
}

// Shows something like "16 x 16 = 256 tiles", with the separator chosen by FormatDimensionsSpaced.
labelControlTileCountValue.Text = Stringx.FormatDimensionsSpaced(m_iTileCountHorz, m_iTileCountVert) + " = " + Convert.ToString(m_iTileCountHorz * m_iTileCountVert) + " " + Properties.Resources.z_tiles;

// At 256 pixels per tile, 16 tiles per side give a 4096-pixel image.
m_iImageSizeHorz = m_iTileCountHorz * TILESIZE;
m_iImageSizeVert = m_iTileCountVert * TILESIZE;

labelControlImageSizeValue.Text = Stringx.FormatDimensionsSpaced(m_iImageSizeHorz, m_iImageSizeVert);

// The 256L and 4L literals force 64-bit arithmetic. At zoom 2 with maximum 14, 16384 tiles per
// side give 4,194,304 pixels, and squaring that times four would overflow an int.
m_lMemory = m_iTileCountHorz * 256L * (m_iTileCountVert * 256L) * 4L;

labelControlMemoryRequiredValue.Text = Stringx.FormatMemorySize(m_lMemory);
}

/// <summary>
/// Rounds down to the row that contains the latitude and returns the raw row; callers clamp it into
/// the valid origin range.
/// </summary>
private static int CalculateLatitudeToTileY(double dLatitude, int iZoomLevel)
{
double dRadians = ToRadians(dLatitude);
double dTanInRadians = Math.Tan(dRadians);
double dCosineInRadians = Math.Cos(dRadians);
// Computes (1 − ln(tan φ + sec φ) / π) / 2 × 2^z. For φ = 0 the logarithm is ln(1) = 0, so the
// result is 2^z / 2, the row just below the equator.
double dInput = (1.0 - Math.Log(dTanInRadians + (1 / dCosineInRadians)) / Math.PI) / 2.0 * (1 << iZoomLevel);
double dFloorResult = Math.Floor(dInput);

return (int)dFloorResult;
}

private static double ToRadians(double degrees)
{
return (degrees * Math.PI) / 180.0;
}

/// <summary>
/// Returns floor((λ + 180) / 360 × 2^z); at zoom 3, longitude 45 gives 225 / 360 × 8 = 5.
/// </summary>
private static int CalculateLongitudeToTileX(double dLongitude, int iZoomLevel)
{
double dInput = (dLongitude + 180.0) / 360.0 * (1 << iZoomLevel);
double dFloorResult = Math.Floor(dInput);

return (int)dFloorResult;
}

/// <summary>
/// Inverse Web Mercator: it returns atan(sinh(π − 2πy / 2^z)) in degrees, the north edge of row y.
/// For row 0 this is about 85.0511 at every zoom, and for row 2^z / 2 it is 0.
/// </summary>
private static double CalculateTileYToLatitude(int iTileY, int iZoomLevel)
{
double dNumber = Math.PI - (2.0 * Math.PI * iTileY) / (1 << iZoomLevel);
double dResult = (180.0 / Math.PI) * Math.Atan(0.5 * (Math.Exp(dNumber) - Math.Exp(-dNumber)));

return dResult;
}

/// <summary>
/// Returns the west edge of column x: at zoom 2, column 0 gives −180 and column 2 gives 0.
/// </summary>
private double CalculateTileXToLongitude(int iTileX, int iZoomLevel)
{
double dOutput = (iTileX / (double)(1 << iZoomLevel)) * 360.0 - 180.0;

return dOutput;
}

/// <summary>
/// Enables/disables all form entities, including the exit button.
/// Used at the start/end of potentially long-running background operations.
/// </summary>
private void EnableControls(bool nEnable)
{
// simpleButtonCancel is left out, so a running download can still be cancelled while everything
// else is locked.
comboBoxEditFavorites.Enabled = nEnable;
simpleButtonFavoriteAdd.Enabled = nEnable;
simpleButtonFavoriteEdit.Enabled = nEnable;
simpleButtonFavoritePaste.Enabled = nEnable;

simpleButtonHome.Enabled = nEnable;

simpleButtonN.Enabled = nEnable;
simpleButtonE.Enabled = nEnable;
simpleButtonW.Enabled = nEnable;
simpleButtonS.Enabled = nEnable;
simpleButtonNE.Enabled = nEnable;
simpleButtonNW.Enabled = nEnable;
simpleButtonSE.Enabled = nEnable;
simpleButtonSW.Enabled = nEnable;

comboBoxEditTileSource.Enabled = nEnable;

spinEditZoomLevel.Enabled = nEnable;
spinEditTileX.Enabled = nEnable;
spinEditTileY.Enabled = nEnable;
spinEditLatitude.Enabled = nEnable;
spinEditLongitude.Enabled = nEnable;

comboBoxEditSection.Enabled = nEnable;
comboBoxEditDownloadLevel.Enabled = nEnable;
buttonEditOutputImage.Enabled = nEnable;

// Close is disabled as well, together with the title-bar close button in RunBackgroundTask, so the
// form cannot dispose the worker and images while the worker still uses them.
simpleButtonClose.Enabled = nEnable;
simpleButtonDownload.Enabled = nEnable;
}

/// <summary>
/// Fetches four tiles from host to north, bumps everything down one, and re-renders.
/// </summary>
private void FetchFourTilesN()
{
// The origin has just moved up one row, so each row r is copied to row r + 1 and DoWork fills the
// new row 0.
pictureBoxActive.Visible = true;
pictureBoxActive.Refresh();

// The copies run from the bottom row upward, so each source row is read before it is overwritten.
Imagemap.Common.Copy(m_cImage02, m_cImage03); // 02->03
Imagemap.Common.Copy(m_cImage12, m_cImage13); // 12->13
Imagemap.Common.Copy(m_cImage22, m_cImage23); // 22->23
Imagemap.Common.Copy(m_cImage32, m_cImage33); // 32->33
Imagemap.Common.Copy(m_cImage01, m_cImage02); // 01->02
Imagemap.Common.Copy(m_cImage11, m_cImage12); // 11->12
Imagemap.Common.Copy(m_cImage21, m_cImage22); // 21->22
Imagemap.Common.Copy(m_cImage31, m_cImage32); // 31->32
Imagemap.Common.Copy(m_cImage00, m_cImage01); // 00->01
Imagemap.Common.Copy(m_cImage10, m_cImage11); // 10->11
Imagemap.Common.Copy(m_cImage20, m_cImage21); // 20->21
Imagemap.Common.Copy(m_cImage30, m_cImage31); // 30->31

// DoWork adds to these totals for each tile, so they start at zero for the four-tile fetch.
m_lTimeToFetch = 0;
m_lTimeToLoad = 0;

m_eBackgroundTask = EBackgroundTask.FetchFourTilesN;
RunBackgroundTask();
}

/// <summary>
/// Fetches four tiles from host to east, bumps everything left one, and re-renders.
/// </summary>
private void FetchFourTilesE()
{
// The origin has just moved one column right, so each column c + 1 is copied to column c and
// DoWork fills the new column 3.
pictureBoxActive.Visible = true;
pictureBoxActive.Refresh();

// The copies run from the left, so each column is read before the next copy overwrites it.
Imagemap.Common.Copy(m_cImage10, m_cImage00); // 10->00
Imagemap.Common.Copy(m_cImage11, m_cImage01); // 11->01
Imagemap.Common.Copy(m_cImage12, m_cImage02); // 12->02
Imagemap.Common.Copy(m_cImage13, m_cImage03); // 13->03
Imagemap.Common.Copy(m_cImage20, m_cImage10); // 20->10
Imagemap.Common.Copy(m_cImage21, m_cImage11); // 21->11
Imagemap.Common.Copy(m_cImage22, m_cImage12); // 22->12
Imagemap.Common.Copy(m_cImage23, m_cImage13); // 23->13
Imagemap.Common.Copy(m_cImage30, m_cImage20); // 30->20
Imagemap.Common.Copy(m_cImage31, m_cImage21); // 31->21
Imagemap.Common.Copy(m_cImage32, m_cImage22); // 32->22
Imagemap.Common.Copy(m_cImage33, m_cImage23); // 33->23

m_lTimeToFetch = 0;
m_lTimeToLoad = 0;

m_eBackgroundTask = EBackgroundTask.FetchFourTilesE;
RunBackgroundTask();
}

/// <summary>
/// Fetches four tiles from host to west, bumps everything right one, and re-renders.
/// </summary>
private void FetchFourTilesW()
{
// The origin has just moved one column left, so each column c is copied to column c + 1 and DoWork
// fills column 0.
pictureBoxActive.Visible = true;
pictureBoxActive.Refresh();

// The copies run from the right-most target leftward, for the same read-before-overwrite reason.
Imagemap.Common.Copy(m_cImage20, m_cImage30); // 20->30
Imagemap.Common.Copy(m_cImage21, m_cImage31); // 21->31
Imagemap.Common.Copy(m_cImage22, m_cImage32); // 22->32
Imagemap.Common.Copy(m_cImage23, m_cImage33); // 23->33
Imagemap.Common.Copy(m_cImage10, m_cImage20); // 10->20
Imagemap.Common.Copy(m_cImage11, m_cImage21); // 11->21
Imagemap.Common.Copy(m_cImage12, m_cImage22); // 12->22
Imagemap.Common.Copy(m_cImage13, m_cImage23); // 13->23
Imagemap.Common.Copy(m_cImage00, m_cImage10); // 00->10
Imagemap.Common.Copy(m_cImage01, m_cImage11); // 01->11
Imagemap.Common.Copy(m_cImage02, m_cImage12); // 02->12
Imagemap.Common.Copy(m_cImage03, m_cImage13); // 03->13

m_lTimeToFetch = 0;
m_lTimeToLoad = 0;

m_eBackgroundTask = EBackgroundTask.FetchFourTilesW;
RunBackgroundTask();
}

/// <summary>
/// Fetches four tiles from host to south, bumps everything up one, and re-renders.
/// </summary>
private void FetchThreeTilesS()
{
// The origin has just moved one row down, so each row r + 1 is copied to row r and the
// FetchFourTilesS task fills row 3 with four tiles.
pictureBoxActive.Visible = true;
pictureBoxActive.Refresh();

Imagemap.Common.Copy(m_cImage01, m_cImage00); // 01->00
Imagemap.Common.Copy(m_cImage11, m_cImage10); // 11->10
Imagemap.Common.Copy(m_cImage21, m_cImage20); // 21->20
Imagemap.Common.Copy(m_cImage31, m_cImage30); // 31->30
Imagemap.Common.Copy(m_cImage02, m_cImage01); // 02->01
Imagemap.Common.Copy(m_cImage12, m_cImage11); // 12->11
Imagemap.Common.Copy(m_cImage22, m_cImage21); // 22->21
Imagemap.Common.Copy(m_cImage32, m_cImage31); // 32->31
Imagemap.Common.Copy(m_cImage03, m_cImage02); // 03->02
Imagemap.Common.Copy(m_cImage13, m_cImage12); // 13->12
Imagemap.Common.Copy(m_cImage23, m_cImage22); // 23->22
Imagemap.Common.Copy(m_cImage33, m_cImage32); // 33->32

m_lTimeToFetch = 0;
m_lTimeToLoad = 0;

// The task is FetchFourTilesS, whose DoWork case fetches tiles 03, 13, 23 and 33.
m_eBackgroundTask = EBackgroundTask.FetchFourTilesS;
RunBackgroundTask();
}

/// <summary>
/// Fetches seven tiles from host to north east.
/// </summary>
private void FetchSevenTilesNE()
{
// After moving up and right, new tile (c, r) is old tile (c + 1, r − 1); the nine tiles that
// survive are copied, and DoWork fetches row 0 plus tiles 31, 32 and 33.
pictureBoxActive.Visible = true;
pictureBoxActive.Refresh();

// Each tile is read before a later copy overwrites it: for example 12 goes to 03 before 21
// replaces 12.
Imagemap.Common.Copy(m_cImage12, m_cImage03); // 12->03
Imagemap.Common.Copy(m_cImage11, m_cImage02); // 11->02
Imagemap.Common.Copy(m_cImage21, m_cImage12); // 21->12
Imagemap.Common.Copy(m_cImage22, m_cImage13); // 22->13
Imagemap.Common.Copy(m_cImage10, m_cImage01); // 10->01
Imagemap.Common.Copy(m_cImage20, m_cImage11); // 20->11
Imagemap.Common.Copy(m_cImage30, m_cImage21); // 30->21
Imagemap.Common.Copy(m_cImage31, m_cImage22); // 31->22
Imagemap.Common.Copy(m_cImage32, m_cImage23); // 32->23

m_lTimeToFetch = 0;
m_lTimeToLoad = 0;

m_eBackgroundTask = EBackgroundTask.FetchSevenTilesNE;
RunBackgroundTask();
}

/// <summary>
/// Fetches seven tiles from host to north west.
/// </summary>
private void FetchSevenTilesNW()
{
// After moving up and left, new tile (c, r) is old tile (c − 1, r − 1); DoWork then fetches row 0
// plus tiles 01, 02 and 03.
pictureBoxActive.Visible = true;
pictureBoxActive.Refresh();

// Targets are written from the far corner inward, so 22 reaches 33 before 11 overwrites 22.
Imagemap.Common.Copy(m_cImage22, m_cImage33); // 22->33
Imagemap.Common.Copy(m_cImage12, m_cImage23); // 12->23
Imagemap.Common.Copy(m_cImage11, m_cImage22); // 11->22
Imagemap.Common.Copy(m_cImage21, m_cImage32); // 21->32
Imagemap.Common.Copy(m_cImage02, m_cImage13); // 02->13
Imagemap.Common.Copy(m_cImage01, m_cImage12); // 01->12
Imagemap.Common.Copy(m_cImage00, m_cImage11); // 00->11
Imagemap.Common.Copy(m_cImage10, m_cImage21); // 10->21
Imagemap.Common.Copy(m_cImage20, m_cImage31); // 20->31

m_lTimeToFetch = 0;
m_lTimeToLoad = 0;

m_eBackgroundTask = EBackgroundTask.FetchSevenTilesNW;
RunBackgroundTask();
}

/// <summary>
/// Fetches seven tiles from host to south east.
/// </summary>
private void FetchSevenTilesSE()
{
// After moving down and right, new tile (c, r) is old tile (c + 1, r + 1); DoWork fetches row 3
// plus tiles 30, 31 and 32.
pictureBoxActive.Visible = true;
pictureBoxActive.Refresh();

// The order keeps every source unread-over: 11 is copied to 00 before 22 overwrites 11.
Imagemap.Common.Copy(m_cImage11, m_cImage00); // 11->00
Imagemap.Common.Copy(m_cImage12, m_cImage01); // 12->01
Imagemap.Common.Copy(m_cImage22, m_cImage11); // 22->11
Imagemap.Common.Copy(m_cImage21, m_cImage10); // 21->10
Imagemap.Common.Copy(m_cImage13, m_cImage02); // 13->02
Imagemap.Common.Copy(m_cImage23, m_cImage12); // 23->12
Imagemap.Common.Copy(m_cImage33, m_cImage22); // 33->22
Imagemap.Common.Copy(m_cImage32, m_cImage21); // 32->21
Imagemap.Common.Copy(m_cImage31, m_cImage20); // 31->20

m_lTimeToFetch = 0;
m_lTimeToLoad = 0;

m_eBackgroundTask = EBackgroundTask.FetchSevenTilesSE;
RunBackgroundTask();
}

/// <summary>
/// Fetches seven tiles from host to south west.
/// </summary>
private void FetchFiveTilesSW()
{
// After moving down and left, new tile (c, r) is old tile (c − 1, r + 1); the FetchSevenTilesSW
// task then fetches column 0 plus tiles 13, 23 and 33.
pictureBoxActive.Visible = true;
pictureBoxActive.Refresh();

// 21 is saved into 30 before 12 overwrites 21, and the same read-before-write order holds for the
// other copies.
Imagemap.Common.Copy(m_cImage21, m_cImage30); // 21->30
Imagemap.Common.Copy(m_cImage11, m_cImage20); // 11->20
Imagemap.Common.Copy(m_cImage12, m_cImage21); // 12->21
Imagemap.Common.Copy(m_cImage22, m_cImage31); // 22->31
Imagemap.Common.Copy(m_cImage01, m_cImage10); // 01->10
Imagemap.Common.Copy(m_cImage02, m_cImage11); // 02->11
Imagemap.Common.Copy(m_cImage03, m_cImage12); // 03->12
Imagemap.Common.Copy(m_cImage13, m_cImage22); // 13->22
Imagemap.Common.Copy(m_cImage23, m_cImage32); // 23->32

m_lTimeToFetch = 0;
m_lTimeToLoad = 0;

m_eBackgroundTask = EBackgroundTask.FetchSevenTilesSW;
RunBackgroundTask();
}

/// <summary>
/// Fetches sixteen tiles and renders to backbuffer image.
/// </summary>
private void FetchSixteenTiles()
{
// Nothing is reused here; the worker replaces all sixteen tiles, so this serves zoom, source,
// coordinate and favourite changes.
pictureBoxActive.Visible = true;
pictureBoxActive.Refresh();

m_lTimeToFetch = 0;
m_lTimeToLoad = 0;

m_eBackgroundTask = EBackgroundTask.FetchSixteenTiles;
RunBackgroundTask();
}

/// <summary>
/// Fetches sixteen tiles for initial display at zoom of two.
/// </summary>
private void FetchHomeTiles()
{
// Resets the view to zoom 2 at origin (0, 0), which at that zoom shows all sixteen tiles of the
// world.
pictureBoxActive.Visible = true;
pictureBoxActive.Refresh();

// Blocks the editors' handlers while their values are set here, even when the caller has already
// set the flag.
m_nDoBlockEvents = true;

m_iZoomLevel = 2;
spinEditZoomLevel.Value = 2;

m_iTileX = 0;
spinEditTileX.Value = 0;

m_iTileY = 0;
spinEditTileY.Value = 0;

spinEditLatitude.Value = (decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);
spinEditLongitude.Value = (decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

// The flag is cleared before the worker starts; the worker itself is not affected by it.
m_nDoBlockEvents = false;

m_lTimeToFetch = 0;
m_lTimeToLoad = 0;

m_eBackgroundTask = EBackgroundTask.FetchSixteenTiles;
RunBackgroundTask();
}

/// <summary>
/// Gets the maximum tile number at the current zoom level.
/// </summary>
private int GetMaximumTileNumber()
{
// At zoom 14 this returns 16383, and at zoom 2 it returns 3; the valid origin range is 0 to this
// value minus 3.
return (int)Math.Pow(2, m_iZoomLevel) - 1;
}

/// <summary>
/// Builds the 880 × 880 grid from the sixteen tiles, scales it into the panel's backbuffer, tints
/// the area outside a 3x3 section and times the whole pass. It runs on the UI thread from
/// RunWorkerCompleted and from the section handler.
/// </summary>
private void RenderImagesToBackBuffer()
{
// .................... each 256x256 tile is resampled to 220x220 into the 880x880 backbuffer image
m_swStopwatch.Reset();
m_swStopwatch.Start();

// Tile 00 lands at the backbuffer's top-left. Each later block adds 220 to y per row digit and 220
// to x per column digit.
Imagemap.Common.Resample(m_cImage00, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
// Both arrays are indexed [row][column], so y selects the line and x the pixel within it.
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y][x] = gargb;
}
}

// The second digit is the row, so tile 01 goes one tile lower, at y 220 to 439.
Imagemap.Common.Resample(m_cImage01, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE][x] = gargb;
}
}

Imagemap.Common.Resample(m_cImage02, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][x] = gargb;
}
}

Imagemap.Common.Resample(m_cImage03, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][x] = gargb;
}
}

// The column-1 tiles start here; x gains 220, and the rows repeat as for column 0.
Imagemap.Common.Resample(m_cImage10, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y][x + BACKBUFFER_TILESIZE] = gargb;
}
}

Imagemap.Common.Resample(m_cImage11, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE][x + BACKBUFFER_TILESIZE] = gargb;
}
}

Imagemap.Common.Resample(m_cImage12, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][x + BACKBUFFER_TILESIZE] = gargb;
}
}

Imagemap.Common.Resample(m_cImage13, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][x + BACKBUFFER_TILESIZE] = gargb;
}
}

Imagemap.Common.Resample(m_cImage20, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y][x + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = gargb;
}
}

Imagemap.Common.Resample(m_cImage21, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE][x + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = gargb;
}
}

Imagemap.Common.Resample(m_cImage22, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][x + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = gargb;
}
}

Imagemap.Common.Resample(m_cImage23, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][x + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = gargb;
}
}

Imagemap.Common.Resample(m_cImage30, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y][x + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = gargb;
}
}

Imagemap.Common.Resample(m_cImage31, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE][x + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = gargb;
}
}

Imagemap.Common.Resample(m_cImage32, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][x + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = gargb;
}
}

Imagemap.Common.Resample(m_cImage33, m_cImageResample);

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
uint gargb = m_cImageResample.Array[y][x];
m_cImageBB.Array[y + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][x + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = gargb;
}
}

// .................... transfer backbuffer resampled image to the backbuffer panel for rendering
int iWidthBB = m_cImageBB.Width;
int iLengthBB = m_cImageBB.Length;

// The panel's backbuffer can differ in size from the 880-pixel grid, so each panel pixel samples
// the nearest grid pixel.
int iWidthBP = backbufferPanelMain.BackBuffer.Width;
int iLengthBP = backbufferPanelMain.BackBuffer.Height;

// These are source pixels per panel pixel: a 440-pixel panel gives 2.0, so panel x 10 reads grid x
// 20, and an 880-pixel panel gives a one-to-one copy.
float fWidth = (float)iWidthBB / (float)iWidthBP;
float fLength = (float)iLengthBB / (float)iLengthBP;

for (int y = 0; y < iLengthBP; y++)
{
for (int x = 0; x < iWidthBP; x++)
{
int iX = (int)(x * fWidth);
int iY = (int)(y * fLength);

// .................... don't let coordinates go beyond the right/bottom edge
if (iX > iWidthBB - 1) iX = iWidthBB - 1;
if (iY > iLengthBB - 1) iY = iLengthBB - 1;

uint gargb = m_cImageBB.Array[iY][iX];
// The panel's buffer is one flat row-major array, so pixel (x, y) sits at y × width + x.
backbufferPanelMain.BackBuffer.Array[y * iWidthBP + x] = gargb;
}
}

// The strip of tiles that a 3x3 section leaves out is tinted: Top-Left tints the bottom row and
// right column, and Bottom-Right tints the top row and left column.
switch (m_eDownloadSection)
{
case EDownloadSection.TopLeft3x3:
BackBufferRedBottomRow();
BackBufferRedRightColumn();
break;

case EDownloadSection.TopRight3x3:
BackBufferRedBottomRow();
BackBufferRedLeftColumn();
break;

case EDownloadSection.BottomLeft3x3:
BackBufferRedTopRow();
BackBufferRedRightColumn();
break;

case EDownloadSection.BottomRight3x3:
BackBufferRedTopRow();
BackBufferRedLeftColumn();
break;

case EDownloadSection.All4x4:
break;
}

// The panel is refreshed only after the tint is applied, so a refresh never shows the grid without
// it.
backbufferPanelMain.Refresh();

m_swStopwatch.Stop();
// The time shown in the Render label includes the scaling and tinting, not only the resampling.
m_lTimeToRender = m_swStopwatch.ElapsedMilliseconds;
}

/// <summary>
/// Tints panel rows 0 to 219. The 220 and 660 bounds of these tint methods are in panel pixels and
/// match the tile edges when the panel buffer is 880 pixels wide.
/// </summary>
private void BackBufferRedTopRow()
{
int iWidth = backbufferPanelMain.BackBuffer.Width;

for (int y = 0; y < BACKBUFFER_TILESIZE; y++)
{
for (int x = 0; x < iWidth; x++)
{
int iIndex = y * iWidth + x;
uint gargb = backbufferPanelMain.BackBuffer.Array[iIndex];

// OR-ing only adds bits to each pixel, so running a tint twice over the same area gives the same
// result. Where a row and a column strip cross, the corner gets the same mask once more and shows
// no change.
gargb |= 0xff_7f_00_00;

backbufferPanelMain.BackBuffer.Array[iIndex] = gargb;
}
}
}

private void BackBufferRedBottomRow()
{
int iWidth = backbufferPanelMain.BackBuffer.Width;
int iLength = backbufferPanelMain.BackBuffer.Height;

// 660 is 3 × 220, the top edge of the fourth tile row.
for (int y = 660; y < iLength; y++)
{
for (int x = 0; x < iWidth; x++)
{
int iIndex = y * iWidth + x;
uint gargb = backbufferPanelMain.BackBuffer.Array[iIndex];

gargb |= 0xff_7f_00_00;

backbufferPanelMain.BackBuffer.Array[iIndex] = gargb;
}
}
}

/// <summary>
/// Tints panel columns 0 to 219 over the full height.
/// </summary>
private void BackBufferRedLeftColumn()
{
int iWidth = backbufferPanelMain.BackBuffer.Width;
int iLength = backbufferPanelMain.BackBuffer.Height;

for (int y = 0; y < iLength; y++)
{
for (int x = 0; x < BACKBUFFER_TILESIZE; x++)
{
int iIndex = y * iWidth + x;
uint gargb = backbufferPanelMain.BackBuffer.Array[iIndex];

gargb |= 0xff_7f_00_00;

backbufferPanelMain.BackBuffer.Array[iIndex] = gargb;
}
}
}

private void BackBufferRedRightColumn()
{
int iWidth = backbufferPanelMain.BackBuffer.Width;
int iLength = backbufferPanelMain.BackBuffer.Height;

for (int y = 0; y < iLength; y++)
{
// 660 is 3 × 220, the left edge of the fourth tile column.
for (int x = 660; x < iWidth; x++)
{
int iIndex = y * iWidth + x;
uint gargb = backbufferPanelMain.BackBuffer.Array[iIndex];

gargb |= 0xff_7f_00_00;

backbufferPanelMain.BackBuffer.Array[iIndex] = gargb;
}
}
}

/// <summary>
/// Shows the fetch and load totals summed by DoWork and the render time of the last redraw.
/// </summary>
private void ShowExecutionTimes()
{
labelControlFetchTime.Text = Convert.ToString(m_lTimeToFetch) + " " + Properties.Resources.z_ms;
labelControlLoadTime.Text = Convert.ToString(m_lTimeToLoad) + " " + Properties.Resources.z_ms;
labelControlRenderTime.Text = Convert.ToString(m_lTimeToRender) + " " + Properties.Resources.z_ms;
}

/// <summary>
/// Locks the form and starts the worker. The locking also keeps RunWorkerAsync from being called
/// again while the worker is busy, which BackgroundWorker rejects with an exception.
/// </summary>
private void RunBackgroundTask()
{
// .................... disable the form and all it's control(s) until the process is complete
EnableControls(false);

// .................... prevent the user from exiting until the process is complete
FormCloseButton.Enable(this, false);

// .................... indicate the progress on the taskbar item for the main form
DevExpressx.TaskbarAssistantx.SetProgressMode(m_taskbarAssistant);

// .................... start the process
m_backgroundWorker.RunWorkerAsync();
}

/// <summary>
/// Runs on a worker thread and only fills tile images and timing fields; all drawing and label
/// updates happen in ProgressChanged and RunWorkerCompleted on the UI thread.
/// </summary>
private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
{
int iTileCount;
int iVertical;
int iHorizontal;

// Each case reads the origin from m_iTileX and m_iTileY, which the UI thread has already moved to
// the new position.
switch (m_eBackgroundTask)
{
case EBackgroundTask.None:
e.Result = true;
break;

case EBackgroundTask.FetchFourTilesN:
// .................... fetch the tiles
Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY);
// Each FetchTile is followed by LoadTile into the target image, and the pair is kept in that order
// throughout; the per-tile times are then added to the running totals.
Common.LoadTile(m_cImage00);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 1, m_iTileY);
Common.LoadTile(m_cImage10);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 2, m_iTileY);
Common.LoadTile(m_cImage20);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY);
Common.LoadTile(m_cImage30);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

e.Result = true;
break;

// Fills the new right column, tiles 30 to 33, at x + 3.
case EBackgroundTask.FetchFourTilesE:
// .................... fetch the tiles
Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY);
Common.LoadTile(m_cImage30);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 1);
Common.LoadTile(m_cImage31);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 2);
Common.LoadTile(m_cImage32);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);
Common.LoadTile(m_cImage33);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

e.Result = true;
break;

// Fills the new left column, tiles 00 to 03, at the origin column.
case EBackgroundTask.FetchFourTilesW:
// .................... fetch the tiles
Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY);
Common.LoadTile(m_cImage00);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 1);
Common.LoadTile(m_cImage01);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 2);
Common.LoadTile(m_cImage02);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 3);
Common.LoadTile(m_cImage03);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

e.Result = true;
break;

// Fills the new bottom row, tiles 03, 13, 23 and 33, at y + 3.
case EBackgroundTask.FetchFourTilesS:
// .................... fetch the tiles
Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 3);
Common.LoadTile(m_cImage03);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 1, m_iTileY + 3);
Common.LoadTile(m_cImage13);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 2, m_iTileY + 3);
Common.LoadTile(m_cImage23);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);
Common.LoadTile(m_cImage33);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

e.Result = true;
break;

// Fills the top row and then the three lower tiles of the right column, seven tiles in all.
case EBackgroundTask.FetchSevenTilesNE:
// .................... fetch the tiles
Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY);
Common.LoadTile(m_cImage00);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 1, m_iTileY);
Common.LoadTile(m_cImage10);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 2, m_iTileY);
Common.LoadTile(m_cImage20);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY);
Common.LoadTile(m_cImage30);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 1);
Common.LoadTile(m_cImage31);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 2);
Common.LoadTile(m_cImage32);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);
Common.LoadTile(m_cImage33);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

e.Result = true;
break;

// Fills the top row and then the three lower tiles of the left column.
case EBackgroundTask.FetchSevenTilesNW:
// .................... fetch the tiles
Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY);
Common.LoadTile(m_cImage00);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 1, m_iTileY);
Common.LoadTile(m_cImage10);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 2, m_iTileY);
Common.LoadTile(m_cImage20);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY);
Common.LoadTile(m_cImage30);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 1);
Common.LoadTile(m_cImage01);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 2);
Common.LoadTile(m_cImage02);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 3);
Common.LoadTile(m_cImage03);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

e.Result = true;
break;

// Fills the bottom row and then the three upper tiles of the right column.
case EBackgroundTask.FetchSevenTilesSE:
// .................... fetch the tiles
Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 3);
Common.LoadTile(m_cImage03);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 1, m_iTileY + 3);
Common.LoadTile(m_cImage13);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 2, m_iTileY + 3);
Common.LoadTile(m_cImage23);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);
Common.LoadTile(m_cImage33);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY);
Common.LoadTile(m_cImage30);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 1);
Common.LoadTile(m_cImage31);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 2);
Common.LoadTile(m_cImage32);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

e.Result = true;
break;

// Fills the left column and then the three right-hand tiles of the bottom row.
case EBackgroundTask.FetchSevenTilesSW:
// .................... fetch the tiles
Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY);
Common.LoadTile(m_cImage00);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 1);
Common.LoadTile(m_cImage01);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 2);
Common.LoadTile(m_cImage02);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 3);
Common.LoadTile(m_cImage03);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 1, m_iTileY + 3);
Common.LoadTile(m_cImage13);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 2, m_iTileY + 3);
Common.LoadTile(m_cImage23);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);
Common.LoadTile(m_cImage33);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

e.Result = true;
break;

// Fetches column by column, top to bottom, sixteen calls in all; any failed fetch is ignored here
// and the tile keeps its previous pixels.
case EBackgroundTask.FetchSixteenTiles:
// .................... fetch the tiles
Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY);
Common.LoadTile(m_cImage00);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 1);
Common.LoadTile(m_cImage01);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 2);
Common.LoadTile(m_cImage02);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX, m_iTileY + 3);
Common.LoadTile(m_cImage03);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 1, m_iTileY);
Common.LoadTile(m_cImage10);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 1, m_iTileY + 1);
Common.LoadTile(m_cImage11);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 1, m_iTileY + 2);
Common.LoadTile(m_cImage12);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 1, m_iTileY + 3);
Common.LoadTile(m_cImage13);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 2, m_iTileY);
Common.LoadTile(m_cImage20);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 2, m_iTileY + 1);
Common.LoadTile(m_cImage21);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 2, m_iTileY + 2);
Common.LoadTile(m_cImage22);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 2, m_iTileY + 3);
Common.LoadTile(m_cImage23);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY);
Common.LoadTile(m_cImage30);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 1);
Common.LoadTile(m_cImage31);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 2);
Common.LoadTile(m_cImage32);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

Common.FetchTile(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);
Common.LoadTile(m_cImage33);
m_lTimeToFetch += Common.TimeToFetch;
m_lTimeToLoad += Common.TimeToLoad;

e.Result = true;
break;

// Fetches every tile of the section at m_iZoomMaximum in row-major order and places it in
// m_cImageFinal at (column × 256, row × 256).
case EBackgroundTask.DownloadLevel:
iTileCount = 0;

int iPartialHorzX = 0;
int iPartialVertY = 0;

// Top-Left and All 4x4 start at the download origin itself, so only the other three sections need
// an offset.
switch (m_eDownloadSection)
{
case EDownloadSection.TopRight3x3:
// .................... we need to move the starting X position by one view tile, i.e., the 2^(max zoom - zoom) tiles
// .................... at the max zoom that one view tile spans; at the max zoom itself this is 1 tile
if (m_iZoomMaximum - m_iZoomLevel >= 0) iPartialHorzX = (int)Math.Pow(2, m_iZoomMaximum - m_iZoomLevel);
break;

case EDownloadSection.BottomLeft3x3:
// Bottom sections skip the first view row: with maximum 14 and zoom 12 that is 4 tiles, so the 12
// rows start at download row + 4.
if (m_iZoomMaximum - m_iZoomLevel >= 0) iPartialVertY = (int)Math.Pow(2, m_iZoomMaximum - m_iZoomLevel);
break;

case EDownloadSection.BottomRight3x3:
if (m_iZoomMaximum - m_iZoomLevel >= 0)
{
iPartialHorzX = (int)Math.Pow(2, m_iZoomMaximum - m_iZoomLevel);
iPartialVertY = (int)Math.Pow(2, m_iZoomMaximum - m_iZoomLevel);
}
break;
}

// .................... we always use the maximum zoom so that we get the highest resolution images possible
for (iVertical = 0; iVertical < m_iTileCountVert; iVertical++)
{
// Example: with m_iDownloadTileX 4000 and the Top-Right offset of 4, the twelve columns fetched
// are tiles 4004 to 4015.
for (iHorizontal = 0; iHorizontal < m_iTileCountHorz; iHorizontal++)
{
// Reports the number of tiles finished before this one, so the bar reaches the last tile's share
// only after the loop ends.
m_backgroundWorker.ReportProgress(0, iTileCount.ToString());

// A failed fetch or load ends the whole download with Result false, so RunWorkerCompleted neither
// redraws nor saves.
if (Common.FetchTile(m_iZoomMaximum, m_iDownloadTileX + iPartialHorzX + iHorizontal, m_iDownloadTileY + iPartialVertY + iVertical) == false)
{
e.Result = false;
return;
}

if (Common.LoadTile(m_cImagePNG) == false)
{
e.Result = false;
return;
}

// The tile at loop position (3, 2) goes to pixel (768, 512) of the final image.
Imagemap.Common.CopyRegion(m_cImagePNG, m_cImageFinal, 0, 0, TILESIZE, TILESIZE, (iHorizontal * TILESIZE), (iVertical * TILESIZE));

iTileCount++;

// Checked after each tile is placed, so a cancel leaves the partly filled image unsaved.
if (m_backgroundWorker.CancellationPending)
{
e.Result = false;
return;
}
}
}

e.Result = true;
break;

default:
e.Result = true;
break;
}
}

/// <summary>
/// Runs on the UI thread for each ReportProgress from the download loop.
/// </summary>
private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
{
int iPercent;
// Horizontal and vertical counts are always equal, so squaring the horizontal count gives the
// total: 16 per side is 256 tiles.
int iTiles = m_iTileCountHorz * m_iTileCountHorz;
string zNumber = e.UserState as string;

if (string.IsNullOrEmpty(zNumber) == false)
{
if (int.TryParse(zNumber, out int iNumber))
{
// 64 of 256 tiles gives 64 / 256 × 100 = 25 percent for both the bar and the taskbar button.
iPercent = (int)((iNumber / (float)iTiles) * 100.0f);
progressBarControlDownload.Position = iPercent;
DevExpressx.TaskbarAssistantx.SetProgressCurrentValue(m_taskbarAssistant, iPercent);
}

labelControlDownload.Text = Convert.ToString(zNumber) + " " + Properties.Resources.z_of + " " + Convert.ToString(iTiles);
labelControlDownload.Refresh();

// These labels show the latest single tile's times from Common, not the running totals.
labelControlFetchTime.Text = Convert.ToString(Common.TimeToFetch) + " " + Properties.Resources.z_ms;
labelControlFetchTime.Refresh();

labelControlLoadTime.Text = Convert.ToString(Common.TimeToLoad) + " " + Properties.Resources.z_ms;
labelControlLoadTime.Refresh();
}
}

/// <summary>
/// Runs on the UI thread after every task, whether it succeeded, failed or was cancelled.
/// </summary>
private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
{
// .................... indicate the progress on the taskbar item for the main form
DevExpressx.TaskbarAssistantx.NoProgress(m_taskbarAssistant);

// e.Error is tested first because reading e.Result after an exception in DoWork throws; with &&
// the cast is then skipped.
if (e.Error == null && (bool)e.Result)
{
RenderImagesToBackBuffer();
// Counts are recalculated before the switch below, so the download estimate uses values for the
// current zoom and section.
CalculateTileCount();
ShowExecutionTimes();
}

// Controls come back after every task, including failed and cancelled ones, so the form can never
// stay locked.
EnableControls(true);
FormCloseButton.Enable(this, true);

// Stopping and resetting the elapsed time clears it even when only grid tiles were fetched.
m_cElapsedTime.Stop();
m_cElapsedTime.Reset();

pictureBoxActive.Visible = false;
labelControlDownload.Text = null;
labelControlDownload.Refresh();
labelControlDownloadElapsedTime.Text = null;
labelControlDownloadElapsedTime.Refresh();
simpleButtonCancel.Visible = false;
progressBarControlDownload.Visible = false;

// Follow-up work runs only after a successful task; a failed or cancelled download leaves the
// output file untouched.
if (e.Error == null && (bool)e.Result)
{
switch (m_eBackgroundTask)
{
default:
break;

case EBackgroundTask.FetchSixteenTiles:
// Divides the summed fetch time by 9 and multiplies by the tile count: 1800 ms with 16 tiles per
// side gives 200 × 256 = 51,200 ms.
long lEstimatedDownload = (m_lTimeToFetch / 9) * ((long)m_iTileCountHorz * m_iTileCountHorz);
labelControlEstimatedDownloadTimeValue.Text = DateTimex.MsToHhmmssString(lEstimatedDownload);
break;

case EBackgroundTask.DownloadLevel:
labelControlDownload.Text = Properties.Resources.z_Progress_Saving;
labelControlDownload.Refresh();

// The path is checked again, because the text box stays editable between the click and the end of
// the download.
if (string.IsNullOrEmpty(m_zFinalImageFilespec) == false)
Imagemap.Common.SavePNG(m_zFinalImageFilespec, m_cImageFinal, LibPNG.Image.EPngFormat.RGBA32);

labelControlDownload.Text = null;

// The beep marks the end of a completed save, which can come long after the click.
System.Media.SystemSounds.Beep.Play();
break;
}
}
}

/// <summary>
/// Disposes the designer's component container; the timer, worker and panel buffer are released in
/// xformTopography_FormClosed instead.
/// </summary>
protected override void Dispose(bool disposing)
{
if (disposing && components != null)
{
components.Dispose();
}
base.Dispose(disposing);
}

/// <summary>
/// Creates, places and names every control and wires each event to its handler. The ValueChanged
/// and SelectedIndexChanged handlers attached here are the ones gated by m_nDoBlockEvents.
/// </summary>
private void InitializeComponent()
{
progressBarControlDownload = new ProgressBarControl();
labelControlDownloadElapsedTime = new LabelControl();
simpleButtonCancel = new SimpleButton();
labelControlDownload = new LabelControl();
simpleButtonDownload = new SimpleButton();
simpleButtonClose = new SimpleButton();
pictureBoxActive = new PictureBox();
spinEditTileY = new SpinEdit();
labelControlTileY = new LabelControl();
spinEditTileX = new SpinEdit();
labelControlTileX = new LabelControl();
spinEditZoomLevel = new SpinEdit();
labelControlZoomLevel = new LabelControl();
simpleButtonSE = new SimpleButton();
simpleButtonS = new SimpleButton();
simpleButtonSW = new SimpleButton();
simpleButtonE = new SimpleButton();
simpleButtonHome = new SimpleButton();
simpleButtonW = new SimpleButton();
simpleButtonNE = new SimpleButton();
simpleButtonN = new SimpleButton();
simpleButtonNW = new SimpleButton();
labelControlOutputImage = new LabelControl();
buttonEditOutputImage = new ButtonEdit();
labelControlViewportSize = new LabelControl();
labelControlViewport = new LabelControl();
labelControlFetchTime = new LabelControl();
labelControlFetch = new LabelControl();
labelControlLoadTime = new LabelControl();
labelControlLoad = new LabelControl();
labelControlRenderTime = new LabelControl();
labelControlRender = new LabelControl();
labelControlMemoryAvailableValue = new LabelControl();
labelControlMemoryAvailable = new LabelControl();
labelControlEstimatedDownloadTimeValue = new LabelControl();
labelControlEstimateDownloadTime = new LabelControl();
labelControlTileCountValue = new LabelControl();
labelControlMemoryRequiredValue = new LabelControl();
labelControlMemoryRequired = new LabelControl();
labelControlImageSizeValue = new LabelControl();
labelControlImageSize = new LabelControl();
labelControlTileCount = new LabelControl();
spinEditLongitude = new SpinEdit();
labelControlLongitude = new LabelControl();
spinEditLatitude = new SpinEdit();
labelControlLatitude = new LabelControl();
comboBoxEditFavorites = new ComboBoxEdit();
labelControlTileSource = new LabelControl();
comboBoxEditTileSource = new ComboBoxEdit();
simpleButtonFavoritePaste = new SimpleButton();
simpleButtonFavoriteAdd = new SimpleButton();
simpleButtonFavoriteEdit = new SimpleButton();
hyperlinkLabelControlArcGisOnline = new HyperlinkLabelControl();
hyperlinkLabelControlOpenStreetMap = new HyperlinkLabelControl();
hyperlinkLabelControlOpenTopoMap = new HyperlinkLabelControl();
backbufferPanelMain = new BackbufferPanel();
comboBoxEditSection = new ComboBoxEdit();
labelControlSection = new LabelControl();
hyperlinkLabelControlStravaHeatmap = new HyperlinkLabelControl();
hyperlinkLabelControlMeMoMaps = new HyperlinkLabelControl();
comboBoxEditDownloadLevel = new ComboBoxEdit();
labelControlDownloadLevel = new LabelControl();
((ISupportInitialize)progressBarControlDownload.Properties).BeginInit();
((ISupportInitialize)pictureBoxActive).BeginInit();
((ISupportInitialize)spinEditTileY.Properties).BeginInit();
((ISupportInitialize)spinEditTileX.Properties).BeginInit();
((ISupportInitialize)spinEditZoomLevel.Properties).BeginInit();
((ISupportInitialize)buttonEditOutputImage.Properties).BeginInit();
((ISupportInitialize)spinEditLongitude.Properties).BeginInit();
((ISupportInitialize)spinEditLatitude.Properties).BeginInit();
((ISupportInitialize)comboBoxEditFavorites.Properties).BeginInit();
((ISupportInitialize)comboBoxEditTileSource.Properties).BeginInit();
((ISupportInitialize)comboBoxEditSection.Properties).BeginInit();
((ISupportInitialize)comboBoxEditDownloadLevel.Properties).BeginInit();
SuspendLayout();

progressBarControlDownload.Location = new System.Drawing.Point(1215, 143);
progressBarControlDownload.Name = "progressBarControlDownload";
progressBarControlDownload.Size = new System.Drawing.Size(75, 13);
progressBarControlDownload.TabIndex = 3;

labelControlDownloadElapsedTime.Appearance.Options.UseTextOptions = true;
labelControlDownloadElapsedTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
labelControlDownloadElapsedTime.AutoSizeMode = LabelAutoSizeMode.None;
labelControlDownloadElapsedTime.Location = new System.Drawing.Point(1215, 183);
labelControlDownloadElapsedTime.Name = "labelControlDownloadElapsedTime";
labelControlDownloadElapsedTime.Size = new System.Drawing.Size(75, 15);
labelControlDownloadElapsedTime.TabIndex = 5;

simpleButtonCancel.Location = new System.Drawing.Point(1215, 114);
simpleButtonCancel.Name = "simpleButtonCancel";
simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
simpleButtonCancel.TabIndex = 2;
simpleButtonCancel.Text = "Cancel";
simpleButtonCancel.Click += simpleButtonCancel_Click;
simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;

labelControlDownload.Appearance.Options.UseTextOptions = true;
labelControlDownload.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
labelControlDownload.AutoSizeMode = LabelAutoSizeMode.None;
labelControlDownload.Location = new System.Drawing.Point(1215, 162);
labelControlDownload.Name = "labelControlDownload";
labelControlDownload.Size = new System.Drawing.Size(75, 15);
labelControlDownload.TabIndex = 4;

simpleButtonDownload.Location = new System.Drawing.Point(1215, 85);
simpleButtonDownload.Name = "simpleButtonDownload";
simpleButtonDownload.Size = new System.Drawing.Size(75, 23);
simpleButtonDownload.TabIndex = 1;
simpleButtonDownload.Text = "Download";
simpleButtonDownload.Click += simpleButtonDownload_Click;
simpleButtonDownload.HelpRequested += simpleButtonDownload_HelpRequested;

simpleButtonClose.DialogResult = DialogResult.Cancel;
simpleButtonClose.Location = new System.Drawing.Point(1215, 18);
simpleButtonClose.Margin = new Padding(30, 9, 9, 3);
simpleButtonClose.Name = "simpleButtonClose";
simpleButtonClose.Size = new System.Drawing.Size(75, 23);
simpleButtonClose.TabIndex = 0;
simpleButtonClose.Text = "Close";
simpleButtonClose.HelpRequested += simpleButtonClose_HelpRequested;

pictureBoxActive.Location = new System.Drawing.Point(1090, 117);
pictureBoxActive.Name = "pictureBoxActive";
pictureBoxActive.Size = new System.Drawing.Size(32, 32);
pictureBoxActive.TabIndex = 55;
pictureBoxActive.TabStop = false;

spinEditTileY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
spinEditTileY.Location = new System.Drawing.Point(1042, 290);
spinEditTileY.Name = "spinEditTileY";
spinEditTileY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
spinEditTileY.Size = new System.Drawing.Size(140, 20);
spinEditTileY.TabIndex = 27;
spinEditTileY.ValueChanged += spinEditTileY_ValueChanged;
spinEditTileY.HelpRequested += spinEditTileY_HelpRequested;

labelControlTileY.AutoSizeMode = LabelAutoSizeMode.None;
labelControlTileY.Location = new System.Drawing.Point(932, 292);
labelControlTileY.Margin = new Padding(15, 3, 3, 3);
labelControlTileY.Name = "labelControlTileY";
labelControlTileY.Size = new System.Drawing.Size(104, 15);
labelControlTileY.TabIndex = 26;
labelControlTileY.Text = "Tile Y:";

spinEditTileX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
spinEditTileX.Location = new System.Drawing.Point(1042, 264);
spinEditTileX.Name = "spinEditTileX";
spinEditTileX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
spinEditTileX.Size = new System.Drawing.Size(140, 20);
spinEditTileX.TabIndex = 25;
spinEditTileX.ValueChanged += spinEditTileX_ValueChanged;
spinEditTileX.HelpRequested += spinEditTileX_HelpRequested;

labelControlTileX.AutoSizeMode = LabelAutoSizeMode.None;
labelControlTileX.Location = new System.Drawing.Point(932, 267);
labelControlTileX.Margin = new Padding(15, 3, 3, 3);
labelControlTileX.Name = "labelControlTileX";
labelControlTileX.Size = new System.Drawing.Size(104, 15);
labelControlTileX.TabIndex = 24;
labelControlTileX.Text = "Tile X:";

spinEditZoomLevel.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
spinEditZoomLevel.Location = new System.Drawing.Point(1042, 238);
spinEditZoomLevel.Name = "spinEditZoomLevel";
spinEditZoomLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
spinEditZoomLevel.Size = new System.Drawing.Size(140, 20);
spinEditZoomLevel.TabIndex = 23;
spinEditZoomLevel.ValueChanged += spinEditZoomLevel_ValueChanged;
spinEditZoomLevel.HelpRequested += spinEditZoomLevel_HelpRequested;

labelControlZoomLevel.AutoSizeMode = LabelAutoSizeMode.None;
labelControlZoomLevel.Location = new System.Drawing.Point(932, 240);
labelControlZoomLevel.Margin = new Padding(15, 3, 3, 3);
labelControlZoomLevel.Name = "labelControlZoomLevel";
labelControlZoomLevel.Size = new System.Drawing.Size(104, 15);
labelControlZoomLevel.TabIndex = 22;
labelControlZoomLevel.Text = "Zoom level:";

simpleButtonSE.Location = new System.Drawing.Point(1000, 153);
simpleButtonSE.Name = "simpleButtonSE";
simpleButtonSE.Size = new System.Drawing.Size(28, 28);
simpleButtonSE.TabIndex = 15;
simpleButtonSE.Text = "se";
simpleButtonSE.Click += simpleButtonSE_Click;
simpleButtonSE.HelpRequested += simpleButtonSE_HelpRequested;

simpleButtonS.Location = new System.Drawing.Point(966, 153);
simpleButtonS.Name = "simpleButtonS";
simpleButtonS.Size = new System.Drawing.Size(28, 28);
simpleButtonS.TabIndex = 16;
simpleButtonS.Text = "s";
simpleButtonS.Click += simpleButtonS_Click;
simpleButtonS.HelpRequested += simpleButtonS_HelpRequested;

simpleButtonSW.Location = new System.Drawing.Point(932, 153);
simpleButtonSW.Name = "simpleButtonSW";
simpleButtonSW.Size = new System.Drawing.Size(28, 28);
simpleButtonSW.TabIndex = 17;
simpleButtonSW.Text = "sw";
simpleButtonSW.Click += simpleButtonSW_Click;
simpleButtonSW.HelpRequested += simpleButtonSW_HelpRequested;

simpleButtonE.Location = new System.Drawing.Point(1000, 119);
simpleButtonE.Name = "simpleButtonE";
simpleButtonE.Size = new System.Drawing.Size(28, 28);
simpleButtonE.TabIndex = 14;
simpleButtonE.Text = "e";
simpleButtonE.Click += simpleButtonE_Click;
simpleButtonE.HelpRequested += simpleButtonE_HelpRequested;

simpleButtonHome.Location = new System.Drawing.Point(966, 119);
simpleButtonHome.Name = "simpleButtonHome";
simpleButtonHome.Size = new System.Drawing.Size(28, 28);
simpleButtonHome.TabIndex = 11;
simpleButtonHome.Text = "H";
simpleButtonHome.Click += simpleButtonHome_Click;
simpleButtonHome.HelpRequested += simpleButtonHome_HelpRequested;

simpleButtonW.Location = new System.Drawing.Point(932, 119);
simpleButtonW.Name = "simpleButtonW";
simpleButtonW.Size = new System.Drawing.Size(28, 28);
simpleButtonW.TabIndex = 18;
simpleButtonW.Text = "w";
simpleButtonW.Click += simpleButtonW_Click;
simpleButtonW.HelpRequested += simpleButtonW_HelpRequested;

simpleButtonNE.Location = new System.Drawing.Point(1000, 85);
simpleButtonNE.Name = "simpleButtonNE";
simpleButtonNE.Size = new System.Drawing.Size(28, 28);
simpleButtonNE.TabIndex = 13;
simpleButtonNE.Text = "ne";
simpleButtonNE.Click += simpleButtonNE_Click;
simpleButtonNE.HelpRequested += simpleButtonNE_HelpRequested;

simpleButtonN.Location = new System.Drawing.Point(966, 85);
simpleButtonN.Name = "simpleButtonN";
simpleButtonN.Size = new System.Drawing.Size(28, 28);
simpleButtonN.TabIndex = 12;
simpleButtonN.Text = "n";
simpleButtonN.Click += simpleButtonN_Click;
simpleButtonN.HelpRequested += simpleButtonN_HelpRequested;

simpleButtonNW.Location = new System.Drawing.Point(932, 85);
simpleButtonNW.Margin = new Padding(30, 3, 3, 3);
simpleButtonNW.Name = "simpleButtonNW";
simpleButtonNW.Size = new System.Drawing.Size(28, 28);
simpleButtonNW.TabIndex = 19;
simpleButtonNW.Text = "nw";
simpleButtonNW.Click += simpleButtonNW_Click;
simpleButtonNW.HelpRequested += simpleButtonNW_HelpRequested;

labelControlOutputImage.AutoSizeMode = LabelAutoSizeMode.None;
labelControlOutputImage.Location = new System.Drawing.Point(932, 422);
labelControlOutputImage.Margin = new Padding(15, 3, 3, 3);
labelControlOutputImage.Name = "labelControlOutputImage";
labelControlOutputImage.Size = new System.Drawing.Size(104, 15);
labelControlOutputImage.TabIndex = 36;
labelControlOutputImage.Text = "Output image:";

buttonEditOutputImage.Location = new System.Drawing.Point(1042, 420);
buttonEditOutputImage.Name = "buttonEditOutputImage";
buttonEditOutputImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
buttonEditOutputImage.Size = new System.Drawing.Size(248, 20);
buttonEditOutputImage.TabIndex = 37;
buttonEditOutputImage.ButtonClick += buttonEditOutputImage_ButtonClick;
buttonEditOutputImage.TextChanged += buttonEditOutputImage_TextChanged;
buttonEditOutputImage.HelpRequested += buttonEditOutputImage_HelpRequested;

labelControlViewportSize.AutoSizeMode = LabelAutoSizeMode.None;
labelControlViewportSize.Location = new System.Drawing.Point(1042, 879);
labelControlViewportSize.Name = "labelControlViewportSize";
labelControlViewportSize.Size = new System.Drawing.Size(100, 15);
labelControlViewportSize.TabIndex = 55;
labelControlViewportSize.Text = "-";

labelControlViewport.AutoSizeMode = LabelAutoSizeMode.None;
labelControlViewport.Location = new System.Drawing.Point(932, 879);
labelControlViewport.Margin = new Padding(15, 9, 3, 3);
labelControlViewport.Name = "labelControlViewport";
labelControlViewport.Size = new System.Drawing.Size(104, 15);
labelControlViewport.TabIndex = 54;
labelControlViewport.Text = "Viewport:";

labelControlFetchTime.AutoSizeMode = LabelAutoSizeMode.None;
labelControlFetchTime.Location = new System.Drawing.Point(1042, 798);
labelControlFetchTime.Name = "labelControlFetchTime";
labelControlFetchTime.Size = new System.Drawing.Size(100, 15);
labelControlFetchTime.TabIndex = 49;
labelControlFetchTime.Text = "-";

labelControlFetch.AutoSizeMode = LabelAutoSizeMode.None;
labelControlFetch.Location = new System.Drawing.Point(932, 798);
labelControlFetch.Margin = new Padding(15, 30, 3, 3);
labelControlFetch.Name = "labelControlFetch";
labelControlFetch.Size = new System.Drawing.Size(104, 15);
labelControlFetch.TabIndex = 48;
labelControlFetch.Text = "Fetch:";

labelControlLoadTime.AutoSizeMode = LabelAutoSizeMode.None;
labelControlLoadTime.Location = new System.Drawing.Point(1042, 825);
labelControlLoadTime.Name = "labelControlLoadTime";
labelControlLoadTime.Size = new System.Drawing.Size(100, 15);
labelControlLoadTime.TabIndex = 51;
labelControlLoadTime.Text = "-";

labelControlLoad.AutoSizeMode = LabelAutoSizeMode.None;
labelControlLoad.Location = new System.Drawing.Point(932, 825);
labelControlLoad.Margin = new Padding(15, 9, 3, 3);
labelControlLoad.Name = "labelControlLoad";
labelControlLoad.Size = new System.Drawing.Size(104, 15);
labelControlLoad.TabIndex = 50;
labelControlLoad.Text = "Load:";

labelControlRenderTime.AutoSizeMode = LabelAutoSizeMode.None;
labelControlRenderTime.Location = new System.Drawing.Point(1042, 852);
labelControlRenderTime.Name = "labelControlRenderTime";
labelControlRenderTime.Size = new System.Drawing.Size(100, 15);
labelControlRenderTime.TabIndex = 53;
labelControlRenderTime.Text = "-";

labelControlRender.AutoSizeMode = LabelAutoSizeMode.None;
labelControlRender.Location = new System.Drawing.Point(932, 852);
labelControlRender.Margin = new Padding(15, 9, 3, 3);
labelControlRender.Name = "labelControlRender";
labelControlRender.Size = new System.Drawing.Size(104, 15);
labelControlRender.TabIndex = 52;
labelControlRender.Text = "Render:";

labelControlMemoryAvailableValue.AutoSizeMode = LabelAutoSizeMode.None;
labelControlMemoryAvailableValue.Location = new System.Drawing.Point(1042, 536);
labelControlMemoryAvailableValue.Name = "labelControlMemoryAvailableValue";
labelControlMemoryAvailableValue.Size = new System.Drawing.Size(254, 15);
labelControlMemoryAvailableValue.TabIndex = 45;
labelControlMemoryAvailableValue.Text = "-";

labelControlMemoryAvailable.AutoSizeMode = LabelAutoSizeMode.None;
labelControlMemoryAvailable.Location = new System.Drawing.Point(932, 536);
labelControlMemoryAvailable.Margin = new Padding(15, 9, 3, 3);
labelControlMemoryAvailable.Name = "labelControlMemoryAvailable";
labelControlMemoryAvailable.Size = new System.Drawing.Size(104, 15);
labelControlMemoryAvailable.TabIndex = 44;
labelControlMemoryAvailable.Text = "Memory available:";

labelControlEstimatedDownloadTimeValue.AutoSizeMode = LabelAutoSizeMode.None;
labelControlEstimatedDownloadTimeValue.Location = new System.Drawing.Point(1042, 563);
labelControlEstimatedDownloadTimeValue.Name = "labelControlEstimatedDownloadTimeValue";
labelControlEstimatedDownloadTimeValue.Size = new System.Drawing.Size(254, 15);
labelControlEstimatedDownloadTimeValue.TabIndex = 47;
labelControlEstimatedDownloadTimeValue.Text = "-";

labelControlEstimateDownloadTime.AutoSizeMode = LabelAutoSizeMode.None;
labelControlEstimateDownloadTime.Location = new System.Drawing.Point(932, 563);
labelControlEstimateDownloadTime.Margin = new Padding(15, 9, 3, 3);
labelControlEstimateDownloadTime.Name = "labelControlEstimateDownloadTime";
labelControlEstimateDownloadTime.Size = new System.Drawing.Size(104, 15);
labelControlEstimateDownloadTime.TabIndex = 46;
labelControlEstimateDownloadTime.Text = "Time to download:";

labelControlTileCountValue.AutoSizeMode = LabelAutoSizeMode.None;
labelControlTileCountValue.Location = new System.Drawing.Point(1042, 455);
labelControlTileCountValue.Name = "labelControlTileCountValue";
labelControlTileCountValue.Size = new System.Drawing.Size(254, 15);
labelControlTileCountValue.TabIndex = 39;
labelControlTileCountValue.Text = "-";

labelControlMemoryRequiredValue.AutoSizeMode = LabelAutoSizeMode.None;
labelControlMemoryRequiredValue.Location = new System.Drawing.Point(1042, 509);
labelControlMemoryRequiredValue.Name = "labelControlMemoryRequiredValue";
labelControlMemoryRequiredValue.Size = new System.Drawing.Size(254, 15);
labelControlMemoryRequiredValue.TabIndex = 43;
labelControlMemoryRequiredValue.Text = "-";

labelControlMemoryRequired.AutoSizeMode = LabelAutoSizeMode.None;
labelControlMemoryRequired.Location = new System.Drawing.Point(932, 509);
labelControlMemoryRequired.Margin = new Padding(15, 9, 3, 3);
labelControlMemoryRequired.Name = "labelControlMemoryRequired";
labelControlMemoryRequired.Size = new System.Drawing.Size(104, 15);
labelControlMemoryRequired.TabIndex = 42;
labelControlMemoryRequired.Text = "Memory required:";

labelControlImageSizeValue.AutoSizeMode = LabelAutoSizeMode.None;
labelControlImageSizeValue.Location = new System.Drawing.Point(1042, 482);
labelControlImageSizeValue.Name = "labelControlImageSizeValue";
labelControlImageSizeValue.Size = new System.Drawing.Size(254, 15);
labelControlImageSizeValue.TabIndex = 41;
labelControlImageSizeValue.Text = "-";

labelControlImageSize.AutoSizeMode = LabelAutoSizeMode.None;
labelControlImageSize.Location = new System.Drawing.Point(932, 482);
labelControlImageSize.Margin = new Padding(15, 9, 3, 3);
labelControlImageSize.Name = "labelControlImageSize";
labelControlImageSize.Size = new System.Drawing.Size(104, 15);
labelControlImageSize.TabIndex = 40;
labelControlImageSize.Text = "Image size:";

labelControlTileCount.AutoSizeMode = LabelAutoSizeMode.None;
labelControlTileCount.Location = new System.Drawing.Point(932, 455);
labelControlTileCount.Margin = new Padding(15, 15, 3, 3);
labelControlTileCount.Name = "labelControlTileCount";
labelControlTileCount.Size = new System.Drawing.Size(104, 15);
labelControlTileCount.TabIndex = 38;
labelControlTileCount.Text = "Tile count:";

spinEditLongitude.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
spinEditLongitude.Location = new System.Drawing.Point(1042, 342);
spinEditLongitude.Name = "spinEditLongitude";
spinEditLongitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
spinEditLongitude.Size = new System.Drawing.Size(140, 20);
spinEditLongitude.TabIndex = 31;
spinEditLongitude.ValueChanged += spinEditLongitude_ValueChanged;
spinEditLongitude.HelpRequested += spinEditLongitude_HelpRequested;

labelControlLongitude.AutoSizeMode = LabelAutoSizeMode.None;
labelControlLongitude.Location = new System.Drawing.Point(932, 344);
labelControlLongitude.Margin = new Padding(15, 3, 3, 3);
labelControlLongitude.Name = "labelControlLongitude";
labelControlLongitude.Size = new System.Drawing.Size(104, 15);
labelControlLongitude.TabIndex = 30;
labelControlLongitude.Text = "Longitude:";

spinEditLatitude.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
spinEditLatitude.Location = new System.Drawing.Point(1042, 316);
spinEditLatitude.Name = "spinEditLatitude";
spinEditLatitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
spinEditLatitude.Size = new System.Drawing.Size(140, 20);
spinEditLatitude.TabIndex = 29;
spinEditLatitude.ValueChanged += spinEditLatitude_ValueChanged;
spinEditLatitude.HelpRequested += spinEditLatitude_HelpRequested;

labelControlLatitude.AutoSizeMode = LabelAutoSizeMode.None;
labelControlLatitude.Location = new System.Drawing.Point(932, 319);
labelControlLatitude.Margin = new Padding(15, 3, 3, 3);
labelControlLatitude.Name = "labelControlLatitude";
labelControlLatitude.Size = new System.Drawing.Size(104, 15);
labelControlLatitude.TabIndex = 28;
labelControlLatitude.Text = "Latitude:";

comboBoxEditFavorites.Location = new System.Drawing.Point(932, 20);
comboBoxEditFavorites.Margin = new Padding(30, 3, 3, 3);
comboBoxEditFavorites.Name = "comboBoxEditFavorites";
comboBoxEditFavorites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
comboBoxEditFavorites.Size = new System.Drawing.Size(250, 20);
comboBoxEditFavorites.TabIndex = 7;
comboBoxEditFavorites.SelectedIndexChanged += comboBoxEditFavorites_SelectedIndexChanged;
comboBoxEditFavorites.HelpRequested += comboBoxEditFavorites_HelpRequested;

labelControlTileSource.AutoSizeMode = LabelAutoSizeMode.None;
labelControlTileSource.Location = new System.Drawing.Point(932, 214);
labelControlTileSource.Margin = new Padding(15, 30, 3, 3);
labelControlTileSource.Name = "labelControlTileSource";
labelControlTileSource.Size = new System.Drawing.Size(104, 15);
labelControlTileSource.TabIndex = 20;
labelControlTileSource.Text = "Tile source:";

comboBoxEditTileSource.Location = new System.Drawing.Point(1042, 212);
comboBoxEditTileSource.Margin = new Padding(30, 3, 3, 3);
comboBoxEditTileSource.Name = "comboBoxEditTileSource";
comboBoxEditTileSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
comboBoxEditTileSource.Size = new System.Drawing.Size(140, 20);
comboBoxEditTileSource.TabIndex = 21;
comboBoxEditTileSource.SelectedIndexChanged += comboBoxEditTileSource_SelectedIndexChanged;
comboBoxEditTileSource.HelpRequested += comboBoxEditTileSource_HelpRequested;

simpleButtonFavoritePaste.Location = new System.Drawing.Point(1107, 46);
simpleButtonFavoritePaste.Name = "simpleButtonFavoritePaste";
simpleButtonFavoritePaste.Size = new System.Drawing.Size(75, 23);
simpleButtonFavoritePaste.TabIndex = 10;
simpleButtonFavoritePaste.Text = "Paste";
simpleButtonFavoritePaste.Click += simpleButtonFavoritePaste_Click;
simpleButtonFavoritePaste.HelpRequested += simpleButtonFavoritePaste_HelpRequested;

simpleButtonFavoriteAdd.Location = new System.Drawing.Point(932, 46);
simpleButtonFavoriteAdd.Name = "simpleButtonFavoriteAdd";
simpleButtonFavoriteAdd.Size = new System.Drawing.Size(75, 23);
simpleButtonFavoriteAdd.TabIndex = 8;
simpleButtonFavoriteAdd.Text = "Add";
simpleButtonFavoriteAdd.Click += simpleButtonFavoriteAdd_Click;
simpleButtonFavoriteAdd.HelpRequested += simpleButtonFavoriteAdd_HelpRequested;

simpleButtonFavoriteEdit.Location = new System.Drawing.Point(1020, 46);
simpleButtonFavoriteEdit.Name = "simpleButtonFavoriteEdit";
simpleButtonFavoriteEdit.Size = new System.Drawing.Size(75, 23);
simpleButtonFavoriteEdit.TabIndex = 9;
simpleButtonFavoriteEdit.Text = "Edit";
simpleButtonFavoriteEdit.Click += simpleButtonFavoriteEdit_Click;
simpleButtonFavoriteEdit.HelpRequested += simpleButtonFavoriteEdit_HelpRequested;

hyperlinkLabelControlArcGisOnline.AutoSizeMode = LabelAutoSizeMode.None;
hyperlinkLabelControlArcGisOnline.Location = new System.Drawing.Point(1196, 784);
hyperlinkLabelControlArcGisOnline.Name = "hyperlinkLabelControlArcGisOnline";
hyperlinkLabelControlArcGisOnline.Size = new System.Drawing.Size(100, 17);
hyperlinkLabelControlArcGisOnline.TabIndex = 56;
hyperlinkLabelControlArcGisOnline.Text = "ArcGIS Online";
hyperlinkLabelControlArcGisOnline.HyperlinkClick += hyperlinkLabelControlArcGisOnline_HyperlinkClick;

hyperlinkLabelControlOpenStreetMap.AutoSizeMode = LabelAutoSizeMode.None;
hyperlinkLabelControlOpenStreetMap.Location = new System.Drawing.Point(1196, 830);
hyperlinkLabelControlOpenStreetMap.Name = "hyperlinkLabelControlOpenStreetMap";
hyperlinkLabelControlOpenStreetMap.Size = new System.Drawing.Size(100, 17);
hyperlinkLabelControlOpenStreetMap.TabIndex = 58;
hyperlinkLabelControlOpenStreetMap.Text = "OpenStreetMap";
hyperlinkLabelControlOpenStreetMap.HyperlinkClick += hyperlinkLabelControlOpenStreetMap_HyperlinkClick;

hyperlinkLabelControlOpenTopoMap.AutoSizeMode = LabelAutoSizeMode.None;
hyperlinkLabelControlOpenTopoMap.Location = new System.Drawing.Point(1196, 853);
hyperlinkLabelControlOpenTopoMap.Name = "hyperlinkLabelControlOpenTopoMap";
hyperlinkLabelControlOpenTopoMap.Size = new System.Drawing.Size(100, 17);
hyperlinkLabelControlOpenTopoMap.TabIndex = 59;
hyperlinkLabelControlOpenTopoMap.Text = "OpenTopoMap";
hyperlinkLabelControlOpenTopoMap.HyperlinkClick += hyperlinkLabelControlOpenTopoMap_HyperlinkClick;

backbufferPanelMain.BorderStyle = BorderStyle.FixedSingle;
backbufferPanelMain.Location = new System.Drawing.Point(12, 12);
backbufferPanelMain.Name = "backbufferPanelMain";
backbufferPanelMain.Size = new System.Drawing.Size(882, 882);
backbufferPanelMain.TabIndex = 6;

comboBoxEditSection.Location = new System.Drawing.Point(1042, 368);
comboBoxEditSection.Name = "comboBoxEditSection";
comboBoxEditSection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
comboBoxEditSection.Size = new System.Drawing.Size(140, 20);
comboBoxEditSection.TabIndex = 33;
comboBoxEditSection.SelectedIndexChanged += comboBoxEditSection_SelectedIndexChanged;

labelControlSection.AutoSizeMode = LabelAutoSizeMode.None;
labelControlSection.Location = new System.Drawing.Point(932, 370);
labelControlSection.Margin = new Padding(15, 3, 3, 3);
labelControlSection.Name = "labelControlSection";
labelControlSection.Size = new System.Drawing.Size(104, 15);
labelControlSection.TabIndex = 32;
labelControlSection.Text = "Section:";

hyperlinkLabelControlStravaHeatmap.AutoSizeMode = LabelAutoSizeMode.None;
hyperlinkLabelControlStravaHeatmap.Location = new System.Drawing.Point(1196, 876);
hyperlinkLabelControlStravaHeatmap.Name = "hyperlinkLabelControlStravaHeatmap";
hyperlinkLabelControlStravaHeatmap.Size = new System.Drawing.Size(100, 17);
hyperlinkLabelControlStravaHeatmap.TabIndex = 60;
hyperlinkLabelControlStravaHeatmap.Text = "Strava Heatmap";
hyperlinkLabelControlStravaHeatmap.HyperlinkClick += hyperlinkLabelControlStravaHeatmap_HyperlinkClick;

hyperlinkLabelControlMeMoMaps.AutoSizeMode = LabelAutoSizeMode.None;
hyperlinkLabelControlMeMoMaps.Location = new System.Drawing.Point(1196, 807);
hyperlinkLabelControlMeMoMaps.Name = "hyperlinkLabelControlMeMoMaps";
hyperlinkLabelControlMeMoMaps.Size = new System.Drawing.Size(100, 17);
hyperlinkLabelControlMeMoMaps.TabIndex = 57;
hyperlinkLabelControlMeMoMaps.Text = "MeMoMaps";
hyperlinkLabelControlMeMoMaps.HyperlinkClick += hyperlinkLabelControlMeMoMaps_HyperlinkClick;

comboBoxEditDownloadLevel.Location = new System.Drawing.Point(1042, 394);
comboBoxEditDownloadLevel.Name = "comboBoxEditDownloadLevel";
comboBoxEditDownloadLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
comboBoxEditDownloadLevel.Size = new System.Drawing.Size(140, 20);
comboBoxEditDownloadLevel.TabIndex = 35;
comboBoxEditDownloadLevel.SelectedIndexChanged += comboBoxEditDownloadLevel_SelectedIndexChanged;

labelControlDownloadLevel.AutoSizeMode = LabelAutoSizeMode.None;
labelControlDownloadLevel.Location = new System.Drawing.Point(932, 396);
labelControlDownloadLevel.Margin = new Padding(15, 3, 3, 3);
labelControlDownloadLevel.Name = "labelControlDownloadLevel";
labelControlDownloadLevel.Size = new System.Drawing.Size(104, 15);
labelControlDownloadLevel.TabIndex = 34;
labelControlDownloadLevel.Text = "Download level:";

AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
AutoScaleMode = AutoScaleMode.Font;
ClientSize = new System.Drawing.Size(1308, 906);
Controls.Add(comboBoxEditDownloadLevel);
Controls.Add(labelControlDownloadLevel);
Controls.Add(hyperlinkLabelControlMeMoMaps);
Controls.Add(hyperlinkLabelControlStravaHeatmap);
Controls.Add(comboBoxEditSection);
Controls.Add(labelControlSection);
Controls.Add(hyperlinkLabelControlOpenTopoMap);
Controls.Add(hyperlinkLabelControlOpenStreetMap);
Controls.Add(hyperlinkLabelControlArcGisOnline);
Controls.Add(simpleButtonFavoritePaste);
Controls.Add(simpleButtonFavoriteAdd);
Controls.Add(simpleButtonFavoriteEdit);
Controls.Add(comboBoxEditTileSource);
Controls.Add(labelControlTileSource);
Controls.Add(comboBoxEditFavorites);
Controls.Add(spinEditLongitude);
Controls.Add(labelControlLongitude);
Controls.Add(spinEditLatitude);
Controls.Add(labelControlLatitude);
Controls.Add(labelControlMemoryAvailableValue);
Controls.Add(labelControlMemoryAvailable);
Controls.Add(labelControlEstimatedDownloadTimeValue);
Controls.Add(labelControlEstimateDownloadTime);
Controls.Add(labelControlTileCountValue);
Controls.Add(labelControlMemoryRequiredValue);
Controls.Add(labelControlMemoryRequired);
Controls.Add(labelControlImageSizeValue);
Controls.Add(labelControlImageSize);
Controls.Add(labelControlTileCount);
Controls.Add(labelControlViewportSize);
Controls.Add(labelControlViewport);
Controls.Add(labelControlFetchTime);
Controls.Add(labelControlFetch);
Controls.Add(labelControlLoadTime);
Controls.Add(labelControlLoad);
Controls.Add(labelControlRenderTime);
Controls.Add(labelControlRender);
Controls.Add(buttonEditOutputImage);
Controls.Add(labelControlOutputImage);
Controls.Add(pictureBoxActive);
Controls.Add(spinEditTileY);
Controls.Add(labelControlTileY);
Controls.Add(spinEditTileX);
Controls.Add(labelControlTileX);
Controls.Add(spinEditZoomLevel);
Controls.Add(labelControlZoomLevel);
Controls.Add(simpleButtonSE);
Controls.Add(simpleButtonS);
Controls.Add(simpleButtonSW);
Controls.Add(simpleButtonE);
Controls.Add(simpleButtonHome);
Controls.Add(simpleButtonW);
Controls.Add(simpleButtonNE);
Controls.Add(simpleButtonN);
Controls.Add(simpleButtonNW);
Controls.Add(progressBarControlDownload);
Controls.Add(labelControlDownloadElapsedTime);
Controls.Add(simpleButtonCancel);
Controls.Add(labelControlDownload);
Controls.Add(simpleButtonDownload);
Controls.Add(simpleButtonClose);
Controls.Add(backbufferPanelMain);
Name = "xformTopography";
Text = "Topography Explorer";
FormClosed += xformTopography_FormClosed;
Load += xformTopography_Load;
Shown += xformTopography_Shown;
((ISupportInitialize)progressBarControlDownload.Properties).EndInit();
((ISupportInitialize)pictureBoxActive).EndInit();
((ISupportInitialize)spinEditTileY.Properties).EndInit();
((ISupportInitialize)spinEditTileX.Properties).EndInit();
((ISupportInitialize)spinEditZoomLevel.Properties).EndInit();
((ISupportInitialize)buttonEditOutputImage.Properties).EndInit();
((ISupportInitialize)spinEditLongitude.Properties).EndInit();
((ISupportInitialize)spinEditLatitude.Properties).EndInit();
((ISupportInitialize)comboBoxEditFavorites.Properties).EndInit();
((ISupportInitialize)comboBoxEditTileSource.Properties).EndInit();
((ISupportInitialize)comboBoxEditSection.Properties).EndInit();
((ISupportInitialize)comboBoxEditDownloadLevel.Properties).EndInit();
ResumeLayout(false);
}
}
}
