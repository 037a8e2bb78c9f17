namespace QUAMERA.HMES.MaskGenerator
{
    partial class xUCExposure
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
            this.spinEditBrightness = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBrightness = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlBrightness = new DevExpress.XtraEditors.LabelControl();
            this.spinEditContrast = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlContrast = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlContrast = new DevExpress.XtraEditors.LabelControl();
            this.spinEditIntensity = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlIntensity = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlIntensity = new DevExpress.XtraEditors.LabelControl();
            this.spinEditGamma = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlGamma = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlGamma = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIntensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGamma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinEditBrightness
            // 
            this.spinEditBrightness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBrightness.Location = new System.Drawing.Point(361, 10);
            this.spinEditBrightness.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditBrightness.Name = "spinEditBrightness";
            this.spinEditBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBrightness.Size = new System.Drawing.Size(100, 20);
            this.spinEditBrightness.TabIndex = 2;
            // 
            // trackBarControlBrightness
            // 
            this.trackBarControlBrightness.EditValue = null;
            this.trackBarControlBrightness.Location = new System.Drawing.Point(84, 9);
            this.trackBarControlBrightness.Name = "trackBarControlBrightness";
            this.trackBarControlBrightness.Properties.AutoSize = false;
            this.trackBarControlBrightness.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBrightness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBrightness.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlBrightness.TabIndex = 1;
            // 
            // labelControlBrightness
            // 
            this.labelControlBrightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBrightness.Location = new System.Drawing.Point(9, 12);
            this.labelControlBrightness.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlBrightness.Name = "labelControlBrightness";
            this.labelControlBrightness.Size = new System.Drawing.Size(69, 15);
            this.labelControlBrightness.TabIndex = 0;
            this.labelControlBrightness.Text = "Brightness:";
            // 
            // spinEditContrast
            // 
            this.spinEditContrast.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditContrast.Location = new System.Drawing.Point(361, 36);
            this.spinEditContrast.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditContrast.Name = "spinEditContrast";
            this.spinEditContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditContrast.Size = new System.Drawing.Size(100, 20);
            this.spinEditContrast.TabIndex = 5;
            // 
            // trackBarControlContrast
            // 
            this.trackBarControlContrast.EditValue = null;
            this.trackBarControlContrast.Location = new System.Drawing.Point(84, 35);
            this.trackBarControlContrast.Name = "trackBarControlContrast";
            this.trackBarControlContrast.Properties.AutoSize = false;
            this.trackBarControlContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlContrast.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlContrast.TabIndex = 4;
            // 
            // labelControlContrast
            // 
            this.labelControlContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlContrast.Location = new System.Drawing.Point(9, 38);
            this.labelControlContrast.Name = "labelControlContrast";
            this.labelControlContrast.Size = new System.Drawing.Size(69, 15);
            this.labelControlContrast.TabIndex = 3;
            this.labelControlContrast.Text = "Contrast:";
            // 
            // spinEditIntensity
            // 
            this.spinEditIntensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditIntensity.Location = new System.Drawing.Point(361, 62);
            this.spinEditIntensity.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditIntensity.Name = "spinEditIntensity";
            this.spinEditIntensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditIntensity.Size = new System.Drawing.Size(100, 20);
            this.spinEditIntensity.TabIndex = 8;
            // 
            // trackBarControlIntensity
            // 
            this.trackBarControlIntensity.EditValue = null;
            this.trackBarControlIntensity.Location = new System.Drawing.Point(84, 61);
            this.trackBarControlIntensity.Name = "trackBarControlIntensity";
            this.trackBarControlIntensity.Properties.AutoSize = false;
            this.trackBarControlIntensity.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlIntensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlIntensity.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlIntensity.TabIndex = 7;
            // 
            // labelControlIntensity
            // 
            this.labelControlIntensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlIntensity.Location = new System.Drawing.Point(9, 64);
            this.labelControlIntensity.Name = "labelControlIntensity";
            this.labelControlIntensity.Size = new System.Drawing.Size(69, 15);
            this.labelControlIntensity.TabIndex = 6;
            this.labelControlIntensity.Text = "Intensity:";
            // 
            // spinEditGamma
            // 
            this.spinEditGamma.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditGamma.Location = new System.Drawing.Point(361, 88);
            this.spinEditGamma.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditGamma.Name = "spinEditGamma";
            this.spinEditGamma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditGamma.Size = new System.Drawing.Size(100, 20);
            this.spinEditGamma.TabIndex = 11;
            // 
            // trackBarControlGamma
            // 
            this.trackBarControlGamma.EditValue = null;
            this.trackBarControlGamma.Location = new System.Drawing.Point(84, 87);
            this.trackBarControlGamma.Name = "trackBarControlGamma";
            this.trackBarControlGamma.Properties.AutoSize = false;
            this.trackBarControlGamma.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlGamma.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlGamma.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlGamma.TabIndex = 10;
            // 
            // labelControlGamma
            // 
            this.labelControlGamma.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGamma.Location = new System.Drawing.Point(9, 90);
            this.labelControlGamma.Name = "labelControlGamma";
            this.labelControlGamma.Size = new System.Drawing.Size(69, 15);
            this.labelControlGamma.TabIndex = 9;
            this.labelControlGamma.Text = "Gamma:";
            // 
            // xUCExposure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditGamma);
            this.Controls.Add(this.trackBarControlGamma);
            this.Controls.Add(this.labelControlGamma);
            this.Controls.Add(this.spinEditIntensity);
            this.Controls.Add(this.trackBarControlIntensity);
            this.Controls.Add(this.labelControlIntensity);
            this.Controls.Add(this.spinEditContrast);
            this.Controls.Add(this.trackBarControlContrast);
            this.Controls.Add(this.labelControlContrast);
            this.Controls.Add(this.spinEditBrightness);
            this.Controls.Add(this.trackBarControlBrightness);
            this.Controls.Add(this.labelControlBrightness);
            this.Name = "xUCExposure";
            this.Size = new System.Drawing.Size(470, 118);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIntensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGamma)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit spinEditBrightness;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBrightness;
        private DevExpress.XtraEditors.LabelControl labelControlBrightness;
        private DevExpress.XtraEditors.SpinEdit spinEditContrast;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlContrast;
        private DevExpress.XtraEditors.LabelControl labelControlContrast;
        private DevExpress.XtraEditors.SpinEdit spinEditIntensity;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlIntensity;
        private DevExpress.XtraEditors.LabelControl labelControlIntensity;
        private DevExpress.XtraEditors.SpinEdit spinEditGamma;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlGamma;
        private DevExpress.XtraEditors.LabelControl labelControlGamma;
    }
}
