/*
 * Hosts a column of grouped check buttons on the left and, on the right, a container in which
 * nineteen settings pages are stacked, showing only the page whose button is checked. The
 * constructor builds only the fixed layout. Initialize then creates every page, gives it the main
 * form where its initializer takes one, and hooks the page events back into this control, so it
 * must run before any other public member. Selecting a page hides all the others, records it as
 * active and sets the viewport tool mode, and that state decides whether object translate, rotate
 * and scale calls reach the Topology page. Page property changes become viewport redraws, and
 * size-to-terrain requests read the viewport terrain and push its width and length back into the
 * asking page. Home grid spacing changes are raised again to the owner, and disposal detaches
 * every hooked event and the global skin subscription before disposing the pages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.Editor.Viewport;

namespace QUAMERA.HMES.Editor.Function
{
    //======================================TERRESCULPTORADD+++++++++++++++++++++++++

    [ToolboxBitmap(typeof(xUCFunctionControl))]
    [ToolboxItem(true)]
    [ToolboxItemFilter("System.Windows.Forms")]
    [Description("Provides an uber-panel that contains scene and object properties.")]
    internal class xUCFunctionControl : XtraUserControl
    {
        /// <summary>
        /// One value per settings page, and exactly one is active at a time. It mirrors the checked
        /// button so that object moves from the viewport reach only the page that can use them.
        /// </summary>
        private enum EActiveFunction
        {
            Camera,
            LightsAmbient,
            LightsDirectional,
            LightsOmniSpot,
            GridsHome,
            GridsUser,
            LayoutDesigner,
            LayoutPlanner,
            LayoutWhiteBox,
            TerrainMaterial,
            TerrainProperties,
            TerrainStack,
            /// <summary>
            /// Of all the values, this is the only one tested anywhere in this control, by the
            /// three object move methods. The other values are only recorded.
            /// </summary>
            TerrainTopology,
            SceneObjects,
            SceneBackdrop,
            SceneFog,
            SceneWater,
            ToolsGIS,
            ToolsVBasic
        }

        /// <summary>
        /// Every page is placed at this point, but each page also docks to fill the container, so
        /// the docking decides its final bounds.
        /// </summary>
        private const int USERCONTROLSHEET_X = 0;
        /// <summary>
        /// Together with the X constant, this forms the single Point that Initialize gives to every
        /// page's Location.
        /// </summary>
        private const int USERCONTROLSHEET_Y = 0;

        /// <summary>
        /// This starts as Camera, the first enum value, before Initialize checks the Camera button.
        /// It is changed only by the button handlers.
        /// </summary>
        private EActiveFunction m_eActiveFunction;
        /// <summary>
        /// This is assigned in Initialize, which must run before any button handler, refresh or
        /// size-to-terrain call, because they all dereference it.
        /// </summary>
        private xUCViewportControl m_cViewportControl;

        /// <summary>
        /// There is one page field for each enum value, nineteen in all. Each stays null until
        /// Initialize creates it, so every method that dereferences a page depends on Initialize
        /// having run first.
        /// </summary>
        private xUCCamera m_xucCamera;
        private xUCLightsAmbient m_xucLightsAmbient;
        private xUCLightsDirectional m_xucLightsDirectional;
        private xUCLightsOmniSpot m_xucLightsOmniSpot;
        private xUCGridsHomeGrid m_xucGridsHomeGrid;
        private xUCGridsUserGrids m_xucGridsUserGrids;
        private xUCLayoutDesigner m_xucLayoutDesigner;
        private xUCLayoutPlanner m_xucLayoutPlanner;
        private xUCLayoutWhiteBox m_xucLayoutWhiteBox;
        private xUCTerrainMaterial m_xucTerrainMaterial;
        private xUCTerrainProperties m_xucTerrainProperties;
        private xUCTerrainStack m_xucTerrainStack;
        private xUCTerrainTopology m_xucTerrainTopology;
        private xUCSceneObjects m_xucSceneObjects;
        private xUCSceneBackdrop m_xucSceneBackdrop;
        private xUCSceneFog m_xucSceneFog;
        private xUCSceneWater m_xucSceneWater;
        private xUCToolsGIS m_xucToolsGIS;
        private xUCToolsVBasic m_xucToolsVBasic;

        /// <summary>
        /// InitializeComponent as shown never assigns this container, so it stays null, and the
        /// null test in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The seven group header labels are recoloured by CustomSkinControls on start-up and on
        /// every global style change.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlCamera;
        private DevExpress.XtraEditors.LabelControl labelControlGrids;
        private DevExpress.XtraEditors.LabelControl labelControlLights;
        private DevExpress.XtraEditors.LabelControl labelControlLayout;
        private DevExpress.XtraEditors.LabelControl labelControlTerrain;
        private DevExpress.XtraEditors.LabelControl labelControlScene;
        /// <summary>
        /// This panel is the parent of all nineteen pages. It is docked right at 400 wide, and each
        /// page fills it.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControlSheetContainer;
        /// <summary>
        /// This panel is docked left at 97 wide and holds every check button and group label. Its
        /// width is half of the sum that sets this control's width in Initialize.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControlSelectionContainer;
        /// <summary>
        /// Each button's CheckedChanged is wired to its own handler in InitializeComponent, so a
        /// handler can fire as soon as the constructor finishes, even though it dereferences fields
        /// that only Initialize sets.
        /// </summary>
        private DevExpress.XtraEditors.CheckButton checkButtonSceneWater;
        private DevExpress.XtraEditors.CheckButton checkButtonSceneFog;
        private DevExpress.XtraEditors.CheckButton checkButtonSceneBackdrop;
        private DevExpress.XtraEditors.CheckButton checkButtonSceneObjects;
        private DevExpress.XtraEditors.CheckButton checkButtonTerrainStack;
        private DevExpress.XtraEditors.CheckButton checkButtonTerrainProperties;
        private DevExpress.XtraEditors.CheckButton checkButtonLayoutDesigner;
        private DevExpress.XtraEditors.CheckButton checkButtonGridsUser;
        private DevExpress.XtraEditors.CheckButton checkButtonGridsHome;
        private DevExpress.XtraEditors.CheckButton checkButtonLightsDirectional;
        private DevExpress.XtraEditors.CheckButton checkButtonLightsAmbient;
        private DevExpress.XtraEditors.CheckButton checkButtonCamera;
        private DevExpress.XtraEditors.CheckButton checkButtonTerrainMaterial;
        private DevExpress.XtraEditors.CheckButton checkButtonLayoutWhiteBox;
        private DevExpress.XtraEditors.CheckButton checkButtonToolsVBasic;
        private DevExpress.XtraEditors.LabelControl labelControlTools;
        private DevExpress.XtraEditors.CheckButton checkButtonToolsGIS;
        private DevExpress.XtraEditors.CheckButton checkButtonTerrainTopology;
        private DevExpress.XtraEditors.CheckButton checkButtonLightsOmniSpot;
        private DevExpress.XtraEditors.CheckButton checkButtonLayoutPlanner;

        /// <summary>
        /// This passes the new home grid spacing in whole units from the home grid page up to this
        /// control's owner.
        /// </summary>
        public delegate void HomeGridSpacingChangedHandler(
            object sender,
            Int32 gridspacing);

        /// <summary>
        /// The event is raised only from OnHomeGridSpacingChanged, which runs when the home grid
        /// page raises its own spacing event. With no subscribers, the value is dropped.
        /// </summary>
        public event HomeGridSpacingChangedHandler HomeGridSpacingChanged;

        /// <summary>
        /// The handler is copied to a local first so that an unsubscribe on another thread between
        /// the null test and the call cannot leave a null delegate.
        /// </summary>
        protected virtual void OnHomeGridSpacingChanged(Int32 gridspacing)
        {
            HomeGridSpacingChangedHandler eventHandler = HomeGridSpacingChanged;
            if (eventHandler != null) eventHandler(this, gridspacing);
        }

        /// <summary>
        /// This unhooks every handler attached in Initialize before the pages are disposed.
        /// Otherwise a page event raised during teardown would call back into this control. Each
        /// unsubscribe line skips a page that Initialize has not created.
        /// </summary>
        private void DisposeCore()
        {
            if (m_xucCamera != null) m_xucCamera.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            if (m_xucLightsAmbient != null) m_xucLightsAmbient.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            if (m_xucLightsDirectional != null) m_xucLightsDirectional.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            if (m_xucLightsOmniSpot != null) m_xucLightsOmniSpot.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            if (m_xucGridsHomeGrid != null) m_xucGridsHomeGrid.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;
            // The home grid page has two extra events, size-to-terrain and spacing change, and
            // both must be detached here along with the property event.
            if (m_xucGridsHomeGrid != null) m_xucGridsHomeGrid.SheetSizeToTerrain -= controlsheetEvent_HomeGridSizeToTerrain;
            if (m_xucGridsHomeGrid != null) m_xucGridsHomeGrid.HomeGridSpacingChanged -= controlsheetEvent_HomeGridSpacingChanged;

            if (m_xucGridsUserGrids != null) m_xucGridsUserGrids.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            if (m_xucLayoutDesigner != null) m_xucLayoutDesigner.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;
            // The designer page is the second of three pages with a size-to-terrain event. All
            // three are detached here, each matched to its own handler.
            if (m_xucLayoutDesigner != null) m_xucLayoutDesigner.SheetSizeToTerrain -= controlsheetEvent_DesignerSizeToTerrain;

            if (m_xucLayoutPlanner != null) m_xucLayoutPlanner.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            if (m_xucLayoutWhiteBox != null) m_xucLayoutWhiteBox.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            if (m_xucTerrainMaterial != null) m_xucTerrainMaterial.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            if (m_xucTerrainProperties != null) m_xucTerrainProperties.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            // The stack and objects pages never appear in this unsubscribe list, because
            // Initialize hooks nothing on them.
            if (m_xucTerrainTopology != null) m_xucTerrainTopology.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            if (m_xucSceneBackdrop != null) m_xucSceneBackdrop.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            if (m_xucSceneFog != null) m_xucSceneFog.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;

            if (m_xucSceneWater != null) m_xucSceneWater.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;
            if (m_xucSceneWater != null) m_xucSceneWater.SheetSizeToTerrain -= controlsheetEvent_WaterSizeToTerrain;

            // Each page is disposed through the Component cast. The null test lets disposal go on
            // even if Initialize stopped part way through creating pages.
            if (m_xucCamera != null)
                ((Component)(m_xucCamera)).Dispose();

            if (m_xucLightsAmbient != null)
                ((Component)(m_xucLightsAmbient)).Dispose();

            if (m_xucLightsDirectional != null)
                ((Component)(m_xucLightsDirectional)).Dispose();

            if (m_xucLightsOmniSpot != null)
                ((Component)(m_xucLightsOmniSpot)).Dispose();

            if (m_xucGridsHomeGrid != null)
                ((Component)(m_xucGridsHomeGrid)).Dispose();

            if (m_xucGridsUserGrids != null)
                ((Component)(m_xucGridsUserGrids)).Dispose();

            if (m_xucLayoutDesigner != null)
                ((Component)(m_xucLayoutDesigner)).Dispose();

            if (m_xucLayoutPlanner != null)
                ((Component)(m_xucLayoutPlanner)).Dispose();

            if (m_xucLayoutWhiteBox != null)
                ((Component)(m_xucLayoutWhiteBox)).Dispose();

            if (m_xucTerrainProperties != null)
                ((Component)(m_xucTerrainProperties)).Dispose();

            if (m_xucTerrainMaterial != null)
                ((Component)(m_xucTerrainMaterial)).Dispose();

            // The stack page is still disposed, even though it had no handler to detach.
            if (m_xucTerrainStack != null)
                ((Component)(m_xucTerrainStack)).Dispose();

            if (m_xucTerrainTopology != null)
                ((Component)(m_xucTerrainTopology)).Dispose();

            if (m_xucSceneObjects != null)
                ((Component)(m_xucSceneObjects)).Dispose();

            if (m_xucSceneBackdrop != null)
                ((Component)(m_xucSceneBackdrop)).Dispose();

            if (m_xucSceneFog != null)
                ((Component)(m_xucSceneFog)).Dispose();

            if (m_xucSceneWater != null)
                ((Component)(m_xucSceneWater)).Dispose();

            // The GIS and V-BASIC pages hooked no events, so disposing them is all that is needed.
            if (m_xucToolsGIS != null)
                ((Component)(m_xucToolsGIS)).Dispose();

            if (m_xucToolsVBasic != null)
                ((Component)(m_xucToolsVBasic)).Dispose();

            // The default look-and-feel is a static, application-wide object. Without this
            // unsubscribe it would keep this control alive and keep calling CustomSkinControls
            // after disposal.
            UserLookAndFeel.Default.StyleChanged -= DevExpressLookAndFeel_DefaultStyleChanged;
        }

        //===========================================================================
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Int32 TerrainStackSelectedIndex => m_xucTerrainStack.TerrainStackSelectedIndex;

        //===========================================================================
        public xUCFunctionControl()
        {
            // Only the designer layout is built here. The pages and the viewport link come later,
            // in Initialize, because they need the main form.
            InitializeComponent();
        }

        //===========================================================================
        public void Initialize(xformMain formMain)
        {
            //we only have the viewport; just assign it
            m_cViewportControl = formMain.dlgViewportControl;

            //hook up to devexpress look and feel style changed event
            UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;

            // The skin colours are applied once now. After that they are applied again on each
            // style change, because the subscription above only fires on later changes.
            CustomSkinControls();

            // The border is set, and then the width is summed from the two panels. With the layout
            // sizes of 97 and 400, that gives 497, the same as the control's initial width.
            panelControlSheetContainer.BorderStyle = BorderStyles.Default;
            // The sheets lie beside the selector at whatever scale the font gave them.
            Width = panelControlSelectionContainer.Width + panelControlSheetContainer.Width;

            //group indexes
            checkButtonCamera.GroupIndex = 0;
            // These buttons share group 0, so checking one unchecks the rest, which keeps only one
            // page active. Giving a button a different group index would let two pages claim the
            // container at once.
            checkButtonLightsAmbient.GroupIndex = 0;
            checkButtonLightsDirectional.GroupIndex = 0;
            checkButtonLightsOmniSpot.GroupIndex = 0;
            checkButtonGridsHome.GroupIndex = 0;
            checkButtonGridsUser.GroupIndex = 0;
            checkButtonLayoutDesigner.GroupIndex = 0;
            checkButtonLayoutPlanner.GroupIndex = 0;
            checkButtonLayoutWhiteBox.GroupIndex = 0;
            checkButtonTerrainProperties.GroupIndex = 0;
            checkButtonTerrainMaterial.GroupIndex = 0;
            checkButtonTerrainStack.GroupIndex = 0;
            checkButtonTerrainTopology.GroupIndex = 0;
            checkButtonSceneObjects.GroupIndex = 0;
            checkButtonSceneBackdrop.GroupIndex = 0;
            checkButtonSceneFog.GroupIndex = 0;
            checkButtonSceneWater.GroupIndex = 0;
            checkButtonToolsGIS.GroupIndex = 0;
            checkButtonToolsVBasic.GroupIndex = 0;

            //shared location
            var padding = new Point(USERCONTROLSHEET_X, USERCONTROLSHEET_Y);

            //create control sheets
            m_xucCamera = new xUCCamera();
            // Every page has the same parent and fills it, so they all stack in one place.
            // HideSheets plus a single Visible = true decides which page shows.
            m_xucCamera.Parent = panelControlSheetContainer;
            m_xucCamera.Location = padding;
            m_xucCamera.Dock = DockStyle.Fill;
            // SheetInitialize is given the main form. The Planner, White Box, GIS and V-BASIC
            // pages call an overload without it.
            m_xucCamera.SheetInitialize(formMain);
            // A property change on a page only triggers a viewport redraw here. The page applies
            // the value itself.
            m_xucCamera.SheetPropertyChanged += controlsheetEvent_PropertyChanged;

            // The remaining pages repeat the camera's steps. They differ only in which initializer
            // overload they call and which events they hook.
            m_xucLightsAmbient = new xUCLightsAmbient();
            m_xucLightsAmbient.Parent = panelControlSheetContainer;
            m_xucLightsAmbient.Location = padding;
            m_xucLightsAmbient.Dock = DockStyle.Fill;
            m_xucLightsAmbient.SheetInitialize(formMain);
            m_xucLightsAmbient.SheetPropertyChanged += controlsheetEvent_PropertyChanged;

            m_xucLightsDirectional = new xUCLightsDirectional();
            m_xucLightsDirectional.Parent = panelControlSheetContainer;
            m_xucLightsDirectional.Location = padding;
            m_xucLightsDirectional.Dock = DockStyle.Fill;
            m_xucLightsDirectional.SheetInitialize(formMain);
            m_xucLightsDirectional.SheetPropertyChanged += controlsheetEvent_PropertyChanged;

            m_xucLightsOmniSpot = new xUCLightsOmniSpot();
            m_xucLightsOmniSpot.Parent = panelControlSheetContainer;
            m_xucLightsOmniSpot.Location = padding;
            m_xucLightsOmniSpot.Dock = DockStyle.Fill;
            m_xucLightsOmniSpot.SheetInitialize(formMain);
            m_xucLightsOmniSpot.SheetPropertyChanged += controlsheetEvent_PropertyChanged;

            m_xucGridsHomeGrid = new xUCGridsHomeGrid();
            m_xucGridsHomeGrid.Parent = panelControlSheetContainer;
            m_xucGridsHomeGrid.Location = padding;
            m_xucGridsHomeGrid.Dock = DockStyle.Fill;
            m_xucGridsHomeGrid.SheetInitialize(formMain);
            m_xucGridsHomeGrid.SheetPropertyChanged += controlsheetEvent_PropertyChanged;
            // The page asks for terrain sizing through this event. The handler calls
            // SetHomeGridSizeToTerrain, which reads the viewport terrain and calls back into this
            // page through SheetSetGridSize.
            m_xucGridsHomeGrid.SheetSizeToTerrain += controlsheetEvent_HomeGridSizeToTerrain;
            // Spacing changes go through this control's own handler, which raises
            // HomeGridSpacingChanged again with this control as the sender.
            m_xucGridsHomeGrid.HomeGridSpacingChanged += controlsheetEvent_HomeGridSpacingChanged;

            m_xucGridsUserGrids = new xUCGridsUserGrids();
            m_xucGridsUserGrids.Parent = panelControlSheetContainer;
            m_xucGridsUserGrids.Location = padding;
            m_xucGridsUserGrids.Dock = DockStyle.Fill;
            m_xucGridsUserGrids.SheetInitialize(formMain);
            m_xucGridsUserGrids.SheetPropertyChanged += controlsheetEvent_PropertyChanged;

            m_xucLayoutDesigner = new xUCLayoutDesigner();
            m_xucLayoutDesigner.Parent = panelControlSheetContainer;
            m_xucLayoutDesigner.Location = padding;
            m_xucLayoutDesigner.Dock = DockStyle.Fill;
            m_xucLayoutDesigner.SheetInitialize(formMain);
            m_xucLayoutDesigner.SheetPropertyChanged += controlsheetEvent_PropertyChanged;
            // The designer's size request is answered through SetDesignerSizeToTerrain, which
            // calls back into this page through SheetSetMeshSize.
            m_xucLayoutDesigner.SheetSizeToTerrain += controlsheetEvent_DesignerSizeToTerrain;

            m_xucLayoutPlanner = new xUCLayoutPlanner();
            m_xucLayoutPlanner.Parent = panelControlSheetContainer;
            m_xucLayoutPlanner.Location = padding;
            m_xucLayoutPlanner.Dock = DockStyle.Fill;
            // This page's initializer takes no main form.
            m_xucLayoutPlanner.SheetInitialize();
            // Like the camera page, a property change here leads only to a viewport redraw.
            m_xucLayoutPlanner.SheetPropertyChanged +=
                controlsheetEvent_PropertyChanged;

            m_xucLayoutWhiteBox = new xUCLayoutWhiteBox();
            m_xucLayoutWhiteBox.Parent = panelControlSheetContainer;
            m_xucLayoutWhiteBox.Location = padding;
            m_xucLayoutWhiteBox.Dock = DockStyle.Fill;
            // The white box initializer also takes no main form. The white box gets its size
            // later, from SetDimensionsToDatamap in DatamapDimensionsChanged and
            // RefreshLayoutWhiteBoxSheet.
            m_xucLayoutWhiteBox.SheetInitialize();
            m_xucLayoutWhiteBox.SheetPropertyChanged += controlsheetEvent_PropertyChanged;

            m_xucTerrainMaterial = new xUCTerrainMaterial();
            m_xucTerrainMaterial.Parent = panelControlSheetContainer;
            m_xucTerrainMaterial.Location = padding;
            m_xucTerrainMaterial.Dock = DockStyle.Fill;
            m_xucTerrainMaterial.SheetInitialize(formMain);
            m_xucTerrainMaterial.SheetPropertyChanged += controlsheetEvent_PropertyChanged;

            m_xucTerrainProperties = new xUCTerrainProperties();
            m_xucTerrainProperties.Parent = panelControlSheetContainer;
            m_xucTerrainProperties.Location = padding;
            m_xucTerrainProperties.Dock = DockStyle.Fill;
            m_xucTerrainProperties.SheetInitialize(formMain);
            m_xucTerrainProperties.SheetPropertyChanged += controlsheetEvent_PropertyChanged;

            // The stack page hooks no property-changed event here, so its edits do not redraw the
            // viewport through this control. It is read back through TerrainStackSelectedIndex.
            m_xucTerrainStack = new xUCTerrainStack();
            m_xucTerrainStack.Parent = panelControlSheetContainer;
            m_xucTerrainStack.Location = padding;
            m_xucTerrainStack.Dock = DockStyle.Fill;
            // The stack page is given the main form even though it hooks no event here.
            m_xucTerrainStack.SheetInitialize(formMain);

            m_xucTerrainTopology = new xUCTerrainTopology();
            m_xucTerrainTopology.Parent = panelControlSheetContainer;
            m_xucTerrainTopology.Location = padding;
            m_xucTerrainTopology.Dock = DockStyle.Fill;
            m_xucTerrainTopology.SheetInitialize(formMain);

            // The topology page also receives moves through the object move methods, but only
            // while it is the active page.
            m_xucTerrainTopology.SheetPropertyChanged += controlsheetEvent_PropertyChanged;

            // The objects page hooks no events here either.
            m_xucSceneObjects = new xUCSceneObjects();
            m_xucSceneObjects.Parent = panelControlSheetContainer;
            m_xucSceneObjects.Location = padding;
            m_xucSceneObjects.Dock = DockStyle.Fill;
            // The objects page is initialized and shown like the others, and it is refreshed only
            // through RefreshSceneObjectsSheet.
            m_xucSceneObjects.SheetInitialize(formMain);

            m_xucSceneBackdrop = new xUCSceneBackdrop();
            m_xucSceneBackdrop.Parent = panelControlSheetContainer;
            m_xucSceneBackdrop.Location = padding;
            m_xucSceneBackdrop.Dock = DockStyle.Fill;
            m_xucSceneBackdrop.SheetInitialize(formMain);
            m_xucSceneBackdrop.SheetPropertyChanged += controlsheetEvent_PropertyChanged;

            m_xucSceneFog = new xUCSceneFog();
            m_xucSceneFog.Parent = panelControlSheetContainer;
            m_xucSceneFog.Location = padding;
            m_xucSceneFog.Dock = DockStyle.Fill;
            m_xucSceneFog.SheetInitialize(formMain);
            m_xucSceneFog.SheetPropertyChanged += controlsheetEvent_PropertyChanged;

            m_xucSceneWater = new xUCSceneWater();
            m_xucSceneWater.Parent = panelControlSheetContainer;
            m_xucSceneWater.Location = padding;
            m_xucSceneWater.Dock = DockStyle.Fill;
            m_xucSceneWater.SheetInitialize(formMain);
            m_xucSceneWater.SheetPropertyChanged += controlsheetEvent_PropertyChanged;
            // Water uses the same size-to-terrain round trip as the home grid and the designer,
            // answered by SetWaterSizeToTerrain.
            m_xucSceneWater.SheetSizeToTerrain += controlsheetEvent_WaterSizeToTerrain;

            // The GIS and V-BASIC pages are created and initialized but hook no events, so this
            // control never hears from them.
            m_xucToolsGIS = new xUCToolsGIS();
            m_xucToolsGIS.Parent = panelControlSheetContainer;
            m_xucToolsGIS.Location = padding;
            m_xucToolsGIS.Dock = DockStyle.Fill;
            // This is the GIS page's overload without the main form. Its refresh later goes
            // through RefreshProperties.
            m_xucToolsGIS.SheetInitialize();

            // This is the last page created. The Camera button is checked only after it, because
            // that fires the Camera handler, whose HideSheets call dereferences every page field
            // and would throw if any were still null.
            m_xucToolsVBasic = new xUCToolsVBasic();
            m_xucToolsVBasic.Parent = panelControlSheetContainer;
            m_xucToolsVBasic.Location = padding;
            m_xucToolsVBasic.Dock = DockStyle.Fill;
            m_xucToolsVBasic.SheetInitialize();

            //set default control
            checkButtonCamera.Checked = true;
        }

        //---------------------------------------------------------------------------
        public void DatamapDimensionsChanged()
        {
            // The white box takes its dimensions from the datamap before the topology page is told
            // that the dimensions changed.
            m_xucLayoutWhiteBox.SetDimensionsToDatamap();

            // Like every forwarding method below, this dereferences page fields that are null
            // until Initialize runs, so calling it earlier throws a NullReferenceException.
            m_xucTerrainTopology.DatamapDimensionsChanged();
        }

        /// <summary>
        /// Translate, rotate and scale are dropped unless the Topology page is active, because only
        /// that page sets the viewport into Topology tool mode.
        /// </summary>
        public void ObjectTranslate(Int32 iTranslateX, Int32 iTranslateY, Int32 iTranslateZ)
        {
            //only for terrain topology
            if (m_eActiveFunction == EActiveFunction.TerrainTopology)
                m_xucTerrainTopology.ObjectTranslate(iTranslateX, iTranslateY, iTranslateZ);
        }

        /// <summary>
        /// This is the same guard as ObjectTranslate. While any other page is active, the three
        /// rotation values are discarded, not stored for later.
        /// </summary>
        public void ObjectRotate(Int32 iRotateX, Int32 iRotateY, Int32 iRotateZ)
        {
            //only for terrain topology
            if (m_eActiveFunction == EActiveFunction.TerrainTopology)
                m_xucTerrainTopology.ObjectRotate(iRotateX, iRotateY, iRotateZ);
        }

        /// <summary>
        /// This is the same guard again. Scale values sent while, for example, the Camera page is
        /// active never reach the topology page.
        /// </summary>
        public void ObjectScale(Int32 iScaleX, Int32 iScaleY, Int32 iScaleZ)
        {
            //only for terrain topology
            if (m_eActiveFunction == EActiveFunction.TerrainTopology)
                m_xucTerrainTopology.ObjectScale(iScaleX, iScaleY, iScaleZ);
        }

        //--------------------------------------------------------------------------//
        public void RefreshCameraSheet()
        {
            // Each refresh method forwards to one page whether or not that page is visible, so
            // hidden pages stay in step with the scene.
            m_xucCamera.RefreshSheet();
        }

        public void RefreshGridsHomeGridSheet()
        {
            m_xucGridsHomeGrid.RefreshSheet();
        }

        public void RefreshGridsUserGridsSheet()
        {
            m_xucGridsUserGrids.RefreshSheet();
        }

        public void RefreshLayoutDesignerSheet()
        {
            m_xucLayoutDesigner.RefreshSheet();
        }

        public void RefreshLayoutPlannerSheet()
        {
            // This calls the planner's RefreshSheet. The planner page was initialized without the
            // main form but refreshes like the others.
            m_xucLayoutPlanner.RefreshSheet();
        }

        public void RefreshLayoutWhiteBoxSheet()
        {
            // After the usual refresh, the white box also has its size reset to the current
            // datamap dimensions.
            m_xucLayoutWhiteBox.RefreshSheet();
            //refresh whitebox size
            m_xucLayoutWhiteBox.SetDimensionsToDatamap();
        }

        public void RefreshLightsAmbientSheet()
        {
            m_xucLightsAmbient.RefreshSheet();
        }

        public void RefreshLightsDirectionalSheet()
        {
            m_xucLightsDirectional.RefreshSheet();
        }

        /// <summary>
        /// This method has no body, so the omni/spot page is not refreshed through this control.
        /// </summary>
        public void RefreshLightsOmniSpotSheet()
        {
        }

        /// <summary>
        /// This refreshes the backdrop page even when a different page is the one shown.
        /// </summary>
        public void RefreshSceneBackdropSheet()
        {
            m_xucSceneBackdrop.RefreshSheet();
        }

        public void RefreshSceneFogSheet()
        {
            m_xucSceneFog.RefreshSheet();
        }

        public void RefreshSceneObjectsSheet()
        {
            m_xucSceneObjects.RefreshSheet();
        }

        public void RefreshSceneWaterSheet()
        {
            m_xucSceneWater.RefreshSheet();
        }

        //--------------------------------------------------------------------------
        public void RefreshTerrainMaterialSheet()
        {
            m_xucTerrainMaterial.RefreshSheet();
        }

        public void RefreshTerrainPropertiesSheet()
        {
            m_xucTerrainProperties.RefreshSheet();
        }

        /// <summary>
        /// This calls the properties page's RefreshSpacing rather than its RefreshSheet, so the
        /// caller can choose the narrower refresh.
        /// </summary>
        public void RefreshTerrainPropertiesSheetSpacing()
        {
            m_xucTerrainProperties.RefreshSpacing();
        }

        /// <summary>
        /// This is the statistics counterpart, which calls RefreshStatistics on the same properties
        /// page.
        /// </summary>
        public void RefreshTerrainPropertiesSheetStatistics()
        {
            m_xucTerrainProperties.RefreshStatistics();
        }

        /// <summary>
        /// This method has no body. The stack page is updated through RefreshTerrainStackList
        /// instead.
        /// </summary>
        public void RefreshTerrainStackSheet()
        {
        }

        public void RefreshTerrainTopologySheet()
        {
            m_xucTerrainTopology.RefreshSheet();
        }
        //--------

        public void RefreshToolsGISSheet()
        {
            // The GIS page names its refresh RefreshProperties rather than RefreshSheet.
            m_xucToolsGIS.RefreshProperties();
        }

        /// <summary>
        /// The camera page is told that the mode changed. No viewport redraw is requested from
        /// here.
        /// </summary>
        public void CameraModeChanged()
        {
            m_xucCamera.CameraModeChanged();
        }

        /// <summary>
        /// A camera move is forwarded to the camera page's UpdateCameraUIInformation, not to its
        /// RefreshSheet.
        /// </summary>
        public void CameraMove()
        {
            m_xucCamera.UpdateCameraUIInformation();
        }

        /// <summary>
        /// This forwards each orbit animation step to the camera page.
        /// </summary>
        public void OrbitCameraAnimate() => m_xucCamera.OrbitCameraAnimate();

        //======================================TERRESCULPTORADD+++++++++++++++++++++++++
        public void SetHomeGridSizeToTerrain()
        {
            // An invalid terrain has no usable width or length, so the call returns and the grid
            // keeps its current size instead of taking bad values.
            if (!m_cViewportControl.Terrain.IsValid)
                return;

            // The grid size is the terrain's width and its length. For example, a terrain 2048
            // wide and 1024 long gives a grid of 2048 by 1024.
            m_xucGridsHomeGrid.SheetSetGridSize(
                m_cViewportControl.Terrain.Width,
                m_cViewportControl.Terrain.Length);
        }

        public void SetDesignerSizeToTerrain()
        {
            // The same guard as the home grid: without a valid terrain, the designer mesh size is
            // left as it is.
            if (!m_cViewportControl.Terrain.IsValid)
                return;

            // Width goes first and length second, the same order as for the home grid. A terrain
            // 1024 wide and 512 long gives a designer mesh of 1024 by 512.
            m_xucLayoutDesigner.SheetSetMeshSize(
                m_cViewportControl.Terrain.Width,
                m_cViewportControl.Terrain.Length);
        }

        //======================================TERRESCULPTORADD+++++++++++++++++++++++++
        public void SetFogCustomColor(Color fogCustomColor)
        {
            // The colour is passed unchanged to the fog page. No viewport refresh is requested
            // here.
            m_xucSceneFog.SetFogCustomColor(fogCustomColor);
        }

        //======================================TERRESCULPTORADD+++++++++++++++++++++++++
        public void SetWaterSizeToTerrain()
        {
            // The same guard as the home grid: without a valid terrain, the water mesh keeps its
            // current size.
            if (!m_cViewportControl.Terrain.IsValid)
                return;

            // For example, a terrain 512 wide and 512 long gives a water mesh of 512 by 512. An
            // invalid terrain returns before this call.
            m_xucSceneWater.SheetSetMeshSize(
                m_cViewportControl.Terrain.Width,
                m_cViewportControl.Terrain.Length);
        }

        //======================================TERRESCULPTOR+++++++++++++++++++++++++
        public void ClearTerrainStack()
        {
            // This passes true to ClearStack.
            m_xucTerrainStack.ClearStack(true);
        }

        //======================================TERRESCULPTOR+++++++++++++++++++++++++
        public void RefreshTerrainStackList()
        {
            // This is the stack page's list refresh. It is the only refresh path for that page,
            // because RefreshTerrainStackSheet has no body.
            m_xucTerrainStack.RefreshStackList();
        }

        /// <summary>
        /// This forwards the project-open state to the stack page.
        /// </summary>
        public void SetTerrainStackForProjectOpen(Boolean nOpen)
        {
            // The flag is forwarded unchanged. This control keeps no copy of the project-open
            // state.
            m_xucTerrainStack.SetTerrainStackForProjectOpen(nOpen);
        }

        //======================================TERRESCULPTORADD+++++++++++++++++++++++++
        public void UndoTerrainTopologySheet()
        {
            // Unlike the object move methods, the undo is not gated on the active page, so it
            // reaches the topology page even while another page is shown.
            m_xucTerrainTopology.UndoSheet();
        }

        //---------------------------------------------------------------------------
        private void checkButtonCamera_CheckedChanged(object sender, EventArgs e)
        {
            // All pages are hidden first and then one is shown, so the container never ends up
            // with two visible pages. Each page handler follows the same order.
            HideSheets();
            m_xucCamera.Visible = true;
            m_eActiveFunction = EActiveFunction.Camera;

            // Every page except Topology sets the viewport tool mode to None, which turns off any
            // topology editing left over from an earlier page.
            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonGridsHome_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            // The home grid page is shown without a resize. Sizing to the terrain happens only
            // when the page raises its size-to-terrain event or SetHomeGridSizeToTerrain is called
            // directly.
            m_xucGridsHomeGrid.Visible = true;
            m_eActiveFunction = EActiveFunction.GridsHome;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonGridsUser_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucGridsUserGrids.Visible = true;
            m_eActiveFunction = EActiveFunction.GridsUser;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonLightsAmbient_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucLightsAmbient.Visible = true;
            m_eActiveFunction = EActiveFunction.LightsAmbient;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonLightsDirectional_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucLightsDirectional.Visible = true;
            m_eActiveFunction = EActiveFunction.LightsDirectional;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        /// <summary>
        /// The omni/spot page can be shown here, but RefreshLightsOmniSpotSheet never refreshes it.
        /// </summary>
        private void checkButtonLightsOmniSpot_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucLightsOmniSpot.Visible = true;
            m_eActiveFunction = EActiveFunction.LightsOmniSpot;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonLayoutDesigner_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            // Switching to the designer page sets the mode to None like the others, so any
            // topology editing in progress in the viewport is switched off.
            m_xucLayoutDesigner.Visible = true;
            m_eActiveFunction = EActiveFunction.LayoutDesigner;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonLayoutPlanner_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucLayoutPlanner.Visible = true;

            m_eActiveFunction = EActiveFunction.LayoutPlanner;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonLayoutWhiteBox_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucLayoutWhiteBox.Visible = true;

            m_eActiveFunction = EActiveFunction.LayoutWhiteBox;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonTerrainProperties_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucTerrainProperties.Visible = true;
            m_eActiveFunction = EActiveFunction.TerrainProperties;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonTerrainMaterial_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucTerrainMaterial.Visible = true;
            m_eActiveFunction = EActiveFunction.TerrainMaterial;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        /// <summary>
        /// Showing the stack page does not refresh its list. That happens only through
        /// RefreshTerrainStackList.
        /// </summary>
        private void checkButtonTerrainStack_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucTerrainStack.Visible = true;
            m_eActiveFunction = EActiveFunction.TerrainStack;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonTerrainTopology_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucTerrainTopology.Visible = true;
            // The active value is recorded before the viewport mode is set, so the object move
            // guards already pass once the viewport is in Topology mode.
            m_eActiveFunction = EActiveFunction.TerrainTopology;

            // This is the only page that puts the viewport into Topology mode. That matches the
            // ObjectTranslate, ObjectRotate and ObjectScale guards, which accept input only on
            // this page.
            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.Topology;
        }

        private void checkButtonSceneObjects_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucSceneObjects.Visible = true;
            m_eActiveFunction = EActiveFunction.SceneObjects;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonSceneBackdrop_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucSceneBackdrop.Visible = true;
            m_eActiveFunction = EActiveFunction.SceneBackdrop;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonSceneFog_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucSceneFog.Visible = true;
            m_eActiveFunction = EActiveFunction.SceneFog;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonSceneWater_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucSceneWater.Visible = true;
            m_eActiveFunction = EActiveFunction.SceneWater;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        /// <summary>
        /// The GIS page is shown with the tool mode set to None, and this control receives no
        /// events from it.
        /// </summary>
        private void checkButtonToolsGIS_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucToolsGIS.Visible = true;
            m_eActiveFunction = EActiveFunction.ToolsGIS;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        private void checkButtonToolsVBasic_CheckedChanged(object sender, EventArgs e)
        {
            HideSheets();
            m_xucToolsVBasic.Visible = true;
            m_eActiveFunction = EActiveFunction.ToolsVBasic;

            m_cViewportControl.ActiveToolMode = xUCViewportControl.EActiveToolMode.None;
        }

        //---------------------------------------------------------------------------
        private void controlsheetEvent_PropertyChanged(object sender, EventArgs e)
        {
            //refresh viewport
            m_cViewportControl.RefreshViewport();
        }

        /// <summary>
        /// The size-to-terrain events from the designer, home grid and water pages all come back
        /// through this control, because it holds the viewport's terrain and the pages do not.
        /// </summary>
        private void controlsheetEvent_DesignerSizeToTerrain(object sender, EventArgs e)
        {
            // The designer page's request runs the same guarded path as a direct call, so an
            // invalid terrain leaves the mesh size unchanged.
            SetDesignerSizeToTerrain();
        }

        private void controlsheetEvent_HomeGridSizeToTerrain(object sender, EventArgs e)
        {
            // This runs the same guarded path as a direct call to SetHomeGridSizeToTerrain, so an
            // invalid terrain leaves the home grid unchanged.
            SetHomeGridSizeToTerrain();
        }

        /// <summary>
        /// The spacing is re-raised with this control as the sender, so owners subscribe here
        /// rather than to the page.
        /// </summary>
        private void controlsheetEvent_HomeGridSpacingChanged(object sender, Int32 gridspacing)
        {
            // The sender from the page is dropped. Subscribers always see this control as the
            // sender, along with the spacing value passed through as it is.
            OnHomeGridSpacingChanged(gridspacing);
        }

        private void controlsheetEvent_WaterSizeToTerrain(object sender, EventArgs args)
        {
            // This runs the water sizing path, which returns without change when the viewport
            // terrain is not valid.
            SetWaterSizeToTerrain();
        }

        //---------------------------------------------------------------------------
        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
        {
            // The label colours depend on the skin, so they are recomputed whenever the global
            // style changes.
            CustomSkinControls();
        }

        private void CustomSkinControls()
        {
            // Only the seven group header labels take the skinned mid colour. The buttons keep the
            // default skin.
            labelControlCamera.SetSkinnedMidColor(this);
            // Each label is passed this control, and that is the argument SetSkinnedMidColor
            // receives for every label.
            labelControlGrids.SetSkinnedMidColor(this);
            labelControlLights.SetSkinnedMidColor(this);
            labelControlLayout.SetSkinnedMidColor(this);
            labelControlTerrain.SetSkinnedMidColor(this);
            labelControlScene.SetSkinnedMidColor(this);
            labelControlTools.SetSkinnedMidColor(this);
        }

        //---------------------------------------------------------------------------
        private void HideSheets()
        {
            // Every page is listed here. A new page must be added to this list, or it will stay
            // visible under whichever page is selected next.
            m_xucCamera.Visible = false;
            m_xucLightsAmbient.Visible = false;
            m_xucLightsDirectional.Visible = false;
            m_xucLightsOmniSpot.Visible = false;
            m_xucGridsHomeGrid.Visible = false;
            m_xucGridsUserGrids.Visible = false;
            m_xucLayoutDesigner.Visible = false;
            m_xucLayoutPlanner.Visible = false;
            m_xucLayoutWhiteBox.Visible = false;
            m_xucTerrainProperties.Visible = false;
            m_xucTerrainMaterial.Visible = false;
            // The stack page is hidden like the rest, even though it hooks no events.
            m_xucTerrainStack.Visible = false;
            m_xucTerrainTopology.Visible = false;
            m_xucSceneObjects.Visible = false;
            m_xucSceneBackdrop.Visible = false;
            m_xucSceneFog.Visible = false;
            m_xucSceneWater.Visible = false;
            m_xucToolsGIS.Visible = false;
            m_xucToolsVBasic.Visible = false;
        }

        protected override void Dispose(Boolean disposing)
        {
            // DisposeCore runs only on an explicit dispose, because it touches other managed
            // objects that may already be finalized during finalization.
            if (disposing)
            {
                // This must come before the base dispose, so the event unsubscribes and page
                // disposals run while this control is still whole.
                DisposeCore();
            }

            // The components container is disposed only on an explicit dispose, and it is skipped
            // while it stays null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base dispose runs last, for both an explicit dispose and finalization, after the
            // pages and the style subscription have been handled.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the fixed layout. Buttons sit at x 7 and are 83 by 23, stacked 25 apart
        /// within a group, as with Ambient at 76 and Directional at 101. The group labels sit in
        /// the gaps between groups, and the 97-wide selection panel and the 400-wide sheet panel
        /// give the 497 total width.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlGrids = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScene = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTerrain = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLayout = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLights = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCamera = new DevExpress.XtraEditors.LabelControl();
            this.panelControlSheetContainer = new DevExpress.XtraEditors.PanelControl();
            this.panelControlSelectionContainer = new DevExpress.XtraEditors.PanelControl();
            this.checkButtonLayoutPlanner = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonLightsOmniSpot = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonTerrainTopology = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonToolsGIS = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonToolsVBasic = new DevExpress.XtraEditors.CheckButton();
            this.labelControlTools = new DevExpress.XtraEditors.LabelControl();
            this.checkButtonLayoutWhiteBox = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonTerrainMaterial = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonSceneWater = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonSceneFog = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonSceneBackdrop = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonSceneObjects = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonTerrainStack = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonTerrainProperties = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonLayoutDesigner = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonGridsUser = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonGridsHome = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonLightsDirectional = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonLightsAmbient = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonCamera = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSheetContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSelectionContainer)).BeginInit();
            this.panelControlSelectionContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControlGrids
            // 
            this.labelControlGrids.Appearance.Options.UseTextOptions = true;
            this.labelControlGrids.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlGrids.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlGrids.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGrids.Location = new System.Drawing.Point(7, 158);
            this.labelControlGrids.Margin = new System.Windows.Forms.Padding(5, 6, 5, 3);
            this.labelControlGrids.Name = "labelControlGrids";
            this.labelControlGrids.Size = new System.Drawing.Size(83, 15);
            this.labelControlGrids.TabIndex = 6;
            this.labelControlGrids.Text = "Grids";
            // 
            // labelControlScene
            // 
            this.labelControlScene.Appearance.Options.UseTextOptions = true;
            this.labelControlScene.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlScene.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlScene.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScene.Location = new System.Drawing.Point(7, 455);
            this.labelControlScene.Margin = new System.Windows.Forms.Padding(5, 6, 5, 3);
            this.labelControlScene.Name = "labelControlScene";
            this.labelControlScene.Size = new System.Drawing.Size(83, 15);
            this.labelControlScene.TabIndex = 18;
            this.labelControlScene.Text = "Scene";
            // 
            // labelControlTerrain
            // 
            this.labelControlTerrain.Appearance.Options.UseTextOptions = true;
            this.labelControlTerrain.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTerrain.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlTerrain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTerrain.Location = new System.Drawing.Point(7, 331);
            this.labelControlTerrain.Margin = new System.Windows.Forms.Padding(5, 6, 5, 3);
            this.labelControlTerrain.Name = "labelControlTerrain";
            this.labelControlTerrain.Size = new System.Drawing.Size(83, 15);
            this.labelControlTerrain.TabIndex = 13;
            this.labelControlTerrain.Text = "Terrain";
            // 
            // labelControlLayout
            // 
            this.labelControlLayout.Appearance.Options.UseTextOptions = true;
            this.labelControlLayout.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlLayout.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlLayout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLayout.Location = new System.Drawing.Point(7, 232);
            this.labelControlLayout.Margin = new System.Windows.Forms.Padding(5, 6, 5, 3);
            this.labelControlLayout.Name = "labelControlLayout";
            this.labelControlLayout.Size = new System.Drawing.Size(83, 15);
            this.labelControlLayout.TabIndex = 9;
            this.labelControlLayout.Text = "Layout";
            // 
            // labelControlLights
            // 
            this.labelControlLights.Appearance.Options.UseTextOptions = true;
            this.labelControlLights.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlLights.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlLights.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLights.Location = new System.Drawing.Point(7, 57);
            this.labelControlLights.Margin = new System.Windows.Forms.Padding(5, 6, 5, 3);
            this.labelControlLights.Name = "labelControlLights";
            this.labelControlLights.Size = new System.Drawing.Size(83, 15);
            this.labelControlLights.TabIndex = 2;
            this.labelControlLights.Text = "Lights";
            // 
            // labelControlCamera
            // 
            this.labelControlCamera.Appearance.Options.UseTextOptions = true;
            this.labelControlCamera.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlCamera.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlCamera.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCamera.Location = new System.Drawing.Point(7, 6);
            this.labelControlCamera.Margin = new System.Windows.Forms.Padding(5, 4, 5, 3);
            this.labelControlCamera.Name = "labelControlCamera";
            this.labelControlCamera.Size = new System.Drawing.Size(83, 15);
            this.labelControlCamera.TabIndex = 0;
            this.labelControlCamera.Text = "Camera";
            // 
            // panelControlSheetContainer
            // 
            this.panelControlSheetContainer.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControlSheetContainer.Location = new System.Drawing.Point(97, 0);
            this.panelControlSheetContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelControlSheetContainer.Name = "panelControlSheetContainer";
            this.panelControlSheetContainer.Size = new System.Drawing.Size(400, 710);
            this.panelControlSheetContainer.TabIndex = 1;
            // 
            // panelControlSelectionContainer
            // 
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonLayoutPlanner);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonLightsOmniSpot);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonTerrainTopology);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonToolsGIS);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonToolsVBasic);
            this.panelControlSelectionContainer.Controls.Add(this.labelControlTools);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonLayoutWhiteBox);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonTerrainMaterial);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonSceneWater);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonSceneFog);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonSceneBackdrop);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonSceneObjects);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonTerrainStack);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonTerrainProperties);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonLayoutDesigner);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonGridsUser);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonGridsHome);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonLightsDirectional);
            this.panelControlSelectionContainer.Controls.Add(this.labelControlGrids);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonLightsAmbient);
            this.panelControlSelectionContainer.Controls.Add(this.checkButtonCamera);
            this.panelControlSelectionContainer.Controls.Add(this.labelControlCamera);
            this.panelControlSelectionContainer.Controls.Add(this.labelControlLights);
            this.panelControlSelectionContainer.Controls.Add(this.labelControlLayout);
            this.panelControlSelectionContainer.Controls.Add(this.labelControlScene);
            this.panelControlSelectionContainer.Controls.Add(this.labelControlTerrain);
            this.panelControlSelectionContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControlSelectionContainer.Location = new System.Drawing.Point(0, 0);
            this.panelControlSelectionContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelControlSelectionContainer.Name = "panelControlSelectionContainer";
            this.panelControlSelectionContainer.Size = new System.Drawing.Size(97, 710);
            this.panelControlSelectionContainer.TabIndex = 0;
            // 
            // checkButtonLayoutPlanner
            // 
            this.checkButtonLayoutPlanner.Location = new System.Drawing.Point(7, 276);
            this.checkButtonLayoutPlanner.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonLayoutPlanner.Name = "checkButtonLayoutPlanner";
            this.checkButtonLayoutPlanner.Size = new System.Drawing.Size(83, 23);
            this.checkButtonLayoutPlanner.TabIndex = 11;
            this.checkButtonLayoutPlanner.Text = "Planner";
            this.checkButtonLayoutPlanner.CheckedChanged += new System.EventHandler(this.checkButtonLayoutPlanner_CheckedChanged);
            // 
            // checkButtonLightsOmniSpot
            // 
            this.checkButtonLightsOmniSpot.Location = new System.Drawing.Point(7, 128);
            this.checkButtonLightsOmniSpot.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonLightsOmniSpot.Name = "checkButtonLightsOmniSpot";
            this.checkButtonLightsOmniSpot.Size = new System.Drawing.Size(83, 23);
            this.checkButtonLightsOmniSpot.TabIndex = 5;
            this.checkButtonLightsOmniSpot.Text = "Omni Spot";
            this.checkButtonLightsOmniSpot.CheckedChanged += new System.EventHandler(this.checkButtonLightsOmniSpot_CheckedChanged);
            // 
            // checkButtonTerrainTopology
            // 
            this.checkButtonTerrainTopology.Location = new System.Drawing.Point(7, 425);
            this.checkButtonTerrainTopology.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonTerrainTopology.Name = "checkButtonTerrainTopology";
            this.checkButtonTerrainTopology.Size = new System.Drawing.Size(83, 23);
            this.checkButtonTerrainTopology.TabIndex = 17;
            this.checkButtonTerrainTopology.Text = "Topology";
            this.checkButtonTerrainTopology.CheckedChanged += new System.EventHandler(this.checkButtonTerrainTopology_CheckedChanged);
            // 
            // checkButtonToolsGIS
            // 
			this.checkButtonToolsGIS.Location = new System.Drawing.Point(7, 598);
            this.checkButtonToolsGIS.Margin = new System.Windows.Forms.Padding(5, 1, 5, 3);
			this.checkButtonToolsGIS.Name = "checkButtonToolsGIS";
            this.checkButtonToolsGIS.Size = new System.Drawing.Size(83, 23);
            this.checkButtonToolsGIS.TabIndex = 24;
			this.checkButtonToolsGIS.Text = "GIS";
            this.checkButtonToolsGIS.CheckedChanged += new System.EventHandler(this.checkButtonToolsGIS_CheckedChanged);
            // 
            // checkButtonToolsVBasic
            // 
            this.checkButtonToolsVBasic.Location = new System.Drawing.Point(7, 625);
            this.checkButtonToolsVBasic.Margin = new System.Windows.Forms.Padding(5, 1, 5, 3);
            this.checkButtonToolsVBasic.Name = "checkButtonToolsVBasic";
            this.checkButtonToolsVBasic.Size = new System.Drawing.Size(83, 23);
            this.checkButtonToolsVBasic.TabIndex = 25;
            this.checkButtonToolsVBasic.Text = "V-BASIC";
            this.checkButtonToolsVBasic.CheckedChanged += new System.EventHandler(this.checkButtonToolsVBasic_CheckedChanged);
            // 
            // labelControlTools
            // 
            this.labelControlTools.Appearance.Options.UseTextOptions = true;
            this.labelControlTools.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTools.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlTools.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTools.Location = new System.Drawing.Point(7, 579);
            this.labelControlTools.Margin = new System.Windows.Forms.Padding(5, 6, 5, 3);
			this.labelControlTools.Name = "labelControlTools";
            this.labelControlTools.Size = new System.Drawing.Size(83, 15);
            this.labelControlTools.TabIndex = 23;
			this.labelControlTools.Text = "Tools";
            // 
            // checkButtonLayoutWhiteBox
            // 
            this.checkButtonLayoutWhiteBox.Location = new System.Drawing.Point(7, 301);
            this.checkButtonLayoutWhiteBox.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonLayoutWhiteBox.Name = "checkButtonLayoutWhiteBox";
            this.checkButtonLayoutWhiteBox.Size = new System.Drawing.Size(83, 23);
            this.checkButtonLayoutWhiteBox.TabIndex = 12;
            this.checkButtonLayoutWhiteBox.Text = "White Box";
            this.checkButtonLayoutWhiteBox.CheckedChanged += new System.EventHandler(this.checkButtonLayoutWhiteBox_CheckedChanged);
            // 
            // checkButtonTerrainMaterial
            // 
            this.checkButtonTerrainMaterial.Location = new System.Drawing.Point(7, 375);
            this.checkButtonTerrainMaterial.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonTerrainMaterial.Name = "checkButtonTerrainMaterial";
            this.checkButtonTerrainMaterial.Size = new System.Drawing.Size(83, 23);
            this.checkButtonTerrainMaterial.TabIndex = 15;
            this.checkButtonTerrainMaterial.Text = "Material";
            this.checkButtonTerrainMaterial.CheckedChanged += new System.EventHandler(this.checkButtonTerrainMaterial_CheckedChanged);
            // 
            // checkButtonSceneWater
            // 
            this.checkButtonSceneWater.Location = new System.Drawing.Point(7, 549);
            this.checkButtonSceneWater.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonSceneWater.Name = "checkButtonSceneWater";
            this.checkButtonSceneWater.Size = new System.Drawing.Size(83, 23);
            this.checkButtonSceneWater.TabIndex = 22;
            this.checkButtonSceneWater.Text = "Water";
            this.checkButtonSceneWater.CheckedChanged += new System.EventHandler(this.checkButtonSceneWater_CheckedChanged);
            // 
            // checkButtonSceneFog
            // 
            this.checkButtonSceneFog.Location = new System.Drawing.Point(7, 524);
            this.checkButtonSceneFog.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonSceneFog.Name = "checkButtonSceneFog";
            this.checkButtonSceneFog.Size = new System.Drawing.Size(83, 23);
            this.checkButtonSceneFog.TabIndex = 21;
            this.checkButtonSceneFog.Text = "Fog";
            this.checkButtonSceneFog.CheckedChanged += new System.EventHandler(this.checkButtonSceneFog_CheckedChanged);
            // 
            // checkButtonSceneBackdrop
            // 
            this.checkButtonSceneBackdrop.Location = new System.Drawing.Point(7, 499);
            this.checkButtonSceneBackdrop.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonSceneBackdrop.Name = "checkButtonSceneBackdrop";
            this.checkButtonSceneBackdrop.Size = new System.Drawing.Size(83, 23);
            this.checkButtonSceneBackdrop.TabIndex = 20;
            this.checkButtonSceneBackdrop.Text = "Backdrop";
            this.checkButtonSceneBackdrop.CheckedChanged += new System.EventHandler(this.checkButtonSceneBackdrop_CheckedChanged);
            // 
            // checkButtonSceneObjects
            // 
            this.checkButtonSceneObjects.Location = new System.Drawing.Point(7, 474);
            this.checkButtonSceneObjects.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonSceneObjects.Name = "checkButtonSceneObjects";
            this.checkButtonSceneObjects.Size = new System.Drawing.Size(83, 23);
            this.checkButtonSceneObjects.TabIndex = 19;
            this.checkButtonSceneObjects.Text = "Objects";
            this.checkButtonSceneObjects.CheckedChanged += new System.EventHandler(this.checkButtonSceneObjects_CheckedChanged);
            // 
            // checkButtonTerrainStack
            // 
            this.checkButtonTerrainStack.Location = new System.Drawing.Point(7, 400);
            this.checkButtonTerrainStack.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonTerrainStack.Name = "checkButtonTerrainStack";
            this.checkButtonTerrainStack.Size = new System.Drawing.Size(83, 23);
            this.checkButtonTerrainStack.TabIndex = 16;
            this.checkButtonTerrainStack.Text = "Stack";
            this.checkButtonTerrainStack.CheckedChanged += new System.EventHandler(this.checkButtonTerrainStack_CheckedChanged);
            // 
            // checkButtonTerrainProperties
            // 
            this.checkButtonTerrainProperties.Location = new System.Drawing.Point(7, 350);
            this.checkButtonTerrainProperties.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonTerrainProperties.Name = "checkButtonTerrainProperties";
            this.checkButtonTerrainProperties.Size = new System.Drawing.Size(83, 23);
            this.checkButtonTerrainProperties.TabIndex = 14;
            this.checkButtonTerrainProperties.Text = "Properties";
            this.checkButtonTerrainProperties.CheckedChanged += new System.EventHandler(this.checkButtonTerrainProperties_CheckedChanged);
            // 
            // checkButtonLayoutDesigner
            // 
            this.checkButtonLayoutDesigner.Location = new System.Drawing.Point(7, 251);
            this.checkButtonLayoutDesigner.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonLayoutDesigner.Name = "checkButtonLayoutDesigner";
            this.checkButtonLayoutDesigner.Size = new System.Drawing.Size(83, 23);
            this.checkButtonLayoutDesigner.TabIndex = 10;
            this.checkButtonLayoutDesigner.Text = "Designer";
            this.checkButtonLayoutDesigner.CheckedChanged += new System.EventHandler(this.checkButtonLayoutDesigner_CheckedChanged);
            // 
            // checkButtonGridsUser
            // 
            this.checkButtonGridsUser.Location = new System.Drawing.Point(7, 202);
            this.checkButtonGridsUser.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonGridsUser.Name = "checkButtonGridsUser";
            this.checkButtonGridsUser.Size = new System.Drawing.Size(83, 23);
            this.checkButtonGridsUser.TabIndex = 8;
            this.checkButtonGridsUser.Text = "User Grids";
            this.checkButtonGridsUser.CheckedChanged += new System.EventHandler(this.checkButtonGridsUser_CheckedChanged);
            // 
            // checkButtonGridsHome
            // 
            this.checkButtonGridsHome.Location = new System.Drawing.Point(7, 177);
            this.checkButtonGridsHome.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonGridsHome.Name = "checkButtonGridsHome";
            this.checkButtonGridsHome.Size = new System.Drawing.Size(83, 23);
            this.checkButtonGridsHome.TabIndex = 7;
            this.checkButtonGridsHome.Text = "Home Grid";
            this.checkButtonGridsHome.CheckedChanged += new System.EventHandler(this.checkButtonGridsHome_CheckedChanged);
            // 
            // checkButtonLightsDirectional
            // 
            this.checkButtonLightsDirectional.Location = new System.Drawing.Point(7, 101);
            this.checkButtonLightsDirectional.Margin = new System.Windows.Forms.Padding(5, 1, 5, 3);
            this.checkButtonLightsDirectional.Name = "checkButtonLightsDirectional";
            this.checkButtonLightsDirectional.Size = new System.Drawing.Size(83, 23);
            this.checkButtonLightsDirectional.TabIndex = 4;
            this.checkButtonLightsDirectional.Text = "Directional";
            this.checkButtonLightsDirectional.CheckedChanged += new System.EventHandler(this.checkButtonLightsDirectional_CheckedChanged);
            // 
            // checkButtonLightsAmbient
            // 
            this.checkButtonLightsAmbient.Location = new System.Drawing.Point(7, 76);
            this.checkButtonLightsAmbient.Margin = new System.Windows.Forms.Padding(5, 1, 5, 1);
            this.checkButtonLightsAmbient.Name = "checkButtonLightsAmbient";
            this.checkButtonLightsAmbient.Size = new System.Drawing.Size(83, 23);
            this.checkButtonLightsAmbient.TabIndex = 3;
            this.checkButtonLightsAmbient.Text = "Ambient";
            this.checkButtonLightsAmbient.CheckedChanged += new System.EventHandler(this.checkButtonLightsAmbient_CheckedChanged);
            // 
            // checkButtonCamera
            // 
            this.checkButtonCamera.Location = new System.Drawing.Point(7, 25);
            this.checkButtonCamera.Margin = new System.Windows.Forms.Padding(5, 1, 5, 3);
            this.checkButtonCamera.Name = "checkButtonCamera";
            this.checkButtonCamera.Size = new System.Drawing.Size(83, 23);
            this.checkButtonCamera.TabIndex = 1;
            this.checkButtonCamera.Text = "Camera";
            this.checkButtonCamera.CheckedChanged += new System.EventHandler(this.checkButtonCamera_CheckedChanged);
            // 
            // xUCFunctionControl
            // 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelControlSelectionContainer);
            this.Controls.Add(this.panelControlSheetContainer);
            this.Name = "xUCFunctionControl";
            this.Size = new System.Drawing.Size(497, 710);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSheetContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlSelectionContainer)).EndInit();
            this.panelControlSelectionContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
