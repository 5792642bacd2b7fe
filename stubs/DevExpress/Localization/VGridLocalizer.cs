// Stand-in for DevExpress: the vertical grid's text provider (no vertical grid is shown; PMModules installs one).
using DevExpress.Localization;

namespace DevExpress.XtraVerticalGrid.Localization
{
    public enum VGridStringId
    {
        InvalidRecordExceptionText
    }

    public class VGridLocalizer
    {
        private static VGridLocalizer active = new VGridLocalizer();

        public static VGridLocalizer Active
        {
            get { return active; }
            set { active = value ?? new VGridLocalizer(); }
        }

        public virtual string GetLocalizedString(VGridStringId id)
        {
            return id == VGridStringId.InvalidRecordExceptionText ? " Do you want to correct the value?" : LocalizerText.FromName(id.ToString());
        }
    }
}
