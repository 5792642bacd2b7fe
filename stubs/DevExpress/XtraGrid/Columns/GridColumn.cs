// Stand-in for DevExpress: a grid column bound to a field of the view's data.
using System.Collections.ObjectModel;
using System.Data;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains }

    public enum FilterPopupMode { Default, List, CheckedList }

    public class GridColumn
    {
        private string fieldName = "", caption = "";
        private int visibleIndex = -1, width = 75, sortIndex = -1;
        private ColumnSortOrder sortOrder;
        private RepositoryItem columnEdit;

        public GridColumn()
        {
            this.Name = "";
            this.DisplayFormat = new FormatInfo();
            this.OptionsColumn = new OptionsColumn();
            this.OptionsFilter = new OptionsColumnFilter();
            this.SummaryItem = new GridSummaryItem();
            this.AppearanceCell = new AppearanceObject();
        }

        public string Name { get; set; }
        public FormatInfo DisplayFormat { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public GridSummaryItem SummaryItem { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }

        /// <summary>The view the column belongs to.</summary>
        public GridView View { get; internal set; }

        public string FieldName { get { return this.fieldName; } set { this.fieldName = value ?? ""; this.OnLayout(); } }
        public string Caption { get { return this.caption; } set { this.caption = value ?? ""; this.OnLayout(); } }
        public int Width { get { return this.width; } set { this.width = value; this.OnLayout(); } }
        public RepositoryItem ColumnEdit { get { return this.columnEdit; } set { this.columnEdit = value; this.OnLayout(); } }

        /// <summary>Showing a hidden column puts it after the visible ones; hiding it sets VisibleIndex to -1.</summary>
        public bool Visible
        {
            get { return this.visibleIndex >= 0; }
            set
            {
                if (value == this.Visible) return;
                int last = -1;
                if (value && this.View != null)
                    foreach (GridColumn c in this.View.Columns) if (c.visibleIndex > last) last = c.visibleIndex;
                this.VisibleIndex = value ? last + 1 : -1;
            }
        }

        /// <summary>
        /// Setting VisibleIndex here leaves the other columns' indexes as they are, so two columns
        /// can share one index; DevExpress moves the other visible columns to keep their indexes in
        /// sequence.
        /// </summary>
        public int VisibleIndex { get { return this.visibleIndex; } set { this.visibleIndex = value < 0 ? -1 : value; this.OnLayout(); } }

        /// <summary>The column's place among the sort columns (-1: not sorted).</summary>
        public int SortIndex
        {
            get { return this.sortIndex; }
            set
            {
                this.sortIndex = value;
                if (value >= 0 && this.sortOrder == ColumnSortOrder.None) this.sortOrder = ColumnSortOrder.Ascending;
                this.OnData();
            }
        }

        public ColumnSortOrder SortOrder
        {
            get { return this.sortOrder; }
            set
            {
                this.sortOrder = value;
                if (value == ColumnSortOrder.None) this.sortIndex = -1;
                else if (this.sortIndex < 0 && this.View != null) this.sortIndex = this.View.SortedColumns().Count;
                this.OnData();
            }
        }

        /// <summary>The header text: Caption, else the bound DataColumn's caption, else FieldName.</summary>
        public string GetCaption()
        {
            if (this.caption.Length > 0) return this.caption;
            DataTable table = this.View == null ? null : this.View.Table;
            return table != null && table.Columns.Contains(this.fieldName) ? table.Columns[this.fieldName].Caption : this.fieldName;
        }

        internal void SetWidth(int value) { this.width = value; }

        private void OnLayout() { if (this.View != null) this.View.OnColumnsChanged(); }

        private void OnData() { if (this.View != null) this.View.RefreshData(); }
    }

    public class OptionsColumn
    {
        public OptionsColumn()
        {
            this.AllowEdit = true;
            this.AllowFocus = true;
            this.AllowSize = true;
        }

        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowSize { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
    }

    public class OptionsColumnFilter
    {
        public OptionsColumnFilter() { this.AllowFilter = true; }

        public bool AllowFilter { get; set; }
        public AutoFilterCondition AutoFilterCondition { get; set; }
        public FilterPopupMode FilterPopupMode { get; set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view) { this.view = view; }

        /// <summary>The column bound to <paramref name="fieldName"/>, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in this) if (c.FieldName == fieldName) return c;
                return null;
            }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns) this.Add(c);
        }

        /// <summary>
        /// Only adding is overridden here: removing or clearing columns keeps their View and
        /// doesn't lay the grid out again, unlike DevExpress, where a removed column leaves the
        /// view at once.
        /// </summary>
        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = this.view;
            this.view.OnColumnsChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            this.Column = column;
            this.SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    /// <summary>Adding sort infos sets their columns' SortIndex and SortOrder.</summary>
    public class GridColumnSortInfoCollection
    {
        private readonly GridView view;

        internal GridColumnSortInfoCollection(GridView view) { this.view = view; }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (GridColumnSortInfo info in infos)
            {
                info.Column.SortIndex = this.view.SortedColumns().Count;
                info.Column.SortOrder = info.SortOrder;
            }
        }
    }
}
