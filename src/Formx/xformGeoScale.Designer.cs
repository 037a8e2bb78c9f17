namespace QUAMERA.HMES.Formx
{
    partial class xformGeoScale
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
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditSize = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlSize = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlSizeValue = new DevExpress.XtraEditors.LabelControl();
            this.checkEditElevation = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlElevation = new DevExpress.XtraEditors.LabelControl();
            this.spinEditElevation = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlElevationValue = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.checkEditGIS = new DevExpress.XtraEditors.CheckEdit();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlGISWarning = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditElevation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditElevation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(331, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOK.Location = new System.Drawing.Point(331, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // checkEditSize
            // 
            this.checkEditSize.Location = new System.Drawing.Point(12, 15);
            this.checkEditSize.Name = "checkEditSize";
            this.checkEditSize.Properties.Caption = "Set Spacing XY to size";
            this.checkEditSize.Size = new System.Drawing.Size(191, 20);
            this.checkEditSize.TabIndex = 2;
            this.checkEditSize.CheckedChanged += new System.EventHandler(this.checkEditSize_CheckedChanged);
            this.checkEditSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditSize_HelpRequested);
            // 
            // labelControlSize
            // 
            this.labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSize.Location = new System.Drawing.Point(12, 43);
            this.labelControlSize.Name = "labelControlSize";
            this.labelControlSize.Size = new System.Drawing.Size(85, 15);
            this.labelControlSize.TabIndex = 3;
            this.labelControlSize.Text = "Terrain size:";
            // 
            // spinEditSize
            // 
            this.spinEditSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSize.Location = new System.Drawing.Point(103, 41);
            this.spinEditSize.Name = "spinEditSize";
            this.spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSize.Size = new System.Drawing.Size(120, 20);
            this.spinEditSize.TabIndex = 4;
            this.spinEditSize.ValueChanged += new System.EventHandler(this.spinEditSize_ValueChanged);
            this.spinEditSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSize_HelpRequested);
            // 
            // labelControlSizeValue
            // 
            this.labelControlSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSizeValue.Location = new System.Drawing.Point(229, 43);
            this.labelControlSizeValue.Name = "labelControlSizeValue";
            this.labelControlSizeValue.Size = new System.Drawing.Size(40, 15);
            this.labelControlSizeValue.TabIndex = 5;
            this.labelControlSizeValue.Text = "meters";
            // 
            // checkEditElevation
            // 
            this.checkEditElevation.Location = new System.Drawing.Point(12, 96);
            this.checkEditElevation.Name = "checkEditElevation";
            this.checkEditElevation.Properties.Caption = "Set Spacing H to elevation range";
            this.checkEditElevation.Size = new System.Drawing.Size(191, 20);
            this.checkEditElevation.TabIndex = 7;
            this.checkEditElevation.CheckedChanged += new System.EventHandler(this.checkEditElevation_CheckedChanged);
            this.checkEditElevation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditElevation_HelpRequested);
            // 
            // labelControlElevation
            // 
            this.labelControlElevation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlElevation.Location = new System.Drawing.Point(12, 124);
            this.labelControlElevation.Name = "labelControlElevation";
            this.labelControlElevation.Size = new System.Drawing.Size(85, 15);
            this.labelControlElevation.TabIndex = 8;
            this.labelControlElevation.Text = "Terrain elevation:";
            // 
            // spinEditElevation
            // 
            this.spinEditElevation.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditElevation.Location = new System.Drawing.Point(103, 122);
            this.spinEditElevation.Name = "spinEditElevation";
            this.spinEditElevation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditElevation.Size = new System.Drawing.Size(120, 20);
            this.spinEditElevation.TabIndex = 9;
            this.spinEditElevation.ValueChanged += new System.EventHandler(this.spinEditElevation_ValueChanged);
            this.spinEditElevation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditElevation_HelpRequested);
            // 
            // labelControlElevationValue
            // 
            this.labelControlElevationValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlElevationValue.Location = new System.Drawing.Point(229, 124);
            this.labelControlElevationValue.Name = "labelControlElevationValue";
            this.labelControlElevationValue.Size = new System.Drawing.Size(40, 15);
            this.labelControlElevationValue.TabIndex = 10;
            this.labelControlElevationValue.Text = "meters";
            // 
            // separatorControl1
            // 
            this.separatorControl1.Location = new System.Drawing.Point(12, 67);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(257, 23);
            this.separatorControl1.TabIndex = 6;
            // 
            // checkEditGIS
            // 
            this.checkEditGIS.Location = new System.Drawing.Point(12, 177);
            this.checkEditGIS.Name = "checkEditGIS";
            this.checkEditGIS.Properties.Caption = "Set Spacing XY H to GIS values.";
            this.checkEditGIS.Size = new System.Drawing.Size(200, 20);
            this.checkEditGIS.TabIndex = 12;
            this.checkEditGIS.CheckedChanged += new System.EventHandler(this.checkEditGIS_CheckedChanged);
            this.checkEditGIS.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditGIS_HelpRequested);
            // 
            // separatorControl2
            // 
            this.separatorControl2.Location = new System.Drawing.Point(12, 148);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Size = new System.Drawing.Size(257, 23);
            this.separatorControl2.TabIndex = 11;
            // 
            // labelControlGISWarning
            // 
            this.labelControlGISWarning.Appearance.Options.UseTextOptions = true;
            this.labelControlGISWarning.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlGISWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlGISWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGISWarning.Location = new System.Drawing.Point(12, 206);
            this.labelControlGISWarning.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.labelControlGISWarning.Name = "labelControlGISWarning";
            this.labelControlGISWarning.Size = new System.Drawing.Size(303, 40);
            this.labelControlGISWarning.TabIndex = 13;
            this.labelControlGISWarning.Text = "-";
            // 
            // xformGeoScale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 258);
            this.Controls.Add(this.labelControlGISWarning);
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.checkEditGIS);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.labelControlElevationValue);
            this.Controls.Add(this.spinEditElevation);
            this.Controls.Add(this.labelControlElevation);
            this.Controls.Add(this.checkEditElevation);
            this.Controls.Add(this.labelControlSizeValue);
            this.Controls.Add(this.spinEditSize);
            this.Controls.Add(this.labelControlSize);
            this.Controls.Add(this.checkEditSize);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformGeoScale";
            this.Text = "GeoScale";
            this.Load += new System.EventHandler(this.xformGeoScale_Load);
            this.Shown += new System.EventHandler(this.xformGeoScale_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditElevation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditElevation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.CheckEdit checkEditSize;
        private DevExpress.XtraEditors.LabelControl labelControlSize;
        private DevExpress.XtraEditors.SpinEdit spinEditSize;
        private DevExpress.XtraEditors.LabelControl labelControlSizeValue;
        private DevExpress.XtraEditors.CheckEdit checkEditElevation;
        private DevExpress.XtraEditors.LabelControl labelControlElevation;
        private DevExpress.XtraEditors.SpinEdit spinEditElevation;
        private DevExpress.XtraEditors.LabelControl labelControlElevationValue;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditGIS;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private DevExpress.XtraEditors.LabelControl labelControlGISWarning;
    }
}
