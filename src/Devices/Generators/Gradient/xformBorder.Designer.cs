using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    partial class xformBorder
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        #region Buttons

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRandom;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;

        #endregion Buttons

        #region TrackBar SpinEdit pairs

        private DevExpress.XtraEditors.LabelControl labelControlBorderWidth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlBorderWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditBorderWidth;

        private DevExpress.XtraEditors.LabelControl labelControlStartValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlStartValue;
        private DevExpress.XtraEditors.SpinEdit spinEditStartValue;

        private DevExpress.XtraEditors.LabelControl labelControlEndValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlEndValue;
        private DevExpress.XtraEditors.SpinEdit spinEditEndValue;

        #endregion TrackBar SpinEdit pairs

        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;

        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;

        private xUCPreviewDatamap xucPreviewBitmapMain;
        private DevExpress.XtraEditors.SpinEdit spinEditEdgePad;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlEdgePad;
        private DevExpress.XtraEditors.LabelControl labelControlEdgePad;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlBorderWidth = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditBorderWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlStartValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlStartValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditStartValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlEndValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlEndValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditEndValue = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            this.spinEditEdgePad = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlEdgePad = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlEdgePad = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStartValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEndValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEdgePad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgePad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgePad.Properties)).BeginInit();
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
            // labelControlBorderWidth
            // 
            this.labelControlBorderWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBorderWidth.Location = new System.Drawing.Point(796, 22);
            this.labelControlBorderWidth.Name = "labelControlBorderWidth";
            this.labelControlBorderWidth.Size = new System.Drawing.Size(69, 15);
            this.labelControlBorderWidth.TabIndex = 10;
            this.labelControlBorderWidth.Text = "Border width:";
            // 
            // trackBarControlBorderWidth
            // 
            this.trackBarControlBorderWidth.EditValue = null;
            this.trackBarControlBorderWidth.Location = new System.Drawing.Point(871, 18);
            this.trackBarControlBorderWidth.Name = "trackBarControlBorderWidth";
            this.trackBarControlBorderWidth.Properties.AutoSize = false;
            this.trackBarControlBorderWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBorderWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBorderWidth.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlBorderWidth.TabIndex = 11;
            this.trackBarControlBorderWidth.ValueChanged += new System.EventHandler(this.trackBarControlBorderWidth_ValueChanged);
            this.trackBarControlBorderWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBorderWidth_HelpRequested);
            // 
            // spinEditBorderWidth
            // 
            this.spinEditBorderWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBorderWidth.Location = new System.Drawing.Point(1140, 20);
            this.spinEditBorderWidth.Name = "spinEditBorderWidth";
            this.spinEditBorderWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBorderWidth.Size = new System.Drawing.Size(100, 20);
            this.spinEditBorderWidth.TabIndex = 12;
            this.spinEditBorderWidth.ValueChanged += new System.EventHandler(this.spinEditBorderWidth_ValueChanged);
            this.spinEditBorderWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBorderWidth_HelpRequested);
            // 
            // labelControlStartValue
            // 
            this.labelControlStartValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlStartValue.Location = new System.Drawing.Point(796, 80);
            this.labelControlStartValue.Name = "labelControlStartValue";
            this.labelControlStartValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlStartValue.TabIndex = 13;
            this.labelControlStartValue.Text = "Start value:";
            // 
            // trackBarControlStartValue
            // 
            this.trackBarControlStartValue.EditValue = null;
            this.trackBarControlStartValue.Location = new System.Drawing.Point(871, 76);
            this.trackBarControlStartValue.Name = "trackBarControlStartValue";
            this.trackBarControlStartValue.Properties.AutoSize = false;
            this.trackBarControlStartValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlStartValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlStartValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlStartValue.TabIndex = 14;
            this.trackBarControlStartValue.ValueChanged += new System.EventHandler(this.trackBarControlStartValue_ValueChanged);
            this.trackBarControlStartValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlStartValue_HelpRequested);
            // 
            // spinEditStartValue
            // 
            this.spinEditStartValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditStartValue.Location = new System.Drawing.Point(1140, 78);
            this.spinEditStartValue.Name = "spinEditStartValue";
            this.spinEditStartValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditStartValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditStartValue.TabIndex = 15;
            this.spinEditStartValue.ValueChanged += new System.EventHandler(this.spinEditStartValue_ValueChanged);
            this.spinEditStartValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStartValue_HelpRequested);
            // 
            // labelControlEndValue
            // 
            this.labelControlEndValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlEndValue.Location = new System.Drawing.Point(796, 109);
            this.labelControlEndValue.Name = "labelControlEndValue";
            this.labelControlEndValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlEndValue.TabIndex = 16;
            this.labelControlEndValue.Text = "End value:";
            // 
            // trackBarControlEndValue
            // 
            this.trackBarControlEndValue.EditValue = null;
            this.trackBarControlEndValue.Location = new System.Drawing.Point(871, 105);
            this.trackBarControlEndValue.Name = "trackBarControlEndValue";
            this.trackBarControlEndValue.Properties.AutoSize = false;
            this.trackBarControlEndValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlEndValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlEndValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlEndValue.TabIndex = 17;
            this.trackBarControlEndValue.ValueChanged += new System.EventHandler(this.trackBarControlEndValue_ValueChanged);
            this.trackBarControlEndValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlEndValue_HelpRequested);
            // 
            // spinEditEndValue
            // 
            this.spinEditEndValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditEndValue.Location = new System.Drawing.Point(1140, 107);
            this.spinEditEndValue.Name = "spinEditEndValue";
            this.spinEditEndValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditEndValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditEndValue.TabIndex = 18;
            this.spinEditEndValue.ValueChanged += new System.EventHandler(this.spinEditEndValue_ValueChanged);
            this.spinEditEndValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEndValue_HelpRequested);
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
            // spinEditEdgePad
            // 
            this.spinEditEdgePad.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditEdgePad.Location = new System.Drawing.Point(1140, 49);
            this.spinEditEdgePad.Name = "spinEditEdgePad";
            this.spinEditEdgePad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditEdgePad.Size = new System.Drawing.Size(100, 20);
            this.spinEditEdgePad.TabIndex = 21;
            this.spinEditEdgePad.ValueChanged += new System.EventHandler(this.spinEditEdgePad_ValueChanged);
            this.spinEditEdgePad.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEdgePad_HelpRequested);
            // 
            // trackBarControlEdgePad
            // 
            this.trackBarControlEdgePad.EditValue = null;
            this.trackBarControlEdgePad.Location = new System.Drawing.Point(871, 47);
            this.trackBarControlEdgePad.Name = "trackBarControlEdgePad";
            this.trackBarControlEdgePad.Properties.AutoSize = false;
            this.trackBarControlEdgePad.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlEdgePad.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlEdgePad.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlEdgePad.TabIndex = 20;
            this.trackBarControlEdgePad.ValueChanged += new System.EventHandler(this.trackBarControlEdgePad_ValueChanged);
            this.trackBarControlEdgePad.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlEdgePad_HelpRequested);
            // 
            // labelControlEdgePad
            // 
            this.labelControlEdgePad.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlEdgePad.Location = new System.Drawing.Point(796, 51);
            this.labelControlEdgePad.Name = "labelControlEdgePad";
            this.labelControlEdgePad.Size = new System.Drawing.Size(69, 15);
            this.labelControlEdgePad.TabIndex = 19;
            this.labelControlEdgePad.Text = "Edge pad:";
            // 
            // xformBorder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.spinEditEdgePad);
            this.Controls.Add(this.trackBarControlEdgePad);
            this.Controls.Add(this.labelControlEdgePad);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.simpleButtonPreview);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonRandom);
            this.Controls.Add(this.spinEditEndValue);
            this.Controls.Add(this.trackBarControlEndValue);
            this.Controls.Add(this.labelControlEndValue);
            this.Controls.Add(this.spinEditStartValue);
            this.Controls.Add(this.trackBarControlStartValue);
            this.Controls.Add(this.labelControlStartValue);
            this.Controls.Add(this.spinEditBorderWidth);
            this.Controls.Add(this.trackBarControlBorderWidth);
            this.Controls.Add(this.labelControlBorderWidth);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformBorder";
            this.Text = "Border Gradient";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformBorder_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformBorder_FormClosed);
            this.Load += new System.EventHandler(this.xformBorder_Load);
            this.Shown += new System.EventHandler(this.xformBorder_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformBorder_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStartValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEndValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEdgePad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgePad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgePad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion
    }
}
