namespace QUAMERA.HMES.ChannelReplacer
{
    partial class xformChannelReplacer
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
            groupControlSettings = new DevExpress.XtraEditors.GroupControl();
            comboBoxEditSettingsMode = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlSettingsMode = new DevExpress.XtraEditors.LabelControl();
            comboBoxEditSettingsFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControlSettingsFormat = new DevExpress.XtraEditors.LabelControl();
            groupControlMask1 = new DevExpress.XtraEditors.GroupControl();
            pictureEditMask1 = new DevExpress.XtraEditors.PictureEdit();
            labelControlMask1StatisticsInformation = new DevExpress.XtraEditors.LabelControl();
            labelControlMask1Statistics = new DevExpress.XtraEditors.LabelControl();
            simpleButtonMask1Rotate90 = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonMask1FlipVertical = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonMask1FlipHorizontal = new DevExpress.XtraEditors.SimpleButton();
            labelControlMask1Edit = new DevExpress.XtraEditors.LabelControl();
            buttonEditMask1File = new DevExpress.XtraEditors.ButtonEdit();
            labelControlMask1File = new DevExpress.XtraEditors.LabelControl();
            groupControlOutput = new DevExpress.XtraEditors.GroupControl();
            pictureEditOutput = new DevExpress.XtraEditors.PictureEdit();
            checkButtonOutputViewA = new DevExpress.XtraEditors.CheckButton();
            checkButtonOutputViewRGB = new DevExpress.XtraEditors.CheckButton();
            labelControlOutputView = new DevExpress.XtraEditors.LabelControl();
            buttonEditOutputFile = new DevExpress.XtraEditors.ButtonEdit();
            labelControlOutputFile = new DevExpress.XtraEditors.LabelControl();
            simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)groupControlSettings).BeginInit();
            groupControlSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSettingsMode.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSettingsFormat.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControlMask1).BeginInit();
            groupControlMask1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEditMask1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMask1File.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControlOutput).BeginInit();
            groupControlOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEditOutput.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditOutputFile.Properties).BeginInit();
            SuspendLayout();
            // 
            // groupControlSettings
            // 
            groupControlSettings.Controls.Add(comboBoxEditSettingsMode);
            groupControlSettings.Controls.Add(labelControlSettingsMode);
            groupControlSettings.Controls.Add(comboBoxEditSettingsFormat);
            groupControlSettings.Controls.Add(labelControlSettingsFormat);
            groupControlSettings.Location = new System.Drawing.Point(12, 12);
            groupControlSettings.Name = "groupControlSettings";
            groupControlSettings.Size = new System.Drawing.Size(422, 82);
            groupControlSettings.TabIndex = 3;
            groupControlSettings.Text = "Settings";
            // 
            // comboBoxEditSettingsMode
            // 
            comboBoxEditSettingsMode.Location = new System.Drawing.Point(82, 54);
            comboBoxEditSettingsMode.Name = "comboBoxEditSettingsMode";
            comboBoxEditSettingsMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditSettingsMode.Size = new System.Drawing.Size(219, 20);
            comboBoxEditSettingsMode.TabIndex = 3;
            // 
            // labelControlSettingsMode
            // 
            labelControlSettingsMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSettingsMode.Location = new System.Drawing.Point(11, 56);
            labelControlSettingsMode.Name = "labelControlSettingsMode";
            labelControlSettingsMode.Size = new System.Drawing.Size(65, 15);
            labelControlSettingsMode.TabIndex = 2;
            labelControlSettingsMode.Text = "Mode:";
            // 
            // comboBoxEditSettingsFormat
            // 
            comboBoxEditSettingsFormat.Location = new System.Drawing.Point(82, 28);
            comboBoxEditSettingsFormat.Name = "comboBoxEditSettingsFormat";
            comboBoxEditSettingsFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEditSettingsFormat.Size = new System.Drawing.Size(219, 20);
            comboBoxEditSettingsFormat.TabIndex = 1;
            // 
            // labelControlSettingsFormat
            // 
            labelControlSettingsFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlSettingsFormat.Location = new System.Drawing.Point(11, 30);
            labelControlSettingsFormat.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            labelControlSettingsFormat.Name = "labelControlSettingsFormat";
            labelControlSettingsFormat.Size = new System.Drawing.Size(65, 15);
            labelControlSettingsFormat.TabIndex = 0;
            labelControlSettingsFormat.Text = "Format:";
            // 
            // groupControlMask1
            // 
            groupControlMask1.Controls.Add(pictureEditMask1);
            groupControlMask1.Controls.Add(labelControlMask1StatisticsInformation);
            groupControlMask1.Controls.Add(labelControlMask1Statistics);
            groupControlMask1.Controls.Add(simpleButtonMask1Rotate90);
            groupControlMask1.Controls.Add(simpleButtonMask1FlipVertical);
            groupControlMask1.Controls.Add(simpleButtonMask1FlipHorizontal);
            groupControlMask1.Controls.Add(labelControlMask1Edit);
            groupControlMask1.Controls.Add(buttonEditMask1File);
            groupControlMask1.Controls.Add(labelControlMask1File);
            groupControlMask1.Location = new System.Drawing.Point(12, 100);
            groupControlMask1.Name = "groupControlMask1";
            groupControlMask1.Size = new System.Drawing.Size(422, 137);
            groupControlMask1.TabIndex = 4;
            groupControlMask1.Text = "Mask 1 - Red Channel";
            // 
            // pictureEditMask1
            // 
            pictureEditMask1.Cursor = System.Windows.Forms.Cursors.Default;
            pictureEditMask1.Location = new System.Drawing.Point(314, 28);
            pictureEditMask1.Name = "pictureEditMask1";
            pictureEditMask1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEditMask1.Size = new System.Drawing.Size(100, 100);
            pictureEditMask1.TabIndex = 8;
            // 
            // labelControlMask1StatisticsInformation
            // 
            labelControlMask1StatisticsInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlMask1StatisticsInformation.Location = new System.Drawing.Point(82, 87);
            labelControlMask1StatisticsInformation.Name = "labelControlMask1StatisticsInformation";
            labelControlMask1StatisticsInformation.Size = new System.Drawing.Size(226, 15);
            labelControlMask1StatisticsInformation.TabIndex = 7;
            labelControlMask1StatisticsInformation.Text = "-";
            // 
            // labelControlMask1Statistics
            // 
            labelControlMask1Statistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlMask1Statistics.Location = new System.Drawing.Point(11, 87);
            labelControlMask1Statistics.Name = "labelControlMask1Statistics";
            labelControlMask1Statistics.Size = new System.Drawing.Size(65, 15);
            labelControlMask1Statistics.TabIndex = 6;
            labelControlMask1Statistics.Text = "Statistics:";
            // 
            // simpleButtonMask1Rotate90
            // 
            simpleButtonMask1Rotate90.Location = new System.Drawing.Point(232, 54);
            simpleButtonMask1Rotate90.Name = "simpleButtonMask1Rotate90";
            simpleButtonMask1Rotate90.Size = new System.Drawing.Size(69, 23);
            simpleButtonMask1Rotate90.TabIndex = 5;
            simpleButtonMask1Rotate90.Text = "Rotate 90";
            // 
            // simpleButtonMask1FlipVertical
            // 
            simpleButtonMask1FlipVertical.Location = new System.Drawing.Point(157, 54);
            simpleButtonMask1FlipVertical.Name = "simpleButtonMask1FlipVertical";
            simpleButtonMask1FlipVertical.Size = new System.Drawing.Size(69, 23);
            simpleButtonMask1FlipVertical.TabIndex = 4;
            simpleButtonMask1FlipVertical.Text = "Flip Vertical";
            // 
            // simpleButtonMask1FlipHorizontal
            // 
            simpleButtonMask1FlipHorizontal.Location = new System.Drawing.Point(82, 54);
            simpleButtonMask1FlipHorizontal.Name = "simpleButtonMask1FlipHorizontal";
            simpleButtonMask1FlipHorizontal.Size = new System.Drawing.Size(69, 23);
            simpleButtonMask1FlipHorizontal.TabIndex = 3;
            simpleButtonMask1FlipHorizontal.Text = "Flip Horiz";
            // 
            // labelControlMask1Edit
            // 
            labelControlMask1Edit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlMask1Edit.Location = new System.Drawing.Point(11, 58);
            labelControlMask1Edit.Name = "labelControlMask1Edit";
            labelControlMask1Edit.Size = new System.Drawing.Size(65, 15);
            labelControlMask1Edit.TabIndex = 2;
            labelControlMask1Edit.Text = "Edit:";
            // 
            // buttonEditMask1File
            // 
            buttonEditMask1File.Location = new System.Drawing.Point(82, 28);
            buttonEditMask1File.Name = "buttonEditMask1File";
            buttonEditMask1File.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditMask1File.Size = new System.Drawing.Size(219, 20);
            buttonEditMask1File.TabIndex = 1;
            // 
            // labelControlMask1File
            // 
            labelControlMask1File.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlMask1File.Location = new System.Drawing.Point(11, 30);
            labelControlMask1File.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            labelControlMask1File.Name = "labelControlMask1File";
            labelControlMask1File.Size = new System.Drawing.Size(65, 15);
            labelControlMask1File.TabIndex = 0;
            labelControlMask1File.Text = "File:";
            // 
            // groupControlOutput
            // 
            groupControlOutput.Controls.Add(pictureEditOutput);
            groupControlOutput.Controls.Add(checkButtonOutputViewA);
            groupControlOutput.Controls.Add(checkButtonOutputViewRGB);
            groupControlOutput.Controls.Add(labelControlOutputView);
            groupControlOutput.Controls.Add(buttonEditOutputFile);
            groupControlOutput.Controls.Add(labelControlOutputFile);
            groupControlOutput.Location = new System.Drawing.Point(440, 12);
            groupControlOutput.Name = "groupControlOutput";
            groupControlOutput.Size = new System.Drawing.Size(538, 611);
            groupControlOutput.TabIndex = 8;
            groupControlOutput.Text = "Output";
            // 
            // pictureEditOutput
            // 
            pictureEditOutput.Cursor = System.Windows.Forms.Cursors.Default;
            pictureEditOutput.Location = new System.Drawing.Point(11, 84);
            pictureEditOutput.Margin = new System.Windows.Forms.Padding(9, 4, 9, 3);
            pictureEditOutput.Name = "pictureEditOutput";
            pictureEditOutput.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEditOutput.Size = new System.Drawing.Size(516, 516);
            pictureEditOutput.TabIndex = 9;
            // 
            // checkButtonOutputViewA
            // 
            checkButtonOutputViewA.Location = new System.Drawing.Point(129, 54);
            checkButtonOutputViewA.Name = "checkButtonOutputViewA";
            checkButtonOutputViewA.Size = new System.Drawing.Size(25, 23);
            checkButtonOutputViewA.TabIndex = 4;
            checkButtonOutputViewA.Text = "A";
            // 
            // checkButtonOutputViewRGB
            // 
            checkButtonOutputViewRGB.Location = new System.Drawing.Point(82, 54);
            checkButtonOutputViewRGB.Name = "checkButtonOutputViewRGB";
            checkButtonOutputViewRGB.Size = new System.Drawing.Size(41, 23);
            checkButtonOutputViewRGB.TabIndex = 3;
            checkButtonOutputViewRGB.Text = "RGB";
            // 
            // labelControlOutputView
            // 
            labelControlOutputView.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlOutputView.Location = new System.Drawing.Point(11, 58);
            labelControlOutputView.Name = "labelControlOutputView";
            labelControlOutputView.Size = new System.Drawing.Size(65, 15);
            labelControlOutputView.TabIndex = 2;
            labelControlOutputView.Text = "View:";
            // 
            // buttonEditOutputFile
            // 
            buttonEditOutputFile.Location = new System.Drawing.Point(82, 28);
            buttonEditOutputFile.Name = "buttonEditOutputFile";
            buttonEditOutputFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            buttonEditOutputFile.Size = new System.Drawing.Size(445, 20);
            buttonEditOutputFile.TabIndex = 1;
            // 
            // labelControlOutputFile
            // 
            labelControlOutputFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlOutputFile.Location = new System.Drawing.Point(11, 30);
            labelControlOutputFile.Margin = new System.Windows.Forms.Padding(9, 10, 3, 3);
            labelControlOutputFile.Name = "labelControlOutputFile";
            labelControlOutputFile.Size = new System.Drawing.Size(65, 15);
            labelControlOutputFile.TabIndex = 0;
            labelControlOutputFile.Text = "File:";
            // 
            // simpleButtonNew
            // 
            simpleButtonNew.Location = new System.Drawing.Point(996, 53);
            simpleButtonNew.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            simpleButtonNew.Name = "simpleButtonNew";
            simpleButtonNew.Size = new System.Drawing.Size(75, 23);
            simpleButtonNew.TabIndex = 10;
            simpleButtonNew.Text = "New";
            // 
            // simpleButtonClose
            // 
            simpleButtonClose.Location = new System.Drawing.Point(996, 18);
            simpleButtonClose.Margin = new System.Windows.Forms.Padding(15, 9, 9, 3);
            simpleButtonClose.Name = "simpleButtonClose";
            simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            simpleButtonClose.TabIndex = 9;
            simpleButtonClose.Text = "Close";
            // 
            // xformChannelReplacer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1089, 640);
            Controls.Add(simpleButtonNew);
            Controls.Add(simpleButtonClose);
            Controls.Add(groupControlOutput);
            Controls.Add(groupControlMask1);
            Controls.Add(groupControlSettings);
            Name = "xformChannelReplacer";
            Text = "Channel Replacer";
            ((System.ComponentModel.ISupportInitialize)groupControlSettings).EndInit();
            groupControlSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSettingsMode.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEditSettingsFormat.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControlMask1).EndInit();
            groupControlMask1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureEditMask1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditMask1File.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControlOutput).EndInit();
            groupControlOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureEditOutput.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)buttonEditOutputFile.Properties).EndInit();
            ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.GroupControl groupControlSettings;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSettingsMode;
        private DevExpress.XtraEditors.LabelControl labelControlSettingsMode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSettingsFormat;
        private DevExpress.XtraEditors.LabelControl labelControlSettingsFormat;
        private DevExpress.XtraEditors.GroupControl groupControlMask1;
        private DevExpress.XtraEditors.PictureEdit pictureEditMask1;
        private DevExpress.XtraEditors.LabelControl labelControlMask1StatisticsInformation;
        private DevExpress.XtraEditors.LabelControl labelControlMask1Statistics;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask1Rotate90;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask1FlipVertical;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMask1FlipHorizontal;
        private DevExpress.XtraEditors.LabelControl labelControlMask1Edit;
        private DevExpress.XtraEditors.ButtonEdit buttonEditMask1File;
        private DevExpress.XtraEditors.LabelControl labelControlMask1File;
        private DevExpress.XtraEditors.GroupControl groupControlOutput;
        private DevExpress.XtraEditors.PictureEdit pictureEditOutput;
        private DevExpress.XtraEditors.CheckButton checkButtonOutputViewA;
        private DevExpress.XtraEditors.CheckButton checkButtonOutputViewRGB;
        private DevExpress.XtraEditors.LabelControl labelControlOutputView;
        private DevExpress.XtraEditors.ButtonEdit buttonEditOutputFile;
        private DevExpress.XtraEditors.LabelControl labelControlOutputFile;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNew;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    }
}
