namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierContrast
    {
        private System.ComponentModel.IContainer components = null;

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
            labelControlContrast = new DevExpress.XtraEditors.LabelControl();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            trackBarControlContrast = new DevExpress.XtraEditors.TrackBarControl();
            spinEditContrast = new DevExpress.XtraEditors.SpinEdit();
            xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            altitudePanelMain = new QUAMERA.HMES.WinForms.Controls.AltitudePanel();
            ((System.ComponentModel.ISupportInitialize)trackBarControlContrast).BeginInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlContrast.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEditContrast.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControlContrast
            // 
            labelControlContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControlContrast.Location = new System.Drawing.Point(824, 22);
            labelControlContrast.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            labelControlContrast.Name = "labelControlContrast";
            labelControlContrast.Size = new System.Drawing.Size(65, 15);
            labelControlContrast.TabIndex = 9;
            labelControlContrast.Text = "Contrast:";
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            simpleButtonCancel.TabIndex = 1;
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.HelpRequested += simpleButtonCancel_HelpRequested;
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            simpleButtonOK.TabIndex = 0;
            simpleButtonOK.Text = "OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            simpleButtonOK.HelpRequested += simpleButtonOK_HelpRequested;
            // 
            // simpleButtonDefault
            // 
            simpleButtonDefault.Location = new System.Drawing.Point(1285, 246);
            simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            simpleButtonDefault.Name = "simpleButtonDefault";
            simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            simpleButtonDefault.TabIndex = 6;
            simpleButtonDefault.Text = "Default";
            simpleButtonDefault.Click += simpleButtonDefault_Click;
            simpleButtonDefault.HelpRequested += simpleButtonDefault_HelpRequested;
            // 
            // simpleButtonReset
            // 
            simpleButtonReset.Location = new System.Drawing.Point(1285, 217);
            simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            simpleButtonReset.Name = "simpleButtonReset";
            simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            simpleButtonReset.TabIndex = 5;
            simpleButtonReset.Text = "Reset";
            simpleButtonReset.Click += simpleButtonReset_Click;
            simpleButtonReset.HelpRequested += simpleButtonReset_HelpRequested;
            // 
            // simpleButtonPaste
            // 
            simpleButtonPaste.Location = new System.Drawing.Point(1285, 176);
            simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            simpleButtonPaste.Name = "simpleButtonPaste";
            simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            simpleButtonPaste.TabIndex = 4;
            simpleButtonPaste.Text = "Paste";
            simpleButtonPaste.Click += simpleButtonPaste_Click;
            simpleButtonPaste.HelpRequested += simpleButtonPaste_HelpRequested;
            // 
            // simpleButtonCopy
            // 
            simpleButtonCopy.Location = new System.Drawing.Point(1285, 147);
            simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            simpleButtonCopy.Name = "simpleButtonCopy";
            simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            simpleButtonCopy.TabIndex = 3;
            simpleButtonCopy.Text = "Copy";
            simpleButtonCopy.Click += simpleButtonCopy_Click;
            simpleButtonCopy.HelpRequested += simpleButtonCopy_HelpRequested;
            // 
            // trackBarControlContrast
            // 
            trackBarControlContrast.EditValue = null;
            trackBarControlContrast.Location = new System.Drawing.Point(895, 17);
            trackBarControlContrast.Name = "trackBarControlContrast";
            trackBarControlContrast.Properties.AutoSize = false;
            trackBarControlContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
            trackBarControlContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarControlContrast.Size = new System.Drawing.Size(272, 31);
            trackBarControlContrast.TabIndex = 10;
            trackBarControlContrast.ValueChanged += trackBarControlContrast_ValueChanged;
            trackBarControlContrast.HelpRequested += trackBarControlContrast_HelpRequested;
            // 
            // spinEditContrast
            // 
            spinEditContrast.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEditContrast.Location = new System.Drawing.Point(1173, 20);
            spinEditContrast.Name = "spinEditContrast";
            spinEditContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEditContrast.Size = new System.Drawing.Size(79, 20);
            spinEditContrast.TabIndex = 11;
            spinEditContrast.ValueChanged += spinEditContrast_ValueChanged;
            spinEditContrast.HelpRequested += spinEditContrast_HelpRequested;
            // 
            // xucPreviewBitmapMain
            // 
            xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            xucPreviewBitmapMain.TabIndex = 7;
            // 
            // simpleButtonPreview
            // 
            simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
            simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            simpleButtonPreview.Name = "simpleButtonPreview";
            simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            simpleButtonPreview.TabIndex = 2;
            simpleButtonPreview.Text = "Preview";
            simpleButtonPreview.Click += simpleButtonPreview_Click;
            simpleButtonPreview.HelpRequested += simpleButtonPreview_HelpRequested;
            // 
            // altitudePanelMain
            // 
            altitudePanelMain.Location = new System.Drawing.Point(790, 12);
            altitudePanelMain.Name = "altitudePanelMain";
            altitudePanelMain.Size = new System.Drawing.Size(16, 846);
            altitudePanelMain.TabIndex = 8;
            // 
            // xformModifierContrast
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1378, 868);
            Controls.Add(altitudePanelMain);
            Controls.Add(simpleButtonPreview);
            Controls.Add(xucPreviewBitmapMain);
            Controls.Add(spinEditContrast);
            Controls.Add(trackBarControlContrast);
            Controls.Add(simpleButtonDefault);
            Controls.Add(simpleButtonReset);
            Controls.Add(simpleButtonPaste);
            Controls.Add(simpleButtonCopy);
            Controls.Add(simpleButtonCancel);
            Controls.Add(simpleButtonOK);
            Controls.Add(labelControlContrast);
            Name = "xformModifierContrast";
            Text = "Contrast";
            FormClosing += xformModifierContrast_FormClosing;
            FormClosed += xformModifierContrast_FormClosed;
            Load += xformModifierContrast_Load;
            Shown += xformModifierContrast_Shown;
            KeyDown += xformModifierContrast_KeyDown;
            ((System.ComponentModel.ISupportInitialize)trackBarControlContrast.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)trackBarControlContrast).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEditContrast.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlContrast;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlContrast;
        private DevExpress.XtraEditors.SpinEdit spinEditContrast;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private QUAMERA.HMES.WinForms.Controls.AltitudePanel altitudePanelMain;

    }
}
