/*
 * A dialog that builds one label and one text box for each row of PMModules.Options.Items, lets
 * the user edit each Value, and saves through PMModules.Options.SaveData. Each text box keeps its
 * DataRow in Tag, and btnOK_Click uses that to map edits back to the rows. The form height grows
 * with the number of rows. Only a SqlException during saving is caught; it keeps the dialog open
 * and shows the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ManuManage
{
    /// <summary>
    /// 系统选项对话框：逐项显示 PMModules.Options 并保存更改
    /// </summary>
    internal class Options : XtraForm
    {
        private SimpleButton btnOK = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        public Options()
        {
            // top starts at 12 and grows by 28 per option. With three options, top ends at 96, the
            // buttons sit at 104 and the client height is 140.
            int top = 12;
            foreach (DataRow row in PMModules.Options.Items.Rows)
            {
                LabelControl label = new LabelControl();
                label.Text = row["Caption"].ToString();
                label.Location = new Point(12, top + 3);
                label.AutoSize = true;
                TextEdit edit = new TextEdit();
                edit.Name = "txt" + row["Name"];
                edit.Text = row["Value"].ToString();
                // The Tag is the only link from the editor to its row. Labels and buttons have no
                // Tag, so btnOK_Click skips them.
                edit.Tag = row;
                edit.Location = new Point(160, top);
                edit.Size = new Size(220, 21);
                this.Controls.Add(label);
                this.Controls.Add(edit);
                top += 28;
            }
            // If top is still 12, the table had no rows. A notice then takes the first row's place
            // so the buttons do not overlap it.
            if (top == 12)
            {
                LabelControl none = new LabelControl();
                none.Text = "没有可设置的选项。";
                none.Location = new Point(12, 15);
                none.AutoSize = true;
                this.Controls.Add(none);
                top += 28;
            }
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(224, top + 8);
            // OK has no DialogResult, so the dialog closes only when btnOK_Click sets one after a
            // successful save.
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(305, top + 8);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(392, top + 44);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选项";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (Control ctrl in this.Controls)
            {
                DataRow row = ctrl.Tag as DataRow;
                // A value is written only when its text differs, so untouched rows are not
                // assigned and their row state does not change.
                if (row != null && row["Value"].ToString() != ctrl.Text) row["Value"] = ctrl.Text;
            }
            try
            {
                PMModules.Options.SaveData();
                this.DialogResult = DialogResult.OK;
            }
            catch (SqlException ex)
            {
                // DialogResult stays unset here, so the form stays open and the edited values
                // remain in the rows for another try.
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
