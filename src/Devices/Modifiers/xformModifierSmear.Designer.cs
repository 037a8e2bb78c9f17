using DevExpress.XtraEditors;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
	partial class xformModifierSmear
	{
		// *************************************************
		private System.ComponentModel.IContainer components = null;

		// *************************************************
		private xUCPreviewOpenGL xucPreviewOpenGLMain;
		private LabelControl labelControlSmearX;
		private SimpleButton simpleButtonCancel;
		private SimpleButton simpleButtonPaste;
		private SimpleButton simpleButtonCopy;
		private SimpleButton simpleButtonDefault;
		private SimpleButton simpleButtonReset;
		private SpinEdit spinEditSmearX;
		private TrackBarControl trackBarControlSmearX;
		private SimpleButton simpleButtonOK;
		// *************************************************
		protected override bool SupportAdvancedTitlePainting { get { return false; } }
		// *************************************************
		protected override void Dispose(bool disposing)
		{
			// Dispose of resources
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		// *************************************************
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.labelControlSmearX = new DevExpress.XtraEditors.LabelControl();
			this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.spinEditSmearX = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlSmearX = new DevExpress.XtraEditors.TrackBarControl();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.spinEditSmearX.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmearX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmearX.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControlSmearX
			// 
			this.labelControlSmearX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControlSmearX.Location = new System.Drawing.Point(826, 22);
			this.labelControlSmearX.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
			this.labelControlSmearX.Name = "labelControlSmearX";
			this.labelControlSmearX.Size = new System.Drawing.Size(69, 15);
			this.labelControlSmearX.TabIndex = 7;
			this.labelControlSmearX.Text = "Smear X:";
			// 
			// xucPreviewOpenGLMain
			// 
			this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
			this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
			this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
			this.xucPreviewOpenGLMain.TabIndex = 6;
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
			// spinEditSmearX
			// 
			this.spinEditSmearX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spinEditSmearX.Location = new System.Drawing.Point(1173, 21);
			this.spinEditSmearX.Name = "spinEditSmearX";
			this.spinEditSmearX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.spinEditSmearX.Size = new System.Drawing.Size(79, 20);
			this.spinEditSmearX.TabIndex = 9;
			this.spinEditSmearX.ValueChanged += new System.EventHandler(this.spinEditSmearX_ValueChanged);
			this.spinEditSmearX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSmearX_HelpRequested);
			// 
			// trackBarControlSmearX
			// 
			this.trackBarControlSmearX.EditValue = null;
			this.trackBarControlSmearX.Location = new System.Drawing.Point(895, 19);
			this.trackBarControlSmearX.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.trackBarControlSmearX.Name = "trackBarControlSmearX";
			this.trackBarControlSmearX.Properties.AutoSize = false;
			this.trackBarControlSmearX.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlSmearX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.trackBarControlSmearX.Size = new System.Drawing.Size(272, 31);
			this.trackBarControlSmearX.TabIndex = 8;
			this.trackBarControlSmearX.ValueChanged += new System.EventHandler(this.trackBarControlSmearX_ValueChanged);
			this.trackBarControlSmearX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSmearX_HelpRequested);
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
			// xformModifierSmear
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.trackBarControlSmearX);
			this.Controls.Add(this.spinEditSmearX);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Controls.Add(this.labelControlSmearX);
			this.Controls.Add(this.xucPreviewOpenGLMain);
			this.Name = "xformModifierSmear";
			this.Text = "Smear";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierSmear_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierSmear_FormClosed);
			this.Load += new System.EventHandler(this.xformModifierSmear_Load);
			this.Shown += new System.EventHandler(this.xformModifierSmear_Shown);
			((System.ComponentModel.ISupportInitialize)(this.spinEditSmearX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmearX.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlSmearX)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
