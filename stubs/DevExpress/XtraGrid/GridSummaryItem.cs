// Stand-in for DevExpress: footer and group summaries of a grid view.
using System;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        public GridSummaryItem()
        {
            this.SummaryType = SummaryItemType.None;
            this.FieldName = "";
            this.DisplayFormat = "";
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }

        /// <summary>The value last calculated by the view (footer summaries).</summary>
        public object SummaryValue { get; internal set; }

        /// <summary>The value as shown: DisplayFormat, else the localized default for the summary type.</summary>
        public string GetDisplayText(object value)
        {
            string format = this.DisplayFormat;
            if (format.Length == 0)
            {
                GridStringId id = this.SummaryType == SummaryItemType.Sum ? GridStringId.MenuFooterSumFormat
                    : this.SummaryType == SummaryItemType.Min ? GridStringId.MenuFooterMinFormat
                    : this.SummaryType == SummaryItemType.Max ? GridStringId.MenuFooterMaxFormat
                    : this.SummaryType == SummaryItemType.Average ? GridStringId.MenuFooterAverageFormat
                    : GridStringId.MenuFooterCountFormat;
                format = GridLocalizer.Active.GetLocalizedString(id);
            }
            try
            {
                return string.Format(format, value);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            this.SummaryType = summaryType;
            this.FieldName = fieldName ?? "";
            this.ShowInGroupColumnFooter = showInGroupColumnFooter;
            this.DisplayFormat = displayFormat ?? "";
        }

        public GridColumn ShowInGroupColumnFooter { get; set; }
    }
}
