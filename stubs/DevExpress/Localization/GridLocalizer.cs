// Stand-in for DevExpress: the grid's text provider; the stand-in grid asks GridLocalizer.Active for the texts it shows.
using System.Collections.Generic;
using DevExpress.Localization;

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        ColumnViewExceptionMessage, FileIsNotFoundError, CustomizationCaption, CustomizationBands,
        CustomizationColumns, CustomFilterDialogCaption, CustomFilterDialogOkButton,
        CustomFilterDialogCancelButton, CustomFilterDialog2FieldCheck, CustomFilterDialogConditionEQU,
        CustomFilterDialogConditionNEQ, CustomFilterDialogConditionGT, CustomFilterDialogConditionGTE,
        CustomFilterDialogConditionLT, CustomFilterDialogConditionLTE, CustomFilterDialogConditionLike,
        CustomFilterDialogConditionNotLike, CustomFilterDialogConditionBlanks,
        CustomFilterDialogConditionNonBlanks, CustomFilterDialogEmptyOperator, CustomFilterDialogEmptyValue,
        CustomFilterDialogRadioAnd, CustomFilterDialogRadioOr, CustomFilterDialogFormCaption,
        MenuColumnGroupBox, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnGroup,
        MenuColumnUnGroup, MenuColumnColumnCustomization, GridGroupPanelText, GridNewRowText, MenuColumnFilter,
        MenuColumnClearFilter, MenuColumnBestFit, MenuColumnBestFitAllColumns, MenuFooterSum,
        MenuFooterSumFormat, MenuFooterMin, MenuFooterMinFormat, MenuFooterMax, MenuFooterMaxFormat,
        MenuFooterCount, MenuFooterCountFormat, MenuFooterAverage, MenuFooterAverageFormat, MenuFooterNone,
        MenuGroupPanelFullExpand, MenuGroupPanelFullCollapse, MenuGroupPanelClearGrouping, PopupFilterAll,
        PopupFilterBlanks, PopupFilterNonBlanks, PopupFilterCustom
    }

    public class GridLocalizer
    {
        private static GridLocalizer active = new GridLocalizer();

        private static readonly Dictionary<GridStringId, string> defaults = new Dictionary<GridStringId, string>
        {
            { GridStringId.ColumnViewExceptionMessage, " Do you want to correct the value?" },
            { GridStringId.GridNewRowText, "Click here to add a new row" },
            { GridStringId.GridGroupPanelText, "Drag a column header here to group by that column" },
            { GridStringId.PopupFilterAll, "(All)" }, { GridStringId.PopupFilterBlanks, "(Blanks)" },
            { GridStringId.PopupFilterNonBlanks, "(Non blanks)" }, { GridStringId.PopupFilterCustom, "(Custom)" },
            { GridStringId.MenuFooterSumFormat, "SUM={0:#.##}" }, { GridStringId.MenuFooterMinFormat, "MIN={0}" },
            { GridStringId.MenuFooterMaxFormat, "MAX={0}" }, { GridStringId.MenuFooterCountFormat, "{0}" },
            { GridStringId.MenuFooterAverageFormat, "AVG={0:#.##}" },
        };

        /// <summary>The localizer the grid asks; null restores the English one.</summary>
        public static GridLocalizer Active
        {
            get { return active; }
            set { active = value ?? new GridLocalizer(); }
        }

        public virtual string GetLocalizedString(GridStringId id)
        {
            string text;
            // Ids missing from this table get their name split into words in this stub, such as
            // "Menu Column Sort Ascending", whereas DevExpress has its own English text for each
            // id.
            return defaults.TryGetValue(id, out text) ? text : LocalizerText.FromName(id.ToString());
        }
    }
}
