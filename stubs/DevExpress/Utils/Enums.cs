// Stand-in for DevExpress: the small value types of DevExpress.Utils.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum Locations { Default, Left, Top, Right, Bottom }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { this.Key = key; }

        public Keys Key { get; private set; }
    }

    /// <summary>
    /// Empty here; a DevExpress SuperToolTip holds title, text and separator items.
    /// </summary>
    public class SuperToolTip
    {
    }
}
