/*
 * Lets the user pick the terrain material type and hosts six child sheets, showing the ones that
 * fit the selected type stacked under the separator. SheetInitialize must run before anything
 * else: it takes the terrain from the main form, builds the toolbar and combo images, parents,
 * places and initializes the child sheets, and subscribes to their change events. A new selection
 * is written to the shared Material.Common.MaterialType, the visible sheets are laid out again,
 * the terrain is rebuilt and SheetPropertyChanged is raised. Child sheet changes are passed on as
 * the same event, and m_nDoBlockEvents mutes the combo handler while code sets the controls.
 */
using DevExpress.XtraEditors.Repository;

namespace QUAMERA.HMES.Editor.Function
{
    internal partial class xUCTerrainMaterial : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variables.

        /// <summary>
        /// Taken from the main form's viewport in SheetInitialize and null until then, so
        /// UpdateTerrain depends on that call having run.
        /// </summary>
        private QUAMERA.HMES.OpenGL.Scene.Terrain m_cTerrain;
        /// <summary>
        /// Created in SheetInitialize and disposed in DisposeCore; it supplies the item images for
        /// the material type combo.
        /// </summary>
        private DevExpress.Utils.ImageCollection m_imageCollectionMaterialType;
        /// <summary>
        /// The child sheets are created with this control, but they are only parented, placed and
        /// initialized in SheetInitialize.
        /// </summary>
        private xUCTerrainMaterialAutoMaterial m_xUCTerrainMaterialAutoMaterial = new xUCTerrainMaterialAutoMaterial();
        private xUCTerrainMaterialColormap m_xUCTerrainMaterialColormap = new xUCTerrainMaterialColormap();
        private xUCTerrainMaterialColorset m_xUCTerrainMaterialColorset = new xUCTerrainMaterialColorset();
        private xUCTerrainMaterialDetail m_xUCTerrainMaterialDetail = new xUCTerrainMaterialDetail();
        private xUCTerrainMaterialLayer m_xUCTerrainMaterialLayer = new xUCTerrainMaterialLayer();
        private xUCTerrainMaterialTexture m_xUCTerrainMaterialTexture = new xUCTerrainMaterialTexture();
        /// <summary>
        /// True while code is changing controls or saving. Only
        /// imageComboBoxEditMaterialType_SelectedIndexChanged checks it, so setting SelectedIndex
        /// from code does not rebuild the terrain.
        /// </summary>
        private bool m_nDoBlockEvents;

        #endregion

        #region Constructors.

        /// <summary>
        /// Builds only the designer controls; toolbar buttons, combo items and child sheets are
        /// added later by SheetInitialize.
        /// </summary>
        public xUCTerrainMaterial()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions.

        /// <summary>
        /// Called from Dispose only when disposing is true. The child handlers are detached before
        /// the children are disposed; removing a newly built delegate works because delegates
        /// compare equal by target and method.
        /// </summary>
        private void DisposeCore()
        {
            this.m_xUCTerrainMaterialAutoMaterial.SheetPropertyChanged -= new xUCTerrainMaterialAutoMaterial.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainMaterialColormap.SheetPropertyChanged -= new xUCTerrainMaterialColormap.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainMaterialColorset.SheetPropertyChanged -= new xUCTerrainMaterialColorset.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainMaterialDetail.SheetPropertyChanged -= new xUCTerrainMaterialDetail.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainMaterialLayer.SheetPropertyChanged -= new xUCTerrainMaterialLayer.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainMaterialTexture.SheetPropertyChanged -= new xUCTerrainMaterialTexture.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);

            if(this.m_xUCTerrainMaterialAutoMaterial != null)
            {
                this.m_xUCTerrainMaterialAutoMaterial.Dispose();
            }
            if(this.m_xUCTerrainMaterialColormap != null)
            {
                this.m_xUCTerrainMaterialColormap.Dispose();
            }
            if(this.m_xUCTerrainMaterialColorset != null)
            {
                this.m_xUCTerrainMaterialColorset.Dispose();
            }
            if(this.m_xUCTerrainMaterialDetail != null)
            {
                this.m_xUCTerrainMaterialDetail.Dispose();
            }
            if(this.m_xUCTerrainMaterialLayer != null)
            {
                this.m_xUCTerrainMaterialLayer.Dispose();
            }
            if(this.m_xUCTerrainMaterialTexture != null)
            {
                this.m_xUCTerrainMaterialTexture.Dispose();
            }

            // The image collections stay null if SheetInitialize never ran, so they are checked
            // before disposing.
            if (this.m_imageCollectionMain != null)
            {
                this.m_imageCollectionMain.Dispose();
            }
            if(this.m_imageCollectionMaterialType != null)
            {
                this.m_imageCollectionMaterialType.Dispose();
            }

            // UserLookAndFeel.Default is static, so without this removal it would keep a reference
            // to this control and call CustomSkinControls after disposal.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= this.DevExpressLookAndFeel_DefaultStyleChanged;
        }

        /// <summary>
        /// Events stay blocked for the whole setup because setting SelectedIndex below fires
        /// SelectedIndexChanged, which would otherwise rebuild the terrain and raise events before
        /// the child sheets are ready.
        /// </summary>
        public void SheetInitialize(xformMain formMain)
        {
            this.m_nDoBlockEvents = true;

            this.m_cTerrain = formMain.dlgViewportControl.Terrain;

            // The handler is attached and the skin is applied at once, so the title matches the
            // current skin and follows later skin changes.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += this.DevExpressLookAndFeel_DefaultStyleChanged;
            this.CustomSkinControls();

            // Images are added in the order load, save, reset, which matches the
            // IMAGE_INDEX_TOOLBAR constants 0, 1 and 2 used for the buttons.
            this.m_imageCollectionMain = new DevExpress.Utils.ImageCollection();
            this.m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSettingsLoad);
            this.m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgSettingsSave);
            this.m_imageCollectionMain.AddImage(QUAMERA.HMES.Properties.Resources.imgResetButton);
            this.barManagerMain.Images = this.m_imageCollectionMain;
            QUAMERA.HMES.DevExpressx.BarManagerx.DefaultProperties(this.barManagerMain);
            QUAMERA.HMES.DevExpressx.Toolbarx.DefaultStandaloneProperties(this.barToolbarMain);
            // The three buttons are added between BeginUpdate and EndUpdate, so the bar manager
            // updates once instead of after each button.
            this.barManagerMain.BeginUpdate();
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_SETTINGSLOAD, IMAGE_INDEX_TOOLBAR_SETTINGSLOAD, QUAMERA.HMES.Properties.Resources.z_ToolTip_LoadOriginalSettings, false, this.toolbarButtonSettingsLoad_ItemClick);
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_SETTINGSSAVE, IMAGE_INDEX_TOOLBAR_SETTINGSSAVE, QUAMERA.HMES.Properties.Resources.z_ToolTip_SaveSettings, false, this.toolbarButtonSettingsSave_ItemClick);
            QUAMERA.HMES.DevExpressx.Toolbarx.AddBarButtonItem(this.barManagerMain, this.barToolbarMain, TOOLBAR_ID_SETTINGSRESET, IMAGE_INDEX_TOOLBAR_SETTINGSRESET, QUAMERA.HMES.Properties.Resources.z_ToolTip_ResetToDefaultSettings, false, this.toolbarButtonSettingsReset_ItemClick);
            this.barManagerMain.EndUpdate();

            this.m_imageCollectionMaterialType = new DevExpress.Utils.ImageCollection();
            this.m_imageCollectionMaterialType.AddImage(QUAMERA.HMES.Properties.Resources.imgMaterialGrayscale);
            this.m_imageCollectionMaterialType.AddImage(QUAMERA.HMES.Properties.Resources.imgMaterialColorset);
            this.m_imageCollectionMaterialType.AddImage(QUAMERA.HMES.Properties.Resources.imgMaterialLayer);
            this.m_imageCollectionMaterialType.AddImage(QUAMERA.HMES.Properties.Resources.imgMaterialSplatmap);
            this.m_imageCollectionMaterialType.AddImage(QUAMERA.HMES.Properties.Resources.imgMaterialTexture);
            this.m_imageCollectionMaterialType.AddImage(QUAMERA.HMES.Properties.Resources.imgMaterialAutoMaterial);
            QUAMERA.HMES.DevExpressx.ImageComboBoxEditx.DisableTextEditor(this.imageComboBoxEditMaterialType);
            // The combo index is later cast straight to EMaterialType, so the items must be in the
            // same order as the enum values.
            QUAMERA.HMES.DevExpressx.ImageComboBoxEditx.AddRange(this.imageComboBoxEditMaterialType, QUAMERA.HMES.Material.Common.MaterialTypeList, this.m_imageCollectionMaterialType);
            this.imageComboBoxEditMaterialType.SelectedIndex = (int)QUAMERA.HMES.Material.Common.MaterialType;

            // Setting Parent adds each child sheet to this control's Controls collection.
            this.m_xUCTerrainMaterialAutoMaterial.Parent = this;
            this.m_xUCTerrainMaterialColormap.Parent = this;
            this.m_xUCTerrainMaterialColorset.Parent = this;
            this.m_xUCTerrainMaterialDetail.Parent = this;
            this.m_xUCTerrainMaterialLayer.Parent = this;
            this.m_xUCTerrainMaterialTexture.Parent = this;
            // All children start directly under the separator; with the designer values Top 91 and
            // Height 8 this is y 99.
            System.Drawing.Point childsheetLocation = new System.Drawing.Point(0, this.separatorControlBottom.Top + this.separatorControlBottom.Height);
            this.m_xUCTerrainMaterialAutoMaterial.Location = childsheetLocation;
            this.m_xUCTerrainMaterialColormap.Location = childsheetLocation;
            this.m_xUCTerrainMaterialColorset.Location = childsheetLocation;
            this.m_xUCTerrainMaterialDetail.Location = childsheetLocation;
            this.m_xUCTerrainMaterialLayer.Location = childsheetLocation;
            this.m_xUCTerrainMaterialTexture.Location = childsheetLocation;

            // Each child is initialized only after it has a parent and a location.
            this.m_xUCTerrainMaterialAutoMaterial.SheetInitialize(formMain);
            this.m_xUCTerrainMaterialColormap.SheetInitialize(formMain);
            this.m_xUCTerrainMaterialColorset.SheetInitialize(formMain);
            this.m_xUCTerrainMaterialDetail.SheetInitialize(formMain);
            this.m_xUCTerrainMaterialLayer.SheetInitialize(formMain);
            this.m_xUCTerrainMaterialTexture.SheetInitialize(formMain);

            // The handlers are attached after the children are initialized, so any change a child
            // raises during its own setup is not passed on.
            this.m_xUCTerrainMaterialAutoMaterial.SheetPropertyChanged += new xUCTerrainMaterialAutoMaterial.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainMaterialColormap.SheetPropertyChanged += new xUCTerrainMaterialColormap.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainMaterialColorset.SheetPropertyChanged += new xUCTerrainMaterialColorset.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainMaterialDetail.SheetPropertyChanged += new xUCTerrainMaterialDetail.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainMaterialLayer.SheetPropertyChanged += new xUCTerrainMaterialLayer.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);
            this.m_xUCTerrainMaterialTexture.SheetPropertyChanged += new xUCTerrainMaterialTexture.SheetPropertyChangedHandler(this.controlsheetEvent_PropertyChanged);

            // Shows the sheets for the current selection before the controls and the children are
            // loaded from the class values.
            this.ShowSelectedChildSheet();
            this.SetControlsToClassValues();

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Reloads all controls from the shared class values, with events muted; it neither
        /// rebuilds the terrain nor raises SheetPropertyChanged.
        /// </summary>
        public void RefreshSheet()
        {
            this.m_nDoBlockEvents = true;

            this.SetControlsToClassValues();

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Restores the controls from the stored class values and notifies listeners, but does not
        /// call UpdateTerrain.
        /// </summary>
        private void toolbarButtonSettingsLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.m_nDoBlockEvents = true;

            this.SetControlsToClassValues();
            this.OnSheetPropertyChanged(new System.EventArgs());

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Writes the combo selection to the shared material type and calls SaveSheet on five
        /// children; the layer sheet is not called here.
        /// </summary>
        private void toolbarButtonSettingsSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.m_nDoBlockEvents = true;

            QUAMERA.HMES.Material.Common.MaterialType = (QUAMERA.HMES.Material.Common.EMaterialType)this.imageComboBoxEditMaterialType.SelectedIndex;
            this.m_xUCTerrainMaterialAutoMaterial.SaveSheet();
            this.m_xUCTerrainMaterialColormap.SaveSheet();
            this.m_xUCTerrainMaterialColorset.SaveSheet();
            this.m_xUCTerrainMaterialDetail.SaveSheet();
            this.m_xUCTerrainMaterialTexture.SaveSheet();

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Resets five children, but not the layer sheet or the material type, then rebuilds the
        /// terrain and notifies listeners while events stay muted.
        /// </summary>
        private void toolbarButtonSettingsReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.m_nDoBlockEvents = true;

            this.m_xUCTerrainMaterialAutoMaterial.ResetSheet();
            this.m_xUCTerrainMaterialColorset.ResetSheet();
            this.m_xUCTerrainMaterialDetail.ResetSheet();
            this.m_xUCTerrainMaterialColormap.ResetSheet();
            this.m_xUCTerrainMaterialTexture.ResetSheet();

            this.UpdateTerrain();
            this.OnSheetPropertyChanged(new System.EventArgs());

            this.m_nDoBlockEvents = false;
        }

        /// <summary>
        /// Returns at once when the change comes from code. The combo stays disabled while the
        /// terrain is rebuilt. The shared type is stored first, then the sheets are laid out again,
        /// the terrain is rebuilt and listeners are notified last.
        /// </summary>
        private void imageComboBoxEditMaterialType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if(this.m_nDoBlockEvents == true)
            {
                return;
            }

            this.imageComboBoxEditMaterialType.Enabled = false;

            QUAMERA.HMES.Material.Common.MaterialType = (QUAMERA.HMES.Material.Common.EMaterialType)this.imageComboBoxEditMaterialType.SelectedIndex;
            this.ShowSelectedChildSheet();
            this.UpdateTerrain();
            this.OnSheetPropertyChanged(new System.EventArgs());

            this.imageComboBoxEditMaterialType.Enabled = true;
        }

        #region Child sheet event handlers.

        /// <summary>
        /// Every child sheet change is passed on as this control's own event with this control as
        /// sender. m_nDoBlockEvents is not checked here.
        /// </summary>
        private void controlsheetEvent_PropertyChanged(object sender, System.EventArgs e)
        {
            this.OnSheetPropertyChanged(new System.EventArgs());
        }

        #endregion

        #endregion

        #region Events.

        #region Property changed.

        public delegate void SheetPropertyChangedHandler(object sender, System.EventArgs e);
        public event xUCTerrainMaterial.SheetPropertyChangedHandler SheetPropertyChanged;
        /// <summary>
        /// The event is copied to a local first, so a listener that unsubscribes between the check
        /// and the call cannot cause a null invoke.
        /// </summary>
        protected virtual void OnSheetPropertyChanged(System.EventArgs e)
        {
            SheetPropertyChangedHandler handler = this.SheetPropertyChanged;
            handler?.Invoke(this, e);
        }

        #endregion

        /// <summary>
        /// Applies the skinned title style again whenever the default look and feel changes.
        /// </summary>
        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, System.EventArgs e)
        {
            this.CustomSkinControls();
        }

        #endregion

        #region Helpers.

        private void CustomSkinControls()
        {
            QUAMERA.HMES.DevExpressx.LabelControlx.SetSkinnedMidColorBold(this.labelControlTitle, this);
        }

        /// <summary>
        /// Setting SelectedIndex fires SelectedIndexChanged; every caller sets m_nDoBlockEvents
        /// first, so the terrain is not rebuilt here. All six children then reload their own
        /// values.
        /// </summary>
        private void SetControlsToClassValues()
        {
            this.imageComboBoxEditMaterialType.SelectedIndex = (int)QUAMERA.HMES.Material.Common.MaterialType;
            this.ShowSelectedChildSheet();

            this.m_xUCTerrainMaterialAutoMaterial.RefreshSheet();
            this.m_xUCTerrainMaterialColormap.RefreshSheet();
            this.m_xUCTerrainMaterialColorset.RefreshSheet();
            this.m_xUCTerrainMaterialDetail.RefreshSheet();
            this.m_xUCTerrainMaterialLayer.RefreshSheet();
            this.m_xUCTerrainMaterialTexture.RefreshSheet();
        }

        /// <summary>
        /// Hides all six sheets, then shows the ones for the selected type. Grayscale shows only
        /// the detail sheet under the separator. Texture shows only the texture sheet. Colorset,
        /// Layer, Colormap and AutoMaterial show their own sheet with the detail sheet stacked
        /// directly below it. An index that matches no case leaves every sheet hidden.
        /// </summary>
        private void ShowSelectedChildSheet()
        {
            this.m_xUCTerrainMaterialAutoMaterial.Visible = false;
            this.m_xUCTerrainMaterialColormap.Visible = false;
            this.m_xUCTerrainMaterialColorset.Visible = false;
            this.m_xUCTerrainMaterialDetail.Visible = false;
            this.m_xUCTerrainMaterialLayer.Visible = false;
            this.m_xUCTerrainMaterialTexture.Visible = false;

            // This cast works only because the combo items follow the enum order.
            switch((QUAMERA.HMES.Material.Common.EMaterialType)this.imageComboBoxEditMaterialType.SelectedIndex)
            {
                case QUAMERA.HMES.Material.Common.EMaterialType.Grayscale:
                {
                    // The detail sheet may have been moved lower by an earlier selection, so it is
                    // placed back under the separator.
                    System.Drawing.Point childsheetLocation = new System.Drawing.Point(0, this.separatorControlBottom.Top + this.separatorControlBottom.Height);
                    this.m_xUCTerrainMaterialDetail.Location = childsheetLocation;

                    this.m_xUCTerrainMaterialDetail.Visible = true;
                    this.m_xUCTerrainMaterialDetail.Refresh();
                    break;
                }

                case QUAMERA.HMES.Material.Common.EMaterialType.Colorset:
                {
                    this.m_xUCTerrainMaterialColorset.Visible = true;
                    this.m_xUCTerrainMaterialColorset.Refresh();

                    // The detail sheet goes under the colorset sheet: with the colorset sheet at y
                    // 99 and a height of 150, the detail sheet moves to y 249.
                    System.Drawing.Point childsheetLocation = new System.Drawing.Point(0, this.m_xUCTerrainMaterialColorset.Top + this.m_xUCTerrainMaterialColorset.Height);
                    this.m_xUCTerrainMaterialDetail.Location = childsheetLocation;

                    this.m_xUCTerrainMaterialDetail.Visible = true;
                    this.m_xUCTerrainMaterialDetail.Refresh();
                    break;
                }

                case QUAMERA.HMES.Material.Common.EMaterialType.Layer:
                {
                    this.m_xUCTerrainMaterialLayer.Visible = true;
                    this.m_xUCTerrainMaterialLayer.Refresh();

                    System.Drawing.Point childsheetLocation = new System.Drawing.Point(0, this.m_xUCTerrainMaterialLayer.Top + this.m_xUCTerrainMaterialLayer.Height);
                    this.m_xUCTerrainMaterialDetail.Location = childsheetLocation;

                    this.m_xUCTerrainMaterialDetail.Visible = true;
                    this.m_xUCTerrainMaterialDetail.Refresh();
                    break;
                }

                case QUAMERA.HMES.Material.Common.EMaterialType.Colormap:
                {
                    this.m_xUCTerrainMaterialColormap.Visible = true;
                    this.m_xUCTerrainMaterialColormap.Refresh();

                    System.Drawing.Point childsheetLocation = new System.Drawing.Point(0, this.m_xUCTerrainMaterialColormap.Top + this.m_xUCTerrainMaterialColormap.Height);
                    this.m_xUCTerrainMaterialDetail.Location = childsheetLocation;

                    this.m_xUCTerrainMaterialDetail.Visible = true;
                    this.m_xUCTerrainMaterialDetail.Refresh();
                    break;
                }

                // No detail sheet is shown for textures, so its location is left as it is.
                case QUAMERA.HMES.Material.Common.EMaterialType.Texture:
                {
                    this.m_xUCTerrainMaterialTexture.Visible = true;
                    this.m_xUCTerrainMaterialTexture.Refresh();
                    break;
                }

                case QUAMERA.HMES.Material.Common.EMaterialType.AutoMaterial:
                {
                    this.m_xUCTerrainMaterialAutoMaterial.Visible = true;
                    this.m_xUCTerrainMaterialAutoMaterial.Refresh();

                    System.Drawing.Point childsheetLocation = new System.Drawing.Point(0, this.m_xUCTerrainMaterialAutoMaterial.Top + this.m_xUCTerrainMaterialAutoMaterial.Height);
                    this.m_xUCTerrainMaterialDetail.Location = childsheetLocation;

                    this.m_xUCTerrainMaterialDetail.Visible = true;
                    this.m_xUCTerrainMaterialDetail.Refresh();
                    break;
                }
            }
        }

        /// <summary>
        /// Needs m_cTerrain from SheetInitialize. The wait cursor is shown while Terrain.Create
        /// rebuilds the terrain, and the default cursor is set again afterwards.
        /// </summary>
        private void UpdateTerrain()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.m_cTerrain.Create();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion
    }
}
