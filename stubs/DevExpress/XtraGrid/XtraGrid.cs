// Stand-in for the vendor UI library (not served by any registry), written from this project's calls:
// a data grid on the WinForms DataGridView. The GridControl is the DataGridView; its GridView holds the
// columns, options, filter, focus and selection of the rows and raises the row and cell events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	/// <summary>
	/// The grid: a DataGridView that shows the rows of DataSource that pass its view's filter and the
	/// text of a search box. Columns are made from the rows' fields when the view has none yet, and are
	/// kept when the data source changes.
	/// </summary>
	public class GridControl : DataGridView, XtraEditors.ISearchControlClient
	{
		private object dataSource;
		private BaseView mainView;

		public GridControl()
		{
			ViewCollection = new ViewCollection(this);
			RepositoryItems = new RepositoryItemCollection();
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			MultiSelect = false;
			BackgroundColor = SystemColors.Window;
			// As the vendor's column auto width: the shown columns share the grid's width by their widths.
			AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		}

		public ViewCollection ViewCollection { get; }
		public RepositoryItemCollection RepositoryItems { get; }

		public BaseView MainView
		{
			get { return mainView; }
			set { mainView = value; if (value != null && value.GridControl != this) value.GridControl = this; }
		}

		/// <summary>The list the rows come from (the grid shows those of them that pass the view's filter).</summary>
		public new object DataSource
		{
			get { return dataSource; }
			set { dataSource = value; Rebind(); }
		}

		internal GridView GridView { get { return mainView as GridView; } }

		/// <summary>The list behind the data source (a list, or the list of an IListSource such as a DataTable).</summary>
		internal IList SourceList
		{
			get
			{
				if (dataSource is IListSource listSource) return listSource.GetList();
				return dataSource as IList;
			}
		}

		/// <summary>Binds the rows of the data source that pass the view's filter.</summary>
		internal void Rebind()
		{
			GridView view = GridView;
			IList list = SourceList;
			object shown = dataSource;
			if (list != null && view != null && view.HasFilter)
			{
				Type itemType = ListBindingHelper.GetListItemType(list);
				IList filtered = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
				PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(list);
				foreach (object row in list)
					if (view.PassesFilter(row, properties)) filtered.Add(row);
				shown = filtered;
			}
			if (Columns.Count == 0 && list != null) AddColumns(ListBindingHelper.GetListItemProperties(list));
			// The same list again (changed in place): have the binding read it anew.
			if (shown != null && ReferenceEquals(base.DataSource, shown) && BindingContext?[shown] is CurrencyManager currency) currency.Refresh();
			else base.DataSource = shown;
			view?.OnRebound();
		}

		/// <summary>A column for every browsable field of the rows, in the order of the fields.</summary>
		private void AddColumns(PropertyDescriptorCollection properties)
		{
			foreach (PropertyDescriptor property in properties)
			{
				if (!property.IsBrowsable) continue;
				Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
				DataGridViewColumn column = type == typeof(bool) ? new DataGridViewCheckBoxColumn()
					: typeof(Image).IsAssignableFrom(type) ? new DataGridViewImageColumn()
					: (DataGridViewColumn)new DataGridViewTextBoxColumn();
				column.DataPropertyName = property.Name;
				column.Name = property.Name;
				column.HeaderText = property.DisplayName;
				column.ReadOnly = property.IsReadOnly;
				column.ValueType = property.PropertyType;
				Columns.Add(column);
			}
		}

		/// <summary>The search box's text: only the rows whose shown cells contain it stay.</summary>
		public void ApplyFindFilter(string text)
		{
			if (GridView != null) GridView.FindText = text;
		}

		protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
		{
			base.OnCurrentCellDirtyStateChanged(e);
			// Check boxes and lists take effect at once, as the editors of the vendor's grid do.
			if (IsCurrentCellDirty && (CurrentCell is DataGridViewCheckBoxCell || CurrentCell is DataGridViewComboBoxCell))
				CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0) GridView?.OnCellValueChanged(e.RowIndex, Columns[e.ColumnIndex]);
		}

		protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseClick(e);
			if (e.RowIndex >= 0) GridView?.OnRowClick(e);
		}

		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			// A value that does not convert stays in the editor instead of raising a message box.
			e.Cancel = true;
		}
	}

	public class ViewCollection : IEnumerable<BaseView>
	{
		private readonly List<BaseView> views = new List<BaseView>();
		private readonly GridControl grid;

		internal ViewCollection(GridControl grid) { this.grid = grid; }

		public void AddRange(BaseView[] items)
		{
			foreach (BaseView view in items)
			{
				if (views.Contains(view)) continue;
				views.Add(view);
				if (view.GridControl != grid) view.GridControl = grid;
			}
		}

		public IEnumerator<BaseView> GetEnumerator() { return views.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return views.GetEnumerator(); }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Editor settings that a grid's columns (or a property grid's rows) can use.</summary>
	public class RepositoryItemCollection : IEnumerable<RepositoryItem>
	{
		private readonly List<RepositoryItem> items = new List<RepositoryItem>();

		public void Add(RepositoryItem item)
		{
			if (!items.Contains(item)) items.Add(item);
		}

		public IEnumerator<RepositoryItem> GetEnumerator() { return items.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
	}
}

namespace DevExpress.XtraGrid.Views.Base
{
	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
		{
			RowHandle = rowHandle;
			Column = column;
			Value = value;
		}

		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object Value { get; }
	}

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	/// <summary>A way of showing a grid's data; the grid control it belongs to.</summary>
	public class BaseView : Component, ISupportInitialize
	{
		private GridControl gridControl;

		public string Name { get; set; }

		public GridControl GridControl
		{
			get { return gridControl; }
			set
			{
				gridControl = value;
				if (value != null && value.MainView == null) value.MainView = this;
				OnGridControlChanged();
			}
		}

		protected virtual void OnGridControlChanged() { }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	/// <summary>A view of columns; data updates between BeginDataUpdate and EndDataUpdate are shown at the end.</summary>
	public class ColumnView : BaseView
	{
		private int dataUpdateCount;

		public void BeginDataUpdate()
		{
			dataUpdateCount++;
			GridControl?.SuspendLayout();
		}

		public void EndDataUpdate()
		{
			if (dataUpdateCount == 0) return;
			dataUpdateCount--;
			if (GridControl == null) return;
			GridControl.ResumeLayout();
			// The list may have changed in place: bind it anew so the rows show what it now holds.
			if (dataUpdateCount == 0) GridControl.Rebind();
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum DrawFocusRectStyle { CellFocus, RowFocus }

	public enum GridMultiSelectMode { RowSelect }

	public class RowClickEventArgs : MouseEventArgs
	{
		public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			RowHandle = rowHandle;
		}

		public int RowHandle { get; }
	}

	public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

	public class GridOptionsView
	{
		private readonly GridView view;
		private bool enableAppearanceOddRow, showIndicator = true;

		internal GridOptionsView(GridView view) { this.view = view; }

		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowFooter { get; set; }
		public bool EnableAppearanceOddRow { get { return enableAppearanceOddRow; } set { enableAppearanceOddRow = value; view.ApplyOptions(); } }
		public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; view.ApplyOptions(); } }
	}

	public class GridOptionsBehavior
	{
		private readonly GridView view;
		private bool readOnly;
		private EditorShowMode editorShowMode;

		internal GridOptionsBehavior(GridView view) { this.view = view; }

		public bool ReadOnly { get { return readOnly; } set { readOnly = value; view.ApplyOptions(); } }
		public EditorShowMode EditorShowMode { get { return editorShowMode; } set { editorShowMode = value; view.ApplyOptions(); } }
	}

	public class GridOptionsSelection
	{
		private readonly GridView view;
		private bool multiSelect;
		private GridMultiSelectMode multiSelectMode;

		internal GridOptionsSelection(GridView view) { this.view = view; }

		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; view.ApplyOptions(); } }
		public GridMultiSelectMode MultiSelectMode { get { return multiSelectMode; } set { multiSelectMode = value; view.ApplyOptions(); } }
	}

	/// <summary>
	/// The rows-and-columns view of a grid. Row handles are the positions of the shown rows (after the
	/// filter); GetDataSourceRowIndex gives a row's position in the data source.
	/// </summary>
	public class GridView : ColumnView
	{
		private readonly List<KeyValuePair<string, string>> filter = new List<KeyValuePair<string, string>>();
		private string activeFilterString = string.Empty, findText = string.Empty;

		public GridView()
		{
			Columns = new GridColumnCollection(this);
			OptionsView = new GridOptionsView(this);
			OptionsBehavior = new GridOptionsBehavior(this);
			OptionsSelection = new GridOptionsSelection(this);
		}

		public event RowClickEventHandler RowClick;
		public event CellValueChangedEventHandler CellValueChanged;

		public GridColumnCollection Columns { get; }
		public GridOptionsView OptionsView { get; }
		public GridOptionsBehavior OptionsBehavior { get; }
		public GridOptionsSelection OptionsSelection { get; }
		public DrawFocusRectStyle FocusRectStyle { get; set; }

		/// <summary>A filter of the form "[Field] = value AND [Field] = value"; rows whose fields show those values pass.</summary>
		public string ActiveFilterString
		{
			get { return activeFilterString; }
			set
			{
				activeFilterString = value ?? string.Empty;
				filter.Clear();
				foreach (string term in activeFilterString.Split(new[] { " AND ", " and ", " And " }, StringSplitOptions.RemoveEmptyEntries))
				{
					int equals = term.IndexOf('=');
					if (equals < 0) continue;
					string fieldName = term.Substring(0, equals).Trim().Trim('[', ']');
					string text = term.Substring(equals + 1).Trim();
					if (text.Length >= 2 && (text[0] == '\'' || text[0] == '"') && text[text.Length - 1] == text[0]) text = text.Substring(1, text.Length - 2);
					filter.Add(new KeyValuePair<string, string>(fieldName, text));
				}
				GridControl?.Rebind();
			}
		}

		public int FocusedRowHandle
		{
			get { return Grid?.CurrentCell?.RowIndex ?? -1; }
			set
			{
				DataGridView grid = Grid;
				if (grid == null || value < 0 || value >= grid.Rows.Count) return;
				foreach (DataGridViewColumn column in grid.Columns)
					if (column.Visible) { grid.CurrentCell = grid.Rows[value].Cells[column.Index]; break; }
			}
		}

		public int TopRowIndex
		{
			get { return Grid?.FirstDisplayedScrollingRowIndex ?? 0; }
			set { DataGridView grid = Grid; if (grid != null && value >= 0 && value < grid.Rows.Count) grid.FirstDisplayedScrollingRowIndex = value; }
		}

		public int DataRowCount { get { return Grid?.Rows.Count ?? 0; } }

		public int SelectedRowsCount { get { return Grid?.SelectedRows.Count ?? 0; } }

		public bool IsRowSelected(int rowHandle)
		{
			DataGridView grid = Grid;
			return grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count && grid.Rows[rowHandle].Selected;
		}

		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			DataGridView grid = Grid;
			if (grid == null || rowHandle < 0 || rowHandle >= grid.Rows.Count) return null;
			object row = grid.Rows[rowHandle].DataBoundItem;
			if (row == null) return null;
			PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(fieldName, false);
			return property?.GetValue(row);
		}

		public int GetDataSourceRowIndex(int rowHandle)
		{
			DataGridView grid = Grid;
			if (grid == null || rowHandle < 0 || rowHandle >= grid.Rows.Count) return -1;
			object row = grid.Rows[rowHandle].DataBoundItem;
			IList list = GridControl.SourceList;
			return list == null ? rowHandle : list.IndexOf(row);
		}

		public void ClearSelection() { Grid?.ClearSelection(); }

		public void ClearColumnsFilter()
		{
			ActiveFilterString = string.Empty;
		}

		/// <summary>Sizes the columns to their cells; they then share the grid's width in those proportions, none narrower than its cells.</summary>
		public void BestFitColumns()
		{
			DataGridView grid = Grid;
			if (grid == null) return;
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			foreach (DataGridViewColumn column in grid.Columns) column.MinimumWidth = 5;
			grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
			foreach (DataGridViewColumn column in grid.Columns) { column.FillWeight = Math.Max(1, column.Width); column.MinimumWidth = Math.Max(5, column.Width); }
			grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
		}

		/// <summary>Writes the value being edited to the data source.</summary>
		public void PostEditor()
		{
			DataGridView grid = Grid;
			if (grid != null && grid.IsCurrentCellDirty) grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		internal DataGridView Grid { get { return GridControl; } }

		/// <summary>The text of the find panel: rows whose shown cells contain it pass.</summary>
		internal string FindText
		{
			get { return findText; }
			set { findText = value ?? string.Empty; GridControl?.Rebind(); }
		}

		internal bool HasFilter { get { return filter.Count > 0 || findText.Length > 0; } }

		internal bool PassesFilter(object row, PropertyDescriptorCollection properties)
		{
			foreach (KeyValuePair<string, string> term in filter)
			{
				PropertyDescriptor property = properties.Find(term.Key, true);
				if (property == null) return false;
				object value = property.GetValue(row);
				if (!string.Equals(Convert.ToString(value), term.Value, StringComparison.OrdinalIgnoreCase)
					&& !string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture), term.Value, StringComparison.OrdinalIgnoreCase))
					return false;
			}
			if (findText.Length == 0) return true;
			foreach (PropertyDescriptor property in properties)
			{
				DataGridViewColumn column = FindColumn(property.Name);
				if (column != null && !column.Visible) continue;
				string text = Convert.ToString(property.GetValue(row));
				if (text != null && text.IndexOf(findText, StringComparison.CurrentCultureIgnoreCase) >= 0) return true;
			}
			return false;
		}

		private DataGridViewColumn FindColumn(string fieldName)
		{
			DataGridView grid = Grid;
			if (grid == null) return null;
			foreach (DataGridViewColumn column in grid.Columns)
				if (column.DataPropertyName == fieldName) return column;
			return null;
		}

		protected override void OnGridControlChanged()
		{
			ApplyOptions();
		}

		internal void ApplyOptions()
		{
			DataGridView grid = Grid;
			if (grid == null) return;
			grid.ReadOnly = OptionsBehavior.ReadOnly;
			grid.RowHeadersVisible = OptionsView.ShowIndicator;
			grid.MultiSelect = OptionsSelection.MultiSelect;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.EditMode = OptionsBehavior.EditorShowMode == EditorShowMode.Click || OptionsBehavior.EditorShowMode == EditorShowMode.MouseDown
				? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
			Color back = SystemColors.Window;
			grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceOddRow
				? Color.FromArgb(back.R * 15 / 16, back.G * 15 / 16, back.B * 15 / 16) : Color.Empty;
		}

		internal void OnRebound()
		{
			foreach (GridColumn column in Columns) column.Apply();
		}

		internal void OnCellValueChanged(int rowIndex, DataGridViewColumn column)
		{
			GridColumn gridColumn = Columns.Get(column);
			object value = Grid.Rows[rowIndex].Cells[column.Index].Value;
			gridColumn.ColumnEdit?.RaiseEditValueChanged(this, EventArgs.Empty);
			CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowIndex, gridColumn, value));
		}

		internal void OnRowClick(DataGridViewCellMouseEventArgs e)
		{
			RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex));
		}
	}
}

namespace DevExpress.XtraGrid.Columns
{
	public class OptionsColumn
	{
		private readonly GridColumn column;
		private bool allowEdit = true, allowFocus = true, readOnly, allowSize = true;
		private DefaultBoolean allowSort = DefaultBoolean.Default;

		internal OptionsColumn(GridColumn column) { this.column = column; }

		public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; column.Apply(); } }
		public bool AllowFocus { get { return allowFocus; } set { allowFocus = value; column.Apply(); } }
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; column.Apply(); } }
		public bool AllowSize { get { return allowSize; } set { allowSize = value; column.Apply(); } }
		public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; column.Apply(); } }
	}

	public class OptionsColumnFilter
	{
		public bool AllowFilter { get; set; } = true;
	}

	/// <summary>A column of a grid view, shown by a DataGridView column.</summary>
	public class GridColumn
	{
		private DataGridViewColumn column;
		private RepositoryItem columnEdit;

		internal GridColumn(DataGridViewColumn column)
		{
			this.column = column;
			OptionsColumn = new OptionsColumn(this);
			OptionsFilter = new OptionsColumnFilter();
		}

		public OptionsColumn OptionsColumn { get; }
		public OptionsColumnFilter OptionsFilter { get; }

		/// <summary>A hidden column takes no share of the grid's width.</summary>
		public bool Visible
		{
			get { return column.Visible; }
			set { column.Visible = value; column.AutoSizeMode = value ? DataGridViewAutoSizeColumnMode.NotSet : DataGridViewAutoSizeColumnMode.None; }
		}

		/// <summary>The column's width, and so its share of the grid's width.</summary>
		public int Width { get { return column.Width; } set { column.Width = value; column.FillWeight = Math.Max(1, value); } }

		/// <summary>The editor of the column's cells: a list editor shows as a drop-down list, a check editor as a check box.</summary>
		public RepositoryItem ColumnEdit
		{
			get { return columnEdit; }
			set { columnEdit = value; Apply(); }
		}

		internal void Apply()
		{
			DataGridView grid = column.DataGridView;
			if (columnEdit is RepositoryItemComboBox comboBox && !(column is DataGridViewComboBoxColumn) && grid != null)
			{
				DataGridViewComboBoxColumn list = new DataGridViewComboBoxColumn
				{
					DataPropertyName = column.DataPropertyName,
					HeaderText = column.HeaderText,
					Name = column.Name,
					Width = column.Width,
					Visible = column.Visible,
					FlatStyle = FlatStyle.Flat,
					DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton,
				};
				foreach (object item in comboBox.Items) list.Items.Add(item);
				ReplaceColumn(grid, list);
			}
			else if (columnEdit is RepositoryItemCheckEdit && !(column is DataGridViewCheckBoxColumn) && grid != null)
			{
				ReplaceColumn(grid, new DataGridViewCheckBoxColumn
				{
					DataPropertyName = column.DataPropertyName,
					HeaderText = column.HeaderText,
					Name = column.Name,
					Width = column.Width,
					Visible = column.Visible,
				});
			}
			column.ReadOnly = OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit || (columnEdit != null && columnEdit.ReadOnly);
			column.Resizable = OptionsColumn.AllowSize ? DataGridViewTriState.NotSet : DataGridViewTriState.False;
			column.SortMode = OptionsColumn.AllowSort == DefaultBoolean.False ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
		}

		private void ReplaceColumn(DataGridView grid, DataGridViewColumn replacement)
		{
			int index = column.Index;
			replacement.Tag = this;
			replacement.AutoSizeMode = column.AutoSizeMode;
			replacement.FillWeight = column.FillWeight;
			replacement.MinimumWidth = column.MinimumWidth;
			grid.Columns.RemoveAt(index);
			grid.Columns.Insert(index, replacement);
			column = replacement;
		}
	}

	/// <summary>The columns of a grid view, in the order of the grid's columns.</summary>
	public class GridColumnCollection : IEnumerable<GridColumn>
	{
		private readonly GridView view;

		internal GridColumnCollection(GridView view) { this.view = view; }

		public int Count { get { return view.Grid?.Columns.Count ?? 0; } }

		public GridColumn this[int index] { get { return Get(view.Grid.Columns[index]); } }

		public void Clear()
		{
			view.Grid?.Columns.Clear();
		}

		internal GridColumn Get(DataGridViewColumn column)
		{
			if (!(column.Tag is GridColumn gridColumn))
			{
				gridColumn = new GridColumn(column);
				column.Tag = gridColumn;
			}
			return gridColumn;
		}

		public IEnumerator<GridColumn> GetEnumerator()
		{
			DataGridView grid = view.Grid;
			if (grid == null) yield break;
			DataGridViewColumn[] columns = new DataGridViewColumn[grid.Columns.Count];
			grid.Columns.CopyTo(columns, 0);
			foreach (DataGridViewColumn column in columns) yield return Get(column);
		}

		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
