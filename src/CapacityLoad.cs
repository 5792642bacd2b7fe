/*
 * Capacity-load form that only sets its name and caption in the constructor.
 */
using DevExpress.XtraEditors;

namespace ManuManage
{
    /// <summary>
    /// 产能负荷
    /// </summary>
    public class CapacityLoad : XtraForm
    {
        public CapacityLoad()
        {
            this.Name = "CapacityLoad";
            this.Text = "产能负荷";
        }
    }
}
