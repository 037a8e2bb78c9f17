/*
 * Lets the user browse a 4x4 window of map tiles at zoom 2 to 14, then download the matching
 * level-14 elevation tiles into the base datamap of the terrain stack. Navigation handlers change
 * the zoom and the origin m_iTileX, m_iTileY. They keep the spin editors in step while
 * m_nDoBlockEvents is set, shift the sixteen cached tile datamaps, and start a fetch task on the
 * BackgroundWorker. The worker fills the cache or the stack's base datamap. On completion the UI
 * thread resamples the cache into an 880x880 composite, draws it into the panel's back buffer and
 * updates the counts and estimates. A finished download is void-filled, normalized and described
 * to GIS.Common, and the form then closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Taskbar;
using DevExpress.XtraEditors;

using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileScale;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GIS;
using QUAMERA.HMES.LibTIF;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;
using QUAMERA.HMES.TerrainStack;
using QUAMERA.HMES.WinForms;
using QUAMERA.HMES.WinForms.Controls;
using Convert = System.Convert;

namespace QUAMERA.HMES.MapperExplorer
{
  /// <summary>
  /// Everything here runs on the UI thread except backgroundWorker_DoWork. That handler reads the
  /// tile, zoom and section fields and writes the cache datamaps and the stack's base datamap while
  /// the controls are disabled.
  /// </summary>
  public class xformMapper : XtraForm
  {
    /// <summary>
    /// The order must match EDownloadSection, because comboBoxEditSection_SelectedIndexChanged
    /// casts the selected index straight to that enum; reordering these entries changes which
    /// section is chosen.
    /// </summary>
    public static String[] m_zaDownloadSectionList = { "All 4x4", "Top Left 3x3", "Top Right 3x3", "Bottom Left 3x3", "Bottom Right 3x3" };
    /// <summary>
    /// Index 0 maps to Level14PNG6m and any other index to Level14TIF3m in
    /// comboBoxEditDownloadLevel_SelectedIndexChanged. InitializeFormContent selects index 1, which
    /// matches the TIF default of m_eDownloadLevel.
    /// </summary>
    public static String[] m_zaDownloadLevelList = { "Level-14 6-meter data", "Level-14 3-meter data" };

    #region Constants

    /// <summary>
    /// The composite preview holds the 4x4 tiles at BACKBUFFER_TILESIZE each, so 880 = 4 x 220. The
    /// render loops index m_cDatamapBB up to 3 x 220 + 219 = 879 and depend on this.
    /// </summary>
    private const Int32 BACKBUFFER_WIDTH = 880;
    private const Int32 BACKBUFFER_LENGTH = 880;
    /// <summary>
    /// Each cached 256x256 tile is resampled to this edge before it is copied into the composite.
    /// </summary>
    private const Int32 BACKBUFFER_TILESIZE = 220;
    /// <summary>
    /// Pixel edge of one PNG tile and of one level-14 TIF tile. CalculateTileCount and the Download
    /// button multiply tile counts by these to size the terrain, so a TIF grid is twice as wide as
    /// a PNG grid with the same tile count.
    /// </summary>
    private const Int32 TILESIZE_PNG = 256;
    private const Int32 TILESIZE_TIF = 512;
    /// <summary>
    /// Zoom range for the spin editor. At ZOOM_MINIMUM the largest origin is 2^2 - 1 - 3 = 0, so
    /// the 4x4 window covers the whole tile grid and cannot move. ZOOM_MAXIMUM is also the level
    /// that downloads are fetched at.
    /// </summary>
    private const Int32 ZOOM_MINIMUM = 2;
    private const Int32 ZOOM_MAXIMUM = 14;
    private const Int32 TILE_MINIMUM = 0;
    /// <summary>
    /// 2^14 - 1, the last tile index at zoom 14. It bounds the tile spin editors and the level-14
    /// download origin; at lower zooms GetMaximumTileNumber gives the tighter limit.
    /// </summary>
    private const Int32 TILE_MAXIMUM = 16383;
    /// <summary>
    /// Ranges for the latitude and longitude editors. The tile rows cover only about plus or minus
    /// 85.0511 degrees, which is the latitude of row 0's north edge.
    /// </summary>
    private const Double LATITUDE_MINIMUM = -90;
    private const Double LATITUDE_MAXIMUM = 90;
    private const Double LONGITUDE_MINIMUM = -180;
    private const Double LONGITUDE_MAXIMUM = 180;



    #endregion



    #region Enumerations

    /// <summary>
    /// Selects what backgroundWorker_DoWork does and what RunWorkerCompleted does afterwards. It is
    /// set on the UI thread just before RunBackgroundTask, and the worker reads it without locking,
    /// so it must not change while a task runs; EnableControls(false) keeps the UI from changing
    /// it.
    /// </summary>
    private enum EBackgroundTask
    {
      None,
      /// <summary>
      /// Four-tile tasks fetch the single row or column that a one-step move brings into view; the
      /// matching Fetch method has already shifted the other twelve cached tiles.
      /// </summary>
      FetchFourTilesN,
      FetchFourTilesE,
      FetchFourTilesW,
      FetchFourTilesS,
      /// <summary>
      /// Seven-tile tasks fetch one new row plus the three remaining cells of one new column after
      /// a diagonal move; the other nine cached tiles are reused.
      /// </summary>
      FetchSevenTilesNE,
      FetchSevenTilesNW,
      FetchSevenTilesSE,
      FetchSevenTilesSW,
      /// <summary>
      /// Replaces all sixteen tiles. It is used after a jump: a zoom, tile or coordinate edit, a
      /// favourite, Home, or the first showing of the form.
      /// </summary>
      FetchSixteenTiles,
      /// <summary>
      /// Download tasks write level-14 tiles into the terrain stack's base datamap instead of the
      /// preview cache, and on success they close the form.
      /// </summary>
      DownloadPNGLevel14,
      DownloadTIFLevel14,
    };



    /// <summary>
    /// Values equal the item indexes of m_zaDownloadLevelList.
    /// </summary>
    private enum EDownloadLevel
    {
      Level14PNG6m = 0,
      Level14TIF3m = 1,
    }



    /// <summary>
    /// Values equal the item indexes of m_zaDownloadSectionList and are produced by casting
    /// comboBoxEditSection.SelectedIndex.
    /// </summary>
    private enum EDownloadSection
    {
      All4x4 = 0,
      TopLeft3x3 = 1,
      TopRight3x3 = 2,
      BottomLeft3x3 = 3,
      BottomRight3x3 = 4,
    }



    #endregion



    #region Member Variables

    /// <summary>
    /// Task for the next or running RunWorkerAsync; backgroundWorker_RunWorkerCompleted switches on
    /// it again to decide the follow-up.
    /// </summary>
    private EBackgroundTask m_eBackgroundTask;
    /// <summary>
    /// Defaults to TIF to agree with the combo's index 1. InitializeFormContent selects that index
    /// while events are blocked, so the change handler does not set this field at start-up.
    /// </summary>
    private EDownloadLevel m_eDownloadLevel = EDownloadLevel.Level14TIF3m;
    /// <summary>
    /// Defaults to All4x4 (0) to agree with SelectIndexZero on the section combo during the blocked
    /// initialization.
    /// </summary>
    private EDownloadSection m_eDownloadSection;
    /// <summary>
    /// Current preview zoom. It is loaded from Common in xformMapper_Load and written back to
    /// Common when the form closes.
    /// </summary>
    private Int32 m_iZoomLevel = 2;
    /// <summary>
    /// Runs fetch and download work off the UI thread. Its handlers are attached in
    /// InitializeFormContent, and it is disposed in xformMapper_FormClosed.
    /// </summary>
    private BackgroundWorker m_backgroundWorker = new BackgroundWorker();
    private ElapsedTime m_cElapsedTime;
    /// <summary>
    /// 880x880 composite of the sixteen resampled tiles. RenderDatamapsToBackBuffer fills and
    /// normalizes it, then scales it into the panel.
    /// </summary>
    private Datamap m_cDatamapBB;
    /// <summary>
    /// Scratch datamaps that receive one downloaded tile at a time before CopyRegion places it in
    /// the stack's base datamap.
    /// </summary>
    private Datamap m_cDatamapPNG;
    private Datamap m_cDatamapTIF;
    /// <summary>
    /// Preview cache of the 4x4 window. The first digit is the column and the second the row, both
    /// offsets from the origin, so m_cDatamap21 holds tile (m_iTileX + 2, m_iTileY + 1). The Fetch
    /// methods shift these by copying, and the worker refills the cells that come into view.
    /// </summary>
    private Datamap m_cDatamap00;
    private Datamap m_cDatamap01;
    private Datamap m_cDatamap02;
    private Datamap m_cDatamap03;
    private Datamap m_cDatamap10;
    private Datamap m_cDatamap11;
    private Datamap m_cDatamap12;
    private Datamap m_cDatamap13;
    private Datamap m_cDatamap20;
    private Datamap m_cDatamap21;
    private Datamap m_cDatamap22;
    private Datamap m_cDatamap23;
    private Datamap m_cDatamap30;
    private Datamap m_cDatamap31;
    private Datamap m_cDatamap32;
    private Datamap m_cDatamap33;
    /// <summary>
    /// 220x220 target reused for each of the sixteen resamples in RenderDatamapsToBackBuffer.
    /// </summary>
    private Datamap m_cDatamapResample;
    /// <summary>
    /// Resample serves the preview rendering; VoidFill serves the processing of a finished
    /// download.
    /// </summary>
    private QUAMERA.HMES.Modifier.Resample m_cResample = new Resample();
    private QUAMERA.HMES.Modifier.VoidFill m_cVoidFill = new VoidFill();
    private TaskbarAssistant m_taskbarAssistant;
    /// <summary>
    /// Tile indexes of the top-left cell of the 4x4 window at m_iZoomLevel. The handlers keep them
    /// between 0 and GetMaximumTileNumber() - 3, so that the three further columns and rows stay on
    /// the map.
    /// </summary>
    private Int32 m_iTileX;
    private Int32 m_iTileY;
    /// <summary>
    /// Number of level-14 tiles the download covers across and down. CalculateTileCount sets them
    /// from the zoom and section; the download loops and the progress percentage use their product.
    /// </summary>
    private Int32 m_iTileCountHorz;
    private Int32 m_iTileCountVert;
    private Timer m_timerMemoryRefresh = new Timer();
    /// <summary>
    /// Terrain size in pixels, shown on the form. The Download button computes its own width and
    /// length from the tile counts.
    /// </summary>
    private Int32 m_iTerrainSizeHorz;
    private Int32 m_iTerrainSizeVert;
    /// <summary>
    /// Bytes the download needs at four bytes per sample, set by CalculateTileCount. The Download
    /// button refuses to start when this exceeds Memory.MemoryAvailable.
    /// </summary>
    private Int64 m_lMemory;
    /// <summary>
    /// Times RenderDatamapsToBackBuffer; the fetch and load times come from Common instead.
    /// </summary>
    private Stopwatch m_swStopwatch = new Stopwatch();
    /// <summary>
    /// Sums of Common.TimeToFetch and Common.TimeToLoad over the tiles of one fetch task. The Fetch
    /// methods zero them, the worker adds to them, and they are shown only after completion.
    /// </summary>
    private Int64 m_lTimeToFetch;
    private Int64 m_lTimeToLoad;
    private Int64 m_lTimeToRender;
    /// <summary>
    /// Level-14 tile at the window's top-left corner. It is computed when Download is pressed and
    /// read by the worker, which adds the section offsets on top.
    /// </summary>
    private Int32 m_iDownloadTileX;
    private Int32 m_iDownloadTileY;
    /// <summary>
    /// Set from the check boxes. The tiles flag is passed to FetchTileTif only, so the PNG download
    /// does not use it; the DEM flag makes completion write the assembled TIF datamap to disk.
    /// </summary>
    private Boolean m_nSaveSourceTiles;
    private String m_zSaveSourceTilesFolder;
    private Boolean m_nSaveSourceDem;
    private String m_zSaveSourceDemFolder;
    /// <summary>
    /// Set while code writes to the editors, combos and favourites list, so that the ValueChanged
    /// and SelectedIndexChanged handlers return at once instead of re-entering and starting another
    /// fetch. Code that sets it true clears it again at the end of the same method; a return placed
    /// in between would leave events blocked.
    /// </summary>
    private Boolean m_nDoBlockEvents;


    #endregion



    #region Construction

    /// <summary>
    /// InitializeComponent must run first, because it creates the controls that
    /// InitializeFormContent configures and attaches their change handlers.
    /// </summary>
    public xformMapper()
    {
      this.InitializeComponent();
      this.InitializeFormContent();
    }

    #endregion



    #region Private Methods

    /// <summary>
    /// Configures controls after the designer code has attached their change handlers, so the whole
    /// method runs with m_nDoBlockEvents set. Without it, setting the combo indexes here would run
    /// the section handler, which renders from datamaps that Load has not yet allocated.
    /// </summary>
    private void InitializeFormContent()
    {
      // AppStarting stays until xformMapper_Shown resets the cursor after the first fetch has been
      // started.
      Cursor.Current = Cursors.AppStarting;

      m_nDoBlockEvents = true;

      // Support for DevExpress Context Help.

      XtraFormx.SetFixedDialogHelpProperties(this);

      // Camera control buttons.

      SimpleButtonx.SetCameraButtonProperties(simpleButtonHome, Resources.imgCameraNavHome);

      SimpleButtonx.SetCameraButtonProperties(simpleButtonN, Resources.imgCameraNavN);

      SimpleButtonx.SetCameraButtonProperties(simpleButtonNE, Resources.imgCameraNavNE);

      SimpleButtonx.SetCameraButtonProperties(simpleButtonE, Resources.imgCameraNavE);

      SimpleButtonx.SetCameraButtonProperties(simpleButtonSE, Resources.imgCameraNavSE);

      SimpleButtonx.SetCameraButtonProperties(simpleButtonS, Resources.imgCameraNavS);

      SimpleButtonx.SetCameraButtonProperties(simpleButtonSW, Resources.imgCameraNavSW);

      SimpleButtonx.SetCameraButtonProperties(simpleButtonW, Resources.imgCameraNavW);

      SimpleButtonx.SetCameraButtonProperties(simpleButtonNW, Resources.imgCameraNavNW);

      // Parameters.

      SpinEditx.MaskNumericDecimal(spinEditZoomLevel);

      // The tile editors accept the full zoom-14 range; the handlers clamp to
      // GetMaximumTileNumber() - 3 for the current zoom.
      SpinEditx.MinimumMaximum(spinEditZoomLevel, ZOOM_MINIMUM, ZOOM_MAXIMUM);

      SpinEditx.MaskNumericDecimal(spinEditTileX);

      SpinEditx.MinimumMaximum(spinEditTileX, TILE_MINIMUM, TILE_MAXIMUM);

      SpinEditx.MaskNumericDecimal(spinEditTileY);

      SpinEditx.MinimumMaximum(spinEditTileY, TILE_MINIMUM, TILE_MAXIMUM);

      // Geographic.

      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLatitude, 4);

      SpinEditx.MinimumMaximum(spinEditLatitude, (Decimal)LATITUDE_MINIMUM, (Decimal)LATITUDE_MAXIMUM);

      SpinEditx.FiringModeDelayExtended(spinEditLatitude, 1500);

      SpinEditx.MaskNumericFixedDecimalPlaces(spinEditLongitude, 4);

      SpinEditx.MinimumMaximum(spinEditLongitude, (Decimal)LONGITUDE_MINIMUM, (Decimal)LONGITUDE_MAXIMUM);

      SpinEditx.FiringModeDelayExtended(spinEditLongitude, 1500);

      // Section.

      ComboBoxEditx.AddRange(comboBoxEditSection, m_zaDownloadSectionList);

      ComboBoxEditx.DisableTextEditor(comboBoxEditSection);

      ComboBoxEditx.SelectIndexZero(comboBoxEditSection);

      // Download level.

      ComboBoxEditx.AddRange(comboBoxEditDownloadLevel, m_zaDownloadLevelList);

      ComboBoxEditx.DisableTextEditor(comboBoxEditDownloadLevel);

      ComboBoxEditx.SelectIndex(comboBoxEditDownloadLevel, 1);

      // Void fill.

      SpinEditx.MaskNumericDecimal(spinEditVoidFillThreshold);

      SpinEditx.MinimumMaximum(spinEditVoidFillThreshold, 1, 1000);

      // The initial void-fill values come from the modifier settings. When a download completes,
      // VoidFix and FillHoles read the spin editors, not the settings.
      spinEditVoidFillThreshold.Value = (Decimal)QUAMERA.HMES.Settings.Modifiers.VoidFillVoidFixThreshold;

      SpinEditx.MaskNumericDecimal(spinEditVoidFillDistance);

      SpinEditx.MinimumMaximum(spinEditVoidFillDistance, 1, 100);

      spinEditVoidFillDistance.Value = (Decimal)QUAMERA.HMES.Settings.Modifiers.VoidFillFillHolesDistance;

      // Background worker.

      pictureBoxActive.Image = Resources.imgAnimEarth32x32;

      pictureBoxActive.Visible = false;

      simpleButtonCancel.Visible = false;

      progressBarControlDownload.Visible = false;

      // The worker reports progress as a count string in UserState and supports CancelAsync; only
      // the download tasks use either.
      m_backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);

      m_backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);

      m_backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);

      m_backgroundWorker.WorkerReportsProgress = true;

      m_backgroundWorker.WorkerSupportsCancellation = true;

      // Memory timer.

      m_timerMemoryRefresh.Enabled = false;

      // Ticks once a second to refresh the available-memory label. It is started in
      // xformMapper_Shown and stopped and disposed in xformMapper_FormClosed.
      m_timerMemoryRefresh.Interval = 1000;

      m_timerMemoryRefresh.Tick += new EventHandler(this.TimerMemoryRefresh_Tick);

      // Elapsed time.

      m_cElapsedTime = new ElapsedTime(1000, false, this.labelControlDownloadElapsedTime);

      // Taskbar.

      m_taskbarAssistant = Editor.xformMain.dlgTaskbarAssistant;

      // The taskbar assistant belongs to the main editor form. This form only switches its
      // progress state in RunBackgroundTask, ProgressChanged and RunWorkerCompleted.
      TaskbarAssistantx.Initialize(m_taskbarAssistant);

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// Allocates the datamaps after the window exists and restores the favourites and the last
    /// view. No fetch starts here; the first one starts in xformMapper_Shown after Refresh has
    /// drawn the form.
    /// </summary>
    private void xformMapper_Load(Object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;

      // Backbuffer.

      backbufferPanelMain.Initialize();

      // BackBuffer exists only after Initialize. Its size, not the 880 composite, sets the scale
      // used in RenderDatamapsToBackBuffer.
      Int32 iViewportWidth = backbufferPanelMain.BackBuffer.Width;

      Int32 iViewportHeight = backbufferPanelMain.BackBuffer.Height;

      labelControlViewportSize.Text = Stringx.JoinWithMultiply(iViewportWidth, iViewportHeight);

      // Datamaps.

      m_cDatamapBB = new Datamap(BACKBUFFER_WIDTH, BACKBUFFER_LENGTH);

      // Scratch tiles at the native sizes; m_cDatamapTIF has twice the PNG edge, 512 against 256.
      m_cDatamapPNG = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamapTIF = new Datamap(TILESIZE_TIF, TILESIZE_TIF);

      m_cDatamap00 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap01 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap02 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap03 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap10 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap11 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap12 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap13 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap20 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap21 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap22 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap23 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap30 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap31 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap32 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamap33 = new Datamap(TILESIZE_PNG, TILESIZE_PNG);

      m_cDatamapResample = new Datamap(BACKBUFFER_TILESIZE, BACKBUFFER_TILESIZE);

      // Favorites.

      Common.FavoritesLoad();

      ComboBoxEditx.AddRange(comboBoxEditFavorites, Common.FavoritesDescriptionList);

      // The restored origin is not clamped here. xformMapper_Shown uses it as stored unless the
      // zoom is at the minimum, in which case Home replaces it.
      m_iZoomLevel = Common.ZoomLevel;

      m_iTileX = Common.TileX;

      m_iTileY = Common.TileY;

      // Save source tiles.

      m_zSaveSourceTilesFolder = Settings.File.CurrentMapperFolder;

      // Both save folders start at the same mapper-folder setting; only choosing a tiles folder
      // writes that setting back.
      buttonEditSaveSourceTilesFolder.Text = m_zSaveSourceTilesFolder;

      // Save source dem.

      m_zSaveSourceDemFolder = Settings.File.CurrentMapperFolder;

      buttonEditSaveSourceDemFolder.Text = m_zSaveSourceDemFolder;

      m_nDoBlockEvents = false;

    }



    /// <summary>
    /// Starts the first fetch. At minimum zoom, FetchHomeTiles resets the origin to 0, 0 and
    /// fetches. Otherwise the stored zoom and tile are pushed into the editors with events blocked,
    /// their coordinates are computed, and all sixteen tiles are fetched.
    /// </summary>
    private void xformMapper_Shown(object sender, EventArgs e)
    {
      m_timerMemoryRefresh.Start();

      // Paints the form before the worker is started.
      this.Refresh();

      if (m_iZoomLevel == ZOOM_MINIMUM)
      {
        this.FetchHomeTiles();
      }

      else
      {
        m_nDoBlockEvents = true;

        spinEditZoomLevel.Value = m_iZoomLevel;

        spinEditTileX.Value = m_iTileX;

        spinEditTileY.Value = m_iTileY;

        spinEditLatitude.Value = (Decimal)this.CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

        spinEditLongitude.Value = (Decimal)this.CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

        this.FetchSixteenTiles();

        m_nDoBlockEvents = false;
      }

      // RunWorkerAsync returns at once, so the default cursor comes back while tiles are still
      // loading; pictureBoxActive remains the busy sign.
      Cursor.Current = Cursors.Default;
    }



    /// <summary>
    /// Saves the view for the next opening, then releases the timer, the elapsed-time display and
    /// the back buffer.
    /// </summary>
    private void xformMapper_FormClosed(object sender, FormClosedEventArgs e)
    {
      Common.ZoomLevel = m_iZoomLevel;

      Common.TileX = m_iTileX;

      Common.TileY = m_iTileY;

      m_timerMemoryRefresh.Stop();

      m_timerMemoryRefresh.Dispose();

      m_cElapsedTime.Dispose();

      backbufferPanelMain.Release();

      if (m_backgroundWorker != null)
      {
        m_backgroundWorker.Dispose();
      }
    }



    /// <summary>
    /// Starts a level-14 download of the current window into Stack.Items[0].Datamap. Sizes come
    /// from the tile counts last set by CalculateTileCount, which runs after each successful
    /// preview fetch and after a section change or a level change. Example: zoom 12, All4x4, TIF
    /// gives 16 x 16 tiles, 16 x 512 = 8192 pixels each way, and 8192 x 8192 x 4 = 268,435,456
    /// bytes in m_lMemory.
    /// </summary>
    private void simpleButtonDownload_Click(object sender, EventArgs e)
    {
      if (m_lMemory > Memory.MemoryAvailable)
      {
        MessageBoxx.Exclamation(Stringx.FormatResourceMultiLine(Resources.zFormExplorer_Error_InsufficentFreeMemory));

        return;
      }

      Int32 iWidth;

      Int32 iLength;

      if (m_eDownloadLevel == EDownloadLevel.Level14TIF3m)
      {
        iWidth = m_iTileCountHorz * TILESIZE_TIF;

        iLength = m_iTileCountVert * TILESIZE_TIF;
      }

      else
      {
        iWidth = m_iTileCountHorz * TILESIZE_PNG;

        iLength = m_iTileCountVert * TILESIZE_PNG;
      }

      // Allocate Terrain Stack Base Datamap.

      if (Datamap.IsNullOrEmpty(Stack.Items[0].Datamap))
      {
        // The base datamap is created when it is missing or empty and then sized for the whole
        // download. A failed Allocate stops here, before any UI state changes.
        Stack.Items[0].Datamap = new Datamap();
      }

      if (!Stack.Items[0].Datamap.Allocate(iWidth, iLength))
      {
        MessageBoxx.Exclamation(Resources.zformExplorer_Error_AllocatingBaseDatamap);

        return;
      }

      // For save source tiles.

      if (m_nSaveSourceTiles)
      {
        // An empty folder falls back to Documents so that the TIF tile save and the DEM write have
        // a path.
        if (String.IsNullOrEmpty(m_zSaveSourceTilesFolder))
        {
          m_zSaveSourceTilesFolder = Folders.DocumentsFolder();
        }
      }

      // For save source dem.

      if (m_nSaveSourceDem)
      {
        if (String.IsNullOrEmpty(m_zSaveSourceDemFolder))
        {
          m_zSaveSourceDemFolder = Folders.DocumentsFolder();
        }
      }

      // Determine the tile numbers to fetch.

      Int32 iTenX = (Int32)Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel));

      // One preview tile spans 2^(14 - zoom) level-14 tiles, so the origin scales by that factor:
      // zoom 12 and tile 100 give 400. The factor is at least 1 for zooms up to 14. The zero guard
      // and the 0..16383 clamps below keep the result inside the level-14 grid.
      if (iTenX == 0) iTenX = 1;

      m_iDownloadTileX = m_iTileX * iTenX;

      m_iDownloadTileY = m_iTileY * iTenX;

      if (m_iDownloadTileX < 0) m_iDownloadTileX = 0;

      if (m_iDownloadTileX > TILE_MAXIMUM) m_iDownloadTileX = TILE_MAXIMUM;

      if (m_iDownloadTileY < 0) m_iDownloadTileY = 0;

      if (m_iDownloadTileY > TILE_MAXIMUM) m_iDownloadTileY = TILE_MAXIMUM;

      // Download fashion.

      m_cElapsedTime.Start();

      // Scale and GIS values are reset before the worker starts; the completion handler fills them
      // from the downloaded data.
      ScaleValues.Default();

      GIS.Common.Default();

      labelControlRenderTime.Text = null;

      pictureBoxActive.Visible = true;

      pictureBoxActive.Refresh();

      simpleButtonCancel.Visible = true;

      progressBarControlDownload.Visible = true;

      // The level combo decides the task. The worker reads the section later, from
      // m_eDownloadSection.
      if (m_eDownloadLevel == EDownloadLevel.Level14PNG6m)
      {
        m_eBackgroundTask = EBackgroundTask.DownloadPNGLevel14;
      }

      else
      {
        m_eBackgroundTask = EBackgroundTask.DownloadTIFLevel14;
      }

      this.RunBackgroundTask();
    }



    /// <summary>
    /// Only sets CancellationPending. The download loops check it after each tile and end with
    /// Result false, so completion skips the processing and the form stays open. The preview fetch
    /// tasks do not check it.
    /// </summary>
    private void simpleButtonCancel_Click(object sender, EventArgs e)
    {
      m_backgroundWorker.CancelAsync();
    }



    /// <summary>
    /// Jumps to a saved favourite. The zoom and origin come from Common by the selected index, the
    /// editors are updated with events blocked, and all sixteen tiles are fetched.
    /// </summary>
    private void comboBoxEditFavorites_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      Int32 iFavoritesIndex = comboBoxEditFavorites.SelectedIndex;

      m_iZoomLevel = Common.GetFavoritesItemZoom(iFavoritesIndex);

      m_iTileX = Common.GetFavoritesItemTileX(iFavoritesIndex);

      m_iTileY = Common.GetFavoritesItemTileY(iFavoritesIndex);

      // The favourite's tiles are clamped so the 4x4 grid stays on the map. Zoom comes from the favourite unchanged.
      Int32 iMaximumTile = this.GetMaximumTileNumber() - 3;

      if (m_iTileX > iMaximumTile) m_iTileX = iMaximumTile;

      if (m_iTileY > iMaximumTile) m_iTileY = iMaximumTile;

      spinEditZoomLevel.Value = m_iZoomLevel;

      spinEditTileX.Value = m_iTileX;

      spinEditTileY.Value = m_iTileY;

      spinEditLatitude.Value = (Decimal)this.CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

      spinEditLongitude.Value = (Decimal)this.CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

      FetchSixteenTiles();

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// Saves the current zoom and origin under a description of at most 40 characters. Commas are
    /// removed because the Paste handler splits on them. The list is rebuilt with events blocked
    /// and the new last entry is selected without triggering a jump.
    /// </summary>
    private void simpleButtonFavoriteAdd_Click(object sender, EventArgs e)
    {
      String zDescription = DevExpress.XtraEditors.XtraInputBox.Show(Resources.zFormExplorer_FavoriteInput_Prompt, Resources.zFormExplorer_FavoriteInput_Title, Resources.zFormExplorer_FavoriteInput_Response);

      if (String.IsNullOrEmpty(zDescription)) return;

      zDescription = Stringx.Left(zDescription, 40);

      zDescription = Stringx.RemoveCommas(zDescription);

      Common.FavoritesAdd(m_iZoomLevel, m_iTileX, m_iTileY, zDescription);

      m_nDoBlockEvents = true;

      ComboBoxEditx.Clear(comboBoxEditFavorites);

      ComboBoxEditx.AddRange(comboBoxEditFavorites, Common.FavoritesDescriptionList);

      ComboBoxEditx.SelectIndexLast(comboBoxEditFavorites);

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// After an OK the list is rebuilt and its text cleared, since the entry shown before may have
    /// been changed or removed.
    /// </summary>
    private void simpleButtonFavoritesEdit_Click(object sender, EventArgs e)
    {
      using (xformFavoritesEdit dlg = new xformFavoritesEdit())
      {
        dlg.ShowDialog();

        if (dlg.DialogResult == DialogResult.OK)
        {
          m_nDoBlockEvents = true;

          ComboBoxEditx.Clear(comboBoxEditFavorites);

          ComboBoxEditx.ClearText(comboBoxEditFavorites);

          ComboBoxEditx.AddRange(comboBoxEditFavorites, Common.FavoritesDescriptionList);

          m_nDoBlockEvents = false;
        }
      }
    }



    /// <summary>
    /// Adds a favourite from clipboard text of the form zoom,tileX,tileY,description, for example
    /// 12,2048,1360,Peak. Exactly four comma-separated parts are needed, so a description
    /// containing a comma is rejected. Any part that does not parse returns without a message.
    /// Values go to the list as parsed; selecting the favourite later clamps the tiles.
    /// </summary>
    private void simpleButtonFavoritePaste_Click(object sender, EventArgs e)
    {
      if (!Clipboard.ContainsText(TextDataFormat.Text)) return;

      String zClipboardText = Clipboard.GetText(TextDataFormat.Text);

      if (String.IsNullOrEmpty(zClipboardText)) return;

      String[] zaParts = zClipboardText.Split(',');

      if (zaParts.Length != 4) return;

      String zZoomLevel = zaParts[0];

      String zTileX = zaParts[1];

      String zTileY = zaParts[2];

      String zDescription = zaParts[3];

      if (!Int32.TryParse(zZoomLevel, out Int32 iZoomLevel)) return;

      if (!Int32.TryParse(zTileX, out Int32 iTileX)) return;

      if (!Int32.TryParse(zTileY, out Int32 iTileY)) return;

      // Commas cannot occur here after the split, so only the length limit is applied.
      zDescription = Stringx.Left(zDescription, 40);

      Common.FavoritesAdd(iZoomLevel, iTileX, iTileY, zDescription);

      m_nDoBlockEvents = true;

      ComboBoxEditx.Clear(comboBoxEditFavorites);

      ComboBoxEditx.ClearText(comboBoxEditFavorites);

      ComboBoxEditx.AddRange(comboBoxEditFavorites, Common.FavoritesDescriptionList);

      m_nDoBlockEvents = false;

      MessageBoxx.Information("The new favorite was added to the list.");
    }



    /// <summary>
    /// Clears the favourite selection under the block flag, so the combo handler does not jump back
    /// to it; FetchHomeTiles also sets and clears the flag itself.
    /// </summary>
    private void simpleButtonHome_Click(object sender, EventArgs e)
    {
      m_nDoBlockEvents = true;

      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      this.FetchHomeTiles();

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// Moves the window one tile north and stops at the top tile row. FetchFourTilesN shifts the
    /// cached rows down and fetches only the new top row.
    /// </summary>
    private void simpleButtonN_Click(object sender, EventArgs e)
    {
      if (m_iTileY == TILE_MINIMUM) return;

      m_nDoBlockEvents = true;

      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      m_iTileY--;

      spinEditTileY.Value = m_iTileY;

      spinEditLatitude.Value = (Decimal)this.CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

      this.FetchFourTilesN();

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// Diagonal moves step on each axis that still has room and choose the fetch by which axes
    /// moved: both axes gives seven tiles, one axis gives four. Example: at tileY 0 with room to
    /// the east, only X grows and FetchFourTilesE runs.
    /// </summary>
    private void simpleButtonNE_Click(object sender, EventArgs e)
    {
      Boolean nIsYGo = false;

      Boolean nIsXGo = false;

      if (m_iTileY > TILE_MINIMUM)
      {
        nIsYGo = true;
      }

      if (m_iTileX < this.GetMaximumTileNumber() - 3)
      {
        nIsXGo = true;
      }

      if (!nIsYGo && !nIsXGo) return;

      m_nDoBlockEvents = true;

      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      if (nIsYGo)
      {
        m_iTileY--;
      }
      if (nIsXGo)
      {
        m_iTileX++;
      }

      spinEditTileX.Value = m_iTileX;

      spinEditTileY.Value = m_iTileY;

      spinEditLatitude.Value = (Decimal)this.CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

      spinEditLongitude.Value = (Decimal)this.CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

      if (nIsYGo && nIsXGo)
      {
        this.FetchSevenTilesNE();
      }
      else if (nIsYGo)
      {
        this.FetchFourTilesN();
      }
      else if (nIsXGo)
      {
        this.FetchFourTilesE();
      }

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// The east limit is GetMaximumTileNumber() - 3, so the rightmost column at m_iTileX + 3 stays
    /// on the map; at zoom 3 the limit is 8 - 1 - 3 = 4.
    /// </summary>
    private void simpleButtonE_Click(object sender, EventArgs e)
    {
      if (m_iTileX == this.GetMaximumTileNumber() - 3) return;

      m_nDoBlockEvents = true;
      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      m_iTileX++;

      spinEditTileX.Value = m_iTileX;

      spinEditLongitude.Value = (Decimal)this.CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

      this.FetchFourTilesE();

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// South-east: Y and X each grow while below GetMaximumTileNumber() - 3.
    /// </summary>
    private void simpleButtonSE_Click(object sender, EventArgs e)
    {
      Boolean nIsYGo = false;

      Boolean nIsXGo = false;

      if (m_iTileY < this.GetMaximumTileNumber() - 3)
      {
        nIsYGo = true;
      }

      if (m_iTileX < this.GetMaximumTileNumber() - 3)
      {
        nIsXGo = true;
      }

      if (!nIsYGo && !nIsXGo) return;

      m_nDoBlockEvents = true;

      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      if (nIsYGo)
      {
        m_iTileY++;
      }
      if (nIsXGo)
      {
        m_iTileX++;
      }

      spinEditTileX.Value = m_iTileX;

      spinEditTileY.Value = m_iTileY;

      spinEditLatitude.Value = (Decimal)this.CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

      spinEditLongitude.Value = (Decimal)this.CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

      if (nIsYGo && nIsXGo)
      {
        this.FetchSevenTilesSE();
      }
      else if (nIsYGo)
      {
        this.FetchFourTilesS();
      }
      else if (nIsXGo)
      {
        this.FetchFourTilesE();
      }

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// Mirrors the north move; the bottom row, m_iTileY + 3, is the one fetched.
    /// </summary>
    private void simpleButtonS_Click(object sender, EventArgs e)
    {
      if (m_iTileY == this.GetMaximumTileNumber() - 3) return;

      m_nDoBlockEvents = true;
      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      m_iTileY++;

      spinEditTileY.Value = m_iTileY;

      spinEditLatitude.Value = (Decimal)this.CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

      this.FetchFourTilesS();

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// South-west: Y grows toward the bottom limit and X falls toward 0.
    /// </summary>
    private void simpleButtonSW_Click(object sender, EventArgs e)
    {
      Boolean nIsYGo = false;

      Boolean nIsXGo = false;

      if (m_iTileY < this.GetMaximumTileNumber() - 3)
      {
        nIsYGo = true;
      }

      if (m_iTileX > TILE_MINIMUM)
      {
        nIsXGo = true;
      }

      if (!nIsYGo && !nIsXGo) return;

      m_nDoBlockEvents = true;

      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      if (nIsYGo)
      {
        m_iTileY++;
      }
      if (nIsXGo)
      {
        m_iTileX--;
      }

      spinEditTileX.Value = m_iTileX;

      spinEditTileY.Value = m_iTileY;

      spinEditLatitude.Value = (Decimal)this.CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

      spinEditLongitude.Value = (Decimal)this.CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

      if (nIsYGo && nIsXGo)
      {
        this.FetchSevenTilesSW();
      }
      else if (nIsYGo)
      {
        this.FetchFourTilesS();
      }
      else if (nIsXGo)
      {
        this.FetchFourTilesW();
      }

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// West stops at tile 0. FetchFourTilesW shifts the columns right and fetches the new left
    /// column.
    /// </summary>
    private void simpleButtonW_Click(object sender, EventArgs e)
    {
      if (m_iTileX == TILE_MINIMUM) return;

      m_nDoBlockEvents = true;
      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      m_iTileX--;

      spinEditTileX.Value = m_iTileX;

      spinEditLongitude.Value = (Decimal)this.CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

      this.FetchFourTilesW();

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// North-west: both axes fall toward 0.
    /// </summary>
    private void simpleButtonNW_Click(object sender, EventArgs e)
    {
      Boolean nIsYGo = false;

      Boolean nIsXGo = false;

      if (m_iTileY > TILE_MINIMUM)
      {
        nIsYGo = true;
      }

      if (m_iTileX > TILE_MINIMUM)
      {
        nIsXGo = true;
      }

      if (!nIsYGo && !nIsXGo) return;

      m_nDoBlockEvents = true;

      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      if (nIsYGo)
      {
        m_iTileY--;
      }

      if (nIsXGo)
      {
        m_iTileX--;
      }

      spinEditTileX.Value = m_iTileX;

      spinEditTileY.Value = m_iTileY;

      spinEditLatitude.Value = (Decimal)this.CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

      spinEditLongitude.Value = (Decimal)this.CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

      if (nIsYGo && nIsXGo)
      {
        this.FetchSevenTilesNW();
      }
      else if (nIsYGo)
      {
        this.FetchFourTilesN();
      }
      else if (nIsXGo)
      {
        this.FetchFourTilesW();
      }

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// Changing the zoom rescales the origin one level per step. Zooming in, each step maps t to (t
    /// + 1) x 2; zooming out, to (t + 1) / 2 with integer division. Example: zoom 4 tile 5 to zoom
    /// 6 gives 12 then 26, and going back to zoom 4 gives 13 then 7. The result is clamped to
    /// 0..max - 3 for the new zoom before the editors are updated and all sixteen tiles are
    /// fetched.
    /// </summary>
    private void spinEditZoomLevel_ValueChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      Int32 iZoomLevel = (Int32)spinEditZoomLevel.Value;

      // Ignores a ValueChanged that leaves the zoom unchanged, which avoids a needless
      // sixteen-tile fetch.
      if (iZoomLevel == m_iZoomLevel) return;

      m_nDoBlockEvents = true;

      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      if (iZoomLevel > m_iZoomLevel)
      {
        Int32 iZoomIncrements = iZoomLevel - m_iZoomLevel;

        for (Int32 i = 0; i < iZoomIncrements; i++)
        {
          m_iTileX = (m_iTileX + 1) * 2;

          m_iTileY = (m_iTileY + 1) * 2;
        }
      }
      else
      {
        Int32 iZoomIncrements = m_iZoomLevel - iZoomLevel;

        for (Int32 i = 0; i < iZoomIncrements; i++)
        {
          m_iTileX = (m_iTileX + 1) / 2;

          m_iTileY = (m_iTileY + 1) / 2;
        }
      }

      // The new zoom must be stored before the clamp, because GetMaximumTileNumber reads
      // m_iZoomLevel.
      m_iZoomLevel = iZoomLevel;

      if (m_iTileX < TILE_MINIMUM) m_iTileX = TILE_MINIMUM;

      if (m_iTileY < TILE_MINIMUM) m_iTileY = TILE_MINIMUM;

      Int32 iMaximumTile = this.GetMaximumTileNumber() - 3;

      if (m_iTileX > iMaximumTile) m_iTileX = iMaximumTile;

      if (m_iTileY > iMaximumTile) m_iTileY = iMaximumTile;

      spinEditTileX.Value = m_iTileX;

      spinEditTileY.Value = m_iTileY;

      spinEditLatitude.Value = (Decimal)this.CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

      spinEditLongitude.Value = (Decimal)this.CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

      this.FetchSixteenTiles();

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// Takes a typed tile X, clamps it to the current zoom's last origin, and writes the clamped
    /// value back while events are blocked; the editor's own range only enforces 0..16383.
    /// </summary>
    private void spinEditTileX_ValueChanged(Object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      m_iTileX = (Int32)spinEditTileX.Value;

      Int32 iMaximumTile = this.GetMaximumTileNumber() - 3;

      if (m_iTileX > iMaximumTile)
      {
        m_iTileX = iMaximumTile;

        spinEditTileX.Value = iMaximumTile;
      }

      // The longitude follows the tile's west edge, not any value the user had typed there.
      spinEditLongitude.Value = (Decimal)CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

      this.FetchSixteenTiles();

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// Same as the X handler, for the Y axis.
    /// </summary>
    private void spinEditTileY_ValueChanged(Object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      m_iTileY = (Int32)spinEditTileY.Value;

      Int32 iMaximumTile = this.GetMaximumTileNumber() - 3;

      if (m_iTileY > iMaximumTile)
      {
        m_iTileY = iMaximumTile;

        spinEditTileY.Value = iMaximumTile;
      }

      spinEditLatitude.Value = (Decimal)CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

      this.FetchSixteenTiles();

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// Converts an edited latitude to a tile row and fetches. The longitude editor is left alone,
    /// and the latitude editor keeps the typed value instead of snapping to the tile edge.
    /// </summary>
    private void spinEditLatitude_ValueChanged(Object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      Double dLatitude = (Double)spinEditLatitude.Value;

      // The latitude maps to the top row of the view, and the result is clamped to the last valid
      // origin at the current zoom.
      Int32 iTileY = this.CalculateLatitudeToTileY(dLatitude, m_iZoomLevel);

      if (iTileY < TILE_MINIMUM) iTileY = TILE_MINIMUM;

      if (iTileY > this.GetMaximumTileNumber() - 3) iTileY = this.GetMaximumTileNumber() - 3;

      m_iTileY = iTileY;

      spinEditTileY.Value = iTileY;

      this.FetchSixteenTiles();

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// Longitude to tile column is (lon + 180) / 360 x 2^zoom, floored. Example at zoom 5: 10
    /// degrees gives 190 / 360 x 32 = 16.9, so tile 16, clamped to at most 32 - 1 - 3 = 28.
    /// </summary>
    private void spinEditLongitude_ValueChanged(Object sender, EventArgs e)
    {
      if (m_nDoBlockEvents) return;

      m_nDoBlockEvents = true;

      ComboBoxEditx.SelectIndexBlank(comboBoxEditFavorites);

      Double dLongitude = (Double)spinEditLongitude.Value;

      Int32 iTileX = this.CalculateLongitudeToTileX(dLongitude, m_iZoomLevel);

      if (iTileX < TILE_MINIMUM) iTileX = TILE_MINIMUM;

      if (iTileX > this.GetMaximumTileNumber() - 3) iTileX = this.GetMaximumTileNumber() - 3;

      m_iTileX = iTileX;

      spinEditTileX.Value = iTileX;

      this.FetchSixteenTiles();

      m_nDoBlockEvents = false;
    }



    /// <summary>
    /// Re-renders from the cached tiles to move the red overlay, without a fetch, and recalculates
    /// the download size for the section.
    /// </summary>
    private void comboBoxEditSection_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      m_eDownloadSection = (EDownloadSection)comboBoxEditSection.SelectedIndex;

      this.RenderDatamapsToBackBuffer();

      this.CalculateTileCount();
    }



    /// <summary>
    /// Only the size and memory figures depend on the level; the preview stays as it is.
    /// </summary>
    private void comboBoxEditDownloadLevel_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (m_nDoBlockEvents)
        return;

      if (comboBoxEditDownloadLevel.SelectedIndex == 0)
      {
        m_eDownloadLevel = EDownloadLevel.Level14PNG6m;
      }

      else
      {
        m_eDownloadLevel = EDownloadLevel.Level14TIF3m;
      }

      this.CalculateTileCount();
    }



    private void checkEditSaveSourceTiles_CheckedChanged(object sender, EventArgs e)
    {
      m_nSaveSourceTiles = checkEditSaveSourceTiles.Checked;
    }



    /// <summary>
    /// The chosen tiles folder is also saved as the current mapper folder, which xformMapper_Load
    /// reads for both folder fields next time.
    /// </summary>
    private void buttonEditSaveSourceTilesFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      using (XtraFolderBrowserDialog dlgOpenFolder = new XtraFolderBrowserDialog())
      {
        dlgOpenFolder.Description = "Browse for Tile Save Folder";

        dlgOpenFolder.ShowNewFolderButton = true;

        dlgOpenFolder.RootFolder = Environment.SpecialFolder.Desktop;

        dlgOpenFolder.SelectedPath = m_zSaveSourceTilesFolder;

        if (dlgOpenFolder.ShowDialog() == DialogResult.OK)
        {
          buttonEditSaveSourceTilesFolder.Text = Path.Qualify(dlgOpenFolder.SelectedPath);

          m_zSaveSourceTilesFolder = Path.Qualify(dlgOpenFolder.SelectedPath);

          Settings.File.CurrentMapperFolder = m_zSaveSourceTilesFolder;
        }
      }
    }



    private void checkEditSaveSourceDem_CheckedChanged(object sender, EventArgs e)
    {
      m_nSaveSourceDem = checkEditSaveSourceDem.Checked;
    }



    /// <summary>
    /// Unlike the tiles folder, this choice is not written to settings.
    /// </summary>
    private void buttonEditSaveSourceDemFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      using (XtraFolderBrowserDialog dlgOpenFolder = new XtraFolderBrowserDialog())
      {
        dlgOpenFolder.Description = "Browse for DEM Save Folder";

        dlgOpenFolder.ShowNewFolderButton = true;

        dlgOpenFolder.RootFolder = Environment.SpecialFolder.Desktop;

        dlgOpenFolder.SelectedPath = m_zSaveSourceDemFolder;

        if (dlgOpenFolder.ShowDialog() == DialogResult.OK)
        {
          buttonEditSaveSourceDemFolder.Text = Path.Qualify(dlgOpenFolder.SelectedPath);

          m_zSaveSourceDemFolder = Path.Qualify(dlgOpenFolder.SelectedPath);
        }
      }
    }



    /// <summary>
    /// Memory.GetProperties refreshes MemoryAvailable, which the Download button also reads for its
    /// memory check.
    /// </summary>
    private void TimerMemoryRefresh_Tick(Object sender, EventArgs e)
    {
      Memory.GetProperties();

      labelControlMemoryAvailableValue.Text = Stringx.FormatMemorySize(Memory.MemoryAvailable, 2);

      if (m_timerMemoryRefresh.Interval != 1000)
      {
        m_timerMemoryRefresh.Interval = 1000;
      }
    }



    /// <summary>
    /// Each context-help handler shows a resource string for its control at the cursor; the
    /// favourites combo's handler shows nothing.
    /// </summary>
    private void simpleButtonClose_HelpRequested(Object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
    }



    private void simpleButtonDownload_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonDownload, Resources.zFormExplorer_ContextHelp_Download, Cursor.Position);
    }



    private void simpleButtonCancel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonCancel, Resources.zFormExplorer_ContextHelp_Cancel, Cursor.Position);
    }



    private void comboBoxEditFavorites_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
    }



    private void simpleButtonFavoriteAdd_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonFavoriteAdd, Resources.zFormExplorer_ContextHelp_FavoriteAdd, Cursor.Position);
    }



    private void simpleButtonFavoriteEdit_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonFavoriteEdit, Resources.zFormExplorer_ContextHelp_FavoriteEdit, Cursor.Position);
    }



    private void simpleButtonFavoritePaste_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonFavoritePaste, Resources.zFormExplorer_ContextHelp_FavoritePaste, Cursor.Position);
    }



    private void simpleButtonHome_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonHome, Resources.zFormExplorer_ContextHelp_Home, Cursor.Position);
    }



    private void simpleButtonN_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonN, Resources.zFormExplorer_ContextHelp_N, Cursor.Position);
    }



    private void simpleButtonNE_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonNE, Resources.zFormExplorer_ContextHelp_NE, Cursor.Position);
    }



    private void simpleButtonE_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonE, Resources.zFormExplorer_ContextHelp_E, Cursor.Position);
    }



    private void simpleButtonSE_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonSE, Resources.zFormExplorer_ContextHelp_SE, Cursor.Position);
    }



    private void simpleButtonS_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonS, Resources.zFormExplorer_ContextHelp_S, Cursor.Position);
    }



    private void simpleButtonSW_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonSW, Resources.zFormExplorer_ContextHelp_SW, Cursor.Position);
    }



    private void simpleButtonW_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonW, Resources.zFormExplorer_ContextHelp_W, Cursor.Position);
    }



    private void simpleButtonNW_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(simpleButtonNW, Resources.zFormExplorer_ContextHelp_NW, Cursor.Position);
    }



    private void spinEditZoomLevel_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditZoomLevel, Resources.zFormExplorer_ContextHelp_ZoomLevel, Cursor.Position);
    }



    private void spinEditTileX_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditTileX, Resources.zFormExplorer_ContextHelp_TileX, Cursor.Position);
    }



    private void spinEditTileY_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditTileY, Resources.zFormExplorer_ContextHelp_TileY, Cursor.Position);
    }



    private void spinEditLatitude_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditLatitude, Resources.zFormExplorer_ContextHelp_Latitude, Cursor.Position);
    }



    private void spinEditLongitude_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditLongitude, Resources.zFormExplorer_ContextHelp_Longitude, Cursor.Position);
    }



    private void checkEditVoidFill_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(checkEditVoidFill, Resources.zFormExplorer_ContextHelp_DoVoidFill, Cursor.Position);
    }



    private void spinEditVoidFillThreshold_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditVoidFillThreshold, Resources.zFormExplorer_ContextHelp_VoidFillVoidFixThreshold, Cursor.Position);
    }



    private void spinEditVoidFillDistance_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(spinEditVoidFillDistance, Resources.zFormExplorer_ContextHelp_VoidFillFillHolesDistance, Cursor.Position);
    }



    private void checkEditSaveSourceTiles_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(checkEditSaveSourceTiles, Resources.zFormExplorer_ContextHelp_SaveSourceTiles, Cursor.Position);
    }



    private void buttonEditSaveSourceTilesFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(buttonEditSaveSourceTilesFolder, Resources.zFormExplorer_ContextHelp_SaveSourceFilesFolder, Cursor.Position);
    }



    private void checkEditSaveSourceDem_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(checkEditSaveSourceDem, Resources.zFormExplorer_ContextHelp_SaveSourceDem, Cursor.Position);
    }



    private void buttonEditSaveSourceDemFolder_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      Help.ShowPopup(buttonEditSaveSourceDemFolder, Resources.zFormExplorer_ContextHelp_SaveSourceDemFolder, Cursor.Position);
    }




    // Datamap Manipulation ----------------------------------------------------

    private void CalculateTileCount()
    {
      // Level-14 tiles along one side. The full window needs 2^(15 - zoom) x 2, that is 4 preview
      // tiles of 2^(14 - zoom) each; a 3x3 section needs x 1.5, that is 3 preview tiles. Example
      // at zoom 12: 8 x 2 = 16 and 8 x 1.5 = 12; at zoom 14 they are 4 and 3.
      switch (m_eDownloadSection)
      {
        case EDownloadSection.All4x4:
        default:

          m_iTileCountHorz = (Int32)(Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel + 1)) * 2d);

          m_iTileCountVert = (Int32)(Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel + 1)) * 2d);

          break;

        case EDownloadSection.TopLeft3x3:
        case EDownloadSection.TopRight3x3:
        case EDownloadSection.BottomLeft3x3:
        case EDownloadSection.BottomRight3x3:

          m_iTileCountHorz = (Int32)(Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel + 1)) * 1.5);

          m_iTileCountVert = (Int32)(Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel + 1)) * 1.5);

          break;
      }

      // Shown as width x height = total, for example 16 x 16 = 256 tiles.
      labelControlTileCountValue.Text = Stringx.FormatDimensionsSpaced(m_iTileCountHorz, m_iTileCountVert) + " = " + Convert.ToString(m_iTileCountHorz * m_iTileCountVert) + " " + Resources.z_tiles;

      if (m_eDownloadLevel == EDownloadLevel.Level14PNG6m)
      {
        m_iTerrainSizeHorz = m_iTileCountHorz * TILESIZE_PNG;

        m_iTerrainSizeVert = m_iTileCountVert * TILESIZE_PNG;
      }
      else
      {
        m_iTerrainSizeHorz = m_iTileCountHorz * TILESIZE_TIF;

        m_iTerrainSizeVert = m_iTileCountVert * TILESIZE_TIF;
      }

      labelControlTerrainSizeValue.Text = Stringx.FormatDimensionsSpaced(m_iTerrainSizeHorz, m_iTerrainSizeVert);

      if (m_eDownloadLevel == EDownloadLevel.Level14PNG6m)
      {
        // Four bytes per sample. PNG at zoom 12 with the full window: 16 x 256 = 4096 each way,
        // and 4096 x 4096 x 4 = 67,108,864 bytes. The Int64 factors keep the product from
        // overflowing Int32 at low zoom: at zoom 2 the TIF grid is 16384 x 512 = 8,388,608 pixels
        // per side.
        m_lMemory = m_iTileCountHorz * 256L * (m_iTileCountVert * 256L) * 4L;
      }

      else
      {
        m_lMemory = m_iTileCountHorz * (Int64)TILESIZE_TIF * (m_iTileCountVert * (Int64)TILESIZE_TIF) * 4L;
      }

      labelControlMemoryRequiredValue.Text = Stringx.FormatMemorySize(m_lMemory);
    }



    /// <summary>
    /// Web Mercator latitude to tile row: y = floor((1 - ln(tan(lat) + sec(lat)) / pi) / 2 x
    /// 2^zoom). Example: 0 degrees at zoom 3 gives (1 - 0) / 2 x 8 = 4. Callers clamp the result to
    /// the valid origins.
    /// </summary>
    private Int32 CalculateLatitudeToTileY(Double dLatitude, Int32 iZoomLevel)
    {
      Int32 iTileY = (Int32)Math.Floor((1 - Math.Log(Math.Tan(ToRadians(dLatitude)) + 1 / Math.Cos(ToRadians(dLatitude))) / Math.PI) / 2 * (1 << iZoomLevel));

      return iTileY;
    }



    private Double ToRadians(Double degrees) { return degrees * Math.PI / 180; }



    /// <summary>
    /// Longitude to tile column on the 2^zoom grid. -180 gives 0 and 180 gives 2^zoom, one past the
    /// last column, so callers clamp.
    /// </summary>
    private Int32 CalculateLongitudeToTileX(Double dLongitude, Int32 iZoomLevel)
    {
      Int32 iTileX = (Int32)Math.Floor((dLongitude + 180) / 360 * (1 << iZoomLevel));

      return iTileX;
    }



    /// <summary>
    /// Inverse of the row formula, giving the latitude of the tile's north edge: n = pi - 2 pi y /
    /// 2^zoom, lat = atan(sinh(n)) in degrees, with sinh written as 0.5 (e^n - e^-n). Example: y =
    /// 0 gives n = pi and about 85.0511 degrees; y = 2^(zoom - 1) gives 0.
    /// </summary>
    private Double CalculateTileYToLatitude(Int32 iTileY, Int32 iZoomLevel)
    {
      Double dLatitude = Math.PI - 2 * Math.PI * iTileY / (1 << iZoomLevel);

      Double dResult = (180.0 / Math.PI * Math.Atan(0.5 * (Math.Exp(dLatitude) - Math.Exp(-dLatitude))));

      return dResult;
    }



    /// <summary>
    /// West edge of tile column x is x / 2^zoom x 360 - 180; for example, tile 0 is -180 and tile
    /// 16 at zoom 5 is 0.
    /// </summary>
    private Double CalculateTileXToLongitude(Int32 iTileX, Int32 iZoomLevel)
    {
      return iTileX / (Double)(1 << iZoomLevel) * 360 - 180;
    }



    /// <summary>
    /// The listed inputs, including Close and Download, are switched off while the worker runs.
    /// This stops the fields it reads, such as the tiles, zoom and section, from changing under it,
    /// and stops a second RunWorkerAsync. The Cancel button is not in this list and stays usable.
    /// </summary>
    private void EnableControls(Boolean nEnable)
    {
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

      spinEditZoomLevel.Enabled = nEnable;

      spinEditTileX.Enabled = nEnable;

      spinEditTileY.Enabled = nEnable;

      spinEditLatitude.Enabled = nEnable;

      spinEditLongitude.Enabled = nEnable;

      comboBoxEditSection.Enabled = nEnable;

      comboBoxEditDownloadLevel.Enabled = nEnable;

      checkEditVoidFill.Enabled = nEnable;

      spinEditVoidFillThreshold.Enabled = nEnable;

      spinEditVoidFillDistance.Enabled = nEnable;

      checkEditSaveSourceTiles.Enabled = nEnable;

      buttonEditSaveSourceTilesFolder.Enabled = nEnable;

      checkEditSaveSourceDem.Enabled = nEnable;

      buttonEditSaveSourceDemFolder.Enabled = nEnable;

      simpleButtonClose.Enabled = nEnable;

      simpleButtonDownload.Enabled = nEnable;
    }



    /// <summary>
    /// One step north: rows 0 to 2 are copied down one row, bottom rows first, so each source is
    /// copied before it is overwritten. Row 0 is left for the worker to fetch.
    /// </summary>
    private void FetchFourTilesN()
    {
      pictureBoxActive.Visible = true;

      pictureBoxActive.Refresh();

      m_cDatamap03.Copy(m_cDatamap02);

      m_cDatamap13.Copy(m_cDatamap12);

      m_cDatamap23.Copy(m_cDatamap22);

      m_cDatamap33.Copy(m_cDatamap32);

      m_cDatamap02.Copy(m_cDatamap01);

      m_cDatamap12.Copy(m_cDatamap11);

      m_cDatamap22.Copy(m_cDatamap21);

      m_cDatamap32.Copy(m_cDatamap31);

      m_cDatamap01.Copy(m_cDatamap00);

      m_cDatamap11.Copy(m_cDatamap10);

      m_cDatamap21.Copy(m_cDatamap20);

      m_cDatamap31.Copy(m_cDatamap30);

      // The timers restart at zero so that the displayed totals cover only this task's tiles.
      m_lTimeToFetch = 0;

      m_lTimeToLoad = 0;

      m_eBackgroundTask = EBackgroundTask.FetchFourTilesN;

      this.RunBackgroundTask();
    }



    /// <summary>
    /// One step east: columns 1 to 3 move left one column, leftmost targets first, leaving column 3
    /// to fetch.
    /// </summary>
    private void FetchFourTilesE()
    {
      pictureBoxActive.Visible = true;

      pictureBoxActive.Refresh();

      m_cDatamap00.Copy(m_cDatamap10);

      m_cDatamap01.Copy(m_cDatamap11);

      m_cDatamap02.Copy(m_cDatamap12);

      m_cDatamap03.Copy(m_cDatamap13);

      m_cDatamap10.Copy(m_cDatamap20);

      m_cDatamap11.Copy(m_cDatamap21);

      m_cDatamap12.Copy(m_cDatamap22);

      m_cDatamap13.Copy(m_cDatamap23);

      m_cDatamap20.Copy(m_cDatamap30);

      m_cDatamap21.Copy(m_cDatamap31);

      m_cDatamap22.Copy(m_cDatamap32);

      m_cDatamap23.Copy(m_cDatamap33);

      m_lTimeToFetch = 0;

      m_lTimeToLoad = 0;

      m_eBackgroundTask = EBackgroundTask.FetchFourTilesE;

      this.RunBackgroundTask();
    }



    /// <summary>
    /// One step west: columns 0 to 2 move right, starting from the right so no source is
    /// overwritten first, leaving column 0 to fetch.
    /// </summary>
    private void FetchFourTilesW()
    {
      pictureBoxActive.Visible = true;

      pictureBoxActive.Refresh();

      m_cDatamap30.Copy(m_cDatamap20);

      m_cDatamap31.Copy(m_cDatamap21);

      m_cDatamap32.Copy(m_cDatamap22);

      m_cDatamap33.Copy(m_cDatamap23);

      m_cDatamap20.Copy(m_cDatamap10);

      m_cDatamap21.Copy(m_cDatamap11);

      m_cDatamap22.Copy(m_cDatamap12);

      m_cDatamap23.Copy(m_cDatamap13);

      m_cDatamap10.Copy(m_cDatamap00);

      m_cDatamap11.Copy(m_cDatamap01);

      m_cDatamap12.Copy(m_cDatamap02);

      m_cDatamap13.Copy(m_cDatamap03);

      m_lTimeToFetch = 0;

      m_lTimeToLoad = 0;

      m_eBackgroundTask = EBackgroundTask.FetchFourTilesW;

      this.RunBackgroundTask();
    }



    /// <summary>
    /// One step south: rows 1 to 3 move up, top targets first, leaving row 3 to fetch.
    /// </summary>
    private void FetchFourTilesS()
    {
      pictureBoxActive.Visible = true;

      pictureBoxActive.Refresh();

      m_cDatamap00.Copy(m_cDatamap01);

      m_cDatamap10.Copy(m_cDatamap11);

      m_cDatamap20.Copy(m_cDatamap21);

      m_cDatamap30.Copy(m_cDatamap31);

      m_cDatamap01.Copy(m_cDatamap02);

      m_cDatamap11.Copy(m_cDatamap12);

      m_cDatamap21.Copy(m_cDatamap22);

      m_cDatamap31.Copy(m_cDatamap32);

      m_cDatamap02.Copy(m_cDatamap03);

      m_cDatamap12.Copy(m_cDatamap13);

      m_cDatamap22.Copy(m_cDatamap23);

      m_cDatamap32.Copy(m_cDatamap33);

      m_lTimeToFetch = 0;

      m_lTimeToLoad = 0;

      m_eBackgroundTask = EBackgroundTask.FetchFourTilesS;

      this.RunBackgroundTask();
    }



    /// <summary>
    /// Diagonal north-east: each kept tile moves one column left and one row down, so new cell (c,
    /// r) takes old (c + 1, r - 1), nine tiles in all. The copies are ordered so a cell is read
    /// before it is overwritten; for example, 02 takes 11 before 11 takes 20. Row 0 and the rest of
    /// column 3 are left to fetch.
    /// </summary>
    private void FetchSevenTilesNE()
    {
      pictureBoxActive.Visible = true;

      pictureBoxActive.Refresh();

      m_cDatamap03.Copy(m_cDatamap12);

      m_cDatamap02.Copy(m_cDatamap11);

      m_cDatamap12.Copy(m_cDatamap21);

      m_cDatamap13.Copy(m_cDatamap22);

      m_cDatamap01.Copy(m_cDatamap10);

      m_cDatamap11.Copy(m_cDatamap20);

      m_cDatamap21.Copy(m_cDatamap30);

      m_cDatamap22.Copy(m_cDatamap31);

      m_cDatamap23.Copy(m_cDatamap32);

      m_lTimeToFetch = 0;

      m_lTimeToLoad = 0;

      m_eBackgroundTask = EBackgroundTask.FetchSevenTilesNE;

      this.RunBackgroundTask();
    }



    /// <summary>
    /// North-west: new cell (c, r) takes old (c - 1, r - 1); row 0 and the rest of column 0 are
    /// fetched.
    /// </summary>
    private void FetchSevenTilesNW()
    {
      pictureBoxActive.Visible = true;

      pictureBoxActive.Refresh();

      m_cDatamap33.Copy(m_cDatamap22);

      m_cDatamap23.Copy(m_cDatamap12);

      m_cDatamap22.Copy(m_cDatamap11);

      m_cDatamap32.Copy(m_cDatamap21);

      m_cDatamap13.Copy(m_cDatamap02);

      m_cDatamap12.Copy(m_cDatamap01);

      m_cDatamap11.Copy(m_cDatamap00);

      m_cDatamap21.Copy(m_cDatamap10);

      m_cDatamap31.Copy(m_cDatamap20);

      m_lTimeToFetch = 0;

      m_lTimeToLoad = 0;

      m_eBackgroundTask = EBackgroundTask.FetchSevenTilesNW;

      this.RunBackgroundTask();
    }



    /// <summary>
    /// South-east: new cell (c, r) takes old (c + 1, r + 1); row 3 and the rest of column 3 are
    /// fetched.
    /// </summary>
    private void FetchSevenTilesSE()
    {
      pictureBoxActive.Visible = true;

      pictureBoxActive.Refresh();

      m_cDatamap00.Copy(m_cDatamap11);

      m_cDatamap01.Copy(m_cDatamap12);

      m_cDatamap11.Copy(m_cDatamap22);

      m_cDatamap10.Copy(m_cDatamap21);

      m_cDatamap02.Copy(m_cDatamap13);

      m_cDatamap12.Copy(m_cDatamap23);

      m_cDatamap22.Copy(m_cDatamap33);

      m_cDatamap21.Copy(m_cDatamap32);

      m_cDatamap20.Copy(m_cDatamap31);

      m_lTimeToFetch = 0;

      m_lTimeToLoad = 0;

      m_eBackgroundTask = EBackgroundTask.FetchSevenTilesSE;

      this.RunBackgroundTask();
    }



    /// <summary>
    /// South-west: new cell (c, r) takes old (c - 1, r + 1); column 0 and the rest of row 3 are
    /// fetched.
    /// </summary>
    private void FetchSevenTilesSW()
    {
      pictureBoxActive.Visible = true;

      pictureBoxActive.Refresh();

      m_cDatamap30.Copy(m_cDatamap21);

      m_cDatamap20.Copy(m_cDatamap11);

      m_cDatamap21.Copy(m_cDatamap12);

      m_cDatamap31.Copy(m_cDatamap22);

      m_cDatamap10.Copy(m_cDatamap01);

      m_cDatamap11.Copy(m_cDatamap02);

      m_cDatamap12.Copy(m_cDatamap03);

      m_cDatamap22.Copy(m_cDatamap13);

      m_cDatamap32.Copy(m_cDatamap23);

      m_lTimeToFetch = 0;

      m_lTimeToLoad = 0;

      m_eBackgroundTask = EBackgroundTask.FetchSevenTilesSW;

      this.RunBackgroundTask();
    }



    /// <summary>
    /// No shift is done, because every cached tile is replaced.
    /// </summary>
    private void FetchSixteenTiles()
    {
      pictureBoxActive.Visible = true;

      pictureBoxActive.Refresh();

      m_lTimeToFetch = 0;

      m_lTimeToLoad = 0;

      m_eBackgroundTask = EBackgroundTask.FetchSixteenTiles;

      this.RunBackgroundTask();
    }



    /// <summary>
    /// Resets to zoom 2 with origin 0, 0, the only possible origin at that zoom, showing the whole
    /// 4x4 grid, then fetches all sixteen tiles. It clears m_nDoBlockEvents itself before starting
    /// the worker.
    /// </summary>
    private void FetchHomeTiles()
    {
      pictureBoxActive.Visible = true;

      pictureBoxActive.Refresh();

      m_nDoBlockEvents = true;

      m_iZoomLevel = ZOOM_MINIMUM;

      spinEditZoomLevel.Value = ZOOM_MINIMUM;

      m_iTileX = TILE_MINIMUM;

      spinEditTileX.Value = TILE_MINIMUM;

      m_iTileY = TILE_MINIMUM;

      spinEditTileY.Value = TILE_MINIMUM;

      spinEditLatitude.Value = (Decimal)this.CalculateTileYToLatitude(m_iTileY, m_iZoomLevel);

      spinEditLongitude.Value = (Decimal)this.CalculateTileXToLongitude(m_iTileX, m_iZoomLevel);

      m_nDoBlockEvents = false;

      m_lTimeToFetch = 0;

      m_lTimeToLoad = 0;

      m_eBackgroundTask = EBackgroundTask.FetchSixteenTiles;

      this.RunBackgroundTask();
    }



    /// <summary>
    /// Last tile index on an axis, 2^zoom - 1; callers subtract 3 to get the last origin for the
    /// 4x4 window. Example at zoom 14: 16383 and 16380.
    /// </summary>
    private Int32 GetMaximumTileNumber()
    {
      return (Int32)Math.Pow(2d, (Double)m_iZoomLevel) - 1;
    }



    /// <summary>
    /// Builds the preview on the UI thread. Each cached tile is resampled to 220 and copied into
    /// the 880 composite at row offset = second digit x 220 and column offset = first digit x 220,
    /// so m_cDatamap12 lands at rows 440..659, columns 220..439. The composite is then normalized,
    /// scaled into the panel's back buffer and tinted for the section.
    /// </summary>
    private void RenderDatamapsToBackBuffer()
    {
      m_swStopwatch.Reset();

      m_swStopwatch.Start();

      // 00.

      m_cResample.Execute(m_cDatamap00, m_cDatamapResample, Resample.EQuality.Fast, null);

      // Array is indexed [row][column]; i runs down and j runs across.
      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i][j] = fSample;
        }
      }

      // 01.

      m_cResample.Execute(m_cDatamap01, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE][j] = fSample;
        }
      }

      // 02.

      m_cResample.Execute(m_cDatamap02, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][j] = fSample;
        }
      }

      // 03.

      m_cResample.Execute(m_cDatamap03, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][j] = fSample;
        }
      }

      // 10.

      m_cResample.Execute(m_cDatamap10, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i][j + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // 11.

      m_cResample.Execute(m_cDatamap11, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE][j + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // 12.

      m_cResample.Execute(m_cDatamap12, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][j + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // 13.

      m_cResample.Execute(m_cDatamap13, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][j + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // 20.

      m_cResample.Execute(m_cDatamap20, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i][j + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // 21.

      m_cResample.Execute(m_cDatamap21, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE][j + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // 22.

      m_cResample.Execute(m_cDatamap22, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][j + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // 23.

      m_cResample.Execute(m_cDatamap23, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][j + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // 30.

      m_cResample.Execute(m_cDatamap30, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i][j + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // 31.

      m_cResample.Execute(m_cDatamap31, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE][j + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // 32.

      m_cResample.Execute(m_cDatamap32, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][j + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // 33.

      m_cResample.Execute(m_cDatamap33, m_cDatamapResample, Resample.EQuality.Fast, null);

      for (Int32 i = 0; i < BACKBUFFER_TILESIZE; i++)
      {
        for (Int32 j = 0; j < BACKBUFFER_TILESIZE; j++)
        {
          Single fSample = m_cDatamapResample.Array[i][j];

          m_cDatamapBB.Array[i + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE][j + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE + BACKBUFFER_TILESIZE] = fSample;
        }
      }

      // Normalization.

      m_cDatamapBB.Normalize();

      // Nearest-neighbour scale from the 880 composite to the back buffer: each target pixel reads
      // source (col x ratio, row x ratio). Example: a 440-wide buffer gives ratio 2, so target
      // column 10 reads column 20. The clamps below keep the last row and column inside the source
      // when float rounding overshoots.
      Int32 iSourceW = m_cDatamapBB.Width;

      Int32 iSourceH = m_cDatamapBB.Length;

      Int32 iTargetW = backbufferPanelMain.BackBuffer.Width;

      Int32 iTargetH = backbufferPanelMain.BackBuffer.Height;

      Single fRatioW = (Single)iSourceW / (Single)iTargetW;

      Single fRatioH = (Single)iSourceH / (Single)iTargetH;

      for (Int32 iTargetRow = 0; iTargetRow < iTargetH; iTargetRow++)
      {
        for (Int32 iTargetCol = 0; iTargetCol < iTargetW; iTargetCol++)
        {
          Int32 iSourceCol = (Int32)(iTargetCol * fRatioW);

          Int32 iSourceRow = (Int32)(iTargetRow * fRatioH);

          if (iSourceCol > iSourceW - 1) iSourceCol = (iSourceW - 1);

          if (iSourceRow > iSourceH - 1) iSourceRow = (iSourceH - 1);

          Single fSample = m_cDatamapBB.Array[iSourceRow][iSourceCol];

          // Grey level: the 2.55 factor maps a sample of 100 to 255, and 50 to 127 after
          // truncation.
          uint c = (uint)(fSample * 2.55f);

          // Opaque ARGB with the same value in red, green and blue.
          uint color = 0xFF000000 | (c << 16) | (c << 8) | (c);

          // The back buffer is a flat array in rows of iTargetW pixels.
          backbufferPanelMain.BackBuffer.Array[iTargetRow * iTargetW + iTargetCol] = color;
        }
      }

      // Selected region.

      switch (m_eDownloadSection)
      {
        // The overlay tints the strips that a 3x3 section leaves out; for example, Top Left
        // excludes the bottom row and the right column of the 4x4. All4x4 draws no tint.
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
      }

      // Render.

      backbufferPanelMain.Refresh();

      // m_lTimeToRender includes building the composite, scaling, tinting and the panel refresh.
      m_swStopwatch.Stop();

      m_lTimeToRender = m_swStopwatch.ElapsedMilliseconds;
    }



    /// <summary>
    /// Tints the top 220 rows. ORing 0xFF7F0000 sets the low seven bits of the red byte, so red
    /// becomes at least 127 while green and blue keep the grey; grey 60 becomes red 127, green 60,
    /// blue 60.
    /// </summary>
    private void BackBufferRedTopRow()
    {
      Int32 iTargetW = backbufferPanelMain.BackBuffer.Width;

      for (Int32 iTargetRow = 0; iTargetRow < BACKBUFFER_TILESIZE; iTargetRow++)
      {
        for (Int32 iTargetCol = 0; iTargetCol < iTargetW; iTargetCol++)
        {
          Int32 index = iTargetRow * iTargetW + iTargetCol;

          uint color = backbufferPanelMain.BackBuffer.Array[index];

          color |= 0xFF7F0000;

          backbufferPanelMain.BackBuffer.Array[index] = color;
        }
      }
    }



    /// <summary>
    /// Tints the rows from 3 x 220 = 660 to the bottom of the back buffer, across the whole width.
    /// </summary>
    private void BackBufferRedBottomRow()
    {
      Int32 iTargetW = backbufferPanelMain.BackBuffer.Width;

      Int32 iTargetH = backbufferPanelMain.BackBuffer.Height;

      Int32 iOffset = BACKBUFFER_TILESIZE * 3;

      for (Int32 iTargetRow = iOffset; iTargetRow < iTargetH; iTargetRow++)
      {
        for (Int32 iTargetCol = 0; iTargetCol < iTargetW; iTargetCol++)
        {
          Int32 index = iTargetRow * iTargetW + iTargetCol;

          uint color = backbufferPanelMain.BackBuffer.Array[index];

          color |= 0xFF7F0000;

          backbufferPanelMain.BackBuffer.Array[index] = color;
        }
      }
    }



    /// <summary>
    /// Tints the leftmost 220 columns of every row.
    /// </summary>
    private void BackBufferRedLeftColumn()
    {
      Int32 iTargetW = backbufferPanelMain.BackBuffer.Width;

      Int32 iTargetH = backbufferPanelMain.BackBuffer.Height;

      for (Int32 iTargetRow = 0; iTargetRow < iTargetH; iTargetRow++)
      {
        for (Int32 iTargetCol = 0; iTargetCol < BACKBUFFER_TILESIZE; iTargetCol++)
        {
          Int32 index = iTargetRow * iTargetW + iTargetCol;

          uint color = backbufferPanelMain.BackBuffer.Array[index];

          color |= 0xFF7F0000;

          backbufferPanelMain.BackBuffer.Array[index] = color;
        }
      }
    }



    /// <summary>
    /// Tints the columns from 660 to the right edge of every row.
    /// </summary>
    private void BackBufferRedRightColumn()
    {
      Int32 iTargetW = backbufferPanelMain.BackBuffer.Width;

      Int32 iTargetH = backbufferPanelMain.BackBuffer.Height;

      Int32 iOffset = BACKBUFFER_TILESIZE * 3;

      for (Int32 iTargetRow = 0; iTargetRow < iTargetH; iTargetRow++)
      {
        for (Int32 iTargetCol = iOffset; iTargetCol < iTargetW; iTargetCol++)
        {
          Int32 index = iTargetRow * iTargetW + iTargetCol;

          uint color = backbufferPanelMain.BackBuffer.Array[index];

          color |= 0xFF7F0000;

          backbufferPanelMain.BackBuffer.Array[index] = color;
        }
      }
    }



    /// <summary>
    /// Runs after a successful fetch; during a download, ProgressChanged writes Common's per-tile
    /// times to the same labels instead.
    /// </summary>
    private void ShowExecutionTimes()
    {
      labelControlFetchTime.Text = Convert.ToString(m_lTimeToFetch) + " " + Resources.z_ms;

      labelControlLoadTime.Text = Convert.ToString(m_lTimeToLoad) + " " + Resources.z_ms;

      labelControlRenderTime.Text = Convert.ToString(m_lTimeToRender) + " " + Resources.z_ms;
    }



    /// <summary>
    /// The order matters. The controls and close box are disabled and the taskbar is set to
    /// progress before RunWorkerAsync, which returns at once and runs DoWork on a pool thread with
    /// m_eBackgroundTask as already set.
    /// </summary>
    private void RunBackgroundTask()
    {
      this.EnableControls(false);

      FormCloseButton.Enable(this, false);

      TaskbarAssistantx.SetProgressMode(m_taskbarAssistant);

      m_backgroundWorker.RunWorkerAsync();
    }



    /// <summary>
    /// Runs on the worker thread. Every branch must set e.Result to a Boolean, because
    /// RunWorkerCompleted unboxes it whenever DoWork did not throw. Fetch and load times are
    /// summed into fields that are read only after completion.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      Int32 iDownloadCount;

      Int32 iTileOffsetX;

      Int32 iTileOffsetY;

      // In each fetch case, FetchTilePng is followed by LoadTilePng into one cache cell, and
      // Common's timings are added straight after, so they belong to that tile.
      switch (m_eBackgroundTask)
      {
        // None does no work but still sets Result, because the completion handler requires it.
        case EBackgroundTask.None:

          e.Result = true;

          break;



        // New top row: cells 00 to 30, at tile row m_iTileY.
        case EBackgroundTask.FetchFourTilesN:

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY);

          Common.LoadTilePng(m_cDatamap00);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 1, m_iTileY);

          Common.LoadTilePng(m_cDatamap10);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 2, m_iTileY);

          Common.LoadTilePng(m_cDatamap20);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY);

          Common.LoadTilePng(m_cDatamap30);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          e.Result = true;

          break;



        // New right column: cells 30 to 33, at tile column m_iTileX + 3.
        case EBackgroundTask.FetchFourTilesE:

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY);

          Common.LoadTilePng(m_cDatamap30);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 1);

          Common.LoadTilePng(m_cDatamap31);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 2);

          Common.LoadTilePng(m_cDatamap32);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap33);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          e.Result = true;

          break;



        // New left column: cells 00 to 03.
        case EBackgroundTask.FetchFourTilesW:

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY);

          Common.LoadTilePng(m_cDatamap00);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 1);

          Common.LoadTilePng(m_cDatamap01);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 2);

          Common.LoadTilePng(m_cDatamap02);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap03);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          e.Result = true;

          break;



        // New bottom row: cells 03 to 33.
        case EBackgroundTask.FetchFourTilesS:

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap03);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 1, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap13);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 2, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap23);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap33);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          e.Result = true;

          break;



        // Row 0 plus column 3 below it, the cells that FetchSevenTilesNE did not fill by copying.
        case EBackgroundTask.FetchSevenTilesNE:

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY);

          Common.LoadTilePng(m_cDatamap00);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 1, m_iTileY);

          Common.LoadTilePng(m_cDatamap10);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 2, m_iTileY);

          Common.LoadTilePng(m_cDatamap20);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY);

          Common.LoadTilePng(m_cDatamap30);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 1);

          Common.LoadTilePng(m_cDatamap31);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 2);

          Common.LoadTilePng(m_cDatamap32);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap33);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          e.Result = true;

          break;



        // Row 0 plus column 0 below it.
        case EBackgroundTask.FetchSevenTilesNW:

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY);

          Common.LoadTilePng(m_cDatamap00);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 1, m_iTileY);

          Common.LoadTilePng(m_cDatamap10);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 2, m_iTileY);

          Common.LoadTilePng(m_cDatamap20);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY);

          Common.LoadTilePng(m_cDatamap30);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 1);

          Common.LoadTilePng(m_cDatamap01);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 2);

          Common.LoadTilePng(m_cDatamap02);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap03);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          e.Result = true;

          break;



        // Row 3 plus column 3 above it.
        case EBackgroundTask.FetchSevenTilesSE:

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap03);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 1, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap13);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 2, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap23);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap33);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY);

          Common.LoadTilePng(m_cDatamap30);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 1);

          Common.LoadTilePng(m_cDatamap31);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 2);

          Common.LoadTilePng(m_cDatamap32);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          e.Result = true;

          break;



        // Column 0 plus row 3 to its right.
        case EBackgroundTask.FetchSevenTilesSW:

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY);

          Common.LoadTilePng(m_cDatamap00);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 1);

          Common.LoadTilePng(m_cDatamap01);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 2);

          Common.LoadTilePng(m_cDatamap02);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap03);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 1, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap13);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 2, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap23);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap33);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          e.Result = true;

          break;



        // All sixteen cells, column by column.
        case EBackgroundTask.FetchSixteenTiles:

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY);

          Common.LoadTilePng(m_cDatamap00);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 1);

          Common.LoadTilePng(m_cDatamap01);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 2);

          Common.LoadTilePng(m_cDatamap02);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap03);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 1, m_iTileY);

          Common.LoadTilePng(m_cDatamap10);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 1, m_iTileY + 1);

          Common.LoadTilePng(m_cDatamap11);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 1, m_iTileY + 2);

          Common.LoadTilePng(m_cDatamap12);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 1, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap13);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 2, m_iTileY);

          Common.LoadTilePng(m_cDatamap20);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 2, m_iTileY + 1);

          Common.LoadTilePng(m_cDatamap21);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 2, m_iTileY + 2);

          Common.LoadTilePng(m_cDatamap22);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 2, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap23);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY);

          Common.LoadTilePng(m_cDatamap30);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 1);

          Common.LoadTilePng(m_cDatamap31);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 2);

          Common.LoadTilePng(m_cDatamap32);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          Common.FetchTilePng(m_iZoomLevel, m_iTileX + 3, m_iTileY + 3);

          Common.LoadTilePng(m_cDatamap33);

          m_lTimeToFetch += Common.TimeToFetch;

          m_lTimeToLoad += Common.TimeToLoad;

          e.Result = true;

          break;



        // Fetches level-14 PNG tiles row by row, each into m_cDatamapPNG and then placed in the
        // base datamap at (j x 256, i x 256). Example: row 1, column 2 goes to x 512, y 256.
        // Progress is reported before each fetch with the number of tiles already placed, starting
        // at 0.
        case EBackgroundTask.DownloadPNGLevel14:

          iDownloadCount = 0;

          iTileOffsetX = 0;

          iTileOffsetY = 0;

          // Start offset in level-14 tiles for the chosen 3x3 section: one preview tile, 2^(14 - zoom),
          // which at zoom 12 is 4 and at zoom 14 is 1. Top Left keeps 0, 0.
          switch (m_eDownloadSection)
          {
            case EDownloadSection.TopRight3x3:

              if ((ZOOM_MAXIMUM - m_iZoomLevel) >= 0)
              {
                iTileOffsetX = (Int32)Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel));
              }

              break;



            case EDownloadSection.BottomLeft3x3:

              if ((ZOOM_MAXIMUM - m_iZoomLevel) >= 0)
              {
                iTileOffsetY = (Int32)Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel));
              }

              break;



            case EDownloadSection.BottomRight3x3:

              if ((ZOOM_MAXIMUM - m_iZoomLevel) >= 0)
              {
                iTileOffsetX = (Int32)Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel));

                iTileOffsetY = (Int32)Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel));
              }

              break;
          }

          for (Int32 i = 0; i < m_iTileCountVert; i++)
          {
            for (Int32 j = 0; j < m_iTileCountHorz; j++)
            {
              m_backgroundWorker.ReportProgress(0, iDownloadCount.ToString());

              // Tile = download origin + section offset + loop index. Example: origin 400, Top
              // Right at zoom 12 (offset 4) and j = 5 give tile 409.
              Common.FetchTilePng(ZOOM_MAXIMUM, m_iDownloadTileX + iTileOffsetX + j, m_iDownloadTileY + iTileOffsetY + i);

              Common.LoadTilePng(m_cDatamapPNG);

              m_cDatamapPNG.CopyRegion(0, 0, TILESIZE_PNG, TILESIZE_PNG, j * TILESIZE_PNG, i * TILESIZE_PNG, Stack.Items[0].Datamap);

              iDownloadCount++;

              // Cancellation is checked after each tile is placed, so a cancel takes effect at a
              // tile boundary and leaves the base datamap partly filled.
              if (m_backgroundWorker.CancellationPending)
              {
                e.Result = false;

                return;
              }
            }
          }

          e.Result = true;

          break;



        // TIF path: the same offsets and loop with 512-pixel tiles, and the save flag and folder
        // passed to each fetch.
        case EBackgroundTask.DownloadTIFLevel14:

          iDownloadCount = 0;

          iTileOffsetX = 0;

          iTileOffsetY = 0;

          switch (m_eDownloadSection)
          {
            case EDownloadSection.TopRight3x3:

              if ((ZOOM_MAXIMUM - m_iZoomLevel) >= 0)
              {
                iTileOffsetX = (Int32)Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel));
              }

              break;



            case EDownloadSection.BottomLeft3x3:

              if ((ZOOM_MAXIMUM - m_iZoomLevel) >= 0)
              {
                iTileOffsetY = (Int32)Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel));
              }

              break;



            case EDownloadSection.BottomRight3x3:

              if ((ZOOM_MAXIMUM - m_iZoomLevel) >= 0)
              {
                iTileOffsetX = (Int32)Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel));

                iTileOffsetY = (Int32)Math.Pow(2d, (Double)(ZOOM_MAXIMUM - m_iZoomLevel));
              }

              break;
          }

          for (Int32 i = 0; i < m_iTileCountVert; i++)
          {
            for (Int32 j = 0; j < m_iTileCountHorz; j++)
            {
              m_backgroundWorker.ReportProgress(0, iDownloadCount.ToString());

              Common.FetchTileTif(ZOOM_MAXIMUM, m_iDownloadTileX + iTileOffsetX + j, m_iDownloadTileY + iTileOffsetY + i, m_nSaveSourceTiles, m_zSaveSourceTilesFolder);

              Common.LoadTileTif(m_cDatamapTIF);

              m_cDatamapTIF.CopyRegion(0, 0, TILESIZE_TIF, TILESIZE_TIF, j * TILESIZE_TIF, i * TILESIZE_TIF, Stack.Items[0].Datamap);

              iDownloadCount++;

              if (m_backgroundWorker.CancellationPending)
              {
                e.Result = false;

                return;
              }
            }
          }

          // After the loop, the section's first tile is fetched again without saving and loaded
          // into m_cDatamapTIF; none of it is copied into the base datamap.
          Common.FetchTileTif(ZOOM_MAXIMUM, m_iDownloadTileX + iTileOffsetX, m_iDownloadTileY + iTileOffsetY, false, null);

          Common.LoadTileTif(m_cDatamapTIF);

          e.Result = true;

          break;
      }
    }
    


    /// <summary>
    /// Runs on the UI thread for each ReportProgress. UserState carries the number of tiles done,
    /// and the percentage is done / total x 100; for example, 64 of 256 gives 25.
    /// </summary>
    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      Int32 iProgress;

      Int32 iProgressTarget = 0;

      Int32 iTileCount = m_iTileCountHorz * m_iTileCountVert;

      String zProgress = e.UserState as String;

      if (!String.IsNullOrEmpty(zProgress))
      {
        if (Int32.TryParse(zProgress, out iProgress))
        {
          Int32 iPercentage = (Int32)((Single)iProgress / (Single)iTileCount * 100);

          progressBarControlDownload.Position = iPercentage;

          TaskbarAssistantx.SetProgressCurrentValue(m_taskbarAssistant, iPercentage);

          iProgressTarget = iProgress;

          // The first report carries 0, which is raised to 1 here so that the per-tile time below
          // does not divide by zero.
          if (iProgressTarget == 0) iProgressTarget = 1;
        }

        labelControlDownload.Text = Convert.ToString(zProgress) + " " + Resources.z_of + " " + Convert.ToString(iTileCount);

        labelControlDownload.Refresh();

        labelControlFetchTime.Text = Convert.ToString(Common.TimeToFetch) + " " + Resources.z_ms;

        labelControlFetchTime.Refresh();

        labelControlLoadTime.Text = Convert.ToString(Common.TimeToLoad) + " " + Resources.z_ms;

        labelControlLoadTime.Refresh();

        // Remaining time = elapsed intervals x 1000 ms / tiles done x tiles left. Example: 30
        // intervals, 10 done and 256 total give 3000 ms per tile x 246 = 738,000 ms, shown as
        // 00:12:18.
        Double dElapsedInterval = m_cElapsedTime.TotalElapsedIntervals * 1000d / iProgressTarget;

        Double dProgressRemaining = iTileCount - iProgressTarget;

        TimeSpan timeSpanRemaining = TimeSpan.FromMilliseconds(dElapsedInterval * dProgressRemaining);

        String zRemaining = String.Format("{0:D2}:{1:D2}:{2:D2}", timeSpanRemaining.Hours, timeSpanRemaining.Minutes, timeSpanRemaining.Seconds);

        labelControlDownloadTimeRemaining.Text = zRemaining;
      }
    }



    /// <summary>
    /// Runs on the UI thread after DoWork returns or throws. Result is read only when Error is
    /// null, because reading it after an exception rethrows that exception. DoWork does not set
    /// e.Cancel, so a cancelled download arrives as Result false, not as Cancelled.
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      TaskbarAssistantx.NoProgress(m_taskbarAssistant);

      if (e.Error == null && (Boolean)e.Result)
      {
        // On success the cache is redrawn and the counts recalculated; after a download this also
        // runs before the form closes.
        this.RenderDatamapsToBackBuffer();

        this.CalculateTileCount();

        ShowExecutionTimes();
      }

      // The UI is restored in every outcome, including failure and cancel.
      this.EnableControls(true);

      FormCloseButton.Enable(this, true);

      m_cElapsedTime.Stop();

      m_cElapsedTime.Reset();

      pictureBoxActive.Visible = false;

      labelControlDownload.Text = null;

      labelControlDownloadElapsedTime.Text = null;

      labelControlDownloadTimeRemaining.Text = null;

      simpleButtonCancel.Visible = false;

      progressBarControlDownload.Visible = false;

      if (e.Error == null && (Boolean)e.Result)
      {
        switch (m_eBackgroundTask)
        {
          case EBackgroundTask.FetchSixteenTiles:

            // Download-time estimate from the preview fetch: fetch time / 9 x tile count x 2.
            // Example: 1800 ms of fetching and 256 tiles give 200 x 256 x 2 = 102,400 ms. The tile
            // count is the one that CalculateTileCount set just above.
            Int64 lTime = m_lTimeToFetch / 9 * ((Int64)m_iTileCountHorz * m_iTileCountVert) * 2;

            labelControlEstimatedDownloadTimeValue.Text = DateTimex.MsToHhmmssString(lTime);

            break;



          case EBackgroundTask.DownloadPNGLevel14:

            // PNG completion: the properties are computed and the range stored, the optional void
            // fill runs with the editor values, the map is normalized, GIS fields are set for 6 m
            // cells, and the form closes with OK.
            Stack.Items[0].Datamap.CalculateProperties();
          
            ScaleValues.LowValue = Stack.Items[0].Datamap.Low;

            ScaleValues.HighValue = Stack.Items[0].Datamap.High;

            if (checkEditVoidFill.Checked)
            {
              m_cVoidFill.VoidFix(Stack.Items[0].Datamap, (Single)spinEditVoidFillThreshold.Value, m_cVoidFill.GetVoidFixFlagValue(QUAMERA.HMES.Settings.Modifiers.VoidFillVoidFixFlag));

              m_cVoidFill.FillHoles(Stack.Items[0].Datamap, m_cVoidFill.GetVoidFixFlagValue(QUAMERA.HMES.Settings.Modifiers.VoidFillVoidFixFlag), (Int32)spinEditVoidFillDistance.Value);

              ScaleValues.LowValue = Stack.Items[0].Datamap.Low;

              ScaleValues.HighValue = Stack.Items[0].Datamap.High;
            }

            // Low and High are captured before Normalize, so ScaleValues keep the range from
            // before normalizing.
            Stack.Items[0].Datamap.Normalize();

            GIS.Common.GetFileScaleValues();

            GIS.Common.CoordRefSystem = GIS.Common.ECoordRefSystem.Meters;

            // The editors' coordinates of the window's top-left describe the PNG download; the TIF
            // branch does not set them.
            GIS.Common.Latitude = (Double)spinEditLatitude.Value;

            GIS.Common.Longitude = (Double)spinEditLongitude.Value;

            GIS.Common.XResolution = 6;

            GIS.Common.YResolution = 6;

            GIS.Common.HResolution = 1;

            GIS.Common.EditorXResolution = 6;

            GIS.Common.Units = "M";

            GIS.Common.ZUnits = "METERS";

            SystemSounds.Beep.Play();

            // Setting DialogResult before Close hands OK to the caller; FormClosed then saves the
            // view.
            this.DialogResult = DialogResult.OK;

            this.Close();

            break;



          case EBackgroundTask.DownloadTIFLevel14:

            Stack.Items[0].Datamap.CalculateProperties();

            // The DEM is written before the void fill and normalization, so the file holds the
            // values as assembled from the tiles.
            if (m_nSaveSourceDem)
            {
              LibTIF.Image.Write(m_zSaveSourceDemFolder + @"\Mapper Source Dem.tif", Stack.Items[0].Datamap, LibTIF.Image.ETifFormat.F32, LibTIF.Image.ETifCompression.None, ColorComponents.EColorComponent.Ignore, null);
            }

            // Get ranges.

            ScaleValues.LowValue = Stack.Items[0].Datamap.Low;

            ScaleValues.HighValue = Stack.Items[0].Datamap.High;

            ScaleValues.VoidValue = LibTIF.Image.VoidValue;

            // A low of -9999 or below is treated as containing voids, and that flag is passed on
            // to GIS.Common.
            if (ScaleValues.LowValue <= -9999)
            {
              ScaleValues.HasVoids = true;
            }

            // Void fix.

            if (checkEditVoidFill.Checked)
            {
              m_cVoidFill.VoidFix(Stack.Items[0].Datamap, (Single)spinEditVoidFillThreshold.Value, m_cVoidFill.GetVoidFixFlagValue(QUAMERA.HMES.Settings.Modifiers.VoidFillVoidFixFlag));

              m_cVoidFill.FillHoles(Stack.Items[0].Datamap, m_cVoidFill.GetVoidFixFlagValue(QUAMERA.HMES.Settings.Modifiers.VoidFillVoidFixFlag), (Int32)spinEditVoidFillDistance.Value);

              ScaleValues.LowValue = Stack.Items[0].Datamap.Low;

              ScaleValues.HighValue = Stack.Items[0].Datamap.High;
            }

            // Normalize.

            Stack.Items[0].Datamap.Normalize();

            GIS.Common.GetFileScaleValues();

            GIS.Common.VoidValue = LibTIF.Image.VoidValue;

            GIS.Common.HasVoids = ScaleValues.HasVoids;

            GIS.Common.CoordRefSystem = GIS.Common.ECoordRefSystem.Meters;

            GIS.Common.Units = "M";

            GIS.Common.ZUnits = "METERS";

            GIS.Common.Width = Stack.Items[0].Datamap.Width;

            GIS.Common.Length = Stack.Items[0].Datamap.Length;
            
            SystemSounds.Beep.Play();

            this.DialogResult = DialogResult.OK;

            this.Close();

            break;
        }
      }
    }

    #endregion



    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. It attaches the ValueChanged, SelectedIndexChanged and Click handlers
    /// before InitializeFormContent runs, which is why that method and Load set m_nDoBlockEvents
    /// around their control changes. The Close button carries DialogResult.Cancel. The void-fill
    /// editors have no change handlers; they are read only when a download completes.
    /// </summary>
    private void InitializeComponent()
    {
      this.simpleButtonDownload = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlTileCount = new DevExpress.XtraEditors.LabelControl();
      this.labelControlTerrainSize = new DevExpress.XtraEditors.LabelControl();
      this.labelControlTerrainSizeValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlMemoryRequired = new DevExpress.XtraEditors.LabelControl();
      this.labelControlMemoryRequiredValue = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonSE = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonS = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonSW = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonE = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonHome = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonW = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonNE = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonN = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonNW = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlZoomLevel = new DevExpress.XtraEditors.LabelControl();
      this.spinEditZoomLevel = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlTileX = new DevExpress.XtraEditors.LabelControl();
      this.spinEditTileX = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlTileY = new DevExpress.XtraEditors.LabelControl();
      this.spinEditTileY = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlRenderTime = new DevExpress.XtraEditors.LabelControl();
      this.labelControlRender = new DevExpress.XtraEditors.LabelControl();
      this.labelControlLoadTime = new DevExpress.XtraEditors.LabelControl();
      this.labelControlLoad = new DevExpress.XtraEditors.LabelControl();
      this.labelControlFetchTime = new DevExpress.XtraEditors.LabelControl();
      this.labelControlFetch = new DevExpress.XtraEditors.LabelControl();
      this.labelControlTileCountValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlDownload = new DevExpress.XtraEditors.LabelControl();
      this.spinEditLongitude = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlLongitude = new DevExpress.XtraEditors.LabelControl();
      this.spinEditLatitude = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlLatitude = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxEditFavorites = new DevExpress.XtraEditors.ComboBoxEdit();
      this.simpleButtonFavoriteEdit = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonFavoriteAdd = new DevExpress.XtraEditors.SimpleButton();
      this.pictureBoxActive = new System.Windows.Forms.PictureBox();
      this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      this.labelControlEstimateDownloadTime = new DevExpress.XtraEditors.LabelControl();
      this.labelControlEstimatedDownloadTimeValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlDownloadElapsedTime = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonFavoritePaste = new DevExpress.XtraEditors.SimpleButton();
      this.progressBarControlDownload = new DevExpress.XtraEditors.ProgressBarControl();
      this.labelControlVoidFill = new DevExpress.XtraEditors.LabelControl();
      this.spinEditVoidFillThreshold = new DevExpress.XtraEditors.SpinEdit();
      this.checkEditVoidFill = new DevExpress.XtraEditors.CheckEdit();
      this.spinEditVoidFillDistance = new DevExpress.XtraEditors.SpinEdit();
      this.labelControlMemoryAvailableValue = new DevExpress.XtraEditors.LabelControl();
      this.labelControlMemoryAvailable = new DevExpress.XtraEditors.LabelControl();
      this.labelControlViewportSize = new DevExpress.XtraEditors.LabelControl();
      this.labelControlViewport = new DevExpress.XtraEditors.LabelControl();
      this.checkEditSaveSourceTiles = new DevExpress.XtraEditors.CheckEdit();
      this.buttonEditSaveSourceTilesFolder = new DevExpress.XtraEditors.ButtonEdit();
      this.backbufferPanelMain = new QUAMERA.HMES.WinForms.Controls.BackbufferPanel();
      this.comboBoxEditDownloadLevel = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControlDownloadLevel = new DevExpress.XtraEditors.LabelControl();
      this.comboBoxEditSection = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControlSection = new DevExpress.XtraEditors.LabelControl();
      this.checkEditSaveSourceDem = new DevExpress.XtraEditors.CheckEdit();
      this.buttonEditSaveSourceDemFolder = new DevExpress.XtraEditors.ButtonEdit();
      this.labelControlDownloadTimeRemaining = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomLevel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditTileX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditTileY.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditLongitude.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditLatitude.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFavorites.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActive)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControlDownload.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditVoidFillThreshold.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditVoidFill.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditVoidFillDistance.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditSaveSourceTiles.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditSaveSourceTilesFolder.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDownloadLevel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSection.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditSaveSourceDem.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditSaveSourceDemFolder.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // simpleButtonDownload
      // 
      this.simpleButtonDownload.Location = new System.Drawing.Point(1215, 85);
      this.simpleButtonDownload.Name = "simpleButtonDownload";
      this.simpleButtonDownload.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonDownload.TabIndex = 1;
      this.simpleButtonDownload.Text = "Download";
      this.simpleButtonDownload.Click += new System.EventHandler(this.simpleButtonDownload_Click);
      this.simpleButtonDownload.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDownload_HelpRequested);
      // 
      // simpleButtonClose
      // 
      this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.simpleButtonClose.Location = new System.Drawing.Point(1215, 18);
      this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
      this.simpleButtonClose.Name = "simpleButtonClose";
      this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonClose.TabIndex = 0;
      this.simpleButtonClose.Text = "Close";
      this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
      // 
      // labelControlTileCount
      // 
      this.labelControlTileCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlTileCount.Location = new System.Drawing.Point(932, 490);
      this.labelControlTileCount.Margin = new System.Windows.Forms.Padding(15, 15, 3, 3);
      this.labelControlTileCount.Name = "labelControlTileCount";
      this.labelControlTileCount.Size = new System.Drawing.Size(104, 15);
      this.labelControlTileCount.TabIndex = 43;
      this.labelControlTileCount.Text = "Tile count:";
      // 
      // labelControlTerrainSize
      // 
      this.labelControlTerrainSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlTerrainSize.Location = new System.Drawing.Point(932, 517);
      this.labelControlTerrainSize.Margin = new System.Windows.Forms.Padding(15, 9, 3, 3);
      this.labelControlTerrainSize.Name = "labelControlTerrainSize";
      this.labelControlTerrainSize.Size = new System.Drawing.Size(104, 15);
      this.labelControlTerrainSize.TabIndex = 45;
      this.labelControlTerrainSize.Text = "Terrain size:";
      // 
      // labelControlTerrainSizeValue
      // 
      this.labelControlTerrainSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlTerrainSizeValue.Location = new System.Drawing.Point(1042, 517);
      this.labelControlTerrainSizeValue.Name = "labelControlTerrainSizeValue";
      this.labelControlTerrainSizeValue.Size = new System.Drawing.Size(254, 15);
      this.labelControlTerrainSizeValue.TabIndex = 46;
      this.labelControlTerrainSizeValue.Text = "-";
      // 
      // labelControlMemoryRequired
      // 
      this.labelControlMemoryRequired.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlMemoryRequired.Location = new System.Drawing.Point(932, 544);
      this.labelControlMemoryRequired.Margin = new System.Windows.Forms.Padding(15, 9, 3, 3);
      this.labelControlMemoryRequired.Name = "labelControlMemoryRequired";
      this.labelControlMemoryRequired.Size = new System.Drawing.Size(104, 15);
      this.labelControlMemoryRequired.TabIndex = 47;
      this.labelControlMemoryRequired.Text = "Memory required:";
      // 
      // labelControlMemoryRequiredValue
      // 
      this.labelControlMemoryRequiredValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlMemoryRequiredValue.Location = new System.Drawing.Point(1042, 544);
      this.labelControlMemoryRequiredValue.Name = "labelControlMemoryRequiredValue";
      this.labelControlMemoryRequiredValue.Size = new System.Drawing.Size(254, 15);
      this.labelControlMemoryRequiredValue.TabIndex = 48;
      this.labelControlMemoryRequiredValue.Text = "-";
      // 
      // simpleButtonSE
      // 
      this.simpleButtonSE.Location = new System.Drawing.Point(1000, 159);
      this.simpleButtonSE.Name = "simpleButtonSE";
      this.simpleButtonSE.Size = new System.Drawing.Size(28, 28);
      this.simpleButtonSE.TabIndex = 16;
      this.simpleButtonSE.Text = "se";
      this.simpleButtonSE.Click += new System.EventHandler(this.simpleButtonSE_Click);
      this.simpleButtonSE.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonSE_HelpRequested);
      // 
      // simpleButtonS
      // 
      this.simpleButtonS.Location = new System.Drawing.Point(966, 159);
      this.simpleButtonS.Name = "simpleButtonS";
      this.simpleButtonS.Size = new System.Drawing.Size(28, 28);
      this.simpleButtonS.TabIndex = 17;
      this.simpleButtonS.Text = "s";
      this.simpleButtonS.Click += new System.EventHandler(this.simpleButtonS_Click);
      this.simpleButtonS.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonS_HelpRequested);
      // 
      // simpleButtonSW
      // 
      this.simpleButtonSW.Location = new System.Drawing.Point(932, 159);
      this.simpleButtonSW.Name = "simpleButtonSW";
      this.simpleButtonSW.Size = new System.Drawing.Size(28, 28);
      this.simpleButtonSW.TabIndex = 18;
      this.simpleButtonSW.Text = "sw";
      this.simpleButtonSW.Click += new System.EventHandler(this.simpleButtonSW_Click);
      this.simpleButtonSW.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonSW_HelpRequested);
      // 
      // simpleButtonE
      // 
      this.simpleButtonE.Location = new System.Drawing.Point(1000, 125);
      this.simpleButtonE.Name = "simpleButtonE";
      this.simpleButtonE.Size = new System.Drawing.Size(28, 28);
      this.simpleButtonE.TabIndex = 15;
      this.simpleButtonE.Text = "e";
      this.simpleButtonE.Click += new System.EventHandler(this.simpleButtonE_Click);
      this.simpleButtonE.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonE_HelpRequested);
      // 
      // simpleButtonHome
      // 
      this.simpleButtonHome.Location = new System.Drawing.Point(966, 125);
      this.simpleButtonHome.Name = "simpleButtonHome";
      this.simpleButtonHome.Size = new System.Drawing.Size(28, 28);
      this.simpleButtonHome.TabIndex = 12;
      this.simpleButtonHome.Text = "H";
      this.simpleButtonHome.Click += new System.EventHandler(this.simpleButtonHome_Click);
      this.simpleButtonHome.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonHome_HelpRequested);
      // 
      // simpleButtonW
      // 
      this.simpleButtonW.Location = new System.Drawing.Point(932, 125);
      this.simpleButtonW.Name = "simpleButtonW";
      this.simpleButtonW.Size = new System.Drawing.Size(28, 28);
      this.simpleButtonW.TabIndex = 19;
      this.simpleButtonW.Text = "w";
      this.simpleButtonW.Click += new System.EventHandler(this.simpleButtonW_Click);
      this.simpleButtonW.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonW_HelpRequested);
      // 
      // simpleButtonNE
      // 
      this.simpleButtonNE.Location = new System.Drawing.Point(1000, 91);
      this.simpleButtonNE.Name = "simpleButtonNE";
      this.simpleButtonNE.Size = new System.Drawing.Size(28, 28);
      this.simpleButtonNE.TabIndex = 14;
      this.simpleButtonNE.Text = "ne";
      this.simpleButtonNE.Click += new System.EventHandler(this.simpleButtonNE_Click);
      this.simpleButtonNE.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNE_HelpRequested);
      // 
      // simpleButtonN
      // 
      this.simpleButtonN.Location = new System.Drawing.Point(966, 91);
      this.simpleButtonN.Name = "simpleButtonN";
      this.simpleButtonN.Size = new System.Drawing.Size(28, 28);
      this.simpleButtonN.TabIndex = 13;
      this.simpleButtonN.Text = "n";
      this.simpleButtonN.Click += new System.EventHandler(this.simpleButtonN_Click);
      this.simpleButtonN.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonN_HelpRequested);
      // 
      // simpleButtonNW
      // 
      this.simpleButtonNW.Location = new System.Drawing.Point(932, 91);
      this.simpleButtonNW.Name = "simpleButtonNW";
      this.simpleButtonNW.Size = new System.Drawing.Size(28, 28);
      this.simpleButtonNW.TabIndex = 20;
      this.simpleButtonNW.Text = "nw";
      this.simpleButtonNW.Click += new System.EventHandler(this.simpleButtonNW_Click);
      this.simpleButtonNW.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNW_HelpRequested);
      // 
      // labelControlZoomLevel
      // 
      this.labelControlZoomLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlZoomLevel.Location = new System.Drawing.Point(932, 220);
      this.labelControlZoomLevel.Margin = new System.Windows.Forms.Padding(15, 30, 3, 3);
      this.labelControlZoomLevel.Name = "labelControlZoomLevel";
      this.labelControlZoomLevel.Size = new System.Drawing.Size(104, 15);
      this.labelControlZoomLevel.TabIndex = 21;
      this.labelControlZoomLevel.Text = "Zoom level:";
      // 
      // spinEditZoomLevel
      // 
      this.spinEditZoomLevel.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditZoomLevel.Location = new System.Drawing.Point(1042, 218);
      this.spinEditZoomLevel.Name = "spinEditZoomLevel";
      this.spinEditZoomLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      this.spinEditZoomLevel.Size = new System.Drawing.Size(140, 20);
      this.spinEditZoomLevel.TabIndex = 22;
      this.spinEditZoomLevel.ValueChanged += new System.EventHandler(this.spinEditZoomLevel_ValueChanged);
      this.spinEditZoomLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditZoomLevel_HelpRequested);
      // 
      // labelControlTileX
      // 
      this.labelControlTileX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlTileX.Location = new System.Drawing.Point(932, 247);
      this.labelControlTileX.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.labelControlTileX.Name = "labelControlTileX";
      this.labelControlTileX.Size = new System.Drawing.Size(104, 15);
      this.labelControlTileX.TabIndex = 23;
      this.labelControlTileX.Text = "Tile X:";
      // 
      // spinEditTileX
      // 
      this.spinEditTileX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditTileX.Location = new System.Drawing.Point(1042, 244);
      this.spinEditTileX.Name = "spinEditTileX";
      this.spinEditTileX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      this.spinEditTileX.Size = new System.Drawing.Size(140, 20);
      this.spinEditTileX.TabIndex = 24;
      this.spinEditTileX.ValueChanged += new System.EventHandler(this.spinEditTileX_ValueChanged);
      this.spinEditTileX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditTileX_HelpRequested);
      // 
      // labelControlTileY
      // 
      this.labelControlTileY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlTileY.Location = new System.Drawing.Point(932, 272);
      this.labelControlTileY.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.labelControlTileY.Name = "labelControlTileY";
      this.labelControlTileY.Size = new System.Drawing.Size(104, 15);
      this.labelControlTileY.TabIndex = 25;
      this.labelControlTileY.Text = "Tile Y:";
      // 
      // spinEditTileY
      // 
      this.spinEditTileY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditTileY.Location = new System.Drawing.Point(1042, 270);
      this.spinEditTileY.Name = "spinEditTileY";
      this.spinEditTileY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      this.spinEditTileY.Size = new System.Drawing.Size(140, 20);
      this.spinEditTileY.TabIndex = 26;
      this.spinEditTileY.ValueChanged += new System.EventHandler(this.spinEditTileY_ValueChanged);
      this.spinEditTileY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditTileY_HelpRequested);
      // 
      // labelControlRenderTime
      // 
      this.labelControlRenderTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlRenderTime.Location = new System.Drawing.Point(1042, 852);
      this.labelControlRenderTime.Name = "labelControlRenderTime";
      this.labelControlRenderTime.Size = new System.Drawing.Size(100, 15);
      this.labelControlRenderTime.TabIndex = 58;
      this.labelControlRenderTime.Text = "-";
      // 
      // labelControlRender
      // 
      this.labelControlRender.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlRender.Location = new System.Drawing.Point(932, 852);
      this.labelControlRender.Margin = new System.Windows.Forms.Padding(15, 9, 3, 3);
      this.labelControlRender.Name = "labelControlRender";
      this.labelControlRender.Size = new System.Drawing.Size(104, 15);
      this.labelControlRender.TabIndex = 57;
      this.labelControlRender.Text = "Render:";
      // 
      // labelControlLoadTime
      // 
      this.labelControlLoadTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlLoadTime.Location = new System.Drawing.Point(1042, 825);
      this.labelControlLoadTime.Name = "labelControlLoadTime";
      this.labelControlLoadTime.Size = new System.Drawing.Size(100, 15);
      this.labelControlLoadTime.TabIndex = 56;
      this.labelControlLoadTime.Text = "-";
      // 
      // labelControlLoad
      // 
      this.labelControlLoad.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlLoad.Location = new System.Drawing.Point(932, 825);
      this.labelControlLoad.Margin = new System.Windows.Forms.Padding(15, 9, 3, 3);
      this.labelControlLoad.Name = "labelControlLoad";
      this.labelControlLoad.Size = new System.Drawing.Size(104, 15);
      this.labelControlLoad.TabIndex = 55;
      this.labelControlLoad.Text = "Load:";
      // 
      // labelControlFetchTime
      // 
      this.labelControlFetchTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlFetchTime.Location = new System.Drawing.Point(1042, 798);
      this.labelControlFetchTime.Name = "labelControlFetchTime";
      this.labelControlFetchTime.Size = new System.Drawing.Size(100, 15);
      this.labelControlFetchTime.TabIndex = 54;
      this.labelControlFetchTime.Text = "-";
      // 
      // labelControlFetch
      // 
      this.labelControlFetch.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlFetch.Location = new System.Drawing.Point(932, 798);
      this.labelControlFetch.Margin = new System.Windows.Forms.Padding(15, 15, 3, 3);
      this.labelControlFetch.Name = "labelControlFetch";
      this.labelControlFetch.Size = new System.Drawing.Size(104, 15);
      this.labelControlFetch.TabIndex = 53;
      this.labelControlFetch.Text = "Fetch:";
      // 
      // labelControlTileCountValue
      // 
      this.labelControlTileCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlTileCountValue.Location = new System.Drawing.Point(1042, 490);
      this.labelControlTileCountValue.Name = "labelControlTileCountValue";
      this.labelControlTileCountValue.Size = new System.Drawing.Size(254, 15);
      this.labelControlTileCountValue.TabIndex = 44;
      this.labelControlTileCountValue.Text = "-";
      // 
      // labelControlDownload
      // 
      this.labelControlDownload.Appearance.Options.UseTextOptions = true;
      this.labelControlDownload.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelControlDownload.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlDownload.Location = new System.Drawing.Point(1215, 162);
      this.labelControlDownload.Name = "labelControlDownload";
      this.labelControlDownload.Size = new System.Drawing.Size(75, 15);
      this.labelControlDownload.TabIndex = 4;
      // 
      // spinEditLongitude
      // 
      this.spinEditLongitude.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditLongitude.Location = new System.Drawing.Point(1042, 322);
      this.spinEditLongitude.Name = "spinEditLongitude";
      this.spinEditLongitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      this.spinEditLongitude.Size = new System.Drawing.Size(140, 20);
      this.spinEditLongitude.TabIndex = 30;
      this.spinEditLongitude.ValueChanged += new System.EventHandler(this.spinEditLongitude_ValueChanged);
      this.spinEditLongitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLongitude_HelpRequested);
      // 
      // labelControlLongitude
      // 
      this.labelControlLongitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlLongitude.Location = new System.Drawing.Point(932, 324);
      this.labelControlLongitude.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.labelControlLongitude.Name = "labelControlLongitude";
      this.labelControlLongitude.Size = new System.Drawing.Size(104, 15);
      this.labelControlLongitude.TabIndex = 29;
      this.labelControlLongitude.Text = "Longitude:";
      // 
      // spinEditLatitude
      // 
      this.spinEditLatitude.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditLatitude.Location = new System.Drawing.Point(1042, 296);
      this.spinEditLatitude.Name = "spinEditLatitude";
      this.spinEditLatitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      this.spinEditLatitude.Size = new System.Drawing.Size(140, 20);
      this.spinEditLatitude.TabIndex = 28;
      this.spinEditLatitude.ValueChanged += new System.EventHandler(this.spinEditLatitude_ValueChanged);
      this.spinEditLatitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLatitude_HelpRequested);
      // 
      // labelControlLatitude
      // 
      this.labelControlLatitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlLatitude.Location = new System.Drawing.Point(932, 299);
      this.labelControlLatitude.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.labelControlLatitude.Name = "labelControlLatitude";
      this.labelControlLatitude.Size = new System.Drawing.Size(104, 15);
      this.labelControlLatitude.TabIndex = 27;
      this.labelControlLatitude.Text = "Latitude:";
      // 
      // comboBoxEditFavorites
      // 
      this.comboBoxEditFavorites.Location = new System.Drawing.Point(932, 20);
      this.comboBoxEditFavorites.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
      this.comboBoxEditFavorites.Name = "comboBoxEditFavorites";
      this.comboBoxEditFavorites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      this.comboBoxEditFavorites.Size = new System.Drawing.Size(250, 20);
      this.comboBoxEditFavorites.TabIndex = 8;
      this.comboBoxEditFavorites.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFavorites_SelectedIndexChanged);
      this.comboBoxEditFavorites.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFavorites_HelpRequested);
      // 
      // simpleButtonFavoriteEdit
      // 
      this.simpleButtonFavoriteEdit.Location = new System.Drawing.Point(1020, 47);
      this.simpleButtonFavoriteEdit.Name = "simpleButtonFavoriteEdit";
      this.simpleButtonFavoriteEdit.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonFavoriteEdit.TabIndex = 10;
      this.simpleButtonFavoriteEdit.Text = "Edit";
      this.simpleButtonFavoriteEdit.Click += new System.EventHandler(this.simpleButtonFavoritesEdit_Click);
      this.simpleButtonFavoriteEdit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonFavoriteEdit_HelpRequested);
      // 
      // simpleButtonFavoriteAdd
      // 
      this.simpleButtonFavoriteAdd.Location = new System.Drawing.Point(932, 47);
      this.simpleButtonFavoriteAdd.Name = "simpleButtonFavoriteAdd";
      this.simpleButtonFavoriteAdd.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonFavoriteAdd.TabIndex = 9;
      this.simpleButtonFavoriteAdd.Text = "Add";
      this.simpleButtonFavoriteAdd.Click += new System.EventHandler(this.simpleButtonFavoriteAdd_Click);
      this.simpleButtonFavoriteAdd.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonFavoriteAdd_HelpRequested);
      // 
      // pictureBoxActive
      // 
      this.pictureBoxActive.Location = new System.Drawing.Point(1090, 123);
      this.pictureBoxActive.Name = "pictureBoxActive";
      this.pictureBoxActive.Size = new System.Drawing.Size(32, 32);
      this.pictureBoxActive.TabIndex = 39;
      this.pictureBoxActive.TabStop = false;
      // 
      // simpleButtonCancel
      // 
      this.simpleButtonCancel.Location = new System.Drawing.Point(1215, 114);
      this.simpleButtonCancel.Name = "simpleButtonCancel";
      this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonCancel.TabIndex = 2;
      this.simpleButtonCancel.Text = "Cancel";
      this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
      this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
      // 
      // labelControlEstimateDownloadTime
      // 
      this.labelControlEstimateDownloadTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlEstimateDownloadTime.Location = new System.Drawing.Point(932, 598);
      this.labelControlEstimateDownloadTime.Margin = new System.Windows.Forms.Padding(15, 9, 3, 3);
      this.labelControlEstimateDownloadTime.Name = "labelControlEstimateDownloadTime";
      this.labelControlEstimateDownloadTime.Size = new System.Drawing.Size(104, 15);
      this.labelControlEstimateDownloadTime.TabIndex = 51;
      this.labelControlEstimateDownloadTime.Text = "Time to download:";
      // 
      // labelControlEstimatedDownloadTimeValue
      // 
      this.labelControlEstimatedDownloadTimeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlEstimatedDownloadTimeValue.Location = new System.Drawing.Point(1042, 598);
      this.labelControlEstimatedDownloadTimeValue.Name = "labelControlEstimatedDownloadTimeValue";
      this.labelControlEstimatedDownloadTimeValue.Size = new System.Drawing.Size(254, 15);
      this.labelControlEstimatedDownloadTimeValue.TabIndex = 52;
      this.labelControlEstimatedDownloadTimeValue.Text = "-";
      // 
      // labelControlDownloadElapsedTime
      // 
      this.labelControlDownloadElapsedTime.Appearance.Options.UseTextOptions = true;
      this.labelControlDownloadElapsedTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelControlDownloadElapsedTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlDownloadElapsedTime.Location = new System.Drawing.Point(1215, 183);
      this.labelControlDownloadElapsedTime.Name = "labelControlDownloadElapsedTime";
      this.labelControlDownloadElapsedTime.Size = new System.Drawing.Size(75, 15);
      this.labelControlDownloadElapsedTime.TabIndex = 5;
      // 
      // simpleButtonFavoritePaste
      // 
      this.simpleButtonFavoritePaste.Location = new System.Drawing.Point(1107, 47);
      this.simpleButtonFavoritePaste.Name = "simpleButtonFavoritePaste";
      this.simpleButtonFavoritePaste.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonFavoritePaste.TabIndex = 11;
      this.simpleButtonFavoritePaste.Text = "Paste";
      this.simpleButtonFavoritePaste.Click += new System.EventHandler(this.simpleButtonFavoritePaste_Click);
      this.simpleButtonFavoritePaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonFavoritePaste_HelpRequested);
      // 
      // progressBarControlDownload
      // 
      this.progressBarControlDownload.Location = new System.Drawing.Point(1215, 143);
      this.progressBarControlDownload.Name = "progressBarControlDownload";
      this.progressBarControlDownload.Size = new System.Drawing.Size(75, 13);
      this.progressBarControlDownload.TabIndex = 3;
      // 
      // labelControlVoidFill
      // 
      this.labelControlVoidFill.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlVoidFill.Location = new System.Drawing.Point(932, 402);
      this.labelControlVoidFill.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.labelControlVoidFill.Name = "labelControlVoidFill";
      this.labelControlVoidFill.Size = new System.Drawing.Size(78, 15);
      this.labelControlVoidFill.TabIndex = 35;
      this.labelControlVoidFill.Text = "Void fill:";
      // 
      // spinEditVoidFillThreshold
      // 
      this.spinEditVoidFillThreshold.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditVoidFillThreshold.Location = new System.Drawing.Point(1042, 400);
      this.spinEditVoidFillThreshold.Name = "spinEditVoidFillThreshold";
      this.spinEditVoidFillThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      this.spinEditVoidFillThreshold.Size = new System.Drawing.Size(70, 20);
      this.spinEditVoidFillThreshold.TabIndex = 37;
      this.spinEditVoidFillThreshold.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditVoidFillThreshold_HelpRequested);
      // 
      // checkEditVoidFill
      // 
      this.checkEditVoidFill.Location = new System.Drawing.Point(1016, 400);
      this.checkEditVoidFill.Name = "checkEditVoidFill";
      this.checkEditVoidFill.Properties.Caption = "";
      this.checkEditVoidFill.Size = new System.Drawing.Size(20, 20);
      this.checkEditVoidFill.TabIndex = 36;
      this.checkEditVoidFill.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditVoidFill_HelpRequested);
      // 
      // spinEditVoidFillDistance
      // 
      this.spinEditVoidFillDistance.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      this.spinEditVoidFillDistance.Location = new System.Drawing.Point(1118, 400);
      this.spinEditVoidFillDistance.Name = "spinEditVoidFillDistance";
      this.spinEditVoidFillDistance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      this.spinEditVoidFillDistance.Size = new System.Drawing.Size(64, 20);
      this.spinEditVoidFillDistance.TabIndex = 38;
      this.spinEditVoidFillDistance.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditVoidFillDistance_HelpRequested);
      // 
      // labelControlMemoryAvailableValue
      // 
      this.labelControlMemoryAvailableValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlMemoryAvailableValue.Location = new System.Drawing.Point(1042, 571);
      this.labelControlMemoryAvailableValue.Name = "labelControlMemoryAvailableValue";
      this.labelControlMemoryAvailableValue.Size = new System.Drawing.Size(254, 15);
      this.labelControlMemoryAvailableValue.TabIndex = 50;
      this.labelControlMemoryAvailableValue.Text = "-";
      // 
      // labelControlMemoryAvailable
      // 
      this.labelControlMemoryAvailable.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlMemoryAvailable.Location = new System.Drawing.Point(932, 571);
      this.labelControlMemoryAvailable.Margin = new System.Windows.Forms.Padding(15, 9, 3, 3);
      this.labelControlMemoryAvailable.Name = "labelControlMemoryAvailable";
      this.labelControlMemoryAvailable.Size = new System.Drawing.Size(104, 15);
      this.labelControlMemoryAvailable.TabIndex = 49;
      this.labelControlMemoryAvailable.Text = "Memory available:";
      // 
      // labelControlViewportSize
      // 
      this.labelControlViewportSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlViewportSize.Location = new System.Drawing.Point(1042, 879);
      this.labelControlViewportSize.Name = "labelControlViewportSize";
      this.labelControlViewportSize.Size = new System.Drawing.Size(100, 15);
      this.labelControlViewportSize.TabIndex = 60;
      this.labelControlViewportSize.Text = "-";
      // 
      // labelControlViewport
      // 
      this.labelControlViewport.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlViewport.Location = new System.Drawing.Point(932, 879);
      this.labelControlViewport.Margin = new System.Windows.Forms.Padding(15, 9, 3, 3);
      this.labelControlViewport.Name = "labelControlViewport";
      this.labelControlViewport.Size = new System.Drawing.Size(104, 15);
      this.labelControlViewport.TabIndex = 59;
      this.labelControlViewport.Text = "Viewport:";
      // 
      // checkEditSaveSourceTiles
      // 
      this.checkEditSaveSourceTiles.Location = new System.Drawing.Point(932, 426);
      this.checkEditSaveSourceTiles.Name = "checkEditSaveSourceTiles";
      this.checkEditSaveSourceTiles.Properties.Caption = "Save source tiles";
      this.checkEditSaveSourceTiles.Size = new System.Drawing.Size(104, 20);
      this.checkEditSaveSourceTiles.TabIndex = 39;
      this.checkEditSaveSourceTiles.CheckedChanged += new System.EventHandler(this.checkEditSaveSourceTiles_CheckedChanged);
      this.checkEditSaveSourceTiles.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditSaveSourceTiles_HelpRequested);
      // 
      // buttonEditSaveSourceTilesFolder
      // 
      this.buttonEditSaveSourceTilesFolder.Location = new System.Drawing.Point(1042, 426);
      this.buttonEditSaveSourceTilesFolder.Name = "buttonEditSaveSourceTilesFolder";
      this.buttonEditSaveSourceTilesFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
      this.buttonEditSaveSourceTilesFolder.Size = new System.Drawing.Size(248, 20);
      this.buttonEditSaveSourceTilesFolder.TabIndex = 40;
      this.buttonEditSaveSourceTilesFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditSaveSourceTilesFolder_ButtonClick);
      this.buttonEditSaveSourceTilesFolder.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditSaveSourceTilesFolder_HelpRequested);
      // 
      // backbufferPanelMain
      // 
      this.backbufferPanelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.backbufferPanelMain.Location = new System.Drawing.Point(12, 12);
      this.backbufferPanelMain.Name = "backbufferPanelMain";
      this.backbufferPanelMain.Size = new System.Drawing.Size(882, 882);
      this.backbufferPanelMain.TabIndex = 7;
      // 
      // comboBoxEditDownloadLevel
      // 
      this.comboBoxEditDownloadLevel.Location = new System.Drawing.Point(1042, 374);
      this.comboBoxEditDownloadLevel.Name = "comboBoxEditDownloadLevel";
      this.comboBoxEditDownloadLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      this.comboBoxEditDownloadLevel.Size = new System.Drawing.Size(140, 20);
      this.comboBoxEditDownloadLevel.TabIndex = 34;
      this.comboBoxEditDownloadLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDownloadLevel_SelectedIndexChanged);
      // 
      // labelControlDownloadLevel
      // 
      this.labelControlDownloadLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlDownloadLevel.Location = new System.Drawing.Point(932, 376);
      this.labelControlDownloadLevel.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.labelControlDownloadLevel.Name = "labelControlDownloadLevel";
      this.labelControlDownloadLevel.Size = new System.Drawing.Size(104, 15);
      this.labelControlDownloadLevel.TabIndex = 33;
      this.labelControlDownloadLevel.Text = "Download level:";
      // 
      // comboBoxEditSection
      // 
      this.comboBoxEditSection.Location = new System.Drawing.Point(1042, 348);
      this.comboBoxEditSection.Name = "comboBoxEditSection";
      this.comboBoxEditSection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      this.comboBoxEditSection.Size = new System.Drawing.Size(140, 20);
      this.comboBoxEditSection.TabIndex = 32;
      this.comboBoxEditSection.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSection_SelectedIndexChanged);
      // 
      // labelControlSection
      // 
      this.labelControlSection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlSection.Location = new System.Drawing.Point(932, 350);
      this.labelControlSection.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
      this.labelControlSection.Name = "labelControlSection";
      this.labelControlSection.Size = new System.Drawing.Size(104, 15);
      this.labelControlSection.TabIndex = 31;
      this.labelControlSection.Text = "Section:";
      // 
      // checkEditSaveSourceDem
      // 
      this.checkEditSaveSourceDem.Location = new System.Drawing.Point(932, 452);
      this.checkEditSaveSourceDem.Name = "checkEditSaveSourceDem";
      this.checkEditSaveSourceDem.Properties.Caption = "Save source dem";
      this.checkEditSaveSourceDem.Size = new System.Drawing.Size(104, 20);
      this.checkEditSaveSourceDem.TabIndex = 41;
      this.checkEditSaveSourceDem.CheckedChanged += new System.EventHandler(this.checkEditSaveSourceDem_CheckedChanged);
      this.checkEditSaveSourceDem.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditSaveSourceDem_HelpRequested);
      // 
      // buttonEditSaveSourceDemFolder
      // 
      this.buttonEditSaveSourceDemFolder.Location = new System.Drawing.Point(1042, 452);
      this.buttonEditSaveSourceDemFolder.Name = "buttonEditSaveSourceDemFolder";
      this.buttonEditSaveSourceDemFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
      this.buttonEditSaveSourceDemFolder.Size = new System.Drawing.Size(248, 20);
      this.buttonEditSaveSourceDemFolder.TabIndex = 42;
      this.buttonEditSaveSourceDemFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditSaveSourceDemFolder_ButtonClick);
      this.buttonEditSaveSourceDemFolder.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditSaveSourceDemFolder_HelpRequested);
      // 
      // labelControlDownloadTimeRemaining
      // 
      this.labelControlDownloadTimeRemaining.Appearance.Options.UseTextOptions = true;
      this.labelControlDownloadTimeRemaining.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelControlDownloadTimeRemaining.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlDownloadTimeRemaining.Location = new System.Drawing.Point(1215, 204);
      this.labelControlDownloadTimeRemaining.Name = "labelControlDownloadTimeRemaining";
      this.labelControlDownloadTimeRemaining.Size = new System.Drawing.Size(75, 15);
      this.labelControlDownloadTimeRemaining.TabIndex = 6;
      // 
      // xformMapper
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1308, 906);
      this.Controls.Add(this.labelControlDownloadTimeRemaining);
      this.Controls.Add(this.buttonEditSaveSourceDemFolder);
      this.Controls.Add(this.checkEditSaveSourceDem);
      this.Controls.Add(this.comboBoxEditSection);
      this.Controls.Add(this.labelControlSection);
      this.Controls.Add(this.comboBoxEditDownloadLevel);
      this.Controls.Add(this.labelControlDownloadLevel);
      this.Controls.Add(this.buttonEditSaveSourceTilesFolder);
      this.Controls.Add(this.checkEditSaveSourceTiles);
      this.Controls.Add(this.labelControlViewportSize);
      this.Controls.Add(this.labelControlViewport);
      this.Controls.Add(this.labelControlMemoryAvailableValue);
      this.Controls.Add(this.labelControlMemoryAvailable);
      this.Controls.Add(this.spinEditVoidFillDistance);
      this.Controls.Add(this.checkEditVoidFill);
      this.Controls.Add(this.spinEditVoidFillThreshold);
      this.Controls.Add(this.labelControlVoidFill);
      this.Controls.Add(this.progressBarControlDownload);
      this.Controls.Add(this.simpleButtonFavoritePaste);
      this.Controls.Add(this.labelControlDownloadElapsedTime);
      this.Controls.Add(this.labelControlEstimatedDownloadTimeValue);
      this.Controls.Add(this.labelControlEstimateDownloadTime);
      this.Controls.Add(this.simpleButtonCancel);
      this.Controls.Add(this.pictureBoxActive);
      this.Controls.Add(this.simpleButtonFavoriteAdd);
      this.Controls.Add(this.simpleButtonFavoriteEdit);
      this.Controls.Add(this.comboBoxEditFavorites);
      this.Controls.Add(this.spinEditLongitude);
      this.Controls.Add(this.labelControlLongitude);
      this.Controls.Add(this.spinEditLatitude);
      this.Controls.Add(this.labelControlLatitude);
      this.Controls.Add(this.labelControlDownload);
      this.Controls.Add(this.labelControlTileCountValue);
      this.Controls.Add(this.labelControlFetchTime);
      this.Controls.Add(this.labelControlFetch);
      this.Controls.Add(this.labelControlLoadTime);
      this.Controls.Add(this.labelControlLoad);
      this.Controls.Add(this.labelControlRenderTime);
      this.Controls.Add(this.labelControlRender);
      this.Controls.Add(this.spinEditTileY);
      this.Controls.Add(this.labelControlTileY);
      this.Controls.Add(this.spinEditTileX);
      this.Controls.Add(this.labelControlTileX);
      this.Controls.Add(this.spinEditZoomLevel);
      this.Controls.Add(this.labelControlZoomLevel);
      this.Controls.Add(this.simpleButtonSE);
      this.Controls.Add(this.simpleButtonS);
      this.Controls.Add(this.simpleButtonSW);
      this.Controls.Add(this.simpleButtonE);
      this.Controls.Add(this.simpleButtonHome);
      this.Controls.Add(this.simpleButtonW);
      this.Controls.Add(this.simpleButtonNE);
      this.Controls.Add(this.simpleButtonN);
      this.Controls.Add(this.simpleButtonNW);
      this.Controls.Add(this.labelControlMemoryRequiredValue);
      this.Controls.Add(this.labelControlMemoryRequired);
      this.Controls.Add(this.labelControlTerrainSizeValue);
      this.Controls.Add(this.labelControlTerrainSize);
      this.Controls.Add(this.labelControlTileCount);
      this.Controls.Add(this.simpleButtonDownload);
      this.Controls.Add(this.simpleButtonClose);
      this.Controls.Add(this.backbufferPanelMain);
      this.Name = "xformMapper";
      this.Text = "Mapper Explorer";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformMapper_FormClosed);
      this.Load += new System.EventHandler(this.xformMapper_Load);
      this.Shown += new System.EventHandler(this.xformMapper_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.spinEditZoomLevel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditTileX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditTileY.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditLongitude.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditLatitude.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFavorites.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxActive)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControlDownload.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditVoidFillThreshold.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditVoidFill.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditVoidFillDistance.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditSaveSourceTiles.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditSaveSourceTilesFolder.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDownloadLevel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSection.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditSaveSourceDem.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditSaveSourceDemFolder.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Panel whose BackBuffer array RenderDatamapsToBackBuffer and the tint methods write; its
    /// size, not 880, sets the scaling.
    /// </summary>
    private QUAMERA.HMES.WinForms.Controls.BackbufferPanel backbufferPanelMain;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDownload;
    private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    private DevExpress.XtraEditors.LabelControl labelControlTileCount;
    private DevExpress.XtraEditors.LabelControl labelControlTerrainSize;
    private DevExpress.XtraEditors.LabelControl labelControlTerrainSizeValue;
    private DevExpress.XtraEditors.LabelControl labelControlMemoryRequired;
    private DevExpress.XtraEditors.LabelControl labelControlMemoryRequiredValue;
    private DevExpress.XtraEditors.SimpleButton simpleButtonSE;
    private DevExpress.XtraEditors.SimpleButton simpleButtonS;
    private DevExpress.XtraEditors.SimpleButton simpleButtonSW;
    private DevExpress.XtraEditors.SimpleButton simpleButtonE;
    private DevExpress.XtraEditors.SimpleButton simpleButtonHome;
    private DevExpress.XtraEditors.SimpleButton simpleButtonW;
    private DevExpress.XtraEditors.SimpleButton simpleButtonNE;
    private DevExpress.XtraEditors.SimpleButton simpleButtonN;
    private DevExpress.XtraEditors.SimpleButton simpleButtonNW;
    private DevExpress.XtraEditors.LabelControl labelControlZoomLevel;
    private DevExpress.XtraEditors.SpinEdit spinEditZoomLevel;
    private DevExpress.XtraEditors.LabelControl labelControlTileX;
    private DevExpress.XtraEditors.SpinEdit spinEditTileX;
    private DevExpress.XtraEditors.LabelControl labelControlTileY;
    private DevExpress.XtraEditors.SpinEdit spinEditTileY;
    private DevExpress.XtraEditors.LabelControl labelControlRenderTime;
    private DevExpress.XtraEditors.LabelControl labelControlRender;
    private DevExpress.XtraEditors.LabelControl labelControlLoadTime;
    private DevExpress.XtraEditors.LabelControl labelControlLoad;
    private DevExpress.XtraEditors.LabelControl labelControlFetchTime;
    private DevExpress.XtraEditors.LabelControl labelControlFetch;
    private DevExpress.XtraEditors.LabelControl labelControlTileCountValue;
    private DevExpress.XtraEditors.LabelControl labelControlDownload;
    private DevExpress.XtraEditors.SpinEdit spinEditLongitude;
    private DevExpress.XtraEditors.LabelControl labelControlLongitude;
    private DevExpress.XtraEditors.SpinEdit spinEditLatitude;
    private DevExpress.XtraEditors.LabelControl labelControlLatitude;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFavorites;
    private DevExpress.XtraEditors.SimpleButton simpleButtonFavoriteEdit;
    private DevExpress.XtraEditors.SimpleButton simpleButtonFavoriteAdd;
    private System.Windows.Forms.PictureBox pictureBoxActive;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.LabelControl labelControlEstimateDownloadTime;
    private DevExpress.XtraEditors.LabelControl labelControlEstimatedDownloadTimeValue;
    private DevExpress.XtraEditors.LabelControl labelControlDownloadElapsedTime;
    private DevExpress.XtraEditors.SimpleButton simpleButtonFavoritePaste;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControlDownload;
    private DevExpress.XtraEditors.LabelControl labelControlVoidFill;
    private DevExpress.XtraEditors.SpinEdit spinEditVoidFillThreshold;
    private DevExpress.XtraEditors.CheckEdit checkEditVoidFill;
    private DevExpress.XtraEditors.SpinEdit spinEditVoidFillDistance;
    private DevExpress.XtraEditors.LabelControl labelControlMemoryAvailableValue;
    private DevExpress.XtraEditors.LabelControl labelControlMemoryAvailable;
    private DevExpress.XtraEditors.LabelControl labelControlViewportSize;
    private DevExpress.XtraEditors.LabelControl labelControlViewport;
    private DevExpress.XtraEditors.CheckEdit checkEditSaveSourceTiles;
    private DevExpress.XtraEditors.ButtonEdit buttonEditSaveSourceTilesFolder;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDownloadLevel;
    private DevExpress.XtraEditors.LabelControl labelControlDownloadLevel;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSection;
    private DevExpress.XtraEditors.LabelControl labelControlSection;
    private DevExpress.XtraEditors.CheckEdit checkEditSaveSourceDem;
    private DevExpress.XtraEditors.ButtonEdit buttonEditSaveSourceDemFolder;
    private DevExpress.XtraEditors.LabelControl labelControlDownloadTimeRemaining;

    #endregion

  }
}
