// Stand-in for DevExpress: a tree list on a DataGridView, built from the bound table's KeyFieldName / ParentFieldName.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control, ISupportInitialize
    {
        private const int Indent = 16;
        private readonly DataGridView grid = new DataGridView();
        private object dataSource;
        private string dataMember;
        private DataTable table;
        private List<TreeListNode> roots = new List<TreeListNode>();
        private List<TreeListNode> visible = new List<TreeListNode>();
        private Dictionary<DataRow, TreeListNode> byRow = new Dictionary<DataRow, TreeListNode>();
        private Dictionary<string, TreeListNode> byKey = new Dictionary<string, TreeListNode>();
        private TreeListNode focused;
        private bool initializing, dirty, columnsDirty = true, pending, syncing;
        private int updateCount;
        private BorderStyles borderStyle;

        public TreeList()
        {
            this.Columns = new TreeListColumnCollection(this);
            this.RepositoryItems = new RepositoryItemCollection();
            this.OptionsBehavior = new TreeListOptionsBehavior();
            this.OptionsView = new TreeListOptionsView();
            this.OptionsMenu = new TreeListOptionsMenu();
            this.OptionsSelection = new TreeListOptionsSelection();
            this.Appearance = new TreeListAppearanceCollection();
            this.KeyFieldName = "ID";
            this.ParentFieldName = "ParentID";
            this.RootValue = 0;
            DataGridView g = this.grid;
            g.Dock = DockStyle.Fill;
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.AllowUserToResizeRows = false;
            // The grid is read-only: apart from check cells flipped by TryToggle, this stub has no
            // in-place editing. The DevExpress TreeList opens the column's editor in a cell when
            // OptionsBehavior.Editable is true.
            g.ReadOnly = true;
            // OptionsSelection is never read, so only one row can be selected at a time;
            // DevExpress lets several nodes be selected when OptionsSelection.MultiSelect is true.
            g.MultiSelect = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.BackgroundColor = SystemColors.Window;
            g.RowHeadersWidth = 20;
            g.RowTemplate.Height = 20;
            g.CellPainting += new DataGridViewCellPaintingEventHandler(this.grid_CellPainting);
            g.CellMouseDown += new DataGridViewCellMouseEventHandler(this.grid_CellMouseDown);
            g.CellDoubleClick += new DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            g.CurrentCellChanged += new EventHandler(this.grid_CurrentCellChanged);
            g.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grid_ColumnWidthChanged);
            g.KeyDown += new KeyEventHandler(this.grid_KeyDown);
            g.MouseDown += delegate(object s, MouseEventArgs e) { this.OnMouseDown(e); };
            g.MouseUp += delegate(object s, MouseEventArgs e) { this.OnMouseUp(e); };
            g.Enter += delegate { g.Invalidate(); };
            g.Leave += delegate { g.Invalidate(); };
            this.Controls.Add(g);
        }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event GetStateImageEventHandler GetStateImage;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event BeforeCollapseEventHandler BeforeCollapse;
        public event CellValueChangedEventHandler CellValueChanged;
        // Raised before a cell takes input; Cancel refuses it.
        public event CancelEventHandler ShowingEditor;

        public TreeListColumnCollection Columns { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public TreeListOptionsView OptionsView { get; private set; }
        public TreeListOptionsMenu OptionsMenu { get; private set; }
        public TreeListOptionsSelection OptionsSelection { get; private set; }
        public TreeListAppearanceCollection Appearance { get; private set; }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        // A row whose parent value is empty, equals RootValue or matches no key is a root.
        public object RootValue { get; set; }
        // An ImageCollection or ImageList; GetStateImage picks the index per node.
        public object StateImageList { get; set; }

        public BorderStyles BorderStyle
        {
            get { return this.borderStyle; }
            set { this.borderStyle = value; this.grid.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public object DataSource
        {
            get { return this.dataSource; }
            set { this.dataSource = value; this.Bind(); }
        }

        public string DataMember
        {
            get { return this.dataMember; }
            set { this.dataMember = value; this.Bind(); }
        }

        public List<TreeListNode> Nodes
        {
            get { this.EnsureBuilt(); return this.roots; }
        }

        public int AllNodesCount
        {
            get { this.EnsureBuilt(); return this.byRow.Count; }
        }

        public TreeListNode FocusedNode
        {
            get { this.EnsureBuilt(); return this.focused; }
            set { this.EnsureBuilt(); this.SetFocusedNode(value); }
        }

        public TreeListColumn FocusedColumn
        {
            get { return this.grid.CurrentCell == null ? null : (TreeListColumn)this.grid.Columns[this.grid.CurrentCell.ColumnIndex].Tag; }
        }

        public void BeginInit() { this.initializing = true; }

        public void EndInit()
        {
            this.initializing = false;
            this.Bind();
        }

        public void BeginUpdate() { this.updateCount++; }

        public void EndUpdate()
        {
            if (this.updateCount > 0 && --this.updateCount == 0)
            {
                this.EnsureBuilt();
                this.RefreshRows();
            }
        }

        // Values are written to the row when a cell changes, so there is no pending editor value.
        public void PostEditor() { }
        /// <summary>
        /// This stub gives EndCurrentEdit an empty body; in DevExpress it ends editing of the
        /// focused node and posts its changes to the data source.
        /// </summary>
        public void EndCurrentEdit() { }

        public void ExpandAll()
        {
            this.EnsureBuilt();
            foreach (TreeListNode n in this.byRow.Values) n.expanded = true;
            this.RefreshRows();
        }

        public TreeListNode FindNodeByKeyID(object key)
        {
            this.EnsureBuilt();
            TreeListNode node;
            return key != null && this.byKey.TryGetValue(KeyText(key), out node) ? node : null;
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            if (node == null || this.table == null) return null;
            foreach (DataRowView v in this.table.DefaultView)
                if (v.Row == node.Row) return v;
            return null;
        }

        // Removes the node and deletes its row from the data source.
        public void DeleteNode(TreeListNode node)
        {
            if (node == null) return;
            node.Row.Delete();
            this.dirty = true;
            this.EnsureBuilt();
        }

        // One column for each field except the key and parent fields.
        public void PopulateColumns()
        {
            this.Columns.Clear();
            if (this.table == null) return;
            int index = 0;
            foreach (DataColumn dc in this.table.Columns)
            {
                if (string.Equals(dc.ColumnName, this.KeyFieldName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(dc.ColumnName, this.ParentFieldName, StringComparison.OrdinalIgnoreCase)) continue;
                this.Columns.Add(new TreeListColumn { FieldName = dc.ColumnName, VisibleIndex = index++ });
            }
        }

        public void BestFitColumns()
        {
            this.EnsureBuilt();
            List<TreeListColumn> shown = this.VisibleColumns();
            foreach (TreeListColumn c in shown)
            {
                int w = this.OptionsView.ShowColumns ? TextRenderer.MeasureText(this.CaptionOf(c), this.Font).Width : 0;
                foreach (TreeListNode n in this.byRow.Values)
                {
                    int indent = c == shown[0] ? this.TextLeft(n) : 0;
                    w = Math.Max(w, indent + TextRenderer.MeasureText(this.DisplayText(n, c), this.Font).Width);
                }
                c.Width = w + 10;
            }
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeListHitInfo info = new TreeListHitInfo();
            DataGridView.HitTestInfo hit = this.grid.HitTest(pt.X, pt.Y);
            if (hit.ColumnIndex >= 0) info.Column = (TreeListColumn)this.grid.Columns[hit.ColumnIndex].Tag;
            if (hit.RowIndex >= 0 && hit.RowIndex < this.visible.Count) info.Node = this.visible[hit.RowIndex];
            // Only Column and Cell are set here, and a point on a node's expand box reports Cell;
            // DevExpress reports Button there and distinguishes further regions. Other points keep
            // the default HitInfoType.
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) info.HitInfoType = HitInfoType.Column;
            else if (hit.Type == DataGridViewHitTestType.Cell) info.HitInfoType = HitInfoType.Cell;
            return info;
        }

        internal void ColumnsChanged()
        {
            this.columnsDirty = true;
            if (!this.initializing && this.updateCount == 0) this.RefreshRows();
        }

        internal void SetExpanded(TreeListNode node, bool value)
        {
            if (node.expanded == value) return;
            if (!value && this.BeforeCollapse != null)
            {
                BeforeCollapseEventArgs e = new BeforeCollapseEventArgs(node);
                this.BeforeCollapse(this, e);
                if (!e.CanCollapse) return;
            }
            node.expanded = value;
            this.RefreshRows();
            if (this.focused != null && !this.visible.Contains(this.focused)) this.SetFocusedNode(node);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.EnsureBuilt();
        }

        private static string KeyText(object value)
        {
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        private void Bind()
        {
            if (this.initializing) return;
            // Only a DataTable, a DataSet table named by DataMember, or a DataView's underlying
            // table is taken; any other source, such as a BindingSource or a list of objects,
            // gives no nodes here, though DevExpress binds to them. A DataView's RowFilter and
            // Sort are not applied, since nodes come from Table.Rows.
            DataTable t = this.dataSource as DataTable;
            if (this.dataSource is DataSet && !string.IsNullOrEmpty(this.dataMember)) t = ((DataSet)this.dataSource).Tables[this.dataMember];
            if (this.dataSource is DataView) t = ((DataView)this.dataSource).Table;
            if (t != this.table)
            {
                if (this.table != null)
                {
                    this.table.ColumnChanged -= new DataColumnChangeEventHandler(this.table_ColumnChanged);
                    this.table.RowChanged -= new DataRowChangeEventHandler(this.table_RowChanged);
                    this.table.RowDeleted -= new DataRowChangeEventHandler(this.table_RowChanged);
                    this.table.TableCleared -= new DataTableClearEventHandler(this.table_TableCleared);
                }
                this.table = t;
                if (t != null)
                {
                    t.ColumnChanged += new DataColumnChangeEventHandler(this.table_ColumnChanged);
                    t.RowChanged += new DataRowChangeEventHandler(this.table_RowChanged);
                    t.RowDeleted += new DataRowChangeEventHandler(this.table_RowChanged);
                    t.TableCleared += new DataTableClearEventHandler(this.table_TableCleared);
                }
            }
            this.dirty = true;
            this.columnsDirty = true;
            this.EnsureBuilt();
        }

        private void table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            TreeListNode node;
            if (string.Equals(e.Column.ColumnName, this.KeyFieldName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(e.Column.ColumnName, this.ParentFieldName, StringComparison.OrdinalIgnoreCase)) this.MarkDirty();
            else if (!this.dirty && this.byRow.TryGetValue(e.Row, out node)) this.RefreshNode(node);
        }

        private void table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Change && e.Action != DataRowAction.Nothing) this.MarkDirty();
        }

        private void table_TableCleared(object sender, DataTableClearEventArgs e)
        {
            this.MarkDirty();
        }

        // Table changes are taken in once the caller's code has run (or at the next call that needs the nodes).
        private void MarkDirty()
        {
            this.dirty = true;
            if (this.pending || !this.IsHandleCreated || this.updateCount > 0) return;
            this.pending = true;
            this.BeginInvoke(new MethodInvoker(delegate { this.pending = false; this.EnsureBuilt(); }));
        }

        private void EnsureBuilt()
        {
            if (!this.dirty || this.initializing) return;
            this.dirty = false;
            int oldIndex = this.focused == null ? 0 : Math.Max(0, this.visible.IndexOf(this.focused));
            Dictionary<DataRow, TreeListNode> rows = new Dictionary<DataRow, TreeListNode>();
            Dictionary<string, TreeListNode> keys = new Dictionary<string, TreeListNode>();
            List<TreeListNode> order = new List<TreeListNode>();
            this.roots = new List<TreeListNode>();
            bool hasKey = this.table != null && this.table.Columns.Contains(this.KeyFieldName);
            bool hasParent = hasKey && this.table.Columns.Contains(this.ParentFieldName);
            if (this.table != null)
            {
                foreach (DataRow r in this.table.Rows)
                {
                    if (r.RowState == DataRowState.Deleted || r.RowState == DataRowState.Detached) continue;
                    TreeListNode node, old;
                    if (!this.byRow.TryGetValue(r, out node))
                    {
                        // A refilled row takes the expanded state of the row it replaces (same key).
                        node = new TreeListNode(this, r);
                        if (hasKey && this.byKey.TryGetValue(KeyText(r[this.KeyFieldName]), out old)) node.expanded = old.expanded;
                    }
                    node.Nodes.Clear();
                    node.ParentNode = null;
                    rows[r] = node;
                    order.Add(node);
                    if (hasKey && r[this.KeyFieldName] != DBNull.Value && !keys.ContainsKey(KeyText(r[this.KeyFieldName])))
                        keys[KeyText(r[this.KeyFieldName])] = node;
                }
            }
            string focusedKey = this.focused == null || !hasKey || this.focused.Row.RowState == DataRowState.Detached
                || this.focused.Row.RowState == DataRowState.Deleted ? null : KeyText(this.focused.Row[this.KeyFieldName]);
            if (focusedKey == null && this.focused != null)
                foreach (KeyValuePair<string, TreeListNode> k in this.byKey)
                    if (k.Value == this.focused) focusedKey = k.Key;
            string root = KeyText(this.RootValue);
            foreach (TreeListNode node in order)
            {
                object pv = hasParent ? node.Row[this.ParentFieldName] : DBNull.Value;
                TreeListNode parent;
                if (pv != DBNull.Value && KeyText(pv) != root && keys.TryGetValue(KeyText(pv), out parent) && parent != node)
                {
                    node.ParentNode = parent;
                    parent.Nodes.Add(node);
                }
                else this.roots.Add(node);
            }
            this.byRow = rows;
            this.byKey = keys;
            this.RefreshRows();
            TreeListNode next = this.focused;
            if (next == null || !rows.ContainsKey(next.Row) || rows[next.Row] != next)
            {
                if (focusedKey == null || !keys.TryGetValue(focusedKey, out next))
                    next = this.visible.Count == 0 ? null : this.visible[Math.Min(oldIndex, this.visible.Count - 1)];
            }
            if (next != this.focused) this.SetFocusedNode(next);
        }

        private void AddVisible(List<TreeListNode> nodes, int level)
        {
            foreach (TreeListNode n in nodes)
            {
                n.level = level;
                this.visible.Add(n);
                if (n.expanded) this.AddVisible(n.Nodes, level + 1);
            }
        }

        private List<TreeListColumn> VisibleColumns()
        {
            List<TreeListColumn> shown = new List<TreeListColumn>();
            foreach (TreeListColumn c in this.Columns)
                if (c.Visible) shown.Add(c);
            List<TreeListColumn> order = new List<TreeListColumn>(shown);
            shown.Sort((a, b) =>
            {
                int ia = a.VisibleIndex < 0 ? int.MaxValue : a.VisibleIndex, ib = b.VisibleIndex < 0 ? int.MaxValue : b.VisibleIndex;
                return ia != ib ? ia.CompareTo(ib) : order.IndexOf(a).CompareTo(order.IndexOf(b));
            });
            return shown;
        }

        private string CaptionOf(TreeListColumn c)
        {
            if (!string.IsNullOrEmpty(c.Caption)) return c.Caption;
            return this.table != null && this.table.Columns.Contains(c.FieldName) ? this.table.Columns[c.FieldName].Caption : c.FieldName;
        }

        private bool IsCheck(TreeListColumn c)
        {
            return c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && this.table != null
                && this.table.Columns.Contains(c.FieldName) && this.table.Columns[c.FieldName].DataType == typeof(bool));
        }

        private string DisplayText(TreeListNode node, TreeListColumn c)
        {
            return c.Format.GetDisplayText(node.GetValue(c.FieldName));
        }

        private void SyncColumns()
        {
            this.columnsDirty = false;
            DataGridView g = this.grid;
            g.Columns.Clear();
            g.ColumnHeadersVisible = this.OptionsView.ShowColumns;
            g.RowHeadersVisible = this.OptionsView.ShowIndicator;
            g.CellBorderStyle = this.OptionsView.ShowHorzLines
                ? (this.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single : DataGridViewCellBorderStyle.SingleHorizontal)
                : (this.OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None);
            g.AutoSizeColumnsMode = this.OptionsView.AutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            foreach (TreeListColumn c in this.VisibleColumns())
            {
                DataGridViewColumn gc = this.IsCheck(c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                gc.Tag = c;
                gc.HeaderText = this.CaptionOf(c);
                // Headers cannot be clicked to sort or dragged to reorder, and
                // OptionsColumn.AllowSort, AllowMove and AllowSize are never read, so users can
                // resize any column. DevExpress sorts nodes on a header click and allows moving
                // and resizing only where these options permit.
                gc.SortMode = DataGridViewColumnSortMode.NotSortable;
                gc.Width = Math.Max(c.Width, 5);
                gc.FillWeight = Math.Max(c.Width, 1);
                if (this.Appearance.HeaderPanel.Options.UseTextOptions)
                    gc.HeaderCell.Style.Alignment = this.Appearance.HeaderPanel.TextOptions.HAlignment == HorzAlignment.Center
                        ? DataGridViewContentAlignment.MiddleCenter : this.Appearance.HeaderPanel.TextOptions.HAlignment == HorzAlignment.Far
                        ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
                g.Columns.Add(gc);
            }
        }

        // Shows the expanded nodes as the grid's rows.
        private void RefreshRows()
        {
            this.visible = new List<TreeListNode>();
            this.AddVisible(this.roots, 0);
            if (this.initializing || this.updateCount > 0) return;
            this.syncing = true;
            try
            {
                int top = this.grid.FirstDisplayedScrollingRowIndex;
                if (this.columnsDirty) this.SyncColumns();
                this.grid.Rows.Clear();
                if (this.grid.Columns.Count > 0 && this.visible.Count > 0)
                {
                    this.grid.Rows.Add(this.visible.Count);
                    for (int i = 0; i < this.visible.Count; i++) this.FillRow(i);
                    if (top > 0) this.grid.FirstDisplayedScrollingRowIndex = Math.Min(top, this.visible.Count - 1);
                }
                this.SelectFocusedRow();
            }
            finally
            {
                this.syncing = false;
            }
        }

        private void FillRow(int i)
        {
            TreeListNode node = this.visible[i];
            foreach (DataGridViewColumn gc in this.grid.Columns)
            {
                TreeListColumn c = (TreeListColumn)gc.Tag;
                object v = node.GetValue(c.FieldName);
                this.grid.Rows[i].Cells[gc.Index].Value = gc is DataGridViewCheckBoxColumn ? (object)(v is bool && (bool)v) : this.DisplayText(node, c);
            }
        }

        private void RefreshNode(TreeListNode node)
        {
            int i = this.visible.IndexOf(node);
            if (i < 0 || i >= this.grid.Rows.Count) return;
            this.syncing = true;
            try { this.FillRow(i); } finally { this.syncing = false; }
            this.grid.InvalidateRow(i);
        }

        private void SelectFocusedRow()
        {
            int i = this.focused == null ? -1 : this.visible.IndexOf(this.focused);
            if (i < 0 || i >= this.grid.Rows.Count || this.grid.Columns.Count == 0) return;
            bool old = this.syncing;
            this.syncing = true;
            try
            {
                int col = this.grid.CurrentCell != null ? this.grid.CurrentCell.ColumnIndex : 0;
                this.grid.CurrentCell = this.grid.Rows[i].Cells[col];
            }
            finally
            {
                this.syncing = old;
            }
        }

        private void SetFocusedNode(TreeListNode node)
        {
            bool expand = false;
            for (TreeListNode p = node == null ? null : node.ParentNode; p != null; p = p.ParentNode)
                if (!p.expanded) { p.expanded = true; expand = true; }
            if (expand) this.RefreshRows();
            TreeListNode old = this.focused;
            this.focused = node;
            this.SelectFocusedRow();
            if (old != node && this.FocusedNodeChanged != null) this.FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, node));
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.syncing || this.grid.CurrentCell == null) return;
            int i = this.grid.CurrentCell.RowIndex;
            if (i >= 0 && i < this.visible.Count && this.visible[i] != this.focused) this.SetFocusedNode(this.visible[i]);
        }

        private void grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (!this.syncing && !this.OptionsView.AutoWidth) ((TreeListColumn)e.Column.Tag).Width = e.Column.Width;
        }

        private int TextLeft(TreeListNode node)
        {
            return node.level * Indent + Indent + (this.StateImageList != null ? 18 : 0) + 2;
        }

        private Image StateImage(TreeListNode node)
        {
            if (this.StateImageList == null || this.GetStateImage == null) return null;
            GetStateImageEventArgs e = new GetStateImageEventArgs(node);
            this.GetStateImage(this, e);
            IList<Image> images = this.StateImageList is ImageCollection ? ((ImageCollection)this.StateImageList).Images : null;
            if (this.StateImageList is ImageList)
            {
                ImageList list = (ImageList)this.StateImageList;
                return e.NodeImageIndex >= 0 && e.NodeImageIndex < list.Images.Count ? list.Images[e.NodeImageIndex] : null;
            }
            return images != null && e.NodeImageIndex >= 0 && e.NodeImageIndex < images.Count ? images[e.NodeImageIndex] : null;
        }

        private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= this.visible.Count) return;
            TreeListNode node = this.visible[e.RowIndex];
            TreeListColumn column = (TreeListColumn)this.grid.Columns[e.ColumnIndex].Tag;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            if (selected && !this.grid.ContainsFocus && this.Appearance.HideSelectionRow.Options.UseBackColor)
            {
                e.CellStyle.SelectionBackColor = this.Appearance.HideSelectionRow.BackColor;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
            if (this.CustomDrawNodeCell != null)
            {
                CustomDrawNodeCellEventArgs args = new CustomDrawNodeCellEventArgs(e.Graphics, e.CellBounds, node, column);
                this.CustomDrawNodeCell(this, args);
                if (args.Handled) { e.Handled = true; return; }
                if (args.Appearance.Options.UseBackColor) e.CellStyle.BackColor = args.Appearance.BackColor;
                if (args.Appearance.Options.UseForeColor) e.CellStyle.ForeColor = args.Appearance.ForeColor;
            }
            if (e.ColumnIndex != 0) return;
            Rectangle b = e.CellBounds;
            using (SolidBrush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                e.Graphics.FillRectangle(back, b);
            e.Paint(b, DataGridViewPaintParts.Border);
            int x = b.X + node.level * Indent;
            if (node.HasChildren)
            {
                Rectangle box = new Rectangle(x + 4, b.Y + (b.Height - 9) / 2, 8, 8);
                e.Graphics.FillRectangle(Brushes.White, box);
                e.Graphics.DrawRectangle(Pens.Gray, box);
                e.Graphics.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.X + 6, box.Y + 4);
                if (!node.expanded) e.Graphics.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Y + 6);
            }
            x += Indent;
            Image image = this.StateImage(node);
            if (image != null) e.Graphics.DrawImage(image, new Rectangle(x, b.Y + (b.Height - 16) / 2, 16, 16));
            if (this.StateImageList != null) x += 18;
            Rectangle text = new Rectangle(x, b.Y, Math.Max(0, b.Right - x), b.Height);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), e.CellStyle.Font, text,
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.Handled = true;
        }

        private void grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= this.visible.Count) return;
            TreeListNode node = this.visible[e.RowIndex];
            if (e.Button == MouseButtons.Left && e.ColumnIndex == 0 && node.HasChildren
                && e.X >= node.level * Indent && e.X < node.level * Indent + Indent)
            {
                this.SetExpanded(node, !node.expanded);
                return;
            }
            this.FocusCell(e.RowIndex, e.ColumnIndex);
            if (e.Button == MouseButtons.Left) this.TryToggle(e.ColumnIndex);
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= this.visible.Count || !this.OptionsBehavior.AllowExpandOnDblClick) return;
            TreeListNode node = this.visible[e.RowIndex];
            if (node.HasChildren && !(this.grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)) this.SetExpanded(node, !node.expanded);
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Space is handled; keys never expand or collapse a node here, unlike DevExpress,
            // where keys such as plus and minus do.
            if (e.KeyCode == Keys.Space && this.grid.CurrentCell != null && this.TryToggle(this.grid.CurrentCell.ColumnIndex)) e.Handled = true;
        }

        private void FocusCell(int row, int column)
        {
            this.syncing = true;
            try { this.grid.CurrentCell = this.grid.Rows[row].Cells[column]; } finally { this.syncing = false; }
            if (this.visible[row] != this.focused) this.SetFocusedNode(this.visible[row]);
        }

        // A click or Space on an editable check cell of the focused node flips its value.
        private bool TryToggle(int columnIndex)
        {
            TreeListColumn c = (TreeListColumn)this.grid.Columns[columnIndex].Tag;
            TreeListNode node = this.focused;
            if (node == null || !(this.grid.Columns[columnIndex] is DataGridViewCheckBoxColumn) || !this.OptionsBehavior.Editable
                || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly) return false;
            CancelEventArgs ce = new CancelEventArgs();
            if (this.ShowingEditor != null) this.ShowingEditor(this, ce);
            if (ce.Cancel) return false;
            object v = node.GetValue(c.FieldName);
            bool value = !(v is bool && (bool)v);
            node.SetValue(c, value);
            if (this.CellValueChanged != null) this.CellValueChanged(this, new CellValueChangedEventArgs(node, c, value));
            return true;
        }
    }
}
