namespace QUAMERA.HMES.Devices.Weightmap
{
    internal partial class xformExtractorDirection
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
            this.xucPreviewMaskMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewMask();
            this.labelControlDirectionFlatThreshold = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDirectionDirection = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDirectionFalloff = new DevExpress.XtraEditors.LabelControl();
            this.marqueeProgressBarControlBuild = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditDirectionType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlDirectionType = new DevExpress.XtraEditors.LabelControl();
            this.checkEditDirectionInvert = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditDirectionFalloff = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditDirectionFlatThreshold = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlDirectionFalloff = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlDirectionFlatThreshold = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlDirectionDirection = new DevExpress.XtraEditors.TrackBarControl();
            this.comboBoxEditDirectionDirection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupControlSmooth = new DevExpress.XtraEditors.GroupControl();
            this.spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlSmoothSize = new DevExpress.XtraEditors.TrackBarControl();
            this.checkEditSmoothBypass = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlSmoothSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothStrength = new DevExpress.XtraEditors.LabelControl();
            this.groupControlFileOutput = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditFileAlpha = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileAlpha = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
            this.groupControlParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDirectionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDirectionInvert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionFlatThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFalloff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFalloff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFlatThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFlatThreshold.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDirectionDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).BeginInit();
            this.groupControlSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSmoothBypass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).BeginInit();
            this.groupControlFileOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xucPreviewMaskMain
            // 
            this.xucPreviewMaskMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewMaskMain.Name = "xucPreviewMaskMain";
            this.xucPreviewMaskMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewMaskMain.TabIndex = 7;
            // 
            // labelControlDirectionFlatThreshold
            // 
            this.labelControlDirectionFlatThreshold.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDirectionFlatThreshold.Location = new System.Drawing.Point(11, 88);
            this.labelControlDirectionFlatThreshold.Name = "labelControlDirectionFlatThreshold";
            this.labelControlDirectionFlatThreshold.Size = new System.Drawing.Size(56, 15);
            this.labelControlDirectionFlatThreshold.TabIndex = 5;
            this.labelControlDirectionFlatThreshold.Text = "Flat:";
            // 
            // labelControlDirectionDirection
            // 
            this.labelControlDirectionDirection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDirectionDirection.Location = new System.Drawing.Point(11, 62);
            this.labelControlDirectionDirection.Name = "labelControlDirectionDirection";
            this.labelControlDirectionDirection.Size = new System.Drawing.Size(56, 15);
            this.labelControlDirectionDirection.TabIndex = 2;
            this.labelControlDirectionDirection.Text = "Direction:";
            // 
            // labelControlDirectionFalloff
            // 
            this.labelControlDirectionFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDirectionFalloff.Location = new System.Drawing.Point(11, 114);
            this.labelControlDirectionFalloff.Name = "labelControlDirectionFalloff";
            this.labelControlDirectionFalloff.Size = new System.Drawing.Size(56, 15);
            this.labelControlDirectionFalloff.TabIndex = 8;
            this.labelControlDirectionFalloff.Text = "Falloff:";
            // 
            // marqueeProgressBarControlBuild
            // 
            this.marqueeProgressBarControlBuild.EditValue = 0;
            this.marqueeProgressBarControlBuild.Location = new System.Drawing.Point(1285, 91);
            this.marqueeProgressBarControlBuild.Name = "marqueeProgressBarControlBuild";
            this.marqueeProgressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.marqueeProgressBarControlBuild.TabIndex = 2;
            // 
            // simpleButtonPreview
            // 
            this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 62);
            this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            this.simpleButtonPreview.Name = "simpleButtonPreview";
            this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPreview.TabIndex = 1;
            this.simpleButtonPreview.Text = "Preview";
            this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
            this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 239);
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
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 210);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 5;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 166);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 4;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 137);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 3;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // groupControlParameters
            // 
            this.groupControlParameters.Controls.Add(this.comboBoxEditDirectionType);
            this.groupControlParameters.Controls.Add(this.labelControlDirectionType);
            this.groupControlParameters.Controls.Add(this.checkEditDirectionInvert);
            this.groupControlParameters.Controls.Add(this.spinEditDirectionFalloff);
            this.groupControlParameters.Controls.Add(this.spinEditDirectionFlatThreshold);
            this.groupControlParameters.Controls.Add(this.trackBarControlDirectionFalloff);
            this.groupControlParameters.Controls.Add(this.trackBarControlDirectionFlatThreshold);
            this.groupControlParameters.Controls.Add(this.trackBarControlDirectionDirection);
            this.groupControlParameters.Controls.Add(this.comboBoxEditDirectionDirection);
            this.groupControlParameters.Controls.Add(this.labelControlDirectionDirection);
            this.groupControlParameters.Controls.Add(this.labelControlDirectionFalloff);
            this.groupControlParameters.Controls.Add(this.labelControlDirectionFlatThreshold);
            this.groupControlParameters.Location = new System.Drawing.Point(796, 19);
            this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.groupControlParameters.Name = "groupControlParameters";
            this.groupControlParameters.Size = new System.Drawing.Size(456, 170);
            this.groupControlParameters.TabIndex = 8;
            this.groupControlParameters.Text = "Parameters";
            // 
            // comboBoxEditDirectionType
            // 
            this.comboBoxEditDirectionType.Location = new System.Drawing.Point(73, 33);
            this.comboBoxEditDirectionType.Name = "comboBoxEditDirectionType";
            this.comboBoxEditDirectionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDirectionType.Size = new System.Drawing.Size(79, 20);
            this.comboBoxEditDirectionType.TabIndex = 1;
            this.comboBoxEditDirectionType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDirectionType_SelectedIndexChanged);
            this.comboBoxEditDirectionType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditDirectionType_HelpRequested);
            // 
            // labelControlDirectionType
            // 
            this.labelControlDirectionType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDirectionType.Location = new System.Drawing.Point(11, 35);
            this.labelControlDirectionType.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlDirectionType.Name = "labelControlDirectionType";
            this.labelControlDirectionType.Size = new System.Drawing.Size(56, 15);
            this.labelControlDirectionType.TabIndex = 0;
            this.labelControlDirectionType.Text = "Sides:";
            // 
            // checkEditDirectionInvert
            // 
            this.checkEditDirectionInvert.Location = new System.Drawing.Point(11, 140);
            this.checkEditDirectionInvert.Name = "checkEditDirectionInvert";
            this.checkEditDirectionInvert.Properties.Caption = "Invert";
            this.checkEditDirectionInvert.Size = new System.Drawing.Size(75, 20);
            this.checkEditDirectionInvert.TabIndex = 11;
            this.checkEditDirectionInvert.CheckedChanged += new System.EventHandler(this.checkEditDirectionInvert_CheckedChanged);
            this.checkEditDirectionInvert.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditDirectionInvert_HelpRequested);
            // 
            // spinEditDirectionFalloff
            // 
            this.spinEditDirectionFalloff.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDirectionFalloff.Location = new System.Drawing.Point(366, 112);
            this.spinEditDirectionFalloff.Name = "spinEditDirectionFalloff";
            this.spinEditDirectionFalloff.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDirectionFalloff.Size = new System.Drawing.Size(79, 20);
            this.spinEditDirectionFalloff.TabIndex = 10;
            this.spinEditDirectionFalloff.ValueChanged += new System.EventHandler(this.spinEditDirectionFalloff_ValueChanged);
            this.spinEditDirectionFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDirectionFalloff_HelpRequested);
            // 
            // spinEditDirectionFlatThreshold
            // 
            this.spinEditDirectionFlatThreshold.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDirectionFlatThreshold.Location = new System.Drawing.Point(366, 86);
            this.spinEditDirectionFlatThreshold.Name = "spinEditDirectionFlatThreshold";
            this.spinEditDirectionFlatThreshold.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDirectionFlatThreshold.Size = new System.Drawing.Size(79, 20);
            this.spinEditDirectionFlatThreshold.TabIndex = 7;
            this.spinEditDirectionFlatThreshold.ValueChanged += new System.EventHandler(this.spinEditDirectionFlatThreshold_ValueChanged);
            this.spinEditDirectionFlatThreshold.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDirectionFlatThreshold_HelpRequested);
            // 
            // trackBarControlDirectionFalloff
            // 
            this.trackBarControlDirectionFalloff.EditValue = null;
            this.trackBarControlDirectionFalloff.Location = new System.Drawing.Point(73, 111);
            this.trackBarControlDirectionFalloff.Name = "trackBarControlDirectionFalloff";
            this.trackBarControlDirectionFalloff.Properties.AutoSize = false;
            this.trackBarControlDirectionFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDirectionFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDirectionFalloff.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlDirectionFalloff.TabIndex = 9;
            this.trackBarControlDirectionFalloff.ValueChanged += new System.EventHandler(this.trackBarControlDirectionFalloff_ValueChanged);
            this.trackBarControlDirectionFalloff.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDirectionFalloff_HelpRequested);
            // 
            // trackBarControlDirectionFlatThreshold
            // 
            this.trackBarControlDirectionFlatThreshold.EditValue = null;
            this.trackBarControlDirectionFlatThreshold.Location = new System.Drawing.Point(73, 85);
            this.trackBarControlDirectionFlatThreshold.Name = "trackBarControlDirectionFlatThreshold";
            this.trackBarControlDirectionFlatThreshold.Properties.AutoSize = false;
            this.trackBarControlDirectionFlatThreshold.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDirectionFlatThreshold.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDirectionFlatThreshold.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlDirectionFlatThreshold.TabIndex = 6;
            this.trackBarControlDirectionFlatThreshold.ValueChanged += new System.EventHandler(this.trackBarControlDirectionFlatThreshold_ValueChanged);
            this.trackBarControlDirectionFlatThreshold.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDirectionFlatThreshold_HelpRequested);
            // 
            // trackBarControlDirectionDirection
            // 
            this.trackBarControlDirectionDirection.EditValue = null;
            this.trackBarControlDirectionDirection.Location = new System.Drawing.Point(73, 59);
            this.trackBarControlDirectionDirection.Name = "trackBarControlDirectionDirection";
            this.trackBarControlDirectionDirection.Properties.AutoSize = false;
            this.trackBarControlDirectionDirection.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDirectionDirection.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDirectionDirection.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlDirectionDirection.TabIndex = 3;
            this.trackBarControlDirectionDirection.ValueChanged += new System.EventHandler(this.trackBarControlDirectionDirection_ValueChanged);
            this.trackBarControlDirectionDirection.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDirectionDirection_HelpRequested);
            // 
            // comboBoxEditDirectionDirection
            // 
            this.comboBoxEditDirectionDirection.Location = new System.Drawing.Point(366, 60);
            this.comboBoxEditDirectionDirection.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.comboBoxEditDirectionDirection.Name = "comboBoxEditDirectionDirection";
            this.comboBoxEditDirectionDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDirectionDirection.Size = new System.Drawing.Size(79, 20);
            this.comboBoxEditDirectionDirection.TabIndex = 4;
            this.comboBoxEditDirectionDirection.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDirectionDirection_SelectedIndexChanged);
            this.comboBoxEditDirectionDirection.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditDirectionDirection_HelpRequested);
            // 
            // groupControlSmooth
            // 
            this.groupControlSmooth.Controls.Add(this.spinEditSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.comboBoxEditSmoothSize);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.checkEditSmoothBypass);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothStrength);
            this.groupControlSmooth.Location = new System.Drawing.Point(796, 195);
            this.groupControlSmooth.Name = "groupControlSmooth";
            this.groupControlSmooth.Size = new System.Drawing.Size(456, 119);
            this.groupControlSmooth.TabIndex = 9;
            this.groupControlSmooth.Text = "Smooth";
            // 
            // spinEditSmoothStrength
            // 
            this.spinEditSmoothStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSmoothStrength.Location = new System.Drawing.Point(366, 86);
            this.spinEditSmoothStrength.Name = "spinEditSmoothStrength";
            this.spinEditSmoothStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSmoothStrength.Size = new System.Drawing.Size(79, 20);
            this.spinEditSmoothStrength.TabIndex = 6;
            this.spinEditSmoothStrength.ValueChanged += new System.EventHandler(this.spinEditSmoothStrength_ValueChanged);
            this.spinEditSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSmoothStrength_HelpRequested);
            // 
            // comboBoxEditSmoothSize
            // 
            this.comboBoxEditSmoothSize.Location = new System.Drawing.Point(366, 59);
            this.comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
            this.comboBoxEditSmoothSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSmoothSize.Size = new System.Drawing.Size(79, 20);
            this.comboBoxEditSmoothSize.TabIndex = 3;
            this.comboBoxEditSmoothSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSmoothSize_SelectedIndexChanged);
            this.comboBoxEditSmoothSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSmoothSize_HelpRequested);
            // 
            // trackBarControlSmoothStrength
            // 
            this.trackBarControlSmoothStrength.EditValue = null;
            this.trackBarControlSmoothStrength.Location = new System.Drawing.Point(73, 85);
            this.trackBarControlSmoothStrength.Name = "trackBarControlSmoothStrength";
            this.trackBarControlSmoothStrength.Properties.AutoSize = false;
            this.trackBarControlSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSmoothStrength.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlSmoothStrength.TabIndex = 5;
            this.trackBarControlSmoothStrength.ValueChanged += new System.EventHandler(this.trackBarControlSmoothStrength_ValueChanged);
            this.trackBarControlSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSmoothStrength_HelpRequested);
            // 
            // trackBarControlSmoothSize
            // 
            this.trackBarControlSmoothSize.EditValue = null;
            this.trackBarControlSmoothSize.Location = new System.Drawing.Point(73, 58);
            this.trackBarControlSmoothSize.Name = "trackBarControlSmoothSize";
            this.trackBarControlSmoothSize.Properties.AutoSize = false;
            this.trackBarControlSmoothSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSmoothSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSmoothSize.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlSmoothSize.TabIndex = 2;
            this.trackBarControlSmoothSize.ValueChanged += new System.EventHandler(this.trackBarControlSmoothSize_ValueChanged);
            this.trackBarControlSmoothSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSmoothSize_HelpRequested);
            // 
            // checkEditSmoothBypass
            // 
            this.checkEditSmoothBypass.Location = new System.Drawing.Point(11, 31);
            this.checkEditSmoothBypass.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.checkEditSmoothBypass.Name = "checkEditSmoothBypass";
            this.checkEditSmoothBypass.Properties.Caption = "Bypass";
            this.checkEditSmoothBypass.Size = new System.Drawing.Size(75, 20);
            this.checkEditSmoothBypass.TabIndex = 0;
            this.checkEditSmoothBypass.CheckedChanged += new System.EventHandler(this.checkEditSmoothBypass_CheckedChanged);
            this.checkEditSmoothBypass.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditSmoothBypass_HelpRequested);
            // 
            // labelControlSmoothSize
            // 
            this.labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmoothSize.Location = new System.Drawing.Point(11, 61);
            this.labelControlSmoothSize.Margin = new System.Windows.Forms.Padding(9, 9, 3, 0);
            this.labelControlSmoothSize.Name = "labelControlSmoothSize";
            this.labelControlSmoothSize.Size = new System.Drawing.Size(56, 15);
            this.labelControlSmoothSize.TabIndex = 1;
            this.labelControlSmoothSize.Text = "Size:";
            // 
            // labelControlSmoothStrength
            // 
            this.labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
            this.labelControlSmoothStrength.Name = "labelControlSmoothStrength";
            this.labelControlSmoothStrength.Size = new System.Drawing.Size(56, 15);
            this.labelControlSmoothStrength.TabIndex = 4;
            this.labelControlSmoothStrength.Text = "Strength:";
            // 
            // groupControlFileOutput
            // 
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileFormat);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileFormat);
            this.groupControlFileOutput.Controls.Add(this.buttonEditFilespec);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileName);
            this.groupControlFileOutput.Location = new System.Drawing.Point(796, 320);
            this.groupControlFileOutput.Name = "groupControlFileOutput";
            this.groupControlFileOutput.Size = new System.Drawing.Size(456, 118);
            this.groupControlFileOutput.TabIndex = 10;
            this.groupControlFileOutput.Text = "File output";
            // 
            // comboBoxEditFileFormat
            // 
            this.comboBoxEditFileFormat.Location = new System.Drawing.Point(73, 32);
            this.comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
            this.comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFileFormat.Size = new System.Drawing.Size(175, 20);
            this.comboBoxEditFileFormat.TabIndex = 1;
            // 
            // labelControlFileFormat
            // 
            this.labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileFormat.Location = new System.Drawing.Point(11, 34);
            this.labelControlFileFormat.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFileFormat.Name = "labelControlFileFormat";
            this.labelControlFileFormat.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileFormat.TabIndex = 0;
            this.labelControlFileFormat.Text = "Format:";
            // 
            // buttonEditFilespec
            // 
            this.buttonEditFilespec.Location = new System.Drawing.Point(73, 84);
            this.buttonEditFilespec.Name = "buttonEditFilespec";
            this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFilespec.Size = new System.Drawing.Size(372, 20);
            this.buttonEditFilespec.TabIndex = 5;
            this.buttonEditFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFilespec_ButtonClick);
            this.buttonEditFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditFilespec_HelpRequested);
            // 
            // labelControlFileName
            // 
            this.labelControlFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileName.Location = new System.Drawing.Point(11, 86);
            this.labelControlFileName.Name = "labelControlFileName";
            this.labelControlFileName.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileName.TabIndex = 4;
            this.labelControlFileName.Text = "File name:";
            // 
            // comboBoxEditFileAlpha
            // 
            this.comboBoxEditFileAlpha.Location = new System.Drawing.Point(73, 58);
            this.comboBoxEditFileAlpha.Name = "comboBoxEditFileAlpha";
            this.comboBoxEditFileAlpha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFileAlpha.Size = new System.Drawing.Size(175, 20);
            this.comboBoxEditFileAlpha.TabIndex = 3;
            // 
            // labelControlFileAlpha
            // 
            this.labelControlFileAlpha.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileAlpha.Location = new System.Drawing.Point(11, 60);
            this.labelControlFileAlpha.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFileAlpha.Name = "labelControlFileAlpha";
            this.labelControlFileAlpha.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileAlpha.TabIndex = 2;
            this.labelControlFileAlpha.Text = "Alpha:";
            // 
            // xformExtractorDirection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.groupControlFileOutput);
            this.Controls.Add(this.groupControlSmooth);
            this.Controls.Add(this.groupControlParameters);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.marqueeProgressBarControlBuild);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.xucPreviewMaskMain);
            this.Name = "xformExtractorDirection";
            this.Text = "Direction Weightmap Extractor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformExtractorDirection_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformExtractorDirection_FormClosed);
            this.Load += new System.EventHandler(this.xformExtractorDirection_Load);
            this.Shown += new System.EventHandler(this.xformExtractorDirection_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformExtractorDirection_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
            this.groupControlParameters.ResumeLayout(false);
            this.groupControlParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDirectionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDirectionInvert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionFlatThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFalloff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFalloff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFlatThreshold.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionFlatThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDirectionDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).EndInit();
            this.groupControlSmooth.ResumeLayout(false);
            this.groupControlSmooth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSmoothBypass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).EndInit();
            this.groupControlFileOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private QUAMERA.HMES.WinForms.Preview.xUCPreviewMask xucPreviewMaskMain;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionFlatThreshold;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionDirection;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionFalloff;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControlBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.GroupControl groupControlParameters;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDirectionDirection;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDirectionFalloff;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDirectionFlatThreshold;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDirectionDirection;
        private DevExpress.XtraEditors.SpinEdit spinEditDirectionFalloff;
        private DevExpress.XtraEditors.SpinEdit spinEditDirectionFlatThreshold;
        private DevExpress.XtraEditors.CheckEdit checkEditDirectionInvert;
        private DevExpress.XtraEditors.GroupControl groupControlSmooth;
        private DevExpress.XtraEditors.SpinEdit spinEditSmoothStrength;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothSize;
        private DevExpress.XtraEditors.CheckEdit checkEditSmoothBypass;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothSize;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothStrength;
        private DevExpress.XtraEditors.GroupControl groupControlFileOutput;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlFileName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
        private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDirectionType;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileAlpha;
        private DevExpress.XtraEditors.LabelControl labelControlFileAlpha;
    }
}
