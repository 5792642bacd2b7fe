// Stand-in for DevExpress: summary and sort types of DevExpress.Data, used by the grid.
using System;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum CustomSummaryProcess { Start, Calculate, Finalize }

    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(CustomSummaryProcess summaryProcess, bool isTotalSummary, object fieldValue, object item, int rowHandle)
        {
            this.SummaryProcess = summaryProcess;
            this.IsTotalSummary = isTotalSummary;
            this.FieldValue = fieldValue;
            this.Item = item;
            this.RowHandle = rowHandle;
        }

        public CustomSummaryProcess SummaryProcess { get; private set; }
        public bool IsTotalSummary { get; private set; }
        public object FieldValue { get; private set; }

        /// <summary>The summary item being calculated.</summary>
        public object Item { get; private set; }
        public int RowHandle { get; private set; }
        /// <summary>
        /// Only TotalValue is writable in this stub; DevExpress also lets a handler set
        /// TotalValueReady to end the Calculate calls early.
        /// </summary>
        public object TotalValue { get; set; }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}
