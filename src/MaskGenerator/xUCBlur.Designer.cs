namespace QUAMERA.HMES.MaskGenerator
{
    partial class xUCBlur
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
            this.spinEditAmount = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlAmount = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlAmount = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSize = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlSize = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spinEditAmount
            // 
            this.spinEditAmount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditAmount.Location = new System.Drawing.Point(361, 36);
            this.spinEditAmount.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditAmount.Name = "spinEditAmount";
            this.spinEditAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditAmount.Size = new System.Drawing.Size(100, 20);
            this.spinEditAmount.TabIndex = 5;
            // 
            // trackBarControlAmount
            // 
            this.trackBarControlAmount.EditValue = null;
            this.trackBarControlAmount.Location = new System.Drawing.Point(84, 35);
            this.trackBarControlAmount.Name = "trackBarControlAmount";
            this.trackBarControlAmount.Properties.AutoSize = false;
            this.trackBarControlAmount.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlAmount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlAmount.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlAmount.TabIndex = 4;
            // 
            // labelControlAmount
            // 
            this.labelControlAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAmount.Location = new System.Drawing.Point(9, 38);
            this.labelControlAmount.Name = "labelControlAmount";
            this.labelControlAmount.Size = new System.Drawing.Size(69, 15);
            this.labelControlAmount.TabIndex = 3;
            this.labelControlAmount.Text = "Amount:";
            // 
            // spinEditSize
            // 
            this.spinEditSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSize.Location = new System.Drawing.Point(361, 10);
            this.spinEditSize.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditSize.Name = "spinEditSize";
            this.spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSize.Size = new System.Drawing.Size(100, 20);
            this.spinEditSize.TabIndex = 2;
            // 
            // trackBarControlSize
            // 
            this.trackBarControlSize.EditValue = null;
            this.trackBarControlSize.Location = new System.Drawing.Point(84, 9);
            this.trackBarControlSize.Name = "trackBarControlSize";
            this.trackBarControlSize.Properties.AutoSize = false;
            this.trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSize.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlSize.TabIndex = 1;
            // 
            // labelControlSize
            // 
            this.labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSize.Location = new System.Drawing.Point(9, 12);
            this.labelControlSize.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlSize.Name = "labelControlSize";
            this.labelControlSize.Size = new System.Drawing.Size(69, 15);
            this.labelControlSize.TabIndex = 0;
            this.labelControlSize.Text = "Size:";
            // 
            // xUCBlur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditAmount);
            this.Controls.Add(this.trackBarControlAmount);
            this.Controls.Add(this.labelControlAmount);
            this.Controls.Add(this.spinEditSize);
            this.Controls.Add(this.trackBarControlSize);
            this.Controls.Add(this.labelControlSize);
            this.Name = "xUCBlur";
            this.Size = new System.Drawing.Size(470, 66);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit spinEditAmount;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlAmount;
        private DevExpress.XtraEditors.LabelControl labelControlAmount;
        private DevExpress.XtraEditors.SpinEdit spinEditSize;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSize;
        private DevExpress.XtraEditors.LabelControl labelControlSize;
    }
}
