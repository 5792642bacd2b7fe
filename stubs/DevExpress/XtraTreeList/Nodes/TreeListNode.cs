// Stand-in for DevExpress: a tree node over one row of the bound table.
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();
        internal bool expanded;
        internal int level;

        internal TreeListNode(TreeList treeList, DataRow row)
        {
            this.TreeList = treeList;
            this.Row = row;
        }

        internal DataRow Row { get; private set; }
        internal TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public List<TreeListNode> Nodes { get { return this.nodes; } }
        public bool HasChildren { get { return this.nodes.Count > 0; } }

        public bool Expanded
        {
            get { return this.expanded; }
            set { this.TreeList.SetExpanded(this, value); }
        }

        // The row's value of a field, given by name or by TreeListColumn.
        public object GetValue(object column)
        {
            string field = column is TreeListColumn ? ((TreeListColumn)column).FieldName : column as string;
            if (this.Row.RowState == DataRowState.Deleted || this.Row.RowState == DataRowState.Detached
                || field == null || !this.Row.Table.Columns.Contains(field)) return null;
            return this.Row[field];
        }

        public void SetValue(object column, object value)
        {
            string field = column is TreeListColumn ? ((TreeListColumn)column).FieldName : (string)column;
            this.Row[field] = value ?? System.DBNull.Value;
        }
    }
}
