namespace QUAMERA.HMES.FileFormats.Hmes
{
    partial class xformProjectBrowse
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
			this.tileControlMain = new DevExpress.XtraEditors.TileControl();
			this.buttonEditFolder = new DevExpress.XtraEditors.ButtonEdit();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.progressBarControlMain = new DevExpress.XtraEditors.ProgressBarControl();
			this.labelControlProjectsInfo = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlMain.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonOK
			// 
			this.simpleButtonOK.Location = new System.Drawing.Point(1351, 12);
			this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
			this.simpleButtonOK.Name = "simpleButtonOK";
			this.simpleButtonOK.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOK.TabIndex = 0;
			this.simpleButtonOK.Text = "OK";
			this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
			// 
			// tileControlMain
			// 
			this.tileControlMain.Location = new System.Drawing.Point(12, 40);
			this.tileControlMain.Name = "tileControlMain";
			this.tileControlMain.Size = new System.Drawing.Size(1306, 770);
			this.tileControlMain.TabIndex = 3;
			this.tileControlMain.Text = "tileControl1";
			// 
			// buttonEditFolder
			// 
			this.buttonEditFolder.Location = new System.Drawing.Point(12, 14);
			this.buttonEditFolder.Name = "buttonEditFolder";
			this.buttonEditFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.buttonEditFolder.Size = new System.Drawing.Size(650, 20);
			this.buttonEditFolder.TabIndex = 2;
			this.buttonEditFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditFolder_ButtonClick);
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Location = new System.Drawing.Point(1351, 41);
			this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 1;
			this.simpleButtonCancel.Text = "Cancel";
			// 
			// progressBarControlMain
			// 
			this.progressBarControlMain.Location = new System.Drawing.Point(993, 15);
			this.progressBarControlMain.Name = "progressBarControlMain";
			this.progressBarControlMain.Size = new System.Drawing.Size(325, 18);
			this.progressBarControlMain.TabIndex = 4;
			// 
			// labelControlProjectsInfo
			// 
			this.labelControlProjectsInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
			this.labelControlProjectsInfo.Location = new System.Drawing.Point(668, 15);
			this.labelControlProjectsInfo.Name = "labelControlProjectsInfo";
			this.labelControlProjectsInfo.Size = new System.Drawing.Size(319, 18);
			this.labelControlProjectsInfo.TabIndex = 5;
			this.labelControlProjectsInfo.Text = "-";
			// 
			// xformProjectBrowse
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1438, 822);
			this.Controls.Add(this.labelControlProjectsInfo);
			this.Controls.Add(this.progressBarControlMain);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.buttonEditFolder);
			this.Controls.Add(this.tileControlMain);
			this.Controls.Add(this.simpleButtonOK);
			this.Name = "xformProjectBrowse";
			this.Text = "Browse Projects";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformProjectBrowse_FormClosed);
			this.Load += new System.EventHandler(this.xformProjectBrowse_Load);
			this.Shown += new System.EventHandler(this.xformProjectBrowse_Shown);
			((System.ComponentModel.ISupportInitialize)(this.buttonEditFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progressBarControlMain.Properties)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

		private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
		private DevExpress.XtraEditors.TileControl tileControlMain;
		private DevExpress.XtraEditors.ButtonEdit buttonEditFolder;
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.ProgressBarControl progressBarControlMain;
		private DevExpress.XtraEditors.LabelControl labelControlProjectsInfo;
	}
}
