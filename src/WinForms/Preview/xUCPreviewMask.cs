/*
 * Wraps a PreviewMaskPanel in a DevExpress bar manager that holds one toolbar and one status bar.
 * The constructor only lays out the controls, and the bars stay empty until Initialize runs once
 * with a non-empty datamap and mask. Initialize fills the image collection, adds the bar items,
 * initialises the panel and then subscribes to its events. After that, control runs in two
 * directions: toolbar clicks set a panel property and usually call Draw and Refresh, while the
 * panel's state events check the matching toolbar items. Mouse moves over the panel fill the
 * status readouts, and Dispose removes the subscriptions before the bar manager's container is
 * disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.Utils;
using QUAMERA.HMES.WinForms.Controls;


namespace QUAMERA.HMES.WinForms.Preview
{
    /// <summary>
    /// The UserControl around PreviewMaskPanel, as xUCPreviewDatamap is around
    /// PreviewDatamapPanel: a toolbar for zoom, pan, pointer, render mode, normalize, screenshot
    /// and the datamap / mask / overlay view, and a status bar with build time, pointer position,
    /// the datamap and mask values under the pointer, dimensions and pops.
    /// </summary>
    [ToolboxBitmap(typeof(UserControl))]
    [ToolboxItem(true)]
    [ToolboxItemFilter("System.Windows.Forms")]
    [Description("Provides a 2D Mask Preview UserControl.")]
    internal class xUCPreviewMask : XtraUserControl
    {
        /// <summary>
        /// The values are positions in m_imageCollectionMain and are cast to int as the image index
        /// of each toolbar item. Initialize adds one image per member in this exact order, so a new
        /// member needs a new image added at the same position, or every later button shows the
        /// wrong icon.
        /// </summary>
        private enum EImageIndex
        {
            IMAGE_INDEX_TOOLBAR_REALTIMEPREVIEW = 0,
            IMAGE_INDEX_TOOLBAR_ZOOMTOFIT,
            IMAGE_INDEX_TOOLBAR_ZOOMPERCENT,
            IMAGE_INDEX_TOOLBAR_ZOOMIN,
            IMAGE_INDEX_TOOLBAR_ZOOMOUT,
            IMAGE_INDEX_TOOLBAR_PANCENTER,
            IMAGE_INDEX_TOOLBAR_PANORIGIN,
            IMAGE_INDEX_TOOLBAR_POINTERDEFAULT,
            IMAGE_INDEX_TOOLBAR_POINTERPAN,
            IMAGE_INDEX_TOOLBAR_RENDERMODE,
            IMAGE_INDEX_TOOLBAR_NORMALIZE,
            IMAGE_INDEX_TOOLBAR_SCREENSHOT,
            IMAGE_INDEX_TOOLBAR_VIEWDATAMAP,
            IMAGE_INDEX_TOOLBAR_VIEWMASK,
            IMAGE_INDEX_TOOLBAR_VIEWOVERLAY,
        }

        /// <summary>
        /// This stays null until Initialize gets past its datamap check, which is why DisposeCore
        /// tests it before disposing. Once created, it is handed to barManagerMain as its Images.
        /// </summary>
        private ImageCollection m_imageCollectionMain;

        /// <summary>
        /// Each ID is passed to the toolbar helper when its item is added, and the same string is
        /// passed again later to read or change that item's checked state, enabled state or
        /// caption, so the IDs must stay unique within barManagerMain.
        /// </summary>
        private const string TOOLBAR_ID_REALTIMEPREVIEW = "ID_ToolbarRealTimePreview";
        private const string TOOLBAR_ID_ZOOMTOFIT = "ID_ToolbarZoomToFit";
        private const string TOOLBAR_ID_ZOOMPERCENT = "ID_ToolbarZoomPercent";
        private const string TOOLBAR_ID_ZOOMIN = "ID_ToolbarZoomIn";
        private const string TOOLBAR_ID_ZOOMOUT = "ID_ToolbarZoomOut";
        /// <summary>
        /// The zoom level item is a label with no image and no click handler; its caption is either
        /// "Fit" or the zoom percent followed by "%".
        /// </summary>
        private const string TOOLBAR_ID_ZOOMLEVEL = "ID_ToolbarZoomLevel";
        private const string TOOLBAR_ID_PANCENTER = "ID_ToolbarPanCenter";
        private const string TOOLBAR_ID_PANORIGIN = "ID_ToolbarPanOrigin";
        private const string TOOLBAR_ID_POINTERDEFAULT = "ID_ToolbarPointerDefault";
        private const string TOOLBAR_ID_POINTERPAN = "ID_ToolbarPointerPan";
        private const string TOOLBAR_ID_RENDERMODE = "ID_ToolbarRenderMode";
        private const string TOOLBAR_ID_NORMALIZE = "ID_ToolbarNormalize";
        private const string TOOLBAR_ID_SCREENSHOT = "ID_ToolbarScreenshot";
        private const string TOOLBAR_ID_VIEWDATAMAP = "ID_ToolbarViewDatamap";
        private const string TOOLBAR_ID_VIEWMASK = "ID_ToolbarViewMask";
        private const string TOOLBAR_ID_VIEWOVERLAY = "ID_ToolbarViewOverlay";

        /// <summary>
        /// Check items passed the same group number are registered together with the toolbar
        /// helper: the two zoom modes, the two pointer modes and the three view modes.
        /// </summary>
        private int TOOLBAR_GROUP_NONE = 0;
        /// <summary>
        /// Items in group NONE (real-time preview, render mode, normalize) toggle on their own,
        /// while the check items in groups 1 to 3 belong to one of the sets named above.
        /// </summary>
        private int TOOLBAR_GROUP_ZOOM = 1;
        private int TOOLBAR_GROUP_POINTER = 2;
        private int TOOLBAR_GROUP_VIEW = 3;

        /// <summary>
        /// These status IDs are used the same way as the toolbar IDs: each is given once to
        /// AddBarStaticItem and later to Statusbarx.Caption to replace the text.
        /// </summary>
        private const string STATUSBAR_ID_BUILDTIME = "ID_StatusbarBuildTime";
        private const string STATUSBAR_ID_MOUSEXCOORDINATE = "ID_StatusbarMouseXCoordinate";
        private const string STATUSBAR_ID_MOUSEYCOORDINATE = "ID_StatusbarMouseYCoordinate";
        private const string STATUSBAR_ID_DATAMAPXYVALUE = "ID_StatusbarDatamapXYValue";
        private const string STATUSBAR_ID_MASKXYVALUE = "ID_StatusbarMaskXYValue";
        private const string STATUSBAR_ID_DATAMAPDIMENSIONS = "ID_StatusbarDatamapDimensions";
        private const string STATUSBAR_ID_POPS = "ID_StatusbarPops";

        /// <summary>
        /// This is set from Settings.Preferences.RealTimePreview in Initialize and afterwards only
        /// by the real-time toolbar button, so it reads false if Initialize was never called or
        /// returned early.
        /// </summary>
        private bool m_nIsRealTimePreview;

        /// <summary>
        /// The container that owns barManagerMain; Dispose disposes it after DisposeCore.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// These four panels form a two-pixel frame around the preview panel, and the GotFocus and
        /// LostFocus handlers switch them together.
        /// </summary>
        private FocusPanel focusPanelTop;
        private FocusPanel focusPanelLeft;
        private FocusPanel focusPanelRight;
        private FocusPanel focusPanelBottom;
        private PreviewMaskPanel previewMaskPanelMain;
        /// <summary>
        /// Created in InitializeComponent with the components container, so its lifetime ends when
        /// components is disposed.
        /// </summary>
        private BarManager barManagerMain;
        private Bar barToolbarMain;
        private Bar barStatusbarMain;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        /// <summary>
        /// Only the designer layout is built here; the toolbar and status bar have no items until
        /// Initialize is called.
        /// </summary>
        public xUCPreviewMask()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives the owner direct access to the panel. The toolbar follows the panel's state events
        /// only after Initialize has subscribed to them.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PreviewMaskPanel PreviewMaskPanel
        {
            get { return this.previewMaskPanelMain; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsRealTimePreview
        {
            get { return m_nIsRealTimePreview; }
        }

        /// <summary>
        /// This returns false and does nothing when either map is null or empty. Otherwise it builds
        /// the toolbar and status bar, initialises the panel with the datamap and its mask,
        /// subscribes to the panel's events and sets the initial button states. It should be called
        /// once, because calling it again would add the items and subscriptions a second time.
        /// </summary>
        public bool Initialize(Datamap cDatamap, Datamap cMask)
        {
            // Returning here leaves the bars empty and m_imageCollectionMain null, and no panel
            // events are subscribed, so the control shows no toolbar or status items.
            if (Datamap.IsNullOrEmpty(cDatamap) || Datamap.IsNullOrEmpty(cMask)) { return false; }

            // The images must be added in exactly the order of EImageIndex.
            m_imageCollectionMain = new ImageCollection();
            m_imageCollectionMain.AddImage(Properties.Resources.imgRealtimePreview);                    // IMAGE_INDEX_TOOLBAR_REALTIMEPREVIEW
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewZoomToFit);                      // IMAGE_INDEX_TOOLBAR_ZOOMTOFIT
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewZoom);                           // IMAGE_INDEX_TOOLBAR_ZOOMPERCENT
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewZoomIn);                         // IMAGE_INDEX_TOOLBAR_ZOOMIN
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewZoomOut);                        // IMAGE_INDEX_TOOLBAR_ZOOMOUT
            m_imageCollectionMain.AddImage(Properties.Resources.imgPanResetCenter);                     // IMAGE_INDEX_TOOLBAR_PANCENTER
            m_imageCollectionMain.AddImage(Properties.Resources.imgPanResetOrigin);                     // IMAGE_INDEX_TOOLBAR_PANORIGIN
            m_imageCollectionMain.AddImage(Properties.Resources.imgToolsPointer);                       // IMAGE_INDEX_TOOLBAR_POINTERDEFAULT
            m_imageCollectionMain.AddImage(Properties.Resources.imgToolsPan);                           // IMAGE_INDEX_TOOLBAR_POINTERPAN
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewColorset);                       // IMAGE_INDEX_TOOLBAR_RENDERMODE
            m_imageCollectionMain.AddImage(Properties.Resources.imgDeviceModifierNormalize);            // IMAGE_INDEX_TOOLBAR_NORMALIZE
            m_imageCollectionMain.AddImage(Properties.Resources.imgMenuToolsFileScreenshot);            // IMAGE_INDEX_TOOLBAR_SCREENSHOT
            m_imageCollectionMain.AddImage(Properties.Resources.imgMaskViewModeBase);                   // IMAGE_INDEX_TOOLBAR_VIEWDATAMAP
            m_imageCollectionMain.AddImage(Properties.Resources.imgMaskViewModeMask);                   // IMAGE_INDEX_TOOLBAR_VIEWMASK
            m_imageCollectionMain.AddImage(Properties.Resources.imgMaskViewModeOverlay);                // IMAGE_INDEX_TOOLBAR_VIEWOVERLAY
            // The collection is attached before any item is added, because each item refers to its
            // icon only by an index into it.
            barManagerMain.Images = m_imageCollectionMain;

            // The default properties are applied to the manager and to both bars before any items
            // are added to them.
            DevExpressx.BarManagerx.DefaultProperties(barManagerMain);
            DevExpressx.Toolbarx.DefaultProperties(barToolbarMain);
            DevExpressx.Statusbarx.DefaultProperties(barStatusbarMain);

            // Every item is added between BeginUpdate and the EndUpdate below, so the bar manager
            // updates once for the whole batch; the two calls must stay paired.
            barManagerMain.BeginUpdate();

            // The real-time item is in group NONE and its handler only records the checked state,
            // so toggling it never redraws the panel.
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_REALTIMEPREVIEW, TOOLBAR_GROUP_NONE, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_REALTIMEPREVIEW, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_RealTimePreview, false, toolbarButtonRealTimePreview_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ZOOMTOFIT, TOOLBAR_GROUP_ZOOM, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_ZOOMTOFIT, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ZoomToFit, true, toolbarButtonZoomToFit_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ZOOMPERCENT, TOOLBAR_GROUP_ZOOM, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_ZOOMPERCENT, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ZoomPercent, false, toolbarButtonZoomPercent_ItemClick);
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ZOOMIN, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_ZOOMIN, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ZoomIn, false, toolbarButtonZoomIn_ItemClick);
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ZOOMOUT, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_ZOOMOUT, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ZoomOut, false, toolbarButtonZoomOut_ItemClick);
            // The label starts as "Fit" to match the fit zoom mode that is checked at the end of
            // Initialize.
            DevExpressx.Toolbarx.AddBarLabelItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ZOOMLEVEL, "Fit", Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ZoomLevel, false);
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_PANCENTER, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_PANCENTER, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ResetPanToCenter, true, toolbarButtonPanCenter_ItemClick);
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_PANORIGIN, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_PANORIGIN, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ResetPanToOrigin, false, toolbarButtonPanOrigin_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_POINTERDEFAULT, TOOLBAR_GROUP_POINTER, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_POINTERDEFAULT, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_PointerDefault, true, toolbarButtonPointerDefault_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_POINTERPAN, TOOLBAR_GROUP_POINTER, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_POINTERPAN, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_PointerPan, false, toolbarButtonPointerPan_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_RENDERMODE, TOOLBAR_GROUP_NONE, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_RENDERMODE, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_RenderMode, true, toolbarButtonRenderMode_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_NORMALIZE, TOOLBAR_GROUP_NONE, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_NORMALIZE, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_Normalize, false, toolbarButtonNormalize_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_VIEWDATAMAP, TOOLBAR_GROUP_VIEW, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_VIEWDATAMAP, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ViewDatamap, true, toolbarButtonViewDatamap_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_VIEWMASK, TOOLBAR_GROUP_VIEW, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_VIEWMASK, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ViewMask, false, toolbarButtonViewMask_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_VIEWOVERLAY, TOOLBAR_GROUP_VIEW, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_VIEWOVERLAY, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ViewOverlay, false, toolbarButtonViewOverlay_ItemClick);
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SCREENSHOT, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_SCREENSHOT, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_Screenshot, true, toolbarButtonScreenshot_ItemClick);

            // The pointer and value readouts start with the middle-dot symbol. MouseMove later
            // writes the bullet symbol when the pointer is off a cell, so the two symbols mark
            // "not yet moved" and "off the map". The last argument is the item width: 100 here, 70
            // for each coordinate and 180 for the dimensions.
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_BUILDTIME, BarItemLinkAlignment.Default, false, Properties.Resources.zUCPreview_BuildTime_Empty, StringAlignment.Center, Properties.Resources.zUCPreviewMask_Status_ToolTip_BuildTime, 100);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_MOUSEXCOORDINATE, BarItemLinkAlignment.Default, false, Properties.Resources.z_Symbol_MiddleDot, StringAlignment.Center, Properties.Resources.zUCPreviewMask_Status_ToolTip_XCoordinate, 70);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_MOUSEYCOORDINATE, BarItemLinkAlignment.Default, false, Properties.Resources.z_Symbol_MiddleDot, StringAlignment.Center, Properties.Resources.zUCPreviewMask_Status_ToolTip_YCoordinate, 70);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPXYVALUE, BarItemLinkAlignment.Default, false, Properties.Resources.z_Symbol_MiddleDot, StringAlignment.Center, Properties.Resources.zUCPreviewMask_Status_ToolTip_DatamapXYValue, 100);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_MASKXYVALUE, BarItemLinkAlignment.Default, false, Properties.Resources.z_Symbol_MiddleDot, StringAlignment.Center, Properties.Resources.zUCPreviewMask_Status_ToolTip_MaskXYValue, 100);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPDIMENSIONS, BarItemLinkAlignment.Default, false, Properties.Resources.z_Dimensions_Empty, StringAlignment.Center, Properties.Resources.zUCPreviewMask_Status_ToolTip_Dimensions, 180);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_POPS, BarItemLinkAlignment.Default, false, Properties.Resources.z_Threads1, StringAlignment.Center, Properties.Resources.zUCPreviewMask_Status_ToolTip_Pops, 100);

            barManagerMain.EndUpdate();

            // The panel is initialised before its events are subscribed; its Initialize raises the
            // state events once, and the states set below are the ones the user sees first.
            this.previewMaskPanelMain.Initialize(cDatamap, cMask);
            this.previewMaskPanelMain.GotFocus += new EventHandler(previewMaskPanelMain_GotFocus);
            this.previewMaskPanelMain.LostFocus += new EventHandler(previewMaskPanelMain_LostFocus);
            this.previewMaskPanelMain.NormalizeModeStateChanged += new PreviewMaskPanel.NormalizeModeStateChangedHandler(this.previewMaskPanelMain_NormalizeModeStateChanged);
            this.previewMaskPanelMain.PointerModeStateChanged += new PreviewMaskPanel.PointerModeStateChangedHandler(this.previewMaskPanelMain_PointerModeStateChanged);
            this.previewMaskPanelMain.RenderModeStateChanged += new PreviewMaskPanel.RenderModeStateChangedHandler(this.previewMaskPanelMain_RenderModeStateChanged);
            this.previewMaskPanelMain.ViewModeStateChanged += new PreviewMaskPanel.ViewModeStateChangedHandler(this.previewMaskPanelMain_ViewModeStateChanged);
            this.previewMaskPanelMain.ZoomModeStateChanged += new PreviewMaskPanel.ZoomModeStateChangedHandler(this.previewMaskPanelMain_ZoomModeStateChanged);
            // The zoom percent event goes to the handler named ZoomLevelChanged, which updates the
            // label and also re-enables both zoom step buttons.
            this.previewMaskPanelMain.ZoomPercentChanged += new PreviewMaskPanel.ZoomPercentChangedHandler(this.previewMaskPanelMain_ZoomLevelChanged);

            // The real-time flag starts from the stored preference; after that only the toolbar
            // button changes it.
            m_nIsRealTimePreview = Settings.Preferences.RealTimePreview;
            // With three arguments, Checked sets an item's state; the two-argument form used in
            // the click handlers reads it.
            DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_REALTIMEPREVIEW, m_nIsRealTimePreview);
            // These match the panel's start-up state after Initialize: datamap view, grayscale,
            // fit zoom, and zoom stepping disabled because fit mode has no percent to step.
            DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEWDATAMAP, true);
            DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_RENDERMODE, false);
            DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_ZOOMTOFIT, true);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMIN, false);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMOUT, false);

            // The dimensions shown come from the datamap, not the mask, and are set only here.
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPDIMENSIONS, cDatamap.FormattedDimensions);

            return true;
        }

        /// <summary>
        /// This replaces the z_Threads1 text that the pops item was created with.
        /// </summary>
        public void SetPopsCaption(int iSIMDCount, int iThreadCount)
        {
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_POPS, Scaling.GetPopsCountString(iSIMDCount, iThreadCount));
        }

        /// <summary>
        /// The three overloads all write the build time item: with no argument it shows the empty
        /// placeholder again, with milliseconds it shows the text from
        /// DateTimex.MsToHhmmssmsString, and with a string it shows that text as given.
        /// </summary>
        public void SetTimeToBuildCaption()
        {
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_BUILDTIME, Properties.Resources.zUCPreview_BuildTime_Empty);
        }

        public void SetTimeToBuildCaption(int iTimeInMilliseconds)
        {
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_BUILDTIME, DateTimex.MsToHhmmssmsString(iTimeInMilliseconds, 2));
        }

        public void SetTimeToBuildCaption(string zTimeString)
        {
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_BUILDTIME, zTimeString);
        }


        #region Control Event Handlers

        /// <summary>
        /// This only records the flag and does not redraw anything.
        /// </summary>
        private void toolbarButtonRealTimePreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Callers read IsRealTimePreview to decide whether to rebuild the preview live.
            m_nIsRealTimePreview = DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_REALTIMEPREVIEW);
        }

        /// <summary>
        /// Every handler that changes what the panel shows calls Draw and then Refresh on the
        /// panel; the pointer and screenshot handlers call neither.
        /// </summary>
        private void toolbarButtonZoomToFit_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewMaskPanelMain.ZoomMode = PreviewMaskPanel.EZoomMode.ZoomToFit;
            this.previewMaskPanelMain.Draw();
            this.previewMaskPanelMain.Refresh();

            // The label and the disabled step buttons return to the state Initialize set at
            // start-up.
            DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_ZOOMLEVEL, "Fit");

            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMIN, false);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMOUT, false);
        }

        private void toolbarButtonZoomPercent_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewMaskPanelMain.ZoomMode = PreviewMaskPanel.EZoomMode.ZoomPercent;
            this.previewMaskPanelMain.Draw();
            this.previewMaskPanelMain.Refresh();

            // The caption is built from the panel's current percent, so a ZoomPercent of 150 shows
            // as "150%". The step buttons are enabled only in this mode.
            DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_ZOOMLEVEL, Convert.ToString(previewMaskPanelMain.ZoomPercent) + "%");

            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMIN, true);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMOUT, true);
        }

        /// <summary>
        /// The caption is rewritten here directly after the step. If the panel also raises
        /// ZoomPercentChanged, its handler writes the same text and enables the same buttons again,
        /// which changes nothing.
        /// </summary>
        private void toolbarButtonZoomIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewMaskPanelMain.ZoomIn();
            this.previewMaskPanelMain.Draw();
            this.previewMaskPanelMain.Refresh();

            DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_ZOOMLEVEL, Convert.ToString(previewMaskPanelMain.ZoomPercent) + "%");
        }

        private void toolbarButtonZoomOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewMaskPanelMain.ZoomOut();
            this.previewMaskPanelMain.Draw();
            this.previewMaskPanelMain.Refresh();

            DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_ZOOMLEVEL, Convert.ToString(previewMaskPanelMain.ZoomPercent) + "%");
        }

        /// <summary>
        /// Both pan resets follow the same steps (reset, Draw, Refresh) and do not change the zoom
        /// label.
        /// </summary>
        private void toolbarButtonPanCenter_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewMaskPanelMain.PanCenter();
            this.previewMaskPanelMain.Draw();
            this.previewMaskPanelMain.Refresh();
        }

        private void toolbarButtonPanOrigin_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewMaskPanelMain.PanOrigin();
            this.previewMaskPanelMain.Draw();
            this.previewMaskPanelMain.Refresh();
        }

        /// <summary>
        /// Unlike the other handlers, the pointer handlers set only the mode: no Draw or Refresh
        /// follows, and the toolbar is not updated here.
        /// </summary>
        private void toolbarButtonPointerDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewMaskPanelMain.PointerMode = PreviewMaskPanel.EPointerMode.PointerDefault;
        }

        private void toolbarButtonPointerPan_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewMaskPanelMain.PointerMode = PreviewMaskPanel.EPointerMode.PointerPan;
        }

        /// <summary>
        /// Checked renders in colour and unchecked in greyscale.
        /// </summary>
        private void toolbarButtonRenderMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_RENDERMODE))
            {
                previewMaskPanelMain.RenderMode = PreviewMaskPanel.ERenderMode.Color;
            }
            else
            {
                previewMaskPanelMain.RenderMode = PreviewMaskPanel.ERenderMode.Grayscale;
            }
            // The panel is redrawn after either branch, because the render mode changes the pixels
            // of the current view.
            this.previewMaskPanelMain.Draw();
            this.previewMaskPanelMain.Refresh();
        }

        private void toolbarButtonNormalize_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The normalize flag is taken from the button's checked state after the click, so the
            // panel and the button stay in step.
            previewMaskPanelMain.IsNormalize = DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_NORMALIZE);
            this.previewMaskPanelMain.Draw();
            this.previewMaskPanelMain.Refresh();
        }

        private void toolbarButtonViewDatamap_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetViewMode(PreviewMaskPanel.EViewMode.Datamap);
        }

        private void toolbarButtonViewMask_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetViewMode(PreviewMaskPanel.EViewMode.Mask);
        }

        private void toolbarButtonViewOverlay_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetViewMode(PreviewMaskPanel.EViewMode.Overlay);
        }

        /// <summary>
        /// Shared by the three view buttons, so a change to how a view switch redraws needs to be
        /// made only here.
        /// </summary>
        private void SetViewMode(PreviewMaskPanel.EViewMode eViewMode)
        {
            previewMaskPanelMain.ViewMode = eViewMode;
            this.previewMaskPanelMain.Draw();
            this.previewMaskPanelMain.Refresh();
        }

        /// <summary>
        /// No redraw is needed before saving; the panel saves whatever it holds.
        /// </summary>
        private void toolbarButtonScreenshot_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewMaskPanelMain.SaveScreenshot();
        }

        /// <summary>
        /// The state handlers below only copy the panel's state onto the toolbar. None of them
        /// calls Draw, so they add no extra redraw when a click handler has already drawn.
        /// </summary>
        private void previewMaskPanelMain_NormalizeModeStateChanged(object sender)
        {
            DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_NORMALIZE, previewMaskPanelMain.IsNormalize);
        }

        private void previewMaskPanelMain_PointerModeStateChanged(object sender)
        {
            // Only PointerPan is tested; any other pointer mode checks the default pointer button.
            switch (this.previewMaskPanelMain.PointerMode)
            {
                case PreviewMaskPanel.EPointerMode.PointerPan:
                    DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_POINTERPAN, true);
                    break;
                default:
                    DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_POINTERDEFAULT, true);
                    break;
            }
        }

        private void previewMaskPanelMain_RenderModeStateChanged(object sender)
        {
            // The button is checked for Color and unchecked for any other render mode, which
            // matches the check test in the render mode click handler.
            DevExpressx.Toolbarx.Checked(this.barManagerMain, TOOLBAR_ID_RENDERMODE, this.previewMaskPanelMain.RenderMode == PreviewMaskPanel.ERenderMode.Color);
        }

        private void previewMaskPanelMain_ViewModeStateChanged(object sender)
        {
            // Datamap, and any view mode not listed here, checks the datamap button.
            switch (this.previewMaskPanelMain.ViewMode)
            {
                case PreviewMaskPanel.EViewMode.Mask:
                    DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEWMASK, true);
                    break;
                case PreviewMaskPanel.EViewMode.Overlay:
                    DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEWOVERLAY, true);
                    break;
                default:
                    DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_VIEWDATAMAP, true);
                    break;
            }
        }

        private void previewMaskPanelMain_ZoomModeStateChanged(object sender)
        {
            // Any zoom mode other than ZoomPercent is shown as fit.
            switch (previewMaskPanelMain.ZoomMode)
            {
                case PreviewMaskPanel.EZoomMode.ZoomPercent:
                    DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_ZOOMPERCENT, true);
                    break;
                default:
                    DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_ZOOMTOFIT, true);
                    break;
            }
        }

        private void previewMaskPanelMain_ZoomLevelChanged(object sender)
        {
            // A change of percent always re-enables both step buttons, whatever the zoom mode is
            // at that moment.
            DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_ZOOMLEVEL, Convert.ToString(previewMaskPanelMain.ZoomPercent) + "%");

            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMIN, true);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMOUT, true);
        }

        /// <summary>
        /// The four two-pixel focus panels frame the preview panel and are switched together.
        /// </summary>
        private void previewMaskPanelMain_GotFocus(object sender, EventArgs e)
        {
            this.focusPanelTop.ShowFocus = true;
            this.focusPanelLeft.ShowFocus = true;
            this.focusPanelRight.ShowFocus = true;
            this.focusPanelBottom.ShowFocus = true;
        }

        private void previewMaskPanelMain_LostFocus(object sender, EventArgs e)
        {
            this.focusPanelTop.ShowFocus = false;
            this.focusPanelLeft.ShowFocus = false;
            this.focusPanelRight.ShowFocus = false;
            this.focusPanelBottom.ShowFocus = false;
        }

        /// <summary>
        /// A MouseXCoordinate of -1 means the pointer is not over a cell, so every readout shows
        /// the bullet symbol instead of a number.
        /// </summary>
        private void previewMaskPanelMain_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove is wired in InitializeComponent, not in Initialize, so it can run before
            // Initialize; this check leaves the readouts unchanged while the panel has no datamap
            // source.
            if (previewMaskPanelMain.DatamapSource == null) { return; }

            if (previewMaskPanelMain.MouseXCoordinate == -1)
            {
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MOUSEXCOORDINATE, Properties.Resources.z_Symbol_Bullet);
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MOUSEYCOORDINATE, Properties.Resources.z_Symbol_Bullet);
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPXYVALUE, Properties.Resources.z_Symbol_Bullet);
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MASKXYVALUE, Properties.Resources.z_Symbol_Bullet);
            }
            else
            {
                // The coordinates are shown as plain integers, and both values use the decimal
                // places set in Settings.Preferences.
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MOUSEXCOORDINATE, Convert.ToString(previewMaskPanelMain.MouseXCoordinate));
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MOUSEYCOORDINATE, Convert.ToString(previewMaskPanelMain.MouseYCoordinate));
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPXYVALUE, Settings.Preferences.AccuracyDecimalPlacesFormatValue(previewMaskPanelMain.MouseXYDatamapValue));
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MASKXYVALUE, Settings.Preferences.AccuracyDecimalPlacesFormatValue(previewMaskPanelMain.MouseXYMaskValue));
            }
        }

        #endregion


        /// <summary>
        /// This unsubscribes from the panel events attached in Initialize and disposes the image
        /// collection that this control created.
        /// </summary>
        private void DisposeCore()
        {
            // Each removal builds a new delegate, which still removes the earlier subscription
            // because delegates with the same target and method compare equal. If Initialize never
            // subscribed, removing the handler does nothing.
            this.previewMaskPanelMain.GotFocus -= new EventHandler(this.previewMaskPanelMain_GotFocus);
            this.previewMaskPanelMain.LostFocus -= new EventHandler(this.previewMaskPanelMain_LostFocus);
            this.previewMaskPanelMain.NormalizeModeStateChanged -= new PreviewMaskPanel.NormalizeModeStateChangedHandler(this.previewMaskPanelMain_NormalizeModeStateChanged);
            this.previewMaskPanelMain.PointerModeStateChanged -= new PreviewMaskPanel.PointerModeStateChangedHandler(this.previewMaskPanelMain_PointerModeStateChanged);
            this.previewMaskPanelMain.RenderModeStateChanged -= new PreviewMaskPanel.RenderModeStateChangedHandler(this.previewMaskPanelMain_RenderModeStateChanged);
            this.previewMaskPanelMain.ViewModeStateChanged -= new PreviewMaskPanel.ViewModeStateChangedHandler(this.previewMaskPanelMain_ViewModeStateChanged);
            this.previewMaskPanelMain.ZoomModeStateChanged -= new PreviewMaskPanel.ZoomModeStateChangedHandler(this.previewMaskPanelMain_ZoomModeStateChanged);
            this.previewMaskPanelMain.ZoomPercentChanged -= new PreviewMaskPanel.ZoomPercentChangedHandler(this.previewMaskPanelMain_ZoomLevelChanged);

            // The collection is null when Initialize returned early, so the check is needed.
            if (m_imageCollectionMain != null) { m_imageCollectionMain.Dispose(); }
        }

        /// <summary>
        /// The order is: own subscriptions and images first, then the components container that
        /// owns barManagerMain, then the base control. DisposeCore is not run when called from a
        /// finalizer, where bDisposing is false.
        /// </summary>
        protected override void Dispose(Boolean bDisposing)
        {
            if (bDisposing == true)
            {
                DisposeCore();
            }
            if ((bDisposing == true) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// The layout fits together like this: the preview panel sits at (2, 39) and is 768 square,
        /// so its right edge at 770 meets the 2-wide right focus panel, giving a total width of
        /// 772. Its bottom edge at 39 + 768 = 807 is where the bottom focus panel starts, and the
        /// top focus panel at y 37 ends at 39. The bottom dock at y 826 is the 846 height less its
        /// 20 rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.previewMaskPanelMain = new PreviewMaskPanel();
            this.focusPanelBottom = new FocusPanel();
            this.focusPanelRight = new FocusPanel();
            this.focusPanelLeft = new FocusPanel();
            this.focusPanelTop = new FocusPanel();
            this.barManagerMain = new BarManager(this.components);
            this.barToolbarMain = new Bar();
            this.barStatusbarMain = new Bar();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            ((ISupportInitialize)(this.barManagerMain)).BeginInit();
            this.SuspendLayout();
            // 
            // previewMaskPanelMain
            // 
            this.previewMaskPanelMain.Location = new Point(2, 39);
            this.previewMaskPanelMain.Margin = new Padding(0);
            this.previewMaskPanelMain.Name = "previewMaskPanelMain";
            this.previewMaskPanelMain.Size = new Size(768, 768);
            this.previewMaskPanelMain.TabIndex = 4;
            this.previewMaskPanelMain.TabStop = true;
            this.previewMaskPanelMain.MouseMove += new MouseEventHandler(this.previewMaskPanelMain_MouseMove);
            // 
            // focusPanelBottom
            // 
            this.focusPanelBottom.Location = new Point(0, 807);
            this.focusPanelBottom.Name = "focusPanelBottom";
            this.focusPanelBottom.Size = new Size(772, 2);
            this.focusPanelBottom.TabIndex = 2;
            // 
            // focusPanelRight
            // 
            this.focusPanelRight.Location = new Point(770, 39);
            this.focusPanelRight.Name = "focusPanelRight";
            this.focusPanelRight.Size = new Size(2, 768);
            this.focusPanelRight.TabIndex = 1;
            // 
            // focusPanelLeft
            // 
            this.focusPanelLeft.Location = new Point(0, 39);
            this.focusPanelLeft.Name = "focusPanelLeft";
            this.focusPanelLeft.Size = new Size(2, 768);
            this.focusPanelLeft.TabIndex = 3;
            // 
            // focusPanelTop
            // 
            this.focusPanelTop.Location = new Point(0, 37);
            this.focusPanelTop.Margin = new Padding(0, 5, 3, 3);
            this.focusPanelTop.Name = "focusPanelTop";
            this.focusPanelTop.Size = new Size(772, 2);
            this.focusPanelTop.TabIndex = 0;
            // 
            // barManagerMain
            // 
            this.barManagerMain.Bars.AddRange(new Bar[] { this.barToolbarMain, this.barStatusbarMain });
            this.barManagerMain.DockControls.Add(this.barDockControlTop);
            this.barManagerMain.DockControls.Add(this.barDockControlBottom);
            this.barManagerMain.DockControls.Add(this.barDockControlLeft);
            this.barManagerMain.DockControls.Add(this.barDockControlRight);
            this.barManagerMain.Form = this;
            this.barManagerMain.StatusBar = this.barStatusbarMain;
            // 
            // barToolbarMain
            // 
            this.barToolbarMain.BarName = "Tools";
            this.barToolbarMain.DockCol = 0;
            this.barToolbarMain.DockRow = 0;
            this.barToolbarMain.DockStyle = BarDockStyle.Top;
            this.barToolbarMain.Text = "Tools";
            // 
            // barStatusbarMain
            // 
            this.barStatusbarMain.BarName = "Status bar";
            this.barStatusbarMain.CanDockStyle = BarCanDockStyle.Bottom;
            this.barStatusbarMain.DockCol = 0;
            this.barStatusbarMain.DockRow = 0;
            this.barStatusbarMain.DockStyle = BarDockStyle.Bottom;
            this.barStatusbarMain.OptionsBar.AllowQuickCustomization = false;
            this.barStatusbarMain.OptionsBar.DrawDragBorder = false;
            this.barStatusbarMain.OptionsBar.UseWholeRow = true;
            this.barStatusbarMain.Text = "Status bar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerMain;
            this.barDockControlTop.Size = new Size(772, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 826);
            this.barDockControlBottom.Manager = this.barManagerMain;
            this.barDockControlBottom.Size = new Size(772, 20);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 20);
            this.barDockControlLeft.Manager = this.barManagerMain;
            this.barDockControlLeft.Size = new Size(0, 806);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(772, 20);
            this.barDockControlRight.Manager = this.barManagerMain;
            this.barDockControlRight.Size = new Size(0, 806);
            // 
            // xUCPreviewMask
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.previewMaskPanelMain);
            this.Controls.Add(this.focusPanelLeft);
            this.Controls.Add(this.focusPanelRight);
            this.Controls.Add(this.focusPanelTop);
            this.Controls.Add(this.focusPanelBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xUCPreviewMask";
            this.Size = new Size(772, 846);
            ((ISupportInitialize)(this.barManagerMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
