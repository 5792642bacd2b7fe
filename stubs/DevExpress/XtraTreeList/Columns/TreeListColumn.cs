// Stand-in for DevExpress: a tree list column bound to a field.
using System.Collections.ObjectModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        private string fieldName, caption;
        private bool visible;
        private int visibleIndex = -1, width = 75;
        private RepositoryItem columnEdit;

        public TreeListColumn()
        {
            this.OptionsColumn = new TreeListOptionsColumn();
            this.Format = new FormatInfo();
        }

        internal TreeList TreeList { get; set; }
        public string Name { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; private set; }
        public FormatInfo Format { get; private set; }
        public string FieldName { get { return this.fieldName; } set { this.fieldName = value; this.Changed(); } }
        // Without a caption of its own the column shows the DataColumn's caption.
        public string Caption { get { return this.caption; } set { this.caption = value; this.Changed(); } }
        /// <summary>
        /// Only a RepositoryItemCheckEdit has an effect in this stub, where the column then shows
        /// check boxes. Any other editor is ignored, whereas DevExpress uses the column's editor to
        /// display and edit its cells.
        /// </summary>
        public RepositoryItem ColumnEdit { get { return this.columnEdit; } set { this.columnEdit = value; this.Changed(); } }
        public int Width { get { return this.width; } set { this.width = value; this.Changed(); } }

        public bool Visible
        {
            get { return this.visible; }
            set { this.visible = value; if (!value) this.visibleIndex = -1; this.Changed(); }
        }

        public int VisibleIndex
        {
            get { return this.visibleIndex; }
            set { this.visibleIndex = value; this.visible = value >= 0; this.Changed(); }
        }

        private void Changed()
        {
            if (this.TreeList != null) this.TreeList.ColumnsChanged();
        }
    }

    public class TreeListOptionsColumn
    {
        public TreeListOptionsColumn()
        {
            this.AllowEdit = true;
            this.AllowFocus = true;
            this.AllowMove = true;
            this.AllowSize = true;
            this.AllowSort = true;
        }

        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSize { get; set; }
        public bool AllowSort { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList owner;

        internal TreeListColumnCollection(TreeList owner)
        {
            this.owner = owner;
        }

        public TreeListColumn this[string fieldName]
        {
            get
            {
                foreach (TreeListColumn c in this)
                    if (string.Equals(c.FieldName, fieldName, System.StringComparison.OrdinalIgnoreCase)) return c;
                return null;
            }
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn c in columns) this.Add(c);
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.TreeList = this.owner;
            base.InsertItem(index, item);
            this.owner.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
            this.owner.ColumnsChanged();
        }

        protected override void ClearItems()
        {
            foreach (TreeListColumn c in this) c.TreeList = null;
            base.ClearItems();
            this.owner.ColumnsChanged();
        }
    }
}
