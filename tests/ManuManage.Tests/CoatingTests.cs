using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using Xunit;
using static ManuManage.Tests.TestUtil;

namespace ManuManage.Tests
{
    // 镀膜调度 through CoatingTaskEditor's own handlers: machines CT1, CT2; plan CT-P1 in production with master plate
    // CT-B1 and plate CT-B2 (sides S1 AR@1064nm, S2 HR@532nm); a task of CT-B1 on S3.
    [Collection("SqlServer")]
    public class CoatingTests
    {
        /// <summary>
        /// CT-B1 is the master plate and CT-B2 is not. The tests expect label 4 for a master
        /// plate's task and 9 for any other plate's. The worksheet's Side1 and Side2 give the side
        /// notes the editor fills in for S1 and S2.
        /// </summary>
        private const string Seed = @"
INSERT CoatingMac (DeviceCode,DeviceName) VALUES ('CT1','1号镀膜机'),('CT2','2号镀膜机')
INSERT Worksheet (WsNo,OrderNo,ProductNo,ProductName,Duedate,Qty,Status,Side1,Side2) VALUES ('CT-W1','CT-O1','CT','晶体',GETDATE(),10,1,'AR@1064nm','HR@532nm')
INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,Status,PlanPqty,PlanBqty) VALUES ('CT-P1','CT-W1',1,10,10,GETDATE(),2,10,2)
INSERT BreakPlate (PpNo,PlateNo,IsMaster,Qty) VALUES ('CT-P1','CT-B1',1,5),('CT-P1','CT-B2',0,5)
INSERT CoatingTask (DeviceCode,PlateNo,Side,SideNote,PpNo,StartDate,EndDate,Note,LabelId) VALUES ('CT1','CT-B1','S3','','CT-P1',GETDATE(),GETDATE(),'',4)";

        private readonly string conn;

        public CoatingTests(SqlServerFixture fixture)
        {
            this.conn = fixture.ConnectionString;
            // xUnit makes a new instance for each test, so the seed runs again before every test,
            // under the signed-in user.
            fixture.SignIn(() => Exec(this.conn, Seed));
        }

        [Fact]
        public void ANewTaskReachesTheStorageAndTheDatabase()
        {
            using (CoatingDispatch form = Open())
            {
                SchedulerControl sc = Scheduler(form);
                // The selected interval becomes the new task's start, which is checked below as
                // tomorrow.
                sc.SelectedInterval = new TimeInterval(DateTime.Today.AddDays(1), DateTime.Today.AddDays(2));
                // The editor's steps are given before the double click, because it is the double
                // click that opens the editor.
                Answer<CoatingTaskEditor>(ed =>
                {
                    Plate(ed, "CT-B2");
                    Get<ComboBoxEdit>(ed, "cbSide").EditValue = "S2";
                    // Choosing S2 copies the worksheet's Side2 note into the side note box.
                    Assert.Equal("HR@532nm", Get<TextEdit>(ed, "txtSideNote").Text);
                    Call(ed, "btnConfirm_Click");
                });
                Call(form, "scheduler_DoubleClick");
                Appointment apt = sc.Storage.Appointments.Items.Single(a => a.Subject == "CT-B2");
                // CT-B2 is not a master plate, so it gets label 9. The same values must also reach
                // the CoatingTask row.
                Assert.Equal(new object[] { "CT1", "S2", 9, "CT-P1", DateTime.Today.AddDays(1) }, new object[] { apt.ResourceId, apt.Location, apt.LabelId, apt.CustomFields["PpNo"], apt.Start });
                DataRow row = this.Task("CT-B2", "S2");
                Assert.Equal(new object[] { "CT1", "CT-P1", 9, "HR@532nm" }, new object[] { row["DeviceCode"], row["PpNo"], row["LabelId"], row["SideNote"] });
            }
        }

        [Fact]
        public void TheSamePlateAndSideTwiceIsRefused()
        {
            using (CoatingDispatch form = Open())
            using (CoatingTaskEditor ed = Editor(form))
            {
                // Typed and added without leaving the box: the master label still comes from the plate.
                Get<TextEdit>(ed, "txtPlateNo").Text = "CT-B1";
                Call(ed, "btnAppend_Click");
                // No side was chosen, so the task is added on S1.
                Assert.Equal(4, Scheduler(form).Storage.Appointments.Items.Single(a => a.Subject == "CT-B1" && a.Location == "S1").LabelId);
                Plate(ed, "CT-B1");
                // This time the plate goes through its Leave handler before the same plate and
                // side are added again.
                Assert.Equal(new[] { "[盘号]、[镀面]已存在！" }, Messages(() => Call(ed, "btnAppend_Click")));
                // SingleOrDefault also fails if the refused append wrote a second row.
                Assert.NotNull(this.Task("CT-B1", "S1"));
            }
        }

        [Fact]
        public void AStartAfterTheEndIsRefused()
        {
            using (CoatingDispatch form = Open())
            using (CoatingTaskEditor ed = Editor(form))
            {
                Plate(ed, "CT-B2");
                Get<ComboBoxEdit>(ed, "cbSide").EditValue = "S4";
                Get<DateEdit>(ed, "deBeginDate").EditValue = DateTime.Today.AddDays(3);
                Get<DateEdit>(ed, "deEndDate").EditValue = DateTime.Today.AddDays(2);
                Assert.Equal(new[] { "[开始日期]不能大于[结束日期]！" }, Messages(() => Call(ed, "btnConfirm_Click")));
                // A refused confirm keeps the editor open.
                Assert.True(ed.Visible);
                Assert.Null(this.Task("CT-B2", "S4"));
            }
        }

        [Fact]
        public void AnUnknownPlateIsRefused()
        {
            using (CoatingDispatch form = Open())
            using (CoatingTaskEditor ed = Editor(form))
            {
                Get<TextEdit>(ed, "txtPlateNo").Text = "CT-X";
                // The same message comes twice: once on leaving the plate box and once more on
                // confirm.
                Assert.Equal(new[] { "[盘号]内容不合法！", "[盘号]内容不合法！" }, Messages(() =>
                {
                    Call(ed, "txtPlateNo_Leave");
                    Call(ed, "btnConfirm_Click");
                }));
                Assert.Null(this.Task("CT-X", "S1"));
            }
        }

        [Fact]
        public void AnEditChangesTheStoredTask()
        {
            using (CoatingDispatch form = Open())
            {
                SchedulerControl sc = Scheduler(form);
                // With an appointment selected, the double click opens the editor on that task
                // instead of on a new one.
                sc.SelectedAppointments.Add(sc.Storage.Appointments.Items.Single(a => a.Subject == "CT-B1" && a.Location == "S3"));
                Answer<CoatingTaskEditor>(ed =>
                {
                    Get<DevExpress.XtraScheduler.UI.AppointmentResourceEdit>(ed, "areStoveNo").EditValue = "CT2";
                    Get<DateEdit>(ed, "deFinDate").EditValue = DateTime.Today;
                    Get<TextEdit>(ed, "txtNote").Text = "改到2号机";
                    Call(ed, "btnConfirm_Click");
                });
                Call(form, "scheduler_DoubleClick");
                DataRow row = this.Task("CT-B1", "S3");
                Assert.Equal(new object[] { "CT2", DateTime.Today, "改到2号机" }, new object[] { row["DeviceCode"], row["FinDate"], row["Note"] });
            }
        }

        private DataRow Task(string plate, string side)
        {
            return Query(this.conn, "SELECT * FROM CoatingTask WHERE PlateNo=@p0 AND Side=@p1", plate, side).Rows.Cast<DataRow>().SingleOrDefault();
        }

        private static CoatingDispatch Open()
        {
            CoatingDispatch form = new CoatingDispatch();
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static SchedulerControl Scheduler(CoatingDispatch form)
        {
            return (SchedulerControl)form.Controls.Find("scheduler", false)[0];
        }

        // A new-task editor on the first machine and today, as a double click on an empty day opens it.
        private static CoatingTaskEditor Editor(CoatingDispatch form)
        {
            CoatingTaskEditor ed = new CoatingTaskEditor(form, Scheduler(form), null);
            ed.IsNew = true;
            ed.DeviceCode = "CT1";
            ed.Show();
            Application.DoEvents();
            return ed;
        }

        // Types the plate and leaves the field.
        private static void Plate(CoatingTaskEditor ed, string plate)
        {
            Get<TextEdit>(ed, "txtPlateNo").Text = plate;
            Call(ed, "txtPlateNo_Leave");
        }
    }
}
