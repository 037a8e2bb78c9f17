namespace QUAMERA.HMES.Devices.Modifiers
{
  internal partial class xformModifierErosionHydraulic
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

    private void InitializeComponent()
    {
      labelControlEvaporation = new DevExpress.XtraEditors.LabelControl();
      labelControlRainAmount = new DevExpress.XtraEditors.LabelControl();
      labelControlRainDelta = new DevExpress.XtraEditors.LabelControl();
      labelControlSmoothing = new DevExpress.XtraEditors.LabelControl();
      labelControlRainType = new DevExpress.XtraEditors.LabelControl();
      labelControlTime = new DevExpress.XtraEditors.LabelControl();
      labelControlSoilHardness = new DevExpress.XtraEditors.LabelControl();
      labelControlDeposition = new DevExpress.XtraEditors.LabelControl();
      labelControlSediment = new DevExpress.XtraEditors.LabelControl();
      simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
      progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
      groupControlParameters = new DevExpress.XtraEditors.GroupControl();
      spinEditTime = new DevExpress.XtraEditors.SpinEdit();
      trackBarControlTime = new DevExpress.XtraEditors.TrackBarControl();
      spinEditSmoothing = new DevExpress.XtraEditors.SpinEdit();
      trackBarControlSmoothing = new DevExpress.XtraEditors.TrackBarControl();
      spinEditEvaporationRate = new DevExpress.XtraEditors.SpinEdit();
      trackBarControlEvaporationRate = new DevExpress.XtraEditors.TrackBarControl();
      comboBoxEditRainType = new DevExpress.XtraEditors.ComboBoxEdit();
      spinEditRainAmount = new DevExpress.XtraEditors.SpinEdit();
      trackBarControlRainAmount = new DevExpress.XtraEditors.TrackBarControl();
      spinEditRainDelta = new DevExpress.XtraEditors.SpinEdit();
      trackBarControlRainDelta = new DevExpress.XtraEditors.TrackBarControl();
      spinEditSoilHardness = new DevExpress.XtraEditors.SpinEdit();
      trackBarControlSoilHardness = new DevExpress.XtraEditors.TrackBarControl();
      spinEditDepositionFactor = new DevExpress.XtraEditors.SpinEdit();
      trackBarControlDepositionFactor = new DevExpress.XtraEditors.TrackBarControl();
      spinEditSedimentCapacity = new DevExpress.XtraEditors.SpinEdit();
      trackBarControlSedimentCapacity = new DevExpress.XtraEditors.TrackBarControl();
      groupControlMasks = new DevExpress.XtraEditors.GroupControl();
      checkEditMaskAuto = new DevExpress.XtraEditors.CheckEdit();
      checkEditMaskSmooth = new DevExpress.XtraEditors.CheckEdit();
      labelControlMaskWater = new DevExpress.XtraEditors.LabelControl();
      textEditMaskWater = new DevExpress.XtraEditors.TextEdit();
      textEditMaskDeposit = new DevExpress.XtraEditors.TextEdit();
      labelControlMaskDeposit = new DevExpress.XtraEditors.LabelControl();
      groupControlFile = new DevExpress.XtraEditors.GroupControl();
      buttonEditFileFolder = new DevExpress.XtraEditors.ButtonEdit();
      labelControlFileFormat = new DevExpress.XtraEditors.LabelControl();
      comboBoxEditFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
      labelControlFileFolder = new DevExpress.XtraEditors.LabelControl();
      checkEditFileSave = new DevExpress.XtraEditors.CheckEdit();
      labelControlNotePreviewType = new DevExpress.XtraEditors.LabelControl();
      xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
      simpleButtonFrameSequence = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
      simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(progressBarControlBuild.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(groupControlParameters)).BeginInit();
      groupControlParameters.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(spinEditTime.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlTime)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlTime.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSmoothing.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSmoothing)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSmoothing.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditEvaporationRate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlEvaporationRate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlEvaporationRate.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(comboBoxEditRainType.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRainAmount.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRainAmount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRainAmount.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRainDelta.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRainDelta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRainDelta.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSoilHardness.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSoilHardness)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSoilHardness.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditDepositionFactor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlDepositionFactor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlDepositionFactor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSedimentCapacity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSedimentCapacity)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSedimentCapacity.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(groupControlMasks)).BeginInit();
      groupControlMasks.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(checkEditMaskAuto.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditMaskSmooth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEditMaskWater.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(textEditMaskDeposit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(groupControlFile)).BeginInit();
      groupControlFile.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(buttonEditFileFolder.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(comboBoxEditFileFormat.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditFileSave.Properties)).BeginInit();
      SuspendLayout();
      // 
      // labelControlEvaporation
      // 
      labelControlEvaporation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlEvaporation.Location = new System.Drawing.Point(11, 190);
      labelControlEvaporation.Name = "labelControlEvaporation";
      labelControlEvaporation.Size = new System.Drawing.Size(75, 15);
      labelControlEvaporation.TabIndex = 17;
      labelControlEvaporation.Text = "Evaporation:";
      // 
      // labelControlRainAmount
      // 
      labelControlRainAmount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlRainAmount.Location = new System.Drawing.Point(11, 135);
      labelControlRainAmount.Name = "labelControlRainAmount";
      labelControlRainAmount.Size = new System.Drawing.Size(75, 15);
      labelControlRainAmount.TabIndex = 12;
      labelControlRainAmount.Text = "Rain amount:";
      // 
      // labelControlRainDelta
      // 
      labelControlRainDelta.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlRainDelta.Location = new System.Drawing.Point(11, 109);
      labelControlRainDelta.Name = "labelControlRainDelta";
      labelControlRainDelta.Size = new System.Drawing.Size(75, 15);
      labelControlRainDelta.TabIndex = 9;
      labelControlRainDelta.Text = "Rain delta:";
      // 
      // labelControlSmoothing
      // 
      labelControlSmoothing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlSmoothing.Location = new System.Drawing.Point(11, 216);
      labelControlSmoothing.Name = "labelControlSmoothing";
      labelControlSmoothing.Size = new System.Drawing.Size(75, 15);
      labelControlSmoothing.TabIndex = 20;
      labelControlSmoothing.Text = "Smoothing:";
      // 
      // labelControlRainType
      // 
      labelControlRainType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlRainType.Location = new System.Drawing.Point(11, 163);
      labelControlRainType.Name = "labelControlRainType";
      labelControlRainType.Size = new System.Drawing.Size(75, 15);
      labelControlRainType.TabIndex = 15;
      labelControlRainType.Text = "Rain type:";
      // 
      // labelControlTime
      // 
      labelControlTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlTime.Location = new System.Drawing.Point(11, 242);
      labelControlTime.Name = "labelControlTime";
      labelControlTime.Size = new System.Drawing.Size(75, 15);
      labelControlTime.TabIndex = 23;
      labelControlTime.Text = "Time:";
      // 
      // labelControlSoilHardness
      // 
      labelControlSoilHardness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlSoilHardness.Location = new System.Drawing.Point(11, 83);
      labelControlSoilHardness.Name = "labelControlSoilHardness";
      labelControlSoilHardness.Size = new System.Drawing.Size(75, 15);
      labelControlSoilHardness.TabIndex = 6;
      labelControlSoilHardness.Text = "Soil hardness:";
      // 
      // labelControlDeposition
      // 
      labelControlDeposition.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlDeposition.Location = new System.Drawing.Point(11, 57);
      labelControlDeposition.Name = "labelControlDeposition";
      labelControlDeposition.Size = new System.Drawing.Size(75, 15);
      labelControlDeposition.TabIndex = 3;
      labelControlDeposition.Text = "Deposition:";
      // 
      // labelControlSediment
      // 
      labelControlSediment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlSediment.Location = new System.Drawing.Point(11, 31);
      labelControlSediment.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
      labelControlSediment.Name = "labelControlSediment";
      labelControlSediment.Size = new System.Drawing.Size(75, 15);
      labelControlSediment.TabIndex = 0;
      labelControlSediment.Text = "Sediment:";
      // 
      // simpleButtonDefault
      // 
      simpleButtonDefault.Location = new System.Drawing.Point(1285, 335);
      simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
      simpleButtonDefault.Name = "simpleButtonDefault";
      simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
      simpleButtonDefault.TabIndex = 9;
      simpleButtonDefault.Text = "Default";
      simpleButtonDefault.Click += new System.EventHandler(simpleButtonDefault_Click);
      simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonDefault_HelpRequested);
      // 
      // simpleButtonReset
      // 
      simpleButtonReset.Location = new System.Drawing.Point(1285, 306);
      simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
      simpleButtonReset.Name = "simpleButtonReset";
      simpleButtonReset.Size = new System.Drawing.Size(75, 23);
      simpleButtonReset.TabIndex = 8;
      simpleButtonReset.Text = "Reset";
      simpleButtonReset.Click += new System.EventHandler(simpleButtonReset_Click);
      simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonReset_HelpRequested);
      // 
      // simpleButtonPaste
      // 
      simpleButtonPaste.Location = new System.Drawing.Point(1285, 195);
      simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
      simpleButtonPaste.Name = "simpleButtonPaste";
      simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
      simpleButtonPaste.TabIndex = 5;
      simpleButtonPaste.Text = "Paste";
      simpleButtonPaste.Click += new System.EventHandler(simpleButtonPaste_Click);
      simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonPaste_HelpRequested);
      // 
      // simpleButtonCopy
      // 
      simpleButtonCopy.Location = new System.Drawing.Point(1285, 166);
      simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
      simpleButtonCopy.Name = "simpleButtonCopy";
      simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
      simpleButtonCopy.TabIndex = 4;
      simpleButtonCopy.Text = "Copy";
      simpleButtonCopy.Click += new System.EventHandler(simpleButtonCopy_Click);
      simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCopy_HelpRequested);
      // 
      // simpleButtonPreview
      // 
      simpleButtonPreview.Location = new System.Drawing.Point(1285, 91);
      simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
      simpleButtonPreview.Name = "simpleButtonPreview";
      simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
      simpleButtonPreview.TabIndex = 2;
      simpleButtonPreview.Text = "Preview";
      simpleButtonPreview.Click += new System.EventHandler(simpleButtonPreview_Click);
      simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonPreview_HelpRequested);
      // 
      // simpleButtonCancel
      // 
      simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
      simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
      simpleButtonCancel.Name = "simpleButtonCancel";
      simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
      simpleButtonCancel.TabIndex = 1;
      simpleButtonCancel.Text = "Cancel";
      simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonCancel_HelpRequested);
      // 
      // simpleButtonOK
      // 
      simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
      simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
      simpleButtonOK.Name = "simpleButtonOK";
      simpleButtonOK.Size = new System.Drawing.Size(75, 23);
      simpleButtonOK.TabIndex = 0;
      simpleButtonOK.Text = "OK";
      simpleButtonOK.Click += new System.EventHandler(simpleButtonOK_Click);
      simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOK_HelpRequested);
      // 
      // progressBarControlBuild
      // 
      progressBarControlBuild.Location = new System.Drawing.Point(1285, 120);
      progressBarControlBuild.Name = "progressBarControlBuild";
      progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
      progressBarControlBuild.TabIndex = 3;
      // 
      // groupControlParameters
      // 
      groupControlParameters.Controls.Add(spinEditTime);
      groupControlParameters.Controls.Add(trackBarControlTime);
      groupControlParameters.Controls.Add(spinEditSmoothing);
      groupControlParameters.Controls.Add(trackBarControlSmoothing);
      groupControlParameters.Controls.Add(spinEditEvaporationRate);
      groupControlParameters.Controls.Add(trackBarControlEvaporationRate);
      groupControlParameters.Controls.Add(comboBoxEditRainType);
      groupControlParameters.Controls.Add(spinEditRainAmount);
      groupControlParameters.Controls.Add(trackBarControlRainAmount);
      groupControlParameters.Controls.Add(spinEditRainDelta);
      groupControlParameters.Controls.Add(trackBarControlRainDelta);
      groupControlParameters.Controls.Add(spinEditSoilHardness);
      groupControlParameters.Controls.Add(trackBarControlSoilHardness);
      groupControlParameters.Controls.Add(spinEditDepositionFactor);
      groupControlParameters.Controls.Add(trackBarControlDepositionFactor);
      groupControlParameters.Controls.Add(spinEditSedimentCapacity);
      groupControlParameters.Controls.Add(trackBarControlSedimentCapacity);
      groupControlParameters.Controls.Add(labelControlEvaporation);
      groupControlParameters.Controls.Add(labelControlSediment);
      groupControlParameters.Controls.Add(labelControlDeposition);
      groupControlParameters.Controls.Add(labelControlSoilHardness);
      groupControlParameters.Controls.Add(labelControlRainAmount);
      groupControlParameters.Controls.Add(labelControlTime);
      groupControlParameters.Controls.Add(labelControlRainType);
      groupControlParameters.Controls.Add(labelControlSmoothing);
      groupControlParameters.Controls.Add(labelControlRainDelta);
      groupControlParameters.Location = new System.Drawing.Point(820, 18);
      groupControlParameters.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
      groupControlParameters.Name = "groupControlParameters";
      groupControlParameters.Size = new System.Drawing.Size(451, 272);
      groupControlParameters.TabIndex = 12;
      groupControlParameters.Text = "Parameters";
      // 
      // spinEditTime
      // 
      spinEditTime.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditTime.Location = new System.Drawing.Point(372, 240);
      spinEditTime.Name = "spinEditTime";
      spinEditTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditTime.Size = new System.Drawing.Size(69, 20);
      spinEditTime.TabIndex = 25;
      spinEditTime.ValueChanged += new System.EventHandler(spinEditTime_ValueChanged);
      spinEditTime.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditTime_HelpRequested);
      // 
      // trackBarControlTime
      // 
      trackBarControlTime.EditValue = null;
      trackBarControlTime.Location = new System.Drawing.Point(92, 239);
      trackBarControlTime.Name = "trackBarControlTime";
      trackBarControlTime.Properties.AutoSize = false;
      trackBarControlTime.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlTime.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlTime.Size = new System.Drawing.Size(274, 23);
      trackBarControlTime.TabIndex = 24;
      trackBarControlTime.ValueChanged += new System.EventHandler(trackBarControlTime_ValueChanged);
      trackBarControlTime.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlTime_HelpRequested);
      // 
      // spinEditSmoothing
      // 
      spinEditSmoothing.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditSmoothing.Location = new System.Drawing.Point(372, 214);
      spinEditSmoothing.Name = "spinEditSmoothing";
      spinEditSmoothing.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditSmoothing.Size = new System.Drawing.Size(69, 20);
      spinEditSmoothing.TabIndex = 22;
      spinEditSmoothing.ValueChanged += new System.EventHandler(spinEditSmoothing_ValueChanged);
      spinEditSmoothing.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditSmoothing_HelpRequested);
      // 
      // trackBarControlSmoothing
      // 
      trackBarControlSmoothing.EditValue = null;
      trackBarControlSmoothing.Location = new System.Drawing.Point(92, 213);
      trackBarControlSmoothing.Name = "trackBarControlSmoothing";
      trackBarControlSmoothing.Properties.AutoSize = false;
      trackBarControlSmoothing.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlSmoothing.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlSmoothing.Size = new System.Drawing.Size(274, 23);
      trackBarControlSmoothing.TabIndex = 21;
      trackBarControlSmoothing.ValueChanged += new System.EventHandler(trackBarControlSmoothing_ValueChanged);
      trackBarControlSmoothing.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlSmoothing_HelpRequested);
      // 
      // spinEditEvaporationRate
      // 
      spinEditEvaporationRate.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditEvaporationRate.Location = new System.Drawing.Point(372, 188);
      spinEditEvaporationRate.Name = "spinEditEvaporationRate";
      spinEditEvaporationRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditEvaporationRate.Size = new System.Drawing.Size(69, 20);
      spinEditEvaporationRate.TabIndex = 19;
      spinEditEvaporationRate.ValueChanged += new System.EventHandler(spinEditEvaporationRate_ValueChanged);
      spinEditEvaporationRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditEvaporationRate_HelpRequested);
      // 
      // trackBarControlEvaporationRate
      // 
      trackBarControlEvaporationRate.EditValue = null;
      trackBarControlEvaporationRate.Location = new System.Drawing.Point(92, 187);
      trackBarControlEvaporationRate.Name = "trackBarControlEvaporationRate";
      trackBarControlEvaporationRate.Properties.AutoSize = false;
      trackBarControlEvaporationRate.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlEvaporationRate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlEvaporationRate.Size = new System.Drawing.Size(274, 23);
      trackBarControlEvaporationRate.TabIndex = 18;
      trackBarControlEvaporationRate.ValueChanged += new System.EventHandler(trackBarControlEvaporationRate_ValueChanged);
      trackBarControlEvaporationRate.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlEvaporationRate_HelpRequested);
      // 
      // comboBoxEditRainType
      // 
      comboBoxEditRainType.Location = new System.Drawing.Point(92, 161);
      comboBoxEditRainType.Name = "comboBoxEditRainType";
      comboBoxEditRainType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      comboBoxEditRainType.Size = new System.Drawing.Size(179, 20);
      comboBoxEditRainType.TabIndex = 16;
      comboBoxEditRainType.SelectedIndexChanged += new System.EventHandler(comboBoxEditRainType_SelectedIndexChanged);
      comboBoxEditRainType.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditRainType_HelpRequested);
      // 
      // spinEditRainAmount
      // 
      spinEditRainAmount.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRainAmount.Location = new System.Drawing.Point(372, 133);
      spinEditRainAmount.Name = "spinEditRainAmount";
      spinEditRainAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditRainAmount.Size = new System.Drawing.Size(69, 20);
      spinEditRainAmount.TabIndex = 14;
      spinEditRainAmount.ValueChanged += new System.EventHandler(spinEditRainAmount_ValueChanged);
      spinEditRainAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditRainAmount_HelpRequested);
      // 
      // trackBarControlRainAmount
      // 
      trackBarControlRainAmount.EditValue = null;
      trackBarControlRainAmount.Location = new System.Drawing.Point(92, 132);
      trackBarControlRainAmount.Name = "trackBarControlRainAmount";
      trackBarControlRainAmount.Properties.AutoSize = false;
      trackBarControlRainAmount.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlRainAmount.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlRainAmount.Size = new System.Drawing.Size(274, 23);
      trackBarControlRainAmount.TabIndex = 13;
      trackBarControlRainAmount.ValueChanged += new System.EventHandler(trackBarControlRainAmount_ValueChanged);
      trackBarControlRainAmount.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlRainAmount_HelpRequested);
      // 
      // spinEditRainDelta
      // 
      spinEditRainDelta.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditRainDelta.Location = new System.Drawing.Point(372, 107);
      spinEditRainDelta.Name = "spinEditRainDelta";
      spinEditRainDelta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditRainDelta.Size = new System.Drawing.Size(69, 20);
      spinEditRainDelta.TabIndex = 11;
      spinEditRainDelta.ValueChanged += new System.EventHandler(spinEditRainDelta_ValueChanged);
      spinEditRainDelta.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditRainDelta_HelpRequested);
      // 
      // trackBarControlRainDelta
      // 
      trackBarControlRainDelta.EditValue = null;
      trackBarControlRainDelta.Location = new System.Drawing.Point(92, 106);
      trackBarControlRainDelta.Name = "trackBarControlRainDelta";
      trackBarControlRainDelta.Properties.AutoSize = false;
      trackBarControlRainDelta.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlRainDelta.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlRainDelta.Size = new System.Drawing.Size(274, 23);
      trackBarControlRainDelta.TabIndex = 10;
      trackBarControlRainDelta.ValueChanged += new System.EventHandler(trackBarControlRainDelta_ValueChanged);
      trackBarControlRainDelta.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlRainDelta_HelpRequested);
      // 
      // spinEditSoilHardness
      // 
      spinEditSoilHardness.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditSoilHardness.Location = new System.Drawing.Point(372, 81);
      spinEditSoilHardness.Name = "spinEditSoilHardness";
      spinEditSoilHardness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditSoilHardness.Size = new System.Drawing.Size(69, 20);
      spinEditSoilHardness.TabIndex = 8;
      spinEditSoilHardness.ValueChanged += new System.EventHandler(spinEditSoilHardness_ValueChanged);
      spinEditSoilHardness.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditSoilHardness_HelpRequested);
      // 
      // trackBarControlSoilHardness
      // 
      trackBarControlSoilHardness.EditValue = null;
      trackBarControlSoilHardness.Location = new System.Drawing.Point(92, 80);
      trackBarControlSoilHardness.Name = "trackBarControlSoilHardness";
      trackBarControlSoilHardness.Properties.AutoSize = false;
      trackBarControlSoilHardness.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlSoilHardness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlSoilHardness.Size = new System.Drawing.Size(274, 23);
      trackBarControlSoilHardness.TabIndex = 7;
      trackBarControlSoilHardness.ValueChanged += new System.EventHandler(trackBarControlSoilHardness_ValueChanged);
      trackBarControlSoilHardness.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlSoilHardness_HelpRequested);
      // 
      // spinEditDepositionFactor
      // 
      spinEditDepositionFactor.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditDepositionFactor.Location = new System.Drawing.Point(372, 55);
      spinEditDepositionFactor.Name = "spinEditDepositionFactor";
      spinEditDepositionFactor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditDepositionFactor.Size = new System.Drawing.Size(69, 20);
      spinEditDepositionFactor.TabIndex = 5;
      spinEditDepositionFactor.ValueChanged += new System.EventHandler(spinEditDepositionFactor_ValueChanged);
      spinEditDepositionFactor.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditDepositionFactor_HelpRequested);
      // 
      // trackBarControlDepositionFactor
      // 
      trackBarControlDepositionFactor.EditValue = null;
      trackBarControlDepositionFactor.Location = new System.Drawing.Point(92, 54);
      trackBarControlDepositionFactor.Name = "trackBarControlDepositionFactor";
      trackBarControlDepositionFactor.Properties.AutoSize = false;
      trackBarControlDepositionFactor.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlDepositionFactor.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlDepositionFactor.Size = new System.Drawing.Size(274, 23);
      trackBarControlDepositionFactor.TabIndex = 4;
      trackBarControlDepositionFactor.ValueChanged += new System.EventHandler(trackBarControlDepositionFactor_ValueChanged);
      trackBarControlDepositionFactor.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlDepositionFactor_HelpRequested);
      // 
      // spinEditSedimentCapacity
      // 
      spinEditSedimentCapacity.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
      spinEditSedimentCapacity.Location = new System.Drawing.Point(372, 29);
      spinEditSedimentCapacity.Name = "spinEditSedimentCapacity";
      spinEditSedimentCapacity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      spinEditSedimentCapacity.Size = new System.Drawing.Size(69, 20);
      spinEditSedimentCapacity.TabIndex = 2;
      spinEditSedimentCapacity.ValueChanged += new System.EventHandler(spinEditSedimentCapacity_ValueChanged);
      spinEditSedimentCapacity.HelpRequested += new System.Windows.Forms.HelpEventHandler(spinEditSedimentCapacity_HelpRequested);
      // 
      // trackBarControlSedimentCapacity
      // 
      trackBarControlSedimentCapacity.EditValue = null;
      trackBarControlSedimentCapacity.Location = new System.Drawing.Point(92, 28);
      trackBarControlSedimentCapacity.Name = "trackBarControlSedimentCapacity";
      trackBarControlSedimentCapacity.Properties.AutoSize = false;
      trackBarControlSedimentCapacity.Properties.LabelAppearance.Options.UseTextOptions = true;
      trackBarControlSedimentCapacity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      trackBarControlSedimentCapacity.Size = new System.Drawing.Size(274, 23);
      trackBarControlSedimentCapacity.TabIndex = 1;
      trackBarControlSedimentCapacity.ValueChanged += new System.EventHandler(trackBarControlSedimentCapacity_ValueChanged);
      trackBarControlSedimentCapacity.HelpRequested += new System.Windows.Forms.HelpEventHandler(trackBarControlSedimentCapacity_HelpRequested);
      // 
      // groupControlMasks
      // 
      groupControlMasks.Controls.Add(checkEditMaskAuto);
      groupControlMasks.Controls.Add(checkEditMaskSmooth);
      groupControlMasks.Controls.Add(labelControlMaskWater);
      groupControlMasks.Controls.Add(textEditMaskWater);
      groupControlMasks.Controls.Add(textEditMaskDeposit);
      groupControlMasks.Controls.Add(labelControlMaskDeposit);
      groupControlMasks.Location = new System.Drawing.Point(820, 296);
      groupControlMasks.Name = "groupControlMasks";
      groupControlMasks.Size = new System.Drawing.Size(451, 135);
      groupControlMasks.TabIndex = 13;
      groupControlMasks.Text = "Output Masks";
      // 
      // checkEditMaskAuto
      // 
      checkEditMaskAuto.Location = new System.Drawing.Point(92, 81);
      checkEditMaskAuto.Name = "checkEditMaskAuto";
      checkEditMaskAuto.Properties.Caption = "Auto exposure";
      checkEditMaskAuto.Size = new System.Drawing.Size(135, 20);
      checkEditMaskAuto.TabIndex = 4;
      checkEditMaskAuto.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditMaskAuto_HelpRequested);
      // 
      // checkEditMaskSmooth
      // 
      checkEditMaskSmooth.Location = new System.Drawing.Point(92, 107);
      checkEditMaskSmooth.Name = "checkEditMaskSmooth";
      checkEditMaskSmooth.Properties.Caption = "Smooth masks";
      checkEditMaskSmooth.Size = new System.Drawing.Size(135, 20);
      checkEditMaskSmooth.TabIndex = 5;
      checkEditMaskSmooth.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditMaskSmooth_HelpRequested);
      // 
      // labelControlMaskWater
      // 
      labelControlMaskWater.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlMaskWater.Location = new System.Drawing.Point(11, 57);
      labelControlMaskWater.Name = "labelControlMaskWater";
      labelControlMaskWater.Size = new System.Drawing.Size(75, 15);
      labelControlMaskWater.TabIndex = 2;
      labelControlMaskWater.Text = "Water mask:";
      // 
      // textEditMaskWater
      // 
      textEditMaskWater.Location = new System.Drawing.Point(92, 55);
      textEditMaskWater.Name = "textEditMaskWater";
      textEditMaskWater.Size = new System.Drawing.Size(232, 20);
      textEditMaskWater.TabIndex = 3;
      textEditMaskWater.HelpRequested += new System.Windows.Forms.HelpEventHandler(textEditMaskWater_HelpRequested);
      // 
      // textEditMaskDeposit
      // 
      textEditMaskDeposit.Location = new System.Drawing.Point(92, 29);
      textEditMaskDeposit.Name = "textEditMaskDeposit";
      textEditMaskDeposit.Size = new System.Drawing.Size(232, 20);
      textEditMaskDeposit.TabIndex = 1;
      textEditMaskDeposit.HelpRequested += new System.Windows.Forms.HelpEventHandler(textEditMaskDeposit_HelpRequested);
      // 
      // labelControlMaskDeposit
      // 
      labelControlMaskDeposit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlMaskDeposit.Location = new System.Drawing.Point(11, 31);
      labelControlMaskDeposit.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
      labelControlMaskDeposit.Name = "labelControlMaskDeposit";
      labelControlMaskDeposit.Size = new System.Drawing.Size(75, 15);
      labelControlMaskDeposit.TabIndex = 0;
      labelControlMaskDeposit.Text = "Deposit mask:";
      // 
      // groupControlFile
      // 
      groupControlFile.Controls.Add(buttonEditFileFolder);
      groupControlFile.Controls.Add(labelControlFileFormat);
      groupControlFile.Controls.Add(comboBoxEditFileFormat);
      groupControlFile.Controls.Add(labelControlFileFolder);
      groupControlFile.Controls.Add(checkEditFileSave);
      groupControlFile.Location = new System.Drawing.Point(820, 437);
      groupControlFile.Name = "groupControlFile";
      groupControlFile.Size = new System.Drawing.Size(451, 111);
      groupControlFile.TabIndex = 14;
      groupControlFile.Text = "File Parameters";
      // 
      // buttonEditFileFolder
      // 
      buttonEditFileFolder.Location = new System.Drawing.Point(92, 79);
      buttonEditFileFolder.Name = "buttonEditFileFolder";
      buttonEditFileFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
      buttonEditFileFolder.Size = new System.Drawing.Size(349, 20);
      buttonEditFileFolder.TabIndex = 4;
      buttonEditFileFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(buttonEditFileFolder_ButtonClick);
      buttonEditFileFolder.HelpRequested += new System.Windows.Forms.HelpEventHandler(buttonEditFileFolder_HelpRequested);
      // 
      // labelControlFileFormat
      // 
      labelControlFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlFileFormat.Location = new System.Drawing.Point(11, 55);
      labelControlFileFormat.Name = "labelControlFileFormat";
      labelControlFileFormat.Size = new System.Drawing.Size(75, 15);
      labelControlFileFormat.TabIndex = 1;
      labelControlFileFormat.Text = "Format:";
      // 
      // comboBoxEditFileFormat
      // 
      comboBoxEditFileFormat.Location = new System.Drawing.Point(92, 53);
      comboBoxEditFileFormat.Name = "comboBoxEditFileFormat";
      comboBoxEditFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      comboBoxEditFileFormat.Size = new System.Drawing.Size(188, 20);
      comboBoxEditFileFormat.TabIndex = 2;
      comboBoxEditFileFormat.SelectedIndexChanged += new System.EventHandler(comboBoxEditFileFormat_SelectedIndexChanged);
      comboBoxEditFileFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(comboBoxEditFileFormat_HelpRequested);
      // 
      // labelControlFileFolder
      // 
      labelControlFileFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlFileFolder.Location = new System.Drawing.Point(11, 81);
      labelControlFileFolder.Name = "labelControlFileFolder";
      labelControlFileFolder.Size = new System.Drawing.Size(75, 15);
      labelControlFileFolder.TabIndex = 3;
      labelControlFileFolder.Text = "Folder:";
      // 
      // checkEditFileSave
      // 
      checkEditFileSave.Location = new System.Drawing.Point(11, 28);
      checkEditFileSave.Margin = new System.Windows.Forms.Padding(6, 6, 3, 3);
      checkEditFileSave.Name = "checkEditFileSave";
      checkEditFileSave.Properties.Caption = "Save the masks to disk";
      checkEditFileSave.Size = new System.Drawing.Size(135, 20);
      checkEditFileSave.TabIndex = 0;
      checkEditFileSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(checkEditFileSave_HelpRequested);
      // 
      // labelControlNotePreviewType
      // 
      labelControlNotePreviewType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      labelControlNotePreviewType.Location = new System.Drawing.Point(820, 581);
      labelControlNotePreviewType.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
      labelControlNotePreviewType.Name = "labelControlNotePreviewType";
      labelControlNotePreviewType.Size = new System.Drawing.Size(451, 15);
      labelControlNotePreviewType.TabIndex = 15;
      labelControlNotePreviewType.Text = "-";
      // 
      // xucPreviewOpenGLMain
      // 
      xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
      xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
      xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
      xucPreviewOpenGLMain.TabIndex = 11;
      // 
      // simpleButtonFrameSequence
      // 
      simpleButtonFrameSequence.Location = new System.Drawing.Point(1285, 385);
      simpleButtonFrameSequence.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
      simpleButtonFrameSequence.Name = "simpleButtonFrameSequence";
      simpleButtonFrameSequence.Size = new System.Drawing.Size(75, 23);
      simpleButtonFrameSequence.TabIndex = 10;
      simpleButtonFrameSequence.Text = "Frame Seq...";
      simpleButtonFrameSequence.Click += new System.EventHandler(simpleButtonFrameSequence_Click);
      simpleButtonFrameSequence.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonFrameSequence_HelpRequested);
      // 
      // simpleButtonSave
      // 
      simpleButtonSave.Location = new System.Drawing.Point(1285, 265);
      simpleButtonSave.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
      simpleButtonSave.Name = "simpleButtonSave";
      simpleButtonSave.Size = new System.Drawing.Size(75, 23);
      simpleButtonSave.TabIndex = 7;
      simpleButtonSave.Text = "Save...";
      simpleButtonSave.Click += new System.EventHandler(simpleButtonSave_Click);
      simpleButtonSave.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonSave_HelpRequested);
      // 
      // simpleButtonOpen
      // 
      simpleButtonOpen.Location = new System.Drawing.Point(1285, 236);
      simpleButtonOpen.Name = "simpleButtonOpen";
      simpleButtonOpen.Size = new System.Drawing.Size(75, 23);
      simpleButtonOpen.TabIndex = 6;
      simpleButtonOpen.Text = "Open...";
      simpleButtonOpen.Click += new System.EventHandler(simpleButtonOpen_Click);
      simpleButtonOpen.HelpRequested += new System.Windows.Forms.HelpEventHandler(simpleButtonOpen_HelpRequested);
      // 
      // xformModifierErosionHydraulic
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(1378, 868);
      Controls.Add(simpleButtonSave);
      Controls.Add(simpleButtonOpen);
      Controls.Add(simpleButtonFrameSequence);
      Controls.Add(labelControlNotePreviewType);
      Controls.Add(groupControlFile);
      Controls.Add(groupControlMasks);
      Controls.Add(groupControlParameters);
      Controls.Add(simpleButtonDefault);
      Controls.Add(simpleButtonReset);
      Controls.Add(simpleButtonPaste);
      Controls.Add(simpleButtonCopy);
      Controls.Add(simpleButtonPreview);
      Controls.Add(simpleButtonCancel);
      Controls.Add(simpleButtonOK);
      Controls.Add(progressBarControlBuild);
      Controls.Add(xucPreviewOpenGLMain);
      Name = "xformModifierErosionHydraulic";
      Text = "Hydraulic Erosion";
      FormClosing += new System.Windows.Forms.FormClosingEventHandler(xformErosionHydraulic_FormClosing);
      FormClosed += new System.Windows.Forms.FormClosedEventHandler(xformErosionHydraulic_FormClosed);
      Load += new System.EventHandler(xformErosionHydraulic_Load);
      Shown += new System.EventHandler(xformErosionHydraulic_Shown);
      KeyDown += new System.Windows.Forms.KeyEventHandler(xformErosionHydraulic_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(progressBarControlBuild.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(groupControlParameters)).EndInit();
      groupControlParameters.ResumeLayout(false);
      groupControlParameters.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(spinEditTime.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlTime.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlTime)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSmoothing.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSmoothing.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSmoothing)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditEvaporationRate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlEvaporationRate.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlEvaporationRate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(comboBoxEditRainType.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRainAmount.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRainAmount.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRainAmount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditRainDelta.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRainDelta.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlRainDelta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSoilHardness.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSoilHardness.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSoilHardness)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditDepositionFactor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlDepositionFactor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlDepositionFactor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(spinEditSedimentCapacity.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSedimentCapacity.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(trackBarControlSedimentCapacity)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(groupControlMasks)).EndInit();
      groupControlMasks.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(checkEditMaskAuto.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditMaskSmooth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEditMaskWater.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(textEditMaskDeposit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(groupControlFile)).EndInit();
      groupControlFile.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(buttonEditFileFolder.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(comboBoxEditFileFormat.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(checkEditFileSave.Properties)).EndInit();
      ResumeLayout(false);
    }

    private DevExpress.XtraEditors.LabelControl labelControlSmoothing;
    private DevExpress.XtraEditors.LabelControl labelControlRainType;
    private DevExpress.XtraEditors.LabelControl labelControlTime;
    private DevExpress.XtraEditors.LabelControl labelControlSoilHardness;
    private DevExpress.XtraEditors.LabelControl labelControlDeposition;
    private DevExpress.XtraEditors.LabelControl labelControlSediment;
    private DevExpress.XtraEditors.LabelControl labelControlRainDelta;
    private DevExpress.XtraEditors.LabelControl labelControlRainAmount;
    private DevExpress.XtraEditors.LabelControl labelControlEvaporation;
    private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
    private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
    private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
    private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
    private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
    private DevExpress.XtraEditors.GroupControl groupControlParameters;
    private DevExpress.XtraEditors.SpinEdit spinEditTime;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlTime;
    private DevExpress.XtraEditors.SpinEdit spinEditSmoothing;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSmoothing;
    private DevExpress.XtraEditors.SpinEdit spinEditEvaporationRate;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlEvaporationRate;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRainType;
    private DevExpress.XtraEditors.SpinEdit spinEditRainAmount;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlRainAmount;
    private DevExpress.XtraEditors.SpinEdit spinEditRainDelta;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlRainDelta;
    private DevExpress.XtraEditors.SpinEdit spinEditSoilHardness;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSoilHardness;
    private DevExpress.XtraEditors.SpinEdit spinEditDepositionFactor;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlDepositionFactor;
    private DevExpress.XtraEditors.SpinEdit spinEditSedimentCapacity;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSedimentCapacity;
    private DevExpress.XtraEditors.GroupControl groupControlMasks;
    private DevExpress.XtraEditors.LabelControl labelControlMaskWater;
    private DevExpress.XtraEditors.TextEdit textEditMaskWater;
    private DevExpress.XtraEditors.TextEdit textEditMaskDeposit;
    private DevExpress.XtraEditors.LabelControl labelControlMaskDeposit;
    private DevExpress.XtraEditors.GroupControl groupControlFile;
    private DevExpress.XtraEditors.LabelControl labelControlFileFormat;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFileFormat;
    private DevExpress.XtraEditors.LabelControl labelControlFileFolder;
    private DevExpress.XtraEditors.CheckEdit checkEditFileSave;
    private DevExpress.XtraEditors.LabelControl labelControlNotePreviewType;
    private DevExpress.XtraEditors.ButtonEdit buttonEditFileFolder;
    private DevExpress.XtraEditors.CheckEdit checkEditMaskSmooth;
    private DevExpress.XtraEditors.SimpleButton simpleButtonFrameSequence;
    private DevExpress.XtraEditors.CheckEdit checkEditMaskAuto;
    private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
    private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
  }
}
