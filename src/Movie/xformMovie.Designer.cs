namespace QUAMERA.HMES.Movie
{
    partial class xformMovie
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
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlFormat = new DevExpress.XtraEditors.LabelControl();
            this.spinEditDegrees = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlDegrees = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlFile = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFrameCountValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFrameCount = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDegrees.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonOK.Location = new System.Drawing.Point(536, 12);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 0;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(536, 41);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonCancel.TabIndex = 1;
            this.simpleButtonCancel.Text = "Cancel";
            // 
            // comboBoxEditFormat
            // 
            this.comboBoxEditFormat.Location = new System.Drawing.Point(104, 12);
            this.comboBoxEditFormat.Name = "comboBoxEditFormat";
            this.comboBoxEditFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditFormat.Size = new System.Drawing.Size(144, 20);
            this.comboBoxEditFormat.TabIndex = 3;
            this.comboBoxEditFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditFormat_SelectedIndexChanged);
            this.comboBoxEditFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditFormat_HelpRequested);
            // 
            // labelControlFormat
            // 
            this.labelControlFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFormat.Location = new System.Drawing.Point(18, 14);
            this.labelControlFormat.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlFormat.Name = "labelControlFormat";
            this.labelControlFormat.Size = new System.Drawing.Size(80, 15);
            this.labelControlFormat.TabIndex = 2;
            this.labelControlFormat.Text = "Format:";
            // 
            // spinEditDegrees
            // 
            this.spinEditDegrees.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditDegrees.Location = new System.Drawing.Point(104, 39);
            this.spinEditDegrees.Name = "spinEditDegrees";
            this.spinEditDegrees.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDegrees.Size = new System.Drawing.Size(69, 20);
            this.spinEditDegrees.TabIndex = 5;
            this.spinEditDegrees.ValueChanged += new System.EventHandler(this.spinEditDegrees_ValueChanged);
            this.spinEditDegrees.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.spinEditDegrees_HelpRequested);
            // 
            // labelControlDegrees
            // 
            this.labelControlDegrees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlDegrees.Location = new System.Drawing.Point(18, 41);
            this.labelControlDegrees.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlDegrees.Name = "labelControlDegrees";
            this.labelControlDegrees.Size = new System.Drawing.Size(80, 15);
            this.labelControlDegrees.TabIndex = 4;
            this.labelControlDegrees.Text = "Degrees:";
            // 
            // buttonEditFile
            // 
            this.buttonEditFile.Location = new System.Drawing.Point(104, 91);
            this.buttonEditFile.Name = "buttonEditFile";
            this.buttonEditFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFile.Size = new System.Drawing.Size(400, 20);
            this.buttonEditFile.TabIndex = 9;
            this.buttonEditFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFile_ButtonClick);
            this.buttonEditFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditFile_HelpRequested);
            // 
            // labelControlFile
            // 
            this.labelControlFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFile.Location = new System.Drawing.Point(18, 93);
            this.labelControlFile.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlFile.Name = "labelControlFile";
            this.labelControlFile.Size = new System.Drawing.Size(80, 15);
            this.labelControlFile.TabIndex = 8;
            this.labelControlFile.Text = "Base file name:";
            // 
            // labelControlFrameCountValue
            // 
            this.labelControlFrameCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFrameCountValue.Location = new System.Drawing.Point(104, 65);
            this.labelControlFrameCountValue.Name = "labelControlFrameCountValue";
            this.labelControlFrameCountValue.Size = new System.Drawing.Size(226, 20);
            this.labelControlFrameCountValue.TabIndex = 7;
            this.labelControlFrameCountValue.Text = "-";
            // 
            // labelControlFrameCount
            // 
            this.labelControlFrameCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFrameCount.Location = new System.Drawing.Point(18, 68);
            this.labelControlFrameCount.Name = "labelControlFrameCount";
            this.labelControlFrameCount.Size = new System.Drawing.Size(80, 15);
            this.labelControlFrameCount.TabIndex = 6;
            this.labelControlFrameCount.Text = "Frame count:";
            // 
            // xformMovie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 138);
            this.Controls.Add(this.labelControlFrameCountValue);
            this.Controls.Add(this.labelControlFrameCount);
            this.Controls.Add(this.labelControlFile);
            this.Controls.Add(this.buttonEditFile);
            this.Controls.Add(this.spinEditDegrees);
            this.Controls.Add(this.labelControlDegrees);
            this.Controls.Add(this.comboBoxEditFormat);
            this.Controls.Add(this.labelControlFormat);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "xformMovie";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Movie Recorder";
            this.Load += new System.EventHandler(this.xformMovie_Load);
            this.Shown += new System.EventHandler(this.xformMovie_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDegrees.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFile.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditFormat;
        private DevExpress.XtraEditors.LabelControl labelControlFormat;
        private DevExpress.XtraEditors.SpinEdit spinEditDegrees;
        private DevExpress.XtraEditors.LabelControl labelControlDegrees;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFile;
        private DevExpress.XtraEditors.LabelControl labelControlFile;
        private DevExpress.XtraEditors.LabelControl labelControlFrameCountValue;
        private DevExpress.XtraEditors.LabelControl labelControlFrameCount;
    }
}
