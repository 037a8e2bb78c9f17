namespace QUAMERA.HMES.Devices.Modifiers
{
    partial class xformModifierMirror
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.labelControlDirection = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonDefault = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonReset = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPaste = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditDirection = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xUCMirrorPreviewMain = new QUAMERA.HMES.Devices.Modifiers.xUCMirrorPreview();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDirection.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlDirection
            // 
            this.labelControlDirection.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlDirection.Location = new System.Drawing.Point(451, 22);
            this.labelControlDirection.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.labelControlDirection.Name = "labelControlDirection";
            this.labelControlDirection.Size = new System.Drawing.Size(59, 15);
            this.labelControlDirection.TabIndex = 7;
            this.labelControlDirection.Text = "Direction:";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(658, 47);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCancel_HelpRequested);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(658, 18);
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
            this.simpleButtonDefault.Location = new System.Drawing.Point(658, 417);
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
            this.simpleButtonReset.Location = new System.Drawing.Point(658, 388);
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
            this.simpleButtonPaste.Location = new System.Drawing.Point(658, 347);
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
            this.simpleButtonCopy.Location = new System.Drawing.Point(658, 318);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new System.EventHandler(this.simpleButtonCopy_Click);
            this.simpleButtonCopy.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonCopy_HelpRequested);
            // 
            // comboBoxEditDirection
            // 
            this.comboBoxEditDirection.Location = new System.Drawing.Point(513, 19);
            this.comboBoxEditDirection.Name = "comboBoxEditDirection";
            this.comboBoxEditDirection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDirection.Size = new System.Drawing.Size(112, 20);
            this.comboBoxEditDirection.TabIndex = 8;
            this.comboBoxEditDirection.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDirection_SelectedIndexChanged);
            this.comboBoxEditDirection.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditDirection_HelpRequested);
            // 
            // xUCMirrorPreviewMain
            // 
            this.xUCMirrorPreviewMain.Location = new System.Drawing.Point(12, 12);
            this.xUCMirrorPreviewMain.MirrorDirection = QUAMERA.HMES.Modifier.Mirror.EMirrorDirection.Top;
            this.xUCMirrorPreviewMain.Name = "xUCMirrorPreviewMain";
            this.xUCMirrorPreviewMain.Size = new System.Drawing.Size(406, 434);
            this.xUCMirrorPreviewMain.TabIndex = 6;
            // 
            // xformModifierMirror
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 458);
            this.Controls.Add(this.xUCMirrorPreviewMain);
            this.Controls.Add(this.comboBoxEditDirection);
            this.Controls.Add(this.simpleButtonDefault);
            this.Controls.Add(this.simpleButtonReset);
            this.Controls.Add(this.simpleButtonPaste);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.labelControlDirection);
            this.Name = "xformModifierMirror";
            this.Text = "Mirror";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformModifierMirror_FormClosed);
            this.Load += new System.EventHandler(this.xformModifierMirror_Load);
            this.Shown += new System.EventHandler(this.xformModifierMirror_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDirection.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControlDirection;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDefault;
        private DevExpress.XtraEditors.SimpleButton simpleButtonReset;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDirection;
        private xUCMirrorPreview xUCMirrorPreviewMain;
    }
}
