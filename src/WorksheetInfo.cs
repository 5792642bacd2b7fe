/*
 * Lays out read-only label and text-box pairs, one per worksheet field, and fills them from a
 * single query. The parallel fields and captions arrays drive both the layout in the constructor
 * and the lookup in LoadWorksheet, which finds each box by the name "txt" plus the field.
 * LoadWorksheet can be called again for another sheet; an unknown number blanks every box.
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
    /// 加工单信息: 只读显示一张加工单及其订单的各字段 (PMModules 保持唯一一个窗口并设置标题)
    /// </summary>
    public class WorksheetInfo : XtraForm
    {
        private static readonly string[] fields = { "WsNo", "OrderNo", "ClientNo", "OrderDate", "ProductNo", "ProductName", "Duedate", "Qty", "Theta", "Phi", "Width", "Height", "Length", "IsReport", "OtherAngle", "OtherSize", "Side1", "Side2", "Side3", "Side4", "Side5", "Side6", "Status" };
        /// <summary>
        /// Must match fields in length and order; if this array is shorter, the constructor throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static readonly string[] captions = { "加工单号", "订单号", "客户代码", "订货日期", "物料编码", "产品名称", "客户交期", "订货数量", "θ", "φ", "W", "H", "L", "附报告", "其它角度", "其它尺寸", "S1面", "S2面", "S3面", "S4面", "S5面", "S6面", "状态" };

        public WorksheetInfo()
        {
            for (int i = 0; i < fields.Length; i++)
            {
                LabelControl label = new LabelControl();
                label.Text = captions[i];
                // Two columns 250 px apart: i%2 picks the column and i/2 the row. For example, i=5
                // puts the label at (262, 71) and the box at (330, 68).
                label.Location = new Point(12 + (i % 2) * 250, 15 + (i / 2) * 28);
                TextEdit text = new TextEdit();
                text.Name = "txt" + fields[i];
                text.Properties.ReadOnly = true;
                text.Location = new Point(80 + (i % 2) * 250, 12 + (i / 2) * 28);
                text.Size = new Size(160, 21);
                this.Controls.AddRange(new Control[] { label, text });
            }
            this.ClientSize = new Size(502, 350);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "加工单";
        }

        public void LoadWorksheet(string wsNo)
        {
            try
            {
                DataTable table = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, "SELECT ws.*,co.OrderDate,co.ClientNo FROM Worksheet ws LEFT JOIN ClientOrder co ON co.OrderNo=ws.OrderNo WHERE ws.WsNo=@WsNo", new SqlParameter[] { new SqlParameter("@WsNo", wsNo) });
                foreach (string field in fields)
                {
                    // No matching row gives DBNull for every field, whose text is empty, so all
                    // boxes are cleared. Each name in fields must be a column of the result, or
                    // the lookup throws.
                    object value = table.Rows.Count == 0 ? DBNull.Value : table.Rows[0][field];
                    string text = value.ToString().Trim();
                    if (value is DateTime) text = ((DateTime)value).ToString("yyyy-MM-dd");
                    else if (value is bool) text = (bool)value ? "是" : "否";
                    else if (field == "Status" && text.Length > 0) text = text == "9" ? "已完成" : "生产中";
                    this.Controls["txt" + field].Text = text;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
