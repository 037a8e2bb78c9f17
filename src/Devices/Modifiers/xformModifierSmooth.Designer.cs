namespace QUAMERA.HMES.Devices.Modifiers
{
    #region



    #endregion

    internal partial class xformModifierSmooth
    {
        #region Private Fields - Designer Controls

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlStrength;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothSize;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothStyle;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.LabelControl labelControlPasses;
        private DevExpress.XtraEditors.LabelControl labelControlEdgeStyle;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.LabelControl labelControlNotePreviewType;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothStyle;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditEdgeStyle;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothSize;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlStrength;
        private DevExpress.XtraEditors.SpinEdit spinEditStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlPasses;
        private DevExpress.XtraEditors.SpinEdit spinEditPasses;

        #endregion

        #region Protected Properties

        protected override bool SupportAdvancedTitlePainting => false;

        #endregion

        #region Protected Methods - Dispose

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))      components.Dispose();
            
            base.Dispose(disposing);
        }

        #endregion

        #region private assembly - Designer generated Methods - InitializeComponent

        private void InitializeComponent()
        {
            this.labelControlStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothStyle = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.labelControlPasses = new DevExpress.XtraEditors.LabelControl();
            this.labelControlEdgeStyle = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlNotePreviewType = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.comboBoxEditSmoothStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditEdgeStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControlSmoothSize = new DevExpress.XtraEditors.TrackBarControl();
            this.comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControlStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlPasses = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditPasses = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEdgeStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPasses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPasses.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlStrength
            // 
            this.labelControlStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStrength.Location = new System.Drawing.Point(826, 105);
            this.labelControlStrength.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelControlStrength.Name = "labelControlStrength";
            this.labelControlStrength.Size = new System.Drawing.Size(53, 15);
            this.labelControlStrength.TabIndex = 15;
            this.labelControlStrength.Text = "Strength:";
            // 
            // labelControlSmoothSize
            // 
            this.labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmoothSize.Location = new System.Drawing.Point(826, 76);
            this.labelControlSmoothSize.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelControlSmoothSize.Name = "labelControlSmoothSize";
            this.labelControlSmoothSize.Size = new System.Drawing.Size(53, 15);
            this.labelControlSmoothSize.TabIndex = 12;
            this.labelControlSmoothSize.Text = "Size:";
            // 
            // labelControlSmoothStyle
            // 
            this.labelControlSmoothStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmoothStyle.Location = new System.Drawing.Point(826, 22);
            this.labelControlSmoothStyle.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlSmoothStyle.Name = "labelControlSmoothStyle";
            this.labelControlSmoothStyle.Size = new System.Drawing.Size(53, 15);
            this.labelControlSmoothStyle.TabIndex = 8;
            this.labelControlSmoothStyle.Text = "Style:";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 7;
            // 
            // labelControlPasses
            // 
            this.labelControlPasses.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlPasses.Location = new System.Drawing.Point(826, 134);
            this.labelControlPasses.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelControlPasses.Name = "labelControlPasses";
            this.labelControlPasses.Size = new System.Drawing.Size(53, 15);
            this.labelControlPasses.TabIndex = 18;
            this.labelControlPasses.Text = "Passes:";
            // 
            // labelControlEdgeStyle
            // 
            this.labelControlEdgeStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlEdgeStyle.Location = new System.Drawing.Point(826, 47);
            this.labelControlEdgeStyle.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.labelControlEdgeStyle.Name = "labelControlEdgeStyle";
            this.labelControlEdgeStyle.Size = new System.Drawing.Size(53, 15);
            this.labelControlEdgeStyle.TabIndex = 10;
            this.labelControlEdgeStyle.Text = "Edge:";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 221);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 6;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 192);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 5;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 151);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 4;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 122);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 3;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // labelControlNotePreviewType
            // 
            this.labelControlNotePreviewType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlNotePreviewType.Location = new System.Drawing.Point(826, 185);
            this.labelControlNotePreviewType.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.labelControlNotePreviewType.Name = "labelControlNotePreviewType";
            this.labelControlNotePreviewType.Size = new System.Drawing.Size(424, 15);
            this.labelControlNotePreviewType.TabIndex = 21;
            this.labelControlNotePreviewType.Text = "-";
            // 
            // progressBarControlBuild
            // 
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 76);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 2;
            // 
            // comboBoxEditSmoothStyle
            // 
            this.comboBoxEditSmoothStyle.Location = new System.Drawing.Point(885, 19);
            this.comboBoxEditSmoothStyle.Name = "comboBoxEditSmoothStyle";
            this.comboBoxEditSmoothStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSmoothStyle.Size = new System.Drawing.Size(128, 20);
            this.comboBoxEditSmoothStyle.TabIndex = 9;
            this.comboBoxEditSmoothStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSmoothStyle_SelectedIndexChanged);
            this.comboBoxEditSmoothStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSmoothStyle_HelpRequested);
            // 
            // comboBoxEditEdgeStyle
            // 
            this.comboBoxEditEdgeStyle.Location = new System.Drawing.Point(885, 45);
            this.comboBoxEditEdgeStyle.Name = "comboBoxEditEdgeStyle";
            this.comboBoxEditEdgeStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditEdgeStyle.Size = new System.Drawing.Size(128, 20);
            this.comboBoxEditEdgeStyle.TabIndex = 11;
            this.comboBoxEditEdgeStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditEdgeStyle_SelectedIndexChanged);
            this.comboBoxEditEdgeStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditEdgeStyle_HelpRequested);
            // 
            // trackBarControlSmoothSize
            // 
            this.trackBarControlSmoothSize.EditValue = null;
            this.trackBarControlSmoothSize.Location = new System.Drawing.Point(885, 71);
            this.trackBarControlSmoothSize.Name = "trackBarControlSmoothSize";
            this.trackBarControlSmoothSize.Properties.AutoSize = false;
            this.trackBarControlSmoothSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSmoothSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSmoothSize.Size = new System.Drawing.Size(300, 23);
            this.trackBarControlSmoothSize.TabIndex = 13;
            this.trackBarControlSmoothSize.ValueChanged += new System.EventHandler(this.trackBarControlSmoothSize_ValueChanged);
            this.trackBarControlSmoothSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSmoothSize_HelpRequested);
            // 
            // comboBoxEditSmoothSize
            // 
            this.comboBoxEditSmoothSize.Location = new System.Drawing.Point(1191, 74);
            this.comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
            this.comboBoxEditSmoothSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSmoothSize.Size = new System.Drawing.Size(59, 20);
            this.comboBoxEditSmoothSize.TabIndex = 14;
            this.comboBoxEditSmoothSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSmoothSize_SelectedIndexChanged);
            this.comboBoxEditSmoothSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSmoothSize_HelpRequested);
            // 
            // trackBarControlStrength
            // 
            this.trackBarControlStrength.EditValue = null;
            this.trackBarControlStrength.Location = new System.Drawing.Point(885, 100);
            this.trackBarControlStrength.Name = "trackBarControlStrength";
            this.trackBarControlStrength.Properties.AutoSize = false;
            this.trackBarControlStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlStrength.Size = new System.Drawing.Size(300, 23);
            this.trackBarControlStrength.TabIndex = 16;
            this.trackBarControlStrength.ValueChanged += new System.EventHandler(this.trackBarControlStrength_ValueChanged);
            this.trackBarControlStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlStrength_HelpRequested);
            // 
            // spinEditStrength
            // 
            this.spinEditStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditStrength.Location = new System.Drawing.Point(1191, 103);
            this.spinEditStrength.Name = "spinEditStrength";
            this.spinEditStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditStrength.Size = new System.Drawing.Size(59, 20);
            this.spinEditStrength.TabIndex = 17;
            this.spinEditStrength.ValueChanged += new System.EventHandler(this.spinEditStrength_ValueChanged);
            this.spinEditStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStrength_HelpRequested);
            // 
            // trackBarControlPasses
            // 
            this.trackBarControlPasses.EditValue = null;
            this.trackBarControlPasses.Location = new System.Drawing.Point(885, 129);
            this.trackBarControlPasses.Name = "trackBarControlPasses";
            this.trackBarControlPasses.Properties.AutoSize = false;
            this.trackBarControlPasses.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlPasses.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlPasses.Size = new System.Drawing.Size(300, 23);
            this.trackBarControlPasses.TabIndex = 19;
            this.trackBarControlPasses.ValueChanged += new System.EventHandler(this.trackBarControlPasses_ValueChanged);
            this.trackBarControlPasses.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlPasses_HelpRequested);
            // 
            // spinEditPasses
            // 
            this.spinEditPasses.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditPasses.Location = new System.Drawing.Point(1191, 132);
            this.spinEditPasses.Name = "spinEditPasses";
            this.spinEditPasses.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditPasses.Size = new System.Drawing.Size(59, 20);
            this.spinEditPasses.TabIndex = 20;
            this.spinEditPasses.ValueChanged += new System.EventHandler(this.spinEditPasses_ValueChanged);
            this.spinEditPasses.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditPasses_HelpRequested);
            // 
            // xformModifierSmooth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.spinEditPasses);
            this.Controls.Add(this.trackBarControlPasses);
            this.Controls.Add(this.spinEditStrength);
            this.Controls.Add(this.trackBarControlStrength);
            this.Controls.Add(this.comboBoxEditSmoothSize);
            this.Controls.Add(this.trackBarControlSmoothSize);
            this.Controls.Add(this.comboBoxEditEdgeStyle);
            this.Controls.Add(this.comboBoxEditSmoothStyle);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.labelControlNotePreviewType);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlEdgeStyle);
            this.Controls.Add(this.labelControlPasses);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Controls.Add(this.labelControlSmoothStyle);
            this.Controls.Add(this.labelControlSmoothSize);
            this.Controls.Add(this.labelControlStrength);
            this.Name = "xformModifierSmooth";
            this.Text = "Smooth";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formModifierSmooth_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formModifierSmooth_FormClosed);
            this.Load += new System.EventHandler(this.formModifierSmooth_Load);
            this.Shown += new System.EventHandler(this.formModifierSmooth_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditEdgeStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPasses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlPasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPasses.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
