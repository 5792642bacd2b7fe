using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace ManuManage.Tests
{
    // What the tests share to drive the windows through their own fields and handlers, and to reach the database.
    public static class TestUtil
    {
        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // Calls the window's own event handler.
        public static void Call(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
        }

        // Clicks the toolbar item as the bar manager does.
        public static void Click(Form form, string item)
        {
            form.GetType().GetMethod("barManager1_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, new ItemClickEventArgs(Get<BarItem>(form, item), null) });
            Application.DoEvents();
        }

        public static void Ok(Form dialog)
        {
            ((IButtonControl)dialog.Controls.Find("btnOK", true)[0]).PerformClick();
        }

        // Focuses the grid row whose column holds value.
        public static void Focus(GridView view, string column, string value)
        {
            view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(h => (string)view.GetRowCellValue(h, column) == value);
        }

        public static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        // Runs answer on the dialog of type T as soon as it shows.
        public static void Answer<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        // Runs action, giving each message box it shows the answer; returns their texts.
        public static List<string> Messages(Action action, DialogResult answer = DialogResult.OK)
        {
            return Boxes(action, box => box.DialogResult = answer).Select(box => Get<string>(box, "msgbox_text")).ToList();
        }

        // Runs action, closing the message box it shows; returns the box's caption (null when none showed).
        public static string Expect(Action action)
        {
            Form box = Boxes(action, b => b.Close()).SingleOrDefault();
            return box == null ? null : box.Text;
        }

        private static List<Form> Boxes(Action action, Action<Form> answer)
        {
            List<Form> boxes = new List<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                    if (box == null) return;
                    boxes.Add(box);
                    answer(box);
                };
                timer.Start();
                action();
            }
            return boxes;
        }

        // 收藏夹: checks the given sheets or plans and presses OK; returns the ones it listed.
        public static List<string> ChooseFavourites(Form form, params string[] chosen)
        {
            List<string> listed = new List<string>();
            Answer<SheetFavorite>(f =>
            {
                foreach (CheckedListBoxItem item in ((CheckedListBoxControl)f.Controls.Find("lstSheets", false)[0]).Items)
                {
                    listed.Add((string)item.Value);
                    if (chosen.Contains((string)item.Value)) item.CheckState = CheckState.Checked;
                }
                Ok(f);
            });
            Call(form, "bbiFavorite_ItemClick");
            return listed;
        }

        // Values are @p0, @p1, … unless given as SqlParameters.
        public static DataTable Query(string conn, string sql, params object[] values)
        {
            return SqlHelper.ExecuteDataTable(conn, CommandType.Text, sql, Parameters(values));
        }

        public static void Exec(string conn, string sql, params object[] values)
        {
            SqlHelper.ExecuteNonQuery(conn, CommandType.Text, sql, Parameters(values));
        }

        private static SqlParameter[] Parameters(object[] values)
        {
            return values.Select((v, i) => v as SqlParameter ?? new SqlParameter("@p" + i, v)).ToArray();
        }

        // A user "name" with password "pw" in a new group "name组"; returns (UID, GroupId).
        public static int[] AddUser(string conn, string name, bool enabled = true)
        {
            Exec(conn, "INSERT UserGroup (GroupName) VALUES (@p0)", name + "组");
            Exec(conn, "INSERT UserInfo (GroupId,UserName,UserAlias,Pwd,Enabled) SELECT GroupId,@p0,@p0,@p1,@p2 FROM UserGroup WHERE GroupName=@p3",
                name, new CryptoSymmetricMethod().Encrypto("pw"), enabled, name + "组");
            DataRow row = Query(conn, "SELECT UID,GroupId FROM UserInfo WHERE UserName=@p0", name).Rows[0];
            return new[] { Convert.ToInt32(row["UID"]), Convert.ToInt32(row["GroupId"]) };
        }
    }
}
