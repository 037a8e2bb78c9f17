namespace QUAMERA.HMES.Devices.Modifiers
{
    using System;

    internal partial class xformModifierAddNoise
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
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlSize = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditSize = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlStrength = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditStrength = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlThreads = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStrength.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(473, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(473, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(473, 187);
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
            this.simpleButtonReset.Location = new System.Drawing.Point(473, 158);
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
            this.simpleButtonPaste.Location = new System.Drawing.Point(473, 117);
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
            this.simpleButtonCopy.Location = new System.Drawing.Point(473, 88);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // labelControlSize
            // 
            this.labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlSize.Location = new System.Drawing.Point(18, 22);
            this.labelControlSize.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlSize.Name = "labelControlSize";
            this.labelControlSize.Size = new System.Drawing.Size(69, 15);
            this.labelControlSize.TabIndex = 6;
            this.labelControlSize.Text = "Size:";
            // 
            // trackBarControlSize
            // 
            this.trackBarControlSize.EditValue = null;
            this.trackBarControlSize.Location = new System.Drawing.Point(93, 20);
            this.trackBarControlSize.Name = "trackBarControlSize";
            this.trackBarControlSize.Properties.AutoSize = false;
            this.trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSize.Size = new System.Drawing.Size(256, 23);
            this.trackBarControlSize.TabIndex = 7;
            this.trackBarControlSize.ValueChanged += new System.EventHandler(this.trackBarControlSize_ValueChanged);
            this.trackBarControlSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSize_HelpRequested);
            // 
            // spinEditSize
            // 
            this.spinEditSize.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinEditSize.Location = new System.Drawing.Point(355, 20);
            this.spinEditSize.Name = "spinEditSize";
            this.spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSize.Size = new System.Drawing.Size(100, 20);
            this.spinEditSize.TabIndex = 8;
            this.spinEditSize.ValueChanged += new System.EventHandler(this.spinEditSize_ValueChanged);
            this.spinEditSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSize_HelpRequested);
            // 
            // labelControlStrength
            // 
            this.labelControlStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStrength.Location = new System.Drawing.Point(18, 48);
            this.labelControlStrength.Name = "labelControlStrength";
            this.labelControlStrength.Size = new System.Drawing.Size(69, 15);
            this.labelControlStrength.TabIndex = 9;
            this.labelControlStrength.Text = "Strength:";
            // 
            // trackBarControlStrength
            // 
            this.trackBarControlStrength.EditValue = null;
            this.trackBarControlStrength.Location = new System.Drawing.Point(93, 46);
            this.trackBarControlStrength.Name = "trackBarControlStrength";
            this.trackBarControlStrength.Properties.AutoSize = false;
            this.trackBarControlStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlStrength.Size = new System.Drawing.Size(256, 23);
            this.trackBarControlStrength.TabIndex = 10;
            this.trackBarControlStrength.ValueChanged += new System.EventHandler(this.trackBarControlStrength_ValueChanged);
            this.trackBarControlStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlStrength_HelpRequested);
            // 
            // spinEditStrength
            // 
            this.spinEditStrength.EditValue = new decimal(new int[] {0, 0, 0, 0});
            this.spinEditStrength.Location = new System.Drawing.Point(355, 46);
            this.spinEditStrength.Name = "spinEditStrength";
            this.spinEditStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditStrength.Size = new System.Drawing.Size(100, 20);
            this.spinEditStrength.TabIndex = 11;
            this.spinEditStrength.ValueChanged += new System.EventHandler(this.spinEditStrength_ValueChanged);
            this.spinEditStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStrength_HelpRequested);
            // 
            // labelControlThreads
            // 
            this.labelControlThreads.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlThreads.Location = new System.Drawing.Point(18, 191);
            this.labelControlThreads.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlThreads.Name = "labelControlThreads";
            this.labelControlThreads.Size = new System.Drawing.Size(69, 15);
            this.labelControlThreads.TabIndex = 12;
            this.labelControlThreads.Text = "1 thread";
            // 
            // xformModifierAddNoise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 228);
            this.Controls.Add(this.labelControlThreads);
            this.Controls.Add(this.spinEditStrength);
            this.Controls.Add(this.trackBarControlStrength);
            this.Controls.Add(this.labelControlStrength);
            this.Controls.Add(this.spinEditSize);
            this.Controls.Add(this.trackBarControlSize);
            this.Controls.Add(this.labelControlSize);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformModifierAddNoise";
            this.Text = "Add Noise";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierAddNoise_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierAddNoise_Load);
            this.Shown += new System.EventHandler(this.xformModifierAddNoise_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStrength.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        DevExpress.XtraEditors.LabelControl labelControlSize;
        DevExpress.XtraEditors.TrackBarControl trackBarControlSize;
        DevExpress.XtraEditors.SpinEdit spinEditSize;
        DevExpress.XtraEditors.LabelControl labelControlStrength;
        DevExpress.XtraEditors.TrackBarControl trackBarControlStrength;
        DevExpress.XtraEditors.SpinEdit spinEditStrength;
        DevExpress.XtraEditors.LabelControl labelControlThreads;
    }
}
