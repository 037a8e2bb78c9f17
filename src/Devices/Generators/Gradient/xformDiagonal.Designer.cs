/////////////////////////////////////////////////////////////////////////////

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;

/////////////////////////////////////////////////////////////////////////////

namespace QUAMERA.HMES.Devices.Generators.Gradient
{
    internal partial class xformDiagonal : XtraForm
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container holds the components it created. The background worker is
            // disposed separately when the form closes.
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
            this.labelControlX = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlX = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlY = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlY = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlWidth = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditWidth = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlStartValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlStartValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditStartValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlEndValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlEndValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditEndValue = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlFillValue = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlFillValue = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditFillValue = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditFillOutside = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlLength = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlLength = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditLength = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlGradientDirection = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditGradientDirection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonRandom = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStartValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEndValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFillValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGradientDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1286, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(15, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(1286, 18);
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
            this.labelControlX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlX.Location = new System.Drawing.Point(797, 51);
            this.labelControlX.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlX.Name = "labelControlX";
            this.labelControlX.Size = new System.Drawing.Size(69, 15);
            this.labelControlX.TabIndex = 12;
            this.labelControlX.Text = "X:";
            // 
            // trackBarControlX
            // 
            this.trackBarControlX.EditValue = null;
            this.trackBarControlX.Location = new System.Drawing.Point(872, 47);
            this.trackBarControlX.Name = "trackBarControlX";
            this.trackBarControlX.Properties.AutoSize = false;
            this.trackBarControlX.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlX.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlX.TabIndex = 13;
            this.trackBarControlX.ValueChanged += new System.EventHandler(this.trackBarControlX_ValueChanged);
            this.trackBarControlX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlX_HelpRequested);
            // 
            // spinEditX
            // 
            this.spinEditX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditX.Location = new System.Drawing.Point(1141, 49);
            this.spinEditX.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.spinEditX.Name = "spinEditX";
            this.spinEditX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditX.Size = new System.Drawing.Size(100, 20);
            this.spinEditX.TabIndex = 14;
            this.spinEditX.ValueChanged += new System.EventHandler(this.spinEditX_ValueChanged);
            this.spinEditX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditX_HelpRequested);
            // 
            // labelControlY
            // 
            this.labelControlY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlY.Location = new System.Drawing.Point(797, 80);
            this.labelControlY.Name = "labelControlY";
            this.labelControlY.Size = new System.Drawing.Size(69, 15);
            this.labelControlY.TabIndex = 15;
            this.labelControlY.Text = "Y:";
            // 
            // trackBarControlY
            // 
            this.trackBarControlY.EditValue = null;
            this.trackBarControlY.Location = new System.Drawing.Point(872, 76);
            this.trackBarControlY.Name = "trackBarControlY";
            this.trackBarControlY.Properties.AutoSize = false;
            this.trackBarControlY.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlY.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlY.TabIndex = 16;
            this.trackBarControlY.ValueChanged += new System.EventHandler(this.trackBarControlY_ValueChanged);
            this.trackBarControlY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlY_HelpRequested);
            // 
            // spinEditY
            // 
            this.spinEditY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditY.Location = new System.Drawing.Point(1141, 78);
            this.spinEditY.Name = "spinEditY";
            this.spinEditY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditY.Size = new System.Drawing.Size(100, 20);
            this.spinEditY.TabIndex = 17;
            this.spinEditY.ValueChanged += new System.EventHandler(this.spinEditY_ValueChanged);
            this.spinEditY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditY_HelpRequested);
            // 
            // labelControlWidth
            // 
            this.labelControlWidth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlWidth.Location = new System.Drawing.Point(797, 109);
            this.labelControlWidth.Name = "labelControlWidth";
            this.labelControlWidth.Size = new System.Drawing.Size(69, 15);
            this.labelControlWidth.TabIndex = 18;
            this.labelControlWidth.Text = "Width:";
            // 
            // trackBarControlWidth
            // 
            this.trackBarControlWidth.EditValue = null;
            this.trackBarControlWidth.Location = new System.Drawing.Point(872, 105);
            this.trackBarControlWidth.Name = "trackBarControlWidth";
            this.trackBarControlWidth.Properties.AutoSize = false;
            this.trackBarControlWidth.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlWidth.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlWidth.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlWidth.TabIndex = 19;
            this.trackBarControlWidth.ValueChanged += new System.EventHandler(this.trackBarControlWidth_ValueChanged);
            this.trackBarControlWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlWidth_HelpRequested);
            // 
            // spinEditWidth
            // 
            this.spinEditWidth.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditWidth.Location = new System.Drawing.Point(1141, 107);
            this.spinEditWidth.Name = "spinEditWidth";
            this.spinEditWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditWidth.Size = new System.Drawing.Size(100, 20);
            this.spinEditWidth.TabIndex = 20;
            this.spinEditWidth.ValueChanged += new System.EventHandler(this.spinEditWidth_ValueChanged);
            this.spinEditWidth.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditWidth_HelpRequested);
            // 
            // labelControlStartValue
            // 
            this.labelControlStartValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStartValue.Location = new System.Drawing.Point(797, 167);
            this.labelControlStartValue.Name = "labelControlStartValue";
            this.labelControlStartValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlStartValue.TabIndex = 24;
            this.labelControlStartValue.Text = "Start value:";
            // 
            // trackBarControlStartValue
            // 
            this.trackBarControlStartValue.EditValue = null;
            this.trackBarControlStartValue.Location = new System.Drawing.Point(872, 163);
            this.trackBarControlStartValue.Name = "trackBarControlStartValue";
            this.trackBarControlStartValue.Properties.AutoSize = false;
            this.trackBarControlStartValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlStartValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlStartValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlStartValue.TabIndex = 25;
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
            this.spinEditStartValue.Location = new System.Drawing.Point(1141, 165);
            this.spinEditStartValue.Name = "spinEditStartValue";
            this.spinEditStartValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditStartValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditStartValue.TabIndex = 26;
            this.spinEditStartValue.ValueChanged += new System.EventHandler(this.spinEditStartValue_ValueChanged);
            this.spinEditStartValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStartValue_HelpRequested);
            // 
            // labelControlEndValue
            // 
            this.labelControlEndValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlEndValue.Location = new System.Drawing.Point(797, 196);
            this.labelControlEndValue.Name = "labelControlEndValue";
            this.labelControlEndValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlEndValue.TabIndex = 27;
            this.labelControlEndValue.Text = "End value:";
            // 
            // trackBarControlEndValue
            // 
            this.trackBarControlEndValue.EditValue = null;
            this.trackBarControlEndValue.Location = new System.Drawing.Point(872, 192);
            this.trackBarControlEndValue.Name = "trackBarControlEndValue";
            this.trackBarControlEndValue.Properties.AutoSize = false;
            this.trackBarControlEndValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlEndValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlEndValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlEndValue.TabIndex = 28;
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
            this.spinEditEndValue.Location = new System.Drawing.Point(1141, 194);
            this.spinEditEndValue.Name = "spinEditEndValue";
            this.spinEditEndValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditEndValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditEndValue.TabIndex = 29;
            this.spinEditEndValue.ValueChanged += new System.EventHandler(this.spinEditEndValue_ValueChanged);
            this.spinEditEndValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditEndValue_HelpRequested);
            // 
            // labelControlFillValue
            // 
            this.labelControlFillValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFillValue.Location = new System.Drawing.Point(797, 225);
            this.labelControlFillValue.Name = "labelControlFillValue";
            this.labelControlFillValue.Size = new System.Drawing.Size(69, 15);
            this.labelControlFillValue.TabIndex = 30;
            this.labelControlFillValue.Text = "Fill value:";
            // 
            // trackBarControlFillValue
            // 
            this.trackBarControlFillValue.EditValue = null;
            this.trackBarControlFillValue.Location = new System.Drawing.Point(872, 221);
            this.trackBarControlFillValue.Name = "trackBarControlFillValue";
            this.trackBarControlFillValue.Properties.AutoSize = false;
            this.trackBarControlFillValue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFillValue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFillValue.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlFillValue.TabIndex = 31;
            this.trackBarControlFillValue.ValueChanged += new System.EventHandler(this.trackBarControlFillValue_ValueChanged);
            this.trackBarControlFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFillValue_HelpRequested);
            // 
            // spinEditFillValue
            // 
            this.spinEditFillValue.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFillValue.Location = new System.Drawing.Point(1141, 223);
            this.spinEditFillValue.Name = "spinEditFillValue";
            this.spinEditFillValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFillValue.Size = new System.Drawing.Size(100, 20);
            this.spinEditFillValue.TabIndex = 32;
            this.spinEditFillValue.ValueChanged += new System.EventHandler(this.spinEditFillValue_ValueChanged);
            this.spinEditFillValue.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFillValue_HelpRequested);
            // 
            // checkEditFillOutside
            // 
            this.checkEditFillOutside.Location = new System.Drawing.Point(872, 250);
            this.checkEditFillOutside.Name = "checkEditFillOutside";
            this.checkEditFillOutside.Properties.Caption = "Fill outside";
            this.checkEditFillOutside.Size = new System.Drawing.Size(75, 20);
            this.checkEditFillOutside.TabIndex = 33;
            this.checkEditFillOutside.CheckedChanged += new System.EventHandler(this.checkEditFillOutside_CheckedChanged);
            this.checkEditFillOutside.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditFillOutside_HelpRequested);
            // 
            // labelControlLength
            // 
            this.labelControlLength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLength.Location = new System.Drawing.Point(797, 138);
            this.labelControlLength.Name = "labelControlLength";
            this.labelControlLength.Size = new System.Drawing.Size(69, 15);
            this.labelControlLength.TabIndex = 21;
            this.labelControlLength.Text = "Length:";
            // 
            // trackBarControlLength
            // 
            this.trackBarControlLength.EditValue = null;
            this.trackBarControlLength.Location = new System.Drawing.Point(872, 134);
            this.trackBarControlLength.Name = "trackBarControlLength";
            this.trackBarControlLength.Properties.AutoSize = false;
            this.trackBarControlLength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlLength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlLength.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlLength.TabIndex = 22;
            this.trackBarControlLength.ValueChanged += new System.EventHandler(this.trackBarControlLength_ValueChanged);
            this.trackBarControlLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlLength_HelpRequested);
            // 
            // spinEditLength
            // 
            this.spinEditLength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLength.Location = new System.Drawing.Point(1141, 136);
            this.spinEditLength.Name = "spinEditLength";
            this.spinEditLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLength.Size = new System.Drawing.Size(100, 20);
            this.spinEditLength.TabIndex = 23;
            this.spinEditLength.ValueChanged += new System.EventHandler(this.spinEditLength_ValueChanged);
            this.spinEditLength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLength_HelpRequested);
            // 
            // labelControlGradientDirection
            // 
            this.labelControlGradientDirection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlGradientDirection.Location = new System.Drawing.Point(797, 22);
            this.labelControlGradientDirection.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlGradientDirection.Name = "labelControlGradientDirection";
            this.labelControlGradientDirection.Size = new System.Drawing.Size(69, 15);
            this.labelControlGradientDirection.TabIndex = 10;
            this.labelControlGradientDirection.Text = "Direction:";
            // 
            // comboBoxEditGradientDirection
            // 
            this.comboBoxEditGradientDirection.Location = new System.Drawing.Point(872, 20);
            this.comboBoxEditGradientDirection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditGradientDirection.Name = "comboBoxEditGradientDirection";
            this.comboBoxEditGradientDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGradientDirection.Size = new System.Drawing.Size(179, 20);
            this.comboBoxEditGradientDirection.TabIndex = 11;
            this.comboBoxEditGradientDirection.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditGradientDirection_SelectedIndexChanged);
            this.comboBoxEditGradientDirection.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditGradientDirection_HelpRequested);
            // 
            // simpleButtonRandom
            // 
            this.simpleButtonRandom.Location = new System.Drawing.Point(1286, 82);
            this.simpleButtonRandom.Margin = new System.Windows.Forms.Padding(3, 9, 9, 3);
            this.simpleButtonRandom.Name = "simpleButtonRandom";
            this.simpleButtonRandom.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRandom.TabIndex = 2;
            this.simpleButtonRandom.Text = "Random";
            this.simpleButtonRandom.Click += new System.EventHandler(this.simpleButtonRandom_Click);
            this.simpleButtonRandom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonRandom_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1286, 271);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 7;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1286, 300);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 8;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1286, 201);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 5;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1286, 230);
            this.simpleButtonPaste.Margin = new System.Windows.Forms.Padding(3, 3, 9, 15);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 6;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // progressBarControlBuild
            // 
            this.progressBarControlBuild.Location = new System.Drawing.Point(1286, 155);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 4;
            // 
            // simpleButtonPreview
            // 
            this.simpleButtonPreview.Location = new System.Drawing.Point(1286, 126);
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
            // xformDiagonal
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
            this.Controls.Add(this.comboBoxEditGradientDirection);
            this.Controls.Add(this.labelControlGradientDirection);
            this.Controls.Add(this.spinEditLength);
            this.Controls.Add(this.trackBarControlLength);
            this.Controls.Add(this.labelControlLength);
            this.Controls.Add(this.checkEditFillOutside);
            this.Controls.Add(this.spinEditFillValue);
            this.Controls.Add(this.trackBarControlFillValue);
            this.Controls.Add(this.labelControlFillValue);
            this.Controls.Add(this.spinEditEndValue);
            this.Controls.Add(this.trackBarControlEndValue);
            this.Controls.Add(this.labelControlEndValue);
            this.Controls.Add(this.spinEditStartValue);
            this.Controls.Add(this.trackBarControlStartValue);
            this.Controls.Add(this.labelControlStartValue);
            this.Controls.Add(this.spinEditWidth);
            this.Controls.Add(this.trackBarControlWidth);
            this.Controls.Add(this.labelControlWidth);
            this.Controls.Add(this.spinEditY);
            this.Controls.Add(this.trackBarControlY);
            this.Controls.Add(this.labelControlY);
            this.Controls.Add(this.spinEditX);
            this.Controls.Add(this.trackBarControlX);
            this.Controls.Add(this.labelControlX);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Name = "xformDiagonal";
            this.Text = "Diagonal Gradient";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformDiagonal_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformDiagonal_FormClosed);
            this.Load += new System.EventHandler(this.xformDiagonal_Load);
            this.Shown += new System.EventHandler(this.xformDiagonal_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformDiagonal_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStartValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStartValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEndValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEndValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFillValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFillValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFillOutside.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGradientDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Control fields are created in InitializeComponent. Their names are used by the handlers
        /// and by the help popups in the designer window file.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.LabelControl labelControlX;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlX;
        private DevExpress.XtraEditors.SpinEdit spinEditX;
        private DevExpress.XtraEditors.LabelControl labelControlY;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlY;
        private DevExpress.XtraEditors.SpinEdit spinEditY;
        private DevExpress.XtraEditors.LabelControl labelControlWidth;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlWidth;
        private DevExpress.XtraEditors.SpinEdit spinEditWidth;
        private DevExpress.XtraEditors.LabelControl labelControlStartValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlStartValue;
        private DevExpress.XtraEditors.SpinEdit spinEditStartValue;
        private DevExpress.XtraEditors.LabelControl labelControlEndValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlEndValue;
        private DevExpress.XtraEditors.SpinEdit spinEditEndValue;
        private DevExpress.XtraEditors.LabelControl labelControlFillValue;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFillValue;
        private DevExpress.XtraEditors.SpinEdit spinEditFillValue;
        private DevExpress.XtraEditors.CheckEdit checkEditFillOutside;
        private DevExpress.XtraEditors.LabelControl labelControlLength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLength;
        private DevExpress.XtraEditors.SpinEdit spinEditLength;
        private DevExpress.XtraEditors.LabelControl labelControlGradientDirection;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGradientDirection;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRandom;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        /// <summary>
        /// The preview control holds the original and modified maps. The worker thread copies,
        /// executes and draws into it.
        /// </summary>
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;
    }
}
