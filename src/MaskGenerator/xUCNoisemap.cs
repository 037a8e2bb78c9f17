/*
 * A fixed-layout DevExpress panel of editors for noise-map settings: an X/Y offset pair with a
 * "x10" check and a "Zero" button, a seed with "Randomize" and a per-Detail re-seed option, a type
 * list, and eight rows that each pair a track bar with a spin editor. The class only creates and
 * positions these controls. It attaches no handlers and has no logic of its own, so the editors'
 * EditValue properties are the only state it holds.
 */
namespace QUAMERA.HMES.MaskGenerator
{
    internal class xUCNoisemap : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public xUCNoisemap()
        {
            // This must run before any control field is read, because it creates every editor;
            // until then they are all null.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check covers the usual case where the container was never created. When
            // disposing is false, the call comes from the finalizer, and managed objects must not
            // be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls that InitializeComponent added to
            // Controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlOffsetXY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOffsetX = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOffsetY = new DevExpress.XtraEditors.LabelControl();
            this.spinEditOffsetY = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditOffsetX = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButtonOffsetXYZero = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditOffsetXY10 = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlType = new DevExpress.XtraEditors.LabelControl();
            this.checkEditReseed = new DevExpress.XtraEditors.CheckEdit();
            this.spinEditSeed = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlSeed = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonRandomSeed = new DevExpress.XtraEditors.SimpleButton();
            this.trackBarControlSize = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditSize = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlOutputOffset = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlGain = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlDensity = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlShape = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlRoughness = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlDetail = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlLayout = new DevExpress.XtraEditors.TrackBarControl();
            this.imageComboBoxEditShape = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.spinEditOutputOffset = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditGain = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlLayout = new DevExpress.XtraEditors.LabelControl();
            this.spinEditDensity = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditRoughness = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditDetail = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditLayout = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlGain = new DevExpress.XtraEditors.LabelControl();
            this.labelControlShape = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDensity = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDetail = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRoughness = new DevExpress.XtraEditors.LabelControl();
            this.labelControlOutputOffset = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSize = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOffsetXY10.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReseed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutputOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutputOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRoughness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRoughness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLayout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOutputOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDensity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRoughness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDetail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLayout.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlOffsetXY
            // 
            this.labelControlOffsetXY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlOffsetXY.Location = new System.Drawing.Point(9, 12);
            this.labelControlOffsetXY.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlOffsetXY.Name = "labelControlOffsetXY";
            this.labelControlOffsetXY.Size = new System.Drawing.Size(43, 15);
            this.labelControlOffsetXY.TabIndex = 0;
            this.labelControlOffsetXY.Text = "Offset:";
            // 
            // labelControlOffsetX
            // 
            this.labelControlOffsetX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlOffsetX.Location = new System.Drawing.Point(57, 12);
            this.labelControlOffsetX.Name = "labelControlOffsetX";
            this.labelControlOffsetX.Size = new System.Drawing.Size(17, 15);
            this.labelControlOffsetX.TabIndex = 1;
            this.labelControlOffsetX.Text = "X:";
            // 
            // labelControlOffsetY
            // 
            this.labelControlOffsetY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlOffsetY.Location = new System.Drawing.Point(152, 12);
            this.labelControlOffsetY.Name = "labelControlOffsetY";
            this.labelControlOffsetY.Size = new System.Drawing.Size(17, 15);
            this.labelControlOffsetY.TabIndex = 3;
            this.labelControlOffsetY.Text = "Y:";
            // 
            // spinEditOffsetY
            // 
            this.spinEditOffsetY.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOffsetY.Location = new System.Drawing.Point(175, 10);
            this.spinEditOffsetY.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.spinEditOffsetY.Name = "spinEditOffsetY";
            this.spinEditOffsetY.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOffsetY.Size = new System.Drawing.Size(66, 20);
            this.spinEditOffsetY.TabIndex = 4;
            // 
            // spinEditOffsetX
            // 
            this.spinEditOffsetX.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOffsetX.Location = new System.Drawing.Point(80, 10);
            this.spinEditOffsetX.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.spinEditOffsetX.Name = "spinEditOffsetX";
            this.spinEditOffsetX.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOffsetX.Size = new System.Drawing.Size(66, 20);
            this.spinEditOffsetX.TabIndex = 2;
            // 
            // simpleButtonOffsetXYZero
            // 
            this.simpleButtonOffsetXYZero.Location = new System.Drawing.Point(293, 8);
            this.simpleButtonOffsetXYZero.Name = "simpleButtonOffsetXYZero";
            this.simpleButtonOffsetXYZero.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOffsetXYZero.TabIndex = 6;
            this.simpleButtonOffsetXYZero.Text = "Zero";
            // 
            // checkEditOffsetXY10
            // 
            this.checkEditOffsetXY10.Location = new System.Drawing.Point(247, 10);
            this.checkEditOffsetXY10.Name = "checkEditOffsetXY10";
            this.checkEditOffsetXY10.Properties.Caption = "x10";
            this.checkEditOffsetXY10.Size = new System.Drawing.Size(40, 20);
            this.checkEditOffsetXY10.TabIndex = 5;
            // 
            // comboBoxEditType
            // 
            this.comboBoxEditType.Location = new System.Drawing.Point(80, 87);
            this.comboBoxEditType.Name = "comboBoxEditType";
            this.comboBoxEditType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditType.Size = new System.Drawing.Size(161, 20);
            this.comboBoxEditType.TabIndex = 12;
            // 
            // labelControlType
            // 
            this.labelControlType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlType.Location = new System.Drawing.Point(9, 89);
            this.labelControlType.Name = "labelControlType";
            this.labelControlType.Size = new System.Drawing.Size(65, 15);
            this.labelControlType.TabIndex = 11;
            this.labelControlType.Text = "Type:";
            // 
            // checkEditReseed
            // 
            this.checkEditReseed.Location = new System.Drawing.Point(80, 62);
            this.checkEditReseed.Name = "checkEditReseed";
            this.checkEditReseed.Properties.Caption = "Re-seed each Detail level";
            this.checkEditReseed.Size = new System.Drawing.Size(148, 20);
            this.checkEditReseed.TabIndex = 10;
            // 
            // spinEditSeed
            // 
            this.spinEditSeed.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSeed.Location = new System.Drawing.Point(80, 36);
            this.spinEditSeed.Name = "spinEditSeed";
            this.spinEditSeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSeed.Size = new System.Drawing.Size(161, 20);
            this.spinEditSeed.TabIndex = 8;
            // 
            // labelControlSeed
            // 
            this.labelControlSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlSeed.Location = new System.Drawing.Point(9, 38);
            this.labelControlSeed.Name = "labelControlSeed";
            this.labelControlSeed.Size = new System.Drawing.Size(65, 15);
            this.labelControlSeed.TabIndex = 7;
            this.labelControlSeed.Text = "Seed:";
            // 
            // simpleButtonRandomSeed
            // 
            this.simpleButtonRandomSeed.Location = new System.Drawing.Point(247, 34);
            this.simpleButtonRandomSeed.Name = "simpleButtonRandomSeed";
            this.simpleButtonRandomSeed.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRandomSeed.TabIndex = 9;
            this.simpleButtonRandomSeed.Text = "Randomize";
            // 
            // trackBarControlSize
            // 
            this.trackBarControlSize.EditValue = null;
            this.trackBarControlSize.Location = new System.Drawing.Point(80, 113);
            this.trackBarControlSize.Name = "trackBarControlSize";
            this.trackBarControlSize.Properties.AutoSize = false;
            this.trackBarControlSize.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlSize.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlSize.Size = new System.Drawing.Size(306, 23);
            this.trackBarControlSize.TabIndex = 14;
            // 
            // spinEditSize
            // 
            this.spinEditSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditSize.Location = new System.Drawing.Point(392, 114);
            this.spinEditSize.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.spinEditSize.Name = "spinEditSize";
            this.spinEditSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditSize.Size = new System.Drawing.Size(69, 20);
            this.spinEditSize.TabIndex = 15;
            // 
            // trackBarControlOutputOffset
            // 
            this.trackBarControlOutputOffset.EditValue = null;
            this.trackBarControlOutputOffset.Location = new System.Drawing.Point(80, 295);
            this.trackBarControlOutputOffset.Name = "trackBarControlOutputOffset";
            this.trackBarControlOutputOffset.Properties.AutoSize = false;
            this.trackBarControlOutputOffset.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlOutputOffset.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlOutputOffset.Size = new System.Drawing.Size(306, 23);
            this.trackBarControlOutputOffset.TabIndex = 35;
            // 
            // trackBarControlGain
            // 
            this.trackBarControlGain.EditValue = null;
            this.trackBarControlGain.Location = new System.Drawing.Point(80, 269);
            this.trackBarControlGain.Name = "trackBarControlGain";
            this.trackBarControlGain.Properties.AutoSize = false;
            this.trackBarControlGain.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlGain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlGain.Size = new System.Drawing.Size(306, 23);
            this.trackBarControlGain.TabIndex = 32;
            // 
            // trackBarControlDensity
            // 
            this.trackBarControlDensity.EditValue = null;
            this.trackBarControlDensity.Location = new System.Drawing.Point(80, 243);
            this.trackBarControlDensity.Name = "trackBarControlDensity";
            this.trackBarControlDensity.Properties.AutoSize = false;
            this.trackBarControlDensity.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDensity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDensity.Size = new System.Drawing.Size(306, 23);
            this.trackBarControlDensity.TabIndex = 29;
            // 
            // trackBarControlShape
            // 
            this.trackBarControlShape.EditValue = null;
            this.trackBarControlShape.Location = new System.Drawing.Point(80, 217);
            this.trackBarControlShape.Name = "trackBarControlShape";
            this.trackBarControlShape.Properties.AutoSize = false;
            this.trackBarControlShape.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlShape.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlShape.Size = new System.Drawing.Size(306, 23);
            this.trackBarControlShape.TabIndex = 26;
            // 
            // trackBarControlRoughness
            // 
            this.trackBarControlRoughness.EditValue = null;
            this.trackBarControlRoughness.Location = new System.Drawing.Point(80, 191);
            this.trackBarControlRoughness.Name = "trackBarControlRoughness";
            this.trackBarControlRoughness.Properties.AutoSize = false;
            this.trackBarControlRoughness.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlRoughness.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlRoughness.Size = new System.Drawing.Size(306, 23);
            this.trackBarControlRoughness.TabIndex = 23;
            // 
            // trackBarControlDetail
            // 
            this.trackBarControlDetail.EditValue = null;
            this.trackBarControlDetail.Location = new System.Drawing.Point(80, 165);
            this.trackBarControlDetail.Name = "trackBarControlDetail";
            this.trackBarControlDetail.Properties.AutoSize = false;
            this.trackBarControlDetail.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlDetail.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlDetail.Size = new System.Drawing.Size(306, 23);
            this.trackBarControlDetail.TabIndex = 20;
            // 
            // trackBarControlLayout
            // 
            this.trackBarControlLayout.EditValue = null;
            this.trackBarControlLayout.Location = new System.Drawing.Point(80, 139);
            this.trackBarControlLayout.Name = "trackBarControlLayout";
            this.trackBarControlLayout.Properties.AutoSize = false;
            this.trackBarControlLayout.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlLayout.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlLayout.Size = new System.Drawing.Size(306, 23);
            this.trackBarControlLayout.TabIndex = 17;
            // 
            // imageComboBoxEditShape
            // 
            this.imageComboBoxEditShape.Location = new System.Drawing.Point(392, 218);
            this.imageComboBoxEditShape.Name = "imageComboBoxEditShape";
            this.imageComboBoxEditShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEditShape.Size = new System.Drawing.Size(69, 20);
            this.imageComboBoxEditShape.TabIndex = 27;
            // 
            // spinEditOutputOffset
            // 
            this.spinEditOutputOffset.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOutputOffset.Location = new System.Drawing.Point(392, 296);
            this.spinEditOutputOffset.Name = "spinEditOutputOffset";
            this.spinEditOutputOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditOutputOffset.Size = new System.Drawing.Size(69, 20);
            this.spinEditOutputOffset.TabIndex = 36;
            // 
            // spinEditGain
            // 
            this.spinEditGain.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditGain.Location = new System.Drawing.Point(392, 270);
            this.spinEditGain.Name = "spinEditGain";
            this.spinEditGain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditGain.Size = new System.Drawing.Size(69, 20);
            this.spinEditGain.TabIndex = 33;
            // 
            // labelControlLayout
            // 
            this.labelControlLayout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlLayout.Location = new System.Drawing.Point(9, 142);
            this.labelControlLayout.Name = "labelControlLayout";
            this.labelControlLayout.Size = new System.Drawing.Size(65, 15);
            this.labelControlLayout.TabIndex = 16;
            this.labelControlLayout.Text = "Layout:";
            // 
            // spinEditDensity
            // 
            this.spinEditDensity.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDensity.Location = new System.Drawing.Point(392, 244);
            this.spinEditDensity.Name = "spinEditDensity";
            this.spinEditDensity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDensity.Size = new System.Drawing.Size(69, 20);
            this.spinEditDensity.TabIndex = 30;
            // 
            // spinEditRoughness
            // 
            this.spinEditRoughness.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditRoughness.Location = new System.Drawing.Point(392, 192);
            this.spinEditRoughness.Name = "spinEditRoughness";
            this.spinEditRoughness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditRoughness.Size = new System.Drawing.Size(69, 20);
            this.spinEditRoughness.TabIndex = 24;
            // 
            // spinEditDetail
            // 
            this.spinEditDetail.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDetail.Location = new System.Drawing.Point(392, 166);
            this.spinEditDetail.Name = "spinEditDetail";
            this.spinEditDetail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDetail.Size = new System.Drawing.Size(69, 20);
            this.spinEditDetail.TabIndex = 21;
            // 
            // spinEditLayout
            // 
            this.spinEditLayout.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLayout.Location = new System.Drawing.Point(392, 140);
            this.spinEditLayout.Name = "spinEditLayout";
            this.spinEditLayout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLayout.Size = new System.Drawing.Size(69, 20);
            this.spinEditLayout.TabIndex = 18;
            // 
            // labelControlGain
            // 
            this.labelControlGain.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlGain.Location = new System.Drawing.Point(9, 272);
            this.labelControlGain.Name = "labelControlGain";
            this.labelControlGain.Size = new System.Drawing.Size(65, 15);
            this.labelControlGain.TabIndex = 31;
            this.labelControlGain.Text = "Gain:";
            // 
            // labelControlShape
            // 
            this.labelControlShape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlShape.Location = new System.Drawing.Point(9, 220);
            this.labelControlShape.Name = "labelControlShape";
            this.labelControlShape.Size = new System.Drawing.Size(65, 15);
            this.labelControlShape.TabIndex = 25;
            this.labelControlShape.Text = "Shape:";
            // 
            // labelControlDensity
            // 
            this.labelControlDensity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlDensity.Location = new System.Drawing.Point(9, 246);
            this.labelControlDensity.Name = "labelControlDensity";
            this.labelControlDensity.Size = new System.Drawing.Size(65, 15);
            this.labelControlDensity.TabIndex = 28;
            this.labelControlDensity.Text = "Density:";
            // 
            // labelControlDetail
            // 
            this.labelControlDetail.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlDetail.Location = new System.Drawing.Point(9, 168);
            this.labelControlDetail.Name = "labelControlDetail";
            this.labelControlDetail.Size = new System.Drawing.Size(65, 15);
            this.labelControlDetail.TabIndex = 19;
            this.labelControlDetail.Text = "Detail:";
            // 
            // labelControlRoughness
            // 
            this.labelControlRoughness.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlRoughness.Location = new System.Drawing.Point(9, 194);
            this.labelControlRoughness.Name = "labelControlRoughness";
            this.labelControlRoughness.Size = new System.Drawing.Size(65, 15);
            this.labelControlRoughness.TabIndex = 22;
            this.labelControlRoughness.Text = "Roughness:";
            // 
            // labelControlOutputOffset
            // 
            this.labelControlOutputOffset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlOutputOffset.Location = new System.Drawing.Point(9, 298);
            this.labelControlOutputOffset.Name = "labelControlOutputOffset";
            this.labelControlOutputOffset.Size = new System.Drawing.Size(65, 15);
            this.labelControlOutputOffset.TabIndex = 34;
            this.labelControlOutputOffset.Text = "Offset:";
            // 
            // labelControlSize
            // 
            this.labelControlSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlSize.Location = new System.Drawing.Point(9, 116);
            this.labelControlSize.Name = "labelControlSize";
            this.labelControlSize.Size = new System.Drawing.Size(65, 15);
            this.labelControlSize.TabIndex = 13;
            this.labelControlSize.Text = "Size:";
            // 
            // xUCNoisemap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlSize);
            this.Controls.Add(this.trackBarControlOutputOffset);
            this.Controls.Add(this.trackBarControlGain);
            this.Controls.Add(this.trackBarControlDensity);
            this.Controls.Add(this.trackBarControlShape);
            this.Controls.Add(this.trackBarControlRoughness);
            this.Controls.Add(this.trackBarControlDetail);
            this.Controls.Add(this.trackBarControlLayout);
            this.Controls.Add(this.imageComboBoxEditShape);
            this.Controls.Add(this.spinEditOutputOffset);
            this.Controls.Add(this.spinEditGain);
            this.Controls.Add(this.labelControlLayout);
            this.Controls.Add(this.spinEditDensity);
            this.Controls.Add(this.spinEditRoughness);
            this.Controls.Add(this.spinEditDetail);
            this.Controls.Add(this.spinEditLayout);
            this.Controls.Add(this.labelControlGain);
            this.Controls.Add(this.labelControlShape);
            this.Controls.Add(this.labelControlDensity);
            this.Controls.Add(this.labelControlDetail);
            this.Controls.Add(this.labelControlRoughness);
            this.Controls.Add(this.labelControlOutputOffset);
            this.Controls.Add(this.trackBarControlSize);
            this.Controls.Add(this.spinEditSize);
            this.Controls.Add(this.comboBoxEditType);
            this.Controls.Add(this.labelControlType);
            this.Controls.Add(this.checkEditReseed);
            this.Controls.Add(this.spinEditSeed);
            this.Controls.Add(this.labelControlSeed);
            this.Controls.Add(this.simpleButtonRandomSeed);
            this.Controls.Add(this.labelControlOffsetXY);
            this.Controls.Add(this.labelControlOffsetX);
            this.Controls.Add(this.labelControlOffsetY);
            this.Controls.Add(this.spinEditOffsetY);
            this.Controls.Add(this.spinEditOffsetX);
            this.Controls.Add(this.simpleButtonOffsetXYZero);
            this.Controls.Add(this.checkEditOffsetXY10);
            this.Name = "xUCNoisemap";
            this.Size = new System.Drawing.Size(470, 326);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOffsetX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditOffsetXY10.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditReseed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutputOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlOutputOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRoughness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlRoughness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLayout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOutputOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditGain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDensity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRoughness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDetail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLayout.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlOffsetXY;
        private DevExpress.XtraEditors.LabelControl labelControlOffsetX;
        private DevExpress.XtraEditors.LabelControl labelControlOffsetY;
        private DevExpress.XtraEditors.SpinEdit spinEditOffsetY;
        private DevExpress.XtraEditors.SpinEdit spinEditOffsetX;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOffsetXYZero;
        private DevExpress.XtraEditors.CheckEdit checkEditOffsetXY10;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditType;
        private DevExpress.XtraEditors.LabelControl labelControlType;
        private DevExpress.XtraEditors.CheckEdit checkEditReseed;
        private DevExpress.XtraEditors.SpinEdit spinEditSeed;
        private DevExpress.XtraEditors.LabelControl labelControlSeed;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRandomSeed;
        /// <summary>
        /// Each track bar sits at x=80 with its spin editor at x=392 on the same row. Rows are 26
        /// pixels apart from y=113 to y=295, so a new row would go at y=321, past the control's
        /// 326-pixel height. Track bars start with a null EditValue and spin editors with zero, and
        /// nothing here links the two.
        /// </summary>
        private DevExpress.XtraEditors.TrackBarControl trackBarControlSize;
        private DevExpress.XtraEditors.SpinEdit spinEditSize;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlOutputOffset;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlGain;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDensity;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlShape;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlRoughness;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDetail;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLayout;
        /// <summary>
        /// This takes the spin-editor slot on the Shape row, and no items are added to it here.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditShape;
        private DevExpress.XtraEditors.SpinEdit spinEditOutputOffset;
        private DevExpress.XtraEditors.SpinEdit spinEditGain;
        private DevExpress.XtraEditors.LabelControl labelControlLayout;
        private DevExpress.XtraEditors.SpinEdit spinEditDensity;
        private DevExpress.XtraEditors.SpinEdit spinEditRoughness;
        private DevExpress.XtraEditors.SpinEdit spinEditDetail;
        private DevExpress.XtraEditors.SpinEdit spinEditLayout;
        private DevExpress.XtraEditors.LabelControl labelControlGain;
        private DevExpress.XtraEditors.LabelControl labelControlShape;
        private DevExpress.XtraEditors.LabelControl labelControlDensity;
        private DevExpress.XtraEditors.LabelControl labelControlDetail;
        private DevExpress.XtraEditors.LabelControl labelControlRoughness;
        private DevExpress.XtraEditors.LabelControl labelControlOutputOffset;
        private DevExpress.XtraEditors.LabelControl labelControlSize;
    }
}
