namespace QUAMERA.HMES.MaskGenerator
{
    partial class xUCFill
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
            this.labelControlFillValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlFillValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditFillValue = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFillValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlFillValue
            // 
            this.labelControlFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFillValue.Location = new System.Drawing.Point(9, 12);
            this.labelControlFillValue.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlFillValue.Name = "labelControlFillValue";
            this.labelControlFillValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlFillValue.TabIndex = 0;
            this.labelControlFillValue.Text = "Fill value:";
            // 
            // trackBarControlFillValue
            // 
            this.trackBarControlFillValue.EditValue = null;
            this.trackBarControlFillValue.Location = new System.Drawing.Point(84, 9);
            this.trackBarControlFillValue.Name = "trackBarControlFillValue";
            this.trackBarControlFillValue.Properties.AutoSize = false;
            this.trackBarControlFillValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFillValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFillValue.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlFillValue.TabIndex = 1;
            // 
            // spinEditFillValue
            // 
            this.spinEditFillValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFillValue.Location = new System.Drawing.Point(361, 10);
            this.spinEditFillValue.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditFillValue.Name = "spinEditFillValue";
            this.spinEditFillValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFillValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditFillValue.TabIndex = 2;
            // 
            // xUCFill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditFillValue);
            this.Controls.Add(this.trackBarControlFillValue);
            this.Controls.Add(this.labelControlFillValue);
            this.Name = "xUCFill";
            this.Size = new System.Drawing.Size(470, 40);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFillValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlFillValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFillValue;
        private DevExpress.XtraEditors.SpinEdit spinEditFillValue;
    }
}
