// Stand-in for DevExpress: the tree list's options, appearances, hit info and event types.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior
    {
        public TreeListOptionsBehavior()
        {
            this.Editable = true;
            this.AllowExpandOnDblClick = true;
            this.KeepSelectedOnClick = true;
            this.MoveOnEdit = true;
        }

        // Cells of columns with OptionsColumn.AllowEdit take input only while this is true.
        public bool Editable { get; set; }
        public bool AllowExpandOnDblClick { get; set; }
        public bool KeepSelectedOnClick { get; set; }
        public bool MoveOnEdit { get; set; }
    }

    public class TreeListOptionsView
    {
        public TreeListOptionsView()
        {
            this.ShowColumns = true;
            this.ShowIndicator = true;
            this.ShowHorzLines = true;
            this.ShowVertLines = true;
            this.AutoWidth = true;
        }

        public bool ShowColumns { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowVertLines { get; set; }
        public bool AutoWidth { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public bool InvertSelection { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        public TreeListAppearanceCollection()
        {
            this.HideSelectionRow = new AppearanceObject();
            this.HeaderPanel = new AppearanceObject();
        }

        // The selected row's look while the tree list has no focus.
        public AppearanceObject HideSelectionRow { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
    }

    public enum HitInfoType
    {
        None,
        Column,
        Cell
    }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public TreeListNode Node { get; internal set; }
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            this.OldNode = oldNode;
            this.Node = node;
        }

        public TreeListNode OldNode { get; private set; }
        public TreeListNode Node { get; private set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class GetStateImageEventArgs : EventArgs
    {
        public GetStateImageEventArgs(TreeListNode node)
        {
            this.Node = node;
            this.NodeImageIndex = -1;
        }

        public TreeListNode Node { get; private set; }
        public int NodeImageIndex { get; set; }
    }

    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(Graphics graphics, Rectangle bounds, TreeListNode node, TreeListColumn column)
        {
            this.Graphics = graphics;
            this.Bounds = bounds;
            this.Node = node;
            this.Column = column;
            this.Appearance = new AppearanceObject();
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        // Colours set here are used for the default painting of the cell.
        public AppearanceObject Appearance { get; private set; }
        // True: the handler painted the cell, the default painting is skipped.
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class BeforeCollapseEventArgs : EventArgs
    {
        public BeforeCollapseEventArgs(TreeListNode node)
        {
            this.Node = node;
            this.CanCollapse = true;
        }

        public TreeListNode Node { get; private set; }
        public bool CanCollapse { get; set; }
    }

    public delegate void BeforeCollapseEventHandler(object sender, BeforeCollapseEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value)
        {
            this.Node = node;
            this.Column = column;
            this.Value = value;
        }

        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
