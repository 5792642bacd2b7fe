/*
 * Holds one SQL statement with its parameters. ScheduleEditor.SaveData collects these into a list
 * for SqlHelper.ExecuteSqlTran.
 */
using System.Data.SqlClient;

namespace ManuManage
{
    /// <summary>
    /// 事务中的一条 SQL 语句及其参数
    /// </summary>
    public class MultiSqlParameters
    {
        public MultiSqlParameters(string sql, SqlParameter[] parameterValues)
        {
            this.Sql = sql;
            this.ParameterValues = parameterValues;
        }

        public string Sql { get; private set; }

        public SqlParameter[] ParameterValues { get; private set; }
    }
}
