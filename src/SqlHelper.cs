/*
 * Thin ADO.NET wrappers for SQL Server. Each call opens its own connection and disposes it before
 * returning, so no connection or transaction outlives a call. CreateCommand builds every command,
 * and each path clears the command's parameters afterwards, because a SqlParameter can belong to
 * only one command's collection and the caller may want to reuse it.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace ManuManage
{
    /// <summary>
    /// 数据库访问: 每次调用打开一个连接, 用完即关闭; 数据库错误以 SqlException 抛给调用者
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// 清空并重新填充调用者自己的表 (已有的列及其类型保持不变)
        /// </summary>
        public static void ExecuteFillDataTable(string connectionString, ref DataTable dataTable, CommandType commandType, string commandText, SqlParameter[] parameters)
        {
            // The connection is never opened here; SqlDataAdapter.Fill opens a closed connection
            // itself and closes it afterwards.
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = CreateCommand(conn, null, commandType, commandText, parameters))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                try
                {
                    // If Fill throws, the table has already been emptied of its rows.
                    dataTable.Clear();
                    adapter.Fill(dataTable);
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
        }

        public static DataTable ExecuteDataTable(string connectionString, CommandType commandType, string commandText, SqlParameter[] parameters)
        {
            DataTable dataTable = new DataTable();
            // A fresh table, so all of its columns come from the query's result set.
            ExecuteFillDataTable(connectionString, ref dataTable, commandType, commandText, parameters);
            return dataTable;
        }

        public static int ExecuteNonQuery(string connectionString, CommandType commandType, string commandText, SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            using (SqlCommand cmd = CreateCommand(conn, null, commandType, commandText, parameters))
            {
                try
                {
                    conn.Open();
                    // With SET NOCOUNT ON in the SQL, this count is -1.
                    return cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// 整段 SQL 作为一个批在一个事务中执行
        /// </summary>
        public static void ExecuteSqlTran(string connectionString, string sql)
        {
            // A null parameter array makes CreateCommand add no parameters, so the SQL is run
            // without any parameter values.
            ExecuteSqlTran(connectionString, new List<MultiSqlParameters> { new MultiSqlParameters(sql, null) });
        }

        /// <summary>
        /// 各语句带各自的参数, 在一个事务中依次执行: 全部成功才提交
        /// </summary>
        public static void ExecuteSqlTran(string connectionString, List<MultiSqlParameters> commands)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                using (SqlTransaction tran = conn.BeginTransaction())
                {
                    // With an empty list nothing runs and an empty transaction is committed.
                    foreach (MultiSqlParameters command in commands)
                    {
                        using (SqlCommand cmd = CreateCommand(conn, tran, CommandType.Text, command.Sql, command.ParameterValues))
                        {
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            finally
                            {
                                cmd.Parameters.Clear();
                            }
                        }
                    }
                    // There is no explicit Rollback: if any statement throws, Commit is skipped,
                    // and disposing the uncommitted transaction rolls it back, so earlier
                    // statements in the list are undone too.
                    tran.Commit();
                }
            }
        }

        private static SqlCommand CreateCommand(SqlConnection conn, SqlTransaction tran, CommandType commandType, string commandText, SqlParameter[] parameters)
        {
            // The transaction (null outside ExecuteSqlTran) must be set on the command, because
            // SqlClient refuses to run a command on a connection with a pending transaction unless
            // the command carries it.
            SqlCommand cmd = new SqlCommand(commandText, conn, tran);
            cmd.CommandType = commandType;
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters);
            }
            return cmd;
        }
    }
}
