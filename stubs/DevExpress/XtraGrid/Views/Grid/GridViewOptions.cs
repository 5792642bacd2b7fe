// Stand-in for DevExpress: the grid view's option and appearance groups, read when the view lays out, paints and edits.
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { Default, CellFocus, RowFocus, None }

    public class GridOptionsView
    {
        public GridOptionsView()
        {
            this.ShowGroupPanel = true;
            this.ColumnAutoWidth = true;
        }

        public bool ShowGroupPanel { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ColumnAutoWidth { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsBehavior
    {
        public GridOptionsBehavior() { this.Editable = true; }

        /// <summary>False: no cell of the view can be edited.</summary>
        public bool Editable { get; set; }

        /// <summary>True: no value of the view can be changed.</summary>
        public bool ReadOnly { get; set; }

        public bool AutoExpandAllGroups { get; set; }
    }

    /// <summary>
    /// All permissions here start false, so a new view allows no column moving, filtering,
    /// grouping, quick hiding or sorting, unlike DevExpress, where each of these starts true.
    /// </summary>
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowSort { get; set; }
    }

    /// <summary>
    /// The three menus also start disabled here, while DevExpress enables the column, footer and
    /// group panel menus by default.
    /// </summary>
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
        public bool ShowDateTimeGroupIntervalItems { get; set; }
        public bool ShowGroupSortSummaryItems { get; set; }
    }

    public class GridOptionsNavigation
    {
        public bool UseTabKey { get; set; }
    }

    public class GridOptionsSelection
    {
        public GridOptionsSelection()
        {
            this.EnableAppearanceFocusedCell = true;
            this.EnableAppearanceFocusedRow = true;
            this.EnableAppearanceHideSelection = true;
        }

        public bool EnableAppearanceFocusedCell { get; set; }

        /// <summary>False: the focused row is painted like the others.</summary>
        public bool EnableAppearanceFocusedRow { get; set; }

        public bool EnableAppearanceHideSelection { get; set; }
    }

    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            this.EvenRow = new AppearanceObject();
            this.OddRow = new AppearanceObject();
            this.FocusedCell = new AppearanceObject();
            this.HeaderPanel = new AppearanceObject();
        }

        public AppearanceObject EvenRow { get; private set; }
        public AppearanceObject OddRow { get; private set; }
        public AppearanceObject FocusedCell { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
    }
}
