namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierConvolution
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControlKernelSize;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditKernelSize;
        private DevExpress.XtraEditors.LabelControl labelControlDivisor;
        private DevExpress.XtraEditors.SpinEdit spinEditDivisor;
        private DevExpress.XtraEditors.LabelControl labelControlMultiplier;
        private DevExpress.XtraEditors.SpinEdit spinEditMultiplier;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoDivisor;
        private DevExpress.XtraEditors.CheckEdit checkEditSymmetrical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelKernel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControlKernelSize = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditKernelSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlDivisor = new DevExpress.XtraEditors.LabelControl();
            this.spinEditDivisor = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlMultiplier = new DevExpress.XtraEditors.LabelControl();
            this.spinEditMultiplier = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditAutoDivisor = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSymmetrical = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanelKernel = new System.Windows.Forms.TableLayoutPanel();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKernelSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDivisor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMultiplier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoDivisor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSymmetrical.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // labelControlKernelSize
            //
            this.labelControlKernelSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlKernelSize.Location = new System.Drawing.Point(796, 22);
            this.labelControlKernelSize.Name = "labelControlKernelSize";
            this.labelControlKernelSize.Size = new System.Drawing.Size(69, 15);
            this.labelControlKernelSize.TabIndex = 10;
            this.labelControlKernelSize.Text = "Kernel size:";
            //
            // comboBoxEditKernelSize
            //
            this.comboBoxEditKernelSize.Location = new System.Drawing.Point(871, 20);
            this.comboBoxEditKernelSize.Name = "comboBoxEditKernelSize";
            this.comboBoxEditKernelSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditKernelSize.Size = new System.Drawing.Size(263, 20);
            this.comboBoxEditKernelSize.TabIndex = 11;
            this.comboBoxEditKernelSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditKernelSize_SelectedIndexChanged);
            this.comboBoxEditKernelSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlDivisor
            //
            this.labelControlDivisor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDivisor.Location = new System.Drawing.Point(796, 51);
            this.labelControlDivisor.Name = "labelControlDivisor";
            this.labelControlDivisor.Size = new System.Drawing.Size(69, 15);
            this.labelControlDivisor.TabIndex = 12;
            this.labelControlDivisor.Text = "Divisor:";
            //
            // spinEditDivisor
            //
            this.spinEditDivisor.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditDivisor.Location = new System.Drawing.Point(871, 49);
            this.spinEditDivisor.Name = "spinEditDivisor";
            this.spinEditDivisor.Size = new System.Drawing.Size(100, 20);
            this.spinEditDivisor.TabIndex = 13;
            this.spinEditDivisor.ValueChanged += new System.EventHandler(this.spinEditDivisor_ValueChanged);
            this.spinEditDivisor.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlMultiplier
            //
            this.labelControlMultiplier.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMultiplier.Location = new System.Drawing.Point(796, 80);
            this.labelControlMultiplier.Name = "labelControlMultiplier";
            this.labelControlMultiplier.Size = new System.Drawing.Size(69, 15);
            this.labelControlMultiplier.TabIndex = 14;
            this.labelControlMultiplier.Text = "Multiplier:";
            //
            // spinEditMultiplier
            //
            this.spinEditMultiplier.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditMultiplier.Location = new System.Drawing.Point(871, 78);
            this.spinEditMultiplier.Name = "spinEditMultiplier";
            this.spinEditMultiplier.Size = new System.Drawing.Size(100, 20);
            this.spinEditMultiplier.TabIndex = 15;
            this.spinEditMultiplier.ValueChanged += new System.EventHandler(this.spinEditMultiplier_ValueChanged);
            this.spinEditMultiplier.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // checkEditAutoDivisor
            //
            this.checkEditAutoDivisor.Location = new System.Drawing.Point(869, 107);
            this.checkEditAutoDivisor.Name = "checkEditAutoDivisor";
            this.checkEditAutoDivisor.Properties.Caption = "Automatic divisor";
            this.checkEditAutoDivisor.Size = new System.Drawing.Size(263, 19);
            this.checkEditAutoDivisor.TabIndex = 16;
            this.checkEditAutoDivisor.CheckedChanged += new System.EventHandler(this.checkEditAutoDivisor_CheckedChanged);
            this.checkEditAutoDivisor.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // checkEditSymmetrical
            //
            this.checkEditSymmetrical.Location = new System.Drawing.Point(869, 136);
            this.checkEditSymmetrical.Name = "checkEditSymmetrical";
            this.checkEditSymmetrical.Properties.Caption = "Symmetrical";
            this.checkEditSymmetrical.Size = new System.Drawing.Size(263, 19);
            this.checkEditSymmetrical.TabIndex = 17;
            this.checkEditSymmetrical.CheckedChanged += new System.EventHandler(this.checkEditSymmetrical_CheckedChanged);
            this.checkEditSymmetrical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonOK
            //
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 18;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonCancel
            //
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 19;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonReset
            //
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 192);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 20;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonDefault
            //
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 221);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 21;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // progressBarControlBuild
            //
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 76);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 22;
            //
            // xucPreviewBitmapMain
            //
            this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 23;
            //
            // tableLayoutPanelKernel
            //
            this.tableLayoutPanelKernel.Location = new System.Drawing.Point(871, 166);
            this.tableLayoutPanelKernel.Name = "tableLayoutPanelKernel";
            this.tableLayoutPanelKernel.Size = new System.Drawing.Size(369, 369);
            this.tableLayoutPanelKernel.TabIndex = 40;
            //
            // xformModifierConvolution
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.labelControlKernelSize);
            this.Controls.Add(this.comboBoxEditKernelSize);
            this.Controls.Add(this.labelControlDivisor);
            this.Controls.Add(this.spinEditDivisor);
            this.Controls.Add(this.labelControlMultiplier);
            this.Controls.Add(this.spinEditMultiplier);
            this.Controls.Add(this.checkEditAutoDivisor);
            this.Controls.Add(this.checkEditSymmetrical);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Controls.Add(this.tableLayoutPanelKernel);
            this.Name = "xformModifierConvolution";
            this.Text = "Convolution Filter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierConvolution_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierConvolution_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierConvolution_Load);
            this.Shown += new System.EventHandler(this.xformModifierConvolution_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformModifierConvolution_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSymmetrical.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoDivisor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMultiplier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDivisor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditKernelSize.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
