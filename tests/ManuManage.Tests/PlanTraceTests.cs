/*
 * Drives the 计划追踪 window PlanTrace through its handlers against plans seeded for each test. It
 * checks the plan list, the per-plate delay table and the schedule footer. The schedule, calendar
 * and plate movements are pinned to a fixed Thursday so that workday counts are known, while plan
 * dates stay relative to GETDATE(). Open creates the form through PMModules and runs 查找, so each
 * test starts from the listed plans; Focus then loads one plan's details.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static ManuManage.Tests.TestUtil;

namespace ManuManage.Tests
{
    // 计划追踪 through its own handlers: PT-P1 (排产, overdue) has two steps at PT1, Thursday 2041-03-07 to Friday 03-08
    // (work cycle 2) and Monday 03-11 to Thursday 03-14; plate PT-B1 was received on the Thursday, PT-B2 on the Friday,
    // both finished on the Monday. PT-P2 is 在产, PT-P9 完成.
    [Collection("SqlServer")]
    public class PlanTraceTests
    {
        private readonly string conn;

        public PlanTraceTests(SqlServerFixture fixture)
        {
            this.conn = fixture.ConnectionString;
            // Seed is handed to the fixture's SignIn as a callback, as in ManuTraceTests.
            fixture.SignIn(this.Seed);
        }

        private void Seed()
        {
            DateTime thu = new DateTime(2041, 3, 7);
            Exec(this.conn, @"INSERT ClientOrder (OrderNo,OrderDate,ClientNo,IsAudit) VALUES ('PT-O1',GETDATE(),'PTC',1)
INSERT Worksheet (WsNo,OrderNo,ProductNo,ProductName,Duedate,Qty,Status) VALUES ('PT-W1','PT-O1','PT','晶体',DATEADD(d,30,GETDATE()),30,1)
INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,Status,PlanPqty,PlanBqty,Operator) VALUES ('PT-P1','PT-W1',1,10,10,DATEADD(d,-1,GETDATE()),1,10,2,1),
    ('PT-P2','PT-W1',2,10,10,DATEADD(d,20,GETDATE()),2,10,1,1),('PT-P9','PT-W1',3,10,10,DATEADD(d,-5,GETDATE()),9,10,1,1)
INSERT WorkCentre (WcCode,WcName,IsQc) VALUES ('PT0','计划',0),('PT1','切割',0)");
            // Eight days from the Thursday; i = 2 and 3 are the Saturday and Sunday, stored as
            // non-workdays, so the workdays are Thursday, Friday, then Monday to Thursday.
            for (int i = 0; i < 8; i++)
            {
                Exec(this.conn, "INSERT Calendar (CalDate,IsWorkday) VALUES (@p0,@p1)", thu.AddDays(i), i != 2 && i != 3);
            }
            // Step 1 runs Thursday to Friday with WorkCycle 2, and step 2 runs Monday to the next
            // Thursday with WorkCycle 4. Their ManuHour of 4 and 6 make the footer's 10.
            Exec(this.conn, "INSERT ManuSchedule (PpNo,WcCode,BeginDate,EndDate,ManuHour,ManuCycle,WorkCycle) VALUES ('PT-P1','PT1',@p0,@p1,4,2,2),('PT-P1','PT1',@p2,@p3,6,4,4)",
                thu, thu.AddDays(1), thu.AddDays(4), thu.AddDays(7));
            // The first step's identity, so that both plates' receipts point at step 1.
            object schId = Query(this.conn, "SELECT MIN(SchId) FROM ManuSchedule WHERE PpNo='PT-P1'").Rows[0][0];
            // @p0 to @p2 are the Thursday, Friday and Monday; @p3 is the step-1 SchId read above.
            Exec(this.conn, @"INSERT ManuDisplace_m (MdNo,SWcCode,SendDate) VALUES ('PT-M1','PT0',@p0)
INSERT ManuDisplace_d (MdNo,IWcCode,PpNo,PlateNo,SchId,InceptDate,SendQty,IsComp,IsConfirm,InceptQty) VALUES ('PT-M1','PT1','PT-P1','PT-B1',@p3,@p0,5,1,1,5),
    ('PT-M1','PT1','PT-P1','PT-B2',@p3,@p1,5,1,1,5)
INSERT ManuDispatch_m (DispNo,WcCode,PlateNo,MdDate,FactFinish) VALUES ('PT-D1','PT1','PT-B1',@p0,@p2),('PT-D2','PT1','PT-B2',@p1,@p2)",
                thu, thu.AddDays(1), thu.AddDays(4), schId);
        }

        [Fact]
        public void FindListsThePlansInWorkAndMarksTheOverdueOne()
        {
            using (PlanTrace form = Open())
            {
                // PT-P1's PcDate was yesterday and PT-P2's is in 20 days; PT-P9 has status 9 and
                // is not listed.
                Assert.Equal(true, Row(form, "PT-P1")["IsDelay"]);
                Assert.Equal(false, Row(form, "PT-P2")["IsDelay"]);
                Assert.DoesNotContain("PT-P9", Plans(form));
            }
        }

        [Fact]
        public void AStepPastItsWorkCycleOnTheCalendarIsDelayed()
        {
            using (PlanTrace form = Open())
            {
                Focus(form, "PT-P1");
                // Against step 1's WorkCycle of 2, PT-B1's three workdays exceed the cycle while
                // PT-B2's two stay within it.
                DataTable delay = Get<DataTable>(form, "dtManuDelay");
                // Both finished after the step's end: PT-B1 took Thursday, Friday and Monday, PT-B2 only Friday and Monday.
                Assert.Equal(true, delay.Select("PlateNo='PT-B1'").Single()["IsDelay"]);
                Assert.Equal(false, delay.Select("PlateNo='PT-B2'").Single()["IsDelay"]);
            }
        }

        [Fact]
        public void TheScheduleFooterShowsTheWholeCycle()
        {
            using (PlanTrace form = Open())
            {
                Focus(form, "PT-P1");
                GridView schedule = Get<GridView>(form, "gvManuSchedule");
                // Thursday to the next Thursday is 8 days, while the steps' own ManuDays add up to 6.
                Assert.Equal("8", Footer(schedule, "ManuDays"));
                // The 4 and 6 hours of the two steps.
                Assert.Equal("10", Footer(schedule, "ManuHour"));
                Focus(form, "PT-P2");
                // PT-P2 has no schedule rows, so its footer shows 0.
                Assert.Equal("0", Footer(schedule, "ManuDays"));
            }
        }

        [Fact]
        public void AFavouritePlanIsListedUntilRemoved()
        {
            using (PlanTrace form = Open())
            {
                Focus(form, "PT-P2");
                Call(form, "bbiAddFavitor_ItemClick");
                Assert.Equal(true, Row(form, "PT-P2")["IsFav"]);
                // Choosing PT-P2 as the favourite narrows the list to it.
                Assert.Equal(new[] { "PT-P2" }, ChooseFavourites(form, "PT-P2"));
                Assert.Equal(new[] { "PT-P2" }, Plans(form));

                Call(form, "bbiRemoveFavitor_ItemClick");
                Assert.Equal(false, Row(form, "PT-P2")["IsFav"]);
                Assert.Empty(ChooseFavourites(form));
                // After removal no favourite is left to choose, but the list stays narrowed to
                // PT-P2.
                Assert.Equal(new[] { "PT-P2" }, Plans(form));
            }
        }

        // The window, shown, after a click on 查找.
        private static PlanTrace Open()
        {
            // Created through PMModules rather than with new, then clicked on 查找 so the plans are
            // listed before any test reads them.
            PlanTrace form = (PlanTrace)PMModules.CreatePlanTraceForm();
            form.Show();
            Application.DoEvents();
            ToolStripItem find = All(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "查找");
            ((ToolStripSplitButton)find).PerformButtonClick();
            return form;
        }

        private static string[] Plans(PlanTrace form)
        {
            return Get<DataTable>(form, "dtManuPlan").Rows.Cast<DataRow>().Select(r => (string)r["PpNo"]).ToArray();
        }

        private static DataRow Row(PlanTrace form, string ppNo)
        {
            // Single also asserts that the plan is listed exactly once.
            return Get<DataTable>(form, "dtManuPlan").Select("PpNo='" + ppNo + "'").Single();
        }

        private static void Focus(PlanTrace form, string ppNo)
        {
            // Qualified for the same reason as in ManuTraceTests: the local Focus hides the
            // imported one.
            TestUtil.Focus(Get<GridView>(form, "gvManuPlan"), "PpNo", ppNo);
        }

        private static string Footer(GridView view, string field)
        {
            GridSummaryItem item = view.Columns[field].SummaryItem;
            // Formats the summary value as the grid footer displays it, which gives strings such
            // as "8".
            return item.GetDisplayText(item.SummaryValue);
        }
    }
}
