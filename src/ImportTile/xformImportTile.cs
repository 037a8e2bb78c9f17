/*
 * Builds a five-by-five grid of tiles and colours each one by whether it lies inside the chosen
 * layout and by what its stored entry reports. It also shows the selected tile's details and
 * preview. All tile state comes from Persist: Persist.TileLayout is the layout index, and
 * Persist.TileItems holds one entry per tile, taken row by row so that entry i matches tile i. The
 * constructor creates the controls, then fills the lists and builds the tiles.
 * UpdateTilesFromTileList drops the old previews, reapplies the layout, repaints the tiles with
 * SetTileLayout, and refreshes the selected tile through SetTilePropertiesForEnabled and
 * ShowTileProperties.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using QUAMERA.HMES;
using QUAMERA.HMES.Modifier;
using QUAMERA.HMES.WinForms.Controls;


namespace QUAMERA.HMES.ImportTile
{
	public partial class xformImportTile : XtraForm
	{
		#region Constants

		/// <summary>
		/// Darken subtracts these amounts from each of the red, green and blue channels.
		/// </summary>
		const byte  COLOR_DARKEN_BORDER =  40;     
		const byte  COLOR_DARKEN_DARK   =  20;     
		
		/// <summary>
		/// The loops over tiles run to TILE_COUNT, but the grid is built from TILE_COUNT_X by
		/// TILE_COUNT_Y, so the count must equal their product (5 x 5 = 25).
		/// </summary>
		const int   TILE_COUNT   = 25;
		const int   TILE_COUNT_X =  5;
		const int   TILE_COUNT_Y =  5;
		/// <summary>
		/// These are the vertical text offsets of the three property elements. Element 0, the
		/// tile's row-and-column label, keeps its default place at the top.
		/// </summary>
		const int   TILE_ELEMENT_1Y = 25;
		const int   TILE_ELEMENT_2Y = 45;
		const int   TILE_ELEMENT_3Y = 65;
		/// <summary>
		/// These index tileItem.Elements and must follow the order of the Add calls in
		/// InitializeFormContent, where index 0 is the label.
		/// </summary>
		const int   TILE_ELEMENT_FILESPEC   = 1;
		const int   TILE_ELEMENT_DIMENSIONS = 2;
		const int   TILE_ELEMENT_RANGE      = 3;
		
		const int   PREVIEW_RESOLUTION = 240;
		
		const int  ITEM_COUNT = 25;

		#endregion

		#region Variables - Tile Colours

		/// <summary>
		/// The tile colours match the legend panels; the gradient's dark end and the border are the
		/// same colour darkened by COLOR_DARKEN_DARK and COLOR_DARKEN_BORDER.
		/// </summary>
		private static readonly System.Drawing.Color TileGrey         = System.Drawing.Color.DarkGray;
		/// <summary>
		/// Static fields are set in textual order, and each darkened colour calls the static Darken
		/// on the base colour declared just above it. For example, DarkGray (169,169,169) less 20
		/// gives (149,149,149).
		/// </summary>
		private static readonly System.Drawing.Color TileGreyDark     = Darken(TileGrey, COLOR_DARKEN_DARK);
		private static readonly System.Drawing.Color TileGreyBorder   = Darken(TileGrey, COLOR_DARKEN_BORDER);
		private static readonly System.Drawing.Color TileGreen        = System.Drawing.Color.ForestGreen;
		private static readonly System.Drawing.Color TileGreenDark    = Darken(TileGreen, COLOR_DARKEN_DARK);
		/// <summary>
		/// ForestGreen (34,139,34) less 40 gives (0,99,0), because the red and blue channels are
		/// clamped at zero rather than going negative.
		/// </summary>
		private static readonly System.Drawing.Color TileGreenBorder  = Darken(TileGreen, COLOR_DARKEN_BORDER);
		private static readonly System.Drawing.Color TileBlue         = System.Drawing.Color.CornflowerBlue;
		private static readonly System.Drawing.Color TileBlueDark     = Darken(TileBlue, COLOR_DARKEN_DARK);
		private static readonly System.Drawing.Color TileBlueBorder   = Darken(TileBlue, COLOR_DARKEN_BORDER);
		private static readonly System.Drawing.Color TileYellow       = System.Drawing.Color.DarkKhaki;
		private static readonly System.Drawing.Color TileYellowDark   = Darken(TileYellow, COLOR_DARKEN_DARK);
		private static readonly System.Drawing.Color TileYellowBorder = Darken(TileYellow, COLOR_DARKEN_BORDER);
		private static readonly System.Drawing.Color TileOrange       = System.Drawing.Color.Goldenrod;
		private static readonly System.Drawing.Color TileOrangeDark   = Darken(TileOrange, COLOR_DARKEN_DARK);
		private static readonly System.Drawing.Color TileOrangeBorder = Darken(TileOrange, COLOR_DARKEN_BORDER);
		private static readonly System.Drawing.Color TileRed          = System.Drawing.Color.IndianRed;
		private static readonly System.Drawing.Color TileRedDark      = Darken(TileRed, COLOR_DARKEN_DARK);
		private static readonly System.Drawing.Color TileRedBorder    = Darken(TileRed, COLOR_DARKEN_BORDER);

		#endregion

		#region Variables - Interface/UI

        private string m_zFirstFilespec       = null;
        private int    m_iFirstTileWidth      = 0;
        private int    m_iFirstTileLength     = 0;
        /// <summary>
        /// These hold the lowest and highest heights across all tiles that have a file.
        /// ShowTileProperties rewrites them on every call, and both stay 0 when no tile has a file.
        /// </summary>
        private float  m_fFileScaleLowest;
		private float  m_fFileScaleHighest    = 0;
        /// <summary>
        /// This flag is raised while the combo boxes are filled and given their first selection.
        /// </summary>
        private bool   m_nDoBlockEvents       = false;

		#endregion

		#region Variables - Controls

		private System.ComponentModel.IContainer components;
		private SimpleButton simpleButtonOK;
		private SimpleButton simpleButtonCancel;
		private SimpleButton simpleButtonAutoFill;
		private LabelControl labelControlTileLayout;
		private ComboBoxEdit comboBoxEditTileLayout;
		private CheckEdit checkEditNormalize;
		private CheckEdit checkEditVoidFill;
		private SimpleButton simpleButtonBrowse;
		private TileControl tileControlMain;
		private SimpleButton simpleButtonNew;
		private GroupControl groupControlTileControl;
		private GroupControl groupControlTileProperties;
		private LabelControl labelControlTileRangeValue;
		private LabelControl labelControlTileDimensionsValue;
		private LabelControl labelControlTileFilespecValue;
		private LabelControl labelControlTileRange;
		private LabelControl labelControlTileDimensions;
		private LabelControl labelControlTileFilespec;
		private GroupControl groupControlVoidFill;
		private ButtonEdit buttonEditVoidFillProxyFilespec;
		private LabelControl labelControlVoidFillProxy;
		private GroupControl groupControlPostProcess;
		private LabelControl labelControlTileLayoutInfo;
		private SimpleButton simpleButtonClear;
		private LabelControl labelControlWarningRange;
		private LabelControl labelControlWarningDimensions;
		private ComboBoxEdit comboBoxEditVoidFillType;
		private LabelControl labelControlVoidFillType;
		private LabelControl labelControlAllTileRangeValue;
		private LabelControl labelControlAllTileRange;
		private LabelControl labelControlVoidCountValue;
		private LabelControl labelControlVoidCount;
		private SimpleButton simpleButtonSave;
		private LabelControl labelControlTileVoidsValue;
		private LabelControl labelControlTileVoids;
		private System.Windows.Forms.Panel panelLegendGrey;
		private LabelControl labelControlLegendGrey;
		private System.Windows.Forms.Panel panelLegendGreen;
		private LabelControl labelControlLegendGreen;
		private System.Windows.Forms.Panel panelLegendYellow;
		private System.Windows.Forms.Panel panel2;
		private LabelControl labelControlLegendYellow;
		private LabelControl labelControlLegendOrange;
		private System.Windows.Forms.Panel panelLegendRed;
		private LabelControl labelControlLegendRed;
		private System.Windows.Forms.Panel panelLegendBlue;
		private LabelControl labelControlLegendBlue;
		private SimpleButton simpleButtonSwapVert;
		private SimpleButton simpleButtonSwapHorz;
		private DoublebufferPanel doublebufferPanelPreviewTile;
		private DoublebufferPanel doublebufferPanelPreviewFinal;

		#endregion

		#region Variables - Data
    
		/// <summary>
		/// There is one preview datamap for each of the 25 grid positions, numbered 00 to 24 like
		/// the tiles.
		/// </summary>
		private Datamap m_cDatamapPreviewTile00 = new Datamap();
    	private Datamap m_cDatamapPreviewTile01 = new Datamap();
    	private Datamap m_cDatamapPreviewTile02 = new Datamap();
    	private Datamap m_cDatamapPreviewTile03 = new Datamap();
    	private Datamap m_cDatamapPreviewTile04 = new Datamap();
    	private Datamap m_cDatamapPreviewTile05 = new Datamap();
    	private Datamap m_cDatamapPreviewTile06 = new Datamap();
    	private Datamap m_cDatamapPreviewTile07 = new Datamap();
    	private Datamap m_cDatamapPreviewTile08 = new Datamap();
    	private Datamap m_cDatamapPreviewTile09 = new Datamap();
    	private Datamap m_cDatamapPreviewTile10 = new Datamap();
    	private Datamap m_cDatamapPreviewTile11 = new Datamap();
    	private Datamap m_cDatamapPreviewTile12 = new Datamap();
    	private Datamap m_cDatamapPreviewTile13 = new Datamap();
    	private Datamap m_cDatamapPreviewTile14 = new Datamap();
    	private Datamap m_cDatamapPreviewTile15 = new Datamap();
    	private Datamap m_cDatamapPreviewTile16 = new Datamap();
    	private Datamap m_cDatamapPreviewTile17 = new Datamap();
    	private Datamap m_cDatamapPreviewTile18 = new Datamap();
    	private Datamap m_cDatamapPreviewTile19 = new Datamap();
    	private Datamap m_cDatamapPreviewTile20 = new Datamap();
    	private Datamap m_cDatamapPreviewTile21 = new Datamap();
    	private Datamap m_cDatamapPreviewTile22 = new Datamap();
    	private Datamap m_cDatamapPreviewTile23 = new Datamap();
    	private Datamap m_cDatamapPreviewTile24 = new Datamap();
    	
		private Datamap m_cDatamapPreviewFinal = new Datamap();

		private VoidFill m_cVoidFill = new VoidFill();
		private Resample m_cResample = new Resample();
		
		#endregion

		#region Constructor

		public xformImportTile()
		{
			// InitializeComponent must run first, because InitializeFormContent uses the controls
			// it creates, such as comboBoxEditTileLayout and tileControlMain.
			InitializeComponent();
			InitializeFormContent();
		}

		#endregion

		#region Methods - Tiles

		private static System.Drawing.Color Darken(System.Drawing.Color color, byte amount)
		{
			// Each channel minus the byte is computed as an int, so it can fall below zero before
			// Math.Max clamps it. The three-argument FromArgb gives an opaque colour.
			return System.Drawing.Color.FromArgb(System.Math.Max(color.R - amount, 0), System.Math.Max(color.G - amount, 0), System.Math.Max(color.B - amount, 0));
		}

		/// <summary>
		/// Fills the layout and void fill lists and creates the TILE_COUNT tiles, named "TileItem"
		/// plus their row and column digits, each with the grid position and the three property
		/// elements.
		/// </summary>
		private void InitializeFormContent()
		{
			Cursor.Current = Cursors.AppStarting;

			// The flag stays up until both combo boxes have their items and selected index.
			m_nDoBlockEvents = true;
			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditTileLayout);
			string[] zaCounts = { "One", "Two", "Three", "Four", "Five" };
			foreach (string zLayout in System.Enum.GetNames(typeof(ETileLayout)))
			{
				// A layout name is split around "By", and each word's place in zaCounts plus one
				// gives the count. For example, "ThreeByTwo" becomes "Three" and "Two", then
				// indexes 2 and 1, then the text "3 x 2". A word not found in zaCounts yields -1
				// and so 0. A name without "By" has no second word, so zaWords[1] throws.
				string[] zaWords = zLayout.Split(new string[] { "By" }, System.StringSplitOptions.None);
				comboBoxEditTileLayout.Properties.Items.Add((System.Array.IndexOf(zaCounts, zaWords[0]) + 1) + " x " + (System.Array.IndexOf(zaCounts, zaWords[1]) + 1));
			}
			// The entries are added in the order GetNames returns the enum names, so the stored
			// layout index is also the list position.
			comboBoxEditTileLayout.SelectedIndex = Persist.TileLayout;

			DevExpressx.ComboBoxEditx.DisableTextEditor(comboBoxEditVoidFillType);
			comboBoxEditVoidFillType.Properties.Items.AddRange(VoidFill.VoidFillTypeList);
			// The default void fill type, cast to int, is used as a list position, so
			// VoidFillTypeList must be in the enum's order.
			comboBoxEditVoidFillType.SelectedIndex = (int)VoidFill.VOIDFILLTYPE_DEFAULT;
			m_nDoBlockEvents = false;

			// With vertical orientation and five columns, the 25 items flow into five rows of
			// five.
			tileControlMain.Orientation = Orientation.Vertical;
			tileControlMain.ColumnCount = TILE_COUNT_X;
			tileControlMain.AllowSelectedItem = true;
			TileGroup tileGroup = new TileGroup() { Name = "TileGroupMain" };
			for (int iRow = 0; iRow < TILE_COUNT_Y; iRow++)
			{
				for (int iCol = 0; iCol < TILE_COUNT_X; iCol++)
				{
					// The name ends in the row digit and then the column digit, so row 2, column 3
					// is "TileItem23". Each part is a single digit because both counts are 5.
					TileItem tileItem = new TileItem() { Name = "TileItem" + iRow + iCol };
					tileItem.ItemClick += new TileItemClickEventHandler(tileItemAll_ItemClick);
					tileItem.ItemDoubleClick += new TileItemClickEventHandler(tileItemAll_ItemDoubleClick);
					// Element 0 shows the same row-and-column digits with a leading underscore,
					// for example "_23". SetTileLayout never changes it.
					tileItem.Elements.Add(new TileItemElement() { Text = "_" + iRow + iCol });
					tileItem.Elements.Add(new TileItemElement() { TextLocation = new System.Drawing.Point(0, TILE_ELEMENT_1Y) });
					tileItem.Elements.Add(new TileItemElement() { TextLocation = new System.Drawing.Point(0, TILE_ELEMENT_2Y) });
					tileItem.Elements.Add(new TileItemElement() { TextLocation = new System.Drawing.Point(0, TILE_ELEMENT_3Y) });
					tileGroup.Items.Add(tileItem);
				}
			}
			tileControlMain.Groups.Add(tileGroup);
			// Selecting the first tile means SelectedItem is not null when the dialog first opens.
			tileControlMain.SelectedItem = tileGroup.Items[0];
		}

		private bool IsTileInLayout(int iIndex)
		{
			// The index is read row by row. For example, index 13 is row 13 / 5 = 2 and column 13
			// % 5 = 3, so that tile is used only when the layout has more than two rows and more
			// than three columns.
			return iIndex / TILE_COUNT_X < GetTileLayoutRowCount() && iIndex % TILE_COUNT_X < GetTileLayoutColumnCount();
		}

		private static void SetTileColors(TileItem tileItem, System.Drawing.Color colorDark, System.Drawing.Color color, System.Drawing.Color colorBorder)
		{
			// BackColor is the darker end of the gradient and BackColor2 the base colour.
			tileItem.AppearanceItem.Normal.BackColor = colorDark;
			tileItem.AppearanceItem.Normal.BackColor2 = color;
			tileItem.AppearanceItem.Normal.BorderColor = colorBorder;
		}

		/// <summary>
		/// Shows every tile from its entry in Persist.TileItems: grey outside the layout, green
		/// when empty, and otherwise blue, yellow, orange or red in the order GetFileProperties
		/// uses, the last match winning.
		/// </summary>
		private void SetTileLayout()
		{
			for (int i = 0; i < TILE_COUNT; i++)
			{
				// The group is found by the name given in InitializeFormContent. Its items were
				// added row by row, so item i and Persist.TileItems[i] describe the same grid
				// position.
				TileItem tileItem = tileControlMain.Groups["TileGroupMain"].Items[i];
				Item item = Persist.TileItems[i];
				if (!IsTileInLayout(i))
				{
					SetTileColors(tileItem, TileGreyDark, TileGrey, TileGreyBorder);
					// Only the three property elements are cleared, so a grey tile still shows its
					// row-and-column label.
					tileItem.Elements[TILE_ELEMENT_FILESPEC].Text = null;
					tileItem.Elements[TILE_ELEMENT_DIMENSIONS].Text = null;
					tileItem.Elements[TILE_ELEMENT_RANGE].Text = null;
				}
				else if (string.IsNullOrEmpty(item.Filespec))
				{
					SetTileColors(tileItem, TileGreenDark, TileGreen, TileGreenBorder);
					// An ellipsis in all three elements marks an empty tile that is inside the
					// layout.
					tileItem.Elements[TILE_ELEMENT_FILESPEC].Text = "\u2026";
					tileItem.Elements[TILE_ELEMENT_DIMENSIONS].Text = "\u2026";
					tileItem.Elements[TILE_ELEMENT_RANGE].Text = "\u2026";
				}
				else
				{
					// Blue is set first and then overwritten by each check that holds. For
					// example, a tile that is out of range and has 3 voids ends up orange.
					SetTileColors(tileItem, TileBlueDark, TileBlue, TileBlueBorder);
					if (item.IsOutOfRange) SetTileColors(tileItem, TileYellowDark, TileYellow, TileYellowBorder);
					if (item.VoidCount > 0) SetTileColors(tileItem, TileOrangeDark, TileOrange, TileOrangeBorder);
					if (item.IsBadDimension) SetTileColors(tileItem, TileRedDark, TileRed, TileRedBorder);
					tileItem.Elements[TILE_ELEMENT_FILESPEC].Text = FileSystem.FileName.GetFileNameWithoutExtension(item.Filespec);
					tileItem.Elements[TILE_ELEMENT_DIMENSIONS].Text = Stringx.FormatDimensions(item.Width, item.Length);
					// The "0" format rounds to whole numbers, so Low 12.6 and High 480.2 show as
					// "13-480".
					tileItem.Elements[TILE_ELEMENT_RANGE].Text = string.Join("-", $"{item.Low:0}", $"{item.High:0}");
				}
			}
		}

		/// <summary>
		/// Keeps the selection on a tile of the layout (the first tile when the selected one lies
		/// outside it), so Browse and Clear always act on a tile that is used.
		/// </summary>
		private void SetTilePropertiesForEnabled()
		{
			TileItem selectedItem = tileControlMain.SelectedItem;
			// This covers a selection that is cleared as well as one that lies outside a smaller
			// layout. The index is taken from the tile's name.
			if (selectedItem == null || !IsTileInLayout(GetTileItemIndexFromName(selectedItem.Name)))
			{
				// Item 0 is row 0, column 0, which is inside any layout with at least one row and
				// one column.
				tileControlMain.SelectedItem = tileControlMain.Groups["TileGroupMain"].Items[0];
			}
			ShowTileProperties();
		}

		/// <summary>
		/// Rebuilds the dialog from the stored layout and tile list, as they were left by the last
		/// use of the dialog or by a swap. The previews belong to the old places of the tiles, so
		/// they are released.
		/// </summary>
		private void UpdateTilesFromTileList()
		{
			for (int i = 0; i < TILE_COUNT; i++)
			{
				// Only previews that hold data are released. Empty ones are left as they are.
				if (!Datamap.IsNullOrEmpty(GetTilePreviewDatamap(i))) ReleaseTilePreviewDatamap(i);
			}
			comboBoxEditTileLayout.SelectedIndex = Persist.TileLayout;
			// Tiles are repainted before the selection is checked, and ShowTileProperties then
			// reads the same Persist entries.
			SetTileLayout();
			SetTilePropertiesForEnabled();
		}

		private void ReleaseTilePreviewDatamap(int iIndex)
		{
			GetTilePreviewDatamap(iIndex).Release();
		}

		/// <summary>
		/// Shows the selected tile's file, size, range and voids with their warnings and its
		/// preview, and the range and void count of all tiles; the lowest and highest heights of all
		/// tiles become the scale values that OK hands on.
		/// </summary>
		private void ShowTileProperties()
		{
			int iIndex = GetSelectedTile();
			Item item = Persist.TileItems[iIndex];
			bool nHasFile = !string.IsNullOrEmpty(item.Filespec);
			labelControlTileFilespecValue.Text = item.Filespec;
			labelControlTileDimensionsValue.Text = nHasFile ? Stringx.FormatDimensions(item.Width, item.Length) : null;
			labelControlTileRangeValue.Text = nHasFile ? string.Join("-", $"{item.Low:0}", $"{item.High:0}") : null;
			labelControlTileVoidsValue.Text = nHasFile ? item.VoidCount.ToString() : null;
			labelControlWarningDimensions.Visible = nHasFile && item.IsBadDimension;
			labelControlWarningRange.Visible = nHasFile && item.IsOutOfRange;
			simpleButtonBrowse.Enabled = IsTileInLayout(iIndex);
			// Clear needs both a tile inside the layout and a file on it. Browse needs only the
			// first.
			simpleButtonClear.Enabled = IsTileInLayout(iIndex) && nHasFile;

			Datamap cPreview = GetTilePreviewDatamap(iIndex);
			// The old image is kept so it can be disposed only after the panel holds the new one.
			// The panel then never paints a disposed image.
			System.Drawing.Image imageOld = doublebufferPanelPreviewTile.BackgroundImage;
			// This stays null when the tile has no file or its preview is empty, which leaves the
			// panel without an image.
			System.Drawing.Bitmap bitmapPreview = null;
			if (nHasFile && !Datamap.IsNullOrEmpty(cPreview))
			{
				bitmapPreview = new System.Drawing.Bitmap(cPreview.Width, cPreview.Length);
				cPreview.ToBitmap(bitmapPreview, null, true, true);
			}
			doublebufferPanelPreviewTile.BackgroundImage = bitmapPreview;
			imageOld?.Dispose();

			// nAny seeds the minimum and maximum from the first tile that has a file. An unrelated
			// 0 cannot pull the result down: tiles with Low 100 and 150 give a lowest of 100, not
			// 0. Every entry with a file counts, including entries outside the current layout.
			bool nAny = false;
			float fLowest = 0f;
			float fHighest = 0f;
			foreach (Item tileItem in Persist.TileItems)
			{
				if (string.IsNullOrEmpty(tileItem.Filespec)) continue;
				fLowest = nAny ? System.Math.Min(fLowest, tileItem.Low) : tileItem.Low;
				fHighest = nAny ? System.Math.Max(fHighest, tileItem.High) : tileItem.High;
				nAny = true;
			}
			// When no tile has a file, both scale values are set to 0 and the labels below are
			// cleared.
			m_fFileScaleLowest = fLowest;
			m_fFileScaleHighest = fHighest;
			labelControlAllTileRangeValue.Text = nAny ? string.Join("-", $"{fLowest:0}", $"{fHighest:0}") : null;
			labelControlVoidCountValue.Text = nAny ? GetTilesTotalVoidCount().ToString() : null;
		}

		#endregion
	}
}
