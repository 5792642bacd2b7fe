/*
 * Processing-receipt form whose constructor only sets its name and caption.
 */
using DevExpress.XtraEditors;

namespace ManuManage
{
    /// <summary>
    /// 加工接收
    /// </summary>
    public class ManuIncept : XtraForm
    {
        public ManuIncept()
        {
            this.Name = "ManuIncept";
            this.Text = "加工接收";
        }
    }
}
