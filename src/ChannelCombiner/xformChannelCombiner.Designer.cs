namespace QUAMERA.HMES.ChannelCombiner
{
    partial class xformChannelCombiner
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
            this.groupControlRed = new DevExpress.XtraEditors.GroupControl();
            this.pictureEditRed = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlRedStatisticsInformation = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRedStatistics = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonRedRotate90 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRedFlipVertical = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRedFlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlRedEdit = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditRedFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlRedFile = new DevExpress.XtraEditors.LabelControl();
            this.groupControlGreen = new DevExpress.XtraEditors.GroupControl();
            this.pictureEditGreen = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlGreenStatisticsInformation = new DevExpress.XtraEditors.LabelControl();
            this.labelControlGreenStatistics = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonGreenRotate90 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonGreenFlipVertical = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonGreenFlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlGreenEdit = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditGreenFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlGreenFile = new DevExpress.XtraEditors.LabelControl();
            this.groupControlBlue = new DevExpress.XtraEditors.GroupControl();
            this.pictureEditBlue = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlBlueStatisticsInformation = new DevExpress.XtraEditors.LabelControl();
            this.labelControlBlueStatistics = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonBlueRotate90 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBlueFlipVertical = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBlueFlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlBlueEdit = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditBlueFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlBlueFile = new DevExpress.XtraEditors.LabelControl();
            this.groupControlAlpha = new DevExpress.XtraEditors.GroupControl();
            this.pictureEditAlpha = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlAlphaStatisticsInformation = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAlphaStatistics = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonAlphaRotate90 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAlphaFlipVertical = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonAlphaFlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlAlphaEdit = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditAlphaFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlAlphaFile = new DevExpress.XtraEditors.LabelControl();
            this.groupControlOutput = new DevExpress.XtraEditors.GroupControl();
            this.pictureEditOutput = new DevExpress.XtraEditors.PictureEdit();
            this.checkButtonOutputViewA = new DevExpress.XtraEditors.CheckButton();
            this.checkButtonOutputViewRGB = new DevExpress.XtraEditors.CheckButton();
            this.labelControlOutputView = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditOutputFile = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlOutputFile = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditSettingsFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSettingsFormat = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
            this.groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            this.comboBoxEditSettingsMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlSettingsMode = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRed)).BeginInit();
            this.groupControlRed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditRed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditRedFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGreen)).BeginInit();
            this.groupControlGreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditGreen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditGreenFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBlue)).BeginInit();
            this.groupControlBlue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditBlue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditBlueFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAlpha)).BeginInit();
            this.groupControlAlpha.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditAlpha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAlphaFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).BeginInit();
            this.groupControlOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).BeginInit();
            this.groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControlRed
            // 
            this.groupControlRed.Controls.Add(this.pictureEditRed);
            this.groupControlRed.Controls.Add(this.labelControlRedStatisticsInformation);
            this.groupControlRed.Controls.Add(this.labelControlRedStatistics);
            this.groupControlRed.Controls.Add(this.simpleButtonRedRotate90);
            this.groupControlRed.Controls.Add(this.simpleButtonRedFlipVertical);
            this.groupControlRed.Controls.Add(this.simpleButtonRedFlipHorizontal);
            this.groupControlRed.Controls.Add(this.labelControlRedEdit);
            this.groupControlRed.Controls.Add(this.buttonEditRedFile);
            this.groupControlRed.Controls.Add(this.labelControlRedFile);
            this.groupControlRed.Location = new System.Drawing.Point(12, 100);
            this.groupControlRed.Name = "groupControlRed";
            this.groupControlRed.Size = new System.Drawing.Size(422, 137);
            this.groupControlRed.TabIndex = 3;
            this.groupControlRed.Text = "Red Channel";
            // 
            // pictureEditRed
            // 
            this.pictureEditRed.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditRed.Location = new System.Drawing.Point(314, 28);
            this.pictureEditRed.Name = "pictureEditRed";
            this.pictureEditRed.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditRed.Size = new System.Drawing.Size(100, 100);
            this.pictureEditRed.TabIndex = 8;
            this.pictureEditRed.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEditMask1_DragDrop);
            this.pictureEditRed.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureEditMask1_DragEnter);
            // 
            // labelControlRedStatisticsInformation
            // 
            this.labelControlRedStatisticsInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRedStatisticsInformation.Location = new System.Drawing.Point(82, 87);
            this.labelControlRedStatisticsInformation.Name = "labelControlRedStatisticsInformation";
            this.labelControlRedStatisticsInformation.Size = new System.Drawing.Size(226, 15);
            this.labelControlRedStatisticsInformation.TabIndex = 7;
            this.labelControlRedStatisticsInformation.Text = "-";
            // 
            // labelControlRedStatistics
            // 
            this.labelControlRedStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRedStatistics.Location = new System.Drawing.Point(11, 87);
            this.labelControlRedStatistics.Name = "labelControlRedStatistics";
            this.labelControlRedStatistics.Size = new System.Drawing.Size(65, 15);
            this.labelControlRedStatistics.TabIndex = 6;
            this.labelControlRedStatistics.Text = "Statistics:";
            // 
            // simpleButtonRedRotate90
            // 
            this.simpleButtonRedRotate90.Location = new System.Drawing.Point(232, 54);
            this.simpleButtonRedRotate90.Name = "simpleButtonRedRotate90";
            this.simpleButtonRedRotate90.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonRedRotate90.TabIndex = 5;
            this.simpleButtonRedRotate90.Text = "Rotate 90";
            this.simpleButtonRedRotate90.Click += new System.EventHandler(this.simpleButtonMask1Rotate90_Click);
            this.simpleButtonRedRotate90.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask1Rotate90_HelpRequested);
            // 
            // simpleButtonRedFlipVertical
            // 
            this.simpleButtonRedFlipVertical.Location = new System.Drawing.Point(157, 54);
            this.simpleButtonRedFlipVertical.Name = "simpleButtonRedFlipVertical";
            this.simpleButtonRedFlipVertical.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonRedFlipVertical.TabIndex = 4;
            this.simpleButtonRedFlipVertical.Text = "Flip Vertical";
            this.simpleButtonRedFlipVertical.Click += new System.EventHandler(this.simpleButtonMask1FlipVertical_Click);
            this.simpleButtonRedFlipVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask1FlipVertical_HelpRequested);
            // 
            // simpleButtonRedFlipHorizontal
            // 
            this.simpleButtonRedFlipHorizontal.Location = new System.Drawing.Point(82, 54);
            this.simpleButtonRedFlipHorizontal.Name = "simpleButtonRedFlipHorizontal";
            this.simpleButtonRedFlipHorizontal.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonRedFlipHorizontal.TabIndex = 3;
            this.simpleButtonRedFlipHorizontal.Text = "Flip Horiz";
            this.simpleButtonRedFlipHorizontal.Click += new System.EventHandler(this.simpleButtonMask1FlipHorizontal_Click);
            this.simpleButtonRedFlipHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask1FlipHorizontal_HelpRequested);
            // 
            // labelControlRedEdit
            // 
            this.labelControlRedEdit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRedEdit.Location = new System.Drawing.Point(11, 58);
            this.labelControlRedEdit.Name = "labelControlRedEdit";
            this.labelControlRedEdit.Size = new System.Drawing.Size(65, 15);
            this.labelControlRedEdit.TabIndex = 2;
            this.labelControlRedEdit.Text = "Edit:";
            // 
            // buttonEditRedFile
            // 
            this.buttonEditRedFile.Location = new System.Drawing.Point(82, 28);
            this.buttonEditRedFile.Name = "buttonEditRedFile";
            this.buttonEditRedFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditRedFile.Size = new System.Drawing.Size(219, 20);
            this.buttonEditRedFile.TabIndex = 1;
            this.buttonEditRedFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMask1File_ButtonClick);
            this.buttonEditRedFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditMask1File_HelpRequested);
            this.buttonEditRedFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditMask1File_KeyPress);
            // 
            // labelControlRedFile
            // 
            this.labelControlRedFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlRedFile.Location = new System.Drawing.Point(11, 30);
            this.labelControlRedFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlRedFile.Name = "labelControlRedFile";
            this.labelControlRedFile.Size = new System.Drawing.Size(65, 15);
            this.labelControlRedFile.TabIndex = 0;
            this.labelControlRedFile.Text = "File:";
            // 
            // groupControlGreen
            // 
            this.groupControlGreen.Controls.Add(this.pictureEditGreen);
            this.groupControlGreen.Controls.Add(this.labelControlGreenStatisticsInformation);
            this.groupControlGreen.Controls.Add(this.labelControlGreenStatistics);
            this.groupControlGreen.Controls.Add(this.simpleButtonGreenRotate90);
            this.groupControlGreen.Controls.Add(this.simpleButtonGreenFlipVertical);
            this.groupControlGreen.Controls.Add(this.simpleButtonGreenFlipHorizontal);
            this.groupControlGreen.Controls.Add(this.labelControlGreenEdit);
            this.groupControlGreen.Controls.Add(this.buttonEditGreenFile);
            this.groupControlGreen.Controls.Add(this.labelControlGreenFile);
            this.groupControlGreen.Location = new System.Drawing.Point(12, 243);
            this.groupControlGreen.Name = "groupControlGreen";
            this.groupControlGreen.Size = new System.Drawing.Size(422, 137);
            this.groupControlGreen.TabIndex = 4;
            this.groupControlGreen.Text = "Green Channel";
            // 
            // pictureEditGreen
            // 
            this.pictureEditGreen.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditGreen.Location = new System.Drawing.Point(314, 28);
            this.pictureEditGreen.Name = "pictureEditGreen";
            this.pictureEditGreen.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditGreen.Size = new System.Drawing.Size(100, 100);
            this.pictureEditGreen.TabIndex = 8;
            this.pictureEditGreen.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEditMask2_DragDrop);
            this.pictureEditGreen.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureEditMask2_DragEnter);
            // 
            // labelControlGreenStatisticsInformation
            // 
            this.labelControlGreenStatisticsInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGreenStatisticsInformation.Location = new System.Drawing.Point(82, 87);
            this.labelControlGreenStatisticsInformation.Name = "labelControlGreenStatisticsInformation";
            this.labelControlGreenStatisticsInformation.Size = new System.Drawing.Size(219, 15);
            this.labelControlGreenStatisticsInformation.TabIndex = 7;
            this.labelControlGreenStatisticsInformation.Text = "-";
            // 
            // labelControlGreenStatistics
            // 
            this.labelControlGreenStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGreenStatistics.Location = new System.Drawing.Point(11, 87);
            this.labelControlGreenStatistics.Name = "labelControlGreenStatistics";
            this.labelControlGreenStatistics.Size = new System.Drawing.Size(65, 15);
            this.labelControlGreenStatistics.TabIndex = 6;
            this.labelControlGreenStatistics.Text = "Statistics:";
            // 
            // simpleButtonGreenRotate90
            // 
            this.simpleButtonGreenRotate90.Location = new System.Drawing.Point(232, 54);
            this.simpleButtonGreenRotate90.Name = "simpleButtonGreenRotate90";
            this.simpleButtonGreenRotate90.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonGreenRotate90.TabIndex = 5;
            this.simpleButtonGreenRotate90.Text = "Rotate 90";
            this.simpleButtonGreenRotate90.Click += new System.EventHandler(this.simpleButtonMask2Rotate90_Click);
            this.simpleButtonGreenRotate90.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask2Rotate90_HelpRequested);
            // 
            // simpleButtonGreenFlipVertical
            // 
            this.simpleButtonGreenFlipVertical.Location = new System.Drawing.Point(157, 54);
            this.simpleButtonGreenFlipVertical.Name = "simpleButtonGreenFlipVertical";
            this.simpleButtonGreenFlipVertical.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonGreenFlipVertical.TabIndex = 4;
            this.simpleButtonGreenFlipVertical.Text = "Flip Vertical";
            this.simpleButtonGreenFlipVertical.Click += new System.EventHandler(this.simpleButtonMask2FlipVertical_Click);
            this.simpleButtonGreenFlipVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask2FlipVertical_HelpRequested);
            // 
            // simpleButtonGreenFlipHorizontal
            // 
            this.simpleButtonGreenFlipHorizontal.Location = new System.Drawing.Point(82, 54);
            this.simpleButtonGreenFlipHorizontal.Name = "simpleButtonGreenFlipHorizontal";
            this.simpleButtonGreenFlipHorizontal.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonGreenFlipHorizontal.TabIndex = 3;
            this.simpleButtonGreenFlipHorizontal.Text = "Flip Horiz";
            this.simpleButtonGreenFlipHorizontal.Click += new System.EventHandler(this.simpleButtonMask2FlipHorizontal_Click);
            this.simpleButtonGreenFlipHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask2FlipHorizontal_HelpRequested);
            // 
            // labelControlGreenEdit
            // 
            this.labelControlGreenEdit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGreenEdit.Location = new System.Drawing.Point(11, 58);
            this.labelControlGreenEdit.Name = "labelControlGreenEdit";
            this.labelControlGreenEdit.Size = new System.Drawing.Size(65, 15);
            this.labelControlGreenEdit.TabIndex = 2;
            this.labelControlGreenEdit.Text = "Edit:";
            // 
            // buttonEditGreenFile
            // 
            this.buttonEditGreenFile.Location = new System.Drawing.Point(82, 28);
            this.buttonEditGreenFile.Name = "buttonEditGreenFile";
            this.buttonEditGreenFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditGreenFile.Size = new System.Drawing.Size(219, 20);
            this.buttonEditGreenFile.TabIndex = 1;
            this.buttonEditGreenFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMask2File_ButtonClick);
            this.buttonEditGreenFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditMask2File_HelpRequested);
            this.buttonEditGreenFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditMask2File_KeyPress);
            // 
            // labelControlGreenFile
            // 
            this.labelControlGreenFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlGreenFile.Location = new System.Drawing.Point(11, 30);
            this.labelControlGreenFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlGreenFile.Name = "labelControlGreenFile";
            this.labelControlGreenFile.Size = new System.Drawing.Size(65, 15);
            this.labelControlGreenFile.TabIndex = 0;
            this.labelControlGreenFile.Text = "File:";
            // 
            // groupControlBlue
            // 
            this.groupControlBlue.Controls.Add(this.pictureEditBlue);
            this.groupControlBlue.Controls.Add(this.labelControlBlueStatisticsInformation);
            this.groupControlBlue.Controls.Add(this.labelControlBlueStatistics);
            this.groupControlBlue.Controls.Add(this.simpleButtonBlueRotate90);
            this.groupControlBlue.Controls.Add(this.simpleButtonBlueFlipVertical);
            this.groupControlBlue.Controls.Add(this.simpleButtonBlueFlipHorizontal);
            this.groupControlBlue.Controls.Add(this.labelControlBlueEdit);
            this.groupControlBlue.Controls.Add(this.buttonEditBlueFile);
            this.groupControlBlue.Controls.Add(this.labelControlBlueFile);
            this.groupControlBlue.Location = new System.Drawing.Point(12, 386);
            this.groupControlBlue.Name = "groupControlBlue";
            this.groupControlBlue.Size = new System.Drawing.Size(422, 137);
            this.groupControlBlue.TabIndex = 5;
            this.groupControlBlue.Text = "Blue Channel";
            // 
            // pictureEditBlue
            // 
            this.pictureEditBlue.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditBlue.Location = new System.Drawing.Point(314, 28);
            this.pictureEditBlue.Name = "pictureEditBlue";
            this.pictureEditBlue.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditBlue.Size = new System.Drawing.Size(100, 100);
            this.pictureEditBlue.TabIndex = 8;
            this.pictureEditBlue.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEditMask3_DragDrop);
            this.pictureEditBlue.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureEditMask3_DragEnter);
            // 
            // labelControlBlueStatisticsInformation
            // 
            this.labelControlBlueStatisticsInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlueStatisticsInformation.Location = new System.Drawing.Point(82, 87);
            this.labelControlBlueStatisticsInformation.Name = "labelControlBlueStatisticsInformation";
            this.labelControlBlueStatisticsInformation.Size = new System.Drawing.Size(219, 15);
            this.labelControlBlueStatisticsInformation.TabIndex = 7;
            this.labelControlBlueStatisticsInformation.Text = "-";
            // 
            // labelControlBlueStatistics
            // 
            this.labelControlBlueStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlueStatistics.Location = new System.Drawing.Point(11, 87);
            this.labelControlBlueStatistics.Name = "labelControlBlueStatistics";
            this.labelControlBlueStatistics.Size = new System.Drawing.Size(65, 15);
            this.labelControlBlueStatistics.TabIndex = 6;
            this.labelControlBlueStatistics.Text = "Statistics:";
            // 
            // simpleButtonBlueRotate90
            // 
            this.simpleButtonBlueRotate90.Location = new System.Drawing.Point(232, 54);
            this.simpleButtonBlueRotate90.Name = "simpleButtonBlueRotate90";
            this.simpleButtonBlueRotate90.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonBlueRotate90.TabIndex = 5;
            this.simpleButtonBlueRotate90.Text = "Rotate 90";
            this.simpleButtonBlueRotate90.Click += new System.EventHandler(this.simpleButtonMask3Rotate90_Click);
            this.simpleButtonBlueRotate90.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask3Rotate90_HelpRequested);
            // 
            // simpleButtonBlueFlipVertical
            // 
            this.simpleButtonBlueFlipVertical.Location = new System.Drawing.Point(157, 54);
            this.simpleButtonBlueFlipVertical.Name = "simpleButtonBlueFlipVertical";
            this.simpleButtonBlueFlipVertical.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonBlueFlipVertical.TabIndex = 4;
            this.simpleButtonBlueFlipVertical.Text = "Flip Vertical";
            this.simpleButtonBlueFlipVertical.Click += new System.EventHandler(this.simpleButtonMask3FlipVertical_Click);
            this.simpleButtonBlueFlipVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask3FlipVertical_HelpRequested);
            // 
            // simpleButtonBlueFlipHorizontal
            // 
            this.simpleButtonBlueFlipHorizontal.Location = new System.Drawing.Point(82, 54);
            this.simpleButtonBlueFlipHorizontal.Name = "simpleButtonBlueFlipHorizontal";
            this.simpleButtonBlueFlipHorizontal.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonBlueFlipHorizontal.TabIndex = 3;
            this.simpleButtonBlueFlipHorizontal.Text = "Flip Horiz";
            this.simpleButtonBlueFlipHorizontal.Click += new System.EventHandler(this.simpleButtonMask3FlipHorizontal_Click);
            this.simpleButtonBlueFlipHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask3FlipHorizontal_HelpRequested);
            // 
            // labelControlBlueEdit
            // 
            this.labelControlBlueEdit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlueEdit.Location = new System.Drawing.Point(11, 58);
            this.labelControlBlueEdit.Name = "labelControlBlueEdit";
            this.labelControlBlueEdit.Size = new System.Drawing.Size(65, 15);
            this.labelControlBlueEdit.TabIndex = 2;
            this.labelControlBlueEdit.Text = "Edit:";
            // 
            // buttonEditBlueFile
            // 
            this.buttonEditBlueFile.Location = new System.Drawing.Point(82, 28);
            this.buttonEditBlueFile.Name = "buttonEditBlueFile";
            this.buttonEditBlueFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditBlueFile.Size = new System.Drawing.Size(219, 20);
            this.buttonEditBlueFile.TabIndex = 1;
            this.buttonEditBlueFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMask3File_ButtonClick);
            this.buttonEditBlueFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditMask3File_HelpRequested);
            this.buttonEditBlueFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditMask3File_KeyPress);
            // 
            // labelControlBlueFile
            // 
            this.labelControlBlueFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlBlueFile.Location = new System.Drawing.Point(11, 30);
            this.labelControlBlueFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlBlueFile.Name = "labelControlBlueFile";
            this.labelControlBlueFile.Size = new System.Drawing.Size(65, 15);
            this.labelControlBlueFile.TabIndex = 0;
            this.labelControlBlueFile.Text = "File:";
            // 
            // groupControlAlpha
            // 
            this.groupControlAlpha.Controls.Add(this.pictureEditAlpha);
            this.groupControlAlpha.Controls.Add(this.labelControlAlphaStatisticsInformation);
            this.groupControlAlpha.Controls.Add(this.labelControlAlphaStatistics);
            this.groupControlAlpha.Controls.Add(this.simpleButtonAlphaRotate90);
            this.groupControlAlpha.Controls.Add(this.simpleButtonAlphaFlipVertical);
            this.groupControlAlpha.Controls.Add(this.simpleButtonAlphaFlipHorizontal);
            this.groupControlAlpha.Controls.Add(this.labelControlAlphaEdit);
            this.groupControlAlpha.Controls.Add(this.buttonEditAlphaFile);
            this.groupControlAlpha.Controls.Add(this.labelControlAlphaFile);
            this.groupControlAlpha.Location = new System.Drawing.Point(12, 529);
            this.groupControlAlpha.Name = "groupControlAlpha";
            this.groupControlAlpha.Size = new System.Drawing.Size(422, 137);
            this.groupControlAlpha.TabIndex = 6;
            this.groupControlAlpha.Text = "Alpha Channel";
            // 
            // pictureEditAlpha
            // 
            this.pictureEditAlpha.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditAlpha.Location = new System.Drawing.Point(314, 28);
            this.pictureEditAlpha.Name = "pictureEditAlpha";
            this.pictureEditAlpha.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditAlpha.Size = new System.Drawing.Size(100, 100);
            this.pictureEditAlpha.TabIndex = 8;
            this.pictureEditAlpha.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureEditMask4_DragDrop);
            this.pictureEditAlpha.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureEditMask4_DragEnter);
            // 
            // labelControlAlphaStatisticsInformation
            // 
            this.labelControlAlphaStatisticsInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAlphaStatisticsInformation.Location = new System.Drawing.Point(82, 87);
            this.labelControlAlphaStatisticsInformation.Name = "labelControlAlphaStatisticsInformation";
            this.labelControlAlphaStatisticsInformation.Size = new System.Drawing.Size(219, 15);
            this.labelControlAlphaStatisticsInformation.TabIndex = 7;
            this.labelControlAlphaStatisticsInformation.Text = "-";
            // 
            // labelControlAlphaStatistics
            // 
            this.labelControlAlphaStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAlphaStatistics.Location = new System.Drawing.Point(11, 87);
            this.labelControlAlphaStatistics.Name = "labelControlAlphaStatistics";
            this.labelControlAlphaStatistics.Size = new System.Drawing.Size(65, 15);
            this.labelControlAlphaStatistics.TabIndex = 6;
            this.labelControlAlphaStatistics.Text = "Statistics:";
            // 
            // simpleButtonAlphaRotate90
            // 
            this.simpleButtonAlphaRotate90.Location = new System.Drawing.Point(232, 54);
            this.simpleButtonAlphaRotate90.Name = "simpleButtonAlphaRotate90";
            this.simpleButtonAlphaRotate90.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonAlphaRotate90.TabIndex = 5;
            this.simpleButtonAlphaRotate90.Text = "Rotate 90";
            this.simpleButtonAlphaRotate90.Click += new System.EventHandler(this.simpleButtonMask4Rotate90_Click);
            this.simpleButtonAlphaRotate90.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask4Rotate90_HelpRequested);
            // 
            // simpleButtonAlphaFlipVertical
            // 
            this.simpleButtonAlphaFlipVertical.Location = new System.Drawing.Point(157, 54);
            this.simpleButtonAlphaFlipVertical.Name = "simpleButtonAlphaFlipVertical";
            this.simpleButtonAlphaFlipVertical.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonAlphaFlipVertical.TabIndex = 4;
            this.simpleButtonAlphaFlipVertical.Text = "Flip Vertical";
            this.simpleButtonAlphaFlipVertical.Click += new System.EventHandler(this.simpleButtonMask4FlipVertical_Click);
            this.simpleButtonAlphaFlipVertical.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask4FlipVertical_HelpRequested);
            // 
            // simpleButtonAlphaFlipHorizontal
            // 
            this.simpleButtonAlphaFlipHorizontal.Location = new System.Drawing.Point(82, 54);
            this.simpleButtonAlphaFlipHorizontal.Name = "simpleButtonAlphaFlipHorizontal";
            this.simpleButtonAlphaFlipHorizontal.Size = new System.Drawing.Size(69, 23);
            this.simpleButtonAlphaFlipHorizontal.TabIndex = 3;
            this.simpleButtonAlphaFlipHorizontal.Text = "Flip Horiz";
            this.simpleButtonAlphaFlipHorizontal.Click += new System.EventHandler(this.simpleButtonMask4FlipHorizontal_Click);
            this.simpleButtonAlphaFlipHorizontal.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMask4FlipHorizontal_HelpRequested);
            // 
            // labelControlAlphaEdit
            // 
            this.labelControlAlphaEdit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAlphaEdit.Location = new System.Drawing.Point(11, 58);
            this.labelControlAlphaEdit.Name = "labelControlAlphaEdit";
            this.labelControlAlphaEdit.Size = new System.Drawing.Size(65, 15);
            this.labelControlAlphaEdit.TabIndex = 2;
            this.labelControlAlphaEdit.Text = "Edit:";
            // 
            // buttonEditAlphaFile
            // 
            this.buttonEditAlphaFile.Location = new System.Drawing.Point(82, 28);
            this.buttonEditAlphaFile.Name = "buttonEditAlphaFile";
            this.buttonEditAlphaFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditAlphaFile.Size = new System.Drawing.Size(219, 20);
            this.buttonEditAlphaFile.TabIndex = 1;
            this.buttonEditAlphaFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditMask4File_ButtonClick);
            this.buttonEditAlphaFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditMask4File_HelpRequested);
            this.buttonEditAlphaFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditMask4File_KeyPress);
            // 
            // labelControlAlphaFile
            // 
            this.labelControlAlphaFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlAlphaFile.Location = new System.Drawing.Point(11, 30);
            this.labelControlAlphaFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlAlphaFile.Name = "labelControlAlphaFile";
            this.labelControlAlphaFile.Size = new System.Drawing.Size(65, 15);
            this.labelControlAlphaFile.TabIndex = 0;
            this.labelControlAlphaFile.Text = "File:";
            // 
            // groupControlOutput
            // 
            this.groupControlOutput.Controls.Add(this.pictureEditOutput);
            this.groupControlOutput.Controls.Add(this.checkButtonOutputViewA);
            this.groupControlOutput.Controls.Add(this.checkButtonOutputViewRGB);
            this.groupControlOutput.Controls.Add(this.labelControlOutputView);
            this.groupControlOutput.Controls.Add(this.buttonEditOutputFile);
            this.groupControlOutput.Controls.Add(this.labelControlOutputFile);
            this.groupControlOutput.Location = new System.Drawing.Point(440, 12);
            this.groupControlOutput.Name = "groupControlOutput";
            this.groupControlOutput.Size = new System.Drawing.Size(538, 654);
            this.groupControlOutput.TabIndex = 7;
            this.groupControlOutput.Text = "Output";
            // 
            // pictureEditOutput
            // 
            this.pictureEditOutput.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEditOutput.Location = new System.Drawing.Point(11, 84);
            this.pictureEditOutput.Margin = new System.Windows.Forms.Padding(9, 4, 9, 3);
            this.pictureEditOutput.Name = "pictureEditOutput";
            this.pictureEditOutput.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEditOutput.Size = new System.Drawing.Size(516, 516);
            this.pictureEditOutput.TabIndex = 10;
            // 
            // checkButtonOutputViewA
            // 
            this.checkButtonOutputViewA.Location = new System.Drawing.Point(129, 54);
            this.checkButtonOutputViewA.Name = "checkButtonOutputViewA";
            this.checkButtonOutputViewA.Size = new System.Drawing.Size(25, 23);
            this.checkButtonOutputViewA.TabIndex = 4;
            this.checkButtonOutputViewA.Text = "A";
            this.checkButtonOutputViewA.CheckedChanged += new System.EventHandler(this.checkButtonOutputViewA_CheckedChanged);
            this.checkButtonOutputViewA.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkButtonOutputViewA_HelpRequested);
            // 
            // checkButtonOutputViewRGB
            // 
            this.checkButtonOutputViewRGB.Location = new System.Drawing.Point(82, 54);
            this.checkButtonOutputViewRGB.Name = "checkButtonOutputViewRGB";
            this.checkButtonOutputViewRGB.Size = new System.Drawing.Size(41, 23);
            this.checkButtonOutputViewRGB.TabIndex = 3;
            this.checkButtonOutputViewRGB.Text = "RGB";
            this.checkButtonOutputViewRGB.CheckedChanged += new System.EventHandler(this.checkButtonOutputViewRGB_CheckedChanged);
            this.checkButtonOutputViewRGB.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkButtonOutputViewRGB_HelpRequested);
            // 
            // labelControlOutputView
            // 
            this.labelControlOutputView.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOutputView.Location = new System.Drawing.Point(11, 58);
            this.labelControlOutputView.Name = "labelControlOutputView";
            this.labelControlOutputView.Size = new System.Drawing.Size(65, 15);
            this.labelControlOutputView.TabIndex = 2;
            this.labelControlOutputView.Text = "View:";
            // 
            // buttonEditOutputFile
            // 
            this.buttonEditOutputFile.Location = new System.Drawing.Point(82, 28);
            this.buttonEditOutputFile.Name = "buttonEditOutputFile";
            this.buttonEditOutputFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditOutputFile.Size = new System.Drawing.Size(445, 20);
            this.buttonEditOutputFile.TabIndex = 1;
            this.buttonEditOutputFile.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditOutputFile_ButtonClick);
            this.buttonEditOutputFile.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditOutputFile_HelpRequested);
            this.buttonEditOutputFile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonEditOutputFile_KeyPress);
            // 
            // labelControlOutputFile
            // 
            this.labelControlOutputFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlOutputFile.Location = new System.Drawing.Point(11, 30);
            this.labelControlOutputFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlOutputFile.Name = "labelControlOutputFile";
            this.labelControlOutputFile.Size = new System.Drawing.Size(65, 15);
            this.labelControlOutputFile.TabIndex = 0;
            this.labelControlOutputFile.Text = "File:";
            // 
            // comboBoxEditSettingsFormat
            // 
            this.comboBoxEditSettingsFormat.Location = new System.Drawing.Point(82, 28);
            this.comboBoxEditSettingsFormat.Name = "comboBoxEditSettingsFormat";
            this.comboBoxEditSettingsFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSettingsFormat.Size = new System.Drawing.Size(219, 20);
            this.comboBoxEditSettingsFormat.TabIndex = 1;
            this.comboBoxEditSettingsFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSettingsFormat_SelectedIndexChanged);
            this.comboBoxEditSettingsFormat.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSettingsFormat_HelpRequested);
            // 
            // labelControlSettingsFormat
            // 
            this.labelControlSettingsFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSettingsFormat.Location = new System.Drawing.Point(11, 30);
            this.labelControlSettingsFormat.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            this.labelControlSettingsFormat.Name = "labelControlSettingsFormat";
            this.labelControlSettingsFormat.Size = new System.Drawing.Size(65, 15);
            this.labelControlSettingsFormat.TabIndex = 0;
            this.labelControlSettingsFormat.Text = "Format:";
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(996, 18);
            this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
            // 
            // simpleButtonNew
            // 
            this.simpleButtonNew.Location = new System.Drawing.Point(996, 53);
            this.simpleButtonNew.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            this.simpleButtonNew.Name = "simpleButtonNew";
            this.simpleButtonNew.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonNew.TabIndex = 1;
            this.simpleButtonNew.Text = "New";
            this.simpleButtonNew.Click += new System.EventHandler(this.simpleButtonNew_Click);
            this.simpleButtonNew.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonNew_HelpRequested);
            // 
            // groupControlSettings
            // 
            this.groupControlSettings.Controls.Add(this.comboBoxEditSettingsMode);
            this.groupControlSettings.Controls.Add(this.labelControlSettingsMode);
            this.groupControlSettings.Controls.Add(this.comboBoxEditSettingsFormat);
            this.groupControlSettings.Controls.Add(this.labelControlSettingsFormat);
            this.groupControlSettings.Location = new System.Drawing.Point(12, 12);
            this.groupControlSettings.Name = "groupControlSettings";
            this.groupControlSettings.Size = new System.Drawing.Size(422, 82);
            this.groupControlSettings.TabIndex = 2;
            this.groupControlSettings.Text = "Settings";
            // 
            // comboBoxEditSettingsMode
            // 
            this.comboBoxEditSettingsMode.Location = new System.Drawing.Point(82, 54);
            this.comboBoxEditSettingsMode.Name = "comboBoxEditSettingsMode";
            this.comboBoxEditSettingsMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSettingsMode.Size = new System.Drawing.Size(219, 20);
            this.comboBoxEditSettingsMode.TabIndex = 3;
            this.comboBoxEditSettingsMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSettingsMode_SelectedIndexChanged);
            this.comboBoxEditSettingsMode.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxEditSettingsMode_HelpRequested);
            // 
            // labelControlSettingsMode
            // 
            this.labelControlSettingsMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlSettingsMode.Location = new System.Drawing.Point(11, 56);
            this.labelControlSettingsMode.Name = "labelControlSettingsMode";
            this.labelControlSettingsMode.Size = new System.Drawing.Size(65, 15);
            this.labelControlSettingsMode.TabIndex = 2;
            this.labelControlSettingsMode.Text = "Mode:";
            // 
            // xformChannelCombiner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1089, 678);
            this.Controls.Add(this.groupControlSettings);
            this.Controls.Add(this.simpleButtonNew);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.groupControlOutput);
            this.Controls.Add(this.groupControlAlpha);
            this.Controls.Add(this.groupControlBlue);
            this.Controls.Add(this.groupControlGreen);
            this.Controls.Add(this.groupControlRed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "xformChannelCombiner";
            this.Text = "Channel Combiner";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xformBitplaneCreator_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xformBitplaneCreator_FormClosed);
            this.Load += new System.EventHandler(this.xformBitplaneCreator_Load);
            this.Shown += new System.EventHandler(this.xformBitplaneCreator_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupControlRed)).EndInit();
            this.groupControlRed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditRed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditRedFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlGreen)).EndInit();
            this.groupControlGreen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditGreen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditGreenFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlBlue)).EndInit();
            this.groupControlBlue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditBlue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditBlueFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlAlpha)).EndInit();
            this.groupControlAlpha.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditAlpha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditAlphaFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlOutput)).EndInit();
            this.groupControlOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditOutput.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditOutputFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControlSettings)).EndInit();
            this.groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSettingsMode.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.GroupControl groupControlRed;
        private DevExpress.XtraEditors.LabelControl labelControlRedFile;
        private DevExpress.XtraEditors.ButtonEdit buttonEditRedFile;
        private DevExpress.XtraEditors.GroupControl groupControlGreen;
        private DevExpress.XtraEditors.ButtonEdit buttonEditGreenFile;
        private DevExpress.XtraEditors.LabelControl labelControlGreenFile;
        private DevExpress.XtraEditors.GroupControl groupControlBlue;
        private DevExpress.XtraEditors.ButtonEdit buttonEditBlueFile;
        private DevExpress.XtraEditors.LabelControl labelControlBlueFile;
        private DevExpress.XtraEditors.GroupControl groupControlAlpha;
        private DevExpress.XtraEditors.ButtonEdit buttonEditAlphaFile;
        private DevExpress.XtraEditors.LabelControl labelControlAlphaFile;
        private DevExpress.XtraEditors.GroupControl groupControlOutput;
        private DevExpress.XtraEditors.ButtonEdit buttonEditOutputFile;
        private DevExpress.XtraEditors.LabelControl labelControlOutputFile;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.CheckButton checkButtonOutputViewA;
        private DevExpress.XtraEditors.CheckButton checkButtonOutputViewRGB;
        private DevExpress.XtraEditors.LabelControl labelControlOutputView;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRedRotate90;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRedFlipVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRedFlipHorizontal;
        private DevExpress.XtraEditors.LabelControl labelControlRedEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGreenRotate90;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGreenFlipVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonGreenFlipHorizontal;
        private DevExpress.XtraEditors.LabelControl labelControlGreenEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBlueRotate90;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBlueFlipVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBlueFlipHorizontal;
        private DevExpress.XtraEditors.LabelControl labelControlBlueEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAlphaRotate90;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAlphaFlipVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAlphaFlipHorizontal;
        private DevExpress.XtraEditors.LabelControl labelControlAlphaEdit;
        private DevExpress.XtraEditors.LabelControl labelControlRedStatisticsInformation;
        private DevExpress.XtraEditors.LabelControl labelControlRedStatistics;
        private DevExpress.XtraEditors.LabelControl labelControlGreenStatisticsInformation;
        private DevExpress.XtraEditors.LabelControl labelControlGreenStatistics;
        private DevExpress.XtraEditors.LabelControl labelControlBlueStatisticsInformation;
        private DevExpress.XtraEditors.LabelControl labelControlBlueStatistics;
        private DevExpress.XtraEditors.LabelControl labelControlAlphaStatisticsInformation;
        private DevExpress.XtraEditors.LabelControl labelControlAlphaStatistics;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
        private System.ComponentModel.BackgroundWorker m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
        private DevExpress.XtraEditors.PictureEdit pictureEditRed;
        private DevExpress.XtraEditors.PictureEdit pictureEditGreen;
        private DevExpress.XtraEditors.PictureEdit pictureEditBlue;
        private DevExpress.XtraEditors.PictureEdit pictureEditAlpha;
        private DevExpress.XtraEditors.PictureEdit pictureEditOutput;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSettingsFormat;
        private DevExpress.XtraEditors.LabelControl labelControlSettingsFormat;
        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSettingsMode;
        private DevExpress.XtraEditors.LabelControl labelControlSettingsMode;
    }
}
