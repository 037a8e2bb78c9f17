/*
 * A DevExpress user control that surrounds a PreviewOpenGLPanel with a toolbar, a colorset
 * drop-down menu, a status bar, an altitude scale and four thin focus panels. The constructor only
 * lays out the child controls; Initialize, called with a non-null Datamap, then creates the
 * images, toolbar buttons, popup items and status items in barManagerMain, each named by a string
 * ID constant that every later Visible, Checked or Caption lookup reuses. Toolbar clicks are
 * passed to the preview panel, and the panel's change events flow back into handlers that set
 * check marks and captions, so the bars show the panel's state rather than the last click. Public
 * methods let the host hide buttons, limit view modes, fill in build times and thread counts, and
 * copy altitude ranges onto the scale.
 */
using DevExpress.XtraEditors;
using QUAMERA.HMES.WinForms.Controls;
using System;
using System.ComponentModel;
using System.Drawing;

namespace QUAMERA.HMES.WinForms.Preview
{
    /// <summary>
    /// A toolbox-visible DevExpress user control that borrows the standard UserControl toolbox
    /// bitmap and is limited to Windows Forms designers by the filter attribute.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.UserControl))]
    [ToolboxItem(true)]
    [ToolboxItemFilter("System.Windows.Forms")]
    [Description("Provides a 3D OpenGL Preview UserControl.")]
    internal class xUCPreviewOpenGL : XtraUserControl
    {
        #region Properties

        /// <summary>
        /// Exposes the inner altitude scale, read-only; Browsable(false) hides it from the
        /// Properties window and Hidden keeps the designer from writing its state into a hosting
        /// form's generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AltitudePanel AltitudePanel
        {
            get { return this.altitudePanelMain; }
        }
        /// <summary>
        /// Exposes the same panel instance that the toolbar handlers drive, so changes the host
        /// makes through it and toolbar clicks act on one object; it is hidden from the designer
        /// for the same reasons as AltitudePanel.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PreviewOpenGLPanel PreviewOpenGLPanel
        {
            get { return this.previewOpenGLPanelMain; }
        }

        #endregion

        #region Images

        /// <summary>
        /// Stays null until Initialize creates it, is handed to barManagerMain as its image list,
        /// and is disposed in DisposeCore; the null check there covers a control that was never
        /// initialised.
        /// </summary>
        private DevExpress.Utils.ImageCollection? m_imageCollectionMain;

        /// <summary>
        /// Each member's integer value is a position in m_imageCollectionMain, so the members must
        /// stay in the same order as the AddImage calls in Initialize; for example
        /// IMAGE_INDEX_TOOLBAR_RESETCAMERA is 8, the ninth image added, which is imgCamera.
        /// </summary>
        private enum EImageIndex
        {
            IMAGE_INDEX_TOOLBAR_VIEWTOP,
            IMAGE_INDEX_TOOLBAR_VIEWFRONT,
            IMAGE_INDEX_TOOLBAR_VIEWPERSPECTIVE,
            IMAGE_INDEX_TOOLBAR_DOSHOWAXIS,
            IMAGE_INDEX_TOOLBAR_DOSHOWGRID,
            IMAGE_INDEX_TOOLBAR_DOSHOWWATER,
            IMAGE_INDEX_TOOLBAR_ISCOLORSETAUTORANGE,
            IMAGE_INDEX_TOOLBAR_COLORSETMENU,
            IMAGE_INDEX_TOOLBAR_RESETCAMERA,
            IMAGE_INDEX_TOOLBAR_RESETLIGHTS,
            IMAGE_INDEX_TOOLBAR_SCREENSHOT,
            IMAGE_INDEX_TOOLBAR_SOURCE
        };

        #endregion

        #region Toolbar

        /// <summary>
        /// Each ID becomes the name of the item created in Initialize and is later passed back to
        /// Toolbarx.Visible, Checked and Caption to find that item again, so a constant must not be
        /// renamed on one side only.
        /// </summary>
        private const string TOOLBAR_ID_VIEWTOP = "ID_ToolbarViewTop";
        private const string TOOLBAR_ID_VIEWFRONT = "ID_ToolbarViewFront";
        private const string TOOLBAR_ID_VIEWPERSPECTIVE = "ID_ToolbarViewPerspective";
        private const string TOOLBAR_ID_DOSHOWAXIS = "ID_ToolbarDoShowAxis";
        private const string TOOLBAR_ID_DOSHOWGRID = "ID_ToolbarDoShowGrid";
        private const string TOOLBAR_ID_DOSHOWWATER = "ID_ToolbarDoShowWater";
        private const string TOOLBAR_ID_ISCOLORSETAUTORANGE = "ID_ToolbarIsColorsetAutorange";
        /// <summary>
        /// The drop-down button is wired to the same handler as the colorset popup items, but its
        /// name lacks "ID_PopupMenuColorset", so clicking the button face passes the Contains test
        /// in toolbarButtonColorsetMenu_ItemClick without selecting anything.
        /// </summary>
        private const string TOOLBAR_ID_COLORSETMENU = "ID_ToolbarColorsetMenu";
        private const string TOOLBAR_ID_RESETCAMERA = "ID_ToolbarResetCamera";
        private const string TOOLBAR_ID_RESETLIGHTS = "ID_ToolbarResetLights";
        private const string TOOLBAR_ID_SCREENSHOT = "ID_ToolbarScreenshot";
        private const string TOOLBAR_ID_SOURCE = "ID_ToolbarSource";

        /// <summary>
        /// Only the three view-mode check items get group 1; every other check item gets
        /// TOOLBAR_GROUP_NONE. The exclusive check mark among the view buttons is still set
        /// explicitly in previewPanelPreview_ViewModeChanged.
        /// </summary>
        private int TOOLBAR_GROUP_VIEWMODE = 1;
        private int TOOLBAR_GROUP_NONE = 0;
        #endregion

        #region Popup

        // Note: Item name must contain "ID_PopupMenu"
        private const string POPUPMENU_ID_COLORSET00 = "ID_PopupMenuColorset00";
        /// <summary>
        /// The last two characters of each name are parsed as an integer and cast to
        /// Material.Colorset.EName in toolbarButtonColorsetMenu_ItemClick. The suffix therefore has
        /// to equal the numeric value of the EName it is labelled with in Initialize. For example,
        /// "...Colorset07" selects (EName)7, which must be DesertOasis.
        /// </summary>
        private const string POPUPMENU_ID_COLORSET01 = "ID_PopupMenuColorset01";
        /// <summary>
        /// Suffixes run from 00 to 24 without gaps, matching the 25 popup items created in
        /// Initialize and the 25 cases in previewPanelPreview_ColorsetChanged; a new colorset needs
        /// a constant, a popup item and a switch case.
        /// </summary>
        private const string POPUPMENU_ID_COLORSET02 = "ID_PopupMenuColorset02";
        private const string POPUPMENU_ID_COLORSET03 = "ID_PopupMenuColorset03";
        private const string POPUPMENU_ID_COLORSET04 = "ID_PopupMenuColorset04";
        private const string POPUPMENU_ID_COLORSET05 = "ID_PopupMenuColorset05";
        private const string POPUPMENU_ID_COLORSET06 = "ID_PopupMenuColorset06";
        private const string POPUPMENU_ID_COLORSET07 = "ID_PopupMenuColorset07";
        private const string POPUPMENU_ID_COLORSET08 = "ID_PopupMenuColorset08";
        private const string POPUPMENU_ID_COLORSET09 = "ID_PopupMenuColorset09";
        private const string POPUPMENU_ID_COLORSET10 = "ID_PopupMenuColorset10";
        private const string POPUPMENU_ID_COLORSET11 = "ID_PopupMenuColorset11";
        private const string POPUPMENU_ID_COLORSET12 = "ID_PopupMenuColorset12";
        private const string POPUPMENU_ID_COLORSET13 = "ID_PopupMenuColorset13";
        private const string POPUPMENU_ID_COLORSET14 = "ID_PopupMenuColorset14";
        private const string POPUPMENU_ID_COLORSET15 = "ID_PopupMenuColorset15";
        private const string POPUPMENU_ID_COLORSET16 = "ID_PopupMenuColorset16";
        private const string POPUPMENU_ID_COLORSET17 = "ID_PopupMenuColorset17";
        private const string POPUPMENU_ID_COLORSET18 = "ID_PopupMenuColorset18";
        private const string POPUPMENU_ID_COLORSET19 = "ID_PopupMenuColorset19";
        private const string POPUPMENU_ID_COLORSET20 = "ID_PopupMenuColorset20";
        private const string POPUPMENU_ID_COLORSET21 = "ID_PopupMenuColorset21";
        private const string POPUPMENU_ID_COLORSET22 = "ID_PopupMenuColorset22";
        private const string POPUPMENU_ID_COLORSET23 = "ID_PopupMenuColorset23";
        /// <summary>
        /// The highest suffix, so "24" is the largest value the click handler casts to
        /// Material.Colorset.EName; it is labelled Custom4 in Initialize.
        /// </summary>
        private const string POPUPMENU_ID_COLORSET24 = "ID_PopupMenuColorset24";

        #endregion

        #region Status

        /// <summary>
        /// Status item names, used as lookup keys for Statusbarx.Caption in the same way the
        /// toolbar IDs are used for toolbar lookups.
        /// </summary>
        private const string STATUSBAR_ID_BUILDTIME = "ID_StatusbarBuildTime";
        private const string STATUSBAR_ID_ESTIMATEDBUILDTIME = "ID_StatusbarEstimatedBuildTime";
        private const string STATUSBAR_ID_MOUSEXCOORDINATE = "ID_StatusbarMouseXCoordinate";
        private const string STATUSBAR_ID_MOUSEYCOORDINATE = "ID_StatusbarMouseYCoordinate";
        private const string STATUSBAR_ID_DATAMAPXYVALUE = "ID_StatusbarDatamapXYValue";
        /// <summary>
        /// Created with z_Dimensions_Empty as its text and replaced with the Datamap's
        /// FormattedDimensions at the end of Initialize.
        /// </summary>
        private const string STATUSBAR_ID_DATAMAPDIMENSIONS = "ID_StatusbarDatamapDimensions";
        /// <summary>
        /// Starts as the literal "1×" and is rewritten by
        /// previewPanelPreview_MouseWheelSpeedChanged whenever the panel reports a new speed.
        /// </summary>
        private const string STATUSBAR_ID_MOUSEWHEELSPEED = "ID_StatusbarMouseWheelSpeed";
        /// <summary>
        /// Starts as the z_Threads1 resource text and is rewritten only by SetThreadsCaption.
        /// </summary>
        private const string STATUSBAR_ID_POPSCOUNT = "ID_StatusbarPopsCount";

        #endregion

        #region Construction / Destruction

        /// <summary>
        /// @brief    Constructor.
        /// </summary>
        public xUCPreviewOpenGL()
        {
            // Creates only the child controls, bars and dock controls; no toolbar, menu or status
            // item exists until Initialize runs, so the public show/hide and caption methods have
            // no items to act on before then.
            InitializeComponent();
        }

        /// <summary>
        /// @brief    Destructor.
        /// </summary>
        private void DisposeCore()
        {
            // The unsubscription works with a freshly created delegate because delegates compare
            // equal when they have the same target and method; it undoes the two subscriptions
            // made at the end of Initialize.
            previewOpenGLPanelMain.GotFocus -= new System.EventHandler(this.previewPanelPreview_GotFocus);
            previewOpenGLPanelMain.LostFocus -= new System.EventHandler(this.previewPanelPreview_LostFocus);

            // Dipose of local objects
            if (m_imageCollectionMain != null)
                m_imageCollectionMain.Dispose();
        }

        /// <summary>
        /// @brief    Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // DisposeCore runs only for explicit disposal, not from a finalizer, because it
            // touches other managed objects that may already be finalised.
            if (disposing)
            {
                // Detaches the focus handlers and frees the image collection before the container
                // and the base class tear down the child controls.
                DisposeCore();
            }
            // components holds barManagerMain, which was created with it as its container, so
            // disposing the container also disposes the bar manager and its bars.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls added in InitializeComponent; it runs for
            // both disposing values.
            base.Dispose(disposing);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// @brief    Initialize the control with the specified potential Datamap.
        /// </summary>
        public bool Initialize(Datamap cDatamap)
        {
            // Check given parameter
            if (cDatamap == null) { return false; }

            // A null Datamap returns false before anything is built, leaving the control without
            // images, toolbar buttons, menus or status items.
            m_imageCollectionMain = new DevExpress.Utils.ImageCollection();
            // Images are added in EImageIndex order because the toolbar items refer to them by the
            // enum's integer value; inserting an image here shifts every later index and gives the
            // following buttons the wrong icons.
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewTop);
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewFront);
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewPerspective);
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewAxis);
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewGrid);
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewWater);
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewAutoColor);
            m_imageCollectionMain.AddImage(Properties.Resources.imgViewColorset);
            m_imageCollectionMain.AddImage(Properties.Resources.imgCamera);
            m_imageCollectionMain.AddImage(Properties.Resources.imgLightbulb);
            m_imageCollectionMain.AddImage(Properties.Resources.imgMenuToolsFileScreenshot);

            // Assign images
            this.barManagerMain.Images = m_imageCollectionMain;

            // Apply defaults
            DevExpressx.BarManagerx.DefaultProperties(this.barManagerMain);
            // Defaults are applied to the toolbar and status bar before any item is added, so each
            // item created below starts from those settings.
            DevExpressx.Toolbarx.DefaultProperties(this.barToolbarMain);
            DevExpressx.Statusbarx.DefaultProperties(this.barStatusbarMain);

            // updating
            this.barManagerMain.BeginUpdate();

            // Create popup menus
            DevExpress.XtraBars.PopupMenu popupColorset = new DevExpress.XtraBars.PopupMenu();
            // The popup must belong to barManagerMain, since the check items placed in it are
            // created in that same manager.
            popupColorset.Manager = this.barManagerMain;
            // Each popup item takes its label from Material.Colorset.NameList at the EName's
            // integer value and its name from the matching ID constant; all 25 items share
            // toolbarButtonColorsetMenu_ItemClick, which tells them apart only by that name.
            DevExpress.XtraBars.BarCheckItem popupColorset00 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET00,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Single],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset01 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET01,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Grayscale],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset02 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET02,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Arctic],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset03 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET03,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.ArcticOcean],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset04 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET04,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Canyon],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset05 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET05,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.CanyonRiver],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset06 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET06,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Desert],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset07 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET07,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.DesertOasis],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset08 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET08,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Lava],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset09 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET09,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.LavaMolten],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset10 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET10,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Sandstone],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset11 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET11,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.SandstoneWater],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset12 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET12,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Strata],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset13 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET13,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.StrataRiver],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset14 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET14,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Woodland],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset15 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET15,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.WoodlandLake],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset16 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET16,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Earth],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset17 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET17,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Altitude],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset18 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET18,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Overhead],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset19 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET19,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.ColdToHot],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset20 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET20,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Spectrum],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            // From here the four custom colorsets take suffixes 21 to 24; the suffix, not the
            // label, decides which EName a click selects.
            DevExpress.XtraBars.BarCheckItem popupColorset21 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET21,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Custom1],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset22 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET22,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Custom2],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            DevExpress.XtraBars.BarCheckItem popupColorset23 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET23,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Custom3],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            // Last of the 25 popup items; the switch in previewPanelPreview_ColorsetChanged must
            // have a matching case for each of them.
            DevExpress.XtraBars.BarCheckItem popupColorset24 = DevExpressx.Menubarx.AddBarCheckItem(
                    this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET24,
                    Material.Colorset.NameList[(int)Material.Colorset.EName.Custom4],
                    new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            // The order of this array is the order in which the entries appear in the drop-down,
            // and it follows the numeric suffixes 00 to 24.
            popupColorset.AddItems(new DevExpress.XtraBars.BarItem[] {
                popupColorset00,
                popupColorset01,
                popupColorset02,
                popupColorset03,
                popupColorset04,
                popupColorset05,
                popupColorset06,
                popupColorset07,
                popupColorset08,
                popupColorset09,
                popupColorset10,
                popupColorset11,
                popupColorset12,
                popupColorset13,
                popupColorset14,
                popupColorset15,
                popupColorset16,
                popupColorset17,
                popupColorset18,
                popupColorset19,
                popupColorset20,
                popupColorset21,
                popupColorset22,
                popupColorset23,
                popupColorset24});

            // Create toolbar buttons
            DevExpressx.Toolbarx.AddBarCheckItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_VIEWTOP,
                this.TOOLBAR_GROUP_VIEWMODE,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_VIEWTOP,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_ViewTop,
                true,
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonViewTop_ItemClick));

            // The Front and Perspective buttons share TOOLBAR_GROUP_VIEWMODE with the Top button
            // created just above; their check marks are later set by
            // previewPanelPreview_ViewModeChanged.
            DevExpressx.Toolbarx.AddBarCheckItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_VIEWFRONT,
                this.TOOLBAR_GROUP_VIEWMODE,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_VIEWFRONT,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_ViewFront,
                false,
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonViewFront_ItemClick));

            // SetSupportedViewModes can hide any of these three buttons later, by the same ID
            // constants.
            DevExpressx.Toolbarx.AddBarCheckItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_VIEWPERSPECTIVE,
                this.TOOLBAR_GROUP_VIEWMODE,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_VIEWPERSPECTIVE,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_ViewPerspective,
                false,
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonViewPerspective_ItemClick));

            // Axis, grid and water are independent toggles outside the view-mode group; clicks
            // only ask the panel to toggle, and the check marks are set from the panel's DoShow3D
            // flags in previewPanelPreview_SceneStateChanged.
            DevExpressx.Toolbarx.AddBarCheckItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_DOSHOWAXIS,
                this.TOOLBAR_GROUP_NONE,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_DOSHOWAXIS,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_ShowAxis,
                true,
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonDoShowAxis_ItemClick));

            DevExpressx.Toolbarx.AddBarCheckItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_DOSHOWGRID,
                this.TOOLBAR_GROUP_NONE,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_DOSHOWGRID,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_ShowGrid,
                false,
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonDoShowGrid_ItemClick));

            DevExpressx.Toolbarx.AddBarCheckItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_DOSHOWWATER,
                this.TOOLBAR_GROUP_NONE,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_DOSHOWWATER,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_ShowWater,
                false,
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonDoShowWater_ItemClick));

            // Its check mark is updated from the panel's IsColorsetAutoRange in
            // previewPanelPreview_ColorsetChanged, not in the click handler.
            DevExpressx.Toolbarx.AddBarCheckItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_ISCOLORSETAUTORANGE,
                this.TOOLBAR_GROUP_NONE,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_ISCOLORSETAUTORANGE,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_ColorsetAutorange,
                true,
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonIsColorsetAutorange_ItemClick));

            // A drop-down button whose arrow opens popupColorset; the cast is needed because the
            // helper takes a PopupControl. Its click handler ignores it, as described at
            // TOOLBAR_ID_COLORSETMENU.
            DevExpressx.Toolbarx.AddBarButtonDropDownItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_COLORSETMENU,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_COLORSETMENU,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_ColorsetMenu,
                false, // beginGroup
                (DevExpress.XtraBars.PopupControl)popupColorset, // dropDownControl
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonColorsetMenu_ItemClick));

            // Reset camera and reset lights are plain buttons with no check state, so no event
            // handler has to sync them.
            DevExpressx.Toolbarx.AddBarButtonItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_RESETCAMERA,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_RESETCAMERA,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_ResetCamera,
                true,
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonResetCamera_ItemClick));

            DevExpressx.Toolbarx.AddBarButtonItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_RESETLIGHTS,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_RESETLIGHTS,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_ResetLights,
                false,
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonResetLights_ItemClick));

            // Can be hidden later through DoShowToolStripScreenshotButton.
            DevExpressx.Toolbarx.AddBarButtonItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_SCREENSHOT,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_SCREENSHOT,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_Screenshot,
                true,
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonScreenshot_ItemClick));

            // The source check item's checked state and caption are rewritten by
            // previewPanelPreview_ViewSourceChanged to say whether the original or the modified
            // Datamap is shown.
            DevExpressx.Toolbarx.AddBarCheckItem(
                this.barManagerMain, this.barToolbarMain,
                xUCPreviewOpenGL.TOOLBAR_ID_SOURCE,
                this.TOOLBAR_GROUP_NONE,
                (int)EImageIndex.IMAGE_INDEX_TOOLBAR_SOURCE,
                Properties.Resources.zUCPreviewOpenGL_Toolbar_ToolTip_Source,
                true,
                new DevExpress.XtraBars.ItemClickEventHandler(toolbarButtonSource_ItemClick));

            // Create status bar static items
            DevExpressx.Statusbarx.AddBarStaticItem(
                this.barManagerMain, this.barStatusbarMain,
                xUCPreviewOpenGL.STATUSBAR_ID_BUILDTIME,
                DevExpress.XtraBars.BarItemLinkAlignment.Default,
                false,
                Properties.Resources.zUCPreview_BuildTime_Empty,
                System.Drawing.StringAlignment.Center,
                Properties.Resources.zUCPreviewOpenGL_Status_ToolTip_BuildTime,
                100);

            // The two build-time items start with the same empty text that the parameterless
            // SetTimeToBuild and SetEstimatedTimeToBuild restore.
            DevExpressx.Statusbarx.AddBarStaticItem(
                this.barManagerMain, this.barStatusbarMain,
                xUCPreviewOpenGL.STATUSBAR_ID_ESTIMATEDBUILDTIME,
                DevExpress.XtraBars.BarItemLinkAlignment.Default,
                false,
                Properties.Resources.zUCPreview_BuildTime_Empty,
                System.Drawing.StringAlignment.Center,
                Properties.Resources.zUCPreviewOpenGL_Status_ToolTip_BuildTimeEstimated,
                100);

            // The mouse coordinate and Datamap value items all start with the middle-dot symbol,
            // and Initialize sets that caption again after EndUpdate.
            DevExpressx.Statusbarx.AddBarStaticItem(
                this.barManagerMain, this.barStatusbarMain,
                xUCPreviewOpenGL.STATUSBAR_ID_MOUSEXCOORDINATE,
                DevExpress.XtraBars.BarItemLinkAlignment.Default,
                false,
                Properties.Resources.z_Symbol_MiddleDot,
                System.Drawing.StringAlignment.Center,
                Properties.Resources.zUCPreviewOpenGL_Status_ToolTip_XCoordinate,
                70);

            DevExpressx.Statusbarx.AddBarStaticItem(
                this.barManagerMain, this.barStatusbarMain,
                xUCPreviewOpenGL.STATUSBAR_ID_MOUSEYCOORDINATE,
                DevExpress.XtraBars.BarItemLinkAlignment.Default,
                false,
                Properties.Resources.z_Symbol_MiddleDot,
                System.Drawing.StringAlignment.Center,
                Properties.Resources.zUCPreviewOpenGL_Status_ToolTip_YCoordinate,
                70);

            DevExpressx.Statusbarx.AddBarStaticItem(
                this.barManagerMain, this.barStatusbarMain,
                xUCPreviewOpenGL.STATUSBAR_ID_DATAMAPXYVALUE,
                DevExpress.XtraBars.BarItemLinkAlignment.Default,
                false,
                Properties.Resources.z_Symbol_MiddleDot,
                System.Drawing.StringAlignment.Center,
                Properties.Resources.zUCPreviewOpenGL_Status_ToolTip_DatamapXYValue,
                100);

            // The widest status item; its placeholder text is replaced with the Datamap's
            // dimensions at the end of Initialize.
            DevExpressx.Statusbarx.AddBarStaticItem(
                this.barManagerMain, this.barStatusbarMain,
                xUCPreviewOpenGL.STATUSBAR_ID_DATAMAPDIMENSIONS,
                DevExpress.XtraBars.BarItemLinkAlignment.Default,
                false,
                Properties.Resources.z_Dimensions_Empty,
                System.Drawing.StringAlignment.Center,
                Properties.Resources.zUCPreviewOpenGL_Status_ToolTip_Dimensions,
                180);

            // The literal matches the format used by previewPanelPreview_MouseWheelSpeedChanged, a
            // number followed by the multiplication sign, here for a speed of 1.
            DevExpressx.Statusbarx.AddBarStaticItem(
                this.barManagerMain, this.barStatusbarMain,
                xUCPreviewOpenGL.STATUSBAR_ID_MOUSEWHEELSPEED,
                DevExpress.XtraBars.BarItemLinkAlignment.Default,
                false,
                "1×",// Note: multiplication
                System.Drawing.StringAlignment.Center,
                Properties.Resources.zUCPreviewOpenGL_Status_ToolTip_MouseWheelSpeed,
                55);

            // Receives its real text later from SetThreadsCaption.
            DevExpressx.Statusbarx.AddBarStaticItem(
                this.barManagerMain, this.barStatusbarMain,
                xUCPreviewOpenGL.STATUSBAR_ID_POPSCOUNT,
                DevExpress.XtraBars.BarItemLinkAlignment.Default,
                false,
                Properties.Resources.z_Threads1,
                System.Drawing.StringAlignment.Center,
                Properties.Resources.zUCPreviewOpenGL_Status_ToolTip_Pops,
                100);

            // Done updating
            this.barManagerMain.EndUpdate();

            // Attach preview events
            this.previewOpenGLPanelMain.GotFocus += new System.EventHandler(this.previewPanelPreview_GotFocus);
            // The focus handlers are attached here rather than in InitializeComponent, next to the
            // other panel events, and DisposeCore detaches exactly these two.
            this.previewOpenGLPanelMain.LostFocus += new System.EventHandler(this.previewPanelPreview_LostFocus);

            // Set initial captions
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MOUSEXCOORDINATE, Properties.Resources.z_Symbol_MiddleDot);
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_MOUSEYCOORDINATE, Properties.Resources.z_Symbol_MiddleDot);
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPXYVALUE, Properties.Resources.z_Symbol_MiddleDot);
            // Dimensions are the only caption taken from the Datamap, while the three captions
            // above only restore the placeholder symbol.
            DevExpressx.Statusbarx.Caption(barManagerMain, STATUSBAR_ID_DATAMAPDIMENSIONS, cDatamap.FormattedDimensions);

            // Set panel altitude scale
            this.altitudePanelMain.Altitude(cDatamap.Low, cDatamap.High);

            // True means every image, menu, toolbar and status item now exists and the altitude
            // scale holds the Datamap's Low to High range.
            return true;
        }

        #endregion

        #region Public

        /// <summary>
        /// @brief    Show/Hide altitude panel.
        /// </summary>
        public void DoShowAltitudePanel(bool nShowPanel)
        {
            // Visibility also gates ShowModifiedAltitudeRange and ShowOriginalAltitudeRange, which
            // do nothing while the scale is hidden.
            this.altitudePanelMain.Visible = nShowPanel;
        }

        /// <summary>
        /// @brief    Show/Hide toolbar colorset buttons.
        /// </summary>
        public void DoShowToolStripColorsetButton(bool nShowColorset)
        {
            // The auto-range toggle and the colorset drop-down are shown or hidden together, since
            // both only affect colouring.
            DevExpressx.Toolbarx.Visible(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_ISCOLORSETAUTORANGE, nShowColorset);
            DevExpressx.Toolbarx.Visible(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_COLORSETMENU, nShowColorset);
        }

        /// <summary>
        /// @brief    Show/Hide toolbar screenshot button.
        /// </summary>
        public void DoShowToolStripScreenshotButton(bool nShowButton)
        {
            // Only changes toolbar visibility; the panel's SaveScreenshot method stays reachable
            // through the PreviewOpenGLPanel property.
            DevExpressx.Toolbarx.Visible(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_SCREENSHOT, nShowButton);
        }

        /// <summary>
        /// @brief    Show/Hide toolbar source button.
        /// </summary>
        public void DoShowToolStripSourceButton(bool nShowButton)
        {
            // Hiding the button keeps the panel's current ViewSource; only the toolbar toggle goes
            // away.
            DevExpressx.Toolbarx.Visible(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_SOURCE, nShowButton);
        }

        /// <summary>
        /// @brief    Set supported camera views.
        /// </summary>
        public void SetSupportedViewModes(bool nViewTop, bool nViewFront, bool nViewPerspective)
        {
            // Hides the buttons of unsupported modes and then tells the panel which modes it may
            // use, so the toolbar and the panel agree on the same three flags.
            DevExpressx.Toolbarx.Visible(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_VIEWTOP, nViewTop);
            DevExpressx.Toolbarx.Visible(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_VIEWFRONT, nViewFront);
            DevExpressx.Toolbarx.Visible(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_VIEWPERSPECTIVE, nViewPerspective);

            // The panel receives the same flags as the buttons; for example (true, false, true)
            // leaves Top and Perspective usable and removes Front from both.
            this.previewOpenGLPanelMain.DoSupportViewModeTop = nViewTop;
            this.previewOpenGLPanelMain.DoSupportViewModeFront = nViewFront;
            this.previewOpenGLPanelMain.DoSupportViewModePerspective = nViewPerspective;
        }

        /// <summary>
        /// @brief    Set status bar pops count caption.
        /// </summary>
        public void SetThreadsCaption(int iSIMDCount, int iThreadCount)
        {
            // The caption text comes entirely from Scaling.GetPopsCountString; this method only
            // routes it to the pops status item.
            DevExpressx.Statusbarx.Caption(this.barManagerMain, xUCPreviewOpenGL.STATUSBAR_ID_POPSCOUNT,
                Scaling.GetPopsCountString(iSIMDCount, iThreadCount));
        }

        /// <summary>
        /// @brief    Set status bar time to build.
        /// </summary>
        public void SetTimeToBuild()
        {
            // Restores the empty build-time text, the same text the item was created with.
            DevExpressx.Statusbarx.Caption(this.barManagerMain, xUCPreviewOpenGL.STATUSBAR_ID_BUILDTIME,
                Properties.Resources.zUCPreview_BuildTime_Empty);
        }

        /// <summary>
        /// @brief    Set status bar time to build.
        /// </summary>
        public void SetTimeToBuild(int iTime)
        {
            // Takes milliseconds and formats them with DateTimex.MsToHhmmssmsString before showing
            // them.
            DevExpressx.Statusbarx.Caption(this.barManagerMain, xUCPreviewOpenGL.STATUSBAR_ID_BUILDTIME,
                DateTimex.MsToHhmmssmsString(iTime, 2));
        }

        /// <summary>
        /// @brief    Set status bar time to build.
        /// </summary>
        public void SetTimeToBuild(string zTime)
        {
            // Shows the given string unchanged, for callers that format the time themselves.
            DevExpressx.Statusbarx.Caption(this.barManagerMain, xUCPreviewOpenGL.STATUSBAR_ID_BUILDTIME, zTime);
        }

        /// <summary>
        /// @brief    Set status bar time to build estimation.
        /// </summary>
        public void SetEstimatedTimeToBuild()
        {
            // Restores the empty estimated-time text, as the item was created.
            DevExpressx.Statusbarx.Caption(this.barManagerMain, xUCPreviewOpenGL.STATUSBAR_ID_ESTIMATEDBUILDTIME,
                Properties.Resources.zUCPreview_BuildTime_Empty);
        }

        /// <summary>
        /// @brief    Set status bar time to build estimation.
        /// </summary>
        public void SetEstimatedTimeToBuild(int iTime)
        {
            // Same millisecond formatting as SetTimeToBuild, written to the estimated-time item
            // instead.
            DevExpressx.Statusbarx.Caption(this.barManagerMain, xUCPreviewOpenGL.STATUSBAR_ID_ESTIMATEDBUILDTIME,
                DateTimex.MsToHhmmssmsString(iTime, 2));
        }

        /// <summary>
        /// @brief    Set status bar time to build estimation.
        /// </summary>
        public void SetEstimatedTimeToBuild(string zTime)
        {
            // Shows the given string unchanged in the estimated-time item.
            DevExpressx.Statusbarx.Caption(this.barManagerMain, xUCPreviewOpenGL.STATUSBAR_ID_ESTIMATEDBUILDTIME, zTime);
        }

        /// <summary>
        /// @brief    Resets the altitude panel top/bottom values to those of the modified Datamap.
        /// </summary>
        public void ShowModifiedAltitudeRange()
        {
            // While the scale is hidden nothing is copied, so its values stay stale until this is
            // called again after it becomes visible.
            if (this.altitudePanelMain.Visible == false) { return; }

            // Copy preview values.
            this.altitudePanelMain.AltitudeHigh = this.previewOpenGLPanelMain.DatamapModified.High;
            // Reads the panel's DatamapModified, so the scale follows the modified data even when
            // the panel is showing the original.
            this.altitudePanelMain.AltitudeLow = this.previewOpenGLPanelMain.DatamapModified.Low;
        }

        /// <summary>
        /// @brief    Resets the altitude panel top/bottom values to those of the original unmodified Datamap.
        /// </summary>
        public void ShowOriginalAltitudeRange()
        {
            // Same visibility gate as ShowModifiedAltitudeRange.
            if (this.altitudePanelMain.Visible == false) { return; }

            // Copy preview values.
            this.altitudePanelMain.AltitudeHigh = this.previewOpenGLPanelMain.DatamapOriginal.High;
            // Reads DatamapOriginal, restoring the range that the altitude scale was set from at
            // Initialize only if it is the same Datamap.
            this.altitudePanelMain.AltitudeLow = this.previewOpenGLPanelMain.DatamapOriginal.Low;
        }

        #endregion

        #region Private event handlers

        /* TOOLBAR_ID_VIEWTOP */
        private void toolbarButtonViewTop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only sets the panel's mode; the toolbar check marks are set afterwards in
            // previewPanelPreview_ViewModeChanged.
            this.previewOpenGLPanelMain.ViewMode = PreviewOpenGLPanel.EViewMode.Top;
        }

        /* TOOLBAR_ID_VIEWFRONT */
        private void toolbarButtonViewFront_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.previewOpenGLPanelMain.ViewMode = PreviewOpenGLPanel.EViewMode.Front;
        }

        /* TOOLBAR_ID_VIEWPERSPECTIVE */
        private void toolbarButtonViewPerspective_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.previewOpenGLPanelMain.ViewMode = PreviewOpenGLPanel.EViewMode.Perspective;
        }

        /* TOOLBAR_ID_DOSHOWAXIS */
        private void toolbarButtonDoShowAxis_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The panel owns the flag; previewPanelPreview_SceneStateChanged reads DoShow3DAxis
            // back to set the button's check mark.
            this.previewOpenGLPanelMain.ToggleShow3DAxis();
        }

        /* TOOLBAR_ID_DOSHOWGRID */
        private void toolbarButtonDoShowGrid_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.previewOpenGLPanelMain.ToggleShow3DGrid();
        }

        /* TOOLBAR_ID_DOSHOWWATER */
        private void toolbarButtonDoShowWater_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.previewOpenGLPanelMain.ToggleShow3DWater();
        }

        /* TOOLBAR_ID_ISCOLORSETAUTORANGE */
        private void toolbarButtonIsColorsetAutorange_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The button's check mark is synced from IsColorsetAutoRange in
            // previewPanelPreview_ColorsetChanged.
            this.previewOpenGLPanelMain.ToggleColorsetIsAutoRange();
        }

        /* TOOLBAR_ID_COLORSETMENU */
        private void toolbarButtonColorsetMenu_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both the popup items and the drop-down button call this handler, so the item's name
            // is the only thing that tells them apart.
            string nName = e.Item.Name;

            // The drop-down button's name does not contain this text, so its clicks end here
            // without effect; every popup item's name does.
            if (nName.Contains("ID_PopupMenuColorset") == true)
            {
                // The last two characters of the name are the colorset number; for example
                // "ID_PopupMenuColorset13" gives "13" and then 13. Convert.ToInt32 throws
                // FormatException on non-digits, so every matching name needs a two-digit numeric
                // suffix.
                int nColorIndex = Convert.ToInt32(Stringx.Right(nName, 2));
                // The cast does no range check, so the number must be a defined EName value; the
                // popup menu's check mark is then set through the ColorsetChanged handler, not
                // here.
                this.previewOpenGLPanelMain.SelectColorsetName((Material.Colorset.EName)nColorIndex);
            }
        }

        /* TOOLBAR_ID_RESETCAMERA */
        private void toolbarButtonResetCamera_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A plain command with no toolbar state to sync afterwards.
            this.previewOpenGLPanelMain.ResetCamera();
        }

        /* TOOLBAR_ID_RESETLIGHTS */
        private void toolbarButtonResetLights_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A plain command; this button has no check state.
            this.previewOpenGLPanelMain.ResetLight();
        }

        /* TOOLBAR_ID_SCREENSHOT */
        private void toolbarButtonScreenshot_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The screenshot is taken and saved by the panel itself; this control only forwards
            // the click.
            this.previewOpenGLPanelMain.SaveScreenshot();
        }

        /* TOOLBAR_ID_SOURCE */
        private void toolbarButtonSource_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Flips between the two sources; any value other than Original switches to Original.
            // The button's check and caption are set in previewPanelPreview_ViewSourceChanged.
            if (this.previewOpenGLPanelMain.ViewSource == PreviewOpenGLPanel.EViewSource.Original)
            {
                this.previewOpenGLPanelMain.ViewSource = PreviewOpenGLPanel.EViewSource.Modified;
            }
            else
            {
                this.previewOpenGLPanelMain.ViewSource = PreviewOpenGLPanel.EViewSource.Original;
            }
        }

        /*
         * Preview events
         */

        private void previewPanelPreview_GotFocus(object sender, System.EventArgs e)
        {
            // The four focus panels frame the preview, so all four are switched together to show
            // that the panel has keyboard focus.
            this.focusPanelTop.ShowFocus = true;
            this.focusPanelLeft.ShowFocus = true;
            this.focusPanelRight.ShowFocus = true;
            this.focusPanelBottom.ShowFocus = true;
        }

        private void previewPanelPreview_LostFocus(object sender, System.EventArgs e)
        {
            // Turns the whole frame off again when the preview loses focus.
            this.focusPanelTop.ShowFocus = false;
            this.focusPanelLeft.ShowFocus = false;
            this.focusPanelRight.ShowFocus = false;
            this.focusPanelBottom.ShowFocus = false;
        }

        /* previewOpenGLPanelMain.ColorsetChanged */
        private void previewPanelPreview_ColorsetChanged(object sender, Material.Colorset.EName c)
        {
            // Update toolbar & menu checks
            DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_ISCOLORSETAUTORANGE, this.previewOpenGLPanelMain.IsColorsetAutoRange);

            // Every popup item is unchecked first, so exactly one ends up checked after the
            // switch, or none for a value the switch does not list.
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET00, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET01, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET02, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET03, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET04, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET05, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET06, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET07, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET08, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET09, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET10, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET11, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET12, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET13, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET14, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET15, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET16, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET17, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET18, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET19, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET20, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET21, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET22, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET23, false);
            DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET24, false);

            // The cases map each EName by name rather than by number, so the mapping here does not
            // depend on the suffix rule used by the click handler, but it must name the same item
            // that the suffix selects.
            switch (c)
            {
                case Material.Colorset.EName.Single:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET00, true);
                    break;

                case Material.Colorset.EName.Grayscale:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET01, true);
                    break;

                case Material.Colorset.EName.Arctic:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET02, true);
                    break;

                case Material.Colorset.EName.ArcticOcean:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET03, true);
                    break;

                case Material.Colorset.EName.Canyon:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET04, true);
                    break;

                case Material.Colorset.EName.CanyonRiver:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET05, true);
                    break;

                case Material.Colorset.EName.Desert:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET06, true);
                    break;

                case Material.Colorset.EName.DesertOasis:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET07, true);
                    break;

                case Material.Colorset.EName.Lava:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET08, true);
                    break;

                case Material.Colorset.EName.LavaMolten:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET09, true);
                    break;

                case Material.Colorset.EName.Sandstone:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET10, true);
                    break;

                case Material.Colorset.EName.SandstoneWater:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET11, true);
                    break;

                case Material.Colorset.EName.Strata:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET12, true);
                    break;

                case Material.Colorset.EName.StrataRiver:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET13, true);
                    break;

                case Material.Colorset.EName.Woodland:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET14, true);
                    break;

                case Material.Colorset.EName.WoodlandLake:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET15, true);
                    break;

                case Material.Colorset.EName.Earth:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET16, true);
                    break;

                case Material.Colorset.EName.Altitude:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET17, true);
                    break;

                case Material.Colorset.EName.Overhead:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET18, true);
                    break;

                case Material.Colorset.EName.ColdToHot:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET19, true);
                    break;

                case Material.Colorset.EName.Spectrum:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET20, true);
                    break;

                case Material.Colorset.EName.Custom1:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET21, true);
                    break;

                case Material.Colorset.EName.Custom2:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET22, true);
                    break;

                case Material.Colorset.EName.Custom3:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET23, true);
                    break;

                case Material.Colorset.EName.Custom4:
                    DevExpressx.Menubarx.Checked(this.barManagerMain, xUCPreviewOpenGL.POPUPMENU_ID_COLORSET24, true);
                    break;

                // An unlisted colorset leaves all 25 popup items unchecked.
                default:
                    break;
            }
        }

        /* previewOpenGLPanelMain.MouseWheelSpeedChanged */
        private void previewPanelPreview_MouseWheelSpeedChanged(object sender, int s)
        {
            // The speed number is joined with the multiplication-sign resource; for example 4 is
            // shown as 4 followed by that sign, matching the initial "1×".
            DevExpressx.Statusbarx.Caption(this.barManagerMain, xUCPreviewOpenGL.STATUSBAR_ID_MOUSEWHEELSPEED, s + Properties.Resources.z_Symbol_Multiplication);
        }
        
        /* previewOpenGLPanelMain.SceneStateChanged */
        private void previewPanelPreview_SceneStateChanged(object sender)
        {
            // Re-reads all three flags from the panel whenever the scene state changes, so the
            // check marks match the panel even if a flag was changed outside the toolbar.
            DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_DOSHOWAXIS, this.previewOpenGLPanelMain.DoShow3DAxis);

            DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_DOSHOWGRID, this.previewOpenGLPanelMain.DoShow3DGrid);

            DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_DOSHOWWATER, this.previewOpenGLPanelMain.DoShow3DWater);
        }

        /* previewOpenGLPanelMain.ViewModeChanged */
        private void previewPanelPreview_ViewModeChanged(object sender, PreviewOpenGLPanel.EViewMode v)
        {
            // Clears all three view buttons before setting one, so exactly one of them is checked
            // afterwards.
            DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_VIEWTOP, false);
            DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_VIEWFRONT, false);
            DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_VIEWPERSPECTIVE, false);

            switch (v)
            {
                case PreviewOpenGLPanel.EViewMode.Top:
                    DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_VIEWTOP, true);
                    break;

                case PreviewOpenGLPanel.EViewMode.Front:
                    DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_VIEWFRONT, true);
                    break;

                // The default label is stacked with Perspective, so any mode other than Top or
                // Front checks the Perspective button.
                default:
                case PreviewOpenGLPanel.EViewMode.Perspective:
                    DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_VIEWPERSPECTIVE, true);
                    break;
            }
        }

        /* previewOpenGLPanelMain.ViewSourceChanged */
        private void previewPanelPreview_ViewSourceChanged(object sender, PreviewOpenGLPanel.EViewSource v)
        {
            // Modified checks the source button and shows the "modified" caption; any other value
            // unchecks it and shows the "original" caption.
            if (v == PreviewOpenGLPanel.EViewSource.Modified)
            {
                DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_SOURCE, true);
                DevExpressx.Toolbarx.Caption(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_SOURCE, Properties.Resources.zUCPreviewOpenGL_Toolbar_SourceModified);
            }
            else
            {
                DevExpressx.Toolbarx.Checked(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_SOURCE, false);
                DevExpressx.Toolbarx.Caption(this.barManagerMain, xUCPreviewOpenGL.TOOLBAR_ID_SOURCE, Properties.Resources.zUCPreviewOpenGL_Toolbar_SourceOriginal);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Container created first in InitializeComponent; barManagerMain is created with it, and
        /// Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Placed at (2, 39) with a 768 by 768 size, so it covers x 2 to 770 and y 39 to 807; its
        /// five change events are wired to this control's handlers in InitializeComponent.
        /// </summary>
        private PreviewOpenGLPanel previewOpenGLPanelMain;
        /// <summary>
        /// The four 2-pixel black focus panels frame the preview: top at y 37 to 39 and bottom at y
        /// 807 to 809, both 772 wide from x 0, left at x 0 to 2 and right at x 770 to 772, both
        /// covering the preview's 768 rows.
        /// </summary>
        private FocusPanel focusPanelTop;
        private FocusPanel focusPanelLeft;
        private FocusPanel focusPanelRight;
        private FocusPanel focusPanelBottom;
        /// <summary>
        /// A 16 by 772 strip at (778, 37), so it spans y 37 to 809, the same height as the focus
        /// frame.
        /// </summary>
        private AltitudePanel altitudePanelMain;
        /// <summary>
        /// Owns both bars and the four dock controls, with this control as its form and
        /// barStatusbarMain as its status bar; every item ID lookup goes through it.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManagerMain;
        /// <summary>
        /// Docked at the top, row 0; it is empty until Initialize adds the buttons.
        /// </summary>
        private DevExpress.XtraBars.Bar barToolbarMain;
        /// <summary>
        /// Docked at the bottom, taking its whole row with no drag border and no quick
        /// customisation, and filled with status items by Initialize.
        /// </summary>
        private DevExpress.XtraBars.Bar barStatusbarMain;
        /// <summary>
        /// The four dock controls hold the bars; top and bottom are 20 pixels high in the 801 by
        /// 846 control, bottom starting at y 826, while left and right are 0 wide.
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        /// <summary>
        /// @brief    Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.previewOpenGLPanelMain = new PreviewOpenGLPanel();
            this.altitudePanelMain = new AltitudePanel();
            this.focusPanelBottom = new FocusPanel();
            this.focusPanelRight = new FocusPanel();
            this.focusPanelLeft = new FocusPanel();
            this.focusPanelTop = new FocusPanel();
            this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbarMain = new DevExpress.XtraBars.Bar();
            this.barStatusbarMain = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
            this.SuspendLayout();
            // 
            // previewOpenGLPanelMain
            // 
            this.previewOpenGLPanelMain.Location = new System.Drawing.Point(2, 39);
            this.previewOpenGLPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.previewOpenGLPanelMain.Name = "previewOpenGLPanelMain";
            this.previewOpenGLPanelMain.PreviewType = PreviewOpenGLPanel.EPreviewType.Resample;
            this.previewOpenGLPanelMain.Size = new System.Drawing.Size(768, 768);
            this.previewOpenGLPanelMain.TabIndex = 5;
            this.previewOpenGLPanelMain.TabStop = true;
            this.previewOpenGLPanelMain.ColorsetChanged += new PreviewOpenGLPanel.ColorsetChangedHandler(this.previewPanelPreview_ColorsetChanged);
            this.previewOpenGLPanelMain.MouseWheelSpeedChanged += new PreviewOpenGLPanel.MouseWheelSpeedChangedHandler(this.previewPanelPreview_MouseWheelSpeedChanged);
            this.previewOpenGLPanelMain.SceneStateChanged += new PreviewOpenGLPanel.SceneStateChangedHandler(this.previewPanelPreview_SceneStateChanged);
            this.previewOpenGLPanelMain.ViewModeChanged += new PreviewOpenGLPanel.ViewModeChangedHandler(this.previewPanelPreview_ViewModeChanged);
            this.previewOpenGLPanelMain.ViewSourceChanged += new PreviewOpenGLPanel.ViewSourceChangedHandler(this.previewPanelPreview_ViewSourceChanged);
            // 
            // altitudePanelMain
            // 
            this.altitudePanelMain.Location = new System.Drawing.Point(778, 37);
            this.altitudePanelMain.Name = "altitudePanelMain";
            this.altitudePanelMain.Size = new System.Drawing.Size(16, 772);
            this.altitudePanelMain.TabIndex = 6;
            // 
            // focusPanelBottom
            // 
            this.focusPanelBottom.BackColor = System.Drawing.Color.Black;
            this.focusPanelBottom.Location = new System.Drawing.Point(0, 807);
            this.focusPanelBottom.Name = "focusPanelBottom";
            this.focusPanelBottom.Size = new System.Drawing.Size(772, 2);
            this.focusPanelBottom.TabIndex = 4;
            // 
            // focusPanelRight
            // 
            this.focusPanelRight.BackColor = System.Drawing.Color.Black;
            this.focusPanelRight.Location = new System.Drawing.Point(770, 39);
            this.focusPanelRight.Name = "focusPanelRight";
            this.focusPanelRight.Size = new System.Drawing.Size(2, 768);
            this.focusPanelRight.TabIndex = 3;
            // 
            // focusPanelLeft
            // 
            this.focusPanelLeft.BackColor = System.Drawing.Color.Black;
            this.focusPanelLeft.Location = new System.Drawing.Point(0, 39);
            this.focusPanelLeft.Name = "focusPanelLeft";
            this.focusPanelLeft.Size = new System.Drawing.Size(2, 768);
            this.focusPanelLeft.TabIndex = 2;
            // 
            // focusPanelTop
            // 
            this.focusPanelTop.BackColor = System.Drawing.Color.Black;
            this.focusPanelTop.Location = new System.Drawing.Point(0, 37);
            this.focusPanelTop.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.focusPanelTop.Name = "focusPanelTop";
            this.focusPanelTop.Size = new System.Drawing.Size(772, 2);
            this.focusPanelTop.TabIndex = 1;
            // 
            // barManagerMain
            // 
            this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
                this.barToolbarMain,
                this.barStatusbarMain});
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
            this.barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barToolbarMain.Text = "Tools";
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
            this.barDockControlTop.Size = new System.Drawing.Size(801, 20);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 826);
            this.barDockControlBottom.Manager = this.barManagerMain;
            this.barDockControlBottom.Size = new System.Drawing.Size(801, 20);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
            this.barDockControlLeft.Manager = this.barManagerMain;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 806);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(801, 20);
            this.barDockControlRight.Manager = this.barManagerMain;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 806);
            // 
            // xUCPreviewOpenGL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.previewOpenGLPanelMain);
            this.Controls.Add(this.altitudePanelMain);
            this.Controls.Add(this.focusPanelBottom);
            this.Controls.Add(this.focusPanelRight);
            this.Controls.Add(this.focusPanelLeft);
            this.Controls.Add(this.focusPanelTop);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xUCPreviewOpenGL";
            this.Size = new System.Drawing.Size(801, 846);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
