using System;

namespace QUAMERA.HMES.Devices.Modifiers {
	partial class xformModifierFlatDetail {
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlDetail = new DevExpress.XtraEditors.LabelControl();
			this.spinEditDetail = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlDensity = new DevExpress.XtraEditors.LabelControl();
			this.spinEditDensity = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlRange = new DevExpress.XtraEditors.LabelControl();
			this.spinEditRange = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlBias = new DevExpress.XtraEditors.LabelControl();
			this.spinEditBias = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlSlope = new DevExpress.XtraEditors.LabelControl();
			this.spinEditSlope = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlBlurRadius = new DevExpress.XtraEditors.LabelControl();
			this.spinEditBlurRadius = new DevExpress.XtraEditors.SpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDetail.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDensity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditRange.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBias.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSlope.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBlurRadius.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonDefault
			// 
			this.simpleButtonDefault.Location = new System.Drawing.Point(285, 175);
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
			this.simpleButtonReset.Location = new System.Drawing.Point(285, 146);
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
			this.simpleButtonPaste.Location = new System.Drawing.Point(285, 111);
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
			this.simpleButtonCopy.Location = new System.Drawing.Point(285, 82);
			this.simpleButtonCopy.Name = "simpleButtonCopy";
			this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCopy.TabIndex = 2;
			this.simpleButtonCopy.Text = "Copy";
			this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
			this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(285, 47);
			this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(285, 18);
			this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
			// 
			// labelControlDetail
			// 
			this.labelControlDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlDetail.Location = new System.Drawing.Point(21, 21);
			this.labelControlDetail.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
			this.labelControlDetail.Name = "labelControlDetail";
			this.labelControlDetail.Size = new System.Drawing.Size(80, 15);
			this.labelControlDetail.TabIndex = 6;
			this.labelControlDetail.Text = "Noise detail:";
			// 
			// spinEditDetail
			// 
			this.spinEditDetail.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditDetail.Location = new System.Drawing.Point(107, 19);
			this.spinEditDetail.Name = "spinEditDetail";
			this.spinEditDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditDetail.Size = new System.Drawing.Size(100, 20);
			this.spinEditDetail.TabIndex = 7;
			this.spinEditDetail.ValueChanged += new System.EventHandler(this.spinEditDetail_ValueChanged);
			this.spinEditDetail.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDetail_HelpRequested);
			// 
			// labelControlDensity
			// 
			this.labelControlDensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlDensity.Location = new System.Drawing.Point(21, 47);
			this.labelControlDensity.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this.labelControlDensity.Name = "labelControlDensity";
			this.labelControlDensity.Size = new System.Drawing.Size(80, 15);
			this.labelControlDensity.TabIndex = 8;
			this.labelControlDensity.Text = "Noise density:";
			// 
			// spinEditDensity
			// 
			this.spinEditDensity.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditDensity.Location = new System.Drawing.Point(107, 45);
			this.spinEditDensity.Name = "spinEditDensity";
			this.spinEditDensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditDensity.Size = new System.Drawing.Size(100, 20);
			this.spinEditDensity.TabIndex = 9;
			this.spinEditDensity.ValueChanged += new System.EventHandler(this.spinEditDensity_ValueChanged);
			this.spinEditDensity.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDensity_HelpRequested);
			// 
			// labelControlRange
			// 
			this.labelControlRange.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlRange.Location = new System.Drawing.Point(21, 73);
			this.labelControlRange.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this.labelControlRange.Name = "labelControlRange";
			this.labelControlRange.Size = new System.Drawing.Size(80, 15);
			this.labelControlRange.TabIndex = 10;
			this.labelControlRange.Text = "Noise range:";
			// 
			// spinEditRange
			// 
			this.spinEditRange.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditRange.Location = new System.Drawing.Point(107, 71);
			this.spinEditRange.Name = "spinEditRange";
			this.spinEditRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditRange.Size = new System.Drawing.Size(100, 20);
			this.spinEditRange.TabIndex = 11;
			this.spinEditRange.ValueChanged += new System.EventHandler(this.spinEditRange_ValueChanged);
			this.spinEditRange.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditRange_HelpRequested);
			// 
			// labelControlBias
			// 
			this.labelControlBias.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlBias.Location = new System.Drawing.Point(21, 99);
			this.labelControlBias.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this.labelControlBias.Name = "labelControlBias";
			this.labelControlBias.Size = new System.Drawing.Size(80, 15);
			this.labelControlBias.TabIndex = 12;
			this.labelControlBias.Text = "Noise bias:";
			// 
			// spinEditBias
			// 
			this.spinEditBias.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditBias.Location = new System.Drawing.Point(107, 97);
			this.spinEditBias.Name = "spinEditBias";
			this.spinEditBias.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditBias.Size = new System.Drawing.Size(100, 20);
			this.spinEditBias.TabIndex = 13;
			this.spinEditBias.ValueChanged += new System.EventHandler(this.spinEditBias_ValueChanged);
			this.spinEditBias.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBias_HelpRequested);
			// 
			// labelControlSlope
			// 
			this.labelControlSlope.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlSlope.Location = new System.Drawing.Point(21, 125);
			this.labelControlSlope.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this.labelControlSlope.Name = "labelControlSlope";
			this.labelControlSlope.Size = new System.Drawing.Size(80, 15);
			this.labelControlSlope.TabIndex = 14;
			this.labelControlSlope.Text = "Mask slope:";
			// 
			// spinEditSlope
			// 
			this.spinEditSlope.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditSlope.Location = new System.Drawing.Point(107, 123);
			this.spinEditSlope.Name = "spinEditSlope";
			this.spinEditSlope.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditSlope.Size = new System.Drawing.Size(100, 20);
			this.spinEditSlope.TabIndex = 15;
			this.spinEditSlope.ValueChanged += new System.EventHandler(this.spinEditSlope_ValueChanged);
			this.spinEditSlope.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSlope_HelpRequested);
			// 
			// labelControlBlurRadius
			// 
			this.labelControlBlurRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlBlurRadius.Location = new System.Drawing.Point(21, 150);
			this.labelControlBlurRadius.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
			this.labelControlBlurRadius.Name = "labelControlBlurRadius";
			this.labelControlBlurRadius.Size = new System.Drawing.Size(80, 15);
			this.labelControlBlurRadius.TabIndex = 16;
			this.labelControlBlurRadius.Text = "Blur radius:";
			// 
			// spinEditBlurRadius
			// 
			this.spinEditBlurRadius.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.spinEditBlurRadius.Location = new System.Drawing.Point(107, 149);
			this.spinEditBlurRadius.Name = "spinEditBlurRadius";
			this.spinEditBlurRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditBlurRadius.Size = new System.Drawing.Size(100, 20);
			this.spinEditBlurRadius.TabIndex = 17;
			this.spinEditBlurRadius.ValueChanged += new System.EventHandler(this.spinEditBlurRadius_ValueChanged);
			this.spinEditBlurRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBlurRadius_HelpRequested);
			// 
			// xformModifierFlatDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(378, 216);
			this.Controls.Add(this.spinEditBlurRadius);
			this.Controls.Add(this.labelControlBlurRadius);
			this.Controls.Add(this.spinEditSlope);
			this.Controls.Add(this.labelControlSlope);
			this.Controls.Add(this.spinEditBias);
			this.Controls.Add(this.labelControlBias);
			this.Controls.Add(this.spinEditRange);
			this.Controls.Add(this.labelControlRange);
			this.Controls.Add(this.spinEditDensity);
			this.Controls.Add(this.labelControlDensity);
			this.Controls.Add(this.spinEditDetail);
			this.Controls.Add(this.labelControlDetail);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "xformModifierFlatDetail";
			this.Text = "Flat Detail";
			this.Load += new System.EventHandler(this.xformModifierFlatDetail_Load);
			this.Shown += new System.EventHandler(this.xformModifierFlatDetail_Shown);
			((System.ComponentModel.ISupportInitialize)(this.spinEditDetail.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditDensity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditRange.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBias.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSlope.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditBlurRadius.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
		private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.LabelControl labelControlDetail;
		private DevExpress.XtraEditors.SpinEdit spinEditDetail;
		private DevExpress.XtraEditors.LabelControl labelControlDensity;
		private DevExpress.XtraEditors.SpinEdit spinEditDensity;
		private DevExpress.XtraEditors.LabelControl labelControlRange;
		private DevExpress.XtraEditors.SpinEdit spinEditRange;
		private DevExpress.XtraEditors.LabelControl labelControlBias;
		private DevExpress.XtraEditors.SpinEdit spinEditBias;
		private DevExpress.XtraEditors.LabelControl labelControlSlope;
		private DevExpress.XtraEditors.SpinEdit spinEditSlope;
		private DevExpress.XtraEditors.LabelControl labelControlBlurRadius;
		private DevExpress.XtraEditors.SpinEdit spinEditBlurRadius;
	}
}
