// Stand-in for DevExpress.XtraGrid: a DataGridView showing the rows of DataSource. The view keeps the
// focused and selected row handles itself, counted over the rows of the data source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : ScrollableControl
    {
        public const int InvalidRowHandle = int.MinValue;
        private object dataSource;
        private BaseView mainView;
        internal readonly DataGridView Table = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, AutoGenerateColumns = false
        };

        public GridControl()
        {
            Controls.Add(Table);
            Size = new Size(400, 200);
            // A cell whose value can't be shown (e.g. bytes that aren't a picture) stays empty, with no error dialog.
            Table.DataError += (s, e) => e.ThrowException = false;
        }

        public object DataSource { get { return dataSource; } set { dataSource = value; (mainView as GridView)?.Bind(); } }
        public BaseView MainView { get { return mainView; } set { mainView = value; if (value != null) value.GridControl = this; } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public CollectionBase<RepositoryItem> RepositoryItems { get; } = new CollectionBase<RepositoryItem>();

    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component
    {
        private GridControl grid;
        public string Name { get; set; }
        public GridControl GridControl { get { return grid; } set { grid = value; OnGridControlSet(); } }
        protected virtual void OnGridControlSet() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row) { Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        /// <summary>
        /// IsGetData is always true and IsSetData always false in this stub, because the event is
        /// only raised to read a cell. DevExpress also raises it with IsSetData set when an unbound
        /// cell is edited, so a handler's branch for storing values never runs here.
        /// </summary>
        public bool IsGetData { get { return true; } }
        public bool IsSetData { get { return false; } }
        public object Value { get; set; }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class ViewBehaviorOptions
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class ViewSelectionOptions
    {
        public bool MultiSelect { get; set; }
    }

    public class ViewDisplayOptions
    {
        /// <summary>
        /// ShowGroupPanel, ShowIndicator, ColumnAutoWidth and ShowAutoFilterRow are stored but
        /// never read by this stub, so the table looks the same whatever they hold. In DevExpress
        /// they show the group panel, show the row indicator, fit the columns to the grid's width
        /// and show the auto filter row.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : BaseView
    {
        private int focused = GridControl.InvalidRowHandle;
        private readonly SortedSet<int> selected = new SortedSet<int>();
        private bool syncing;

        public GridView() { Columns = new GridColumnCollection(this); }
        public GridView(IContainer container) : this() { container.Add(this); }

        public GridColumnCollection Columns { get; }
        public ViewBehaviorOptions OptionsBehavior { get; } = new ViewBehaviorOptions();
        public ViewSelectionOptions OptionsSelection { get; } = new ViewSelectionOptions();
        public ViewDisplayOptions OptionsView { get; } = new ViewDisplayOptions();

        public event EventHandler DoubleClick;
        public event EventHandler Click;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;

        private IList Rows { get { return DataSourceReader.GetList(GridControl?.DataSource); } }
        public int RowCount { get { return Rows.Count; } }
        public int DataRowCount { get { return RowCount; } }
        private bool Valid(int handle) { return handle >= 0 && handle < RowCount; }

        public int FocusedRowHandle
        {
            get { return focused; }
            set
            {
                int count = RowCount, old = focused;
                focused = count == 0 || value < 0 ? GridControl.InvalidRowHandle : Math.Min(value, count - 1);
                if (!OptionsSelection.MultiSelect) { selected.Clear(); if (Valid(focused)) selected.Add(focused); }
                ShowFocus();
                if (old != focused) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, focused));
            }
        }

        public object GetRow(int rowHandle) { return Valid(rowHandle) ? Rows[rowHandle] : null; }
        public DataRow GetDataRow(int rowHandle) { object row = GetRow(rowHandle); return (row as DataRowView)?.Row ?? row as DataRow; }
        public DataRow GetFocusedDataRow() { return GetDataRow(focused); }

        public object GetRowCellValue(int rowHandle, string fieldName) { return GetRowCellValue(rowHandle, Columns[fieldName], fieldName); }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column, column.FieldName); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focused, fieldName); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focused, column); }

        private object GetRowCellValue(int rowHandle, GridColumn column, string fieldName)
        {
            if (!Valid(rowHandle)) return null;
            object row = Rows[rowHandle];
            if (column != null && column.UnboundType != UnboundColumnType.Bound)
            {
                CustomColumnDataEventArgs args = new CustomColumnDataEventArgs(column, rowHandle, row);
                CustomUnboundColumnData?.Invoke(this, args);
                return args.Value;
            }
            return DataSourceReader.GetValue(row, column != null ? column.FieldName : fieldName);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) { if (Valid(rowHandle)) DataSourceReader.SetValue(Rows[rowHandle], fieldName, value); }

        public int[] GetSelectedRows()
        {
            if (!OptionsSelection.MultiSelect) return Valid(focused) ? new[] { focused } : new int[0];
            return selected.Where(Valid).ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            if (!Valid(rowHandle)) return;
            if (OptionsSelection.MultiSelect) { selected.Add(rowHandle); ShowFocus(); } else FocusedRowHandle = rowHandle;
        }

        public void UnselectRow(int rowHandle) { selected.Remove(rowHandle); ShowFocus(); }
        public void ClearSelection() { selected.Clear(); ShowFocus(); }
        public void SelectAll() { for (int i = 0; i < RowCount; i++) selected.Add(i); ShowFocus(); }

        /// <summary>Removes the selected rows from the data source.</summary>
        public void DeleteSelectedRows()
        {
            IList rows = Rows;
            foreach (int handle in GetSelectedRows().OrderByDescending(h => h))
            {
                if (rows[handle] is DataRowView view) view.Delete();
                else rows.RemoveAt(handle);
            }
            Bind();
        }

        public void DeleteRow(int rowHandle) { if (Valid(rowHandle)) { selected.Clear(); selected.Add(rowHandle); focused = rowHandle; DeleteSelectedRows(); } }

        public void BestFitColumns() { if (GridControl != null && GridControl.Table.Columns.Count > 0) GridControl.Table.AutoResizeColumns(); }

        public void RefreshData() { Bind(); }

        /// <summary>Opens the editor of the focused cell.</summary>
        public void ShowEditor() { GridControl?.Table.BeginEdit(true); }

        /// <summary>Writes the visible columns of the rows shown to a CSV file; pictures are left out.</summary>
        public void ExportToCsv(string filePath)
        {
            GridColumn[] columns = Columns.Where(c => c.Visible && !(c.ColumnEdit is RepositoryItemPictureEdit)).OrderBy(c => c.VisibleIndex).ToArray();
            Func<object, string> csv = value => "\"" + Convert.ToString(value).Replace("\"", "\"\"") + "\"";
            List<string> lines = new List<string> { string.Join(";", columns.Select(c => csv(c.Caption))) };
            for (int i = 0; i < RowCount; i++) lines.Add(string.Join(";", columns.Select(c => csv(GetRowCellValue(i, c)))));
            System.IO.File.WriteAllLines(filePath, lines, System.Text.Encoding.UTF8);
        }

        private GridControl wired;

        protected override void OnGridControlSet()
        {
            if (wired == GridControl) return;
            wired = GridControl;
            DataGridView table = GridControl.Table;
            table.CurrentCellChanged += (s, e) =>
            {
                if (syncing || table.CurrentRow == null) return;
                syncing = true;
                try { FocusedRowHandle = table.CurrentRow.Index; } finally { syncing = false; }
            };
            table.SelectionChanged += (s, e) =>
            {
                if (syncing || !OptionsSelection.MultiSelect) return;
                selected.Clear();
                foreach (DataGridViewRow row in table.SelectedRows) selected.Add(row.Index);
            };
            table.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DoubleClick?.Invoke(this, EventArgs.Empty); };
            table.CellClick += (s, e) => Click?.Invoke(this, EventArgs.Empty);
            table.DataBindingComplete += (s, e) => FillUnbound();
            table.CellFormatting += (s, e) => { if (e.Value is DBNull && table.Columns[e.ColumnIndex] is DataGridViewImageColumn) { e.Value = null; e.FormattingApplied = true; } };
            Bind();
        }

        /// <summary>Shows the rows of the grid's data source, with a column for each visible column.</summary>
        internal void Bind()
        {
            if (GridControl == null) return;
            DataGridView table = GridControl.Table;
            syncing = true;
            try
            {
                table.DataSource = null;
                table.Columns.Clear();
                table.MultiSelect = OptionsSelection.MultiSelect;
                table.ReadOnly = OptionsBehavior.ReadOnly || !OptionsBehavior.Editable;
                table.AutoGenerateColumns = Columns.Count == 0;
                foreach (GridColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    DataGridViewColumn shown = column.ColumnEdit is RepositoryItemPictureEdit || column.UnboundType == UnboundColumnType.Object
                        ? new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom }
                        : column.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    shown.Name = column.FieldName;
                    shown.HeaderText = column.Caption;
                    shown.SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (column.UnboundType == UnboundColumnType.Bound) shown.DataPropertyName = column.FieldName;
                    table.Columns.Add(shown);
                }
                object source = GridControl.DataSource;
                table.DataSource = source is DataTable t ? t.DefaultView : source;
                if (table.AutoGenerateColumns) foreach (DataGridViewColumn column in table.Columns) column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            finally { syncing = false; }
            selected.Clear();
            int old = focused;
            focused = RowCount > 0 ? 0 : GridControl.InvalidRowHandle;
            if (Valid(focused)) selected.Add(focused);
            ShowFocus();
            if (old != focused) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(old, focused));
        }

        private void FillUnbound()
        {
            DataGridView table = GridControl.Table;
            foreach (GridColumn column in Columns.Where(c => c.Visible && c.UnboundType != UnboundColumnType.Bound))
                for (int i = 0; i < table.Rows.Count && i < RowCount; i++)
                    table.Rows[i].Cells[column.FieldName].Value = GetRowCellValue(i, column);
        }

        private void ShowFocus()
        {
            DataGridView table = GridControl?.Table;
            if (table == null || syncing) return;
            syncing = true;
            try
            {
                table.ClearSelection();
                foreach (int handle in GetSelectedRows()) if (handle < table.Rows.Count) table.Rows[handle].Selected = true;
                if (Valid(focused) && focused < table.Rows.Count && table.Columns.Count > 0)
                {
                    DataGridViewCell cell = table.Rows[focused].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                    if (cell != null) table.CurrentCell = cell;
                }
            }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        /// <summary>
        /// AllowEdit and ReadOnly are never read by this stub: whether cells can be edited comes
        /// only from the view's OptionsBehavior in Bind. DevExpress also honours these options for
        /// each column.
        /// </summary>
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumn : Component
    {
        private int visibleIndex = -1;
        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public bool Visible { get; set; }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Visible = value >= 0; } }
        /// <summary>
        /// Width is stored but never applied to the shown column, unlike DevExpress, where it sets
        /// the column's width.
        /// </summary>
        public int Width { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridView View { get; internal set; }
    }

    public class GridColumnCollection : System.Collections.ObjectModel.Collection<GridColumn>
    {
        private readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn column in columns) Add(column); }
        public GridColumn AddField(string fieldName) { GridColumn column = new GridColumn { FieldName = fieldName, Caption = fieldName }; Add(column); return column; }
        /// <summary>The column with this field name, else the one with this name.</summary>
        public GridColumn this[string name] { get { return this.FirstOrDefault(c => c.FieldName == name) ?? this.FirstOrDefault(c => c.Name == name); } }
        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        protected override void InsertItem(int index, GridColumn column) { column.View = view; base.InsertItem(index, column); }
    }
}
