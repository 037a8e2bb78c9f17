/*
 * Builds a fixed, read-only table of application folders and shows it in a DevExpress grid inside
 * a dialog with a single Close button. The constructor runs the designer layout and then
 * InitializeFormContent. InitializeFormContent fills a cached list of FolderItem rows from File's
 * Type and Current members, binds that list to the grid, and then applies the grid defaults. The
 * wait cursor set during setup is reset only when the form's Shown event fires. The rows are built
 * once and the list is not refreshed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.Settings
{
    /// <summary>
	/// Form that allows the end user to view the application folder configuration.
	/// </summary>
	internal class xformViewFolder : DevExpress.XtraEditors.XtraForm
	{
		#region Data Members
        /// <summary>
        /// One grid row. Its identity is the Index alone: two items with Index 3 are equal even if
        /// Title, Type or Folder differ. GetHashCode returns Index, so hashing agrees with Equals.
        /// </summary>
        internal class FolderItem : IEquatable<FolderItem>
        {
            public int Index { get; set; }
            public string Title { get; set; }
            public string Type { get; set; }
            public string Folder { get; set; }

            /// <summary>
            /// Returns Title, so any place that turns an item into text shows its label rather than
            /// the type name.
            /// </summary>
            public override string ToString() 
            {
                return Title;
            }

            /// <summary>
            /// A null or non-FolderItem argument is unequal. Otherwise this defers to the typed
            /// overload, so both paths compare Index only.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null) return false;
                FolderItem objAsFolderItem = obj as FolderItem;
                if (objAsFolderItem == null) return false;
                else return Equals(objAsFolderItem);
            }

            public bool Equals(FolderItem other)
            {
                if (other == null) return false;
                return (this.Index.Equals(other.Index));
            }

            public override int GetHashCode() { return Index; }
        }

        /// <summary>
        /// Cached list of folder items for display in form.
        /// </summary>
        private List<FolderItem> m_listFolderItems;
        #endregion

		#region Constructor
		public xformViewFolder()
		{
			InitializeComponent();
            // Must follow InitializeComponent, because it uses the grid and button fields that
            // InitializeComponent creates.
            InitializeFormContent();	
		}
        #endregion

        #region Form Event Handlers & Helpers
        private void InitializeFormContent()
        {
            // Busy cursor during setup; xFormInformation_Shown restores the default cursor once
            // the form is displayed.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
            XtraFormx.SetFixedDialogHelpProperties(this);
            // The Close button is passed as both the accept button and the cancel button.
            XtraFormx.SetAcceptCancelButtons(this, this.simpleButtonClose, this.simpleButtonClose);
            SimpleButtonx.DialogResultOK(this.simpleButtonClose);
            // The list must exist before GetFolderInformation adds to it. It is filled before it
            // becomes the DataSource, because a plain List raises no change events, so rows added
            // after binding would not appear without a refresh.
            m_listFolderItems = new List<FolderItem>();
            GetFolderInformation();
            GridControlx.SetGridViewDefaultProperties(this.gridViewInformation);
            this.gridControlInformation.DataSource = m_listFolderItems;
            // Column defaults are applied after DataSource is set, so they act on the columns
            // produced from the bound list. The column at position 0 is then hidden.
            GridControlx.SetColumnDefaultProperties(this.gridViewInformation);
            GridControlx.SetGridViewReadOnlyNoCellFocus(this.gridViewInformation);
            GridControlx.HideColumn(this.gridViewInformation, 0);
        }

        private void xFormInformation_Shown(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void GetFolderInformation()
        {
            // index++ hands out 0 through 13 in the order below. This gives each of the 14 rows a
            // distinct Index, and so a distinct identity under FolderItem.Equals.
            int index = 0;
            // BeginDataUpdate and EndDataUpdate bracket all the adds so the view updates once at
            // the end. The two calls must stay paired.
            this.gridViewInformation.BeginDataUpdate();  
                
            string title = "Brush Folder";
            string type = File.TypeBrushFolder;
            string folder = File.CurrentBrushFolder;
            // Each block reads the type label and the current path from File at the moment the
            // form is built, so later changes to those values are not shown.
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Colorset Folder";
            type = File.TypeColorsetFolder;
            folder = File.CurrentColorsetFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Device Folder";
            type = File.TypeDeviceFolder;
            folder = File.CurrentDeviceFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Heightmap Folder";
            type = File.TypeHeightmapFolder;
            folder = File.CurrentHeightmapFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Image Folder";
            type = File.TypeImageFolder;
            folder = File.CurrentImageFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Mapper Folder";
            type = File.TypeMapperFolder;
            folder = File.CurrentMapperFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Mask Folder";
            type = File.TypeMaskFolder;
            folder = File.CurrentMaskFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Noisemap Folder";
            type = File.TypeNoisemapFolder;
            folder = File.CurrentNoisemapFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Project Folder";
            type = File.TypeProjectFolder;
            folder = File.CurrentProjectFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Screenshot Folder";
            type = File.TypeScreenshotFolder;
            folder = File.CurrentScreenshotFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Sky Folder";
            type = File.TypeSkyFolder;
            folder = File.CurrentSkyFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Terrain Folder";
            type = File.TypeTerrainFolder;
            folder = File.CurrentTerrainFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Terrain Stack Folder";
            type = File.TypeTerrainStackFolder;
            folder = File.CurrentTerrainStackFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            title = "Texture Folder";
            type = File.TypeTextureFolder;
            folder = File.CurrentTextureFolder;
            m_listFolderItems.Add(new FolderItem() { Index = index++, Title = title, Type = type, Folder = folder });

            this.gridViewInformation.EndDataUpdate();
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on explicit disposal, not from a finalizer;
            // base.Dispose always runs.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
			this.gridControlInformation = new DevExpress.XtraGrid.GridControl();
			this.gridViewInformation = new DevExpress.XtraGrid.Views.Grid.GridView();
			((System.ComponentModel.ISupportInitialize)(this.gridControlInformation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewInformation)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonClose
			// 
			this.simpleButtonClose.Location = new System.Drawing.Point(935, 12);
			this.simpleButtonClose.Name = "simpleButtonClose";
			this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonClose.TabIndex = 0;
			this.simpleButtonClose.Text = "Close";
			// 
			// gridControlInformation
			// 
			this.gridControlInformation.Location = new System.Drawing.Point(21, 12);
			this.gridControlInformation.MainView = this.gridViewInformation;
			this.gridControlInformation.Margin = new System.Windows.Forms.Padding(12, 3, 12, 12);
			this.gridControlInformation.Name = "gridControlInformation";
			this.gridControlInformation.Size = new System.Drawing.Size(899, 535);
			this.gridControlInformation.TabIndex = 1;
			this.gridControlInformation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewInformation});
			// 
			// gridViewInformation
			// 
			this.gridViewInformation.GridControl = this.gridControlInformation;
			this.gridViewInformation.Name = "gridViewInformation";
			// 
			// xformViewFolder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1022, 568);
			this.Controls.Add(this.gridControlInformation);
			this.Controls.Add(this.simpleButtonClose);
			this.Name = "xformViewFolder";
			this.Text = "View Application Folders";
			this.Shown += new System.EventHandler(this.xFormInformation_Shown);
			((System.ComponentModel.ISupportInitialize)(this.gridControlInformation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewInformation)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
		/// <summary>
		/// Grid whose DataSource is m_listFolderItems; gridViewInformation is its main and only
		/// view.
		/// </summary>
		private GridControl gridControlInformation;
        private GridView gridViewInformation;
	}
}
