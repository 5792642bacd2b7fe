using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Xunit;

namespace ManuManage.Tests
{
    // 计划追踪 through its own handlers: PT-P1 (排产, overdue) has two steps at PT1, Thursday 2041-03-07 to Friday 03-08
    // (work cycle 2) and Monday 03-11 to Thursday 03-14; plate PT-B1 was received on the Thursday, PT-B2 on the Friday,
    // both finished on the Monday. PT-P2 is 在产, PT-P9 完成.
    [Collection("SqlServer")]
    public class PlanTraceTests
    {
        private static bool seeded;
        private readonly string conn;

        public PlanTraceTests(SqlServerFixture fixture)
        {
            this.conn = fixture.ConnectionString;
            PMModules.DbConnectionString = this.conn;
            UserCensor censor = new UserCensor();
            censor.Login("admin", "admin");
            PMModules.Censor = censor;
            if (!seeded)
            {
                PMModules.Initialize();
                this.Seed();
                seeded = true;
            }
        }

        private void Seed()
        {
            DateTime thu = new DateTime(2041, 3, 7);
            this.Exec(@"INSERT ClientOrder (OrderNo,OrderDate,ClientNo,IsAudit) VALUES ('PT-O1',GETDATE(),'PTC',1)
INSERT Worksheet (WsNo,OrderNo,ProductNo,ProductName,Duedate,Qty,Status) VALUES ('PT-W1','PT-O1','PT','晶体',DATEADD(d,30,GETDATE()),30,1)
INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,Status,PlanPqty,PlanBqty,Operator) VALUES ('PT-P1','PT-W1',1,10,10,DATEADD(d,-1,GETDATE()),1,10,2,1),
    ('PT-P2','PT-W1',2,10,10,DATEADD(d,20,GETDATE()),2,10,1,1),('PT-P9','PT-W1',3,10,10,DATEADD(d,-5,GETDATE()),9,10,1,1)
INSERT WorkCentre (WcCode,WcName,IsQc) VALUES ('PT0','计划',0),('PT1','切割',0)");
            for (int i = 0; i < 8; i++)
            {
                this.Exec("INSERT Calendar (CalDate,IsWorkday) VALUES (@p0,@p1)", thu.AddDays(i), i != 2 && i != 3);
            }
            this.Exec("INSERT ManuSchedule (PpNo,WcCode,BeginDate,EndDate,ManuHour,ManuCycle,WorkCycle) VALUES ('PT-P1','PT1',@p0,@p1,4,2,2),('PT-P1','PT1',@p2,@p3,6,4,4)",
                thu, thu.AddDays(1), thu.AddDays(4), thu.AddDays(7));
            object schId = SqlHelper.ExecuteDataTable(this.conn, CommandType.Text, "SELECT MIN(SchId) FROM ManuSchedule WHERE PpNo='PT-P1'", null).Rows[0][0];
            this.Exec(@"INSERT ManuDisplace_m (MdNo,SWcCode,SendDate) VALUES ('PT-M1','PT0',@p0)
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
                Assert.Equal("10", Footer(schedule, "ManuHour"));
                Focus(form, "PT-P2");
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
                Assert.Equal(new[] { "PT-P2" }, ChooseFavourites(form, "PT-P2"));
                Assert.Equal(new[] { "PT-P2" }, Plans(form));

                Call(form, "bbiRemoveFavitor_ItemClick");
                Assert.Equal(false, Row(form, "PT-P2")["IsFav"]);
                Assert.Empty(ChooseFavourites(form));
                Assert.Equal(new[] { "PT-P2" }, Plans(form));
            }
        }

        private void Exec(string sql, params object[] values)
        {
            SqlHelper.ExecuteNonQuery(this.conn, CommandType.Text, sql, values.Select((v, i) => new SqlParameter("@p" + i, v)).ToArray());
        }

        // The window, shown, after a click on 查找.
        private static PlanTrace Open()
        {
            PlanTrace form = (PlanTrace)PMModules.CreatePlanTraceForm();
            form.Show();
            Application.DoEvents();
            ToolStripItem find = All(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "查找");
            ((ToolStripSplitButton)find).PerformButtonClick();
            return form;
        }

        private static T Get<T>(PlanTrace form, string field)
        {
            return (T)typeof(PlanTrace).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(PlanTrace form, string handler)
        {
            typeof(PlanTrace).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
        }

        private static string[] Plans(PlanTrace form)
        {
            return Get<DataTable>(form, "dtManuPlan").Rows.Cast<DataRow>().Select(r => (string)r["PpNo"]).ToArray();
        }

        private static DataRow Row(PlanTrace form, string ppNo)
        {
            return Get<DataTable>(form, "dtManuPlan").Select("PpNo='" + ppNo + "'").Single();
        }

        private static void Focus(PlanTrace form, string ppNo)
        {
            GridView view = Get<GridView>(form, "gvManuPlan");
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => (string)view.GetRowCellValue(h, "PpNo") == ppNo);
        }

        private static string Footer(GridView view, string field)
        {
            GridSummaryItem item = view.Columns[field].SummaryItem;
            return item.GetDisplayText(item.SummaryValue);
        }

        // 收藏夹: checks the given plans and presses OK; returns the plans it listed.
        private static List<string> ChooseFavourites(PlanTrace form, params string[] plans)
        {
            List<string> listed = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                SheetFavorite dialog = Application.OpenForms.OfType<SheetFavorite>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Dispose();
                foreach (CheckedListBoxItem item in ((CheckedListBoxControl)dialog.Controls.Find("lstSheets", false)[0]).Items)
                {
                    listed.Add((string)item.Value);
                    if (plans.Contains((string)item.Value)) item.CheckState = CheckState.Checked;
                }
                ((IButtonControl)dialog.Controls.Find("btnOK", false)[0]).PerformClick();
            };
            timer.Start();
            Call(form, "bbiFavorite_ItemClick");
            return listed;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
