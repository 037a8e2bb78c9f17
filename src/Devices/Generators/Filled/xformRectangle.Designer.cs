namespace QUAMERA.HMES.Devices.Generators.Filled
{
	partial class xformRectangle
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
			this.labelControlXOffset = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlXOffset = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditXOffset = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlYOffset = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlYOffset = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditYOffset = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlWidth = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlRectangleValue = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlRectangleValue = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditRectangleValue = new DevExpress.XtraEditors.SpinEdit();
			this.labelControlOutsideValue = new DevExpress.XtraEditors.LabelControl();
			this.trackBarControlOutsideValue = new DevExpress.XtraEditors.TrackBarControl();
			this.spinEditOutsideValue = new DevExpress.XtraEditors.SpinEdit();
			this.checkEditFillOutside = new DevExpress.XtraEditors.CheckEdit();
			this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
			this.trackBarControlLength = new DevExpress.XtraEditors.TrackBarControl();
			this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
			this.simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
			this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
			this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
			this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditXOffset.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditYOffset.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlRectangleValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlRectangleValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditRectangleValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutsideValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutsideValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditOutsideValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
			this.SuspendLayout();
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
			this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
			// 
			// labelControlXOffset
			// 
			this.labelControlXOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlXOffset.Location = new System.Drawing.Point(796, 22);
			this.labelControlXOffset.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.labelControlXOffset.Name = "labelControlXOffset";
			this.labelControlXOffset.Size = new System.Drawing.Size(69, 15);
			this.labelControlXOffset.TabIndex = 10;
			this.labelControlXOffset.Text = "X offset:";
			// 
			// trackBarControlXOffset
			// 
			this.trackBarControlXOffset.EditValue = null;
			this.trackBarControlXOffset.Location = new System.Drawing.Point(871, 18);
			this.trackBarControlXOffset.Name = "trackBarControlXOffset";
			this.trackBarControlXOffset.Properties.AutoSize = false;
			this.trackBarControlXOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlXOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlXOffset.Size = new System.Drawing.Size(263, 23);
			this.trackBarControlXOffset.TabIndex = 11;
			this.trackBarControlXOffset.ValueChanged += new System.EventHandler(this.trackBarControlXOffset_ValueChanged);
			this.trackBarControlXOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlXOffset_HelpRequested);
			// 
			// spinEditXOffset
			// 
			this.spinEditXOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditXOffset.Location = new System.Drawing.Point(1140, 20);
			this.spinEditXOffset.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
			this.spinEditXOffset.Name = "spinEditXOffset";
			this.spinEditXOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.spinEditXOffset.Size = new System.Drawing.Size(100, 20);
			this.spinEditXOffset.TabIndex = 12;
			this.spinEditXOffset.ValueChanged += new System.EventHandler(this.spinEditXOffset_ValueChanged);
			this.spinEditXOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditXOffset_HelpRequested);
			// 
			// labelControlYOffset
			// 
			this.labelControlYOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlYOffset.Location = new System.Drawing.Point(796, 51);
			this.labelControlYOffset.Name = "labelControlYOffset";
			this.labelControlYOffset.Size = new System.Drawing.Size(69, 15);
			this.labelControlYOffset.TabIndex = 13;
			this.labelControlYOffset.Text = "Y offset:";
			// 
			// trackBarControlYOffset
			// 
			this.trackBarControlYOffset.EditValue = null;
			this.trackBarControlYOffset.Location = new System.Drawing.Point(871, 47);
			this.trackBarControlYOffset.Name = "trackBarControlYOffset";
			this.trackBarControlYOffset.Properties.AutoSize = false;
			this.trackBarControlYOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlYOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlYOffset.Size = new System.Drawing.Size(263, 23);
			this.trackBarControlYOffset.TabIndex = 14;
			this.trackBarControlYOffset.ValueChanged += new System.EventHandler(this.trackBarControlYOffset_ValueChanged);
			this.trackBarControlYOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlYOffset_HelpRequested);
			// 
			// spinEditYOffset
			// 
			this.spinEditYOffset.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditYOffset.Location = new System.Drawing.Point(1140, 49);
			this.spinEditYOffset.Name = "spinEditYOffset";
			this.spinEditYOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.spinEditYOffset.Size = new System.Drawing.Size(100, 20);
			this.spinEditYOffset.TabIndex = 15;
			this.spinEditYOffset.ValueChanged += new System.EventHandler(this.spinEditYOffset_ValueChanged);
			this.spinEditYOffset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditYOffset_HelpRequested);
			// 
			// labelControlWidth
			// 
			this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlWidth.Location = new System.Drawing.Point(796, 80);
			this.labelControlWidth.Name = "labelControlWidth";
			this.labelControlWidth.Size = new System.Drawing.Size(69, 15);
			this.labelControlWidth.TabIndex = 16;
			this.labelControlWidth.Text = "Width:";
			// 
			// trackBarControlWidth
			// 
			this.trackBarControlWidth.EditValue = null;
			this.trackBarControlWidth.Location = new System.Drawing.Point(871, 76);
			this.trackBarControlWidth.Name = "trackBarControlWidth";
			this.trackBarControlWidth.Properties.AutoSize = false;
			this.trackBarControlWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlWidth.Size = new System.Drawing.Size(263, 23);
			this.trackBarControlWidth.TabIndex = 17;
			this.trackBarControlWidth.ValueChanged += new System.EventHandler(this.trackBarControlWidth_ValueChanged);
			this.trackBarControlWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlWidth_HelpRequested);
			// 
			// spinEditWidth
			// 
			this.spinEditWidth.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditWidth.Location = new System.Drawing.Point(1140, 78);
			this.spinEditWidth.Name = "spinEditWidth";
			this.spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.spinEditWidth.Size = new System.Drawing.Size(100, 20);
			this.spinEditWidth.TabIndex = 18;
			this.spinEditWidth.ValueChanged += new System.EventHandler(this.spinEditWidth_ValueChanged);
			this.spinEditWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWidth_HelpRequested);
			// 
			// labelControlRectangleValue
			// 
			this.labelControlRectangleValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlRectangleValue.Location = new System.Drawing.Point(796, 138);
			this.labelControlRectangleValue.Name = "labelControlRectangleValue";
			this.labelControlRectangleValue.Size = new System.Drawing.Size(69, 15);
			this.labelControlRectangleValue.TabIndex = 22;
			this.labelControlRectangleValue.Text = "Rect value:";
			// 
			// trackBarControlRectangleValue
			// 
			this.trackBarControlRectangleValue.EditValue = null;
			this.trackBarControlRectangleValue.Location = new System.Drawing.Point(871, 134);
			this.trackBarControlRectangleValue.Name = "trackBarControlRectangleValue";
			this.trackBarControlRectangleValue.Properties.AutoSize = false;
			this.trackBarControlRectangleValue.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlRectangleValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlRectangleValue.Size = new System.Drawing.Size(263, 23);
			this.trackBarControlRectangleValue.TabIndex = 23;
			this.trackBarControlRectangleValue.ValueChanged += new System.EventHandler(this.trackBarControlRectangleValue_ValueChanged);
			this.trackBarControlRectangleValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlRectangleValue_HelpRequested);
			// 
			// spinEditRectangleValue
			// 
			this.spinEditRectangleValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditRectangleValue.Location = new System.Drawing.Point(1140, 136);
			this.spinEditRectangleValue.Name = "spinEditRectangleValue";
			this.spinEditRectangleValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.spinEditRectangleValue.Size = new System.Drawing.Size(100, 20);
			this.spinEditRectangleValue.TabIndex = 24;
			this.spinEditRectangleValue.ValueChanged += new System.EventHandler(this.spinEditRectangleValue_ValueChanged);
			this.spinEditRectangleValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditRectangleValue_HelpRequested);
			// 
			// labelControlOutsideValue
			// 
			this.labelControlOutsideValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlOutsideValue.Location = new System.Drawing.Point(796, 167);
			this.labelControlOutsideValue.Name = "labelControlOutsideValue";
			this.labelControlOutsideValue.Size = new System.Drawing.Size(69, 15);
			this.labelControlOutsideValue.TabIndex = 25;
			this.labelControlOutsideValue.Text = "Outside value:";
			// 
			// trackBarControlOutsideValue
			// 
			this.trackBarControlOutsideValue.EditValue = null;
			this.trackBarControlOutsideValue.Location = new System.Drawing.Point(871, 163);
			this.trackBarControlOutsideValue.Name = "trackBarControlOutsideValue";
			this.trackBarControlOutsideValue.Properties.AutoSize = false;
			this.trackBarControlOutsideValue.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlOutsideValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlOutsideValue.Size = new System.Drawing.Size(263, 23);
			this.trackBarControlOutsideValue.TabIndex = 26;
			this.trackBarControlOutsideValue.ValueChanged += new System.EventHandler(this.trackBarControlOutsideValue_ValueChanged);
			this.trackBarControlOutsideValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlOutsideValue_HelpRequested);
			// 
			// spinEditOutsideValue
			// 
			this.spinEditOutsideValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditOutsideValue.Location = new System.Drawing.Point(1140, 165);
			this.spinEditOutsideValue.Name = "spinEditOutsideValue";
			this.spinEditOutsideValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.spinEditOutsideValue.Size = new System.Drawing.Size(100, 20);
			this.spinEditOutsideValue.TabIndex = 27;
			this.spinEditOutsideValue.ValueChanged += new System.EventHandler(this.spinEditOutsideValue_ValueChanged);
			this.spinEditOutsideValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditOutsideValue_HelpRequested);
			// 
			// checkEditFillOutside
			// 
			this.checkEditFillOutside.Location = new System.Drawing.Point(871, 192);
			this.checkEditFillOutside.Name = "checkEditFillOutside";
			this.checkEditFillOutside.Properties.Caption = "Fill outside";
			this.checkEditFillOutside.Size = new System.Drawing.Size(75, 20);
			this.checkEditFillOutside.TabIndex = 28;
			this.checkEditFillOutside.CheckedChanged += new System.EventHandler(this.checkEditFillOutside_CheckedChanged);
			this.checkEditFillOutside.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditFillOutside_HelpRequested);
			// 
			// spinEditLength
			// 
			this.spinEditLength.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
			this.spinEditLength.Location = new System.Drawing.Point(1140, 107);
			this.spinEditLength.Name = "spinEditLength";
			this.spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.spinEditLength.Size = new System.Drawing.Size(100, 20);
			this.spinEditLength.TabIndex = 21;
			this.spinEditLength.ValueChanged += new System.EventHandler(this.spinEditLength_ValueChanged);
			this.spinEditLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLength_HelpRequested);
			// 
			// trackBarControlLength
			// 
			this.trackBarControlLength.EditValue = null;
			this.trackBarControlLength.Location = new System.Drawing.Point(871, 105);
			this.trackBarControlLength.Name = "trackBarControlLength";
			this.trackBarControlLength.Properties.AutoSize = false;
			this.trackBarControlLength.Properties.LabelAppearance.Options.UseTextOptions = true;
			this.trackBarControlLength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.trackBarControlLength.Size = new System.Drawing.Size(263, 23);
			this.trackBarControlLength.TabIndex = 20;
			this.trackBarControlLength.ValueChanged += new System.EventHandler(this.trackBarControlLength_ValueChanged);
			this.trackBarControlLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlLength_HelpRequested);
			// 
			// labelControlLength
			// 
			this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControlLength.Location = new System.Drawing.Point(796, 109);
			this.labelControlLength.Name = "labelControlLength";
			this.labelControlLength.Size = new System.Drawing.Size(69, 15);
			this.labelControlLength.TabIndex = 19;
			this.labelControlLength.Text = "Length:";
			// 
			// simpleButtonRandom
			// 
			this.simpleButtonRandom.Location = new System.Drawing.Point(1285, 82);
			this.simpleButtonRandom.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
			this.simpleButtonRandom.Name = "simpleButtonRandom";
			this.simpleButtonRandom.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonRandom.TabIndex = 2;
			this.simpleButtonRandom.Text = "Random";
			this.simpleButtonRandom.Click += new System.EventHandler(this.simpleButtonRandom_Click);
			this.simpleButtonRandom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonRandom_HelpRequested);
			// 
			// progressBarControlBuild
			// 
			this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 155);
			this.progressBarControlBuild.Name = "progressBarControlBuild";
			this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
			this.progressBarControlBuild.TabIndex = 4;
			// 
			// simpleButtonPreview
			// 
			this.simpleButtonPreview.Location = new System.Drawing.Point(1285, 126);
			this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 18, 9, 3);
			this.simpleButtonPreview.Name = "simpleButtonPreview";
			this.simpleButtonPreview.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPreview.TabIndex = 3;
			this.simpleButtonPreview.Text = "Preview";
			this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
			this.simpleButtonPreview.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPreview_HelpRequested);
			// 
			// simpleButtonPaste
			// 
			this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 230);
			this.simpleButtonPaste.Name = "simpleButtonPaste";
			this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonPaste.TabIndex = 6;
			this.simpleButtonPaste.Text = "Paste";
			this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
			this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
			// 
			// simpleButtonCopy
			// 
			this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 201);
			this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
			this.simpleButtonCopy.Name = "simpleButtonCopy";
			this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCopy.TabIndex = 5;
			this.simpleButtonCopy.Text = "Copy";
			this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
			this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
			// 
			// simpleButtonDefault
			// 
			this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 300);
			this.simpleButtonDefault.Name = "simpleButtonDefault";
			this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonDefault.TabIndex = 8;
			this.simpleButtonDefault.Text = "Default";
			this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
			this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
			// 
			// simpleButtonReset
			// 
			this.simpleButtonReset.Location = new System.Drawing.Point(1285, 271);
			this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
			this.simpleButtonReset.Name = "simpleButtonReset";
			this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonReset.TabIndex = 7;
			this.simpleButtonReset.Text = "Reset";
			this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
			this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
			// 
			// xucPreviewBitmapMain
			// 
			this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
			this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
			this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
			this.xucPreviewBitmapMain.TabIndex = 9;
			// 
			// xformRectangle
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1378, 868);
			this.Controls.Add(this.xucPreviewBitmapMain);
			this.Controls.Add(this.progressBarControlBuild);
			this.Controls.Add(this.simpleButtonPreview);
			this.Controls.Add(this.simpleButtonPaste);
			this.Controls.Add(this.simpleButtonCopy);
			this.Controls.Add(this.simpleButtonDefault);
			this.Controls.Add(this.simpleButtonReset);
			this.Controls.Add(this.simpleButtonRandom);
			this.Controls.Add(this.spinEditLength);
			this.Controls.Add(this.trackBarControlLength);
			this.Controls.Add(this.labelControlLength);
			this.Controls.Add(this.checkEditFillOutside);
			this.Controls.Add(this.spinEditOutsideValue);
			this.Controls.Add(this.trackBarControlOutsideValue);
			this.Controls.Add(this.labelControlOutsideValue);
			this.Controls.Add(this.spinEditRectangleValue);
			this.Controls.Add(this.trackBarControlRectangleValue);
			this.Controls.Add(this.labelControlRectangleValue);
			this.Controls.Add(this.spinEditWidth);
			this.Controls.Add(this.trackBarControlWidth);
			this.Controls.Add(this.labelControlWidth);
			this.Controls.Add(this.spinEditYOffset);
			this.Controls.Add(this.trackBarControlYOffset);
			this.Controls.Add(this.labelControlYOffset);
			this.Controls.Add(this.spinEditXOffset);
			this.Controls.Add(this.trackBarControlXOffset);
			this.Controls.Add(this.labelControlXOffset);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.simpleButtonOK);
			this.Name = "xformRectangle";
			this.Text = "Filled Rectangle";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformRectangle_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformRectangle_FormClosed);
			this.Load += new System.EventHandler(this.xformRectangle_Load);
			this.Shown += new System.EventHandler(this.xformRectangle_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformRectangle_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlXOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditXOffset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlYOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditYOffset.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlRectangleValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlRectangleValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditRectangleValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutsideValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutsideValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditOutsideValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.LabelControl labelControlXOffset;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlXOffset;
		private DevExpress.XtraEditors.SpinEdit spinEditXOffset;
		private DevExpress.XtraEditors.LabelControl labelControlYOffset;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlYOffset;
		private DevExpress.XtraEditors.SpinEdit spinEditYOffset;
		private DevExpress.XtraEditors.LabelControl labelControlWidth;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlWidth;
		private DevExpress.XtraEditors.SpinEdit spinEditWidth;
		private DevExpress.XtraEditors.LabelControl labelControlRectangleValue;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlRectangleValue;
		private DevExpress.XtraEditors.SpinEdit spinEditRectangleValue;
		private DevExpress.XtraEditors.LabelControl labelControlOutsideValue;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlOutsideValue;
		private DevExpress.XtraEditors.SpinEdit spinEditOutsideValue;
		private DevExpress.XtraEditors.CheckEdit checkEditFillOutside;
		private DevExpress.XtraEditors.SpinEdit spinEditLength;
		private DevExpress.XtraEditors.TrackBarControl trackBarControlLength;
		private DevExpress.XtraEditors.LabelControl labelControlLength;
		private DevExpress.XtraEditors.SimpleButton simpleButtonRandom;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
		private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
		private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
		private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
		private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;
	}
}
