using DevExpress.XtraEditors;
using QUAMERA.HMES.WinForms.Preview;

namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierDozer
    {
        #region Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private xUCPreviewOpenGL xucPreviewOpenGLMain;

        private SimpleButton simpleButtonOK;
        private SimpleButton simpleButtonCancel;
        
        private SimpleButton simpleButtonCopy;
        private SimpleButton simpleButtonPaste;
        private SimpleButton simpleButtonReset;
        private SimpleButton simpleButtonDefault;
        
        private GroupControl groupControlShape;
        private ProgressBarControl progressBarControlBuild;
        private SpinEdit spinEditAltitude;
        private TrackBarControl trackBarControlAltitude;
        private LabelControl labelControlAltitude;
        private LabelControl labelControlType;
        private SpinEdit spinEditRotation;
        private TrackBarControl trackBarControlRotation;
        private LabelControl labelControlRotation;
        private SpinEdit spinEditSize2;
        private TrackBarControl trackBarControlSize2;
        private LabelControl labelControlSize2;
        private SpinEdit spinEditSize1;
        private TrackBarControl trackBarControlSize1;
        private LabelControl labelControlSize1;
        private SpinEdit spinEditOffsetY;
        private TrackBarControl trackBarControlOffsetY;
        private LabelControl labelControlOffsetY;
        private SpinEdit spinEditOffsetX;
        private TrackBarControl trackBarControlOffsetX;
        private LabelControl labelControlOffsetX;
        private ComboBoxEdit comboBoxEditType;
        private SpinEdit spinEditBlurRadius;
        private TrackBarControl trackBarControlBlurRadius;
        private LabelControl labelControlBlurRadius;
        private SpinEdit spinEditBlurStrength;
        private TrackBarControl trackBarControlBlurStrength;
        private LabelControl labelControlBlurStrength;
        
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

        #region Form initialization

        private void InitializeComponent()
        {
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlShape = new DevExpress.XtraEditors.GroupControl();
            this.trackBarControlAltitude = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditBlurStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBlurStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditAltitude = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlBlurStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAltitude = new DevExpress.XtraEditors.LabelControl();
            this.spinEditBlurRadius = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlBlurRadius = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlBlurRadius = new DevExpress.XtraEditors.LabelControl();
            this.spinEditRotation = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlRotation = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlRotation = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSize2 = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlSize2 = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlSize2 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditSize1 = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlSize1 = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlSize1 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditOffsetY = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlOffsetY = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlOffsetY = new DevExpress.XtraEditors.LabelControl();
            this.spinEditOffsetX = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlOffsetX = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControlOffsetX = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlType = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.xucPreviewOpenGLMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewOpenGL();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlShape)).BeginInit();
            this.groupControlShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlurStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAltitude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlurRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffsetY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffsetY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffsetX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffsetX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            this.SuspendLayout();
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
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new System.Drawing.Point(1285, 131);
            this.simpleButtonCopy.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 3;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(1285, 160);
            this.simpleButtonPaste.Name = "simpleButtonPaste";
            this.simpleButtonPaste.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonPaste.TabIndex = 4;
            this.simpleButtonPaste.Text = "Paste";
            this.simpleButtonPaste.Click += new System.EventHandler(this.simpleButtonPaste_Click);
            this.simpleButtonPaste.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonPaste_HelpRequested);
            // 
            // simpleButtonReset
            // 
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 195);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 5;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 224);
            this.simpleButtonDefault.Margin = new System.Windows.Forms.Padding(3, 3, 9, 9);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 6;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDefault_HelpRequested);
            // 
            // groupControlShape
            // 
            this.groupControlShape.Controls.Add(this.trackBarControlAltitude);
            this.groupControlShape.Controls.Add(this.spinEditBlurStrength);
            this.groupControlShape.Controls.Add(this.trackBarControlBlurStrength);
            this.groupControlShape.Controls.Add(this.spinEditAltitude);
            this.groupControlShape.Controls.Add(this.labelControlBlurStrength);
            this.groupControlShape.Controls.Add(this.labelControlAltitude);
            this.groupControlShape.Controls.Add(this.spinEditBlurRadius);
            this.groupControlShape.Controls.Add(this.trackBarControlBlurRadius);
            this.groupControlShape.Controls.Add(this.labelControlBlurRadius);
            this.groupControlShape.Controls.Add(this.spinEditRotation);
            this.groupControlShape.Controls.Add(this.trackBarControlRotation);
            this.groupControlShape.Controls.Add(this.labelControlRotation);
            this.groupControlShape.Controls.Add(this.spinEditSize2);
            this.groupControlShape.Controls.Add(this.trackBarControlSize2);
            this.groupControlShape.Controls.Add(this.labelControlSize2);
            this.groupControlShape.Controls.Add(this.spinEditSize1);
            this.groupControlShape.Controls.Add(this.trackBarControlSize1);
            this.groupControlShape.Controls.Add(this.labelControlSize1);
            this.groupControlShape.Controls.Add(this.spinEditOffsetY);
            this.groupControlShape.Controls.Add(this.trackBarControlOffsetY);
            this.groupControlShape.Controls.Add(this.labelControlOffsetY);
            this.groupControlShape.Controls.Add(this.spinEditOffsetX);
            this.groupControlShape.Controls.Add(this.trackBarControlOffsetX);
            this.groupControlShape.Controls.Add(this.labelControlOffsetX);
            this.groupControlShape.Controls.Add(this.comboBoxEditType);
            this.groupControlShape.Controls.Add(this.labelControlType);
            this.groupControlShape.Location = new System.Drawing.Point(820, 18);
            this.groupControlShape.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.groupControlShape.Name = "groupControlShape";
            this.groupControlShape.Size = new System.Drawing.Size(443, 292);
            this.groupControlShape.TabIndex = 8;
            this.groupControlShape.Text = "Shape";
            // 
            // trackBarControlAltitude
            // 
            this.trackBarControlAltitude.EditValue = null;
            this.trackBarControlAltitude.Location = new System.Drawing.Point(86, 55);
            this.trackBarControlAltitude.Name = "trackBarControlAltitude";
            this.trackBarControlAltitude.Properties.AutoSize = false;
            // 
            // trackBarControlAltitude.Properties
            // 
            this.trackBarControlAltitude.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlAltitude.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlAltitude.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlAltitude.TabIndex = 3;
            this.trackBarControlAltitude.ValueChanged += new System.EventHandler(this.trackBarControlAltitude_ValueChanged);
            this.trackBarControlAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlAltitude_HelpRequested);
            // 
            // spinEditBlurStrength
            // 
            this.spinEditBlurStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBlurStrength.Location = new System.Drawing.Point(363, 260);
            this.spinEditBlurStrength.Name = "spinEditBlurStrength";
            this.spinEditBlurStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBlurStrength.Size = new System.Drawing.Size(69, 20);
            this.spinEditBlurStrength.TabIndex = 25;
            this.spinEditBlurStrength.ValueChanged += new System.EventHandler(this.spinEditBlurStrength_ValueChanged);
            this.spinEditBlurStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBlurStrength_HelpRequested);
            // 
            // trackBarControlBlurStrength
            // 
            this.trackBarControlBlurStrength.EditValue = null;
            this.trackBarControlBlurStrength.Location = new System.Drawing.Point(86, 258);
            this.trackBarControlBlurStrength.Name = "trackBarControlBlurStrength";
            this.trackBarControlBlurStrength.Properties.AutoSize = false;
            // 
            // trackBarControlBlurStrength.Properties
            // 
            this.trackBarControlBlurStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBlurStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBlurStrength.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlBlurStrength.TabIndex = 24;
            this.trackBarControlBlurStrength.ValueChanged += new System.EventHandler(this.trackBarControlBlurStrength_ValueChanged);
            this.trackBarControlBlurStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBlurStrength_HelpRequested);
            // 
            // spinEditAltitude
            // 
            this.spinEditAltitude.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditAltitude.Location = new System.Drawing.Point(363, 56);
            this.spinEditAltitude.Name = "spinEditAltitude";
            this.spinEditAltitude.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditAltitude.Size = new System.Drawing.Size(69, 20);
            this.spinEditAltitude.TabIndex = 4;
            this.spinEditAltitude.ValueChanged += new System.EventHandler(this.spinEditAltitude_ValueChanged);
            this.spinEditAltitude.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditAltitude_HelpRequested);
            // 
            // labelControlBlurStrength
            // 
            this.labelControlBlurStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlurStrength.Location = new System.Drawing.Point(11, 262);
            this.labelControlBlurStrength.Name = "labelControlBlurStrength";
            this.labelControlBlurStrength.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlurStrength.TabIndex = 23;
            this.labelControlBlurStrength.Text = "Blur strength:";
            // 
            // labelControlAltitude
            // 
            this.labelControlAltitude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAltitude.Location = new System.Drawing.Point(11, 58);
            this.labelControlAltitude.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlAltitude.Name = "labelControlAltitude";
            this.labelControlAltitude.Size = new System.Drawing.Size(69, 15);
            this.labelControlAltitude.TabIndex = 2;
            this.labelControlAltitude.Text = "Altitude:";
            // 
            // spinEditBlurRadius
            // 
            this.spinEditBlurRadius.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditBlurRadius.Location = new System.Drawing.Point(363, 231);
            this.spinEditBlurRadius.Name = "spinEditBlurRadius";
            this.spinEditBlurRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditBlurRadius.Size = new System.Drawing.Size(69, 20);
            this.spinEditBlurRadius.TabIndex = 22;
            this.spinEditBlurRadius.ValueChanged += new System.EventHandler(this.spinEditBlurRadius_ValueChanged);
            this.spinEditBlurRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditBlurRadius_HelpRequested);
            // 
            // trackBarControlBlurRadius
            // 
            this.trackBarControlBlurRadius.EditValue = null;
            this.trackBarControlBlurRadius.Location = new System.Drawing.Point(86, 229);
            this.trackBarControlBlurRadius.Name = "trackBarControlBlurRadius";
            this.trackBarControlBlurRadius.Properties.AutoSize = false;
            // 
            // trackBarControlBlurRadius.Properties
            // 
            this.trackBarControlBlurRadius.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlBlurRadius.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlBlurRadius.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlBlurRadius.TabIndex = 21;
            this.trackBarControlBlurRadius.ValueChanged += new System.EventHandler(this.trackBarControlBlurRadius_ValueChanged);
            this.trackBarControlBlurRadius.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlBlurRadius_HelpRequested);
            // 
            // labelControlBlurRadius
            // 
            this.labelControlBlurRadius.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlurRadius.Location = new System.Drawing.Point(11, 233);
            this.labelControlBlurRadius.Name = "labelControlBlurRadius";
            this.labelControlBlurRadius.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlurRadius.TabIndex = 20;
            this.labelControlBlurRadius.Text = "Blur radius:";
            // 
            // spinEditRotation
            // 
            this.spinEditRotation.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditRotation.Location = new System.Drawing.Point(363, 202);
            this.spinEditRotation.Name = "spinEditRotation";
            this.spinEditRotation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRotation.Size = new System.Drawing.Size(69, 20);
            this.spinEditRotation.TabIndex = 19;
            this.spinEditRotation.ValueChanged += new System.EventHandler(this.spinEditRotation_ValueChanged);
            this.spinEditRotation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditRotation_HelpRequested);
            // 
            // trackBarControlRotation
            // 
            this.trackBarControlRotation.EditValue = null;
            this.trackBarControlRotation.Location = new System.Drawing.Point(86, 200);
            this.trackBarControlRotation.Name = "trackBarControlRotation";
            this.trackBarControlRotation.Properties.AutoSize = false;
            // 
            // trackBarControlRotation.Properties
            // 
            this.trackBarControlRotation.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlRotation.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlRotation.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlRotation.TabIndex = 18;
            this.trackBarControlRotation.ValueChanged += new System.EventHandler(this.trackBarControlRotation_ValueChanged);
            this.trackBarControlRotation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlRotation_HelpRequested);
            // 
            // labelControlRotation
            // 
            this.labelControlRotation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRotation.Location = new System.Drawing.Point(11, 204);
            this.labelControlRotation.Name = "labelControlRotation";
            this.labelControlRotation.Size = new System.Drawing.Size(69, 15);
            this.labelControlRotation.TabIndex = 17;
            this.labelControlRotation.Text = "Rotation:";
            // 
            // spinEditSize2
            // 
            this.spinEditSize2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSize2.Location = new System.Drawing.Point(363, 173);
            this.spinEditSize2.Name = "spinEditSize2";
            this.spinEditSize2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSize2.Size = new System.Drawing.Size(69, 20);
            this.spinEditSize2.TabIndex = 16;
            this.spinEditSize2.ValueChanged += new System.EventHandler(this.spinEditSize2_ValueChanged);
            this.spinEditSize2.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSize2_HelpRequested);
            // 
            // trackBarControlSize2
            // 
            this.trackBarControlSize2.EditValue = null;
            this.trackBarControlSize2.Location = new System.Drawing.Point(86, 171);
            this.trackBarControlSize2.Name = "trackBarControlSize2";
            this.trackBarControlSize2.Properties.AutoSize = false;
            // 
            // trackBarControlSize2.Properties
            // 
            this.trackBarControlSize2.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSize2.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSize2.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlSize2.TabIndex = 15;
            this.trackBarControlSize2.ValueChanged += new System.EventHandler(this.trackBarControlSize2_ValueChanged);
            this.trackBarControlSize2.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSize2_HelpRequested);
            // 
            // labelControlSize2
            // 
            this.labelControlSize2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSize2.Location = new System.Drawing.Point(11, 175);
            this.labelControlSize2.Name = "labelControlSize2";
            this.labelControlSize2.Size = new System.Drawing.Size(69, 15);
            this.labelControlSize2.TabIndex = 14;
            this.labelControlSize2.Text = "Size 2:";
            // 
            // spinEditSize1
            // 
            this.spinEditSize1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSize1.Location = new System.Drawing.Point(363, 144);
            this.spinEditSize1.Name = "spinEditSize1";
            this.spinEditSize1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSize1.Size = new System.Drawing.Size(69, 20);
            this.spinEditSize1.TabIndex = 13;
            this.spinEditSize1.ValueChanged += new System.EventHandler(this.spinEditSize1_ValueChanged);
            this.spinEditSize1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditSize1_HelpRequested);
            // 
            // trackBarControlSize1
            // 
            this.trackBarControlSize1.EditValue = null;
            this.trackBarControlSize1.Location = new System.Drawing.Point(86, 142);
            this.trackBarControlSize1.Name = "trackBarControlSize1";
            this.trackBarControlSize1.Properties.AutoSize = false;
            // 
            // trackBarControlSize1.Properties
            // 
            this.trackBarControlSize1.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSize1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSize1.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlSize1.TabIndex = 12;
            this.trackBarControlSize1.ValueChanged += new System.EventHandler(this.trackBarControlSize1_ValueChanged);
            this.trackBarControlSize1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlSize1_HelpRequested);
            // 
            // labelControlSize1
            // 
            this.labelControlSize1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSize1.Location = new System.Drawing.Point(11, 146);
            this.labelControlSize1.Name = "labelControlSize1";
            this.labelControlSize1.Size = new System.Drawing.Size(69, 15);
            this.labelControlSize1.TabIndex = 11;
            this.labelControlSize1.Text = "Size 1:";
            // 
            // spinEditOffsetY
            // 
            this.spinEditOffsetY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOffsetY.Location = new System.Drawing.Point(363, 115);
            this.spinEditOffsetY.Name = "spinEditOffsetY";
            this.spinEditOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOffsetY.Size = new System.Drawing.Size(69, 20);
            this.spinEditOffsetY.TabIndex = 10;
            this.spinEditOffsetY.ValueChanged += new System.EventHandler(this.spinEditOffsetY_ValueChanged);
            this.spinEditOffsetY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditOffsetY_HelpRequested);
            // 
            // trackBarControlOffsetY
            // 
            this.trackBarControlOffsetY.EditValue = null;
            this.trackBarControlOffsetY.Location = new System.Drawing.Point(86, 113);
            this.trackBarControlOffsetY.Name = "trackBarControlOffsetY";
            this.trackBarControlOffsetY.Properties.AutoSize = false;
            // 
            // trackBarControlOffsetY.Properties
            // 
            this.trackBarControlOffsetY.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlOffsetY.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlOffsetY.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlOffsetY.TabIndex = 9;
            this.trackBarControlOffsetY.ValueChanged += new System.EventHandler(this.trackBarControlOffsetY_ValueChanged);
            this.trackBarControlOffsetY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlOffsetY_HelpRequested);
            // 
            // labelControlOffsetY
            // 
            this.labelControlOffsetY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOffsetY.Location = new System.Drawing.Point(11, 117);
            this.labelControlOffsetY.Name = "labelControlOffsetY";
            this.labelControlOffsetY.Size = new System.Drawing.Size(69, 15);
            this.labelControlOffsetY.TabIndex = 8;
            this.labelControlOffsetY.Text = "Offset Y:";
            // 
            // spinEditOffsetX
            // 
            this.spinEditOffsetX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOffsetX.Location = new System.Drawing.Point(363, 86);
            this.spinEditOffsetX.Name = "spinEditOffsetX";
            this.spinEditOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOffsetX.Size = new System.Drawing.Size(69, 20);
            this.spinEditOffsetX.TabIndex = 7;
            this.spinEditOffsetX.ValueChanged += new System.EventHandler(this.spinEditOffsetX_ValueChanged);
            this.spinEditOffsetX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditOffsetX_HelpRequested);
            // 
            // trackBarControlOffsetX
            // 
            this.trackBarControlOffsetX.EditValue = null;
            this.trackBarControlOffsetX.Location = new System.Drawing.Point(86, 84);
            this.trackBarControlOffsetX.Name = "trackBarControlOffsetX";
            this.trackBarControlOffsetX.Properties.AutoSize = false;
            // 
            // trackBarControlOffsetX.Properties
            // 
            this.trackBarControlOffsetX.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlOffsetX.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlOffsetX.Size = new System.Drawing.Size(271, 23);
            this.trackBarControlOffsetX.TabIndex = 6;
            this.trackBarControlOffsetX.ValueChanged += new System.EventHandler(this.trackBarControlOffsetX_ValueChanged);
            this.trackBarControlOffsetX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlOffsetX_HelpRequested);
            // 
            // labelControlOffsetX
            // 
            this.labelControlOffsetX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOffsetX.Location = new System.Drawing.Point(11, 88);
            this.labelControlOffsetX.Name = "labelControlOffsetX";
            this.labelControlOffsetX.Size = new System.Drawing.Size(69, 15);
            this.labelControlOffsetX.TabIndex = 5;
            this.labelControlOffsetX.Text = "Offset X:";
            // 
            // comboBoxEditType
            // 
            this.comboBoxEditType.Location = new System.Drawing.Point(86, 29);
            this.comboBoxEditType.Name = "comboBoxEditType";
            this.comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditType.Size = new System.Drawing.Size(150, 20);
            this.comboBoxEditType.TabIndex = 1;
            this.comboBoxEditType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditType_SelectedIndexChanged);
            // 
            // labelControlType
            // 
            this.labelControlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlType.Location = new System.Drawing.Point(11, 31);
            this.labelControlType.Margin = new System.Windows.Forms.Padding(9, 9, 3, 3);
            this.labelControlType.Name = "labelControlType";
            this.labelControlType.Size = new System.Drawing.Size(69, 15);
            this.labelControlType.TabIndex = 0;
            this.labelControlType.Text = "Type:";
            // 
            // progressBarControlBuild
            // 
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 85);
            this.progressBarControlBuild.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 2;
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 7;
            // 
            // xformModifierDozer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.groupControlShape);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformModifierDozer";
            this.Text = "Dozer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierDozer_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierDozer_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierDozer_Load);
            this.Shown += new System.EventHandler(this.xformModifierDozer_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlShape)).EndInit();
            this.groupControlShape.ResumeLayout(false);
            this.groupControlShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlAltitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlurStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditAltitude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBlurRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlBlurRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffsetY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffsetX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
