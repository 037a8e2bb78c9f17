using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUAMERA.HMES.ImportTileType {
    partial class xFormImportTIF : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.simpleButtonMerge = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonScan = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlTiles = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditBrowse = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlAbout = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlImageAPI = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTotalTilesValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTotalTiles = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTotalYSizeValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTotalYSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTotalXSizeValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTotalXSize = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTileYCountValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTileYCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTileXCountValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTileXCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatisticsValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespec = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFilespecValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatistics = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditBrowse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonMerge
            // 
            this.simpleButtonMerge.Location = new System.Drawing.Point(536, 94 + 1);
            this.simpleButtonMerge.Name = "simpleButtonMerge";
            this.simpleButtonMerge.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonMerge.TabIndex = 12;
            this.simpleButtonMerge.Text = "Merge";
            this.simpleButtonMerge.Click += new System.EventHandler(this.simpleButtonMerge_Click);
            this.simpleButtonMerge.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonMerge_HelpRequested);
            // 
            // simpleButtonScan
            // 
            this.simpleButtonScan.Location = new System.Drawing.Point(536, 65 + 1);
            this.simpleButtonScan.Name = "simpleButtonScan";
            this.simpleButtonScan.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonScan.TabIndex = 11;
            this.simpleButtonScan.Text = "Scan";
            this.simpleButtonScan.Click += new System.EventHandler(this.simpleButtonScan_Click);
            this.simpleButtonScan.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonScan_HelpRequested);
            // 
            // labelControlTiles
            // 
            this.labelControlTiles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTiles.Location = new System.Drawing.Point(18, 70);
            this.labelControlTiles.Name = "labelControlTiles";
            this.labelControlTiles.Size = new System.Drawing.Size(60, 15);
            this.labelControlTiles.TabIndex = 9;
            this.labelControlTiles.Text = "Tiles:";
            // 
            // buttonEditBrowse
            // 
            this.buttonEditBrowse.Location = new System.Drawing.Point(84, 68);
            this.buttonEditBrowse.Name = "buttonEditBrowse";
            this.buttonEditBrowse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEditBrowse.Size = new System.Drawing.Size(434, 20);
            this.buttonEditBrowse.TabIndex = 10;
            this.buttonEditBrowse.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditBrowse_ButtonClick);
            this.buttonEditBrowse.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditBrowse_HelpRequested);
            // 
            // labelControlAbout
            // 
            this.labelControlAbout.Appearance.Options.UseTextOptions = true;
            this.labelControlAbout.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControlAbout.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlAbout.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlAbout.Location = new System.Drawing.Point(18, 12);
            this.labelControlAbout.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
            this.labelControlAbout.Name = "labelControlAbout";
            this.labelControlAbout.Size = new System.Drawing.Size(500, 50);
            this.labelControlAbout.TabIndex = 8;
            this.labelControlAbout.Text = "Steps";
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(536, 12);
            this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 7;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
            // 
            // labelControlImageAPI
            // 
            this.labelControlImageAPI.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlImageAPI.Location = new System.Drawing.Point(84, 269);
            this.labelControlImageAPI.Margin = new System.Windows.Forms.Padding(12, 12, 3, 12);
            this.labelControlImageAPI.Name = "labelControlImageAPI";
            this.labelControlImageAPI.Size = new System.Drawing.Size(355, 15);
            this.labelControlImageAPI.TabIndex = 28;
            this.labelControlImageAPI.Text = "API";
            // 
            // labelControlTotalTilesValue
            // 
            this.labelControlTotalTilesValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTotalTilesValue.Location = new System.Drawing.Point(170, 192);
            this.labelControlTotalTilesValue.Name = "labelControlTotalTilesValue";
            this.labelControlTotalTilesValue.Size = new System.Drawing.Size(160, 15);
            this.labelControlTotalTilesValue.TabIndex = 23;
            this.labelControlTotalTilesValue.Text = "-";
            // 
            // labelControlTotalTiles
            // 
            this.labelControlTotalTiles.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTotalTiles.Location = new System.Drawing.Point(84, 192);
            this.labelControlTotalTiles.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
            this.labelControlTotalTiles.Name = "labelControlTotalTiles";
            this.labelControlTotalTiles.Size = new System.Drawing.Size(80, 15);
            this.labelControlTotalTiles.TabIndex = 22;
            this.labelControlTotalTiles.Text = "Total Tiles:";
            // 
            // labelControlTotalYSizeValue
            // 
            this.labelControlTotalYSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTotalYSizeValue.Location = new System.Drawing.Point(170, 240);
            this.labelControlTotalYSizeValue.Name = "labelControlTotalYSizeValue";
            this.labelControlTotalYSizeValue.Size = new System.Drawing.Size(160, 15);
            this.labelControlTotalYSizeValue.TabIndex = 27;
            this.labelControlTotalYSizeValue.Text = "-";
            // 
            // labelControlTotalYSize
            // 
            this.labelControlTotalYSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTotalYSize.Location = new System.Drawing.Point(84, 240);
            this.labelControlTotalYSize.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
            this.labelControlTotalYSize.Name = "labelControlTotalYSize";
            this.labelControlTotalYSize.Size = new System.Drawing.Size(80, 15);
            this.labelControlTotalYSize.TabIndex = 26;
            this.labelControlTotalYSize.Text = "Total Y Size:";
            // 
            // labelControlTotalXSizeValue
            // 
            this.labelControlTotalXSizeValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTotalXSizeValue.Location = new System.Drawing.Point(170, 216);
            this.labelControlTotalXSizeValue.Name = "labelControlTotalXSizeValue";
            this.labelControlTotalXSizeValue.Size = new System.Drawing.Size(160, 15);
            this.labelControlTotalXSizeValue.TabIndex = 25;
            this.labelControlTotalXSizeValue.Text = "-";
            // 
            // labelControlTotalXSize
            // 
            this.labelControlTotalXSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTotalXSize.Location = new System.Drawing.Point(84, 216);
            this.labelControlTotalXSize.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
            this.labelControlTotalXSize.Name = "labelControlTotalXSize";
            this.labelControlTotalXSize.Size = new System.Drawing.Size(80, 15);
            this.labelControlTotalXSize.TabIndex = 24;
            this.labelControlTotalXSize.Text = "Total X Size:";
            // 
            // labelControlTileYCountValue
            // 
            this.labelControlTileYCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTileYCountValue.Location = new System.Drawing.Point(170, 168);
            this.labelControlTileYCountValue.Name = "labelControlTileYCountValue";
            this.labelControlTileYCountValue.Size = new System.Drawing.Size(160, 15);
            this.labelControlTileYCountValue.TabIndex = 21;
            this.labelControlTileYCountValue.Text = "-";
            // 
            // labelControlTileYCount
            // 
            this.labelControlTileYCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTileYCount.Location = new System.Drawing.Point(84, 168);
            this.labelControlTileYCount.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
            this.labelControlTileYCount.Name = "labelControlTileYCount";
            this.labelControlTileYCount.Size = new System.Drawing.Size(80, 15);
            this.labelControlTileYCount.TabIndex = 20;
            this.labelControlTileYCount.Text = "Tile Y Count:";
            // 
            // labelControlTileXCountValue
            // 
            this.labelControlTileXCountValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTileXCountValue.Location = new System.Drawing.Point(170, 144);
            this.labelControlTileXCountValue.Name = "labelControlTileXCountValue";
            this.labelControlTileXCountValue.Size = new System.Drawing.Size(160, 15);
            this.labelControlTileXCountValue.TabIndex = 19;
            this.labelControlTileXCountValue.Text = "-";
            // 
            // labelControlTileXCount
            // 
            this.labelControlTileXCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlTileXCount.Location = new System.Drawing.Point(84, 144);
            this.labelControlTileXCount.Margin = new System.Windows.Forms.Padding(12, 6, 3, 3);
            this.labelControlTileXCount.Name = "labelControlTileXCount";
            this.labelControlTileXCount.Size = new System.Drawing.Size(80, 15);
            this.labelControlTileXCount.TabIndex = 18;
            this.labelControlTileXCount.Text = "Tile X Count:";
            // 
            // labelControlStatisticsValue
            // 
            this.labelControlStatisticsValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlStatisticsValue.Location = new System.Drawing.Point(170, 120);
            this.labelControlStatisticsValue.Name = "labelControlStatisticsValue";
            this.labelControlStatisticsValue.Size = new System.Drawing.Size(290, 15);
            this.labelControlStatisticsValue.TabIndex = 32;
            this.labelControlStatisticsValue.Text = "-";
            // 
            // labelControlFilespec
            // 
            this.labelControlFilespec.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFilespec.Location = new System.Drawing.Point(84, 99);
            this.labelControlFilespec.Margin = new System.Windows.Forms.Padding(12, 9, 3, 3);
            this.labelControlFilespec.Name = "labelControlFilespec";
            this.labelControlFilespec.Size = new System.Drawing.Size(80, 15);
            this.labelControlFilespec.TabIndex = 29;
            this.labelControlFilespec.Text = "Filespec:";
            // 
            // labelControlFilespecValue
            // 
            this.labelControlFilespecValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlFilespecValue.Location = new System.Drawing.Point(170, 99);
            this.labelControlFilespecValue.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.labelControlFilespecValue.Name = "labelControlFilespecValue";
            this.labelControlFilespecValue.Size = new System.Drawing.Size(348, 15);
            this.labelControlFilespecValue.TabIndex = 30;
            this.labelControlFilespecValue.Text = "-";
            // 
            // labelControlStatistics
            // 
            this.labelControlStatistics.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlStatistics.Location = new System.Drawing.Point(84, 120);
            this.labelControlStatistics.Name = "labelControlStatistics";
            this.labelControlStatistics.Size = new System.Drawing.Size(80, 15);
            this.labelControlStatistics.TabIndex = 31;
            this.labelControlStatistics.Text = "Statistics:";
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(84, 299);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(434, 18);
            this.progressBarControl1.TabIndex = 33;
            // 
            // xFormImportTIF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 338);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.labelControlStatisticsValue);
            this.Controls.Add(this.labelControlFilespec);
            this.Controls.Add(this.labelControlFilespecValue);
            this.Controls.Add(this.labelControlStatistics);
            this.Controls.Add(this.labelControlImageAPI);
            this.Controls.Add(this.labelControlTotalTilesValue);
            this.Controls.Add(this.labelControlTotalTiles);
            this.Controls.Add(this.labelControlTotalYSizeValue);
            this.Controls.Add(this.labelControlTotalYSize);
            this.Controls.Add(this.labelControlTotalXSizeValue);
            this.Controls.Add(this.labelControlTotalXSize);
            this.Controls.Add(this.labelControlTileYCountValue);
            this.Controls.Add(this.labelControlTileYCount);
            this.Controls.Add(this.labelControlTileXCountValue);
            this.Controls.Add(this.labelControlTileXCount);
            this.Controls.Add(this.simpleButtonMerge);
            this.Controls.Add(this.simpleButtonScan);
            this.Controls.Add(this.labelControlTiles);
            this.Controls.Add(this.buttonEditBrowse);
            this.Controls.Add(this.labelControlAbout);
            this.Controls.Add(this.simpleButtonClose);
            this.Name = "xFormImportTIF";
            this.Text = "Import TIF Tiles";
            this.Shown += new System.EventHandler(this.xFormMergeTIF_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditBrowse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DevExpress.XtraEditors.SimpleButton simpleButtonMerge;
        private DevExpress.XtraEditors.SimpleButton simpleButtonScan;
        private DevExpress.XtraEditors.LabelControl labelControlTiles;
        private DevExpress.XtraEditors.ButtonEdit buttonEditBrowse;
        private DevExpress.XtraEditors.LabelControl labelControlAbout;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.LabelControl labelControlImageAPI;
        private DevExpress.XtraEditors.LabelControl labelControlTotalTilesValue;
        private DevExpress.XtraEditors.LabelControl labelControlTotalTiles;
        private DevExpress.XtraEditors.LabelControl labelControlTotalYSizeValue;
        private DevExpress.XtraEditors.LabelControl labelControlTotalYSize;
        private DevExpress.XtraEditors.LabelControl labelControlTotalXSizeValue;
        private DevExpress.XtraEditors.LabelControl labelControlTotalXSize;
        private DevExpress.XtraEditors.LabelControl labelControlTileYCountValue;
        private DevExpress.XtraEditors.LabelControl labelControlTileYCount;
        private DevExpress.XtraEditors.LabelControl labelControlTileXCountValue;
        private DevExpress.XtraEditors.LabelControl labelControlTileXCount;
        private DevExpress.XtraEditors.LabelControl labelControlStatisticsValue;
        private DevExpress.XtraEditors.LabelControl labelControlFilespec;
        private DevExpress.XtraEditors.LabelControl labelControlFilespecValue;
        private DevExpress.XtraEditors.LabelControl labelControlStatistics;
        private string m_zFilespec;
        private int m_iWidth;
        private int m_iLength;
        private int m_iTileSetXCount;
        private int m_iTileSetYCount;
        private int m_iTileSetXResolution;
        private int m_iTileSetYResolution;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
    }
}
