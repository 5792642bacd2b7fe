/*
 * A dialog for editing the ManuSchedule steps of one plan (PpNo) in a grid bound to dtSchedule. On
 * Load it fills the work-centre, capacity and technics look-ups and loads the saved steps, each
 * with a Moved count from ManuDisplace_d. In scNew mode with no saved steps, it seeds one step per
 * ManuRoute row of the work sheet. Grid events chain the dates, block moved steps from changing
 * work centre, and refill technics after a work-centre change. OK validates the steps, writes all
 * inserts, updates and deletes in one transaction, accepts the changes and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace ManuManage
{
    /// <summary>
    /// 生产排程编辑: 计划单的排程工序 (ManuSchedule), 新排程从加工单的生产路线 (ManuRoute) 开始;
    /// 确定时在一个事务中保存并返回 OK
    /// </summary>
    public class ScheduleEditor : XtraForm
    {
        /// <summary>
        /// Only scNew (route seeding) and scBrowse (read-only) are tested here. scChange, set by
        /// ScheduleAdjust, behaves like normal editing.
        /// </summary>
        public enum ScheduleControlEnum { scNew, scChange, scBrowse }

        private LabelControl lblPlan = new LabelControl();
        private GridControl gcSchedule = new GridControl();
        private GridView gvSchedule = new GridView();
        /// <summary>
        /// Its columns are fixed by the constructor. Moved is never saved; Load computes it.
        /// </summary>
        private DataTable dtSchedule = new DataTable("ManuSchedule");
        private RepositoryItemLookUpEdit rilueWorkCentre = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit rilueCapacity = new RepositoryItemLookUpEdit();
        private RepositoryItemCheckedComboBoxEdit ricceTechnics = new RepositoryItemCheckedComboBoxEdit();
        private RepositoryItemDateEdit rideDate = new RepositoryItemDateEdit();
        private RepositoryItemSpinEdit riseHour = new RepositoryItemSpinEdit();
        private PanelControl pnlButtons = new PanelControl();
        private SimpleButton btnAppend = new SimpleButton();
        private SimpleButton btnRemove = new SimpleButton();
        private SimpleButton btnOK = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        public ScheduleEditor()
        {
            // SchId stays DBNull for rows added in this form, because the INSERT leaves it out.
            this.dtSchedule.Columns.Add("SchId", typeof(int));
            // WcCode, BeginDate and EndDate refuse DBNull, so a grid row missing one of them fails
            // when committed, which raises InvalidRowException.
            this.dtSchedule.Columns.Add("WcCode", typeof(string)).AllowDBNull = false;
            this.dtSchedule.Columns.Add("CaCaId", typeof(int));
            this.dtSchedule.Columns.Add("WsStrings", typeof(string));
            this.dtSchedule.Columns.Add("BeginDate", typeof(DateTime)).AllowDBNull = false;
            this.dtSchedule.Columns.Add("EndDate", typeof(DateTime)).AllowDBNull = false;
            this.dtSchedule.Columns.Add("ManuHour", typeof(decimal));
            this.dtSchedule.Columns.Add("ManuCycle", typeof(decimal));
            this.dtSchedule.Columns.Add("Note", typeof(string)).MaxLength = 200;
            // Moved counts ManuDisplace_d rows for the step. A value above 0 blocks removing the
            // step and editing its work centre.
            this.dtSchedule.Columns.Add("Moved", typeof(int));
            this.rilueWorkCentre.DisplayMember = "WcName";
            this.rilueWorkCentre.ValueMember = "WcCode";
            this.rilueCapacity.DisplayMember = "CaCaName";
            this.rilueCapacity.ValueMember = "CaCaId";
            this.ricceTechnics.DisplayMember = "TeName";
            this.ricceTechnics.ValueMember = "TeId";
            // This range of 0 to 9999 applies to both the ManuHour and ManuCycle columns, which
            // share this editor.
            this.riseHour.MinValue = 0M;
            this.riseHour.MaxValue = 9999M;
            this.gcSchedule.RepositoryItems.AddRange(new RepositoryItem[] { this.rilueWorkCentre, this.rilueCapacity, this.ricceTechnics, this.rideDate, this.riseHour });
            this.AddColumn("WcCode", "工作中心", this.rilueWorkCentre, 110);
            this.AddColumn("CaCaId", "产能类别", this.rilueCapacity, 80);
            // Technics cannot be edited directly; CellValueChanged fills it when the work centre
            // changes.
            this.AddColumn("WsStrings", "工艺", this.ricceTechnics, 120).OptionsColumn.AllowEdit = false;
            this.AddColumn("BeginDate", "开始日期", this.rideDate, 90);
            this.AddColumn("EndDate", "结束日期", this.rideDate, 90);
            this.AddColumn("ManuHour", "工时", this.riseHour, 60);
            this.AddColumn("ManuCycle", "周期", this.riseHour, 60);
            this.AddColumn("Note", "备注", null, 160);
            this.gvSchedule.OptionsView.ShowGroupPanel = false;
            // Sorting is disabled because row order matters: InitNewRow chains from the previous
            // row, and SaveData treats the last row's EndDate as the completion date.
            this.gvSchedule.OptionsCustomization.AllowSort = false;
            this.gvSchedule.InitNewRow += new InitNewRowEventHandler(this.gvSchedule_InitNewRow);
            this.gvSchedule.ShowingEditor += new CancelEventHandler(this.gvSchedule_ShowingEditor);
            this.gvSchedule.CellValueChanged += new CellValueChangedEventHandler(this.gvSchedule_CellValueChanged);
            this.gvSchedule.InvalidRowException += new InvalidRowExceptionEventHandler(this.gvSchedule_InvalidRowException);
            this.gcSchedule.MainView = this.gvSchedule;
            this.gcSchedule.DataSource = this.dtSchedule;
            this.gcSchedule.Dock = DockStyle.Fill;
            this.lblPlan.Dock = DockStyle.Top;
            this.lblPlan.Padding = new Padding(6);
            this.lblPlan.AutoSize = false;
            this.lblPlan.Height = 28;
            this.pnlButtons.Size = new Size(704, 40);
            this.AddButton(this.btnAppend, "btnAppend", "添加", 8);
            this.AddButton(this.btnRemove, "btnRemove", "移除", 89);
            this.AddButton(this.btnOK, "btnOK", "确定", 540);
            this.AddButton(this.btnCancel, "btnCancel", "取消", 621);
            // Anchoring to the right keeps OK and Cancel at the right edge when the form is
            // resized.
            this.btnCancel.Anchor = this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.pnlButtons.Dock = DockStyle.Bottom;
            // The Fill grid is added first, so the Top label and Bottom panel dock before it and
            // the grid takes the space left between them.
            this.Controls.AddRange(new Control[] { this.gcSchedule, this.lblPlan, this.pnlButtons });
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(704, 360);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "生产排程";
            this.Load += new EventHandler(this.ScheduleEditor_Load);
        }

        public string PpNo { get; set; }

        public string WsNo { get; set; }

        public int StuffQty { get; set; }

        public int PlateQty { get; set; }

        public DateTime DueDate { get; set; }

        public ScheduleControlEnum FormMode { get; set; }

        private GridColumn AddColumn(string fieldName, string caption, RepositoryItem edit, int width)
        {
            GridColumn col = new GridColumn();
            col.FieldName = fieldName;
            col.Caption = caption;
            col.ColumnEdit = edit;
            col.Width = width;
            col.Visible = true;
            if (edit == this.rideDate)
            {
                col.DisplayFormat.FormatType = FormatType.DateTime;
                col.DisplayFormat.FormatString = "yyyy-MM-dd";
            }
            this.gvSchedule.Columns.Add(col);
            return col;
        }

        private void AddButton(SimpleButton button, string name, string text, int x)
        {
            button.Name = name;
            button.Text = text;
            button.Location = new Point(x, 8);
            button.Click += new EventHandler(this.Button_Click);
            this.pnlButtons.Controls.Add(button);
        }

        private void ScheduleEditor_Load(object sender, EventArgs e)
        {
            // A DueDate of DateTime.MaxValue shows as blank. With that value, the due-date prompt
            // in SaveData never fires, because no end date can exceed it.
            this.lblPlan.Text = string.Format("计划单号: {0}    加工单号: {1}    胚料数量: {2}    计划盘数: {3}    计划交期: {4}", this.PpNo, this.WsNo, this.StuffQty, this.PlateQty, this.DueDate == DateTime.MaxValue ? "" : this.DueDate.ToString("yyyy-MM-dd"));
            bool browse = this.FormMode == ScheduleControlEnum.scBrowse;
            this.gvSchedule.OptionsBehavior.Editable = !browse;
            // Browse mode hides Append, Remove and OK and renames Cancel to a close caption.
            this.btnAppend.Visible = this.btnRemove.Visible = this.btnOK.Visible = !browse;
            if (browse) this.btnCancel.Text = "关闭";
            try
            {
                this.rilueWorkCentre.DataSource = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, "SELECT WcCode,WcName FROM WorkCentre ORDER BY WcCode", null);
                this.rilueCapacity.DataSource = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, "SELECT CaCaId,CaCaName FROM CapacityCategory ORDER BY CaCaId", null);
                // WcCode is loaded with the technics so that CellValueChanged can filter them by
                // work centre.
                this.ricceTechnics.DataSource = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, "SELECT TeId,TeName,WcCode FROM Technics ORDER BY TeId", null);
                SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@PpNo", this.PpNo) };
                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref this.dtSchedule, CommandType.Text, "SELECT SchId,WcCode,CaCaId,WsStrings,BeginDate,EndDate,ManuHour,ManuCycle,Note,(SELECT COUNT(*) FROM ManuDisplace_d WHERE SchId=ms.SchId) Moved FROM ManuSchedule ms WHERE PpNo=@PpNo ORDER BY SchId", parms);
                // Steps are seeded only when the plan has no saved steps. Starting today, route
                // cycles of 2.5, null and 0.4 give 3, 1 and 1 days, so if today is the 1st the
                // steps run 1st–3rd, 4th–4th and 5th–5th.
                if (this.FormMode == ScheduleControlEnum.scNew && this.dtSchedule.Rows.Count == 0)
                {
                    // 新排程按生产路线的工序依次排下去, 每道工序占其周期的天数 (至少一天)
                    DataTable route = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, "SELECT WcCode,CaCaId,WsStrings,ManuHour,ManuCycle FROM ManuRoute WHERE WsNo=@WsNo ORDER BY SortId", new SqlParameter[] { new SqlParameter("@WsNo", this.WsNo) });
                    DateTime begin = DateTime.Today;
                    foreach (DataRow step in route.Rows)
                    {
                        // The cycle is rounded up with a minimum of 1 day; a null cycle counts as
                        // 1.
                        int days = step["ManuCycle"] == DBNull.Value ? 1 : Math.Max(1, (int)Math.Ceiling(Convert.ToDecimal(step["ManuCycle"])));
                        // Rows added here are in the Added state with Moved 0 and an empty note,
                        // so SaveData inserts them.
                        this.dtSchedule.Rows.Add(DBNull.Value, step["WcCode"], step["CaCaId"], step["WsStrings"], begin, begin.AddDays(days - 1), step["ManuHour"], step["ManuCycle"], "", 0);
                        begin = begin.AddDays(days);
                    }
                }
            }
            catch (SqlException ex)
            {
                // On a database error, OK is disabled so that a partly loaded grid cannot be saved
                // over the stored steps.
                this.btnOK.Enabled = false;
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            if (sender == this.btnAppend)
            {
                // AddNewRow raises InitNewRow, which pre-fills the new row's dates and Moved.
                this.gvSchedule.AddNewRow();
            }
            else if (sender == this.btnRemove)
            {
                // A new row that is not yet committed is cancelled rather than deleted.
                if (this.gvSchedule.IsNewItemRow(this.gvSchedule.FocusedRowHandle))
                {
                    this.gvSchedule.CancelUpdateCurrentRow();
                }
                else if (Convert.ToInt32(this.gvSchedule.GetFocusedRowCellValue("Moved")) > 0)
                {
                    MessageBox.Show(this, "已有移转记录的工序，不允许移除！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Deleting a loaded row marks it Deleted, so SaveData emits a DELETE for it. A
                    // row still in the Added state is removed from the table outright.
                    this.gvSchedule.DeleteRow(this.gvSchedule.FocusedRowHandle);
                }
            }
            else if (sender == this.btnOK)
            {
                // CloseEditor posts the value being edited, and UpdateCurrentRow commits and
                // validates the focused row. If either step fails, nothing is saved.
                this.gvSchedule.CloseEditor();
                if (this.gvSchedule.UpdateCurrentRow() && this.SaveData())
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void gvSchedule_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // 新工序接在上一道工序之后开始
            DateTime begin = DateTime.Today;
            // RowCount - 2 is the row before the last. If the previous step ends on the 10th, the
            // new one begins and ends on the 11th; if no previous row exists, it starts today.
            if (this.gvSchedule.RowCount > 1)
            {
                begin = Convert.ToDateTime(this.gvSchedule.GetRowCellValue(this.gvSchedule.RowCount - 2, "EndDate")).AddDays(1);
            }
            this.gvSchedule.SetRowCellValue(e.RowHandle, "BeginDate", begin);
            this.gvSchedule.SetRowCellValue(e.RowHandle, "EndDate", begin);
            // Moved is set to 0 because Convert.ToInt32 on DBNull throws, and the Remove and
            // ShowingEditor checks read this field.
            this.gvSchedule.SetRowCellValue(e.RowHandle, "Moved", 0);
        }

        private void gvSchedule_ShowingEditor(object sender, CancelEventArgs e)
        {
            // 已有板移转到的工序不能换工作中心
            e.Cancel = this.gvSchedule.FocusedColumn.FieldName == "WcCode" && Convert.ToInt32(this.gvSchedule.GetFocusedRowCellValue("Moved")) > 0;
        }

        private void gvSchedule_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only a work-centre change triggers this refill.
            if (e.Column == null || e.Column.FieldName != "WcCode") return;
            // 工艺取所选工作中心的全部工艺
            List<string> teIds = new List<string>();
            // WsStrings becomes every TeId of the chosen centre joined by commas, such as "3,7". A
            // centre with no technics gives an empty string, and any earlier choice is replaced.
            foreach (DataRow row in ((DataTable)this.ricceTechnics.DataSource).Select(string.Format("WcCode='{0}'", PMModules.ReplaceSquot(Convert.ToString(e.Value)))))
            {
                teIds.Add(row["TeId"].ToString());
            }
            this.gvSchedule.SetRowCellValue(e.RowHandle, "WsStrings", string.Join(",", teIds.ToArray()));
        }

        private void gvSchedule_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            StringBuilder errorText = new StringBuilder(e.ErrorText);
            // PMModules.ProcessRowExceptionErrorText rewrites the grid's message before it is
            // shown.
            PMModules.ProcessRowExceptionErrorText(this.gvSchedule, ref errorText);
            e.ErrorText = errorText.ToString();
        }

        /// <summary>
        /// 检查后在一个事务中写入增、改、删的工序; 数据库出错时返回 false, 更改仍保留
        /// </summary>
        private bool SaveData()
        {
            // CurrentRows excludes Deleted rows, so removing every step leaves nothing here and
            // the save is refused.
            DataRow[] rows = this.dtSchedule.Select("", "", DataViewRowState.CurrentRows);
            if (rows.Length == 0)
            {
                MessageBox.Show(this, "请先添加排程工序！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            foreach (DataRow row in rows)
            {
                if (Convert.ToDateTime(row["EndDate"]) < Convert.ToDateTime(row["BeginDate"]))
                {
                    MessageBox.Show(this, "工序的结束日期不能早于开始日期！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            // The last row in table order is taken as the completion date. The prompt defaults to
            // No, and answering No cancels the save.
            if (Convert.ToDateTime(rows[rows.Length - 1]["EndDate"]) > this.DueDate && MessageBox.Show(this, "排程完工日期晚于计划交期，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return false;
            }
            List<MultiSqlParameters> list = new List<MultiSqlParameters>();
            // This pass walks every row, including Deleted ones. Unchanged rows produce no
            // statement.
            foreach (DataRow row in this.dtSchedule.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    // The current values of a deleted row cannot be read, so SchId comes from its
                    // Original version.
                    list.Add(new MultiSqlParameters("DELETE ManuSchedule WHERE SchId=@SchId", new SqlParameter[] { new SqlParameter("@SchId", row["SchId", DataRowVersion.Original]) }));
                    continue;
                }
                // WorkCycle 为工序的天数跨度, 计划追踪以之判断延误
                SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@SchId", row["SchId"]), new SqlParameter("@PpNo", this.PpNo), new SqlParameter("@WcCode", row["WcCode"]), new SqlParameter("@CaCaId", row["CaCaId"]), new SqlParameter("@WsStrings", row["WsStrings"]), new SqlParameter("@BeginDate", row["BeginDate"]), new SqlParameter("@EndDate", row["EndDate"]), new SqlParameter("@ManuHour", row["ManuHour"]), new SqlParameter("@ManuCycle", row["ManuCycle"]), new SqlParameter("@WorkCycle", (Convert.ToDateTime(row["EndDate"]) - Convert.ToDateTime(row["BeginDate"])).Days), new SqlParameter("@Note", row["Note"]) };
                // WorkCycle above is EndDate minus BeginDate in whole days: a step from the 1st to
                // the 3rd stores 2, and a single-day step stores 0.
                if (row.RowState == DataRowState.Added)
                {
                    list.Add(new MultiSqlParameters("INSERT ManuSchedule (PpNo,WcCode,CaCaId,WsStrings,BeginDate,EndDate,ManuHour,ManuCycle,WorkCycle,Note) VALUES (@PpNo,@WcCode,@CaCaId,@WsStrings,@BeginDate,@EndDate,@ManuHour,@ManuCycle,@WorkCycle,@Note)", parms));
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    // Updates find their step by SchId and never change PpNo.
                    list.Add(new MultiSqlParameters("UPDATE ManuSchedule SET WcCode=@WcCode,CaCaId=@CaCaId,WsStrings=@WsStrings,BeginDate=@BeginDate,EndDate=@EndDate,ManuHour=@ManuHour,ManuCycle=@ManuCycle,WorkCycle=@WorkCycle,Note=@Note WHERE SchId=@SchId", parms));
                }
            }
            try
            {
                // All statements run in one transaction. If it throws, dtSchedule keeps its row
                // states and the user can retry.
                SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, list);
                // AcceptChanges runs only after a successful commit. It turns Added and Modified
                // rows into Unchanged and drops Deleted rows, so the same statements are not
                // produced again.
                this.dtSchedule.AcceptChanges();
                return true;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
