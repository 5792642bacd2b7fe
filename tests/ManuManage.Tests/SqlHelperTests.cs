/*
 * Exercises SqlHelper's query, fill, batch, transaction and stored-procedure calls against the
 * shared database. Tests that write rows remove them in a finally block. The checks cover column
 * types and values as read back, and how ExecuteFillDataTable treats a table the caller passes in.
 * They also cover a variable declared once for a whole batch, a failing transaction in both forms
 * of ExecuteSqlTran, and the engine's error text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using ManuManage;
using Xunit;
using static ManuManage.Tests.TestUtil;

namespace ManuManage.Tests
{
    // SqlHelper against the SQL Server stand-in; the rows each test writes (codes HT-…) are removed again.
    [Collection("SqlServer")]
    public class SqlHelperTests
    {
        private readonly string conn;

        public SqlHelperTests(SqlServerFixture fixture)
        {
            this.conn = fixture.ConnectionString;
        }

        [Fact]
        public void ColumnsComeBackTypedAndFillKeepsTheCallersTable()
        {
            DateTime date = new DateTime(2030, 5, 6, 7, 8, 9);
            SqlHelper.ExecuteNonQuery(this.conn, CommandType.Text,
                "INSERT ManuDisplace_d (MdNo,IWcCode,PpNo,PlateNo,InceptDate,SendQty,IsComp) VALUES (@MdNo,'HT-C','HT-PP','HT-B1',@Date,@Qty,1)",
                new[] { new SqlParameter("@MdNo", "HT-1"), new SqlParameter("@Date", date), new SqlParameter("@Qty", 2.5m) });
            try
            {
                DataTable dt = Query(this.conn, "SELECT MgId,IsComp,InceptDate,SendQty,MdNo FROM ManuDisplace_d WHERE MdNo=@MdNo", new SqlParameter("@MdNo", "HT-1"));
                // The identity comes back as int, the bit as bool and the decimal column as
                // decimal.
                Assert.Equal(new[] { typeof(int), typeof(bool), typeof(DateTime), typeof(decimal), typeof(string) }, dt.Columns.Cast<DataColumn>().Select(c => c.DataType));
                // MgId is skipped because its identity value is not known; the date keeps its
                // seconds.
                Assert.Equal(new object[] { true, date, 2.5m, "HT-1" }, dt.Rows[0].ItemArray.Skip(1));

                DataTable typed = new DataTable();
                typed.Columns.Add("IsSel", typeof(bool));
                typed.Columns.Add("SendQty", typeof(float));
                typed.Rows.Add(true, 1f);
                DataTable before = typed;
                // The caller's table already holds a row and has IsSel typed as bool and SendQty
                // as float.
                SqlHelper.ExecuteFillDataTable(this.conn, ref typed, CommandType.Text, "SELECT 0 IsSel,SendQty,PlateNo FROM ManuDisplace_d WHERE MdNo='HT-1'", null);
                Assert.Same(before, typed);
                // The old row is gone and the query's 0 lands in the bool column as false. The 2.5
                // becomes a float, and PlateNo is added as a new column.
                Assert.Equal(new object[] { false, 2.5f, "HT-B1" }, typed.Rows.Cast<DataRow>().Single().ItemArray);
            }
            finally
            {
                SqlHelper.ExecuteNonQuery(this.conn, CommandType.Text, "DELETE ManuDisplace_d WHERE MdNo='HT-1'", null);
            }
        }

        [Fact]
        public void BatchKeepsItsDeclaredVariableBetweenStatements()
        {
            string send = "SELECT @No = 'HT-' + CONVERT(CHAR(8),GETDATE(),112) + '-' +RIGHT('000' + LTRIM(ISNULL(MAX(RIGHT(RTRIM(MdNo),3)),0)+1),3) FROM ManuDisplace_m WHERE MdNo LIKE 'HT-' + CONVERT(CHAR(8),GETDATE(),112) + '%';\r\n"
                + "INSERT ManuDisplace_m (MdNo,SWcCode,SendDate,Operator) VALUES (@No,'HT-C',GETDATE(),1);\r\n";
            // One DECLARE serves both statement pairs, so the second SELECT sees the first insert.
            // With no match, ISNULL(…,0)+1 gives 1, padded to 001; the next round finds 001 and
            // gives 002.
            SqlHelper.ExecuteSqlTran(this.conn, "DECLARE @No VARCHAR(20);\r\n" + send + send);
            try
            {
                // Style 112 in the SQL gives yyyymmdd, which matches this format.
                string day = "HT-" + DateTime.Now.ToString("yyyyMMdd") + "-";
                Assert.Equal(new[] { day + "001", day + "002" }, Query(this.conn, "SELECT MdNo FROM ManuDisplace_m WHERE SWcCode='HT-C' ORDER BY MdNo").Rows.Cast<DataRow>().Select(r => r[0]));
            }
            finally
            {
                SqlHelper.ExecuteNonQuery(this.conn, CommandType.Text, "DELETE ManuDisplace_m WHERE SWcCode='HT-C'", null);
            }
        }

        [Fact]
        public void FailingStatementLeavesNothingOfItsTransaction()
        {
            string insert = "INSERT SheetFavorite (UID,SfClass,SfNo) VALUES (-1,1,'HT-F')";
            // The same row inserted twice makes the second insert fail; both the single batch and
            // the list of MultiSqlParameters must throw.
            Assert.Throws<SqlException>(() => SqlHelper.ExecuteSqlTran(this.conn, insert + ";\r\n" + insert + ";\r\n"));
            Assert.Throws<SqlException>(() => SqlHelper.ExecuteSqlTran(this.conn,
                new List<MultiSqlParameters> { new MultiSqlParameters(insert, null), new MultiSqlParameters(insert, null) }));
            // Nothing of the first insert remains, so each failing call rolled back its whole
            // transaction.
            Assert.Equal(0, Query(this.conn, "SELECT * FROM SheetFavorite WHERE UID=-1").Rows.Count);
        }

        [Fact]
        public void BadStatementRaisesSqlExceptionWithTheEnginesMessage()
        {
            SqlException e = Assert.Throws<SqlException>(() => Query(this.conn, "SELECT NoSuchColumn FROM ManuPlan"));
            Assert.Contains("NoSuchColumn", e.Message);
        }

        [Fact]
        public void StoredProcedureTakesTypedParameters()
        {
            SqlHelper.ExecuteSqlTran(this.conn, "INSERT WorkCentre (WcCode,WcName,Features) VALUES ('HT-C','计划',6);\r\n"
                + "INSERT ManuPlan (PpNo,WsNo,BatchNum,PlanQty,MatQty,PcDate,Status,PlanPqty,PlanBqty) VALUES ('HT-PP','HT-WS',1,5,5,GETDATE(),1,5,1);\r\n"
                + "INSERT BreakPlate (PpNo,PlateNo,IsMaster,Qty) VALUES ('HT-PP','HT-B1',1,5);\r\n");
            try
            {
                DataTable dt = new DataTable();
                // IsPlan is typed bool before the fill, so the flag reads back as True.
                dt.Columns.Add("IsPlan", typeof(bool));
                // The same dt serves both calls; the second call's empty result shows that the
                // first call's row is not kept.
                Func<int, string[]> plates = hasPlanPopedom =>
                {
                    SqlParameter[] parms = new SqlParameter[]
                    {
                        new SqlParameter("@wcCodes", SqlDbType.VarChar) { SqlValue = "'HT-C'" },
                        new SqlParameter("@hasPlanPopedom", SqlDbType.Bit) { SqlValue = hasPlanPopedom }
                    };
                    SqlHelper.ExecuteFillDataTable(this.conn, ref dt, CommandType.StoredProcedure, "sp_MovableBreakPlate", parms);
                    return dt.Select("PpNo='HT-PP'").Select(r => r["PlateNo"] + "|" + r["SWcCode"] + "|" + r["IsPlan"]).ToArray();
                };
                // With the plan right HT-B1 is listed at HT-C; without it, nothing is listed.
                Assert.Equal(new[] { "HT-B1|HT-C|True" }, plates(1));
                Assert.Empty(plates(0));
            }
            finally
            {
                SqlHelper.ExecuteSqlTran(this.conn, "DELETE BreakPlate WHERE PpNo='HT-PP';\r\nDELETE ManuPlan WHERE PpNo='HT-PP';\r\nDELETE WorkCentre WHERE WcCode='HT-C';\r\n");
            }
        }
    }
}
