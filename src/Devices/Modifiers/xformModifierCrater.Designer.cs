using DevExpress.XtraEditors;
using QUAMERA.HMES.WinForms.Preview;
using System.ComponentModel;

namespace QUAMERA.HMES.Devices.Modifiers
{


    partial class xformModifierCrater
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private LabelControl labelControlYCenter;
        private LabelControl labelControlXCenter;
        private xUCPreviewOpenGL xucPreviewOpenGLMain;
        private LabelControl labelControlOuterRadius;
        private SimpleButton simpleButtonCancel;
        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonDefault;
        private SimpleButton simpleButtonReset;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonCopy;
        private TrackBarControl trackBarControlXCenter;
        private SpinEdit spinEditXCenter;
        private TrackBarControl trackBarControlYCenter;
        private SpinEdit spinEditYCenter;
        private TrackBarControl trackBarControlOuterRadius;
        private SpinEdit spinEditOuterRadius;
        private SpinEdit spinEditInnerAltitude;
        private TrackBarControl trackBarControlInnerAltitude;
        private SpinEdit spinEditInnerRadius;
        private TrackBarControl trackBarControlInnerRadius;
        private SpinEdit spinEditOuterAltitude;
        private TrackBarControl trackBarControlOuterAltitude;
        private LabelControl labelControlInnerAltitude;
        private LabelControl labelControlInnerRadius;
        private LabelControl labelControlOuterAltitude;
        private SpinEdit spinEditBlurStrength;
        private TrackBarControl trackBarControlBlurStrength;
        private SpinEdit spinEditBlurRadius;
        private TrackBarControl trackBarControlBlurRadius;
        private LabelControl labelControlBlurStrength;
        private LabelControl labelControlBlurRadius;
        private LabelControl labelControlBlendMode;
        private ComboBoxEdit comboBoxEditBlendMode;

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
            this.labelControlYCenter = new DevExpress.XtraEditors.LabelControl();
            this.labelControlXCenter = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            this.labelControlOuterRadius = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.trackBarControlXCenter = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditXCenter = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlYCenter = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditYCenter = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlOuterRadius = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditOuterRadius = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditInnerAltitude = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlInnerAltitude = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditInnerRadius = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlInnerRadius = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditOuterAltitude = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlOuterAltitude = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlInnerAltitude = new DevExpress.XtraEditors.LabelControl();
            this.labelControlInnerRadius = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOuterAltitude = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBlurStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBlurStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditBlurRadius = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBlurRadius = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlBlurStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBlurRadius = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBlendMode = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditBlendMode = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYCenter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOuterRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOuterRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOuterRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInnerAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlInnerAltitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlInnerAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInnerRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlInnerRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlInnerRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOuterAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOuterAltitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOuterAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlurStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlurRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlYCenter
            // 
            this.labelControlYCenter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlYCenter.Location = new System.Drawing.Point(826, 57);
            this.labelControlYCenter.Name = "labelControlYCenter";
            this.labelControlYCenter.Size = new System.Drawing.Size(69, 15);
            this.labelControlYCenter.TabIndex = 10;
            this.labelControlYCenter.Text = "Y Center:";
            // 
            // labelControlXCenter
            // 
            this.labelControlXCenter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlXCenter.Location = new System.Drawing.Point(826, 22);
            this.labelControlXCenter.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.labelControlXCenter.Name = "labelControlXCenter";
            this.labelControlXCenter.Size = new System.Drawing.Size(69, 15);
            this.labelControlXCenter.TabIndex = 7;
            this.labelControlXCenter.Text = "X Center";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 6;
            // 
            // labelControlOuterRadius
            // 
            this.labelControlOuterRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlOuterRadius.Location = new System.Drawing.Point(826, 94);
            this.labelControlOuterRadius.Name = "labelControlOuterRadius";
            this.labelControlOuterRadius.Size = new System.Drawing.Size(69, 15);
            this.labelControlOuterRadius.TabIndex = 13;
            this.labelControlOuterRadius.Text = "Outer radius:";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(30, 3, 9, 3);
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
            // trackBarControlXCenter
            // 
            this.trackBarControlXCenter.EditValue = null;
            this.trackBarControlXCenter.Location = new System.Drawing.Point(901, 18);
            this.trackBarControlXCenter.Name = "trackBarControlXCenter";
            this.trackBarControlXCenter.Properties.AutoSize = false;
            this.trackBarControlXCenter.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlXCenter.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlXCenter.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlXCenter.TabIndex = 8;
            this.trackBarControlXCenter.ValueChanged += new System.EventHandler(this.trackBarControlXCenter_ValueChanged);
            this.trackBarControlXCenter.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlXCenter_HelpRequested);
            // 
            // spinEditXCenter
            // 
            this.spinEditXCenter.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditXCenter.Location = new System.Drawing.Point(1173, 20);
            this.spinEditXCenter.Name = "spinEditXCenter";
            this.spinEditXCenter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditXCenter.Size = new System.Drawing.Size(79, 20);
            this.spinEditXCenter.TabIndex = 9;
            this.spinEditXCenter.ValueChanged += new System.EventHandler(this.spinEditXCenter_ValueChanged);
            this.spinEditXCenter.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditXCenter_HelpRequested);
            // 
            // trackBarControlYCenter
            // 
            this.trackBarControlYCenter.EditValue = null;
            this.trackBarControlYCenter.Location = new System.Drawing.Point(901, 55);
            this.trackBarControlYCenter.Name = "trackBarControlYCenter";
            this.trackBarControlYCenter.Properties.AutoSize = false;
            this.trackBarControlYCenter.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlYCenter.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlYCenter.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlYCenter.TabIndex = 11;
            this.trackBarControlYCenter.ValueChanged += new System.EventHandler(this.trackBarControlYCenter_ValueChanged);
            this.trackBarControlYCenter.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlYCenter_HelpRequested);
            // 
            // spinEditYCenter
            // 
            this.spinEditYCenter.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditYCenter.Location = new System.Drawing.Point(1173, 55);
            this.spinEditYCenter.Name = "spinEditYCenter";
            this.spinEditYCenter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditYCenter.Size = new System.Drawing.Size(79, 20);
            this.spinEditYCenter.TabIndex = 12;
            this.spinEditYCenter.ValueChanged += new System.EventHandler(this.spinEditYCenter_ValueChanged);
            this.spinEditYCenter.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditYCenter_HelpRequested);
            // 
            // trackBarControlOuterRadius
            // 
            this.trackBarControlOuterRadius.EditValue = null;
            this.trackBarControlOuterRadius.Location = new System.Drawing.Point(901, 92);
            this.trackBarControlOuterRadius.Name = "trackBarControlOuterRadius";
            this.trackBarControlOuterRadius.Properties.AutoSize = false;
            this.trackBarControlOuterRadius.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlOuterRadius.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlOuterRadius.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlOuterRadius.TabIndex = 14;
            this.trackBarControlOuterRadius.ValueChanged += new System.EventHandler(this.trackBarControlOuterRadius_ValueChanged);
            this.trackBarControlOuterRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlOuterRadius_HelpRequested);
            // 
            // spinEditOuterRadius
            // 
            this.spinEditOuterRadius.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOuterRadius.Location = new System.Drawing.Point(1173, 92);
            this.spinEditOuterRadius.Name = "spinEditOuterRadius";
            this.spinEditOuterRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOuterRadius.Size = new System.Drawing.Size(79, 20);
            this.spinEditOuterRadius.TabIndex = 15;
            this.spinEditOuterRadius.ValueChanged += new System.EventHandler(this.spinEditOuterRadius_ValueChanged);
            this.spinEditOuterRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditOuterRadius_HelpRequested);
            // 
            // spinEditInnerAltitude
            // 
            this.spinEditInnerAltitude.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditInnerAltitude.Location = new System.Drawing.Point(1173, 203);
            this.spinEditInnerAltitude.Name = "spinEditInnerAltitude";
            this.spinEditInnerAltitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditInnerAltitude.Size = new System.Drawing.Size(79, 20);
            this.spinEditInnerAltitude.TabIndex = 24;
            this.spinEditInnerAltitude.ValueChanged += new System.EventHandler(this.spinEditInnerAltitude_ValueChanged);
            this.spinEditInnerAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditInnerAltitude_HelpRequested);
            // 
            // trackBarControlInnerAltitude
            // 
            this.trackBarControlInnerAltitude.EditValue = null;
            this.trackBarControlInnerAltitude.Location = new System.Drawing.Point(901, 203);
            this.trackBarControlInnerAltitude.Name = "trackBarControlInnerAltitude";
            this.trackBarControlInnerAltitude.Properties.AutoSize = false;
            this.trackBarControlInnerAltitude.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlInnerAltitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlInnerAltitude.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlInnerAltitude.TabIndex = 23;
            this.trackBarControlInnerAltitude.ValueChanged += new System.EventHandler(this.trackBarControlInnerAltitude_ValueChanged);
            this.trackBarControlInnerAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlInnerAltitude_HelpRequested);
            // 
            // spinEditInnerRadius
            // 
            this.spinEditInnerRadius.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditInnerRadius.Location = new System.Drawing.Point(1173, 166);
            this.spinEditInnerRadius.Name = "spinEditInnerRadius";
            this.spinEditInnerRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditInnerRadius.Size = new System.Drawing.Size(79, 20);
            this.spinEditInnerRadius.TabIndex = 21;
            this.spinEditInnerRadius.ValueChanged += new System.EventHandler(this.spinEditInnerRadius_ValueChanged);
            this.spinEditInnerRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditInnerRadius_HelpRequested);
            // 
            // trackBarControlInnerRadius
            // 
            this.trackBarControlInnerRadius.EditValue = null;
            this.trackBarControlInnerRadius.Location = new System.Drawing.Point(901, 166);
            this.trackBarControlInnerRadius.Name = "trackBarControlInnerRadius";
            this.trackBarControlInnerRadius.Properties.AutoSize = false;
            this.trackBarControlInnerRadius.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlInnerRadius.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlInnerRadius.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlInnerRadius.TabIndex = 20;
            this.trackBarControlInnerRadius.ValueChanged += new System.EventHandler(this.trackBarControlInnerRadius_ValueChanged);
            this.trackBarControlInnerRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlInnerRadius_HelpRequested);
            // 
            // spinEditOuterAltitude
            // 
            this.spinEditOuterAltitude.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOuterAltitude.Location = new System.Drawing.Point(1173, 131);
            this.spinEditOuterAltitude.Name = "spinEditOuterAltitude";
            this.spinEditOuterAltitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOuterAltitude.Size = new System.Drawing.Size(79, 20);
            this.spinEditOuterAltitude.TabIndex = 18;
            this.spinEditOuterAltitude.ValueChanged += new System.EventHandler(this.spinEditOuterAltitude_ValueChanged);
            this.spinEditOuterAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditOuterAltitude_HelpRequested);
            // 
            // trackBarControlOuterAltitude
            // 
            this.trackBarControlOuterAltitude.EditValue = null;
            this.trackBarControlOuterAltitude.Location = new System.Drawing.Point(901, 129);
            this.trackBarControlOuterAltitude.Name = "trackBarControlOuterAltitude";
            this.trackBarControlOuterAltitude.Properties.AutoSize = false;
            this.trackBarControlOuterAltitude.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlOuterAltitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlOuterAltitude.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlOuterAltitude.TabIndex = 17;
            this.trackBarControlOuterAltitude.ValueChanged += new System.EventHandler(this.trackBarControlOuterAltitude_ValueChanged);
            this.trackBarControlOuterAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlOuterAltitude_HelpRequested);
            // 
            // labelControlInnerAltitude
            // 
            this.labelControlInnerAltitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlInnerAltitude.Location = new System.Drawing.Point(826, 205);
            this.labelControlInnerAltitude.Name = "labelControlInnerAltitude";
            this.labelControlInnerAltitude.Size = new System.Drawing.Size(69, 15);
            this.labelControlInnerAltitude.TabIndex = 22;
            this.labelControlInnerAltitude.Text = "Inner altitude:";
            // 
            // labelControlInnerRadius
            // 
            this.labelControlInnerRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlInnerRadius.Location = new System.Drawing.Point(826, 168);
            this.labelControlInnerRadius.Name = "labelControlInnerRadius";
            this.labelControlInnerRadius.Size = new System.Drawing.Size(69, 15);
            this.labelControlInnerRadius.TabIndex = 19;
            this.labelControlInnerRadius.Text = "Inner radius:";
            // 
            // labelControlOuterAltitude
            // 
            this.labelControlOuterAltitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlOuterAltitude.Location = new System.Drawing.Point(826, 133);
            this.labelControlOuterAltitude.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.labelControlOuterAltitude.Name = "labelControlOuterAltitude";
            this.labelControlOuterAltitude.Size = new System.Drawing.Size(69, 15);
            this.labelControlOuterAltitude.TabIndex = 16;
            this.labelControlOuterAltitude.Text = "Outer altitude:";
            // 
            // spinEditBlurStrength
            // 
            this.spinEditBlurStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBlurStrength.Location = new System.Drawing.Point(1173, 277);
            this.spinEditBlurStrength.Name = "spinEditBlurStrength";
            this.spinEditBlurStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBlurStrength.Size = new System.Drawing.Size(79, 20);
            this.spinEditBlurStrength.TabIndex = 30;
            this.spinEditBlurStrength.ValueChanged += new System.EventHandler(this.spinEditBlurStrength_ValueChanged);
            this.spinEditBlurStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBlurStrength_HelpRequested);
            // 
            // trackBarControlBlurStrength
            // 
            this.trackBarControlBlurStrength.EditValue = null;
            this.trackBarControlBlurStrength.Location = new System.Drawing.Point(901, 277);
            this.trackBarControlBlurStrength.Name = "trackBarControlBlurStrength";
            this.trackBarControlBlurStrength.Properties.AutoSize = false;
            this.trackBarControlBlurStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBlurStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBlurStrength.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlBlurStrength.TabIndex = 29;
            this.trackBarControlBlurStrength.ValueChanged += new System.EventHandler(this.trackBarControlBlurStrength_ValueChanged);
            this.trackBarControlBlurStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBlurStrength_HelpRequested);
            // 
            // spinEditBlurRadius
            // 
            this.spinEditBlurRadius.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBlurRadius.Location = new System.Drawing.Point(1173, 240);
            this.spinEditBlurRadius.Name = "spinEditBlurRadius";
            this.spinEditBlurRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBlurRadius.Size = new System.Drawing.Size(79, 20);
            this.spinEditBlurRadius.TabIndex = 27;
            this.spinEditBlurRadius.ValueChanged += new System.EventHandler(this.spinEditBlurRadius_ValueChanged);
            this.spinEditBlurRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBlurRadius_HelpRequested);
            // 
            // trackBarControlBlurRadius
            // 
            this.trackBarControlBlurRadius.EditValue = null;
            this.trackBarControlBlurRadius.Location = new System.Drawing.Point(901, 240);
            this.trackBarControlBlurRadius.Name = "trackBarControlBlurRadius";
            this.trackBarControlBlurRadius.Properties.AutoSize = false;
            this.trackBarControlBlurRadius.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBlurRadius.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBlurRadius.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlBlurRadius.TabIndex = 26;
            this.trackBarControlBlurRadius.ValueChanged += new System.EventHandler(this.trackBarControlBlurRadius_ValueChanged);
            this.trackBarControlBlurRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBlurRadius_HelpRequested);
            // 
            // labelControlBlurStrength
            // 
            this.labelControlBlurStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlBlurStrength.Location = new System.Drawing.Point(826, 279);
            this.labelControlBlurStrength.Name = "labelControlBlurStrength";
            this.labelControlBlurStrength.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlurStrength.TabIndex = 28;
            this.labelControlBlurStrength.Text = "Blur strength:";
            // 
            // labelControlBlurRadius
            // 
            this.labelControlBlurRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlBlurRadius.Location = new System.Drawing.Point(826, 242);
            this.labelControlBlurRadius.Name = "labelControlBlurRadius";
            this.labelControlBlurRadius.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlurRadius.TabIndex = 25;
            this.labelControlBlurRadius.Text = "Blur radius:";
            // 
            // labelControlBlendMode
            // 
            this.labelControlBlendMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlBlendMode.Location = new System.Drawing.Point(826, 316);
            this.labelControlBlendMode.Name = "labelControlBlendMode";
            this.labelControlBlendMode.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlendMode.TabIndex = 31;
            this.labelControlBlendMode.Text = "Blend mode:";
            //
            // comboBoxEditBlendMode
            // 
            this.comboBoxEditBlendMode.Location = new System.Drawing.Point(901, 314);
            this.comboBoxEditBlendMode.Name = "comboBoxEditBlendMode";
            this.comboBoxEditBlendMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBlendMode.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEditBlendMode.TabIndex = 32;
            this.comboBoxEditBlendMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBlendMode_SelectedIndexChanged);
            // 
            // xformModifierCrater
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.comboBoxEditBlendMode);
            this.Controls.Add(this.labelControlBlendMode);
            this.Controls.Add(this.spinEditBlurStrength);
            this.Controls.Add(this.trackBarControlBlurStrength);
            this.Controls.Add(this.spinEditBlurRadius);
            this.Controls.Add(this.trackBarControlBlurRadius);
            this.Controls.Add(this.labelControlBlurStrength);
            this.Controls.Add(this.labelControlBlurRadius);
            this.Controls.Add(this.spinEditInnerAltitude);
            this.Controls.Add(this.trackBarControlInnerAltitude);
            this.Controls.Add(this.spinEditInnerRadius);
            this.Controls.Add(this.trackBarControlInnerRadius);
            this.Controls.Add(this.spinEditOuterAltitude);
            this.Controls.Add(this.trackBarControlOuterAltitude);
            this.Controls.Add(this.labelControlInnerAltitude);
            this.Controls.Add(this.labelControlInnerRadius);
            this.Controls.Add(this.labelControlOuterAltitude);
            this.Controls.Add(this.spinEditOuterRadius);
            this.Controls.Add(this.trackBarControlOuterRadius);
            this.Controls.Add(this.spinEditYCenter);
            this.Controls.Add(this.trackBarControlYCenter);
            this.Controls.Add(this.spinEditXCenter);
            this.Controls.Add(this.trackBarControlXCenter);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlOuterRadius);
            this.Controls.Add(this.labelControlYCenter);
            this.Controls.Add(this.labelControlXCenter);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformModifierCrater";
            this.Text = "Crater";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierCrater_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierCrater_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierCrater_Load);
            this.Shown += new System.EventHandler(this.xformModifierCrater_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlXCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditXCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlYCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditYCenter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOuterRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOuterRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOuterRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInnerAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlInnerAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlInnerAltitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditInnerRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlInnerRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlInnerRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOuterAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOuterAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOuterAltitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlurStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlurRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendMode.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
