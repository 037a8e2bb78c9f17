/*
 * Edits the scene backdrop taken from the main form's viewport control. A combo box picks the
 * backdrop type, and one of five child sheets, all stacked in the same spot, is shown for that
 * type. SheetInitialize must run once before anything else: it binds the backdrop, builds the
 * toolbar, fills the type list, sets up and subscribes to the child sheets, then shows the
 * matching sheet. Changes from the combo, the toolbar or any child sheet are passed up through
 * SheetPropertyChanged. m_nDoBlockEvents keeps the combo handler quiet while the code sets the
 * selection itself.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.Properties;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Editor.Function
{
    internal class xUCSceneBackdrop : XtraUserControl
    {
        //
        // COMPONENTS.
        //
        #region COMPONENTS

        private IContainer components;

        #endregion

        //
        // TOOLBAR.
        //
        #region TOOLBAR

        private const int   IMAGE_INDEX_TOOLBAR_SETTINGSLOAD    = 0;
        /// <summary>
        /// Indexes into m_imageCollectionMain. They must match the order in which SheetInitialize
        /// adds the images: load 0, save 1, reset 2.
        /// </summary>
        private const int   IMAGE_INDEX_TOOLBAR_SETTINGSSAVE    = 1;
        private const int   IMAGE_INDEX_TOOLBAR_SETTINGSRESET   = 2;

        private ImageCollection     m_imageCollectionMain;

        /// <summary>
        /// Item IDs handed to Toolbarx.AddBarButtonItem, one per toolbar button.
        /// </summary>
        private const string TOOLBAR_ID_SETTINGSLOAD    = "ID_ToolbarSettingsLoad";
        private const string TOOLBAR_ID_SETTINGSSAVE    = "ID_ToolbarSettingsSave";
        private const string TOOLBAR_ID_SETTINGSRESET   = "ID_ToolbarSettingsReset";

        #endregion

        //
        // CONSTRUCTORS.
        //
        #region CONSTRUCTORS

        public xUCSceneBackdrop() { InitializeComponent(); }

        #endregion

        //
        // DISPOSE CORE.
        //
        #region DISPOSE CORE

        private void DisposeCore()
        {
            // The handlers are detached before the child sheets are disposed, so no change event
            // from a child is forwarded after this point.
            m_xucSceneBackdropCube.SheetPropertyChanged         -= controlsheetEvent_PropertyChanged;
            m_xucSceneBackdropCubeGradient.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;
            m_xucSceneBackdropCubeTextured.SheetPropertyChanged -= controlsheetEvent_PropertyChanged;
            m_xucSceneBackdropSkydome.SheetPropertyChanged      -= controlsheetEvent_PropertyChanged;
            m_xucSceneBackdropSkyplane.SheetPropertyChanged     -= controlsheetEvent_PropertyChanged;

            if (m_xucSceneBackdropCube != null)         { m_xucSceneBackdropCube.Dispose(); }
            if (m_xucSceneBackdropCubeGradient != null) { m_xucSceneBackdropCubeGradient.Dispose(); }
            if (m_xucSceneBackdropCubeTextured != null) { m_xucSceneBackdropCubeTextured.Dispose(); }
            if (m_xucSceneBackdropSkydome != null)      { m_xucSceneBackdropSkydome.Dispose(); }
            if (m_xucSceneBackdropSkyplane != null)     { m_xucSceneBackdropSkyplane.Dispose(); }

            if (m_imageCollectionMain != null) { m_imageCollectionMain.Dispose(); }

            // The default look-and-feel is static and outlives this control. Detaching stops it
            // from calling CustomSkinControls on a disposed control.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged -= DevExpressLookAndFeel_DefaultStyleChanged;
        }

        #endregion

        //
        // SHEET INITIALIZE.
        //
        #region SHEET INITIALIZE

        private                                 QUAMERA.HMES.OpenGL.Scene.Backdrop          m_cBackdrop;

        /// <summary>
        /// True while code sets comboBoxEditType.SelectedIndex, so
        /// comboBoxEditType_SelectedIndexChanged returns without rebuilding the backdrop or raising
        /// events.
        /// </summary>
        private                                 bool                                    m_nDoBlockEvents;

        /// <summary>
        /// The child sheets are created with this control, but they are only placed, initialized
        /// and wired in SheetInitialize. ShowSelectedChildSheet keeps exactly one of them visible.
        /// </summary>
        private                                 xUCSceneBackdropCube                    m_xucSceneBackdropCube          = new xUCSceneBackdropCube();
        private                                 xUCSceneBackdropCubeGradient            m_xucSceneBackdropCubeGradient  = new xUCSceneBackdropCubeGradient();
        private                                 xUCSceneBackdropCubeTextured            m_xucSceneBackdropCubeTextured  = new xUCSceneBackdropCubeTextured();
        private                                 xUCSceneBackdropSkydome                 m_xucSceneBackdropSkydome       = new xUCSceneBackdropSkydome();
        private                                 xUCSceneBackdropSkyplane                m_xucSceneBackdropSkyplane      = new xUCSceneBackdropSkyplane();

        public void SheetInitialize(xformMain formMain)
        {
            // Blocked for the whole setup, because setting SelectedIndex below would otherwise run
            // the type handler and rebuild the backdrop.
            m_nDoBlockEvents        = true;
            
            // Every later operation in this control reads or changes this backdrop object.
            m_cBackdrop             = formMain.dlgViewportControl.Backdrop;

            //
            // Dev Express custom styles.
            //
            DevExpress.LookAndFeel.UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;
            // Applied once here, and again on every global style change through the handler
            // subscribed above.
            CustomSkinControls();

            //
            // Toolbar.
            //
            m_imageCollectionMain = new ImageCollection();
            m_imageCollectionMain.AddImage(Resources.imgSettingsLoad);
            m_imageCollectionMain.AddImage(Resources.imgSettingsSave);
            m_imageCollectionMain.AddImage(Resources.imgResetButton);

            // The image list is assigned before the buttons are added, since each button refers to
            // an image by index.
            barManagerMain.Images                   = m_imageCollectionMain;

            BarManagerx.DefaultProperties(barManagerMain);
            Toolbarx.DefaultStandaloneProperties(barToolbarMain);

            // BeginUpdate and EndUpdate batch the three button additions into one update of the
            // bar manager.
            barManagerMain.BeginUpdate();
            Toolbarx.AddBarButtonItem(
                barManagerMain,
                barToolbarMain,
                TOOLBAR_ID_SETTINGSLOAD,
                IMAGE_INDEX_TOOLBAR_SETTINGSLOAD,
                Resources.z_ToolTip_LoadOriginalSettings,
                false,
                toolbarButtonSettingsLoad_ItemClick
            );
            Toolbarx.AddBarButtonItem(
                barManagerMain,
                barToolbarMain,
                TOOLBAR_ID_SETTINGSSAVE,
                IMAGE_INDEX_TOOLBAR_SETTINGSSAVE,
                Resources.z_ToolTip_SaveSettings,
                false,
                toolbarButtonSettingsSave_ItemClick
            );
            Toolbarx.AddBarButtonItem(
                barManagerMain,
                barToolbarMain,
                TOOLBAR_ID_SETTINGSRESET,
                IMAGE_INDEX_TOOLBAR_SETTINGSRESET,
                Resources.z_ToolTip_ResetToDefaultSettings,
                false,
                toolbarButtonSettingsReset_ItemClick
            );
            barManagerMain.EndUpdate();

            //
            // Type.
            //
            ComboBoxEditx.DisableTextEditor(comboBoxEditType);
            // The selected index is cast straight to and from EBackdropType, so position i in
            // BackdropTypeList must stand for enum value i.
            comboBoxEditType.Properties.Items.AddRange(QUAMERA.HMES.OpenGL.Scene.Backdrop.BackdropTypeList);

            // Events are still blocked here, so this selection only moves the combo and does not
            // rebuild anything.
            comboBoxEditType.SelectedIndex          = (int)m_cBackdrop.BackdropType;

            //
            // Place child user controls.
            //
            m_xucSceneBackdropCube.Parent           = this;
            m_xucSceneBackdropCubeGradient.Parent   = this;
            m_xucSceneBackdropCubeTextured.Parent   = this;
            m_xucSceneBackdropSkydome.Parent        = this;
            m_xucSceneBackdropSkyplane.Parent       = this;

            // Places the sheets just under the bottom separator. With the designer values that is
            // y = 100 + 8 = 108. All five share this point, so whichever one is visible fills the
            // same area.
            System.Drawing.Point    nPoint          = new System.Drawing.Point(0, separatorControlBottom.Top + separatorControlBottom.Height);

            m_xucSceneBackdropCube.Location         = nPoint;
            m_xucSceneBackdropCubeGradient.Location = nPoint;
            m_xucSceneBackdropCubeTextured.Location = nPoint;
            m_xucSceneBackdropSkydome.Location      = nPoint;
            m_xucSceneBackdropSkyplane.Location     = nPoint;

            //
            // Child user control sheet initialize.
            //
            m_xucSceneBackdropCube.SheetInitialize(formMain);
            m_xucSceneBackdropCubeGradient.SheetInitialize(formMain);
            m_xucSceneBackdropCubeTextured.SheetInitialize(formMain);
            m_xucSceneBackdropSkydome.SheetInitialize(formMain);
            m_xucSceneBackdropSkyplane.SheetInitialize(formMain);

            // From here on, a change in any child sheet is re-raised by this control.
            m_xucSceneBackdropCube.SheetPropertyChanged             += controlsheetEvent_PropertyChanged;
            m_xucSceneBackdropCubeGradient.SheetPropertyChanged     += controlsheetEvent_PropertyChanged;
            m_xucSceneBackdropCubeTextured.SheetPropertyChanged     += controlsheetEvent_PropertyChanged;
            m_xucSceneBackdropSkydome.SheetPropertyChanged          += controlsheetEvent_PropertyChanged;
            m_xucSceneBackdropSkyplane.SheetPropertyChanged         += controlsheetEvent_PropertyChanged;

            //
            // Initial show of sheet.
            //
            ShowSelectedChildSheet();
            SetControlsToClassValues();

            // Only after setup does a user change of type go through to the backdrop.
            m_nDoBlockEvents    = false;
        }

        #endregion

        //
        // SHEET REFRESH.
        //
        #region SHEET REFRESH

        public void RefreshSheet()
        {
            // This method does not set m_nDoBlockEvents itself. The toolbar handlers set it before
            // calling, so the index change here skips comboBoxEditType_SelectedIndexChanged.
            comboBoxEditType.SelectedIndex = (int)m_cBackdrop.BackdropType;

            ShowSelectedChildSheet();
            // Reloads every child sheet, not only the visible one, so all of them match the
            // backdrop as it now is.
            SetControlsToClassValues();
        }

        #endregion
        
        //
        // CONTROL EVENTS.
        //
        #region CONTROL EVENTS

        //
        // TOOLBAR.
        //
        private void toolbarButtonSettingsLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Blocked so that RefreshSheet's selection change does not trigger a second rebuild.
            m_nDoBlockEvents = true;

            // Release, Copy, Create: old resources are freed first, and Create then builds new
            // ones from the copied settings.
            m_cBackdrop.Release();
            m_cBackdrop.Copy(Settings.Scene.Backdrop);
            m_cBackdrop.Create();

            RefreshSheet();

            // Raised once, after the backdrop and the sheet both hold the loaded values.
            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }
        private void toolbarButtonSettingsSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only copies the live backdrop into the stored settings. Nothing is rebuilt and no
            // change event is raised.
            Settings.Scene.Backdrop.Copy(m_cBackdrop);
        }
        private void toolbarButtonSettingsReset_ItemClick(object sender, ItemClickEventArgs e)
        {
            m_nDoBlockEvents = true;

            // Same Release, change, Create order as loading, with Default supplying the values.
            m_cBackdrop.Release();
            m_cBackdrop.Default();
            m_cBackdrop.Create();

            RefreshSheet();

            OnSheetPropertyChanged(new EventArgs());

            m_nDoBlockEvents = false;
        }

        //
        // TYPE.
        //
        private void comboBoxEditType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the rebuild when the selection was set by code rather than by the user.
            if (m_nDoBlockEvents) { return; }

            // Visibility is saved before the rebuild and restored after it, so switching type
            // keeps the backdrop shown or hidden as it was.
            var nVisible    = m_cBackdrop.IsVisible;

            m_cBackdrop.Release();

            // Cast relies on BackdropTypeList order matching the enum values.
            m_cBackdrop.BackdropType    = (QUAMERA.HMES.OpenGL.Scene.Backdrop.EBackdropType)comboBoxEditType.SelectedIndex;

            m_cBackdrop.Create();

            m_cBackdrop.IsVisible       = nVisible;

            ShowSelectedChildSheet();

            OnSheetPropertyChanged(new EventArgs());
        }

        #endregion

        //
        // CHILD USER CONTROL EVENTS.
        //
        #region CHILD USER CONTROL EVENTS

        private void controlsheetEvent_PropertyChanged(object sender, EventArgs e)
        {
            // Re-raised with this control as the sender, not the child, so listeners only need to
            // subscribe here.
            OnSheetPropertyChanged(new EventArgs());
        }

        #endregion

        //
        // SHEET PROPERTY CHANGED EVENT.
        //
        #region SHEET PROPERTY CHANGED EVENT

        public delegate void        SheetPropertyChangedHandler(object sender, EventArgs e);
        public event                SheetPropertyChangedHandler SheetPropertyChanged;

        protected virtual void OnSheetPropertyChanged(EventArgs e)
        {
            // The null check covers the case where nobody has subscribed.
            if (SheetPropertyChanged != null) { SheetPropertyChanged(this, e); }
        }

        #endregion

        //
        // DEV EXPRESS CUSTOM STYLES.
        //
        #region DEV EXPRESS CUSTOM STYLES

        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
        {
            // Reapplies the custom title-label styling after a global skin change.
            CustomSkinControls();
        }
        private void CustomSkinControls()
        {
            LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
        }

        #endregion

        //
        // SHEET UPDATE.
        //
        #region SHEET UPDATE

        private void SetControlsToClassValues()
        {
            // Each child sheet reloads its controls from the backdrop's current properties,
            // including sheets that are hidden at the moment.
            m_xucSceneBackdropCube.GetClassProperties();
            m_xucSceneBackdropCubeGradient.GetClassProperties();
            m_xucSceneBackdropCubeTextured.GetClassProperties();
            m_xucSceneBackdropSkydome.GetClassProperties();
            m_xucSceneBackdropSkyplane.GetClassProperties();
        }

        #endregion

        //
        // DYNAMICALLY SHOW UI SHEETS.
        //
        #region DYNAMICALLY SHOW CONTROLS

        private void ShowSelectedChildSheet()
        {
            // Hides all five first, then the switch shows the single sheet for the selected type.
            m_xucSceneBackdropCube.Visible          = false;
            m_xucSceneBackdropCubeGradient.Visible  = false;
            m_xucSceneBackdropCubeTextured.Visible  = false;
            m_xucSceneBackdropSkydome.Visible       = false;
            m_xucSceneBackdropSkyplane.Visible      = false;

            switch ((QUAMERA.HMES.OpenGL.Scene.Backdrop.EBackdropType)comboBoxEditType.SelectedIndex)
            {
                case QUAMERA.HMES.OpenGL.Scene.Backdrop.EBackdropType.CubeSingle:
                // Any value that matches none of the listed types falls to the cube sheet, so some
                // sheet is always visible.
                default:
                    m_xucSceneBackdropCube.Visible              = true;
                    break;

                case QUAMERA.HMES.OpenGL.Scene.Backdrop.EBackdropType.CubeGradient:
                    m_xucSceneBackdropCubeGradient.Visible      = true;
                    break;

                case QUAMERA.HMES.OpenGL.Scene.Backdrop.EBackdropType.CubeTextured:
                    m_xucSceneBackdropCubeTextured.Visible      = true;
                    // The textured, skydome and skyplane sheets refresh their texture and mesh
                    // details every time they are shown.
                    m_xucSceneBackdropCubeTextured.ShowTextureInformation();
                    break;

                case QUAMERA.HMES.OpenGL.Scene.Backdrop.EBackdropType.Skydome:
                    m_xucSceneBackdropSkydome.Visible           = true;
                    m_xucSceneBackdropSkydome.ShowMeshTriangleCount();
                    m_xucSceneBackdropSkydome.ShowTextureInformation();
                    break;

                case QUAMERA.HMES.OpenGL.Scene.Backdrop.EBackdropType.Skyplane:
                    m_xucSceneBackdropSkyplane.Visible          = true;
                    m_xucSceneBackdropSkyplane.ShowMeshTriangleCount();
                    m_xucSceneBackdropSkyplane.ShowTextureInformation();
                    break;
            }
        }

        #endregion

        //
        // COMPONENTS.
        //
        #region COMPONENTS

        private DevExpress.XtraEditors.LabelControl         labelControlType;
        private DevExpress.XtraEditors.SeparatorControl     separatorControlTop;
        private DevExpress.XtraEditors.SeparatorControl     separatorControlBottom;
        private LabelControl                                labelControlTitle;
        private ComboBoxEdit                                comboBoxEditType;
        private BarManager                                  barManagerMain;
        private Bar                                         barToolbarMain;
        private StandaloneBarDockControl                    standaloneBarDockControl1;
        private BarDockControl                              barDockControlTop;
        private BarDockControl                              barDockControlBottom;
        private BarDockControl                              barDockControlLeft;
        private BarDockControl                              barDockControlRight;

        #endregion

        //
        // COMPONENTS.
        //
        #region COMPONENTS

        protected override void Dispose(bool disposing)
        {
            // Child sheets, the image collection and the style subscription are released only on
            // the disposing path, before the designer components.
            if (disposing) { DisposeCore(); }

            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout built by the designer. separatorControlBottom at y 100 with height 8 sets where
        /// SheetInitialize places the child sheets.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            labelControlType = new LabelControl();
            labelControlTitle = new LabelControl();
            separatorControlTop = new SeparatorControl();
            comboBoxEditType = new ComboBoxEdit();
            separatorControlBottom = new SeparatorControl();
            barManagerMain = new BarManager(components);
            barToolbarMain = new Bar();
            standaloneBarDockControl1 = new StandaloneBarDockControl();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            ((ISupportInitialize)separatorControlTop).BeginInit();
            ((ISupportInitialize)comboBoxEditType.Properties).BeginInit();
            ((ISupportInitialize)separatorControlBottom).BeginInit();
            ((ISupportInitialize)barManagerMain).BeginInit();
            SuspendLayout();
            // 
            // labelControlType
            // 
            labelControlType.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlType.Location = new System.Drawing.Point(9, 77);
            labelControlType.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            labelControlType.Name = "labelControlType";
            labelControlType.Size = new System.Drawing.Size(89, 17);
            labelControlType.TabIndex = 2;
            labelControlType.Text = "Type:";
            // 
            // labelControlTitle
            // 
            labelControlTitle.Appearance.Options.UseTextOptions = true;
            labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            labelControlTitle.AutoSizeMode = LabelAutoSizeMode.None;
            labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            labelControlTitle.Location = new System.Drawing.Point(0, 0);
            labelControlTitle.Name = "labelControlTitle";
            labelControlTitle.Size = new System.Drawing.Size(400, 27);
            labelControlTitle.TabIndex = 0;
            labelControlTitle.Text = "SCENE BACKDROP";
            // 
            // separatorControlTop
            // 
            separatorControlTop.Location = new System.Drawing.Point(6, 65);
            separatorControlTop.Margin = new System.Windows.Forms.Padding(6, 3, 6, 0);
            separatorControlTop.Name = "separatorControlTop";
            separatorControlTop.Padding = new System.Windows.Forms.Padding(0);
            separatorControlTop.Size = new System.Drawing.Size(388, 8);
            separatorControlTop.TabIndex = 1;
            // 
            // comboBoxEditType
            // 
            comboBoxEditType.Location = new System.Drawing.Point(104, 76);
            comboBoxEditType.Name = "comboBoxEditType";
            comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditType.Size = new System.Drawing.Size(131, 20);
            comboBoxEditType.TabIndex = 3;
            comboBoxEditType.SelectedIndexChanged += comboBoxEditType_SelectedIndexChanged;
            // 
            // separatorControlBottom
            // 
            separatorControlBottom.Location = new System.Drawing.Point(6, 100);
            separatorControlBottom.Name = "separatorControlBottom";
            separatorControlBottom.Padding = new System.Windows.Forms.Padding(0);
            separatorControlBottom.Size = new System.Drawing.Size(388, 8);
            separatorControlBottom.TabIndex = 4;
            // 
            // barManagerMain
            // 
            barManagerMain.Bars.AddRange(new Bar[] { barToolbarMain });
            barManagerMain.DockControls.Add(barDockControlTop);
            barManagerMain.DockControls.Add(barDockControlBottom);
            barManagerMain.DockControls.Add(barDockControlLeft);
            barManagerMain.DockControls.Add(barDockControlRight);
            barManagerMain.DockControls.Add(standaloneBarDockControl1);
            barManagerMain.Form = this;
            // 
            // barToolbarMain
            // 
            barToolbarMain.BarName = "Tools";
            barToolbarMain.DockCol = 0;
            barToolbarMain.DockRow = 0;
            barToolbarMain.DockStyle = BarDockStyle.Standalone;
            barToolbarMain.FloatLocation = new System.Drawing.Point(416, 422);
            barToolbarMain.StandaloneBarDockControl = standaloneBarDockControl1;
            barToolbarMain.Text = "Tools";
            // 
            // standaloneBarDockControl1
            // 
            standaloneBarDockControl1.AutoSize = true;
            standaloneBarDockControl1.CausesValidation = false;
            standaloneBarDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            standaloneBarDockControl1.Location = new System.Drawing.Point(0, 27);
            standaloneBarDockControl1.Manager = barManagerMain;
            standaloneBarDockControl1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            standaloneBarDockControl1.Size = new System.Drawing.Size(400, 20);
            standaloneBarDockControl1.Text = "standaloneBarDockControl1";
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
            barDockControlBottom.Location = new System.Drawing.Point(0, 570);
            barDockControlBottom.Manager = barManagerMain;
            barDockControlBottom.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            barDockControlLeft.Manager = barManagerMain;
            barDockControlLeft.Size = new System.Drawing.Size(0, 570);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(400, 0);
            barDockControlRight.Manager = barManagerMain;
            barDockControlRight.Size = new System.Drawing.Size(0, 570);
            // 
            // xUCSceneBackdrop
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(standaloneBarDockControl1);
            Controls.Add(separatorControlBottom);
            Controls.Add(comboBoxEditType);
            Controls.Add(separatorControlTop);
            Controls.Add(labelControlTitle);
            Controls.Add(labelControlType);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "xUCSceneBackdrop";
            Size = new System.Drawing.Size(400, 570);
            ((ISupportInitialize)separatorControlTop).EndInit();
            ((ISupportInitialize)comboBoxEditType.Properties).EndInit();
            ((ISupportInitialize)separatorControlBottom).EndInit();
            ((ISupportInitialize)barManagerMain).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
