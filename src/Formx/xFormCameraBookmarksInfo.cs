/*
 * Shows the camera bookmark list in a read-only grid inside a fixed-size dialog. The constructor
 * first builds the controls, then binds the grid to CameraBookmarks.BookmarkItemsList and applies
 * the shared grid settings. The busy cursor set during setup is put back to the default when the
 * form is first shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QUAMERA.HMES.OpenGL;
using QUAMERA.HMES.OpenGL.Scene;
using QUAMERA.HMES.DevExpressx;

using DevExpress.XtraEditors;


namespace QUAMERA.HMES.Formx
{
    public class xFormCameraBookmarksInfo : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControlInfo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewInfo;


        public xFormCameraBookmarksInfo()
        {
            InitializeComponent();
            InitializeFormContent();
        }


        private void InitializeFormContent()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;

            XtraFormx.SetFixedDialogProperties(this);

            GridControlx.SetGridViewDefaultProperties   (gridViewInfo);

            // View-wide defaults go on before binding and column defaults after it, so the column
            // settings reach the columns generated for the bookmark items.
            this.gridControlInfo.DataSource = CameraBookmarks.BookmarkItemsList;

            GridControlx.SetColumnDefaultProperties     (gridViewInfo);
            GridControlx.SetGridViewReadOnlyNoCellFocus (gridViewInfo);
        }


        private void xFormCameraBookmarksInfo_Shown(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.gridControlInfo = new DevExpress.XtraGrid.GridControl();
            this.gridViewInfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlInfo
            // 
            this.gridControlInfo.Location = new System.Drawing.Point(12, 12);
            this.gridControlInfo.MainView = this.gridViewInfo;
            this.gridControlInfo.Name = "gridControlInfo";
            this.gridControlInfo.Size = new System.Drawing.Size(1074, 194);
            this.gridControlInfo.TabIndex = 0;
            this.gridControlInfo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewInfo});
            // 
            // gridViewInfo
            // 
            this.gridViewInfo.GridControl = this.gridControlInfo;
            this.gridViewInfo.Name = "gridViewInfo";
            // 
            // xFormCameraBookmarksInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1098, 218);
            this.Controls.Add(this.gridControlInfo);
            this.Name = "xFormCameraBookmarksInfo";
            this.Text = "Camera Bookmarks Information";
            this.Shown += new System.EventHandler(this.xFormCameraBookmarksInfo_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewInfo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
