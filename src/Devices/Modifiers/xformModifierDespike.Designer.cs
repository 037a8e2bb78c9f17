using System.Windows.Forms;

using DevExpress.Utils;

using DevExpress.XtraEditors.Controls;

using QUAMERA.HMES.Properties;

using HelpEventHandler = System.Windows.Forms.HelpEventHandler;

namespace QUAMERA.HMES.Devices.Modifiers
{
	internal partial class xformModifierDespike: DevExpress.XtraEditors.XtraForm
	{
		#region Fields

		private System.ComponentModel.IContainer             components                             = null;
		private DevExpress.XtraEditors.LabelControl          labelControlReduceByPercent;
		private DevExpress.XtraEditors.LabelControl          labelControlMinimumDistance;
		private DevExpress.XtraEditors.LabelControl          labelControlPasses;
		private DevExpress.XtraEditors.LabelControl          labelControlReduceByPercentPercent;
		private DevExpress.XtraEditors.SimpleButton          simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton          simpleButtonOK;
		private DevExpress.XtraEditors.SimpleButton          simpleButtonPaste;
		private DevExpress.XtraEditors.SimpleButton          simpleButtonCopy;
		private DevExpress.XtraEditors.SimpleButton          simpleButtonDefault;
		private DevExpress.XtraEditors.SimpleButton          simpleButtonReset;
		private DevExpress.XtraEditors.SpinEdit              spinEditMinimumDistance;
		private DevExpress.XtraEditors.SpinEdit              spinEditReduceByPercent;
		private DevExpress.XtraEditors.SpinEdit              spinEditPasses;
		private DevExpress.XtraEditors.TrackBarControl       trackBarControlMinimumDistance;
		private DevExpress.XtraEditors.TrackBarControl       trackBarControlReduceByPercent;
		private DevExpress.XtraEditors.TrackBarControl       trackBarControlPasses;

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed however; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			labelControlReduceByPercent        = new DevExpress.XtraEditors.LabelControl();
			labelControlMinimumDistance        = new DevExpress.XtraEditors.LabelControl();
			labelControlPasses                 = new DevExpress.XtraEditors.LabelControl();
			labelControlReduceByPercentPercent = new DevExpress.XtraEditors.LabelControl();
			simpleButtonCancel                 = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonOK                     = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonPaste                  = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonCopy                   = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonDefault                = new DevExpress.XtraEditors.SimpleButton();
			simpleButtonReset                  = new DevExpress.XtraEditors.SimpleButton();
			spinEditMinimumDistance            = new DevExpress.XtraEditors.SpinEdit();
			spinEditReduceByPercent            = new DevExpress.XtraEditors.SpinEdit();
			spinEditPasses                     = new DevExpress.XtraEditors.SpinEdit();
			trackBarControlMinimumDistance     = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlReduceByPercent     = new DevExpress.XtraEditors.TrackBarControl();
			trackBarControlPasses              = new DevExpress.XtraEditors.TrackBarControl();
			((System.ComponentModel.ISupportInitialize)(spinEditMinimumDistance.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(spinEditReduceByPercent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(spinEditPasses.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlMinimumDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlMinimumDistance.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlReduceByPercent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlReduceByPercent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlPasses)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlPasses.Properties)).BeginInit();
			SuspendLayout();
			// 
			// labelControlReduceByPercent
			// 
			labelControlReduceByPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlReduceByPercent.Location     = new System.Drawing.Point(18, 52);
			labelControlReduceByPercent.Margin       = new System.Windows.Forms.Padding(9, 0, 3, 0);
			labelControlReduceByPercent.Name         = "labelControlReduceByPercent";
			labelControlReduceByPercent.Size         = new System.Drawing.Size(79, 15);
			labelControlReduceByPercent.TabIndex     = 9;
			labelControlReduceByPercent.Text         = "Reduce by:";
			// 
			// labelControlMinimumDistance
			// 
			labelControlMinimumDistance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlMinimumDistance.Location     = new System.Drawing.Point(18, 23);
			labelControlMinimumDistance.Margin       = new System.Windows.Forms.Padding(9, 0, 3, 0);
			labelControlMinimumDistance.Name         = "labelControlMinimumDistance";
			labelControlMinimumDistance.Size         = new System.Drawing.Size(79, 15);
			labelControlMinimumDistance.TabIndex     = 6;
			labelControlMinimumDistance.Text         = "Min. distance:";
			// 
			// labelControlPasses
			// 
			labelControlPasses.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlPasses.Location     = new System.Drawing.Point(18, 79);
			labelControlPasses.Margin       = new System.Windows.Forms.Padding(9, 0, 3, 0);
			labelControlPasses.Name         = "labelControlPasses";
			labelControlPasses.Size         = new System.Drawing.Size(79, 15);
			labelControlPasses.TabIndex     = 13;
			labelControlPasses.Text         = "Passes:";
			// 
			// labelControlReduceByPercentPercent
			// 
			labelControlReduceByPercentPercent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			labelControlReduceByPercentPercent.Location     = new System.Drawing.Point(443, 52);
			labelControlReduceByPercentPercent.Margin       = new System.Windows.Forms.Padding(0, 0, 3, 0);
			labelControlReduceByPercentPercent.Name         = "labelControlReduceByPercentPercent";
			labelControlReduceByPercentPercent.Size         = new System.Drawing.Size(24, 15);
			labelControlReduceByPercentPercent.TabIndex     = 12;
			labelControlReduceByPercentPercent.Text         = "%";
			// 
			// simpleButtonCancel
			// 
			simpleButtonCancel.Location = new System.Drawing.Point(473, 47);
			simpleButtonCancel.Margin   = new System.Windows.Forms.Padding(3, 3, 9, 3);
			simpleButtonCancel.Name     = "simpleButtonCancel";
			simpleButtonCancel.Size     = new System.Drawing.Size(75, 23);
			simpleButtonCancel.TabIndex = 1;
			simpleButtonCancel.Text     = "Cancel";
			simpleButtonCancel.HelpRequested += new HelpEventHandler(simpleButtonCancel_HelpRequested);
			// 
			// simpleButtonOK
			// 
			simpleButtonOK.Location = new System.Drawing.Point(473, 18);
			simpleButtonOK.Margin   = new System.Windows.Forms.Padding(30, 9, 9, 3);
			simpleButtonOK.Name     = "simpleButtonOK";
			simpleButtonOK.Size     = new System.Drawing.Size(75, 23);
			simpleButtonOK.TabIndex = 0;
			simpleButtonOK.Text     = "OK";
			simpleButtonOK.Click +=  simpleButtonOK_Click;
			simpleButtonOK.HelpRequested += new HelpEventHandler(simpleButtonOK_HelpRequested);
			// 
			// simpleButtonPaste
			// 
			simpleButtonPaste.Location = new System.Drawing.Point(473, 117);
			simpleButtonPaste.Margin   = new System.Windows.Forms.Padding(3, 3, 3, 15);
			simpleButtonPaste.Name     = "simpleButtonPaste";
			simpleButtonPaste.Size     = new System.Drawing.Size(75, 23);
			simpleButtonPaste.TabIndex = 3;
			simpleButtonPaste.Text     = "Paste";
			simpleButtonPaste.Click +=  simpleButtonPaste_Click;
			simpleButtonPaste.HelpRequested += new HelpEventHandler(simpleButtonPaste_HelpRequested);
			// 
			// simpleButtonCopy
			// 
			simpleButtonCopy.Location = new System.Drawing.Point(473, 88);
			simpleButtonCopy.Name     = "simpleButtonCopy";
			simpleButtonCopy.Size     = new System.Drawing.Size(75, 23);
			simpleButtonCopy.TabIndex = 2;
			simpleButtonCopy.Text     = "Copy";
			simpleButtonCopy.Click +=  simpleButtonCopy_Click;
			simpleButtonCopy.HelpRequested += new HelpEventHandler(simpleButtonCopy_HelpRequested);
			// 
			// simpleButtonDefault
			// 
			simpleButtonDefault.Location = new System.Drawing.Point(473, 187);
			simpleButtonDefault.Margin   = new System.Windows.Forms.Padding(3, 3, 9, 9);
			simpleButtonDefault.Name     = "simpleButtonDefault";
			simpleButtonDefault.Size     = new System.Drawing.Size(75, 23);
			simpleButtonDefault.TabIndex = 5;
			simpleButtonDefault.Text     = "Default";
			simpleButtonDefault.Click +=  simpleButtonDefault_Click;
			simpleButtonDefault.HelpRequested += new HelpEventHandler(simpleButtonDefault_HelpRequested);
			// 
			// simpleButtonReset
			// 
			simpleButtonReset.Location = new System.Drawing.Point(473, 158);
			simpleButtonReset.Margin   = new System.Windows.Forms.Padding(3, 3, 9, 3);
			simpleButtonReset.Name     = "simpleButtonReset";
			simpleButtonReset.Size     = new System.Drawing.Size(75, 23);
			simpleButtonReset.TabIndex = 4;
			simpleButtonReset.Text     = "Reset";
			simpleButtonReset.Click +=  simpleButtonReset_Click;
			simpleButtonReset.HelpRequested += new HelpEventHandler(simpleButtonReset_HelpRequested);
			// 
			// spinEditMinimumDistance
			// 
			spinEditMinimumDistance.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditMinimumDistance.Location  = new System.Drawing.Point(361, 20);
			spinEditMinimumDistance.Name      = "spinEditMinimumDistance";
			spinEditMinimumDistance.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			spinEditMinimumDistance.Size     = new System.Drawing.Size(79, 20);
			spinEditMinimumDistance.TabIndex = 8;
			spinEditMinimumDistance.ValueChanged += new System.EventHandler(spinEditMinimumDistance_ValueChanged);
			spinEditMinimumDistance.HelpRequested += new HelpEventHandler(spinEditMinimumDistance_HelpRequested);
			// 
			// spinEditReduceByPercent
			// 
			spinEditReduceByPercent.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditReduceByPercent.Location  = new System.Drawing.Point(361, 49);
			spinEditReduceByPercent.Name      = "spinEditReduceByPercent";
			spinEditReduceByPercent.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			spinEditReduceByPercent.Size     = new System.Drawing.Size(79, 20);
			spinEditReduceByPercent.TabIndex = 11;
			spinEditReduceByPercent.ValueChanged += new System.EventHandler(spinEditReduceByPercent_ValueChanged);
			spinEditReduceByPercent.HelpRequested += new HelpEventHandler(spinEditReduceByPercent_HelpRequested);
			// 
			// spinEditPasses
			// 
			spinEditPasses.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			spinEditPasses.Location  = new System.Drawing.Point(361, 76);
			spinEditPasses.Name      = "spinEditPasses";
			spinEditPasses.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			spinEditPasses.Size     = new System.Drawing.Size(79, 20);
			spinEditPasses.TabIndex = 15;
			spinEditPasses.ValueChanged += new System.EventHandler(spinEditPasses_ValueChanged);
			spinEditPasses.HelpRequested += new HelpEventHandler(spinEditPasses_HelpRequested);
			// 
			// trackBarControlMinimumDistance
			// 
			trackBarControlMinimumDistance.EditValue    = null;
			trackBarControlMinimumDistance.Location     = new System.Drawing.Point(103, 20);
			trackBarControlMinimumDistance.Name         = "trackBarControlMinimumDistance";
			trackBarControlMinimumDistance.Properties.AutoSize        = false;
			trackBarControlMinimumDistance.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlMinimumDistance.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
			trackBarControlMinimumDistance.Size     = new System.Drawing.Size(252, 23);
			trackBarControlMinimumDistance.TabIndex = 7;
			trackBarControlMinimumDistance.ValueChanged += new System.EventHandler(trackBarControlMinimumDistance_ValueChanged);
			trackBarControlMinimumDistance.HelpRequested += new HelpEventHandler(trackBarControlMinimumDistance_HelpRequested);
			// 
			// trackBarControlReduceByPercent
			// 
			trackBarControlReduceByPercent.EditValue    = null;
			trackBarControlReduceByPercent.Location     = new System.Drawing.Point(103, 49);
			trackBarControlReduceByPercent.Name         = "trackBarControlReduceByPercent";
			trackBarControlReduceByPercent.Properties.AutoSize        = false;
			trackBarControlReduceByPercent.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlReduceByPercent.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
			trackBarControlReduceByPercent.Size     = new System.Drawing.Size(252, 23);
			trackBarControlReduceByPercent.TabIndex = 10;
			trackBarControlReduceByPercent.ValueChanged += new System.EventHandler(trackBarControlReduceByPercent_ValueChanged);
			trackBarControlReduceByPercent.HelpRequested += new HelpEventHandler(trackBarControlReduceByPercent_HelpRequested);
			// 
			// trackBarControlPasses
			// 
			trackBarControlPasses.EditValue         = null;
			trackBarControlPasses.Location          = new System.Drawing.Point(103, 76);
			trackBarControlPasses.Name              = "trackBarControlPasses";
			trackBarControlPasses.Properties.AutoSize             = false;
			trackBarControlPasses.Properties.LabelAppearance.Options.UseTextOptions = true;
			trackBarControlPasses.Properties.LabelAppearance.TextOptions.HAlignment = HorzAlignment.Center;
			trackBarControlPasses.Size              = new System.Drawing.Size(252, 23);
			trackBarControlPasses.TabIndex          = 14;
			trackBarControlPasses.ValueChanged += new System.EventHandler(trackBarControlPasses_ValueChanged);
			trackBarControlPasses.HelpRequested += new HelpEventHandler(trackBarControlPasses_HelpRequested);
			// 
			// xformModifierDespike
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize          = new System.Drawing.Size(566, 228);
			Controls.Add(trackBarControlPasses);
			Controls.Add(trackBarControlReduceByPercent);
			Controls.Add(trackBarControlMinimumDistance);
			Controls.Add(spinEditPasses);
			Controls.Add(spinEditReduceByPercent);
			Controls.Add(spinEditMinimumDistance);
			Controls.Add(simpleButtonDefault);
			Controls.Add(simpleButtonReset);
			Controls.Add(simpleButtonPaste);
			Controls.Add(simpleButtonCopy);
			Controls.Add(simpleButtonCancel);
			Controls.Add(simpleButtonOK);
			Controls.Add(labelControlReduceByPercentPercent);
			Controls.Add(labelControlPasses);
			Controls.Add(labelControlReduceByPercent);
			Controls.Add(labelControlMinimumDistance);
			Name = "xformModifierDespike";
			Text = "De-spike";
			Load +=  xformModifierDespike_Load;
			Shown += xformModifierDespike_Shown;
			((System.ComponentModel.ISupportInitialize)(spinEditMinimumDistance.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(spinEditReduceByPercent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(spinEditPasses.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlMinimumDistance.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlMinimumDistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlReduceByPercent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlReduceByPercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlPasses.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(trackBarControlPasses)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
