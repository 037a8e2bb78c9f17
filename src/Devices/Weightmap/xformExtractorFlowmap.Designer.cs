namespace QUAMERA.HMES.Devices.Weightmap
{
    partial class xformExtractorFlowmap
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
            this.labelControlExposureIntensity = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExposureContrast = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothSize = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
            this.labelControlExposureBrightness = new DevExpress.XtraEditors.LabelControl();
            this.spinEditExposureBrightness = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlExposureBrightness = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlIterations = new DevExpress.XtraEditors.LabelControl();
            this.checkEditFlowmapInvert = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditExposureIntensity = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlExposureIntensity = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditExposureContrast = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlExposureContrast = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditIterations = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlIterations = new DevExpress.XtraEditors.TrackBarControl();
            this.groupControlSmooth = new DevExpress.XtraEditors.GroupControl();
            this.spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlSmoothSize = new DevExpress.XtraEditors.TrackBarControl();
            this.checkEditSmoothBypass = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlFileOutput = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.comboBoxEditFileAlpha = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileAlpha = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
            this.groupControlParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlowmapInvert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureIntensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIterations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIterations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIterations.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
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
            // labelControlExposureIntensity
            // 
            this.labelControlExposureIntensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlExposureIntensity.Location = new System.Drawing.Point(11, 112);
            this.labelControlExposureIntensity.Name = "labelControlExposureIntensity";
            this.labelControlExposureIntensity.Size = new System.Drawing.Size(56, 15);
            this.labelControlExposureIntensity.TabIndex = 9;
            this.labelControlExposureIntensity.Text = "Intensity:";
            // 
            // labelControlExposureContrast
            // 
            this.labelControlExposureContrast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlExposureContrast.Location = new System.Drawing.Point(11, 86);
            this.labelControlExposureContrast.Name = "labelControlExposureContrast";
            this.labelControlExposureContrast.Size = new System.Drawing.Size(56, 15);
            this.labelControlExposureContrast.TabIndex = 6;
            this.labelControlExposureContrast.Text = "Contrast:";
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
            // labelControlSmoothStrength
            // 
            this.labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
            this.labelControlSmoothStrength.Name = "labelControlSmoothStrength";
            this.labelControlSmoothStrength.Size = new System.Drawing.Size(56, 15);
            this.labelControlSmoothStrength.TabIndex = 4;
            this.labelControlSmoothStrength.Text = "Strength:";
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
            // groupControlParameters
            // 
            this.groupControlParameters.Controls.Add(this.labelControlExposureBrightness);
            this.groupControlParameters.Controls.Add(this.spinEditExposureBrightness);
            this.groupControlParameters.Controls.Add(this.trackBarControlExposureBrightness);
            this.groupControlParameters.Controls.Add(this.labelControlIterations);
            this.groupControlParameters.Controls.Add(this.checkEditFlowmapInvert);
            this.groupControlParameters.Controls.Add(this.spinEditExposureIntensity);
            this.groupControlParameters.Controls.Add(this.trackBarControlExposureIntensity);
            this.groupControlParameters.Controls.Add(this.spinEditExposureContrast);
            this.groupControlParameters.Controls.Add(this.trackBarControlExposureContrast);
            this.groupControlParameters.Controls.Add(this.spinEditIterations);
            this.groupControlParameters.Controls.Add(this.trackBarControlIterations);
            this.groupControlParameters.Controls.Add(this.labelControlExposureContrast);
            this.groupControlParameters.Controls.Add(this.labelControlExposureIntensity);
            this.groupControlParameters.Location = new System.Drawing.Point(796, 18);
            this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.groupControlParameters.Name = "groupControlParameters";
            this.groupControlParameters.Size = new System.Drawing.Size(456, 168);
            this.groupControlParameters.TabIndex = 8;
            this.groupControlParameters.Text = "Parameters";
            // 
            // labelControlExposureBrightness
            // 
            this.labelControlExposureBrightness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlExposureBrightness.Location = new System.Drawing.Point(11, 60);
            this.labelControlExposureBrightness.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlExposureBrightness.Name = "labelControlExposureBrightness";
            this.labelControlExposureBrightness.Size = new System.Drawing.Size(56, 15);
            this.labelControlExposureBrightness.TabIndex = 3;
            this.labelControlExposureBrightness.Text = "Brightness:";
            // 
            // spinEditExposureBrightness
            // 
            this.spinEditExposureBrightness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExposureBrightness.Location = new System.Drawing.Point(366, 58);
            this.spinEditExposureBrightness.Name = "spinEditExposureBrightness";
            this.spinEditExposureBrightness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExposureBrightness.Size = new System.Drawing.Size(79, 20);
            this.spinEditExposureBrightness.TabIndex = 5;
            this.spinEditExposureBrightness.ValueChanged += new System.EventHandler(this.spinEditExposureBrightness_ValueChanged);
            this.spinEditExposureBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureBrightness_HelpRequested);
            // 
            // trackBarControlExposureBrightness
            // 
            this.trackBarControlExposureBrightness.EditValue = null;
            this.trackBarControlExposureBrightness.Location = new System.Drawing.Point(73, 57);
            this.trackBarControlExposureBrightness.Name = "trackBarControlExposureBrightness";
            this.trackBarControlExposureBrightness.Properties.AutoSize = false;
            this.trackBarControlExposureBrightness.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlExposureBrightness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlExposureBrightness.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlExposureBrightness.TabIndex = 4;
            this.trackBarControlExposureBrightness.ValueChanged += new System.EventHandler(this.trackBarControlExposureBrightness_ValueChanged);
            this.trackBarControlExposureBrightness.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureBrightness_HelpRequested);
            // 
            // labelControlIterations
            // 
            this.labelControlIterations.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlIterations.Location = new System.Drawing.Point(11, 34);
            this.labelControlIterations.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlIterations.Name = "labelControlIterations";
            this.labelControlIterations.Size = new System.Drawing.Size(56, 15);
            this.labelControlIterations.TabIndex = 0;
            this.labelControlIterations.Text = "Iterations:";
            // 
            // checkEditFlowmapInvert
            // 
            this.checkEditFlowmapInvert.Location = new System.Drawing.Point(11, 138);
            this.checkEditFlowmapInvert.Name = "checkEditFlowmapInvert";
            this.checkEditFlowmapInvert.Properties.Caption = "Invert";
            this.checkEditFlowmapInvert.Size = new System.Drawing.Size(75, 20);
            this.checkEditFlowmapInvert.TabIndex = 12;
            this.checkEditFlowmapInvert.CheckedChanged += new System.EventHandler(this.checkEditFlowmapInvert_CheckedChanged);
            this.checkEditFlowmapInvert.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditExposureInvert_HelpRequested);
            // 
            // spinEditExposureIntensity
            // 
            this.spinEditExposureIntensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExposureIntensity.Location = new System.Drawing.Point(366, 110);
            this.spinEditExposureIntensity.Name = "spinEditExposureIntensity";
            this.spinEditExposureIntensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExposureIntensity.Size = new System.Drawing.Size(79, 20);
            this.spinEditExposureIntensity.TabIndex = 11;
            this.spinEditExposureIntensity.ValueChanged += new System.EventHandler(this.spinEditExposureIntensity_ValueChanged);
            this.spinEditExposureIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureIntensity_HelpRequested);
            // 
            // trackBarControlExposureIntensity
            // 
            this.trackBarControlExposureIntensity.EditValue = null;
            this.trackBarControlExposureIntensity.Location = new System.Drawing.Point(73, 109);
            this.trackBarControlExposureIntensity.Name = "trackBarControlExposureIntensity";
            this.trackBarControlExposureIntensity.Properties.AutoSize = false;
            this.trackBarControlExposureIntensity.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlExposureIntensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlExposureIntensity.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlExposureIntensity.TabIndex = 10;
            this.trackBarControlExposureIntensity.ValueChanged += new System.EventHandler(this.trackBarControlExposureIntensity_ValueChanged);
            this.trackBarControlExposureIntensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureIntensity_HelpRequested);
            // 
            // spinEditExposureContrast
            // 
            this.spinEditExposureContrast.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExposureContrast.Location = new System.Drawing.Point(366, 84);
            this.spinEditExposureContrast.Name = "spinEditExposureContrast";
            this.spinEditExposureContrast.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditExposureContrast.Size = new System.Drawing.Size(79, 20);
            this.spinEditExposureContrast.TabIndex = 8;
            this.spinEditExposureContrast.ValueChanged += new System.EventHandler(this.spinEditExposureContrast_ValueChanged);
            this.spinEditExposureContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditExposureContrast_HelpRequested);
            // 
            // trackBarControlExposureContrast
            // 
            this.trackBarControlExposureContrast.EditValue = null;
            this.trackBarControlExposureContrast.Location = new System.Drawing.Point(73, 83);
            this.trackBarControlExposureContrast.Name = "trackBarControlExposureContrast";
            this.trackBarControlExposureContrast.Properties.AutoSize = false;
            this.trackBarControlExposureContrast.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlExposureContrast.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlExposureContrast.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlExposureContrast.TabIndex = 7;
            this.trackBarControlExposureContrast.ValueChanged += new System.EventHandler(this.trackBarControlExposureContrast_ValueChanged);
            this.trackBarControlExposureContrast.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlExposureContrast_HelpRequested);
            // 
            // spinEditIterations
            // 
            this.spinEditIterations.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditIterations.Location = new System.Drawing.Point(366, 32);
            this.spinEditIterations.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditIterations.Name = "spinEditIterations";
            this.spinEditIterations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditIterations.Size = new System.Drawing.Size(79, 20);
            this.spinEditIterations.TabIndex = 2;
            this.spinEditIterations.ValueChanged += new System.EventHandler(this.spinEditIterations_ValueChanged);
            this.spinEditIterations.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditIterations_HelpRequested);
            // 
            // trackBarControlIterations
            // 
            this.trackBarControlIterations.EditValue = null;
            this.trackBarControlIterations.Location = new System.Drawing.Point(73, 31);
            this.trackBarControlIterations.Name = "trackBarControlIterations";
            this.trackBarControlIterations.Properties.AutoSize = false;
            this.trackBarControlIterations.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlIterations.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlIterations.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlIterations.TabIndex = 1;
            this.trackBarControlIterations.ValueChanged += new System.EventHandler(this.trackBarControlIterations_ValueChanged);
            this.trackBarControlIterations.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlIterations_HelpRequested);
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
            this.groupControlSmooth.Location = new System.Drawing.Point(796, 192);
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
            // groupControlFileOutput
            // 
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileFormat);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileFormat);
            this.groupControlFileOutput.Controls.Add(this.buttonEditFilespec);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileName);
            this.groupControlFileOutput.Location = new System.Drawing.Point(796, 317);
            this.groupControlFileOutput.Name = "groupControlFileOutput";
            this.groupControlFileOutput.Size = new System.Drawing.Size(456, 116);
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
            // progressBarControlBuild
            // 
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 91);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 2;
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
            // xformExtractorFlowmap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.groupControlFileOutput);
            this.Controls.Add(this.groupControlSmooth);
            this.Controls.Add(this.groupControlParameters);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.xucPreviewMaskMain);
            this.Name = "xformExtractorFlowmap";
            this.Text = "Flowmap Weightmap Extractor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformExtractorFlowmap_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformExtractorFlowmap_FormClosed);
            this.Load += new System.EventHandler(this.xformExtractorFlowmap_Load);
            this.Shown += new System.EventHandler(this.xformExtractorFlowmap_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformExtractorFlowmap_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
            this.groupControlParameters.ResumeLayout(false);
            this.groupControlParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFlowmapInvert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureIntensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureIntensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExposureContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlExposureContrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditIterations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIterations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlIterations)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private QUAMERA.HMES.WinForms.Preview.xUCPreviewMask xucPreviewMaskMain;
        private DevExpress.XtraEditors.LabelControl labelControlExposureIntensity;
        private DevExpress.XtraEditors.LabelControl labelControlExposureContrast;
        private DevExpress.XtraEditors.LabelControl labelControlFileName;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothSize;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothStrength;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.GroupControl groupControlParameters;
        private DevExpress.XtraEditors.CheckEdit checkEditFlowmapInvert;
        private DevExpress.XtraEditors.SpinEdit spinEditExposureIntensity;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlExposureIntensity;
        private DevExpress.XtraEditors.SpinEdit spinEditExposureContrast;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlExposureContrast;
        private DevExpress.XtraEditors.SpinEdit spinEditIterations;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlIterations;
        private DevExpress.XtraEditors.GroupControl groupControlSmooth;
        private DevExpress.XtraEditors.SpinEdit spinEditSmoothStrength;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothSize;
        private DevExpress.XtraEditors.CheckEdit checkEditSmoothBypass;
        private DevExpress.XtraEditors.GroupControl groupControlFileOutput;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
        private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
        private DevExpress.XtraEditors.LabelControl labelControlIterations;
        private DevExpress.XtraEditors.LabelControl labelControlExposureBrightness;
        private DevExpress.XtraEditors.SpinEdit spinEditExposureBrightness;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlExposureBrightness;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileAlpha;
        private DevExpress.XtraEditors.LabelControl labelControlFileAlpha;
    }
}
