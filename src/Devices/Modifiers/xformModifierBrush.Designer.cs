namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierBrush
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControlBrushSource;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBrushSource;
        private DevExpress.XtraEditors.LabelControl labelControlBrushFilespec;
        private DevExpress.XtraEditors.ButtonEdit buttonEditBrushFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlTerrainStackIndex;
        private DevExpress.XtraEditors.SpinEdit spinEditTerrainStackIndex;
        private DevExpress.XtraEditors.LabelControl labelControlBlendType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBlendType;
        private DevExpress.XtraEditors.LabelControl labelControlLocationX;
        private DevExpress.XtraEditors.SpinEdit spinEditLocationX;
        private DevExpress.XtraEditors.LabelControl labelControlLocationY;
        private DevExpress.XtraEditors.SpinEdit spinEditLocationY;
        private DevExpress.XtraEditors.LabelControl labelControlLocationH;
        private DevExpress.XtraEditors.SpinEdit spinEditLocationH;
        private DevExpress.XtraEditors.LabelControl labelControlScaleX;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlScaleX;
        private DevExpress.XtraEditors.SpinEdit spinEditScaleX;
        private DevExpress.XtraEditors.LabelControl labelControlScaleY;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlScaleY;
        private DevExpress.XtraEditors.SpinEdit spinEditScaleY;
        private DevExpress.XtraEditors.LabelControl labelControlScaleH;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlScaleH;
        private DevExpress.XtraEditors.SpinEdit spinEditScaleH;
        private DevExpress.XtraEditors.LabelControl labelControlRotation;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlRotation;
        private DevExpress.XtraEditors.SpinEdit spinEditRotation;
        private DevExpress.XtraEditors.LabelControl labelControlEdgeBlend;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlEdgeBlend;
        private DevExpress.XtraEditors.SpinEdit spinEditEdgeBlend;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlBuild;
        private QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap xucPreviewBitmapMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControlBrushSource = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditBrushSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlBrushFilespec = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditBrushFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlTerrainStackIndex = new DevExpress.XtraEditors.LabelControl();
            this.spinEditTerrainStackIndex = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlBlendType = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditBlendType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlLocationX = new DevExpress.XtraEditors.LabelControl();
            this.spinEditLocationX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlLocationY = new DevExpress.XtraEditors.LabelControl();
            this.spinEditLocationY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlLocationH = new DevExpress.XtraEditors.LabelControl();
            this.spinEditLocationH = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlScaleX = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlScaleX = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditScaleX = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlScaleY = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlScaleY = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditScaleY = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlScaleH = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlScaleH = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditScaleH = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlRotation = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlRotation = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditRotation = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlEdgeBlend = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlEdgeBlend = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditEdgeBlend = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControlBuild = new DevExpress.XtraEditors.ProgressBarControl();
            this.xucPreviewBitmapMain = new QUAMERA.HMES.WinForms.Preview.xUCPreviewDatamap();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBrushSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditBrushFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTerrainStackIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRotation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeBlend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeBlend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEdgeBlend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // labelControlBrushSource
            //
            this.labelControlBrushSource.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBrushSource.Location = new System.Drawing.Point(796, 22);
            this.labelControlBrushSource.Name = "labelControlBrushSource";
            this.labelControlBrushSource.Size = new System.Drawing.Size(69, 15);
            this.labelControlBrushSource.TabIndex = 10;
            this.labelControlBrushSource.Text = "Source:";
            //
            // comboBoxEditBrushSource
            //
            this.comboBoxEditBrushSource.Location = new System.Drawing.Point(871, 20);
            this.comboBoxEditBrushSource.Name = "comboBoxEditBrushSource";
            this.comboBoxEditBrushSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBrushSource.Size = new System.Drawing.Size(263, 20);
            this.comboBoxEditBrushSource.TabIndex = 11;
            this.comboBoxEditBrushSource.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBrushSource_SelectedIndexChanged);
            this.comboBoxEditBrushSource.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlBrushFilespec
            //
            this.labelControlBrushFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBrushFilespec.Location = new System.Drawing.Point(796, 51);
            this.labelControlBrushFilespec.Name = "labelControlBrushFilespec";
            this.labelControlBrushFilespec.Size = new System.Drawing.Size(69, 15);
            this.labelControlBrushFilespec.TabIndex = 12;
            this.labelControlBrushFilespec.Text = "File:";
            //
            // buttonEditBrushFilespec
            //
            this.buttonEditBrushFilespec.Location = new System.Drawing.Point(871, 49);
            this.buttonEditBrushFilespec.Name = "buttonEditBrushFilespec";
            this.buttonEditBrushFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditBrushFilespec.Size = new System.Drawing.Size(369, 20);
            this.buttonEditBrushFilespec.TabIndex = 13;
            this.buttonEditBrushFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditBrushFilespec_ButtonClick);
            this.buttonEditBrushFilespec.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlTerrainStackIndex
            //
            this.labelControlTerrainStackIndex.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTerrainStackIndex.Location = new System.Drawing.Point(796, 80);
            this.labelControlTerrainStackIndex.Name = "labelControlTerrainStackIndex";
            this.labelControlTerrainStackIndex.Size = new System.Drawing.Size(69, 15);
            this.labelControlTerrainStackIndex.TabIndex = 14;
            this.labelControlTerrainStackIndex.Text = "Stack item:";
            //
            // spinEditTerrainStackIndex
            //
            this.spinEditTerrainStackIndex.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditTerrainStackIndex.Location = new System.Drawing.Point(871, 78);
            this.spinEditTerrainStackIndex.Name = "spinEditTerrainStackIndex";
            this.spinEditTerrainStackIndex.Size = new System.Drawing.Size(100, 20);
            this.spinEditTerrainStackIndex.TabIndex = 15;
            this.spinEditTerrainStackIndex.ValueChanged += new System.EventHandler(this.spinEditTerrainStackIndex_ValueChanged);
            this.spinEditTerrainStackIndex.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlBlendType
            //
            this.labelControlBlendType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlendType.Location = new System.Drawing.Point(796, 109);
            this.labelControlBlendType.Name = "labelControlBlendType";
            this.labelControlBlendType.Size = new System.Drawing.Size(69, 15);
            this.labelControlBlendType.TabIndex = 16;
            this.labelControlBlendType.Text = "Blend:";
            //
            // comboBoxEditBlendType
            //
            this.comboBoxEditBlendType.Location = new System.Drawing.Point(871, 107);
            this.comboBoxEditBlendType.Name = "comboBoxEditBlendType";
            this.comboBoxEditBlendType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditBlendType.Size = new System.Drawing.Size(263, 20);
            this.comboBoxEditBlendType.TabIndex = 17;
            this.comboBoxEditBlendType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBlendType_SelectedIndexChanged);
            this.comboBoxEditBlendType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlLocationX
            //
            this.labelControlLocationX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLocationX.Location = new System.Drawing.Point(796, 138);
            this.labelControlLocationX.Name = "labelControlLocationX";
            this.labelControlLocationX.Size = new System.Drawing.Size(69, 15);
            this.labelControlLocationX.TabIndex = 18;
            this.labelControlLocationX.Text = "Location X:";
            //
            // spinEditLocationX
            //
            this.spinEditLocationX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditLocationX.Location = new System.Drawing.Point(871, 136);
            this.spinEditLocationX.Name = "spinEditLocationX";
            this.spinEditLocationX.Size = new System.Drawing.Size(100, 20);
            this.spinEditLocationX.TabIndex = 19;
            this.spinEditLocationX.ValueChanged += new System.EventHandler(this.spinEditLocationX_ValueChanged);
            this.spinEditLocationX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlLocationY
            //
            this.labelControlLocationY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLocationY.Location = new System.Drawing.Point(796, 167);
            this.labelControlLocationY.Name = "labelControlLocationY";
            this.labelControlLocationY.Size = new System.Drawing.Size(69, 15);
            this.labelControlLocationY.TabIndex = 20;
            this.labelControlLocationY.Text = "Location Y:";
            //
            // spinEditLocationY
            //
            this.spinEditLocationY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditLocationY.Location = new System.Drawing.Point(871, 165);
            this.spinEditLocationY.Name = "spinEditLocationY";
            this.spinEditLocationY.Size = new System.Drawing.Size(100, 20);
            this.spinEditLocationY.TabIndex = 21;
            this.spinEditLocationY.ValueChanged += new System.EventHandler(this.spinEditLocationY_ValueChanged);
            this.spinEditLocationY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlLocationH
            //
            this.labelControlLocationH.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLocationH.Location = new System.Drawing.Point(796, 196);
            this.labelControlLocationH.Name = "labelControlLocationH";
            this.labelControlLocationH.Size = new System.Drawing.Size(69, 15);
            this.labelControlLocationH.TabIndex = 22;
            this.labelControlLocationH.Text = "Height:";
            //
            // spinEditLocationH
            //
            this.spinEditLocationH.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditLocationH.Location = new System.Drawing.Point(871, 194);
            this.spinEditLocationH.Name = "spinEditLocationH";
            this.spinEditLocationH.Size = new System.Drawing.Size(100, 20);
            this.spinEditLocationH.TabIndex = 23;
            this.spinEditLocationH.ValueChanged += new System.EventHandler(this.spinEditLocationH_ValueChanged);
            this.spinEditLocationH.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlScaleX
            //
            this.labelControlScaleX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleX.Location = new System.Drawing.Point(796, 225);
            this.labelControlScaleX.Name = "labelControlScaleX";
            this.labelControlScaleX.Size = new System.Drawing.Size(69, 15);
            this.labelControlScaleX.TabIndex = 24;
            this.labelControlScaleX.Text = "Scale X:";
            //
            // trackBarControlScaleX
            //
            this.trackBarControlScaleX.EditValue = null;
            this.trackBarControlScaleX.Location = new System.Drawing.Point(871, 221);
            this.trackBarControlScaleX.Name = "trackBarControlScaleX";
            this.trackBarControlScaleX.Properties.AutoSize = false;
            this.trackBarControlScaleX.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlScaleX.TabIndex = 25;
            this.trackBarControlScaleX.ValueChanged += new System.EventHandler(this.trackBarControlScaleX_ValueChanged);
            this.trackBarControlScaleX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditScaleX
            //
            this.spinEditScaleX.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditScaleX.Location = new System.Drawing.Point(1140, 223);
            this.spinEditScaleX.Name = "spinEditScaleX";
            this.spinEditScaleX.Size = new System.Drawing.Size(100, 20);
            this.spinEditScaleX.TabIndex = 26;
            this.spinEditScaleX.ValueChanged += new System.EventHandler(this.spinEditScaleX_ValueChanged);
            this.spinEditScaleX.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlScaleY
            //
            this.labelControlScaleY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleY.Location = new System.Drawing.Point(796, 254);
            this.labelControlScaleY.Name = "labelControlScaleY";
            this.labelControlScaleY.Size = new System.Drawing.Size(69, 15);
            this.labelControlScaleY.TabIndex = 27;
            this.labelControlScaleY.Text = "Scale Y:";
            //
            // trackBarControlScaleY
            //
            this.trackBarControlScaleY.EditValue = null;
            this.trackBarControlScaleY.Location = new System.Drawing.Point(871, 250);
            this.trackBarControlScaleY.Name = "trackBarControlScaleY";
            this.trackBarControlScaleY.Properties.AutoSize = false;
            this.trackBarControlScaleY.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlScaleY.TabIndex = 28;
            this.trackBarControlScaleY.ValueChanged += new System.EventHandler(this.trackBarControlScaleY_ValueChanged);
            this.trackBarControlScaleY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditScaleY
            //
            this.spinEditScaleY.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditScaleY.Location = new System.Drawing.Point(1140, 252);
            this.spinEditScaleY.Name = "spinEditScaleY";
            this.spinEditScaleY.Size = new System.Drawing.Size(100, 20);
            this.spinEditScaleY.TabIndex = 29;
            this.spinEditScaleY.ValueChanged += new System.EventHandler(this.spinEditScaleY_ValueChanged);
            this.spinEditScaleY.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlScaleH
            //
            this.labelControlScaleH.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlScaleH.Location = new System.Drawing.Point(796, 283);
            this.labelControlScaleH.Name = "labelControlScaleH";
            this.labelControlScaleH.Size = new System.Drawing.Size(69, 15);
            this.labelControlScaleH.TabIndex = 30;
            this.labelControlScaleH.Text = "Scale H:";
            //
            // trackBarControlScaleH
            //
            this.trackBarControlScaleH.EditValue = null;
            this.trackBarControlScaleH.Location = new System.Drawing.Point(871, 279);
            this.trackBarControlScaleH.Name = "trackBarControlScaleH";
            this.trackBarControlScaleH.Properties.AutoSize = false;
            this.trackBarControlScaleH.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlScaleH.TabIndex = 31;
            this.trackBarControlScaleH.ValueChanged += new System.EventHandler(this.trackBarControlScaleH_ValueChanged);
            this.trackBarControlScaleH.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditScaleH
            //
            this.spinEditScaleH.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditScaleH.Location = new System.Drawing.Point(1140, 281);
            this.spinEditScaleH.Name = "spinEditScaleH";
            this.spinEditScaleH.Size = new System.Drawing.Size(100, 20);
            this.spinEditScaleH.TabIndex = 32;
            this.spinEditScaleH.ValueChanged += new System.EventHandler(this.spinEditScaleH_ValueChanged);
            this.spinEditScaleH.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlRotation
            //
            this.labelControlRotation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRotation.Location = new System.Drawing.Point(796, 312);
            this.labelControlRotation.Name = "labelControlRotation";
            this.labelControlRotation.Size = new System.Drawing.Size(69, 15);
            this.labelControlRotation.TabIndex = 33;
            this.labelControlRotation.Text = "Rotation:";
            //
            // trackBarControlRotation
            //
            this.trackBarControlRotation.EditValue = null;
            this.trackBarControlRotation.Location = new System.Drawing.Point(871, 308);
            this.trackBarControlRotation.Name = "trackBarControlRotation";
            this.trackBarControlRotation.Properties.AutoSize = false;
            this.trackBarControlRotation.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlRotation.TabIndex = 34;
            this.trackBarControlRotation.ValueChanged += new System.EventHandler(this.trackBarControlRotation_ValueChanged);
            this.trackBarControlRotation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditRotation
            //
            this.spinEditRotation.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditRotation.Location = new System.Drawing.Point(1140, 310);
            this.spinEditRotation.Name = "spinEditRotation";
            this.spinEditRotation.Size = new System.Drawing.Size(100, 20);
            this.spinEditRotation.TabIndex = 35;
            this.spinEditRotation.ValueChanged += new System.EventHandler(this.spinEditRotation_ValueChanged);
            this.spinEditRotation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // labelControlEdgeBlend
            //
            this.labelControlEdgeBlend.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlEdgeBlend.Location = new System.Drawing.Point(796, 341);
            this.labelControlEdgeBlend.Name = "labelControlEdgeBlend";
            this.labelControlEdgeBlend.Size = new System.Drawing.Size(69, 15);
            this.labelControlEdgeBlend.TabIndex = 36;
            this.labelControlEdgeBlend.Text = "Edge blend:";
            //
            // trackBarControlEdgeBlend
            //
            this.trackBarControlEdgeBlend.EditValue = null;
            this.trackBarControlEdgeBlend.Location = new System.Drawing.Point(871, 337);
            this.trackBarControlEdgeBlend.Name = "trackBarControlEdgeBlend";
            this.trackBarControlEdgeBlend.Properties.AutoSize = false;
            this.trackBarControlEdgeBlend.Size = new System.Drawing.Size(263, 23);
            this.trackBarControlEdgeBlend.TabIndex = 37;
            this.trackBarControlEdgeBlend.ValueChanged += new System.EventHandler(this.trackBarControlEdgeBlend_ValueChanged);
            this.trackBarControlEdgeBlend.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // spinEditEdgeBlend
            //
            this.spinEditEdgeBlend.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEditEdgeBlend.Location = new System.Drawing.Point(1140, 339);
            this.spinEditEdgeBlend.Name = "spinEditEdgeBlend";
            this.spinEditEdgeBlend.Size = new System.Drawing.Size(100, 20);
            this.spinEditEdgeBlend.TabIndex = 38;
            this.spinEditEdgeBlend.ValueChanged += new System.EventHandler(this.spinEditEdgeBlend_ValueChanged);
            this.spinEditEdgeBlend.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonOK
            //
            this.simpleButtonOK.Location = new System.Drawing.Point(1285, 18);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 39;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonCancel
            //
            this.simpleButtonCancel.Location = new System.Drawing.Point(1285, 47);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 40;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonReset
            //
            this.simpleButtonReset.Location = new System.Drawing.Point(1285, 192);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 41;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // simpleButtonDefault
            //
            this.simpleButtonDefault.Location = new System.Drawing.Point(1285, 221);
            this.simpleButtonDefault.Name = "simpleButtonDefault";
            this.simpleButtonDefault.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDefault.TabIndex = 42;
            this.simpleButtonDefault.Text = "Default";
            this.simpleButtonDefault.Click += new System.EventHandler(this.simpleButtonDefault_Click);
            this.simpleButtonDefault.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.control_HelpRequested);
            //
            // progressBarControlBuild
            //
            this.progressBarControlBuild.Location = new System.Drawing.Point(1285, 76);
            this.progressBarControlBuild.Name = "progressBarControlBuild";
            this.progressBarControlBuild.Size = new System.Drawing.Size(75, 13);
            this.progressBarControlBuild.TabIndex = 43;
            //
            // xucPreviewBitmapMain
            //
            this.xucPreviewBitmapMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewBitmapMain.Name = "xucPreviewBitmapMain";
            this.xucPreviewBitmapMain.Size = new System.Drawing.Size(772, 846);
            this.xucPreviewBitmapMain.TabIndex = 44;
            //
            // xformModifierBrush
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.labelControlBrushSource);
            this.Controls.Add(this.comboBoxEditBrushSource);
            this.Controls.Add(this.labelControlBrushFilespec);
            this.Controls.Add(this.buttonEditBrushFilespec);
            this.Controls.Add(this.labelControlTerrainStackIndex);
            this.Controls.Add(this.spinEditTerrainStackIndex);
            this.Controls.Add(this.labelControlBlendType);
            this.Controls.Add(this.comboBoxEditBlendType);
            this.Controls.Add(this.labelControlLocationX);
            this.Controls.Add(this.spinEditLocationX);
            this.Controls.Add(this.labelControlLocationY);
            this.Controls.Add(this.spinEditLocationY);
            this.Controls.Add(this.labelControlLocationH);
            this.Controls.Add(this.spinEditLocationH);
            this.Controls.Add(this.labelControlScaleX);
            this.Controls.Add(this.trackBarControlScaleX);
            this.Controls.Add(this.spinEditScaleX);
            this.Controls.Add(this.labelControlScaleY);
            this.Controls.Add(this.trackBarControlScaleY);
            this.Controls.Add(this.spinEditScaleY);
            this.Controls.Add(this.labelControlScaleH);
            this.Controls.Add(this.trackBarControlScaleH);
            this.Controls.Add(this.spinEditScaleH);
            this.Controls.Add(this.labelControlRotation);
            this.Controls.Add(this.trackBarControlRotation);
            this.Controls.Add(this.spinEditRotation);
            this.Controls.Add(this.labelControlEdgeBlend);
            this.Controls.Add(this.trackBarControlEdgeBlend);
            this.Controls.Add(this.spinEditEdgeBlend);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.progressBarControlBuild);
            this.Controls.Add(this.xucPreviewBitmapMain);
            this.Name = "xformModifierBrush";
            this.Text = "Brush";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierBrush_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierBrush_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierBrush_Load);
            this.Shown += new System.EventHandler(this.xformModifierBrush_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xformModifierBrush_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlBuild.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEdgeBlend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeBlend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlEdgeBlend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditScaleX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlScaleX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLocationX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTerrainStackIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditBrushFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBrushSource.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
