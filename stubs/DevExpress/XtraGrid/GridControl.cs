// Stand-in for DevExpress: the grid control. It hosts its main view's DataGridView and, when the level
// tree names relations, the focused master row's detail views on tabs below it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = -2147483647;

        private object dataSource;
        private string dataMember = "";
        private BaseView mainView;
        private TabControl details;
        private bool initializing;

        public GridControl()
        {
            this.ViewCollection = new List<BaseView>();
            this.RepositoryItems = new List<RepositoryItem>();
            this.EmbeddedNavigator = new GridControlNavigator(this);
            this.LevelTree = new GridLevelNode();
            this.Size = new Size(400, 200);
        }

        public List<BaseView> ViewCollection { get; private set; }
        public List<RepositoryItem> RepositoryItems { get; private set; }
        public GridControlNavigator EmbeddedNavigator { get; private set; }

        /// <summary>Its Nodes name the DataSet relations whose child rows the detail views show.</summary>
        public GridLevelNode LevelTree { get; private set; }

        /// <summary>A DataView, a DataTable, or a DataSet with DataMember naming the table.</summary>
        public object DataSource { get { return this.dataSource; } set { this.dataSource = value; this.Bind(); } }

        public string DataMember { get { return this.dataMember; } set { this.dataMember = value ?? ""; this.Bind(); } }

        public BaseView MainView
        {
            get { return this.mainView; }
            set
            {
                if (this.mainView == value) return;
                if (this.mainView != null) this.Controls.Remove(this.mainView.Host);
                this.mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    value.Host.Dock = DockStyle.Fill;
                    this.Controls.Add(value.Host);
                    value.Host.BringToFront();
                }
                this.Bind();
            }
        }

        public void BeginInit() { this.initializing = true; }

        public void EndInit()
        {
            this.initializing = false;
            this.Bind();
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            this.Bind();
        }

        /// <summary>The list the main view shows: DataMember is used only against a DataSet.</summary>
        internal object ResolveSource()
        {
            DataSet ds = this.dataSource as DataSet;
            if (ds == null) return this.dataSource;
            if (!ds.IsInitialized)
            {
                // A designer's DataSet adds its tables at its own EndInit: bind once it has them.
                ds.Initialized -= this.DataSetInitialized;
                ds.Initialized += this.DataSetInitialized;
                return null;
            }
            return this.dataMember.Length > 0 && ds.Tables.Contains(this.dataMember) ? ds.Tables[this.dataMember] : null;
        }

        private void DataSetInitialized(object sender, System.EventArgs e) { this.Bind(); }

        private void Bind()
        {
            if (this.initializing || this.mainView == null) return;
            this.mainView.SetList(this.ResolveSource(), false);
            if (this.details == null && this.LevelTree.Nodes.Count > 0) this.CreateDetails();
        }

        private void CreateDetails()
        {
            SplitContainer split = new SplitContainer();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            this.details = new TabControl();
            this.details.Dock = DockStyle.Fill;
            foreach (GridLevelNode node in this.LevelTree.Nodes)
            {
                TabPage page = new TabPage(node.RelationName);
                node.LevelTemplate.GridControl = this;
                node.LevelTemplate.Host.Dock = DockStyle.Fill;
                page.Controls.Add(node.LevelTemplate.Host);
                this.details.TabPages.Add(page);
            }
            this.Controls.Remove(this.mainView.Host);
            split.Panel1.Controls.Add(this.mainView.Host);
            split.Panel2.Controls.Add(this.details);
            this.Controls.Add(split);
            if (this.Height > 100) split.SplitterDistance = this.Height * 3 / 5;
            this.ShowDetails(this.mainView as GridView);
        }

        /// <summary>Binds each detail view to the child rows of the master view's focused row.</summary>
        internal void ShowDetails(GridView master)
        {
            if (master == null || master != this.mainView) return;
            DataRowView row = master.GetRowView(master.FocusedRowHandle);
            foreach (GridLevelNode node in this.LevelTree.Nodes)
                node.LevelTemplate.SetList(row == null || master.FocusedRowHandle < 0 ? null : row.CreateChildView(node.RelationName), true);
        }
    }

    /// <summary>A node of the level tree: a relation of the master rows and the view showing its child rows.</summary>
    public class GridLevelNode
    {
        public GridLevelNode()
        {
            this.RelationName = "";
            this.Nodes = new GridLevelNodeCollection();
        }

        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; private set; }
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
        public GridLevelNode Add(string relationName, BaseView levelTemplate)
        {
            GridLevelNode node = new GridLevelNode();
            node.RelationName = relationName;
            node.LevelTemplate = levelTemplate;
            this.Add(node);
            return node;
        }
    }

    /// <summary>The navigator is never shown; its buttons act on the main view when clicked in code.</summary>
    public class GridControlNavigator
    {
        internal GridControlNavigator(GridControl grid) { this.Buttons = new NavigatorButtons(grid); }

        public NavigatorButtons Buttons { get; private set; }
        public NavigatorButtonsTextLocation TextLocation { get; set; }
    }

    public class NavigatorButtons
    {
        private readonly GridControl grid;

        public readonly NavigatorButton Append = new NavigatorButton(), CancelEdit = new NavigatorButton(),
            EndEdit = new NavigatorButton(), Remove = new NavigatorButton(), Edit = new NavigatorButton(),
            First = new NavigatorButton(), Last = new NavigatorButton(), Next = new NavigatorButton(),
            NextPage = new NavigatorButton(), Prev = new NavigatorButton(), PrevPage = new NavigatorButton();

        internal NavigatorButtons(GridControl grid) { this.grid = grid; }

        /// <summary>Append adds a row, CancelEdit cancels the row's edits, EndEdit commits them, Remove deletes the focused row.</summary>
        public void DoClick(NavigatorButton button)
        {
            GridView view = this.grid.MainView as GridView;
            if (view == null) return;
            if (button == this.Append) view.AddNewRow();
            else if (button == this.CancelEdit) view.CancelUpdateCurrentRow();
            else if (button == this.EndEdit) view.UpdateCurrentRow();
            else if (button == this.Remove) view.DeleteRow(view.FocusedRowHandle);
        }
    }

    public class NavigatorButton
    {
        public NavigatorButton() { this.Visible = true; }

        public string Hint { get; set; }
        public bool Visible { get; set; }
    }
}
