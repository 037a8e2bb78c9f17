/*
 * Hosts a datamap preview panel inside a user control with a DevExpress toolbar and status bar. It
 * turns toolbar clicks into mode changes on the panel, and turns the panel's state-changed events
 * back into button check states and captions. Initialize must run with a non-null datamap before
 * the bars hold any items: it builds the image list, creates every toolbar and status item under a
 * string ID, initializes the panel and subscribes to its events. Mouse moves over the panel fill
 * the coordinate and value fields, and the panel's crop line changes are re-raised as this
 * control's own event.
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
    /// The toolbox attributes let the control appear in the designer toolbox, but the class is
    /// internal, so only its own assembly can place it.
    /// </summary>
    [ToolboxBitmap(typeof(UserControl))]
    [ToolboxItem(true)]
    [ToolboxItemFilter("System.Windows.Forms")]
    [Description("Provides a 2D Datamap Preview UserControl.")]
    internal class xUCPreviewDatamap : XtraUserControl
    {
        /// <summary>
        /// Each value is cast to int and passed as the image index of a toolbar item, so the
        /// numbering depends on the order of the AddImage calls in Initialize. For example, ZOOMIN
        /// is 3 and refers to the fourth image added.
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
            IMAGE_INDEX_TOOLBAR_SOURCE,
        }

        /// <summary>
        /// Raised through OnCropLineChanged whenever the inner panel reports a crop line change.
        /// The sender is this control, not the panel.
        /// </summary>
        public event CropLineChangedHandler CropLineChanged;
        /// <summary>
        /// Handler signature for CropLineChanged; it carries only the sender, so subscribers read
        /// any crop details from the control or its panel.
        /// </summary>
        public delegate void CropLineChangedHandler(object sender);

        /// <summary>
        /// Created in Initialize and assigned to barManagerMain.Images. It stays null until then,
        /// which is why DisposeCore checks it before disposing.
        /// </summary>
        private ImageCollection m_imageCollectionMain;

        /// <summary>
        /// String keys through which the DevExpressx helpers find bar items after creation. Each ID
        /// must be unique within barManagerMain, or a lookup would reach the wrong item.
        /// </summary>
        private const string TOOLBAR_ID_REALTIMEPREVIEW = "ID_ToolbarRealTimePreview";
        private const string TOOLBAR_ID_ZOOMTOFIT = "ID_ToolbarZoomToFit";
        private const string TOOLBAR_ID_ZOOMPERCENT = "ID_ToolbarZoomPercent";
        private const string TOOLBAR_ID_ZOOMIN = "ID_ToolbarZoomIn";
        private const string TOOLBAR_ID_ZOOMOUT = "ID_ToolbarZoomOut";
        /// <summary>
        /// The zoom level label shows "Fit" in zoom-to-fit mode and otherwise the panel's
        /// ZoomPercent followed by "%".
        /// </summary>
        private const string TOOLBAR_ID_ZOOMLEVEL = "ID_ToolbarZoomLevel";
        private const string TOOLBAR_ID_PANCENTER = "ID_ToolbarPanCenter";
        private const string TOOLBAR_ID_PANORIGIN = "ID_ToolbarPanOrigin";
        private const string TOOLBAR_ID_POINTERDEFAULT = "ID_ToolbarPointerDefault";
        private const string TOOLBAR_ID_POINTERPAN = "ID_ToolbarPointerPan";
        private const string TOOLBAR_ID_RENDERMODE = "ID_ToolbarRenderMode";
        private const string TOOLBAR_ID_NORMALIZE = "ID_ToolbarNormalize";
        private const string TOOLBAR_ID_SCREENSHOT = "ID_ToolbarScreenshot";
        private const string TOOLBAR_ID_SOURCE = "ID_ToolbarSource";

        /// <summary>
        /// Group numbers passed to AddBarCheckItem. Zoom-to-fit and zoom-percent share group 1, and
        /// the two pointer buttons share group 2. The state-changed handlers only ever set one item
        /// of a pair to checked and never clear the other.
        /// </summary>
        private int TOOLBAR_GROUP_NONE = 0;
        private int TOOLBAR_GROUP_ZOOM = 1;
        private int TOOLBAR_GROUP_POINTER = 2;

        /// <summary>
        /// Keys for the status bar fields, used by the Statusbarx helpers in the same way as the
        /// toolbar IDs.
        /// </summary>
        private const string STATUSBAR_ID_BUILDTIME = "ID_StatusbarBuildTime";
        private const string STATUSBAR_ID_MOUSEXCOORDINATE = "ID_StatusbarMouseXCoordinate";
        private const string STATUSBAR_ID_MOUSEYCOORDINATE = "ID_StatusbarMouseYCoordinate";
        private const string STATUSBAR_ID_DATAMAPXYVALUE = "ID_StatusbarDatamapXYValue";
        private const string STATUSBAR_ID_MODIFIEDXYVALUE = "ID_StatusbarModifiedXYValue";
        private const string STATUSBAR_ID_DATAMAPDIMENSIONS = "ID_StatusbarDatamapDimensions";
        private const string STATUSBAR_ID_POPS = "ID_StatusbarPops";

        /// <summary>
        /// Mirrors the real-time preview check button. It is seeded from
        /// Settings.Preferences.RealTimePreview in Initialize, refreshed on each click, and exposed
        /// read-only through IsRealTimePreview. This control only reports it and does not act on
        /// it.
        /// </summary>
        private bool m_nIsRealTimePreview;

        /// <summary>
        /// The datamap given to Initialize; the inner panel is initialized with the same reference.
        /// </summary>
        private Datamap m_cDatamapBase;

        /// <summary>
        /// Designer container that owns barManagerMain; Dispose disposes it when disposing is true.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Four 2-pixel strips frame the preview panel on each side. They switch their ShowFocus
        /// together as the panel gains or loses focus.
        /// </summary>
        private FocusPanel focusPanelTop;
        private FocusPanel focusPanelLeft;
        private FocusPanel focusPanelRight;
        private FocusPanel focusPanelBottom;
        /// <summary>
        /// The rendering surface. Every zoom, pan, pointer, render and view setting is stored on
        /// it, and this control only drives it and reflects its state.
        /// </summary>
        private PreviewDatamapPanel previewDatamapPanelMain;
        /// <summary>
        /// Owns the toolbar and the status bar; every item is added and later found through it by
        /// ID.
        /// </summary>
        private BarManager barManagerMain;
        private Bar barToolbarMain;
        private Bar barStatusbarMain;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        /// <summary>
        /// Builds only the designer layout. Bar items, images and panel event wiring do not exist
        /// until Initialize runs.
        /// </summary>
        public xUCPreviewDatamap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization. It gives callers direct
        /// access to the inner panel, for example to read its datamaps or crop state.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PreviewDatamapPanel PreviewDatamapPanel
        {
            get { return this.previewDatamapPanelMain; }
        }

        /// <summary>
        /// Reports the current check state of the real-time preview button, as last read on a click
        /// or set from preferences.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsRealTimePreview
        {
            get { return m_nIsRealTimePreview; }
        }

        /// <summary>
        /// Returns false and changes nothing when cDatamapBase is null, and true otherwise. The
        /// images are attached before any item is added, so the image indexes resolve. All items
        /// are created inside one BeginUpdate/EndUpdate batch, and the panel is initialized and
        /// subscribed only after the items it will update exist.
        /// </summary>
        public bool Initialize(PreviewDatamapPanel.EPanelMode ePanelMode, Datamap cDatamapBase)
        {
            if (cDatamapBase == null) { return false; }

            m_cDatamapBase = cDatamapBase;
            
            // A new collection is built on each call. The AddImage calls must keep the order of
            // EImageIndex.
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
            // Assigned before any item is created, so the image index passed to each Add call
            // refers into this collection.
            barManagerMain.Images = m_imageCollectionMain;

            // Default appearance is applied to the manager and both bars before items are added.
            DevExpressx.BarManagerx.DefaultProperties(barManagerMain);
            DevExpressx.Toolbarx.DefaultProperties(barToolbarMain);
            DevExpressx.Statusbarx.DefaultProperties(barStatusbarMain);

            // Batches the item additions so the manager does not lay out the bars after each one.
            barManagerMain.BeginUpdate();

            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_REALTIMEPREVIEW, TOOLBAR_GROUP_NONE, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_REALTIMEPREVIEW, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_RealTimePreview, false, toolbarButtonRealTimePreview_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ZOOMTOFIT, TOOLBAR_GROUP_ZOOM, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_ZOOMTOFIT, Properties.Resources.zUCPreviewDatamap_Toolbar_ToolTip_ZoomToFit, true, toolbarButtonZoomToFit_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ZOOMPERCENT, TOOLBAR_GROUP_ZOOM, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_ZOOMPERCENT, Properties.Resources.zUCPreviewDatamap_Toolbar_ToolTip_Zoom100, false, toolbarButtonZoomPercent_ItemClick);
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ZOOMIN, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_ZOOMIN, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ZoomIn, false, toolbarButtonZoomIn_ItemClick);
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ZOOMOUT, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_ZOOMOUT, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ZoomOut, false, toolbarButtonZoomOut_ItemClick);
            // The label starts as "Fit" to match ZoomToFit, which is checked a few lines later.
            DevExpressx.Toolbarx.AddBarLabelItem(barManagerMain, barToolbarMain, TOOLBAR_ID_ZOOMLEVEL, "Fit", Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_ZoomLevel, false);
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_PANCENTER, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_PANCENTER, Properties.Resources.zUCPreviewDatamap_Toolbar_ToolTip_ResetPanToCenter, true, toolbarButtonPanCenter_ItemClick);
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_PANORIGIN, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_PANORIGIN, Properties.Resources.zUCPreviewDatamap_Toolbar_ToolTip_ResetPanToOrigin, false, toolbarButtonPanOrigin_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_POINTERDEFAULT, TOOLBAR_GROUP_POINTER, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_POINTERDEFAULT, Properties.Resources.zUCPreviewDatamap_Toolbar_ToolTip_PointerDefault, true, toolbarButtonPointerDefault_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_POINTERPAN, TOOLBAR_GROUP_POINTER, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_POINTERPAN, Properties.Resources.zUCPreviewDatamap_Toolbar_ToolTip_PointerPan, false, toolbarButtonPointerPan_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_RENDERMODE, TOOLBAR_GROUP_NONE, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_RENDERMODE, Properties.Resources.zUCPreviewDatamap_Toolbar_ToolTip_RenderMode, true, toolbarButtonRenderMode_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_NORMALIZE, TOOLBAR_GROUP_NONE, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_NORMALIZE, Properties.Resources.zUCPreviewMask_Toolbar_ToolTip_Normalize, true, toolbarButtonNormalize_ItemClick);
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SCREENSHOT, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_SCREENSHOT, Properties.Resources.zUCPreviewDatamap_Toolbar_ToolTip_Screenshot, true, toolbarButtonScreenshot_ItemClick);
            DevExpressx.Toolbarx.AddBarCheckItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SOURCE, TOOLBAR_GROUP_NONE, (int)EImageIndex.IMAGE_INDEX_TOOLBAR_SOURCE, Properties.Resources.zUCPreviewDatamap_Toolbar_ToolTip_Source, true, toolbarButtonSource_ItemClick);
            // The source caption starts as the modified text to match the Source button, which is
            // checked below; the click handler maps checked to EViewMode.Modified.
            DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_SOURCE, Properties.Resources.zUCPreviewOpenGL_Toolbar_SourceModified);

            // Each status field starts with a placeholder, such as an empty build time or a dot,
            // until a setter or a mouse move replaces it.
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_BUILDTIME, BarItemLinkAlignment.Default, false, Properties.Resources.zUCPreview_BuildTime_Empty, StringAlignment.Center, Properties.Resources.zUCPreviewDatamap_Statusbar_ToolTip_BuildTime, 100);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_MOUSEXCOORDINATE, BarItemLinkAlignment.Default, false, Properties.Resources.z_Symbol_MiddleDot, StringAlignment.Center, Properties.Resources.zUCPreviewDatamap_Statusbar_ToolTip_XCoordinate, 70);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_MOUSEYCOORDINATE, BarItemLinkAlignment.Default, false, Properties.Resources.z_Symbol_MiddleDot, StringAlignment.Center, Properties.Resources.zUCPreviewDatamap_Statusbar_ToolTip_YCoordinate, 70);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPXYVALUE, BarItemLinkAlignment.Default, false, Properties.Resources.z_Symbol_MiddleDot, StringAlignment.Center, Properties.Resources.zUCPreviewDatamap_Statusbar_ToolTip_DatamapXYValue, 100);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_MODIFIEDXYVALUE, BarItemLinkAlignment.Default, false, Properties.Resources.z_Symbol_MiddleDot, StringAlignment.Center, Properties.Resources.zUCPreviewDatamap_Statusbar_ToolTip_ModifiedXYValue, 100);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_DATAMAPDIMENSIONS, BarItemLinkAlignment.Default, false, Properties.Resources.z_Dimensions_Empty, StringAlignment.Center, Properties.Resources.zUCPreviewDatamap_Statusbar_ToolTip_Dimensions, 180);
            DevExpressx.Statusbarx.AddBarStaticItem(barManagerMain, barStatusbarMain, STATUSBAR_ID_POPS, BarItemLinkAlignment.Default, false, Properties.Resources.z_Threads1, StringAlignment.Center, Properties.Resources.zUCPreviewDatamap_Statusbar_ToolTip_Pops, 100);

            barManagerMain.EndUpdate();

            // The panel receives the same mode and datamap that were validated above.
            this.previewDatamapPanelMain.Initialize(ePanelMode, cDatamapBase);
            // Focus changes on the panel drive the four focus strips.
            this.previewDatamapPanelMain.GotFocus += new EventHandler(previewDatamapPanelMain_GotFocus);
            this.previewDatamapPanelMain.LostFocus += new EventHandler(previewDatamapPanelMain_LostFocus);
            
            // These subscriptions let the panel drive the toolbar whenever its modes change,
            // including changes that do not start from a button click.
            this.previewDatamapPanelMain.CropLineChanged += new PreviewDatamapPanel.CropLineChangedHandler(previewDatamapPanelMain_CropLineChanged);
            this.previewDatamapPanelMain.NormalizeModeStateChanged += new PreviewDatamapPanel.NormalizeModeStateChangedHandler(this.previewDatamapPanelMain_NormalizeModeStateChanged);
            this.previewDatamapPanelMain.PointerModeStateChanged += new PreviewDatamapPanel.PointerModeStateChangedHandler(this.previewDatamapPanelMain_PointerModeStateChanged);
            this.previewDatamapPanelMain.RenderModeStateChanged += new PreviewDatamapPanel.RenderModeStateChangedHandler(this.previewDatamapPanelMain_RenderModeStateChanged);
            this.previewDatamapPanelMain.ViewModeStateChanged += new PreviewDatamapPanel.ViewModeStateChangedHandler(this.previewDatamapPanelMain_ViewSourceStateChanged);
            this.previewDatamapPanelMain.ZoomModeStateChanged += new PreviewDatamapPanel.ZoomModeStateChangedHandler(this.previewDatamapPanelMain_ZoomModeStateChanged);
            this.previewDatamapPanelMain.ZoomPercentChanged += new PreviewDatamapPanel.ZoomPercentChangedHandler(this.previewDatamapPanelMain_ZoomLevelChanged);

            // Real-time preview starts from the saved preference rather than a fixed default.
            m_nIsRealTimePreview = Settings.Preferences.RealTimePreview;
            DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_REALTIMEPREVIEW, m_nIsRealTimePreview);
            DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_SOURCE, true);
            // Zoom-to-fit is the starting mode, so zoom in and zoom out are disabled. They are
            // enabled again only by zoom-percent mode or a zoom percent change.
            DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_ZOOMTOFIT, true);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMIN, false);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMOUT, false);

            // Set Status Bar .Datamap Dimensions at Preview
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPDIMENSIONS, cDatamapBase.FormattedDimensions);
            
            return true;
        }

        /// <summary>
        /// The counts are formatted by Scaling.GetPopsCountString into the pops status field.
        /// </summary>
        public void SetPopsCaption(int iSIMDCount, int iThreadCount)
        { 
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_POPS, Scaling.GetPopsCountString(iSIMDCount, iThreadCount));
        }

        /// <summary>
        /// Resets the build time field to its empty placeholder, the same text Initialize uses.
        /// </summary>
        public void SetTimeToBuildCaption()
        {
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_BUILDTIME, Properties.Resources.zUCPreview_BuildTime_Empty);
        }

        /// <summary>
        /// Formats a duration in milliseconds through DateTimex.MsToHhmmssmsString, passing 2 as
        /// its second argument.
        /// </summary>
        public void SetTimeToBuildCaption(int iTimeInMilliseconds)
        {
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_BUILDTIME, DateTimex.MsToHhmmssmsString(iTimeInMilliseconds, 2));
        }

        /// <summary>
        /// Shows caller-formatted text as the build time, unchanged.
        /// </summary>
        public void SetTimeToBuildCaption(string zTimeString)
        {
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_BUILDTIME, zTimeString);
        }

        /// <summary>
        /// Shows or hides the Normalize button; its check state and the panel's IsNormalize are
        /// left unchanged.
        /// </summary>
        public void DoShowToolStripNormalizeButton(bool nShowButton)
        { 
            DevExpressx.Toolbarx.Visible(barManagerMain, TOOLBAR_ID_NORMALIZE, nShowButton);
        }

        /// <summary>
        /// The Source button and the modified-value status field are shown and hidden together.
        /// </summary>
        public void DoShowToolStripSourceButton(bool nShowButton)
        { 
            DevExpressx.Toolbarx.Visible(barManagerMain, TOOLBAR_ID_SOURCE, nShowButton);
            DevExpressx.Statusbarx.Visible(barManagerMain, STATUSBAR_ID_MODIFIEDXYVALUE, nShowButton);
        }

        /// <summary>
        /// Shows or hides the real-time button; m_nIsRealTimePreview keeps its last value either
        /// way.
        /// </summary>
        public void DoShowToolStripRealTimeButton(bool nShowButton)
        { 
            DevExpressx.Toolbarx.Visible(barManagerMain, TOOLBAR_ID_REALTIMEPREVIEW, nShowButton);
        }


        #region Control Event Handlers

        /// <summary>
        /// Reads the check state after the click has toggled it, so the field follows the button.
        /// </summary>
        private void toolbarButtonRealTimePreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_nIsRealTimePreview = DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_REALTIMEPREVIEW);
        }

        /// <summary>
        /// The mode is set before Draw, and Draw runs before Refresh, so the immediate repaint
        /// shows content drawn for the new mode. Zoom in and zoom out are disabled because they
        /// only apply in percent mode.
        /// </summary>
        private void toolbarButtonZoomToFit_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewDatamapPanelMain.ZoomMode = PreviewDatamapPanel.EZoomMode.ZoomToFit;
            this.previewDatamapPanelMain.Draw();
            this.previewDatamapPanelMain.Refresh();

            DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_ZOOMLEVEL, "Fit");

            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMIN, false);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMOUT, false);
        }

        /// <summary>
        /// The label shows the panel's current ZoomPercent, for example 100 becomes "100%". The
        /// zoom step buttons are enabled for this mode.
        /// </summary>
        private void toolbarButtonZoomPercent_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewDatamapPanelMain.ZoomMode = PreviewDatamapPanel.EZoomMode.ZoomPercent;
            this.previewDatamapPanelMain.Draw();
            this.previewDatamapPanelMain.Refresh();

            DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_ZOOMLEVEL, Convert.ToString(previewDatamapPanelMain.ZoomPercent) + "%");

            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMIN, true);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMOUT, true);
        }

        /// <summary>
        /// The caption is read after ZoomIn, so it shows the changed percent. Any limit on the step
        /// is applied inside the panel.
        /// </summary>
        private void toolbarButtonZoomIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewDatamapPanelMain.ZoomIn();
            this.previewDatamapPanelMain.Draw();
            this.previewDatamapPanelMain.Refresh();

            DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_ZOOMLEVEL, Convert.ToString(previewDatamapPanelMain.ZoomPercent) + "%");
        }

        /// <summary>
        /// Same sequence as zoom in: change the zoom, redraw, repaint, then show the new percent.
        /// </summary>
        private void toolbarButtonZoomOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewDatamapPanelMain.ZoomOut();
            this.previewDatamapPanelMain.Draw();
            this.previewDatamapPanelMain.Refresh();

            DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_ZOOMLEVEL, Convert.ToString(previewDatamapPanelMain.ZoomPercent) + "%");
        }

        /// <summary>
        /// Resets the view to the center and redraws; the zoom caption is untouched because only
        /// the pan changes.
        /// </summary>
        private void toolbarButtonPanCenter_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewDatamapPanelMain.PanCenter();
            this.previewDatamapPanelMain.Draw();
            this.previewDatamapPanelMain.Refresh();
        }

        /// <summary>
        /// Resets the view to the origin and redraws, like the pan-center handler.
        /// </summary>
        private void toolbarButtonPanOrigin_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewDatamapPanelMain.PanOrigin();
            this.previewDatamapPanelMain.Draw();
            this.previewDatamapPanelMain.Refresh();
        }

        /// <summary>
        /// Only switches the panel's mouse behavior; no redraw is needed because the image does not
        /// change.
        /// </summary>
        private void toolbarButtonPointerDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewDatamapPanelMain.PointerMode = PreviewDatamapPanel.EPointerMode.PointerDefault;
        }

        /// <summary>
        /// Selects pan mode for mouse drags over the panel.
        /// </summary>
        private void toolbarButtonPointerPan_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewDatamapPanelMain.PointerMode = PreviewDatamapPanel.EPointerMode.PointerPan;
        }

        /// <summary>
        /// Checked means color and unchecked means grayscale.
        /// previewDatamapPanelMain_RenderModeStateChanged applies the inverse mapping when the
        /// panel changes mode on its own.
        /// </summary>
        private void toolbarButtonRenderMode_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_RENDERMODE))
            {
               previewDatamapPanelMain.RenderMode = PreviewDatamapPanel.ERenderMode.Color;
            }
            else
            {
               previewDatamapPanelMain.RenderMode = PreviewDatamapPanel.ERenderMode.Grayscale;
            }
            this.previewDatamapPanelMain.Draw();
            this.previewDatamapPanelMain.Refresh();
        }

        /// <summary>
        /// The panel's normalize flag follows the button's state after the click, and the map is
        /// redrawn to show the result.
        /// </summary>
        private void toolbarButtonNormalize_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewDatamapPanelMain.IsNormalize = DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_NORMALIZE);
            this.previewDatamapPanelMain.Draw();
            this.previewDatamapPanelMain.Refresh();
        }

        /// <summary>
        /// The panel saves its own screenshot; the toolbar state is not changed.
        /// </summary>
        private void toolbarButtonScreenshot_ItemClick(object sender, ItemClickEventArgs e)
        {
            previewDatamapPanelMain.SaveScreenshot();
        }

        /// <summary>
        /// Checked selects the modified datamap and unchecked the original one. There is no Draw
        /// call here, and the caption is updated by previewDatamapPanelMain_ViewSourceStateChanged
        /// when the panel reports the change.
        /// </summary>
        private void toolbarButtonSource_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_SOURCE))
            {
                previewDatamapPanelMain.ViewMode = PreviewDatamapPanel.EViewMode.Modified;
            }
            else
            {
                previewDatamapPanelMain.ViewMode = PreviewDatamapPanel.EViewMode.Original;
            }
        }

        /// <summary>
        /// Re-raises the panel's crop line change with this control as the sender.
        /// </summary>
        private void previewDatamapPanelMain_CropLineChanged(object sender)
        {
            OnCropLineChanged();
        }

        /// <summary>
        /// Keeps the Normalize button in step when the panel changes its normalize flag itself.
        /// </summary>
        private void previewDatamapPanelMain_NormalizeModeStateChanged(object sender)
        {
            DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_NORMALIZE, previewDatamapPanelMain.IsNormalize);
        }

        /// <summary>
        /// Only PointerPan checks the pan button; every other pointer mode checks the default
        /// pointer button.
        /// </summary>
        private void previewDatamapPanelMain_PointerModeStateChanged(object sender)
        {
            switch (this.previewDatamapPanelMain.PointerMode)
            {
                case PreviewDatamapPanel.EPointerMode.PointerPan:
                    DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_POINTERPAN, true);
                    break;
                default:
                    DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_POINTERDEFAULT, true);
                    break;
            }
        }

        /// <summary>
        /// Grayscale clears the render button and any other mode sets it, the inverse of the click
        /// mapping.
        /// </summary>
        private void previewDatamapPanelMain_RenderModeStateChanged(object sender)
        {
            if (this.previewDatamapPanelMain.RenderMode == PreviewDatamapPanel.ERenderMode.Grayscale)
            {
                DevExpressx.Toolbarx.Checked(this.barManagerMain, TOOLBAR_ID_RENDERMODE, false);
            }
            else
            {
                DevExpressx.Toolbarx.Checked(this.barManagerMain, TOOLBAR_ID_RENDERMODE, true);
            }
        }

        /// <summary>
        /// Wired to the panel's ViewModeStateChanged event. Modified shows the modified caption,
        /// and any other view mode shows the original caption.
        /// </summary>
        private void previewDatamapPanelMain_ViewSourceStateChanged(object sender)
        {
            if (this.previewDatamapPanelMain.ViewMode == PreviewDatamapPanel.EViewMode.Modified)
            {
                DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_SOURCE, Properties.Resources.zUCPreviewOpenGL_Toolbar_SourceModified);
            }
            else
            {
                DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_SOURCE, Properties.Resources.zUCPreviewOpenGL_Toolbar_SourceOriginal);
            }
        }

        /// <summary>
        /// Only ZoomPercent checks the percent button; any other zoom mode checks zoom-to-fit.
        /// </summary>
        private void previewDatamapPanelMain_ZoomModeStateChanged(object sender)
        {
            switch (previewDatamapPanelMain.ZoomMode)
            {
                case PreviewDatamapPanel.EZoomMode.ZoomPercent:
                    DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_ZOOMPERCENT, true);
                    break;
                default:
                    DevExpressx.Toolbarx.Checked(barManagerMain, TOOLBAR_ID_ZOOMTOFIT, true);
                    break;
            }
        }

        /// <summary>
        /// A percent change implies percent mode, so the step buttons are enabled and the label
        /// shows the new value, for example 150 becomes "150%".
        /// </summary>
        private void previewDatamapPanelMain_ZoomLevelChanged(object sender)
        {
            DevExpressx.Toolbarx.Caption(barManagerMain, TOOLBAR_ID_ZOOMLEVEL, Convert.ToString(previewDatamapPanelMain.ZoomPercent) + "%");

            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMIN, true);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_ZOOMOUT, true);
        }

        /// <summary>
        /// All four strips turn on together, so the border appears on every side.
        /// </summary>
        private void previewDatamapPanelMain_GotFocus(object sender, EventArgs e)
        {
            this.focusPanelTop.ShowFocus = true;
            this.focusPanelLeft.ShowFocus = true;
            this.focusPanelRight.ShowFocus = true;
            this.focusPanelBottom.ShowFocus = true;
        }

        /// <summary>
        /// All four strips turn off together when the panel loses focus.
        /// </summary>
        private void previewDatamapPanelMain_LostFocus(object sender, EventArgs e)
        {
            this.focusPanelTop.ShowFocus = false;
            this.focusPanelLeft.ShowFocus = false;
            this.focusPanelRight.ShowFocus = false;
            this.focusPanelBottom.ShowFocus = false;
        }

        /// <summary>
        /// Wired in InitializeComponent, so it can run before Initialize; it returns early while
        /// the panel has no source datamap. An X coordinate of -1 sets all four value fields to a
        /// bullet. Otherwise, for example X 5 and Y 7, the fields show "5" and "7" and the source
        /// value formatted by the accuracy preference.
        /// </summary>
        private void previewDatamapPanelMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (previewDatamapPanelMain.DatamapSource == null) { return; }
            
            if (previewDatamapPanelMain.MouseXCoordinate == -1)
            {
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MOUSEXCOORDINATE, Properties.Resources.z_Symbol_Bullet);
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MOUSEYCOORDINATE, Properties.Resources.z_Symbol_Bullet);
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPXYVALUE, Properties.Resources.z_Symbol_Bullet);
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MODIFIEDXYVALUE, Properties.Resources.z_Symbol_Bullet);
            }
            else
            {
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MOUSEXCOORDINATE, Convert.ToString(previewDatamapPanelMain.MouseXCoordinate));
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MOUSEYCOORDINATE, Convert.ToString(previewDatamapPanelMain.MouseYCoordinate));
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPXYVALUE, Settings.Preferences.AccuracyDecimalPlacesFormatValue(previewDatamapPanelMain.MouseXYDatamapValue));
            }

            // The modified value field is filled only when a modified datamap exists and the
            // pointer has a valid X coordinate.
            if (previewDatamapPanelMain.DatamapModified == null) { return; }

            if (previewDatamapPanelMain.MouseXCoordinate > -1)
            {
                DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MODIFIEDXYVALUE, Settings.Preferences.AccuracyDecimalPlacesFormatValue(previewDatamapPanelMain.MouseXYModifiedValue));
            }
        }

        #endregion


        /// <summary>
        /// Raises CropLineChanged with this control as the sender, and does nothing when no handler
        /// is attached. Because it is virtual, a derived control can override it.
        /// </summary>
        protected virtual void OnCropLineChanged()
        {
            if (CropLineChanged != null)
            {
                CropLineChanged(this);
            }
        }

        /// <summary>
        /// Removes the panel subscriptions added in Initialize. A freshly created delegate removes
        /// the original because delegates compare equal by target and method.
        /// </summary>
        private void DisposeCore()
        {
            this.previewDatamapPanelMain.GotFocus -= new EventHandler(this.previewDatamapPanelMain_GotFocus);
            this.previewDatamapPanelMain.LostFocus -= new EventHandler(this.previewDatamapPanelMain_LostFocus);
            this.previewDatamapPanelMain.NormalizeModeStateChanged -= new PreviewDatamapPanel.NormalizeModeStateChangedHandler(this.previewDatamapPanelMain_NormalizeModeStateChanged);
            this.previewDatamapPanelMain.PointerModeStateChanged -= new PreviewDatamapPanel.PointerModeStateChangedHandler(this.previewDatamapPanelMain_PointerModeStateChanged);
            this.previewDatamapPanelMain.RenderModeStateChanged -= new PreviewDatamapPanel.RenderModeStateChangedHandler(this.previewDatamapPanelMain_RenderModeStateChanged); 
            this.previewDatamapPanelMain.ViewModeStateChanged -= new PreviewDatamapPanel.ViewModeStateChangedHandler(this.previewDatamapPanelMain_ViewSourceStateChanged);
            this.previewDatamapPanelMain.ZoomModeStateChanged -= new PreviewDatamapPanel.ZoomModeStateChangedHandler(this.previewDatamapPanelMain_ZoomModeStateChanged);
            this.previewDatamapPanelMain.ZoomPercentChanged -= new PreviewDatamapPanel.ZoomPercentChangedHandler(this.previewDatamapPanelMain_ZoomLevelChanged);
            
            // The collection is null if Initialize never ran, so the check skips disposal in that
            // case.
            if (m_imageCollectionMain != null) { m_imageCollectionMain.Dispose(); }
        }

        /// <summary>
        /// Managed cleanup runs only when disposing is true, that is from Dispose and not from a
        /// finalizer; base.Dispose runs last.
        /// </summary>
        protected override void Dispose(Boolean bDisposing)
        {
            if (bDisposing == true )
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
        /// Designer layout. A 20-pixel toolbar dock sits on top and a 20-pixel status dock on the
        /// bottom. The 768 by 768 panel sits at (2, 39), framed by 2-pixel focus strips, giving a
        /// width of 2 + 768 + 2 = 772. The whole control is 772 by 846. MouseMove is hooked here
        /// rather than in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.previewDatamapPanelMain = new PreviewDatamapPanel();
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
            // previewDatamapPanelMain
            // 
            this.previewDatamapPanelMain.Location = new Point(2, 39);
            this.previewDatamapPanelMain.Margin = new Padding(0);
            this.previewDatamapPanelMain.Name = "previewDatamapPanelMain";
            this.previewDatamapPanelMain.Size = new Size(768, 768);
            this.previewDatamapPanelMain.TabIndex = 4;
            this.previewDatamapPanelMain.TabStop = true;
            this.previewDatamapPanelMain.MouseMove += new MouseEventHandler(this.previewDatamapPanelMain_MouseMove);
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
            // xUCPreviewDatamap
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.previewDatamapPanelMain);
            this.Controls.Add(this.focusPanelLeft);
            this.Controls.Add(this.focusPanelRight);
            this.Controls.Add(this.focusPanelTop);
            this.Controls.Add(this.focusPanelBottom);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xUCPreviewDatamap";
            this.Size = new Size(772, 846);
            ((ISupportInitialize)(this.barManagerMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
