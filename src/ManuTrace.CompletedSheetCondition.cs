/*
 * Defines a value type, nested in the ManuTrace form, that groups search conditions for completed
 * sheets: two begin/end bounds plus a client number and a product name.
 */
using System.Data.SqlClient;

using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraEditors.Repository;

namespace ManuManage
{
    //============================================================//
    // 生产单基本信息检索                                         //
    //============================================================//
    internal partial class ManuTrace : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// As a struct it is copied on assignment, and its default value leaves every field null.
        /// </summary>
        internal struct CompletedSheetCondition
        {
            /// <summary>
            /// Typed as object, so each bound can hold any value, or stay null when unset.
            /// </summary>
            public object OrderBegin;
            public object OrderEnd;
            public object DeliveryBegin;
            public object DeliveryEnd;
            /// <summary>
            /// Holds text, unlike the object-typed bounds above.
            /// </summary>
            public string ClientNo;
            public string ProductName;
        }
    }
}
