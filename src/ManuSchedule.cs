/*
 * Production-scheduling form whose constructor sets only its name and caption.
 */
using DevExpress.XtraEditors;

namespace ManuManage
{
    /// <summary>
    /// 生产排程
    /// </summary>
    public class ManuSchedule : XtraForm
    {
        public ManuSchedule()
        {
            this.Name = "ManuSchedule";
            this.Text = "生产排程";
        }
    }
}
