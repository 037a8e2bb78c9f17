/*
 * Shows a fixed, read-only catalog of elevation-data web sites in a searchable grid and lets the
 * user copy or open the links of the selected rows. The constructor builds the controls and
 * configures the grid, the search box and the Close button. The Load event then fills the list and
 * hands it to the grid, and the Shown event restores the cursor that construction set to busy.
 * Both button handlers walk the view's selected rows, read each row's Index value and use it to
 * look up the entry in the form's list, so every entry's Index must equal its list position.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.DemSites
{
    class xformDemSites : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing list for the grid, created empty in InitializeFormContent and filled in
        /// CreateDemSiteList. Each item's Index is set to its position here, and the button
        /// handlers rely on that to map grid rows back to items.
        /// </summary>
        private List<ListDemSiteItem> m_listDemSiteItems;

        private IContainer components = null;
        private DevExpress.XtraGrid.GridControl gridControlMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMain;
        private DevExpress.XtraEditors.SearchControl searchControlMain;
        private DevExpress.XtraEditors.LabelControl labelControlInfo1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;

        #region Construction and Destruction
        public xformDemSites()
        {
            // InitializeComponent must run first because InitializeFormContent configures
            // gridViewMain, gridControlMain, searchControlMain and simpleButtonClose, which are
            // still null before it.
            InitializeComponent();
            InitializeFormContent();
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when set; the child controls are disposed by the base
            // call because they sit in the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Event Handlers

        private void xformDemSites_Load(object sender, EventArgs e)
        {
            // Runs after the constructor. It fills and binds the list before the column helpers
            // below, so the grid has columns for them to work on.
            CreateDemSiteList();

            // Hides the column at position 0; the handlers still read the Index value by field
            // name rather than by visible position.
            GridControlx.HideColumn(gridViewMain, 0);
            GridControlx.SetColumnDefaultProperties(gridViewMain);
            GridControlx.SetGridViewReadOnlyNoCellFocus(gridViewMain);
        }

        private void xformDemSites_Shown(object sender, EventArgs e)
        {
            // Ends the AppStarting cursor set in InitializeFormContent once the form is first
            // displayed.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies the Link of every selected row to the clipboard, one per line. For two selected
        /// rows the text is the first link, a line break, the second link and a final line break.
        /// </summary>
        private void simpleButtonCopy_Click(object sender, EventArgs e)
        {
            // With nothing selected, the clipboard is left untouched and no message is shown.
            if (gridViewMain.SelectedRowsCount == 0)
            {
                return;
            }

            try
            {
                int iRowIndex;
                System.Text.StringBuilder oStringBuilder = new System.Text.StringBuilder();

                // i runs over the rows currently in the view, which after a search may be fewer,
                // and in a different order, than the list.
                for (int i = 0; i < gridViewMain.DataRowCount; i++)
                {
                    if (gridViewMain.IsRowSelected(i))
                    {
                        // Maps the view row back to the list: if a search leaves a single row
                        // whose Index is 11, i is 0 but m_listDemSiteItems[11] is read.
                        iRowIndex = (int)gridViewMain.GetRowCellValue(i, "Index");
                        oStringBuilder.AppendLine(m_listDemSiteItems[iRowIndex].Link);
                    }
                }
                Clipboard.SetDataObject(oStringBuilder.ToString());
            }
            catch (Exception oEx)
            {
                // Any failure while reading rows or setting the clipboard is shown to the user
                // instead of escaping the click handler.
                MessageBoxx.Details(Properties.Resources.z_Clipboard_Error_Copy, oEx.Message);
            }
        }

        /// <summary>
        /// Collects the selected links exactly as the Copy handler does, then hands the whole text
        /// to LinkLauncher.LaunchUrl in a single call.
        /// </summary>
        private void simpleButtonOpen_Click(object sender, EventArgs e)
        {
            if (gridViewMain.SelectedRowsCount == 0)
            {
                return;
            }

            try
            {
                int iRowIndex;
                System.Text.StringBuilder oStringBuilder = new System.Text.StringBuilder();

                for (int i = 0; i < gridViewMain.DataRowCount; i++)
                {
                    if (gridViewMain.IsRowSelected(i))
                    {
                        iRowIndex = (int)gridViewMain.GetRowCellValue(i, "Index");
                        oStringBuilder.AppendLine(m_listDemSiteItems[iRowIndex].Link);
                    }
                }

                // With one selected row the argument is that row's link followed by a line break;
                // with several rows, the links are joined by line breaks.
                LinkLauncher.LaunchUrl(oStringBuilder.ToString());
            }
            catch (Exception oEx)
            {
                MessageBoxx.Details(Properties.Resources.z_Clipboard_Error_Copy, oEx.Message);
            }
        }

       #endregion

        #region Form Methods

        /// <summary>
        /// Called from the constructor after InitializeComponent, so everything here runs before
        /// Load.
        /// </summary>
        private void InitializeFormContent()
        {
            // Busy cursor while the form is built; the Shown handler resets it.
            Cursor.Current = Cursors.AppStarting;
            XtraFormx.SetFixedDialogProperties(this);

            // The Close button gets no Click handler here; its behavior comes entirely from this
            // helper.
            SimpleButtonx.DialogResultOK(simpleButtonClose);

            // Created empty here so that CreateDemSiteList, called from Load, can append to it.
            m_listDemSiteItems = new List<ListDemSiteItem>();

            DevExpressx.GridControlx.SetGridViewDefaultProperties(gridViewMain);
            // Multi-row selection is what lets the Copy and Open handlers gather several links at
            // once.
            GridControlx.SetGridViewMultiSelectRow(gridViewMain);
            // Binds the search box to the grid; the filtering it applies is why view rows and list
            // positions can differ.
            SearchControlx.Client(searchControlMain, gridControlMain);
        }

        /// <summary>
        /// Builds the catalog in code, in display order, and binds it to the grid.
        /// </summary>
        private void CreateDemSiteList()
        {
            // Each entry takes iIndex++ as its first argument, so entries get 0, 1, 2 and onward
            // in the order they are added, matching their list positions. This stays true after
            // inserting or removing an entry only as long as every entry still uses iIndex++.
            int iIndex = 0;

            // After the index come eight text values; the Copy and Open handlers read only the
            // Link property of each item.
            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "ArcticDEM",
                "No",
                "Arctic",
                "Misc",
                "GeoTIF",
                "0.5m",
                "no",
                "https://www.pgc.umn.edu/data/arcticdem/"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "Australia",
                "No",
                "Australia",
                "Misc",
                "??",
                "??",
                "??",
                "https://www.ga.gov.au/scientific-topics/national-location-information/digital-elevation-data"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "Australia",
                "No",
                "Australia",
                "Misc",
                "??",
                "??",
                "??",
                "https://elevation.fsdf.org.au/"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "Australia",
                "No",
                "Australia",
                "Misc",
                "??",
                "1m,5m",
                "??",
                "https://researchdata.edu.au/digital-elevation-model-metre-grid/1278967"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "China Lunar Data",
                "No",
                "Moon",
                "Misc",
                "??",
                "??",
                "??",
                "https://moon.bao.ac.cn/ce5web/moonGisMap.search"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "EarthEnv-DEM90",
                "No",
                "World",
                "Map",
                "EHdr",
                "90m",
                "no",
                "http://www.earthenv.org/DEM"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "Earth Explorer",
                "Yes",
                "World",
                "Map",
                "BIL,GeoTIF",
                "30m,90m",
                "no",
                "https://earthexplorer.usgs.gov/"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "EU-DEM",
                "No",
                "Europe",
                "Map",
                "??",
                "??",
                "??",
                "https://land.copernicus.eu/imagery-in-situ/eu-dem/eu-dem-v1.1?tab=mapview"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "HRDEM Can Elevation",
                "No",
                "Canada",
                "FTP",
                "GeoTIF",
                "1m,2m",
                "no",
                "https://open.canada.ca/data/en/dataset/957782bf-847c-4644-a757-e383c0057995"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "Landmaelingar Islands",
                "No",
                "Iceland",
                "Map",
                "GeoTIF",
                "1m",
                "no",
                "https://atlas.lmi.is/mapview/?application=DEM"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "Maps Canada FTP",
                "No",
                "Canada",
                "FTP",
                "GeoTIF",
                "1m",
                "no",
                "https://ftp.maps.canada.ca/pub/elevation/dem_mne/highresolution_hauteresolution/dtm_mnt/1m/"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "NASA EarthData",
                "No",
                "World",
                "Map",
                "HGT",
                "30m",
                "no",
                "https://search.earthdata.nasa.gov/search?q=nasadem"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "NASA LRO",
                "No",
                "Moon",
                "Misc",
                "GeoTIF",
                "100m+",
                "no",
                "http://wms.lroc.asu.edu/lroc/view_rdr/WAC_GLD100"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "NASA LRO",
                "No",
                "Moon",
                "Misc",
                "IMG",
                "100m+",
                "no",
                "https://pds-geosciences.wustl.edu/lro/lro-l-lola-3-rdr-v1/lrolol_1xxx/data/sldem2015/tiles/float_img/"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "NASA MOLA",
                "No",
                "Mars",
                "Misc",
                "IMG",
                "100m+",
                "no",
                "http://pds-geosciences.wustl.edu/missions/mgs/megdr.html"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "NASA SLDEM2015",
                "No",
                "Moon",
                "Misc",
                "??",
                "??",
                "no",
                "https://pgda.gsfc.nasa.gov/products/54"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "NOAA ETOPO1",
                "No",
                "World",
                "Misc",
                "GeoTIF",
                "2km",
                "no",
                "https://www.ngdc.noaa.gov/mgg/global/global.html"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "OpenTopography",
                "Yes",
                "World",
                "Misc",
                "Misc",
                "1m,30m,100m",
                "no",
                "https://opentopography.org/"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "SavGIS",
                "No",
                "Ecuador",
                "Misc",
                "ASCII",
                "30m,50m,100m",
                "no",
                "http://www.savgis.org/ecuador.htm#DEM"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "Tangrams",
                "No",
                "World",
                "Map",
                "Screen",
                "Screen",
                "no",
                "https://tangrams.github.io/heightmapper/"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "UK Magic Map",
                "??",
                "UK",
                "Map",
                "??",
                "??",
                "??",
                "https://magic.defra.gov.uk/MagicMap.aspx"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "UK Defra Survey",
                "??",
                "UK",
                "Map",
                "??",
                "??",
                "??",
                "https://environment.data.gov.uk/DefraDataDownload/?Mode=survey"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "USGS National Map",
                "No",
                "USA",
                "HTML",
                "IMG,TIF",
                "1m",
                "Yes",
                "https://prd-tnm.s3.amazonaws.com/index.html?prefix=StagedProducts/Elevation/1m/"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "USGS National Map Viewer",
                "No",
                "USA",
                "Map",
                "??",
                "30m",
                "Yes",
                "http://viewer.nationalmap.gov/viewer/"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "USGS TNM 2.0",
                "No",
                "USA",
                "Map",
                "GeoTIF",
                "30m",
                "Yes",
                "http://viewer.nationalmap.gov/basic/"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "Viewfinder Panoramas",
                "No",
                "World",
                "Misc",
                "HGT",
                "90m",
                "no",
                "http://www.viewfinderpanoramas.org/dem3.html"));

            m_listDemSiteItems.Add(new ListDemSiteItem(
                iIndex++,
                "WebGIS",
                "No",
                "World",
                "Misc",
                "DEM,HGT",
                "90m",
                "no",
                "http://www.webgis.com"));

            // Assigned only after the last entry is added. A List<T> raises no change
            // notifications, so entries added after this line would not show until the data source
            // is set again.
            gridControlMain.DataSource = m_listDemSiteItems;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out the grid under the search box, the three buttons at the top right, and seven
        /// labels under the grid giving fixed angle-to-distance conversions. Only Copy and Open get
        /// Click handlers, and Load and Shown are wired to the form itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlMain = new DevExpress.XtraGrid.GridControl();
            this.gridViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchControlMain = new DevExpress.XtraEditors.SearchControl();
            this.labelControlInfo1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
            ((ISupportInitialize)(this.gridControlMain)).BeginInit();
            ((ISupportInitialize)(this.gridViewMain)).BeginInit();
            ((ISupportInitialize)(this.searchControlMain.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlMain
            // 
            this.gridControlMain.Location = new Point(12, 38);
            this.gridControlMain.MainView = this.gridViewMain;
            this.gridControlMain.Name = "gridControlMain";
            this.gridControlMain.Size = new Size(1126, 559);
            this.gridControlMain.TabIndex = 0;
            this.gridControlMain.ViewCollection.AddRange(new BaseView[] {
            this.gridViewMain});
            // 
            // gridViewMain
            // 
            this.gridViewMain.GridControl = this.gridControlMain;
            this.gridViewMain.Name = "gridViewMain";
            // 
            // searchControlMain
            // 
            this.searchControlMain.Location = new Point(12, 12);
            this.searchControlMain.Name = "searchControlMain";
            this.searchControlMain.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new ClearButton(),
            new SearchButton()});
            this.searchControlMain.Size = new Size(294, 20);
            this.searchControlMain.TabIndex = 1;
            // 
            // labelControlInfo1
            // 
            this.labelControlInfo1.Location = new Point(12, 622);
            this.labelControlInfo1.Name = "labelControlInfo1";
            this.labelControlInfo1.Size = new Size(152, 13);
            this.labelControlInfo1.TabIndex = 6;
            this.labelControlInfo1.Text = "7.5 arc-minutes = 14 kilometers";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(12, 603);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(126, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "1 degree = 110 kilometers";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(200, 603);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(131, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "1 arc-minute = 2 kilometers";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(200, 622);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(139, 13);
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "30 arc-seconds = 1 kilometer";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(378, 603);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(124, 13);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "3 arc-second = 90 meters";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(378, 622);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(124, 13);
            this.labelControl5.TabIndex = 10;
            this.labelControl5.Text = "1 arc-second = 30 meters";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new Point(544, 603);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(134, 13);
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = "1/3 arc-second = 10 meters";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new Point(544, 622);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(138, 13);
            this.labelControl7.TabIndex = 12;
            this.labelControl7.Text = "1/9 arc-second = 3.4 meters";
            // 
            // simpleButtonCopy
            // 
            this.simpleButtonCopy.Location = new Point(901, 10);
            this.simpleButtonCopy.Name = "simpleButtonCopy";
            this.simpleButtonCopy.Size = new Size(75, 23);
            this.simpleButtonCopy.TabIndex = 2;
            this.simpleButtonCopy.Text = "Copy";
            this.simpleButtonCopy.Click += new EventHandler(this.simpleButtonCopy_Click);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new Point(1063, 10);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new Size(75, 23);
            this.simpleButtonClose.TabIndex = 4;
            this.simpleButtonClose.Text = "Close";
            // 
            // simpleButtonOpen
            // 
            this.simpleButtonOpen.Location = new Point(982, 10);
            this.simpleButtonOpen.Name = "simpleButtonOpen";
            this.simpleButtonOpen.Size = new Size(75, 23);
            this.simpleButtonOpen.TabIndex = 3;
            this.simpleButtonOpen.Text = "Open";
            this.simpleButtonOpen.Click += new EventHandler(this.simpleButtonOpen_Click);
            // 
            // xformDemSites
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1150, 648);
            this.Controls.Add(this.simpleButtonOpen);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonCopy);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControlInfo1);
            this.Controls.Add(this.searchControlMain);
            this.Controls.Add(this.gridControlMain);
            this.Name = "xformDemSites";
            this.Text = "Digital Elevation Model Sites";
            this.Load += new EventHandler(this.xformDemSites_Load);
            this.Shown += new EventHandler(this.xformDemSites_Shown);
            ((ISupportInitialize)(this.gridControlMain)).EndInit();
            ((ISupportInitialize)(this.gridViewMain)).EndInit();
            ((ISupportInitialize)(this.searchControlMain.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
