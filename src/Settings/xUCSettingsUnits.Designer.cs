namespace QUAMERA.HMES.Settings
{
    partial class xUCSettingsUnits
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelControlUnitsPresets = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnitsScaleH = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRulerDivisions = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRulerUnits = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnitsRatioType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnitsType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnitsSpacingH = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnitsSpacingX = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnitsRatio = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditRulerUnits = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditUnitsPresets = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditUnitsType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditRulerDivisions = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditUnitsSpacingX = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditUnitsSpacingH = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditUnitsScaleH = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditUnitsRatio = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlRulerTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlRuler = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlUnitsTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlUnits = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlScaleTitle = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlScale = new DevExpress.XtraEditors.SeparatorControl();
            this.spinEditScaleMaximum = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditScaleMinimum = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlScaleMaximum = new DevExpress.XtraEditors.LabelControl();
            this.labelControlScaleMinimum = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnitsNote = new DevExpress.XtraEditors.LabelControl();
            this.labelControlUnitsSpacingY = new DevExpress.XtraEditors.LabelControl();
            this.spinEditUnitsSpacingY = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRulerUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditUnitsPresets.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditUnitsType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRulerDivisions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUnitsSpacingX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUnitsSpacingH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUnitsScaleH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUnitsRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlRuler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleMaximum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleMinimum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUnitsSpacingY.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlUnitsPresets
            // 
            this.labelControlUnitsPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlUnitsPresets.Location = new System.Drawing.Point(12, 208);
            this.labelControlUnitsPresets.Name = "labelControlUnitsPresets";
            this.labelControlUnitsPresets.Size = new System.Drawing.Size(100, 15);
            this.labelControlUnitsPresets.TabIndex = 14;
            this.labelControlUnitsPresets.Text = "Presets:";
            // 
            // labelControlUnitsScaleH
            // 
            this.labelControlUnitsScaleH.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlUnitsScaleH.Location = new System.Drawing.Point(12, 312);
            this.labelControlUnitsScaleH.Name = "labelControlUnitsScaleH";
            this.labelControlUnitsScaleH.Size = new System.Drawing.Size(100, 15);
            this.labelControlUnitsScaleH.TabIndex = 22;
            this.labelControlUnitsScaleH.Text = "H scale:";
            // 
            // labelControlRulerDivisions
            // 
            this.labelControlRulerDivisions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRulerDivisions.Location = new System.Drawing.Point(12, 64);
            this.labelControlRulerDivisions.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlRulerDivisions.Name = "labelControlRulerDivisions";
            this.labelControlRulerDivisions.Size = new System.Drawing.Size(100, 15);
            this.labelControlRulerDivisions.TabIndex = 4;
            this.labelControlRulerDivisions.Text = "Tick divisions:";
            // 
            // labelControlRulerUnits
            // 
            this.labelControlRulerUnits.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRulerUnits.Location = new System.Drawing.Point(12, 38);
            this.labelControlRulerUnits.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlRulerUnits.Name = "labelControlRulerUnits";
            this.labelControlRulerUnits.Size = new System.Drawing.Size(100, 15);
            this.labelControlRulerUnits.TabIndex = 2;
            this.labelControlRulerUnits.Text = "Ruler units:";
            // 
            // labelControlUnitsRatioType
            // 
            this.labelControlUnitsRatioType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlUnitsRatioType.Location = new System.Drawing.Point(195, 364);
            this.labelControlUnitsRatioType.Name = "labelControlUnitsRatioType";
            this.labelControlUnitsRatioType.Size = new System.Drawing.Size(100, 15);
            this.labelControlUnitsRatioType.TabIndex = 28;
            this.labelControlUnitsRatioType.Text = "type";
            // 
            // labelControlUnitsType
            // 
            this.labelControlUnitsType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlUnitsType.Location = new System.Drawing.Point(12, 338);
            this.labelControlUnitsType.Name = "labelControlUnitsType";
            this.labelControlUnitsType.Size = new System.Drawing.Size(100, 15);
            this.labelControlUnitsType.TabIndex = 24;
            this.labelControlUnitsType.Text = "Units:";
            // 
            // labelControlUnitsSpacingH
            // 
            this.labelControlUnitsSpacingH.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlUnitsSpacingH.Location = new System.Drawing.Point(12, 286);
            this.labelControlUnitsSpacingH.Name = "labelControlUnitsSpacingH";
            this.labelControlUnitsSpacingH.Size = new System.Drawing.Size(100, 15);
            this.labelControlUnitsSpacingH.TabIndex = 20;
            this.labelControlUnitsSpacingH.Text = "H spacing:";
            // 
            // labelControlUnitsSpacingX
            // 
            this.labelControlUnitsSpacingX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlUnitsSpacingX.Location = new System.Drawing.Point(12, 234);
            this.labelControlUnitsSpacingX.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlUnitsSpacingX.Name = "labelControlUnitsSpacingX";
            this.labelControlUnitsSpacingX.Size = new System.Drawing.Size(100, 15);
            this.labelControlUnitsSpacingX.TabIndex = 16;
            this.labelControlUnitsSpacingX.Text = "X spacing:";
            // 
            // labelControlUnitsRatio
            // 
            this.labelControlUnitsRatio.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlUnitsRatio.Location = new System.Drawing.Point(12, 364);
            this.labelControlUnitsRatio.Name = "labelControlUnitsRatio";
            this.labelControlUnitsRatio.Size = new System.Drawing.Size(100, 15);
            this.labelControlUnitsRatio.TabIndex = 26;
            this.labelControlUnitsRatio.Text = "1 unit =";
            // 
            // comboBoxEditRulerUnits
            // 
            this.comboBoxEditRulerUnits.Location = new System.Drawing.Point(120, 36);
            this.comboBoxEditRulerUnits.Name = "comboBoxEditRulerUnits";
            this.comboBoxEditRulerUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditRulerUnits.Size = new System.Drawing.Size(89, 20);
            this.comboBoxEditRulerUnits.TabIndex = 3;
            this.comboBoxEditRulerUnits.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditRulerUnits_HelpRequested);
            // 
            // comboBoxEditUnitsPresets
            // 
            this.comboBoxEditUnitsPresets.Location = new System.Drawing.Point(120, 206);
            this.comboBoxEditUnitsPresets.Name = "comboBoxEditUnitsPresets";
            this.comboBoxEditUnitsPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditUnitsPresets.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditUnitsPresets.TabIndex = 15;
            this.comboBoxEditUnitsPresets.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditUnitsPresets_SelectedIndexChanged);
            this.comboBoxEditUnitsPresets.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditUnitsPresets_HelpRequested);
            // 
            // comboBoxEditUnitsType
            // 
            this.comboBoxEditUnitsType.Location = new System.Drawing.Point(120, 336);
            this.comboBoxEditUnitsType.Name = "comboBoxEditUnitsType";
            this.comboBoxEditUnitsType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditUnitsType.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditUnitsType.TabIndex = 25;
            this.comboBoxEditUnitsType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditUnitsType_SelectedIndexChanged);
            this.comboBoxEditUnitsType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditUnitsType_HelpRequested);
            // 
            // spinEditRulerDivisions
            // 
            this.spinEditRulerDivisions.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditRulerDivisions.Location = new System.Drawing.Point(120, 62);
            this.spinEditRulerDivisions.Name = "spinEditRulerDivisions";
            this.spinEditRulerDivisions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRulerDivisions.Size = new System.Drawing.Size(69, 20);
            this.spinEditRulerDivisions.TabIndex = 5;
            this.spinEditRulerDivisions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditRulerDivisions_HelpRequested);
            // 
            // spinEditUnitsSpacingX
            // 
            this.spinEditUnitsSpacingX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditUnitsSpacingX.Location = new System.Drawing.Point(120, 232);
            this.spinEditUnitsSpacingX.Name = "spinEditUnitsSpacingX";
            this.spinEditUnitsSpacingX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditUnitsSpacingX.Size = new System.Drawing.Size(69, 20);
            this.spinEditUnitsSpacingX.TabIndex = 17;
            this.spinEditUnitsSpacingX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditUnitsSpacingX_HelpRequested);
            // 
            // spinEditUnitsSpacingH
            // 
            this.spinEditUnitsSpacingH.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditUnitsSpacingH.Location = new System.Drawing.Point(120, 284);
            this.spinEditUnitsSpacingH.Name = "spinEditUnitsSpacingH";
            this.spinEditUnitsSpacingH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditUnitsSpacingH.Size = new System.Drawing.Size(69, 20);
            this.spinEditUnitsSpacingH.TabIndex = 21;
            this.spinEditUnitsSpacingH.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditUnitsSpacingH_HelpRequested);
            // 
            // spinEditUnitsScaleH
            // 
            this.spinEditUnitsScaleH.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditUnitsScaleH.Location = new System.Drawing.Point(120, 310);
            this.spinEditUnitsScaleH.Name = "spinEditUnitsScaleH";
            this.spinEditUnitsScaleH.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditUnitsScaleH.Size = new System.Drawing.Size(69, 20);
            this.spinEditUnitsScaleH.TabIndex = 23;
            this.spinEditUnitsScaleH.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditUnitsScaleY_HelpRequested);
            // 
            // spinEditUnitsRatio
            // 
            this.spinEditUnitsRatio.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditUnitsRatio.Location = new System.Drawing.Point(120, 362);
            this.spinEditUnitsRatio.Name = "spinEditUnitsRatio";
            this.spinEditUnitsRatio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditUnitsRatio.Size = new System.Drawing.Size(69, 20);
            this.spinEditUnitsRatio.TabIndex = 27;
            this.spinEditUnitsRatio.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditUnitsRatio_HelpRequested);
            // 
            // labelControlRulerTitle
            // 
            this.labelControlRulerTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRulerTitle.Location = new System.Drawing.Point(12, 12);
            this.labelControlRulerTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlRulerTitle.Name = "labelControlRulerTitle";
            this.labelControlRulerTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlRulerTitle.TabIndex = 0;
            this.labelControlRulerTitle.Text = "Ruler";
            // 
            // separatorControlRuler
            // 
            this.separatorControlRuler.Location = new System.Drawing.Point(90, 12);
            this.separatorControlRuler.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlRuler.Name = "separatorControlRuler";
            this.separatorControlRuler.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlRuler.Size = new System.Drawing.Size(330, 15);
            this.separatorControlRuler.TabIndex = 1;
            // 
            // labelControlUnitsTitle
            // 
            this.labelControlUnitsTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlUnitsTitle.Location = new System.Drawing.Point(12, 182);
            this.labelControlUnitsTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlUnitsTitle.Name = "labelControlUnitsTitle";
            this.labelControlUnitsTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlUnitsTitle.TabIndex = 12;
            this.labelControlUnitsTitle.Text = "Units";
            // 
            // separatorControlUnits
            // 
            this.separatorControlUnits.Location = new System.Drawing.Point(90, 182);
            this.separatorControlUnits.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlUnits.Name = "separatorControlUnits";
            this.separatorControlUnits.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlUnits.Size = new System.Drawing.Size(330, 15);
            this.separatorControlUnits.TabIndex = 13;
            // 
            // labelControlScaleTitle
            // 
            this.labelControlScaleTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleTitle.Location = new System.Drawing.Point(12, 97);
            this.labelControlScaleTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlScaleTitle.Name = "labelControlScaleTitle";
            this.labelControlScaleTitle.Size = new System.Drawing.Size(70, 15);
            this.labelControlScaleTitle.TabIndex = 6;
            this.labelControlScaleTitle.Text = "Scale";
            // 
            // separatorControlScale
            // 
            this.separatorControlScale.Location = new System.Drawing.Point(90, 97);
            this.separatorControlScale.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlScale.Name = "separatorControlScale";
            this.separatorControlScale.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlScale.Size = new System.Drawing.Size(330, 15);
            this.separatorControlScale.TabIndex = 7;
            // 
            // spinEditScaleMaximum
            // 
            this.spinEditScaleMaximum.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditScaleMaximum.Location = new System.Drawing.Point(120, 147);
            this.spinEditScaleMaximum.Name = "spinEditScaleMaximum";
            this.spinEditScaleMaximum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditScaleMaximum.Size = new System.Drawing.Size(121, 20);
            this.spinEditScaleMaximum.TabIndex = 11;
            this.spinEditScaleMaximum.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditScaleMaximum_HelpRequested);
            // 
            // spinEditScaleMinimum
            // 
            this.spinEditScaleMinimum.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditScaleMinimum.Location = new System.Drawing.Point(120, 121);
            this.spinEditScaleMinimum.Name = "spinEditScaleMinimum";
            this.spinEditScaleMinimum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditScaleMinimum.Size = new System.Drawing.Size(121, 20);
            this.spinEditScaleMinimum.TabIndex = 9;
            this.spinEditScaleMinimum.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditScaleMinimum_HelpRequested);
            // 
            // labelControlScaleMaximum
            // 
            this.labelControlScaleMaximum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleMaximum.Location = new System.Drawing.Point(12, 149);
            this.labelControlScaleMaximum.Name = "labelControlScaleMaximum";
            this.labelControlScaleMaximum.Size = new System.Drawing.Size(100, 15);
            this.labelControlScaleMaximum.TabIndex = 10;
            this.labelControlScaleMaximum.Text = "Maximum:";
            // 
            // labelControlScaleMinimum
            // 
            this.labelControlScaleMinimum.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleMinimum.Location = new System.Drawing.Point(12, 123);
            this.labelControlScaleMinimum.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlScaleMinimum.Name = "labelControlScaleMinimum";
            this.labelControlScaleMinimum.Size = new System.Drawing.Size(100, 15);
            this.labelControlScaleMinimum.TabIndex = 8;
            this.labelControlScaleMinimum.Text = "Minimum:";
            // 
            // labelControlUnitsNote
            // 
            this.labelControlUnitsNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlUnitsNote.Location = new System.Drawing.Point(12, 394);
            this.labelControlUnitsNote.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.labelControlUnitsNote.Name = "labelControlUnitsNote";
            this.labelControlUnitsNote.Size = new System.Drawing.Size(408, 15);
            this.labelControlUnitsNote.TabIndex = 29;
            this.labelControlUnitsNote.Text = "Note: the software should be restarted after changing the Units values.";
            // 
            // labelControlUnitsSpacingY
            // 
            this.labelControlUnitsSpacingY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlUnitsSpacingY.Location = new System.Drawing.Point(12, 260);
            this.labelControlUnitsSpacingY.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlUnitsSpacingY.Name = "labelControlUnitsSpacingY";
            this.labelControlUnitsSpacingY.Size = new System.Drawing.Size(100, 15);
            this.labelControlUnitsSpacingY.TabIndex = 18;
            this.labelControlUnitsSpacingY.Text = "Y spacing:";
            // 
            // spinEditUnitsSpacingY
            // 
            this.spinEditUnitsSpacingY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditUnitsSpacingY.Location = new System.Drawing.Point(120, 258);
            this.spinEditUnitsSpacingY.Name = "spinEditUnitsSpacingY";
            this.spinEditUnitsSpacingY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditUnitsSpacingY.Size = new System.Drawing.Size(69, 20);
            this.spinEditUnitsSpacingY.TabIndex = 19;
            this.spinEditUnitsSpacingY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditUnitsSpacingY_HelpRequested_1);
            // 
            // xUCSettingsUnits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spinEditUnitsSpacingY);
            this.Controls.Add(this.labelControlUnitsSpacingY);
            this.Controls.Add(this.labelControlUnitsNote);
            this.Controls.Add(this.spinEditScaleMaximum);
            this.Controls.Add(this.spinEditScaleMinimum);
            this.Controls.Add(this.labelControlScaleMaximum);
            this.Controls.Add(this.labelControlScaleMinimum);
            this.Controls.Add(this.separatorControlScale);
            this.Controls.Add(this.labelControlScaleTitle);
            this.Controls.Add(this.labelControlUnitsTitle);
            this.Controls.Add(this.separatorControlUnits);
            this.Controls.Add(this.labelControlRulerTitle);
            this.Controls.Add(this.separatorControlRuler);
            this.Controls.Add(this.spinEditUnitsRatio);
            this.Controls.Add(this.spinEditUnitsScaleH);
            this.Controls.Add(this.spinEditUnitsSpacingH);
            this.Controls.Add(this.spinEditUnitsSpacingX);
            this.Controls.Add(this.spinEditRulerDivisions);
            this.Controls.Add(this.comboBoxEditUnitsType);
            this.Controls.Add(this.comboBoxEditUnitsPresets);
            this.Controls.Add(this.comboBoxEditRulerUnits);
            this.Controls.Add(this.labelControlUnitsPresets);
            this.Controls.Add(this.labelControlUnitsScaleH);
            this.Controls.Add(this.labelControlRulerDivisions);
            this.Controls.Add(this.labelControlRulerUnits);
            this.Controls.Add(this.labelControlUnitsRatioType);
            this.Controls.Add(this.labelControlUnitsType);
            this.Controls.Add(this.labelControlUnitsSpacingH);
            this.Controls.Add(this.labelControlUnitsSpacingX);
            this.Controls.Add(this.labelControlUnitsRatio);
            this.Name = "xUCSettingsUnits";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditRulerUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditUnitsPresets.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditUnitsType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRulerDivisions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUnitsSpacingX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUnitsSpacingH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUnitsScaleH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUnitsRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlRuler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleMaximum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleMinimum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUnitsSpacingY.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlUnitsPresets;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsScaleH;
        private DevExpress.XtraEditors.LabelControl labelControlRulerDivisions;
        private DevExpress.XtraEditors.LabelControl labelControlRulerUnits;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsRatioType;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsType;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsSpacingH;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsSpacingX;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsRatio;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditRulerUnits;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditUnitsPresets;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditUnitsType;
        private DevExpress.XtraEditors.SpinEdit spinEditRulerDivisions;
        private DevExpress.XtraEditors.SpinEdit spinEditUnitsSpacingX;
        private DevExpress.XtraEditors.SpinEdit spinEditUnitsSpacingH;
        private DevExpress.XtraEditors.SpinEdit spinEditUnitsScaleH;
        private DevExpress.XtraEditors.SpinEdit spinEditUnitsRatio;
        private DevExpress.XtraEditors.LabelControl labelControlRulerTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlRuler;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlUnits;
        private DevExpress.XtraEditors.LabelControl labelControlScaleTitle;
        private DevExpress.XtraEditors.SeparatorControl separatorControlScale;
        private DevExpress.XtraEditors.SpinEdit spinEditScaleMaximum;
        private DevExpress.XtraEditors.SpinEdit spinEditScaleMinimum;
        private DevExpress.XtraEditors.LabelControl labelControlScaleMaximum;
        private DevExpress.XtraEditors.LabelControl labelControlScaleMinimum;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsNote;
        private DevExpress.XtraEditors.LabelControl labelControlUnitsSpacingY;
        private DevExpress.XtraEditors.SpinEdit spinEditUnitsSpacingY;
    }
}
