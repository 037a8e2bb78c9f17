namespace QUAMERA.HMES.Devices.Weightmap
{
    partial class xformExtractorFrequencyHigh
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
            this.marqueeProgressBarControlBuild = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.groupControlFileOutput = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.groupControlSmooth = new DevExpress.XtraEditors.GroupControl();
            this.labelControlSmoothStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSmoothSize = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlSmoothSize = new DevExpress.XtraEditors.TrackBarControl();
            this.checkEditSmoothBypass = new DevExpress.XtraEditors.CheckEdit();
            this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
            this.labelControlFrequencyStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFrequencyDetail = new DevExpress.XtraEditors.LabelControl();
            this.checkEditFrequencyInvert = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditFrequencyStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlFrequencyStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditFrequencyDetail = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlFrequencyDetail = new DevExpress.XtraEditors.TrackBarControl();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.xucPreviewMaskMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewMask();
            this.comboBoxEditFileAlpha = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFileAlpha = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).BeginInit();
            this.groupControlFileOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSmooth)).BeginInit();
            this.groupControlSmooth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditSmoothBypass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
            this.groupControlParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFrequencyInvert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFrequencyStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFrequencyDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // marqueeProgressBarControlBuild
            // 
            this.marqueeProgressBarControlBuild.EditValue = 0;
            this.marqueeProgressBarControlBuild.Location = new System.Drawing.Point(1285, 91);
            this.marqueeProgressBarControlBuild.Name = "marqueeProgressBarControlBuild";
            this.marqueeProgressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.marqueeProgressBarControlBuild.TabIndex = 2;
            // 
            // groupControlFileOutput
            // 
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileAlpha);
            this.groupControlFileOutput.Controls.Add(this.comboBoxEditFileFormat);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileFormat);
            this.groupControlFileOutput.Controls.Add(this.labelControlFileName);
            this.groupControlFileOutput.Controls.Add(this.buttonEditFilespec);
            this.groupControlFileOutput.Location = new System.Drawing.Point(796, 265);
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
            this.labelControlFileFormat.Margin = new System.Windows.Forms.Padding(6, 12, 3, 0);
            this.labelControlFileFormat.Name = "labelControlFileFormat";
            this.labelControlFileFormat.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileFormat.TabIndex = 0;
            this.labelControlFileFormat.Text = "Format:";
            // 
            // labelControlFileName
            // 
            this.labelControlFileName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileName.Location = new System.Drawing.Point(11, 86);
            this.labelControlFileName.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFileName.Name = "labelControlFileName";
            this.labelControlFileName.Size = new System.Drawing.Size(56, 15);
            this.labelControlFileName.TabIndex = 4;
            this.labelControlFileName.Text = "File name:";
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
            // 
            // groupControlSmooth
            // 
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.labelControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.spinEditSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.comboBoxEditSmoothSize);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothStrength);
            this.groupControlSmooth.Controls.Add(this.trackBarControlSmoothSize);
            this.groupControlSmooth.Controls.Add(this.checkEditSmoothBypass);
            this.groupControlSmooth.Location = new System.Drawing.Point(796, 140);
            this.groupControlSmooth.Name = "groupControlSmooth";
            this.groupControlSmooth.Size = new System.Drawing.Size(456, 119);
            this.groupControlSmooth.TabIndex = 9;
            this.groupControlSmooth.Text = "Smooth";
            // 
            // labelControlSmoothStrength
            // 
            this.labelControlSmoothStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmoothStrength.Location = new System.Drawing.Point(11, 88);
            this.labelControlSmoothStrength.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlSmoothStrength.Name = "labelControlSmoothStrength";
            this.labelControlSmoothStrength.Size = new System.Drawing.Size(56, 15);
            this.labelControlSmoothStrength.TabIndex = 4;
            this.labelControlSmoothStrength.Text = "Strength:";
            // 
            // labelControlSmoothSize
            // 
            this.labelControlSmoothSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmoothSize.Location = new System.Drawing.Point(11, 61);
            this.labelControlSmoothSize.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlSmoothSize.Name = "labelControlSmoothSize";
            this.labelControlSmoothSize.Size = new System.Drawing.Size(56, 15);
            this.labelControlSmoothSize.TabIndex = 1;
            this.labelControlSmoothSize.Text = "Size:";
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
            // 
            // groupControlParameters
            // 
            this.groupControlParameters.Controls.Add(this.labelControlFrequencyStrength);
            this.groupControlParameters.Controls.Add(this.labelControlFrequencyDetail);
            this.groupControlParameters.Controls.Add(this.checkEditFrequencyInvert);
            this.groupControlParameters.Controls.Add(this.spinEditFrequencyStrength);
            this.groupControlParameters.Controls.Add(this.trackBarControlFrequencyStrength);
            this.groupControlParameters.Controls.Add(this.spinEditFrequencyDetail);
            this.groupControlParameters.Controls.Add(this.trackBarControlFrequencyDetail);
            this.groupControlParameters.Location = new System.Drawing.Point(796, 18);
            this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.groupControlParameters.Name = "groupControlParameters";
            this.groupControlParameters.Size = new System.Drawing.Size(456, 116);
            this.groupControlParameters.TabIndex = 8;
            this.groupControlParameters.Text = "Parameters";
            // 
            // labelControlFrequencyStrength
            // 
            this.labelControlFrequencyStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFrequencyStrength.Location = new System.Drawing.Point(11, 59);
            this.labelControlFrequencyStrength.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFrequencyStrength.Name = "labelControlFrequencyStrength";
            this.labelControlFrequencyStrength.Size = new System.Drawing.Size(56, 15);
            this.labelControlFrequencyStrength.TabIndex = 3;
            this.labelControlFrequencyStrength.Text = "Strength:";
            // 
            // labelControlFrequencyDetail
            // 
            this.labelControlFrequencyDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFrequencyDetail.Location = new System.Drawing.Point(11, 33);
            this.labelControlFrequencyDetail.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFrequencyDetail.Name = "labelControlFrequencyDetail";
            this.labelControlFrequencyDetail.Size = new System.Drawing.Size(56, 15);
            this.labelControlFrequencyDetail.TabIndex = 0;
            this.labelControlFrequencyDetail.Text = "Detail:";
            // 
            // checkEditFrequencyInvert
            // 
            this.checkEditFrequencyInvert.Location = new System.Drawing.Point(11, 85);
            this.checkEditFrequencyInvert.Name = "checkEditFrequencyInvert";
            this.checkEditFrequencyInvert.Properties.Caption = "Invert";
            this.checkEditFrequencyInvert.Size = new System.Drawing.Size(75, 20);
            this.checkEditFrequencyInvert.TabIndex = 6;
            this.checkEditFrequencyInvert.CheckedChanged += new System.EventHandler(this.checkEditFrequencyInvert_CheckedChanged);
            // 
            // spinEditFrequencyStrength
            // 
            this.spinEditFrequencyStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFrequencyStrength.Location = new System.Drawing.Point(366, 57);
            this.spinEditFrequencyStrength.Name = "spinEditFrequencyStrength";
            this.spinEditFrequencyStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFrequencyStrength.Size = new System.Drawing.Size(79, 20);
            this.spinEditFrequencyStrength.TabIndex = 5;
            this.spinEditFrequencyStrength.ValueChanged += new System.EventHandler(this.spinEditFrequencyStrength_ValueChanged);
            // 
            // trackBarControlFrequencyStrength
            // 
            this.trackBarControlFrequencyStrength.EditValue = null;
            this.trackBarControlFrequencyStrength.Location = new System.Drawing.Point(73, 56);
            this.trackBarControlFrequencyStrength.Name = "trackBarControlFrequencyStrength";
            this.trackBarControlFrequencyStrength.Properties.AutoSize = false;
            this.trackBarControlFrequencyStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFrequencyStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFrequencyStrength.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlFrequencyStrength.TabIndex = 4;
            this.trackBarControlFrequencyStrength.ValueChanged += new System.EventHandler(this.trackBarControlFrequencyStrength_ValueChanged);
            // 
            // spinEditFrequencyDetail
            // 
            this.spinEditFrequencyDetail.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFrequencyDetail.Location = new System.Drawing.Point(366, 31);
            this.spinEditFrequencyDetail.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditFrequencyDetail.Name = "spinEditFrequencyDetail";
            this.spinEditFrequencyDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFrequencyDetail.Size = new System.Drawing.Size(79, 20);
            this.spinEditFrequencyDetail.TabIndex = 2;
            this.spinEditFrequencyDetail.ValueChanged += new System.EventHandler(this.spinEditFrequencyDetail_ValueChanged);
            // 
            // trackBarControlFrequencyDetail
            // 
            this.trackBarControlFrequencyDetail.EditValue = null;
            this.trackBarControlFrequencyDetail.Location = new System.Drawing.Point(73, 30);
            this.trackBarControlFrequencyDetail.Name = "trackBarControlFrequencyDetail";
            this.trackBarControlFrequencyDetail.Properties.AutoSize = false;
            this.trackBarControlFrequencyDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFrequencyDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFrequencyDetail.Size = new System.Drawing.Size(287, 23);
            this.trackBarControlFrequencyDetail.TabIndex = 1;
            this.trackBarControlFrequencyDetail.ValueChanged += new System.EventHandler(this.trackBarControlFrequencyDetail_ValueChanged);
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
            // 
            // xucPreviewMaskMain
            // 
            this.xucPreviewMaskMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewMaskMain.Name = "xucPreviewMaskMain";
            this.xucPreviewMaskMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewMaskMain.TabIndex = 7;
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
            // xformExtractorFrequencyHigh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.marqueeProgressBarControlBuild);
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
            this.Name = "xformExtractorFrequencyHigh";
            this.Text = "High Frequency Weightmap Extractor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformExtractorFrequencyHigh_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformExtractorFrequencyHigh_FormClosed);
            this.Load += new System.EventHandler(this.xformExtractorFrequencyHigh_Load);
            this.Shown += new System.EventHandler(this.xformExtractorFrequencyHigh_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformExtractorFrequencyHigh_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFileOutput)).EndInit();
            this.groupControlFileOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
            this.groupControlParameters.ResumeLayout(false);
            this.groupControlParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFrequencyInvert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFrequencyStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFrequencyDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFrequencyDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileAlpha.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControlBuild;
        private DevExpress.XtraEditors.GroupControl groupControlFileOutput;
        private DevExpress.XtraEditors.LabelControl labelControlFileName;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
        private DevExpress.XtraEditors.GroupControl groupControlSmooth;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothStrength;
        private DevExpress.XtraEditors.LabelControl labelControlSmoothSize;
        private DevExpress.XtraEditors.SpinEdit spinEditSmoothStrength;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothSize;
        private DevExpress.XtraEditors.CheckEdit checkEditSmoothBypass;
        private DevExpress.XtraEditors.GroupControl groupControlParameters;
        private DevExpress.XtraEditors.LabelControl labelControlFrequencyStrength;
        private DevExpress.XtraEditors.LabelControl labelControlFrequencyDetail;
        private DevExpress.XtraEditors.CheckEdit checkEditFrequencyInvert;
        private DevExpress.XtraEditors.SpinEdit spinEditFrequencyStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFrequencyStrength;
        private DevExpress.XtraEditors.SpinEdit spinEditFrequencyDetail;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFrequencyDetail;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewMask xucPreviewMaskMain;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
        private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileAlpha;
        private DevExpress.XtraEditors.LabelControl labelControlFileAlpha;
    }
}
