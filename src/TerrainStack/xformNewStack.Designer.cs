namespace QUAMERA.HMES.TerrainStack
{
    partial class xformNewStack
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
            this.labelControlMessage = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonYes = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNo = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditClearBaseDatamap = new DevExpress.XtraEditors.CheckEdit();
            this.panelIcon = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditClearBaseDatamap.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlMessage
            // 
            this.labelControlMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlMessage.Location = new System.Drawing.Point(80, 28);
            this.labelControlMessage.Margin = new System.Windows.Forms.Padding(6, 3, 3, 9);
            this.labelControlMessage.Name = "labelControlMessage";
            this.labelControlMessage.Size = new System.Drawing.Size(141, 17);
            this.labelControlMessage.TabIndex = 1;
            this.labelControlMessage.Text = "Clear the Terrain Stack?";
            // 
            // simpleButtonYes
            // 
            this.simpleButtonYes.Location = new System.Drawing.Point(39, 92);
            this.simpleButtonYes.Margin = new System.Windows.Forms.Padding(30, 3, 3, 20);
            this.simpleButtonYes.Name = "simpleButtonYes";
            this.simpleButtonYes.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonYes.TabIndex = 2;
            this.simpleButtonYes.Text = "Yes";
            this.simpleButtonYes.Click += new System.EventHandler(this.simpleButtonYes_Click);
            // 
            // simpleButtonNo
            // 
            this.simpleButtonNo.Location = new System.Drawing.Point(147, 92);
            this.simpleButtonNo.Margin = new System.Windows.Forms.Padding(30, 3, 30, 20);
            this.simpleButtonNo.Name = "simpleButtonNo";
            this.simpleButtonNo.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonNo.TabIndex = 3;
            this.simpleButtonNo.Text = "No";
            this.simpleButtonNo.Click += new System.EventHandler(this.simpleButtonNo_Click);
            // 
            // checkEditClearBaseDatamap
            // 
            this.checkEditClearBaseDatamap.Location = new System.Drawing.Point(39, 57);
            this.checkEditClearBaseDatamap.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.checkEditClearBaseDatamap.Name = "checkEditClearBaseDatamap";
            this.checkEditClearBaseDatamap.Properties.Caption = "Also clear the Base Datamap";
            this.checkEditClearBaseDatamap.Size = new System.Drawing.Size(183, 20);
            this.checkEditClearBaseDatamap.TabIndex = 4;
            // 
            // panelIcon
            // 
            this.panelIcon.Location = new System.Drawing.Point(39, 19);
            this.panelIcon.Name = "panelIcon";
            this.panelIcon.Size = new System.Drawing.Size(32, 32);
            this.panelIcon.TabIndex = 0;
            // 
            // xformNewStack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(261, 144);
            this.Controls.Add(this.panelIcon);
            this.Controls.Add(this.checkEditClearBaseDatamap);
            this.Controls.Add(this.simpleButtonNo);
            this.Controls.Add(this.simpleButtonYes);
            this.Controls.Add(this.labelControlMessage);
            this.Name = "xformNewStack";
            this.Text = "New Terrain Stack";
            ((System.ComponentModel.ISupportInitialize)(this.checkEditClearBaseDatamap.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlMessage;
        private DevExpress.XtraEditors.SimpleButton simpleButtonYes;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNo;
        private DevExpress.XtraEditors.CheckEdit checkEditClearBaseDatamap;
        private System.Windows.Forms.Panel panelIcon;
    }
}
