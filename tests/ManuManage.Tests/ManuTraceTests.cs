using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace ManuManage.Tests
{
    // 生产追踪 through its own handlers: open sheets MT-W1 (overdue, client MTA) and MT-W2 (a plan with schedule, QC
    // and route, client MTB), finished sheets MT-W3 (MTA) and MT-W4 (MTB).
    [Collection("SqlServer")]
    public class ManuTraceTests
    {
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

        private static bool seeded;

        public ManuTraceTests(SqlServerFixture fixture)
        {
            PMModules.DbConnectionString = fixture.ConnectionString;
            UserCensor censor = new UserCensor();
            censor.Login("admin", "admin");
            PMModules.Censor = censor;
            if (!seeded)
            {
                SqlHelper.ExecuteNonQuery(fixture.ConnectionString, CommandType.Text, Seed, null);
                seeded = true;
            }
        }

        [Fact]
        public void FindListsUnfinishedSheetsAndMarksTheOverdueOne()
        {
            using (ManuTrace form = Open())
            {
                ToolStripItem find = All(form).OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Text == "查找");
                ((ToolStripSplitButton)find).PerformButtonClick();
                Assert.Equal(true, Row(form, "MT-W1")["IsDelay"]);
                Assert.Equal(false, Row(form, "MT-W2")["IsDelay"]);
                Assert.DoesNotContain("MT-W3", Sheets(form));
                Assert.True(Get<GridView>(form, "gvWorksheet").Columns["IsDelay"].Visible);
            }
        }

        [Fact]
        public void AFavouriteIsListedUntilRemoved()
        {
            using (ManuTrace form = Open())
            {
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
                Answer<ManuTraceFind>(f =>
                {
                    f.txtClientNo.Text = "MTA";
                    Ok(f);
                });
                Call(form, "bbiCompleted_ItemClick");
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
                Assert.Equal(true, schedule.GetRowCellValue(1, "IsQc"));
                Assert.Equal(new[] { "MT1", "MTQ" }, Get<DataTable>(form, "dtManuRoute").Rows.Cast<DataRow>().Select(r => r["WcCode"]));
                Assert.Equal(4.0, Convert.ToDouble(Get<DataTable>(form, "dtProductQc").Rows[0]["Subtotal"]));
            }
        }

        private static ManuTrace Open()
        {
            ManuTrace form = new ManuTrace();
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static T Get<T>(ManuTrace form, string field)
        {
            return (T)typeof(ManuTrace).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(ManuTrace form, string handler)
        {
            typeof(ManuTrace).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
        }

        private static string[] Sheets(ManuTrace form)
        {
            return Get<DataTable>(form, "dtWorksheet").Rows.Cast<DataRow>().Select(r => (string)r["WsNo"]).ToArray();
        }

        private static DataRow Row(ManuTrace form, string wsNo)
        {
            return Get<DataTable>(form, "dtWorksheet").Select("WsNo='" + wsNo + "'").Single();
        }

        private static void Focus(ManuTrace form, string wsNo)
        {
            GridView view = Get<GridView>(form, "gvWorksheet");
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => (string)view.GetRowCellValue(h, "WsNo") == wsNo);
        }

        // 收藏夹: checks the given sheets and presses OK; returns the sheets it listed.
        private static List<string> ChooseFavourites(ManuTrace form, params string[] sheets)
        {
            List<string> listed = new List<string>();
            Answer<SheetFavorite>(f =>
            {
                foreach (CheckedListBoxItem item in ((CheckedListBoxControl)f.Controls.Find("lstSheets", false)[0]).Items)
                {
                    listed.Add((string)item.Value);
                    if (sheets.Contains((string)item.Value)) item.CheckState = CheckState.Checked;
                }
                Ok(f);
            });
            Call(form, "bbiFavorite_ItemClick");
            return listed;
        }

        // Runs answer on the dialog of type T as soon as it shows.
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        private static void Ok(Form dialog)
        {
            ((IButtonControl)dialog.Controls.Find("btnOK", false)[0]).PerformClick();
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
