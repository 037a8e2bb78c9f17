namespace QUAMERA.HMES.Settings {
partial class xUCSettingsFormats {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.labelControlFormatImage = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFormatMask = new DevExpress.XtraEditors.LabelControl();
        this.labelControlFormatHeightmap = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxEditFormatHeightmap = new DevExpress.XtraEditors.ComboBoxEdit();
        this.comboBoxEditFormatImage = new DevExpress.XtraEditors.ComboBoxEdit();
        this.comboBoxEditFormatMask = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControlFormatTitle = new DevExpress.XtraEditors.LabelControl();
        this.separatorControlFormat = new DevExpress.XtraEditors.SeparatorControl();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormatHeightmap.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormatImage.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormatMask.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.separatorControlFormat)).BeginInit();
        this.SuspendLayout();
        // 
        // labelControlFormatImage
        // 
        this.labelControlFormatImage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlFormatImage.Location = new System.Drawing.Point(12, 64);
        this.labelControlFormatImage.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
        this.labelControlFormatImage.Name = "labelControlFormatImage";
        this.labelControlFormatImage.Size = new System.Drawing.Size(100, 15);
        this.labelControlFormatImage.TabIndex = 4;
        this.labelControlFormatImage.Text = "Image:";
        // 
        // labelControlFormatMask
        // 
        this.labelControlFormatMask.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlFormatMask.Location = new System.Drawing.Point(12, 90);
        this.labelControlFormatMask.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
        this.labelControlFormatMask.Name = "labelControlFormatMask";
        this.labelControlFormatMask.Size = new System.Drawing.Size(100, 15);
        this.labelControlFormatMask.TabIndex = 6;
        this.labelControlFormatMask.Text = "Mask:";
        // 
        // labelControlFormatHeightmap
        // 
        this.labelControlFormatHeightmap.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlFormatHeightmap.Location = new System.Drawing.Point(12, 38);
        this.labelControlFormatHeightmap.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
        this.labelControlFormatHeightmap.Name = "labelControlFormatHeightmap";
        this.labelControlFormatHeightmap.Size = new System.Drawing.Size(100, 15);
        this.labelControlFormatHeightmap.TabIndex = 2;
        this.labelControlFormatHeightmap.Text = "Heightmap:";
        // 
        // comboBoxEditFormatHeightmap
        // 
        this.comboBoxEditFormatHeightmap.Location = new System.Drawing.Point(120, 36);
        this.comboBoxEditFormatHeightmap.Name = "comboBoxEditFormatHeightmap";
        this.comboBoxEditFormatHeightmap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.comboBoxEditFormatHeightmap.Size = new System.Drawing.Size(220, 20);
        this.comboBoxEditFormatHeightmap.TabIndex = 3;
        this.comboBoxEditFormatHeightmap.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFormatHeightmap_HelpRequested);
        // 
        // comboBoxEditFormatImage
        // 
        this.comboBoxEditFormatImage.Location = new System.Drawing.Point(120, 62);
        this.comboBoxEditFormatImage.Name = "comboBoxEditFormatImage";
        this.comboBoxEditFormatImage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.comboBoxEditFormatImage.Size = new System.Drawing.Size(220, 20);
        this.comboBoxEditFormatImage.TabIndex = 5;
        this.comboBoxEditFormatImage.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFormatImage_HelpRequested);
        // 
        // comboBoxEditFormatMask
        // 
        this.comboBoxEditFormatMask.Location = new System.Drawing.Point(120, 88);
        this.comboBoxEditFormatMask.Name = "comboBoxEditFormatMask";
        this.comboBoxEditFormatMask.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        this.comboBoxEditFormatMask.Size = new System.Drawing.Size(220, 20);
        this.comboBoxEditFormatMask.TabIndex = 7;
        this.comboBoxEditFormatMask.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFormatMask_HelpRequested);
        // 
        // labelControlFormatTitle
        // 
        this.labelControlFormatTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControlFormatTitle.Location = new System.Drawing.Point(12, 12);
        this.labelControlFormatTitle.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
        this.labelControlFormatTitle.Name = "labelControlFormatTitle";
        this.labelControlFormatTitle.Size = new System.Drawing.Size(70, 15);
        this.labelControlFormatTitle.TabIndex = 0;
        this.labelControlFormatTitle.Text = "Default";
        // 
        // separatorControlFormat
        // 
        this.separatorControlFormat.Location = new System.Drawing.Point(90, 12);
        this.separatorControlFormat.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
        this.separatorControlFormat.Name = "separatorControlFormat";
        this.separatorControlFormat.Padding = new System.Windows.Forms.Padding(0);
        this.separatorControlFormat.Size = new System.Drawing.Size(330, 15);
        this.separatorControlFormat.TabIndex = 1;
        // 
        // xUCSettingsFormats
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.labelControlFormatTitle);
        this.Controls.Add(this.separatorControlFormat);
        this.Controls.Add(this.comboBoxEditFormatMask);
        this.Controls.Add(this.comboBoxEditFormatImage);
        this.Controls.Add(this.comboBoxEditFormatHeightmap);
        this.Controls.Add(this.labelControlFormatImage);
        this.Controls.Add(this.labelControlFormatMask);
        this.Controls.Add(this.labelControlFormatHeightmap);
        this.Name = "xUCSettingsFormats";
        this.Size = new System.Drawing.Size(440, 510);
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormatHeightmap.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormatImage.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormatMask.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.separatorControlFormat)).EndInit();
        this.ResumeLayout(false);

    }

    private DevExpress.XtraEditors.LabelControl labelControlFormatImage;
    private DevExpress.XtraEditors.LabelControl labelControlFormatMask;
    private DevExpress.XtraEditors.LabelControl labelControlFormatHeightmap;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFormatHeightmap;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFormatImage;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFormatMask;
    private DevExpress.XtraEditors.LabelControl labelControlFormatTitle;
    private DevExpress.XtraEditors.SeparatorControl separatorControlFormat;
}
}
