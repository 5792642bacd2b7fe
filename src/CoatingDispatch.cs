/*
 * Shows coating tasks on a DevExpress scheduler, one resource row per coating machine, loaded from
 * CoatingMac and CoatingTask when the form loads. Double-clicking opens CoatingTaskEditor on the
 * selected appointment, or on the selected machine when no appointment is selected. An edited
 * appointment is written back with an UPDATE after the dialog closes. A new task is stored through
 * AddTask, which inserts it and adds it to storage only once a TaskId comes back. Both writes go
 * through Save, which binds the appointment's fields as SQL parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;

namespace ManuManage
{
    /// <summary>
    /// 镀膜调度: 每台镀膜机一行, 其上为镀膜任务; 双击空白处新增任务, 双击任务修改任务
    /// </summary>
    public class CoatingDispatch : XtraForm
    {
        private SchedulerControl scheduler = new SchedulerControl();

        public CoatingDispatch()
        {
            this.scheduler.Name = "scheduler";
            this.scheduler.Dock = DockStyle.Fill;
            this.scheduler.DoubleClick += new EventHandler(this.scheduler_DoubleClick);
            this.Controls.Add(this.scheduler);
            this.ClientSize = new Size(900, 420);
            this.Name = "CoatingDispatch";
            this.Text = "镀膜调度";
            this.Load += new EventHandler(this.CoatingDispatch_Load);
        }

        private void CoatingDispatch_Load(object sender, EventArgs e)
        {
            try
            {
                // Machines are added as resources first, because each task's DeviceCode is used
                // below as ResourceId to place it on that machine's row.
                DataTable dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text,
                    "SELECT DeviceCode,DeviceName FROM CoatingMac ORDER BY DeviceCode", null);
                foreach (DataRow row in dt.Rows)
                    this.scheduler.Storage.Resources.Add(new DevExpress.XtraScheduler.Resource(row["DeviceCode"].ToString(), row["DeviceName"].ToString()));
                dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text,
                    "SELECT TaskId,DeviceCode,PlateNo,Side,SideNote,PpNo,StartDate,EndDate,FinDate,Note,LabelId FROM CoatingTask", null);
                foreach (DataRow row in dt.Rows)
                {
                    // Each task maps to an appointment: PlateNo becomes the subject, Side the
                    // location and Note the description. TaskId, PpNo, FinDate and SideNote ride
                    // along in custom fields so Save can bind them later.
                    Appointment apt = this.scheduler.Storage.CreateAppointment(AppointmentType.Normal);
                    apt.ResourceId = row["DeviceCode"].ToString();
                    apt.Subject = row["PlateNo"].ToString();
                    apt.Location = row["Side"].ToString();
                    // StartDate, EndDate and LabelId are converted directly, so task rows need
                    // non-null values in those columns.
                    apt.Start = Convert.ToDateTime(row["StartDate"]);
                    apt.End = Convert.ToDateTime(row["EndDate"]);
                    apt.Description = row["Note"].ToString();
                    apt.LabelId = Convert.ToInt32(row["LabelId"]);
                    apt.CustomFields["TaskId"] = row["TaskId"];
                    apt.CustomFields["PpNo"] = row["PpNo"].ToString();
                    // FinDate is kept as read, possibly DBNull, and Save passes it through
                    // unchanged.
                    apt.CustomFields["FinDate"] = row["FinDate"];
                    apt.CustomFields["SideNote"] = row["SideNote"].ToString();
                    this.scheduler.Storage.Appointments.Add(apt);
                }
            }
            catch (SqlException ex)
            {
                // On a query error the message is shown, and any machines and tasks added before
                // the failure stay; RefreshData below still runs.
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.scheduler.RefreshData();
        }

        /// <summary>
        /// 双击任务则修改该任务 (关闭对话框后写回数据库), 否则在所选机台与日期上新增任务
        /// </summary>
        private void scheduler_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected appointment is edited; null makes the dialog a new-task
            // editor.
            Appointment apt = this.scheduler.SelectedAppointments.Count > 0 ? this.scheduler.SelectedAppointments[0] : null;
            using (CoatingTaskEditor editor = new CoatingTaskEditor(this, this.scheduler, apt))
            {
                editor.IsNew = null == apt;
                // For a new task the machine comes from the selected resource row, otherwise from
                // the appointment's own ResourceId.
                editor.DeviceCode = Convert.ToString(null == apt ? this.scheduler.SelectedResource.Id : apt.ResourceId);
                editor.ShowDialog(this);
            }
            // The update runs whenever an appointment was selected, whatever the dialog result, so
            // the row is rewritten with the appointment's current values.
            if (null != apt)
            {
                this.Save("UPDATE CoatingTask SET DeviceCode=@DeviceCode,Side=@Side,SideNote=@SideNote,StartDate=@StartDate,EndDate=@EndDate,FinDate=@FinDate,Note=@Note WHERE TaskId=@TaskId", apt);
                this.scheduler.RefreshData();
            }
        }

        /// <summary>
        /// Takes a filled-in appointment for a new task. The INSERT batch ends with SELECT
        /// MAX(TaskId), and Save returns that cell as the new id.
        /// </summary>
        public void AddTask(Appointment apt)
        {
            object id = this.Save("INSERT CoatingTask (DeviceCode,PlateNo,Side,SideNote,PpNo,StartDate,EndDate,FinDate,Note,LabelId) VALUES (@DeviceCode,@PlateNo,@Side,@SideNote,@PpNo,@StartDate,@EndDate,@FinDate,@Note,@LabelId); SELECT MAX(TaskId) FROM CoatingTask", apt);
            // A null id means Save showed an error or got no row back, so the appointment is
            // neither tagged nor added to storage.
            if (null == id) return;
            apt.CustomFields["TaskId"] = id;
            this.scheduler.Storage.Appointments.Add(apt);
            this.scheduler.RefreshData();
        }

        /// <summary>
        /// 以任务的各字段为参数执行 sql, 返回首行首列 (无结果或出错时为 null)
        /// </summary>
        private object Save(string sql, Appointment apt)
        {
            try
            {
                // The same full parameter set serves both statements, so @TaskId is bound for the
                // INSERT too. Null custom fields become DBNull, which SQL receives as NULL.
                DataTable dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sql, new SqlParameter[] {
                    new SqlParameter("@TaskId", apt.CustomFields["TaskId"] ?? DBNull.Value),
                    new SqlParameter("@DeviceCode", Convert.ToString(apt.ResourceId)),
                    new SqlParameter("@PlateNo", apt.Subject),
                    new SqlParameter("@Side", apt.Location),
                    new SqlParameter("@SideNote", apt.CustomFields["SideNote"] ?? DBNull.Value),
                    new SqlParameter("@PpNo", apt.CustomFields["PpNo"] ?? DBNull.Value),
                    new SqlParameter("@StartDate", apt.Start),
                    new SqlParameter("@EndDate", apt.End),
                    new SqlParameter("@FinDate", apt.CustomFields["FinDate"] ?? DBNull.Value),
                    new SqlParameter("@Note", apt.Description),
                    new SqlParameter("@LabelId", apt.LabelId) });
                // Returns the first cell of the first row, or null when no rows come back;
                // scheduler_DoubleClick ignores the value.
                return dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
