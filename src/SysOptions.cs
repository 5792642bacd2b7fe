/*
 * Keeps the option rows in memory for editing. LoadData replaces Items with a new table, and
 * SaveData writes back only the rows marked Modified, issuing one UPDATE per row keyed by Name.
 */
using System.Data;
using System.Data.SqlClient;

namespace ManuManage
{
    /// <summary>
    /// 系统参数选项（SysOptions 表：Name, Caption, Value）
    /// </summary>
    public class SysOptions
    {
        private DataTable dtOptions = new DataTable();

        public DataTable Items
        {
            get { return this.dtOptions; }
        }

        public void LoadData()
        {
            // Replaces the table object, so a caller still holding the old Items reference keeps
            // the stale table.
            this.dtOptions = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text,
                "SELECT Name,Caption,Value FROM SysOptions ORDER BY Name", null);
        }

        /// <summary>
        /// 保存已修改的选项值
        /// </summary>
        public void SaveData()
        {
            foreach (DataRow row in this.dtOptions.Rows)
            {
                if (row.RowState != DataRowState.Modified) continue;
                SqlHelper.ExecuteNonQuery(PMModules.DbConnectionString, CommandType.Text,
                    "UPDATE SysOptions SET Value=@Value WHERE Name=@Name",
                    new SqlParameter[] { new SqlParameter("@Value", row["Value"]), new SqlParameter("@Name", row["Name"]) });
            }
            // Runs only if every UPDATE succeeded; it marks the rows Unchanged so that a repeat
            // SaveData writes nothing.
            this.dtOptions.AcceptChanges();
        }
    }
}
