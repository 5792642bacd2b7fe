using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static ManuManage.Tests.TestUtil;

namespace ManuManage.Tests
{
    // 生产计划 through its own handlers: MP-W1 without plans, MP-W2 with a 排产 and a 未排 batch, MP-W3 with a 未排 batch
    // and a two-step route.
    [Collection("SqlServer")]
    public class ManuPlanTests
    {
        /// <summary>
        /// MP-W1 has no plans yet. MP-P1 has Status 1 and MP-P2 and MP-P3 have Status 0. MP-W3's
        /// route is MP1 (cycle 2) then MP2 (cycle 3).
        /// </summary>
        private const string Seed = @"
INSERT ClientOrder (OrderNo,OrderDate,ClientNo,IsAudit) VALUES ('MP-O1',GETDATE(),'MPC',1)
INSERT Worksheet (WsNo,OrderNo,ProductNo,ProductName,Duedate,Qty,Status) VALUES ('MP-W1','MP-O1','MP-1','晶体甲',DATEADD(d,30,GETDATE()),12,1),
    ('MP-W2','MP-O1','MP-2','晶体乙',DATEADD(d,30,GETDATE()),20,1),('MP-W3','MP-O1','MP-3','晶体丙',DATEADD(d,30,GETDATE()),8,1)
INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,Status,PlanPqty,PlanBqty,Operator) VALUES ('MP-P1','MP-W2',1,10,10,DATEADD(d,20,GETDATE()),1,10,1,1),
    ('MP-P2','MP-W2',2,10,10,DATEADD(d,20,GETDATE()),0,10,1,1),('MP-P3','MP-W3',1,8,8,DATEADD(d,20,GETDATE()),0,8,1,1)
INSERT WorkCentre (WcCode,WcName) VALUES ('MP1','切割'),('MP2','研磨')
INSERT ManuRoute (WsNo,SortId,WcCode,WsStrings,ManuHour,ManuCycle) VALUES ('MP-W3',1,'MP1','',4,2),('MP-W3',2,'MP2','',6,3)";

        private readonly string conn;

        public ManuPlanTests(SqlServerFixture fixture)
        {
            this.conn = fixture.ConnectionString;
            fixture.SignIn(() => Exec(this.conn, Seed));
        }

        [Fact]
        public void TwoAddedBatchesAreSavedWithTheirPlanNumbers()
        {
            // This window adds the two batches and saves, then closes. The second window therefore
            // reads the batches back from the database rather than from this window's table.
            using (ManuPlan form = Open("MP-W1"))
            {
                Click(form, "lbiAppend");
                Click(form, "lbiAppend");
                Click(form, "lbiSave");
                form.Close();
            }
            using (ManuPlan form = Open("MP-W1"))
            {
                // dtManuPlan can hold rows of other sheets, so it is filtered to MP-W1 and ordered
                // by BatchNum.
                DataRow[] rows = Get<DataTable>(form, "dtManuPlan").Select("WsNo='MP-W1'", "BatchNum");
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r["BatchNum"]));
                // Plan numbers read PP-<today as yyyyMMdd>-nnn. If the first batch got …-007, the
                // second must get …-008.
                string prefix = "PP-" + DateTime.Now.ToString("yyyyMMdd") + "-";
                // The first serial is read back instead of assumed, since earlier saves on the
                // same day may already have used numbers.
                int first = int.Parse(((string)rows[0]["PpNo"]).Replace(prefix, ""));
                Assert.Equal(prefix + (first + 1).ToString("000"), rows[1]["PpNo"]);
                // A new batch's PcDate is today plus 28 days. Only the date part is compared.
                Assert.Equal(DateTime.Today.AddDays(28), ((DateTime)rows[0]["PcDate"]).Date);
            }
        }

        [Fact]
        public void RemovingAScheduledBatchAndStoppingAnUnscheduledOneAreRefused()
        {
            using (ManuPlan form = Open("MP-W2"))
            {
                // MP-P1 has Status 1, and removing it must be refused with a 警告 message.
                FocusPlan(form, "MP-P1");
                Assert.Equal("警告", Expect(() => Click(form, "lbiRemove")));
                // MP-P2 has Status 0, and stopping it must be refused the same way.
                FocusPlan(form, "MP-P2");
                Assert.Equal("警告", Expect(() => Click(form, "lbiStateStop")));
                // Both refusals must leave everything untouched: Status still 0, both batches
                // present and no pending changes.
                Assert.Equal(0, Get<GridView>(form, "gvManuPlan").GetFocusedRowCellValue("Status"));
                Assert.Equal(2, Get<DataTable>(form, "dtManuPlan").Select("WsNo='MP-W2'").Length);
                Assert.Null(Get<DataTable>(form, "dtManuPlan").GetChanges());
            }
        }

        [Fact]
        public void AStoppedPlanIsSavedAfterAnotherWorksheetIsFocused()
        {
            using (ManuPlan form = Open("MP-W2"))
            {
                FocusPlan(form, "MP-P1");
                // The confirmation is answered Yes.
                Messages(() => Click(form, "lbiStateStop"), DialogResult.Yes);
                // Moving to another worksheet before saving must not drop the pending stop. The
                // database must then hold Status 3.
                FocusSheet(form, "MP-W1");
                Click(form, "lbiSave");
            }
            Assert.Equal(3, Query(this.conn, "SELECT Status FROM ManuPlan WHERE PpNo='MP-P1'").Rows[0][0]);
        }

        [Fact]
        public void AFailedSaveLeavesTheDatabaseAndKeepsTheChangesForTheNextSave()
        {
            // This form is not in a using block, because it has to outlive the failed save. It is
            // closed by hand at the end.
            ManuPlan form = Open("MP-W2");
            GridView plans = Get<GridView>(form, "gvManuPlan");
            FocusPlan(form, "MP-P2");
            plans.SetFocusedRowCellValue("Memo", "改");
            Click(form, "lbiAppend");
            object batch = plans.GetFocusedRowCellValue("BatchNum");
            // The second pending change is an added row with its BatchNum emptied. The original
            // value is kept for the retry.
            plans.SetFocusedRowCellValue("BatchNum", DBNull.Value);
            // Another user takes the number this window would give next.
            string taken = Get<string>(form, "SheetPrefix") + Get<int>(form, "SheetSn").ToString("000");
            Exec(this.conn, "INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,PlanPqty,PlanBqty) VALUES (@p0,'MP-W3',9,1,1,GETDATE(),1,1)", taken);

            Assert.Equal("错误", Expect(() => Click(form, "lbiSave")));
            // The failed save must write nothing: the Memo is still null and MP-W2 still has two
            // rows. Both changes, the edit and the addition, must stay pending.
            Assert.Equal(DBNull.Value, Query(this.conn, "SELECT Memo FROM ManuPlan WHERE PpNo='MP-P2'").Rows[0][0]);
            Assert.Equal(2, Query(this.conn, "SELECT PpNo FROM ManuPlan WHERE WsNo='MP-W2'").Rows.Count);
            Assert.Equal(2, Get<DataTable>(form, "dtManuPlan").GetChanges().Rows.Count);
            // Closing with pending changes asks first. Answering No keeps the window and its
            // changes.
            Assert.Equal(new[] { "数据已作更改且尚未保存，是否退出？" }, Messages(() => form.Close(), DialogResult.No));

            // The retry must succeed with BatchNum restored, even though the taken number is still
            // in the table.
            plans.SetFocusedRowCellValue("BatchNum", batch);
            Assert.Null(Expect(() => Click(form, "lbiSave")));
            Assert.Equal(3, Query(this.conn, "SELECT PpNo FROM ManuPlan WHERE WsNo='MP-W2'").Rows.Count);
            Assert.Equal("改", Query(this.conn, "SELECT Memo FROM ManuPlan WHERE PpNo='MP-P2'").Rows[0][0]);
            form.Close();
        }

        [Fact]
        public void TheScheduleSavedByTheEditorIsWhatPlanTraceShows()
        {
            using (ManuPlan form = Open("MP-W3"))
            {
                FocusPlan(form, "MP-P3");
                // The editor is answered OK ahead of the click that opens it.
                Answer<ScheduleEditor>(Ok);
                Click(form, "lbiSimulate");
                Assert.Equal(1, Get<GridView>(form, "gvManuPlan").GetFocusedRowCellValue("Status"));
                Click(form, "lbiSave");
            }
            using (PlanTrace trace = new PlanTrace())
            {
                trace.Show();
                Application.DoEvents();
                Call(trace, "bbiUncompleted_ItemClick");
                Focus(Get<GridView>(trace, "gvManuPlan"), "PpNo", "MP-P3");
                // dtManuSchedule holds the steps of the plan focused in the trace window.
                DataRow[] steps = Get<DataTable>(trace, "dtManuSchedule").Select();
                Assert.Equal(new[] { "MP1", "MP2" }, steps.Select(r => (string)r["WcCode"]));
                // Each step takes its ManuCycle in days and starts the day after the previous step
                // ends. MP1 (cycle 2) covers days 0–1 and MP2 (cycle 3) covers days 2–4.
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
                Call(form, "gvWorksheet_DoubleClick");
                WorksheetInfo info = Application.OpenForms.OfType<WorksheetInfo>().Single();
                Assert.Equal("加工单 - 生产计划", info.Text);
                Assert.Equal("MP-W1", info.Controls["txtWsNo"].Text);
                Assert.Equal("晶体甲", info.Controls["txtProductName"].Text);
                Assert.Equal("MPC", info.Controls["txtClientNo"].Text);
                FocusSheet(form, "MP-W2");
                Call(form, "gvWorksheet_DoubleClick");
                // A second double click must reuse the open WorksheetInfo and load the newly
                // focused sheet into it.
                Assert.Same(info, Application.OpenForms.OfType<WorksheetInfo>().Single());
                Assert.Equal("晶体乙", info.Controls["txtProductName"].Text);
                info.Close();
            }
        }

        // The plan window, shown, with the worksheet focused.
        private static ManuPlan Open(string wsNo)
        {
            ManuPlan form = (ManuPlan)PMModules.CreateManuPlanForm();
            // DoEvents runs the messages queued by Show before a row is focused.
            form.Show();
            Application.DoEvents();
            FocusSheet(form, wsNo);
            return form;
        }

        private static void FocusSheet(ManuPlan form, string wsNo)
        {
            Focus(Get<GridView>(form, "gvWorksheet"), "WsNo", wsNo);
        }

        private static void FocusPlan(ManuPlan form, string ppNo)
        {
            Focus(Get<GridView>(form, "gvManuPlan"), "PpNo", ppNo);
        }
    }
}
