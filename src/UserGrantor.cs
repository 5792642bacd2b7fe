/*
 * Lets an operator maintain user groups and users and grant each one module rights plus
 * work-centre and warehouse access, reading and writing SQL Server through SqlHelper and a
 * transactional batch. On load one query fills the visitor tree: group IDs carry a 'P' prefix and
 * each user points at its group. Focusing a node loads its details and rights. The toolbar drives
 * a read-only/edit cycle: New or Change unlocks the editors, Confirm validates, saves and patches
 * the tree locally, and Cancel relocks everything and reloads the focused node. The fields
 * isNewOperate and isGroupNode carry the chosen mode into Confirm, while SelectMenuColumn and
 * SelectMenuCheckList record which grid column or check list the shared select-all/invert menu
 * acts on. In the grant tables, groups use visitor class 1 and users class 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace ManuManage
{
    internal partial class UserGrantor : DevExpress.XtraEditors.XtraForm
    {
        public UserGrantor()
        {
            InitializeComponent();
        }

        // 当前操作（true:新增 false:修改）
        private bool isNewOperate = false;
        // 操作对象类型（true:用户组 false:用户）
        private bool isGroupNode = false;
        // 保存操作后用户对象新Id
        private string userNewId = "";
        // 操作员菜单浏览权限
        private bool allowBrowse = false;
        // 菜单中被选中的权限列
        private TreeListColumn SelectMenuColumn = null;
        // 菜单中被选中的权限列表
        private CheckedListBoxControl SelectMenuCheckList = null;

        #region 窗口事件

        // 初始化界面
        private void UserGrantor_Load(object sender, System.EventArgs e)
        {
            // 权限控制
            this.ProcessPopedom();

            // 设置窗口图标
            this.Icon = Resource.Subwindow;
            // 设置选中行背景色
            tvwUsers.Appearance.HideSelectionRow.BackColor = Color.FromArgb(226, 234, 253);
            // 设置“只读”文本框背景色
            DevExpress.Skins.Skin skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
            // Read-only editors get the skin's disabled-control colour, so the locked state
            // between edits looks like a disabled control.
            Color disabledColor = skin.Colors[DevExpress.Skins.CommonColors.DisabledControl];
            this.txtUsername.Properties.AppearanceReadOnly.BackColor = disabledColor;
            this.txtUserAlias.Properties.AppearanceReadOnly.BackColor = disabledColor;
            this.txtPassword.Properties.AppearanceReadOnly.BackColor = disabledColor;
            this.lueUserGroup.Properties.AppearanceReadOnly.BackColor = disabledColor;
            this.chkOnlyModifySelf.Properties.AppearanceReadOnly.BackColor = disabledColor;
            this.chkEnabled.Properties.AppearanceReadOnly.BackColor = disabledColor;

            // 初始化机构权限控件的专用菜单事件句柄
            this.cltWarehouse.MouseDown += new MouseEventHandler(cltWorkCentre_MouseDown);

            // 设置编辑器状态为只读
            this.UpdateEditorState(true);

            // 获取访问者列表数据
            StringBuilder sb = new StringBuilder();
            // The visitor query, tree binding, group list and toolbar state share one try block. A
            // failing database call leaves New disabled and reports the error.
            try
            {
                // 列出用户组和用户列表
                sb.Append("SELECT ID,ParentID,UserAlias VisitorName,IsGroup,IsSystem FROM ");
                // Group IDs are prefixed with 'P' and sit under ParentID '-1'. Each user's
                // ParentID is 'P' plus its GroupId, so groups and users share one key space
                // without clashing. For example, group 3 becomes 'P3', and user 7 in it has ID '7'
                // and ParentID 'P3'. Rows flagged IsSystem are left out of both halves.
                sb.Append("(SELECT 'P' + CAST(GroupId AS VARCHAR) ID, '-1' ParentID,GroupName UserAlias, 1 IsGroup, IsSystem FROM usergroup WHERE IsSystem=0 ");
                sb.Append("UNION ALL ");
                sb.Append("SELECT CAST(UId AS VARCHAR) ID, 'P' + CAST(GroupId AS VARCHAR) ParentID,UserAlias,0 IsGroup,IsSystem FROM userinfo WHERE IsSystem=0) t ");
                sb.Append("ORDER BY ParentID,ID");
                // SqlHelper fills the designer's Visitor table, which is then bound to the tree.
                // The ID and ParentID columns are what hang user rows under group rows.
                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref this.dtVisitor, CommandType.Text, sb.ToString(), null);
                // 填充树型数据
                this.tvwUsers.DataSource = this.dtVisitor;
                // PopulateColumns creates columns from the table's fields, so the two flag columns
                // are hidden right after.
                this.tvwUsers.PopulateColumns();
                this.tvwUsers.BestFitColumns();
                // 隐藏"用户分组"和"是否系统预留"字段
                this.tvwUsers.Columns["IsGroup"].Visible = false;
                this.tvwUsers.Columns["IsSystem"].Visible = false;
                // 展开列表
                this.tvwUsers.ExpandAll();

                // 加载可供用户选择的用户组列表
                this.RebindUserGroup();

                // “修改”、“删除”工具按钮的有效性根据数据情况改变
                this.lbiChange.Enabled = this.tvwUsers.AllNodesCount > 0;
                // Change and Delete need a focused visitor, so both follow whether the tree has
                // any node at all.
                this.lbiDelete.Enabled = this.lbiChange.Enabled;

                // 无访问者，则需要清空权限操作界面
                if (!this.lbiChange.Enabled)
                {
                    // With no visitors, no focus change ever loads the rights grids. They are
                    // loaded once with the id and class "-1", which relies on no grant rows
                    // carrying those values, to show every menu and organisation unchecked.
                    this.RebindPopedom("-1", "-1");
                }
            }
            catch (Exception ex)
            {
                // 清除新建按钮的有效性
                this.lbiNew.Enabled = false;
                // The error is shown but the form stays open.
                MessageBox.Show(this, ex.Message, "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 权限处理
        private void ProcessPopedom()
        {
            // 操作员可使用模块访问权限过滤
            this.allowBrowse = PMModules.Censor.License(ModuleIdEnum.UserGrant, ModulePopedomEnum.AllowBrowse);

            // 浏览权限
            if (!allowBrowse) this.Close();
        }

        #endregion

        #region 自定义函数

        // 初始化编辑器控件
        private void ResetEditors(bool isGroup, bool isSystem)
        {
            // 用户组节点与用户节点操作时，编辑器的显示状态不同
            if (isGroup)
            {
                // A group only has a name, so the name label is relabelled and every user-only
                // editor is hidden.
                this.lblUsername.Text = "　用户组";
                this.lblUserAlias.Visible = false;
                this.txtUserAlias.Visible = false;
                this.lblPassword.Visible = false;
                this.txtPassword.Visible = false;
                this.lblUserGroup.Visible = false;
                this.lueUserGroup.Visible = false;
                this.chkOnlyModifySelf.Visible = false;
                this.chkEnabled.Visible = false;
            }
            else
            {
                // Restores the full user layout for user nodes and new users.
                this.lblUsername.Text = "用户名称";
                this.lblUserAlias.Visible = true;
                this.txtUserAlias.Visible = true;
                this.lblPassword.Visible = true;
                this.txtPassword.Visible = true;
                this.lblUserGroup.Visible = true;
                this.lueUserGroup.Visible = true;
                this.chkOnlyModifySelf.Visible = true;
                this.chkEnabled.Visible = true;
            }
        }

        // 初始化编辑器组件取值
        private void InitEditors()
        {
            // Puts the editors into the starting state for a new visitor: empty text, group -1
            // (the blank entry RebindUserGroup adds), not limited to own data, account enabled.
            this.txtUsername.Text = "";
            this.txtUserAlias.Text = "";
            this.txtPassword.Text = "";
            this.lueUserGroup.EditValue = -1;
            this.chkOnlyModifySelf.Checked = false;
            this.chkEnabled.Checked = true;
        }

        // 设置编辑器状态
        private void UpdateEditorState(bool isReadonly)
        {
            // One switch locks or unlocks every editor, the rights tree and both organisation
            // lists together.
            this.txtUsername.Properties.ReadOnly = isReadonly;
            this.txtUserAlias.Properties.ReadOnly = isReadonly;
            this.txtPassword.Properties.ReadOnly = isReadonly;
            this.lueUserGroup.Properties.ReadOnly = isReadonly;
            this.chkOnlyModifySelf.Properties.ReadOnly = isReadonly;
            this.chkEnabled.Properties.ReadOnly = isReadonly;
            this.tvwPopedom.OptionsBehavior.Editable = !isReadonly;
            this.cltWorkCentre.Enabled = !isReadonly;
            this.cltWarehouse.Enabled = !isReadonly;
            // The visitor tree works the other way round: it is enabled only while everything else
            // is read-only. This stops the focused node changing during an edit, so Confirm saves
            // against the node the edit started from.
            this.tvwUsers.Enabled = isReadonly;
        }

        // 组列表数据获取
        private void RebindUserGroup()
        {
            // The lookup is detached while its table is rebuilt and rebound at the end.
            this.lueUserGroup.Properties.DataSource = null;
            dtUserGroup.Clear();
            // A first row with GroupId -1 and an empty name stands for "no group". SaveData turns
            // -1 into SQL NULL, and Confirm turns it into a tree row without a parent.
            DataRow dr = dtUserGroup.NewRow();
            dr["GroupId"] = -1;
            dr["GroupName"] = "";
            dtUserGroup.Rows.Add(dr);

            // Groups come from the already loaded visitor table, not the database. This must
            // therefore run after dtVisitor changes, so the lookup shows added, renamed or deleted
            // groups.
            DataRow[] rows = dtVisitor.Select("IsGroup=true");
            foreach (DataRow r in rows)
            {
                dr = dtUserGroup.NewRow();
                // Strips the 'P' prefix: 'P12' gives GroupId 12.
                dr["GroupId"] = r["ID"].ToString().Substring(1);
                dr["GroupName"] = r["VisitorName"].ToString();
                dtUserGroup.Rows.Add(dr);
            }
            this.lueUserGroup.Properties.DataSource = dtUserGroup;
        }

        // 模块权限数据获取
        private void RebindPopedom(string visitorId, string visitorClass)
        {
            StringBuilder sb = new StringBuilder();
            // Loads three things for one visitor: module rights into dtModPopedom (bound to
            // tvwPopedom), then the work-centre and warehouse check lists. Every visible menu row
            // comes back. The left joins leave the Allow columns 0 where the visitor has no grant,
            // and the Has columns 0 where the menu row has no module. Menu rows without a module
            // show FunName; the others show the module's ModChName.
            sb.Append("SELECT MenuId ID,ParentId,CASE WHEN mm.ModId is null THEN FunName ELSE mi.ModChName END ModName, mm.ModId,");
            sb.Append("mp.VisitorClass,mp.VisitorId,ISNULL(mp.AllowBrowse,0) AllowBrowse,ISNULL(mp.AllowEdit,0) AllowEdit,");
            sb.Append("ISNULL(mp.AllowAudit,0) AllowAudit,ISNULL(mp.AllowPrint,0) AllowPrint,");
            sb.Append("ISNULL(mi.HasBrowse,0) HasBrowse,ISNULL(mi.HasEdit,0) HasEdit,ISNULL(mi.HasAudit,0) HasAudit,ISNULL(mi.HasPrint,0) HasPrint ");
            sb.Append("FROM ModuleMenus mm ");
            sb.Append("LEFT JOIN ModuleInfo mi ON mm.ModId=mi.ModId ");
            // The visitor's grants are filtered inside the derived table before the join, so menus
            // without a grant still return exactly one row each.
            sb.Append("LEFT JOIN (SELECT * FROM ModPopedom WHERE VisitorClass=");
            sb.Append(visitorClass);
            sb.Append(" AND VisitorId=");
            sb.Append(visitorId);
            sb.Append(") mp ON mm.ModId=mp.ModId ");
            sb.Append("WHERE mm.IsVisable = 1");
            // The ID and ParentId aliases turn the menu rows into a parent-child tree in
            // tvwPopedom. Expanding all after the fill pairs with BeforeCollapse, which never lets
            // a node close.
            SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref this.dtModPopedom, CommandType.Text, sb.ToString(), null);
            this.tvwPopedom.ExpandAll();

            // 机构权限数据获取
            // 工作中心
            sb.Length = 0;
            // A work centre is checked when an OrganPopedom row with OrganClass 2 exists for this
            // visitor, compared against OrganCode as text. The trimmed codes become the item
            // values that SaveData later writes as OrganCode.
            sb.Append("SELECT LTRIM(RTRIM(wc.WcCode)) WcCode,wc.WcName,CASE WHEN op.VisitorId IS NULL THEN 0 ELSE 1 END IsChecked ");
            sb.Append("FROM WorkCentre wc ");
            sb.Append("LEFT JOIN (SELECT VisitorId,OrganCode FROM OrganPopedom WHERE OrganClass=2 AND VisitorId=");
            sb.Append(visitorId);
            sb.Append(" AND VisitorClass=");
            sb.Append(visitorClass);
            sb.Append(") op ON CAST(wc.WcCode AS VARCHAR)=op.OrganCode ");
            sb.Append("ORDER BY wc.WcCode");
            DataTable dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sb.ToString(), null);
            // The list is cleared and refilled on every call. Each item gets its value, display
            // text, check state and enabled flag.
            this.cltWorkCentre.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                // The CASE yields 0 or 1, so IsChecked casts to int and maps straight to a check
                // state.
                this.cltWorkCentre.Items.Add(dr["WcCode"], dr["WcName"].ToString(), (int)dr["IsChecked"] == 1 ? CheckState.Checked : CheckState.Unchecked, true);
            }
            // 仓库
            sb.Length = 0;
            // Warehouses work the same way, with OrganClass 3 and WhId compared as text.
            sb.Append("SELECT wh.WhId,wh.WhName,CASE WHEN op.VisitorId IS NULL THEN 0 ELSE 1 END IsChecked ");
            sb.Append("FROM Warehouse wh ");
            sb.Append("LEFT JOIN (SELECT VisitorId,OrganCode FROM OrganPopedom WHERE OrganClass=3 AND VisitorId=");
            sb.Append(visitorId);
            sb.Append(" AND VisitorClass=");
            sb.Append(visitorClass);
            sb.Append(") op ON CAST(wh.WhId AS VARCHAR)=op.OrganCode ");
            sb.Append("ORDER BY wh.WhId");
            dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sb.ToString(), null);
            this.cltWarehouse.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                this.cltWarehouse.Items.Add(dr["WhId"], dr["WhName"].ToString(), (int)dr["IsChecked"] == 1 ? CheckState.Checked : CheckState.Unchecked, true);
            }
        }

        /// <summary>
        /// Checks the editors before a save and shows a prompt naming the first empty field. Groups
        /// only need a name; users also need an alias, and a password only when they are new.
        /// </summary>
        private bool ValidateEditors(bool isGroup)
        {
            String str;

            // 帐户名称
            str = this.txtUsername.Text.Trim();
            if (str.Length == 0)
            {
                // The message reuses the label text, so it names whichever field ResetEditors last
                // labelled.
                MessageBox.Show(this, String.Format("[{0}]不能为空字符串", this.lblUsername.Text), "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (isGroup) return true;

            // 用户别名
            str = this.txtUserAlias.Text.Trim();
            if (str.Length == 0)
            {
                MessageBox.Show(this, "[用户别名]不能为空字符串", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // 密码
            str = this.txtPassword.Text;
            // The password is not trimmed here, but SaveData trims it before encrypting. A
            // password of only spaces passes this check and is stored as the encryption of an
            // empty string. An edit may leave it empty to keep the stored one.
            if (str.Length == 0 && this.isNewOperate)
            {
                MessageBox.Show(this, "[密码]不能为空字符串", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        // 保存数据
        private bool SaveData(bool isGroup, bool isNew)
        {
            // Builds one SQL batch for the visitor, then runs it in a single transaction through
            // ExecuteTran. On success the visitor id is left in userNewId for Confirm to build the
            // tree row. Names, alias, password and organisation codes go in as parameters; ids,
            // flags and the group id are formatted into the text.
            String id;
            String visitorClass;
            String visitorName, userAlias, pwd, groupId, onlyMS, enabled;

            StringBuilder sb = new StringBuilder();
            List<SqlParameter> parameters = new List<SqlParameter>();
            CryptoSymmetricMethod crypto = new CryptoSymmetricMethod();

            // Visitor class 1 marks group grants and 2 marks user grants.
            visitorClass = isGroup ? "1" : "2";
            // 帐户名称
            visitorName = this.txtUsername.Text.Trim();
            // 用户别名
            userAlias = this.txtUserAlias.Text.Trim();
            // 密码
            pwd = this.txtPassword.Text.Length == 0 ? null : crypto.Encrypto(this.txtPassword.Text.Trim());
            parameters.Add(new SqlParameter("@VisitorName", visitorName));
            parameters.Add(new SqlParameter("@UserAlias", userAlias));
            // An empty password box gives a null parameter. The UPDATE then uses ISNULL(@Pwd,Pwd)
            // to keep the stored password, so only a typed password replaces it.
            parameters.Add(new SqlParameter("@Pwd", (object)pwd ?? DBNull.Value));
            // 用户分组
            if (this.lueUserGroup.EditValue == null || Convert.ToInt32(this.lueUserGroup.EditValue) == -1)
                groupId = "null";
            else
                groupId = this.lueUserGroup.EditValue.ToString();
            // 仅修改自身录入数据
            onlyMS = this.chkOnlyModifySelf.Checked ? "1" : "0";
            // 启用帐户
            enabled = this.chkEnabled.Checked ? "1" : "0";
            try
            {
                DataTable dt;

                if (isNew)
                {
                    // For a new visitor the next id is fetched from fn_GetNextIdent first, because
                    // that id is written into the INSERT and into every grant row of the same
                    // batch.
                    dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, String.Format("SELECT dbo.fn_GetNextIdent('{0}') newId", isGroup ? "UserGroup" : "UserInfo"), null);
                    id = dt.Rows[0]["newId"].ToString();

                    if (isGroup)
                    {
                        // IDENTITY_INSERT lets the INSERT supply that precomputed id instead of
                        // the table generating one. Each later statement begins with ';' so all
                        // lines run as separate statements in one batch.
                        sb.AppendLine("SET IDENTITY_INSERT UserGroup ON");
                        sb.Append(string.Format(";INSERT UserGroup (GroupId,GroupName) VALUES ({0},@VisitorName)",
                            id));
                    }
                    else
                    {
                        sb.AppendLine("SET IDENTITY_INSERT UserInfo ON");
                        // groupId is the literal null when no group is chosen, so the user is
                        // stored without a group.
                        sb.AppendLine(string.Format(";INSERT UserInfo (UID,GroupId,UserName,UserAlias,Pwd,OnlyModifySelf,Enabled) VALUES ({0},{1},@VisitorName,@UserAlias,@Pwd,{2},{3})",
                            id, groupId, onlyMS, enabled));
                    }
                }
                else
                {
                    // An edit takes its id from the focused tree node, which cannot change while
                    // the tree is disabled for editing.
                    id = tvwUsers.FocusedNode.GetValue("ID").ToString();
                    if (isGroup)
                    {
                        // 'P12' becomes 12 for the group key.
                        id = id.Substring(1);
                        sb.AppendLine(string.Format("UPDATE UserGroup SET GroupName=@VisitorName WHERE GroupId={0}",
                            id));
                    }
                    else
                    {
                        sb.AppendLine(string.Format("UPDATE UserInfo SET UserName=@VisitorName,UserAlias=@UserAlias,Pwd=ISNULL(@Pwd,Pwd),GroupId={0},OnlyModifySelf={1},Enabled={2} WHERE UId={3}",
                            groupId, onlyMS, enabled, id));
                    }
                    // An edit first deletes this visitor's existing grants, then rebuilds them
                    // from the screen below. A save therefore replaces the whole grant set.
                    sb.AppendLine(string.Format(";DELETE OrganPopedom WHERE VisitorId={0} AND VisitorClass={1}", id, visitorClass));
                    sb.AppendLine(string.Format(";DELETE ModPopedom WHERE VisitorId={0} AND VisitorClass={1}", id, visitorClass));
                }
                // 插入模块权限数据
                DataRow[] rows = dtModPopedom.Select("AllowBrowse=true");
                // 保存菜单权限
                foreach (DataRow row in rows)
                {
                    // Only rows with AllowBrowse set are written, each as one ModPopedom row with
                    // all four flags as 0 or 1. A row ticked for Edit, Audit or Print without
                    // Browse is not saved.
                    sb.AppendLine(string.Format(";INSERT ModPopedom (VisitorId,VisitorClass,ModId,AllowBrowse,AllowEdit,AllowAudit,AllowPrint) VALUES ({0},{1},{2},{3},{4},{5},{6})",
                        id, visitorClass, row["ModId"], Convert.ToInt32(row["AllowBrowse"]),
                        Convert.ToInt32(row["AllowEdit"]), Convert.ToInt32(row["AllowAudit"]), Convert.ToInt32(row["AllowPrint"])));
                }
                // 保存工作中心
                DevExpress.XtraEditors.Controls.CheckedListBoxItem item = null;
                // One counter numbers the parameters across both loops so names never repeat. For
                // example, two work centres and one warehouse give @OrganCode0, @OrganCode1 and
                // @OrganCode2.
                int organIndex = 0;
                foreach (object oneItem in this.cltWorkCentre.CheckedItems)
                {
                    item = oneItem as DevExpress.XtraEditors.Controls.CheckedListBoxItem;
                    string organParam = "@OrganCode" + organIndex++;
                    // The parameter name goes into the SQL text, and its value, the item's code as
                    // a string, is added to the list alongside it.
                    sb.AppendLine(string.Format(";INSERT OrganPopedom (VisitorId,VisitorClass,OrganClass,OrganCode) VALUES ({0},{1},{2},{3})",
                        id, visitorClass, (int)OrganCategoryEnum.Workcentre, organParam));
                    parameters.Add(new SqlParameter(organParam, item.Value.ToString()));
                }
                // 保存仓库
                foreach (object oneItem in this.cltWarehouse.CheckedItems)
                {
                    item = oneItem as DevExpress.XtraEditors.Controls.CheckedListBoxItem;
                    string organParam = "@OrganCode" + organIndex++;
                    // Warehouses continue with the same counter and their own organ class.
                    sb.AppendLine(string.Format(";INSERT OrganPopedom (VisitorId,VisitorClass,OrganClass,OrganCode) VALUES ({0},{1},{2},{3})",
                        id, visitorClass, (int)OrganCategoryEnum.Warehouse, organParam));
                    parameters.Add(new SqlParameter(organParam, item.Value.ToString()));
                }

                // If any statement fails, the exception skips the next lines and lands in the
                // catch, so userNewId changes only after a commit.
                ExecuteTran(sb.ToString(), parameters);
                this.userNewId = id;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning false stops Confirm before it touches the tree and leaves the form in
                // edit mode.
                return false;
            }
        }

        // 在事务中执行带参数的SQL语句
        private static void ExecuteTran(string sql, List<SqlParameter> parameters)
        {
            // Opens its own connection and runs the whole batch as one command inside one
            // transaction. If ExecuteNonQuery throws, Commit is never reached, disposing the
            // uncommitted transaction rolls it back, and the exception goes on to the caller.
            using (SqlConnection conn = new SqlConnection(PMModules.DbConnectionString))
            {
                conn.Open();
                using (SqlTransaction tran = conn.BeginTransaction())
                {
                    using (SqlCommand cmd = new SqlCommand(sql, conn, tran))
                    {
                        cmd.Parameters.AddRange(parameters.ToArray());
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
            }
        }

        // 删除操作员或用户组数据
        private bool DeleteData(TreeListNode node)
        {
            // Deletes the visitor row and its organisation and module grants in one transaction
            // through SqlHelper.ExecuteSqlTran. It uses class 1 for a group, after stripping 'P',
            // and class 2 for a user. Only the database is touched; the caller removes the tree
            // node and refreshes the group list.
            StringBuilder sb = new StringBuilder();

            bool isGroup = (bool)node.GetValue("IsGroup");
            string id = node.GetValue("ID").ToString();
            if (isGroup)
            {
                id = id.Substring(1);
                sb.AppendLine(string.Format("DELETE UserGroup WHERE GroupId={0}", id));
                sb.AppendLine(string.Format(";DELETE OrganPopedom WHERE VisitorId={0} AND VisitorClass=1", id));
                sb.AppendLine(string.Format(";DELETE ModPopedom WHERE VisitorId={0} AND VisitorClass=1", id));
            }
            else
            {
                sb.AppendLine(string.Format("DELETE UserInfo WHERE UId={0}", id));
                sb.AppendLine(string.Format(";DELETE OrganPopedom WHERE VisitorId={0} AND VisitorClass=2", id));
                sb.AppendLine(string.Format(";DELETE ModPopedom WHERE VisitorId={0} AND VisitorClass=2", id));
            }
            try
            {
                SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, sb.ToString());
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion

        #region 树列表事件

        // ImageList取值
        private void tvwUsers_GetStateImage(object sender, GetStateImageEventArgs e)
        {
            // Indexes 0 and 1 follow the key names set in the designer's image collection:
            // Users.png for groups and User.png for users.
            e.NodeImageIndex = (bool)e.Node.GetValue("IsGroup") ? 0 : 1;
        }

        // 当前节点发生变化，处理同一节点带焦点状态下界面更新
        private void tvwUsers_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Without a focused node there is nothing to load.
            if (e.Node == null) return;
            string id, visitorClass;
            StringBuilder sb = new StringBuilder();
            // Records the node kind in isGroupNode, which Change and Confirm rely on and New
            // overwrites. Cancel also calls this handler directly, reloading from the database to
            // discard unsaved edits.
            this.isGroupNode = (bool)e.Node.GetValue("IsGroup");
            id = e.Node.GetValue("ID").ToString() ?? "";
            if (this.isGroupNode)
            {
                // Group keys lose the 'P' prefix ('P3' becomes 3) and use class 1; users keep
                // their numeric id and use class 2.
                id = id.Substring(1);
                visitorClass = "1";
            }
            else
            {
                visitorClass = "2";
            }

            // 操作对象类型
            this.ResetEditors(this.isGroupNode, (bool)e.Node.GetValue("IsSystem"));

            try
            {
                // The wait cursor and BeginUpdate are undone in finally, so the rights tree
                // repaints and the cursor resets even when a query fails.
                this.Cursor = Cursors.WaitCursor;
                this.tvwPopedom.BeginUpdate();

                // 节点类型判断
                if (this.isGroupNode)
                {
                    // A group's name comes straight from the tree row; only users need a database
                    // read.
                    this.txtUsername.Text = e.Node.GetValue("VisitorName").ToString();
                }
                else
                {
                    DataTable dt;
                    sb.Length = 0;
                    sb.Append(string.Format("SELECT * FROM UserInfo WHERE UID={0}", id));
                    dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sb.ToString(), null);
                    // If the UserInfo row is gone, Rows[0] throws and the catch shows the message.
                    this.txtUsername.Text = dt.Rows[0]["UserName"].ToString();
                    this.txtUserAlias.Text = dt.Rows[0]["UserAlias"].ToString();
                    // The stored password is not shown: an empty box on save keeps it.
                    this.txtPassword.Text = "";
                    // A NULL GroupId maps to -1, the blank entry in the group lookup.
                    if (dt.Rows[0]["GroupId"] == System.DBNull.Value)
                        this.lueUserGroup.EditValue = -1;
                    else
                        this.lueUserGroup.EditValue = dt.Rows[0]["GroupId"];
                    this.chkOnlyModifySelf.Checked = (bool)dt.Rows[0]["OnlyModifySelf"];
                    this.chkEnabled.Checked = (bool)dt.Rows[0]["Enabled"];
                }
                // Both kinds then load their rights with the stripped id.
                this.RebindPopedom(id, visitorClass);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "错误",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.tvwPopedom.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        // 自定义TreeList绘图
        private void tvwPopedom_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Paints a plain grey cell and marks the draw handled when the module does not offer
            // that right, so no checkbox appears. ShowingEditor below applies the same four-way
            // test to block editing, so the two must be changed together.
            bool hasBrowse = (bool)e.Node.GetValue("HasBrowse");
            bool hasEdit = (bool)e.Node.GetValue("HasEdit");
            bool hasAudit = (bool)e.Node.GetValue("HasAudit");
            bool hasPrint = (bool)e.Node.GetValue("HasPrint");
            Color grayColor = Color.FromArgb(234, 235, 238);
            if (!hasBrowse && e.Column.FieldName.Equals("AllowBrowse")
                || !hasEdit && e.Column.FieldName.Equals("AllowEdit")
                || !hasAudit && e.Column.FieldName.Equals("AllowAudit")
                || !hasPrint && e.Column.FieldName.Equals("AllowPrint"))
            {
                using (SolidBrush brush = new SolidBrush(grayColor))
                    e.Graphics.FillRectangle(brush, e.Bounds);
                e.Handled = true;
            }
        }

        // 单元格编辑器显示前事件，处理模块未启用权限的情况
        private void tvwPopedom_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The focused node and column are the cell the editor is about to open in.
            TreeListNode node = this.tvwPopedom.FocusedNode;
            bool hasBrowse = (bool)node.GetValue("HasBrowse");
            bool hasEdit = (bool)node.GetValue("HasEdit");
            bool hasAudit = (bool)node.GetValue("HasAudit");
            bool hasPrint = (bool)node.GetValue("HasPrint");
            string fieldName = this.tvwPopedom.FocusedColumn.FieldName;

            if (!hasBrowse && fieldName.Equals("AllowBrowse")
                || !hasEdit && fieldName.Equals("AllowEdit")
                || !hasAudit && fieldName.Equals("AllowAudit")
                || !hasPrint && fieldName.Equals("AllowPrint"))
            {
                e.Cancel = true;
            }
        }

        // 列表折叠事件
        private void tvwPopedom_BeforeCollapse(object sender, BeforeCollapseEventArgs e)
        {
            // Nodes can never be collapsed; the tree is expanded after each load.
            e.CanCollapse = false;
        }

        // TreeList单元格内容变化事件
        private void tvwPopedom_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Clearing Browse also clears Edit, Audit and Print in the same row. Setting Browse
            // leaves them unchanged.
            if (e.Column.FieldName.Equals("AllowBrowse"))
            {
                if (!(bool)e.Value)
                {
                    e.Node.SetValue("AllowEdit", false);
                    e.Node.SetValue("AllowAudit", false);
                    e.Node.SetValue("AllowPrint", false);
                }
            }
        }

        #endregion

        #region 菜单、工具条相关事件

        // 菜单、工具条相关事件
        private void barManager1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Every toolbar and menu click lands here and is told apart by item name. New, Change
            // and Delete work in the read-only state; Confirm and Cancel are enabled only while
            // editing.
            string itemName = e.Item.Name;
            switch (itemName)
            {
                case "lbiNew":
                case "bbiAddUser":
                // Clicking the New button itself, not a drop-down entry, starts a new user,
                // because only bbiAddGroup sets isGroupNode.
                case "bbiAddGroup":
                    this.lbiNew.Enabled = false;
                    this.lbiChange.Enabled = false;
                    this.lbiDelete.Enabled = false;
                    this.lbiConfirm.Enabled = true;
                    this.lbiCancel.Enabled = true;
                    // 初始化操作
                    this.isNewOperate = true;
                    this.isGroupNode = (itemName.Equals("bbiAddGroup") ? true : false);
                    this.ResetEditors(this.isGroupNode, false);
                    // A new visitor starts with the full menu and organisation lists unchecked.
                    this.RebindPopedom("-1", "-1");
                    this.InitEditors();
                    this.UpdateEditorState(false);
                    this.txtUsername.Focus();
                    break;
                case "lbiChange":
                    this.lbiNew.Enabled = false;
                    this.lbiChange.Enabled = false;
                    this.lbiDelete.Enabled = false;
                    this.lbiConfirm.Enabled = true;
                    this.lbiCancel.Enabled = true;
                    // Change keeps the values already loaded for the focused node and only unlocks
                    // them.
                    this.isNewOperate = false;
                    this.UpdateEditorState(false);
                    this.txtUsername.Focus();
                    break;
                case "lbiDelete":
                    // 包含子级的节点不能删除
                    if (this.tvwUsers.FocusedNode.HasChildren)
                    {
                        // A group with users under it is refused. Users have no children, so they
                        // always pass this check.
                        MessageBox.Show(this, "不能直接删除包含有用户的组！", "警告",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (MessageBox.Show(this, "数据删除后将不可恢复，确认删除？", "询问",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (this.DeleteData(this.tvwUsers.FocusedNode))
                        {
                            // The group flag is read before DeleteNode removes the node. A deleted
                            // group must also leave the group lookup.
                            bool isGroup = (bool)this.tvwUsers.FocusedNode.GetValue("IsGroup");
                            this.tvwUsers.DeleteNode(this.tvwUsers.FocusedNode);
                            if (isGroup)
                            {
                                RebindUserGroup();
                            }
                            // When the last visitor is gone no node takes focus, so the editors
                            // and rights are cleared here directly.
                            if (this.tvwUsers.AllNodesCount == 0)
                            {
                                this.lbiChange.Enabled = false;
                                this.lbiDelete.Enabled = false;
                                this.InitEditors();
                                this.RebindPopedom("-1", "-1");
                            }
                        }
                    }
                    break;
                case "lbiConfirm":
                    // PostEditor and EndCurrentEdit push a checkbox still being edited into
                    // dtModPopedom before SaveData reads it.
                    this.tvwPopedom.PostEditor();
                    this.tvwPopedom.EndCurrentEdit();

                    // 检查数据有效性
                    if (!ValidateEditors(this.isGroupNode)) return;
                    if (!SaveData(this.isGroupNode, this.isNewOperate)) return;
                    // The tree is updated from the saved values instead of requerying, with rows
                    // shaped like those of the load query.
                    this.tvwUsers.BeginUpdate();
                    DataRow dr;
                    if (this.isNewOperate)
                    {
                        dr = this.dtVisitor.NewRow();
                        if (this.isGroupNode)
                        {
                            // A new group gets ID 'P' plus its new id and sits at the top level
                            // under '-1'.
                            dr["ID"] = "P" + this.userNewId;
                            dr["ParentID"] = "-1";
                            dr["VisitorName"] = this.txtUsername.Text.Trim();
                            dr["IsGroup"] = true;
                        }
                        else
                        {
                            dr["ID"] = this.userNewId;
                            // A user without a group (-1) gets a NULL parent; otherwise the parent
                            // is 'P' plus the group id, so group 5 gives 'P5'.
                            if (Convert.ToInt32(this.lueUserGroup.EditValue) == -1)
                                dr["ParentID"] = DBNull.Value;
                            else
                                dr["ParentID"] = "P" + this.lueUserGroup.EditValue.ToString();
                            // The tree shows a user's alias, because the load query aliases
                            // UserAlias as VisitorName.
                            dr["VisitorName"] = this.txtUserAlias.Text.Trim();
                            dr["IsGroup"] = false;
                        }
                        this.dtVisitor.Rows.Add(dr);
                    }
                    else
                    {
                        // An edit changes the focused node's underlying row in place. Changing a
                        // user's group moves it under the new group node.
                        dr = ((DataRowView)this.tvwUsers.GetDataRecordByNode(this.tvwUsers.FocusedNode)).Row;
                        if (this.isGroupNode)
                        {
                            dr["VisitorName"] = this.txtUsername.Text.Trim();
                        }
                        else
                        {
                            if (Convert.ToInt32(this.lueUserGroup.EditValue) == -1)
                                dr["ParentID"] = DBNull.Value;
                            else
                                dr["ParentID"] = "P" + this.lueUserGroup.EditValue.ToString();
                            dr["VisitorName"] = this.txtUserAlias.Text.Trim();
                        }
                    }
                    // Refocuses the saved node by its key so the Cancel step below reloads that
                    // visitor.
                    this.tvwUsers.FocusedNode = this.tvwUsers.FindNodeByKeyID(dr["Id"].ToString());
                    this.tvwUsers.EndUpdate();
                    this.tvwUsers.BestFitColumns();
                    if (this.isGroupNode)
                    {
                        // A new or renamed group must show up in the group lookup.
                        RebindUserGroup();
                    }
                    // Runs the Cancel branch to relock the editors, reset the buttons and reload
                    // the focused visitor from the database.
                    barManager1_ItemClick(sender, new DevExpress.XtraBars.ItemClickEventArgs(lbiCancel, lbiCancel.Links[0]));
                    MessageBox.Show(this, "权限将在用户下次登录系统时生效！", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case "lbiCancel":
                    this.lbiNew.Enabled = true;
                    // With no focused node there is nothing to reload, so Change and Delete stay
                    // off and the editors are blanked.
                    if (this.tvwUsers.FocusedNode == null)
                    {
                        this.lbiConfirm.Enabled = false;
                        this.lbiCancel.Enabled = false;
                        this.InitEditors();
                    }
                    else
                    {
                        this.lbiChange.Enabled = true;
                        this.lbiDelete.Enabled = true;
                        this.lbiConfirm.Enabled = false;
                        this.lbiCancel.Enabled = false;
                        // Reloading through FocusedNodeChanged throws away any unsaved edits.
                        tvwUsers_FocusedNodeChanged(tvwUsers, new FocusedNodeChangedEventArgs(this.tvwUsers.FocusedNode, this.tvwUsers.FocusedNode));
                    }
                    UpdateEditorState(true);
                    break;
                case "lbiExit":
                    this.Close();
                    break;
                case "bbiAllSel":
                    // Acts on the grid column set by tvwPopedom_MouseUp, otherwise on the check
                    // list set by cltWorkCentre_MouseDown; each handler clears the other target.
                    // Any open editor is posted first, then rows are changed in dtModPopedom
                    // directly.
                    if (this.SelectMenuColumn != null)
                    {
                        string fn = this.SelectMenuColumn.FieldName;      // 表格字段名
                        string cfn = fn.Replace("Allow", "Has");          // 布尔型字段，代表表格当前列对应的数据列是否显示权限
                        this.tvwPopedom.PostEditor();
                        this.tvwPopedom.BeginUpdate();
                        foreach (DataRow r in this.dtModPopedom.Rows)
                        {
                            if ((bool)r[cfn])
                            {
                                r[fn] = true;
                            }
                        }
                        this.tvwPopedom.EndUpdate();
                    }
                    else
                    {
                        // Without a grid column, every item of the right-clicked check list is
                        // checked.
                        foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in SelectMenuCheckList.Items)
                        {
                            item.CheckState = CheckState.Checked;
                        }
                    }
                    break;
                case "bbiInverseSel":
                    // Invert flips only rows whose module offers the right; with HasPrint false,
                    // AllowPrint stays as it is.
                    if (this.SelectMenuColumn != null)
                    {
                        string fn = this.SelectMenuColumn.FieldName;      // 表格字段名
                        string cfn = fn.Replace("Allow", "Has");          // 布尔型字段，代表表格当前列对应的数据列是否显示权限
                        this.tvwPopedom.PostEditor();
                        this.tvwPopedom.BeginUpdate();
                        foreach (DataRow r in this.dtModPopedom.Rows)
                        {
                            if ((bool)r[cfn])
                            {
                                r[fn] = !(bool)r[fn];
                            }
                        }
                        this.tvwPopedom.EndUpdate();
                    }
                    else
                    {
                        foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in SelectMenuCheckList.Items)
                        {
                            // Each list item flips between checked and unchecked.
                            item.CheckState = (item.CheckState == CheckState.Checked) ? CheckState.Unchecked : CheckState.Checked;
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        // 为树型菜单权限表加载右键菜单显示时机
        private void tvwPopedom_MouseUp(object sender, MouseEventArgs e)
        {
            // The menu opens only in edit mode, on a right click over the header of a column that
            // allows editing, which leaves out the module name column. It is shown here directly
            // because tvwPopedom has no context menu set in the designer.
            if (e.Button == System.Windows.Forms.MouseButtons.Right
                && this.tvwPopedom.OptionsBehavior.Editable)
            {
                DevExpress.XtraTreeList.TreeListHitInfo hitInfo = this.tvwPopedom.CalcHitInfo(e.Location);
                Point p = tvwPopedom.PointToScreen(e.Location);
                if (hitInfo.HitInfoType == HitInfoType.Column)
                {
                    if (hitInfo.Column != null
                        && hitInfo.Column.OptionsColumn.AllowEdit)
                    {
                        this.SelectMenuColumn = hitInfo.Column;
                        this.SelectMenuCheckList = null;
                        this.popupMenu2.ShowPopup(p);
                    }
                }
            }
        }

        // 为工作中心控件加载右键菜单显示时机
        private void cltWorkCentre_MouseDown(object sender, MouseEventArgs e)
        {
            // Both check lists share this handler: the designer wires the work-centre list, and
            // Load adds the warehouse list. It only records which list was right-clicked;
            // barManager1 shows popupMenu2 itself as each list's context menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                this.SelectMenuColumn = null;
                this.SelectMenuCheckList = sender as CheckedListBoxControl;
            }
        }

        #endregion
    }
}
