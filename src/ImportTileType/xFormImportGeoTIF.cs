/*
 * Merges a folder of GeoTIFF height tiles into one heightmap through a shared mosaic object and
 * shows what it found. The user browses to any tile, and its folder becomes the scan target. Scan
 * reads that folder's tile files, their tags, bounds and offsets, then fills the tile list and the
 * summary grid. Merge runs only after a finished scan, builds the datamap and, on success, copies
 * spacing and height range into the terrain settings. Both grids are bound to row lists that are
 * refilled in place, and the controls are disabled while work runs on the UI thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.Settings;

namespace QUAMERA.HMES.ImportTileType;

internal class xFormImportGeoTIF : XtraForm
{
	/// <summary>
	/// One name/value row in either property grid. Equality and the hash code use only Index, so
	/// two rows with the same Index are equal even when their text differs.
	/// </summary>
	internal class GridPropertyItem : IEquatable<GridPropertyItem>
	{
		public int Index { get; set; }

		public string Property { get; set; }

		public string Value { get; set; }

		public override string ToString()
		{
			return Property + ": " + Value;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			GridPropertyItem gridPropertyItem = obj as GridPropertyItem;
			if (gridPropertyItem == null)
			{
				return false;
			}
			return Equals(gridPropertyItem);
		}

		public bool Equals(GridPropertyItem other)
		{
			if (other == null)
			{
				return false;
			}
			return Index.Equals(other.Index);
		}

		public override int GetHashCode()
		{
			// The hash is the row number itself. Rows are numbered 0, 1, 2… in order of insertion,
			// so hashes within one list never collide.
			return Index;
		}
	}

	/// <summary>
	/// Holds the folder of the chosen tile, not the file itself. It is null after a cancel or a
	/// rejected file, and Scan and Merge do nothing while it is null or empty.
	/// </summary>
	private string m_zTilePathspec;

	/// <summary>
	/// Gates Merge. It is cleared at the start of each scan and set only after every scan step has
	/// returned.
	/// </summary>
	private bool m_nScanSuccess;

	/// <summary>
	/// This instance is the properties grid's DataSource, so it is cleared and refilled, never
	/// replaced, to keep the binding.
	/// </summary>
	private List<GridPropertyItem> m_listTilePropertyItems;

	/// <summary>
	/// Bound to the summary grid the same way as the tile list: refilled in place.
	/// </summary>
	private List<GridPropertyItem> m_listSummaryPropertyItems;

	private IContainer components;

	private SimpleButton simpleButtonClose;

	private LabelControl labelControlAbout;

	private ButtonEdit buttonEditBrowse;

	private LabelControl labelControlTiles;

	private SimpleButton simpleButtonScan;

	private SimpleButton simpleButtonMerge;

	private LabelControl labelControlTileProperties;

	private GridControl gridControlProperties;

	private GridView gridViewProperties;

	private ComboBoxEdit comboBoxEditTiles;

	private LabelControl labelControlSummary;

	private GridControl gridControlSummary;

	private GridView gridViewSummary;

	private LabelControl labelControlStatus;

	private ProgressBarControl progressBarControlProgress;

	/// <summary>
	/// Shared by Scan, Merge, the tile combo box and the summary, so each of them reads the state
	/// the last Scan or Merge left.
	/// </summary>
	private GeoTIFMosaic m_cMosaic = new GeoTIFMosaic();

	public xFormImportGeoTIF()
	{
		InitializeComponent();
		InitializeFormContent();
	}

	private void InitializeFormContent()
	{
		// The busy cursor set here is reset to Default in the Shown handler, once the form is
		// visible.
		Cursor.Current = Cursors.AppStarting;
		DevExpressx.XtraFormx.SetFixedDialogHelpProperties(this);
		// Close serves as both accept and cancel button, so Enter and Escape both go through the
		// Close click and end with DialogResult.OK.
		DevExpressx.XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
		labelControlAbout.Text = "Merge GeoTIFF tile files by their TiePoint geo-location.\r\nSelect the first tile file then choose Scan.\r\nChoose Merge to merge the tile files into a single heightmap.";
	}

	private void xFormImportGeoTIF_Load(object sender, EventArgs e)
	{
		// Text entry is disabled, so a tile can only be chosen from the scanned list and
		// SelectedIndex always matches a mosaic tile index.
		DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditTiles);
		m_listTilePropertyItems = new List<GridPropertyItem>();
		DevExpressx.GridControlx.SetGridViewDefaultProperties(gridViewProperties);
		gridControlProperties.DataSource = m_listTilePropertyItems;
		DevExpressx.GridControlx.SetColumnDefaultProperties(gridViewProperties);
		DevExpressx.GridControlx.HideColumn(gridViewProperties, 0);
		DevExpressx.GridControlx.SetGridViewReadOnlyNoCellFocus(gridViewProperties);
		m_listSummaryPropertyItems = new List<GridPropertyItem>();
		DevExpressx.GridControlx.SetGridViewDefaultProperties(gridViewSummary);
		gridControlSummary.DataSource = m_listSummaryPropertyItems;
		DevExpressx.GridControlx.SetColumnDefaultProperties(gridViewSummary);
		DevExpressx.GridControlx.HideColumn(gridViewSummary, 0);
		DevExpressx.GridControlx.SetGridViewReadOnlyNoCellFocus(gridViewSummary);
	}

	private void xFormImportGeoTIF_Shown(object sender, EventArgs e)
	{
		Cursor.Current = Cursors.Default;
	}

	private void buttonEditBrowse_ButtonClick(object sender, ButtonPressedEventArgs e)
	{
		using XtraOpenFileDialog xtraOpenFileDialog = new XtraOpenFileDialog();
		xtraOpenFileDialog.Filter = Resources.z_FileFilter_TIF_LIB;
		xtraOpenFileDialog.FilterIndex = 1;
		xtraOpenFileDialog.InitialDirectory = QUAMERA.HMES.Settings.File.CurrentHeightmapFolder;
		xtraOpenFileDialog.Title = "Open GeoTIF Tiles";
		if (((CommonDialog)xtraOpenFileDialog).ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			FileInfo fileInfo = new FileInfo(xtraOpenFileDialog.FileName);
			QUAMERA.HMES.Settings.File.CurrentHeightmapFolder = fileInfo.DirectoryName;
			// An empty file clears the target folder and warns, so Scan cannot run on it.
			if (fileInfo.Length == 0)
			{
				m_zTilePathspec = null;
				buttonEditBrowse.Text = m_zTilePathspec;
				MessageBoxx.Exclamation(Resources.z_Error_FileLengthIsZero);
				return;
			}
			// The extension is lower-cased first, so ".TIF" and ".Tiff" are accepted as well. Any
			// other extension clears the target.
			string extension = fileInfo.Extension.ToLower();
			if (extension == ".tif" || extension == ".tiff")
			{
				// Only the directory is kept. Scan treats every matching tile in that folder as
				// part of the mosaic, not just the file that was picked.
				m_zTilePathspec = Path.GetDirectoryName(xtraOpenFileDialog.FileName);
				buttonEditBrowse.Text = m_zTilePathspec;
			}
			else
			{
				m_zTilePathspec = null;
				buttonEditBrowse.Text = m_zTilePathspec;
				MessageBoxx.Exclamation(Resources.zFileDialogx_MsgBox_UnsupportedHeightmapFormat);
			}
		}
		else
		{
			m_zTilePathspec = null;
			buttonEditBrowse.Text = m_zTilePathspec;
		}
	}

	private void simpleButtonClose_Click(object sender, EventArgs e)
	{
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.Close();
	}

	private void simpleButtonScan_Click(object sender, EventArgs e)
	{
		if (!string.IsNullOrEmpty(m_zTilePathspec))
		{
			m_nScanSuccess = false;
			// The scan runs on the UI thread. Disabling the controls and calling Update on the
			// status label make the state visible before the blocking work starts.
			SetInterfaceEnabled(nEnabled: false);
			progressBarControlProgress.Position = 0;
			labelControlStatus.Text = "Scanning ...";
			labelControlStatus.Update();
			// These steps depend on each other's results and must keep this order: file list, tags
			// per tile, validation, overall bounds from the tiles, then each tile's offset within
			// those bounds.
			m_cMosaic.GetTIFTileFilespecs(m_zTilePathspec);
			m_cMosaic.GetTIFTileProperties();
			m_cMosaic.ValidateTIFTileProperties();
			m_cMosaic.CalculateTIFTileBounds();
			m_cMosaic.CalculateTIFTileOffsets();
			// Refills the tile list and the summary from the mosaic state the steps above
			// produced.
			SetComboBoxEditTiles();
			GetSummary();
			labelControlStatus.Text = "Scan Complete";
			SetInterfaceEnabled(nEnabled: true);
			m_nScanSuccess = true;
		}
	}

	private void simpleButtonMerge_Click(object sender, EventArgs e)
	{
		// Needs both a folder and a finished scan, because the datamap is allocated from the
		// scanned size.
		if (!string.IsNullOrEmpty(m_zTilePathspec) && m_nScanSuccess)
		{
			SetInterfaceEnabled(nEnabled: false);
			labelControlStatus.Text = "Merging ...";
			labelControlStatus.Update();
			// The merge steps run in order. The datamap is allocated from the scanned size, tiles
			// are copied in with progress reports, then it is finalized before the summary reads
			// its low and high values. A tile that cannot be read leaves the stack as it was.
			if (m_cMosaic.AllocateDatamap() && m_cMosaic.CopyTilesToDatamap(UpdateProgress))
			{
				m_cMosaic.FinalizeDatamap();
				SetTerrainProperties();
			}
			// The summary is refreshed even when allocation or copying failed, so it then shows
			// the datamap values as the mosaic holds them.
			GetSummary();
			labelControlStatus.Text = "Merge Complete";
			SetInterfaceEnabled(nEnabled: true);
		}
	}

	private void comboBoxEditTiles_SelectedIndexChanged(object sender, EventArgs e)
	{
		GetTileProperties(comboBoxEditTiles.SelectedIndex);
	}

	private void simpleButtonClose_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(simpleButtonClose, Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
	}

	private void simpleButtonScan_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		// Each help popup is anchored to the Close button and placed at the mouse position.
		Help.ShowPopup(simpleButtonClose, "Scan the Tile Filespecs.", Cursor.Position);
	}

	private void simpleButtonMerge_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(simpleButtonClose, "Merge the Tiles.", Cursor.Position);
	}

	private void buttonEditBrowse_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(simpleButtonClose, "Browse for the tile files.", Cursor.Position);
	}

	private void comboBoxEditTiles_HelpRequested(object sender, HelpEventArgs hlpevent)
	{
		Help.ShowPopup(simpleButtonClose, "Select a tile file to View its properties.", Cursor.Position);
	}

	private void SetInterfaceEnabled(bool nEnabled)
	{
		buttonEditBrowse.Enabled = nEnabled;
		// Each Update repaints at once. Without it the new enabled state would only show after the
		// blocking scan or merge returns.
		buttonEditBrowse.Update();
		comboBoxEditTiles.Enabled = nEnabled;
		comboBoxEditTiles.Update();
		simpleButtonClose.Enabled = nEnabled;
		simpleButtonClose.Update();
		simpleButtonScan.Enabled = nEnabled;
		simpleButtonScan.Update();
		simpleButtonMerge.Enabled = nEnabled;
		simpleButtonMerge.Update();
	}

	/// <summary>
	/// Progress callback passed to CopyTilesToDatamap. Calling Update repaints the bar during the
	/// copy loop, which blocks the message pump.
	/// </summary>
	private void UpdateProgress(int iProgress)
	{
		progressBarControlProgress.Position = iProgress;
		progressBarControlProgress.Update();
	}

	private void SetComboBoxEditTiles()
	{
		// The list is cleared before the null check, so a scan that found no files leaves it
		// empty.
		comboBoxEditTiles.Properties.Items.Clear();
		if (m_cMosaic.TIFFilespecs == null)
		{
			return;
		}
		// Items from any earlier scan are cleared above, so the list holds only the names from
		// this scan.
		for (int i = 0; i < m_cMosaic.TIFFilespecs.Length; i++)
		{
			// Each entry is the zero-padded position and the filespec joined with a dash. For
			// example, tile 7 starts with "007", so entries sort in tile order and the position
			// equals SelectedIndex.
			comboBoxEditTiles.Properties.Items.Add(Stringx.JoinWithDash(i.ToString("D3"), m_cMosaic.TIFFilespecs[i]));
		}
	}

	/// <summary>
	/// Rebuilds the properties grid for one tile: its filespec, size, pixel scale and tie point
	/// tags, void value, computed offsets and skip flag. The rows are numbered from 0 in the order
	/// they are added.
	/// </summary>
	private void GetTileProperties(int iIndex)
	{
		GeoTIFMosaic.TIFTile cTIFTile = m_cMosaic.GetTIFTile(iIndex);
		m_listTilePropertyItems.Clear();
		// BeginDataUpdate and EndDataUpdate bracket the refill, so the grid reloads once instead
		// of once per Add.
		gridViewProperties.BeginDataUpdate();
		int iRowIndex = 0;
		string value = cTIFTile.Filespec;
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Filespec",
			Value = value
		});
		value = Convert.ToString(cTIFTile.Width);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Width",
			Value = value
		});
		value = Convert.ToString(cTIFTile.Length);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Length",
			Value = value
		});
		value = Convert.ToString(cTIFTile.ModelPixelScaleTagX);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "ModelPixelScaleTagX",
			Value = value
		});
		value = Convert.ToString(cTIFTile.ModelPixelScaleTagY);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "ModelPixelScaleTagY",
			Value = value
		});
		value = Convert.ToString(cTIFTile.ModelPixelScaleTagZ);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "ModelPixelScaleTagZ",
			Value = value
		});
		value = Convert.ToString(cTIFTile.ModelTiePointTagI);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "ModelTiePointTagI",
			Value = value
		});
		value = Convert.ToString(cTIFTile.ModelTiePointTagJ);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "ModelTiePointTagJ",
			Value = value
		});
		value = Convert.ToString(cTIFTile.ModelTiePointTagK);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "ModelTiePointTagK",
			Value = value
		});
		value = Convert.ToString(cTIFTile.ModelTiePointTagX);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "ModelTiePointTagX",
			Value = value
		});
		value = Convert.ToString(cTIFTile.ModelTiePointTagY);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "ModelTiePointTagY",
			Value = value
		});
		value = Convert.ToString(cTIFTile.ModelTiePointTagZ);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "ModelTiePointTagZ",
			Value = value
		});
		value = Convert.ToString(cTIFTile.VoidValue);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Void Value",
			Value = value
		});
		value = Convert.ToString(cTIFTile.OffsetX);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Offset X",
			Value = value
		});
		value = Convert.ToString(cTIFTile.OffsetY);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Offset Y",
			Value = value
		});
		value = Convert.ToString(cTIFTile.SkipTile);
		m_listTilePropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Skip Tile",
			Value = value
		});
		gridViewProperties.EndDataUpdate();
	}

	/// <summary>
	/// Fills nine summary rows from the mosaic. Before any merge, the low and high values are
	/// whatever the mosaic holds then.
	/// </summary>
	private void GetSummary()
	{
		m_listSummaryPropertyItems.Clear();
		gridViewSummary.BeginDataUpdate();
		int iRowIndex = 0;
		string value = Convert.ToString(m_cMosaic.TIFTileListCount);
		m_listSummaryPropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Tile Count",
			Value = value
		});
		value = Convert.ToString(m_cMosaic.BoundsMinX);
		m_listSummaryPropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Bounds Min X",
			Value = value
		});
		value = Convert.ToString(m_cMosaic.BoundsMaxX);
		m_listSummaryPropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Bounds Max X",
			Value = value
		});
		value = Convert.ToString(m_cMosaic.BoundsMinY);
		m_listSummaryPropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Bounds Min Y",
			Value = value
		});
		value = Convert.ToString(m_cMosaic.BoundsMaxY);
		m_listSummaryPropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Bounds Max Y",
			Value = value
		});
		value = Convert.ToString(m_cMosaic.SizeX);
		m_listSummaryPropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Size X",
			Value = value
		});
		value = Convert.ToString(m_cMosaic.SizeY);
		m_listSummaryPropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Size Y",
			Value = value
		});
		value = Convert.ToString(m_cMosaic.DatamapLow);
		m_listSummaryPropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Datamap Low",
			Value = value
		});
		value = Convert.ToString(m_cMosaic.DatamapHigh);
		m_listSummaryPropertyItems.Add(new GridPropertyItem
		{
			Index = iRowIndex++,
			Property = "Datamap High",
			Value = value
		});
		gridViewSummary.EndDataUpdate();
	}

	private void SetTerrainProperties()
	{
		// Spacing from the mosaic is narrowed to float for the terrain settings.
		TerrainProperties.SpacingX = (float)m_cMosaic.TerrainSpacingX;
		TerrainProperties.SpacingY = (float)m_cMosaic.TerrainSpacingY;
		// The vertical spacing comes from the height range. For example, low 100 and high 350 pass
		// 250.
		TerrainProperties.CalculateSpacingH(m_cMosaic.DatamapHigh - m_cMosaic.DatamapLow);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates and places the controls and wires every event handler used above. The "Steps" text
	/// set here is replaced in InitializeFormContent. The BeginInit/EndInit pairs and the layout
	/// suspension keep the controls from applying settings until all properties are set.
	/// </summary>
	private void InitializeComponent()
	{
		simpleButtonClose = new SimpleButton();
		labelControlAbout = new LabelControl();
		buttonEditBrowse = new ButtonEdit();
		labelControlTiles = new LabelControl();
		simpleButtonScan = new SimpleButton();
		simpleButtonMerge = new SimpleButton();
		labelControlTileProperties = new LabelControl();
		gridControlProperties = new GridControl();
		gridViewProperties = new GridView();
		comboBoxEditTiles = new ComboBoxEdit();
		labelControlSummary = new LabelControl();
		gridControlSummary = new GridControl();
		gridViewSummary = new GridView();
		labelControlStatus = new LabelControl();
		progressBarControlProgress = new ProgressBarControl();
		((ISupportInitialize)buttonEditBrowse.Properties).BeginInit();
		((ISupportInitialize)gridControlProperties).BeginInit();
		((ISupportInitialize)gridViewProperties).BeginInit();
		((ISupportInitialize)comboBoxEditTiles.Properties).BeginInit();
		((ISupportInitialize)gridControlSummary).BeginInit();
		((ISupportInitialize)gridViewSummary).BeginInit();
		((ISupportInitialize)progressBarControlProgress.Properties).BeginInit();
		this.SuspendLayout();
		simpleButtonClose.Location = new System.Drawing.Point(551, 12);
		simpleButtonClose.Margin = new Padding(15, 3, 3, 3);
		simpleButtonClose.Name = "simpleButtonClose";
		simpleButtonClose.Size = new System.Drawing.Size(75, 23);
		simpleButtonClose.TabIndex = 0;
		simpleButtonClose.Text = "Close";
		simpleButtonClose.Click += simpleButtonClose_Click;
		simpleButtonClose.HelpRequested += simpleButtonClose_HelpRequested;
		labelControlAbout.Appearance.Options.UseTextOptions = true;
		labelControlAbout.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
		labelControlAbout.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
		labelControlAbout.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlAbout.Location = new System.Drawing.Point(18, 12);
		labelControlAbout.Margin = new Padding(9, 3, 3, 3);
		labelControlAbout.Name = "labelControlAbout";
		labelControlAbout.Size = new System.Drawing.Size(500, 50);
		labelControlAbout.TabIndex = 1;
		labelControlAbout.Text = "Steps";
		buttonEditBrowse.EditValue = "";
		buttonEditBrowse.Location = new System.Drawing.Point(114, 68);
		buttonEditBrowse.Name = "buttonEditBrowse";
		buttonEditBrowse.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton()
		});
		buttonEditBrowse.Size = new System.Drawing.Size(404, 20);
		buttonEditBrowse.TabIndex = 3;
		buttonEditBrowse.ButtonClick += buttonEditBrowse_ButtonClick;
		buttonEditBrowse.HelpRequested += buttonEditBrowse_HelpRequested;
		labelControlTiles.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTiles.Location = new System.Drawing.Point(18, 70);
		labelControlTiles.Name = "labelControlTiles";
		labelControlTiles.Size = new System.Drawing.Size(70, 15);
		labelControlTiles.TabIndex = 2;
		labelControlTiles.Text = "Tiles Folder:";
		simpleButtonScan.Location = new System.Drawing.Point(551, 66);
		simpleButtonScan.Name = "simpleButtonScan";
		simpleButtonScan.Size = new System.Drawing.Size(75, 23);
		simpleButtonScan.TabIndex = 4;
		simpleButtonScan.Text = "Scan";
		simpleButtonScan.Click += simpleButtonScan_Click;
		simpleButtonScan.HelpRequested += simpleButtonScan_HelpRequested;
		simpleButtonMerge.Location = new System.Drawing.Point(551, 95);
		simpleButtonMerge.Name = "simpleButtonMerge";
		simpleButtonMerge.Size = new System.Drawing.Size(75, 23);
		simpleButtonMerge.TabIndex = 5;
		simpleButtonMerge.Text = "Merge";
		simpleButtonMerge.Click += simpleButtonMerge_Click;
		simpleButtonMerge.HelpRequested += simpleButtonMerge_HelpRequested;
		labelControlTileProperties.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlTileProperties.Location = new System.Drawing.Point(18, 99);
		labelControlTileProperties.Name = "labelControlTileProperties";
		labelControlTileProperties.Size = new System.Drawing.Size(90, 15);
		labelControlTileProperties.TabIndex = 6;
		labelControlTileProperties.Text = "Tile Properties";
		gridControlProperties.Location = new System.Drawing.Point(18, 123);
		gridControlProperties.MainView = gridViewProperties;
		gridControlProperties.Name = "gridControlProperties";
		gridControlProperties.Size = new System.Drawing.Size(500, 200);
		gridControlProperties.TabIndex = 8;
		gridControlProperties.ViewCollection.AddRange(new BaseView[1] { gridViewProperties });
		gridViewProperties.GridControl = gridControlProperties;
		gridViewProperties.Name = "gridViewProperties";
		comboBoxEditTiles.Location = new System.Drawing.Point(114, 97);
		comboBoxEditTiles.Name = "comboBoxEditTiles";
		comboBoxEditTiles.Properties.Buttons.AddRange(new EditorButton[1]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		comboBoxEditTiles.Size = new System.Drawing.Size(404, 20);
		comboBoxEditTiles.TabIndex = 7;
		comboBoxEditTiles.SelectedIndexChanged += comboBoxEditTiles_SelectedIndexChanged;
		comboBoxEditTiles.HelpRequested += comboBoxEditTiles_HelpRequested;
		labelControlSummary.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlSummary.Location = new System.Drawing.Point(18, 332);
		labelControlSummary.Name = "labelControlSummary";
		labelControlSummary.Size = new System.Drawing.Size(90, 15);
		labelControlSummary.TabIndex = 9;
		labelControlSummary.Text = "Summary";
		gridControlSummary.Location = new System.Drawing.Point(18, 353);
		gridControlSummary.MainView = gridViewSummary;
		gridControlSummary.Name = "gridControlSummary";
		gridControlSummary.Size = new System.Drawing.Size(500, 200);
		gridControlSummary.TabIndex = 10;
		gridControlSummary.ViewCollection.AddRange(new BaseView[1] { gridViewSummary });
		gridViewSummary.GridControl = gridControlSummary;
		gridViewSummary.Name = "gridViewSummary";
		labelControlStatus.AutoSizeMode = LabelAutoSizeMode.None;
		labelControlStatus.Location = new System.Drawing.Point(551, 148);
		labelControlStatus.Name = "labelControlStatus";
		labelControlStatus.Size = new System.Drawing.Size(80, 15);
		labelControlStatus.TabIndex = 12;
		progressBarControlProgress.Location = new System.Drawing.Point(551, 124);
		progressBarControlProgress.Name = "progressBarControlProgress";
		progressBarControlProgress.Size = new System.Drawing.Size(75, 18);
		progressBarControlProgress.TabIndex = 11;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(638, 568);
		this.Controls.Add(progressBarControlProgress);
		this.Controls.Add(labelControlStatus);
		this.Controls.Add(gridControlSummary);
		this.Controls.Add(labelControlSummary);
		this.Controls.Add(comboBoxEditTiles);
		this.Controls.Add(gridControlProperties);
		this.Controls.Add(labelControlTileProperties);
		this.Controls.Add(simpleButtonMerge);
		this.Controls.Add(simpleButtonScan);
		this.Controls.Add(labelControlTiles);
		this.Controls.Add(buttonEditBrowse);
		this.Controls.Add(labelControlAbout);
		this.Controls.Add(simpleButtonClose);
		this.Name = "xFormImportGeoTIF";
		this.Text = "Import GeoTIF Tiles";
		this.Load += xFormImportGeoTIF_Load;
		this.Shown += xFormImportGeoTIF_Shown;
		((ISupportInitialize)buttonEditBrowse.Properties).EndInit();
		((ISupportInitialize)gridControlProperties).EndInit();
		((ISupportInitialize)gridViewProperties).EndInit();
		((ISupportInitialize)comboBoxEditTiles.Properties).EndInit();
		((ISupportInitialize)gridControlSummary).EndInit();
		((ISupportInitialize)gridViewSummary).EndInit();
		((ISupportInitialize)progressBarControlProgress.Properties).EndInit();
		this.ResumeLayout(false);
	}
}
