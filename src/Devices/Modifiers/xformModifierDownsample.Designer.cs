namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierDownsample
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUnreal;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPresets;
        private DevExpress.XtraEditors.LabelControl labelControlPresets;
        private DevExpress.XtraEditors.LabelControl labelControlWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditLength;
        private DevExpress.XtraEditors.SpinEdit spinEditWidthPercent;
        private DevExpress.XtraEditors.SpinEdit spinEditLengthPercent;
        private DevExpress.XtraEditors.LabelControl labelControlLength;
        private DevExpress.XtraEditors.LabelControl labelControlOriginalWidth;
        private DevExpress.XtraEditors.LabelControl labelControlOriginalLength;
        private DevExpress.XtraEditors.LabelControl labelControlWidthPercent;
        private DevExpress.XtraEditors.LabelControl labelControlLengthPercent;
        private DevExpress.XtraEditors.CheckEdit checkEditLockDimensions;
        private DevExpress.XtraEditors.CheckEdit checkEditMaintainAspectRatio;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.LabelControl labelControlOriginalSize;
        private DevExpress.XtraEditors.LabelControl labelControlNewSize;
        private DevExpress.XtraEditors.LabelControl labelControlOriginalSizeValue;
        private DevExpress.XtraEditors.LabelControl labelControlNewSizeValue;
        private DevExpress.XtraEditors.LabelControl labelControlOriginalSizeArea;
        private DevExpress.XtraEditors.LabelControl labelControlNewSizeArea;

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
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonUnreal = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditPresets = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlPresets = new DevExpress.XtraEditors.LabelControl();
            this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditWidthPercent = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditLengthPercent = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOriginalWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOriginalLength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlWidthPercent = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLengthPercent = new DevExpress.XtraEditors.LabelControl();
            this.checkEditLockDimensions = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditMaintainAspectRatio = new DevExpress.XtraEditors.CheckEdit();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlOriginalSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNewSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOriginalSizeValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNewSizeValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOriginalSizeArea = new DevExpress.XtraEditors.LabelControl();
            this.labelControlNewSizeArea = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidthPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLengthPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLockDimensions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMaintainAspectRatio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(369, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(369, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonUnreal
            // 
            this.simpleButtonUnreal.ImageOptions.Image = Properties.Resources.imgLogoUnreal;
            this.simpleButtonUnreal.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButtonUnreal.Location = new System.Drawing.Point(369, 88);
            this.simpleButtonUnreal.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.simpleButtonUnreal.Name = "simpleButtonUnreal";
            this.simpleButtonUnreal.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonUnreal.TabIndex = 2;
            this.simpleButtonUnreal.Text = "UE";
            this.simpleButtonUnreal.Click += new System.EventHandler(this.simpleButtonUnreal_Click);
            this.simpleButtonUnreal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonUnreal_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(369, 157);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 3;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(369, 186);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 4;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // comboBoxEditPresets
            // 
            this.comboBoxEditPresets.Location = new System.Drawing.Point(143, 20);
            this.comboBoxEditPresets.Name = "comboBoxEditPresets";
            this.comboBoxEditPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEditPresets.Size = new System.Drawing.Size(164, 20);
            this.comboBoxEditPresets.TabIndex = 6;
            this.comboBoxEditPresets.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPresets_SelectedIndexChanged);
            this.comboBoxEditPresets.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditPresets_HelpRequested);
            // 
            // labelControlPresets
            // 
            this.labelControlPresets.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlPresets.Location = new System.Drawing.Point(18, 22);
            this.labelControlPresets.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlPresets.Name = "labelControlPresets";
            this.labelControlPresets.Size = new System.Drawing.Size(69, 15);
            this.labelControlPresets.TabIndex = 5;
            this.labelControlPresets.Text = "Presets:";
            // 
            // labelControlWidth
            // 
            this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlWidth.Location = new System.Drawing.Point(18, 48);
            this.labelControlWidth.Name = "labelControlWidth";
            this.labelControlWidth.Size = new System.Drawing.Size(69, 15);
            this.labelControlWidth.TabIndex = 7;
            this.labelControlWidth.Text = "Width:";
            // 
            // spinEditWidth
            // 
            this.spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditWidth.Location = new System.Drawing.Point(143, 46);
            this.spinEditWidth.Name = "spinEditWidth";
            this.spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.spinEditWidth.Size = new System.Drawing.Size(79, 20);
            this.spinEditWidth.TabIndex = 9;
            this.spinEditWidth.ValueChanged += new System.EventHandler(this.spinEditWidth_ValueChanged);
            this.spinEditWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWidth_HelpRequested);
            // 
            // spinEditLength
            // 
            this.spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditLength.Location = new System.Drawing.Point(143, 72);
            this.spinEditLength.Name = "spinEditLength";
            this.spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.spinEditLength.Size = new System.Drawing.Size(79, 20);
            this.spinEditLength.TabIndex = 14;
            this.spinEditLength.ValueChanged += new System.EventHandler(this.spinEditLength_ValueChanged);
            this.spinEditLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLength_HelpRequested);
            // 
            // spinEditWidthPercent
            // 
            this.spinEditWidthPercent.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditWidthPercent.Location = new System.Drawing.Point(228, 46);
            this.spinEditWidthPercent.Name = "spinEditWidthPercent";
            this.spinEditWidthPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.spinEditWidthPercent.Size = new System.Drawing.Size(79, 20);
            this.spinEditWidthPercent.TabIndex = 10;
            this.spinEditWidthPercent.ValueChanged += new System.EventHandler(this.spinEditWidthPercent_ValueChanged);
            this.spinEditWidthPercent.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWidthPercent_HelpRequested);
            // 
            // spinEditLengthPercent
            // 
            this.spinEditLengthPercent.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditLengthPercent.Location = new System.Drawing.Point(228, 72);
            this.spinEditLengthPercent.Name = "spinEditLengthPercent";
            this.spinEditLengthPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.spinEditLengthPercent.Size = new System.Drawing.Size(79, 20);
            this.spinEditLengthPercent.TabIndex = 15;
            this.spinEditLengthPercent.ValueChanged += new System.EventHandler(this.spinEditLengthPercent_ValueChanged);
            this.spinEditLengthPercent.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLengthPercent_HelpRequested);
            // 
            // labelControlLength
            // 
            this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLength.Location = new System.Drawing.Point(18, 72);
            this.labelControlLength.Name = "labelControlLength";
            this.labelControlLength.Size = new System.Drawing.Size(69, 15);
            this.labelControlLength.TabIndex = 12;
            this.labelControlLength.Text = "Length:";
            // 
            // labelControlOriginalWidth
            // 
            this.labelControlOriginalWidth.Appearance.Options.UseTextOptions = true;
            this.labelControlOriginalWidth.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlOriginalWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOriginalWidth.Location = new System.Drawing.Point(93, 48);
            this.labelControlOriginalWidth.Name = "labelControlOriginalWidth";
            this.labelControlOriginalWidth.Size = new System.Drawing.Size(44, 15);
            this.labelControlOriginalWidth.TabIndex = 8;
            this.labelControlOriginalWidth.Text = "0";
            // 
            // labelControlOriginalLength
            // 
            this.labelControlOriginalLength.Appearance.Options.UseTextOptions = true;
            this.labelControlOriginalLength.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlOriginalLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOriginalLength.Location = new System.Drawing.Point(93, 74);
            this.labelControlOriginalLength.Name = "labelControlOriginalLength";
            this.labelControlOriginalLength.Size = new System.Drawing.Size(44, 15);
            this.labelControlOriginalLength.TabIndex = 13;
            this.labelControlOriginalLength.Text = "0";
            // 
            // labelControlWidthPercent
            // 
            this.labelControlWidthPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlWidthPercent.Location = new System.Drawing.Point(313, 48);
            this.labelControlWidthPercent.Name = "labelControlWidthPercent";
            this.labelControlWidthPercent.Size = new System.Drawing.Size(25, 15);
            this.labelControlWidthPercent.TabIndex = 11;
            this.labelControlWidthPercent.Text = "%";
            // 
            // labelControlLengthPercent
            // 
            this.labelControlLengthPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLengthPercent.Location = new System.Drawing.Point(313, 74);
            this.labelControlLengthPercent.Name = "labelControlLengthPercent";
            this.labelControlLengthPercent.Size = new System.Drawing.Size(25, 15);
            this.labelControlLengthPercent.TabIndex = 16;
            this.labelControlLengthPercent.Text = "%";
            // 
            // checkEditLockDimensions
            // 
            this.checkEditLockDimensions.Location = new System.Drawing.Point(143, 98);
            this.checkEditLockDimensions.Name = "checkEditLockDimensions";
            this.checkEditLockDimensions.Properties.Caption = "Lock width and length";
            this.checkEditLockDimensions.Size = new System.Drawing.Size(164, 20);
            this.checkEditLockDimensions.TabIndex = 17;
            this.checkEditLockDimensions.CheckedChanged += new System.EventHandler(this.checkEditLockDimensions_CheckedChanged);
            this.checkEditLockDimensions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditLockDimensions_HelpRequested);
            // 
            // checkEditMaintainAspectRatio
            // 
            this.checkEditMaintainAspectRatio.Location = new System.Drawing.Point(143, 123);
            this.checkEditMaintainAspectRatio.Name = "checkEditMaintainAspectRatio";
            this.checkEditMaintainAspectRatio.Properties.Caption = "Maintain aspect ratio";
            this.checkEditMaintainAspectRatio.Size = new System.Drawing.Size(164, 20);
            this.checkEditMaintainAspectRatio.TabIndex = 18;
            this.checkEditMaintainAspectRatio.CheckedChanged += new System.EventHandler(this.checkEditMaintainAspectRatio_CheckedChanged);
            this.checkEditMaintainAspectRatio.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditMaintainAspectRatio_HelpRequested);
            // 
            // separatorControl1
            // 
            this.separatorControl1.LineAlignment = DevExpress.XtraEditors.Alignment.Near;
            this.separatorControl1.Location = new System.Drawing.Point(18, 149);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Size = new System.Drawing.Size(320, 19);
            this.separatorControl1.TabIndex = 19;
            // 
            // labelControlOriginalSize
            // 
            this.labelControlOriginalSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOriginalSize.Location = new System.Drawing.Point(18, 174);
            this.labelControlOriginalSize.Name = "labelControlOriginalSize";
            this.labelControlOriginalSize.Size = new System.Drawing.Size(69, 15);
            this.labelControlOriginalSize.TabIndex = 20;
            this.labelControlOriginalSize.Text = "Original size:";
            // 
            // labelControlNewSize
            // 
            this.labelControlNewSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlNewSize.Location = new System.Drawing.Point(18, 195);
            this.labelControlNewSize.Name = "labelControlNewSize";
            this.labelControlNewSize.Size = new System.Drawing.Size(69, 15);
            this.labelControlNewSize.TabIndex = 23;
            this.labelControlNewSize.Text = "New size:";
            // 
            // labelControlOriginalSizeValue
            // 
            this.labelControlOriginalSizeValue.Appearance.Options.UseTextOptions = true;
            this.labelControlOriginalSizeValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlOriginalSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOriginalSizeValue.Location = new System.Drawing.Point(93, 174);
            this.labelControlOriginalSizeValue.Name = "labelControlOriginalSizeValue";
            this.labelControlOriginalSizeValue.Size = new System.Drawing.Size(71, 15);
            this.labelControlOriginalSizeValue.TabIndex = 21;
            this.labelControlOriginalSizeValue.Text = "1MB";
            // 
            // labelControlNewSizeValue
            // 
            this.labelControlNewSizeValue.Appearance.Options.UseTextOptions = true;
            this.labelControlNewSizeValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControlNewSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlNewSizeValue.Location = new System.Drawing.Point(93, 195);
            this.labelControlNewSizeValue.Name = "labelControlNewSizeValue";
            this.labelControlNewSizeValue.Size = new System.Drawing.Size(71, 15);
            this.labelControlNewSizeValue.TabIndex = 24;
            this.labelControlNewSizeValue.Text = "1MB";
            // 
            // labelControlOriginalSizeArea
            // 
            this.labelControlOriginalSizeArea.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlOriginalSizeArea.Location = new System.Drawing.Point(179, 174);
            this.labelControlOriginalSizeArea.Name = "labelControlOriginalSizeArea";
            this.labelControlOriginalSizeArea.Size = new System.Drawing.Size(128, 15);
            this.labelControlOriginalSizeArea.TabIndex = 22;
            this.labelControlOriginalSizeArea.Text = "0 u";
            // 
            // labelControlNewSizeArea
            // 
            this.labelControlNewSizeArea.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlNewSizeArea.Location = new System.Drawing.Point(179, 195);
            this.labelControlNewSizeArea.Name = "labelControlNewSizeArea";
            this.labelControlNewSizeArea.Size = new System.Drawing.Size(128, 15);
            this.labelControlNewSizeArea.TabIndex = 25;
            this.labelControlNewSizeArea.Text = "0 u";
            // 
            // xformModifierDownsample
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 227);
            this.Controls.Add(this.labelControlNewSizeArea);
            this.Controls.Add(this.labelControlOriginalSizeArea);
            this.Controls.Add(this.labelControlNewSizeValue);
            this.Controls.Add(this.labelControlOriginalSizeValue);
            this.Controls.Add(this.labelControlNewSize);
            this.Controls.Add(this.labelControlOriginalSize);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.checkEditMaintainAspectRatio);
            this.Controls.Add(this.checkEditLockDimensions);
            this.Controls.Add(this.labelControlLengthPercent);
            this.Controls.Add(this.labelControlWidthPercent);
            this.Controls.Add(this.labelControlOriginalLength);
            this.Controls.Add(this.labelControlOriginalWidth);
            this.Controls.Add(this.labelControlLength);
            this.Controls.Add(this.spinEditLengthPercent);
            this.Controls.Add(this.spinEditWidthPercent);
            this.Controls.Add(this.spinEditLength);
            this.Controls.Add(this.spinEditWidth);
            this.Controls.Add(this.labelControlWidth);
            this.Controls.Add(this.labelControlPresets);
            this.Controls.Add(this.comboBoxEditPresets);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonUnreal);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformModifierDownsample";
            this.Text = "Downsample";
            this.Load += new System.EventHandler(this.xformModifierDownsample_Load);
            this.Shown += new System.EventHandler(this.xformModifierDownsample_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidthPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLengthPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLockDimensions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMaintainAspectRatio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
