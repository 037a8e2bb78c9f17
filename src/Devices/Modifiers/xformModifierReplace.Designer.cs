namespace QUAMERA.HMES.Devices.Modifiers {
    partial class xformModifierReplace {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.labelControlVariance = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFind = new DevExpress.XtraEditors.LabelControl();
            this.labelControlReplace = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.spinEditFind = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditVariance = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditReplace = new DevExpress.XtraEditors.SpinEdit();
            this.trackBarControlFind = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlVariance = new DevExpress.XtraEditors.TrackBarControl();
            this.trackBarControlReplace = new DevExpress.XtraEditors.TrackBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVariance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditReplace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlVariance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlVariance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlReplace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlReplace.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlVariance
            // 
            this.labelControlVariance.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlVariance.Location = new System.Drawing.Point(18, 52);
            this.labelControlVariance.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlVariance.Name = "labelControlVariance";
            this.labelControlVariance.Size = new System.Drawing.Size(79, 15);
            this.labelControlVariance.TabIndex = 9;
            this.labelControlVariance.Text = "Variance:";
            // 
            // labelControlFind
            // 
            this.labelControlFind.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlFind.Location = new System.Drawing.Point(18, 23);
            this.labelControlFind.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlFind.Name = "labelControlFind";
            this.labelControlFind.Size = new System.Drawing.Size(79, 15);
            this.labelControlFind.TabIndex = 6;
            this.labelControlFind.Text = "Find:";
            // 
            // labelControlReplace
            // 
            this.labelControlReplace.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlReplace.Location = new System.Drawing.Point(18, 79);
            this.labelControlReplace.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlReplace.Name = "labelControlReplace";
            this.labelControlReplace.Size = new System.Drawing.Size(79, 15);
            this.labelControlReplace.TabIndex = 12;
            this.labelControlReplace.Text = "Replace:";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(473, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(473, 18);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 9, 9, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            this.simpleButtonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonOK_HelpRequested);
            // 
            // simpleButtonPaste
            // 
            this.simpleButtonPaste.Location = new System.Drawing.Point(473, 117);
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
            this.simpleButtonCopy.Location = new System.Drawing.Point(473, 88);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // simpleButtonDefault
            // 
            this.simpleButtonDefault.Location = new System.Drawing.Point(473, 187);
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
            this.simpleButtonReset.Location = new System.Drawing.Point(473, 158);
            this.simpleButtonReset.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonReset.Name = "simpleButtonReset";
            this.simpleButtonReset.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonReset.TabIndex = 4;
            this.simpleButtonReset.Text = "Reset";
            this.simpleButtonReset.Click += new System.EventHandler(this.simpleButtonReset_Click);
            this.simpleButtonReset.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonReset_HelpRequested);
            // 
            // spinEditFind
            // 
            this.spinEditFind.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditFind.Location = new System.Drawing.Point(361, 20);
            this.spinEditFind.Name = "spinEditFind";
            this.spinEditFind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditFind.Size = new System.Drawing.Size(79, 20);
            this.spinEditFind.TabIndex = 8;
            this.spinEditFind.ValueChanged += new System.EventHandler(this.spinEditFind_ValueChanged);
            this.spinEditFind.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditFind_HelpRequested);
            // 
            // spinEditVariance
            // 
            this.spinEditVariance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditVariance.Location = new System.Drawing.Point(361, 49);
            this.spinEditVariance.Name = "spinEditVariance";
            this.spinEditVariance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditVariance.Size = new System.Drawing.Size(79, 20);
            this.spinEditVariance.TabIndex = 11;
            this.spinEditVariance.ValueChanged += new System.EventHandler(this.spinEditVariance_ValueChanged);
            this.spinEditVariance.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditVariance_HelpRequested);
            // 
            // spinEditReplace
            // 
            this.spinEditReplace.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditReplace.Location = new System.Drawing.Point(361, 76);
            this.spinEditReplace.Name = "spinEditReplace";
            this.spinEditReplace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditReplace.Size = new System.Drawing.Size(79, 20);
            this.spinEditReplace.TabIndex = 14;
            this.spinEditReplace.ValueChanged += new System.EventHandler(this.spinEditReplace_ValueChanged);
            this.spinEditReplace.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditReplace_HelpRequested);
            // 
            // trackBarControlFind
            // 
            this.trackBarControlFind.EditValue = null;
            this.trackBarControlFind.Location = new System.Drawing.Point(103, 20);
            this.trackBarControlFind.Name = "trackBarControlFind";
            this.trackBarControlFind.Properties.AutoSize = false;
            this.trackBarControlFind.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlFind.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlFind.Size = new System.Drawing.Size(252, 23);
            this.trackBarControlFind.TabIndex = 7;
            this.trackBarControlFind.ValueChanged += new System.EventHandler(this.trackBarControlFind_ValueChanged);
            this.trackBarControlFind.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlFind_HelpRequested);
            // 
            // trackBarControlVariance
            // 
            this.trackBarControlVariance.EditValue = null;
            this.trackBarControlVariance.Location = new System.Drawing.Point(103, 49);
            this.trackBarControlVariance.Name = "trackBarControlVariance";
            this.trackBarControlVariance.Properties.AutoSize = false;
            this.trackBarControlVariance.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlVariance.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlVariance.Size = new System.Drawing.Size(252, 23);
            this.trackBarControlVariance.TabIndex = 10;
            this.trackBarControlVariance.ValueChanged += new System.EventHandler(this.trackBarControlVariance_ValueChanged);
            this.trackBarControlVariance.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlVariance_HelpRequested);
            // 
            // trackBarControlReplace
            // 
            this.trackBarControlReplace.EditValue = null;
            this.trackBarControlReplace.Location = new System.Drawing.Point(103, 76);
            this.trackBarControlReplace.Name = "trackBarControlReplace";
            this.trackBarControlReplace.Properties.AutoSize = false;
            this.trackBarControlReplace.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControlReplace.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControlReplace.Size = new System.Drawing.Size(252, 23);
            this.trackBarControlReplace.TabIndex = 13;
            this.trackBarControlReplace.ValueChanged += new System.EventHandler(this.trackBarControlReplace_ValueChanged);
            this.trackBarControlReplace.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.trackBarControlReplace_HelpRequested);
            // 
            // xformModifierReplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 228);
            this.Controls.Add(this.trackBarControlReplace);
            this.Controls.Add(this.trackBarControlVariance);
            this.Controls.Add(this.trackBarControlFind);
            this.Controls.Add(this.spinEditReplace);
            this.Controls.Add(this.spinEditVariance);
            this.Controls.Add(this.spinEditFind);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlReplace);
            this.Controls.Add(this.labelControlVariance);
            this.Controls.Add(this.labelControlFind);
            this.Name = "xformModifierReplace";
            this.Text = "Replace";
            this.Load += new System.EventHandler(this.formModifierReplace_Load);
            this.Shown += new System.EventHandler(this.formModifierReplace_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditVariance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditReplace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlVariance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlVariance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlReplace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlReplace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlVariance;
        private DevExpress.XtraEditors.LabelControl labelControlFind;
        private DevExpress.XtraEditors.LabelControl labelControlReplace;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SpinEdit spinEditFind;
        private DevExpress.XtraEditors.SpinEdit spinEditVariance;
        private DevExpress.XtraEditors.SpinEdit spinEditReplace;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlFind;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlVariance;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlReplace;
    }
}
