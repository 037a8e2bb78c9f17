namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    partial class xformRadial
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
            this.labelControlX = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlX = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlY = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlY = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlDiameter = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlDiameter = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditDiameter = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlCenterValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlCenterValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditCenterValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlEdgeValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlEdgeValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditEdgeValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlFillValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlFillValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditFillValue = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditFillOutside = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDiameter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCenterValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEdgeValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFillValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).BeginInit();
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
            // labelControlX
            // 
            this.labelControlX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlX.Location = new System.Drawing.Point(796, 22);
            this.labelControlX.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlX.Name = "labelControlX";
            this.labelControlX.Size = new System.Drawing.Size(69, 15);
            this.labelControlX.TabIndex = 10;
            this.labelControlX.Text = "X:";
            // 
            // trackBarControlX
            // 
            this.trackBarControlX.EditValue = null;
            this.trackBarControlX.Location = new System.Drawing.Point(871, 18);
            this.trackBarControlX.Name = "trackBarControlX";
            this.trackBarControlX.Properties.AutoSize = false;
            this.trackBarControlX.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlX.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlX.TabIndex = 11;
            this.trackBarControlX.ValueChanged += new System.EventHandler(this.trackBarControlX_ValueChanged);
            this.trackBarControlX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlX_HelpRequested);
            // 
            // spinEditX
            // 
            this.spinEditX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditX.Location = new System.Drawing.Point(1140, 20);
            this.spinEditX.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.spinEditX.Name = "spinEditX";
            this.spinEditX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditX.Size = new System.Drawing.Size(100, 20);
            this.spinEditX.TabIndex = 12;
            this.spinEditX.ValueChanged += new System.EventHandler(this.spinEditX_ValueChanged);
            this.spinEditX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditX_HelpRequested);
            // 
            // labelControlY
            // 
            this.labelControlY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlY.Location = new System.Drawing.Point(796, 51);
            this.labelControlY.Name = "labelControlY";
            this.labelControlY.Size = new System.Drawing.Size(69, 15);
            this.labelControlY.TabIndex = 13;
            this.labelControlY.Text = "Y:";
            // 
            // trackBarControlY
            // 
            this.trackBarControlY.EditValue = null;
            this.trackBarControlY.Location = new System.Drawing.Point(871, 47);
            this.trackBarControlY.Name = "trackBarControlY";
            this.trackBarControlY.Properties.AutoSize = false;
            this.trackBarControlY.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlY.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlY.TabIndex = 14;
            this.trackBarControlY.ValueChanged += new System.EventHandler(this.trackBarControlY_ValueChanged);
            this.trackBarControlY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlY_HelpRequested);
            // 
            // spinEditY
            // 
            this.spinEditY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditY.Location = new System.Drawing.Point(1140, 49);
            this.spinEditY.Name = "spinEditY";
            this.spinEditY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditY.Size = new System.Drawing.Size(100, 20);
            this.spinEditY.TabIndex = 15;
            this.spinEditY.ValueChanged += new System.EventHandler(this.spinEditY_ValueChanged);
            this.spinEditY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditY_HelpRequested);
            // 
            // labelControlDiameter
            // 
            this.labelControlDiameter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDiameter.Location = new System.Drawing.Point(796, 80);
            this.labelControlDiameter.Name = "labelControlDiameter";
            this.labelControlDiameter.Size = new System.Drawing.Size(69, 15);
            this.labelControlDiameter.TabIndex = 16;
            this.labelControlDiameter.Text = "Diameter:";
            // 
            // trackBarControlDiameter
            // 
            this.trackBarControlDiameter.EditValue = null;
            this.trackBarControlDiameter.Location = new System.Drawing.Point(871, 76);
            this.trackBarControlDiameter.Name = "trackBarControlDiameter";
            this.trackBarControlDiameter.Properties.AutoSize = false;
            this.trackBarControlDiameter.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDiameter.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDiameter.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlDiameter.TabIndex = 17;
            this.trackBarControlDiameter.ValueChanged += new System.EventHandler(this.trackBarControlDiameter_ValueChanged);
            this.trackBarControlDiameter.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlDiameter_HelpRequested);
            // 
            // spinEditDiameter
            // 
            this.spinEditDiameter.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditDiameter.Location = new System.Drawing.Point(1140, 78);
            this.spinEditDiameter.Name = "spinEditDiameter";
            this.spinEditDiameter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDiameter.Size = new System.Drawing.Size(100, 20);
            this.spinEditDiameter.TabIndex = 18;
            this.spinEditDiameter.ValueChanged += new System.EventHandler(this.spinEditDiameter_ValueChanged);
            this.spinEditDiameter.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDiameter_HelpRequested);
            // 
            // labelControlCenterValue
            // 
            this.labelControlCenterValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlCenterValue.Location = new System.Drawing.Point(796, 109);
            this.labelControlCenterValue.Name = "labelControlCenterValue";
            this.labelControlCenterValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlCenterValue.TabIndex = 19;
            this.labelControlCenterValue.Text = "Center value:";
            // 
            // trackBarControlCenterValue
            // 
            this.trackBarControlCenterValue.EditValue = null;
            this.trackBarControlCenterValue.Location = new System.Drawing.Point(871, 105);
            this.trackBarControlCenterValue.Name = "trackBarControlCenterValue";
            this.trackBarControlCenterValue.Properties.AutoSize = false;
            this.trackBarControlCenterValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlCenterValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlCenterValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlCenterValue.TabIndex = 20;
            this.trackBarControlCenterValue.ValueChanged += new System.EventHandler(this.trackBarControlCenterValue_ValueChanged);
            this.trackBarControlCenterValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlCenterValue_HelpRequested);
            // 
            // spinEditCenterValue
            // 
            this.spinEditCenterValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditCenterValue.Location = new System.Drawing.Point(1140, 107);
            this.spinEditCenterValue.Name = "spinEditCenterValue";
            this.spinEditCenterValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditCenterValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditCenterValue.TabIndex = 21;
            this.spinEditCenterValue.ValueChanged += new System.EventHandler(this.spinEditCenterValue_ValueChanged);
            this.spinEditCenterValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditCenterValue_HelpRequested);
            // 
            // labelControlEdgeValue
            // 
            this.labelControlEdgeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlEdgeValue.Location = new System.Drawing.Point(796, 138);
            this.labelControlEdgeValue.Name = "labelControlEdgeValue";
            this.labelControlEdgeValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlEdgeValue.TabIndex = 22;
            this.labelControlEdgeValue.Text = "Edge value:";
            // 
            // trackBarControlEdgeValue
            // 
            this.trackBarControlEdgeValue.EditValue = null;
            this.trackBarControlEdgeValue.Location = new System.Drawing.Point(871, 134);
            this.trackBarControlEdgeValue.Name = "trackBarControlEdgeValue";
            this.trackBarControlEdgeValue.Properties.AutoSize = false;
            this.trackBarControlEdgeValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlEdgeValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlEdgeValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlEdgeValue.TabIndex = 23;
            this.trackBarControlEdgeValue.ValueChanged += new System.EventHandler(this.trackBarControlEdgeValue_ValueChanged);
            this.trackBarControlEdgeValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlEdgeValue_HelpRequested);
            // 
            // spinEditEdgeValue
            // 
            this.spinEditEdgeValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditEdgeValue.Location = new System.Drawing.Point(1140, 136);
            this.spinEditEdgeValue.Name = "spinEditEdgeValue";
            this.spinEditEdgeValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditEdgeValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditEdgeValue.TabIndex = 24;
            this.spinEditEdgeValue.ValueChanged += new System.EventHandler(this.spinEditEdgeValue_ValueChanged);
            this.spinEditEdgeValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEdgeValue_HelpRequested);
            // 
            // labelControlFillValue
            // 
            this.labelControlFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFillValue.Location = new System.Drawing.Point(796, 167);
            this.labelControlFillValue.Name = "labelControlFillValue";
            this.labelControlFillValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlFillValue.TabIndex = 25;
            this.labelControlFillValue.Text = "Fill value:";
            // 
            // trackBarControlFillValue
            // 
            this.trackBarControlFillValue.EditValue = null;
            this.trackBarControlFillValue.Location = new System.Drawing.Point(871, 163);
            this.trackBarControlFillValue.Name = "trackBarControlFillValue";
            this.trackBarControlFillValue.Properties.AutoSize = false;
            this.trackBarControlFillValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFillValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFillValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlFillValue.TabIndex = 26;
            this.trackBarControlFillValue.ValueChanged += new System.EventHandler(this.trackBarControlFillValue_ValueChanged);
            this.trackBarControlFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFillValue_HelpRequested);
            // 
            // spinEditFillValue
            // 
            this.spinEditFillValue.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditFillValue.Location = new System.Drawing.Point(1140, 165);
            this.spinEditFillValue.Name = "spinEditFillValue";
            this.spinEditFillValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFillValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditFillValue.TabIndex = 27;
            this.spinEditFillValue.ValueChanged += new System.EventHandler(this.spinEditFillValue_ValueChanged);
            this.spinEditFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFillValue_HelpRequested);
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
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 230);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 15);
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
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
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
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 7;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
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
            // xucPreviewBitmapMain
            // 
            this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 9;
            // 
            // xformRadial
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
            this.Controls.Add(this.checkEditFillOutside);
            this.Controls.Add(this.spinEditFillValue);
            this.Controls.Add(this.trackBarControlFillValue);
            this.Controls.Add(this.labelControlFillValue);
            this.Controls.Add(this.spinEditEdgeValue);
            this.Controls.Add(this.trackBarControlEdgeValue);
            this.Controls.Add(this.labelControlEdgeValue);
            this.Controls.Add(this.spinEditCenterValue);
            this.Controls.Add(this.trackBarControlCenterValue);
            this.Controls.Add(this.labelControlCenterValue);
            this.Controls.Add(this.spinEditDiameter);
            this.Controls.Add(this.trackBarControlDiameter);
            this.Controls.Add(this.labelControlDiameter);
            this.Controls.Add(this.spinEditY);
            this.Controls.Add(this.trackBarControlY);
            this.Controls.Add(this.labelControlY);
            this.Controls.Add(this.spinEditX);
            this.Controls.Add(this.trackBarControlX);
            this.Controls.Add(this.labelControlX);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformRadial";
            this.Text = "Radial Gradient";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformRadial_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformRadial_FormClosed);
            this.Load += new System.EventHandler(this.xformRadial_Load);
            this.Shown += new System.EventHandler(this.xformRadial_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformRadial_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDiameter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlCenterValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditCenterValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEdgeValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFillValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControlX;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlX;
        private DevExpress.XtraEditors.SpinEdit spinEditX;
        private DevExpress.XtraEditors.LabelControl labelControlY;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlY;
        private DevExpress.XtraEditors.SpinEdit spinEditY;
        private DevExpress.XtraEditors.LabelControl labelControlDiameter;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDiameter;
        private DevExpress.XtraEditors.SpinEdit spinEditDiameter;
        private DevExpress.XtraEditors.LabelControl labelControlCenterValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlCenterValue;
        private DevExpress.XtraEditors.SpinEdit spinEditCenterValue;
        private DevExpress.XtraEditors.LabelControl labelControlEdgeValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlEdgeValue;
        private DevExpress.XtraEditors.SpinEdit spinEditEdgeValue;
        private DevExpress.XtraEditors.LabelControl labelControlFillValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFillValue;
        private DevExpress.XtraEditors.SpinEdit spinEditFillValue;
        private DevExpress.XtraEditors.CheckEdit checkEditFillOutside;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRandom;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;
    }
}
