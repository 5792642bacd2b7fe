/*
 * A form whose caption follows FormType: setting it stores the type and shows the matching title.
 */
using DevExpress.XtraEditors;

namespace ManuManage
{
    /// <summary>
    /// 一般表格数据（工装信息、工艺参数、工装配置、工装分类）
    /// </summary>
    public class SimpleGridData : XtraForm
    {
        private static readonly string[] Captions = { "工装信息", "工艺参数", "工装配置", "工装分类" };
        private SimpleGridType formType;

        public SimpleGridType FormType
        {
            get { return this.formType; }
            set
            {
                this.formType = value;
                // Captions is indexed by the enum's numeric value, so a value outside 0–3 throws
                // IndexOutOfRangeException.
                this.Text = Captions[(int)value];
            }
        }

        public SimpleGridData()
        {
            this.Name = "SimpleGridData";
        }
    }
}
