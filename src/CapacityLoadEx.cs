/*
 * Capacity-load form that carries work-center codes and a begin/end date range as settable
 * properties; its constructor sets only name and caption.
 */
using System;
using DevExpress.XtraEditors;

namespace ManuManage
{
    /// <summary>
    /// 产能负荷（指定工作中心与日期范围）
    /// </summary>
    public class CapacityLoadEx : XtraForm
    {
        public string[] WcCodes { get; set; }

        public DateTime BeginDate { get; set; }

        public DateTime EndDate { get; set; }

        public CapacityLoadEx()
        {
            this.Name = "CapacityLoadEx";
            this.Text = "产能负荷";
        }
    }
}
