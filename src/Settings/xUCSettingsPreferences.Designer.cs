namespace QUAMERA.HMES.Settings
{
    partial class xUCSettingsPreferences
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.labelControlAccuracyPlaces = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOrbitCameraAngleDegrees = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOrbitCameraAngle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCameraRepeatSpeed = new DevExpress.XtraEditors.LabelControl();
            this.spinEditAccuracyPlaces = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditOrbitCameraAngle = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditCameraRepeatSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditCenterAltitude = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditZoomExtents = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDesignerAutosize = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditWaterAutosize = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditNoisemapOffsetXYx10 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditRealTimePreview = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAutoNameWeightmaps = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlAccuracyTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlAccuracy = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlCameraTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlCamera = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlFileTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlFile = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlNoisemapTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlNoisemap = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlPreviewTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlPreview = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlFileNameTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlFileName = new DevExpress.XtraEditors.SeparatorControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAccuracyPlaces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOrbitCameraAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraRepeatSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCenterAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZoomExtents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDesignerAutosize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWaterAutosize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNoisemapOffsetXYx10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRealTimePreview.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoNameWeightmaps.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlAccuracy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlCamera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlNoisemap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlFileName)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlAccuracyPlaces
            // 
            this.labelControlAccuracyPlaces.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAccuracyPlaces.Location = new System.Drawing.Point(12, 38);
            this.labelControlAccuracyPlaces.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelControlAccuracyPlaces.Name = "labelControlAccuracyPlaces";
            this.labelControlAccuracyPlaces.Size = new System.Drawing.Size(100, 15);
            this.labelControlAccuracyPlaces.TabIndex = 2;
            this.labelControlAccuracyPlaces.Text = "Decimal places:";
            // 
            // labelControlOrbitCameraAngleDegrees
            // 
            this.labelControlOrbitCameraAngleDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOrbitCameraAngleDegrees.Location = new System.Drawing.Point(195, 98);
            this.labelControlOrbitCameraAngleDegrees.Name = "labelControlOrbitCameraAngleDegrees";
            this.labelControlOrbitCameraAngleDegrees.Size = new System.Drawing.Size(21, 15);
            this.labelControlOrbitCameraAngleDegrees.TabIndex = 8;
            this.labelControlOrbitCameraAngleDegrees.Text = "°";
            // 
            // labelControlOrbitCameraAngle
            // 
            this.labelControlOrbitCameraAngle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOrbitCameraAngle.Location = new System.Drawing.Point(12, 97);
            this.labelControlOrbitCameraAngle.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelControlOrbitCameraAngle.Name = "labelControlOrbitCameraAngle";
            this.labelControlOrbitCameraAngle.Size = new System.Drawing.Size(100, 15);
            this.labelControlOrbitCameraAngle.TabIndex = 6;
            this.labelControlOrbitCameraAngle.Text = "OrbitCamera angle:";
            // 
            // labelControlCameraRepeatSpeed
            // 
            this.labelControlCameraRepeatSpeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraRepeatSpeed.Location = new System.Drawing.Point(12, 123);
            this.labelControlCameraRepeatSpeed.Name = "labelControlCameraRepeatSpeed";
            this.labelControlCameraRepeatSpeed.Size = new System.Drawing.Size(100, 15);
            this.labelControlCameraRepeatSpeed.TabIndex = 9;
            this.labelControlCameraRepeatSpeed.Text = "Repeat speed:";
            // 
            // spinEditAccuracyPlaces
            // 
            this.spinEditAccuracyPlaces.EditValue = new decimal(new int[] { 0, 0, 0, 0});
            this.spinEditAccuracyPlaces.Location = new System.Drawing.Point(120, 36);
            this.spinEditAccuracyPlaces.Name = "spinEditAccuracyPlaces";
            this.spinEditAccuracyPlaces.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditAccuracyPlaces.Size = new System.Drawing.Size(69, 20);
            this.spinEditAccuracyPlaces.TabIndex = 3;
            this.spinEditAccuracyPlaces.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditAccuracyPlaces_HelpRequested);
            // 
            // spinEditOrbitCameraAngle
            // 
            this.spinEditOrbitCameraAngle.EditValue = new decimal(new int[] { 0, 0, 0, 0});
            this.spinEditOrbitCameraAngle.Location = new System.Drawing.Point(120, 95);
            this.spinEditOrbitCameraAngle.Name = "spinEditOrbitCameraAngle";
            this.spinEditOrbitCameraAngle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOrbitCameraAngle.Size = new System.Drawing.Size(69, 20);
            this.spinEditOrbitCameraAngle.TabIndex = 7;
            this.spinEditOrbitCameraAngle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditOrbitCameraAngle_HelpRequested);
            // 
            // spinEditCameraRepeatSpeed
            // 
            this.spinEditCameraRepeatSpeed.EditValue = new decimal(new int[] { 0, 0, 0, 0});
            this.spinEditCameraRepeatSpeed.Location = new System.Drawing.Point(120, 121);
            this.spinEditCameraRepeatSpeed.Name = "spinEditCameraRepeatSpeed";
            this.spinEditCameraRepeatSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCameraRepeatSpeed.Size = new System.Drawing.Size(69, 20);
            this.spinEditCameraRepeatSpeed.TabIndex = 10;
            this.spinEditCameraRepeatSpeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCameraRepeatSpeed_HelpRequested);
            // 
            // checkEditCenterAltitude
            // 
            this.checkEditCenterAltitude.Location = new System.Drawing.Point(12, 180);
            this.checkEditCenterAltitude.Name = "checkEditCenterAltitude";
            this.checkEditCenterAltitude.Properties.Caption = "Center altitude on new project or terrain";
            this.checkEditCenterAltitude.Size = new System.Drawing.Size(250, 20);
            this.checkEditCenterAltitude.TabIndex = 13;
            this.checkEditCenterAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditCenterAltitude_HelpRequested);
            // 
            // checkEditZoomExtents
            // 
            this.checkEditZoomExtents.Location = new System.Drawing.Point(12, 205);
            this.checkEditZoomExtents.Name = "checkEditZoomExtents";
            this.checkEditZoomExtents.Properties.Caption = "Zoom extents on new project or terrain";
            this.checkEditZoomExtents.Size = new System.Drawing.Size(250, 20);
            this.checkEditZoomExtents.TabIndex = 14;
            this.checkEditZoomExtents.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditZoomExtents_HelpRequested);
            // 
            // checkEditDesignerAutosize
            // 
            this.checkEditDesignerAutosize.Location = new System.Drawing.Point(12, 230);
            this.checkEditDesignerAutosize.Name = "checkEditDesignerAutosize";
            this.checkEditDesignerAutosize.Properties.Caption = "Designer auto-size on new project or terrain";
            this.checkEditDesignerAutosize.Size = new System.Drawing.Size(250, 20);
            this.checkEditDesignerAutosize.TabIndex = 15;
            this.checkEditDesignerAutosize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditDesignerAutosize_HelpRequested);
            // 
            // checkEditWaterAutosize
            // 
            this.checkEditWaterAutosize.Location = new System.Drawing.Point(12, 255);
            this.checkEditWaterAutosize.Name = "checkEditWaterAutosize";
            this.checkEditWaterAutosize.Properties.Caption = "Water auto-size on new project or terrain";
            this.checkEditWaterAutosize.Size = new System.Drawing.Size(250, 20);
            this.checkEditWaterAutosize.TabIndex = 16;
            this.checkEditWaterAutosize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditWaterAutosize_HelpRequested);
            // 
            // checkEditNoisemapOffsetXYx10
            // 
            this.checkEditNoisemapOffsetXYx10.Location = new System.Drawing.Point(12, 373);
            this.checkEditNoisemapOffsetXYx10.Name = "checkEditNoisemapOffsetXYx10";
            this.checkEditNoisemapOffsetXYx10.Properties.Caption = "Offset XY x10 increment";
            this.checkEditNoisemapOffsetXYx10.Size = new System.Drawing.Size(200, 20);
            this.checkEditNoisemapOffsetXYx10.TabIndex = 22;
            this.checkEditNoisemapOffsetXYx10.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditNoisemapOffsetXYx10_HelpRequested);
            // 
            // checkEditRealTimePreview
            // 
            this.checkEditRealTimePreview.Location = new System.Drawing.Point(12, 431);
            this.checkEditRealTimePreview.Name = "checkEditRealTimePreview";
            this.checkEditRealTimePreview.Properties.Caption = "Real-time preview";
            this.checkEditRealTimePreview.Size = new System.Drawing.Size(200, 20);
            this.checkEditRealTimePreview.TabIndex = 25;
            this.checkEditRealTimePreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditRealTimePreview_HelpRequested);
            // 
            // checkEditAutoNameWeightmaps
            // 
            this.checkEditAutoNameWeightmaps.Location = new System.Drawing.Point(12, 314);
            this.checkEditAutoNameWeightmaps.Name = "checkEditAutoNameWeightmaps";
            this.checkEditAutoNameWeightmaps.Properties.Caption = "Auto-name weightmaps on save-as";
            this.checkEditAutoNameWeightmaps.Size = new System.Drawing.Size(250, 20);
            this.checkEditAutoNameWeightmaps.TabIndex = 19;
            this.checkEditAutoNameWeightmaps.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditAutoNameWeightmaps_HelpRequested);
            // 
            // labelControlAccuracyTitle
            // 
            this.labelControlAccuracyTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAccuracyTitle.Location = new System.Drawing.Point(12, 12);
            this.labelControlAccuracyTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlAccuracyTitle.Name = "labelControlAccuracyTitle";
            this.labelControlAccuracyTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlAccuracyTitle.TabIndex = 0;
            this.labelControlAccuracyTitle.Text = "Accuracy";
            // 
            // separatorControlAccuracy
            // 
            this.separatorControlAccuracy.Location = new System.Drawing.Point(90, 12);
            this.separatorControlAccuracy.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlAccuracy.Name = "separatorControlAccuracy";
            this.separatorControlAccuracy.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlAccuracy.Size = new System.Drawing.Size(330, 15);
            this.separatorControlAccuracy.TabIndex = 1;
            // 
            // labelControlCameraTitle
            // 
            this.labelControlCameraTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCameraTitle.Location = new System.Drawing.Point(12, 71);
            this.labelControlCameraTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlCameraTitle.Name = "labelControlCameraTitle";
            this.labelControlCameraTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlCameraTitle.TabIndex = 4;
            this.labelControlCameraTitle.Text = "Camera";
            // 
            // separatorControlCamera
            // 
            this.separatorControlCamera.Location = new System.Drawing.Point(90, 71);
            this.separatorControlCamera.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlCamera.Name = "separatorControlCamera";
            this.separatorControlCamera.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlCamera.Size = new System.Drawing.Size(330, 15);
            this.separatorControlCamera.TabIndex = 5;
            // 
            // labelControlFileTitle
            // 
            this.labelControlFileTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileTitle.Location = new System.Drawing.Point(12, 156);
            this.labelControlFileTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlFileTitle.Name = "labelControlFileTitle";
            this.labelControlFileTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlFileTitle.TabIndex = 11;
            this.labelControlFileTitle.Text = "File";
            // 
            // separatorControlFile
            // 
            this.separatorControlFile.Location = new System.Drawing.Point(90, 156);
            this.separatorControlFile.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlFile.Name = "separatorControlFile";
            this.separatorControlFile.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlFile.Size = new System.Drawing.Size(330, 15);
            this.separatorControlFile.TabIndex = 12;
            // 
            // labelControlNoisemapTitle
            // 
            this.labelControlNoisemapTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlNoisemapTitle.Location = new System.Drawing.Point(12, 349);
            this.labelControlNoisemapTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlNoisemapTitle.Name = "labelControlNoisemapTitle";
            this.labelControlNoisemapTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlNoisemapTitle.TabIndex = 20;
            this.labelControlNoisemapTitle.Text = "Noisemap";
            // 
            // separatorControlNoisemap
            // 
            this.separatorControlNoisemap.Location = new System.Drawing.Point(90, 349);
            this.separatorControlNoisemap.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlNoisemap.Name = "separatorControlNoisemap";
            this.separatorControlNoisemap.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlNoisemap.Size = new System.Drawing.Size(330, 15);
            this.separatorControlNoisemap.TabIndex = 21;
            // 
            // labelControlPreviewTitle
            // 
            this.labelControlPreviewTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPreviewTitle.Location = new System.Drawing.Point(12, 407);
            this.labelControlPreviewTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlPreviewTitle.Name = "labelControlPreviewTitle";
            this.labelControlPreviewTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlPreviewTitle.TabIndex = 23;
            this.labelControlPreviewTitle.Text = "Preview";
            // 
            // separatorControlPreview
            // 
            this.separatorControlPreview.Location = new System.Drawing.Point(90, 407);
            this.separatorControlPreview.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlPreview.Name = "separatorControlPreview";
            this.separatorControlPreview.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlPreview.Size = new System.Drawing.Size(330, 15);
            this.separatorControlPreview.TabIndex = 24;
            // 
            // labelControlFileNameTitle
            // 
            this.labelControlFileNameTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileNameTitle.Location = new System.Drawing.Point(12, 290);
            this.labelControlFileNameTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlFileNameTitle.Name = "labelControlFileNameTitle";
            this.labelControlFileNameTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlFileNameTitle.TabIndex = 17;
            this.labelControlFileNameTitle.Text = "File name";
            // 
            // separatorControlFileName
            // 
            this.separatorControlFileName.Location = new System.Drawing.Point(90, 290);
            this.separatorControlFileName.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlFileName.Name = "separatorControlFileName";
            this.separatorControlFileName.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlFileName.Size = new System.Drawing.Size(330, 15);
            this.separatorControlFileName.TabIndex = 18;
            // 
            // xUCSettingsPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlFileNameTitle);
            this.Controls.Add(this.separatorControlFileName);
            this.Controls.Add(this.checkEditAutoNameWeightmaps);
            this.Controls.Add(this.labelControlPreviewTitle);
            this.Controls.Add(this.separatorControlPreview);
            this.Controls.Add(this.labelControlNoisemapTitle);
            this.Controls.Add(this.separatorControlNoisemap);
            this.Controls.Add(this.labelControlFileTitle);
            this.Controls.Add(this.separatorControlFile);
            this.Controls.Add(this.labelControlCameraTitle);
            this.Controls.Add(this.separatorControlCamera);
            this.Controls.Add(this.labelControlAccuracyTitle);
            this.Controls.Add(this.separatorControlAccuracy);
            this.Controls.Add(this.checkEditRealTimePreview);
            this.Controls.Add(this.checkEditNoisemapOffsetXYx10);
            this.Controls.Add(this.checkEditWaterAutosize);
            this.Controls.Add(this.checkEditDesignerAutosize);
            this.Controls.Add(this.checkEditZoomExtents);
            this.Controls.Add(this.checkEditCenterAltitude);
            this.Controls.Add(this.spinEditCameraRepeatSpeed);
            this.Controls.Add(this.spinEditOrbitCameraAngle);
            this.Controls.Add(this.spinEditAccuracyPlaces);
            this.Controls.Add(this.labelControlAccuracyPlaces);
            this.Controls.Add(this.labelControlOrbitCameraAngleDegrees);
            this.Controls.Add(this.labelControlOrbitCameraAngle);
            this.Controls.Add(this.labelControlCameraRepeatSpeed);
            this.Name = "xUCSettingsPreferences";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAccuracyPlaces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOrbitCameraAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCameraRepeatSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCenterAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditZoomExtents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDesignerAutosize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditWaterAutosize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditNoisemapOffsetXYx10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRealTimePreview.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoNameWeightmaps.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlAccuracy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlCamera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlNoisemap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlFileName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControlAccuracyPlaces;
        private DevExpress.XtraEditors.LabelControl labelControlOrbitCameraAngleDegrees;
        private DevExpress.XtraEditors.LabelControl labelControlOrbitCameraAngle;
        private DevExpress.XtraEditors.LabelControl labelControlCameraRepeatSpeed;
        private DevExpress.XtraEditors.SpinEdit spinEditAccuracyPlaces;
        private DevExpress.XtraEditors.SpinEdit spinEditOrbitCameraAngle;
        private DevExpress.XtraEditors.SpinEdit spinEditCameraRepeatSpeed;
        private DevExpress.XtraEditors.CheckEdit checkEditCenterAltitude;
        private DevExpress.XtraEditors.CheckEdit checkEditZoomExtents;
        private DevExpress.XtraEditors.CheckEdit checkEditDesignerAutosize;
        private DevExpress.XtraEditors.CheckEdit checkEditWaterAutosize;
        private DevExpress.XtraEditors.CheckEdit checkEditNoisemapOffsetXYx10;
        private DevExpress.XtraEditors.CheckEdit checkEditRealTimePreview;
        private DevExpress.XtraEditors.LabelControl labelControlAccuracyTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlAccuracy;
        private DevExpress.XtraEditors.LabelControl labelControlCameraTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlCamera;
        private DevExpress.XtraEditors.LabelControl labelControlFileTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlFile;
        private DevExpress.XtraEditors.LabelControl labelControlNoisemapTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlNoisemap;
        private DevExpress.XtraEditors.LabelControl labelControlPreviewTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlPreview;
        private DevExpress.XtraEditors.LabelControl labelControlFileNameTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlFileName;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoNameWeightmaps;
    }
}
