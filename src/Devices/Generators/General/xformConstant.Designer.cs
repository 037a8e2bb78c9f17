namespace QUAMERA.HMES.Devices.Generators.General
{
    partial class xformConstant
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControlValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlValue;
        private DevExpress.XtraEditors.SpinEdit spinEditValue;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControlValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditValue = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // labelControlValue
            //
            this.labelControlValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlValue.Location = new System.Drawing.Point(796, 22);
            this.labelControlValue.Name = "labelControlValue";
            this.labelControlValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlValue.TabIndex = 10;
            this.labelControlValue.Text = "Value:";
            //
            // trackBarControlValue
            //
            this.trackBarControlValue.EditValue = null;
            this.trackBarControlValue.Location = new System.Drawing.Point(871, 18);
            this.trackBarControlValue.Name = "trackBarControlValue";
            this.trackBarControlValue.Properties.AutoSize = false;
            this.trackBarControlValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlValue.TabIndex = 11;
            this.trackBarControlValue.ValueChanged += new System.EventHandler(this.trackBarControlValue_ValueChanged);
            this.trackBarControlValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditValue
            //
            this.spinEditValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditValue.Location = new System.Drawing.Point(1140, 20);
            this.spinEditValue.Name = "spinEditValue";
            this.spinEditValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditValue.TabIndex = 12;
            this.spinEditValue.ValueChanged += new System.EventHandler(this.spinEditValue_ValueChanged);
            this.spinEditValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonOK
            //
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 13;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonCancel
            //
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 14;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonReset
            //
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 192);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 15;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonDefault
            //
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 221);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 16;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // progressBarControlBuild
            //
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 76);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 17;
            //
            // xucPreviewBitmapMain
            //
            this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 18;
            //
            // xformConstant
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.labelControlValue);
            this.Controls.Add(this.trackBarControlValue);
            this.Controls.Add(this.spinEditValue);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Name = "xformConstant";
            this.Text = "Constant";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformConstant_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformConstant_FormClosed);
            this.Load += new System.EventHandler(this.xformConstant_Load);
            this.Shown += new System.EventHandler(this.xformConstant_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformConstant_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlValue)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
