/*
 * Shows a modal picker of the saved sheet numbers one user has for one sheet class, and returns
 * the ones ticked. The caller sets UserId and SheetCategory before showing the form, because the
 * Load handler reads both for its SheetFavorite query. After ShowDialog returns OK, SelectSheets
 * holds the checked numbers in list order. A database error while loading is shown in a message
 * box and leaves the list empty, but the form still opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ManuManage
{
    /// <summary>
    /// 收藏夹: 列出用户某类单据 (SheetCategory 1 加工单, 2 计划单) 的收藏, 确定时勾选的单号为 SelectSheets
    /// </summary>
    public class SheetFavorite : XtraForm
    {
        private CheckedListBoxControl lstSheets = new CheckedListBoxControl();
        private SimpleButton btnOK = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();
        /// <summary>
        /// Filled only in btnOK_Click, so SelectSheets stays empty when the dialog is cancelled.
        /// </summary>
        private List<string> selectSheets = new List<string>();

        public SheetFavorite()
        {
            this.lstSheets.Name = "lstSheets";
            this.lstSheets.Location = new Point(12, 12);
            this.lstSheets.Size = new Size(260, 240);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(116, 264);
            // OK uses a Click handler rather than a preset DialogResult, so the checked numbers
            // are copied before the form closes; Cancel below only closes.
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(197, 264);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lstSheets, this.btnOK, this.btnCancel });
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "收藏夹";
            this.Load += new EventHandler(this.SheetFavorite_Load);
        }

        public int SheetCategory { get; set; }

        public int UserId { get; set; }

        public IEnumerable<string> SelectSheets
        {
            get { return this.selectSheets; }
        }

        private void SheetFavorite_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text,
                    "SELECT SfNo FROM SheetFavorite WHERE UID=@UID AND SfClass=@SfClass ORDER BY SfNo",
                    new SqlParameter[] { new SqlParameter("@UID", this.UserId), new SqlParameter("@SfClass", this.SheetCategory) });
                foreach (DataRow row in dt.Rows)
                {
                    // Trimmed, so a stored "A001  " is shown and returned as "A001"; the same
                    // string is both the item's value and its text, which btnOK_Click relies on
                    // when it casts Value to string.
                    string sfNo = row["SfNo"].ToString().Trim();
                    this.lstSheets.Items.Add(sfNo, sfNo, CheckState.Unchecked, true);
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (CheckedListBoxItem item in this.lstSheets.CheckedItems)
            {
                this.selectSheets.Add((string)item.Value);
            }
            // Setting DialogResult closes the modal form and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
