/*
 * Shows the properties of the meshmap held in MeshmapList.RefMeshmap as rows of a read-only grid
 * in a fixed dialog. The constructor builds the controls and then the dialog settings, and sets a
 * busy cursor that the Shown handler restores. The Load handler checks the reference first: when
 * it is null or empty, a message is written to the index label and the grid is never bound.
 * Otherwise a list of MeshmapPropertyItem rows is bound to the grid and filled with one row for
 * each property. Rows count as equal and hash by their Index alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using QUAMERA.HMES.DevExpressx;

namespace QUAMERA.HMES.MeshmapStatistics {
    /// <summary>
    /// xformMeshmapStatistics is reporting Meshmap properties within Meshmap instance in MeshmapList
    /// helper object instance (MeshmapList.RefMeshmap variable).
    /// </summary>
    public class xformMeshmapStatistics : XtraForm
    {
        /// <summary>
        /// m_listMeshmapPropertyItems -- the index is the actual line number, the values are
        /// stored as strings for display.
        /// </summary>
        #region member variables

        private List<xformMeshmapStatistics.MeshmapPropertyItem> m_listMeshmapPropertyItems;

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private LabelControl labelControlMeshmapInstance;
        private SimpleButton simpleButtonClose;
        private LabelControl labelControlMeshmapInstanceIndex;
        private GridControl gridControlStatistics;
        private GridView gridViewMeshmapProperties;

        #endregion // member variables

        #region constructors

        /// <summary>
        /// Form constructor and setting up properties for the class.
        /// </summary>
        public xformMeshmapStatistics()
        {
            // The order matters: InitializeFormContent passes simpleButtonClose to the helpers,
            // and that field is only created inside InitializeComponent, so swapping these calls
            // would pass null.
            InitializeComponent();
            InitializeFormContent();
        }  // xformMeshmapStatistics

        #endregion // constructors

        #region general winform event methods

        /// <summary>
        /// Sets the busy cursor and the dialog's help and button properties.
        /// </summary>
        private void InitializeFormContent()
        {
            // This busy cursor stays until xformMeshmapStatistics_Shown sets Cursors.Default, so
            // it covers the Load handler and the filling of the grid.
            Cursor.Current = Cursors.AppStarting;
            XtraFormx.SetFixedDialogHelpProperties(this);
            // The same close button is passed for both the accept and the cancel role.
            XtraFormx.SetAcceptCancelButtons(this, simpleButtonClose, simpleButtonClose);
            SimpleButtonx.DialogResult(simpleButtonClose, simpleButtonClose);
        } // InitializeFormContent

        /// <summary>
        /// Dialog form's load event method. 
        /// </summary>
        private void xformMeshmapStatistics_Load(object sender, EventArgs e)
        {
            // Returning here leaves m_listMeshmapPropertyItems null and the grid without a
            // DataSource, so GetMeshmapStatistics must not be reached on this path.
            if (MeshmapList.RefMeshmap == null)
            {
                this.labelControlMeshmapInstanceIndex.Text = "No Meshmap Instance set.";
                return;
            }

            // The empty check follows the null check, so IsNullOrEmpty only ever runs on a
            // reference that has already been found set.
            if (Meshmap.IsNullOrEmpty(MeshmapList.RefMeshmap))
            {
                this.labelControlMeshmapInstanceIndex.Text = "Meshmap is empty.";
                return;
            }

            // The list is created and bound before any rows exist; rows are added later inside
            // GetMeshmapStatistics.
            m_listMeshmapPropertyItems = new List<xformMeshmapStatistics.MeshmapPropertyItem>();
            this.gridViewMeshmapProperties.SetGridViewDefaultProperties();
            this.gridControlStatistics.DataSource = m_listMeshmapPropertyItems;
            this.gridViewMeshmapProperties.SetColumnDefaultProperties();
            // Column 0 is hidden after the DataSource is set and the column defaults are applied,
            // so the columns taken from the bound item type exist by then.
            this.gridViewMeshmapProperties.HideColumn(0);
            this.gridViewMeshmapProperties.SetGridViewReadOnlyNoCellFocus();

            // This runs only after both guards pass, because every line in GetMeshmapStatistics
            // reads MeshmapList.RefMeshmap without a null check.
            GetMeshmapStatistics();

        } // xformMeshmapStatistics_Load

        /// <summary>
        /// Dialog form's shown event method. 
        /// </summary>
        private void xformMeshmapStatistics_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        } // xformMeshmapStatistics_Shown

        #endregion // general winform event methods

        #region control event methods

        /// <summary>
        /// Close button event method.
        /// </summary>
        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        } // simpleButtonClose_Click

        /// <summary>
        /// Close tooltip button event method.
        /// </summary>
        private void simpleButtonClose_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // The popup text comes from the project's resources and is shown at the current mouse
            // position, not at the button.
            Help.ShowPopup(simpleButtonClose, Properties.Resources.zForm_ContextHelp_ButtonClose, Cursor.Position);
        } // simpleButtonClose_HelpRequested

        #endregion // control event methods

        #region helper methods

        /// <summary>
        /// Fill the list object with statistical details of MeshmapList.RefMeshmap's
        /// Meshmap instance.
        /// </summary>
        private void GetMeshmapStatistics()
        {
            // BeginDataUpdate holds back grid updates while all 21 rows are added to the plain
            // List, which sends no change notifications of its own. It must be paired with
            // EndDataUpdate at the end of this method, or the view stays suspended.
            this.gridViewMeshmapProperties.BeginDataUpdate();
            string s;
            // iLineIndex is post-incremented on each Add, so the rows get Index 0 to 20 in the
            // order they are added. That matches their list position and keeps each Index unique,
            // which Equals and GetHashCode rely on.
            int iLineIndex = 0;

            s = MeshmapList.RefMeshmap.Name;
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Name", Value = s});

            // Convert.ToString on MeshLayout gives its text form, which is then joined with the
            // word "layout".
            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.MeshLayout), "layout");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Mesh Layout", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.Width), "vertices");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Width", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.Length), "vertices");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Length", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.VerticesCount), "vertices");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Vertices count", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.NormalsCount), "normals");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Normals count", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.PositionsCount), "positions");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Positions count", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.TextureUVsCount), "texture uvs");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Texture UVs count", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.TrianglesCount), "triangles");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Triangles count", Value = s });

            // Convert.ToString uses the current culture, so the bounds values shown here follow
            // that culture's number format, for example its decimal separator.
            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.BoundsXMin), "units");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Bounds X minimum", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.BoundsXMax), "units");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Bounds X maximum", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.BoundsYMin), "units");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Bounds Y minimum", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.BoundsYMax), "units");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Bounds Y maximum", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.BoundsZMin), "units");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Bounds Z minimum", Value = s });

            s = Stringx.JoinWithSpace(Convert.ToString(MeshmapList.RefMeshmap.BoundsZMax), "units");
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Bounds Z maximum", Value = s });

            // The memory rows go through FormatMemorySize with 3 rather than JoinWithSpace, so no
            // unit word is added to them here.
            s = Stringx.FormatMemorySize(MeshmapList.RefMeshmap.MemoryUsageVertices, 3);
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Vertices memory usage", Value = s });

            s = Stringx.FormatMemorySize(MeshmapList.RefMeshmap.MemoryUsageNormals, 3);
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Normals memory usage", Value = s });

            s = Stringx.FormatMemorySize(MeshmapList.RefMeshmap.MemoryUsagePositions, 3);
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Positions memory usage", Value = s });

            s = Stringx.FormatMemorySize(MeshmapList.RefMeshmap.MemoryUsageTextureUVs, 3);
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Texture UVs memory usage", Value = s });

            s = Stringx.FormatMemorySize(MeshmapList.RefMeshmap.MemoryUsageTriangles, 3);
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Triangles memory usage", Value = s });

            // The total is read from MeshmapList.RefMeshmap.MemoryUsage, not added up from the
            // five rows above it.
            s = Stringx.FormatMemorySize(MeshmapList.RefMeshmap.MemoryUsage, 3);
            m_listMeshmapPropertyItems.Add(new MeshmapPropertyItem { Index = iLineIndex++, Property = "Total memory usage", Value = s });
            
            // EndDataUpdate ends the suspension begun at the start of this method, so the grid
            // takes in all 21 added rows at once.
            this.gridViewMeshmapProperties.EndDataUpdate();
        } // GetMeshmapStatistics

        #endregion // helper methods

        #region designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing check keeps components from being touched when Dispose runs from a
            // finalizer, and base.Dispose is called in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } // Dispose

        /// <summary>
        /// Layout of the dialog's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlMeshmapInstance = new LabelControl();
            this.simpleButtonClose = new SimpleButton();
            this.labelControlMeshmapInstanceIndex = new LabelControl();
            this.gridControlStatistics = new GridControl();
            this.gridViewMeshmapProperties = new GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStatistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMeshmapProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlMeshmapInstance
            // 
            this.labelControlMeshmapInstance.Location = new System.Drawing.Point(13, 13);
            this.labelControlMeshmapInstance.Name = "labelControlMeshmapInstance";
            this.labelControlMeshmapInstance.Size = new System.Drawing.Size(94, 13);
            this.labelControlMeshmapInstance.TabIndex = 0;
            this.labelControlMeshmapInstance.Text = "Meshmap Instance:";
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Location = new System.Drawing.Point(551, 13);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(75, 23);
            this.simpleButtonClose.TabIndex = 2;
            this.simpleButtonClose.Text = "Close";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            this.simpleButtonClose.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.simpleButtonClose_HelpRequested);
            // 
            // labelControlMeshmapInstanceIndex
            // 
            this.labelControlMeshmapInstanceIndex.Location = new System.Drawing.Point(132, 13);
            this.labelControlMeshmapInstanceIndex.Name = "labelControlMeshmapInstanceIndex";
            this.labelControlMeshmapInstanceIndex.Size = new System.Drawing.Size(6, 13);
            this.labelControlMeshmapInstanceIndex.TabIndex = 1;
            this.labelControlMeshmapInstanceIndex.Text = "0";
            // 
            // gridControlStatistics
            // 
            this.gridControlStatistics.Location = new System.Drawing.Point(13, 43);
            this.gridControlStatistics.MainView = this.gridViewMeshmapProperties;
            this.gridControlStatistics.Name = "gridControlStatistics";
            this.gridControlStatistics.Size = new System.Drawing.Size(482, 393);
            this.gridControlStatistics.TabIndex = 3;
            this.gridControlStatistics.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMeshmapProperties});
            // 
            // gridViewMeshmapProperties
            // 
            this.gridViewMeshmapProperties.GridControl = this.gridControlStatistics;
            this.gridViewMeshmapProperties.Name = "gridViewMeshmapProperties";
            // 
            // xformMeshmapStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 448);
            this.Controls.Add(this.gridControlStatistics);
            this.Controls.Add(this.labelControlMeshmapInstanceIndex);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.labelControlMeshmapInstance);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "xformMeshmapStatistics";
            this.ShowInTaskbar = false;
            this.Text = "Meshmap Statistics";
            this.Load += new System.EventHandler(this.xformMeshmapStatistics_Load);
            this.Shown += new System.EventHandler(this.xformMeshmapStatistics_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMeshmapProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        } // InitializeComponent

        #endregion // designer

        #region private classes

        /// <summary>
        /// Class MeshmapPropertyItem for binding property items of meshmap object,
        /// defined in separate class for type-safety.
        /// </summary>
        internal class MeshmapPropertyItem : IEquatable<xformMeshmapStatistics.MeshmapPropertyItem>
        {
            /// <summary>
            /// Index property.
            /// </summary>
            public int Index { get; set; }

            /// <summary>
            /// Property property.
            /// </summary>
            public string Property { get; set; }
            
            /// <summary>
            /// Value property.
            /// </summary>
            public string Value { get; set; }

            /// <summary>
            /// Override for ToString method in Object; string template for grid view display.
            /// </summary>
            public override string ToString() { return Property + ": " + Value; }

            /// <summary>
            /// Override Equals method in Object.
            /// </summary>
            public override bool Equals(object obj)
            {
                // The null check and the as-cast both return false, so any object that is not a
                // MeshmapPropertyItem never reaches the typed Equals.
                if (obj == null) return false;
                MeshmapPropertyItem objAsPart = obj as MeshmapPropertyItem;
                if (objAsPart == null) return false;
                else return Equals(objAsPart);
            }

            /// <summary>
            /// IEquatable Equals method, compares by index.
            /// </summary>
            public bool Equals(MeshmapPropertyItem other)
            {
                // Only Index is compared, so two rows with the same Index but a different Property
                // or Value count as equal. For example, rows "Width" and "Length" that both had
                // Index 2 would be equal, and both would hash to 2 through GetHashCode.
                if (other == null) return false;
                return (this.Index.Equals(other.Index));
            }

            /// <summary>
            /// Override for GetHashCode method in Object.
            /// </summary>
            public override int GetHashCode() { return Index; }

        } // MeshmapPropertyItem

        #endregion // private classes

    } // xformMeshmapStatistics

} // QUAMERA.HMES.MeshmapStatistics
