/*
 * Extension methods that configure a DevExpress GridView and its columns: default view options,
 * read-only and multi-row selection modes, per-column hiding and locking, and an equal-width
 * layout. Each method writes properties on the view or its Columns collection at call time, so
 * column settings reach only the columns present then. ClearDataSource detaches the data and
 * removes the columns together.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using PanelControlx = QUAMERA.HMES.DevExpressx.PanelControlx;
using System;

namespace QUAMERA.HMES.DevExpressx {

    internal static class GridControlx {

        /// <summary>
        /// Columns are cleared along with the data source so columns built for the old data do not
        /// stay on the view.
        /// </summary>
        public static void ClearDataSource(this DevExpress.XtraGrid.GridControl gridControl, GridView gridView) {
            gridControl.DataSource = null;
            gridView.Columns.Clear();
        }

        /// <summary>
        /// iColumnIndex is a position in the whole Columns collection, hidden columns included, not
        /// a visible position.
        /// </summary>
        public static void HideColumn(this GridView gridView, int iColumnIndex) {
            gridView.Columns[iColumnIndex].Visible = false;
        }

        /// <summary>
        /// Filters are cleared before focus moves, so row handle 0 and top row 0 point at the first
        /// row of the unfiltered data.
        /// </summary>
        public static void ResetGridView(this GridView gridView) {
            gridView.ClearColumnsFilter();
            gridView.ClearSelection();
            gridView.FocusedRowHandle = 0;
            gridView.TopRowIndex = 0;
        }

        /// <summary>
        /// Sorting and filtering are turned off on each column present now, then columns are sized
        /// to their content.
        /// </summary>
        public static void SetColumnDefaultProperties(this GridView gridView) {
            foreach (GridColumn column in gridView.Columns) {
                column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                column.OptionsFilter.AllowFilter = false;
            }
            gridView.BestFitColumns();
        }

        /// <summary>
        /// ReadOnly alone still lets the cell take focus; AllowEdit and AllowFocus are also cleared
        /// so the column is skipped by both editing and focus.
        /// </summary>
        public static void SetColumnReadOnlyNoFocus(this GridView gridView, int iColumnIndex) {
            gridView.Columns[iColumnIndex].OptionsColumn.ReadOnly = true;
            gridView.Columns[iColumnIndex].OptionsColumn.AllowEdit = false;
            gridView.Columns[iColumnIndex].OptionsColumn.AllowFocus = false;
        }

        /// <summary>
        /// Column resizing is locked, then every column gets the summed width divided by the
        /// visible column count.
        /// </summary>
        public static void SetColumnWidthsEqual(this GridView gridView) {
            Int32 iTotalWidth = 0;
            Int32 iColumnWidth;
            Int32 iVisibleCount = 0;

            // Resizing is locked first so dragging a header cannot undo the equal widths.
            foreach (GridColumn item in gridView.Columns) {
                item.OptionsColumn.AllowSize = false;
            }

            // The total sums every column's width, hidden ones included, while only visible
            // columns are counted.
            foreach (GridColumn column in gridView.Columns) {
                iTotalWidth += column.Width;
                if (column.Visible) iVisibleCount++;
            }

            // For example three columns of 100 give 300 / 3 = 100 each; with one of them hidden,
            // 300 / 2 = 150, so the visible columns fill the same total.
            iColumnWidth = (Int32)(iTotalWidth / (Single)Math.Max(1, iVisibleCount));

            // Every column, hidden or not, receives the same width.
            foreach (GridColumn item in gridView.Columns) {
                item.Width = iColumnWidth;
            }
        }

        public static void SetGridViewDefaultProperties(this GridView gridView) {
            gridView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gridView.OptionsView.EnableAppearanceOddRow = true;
            gridView.OptionsView.ShowFooter = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            // Click mode opens a cell editor on the first click on the cell.
            gridView.OptionsBehavior.EditorShowMode = EditorShowMode.Click;
        }

        public static void SetGridViewMultiSelectRow(this GridView gridView) {
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.RowSelect;
        }

        public static void SetGridViewReadOnly(this GridView gridView) {
            gridView.OptionsBehavior.ReadOnly = true;
        }

        /// <summary>
        /// Like SetGridViewReadOnly, but the focused cell gets no highlight of its own.
        /// </summary>
        public static void SetGridViewReadOnlyNoCellFocus(this GridView gridView) {
            gridView.OptionsBehavior.ReadOnly = true;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
        }

    } // End of class

} // End of namespace
