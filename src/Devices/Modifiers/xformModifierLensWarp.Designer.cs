namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierLensWarp
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControlWarpType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditWarpType;
        private DevExpress.XtraEditors.LabelControl labelControlParameter1;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlParameter1;
        private DevExpress.XtraEditors.SpinEdit spinEditParameter1;
        private DevExpress.XtraEditors.LabelControl labelControlParameter2;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlParameter2;
        private DevExpress.XtraEditors.SpinEdit spinEditParameter2;
        private DevExpress.XtraEditors.LabelControl labelControlSuperSample;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSuperSample;
        private DevExpress.XtraEditors.SpinEdit spinEditSuperSample;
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
            this.labelControlWarpType = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditWarpType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlParameter1 = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlParameter1 = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditParameter1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlParameter2 = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlParameter2 = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditParameter2 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlSuperSample = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlSuperSample = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditSuperSample = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWarpType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlParameter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlParameter1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditParameter1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlParameter2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlParameter2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditParameter2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSuperSample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSuperSample.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSuperSample.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // labelControlWarpType
            //
            this.labelControlWarpType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlWarpType.Location = new System.Drawing.Point(796, 22);
            this.labelControlWarpType.Name = "labelControlWarpType";
            this.labelControlWarpType.Size = new System.Drawing.Size(69, 15);
            this.labelControlWarpType.TabIndex = 10;
            this.labelControlWarpType.Text = "Type:";
            //
            // comboBoxEditWarpType
            //
            this.comboBoxEditWarpType.Location = new System.Drawing.Point(871, 20);
            this.comboBoxEditWarpType.Name = "comboBoxEditWarpType";
            this.comboBoxEditWarpType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditWarpType.Size = new System.Drawing.Size(263, 20);
            this.comboBoxEditWarpType.TabIndex = 11;
            this.comboBoxEditWarpType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditWarpType_SelectedIndexChanged);
            this.comboBoxEditWarpType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlParameter1
            //
            this.labelControlParameter1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlParameter1.Location = new System.Drawing.Point(796, 51);
            this.labelControlParameter1.Name = "labelControlParameter1";
            this.labelControlParameter1.Size = new System.Drawing.Size(69, 15);
            this.labelControlParameter1.TabIndex = 12;
            this.labelControlParameter1.Text = "Parameter 1:";
            //
            // trackBarControlParameter1
            //
            this.trackBarControlParameter1.EditValue = null;
            this.trackBarControlParameter1.Location = new System.Drawing.Point(871, 47);
            this.trackBarControlParameter1.Name = "trackBarControlParameter1";
            this.trackBarControlParameter1.Properties.AutoSize = false;
            this.trackBarControlParameter1.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlParameter1.TabIndex = 13;
            this.trackBarControlParameter1.ValueChanged += new System.EventHandler(this.trackBarControlParameter1_ValueChanged);
            this.trackBarControlParameter1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditParameter1
            //
            this.spinEditParameter1.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditParameter1.Location = new System.Drawing.Point(1140, 49);
            this.spinEditParameter1.Name = "spinEditParameter1";
            this.spinEditParameter1.Size = new System.Drawing.Size(100, 20);
            this.spinEditParameter1.TabIndex = 14;
            this.spinEditParameter1.ValueChanged += new System.EventHandler(this.spinEditParameter1_ValueChanged);
            this.spinEditParameter1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlParameter2
            //
            this.labelControlParameter2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlParameter2.Location = new System.Drawing.Point(796, 80);
            this.labelControlParameter2.Name = "labelControlParameter2";
            this.labelControlParameter2.Size = new System.Drawing.Size(69, 15);
            this.labelControlParameter2.TabIndex = 15;
            this.labelControlParameter2.Text = "Parameter 2:";
            //
            // trackBarControlParameter2
            //
            this.trackBarControlParameter2.EditValue = null;
            this.trackBarControlParameter2.Location = new System.Drawing.Point(871, 76);
            this.trackBarControlParameter2.Name = "trackBarControlParameter2";
            this.trackBarControlParameter2.Properties.AutoSize = false;
            this.trackBarControlParameter2.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlParameter2.TabIndex = 16;
            this.trackBarControlParameter2.ValueChanged += new System.EventHandler(this.trackBarControlParameter2_ValueChanged);
            this.trackBarControlParameter2.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditParameter2
            //
            this.spinEditParameter2.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditParameter2.Location = new System.Drawing.Point(1140, 78);
            this.spinEditParameter2.Name = "spinEditParameter2";
            this.spinEditParameter2.Size = new System.Drawing.Size(100, 20);
            this.spinEditParameter2.TabIndex = 17;
            this.spinEditParameter2.ValueChanged += new System.EventHandler(this.spinEditParameter2_ValueChanged);
            this.spinEditParameter2.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlSuperSample
            //
            this.labelControlSuperSample.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSuperSample.Location = new System.Drawing.Point(796, 109);
            this.labelControlSuperSample.Name = "labelControlSuperSample";
            this.labelControlSuperSample.Size = new System.Drawing.Size(69, 15);
            this.labelControlSuperSample.TabIndex = 18;
            this.labelControlSuperSample.Text = "Supersample:";
            //
            // trackBarControlSuperSample
            //
            this.trackBarControlSuperSample.EditValue = null;
            this.trackBarControlSuperSample.Location = new System.Drawing.Point(871, 105);
            this.trackBarControlSuperSample.Name = "trackBarControlSuperSample";
            this.trackBarControlSuperSample.Properties.AutoSize = false;
            this.trackBarControlSuperSample.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlSuperSample.TabIndex = 19;
            this.trackBarControlSuperSample.ValueChanged += new System.EventHandler(this.trackBarControlSuperSample_ValueChanged);
            this.trackBarControlSuperSample.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditSuperSample
            //
            this.spinEditSuperSample.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditSuperSample.Location = new System.Drawing.Point(1140, 107);
            this.spinEditSuperSample.Name = "spinEditSuperSample";
            this.spinEditSuperSample.Size = new System.Drawing.Size(100, 20);
            this.spinEditSuperSample.TabIndex = 20;
            this.spinEditSuperSample.ValueChanged += new System.EventHandler(this.spinEditSuperSample_ValueChanged);
            this.spinEditSuperSample.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonOK
            //
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 21;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonCancel
            //
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 22;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonReset
            //
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 192);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 23;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonDefault
            //
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 221);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 24;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // progressBarControlBuild
            //
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 76);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 25;
            //
            // xucPreviewBitmapMain
            //
            this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 26;
            //
            // xformModifierLensWarp
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.labelControlWarpType);
            this.Controls.Add(this.comboBoxEditWarpType);
            this.Controls.Add(this.labelControlParameter1);
            this.Controls.Add(this.trackBarControlParameter1);
            this.Controls.Add(this.spinEditParameter1);
            this.Controls.Add(this.labelControlParameter2);
            this.Controls.Add(this.trackBarControlParameter2);
            this.Controls.Add(this.spinEditParameter2);
            this.Controls.Add(this.labelControlSuperSample);
            this.Controls.Add(this.trackBarControlSuperSample);
            this.Controls.Add(this.spinEditSuperSample);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Name = "xformModifierLensWarp";
            this.Text = "Lens Warp";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierLensWarp_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierLensWarp_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierLensWarp_Load);
            this.Shown += new System.EventHandler(this.xformModifierLensWarp_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformModifierLensWarp_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSuperSample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSuperSample.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSuperSample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditParameter2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlParameter2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlParameter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditParameter1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlParameter1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlParameter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditWarpType.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
