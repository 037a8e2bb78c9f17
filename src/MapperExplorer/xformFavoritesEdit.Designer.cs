namespace QUAMERA.HMES.MapperExplorer
{
    partial class xformFavoritesEdit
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
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxControlFavorites = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButtonDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRename = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSort = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlZoomLevel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTileX = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTileY = new DevExpress.XtraEditors.LabelControl();
            this.labelControlZoomLevelValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTileXValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTileYValue = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonImport = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlFavorites)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButtonClose.Location = new System.Drawing.Point(426, 12);
            this.simpleButtonClose.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "Close";
            // 
            // listBoxControlFavorites
            // 
            this.listBoxControlFavorites.Location = new System.Drawing.Point(12, 12);
            this.listBoxControlFavorites.Name = "listBoxControlFavorites";
            this.listBoxControlFavorites.Size = new System.Drawing.Size(300, 300);
            this.listBoxControlFavorites.TabIndex = 1;
            this.listBoxControlFavorites.SelectedIndexChanged += new System.EventHandler(this.listBoxControlFavorites_SelectedIndexChanged);
            this.listBoxControlFavorites.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.listBoxControlFavorites_HelpRequested);
            // 
            // simpleButtonDelete
            // 
            this.simpleButtonDelete.Location = new System.Drawing.Point(318, 12);
            this.simpleButtonDelete.Name = "simpleButtonDelete";
            this.simpleButtonDelete.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonDelete.TabIndex = 2;
            this.simpleButtonDelete.Text = "Delete";
            this.simpleButtonDelete.Click += new System.EventHandler(this.simpleButtonDelete_Click);
            this.simpleButtonDelete.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonDelete_HelpRequested);
            // 
            // simpleButtonRename
            // 
            this.simpleButtonRename.Location = new System.Drawing.Point(318, 41);
            this.simpleButtonRename.Name = "simpleButtonRename";
            this.simpleButtonRename.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonRename.TabIndex = 3;
            this.simpleButtonRename.Text = "Rename";
            this.simpleButtonRename.Click += new System.EventHandler(this.simpleButtonRename_Click);
            this.simpleButtonRename.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonRename_HelpRequested);
            // 
            // simpleButtonSort
            // 
            this.simpleButtonSort.Location = new System.Drawing.Point(318, 70);
            this.simpleButtonSort.Name = "simpleButtonSort";
            this.simpleButtonSort.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonSort.TabIndex = 4;
            this.simpleButtonSort.Text = "Sort";
            this.simpleButtonSort.Click += new System.EventHandler(this.simpleButtonSort_Click);
            this.simpleButtonSort.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonSort_HelpRequested);
            // 
            // labelControlZoomLevel
            // 
            this.labelControlZoomLevel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlZoomLevel.Location = new System.Drawing.Point(318, 255);
            this.labelControlZoomLevel.Name = "labelControlZoomLevel";
            this.labelControlZoomLevel.Size = new System.Drawing.Size(75, 15);
            this.labelControlZoomLevel.TabIndex = 6;
            this.labelControlZoomLevel.Text = "Zoom level:";
            // 
            // labelControlTileX
            // 
            this.labelControlTileX.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTileX.Location = new System.Drawing.Point(318, 276);
            this.labelControlTileX.Name = "labelControlTileX";
            this.labelControlTileX.Size = new System.Drawing.Size(75, 15);
            this.labelControlTileX.TabIndex = 8;
            this.labelControlTileX.Text = "Tile X:";
            // 
            // labelControlTileY
            // 
            this.labelControlTileY.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTileY.Location = new System.Drawing.Point(318, 297);
            this.labelControlTileY.Name = "labelControlTileY";
            this.labelControlTileY.Size = new System.Drawing.Size(75, 15);
            this.labelControlTileY.TabIndex = 10;
            this.labelControlTileY.Text = "Tile Y:";
            // 
            // labelControlZoomLevelValue
            // 
            this.labelControlZoomLevelValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlZoomLevelValue.Location = new System.Drawing.Point(399, 255);
            this.labelControlZoomLevelValue.Name = "labelControlZoomLevelValue";
            this.labelControlZoomLevelValue.Size = new System.Drawing.Size(75, 15);
            this.labelControlZoomLevelValue.TabIndex = 7;
            this.labelControlZoomLevelValue.Text = "-";
            // 
            // labelControlTileXValue
            // 
            this.labelControlTileXValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTileXValue.Location = new System.Drawing.Point(399, 276);
            this.labelControlTileXValue.Name = "labelControlTileXValue";
            this.labelControlTileXValue.Size = new System.Drawing.Size(75, 15);
            this.labelControlTileXValue.TabIndex = 9;
            this.labelControlTileXValue.Text = "-";
            // 
            // labelControlTileYValue
            // 
            this.labelControlTileYValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTileYValue.Location = new System.Drawing.Point(399, 297);
            this.labelControlTileYValue.Name = "labelControlTileYValue";
            this.labelControlTileYValue.Size = new System.Drawing.Size(75, 15);
            this.labelControlTileYValue.TabIndex = 11;
            this.labelControlTileYValue.Text = "-";
            // 
            // simpleButtonImport
            // 
            this.simpleButtonImport.Location = new System.Drawing.Point(318, 99);
            this.simpleButtonImport.Name = "simpleButtonImport";
            this.simpleButtonImport.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonImport.TabIndex = 5;
            this.simpleButtonImport.Text = "Import";
            this.simpleButtonImport.Click += new System.EventHandler(this.simpleButtonImport_Click);
            // 
            // xformFavoritesEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 325);
            this.Controls.Add(this.simpleButtonImport);
            this.Controls.Add(this.labelControlTileYValue);
            this.Controls.Add(this.labelControlTileXValue);
            this.Controls.Add(this.labelControlZoomLevelValue);
            this.Controls.Add(this.labelControlTileY);
            this.Controls.Add(this.labelControlTileX);
            this.Controls.Add(this.labelControlZoomLevel);
            this.Controls.Add(this.simpleButtonSort);
            this.Controls.Add(this.simpleButtonRename);
            this.Controls.Add(this.simpleButtonDelete);
            this.Controls.Add(this.listBoxControlFavorites);
            this.Controls.Add(this.simpleButtonClose);
            this.Name = "xformFavoritesEdit";
            this.Text = "Mapper Favorites Edit";
            this.Load += new System.EventHandler(this.xformFavoritesEdit_Load);
            this.Shown += new System.EventHandler(this.xformFavoritesEdit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlFavorites)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlFavorites;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDelete;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRename;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSort;
        private DevExpress.XtraEditors.LabelControl labelControlZoomLevel;
        private DevExpress.XtraEditors.LabelControl labelControlTileX;
        private DevExpress.XtraEditors.LabelControl labelControlTileY;
        private DevExpress.XtraEditors.LabelControl labelControlZoomLevelValue;
        private DevExpress.XtraEditors.LabelControl labelControlTileXValue;
        private DevExpress.XtraEditors.LabelControl labelControlTileYValue;
        private DevExpress.XtraEditors.SimpleButton simpleButtonImport;
    }
}
