/*
 * A process-flow report for one production plan, identified by PlanNo. OnBeginPrint loads the plan
 * row joined with its work sheet and client order, the plan's scheduled steps, and the technics
 * table. It then numbers the steps and replaces technic ids with names before making the steps the
 * DataSource. DrawHeader prints the title and a grid of plan fields: all of them, including the
 * Stamper parameter, on the first page, and only the plan number on later pages. The constructor's
 * nine columns name the step fields, with their captions and formats.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace ManuManage
{
    /// <summary>
    /// 加工流程单: 一张计划单及其加工单的各项, 下列排程工序; 参数 Stamper 为制单人
    /// </summary>
    public class ProcessFlowRpt : XtraReport
    {
        /// <summary>
        /// Set by OnBeginPrint to the first matching plan row, or to null when nothing matched.
        /// DrawHeader and FieldText read it.
        /// </summary>
        private DataRow plan;

        public ProcessFlowRpt()
        {
            this.Columns.Add(new ReportColumn("Step", "序号", 0.55f));
            this.Columns.Add(new ReportColumn("WcName", "工作中心", 1.2f));
            this.Columns.Add(new ReportColumn("CaCaName", "产能类别", 1f));
            this.Columns.Add(new ReportColumn("TeNames", "工艺", 1.5f));
            this.Columns.Add(new ReportColumn("BeginDate", "开始日期", 1.4f) { FormatString = "yyyy-MM-dd" });
            this.Columns.Add(new ReportColumn("EndDate", "结束日期", 1.4f) { FormatString = "yyyy-MM-dd" });
            this.Columns.Add(new ReportColumn("ManuHour", "工时", 0.6f) { FormatString = "0.##" });
            this.Columns.Add(new ReportColumn("ManuCycle", "周期", 0.6f) { FormatString = "0.##" });
            this.Columns.Add(new ReportColumn("Note", "备注", 1.5f));
        }

        public string PlanNo { get; set; }

        protected override void OnBeginPrint()
        {
            SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@PpNo", this.PlanNo) };
            // Worksheet is an inner join, so a plan without a matching work sheet returns no row
            // and plan becomes null. ClientOrder is a left join, so a work sheet without an order
            // still loads, with ClientNo as DBNull.
            DataTable table = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, "SELECT mp.*,co.ClientNo,ws.ProductNo,ws.ProductName,ws.Duedate,ws.Theta,ws.Phi,ws.Width,ws.Height,ws.Length FROM ManuPlan mp JOIN Worksheet ws ON ws.WsNo=mp.WsNo LEFT JOIN ClientOrder co ON co.OrderNo=ws.OrderNo WHERE mp.PpNo=@PpNo", parms);
            this.plan = table.Rows.Count > 0 ? table.Rows[0] : null;
            // Step and TeNames come back as constant columns (0 and '') that the loop below fills
            // in. Ordering by SchId sets the numbering order.
            DataTable steps = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, "SELECT 0 Step,(SELECT WcName FROM WorkCentre WHERE WcCode=ms.WcCode) WcName,(SELECT CaCaName FROM CapacityCategory WHERE CaCaId=ms.CaCaId) CaCaName,WsStrings,'' TeNames,BeginDate,EndDate,ManuHour,ManuCycle,Note FROM ManuSchedule ms WHERE PpNo=@PpNo ORDER BY SchId", new SqlParameter[] { new SqlParameter("@PpNo", this.PlanNo) });
            DataTable technics = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, "SELECT TeId,TeName FROM Technics", null);
            // Each WsStrings entry must parse as a number: "5" and "5.0" both look up TeId 5. An
            // id with no technics row keeps its raw text. For example, "3,9", where only 3 exists
            // and is named A, prints as "A,9".
            for (int i = 0; i < steps.Rows.Count; i++)
            {
                // 工艺以逗号分隔的 TeId 存放, 印出其名称
                string[] names = steps.Rows[i]["WsStrings"].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < names.Length; j++)
                {
                    DataRow[] found = technics.Select("TeId=" + (int)Convert.ToDecimal(names[j]));
                    if (found.Length > 0) names[j] = found[0]["TeName"].ToString();
                }
                // Step is the 1-based position in SchId order, regardless of what the SchId values
                // are.
                steps.Rows[i]["Step"] = i + 1;
                steps.Rows[i]["TeNames"] = string.Join(",", names);
            }
            // The DataSource is assigned last, after every Step and TeNames value has been
            // written.
            this.DataSource = steps;
        }

        protected override float DrawHeader(Graphics g, RectangleF area, int page)
        {
            // The return value is the height used below area.Top, which starts with a 40-pixel
            // title band.
            float y = area.Top;
            using (Font title = new Font(this.Font.FontFamily, 16f, FontStyle.Bold))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
            {
                g.DrawString("加工流程单", title, Brushes.Black, new RectangleF(area.Left, y, area.Width, 40), sf);
            }
            y += 40;
            // With no plan row, only the title is drawn and the height returned is 40.
            if (this.plan == null) return y - area.Top;
            // Pages after the first show only the plan-number pair.
            string[] cells = new string[] { "计划单号", this.FieldText("PpNo", null) };
            if (page == 0)
            {
                // The size cell combines Theta, Phi and Width×Height×Length. A DBNull field
                // becomes an empty piece of text.
                string size = string.Format("θ{0} φ{1} {2}×{3}×{4}", this.FieldText("Theta", null), this.FieldText("Phi", null), this.FieldText("Width", null), this.FieldText("Height", null), this.FieldText("Length", null));
                // The first page has 16 caption and value pairs. Convert.ToString turns a null
                // Stamper value into an empty string.
                cells = new string[] {
                    "计划单号", this.FieldText("PpNo", null), "加工单号", this.FieldText("WsNo", null), "批次", this.FieldText("BatchNum", null),
                    "计划交期", this.FieldText("PcDate", "yyyy-MM-dd"), "客户代码", this.FieldText("ClientNo", null), "客户交期", this.FieldText("Duedate", "yyyy-MM-dd"),
                    "物料编码", this.FieldText("ProductNo", null), "产品名称", this.FieldText("ProductName", null), "规格", size,
                    "计划投料", this.FieldText("PlanQty", "0.##"), "胚料数量", this.FieldText("MatQty", null), "计划片数", this.FieldText("PlanPqty", null),
                    "计划盘数", this.FieldText("PlanBqty", null), "原料来源", this.FieldText("StuffSource", null), "制单", Convert.ToString(this.Parameters["Stamper"].Value),
                    "备注", this.FieldText("Memo", null) };
            }
            // 每行三组 "名称 | 值", 最后一组的值占满该行
            int pairs = cells.Length / 2;
            // Each third of the width holds one pair, with 35% given to the caption. The row
            // height is the font height plus 10.
            float pw = area.Width / 3, lw = pw * 0.35f, h = this.Font.GetHeight(g) + 10;
            for (int i = 0; i < pairs; i++)
            {
                // Pair i goes to column i % 3 and row i / 3. The value of the last pair stretches
                // to area.Right: on the first page, pair 15 ("备注") starts row 5 and takes the rest
                // of that row.
                float x = area.Left + (i % 3) * pw, top = y + (i / 3) * h;
                DrawCell(g, cells[2 * i], new RectangleF(x, top, lw, h), this.Font, StringAlignment.Near);
                DrawCell(g, cells[2 * i + 1], new RectangleF(x + lw, top, i == pairs - 1 ? area.Right - x - lw : pw - lw, h), this.Font, StringAlignment.Near);
            }
            // (pairs + 2) / 3 is pairs divided by 3, rounded up. The first page has 16 pairs and
            // so 6 rows, giving 40 + 6h + 12. Later pages have 1 pair and so 1 row.
            return y + ((pairs + 2) / 3) * h + 12 - area.Top;
        }

        /// <summary>
        /// plan must be non-null here; DrawHeader returns early before any call when it is null.
        /// </summary>
        private string FieldText(string field, string format)
        {
            object value = this.plan[field];
            // With no format, or with DBNull, the value's text is trimmed, and DBNull gives "".
            // Otherwise a composite format is built: 12.50 with "0.##" gives "12.5", and a date
            // with "yyyy-MM-dd" gives only the date part.
            return format == null || value == DBNull.Value ? value.ToString().Trim() : string.Format("{0:" + format + "}", value);
        }
    }
}
