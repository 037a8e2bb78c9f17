/*
 * Runs a grayscale mask editor window: it loads an image into a source datamap, derives a final
 * datamap from it, shows that result, and saves it back to disk. Opening, re-deriving and saving
 * each run on their own BackgroundWorker, and each worker's completion handler refreshes the
 * panel, histogram and status bar on the UI thread. Every slider change and every device action
 * ends in ModifyDatamap. ModifyDatamap clones the source into the final datamap and applies
 * exposure and then gamma. Two flags coordinate this: m_nDoBlockEvents silences slider handlers
 * while code sets values, and m_nIsBackgroundWorkerBusy keeps a new modify run or a close from
 * overlapping a run in progress.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.FileSystem;
using QUAMERA.HMES.WICImage;

using QUAMERA.HMES.DeviceExecute;
using QUAMERA.HMES.Devices;
using QUAMERA.HMES.Modifier;

namespace QUAMERA.HMES.MaskEditor
{
	/// <summary>
	/// The form owns both datamaps, the three workers and the bar image collection. The workers and
	/// images are released in FormClosed, and the designer container is released in Dispose.
	/// </summary>
	internal class xformMaskEditor : DevExpress.XtraEditors.XtraForm
	{
		#region Variables - Private
		/// <summary>
		/// Positions in m_imageCollectionBarManager, used as the image index of bar items. Each
		/// value is the previous one plus one, so the order must match the AddImage calls in
		/// InitializeBarManagerMenuStatusbar exactly; inserting an entry here without a matching
		/// image shifts every later icon.
		/// </summary>
		private enum EImageIndex
		{
			// Menu
			IMAGE_INDEX_MENU_FILE_OPEN = 0,
			IMAGE_INDEX_MENU_FILE_OPENRECENT = IMAGE_INDEX_MENU_FILE_OPEN + 1,
			IMAGE_INDEX_MENU_FILE_SAVE = IMAGE_INDEX_MENU_FILE_OPENRECENT + 1,
			IMAGE_INDEX_MENU_FILE_SAVEAS = IMAGE_INDEX_MENU_FILE_SAVE + 1,
			IMAGE_INDEX_MENU_FILE_CLOSE = IMAGE_INDEX_MENU_FILE_SAVEAS + 1,
			IMAGE_INDEX_MENU_EDIT_UNDO = IMAGE_INDEX_MENU_FILE_CLOSE + 1,
			IMAGE_INDEX_MENU_ADJUST_FLIPHORIZONTAL = IMAGE_INDEX_MENU_EDIT_UNDO + 1,
			IMAGE_INDEX_MENU_ADJUST_FLIPVERTICAL = IMAGE_INDEX_MENU_ADJUST_FLIPHORIZONTAL + 1,
			IMAGE_INDEX_MENU_ADJUST_ROTATE90CLOCKWISE = IMAGE_INDEX_MENU_ADJUST_FLIPVERTICAL + 1,
			IMAGE_INDEX_MENU_ADJUST_ROTATE90COUNTERCLOCKWISE = IMAGE_INDEX_MENU_ADJUST_ROTATE90CLOCKWISE + 1,
			IMAGE_INDEX_MENU_ADJUST_ROTATE180 = IMAGE_INDEX_MENU_ADJUST_ROTATE90COUNTERCLOCKWISE + 1,
			IMAGE_INDEX_MENU_ADJUST_ROTATECUSTOM = IMAGE_INDEX_MENU_ADJUST_ROTATE180 + 1,
			IMAGE_INDEX_MENU_MODIFY_CROP = IMAGE_INDEX_MENU_ADJUST_ROTATECUSTOM + 1,
			IMAGE_INDEX_MENU_MODIFY_INVERT = IMAGE_INDEX_MENU_MODIFY_CROP + 1,
			IMAGE_INDEX_MENU_MODIFY_NORMALIZE = IMAGE_INDEX_MENU_MODIFY_INVERT + 1,
			IMAGE_INDEX_MENU_MODIFY_RESAMPLE = IMAGE_INDEX_MENU_MODIFY_NORMALIZE + 1,
			IMAGE_INDEX_MENU_MODIFY_SIZE = IMAGE_INDEX_MENU_MODIFY_RESAMPLE + 1,
			IMAGE_INDEX_MENU_VIEW_ZOOMIN = IMAGE_INDEX_MENU_MODIFY_SIZE + 1,
			IMAGE_INDEX_MENU_VIEW_ZOOMOUT = IMAGE_INDEX_MENU_VIEW_ZOOMIN + 1,
			IMAGE_INDEX_MENU_VIEW_ZOOMFIT = IMAGE_INDEX_MENU_VIEW_ZOOMOUT + 1,
			IMAGE_INDEX_MENU_VIEW_ZOOM50 = IMAGE_INDEX_MENU_VIEW_ZOOMFIT + 1,
			IMAGE_INDEX_MENU_VIEW_ZOOM100 = IMAGE_INDEX_MENU_VIEW_ZOOM50 + 1,
			IMAGE_INDEX_MENU_VIEW_ZOOM200 = IMAGE_INDEX_MENU_VIEW_ZOOM100 + 1,
			IMAGE_INDEX_MENU_TOOLS_CENTERFORM = IMAGE_INDEX_MENU_VIEW_ZOOM200 + 1,

			// Toolbar
			IMAGE_INDEX_TOOLBAR_FILE_OPEN = IMAGE_INDEX_MENU_TOOLS_CENTERFORM + 1,
			IMAGE_INDEX_TOOLBAR_FILE_SAVE = IMAGE_INDEX_TOOLBAR_FILE_OPEN + 1,
			IMAGE_INDEX_TOOLBAR_FILE_SAVEAS = IMAGE_INDEX_TOOLBAR_FILE_SAVE + 1,
			IMAGE_INDEX_TOOLBAR_FILE_CLOSE = IMAGE_INDEX_TOOLBAR_FILE_SAVEAS + 1,
			IMAGE_INDEX_TOOLBAR_DROP_UNDO = IMAGE_INDEX_TOOLBAR_FILE_CLOSE + 1,
		}

		#region Identifiers - Private
		/// <summary>
		/// String keys under which the DevExpressx helpers register bar items in barManagerMain.
		/// The status bar keys are used again later to find items by ID, so a key must stay
		/// identical between creation and lookup.
		/// </summary>
		private const string MENU_ID_FILE = "ID_MenuFile";
		private const string MENU_ID_EDIT = "ID_MenuEdit";
		private const string MENU_ID_ADJUST = "ID_MenuAdjust";
		private const string MENU_ID_MODIFY = "ID_MenuModify";
		private const string MENU_ID_VIEW = "ID_MenuView";
		private const string MENU_ID_TOOLS = "ID_MenuTools";
		private const string MENU_ID_FILE_OPEN = "ID_MenuFileOpen";
		private const string MENU_ID_FILE_OPENRECENT = "ID_MenuFileOpenRecent";
		/// <summary>
		/// These eight keys belong to the Open Recent submenu entries, whose handlers pass 1 to 8
		/// to FileRecent.
		/// </summary>
		private const string MENU_ID_FILE_OPENRECENT1 = "ID_MenuFileOpenRecent1";
		private const string MENU_ID_FILE_OPENRECENT2 = "ID_MenuFileOpenRecent2";
		private const string MENU_ID_FILE_OPENRECENT3 = "ID_MenuFileOpenRecent3";
		private const string MENU_ID_FILE_OPENRECENT4 = "ID_MenuFileOpenRecent4";
		private const string MENU_ID_FILE_OPENRECENT5 = "ID_MenuFileOpenRecent5";
		private const string MENU_ID_FILE_OPENRECENT6 = "ID_MenuFileOpenRecent6";
		private const string MENU_ID_FILE_OPENRECENT7 = "ID_MenuFileOpenRecent7";
		private const string MENU_ID_FILE_OPENRECENT8 = "ID_MenuFileOpenRecent8";
		private const string MENU_ID_FILE_SAVE = "ID_MenuFileSave";
		private const string MENU_ID_FILE_SAVEAS = "ID_MenuFileSaveAs";
		private const string MENU_ID_FILE_CLOSE = "ID_MenuFileClose";
		private const string MENU_ID_FILE_EXIT = "ID_MenuFileExit";
		private const string MENU_ID_EDIT_UNDO = "ID_MenuEditUndo";
		private const string MENU_ID_ADJUST_FLIPHORIZONTALLY = "ID_MenuAdjustFlipHorizontally";
		private const string MENU_ID_ADJUST_FLIPVERTICALLY = "ID_MenuAdjustFlipVertically";
		private const string MENU_ID_ADJUST_ROTATE90CLOCKWISE = "ID_MenuAdjustRotate90Clockwise";
		private const string MENU_ID_ADJUST_ROTATE90COUNTERCLOCKWISE = "ID_MenuAdjustRotate90CounterClockwise";
		private const string MENU_ID_ADJUST_ROTATE180 = "ID_MenuAdjustRotate180";
		private const string MENU_ID_ADJUST_ROTATECUSTOM = "ID_MenuAdjustRotateCustom";
		private const string MENU_ID_MODIFY_CROP = "ID_MenuModifyCrop";
		private const string MENU_ID_MODIFY_INVERT = "ID_MenuModifyInvert";
		private const string MENU_ID_MODIFY_NORMALIZE = "ID_MenuModifyNormalize";
		private const string MENU_ID_MODIFY_RESAMPLE = "ID_MenuModifyResample";
		private const string MENU_ID_MODIFY_SIZE = "ID_MenuModifySize";
		private const string MENU_ID_VIEW_ZOOMIN = "ID_MenuViewZoomIn";
		private const string MENU_ID_VIEW_ZOOMOUT = "ID_MenuViewZoomOut";
		private const string MENU_ID_VIEW_ZOOMFIT = "ID_MenuViewZoomFit";
		private const string MENU_ID_VIEW_ZOOM50 = "ID_MenuViewZoom50";
		private const string MENU_ID_VIEW_ZOOM100 = "ID_MenuViewZoom100";
		private const string MENU_ID_VIEW_ZOOM200 = "ID_MenuViewZoom200";
		private const string MENU_ID_TOOLS_CENTERWINDOWONSCREEN = "ID_MenuToolsCenterWindowOnScreen";

		private const string TOOLBAR_ID_FILE_OPEN = "ID_ToolbarFileOpenProject";
		private const string TOOLBAR_ID_FILE_SAVE = "ID_ToolbarFileSaveProject";
		private const string TOOLBAR_ID_FILE_SAVEAS = "ID_ToolbarFileSaveProjectAs";
		private const string TOOLBAR_ID_FILE_CLOSE = "ID_ToolbarFileCloseProject";
		private const string TOOLBAR_ID_EDIT_UNDO = "ID_ToolbarEditUndo";
		private const string TOOLBAR_ID_VIEW_ZOOMIN = "ID_ToolbarViewZoomIn";
		private const string TOOLBAR_ID_VIEW_ZOOMOUT = "ID_ToolbarViewZoomOut";
		private const string TOOLBAR_ID_VIEW_ZOOMFIT = "ID_ToolbarViewZoomFit";
		private const string TOOLBAR_ID_VIEW_ZOOM50 = "ID_ToolbarViewZoom50";
		private const string TOOLBAR_ID_VIEW_ZOOM100 = "ID_ToolbarViewZoom100";
		private const string TOOLBAR_ID_VIEW_ZOOM200 = "ID_ToolbarViewZoom200";

		/// <summary>
		/// Keys for the ten entries of the drop-down attached to the toolbar Undo button.
		/// </summary>
		private const string POPUPMENU_ID_UNDO0 = "ID_PopupMenuUndo0";
		private const string POPUPMENU_ID_UNDO1 = "ID_PopupMenuUndo1";
		private const string POPUPMENU_ID_UNDO2 = "ID_PopupMenuUndo2";
		private const string POPUPMENU_ID_UNDO3 = "ID_PopupMenuUndo3";
		private const string POPUPMENU_ID_UNDO4 = "ID_PopupMenuUndo4";
		private const string POPUPMENU_ID_UNDO5 = "ID_PopupMenuUndo5";
		private const string POPUPMENU_ID_UNDO6 = "ID_PopupMenuUndo6";
		private const string POPUPMENU_ID_UNDO7 = "ID_PopupMenuUndo7";
		private const string POPUPMENU_ID_UNDO8 = "ID_PopupMenuUndo8";
		private const string POPUPMENU_ID_UNDO9 = "ID_PopupMenuUndo9";

		/// <summary>
		/// ShowStatusbarInformation uses these keys with Statusbarx.Caption to rewrite the panes
		/// that were created with the same keys.
		/// </summary>
		private const string STATUSBAR_ID_INFORMATION = "ID_StatusbarInformation";
		private const string STATUSBAR_ID_DATAMAPDIMENSIONS = "ID_StatusbarDatamapDimensions";
		private const string STATUSBAR_ID_DATAMAPLOW = "ID_StatusbarDatamapLow";
		private const string STATUSBAR_ID_DATAMAPMIDDLE = "ID_StatusbarDatamapMiddle";
		private const string STATUSBAR_ID_DATAMAPHIGH = "ID_StatusbarDatamapHigh";
		private const string STATUSBAR_ID_DATAMAPRANGE = "ID_StatusbarDatamapRange";
		private const string STATUSBAR_ID_DATAMAPMEMORYUSAGE = "ID_StatusbarDatamapMemoryUsage";
		#endregion

		#region Filespec - Private
		/// <summary>
		/// Path of the open mask. It is null or empty when nothing is open: FileClose sets it to
		/// null, and FileSave returns early in that case. FileOpen and FileSaveAs set it before
		/// their work starts, so the workers read the new path.
		/// </summary>
		private string m_zFilespec;
		#endregion

		#region Images - Private
		/// <summary>
		/// Created in InitializeBarManagerMenuStatusbar during Load, so it is still null if the
		/// form closes before Load. FormClosed therefore checks for null before disposing it.
		/// </summary>
		private DevExpress.Utils.ImageCollection m_imageCollectionBarManager;
		#endregion

		#region Datamap - Private
		/// <summary>
		/// The loaded image as read from disk. It is the input that every modify run clones from,
		/// it is the datamap handed to modifier devices, and it supplies the statistics shown in
		/// the status bar.
		/// </summary>
		private Datamap		m_cDatamapSource				= new Datamap();
		/// <summary>
		/// The derived image: it is displayed, histogrammed and saved. The panel is initialised
		/// with this exact instance, and the code only releases and refills it, never replaces it,
		/// so the panel keeps pointing at current data.
		/// </summary>
		private Datamap		m_cDatamapFinal					= new Datamap();
		#endregion

		#region Device - Private
		/// <summary>
		/// Supplies the modifier devices used by the Adjust and Modify menus. It is also handed to
		/// the progress form that runs a device.
		/// </summary>
		private DeviceManager m_cDeviceExecuteDeviceManager				= new DeviceManager();
		#endregion

		#region RecentFileList - Private
		/// <summary>
		/// Loaded in Load and saved in FormClosed under the MaskEditor owner.
		/// </summary>
		private RecentFileList m_cRecentFileList	= new RecentFileList();
		#endregion

		#region UndoManager - Private
		/// <summary>
		/// Settings are loaded and the owner is set in Load. FileClose empties it.
		/// </summary>
		private UndoManager m_cUndoManager				= new UndoManager();
		#endregion

		#region Modifier - Private
		/// <summary>
		/// Current slider values. The modify worker reads these fields instead of the controls, so
		/// each slider handler writes its field before starting a run.
		/// </summary>
		private int m_iBrightness = 0;
		private int m_iContrast = 0;
		private int m_iIntensity = 0;
		/// <summary>
		/// Gamma is stored multiplied by 100, so the neutral value 100 means a gamma of 1.00 (see
		/// SetExposureGammaBlurLabels).
		/// </summary>
		private int m_iGamma = 100;
		private int m_iBlurSize = 0;
		private int m_iBlurStrength = 0;
		/// <summary>
		/// Reused processors applied in order to m_cDatamapFinal on every modify run: exposure
		/// first, then gamma.
		/// </summary>
		private Exposure		m_cExposure							= new Exposure();
		private Gamma			m_cGamma							= new Gamma();
		#endregion

		#region Histogram - Private
		/// <summary>
		/// Number of histogram bins. The paint handler maps the panel width onto 0 to 255 of this
		/// array.
		/// </summary>
		private const int	HISTOGRAM_POINTS					= 256;
		/// <summary>
		/// Bar heights filled by DrawHistogram and read by the paint handler. Each value is used
		/// directly as a height in pixels up from the bottom of the panel.
		/// </summary>
		private long[]		m_laHistogramDataset				= new long[HISTOGRAM_POINTS];
		#endregion

		#region BackgroundWorker - Private
		/// <summary>
		/// Set by ModifyDatamap before the modify worker starts and cleared in its completion
		/// handler. While it is set, FileOpen, FileClose, ModifierAction, ModifyDatamap and form
		/// closing all back out.
		/// </summary>
		private volatile bool		m_nIsBackgroundWorkerBusy;
		/// <summary>
		/// When true, the track bar ValueChanged handlers return at once. Setting a control's Value
		/// from code therefore does not start a modify run.
		/// </summary>
		private bool				m_nDoBlockEvents;
		/// <summary>
		/// One worker per long operation. Handlers are attached in InitializeFormContent and
		/// detached and disposed in FormClosed; none reports progress or can be cancelled.
		/// </summary>
		private BackgroundWorker	m_backgroundWorkerOpen			= new BackgroundWorker();
		private BackgroundWorker	m_backgroundWorkerModify		= new BackgroundWorker();
		private BackgroundWorker	m_backgroundWorkerSave			= new BackgroundWorker();
		#endregion

		#region Controls - Private
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.BarManager barManagerMain;
		private DevExpress.XtraBars.Bar barToolbarMain;
		private DevExpress.XtraBars.Bar barMenuMain;
		private DevExpress.XtraBars.Bar barStatusbarMain;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.PanelControl panelControlFunction;
		private DevExpress.XtraEditors.GroupControl groupControlModifiers;
		private DevExpress.XtraEditors.GroupControl groupControlHistogram;
		private WinForms.Controls.DoublebufferPanel doublebufferPanelHistogram;
		private DevExpress.XtraEditors.LabelControl labelControlBlurSizeValue;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlBlurSize;
		private DevExpress.XtraEditors.LabelControl labelControlBlurSize;
		private DevExpress.XtraEditors.LabelControl labelControlGammaValue;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlGamma;
		private DevExpress.XtraEditors.LabelControl labelControlGamma;
		private DevExpress.XtraEditors.LabelControl labelControlIntensityValue;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlIntensity;
		private DevExpress.XtraEditors.LabelControl labelControlIntensity;
		private DevExpress.XtraEditors.LabelControl labelControlContrastValue;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlContrast;
		private DevExpress.XtraEditors.LabelControl labelControlContrast;
		private DevExpress.XtraEditors.LabelControl labelControlBrightnessValue;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlBrightness;
		private DevExpress.XtraEditors.LabelControl labelControlBrightness;
		private DevExpress.XtraEditors.LabelControl labelControlBlurStrengthValue;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlBlurStrength;
		private DevExpress.XtraEditors.LabelControl labelControlBlurStrength;
		private DevExpress.XtraEditors.PanelControl panelControlMain;
		private WinForms.Controls.GradientPanel gradientPanelHistogram;
		private WinForms.Controls.DatamapPanel datamapPanelMain;
		private DevExpress.XtraEditors.SimpleButton simpleButtonModifyReset;
		#endregion
		#endregion

		#region Interfaces - Constructor
		#region xformMaskEditor - Constructor
		/// <summary>
		/// The designer-created controls must exist before InitializeFormContent sets ranges and
		/// binds the datamap panel, so the call order matters.
		/// </summary>
		public xformMaskEditor()
		{
			InitializeComponent();
			InitializeFormContent();
		}
		#endregion
		#endregion

		#region Interfaces - Protected
		#region Dispose - Protected
		/// <summary>
		/// Disposes only the designer container. The workers and the image collection are released
		/// separately in FormClosed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout for the bars, slider group, histogram panels and datamap panel. It also
		/// wires the slider ValueChanged handlers, the histogram Paint handler, the Reset click,
		/// and the form lifecycle events that drive the rest of the class.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
			this.barToolbarMain = new DevExpress.XtraBars.Bar();
			this.barMenuMain = new DevExpress.XtraBars.Bar();
			this.barStatusbarMain = new DevExpress.XtraBars.Bar();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.panelControlFunction = new DevExpress.XtraEditors.PanelControl();
			this.groupControlModifiers = new DevExpress.XtraEditors.GroupControl();
			this.labelControlBlurStrengthValue = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlBlurStrength = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlBlurStrength = new DevExpress.XtraEditors.LabelControl();
			this.labelControlBlurSizeValue = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlBlurSize = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlBlurSize = new DevExpress.XtraEditors.LabelControl();
			this.labelControlGammaValue = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlGamma = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlGamma = new DevExpress.XtraEditors.LabelControl();
			this.labelControlIntensityValue = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlIntensity = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlIntensity = new DevExpress.XtraEditors.LabelControl();
			this.labelControlContrastValue = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlContrast = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlContrast = new DevExpress.XtraEditors.LabelControl();
			this.labelControlBrightnessValue = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlBrightness = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlBrightness = new DevExpress.XtraEditors.LabelControl();
			this.groupControlHistogram = new DevExpress.XtraEditors.GroupControl();
			this.gradientPanelHistogram = new WinForms.Controls.GradientPanel();
			this.doublebufferPanelHistogram = new WinForms.Controls.DoublebufferPanel();
			this.panelControlMain = new DevExpress.XtraEditors.PanelControl();
			this.datamapPanelMain = new WinForms.Controls.DatamapPanel();
			this.simpleButtonModifyReset = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlFunction)).BeginInit();
			this.panelControlFunction.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControlModifiers)).BeginInit();
			this.groupControlModifiers.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlHistogram)).BeginInit();
			this.groupControlHistogram.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).BeginInit();
			this.panelControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// barManagerMain
			// 
			this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
				this.barToolbarMain,
				this.barMenuMain,
				this.barStatusbarMain});
			this.barManagerMain.DockControls.Add(this.barDockControlTop);
			this.barManagerMain.DockControls.Add(this.barDockControlBottom);
			this.barManagerMain.DockControls.Add(this.barDockControlLeft);
			this.barManagerMain.DockControls.Add(this.barDockControlRight);
			this.barManagerMain.Form = this;
			this.barManagerMain.MainMenu = this.barMenuMain;
			this.barManagerMain.StatusBar = this.barStatusbarMain;
			// 
			// barToolbarMain
			// 
			this.barToolbarMain.BarName = "Tools";
			this.barToolbarMain.DockCol = 0;
			this.barToolbarMain.DockRow = 1;
			this.barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barToolbarMain.OptionsBar.UseWholeRow = true;
			this.barToolbarMain.Text = "Tools";
			// 
			// barMenuMain
			// 
			this.barMenuMain.BarName = "Main menu";
			this.barMenuMain.DockCol = 0;
			this.barMenuMain.DockRow = 0;
			this.barMenuMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barMenuMain.OptionsBar.MultiLine = true;
			this.barMenuMain.OptionsBar.UseWholeRow = true;
			this.barMenuMain.Text = "Main menu";
			// 
			// barStatusbarMain
			// 
			this.barStatusbarMain.BarName = "Status bar";
			this.barStatusbarMain.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.barStatusbarMain.DockCol = 0;
			this.barStatusbarMain.DockRow = 0;
			this.barStatusbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.barStatusbarMain.OptionsBar.AllowQuickCustomization = false;
			this.barStatusbarMain.OptionsBar.DrawDragBorder = false;
			this.barStatusbarMain.OptionsBar.UseWholeRow = true;
			this.barStatusbarMain.Text = "Status bar";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManagerMain;
			this.barDockControlTop.Size = new System.Drawing.Size(1178, 41);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 648);
			this.barDockControlBottom.Manager = this.barManagerMain;
			this.barDockControlBottom.Size = new System.Drawing.Size(1178, 20);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 41);
			this.barDockControlLeft.Manager = this.barManagerMain;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 607);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1178, 41);
			this.barDockControlRight.Manager = this.barManagerMain;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 607);
			// 
			// panelControlFunction
			// 
			this.panelControlFunction.Controls.Add(this.groupControlModifiers);
			this.panelControlFunction.Controls.Add(this.groupControlHistogram);
			this.panelControlFunction.Location = new System.Drawing.Point(748, 47);
			this.panelControlFunction.Name = "panelControlFunction";
			this.panelControlFunction.Size = new System.Drawing.Size(418, 595);
			this.panelControlFunction.TabIndex = 1;
			// 
			// groupControlModifiers
			// 
			this.groupControlModifiers.Controls.Add(this.simpleButtonModifyReset);
			this.groupControlModifiers.Controls.Add(this.labelControlBlurStrengthValue);
			this.groupControlModifiers.Controls.Add(this.trackBarControlBlurStrength);
			this.groupControlModifiers.Controls.Add(this.labelControlBlurStrength);
			this.groupControlModifiers.Controls.Add(this.labelControlBlurSizeValue);
			this.groupControlModifiers.Controls.Add(this.trackBarControlBlurSize);
			this.groupControlModifiers.Controls.Add(this.labelControlBlurSize);
			this.groupControlModifiers.Controls.Add(this.labelControlGammaValue);
			this.groupControlModifiers.Controls.Add(this.trackBarControlGamma);
			this.groupControlModifiers.Controls.Add(this.labelControlGamma);
			this.groupControlModifiers.Controls.Add(this.labelControlIntensityValue);
			this.groupControlModifiers.Controls.Add(this.trackBarControlIntensity);
			this.groupControlModifiers.Controls.Add(this.labelControlIntensity);
			this.groupControlModifiers.Controls.Add(this.labelControlContrastValue);
			this.groupControlModifiers.Controls.Add(this.trackBarControlContrast);
			this.groupControlModifiers.Controls.Add(this.labelControlContrast);
			this.groupControlModifiers.Controls.Add(this.labelControlBrightnessValue);
			this.groupControlModifiers.Controls.Add(this.trackBarControlBrightness);
			this.groupControlModifiers.Controls.Add(this.labelControlBrightness);
			this.groupControlModifiers.Location = new System.Drawing.Point(5, 251);
			this.groupControlModifiers.Name = "groupControlModifiers";
			this.groupControlModifiers.Size = new System.Drawing.Size(408, 257);
			this.groupControlModifiers.TabIndex = 1;
			this.groupControlModifiers.Text = "Modifiers";
			// 
			// labelControlBlurStrengthValue
			// 
			this.labelControlBlurStrengthValue.Appearance.Options.UseTextOptions = true;
			this.labelControlBlurStrengthValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlBlurStrengthValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlBlurStrengthValue.Location = new System.Drawing.Point(347, 184);
			this.labelControlBlurStrengthValue.Name = "labelControlBlurStrengthValue";
			this.labelControlBlurStrengthValue.Size = new System.Drawing.Size(50, 25);
			this.labelControlBlurStrengthValue.TabIndex = 17;
			this.labelControlBlurStrengthValue.Text = "0";
			// 
			// trackBarControlBlurStrength
			// 
			this.trackBarControlBlurStrength.EditValue = null;
			this.trackBarControlBlurStrength.Location = new System.Drawing.Point(87, 184);
			this.trackBarControlBlurStrength.MenuManager = this.barManagerMain;
			this.trackBarControlBlurStrength.Name = "trackBarControlBlurStrength";
			this.trackBarControlBlurStrength.Properties.AutoSize = false;
			this.trackBarControlBlurStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlBlurStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlBlurStrength.Size = new System.Drawing.Size(254, 25);
			this.trackBarControlBlurStrength.TabIndex = 16;
			this.trackBarControlBlurStrength.ValueChanged += new System.EventHandler(this.trackBarControlBlurStrength_ValueChanged);
			// 
			// labelControlBlurStrength
			// 
			this.labelControlBlurStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlBlurStrength.Location = new System.Drawing.Point(11, 184);
			this.labelControlBlurStrength.Name = "labelControlBlurStrength";
			this.labelControlBlurStrength.Size = new System.Drawing.Size(70, 25);
			this.labelControlBlurStrength.TabIndex = 15;
			this.labelControlBlurStrength.Text = "Blur strength:";
			// 
			// labelControlBlurSizeValue
			// 
			this.labelControlBlurSizeValue.Appearance.Options.UseTextOptions = true;
			this.labelControlBlurSizeValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlBlurSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlBlurSizeValue.Location = new System.Drawing.Point(347, 153);
			this.labelControlBlurSizeValue.Name = "labelControlBlurSizeValue";
			this.labelControlBlurSizeValue.Size = new System.Drawing.Size(50, 25);
			this.labelControlBlurSizeValue.TabIndex = 14;
			this.labelControlBlurSizeValue.Text = "0";
			// 
			// trackBarControlBlurSize
			// 
			this.trackBarControlBlurSize.EditValue = null;
			this.trackBarControlBlurSize.Location = new System.Drawing.Point(87, 153);
			this.trackBarControlBlurSize.MenuManager = this.barManagerMain;
			this.trackBarControlBlurSize.Name = "trackBarControlBlurSize";
			this.trackBarControlBlurSize.Properties.AutoSize = false;
			this.trackBarControlBlurSize.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlBlurSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlBlurSize.Size = new System.Drawing.Size(254, 25);
			this.trackBarControlBlurSize.TabIndex = 13;
			this.trackBarControlBlurSize.ValueChanged += new System.EventHandler(this.trackBarControlBlurSize_ValueChanged);
			// 
			// labelControlBlurSize
			// 
			this.labelControlBlurSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlBlurSize.Location = new System.Drawing.Point(11, 153);
			this.labelControlBlurSize.Name = "labelControlBlurSize";
			this.labelControlBlurSize.Size = new System.Drawing.Size(70, 25);
			this.labelControlBlurSize.TabIndex = 12;
			this.labelControlBlurSize.Text = "Blur size:";
			// 
			// labelControlGammaValue
			// 
			this.labelControlGammaValue.Appearance.Options.UseTextOptions = true;
			this.labelControlGammaValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlGammaValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlGammaValue.Location = new System.Drawing.Point(347, 122);
			this.labelControlGammaValue.Name = "labelControlGammaValue";
			this.labelControlGammaValue.Size = new System.Drawing.Size(50, 25);
			this.labelControlGammaValue.TabIndex = 11;
			this.labelControlGammaValue.Text = "0";
			// 
			// trackBarControlGamma
			// 
			this.trackBarControlGamma.EditValue = null;
			this.trackBarControlGamma.Location = new System.Drawing.Point(87, 122);
			this.trackBarControlGamma.MenuManager = this.barManagerMain;
			this.trackBarControlGamma.Name = "trackBarControlGamma";
			this.trackBarControlGamma.Properties.AutoSize = false;
			this.trackBarControlGamma.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlGamma.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlGamma.Size = new System.Drawing.Size(254, 25);
			this.trackBarControlGamma.TabIndex = 10;
			this.trackBarControlGamma.ValueChanged += new System.EventHandler(this.trackBarControlGamma_ValueChanged);
			// 
			// labelControlGamma
			// 
			this.labelControlGamma.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlGamma.Location = new System.Drawing.Point(11, 122);
			this.labelControlGamma.Name = "labelControlGamma";
			this.labelControlGamma.Size = new System.Drawing.Size(70, 25);
			this.labelControlGamma.TabIndex = 9;
			this.labelControlGamma.Text = "Gamma:";
			// 
			// labelControlIntensityValue
			// 
			this.labelControlIntensityValue.Appearance.Options.UseTextOptions = true;
			this.labelControlIntensityValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlIntensityValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlIntensityValue.Location = new System.Drawing.Point(347, 91);
			this.labelControlIntensityValue.Name = "labelControlIntensityValue";
			this.labelControlIntensityValue.Size = new System.Drawing.Size(50, 25);
			this.labelControlIntensityValue.TabIndex = 8;
			this.labelControlIntensityValue.Text = "0";
			// 
			// trackBarControlIntensity
			// 
			this.trackBarControlIntensity.EditValue = null;
			this.trackBarControlIntensity.Location = new System.Drawing.Point(87, 91);
			this.trackBarControlIntensity.MenuManager = this.barManagerMain;
			this.trackBarControlIntensity.Name = "trackBarControlIntensity";
			this.trackBarControlIntensity.Properties.AutoSize = false;
			this.trackBarControlIntensity.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlIntensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlIntensity.Size = new System.Drawing.Size(254, 25);
			this.trackBarControlIntensity.TabIndex = 7;
			this.trackBarControlIntensity.ValueChanged += new System.EventHandler(this.trackBarControlIntensity_ValueChanged);
			// 
			// labelControlIntensity
			// 
			this.labelControlIntensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlIntensity.Location = new System.Drawing.Point(11, 91);
			this.labelControlIntensity.Name = "labelControlIntensity";
			this.labelControlIntensity.Size = new System.Drawing.Size(70, 25);
			this.labelControlIntensity.TabIndex = 6;
			this.labelControlIntensity.Text = "Intensity:";
			// 
			// labelControlContrastValue
			// 
			this.labelControlContrastValue.Appearance.Options.UseTextOptions = true;
			this.labelControlContrastValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlContrastValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlContrastValue.Location = new System.Drawing.Point(347, 60);
			this.labelControlContrastValue.Name = "labelControlContrastValue";
			this.labelControlContrastValue.Size = new System.Drawing.Size(50, 25);
			this.labelControlContrastValue.TabIndex = 5;
			this.labelControlContrastValue.Text = "0";
			// 
			// trackBarControlContrast
			// 
			this.trackBarControlContrast.EditValue = null;
			this.trackBarControlContrast.Location = new System.Drawing.Point(87, 60);
			this.trackBarControlContrast.MenuManager = this.barManagerMain;
			this.trackBarControlContrast.Name = "trackBarControlContrast";
			this.trackBarControlContrast.Properties.AutoSize = false;
			this.trackBarControlContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlContrast.Size = new System.Drawing.Size(254, 25);
			this.trackBarControlContrast.TabIndex = 4;
			this.trackBarControlContrast.ValueChanged += new System.EventHandler(this.trackBarControlContrast_ValueChanged);
			// 
			// labelControlContrast
			// 
			this.labelControlContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlContrast.Location = new System.Drawing.Point(11, 60);
			this.labelControlContrast.Name = "labelControlContrast";
			this.labelControlContrast.Size = new System.Drawing.Size(70, 25);
			this.labelControlContrast.TabIndex = 3;
			this.labelControlContrast.Text = "Contrast:";
			// 
			// labelControlBrightnessValue
			// 
			this.labelControlBrightnessValue.Appearance.Options.UseTextOptions = true;
			this.labelControlBrightnessValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControlBrightnessValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlBrightnessValue.Location = new System.Drawing.Point(347, 29);
			this.labelControlBrightnessValue.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.labelControlBrightnessValue.Name = "labelControlBrightnessValue";
			this.labelControlBrightnessValue.Size = new System.Drawing.Size(50, 25);
			this.labelControlBrightnessValue.TabIndex = 2;
			this.labelControlBrightnessValue.Text = "0";
			// 
			// trackBarControlBrightness
			// 
			this.trackBarControlBrightness.EditValue = null;
			this.trackBarControlBrightness.Location = new System.Drawing.Point(87, 29);
			this.trackBarControlBrightness.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.trackBarControlBrightness.MenuManager = this.barManagerMain;
			this.trackBarControlBrightness.Name = "trackBarControlBrightness";
			this.trackBarControlBrightness.Properties.AutoSize = false;
			this.trackBarControlBrightness.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlBrightness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlBrightness.Size = new System.Drawing.Size(254, 25);
			this.trackBarControlBrightness.TabIndex = 1;
			this.trackBarControlBrightness.ValueChanged += new System.EventHandler(this.trackBarControlBrightness_ValueChanged);
			// 
			// labelControlBrightness
			// 
			this.labelControlBrightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlBrightness.Location = new System.Drawing.Point(11, 29);
			this.labelControlBrightness.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
			this.labelControlBrightness.Name = "labelControlBrightness";
			this.labelControlBrightness.Size = new System.Drawing.Size(70, 25);
			this.labelControlBrightness.TabIndex = 0;
			this.labelControlBrightness.Text = "Brightness:";
			// 
			// groupControlHistogram
			// 
			this.groupControlHistogram.Controls.Add(this.gradientPanelHistogram);
			this.groupControlHistogram.Controls.Add(this.doublebufferPanelHistogram);
			this.groupControlHistogram.Location = new System.Drawing.Point(5, 5);
			this.groupControlHistogram.Name = "groupControlHistogram";
			this.groupControlHistogram.Size = new System.Drawing.Size(408, 240);
			this.groupControlHistogram.TabIndex = 0;
			this.groupControlHistogram.Text = "Histogram";
			// 
			// gradientPanelHistogram
			// 
			this.gradientPanelHistogram.Location = new System.Drawing.Point(11, 213);
			this.gradientPanelHistogram.Margin = new System.Windows.Forms.Padding(3, 1, 3, 9);
			this.gradientPanelHistogram.Name = "gradientPanelHistogram";
			this.gradientPanelHistogram.Size = new System.Drawing.Size(386, 16);
			this.gradientPanelHistogram.TabIndex = 1;
			// 
			// doublebufferPanelHistogram
			// 
			this.doublebufferPanelHistogram.Location = new System.Drawing.Point(11, 32);
			this.doublebufferPanelHistogram.Margin = new System.Windows.Forms.Padding(9, 9, 9, 1);
			this.doublebufferPanelHistogram.Name = "doublebufferPanelHistogram";
			this.doublebufferPanelHistogram.Size = new System.Drawing.Size(386, 178);
			this.doublebufferPanelHistogram.TabIndex = 0;
			this.doublebufferPanelHistogram.Paint += new System.Windows.Forms.PaintEventHandler(this.doublebufferPanelHistogram_Paint);
			// 
			// panelControlMain
			// 
			this.panelControlMain.Controls.Add(this.datamapPanelMain);
			this.panelControlMain.Location = new System.Drawing.Point(12, 47);
			this.panelControlMain.Name = "panelControlMain";
			this.panelControlMain.Size = new System.Drawing.Size(698, 595);
			this.panelControlMain.TabIndex = 6;
			// 
			// datamapPanelMain
			// 
			this.datamapPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.datamapPanelMain.Location = new System.Drawing.Point(2, 2);
			this.datamapPanelMain.Name = "datamapPanelMain";
			this.datamapPanelMain.Size = new System.Drawing.Size(694, 591);
			this.datamapPanelMain.TabIndex = 0;
			this.datamapPanelMain.TabStop = true;
			// 
			// simpleButtonModifyReset
			// 
			this.simpleButtonModifyReset.Location = new System.Drawing.Point(11, 221);
			this.simpleButtonModifyReset.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
			this.simpleButtonModifyReset.Name = "simpleButtonModifyReset";
			this.simpleButtonModifyReset.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonModifyReset.TabIndex = 18;
			this.simpleButtonModifyReset.Text = "Reset";
			this.simpleButtonModifyReset.Click += new System.EventHandler(this.simpleButtonModifyReset_Click);
			// 
			// xformMaskEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1178, 668);
			this.Controls.Add(this.panelControlMain);
			this.Controls.Add(this.panelControlFunction);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MinimumSize = new System.Drawing.Size(1000, 640);
			this.Name = "xformMaskEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Mask Editor";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformMaskEditor_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformMaskEditor_FormClosed);
			this.Load += new System.EventHandler(this.xformMaskEditor_Load);
			this.Shown += new System.EventHandler(this.xformMaskEditor_Shown);
			((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControlFunction)).EndInit();
			this.panelControlFunction.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControlModifiers)).EndInit();
			this.groupControlModifiers.ResumeLayout(false);
			this.groupControlModifiers.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlHistogram)).EndInit();
			this.groupControlHistogram.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControlMain)).EndInit();
			this.panelControlMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Interfaces - Private
		#region InitializeFormContent - Private
		/// <summary>
		/// Sets slider ranges and starting values, binds the display panel to the final datamap,
		/// and attaches worker handlers. It runs from the constructor, before Load builds the
		/// menus.
		/// </summary>
		private void InitializeFormContent()
		{
			// Shows the app-starting cursor until the Shown handler restores the default cursor.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
			
			// Assigning track bar values below would raise ValueChanged. The flag keeps those
			// events from starting a modify run before any image exists.
			m_nDoBlockEvents = true;



			// Initialize the form
			this.Icon = Properties.Resources.icoApplication;



			// Initialize the controls
			panelControlFunction.Dock = DockStyle.Right;
			// Docking is set here instead of in the designer, which placed both panels with
			// absolute positions. The function panel is docked right first, so the main panel
			// fills the space that remains.
			panelControlMain.Dock = DockStyle.Fill;

			// Brightness and contrast cover -100 to 100 with 0 as neutral. Intensity below covers
			// -100 to 500.
			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlBrightness, -100, 100);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlBrightness);
			trackBarControlBrightness.Value = 0;

			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlContrast, -100, 100);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlContrast);
			trackBarControlContrast.Value = 0;

			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlIntensity, -100, 500);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlIntensity);
			trackBarControlIntensity.Value = 0;

			// Gamma covers 10 to 1000 and is stored multiplied by 100, so the range shows as 0.10
			// to 10.00 and the start value 100 shows as 1.00.
			DevExpressx.TrackBarControlx.MinimumMaximum(trackBarControlGamma, 10, 1000);
			DevExpressx.TrackBarControlx.TickFrequency(trackBarControlGamma);
			trackBarControlGamma.Value = 100;

			// The fields are set separately from the sliders because the blocked handlers did not
			// copy the slider values into them.
			m_iBrightness = 0;
			m_iContrast = 0;
			m_iIntensity = 0;
			m_iGamma = 100;
			m_iBlurSize = 0;
			m_iBlurStrength = 0;
			SetExposureGammaBlurLabels();

			// The panel keeps this datamap instance for its whole life. Later code refreshes the
			// panel after refilling the instance instead of rebinding it.
			datamapPanelMain.Initialize(m_cDatamapFinal);
			datamapPanelMain.PointerMode = WinForms.Controls.DatamapPanel.EPointerMode.PointerPan;

			doublebufferPanelHistogram.BorderStyle = BorderStyle.FixedSingle;
			gradientPanelHistogram.BorderStyle = BorderStyle.FixedSingle;



			// Initialize asynchronous functions
			m_backgroundWorkerOpen.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Open);
			// The completion handlers run on the UI thread, so they can touch controls; the DoWork
			// handlers run on a pool thread and touch only datamaps.
			m_backgroundWorkerOpen.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Open);
			m_backgroundWorkerOpen.WorkerReportsProgress = false;
			m_backgroundWorkerOpen.WorkerSupportsCancellation = false;

			m_backgroundWorkerModify.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Modify);
			m_backgroundWorkerModify.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Modify);
			m_backgroundWorkerModify.WorkerReportsProgress = false;
			m_backgroundWorkerModify.WorkerSupportsCancellation = false;

			m_backgroundWorkerSave.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork_Save);
			m_backgroundWorkerSave.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Save);
			m_backgroundWorkerSave.WorkerReportsProgress = false;
			m_backgroundWorkerSave.WorkerSupportsCancellation = false;



			// Update the event log
			EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General,
				MethodInfo.GetCurrentMethod(), "Mask Editor initialized.");



			// The flag is cleared last, so only user changes after this point reach ModifyDatamap.
			m_nDoBlockEvents = false;
		}
		#endregion

		#region InitializeBarManagerMenuStatusbar - Private
		/// <summary>
		/// Builds the image list, menus, toolbar, undo drop-down and status panes inside one
		/// BeginUpdate/EndUpdate pair. Load calls it with events blocked; running it twice would
		/// register the same item IDs again.
		/// </summary>
		private void InitializeBarManagerMenuStatusbar()
		{
			#region Images
			// The images are added in EImageIndex order: 24 menu icons (file 5, undo 1, device
			// modifiers 11, view 6, tools 1), then 5 toolbar icons.
			m_imageCollectionBarManager = new DevExpress.Utils.ImageCollection();

			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileOpen);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileRecent);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileSave);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileSaveAs);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileClose);

			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuEditUndo);

			m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierFlipHorizontal);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierFlipVertical);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierRotateCw);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierRotateCcw);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierRotate180);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierRotateCustom);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierCrop);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierInvert);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierNormalize);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierResample);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgDeviceModifierSize);

			m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewZoomIn);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewZoomOut);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewZoomToFit);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewZoom50);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewZoom100);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgViewZoom200);

			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuToolsFormCenter);

			// Second copies for the toolbar, at indices 24 to 28, matching the
			// IMAGE_INDEX_TOOLBAR_ values.
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileOpen);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileSave);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileSaveAs);
			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuFileClose);

			m_imageCollectionBarManager.AddImage(Properties.Resources.imgMenuEditUndo);



			// The collection is attached before any item is created, so the image indices passed
			// below resolve against it.
			barManagerMain.Images = m_imageCollectionBarManager;
			#endregion



			// The default styles are applied before items are added, so the items pick them up.
			DevExpressx.BarManagerx.DefaultProperties(barManagerMain);
			DevExpressx.Menubarx.DefaultProperties(barMenuMain);
			DevExpressx.Toolbarx.DefaultProperties(barToolbarMain);
			DevExpressx.Statusbarx.DefaultProperties(barStatusbarMain);



			// Batches all item creation, so the bars lay out once at EndUpdate instead of after
			// every item.
			barManagerMain.BeginUpdate();

			#region Menu - Create
			#region Menu - Submenus
			BarSubItem barSubItemFile = DevExpressx.Menubarx.AddBarSubItem(barManagerMain, MENU_ID_FILE, "&File");
			BarSubItem barSubItemEdit = DevExpressx.Menubarx.AddBarSubItem(barManagerMain, MENU_ID_EDIT, "&Edit");
			BarSubItem barSubItemAdjust = DevExpressx.Menubarx.AddBarSubItem(barManagerMain, MENU_ID_ADJUST, "&Adjust");
			BarSubItem barSubItemModify = DevExpressx.Menubarx.AddBarSubItem(barManagerMain, MENU_ID_MODIFY, "&Modify");
			BarSubItem barSubItemView = DevExpressx.Menubarx.AddBarSubItem(barManagerMain, MENU_ID_VIEW, "&View");
			BarSubItem barSubItemTools = DevExpressx.Menubarx.AddBarSubItem(barManagerMain, MENU_ID_TOOLS, "&Tools");
			#endregion

			#region Menu "File"
			BarButtonItem barButtonItemFileOpen = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_OPEN, "&Open...", (int)EImageIndex.IMAGE_INDEX_MENU_FILE_OPEN,
				new BarShortcut(Keys.Control | Keys.O), new ItemClickEventHandler(this.menuFileItemOpen_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarSubItem barSubItemFileOpenRecent = DevExpressx.Menubarx.AddBarSubItem(barManagerMain,
				MENU_ID_FILE_OPENRECENT, "Open &Recent", (int)EImageIndex.IMAGE_INDEX_MENU_FILE_OPENRECENT);
			// All eight recent entries use image index 1, the Open Recent icon. Their text is only
			// a placeholder number.
			BarButtonItem barButtonItemSubmenu00FileOpenRecent1 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_OPENRECENT1, "1", 1, new ItemClickEventHandler(this.menuFileItemOpenRecent1_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			BarButtonItem barButtonItemSubmenu00FileOpenRecent2 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_OPENRECENT2, "2", 1, new ItemClickEventHandler(this.menuFileItemOpenRecent2_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			BarButtonItem barButtonItemSubmenu00FileOpenRecent3 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_OPENRECENT3, "3", 1, new ItemClickEventHandler(this.menuFileItemOpenRecent3_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			BarButtonItem barButtonItemSubmenu00FileOpenRecent4 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_OPENRECENT4, "4", 1, new ItemClickEventHandler(this.menuFileItemOpenRecent4_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			BarButtonItem barButtonItemSubmenu00FileOpenRecent5 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_OPENRECENT5, "5", 1, new ItemClickEventHandler(this.menuFileItemOpenRecent5_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			BarButtonItem barButtonItemSubmenu00FileOpenRecent6 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_OPENRECENT6, "6", 1, new ItemClickEventHandler(this.menuFileItemOpenRecent6_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			BarButtonItem barButtonItemSubmenu00FileOpenRecent7 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_OPENRECENT7, "7", 1, new ItemClickEventHandler(this.menuFileItemOpenRecent7_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			BarButtonItem barButtonItemSubmenu00FileOpenRecent8 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_OPENRECENT8, "8", 1, new ItemClickEventHandler(this.menuFileItemOpenRecent8_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			// Adding the entries to the submenu decides display order; creating the items only
			// registers them with the manager.
			barSubItemFileOpenRecent.AddItem(barButtonItemSubmenu00FileOpenRecent1);
			barSubItemFileOpenRecent.AddItem(barButtonItemSubmenu00FileOpenRecent2);
			barSubItemFileOpenRecent.AddItem(barButtonItemSubmenu00FileOpenRecent3);
			barSubItemFileOpenRecent.AddItem(barButtonItemSubmenu00FileOpenRecent4);
			barSubItemFileOpenRecent.AddItem(barButtonItemSubmenu00FileOpenRecent5);
			barSubItemFileOpenRecent.AddItem(barButtonItemSubmenu00FileOpenRecent6);
			barSubItemFileOpenRecent.AddItem(barButtonItemSubmenu00FileOpenRecent7);
			barSubItemFileOpenRecent.AddItem(barButtonItemSubmenu00FileOpenRecent8);

			BarButtonItem barButtonItemFileSave = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_SAVE, "&Save", (int)EImageIndex.IMAGE_INDEX_MENU_FILE_SAVE,
				new BarShortcut(Keys.Control | Keys.S), new ItemClickEventHandler(this.menuFileItemSave_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemFileSaveAs = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_SAVEAS, "Save &As...", (int)EImageIndex.IMAGE_INDEX_MENU_FILE_SAVEAS,
				new BarShortcut(Keys.Control | Keys.A), new ItemClickEventHandler(this.menuFileItemSaveAs_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemFileClose = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_CLOSE, "&Close", (int)EImageIndex.IMAGE_INDEX_MENU_FILE_CLOSE,
				new BarShortcut(Keys.Control | Keys.X), new ItemClickEventHandler(this.menuFileItemClose_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemFileExit = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_FILE_EXIT, "E&xit", new ItemClickEventHandler(this.menuFileItemExit_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			barSubItemFile.AddItem(barButtonItemFileOpen);
			barSubItemFile.AddItem(barSubItemFileOpenRecent);
			barSubItemFile.AddItem(barButtonItemFileSave);
			barSubItemFile.AddItem(barButtonItemFileSaveAs);
			barSubItemFile.AddItem(barButtonItemFileClose);
			// BeginGroup on the returned link draws a separator above Exit.
			barSubItemFile.AddItem(barButtonItemFileExit).BeginGroup = true;
			#endregion

			#region Menu "Edit"
			BarButtonItem barButtonItemEditUndo = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_EDIT_UNDO, "&Undo", (int)EImageIndex.IMAGE_INDEX_MENU_EDIT_UNDO,
				new BarShortcut(Keys.Control | Keys.Z), new ItemClickEventHandler(this.menuEditItemUndo_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			barSubItemEdit.AddItem(barButtonItemEditUndo);
			#endregion

			#region Menu "Adjust"
			BarButtonItem barButtonItemAdjustFlipHorizontally = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_ADJUST_FLIPHORIZONTALLY, "Flip Horizontally", (int)EImageIndex.IMAGE_INDEX_MENU_ADJUST_FLIPHORIZONTAL, new ItemClickEventHandler(this.menuAdjustItemFlipHorizontally_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemAdjustFlipVertically = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_ADJUST_FLIPVERTICALLY, "Flip Vertically", (int)EImageIndex.IMAGE_INDEX_MENU_ADJUST_FLIPVERTICAL, new ItemClickEventHandler(this.menuAdjustItemFlipVertically_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemAdjustRotate90Clockwise = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_ADJUST_ROTATE90CLOCKWISE, "Rotate 90° Clockwise", (int)EImageIndex.IMAGE_INDEX_MENU_ADJUST_ROTATE90CLOCKWISE, new ItemClickEventHandler(this.menuAdjustItemRotate90Clockwise_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemAdjustRotate90Counterclockwise = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_ADJUST_ROTATE90COUNTERCLOCKWISE, "Rotate 90° Counterclockwise", (int)EImageIndex.IMAGE_INDEX_MENU_ADJUST_ROTATE90COUNTERCLOCKWISE, new ItemClickEventHandler(this.menuAdjustItemRotate90Counterclockwise_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemAdjustRotate180 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_ADJUST_ROTATE180, "Rotate 180°", (int)EImageIndex.IMAGE_INDEX_MENU_ADJUST_ROTATE180, new ItemClickEventHandler(this.menuAdjustItemRotate180_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemModifyRotateCustom = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_ADJUST_ROTATECUSTOM, "Rotate Custom...", (int)EImageIndex.IMAGE_INDEX_MENU_ADJUST_ROTATECUSTOM, new ItemClickEventHandler(this.menuAdjustItemRotateCustom_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			barSubItemAdjust.AddItem(barButtonItemAdjustFlipHorizontally);
			barSubItemAdjust.AddItem(barButtonItemAdjustFlipVertically);
			// A separator splits the flips from the rotations.
			barSubItemAdjust.AddItem(barButtonItemAdjustRotate90Clockwise).BeginGroup = true;
			barSubItemAdjust.AddItem(barButtonItemAdjustRotate90Counterclockwise);
			barSubItemAdjust.AddItem(barButtonItemAdjustRotate180);
			barSubItemAdjust.AddItem(barButtonItemModifyRotateCustom);
			#endregion

			#region Menu "Modify"
			BarButtonItem barButtonItemModifyCrop = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_MODIFY_CROP, "Crop...", (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_CROP, new ItemClickEventHandler(this.menuModifyItemCrop_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemModifyInvert = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_MODIFY_INVERT, "Invert...", (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_INVERT, new ItemClickEventHandler(this.menuModifyItemInvert_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemModifyNormalize = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_MODIFY_NORMALIZE, "Normalize", (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_NORMALIZE, new ItemClickEventHandler(this.menuModifyItemNormalize_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemModifyResample = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_MODIFY_RESAMPLE, "Resample...", (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_RESAMPLE, new ItemClickEventHandler(this.menuModifyItemResample_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemModifySize = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_MODIFY_SIZE, "Size...", (int)EImageIndex.IMAGE_INDEX_MENU_MODIFY_SIZE, new ItemClickEventHandler(this.menuModifyItemSize_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			barSubItemModify.AddItem(barButtonItemModifyCrop);
			barSubItemModify.AddItem(barButtonItemModifyInvert);
			barSubItemModify.AddItem(barButtonItemModifyNormalize);
			barSubItemModify.AddItem(barButtonItemModifyResample);
			barSubItemModify.AddItem(barButtonItemModifySize);
			#endregion

			#region Menu "View"
			BarButtonItem barButtonItemViewZoomIn = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, MENU_ID_VIEW_ZOOMIN,
				"Zoom In", (int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOMIN,
				new BarShortcut(Keys.Control | Keys.Oemplus), new ItemClickEventHandler(this.menuViewItemZoomIn_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemViewZoomOut = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, MENU_ID_VIEW_ZOOMOUT, 
				"Zoom Out", (int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOMOUT,
				new BarShortcut(Keys.Control | Keys.OemMinus), new ItemClickEventHandler(this.menuViewItemZoomOut_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemViewZoomFit = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, MENU_ID_VIEW_ZOOMFIT,
				"Fit on Screen", (int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOMFIT,
				new BarShortcut(Keys.Control | Keys.D0), new ItemClickEventHandler(this.menuViewItemFit_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemViewZoom50 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, MENU_ID_VIEW_ZOOM50,
				"50%", (int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOM50,
				new BarShortcut(Keys.Control | Keys.D5), new ItemClickEventHandler(this.menuViewItem50_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemViewZoom100 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, MENU_ID_VIEW_ZOOM100,
				"100%", (int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOM100,
				new BarShortcut(Keys.Control | Keys.D1), new ItemClickEventHandler(this.menuViewItem100_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			BarButtonItem barButtonItemViewZoom200 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, MENU_ID_VIEW_ZOOM200,
				"200%", (int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOM200,
				new BarShortcut(Keys.Control | Keys.D2), new ItemClickEventHandler(this.menuViewItem200_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			barSubItemView.AddItem(barButtonItemViewZoomIn);
			barSubItemView.AddItem(barButtonItemViewZoomOut);
			barSubItemView.AddItem(barButtonItemViewZoomFit);
			barSubItemView.AddItem(barButtonItemViewZoom50);
			barSubItemView.AddItem(barButtonItemViewZoom100);
			barSubItemView.AddItem(barButtonItemViewZoom200);
			#endregion

			#region Menu "Tools"
			BarButtonItem barButtonItemToolsCenterWindowOnScreen = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain,
				MENU_ID_TOOLS_CENTERWINDOWONSCREEN, "&Center Window On Screen", (int)EImageIndex.IMAGE_INDEX_MENU_TOOLS_CENTERFORM, new ItemClickEventHandler(this.menuToolsItemCenterWindowOnScreen_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			barSubItemTools.AddItem(barButtonItemToolsCenterWindowOnScreen);
			#endregion

			// Only these six top-level submenus are put on the main menu bar; everything else
			// hangs below them.
			barMenuMain.AddItems(new BarItem[] { barSubItemFile, barSubItemEdit, barSubItemAdjust, barSubItemModify, barSubItemView, barSubItemTools });
			#endregion



			#region Toolbar - Create
			#region Popup
			// The drop-down is attached to the toolbar Undo button further down, so it must be
			// built first.
			PopupMenu popupMenuToolbarEditUndo = new PopupMenu();
			popupMenuToolbarEditUndo.Manager = barManagerMain;

			// All ten entries share the empty handler, so clicking one runs no action.
			BarButtonItem barButtonItemUndo0 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_UNDO0, "0", new ItemClickEventHandler(this.toolbarButtonNullHandler_ItemClick));
			BarButtonItem barButtonItemUndo1 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_UNDO1, "1", new ItemClickEventHandler(this.toolbarButtonNullHandler_ItemClick));
			BarButtonItem barButtonItemUndo2 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_UNDO2, "2", new ItemClickEventHandler(this.toolbarButtonNullHandler_ItemClick));
			BarButtonItem barButtonItemUndo3 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_UNDO3, "3", new ItemClickEventHandler(this.toolbarButtonNullHandler_ItemClick));
			BarButtonItem barButtonItemUndo4 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_UNDO4, "4", new ItemClickEventHandler(this.toolbarButtonNullHandler_ItemClick));
			BarButtonItem barButtonItemUndo5 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_UNDO5, "5", new ItemClickEventHandler(this.toolbarButtonNullHandler_ItemClick));
			BarButtonItem barButtonItemUndo6 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_UNDO6, "6", new ItemClickEventHandler(this.toolbarButtonNullHandler_ItemClick));
			BarButtonItem barButtonItemUndo7 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_UNDO7, "7", new ItemClickEventHandler(this.toolbarButtonNullHandler_ItemClick));
			BarButtonItem barButtonItemUndo8 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_UNDO8, "8", new ItemClickEventHandler(this.toolbarButtonNullHandler_ItemClick));
			BarButtonItem barButtonItemUndo9 = DevExpressx.Menubarx.AddBarButtonItem(barManagerMain, POPUPMENU_ID_UNDO9, "9", new ItemClickEventHandler(this.toolbarButtonNullHandler_ItemClick));

			popupMenuToolbarEditUndo.AddItems(new BarItem[] {
				barButtonItemUndo0,
				barButtonItemUndo1,
				barButtonItemUndo2,
				barButtonItemUndo3,
				barButtonItemUndo4,
				barButtonItemUndo5,
				barButtonItemUndo6,
				barButtonItemUndo7,
				barButtonItemUndo8,
				barButtonItemUndo9 });
			#endregion

			#region Toolbar "File"
			// The menu and toolbar items use separate IDs and share handlers through FileOpen,
			// FileSave and the other File methods, so both paths behave the same.
			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_FILE_OPEN,
				(int)EImageIndex.IMAGE_INDEX_TOOLBAR_FILE_OPEN, "Open", false,
				new ItemClickEventHandler(this.toolbarButtonFileOpen_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_FILE_SAVE,
				(int)EImageIndex.IMAGE_INDEX_TOOLBAR_FILE_SAVE, "Save", false,
				new ItemClickEventHandler(this.toolbarButtonFileSave_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_FILE_SAVEAS,
				(int)EImageIndex.IMAGE_INDEX_TOOLBAR_FILE_SAVEAS, "Save As", false,
				new ItemClickEventHandler(this.toolbarButtonFileSaveAs_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_FILE_CLOSE,
				(int)EImageIndex.IMAGE_INDEX_TOOLBAR_FILE_CLOSE, "Close", false,
				new ItemClickEventHandler(this.toolbarButtonFileClose_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			#endregion

			#region Toolbar "Edit"
			// A drop-down button: a click on the button itself runs EditUndo, and the arrow opens
			// the popup built above.
			DevExpressx.Toolbarx.AddBarButtonDropDownItem(barManagerMain, barToolbarMain, TOOLBAR_ID_EDIT_UNDO,
				(int)EImageIndex.IMAGE_INDEX_TOOLBAR_DROP_UNDO, "Undo", true,
				popupMenuToolbarEditUndo, new ItemClickEventHandler(this.toolbarButtonEditUndo_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			#endregion

			#region Toolbar "View"
			// The toolbar zoom buttons reuse the menu zoom icons (indices 17 to 22) instead of
			// having their own copies.
			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain,
				TOOLBAR_ID_VIEW_ZOOMIN, (int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOMIN,
				"Zoom In", true, new ItemClickEventHandler(this.toolbarButtonViewZoomIn_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_ZOOMOUT,
				(int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOMOUT, "Zoom Out", false,
				new ItemClickEventHandler(this.toolbarButtonViewZoomOut_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_ZOOMFIT,
				(int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOMFIT, "Zoom Fit", false,
				new ItemClickEventHandler(this.toolbarButtonViewZoomFit_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_ZOOM50,
				(int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOM50, "Zoom 50%", false,
				new ItemClickEventHandler(this.toolbarButtonViewZoom50_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_ZOOM100,
				(int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOM100, "Zoom 100%", false,
				new ItemClickEventHandler(this.toolbarButtonViewZoom100_ItemClick)); // DevExpress requires ItemClickEventHandler delegate

			DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_VIEW_ZOOM200,
				(int)EImageIndex.IMAGE_INDEX_MENU_VIEW_ZOOM200, "Zoom 200%", false,
				new ItemClickEventHandler(this.toolbarButtonViewZoom200_ItemClick)); // DevExpress requires ItemClickEventHandler delegate
			#endregion
			#endregion



			#region Statusbar - Create
			#region Informational
			// The left-aligned pane shows "Ready" while nothing is open, and shows the file path
			// once a mask is loaded.
			DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_INFORMATION,
					BarItemLinkAlignment.Left, true, "Ready", System.Drawing.StringAlignment.Near,
					"Information", 0);
			#endregion

			#region Datamap
			// The right-aligned panes show source datamap statistics. Their start texts match the
			// placeholders ShowStatusbarInformation writes back when the source is empty.
			DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPDIMENSIONS,
					BarItemLinkAlignment.Right, false, "0×0", System.Drawing.StringAlignment.Center,
					"Datamap Dimensions", 99);

			DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPLOW,
					BarItemLinkAlignment.Right, false, "0", System.Drawing.StringAlignment.Center,
					"Datamap Low Value", 99);

			DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPMIDDLE,
					BarItemLinkAlignment.Right, false, "0", System.Drawing.StringAlignment.Center,
					"Datamap Middle Value", 99);

			DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPHIGH,
					BarItemLinkAlignment.Right, false, "0", System.Drawing.StringAlignment.Center,
					"Datamap High Value", 99);

			DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPRANGE,
					BarItemLinkAlignment.Right, false, "0", System.Drawing.StringAlignment.Center,
					"Datamap Range Value", 99);

			DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPMEMORYUSAGE,
					BarItemLinkAlignment.Right, false, "0 MiB", System.Drawing.StringAlignment.Center,
					"Datamap Memory Usage", 99);
			#endregion
			#endregion
			// The bars are laid out once here, with all items added.
			barManagerMain.EndUpdate();
		}
		#endregion
		#endregion

		#region Events - Form
		/// <summary>
		/// Builds the bars and restores window bounds and list settings. Events are blocked while
		/// doing so, so restoring state does not start work.
		/// </summary>
		private void xformMaskEditor_Load(object sender, EventArgs e)
		{
			m_nDoBlockEvents = true;

			InitializeBarManagerMenuStatusbar();

			// The saved left and top values are passed to a helper that checks them, and only then
			// is the size applied.
			WinForms.Formx.ValidateFormLocation(this, Settings.Forms.MaskEditor.Left, Settings.Forms.MaskEditor.Top);
			this.Size = new System.Drawing.Size(Settings.Forms.MaskEditor.Width, Settings.Forms.MaskEditor.Height);

			// Maximize last, so the restored normal bounds stay as the size the window returns to.
			if (Settings.Forms.MaskEditor.IsMaximized)
				this.WindowState = FormWindowState.Maximized;

			// The recent list is kept per owner; the same owner is used when saving in FormClosed.
			m_cRecentFileList.LoadSettings(RecentFileList.EOwner.MaskEditor);

			// Settings are loaded before the owner is set.
			m_cUndoManager.LoadSettings();
			m_cUndoManager.Owner = UndoManager.EUndoOwner.MaskEditor;

			m_nDoBlockEvents = false;
		}

		/// <summary>
		/// Ends the app-starting cursor set in InitializeFormContent.
		/// </summary>
		private void xformMaskEditor_Shown(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// A close while a modify run is active is refused, so the worker never writes into a
		/// datamap that FileClose has released.
		/// </summary>
		private void xformMaskEditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (m_nIsBackgroundWorkerBusy)
			{
				e.Cancel = true;
				return;
			}

			// Releases the datamaps and resets the UI before the form goes away. Exit runs
			// FileClose once before calling Close, so this call finds the state already cleared.
			FileClose();
		}

		/// <summary>
		/// Releases the workers and images, then saves window placement and the recent list.
		/// </summary>
		private void xformMaskEditor_FormClosed(object sender, FormClosedEventArgs e)
		{
			#region Release - Asynchronous Functions
			// A new delegate built from the same target and method compares equal to the attached
			// one, so these lines detach the handlers added in InitializeFormContent.
			m_backgroundWorkerOpen.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Open);
			m_backgroundWorkerOpen.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Open);
			m_backgroundWorkerOpen.Dispose();

			m_backgroundWorkerModify.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Modify);
			m_backgroundWorkerModify.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Modify);
			m_backgroundWorkerModify.Dispose();

			m_backgroundWorkerSave.DoWork -= new DoWorkEventHandler(backgroundWorker_DoWork_Save);
			m_backgroundWorkerSave.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted_Save);
			m_backgroundWorkerSave.Dispose();
			#endregion

			#region Release - Images
			// The check is needed because the collection only exists once Load has run.
			if (m_imageCollectionBarManager != null)
				m_imageCollectionBarManager.Dispose();
			#endregion

			// A maximized window saves only the flag, which keeps the earlier normal bounds for
			// the next restore. A minimized window saves nothing, so a minimized position is never
			// stored.
			if (this.WindowState == FormWindowState.Maximized)
			{
				Settings.Forms.MaskEditor.IsMaximized = true;
			}
			else if (this.WindowState != FormWindowState.Minimized)
			{
				Settings.Forms.MaskEditor.Left = Location.X;
				Settings.Forms.MaskEditor.Top = Location.Y;
				Settings.Forms.MaskEditor.Width = this.Size.Width;
				Settings.Forms.MaskEditor.Height = this.Size.Height;
				Settings.Forms.MaskEditor.IsMaximized = false;
			}
			// Form settings are written out here. The recent list is saved separately on the next
			// line.
			Settings.Forms.Save();

			m_cRecentFileList.SaveSettings(RecentFileList.EOwner.MaskEditor);
		}
		#endregion

		#region Events - Menu
		#region Menu "File"
		/// <summary>
		/// The menu and toolbar handlers below are thin wrappers. All logic sits in FileOpen,
		/// FileSave, FileSaveAs, FileClose and EditUndo, so both entry points stay consistent.
		/// </summary>
		private void menuFileItemOpen_ItemClick(object sender, ItemClickEventArgs e)
		{
			FileOpen();
		}

		private void menuFileItemOpenRecent1_ItemClick(object sender, ItemClickEventArgs e)
		{
			FileRecent(1);
		}

		/// <summary>
		/// This and the later recent handlers take EventArgs rather than ItemClickEventArgs.
		/// Delegate parameter variance still lets them bind to ItemClickEventHandler.
		/// </summary>
		private void menuFileItemOpenRecent2_ItemClick(object sender, EventArgs e)
		{
			FileRecent(2);
		}

		private void menuFileItemOpenRecent3_ItemClick(object sender, EventArgs e)
		{
			FileRecent(3);
		}

		private void menuFileItemOpenRecent4_ItemClick(object sender, EventArgs e)
		{
			FileRecent(4);
		}

		private void menuFileItemOpenRecent5_ItemClick(object sender, EventArgs e)
		{
			FileRecent(5);
		}

		private void menuFileItemOpenRecent6_ItemClick(object sender, EventArgs e)
		{
			FileRecent(6);
		}

		private void menuFileItemOpenRecent7_ItemClick(object sender, EventArgs e)
		{
			FileRecent(7);
		}

		private void menuFileItemOpenRecent8_ItemClick(object sender, EventArgs e)
		{
			FileRecent(8);
		}


		private void menuFileItemSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			FileSave();
		}

		private void menuFileItemSaveAs_ItemClick(object sender, ItemClickEventArgs e)
		{
			FileSaveAs();
		}


		private void menuFileItemClose_ItemClick(object sender, ItemClickEventArgs e)
		{
			FileClose();
		}

		/// <summary>
		/// Clears the document first and logs the exit, then closes the form, which raises
		/// FormClosing and FormClosed.
		/// </summary>
		private void menuFileItemExit_ItemClick(object sender, ItemClickEventArgs e)
		{
			FileClose();

			EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General,
				MethodInfo.GetCurrentMethod(), Properties.Resources.zFormMain_FileExit_Action_EventLog);

			this.Close();
		}
		#endregion

		#region Menu "Edit"
		private void menuEditItemUndo_ItemClick(object sender, ItemClickEventArgs e)
		{
			EditUndo();
		}
		#endregion

		#region Menu "Adjust"
		/// <summary>
		/// Every Adjust and Modify entry passes its device, a status text and the device type enum
		/// to ModifierAction. Adding a new device entry follows the same three-argument pattern.
		/// </summary>
		private void menuAdjustItemFlipHorizontally_ItemClick(object sender, ItemClickEventArgs e)
		{
			ModifierAction(m_cDeviceExecuteDeviceManager.ModifierFlipHorizontalDevice,
				Properties.Resources.z_DeviceManager_Status_Modifier_FlipHorizontal, DeviceManager.EDeviceType.ModifierFlipHorizontal);
		}

		private void menuAdjustItemFlipVertically_ItemClick(object sender, ItemClickEventArgs e)
		{
			ModifierAction(m_cDeviceExecuteDeviceManager.ModifierFlipVerticalDevice,
				Properties.Resources.z_DeviceManager_Status_Modifier_FlipVertical, DeviceManager.EDeviceType.ModifierFlipVertical);
		}

		private void menuAdjustItemRotate90Clockwise_ItemClick(object sender, ItemClickEventArgs e)
		{
			ModifierAction(m_cDeviceExecuteDeviceManager.ModifierRotateClockwiseDevice,
				Properties.Resources.z_DeviceManager_Status_Modifier_RotateClockwise, DeviceManager.EDeviceType.ModifierRotateClockwise);
		}

		private void menuAdjustItemRotate90Counterclockwise_ItemClick(object sender, ItemClickEventArgs e)
		{
			ModifierAction(m_cDeviceExecuteDeviceManager.ModifierRotateCounterclockwiseDevice,
				Properties.Resources.z_DeviceManager_Status_Modifier_RotateCounterclockwise, DeviceManager.EDeviceType.ModifierRotateCounterclockwise);
		}

		private void menuAdjustItemRotate180_ItemClick(object sender, ItemClickEventArgs e)
		{
			ModifierAction(m_cDeviceExecuteDeviceManager.ModifierRotate180Device,
				Properties.Resources.z_DeviceManager_Status_Modifier_Rotate180, DeviceManager.EDeviceType.ModifierRotate180);
		}

		private void menuAdjustItemRotateCustom_ItemClick(object sender, ItemClickEventArgs e)
		{
			ModifierAction(m_cDeviceExecuteDeviceManager.ModifierRotateCustomDevice,
				Properties.Resources.z_DeviceManager_Status_Modifier_RotateCustom, DeviceManager.EDeviceType.ModifierRotateCustom);
		}
		#endregion

		#region Menu "Modify"
		private void menuModifyItemCrop_ItemClick(object sender, ItemClickEventArgs e)
		{
			ModifierAction(m_cDeviceExecuteDeviceManager.ModifierCropDevice,
				Properties.Resources.z_DeviceManager_Status_Modifier_Crop, DeviceManager.EDeviceType.ModifierCrop);
		}

		private void menuModifyItemInvert_ItemClick(object sender, ItemClickEventArgs e)
		{
			// DoSkipEdit is set on the invert device before ModifierAction calls Edit on it. It is
			// the only device whose DoSkipEdit is set in this form.
			m_cDeviceExecuteDeviceManager.ModifierInvertDevice.DoSkipEdit = true;
			ModifierAction(m_cDeviceExecuteDeviceManager.ModifierInvertDevice,
				Properties.Resources.z_DeviceManager_Status_Modifier_Invert, DeviceManager.EDeviceType.ModifierInvert);
		}

		private void menuModifyItemNormalize_ItemClick(object sender, ItemClickEventArgs e)
		{
			ModifierAction(m_cDeviceExecuteDeviceManager.ModifierNormalizeDevice,
				Properties.Resources.z_DeviceManager_Status_Modifier_Normalize, DeviceManager.EDeviceType.ModifierNormalize);
		}

		private void menuModifyItemResample_ItemClick(object sender, ItemClickEventArgs e)
		{
			ModifierAction(m_cDeviceExecuteDeviceManager.ModifierResampleDevice,
				Properties.Resources.z_DeviceManager_Status_Modifier_Resample, DeviceManager.EDeviceType.ModifierResample);
		}

		private void menuModifyItemSize_ItemClick(object sender, ItemClickEventArgs e)
		{
			ModifierAction(m_cDeviceExecuteDeviceManager.ModifierSizeDevice,
				Properties.Resources.z_DeviceManager_Status_Modifier_Size, DeviceManager.EDeviceType.ModifierSize);
		}
		#endregion

		#region Menu "View"
		/// <summary>
		/// Percent mode is set before zooming, so a view that was in fit mode switches to an
		/// explicit zoom. Refresh repaints at once.
		/// </summary>
		private void menuViewItemZoomIn_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomPercent;
			datamapPanelMain.ZoomIn();
			datamapPanelMain.Refresh();
		}

		private void menuViewItemZoomOut_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomPercent;
			datamapPanelMain.ZoomOut();
			datamapPanelMain.Refresh();
		}

		/// <summary>
		/// Fit mode needs no percentage; the panel works out the scale from its size when it
		/// repaints.
		/// </summary>
		private void menuViewItemFit_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomToFit;
			datamapPanelMain.Refresh();
		}

		/// <summary>
		/// The fixed zoom entries set percent mode and an absolute value, replacing any earlier
		/// zoom-in or zoom-out steps.
		/// </summary>
		private void menuViewItem50_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomPercent;
			datamapPanelMain.ZoomPercent = 50;
			datamapPanelMain.Refresh();
		}

		private void menuViewItem100_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomPercent;
			datamapPanelMain.ZoomPercent = 100;
			datamapPanelMain.Refresh();
		}

		private void menuViewItem200_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomPercent;
			datamapPanelMain.ZoomPercent = 200;
			datamapPanelMain.Refresh();
		}
		#endregion

		#region Menu "Tools"
		/// <summary>
		/// Centering is skipped for a maximized window, which already covers the screen; the action
		/// is logged before the move.
		/// </summary>
		private void menuToolsItemCenterWindowOnScreen_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (this.WindowState != FormWindowState.Maximized)
			{
				EventLog.DataLog.Write(EventLog.DataLog.EEventLevel.Information, EventLog.DataLog.EEventID.Information_General,
					MethodInfo.GetCurrentMethod(), Properties.Resources.zFormMain_Action_ToolsCenterWindow_EventLog);

				DevExpressx.XtraFormx.CenterFormOnScreen(this);
			}
		}
		#endregion
		#endregion

		#region Events - Toolbar
		/// <summary>
		/// Target for the undo drop-down entries; it does nothing.
		/// </summary>
		private void toolbarButtonNullHandler_ItemClick(object sender, ItemClickEventArgs e)
		{
		}

		#region Toolbar "File"
		private void toolbarButtonFileOpen_ItemClick(object sender, ItemClickEventArgs e)
		{
			FileOpen();
		}

		private void toolbarButtonFileSave_ItemClick(object sender, ItemClickEventArgs e)
		{
			FileSave();
		}

		private void toolbarButtonFileSaveAs_ItemClick(object sender, ItemClickEventArgs e)
		{
			FileSaveAs();
		}


		private void toolbarButtonFileClose_ItemClick(object sender, ItemClickEventArgs e)
		{
			FileClose();
		}
		#endregion

		#region Toolbar "Edit"
		private void toolbarButtonEditUndo_ItemClick(object sender, ItemClickEventArgs e)
		{
			EditUndo();
		}
		#endregion

		#region Toolbar "View"
		/// <summary>
		/// The toolbar zoom handlers repeat the menu zoom logic line for line, so a change to one
		/// set should be made in the other too.
		/// </summary>
		private void toolbarButtonViewZoomIn_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomPercent;
			datamapPanelMain.ZoomIn();
			datamapPanelMain.Refresh();
		}

		private void toolbarButtonViewZoomOut_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomPercent;
			datamapPanelMain.ZoomOut();
			datamapPanelMain.Refresh();
		}

		private void toolbarButtonViewZoomFit_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomToFit;
			datamapPanelMain.Refresh();
		}

		private void toolbarButtonViewZoom50_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomPercent;
			datamapPanelMain.ZoomPercent = 50;
			datamapPanelMain.Refresh();
		}

		private void toolbarButtonViewZoom100_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomPercent;
			datamapPanelMain.ZoomPercent = 100;
			datamapPanelMain.Refresh();
		}

		private void toolbarButtonViewZoom200_ItemClick(object sender, ItemClickEventArgs e)
		{
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomPercent;
			datamapPanelMain.ZoomPercent = 200;
			datamapPanelMain.Refresh();
		}
		#endregion
		#endregion

		#region Events - Function Items
		/// <summary>
		/// The slider handlers share one pattern: back out when events are blocked, copy the value
		/// into its field, update the labels, then start a re-derive. If a run is already active,
		/// ModifyDatamap drops the request; the field keeps the new value, but the image shows it
		/// only after the next trigger.
		/// </summary>
		private void trackBarControlBrightness_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_iBrightness = trackBarControlBrightness.Value;
			SetExposureGammaBlurLabels();
			ModifyDatamap();
		}

		private void trackBarControlContrast_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_iContrast = trackBarControlContrast.Value;
			SetExposureGammaBlurLabels();
			ModifyDatamap();
		}

		private void trackBarControlIntensity_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_iIntensity = trackBarControlIntensity.Value;
			SetExposureGammaBlurLabels();
			ModifyDatamap();
		}

		private void trackBarControlGamma_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_iGamma = trackBarControlGamma.Value;
			SetExposureGammaBlurLabels();
			ModifyDatamap();
		}

		private void trackBarControlBlurSize_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_iBlurSize = trackBarControlBlurSize.Value;
			SetExposureGammaBlurLabels();
			ModifyDatamap();
		}

		private void trackBarControlBlurStrength_ValueChanged(object sender, EventArgs e)
		{
			if (m_nDoBlockEvents)
				return;

			m_iBlurStrength = trackBarControlBlurStrength.Value;
			SetExposureGammaBlurLabels();
			ModifyDatamap();
		}

		/// <summary>
		/// Resets the sliders with events blocked, then starts one re-derive explicitly, because
		/// the blocked handlers do not start it.
		/// </summary>
		private void simpleButtonModifyReset_Click(object sender, EventArgs e)
		{
			SetExposureGammaBlurDefault();
			SetExposureGammaBlurLabels();
			ModifyDatamap();
		}
		#endregion

		#region Events - Functions
		#region FileOpen - Private
		/// <summary>
		/// Asks for a file, clears the current data and sliders, and starts the open worker. The
		/// worker's completion handler redraws and reports errors.
		/// </summary>
		private void FileOpen()
		{
			if (m_nIsBackgroundWorkerBusy)
				return;

			// The dialog filter limits the choice to 8-bit grayscale image types.
			string zFilespec = FileDialogx.GetImageOpenFilespec(Properties.Resources.zOpenFileDialog_Title_ImageMask, FileFilter.FilterImageGray8Open);
			// A cancelled dialog returns an empty path. The current path is kept in that case.
			if (string.IsNullOrEmpty(zFilespec))
				return;
			// The path is stored before the worker starts, because backgroundWorker_DoWork_Open
			// reads it from the field.
			m_zFilespec = zFilespec;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			DevExpressx.SplashScreenManagerx.ShowWaitForm(this, "Opening...");

			// Both datamaps are emptied on the UI thread before loading, so the panel does not
			// show stale data while the worker fills them.
			m_cDatamapSource.Release();
			m_cDatamapFinal.Release();

			// Slider reset happens with events blocked, so a new file always starts with neutral
			// exposure and gamma and no modify run.
			SetExposureGammaBlurDefault();

			datamapPanelMain.Default();
			datamapPanelMain.PointerMode = WinForms.Controls.DatamapPanel.EPointerMode.PointerPan;

			// The wait form and wait cursor stay up until backgroundWorker_RunWorkerCompleted_Open
			// closes them.
			m_backgroundWorkerOpen.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on a pool thread. It reads the file into the source as grayscale, then copies it to
		/// the final datamap, so the display starts out showing the unmodified image. Result false
		/// marks a failure at either step.
		/// </summary>
		private void backgroundWorker_DoWork_Open(object sender, DoWorkEventArgs e)
		{
			if (Datamapx.LoadNewImageByFileExtension(m_zFilespec, m_cDatamapSource, ColorComponents.EColorComponent.Grayscale) == false)
			{
				e.Result = false;
				return;
			}

			// Without this copy, the panel and histogram, which read the final datamap, would stay
			// empty until the first modify run.
			if (m_cDatamapFinal.Clone(m_cDatamapSource) == false)
			{
				e.Result = false;
				return;
			}

			e.Result = true;
		}

		/// <summary>
		/// Runs on the UI thread. The view, histogram and status bar are refreshed even after a
		/// failure, so they show whatever state the datamaps were left in.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted_Open(object sender, RunWorkerCompletedEventArgs e)
		{
			// A newly opened image is shown fitted to the panel.
			datamapPanelMain.ZoomMode = WinForms.Controls.DatamapPanel.EZoomMode.ZoomToFit;
			datamapPanelMain.Refresh();

			DrawHistogram();

			ShowStatusbarInformation();

			DevExpressx.SplashScreenManagerx.CloseWaitForm();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			// The short-circuit matters: reading e.Result when e.Error is set throws. An exception
			// in DoWork is therefore reported by the first test alone.
			if (e.Error != null || (bool)e.Result == false)
				DevExpressx.MessageBoxx.Exclamation("An error occurred opening the file.");
		}
		#endregion

		#region FileRecent - Private
		private void FileRecent(int iItemNumber)
		{
		}
		#endregion

		#region FileSave - Private
		/// <summary>
		/// Writes the final datamap to m_zFilespec on the save worker. With no path set, for
		/// example after FileClose, it does nothing.
		/// </summary>
		private void FileSave()
		{
			if (string.IsNullOrEmpty(m_zFilespec))
				return;

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			DevExpressx.SplashScreenManagerx.ShowWaitForm(this, "Saving...");

			m_backgroundWorkerSave.RunWorkerAsync();
		}

		/// <summary>
		/// Picks the encoder from the file extension. For example "mask.PNG" becomes ".png" and is
		/// written as 8-bit grayscale PNG. An extension outside these five cases sets Result false,
		/// and the completion handler reports an error.
		/// </summary>
		private void backgroundWorker_DoWork_Save(object sender, DoWorkEventArgs e)
		{
			string zExtension = Extension.GetExtension(m_zFilespec);
			if (string.IsNullOrEmpty(zExtension))
			{
				e.Result = false;
				return;
			}
			// Lower-casing makes the match case-insensitive. The cases compare against dotted
			// extensions, so an extension such as ".jpeg" or ".tiff" falls to default.
			zExtension = zExtension.ToLower();
			switch (zExtension)
			{
				// BMP and GIF are written as 8-bit indexed images, while JPG, PNG and TIF use
				// 8-bit grayscale formats.
				case ".bmp":
					if (Datamapx.SaveImageByWICImageFormat(m_zFilespec, WICImage.Common.EWICImageExportFormat.BmpIndexed8,
						m_cDatamapFinal, ColorComponents.EColorComponent.Grayscale, false) == false)
					{
						e.Result = false;
						return;
					}
					break;

				case ".gif":
					if (Datamapx.SaveImageByWICImageFormat(m_zFilespec, WICImage.Common.EWICImageExportFormat.GifIndexed8,
						m_cDatamapFinal, ColorComponents.EColorComponent.Grayscale, false) == false)
					{
						e.Result = false;
						return;
					}
					break;

				case ".jpg":
					if (Datamapx.SaveImageByWICImageFormat(m_zFilespec, WICImage.Common.EWICImageExportFormat.JpgGrayscale8,
						m_cDatamapFinal, ColorComponents.EColorComponent.Grayscale, false) == false)
					{
						e.Result = false;
						return;
					}
					break;

				case ".png":
					if (Datamapx.SaveImageByWICImageFormat(m_zFilespec, WICImage.Common.EWICImageExportFormat.PngGrayscale8,
						m_cDatamapFinal, ColorComponents.EColorComponent.Grayscale, false) == false)
					{
						e.Result = false;
						return;
					}
					break;

				case ".tif":
					if (Datamapx.SaveImageByWICImageFormat(m_zFilespec, WICImage.Common.EWICImageExportFormat.TifGrayscale8,
						m_cDatamapFinal, ColorComponents.EColorComponent.Grayscale, false) == false)
					{
						e.Result = false;
						return;
					}
					break;

				default:
					e.Result = false;
					return;
			}
			e.Result = true;
		}

		/// <summary>
		/// Closes the wait UI opened by FileSave. The Error test comes first for the same reason as
		/// in the open completion handler.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted_Save(object sender, RunWorkerCompletedEventArgs e)
		{
			DevExpressx.SplashScreenManagerx.CloseWaitForm();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

			if (e.Error != null || (bool)e.Result == false)
				DevExpressx.MessageBoxx.Exclamation("An error occurred saving the file.");
		}
		#endregion

		#region FileSaveAs - Private
		/// <summary>
		/// Only a non-empty final datamap can be saved. The dialog is seeded with the current path.
		/// </summary>
		private void FileSaveAs()
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapFinal))
				return;

			string zFilespec = FileDialogx.GetImageSaveFilespec(Properties.Resources.zFileDialogx_GetMaskSaveFilespec_Title, FileFilter.FilterImageGray8Save, m_zFilespec);
			if (string.IsNullOrEmpty(zFilespec))
				return;
			// The new path is kept before saving, so later saves, and the status bar after the
			// next refresh, use the new name even if this save fails.
			m_zFilespec = zFilespec;

			FileSave();
		}
		#endregion

		#region FileClose - Private
		/// <summary>
		/// Clears the document and returns the UI to its empty state. When a modify run is active
		/// it does nothing, so the worker never sees a released datamap.
		/// </summary>
		private void FileClose()
		{
			if (m_nIsBackgroundWorkerBusy)
				return;

			// A null path makes FileSave return early.
			m_zFilespec = null;

			m_cDatamapSource.Release();
			m_cDatamapFinal.Release();

			SetExposureGammaBlurDefault();

			// The panel is cleared, reset to defaults and redrawn, so no image from the released
			// datamap stays on screen.
			datamapPanelMain.Clear();
			datamapPanelMain.Default();
			datamapPanelMain.Draw();
			datamapPanelMain.Refresh();

			// Undo history refers to the closed image, so it is dropped with it.
			m_cUndoManager.Clear();

			// With the final datamap empty, the paint handler draws only the grid, and the status
			// bar returns to its placeholders.
			DrawHistogram();

			ShowStatusbarInformation();
		}
		#endregion

		#region EditUndo - Private
		private void EditUndo()
		{
		}
		#endregion

		#region ModifierAction - Private
		/// <summary>
		/// Applies a device to the source image and then rebuilds the final one. It needs a loaded
		/// source and no active modify run. The progress form runs only when the device's Edit
		/// returns true.
		/// </summary>
		private void ModifierAction(BDevice cBDevice, string zStatusbarInformationText, DeviceManager.EDeviceType eDeviceType)
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
				return;

			if (m_nIsBackgroundWorkerBusy)
				return;

			// The device is pointed at the source, not the final datamap, so the slider
			// adjustments are applied on top of its result in ModifyDatamap.
			cBDevice.Datamap = m_cDatamapSource;

			// Edit receives null as its argument. A false return skips the progress form.
			bool nResult = cBDevice.Edit(null);
			if (nResult == true)
			{
				using (DeviceExecute.xformProgress cxformProgress = new DeviceExecute.xformProgress())
				{
					cxformProgress.dlgDevice = cBDevice;
					cxformProgress.dlgDeviceManager = m_cDeviceExecuteDeviceManager;
					cxformProgress.dlgDeviceManagerDeviceType = eDeviceType;
					cxformProgress.ShowDialog();
				}
			}

			// This runs whether or not the device ran, so the final datamap is rebuilt from the
			// source after every device action.
			ModifyDatamap();
		}
		#endregion

		#region ModifyDatamap - Private
		/// <summary>
		/// Starts one re-derive of the final datamap from the source. It does nothing with no image
		/// loaded, and drops the request if a run is already active.
		/// </summary>
		private void ModifyDatamap()
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
				return;

			if (m_nIsBackgroundWorkerBusy)
				return;

			// The flag is raised before RunWorkerAsync, so a second trigger arriving before the
			// worker starts is rejected. The completion handler clears it.
			m_nIsBackgroundWorkerBusy = true;
			m_backgroundWorkerModify.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on a pool thread and reads the slider fields as they are at that moment. Cloning
		/// first means each run starts from the source, so settings replace earlier runs instead of
		/// stacking.
		/// </summary>
		private void backgroundWorker_DoWork_Modify(object sender, DoWorkEventArgs e)
		{
			m_cDatamapFinal.Clone(m_cDatamapSource);

			// Exposure uses brightness, contrast and intensity, where 0 leaves a value unchanged
			// by intent. The last argument is null here.
			m_cExposure.Execute(m_cDatamapFinal, m_iBrightness, m_iContrast, m_iIntensity, null);

			// Gamma receives the stored value multiplied by 100 (100 is 1.00). The null is cast to
			// BackgroundWorker to select that overload.
			m_cGamma.Execute(m_cDatamapFinal, m_iGamma, (BackgroundWorker)null);
		}

		/// <summary>
		/// Runs on the UI thread. The panel is redrawn from the final datamap, the histogram and
		/// status bar are refreshed, and the busy flag is cleared last, so a new run cannot start
		/// while this refresh is in progress.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted_Modify(object sender, RunWorkerCompletedEventArgs e)
		{
			datamapPanelMain.Draw();
			datamapPanelMain.Refresh();

			DrawHistogram();

			ShowStatusbarInformation();

			m_nIsBackgroundWorkerBusy = false;
		}
		#endregion

		#region DrawHistogram - Private
		/// <summary>
		/// Fills the bin array from the final datamap, passing the histogram panel's client height.
		/// Refresh then repaints the panel, which reads the array.
		/// </summary>
		private void DrawHistogram()
		{
			m_cDatamapFinal.Histogram(false, m_laHistogramDataset, HISTOGRAM_POINTS, doublebufferPanelHistogram.ClientSize.Height);

			doublebufferPanelHistogram.Refresh();
		}

		/// <summary>
		/// Draws an 8-by-8 background grid. When a final datamap exists, it also draws one vertical
		/// bar per pixel column, rising from the bottom edge.
		/// </summary>
		private void doublebufferPanelHistogram_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int iSource;
			int iDestination;
			int iWidth = doublebufferPanelHistogram.ClientSize.Width;
			int iHeight = doublebufferPanelHistogram.ClientSize.Height;
			// Grid spacing is one eighth of each client dimension. For example, a width of 384
			// gives a spacing of 48 and vertical lines at 48, 96 and so on up to 336.
			int iVerticalSegmentSize = iWidth / 8;
			int iHorizontalSegmentSize = iHeight / 8;

			// The grid pen is a slightly lighter shade of the panel's own back colour.
			using (System.Drawing.Pen cPen = new System.Drawing.Pen(Colorx.Brighten(doublebufferPanelHistogram.BackColor, 15)))
			{
				iSource = iVerticalSegmentSize;
				while (iSource < iWidth)
				{
					e.Graphics.DrawLine(cPen, iSource, 0, iSource, iHeight);
					iSource += iVerticalSegmentSize;
				}

				iSource = iHorizontalSegmentSize;
				while (iSource < iHeight)
				{
					e.Graphics.DrawLine(cPen, 0, iSource, iWidth, iSource);
					iSource += iHorizontalSegmentSize;
				}
			}

			// With no image, only the grid is painted.
			if (Datamap.IsNullOrEmpty(m_cDatamapFinal))
				return;

			float fScale = 256f;
			float fWidth = iWidth;
			iDestination = 0;
			for (iSource = 0; iSource < iWidth; iSource++)
			{
				// Maps pixel columns onto the 256 bins. With a width of 384 the factor is 256/384,
				// so column 0 reads bin 0, column 3 reads bin 2, and column 383 reads bin 255.
				// Because iSource stays below the width, the index stays below 256.
				iDestination = (int)(iSource * (fScale / fWidth));
				// The bar runs from the bottom edge up by the bin value. A value of 40 in a panel
				// 176 high ends at y 136.
				e.Graphics.DrawLine(System.Drawing.Pens.RoyalBlue, iSource, iHeight, iSource, (int)(iHeight - m_laHistogramDataset[iDestination]));
			}
		}
		#endregion

		#region SetExposureGammaBlurDefault - Private
		/// <summary>
		/// Puts exposure and gamma back to neutral in both fields and sliders, with events blocked
		/// so no modify run starts. Callers that need the image rebuilt, such as the Reset button,
		/// call ModifyDatamap afterwards.
		/// </summary>
		private void SetExposureGammaBlurDefault()
		{
			m_nDoBlockEvents = true;

			#region Set Exposure - Default
			m_iBrightness = 0;
			m_iContrast = 0;
			m_iIntensity = 0;
			trackBarControlBrightness.Value = m_iBrightness;
			trackBarControlContrast.Value = m_iContrast;
			trackBarControlIntensity.Value = m_iIntensity;
			#endregion

			#region Set Gamma - Default
			m_iGamma = 100;
			trackBarControlGamma.Value = m_iGamma;
			#endregion

			#region Set Blur - Default
			// The blur fields are not changed here. Their current values are only written back to
			// the blur sliders.
			trackBarControlBlurSize.Value = m_iBlurSize;
			trackBarControlBlurStrength.Value = m_iBlurStrength;
			#endregion

			SetExposureGammaBlurLabels();

			m_nDoBlockEvents = false;
		}
		#endregion

		#region SetExposureGammaBlurLabels - Private
		/// <summary>
		/// Shows each stored modifier value beside its slider. The values come from the fields, not
		/// the controls, so it is correct whenever the fields are.
		/// </summary>
		private void SetExposureGammaBlurLabels()
		{
			labelControlBrightnessValue.Text = Convert.ToString(m_iBrightness);
			labelControlContrastValue.Text = Convert.ToString(m_iContrast);
			labelControlIntensityValue.Text = Convert.ToString(m_iIntensity);

			// Gamma is shown divided by 100 with two decimals. For example, 100 shows as "1.00",
			// 10 as "0.10" and 1000 as "10.00".
			labelControlGammaValue.Text = string.Format("{0:##0.00}", m_iGamma / 100.0f);

			labelControlBlurSizeValue.Text = Convert.ToString(m_iBlurSize);
			labelControlBlurStrengthValue.Text = Convert.ToString(m_iBlurStrength);
		}
		#endregion

		#region SetInterfaceOpen - Private
		private void SetInterfaceOpen(bool nOpen)
		{
		}
		#endregion

		#region ShowStatusbarInformation - Private
		/// <summary>
		/// Fills the status panes from the source datamap, so the numbers describe the file as
		/// loaded and do not change with the sliders. With no source, every pane goes back to its
		/// creation placeholder.
		/// </summary>
		private void ShowStatusbarInformation()
		{
			if (Datamap.IsNullOrEmpty(m_cDatamapSource))
			{
				DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_INFORMATION, "Ready");

				DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPDIMENSIONS, "0×0");
				DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPLOW, "0");
				DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPMIDDLE, "0");
				DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPHIGH, "0");
				DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPRANGE, "0");
				DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPMEMORYUSAGE, "0 MiB");
				return;
			}

			// The information pane shows the current path, which after Save As is the new name.
			DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_INFORMATION, m_zFilespec);

			// The numeric values go through the accuracy formatting preference, and the memory
			// size through a formatter.
			DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPDIMENSIONS, m_cDatamapSource.FormattedDimensions);
			DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPLOW, Settings.Preferences.AccuracyDecimalPlacesFormatValue(m_cDatamapSource.Low));
			DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPMIDDLE, Settings.Preferences.AccuracyDecimalPlacesFormatValue(m_cDatamapSource.Middle));
			DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPHIGH, Settings.Preferences.AccuracyDecimalPlacesFormatValue(m_cDatamapSource.High));
			DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPRANGE, Settings.Preferences.AccuracyDecimalPlacesFormatValue(m_cDatamapSource.Range));
			DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPMEMORYUSAGE, Stringx.FormatMemorySize(m_cDatamapSource.MemoryUsage));
		}
		#endregion
		#endregion
	}
}
