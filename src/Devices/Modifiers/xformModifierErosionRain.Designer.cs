namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierErosionRain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlMaskErosion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlWaterEvaporationRate = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSoilCarryCapacity = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDirectionInertia = new DevExpress.XtraEditors.LabelControl();
            this.labelControlErosionType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMinimumSlope = new DevExpress.XtraEditors.LabelControl();
            this.labelControlErosionRate = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDepositionRate = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRainAmount = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileFolder = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlParameters = new DevExpress.XtraEditors.GroupControl();
            this.simpleButtonRainAmountQuarter = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRainAmountHalf = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditDepositionSmooth = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlDepositionSmooth = new DevExpress.XtraEditors.TrackBarControl();
            this.simpleButtonRainAmountAuto = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditSubterrainDepth = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlSubterrainDepth = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlChannelDepth = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlSmooth = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDepositionSmooth = new DevExpress.XtraEditors.LabelControl();
            this.spinEditGravity = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlGravity = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlGravity = new DevExpress.XtraEditors.LabelControl();
            this.spinEditMinimumSlope = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlMinimumSlope = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditDirectionInertia = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlDirectionInertia = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditWaterEvaporationRate = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlWaterEvaporationRate = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditSoilCarryCapacity = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEditErosionType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControlSoilCarryCapacity = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditErosionRate = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlErosionRate = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditDepositionRate = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlDepositionRate = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditRainAmount = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlRainAmount = new DevExpress.XtraEditors.TrackBarControl();
            this.groupControlMasks = new DevExpress.XtraEditors.GroupControl();
            this.checkEditMaskAuto = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMaskSmooth = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlMaskSediment = new DevExpress.XtraEditors.LabelControl();
            this.textEditMaskSediment = new DevExpress.XtraEditors.TextEdit();
            this.textEditMaskErosion = new DevExpress.XtraEditors.TextEdit();
            this.groupControlFile = new DevExpress.XtraEditors.GroupControl();
            this.buttonEditFileFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditFileSave = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlNotePreviewType = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonFrameSequence = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).BeginInit();
            this.groupControlParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDepositionSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSubterrainDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSubterrainDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSubterrainDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGravity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGravity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGravity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMinimumSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMinimumSlope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMinimumSlope.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionInertia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionInertia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionInertia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWaterEvaporationRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWaterEvaporationRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWaterEvaporationRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSoilCarryCapacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditErosionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSoilCarryCapacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSoilCarryCapacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditErosionRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDepositionRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRainAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMasks)).BeginInit();
            this.groupControlMasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskAuto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMaskSediment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMaskErosion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).BeginInit();
            this.groupControlFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFileFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlMaskErosion
            // 
            this.labelControlMaskErosion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMaskErosion.Location = new System.Drawing.Point(11, 31);
            this.labelControlMaskErosion.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlMaskErosion.Name = "labelControlMaskErosion";
            this.labelControlMaskErosion.Size = new System.Drawing.Size(95, 15);
            this.labelControlMaskErosion.TabIndex = 0;
            this.labelControlMaskErosion.Text = "Erosion mask:";
            // 
            // labelControlWaterEvaporationRate
            // 
            this.labelControlWaterEvaporationRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlWaterEvaporationRate.Location = new System.Drawing.Point(11, 187);
            this.labelControlWaterEvaporationRate.Name = "labelControlWaterEvaporationRate";
            this.labelControlWaterEvaporationRate.Size = new System.Drawing.Size(95, 15);
            this.labelControlWaterEvaporationRate.TabIndex = 20;
            this.labelControlWaterEvaporationRate.Text = "Evaporation rate:";
            // 
            // labelControlSoilCarryCapacity
            // 
            this.labelControlSoilCarryCapacity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSoilCarryCapacity.Location = new System.Drawing.Point(11, 161);
            this.labelControlSoilCarryCapacity.Name = "labelControlSoilCarryCapacity";
            this.labelControlSoilCarryCapacity.Size = new System.Drawing.Size(95, 15);
            this.labelControlSoilCarryCapacity.TabIndex = 17;
            this.labelControlSoilCarryCapacity.Text = "Soil carry capac.:";
            // 
            // labelControlDirectionInertia
            // 
            this.labelControlDirectionInertia.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDirectionInertia.Location = new System.Drawing.Point(11, 213);
            this.labelControlDirectionInertia.Name = "labelControlDirectionInertia";
            this.labelControlDirectionInertia.Size = new System.Drawing.Size(95, 15);
            this.labelControlDirectionInertia.TabIndex = 23;
            this.labelControlDirectionInertia.Text = "Direction inertia:";
            // 
            // labelControlErosionType
            // 
            this.labelControlErosionType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlErosionType.Location = new System.Drawing.Point(11, 109);
            this.labelControlErosionType.Name = "labelControlErosionType";
            this.labelControlErosionType.Size = new System.Drawing.Size(95, 15);
            this.labelControlErosionType.TabIndex = 12;
            this.labelControlErosionType.Text = "Erosion type:";
            // 
            // labelControlMinimumSlope
            // 
            this.labelControlMinimumSlope.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMinimumSlope.Location = new System.Drawing.Point(11, 239);
            this.labelControlMinimumSlope.Name = "labelControlMinimumSlope";
            this.labelControlMinimumSlope.Size = new System.Drawing.Size(95, 15);
            this.labelControlMinimumSlope.TabIndex = 26;
            this.labelControlMinimumSlope.Text = "Minimum slope:";
            // 
            // labelControlErosionRate
            // 
            this.labelControlErosionRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlErosionRate.Location = new System.Drawing.Point(11, 135);
            this.labelControlErosionRate.Name = "labelControlErosionRate";
            this.labelControlErosionRate.Size = new System.Drawing.Size(95, 15);
            this.labelControlErosionRate.TabIndex = 14;
            this.labelControlErosionRate.Text = "Erosion rate:";
            // 
            // labelControlDepositionRate
            // 
            this.labelControlDepositionRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDepositionRate.Location = new System.Drawing.Point(11, 57);
            this.labelControlDepositionRate.Name = "labelControlDepositionRate";
            this.labelControlDepositionRate.Size = new System.Drawing.Size(95, 15);
            this.labelControlDepositionRate.TabIndex = 6;
            this.labelControlDepositionRate.Text = "Deposition rate:";
            // 
            // labelControlRainAmount
            // 
            this.labelControlRainAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRainAmount.Location = new System.Drawing.Point(11, 31);
            this.labelControlRainAmount.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlRainAmount.Name = "labelControlRainAmount";
            this.labelControlRainAmount.Size = new System.Drawing.Size(95, 15);
            this.labelControlRainAmount.TabIndex = 0;
            this.labelControlRainAmount.Text = "Rain amount:";
            // 
            // labelControlFileFolder
            // 
            this.labelControlFileFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileFolder.Location = new System.Drawing.Point(11, 81);
            this.labelControlFileFolder.Name = "labelControlFileFolder";
            this.labelControlFileFolder.Size = new System.Drawing.Size(95, 15);
            this.labelControlFileFolder.TabIndex = 3;
            this.labelControlFileFolder.Text = "Folder:";
            // 
            // labelControlFileFormat
            // 
            this.labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFileFormat.Location = new System.Drawing.Point(11, 55);
            this.labelControlFileFormat.Name = "labelControlFileFormat";
            this.labelControlFileFormat.Size = new System.Drawing.Size(95, 15);
            this.labelControlFileFormat.TabIndex = 1;
            this.labelControlFileFormat.Text = "Format:";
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
            this.groupControlParameters.Controls.Add(this.simpleButtonRainAmountQuarter);
            this.groupControlParameters.Controls.Add(this.simpleButtonRainAmountHalf);
            this.groupControlParameters.Controls.Add(this.spinEditDepositionSmooth);
            this.groupControlParameters.Controls.Add(this.trackBarControlDepositionSmooth);
            this.groupControlParameters.Controls.Add(this.simpleButtonRainAmountAuto);
            this.groupControlParameters.Controls.Add(this.spinEditSubterrainDepth);
            this.groupControlParameters.Controls.Add(this.trackBarControlSubterrainDepth);
            this.groupControlParameters.Controls.Add(this.labelControlChannelDepth);
            this.groupControlParameters.Controls.Add(this.comboBoxEditSmoothSize);
            this.groupControlParameters.Controls.Add(this.spinEditSmoothStrength);
            this.groupControlParameters.Controls.Add(this.trackBarControlSmoothStrength);
            this.groupControlParameters.Controls.Add(this.labelControlSmooth);
            this.groupControlParameters.Controls.Add(this.labelControlDepositionSmooth);
            this.groupControlParameters.Controls.Add(this.spinEditGravity);
            this.groupControlParameters.Controls.Add(this.trackBarControlGravity);
            this.groupControlParameters.Controls.Add(this.labelControlGravity);
            this.groupControlParameters.Controls.Add(this.spinEditMinimumSlope);
            this.groupControlParameters.Controls.Add(this.trackBarControlMinimumSlope);
            this.groupControlParameters.Controls.Add(this.spinEditDirectionInertia);
            this.groupControlParameters.Controls.Add(this.trackBarControlDirectionInertia);
            this.groupControlParameters.Controls.Add(this.spinEditWaterEvaporationRate);
            this.groupControlParameters.Controls.Add(this.trackBarControlWaterEvaporationRate);
            this.groupControlParameters.Controls.Add(this.spinEditSoilCarryCapacity);
            this.groupControlParameters.Controls.Add(this.comboBoxEditErosionType);
            this.groupControlParameters.Controls.Add(this.trackBarControlSoilCarryCapacity);
            this.groupControlParameters.Controls.Add(this.spinEditErosionRate);
            this.groupControlParameters.Controls.Add(this.trackBarControlErosionRate);
            this.groupControlParameters.Controls.Add(this.spinEditDepositionRate);
            this.groupControlParameters.Controls.Add(this.trackBarControlDepositionRate);
            this.groupControlParameters.Controls.Add(this.spinEditRainAmount);
            this.groupControlParameters.Controls.Add(this.trackBarControlRainAmount);
            this.groupControlParameters.Controls.Add(this.labelControlWaterEvaporationRate);
            this.groupControlParameters.Controls.Add(this.labelControlRainAmount);
            this.groupControlParameters.Controls.Add(this.labelControlDepositionRate);
            this.groupControlParameters.Controls.Add(this.labelControlErosionRate);
            this.groupControlParameters.Controls.Add(this.labelControlSoilCarryCapacity);
            this.groupControlParameters.Controls.Add(this.labelControlMinimumSlope);
            this.groupControlParameters.Controls.Add(this.labelControlErosionType);
            this.groupControlParameters.Controls.Add(this.labelControlDirectionInertia);
            this.groupControlParameters.Location = new System.Drawing.Point(820, 18);
            this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.groupControlParameters.Name = "groupControlParameters";
            this.groupControlParameters.Size = new System.Drawing.Size(451, 348);
            this.groupControlParameters.TabIndex = 12;
            this.groupControlParameters.Text = "Parameters";
            // 
            // simpleButtonRainAmountQuarter
            // 
            this.simpleButtonRainAmountQuarter.Location = new System.Drawing.Point(174, 28);
            this.simpleButtonRainAmountQuarter.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButtonRainAmountQuarter.Name = "simpleButtonRainAmountQuarter";
            this.simpleButtonRainAmountQuarter.Size = new System.Drawing.Size(21, 21);
            this.simpleButtonRainAmountQuarter.TabIndex = 3;
            this.simpleButtonRainAmountQuarter.Text = "¼";
            this.simpleButtonRainAmountQuarter.Click += new System.EventHandler(this.simpleButtonRainAmountQuarter_Click);
            // 
            // simpleButtonRainAmountHalf
            // 
            this.simpleButtonRainAmountHalf.Location = new System.Drawing.Point(150, 28);
            this.simpleButtonRainAmountHalf.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.simpleButtonRainAmountHalf.Name = "simpleButtonRainAmountHalf";
            this.simpleButtonRainAmountHalf.Size = new System.Drawing.Size(21, 21);
            this.simpleButtonRainAmountHalf.TabIndex = 2;
            this.simpleButtonRainAmountHalf.Text = "½";
            this.simpleButtonRainAmountHalf.Click += new System.EventHandler(this.simpleButtonRainAmountHalf_Click);
            // 
            // spinEditDepositionSmooth
            // 
            this.spinEditDepositionSmooth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDepositionSmooth.Location = new System.Drawing.Point(364, 81);
            this.spinEditDepositionSmooth.Name = "spinEditDepositionSmooth";
            this.spinEditDepositionSmooth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDepositionSmooth.Size = new System.Drawing.Size(75, 20);
            this.spinEditDepositionSmooth.TabIndex = 11;
            this.spinEditDepositionSmooth.ValueChanged += new System.EventHandler(this.spinEditDepositionSmooth_ValueChanged);
            this.spinEditDepositionSmooth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDepositionSmooth_HelpRequested);
            // 
            // trackBarControlDepositionSmooth
            // 
            this.trackBarControlDepositionSmooth.EditValue = null;
            this.trackBarControlDepositionSmooth.Location = new System.Drawing.Point(112, 80);
            this.trackBarControlDepositionSmooth.Name = "trackBarControlDepositionSmooth";
            this.trackBarControlDepositionSmooth.Properties.AutoSize = false;
            this.trackBarControlDepositionSmooth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDepositionSmooth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDepositionSmooth.Size = new System.Drawing.Size(246, 23);
            this.trackBarControlDepositionSmooth.TabIndex = 10;
            this.trackBarControlDepositionSmooth.ValueChanged += new System.EventHandler(this.trackBarControlDepositionSmooth_ValueChanged);
            this.trackBarControlDepositionSmooth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDepositionSmooth_HelpRequested);
            // 
            // simpleButtonRainAmountAuto
            // 
            this.simpleButtonRainAmountAuto.Location = new System.Drawing.Point(112, 28);
            this.simpleButtonRainAmountAuto.Name = "simpleButtonRainAmountAuto";
            this.simpleButtonRainAmountAuto.Size = new System.Drawing.Size(35, 21);
            this.simpleButtonRainAmountAuto.TabIndex = 1;
            this.simpleButtonRainAmountAuto.Text = "Auto";
            this.simpleButtonRainAmountAuto.Click += new System.EventHandler(this.simpleButtonRainAmountAuto_Click);
            // 
            // spinEditSubterrainDepth
            // 
            this.spinEditSubterrainDepth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSubterrainDepth.Location = new System.Drawing.Point(364, 289);
            this.spinEditSubterrainDepth.Name = "spinEditSubterrainDepth";
            this.spinEditSubterrainDepth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSubterrainDepth.Size = new System.Drawing.Size(75, 20);
            this.spinEditSubterrainDepth.TabIndex = 34;
            this.spinEditSubterrainDepth.ValueChanged += new System.EventHandler(this.spinEditChannelDepth_ValueChanged);
            this.spinEditSubterrainDepth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSubterrainDepth_HelpRequested);
            // 
            // trackBarControlSubterrainDepth
            // 
            this.trackBarControlSubterrainDepth.EditValue = null;
            this.trackBarControlSubterrainDepth.Location = new System.Drawing.Point(112, 288);
            this.trackBarControlSubterrainDepth.Name = "trackBarControlSubterrainDepth";
            this.trackBarControlSubterrainDepth.Properties.AutoSize = false;
            this.trackBarControlSubterrainDepth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSubterrainDepth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSubterrainDepth.Size = new System.Drawing.Size(246, 23);
            this.trackBarControlSubterrainDepth.TabIndex = 33;
            this.trackBarControlSubterrainDepth.ValueChanged += new System.EventHandler(this.trackBarControlChannelDepth_ValueChanged);
            this.trackBarControlSubterrainDepth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSubterrainDepth_HelpRequested);
            // 
            // labelControlChannelDepth
            // 
            this.labelControlChannelDepth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlChannelDepth.Location = new System.Drawing.Point(11, 291);
            this.labelControlChannelDepth.Name = "labelControlChannelDepth";
            this.labelControlChannelDepth.Size = new System.Drawing.Size(95, 15);
            this.labelControlChannelDepth.TabIndex = 32;
            this.labelControlChannelDepth.Text = "Subterrain depth:";
            // 
            // comboBoxEditSmoothSize
            // 
            this.comboBoxEditSmoothSize.Location = new System.Drawing.Point(112, 315);
            this.comboBoxEditSmoothSize.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
            this.comboBoxEditSmoothSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSmoothSize.Size = new System.Drawing.Size(79, 20);
            this.comboBoxEditSmoothSize.TabIndex = 36;
            this.comboBoxEditSmoothSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSmoothSize_SelectedIndexChanged);
            this.comboBoxEditSmoothSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSmoothSize_HelpRequested);
            // 
            // spinEditSmoothStrength
            // 
            this.spinEditSmoothStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSmoothStrength.Location = new System.Drawing.Point(364, 315);
            this.spinEditSmoothStrength.Name = "spinEditSmoothStrength";
            this.spinEditSmoothStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSmoothStrength.Size = new System.Drawing.Size(75, 20);
            this.spinEditSmoothStrength.TabIndex = 38;
            this.spinEditSmoothStrength.ValueChanged += new System.EventHandler(this.spinEditSmoothStrength_ValueChanged);
            this.spinEditSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSmoothStrength_HelpRequested);
            // 
            // trackBarControlSmoothStrength
            // 
            this.trackBarControlSmoothStrength.EditValue = null;
            this.trackBarControlSmoothStrength.Location = new System.Drawing.Point(197, 314);
            this.trackBarControlSmoothStrength.Name = "trackBarControlSmoothStrength";
            this.trackBarControlSmoothStrength.Properties.AutoSize = false;
            this.trackBarControlSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSmoothStrength.Size = new System.Drawing.Size(161, 23);
            this.trackBarControlSmoothStrength.TabIndex = 37;
            this.trackBarControlSmoothStrength.ValueChanged += new System.EventHandler(this.trackBarControlSmoothStrength_ValueChanged);
            this.trackBarControlSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSmoothStrength_HelpRequested);
            // 
            // labelControlSmooth
            // 
            this.labelControlSmooth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSmooth.Location = new System.Drawing.Point(11, 317);
            this.labelControlSmooth.Name = "labelControlSmooth";
            this.labelControlSmooth.Size = new System.Drawing.Size(95, 15);
            this.labelControlSmooth.TabIndex = 35;
            this.labelControlSmooth.Text = "Post smoothing:";
            // 
            // labelControlDepositionSmooth
            // 
            this.labelControlDepositionSmooth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDepositionSmooth.Location = new System.Drawing.Point(11, 83);
            this.labelControlDepositionSmooth.Name = "labelControlDepositionSmooth";
            this.labelControlDepositionSmooth.Size = new System.Drawing.Size(95, 15);
            this.labelControlDepositionSmooth.TabIndex = 9;
            this.labelControlDepositionSmooth.Text = "Deposition smooth:";
            // 
            // spinEditGravity
            // 
            this.spinEditGravity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditGravity.Location = new System.Drawing.Point(364, 263);
            this.spinEditGravity.Name = "spinEditGravity";
            this.spinEditGravity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditGravity.Size = new System.Drawing.Size(75, 20);
            this.spinEditGravity.TabIndex = 31;
            this.spinEditGravity.ValueChanged += new System.EventHandler(this.spinEditGravity_ValueChanged);
            this.spinEditGravity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGravity_HelpRequested);
            // 
            // trackBarControlGravity
            // 
            this.trackBarControlGravity.EditValue = null;
            this.trackBarControlGravity.Location = new System.Drawing.Point(112, 262);
            this.trackBarControlGravity.Name = "trackBarControlGravity";
            this.trackBarControlGravity.Properties.AutoSize = false;
            this.trackBarControlGravity.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlGravity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlGravity.Size = new System.Drawing.Size(246, 23);
            this.trackBarControlGravity.TabIndex = 30;
            this.trackBarControlGravity.ValueChanged += new System.EventHandler(this.trackBarControlGravity_ValueChanged);
            this.trackBarControlGravity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlGravity_HelpRequested);
            // 
            // labelControlGravity
            // 
            this.labelControlGravity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGravity.Location = new System.Drawing.Point(11, 265);
            this.labelControlGravity.Name = "labelControlGravity";
            this.labelControlGravity.Size = new System.Drawing.Size(95, 15);
            this.labelControlGravity.TabIndex = 29;
            this.labelControlGravity.Text = "Gravity:";
            // 
            // spinEditMinimumSlope
            // 
            this.spinEditMinimumSlope.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditMinimumSlope.Location = new System.Drawing.Point(364, 237);
            this.spinEditMinimumSlope.Name = "spinEditMinimumSlope";
            this.spinEditMinimumSlope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditMinimumSlope.Size = new System.Drawing.Size(75, 20);
            this.spinEditMinimumSlope.TabIndex = 28;
            this.spinEditMinimumSlope.ValueChanged += new System.EventHandler(this.spinEditMinimumSlope_ValueChanged);
            this.spinEditMinimumSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditMinimumSlope_HelpRequested);
            // 
            // trackBarControlMinimumSlope
            // 
            this.trackBarControlMinimumSlope.EditValue = null;
            this.trackBarControlMinimumSlope.Location = new System.Drawing.Point(112, 236);
            this.trackBarControlMinimumSlope.Name = "trackBarControlMinimumSlope";
            this.trackBarControlMinimumSlope.Properties.AutoSize = false;
            this.trackBarControlMinimumSlope.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlMinimumSlope.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlMinimumSlope.Size = new System.Drawing.Size(246, 23);
            this.trackBarControlMinimumSlope.TabIndex = 27;
            this.trackBarControlMinimumSlope.ValueChanged += new System.EventHandler(this.trackBarControlMinimumSlope_ValueChanged);
            this.trackBarControlMinimumSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlMinimumSlope_HelpRequested);
            // 
            // spinEditDirectionInertia
            // 
            this.spinEditDirectionInertia.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDirectionInertia.Location = new System.Drawing.Point(364, 211);
            this.spinEditDirectionInertia.Name = "spinEditDirectionInertia";
            this.spinEditDirectionInertia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDirectionInertia.Size = new System.Drawing.Size(75, 20);
            this.spinEditDirectionInertia.TabIndex = 25;
            this.spinEditDirectionInertia.ValueChanged += new System.EventHandler(this.spinEditDirectionInertia_ValueChanged);
            this.spinEditDirectionInertia.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDirectionInertia_HelpRequested);
            // 
            // trackBarControlDirectionInertia
            // 
            this.trackBarControlDirectionInertia.EditValue = null;
            this.trackBarControlDirectionInertia.Location = new System.Drawing.Point(112, 210);
            this.trackBarControlDirectionInertia.Name = "trackBarControlDirectionInertia";
            this.trackBarControlDirectionInertia.Properties.AutoSize = false;
            this.trackBarControlDirectionInertia.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDirectionInertia.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDirectionInertia.Size = new System.Drawing.Size(246, 23);
            this.trackBarControlDirectionInertia.TabIndex = 24;
            this.trackBarControlDirectionInertia.ValueChanged += new System.EventHandler(this.trackBarControlDirectionInertia_ValueChanged);
            this.trackBarControlDirectionInertia.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDirectionInertia_HelpRequested);
            // 
            // spinEditWaterEvaporationRate
            // 
            this.spinEditWaterEvaporationRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWaterEvaporationRate.Location = new System.Drawing.Point(364, 185);
            this.spinEditWaterEvaporationRate.Name = "spinEditWaterEvaporationRate";
            this.spinEditWaterEvaporationRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditWaterEvaporationRate.Size = new System.Drawing.Size(75, 20);
            this.spinEditWaterEvaporationRate.TabIndex = 22;
            this.spinEditWaterEvaporationRate.ValueChanged += new System.EventHandler(this.spinEditWaterEvaporationRate_ValueChanged);
            this.spinEditWaterEvaporationRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWaterEvaporationRate_HelpRequested);
            // 
            // trackBarControlWaterEvaporationRate
            // 
            this.trackBarControlWaterEvaporationRate.EditValue = null;
            this.trackBarControlWaterEvaporationRate.Location = new System.Drawing.Point(112, 184);
            this.trackBarControlWaterEvaporationRate.Name = "trackBarControlWaterEvaporationRate";
            this.trackBarControlWaterEvaporationRate.Properties.AutoSize = false;
            this.trackBarControlWaterEvaporationRate.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlWaterEvaporationRate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlWaterEvaporationRate.Size = new System.Drawing.Size(246, 23);
            this.trackBarControlWaterEvaporationRate.TabIndex = 21;
            this.trackBarControlWaterEvaporationRate.ValueChanged += new System.EventHandler(this.trackBarControlWaterEvaporationRate_ValueChanged);
            this.trackBarControlWaterEvaporationRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlWaterEvaporationRate_HelpRequested);
            // 
            // spinEditSoilCarryCapacity
            // 
            this.spinEditSoilCarryCapacity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSoilCarryCapacity.Location = new System.Drawing.Point(364, 159);
            this.spinEditSoilCarryCapacity.Name = "spinEditSoilCarryCapacity";
            this.spinEditSoilCarryCapacity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSoilCarryCapacity.Size = new System.Drawing.Size(75, 20);
            this.spinEditSoilCarryCapacity.TabIndex = 19;
            this.spinEditSoilCarryCapacity.ValueChanged += new System.EventHandler(this.spinEditSoilCarryCapacity_ValueChanged);
            this.spinEditSoilCarryCapacity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSoilCarryCapacity_HelpRequested);
            // 
            // comboBoxEditErosionType
            // 
            this.comboBoxEditErosionType.Location = new System.Drawing.Point(112, 107);
            this.comboBoxEditErosionType.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.comboBoxEditErosionType.Name = "comboBoxEditErosionType";
            this.comboBoxEditErosionType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditErosionType.Size = new System.Drawing.Size(151, 20);
            this.comboBoxEditErosionType.TabIndex = 13;
            this.comboBoxEditErosionType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditErosionType_SelectedIndexChanged);
            this.comboBoxEditErosionType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditErosionType_HelpRequested);
            // 
            // trackBarControlSoilCarryCapacity
            // 
            this.trackBarControlSoilCarryCapacity.EditValue = null;
            this.trackBarControlSoilCarryCapacity.Location = new System.Drawing.Point(112, 158);
            this.trackBarControlSoilCarryCapacity.Name = "trackBarControlSoilCarryCapacity";
            this.trackBarControlSoilCarryCapacity.Properties.AutoSize = false;
            this.trackBarControlSoilCarryCapacity.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSoilCarryCapacity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSoilCarryCapacity.Size = new System.Drawing.Size(246, 23);
            this.trackBarControlSoilCarryCapacity.TabIndex = 18;
            this.trackBarControlSoilCarryCapacity.ValueChanged += new System.EventHandler(this.trackBarControlSoilCarryCapacity_ValueChanged);
            this.trackBarControlSoilCarryCapacity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSoilCarryCapacity_HelpRequested);
            // 
            // spinEditErosionRate
            // 
            this.spinEditErosionRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditErosionRate.Location = new System.Drawing.Point(364, 133);
            this.spinEditErosionRate.Name = "spinEditErosionRate";
            this.spinEditErosionRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditErosionRate.Size = new System.Drawing.Size(75, 20);
            this.spinEditErosionRate.TabIndex = 16;
            this.spinEditErosionRate.ValueChanged += new System.EventHandler(this.spinEditErosionRate_ValueChanged);
            this.spinEditErosionRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditErosionRate_HelpRequested);
            // 
            // trackBarControlErosionRate
            // 
            this.trackBarControlErosionRate.EditValue = null;
            this.trackBarControlErosionRate.Location = new System.Drawing.Point(112, 132);
            this.trackBarControlErosionRate.Name = "trackBarControlErosionRate";
            this.trackBarControlErosionRate.Properties.AutoSize = false;
            this.trackBarControlErosionRate.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlErosionRate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlErosionRate.Size = new System.Drawing.Size(246, 23);
            this.trackBarControlErosionRate.TabIndex = 15;
            this.trackBarControlErosionRate.ValueChanged += new System.EventHandler(this.trackBarControlErosionRate_ValueChanged);
            this.trackBarControlErosionRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlErosionRate_HelpRequested);
            // 
            // spinEditDepositionRate
            // 
            this.spinEditDepositionRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDepositionRate.Location = new System.Drawing.Point(364, 55);
            this.spinEditDepositionRate.Name = "spinEditDepositionRate";
            this.spinEditDepositionRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDepositionRate.Size = new System.Drawing.Size(75, 20);
            this.spinEditDepositionRate.TabIndex = 8;
            this.spinEditDepositionRate.ValueChanged += new System.EventHandler(this.spinEditDepositionRate_ValueChanged);
            this.spinEditDepositionRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDepositionRate_HelpRequested);
            // 
            // trackBarControlDepositionRate
            // 
            this.trackBarControlDepositionRate.EditValue = null;
            this.trackBarControlDepositionRate.Location = new System.Drawing.Point(112, 54);
            this.trackBarControlDepositionRate.Name = "trackBarControlDepositionRate";
            this.trackBarControlDepositionRate.Properties.AutoSize = false;
            this.trackBarControlDepositionRate.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDepositionRate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDepositionRate.Size = new System.Drawing.Size(246, 23);
            this.trackBarControlDepositionRate.TabIndex = 7;
            this.trackBarControlDepositionRate.ValueChanged += new System.EventHandler(this.trackBarControlDepositionRate_ValueChanged);
            this.trackBarControlDepositionRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDepositionRate_HelpRequested);
            // 
            // spinEditRainAmount
            // 
            this.spinEditRainAmount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditRainAmount.Location = new System.Drawing.Point(364, 29);
            this.spinEditRainAmount.Name = "spinEditRainAmount";
            this.spinEditRainAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRainAmount.Size = new System.Drawing.Size(75, 20);
            this.spinEditRainAmount.TabIndex = 5;
            this.spinEditRainAmount.ValueChanged += new System.EventHandler(this.spinEditRainAmount_ValueChanged);
            this.spinEditRainAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditRainAmount_HelpRequested);
            // 
            // trackBarControlRainAmount
            // 
            this.trackBarControlRainAmount.EditValue = null;
            this.trackBarControlRainAmount.Location = new System.Drawing.Point(201, 28);
            this.trackBarControlRainAmount.Name = "trackBarControlRainAmount";
            this.trackBarControlRainAmount.Properties.AutoSize = false;
            this.trackBarControlRainAmount.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlRainAmount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlRainAmount.Size = new System.Drawing.Size(157, 23);
            this.trackBarControlRainAmount.TabIndex = 4;
            this.trackBarControlRainAmount.ValueChanged += new System.EventHandler(this.trackBarControlRainAmount_ValueChanged);
            this.trackBarControlRainAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlRainAmount_HelpRequested);
            // 
            // groupControlMasks
            // 
            this.groupControlMasks.Controls.Add(this.checkEditMaskAuto);
            this.groupControlMasks.Controls.Add(this.checkEditMaskSmooth);
            this.groupControlMasks.Controls.Add(this.labelControlMaskSediment);
            this.groupControlMasks.Controls.Add(this.textEditMaskSediment);
            this.groupControlMasks.Controls.Add(this.textEditMaskErosion);
            this.groupControlMasks.Controls.Add(this.labelControlMaskErosion);
            this.groupControlMasks.Location = new System.Drawing.Point(820, 372);
            this.groupControlMasks.Name = "groupControlMasks";
            this.groupControlMasks.Size = new System.Drawing.Size(451, 136);
            this.groupControlMasks.TabIndex = 13;
            this.groupControlMasks.Text = "Output Masks";
            // 
            // checkEditMaskAuto
            // 
            this.checkEditMaskAuto.Location = new System.Drawing.Point(112, 81);
            this.checkEditMaskAuto.Name = "checkEditMaskAuto";
            this.checkEditMaskAuto.Properties.Caption = "Auto exposure";
            this.checkEditMaskAuto.Size = new System.Drawing.Size(98, 20);
            this.checkEditMaskAuto.TabIndex = 4;
            this.checkEditMaskAuto.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditMaskAuto_HelpRequested);
            // 
            // checkEditMaskSmooth
            // 
            this.checkEditMaskSmooth.Location = new System.Drawing.Point(112, 107);
            this.checkEditMaskSmooth.Name = "checkEditMaskSmooth";
            this.checkEditMaskSmooth.Properties.Caption = "Smooth masks";
            this.checkEditMaskSmooth.Size = new System.Drawing.Size(98, 20);
            this.checkEditMaskSmooth.TabIndex = 5;
            this.checkEditMaskSmooth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditMaskSmooth_HelpRequested);
            // 
            // labelControlMaskSediment
            // 
            this.labelControlMaskSediment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMaskSediment.Location = new System.Drawing.Point(11, 57);
            this.labelControlMaskSediment.Name = "labelControlMaskSediment";
            this.labelControlMaskSediment.Size = new System.Drawing.Size(95, 15);
            this.labelControlMaskSediment.TabIndex = 2;
            this.labelControlMaskSediment.Text = "Sediment mask:";
            // 
            // textEditMaskSediment
            // 
            this.textEditMaskSediment.Location = new System.Drawing.Point(112, 55);
            this.textEditMaskSediment.Name = "textEditMaskSediment";
            this.textEditMaskSediment.Size = new System.Drawing.Size(215, 20);
            this.textEditMaskSediment.TabIndex = 3;
            this.textEditMaskSediment.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditMaskSediment_HelpRequested);
            // 
            // textEditMaskErosion
            // 
            this.textEditMaskErosion.Location = new System.Drawing.Point(112, 29);
            this.textEditMaskErosion.Name = "textEditMaskErosion";
            this.textEditMaskErosion.Size = new System.Drawing.Size(215, 20);
            this.textEditMaskErosion.TabIndex = 1;
            this.textEditMaskErosion.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditMaskErosion_HelpRequested);
            // 
            // groupControlFile
            // 
            this.groupControlFile.Controls.Add(this.buttonEditFileFolder);
            this.groupControlFile.Controls.Add(this.labelControlFileFormat);
            this.groupControlFile.Controls.Add(this.comboBoxEditFileFormat);
            this.groupControlFile.Controls.Add(this.labelControlFileFolder);
            this.groupControlFile.Controls.Add(this.checkEditFileSave);
            this.groupControlFile.Location = new System.Drawing.Point(820, 514);
            this.groupControlFile.Name = "groupControlFile";
            this.groupControlFile.Size = new System.Drawing.Size(451, 111);
            this.groupControlFile.TabIndex = 14;
            this.groupControlFile.Text = "File Parameters";
            // 
            // buttonEditFileFolder
            // 
            this.buttonEditFileFolder.Location = new System.Drawing.Point(112, 79);
            this.buttonEditFileFolder.Name = "buttonEditFileFolder";
            this.buttonEditFileFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFileFolder.Size = new System.Drawing.Size(327, 20);
            this.buttonEditFileFolder.TabIndex = 4;
            this.buttonEditFileFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFileFolder_ButtonClick);
            this.buttonEditFileFolder.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditFileFolder_HelpRequested);
            // 
            // comboBoxEditFileFormat
            // 
            this.comboBoxEditFileFormat.Location = new System.Drawing.Point(112, 53);
            this.comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
            this.comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFileFormat.Size = new System.Drawing.Size(171, 20);
            this.comboBoxEditFileFormat.TabIndex = 2;
            this.comboBoxEditFileFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFileFormat_SelectedIndexChanged);
            this.comboBoxEditFileFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFileFormat_HelpRequested);
            // 
            // checkEditFileSave
            // 
            this.checkEditFileSave.Location = new System.Drawing.Point(11, 28);
            this.checkEditFileSave.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
            this.checkEditFileSave.Name = "checkEditFileSave";
            this.checkEditFileSave.Properties.Caption = "Save the masks to disk";
            this.checkEditFileSave.Size = new System.Drawing.Size(135, 20);
            this.checkEditFileSave.TabIndex = 0;
            this.checkEditFileSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditFileSave_HelpRequested);
            // 
            // labelControlNotePreviewType
            // 
            this.labelControlNotePreviewType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlNotePreviewType.Location = new System.Drawing.Point(820, 658);
            this.labelControlNotePreviewType.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.labelControlNotePreviewType.Name = "labelControlNotePreviewType";
            this.labelControlNotePreviewType.Size = new System.Drawing.Size(451, 15);
            this.labelControlNotePreviewType.TabIndex = 15;
            this.labelControlNotePreviewType.Text = "-";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 11;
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
            // xformModifierErosionRain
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
            this.DoubleBuffered = true;
            this.Name = "xformModifierErosionRain";
            this.Text = "Rain Erosion";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformErosionRain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformErosionRain_FormClosed);
            this.Load += new System.EventHandler(this.xformErosionRain_Load);
            this.Shown += new System.EventHandler(this.xformErosionRain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformErosionRain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
            this.groupControlParameters.ResumeLayout(false);
            this.groupControlParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDepositionSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSubterrainDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSubterrainDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSubterrainDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGravity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGravity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGravity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditMinimumSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMinimumSlope.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlMinimumSlope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDirectionInertia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionInertia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDirectionInertia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWaterEvaporationRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWaterEvaporationRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWaterEvaporationRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSoilCarryCapacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditErosionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSoilCarryCapacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSoilCarryCapacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditErosionRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDepositionRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRainAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlMasks)).EndInit();
            this.groupControlMasks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskAuto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMaskSediment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditMaskErosion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).EndInit();
            this.groupControlFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFileFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlMaskErosion;
        private DevExpress.XtraEditors.LabelControl labelControlErosionType;
        private DevExpress.XtraEditors.LabelControl labelControlMinimumSlope;
        private DevExpress.XtraEditors.LabelControl labelControlErosionRate;
        private DevExpress.XtraEditors.LabelControl labelControlDepositionRate;
        private DevExpress.XtraEditors.LabelControl labelControlRainAmount;
        private DevExpress.XtraEditors.LabelControl labelControlDirectionInertia;
        private DevExpress.XtraEditors.LabelControl labelControlFileFolder;
        private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
        private DevExpress.XtraEditors.LabelControl labelControlWaterEvaporationRate;
        private DevExpress.XtraEditors.LabelControl labelControlSoilCarryCapacity;
        private WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.GroupControl groupControlParameters;
        private DevExpress.XtraEditors.SpinEdit spinEditMinimumSlope;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlMinimumSlope;
        private DevExpress.XtraEditors.SpinEdit spinEditDirectionInertia;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDirectionInertia;
        private DevExpress.XtraEditors.SpinEdit spinEditWaterEvaporationRate;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlWaterEvaporationRate;
        private DevExpress.XtraEditors.SpinEdit spinEditSoilCarryCapacity;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditErosionType;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSoilCarryCapacity;
        private DevExpress.XtraEditors.SpinEdit spinEditErosionRate;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlErosionRate;
        private DevExpress.XtraEditors.SpinEdit spinEditDepositionRate;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDepositionRate;
        private DevExpress.XtraEditors.SpinEdit spinEditRainAmount;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlRainAmount;
        private DevExpress.XtraEditors.GroupControl groupControlMasks;
        private DevExpress.XtraEditors.TextEdit textEditMaskErosion;
        private DevExpress.XtraEditors.GroupControl groupControlFile;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
        private DevExpress.XtraEditors.CheckEdit checkEditFileSave;
        private DevExpress.XtraEditors.LabelControl labelControlMaskSediment;
        private DevExpress.XtraEditors.TextEdit textEditMaskSediment;
        private DevExpress.XtraEditors.SpinEdit spinEditGravity;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlGravity;
        private DevExpress.XtraEditors.LabelControl labelControlGravity;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
        private DevExpress.XtraEditors.SpinEdit spinEditSmoothStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothStrength;
        private DevExpress.XtraEditors.LabelControl labelControlSmooth;
        private DevExpress.XtraEditors.LabelControl labelControlDepositionSmooth;
        private DevExpress.XtraEditors.SpinEdit spinEditSubterrainDepth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSubterrainDepth;
        private DevExpress.XtraEditors.LabelControl labelControlChannelDepth;
        private DevExpress.XtraEditors.LabelControl labelControlNotePreviewType;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFileFolder;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRainAmountAuto;
        private DevExpress.XtraEditors.SpinEdit spinEditDepositionSmooth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDepositionSmooth;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRainAmountQuarter;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRainAmountHalf;
        private DevExpress.XtraEditors.CheckEdit checkEditMaskSmooth;
        private DevExpress.XtraEditors.CheckEdit checkEditMaskAuto;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFrameSequence;
    }
}
