using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace ManuManage.Tests
{
    // 生产计划 through its own handlers: MP-W1 without plans, MP-W2 with a 排产 and a 未排 batch, MP-W3 with a 未排 batch
    // and a two-step route.
    [Collection("SqlServer")]
    public class ManuPlanTests
    {
        private const string Seed = @"
INSERT ClientOrder (OrderNo,OrderDate,ClientNo,IsAudit) VALUES ('MP-O1',GETDATE(),'MPC',1)
INSERT Worksheet (WsNo,OrderNo,ProductNo,ProductName,Duedate,Qty,Status) VALUES ('MP-W1','MP-O1','MP-1','晶体甲',DATEADD(d,30,GETDATE()),12,1),
    ('MP-W2','MP-O1','MP-2','晶体乙',DATEADD(d,30,GETDATE()),20,1),('MP-W3','MP-O1','MP-3','晶体丙',DATEADD(d,30,GETDATE()),8,1)
INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,Status,PlanPqty,PlanBqty,Operator) VALUES ('MP-P1','MP-W2',1,10,10,DATEADD(d,20,GETDATE()),1,10,1,1),
    ('MP-P2','MP-W2',2,10,10,DATEADD(d,20,GETDATE()),0,10,1,1),('MP-P3','MP-W3',1,8,8,DATEADD(d,20,GETDATE()),0,8,1,1)
INSERT WorkCentre (WcCode,WcName) VALUES ('MP1','切割'),('MP2','研磨')
INSERT ManuRoute (WsNo,SortId,WcCode,WsStrings,ManuHour,ManuCycle) VALUES ('MP-W3',1,'MP1','',4,2),('MP-W3',2,'MP2','',6,3)";

        private static bool seeded;
        private readonly string conn;

        public ManuPlanTests(SqlServerFixture fixture)
        {
            this.conn = fixture.ConnectionString;
            PMModules.DbConnectionString = this.conn;
            UserCensor censor = new UserCensor();
            censor.Login("admin", "admin");
            PMModules.Censor = censor;
            if (!seeded)
            {
                PMModules.Initialize();
                SqlHelper.ExecuteNonQuery(this.conn, CommandType.Text, Seed, null);
                seeded = true;
            }
        }

        [Fact]
        public void TwoAddedBatchesAreSavedWithTheirPlanNumbers()
        {
            using (ManuPlan form = Open("MP-W1"))
            {
                Click(form, "lbiAppend");
                Click(form, "lbiAppend");
                Click(form, "lbiSave");
                form.Close();
            }
            using (ManuPlan form = Open("MP-W1"))
            {
                DataRow[] rows = Get<DataTable>(form, "dtManuPlan").Select("WsNo='MP-W1'", "BatchNum");
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r["BatchNum"]));
                string prefix = "PP-" + DateTime.Now.ToString("yyyyMMdd") + "-";
                int first = int.Parse(((string)rows[0]["PpNo"]).Replace(prefix, ""));
                Assert.Equal(prefix + (first + 1).ToString("000"), rows[1]["PpNo"]);
                Assert.Equal(DateTime.Today.AddDays(28), ((DateTime)rows[0]["PcDate"]).Date);
            }
        }

        [Fact]
        public void RemovingAScheduledBatchAndStoppingAnUnscheduledOneAreRefused()
        {
            using (ManuPlan form = Open("MP-W2"))
            {
                FocusPlan(form, "MP-P1");
                Assert.Equal("警告", Expect(() => Click(form, "lbiRemove")));
                FocusPlan(form, "MP-P2");
                Assert.Equal("警告", Expect(() => Click(form, "lbiStateStop")));
                Assert.Equal(0, Get<GridView>(form, "gvManuPlan").GetFocusedRowCellValue("Status"));
                Assert.Equal(2, Get<DataTable>(form, "dtManuPlan").Select("WsNo='MP-W2'").Length);
                Assert.Null(Get<DataTable>(form, "dtManuPlan").GetChanges());
            }
        }

        [Fact]
        public void AFailedSaveLeavesTheDatabaseAndKeepsTheChanges()
        {
            ManuPlan form = Open("MP-W2");
            FocusPlan(form, "MP-P2");
            Get<GridView>(form, "gvManuPlan").SetFocusedRowCellValue("Memo", "改");
            Click(form, "lbiAppend");
            // Another user takes the number this window gives next.
            string taken = Get<string>(form, "SheetPrefix") + Get<int>(form, "SheetSn").ToString("000");
            SqlHelper.ExecuteNonQuery(this.conn, CommandType.Text, "INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,PlanPqty,PlanBqty) VALUES (@PpNo,'MP-W3',9,1,1,GETDATE(),1,1)",
                new[] { new System.Data.SqlClient.SqlParameter("@PpNo", taken) });

            Assert.Equal("错误", Expect(() => Click(form, "lbiSave")));
            Assert.Equal(DBNull.Value, SqlHelper.ExecuteDataTable(this.conn, CommandType.Text, "SELECT Memo FROM ManuPlan WHERE PpNo='MP-P2'", null).Rows[0][0]);
            Assert.Equal(2, SqlHelper.ExecuteDataTable(this.conn, CommandType.Text, "SELECT PpNo FROM ManuPlan WHERE WsNo='MP-W2'", null).Rows.Count);
            Assert.Equal(2, Get<DataTable>(form, "dtManuPlan").GetChanges().Rows.Count);
            Assert.Equal("生产计划", Expect(() => form.Close()));
        }

        [Fact]
        public void TheScheduleSavedByTheEditorIsWhatPlanTraceShows()
        {
            using (ManuPlan form = Open("MP-W3"))
            {
                FocusPlan(form, "MP-P3");
                Answer<ScheduleEditor>(editor => ((IButtonControl)editor.Controls.Find("btnOK", true)[0]).PerformClick());
                Click(form, "lbiSimulate");
                Assert.Equal(1, Get<GridView>(form, "gvManuPlan").GetFocusedRowCellValue("Status"));
                Click(form, "lbiSave");
            }
            using (PlanTrace trace = new PlanTrace())
            {
                trace.Show();
                Application.DoEvents();
                typeof(PlanTrace).GetMethod("bbiUncompleted_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(trace, new object[] { null, null });
                GridView plans = Get<GridView>(trace, "gvManuPlan");
                plans.FocusedRowHandle = Enumerable.Range(0, plans.RowCount).First(h => (string)plans.GetRowCellValue(h, "PpNo") == "MP-P3");
                DataRow[] steps = Get<DataTable>(trace, "dtManuSchedule").Select();
                Assert.Equal(new[] { "MP1", "MP2" }, steps.Select(r => (string)r["WcCode"]));
                Assert.Equal(new[] { DateTime.Today, DateTime.Today.AddDays(2) }, steps.Select(r => (DateTime)r["BeginDate"]));
                Assert.Equal(new[] { DateTime.Today.AddDays(1), DateTime.Today.AddDays(4) }, steps.Select(r => (DateTime)r["EndDate"]));
            }
        }

        [Fact]
        public void WorksheetInfoShowsTheWorksheetItWasGiven()
        {
            // No main window here: the worksheet window is owned by the plan window (a main window of an earlier test is gone).
            typeof(PMModules).GetField("mainForm", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            using (ManuPlan form = Open("MP-W1"))
            {
                typeof(ManuPlan).GetMethod("gvWorksheet_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                WorksheetInfo info = Application.OpenForms.OfType<WorksheetInfo>().Single();
                Assert.Equal("加工单 - 生产计划", info.Text);
                Assert.Equal("MP-W1", info.Controls["txtWsNo"].Text);
                Assert.Equal("晶体甲", info.Controls["txtProductName"].Text);
                Assert.Equal("MPC", info.Controls["txtClientNo"].Text);
                FocusSheet(form, "MP-W2");
                typeof(ManuPlan).GetMethod("gvWorksheet_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                Assert.Same(info, Application.OpenForms.OfType<WorksheetInfo>().Single());
                Assert.Equal("晶体乙", info.Controls["txtProductName"].Text);
                info.Close();
            }
        }

        // The plan window, shown, with the worksheet focused.
        private static ManuPlan Open(string wsNo)
        {
            ManuPlan form = (ManuPlan)PMModules.CreateManuPlanForm();
            form.Show();
            Application.DoEvents();
            FocusSheet(form, wsNo);
            return form;
        }

        private static void FocusSheet(ManuPlan form, string wsNo)
        {
            GridView view = Get<GridView>(form, "gvWorksheet");
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => view.GetRowCellDisplayText(h, "WsNo") == wsNo);
        }

        private static void FocusPlan(ManuPlan form, string ppNo)
        {
            GridView view = Get<GridView>(form, "gvManuPlan");
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => view.GetRowCellDisplayText(h, "PpNo") == ppNo);
        }

        private static T Get<T>(Form form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Clicks the toolbar item as the bar manager does.
        private static void Click(ManuPlan form, string item)
        {
            BarItem barItem = Get<BarItem>(form, item);
            typeof(ManuPlan).GetMethod("barManager1_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new ItemClickEventArgs(barItem, null) });
            Application.DoEvents();
        }

        // Runs action, closing the message box it shows; returns the box's caption (null when none showed).
        private static string Expect(Action action)
        {
            string caption = null;
            using (Answer<Form>(box =>
            {
                caption = box.Text;
                box.Close();
            }))
            {
                action();
            }
            return caption;
        }

        // Runs answer on the first modal window of type T as soon as it shows.
        private static Timer Answer<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dialog == null) return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
            return timer;
        }
    }
}
