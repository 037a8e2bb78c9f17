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

		const byte  COLOR_DARKEN_BORDER =  40;     
		const byte  COLOR_DARKEN_DARK   =  20;     
		
		/// <summary>
		/// Must equal TILE_COUNT_X * TILE_COUNT_Y (5 * 5 = 25). Change all three together so the
		/// grid and the tile count stay in step.
		/// </summary>
		const int   TILE_COUNT   = 25;
		const int   TILE_COUNT_X =  5;
		const int   TILE_COUNT_Y =  5;
		/// <summary>
		/// Vertical offsets for three stacked elements, spaced 20 apart: 25, 45, 65.
		/// </summary>
		const int   TILE_ELEMENT_1Y = 25;
		const int   TILE_ELEMENT_2Y = 45;
		const int   TILE_ELEMENT_3Y = 65;
		/// <summary>
		/// Element indices start at 1, not 0.
		/// </summary>
		const int   TILE_ELEMENT_FILESPEC   = 1;
		const int   TILE_ELEMENT_DIMENSIONS = 2;
		const int   TILE_ELEMENT_RANGE      = 3;
		
		/// <summary>
		/// Edge size of the previews, so each preview holds 240 * 240 = 57,600 samples.
		/// </summary>
		const int   PREVIEW_RESOLUTION = 240;
		
		/// <summary>
		/// Holds the same value as TILE_COUNT but is a separate constant, so a change to one must
		/// be made to the other by hand.
		/// </summary>
		const int  ITEM_COUNT = 25;

		#endregion

		#region Variables - Interface/UI

        /// <summary>
        /// These stay null or zero until a first tile sets them.
        /// </summary>
        private string m_zFirstFilespec       = null;
        private int    m_iFirstTileWidth      = 0;
        private int    m_iFirstTileLength     = 0;
        /// <summary>
        /// With no initializer, this field still starts at 0, the same as m_fFileScaleHighest.
        /// </summary>
        private float  m_fFileScaleLowest;
		private float  m_fFileScaleHighest    = 0;
        /// <summary>
        /// A flag for blocking events while the form sets its controls from code.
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
		/// One preview datamap for each grid cell. Suffixes 00 to 24 cover the TILE_COUNT cells, so
		/// a larger grid needs more fields here.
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
    	
		/// <summary>
		/// Preview of the joined result, apart from the per-tile previews.
		/// </summary>
		private Datamap m_cDatamapPreviewFinal = new Datamap();

		/// <summary>
		/// A single VoidFill and a single Resample instance are created with the form and shared by
		/// all its operations.
		/// </summary>
		private VoidFill m_cVoidFill = new VoidFill();
		private Resample m_cResample = new Resample();
		
		#endregion

		#region Constructor

		/// <summary>
		/// InitializeComponent must run first, because it creates the controls that
		/// InitializeFormContent then fills.
		/// </summary>
		public xformImportTile()
		{
			InitializeComponent();
			InitializeFormContent();
		}

		#endregion
	}
}
