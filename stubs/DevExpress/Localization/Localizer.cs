// Stand-in for DevExpress: the editors' text provider; the stand-in editors ask Localizer.Active for every text they show.
using System.Collections.Generic;
using DevExpress.Localization;

namespace DevExpress.XtraEditors.Controls
{
    public enum StringId
    {
        None, CaptionError, InvalidValueText, CheckChecked, CheckUnchecked, CheckIndeterminate, DateEditToday,
        DateEditClear, OK, Cancel, TextEditMenuUndo, TextEditMenuCut, TextEditMenuCopy, TextEditMenuPaste,
        TextEditMenuDelete, TextEditMenuSelectAll, XtraMessageBoxOkButtonText, XtraMessageBoxCancelButtonText,
        XtraMessageBoxYesButtonText, XtraMessageBoxNoButtonText, XtraMessageBoxAbortButtonText,
        XtraMessageBoxRetryButtonText, XtraMessageBoxIgnoreButtonText, FilterOutlookDateText, ColorTabCustom,
        ColorTabSystem, ColorTabWeb
    }

    public class Localizer
    {
        private static Localizer active = new Localizer();

        private static readonly Dictionary<StringId, string> defaults = new Dictionary<StringId, string>
        {
            { StringId.None, "" }, { StringId.CaptionError, "Error" }, { StringId.InvalidValueText, "Invalid Value" },
            { StringId.CheckChecked, "Checked" }, { StringId.CheckUnchecked, "Unchecked" }, { StringId.CheckIndeterminate, "Indeterminate" },
            { StringId.DateEditToday, "Today" }, { StringId.DateEditClear, "Clear" }, { StringId.OK, "OK" }, { StringId.Cancel, "Cancel" },
            { StringId.TextEditMenuUndo, "&Undo" }, { StringId.TextEditMenuCut, "Cu&t" }, { StringId.TextEditMenuCopy, "&Copy" },
            { StringId.TextEditMenuPaste, "&Paste" }, { StringId.TextEditMenuDelete, "&Delete" }, { StringId.TextEditMenuSelectAll, "Select &All" },
            { StringId.XtraMessageBoxOkButtonText, "&OK" }, { StringId.XtraMessageBoxCancelButtonText, "&Cancel" },
            { StringId.XtraMessageBoxYesButtonText, "&Yes" }, { StringId.XtraMessageBoxNoButtonText, "&No" },
            { StringId.XtraMessageBoxAbortButtonText, "&Abort" }, { StringId.XtraMessageBoxRetryButtonText, "&Retry" },
            { StringId.XtraMessageBoxIgnoreButtonText, "&Ignore" },
        };

        /// <summary>The localizer the editors ask; null restores the English one.</summary>
        public static Localizer Active
        {
            get { return active; }
            set { active = value ?? new Localizer(); }
        }

        public virtual string GetLocalizedString(StringId id)
        {
            string text;
            // Ids without an entry here, such as ColorTabWeb, get their name split into words in
            // this stub; DevExpress has its own text for each id.
            return defaults.TryGetValue(id, out text) ? text : LocalizerText.FromName(id.ToString());
        }
    }
}
