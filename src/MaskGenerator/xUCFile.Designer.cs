namespace QUAMERA.HMES.MaskGenerator
{
    partial class xUCFile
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlFile = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditFilespec = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlFile
            // 
            this.labelControlFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlFile.Location = new System.Drawing.Point(9, 12);
            this.labelControlFile.Margin = new System.Windows.Forms.Padding(9, 12, 3, 3);
            this.labelControlFile.Name = "labelControlFile";
            this.labelControlFile.Size = new System.Drawing.Size(69, 15);
            this.labelControlFile.TabIndex = 1;
            this.labelControlFile.Text = "File name:";
            // 
            // buttonEditFilespec
            // 
            this.buttonEditFilespec.Location = new System.Drawing.Point(84, 10);
            this.buttonEditFilespec.Margin = new System.Windows.Forms.Padding(3, 3, 9, 3);
            this.buttonEditFilespec.Name = "buttonEditFilespec";
            this.buttonEditFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditFilespec.Size = new System.Drawing.Size(377, 20);
            this.buttonEditFilespec.TabIndex = 2;
            // 
            // xUCFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonEditFilespec);
            this.Controls.Add(this.labelControlFile);
            this.Name = "xUCFile";
            this.Size = new System.Drawing.Size(470, 40);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditFilespec.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlFile;
        private DevExpress.XtraEditors.ButtonEdit buttonEditFilespec;
    }
}
