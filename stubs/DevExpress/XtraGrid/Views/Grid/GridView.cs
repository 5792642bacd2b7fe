// Stand-in for DevExpress: the grid view over a DataView. Row handles are 0..n-1 for the data rows in
// view order (sorted, then grouped), -1, -2, ... for group rows and GridControl.NewItemRowHandle for a
// row being added; edits of the focused row are kept open (BeginEdit) until the row is left or updated, or
// the rows are rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { this.RowHandle = rowHandle; }

        public int RowHandle { get; private set; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public partial class GridView : ColumnView
    {
        private const int Invalid = GridControl.InvalidRowHandle, NewRow = GridControl.NewItemRowHandle;

        private DataView list;
        private bool ownsList;
        private readonly List<DataRowView> rows = new List<DataRowView>();
        private readonly List<int> display = new List<int>();
        private readonly List<RowGroup> groups = new List<RowGroup>();
        private DataRowView newRow;
        private int focused = Invalid, reportedHandle = Invalid, reportedCount, lockCount, groupCount;
        private DataRow focusedData, reportedData;
        private bool dirty, pending, refreshing, initializing;

        public GridView()
        {
            this.Columns = new GridColumnCollection(this);
            this.SortInfo = new GridColumnSortInfoCollection(this);
            this.GroupSummary = new List<GridSummaryItem>();
            this.Appearance = new GridViewAppearances();
            this.OptionsView = new GridOptionsView();
            this.OptionsBehavior = new GridOptionsBehavior();
            this.OptionsCustomization = new GridOptionsCustomization();
            this.OptionsMenu = new GridOptionsMenu();
            this.OptionsNavigation = new GridOptionsNavigation();
            this.OptionsSelection = new GridOptionsSelection();
            this.CreateGrid();
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler RowCountChanged;
        public event InitNewRowEventHandler InitNewRow;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event CustomSummaryEventHandler CustomSummaryCalculate;

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public List<GridSummaryItem> GroupSummary { get; private set; }
        public GridViewAppearances Appearance { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        /// <summary>How many of the sort columns (SortIndex order) group the rows; one grouping level is shown.</summary>
        public int GroupCount { get { return this.groupCount; } set { this.groupCount = value; this.OnColumnsChanged(); this.RefreshData(); } }

        /// <summary>The data rows shown, with the row being added.</summary>
        public int RowCount
        {
            get
            {
                this.EnsureRows();
                return this.rows.Count + (this.newRow != null ? 1 : 0);
            }
        }

        /// <summary>Setting it first closes the editor and saves the current row's edits; a failure keeps the focus.</summary>
        public int FocusedRowHandle
        {
            get
            {
                this.EnsureRows();
                return this.focused;
            }
            set { this.FocusRow(value); }
        }

        internal DataTable Table { get { return this.list == null ? null : this.list.Table; } }

        public override void BeginInit() { this.initializing = true; }

        public override void EndInit()
        {
            this.initializing = false;
            this.OnColumnsChanged();
        }

        public bool IsNewItemRow(int rowHandle) { return rowHandle == NewRow; }

        public DataRow GetDataRow(int rowHandle)
        {
            DataRowView r = this.GetRowView(rowHandle);
            return r == null ? null : r.Row;
        }

        public DataRow GetFocusedDataRow() { return this.GetDataRow(this.FocusedRowHandle); }

        /// <summary>The field's value (DBNull for a null value); null for a group row, a bad handle or an unknown field.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRowView r = this.GetRowView(rowHandle);
            return r == null || !this.HasField(fieldName) ? null : r[fieldName];
        }

        public object GetFocusedRowCellValue(string fieldName) { return this.GetRowCellValue(this.FocusedRowHandle, fieldName); }

        /// <summary>The text the cell shows: the column's DisplayFormat, else its editor's text for the value.</summary>
        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            return this.GetDisplayText(this.Columns[fieldName], this.GetRowCellValue(rowHandle, fieldName));
        }

        public string GetFocusedRowCellDisplayText(string fieldName) { return this.GetRowCellDisplayText(this.FocusedRowHandle, fieldName); }

        /// <summary>Writes the value (into the focused row's open edit) and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            DataRowView r = this.GetRowView(rowHandle);
            if (r == null || !this.HasField(fieldName)) return;
            if (rowHandle == this.focused && !r.IsNew && !r.IsEdit) r.BeginEdit();
            r[fieldName] = value ?? DBNull.Value;
            this.UpdateSummaries();
            this.InvalidateRow(rowHandle);
            if (this.CellValueChanged != null) this.CellValueChanged(this, new CellValueChangedEventArgs(rowHandle, this.Columns[fieldName], value));
        }

        public void SetFocusedRowCellValue(string fieldName, object value) { this.SetRowCellValue(this.FocusedRowHandle, fieldName, value); }

        /// <summary>Saves the current row, then starts a new row at the end of the view, focuses it and raises InitNewRow.</summary>
        public void AddNewRow()
        {
            this.EnsureRows();
            if (this.list == null || !this.LeaveRow()) return;
            DataRowView r;
            this.lockCount++;
            try
            {
                r = this.list.AddNew();
            }
            finally
            {
                this.lockCount--;
            }
            this.newRow = r;
            this.focused = NewRow;
            this.focusedData = null;
            this.Refresh();
            if (this.InitNewRow != null && this.newRow == r) this.InitNewRow(this, new InitNewRowEventArgs(NewRow));
        }

        /// <summary>Deletes the row from the data source (the row being added is dropped).</summary>
        public void DeleteRow(int rowHandle)
        {
            if (rowHandle == NewRow)
            {
                this.CancelUpdateCurrentRow();
                return;
            }
            DataRowView r = this.GetRowView(rowHandle);
            if (r == null) return;
            if (rowHandle == this.focused) this.HideEditor();
            if (r.IsEdit) r.CancelEdit();
            r.Delete();
        }

        /// <summary>Closes the editor and saves the current row's edits; false when the row stays invalid.</summary>
        public bool UpdateCurrentRow() { return this.LeaveRow(); }

        /// <summary>Drops the editor and the current row's edits; the row being added is removed.</summary>
        public void CancelUpdateCurrentRow()
        {
            this.HideEditor();
            DataRowView r = this.EditedRow();
            if (r != null) this.CancelRow(r);
        }

        public void BeginUpdate() { this.lockCount++; }

        public void EndUpdate()
        {
            if (this.lockCount == 0 || --this.lockCount > 0) return;
            if (this.dirty || this.pending) this.Refresh();
            else this.InvalidateGrid();
        }

        /// <summary>Reads the data source again: sorts, groups, summaries.</summary>
        public void RefreshData()
        {
            this.dirty = true;
            this.Refresh();
        }

        public void RefreshRow(int rowHandle) { this.InvalidateRow(rowHandle); }

        public void UpdateSummary()
        {
            this.EnsureRows();
            this.UpdateSummaries();
        }

        /// <summary>Detail views always show the focused master row's child rows: nothing is expanded.</summary>
        public void CollapseAllDetails()
        {
        }

        internal DataRowView GetRowView(int rowHandle)
        {
            this.EnsureRows();
            if (rowHandle == NewRow) return this.newRow;
            return rowHandle >= 0 && rowHandle < this.rows.Count ? this.rows[rowHandle] : null;
        }

        /// <summary>The sort columns in SortIndex order.</summary>
        internal List<GridColumn> SortedColumns()
        {
            return this.Columns.Where(c => c.SortIndex >= 0 && c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex).ToList();
        }

        internal override void SetList(object source, bool owned)
        {
            DataView view = source as DataView ?? (source is DataTable ? ((DataTable)source).DefaultView : null);
            this.DataSource = source;
            if (view == this.list) return;
            this.HideEditor();
            if (this.list != null)
            {
                this.list.ListChanged -= this.OnListChanged;
                if (this.ownsList) this.list.Dispose();
            }
            if (view == null || this.list == null || view.Table != this.list.Table) this.layoutDirty = true;
            this.list = view;
            this.ownsList = owned;
            this.newRow = null;
            if (view != null) view.ListChanged += this.OnListChanged;
            if (this.Columns.Count == 0) this.PopulateColumns();
            this.RefreshData();
        }

        /// <summary>Creates a shown column for each field of the data source.</summary>
        public void PopulateColumns()
        {
            if (this.Table == null) return;
            this.Columns.Clear();
            foreach (DataColumn dc in this.Table.Columns)
            {
                GridColumn c = new GridColumn();
                c.FieldName = dc.ColumnName;
                c.VisibleIndex = this.Columns.Count;
                this.Columns.Add(c);
            }
        }

        private bool HasField(string fieldName)
        {
            return this.list != null && fieldName != null && this.list.Table.Columns.Contains(fieldName);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && !this.dirty)
            {
                this.UpdateSummaries();
                this.InvalidateGrid();
            }
            else
            {
                if (e.ListChangedType >= ListChangedType.PropertyDescriptorAdded) this.layoutDirty = true;
                this.RefreshData();
            }
        }

        private void EnsureRows()
        {
            if (!this.dirty) return;
            if (this.lockCount > 0 || this.refreshing)
            {
                this.Compute();
                this.pending = true;
            }
            else this.Refresh();
        }

        /// <summary>Recomputes the rows, shows them and raises the events due; deferred while locked.</summary>
        private void Refresh()
        {
            if (this.lockCount > 0 || this.refreshing)
            {
                this.pending = true;
                return;
            }
            this.refreshing = true;
            try
            {
                do
                {
                    if (this.dirty) this.Compute();
                    this.pending = false;
                    this.UpdateSummaries();
                    this.SyncGrid();
                }
                while (this.dirty);
            }
            finally
            {
                this.refreshing = false;
            }
            int count = this.RowCount;
            if (count != this.reportedCount)
            {
                this.reportedCount = count;
                if (this.RowCountChanged != null) this.RowCountChanged(this, EventArgs.Empty);
            }
            if (this.focused != this.reportedHandle || this.focusedData != this.reportedData)
            {
                int prev = this.reportedHandle;
                this.reportedHandle = this.focused;
                this.reportedData = this.focusedData;
                if (this.GridControl != null) this.GridControl.ShowDetails(this);
                if (this.FocusedRowChanged != null) this.FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, this.focused));
            }
        }

        /// <summary>Builds the row and display lists and keeps the focus on the same data row where it can.</summary>
        private void Compute()
        {
            this.dirty = false;
            int old = this.focused;
            // The focused row's open edit is ended before the rows are rebuilt, as leaving the row does.
            if (this.newRow == null && old >= 0 && old < this.rows.Count && this.rows[old].IsEdit) this.EndRow(this.rows[old]);
            if (this.newRow != null && !this.newRow.IsNew)
            {
                if (this.newRow.Row.RowState != DataRowState.Detached) this.focusedData = this.newRow.Row;
                this.newRow = null;
            }
            this.HideErrorTip();
            this.rows.Clear();
            this.display.Clear();
            this.groups.Clear();
            if (this.list != null)
            {
                IEnumerable<DataRowView> all = this.list.Cast<DataRowView>().Where(r => !r.IsNew).ToList();
                IOrderedEnumerable<DataRowView> sorted = null;
                foreach (GridColumn c in this.SortedColumns())
                {
                    if (!this.HasField(c.FieldName)) continue;
                    string f = c.FieldName;
                    bool desc = c.SortOrder == ColumnSortOrder.Descending;
                    if (sorted == null) sorted = desc ? all.OrderByDescending(r => r[f], ValueComparer.Default) : all.OrderBy(r => r[f], ValueComparer.Default);
                    else sorted = desc ? sorted.ThenByDescending(r => r[f], ValueComparer.Default) : sorted.ThenBy(r => r[f], ValueComparer.Default);
                }
                this.rows.AddRange(sorted ?? all);
            }
            GridColumn group = this.GroupColumn();
            for (int i = 0; i < this.rows.Count; i++)
            {
                if (group != null && (i == 0 || ValueComparer.Default.Compare(this.rows[i][group.FieldName], this.rows[i - 1][group.FieldName]) != 0))
                {
                    this.groups.Add(new RowGroup(this.rows[i][group.FieldName], i));
                    this.display.Add(-this.groups.Count);
                }
                if (group != null) this.groups[this.groups.Count - 1].Count++;
                this.display.Add(i);
            }
            if (this.newRow != null) this.display.Add(NewRow);

            int h;
            if (this.newRow != null && old == NewRow) h = NewRow;
            else
            {
                h = this.focusedData == null ? -1 : this.rows.FindIndex(r => r.Row == this.focusedData);
                if (h < 0)
                {
                    if (this.IsGroupHandle(old)) h = old;
                    else if (this.rows.Count > 0) h = old == NewRow ? this.rows.Count - 1 : old >= 0 ? Math.Min(old, this.rows.Count - 1) : 0;
                    else h = this.newRow != null ? NewRow : Invalid;
                }
            }
            this.focused = h;
            this.focusedData = h >= 0 ? this.rows[h].Row : null;
        }

        private GridColumn GroupColumn()
        {
            // Any positive GroupCount groups the rows by the first sort column alone in this stub,
            // while DevExpress nests one group level for each of the first GroupCount sort
            // columns.
            if (this.groupCount <= 0) return null;
            GridColumn c = this.SortedColumns().FirstOrDefault();
            return c != null && this.HasField(c.FieldName) ? c : null;
        }

        private bool IsGroupHandle(int rowHandle)
        {
            return rowHandle < 0 && rowHandle != Invalid && rowHandle != NewRow && -rowHandle <= this.groups.Count;
        }

        /// <summary>Moves the focus to a data or group row after leaving the current row; false when it stays.</summary>
        private bool FocusRow(int rowHandle)
        {
            this.EnsureRows();
            if (rowHandle == this.focused) return true;
            DataRow target = rowHandle >= 0 && rowHandle < this.rows.Count ? this.rows[rowHandle].Row : null;
            if ((target == null && !this.IsGroupHandle(rowHandle)) || !this.LeaveRow()) return false;
            if (target != null) rowHandle = this.rows.FindIndex(r => r.Row == target);
            if (rowHandle == -1 && target != null) return false;
            this.focused = rowHandle;
            this.focusedData = target;
            this.Refresh();
            return true;
        }

        private bool LeaveRow()
        {
            this.CloseEditor();
            DataRowView r = this.EditedRow();
            return r == null || this.EndRow(r);
        }

        private bool EndRow(DataRowView r)
        {
            object[] values = r.Row.ItemArray;
            try
            {
                r.EndEdit();
                this.RefreshData();
                return true;
            }
            catch (Exception ex)
            {
                // A failed edit of a stored row is dropped by the DataRow: open it again so the values can be corrected.
                if (!r.IsNew && !r.IsEdit)
                {
                    r.BeginEdit();
                    for (int i = 0; i < values.Length; i++) if (!object.Equals(r[i], values[i])) r[i] = values[i];
                }
                return this.OnRowError(r, ex);
            }
        }

        /// <summary>The row being added, or the focused row while it has unsaved edits.</summary>
        private DataRowView EditedRow()
        {
            DataRowView r = this.newRow ?? this.GetRowView(this.focused);
            return r != null && (r.IsNew || r.IsEdit) ? r : null;
        }

        private void CancelRow(DataRowView r)
        {
            r.CancelEdit();
            this.RefreshData();
        }

        /// <summary>Raises InvalidRowException; with DisplayError asks whether to correct the row (else its edits are dropped).</summary>
        private bool OnRowError(DataRowView r, Exception ex)
        {
            InvalidRowExceptionEventArgs e = new InvalidRowExceptionEventArgs(this.focused, r.Row, ex);
            if (this.InvalidRowException != null) this.InvalidRowException(this, e);
            switch (e.ExceptionMode)
            {
                case ExceptionMode.ThrowException:
                    throw ex;
                case ExceptionMode.NoAction:
                    return false;
                case ExceptionMode.DisplayError:
                    string text = e.ErrorText + Environment.NewLine + GridLocalizer.Active.GetLocalizedString(GridStringId.ColumnViewExceptionMessage);
                    Form owner = this.grid.FindForm();
                    DialogResult answer = owner != null
                        ? MessageBox.Show(owner, text, e.WindowCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error)
                        : MessageBox.Show(text, e.WindowCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    if (answer == DialogResult.Yes) return false;
                    break;
            }
            this.CancelRow(r);
            return true;
        }

        /// <summary>Footer summaries of the columns and the group summaries of each group.</summary>
        private void UpdateSummaries()
        {
            foreach (GridColumn c in this.Columns)
            {
                GridSummaryItem s = c.SummaryItem;
                if (s.SummaryType != SummaryItemType.None) s.SummaryValue = this.Calculate(s, s.FieldName.Length > 0 ? s.FieldName : c.FieldName, 0, this.rows.Count, true);
            }
            foreach (RowGroup g in this.groups)
            {
                List<string> texts = new List<string>();
                foreach (GridSummaryItem s in this.GroupSummary)
                    if (s.SummaryType != SummaryItemType.None) texts.Add(s.GetDisplayText(this.Calculate(s, s.FieldName, g.First, g.Count, false)));
                g.Summary = texts.Count > 0 ? " (" + string.Join(", ", texts.ToArray()) + ")" : "";
            }
            this.InvalidateGrid();
        }

        private object Calculate(GridSummaryItem s, string fieldName, int first, int count, bool total)
        {
            bool has = this.HasField(fieldName);
            if (s.SummaryType == SummaryItemType.Count) return count;
            if (s.SummaryType == SummaryItemType.Custom)
            {
                CustomSummaryEventArgs e = new CustomSummaryEventArgs(CustomSummaryProcess.Start, total, null, s, Invalid);
                this.OnCustomSummary(e);
                for (int i = first; i < first + count; i++)
                    e = this.OnCustomSummary(new CustomSummaryEventArgs(CustomSummaryProcess.Calculate, total, has ? this.rows[i][fieldName] : null, s, i) { TotalValue = e.TotalValue });
                return this.OnCustomSummary(new CustomSummaryEventArgs(CustomSummaryProcess.Finalize, total, null, s, Invalid) { TotalValue = e.TotalValue }).TotalValue;
            }
            List<object> values = new List<object>();
            for (int i = first; has && i < first + count; i++)
                if (!(this.rows[i][fieldName] is DBNull)) values.Add(this.rows[i][fieldName]);
            if (s.SummaryType == SummaryItemType.Min) return values.Count == 0 ? null : values.OrderBy(v => v, ValueComparer.Default).First();
            if (s.SummaryType == SummaryItemType.Max) return values.Count == 0 ? null : values.OrderBy(v => v, ValueComparer.Default).Last();
            decimal sum = values.Sum(v => Convert.ToDecimal(v));
            return s.SummaryType == SummaryItemType.Average ? (values.Count == 0 ? 0M : sum / values.Count) : sum;
        }

        private CustomSummaryEventArgs OnCustomSummary(CustomSummaryEventArgs e)
        {
            if (this.CustomSummaryCalculate != null) this.CustomSummaryCalculate(this, e);
            return e;
        }

        private class RowGroup
        {
            public RowGroup(object value, int first)
            {
                this.Value = value;
                this.First = first;
            }

            public object Value;
            public int First, Count;
            public string Summary = "";
        }

        /// <summary>Orders field values: nulls first, then by their own comparison.</summary>
        private class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Default = new ValueComparer();

            public int Compare(object a, object b)
            {
                bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
                if (na || nb) return na == nb ? 0 : na ? -1 : 1;
                try
                {
                    return Comparer.Default.Compare(a, b);
                }
                catch (ArgumentException)
                {
                    return string.CompareOrdinal(a.ToString(), b.ToString());
                }
            }
        }
    }
}
