// Stand-in for DevExpress: what the grid reads from namespaces it shares, and the view namespaces the code imports.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>What a view does with a row error: ask (DisplayError), throw, keep the row focused (NoAction) or drop its edits (Ignore).</summary>
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public class LayoutView
    {
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardView
    {
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView
    {
    }
}
