/*
 * User control for V-BASIC scripts: a title label, a standalone toolbar with seven buttons and a
 * memo editor. After construction, SheetInitialize must run to subscribe to skin changes, build
 * the image collection, add the buttons, configure the editor and then disable every button.
 * Toolbar clicks forward to Item methods that only show an information message. Dispose undoes
 * what SheetInitialize set up by unsubscribing from the skin event and disposing the image
 * collection.
 */
namespace QUAMERA.HMES.Editor.Function
{
    internal class xUCToolsVBasic : DevExpress.XtraEditors.XtraUserControl
    {
        public xUCToolsVBasic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Indexes into m_imageCollectionMain, so they must follow the order of the AddImage calls
        /// in SheetInitialize.
        /// </summary>
        private const int IMAGE_INDEX_TOOLBAR_NEW = 0;
        private const int IMAGE_INDEX_TOOLBAR_OPEN = 1;
        private const int IMAGE_INDEX_TOOLBAR_SAVE = 2;
        private const int IMAGE_INDEX_TOOLBAR_CUT = 3;
        private const int IMAGE_INDEX_TOOLBAR_COPY = 4;
        private const int IMAGE_INDEX_TOOLBAR_PASTE = 5;
        private const int IMAGE_INDEX_TOOLBAR_RUN = 6;

        /// <summary>
        /// Created in SheetInitialize and disposed in DisposeCore; it stays null if SheetInitialize
        /// never ran, hence the null check.
        /// </summary>
        DevExpress.Utils.ImageCollection m_imageCollectionMain;

        /// <summary>
        /// The same ID adds a button in SheetInitialize and finds it again in SetToolbarEnabled, so
        /// the two uses must stay identical.
        /// </summary>
        private const string TOOLBAR_ID_NEW = "ID_ToolbarNew";
        private const string TOOLBAR_ID_OPEN = "ID_ToolbarOpen";
        private const string TOOLBAR_ID_SAVE = "ID_ToolbarSave";
        private const string TOOLBAR_ID_CUT = "ID_ToolbarCut";
        private const string TOOLBAR_ID_COPY = "ID_ToolbarCopy";
        private const string TOOLBAR_ID_PASTE = "ID_ToolbarPaste";
        private const string TOOLBAR_ID_RUN = "ID_ToolbarRun";

        /// <summary>
        /// The default look-and-feel is static and outlives this control. Without the unsubscribe,
        /// it would keep the control reachable and run CustomSkinControls on a disposed label.
        /// Removing a handler that was never added does nothing.
        /// </summary>
        private void DisposeCore()
        {
            if (m_imageCollectionMain is not null)
            {
                m_imageCollectionMain.Dispose();
            }

            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= new EventHandler(DevExpressLookAndFeel_DefaultStyleChanged);
        }

        /// <summary>
        /// Run once per control: each call adds another StyleChanged subscription and replaces the
        /// image collection.
        /// </summary>
        public void SheetInitialize()
        {
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += new EventHandler(DevExpressLookAndFeel_DefaultStyleChanged);

            // Applies the current skin now; the event handler covers only later changes.
            CustomSkinControls();

            m_imageCollectionMain = new DevExpress.Utils.ImageCollection();
            m_imageCollectionMain.AddImage(Properties.Resources.imgMenuFileNew);
            m_imageCollectionMain.AddImage(Properties.Resources.imgMenuFileOpen);
            m_imageCollectionMain.AddImage(Properties.Resources.imgMenuFileSave);
            m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditCut);
            m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditCopy);
            m_imageCollectionMain.AddImage(Properties.Resources.imgMenuEditPaste);
            m_imageCollectionMain.AddImage(Properties.Resources.imgTerrainStackBuild);
            // The images are assigned before any button is added, so the image indexes passed to
            // AddBarButtonItem resolve.
            barManagerMain.Images = m_imageCollectionMain;

            DevExpressx.BarManagerx.DefaultProperties(barManagerMain);
            DevExpressx.Toolbarx.DefaultStandaloneProperties(barToolbarMain);
            // BeginUpdate and EndUpdate batch the seven additions into one toolbar update.
            barManagerMain.BeginUpdate();
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_NEW, IMAGE_INDEX_TOOLBAR_NEW, "New script", false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonNew_ItemClick));
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_OPEN, IMAGE_INDEX_TOOLBAR_OPEN, "Open script", false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonOpen_ItemClick));
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_SAVE, IMAGE_INDEX_TOOLBAR_SAVE, "Save script", false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonSave_ItemClick));
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_CUT, IMAGE_INDEX_TOOLBAR_CUT, "Cut (Ctrl+X)", true, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonCut_ItemClick));
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_COPY, IMAGE_INDEX_TOOLBAR_COPY, "Copy (Ctrl+C)", false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonCopy_ItemClick));
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_PASTE, IMAGE_INDEX_TOOLBAR_PASTE, "Paste (Ctrl+V)", false, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonPaste_ItemClick));
            DevExpressx.Toolbarx.AddBarButtonItem(barManagerMain, barToolbarMain, TOOLBAR_ID_RUN, IMAGE_INDEX_TOOLBAR_RUN, "Run script", true, new DevExpress.XtraBars.ItemClickEventHandler(this.toolbarButtonRun_ItemClick));
            barManagerMain.EndUpdate();

            // Every button is disabled right after being added, so no Item action can be reached
            // from the toolbar at this point.
            SetToolbarEnabled();

            // Tab keys are typed into the text, with a monospaced font and no wrapping.
            DevExpressx.MemoEditx.AcceptsTab(memoEditEditor);
            DevExpressx.MemoEditx.ConsolasFont(memoEditEditor);
            DevExpressx.MemoEditx.NoWordWrap(memoEditEditor);
            DevExpressx.MemoEditx.SetTabStops(memoEditEditor, 10);

            PropertiesUpdate();
        }

        #region Events.Toolbar

        /// <summary>
        /// Each toolbar handler only forwards to its Item method, where the action itself lives.
        /// </summary>
        private void toolbarButtonNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ItemNew();
        }

        private void toolbarButtonOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ItemOpen();
        }

        private void toolbarButtonSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ItemSave();
        }

        private void toolbarButtonCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ItemCut();
        }

        private void toolbarButtonCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ItemCopy();
        }

        private void toolbarButtonPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ItemPaste();
        }

        private void toolbarButtonRun_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ItemRun();
        }

        #endregion

        /// <summary>
        /// Re-runs the label styling whenever the application-wide skin changes.
        /// </summary>
        private void DevExpressLookAndFeel_DefaultStyleChanged(object? sender, EventArgs e)
        {
            CustomSkinControls();
        }

        /// <summary>
        /// The label's colours come from the active skin, so they must be computed again after each
        /// skin change.
        /// </summary>
        private void CustomSkinControls()
        {
            DevExpressx.LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
        }

        /// <summary>
        /// Each Item action only shows an information message naming it; ItemNew also calls
        /// PropertiesUpdate.
        /// </summary>
        private void ItemNew()
        {
            DevExpressx.MessageBoxx.Information("New V-BASIC Script");
            PropertiesUpdate();
        }

        private void ItemOpen()
        {
            DevExpressx.MessageBoxx.Information("Open V-BASIC Script");
        }

        private void ItemSave()
        {
            DevExpressx.MessageBoxx.Information("Save V-BASIC Script");
        }

        private void ItemCut()
        {
            DevExpressx.MessageBoxx.Information("Cut");
        }

        private void ItemCopy()
        {
            DevExpressx.MessageBoxx.Information("Copy");
        }

        private void ItemPaste()
        {
            DevExpressx.MessageBoxx.Information("Paste");
        }

        private void ItemRun()
        {
            DevExpressx.MessageBoxx.Information("Run Script");
        }

        /// <summary>
        /// Empty body; it is called from SheetInitialize and ItemNew.
        /// </summary>
        private void PropertiesUpdate()
        {
        }

        /// <summary>
        /// Sets every button to disabled by its ID; nothing in this class sets any of them back to
        /// enabled.
        /// </summary>
        private void SetToolbarEnabled()
        {
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_NEW, false);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_OPEN, false);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_SAVE, false);

            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_CUT, false);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_COPY, false);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_PASTE, false);
            DevExpressx.Toolbarx.Enabled(barManagerMain, TOOLBAR_ID_RUN, false);
        }

        /// <summary>
        /// DisposeCore runs only on an explicit dispose, not during finalization, because it
        /// touches other managed objects.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeCore();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The bar manager is created with this container, so disposing the container also disposes
        /// the bar manager.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Layout: the title is docked at the top with height 27 and the toolbar dock sits below it
        /// at y = 27. The editor starts at (9, 62) and is anchored on all sides, so it grows with
        /// the 400 x 600 control.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            barManagerMain = new DevExpress.XtraBars.BarManager(components);
            barToolbarMain = new DevExpress.XtraBars.Bar();
            standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            memoEditEditor = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)barManagerMain).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEditEditor.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlTitle
            // 
            labelControlTitle.Appearance.Options.UseTextOptions = true;
            labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            labelControlTitle.Location = new System.Drawing.Point(0, 0);
            labelControlTitle.Name = "labelControlTitle";
            labelControlTitle.Size = new System.Drawing.Size(400, 27);
            labelControlTitle.TabIndex = 0;
            labelControlTitle.Text = "TOOLS V-BASIC";
            // 
            // barManagerMain
            // 
            barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] { barToolbarMain });
            barManagerMain.DockControls.Add(barDockControlTop);
            barManagerMain.DockControls.Add(barDockControlBottom);
            barManagerMain.DockControls.Add(barDockControlLeft);
            barManagerMain.DockControls.Add(barDockControlRight);
            barManagerMain.DockControls.Add(standaloneBarDockControlMain);
            barManagerMain.Form = this;
            // 
            // barToolbarMain
            // 
            barToolbarMain.BarName = "Tools";
            barToolbarMain.DockCol = 0;
            barToolbarMain.DockRow = 0;
            barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            barToolbarMain.StandaloneBarDockControl = standaloneBarDockControlMain;
            barToolbarMain.Text = "Tools";
            // 
            // standaloneBarDockControlMain
            // 
            standaloneBarDockControlMain.AutoSize = true;
            standaloneBarDockControlMain.CausesValidation = false;
            standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
            standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
            standaloneBarDockControlMain.Manager = barManagerMain;
            standaloneBarDockControlMain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
            standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 20);
            standaloneBarDockControlMain.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManagerMain;
            barDockControlTop.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 600);
            barDockControlBottom.Manager = barManagerMain;
            barDockControlBottom.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerMain;
            barDockControlLeft.Size = new System.Drawing.Size(0, 600);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(400, 0);
            barDockControlRight.Manager = barManagerMain;
            barDockControlRight.Size = new System.Drawing.Size(0, 600);
            // 
            // memoEditEditor
            // 
            memoEditEditor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoEditEditor.Location = new System.Drawing.Point(9, 62);
            memoEditEditor.Margin = new System.Windows.Forms.Padding(9);
            memoEditEditor.MenuManager = barManagerMain;
            memoEditEditor.Name = "memoEditEditor";
            memoEditEditor.Size = new System.Drawing.Size(382, 529);
            memoEditEditor.TabIndex = 1;
            // 
            // xUCToolsVBasic
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(memoEditEditor);
            Controls.Add(standaloneBarDockControlMain);
            Controls.Add(labelControlTitle);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "xUCToolsVBasic";
            Size = new System.Drawing.Size(400, 600);
            ((System.ComponentModel.ISupportInitialize)barManagerMain).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEditEditor.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Assigned only in InitializeComponent, so none of these are usable before the constructor
        /// has run it.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraBars.BarManager barManagerMain;
        private DevExpress.XtraBars.Bar barToolbarMain;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.MemoEdit memoEditEditor;
    }
}
