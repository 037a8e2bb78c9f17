/*
 * Dialog that loads one source image, splits it into a grid of rectangular tiles either by column
 * and row count or by tile pixel size, previews the grid over a 512 by 512 resampled copy, lists
 * each tile's rectangle and name, and writes each tile to its own image file. Every setting change
 * follows the same path: a handler stores the new value in a field, CalculateTileProperties
 * rebuilds five parallel arrays in row-major order, and then ShowTileInformation,
 * ShowTileProperties and, where geometry changed, BitmapDrawTileLines refresh the display.
 * SaveTiles later reads those same arrays and the full-resolution m_imageSource, so the arrays
 * must be recalculated after any change before saving. The m_nDoBlockEvents flag is raised while
 * code sets controls itself, so that most change handlers skip their recalculation.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils.Animation;
using DevExpress.Utils.Taskbar.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.GDIDrawing;
using QUAMERA.HMES.Imagemap;
using static QUAMERA.HMES.Settings.Colors;
using QUAMERA.HMES.WinForms;
using Bitmapx = QUAMERA.HMES.Imagemap.Bitmapx;
using Image = QUAMERA.HMES.Imagemap.Image;


namespace QUAMERA.HMES.TileCreator
{
	/// <summary>
	/// All tile state lives in instance fields of this form; the taskbar assistant is taken from
	/// the main form, and the combo-box item lists at the end of the class are static.
	/// </summary>
	internal class xformTileCreator : XtraForm
	{
		#region Constants

		// Button edit button indexes
		private const int BUTTONEDITINDEX_ELLIPSES = 0;
		/// <summary>
		/// Index 0 is the button created in InitializeComponent; buttonEditOutputFile_ButtonClick
		/// compares e.Button.Index against both constants to tell the save-as button from the save
		/// button that InitializeFormContent adds with AddButtonDisk.
		/// </summary>
		private const int BUTTONEDITINDEX_DISK     = 1;

		// Preview Bitmap Width
		private const int PREVIEW_DIMENSION = 512;

		// Source bitmap resolution
		private const int SOURCE_IMAGE_RESOLUTION_MINIMUM = 16;

		// Tile counts
		private const int TILE_COUNT_MINIMUM       = 1;
		/// <summary>
		/// Upper bound for columns and for rows: the count spin edits are limited to it,
		/// CalculateTileProperties returns without changes above it, and in size mode the derived
		/// column and row counts are clamped to it, so at most 1,000,000 tiles are produced.
		/// </summary>
		private const int TILE_COUNT_MAXIMUM       = 1000;
		/// <summary>
		/// GetTileName turns rows 0 to 25 into A to Z and rows 26 to 51 into a to z, so 52 rows is
		/// the most the AlphaNumeric naming can letter; ShowTileProperties shows a message when the
		/// count fields exceed it.
		/// </summary>
		private const int TILE_COUNT_MAXIMUM_ALPHANUM       = 52;
		/// <summary>
		/// Used for the initial spin values; ResetForm writes the literal 1, which equals it.
		/// </summary>
		private const int TILE_COUNT_DEFAULT       = 1;

		// Tile size (geometric dimensions)
		private const int TILE_SIZE_MINIMUM        = 2;
		/// <summary>
		/// The size spin edits start at this value with their maximum also set to
		/// TILE_SIZE_MINIMUM, so sizes stay at 2 until SourceLoad widens the range to the source
		/// dimensions.
		/// </summary>
		private const int TILE_SIZE_DEFAULT        = 2;

		// Tile starting digit
		private const int TILE_STARTING_DIGIT_MINIMUM   = 0;
		private const int TILE_STARTING_DIGIT_MAXIMUM   = 1;
		private const int TILE_STARTING_DIGIT_DEFAULT   = 0;

		#endregion


		#region Types

		/// <summary>
		/// The numeric values are the SelectedIndex of comboBoxEditTileSplitMode, which is cast
		/// straight to this enum, so they must follow the order of m_zaTileSplitModeList.
		/// </summary>
		private enum ETileSplitMode
		{
			TileCounts  = 0,
			TileSizes   = 1
		}
		
		/// <summary>
		/// GetTileName casts comboBoxEditTileNaming.SelectedIndex to this enum, so the member order
		/// must match m_zaTileNamingTypeList; ShowTileProperties also tests index 1 directly for
		/// AlphaNumeric.
		/// </summary>
		private enum ETileNamingType
		{
			Sequential       = 0,
			AlphaNumeric     = 1,
			ColumnRow        = 2,
			RowColumn        = 3,
			X0Y0             = 4,
			X00Y00           = 5,
			Y00X00           = 6			
		}

		#endregion


		#region Fields

		// Stopwatch for internal performance timing
		private Stopwatch m_stopWatch = new Stopwatch();

		// Timer for effecting the "faded" text affect
		private Timer m_timerTransition = new Timer();

		// The transition manager for the "faded" text affect
		private TransitionManager m_transitionManager = new TransitionManager();

		// The tile split mode
		private ETileSplitMode m_eTileSplitMode;

		// The base resized bitmap
		private Bitmap m_bitmapPictureEditBase;

		// The resized bitmap
		private Bitmap m_bitmapPictureEdit;

		// The original source image
		Image m_imageSource;

		// Do block form events
		private bool m_nDoBlockEvents;

		// Source filepath
		private string m_zSourceFilespec;

		// Source file width/height dimensions
		private int m_iSourceFileWidth;
		/// <summary>
		/// Zero in either means no image has passed validation: SourceLoad sets them only after the
		/// minimum-size checks pass, and CalculateTileProperties returns at once while either is
		/// zero.
		/// </summary>
		private int m_iSourceFileHeight;

		// The total tile count
		private int m_iTileCountTotal;
		
		// The tile number of columns/rows
		private int m_iTileNumberOfColumns;
		/// <summary>
		/// Used by the tile-count mode; the count spin handlers copy the control values here before
		/// each recalculation.
		/// </summary>
		private int m_iTileNumberOfRows;

		// The tile width/height dimensions
		private int m_iTileColumnSize;
		/// <summary>
		/// Tile width and height in source pixels for the tile-size mode. They never drop below 2,
		/// because the spin ranges start at TILE_SIZE_MINIMUM and ResetForm writes 2, which keeps
		/// the divisions in CalculateTileProperties and BitmapDrawTileLines from dividing by zero.
		/// </summary>
		private int m_iTileRowSize;

		// The tile trim waste at the right/bottom edges
		private int m_iTileTrimWasteRightEdge;
		/// <summary>
		/// Pixels at the right and bottom that no tile covers; the modes that let the last column
		/// and row take the remainder set both to zero.
		/// </summary>
		private int m_iTileTrimWasteBottomEdge;

		// Parallel one-dimensional tile arrays
		private int[] m_iaTileX;
		/// <summary>
		/// Entry k of each of these arrays describes the same tile. All of them are reallocated
		/// together at length m_iTileCountTotal and filled row by row, so tile k lies in row k /
		/// columns and column k % columns.
		/// </summary>
		private int[] m_iaTileY;
		/// <summary>
		/// Sizes differ from the common tile size only in the last column and row, and only when
		/// the non-equal option is on.
		/// </summary>
		private int[] m_iaTileWidth;
		private int[] m_iaTileHeight;
		/// <summary>
		/// Holds only the name suffix from GetTileName; SaveTiles places it between the output path
		/// stem and the extension.
		/// </summary>
		private string[] m_zaTileFileName;

		// Output filepath
		private string m_zOutputFilespec;

		// The form Taskbar assistant object (from the main application form)
		private DevExpress.Utils.Taskbar.TaskbarAssistant m_taskbarAssistant;

		// The form and label colors
		private Color m_colorFormBackColor;
		/// <summary>
		/// Captured in the Load handler before any fade. The tick handler fades the label to
		/// m_colorFormBackColor, so each new performance message first restores
		/// m_colorLabelForeColor; without that the text would not be visible.
		/// </summary>
		private Color m_colorLabelForeColor;

		// Designer components and controls
		private System.ComponentModel.IContainer components;
		private LabelControl labelControlWidthTileCount;
		private SpinEdit spinEditWidthTileCount;
		private LabelControl labelControlHeightTileCount;
		private SpinEdit spinEditHeightTileCount;
		private LabelControl labelControlTotalTileCount;
		private CheckEdit checkEditShareTileEdges;
		private LabelControl labelControlSourceFileFormat;
		private ComboBoxEdit comboBoxEditTileNaming;
		private LabelControl labelControlTileNaming;
		private ComboBoxEdit comboBoxEditTileStartingDigit;
		private LabelControl labelControlTileStartingDigit;
		private SimpleButton simpleButtonClose;
		private LabelControl labelControlSourceFileDimensions;
		private LabelControl labelControlSourceFileDimensionsValue;
		private LabelControl labelControlTotalTileCountValue;
		private LabelControl labelControlTileProperties;
		private LabelControl labelControlTileTrimWasteValue;
		private LabelControl labelControlTileTrimWaste;
		private LabelControl labelControlSourceFile;
		private ButtonEdit buttonEditSourceFilespec;
		private SimpleButton simpleButtonNew;
		private LabelControl labelControlSourceFileFormatValue;
		private PictureEdit pictureEditOutput;
		private ListBoxControl listBoxControlTileProperties;
		private CheckEdit checkEditIncludeNonEqualDimensions;
		private GroupControl groupControlSource;
		private GroupControl groupControlTiles;
		private GroupControl groupControlOutput;
		/// <summary>
		/// Shows its designer text only; no code in this form changes it.
		/// </summary>
		private LabelControl labelControlThreadCount;
		private ButtonEdit buttonEditOutputFile;
		private LabelControl labelControlOutputFile;
		private ComboBoxEdit comboBoxEditTileSplitMode;
		private LabelControl labelControlTileSplitMode;
		/// <summary>
		/// The designer places the size controls in a separate column; InitializeFormContent moves
		/// them onto the positions of the count controls.
		/// </summary>
		private SpinEdit spinEditWidthTileSize;
		private LabelControl labelControlWidthTileSize;
		private LabelControl labelControlHeightTileSize;
		private SpinEdit spinEditHeightTileSize;
		private SimpleButton simpleButtonSourceConvertToGray;
		private LabelControl labelControlPerformance;
		/// <summary>
		/// Read in GetTileName; it changes names only, so its handler does not redraw the preview.
		/// </summary>
		private CheckEdit checkEditFlipTileY;
		/// <summary>
		/// These four check boxes are read only when SaveTiles starts. They have no change
		/// handlers, so toggling them does not touch the tile list or the preview.
		/// </summary>
		private CheckEdit checkEditRotateLeft;
		private CheckEdit checkEditRotateRight;
		private CheckEdit checkEditFlipVertical;
		private CheckEdit checkEditFlipHorizontal;

		#endregion


		#region Constructors / Destructors

		/// <summary>
		/// InitializeComponent must run first, because InitializeFormContent configures the
		/// controls it creates.
		/// </summary>
		public xformTileCreator()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Initialize
			InitializeFormContent();
		}


		/// <summary>
		/// Disposes the designer components; the timer, the transition manager and the bitmaps are
		/// released in the FormClosed handler instead.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion


		#region Private Methods

		/// <summary>
		/// Configures the editors once per form instance: ranges, combo items, tooltips, the fade
		/// effect and the taskbar assistant. It runs with m_nDoBlockEvents raised, so setting
		/// control values does not trigger recalculation. It leaves the cursor on AppStarting until
		/// the Shown handler restores it.
		/// </summary>
		private void InitializeFormContent()
		{
			// Initialize
			Cursor.Current = Cursors.AppStarting;


			// Block Events
			m_nDoBlockEvents = true;


			// Set the to not resizable
			XtraFormx.SetFixedDialogHelpProperties(this);


			// Source file
			ButtonEditx.ButtonToolTip(buttonEditSourceFilespec, BUTTONEDITINDEX_ELLIPSES, Properties.Resources.z_ToolTip_FileOpen);
			ButtonEditx.SetMaxLengthToPathMaximum(buttonEditSourceFilespec);
			ButtonEditx.Readonly(buttonEditSourceFilespec);


			// Tile split mode
			ComboBoxEditx.DisableTextEditor(comboBoxEditTileSplitMode);
			// Setting SelectedIndex below runs comboBoxEditTileSplitMode_SelectedIndexChanged
			// despite the block, because that handler has no block check. With no source loaded,
			// its recalculation, list and drawing steps all return early, and it sets
			// m_eTileSplitMode to TileCounts.
			ComboBoxEditx.AddRange(comboBoxEditTileSplitMode, m_zaTileSplitModeList);

			// Set initial tile split mode display
			comboBoxEditTileSplitMode.SelectedIndex = 0;

			// align label and spinedit with the tile count label and spinedit
			labelControlWidthTileSize.Left = labelControlWidthTileCount.Left;
			// The size controls are moved onto the count controls' positions so that switching
			// mode swaps them in place; only one pair is visible at a time.
			spinEditWidthTileSize.Left = spinEditWidthTileCount.Left;
			labelControlHeightTileSize.Left = labelControlHeightTileCount.Left;
			spinEditHeightTileSize.Left = spinEditHeightTileCount.Left;
		
			// Force tile size widgets back to invisible and use tile counts instead
			labelControlWidthTileSize.Visible = false;
			spinEditWidthTileSize.Visible = false;
			labelControlHeightTileSize.Visible = false;
			spinEditHeightTileSize.Visible = false;


			// Tile counts
			SpinEditx.MaskNumericDecimal(spinEditWidthTileCount);
			// Both count spins accept 1 to 1000, matching the guard in CalculateTileProperties.
			SpinEditx.MinimumMaximum(spinEditWidthTileCount, TILE_COUNT_MINIMUM, TILE_COUNT_MAXIMUM);
			spinEditWidthTileCount.Value = TILE_COUNT_DEFAULT;

			SpinEditx.MaskNumericDecimal(spinEditHeightTileCount);
			SpinEditx.MinimumMaximum(spinEditHeightTileCount, TILE_COUNT_MINIMUM, TILE_COUNT_MAXIMUM);
			spinEditHeightTileCount.Value = TILE_COUNT_DEFAULT;


			// The tile sizes are now defined in terms of the ACTUAL SOURCE IMAGE dimensions
			// do not allow user to adjust independently
			// therefore the variables initialized here are locked in.
			SpinEditx.MaskNumericDecimal(spinEditWidthTileSize);
			// Minimum and maximum are both 2 here, so no other size can be entered until
			// SourceLoad sets the maximum to the image width and height.
			SpinEditx.MinimumMaximum(spinEditWidthTileSize, TILE_SIZE_MINIMUM, TILE_SIZE_MINIMUM);
			spinEditWidthTileSize.Value = TILE_SIZE_DEFAULT;

			SpinEditx.MaskNumericDecimal(spinEditHeightTileSize);
			SpinEditx.MinimumMaximum(spinEditHeightTileSize, TILE_SIZE_MINIMUM, TILE_SIZE_MINIMUM);
			spinEditHeightTileSize.Value = TILE_SIZE_DEFAULT;


			// Tile Naming
			ComboBoxEditx.DisableTextEditor(comboBoxEditTileNaming);
			// The item order must match ETileNamingType, because GetTileName casts the selected
			// index.
			ComboBoxEditx.AddRange(comboBoxEditTileNaming, m_zaTileNamingTypeList);


			// Tile Starting Digit
			ComboBoxEditx.DisableTextEditor(comboBoxEditTileStartingDigit);
			// Index 0 is "0" and index 1 is "1"; GetTileName adds 1 to its numbers only for index
			// 1.
			ComboBoxEditx.AddRange(comboBoxEditTileStartingDigit, m_zaTileStartingDigitList);


			// Tile output file
			ButtonEditx.AddButtonDisk(buttonEditOutputFile);
			ButtonEditx.ButtonToolTip(buttonEditOutputFile, BUTTONEDITINDEX_ELLIPSES, Properties.Resources.z_ToolTip_FileSaveAs);
			ButtonEditx.ButtonToolTip(buttonEditOutputFile, BUTTONEDITINDEX_DISK,     Properties.Resources.z_ToolTip_FileSave);
			ButtonEditx.SetMaxLengthToPathMaximum(buttonEditOutputFile);
			ButtonEditx.Readonly(buttonEditOutputFile);


			// Output picture edit
			PictureEditx.DefaultProperties(pictureEditOutput);


			// Performance label timing
			labelControlPerformance.Text = string.Empty;
			// The transition manager is set up for the performance label; the timer delays the
			// fade by 2000 ms after each message.
			TransitionManagerx.FadeProperties(m_transitionManager, labelControlPerformance);
			m_timerTransition.Tick += TimerTransition_Tick;
			m_timerTransition.Interval = 2000;


			// Set the form to the main application dlg taskbar assistant object (for the taskbar progress indicator) 
			m_taskbarAssistant = Editor.xformMain.dlgTaskbarAssistant;
			// Taskbar progress goes through the main form's assistant object rather than one owned
			// by this form.
			TaskbarAssistantx.Initialize(m_taskbarAssistant);


			// Unblock events
			m_nDoBlockEvents = false;
		}


		/// <summary>
		/// The colors are read here, before any fade has run, so they hold the original values;
		/// ResetForm then puts all controls into their empty state.
		/// </summary>
		private void xformTileCreator_Load(object sender, EventArgs e)
		{
			// Block Events
			m_nDoBlockEvents = true;


			// Store the form and performance label colors
			m_colorFormBackColor  = BackColor;
			m_colorLabelForeColor = labelControlPerformance.ForeColor;


			// Initialize the form
			ResetForm();


			// Unblock events
			m_nDoBlockEvents = false;
		}


		/// <summary>
		/// Restores the cursor that InitializeFormContent switched to AppStarting.
		/// </summary>
		private void xformTileCreator_Shown(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}


		/// <summary>
		/// The picture edit is cleared before the bitmaps are disposed, so it no longer shows
		/// m_bitmapPictureEdit. The timer is stopped and disposed before the transition manager
		/// that its tick handler uses.
		/// </summary>
		private void xformTileCreator_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Clear the picture
			PictureEditx.ClearImage(pictureEditOutput);

			// Dispose of existing imagery
			DisposeBitmaps();

			// Clean-up
			m_timerTransition.Stop();
			m_timerTransition.Dispose();
			m_transitionManager.Dispose();
		}


		private void simpleButtonClose_Click(object sender, EventArgs e)
		{
			// Close the form
			Close();
		}


		/// <summary>
		/// Returns the form to its freshly opened state. ResetForm raises and clears the event
		/// block itself, so events are already unblocked when it returns.
		/// </summary>
		private void simpleButtonNew_Click(object sender, EventArgs e)
		{
			// Block events
			m_nDoBlockEvents = true;


			// Reset the form
			ResetForm();


			// UnBlock events
			m_nDoBlockEvents = false;
		}


		/// <summary>
		/// Loads a new source. The form is reset first, so cancelling the dialog also leaves the
		/// form empty. The display refresh at the end runs in every case; after a reset or a failed
		/// load, the zero source size and null bitmaps make each refresh step return early or show
		/// empty values. The stopwatch also covers the time spent in the dialog.
		/// </summary>
		private void buttonEditSourceFilespec_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Initialize
			string zMessage = null;


			// Initialize the performance stopwatch
			m_stopWatch.Reset();
			m_stopWatch.Start();


			// Reset the form
			ResetForm();


			// Get the source file that will be loaded
			m_zSourceFilespec = FileDialogx.GetImageOpenFilespec(Properties.Resources.zOpenFileDialog_Title_Image, FileFilter.FilterImageOpen);


			// Was a source file specified
			if (m_zSourceFilespec != null)
			{
				// Set the cursor
				Cursor.Current = Cursors.AppStarting;


				// Disable the form
				DisableForm();


				// Show wait form
				SplashScreenManagerx.ShowWaitForm(this, Properties.Resources.z_Progress_Loading);
				

				// Open and process the source file
				zMessage = SourceLoad();
				

				// Close wait form
				SplashScreenManagerx.CloseWaitForm();


				// Enable the form
				EnableForm();


				// Set the cursor
				Cursor.Current = Cursors.Default;


				// Was there a problem loading the file or not source file specified
				if (zMessage != null)
				{
					// Dispose of bitmap used for display as drafting surface
					DisposeBitmaps();

					// DisposeBitmaps also drops m_imageSource, so ShowSourceFileInformation below
					// shows the empty values even though m_zSourceFilespec is still set.
					QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(zMessage);
				}
			}


			// Update form variables
			ShowSourceFileInformation();
			// CalculateTileProperties must run before the two Show methods and the drawing, which
			// read the arrays and waste fields it fills.
			CalculateTileProperties();
			ShowTileInformation();
			ShowTileProperties();
			BitmapDrawTileLines();


			// Performance label
			m_stopWatch.Stop();
			// The color is restored first, because the previous tick left the label at the form's
			// background color.
			labelControlPerformance.ForeColor = m_colorLabelForeColor;
			labelControlPerformance.Text = "Image loaded in: " + DateTimex.MStoSMSString(m_stopWatch.ElapsedMilliseconds) + " seconds";
			// Starting the timer schedules the fade-out tick 2000 ms later.
			m_timerTransition.Start();
		}


		/// <summary>
		/// The grayscale conversion changes m_imageSource itself, so tiles saved afterwards are
		/// gray as well. The preview base is rebuilt and the grid lines are redrawn on it.
		/// </summary>
		private void simpleButtonSourceConvertToGray_Click(object sender, EventArgs e)
		{
			// Something loaded
			if (m_imageSource == null)
				return;
			
			// Convert 
			Imagemap.Common.Grayscale(m_imageSource);


			// Generate new preview
			BitmapResampleForViewport();


			// Show new preview
			BitmapDrawTileLines();


			// Update form variables
			ShowSourceFileInformation();
		}


		/// <summary>
		/// Switching modes keeps the values stored for the other mode, so returning to a mode
		/// reuses its previous counts or sizes. This handler runs even while events are blocked,
		/// including when InitializeFormContent selects the first index.
		/// </summary>
		private void comboBoxEditTileSplitMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// User changed the split mode, so we'll need to show user the appropriate controls and settings.
			m_eTileSplitMode = (ETileSplitMode)comboBoxEditTileSplitMode.SelectedIndex;
			
			// Set the visibility of the various controls dynamically
			switch (m_eTileSplitMode)
			{
				case ETileSplitMode.TileCounts:
					// Show the tile count controls
					labelControlWidthTileCount.Visible = true;
					spinEditWidthTileCount.Visible     = true;
					
					labelControlHeightTileCount.Visible = true;
					spinEditHeightTileCount.Visible     = true;

					// Hide the tile size controls
					labelControlWidthTileSize.Visible  = false;
					spinEditWidthTileSize.Visible      = false;
					labelControlHeightTileSize.Visible = false;
					spinEditHeightTileSize.Visible	   = false;
					break;

				case ETileSplitMode.TileSizes:
					// Hide the tile count controls
					labelControlWidthTileCount.Visible  = false;
					spinEditWidthTileCount.Visible      = false;
					labelControlHeightTileCount.Visible = false;
					spinEditHeightTileCount.Visible	    = false;


					// Show the tile size controls
					labelControlWidthTileSize.Visible   = true;
					spinEditWidthTileSize.Visible       = true;
					labelControlHeightTileSize.Visible  = true;
					spinEditHeightTileSize.Visible	    = true;
					break;
			}

			
			// Update tile propertiess
			CalculateTileProperties();

			
			// Update form variables
			ShowTileInformation();
			ShowTileProperties();

			
			// Update Bitmap image output by redrawing the tiles
			BitmapDrawTileLines();
		}


		/// <summary>
		/// Copies the control value into the field that CalculateTileProperties reads; the field
		/// must be set before the recalculation, because counts and sizes are read from fields, not
		/// controls. The int cast truncates the decimal value, and the spin range keeps it between
		/// 1 and 1000.
		/// </summary>
		private void spinEditWidthTileCount_ValueChanged(object sender, EventArgs e)
		{
			// Test for events blocked
			if (m_nDoBlockEvents)	return;


			// Set tile properties
			m_iTileNumberOfColumns = (int)spinEditWidthTileCount.Value;


			// Update tile propertiess
			CalculateTileProperties();


			// Update form variables
			ShowTileInformation();
			ShowTileProperties();


			// Update Bitmap image output by redrawing the tiles
			BitmapDrawTileLines();
		}


		/// <summary>
		/// Same path as the width handler, for the row count.
		/// </summary>
		private void spinEditHeightTileCount_ValueChanged(object sender, EventArgs e)
		{
			// Test for events blocked
			if (m_nDoBlockEvents)	return;


			// Set tile properties
			m_iTileNumberOfRows = (int)spinEditHeightTileCount.Value;


			// Update tile propertiess
			CalculateTileProperties();


			// Update form variables
			ShowTileInformation();
			ShowTileProperties();


			// Update Bitmap image output by redrawing the tiles
			BitmapDrawTileLines();
		}


		/// <summary>
		/// Tile width for size mode. SourceLoad limits this spin to 2 up to the source width, so
		/// the derived column count is at least 1.
		/// </summary>
		private void spinEditWidthTileSize_ValueChanged(object sender, EventArgs e)
		{
			// Test for events blocked
			if (m_nDoBlockEvents)	return;


			// Set tile properties
			m_iTileColumnSize = (int)spinEditWidthTileSize.Value;


			// Update tile propertiess
			CalculateTileProperties();


			// Update form variables
			ShowTileInformation();
			ShowTileProperties();


			// Update Bitmap image output by redrawing the tiles
			BitmapDrawTileLines();
		}


		/// <summary>
		/// Row height counterpart; its maximum is the source height, so at least one row results.
		/// </summary>
		private void spinEditHeightTileSize_ValueChanged(object sender, EventArgs e)
		{
			// Test for events blocked
			if (m_nDoBlockEvents)	return;


			// Set tile properties
			m_iTileRowSize = (int)spinEditHeightTileSize.Value;


			// Update tile propertiess
			CalculateTileProperties();


			// Update form variables
			ShowTileInformation();
			ShowTileProperties();


			// Update Bitmap image output by redrawing the tiles
			BitmapDrawTileLines();
		}


		/// <summary>
		/// Sharing edges changes positions, sizes and waste, so everything, including the preview,
		/// is rebuilt.
		/// </summary>
		private void checkEditShareTileEdges_CheckedChanged(object sender, EventArgs e)
		{
			// Test for events blocked
			if (m_nDoBlockEvents)	return;


			// Update tile propertiess
			CalculateTileProperties();


			// Update form variables
			ShowTileInformation();
			ShowTileProperties();


			// Update Bitmap image output by redrawing the tiles
			BitmapDrawTileLines();
		}


		/// <summary>
		/// Switches between equal tiles that leave trim waste and a last column and row that take
		/// the remainder.
		/// </summary>
		private void checkEditIncludeNonEqualDimensions_CheckedChanged(object sender, EventArgs e)
		{
			// Test for events blocked
			if (m_nDoBlockEvents)	return;


			// Update tile propertiess
			CalculateTileProperties();


			// Update form variables
			ShowTileInformation();
			ShowTileProperties();


			// Update Bitmap image output by redrawing the tiles
			BitmapDrawTileLines();
		}


		/// <summary>
		/// Flipping the origin changes only the names, which CalculateTileProperties stores, so the
		/// arrays are rebuilt but the preview is not redrawn.
		/// </summary>
		private void checkEditFlipTileY_CheckedChanged(object sender, EventArgs e)
		{
			// Test for events blocked
			if (m_nDoBlockEvents)	return;


			// Update tile propertiess
			CalculateTileProperties();


			// Update form variables
			ShowTileInformation();
			ShowTileProperties();
		}



		/// <summary>
		/// Names are produced inside CalculateTileProperties, so a naming change needs a full
		/// recalculation even though the geometry is unchanged.
		/// </summary>
		private void comboBoxEditTileNaming_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Test for events blocked
			if (m_nDoBlockEvents)	return;

		
			// Update tile Properties
			CalculateTileProperties();


			// Update form variables
			ShowTileInformation();
			ShowTileProperties();
		}


		/// <summary>
		/// The starting digit also affects only the names.
		/// </summary>
		private void comboBoxEditTileStartingDigit_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Test for events blocked
			if (m_nDoBlockEvents)	return;


			// Update tile propertiess
			CalculateTileProperties();


			// Update form variables
			ShowTileInformation();
			ShowTileProperties();
		}



		/// <summary>
		/// The ellipsis button always asks for a path. The disk button reuses the stored path and
		/// asks only when none is set, for example after a reset.
		/// </summary>
		private void buttonEditOutputFile_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// Was the save-as (three-dot) control button pressed
			if (e.Button.Index == BUTTONEDITINDEX_ELLIPSES)
			{
				SaveTilesAs();
				return;
			}


			// Was the save (disk) control button pressed
			if (e.Button.Index == BUTTONEDITINDEX_DISK)
			{
				if (string.IsNullOrEmpty(m_zOutputFilespec))
					SaveTilesAs();
				else
					SaveTiles();
			}
		}


		/// <summary>
		/// One-shot fade: StartTransition captures the label's current look, EndTransition animates
		/// the change to the form background color, and only then is the text cleared and the timer
		/// stopped so the tick does not repeat.
		/// </summary>
		private void TimerTransition_Tick(object sender, EventArgs e)
		{
			// Start the fade affect for the performance label
			m_transitionManager.StartTransition(labelControlPerformance);


			// Fade the text to the form back color
			labelControlPerformance.ForeColor = m_colorFormBackColor;


			// End the fade and clear the text
			m_transitionManager.EndTransition();
			labelControlPerformance.Text = string.Empty;


			// Stop the timer
			m_timerTransition.Stop();
		}


		
		/// <summary>
		/// This and each HelpRequested handler below show one context-help string from the
		/// resources in a popup at the mouse position.
		/// </summary>
		private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonClose, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
		}


		private void simpleButtonNew_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonNew, QUAMERA.HMES.Properties.Resources.zForm_ContextHelp_ButtonNew, Cursor.Position);
		}


		private void buttonEditSourceFilespec_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditSourceFilespec, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_SourceFile, Cursor.Position);
		}


		private void simpleButtonSourceConvertToGray_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(simpleButtonSourceConvertToGray, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_ConvertGray, Cursor.Position);
		}


		private void comboBoxEditTileSplitMode_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditTileSplitMode, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_TileSplitMode, Cursor.Position);
		}


		private void spinEditWidthTileCount_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditWidthTileCount, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_WidthTileCount, Cursor.Position);
		}


		private void spinEditHeightTileCount_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHeightTileCount, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_HeightTileCount, Cursor.Position);
		}


		private void spinEditWidthTileSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditWidthTileSize, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_WidthTileSize, Cursor.Position);
		}


		private void spinEditHeightTileSize_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(spinEditHeightTileSize, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_HeightTileSize, Cursor.Position);
		}


		private void checkEditShareTileEdges_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditShareTileEdges, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_ShareTileEdges, Cursor.Position);
		}


		private void checkEditIncludeNonEqualDimensions_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(checkEditIncludeNonEqualDimensions, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_IncludeNonEqualDimensions, Cursor.Position);
		}


		private void comboBoxEditTileNaming_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditTileNaming, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_TileNaming, Cursor.Position);
		}


		private void comboBoxEditTileStartingDigit_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(comboBoxEditTileStartingDigit, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_TileStartingDigit, Cursor.Position);
		}


		private void listBoxControlTileProperties_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(listBoxControlTileProperties, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_TileProperties, Cursor.Position);
		}


		private void buttonEditOutputFile_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowPopup(buttonEditOutputFile, QUAMERA.HMES.Properties.Resources.zFormTileCreator_ContextHelp_OutputFile, Cursor.Position);
		}


		#region UTILITIES


		/// <summary>
		/// Called before the load and the save; both callers call EnableForm after their work.
		/// </summary>
		private void DisableForm()
		{
			// Disable controls
			SetControlsEnabledState(false);

			// Disable the form close-X
			FormCloseButton.Disable(this);
		}


		/// <summary>
		/// Focus is placed on Close after the controls are re-enabled, so keyboard focus lands on
		/// an enabled control.
		/// </summary>
		private void EnableForm()
		{
			// Enable controls
			SetControlsEnabledState(true);

			// Enable the form close-X
			FormCloseButton.Enable(this);


			// Set focus
			simpleButtonClose.Focus();
		}


		/// <summary>
		/// Lists the interactive controls; a new input control must be added here, or it stays
		/// usable while a load or save runs.
		/// </summary>
		private void SetControlsEnabledState(bool nEnabled)
		{
			buttonEditSourceFilespec.Enabled = nEnabled;
			simpleButtonSourceConvertToGray.Enabled = nEnabled;
			comboBoxEditTileSplitMode.Enabled = nEnabled;
			spinEditWidthTileCount.Enabled = nEnabled;
			spinEditHeightTileCount.Enabled = nEnabled;
			spinEditWidthTileSize.Enabled = nEnabled;
			spinEditHeightTileSize.Enabled = nEnabled;
			checkEditShareTileEdges.Enabled = nEnabled;
			checkEditIncludeNonEqualDimensions.Enabled = nEnabled;
			checkEditFlipTileY.Enabled = nEnabled;
			checkEditFlipHorizontal.Enabled = nEnabled;
			checkEditFlipVertical.Enabled = nEnabled;
			checkEditRotateRight.Enabled = nEnabled;
			checkEditRotateLeft.Enabled = nEnabled;
			comboBoxEditTileNaming.Enabled = nEnabled;
			comboBoxEditTileStartingDigit.Enabled = nEnabled;
			listBoxControlTileProperties.Enabled = nEnabled;
			buttonEditOutputFile.Enabled = nEnabled;
			simpleButtonClose.Enabled = nEnabled;
			simpleButtonNew.Enabled = nEnabled;
		}


		/// <summary>
		/// Returns every field and control to the no-source state, with one column by one row and 2
		/// by 2 pixel sizes. The arrays become null, which makes SaveTiles and ShowTileProperties
		/// return early, while m_iTileCountTotal is 1, so the total label shows 1.
		/// </summary>
		private void ResetForm()
		{
			// Block events
			m_nDoBlockEvents = true;


			// Reset variables
			m_zSourceFilespec = null;

			m_iSourceFileWidth = 0;
			m_iSourceFileHeight = 0;

			m_iTileCountTotal = 1;
			m_iTileNumberOfColumns = 1;
			m_iTileNumberOfRows = 1;

			m_iTileColumnSize = 2;
			m_iTileRowSize = 2;

			m_iTileTrimWasteRightEdge  = 0;
			m_iTileTrimWasteBottomEdge = 0;
		
			m_iaTileX = null;
			m_iaTileY = null;
			m_iaTileWidth = null;
			m_iaTileHeight = null;
			m_zaTileFileName = null;


			// A null output path makes the disk button ask for a new one, and lets SourceLoad
			// default it to the source path.
			m_zOutputFilespec = null;


			// Dispose of existing imagery
			DisposeBitmaps();


			// Reset controls

			// Source image file
			buttonEditSourceFilespec.Text       = null;
			
			// Runs after m_zSourceFilespec is cleared, so it shows the empty format and dimension
			// values.
			ShowSourceFileInformation();


			// Tile count mode, initialized to 1 x 1
			spinEditWidthTileCount.Value  = 1;
			spinEditHeightTileCount.Value = 1;


			// Tile size mode, initialized to 2 x 2
			spinEditWidthTileSize.Value  = 2;
			// Only the values are reset; the size ranges set by the previous SourceLoad stay until
			// the next load.
			spinEditHeightTileSize.Value = 2;


			// Tile share or include
			checkEditShareTileEdges.Checked               = false;
			checkEditIncludeNonEqualDimensions.Checked    = false;
			checkEditFlipTileY.Checked 					  = false;
			checkEditFlipHorizontal.Checked				  = false;
			checkEditFlipVertical.Checked				  = false;
			checkEditRotateRight.Checked				  = false;
			checkEditRotateLeft.Checked					  = false;


			// Tile information
			ShowTileInformation();


			// Tile naming
			comboBoxEditTileNaming.SelectedIndex = 0;
			
			
			// Tile starting digit
			comboBoxEditTileStartingDigit.SelectedIndex = 0;


			// Tile properties
			listBoxControlTileProperties.Items.Clear();


			// Reset controls
			buttonEditOutputFile.Text = null;


			// Clear the picture
			PictureEditx.ClearImage(pictureEditOutput);


			// Unblock events
			m_nDoBlockEvents = false;
		}


		/// <summary>
		/// Both bitmaps are passed by reference to the helper; the source image is only
		/// dereferenced.
		/// </summary>
		private void DisposeBitmaps()
		{
			// Clean-up
			GDIDrawing.Bitmapx.Dispose(ref m_bitmapPictureEditBase);
			GDIDrawing.Bitmapx.Dispose(ref m_bitmapPictureEdit);
			m_imageSource = null;
		}





		/// <summary>
		/// Opens m_zSourceFilespec into a new m_imageSource and returns null on success or a
		/// resource message on failure. Images narrower or shorter than 16 pixels are rejected
		/// before the preview is built or any size field is set, so a failed load leaves the width
		/// and height at zero.
		/// </summary>
		private string SourceLoad()
		{
			// Clear the picture
			PictureEditx.ClearImage(pictureEditOutput);
			
			// Dispose of Existing Bitmaps - for a new source file, we need to start over from the ground up
			// Dispose of bitmap used for display as drafting surface
			DisposeBitmaps();
			m_imageSource = new Imagemap.Image();

			// A failed open returns before the size checks; the caller then disposes and drops the
			// image.
			if (!Imagemap.Common.OpenImage(m_zSourceFilespec, m_imageSource))
				return QUAMERA.HMES.Properties.Resources.zFormTileCreator_Error_LoadingImageFile;

			// Width and Length are the horizontal and vertical pixel counts; Length is stored as
			// m_iSourceFileHeight below.
			if (m_imageSource.Width < SOURCE_IMAGE_RESOLUTION_MINIMUM)
				return QUAMERA.HMES.Properties.Resources.zFormTileCreator_Error_ImageDimensionsTooSmall;
			
			if (m_imageSource.Length < SOURCE_IMAGE_RESOLUTION_MINIMUM)
				return QUAMERA.HMES.Properties.Resources.zFormTileCreator_Error_ImageDimensionsTooSmall;

			// baseline resample of the image to fit in the viewport picturebox
			BitmapResampleForViewport();



			// Show/update some source information variables
			m_iSourceFileWidth          = m_imageSource.Width;
			m_iSourceFileHeight         = m_imageSource.Length;



			buttonEditSourceFilespec.Text = m_zSourceFilespec;



			// Set tile properties dimensions
			m_iTileColumnSize = m_iSourceFileWidth;
			// Events are not blocked here, so any ValueChanged raised by the range or value change
			// runs the size handler and recalculates. The field is set just before, so that
			// handler already sees the new size.
			SpinEditx.MinimumMaximum(spinEditWidthTileSize, TILE_SIZE_MINIMUM, m_iSourceFileWidth);
			// With the size equal to the source width, size mode starts with a single column that
			// covers the image.
			spinEditWidthTileSize.Value = m_iSourceFileWidth;

			m_iTileRowSize = m_iSourceFileHeight;
			SpinEditx.MinimumMaximum(spinEditHeightTileSize, TILE_SIZE_MINIMUM, m_iSourceFileHeight);
			spinEditHeightTileSize.Value = m_iSourceFileHeight;
			


			// Initialize the default tile output path with the source path
			if (string.IsNullOrEmpty(buttonEditOutputFile.Text))
			{
				// After a load from the button, ResetForm has cleared the output text, so the
				// output path starts as the source path and the tile files are named from it plus
				// their suffixes.
				m_zOutputFilespec = m_zSourceFilespec;
				buttonEditOutputFile.Text = m_zSourceFilespec;
			}

			// Show the resampled bitmap
			pictureEditOutput.Image = m_bitmapPictureEdit;

			// Success
			return null;
		}


		/// <summary>
		/// A null or empty result from the dialog is stored as it is and clears the output box;
		/// SaveTiles then returns at its first check.
		/// </summary>
		private void SaveTilesAs()
		{
			// Get the file that will be saved
			m_zOutputFilespec = FileDialogx.GetImageSaveFilespec(QUAMERA.HMES.Properties.Resources.zFileDialogx_GetImageSaveFilespec_Title, FileFilter.FilterImageSave, m_zOutputFilespec);


			// Show the file in the output file edit
			buttonEditOutputFile.Text = m_zOutputFilespec;


			// Save Tiles
			SaveTiles();
		}


		/// <summary>
		/// Writes one file per tile, in array order. Each tile is copied at its own width and
		/// height from m_imageSource at its X and Y, transformed by the selected operations in a
		/// fixed order (horizontal flip, vertical flip, rotate right, rotate left), then saved. The
		/// first copy or save failure shows a message and stops the loop; files already written
		/// remain. Progress goes to both the wait form and the taskbar.
		/// </summary>
		private void SaveTiles()
		{
			// Initialize
			int iTilePercentDone;
			string zFilespecWithoutExtension, zExtension, zSeqTileOutputFilespec;


			// If there is no output file name no need to go any further
			if (string.IsNullOrEmpty(m_zOutputFilespec))
				return;


			// Tiles must exist to save
			if (m_iTileCountTotal == 0)
				return;


			// Image must exist
			if (m_imageSource == null)
				return;


			// Tile variables must not be null
			if (Arrayx.IsNullOrEmpty(m_iaTileX))
				return;


			if (Arrayx.IsNullOrEmpty(m_iaTileY))
				return;


			if (Arrayx.IsNullOrEmpty(m_iaTileWidth))
				return;


			if (Arrayx.IsNullOrEmpty(m_iaTileHeight))
				return;


			if (Arrayx.IsNullOrEmpty(m_zaTileFileName))
				return;

			// Get user-desired flip/rot settings
			bool bFlipH = checkEditFlipHorizontal.Checked;
			// The check states are read once, before the loop, so every tile gets the same
			// operations.
			bool bFlipV = checkEditFlipVertical.Checked;
			bool bRotR = checkEditRotateRight.Checked;
			bool bRotL = checkEditRotateLeft.Checked;
			
			// Set the cursor
			Cursor.Current = Cursors.AppStarting;


			// Disable the form
			DisableForm();


			// Show wait form
			SplashScreenManagerx.ShowWaitForm(this, QUAMERA.HMES.Properties.Resources.z_Progress_Saving);
			// NoProgress after the loop returns the taskbar to normal whether the loop finished or
			// stopped at a failure.
			TaskbarAssistantx.SetProgressMode(m_taskbarAssistant);
			
			// Initialize the performance stopwatch
			m_stopWatch.Reset();
			m_stopWatch.Start();


			// Filespec preparation
			zFilespecWithoutExtension = Filespec.GetFilespecWithoutExtension(m_zOutputFilespec);
			// The tile suffix from m_zaTileFileName goes between this stem and the extension.
			zExtension                = Extension.GetExtension(m_zOutputFilespec);


			// Output each tile
			for (int i = 0; i < m_iTileCountTotal; i++)
			{
				// Initialize
				iTilePercentDone = (int)((((float)(i + 1) / (float)m_iTileCountTotal)) * 100);


				// Update progress
				TaskbarAssistantx.SetProgressCurrentValue(m_taskbarAssistant, iTilePercentDone);
				// The percent passed to the taskbar is (i + 1) / total * 100, truncated: index 2
				// of 8 tiles gives 37.5, shown as 37, and the last tile gives 100. The wait-form
				// text counts from 1.
				SplashScreenManagerx.SetWaitFormDescription("Saving tile " + (i + 1).ToString() + " of " + m_iTileCountTotal.ToString() + " ...");


				// Prepare the sequential output filespec/filename
				zSeqTileOutputFilespec = zFilespecWithoutExtension + m_zaTileFileName[i] + zExtension;


				// Must create output function here to get proper dimensions based on tile geometry
				Image imageTile = new Imagemap.Image(m_iaTileWidth[i], m_iaTileHeight[i]);


				// Extract and save the tile to the image file
				if (Imagemap.Common.CopyRegion(m_imageSource, imageTile, m_iaTileX[i], m_iaTileY[i], m_iaTileWidth[i], m_iaTileHeight[i], 0, 0) == false)
				{
					// Breaking here still reaches the cleanup after the loop, which re-enables the
					// form.
					QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormTileCreator_Error_SavingTileFile);
					break;
				}

				// Perform all user-desired flip/rot ops
				if (bFlipH)
					HMES.Imagemap.FlipRotate.FlipHorizontal(imageTile, null);
				if (bFlipV)
					HMES.Imagemap.FlipRotate.FlipVertical(imageTile, null);
				if (bRotR)
					HMES.Imagemap.FlipRotate.Rotate90(imageTile, null);
				if (bRotL)
					HMES.Imagemap.FlipRotate.Rotate270(imageTile, null);

				// Save the subject image
				if (Imagemap.Common.SaveImage(zSeqTileOutputFilespec, imageTile) == false)
				{
					QUAMERA.HMES.DevExpressx.MessageBoxx.Exclamation(QUAMERA.HMES.Properties.Resources.zFormTileCreator_Error_SavingTileFile);
					break;
				}
			}


			// Performance label
			m_stopWatch.Stop();


			// Close wait form
			TaskbarAssistantx.NoProgress(m_taskbarAssistant);
			SplashScreenManagerx.CloseWaitForm();


			// Enable the form
			EnableForm();


			// Set the cursor
			Cursor.Current = Cursors.Default;

			
			// Performance label
			labelControlPerformance.ForeColor = m_colorLabelForeColor;
			// The elapsed time covers only the tile loop, because the stopwatch started after the
			// wait form was shown.
			labelControlPerformance.Text = "Tiles saved in: " + DateTimex.MStoSMSString(m_stopWatch.ElapsedMilliseconds) + " seconds";
			m_timerTransition.Start();
		}


		/// <summary>
		/// Rebuilds the tile arrays, m_iTileCountTotal and the two waste fields from the source
		/// size, the split mode, the count or size fields and the two edge check boxes, calling
		/// GetTileName for each tile. Each mode has four variants: equal tiles with waste at right
		/// and bottom, equal tiles overlapping by one shared pixel, and the same two with the last
		/// column and row taking the remainder instead of leaving waste. Guards that return early
		/// leave the previous arrays and counts in place.
		/// </summary>
		private void CalculateTileProperties()
		{
			// There must be a source image
			if (m_iSourceFileWidth == 0)
				return;


			// There must be a source image
			if (m_iSourceFileHeight == 0)
				return;


			// Initialize
			int iTileWidth, iLastTileWidth, iTileWidthSum, iTileHeight, iLastTileHeight, iTileHeightSum;
			int iTileIndex, iLastColumn, iLastRow, iLeftEdgeIndex, iBottomEdgeIndex;
			bool nIncludeNonEqualDimensions = checkEditIncludeNonEqualDimensions.Checked;
			bool nShareTileEdges = checkEditShareTileEdges.Checked;


			// Calculate the tile splits dynamically
			switch (m_eTileSplitMode)
			{
				case ETileSplitMode.TileCounts:
					{
						// Guard-rail checks
						if (m_iTileNumberOfColumns < TILE_COUNT_MINIMUM)
							return;


						// Counts outside 1 to 1000 leave the previous results untouched.
						if (m_iTileNumberOfColumns > TILE_COUNT_MAXIMUM)
							return;


						if (m_iTileNumberOfRows < TILE_COUNT_MINIMUM)
							return;


						if (m_iTileNumberOfRows > TILE_COUNT_MAXIMUM)
							return;


						// Calculate the total tile count
						m_iTileCountTotal = m_iTileNumberOfColumns * m_iTileNumberOfRows;


						// Re-Initialize tile arrays (with new size)
						m_iaTileX        = new int[m_iTileCountTotal];
						m_iaTileY        = new int[m_iTileCountTotal];
						m_iaTileWidth    = new int[m_iTileCountTotal];
						m_iaTileHeight   = new int[m_iTileCountTotal];
						m_zaTileFileName = new string[m_iTileCountTotal];



						// 1. One tile, easy - no need to futz with tile dimensions
						if (m_iTileCountTotal == 1)
						{
							// A single tile is the whole image, whatever the edge and remainder
							// options.
							m_iaTileX[0] = 0;
							m_iaTileY[0] = 0;
							m_iaTileWidth[0] = m_iSourceFileWidth;
							m_iaTileHeight[0] = m_iSourceFileHeight;
							m_zaTileFileName[0] = GetTileName(0, 0, m_iTileNumberOfColumns, m_iTileNumberOfRows);

							return;
						}


						// 2. Multiple tiles of equal dimensions
						if (nIncludeNonEqualDimensions == false)
						{
							if (nShareTileEdges == false)
							{
								// Set width of all tiles
								if (m_iTileNumberOfColumns == 1)
								{
									iTileWidth = m_iSourceFileWidth;
								}
								else
								{
									// Get default tile width
									iTileWidth = m_iSourceFileWidth / m_iTileNumberOfColumns;
								}

								// Set height of all tiles
								if (m_iTileNumberOfRows == 1)
								{
									iTileHeight = m_iSourceFileHeight;
								}
								else
								{
									// Get default tile height
									iTileHeight = m_iSourceFileHeight / m_iTileNumberOfRows;
								}

								// The left over bits left out from all tiles
								m_iTileTrimWasteRightEdge = m_iSourceFileWidth - (m_iTileNumberOfColumns * iTileWidth);
								// The waste is what integer division drops. A column count greater
								// than the width gives 0-pixel tiles, and the whole width counts
								// as waste.
								m_iTileTrimWasteBottomEdge = m_iSourceFileHeight - (m_iTileNumberOfRows * iTileHeight);

								// Loop through tile rows and columns
								iTileIndex = 0;
								for (int i = 0; i < m_iTileNumberOfRows; i++)
								{
									for (int j = 0; j < m_iTileNumberOfColumns; j++)
									{
										// Tiles abut without overlap: 333-pixel tiles from a
										// 1000-pixel source in 3 columns start at X 0, 333 and
										// 666, leaving pixel 999 as the 1 pixel of right waste.
										m_iaTileX[iTileIndex] = j * iTileWidth;
										m_iaTileY[iTileIndex] = i * iTileHeight;
										m_iaTileWidth[iTileIndex] = iTileWidth;
										m_iaTileHeight[iTileIndex] = iTileHeight;
										m_zaTileFileName[iTileIndex] = GetTileName(j, i, m_iTileNumberOfColumns, m_iTileNumberOfRows);

										// Next tile
										iTileIndex++;
									}
								}
								return;
							}
							else
							{
								// Set width of all tiles
								if (m_iTileNumberOfColumns == 1)
								{
									iTileWidth = m_iSourceFileWidth;
								}
								else
								{
									// Get default tile width
									iTileWidth = ((m_iSourceFileWidth + (m_iTileNumberOfColumns - 1)) / m_iTileNumberOfColumns);
								}

								// Set height of all tiles
								if (m_iTileNumberOfRows == 1)
								{
									iTileHeight = m_iSourceFileHeight;
								}
								else
								{
									// Get default tile height
									iTileHeight = ((m_iSourceFileHeight + (m_iTileNumberOfRows - 1)) / m_iTileNumberOfRows);
								}

								// Calculate the waste
								m_iTileTrimWasteRightEdge  = ((m_iTileNumberOfColumns - 1) * (iTileWidth - 1)) + iTileWidth;
								// The line above holds the span covered by overlapping tiles,
								// (columns - 1) * (width - 1) + width. Example: 1000 pixels in 3
								// columns gives a width of (1000 + 2) / 3 = 334 and a span of 2 *
								// 333 + 334 = 1000, so no waste; 11 pixels in 4 columns gives 14 /
								// 4 = 3, a span of 9 and a waste of 2. Rounding the width up keeps
								// the span at most the source size.
								m_iTileTrimWasteRightEdge  = m_iSourceFileWidth - m_iTileTrimWasteRightEdge;

								m_iTileTrimWasteBottomEdge = ((m_iTileNumberOfRows - 1) * (iTileHeight - 1)) + iTileHeight;
								m_iTileTrimWasteBottomEdge = m_iSourceFileHeight - m_iTileTrimWasteBottomEdge;

								// Loop through tile rows and columns
								iTileIndex = 0;
								for (int i = 0; i < m_iTileNumberOfRows; i++)
								{
									for (int j = 0; j < m_iTileNumberOfColumns; j++)
									{
										// Subtracting j makes each tile start on the last pixel of
										// its left neighbour: widths of 334 give X values 0, 333
										// and 666.
										m_iaTileX[iTileIndex] = (j * iTileWidth) - j;
										m_iaTileY[iTileIndex] = (i * iTileHeight) - i;
										m_iaTileWidth[iTileIndex] = iTileWidth;
										m_iaTileHeight[iTileIndex] = iTileHeight;
										m_zaTileFileName[iTileIndex] = GetTileName(j, i, m_iTileNumberOfColumns, m_iTileNumberOfRows);

										// Next tile
										iTileIndex++;
									}
								}
								return;
							}
						}


						// 3. Multiple tiles, the last column and row take the remainder
						if (nShareTileEdges == false)
						{
							// Set width of the tiles and of the last column
							if (m_iTileNumberOfColumns == 1)
							{
								iTileWidth = m_iSourceFileWidth;
								iLastTileWidth = iTileWidth;
							}
							else if (m_iSourceFileWidth / m_iTileNumberOfColumns == 0)
							{
								// A width smaller than the column count makes the quotient 0, so
								// every tile, including the last, gets width 0.
								iTileWidth = m_iSourceFileWidth / m_iTileNumberOfColumns;
								iLastTileWidth = iTileWidth;
							}
							else
							{
								iTileWidth = (m_iSourceFileWidth + (m_iTileNumberOfColumns - 1)) / m_iTileNumberOfColumns;
								iTileWidthSum = (m_iTileNumberOfColumns - 1) * iTileWidth;
								// The width is rounded up and the last column takes what is left:
								// 1000 pixels in 3 columns gives 334, 334 and 1000 - 668 = 332.
								iLastTileWidth = m_iSourceFileWidth - iTileWidthSum;
							}

							// Set height of the tiles and of the last row
							if (m_iTileNumberOfRows == 1)
							{
								iTileHeight = m_iSourceFileHeight;
								iLastTileHeight = iTileHeight;
							}
							else if (m_iSourceFileHeight / m_iTileNumberOfRows == 0)
							{
								iTileHeight = m_iSourceFileHeight / m_iTileNumberOfRows;
								iLastTileHeight = iTileHeight;
							}
							else
							{
								iTileHeight = (m_iSourceFileHeight + (m_iTileNumberOfRows - 1)) / m_iTileNumberOfRows;
								iTileHeightSum = (m_iTileNumberOfRows - 1) * iTileHeight;
								iLastTileHeight = m_iSourceFileHeight - iTileHeightSum;
							}

							// No waste
							m_iTileTrimWasteRightEdge  = 0;
							m_iTileTrimWasteBottomEdge = 0;

							// Loop through tile rows and columns
							iTileIndex = 0;
							iLastColumn = m_iTileNumberOfColumns - 1;
							iLastRow = m_iTileNumberOfRows - 1;
							for (int i = 0; i < m_iTileNumberOfRows; i++)
							{
								for (int j = 0; j < m_iTileNumberOfColumns; j++)
								{
									m_iaTileX[iTileIndex] = j * iTileWidth;
									m_iaTileY[iTileIndex] = i * iTileHeight;
									// Only the last column and row use the remainder sizes; X and
									// Y still step by the full tile size.
									m_iaTileWidth[iTileIndex] = (j == iLastColumn) ? iLastTileWidth : iTileWidth;
									m_iaTileHeight[iTileIndex] = (i == iLastRow) ? iLastTileHeight : iTileHeight;
									m_zaTileFileName[iTileIndex] = GetTileName(j, i, m_iTileNumberOfColumns, m_iTileNumberOfRows);

									// Next tile
									iTileIndex++;
								}
							}
							return;
						}
						else
						{
							// Set width of the tiles and of the last column
							if (m_iTileNumberOfColumns == 1)
							{
								iTileWidth = m_iSourceFileWidth;
								iLastTileWidth = iTileWidth;
							}
							else if (m_iSourceFileWidth / m_iTileNumberOfColumns == 0)
							{
								iTileWidth = m_iSourceFileWidth / m_iTileNumberOfColumns;
								iLastTileWidth = iTileWidth;
							}
							else
							{
								// The width is rounded up after adding one extra pixel per shared
								// edge: 1000 pixels in 3 columns gives (1000 + 2 + 2) / 3 = 334.
								// The first two tiles cover 2 * 333 = 666 new pixels, and the last
								// column gets 1000 - 666 = 334.
								iTileWidth = (m_iSourceFileWidth + (m_iTileNumberOfColumns - 1) + (m_iTileNumberOfColumns - 1)) / m_iTileNumberOfColumns;
								iTileWidthSum = (m_iTileNumberOfColumns - 1) * (iTileWidth - 1);
								iLastTileWidth = m_iSourceFileWidth - iTileWidthSum;
							}

							// Set height of the tiles and of the last row
							if (m_iTileNumberOfRows == 1)
							{
								iTileHeight = m_iSourceFileHeight;
								iLastTileHeight = iTileHeight;
							}
							else if (m_iSourceFileHeight / m_iTileNumberOfRows == 0)
							{
								iTileHeight = m_iSourceFileHeight / m_iTileNumberOfRows;
								iLastTileHeight = iTileHeight;
							}
							else
							{
								iTileHeight = (m_iSourceFileHeight + (m_iTileNumberOfRows - 1) + (m_iTileNumberOfRows - 1)) / m_iTileNumberOfRows;
								iTileHeightSum = (m_iTileNumberOfRows - 1) * (iTileHeight - 1);
								iLastTileHeight = m_iSourceFileHeight - iTileHeightSum;
							}

							// No waste
							m_iTileTrimWasteRightEdge  = 0;
							m_iTileTrimWasteBottomEdge = 0;

							// Loop through tile rows and columns
							iTileIndex = 0;
							iLastColumn = m_iTileNumberOfColumns - 1;
							iLastRow = m_iTileNumberOfRows - 1;
							for (int i = 0; i < m_iTileNumberOfRows; i++)
							{
								for (int j = 0; j < m_iTileNumberOfColumns; j++)
								{
									// Positions step by the width minus one, as in the equal
									// shared case, so the last tile of that example starts at 666
									// and ends on pixel 999.
									m_iaTileX[iTileIndex] = (j * iTileWidth) - j;
									m_iaTileY[iTileIndex] = (i * iTileHeight) - i;
									m_iaTileWidth[iTileIndex] = (j == iLastColumn) ? iLastTileWidth : iTileWidth;
									m_iaTileHeight[iTileIndex] = (i == iLastRow) ? iLastTileHeight : iTileHeight;
									m_zaTileFileName[iTileIndex] = GetTileName(j, i, m_iTileNumberOfColumns, m_iTileNumberOfRows);

									// Next tile
									iTileIndex++;
								}
							}
							return;
						}
					}


				case ETileSplitMode.TileSizes:
					{
						// Calculate the total number of tile rows and columns
						iBottomEdgeIndex = (m_iSourceFileWidth / m_iTileColumnSize);
						// iBottomEdgeIndex holds the number of columns and iLeftEdgeIndex the
						// number of rows, each being the whole tiles that fit. Example: a
						// 4000-pixel width with size 2 gives 2000, clamped to 1000 columns, so the
						// equal modes tile only the first 2000 pixels.
						if (iBottomEdgeIndex > TILE_COUNT_MAXIMUM)
							iBottomEdgeIndex = TILE_COUNT_MAXIMUM;

						iLeftEdgeIndex = m_iSourceFileHeight / m_iTileRowSize;
						if (iLeftEdgeIndex > TILE_COUNT_MAXIMUM)
							iLeftEdgeIndex = TILE_COUNT_MAXIMUM;
						

						// The sizes never exceed the source dimensions, so both counts, and the
						// total, are at least 1.
						m_iTileCountTotal = iBottomEdgeIndex * iLeftEdgeIndex;



						// Re-Initialize tile arrays (with new size)
						m_iaTileX        = new int[m_iTileCountTotal];
						m_iaTileY        = new int[m_iTileCountTotal];
						m_iaTileWidth    = new int[m_iTileCountTotal];
						m_iaTileHeight   = new int[m_iTileCountTotal];
						m_zaTileFileName = new string[m_iTileCountTotal];


						if (nIncludeNonEqualDimensions == false)
						{
							if (nShareTileEdges == false)
							{
								// Get tile dimensions
								iTileWidth = m_iTileColumnSize;
								iTileHeight = m_iTileRowSize;



								// Calculate the waste
								m_iTileTrimWasteRightEdge  = m_iSourceFileWidth - (iBottomEdgeIndex * iTileWidth);
								// Example: 1000 pixels with 300-pixel tiles gives 3 columns and
								// 1000 - 900 = 100 pixels of right waste.
								m_iTileTrimWasteBottomEdge = m_iSourceFileHeight - (iLeftEdgeIndex * iTileHeight);



								// Loop through tile rows and columns
								iTileIndex = 0;
								for (int i = 0; i < iLeftEdgeIndex; i++)
								{
									for (int j = 0; j < iBottomEdgeIndex; j++)
									{
										m_iaTileX[iTileIndex]        = j * iTileWidth;
										m_iaTileY[iTileIndex]        = i * iTileHeight;
										m_iaTileWidth[iTileIndex]    = iTileWidth;
										m_iaTileHeight[iTileIndex]   = iTileHeight;
										m_zaTileFileName[iTileIndex] = GetTileName(j, i, iBottomEdgeIndex, iLeftEdgeIndex);


										// Next tile
										iTileIndex++;
									}
								}
								return;
							}
							else
							{
								// Get tile dimensions
								iTileWidth = m_iTileColumnSize;
								iTileHeight = m_iTileRowSize;



								// Calculate the waste
								m_iTileTrimWasteRightEdge  = ((iBottomEdgeIndex - 1) * (iTileWidth - 1)) + iTileWidth;
								m_iTileTrimWasteRightEdge  = m_iSourceFileWidth - m_iTileTrimWasteRightEdge;
								
								m_iTileTrimWasteBottomEdge = ((iLeftEdgeIndex - 1) * (iTileHeight - 1)) + iTileHeight;
								// With sharing, the column count is not recomputed, so the overlap
								// adds waste: 1000 pixels with 300-pixel tiles keeps 3 columns at
								// X 0, 299 and 598, a span of 2 * 299 + 300 = 898, and 102 pixels
								// of waste.
								m_iTileTrimWasteBottomEdge = m_iSourceFileHeight - m_iTileTrimWasteBottomEdge;



								// Loop through tile rows and columns
								iTileIndex = 0;
								for (int i = 0; i < iLeftEdgeIndex; i++)
								{
									for (int j = 0; j < iBottomEdgeIndex; j++)
									{
										m_iaTileX[iTileIndex]        = (j * iTileWidth) - j;
										m_iaTileY[iTileIndex]        = (i * iTileHeight) - i;
										m_iaTileWidth[iTileIndex]    = iTileWidth;
										m_iaTileHeight[iTileIndex]   = iTileHeight;
										m_zaTileFileName[iTileIndex] = GetTileName(j, i, iBottomEdgeIndex, iLeftEdgeIndex);


										// Next tile
										iTileIndex++;
									}
								}
								return;
							}
						}


						// The last column and row take the remainder
						if (nShareTileEdges == false)
						{
							// Get tile dimensions
							if (m_iSourceFileWidth == m_iTileColumnSize)
							{
								iTileWidth = m_iTileColumnSize;
								// When the size equals the source width, there is one column
								// covering the whole width.
								iLastTileWidth = iTileWidth;
							}
							else
							{
								iTileWidth = m_iTileColumnSize;
								iTileWidthSum = (iBottomEdgeIndex - 1) * iTileWidth;
								// Otherwise the last column grows to take the remainder: 1000
								// pixels with size 300 gives columns of 300, 300 and 1000 - 600 =
								// 400.
								iLastTileWidth = m_iSourceFileWidth - iTileWidthSum;
							}

							if (m_iSourceFileHeight == m_iTileRowSize)
							{
								iTileHeight = m_iTileRowSize;
								iLastTileHeight = iTileHeight;
							}
							else
							{
								iTileHeight = m_iTileRowSize;
								iTileHeightSum = (iLeftEdgeIndex - 1) * iTileHeight;
								iLastTileHeight = m_iSourceFileHeight - iTileHeightSum;
							}

							// No waste
							m_iTileTrimWasteRightEdge  = 0;
							m_iTileTrimWasteBottomEdge = 0;

							// Loop through tile rows and columns
							iTileIndex = 0;
							iLastColumn = iBottomEdgeIndex - 1;
							iLastRow = iLeftEdgeIndex - 1;
							for (int i = 0; i < iLeftEdgeIndex; i++)
							{
								for (int j = 0; j < iBottomEdgeIndex; j++)
								{
									m_iaTileX[iTileIndex]        = j * iTileWidth;
									m_iaTileY[iTileIndex]        = i * iTileHeight;
									m_iaTileWidth[iTileIndex]    = (j == iLastColumn) ? iLastTileWidth : iTileWidth;
									m_iaTileHeight[iTileIndex]   = (i == iLastRow) ? iLastTileHeight : iTileHeight;
									m_zaTileFileName[iTileIndex] = GetTileName(j, i, iBottomEdgeIndex, iLeftEdgeIndex);


									// Next tile
									iTileIndex++;
								}
							}
							return;
						}
						else
						{
							// Get tile dimensions
							if (m_iSourceFileWidth == m_iTileColumnSize)
							{
								iTileWidth = m_iTileColumnSize;
								iLastTileWidth = iTileWidth;
							}
							else
							{
								iTileWidth = m_iTileColumnSize;
								iTileWidthSum = (iBottomEdgeIndex - 1) * (iTileWidth - 1);
								// With shared edges, the first columns advance by the size minus
								// one, so the same example gives 1000 - 2 * 299 = 402 for the last
								// column, starting at X 598.
								iLastTileWidth = m_iSourceFileWidth - iTileWidthSum;
							}

							if (m_iSourceFileHeight == m_iTileRowSize)
							{
								iTileHeight = m_iTileRowSize;
								iLastTileHeight = iTileHeight;
							}
							else
							{
								iTileHeight = m_iTileRowSize;
								iTileHeightSum = (iLeftEdgeIndex - 1) * (iTileHeight - 1);
								iLastTileHeight = m_iSourceFileHeight - iTileHeightSum;
							}

							// No waste
							m_iTileTrimWasteRightEdge  = 0;
							m_iTileTrimWasteBottomEdge = 0;

							// Loop through tile rows and columns
							iTileIndex = 0;
							iLastColumn = iBottomEdgeIndex - 1;
							iLastRow = iLeftEdgeIndex - 1;
							for (int i = 0; i < iLeftEdgeIndex; i++)
							{
								for (int j = 0; j < iBottomEdgeIndex; j++)
								{
									m_iaTileX[iTileIndex]        = (j * iTileWidth) - j;
									m_iaTileY[iTileIndex]        = (i * iTileHeight) - i;
									m_iaTileWidth[iTileIndex]    = (j == iLastColumn) ? iLastTileWidth : iTileWidth;
									m_iaTileHeight[iTileIndex]   = (i == iLastRow) ? iLastTileHeight : iTileHeight;
									m_zaTileFileName[iTileIndex] = GetTileName(j, i, iBottomEdgeIndex, iLeftEdgeIndex);


									// Next tile
									iTileIndex++;
								}
							}
							return;
						}
					}
			}
		}


		/// <summary>
		/// Builds the file-name suffix for the tile at the given zero-based column and row from the
		/// selected naming type, the starting digit and the origin flip. It reads the controls
		/// directly, so names follow what the controls show when CalculateTileProperties runs. An
		/// unexpected naming index, such as -1, reaches the Sequential case through default.
		/// </summary>
		private string GetTileName(int iColumn, int iRow, int iNumberOfColumns, int iNumberOfRows)
		{
			// Initialize
			bool nStartAtOne = true;
			bool nFlipOrigin = false;
			int iSequenceNumber;
			string zColumn, zRow;
			ETileNamingType eTileNamingType = (ETileNamingType)comboBoxEditTileNaming.SelectedIndex;


			// Starting digit
			if (comboBoxEditTileStartingDigit.SelectedIndex == 1)
				nStartAtOne = false;


			// The flip counts rows from the bottom: with 3 rows, row 0 becomes 2. The Sequential
			// case ignores it.
			if (checkEditFlipTileY.Checked)
				nFlipOrigin = true;


			switch (eTileNamingType)
			{


				case ETileNamingType.Sequential:
				default:

					// Row-major running number: column 2 of row 1 with 3 columns gives 5,
					// formatted "-05", or "-06" when "1" is the starting digit; numbers above 99
					// simply use more digits.
					iSequenceNumber = (iRow * iNumberOfColumns) + iColumn;

					if (nStartAtOne == false)
						iSequenceNumber ++;

					return "-" + string.Format("{0:00}", iSequenceNumber);


				case ETileNamingType.AlphaNumeric:

					if (nFlipOrigin)
						iRow = iNumberOfRows-1 - iRow;

					if (iRow <= 25)
					{
						// Character code 65 is 'A', so rows 0 to 25 become A to Z.
						zRow = Convert.ToChar(iRow + 65).ToString();

					}
					else
					{
						// Code 97 is 'a', so rows 26 to 51 become a to z, and row 27 gives 'b'.
						// Rows beyond 51 give characters past 'z', which is what the warning in
						// ShowTileProperties is about.
						zRow = Convert.ToChar(iRow-26 + 97).ToString();
					}

					// Fold the one-indexed option in by adding 1 to the zero-indexed column
					if (nStartAtOne == false)
						iColumn ++;
					
					zColumn = Convert.ToString(iColumn);
					
					// The starting digit affects only the column number here: row 27, column 4
					// with "1" selected gives "-b5".
					return "-" + zRow + zColumn;

				case ETileNamingType.ColumnRow:

					if (nFlipOrigin)
						iRow = iNumberOfRows-1 - iRow;

					if (nStartAtOne == false)
					{
						iColumn ++;
						iRow ++;
					}
					zColumn = Convert.ToString(iColumn);
					zRow = Convert.ToString(iRow);
					// Example: column 2, row 5 gives "-2-5", or "-3-6" when counting from 1.
					return "-" + zColumn + "-" + zRow;

				case ETileNamingType.RowColumn:

					if (nFlipOrigin)
						iRow = iNumberOfRows-1 - iRow;

					if (nStartAtOne == false)
					{
						iColumn ++;
						iRow ++;
					}
					zColumn = Convert.ToString(iColumn);
					zRow = Convert.ToString(iRow);
					// The same numbers in the other order give "-5-2".
					return "-" + zRow + "-" + zColumn;

				case ETileNamingType.X0Y0:

					if (nFlipOrigin)
						iRow = iNumberOfRows-1 - iRow;

					if (nStartAtOne == false)
					{
						iColumn ++;
						iRow ++;
					}
					// The "0" format adds no padding: column 3, row 12 gives "_X3_Y12".
					zColumn = string.Format("{0:0}", iColumn);
					zRow =  string.Format("{0:0}", iRow);
					return "_X" + zColumn + "_Y" + zRow;

				case ETileNamingType.X00Y00:

					if (nFlipOrigin)
						iRow = iNumberOfRows-1 - iRow;

					if (nStartAtOne == false)
					{
						iColumn ++;
						iRow ++;
					}
					zColumn = string.Format("{0:00}", iColumn);
					zRow =  string.Format("{0:00}", iRow);
					// The "00" format pads to two digits, giving "_x03_y12"; values over 99 use
					// three digits.
					return "_x" + zColumn + "_y" + zRow;

				case ETileNamingType.Y00X00:

					if (nFlipOrigin)
						iRow = iNumberOfRows-1 - iRow;

					if (nStartAtOne == false)
					{
						iColumn ++;
						iRow ++;
					}
					zColumn = string.Format("{0:00}", iColumn);
					zRow =  string.Format("{0:00}", iRow);
					// Row first: "_y12_x03".
					return "_y" + zRow + "_x" + zColumn;
			}
		}


		/// <summary>
		/// Builds the preview base. The whole source is resampled into a 512 by 512 image, so a
		/// non-square source is stretched to a square, and then converted to a 32-bit ARGB bitmap.
		/// Nothing is drawn on this base; BitmapDrawTileLines draws on copies of it, so it must be
		/// rebuilt whenever m_imageSource changes, as the grayscale handler does.
		/// </summary>
		private void BitmapResampleForViewport()
		{
			// Image must exist
			if (m_imageSource == null)
				return;


			Image imageResample = new Image(PREVIEW_DIMENSION, PREVIEW_DIMENSION);
			Common.Resample(m_imageSource, imageResample);


			// Get the base bitmap
			m_bitmapPictureEditBase = new Bitmap(PREVIEW_DIMENSION, PREVIEW_DIMENSION, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Bitmapx.ImageToBitmap(imageResample, m_bitmapPictureEditBase);
		}


		/// <summary>
		/// Copies the base preview, draws the grid for the current mode on the copy with the
		/// interface selection color, and shows the copy. Drawing on a fresh copy each time keeps
		/// lines from earlier settings off the preview. At most 100 cells per axis are drawn, which
		/// keeps the count-mode spacing at 512 / 100 = 5 pixels or more.
		/// </summary>
		private void BitmapDrawTileLines()
		{
			// Base bitmap must exist
			if ((object)m_bitmapPictureEditBase == null)
				return;


			// Math variables
			int iLineIndex;
			float vertLineSpacing, horzLineSpacing;
			int iX, iY, iColumnCount, iRowCount, iLineSpacing;
			Graphics g;


			// Initialize the sizes of the tile grid lines in the output image, ie 512px output image will not match ie 3600px input image,
			// thus we need to compute tileline spacing in terms of the render image, not the actual src img of arbitrary size
			int iOutputBitmapWidth = m_bitmapPictureEditBase.Width;
			int iOutputBitmapHeight = m_bitmapPictureEditBase.Height;
			vertLineSpacing = iOutputBitmapWidth / (float)m_iSourceFileWidth;
			horzLineSpacing = iOutputBitmapHeight / (float)m_iSourceFileHeight;

			// Clear the picture
			PictureEditx.ClearImage(pictureEditOutput);


			// Initialize the current bitmap copy in preparation for drawing tile lines on it
			m_bitmapPictureEdit = new Bitmap(m_bitmapPictureEditBase);


			// Get the graphics pointer
			g = Graphics.FromImage(m_bitmapPictureEdit);


			try
			{
				// Drawing pen
				Pen pen = new Pen(Settings.Colors.InterfaceColors.GetColor(InterfaceColors.Viewer.Selection));


				// Draw the tile lines
				switch (m_eTileSplitMode)
				{
					case ETileSplitMode.TileCounts:
						// Calculate and show tile columns
						iColumnCount = m_iTileNumberOfColumns;
						if (iColumnCount > 100)
							iColumnCount = 100;

						// Count-mode lines are evenly spaced across the preview, whatever the
						// actual tile sizes: 3 columns give a spacing of 512 / 3 = 170 and lines
						// at 0, 170, 340 and 510, one more line than cells so both outer edges are
						// drawn.
						iLineSpacing = iOutputBitmapWidth / iColumnCount;

						for (iLineIndex = 0; iLineIndex <= iColumnCount; iLineIndex++)
						{
							iX = iLineSpacing * iLineIndex;
							g.DrawLine(pen, iX, 0, iX, iOutputBitmapHeight);
						}


						// Calculate and show tile rows
						iRowCount = m_iTileNumberOfRows;
						if (iRowCount > 100)
							iRowCount = 100;

						iLineSpacing = iOutputBitmapHeight / iRowCount;


						for (iLineIndex = 0; iLineIndex <= iRowCount; iLineIndex++)
						{
							iY = iLineSpacing * iLineIndex;
							g.DrawLine(pen, 0, iY, iOutputBitmapWidth, iY);
						}
						break;

					case ETileSplitMode.TileSizes:
						// Calculate and show tile columns
						iColumnCount = m_iSourceFileWidth / m_iTileColumnSize;
						if (iColumnCount > 100)
							iColumnCount = 100;

						// Scale the tile size to the preview bitmap
						vertLineSpacing = m_iTileColumnSize * ((float)iOutputBitmapWidth / (float)m_iSourceFileWidth);


						for (iLineIndex = 0; iLineIndex <= iColumnCount; iLineIndex++)
						{
							// The cast binds to the spacing before the multiplication, so the
							// spacing is truncated first: a 1000-pixel width with 300-pixel tiles
							// scales to 300 * 512 / 1000 = 153.6, truncated to 153, which gives
							// lines at 0, 153, 306 and 459.
							iX = (int)vertLineSpacing * iLineIndex;
							g.DrawLine(pen, iX, 0, iX, iOutputBitmapHeight);
						}


						// Calculate and show tile rows
						iRowCount = m_iSourceFileHeight / m_iTileRowSize;
						if (iRowCount > 100)
							iRowCount = 100;


						horzLineSpacing = m_iTileRowSize * ((float)iOutputBitmapHeight / (float)m_iSourceFileHeight);


						for (iLineIndex = 0; iLineIndex <= iRowCount; iLineIndex++)
						{
							iY = (int)horzLineSpacing * iLineIndex;
							g.DrawLine(pen, 0, iY, iOutputBitmapWidth, iY);
						}
						break;
				}
			}
			finally
			{
				g.Dispose();
			}

			// Display new picture
			pictureEditOutput.Image = m_bitmapPictureEdit;
		}


		/// <summary>
		/// Fills the format and dimension labels. Both guards show the empty values; the second
		/// covers a path that was chosen but failed to load, since the error path drops the image
		/// while keeping the path. The format is the extension without its separator in upper case,
		/// or a resource text when there is no extension, followed by the image's pixel-format
		/// text.
		/// </summary>
		private void ShowSourceFileInformation()
		{
			// No image file specified
			if (string.IsNullOrEmpty(m_zSourceFilespec))
			{
				labelControlSourceFileFormatValue.Text = Properties.Resources.z_none;
				labelControlSourceFileDimensionsValue.Text = Properties.Resources.z_Dimensions_Zero;

				return;
			}


			// No bitmap, however this should not occur
			if(m_imageSource == null)
			{
				labelControlSourceFileFormatValue.Text = Properties.Resources.z_none;
				labelControlSourceFileDimensionsValue.Text = Properties.Resources.z_Dimensions_Zero;

				return;
			}


			// Show the source image file information
			string zExtension = Extension.GetExtension(m_zSourceFilespec);
			if (string.IsNullOrEmpty(zExtension))
			{
				zExtension = Properties.Resources.z_Bitmap;
			}
			else
			{
				zExtension = Extension.RemoveSeparator(zExtension);
				zExtension = zExtension.ToUpper();
			}
			labelControlSourceFileFormatValue.Text     = zExtension + " " + m_imageSource.GetPixelFormatString();
			labelControlSourceFileDimensionsValue.Text = Stringx.JoinWithMultiply(m_iSourceFileWidth, m_iSourceFileHeight);
		}


		/// <summary>
		/// The N0 format adds group separators, so a 1000 by 1000 split shows 1,000,000 in an
		/// English culture. The waste shows the right and bottom values that the last
		/// CalculateTileProperties left.
		/// </summary>
		private void ShowTileInformation()
		{
			// Total tiles
			labelControlTotalTileCountValue.Text = m_iTileCountTotal.ToString("N0");


			// Waste
			string zRight   = Properties.Resources.z_Right  + ": " + Convert.ToString(m_iTileTrimWasteRightEdge);
			string zBottom  = Properties.Resources.z_Bottom + ": " + Convert.ToString(m_iTileTrimWasteBottomEdge);
			labelControlTileTrimWasteValue.Text     = Stringx.JoinWithComma(zRight, zBottom);
		}


		/// <summary>
		/// Rebuilds the tile list with one line per tile from the five arrays; any null array stops
		/// it before the wait form opens. Coordinates and sizes are zero-padded to five digits, so
		/// X 334 shows as 00334.
		/// </summary>
		private void ShowTileProperties()
		{
			// List must exist
			if (m_iaTileX == null)
				return;


			// List must exist
			if (m_iaTileY == null)
				return;


			// List must exist
			if (m_iaTileWidth == null)
				return;


			// List must exist
			if (m_iaTileHeight == null)
				return;


			// List must exist
			if (m_zaTileFileName == null)
				return;


			// Display long operation wait form
			SplashScreenManagerx.ShowWaitForm(this, QUAMERA.HMES.Properties.Resources.zFormTileCreator_Wait_Calculating);



			// Initialize populating the Tile Properties list box control
			listBoxControlTileProperties.Items.Clear();
			// The list is cleared before BeginUpdate; painting of the added items is deferred
			// until EndUpdate, which matters with up to a million entries.
			listBoxControlTileProperties.BeginUpdate();



			// Loop through all of the tiles
			for (int i = 0; i < m_iTileCountTotal; i++)
			{
				// Initialize
				string zX        = string.Format("{0:00000}", m_iaTileX[i]);
				string zY        = string.Format("{0:00000}", m_iaTileY[i]);
				string zWidth    = string.Format("{0:00000}", m_iaTileWidth[i]);
				string zHeight   = string.Format("{0:00000}", m_iaTileHeight[i]);
				string zName     = m_zaTileFileName[i];
				string zProperty = "X:" + zX + "  Y:" + zY + "   ·   W:" + zWidth + "  H:" + zHeight + "   ·   Name: " + zName;


				listBoxControlTileProperties.Items.Add(zProperty);
			}



			// Finish populating the Tile Properties list box control
			listBoxControlTileProperties.EndUpdate();


			// Close long operation wait form
			SplashScreenManagerx.CloseWaitForm();

			// Since the AlphaNumeric option only has provisions for a max of 52 alphabetical combinations, we'll need to ensure that
			// the User has not selected more than 52 tile rows or columns
			if (comboBoxEditTileNaming.SelectedIndex == 1)
			{
				// Index 1 is AlphaNumeric. The check uses the count-mode fields and only informs
				// the user; the list is already filled.
				if (m_iTileNumberOfColumns > TILE_COUNT_MAXIMUM_ALPHANUM || m_iTileNumberOfRows > TILE_COUNT_MAXIMUM_ALPHANUM)
					QUAMERA.HMES.DevExpressx.MessageBoxx.Information(QUAMERA.HMES.Properties.Resources.zFormTileCreator_Msg_AlphaNum);
			}
		}
		#endregion
		#endregion


		#region Windows Form Designer generated code

		/// <summary>
		/// Designer-generated: creates and places the controls and wires their events. The flip and
		/// rotate check boxes get no event handlers here, and the size controls sit in their own
		/// column until InitializeFormContent moves them.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelControlWidthTileCount = new DevExpress.XtraEditors.LabelControl();
			this.spinEditWidthTileCount = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlHeightTileCount = new DevExpress.XtraEditors.LabelControl();
			this.spinEditHeightTileCount = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlTotalTileCount = new DevExpress.XtraEditors.LabelControl();
			this.checkEditShareTileEdges = new DevExpress.XtraEditors.CheckEdit();
			this.labelControlSourceFileFormat = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditTileNaming = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlTileNaming = new DevExpress.XtraEditors.LabelControl();
			this.comboBoxEditTileStartingDigit = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlTileStartingDigit = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlSourceFileDimensions = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSourceFileDimensionsValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlTotalTileCountValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlTileProperties = new DevExpress.XtraEditors.LabelControl();
			this.labelControlTileTrimWasteValue = new DevExpress.XtraEditors.LabelControl();
			this.labelControlTileTrimWaste = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSourceFile = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditSourceFilespec = new DevExpress.XtraEditors.ButtonEdit();
			this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlSourceFileFormatValue = new DevExpress.XtraEditors.LabelControl();
			this.pictureEditOutput = new DevExpress.XtraEditors.PictureEdit();
			this.listBoxControlTileProperties = new DevExpress.XtraEditors.ListBoxControl();
			this.checkEditIncludeNonEqualDimensions = new DevExpress.XtraEditors.CheckEdit();
			this.groupControlSource = new DevExpress.XtraEditors.GroupControl();
			this.simpleButtonSourceConvertToGray = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlTiles = new DevExpress.XtraEditors.GroupControl();
			this.checkEditFlipTileY = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditWidthTileSize = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlWidthTileSize = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHeightTileSize = new DevExpress.XtraEditors.LabelControl();
			this.spinEditHeightTileSize = new DevExpress.XtraEditors.SpinEdit();
			this.comboBoxEditTileSplitMode = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlTileSplitMode = new DevExpress.XtraEditors.LabelControl();
			this.groupControlOutput = new DevExpress.XtraEditors.GroupControl();
			this.labelControlPerformance = new DevExpress.XtraEditors.LabelControl();
			this.buttonEditOutputFile = new DevExpress.XtraEditors.ButtonEdit();
			this.labelControlOutputFile = new DevExpress.XtraEditors.LabelControl();
			this.labelControlThreadCount = new DevExpress.XtraEditors.LabelControl();
			this.checkEditFlipHorizontal = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditFlipVertical = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditRotateRight = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditRotateLeft = new DevExpress.XtraEditors.CheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidthTileCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightTileCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditShareTileEdges.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileNaming.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileStartingDigit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditSourceFilespec.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlTileProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeNonEqualDimensions.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).BeginInit();
			this.groupControlSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlTiles)).BeginInit();
			this.groupControlTiles.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFlipTileY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidthTileSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightTileSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileSplitMode.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).BeginInit();
			this.groupControlOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFlipHorizontal.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFlipVertical.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRotateRight.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRotateLeft.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlWidthTileCount
			// 
			this.labelControlWidthTileCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlWidthTileCount.Location = new System.Drawing.Point(11, 56);
			this.labelControlWidthTileCount.Name = "labelControlWidthTileCount";
			this.labelControlWidthTileCount.Size = new System.Drawing.Size(100, 15);
			this.labelControlWidthTileCount.TabIndex = 2;
			this.labelControlWidthTileCount.Text = "Width tile count:";
			// 
			// spinEditWidthTileCount
			// 
			this.spinEditWidthTileCount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditWidthTileCount.Location = new System.Drawing.Point(120, 54);
			this.spinEditWidthTileCount.Name = "spinEditWidthTileCount";
			this.spinEditWidthTileCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditWidthTileCount.Size = new System.Drawing.Size(79, 20);
			this.spinEditWidthTileCount.TabIndex = 3;
			this.spinEditWidthTileCount.ValueChanged += new System.EventHandler(this.spinEditWidthTileCount_ValueChanged);
			this.spinEditWidthTileCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWidthTileCount_HelpRequested);
			// 
			// labelControlHeightTileCount
			// 
			this.labelControlHeightTileCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightTileCount.Location = new System.Drawing.Point(11, 82);
			this.labelControlHeightTileCount.Name = "labelControlHeightTileCount";
			this.labelControlHeightTileCount.Size = new System.Drawing.Size(100, 15);
			this.labelControlHeightTileCount.TabIndex = 4;
			this.labelControlHeightTileCount.Text = "Height tile count:";
			// 
			// spinEditHeightTileCount
			// 
			this.spinEditHeightTileCount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditHeightTileCount.Location = new System.Drawing.Point(120, 80);
			this.spinEditHeightTileCount.Name = "spinEditHeightTileCount";
			this.spinEditHeightTileCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightTileCount.Size = new System.Drawing.Size(79, 20);
			this.spinEditHeightTileCount.TabIndex = 5;
			this.spinEditHeightTileCount.ValueChanged += new System.EventHandler(this.spinEditHeightTileCount_ValueChanged);
			this.spinEditHeightTileCount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightTileCount_HelpRequested);
			// 
			// labelControlTotalTileCount
			// 
			this.labelControlTotalTileCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTotalTileCount.Location = new System.Drawing.Point(11, 195);
			this.labelControlTotalTileCount.Name = "labelControlTotalTileCount";
			this.labelControlTotalTileCount.Size = new System.Drawing.Size(100, 15);
			this.labelControlTotalTileCount.TabIndex = 17;
			this.labelControlTotalTileCount.Text = "Total tiles:";
			// 
			// checkEditShareTileEdges
			// 
			this.checkEditShareTileEdges.Location = new System.Drawing.Point(120, 112);
			this.checkEditShareTileEdges.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.checkEditShareTileEdges.Name = "checkEditShareTileEdges";
			this.checkEditShareTileEdges.Properties.Caption = "Share tile edges";
			this.checkEditShareTileEdges.Size = new System.Drawing.Size(200, 20);
			this.checkEditShareTileEdges.TabIndex = 10;
			this.checkEditShareTileEdges.CheckedChanged += new System.EventHandler(this.checkEditShareTileEdges_CheckedChanged);
			this.checkEditShareTileEdges.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditShareTileEdges_HelpRequested);
			// 
			// labelControlSourceFileFormat
			// 
			this.labelControlSourceFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceFileFormat.Location = new System.Drawing.Point(11, 82);
			this.labelControlSourceFileFormat.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.labelControlSourceFileFormat.Name = "labelControlSourceFileFormat";
			this.labelControlSourceFileFormat.Size = new System.Drawing.Size(100, 15);
			this.labelControlSourceFileFormat.TabIndex = 4;
			this.labelControlSourceFileFormat.Text = "File format:";
			// 
			// comboBoxEditTileNaming
			// 
			this.comboBoxEditTileNaming.Location = new System.Drawing.Point(120, 243);
			this.comboBoxEditTileNaming.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.comboBoxEditTileNaming.Name = "comboBoxEditTileNaming";
			this.comboBoxEditTileNaming.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditTileNaming.Size = new System.Drawing.Size(131, 20);
			this.comboBoxEditTileNaming.TabIndex = 22;
			this.comboBoxEditTileNaming.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTileNaming_SelectedIndexChanged);
			this.comboBoxEditTileNaming.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditTileNaming_HelpRequested);
			// 
			// labelControlTileNaming
			// 
			this.labelControlTileNaming.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTileNaming.Location = new System.Drawing.Point(11, 245);
			this.labelControlTileNaming.Name = "labelControlTileNaming";
			this.labelControlTileNaming.Size = new System.Drawing.Size(100, 15);
			this.labelControlTileNaming.TabIndex = 21;
			this.labelControlTileNaming.Text = "Tile X Y naming:";
			// 
			// comboBoxEditTileStartingDigit
			// 
			this.comboBoxEditTileStartingDigit.Location = new System.Drawing.Point(120, 269);
			this.comboBoxEditTileStartingDigit.Name = "comboBoxEditTileStartingDigit";
			this.comboBoxEditTileStartingDigit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditTileStartingDigit.Size = new System.Drawing.Size(79, 20);
			this.comboBoxEditTileStartingDigit.TabIndex = 24;
			this.comboBoxEditTileStartingDigit.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTileStartingDigit_SelectedIndexChanged);
			this.comboBoxEditTileStartingDigit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditTileStartingDigit_HelpRequested);
			// 
			// labelControlTileStartingDigit
			// 
			this.labelControlTileStartingDigit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTileStartingDigit.Location = new System.Drawing.Point(11, 271);
			this.labelControlTileStartingDigit.Name = "labelControlTileStartingDigit";
			this.labelControlTileStartingDigit.Size = new System.Drawing.Size(100, 15);
			this.labelControlTileStartingDigit.TabIndex = 23;
			this.labelControlTileStartingDigit.Text = "Tile starting digit:";
			// 
			// simpleButtonClose
			// 
			this.simpleButtonClose.Location = new System.Drawing.Point(1073, 18);
			this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonClose.TabIndex = 0;
			this.simpleButtonClose.Text = "Close";
			this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
			this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
			// 
			// labelControlSourceFileDimensions
			// 
			this.labelControlSourceFileDimensions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceFileDimensions.Location = new System.Drawing.Point(11, 103);
			this.labelControlSourceFileDimensions.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.labelControlSourceFileDimensions.Name = "labelControlSourceFileDimensions";
			this.labelControlSourceFileDimensions.Size = new System.Drawing.Size(100, 15);
			this.labelControlSourceFileDimensions.TabIndex = 6;
			this.labelControlSourceFileDimensions.Text = "File dimensions:";
			// 
			// labelControlSourceFileDimensionsValue
			// 
			this.labelControlSourceFileDimensionsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceFileDimensionsValue.Location = new System.Drawing.Point(120, 103);
			this.labelControlSourceFileDimensionsValue.Name = "labelControlSourceFileDimensionsValue";
			this.labelControlSourceFileDimensionsValue.Size = new System.Drawing.Size(280, 15);
			this.labelControlSourceFileDimensionsValue.TabIndex = 7;
			this.labelControlSourceFileDimensionsValue.Text = "0 x 0";
			// 
			// labelControlTotalTileCountValue
			// 
			this.labelControlTotalTileCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTotalTileCountValue.Location = new System.Drawing.Point(120, 195);
			this.labelControlTotalTileCountValue.Name = "labelControlTotalTileCountValue";
			this.labelControlTotalTileCountValue.Size = new System.Drawing.Size(200, 15);
			this.labelControlTotalTileCountValue.TabIndex = 18;
			this.labelControlTotalTileCountValue.Text = "0";
			// 
			// labelControlTileProperties
			// 
			this.labelControlTileProperties.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTileProperties.Location = new System.Drawing.Point(11, 298);
			this.labelControlTileProperties.Name = "labelControlTileProperties";
			this.labelControlTileProperties.Size = new System.Drawing.Size(100, 15);
			this.labelControlTileProperties.TabIndex = 25;
			this.labelControlTileProperties.Text = "Tile properties:";
			// 
			// labelControlTileTrimWasteValue
			// 
			this.labelControlTileTrimWasteValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTileTrimWasteValue.Location = new System.Drawing.Point(120, 216);
			this.labelControlTileTrimWasteValue.Name = "labelControlTileTrimWasteValue";
			this.labelControlTileTrimWasteValue.Size = new System.Drawing.Size(200, 15);
			this.labelControlTileTrimWasteValue.TabIndex = 20;
			this.labelControlTileTrimWasteValue.Text = "0";
			// 
			// labelControlTileTrimWaste
			// 
			this.labelControlTileTrimWaste.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTileTrimWaste.Location = new System.Drawing.Point(11, 216);
			this.labelControlTileTrimWaste.Name = "labelControlTileTrimWaste";
			this.labelControlTileTrimWaste.Size = new System.Drawing.Size(100, 15);
			this.labelControlTileTrimWaste.TabIndex = 19;
			this.labelControlTileTrimWaste.Text = "Tile trim waste:";
			// 
			// labelControlSourceFile
			// 
			this.labelControlSourceFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceFile.Location = new System.Drawing.Point(11, 30);
			this.labelControlSourceFile.Name = "labelControlSourceFile";
			this.labelControlSourceFile.Size = new System.Drawing.Size(100, 15);
			this.labelControlSourceFile.TabIndex = 2;
			this.labelControlSourceFile.Text = "File:";
			// 
			// buttonEditSourceFilespec
			// 
			this.buttonEditSourceFilespec.Location = new System.Drawing.Point(117, 28);
			this.buttonEditSourceFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.buttonEditSourceFilespec.Name = "buttonEditSourceFilespec";
			this.buttonEditSourceFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditSourceFilespec.Size = new System.Drawing.Size(371, 20);
			this.buttonEditSourceFilespec.TabIndex = 3;
			this.buttonEditSourceFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditSourceFilespec_ButtonClick);
			this.buttonEditSourceFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditSourceFilespec_HelpRequested);
			// 
			// simpleButtonNew
			// 
			this.simpleButtonNew.Location = new System.Drawing.Point(1073, 53);
			this.simpleButtonNew.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
			this.simpleButtonNew.Name = "simpleButtonNew";
			this.simpleButtonNew.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonNew.TabIndex = 1;
			this.simpleButtonNew.Text = "New";
			this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonNew_Click);
			this.simpleButtonNew.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNew_HelpRequested);
			// 
			// labelControlSourceFileFormatValue
			// 
			this.labelControlSourceFileFormatValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSourceFileFormatValue.Location = new System.Drawing.Point(120, 82);
			this.labelControlSourceFileFormatValue.Name = "labelControlSourceFileFormatValue";
			this.labelControlSourceFileFormatValue.Size = new System.Drawing.Size(280, 15);
			this.labelControlSourceFileFormatValue.TabIndex = 5;
			this.labelControlSourceFileFormatValue.Text = "unknown";
			// 
			// pictureEditOutput
			// 
			this.pictureEditOutput.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureEditOutput.Location = new System.Drawing.Point(11, 55);
			this.pictureEditOutput.Margin = new System.Windows.Forms.Padding(9, 4, 9, 3);
			this.pictureEditOutput.Name = "pictureEditOutput";
			this.pictureEditOutput.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
			this.pictureEditOutput.Size = new System.Drawing.Size(516, 516);
			this.pictureEditOutput.TabIndex = 2;
			// 
			// listBoxControlTileProperties
			// 
			this.listBoxControlTileProperties.Cursor = System.Windows.Forms.Cursors.Default;
			this.listBoxControlTileProperties.Location = new System.Drawing.Point(120, 295);
			this.listBoxControlTileProperties.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
			this.listBoxControlTileProperties.Name = "listBoxControlTileProperties";
			this.listBoxControlTileProperties.Size = new System.Drawing.Size(368, 167);
			this.listBoxControlTileProperties.TabIndex = 26;
			this.listBoxControlTileProperties.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.listBoxControlTileProperties_HelpRequested);
			// 
			// checkEditIncludeNonEqualDimensions
			// 
			this.checkEditIncludeNonEqualDimensions.Location = new System.Drawing.Point(120, 137);
			this.checkEditIncludeNonEqualDimensions.Name = "checkEditIncludeNonEqualDimensions";
			this.checkEditIncludeNonEqualDimensions.Properties.Caption = "Include non-equal tile dimensions";
			this.checkEditIncludeNonEqualDimensions.Size = new System.Drawing.Size(200, 20);
			this.checkEditIncludeNonEqualDimensions.TabIndex = 11;
			this.checkEditIncludeNonEqualDimensions.CheckedChanged += new System.EventHandler(this.checkEditIncludeNonEqualDimensions_CheckedChanged);
			this.checkEditIncludeNonEqualDimensions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditIncludeNonEqualDimensions_HelpRequested);
			// 
			// groupControlSource
			// 
			this.groupControlSource.Controls.Add(this.simpleButtonSourceConvertToGray);
			this.groupControlSource.Controls.Add(this.labelControlSourceFile);
			this.groupControlSource.Controls.Add(this.buttonEditSourceFilespec);
			this.groupControlSource.Controls.Add(this.labelControlSourceFileFormat);
			this.groupControlSource.Controls.Add(this.labelControlSourceFileDimensionsValue);
			this.groupControlSource.Controls.Add(this.labelControlSourceFileFormatValue);
			this.groupControlSource.Controls.Add(this.labelControlSourceFileDimensions);
			this.groupControlSource.Location = new System.Drawing.Point(12, 12);
			this.groupControlSource.Name = "groupControlSource";
			this.groupControlSource.Size = new System.Drawing.Size(499, 127);
			this.groupControlSource.TabIndex = 2;
			this.groupControlSource.Text = "Source Image";
			// 
			// simpleButtonSourceConvertToGray
			// 
			this.simpleButtonSourceConvertToGray.Location = new System.Drawing.Point(117, 54);
			this.simpleButtonSourceConvertToGray.Name = "simpleButtonSourceConvertToGray";
			this.simpleButtonSourceConvertToGray.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonSourceConvertToGray.TabIndex = 8;
			this.simpleButtonSourceConvertToGray.Text = "to Grayscale";
			this.simpleButtonSourceConvertToGray.Click += new System.EventHandler(this.simpleButtonSourceConvertToGray_Click);
			this.simpleButtonSourceConvertToGray.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonSourceConvertToGray_HelpRequested);
			// 
			// groupControlTiles
			// 
			this.groupControlTiles.Controls.Add(this.checkEditRotateLeft);
			this.groupControlTiles.Controls.Add(this.checkEditRotateRight);
			this.groupControlTiles.Controls.Add(this.checkEditFlipVertical);
			this.groupControlTiles.Controls.Add(this.checkEditFlipHorizontal);
			this.groupControlTiles.Controls.Add(this.checkEditFlipTileY);
			this.groupControlTiles.Controls.Add(this.spinEditWidthTileSize);
			this.groupControlTiles.Controls.Add(this.labelControlWidthTileSize);
			this.groupControlTiles.Controls.Add(this.labelControlHeightTileSize);
			this.groupControlTiles.Controls.Add(this.spinEditHeightTileSize);
			this.groupControlTiles.Controls.Add(this.comboBoxEditTileSplitMode);
			this.groupControlTiles.Controls.Add(this.labelControlTileSplitMode);
			this.groupControlTiles.Controls.Add(this.spinEditWidthTileCount);
			this.groupControlTiles.Controls.Add(this.labelControlWidthTileCount);
			this.groupControlTiles.Controls.Add(this.labelControlHeightTileCount);
			this.groupControlTiles.Controls.Add(this.spinEditHeightTileCount);
			this.groupControlTiles.Controls.Add(this.labelControlTotalTileCount);
			this.groupControlTiles.Controls.Add(this.checkEditShareTileEdges);
			this.groupControlTiles.Controls.Add(this.checkEditIncludeNonEqualDimensions);
			this.groupControlTiles.Controls.Add(this.comboBoxEditTileNaming);
			this.groupControlTiles.Controls.Add(this.labelControlTileNaming);
			this.groupControlTiles.Controls.Add(this.comboBoxEditTileStartingDigit);
			this.groupControlTiles.Controls.Add(this.listBoxControlTileProperties);
			this.groupControlTiles.Controls.Add(this.labelControlTileStartingDigit);
			this.groupControlTiles.Controls.Add(this.labelControlTotalTileCountValue);
			this.groupControlTiles.Controls.Add(this.labelControlTileTrimWasteValue);
			this.groupControlTiles.Controls.Add(this.labelControlTileProperties);
			this.groupControlTiles.Controls.Add(this.labelControlTileTrimWaste);
			this.groupControlTiles.Location = new System.Drawing.Point(12, 145);
			this.groupControlTiles.Name = "groupControlTiles";
			this.groupControlTiles.Size = new System.Drawing.Size(499, 474);
			this.groupControlTiles.TabIndex = 3;
			this.groupControlTiles.Text = "Tiles";
			// 
			// checkEditFlipTileY
			// 
			this.checkEditFlipTileY.Location = new System.Drawing.Point(120, 163);
			this.checkEditFlipTileY.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
			this.checkEditFlipTileY.Name = "checkEditFlipTileY";
			this.checkEditFlipTileY.Properties.Caption = "Set origin to bottom left (flip tile Y)";
			this.checkEditFlipTileY.Size = new System.Drawing.Size(200, 20);
			this.checkEditFlipTileY.TabIndex = 12;
			this.checkEditFlipTileY.CheckedChanged += new System.EventHandler(this.checkEditFlipTileY_CheckedChanged);
			// 
			// spinEditWidthTileSize
			// 
			this.spinEditWidthTileSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditWidthTileSize.Location = new System.Drawing.Point(409, 54);
			this.spinEditWidthTileSize.Name = "spinEditWidthTileSize";
			this.spinEditWidthTileSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditWidthTileSize.Size = new System.Drawing.Size(79, 20);
			this.spinEditWidthTileSize.TabIndex = 7;
			this.spinEditWidthTileSize.ValueChanged += new System.EventHandler(this.spinEditWidthTileSize_ValueChanged);
			this.spinEditWidthTileSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWidthTileSize_HelpRequested);
			// 
			// labelControlWidthTileSize
			// 
			this.labelControlWidthTileSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlWidthTileSize.Location = new System.Drawing.Point(300, 56);
			this.labelControlWidthTileSize.Name = "labelControlWidthTileSize";
			this.labelControlWidthTileSize.Size = new System.Drawing.Size(100, 15);
			this.labelControlWidthTileSize.TabIndex = 6;
			this.labelControlWidthTileSize.Text = "Width tile size:";
			// 
			// labelControlHeightTileSize
			// 
			this.labelControlHeightTileSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlHeightTileSize.Location = new System.Drawing.Point(300, 82);
			this.labelControlHeightTileSize.Name = "labelControlHeightTileSize";
			this.labelControlHeightTileSize.Size = new System.Drawing.Size(100, 15);
			this.labelControlHeightTileSize.TabIndex = 8;
			this.labelControlHeightTileSize.Text = "Height tile size:";
			// 
			// spinEditHeightTileSize
			// 
			this.spinEditHeightTileSize.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditHeightTileSize.Location = new System.Drawing.Point(409, 80);
			this.spinEditHeightTileSize.Name = "spinEditHeightTileSize";
			this.spinEditHeightTileSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditHeightTileSize.Size = new System.Drawing.Size(79, 20);
			this.spinEditHeightTileSize.TabIndex = 9;
			this.spinEditHeightTileSize.ValueChanged += new System.EventHandler(this.spinEditHeightTileSize_ValueChanged);
			this.spinEditHeightTileSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditHeightTileSize_HelpRequested);
			// 
			// comboBoxEditTileSplitMode
			// 
			this.comboBoxEditTileSplitMode.Location = new System.Drawing.Point(120, 28);
			this.comboBoxEditTileSplitMode.Name = "comboBoxEditTileSplitMode";
			this.comboBoxEditTileSplitMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditTileSplitMode.Size = new System.Drawing.Size(131, 20);
			this.comboBoxEditTileSplitMode.TabIndex = 1;
			this.comboBoxEditTileSplitMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditTileSplitMode_SelectedIndexChanged);
			this.comboBoxEditTileSplitMode.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditTileSplitMode_HelpRequested);
			// 
			// labelControlTileSplitMode
			// 
			this.labelControlTileSplitMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlTileSplitMode.Location = new System.Drawing.Point(11, 30);
			this.labelControlTileSplitMode.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlTileSplitMode.Name = "labelControlTileSplitMode";
			this.labelControlTileSplitMode.Size = new System.Drawing.Size(100, 15);
			this.labelControlTileSplitMode.TabIndex = 0;
			this.labelControlTileSplitMode.Text = "Tile split mode:";
			// 
			// groupControlOutput
			// 
			this.groupControlOutput.Controls.Add(this.labelControlPerformance);
			this.groupControlOutput.Controls.Add(this.buttonEditOutputFile);
			this.groupControlOutput.Controls.Add(this.labelControlOutputFile);
			this.groupControlOutput.Controls.Add(this.labelControlThreadCount);
			this.groupControlOutput.Controls.Add(this.pictureEditOutput);
			this.groupControlOutput.Location = new System.Drawing.Point(517, 12);
			this.groupControlOutput.Name = "groupControlOutput";
			this.groupControlOutput.Size = new System.Drawing.Size(538, 607);
			this.groupControlOutput.TabIndex = 4;
			this.groupControlOutput.Text = "Output";
			// 
			// labelControlPerformance
			// 
			this.labelControlPerformance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlPerformance.Location = new System.Drawing.Point(11, 580);
			this.labelControlPerformance.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
			this.labelControlPerformance.Name = "labelControlPerformance";
			this.labelControlPerformance.Size = new System.Drawing.Size(200, 15);
			this.labelControlPerformance.TabIndex = 3;
			this.labelControlPerformance.Text = "-";
			// 
			// buttonEditOutputFile
			// 
			this.buttonEditOutputFile.Location = new System.Drawing.Point(82, 28);
			this.buttonEditOutputFile.Name = "buttonEditOutputFile";
			this.buttonEditOutputFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditOutputFile.Size = new System.Drawing.Size(445, 20);
			this.buttonEditOutputFile.TabIndex = 1;
			this.buttonEditOutputFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditOutputFile_ButtonClick);
			this.buttonEditOutputFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditOutputFile_HelpRequested);
			// 
			// labelControlOutputFile
			// 
			this.labelControlOutputFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlOutputFile.Location = new System.Drawing.Point(11, 30);
			this.labelControlOutputFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
			this.labelControlOutputFile.Name = "labelControlOutputFile";
			this.labelControlOutputFile.Size = new System.Drawing.Size(65, 15);
			this.labelControlOutputFile.TabIndex = 0;
			this.labelControlOutputFile.Text = "File:";
			// 
			// labelControlThreadCount
			// 
			this.labelControlThreadCount.Appearance.Options.UseTextOptions = true;
			this.labelControlThreadCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlThreadCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlThreadCount.Location = new System.Drawing.Point(427, 580);
			this.labelControlThreadCount.Margin = new System.Windows.Forms.Padding(9, 6, 3, 0);
			this.labelControlThreadCount.Name = "labelControlThreadCount";
			this.labelControlThreadCount.Size = new System.Drawing.Size(100, 15);
			this.labelControlThreadCount.TabIndex = 4;
			this.labelControlThreadCount.Text = "1 thread";
			// 
			// checkEditFlipHorizontal
			// 
			this.checkEditFlipHorizontal.Location = new System.Drawing.Point(326, 111);
			this.checkEditFlipHorizontal.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.checkEditFlipHorizontal.Name = "checkEditFlipHorizontal";
			this.checkEditFlipHorizontal.Properties.Caption = "Flip horizontal";
			this.checkEditFlipHorizontal.Size = new System.Drawing.Size(162, 20);
			this.checkEditFlipHorizontal.TabIndex = 13;
			// 
			// checkEditFlipVertical
			// 
			this.checkEditFlipVertical.Location = new System.Drawing.Point(326, 137);
			this.checkEditFlipVertical.Name = "checkEditFlipVertical";
			this.checkEditFlipVertical.Properties.Caption = "Flip vertical";
			this.checkEditFlipVertical.Size = new System.Drawing.Size(162, 20);
			this.checkEditFlipVertical.TabIndex = 14;
			// 
			// checkEditRotateRight
			// 
			this.checkEditRotateRight.Location = new System.Drawing.Point(326, 163);
			this.checkEditRotateRight.Name = "checkEditRotateRight";
			this.checkEditRotateRight.Properties.Caption = "Rotate right";
			this.checkEditRotateRight.Size = new System.Drawing.Size(162, 20);
			this.checkEditRotateRight.TabIndex = 15;
			// 
			// checkEditRotateLeft
			// 
			this.checkEditRotateLeft.Location = new System.Drawing.Point(326, 189);
			this.checkEditRotateLeft.Name = "checkEditRotateLeft";
			this.checkEditRotateLeft.Properties.Caption = "Rotate left";
			this.checkEditRotateLeft.Size = new System.Drawing.Size(162, 20);
			this.checkEditRotateLeft.TabIndex = 16;
			// 
			// xformTileCreator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1166, 631);
			this.Controls.Add(this.groupControlOutput);
			this.Controls.Add(this.groupControlTiles);
			this.Controls.Add(this.groupControlSource);
			this.Controls.Add(this.simpleButtonNew);
			this.Controls.Add(this.simpleButtonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "xformTileCreator";
			this.Text = "Tile Image Creator";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformTileCreator_FormClosed);
			this.Load += new System.EventHandler(this.xformTileCreator_Load);
			this.Shown += new System.EventHandler(this.xformTileCreator_Shown);
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidthTileCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightTileCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditShareTileEdges.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileNaming.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileStartingDigit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditSourceFilespec.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControlTileProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditIncludeNonEqualDimensions.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlSource)).EndInit();
			this.groupControlSource.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControlTiles)).EndInit();
			this.groupControlTiles.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditFlipTileY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidthTileSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditHeightTileSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTileSplitMode.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).EndInit();
			this.groupControlOutput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFlipHorizontal.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFlipVertical.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRotateRight.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRotateLeft.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion


		#region Constants/Readonly

		// The tile split type
		private static string[] m_zaTileSplitModeList =
		{
			"by Tile Count",
			"by Tile Size"
		};

		/// <summary>
		/// Items for comboBoxEditTileNaming, in ETileNamingType order, because the selected index
		/// is cast to that enum.
		/// </summary>
		private static string[] m_zaTileNamingTypeList =
		{
			"-Sequential",
			"-AlphaNumeric",
			"-Column-Row",
			"-Row-Column",
			"_X0_Y0",
			"_x00_y00",
			"_y00_x00"
		};

		/// <summary>
		/// Index 1 ("1") makes GetTileName add 1 to its numbers; index 0 leaves them zero-based.
		/// </summary>
		private static string[] m_zaTileStartingDigitList =
		{
			"0",
			"1"
		};

		#endregion
	}
}
