/*
 * An MDI form for plan dispatch; only its name and caption are set.
 */
using DevExpress.XtraEditors;

namespace ManuManage
{
    /// <summary>
    /// 计划调度
    /// </summary>
    public class PlanDispatch : XtraForm
    {
        public PlanDispatch()
        {
            this.Name = "PlanDispatch";
            this.Text = "计划调度";
        }
    }
}
