/*
 * Runs the database views, functions and the sp_MovableBreakPlate procedure against small sets of
 * rows that each test writes, and compares the results as strings. Rows flattens a DataTable into
 * one '|'-joined string per row, so expected results read as literals. Movable calls the procedure
 * and projects a fixed set of its columns for one plan. Tests that insert rows delete them again
 * in a finally block, lines before headers.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using ManuManage;
using Xunit;
using static ManuManage.Tests.TestUtil;

namespace ManuManage.Tests
{
    // The views, functions and the procedure of db/schema.sql on a few rows of their own (codes S*-…);
    // rows that the program's windows would list are removed again, for the other tests of the shared database.
    [Collection("SqlServer")]
    public class SchemaTests
    {
        private readonly string conn;

        public SchemaTests(SqlServerFixture fixture)
        {
            this.conn = fixture.ConnectionString;
        }

        // Each row as its values joined by '|': numbers without trailing zeros, bits as 0/1, dates as yyyy-MM-dd
        private static string[] Rows(DataTable dt)
        {
            // For example, 2.50m becomes "2.5", 3.000m becomes "3" and an int 7 becomes "7".
            // DBNull becomes an empty string, so a null column leaves two '|' side by side. The
            // "0.##" format rounds anything finer than two decimals.
            return dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v =>
                v is bool ? ((bool)v ? "1" : "0") : v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd")
                : v is string || v is DBNull ? v.ToString() : Convert.ToDecimal(v).ToString("0.##", CultureInfo.InvariantCulture)))).ToArray();
        }

        private string[] Rows(string sql)
        {
            return Rows(Query(this.conn, sql));
        }

        [Fact]
        public void WorksheetViewsSplitAuditedOrdersByStatus()
        {
            // SW-1 is audited and SW-2 is not; SW-W3 is open but belongs to the unaudited order.
            SqlHelper.ExecuteSqlTran(this.conn,
                "INSERT ClientOrder (OrderNo,OrderDate,ClientNo,IsAudit) VALUES ('SW-1','2040-01-02','SW',1),('SW-2','2040-01-02','SW',0);\r\n" +
                "INSERT Worksheet (WsNo,OrderNo,ProductNo,ProductName,Duedate,Qty,Status) VALUES " +
                "('SW-W1','SW-1','P','N','2040-02-01',5,1),('SW-W2','SW-1','P','N','2040-02-01',5,9),('SW-W3','SW-2','P','N','2040-02-01',5,1);");
            try
            {
                // Only the open sheet of the audited order counts as uncompleted; SW-W3 is left
                // out because its order is not audited.
                Assert.Equal(new[] { "SW-W1" }, this.Rows("SELECT WsNo FROM vw_WSUncompleted WHERE ClientNo='SW'"));
                // Status 9 puts SW-W2 in the completed view.
                Assert.Equal(new[] { "SW-W2" }, this.Rows("SELECT WsNo FROM vw_WSCompleted WHERE ClientNo='SW'"));
            }
            finally
            {
                SqlHelper.ExecuteSqlTran(this.conn, "DELETE Worksheet WHERE OrderNo LIKE 'SW-%';\r\nDELETE ClientOrder WHERE ClientNo='SW';");
            }
        }

        [Fact]
        public void PlateViewsJoinHeadersAndLines()
        {
            // ProductOut_d takes its PIId from the ProductIn_d row inserted just before, because
            // that identity is not known in advance.
            SqlHelper.ExecuteSqlTran(this.conn,
                "INSERT WorkCentre (WcCode,WcName,Features,IsQc) VALUES ('SV-A','A',0,0),('SV-Q','Q',0,1);\r\n" +
                "INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,Status,PlanPqty,PlanBqty) VALUES " +
                "('SV-P1','SV',1,3,3,'2040-02-01',2,3,1),('SV-P2','SV',2,3,3,'2040-02-01',9,3,1);\r\n" +
                "INSERT BreakPlate (PpNo,PlateNo,IsMaster,Qty) VALUES ('SV-P1','SV-B1',1,3),('SV-P2','SV-B2',0,3);\r\n" +
                "INSERT ManuDisplace_m (MdNo,SWcCode,SendDate,Operator) VALUES ('SV-MD','SV-A','2040-01-05',1);\r\n" +
                "INSERT ManuDisplace_d (MdNo,IWcCode,PpNo,PlateNo,InceptDate,SendQty,IsComp) VALUES ('SV-MD','SV-Q','SV-P1','SV-B1','2040-01-05',3,1);\r\n" +
                "INSERT ProductQc_m (QcNo,PpNo,PlateNo,QcDate,IsComp,IsAudit) VALUES ('SV-QC','SV-P1','SV-B1','2040-01-06',1,1);\r\n" +
                "INSERT ProductQc_d (QcNo,[Level],Qty) VALUES ('SV-QC',0,2),('SV-QC',4,1);\r\n" +
                "INSERT ProductIO_m (PioNo,IoDate,WhId) VALUES ('SV-PI','2040-01-07',1),('SV-PO','2040-01-08',1);\r\n" +
                "INSERT ProductIn_d (PioNo,QcNo,PpNo,PlateNo,Grade,Qty) VALUES ('SV-PI','SV-QC','SV-P1','SV-B1',0,2);\r\n" +
                "INSERT ProductOut_d (PioNo,PIId,Qty) SELECT 'SV-PO',PIId,1 FROM ProductIn_d WHERE PioNo='SV-PI';");
            try
            {
                // SV-B2 is not listed; its plan has status 9 and it has IsMaster 0.
                Assert.Equal(new[] { "SV-B1|SV-P1|1" }, this.Rows("SELECT PlateNo,PpNo,IsMaster FROM vw_ValidBreakPlate WHERE PlateNo LIKE 'SV-%'"));
                // The header supplies the source centre and send date, and the line supplies the
                // receiving centre and quantity.
                Assert.Equal(new[] { "SV-A|SV-Q|2040-01-05|3" }, this.Rows("SELECT SWcCode,IWcCode,SendDate,SendQty FROM vw_PSDisplace WHERE MdNo='SV-MD'"));
                Assert.Equal(new[] { "SV-A|0", "SV-Q|1" }, this.Rows("SELECT WcCode,IsQc FROM vw_WorkCentre WHERE WcCode LIKE 'SV-%' ORDER BY WcCode"));
                // Level < 4 keeps the 2 pieces at level 0 and drops the 1 at level 4.
                Assert.Equal(new[] { "SV-B1|2" }, this.Rows("SELECT PlateNo,SUM(Qty) FROM vw_PSProductQc WHERE QcNo='SV-QC' AND [Level]<4 GROUP BY PlateNo"));
                // 2 pieces in and 1 out, matched on PIId.
                Assert.Equal(new[] { "SV-PI|SV-PO|2|1" }, this.Rows(
                    "SELECT vpi.PioNo,vpo.PioNo,vpi.Qty,vpo.Qty FROM vw_ProductIn vpi,vw_ProductOut vpo WHERE vpi.PIId=vpo.PIId AND vpi.PpNo='SV-P1'"));
            }
            finally
            {
                // Deletes ProductOut_d before the ProductIn_d row it refers to, and lines before
                // their headers.
                SqlHelper.ExecuteSqlTran(this.conn,
                    "DELETE ProductOut_d WHERE PioNo='SV-PO';\r\nDELETE ProductIn_d WHERE PioNo='SV-PI';\r\nDELETE ProductIO_m WHERE PioNo LIKE 'SV-%';\r\n" +
                    "DELETE ProductQc_d WHERE QcNo='SV-QC';\r\nDELETE ProductQc_m WHERE QcNo='SV-QC';\r\nDELETE ManuDisplace_d WHERE MdNo='SV-MD';\r\n" +
                    "DELETE ManuDisplace_m WHERE MdNo='SV-MD';\r\nDELETE BreakPlate WHERE PlateNo LIKE 'SV-%';\r\nDELETE ManuPlan WHERE WsNo='SV';\r\n" +
                    "DELETE WorkCentre WHERE WcCode LIKE 'SV-%';");
            }
        }

        [Fact]
        public void MovableBreakPlateListsReceivedAndUnsentPlatesWithTheirNextStep()
        {
            // Plan SP-P has two steps, at SP1 then SP2, and three plates of 3 pieces each.
            SqlHelper.ExecuteSqlTran(this.conn,
                "INSERT WorkCentre (WcCode,WcName,Features) VALUES ('SP0','P',6),('SP1','1',0),('SP2','2',0);\r\n" +
                "INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,Status,PlanPqty,PlanBqty) VALUES ('SP-P','SP',1,9,9,'2040-02-01',2,9,3);\r\n" +
                "INSERT ManuSchedule (PpNo,WcCode,BeginDate,EndDate,WorkCycle) VALUES ('SP-P','SP1','2040-01-02','2040-01-03',2);\r\n" +
                "INSERT ManuSchedule (PpNo,WcCode,BeginDate,EndDate,WorkCycle) VALUES ('SP-P','SP2','2040-01-04','2040-01-05',2);\r\n" +
                "INSERT BreakPlate (PpNo,PlateNo,Qty) VALUES ('SP-P','SP-R',3),('SP-P','SP-S',3),('SP-P','SP-U',3);");
            try
            {
                // Rows prints the identities as plain integers, so int.Parse reads them back;
                // steps[0] is the SP1 step.
                int[] steps = this.Rows("SELECT SchId FROM ManuSchedule WHERE PpNo='SP-P' ORDER BY SchId").Select(int.Parse).ToArray();
                // SP-R and SP-S were received at SP1 (step 1); SP-S has been sent on to SP2 since, not yet received there
                SqlHelper.ExecuteSqlTran(this.conn, string.Format(
                    "INSERT ManuDisplace_m (MdNo,SWcCode,SendDate) VALUES ('SP-1','SP0','2040-01-02'),('SP-2','SP1','2040-01-03');\r\n" +
                    "INSERT ManuDisplace_d (MdNo,IWcCode,PpNo,PlateNo,SchId,SendQty,IsComp,IsConfirm,InceptQty) VALUES " +
                    "('SP-1','SP1','SP-P','SP-R',{0},3,1,1,2),('SP-1','SP1','SP-P','SP-S',{0},3,1,1,3),('SP-2','SP2','SP-P','SP-S',{1},3,1,NULL,NULL);",
                    steps[0], steps[1]));

                // SP-R sits at SP1 with its received 2, not the 3 sent, as SendQty. Its current
                // step is steps[0] and its next is steps[1] at SP2, with IsPlan 0. SP-S is absent
                // because it has been sent on, and SP-U because it has no movement at these
                // centres.
                Assert.Equal(new[] { "SP-R|SP1|2|" + steps[0] + "|" + steps[1] + "|SP2|0" }, this.Movable("'SP1','SP2'", false));
                // SP-U, which was never moved, appears at SP0 with its plate Qty of 3, an empty
                // SchId, the first step as next and IsPlan 1.
                Assert.Equal(new[] { "SP-U|SP0|3||" + steps[0] + "|SP1|1" }, this.Movable("'SP0'", true));
                // Without the plan right the unmoved plate is not offered.
                Assert.Empty(this.Movable("'SP0'", false));
                // An empty centre list gives nothing, even with the plan right.
                Assert.Empty(this.Movable("''", true));
            }
            finally
            {
                // 'SP_' matches SP followed by exactly one character: SP0, SP1 and SP2.
                SqlHelper.ExecuteSqlTran(this.conn,
                    "DELETE ManuDisplace_d WHERE PpNo='SP-P';\r\nDELETE ManuDisplace_m WHERE MdNo LIKE 'SP-%';\r\nDELETE BreakPlate WHERE PpNo='SP-P';\r\n" +
                    "DELETE ManuSchedule WHERE PpNo='SP-P';\r\nDELETE ManuPlan WHERE PpNo='SP-P';\r\nDELETE WorkCentre WHERE WcCode LIKE 'SP_';");
            }
        }

        // The call ManuDisplace.RefreshData makes; the rows of the test's plan, in plate order
        private string[] Movable(string wcCodes, bool hasPlanPopedom)
        {
            DataTable dt = new DataTable();
            // @wcCodes is a quoted, comma-separated list of codes as the callers build it; the
            // flag goes as bit 1 or 0.
            SqlHelper.ExecuteFillDataTable(this.conn, ref dt, CommandType.StoredProcedure, "sp_MovableBreakPlate", new SqlParameter[] {
                new SqlParameter("@wcCodes", SqlDbType.VarChar) { SqlValue = wcCodes },
                new SqlParameter("@hasPlanPopedom", SqlDbType.Bit) { SqlValue = hasPlanPopedom ? 1 : 0 } });
            // Keeps the test's plan, sorts by plate and projects seven columns in a fixed order
            // for Rows; ToTable(false, …) keeps duplicate rows.
            return Rows(new DataView(dt, "PpNo='SP-P'", "PlateNo", DataViewRowState.CurrentRows)
                .ToTable(false, "PlateNo", "SWcCode", "SendQty", "SchId", "NextSchId", "NextWcCode", "IsPlan"));
        }

        [Fact]
        public void GetWorkdaysCountsTheWorkingDaysOfTheCalendar()
        {
            // Monday 2040-03-05 to Saturday 2040-03-10, Wednesday off
            DateTime monday = new DateTime(2040, 3, 5);
            // i = 2 is the Wednesday and i = 5 the Saturday, both stored as non-workdays.
            for (int i = 0; i < 6; i++)
            {
                SqlHelper.ExecuteNonQuery(this.conn, CommandType.Text, "INSERT Calendar (CalDate,IsWorkday) VALUES (@Day,@IsWorkday)",
                    new SqlParameter[] { new SqlParameter("@Day", monday.AddDays(i)), new SqlParameter("@IsWorkday", i != 2 && i != 5) });
            }
            // Monday to Saturday inclusive leaves Monday, Tuesday, Thursday and Friday, so the
            // count is 4.
            Assert.Equal(new[] { "4" }, Rows(Query(this.conn, "SELECT COUNT(Workday) FROM dbo.fn_GetWorkdays(@WcCode,@Begin,@End)",
                new SqlParameter("@WcCode", "A01"), new SqlParameter("@Begin", monday), new SqlParameter("@End", monday.AddDays(5)))));
        }

        [Fact]
        public void GetNextIdentFollowsAnInsert()
        {
            // Reads the next identity, then inserts a UserInfo row with exactly that UID.
            int next = Convert.ToInt32(Query(this.conn, "SELECT dbo.fn_GetNextIdent('UserInfo') newId").Rows[0]["newId"]);
            SqlHelper.ExecuteSqlTran(this.conn, string.Format(
                "SET IDENTITY_INSERT UserInfo ON\r\n;INSERT UserInfo (UID,UserName,UserAlias,Pwd,IsSystem) VALUES ({0},'sx-next','x','x',1)", next));
            try
            {
                // With that row in place, the function moves on to next + 1.
                Assert.Equal(next + 1, Convert.ToInt32(Query(this.conn, "SELECT dbo.fn_GetNextIdent('UserInfo') newId").Rows[0]["newId"]));
                // For UserGroup the function agrees with MAX(GroupId) + 1 over the current rows.
                Assert.Equal(this.Rows("SELECT MAX(GroupId) + 1 FROM UserGroup"), this.Rows("SELECT dbo.fn_GetNextIdent('UserGroup')"));
            }
            finally
            {
                SqlHelper.ExecuteSqlTran(this.conn, "DELETE UserInfo WHERE UserName='sx-next'");
            }
        }
    }
}
