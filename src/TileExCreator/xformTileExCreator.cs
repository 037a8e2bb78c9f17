/*
 * Splits the first Datamap of the main editor's terrain stack into a grid of rectangular tiles and
 * writes each tile to its own mesh file. Setting changes run through one chain: a handler copies
 * the control value into a field, CalculateTileProperties rebuilds the parallel per-tile arrays of
 * position, size and file-name suffix, ShowTileInformation and ShowTileProperties display them,
 * and BitmapDrawTileRectangles redraws a grid over a scaled preview. The m_nDoBlockEvents flag
 * lets code set controls without most handlers running that chain. Saving clones the source,
 * applies the chosen flips and rotations to the clone, then copies out each tile region and writes
 * it through either the mesh optimizer (OBJ or FBX) or FileFormats.Common.BigLibMeshSave.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Animation;
using DevExpress.Utils.Taskbar;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileFormats;
using QUAMERA.HMES.FileFormats.Mesh;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.Material;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.Platform;
using QUAMERA.HMES.WinForms;

namespace QUAMERA.HMES.TileExCreator
{
  internal partial class xformTileExCreator : XtraForm
  {
    /// <summary>
    /// Values must match the item order of comboBoxEditTileSplitMode, because the selected index is
    /// cast straight to this type; m_zaTileSplitModeList holds the matching captions.
    /// </summary>
    private enum ETileSplitMode
    {
      TileCounts = 0,
      TileSizes = 1
    }

    /// <summary>
    /// Values must match the order of m_zaTileNamingTypeList, because GetTileName casts
    /// comboBoxEditTileNaming.SelectedIndex straight to this type.
    /// </summary>
    private enum ETileNamingType
    {
      Sequential = 0,
      AlphaNumeric = 1,
      ColumnRow = 2,
      RowColumn = 3,
      X0Y0 = 4,
      X00Y00 = 5,
      Y00X00 = 6
    }

    /// <summary>
    /// Button positions inside buttonEditOutputFile: 0 is the designer's own button and 1 the disk
    /// button added by ButtonEditx.AddButtonDisk; buttonEditOutputFile_ButtonClick switches on the
    /// same numbers.
    /// </summary>
    private const int BUTTONEDITINDEX_ELLIPSES = 0;
    private const int BUTTONEDITINDEX_DISK = 1;
    /// <summary>
    /// Edge of the square box, in pixels, that the preview is scaled into by
    /// DatamapResampleForViewport.
    /// </summary>
    private const int PREVIEW_DIMENSION = 512;
    /// <summary>
    /// CheckForDatamap rejects a source whose width or length is below this.
    /// </summary>
    private const int SOURCE_IMAGE_RESOLUTION_MINIMUM = 16;
    /// <summary>
    /// Bounds of the count spin edits; TILE_COUNT_MAXIMUM also caps the column and row counts
    /// derived in tile-size mode.
    /// </summary>
    private const int TILE_COUNT_MINIMUM = 1;
    private const int TILE_COUNT_MAXIMUM = 1000;
    /// <summary>
    /// Row letters in AlphaNumeric naming run A to Z and then a to z, 52 in all; ShowTileProperties
    /// warns when a count exceeds this.
    /// </summary>
    private const int TILE_COUNT_MAXIMUM_ALPHANUM = 52;
    private const int TILE_COUNT_DEFAULT = 1;
    /// <summary>
    /// Smallest tile edge in pixels; ResetForm uses the same value for m_iTileColumnSize and
    /// m_iTileRowSize.
    /// </summary>
    private const int TILE_SIZE_MINIMUM = 2;
    private const int TILE_SIZE_DEFAULT = 2;
    private const int TILE_STARTING_DIGIT_MINIMUM = 0;
    /// <summary>
    /// Starting digit index 1 makes GetTileName number columns and rows from 1 instead of 0.
    /// </summary>
    private const int TILE_STARTING_DIGIT_MAXIMUM = 1;
    private const int TILE_STARTING_DIGIT_DEFAULT = 0;
    private const int MESHVERTEXSPACING_MINIMUM = 1;
    private const int MESHVERTEXSPACING_MAXIMUM = 10000;
    private const int MESHVERTEXSPACING_DEFAULT = 100;
    /// <summary>
    /// Float limits of the Z scale; InitializeFormContent sets the spin range with equal decimal
    /// literals.
    /// </summary>
    private const float MESHZSCALE_MINIMUM = 0.01f;
    private const float MESHZSCALE_MAXIMUM = 250000f;
    private const float MESHZSCALE_DEFAULT = 100f;
    private const int MESHOPTIMIZEPERCENT_MINIMUM = 1;
    private const int MESHOPTIMIZEPERCENT_MAXIMUM = 100;
    private const int MESHOPTIMIZEPERCENT_DEFAULT = 10;
    private static string[] m_zaTileSplitModeList = new string[2] { "by Tile Count", "by Tile Size" };
    /// <summary>
    /// Each entry shows the shape of the suffix GetTileName builds for the enum value at the same
    /// index.
    /// </summary>
    private static string[] m_zaTileNamingTypeList = new string[7] { "-Sequential", "-AlphaNumeric", "-Column-Row", "-Row-Column", "_X0_Y0", "_x00_y00", "_y00_x00" };
    private static string[] m_zaTileStartingDigitList = new string[2] { "0", "1" };
    private xformTileExCreator.ETileSplitMode m_eTileSplitMode;
    /// <summary>
    /// Preview of the source with no grid, kept so each redraw starts from a clean copy instead of
    /// drawing over old lines.
    /// </summary>
    private Bitmap m_bitmapPictureEditBase;
    /// <summary>
    /// Copy of the base preview with grid lines, the image shown in pictureEditOutput.
    /// </summary>
    private Bitmap m_bitmapPictureEdit;
    /// <summary>
    /// Source taken from the terrain stack; SaveTiles applies flips and rotations to a clone rather
    /// than to this object.
    /// </summary>
    private Datamap m_cDatamapSource;
    /// <summary>
    /// While true, the count, size, checkbox and naming handlers return at once;
    /// comboBoxEditTileSplitMode_SelectedIndexChanged does not test it.
    /// </summary>
    private bool m_nDoBlockEvents;
    /// <summary>
    /// Source dimensions in pixels, 0 until CheckForDatamap runs; CalculateTileProperties does
    /// nothing while either is 0.
    /// </summary>
    private int m_iSourceWidth;
    private int m_iSourceHeight;
    /// <summary>
    /// Number of tiles and the length of every per-tile array below.
    /// </summary>
    private int m_iTileCountTotal;
    /// <summary>
    /// Grid requested in tile-count mode, copied from the count spin edits.
    /// </summary>
    private int m_iTileNumberOfColumns;
    private int m_iTileNumberOfRows;
    /// <summary>
    /// Tile edge lengths requested in tile-size mode, copied from the size spin edits.
    /// </summary>
    private int m_iTileColumnSize;
    private int m_iTileRowSize;
    /// <summary>
    /// Pixels at the right and bottom not covered by any tile in the equal-size layouts, set to 0
    /// in the non-equal layouts; SaveTiles subtracts them when finding the tiled area's center.
    /// </summary>
    private int m_iTileTrimWasteRightEdge;
    private int m_iTileTrimWasteBottomEdge;
    /// <summary>
    /// Parallel per-tile arrays filled row by row, so a tile's index is row times column count plus
    /// column.
    /// </summary>
    private int[] m_iaTileX;
    private int[] m_iaTileY;
    private int[] m_iaTileWidth;
    private int[] m_iaTileHeight;
    /// <summary>
    /// Suffix that SaveTiles puts between the output base name and its extension.
    /// </summary>
    private string[] m_zaTileFileName;
    /// <summary>
    /// Full output path including its extension; SaveTiles derives every tile file name from it.
    /// </summary>
    private string m_zOutputFilespec;
    /// <summary>
    /// Times one SaveTiles run for the performance label.
    /// </summary>
    private Stopwatch m_stopWatch = new Stopwatch();
    /// <summary>
    /// Fires once, two seconds after a save, to fade the performance label.
    /// </summary>
    private System.Windows.Forms.Timer m_timerTransition = new System.Windows.Forms.Timer();
    private TransitionManager m_transitionManager = new TransitionManager();
    private TaskbarAssistant m_taskbarAssistant;
    /// <summary>
    /// Captured in Load; the form back color is the fade target and the label color is restored
    /// before each new timing is shown.
    /// </summary>
    private System.Drawing.Color m_colorFormBackColor;
    private System.Drawing.Color m_colorLabelForeColor;

    /// <summary>
    /// Designer controls must exist before InitializeFormContent configures them.
    /// </summary>
    public xformTileExCreator()
    {
      this.InitializeComponent();
      this.InitializeFormContent();
    }

    /// <summary>
    /// Configures ranges, lists, masks and helpers once per form instance, with m_nDoBlockEvents
    /// held true so value assignments do not start tile calculations.
    /// </summary>
    private void InitializeFormContent()
    {
      System.Windows.Forms.Cursor.Current = Cursors.AppStarting;
      this.m_nDoBlockEvents = true;
      XtraFormx.SetFixedDialogHelpProperties(this);
      ComboBoxEditx.AddRange(this.comboBoxEditTileSplitMode, xformTileExCreator.m_zaTileSplitModeList);
      ComboBoxEditx.DisableTextEditor(this.comboBoxEditTileSplitMode);
      // Setting the index fires the split-mode handler, which ignores m_nDoBlockEvents; with the
      // source size still 0 and no preview bitmap, its calculation, list and drawing steps return
      // early.
      this.comboBoxEditTileSplitMode.SelectedIndex = 0;
      // Size controls are moved onto the count controls' positions so that the split-mode handler
      // can show one pair in the same place and hide the other.
      this.labelControlWidthTileSize.Left = this.labelControlWidthTileCount.Left;
      this.spinEditWidthTileSize.Left = this.spinEditWidthTileCount.Left;
      this.labelControlHeightTileSize.Left = this.labelControlHeightTileCount.Left;
      this.spinEditHeightTileSize.Left = this.spinEditHeightTileCount.Left;
      this.labelControlWidthTileSize.Visible = false;
      this.spinEditWidthTileSize.Visible = false;
      this.labelControlHeightTileSize.Visible = false;
      this.spinEditHeightTileSize.Visible = false;
      SpinEditx.MaskNumericDecimal(this.spinEditWidthTileCount);
      SpinEditx.MinimumMaximum(this.spinEditWidthTileCount, TILE_COUNT_MINIMUM, TILE_COUNT_MAXIMUM);
      this.spinEditWidthTileCount.Value = TILE_COUNT_DEFAULT;
      SpinEditx.MaskNumericDecimal(this.spinEditHeightTileCount);
      SpinEditx.MinimumMaximum(this.spinEditHeightTileCount, TILE_COUNT_MINIMUM, TILE_COUNT_MAXIMUM);
      this.spinEditHeightTileCount.Value = TILE_COUNT_DEFAULT;
      SpinEditx.MaskNumericDecimal(this.spinEditWidthTileSize);
      // This leaves a range of 2 to 2; CheckForDatamap sets the range to 2 through the source
      // width once the source is known, and the height spin edit is handled the same way.
      SpinEditx.MinimumMaximum(this.spinEditWidthTileSize, TILE_SIZE_MINIMUM, TILE_SIZE_MINIMUM);
      this.spinEditWidthTileSize.Value = TILE_SIZE_DEFAULT;
      SpinEditx.MaskNumericDecimal(this.spinEditHeightTileSize);
      SpinEditx.MinimumMaximum(this.spinEditHeightTileSize, TILE_SIZE_MINIMUM, TILE_SIZE_MINIMUM);
      this.spinEditHeightTileSize.Value = TILE_SIZE_DEFAULT;
      SpinEditx.MaskNumericDecimal(this.spinEditMeshVertexSpacing);
      SpinEditx.MinimumMaximum(this.spinEditMeshVertexSpacing, MESHVERTEXSPACING_MINIMUM, MESHVERTEXSPACING_MAXIMUM);
      this.spinEditMeshVertexSpacing.Value = MESHVERTEXSPACING_DEFAULT;
      SpinEditx.MaskNumericFixedDecimalPlaces(this.spinEditMeshZScale, 2);
      // new Decimal(1, 0, 0, false, 2) is the integer 1 with scale 2, that is 0.01, equal to
      // MESHZSCALE_MINIMUM; 250000M equals MESHZSCALE_MAXIMUM.
      SpinEditx.MinimumMaximum(this.spinEditMeshZScale, new Decimal(1, 0, 0, false, (byte) 2), 250000M);
      this.spinEditMeshZScale.Value = 100M;
      SpinEditx.MaskNumericDecimal(this.spinEditOptimize);
      SpinEditx.MinimumMaximum(this.spinEditOptimize, MESHOPTIMIZEPERCENT_MINIMUM, MESHOPTIMIZEPERCENT_MAXIMUM);
      this.spinEditOptimize.Value = MESHOPTIMIZEPERCENT_DEFAULT;
      ComboBoxEditx.AddRange(this.comboBoxEditTileNaming, xformTileExCreator.m_zaTileNamingTypeList);
      ComboBoxEditx.DisableTextEditor(this.comboBoxEditTileNaming);
      ComboBoxEditx.AddRange(this.comboBoxEditTileStartingDigit, xformTileExCreator.m_zaTileStartingDigitList);
      ComboBoxEditx.DisableTextEditor(this.comboBoxEditTileStartingDigit);
      // The disk button becomes index 1, so tooltip 0 describes Save As and tooltip 1 describes
      // Save, matching the ButtonClick switch.
      ButtonEditx.AddButtonDisk(this.buttonEditOutputFile);
      ButtonEditx.ButtonToolTip(this.buttonEditOutputFile, 0, Properties.Resources.z_ToolTip_FileSaveAs);
      ButtonEditx.ButtonToolTip(this.buttonEditOutputFile, 1, Properties.Resources.z_ToolTip_FileSave);
      ButtonEditx.SetMaxLengthToPathMaximum(this.buttonEditOutputFile);
      ButtonEditx.Readonly(this.buttonEditOutputFile);
      PictureEditx.DefaultProperties(this.pictureEditOutput);
      // Empty until a save writes its timing; TimerTransition_Tick empties it again.
      this.labelControlPerformance.Text = string.Empty;
      TransitionManagerx.FadeProperties(this.m_transitionManager, this.labelControlPerformance);
      this.m_timerTransition.Tick += new EventHandler(this.TimerTransition_Tick);
      this.m_timerTransition.Interval = 2000;
      // The main editor form supplies the taskbar assistant through which SaveTiles reports
      // progress.
      this.m_taskbarAssistant = Editor.xformMain.dlgTaskbarAssistant;
      TaskbarAssistantx.Initialize(this.m_taskbarAssistant);
      this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Colors are captured before anything changes them. ResetForm clears m_nDoBlockEvents at its
    /// end, so the size spin handlers can run while CheckForDatamap assigns their values.
    /// </summary>
    private void xformTileExCreator_Load(object sender, EventArgs e)
    {
      this.m_nDoBlockEvents = true;
      this.m_colorFormBackColor = this.BackColor;
      this.m_colorLabelForeColor = this.labelControlPerformance.ForeColor;
      this.ResetForm();
      this.CheckForDatamap();
      // Tile rectangles are computed from the unrotated m_iSourceWidth and m_iSourceHeight, and a
      // quarter turn swaps width and length, so the rotation boxes are hidden unless the two are
      // equal; ResetForm has already unchecked them.
      if (!Datamap.IsNullOrEmpty(this.m_cDatamapSource) && !this.m_cDatamapSource.IsSquareAspect)
      {
        this.checkEditDatamapRotate90.Visible = false;
        this.checkEditDatamapRotate270.Visible = false;
      }
      this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Restores the cursor that InitializeFormContent set to AppStarting.
    /// </summary>
    private void xformTileExCreator_Shown(object sender, EventArgs e) => Cursor.Current = Cursors.Default;

    /// <summary>
    /// The image is cleared from the picture edit before the bitmaps it shows are disposed.
    /// </summary>
    private void xformTileExCreator_FormClosed(object sender, FormClosedEventArgs e)
    {
      PictureEditx.ClearImage(this.pictureEditOutput);
      this.DisposeBitmaps();
      this.m_transitionManager.Dispose();
    }

    private void simpleButtonClose_Click(object sender, EventArgs e) => this.Close();

    /// <summary>
    /// Returns the settings to defaults but keeps the loaded source, its preview and the split
    /// mode.
    /// </summary>
    private void simpleButtonNew_Click(object sender, EventArgs e)
    {
      this.m_nDoBlockEvents = true;
      this.ResetForm();
      this.m_nDoBlockEvents = false;
    }

    /// <summary>
    /// Shows either the count pair or the size pair of controls in the same spot, then rebuilds
    /// tiles, text and grid for the new mode; this handler does not test m_nDoBlockEvents.
    /// </summary>
    private void comboBoxEditTileSplitMode_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.m_eTileSplitMode = (xformTileExCreator.ETileSplitMode) this.comboBoxEditTileSplitMode.SelectedIndex;
      switch (this.m_eTileSplitMode)
      {
        case xformTileExCreator.ETileSplitMode.TileSizes:
          this.labelControlWidthTileCount.Visible = false;
          this.spinEditWidthTileCount.Visible = false;
          this.labelControlHeightTileCount.Visible = false;
          this.spinEditHeightTileCount.Visible = false;
          this.labelControlWidthTileSize.Visible = true;
          this.spinEditWidthTileSize.Visible = true;
          this.labelControlHeightTileSize.Visible = true;
          this.spinEditHeightTileSize.Visible = true;
          break;
        default:
          this.labelControlWidthTileCount.Visible = true;
          this.spinEditWidthTileCount.Visible = true;
          this.labelControlHeightTileCount.Visible = true;
          this.spinEditHeightTileCount.Visible = true;
          this.labelControlWidthTileSize.Visible = false;
          this.spinEditWidthTileSize.Visible = false;
          this.labelControlHeightTileSize.Visible = false;
          this.spinEditHeightTileSize.Visible = false;
          break;
      }
      // Calculation must come first, because the display and drawing methods read the arrays and
      // fields it sets.
      this.CalculateTileProperties();
      this.ShowTileInformation();
      this.ShowTileProperties();
      this.BitmapDrawTileRectangles();
    }

    /// <summary>
    /// Copies the new column count into m_iTileNumberOfColumns, then recomputes; the other count
    /// and size handlers work the same way on their own fields.
    /// </summary>
    private void spinEditWidthTileCount_ValueChanged(object sender, EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.m_iTileNumberOfColumns = (int) this.spinEditWidthTileCount.Value;
      this.CalculateTileProperties();
      this.ShowTileInformation();
      this.ShowTileProperties();
      this.BitmapDrawTileRectangles();
    }

    private void spinEditHeightTileCount_ValueChanged(object sender, EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.m_iTileNumberOfRows = (int) this.spinEditHeightTileCount.Value;
      this.CalculateTileProperties();
      this.ShowTileInformation();
      this.ShowTileProperties();
      this.BitmapDrawTileRectangles();
    }

    private void spinEditWidthTileSize_ValueChanged(object sender, EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.m_iTileColumnSize = (int) this.spinEditWidthTileSize.Value;
      this.CalculateTileProperties();
      this.ShowTileInformation();
      this.ShowTileProperties();
      this.BitmapDrawTileRectangles();
    }

    private void spinEditHeightTileSize_ValueChanged(object sender, EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.m_iTileRowSize = (int) this.spinEditHeightTileSize.Value;
      this.CalculateTileProperties();
      this.ShowTileInformation();
      this.ShowTileProperties();
      this.BitmapDrawTileRectangles();
    }

    /// <summary>
    /// Edge sharing changes tile positions and sizes, so both the list and the grid are refreshed.
    /// </summary>
    private void checkEditShareTileEdges_CheckedChanged(object sender, EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.CalculateTileProperties();
      this.ShowTileInformation();
      this.ShowTileProperties();
      this.BitmapDrawTileRectangles();
    }

    private void checkEditIncludeNonEqualDimensions_CheckedChanged(object sender, EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.CalculateTileProperties();
      this.ShowTileInformation();
      this.ShowTileProperties();
      this.BitmapDrawTileRectangles();
    }

    /// <summary>
    /// Flipping Y only changes tile names, not positions, so the grid is not redrawn.
    /// </summary>
    private void checkEditFlipTileY_CheckedChanged(object sender, EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.CalculateTileProperties();
      this.ShowTileInformation();
      this.ShowTileProperties();
    }

    /// <summary>
    /// Positions do not change, but names are only produced inside CalculateTileProperties, so the
    /// whole calculation runs again to rebuild them.
    /// </summary>
    private void comboBoxEditTileNaming_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.CalculateTileProperties();
      this.ShowTileInformation();
      this.ShowTileProperties();
    }

    private void comboBoxEditTileStartingDigit_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (this.m_nDoBlockEvents)
        return;
      this.CalculateTileProperties();
      this.ShowTileInformation();
      this.ShowTileProperties();
    }

    /// <summary>
    /// Button 0 always asks for a path; button 1 writes to the current path and asks only when none
    /// is set.
    /// </summary>
    private void buttonEditOutputFile_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      switch (e.Button.Index)
      {
        case 0:
          this.SaveTilesAs();
          break;
        case 1:
          if (string.IsNullOrEmpty(this.m_zOutputFilespec))
          {
            this.SaveTilesAs();
            break;
          }
          this.SaveTiles();
          break;
      }
    }

    /// <summary>
    /// Setting ForeColor to the form back color between StartTransition and EndTransition lets
    /// TransitionManager animate the label fading out; stopping the timer makes it fire once per
    /// save.
    /// </summary>
    private void TimerTransition_Tick(object sender, EventArgs e)
    {
      this.m_transitionManager.StartTransition(this.labelControlPerformance);
      this.labelControlPerformance.ForeColor = this.m_colorFormBackColor;
      this.m_transitionManager.EndTransition();
      this.labelControlPerformance.Text = string.Empty;
      this.m_timerTransition.Stop();
    }

    /// <summary>
    /// Each HelpRequested handler shows a popup at the cursor for its own control, with text from
    /// resources or a literal string.
    /// </summary>
    private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.simpleButtonClose, Properties.Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);

    private void simpleButtonNew_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.simpleButtonNew, Properties.Resources.zForm_ContextHelp_ButtonNew, Cursor.Position);

    private void comboBoxEditTileSplitMode_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.comboBoxEditTileSplitMode, Properties.Resources.zFormTileCreator_ContextHelp_TileSplitMode, Cursor.Position);

    private void spinEditWidthTileCount_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.spinEditWidthTileCount, Properties.Resources.zFormTileCreator_ContextHelp_WidthTileCount, Cursor.Position);

    private void spinEditHeightTileCount_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.spinEditHeightTileCount, Properties.Resources.zFormTileCreator_ContextHelp_HeightTileCount, Cursor.Position);

    private void spinEditWidthTileSize_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.spinEditWidthTileSize, Properties.Resources.zFormTileCreator_ContextHelp_WidthTileSize, Cursor.Position);

    private void spinEditHeightTileSize_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.spinEditHeightTileSize, Properties.Resources.zFormTileCreator_ContextHelp_HeightTileSize, Cursor.Position);

    private void checkEditDatamapFlipHorizontal_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.checkEditDatamapFlipHorizontal, "Flip the Datamap horizontally.", Cursor.Position);

    private void checkEditDatamapFlipVertical_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.checkEditDatamapFlipVertical, "Flip the Datamap vertically.", Cursor.Position);

    private void checkEditDatamapRotate90_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.checkEditDatamapRotate90, "Rotate the Datamap 90 degrees.", Cursor.Position);

    private void checkEditDatamapRotate270_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.checkEditDatamapRotate270, "Rotate the Datamap 270 degrees.", Cursor.Position);

    private void checkEditScaleByTerrainSpacing_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.checkEditScaleByTerrainSpacing, "Scale the Mesh Vertex XYZ by the Terrain Properties Spacing XYZ.", Cursor.Position);

    private void spinEditMeshVertexSpacing_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.spinEditMeshVertexSpacing, "Specify the Mesh Vertex Spacing.", Cursor.Position);

    private void spinEditMeshZScale_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.spinEditMeshZScale, "Specify the Mesh Z Scale.", Cursor.Position);

    private void checkEditShareTileEdges_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.checkEditShareTileEdges, Properties.Resources.zFormTileCreator_ContextHelp_ShareTileEdges, Cursor.Position);

    private void checkEditIncludeNonEqualDimensions_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.checkEditIncludeNonEqualDimensions, Properties.Resources.zFormTileCreator_ContextHelp_IncludeNonEqualDimensions, Cursor.Position);

    private void checkEditFlipTileY_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.checkEditFlipTileY, "Flip the Tiles on the Y axis.", Cursor.Position);

    private void comboBoxEditTileNaming_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.comboBoxEditTileNaming, Properties.Resources.zFormTileCreator_ContextHelp_TileNaming, Cursor.Position);

    private void comboBoxEditTileStartingDigit_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.comboBoxEditTileStartingDigit, Properties.Resources.zFormTileCreator_ContextHelp_TileStartingDigit, Cursor.Position);

    private void listBoxControlTileProperties_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.listBoxControlTileProperties, Properties.Resources.zFormTileCreator_ContextHelp_TileProperties, Cursor.Position);

    private void buttonEditOutputFile_HelpRequested(object sender, HelpEventArgs hlpevent) => Help.ShowPopup(this.buttonEditOutputFile, Properties.Resources.zFormTileCreator_ContextHelp_OutputFile, Cursor.Position);

    /// <summary>
    /// Locks every input and the window's close button for the length of a save.
    /// </summary>
    private void DisableForm()
    {
      this.SetControlsEnabledState(false);
      FormCloseButton.Disable(this);
    }

    /// <summary>
    /// Undoes DisableForm and moves focus to the Close button.
    /// </summary>
    private void EnableForm()
    {
      this.SetControlsEnabledState(true);
      FormCloseButton.Enable(this);
      this.simpleButtonClose.Focus();
    }

    private void SetControlsEnabledState(bool nEnabled)
    {
      this.comboBoxEditTileSplitMode.Enabled = nEnabled;
      this.spinEditWidthTileCount.Enabled = nEnabled;
      this.spinEditHeightTileCount.Enabled = nEnabled;
      this.spinEditWidthTileSize.Enabled = nEnabled;
      this.spinEditHeightTileSize.Enabled = nEnabled;
      this.checkEditDatamapFlipHorizontal.Enabled = nEnabled;
      this.checkEditDatamapFlipVertical.Enabled = nEnabled;
      this.checkEditDatamapRotate90.Enabled = nEnabled;
      this.checkEditDatamapRotate270.Enabled = nEnabled;
      this.checkEditScaleByTerrainSpacing.Enabled = nEnabled;
      this.spinEditMeshVertexSpacing.Enabled = nEnabled;
      this.spinEditMeshZScale.Enabled = nEnabled;
      this.checkEditOptimize.Enabled = nEnabled;
      this.spinEditOptimize.Enabled = nEnabled;
      this.checkEditShareTileEdges.Enabled = nEnabled;
      this.checkEditIncludeNonEqualDimensions.Enabled = nEnabled;
      this.checkEditFlipTileY.Enabled = nEnabled;
      this.comboBoxEditTileNaming.Enabled = nEnabled;
      this.comboBoxEditTileStartingDigit.Enabled = nEnabled;
      this.listBoxControlTileProperties.Enabled = nEnabled;
      this.buttonEditOutputFile.Enabled = nEnabled;
      this.simpleButtonClose.Enabled = nEnabled;
      this.simpleButtonNew.Enabled = nEnabled;
    }

    /// <summary>
    /// Restores default counts, sizes, options and output path. It does not touch the split mode,
    /// the source fields or the preview bitmap; at Load the source width is still 0, so the
    /// calculation it calls returns at once.
    /// </summary>
    private void ResetForm()
    {
      this.m_nDoBlockEvents = true;
      this.m_iTileCountTotal = 1;
      this.m_iTileNumberOfColumns = 1;
      this.m_iTileNumberOfRows = 1;
      this.m_iTileColumnSize = 2;
      this.m_iTileRowSize = 2;
      this.m_iTileTrimWasteRightEdge = 0;
      this.m_iTileTrimWasteBottomEdge = 0;
      // Arrays are nulled so ShowTileProperties skips listing while CalculateTileProperties cannot
      // yet fill them.
      this.m_iaTileX = null;
      this.m_iaTileY = null;
      this.m_iaTileWidth = null;
      this.m_iaTileHeight = null;
      this.m_zaTileFileName = null;
      this.m_zOutputFilespec = null;
      this.spinEditWidthTileCount.Value = TILE_COUNT_DEFAULT;
      this.spinEditHeightTileCount.Value = TILE_COUNT_DEFAULT;
      this.spinEditWidthTileSize.Value = TILE_SIZE_DEFAULT;
      this.spinEditHeightTileSize.Value = TILE_SIZE_DEFAULT;
      this.checkEditDatamapFlipHorizontal.Checked = false;
      this.checkEditDatamapFlipVertical.Checked = false;
      this.checkEditDatamapRotate90.Checked = false;
      this.checkEditDatamapRotate270.Checked = false;
      this.checkEditScaleByTerrainSpacing.Checked = false;
      this.spinEditMeshVertexSpacing.Value = MESHVERTEXSPACING_DEFAULT;
      this.spinEditMeshZScale.Value = 100M;
      this.checkEditOptimize.Checked = false;
      this.spinEditOptimize.Value = MESHOPTIMIZEPERCENT_DEFAULT;
      this.checkEditShareTileEdges.Checked = false;
      this.checkEditIncludeNonEqualDimensions.Checked = false;
      this.checkEditFlipTileY.Checked = false;
      this.comboBoxEditTileNaming.SelectedIndex = 0;
      this.comboBoxEditTileStartingDigit.SelectedIndex = 0;
      this.listBoxControlTileProperties.Items.Clear();
      this.CalculateTileProperties();
      this.ShowTileInformation();
      this.ShowTileProperties();
      // Default output path: the documents folder followed by "Editor Datamap".
      this.m_zOutputFilespec = Folders.DocumentsFolder() + "Editor Datamap";
      this.buttonEditOutputFile.Text = this.m_zOutputFilespec;
      this.m_nDoBlockEvents = false;
    }

    private void DisposeBitmaps()
    {
      Bitmapx.Dispose(ref this.m_bitmapPictureEditBase);
      Bitmapx.Dispose(ref this.m_bitmapPictureEdit);
    }

    /// <summary>
    /// Loads the source from the first terrain stack item, records its size, sets the size spin
    /// ranges, computes the first tile layout and builds the preview.
    /// </summary>
    private void CheckForDatamap()
    {
      int width;
      int length;
      if (Datamap.IsNullOrEmpty(TerrainStack.Stack.Items[0].Datamap))
      {
        MessageBoxx.Exclamation("The TileEx Creator requires a Datamap in the main editor.");
        this.Close();
      }
      else
      {
        width = TerrainStack.Stack.Items[0].Datamap.Width;
        length = TerrainStack.Stack.Items[0].Datamap.Length;
        // Width and length are checked separately, but with the same message.
        if (width < SOURCE_IMAGE_RESOLUTION_MINIMUM)
        {
          MessageBoxx.Exclamation("The TileEx Creator requires a Datamap of at least 16x16 pixels.");
          this.Close();
        }
        if (length < SOURCE_IMAGE_RESOLUTION_MINIMUM)
        {
          MessageBoxx.Exclamation("The TileEx Creator requires a Datamap of at least 16x16 pixels.");
          this.Close();
        }
        this.m_cDatamapSource = TerrainStack.Stack.Items[0].Datamap;
        this.m_iSourceWidth = width;
        this.m_iSourceHeight = length;
        this.labelControlSourceDimensionsValue.Text = Stringx.FormatDimensionsSpaced(width, length);
        // The field is assigned directly as well as through the spin edit, so it holds the source
        // size whether or not ValueChanged reaches the handler; tile-size mode therefore starts
        // with one tile covering the whole source.
        this.m_iTileColumnSize = this.m_iSourceWidth;
        SpinEditx.MinimumMaximum(this.spinEditWidthTileSize, TILE_SIZE_MINIMUM, (Decimal) this.m_iSourceWidth);
        this.spinEditWidthTileSize.Value = (Decimal) this.m_iSourceWidth;
        this.m_iTileRowSize = this.m_iSourceHeight;
        SpinEditx.MinimumMaximum(this.spinEditHeightTileSize, TILE_SIZE_MINIMUM, (Decimal) this.m_iSourceHeight);
        this.spinEditHeightTileSize.Value = (Decimal) this.m_iSourceHeight;
        // Tiles are computed before the preview is built, and the grid is drawn only after
        // DatamapResampleForViewport has created the base bitmap.
        this.CalculateTileProperties();
        this.ShowTileInformation();
        this.ShowTileProperties();
        this.DatamapResampleForViewport();
        this.BitmapDrawTileRectangles();
        this.pictureEditOutput.Image = this.m_bitmapPictureEdit;
      }
    }

    /// <summary>
    /// The file dialog starts from the current path; if it yields a null or empty path, SaveTiles
    /// returns at its first check without writing anything.
    /// </summary>
    private void SaveTilesAs()
    {
      this.m_zOutputFilespec = FileDialogx.GetBigLibMeshSaveFilespec(this.m_zOutputFilespec);
      this.buttonEditOutputFile.Text = this.m_zOutputFilespec;
      this.SaveTiles();
    }

    /// <summary>
    /// Writes one mesh file per tile from the arrays built by CalculateTileProperties, reports
    /// progress per tile and shows the elapsed time afterwards.
    /// </summary>
    private void SaveTiles()
    {
      // Nothing is written unless there is a path and every per-tile array has been filled.
      if (string.IsNullOrEmpty(this.m_zOutputFilespec) || this.m_iTileCountTotal == 0 || Arrayx.IsNullOrEmpty(this.m_iaTileX) || Arrayx.IsNullOrEmpty(this.m_iaTileY) || Arrayx.IsNullOrEmpty(this.m_iaTileWidth) || Arrayx.IsNullOrEmpty(this.m_iaTileHeight) || Arrayx.IsNullOrEmpty(this.m_zaTileFileName))
        return;
      Cursor.Current = Cursors.AppStarting;
      this.DisableForm();
      SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.z_Progress_Saving);
      TaskbarAssistantx.SetProgressMode(this.m_taskbarAssistant);
      this.m_stopWatch.Reset();
      this.m_stopWatch.Start();
      // Base name and extension are split once and reused for every tile name.
      string zFilespecWithoutExtension = Filespec.GetFilespecWithoutExtension(this.m_zOutputFilespec);
      string zExtension = Extension.GetExtension(this.m_zOutputFilespec);
      Datamap cDatamapWork = new Datamap();
      Datamap cDatamapTile = new Datamap();
      int iSourceWidth = this.m_cDatamapSource.Width;
      int iSourceLength = this.m_cDatamapSource.Length;
      bool nScaleByTerrainSpacing = this.checkEditScaleByTerrainSpacing.Checked;
      int iVertexSpacing = (int) this.spinEditMeshVertexSpacing.Value;
      float fZScale = (float) this.spinEditMeshZScale.Value;
      // Center of the area the tiles cover. Example: 1024 wide, 4 columns with shared edges gives
      // 256-pixel tiles spanning 1021 pixels, trim 3, so the center is (1024 - 3) / 2 = 510.
      int iCenterX = (iSourceWidth - this.m_iTileTrimWasteRightEdge) / 2;
      int iCenterY = (iSourceLength - this.m_iTileTrimWasteBottomEdge) / 2;
      FlipHorizontal flipHorizontal = new FlipHorizontal();
      FlipVertical flipVertical = new FlipVertical();
      RotateClockwise rotateClockwise = new RotateClockwise();
      RotateCounterclockwise rotateCounterclockwise = new RotateCounterclockwise();
      // Each transform runs on the clone only if its box is checked, in the order flip H, flip V,
      // rotate 90, rotate 270; a failing step shows a message and skips the whole tile loop.
      if (!cDatamapWork.Clone(this.m_cDatamapSource))
      {
        MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
      }
      else if (this.checkEditDatamapFlipHorizontal.Checked && !flipHorizontal.Execute(cDatamapWork, null))
      {
        MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
      }
      else if (this.checkEditDatamapFlipVertical.Checked && !flipVertical.Execute(cDatamapWork, null))
      {
        MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
      }
      else if (this.checkEditDatamapRotate90.Checked && !rotateClockwise.Execute(cDatamapWork, null))
      {
        MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
      }
      else if (this.checkEditDatamapRotate270.Checked && !rotateCounterclockwise.Execute(cDatamapWork, null))
      {
        MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
      }
      else
      {
        // A break below stops all remaining tiles; files already written stay on disk.
        for (int iTile = 0; iTile < this.m_iTileCountTotal; ++iTile)
        {
          // Progress counts the tile about to be written: tile index 0 of 4 reports 25 percent.
          int percentValue = (int) ((float) (iTile + 1) / (float) this.m_iTileCountTotal * 100f);
          TaskbarAssistantx.SetProgressCurrentValue(this.m_taskbarAssistant, percentValue);
          SplashScreenManagerx.SetWaitFormDescription("Saving tile " + (iTile + 1).ToString() + " of " + this.m_iTileCountTotal.ToString() + " ...");
          // Example: path "Terrain.obj" and suffix "_x00_y01" give "Terrain_x00_y01.obj".
          string outputFilespec = zFilespecWithoutExtension + this.m_zaTileFileName[iTile] + zExtension;
          // The tile datamap is allocated again for each tile, because widths and heights differ
          // between tiles in the non-equal layouts.
          if (!cDatamapTile.Allocate(this.m_iaTileWidth[iTile], this.m_iaTileHeight[iTile]))
          {
            MessageBoxx.Exclamation(Properties.Resources.z_Error_DatamapAllocationFailure);
            break;
          }
          // Copies the tile rectangle from the transformed clone to position 0,0 of the tile
          // datamap.
          if (!cDatamapWork.CopyRegion(this.m_iaTileX[iTile], this.m_iaTileY[iTile], this.m_iaTileWidth[iTile], this.m_iaTileHeight[iTile], 0, 0, cDatamapTile))
          {
            MessageBoxx.Exclamation(Properties.Resources.zFormTileCreator_Error_SavingTileFile);
            break;
          }
          cDatamapTile.CalculateProperties();
          // Offsets place each tile relative to the tiled area's center: with center 512 and
          // 256-pixel tiles, the tile at X 768 gets offset 256.
          int xOriginOffset = this.m_iaTileX[iTile] - iCenterX;
          int yOriginOffset = this.m_iaTileY[iTile] - iCenterY;
          // The optimize path builds a Meshmap from the tile, reduces it by the optimize
          // percentage, and exports it with the exporter chosen by the output extension.
          if (this.checkEditOptimize.Checked)
          {
            try
            {
              Meshmap meshmap = new Meshmap();
              MeshmapOptimize meshmapOptimize = new MeshmapOptimize();
              meshmap.AllocateVertices(cDatamapTile.Width, cDatamapTile.Length);
              meshmap.AllocateTriangles(cDatamapTile.Width, cDatamapTile.Length);
              meshmap.FromDatamap(cDatamapTile);
              meshmapOptimize.Optimize3(meshmap, (int) this.spinEditOptimize.Value, null);
              meshmap.VerticesCleanup();
              // Plain == comparison, so only the exact strings ".obj" and ".fbx" as returned by
              // Extension.GetExtension select an exporter.
              if (zExtension == ".obj")
              {
                new OBJ()
                {
                  // Centering stays off because the origin offsets already position the tile; the
                  // OBJ export includes object name and smoothing groups, while the FBX export
                  // below leaves both off.
                  ExportDoScaleByTerrainSpacing = nScaleByTerrainSpacing,
                  ExportDoCenterXY = false,
                  ExportDoCreateMaterial = false,
                  ExportDoFlipYAxis = false,
                  ExportDoIncludeObjectName = true,
                  ExportDoIncludeSmoothingGroup = true,
                  ExportDoIncludeTextureCoordinates = true,
                  ExportDoIncludeVertexColors = false,
                  ExportDoReverseVertexOrder = false,
                  ExportXOriginOffset = xOriginOffset,
                  ExportYOriginOffset = yOriginOffset,
                  ExportVertexSpacing = iVertexSpacing,
                  ExportZScale = fZScale
                }.SaveFile(outputFilespec, meshmap, null);
              }
              else if (zExtension == ".fbx")
              {
                new FBX()
                {
                  ExportDoScaleByTerrainSpacing = nScaleByTerrainSpacing,
                  ExportDoCenterXY = false,
                  ExportDoCreateMaterial = false,
                  ExportDoFlipYAxis = false,
                  ExportDoIncludeObjectName = false,
                  ExportDoIncludeSmoothingGroup = false,
                  ExportDoIncludeTextureCoordinates = true,
                  ExportDoIncludeVertexColors = false,
                  ExportDoReverseVertexOrder = false,
                  ExportXOriginOffset = xOriginOffset,
                  ExportYOriginOffset = yOriginOffset,
                  ExportVertexSpacing = iVertexSpacing,
                  ExportZScale = fZScale
                }.SaveFile(outputFilespec, meshmap, null);
              }
              else
              {
                // Every remaining tile would meet the same extension, so the loop stops here.
                MessageBoxx.Exclamation("Unsupported file format.  Optimize Mesh requires OBJ or FBX.");
                break;
              }
            }
            catch
            {
              MessageBoxx.Exclamation(Properties.Resources.zFormTileCreator_Error_SavingTileFile);
              break;
            }
            // Skips the BigLibMeshSave path below, which is used only when optimizing is off.
            continue;
          }
          // Without optimizing, the tile is written through BigLibMeshSave with the same offsets,
          // spacing and Z scale; a false return stops the loop.
          if (FileFormats.Common.BigLibMeshSave(outputFilespec, cDatamapTile, xOriginOffset, yOriginOffset, iVertexSpacing, fZScale, nScaleByTerrainSpacing))
            continue;
          MessageBoxx.Exclamation(Properties.Resources.zFormTileCreator_Error_SavingTileFile);
          break;
        }
      }
      // These steps run whether the loop finished, stopped on an error or never started, so the
      // timing label appears in every case.
      this.m_stopWatch.Stop();
      TaskbarAssistantx.NoProgress(this.m_taskbarAssistant);
      SplashScreenManagerx.CloseWaitForm();
      this.EnableForm();
      Cursor.Current = Cursors.Default;
      this.labelControlPerformance.ForeColor = this.m_colorLabelForeColor;
      this.labelControlPerformance.Text = "Tiles saved in: " + DateTimex.MStoSMSString(this.m_stopWatch.ElapsedMilliseconds) + " seconds";
      this.m_timerTransition.Start();
    }

    /// <summary>
    /// Fills the per-tile arrays and trim values for the current mode and options. Count mode
    /// divides the source into the requested columns and rows; size mode derives the counts from
    /// the requested tile size. Without non-equal dimensions all tiles are the same size and
    /// leftover pixels become trim waste; with it the last column and row take up the remainder.
    /// Sharing edges makes neighbours overlap by one pixel.
    /// </summary>
    private void CalculateTileProperties()
    {
      int iTileWidth;
      int iTileHeight;
      int iLastTileWidth;
      int iLastTileHeight;
      int iUsedWidth;
      int iUsedHeight;
      int iTile;
      int iLastColumn;
      int iLastRow;
      int iColumnCount;
      int iRowCount;
      // Before CheckForDatamap runs, both sizes are 0 and nothing is computed.
      if (this.m_iSourceWidth == 0)
        return;
      if (this.m_iSourceHeight == 0)
        return;
      bool nIncludeNonEqualDimensions = this.checkEditIncludeNonEqualDimensions.Checked;
      bool nShareTileEdges = this.checkEditShareTileEdges.Checked;
      switch (this.m_eTileSplitMode)
      {
        case xformTileExCreator.ETileSplitMode.TileCounts:
          // Out-of-range counts leave the previous arrays and totals unchanged.
          if (this.m_iTileNumberOfColumns < TILE_COUNT_MINIMUM || this.m_iTileNumberOfColumns > TILE_COUNT_MAXIMUM || this.m_iTileNumberOfRows < TILE_COUNT_MINIMUM || this.m_iTileNumberOfRows > TILE_COUNT_MAXIMUM)
            break;
          this.m_iTileCountTotal = this.m_iTileNumberOfColumns * this.m_iTileNumberOfRows;
          this.m_iaTileX = new int[this.m_iTileCountTotal];
          this.m_iaTileY = new int[this.m_iTileCountTotal];
          this.m_iaTileWidth = new int[this.m_iTileCountTotal];
          this.m_iaTileHeight = new int[this.m_iTileCountTotal];
          this.m_zaTileFileName = new string[this.m_iTileCountTotal];
          // A single tile is the whole source, whatever the options.
          if (this.m_iTileCountTotal == 1)
          {
            this.m_iaTileX[0] = 0;
            this.m_iaTileY[0] = 0;
            this.m_iaTileWidth[0] = this.m_iSourceWidth;
            this.m_iaTileHeight[0] = this.m_iSourceHeight;
            this.m_zaTileFileName[0] = this.GetTileName(0, 0, this.m_iTileNumberOfColumns, this.m_iTileNumberOfRows);
            break;
          }
          if (!nIncludeNonEqualDimensions)
          {
            if (!nShareTileEdges)
            {
              // Floor division leaves the remainder as trim: width 1000 with 3 columns gives
              // 333-pixel tiles and 1 pixel of right trim.
              iTileWidth = this.m_iTileNumberOfColumns != 1 ? this.m_iSourceWidth / this.m_iTileNumberOfColumns : this.m_iSourceWidth;
              iTileHeight = this.m_iTileNumberOfRows != 1 ? this.m_iSourceHeight / this.m_iTileNumberOfRows : this.m_iSourceHeight;
              this.m_iTileTrimWasteRightEdge = this.m_iSourceWidth - this.m_iTileNumberOfColumns * iTileWidth;
              this.m_iTileTrimWasteBottomEdge = this.m_iSourceHeight - this.m_iTileNumberOfRows * iTileHeight;
              iTile = 0;
              for (int iRow = 0; iRow < this.m_iTileNumberOfRows; ++iRow)
              {
                for (int iColumn = 0; iColumn < this.m_iTileNumberOfColumns; ++iColumn)
                {
                  this.m_iaTileX[iTile] = iColumn * iTileWidth;
                  this.m_iaTileY[iTile] = iRow * iTileHeight;
                  this.m_iaTileWidth[iTile] = iTileWidth;
                  this.m_iaTileHeight[iTile] = iTileHeight;
                  this.m_zaTileFileName[iTile] = this.GetTileName(iColumn, iRow, this.m_iTileNumberOfColumns, this.m_iTileNumberOfRows);
                  ++iTile;
                }
              }
              break;
            }
            // Rounded-up division, with tiles stepping by width minus 1: width 1000 with 3 columns
            // gives 334-pixel tiles at X 0, 333 and 666, covering 2 * 333 + 334 = 1000 pixels,
            // trim 0.
            iTileWidth = this.m_iTileNumberOfColumns != 1 ? (this.m_iSourceWidth + (this.m_iTileNumberOfColumns - 1)) / this.m_iTileNumberOfColumns : this.m_iSourceWidth;
            iTileHeight = this.m_iTileNumberOfRows != 1 ? (this.m_iSourceHeight + (this.m_iTileNumberOfRows - 1)) / this.m_iTileNumberOfRows : this.m_iSourceHeight;
            this.m_iTileTrimWasteRightEdge = (this.m_iTileNumberOfColumns - 1) * (iTileWidth - 1) + iTileWidth;
            this.m_iTileTrimWasteRightEdge = this.m_iSourceWidth - this.m_iTileTrimWasteRightEdge;
            this.m_iTileTrimWasteBottomEdge = (this.m_iTileNumberOfRows - 1) * (iTileHeight - 1) + iTileHeight;
            this.m_iTileTrimWasteBottomEdge = this.m_iSourceHeight - this.m_iTileTrimWasteBottomEdge;
            iTile = 0;
            for (int iRow = 0; iRow < this.m_iTileNumberOfRows; ++iRow)
            {
              for (int iColumn = 0; iColumn < this.m_iTileNumberOfColumns; ++iColumn)
              {
                // Each column starts one pixel earlier than an edge-to-edge layout would, so
                // neighbouring tiles share their border pixel.
                this.m_iaTileX[iTile] = iColumn * iTileWidth - iColumn;
                this.m_iaTileY[iTile] = iRow * iTileHeight - iRow;
                this.m_iaTileWidth[iTile] = iTileWidth;
                this.m_iaTileHeight[iTile] = iTileHeight;
                this.m_zaTileFileName[iTile] = this.GetTileName(iColumn, iRow, this.m_iTileNumberOfColumns, this.m_iTileNumberOfRows);
                ++iTile;
              }
            }
            break;
          }
          // Non-equal without sharing: all but the last tile are rounded-up sizes and the last
          // takes what remains, with no trim.
          if (!nShareTileEdges)
          {
            if (this.m_iTileNumberOfColumns == 1)
            {
              iTileWidth = this.m_iSourceWidth;
              iLastTileWidth = iTileWidth;
            }
            else if (this.m_iSourceWidth / this.m_iTileNumberOfColumns == 0)
            {
              iTileWidth = this.m_iSourceWidth / this.m_iTileNumberOfColumns;
              iLastTileWidth = iTileWidth;
            }
            else
            {
              // Example: width 1000 with 3 columns gives tiles of 334 and a last tile of 1000 - 2
              // * 334 = 332.
              iTileWidth = (this.m_iSourceWidth + (this.m_iTileNumberOfColumns - 1)) / this.m_iTileNumberOfColumns;
              iUsedWidth = (this.m_iTileNumberOfColumns - 1) * iTileWidth;
              iLastTileWidth = this.m_iSourceWidth - iUsedWidth;
            }
            if (this.m_iTileNumberOfRows == 1)
            {
              iTileHeight = this.m_iSourceHeight;
              iLastTileHeight = iTileHeight;
            }
            else if (this.m_iSourceHeight / this.m_iTileNumberOfRows == 0)
            {
              iTileHeight = this.m_iSourceHeight / this.m_iTileNumberOfRows;
              iLastTileHeight = iTileHeight;
            }
            else
            {
              iTileHeight = (this.m_iSourceHeight + (this.m_iTileNumberOfRows - 1)) / this.m_iTileNumberOfRows;
              iUsedHeight = (this.m_iTileNumberOfRows - 1) * iTileHeight;
              iLastTileHeight = this.m_iSourceHeight - iUsedHeight;
            }
            this.m_iTileTrimWasteRightEdge = 0;
            this.m_iTileTrimWasteBottomEdge = 0;
            iTile = 0;
            iLastColumn = this.m_iTileNumberOfColumns - 1;
            iLastRow = this.m_iTileNumberOfRows - 1;
            for (int iRow = 0; iRow < this.m_iTileNumberOfRows; ++iRow)
            {
              for (int iColumn = 0; iColumn < this.m_iTileNumberOfColumns; ++iColumn)
              {
                this.m_iaTileX[iTile] = iColumn * iTileWidth;
                this.m_iaTileY[iTile] = iRow * iTileHeight;
                this.m_iaTileWidth[iTile] = iColumn != iLastColumn ? iTileWidth : iLastTileWidth;
                this.m_iaTileHeight[iTile] = iRow != iLastRow ? iTileHeight : iLastTileHeight;
                this.m_zaTileFileName[iTile] = this.GetTileName(iColumn, iRow, this.m_iTileNumberOfColumns, this.m_iTileNumberOfRows);
                ++iTile;
              }
            }
            break;
          }
          // Non-equal with sharing: the rounding adds room for the shared pixels, and the last
          // tile takes what remains after the overlapping steps.
          if (this.m_iTileNumberOfColumns == 1)
          {
            iTileWidth = this.m_iSourceWidth;
            iLastTileWidth = iTileWidth;
          }
          else if (this.m_iSourceWidth / this.m_iTileNumberOfColumns == 0)
          {
            iTileWidth = this.m_iSourceWidth / this.m_iTileNumberOfColumns;
            iLastTileWidth = iTileWidth;
          }
          else
          {
            // Example: width 1024 with 4 columns gives (1024 + 3 + 3) / 4 = 257, steps of 256, and
            // a last tile of 1024 - 3 * 256 = 256, starting at X 768.
            iTileWidth = (this.m_iSourceWidth + (this.m_iTileNumberOfColumns - 1) + (this.m_iTileNumberOfColumns - 1)) / this.m_iTileNumberOfColumns;
            iUsedWidth = (this.m_iTileNumberOfColumns - 1) * (iTileWidth - 1);
            iLastTileWidth = this.m_iSourceWidth - iUsedWidth;
          }
          if (this.m_iTileNumberOfRows == 1)
          {
            iTileHeight = this.m_iSourceHeight;
            iLastTileHeight = iTileHeight;
          }
          else if (this.m_iSourceHeight / this.m_iTileNumberOfRows == 0)
          {
            iTileHeight = this.m_iSourceHeight / this.m_iTileNumberOfRows;
            iLastTileHeight = iTileHeight;
          }
          else
          {
            iTileHeight = (this.m_iSourceHeight + (this.m_iTileNumberOfRows - 1) + (this.m_iTileNumberOfRows - 1)) / this.m_iTileNumberOfRows;
            iUsedHeight = (this.m_iTileNumberOfRows - 1) * (iTileHeight - 1);
            iLastTileHeight = this.m_iSourceHeight - iUsedHeight;
          }
          this.m_iTileTrimWasteRightEdge = 0;
          this.m_iTileTrimWasteBottomEdge = 0;
          iTile = 0;
          iLastColumn = this.m_iTileNumberOfColumns - 1;
          iLastRow = this.m_iTileNumberOfRows - 1;
          for (int iRow = 0; iRow < this.m_iTileNumberOfRows; ++iRow)
          {
            for (int iColumn = 0; iColumn < this.m_iTileNumberOfColumns; ++iColumn)
            {
              this.m_iaTileX[iTile] = iColumn * iTileWidth - iColumn;
              this.m_iaTileY[iTile] = iRow * iTileHeight - iRow;
              this.m_iaTileWidth[iTile] = iColumn != iLastColumn ? iTileWidth : iLastTileWidth;
              this.m_iaTileHeight[iTile] = iRow != iLastRow ? iTileHeight : iLastTileHeight;
              this.m_zaTileFileName[iTile] = this.GetTileName(iColumn, iRow, this.m_iTileNumberOfColumns, this.m_iTileNumberOfRows);
              ++iTile;
            }
          }
          break;
        default:
          // Tile-size mode: counts are whole tiles that fit, capped at TILE_COUNT_MAXIMUM, so
          // width 1000 with size 300 gives 3 columns.
          iColumnCount = this.m_iSourceWidth / this.m_iTileColumnSize;
          if (iColumnCount > TILE_COUNT_MAXIMUM)
            iColumnCount = TILE_COUNT_MAXIMUM;
          iRowCount = this.m_iSourceHeight / this.m_iTileRowSize;
          if (iRowCount > TILE_COUNT_MAXIMUM)
            iRowCount = TILE_COUNT_MAXIMUM;
          this.m_iTileCountTotal = iColumnCount * iRowCount;
          this.m_iaTileX = new int[this.m_iTileCountTotal];
          this.m_iaTileY = new int[this.m_iTileCountTotal];
          this.m_iaTileWidth = new int[this.m_iTileCountTotal];
          this.m_iaTileHeight = new int[this.m_iTileCountTotal];
          this.m_zaTileFileName = new string[this.m_iTileCountTotal];
          if (!nIncludeNonEqualDimensions)
          {
            if (!nShareTileEdges)
            {
              // Example: width 1000 and size 300 give 3 tiles of 300 and 100 pixels of right trim.
              iTileWidth = this.m_iTileColumnSize;
              iTileHeight = this.m_iTileRowSize;
              this.m_iTileTrimWasteRightEdge = this.m_iSourceWidth - iColumnCount * iTileWidth;
              this.m_iTileTrimWasteBottomEdge = this.m_iSourceHeight - iRowCount * iTileHeight;
              iTile = 0;
              for (int iRow = 0; iRow < iRowCount; ++iRow)
              {
                for (int iColumn = 0; iColumn < iColumnCount; ++iColumn)
                {
                  this.m_iaTileX[iTile] = iColumn * iTileWidth;
                  this.m_iaTileY[iTile] = iRow * iTileHeight;
                  this.m_iaTileWidth[iTile] = iTileWidth;
                  this.m_iaTileHeight[iTile] = iTileHeight;
                  this.m_zaTileFileName[iTile] = this.GetTileName(iColumn, iRow, iColumnCount, iRowCount);
                  ++iTile;
                }
              }
              break;
            }
            // With sharing, the count is still the edge-to-edge count; width 1000, size 300 and 3
            // columns span 2 * 299 + 300 = 898 pixels, leaving 102 pixels of trim.
            iTileWidth = this.m_iTileColumnSize;
            iTileHeight = this.m_iTileRowSize;
            this.m_iTileTrimWasteRightEdge = (iColumnCount - 1) * (iTileWidth - 1) + iTileWidth;
            this.m_iTileTrimWasteRightEdge = this.m_iSourceWidth - this.m_iTileTrimWasteRightEdge;
            this.m_iTileTrimWasteBottomEdge = (iRowCount - 1) * (iTileHeight - 1) + iTileHeight;
            this.m_iTileTrimWasteBottomEdge = this.m_iSourceHeight - this.m_iTileTrimWasteBottomEdge;
            iTile = 0;
            for (int iRow = 0; iRow < iRowCount; ++iRow)
            {
              for (int iColumn = 0; iColumn < iColumnCount; ++iColumn)
              {
                this.m_iaTileX[iTile] = iColumn * iTileWidth - iColumn;
                this.m_iaTileY[iTile] = iRow * iTileHeight - iRow;
                this.m_iaTileWidth[iTile] = iTileWidth;
                this.m_iaTileHeight[iTile] = iTileHeight;
                this.m_zaTileFileName[iTile] = this.GetTileName(iColumn, iRow, iColumnCount, iRowCount);
                ++iTile;
              }
            }
            break;
          }
          if (!nShareTileEdges)
          {
            // Non-equal without sharing: the remainder is added to the last tile instead of being
            // trimmed.
            if (this.m_iSourceWidth == this.m_iTileColumnSize)
            {
              iTileWidth = this.m_iTileColumnSize;
              iLastTileWidth = iTileWidth;
            }
            else
            {
              // Example: width 1000 and size 300 give 3 columns with the last tile 1000 - 2 * 300
              // = 400 wide.
              iTileWidth = this.m_iTileColumnSize;
              iUsedWidth = (iColumnCount - 1) * iTileWidth;
              iLastTileWidth = this.m_iSourceWidth - iUsedWidth;
            }
            if (this.m_iSourceHeight == this.m_iTileRowSize)
            {
              iTileHeight = this.m_iTileRowSize;
              iLastTileHeight = iTileHeight;
            }
            else
            {
              iTileHeight = this.m_iTileRowSize;
              iUsedHeight = (iRowCount - 1) * iTileHeight;
              iLastTileHeight = this.m_iSourceHeight - iUsedHeight;
            }
            this.m_iTileTrimWasteRightEdge = 0;
            this.m_iTileTrimWasteBottomEdge = 0;
            iTile = 0;
            iLastColumn = iColumnCount - 1;
            iLastRow = iRowCount - 1;
            for (int iRow = 0; iRow < iRowCount; ++iRow)
            {
              for (int iColumn = 0; iColumn < iColumnCount; ++iColumn)
              {
                this.m_iaTileX[iTile] = iColumn * iTileWidth;
                this.m_iaTileY[iTile] = iRow * iTileHeight;
                this.m_iaTileWidth[iTile] = iColumn != iLastColumn ? iTileWidth : iLastTileWidth;
                this.m_iaTileHeight[iTile] = iRow != iLastRow ? iTileHeight : iLastTileHeight;
                this.m_zaTileFileName[iTile] = this.GetTileName(iColumn, iRow, iColumnCount, iRowCount);
                ++iTile;
              }
            }
            break;
          }
          // Non-equal with sharing: tiles step by size minus 1 and the last tile runs to the
          // source edge.
          if (this.m_iSourceWidth == this.m_iTileColumnSize)
          {
            iTileWidth = this.m_iTileColumnSize;
            iLastTileWidth = iTileWidth;
          }
          else
          {
            iTileWidth = this.m_iTileColumnSize;
            // Example: width 1000 and size 300 give tiles at X 0, 299 and 598, with the last 1000
            // - 2 * 299 = 402 wide, ending at 1000.
            iUsedWidth = (iColumnCount - 1) * (iTileWidth - 1);
            iLastTileWidth = this.m_iSourceWidth - iUsedWidth;
          }
          if (this.m_iSourceHeight == this.m_iTileRowSize)
          {
            iTileHeight = this.m_iTileRowSize;
            iLastTileHeight = iTileHeight;
          }
          else
          {
            iTileHeight = this.m_iTileRowSize;
            iUsedHeight = (iRowCount - 1) * (iTileHeight - 1);
            iLastTileHeight = this.m_iSourceHeight - iUsedHeight;
          }
          this.m_iTileTrimWasteRightEdge = 0;
          this.m_iTileTrimWasteBottomEdge = 0;
          iTile = 0;
          iLastColumn = iColumnCount - 1;
          iLastRow = iRowCount - 1;
          for (int iRow = 0; iRow < iRowCount; ++iRow)
          {
            for (int iColumn = 0; iColumn < iColumnCount; ++iColumn)
            {
              this.m_iaTileX[iTile] = iColumn * iTileWidth - iColumn;
              this.m_iaTileY[iTile] = iRow * iTileHeight - iRow;
              this.m_iaTileWidth[iTile] = iColumn != iLastColumn ? iTileWidth : iLastTileWidth;
              this.m_iaTileHeight[iTile] = iRow != iLastRow ? iTileHeight : iLastTileHeight;
              this.m_zaTileFileName[iTile] = this.GetTileName(iColumn, iRow, iColumnCount, iRowCount);
              ++iTile;
            }
          }
          break;
      }
    }

    /// <summary>
    /// Builds the file-name suffix for one tile from the naming combo, starting-digit combo and
    /// flip-Y box, read directly from the controls each call. Flip Y counts rows from the bottom:
    /// with 4 rows, row 0 becomes 3.
    /// </summary>
    private string GetTileName(int iColumn, int iRow, int iNumberOfColumns, int iNumberOfRows)
    {
      bool nStartAtZero = true;
      bool nFlipYAxis = false;
      int iIndex;
      string zColumn;
      string zRow;
      if (this.comboBoxEditTileStartingDigit.SelectedIndex == 1)
        nStartAtZero = false;
      if (this.checkEditFlipTileY.Checked)
        nFlipYAxis = true;
      switch ((xformTileExCreator.ETileNamingType) this.comboBoxEditTileNaming.SelectedIndex)
      {
        // Sequential ignores flip Y and numbers tiles in the row-by-row order of the arrays, at
        // least two digits: column 2, row 1 of 4 columns starting at 0 gives "-06".
        case xformTileExCreator.ETileNamingType.Sequential:
          iIndex = iRow * iNumberOfColumns + iColumn;
          if (!nStartAtZero)
            ++iIndex;
          return "-" + string.Format("{0:00}", iIndex);
        case xformTileExCreator.ETileNamingType.AlphaNumeric:
          if (nFlipYAxis)
            iRow = iNumberOfRows - 1 - iRow;
          // Rows 0 to 25 become 'A' to 'Z' and rows 26 upward become 'a' onward; the starting
          // digit shifts only the column number, so row 27, column 3 starting at 1 gives "-b4".
          zRow = iRow <= 25 ? Convert.ToChar(iRow + 65).ToString() : Convert.ToChar(iRow - 26 + 97).ToString();
          if (!nStartAtZero)
            ++iColumn;
          zColumn = Convert.ToString(iColumn);
          return "-" + zRow + zColumn;
        // Unpadded numbers: column 3, row 0 gives "-3-0"; RowColumn below swaps the order.
        case xformTileExCreator.ETileNamingType.ColumnRow:
          if (nFlipYAxis)
            iRow = iNumberOfRows - 1 - iRow;
          if (!nStartAtZero)
          {
            ++iColumn;
            ++iRow;
          }
          zColumn = Convert.ToString(iColumn);
          zRow = Convert.ToString(iRow);
          return "-" + zColumn + "-" + zRow;
        case xformTileExCreator.ETileNamingType.RowColumn:
          if (nFlipYAxis)
            iRow = iNumberOfRows - 1 - iRow;
          if (!nStartAtZero)
          {
            ++iColumn;
            ++iRow;
          }
          zColumn = Convert.ToString(iColumn);
          zRow = Convert.ToString(iRow);
          return "-" + zRow + "-" + zColumn;
        case xformTileExCreator.ETileNamingType.X0Y0:
          if (nFlipYAxis)
            iRow = iNumberOfRows - 1 - iRow;
          if (!nStartAtZero)
          {
            ++iColumn;
            ++iRow;
          }
          // Format "0" adds no padding, giving for example "_X3_Y0"; the two cases below pad to
          // two digits, "_x03_y00" and "_y00_x03".
          zColumn = string.Format("{0:0}", iColumn);
          zRow = string.Format("{0:0}", iRow);
          return "_X" + zColumn + "_Y" + zRow;
        case xformTileExCreator.ETileNamingType.X00Y00:
          if (nFlipYAxis)
            iRow = iNumberOfRows - 1 - iRow;
          if (!nStartAtZero)
          {
            ++iColumn;
            ++iRow;
          }
          zColumn = string.Format("{0:00}", iColumn);
          zRow = string.Format("{0:00}", iRow);
          return "_x" + zColumn + "_y" + zRow;
        default:
          if (nFlipYAxis)
            iRow = iNumberOfRows - 1 - iRow;
          if (!nStartAtZero)
          {
            ++iColumn;
            ++iRow;
          }
          zColumn = string.Format("{0:00}", iColumn);
          zRow = string.Format("{0:00}", iRow);
          return "_y" + zRow + "_x" + zColumn;
      }
    }

    /// <summary>
    /// Scales the source into the preview box given by Dimensions.GetScaledDimensions and renders
    /// it into the 32-bit base bitmap that BitmapDrawTileRectangles copies.
    /// </summary>
    private void DatamapResampleForViewport()
    {
      int wide = 0;
      int high = 0;
      if (Datamap.IsNullOrEmpty(this.m_cDatamapSource))
        return;
      Dimensions.GetScaledDimensions(this.m_cDatamapSource.Width, this.m_cDatamapSource.Length, PREVIEW_DIMENSION, PREVIEW_DIMENSION, ref wide, ref high);
      Datamap cDatamapPreview = new Datamap(wide, high);
      cDatamapPreview.Allocate(wide, high);
      new Resample().Execute(this.m_cDatamapSource, cDatamapPreview, Resample.EQuality.Normal, null);
      this.m_bitmapPictureEditBase = new Bitmap(wide, high, PixelFormat.Format32bppArgb);
      cDatamapPreview.ToBitmap(this.m_bitmapPictureEditBase, null, false, true);
    }

    /// <summary>
    /// Draws evenly spaced grid lines over a fresh copy of the base preview, at most 100 per
    /// direction; the spacing comes from the counts or sizes alone, not from the share or non-equal
    /// options.
    /// </summary>
    private void BitmapDrawTileRectangles()
    {
      int iLineCount;
      int iLineSpacing;
      int iPosition;
      float fLineSpacing;
      if (this.m_bitmapPictureEditBase == null)
        return;
      int width = this.m_bitmapPictureEditBase.Width;
      int height = this.m_bitmapPictureEditBase.Height;
      // Preview pixels per source pixel; used only in size mode to convert the tile size into a
      // line spacing.
      float fScaleX = (float) width / (float) this.m_iSourceWidth;
      float fScaleY = (float) height / (float) this.m_iSourceHeight;
      PictureEditx.ClearImage(this.pictureEditOutput);
      this.m_bitmapPictureEdit = new Bitmap(this.m_bitmapPictureEditBase);
      Graphics graphics = Graphics.FromImage(this.m_bitmapPictureEdit);
      try
      {
        Pen pen = new Pen(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewer.Selection));
        switch (this.m_eTileSplitMode)
        {
          case xformTileExCreator.ETileSplitMode.TileCounts:
            iLineCount = this.m_iTileNumberOfColumns;
            if (iLineCount > 100)
              iLineCount = 100;
            // Integer spacing: a 512-pixel preview with 3 columns gives spacing 170 and lines at
            // 0, 170, 340 and 510.
            iLineSpacing = width / iLineCount;
            for (int index = 0; index <= iLineCount; ++index)
            {
              iPosition = iLineSpacing * index;
              graphics.DrawLine(pen, iPosition, 0, iPosition, height);
            }
            iLineCount = this.m_iTileNumberOfRows;
            if (iLineCount > 100)
              iLineCount = 100;
            iLineSpacing = height / iLineCount;
            for (int index = 0; index <= iLineCount; ++index)
            {
              iPosition = iLineSpacing * index;
              graphics.DrawLine(pen, 0, iPosition, width, iPosition);
            }
            break;
          default:
            // Line count equals the whole tiles that fit; example: source 1024, preview 512 and
            // size 300 give scale 0.5, spacing 150 and lines at 0, 150, 300 and 450.
            iLineCount = this.m_iSourceWidth / this.m_iTileColumnSize;
            if (iLineCount > 100)
              iLineCount = 100;
            fLineSpacing = (float) this.m_iTileColumnSize * fScaleX;
            for (int index = 0; index <= iLineCount; ++index)
            {
              // The spacing is truncated to an integer before multiplying, so the rounding error
              // grows with each line.
              iPosition = (int) fLineSpacing * index;
              graphics.DrawLine(pen, iPosition, 0, iPosition, height);
            }
            iLineCount = this.m_iSourceHeight / this.m_iTileRowSize;
            if (iLineCount > 100)
              iLineCount = 100;
            fLineSpacing = (float) this.m_iTileRowSize * fScaleY;
            for (int index = 0; index <= iLineCount; ++index)
            {
              iPosition = (int) fLineSpacing * index;
              graphics.DrawLine(pen, 0, iPosition, width, iPosition);
            }
            break;
        }
      }
      finally
      {
        graphics?.Dispose();
      }
      this.pictureEditOutput.Image = this.m_bitmapPictureEdit;
    }

    /// <summary>
    /// Writes the tile total with group separators and both trim values, joined by
    /// Stringx.JoinWithComma.
    /// </summary>
    private void ShowTileInformation()
    {
      this.labelControlTotalTileCountValue.Text = this.m_iTileCountTotal.ToString("N0");
      string zRight = Properties.Resources.z_Right + ": " + Convert.ToString(this.m_iTileTrimWasteRightEdge);
      string zBottom = Properties.Resources.z_Bottom + ": " + Convert.ToString(this.m_iTileTrimWasteBottomEdge);
      this.labelControlTileTrimWasteValue.Text = Stringx.JoinWithComma(zRight, zBottom);
    }

    /// <summary>
    /// Lists one line per tile with zero-padded five-digit X, Y, width and height plus its name
    /// suffix, then warns if AlphaNumeric naming has more rows or columns than letters.
    /// </summary>
    private void ShowTileProperties()
    {
      if (this.m_iaTileX == null || this.m_iaTileY == null || this.m_iaTileWidth == null || this.m_iaTileHeight == null || this.m_zaTileFileName == null)
        return;
      SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.zFormTileCreator_Wait_Calculating);
      this.listBoxControlTileProperties.Items.Clear();
      this.listBoxControlTileProperties.BeginUpdate();
      for (int index = 0; index < this.m_iTileCountTotal; ++index)
      {
        string zX = string.Format("{0:00000}", this.m_iaTileX[index]);
        string zY = string.Format("{0:00000}", this.m_iaTileY[index]);
        string zWidth = string.Format("{0:00000}", this.m_iaTileWidth[index]);
        string zHeight = string.Format("{0:00000}", this.m_iaTileHeight[index]);
        string zTileFileName = this.m_zaTileFileName[index];
        string zItem = "X:" + zX + "  Y:" + zY + "   ·   W:" + zWidth + "  H:" + zHeight + "   ·   Name: " + zTileFileName;
        this.listBoxControlTileProperties.Items.Add(zItem);
      }
      this.listBoxControlTileProperties.EndUpdate();
      SplashScreenManagerx.CloseWaitForm();
      // The message shows only when AlphaNumeric is selected and the count-mode column or row
      // count exceeds 52.
      if (this.comboBoxEditTileNaming.SelectedIndex != 1 || this.m_iTileNumberOfColumns <= TILE_COUNT_MAXIMUM_ALPHANUM && this.m_iTileNumberOfRows <= TILE_COUNT_MAXIMUM_ALPHANUM)
        return;
      MessageBoxx.Information(Properties.Resources.zFormTileCreator_Msg_AlphaNum);
    }
  }
}
