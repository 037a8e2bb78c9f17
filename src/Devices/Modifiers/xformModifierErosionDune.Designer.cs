#nullable disable
namespace QUAMERA.HMES.Devices.Modifiers
{
  partial class xformModifierErosionDune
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
      if(disposing && (components != null))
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
      this.labelControlMaskWater = new DevExpress.XtraEditors.LabelControl();
      this.labelControlEvaporationRate = new DevExpress.XtraEditors.LabelControl();
      this.labelControlSedimentCapacity = new DevExpress.XtraEditors.LabelControl();
      this.labelControlErosionTime = new DevExpress.XtraEditors.LabelControl();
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
      this.spinEditDissolvingRate = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlDissolvingRate = new DevExpress.XtraEditors.TrackBarControl();
      this.comboBoxEditSmoothSize = new DevExpress.XtraEditors.ComboBoxEdit();
      this.spinEditSmoothStrength = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlSmoothStrength = new DevExpress.XtraEditors.TrackBarControl();
      this.labelControlSmooth = new DevExpress.XtraEditors.LabelControl();
      this.labelControlDissolvingRate = new DevExpress.XtraEditors.LabelControl();
      this.spinEditGravity = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlGravity = new DevExpress.XtraEditors.TrackBarControl();
      this.labelControlGravity = new DevExpress.XtraEditors.LabelControl();
      this.spinEditEvaporationRate = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlEvaporationRate = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditSedimentCapacity = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlSedimentCapacity = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditErosionTime = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlErosionTime = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditDepositionRate = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlDepositionRate = new DevExpress.XtraEditors.TrackBarControl();
      this.spinEditRainAmount = new DevExpress.XtraEditors.SpinEdit();
      this.trackBarControlRainAmount = new DevExpress.XtraEditors.TrackBarControl();
      this.groupControlMasks = new DevExpress.XtraEditors.GroupControl();
      this.textEditMaskVelocity = new DevExpress.XtraEditors.TextEdit();
      this.labelControlMaskVelocity = new DevExpress.XtraEditors.LabelControl();
      this.checkEditMaskAuto = new DevExpress.XtraEditors.CheckEdit();
      this.checkEditMaskSmooth = new DevExpress.XtraEditors.CheckEdit();
      this.labelControlMaskSediment = new DevExpress.XtraEditors.LabelControl();
      this.textEditMaskSediment = new DevExpress.XtraEditors.TextEdit();
      this.textEditMaskWater = new DevExpress.XtraEditors.TextEdit();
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
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDissolvingRate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDissolvingRate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDissolvingRate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditGravity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGravity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGravity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditEvaporationRate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEvaporationRate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEvaporationRate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditSedimentCapacity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSedimentCapacity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSedimentCapacity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditErosionTime.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionTime.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDepositionRate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionRate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionRate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditRainAmount.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlMasks)).BeginInit();
      this.groupControlMasks.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditMaskVelocity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskAuto.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskSmooth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditMaskSediment.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditMaskWater.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).BeginInit();
      this.groupControlFile.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditFileFolder.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControlMaskWater
      // 
      this.labelControlMaskWater.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlMaskWater.Location = new System.Drawing.Point(11, 58);
      this.labelControlMaskWater.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
      this.labelControlMaskWater.Name = "labelControlMaskWater";
      this.labelControlMaskWater.Size = new System.Drawing.Size(95, 15);
      this.labelControlMaskWater.TabIndex = 2;
      this.labelControlMaskWater.Text = "Water mask:";
      // 
      // labelControlEvaporationRate
      // 
      this.labelControlEvaporationRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlEvaporationRate.Location = new System.Drawing.Point(11, 109);
      this.labelControlEvaporationRate.Name = "labelControlEvaporationRate";
      this.labelControlEvaporationRate.Size = new System.Drawing.Size(95, 15);
      this.labelControlEvaporationRate.TabIndex = 9;
      this.labelControlEvaporationRate.Text = "Evaporation rate:";
      // 
      // labelControlSedimentCapacity
      // 
      this.labelControlSedimentCapacity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlSedimentCapacity.Location = new System.Drawing.Point(11, 161);
      this.labelControlSedimentCapacity.Name = "labelControlSedimentCapacity";
      this.labelControlSedimentCapacity.Size = new System.Drawing.Size(95, 15);
      this.labelControlSedimentCapacity.TabIndex = 15;
      this.labelControlSedimentCapacity.Text = "Sediment capacity:";
      // 
      // labelControlErosionTime
      // 
      this.labelControlErosionTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlErosionTime.Location = new System.Drawing.Point(11, 187);
      this.labelControlErosionTime.Name = "labelControlErosionTime";
      this.labelControlErosionTime.Size = new System.Drawing.Size(95, 15);
      this.labelControlErosionTime.TabIndex = 18;
      this.labelControlErosionTime.Text = "Erosion time:";
      // 
      // labelControlDepositionRate
      // 
      this.labelControlDepositionRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlDepositionRate.Location = new System.Drawing.Point(11, 57);
      this.labelControlDepositionRate.Name = "labelControlDepositionRate";
      this.labelControlDepositionRate.Size = new System.Drawing.Size(95, 15);
      this.labelControlDepositionRate.TabIndex = 3;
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
      this.groupControlParameters.Controls.Add(this.spinEditDissolvingRate);
      this.groupControlParameters.Controls.Add(this.trackBarControlDissolvingRate);
      this.groupControlParameters.Controls.Add(this.comboBoxEditSmoothSize);
      this.groupControlParameters.Controls.Add(this.spinEditSmoothStrength);
      this.groupControlParameters.Controls.Add(this.trackBarControlSmoothStrength);
      this.groupControlParameters.Controls.Add(this.labelControlSmooth);
      this.groupControlParameters.Controls.Add(this.labelControlDissolvingRate);
      this.groupControlParameters.Controls.Add(this.spinEditGravity);
      this.groupControlParameters.Controls.Add(this.trackBarControlGravity);
      this.groupControlParameters.Controls.Add(this.labelControlGravity);
      this.groupControlParameters.Controls.Add(this.spinEditEvaporationRate);
      this.groupControlParameters.Controls.Add(this.trackBarControlEvaporationRate);
      this.groupControlParameters.Controls.Add(this.spinEditSedimentCapacity);
      this.groupControlParameters.Controls.Add(this.trackBarControlSedimentCapacity);
      this.groupControlParameters.Controls.Add(this.spinEditErosionTime);
      this.groupControlParameters.Controls.Add(this.trackBarControlErosionTime);
      this.groupControlParameters.Controls.Add(this.spinEditDepositionRate);
      this.groupControlParameters.Controls.Add(this.trackBarControlDepositionRate);
      this.groupControlParameters.Controls.Add(this.spinEditRainAmount);
      this.groupControlParameters.Controls.Add(this.trackBarControlRainAmount);
      this.groupControlParameters.Controls.Add(this.labelControlEvaporationRate);
      this.groupControlParameters.Controls.Add(this.labelControlRainAmount);
      this.groupControlParameters.Controls.Add(this.labelControlDepositionRate);
      this.groupControlParameters.Controls.Add(this.labelControlErosionTime);
      this.groupControlParameters.Controls.Add(this.labelControlSedimentCapacity);
      this.groupControlParameters.Location = new System.Drawing.Point(820, 18);
      this.groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
      this.groupControlParameters.Name = "groupControlParameters";
      this.groupControlParameters.Size = new System.Drawing.Size(451, 241);
      this.groupControlParameters.TabIndex = 12;
      this.groupControlParameters.Text = "Parameters";
      // 
      // spinEditDissolvingRate
      // 
      this.spinEditDissolvingRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditDissolvingRate.Location = new System.Drawing.Point(364, 81);
      this.spinEditDissolvingRate.Name = "spinEditDissolvingRate";
      this.spinEditDissolvingRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditDissolvingRate.Size = new System.Drawing.Size(75, 20);
      this.spinEditDissolvingRate.TabIndex = 8;
      this.spinEditDissolvingRate.ValueChanged += new System.EventHandler(this.spinEditDissolvingRate_ValueChanged);
      this.spinEditDissolvingRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDissolvingRate_HelpRequested);
      // 
      // trackBarControlDissolvingRate
      // 
      this.trackBarControlDissolvingRate.EditValue = null;
      this.trackBarControlDissolvingRate.Location = new System.Drawing.Point(112, 80);
      this.trackBarControlDissolvingRate.Name = "trackBarControlDissolvingRate";
      this.trackBarControlDissolvingRate.Properties.AutoSize = false;
      this.trackBarControlDissolvingRate.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlDissolvingRate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlDissolvingRate.Size = new System.Drawing.Size(246, 23);
      this.trackBarControlDissolvingRate.TabIndex = 7;
      this.trackBarControlDissolvingRate.ValueChanged += new System.EventHandler(this.trackBarControlDissolvingRate_ValueChanged);
      this.trackBarControlDissolvingRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDissolvingRate_HelpRequested);
      // 
      // comboBoxEditSmoothSize
      // 
      this.comboBoxEditSmoothSize.Location = new System.Drawing.Point(112, 211);
      this.comboBoxEditSmoothSize.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
      this.comboBoxEditSmoothSize.Name = "comboBoxEditSmoothSize";
      this.comboBoxEditSmoothSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditSmoothSize.Size = new System.Drawing.Size(79, 20);
      this.comboBoxEditSmoothSize.TabIndex = 22;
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
      this.spinEditSmoothStrength.Location = new System.Drawing.Point(364, 211);
      this.spinEditSmoothStrength.Name = "spinEditSmoothStrength";
      this.spinEditSmoothStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditSmoothStrength.Size = new System.Drawing.Size(75, 20);
      this.spinEditSmoothStrength.TabIndex = 24;
      this.spinEditSmoothStrength.ValueChanged += new System.EventHandler(this.spinEditSmoothStrength_ValueChanged);
      this.spinEditSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSmoothStrength_HelpRequested);
      // 
      // trackBarControlSmoothStrength
      // 
      this.trackBarControlSmoothStrength.EditValue = null;
      this.trackBarControlSmoothStrength.Location = new System.Drawing.Point(197, 210);
      this.trackBarControlSmoothStrength.Name = "trackBarControlSmoothStrength";
      this.trackBarControlSmoothStrength.Properties.AutoSize = false;
      this.trackBarControlSmoothStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlSmoothStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlSmoothStrength.Size = new System.Drawing.Size(161, 23);
      this.trackBarControlSmoothStrength.TabIndex = 23;
      this.trackBarControlSmoothStrength.ValueChanged += new System.EventHandler(this.trackBarControlSmoothStrength_ValueChanged);
      this.trackBarControlSmoothStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSmoothStrength_HelpRequested);
      // 
      // labelControlSmooth
      // 
      this.labelControlSmooth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlSmooth.Location = new System.Drawing.Point(11, 213);
      this.labelControlSmooth.Name = "labelControlSmooth";
      this.labelControlSmooth.Size = new System.Drawing.Size(95, 15);
      this.labelControlSmooth.TabIndex = 21;
      this.labelControlSmooth.Text = "Post smoothing:";
      // 
      // labelControlDissolvingRate
      // 
      this.labelControlDissolvingRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlDissolvingRate.Location = new System.Drawing.Point(11, 83);
      this.labelControlDissolvingRate.Name = "labelControlDissolvingRate";
      this.labelControlDissolvingRate.Size = new System.Drawing.Size(95, 15);
      this.labelControlDissolvingRate.TabIndex = 6;
      this.labelControlDissolvingRate.Text = "Dissolving rate:";
      // 
      // spinEditGravity
      // 
      this.spinEditGravity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditGravity.Location = new System.Drawing.Point(364, 133);
      this.spinEditGravity.Name = "spinEditGravity";
      this.spinEditGravity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditGravity.Size = new System.Drawing.Size(75, 20);
      this.spinEditGravity.TabIndex = 14;
      this.spinEditGravity.ValueChanged += new System.EventHandler(this.spinEditGravity_ValueChanged);
      this.spinEditGravity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditGravity_HelpRequested);
      // 
      // trackBarControlGravity
      // 
      this.trackBarControlGravity.EditValue = null;
      this.trackBarControlGravity.Location = new System.Drawing.Point(112, 132);
      this.trackBarControlGravity.Name = "trackBarControlGravity";
      this.trackBarControlGravity.Properties.AutoSize = false;
      this.trackBarControlGravity.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlGravity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlGravity.Size = new System.Drawing.Size(246, 23);
      this.trackBarControlGravity.TabIndex = 13;
      this.trackBarControlGravity.ValueChanged += new System.EventHandler(this.trackBarControlGravity_ValueChanged);
      this.trackBarControlGravity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlGravity_HelpRequested);
      // 
      // labelControlGravity
      // 
      this.labelControlGravity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlGravity.Location = new System.Drawing.Point(11, 135);
      this.labelControlGravity.Name = "labelControlGravity";
      this.labelControlGravity.Size = new System.Drawing.Size(95, 15);
      this.labelControlGravity.TabIndex = 12;
      this.labelControlGravity.Text = "Gravity:";
      // 
      // spinEditEvaporationRate
      // 
      this.spinEditEvaporationRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditEvaporationRate.Location = new System.Drawing.Point(364, 107);
      this.spinEditEvaporationRate.Name = "spinEditEvaporationRate";
      this.spinEditEvaporationRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditEvaporationRate.Size = new System.Drawing.Size(75, 20);
      this.spinEditEvaporationRate.TabIndex = 11;
      this.spinEditEvaporationRate.ValueChanged += new System.EventHandler(this.spinEditEvaporationRate_ValueChanged);
      this.spinEditEvaporationRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEvaporationRate_HelpRequested);
      // 
      // trackBarControlEvaporationRate
      // 
      this.trackBarControlEvaporationRate.EditValue = null;
      this.trackBarControlEvaporationRate.Location = new System.Drawing.Point(112, 106);
      this.trackBarControlEvaporationRate.Name = "trackBarControlEvaporationRate";
      this.trackBarControlEvaporationRate.Properties.AutoSize = false;
      this.trackBarControlEvaporationRate.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlEvaporationRate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlEvaporationRate.Size = new System.Drawing.Size(246, 23);
      this.trackBarControlEvaporationRate.TabIndex = 10;
      this.trackBarControlEvaporationRate.ValueChanged += new System.EventHandler(this.trackBarControlEvaporationRate_ValueChanged);
      this.trackBarControlEvaporationRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlEvaporationRate_HelpRequested);
      // 
      // spinEditSedimentCapacity
      // 
      this.spinEditSedimentCapacity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditSedimentCapacity.Location = new System.Drawing.Point(364, 159);
      this.spinEditSedimentCapacity.Name = "spinEditSedimentCapacity";
      this.spinEditSedimentCapacity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditSedimentCapacity.Size = new System.Drawing.Size(75, 20);
      this.spinEditSedimentCapacity.TabIndex = 17;
      this.spinEditSedimentCapacity.ValueChanged += new System.EventHandler(this.spinEditSedimentCapacity_ValueChanged);
      this.spinEditSedimentCapacity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSedimentCapacity_HelpRequested);
      // 
      // trackBarControlSedimentCapacity
      // 
      this.trackBarControlSedimentCapacity.EditValue = null;
      this.trackBarControlSedimentCapacity.Location = new System.Drawing.Point(112, 158);
      this.trackBarControlSedimentCapacity.Name = "trackBarControlSedimentCapacity";
      this.trackBarControlSedimentCapacity.Properties.AutoSize = false;
      this.trackBarControlSedimentCapacity.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlSedimentCapacity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlSedimentCapacity.Size = new System.Drawing.Size(246, 23);
      this.trackBarControlSedimentCapacity.TabIndex = 16;
      this.trackBarControlSedimentCapacity.ValueChanged += new System.EventHandler(this.trackBarControlSedimentCapacity_ValueChanged);
      this.trackBarControlSedimentCapacity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSedimentCapacity_HelpRequested);
      // 
      // spinEditErosionTime
      // 
      this.spinEditErosionTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEditErosionTime.Location = new System.Drawing.Point(364, 185);
      this.spinEditErosionTime.Name = "spinEditErosionTime";
      this.spinEditErosionTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.spinEditErosionTime.Size = new System.Drawing.Size(75, 20);
      this.spinEditErosionTime.TabIndex = 20;
      this.spinEditErosionTime.ValueChanged += new System.EventHandler(this.spinEditErosionTime_ValueChanged);
      this.spinEditErosionTime.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditErosionTime_HelpRequested);
      // 
      // trackBarControlErosionTime
      // 
      this.trackBarControlErosionTime.EditValue = null;
      this.trackBarControlErosionTime.Location = new System.Drawing.Point(112, 184);
      this.trackBarControlErosionTime.Name = "trackBarControlErosionTime";
      this.trackBarControlErosionTime.Properties.AutoSize = false;
      this.trackBarControlErosionTime.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlErosionTime.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlErosionTime.Size = new System.Drawing.Size(246, 23);
      this.trackBarControlErosionTime.TabIndex = 19;
      this.trackBarControlErosionTime.ValueChanged += new System.EventHandler(this.trackBarControlErosionTime_ValueChanged);
      this.trackBarControlErosionTime.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlErosionTime_HelpRequested);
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
      this.spinEditDepositionRate.TabIndex = 5;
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
      this.trackBarControlDepositionRate.TabIndex = 4;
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
      this.spinEditRainAmount.TabIndex = 2;
      this.spinEditRainAmount.ValueChanged += new System.EventHandler(this.spinEditRainAmount_ValueChanged);
      this.spinEditRainAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditRainAmount_HelpRequested);
      // 
      // trackBarControlRainAmount
      // 
      this.trackBarControlRainAmount.EditValue = null;
      this.trackBarControlRainAmount.Location = new System.Drawing.Point(112, 28);
      this.trackBarControlRainAmount.Name = "trackBarControlRainAmount";
      this.trackBarControlRainAmount.Properties.AutoSize = false;
      this.trackBarControlRainAmount.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlRainAmount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlRainAmount.Size = new System.Drawing.Size(246, 23);
      this.trackBarControlRainAmount.TabIndex = 1;
      this.trackBarControlRainAmount.ValueChanged += new System.EventHandler(this.trackBarControlRainAmount_ValueChanged);
      this.trackBarControlRainAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlRainAmount_HelpRequested);
      // 
      // groupControlMasks
      // 
      this.groupControlMasks.Controls.Add(this.textEditMaskVelocity);
      this.groupControlMasks.Controls.Add(this.labelControlMaskVelocity);
      this.groupControlMasks.Controls.Add(this.checkEditMaskAuto);
      this.groupControlMasks.Controls.Add(this.checkEditMaskSmooth);
      this.groupControlMasks.Controls.Add(this.labelControlMaskSediment);
      this.groupControlMasks.Controls.Add(this.textEditMaskSediment);
      this.groupControlMasks.Controls.Add(this.textEditMaskWater);
      this.groupControlMasks.Controls.Add(this.labelControlMaskWater);
      this.groupControlMasks.Location = new System.Drawing.Point(820, 265);
      this.groupControlMasks.Name = "groupControlMasks";
      this.groupControlMasks.Size = new System.Drawing.Size(451, 164);
      this.groupControlMasks.TabIndex = 13;
      this.groupControlMasks.Text = "Output Masks";
      // 
      // textEditMaskVelocity
      // 
      this.textEditMaskVelocity.Location = new System.Drawing.Point(112, 82);
      this.textEditMaskVelocity.Name = "textEditMaskVelocity";
      this.textEditMaskVelocity.Size = new System.Drawing.Size(215, 20);
      this.textEditMaskVelocity.TabIndex = 5;
      // 
      // labelControlMaskVelocity
      // 
      this.labelControlMaskVelocity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlMaskVelocity.Location = new System.Drawing.Point(11, 84);
      this.labelControlMaskVelocity.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
      this.labelControlMaskVelocity.Name = "labelControlMaskVelocity";
      this.labelControlMaskVelocity.Size = new System.Drawing.Size(95, 15);
      this.labelControlMaskVelocity.TabIndex = 4;
      this.labelControlMaskVelocity.Text = "Velocity mask:";
      // 
      // checkEditMaskAuto
      // 
      this.checkEditMaskAuto.Location = new System.Drawing.Point(112, 108);
      this.checkEditMaskAuto.Name = "checkEditMaskAuto";
      this.checkEditMaskAuto.Properties.Caption = "Auto exposure";
      this.checkEditMaskAuto.Size = new System.Drawing.Size(98, 20);
      this.checkEditMaskAuto.TabIndex = 6;
      this.checkEditMaskAuto.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditMaskAuto_HelpRequested);
      // 
      // checkEditMaskSmooth
      // 
      this.checkEditMaskSmooth.Location = new System.Drawing.Point(112, 134);
      this.checkEditMaskSmooth.Name = "checkEditMaskSmooth";
      this.checkEditMaskSmooth.Properties.Caption = "Smooth masks";
      this.checkEditMaskSmooth.Size = new System.Drawing.Size(98, 20);
      this.checkEditMaskSmooth.TabIndex = 7;
      this.checkEditMaskSmooth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditMaskSmooth_HelpRequested);
      // 
      // labelControlMaskSediment
      // 
      this.labelControlMaskSediment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlMaskSediment.Location = new System.Drawing.Point(11, 32);
      this.labelControlMaskSediment.Name = "labelControlMaskSediment";
      this.labelControlMaskSediment.Size = new System.Drawing.Size(95, 15);
      this.labelControlMaskSediment.TabIndex = 0;
      this.labelControlMaskSediment.Text = "Sediment mask:";
      // 
      // textEditMaskSediment
      // 
      this.textEditMaskSediment.Location = new System.Drawing.Point(112, 30);
      this.textEditMaskSediment.Name = "textEditMaskSediment";
      this.textEditMaskSediment.Size = new System.Drawing.Size(215, 20);
      this.textEditMaskSediment.TabIndex = 1;
      this.textEditMaskSediment.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditMaskSediment_HelpRequested);
      // 
      // textEditMaskWater
      // 
      this.textEditMaskWater.Location = new System.Drawing.Point(112, 56);
      this.textEditMaskWater.Name = "textEditMaskWater";
      this.textEditMaskWater.Size = new System.Drawing.Size(215, 20);
      this.textEditMaskWater.TabIndex = 3;
      this.textEditMaskWater.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditMaskErosion_HelpRequested);
      // 
      // groupControlFile
      // 
      this.groupControlFile.Controls.Add(this.buttonEditFileFolder);
      this.groupControlFile.Controls.Add(this.labelControlFileFormat);
      this.groupControlFile.Controls.Add(this.comboBoxEditFileFormat);
      this.groupControlFile.Controls.Add(this.labelControlFileFolder);
      this.groupControlFile.Controls.Add(this.checkEditFileSave);
      this.groupControlFile.Location = new System.Drawing.Point(820, 435);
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
      this.labelControlNotePreviewType.Location = new System.Drawing.Point(820, 579);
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
      // xformModifierErosionDune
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
      this.Name = "xformModifierErosionDune";
      this.Text = "Dune Erosion";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformErosionDune_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformErosionDune_FormClosed);
      this.Load += new System.EventHandler(this.xformErosionDune_Load);
      this.Shown += new System.EventHandler(this.xformErosionDune_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformErosionDune_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlParameters)).EndInit();
      this.groupControlParameters.ResumeLayout(false);
      this.groupControlParameters.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDissolvingRate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDissolvingRate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDissolvingRate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSmoothSize.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditSmoothStrength.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmoothStrength)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditGravity.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGravity.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGravity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditEvaporationRate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEvaporationRate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEvaporationRate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditSedimentCapacity.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSedimentCapacity.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSedimentCapacity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditErosionTime.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionTime.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlErosionTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditDepositionRate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionRate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDepositionRate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spinEditRainAmount.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRainAmount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlMasks)).EndInit();
      this.groupControlMasks.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEditMaskVelocity.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskAuto.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditMaskSmooth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditMaskSediment.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditMaskWater.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlFile)).EndInit();
      this.groupControlFile.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditFileFolder.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFileFormat.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkEditFileSave.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    private DevExpress.XtraEditors.LabelControl labelControlMaskWater;
    private DevExpress.XtraEditors.LabelControl labelControlErosionTime;
    private DevExpress.XtraEditors.LabelControl labelControlDepositionRate;
    private DevExpress.XtraEditors.LabelControl labelControlRainAmount;
    private DevExpress.XtraEditors.LabelControl labelControlFileFolder;
    private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
    private DevExpress.XtraEditors.LabelControl labelControlEvaporationRate;
    private DevExpress.XtraEditors.LabelControl labelControlSedimentCapacity;
    private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
    private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
    private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
    private DevExpress.XtraEditors.GroupControl groupControlParameters;
    private DevExpress.XtraEditors.SpinEdit spinEditEvaporationRate;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlEvaporationRate;
    private DevExpress.XtraEditors.SpinEdit spinEditSedimentCapacity;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSedimentCapacity;
    private DevExpress.XtraEditors.SpinEdit spinEditErosionTime;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlErosionTime;
    private DevExpress.XtraEditors.SpinEdit spinEditDepositionRate;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlDepositionRate;
    private DevExpress.XtraEditors.SpinEdit spinEditRainAmount;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlRainAmount;
    private DevExpress.XtraEditors.GroupControl groupControlMasks;
    private DevExpress.XtraEditors.TextEdit textEditMaskWater;
    private DevExpress.XtraEditors.GroupControl groupControlFile;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
    private DevExpress.XtraEditors.CheckEdit checkEditFileSave;
    private ErosionDuneDevice m_cErosionDuneDeviceLocal = new ErosionDuneDevice();
    private DevExpress.XtraEditors.LabelControl labelControlMaskSediment;
    private DevExpress.XtraEditors.TextEdit textEditMaskSediment;
    private DevExpress.XtraEditors.SpinEdit spinEditGravity;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlGravity;
    private DevExpress.XtraEditors.LabelControl labelControlGravity;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSmoothSize;
    private DevExpress.XtraEditors.SpinEdit spinEditSmoothStrength;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothStrength;
    private DevExpress.XtraEditors.LabelControl labelControlSmooth;
    private DevExpress.XtraEditors.LabelControl labelControlDissolvingRate;
    private DevExpress.XtraEditors.LabelControl labelControlNotePreviewType;
    private DevExpress.XtraEditors.ButtonEdit buttonEditFileFolder;
    private DevExpress.XtraEditors.SpinEdit spinEditDissolvingRate;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlDissolvingRate;
    private DevExpress.XtraEditors.CheckEdit checkEditMaskSmooth;
    private DevExpress.XtraEditors.CheckEdit checkEditMaskAuto;
    private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
    private DevExpress.XtraEditors.SimpleButton simpleButtonFrameSequence;
    private DevExpress.XtraEditors.TextEdit textEditMaskVelocity;
    private DevExpress.XtraEditors.LabelControl labelControlMaskVelocity;
  }
}
