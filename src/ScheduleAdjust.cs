namespace ManuManage
{
    /// <summary>
    /// 生产排程调整: 在产计划单的排程, 已有移转的工序不可移除, 也不可换工作中心
    /// </summary>
    public class ScheduleAdjust : ScheduleEditor
    {
        public ScheduleAdjust()
        {
            this.FormMode = ScheduleControlEnum.scChange;
            this.Text = "调整生产排程";
        }
    }
}
