namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierPlanetize
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControlStyle;
        private DevExpress.XtraEditors.LabelControl labelControlShape;
        private DevExpress.XtraEditors.LabelControl labelControlStrength;
        private WinForms.Preview.xUCPreviewOpenGL xucPreviewOpenGLMain;
        private DevExpress.XtraEditors.LabelControl labelControlLevel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditStyle;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlStrength;
        private DevExpress.XtraEditors.SpinEdit spinEditStrength;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlShape;
        private DevExpress.XtraEditors.SpinEdit spinEditShape;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlLevel;
        private DevExpress.XtraEditors.SpinEdit spinEditLevel;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
        {
            this.labelControlStyle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlShape = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStrength = new DevExpress.XtraEditors.LabelControl();
            this.xucPreviewOpenGLMain = new WinForms.Preview.xUCPreviewOpenGL();
            this.labelControlLevel = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trackBarControlStrength = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditStrength = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlShape = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditShape = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlLevel = new DevExpress.XtraEditors.TrackBarControl();
            this.spinEditLevel = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStrength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLevel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlStyle
            // 
            this.labelControlStyle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStyle.Location = new System.Drawing.Point(826, 22);
            this.labelControlStyle.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.labelControlStyle.Name = "labelControlStyle";
            this.labelControlStyle.Size = new System.Drawing.Size(69, 15);
            this.labelControlStyle.TabIndex = 7;
            this.labelControlStyle.Text = "Style:";
            // 
            // labelControlShape
            // 
            this.labelControlShape.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlShape.Location = new System.Drawing.Point(826, 91);
            this.labelControlShape.Name = "labelControlShape";
            this.labelControlShape.Size = new System.Drawing.Size(69, 15);
            this.labelControlShape.TabIndex = 12;
            this.labelControlShape.Text = "Shape:";
            // 
            // labelControlStrength
            // 
            this.labelControlStrength.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlStrength.Location = new System.Drawing.Point(826, 56);
            this.labelControlStrength.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.labelControlStrength.Name = "labelControlStrength";
            this.labelControlStrength.Size = new System.Drawing.Size(69, 15);
            this.labelControlStrength.TabIndex = 9;
            this.labelControlStrength.Text = "Strength:";
            // 
            // xucPreviewOpenGLMain
            // 
            this.xucPreviewOpenGLMain.Location = new System.Drawing.Point(12, 12);
            this.xucPreviewOpenGLMain.Name = "xucPreviewOpenGLMain";
            this.xucPreviewOpenGLMain.Size = new System.Drawing.Size(796, 846);
            this.xucPreviewOpenGLMain.TabIndex = 6;
            // 
            // labelControlLevel
            // 
            this.labelControlLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlLevel.Location = new System.Drawing.Point(826, 128);
            this.labelControlLevel.Name = "labelControlLevel";
            this.labelControlLevel.Size = new System.Drawing.Size(69, 15);
            this.labelControlLevel.TabIndex = 15;
            this.labelControlLevel.Text = "Level:";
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
            // comboBoxEditStyle
            // 
            this.comboBoxEditStyle.Location = new System.Drawing.Point(901, 19);
            this.comboBoxEditStyle.Name = "comboBoxEditStyle";
            this.comboBoxEditStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditStyle.Size = new System.Drawing.Size(125, 20);
            this.comboBoxEditStyle.TabIndex = 8;
            this.comboBoxEditStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditStyle_SelectedIndexChanged);
            this.comboBoxEditStyle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditStyle_HelpRequested);
            // 
            // trackBarControlStrength
            // 
            this.trackBarControlStrength.EditValue = null;
            this.trackBarControlStrength.Location = new System.Drawing.Point(901, 52);
            this.trackBarControlStrength.Name = "trackBarControlStrength";
            this.trackBarControlStrength.Properties.AutoSize = false;
            this.trackBarControlStrength.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlStrength.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlStrength.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlStrength.TabIndex = 10;
            this.trackBarControlStrength.ValueChanged += new System.EventHandler(this.trackBarControlStrength_ValueChanged);
            this.trackBarControlStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlStrength_HelpRequested);
            // 
            // spinEditStrength
            // 
            this.spinEditStrength.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditStrength.Location = new System.Drawing.Point(1173, 54);
            this.spinEditStrength.Name = "spinEditStrength";
            this.spinEditStrength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditStrength.Size = new System.Drawing.Size(79, 20);
            this.spinEditStrength.TabIndex = 11;
            this.spinEditStrength.ValueChanged += new System.EventHandler(this.spinEditStrength_ValueChanged);
            this.spinEditStrength.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditStrength_HelpRequested);
            // 
            // trackBarControlShape
            // 
            this.trackBarControlShape.EditValue = null;
            this.trackBarControlShape.Location = new System.Drawing.Point(901, 89);
            this.trackBarControlShape.Name = "trackBarControlShape";
            this.trackBarControlShape.Properties.AutoSize = false;
            this.trackBarControlShape.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlShape.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlShape.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlShape.TabIndex = 13;
            this.trackBarControlShape.ValueChanged += new System.EventHandler(this.trackBarControlShape_ValueChanged);
            this.trackBarControlShape.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlShape_HelpRequested);
            // 
            // spinEditShape
            // 
            this.spinEditShape.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditShape.Location = new System.Drawing.Point(1173, 89);
            this.spinEditShape.Name = "spinEditShape";
            this.spinEditShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditShape.Size = new System.Drawing.Size(79, 20);
            this.spinEditShape.TabIndex = 14;
            this.spinEditShape.ValueChanged += new System.EventHandler(this.spinEditShape_ValueChanged);
            this.spinEditShape.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditShape_HelpRequested);
            // 
            // trackBarControlLevel
            // 
            this.trackBarControlLevel.EditValue = null;
            this.trackBarControlLevel.Location = new System.Drawing.Point(901, 126);
            this.trackBarControlLevel.Name = "trackBarControlLevel";
            this.trackBarControlLevel.Properties.AutoSize = false;
            this.trackBarControlLevel.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlLevel.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlLevel.Size = new System.Drawing.Size(266, 31);
            this.trackBarControlLevel.TabIndex = 16;
            this.trackBarControlLevel.ValueChanged += new System.EventHandler(this.trackBarControlLevel_ValueChanged);
            this.trackBarControlLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlLevel_HelpRequested);
            // 
            // spinEditLevel
            // 
            this.spinEditLevel.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditLevel.Location = new System.Drawing.Point(1173, 126);
            this.spinEditLevel.Name = "spinEditLevel";
            this.spinEditLevel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditLevel.Size = new System.Drawing.Size(79, 20);
            this.spinEditLevel.TabIndex = 17;
            this.spinEditLevel.ValueChanged += new System.EventHandler(this.spinEditLevel_ValueChanged);
            this.spinEditLevel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditLevel_HelpRequested);
            // 
            // xformModifierPlanetize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1378, 868);
            this.Controls.Add(this.spinEditLevel);
            this.Controls.Add(this.trackBarControlLevel);
            this.Controls.Add(this.spinEditShape);
            this.Controls.Add(this.trackBarControlShape);
            this.Controls.Add(this.spinEditStrength);
            this.Controls.Add(this.trackBarControlStrength);
            this.Controls.Add(this.comboBoxEditStyle);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlLevel);
            this.Controls.Add(this.labelControlStyle);
            this.Controls.Add(this.labelControlShape);
            this.Controls.Add(this.labelControlStrength);
            this.Controls.Add(this.xucPreviewOpenGLMain);
            this.Name = "xformModifierPlanetize";
            this.Text = "Planetize";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformModifierPlanetize_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierPlanetize_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierPlanetize_Load);
            this.Shown += new System.EventHandler(this.xformModifierPlanetize_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlStrength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditStrength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlShape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditLevel.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
	}
}
