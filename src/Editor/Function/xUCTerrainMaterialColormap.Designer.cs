namespace QUAMERA.HMES.Editor.Function
{
   partial class xUCTerrainMaterialColormap
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components =
         null;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be
      /// disposed; otherwise, false.</param>
      protected override
         void
         Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private
         void
         InitializeComponent()
      {
            this.labelControlAPlane = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEditAPlane = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControlBPlane = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEditBPlane = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControlGPlane = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEditGPlane = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControlRPlane = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEditRPlane = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControlSplatmap = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditSplatmap = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlKPlane = new DevExpress.XtraEditors.LabelControl();
            this.colorPickEditKPlane = new DevExpress.XtraEditors.ColorPickEdit();
            this.separatorControlColorset = new DevExpress.XtraEditors.SeparatorControl();
            this.simpleButtonColorPicker = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPresetsEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPresetsAdd = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditPresets = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlPreset = new DevExpress.XtraEditors.LabelControl();
            this.panelRColorDragDrop = new System.Windows.Forms.Panel();
            this.panelGColorDragDrop = new System.Windows.Forms.Panel();
            this.panelBColorDragDrop = new System.Windows.Forms.Panel();
            this.panelAColorDragDrop = new System.Windows.Forms.Panel();
            this.panelKColorDragDrop = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditAPlane.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditBPlane.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditGPlane.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditRPlane.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSplatmap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditKPlane.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlColorset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlAPlane
            // 
            this.labelControlAPlane.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAPlane.Location = new System.Drawing.Point(9, 145);
            this.labelControlAPlane.Name = "labelControlAPlane";
            this.labelControlAPlane.Size = new System.Drawing.Size(75, 17);
            this.labelControlAPlane.TabIndex = 12;
            this.labelControlAPlane.Text = "A-plane color:";
            // 
            // colorPickEditAPlane
            // 
            this.colorPickEditAPlane.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditAPlane.Location = new System.Drawing.Point(90, 144);
            this.colorPickEditAPlane.Name = "colorPickEditAPlane";
            this.colorPickEditAPlane.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditAPlane.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditAPlane.Size = new System.Drawing.Size(173, 20);
            this.colorPickEditAPlane.TabIndex = 13;
            this.colorPickEditAPlane.ColorChanged += new System.EventHandler(this.colorPickEditAPlane_ColorChanged);
            this.colorPickEditAPlane.DragDrop += new System.Windows.Forms.DragEventHandler(this.colorPickEditAPlane_DragDrop);
            this.colorPickEditAPlane.DragEnter += new System.Windows.Forms.DragEventHandler(this.colorPickEditAPlane_DragEnter);
            // 
            // labelControlBPlane
            // 
            this.labelControlBPlane.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBPlane.Location = new System.Drawing.Point(9, 119);
            this.labelControlBPlane.Name = "labelControlBPlane";
            this.labelControlBPlane.Size = new System.Drawing.Size(75, 17);
            this.labelControlBPlane.TabIndex = 10;
            this.labelControlBPlane.Text = "B-plane color:";
            // 
            // colorPickEditBPlane
            // 
            this.colorPickEditBPlane.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditBPlane.Location = new System.Drawing.Point(90, 118);
            this.colorPickEditBPlane.Name = "colorPickEditBPlane";
            this.colorPickEditBPlane.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditBPlane.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditBPlane.Size = new System.Drawing.Size(173, 20);
            this.colorPickEditBPlane.TabIndex = 11;
            this.colorPickEditBPlane.ColorChanged += new System.EventHandler(this.colorPickEditBPlane_ColorChanged);
            this.colorPickEditBPlane.DragDrop += new System.Windows.Forms.DragEventHandler(this.colorPickEditBPlane_DragDrop);
            this.colorPickEditBPlane.DragEnter += new System.Windows.Forms.DragEventHandler(this.colorPickEditBPlane_DragEnter);
            // 
            // labelControlGPlane
            // 
            this.labelControlGPlane.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGPlane.Location = new System.Drawing.Point(9, 93);
            this.labelControlGPlane.Name = "labelControlGPlane";
            this.labelControlGPlane.Size = new System.Drawing.Size(75, 17);
            this.labelControlGPlane.TabIndex = 8;
            this.labelControlGPlane.Text = "G-plane color:";
            // 
            // colorPickEditGPlane
            // 
            this.colorPickEditGPlane.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditGPlane.Location = new System.Drawing.Point(90, 92);
            this.colorPickEditGPlane.Name = "colorPickEditGPlane";
            this.colorPickEditGPlane.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditGPlane.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditGPlane.Size = new System.Drawing.Size(173, 20);
            this.colorPickEditGPlane.TabIndex = 9;
            this.colorPickEditGPlane.ColorChanged += new System.EventHandler(this.colorPickEditGPlane_ColorChanged);
            this.colorPickEditGPlane.DragDrop += new System.Windows.Forms.DragEventHandler(this.colorPickEditGPlane_DragDrop);
            this.colorPickEditGPlane.DragEnter += new System.Windows.Forms.DragEventHandler(this.colorPickEditGPlane_DragEnter);
            // 
            // labelControlRPlane
            // 
            this.labelControlRPlane.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRPlane.Location = new System.Drawing.Point(9, 67);
            this.labelControlRPlane.Name = "labelControlRPlane";
            this.labelControlRPlane.Size = new System.Drawing.Size(75, 17);
            this.labelControlRPlane.TabIndex = 6;
            this.labelControlRPlane.Text = "R-plane color:";
            // 
            // colorPickEditRPlane
            // 
            this.colorPickEditRPlane.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditRPlane.Location = new System.Drawing.Point(90, 66);
            this.colorPickEditRPlane.Name = "colorPickEditRPlane";
            this.colorPickEditRPlane.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditRPlane.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditRPlane.Size = new System.Drawing.Size(173, 20);
            this.colorPickEditRPlane.TabIndex = 7;
            this.colorPickEditRPlane.ColorChanged += new System.EventHandler(this.colorPickEditRPlane_ColorChanged);
            this.colorPickEditRPlane.DragDrop += new System.Windows.Forms.DragEventHandler(this.colorPickEditRPlane_DragDrop);
            this.colorPickEditRPlane.DragEnter += new System.Windows.Forms.DragEventHandler(this.colorPickEditRPlane_DragEnter);
            // 
            // labelControlSplatmap
            // 
            this.labelControlSplatmap.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSplatmap.Location = new System.Drawing.Point(9, 41);
            this.labelControlSplatmap.Margin = new System.Windows.Forms.Padding(9, 15, 3, 3);
            this.labelControlSplatmap.Name = "labelControlSplatmap";
            this.labelControlSplatmap.Size = new System.Drawing.Size(75, 17);
            this.labelControlSplatmap.TabIndex = 4;
            this.labelControlSplatmap.Text = "Splatmap:";
            // 
            // buttonEditSplatmap
            // 
            this.buttonEditSplatmap.Location = new System.Drawing.Point(90, 40);
            this.buttonEditSplatmap.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.buttonEditSplatmap.Name = "buttonEditSplatmap";
            this.buttonEditSplatmap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditSplatmap.Size = new System.Drawing.Size(301, 20);
            this.buttonEditSplatmap.TabIndex = 5;
            this.buttonEditSplatmap.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditSplatmap_ButtonClick);
            this.buttonEditSplatmap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditSplatmap_KeyPress);
            // 
            // labelControlKPlane
            // 
            this.labelControlKPlane.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlKPlane.Location = new System.Drawing.Point(9, 171);
            this.labelControlKPlane.Name = "labelControlKPlane";
            this.labelControlKPlane.Size = new System.Drawing.Size(75, 17);
            this.labelControlKPlane.TabIndex = 14;
            this.labelControlKPlane.Text = "K-plane color:";
            // 
            // colorPickEditKPlane
            // 
            this.colorPickEditKPlane.EditValue = System.Drawing.Color.Empty;
            this.colorPickEditKPlane.Location = new System.Drawing.Point(90, 170);
            this.colorPickEditKPlane.Name = "colorPickEditKPlane";
            this.colorPickEditKPlane.Properties.AutomaticColor = System.Drawing.Color.Black;
            this.colorPickEditKPlane.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorPickEditKPlane.Size = new System.Drawing.Size(173, 20);
            this.colorPickEditKPlane.TabIndex = 15;
            this.colorPickEditKPlane.ColorChanged += new System.EventHandler(this.colorPickEditKPlane_ColorChanged);
            this.colorPickEditKPlane.DragDrop += new System.Windows.Forms.DragEventHandler(this.colorPickEditKPlane_DragDrop);
            this.colorPickEditKPlane.DragEnter += new System.Windows.Forms.DragEventHandler(this.colorPickEditKPlane_DragEnter);
            // 
            // separatorControlColorset
            // 
            this.separatorControlColorset.Location = new System.Drawing.Point(6, 196);
            this.separatorControlColorset.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.separatorControlColorset.Name = "separatorControlColorset";
            this.separatorControlColorset.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlColorset.Size = new System.Drawing.Size(388, 8);
            this.separatorControlColorset.TabIndex = 17;
            // 
            // simpleButtonColorPicker
            // 
            this.simpleButtonColorPicker.Location = new System.Drawing.Point(342, 66);
            this.simpleButtonColorPicker.Name = "simpleButtonColorPicker";
            this.simpleButtonColorPicker.Size = new System.Drawing.Size(25, 23);
            this.simpleButtonColorPicker.TabIndex = 16;
            this.simpleButtonColorPicker.Click += new System.EventHandler(this.simpleButtonColorPicker_Click);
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
            // simpleButtonPresetsAdd
            // 
            this.simpleButtonPresetsAdd.Location = new System.Drawing.Point(296, 3);
            this.simpleButtonPresetsAdd.Name = "simpleButtonPresetsAdd";
            this.simpleButtonPresetsAdd.Size = new System.Drawing.Size(40, 23);
            this.simpleButtonPresetsAdd.TabIndex = 2;
            this.simpleButtonPresetsAdd.Text = "Add";
            this.simpleButtonPresetsAdd.Click += new System.EventHandler(this.simpleButtonPresetsAdd_Click);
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
            // panelRColorDragDrop
            // 
            this.panelRColorDragDrop.Location = new System.Drawing.Point(272, 66);
            this.panelRColorDragDrop.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.panelRColorDragDrop.Name = "panelRColorDragDrop";
            this.panelRColorDragDrop.Size = new System.Drawing.Size(20, 20);
            this.panelRColorDragDrop.TabIndex = 18;
            this.panelRColorDragDrop.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelRColorDragDrop_DragDrop);
            this.panelRColorDragDrop.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelRColorDragDrop_DragEnter);
            this.panelRColorDragDrop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelRColorDragDrop_MouseDown);
            // 
            // panelGColorDragDrop
            // 
            this.panelGColorDragDrop.Location = new System.Drawing.Point(272, 92);
            this.panelGColorDragDrop.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.panelGColorDragDrop.Name = "panelGColorDragDrop";
            this.panelGColorDragDrop.Size = new System.Drawing.Size(20, 20);
            this.panelGColorDragDrop.TabIndex = 19;
            this.panelGColorDragDrop.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelGColorDragDrop_DragDrop);
            this.panelGColorDragDrop.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelGColorDragDrop_DragEnter);
            this.panelGColorDragDrop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelGColorDragDrop_MouseDown);
            // 
            // panelBColorDragDrop
            // 
            this.panelBColorDragDrop.Location = new System.Drawing.Point(272, 118);
            this.panelBColorDragDrop.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.panelBColorDragDrop.Name = "panelBColorDragDrop";
            this.panelBColorDragDrop.Size = new System.Drawing.Size(20, 20);
            this.panelBColorDragDrop.TabIndex = 20;
            this.panelBColorDragDrop.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelBColorDragDrop_DragDrop);
            this.panelBColorDragDrop.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelBColorDragDrop_DragEnter);
            this.panelBColorDragDrop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBColorDragDrop_MouseDown);
            // 
            // panelAColorDragDrop
            // 
            this.panelAColorDragDrop.Location = new System.Drawing.Point(272, 142);
            this.panelAColorDragDrop.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.panelAColorDragDrop.Name = "panelAColorDragDrop";
            this.panelAColorDragDrop.Size = new System.Drawing.Size(20, 20);
            this.panelAColorDragDrop.TabIndex = 21;
            this.panelAColorDragDrop.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelAColorDragDrop_DragDrop);
            this.panelAColorDragDrop.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelAColorDragDrop_DragEnter);
            this.panelAColorDragDrop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelAColorDragDrop_MouseDown);
            // 
            // panelKColorDragDrop
            // 
            this.panelKColorDragDrop.Location = new System.Drawing.Point(272, 168);
            this.panelKColorDragDrop.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.panelKColorDragDrop.Name = "panelKColorDragDrop";
            this.panelKColorDragDrop.Size = new System.Drawing.Size(20, 20);
            this.panelKColorDragDrop.TabIndex = 22;
            this.panelKColorDragDrop.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelKColorDragDrop_DragDrop);
            this.panelKColorDragDrop.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelKColorDragDrop_DragEnter);
            this.panelKColorDragDrop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelKColorDragDrop_MouseDown);
            // 
            // xUCTerrainMaterialColormap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelKColorDragDrop);
            this.Controls.Add(this.panelAColorDragDrop);
            this.Controls.Add(this.panelBColorDragDrop);
            this.Controls.Add(this.panelGColorDragDrop);
            this.Controls.Add(this.panelRColorDragDrop);
            this.Controls.Add(this.simpleButtonPresetsEdit);
            this.Controls.Add(this.simpleButtonPresetsAdd);
            this.Controls.Add(this.comboBoxEditPresets);
            this.Controls.Add(this.labelControlPreset);
            this.Controls.Add(this.simpleButtonColorPicker);
            this.Controls.Add(this.separatorControlColorset);
            this.Controls.Add(this.labelControlKPlane);
            this.Controls.Add(this.colorPickEditKPlane);
            this.Controls.Add(this.labelControlAPlane);
            this.Controls.Add(this.colorPickEditAPlane);
            this.Controls.Add(this.labelControlBPlane);
            this.Controls.Add(this.colorPickEditBPlane);
            this.Controls.Add(this.labelControlGPlane);
            this.Controls.Add(this.colorPickEditGPlane);
            this.Controls.Add(this.labelControlRPlane);
            this.Controls.Add(this.colorPickEditRPlane);
            this.Controls.Add(this.labelControlSplatmap);
            this.Controls.Add(this.buttonEditSplatmap);
            this.Name = "xUCTerrainMaterialColormap";
            this.Size = new System.Drawing.Size(400, 208);
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditAPlane.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditBPlane.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditGPlane.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditRPlane.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditSplatmap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorPickEditKPlane.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlColorset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditPresets.Properties)).EndInit();
            this.ResumeLayout(false);

      }

      #endregion
    }
}
