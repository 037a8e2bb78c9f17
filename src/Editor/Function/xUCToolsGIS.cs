/*
 * Shows the GIS tags held in the static Common class as rows of a read-only property grid and lets
 * the user edit some of them through modal dialogs. The control must be built, then
 * SheetInitialize called before RefreshProperties, because SheetInitialize creates the backing
 * list and binds it to the grid. RefreshProperties rebuilds that same list from Common's current
 * values. A row click copies the row's text into a label. The Edit button dispatches on the row's
 * TagIndex to a string, double or enum editor, writes the accepted value back to Common, then
 * refreshes. The marker buttons are disabled and have no click handlers attached.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using QUAMERA.HMES.DevExpressx;
using QUAMERA.HMES.GIS;
using static QUAMERA.HMES.GIS.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace QUAMERA.HMES.Editor.Function
{
    internal class xUCToolsGIS : XtraUserControl
    {
        /// <summary>
        /// Stays null until SheetInitialize and is the grid's DataSource from then on.
        /// RefreshProperties clears and refills this same instance instead of replacing it, so the
        /// binding never has to be reassigned.
        /// </summary>
        private List<PropertyItem> m_listPropertyItems = null;

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private DevExpress.XtraEditors.LabelControl labelControlMarkers;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlMarkers;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMarkerAdd;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMarkerEdit;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMarkerDelete;
        private DevExpress.XtraEditors.SimpleButton simpleButtonMarkerExport;
        private DevExpress.XtraGrid.GridControl gridControlProperties;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProperties;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonNewTags;
        private DevExpress.XtraEditors.LabelControl labelControlTagValue;
        private DevExpress.XtraEditors.SimpleButton simpleButtonEditTag;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // DisposeCore detaches the handler from the static UserLookAndFeel.Default event,
            // which would otherwise keep a reference to this control after it is disposed.
            if (disposing)
            {
                DisposeCore();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlMarkers = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.listBoxControlMarkers = new DevExpress.XtraEditors.ListBoxControl();
            this.simpleButtonMarkerAdd = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMarkerEdit = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMarkerDelete = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonMarkerExport = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlProperties = new DevExpress.XtraGrid.GridControl();
            this.gridViewProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.simpleButtonNewTags = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlTagValue = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonEditTag = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlMarkers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Options.UseTextOptions = true;
            this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTitle.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(400, 27);
            this.labelControlTitle.TabIndex = 0;
            this.labelControlTitle.Text = "TOOLS GIS";
            // 
            // labelControlMarkers
            // 
            this.labelControlMarkers.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlMarkers.Location = new System.Drawing.Point(9, 673);
            this.labelControlMarkers.Margin = new System.Windows.Forms.Padding(9, 3, 3, 6);
            this.labelControlMarkers.Name = "labelControlMarkers";
            this.labelControlMarkers.Size = new System.Drawing.Size(69, 15);
            this.labelControlMarkers.TabIndex = 7;
            this.labelControlMarkers.Text = "Markers:";
            // 
            // separatorControl2
            // 
            this.separatorControl2.Location = new System.Drawing.Point(6, 659);
            this.separatorControl2.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl2.Size = new System.Drawing.Size(388, 8);
            this.separatorControl2.TabIndex = 6;
            // 
            // listBoxControlMarkers
            // 
            this.listBoxControlMarkers.Location = new System.Drawing.Point(84, 673);
            this.listBoxControlMarkers.Name = "listBoxControlMarkers";
            this.listBoxControlMarkers.Size = new System.Drawing.Size(300, 75);
            this.listBoxControlMarkers.TabIndex = 8;
            // 
            // simpleButtonMarkerAdd
            // 
            this.simpleButtonMarkerAdd.Location = new System.Drawing.Point(84, 754);
            this.simpleButtonMarkerAdd.Name = "simpleButtonMarkerAdd";
            this.simpleButtonMarkerAdd.Size = new System.Drawing.Size(70, 23);
            this.simpleButtonMarkerAdd.TabIndex = 9;
            this.simpleButtonMarkerAdd.Text = "Add";
            // 
            // simpleButtonMarkerEdit
            // 
            this.simpleButtonMarkerEdit.Location = new System.Drawing.Point(160, 754);
            this.simpleButtonMarkerEdit.Name = "simpleButtonMarkerEdit";
            this.simpleButtonMarkerEdit.Size = new System.Drawing.Size(70, 23);
            this.simpleButtonMarkerEdit.TabIndex = 10;
            this.simpleButtonMarkerEdit.Text = "Edit";
            // 
            // simpleButtonMarkerDelete
            // 
            this.simpleButtonMarkerDelete.Location = new System.Drawing.Point(236, 754);
            this.simpleButtonMarkerDelete.Name = "simpleButtonMarkerDelete";
            this.simpleButtonMarkerDelete.Size = new System.Drawing.Size(70, 23);
            this.simpleButtonMarkerDelete.TabIndex = 11;
            this.simpleButtonMarkerDelete.Text = "Delete";
            // 
            // simpleButtonMarkerExport
            // 
            this.simpleButtonMarkerExport.Location = new System.Drawing.Point(312, 754);
            this.simpleButtonMarkerExport.Name = "simpleButtonMarkerExport";
            this.simpleButtonMarkerExport.Size = new System.Drawing.Size(70, 23);
            this.simpleButtonMarkerExport.TabIndex = 12;
            this.simpleButtonMarkerExport.Text = "Export";
            // 
            // gridControlProperties
            // 
            this.gridControlProperties.Location = new System.Drawing.Point(9, 33);
            this.gridControlProperties.MainView = this.gridViewProperties;
            this.gridControlProperties.Name = "gridControlProperties";
            this.gridControlProperties.Size = new System.Drawing.Size(375, 577);
            this.gridControlProperties.TabIndex = 1;
            this.gridControlProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProperties});
            // 
            // gridViewProperties
            // 
            this.gridViewProperties.GridControl = this.gridControlProperties;
            this.gridViewProperties.Name = "gridViewProperties";
            this.gridViewProperties.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridViewProperties_RowClick);
            // 
            // separatorControl1
            // 
            this.separatorControl1.Location = new System.Drawing.Point(6, 616);
            this.separatorControl1.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Padding = new System.Windows.Forms.Padding(0);
            this.separatorControl1.Size = new System.Drawing.Size(388, 8);
            this.separatorControl1.TabIndex = 2;
            // 
            // simpleButtonNewTags
            // 
            this.simpleButtonNewTags.Location = new System.Drawing.Point(9, 630);
            this.simpleButtonNewTags.Name = "simpleButtonNewTags";
            this.simpleButtonNewTags.Size = new System.Drawing.Size(70, 23);
            this.simpleButtonNewTags.TabIndex = 3;
            this.simpleButtonNewTags.Text = "New";
            this.simpleButtonNewTags.Click += new System.EventHandler(this.simpleButtonNewTags_Click);
            // 
            // labelControlTagValue
            // 
            this.labelControlTagValue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTagValue.Location = new System.Drawing.Point(167, 635);
            this.labelControlTagValue.Margin = new System.Windows.Forms.Padding(9, 3, 3, 6);
            this.labelControlTagValue.Name = "labelControlTagValue";
            this.labelControlTagValue.Size = new System.Drawing.Size(215, 15);
            this.labelControlTagValue.TabIndex = 5;
            this.labelControlTagValue.Text = "-";
            // 
            // simpleButtonEditTag
            // 
            this.simpleButtonEditTag.Location = new System.Drawing.Point(85, 631);
            this.simpleButtonEditTag.Name = "simpleButtonEditTag";
            this.simpleButtonEditTag.Size = new System.Drawing.Size(70, 23);
            this.simpleButtonEditTag.TabIndex = 4;
            this.simpleButtonEditTag.Text = "Edit";
            this.simpleButtonEditTag.Click += new System.EventHandler(this.simpleButtonEditTag_Click);
            // 
            // xUCToolsGIS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButtonEditTag);
            this.Controls.Add(this.labelControlTagValue);
            this.Controls.Add(this.simpleButtonNewTags);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.gridControlProperties);
            this.Controls.Add(this.simpleButtonMarkerExport);
            this.Controls.Add(this.simpleButtonMarkerDelete);
            this.Controls.Add(this.simpleButtonMarkerEdit);
            this.Controls.Add(this.simpleButtonMarkerAdd);
            this.Controls.Add(this.listBoxControlMarkers);
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.labelControlMarkers);
            this.Controls.Add(this.labelControlTitle);
            this.Name = "xUCToolsGIS";
            this.Size = new System.Drawing.Size(400, 780);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlMarkers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// One grid row. Equality and the hash code depend only on Index, so two items with the
        /// same Index are equal whatever their text. RefreshProperties numbers rows 0 to 22 in
        /// order, which keeps Index unique within a list and equal to the row's list position.
        /// </summary>
        internal class PropertyItem : IEquatable<PropertyItem>
        {
            public int Index { get; set; }
            public ETagIndex TagIndex { get; set; }
            public string Property { get; set; }
            public string Value { get; set; }
            /// <summary>
            /// Gives "Property: Value", for example "Datum: WGS84" when Value holds "WGS84".
            /// </summary>
            public override string ToString()
            {
                return Property + ": " + Value;
            }
            /// <summary>
            /// Returns false for null or for any object that is not a PropertyItem; otherwise it
            /// defers to the typed overload, so both paths compare only Index.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                PropertyItem other = obj as PropertyItem;
                if (other == null)
                {
                    return false;
                }
                else
                {
                    return Equals(other);
                }
            }
            public bool Equals(PropertyItem other)
            {
                if (other == null)
                {
                    return false;
                }
                else
                {
                    return (this.Index.Equals(other.Index));
                }
            }
            /// <summary>
            /// Returning Index keeps the hash consistent with Equals: equal items always share a
            /// hash.
            /// </summary>
            public override int GetHashCode()
            {
                return this.Index;
            }
        }

        /// <summary>
        /// Builds only the layout. The grid has no data source until SheetInitialize runs.
        /// </summary>
        public xUCToolsGIS()
        {
            InitializeComponent();
        }

        private void DisposeCore()
        {
            UserLookAndFeel.Default.StyleChanged -= DevExpressLookAndFeel_DefaultStyleChanged;
        }

        /// <summary>
        /// Must run once before RefreshProperties, which dereferences the list created here.
        /// </summary>
        public void SheetInitialize()
        {
            UserLookAndFeel.Default.StyleChanged += DevExpressLookAndFeel_DefaultStyleChanged;
            CustomSkinControls();
            m_listPropertyItems = new List<PropertyItem>();
            // View-wide defaults are set before binding. Column defaults and hiding come after
            // DataSource is assigned, because the columns come from the bound item type's
            // properties.
            GridControlx.SetGridViewDefaultProperties(gridViewProperties);
            gridControlProperties.DataSource = m_listPropertyItems;
            GridControlx.SetColumnDefaultProperties(gridViewProperties);
            // Columns 0 and 1 are hidden by position, so reordering PropertyItem's properties
            // changes which columns disappear.
            GridControlx.HideColumn(gridViewProperties, 0);
            GridControlx.HideColumn(gridViewProperties, 1);
            GridControlx.SetGridViewReadOnlyNoCellFocus(gridViewProperties);
            // The marker buttons start disabled, and nothing else in this class enables them.
            simpleButtonMarkerAdd.Enabled = false;
            simpleButtonMarkerEdit.Enabled = false;
            simpleButtonMarkerDelete.Enabled = false;
            simpleButtonMarkerExport.Enabled = false;
        }

        /// <summary>
        /// Clearing and refilling between BeginDataUpdate and EndDataUpdate makes the grid refresh
        /// once, not once per added row. Rows with TagIndex None are computed or summary values;
        /// the Edit handler sends them to its default "not editable" message.
        /// </summary>
        public void RefreshProperties()
        {
            m_listPropertyItems.Clear();
            gridViewProperties.BeginDataUpdate();

            int index = 0;
            string s = Common.GeoCoordSystem;
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.GeoCoordSystem, Property = "Geographic Coord System", Value = s });
            s = Common.Projection;
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.Projection, Property = "Projection", Value = s });
            s = Common.Datum;
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.Datum, Property = "Datum", Value = s });
            s = Common.Spheroid;
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.Spheroid, Property = "Spheroid", Value = s });
            // Width and Length are shown together in one row with no tag of their own, so neither
            // can be edited from this grid.
            s = Stringx.FormatDimensions(Common.Width, Common.Length);
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.None, Property = "XY dimensions", Value = s });
            s = Common.Latitude.ToString("N12");
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.Latitude, Property = "Latitude", Value = s });
            s = Common.Longitude.ToString("N12");
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.Longitude, Property = "Longitude", Value = s });
            // GetResolutionString may append a meters suffix. That text would not parse as a
            // number, so the Edit handler reads X and Y resolution from Common instead of from
            // this Value.
            s = GetResolutionString(Common.XResolution);
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.XResolution, Property = "X resolution", Value = s });
            s = GetResolutionString(Common.YResolution);
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.YResolution, Property = "Y resolution", Value = s });
            s = Common.HResolution.ToString("N12");
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.HResolution, Property = "H resolution", Value = s });
            s = Common.EditorXResolution.ToString("N12");
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.EditorXResolution, Property = "Editor X resolution", Value = s });
            s = Common.EditorYResolution.ToString("N12");
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.EditorYResolution, Property = "Editor Y resolution", Value = s });
            // The enum's integer value indexes the name list, so the list order must match the
            // enum's declaration order.
            s = Common.CoordRefSystemList[(int)Common.CoordRefSystem];
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.CoordRefSystem, Property = "Coord Ref System", Value = s });
            // A null or empty unit is shown as "assumed meters". The Edit handler seeds its dialog
            // with this displayed text, so the dialog opens with that phrase rather than an empty
            // field.
            s = Common.Units;
            if (String.IsNullOrEmpty(s))
            {
                s = "assumed meters";
            }
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.Units, Property = "Units", Value = s });
            s = Common.ZUnits;
            if (String.IsNullOrEmpty(s))
            {
                s = "assumed meters";
            }
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.ZUnits, Property = "Z units", Value = s });
            s = Common.LowValue.ToString("N12");
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.LowValue, Property = "Low elevation", Value = s });
            s = Common.HighValue.ToString("N12");
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.HighValue, Property = "High elevation", Value = s });
            // Convert.ToString uses the default double format, not N12. For example, High 1500.5
            // and Low -20.25 show as "1520.75".
            s = Convert.ToString(Common.HighValue - Common.LowValue);
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.None, Property = "Elevation range", Value = s });
            s = Convert.ToString(Common.GetEditorSeaLevel());
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.None, Property = "Editor sea level", Value = s });
            s = Common.VoidValue.ToString("G");
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.VoidValue, Property = "Void value", Value = s });
            // Shows "True" or "False", with " (Filled)" appended when VoidsFilled is set, for
            // example "True (Filled)".
            if (!Common.VoidsFilled)
            {
                s = Common.HasVoids.ToString();
            }
            else
            {
                s = Common.HasVoids.ToString() + " (Filled)";
            }
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.None, Property = "Has voids", Value = s });
            // Only the first matching condition is reported, so the order sets priority. With Low
            // -2000000 and voids present, only the low-value message appears. With Low 0, no voids
            // and High 25000, the not-in-meters message appears.
            if (Common.LowValue <= -1000000.0)
            {
                s = "Heightmap contains really low values.";
            }
            else if (Common.HasVoids)
            {
                s = "Heightmap contains Voids.";
            }
            else if (Common.HighValue > 20000.0)
            {
                s = "Heightmap appears to not be in meters.";
            }
            else
            {
                s = "none";
            }
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.None, Property = "Warnings", Value = s });
            // The file-format enum's integer value indexes the name list in the same way as the
            // coordinate reference system row.
            s = Common.DEMFileFormatList[(int)Common.DEMFileFormat];
            m_listPropertyItems.Add(new PropertyItem { Index = index++, TagIndex = ETagIndex.None, Property = "Last Import", Value = s });

            gridViewProperties.EndDataUpdate();
            // The label may still show the value of a row that was just rebuilt, so it is cleared.
            labelControlTagValue.Text = "";
        }

        /// <summary>
        /// GetDataSourceRowIndex maps the focused view row to its position in the list, so the
        /// lookup still hits the right item if the view is sorted or filtered.
        /// </summary>
        private void gridViewProperties_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            int rowindex = gridViewProperties.GetDataSourceRowIndex(gridViewProperties.FocusedRowHandle);
            labelControlTagValue.Text = m_listPropertyItems[rowindex].Value;
        }

        /// <summary>
        /// CreateNewPropertySet changes Common's tag values, and the refresh rebuilds the rows so
        /// the grid shows them.
        /// </summary>
        private void simpleButtonNewTags_Click(object sender, EventArgs e)
        {
            Common.CreateNewPropertySet();
            RefreshProperties();
        }

        /// <summary>
        /// The focused row's TagIndex picks the editor. Each editable case opens a modal dialog
        /// seeded with the row's name and current value. On OK it writes the result into Common and
        /// calls RefreshProperties, which rebuilds every row and clears the value label. Cancel
        /// leaves Common untouched. Values that Common derives from others or from the heightmap
        /// only produce a message.
        /// </summary>
        private void simpleButtonEditTag_Click(object sender, EventArgs e)
        {
            int rowindex = gridViewProperties.GetDataSourceRowIndex(gridViewProperties.FocusedRowHandle);

            // Every row that RefreshProperties builds with TagIndex None falls through to the
            // default message.
            switch (m_listPropertyItems[rowindex].TagIndex)
            {
                case ETagIndex.GeoCoordSystem:
                    // The using block disposes the dialog whether or not it is accepted.
                    using (QUAMERA.HMES.GIS.xformTagEditorString formxformTagEditorString = new QUAMERA.HMES.GIS.xformTagEditorString())
                    {
                        formxformTagEditorString.dlgTagName = m_listPropertyItems[rowindex].Property;
                        // The dialog receives the displayed string, so the editor starts with
                        // exactly what the grid shows.
                        formxformTagEditorString.dlgTagValue = m_listPropertyItems[rowindex].Value;
                        if (formxformTagEditorString.ShowDialog() == DialogResult.OK)
                        {
                            Common.GeoCoordSystem = formxformTagEditorString.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.Projection:
                    using (QUAMERA.HMES.GIS.xformTagEditorString formxformTagEditorString = new QUAMERA.HMES.GIS.xformTagEditorString())
                    {
                        formxformTagEditorString.dlgTagName = m_listPropertyItems[rowindex].Property;
                        formxformTagEditorString.dlgTagValue = m_listPropertyItems[rowindex].Value;
                        if (formxformTagEditorString.ShowDialog() == DialogResult.OK)
                        {
                            Common.Projection = formxformTagEditorString.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.Datum:
                    using (QUAMERA.HMES.GIS.xformTagEditorString formxformTagEditorString = new QUAMERA.HMES.GIS.xformTagEditorString())
                    {
                        formxformTagEditorString.dlgTagName = m_listPropertyItems[rowindex].Property;
                        formxformTagEditorString.dlgTagValue = m_listPropertyItems[rowindex].Value;
                        if (formxformTagEditorString.ShowDialog() == DialogResult.OK)
                        {
                            Common.Datum = formxformTagEditorString.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.Spheroid:
                    using (QUAMERA.HMES.GIS.xformTagEditorString formxformTagEditorString = new QUAMERA.HMES.GIS.xformTagEditorString())
                    {
                        formxformTagEditorString.dlgTagName = m_listPropertyItems[rowindex].Property;
                        formxformTagEditorString.dlgTagValue = m_listPropertyItems[rowindex].Value;
                        if (formxformTagEditorString.ShowDialog() == DialogResult.OK)
                        {
                            Common.Spheroid = formxformTagEditorString.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.Latitude:
                    using (QUAMERA.HMES.GIS.xformTagEditorDouble formxformTagEditorDouble = new QUAMERA.HMES.GIS.xformTagEditorDouble())
                    {
                        formxformTagEditorDouble.dlgTagName = m_listPropertyItems[rowindex].Property;
                        formxformTagEditorDouble.dlgTagValue = Convert.ToDouble(m_listPropertyItems[rowindex].Value);
                        if (formxformTagEditorDouble.ShowDialog() == DialogResult.OK)
                        {
                            Common.Latitude = formxformTagEditorDouble.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.Longitude:
                    using (QUAMERA.HMES.GIS.xformTagEditorDouble formxformTagEditorDouble = new QUAMERA.HMES.GIS.xformTagEditorDouble())
                    {
                        formxformTagEditorDouble.dlgTagName = m_listPropertyItems[rowindex].Property;
                        formxformTagEditorDouble.dlgTagValue = Convert.ToDouble(m_listPropertyItems[rowindex].Value);
                        if (formxformTagEditorDouble.ShowDialog() == DialogResult.OK)
                        {
                            Common.Longitude = formxformTagEditorDouble.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.XResolution:
                    using (QUAMERA.HMES.GIS.xformTagEditorDouble formxformTagEditorDouble = new QUAMERA.HMES.GIS.xformTagEditorDouble())
                    {
                        formxformTagEditorDouble.dlgTagName = m_listPropertyItems[rowindex].Property;
                        // The seed comes from Common rather than the row text, because that text
                        // can carry a " (… meters)" suffix from GetResolutionString.
                        formxformTagEditorDouble.dlgTagValue = Common.XResolution;
                        if (formxformTagEditorDouble.ShowDialog() == DialogResult.OK)
                        {
                            Common.XResolution = formxformTagEditorDouble.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.YResolution:
                    using (QUAMERA.HMES.GIS.xformTagEditorDouble formxformTagEditorDouble = new QUAMERA.HMES.GIS.xformTagEditorDouble())
                    {
                        formxformTagEditorDouble.dlgTagName = m_listPropertyItems[rowindex].Property;
                        formxformTagEditorDouble.dlgTagValue = Common.YResolution;
                        if (formxformTagEditorDouble.ShowDialog() == DialogResult.OK)
                        {
                            Common.YResolution = formxformTagEditorDouble.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.HResolution:
                    using (QUAMERA.HMES.GIS.xformTagEditorDouble formxformTagEditorDouble = new QUAMERA.HMES.GIS.xformTagEditorDouble())
                    {
                        formxformTagEditorDouble.dlgTagName = m_listPropertyItems[rowindex].Property;
                        // H resolution is shown in plain N12 with no suffix, so its row text can
                        // be parsed back directly.
                        formxformTagEditorDouble.dlgTagValue = Convert.ToDouble(m_listPropertyItems[rowindex].Value);
                        if (formxformTagEditorDouble.ShowDialog() == DialogResult.OK)
                        {
                            Common.HResolution = formxformTagEditorDouble.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.EditorXResolution:
                    // Editor resolutions are only reported, never written from this control.
                    MessageBoxx.Exclamation("The EditorXResolution Tag is calculated from the XResolution and is not editable here.");
                    break;
                case ETagIndex.EditorYResolution:
                    MessageBoxx.Exclamation("The EditorZResolution Tag is calculated from the ZResolution and is not editable here.");
                    break;
                case ETagIndex.CoordRefSystem:
                    // The enum editor receives the full name list and the current value as an
                    // integer; the chosen index is cast back to ECoordRefSystem.
                    using (QUAMERA.HMES.GIS.xformTagEditorEnum formxformTagEditorEnum = new QUAMERA.HMES.GIS.xformTagEditorEnum())
                    {
                        formxformTagEditorEnum.dlgTagName = m_listPropertyItems[rowindex].Property;
                        formxformTagEditorEnum.dlgTagEnumList = Common.CoordRefSystemList;
                        formxformTagEditorEnum.dlgTagValue = (int)Common.CoordRefSystem;
                        if (formxformTagEditorEnum.ShowDialog() == DialogResult.OK)
                        {
                            Common.CoordRefSystem = (ECoordRefSystem)formxformTagEditorEnum.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.Units:
                    using (QUAMERA.HMES.GIS.xformTagEditorString formxformTagEditorString = new QUAMERA.HMES.GIS.xformTagEditorString())
                    {
                        formxformTagEditorString.dlgTagName = m_listPropertyItems[rowindex].Property;
                        formxformTagEditorString.dlgTagValue = m_listPropertyItems[rowindex].Value;
                        if (formxformTagEditorString.ShowDialog() == DialogResult.OK)
                        {
                            Common.Units = formxformTagEditorString.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.ZUnits:
                    using (QUAMERA.HMES.GIS.xformTagEditorString formxformTagEditorString = new QUAMERA.HMES.GIS.xformTagEditorString())
                    {
                        formxformTagEditorString.dlgTagName = m_listPropertyItems[rowindex].Property;
                        formxformTagEditorString.dlgTagValue = m_listPropertyItems[rowindex].Value;
                        if (formxformTagEditorString.ShowDialog() == DialogResult.OK)
                        {
                            Common.ZUnits = formxformTagEditorString.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                case ETagIndex.LowValue:
                    MessageBoxx.Exclamation("The LowValue Tag is fixed to the terrain heightmap elevation value and is not editable here.");
                    break;
                case ETagIndex.HighValue:
                    MessageBoxx.Exclamation("The HighValue Tag is fixed to the terrain heightmap elevation value and is not editable here.");
                    break;
                case ETagIndex.VoidValue:
                    using (QUAMERA.HMES.GIS.xformTagEditorDouble formxformTagEditorDouble = new QUAMERA.HMES.GIS.xformTagEditorDouble())
                    {
                        formxformTagEditorDouble.dlgTagName = m_listPropertyItems[rowindex].Property;
                        // The displayed text uses the "G" format, so it parses back without loss.
                        // The dialog works in double, and the result is narrowed to float when
                        // stored.
                        formxformTagEditorDouble.dlgTagValue = Convert.ToDouble(m_listPropertyItems[rowindex].Value);
                        if (formxformTagEditorDouble.ShowDialog() == DialogResult.OK)
                        {
                            Common.VoidValue = (float)formxformTagEditorDouble.dlgTagValue;
                            RefreshProperties();
                        }
                    }
                    break;
                // Selecting these tags does nothing: no dialog and no message.
                case ETagIndex.HasVoids:
                case ETagIndex.VoidsFilled:
                    break;
                case ETagIndex.Width:
                    MessageBoxx.Exclamation("The Width Tag is fixed to the size of the terrain heightmap and is not editable here.");
                    break;
                case ETagIndex.Length:
                    MessageBoxx.Exclamation("The Length Tag is fixed to the size of the terrain heightmap and is not editable here.");
                    break;
                default:
                    MessageBoxx.Exclamation("This Tag is not editable here.");
                    break;
            }
        }

        /// <summary>
        /// Raised by the global skin; it re-applies the title styling so it follows the new skin.
        /// </summary>
        private void DevExpressLookAndFeel_DefaultStyleChanged(object sender, EventArgs e)
        {
            CustomSkinControls();
        }

        private void CustomSkinControls()
        {
            // The title label's colour is taken from the current skin, so this runs at
            // initialization and on every skin change.
            DevExpressx.LabelControlx.SetSkinnedMidColorBold(labelControlTitle, this);
        }

        /// <summary>
        /// Formats a resolution with twelve decimals and sometimes adds its size in meters. Degrees
        /// and Feet always get the suffix. The group from DecimalDegrees to Unknown adds it only
        /// below 0.001, converting the value as degrees. For example, 0.0002 gets a suffix, while
        /// 30.0 returns "30.000000000000".
        /// </summary>
        private string GetResolutionString(double dResolution)
        {
            double dMeters;
            switch (Common.CoordRefSystem)
            {
                case ECoordRefSystem.Degrees:
                    dMeters = Common.ConvertDegreesToMeters(dResolution);
                    return dResolution.ToString("N12") + " (" + dMeters.ToString("N2") + " meters)";
                case ECoordRefSystem.Feet:
                    dMeters = Common.ConvertFeetToMeters(dResolution);
                    return dResolution.ToString("N12") + " (" + dMeters.ToString("N2") + " meters)";
                case ECoordRefSystem.DecimalDegrees:
                case ECoordRefSystem.DecimalMinutes:
                case ECoordRefSystem.DecimalSeconds:
                case ECoordRefSystem.DegreesMinutesSeconds:
                case ECoordRefSystem.Radians:
                case ECoordRefSystem.None:
                case ECoordRefSystem.Unknown:
                    if (dResolution < 0.001)
                    {
                        dMeters = Common.ConvertDegreesToMeters(dResolution);
                        return dResolution.ToString("N12") + " (" + dMeters.ToString("N2") + " meters)";
                    }
                    else
                    {
                        return dResolution.ToString("N12");
                    }
                // Any other coordinate reference system value returns the plain twelve-decimal
                // text with no conversion.
                default:
                    return dResolution.ToString("N12");
            }
        }
    }
}
