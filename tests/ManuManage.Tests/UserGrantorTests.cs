/*
 * Tests the user and rights administration window with the administrator signed in. They drive the
 * window through its private fields and its toolbar handler, using TestUtil's reflection helpers.
 * Each test then checks the result either in the ModPopedom, OrganPopedom, UserInfo and UserGroup
 * tables or through a fresh UserCensor login. Ticks in the rights tree are simulated by invoking
 * DataGridView.OnCellMouseDown on the grid inside tvwPopedom, so the window's own mouse-down logic
 * decides what changes. User names start with "ug-" and work centre codes run UG1 to UG4 so that
 * tests sharing the database stay apart.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using static ManuManage.Tests.TestUtil;

namespace ManuManage.Tests
{
    // 操作员授权: users and groups with their module and organ rights, driven through the window's toolbar and controls.
    [Collection("SqlServer")]
    public class UserGrantorTests
    {
        private readonly string conn;

        public UserGrantorTests(SqlServerFixture fixture)
        {
            this.conn = fixture.ConnectionString;
            // No seed; PMModules.Initialize runs only on the collection's first SignIn, and every
            // test instance signs in again as admin.
            fixture.SignIn();
        }

        [Fact]
        public void NewUserSignsInWithTheGrantedRights()
        {
            // Two candidates are inserted so the test shows that only the checked one, UG2, is
            // saved.
            Exec(this.conn, "INSERT WorkCentre (WcCode,WcName) VALUES ('UG1','镀膜一'),('UG2','镀膜二')");
            using (UserGrantor form = Open())
            {
                Click(form, "bbiAddUser");
                Get<TextEdit>(form, "txtUsername").Text = "ug-new";
                Get<TextEdit>(form, "txtUserAlias").Text = "新用户";
                Get<TextEdit>(form, "txtPassword").Text = "pw1";
                Tick(form, ModuleIdEnum.ManuPlan, "AllowBrowse");
                Tick(form, ModuleIdEnum.ManuPlan, "AllowPrint");
                Check(form, "cltWorkCentre", "UG2");
                // Messages answers OK and the single box must carry the notice that rights apply
                // at the next login.
                Assert.Equal(new[] { "权限将在用户下次登录系统时生效！" }, Messages(() => Click(form, "lbiConfirm")));
            }
            UserCensor censor = new UserCensor();
            Assert.Equal("", censor.Login("ug-new", "pw1"));
            // Print and browse were ticked, edit was not, and UserGrant was never offered to this
            // user.
            Assert.True(censor.License(ModuleIdEnum.ManuPlan, ModulePopedomEnum.AllowPrint));
            Assert.False(censor.License(ModuleIdEnum.ManuPlan, ModulePopedomEnum.AllowEdit));
            Assert.False(censor.License(ModuleIdEnum.UserGrant, ModulePopedomEnum.AllowBrowse));
            Assert.Equal("'UG2'", censor.FetchOrgans(OrganCategoryEnum.Workcentre, ","));
        }

        [Fact]
        public void EmptyAliasIsRefused()
        {
            using (UserGrantor form = Open())
            {
                Click(form, "bbiAddUser");
                Get<TextEdit>(form, "txtUsername").Text = "ug-noalias";
                Get<TextEdit>(form, "txtPassword").Text = "pw";
                Assert.Equal(new[] { "[用户别名]不能为空字符串" }, Messages(() => Click(form, "lbiConfirm")));
            }
            // The refusal must leave no UserInfo row behind.
            Assert.Equal(0, this.Scalar("SELECT COUNT(*) FROM UserInfo WHERE UserName='ug-noalias'"));
        }

        [Fact]
        public void GroupWithUsersIsNotDeleted()
        {
            int group = AddUser(this.conn, "ug-member")[1];
            using (UserGrantor form = Open())
            {
                // Groups are keyed "P" + GroupId in the users tree; the box is answered Yes, and
                // the refusal must be the only box shown.
                Select(form, "P" + group);
                Assert.Equal(new[] { "不能直接删除包含有用户的组！" }, Messages(() => Click(form, "lbiDelete"), DialogResult.Yes));
            }
            Assert.Equal(1, this.Scalar("SELECT COUNT(*) FROM UserGroup WHERE GroupId=" + group));
        }

        [Fact]
        public void EditReplacesTheOldRights()
        {
            Exec(this.conn, "INSERT WorkCentre (WcCode,WcName) VALUES ('UG3','抛光一'),('UG4','抛光二')");
            int uid = AddUser(this.conn, "ug-edit")[0];
            // Existing rights: ManuPlan browse for the user (class 2) and work centre UG3.
            Exec(this.conn, string.Format("INSERT ModPopedom (VisitorId,VisitorClass,ModId,AllowBrowse) VALUES ({0},2,{1},1)", uid, (int)ModuleIdEnum.ManuPlan));
            Exec(this.conn, string.Format("INSERT OrganPopedom (VisitorId,VisitorClass,OrganClass,OrganCode) VALUES ({0},2,2,'UG3')", uid));
            using (UserGrantor form = Open())
            {
                Select(form, uid.ToString());
                // The password is not shown, and the edit keeps it.
                Assert.Equal("", Get<TextEdit>(form, "txtPassword").Text);
                Click(form, "lbiChange");
                // Ticking an already granted browse removes it; Check likewise flips UG3 off and
                // UG4 on.
                Tick(form, ModuleIdEnum.ManuPlan, "AllowBrowse");
                Tick(form, ModuleIdEnum.ManuRoute, "AllowBrowse");
                Check(form, "cltWorkCentre", "UG3");
                Check(form, "cltWorkCentre", "UG4");
                Messages(() => Click(form, "lbiConfirm"));
            }
            DataTable mods = Query(this.conn, "SELECT ModId FROM ModPopedom WHERE VisitorClass=2 AND VisitorId=" + uid);
            DataTable organs = Query(this.conn, "SELECT OrganCode FROM OrganPopedom WHERE VisitorClass=2 AND VisitorId=" + uid);
            // Only the new rights remain, so the edit replaces the stored rows instead of adding
            // to them.
            Assert.Equal(new object[] { (int)ModuleIdEnum.ManuRoute }, mods.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            Assert.Equal(new object[] { "UG4" }, organs.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            // The blank password field on edit leaves "pw" valid.
            Assert.Equal("", new UserCensor().Login("ug-edit", "pw"));
        }

        [Fact]
        public void UntickingBrowseClearsTheOtherRights()
        {
            using (UserGrantor form = Open())
            {
                Click(form, "bbiAddGroup");
                Tick(form, ModuleIdEnum.ManuPlan, "AllowBrowse");
                Tick(form, ModuleIdEnum.ManuPlan, "AllowEdit");
                Tick(form, ModuleIdEnum.ManuPlan, "AllowPrint");
                // 生产计划 has no audit right: its cell takes no tick.
                Tick(form, ModuleIdEnum.ManuPlan, "AllowAudit");
                TreeListNode node = Node(form, ModuleIdEnum.ManuPlan);
                // Order is browse, edit, audit, print: audit stays false while the other three
                // took their ticks.
                Assert.Equal(new object[] { true, true, false, true }, Rights(node));
                Tick(form, ModuleIdEnum.ManuPlan, "AllowBrowse");
                // The second browse tick unticks browse and clears edit and print with it.
                Assert.Equal(new object[] { false, false, false, false }, Rights(node));
            }
        }

        private static object[] Rights(TreeListNode node)
        {
            // The field order here fixes the order of the arrays asserted above.
            return new[] { "AllowBrowse", "AllowEdit", "AllowAudit", "AllowPrint" }.Select(node.GetValue).ToArray();
        }

        private static UserGrantor Open()
        {
            UserGrantor form = new UserGrantor();
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Focuses the user (UID) or group ("P" + GroupId) in the tree.
        private static void Select(UserGrantor form, string key)
        {
            TreeList users = Get<TreeList>(form, "tvwUsers");
            // Keys are strings: a UID in decimal, or "P" + GroupId for a group.
            users.FocusedNode = users.FindNodeByKeyID(key);
        }

        private static TreeListNode Node(UserGrantor form, ModuleIdEnum mod)
        {
            // Depth-first search over every level of the rights tree; returns null when no node
            // holds this ModId.
            Stack<TreeListNode> nodes = new Stack<TreeListNode>(Get<TreeList>(form, "tvwPopedom").Nodes);
            while (nodes.Count > 0)
            {
                TreeListNode n = nodes.Pop();
                // The as int? cast yields null for nodes whose ModId is not an int, so such nodes
                // are skipped instead of throwing.
                if (n.GetValue("ModId") as int? == (int)mod) return n;
                foreach (TreeListNode c in n.Nodes) nodes.Push(c);
            }
            return null;
        }

        // A left click on the module's check cell in the rights tree.
        private static void Tick(UserGrantor form, ModuleIdEnum mod, string field)
        {
            TreeList tree = Get<TreeList>(form, "tvwPopedom");
            // Must come before the event is built, because the row index is read from CurrentCell,
            // which follows the focused node.
            tree.FocusedNode = Node(form, mod);
            DataGridView grid = tree.Controls.OfType<DataGridView>().Single();
            // Each grid column's Tag holds its TreeListColumn, which is how the field name maps to
            // a grid column index.
            int column = grid.Columns.Cast<DataGridViewColumn>().Single(c => ((TreeListColumn)c.Tag).FieldName == field).Index;
            typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] {
                new DataGridViewCellMouseEventArgs(column, grid.CurrentCell.RowIndex, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
        }

        // Flips the check of the list item with this value.
        private static void Check(UserGrantor form, string list, string value)
        {
            CheckedListBoxControl clt = Get<CheckedListBoxControl>(form, list);
            for (int i = 0; i < clt.Items.Count; i++)
                if (clt.Items[i].Value.ToString() == value) clt.SetItemChecked(i, !clt.GetItemChecked(i));
        }

        private int Scalar(string sql)
        {
            // Reads the first cell of the first row; Convert accepts whatever integer type the
            // count comes back as.
            return Convert.ToInt32(Query(this.conn, sql).Rows[0][0]);
        }
    }
}
