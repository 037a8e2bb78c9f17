namespace QUAMERA.HMES.SoftwareUpdate
{
    partial class xformNewVersion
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelImage = new System.Windows.Forms.Panel();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBuyNow = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // panelImage
            // 
            this.panelImage.BackgroundImage = global::QUAMERA.HMES.Properties.Resources.imgVersion4New;
            this.panelImage.Location = new System.Drawing.Point(12, 12);
            this.panelImage.Name = "panelImage";
            this.panelImage.Size = new System.Drawing.Size(500, 300);
            this.panelImage.TabIndex = 0;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(545, 12);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonOK.TabIndex = 1;
            this.simpleButtonOK.Text = "OK";
            // 
            // simpleButtonBuyNow
            // 
            this.simpleButtonBuyNow.Location = new System.Drawing.Point(545, 41);
            this.simpleButtonBuyNow.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.simpleButtonBuyNow.Name = "simpleButtonBuyNow";
            this.simpleButtonBuyNow.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonBuyNow.TabIndex = 2;
            this.simpleButtonBuyNow.Text = "Buy Now!";
            this.simpleButtonBuyNow.Click += new System.EventHandler(this.simpleButtonBuyNow_Click);
            // 
            // xformNewVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 326);
            this.Controls.Add(this.simpleButtonBuyNow);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.panelImage);
            this.Name = "xformNewVersion";
            this.Text = "A New Software Version Is Available";
            this.Shown += new System.EventHandler(this.xformNewVersion_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelImage;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBuyNow;
    }
}
