/*
 * Checks a user's name and password against UserInfo, then caches that user's module and
 * organization grants for the session. Login must succeed before License or FetchOrgans is called,
 * because the initial empty tables lack the columns their filters name. Grants come from both the
 * user's own rows and rows for the user's group.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace ManuManage
{
    /// <summary>
    /// 登录用户及其权限（登录时由用户与所属用户组的授权载入）
    /// </summary>
    public class UserCensor
    {
        private int userId;
        private string userName = "";
        private string userAlias = "";
        private DateTime loginTime;
        private DataTable dtModPopedom = new DataTable();
        private DataTable dtOrganPopedom = new DataTable();

        public int UserId
        {
            get { return this.userId; }
        }

        public string UserName
        {
            get { return this.userName; }
        }

        public string UserAlias
        {
            get { return this.userAlias; }
        }

        public DateTime LoginTime
        {
            get { return this.loginTime; }
        }

        public string NoPopdomMessage
        {
            get { return "您没有使用此功能的权限，请与系统管理员联系！"; }
        }

        /// <summary>
        /// 登录：成功返回空字符串，否则返回提示信息
        /// </summary>
        public string Login(string userName, string password)
        {
            DataTable dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text,
                "SELECT UID,UserName,UserAlias,Pwd,Enabled FROM UserInfo WHERE UserName=@UserName",
                new SqlParameter[] { new SqlParameter("@UserName", userName.Trim()) });
            // The typed password is trimmed and encrypted, then compared as text with the stored
            // Pwd. An unknown name and a wrong password give the same message.
            if (dt.Rows.Count == 0 || dt.Rows[0]["Pwd"].ToString() != new CryptoSymmetricMethod().Encrypto(password.Trim()))
                return "用户名称或密码错误！";
            if (!Convert.ToBoolean(dt.Rows[0]["Enabled"]))
                return "此帐户已停用！";

            // Fields are set only after both checks pass, so a failed attempt leaves any previous
            // login's identity and grants in place.
            this.userId = Convert.ToInt32(dt.Rows[0]["UID"]);
            this.userName = dt.Rows[0]["UserName"].ToString();
            this.userAlias = dt.Rows[0]["UserAlias"].ToString();
            this.loginTime = DateTime.Now;
            // 用户（VisitorClass=2）与其用户组（VisitorClass=1）的授权合并
            string visitor = "((VisitorClass=2 AND VisitorId=@UID) OR (VisitorClass=1 AND VisitorId=(SELECT GroupId FROM UserInfo WHERE UID=@UID)))";
            this.dtModPopedom = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text,
                "SELECT ModId,AllowBrowse,AllowEdit,AllowAudit,AllowPrint FROM ModPopedom WHERE " + visitor,
                new SqlParameter[] { new SqlParameter("@UID", this.userId) });
            this.dtOrganPopedom = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text,
                "SELECT DISTINCT OrganClass,OrganCode FROM OrganPopedom WHERE " + visitor + " ORDER BY OrganCode",
                new SqlParameter[] { new SqlParameter("@UID", this.userId) });
            return "";
        }

        /// <summary>
        /// 模块权限：权限枚举名即 ModPopedom 的列名
        /// </summary>
        public bool License(ModuleIdEnum modId, ModulePopedomEnum popedom)
        {
            foreach (DataRow row in this.dtModPopedom.Select("ModId=" + (int)modId))
            {
                // The user's rows and the group's rows are both present, so a grant from either
                // suffices: for example, AllowEdit false for the user but true for the group gives
                // true.
                if (Convert.ToBoolean(row[popedom.ToString()])) return true;
            }
            return false;
        }

        /// <summary>
        /// 机构权限：引号括起、以分隔符连接的机构代码（可直接用于 SQL 的 IN），无则为 ''
        /// </summary>
        public string FetchOrgans(OrganCategoryEnum category, string separator)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataRow row in this.dtOrganPopedom.Select("OrganClass=" + (int)category))
            {
                if (sb.Length > 0) sb.Append(separator);
                // For example, two rows with separator "," give 'x','y', where x and y are the
                // trimmed codes after ReplaceSquot.
                sb.Append("'" + PMModules.ReplaceSquot(row["OrganCode"].ToString().Trim()) + "'");
            }
            // SQL Server rejects an empty IN (), so no rows gives '', which matches nothing.
            return sb.Length > 0 ? sb.ToString() : "''";
        }
    }
}
