// Stand-in for DevExpress: layout enums of DevExpress.XtraEditors.
namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Lists only some of DevExpress's ImageLocation values.
    /// </summary>
    public enum ImageLocation { Default, TopCenter, MiddleLeft, MiddleCenter }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public enum LineLocation { Default, Center, Top, Bottom }

    public enum NavigatorButtonsTextLocation { None, Center, End }
}
