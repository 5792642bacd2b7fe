/*
 * A form that only sets its name and caption.
 */
using DevExpress.XtraEditors;

namespace ManuManage
{
    /// <summary>
    /// 标签套打
    /// </summary>
    public class WareLabel : XtraForm
    {
        public WareLabel()
        {
            this.Name = "WareLabel";
            this.Text = "标签套打";
        }
    }
}
