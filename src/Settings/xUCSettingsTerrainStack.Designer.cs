using System.Windows.Forms;

namespace QUAMERA.HMES.Settings
{
    partial class xUCSettingsTerrainStack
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
            this.labelControlTitleAutoBuild = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlAutoBuild = new DevExpress.XtraEditors.SeparatorControl();
            this.checkEditAutoBuildNewItem = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlAutoSaveItemsFolder = new DevExpress.XtraEditors.LabelControl();
            this.textEditAutoSaveItemsFolder = new DevExpress.XtraEditors.TextEdit();
            this.checkEditBeepOnBuildCompletion = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlAutoSaveFileFormat = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditAutoSaveFileFormat = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditAutoSaveItemsToProjectFolder = new DevExpress.XtraEditors.CheckEdit();
            this.separatorControlAutoSave = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlTitleAutoSave = new DevExpress.XtraEditors.LabelControl();
            this.separatorControlOptions = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControlTitleOptions = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlAutoBuild)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoBuildNewItem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAutoSaveItemsFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBeepOnBuildCompletion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAutoSaveFileFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoSaveItemsToProjectFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlAutoSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlTitleAutoBuild
            // 
            this.labelControlTitleAutoBuild.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTitleAutoBuild.Location = new System.Drawing.Point(12, 12);
            this.labelControlTitleAutoBuild.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlTitleAutoBuild.Name = "labelControlTitleAutoBuild";
            this.labelControlTitleAutoBuild.Size = new System.Drawing.Size(89, 15);
            this.labelControlTitleAutoBuild.TabIndex = 0;
            this.labelControlTitleAutoBuild.Text = "Auto-Build";
            // 
            // separatorControlAutoBuild
            // 
            this.separatorControlAutoBuild.Location = new System.Drawing.Point(107, 12);
            this.separatorControlAutoBuild.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlAutoBuild.Name = "separatorControlAutoBuild";
            this.separatorControlAutoBuild.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlAutoBuild.Size = new System.Drawing.Size(330, 15);
            this.separatorControlAutoBuild.TabIndex = 1;
            // 
            // checkEditAutoBuildNewItem
            // 
            this.checkEditAutoBuildNewItem.Location = new System.Drawing.Point(138, 36);
            this.checkEditAutoBuildNewItem.Name = "checkEditAutoBuildNewItem";
            this.checkEditAutoBuildNewItem.Properties.Caption = "Auto-Build New Item";
            this.checkEditAutoBuildNewItem.Size = new System.Drawing.Size(150, 20);
            this.checkEditAutoBuildNewItem.TabIndex = 2;
            this.checkEditAutoBuildNewItem.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditAutoBuildNewItem_HelpRequested);
            // 
            // labelControlAutoSaveItemsFolder
            // 
            this.labelControlAutoSaveItemsFolder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlAutoSaveItemsFolder.Location = new System.Drawing.Point(12, 123);
            this.labelControlAutoSaveItemsFolder.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlAutoSaveItemsFolder.Name = "labelControlAutoSaveItemsFolder";
            this.labelControlAutoSaveItemsFolder.Size = new System.Drawing.Size(120, 15);
            this.labelControlAutoSaveItemsFolder.TabIndex = 6;
            this.labelControlAutoSaveItemsFolder.Text = "Auto-Save Items folder:";
            // 
            // textEditAutoSaveItemsFolder
            // 
            this.textEditAutoSaveItemsFolder.Location = new System.Drawing.Point(138, 121);
            this.textEditAutoSaveItemsFolder.Name = "textEditAutoSaveItemsFolder";
            this.textEditAutoSaveItemsFolder.Size = new System.Drawing.Size(275, 20);
            this.textEditAutoSaveItemsFolder.TabIndex = 7;
            this.textEditAutoSaveItemsFolder.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textEditAutoSaveItemsFolder_HelpRequested);
            // 
            // checkEditBeepOnBuildCompletion
            // 
            this.checkEditBeepOnBuildCompletion.Location = new System.Drawing.Point(138, 206);
            this.checkEditBeepOnBuildCompletion.Name = "checkEditBeepOnBuildCompletion";
            this.checkEditBeepOnBuildCompletion.Properties.Caption = "Beep on Build All completion";
            this.checkEditBeepOnBuildCompletion.Size = new System.Drawing.Size(175, 20);
            this.checkEditBeepOnBuildCompletion.TabIndex = 12;
            this.checkEditBeepOnBuildCompletion.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditBeepOnBuildCompletion_HelpRequested);
            // 
            // labelControlAutoSaveFileFormat
            // 
            this.labelControlAutoSaveFileFormat.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlAutoSaveFileFormat.Location = new System.Drawing.Point(12, 149);
            this.labelControlAutoSaveFileFormat.Margin = new System.Windows.Forms.Padding(9, 0, 3, 0);
            this.labelControlAutoSaveFileFormat.Name = "labelControlAutoSaveFileFormat";
            this.labelControlAutoSaveFileFormat.Size = new System.Drawing.Size(120, 15);
            this.labelControlAutoSaveFileFormat.TabIndex = 8;
            this.labelControlAutoSaveFileFormat.Text = "Auto-Save file format:";
            // 
            // comboBoxEditAutoSaveFileFormat
            // 
            this.comboBoxEditAutoSaveFileFormat.Location = new System.Drawing.Point(138, 147);
            this.comboBoxEditAutoSaveFileFormat.Name = "comboBoxEditAutoSaveFileFormat";
            this.comboBoxEditAutoSaveFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditAutoSaveFileFormat.Size = new System.Drawing.Size(275, 20);
            this.comboBoxEditAutoSaveFileFormat.TabIndex = 9;
            // 
            // checkEditAutoSaveItemsToProjectFolder
            // 
            this.checkEditAutoSaveItemsToProjectFolder.Location = new System.Drawing.Point(138, 95);
            this.checkEditAutoSaveItemsToProjectFolder.Name = "checkEditAutoSaveItemsToProjectFolder";
            this.checkEditAutoSaveItemsToProjectFolder.Properties.Caption = "Auto-Save Items to Project folder";
            this.checkEditAutoSaveItemsToProjectFolder.Size = new System.Drawing.Size(200, 20);
            this.checkEditAutoSaveItemsToProjectFolder.TabIndex = 5;
            this.checkEditAutoSaveItemsToProjectFolder.CheckedChanged += new System.EventHandler(this.checkEditAutoSaveItemsToProjectFolder_CheckedChanged);
            this.checkEditAutoSaveItemsToProjectFolder.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.checkEditAutoSaveItemsToProjectFolder_HelpRequested);
            // 
            // separatorControlAutoSave
            // 
            this.separatorControlAutoSave.Location = new System.Drawing.Point(107, 71);
            this.separatorControlAutoSave.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlAutoSave.Name = "separatorControlAutoSave";
            this.separatorControlAutoSave.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlAutoSave.Size = new System.Drawing.Size(330, 15);
            this.separatorControlAutoSave.TabIndex = 4;
            // 
            // labelControlTitleAutoSave
            // 
            this.labelControlTitleAutoSave.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTitleAutoSave.Location = new System.Drawing.Point(12, 71);
            this.labelControlTitleAutoSave.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlTitleAutoSave.Name = "labelControlTitleAutoSave";
            this.labelControlTitleAutoSave.Size = new System.Drawing.Size(89, 15);
            this.labelControlTitleAutoSave.TabIndex = 3;
            this.labelControlTitleAutoSave.Text = "Auto-Save";
            // 
            // separatorControlOptions
            // 
            this.separatorControlOptions.Location = new System.Drawing.Point(107, 182);
            this.separatorControlOptions.Margin = new System.Windows.Forms.Padding(3, 12, 3, 6);
            this.separatorControlOptions.Name = "separatorControlOptions";
            this.separatorControlOptions.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControlOptions.Size = new System.Drawing.Size(330, 15);
            this.separatorControlOptions.TabIndex = 11;
            // 
            // labelControlTitleOptions
            // 
            this.labelControlTitleOptions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTitleOptions.Location = new System.Drawing.Point(12, 182);
            this.labelControlTitleOptions.Margin = new System.Windows.Forms.Padding(12, 12, 3, 3);
            this.labelControlTitleOptions.Name = "labelControlTitleOptions";
            this.labelControlTitleOptions.Size = new System.Drawing.Size(89, 15);
            this.labelControlTitleOptions.TabIndex = 10;
            this.labelControlTitleOptions.Text = "Options";
            // 
            // xUCSettingsTerrainStack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.separatorControlOptions);
            this.Controls.Add(this.labelControlTitleOptions);
            this.Controls.Add(this.separatorControlAutoSave);
            this.Controls.Add(this.labelControlTitleAutoSave);
            this.Controls.Add(this.checkEditAutoSaveItemsToProjectFolder);
            this.Controls.Add(this.comboBoxEditAutoSaveFileFormat);
            this.Controls.Add(this.labelControlAutoSaveFileFormat);
            this.Controls.Add(this.checkEditBeepOnBuildCompletion);
            this.Controls.Add(this.textEditAutoSaveItemsFolder);
            this.Controls.Add(this.labelControlAutoSaveItemsFolder);
            this.Controls.Add(this.checkEditAutoBuildNewItem);
            this.Controls.Add(this.separatorControlAutoBuild);
            this.Controls.Add(this.labelControlTitleAutoBuild);
            this.Name = "xUCSettingsTerrainStack";
            this.Size = new System.Drawing.Size(440, 510);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlAutoBuild)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoBuildNewItem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditAutoSaveItemsFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditBeepOnBuildCompletion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditAutoSaveFileFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAutoSaveItemsToProjectFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlAutoSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControlOptions)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlTitleAutoBuild;
        private DevExpress.XtraEditors.SeparatorControl separatorControlAutoBuild;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoBuildNewItem;
        private DevExpress.XtraEditors.LabelControl labelControlAutoSaveItemsFolder;
        private DevExpress.XtraEditors.TextEdit textEditAutoSaveItemsFolder;
        private DevExpress.XtraEditors.CheckEdit checkEditBeepOnBuildCompletion;
        private DevExpress.XtraEditors.LabelControl labelControlAutoSaveFileFormat;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAutoSaveFileFormat;
        private DevExpress.XtraEditors.CheckEdit checkEditAutoSaveItemsToProjectFolder;
        private DevExpress.XtraEditors.SeparatorControl separatorControlAutoSave;
        private DevExpress.XtraEditors.LabelControl labelControlTitleAutoSave;
        private DevExpress.XtraEditors.SeparatorControl separatorControlOptions;
        private DevExpress.XtraEditors.LabelControl labelControlTitleOptions;
    }
}
