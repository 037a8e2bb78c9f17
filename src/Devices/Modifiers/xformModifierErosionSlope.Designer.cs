namespace QUAMERA.HMES.Devices.Modifiers {
	internal partial class xformModifierErosionSlope {
		private System.ComponentModel.IContainer components = null;

		protected override bool SupportAdvancedTitlePainting {
			get { return false; }
		}

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
			    components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.labelControlMaskFlow = new DevExpress.XtraEditors.LabelControl();
			this.labelControlEvaporation = new DevExpress.XtraEditors.LabelControl();
			this.labelControlSmoothing = new DevExpress.XtraEditors.LabelControl();
			this.labelControlRainType = new DevExpress.XtraEditors.LabelControl();
			this.labelControlTime = new DevExpress.XtraEditors.LabelControl();
			this.labelControlRainAmount = new DevExpress.XtraEditors.LabelControl();
			this.labelControlDiffusionRate = new DevExpress.XtraEditors.LabelControl();
			this.labelControlErosionRate = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFileFolder = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
			this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
			this.spinEditTime = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlTime = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditSmoothing = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlSmoothing = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditEvaporationRate = new DevExpress.XtraEditors.SpinEdit();
			this.comboBoxEditRainType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.trackBarControlEvaporationRate = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditRainAmount = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlRainAmount = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditDiffusionRate = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlDiffusionRate = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditErosionRate = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlErosionRate = new DevExpress.XtraEditors.TrackBarControl();
			this.groupControlMasks = new DevExpress.XtraEditors.GroupControl();
			this.checkEditMaskAuto = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditMaskSmooth = new DevExpress.XtraEditors.CheckEdit();
			this.textEditMaskFlow = new DevExpress.XtraEditors.TextEdit();
			this.groupControlFile = new DevExpress.XtraEditors.GroupControl();
			this.buttonEditFileFolder = new DevExpress.XtraEditors.ButtonEdit();
			this.comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
			this.checkEditFileSave = new DevExpress.XtraEditors.CheckEdit();
			this.labelControlNotePreviewType = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonFrameSequence = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
			this.groupControlParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothing.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothing.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditEvaporationRate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRainType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlEvaporationRate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlEvaporationRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditRainAmount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDiffusionRate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiffusionRate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiffusionRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditErosionRate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionRate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlMasks)).BeginInit();
			this.groupControlMasks.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditMaskAuto.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditMaskSmooth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditMaskFlow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).BeginInit();
			this.groupControlFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFileFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlMaskFlow
			// 
			this.labelControlMaskFlow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlMaskFlow.Location = new System.Drawing.Point(11, 31);
			this.labelControlMaskFlow.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlMaskFlow.Name = "labelControlMaskFlow";
			this.labelControlMaskFlow.Size = new System.Drawing.Size(75, 15);
			this.labelControlMaskFlow.TabIndex = 0;
			this.labelControlMaskFlow.Text = "Flow mask:";
			// 
			// labelControlEvaporation
			// 
			this.labelControlEvaporation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlEvaporation.Location = new System.Drawing.Point(11, 138);
			this.labelControlEvaporation.Name = "labelControlEvaporation";
			this.labelControlEvaporation.Size = new System.Drawing.Size(75, 15);
			this.labelControlEvaporation.TabIndex = 11;
			this.labelControlEvaporation.Text = "Evaporation:";
			// 
			// labelControlSmoothing
			// 
			this.labelControlSmoothing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlSmoothing.Location = new System.Drawing.Point(11, 167);
			this.labelControlSmoothing.Name = "labelControlSmoothing";
			this.labelControlSmoothing.Size = new System.Drawing.Size(75, 15);
			this.labelControlSmoothing.TabIndex = 14;
			this.labelControlSmoothing.Text = "Smoothing:";
			// 
			// labelControlRainType
			// 
			this.labelControlRainType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlRainType.Location = new System.Drawing.Point(11, 111);
			this.labelControlRainType.Name = "labelControlRainType";
			this.labelControlRainType.Size = new System.Drawing.Size(75, 15);
			this.labelControlRainType.TabIndex = 9;
			this.labelControlRainType.Text = "Rain type:";
			// 
			// labelControlTime
			// 
			this.labelControlTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlTime.Location = new System.Drawing.Point(11, 193);
			this.labelControlTime.Name = "labelControlTime";
			this.labelControlTime.Size = new System.Drawing.Size(75, 15);
			this.labelControlTime.TabIndex = 17;
			this.labelControlTime.Text = "Time:";
			// 
			// labelControlRainAmount
			// 
			this.labelControlRainAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlRainAmount.Location = new System.Drawing.Point(11, 83);
			this.labelControlRainAmount.Name = "labelControlRainAmount";
			this.labelControlRainAmount.Size = new System.Drawing.Size(75, 15);
			this.labelControlRainAmount.TabIndex = 6;
			this.labelControlRainAmount.Text = "Rain amount:";
			// 
			// labelControlDiffusionRate
			// 
			this.labelControlDiffusionRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlDiffusionRate.Location = new System.Drawing.Point(11, 57);
			this.labelControlDiffusionRate.Name = "labelControlDiffusionRate";
			this.labelControlDiffusionRate.Size = new System.Drawing.Size(75, 15);
			this.labelControlDiffusionRate.TabIndex = 3;
			this.labelControlDiffusionRate.Text = "Diffusion rate:";
			// 
			// labelControlErosionRate
			// 
			this.labelControlErosionRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlErosionRate.Location = new System.Drawing.Point(11, 31);
			this.labelControlErosionRate.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.labelControlErosionRate.Name = "labelControlErosionRate";
			this.labelControlErosionRate.Size = new System.Drawing.Size(75, 15);
			this.labelControlErosionRate.TabIndex = 0;
			this.labelControlErosionRate.Text = "Erosion rate:";
			// 
			// labelControlFileFolder
			// 
			this.labelControlFileFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlFileFolder.Location = new System.Drawing.Point(11, 81);
			this.labelControlFileFolder.Name = "labelControlFileFolder";
			this.labelControlFileFolder.Size = new System.Drawing.Size(75, 15);
			this.labelControlFileFolder.TabIndex = 3;
			this.labelControlFileFolder.Text = "Folder:";
			// 
			// labelControlFileFormat
			// 
			this.labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlFileFormat.Location = new System.Drawing.Point(11, 55);
			this.labelControlFileFormat.Name = "labelControlFileFormat";
			this.labelControlFileFormat.Size = new System.Drawing.Size(75, 15);
			this.labelControlFileFormat.TabIndex = 1;
			this.labelControlFileFormat.Text = "Format:";
			// 
			// xucPreviewOpenGLMain
			// 
			this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
			this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
			this.xucPreviewOpenGLMain.TabIndex = 11;
			// 
			// progressBarControlBuild
			// 
			this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
			this.progressBarControlBuild.Name = "progressBarControlBuild";
			this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
			this.progressBarControlBuild.TabIndex = 3;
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
			// simpleButtonPreview
			// 
			this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
			this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
			this.simpleButtonPreview.Name = "simpleButtonPreview";
			this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPreview.TabIndex = 2;
			this.simpleButtonPreview.Text = "Preview";
			this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
			this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
			// 
			// simpleButtonPaste
			// 
			this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 195);
			this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
			this.simpleButtonPaste.Name = "simpleButtonPaste";
			this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPaste.TabIndex = 5;
			this.simpleButtonPaste.Text = "Paste";
			this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
			this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
			// 
			// simpleButtonCopy
			// 
			this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 166);
			this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
			this.simpleButtonCopy.Name = "simpleButtonCopy";
			this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCopy.TabIndex = 4;
			this.simpleButtonCopy.Text = "Copy";
			this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
			this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
			// 
			// simpleButtonDefault
			// 
			this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 335);
			this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
			this.simpleButtonDefault.Name = "simpleButtonDefault";
			this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonDefault.TabIndex = 9;
			this.simpleButtonDefault.Text = "Default";
			this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
			this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
			// 
			// simpleButtonReset
			// 
			this.simpleButtonReset.Location = new System.Drawing.Point(1285, 306);
			this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonReset.Name = "simpleButtonReset";
			this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonReset.TabIndex = 8;
			this.simpleButtonReset.Text = "Reset";
			this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
			this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
			// 
			// groupControlParameters
			// 
			this.groupControlParameters.Controls.Add(this.spinEditTime);
			this.groupControlParameters.Controls.Add(this.trackBarControlTime);
			this.groupControlParameters.Controls.Add(this.spinEditSmoothing);
			this.groupControlParameters.Controls.Add(this.trackBarControlSmoothing);
			this.groupControlParameters.Controls.Add(this.spinEditEvaporationRate);
			this.groupControlParameters.Controls.Add(this.comboBoxEditRainType);
			this.groupControlParameters.Controls.Add(this.trackBarControlEvaporationRate);
			this.groupControlParameters.Controls.Add(this.spinEditRainAmount);
			this.groupControlParameters.Controls.Add(this.trackBarControlRainAmount);
			this.groupControlParameters.Controls.Add(this.spinEditDiffusionRate);
			this.groupControlParameters.Controls.Add(this.trackBarControlDiffusionRate);
			this.groupControlParameters.Controls.Add(this.spinEditErosionRate);
			this.groupControlParameters.Controls.Add(this.trackBarControlErosionRate);
			this.groupControlParameters.Controls.Add(this.labelControlErosionRate);
			this.groupControlParameters.Controls.Add(this.labelControlDiffusionRate);
			this.groupControlParameters.Controls.Add(this.labelControlRainAmount);
			this.groupControlParameters.Controls.Add(this.labelControlEvaporation);
			this.groupControlParameters.Controls.Add(this.labelControlTime);
			this.groupControlParameters.Controls.Add(this.labelControlRainType);
			this.groupControlParameters.Controls.Add(this.labelControlSmoothing);
			this.groupControlParameters.Location = new System.Drawing.Point(820, 18);
			this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
			this.groupControlParameters.Name = "groupControlParameters";
			this.groupControlParameters.Size = new System.Drawing.Size(451, 225);
			this.groupControlParameters.TabIndex = 12;
			this.groupControlParameters.Text = "Parameters";
			// 
			// spinEditTime
			// 
			this.spinEditTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditTime.Location = new System.Drawing.Point(370, 191);
			this.spinEditTime.Name = "spinEditTime";
			this.spinEditTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditTime.Size = new System.Drawing.Size(69, 20);
			this.spinEditTime.TabIndex = 19;
			this.spinEditTime.ValueChanged += new System.EventHandler(this.spinEditTime_ValueChanged);
			this.spinEditTime.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditTime_HelpRequested);
			// 
			// trackBarControlTime
			// 
			this.trackBarControlTime.EditValue = null;
			this.trackBarControlTime.Location = new System.Drawing.Point(92, 190);
			this.trackBarControlTime.Name = "trackBarControlTime";
			this.trackBarControlTime.Properties.AutoSize = false;
			this.trackBarControlTime.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlTime.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlTime.Size = new System.Drawing.Size(272, 23);
			this.trackBarControlTime.TabIndex = 18;
			this.trackBarControlTime.ValueChanged += new System.EventHandler(this.trackBarControlTime_ValueChanged);
			this.trackBarControlTime.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlTime_HelpRequested);
			// 
			// spinEditSmoothing
			// 
			this.spinEditSmoothing.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditSmoothing.Location = new System.Drawing.Point(370, 165);
			this.spinEditSmoothing.Name = "spinEditSmoothing";
			this.spinEditSmoothing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditSmoothing.Size = new System.Drawing.Size(69, 20);
			this.spinEditSmoothing.TabIndex = 16;
			this.spinEditSmoothing.ValueChanged += new System.EventHandler(this.spinEditSmoothing_ValueChanged);
			this.spinEditSmoothing.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSmoothing_HelpRequested);
			// 
			// trackBarControlSmoothing
			// 
			this.trackBarControlSmoothing.EditValue = null;
			this.trackBarControlSmoothing.Location = new System.Drawing.Point(92, 164);
			this.trackBarControlSmoothing.Name = "trackBarControlSmoothing";
			this.trackBarControlSmoothing.Properties.AutoSize = false;
			this.trackBarControlSmoothing.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlSmoothing.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlSmoothing.Size = new System.Drawing.Size(272, 23);
			this.trackBarControlSmoothing.TabIndex = 15;
			this.trackBarControlSmoothing.ValueChanged += new System.EventHandler(this.trackBarControlSmoothing_ValueChanged);
			this.trackBarControlSmoothing.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSmoothing_HelpRequested);
			// 
			// spinEditEvaporationRate
			// 
			this.spinEditEvaporationRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditEvaporationRate.Location = new System.Drawing.Point(370, 136);
			this.spinEditEvaporationRate.Name = "spinEditEvaporationRate";
			this.spinEditEvaporationRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditEvaporationRate.Size = new System.Drawing.Size(69, 20);
			this.spinEditEvaporationRate.TabIndex = 13;
			this.spinEditEvaporationRate.ValueChanged += new System.EventHandler(this.spinEditEvaporationRate_ValueChanged);
			this.spinEditEvaporationRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEvaporationRate_HelpRequested);
			// 
			// comboBoxEditRainType
			// 
			this.comboBoxEditRainType.Location = new System.Drawing.Point(92, 109);
			this.comboBoxEditRainType.Name = "comboBoxEditRainType";
			this.comboBoxEditRainType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditRainType.Size = new System.Drawing.Size(151, 20);
			this.comboBoxEditRainType.TabIndex = 10;
			this.comboBoxEditRainType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditRainType_SelectedIndexChanged);
			this.comboBoxEditRainType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditRainType_HelpRequested);
			// 
			// trackBarControlEvaporationRate
			// 
			this.trackBarControlEvaporationRate.EditValue = null;
			this.trackBarControlEvaporationRate.Location = new System.Drawing.Point(92, 135);
			this.trackBarControlEvaporationRate.Name = "trackBarControlEvaporationRate";
			this.trackBarControlEvaporationRate.Properties.AutoSize = false;
			this.trackBarControlEvaporationRate.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlEvaporationRate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlEvaporationRate.Size = new System.Drawing.Size(272, 23);
			this.trackBarControlEvaporationRate.TabIndex = 12;
			this.trackBarControlEvaporationRate.ValueChanged += new System.EventHandler(this.trackBarControlEvaporationRate_ValueChanged);
			this.trackBarControlEvaporationRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlEvaporationRate_HelpRequested);
			// 
			// spinEditRainAmount
			// 
			this.spinEditRainAmount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditRainAmount.Location = new System.Drawing.Point(370, 81);
			this.spinEditRainAmount.Name = "spinEditRainAmount";
			this.spinEditRainAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditRainAmount.Size = new System.Drawing.Size(69, 20);
			this.spinEditRainAmount.TabIndex = 8;
			this.spinEditRainAmount.ValueChanged += new System.EventHandler(this.spinEditRainAmount_ValueChanged);
			this.spinEditRainAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditRainAmount_HelpRequested);
			// 
			// trackBarControlRainAmount
			// 
			this.trackBarControlRainAmount.EditValue = null;
			this.trackBarControlRainAmount.Location = new System.Drawing.Point(92, 80);
			this.trackBarControlRainAmount.Name = "trackBarControlRainAmount";
			this.trackBarControlRainAmount.Properties.AutoSize = false;
			this.trackBarControlRainAmount.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlRainAmount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlRainAmount.Size = new System.Drawing.Size(272, 23);
			this.trackBarControlRainAmount.TabIndex = 7;
			this.trackBarControlRainAmount.ValueChanged += new System.EventHandler(this.trackBarControlRainAmount_ValueChanged);
			this.trackBarControlRainAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlRainAmount_HelpRequested);
			// 
			// spinEditDiffusionRate
			// 
			this.spinEditDiffusionRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditDiffusionRate.Location = new System.Drawing.Point(370, 55);
			this.spinEditDiffusionRate.Name = "spinEditDiffusionRate";
			this.spinEditDiffusionRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditDiffusionRate.Size = new System.Drawing.Size(69, 20);
			this.spinEditDiffusionRate.TabIndex = 5;
			this.spinEditDiffusionRate.ValueChanged += new System.EventHandler(this.spinEditDiffusionRate_ValueChanged);
			this.spinEditDiffusionRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDiffusionRate_HelpRequested);
			// 
			// trackBarControlDiffusionRate
			// 
			this.trackBarControlDiffusionRate.EditValue = null;
			this.trackBarControlDiffusionRate.Location = new System.Drawing.Point(92, 54);
			this.trackBarControlDiffusionRate.Name = "trackBarControlDiffusionRate";
			this.trackBarControlDiffusionRate.Properties.AutoSize = false;
			this.trackBarControlDiffusionRate.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlDiffusionRate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlDiffusionRate.Size = new System.Drawing.Size(272, 23);
			this.trackBarControlDiffusionRate.TabIndex = 4;
			this.trackBarControlDiffusionRate.ValueChanged += new System.EventHandler(this.trackBarControlDiffusionRate_ValueChanged);
			this.trackBarControlDiffusionRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDiffusionRate_HelpRequested);
			// 
			// spinEditErosionRate
			// 
			this.spinEditErosionRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditErosionRate.Location = new System.Drawing.Point(370, 29);
			this.spinEditErosionRate.Name = "spinEditErosionRate";
			this.spinEditErosionRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditErosionRate.Size = new System.Drawing.Size(69, 20);
			this.spinEditErosionRate.TabIndex = 2;
			this.spinEditErosionRate.ValueChanged += new System.EventHandler(this.spinEditErosionRate_ValueChanged);
			this.spinEditErosionRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditErosionRate_HelpRequested);
			// 
			// trackBarControlErosionRate
			// 
			this.trackBarControlErosionRate.EditValue = null;
			this.trackBarControlErosionRate.Location = new System.Drawing.Point(92, 28);
			this.trackBarControlErosionRate.Name = "trackBarControlErosionRate";
			this.trackBarControlErosionRate.Properties.AutoSize = false;
			this.trackBarControlErosionRate.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlErosionRate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlErosionRate.Size = new System.Drawing.Size(272, 23);
			this.trackBarControlErosionRate.TabIndex = 1;
			this.trackBarControlErosionRate.ValueChanged += new System.EventHandler(this.trackBarControlErosionRate_ValueChanged);
			this.trackBarControlErosionRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlErosionRate_HelpRequested);
			// 
			// groupControlMasks
			// 
			this.groupControlMasks.Controls.Add(this.checkEditMaskAuto);
			this.groupControlMasks.Controls.Add(this.checkEditMaskSmooth);
			this.groupControlMasks.Controls.Add(this.textEditMaskFlow);
			this.groupControlMasks.Controls.Add(this.labelControlMaskFlow);
			this.groupControlMasks.Location = new System.Drawing.Point(820, 249);
			this.groupControlMasks.Name = "groupControlMasks";
			this.groupControlMasks.Size = new System.Drawing.Size(451, 110);
			this.groupControlMasks.TabIndex = 13;
			this.groupControlMasks.Text = "Output Masks";
			// 
			// checkEditMaskAuto
			// 
			this.checkEditMaskAuto.Location = new System.Drawing.Point(92, 55);
			this.checkEditMaskAuto.Name = "checkEditMaskAuto";
			this.checkEditMaskAuto.Properties.Caption = "Auto exposure";
			this.checkEditMaskAuto.Size = new System.Drawing.Size(135, 20);
			this.checkEditMaskAuto.TabIndex = 2;
			this.checkEditMaskAuto.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditMaskAuto_HelpRequested);
			// 
			// checkEditMaskSmooth
			// 
			this.checkEditMaskSmooth.Location = new System.Drawing.Point(92, 81);
			this.checkEditMaskSmooth.Name = "checkEditMaskSmooth";
			this.checkEditMaskSmooth.Properties.Caption = "Smooth mask";
			this.checkEditMaskSmooth.Size = new System.Drawing.Size(135, 20);
			this.checkEditMaskSmooth.TabIndex = 3;
			this.checkEditMaskSmooth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditMaskSmooth_HelpRequested);
			// 
			// textEditMaskFlow
			// 
			this.textEditMaskFlow.Location = new System.Drawing.Point(92, 29);
			this.textEditMaskFlow.Name = "textEditMaskFlow";
			this.textEditMaskFlow.Size = new System.Drawing.Size(225, 20);
			this.textEditMaskFlow.TabIndex = 1;
			this.textEditMaskFlow.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditMaskFlow_HelpRequested);
			// 
			// groupControlFile
			// 
			this.groupControlFile.Controls.Add(this.buttonEditFileFolder);
			this.groupControlFile.Controls.Add(this.labelControlFileFormat);
			this.groupControlFile.Controls.Add(this.comboBoxEditFileFormat);
			this.groupControlFile.Controls.Add(this.labelControlFileFolder);
			this.groupControlFile.Controls.Add(this.checkEditFileSave);
			this.groupControlFile.Location = new System.Drawing.Point(820, 365);
			this.groupControlFile.Name = "groupControlFile";
			this.groupControlFile.Size = new System.Drawing.Size(451, 111);
			this.groupControlFile.TabIndex = 14;
			this.groupControlFile.Text = "File Parameters";
			// 
			// buttonEditFileFolder
			// 
			this.buttonEditFileFolder.Location = new System.Drawing.Point(92, 79);
			this.buttonEditFileFolder.Name = "buttonEditFileFolder";
			this.buttonEditFileFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditFileFolder.Size = new System.Drawing.Size(347, 20);
			this.buttonEditFileFolder.TabIndex = 4;
			this.buttonEditFileFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFileFolder_ButtonClick);
			this.buttonEditFileFolder.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditFileFolder_HelpRequested);
			// 
			// comboBoxEditFileFormat
			// 
			this.comboBoxEditFileFormat.Location = new System.Drawing.Point(92, 53);
			this.comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
			this.comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditFileFormat.Size = new System.Drawing.Size(151, 20);
			this.comboBoxEditFileFormat.TabIndex = 2;
			this.comboBoxEditFileFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFileFormat_SelectedIndexChanged);
			this.comboBoxEditFileFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFileFormat_HelpRequested);
			// 
			// checkEditFileSave
			// 
			this.checkEditFileSave.Location = new System.Drawing.Point(11, 28);
			this.checkEditFileSave.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
			this.checkEditFileSave.Name = "checkEditFileSave";
			this.checkEditFileSave.Properties.Caption = "Save the mask to disk";
			this.checkEditFileSave.Size = new System.Drawing.Size(135, 20);
			this.checkEditFileSave.TabIndex = 0;
			this.checkEditFileSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditFileSave_HelpRequested);
			// 
			// labelControlNotePreviewType
			// 
			this.labelControlNotePreviewType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlNotePreviewType.Location = new System.Drawing.Point(820, 530);
			this.labelControlNotePreviewType.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
			this.labelControlNotePreviewType.Name = "labelControlNotePreviewType";
			this.labelControlNotePreviewType.Size = new System.Drawing.Size(451, 15);
			this.labelControlNotePreviewType.TabIndex = 15;
			this.labelControlNotePreviewType.Text = "-";
			// 
			// simpleButtonSave
			// 
			this.simpleButtonSave.Location = new System.Drawing.Point(1285, 265);
			this.simpleButtonSave.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
			this.simpleButtonSave.Name = "simpleButtonSave";
			this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonSave.TabIndex = 7;
			this.simpleButtonSave.Text = "Save...";
			this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
			this.simpleButtonSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonSave_HelpRequested);
			// 
			// simpleButtonOpen
			// 
			this.simpleButtonOpen.Location = new System.Drawing.Point(1285, 236);
			this.simpleButtonOpen.Name = "simpleButtonOpen";
			this.simpleButtonOpen.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOpen.TabIndex = 6;
			this.simpleButtonOpen.Text = "Open...";
			this.simpleButtonOpen.Click += new System.EventHandler(this.simpleButtonOpen_Click);
			this.simpleButtonOpen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOpen_HelpRequested);
			// 
			// simpleButtonFrameSequence
			// 
			this.simpleButtonFrameSequence.Location = new System.Drawing.Point(1285, 385);
			this.simpleButtonFrameSequence.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
			this.simpleButtonFrameSequence.Name = "simpleButtonFrameSequence";
			this.simpleButtonFrameSequence.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonFrameSequence.TabIndex = 10;
			this.simpleButtonFrameSequence.Text = "Frame Seq...";
			this.simpleButtonFrameSequence.Click += new System.EventHandler(this.simpleButtonFrameSequence_Click);
			this.simpleButtonFrameSequence.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonFrameSequence_HelpRequested);
			// 
			// xformModifierErosionSlope
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.simpleButtonFrameSequence);
			this.Controls.Add(this.simpleButtonSave);
			this.Controls.Add(this.simpleButtonOpen);
			this.Controls.Add(this.labelControlNotePreviewType);
			this.Controls.Add(this.groupControlFile);
			this.Controls.Add(this.groupControlMasks);
			this.Controls.Add(this.groupControlParameters);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonPreview);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.progressBarControlBuild);
			this.Controls.Add(this.xucPreviewOpenGLMain);
			this.Name = "xformModifierErosionSlope";
			this.Text = "Slope Erosion";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformErosionSlope_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformErosionSlope_FormClosed);
			this.Load += new System.EventHandler(this.xformErosionSlope_Load);
			this.Shown += new System.EventHandler(this.xformErosionSlope_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformErosionSlope_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
			this.groupControlParameters.ResumeLayout(false);
			this.groupControlParameters.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinEditTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothing.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothing.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditEvaporationRate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRainType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlEvaporationRate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlEvaporationRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditRainAmount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDiffusionRate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiffusionRate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiffusionRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditErosionRate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionRate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlMasks)).EndInit();
			this.groupControlMasks.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEditMaskAuto.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditMaskSmooth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditMaskFlow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).EndInit();
			this.groupControlFile.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFileFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl labelControlMaskFlow;
		private DevExpress.XtraEditors.LabelControl labelControlRainType;
		private DevExpress.XtraEditors.LabelControl labelControlTime;
		private DevExpress.XtraEditors.LabelControl labelControlRainAmount;
		private DevExpress.XtraEditors.LabelControl labelControlDiffusionRate;
		private DevExpress.XtraEditors.LabelControl labelControlErosionRate;
		private DevExpress.XtraEditors.LabelControl labelControlSmoothing;
		private DevExpress.XtraEditors.LabelControl labelControlFileFolder;
		private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
		private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
		private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
		private DevExpress.XtraEditors.GroupControl groupControlParameters;
		private DevExpress.XtraEditors.SpinEdit spinEditTime;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlTime;
		private DevExpress.XtraEditors.SpinEdit spinEditSmoothing;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothing;
		private DevExpress.XtraEditors.SpinEdit spinEditEvaporationRate;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRainType;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlEvaporationRate;
		private DevExpress.XtraEditors.SpinEdit spinEditRainAmount;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlRainAmount;
		private DevExpress.XtraEditors.SpinEdit spinEditDiffusionRate;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlDiffusionRate;
		private DevExpress.XtraEditors.SpinEdit spinEditErosionRate;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlErosionRate;
		private DevExpress.XtraEditors.GroupControl groupControlMasks;
		private DevExpress.XtraEditors.TextEdit textEditMaskFlow;
		private DevExpress.XtraEditors.GroupControl groupControlFile;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
		private DevExpress.XtraEditors.LabelControl labelControlEvaporation;
		private DevExpress.XtraEditors.CheckEdit checkEditFileSave;
		private DevExpress.XtraEditors.LabelControl labelControlNotePreviewType;
		private DevExpress.XtraEditors.ButtonEdit buttonEditFileFolder;
		private DevExpress.XtraEditors.CheckEdit checkEditMaskSmooth;
		private DevExpress.XtraEditors.CheckEdit checkEditMaskAuto;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
		private DevExpress.XtraEditors.SimpleButton simpleButtonFrameSequence;
	}
}
