namespace QUAMERA.HMES.Formx
{
    partial class xFormDatamapViewer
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
        private void InitializeComponent()
        {
            this.datamapPanelMain = new QUAMERA.HMES.WinForms.Controls.DatamapPanel();
            this.SuspendLayout();
            // 
            // datamapPanelMain
            // 
            this.datamapPanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.datamapPanelMain.Location = new System.Drawing.Point(12, 12);
            this.datamapPanelMain.Name = "datamapPanelMain";
            this.datamapPanelMain.Size = new System.Drawing.Size(574, 544);
            this.datamapPanelMain.TabIndex = 0;
            this.datamapPanelMain.TabStop = true;
            // 
            // xFormDatamapViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 568);
            this.Controls.Add(this.datamapPanelMain);
            this.Name = "xFormDatamapViewer";
            this.Text = "Datamap Viewer";
            this.Load += new System.EventHandler(this.xFormDatamapViewer_Load);
            this.Shown += new System.EventHandler(this.xFormDatamapViewer_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private QUAMERA.HMES.WinForms.Controls.DatamapPanel datamapPanelMain;
    }
}
