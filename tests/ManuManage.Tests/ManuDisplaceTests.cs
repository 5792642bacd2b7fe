using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;
using static ManuManage.Tests.TestUtil;

namespace ManuManage.Tests
{
    // 加工移转 through its own handlers. The administrator works for the planning centre DPP and for DP1; plans DP-P1
    // (plates DP-B1, DP-B2) and DP-P2 (DP-B3, DP-B4) are 排产 and go DP1 then DP2; transfers DP-X1 and DP-X2 left DP1.
    [Collection("SqlServer")]
    public class ManuDisplaceTests
    {
        /// <summary>
        /// The plans are 排产 (status 1) with DP1 as their first step. Only the planning centre DPP
        /// can move their plates out, so the transfers are expected to come from DPP into DP1.
        /// </summary>
        private const string Seed = @"
INSERT WorkCentre (WcCode,WcName,Features) VALUES ('DPP','计划',6),('DP1','切割',0),('DP2','研磨',0)
INSERT OrganPopedom (VisitorId,VisitorClass,OrganClass,OrganCode) SELECT UID,2,2,'DPP' FROM UserInfo WHERE UserName='admin'
INSERT OrganPopedom (VisitorId,VisitorClass,OrganClass,OrganCode) SELECT UID,2,2,'DP1' FROM UserInfo WHERE UserName='admin'
INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,Status,PlanPqty,PlanBqty,Operator) VALUES ('DP-P1','DP-W',1,10,10,GETDATE(),1,10,2,1),
    ('DP-P2','DP-W',2,10,10,GETDATE(),1,10,2,1)
INSERT ManuSchedule (PpNo,WcCode,BeginDate,EndDate) VALUES ('DP-P1','DP1',GETDATE(),GETDATE()),('DP-P1','DP2',GETDATE(),GETDATE()),
    ('DP-P2','DP1',GETDATE(),GETDATE()),('DP-P2','DP2',GETDATE(),GETDATE())
INSERT BreakPlate (PpNo,PlateNo,Qty) VALUES ('DP-P1','DP-B1',5),('DP-P1','DP-B2',5),('DP-P2','DP-B3',5),('DP-P2','DP-B4',5)
INSERT ManuDisplace_m (MdNo,SWcCode,SendDate,Operator) VALUES ('DP-X1','DP1',GETDATE(),1),('DP-X2','DP1',GETDATE(),1)
INSERT ManuDisplace_d (MdNo,IWcCode,PpNo,PlateNo,SendQty,IsComp) VALUES ('DP-X1','DP2','DP-PX','DP-BX1',5,1),('DP-X2','DP2','DP-PX','DP-BX2',5,1)";

        private readonly string conn;

        public ManuDisplaceTests(SqlServerFixture fixture)
        {
            this.conn = fixture.ConnectionString;
            fixture.SignIn(() => Exec(this.conn, Seed));
        }

        [Fact]
        public void MovingOutTwoPlatesWritesTwoNumberedTransfersAndStartsThePlan()
        {
            using (ManuDisplace form = Open())
            {
                Tick(form, "gvManuDisplace", "DP-B1");
                Tick(form, "gvManuDisplace", "DP-B2");
                // A successful move ends with a message titled 提示.
                Assert.Equal("提示", Expect(() => Click(form, "lbiMoveOut")));
                DataTable sent = Query(this.conn, "SELECT m.MdNo,m.SWcCode,d.IWcCode,d.IsComp FROM ManuDisplace_m m JOIN ManuDisplace_d d ON m.MdNo=d.MdNo WHERE d.PpNo='DP-P1' ORDER BY m.MdNo");
                // Numbers run on from today's earlier transfers, so only the count and the order
                // are checked. For example, if the first is 007, the second must be 008.
                string prefix = "MD-" + DateTime.Now.ToString("yyyyMMdd") + "-";
                int first = int.Parse(((string)sent.Rows[0]["MdNo"]).Replace(prefix, ""));
                Assert.Equal(new[] { prefix + first.ToString("000"), prefix + (first + 1).ToString("000") }, sent.Rows.Cast<DataRow>().Select(r => r["MdNo"]));
                Assert.All(sent.Rows.Cast<DataRow>(), r => Assert.Equal("DPP|DP1|True", r["SWcCode"] + "|" + r["IWcCode"] + "|" + r["IsComp"]));
                // Moving out starts the plan, changing its status from 1 to 2.
                Assert.Equal(2, Query(this.conn, "SELECT Status FROM ManuPlan WHERE PpNo='DP-P1'").Rows[0][0]);
                // Plates that were moved out leave the grid.
                Assert.Empty(Get<DataTable>(form, "dtManuDisplace").Select("PpNo='DP-P1'"));
            }
        }

        [Fact]
        public void ATickedPlateWithoutReceivingCentreIsNotMovedOut()
        {
            using (ManuDisplace form = Open())
            {
                // With this box off, ticking a plate no longer fills in the receiving centre, so
                // the move has no receiving centre and is refused.
                Get<CheckEdit>(form, "chkIsCompleted").Checked = false;
                Tick(form, "gvManuDisplace", "DP-B3");
                // A refused move shows no message and marks the row's error instead.
                Assert.Null(Expect(() => Click(form, "lbiMoveOut")));
                Assert.Equal(" [接收工作中心] 不能为空", Get<DataTable>(form, "dtManuDisplace").Select("PlateNo='DP-B3'")[0].RowError);
                // Nothing is written and the plan stays at status 1.
                Assert.Equal(0, Query(this.conn, "SELECT MgId FROM ManuDisplace_d WHERE PpNo='DP-P2'").Rows.Count);
                Assert.Equal(1, Query(this.conn, "SELECT Status FROM ManuPlan WHERE PpNo='DP-P2'").Rows[0][0]);
            }
        }

        [Fact]
        public void WithdrawingRemovesAnUnreceivedTransferAndRefusesAReceivedOne()
        {
            using (ManuDisplace form = Open())
            {
                Get<DevExpress.XtraTab.XtraTabControl>(form, "xtraTabControl1").SelectedTabPage = Get<DevExpress.XtraTab.XtraTabPage>(form, "xtraTabPage2");
                // The row is received in the database after the form has loaded, so only a check
                // made while withdrawing can catch it.
                Exec(this.conn, "UPDATE ManuDisplace_d SET IsConfirm=1 WHERE MdNo='DP-X2'");
                Tick(form, "gvManuRelinquish", "DP-BX2");
                Assert.Null(Expect(() => Click(form, "lbiUndo")));
                Assert.Equal(" 此盘在撤回前，已被其他用户接收。", Get<DataTable>(form, "dtManuRelinquish").Select("MdNo='DP-X2'")[0].RowError);

                Tick(form, "gvManuRelinquish", "DP-BX2");
                Tick(form, "gvManuRelinquish", "DP-BX1");
                Assert.Equal("提示", Expect(() => Click(form, "lbiUndo")));
                // DP-X2 was received, so it stays. Only DP-X1 and its one detail row are removed.
                Assert.Equal(new object[] { "DP-X2" }, Query(this.conn, "SELECT MdNo FROM ManuDisplace_m WHERE MdNo LIKE 'DP-X%'").Rows.Cast<DataRow>().Select(r => r[0]));
                Assert.Equal(1, Query(this.conn, "SELECT MgId FROM ManuDisplace_d WHERE MdNo LIKE 'DP-X%'").Rows.Count);
            }
        }

        [Fact]
        public void TickingACompletedPlateFillsTheNextStepAndUntickingClearsIt()
        {
            using (ManuDisplace form = Open())
            {
                DataRow row = Get<DataTable>(form, "dtManuDisplace").Select("PlateNo='DP-B4'")[0];
                Tick(form, "gvManuDisplace", "DP-B4");
                // Ticking a plate marked completed fills in the plan's next step, DP1, and that
                // step's schedule id.
                Assert.Equal("DP1|True", row["IWcCode"] + "|" + row["IsComp"]);
                Assert.Equal(row["NextSchId"], Assert.IsType<int>(row["SchId"]));
                // A second tick clears what the first one filled in.
                Tick(form, "gvManuDisplace", "DP-B4");
                Assert.Equal("|False", row["IWcCode"] + "|" + row["IsComp"]);
                Assert.Equal(DBNull.Value, row["SchId"]);
            }
        }

        private static ManuDisplace Open()
        {
            ManuDisplace form = new ManuDisplace();
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Clicks the plate's 选择 cell, as the user does.
        private static void Tick(ManuDisplace form, string view, string plateNo)
        {
            GridView gv = Get<GridView>(form, view);
            // Focusing the plate's row and the IsSel column and then opening the editor toggles
            // the tick, as a click does.
            Focus(gv, "PlateNo", plateNo);
            gv.FocusedColumn = gv.Columns["IsSel"];
            gv.ShowEditor();
        }
    }
}
