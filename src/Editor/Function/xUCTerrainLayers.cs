/*
 * Builds a terrain-layer editing panel: a layer list with move/clear/normalize buttons, a file
 * field, blend and translate/rotate/scale editors, and a standalone toolbar with load, save and
 * reset buttons. The constructor only lays out the controls. SheetInitialize must run afterwards
 * to take the viewport from the main form, subscribe to global skin changes, build the toolbar
 * images and buttons, set spin-edit ranges and create the property-item list. The m_nDoBlockEvents
 * flag is raised around every programmatic update, so the spin-edit ValueChanged handlers return
 * at once. Load and reset notify the host through SheetPropertyChanged, and Dispose releases the
 * image collection and drops the skin subscription.
 */
namespace QUAMERA.HMES.Editor.Function
{
    internal class xUCTerrainLayers : DevExpress.XtraEditors.XtraUserControl
    {
        #region "Types"

        // The following object is used for the items in the terrain property list box.

        internal class TerrainPropertyItem : System.IEquatable<TerrainPropertyItem>
        {
            #region "Properties"

            /// <summary>
            /// Index is the item's whole identity: Equals and GetHashCode read only this value, so
            /// two items with the same Index but different Property or Value text count as equal in
            /// List.Contains, IndexOf or Remove.
            /// </summary>
            public int Index { get; set;}
            public string Property { get; set;}
            public string Value { get; set;}

            #endregion

            #region "Methods"

            /// <summary>
            /// Gives the text shown for the item, for example Property "Height" and Value "12" give
            /// "Height: 12"; a null Property or Value is concatenated as an empty string.
            /// </summary>
            public override string ToString()
            {
                return this.Property + ": " + this.Value;
            }

            // Implement IEquatable for comparing TerrainPropertyItem instances

            public override bool Equals(object obj)
            {
                // Check for null values
                if(obj == null)
                    return false;

                // Cast the object to TerrainPropertyItem
                var anotherItem = obj as TerrainPropertyItem;

                // Check for type mismatch
                if(anotherItem == null)
                    return false;

                // Call the Equals method for comparison
                return this.Equals(anotherItem);
            }

            /// <summary>
            /// Typed comparison that the object overload forwards to after its null and type
            /// checks; only Index is compared.
            /// </summary>
            public bool Equals(TerrainPropertyItem other)
            {
                // Check for null values
                if(other == null)
                    return false;

                // Compare based on Index
                return this.Index.Equals(other.Index);
            }

            // Implement GetHashCode for consistency with Equals method
            public override int GetHashCode()
            {
                // The Index itself is the hash, so items that are equal under Equals (same Index)
                // always hash alike.
                return this.Index;
            }

            #endregion
        }

        /// <summary>
        /// Has the same shape as System.EventHandler; OnSheetPropertyChanged passes this control as
        /// sender.
        /// </summary>
        public delegate void SheetPropertyChangedHandler(object sender, System.EventArgs e);

        #endregion

        #region "Constants"

        /// <summary>
        /// These positions must match the order of the AddImage calls in SheetInitialize (open,
        /// save, reset → 0, 1, 2); the toolbar buttons pick their icon by this index.
        /// </summary>
        private const int IMAGE_INDEX_TOOLBAR_LOAD = 0;
        private const int IMAGE_INDEX_TOOLBAR_SAVE = 1;
        private const int IMAGE_INDEX_TOOLBAR_RESET = 2;

        #endregion

        #region "Fields"

        /// <summary>
        /// Null until SheetInitialize copies it from the main form.
        /// </summary>
        private QUAMERA.HMES.Editor.Viewport.xUCViewportControl m_cViewportControl;
        /// <summary>
        /// Null until SheetInitialize creates it.
        /// </summary>
        private System.Collections.Generic.List<TerrainPropertyItem> m_listTerrainPropertyItems = default;
        /// <summary>
        /// While true, the spin-edit ValueChanged handlers return at once, so changes made by code
        /// are not treated as user edits.
        /// </summary>
        private bool m_nDoBlockEvents = default;

        // Class members referenced during run time.

        private DevExpress.Utils.ImageCollection m_imageCollectionMain = default;

        // Constants for each bar button by Id tag.
        private const string TOOLBAR_ID_LOAD = "ID_ToolbarLoad";
        private const string TOOLBAR_ID_SAVE = "ID_ToolbarSave";
        private const string TOOLBAR_ID_RESET = "ID_ToolbarReset";

        // Designer controls.

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlTranslateY;
        private DevExpress.XtraEditors.LabelControl labelControlTranslateX;
        private DevExpress.XtraEditors.LabelControl labelControlScaleX;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private System.Windows.Forms.ToolTip toolTipTerrain;
        private DevExpress.XtraEditors.SpinEdit spinEditTranslateX;
        private DevExpress.XtraEditors.SpinEdit spinEditTranslateY;
        private DevExpress.XtraEditors.SpinEdit spinEditScaleX;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMoveUp;
        private DevExpress.XtraEditors.LabelControl labelControlLayer;
        private DevExpress.XtraBars.BarManager barManagerMain;
        private DevExpress.XtraBars.Bar barToolbarMain;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMoveDown;
        private DevExpress.XtraEditors.LabelControl labelControlRotate;
        private DevExpress.XtraEditors.SpinEdit spinEditRotate;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlLayers;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNormalize;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClear;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl labelControlBlendMode;
        private DevExpress.XtraEditors.SpinEdit spinEditBlendAmount;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBlendAmount;
        private DevExpress.XtraEditors.LabelControl labelControlBlendAmount;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl6;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl5;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl4;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl3;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl2;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl1;
        private DevExpress.XtraEditors.SpinEdit spinEditScaleZ;
        private DevExpress.XtraEditors.SpinEdit spinEditScaleY;
        private DevExpress.XtraEditors.LabelControl labelControlScaleZ;
        private DevExpress.XtraEditors.LabelControl labelControlScaleY;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Only the designer layout is built here; the toolbar buttons, spin ranges and skin
        /// subscription come later in SheetInitialize.
        /// </summary>
        public xUCTerrainLayers()
        {
            // This call is required by the designer.

            this.InitializeComponent();
        }

        // UserControl overrides dispose to clean up the component list.

        #endregion

        #region "Destructors"

        private void DisposeCore()
        {
            // Only clean up explicitly created objects here.

            if(null != m_imageCollectionMain)
            {
                // The collection exists only after SheetInitialize, so it is null if the control
                // is disposed without being initialized.
                m_imageCollectionMain.Dispose();
            }

            // Unsubscribe from the event to avoid memory leaks.

            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= this.DevExpressLookAndFeel_DefaultStyleChanged;
        }

        #endregion

        #region "Methods - Protected"

        /// <summary>
        /// Managed resources are released only when disposing is true; on the finalizer path only
        /// the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                // Only clean up explicitly created objects here.

                this.DisposeCore();
            }

            // The container owns the tooltip and the bar manager, both created with
            // this.components, so disposing it disposes them too.
            if(disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region "Methods - Private"

        /// <summary>
        /// The BeginInit/EndInit pairs and SuspendLayout/ResumeLayout hold back property processing
        /// and layout until every control is set up. ValueChanged is wired here only for the
        /// TranslateX, TranslateY, Rotate and ScaleX spin edits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.labelControlTranslateY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTranslateX = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScaleX = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.toolTipTerrain = new System.Windows.Forms.ToolTip(this.components);
            this.spinEditTranslateX = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditTranslateY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditScaleX = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlLayer = new DevExpress.XtraEditors.LabelControl();
            this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbarMain = new DevExpress.XtraBars.Bar();
            this.standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.simpleButtonMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlRotate = new DevExpress.XtraEditors.LabelControl();
            this.spinEditRotate = new DevExpress.XtraEditors.SpinEdit();
            this.listBoxControlLayers = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNormalize = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlBlendMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlBlendAmount = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlBlendAmount = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditBlendAmount = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlScaleY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScaleZ = new DevExpress.XtraEditors.LabelControl();
            this.spinEditScaleY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditScaleZ = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControl1 = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControl2 = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControl3 = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControl4 = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControl5 = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControl6 = new DevExpress.XtraEditors.TrackBarControl();

            ((System.ComponentModel.ISupportInitialize)(this.spinEditTranslateX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTranslateY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl6.Properties)).BeginInit();

            this.SuspendLayout();

            // LabelControlTranslateY

            this.labelControlTranslateY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTranslateY.Location = new System.Drawing.Point(9, 432);
            this.labelControlTranslateY.Name = "labelControlTranslateY";
            this.labelControlTranslateY.Size = new System.Drawing.Size(69, 17);
            this.labelControlTranslateY.TabIndex = 17;
            this.labelControlTranslateY.Text = "Translate Y:";

            // LabelControlTranslateX

            this.labelControlTranslateX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTranslateX.Location = new System.Drawing.Point(9, 406);
            this.labelControlTranslateX.Name = "labelControlTranslateX";
            this.labelControlTranslateX.Size = new System.Drawing.Size(69, 17);
            this.labelControlTranslateX.TabIndex = 14;
            this.labelControlTranslateX.Text = "Translate X:";

            // LabelControlScaleX

            this.labelControlScaleX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleX.Location = new System.Drawing.Point(9, 484);
            this.labelControlScaleX.Name = "labelControlScaleX";
            this.labelControlScaleX.Size = new System.Drawing.Size(69, 17);
            this.labelControlScaleX.TabIndex = 23;
            this.labelControlScaleX.Text = "Scale X:";

            // LabelControlTitle

            this.labelControlTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(400, 27);
            this.labelControlTitle.TabIndex = 0;
            this.labelControlTitle.Text = "TERRAIN LAYERS";

            // SpinEditTranslateX

            this.spinEditTranslateX.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinEditTranslateX.Location = new System.Drawing.Point(279, 405);
            this.spinEditTranslateX.Name = "spinEditTranslateX";
            this.spinEditTranslateX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTranslateX.Size = new System.Drawing.Size(100, 20);
            this.spinEditTranslateX.TabIndex = 16;
            this.spinEditTranslateX.ValueChanged += new System.EventHandler(this.spinEditTranslateX_ValueChanged);

            // SpinEditTranslateY

            this.spinEditTranslateY.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinEditTranslateY.Location = new System.Drawing.Point(279, 431);
            this.spinEditTranslateY.Name = "spinEditTranslateY";
            this.spinEditTranslateY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTranslateY.Size = new System.Drawing.Size(100, 20);
            this.spinEditTranslateY.TabIndex = 19;
            this.spinEditTranslateY.ValueChanged += new System.EventHandler(this.spinEditTranslateY_ValueChanged);

            // SpinEditScaleX

            this.spinEditScaleX.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinEditScaleX.Location = new System.Drawing.Point(279, 483);
            this.spinEditScaleX.Name = "spinEditScaleX";
            this.spinEditScaleX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditScaleX.Size = new System.Drawing.Size(100, 20);
            this.spinEditScaleX.TabIndex = 25;
            this.spinEditScaleX.ValueChanged += new System.EventHandler(this.spinEditScaleX_ValueChanged);

            // SimpleButtonMoveUp

            this.simpleButtonMoveUp.Location = new System.Drawing.Point(84, 211);
            this.simpleButtonMoveUp.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.simpleButtonMoveUp.Name = "simpleButtonMoveUp";
            this.simpleButtonMoveUp.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonMoveUp.TabIndex = 3;
            this.simpleButtonMoveUp.Text = "Move Up";
            this.simpleButtonMoveUp.Click += new System.EventHandler(this.simpleButtonMoveUp_Click);

            // LabelControlLayer

            this.labelControlLayer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLayer.Location = new System.Drawing.Point(9, 65);
            this.labelControlLayer.Margin = new System.Windows.Forms.Padding(9, 3, 3, 6);
            this.labelControlLayer.Name = "labelControlLayer";
            this.labelControlLayer.Size = new System.Drawing.Size(69, 17);
            this.labelControlLayer.TabIndex = 1;
            this.labelControlLayer.Text = "Layer:";

            // BarManagerMain

            this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {this.barToolbarMain});
            this.barManagerMain.DockControls.Add(this.barDockControlTop);
            this.barManagerMain.DockControls.Add(this.barDockControlBottom);
            this.barManagerMain.DockControls.Add(this.barDockControlLeft);
            this.barManagerMain.DockControls.Add(this.barDockControlRight);
            this.barManagerMain.DockControls.Add(this.standaloneBarDockControlMain);
            this.barManagerMain.Form = this;

            // BarToolbarMain

            this.barToolbarMain.BarName = "Tools";
            this.barToolbarMain.DockCol = 0;
            this.barToolbarMain.DockRow = 0;
            this.barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barToolbarMain.FloatLocation = new System.Drawing.Point(400, 163);
            this.barToolbarMain.StandaloneBarDockControl = this.standaloneBarDockControlMain;
            this.barToolbarMain.Text = "Tools";

            // StandaloneBarDockControlMain

            this.standaloneBarDockControlMain.CausesValidation = false;
            this.standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
            this.standaloneBarDockControlMain.Manager = this.barManagerMain;
            this.standaloneBarDockControlMain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
            this.standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 29);
            this.standaloneBarDockControlMain.Text = "standaloneBarDockControl1";

            // BarDockControlTop

            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerMain;
            this.barDockControlTop.Size = new System.Drawing.Size(400, 0);

            // BarDockControlBottom

            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 586);
            this.barDockControlBottom.Manager = this.barManagerMain;
            this.barDockControlBottom.Size = new System.Drawing.Size(400, 0);

            // BarDockControlLeft

            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerMain;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 586);

            // BarDockControlRight

            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(400, 0);
            this.barDockControlRight.Manager = this.barManagerMain;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 586);

            // SimpleButtonMoveDown

            this.simpleButtonMoveDown.Location = new System.Drawing.Point(84, 240);
            this.simpleButtonMoveDown.Name = "simpleButtonMoveDown";
            this.simpleButtonMoveDown.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonMoveDown.TabIndex = 4;
            this.simpleButtonMoveDown.Text = "Move Down";
            this.simpleButtonMoveDown.Click += new System.EventHandler(this.simpleButtonMoveDown_Click);

            // LabelControlRotate

            this.labelControlRotate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRotate.Location = new System.Drawing.Point(9, 458);
            this.labelControlRotate.Name = "labelControlRotate";
            this.labelControlRotate.Size = new System.Drawing.Size(69, 17);
            this.labelControlRotate.TabIndex = 20;
            this.labelControlRotate.Text = "Rotate:";

            // SpinEditRotate

            this.spinEditRotate.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinEditRotate.Location = new System.Drawing.Point(279, 457);
            this.spinEditRotate.Name = "spinEditRotate";
            this.spinEditRotate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRotate.Size = new System.Drawing.Size(100, 20);
            this.spinEditRotate.TabIndex = 22;
            this.spinEditRotate.ValueChanged += new System.EventHandler(this.spinEditRotate_ValueChanged);

            // ListBoxControlLayers

            this.listBoxControlLayers.Location = new System.Drawing.Point(84, 65);
            this.listBoxControlLayers.Name = "listBoxControlLayers";
            this.listBoxControlLayers.Size = new System.Drawing.Size(295, 140);
            this.listBoxControlLayers.TabIndex = 2;

            // SimpleButtonClear

            this.simpleButtonClear.Location = new System.Drawing.Point(84, 269);
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClear.TabIndex = 5;
            this.simpleButtonClear.Text = "Clear";

            // SimpleButtonNormalize

            this.simpleButtonNormalize.Location = new System.Drawing.Point(84, 298);
            this.simpleButtonNormalize.Name = "simpleButtonNormalize";
            this.simpleButtonNormalize.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonNormalize.TabIndex = 6;
            this.simpleButtonNormalize.Text = "Normalize";

            // LabelControlFilespec

            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFilespec.Location = new System.Drawing.Point(9, 328);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(69, 17);
            this.labelControlFilespec.TabIndex = 7;
            this.labelControlFilespec.Text = "Filespec:";

            // ButtonEdit1

            this.buttonEdit1.Location = new System.Drawing.Point(84, 327);
            this.buttonEdit1.MenuManager = this.barManagerMain;
            this.buttonEdit1.Name = "buttonEdit1";
            this.buttonEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit1.Size = new System.Drawing.Size(295, 20);
            this.buttonEdit1.TabIndex = 8;

            // LabelControlBlendMode

            this.labelControlBlendMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlendMode.Location = new System.Drawing.Point(9, 354);
            this.labelControlBlendMode.Name = "labelControlBlendMode";
            this.labelControlBlendMode.Size = new System.Drawing.Size(69, 17);
            this.labelControlBlendMode.TabIndex = 9;
            this.labelControlBlendMode.Text = "Blend mode:";

            // ComboBoxEdit1

            this.comboBoxEdit1.Location = new System.Drawing.Point(84, 353);
            this.comboBoxEdit1.MenuManager = this.barManagerMain;
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Size = new System.Drawing.Size(120, 20);
            this.comboBoxEdit1.TabIndex = 10;

            // LabelControlBlendAmount

            this.labelControlBlendAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlendAmount.Location = new System.Drawing.Point(9, 380);
            this.labelControlBlendAmount.Name = "labelControlBlendAmount";
            this.labelControlBlendAmount.Size = new System.Drawing.Size(69, 17);
            this.labelControlBlendAmount.TabIndex = 11;
            this.labelControlBlendAmount.Text = "Blend amount:";

            // TrackBarControlBlendAmount

            this.trackBarControlBlendAmount.Location = new System.Drawing.Point(84, 379);
            this.trackBarControlBlendAmount.MenuManager = this.barManagerMain;
            this.trackBarControlBlendAmount.Name = "trackBarControlBlendAmount";
            this.trackBarControlBlendAmount.Properties.AutoSize = false;
            this.trackBarControlBlendAmount.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBlendAmount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBlendAmount.Size = new System.Drawing.Size(189, 20);
            this.trackBarControlBlendAmount.TabIndex = 12;

            // SpinEditBlendAmount

            this.spinEditBlendAmount.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinEditBlendAmount.Location = new System.Drawing.Point(279, 379);
            this.spinEditBlendAmount.MenuManager = this.barManagerMain;
            this.spinEditBlendAmount.Name = "spinEditBlendAmount";
            this.spinEditBlendAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBlendAmount.Size = new System.Drawing.Size(100, 20);
            this.spinEditBlendAmount.TabIndex = 13;

            // LabelControlScaleY

            this.labelControlScaleY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleY.Location = new System.Drawing.Point(9, 510);
            this.labelControlScaleY.Name = "labelControlScaleY";
            this.labelControlScaleY.Size = new System.Drawing.Size(69, 17);
            this.labelControlScaleY.TabIndex = 26;
            this.labelControlScaleY.Text = "Scale Y:";

            // LabelControlScaleZ

            this.labelControlScaleZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleZ.Location = new System.Drawing.Point(9, 536);
            this.labelControlScaleZ.Name = "labelControlScaleZ";
            this.labelControlScaleZ.Size = new System.Drawing.Size(69, 17);
            this.labelControlScaleZ.TabIndex = 29;
            this.labelControlScaleZ.Text = "Scale Z:";

            // SpinEditScaleY

            this.spinEditScaleY.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinEditScaleY.Location = new System.Drawing.Point(279, 509);
            this.spinEditScaleY.Name = "spinEditScaleY";
            this.spinEditScaleY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditScaleY.Size = new System.Drawing.Size(100, 20);
            this.spinEditScaleY.TabIndex = 28;

            // SpinEditScaleZ

            this.spinEditScaleZ.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinEditScaleZ.Location = new System.Drawing.Point(279, 535);
            this.spinEditScaleZ.Name = "spinEditScaleZ";
            this.spinEditScaleZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditScaleZ.Size = new System.Drawing.Size(100, 20);
            this.spinEditScaleZ.TabIndex = 31;

            // TrackBarControl1

            this.trackBarControl1.Location = new System.Drawing.Point(84, 405);
            this.trackBarControl1.MenuManager = this.barManagerMain;
            this.trackBarControl1.Name = "trackBarControl1";
            this.trackBarControl1.Properties.AutoSize = false;
            this.trackBarControl1.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControl1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControl1.Size = new System.Drawing.Size(189, 20);
            this.trackBarControl1.TabIndex = 15;

            // TrackBarControl2

            this.trackBarControl2.Location = new System.Drawing.Point(84, 431);
            this.trackBarControl2.MenuManager = this.barManagerMain;
            this.trackBarControl2.Name = "trackBarControl2";
            this.trackBarControl2.Properties.AutoSize = false;
            this.trackBarControl2.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControl2.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControl2.Size = new System.Drawing.Size(189, 20);
            this.trackBarControl2.TabIndex = 18;

            // TrackBarControl3

            this.trackBarControl3.Location = new System.Drawing.Point(84, 457);
            this.trackBarControl3.MenuManager = this.barManagerMain;
            this.trackBarControl3.Name = "trackBarControl3";
            this.trackBarControl3.Properties.AutoSize = false;
            this.trackBarControl3.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControl3.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControl3.Size = new System.Drawing.Size(189, 20);
            this.trackBarControl3.TabIndex = 21;

            // TrackBarControl4

            this.trackBarControl4.Location = new System.Drawing.Point(84, 483);
            this.trackBarControl4.MenuManager = this.barManagerMain;
            this.trackBarControl4.Name = "trackBarControl4";
            this.trackBarControl4.Properties.AutoSize = false;
            this.trackBarControl4.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControl4.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControl4.Size = new System.Drawing.Size(189, 20);
            this.trackBarControl4.TabIndex = 24;

            // TrackBarControl5

            this.trackBarControl5.Location = new System.Drawing.Point(84, 509);
            this.trackBarControl5.MenuManager = this.barManagerMain;
            this.trackBarControl5.Name = "trackBarControl5";
            this.trackBarControl5.Properties.AutoSize = false;
            this.trackBarControl5.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControl5.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControl5.Size = new System.Drawing.Size(189, 20);
            this.trackBarControl5.TabIndex = 27;

            // TrackBarControl6

            this.trackBarControl6.Location = new System.Drawing.Point(84, 535);
            this.trackBarControl6.MenuManager = this.barManagerMain;
            this.trackBarControl6.Name = "trackBarControl6";
            this.trackBarControl6.Properties.AutoSize = false;
            this.trackBarControl6.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControl6.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControl6.Size = new System.Drawing.Size(189, 20);
            this.trackBarControl6.TabIndex = 30;

            // XUCTerrainLayers

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trackBarControl6);
            this.Controls.Add(this.trackBarControl5);
            this.Controls.Add(this.trackBarControl4);
            this.Controls.Add(this.trackBarControl3);
            this.Controls.Add(this.trackBarControl2);
            this.Controls.Add(this.trackBarControl1);
            this.Controls.Add(this.spinEditScaleZ);
            this.Controls.Add(this.spinEditScaleY);
            this.Controls.Add(this.labelControlScaleZ);
            this.Controls.Add(this.labelControlScaleY);
            this.Controls.Add(this.spinEditBlendAmount);
            this.Controls.Add(this.trackBarControlBlendAmount);
            this.Controls.Add(this.labelControlBlendAmount);
            this.Controls.Add(this.comboBoxEdit1);
            this.Controls.Add(this.labelControlBlendMode);
            this.Controls.Add(this.buttonEdit1);
            this.Controls.Add(this.labelControlFilespec);
            this.Controls.Add(this.simpleButtonNormalize);
            this.Controls.Add(this.simpleButtonClear);
            this.Controls.Add(this.listBoxControlLayers);
            this.Controls.Add(this.labelControlRotate);
            this.Controls.Add(this.spinEditRotate);
            this.Controls.Add(this.simpleButtonMoveDown);
            this.Controls.Add(this.standaloneBarDockControlMain);
            this.Controls.Add(this.labelControlLayer);
            this.Controls.Add(this.labelControlScaleX);
            this.Controls.Add(this.labelControlTranslateX);
            this.Controls.Add(this.labelControlTranslateY);
            this.Controls.Add(this.labelControlTitle);
            this.Controls.Add(this.spinEditTranslateX);
            this.Controls.Add(this.spinEditTranslateY);
            this.Controls.Add(this.spinEditScaleX);
            this.Controls.Add(this.simpleButtonMoveUp);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xUCTerrainLayers";
            this.Size = new System.Drawing.Size(400, 586);

            ((System.ComponentModel.ISupportInitialize)(this.spinEditTranslateX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTranslateY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl6)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Raises SheetPropertyChanged with the block flag set, so any ValueChanged caused by the
        /// host while it handles the event is ignored here.
        /// </summary>
        private void toolbarButtonLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_nDoBlockEvents = true;

            OnSheetPropertyChanged(new System.EventArgs());

            m_nDoBlockEvents = false;
        }

        private void toolbarButtonSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_nDoBlockEvents = true;

            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Follows the same block, notify and unblock order as the load button.
        /// </summary>
        private void toolbarButtonReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            m_nDoBlockEvents = true;

            OnSheetPropertyChanged(new System.EventArgs());

            m_nDoBlockEvents = false;
        }

        private void simpleButtonMoveUp_Click(object sender, System.EventArgs e)
        {
        }

        private void simpleButtonMoveDown_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// This early return is the only effect of the flag in each ValueChanged handler; the other
        /// three handlers use the same check.
        /// </summary>
        private void spinEditTranslateX_ValueChanged(object sender, System.EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
        }

        private void spinEditTranslateY_ValueChanged(object sender, System.EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
        }

        private void spinEditRotate_ValueChanged(object sender, System.EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
        }

        private void spinEditScaleX_ValueChanged(object sender, System.EventArgs e)
        {
            if(m_nDoBlockEvents)
                return;
        }

        #endregion

        #region "Methods - Public"

        // Event to pass sheet changes to caller.

        public event SheetPropertyChangedHandler SheetPropertyChanged;

        // OnSheetPropertyChanged - Event Delegate

        protected virtual void OnSheetPropertyChanged(System.EventArgs e)
        {
            // The event is null when no handler is subscribed, so the check avoids a
            // NullReferenceException.
            if(null != this.SheetPropertyChanged)
            {
                this.SheetPropertyChanged(this, e);
            }
        }

        // Perform any skinning on custom controls here.

        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, System.EventArgs e)
        {
            // Runs on every global DevExpress style change once SheetInitialize has subscribed, so
            // the custom title styling survives skin switches.
            this.CustomSkinControls();
        }

        private void CustomSkinControls()
        {
            // Reapplies the title label's custom styling, which a skin change would otherwise
            // lose.
            QUAMERA.HMES.DevExpressx.LabelControlx.SetSkinnedMidColorBold(this.labelControlTitle, this);
        }

        private void SetControlsToClassValues()
        {
        }

        #endregion

        #region "Methods - Shared"

        /// <summary>
        /// Must be called once after construction and before the control is used. The flag stays
        /// set for the whole setup, so spin-edit changes made by the range and mask helpers are not
        /// handled as edits.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            m_nDoBlockEvents = true;

            // Keeps the main form's viewport control for this panel; it is read from formMain at
            // this point.
            m_cViewportControl = formMain.dlgViewportControl;

            // Subscribe to the DevExpress global style creation complete event.
            // DevExpress will fire this every time DevExpress.LookAndFeel.DefaultLookAndFeel() called
            // to recreate skins.

            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += this.DevExpressLookAndFeel_DefaultStyleChanged;

            // Tell DevExpress to explicitly refresh the skin style. We don't want to wait for DefaultLookAndFeel();
            // We want it to happen now.

            this.CustomSkinControls();

            //
            // Create the standard image list to use with the toolbar.
            //
            // Extract higher resolution embedded icons/images from the assembly and copy them to this image list.
            // The images that came with the toolbar buttons are lower resolution and will not scale up.
            //

            m_imageCollectionMain = new DevExpress.Utils.ImageCollection();

            // The order of these three calls fixes the image indices 0, 1 and 2 used by the
            // IMAGE_INDEX constants.
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgMenuFileOpen);
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgMenuFileSave);
            m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgResetButton);

            // Assign the standard image lists.  Every instance of a bar
            // button must reference the image list in the collection(s).

            this.barManagerMain.Images = m_imageCollectionMain;

            //
            // Create the main toolbar
            //

            // Apply to the central BarManager or all the individual bar's properties get applied to each instance with the same bar name.

            QUAMERA.HMES.DevExpressx.BarManagerx.DefaultProperties(this.barManagerMain);
            // The toolbar was docked in a StandaloneBarDockControl in InitializeComponent; this
            // applies the standalone defaults to it.
            QUAMERA.HMES.DevExpressx.Toolbarx.DefaultStandaloneProperties(this.barToolbarMain);

            // BeginUpdate and EndUpdate batch the three button additions, so the bar manager
            // refreshes once instead of once per button.
            this.barManagerMain.BeginUpdate();

            // Creates a standalone bar. This bar is always visible and cannot be hidden or closed.
            // Toolbar registeres an event and when the button is clicked this event is fire and any code in the
            // Click_ItemClick event is executed.  Single function. Fires when item clicked. Manager global.
            // Doesn't need to know what bar or how many bars.  Add whenver.

            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_LOAD,  IMAGE_INDEX_TOOLBAR_LOAD,  QUAMERA.HMES.Properties.Resources.z_ToolTip_LoadOriginalSettings, false, this.toolbarButtonLoad_ItemClick);
            // Each button takes its Id tag, image index, tooltip text from resources and click
            // handler; the handler passed here is the only link between the button and its method.
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_SAVE,  IMAGE_INDEX_TOOLBAR_SAVE,  QUAMERA.HMES.Properties.Resources.z_ToolTip_SaveSettings, false, this.toolbarButtonSave_ItemClick);
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_RESET, IMAGE_INDEX_TOOLBAR_RESET, QUAMERA.HMES.Properties.Resources.z_ToolTip_ResetToDefaultSettings,    false, this.toolbarButtonReset_ItemClick);

            this.barManagerMain.EndUpdate();

            // Translate X, translate Y and rotate share a range of 1 to 65536 with the
            // fixed-accuracy mask.
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(this.spinEditTranslateX, (decimal)(1.0), (decimal)(65536.0));
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditTranslateX);
            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(this.spinEditTranslateX);

            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(this.spinEditTranslateY, (decimal)(1.0), (decimal)(65536.0));
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditTranslateY);
            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(this.spinEditTranslateY);

            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(this.spinEditRotate, (decimal)(1.0), (decimal)(65536.0));
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericFixedSettingsAccuracyDecimalPlaces(this.spinEditRotate);
            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(this.spinEditRotate);

            // Scale X uses a different range, 32 to 2048, and a plain decimal mask instead of the
            // fixed-accuracy mask.
            QUAMERA.HMES.DevExpressx.SpinEditx.MinimumMaximum(this.spinEditScaleX, (decimal)(32.0), (decimal)(2048.0));
            QUAMERA.HMES.DevExpressx.SpinEditx.MaskNumericDecimal(this.spinEditScaleX);
            QUAMERA.HMES.DevExpressx.SpinEditx.FiringModeDefault(this.spinEditScaleX);

            // Create the list of terrain property items.

            m_listTerrainPropertyItems = new System.Collections.Generic.List<TerrainPropertyItem>();

            // Connect form properties to property window controls.

            this.SetControlsToClassValues();

            // Cleared last, after the controls hold their initial values, so only later changes
            // reach the handlers.
            m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Called by the host to copy current values back into the controls; the flag keeps the
        /// resulting ValueChanged events from being handled as edits.
        /// </summary>
        public void RefreshSheet()
        {
            m_nDoBlockEvents = true;

            // Connect form properties to property window controls.

            this.SetControlsToClassValues();

            m_nDoBlockEvents = false;
        }

        #endregion
    }
}
