namespace QUAMERA.HMES.ChannelSplitter
{
    partial class xformChannelSplitter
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
            this.buttonEditImageFilespec = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlImageFilespec = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditImage = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditChannelRed = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditChannelGreen = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditChannelBlue = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditChannelAlpha = new DevExpress.XtraEditors.PictureEdit();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSplit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditImageFilespec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditChannelRed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditChannelGreen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditChannelBlue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditChannelAlpha.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEditImageFilespec
            // 
            this.buttonEditImageFilespec.Location = new System.Drawing.Point(78, 10);
            this.buttonEditImageFilespec.Name = "buttonEditImageFilespec";
            this.buttonEditImageFilespec.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditImageFilespec.Size = new System.Drawing.Size(448, 20);
            this.buttonEditImageFilespec.TabIndex = 4;
            this.buttonEditImageFilespec.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditImageFilespec_ButtonClick);
            // 
            // labelControlImageFilespec
            // 
            this.labelControlImageFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlImageFilespec.Location = new System.Drawing.Point(12, 12);
            this.labelControlImageFilespec.Name = "labelControlImageFilespec";
            this.labelControlImageFilespec.Size = new System.Drawing.Size(60, 15);
            this.labelControlImageFilespec.TabIndex = 3;
            this.labelControlImageFilespec.Text = "Image:";
            // 
            // pictureEditImage
            // 
            this.pictureEditImage.Location = new System.Drawing.Point(12, 36);
            this.pictureEditImage.Name = "pictureEditImage";
            this.pictureEditImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditImage.Size = new System.Drawing.Size(514, 514);
            this.pictureEditImage.TabIndex = 5;
            // 
            // pictureEditChannelRed
            // 
            this.pictureEditChannelRed.Location = new System.Drawing.Point(532, 36);
            this.pictureEditChannelRed.Name = "pictureEditChannelRed";
            this.pictureEditChannelRed.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditChannelRed.Size = new System.Drawing.Size(124, 124);
            this.pictureEditChannelRed.TabIndex = 6;
            // 
            // pictureEditChannelGreen
            // 
            this.pictureEditChannelGreen.Location = new System.Drawing.Point(532, 166);
            this.pictureEditChannelGreen.Name = "pictureEditChannelGreen";
            this.pictureEditChannelGreen.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditChannelGreen.Size = new System.Drawing.Size(124, 124);
            this.pictureEditChannelGreen.TabIndex = 7;
            // 
            // pictureEditChannelBlue
            // 
            this.pictureEditChannelBlue.Location = new System.Drawing.Point(532, 296);
            this.pictureEditChannelBlue.Name = "pictureEditChannelBlue";
            this.pictureEditChannelBlue.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditChannelBlue.Size = new System.Drawing.Size(124, 124);
            this.pictureEditChannelBlue.TabIndex = 8;
            // 
            // pictureEditChannelAlpha
            // 
            this.pictureEditChannelAlpha.Location = new System.Drawing.Point(532, 426);
            this.pictureEditChannelAlpha.Name = "pictureEditChannelAlpha";
            this.pictureEditChannelAlpha.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditChannelAlpha.Size = new System.Drawing.Size(124, 124);
            this.pictureEditChannelAlpha.TabIndex = 9;
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(674, 36);
            this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            // 
            // simpleButtonSplit
            // 
            this.simpleButtonSplit.Location = new System.Drawing.Point(674, 71);
            this.simpleButtonSplit.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonSplit.Name = "simpleButtonSplit";
            this.simpleButtonSplit.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSplit.TabIndex = 1;
            this.simpleButtonSplit.Text = "Split";
            this.simpleButtonSplit.Click += new System.EventHandler(this.simpleButtonSplit_Click);
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(674, 106);
            this.simpleButtonSave.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSave.TabIndex = 2;
            this.simpleButtonSave.Text = "Save";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // xformChannelSplitter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 564);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.simpleButtonSplit);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.pictureEditChannelAlpha);
            this.Controls.Add(this.pictureEditChannelBlue);
            this.Controls.Add(this.pictureEditChannelGreen);
            this.Controls.Add(this.pictureEditChannelRed);
            this.Controls.Add(this.buttonEditImageFilespec);
            this.Controls.Add(this.labelControlImageFilespec);
            this.Controls.Add(this.pictureEditImage);
            this.Name = "xformChannelSplitter";
            this.Text = "Channel Splitter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformChannelSplitter_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformChannelSplitter_FormClosed);
            this.Shown += new System.EventHandler(this.xformChannelSplitter_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditImageFilespec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditChannelRed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditChannelGreen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditChannelBlue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditChannelAlpha.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit buttonEditImageFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlImageFilespec;
        private DevExpress.XtraEditors.PictureEdit pictureEditImage;
        private DevExpress.XtraEditors.PictureEdit pictureEditChannelRed;
        private DevExpress.XtraEditors.PictureEdit pictureEditChannelGreen;
        private DevExpress.XtraEditors.PictureEdit pictureEditChannelBlue;
        private DevExpress.XtraEditors.PictureEdit pictureEditChannelAlpha;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSplit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
    }
}
