namespace QUAMERA.HMES.Editor.Function
{
    partial class xUCTerrainMaterial
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DisposeCore();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlBottom = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlMaterialType = new DevExpress.XtraEditors.LabelControl();
            this.imageComboBoxEditMaterialType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolbarMain = new DevExpress.XtraBars.Bar();
            this.standaloneBarDockControlMain = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditMaterialType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(400, 27);
            this.labelControlTitle.TabIndex = 0;
            this.labelControlTitle.Text = "TERRAIN MATERIAL";
            // 
            // separatorControlBottom
            // 
            this.separatorControlBottom.Location = new System.Drawing.Point(6, 91);
            this.separatorControlBottom.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.separatorControlBottom.Name = "separatorControlBottom";
            this.separatorControlBottom.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlBottom.Size = new System.Drawing.Size(388, 8);
            this.separatorControlBottom.TabIndex = 3;
            // 
            // labelControlMaterialType
            // 
            this.labelControlMaterialType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlMaterialType.Location = new System.Drawing.Point(9, 65);
            this.labelControlMaterialType.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlMaterialType.Name = "labelControlMaterialType";
            this.labelControlMaterialType.Size = new System.Drawing.Size(75, 17);
            this.labelControlMaterialType.TabIndex = 1;
            this.labelControlMaterialType.Text = "Material type:";
            // 
            // imageComboBoxEditMaterialType
            // 
            this.imageComboBoxEditMaterialType.Location = new System.Drawing.Point(90, 65);
            this.imageComboBoxEditMaterialType.Name = "imageComboBoxEditMaterialType";
            this.imageComboBoxEditMaterialType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditMaterialType.Size = new System.Drawing.Size(200, 20);
            this.imageComboBoxEditMaterialType.TabIndex = 2;
            this.imageComboBoxEditMaterialType.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEditMaterialType_SelectedIndexChanged);
            // 
            // barManagerMain
            // 
            this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolbarMain});
            this.barManagerMain.DockControls.Add(this.barDockControlTop);
            this.barManagerMain.DockControls.Add(this.barDockControlBottom);
            this.barManagerMain.DockControls.Add(this.barDockControlLeft);
            this.barManagerMain.DockControls.Add(this.barDockControlRight);
            this.barManagerMain.DockControls.Add(this.standaloneBarDockControlMain);
            this.barManagerMain.Form = this;
            // 
            // barToolbarMain
            // 
            this.barToolbarMain.BarName = "Tools";
            this.barToolbarMain.DockCol = 0;
            this.barToolbarMain.DockRow = 0;
            this.barToolbarMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.barToolbarMain.FloatLocation = new System.Drawing.Point(367, 166);
            this.barToolbarMain.StandaloneBarDockControl = this.standaloneBarDockControlMain;
            this.barToolbarMain.Text = "Tools";
            // 
            // standaloneBarDockControlMain
            // 
            this.standaloneBarDockControlMain.CausesValidation = false;
            this.standaloneBarDockControlMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.standaloneBarDockControlMain.Location = new System.Drawing.Point(0, 27);
            this.standaloneBarDockControlMain.Manager = this.barManagerMain;
            this.standaloneBarDockControlMain.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.standaloneBarDockControlMain.Name = "standaloneBarDockControlMain";
            this.standaloneBarDockControlMain.Size = new System.Drawing.Size(400, 29);
            this.standaloneBarDockControlMain.Text = "standaloneBarDockControl1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManagerMain;
            this.barDockControlTop.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 580);
            this.barDockControlBottom.Manager = this.barManagerMain;
            this.barDockControlBottom.Size = new System.Drawing.Size(400, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManagerMain;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 580);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(400, 0);
            this.barDockControlRight.Manager = this.barManagerMain;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 580);
            // 
            // xUCTerrainMaterial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.standaloneBarDockControlMain);
            this.Controls.Add(this.imageComboBoxEditMaterialType);
            this.Controls.Add(this.labelControlMaterialType);
            this.Controls.Add(this.separatorControlBottom);
            this.Controls.Add(this.labelControlTitle);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "xUCTerrainMaterial";
            this.Size = new System.Drawing.Size(400, 580);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditMaterialType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Constants.

        private const string TOOLBAR_ID_SETTINGSLOAD = "ID_ToolbarSettingsLoad";
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSLOAD = 0;
        private const string TOOLBAR_ID_SETTINGSSAVE = "ID_ToolbarSettingsSave";
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSSAVE = 1;
        private const string TOOLBAR_ID_SETTINGSRESET = "ID_ToolbarSettingsReset";
        private const int IMAGE_INDEX_TOOLBAR_SETTINGSRESET = 2;

        #endregion

        #region Variables.

        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlBottom;
        private DevExpress.XtraEditors.LabelControl labelControlMaterialType;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditMaterialType;
        private DevExpress.Utils.ImageCollection m_imageCollectionMain;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.BarManager barManagerMain;
        private DevExpress.XtraBars.Bar barToolbarMain;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.StandaloneBarDockControl standaloneBarDockControlMain;
        #endregion
    }
}
