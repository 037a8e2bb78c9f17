namespace QUAMERA.HMES.Editor.Function {

  partial class xUCTerrainMaterialAutoMaterial {

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if(disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.labelControlPreset = new DevExpress.XtraEditors.LabelControl();
      this.labelControlLow = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlLow = new DevExpress.XtraEditors.TrackBarControl();
      this.labelControlLowFalloff = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlLowFalloff = new DevExpress.XtraEditors.TrackBarControl();
      this.labelControlSteep = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlSteep = new DevExpress.XtraEditors.TrackBarControl();
      this.labelControlSteepFalloff = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlSteepFalloff = new DevExpress.XtraEditors.TrackBarControl();
      this.labelControlHigh = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlHigh = new DevExpress.XtraEditors.TrackBarControl();
      this.labelControlHighFalloff = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlHighFalloff = new DevExpress.XtraEditors.TrackBarControl();
      this.labelControlFlat = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlFlat = new DevExpress.XtraEditors.TrackBarControl();
      this.labelControlFlatFalloff = new DevExpress.XtraEditors.LabelControl();
      this.trackBarControlFlatFalloff = new DevExpress.XtraEditors.TrackBarControl();
      this.labelControlBlendMode = new DevExpress.XtraEditors.LabelControl();
      this.separatorControlColorset = new DevExpress.XtraEditors.SeparatorControl();
      this.labelControlColormapKPlane = new DevExpress.XtraEditors.LabelControl();
      this.colorPickEditKPlane = new DevExpress.XtraEditors.ColorPickEdit();
      this.labelControlColormapAPlane = new DevExpress.XtraEditors.LabelControl();
      this.colorPickEditAPlane = new DevExpress.XtraEditors.ColorPickEdit();
      this.labelControlColormapBPlane = new DevExpress.XtraEditors.LabelControl();
      this.colorPickEditBPlane = new DevExpress.XtraEditors.ColorPickEdit();
      this.labelControlColormapGPlane = new DevExpress.XtraEditors.LabelControl();
      this.colorPickEditGPlane = new DevExpress.XtraEditors.ColorPickEdit();
      this.labelControlColormapRPlane = new DevExpress.XtraEditors.LabelControl();
      this.colorPickEditRPlane = new DevExpress.XtraEditors.ColorPickEdit();
      this.comboBoxEditPresets = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEditBlendMode = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControlRComment = new DevExpress.XtraEditors.LabelControl();
      this.labelControlGComment = new DevExpress.XtraEditors.LabelControl();
      this.labelControlBComment = new DevExpress.XtraEditors.LabelControl();
      this.labelControlAComment = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonPresetsAdd = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonPresetsEdit = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonColorPicker = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButtonExport = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLow)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLow.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLowFalloff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLowFalloff.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteep)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteep.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHigh)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHigh.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlat)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlat.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.separatorControlColorset)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorPickEditKPlane.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorPickEditAPlane.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorPickEditBPlane.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorPickEditGPlane.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorPickEditRPlane.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendMode.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControlPreset
      // 
      this.labelControlPreset.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlPreset.Location = new System.Drawing.Point(9, 6);
      this.labelControlPreset.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlPreset.Name = "labelControlPreset";
      this.labelControlPreset.Size = new System.Drawing.Size(75, 17);
      this.labelControlPreset.TabIndex = 0;
      this.labelControlPreset.Text = "Preset:";
      // 
      // labelControlLow
      // 
      this.labelControlLow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlLow.Location = new System.Drawing.Point(9, 45);
      this.labelControlLow.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlLow.Name = "labelControlLow";
      this.labelControlLow.Size = new System.Drawing.Size(75, 17);
      this.labelControlLow.TabIndex = 4;
      this.labelControlLow.Text = "Low:";
      // 
      // trackBarControlLow
      // 
      this.trackBarControlLow.EditValue = null;
      this.trackBarControlLow.Location = new System.Drawing.Point(90, 45);
      this.trackBarControlLow.Name = "trackBarControlLow";
      this.trackBarControlLow.Properties.AutoSize = false;
      this.trackBarControlLow.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlLow.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlLow.Size = new System.Drawing.Size(280, 20);
      this.trackBarControlLow.TabIndex = 5;
      this.trackBarControlLow.ValueChanged += new System.EventHandler(this.trackBarControlLow_ValueChanged);
      // 
      // labelControlLowFalloff
      // 
      this.labelControlLowFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlLowFalloff.Location = new System.Drawing.Point(9, 71);
      this.labelControlLowFalloff.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlLowFalloff.Name = "labelControlLowFalloff";
      this.labelControlLowFalloff.Size = new System.Drawing.Size(75, 17);
      this.labelControlLowFalloff.TabIndex = 6;
      this.labelControlLowFalloff.Text = "Low falloff:";
      // 
      // trackBarControlLowFalloff
      // 
      this.trackBarControlLowFalloff.EditValue = null;
      this.trackBarControlLowFalloff.Location = new System.Drawing.Point(90, 71);
      this.trackBarControlLowFalloff.Name = "trackBarControlLowFalloff";
      this.trackBarControlLowFalloff.Properties.AutoSize = false;
      this.trackBarControlLowFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlLowFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlLowFalloff.Size = new System.Drawing.Size(280, 20);
      this.trackBarControlLowFalloff.TabIndex = 7;
      this.trackBarControlLowFalloff.ValueChanged += new System.EventHandler(this.trackBarControlLowFalloff_ValueChanged);
      // 
      // labelControlSteep
      // 
      this.labelControlSteep.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlSteep.Location = new System.Drawing.Point(9, 97);
      this.labelControlSteep.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlSteep.Name = "labelControlSteep";
      this.labelControlSteep.Size = new System.Drawing.Size(75, 17);
      this.labelControlSteep.TabIndex = 8;
      this.labelControlSteep.Text = "Steep:";
      // 
      // trackBarControlSteep
      // 
      this.trackBarControlSteep.EditValue = null;
      this.trackBarControlSteep.Location = new System.Drawing.Point(90, 97);
      this.trackBarControlSteep.Name = "trackBarControlSteep";
      this.trackBarControlSteep.Properties.AutoSize = false;
      this.trackBarControlSteep.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlSteep.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlSteep.Size = new System.Drawing.Size(280, 20);
      this.trackBarControlSteep.TabIndex = 9;
      this.trackBarControlSteep.ValueChanged += new System.EventHandler(this.trackBarControlSteep_ValueChanged);
      // 
      // labelControlSteepFalloff
      // 
      this.labelControlSteepFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlSteepFalloff.Location = new System.Drawing.Point(9, 123);
      this.labelControlSteepFalloff.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlSteepFalloff.Name = "labelControlSteepFalloff";
      this.labelControlSteepFalloff.Size = new System.Drawing.Size(75, 17);
      this.labelControlSteepFalloff.TabIndex = 10;
      this.labelControlSteepFalloff.Text = "Steep falloff:";
      // 
      // trackBarControlSteepFalloff
      // 
      this.trackBarControlSteepFalloff.EditValue = null;
      this.trackBarControlSteepFalloff.Location = new System.Drawing.Point(90, 123);
      this.trackBarControlSteepFalloff.Name = "trackBarControlSteepFalloff";
      this.trackBarControlSteepFalloff.Properties.AutoSize = false;
      this.trackBarControlSteepFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlSteepFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlSteepFalloff.Size = new System.Drawing.Size(280, 20);
      this.trackBarControlSteepFalloff.TabIndex = 11;
      this.trackBarControlSteepFalloff.ValueChanged += new System.EventHandler(this.trackBarControlSteepFalloff_ValueChanged);
      // 
      // labelControlHigh
      // 
      this.labelControlHigh.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlHigh.Location = new System.Drawing.Point(9, 149);
      this.labelControlHigh.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlHigh.Name = "labelControlHigh";
      this.labelControlHigh.Size = new System.Drawing.Size(75, 17);
      this.labelControlHigh.TabIndex = 12;
      this.labelControlHigh.Text = "High:";
      // 
      // trackBarControlHigh
      // 
      this.trackBarControlHigh.EditValue = null;
      this.trackBarControlHigh.Location = new System.Drawing.Point(90, 149);
      this.trackBarControlHigh.Name = "trackBarControlHigh";
      this.trackBarControlHigh.Properties.AutoSize = false;
      this.trackBarControlHigh.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlHigh.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlHigh.Size = new System.Drawing.Size(280, 20);
      this.trackBarControlHigh.TabIndex = 13;
      this.trackBarControlHigh.ValueChanged += new System.EventHandler(this.trackBarControlHigh_ValueChanged);
      // 
      // labelControlHighFalloff
      // 
      this.labelControlHighFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlHighFalloff.Location = new System.Drawing.Point(9, 175);
      this.labelControlHighFalloff.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlHighFalloff.Name = "labelControlHighFalloff";
      this.labelControlHighFalloff.Size = new System.Drawing.Size(75, 17);
      this.labelControlHighFalloff.TabIndex = 14;
      this.labelControlHighFalloff.Text = "High falloff:";
      // 
      // trackBarControlHighFalloff
      // 
      this.trackBarControlHighFalloff.EditValue = null;
      this.trackBarControlHighFalloff.Location = new System.Drawing.Point(90, 175);
      this.trackBarControlHighFalloff.Name = "trackBarControlHighFalloff";
      this.trackBarControlHighFalloff.Properties.AutoSize = false;
      this.trackBarControlHighFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlHighFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlHighFalloff.Size = new System.Drawing.Size(280, 20);
      this.trackBarControlHighFalloff.TabIndex = 15;
      this.trackBarControlHighFalloff.ValueChanged += new System.EventHandler(this.trackBarControlHighFalloff_ValueChanged);
      // 
      // labelControlFlat
      // 
      this.labelControlFlat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlFlat.Location = new System.Drawing.Point(9, 201);
      this.labelControlFlat.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlFlat.Name = "labelControlFlat";
      this.labelControlFlat.Size = new System.Drawing.Size(75, 17);
      this.labelControlFlat.TabIndex = 16;
      this.labelControlFlat.Text = "Flat:";
      // 
      // trackBarControlFlat
      // 
      this.trackBarControlFlat.EditValue = null;
      this.trackBarControlFlat.Location = new System.Drawing.Point(90, 201);
      this.trackBarControlFlat.Name = "trackBarControlFlat";
      this.trackBarControlFlat.Properties.AutoSize = false;
      this.trackBarControlFlat.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlFlat.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlFlat.Size = new System.Drawing.Size(280, 20);
      this.trackBarControlFlat.TabIndex = 17;
      this.trackBarControlFlat.ValueChanged += new System.EventHandler(this.trackBarControlFlat_ValueChanged);
      // 
      // labelControlFlatFalloff
      // 
      this.labelControlFlatFalloff.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlFlatFalloff.Location = new System.Drawing.Point(9, 227);
      this.labelControlFlatFalloff.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlFlatFalloff.Name = "labelControlFlatFalloff";
      this.labelControlFlatFalloff.Size = new System.Drawing.Size(75, 17);
      this.labelControlFlatFalloff.TabIndex = 18;
      this.labelControlFlatFalloff.Text = "Flat falloff:";
      // 
      // trackBarControlFlatFalloff
      // 
      this.trackBarControlFlatFalloff.EditValue = null;
      this.trackBarControlFlatFalloff.Location = new System.Drawing.Point(90, 227);
      this.trackBarControlFlatFalloff.Name = "trackBarControlFlatFalloff";
      this.trackBarControlFlatFalloff.Properties.AutoSize = false;
      this.trackBarControlFlatFalloff.Properties.LabelAppearance.Options.UseTextOptions = true;
      this.trackBarControlFlatFalloff.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.trackBarControlFlatFalloff.Size = new System.Drawing.Size(280, 20);
      this.trackBarControlFlatFalloff.TabIndex = 19;
      this.trackBarControlFlatFalloff.ValueChanged += new System.EventHandler(this.trackBarControlFlatFalloff_ValueChanged);
      // 
      // labelControlBlendMode
      // 
      this.labelControlBlendMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlBlendMode.Location = new System.Drawing.Point(9, 254);
      this.labelControlBlendMode.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlBlendMode.Name = "labelControlBlendMode";
      this.labelControlBlendMode.Size = new System.Drawing.Size(75, 17);
      this.labelControlBlendMode.TabIndex = 20;
      this.labelControlBlendMode.Text = "Blend mode:";
      // 
      // separatorControlColorset
      // 
      this.separatorControlColorset.Location = new System.Drawing.Point(6, 438);
      this.separatorControlColorset.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
      this.separatorControlColorset.Name = "separatorControlColorset";
      this.separatorControlColorset.Padding = new System.Windows.Forms.Padding(0);
      this.separatorControlColorset.Size = new System.Drawing.Size(388, 8);
      this.separatorControlColorset.TabIndex = 38;
      // 
      // labelControlColormapKPlane
      // 
      this.labelControlColormapKPlane.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlColormapKPlane.Location = new System.Drawing.Point(9, 384);
      this.labelControlColormapKPlane.Name = "labelControlColormapKPlane";
      this.labelControlColormapKPlane.Size = new System.Drawing.Size(75, 17);
      this.labelControlColormapKPlane.TabIndex = 34;
      this.labelControlColormapKPlane.Text = "K-plane color:";
      // 
      // colorPickEditKPlane
      // 
      this.colorPickEditKPlane.EditValue = System.Drawing.Color.Empty;
      this.colorPickEditKPlane.Location = new System.Drawing.Point(90, 383);
      this.colorPickEditKPlane.Name = "colorPickEditKPlane";
      this.colorPickEditKPlane.Properties.AutomaticColor = System.Drawing.Color.Black;
      this.colorPickEditKPlane.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorPickEditKPlane.Size = new System.Drawing.Size(173, 20);
      this.colorPickEditKPlane.TabIndex = 35;
      this.colorPickEditKPlane.ColorChanged += new System.EventHandler(this.colorPickEditKPlane_ColorChanged);
      this.colorPickEditKPlane.DragDrop += new System.Windows.Forms.DragEventHandler(this.colorPickEditKPlane_DragDrop);
      this.colorPickEditKPlane.DragEnter += new System.Windows.Forms.DragEventHandler(this.colorPickEditKPlane_DragEnter);
      // 
      // labelControlColormapAPlane
      // 
      this.labelControlColormapAPlane.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlColormapAPlane.Location = new System.Drawing.Point(9, 358);
      this.labelControlColormapAPlane.Name = "labelControlColormapAPlane";
      this.labelControlColormapAPlane.Size = new System.Drawing.Size(75, 17);
      this.labelControlColormapAPlane.TabIndex = 31;
      this.labelControlColormapAPlane.Text = "A-plane color:";
      // 
      // colorPickEditAPlane
      // 
      this.colorPickEditAPlane.EditValue = System.Drawing.Color.Empty;
      this.colorPickEditAPlane.Location = new System.Drawing.Point(90, 357);
      this.colorPickEditAPlane.Name = "colorPickEditAPlane";
      this.colorPickEditAPlane.Properties.AutomaticColor = System.Drawing.Color.Black;
      this.colorPickEditAPlane.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorPickEditAPlane.Size = new System.Drawing.Size(173, 20);
      this.colorPickEditAPlane.TabIndex = 32;
      this.colorPickEditAPlane.ColorChanged += new System.EventHandler(this.colorPickEditAPlane_ColorChanged);
      this.colorPickEditAPlane.DragDrop += new System.Windows.Forms.DragEventHandler(this.colorPickEditAPlane_DragDrop);
      this.colorPickEditAPlane.DragEnter += new System.Windows.Forms.DragEventHandler(this.colorPickEditAPlane_DragEnter);
      // 
      // labelControlColormapBPlane
      // 
      this.labelControlColormapBPlane.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlColormapBPlane.Location = new System.Drawing.Point(9, 332);
      this.labelControlColormapBPlane.Name = "labelControlColormapBPlane";
      this.labelControlColormapBPlane.Size = new System.Drawing.Size(75, 17);
      this.labelControlColormapBPlane.TabIndex = 28;
      this.labelControlColormapBPlane.Text = "B-plane color:";
      // 
      // colorPickEditBPlane
      // 
      this.colorPickEditBPlane.EditValue = System.Drawing.Color.Empty;
      this.colorPickEditBPlane.Location = new System.Drawing.Point(90, 331);
      this.colorPickEditBPlane.Name = "colorPickEditBPlane";
      this.colorPickEditBPlane.Properties.AutomaticColor = System.Drawing.Color.Black;
      this.colorPickEditBPlane.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorPickEditBPlane.Size = new System.Drawing.Size(173, 20);
      this.colorPickEditBPlane.TabIndex = 29;
      this.colorPickEditBPlane.ColorChanged += new System.EventHandler(this.colorPickEditBPlane_ColorChanged);
      this.colorPickEditBPlane.DragDrop += new System.Windows.Forms.DragEventHandler(this.colorPickEditBPlane_DragDrop);
      this.colorPickEditBPlane.DragEnter += new System.Windows.Forms.DragEventHandler(this.colorPickEditBPlane_DragEnter);
      // 
      // labelControlColormapGPlane
      // 
      this.labelControlColormapGPlane.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlColormapGPlane.Location = new System.Drawing.Point(9, 306);
      this.labelControlColormapGPlane.Name = "labelControlColormapGPlane";
      this.labelControlColormapGPlane.Size = new System.Drawing.Size(75, 17);
      this.labelControlColormapGPlane.TabIndex = 25;
      this.labelControlColormapGPlane.Text = "G-plane color:";
      // 
      // colorPickEditGPlane
      // 
      this.colorPickEditGPlane.EditValue = System.Drawing.Color.Empty;
      this.colorPickEditGPlane.Location = new System.Drawing.Point(90, 305);
      this.colorPickEditGPlane.Name = "colorPickEditGPlane";
      this.colorPickEditGPlane.Properties.AutomaticColor = System.Drawing.Color.Black;
      this.colorPickEditGPlane.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorPickEditGPlane.Size = new System.Drawing.Size(173, 20);
      this.colorPickEditGPlane.TabIndex = 26;
      this.colorPickEditGPlane.ColorChanged += new System.EventHandler(this.colorPickEditGPlane_ColorChanged);
      this.colorPickEditGPlane.DragDrop += new System.Windows.Forms.DragEventHandler(this.colorPickEditGPlane_DragDrop);
      this.colorPickEditGPlane.DragEnter += new System.Windows.Forms.DragEventHandler(this.colorPickEditGPlane_DragEnter);
      // 
      // labelControlColormapRPlane
      // 
      this.labelControlColormapRPlane.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlColormapRPlane.Location = new System.Drawing.Point(9, 280);
      this.labelControlColormapRPlane.Name = "labelControlColormapRPlane";
      this.labelControlColormapRPlane.Size = new System.Drawing.Size(75, 17);
      this.labelControlColormapRPlane.TabIndex = 22;
      this.labelControlColormapRPlane.Text = "R-plane color:";
      // 
      // colorPickEditRPlane
      // 
      this.colorPickEditRPlane.EditValue = System.Drawing.Color.Empty;
      this.colorPickEditRPlane.Location = new System.Drawing.Point(90, 279);
      this.colorPickEditRPlane.Name = "colorPickEditRPlane";
      this.colorPickEditRPlane.Properties.AutomaticColor = System.Drawing.Color.Black;
      this.colorPickEditRPlane.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.colorPickEditRPlane.Size = new System.Drawing.Size(173, 20);
      this.colorPickEditRPlane.TabIndex = 23;
      this.colorPickEditRPlane.ColorChanged += new System.EventHandler(this.colorPickEditRPlane_ColorChanged);
      this.colorPickEditRPlane.DragDrop += new System.Windows.Forms.DragEventHandler(this.colorPickEditRPlane_DragDrop);
      this.colorPickEditRPlane.DragEnter += new System.Windows.Forms.DragEventHandler(this.colorPickEditRPlane_DragEnter);
      // 
      // comboBoxEditPresets
      // 
      this.comboBoxEditPresets.Location = new System.Drawing.Point(90, 5);
      this.comboBoxEditPresets.Name = "comboBoxEditPresets";
      this.comboBoxEditPresets.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditPresets.Size = new System.Drawing.Size(200, 20);
      this.comboBoxEditPresets.TabIndex = 1;
      this.comboBoxEditPresets.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditPresets_SelectedIndexChanged);
      // 
      // comboBoxEditBlendMode
      // 
      this.comboBoxEditBlendMode.Location = new System.Drawing.Point(90, 253);
      this.comboBoxEditBlendMode.Name = "comboBoxEditBlendMode";
      this.comboBoxEditBlendMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditBlendMode.Size = new System.Drawing.Size(200, 20);
      this.comboBoxEditBlendMode.TabIndex = 21;
      this.comboBoxEditBlendMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditBlendMode_SelectedIndexChanged);
      // 
      // labelControlRComment
      // 
      this.labelControlRComment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlRComment.Location = new System.Drawing.Point(275, 280);
      this.labelControlRComment.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlRComment.Name = "labelControlRComment";
      this.labelControlRComment.Size = new System.Drawing.Size(75, 17);
      this.labelControlRComment.TabIndex = 24;
      this.labelControlRComment.Text = "(Low)";
      // 
      // labelControlGComment
      // 
      this.labelControlGComment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlGComment.Location = new System.Drawing.Point(275, 306);
      this.labelControlGComment.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlGComment.Name = "labelControlGComment";
      this.labelControlGComment.Size = new System.Drawing.Size(75, 17);
      this.labelControlGComment.TabIndex = 27;
      this.labelControlGComment.Text = "(Steep)";
      // 
      // labelControlBComment
      // 
      this.labelControlBComment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlBComment.Location = new System.Drawing.Point(275, 332);
      this.labelControlBComment.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlBComment.Name = "labelControlBComment";
      this.labelControlBComment.Size = new System.Drawing.Size(75, 17);
      this.labelControlBComment.TabIndex = 30;
      this.labelControlBComment.Text = "(High)";
      // 
      // labelControlAComment
      // 
      this.labelControlAComment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControlAComment.Location = new System.Drawing.Point(275, 358);
      this.labelControlAComment.Margin = new System.Windows.Forms.Padding(9, 6, 3, 3);
      this.labelControlAComment.Name = "labelControlAComment";
      this.labelControlAComment.Size = new System.Drawing.Size(75, 17);
      this.labelControlAComment.TabIndex = 33;
      this.labelControlAComment.Text = "(Flat)";
      // 
      // simpleButtonPresetsAdd
      // 
      this.simpleButtonPresetsAdd.Location = new System.Drawing.Point(296, 3);
      this.simpleButtonPresetsAdd.Name = "simpleButtonPresetsAdd";
      this.simpleButtonPresetsAdd.Size = new System.Drawing.Size(40, 23);
      this.simpleButtonPresetsAdd.TabIndex = 2;
      this.simpleButtonPresetsAdd.Text = "Add";
      this.simpleButtonPresetsAdd.Click += new System.EventHandler(this.simpleButtonPresetsAdd_Click);
      // 
      // simpleButtonPresetsEdit
      // 
      this.simpleButtonPresetsEdit.Location = new System.Drawing.Point(342, 3);
      this.simpleButtonPresetsEdit.Name = "simpleButtonPresetsEdit";
      this.simpleButtonPresetsEdit.Size = new System.Drawing.Size(40, 23);
      this.simpleButtonPresetsEdit.TabIndex = 3;
      this.simpleButtonPresetsEdit.Text = "Edit";
      this.simpleButtonPresetsEdit.Click += new System.EventHandler(this.simpleButtonPresetsEdit_Click);
      // 
      // simpleButtonColorPicker
      // 
      this.simpleButtonColorPicker.Location = new System.Drawing.Point(345, 276);
      this.simpleButtonColorPicker.Name = "simpleButtonColorPicker";
      this.simpleButtonColorPicker.Size = new System.Drawing.Size(25, 23);
      this.simpleButtonColorPicker.TabIndex = 36;
      this.simpleButtonColorPicker.Click += new System.EventHandler(this.simpleButtonColorPicker_Click);
      // 
      // simpleButtonExport
      // 
      this.simpleButtonExport.Location = new System.Drawing.Point(90, 409);
      this.simpleButtonExport.Name = "simpleButtonExport";
      this.simpleButtonExport.Size = new System.Drawing.Size(75, 23);
      this.simpleButtonExport.TabIndex = 37;
      this.simpleButtonExport.Text = "Export";
      this.simpleButtonExport.Click += new System.EventHandler(this.simpleButtonExport_Click);
      // 
      // xUCTerrainMaterialAutoMaterial
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.simpleButtonExport);
      this.Controls.Add(this.simpleButtonColorPicker);
      this.Controls.Add(this.simpleButtonPresetsEdit);
      this.Controls.Add(this.simpleButtonPresetsAdd);
      this.Controls.Add(this.labelControlAComment);
      this.Controls.Add(this.labelControlBComment);
      this.Controls.Add(this.labelControlGComment);
      this.Controls.Add(this.labelControlRComment);
      this.Controls.Add(this.comboBoxEditBlendMode);
      this.Controls.Add(this.comboBoxEditPresets);
      this.Controls.Add(this.separatorControlColorset);
      this.Controls.Add(this.labelControlColormapKPlane);
      this.Controls.Add(this.colorPickEditKPlane);
      this.Controls.Add(this.labelControlColormapAPlane);
      this.Controls.Add(this.colorPickEditAPlane);
      this.Controls.Add(this.labelControlColormapBPlane);
      this.Controls.Add(this.colorPickEditBPlane);
      this.Controls.Add(this.labelControlColormapGPlane);
      this.Controls.Add(this.colorPickEditGPlane);
      this.Controls.Add(this.labelControlColormapRPlane);
      this.Controls.Add(this.colorPickEditRPlane);
      this.Controls.Add(this.labelControlBlendMode);
      this.Controls.Add(this.trackBarControlFlatFalloff);
      this.Controls.Add(this.labelControlFlatFalloff);
      this.Controls.Add(this.trackBarControlFlat);
      this.Controls.Add(this.labelControlFlat);
      this.Controls.Add(this.trackBarControlHighFalloff);
      this.Controls.Add(this.labelControlHighFalloff);
      this.Controls.Add(this.trackBarControlHigh);
      this.Controls.Add(this.labelControlHigh);
      this.Controls.Add(this.trackBarControlSteepFalloff);
      this.Controls.Add(this.labelControlSteepFalloff);
      this.Controls.Add(this.trackBarControlSteep);
      this.Controls.Add(this.labelControlSteep);
      this.Controls.Add(this.trackBarControlLowFalloff);
      this.Controls.Add(this.labelControlLowFalloff);
      this.Controls.Add(this.trackBarControlLow);
      this.Controls.Add(this.labelControlLow);
      this.Controls.Add(this.labelControlPreset);
      this.Name = "xUCTerrainMaterialAutoMaterial";
      this.Size = new System.Drawing.Size(400, 449);
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLow.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLow)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLowFalloff.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLowFalloff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteep.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteep)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlSteepFalloff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHigh.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHigh)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlHighFalloff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlat.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlat)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFlatFalloff)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.separatorControlColorset)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorPickEditKPlane.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorPickEditAPlane.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorPickEditBPlane.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorPickEditGPlane.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.colorPickEditRPlane.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditBlendMode.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraEditors.LabelControl labelControlPreset;
    private DevExpress.XtraEditors.LabelControl labelControlLow;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlLow;
    private DevExpress.XtraEditors.LabelControl labelControlLowFalloff;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlLowFalloff;
    private DevExpress.XtraEditors.LabelControl labelControlSteep;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSteep;
    private DevExpress.XtraEditors.LabelControl labelControlSteepFalloff;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlSteepFalloff;
    private DevExpress.XtraEditors.LabelControl labelControlHigh;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlHigh;
    private DevExpress.XtraEditors.LabelControl labelControlHighFalloff;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlHighFalloff;
    private DevExpress.XtraEditors.LabelControl labelControlFlat;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlFlat;
    private DevExpress.XtraEditors.LabelControl labelControlFlatFalloff;
    private DevExpress.XtraEditors.TrackBarControl trackBarControlFlatFalloff;
    private DevExpress.XtraEditors.LabelControl labelControlBlendMode;
    private DevExpress.XtraEditors.SeparatorControl separatorControlColorset;
    private DevExpress.XtraEditors.LabelControl labelControlColormapKPlane;
    private DevExpress.XtraEditors.ColorPickEdit colorPickEditKPlane;
    private DevExpress.XtraEditors.LabelControl labelControlColormapAPlane;
    private DevExpress.XtraEditors.ColorPickEdit colorPickEditAPlane;
    private DevExpress.XtraEditors.LabelControl labelControlColormapBPlane;
    private DevExpress.XtraEditors.ColorPickEdit colorPickEditBPlane;
    private DevExpress.XtraEditors.LabelControl labelControlColormapGPlane;
    private DevExpress.XtraEditors.ColorPickEdit colorPickEditGPlane;
    private DevExpress.XtraEditors.LabelControl labelControlColormapRPlane;
    private DevExpress.XtraEditors.ColorPickEdit colorPickEditRPlane;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditPresets;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditBlendMode;
    private DevExpress.XtraEditors.LabelControl labelControlRComment;
    private DevExpress.XtraEditors.LabelControl labelControlGComment;
    private DevExpress.XtraEditors.LabelControl labelControlBComment;
    private DevExpress.XtraEditors.LabelControl labelControlAComment;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPresetsAdd;
    private DevExpress.XtraEditors.SimpleButton simpleButtonPresetsEdit;
    private DevExpress.XtraEditors.SimpleButton simpleButtonColorPicker;
    private DevExpress.XtraEditors.SimpleButton simpleButtonExport;
  }

}
