/*
 * Drives the 生产追踪 window ManuTrace against seeded rows. Each test opens the form, fires its
 * toolbar handlers by name, and checks the DataTables and grid views behind it. Open shows the
 * form and pumps messages before any handler is called. The Sheets, Row and Focus helpers read or
 * move the worksheet list. A sheet must first be listed, by 查找 or bbiUncompleted_ItemClick,
 * because Focus looks it up in the grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static ManuManage.Tests.TestUtil;

namespace ManuManage.Tests
{
    // 生产追踪 through its own handlers: open sheets MT-W1 (overdue, client MTA) and MT-W2 (a plan with schedule, QC
    // and route, client MTB), finished sheets MT-W3 (MTA) and MT-W4 (MTB).
    [Collection("SqlServer")]
    public class ManuTraceTests
    {
        /// <summary>
        /// Dates are relative to GETDATE(), so the overdue and future cases hold whenever the tests
        /// run. Status 9 marks MT-W3 and MT-W4 as finished, and MT-QC1 holds 3 pieces at level 0
        /// and 1 at level 6.
        /// </summary>
        private const string Seed = @"
INSERT ClientOrder (OrderNo,OrderDate,ClientNo,IsAudit) VALUES ('MT-O1',DATEADD(d,-20,GETDATE()),'MTA',1),('MT-O2',DATEADD(d,-10,GETDATE()),'MTB',1)
INSERT Worksheet (WsNo,OrderNo,ProductNo,ProductName,Duedate,Qty,Status) VALUES ('MT-W1','MT-O1','MT','晶体',DATEADD(d,-3,GETDATE()),10,1),
    ('MT-W2','MT-O2','MT','晶体',DATEADD(d,30,GETDATE()),20,1),('MT-W3','MT-O1','MT','晶体',DATEADD(d,-9,GETDATE()),5,9),
    ('MT-W4','MT-O2','MT','晶体',DATEADD(d,-8,GETDATE()),5,9)
INSERT WorkCentre (WcCode,WcName,IsQc) VALUES ('MT1','切割',0),('MTQ','品检',1)
INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,Status,PlanPqty,PlanBqty,Operator) VALUES ('MT-P1','MT-W2',1,20,20,DATEADD(d,25,GETDATE()),2,20,2,1)
INSERT ManuSchedule (PpNo,WcCode,WsStrings,BeginDate,EndDate,ManuHour,ManuCycle) VALUES ('MT-P1','MT1','1',GETDATE(),DATEADD(d,2,GETDATE()),4,2),
    ('MT-P1','MTQ','5',DATEADD(d,3,GETDATE()),DATEADD(d,4,GETDATE()),2,1)
INSERT ManuRoute (WsNo,SortId,WcCode,ManuHour,ManuCycle) VALUES ('MT-W2',1,'MT1',4,2),('MT-W2',2,'MTQ',2,1)
INSERT ProductQc_m (QcNo,PpNo,PlateNo,QcDate,IsComp,IsAudit) VALUES ('MT-QC1','MT-P1','MT-B1',GETDATE(),1,1)
INSERT ProductQc_d (QcNo,[Level],Qty) VALUES ('MT-QC1',0,3),('MT-QC1',6,1)";

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test; the seed is
        /// handed to the fixture's SignIn as a callback rather than executed here.
        /// </summary>
        public ManuTraceTests(SqlServerFixture fixture)
        {
            fixture.SignIn(() => Exec(fixture.ConnectionString, Seed));
        }

        [Fact]
        public void FindListsUnfinishedSheetsAndMarksTheOverdueOne()
        {
            using (ManuTrace form = Open())
            {
                // Clicks the button part of the 查找 split button instead of opening its drop-down;
                // First throws if no toolbar item carries that text.
                ToolStripItem find = All(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "查找");
                ((ToolStripSplitButton)find).PerformButtonClick();
                // MT-W1 was due 3 days ago and MT-W2 is due in 30, so only the first is flagged.
                Assert.Equal(true, Row(form, "MT-W1")["IsDelay"]);
                Assert.Equal(false, Row(form, "MT-W2")["IsDelay"]);
                // MT-W3 has status 9, so the unfinished list leaves it out.
                Assert.DoesNotContain("MT-W3", Sheets(form));
                Assert.True(Get<GridView>(form, "gvWorksheet").Columns["IsDelay"].Visible);
            }
        }

        [Fact]
        public void AFavouriteIsListedUntilRemoved()
        {
            using (ManuTrace form = Open())
            {
                // The sheet has to be in the list before Focus can find it in the grid.
                Call(form, "bbiUncompleted_ItemClick");
                Focus(form, "MT-W2");
                Call(form, "bbiAddFavitor_ItemClick");
                Assert.Equal(true, Row(form, "MT-W2")["IsFav"]);
                Assert.Contains("MT-W2", ChooseFavourites(form, "MT-W2"));
                Assert.Equal(new[] { "MT-W2" }, Sheets(form));

                Call(form, "bbiRemoveFavitor_ItemClick");
                Assert.Equal(false, Row(form, "MT-W2")["IsFav"]);
                Assert.DoesNotContain("MT-W2", ChooseFavourites(form));
            }
        }

        [Fact]
        public void NoFavouriteChosenLeavesTheList()
        {
            using (ManuTrace form = Open())
            {
                Call(form, "bbiUncompleted_ItemClick");
                string[] before = Sheets(form);
                ChooseFavourites(form);
                Assert.Equal(before, Sheets(form));
            }
        }

        [Fact]
        public void CompletedSearchKeepsToTheClient()
        {
            using (ManuTrace form = Open())
            {
                // The answer for the ManuTraceFind dialog is registered before the handler that
                // opens it runs; it fills in client MTA and confirms.
                Answer<ManuTraceFind>(f =>
                {
                    f.txtClientNo.Text = "MTA";
                    Ok(f);
                });
                Call(form, "bbiCompleted_ItemClick");
                // MT-W4 is also finished but hangs off MT-O2 of client MTB, so every listed row
                // must carry MTA.
                Assert.Contains("MT-W3", Sheets(form));
                Assert.All(Get<DataTable>(form, "dtWorksheet").Rows.Cast<DataRow>(), r => Assert.Equal("MTA", r["ClientNo"]));
            }
        }

        [Fact]
        public void FocusingASheetShowsItsPlansScheduleAndRoute()
        {
            using (ManuTrace form = Open())
            {
                Call(form, "bbiUncompleted_ItemClick");
                Focus(form, "MT-W2");
                Assert.Equal(new[] { "MT-P1" }, Get<DataTable>(form, "dtManuPlan").Rows.Cast<DataRow>().Select(r => r["PpNo"]));
                GridView schedule = Get<GridView>(form, "gvManuSchedule");
                Assert.Equal(2, schedule.RowCount);
                // Row 1 is the second schedule step, at MTQ, the work centre seeded with IsQc 1.
                Assert.Equal(true, schedule.GetRowCellValue(1, "IsQc"));
                // The route comes back in SortId order: MT1 at 1, MTQ at 2.
                Assert.Equal(new[] { "MT1", "MTQ" }, Get<DataTable>(form, "dtManuRoute").Rows.Cast<DataRow>().Select(r => r["WcCode"]));
                // Subtotal counts both detail levels of MT-QC1: 3 at level 0 plus 1 at level 6
                // gives 4.
                Assert.Equal(4.0, Convert.ToDouble(Get<DataTable>(form, "dtProductQc").Rows[0]["Subtotal"]));
            }
        }

        private static ManuTrace Open()
        {
            ManuTrace form = new ManuTrace();
            form.Show();
            // Runs the queued window messages so the form has finished loading before its handlers
            // are called; unlike PlanTraceTests.Open, nothing is searched yet.
            Application.DoEvents();
            return form;
        }

        private static string[] Sheets(ManuTrace form)
        {
            return Get<DataTable>(form, "dtWorksheet").Rows.Cast<DataRow>().Select(r => (string)r["WsNo"]).ToArray();
        }

        private static DataRow Row(ManuTrace form, string wsNo)
        {
            // Single also asserts that the sheet is listed exactly once.
            return Get<DataTable>(form, "dtWorksheet").Select("WsNo='" + wsNo + "'").Single();
        }

        private static void Focus(ManuTrace form, string wsNo)
        {
            // Qualified because this method's own name hides the statically imported
            // TestUtil.Focus; an unqualified call would recurse.
            TestUtil.Focus(Get<GridView>(form, "gvWorksheet"), "WsNo", wsNo);
        }
    }
}
