#pragma warning disable CS1591

namespace QUAMERA.HMES.Devices.Modifiers
{
	partial class xformModifierPixelate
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
			this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			this.labelControlYSize = new DevExpress.XtraEditors.LabelControl();
			this.labelControlXSize = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFillStyle = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.trackBarControlXSize = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditXSize = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlYSize = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditYSize = new DevExpress.XtraEditors.SpinEdit();
			this.checkEditLockXY = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEditFillStyle = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlXSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlXSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditXSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlYSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlYSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditYSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditLockXY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFillStyle.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// xucPreviewOpenGLMain
			// 
			this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
			this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
			this.xucPreviewOpenGLMain.TabIndex = 6;
			// 
			// labelControlYSize
			// 
			this.labelControlYSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlYSize.Location = new System.Drawing.Point(826, 57);
			this.labelControlYSize.Name = "labelControlYSize";
			this.labelControlYSize.Size = new System.Drawing.Size(69, 15);
			this.labelControlYSize.TabIndex = 10;
			this.labelControlYSize.Text = "Y size:";
			// 
			// labelControlXSize
			// 
			this.labelControlXSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlXSize.Location = new System.Drawing.Point(826, 22);
			this.labelControlXSize.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.labelControlXSize.Name = "labelControlXSize";
			this.labelControlXSize.Size = new System.Drawing.Size(69, 15);
			this.labelControlXSize.TabIndex = 7;
			this.labelControlXSize.Text = "X size:";
			// 
			// labelControlFillStyle
			// 
			this.labelControlFillStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlFillStyle.Location = new System.Drawing.Point(826, 131);
			this.labelControlFillStyle.Name = "labelControlFillStyle";
			this.labelControlFillStyle.Size = new System.Drawing.Size(69, 15);
			this.labelControlFillStyle.TabIndex = 14;
			this.labelControlFillStyle.Text = "Fill style:";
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
			// trackBarControlXSize
			// 
			this.trackBarControlXSize.EditValue = null;
			this.trackBarControlXSize.Location = new System.Drawing.Point(901, 18);
			this.trackBarControlXSize.Name = "trackBarControlXSize";
			this.trackBarControlXSize.Properties.AutoSize = false;
			this.trackBarControlXSize.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlXSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlXSize.Size = new System.Drawing.Size(266, 31);
			this.trackBarControlXSize.TabIndex = 8;
			this.trackBarControlXSize.ValueChanged += new System.EventHandler(this.trackBarControlXSize_ValueChanged);
			this.trackBarControlXSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlXSize_HelpRequested);
			// 
			// spinEditXSize
			// 
			this.spinEditXSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditXSize.Location = new System.Drawing.Point(1173, 20);
			this.spinEditXSize.Name = "spinEditXSize";
			this.spinEditXSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditXSize.Size = new System.Drawing.Size(79, 20);
			this.spinEditXSize.TabIndex = 9;
			this.spinEditXSize.ValueChanged += new System.EventHandler(this.spinEditXSize_ValueChanged);
			this.spinEditXSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditXSize_HelpRequested);
			// 
			// trackBarControlYSize
			// 
			this.trackBarControlYSize.EditValue = null;
			this.trackBarControlYSize.Location = new System.Drawing.Point(901, 55);
			this.trackBarControlYSize.Name = "trackBarControlYSize";
			this.trackBarControlYSize.Properties.AutoSize = false;
			this.trackBarControlYSize.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlYSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlYSize.Size = new System.Drawing.Size(266, 31);
			this.trackBarControlYSize.TabIndex = 11;
			this.trackBarControlYSize.ValueChanged += new System.EventHandler(this.trackBarControlYSize_ValueChanged);
			this.trackBarControlYSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlYSize_HelpRequested);
			// 
			// spinEditYSize
			// 
			this.spinEditYSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditYSize.Location = new System.Drawing.Point(1173, 55);
			this.spinEditYSize.Name = "spinEditYSize";
			this.spinEditYSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditYSize.Size = new System.Drawing.Size(79, 20);
			this.spinEditYSize.TabIndex = 12;
			this.spinEditYSize.ValueChanged += new System.EventHandler(this.spinEditYSize_ValueChanged);
			this.spinEditYSize.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditYSize_HelpRequested);
			// 
			// checkEditLockXY
			// 
			this.checkEditLockXY.Location = new System.Drawing.Point(901, 92);
			this.checkEditLockXY.Name = "checkEditLockXY";
			this.checkEditLockXY.Properties.Caption = "Lock XY";
			this.checkEditLockXY.Size = new System.Drawing.Size(75, 20);
			this.checkEditLockXY.TabIndex = 13;
			this.checkEditLockXY.CheckedChanged += new System.EventHandler(this.checkEditLockXY_CheckedChanged);
			this.checkEditLockXY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditLockXY_HelpRequested);
			// 
			// comboBoxEditFillStyle
			// 
			this.comboBoxEditFillStyle.Location = new System.Drawing.Point(901, 128);
			this.comboBoxEditFillStyle.Name = "comboBoxEditFillStyle";
			this.comboBoxEditFillStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditFillStyle.Size = new System.Drawing.Size(125, 20);
			this.comboBoxEditFillStyle.TabIndex = 15;
			this.comboBoxEditFillStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFillStyle_SelectedIndexChanged);
			this.comboBoxEditFillStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFillStyle_HelpRequested);
			// 
			// xformModifierPixelate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.comboBoxEditFillStyle);
			this.Controls.Add(this.checkEditLockXY);
			this.Controls.Add(this.spinEditYSize);
			this.Controls.Add(this.trackBarControlYSize);
			this.Controls.Add(this.spinEditXSize);
			this.Controls.Add(this.trackBarControlXSize);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.labelControlFillStyle);
			this.Controls.Add(this.labelControlYSize);
			this.Controls.Add(this.labelControlXSize);
			this.Controls.Add(this.xucPreviewOpenGLMain);
			this.Name = "xformModifierPixelate";
			this.Text = "Pixelate";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierPixelate_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierPixelate_FormClosed);
			this.Load += new System.EventHandler(this.xformModifierPixelate_Load);
			this.Shown += new System.EventHandler(this.xformModifierPixelate_Shown);
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlXSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlXSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditXSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlYSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlYSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditYSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditLockXY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFillStyle.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
		private DevExpress.XtraEditors.LabelControl labelControlYSize;
		private DevExpress.XtraEditors.LabelControl labelControlXSize;
		private DevExpress.XtraEditors.LabelControl labelControlFillStyle;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
		private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlXSize;
		private DevExpress.XtraEditors.SpinEdit spinEditXSize;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlYSize;
		private DevExpress.XtraEditors.SpinEdit spinEditYSize;
		private DevExpress.XtraEditors.CheckEdit checkEditLockXY;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFillStyle;
	}
}
