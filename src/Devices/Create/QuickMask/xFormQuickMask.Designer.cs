namespace QUAMERA.HMES.Devices.Create.QuickMask
{
    partial class xFormQuickMask
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.backbufferPanel1 = new QUAMERA.HMES.WinForms.Controls.BackbufferPanel();
            this.trackBarControlLeft = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditLeft = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlLeft = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControl1 = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // backbufferPanel1
            // 
            this.backbufferPanel1.Location = new System.Drawing.Point(12, 12);
            this.backbufferPanel1.Name = "backbufferPanel1";
            this.backbufferPanel1.Size = new System.Drawing.Size(768, 768);
            this.backbufferPanel1.TabIndex = 0;
            // 
            // trackBarControlLeft
            // 
            this.trackBarControlLeft.EditValue = null;
            this.trackBarControlLeft.Location = new System.Drawing.Point(899, 12);
            this.trackBarControlLeft.Name = "trackBarControlLeft";
            this.trackBarControlLeft.Properties.AutoSize = false;
            this.trackBarControlLeft.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlLeft.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlLeft.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlLeft.TabIndex = 4;
            // 
            // spinEditLeft
            // 
            this.spinEditLeft.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLeft.Location = new System.Drawing.Point(1089, 12);
            this.spinEditLeft.Name = "spinEditLeft";
            this.spinEditLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLeft.Size = new System.Drawing.Size(100, 20);
            this.spinEditLeft.TabIndex = 5;
            // 
            // labelControlLeft
            // 
            this.labelControlLeft.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlLeft.Location = new System.Drawing.Point(818, 13);
            this.labelControlLeft.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlLeft.Name = "labelControlLeft";
            this.labelControlLeft.Size = new System.Drawing.Size(75, 17);
            this.labelControlLeft.TabIndex = 3;
            this.labelControlLeft.Text = "Brush color:";
            // 
            // trackBarControl1
            // 
            this.trackBarControl1.EditValue = null;
            this.trackBarControl1.Location = new System.Drawing.Point(899, 38);
            this.trackBarControl1.Name = "trackBarControl1";
            this.trackBarControl1.Properties.AutoSize = false;
            this.trackBarControl1.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControl1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControl1.Size = new System.Drawing.Size(184, 20);
            this.trackBarControl1.TabIndex = 7;
            // 
            // spinEdit1
            // 
            this.spinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit1.Location = new System.Drawing.Point(1089, 38);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit1.Size = new System.Drawing.Size(100, 20);
            this.spinEdit1.TabIndex = 8;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl1.Location = new System.Drawing.Point(818, 39);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 17);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Brush size:";
            // 
            // xFormQuickMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1298, 798);
            this.Controls.Add(this.trackBarControl1);
            this.Controls.Add(this.spinEdit1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.trackBarControlLeft);
            this.Controls.Add(this.spinEditLeft);
            this.Controls.Add(this.labelControlLeft);
            this.Controls.Add(this.backbufferPanel1);
            this.Name = "xFormQuickMask";
            this.Text = "Mask Paint";
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private HMES.WinForms.Controls.BackbufferPanel backbufferPanel1;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLeft;
        private DevExpress.XtraEditors.SpinEdit spinEditLeft;
        private DevExpress.XtraEditors.LabelControl labelControlLeft;
        private DevExpress.XtraEditors.TrackBarControl trackBarControl1;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
