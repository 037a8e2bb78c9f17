namespace QUAMERA.HMES.Editor.Function
{
    partial class xUCTerrainTopologyCopy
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlLeft = new DevExpress.XtraEditors.LabelControl();
            this.spinEditLeft = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlTop = new DevExpress.XtraEditors.LabelControl();
            this.spinEditTop = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditScaleX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlScaleX = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditTranslateY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlTranslateY = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlLeft = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlTop = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlTranslateY = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlLength = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlScaleX = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlPasteMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditPasteMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlMaskFile = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditMaskFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlRotate = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlRotate = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditRotate = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditBlendPercent = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBlendPercent = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlBlendPercent = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBlendSmooth = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBlendSmooth = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlBlendSmooth = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.trackBarControlTranslateX = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditTranslateX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlTranslateX = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlTranslateZ = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditTranslateZ = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlTranslateZ = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlScaleY = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditScaleY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlScaleY = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlScaleZ = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditScaleZ = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlScaleZ = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCut = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonResetRotate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonResetScaleX = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonResetScaleY = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonResetScaleZ = new DevExpress.XtraEditors.SimpleButton();
            this.thumbnailPanelMask = new QUAMERA.HMES.WinForms.Controls.ThumbnailPanel();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTranslateY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPasteMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMaskFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRotate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendSmooth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTranslateX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTranslateZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlLeft
            // 
            this.labelControlLeft.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlLeft.Location = new System.Drawing.Point(9, 9);
            this.labelControlLeft.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlLeft.Name = "labelControlLeft";
            this.labelControlLeft.Size = new System.Drawing.Size(75, 17);
            this.labelControlLeft.TabIndex = 0;
            this.labelControlLeft.Text = "Left:";
            // 
            // spinEditLeft
            // 
            this.spinEditLeft.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLeft.Location = new System.Drawing.Point(280, 8);
            this.spinEditLeft.Name = "spinEditLeft";
            this.spinEditLeft.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLeft.Size = new System.Drawing.Size(100, 20);
            this.spinEditLeft.TabIndex = 2;
            this.spinEditLeft.ValueChanged += new System.EventHandler(this.spinEditLeft_ValueChanged);
            // 
            // labelControlTop
            // 
            this.labelControlTop.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTop.Location = new System.Drawing.Point(9, 35);
            this.labelControlTop.Name = "labelControlTop";
            this.labelControlTop.Size = new System.Drawing.Size(75, 17);
            this.labelControlTop.TabIndex = 3;
            this.labelControlTop.Text = "Top:";
            // 
            // spinEditTop
            // 
            this.spinEditTop.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTop.Location = new System.Drawing.Point(280, 34);
            this.spinEditTop.Name = "spinEditTop";
            this.spinEditTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTop.Size = new System.Drawing.Size(100, 20);
            this.spinEditTop.TabIndex = 5;
            this.spinEditTop.ValueChanged += new System.EventHandler(this.spinEditTop_ValueChanged);
            // 
            // spinEditWidth
            // 
            this.spinEditWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWidth.Location = new System.Drawing.Point(280, 60);
            this.spinEditWidth.Name = "spinEditWidth";
            this.spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditWidth.Size = new System.Drawing.Size(100, 20);
            this.spinEditWidth.TabIndex = 8;
            this.spinEditWidth.ValueChanged += new System.EventHandler(this.spinEditWidth_ValueChanged);
            // 
            // labelControlWidth
            // 
            this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlWidth.Location = new System.Drawing.Point(9, 61);
            this.labelControlWidth.Name = "labelControlWidth";
            this.labelControlWidth.Size = new System.Drawing.Size(75, 17);
            this.labelControlWidth.TabIndex = 6;
            this.labelControlWidth.Text = "Width:";
            // 
            // spinEditLength
            // 
            this.spinEditLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLength.Location = new System.Drawing.Point(280, 86);
            this.spinEditLength.Name = "spinEditLength";
            this.spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLength.Size = new System.Drawing.Size(100, 20);
            this.spinEditLength.TabIndex = 11;
            this.spinEditLength.ValueChanged += new System.EventHandler(this.spinEditLength_ValueChanged);
            // 
            // labelControlLength
            // 
            this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlLength.Location = new System.Drawing.Point(9, 87);
            this.labelControlLength.Name = "labelControlLength";
            this.labelControlLength.Size = new System.Drawing.Size(75, 17);
            this.labelControlLength.TabIndex = 9;
            this.labelControlLength.Text = "Length:";
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(90, 485);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 50;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(90, 543);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 52;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            // 
            // spinEditScaleX
            // 
            this.spinEditScaleX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditScaleX.Location = new System.Drawing.Point(280, 245);
            this.spinEditScaleX.Name = "spinEditScaleX";
            this.spinEditScaleX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditScaleX.Size = new System.Drawing.Size(100, 20);
            this.spinEditScaleX.TabIndex = 29;
            this.spinEditScaleX.ValueChanged += new System.EventHandler(this.spinEditScaleX_ValueChanged);
            // 
            // labelControlScaleX
            // 
            this.labelControlScaleX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlScaleX.Location = new System.Drawing.Point(9, 246);
            this.labelControlScaleX.Name = "labelControlScaleX";
            this.labelControlScaleX.Size = new System.Drawing.Size(45, 17);
            this.labelControlScaleX.TabIndex = 26;
            this.labelControlScaleX.Text = "Scale X:";
            // 
            // simpleButtonClear
            // 
            this.simpleButtonClear.Location = new System.Drawing.Point(90, 456);
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClear.TabIndex = 49;
            this.simpleButtonClear.Text = "Clear";
            this.simpleButtonClear.Click += new System.EventHandler(this.simpleButtonClear_Click);
            // 
            // spinEditTranslateY
            // 
            this.spinEditTranslateY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTranslateY.Location = new System.Drawing.Point(280, 167);
            this.spinEditTranslateY.Name = "spinEditTranslateY";
            this.spinEditTranslateY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTranslateY.Size = new System.Drawing.Size(100, 20);
            this.spinEditTranslateY.TabIndex = 18;
            this.spinEditTranslateY.ValueChanged += new System.EventHandler(this.spinEditTranslateY_ValueChanged);
            // 
            // labelControlTranslateY
            // 
            this.labelControlTranslateY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTranslateY.Location = new System.Drawing.Point(9, 168);
            this.labelControlTranslateY.Name = "labelControlTranslateY";
            this.labelControlTranslateY.Size = new System.Drawing.Size(75, 17);
            this.labelControlTranslateY.TabIndex = 16;
            this.labelControlTranslateY.Text = "Translate Y:";
            // 
            // trackBarControlLeft
            // 
            this.trackBarControlLeft.EditValue = null;
            this.trackBarControlLeft.Location = new System.Drawing.Point(90, 8);
            this.trackBarControlLeft.Name = "trackBarControlLeft";
            this.trackBarControlLeft.Properties.AutoSize = false;
            this.trackBarControlLeft.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlLeft.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlLeft.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlLeft.TabIndex = 1;
            this.trackBarControlLeft.ValueChanged += new System.EventHandler(this.trackBarControlLeft_ValueChanged);
            // 
            // trackBarControlTop
            // 
            this.trackBarControlTop.EditValue = null;
            this.trackBarControlTop.Location = new System.Drawing.Point(90, 34);
            this.trackBarControlTop.Name = "trackBarControlTop";
            this.trackBarControlTop.Properties.AutoSize = false;
            this.trackBarControlTop.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlTop.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlTop.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlTop.TabIndex = 4;
            this.trackBarControlTop.ValueChanged += new System.EventHandler(this.trackBarControlTop_ValueChanged);
            // 
            // trackBarControlTranslateY
            // 
            this.trackBarControlTranslateY.EditValue = null;
            this.trackBarControlTranslateY.Location = new System.Drawing.Point(90, 167);
            this.trackBarControlTranslateY.Name = "trackBarControlTranslateY";
            this.trackBarControlTranslateY.Properties.AutoSize = false;
            this.trackBarControlTranslateY.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlTranslateY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlTranslateY.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlTranslateY.TabIndex = 17;
            this.trackBarControlTranslateY.ValueChanged += new System.EventHandler(this.trackBarControlTranslateY_ValueChanged);
            // 
            // trackBarControlWidth
            // 
            this.trackBarControlWidth.EditValue = null;
            this.trackBarControlWidth.Location = new System.Drawing.Point(90, 60);
            this.trackBarControlWidth.Name = "trackBarControlWidth";
            this.trackBarControlWidth.Properties.AutoSize = false;
            this.trackBarControlWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlWidth.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlWidth.TabIndex = 7;
            this.trackBarControlWidth.ValueChanged += new System.EventHandler(this.trackBarControlWidth_ValueChanged);
            // 
            // trackBarControlLength
            // 
            this.trackBarControlLength.EditValue = null;
            this.trackBarControlLength.Location = new System.Drawing.Point(90, 86);
            this.trackBarControlLength.Name = "trackBarControlLength";
            this.trackBarControlLength.Properties.AutoSize = false;
            this.trackBarControlLength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlLength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlLength.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlLength.TabIndex = 10;
            this.trackBarControlLength.ValueChanged += new System.EventHandler(this.trackBarControlLength_ValueChanged);
            // 
            // trackBarControlScaleX
            // 
            this.trackBarControlScaleX.EditValue = null;
            this.trackBarControlScaleX.Location = new System.Drawing.Point(90, 245);
            this.trackBarControlScaleX.Name = "trackBarControlScaleX";
            this.trackBarControlScaleX.Properties.AutoSize = false;
            this.trackBarControlScaleX.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlScaleX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlScaleX.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlScaleX.TabIndex = 28;
            this.trackBarControlScaleX.ValueChanged += new System.EventHandler(this.trackBarControlScaleX_ValueChanged);
            this.trackBarControlScaleX.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.trackBarControlScaleX_EditValueChanging);
            // 
            // labelControlPasteMode
            // 
            this.labelControlPasteMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlPasteMode.Location = new System.Drawing.Point(9, 324);
            this.labelControlPasteMode.Name = "labelControlPasteMode";
            this.labelControlPasteMode.Size = new System.Drawing.Size(75, 17);
            this.labelControlPasteMode.TabIndex = 38;
            this.labelControlPasteMode.Text = "Paste mode:";
            // 
            // comboBoxEditPasteMode
            // 
            this.comboBoxEditPasteMode.Location = new System.Drawing.Point(90, 323);
            this.comboBoxEditPasteMode.Name = "comboBoxEditPasteMode";
            this.comboBoxEditPasteMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditPasteMode.Size = new System.Drawing.Size(184, 20);
            this.comboBoxEditPasteMode.TabIndex = 39;
            this.comboBoxEditPasteMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPasteMode_SelectedIndexChanged);
            // 
            // labelControlMaskFile
            // 
            this.labelControlMaskFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlMaskFile.Location = new System.Drawing.Point(9, 402);
            this.labelControlMaskFile.Name = "labelControlMaskFile";
            this.labelControlMaskFile.Size = new System.Drawing.Size(75, 17);
            this.labelControlMaskFile.TabIndex = 46;
            this.labelControlMaskFile.Text = "Mask file:";
            // 
            // buttonEditMaskFile
            // 
            this.buttonEditMaskFile.Location = new System.Drawing.Point(90, 401);
            this.buttonEditMaskFile.Name = "buttonEditMaskFile";
            this.buttonEditMaskFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditMaskFile.Size = new System.Drawing.Size(290, 20);
            this.buttonEditMaskFile.TabIndex = 47;
            this.buttonEditMaskFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMaskFile_ButtonClick);
            // 
            // labelControlRotate
            // 
            this.labelControlRotate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlRotate.Location = new System.Drawing.Point(9, 220);
            this.labelControlRotate.Name = "labelControlRotate";
            this.labelControlRotate.Size = new System.Drawing.Size(45, 17);
            this.labelControlRotate.TabIndex = 22;
            this.labelControlRotate.Text = "Rotate:";
            // 
            // trackBarControlRotate
            // 
            this.trackBarControlRotate.EditValue = null;
            this.trackBarControlRotate.Location = new System.Drawing.Point(90, 219);
            this.trackBarControlRotate.Name = "trackBarControlRotate";
            this.trackBarControlRotate.Properties.AutoSize = false;
            this.trackBarControlRotate.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlRotate.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlRotate.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlRotate.TabIndex = 24;
            this.trackBarControlRotate.ValueChanged += new System.EventHandler(this.trackBarControlRotate_ValueChanged);
            this.trackBarControlRotate.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.trackBarControlRotate_EditValueChanging);
            // 
            // spinEditRotate
            // 
            this.spinEditRotate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditRotate.Location = new System.Drawing.Point(280, 219);
            this.spinEditRotate.Name = "spinEditRotate";
            this.spinEditRotate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRotate.Size = new System.Drawing.Size(100, 20);
            this.spinEditRotate.TabIndex = 25;
            this.spinEditRotate.ValueChanged += new System.EventHandler(this.spinEditRotate_ValueChanged);
            // 
            // spinEditBlendPercent
            // 
            this.spinEditBlendPercent.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBlendPercent.Location = new System.Drawing.Point(280, 349);
            this.spinEditBlendPercent.Name = "spinEditBlendPercent";
            this.spinEditBlendPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBlendPercent.Size = new System.Drawing.Size(100, 20);
            this.spinEditBlendPercent.TabIndex = 42;
            this.spinEditBlendPercent.ValueChanged += new System.EventHandler(this.spinEditBlendPercent_ValueChanged);
            // 
            // trackBarControlBlendPercent
            // 
            this.trackBarControlBlendPercent.EditValue = null;
            this.trackBarControlBlendPercent.Location = new System.Drawing.Point(90, 349);
            this.trackBarControlBlendPercent.Name = "trackBarControlBlendPercent";
            this.trackBarControlBlendPercent.Properties.AutoSize = false;
            this.trackBarControlBlendPercent.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBlendPercent.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBlendPercent.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlBlendPercent.TabIndex = 41;
            this.trackBarControlBlendPercent.ValueChanged += new System.EventHandler(this.trackBarControlBlendPercent_ValueChanged);
            // 
            // labelControlBlendPercent
            // 
            this.labelControlBlendPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlBlendPercent.Location = new System.Drawing.Point(9, 350);
            this.labelControlBlendPercent.Name = "labelControlBlendPercent";
            this.labelControlBlendPercent.Size = new System.Drawing.Size(75, 17);
            this.labelControlBlendPercent.TabIndex = 40;
            this.labelControlBlendPercent.Text = "Blend percent:";
            // 
            // spinEditBlendSmooth
            // 
            this.spinEditBlendSmooth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBlendSmooth.Location = new System.Drawing.Point(280, 375);
            this.spinEditBlendSmooth.Name = "spinEditBlendSmooth";
            this.spinEditBlendSmooth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBlendSmooth.Size = new System.Drawing.Size(100, 20);
            this.spinEditBlendSmooth.TabIndex = 45;
            this.spinEditBlendSmooth.ValueChanged += new System.EventHandler(this.spinEditBlendSmooth_ValueChanged);
            // 
            // trackBarControlBlendSmooth
            // 
            this.trackBarControlBlendSmooth.EditValue = null;
            this.trackBarControlBlendSmooth.Location = new System.Drawing.Point(90, 375);
            this.trackBarControlBlendSmooth.Name = "trackBarControlBlendSmooth";
            this.trackBarControlBlendSmooth.Properties.AutoSize = false;
            this.trackBarControlBlendSmooth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBlendSmooth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBlendSmooth.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlBlendSmooth.TabIndex = 44;
            this.trackBarControlBlendSmooth.ValueChanged += new System.EventHandler(this.trackBarControlBlendSmooth_ValueChanged);
            // 
            // labelControlBlendSmooth
            // 
            this.labelControlBlendSmooth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlBlendSmooth.Location = new System.Drawing.Point(9, 376);
            this.labelControlBlendSmooth.Name = "labelControlBlendSmooth";
            this.labelControlBlendSmooth.Size = new System.Drawing.Size(75, 17);
            this.labelControlBlendSmooth.TabIndex = 43;
            this.labelControlBlendSmooth.Text = "Blend smooth:";
            // 
            // separatorControl1
            // 
            this.separatorControl1.Location = new System.Drawing.Point(3, 112);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(394, 23);
            this.separatorControl1.TabIndex = 12;
            // 
            // trackBarControlTranslateX
            // 
            this.trackBarControlTranslateX.EditValue = null;
            this.trackBarControlTranslateX.Location = new System.Drawing.Point(90, 141);
            this.trackBarControlTranslateX.Name = "trackBarControlTranslateX";
            this.trackBarControlTranslateX.Properties.AutoSize = false;
            this.trackBarControlTranslateX.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlTranslateX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlTranslateX.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlTranslateX.TabIndex = 14;
            this.trackBarControlTranslateX.ValueChanged += new System.EventHandler(this.trackBarControlTranslateX_ValueChanged);
            // 
            // spinEditTranslateX
            // 
            this.spinEditTranslateX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTranslateX.Location = new System.Drawing.Point(280, 141);
            this.spinEditTranslateX.Name = "spinEditTranslateX";
            this.spinEditTranslateX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTranslateX.Size = new System.Drawing.Size(100, 20);
            this.spinEditTranslateX.TabIndex = 15;
            this.spinEditTranslateX.ValueChanged += new System.EventHandler(this.spinEditTranslateX_ValueChanged);
            // 
            // labelControlTranslateX
            // 
            this.labelControlTranslateX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTranslateX.Location = new System.Drawing.Point(9, 142);
            this.labelControlTranslateX.Name = "labelControlTranslateX";
            this.labelControlTranslateX.Size = new System.Drawing.Size(75, 17);
            this.labelControlTranslateX.TabIndex = 13;
            this.labelControlTranslateX.Text = "Translate X:";
            // 
            // trackBarControlTranslateZ
            // 
            this.trackBarControlTranslateZ.EditValue = null;
            this.trackBarControlTranslateZ.Location = new System.Drawing.Point(90, 193);
            this.trackBarControlTranslateZ.Name = "trackBarControlTranslateZ";
            this.trackBarControlTranslateZ.Properties.AutoSize = false;
            this.trackBarControlTranslateZ.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlTranslateZ.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlTranslateZ.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlTranslateZ.TabIndex = 20;
            this.trackBarControlTranslateZ.ValueChanged += new System.EventHandler(this.trackBarControlTranslateZ_ValueChanged);
            // 
            // spinEditTranslateZ
            // 
            this.spinEditTranslateZ.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTranslateZ.Location = new System.Drawing.Point(280, 193);
            this.spinEditTranslateZ.Name = "spinEditTranslateZ";
            this.spinEditTranslateZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditTranslateZ.Size = new System.Drawing.Size(100, 20);
            this.spinEditTranslateZ.TabIndex = 21;
            this.spinEditTranslateZ.ValueChanged += new System.EventHandler(this.spinEditTranslateZ_ValueChanged);
            // 
            // labelControlTranslateZ
            // 
            this.labelControlTranslateZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTranslateZ.Location = new System.Drawing.Point(9, 194);
            this.labelControlTranslateZ.Name = "labelControlTranslateZ";
            this.labelControlTranslateZ.Size = new System.Drawing.Size(75, 17);
            this.labelControlTranslateZ.TabIndex = 19;
            this.labelControlTranslateZ.Text = "Translate Z:";
            // 
            // trackBarControlScaleY
            // 
            this.trackBarControlScaleY.EditValue = null;
            this.trackBarControlScaleY.Location = new System.Drawing.Point(90, 271);
            this.trackBarControlScaleY.Name = "trackBarControlScaleY";
            this.trackBarControlScaleY.Properties.AutoSize = false;
            this.trackBarControlScaleY.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlScaleY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlScaleY.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlScaleY.TabIndex = 32;
            this.trackBarControlScaleY.ValueChanged += new System.EventHandler(this.trackBarControlScaleY_ValueChanged);
            this.trackBarControlScaleY.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.trackBarControlScaleY_EditValueChanging);
            // 
            // spinEditScaleY
            // 
            this.spinEditScaleY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditScaleY.Location = new System.Drawing.Point(280, 271);
            this.spinEditScaleY.Name = "spinEditScaleY";
            this.spinEditScaleY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditScaleY.Size = new System.Drawing.Size(100, 20);
            this.spinEditScaleY.TabIndex = 33;
            this.spinEditScaleY.ValueChanged += new System.EventHandler(this.spinEditScaleY_ValueChanged);
            // 
            // labelControlScaleY
            // 
            this.labelControlScaleY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlScaleY.Location = new System.Drawing.Point(9, 272);
            this.labelControlScaleY.Name = "labelControlScaleY";
            this.labelControlScaleY.Size = new System.Drawing.Size(45, 17);
            this.labelControlScaleY.TabIndex = 30;
            this.labelControlScaleY.Text = "Scale Y:";
            // 
            // trackBarControlScaleZ
            // 
            this.trackBarControlScaleZ.EditValue = null;
            this.trackBarControlScaleZ.Location = new System.Drawing.Point(90, 297);
            this.trackBarControlScaleZ.Name = "trackBarControlScaleZ";
            this.trackBarControlScaleZ.Properties.AutoSize = false;
            this.trackBarControlScaleZ.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlScaleZ.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlScaleZ.Size = new System.Drawing.Size(184, 20);
            this.trackBarControlScaleZ.TabIndex = 36;
            this.trackBarControlScaleZ.ValueChanged += new System.EventHandler(this.trackBarControlScaleZ_ValueChanged);
            this.trackBarControlScaleZ.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.trackBarControlScaleZ_EditValueChanging);
            // 
            // spinEditScaleZ
            // 
            this.spinEditScaleZ.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditScaleZ.Location = new System.Drawing.Point(280, 297);
            this.spinEditScaleZ.Name = "spinEditScaleZ";
            this.spinEditScaleZ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditScaleZ.Size = new System.Drawing.Size(100, 20);
            this.spinEditScaleZ.TabIndex = 37;
            this.spinEditScaleZ.ValueChanged += new System.EventHandler(this.spinEditScaleZ_ValueChanged);
            // 
            // labelControlScaleZ
            // 
            this.labelControlScaleZ.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlScaleZ.Location = new System.Drawing.Point(9, 298);
            this.labelControlScaleZ.Name = "labelControlScaleZ";
            this.labelControlScaleZ.Size = new System.Drawing.Size(45, 17);
            this.labelControlScaleZ.TabIndex = 34;
            this.labelControlScaleZ.Text = "Scale Z:";
            // 
            // separatorControl2
            // 
            this.separatorControl2.Location = new System.Drawing.Point(3, 427);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Size = new System.Drawing.Size(394, 23);
            this.separatorControl2.TabIndex = 48;
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(90, 572);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSave.TabIndex = 53;
            this.simpleButtonSave.Text = "Save";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // simpleButtonCut
            // 
            this.simpleButtonCut.Location = new System.Drawing.Point(90, 514);
            this.simpleButtonCut.Name = "simpleButtonCut";
            this.simpleButtonCut.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCut.TabIndex = 51;
            this.simpleButtonCut.Text = "Cut";
            this.simpleButtonCut.Click += new System.EventHandler(this.simpleButtonCut_Click);
            // 
            // simpleButtonResetRotate
            // 
            this.simpleButtonResetRotate.Location = new System.Drawing.Point(60, 217);
            this.simpleButtonResetRotate.Name = "simpleButtonResetRotate";
            this.simpleButtonResetRotate.Size = new System.Drawing.Size(24, 23);
            this.simpleButtonResetRotate.TabIndex = 23;
            this.simpleButtonResetRotate.Text = "0";
            this.simpleButtonResetRotate.Click += new System.EventHandler(this.simpleButtonResetRotate_Click);
            // 
            // simpleButtonResetScaleX
            // 
            this.simpleButtonResetScaleX.Location = new System.Drawing.Point(60, 243);
            this.simpleButtonResetScaleX.Name = "simpleButtonResetScaleX";
            this.simpleButtonResetScaleX.Size = new System.Drawing.Size(24, 23);
            this.simpleButtonResetScaleX.TabIndex = 27;
            this.simpleButtonResetScaleX.Text = "100";
            this.simpleButtonResetScaleX.Click += new System.EventHandler(this.simpleButtonResetScaleX_Click);
            // 
            // simpleButtonResetScaleY
            // 
            this.simpleButtonResetScaleY.Location = new System.Drawing.Point(60, 269);
            this.simpleButtonResetScaleY.Name = "simpleButtonResetScaleY";
            this.simpleButtonResetScaleY.Size = new System.Drawing.Size(24, 23);
            this.simpleButtonResetScaleY.TabIndex = 31;
            this.simpleButtonResetScaleY.Text = "100";
            this.simpleButtonResetScaleY.Click += new System.EventHandler(this.simpleButtonResetScaleY_Click);
            // 
            // simpleButtonResetScaleZ
            // 
            this.simpleButtonResetScaleZ.Location = new System.Drawing.Point(60, 295);
            this.simpleButtonResetScaleZ.Name = "simpleButtonResetScaleZ";
            this.simpleButtonResetScaleZ.Size = new System.Drawing.Size(24, 23);
            this.simpleButtonResetScaleZ.TabIndex = 35;
            this.simpleButtonResetScaleZ.Text = "100";
            this.simpleButtonResetScaleZ.Click += new System.EventHandler(this.simpleButtonResetScaleZ_Click);
            // 
            // thumbnailPanelMask
            // 
            this.thumbnailPanelMask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.thumbnailPanelMask.Location = new System.Drawing.Point(280, 456);
            this.thumbnailPanelMask.Name = "thumbnailPanelMask";
            this.thumbnailPanelMask.Size = new System.Drawing.Size(66, 66);
            this.thumbnailPanelMask.TabIndex = 54;
            // 
            // xUCTerrainTopologyCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonResetScaleZ);
            this.Controls.Add(this.simpleButtonResetScaleY);
            this.Controls.Add(this.simpleButtonResetScaleX);
            this.Controls.Add(this.simpleButtonResetRotate);
            this.Controls.Add(this.simpleButtonCut);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.thumbnailPanelMask);
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.trackBarControlScaleZ);
            this.Controls.Add(this.spinEditScaleZ);
            this.Controls.Add(this.labelControlScaleZ);
            this.Controls.Add(this.trackBarControlScaleY);
            this.Controls.Add(this.spinEditScaleY);
            this.Controls.Add(this.labelControlScaleY);
            this.Controls.Add(this.trackBarControlTranslateZ);
            this.Controls.Add(this.spinEditTranslateZ);
            this.Controls.Add(this.labelControlTranslateZ);
            this.Controls.Add(this.trackBarControlTranslateX);
            this.Controls.Add(this.spinEditTranslateX);
            this.Controls.Add(this.labelControlTranslateX);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.spinEditBlendSmooth);
            this.Controls.Add(this.trackBarControlBlendSmooth);
            this.Controls.Add(this.labelControlBlendSmooth);
            this.Controls.Add(this.spinEditBlendPercent);
            this.Controls.Add(this.trackBarControlBlendPercent);
            this.Controls.Add(this.labelControlBlendPercent);
            this.Controls.Add(this.spinEditRotate);
            this.Controls.Add(this.trackBarControlRotate);
            this.Controls.Add(this.labelControlRotate);
            this.Controls.Add(this.buttonEditMaskFile);
            this.Controls.Add(this.labelControlMaskFile);
            this.Controls.Add(this.comboBoxEditPasteMode);
            this.Controls.Add(this.labelControlPasteMode);
            this.Controls.Add(this.trackBarControlScaleX);
            this.Controls.Add(this.trackBarControlLength);
            this.Controls.Add(this.trackBarControlWidth);
            this.Controls.Add(this.trackBarControlTranslateY);
            this.Controls.Add(this.trackBarControlTop);
            this.Controls.Add(this.trackBarControlLeft);
            this.Controls.Add(this.spinEditTranslateY);
            this.Controls.Add(this.labelControlTranslateY);
            this.Controls.Add(this.simpleButtonClear);
            this.Controls.Add(this.spinEditScaleX);
            this.Controls.Add(this.labelControlScaleX);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.spinEditLength);
            this.Controls.Add(this.labelControlLength);
            this.Controls.Add(this.spinEditWidth);
            this.Controls.Add(this.labelControlWidth);
            this.Controls.Add(this.spinEditTop);
            this.Controls.Add(this.labelControlTop);
            this.Controls.Add(this.spinEditLeft);
            this.Controls.Add(this.labelControlLeft);
            this.Name = "xUCTerrainTopologyCopy";
            this.Size = new System.Drawing.Size(400, 620);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTranslateY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPasteMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditMaskFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRotate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlendSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendSmooth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlendSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTranslateX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlTranslateZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTranslateZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlLeft;
        private DevExpress.XtraEditors.SpinEdit spinEditLeft;
        private DevExpress.XtraEditors.LabelControl labelControlTop;
        private DevExpress.XtraEditors.SpinEdit spinEditTop;
        private DevExpress.XtraEditors.SpinEdit spinEditWidth;
        private DevExpress.XtraEditors.LabelControl labelControlWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditLength;
        private DevExpress.XtraEditors.LabelControl labelControlLength;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SpinEdit spinEditScaleX;
        private DevExpress.XtraEditors.LabelControl labelControlScaleX;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClear;
        private DevExpress.XtraEditors.SpinEdit spinEditTranslateY;
        private DevExpress.XtraEditors.LabelControl labelControlTranslateY;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLeft;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlTop;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlTranslateY;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlWidth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlScaleX;
        private DevExpress.XtraEditors.LabelControl labelControlPasteMode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPasteMode;
        private DevExpress.XtraEditors.LabelControl labelControlMaskFile;
        private DevExpress.XtraEditors.ButtonEdit buttonEditMaskFile;
        private DevExpress.XtraEditors.LabelControl labelControlRotate;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlRotate;
        private DevExpress.XtraEditors.SpinEdit spinEditRotate;
        private DevExpress.XtraEditors.SpinEdit spinEditBlendPercent;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBlendPercent;
        private DevExpress.XtraEditors.LabelControl labelControlBlendPercent;
        private DevExpress.XtraEditors.SpinEdit spinEditBlendSmooth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBlendSmooth;
        private DevExpress.XtraEditors.LabelControl labelControlBlendSmooth;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlTranslateX;
        private DevExpress.XtraEditors.SpinEdit spinEditTranslateX;
        private DevExpress.XtraEditors.LabelControl labelControlTranslateX;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlTranslateZ;
        private DevExpress.XtraEditors.SpinEdit spinEditTranslateZ;
        private DevExpress.XtraEditors.LabelControl labelControlTranslateZ;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlScaleY;
        private DevExpress.XtraEditors.SpinEdit spinEditScaleY;
        private DevExpress.XtraEditors.LabelControl labelControlScaleY;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlScaleZ;
        private DevExpress.XtraEditors.SpinEdit spinEditScaleZ;
        private DevExpress.XtraEditors.LabelControl labelControlScaleZ;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private QUAMERA.HMES.WinForms.Controls.ThumbnailPanel thumbnailPanelMask;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCut;
        private DevExpress.XtraEditors.SimpleButton simpleButtonResetRotate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonResetScaleX;
        private DevExpress.XtraEditors.SimpleButton simpleButtonResetScaleY;
        private DevExpress.XtraEditors.SimpleButton simpleButtonResetScaleZ;
    }
}
