/*
 * Exercises sign-in, the merging of user and group rights, the options dialog and the main menu
 * against the collection's shared database. The constructor only points PMModules at that database
 * and does not call the fixture's SignIn, because each test logs in with a user it creates itself.
 * Users and rows get per-test names such as "st-rights" so tests sharing the database do not see
 * each other's data. Some tests replace static state (PMModules.Censor, Options,
 * ValidateMainMenuPopedom) that stays in place for later tests in the collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ManuManage.Tests.TestUtil;

namespace ManuManage.Tests
{
    // The start: sign-in, rights, options, and the main window's module dispatch and layout.
    [Collection("SqlServer")]
    public class StartTests
    {
        private readonly string conn;

        public StartTests(SqlServerFixture fixture)
        {
            this.conn = fixture.ConnectionString;
            // Set here because no SignIn call does it for this class.
            PMModules.DbConnectionString = this.conn;
        }

        /// <summary>
        /// visitorClass 1 pairs with a group id and 2 with a UID, as the calls below use them;
        /// AllowAudit is always written as 0.
        /// </summary>
        private void Grant(int visitorClass, int visitorId, ModuleIdEnum modId, int browse, int edit, int print)
        {
            Exec(this.conn, string.Format("INSERT ModPopedom (VisitorId,VisitorClass,ModId,AllowBrowse,AllowEdit,AllowAudit,AllowPrint) VALUES ({0},{1},{2},{3},{4},0,{5})",
                visitorId, visitorClass, (int)modId, browse, edit, print));
        }

        [Fact]
        public void SignInChecksPasswordAndEnabled()
        {
            UserCensor censor = new UserCensor();
            // A wrong password and an unknown user both get the same message.
            Assert.Equal("用户名称或密码错误！", censor.Login("admin", "wrong"));
            Assert.Equal("用户名称或密码错误！", censor.Login("nobody", "admin"));
            // The disabled account is refused with its own message even though "pw" is its correct
            // password.
            AddUser(this.conn, "st-off", false);
            Assert.Equal("此帐户已停用！", censor.Login("st-off", "pw"));

            using (Login login = new Login())
            {
                login.Show();
                // Find without recursion, so the text boxes must sit directly on the form.
                login.Controls.Find("txtUserName", false)[0].Text = "admin";
                login.Controls.Find("txtPassword", false)[0].Text = "admin";
                Ok(login);
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("系统管理员", login.Censor.UserAlias);
                Assert.True(login.Censor.License(ModuleIdEnum.UserGrant, ModulePopedomEnum.AllowBrowse));
            }
        }

        [Fact]
        public void RightsComeFromTheUserAndTheGroup()
        {
            // ManuPlan browse and WC1 are granted to the group (class 1), PlanTrace browse and
            // print and WC2 to the user (class 2); the asserts expect the union of both.
            int[] ids = AddUser(this.conn, "st-rights", true);
            this.Grant(1, ids[1], ModuleIdEnum.ManuPlan, 1, 0, 0);
            this.Grant(2, ids[0], ModuleIdEnum.PlanTrace, 1, 0, 1);
            Exec(this.conn, string.Format("INSERT OrganPopedom (VisitorId,VisitorClass,OrganClass,OrganCode) VALUES ({0},1,2,'WC1')", ids[1]));
            Exec(this.conn, string.Format("INSERT OrganPopedom (VisitorId,VisitorClass,OrganClass,OrganCode) VALUES ({0},2,2,'WC2')", ids[0]));

            UserCensor censor = new UserCensor();
            Assert.Equal("", censor.Login("st-rights", "pw"));
            Assert.True(censor.License(ModuleIdEnum.ManuPlan, ModulePopedomEnum.AllowBrowse));
            Assert.False(censor.License(ModuleIdEnum.ManuPlan, ModulePopedomEnum.AllowEdit));
            Assert.True(censor.License(ModuleIdEnum.PlanTrace, ModulePopedomEnum.AllowPrint));
            Assert.False(censor.License(ModuleIdEnum.UserGrant, ModulePopedomEnum.AllowBrowse));
            // FetchOrgans quotes each code and joins them with the separator; a category with no
            // grants gives "''".
            Assert.Equal("'WC1','WC2'", censor.FetchOrgans(OrganCategoryEnum.Workcentre, ","));
            Assert.Equal("''", censor.FetchOrgans(OrganCategoryEnum.Warehouse, ","));
        }

        [Fact]
        public void OptionsSavesAChangedOption()
        {
            Exec(this.conn, "INSERT SysOptions (Name,Caption,Value) VALUES ('StOption','测试选项','a')");
            // A fresh SysOptions is loaded so the row just inserted appears, as text box "txt" +
            // Name.
            PMModules.Options = new SysOptions();
            PMModules.Options.LoadData();
            using (Options options = new Options())
            {
                options.Show();
                options.Controls.Find("txtStOption", false)[0].Text = "b";
                Ok(options);
            }
            Assert.Equal("b", Query(this.conn, "SELECT Value FROM SysOptions WHERE Name='StOption'").Rows[0][0]);
        }

        [Fact]
        public void MenuOpensABrowsableModuleOnceAndKeepsItsLayout()
        {
            int[] ids = AddUser(this.conn, "st-menu", true);
            this.Grant(2, ids[0], ModuleIdEnum.ManuRoute, 1, 0, 0);
            this.Grant(2, ids[0], ModuleIdEnum.ManuSchedule, 1, 0, 0);
            UserCensor censor = new UserCensor();
            censor.Login("st-menu", "pw");
            PMModules.Censor = censor;
            // Turns on the rights check for menu commands, so the ungranted 计划调度 is refused below.
            PMModules.ValidateMainMenuPopedom = true;
            using (Form main = Program.CreateMainForm())
            {
                main.Show();
                Application.DoEvents();
                Click(main, "生产路线(&R)");
                // AccessibleDescription carries the module name that identifies each MDI child.
                Form route = main.MdiChildren.Single(f => f.AccessibleDescription == "ManuRoute");
                Click(main, "生产排程(&S)");
                // Reopening ManuRoute after ManuSchedule must reuse the open window and bring it
                // to the front (child index 0).
                Click(main, "生产路线(&R)");
                Assert.Same(route, main.MdiChildren.Single(f => f.AccessibleDescription == "ManuRoute"));
                Assert.Equal(0, route.Parent.Controls.GetChildIndex(route));

                // 计划调度 is not granted: a warning, and no window.
                Assert.Equal("警告", Expect(() => Click(main, "计划调度(&D)")));
                Assert.DoesNotContain(main.MdiChildren, f => f.AccessibleDescription == "PlanDispatch");

                // The bounds set before closing must come back on the new window that the next
                // click creates.
                route.Bounds = new Rectangle(30, 20, 420, 260);
                route.Close();
                Application.DoEvents();
                Click(main, "生产路线(&R)");
                Form again = main.MdiChildren.Single(f => f.AccessibleDescription == "ManuRoute");
                Assert.NotSame(route, again);
                Assert.Equal(new Rectangle(30, 20, 420, 260), again.Bounds);
                main.Close();
            }
        }

        // Clicks the main menu item with this caption, as the user does.
        private static void Click(Form main, string caption)
        {
            // Searches every menu level through Flatten; First throws when no item has this exact
            // caption, accelerator included.
            ToolStripMenuItem item = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(Flatten).First(i => i.Text == caption);
            item.PerformClick();
            Application.DoEvents();
        }

        private static System.Collections.Generic.IEnumerable<ToolStripMenuItem> Flatten(ToolStripMenuItem item)
        {
            // Pre-order walk of ToolStripMenuItems only, so separators and other item types are
            // skipped.
            return new[] { item }.Concat(item.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(Flatten));
        }
    }
}
