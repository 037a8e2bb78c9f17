namespace QUAMERA.HMES.Devices.Modifiers
{
    #region Class xformModifierOffset
    partial class xformModifierOffset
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
            this.labelControlYOffset = new DevExpress.XtraEditors.LabelControl();
            this.labelControlXOffset = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFillStyle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCustomFillValue = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.labelControlFillValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFillValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.trackBarControlXOffset = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlYOffset = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditXOffset = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonZeroX = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditYOffset = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditFillStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.spinEditCustomFillValue = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFillStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCustomFillValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlYOffset
            // 
            this.labelControlYOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlYOffset.Location = new System.Drawing.Point(843, 47);
            this.labelControlYOffset.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlYOffset.Name = "labelControlYOffset";
            this.labelControlYOffset.Size = new System.Drawing.Size(89, 15);
            this.labelControlYOffset.TabIndex = 12;
            this.labelControlYOffset.Text = "Y offset:";
            // 
            // labelControlXOffset
            // 
            this.labelControlXOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlXOffset.Location = new System.Drawing.Point(843, 21);
            this.labelControlXOffset.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlXOffset.Name = "labelControlXOffset";
            this.labelControlXOffset.Size = new System.Drawing.Size(89, 15);
            this.labelControlXOffset.TabIndex = 9;
            this.labelControlXOffset.Text = "X offset:";
            // 
            // labelControlFillStyle
            // 
            this.labelControlFillStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFillStyle.Location = new System.Drawing.Point(843, 74);
            this.labelControlFillStyle.Margin = new System.Windows.Forms.Padding(9, 12, 3, 0);
            this.labelControlFillStyle.Name = "labelControlFillStyle";
            this.labelControlFillStyle.Size = new System.Drawing.Size(89, 15);
            this.labelControlFillStyle.TabIndex = 15;
            this.labelControlFillStyle.Text = "Fill style:";
            // 
            // labelControlCustomFillValue
            // 
            this.labelControlCustomFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCustomFillValue.Location = new System.Drawing.Point(843, 126);
            this.labelControlCustomFillValue.Name = "labelControlCustomFillValue";
            this.labelControlCustomFillValue.Size = new System.Drawing.Size(89, 15);
            this.labelControlCustomFillValue.TabIndex = 19;
            this.labelControlCustomFillValue.Text = "Custom fill value:";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(772, 809);
            this.xucPreviewOpenGLMain.TabIndex = 6;
            // 
            // labelControlFillValue
            // 
            this.labelControlFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFillValue.Location = new System.Drawing.Point(938, 100);
            this.labelControlFillValue.Margin = new System.Windows.Forms.Padding(3, 5, 3, 6);
            this.labelControlFillValue.Name = "labelControlFillValue";
            this.labelControlFillValue.Size = new System.Drawing.Size(121, 15);
            this.labelControlFillValue.TabIndex = 18;
            this.labelControlFillValue.Text = "100.00000";
            // 
            // labelControlFillValueLabel
            // 
            this.labelControlFillValueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFillValueLabel.Location = new System.Drawing.Point(843, 100);
            this.labelControlFillValueLabel.Name = "labelControlFillValueLabel";
            this.labelControlFillValueLabel.Size = new System.Drawing.Size(89, 15);
            this.labelControlFillValueLabel.TabIndex = 17;
            this.labelControlFillValueLabel.Text = "Fill value:";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonCancel_HelpRequested);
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
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 202);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 5;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 173);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 4;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 132);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 3, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 3;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 103);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // trackBarControlXOffset
            // 
            this.trackBarControlXOffset.EditValue = null;
            this.trackBarControlXOffset.Location = new System.Drawing.Point(12, 827);
            this.trackBarControlXOffset.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.trackBarControlXOffset.Name = "trackBarControlXOffset";
            this.trackBarControlXOffset.Properties.AutoSize = false;
            this.trackBarControlXOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlXOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlXOffset.Size = new System.Drawing.Size(772, 35);
            this.trackBarControlXOffset.TabIndex = 7;
            this.trackBarControlXOffset.ValueChanged += new System.EventHandler(this.trackBarControlXOffset_ValueChanged);
            this.trackBarControlXOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlXOffset_HelpRequested);
            // 
            // trackBarControlYOffset
            // 
            this.trackBarControlYOffset.EditValue = null;
            this.trackBarControlYOffset.Location = new System.Drawing.Point(790, 41);
            this.trackBarControlYOffset.Margin = new System.Windows.Forms.Padding(3, 32, 3, 3);
            this.trackBarControlYOffset.Name = "trackBarControlYOffset";
            this.trackBarControlYOffset.Properties.AutoSize = false;
            this.trackBarControlYOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlYOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlYOffset.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarControlYOffset.Size = new System.Drawing.Size(35, 780);
            this.trackBarControlYOffset.TabIndex = 8;
            this.trackBarControlYOffset.ValueChanged += new System.EventHandler(this.trackBarControlYOffset_ValueChanged);
            this.trackBarControlYOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlYOffset_HelpRequested);
            // 
            // spinEditXOffset
            // 
            this.spinEditXOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditXOffset.Location = new System.Drawing.Point(938, 18);
            this.spinEditXOffset.Name = "spinEditXOffset";
            this.spinEditXOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditXOffset.Size = new System.Drawing.Size(121, 20);
            this.spinEditXOffset.TabIndex = 10;
            this.spinEditXOffset.ValueChanged += new System.EventHandler(this.spinEditXOffset_ValueChanged);
            this.spinEditXOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditXOffset_HelpRequested);
            // 
            // simpleButtonZeroX
            // 
            this.simpleButtonZeroX.Location = new System.Drawing.Point(1065, 17);
            this.simpleButtonZeroX.Name = "simpleButtonZeroX";
            this.simpleButtonZeroX.Size = new System.Drawing.Size(44, 23);
            this.simpleButtonZeroX.TabIndex = 11;
            this.simpleButtonZeroX.Text = "Zero";
            this.simpleButtonZeroX.Click += new System.EventHandler(this.simpleButtonZeroX_Click);
            // 
            // spinEditYOffset
            // 
            this.spinEditYOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditYOffset.Location = new System.Drawing.Point(938, 44);
            this.spinEditYOffset.Name = "spinEditYOffset";
            this.spinEditYOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditYOffset.Size = new System.Drawing.Size(121, 20);
            this.spinEditYOffset.TabIndex = 13;
            this.spinEditYOffset.ValueChanged += new System.EventHandler(this.spinEditYOffset_ValueChanged);
            this.spinEditYOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditYOffset_HelpRequested);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(1065, 43);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(44, 23);
            this.simpleButton2.TabIndex = 14;
            this.simpleButton2.Text = "Zero";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButtonZeroY_Click);
            // 
            // comboBoxEditFillStyle
            // 
            this.comboBoxEditFillStyle.Location = new System.Drawing.Point(938, 71);
            this.comboBoxEditFillStyle.Name = "comboBoxEditFillStyle";
            this.comboBoxEditFillStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFillStyle.Size = new System.Drawing.Size(121, 20);
            this.comboBoxEditFillStyle.TabIndex = 16;
            this.comboBoxEditFillStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFillStyle_SelectedIndexChanged);
            this.comboBoxEditFillStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFillStyle_HelpRequested);
            // 
            // spinEditCustomFillValue
            // 
            this.spinEditCustomFillValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditCustomFillValue.Location = new System.Drawing.Point(941, 123);
            this.spinEditCustomFillValue.Name = "spinEditCustomFillValue";
            this.spinEditCustomFillValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCustomFillValue.Size = new System.Drawing.Size(118, 20);
            this.spinEditCustomFillValue.TabIndex = 20;
            this.spinEditCustomFillValue.ValueChanged += new System.EventHandler(this.spinEditCustomFillValue_ValueChanged);
            this.spinEditCustomFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCustomFillValue_HelpRequested);
            // 
            // xformModifierOffset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.spinEditCustomFillValue);
            this.Controls.Add(this.comboBoxEditFillStyle);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.spinEditYOffset);
            this.Controls.Add(this.simpleButtonZeroX);
            this.Controls.Add(this.spinEditXOffset);
            this.Controls.Add(this.trackBarControlYOffset);
            this.Controls.Add(this.trackBarControlXOffset);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlFillValue);
            this.Controls.Add(this.labelControlFillValueLabel);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Controls.Add(this.labelControlCustomFillValue);
            this.Controls.Add(this.labelControlFillStyle);
            this.Controls.Add(this.labelControlYOffset);
            this.Controls.Add(this.labelControlXOffset);
            this.Name = "xformModifierOffset";
            this.Text = "Offset";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formModifierOffset_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formModifierOffset_FormClosed);
            this.Load += new System.EventHandler(this.formModifierOffset_Load);
            this.Shown += new System.EventHandler(this.formModifierOffset_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFillStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCustomFillValue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlYOffset;
        private DevExpress.XtraEditors.LabelControl labelControlXOffset;
        private DevExpress.XtraEditors.LabelControl labelControlFillStyle;
        private DevExpress.XtraEditors.LabelControl labelControlCustomFillValue;
        private WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.LabelControl labelControlFillValue;
        private DevExpress.XtraEditors.LabelControl labelControlFillValueLabel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlXOffset;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlYOffset;
        private DevExpress.XtraEditors.SpinEdit spinEditXOffset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZeroX;
        private DevExpress.XtraEditors.SpinEdit spinEditYOffset;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFillStyle;
        private DevExpress.XtraEditors.SpinEdit spinEditCustomFillValue;
    }
    #endregion

}
