namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierBlur
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControlBlurStyle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBlurStyle;
        private DevExpress.XtraEditors.LabelControl labelControlEdgeStyle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEdgeStyle;
        private DevExpress.XtraEditors.LabelControl labelControlRadius;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlRadius;
        private DevExpress.XtraEditors.SpinEdit spinEditRadius;
        private DevExpress.XtraEditors.LabelControl labelControlStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlStrength;
        private DevExpress.XtraEditors.SpinEdit spinEditStrength;
        private DevExpress.XtraEditors.LabelControl labelControlPasses;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlPasses;
        private DevExpress.XtraEditors.SpinEdit spinEditPasses;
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
            this.labelControlBlurStyle = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditBlurStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlEdgeStyle = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditEdgeStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlRadius = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlRadius = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditRadius = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlStrength = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditStrength = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlPasses = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlPasses = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditPasses = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlurStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEdgeStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPasses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPasses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // labelControlBlurStyle
            //
            this.labelControlBlurStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlurStyle.Location = new System.Drawing.Point(796, 22);
            this.labelControlBlurStyle.Name = "labelControlBlurStyle";
            this.labelControlBlurStyle.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlurStyle.TabIndex = 10;
            this.labelControlBlurStyle.Text = "Style:";
            //
            // comboBoxEditBlurStyle
            //
            this.comboBoxEditBlurStyle.Location = new System.Drawing.Point(871, 20);
            this.comboBoxEditBlurStyle.Name = "comboBoxEditBlurStyle";
            this.comboBoxEditBlurStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBlurStyle.Size = new System.Drawing.Size(263, 20);
            this.comboBoxEditBlurStyle.TabIndex = 11;
            this.comboBoxEditBlurStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBlurStyle_SelectedIndexChanged);
            this.comboBoxEditBlurStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlEdgeStyle
            //
            this.labelControlEdgeStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlEdgeStyle.Location = new System.Drawing.Point(796, 51);
            this.labelControlEdgeStyle.Name = "labelControlEdgeStyle";
            this.labelControlEdgeStyle.Size = new System.Drawing.Size(69, 15);
            this.labelControlEdgeStyle.TabIndex = 12;
            this.labelControlEdgeStyle.Text = "Edge:";
            //
            // comboBoxEditEdgeStyle
            //
            this.comboBoxEditEdgeStyle.Location = new System.Drawing.Point(871, 49);
            this.comboBoxEditEdgeStyle.Name = "comboBoxEditEdgeStyle";
            this.comboBoxEditEdgeStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditEdgeStyle.Size = new System.Drawing.Size(263, 20);
            this.comboBoxEditEdgeStyle.TabIndex = 13;
            this.comboBoxEditEdgeStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEdgeStyle_SelectedIndexChanged);
            this.comboBoxEditEdgeStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlRadius
            //
            this.labelControlRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRadius.Location = new System.Drawing.Point(796, 80);
            this.labelControlRadius.Name = "labelControlRadius";
            this.labelControlRadius.Size = new System.Drawing.Size(69, 15);
            this.labelControlRadius.TabIndex = 14;
            this.labelControlRadius.Text = "Radius:";
            //
            // trackBarControlRadius
            //
            this.trackBarControlRadius.EditValue = null;
            this.trackBarControlRadius.Location = new System.Drawing.Point(871, 76);
            this.trackBarControlRadius.Name = "trackBarControlRadius";
            this.trackBarControlRadius.Properties.AutoSize = false;
            this.trackBarControlRadius.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlRadius.TabIndex = 15;
            this.trackBarControlRadius.ValueChanged += new System.EventHandler(this.trackBarControlRadius_ValueChanged);
            this.trackBarControlRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditRadius
            //
            this.spinEditRadius.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditRadius.Location = new System.Drawing.Point(1140, 78);
            this.spinEditRadius.Name = "spinEditRadius";
            this.spinEditRadius.Size = new System.Drawing.Size(100, 20);
            this.spinEditRadius.TabIndex = 16;
            this.spinEditRadius.ValueChanged += new System.EventHandler(this.spinEditRadius_ValueChanged);
            this.spinEditRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlStrength
            //
            this.labelControlStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStrength.Location = new System.Drawing.Point(796, 109);
            this.labelControlStrength.Name = "labelControlStrength";
            this.labelControlStrength.Size = new System.Drawing.Size(69, 15);
            this.labelControlStrength.TabIndex = 17;
            this.labelControlStrength.Text = "Strength:";
            //
            // trackBarControlStrength
            //
            this.trackBarControlStrength.EditValue = null;
            this.trackBarControlStrength.Location = new System.Drawing.Point(871, 105);
            this.trackBarControlStrength.Name = "trackBarControlStrength";
            this.trackBarControlStrength.Properties.AutoSize = false;
            this.trackBarControlStrength.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlStrength.TabIndex = 18;
            this.trackBarControlStrength.ValueChanged += new System.EventHandler(this.trackBarControlStrength_ValueChanged);
            this.trackBarControlStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditStrength
            //
            this.spinEditStrength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditStrength.Location = new System.Drawing.Point(1140, 107);
            this.spinEditStrength.Name = "spinEditStrength";
            this.spinEditStrength.Size = new System.Drawing.Size(100, 20);
            this.spinEditStrength.TabIndex = 19;
            this.spinEditStrength.ValueChanged += new System.EventHandler(this.spinEditStrength_ValueChanged);
            this.spinEditStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlPasses
            //
            this.labelControlPasses.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPasses.Location = new System.Drawing.Point(796, 138);
            this.labelControlPasses.Name = "labelControlPasses";
            this.labelControlPasses.Size = new System.Drawing.Size(69, 15);
            this.labelControlPasses.TabIndex = 20;
            this.labelControlPasses.Text = "Passes:";
            //
            // trackBarControlPasses
            //
            this.trackBarControlPasses.EditValue = null;
            this.trackBarControlPasses.Location = new System.Drawing.Point(871, 134);
            this.trackBarControlPasses.Name = "trackBarControlPasses";
            this.trackBarControlPasses.Properties.AutoSize = false;
            this.trackBarControlPasses.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlPasses.TabIndex = 21;
            this.trackBarControlPasses.ValueChanged += new System.EventHandler(this.trackBarControlPasses_ValueChanged);
            this.trackBarControlPasses.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditPasses
            //
            this.spinEditPasses.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditPasses.Location = new System.Drawing.Point(1140, 136);
            this.spinEditPasses.Name = "spinEditPasses";
            this.spinEditPasses.Size = new System.Drawing.Size(100, 20);
            this.spinEditPasses.TabIndex = 22;
            this.spinEditPasses.ValueChanged += new System.EventHandler(this.spinEditPasses_ValueChanged);
            this.spinEditPasses.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonOK
            //
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 23;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonCancel
            //
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 24;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonReset
            //
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 192);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 25;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonDefault
            //
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 221);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 26;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // progressBarControlBuild
            //
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 76);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 27;
            //
            // xucPreviewBitmapMain
            //
            this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 28;
            //
            // xformModifierBlur
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.labelControlBlurStyle);
            this.Controls.Add(this.comboBoxEditBlurStyle);
            this.Controls.Add(this.labelControlEdgeStyle);
            this.Controls.Add(this.comboBoxEditEdgeStyle);
            this.Controls.Add(this.labelControlRadius);
            this.Controls.Add(this.trackBarControlRadius);
            this.Controls.Add(this.spinEditRadius);
            this.Controls.Add(this.labelControlStrength);
            this.Controls.Add(this.trackBarControlStrength);
            this.Controls.Add(this.spinEditStrength);
            this.Controls.Add(this.labelControlPasses);
            this.Controls.Add(this.trackBarControlPasses);
            this.Controls.Add(this.spinEditPasses);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Name = "xformModifierBlur";
            this.Text = "Blur";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierBlur_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierBlur_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierBlur_Load);
            this.Shown += new System.EventHandler(this.xformModifierBlur_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformModifierBlur_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPasses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPasses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEdgeStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlurStyle.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
