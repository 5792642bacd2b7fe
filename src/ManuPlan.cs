/*
 * Runs a two-grid WinForms screen for planning production batches. The lower grid lists worksheets
 * of audited orders whose Status is 1. The upper grid shows the plan rows of whichever worksheet
 * is focused, through a RowFilter on dtManuPlan's DefaultView. New plan rows are seeded from the
 * focused worksheet and can be edited in place while their Status is 0; they stay only in
 * dtManuPlan until SaveData numbers them and sends every pending insert, update and delete to the
 * ManuPlan table in one ExecuteSqlTran call. All toolbar commands go through one ItemClick
 * handler, and printing and scheduling save first so their dialogs get a stored PpNo;
 * ProcessPopedom runs at the start of Load and hides or locks what the user may not use.
 */
namespace ManuManage
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    internal class ManuPlan : XtraForm
    {
        private GridControl gcWorksheet;
        private GridView gvWorksheet;
        private DataSet dataSet1;
        /// <summary>
        /// Filled in Load with one row per worksheet; besides the worksheet fields it carries the
        /// computed PlanQty, LastBatchNum and a HasEdited flag that only this form changes.
        /// </summary>
        private DataTable dtWorksheet;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumn11;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private GridColumn colWsNo;
        private GridColumn colProductName;
        private GridColumn colIsReport;
        private GridColumn colDuedate;
        private GridColumn colQty;
        private GridColumn colTheta;
        private GridColumn colPhi;
        private GridColumn colWidth;
        private GridColumn colHeight;
        private GridColumn colLength;
        private GridColumn colOtherAngle;
        private GridColumn colOtherSize;
        private GridColumn colStatus;
        private GridColumn colStatName;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private GridControl gcManuPlan;
        private GridView gvManuPlan;
        private SplitContainerControl splitContainerControl1;
        private BarManager barManager1;
        private Bar bar1;
        private BarLargeButtonItem lbiSave;
        private BarLargeButtonItem lbiExit;
        private BarAndDockingController barAndDockingController1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private PanelControl panelControl1;
        private DataColumn dataColumn21;
        private GridColumn colClientCode;
        private BarLargeButtonItem lbiAppend;
        private BarLargeButtonItem lbiRemove;
        /// <summary>
        /// Holds the plan rows of every listed worksheet at once; the grid shows a filtered view of
        /// it, and its pending row states are what SaveData turns into SQL.
        /// </summary>
        private DataTable dtManuPlan;
        private DataColumn dataColumn22;
        private DataColumn dataColumn23;
        private DataColumn dataColumn24;
        private DataColumn dataColumn25;
        private DataColumn dataColumn26;
        private DataColumn dataColumn27;
        private BarLargeButtonItem lbiPrint;
        private GridColumn colWsNo1;
        private GridColumn colPpNo;
        private GridColumn colBatchNum;
        private GridColumn colPlanQty;
        private GridColumn colPcDate;
        private GridColumn colStatus1;
        private DataColumn dataColumn29;
        private GridColumn colOrderDate;
        private RepositoryItemDateEdit ridePcDate;
        private RepositoryItemImageComboBox riicbStatus;
        private ImageCollection imageCollection1;
        private DataColumn dataColumn15;
        private GridColumn colPlanQty2;
        /// <summary>
        /// Shared by the BatchNum, PlanQty, MatQty, PlanPqty and PlanBqty columns, so
        /// gvManuPlan_ShownEditor narrows its range per column each time an editor opens.
        /// </summary>
        private RepositoryItemSpinEdit risePlanQty;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private GridColumn colStuffSource;
        private GridColumn colPlanPqty;
        private GridColumn colPlanBqty;
        private DataColumn dataColumn19;
        private GridColumn colMemo;
        private BarLargeButtonItem lbiStatus;
        private BarLargeButtonItem lbiStateStop;
        private BarLargeButtonItem lbiStateComplete;
        private PopupMenu popupMenu1;
        private BarLargeButtonItem lbiSimulate;
        private DataColumn dataColumn20;
        private GridColumn colMatQty;
        private DataColumn dataColumn28;
        private GridColumn colLastBatchNum;
        private DataColumn dataColumn30;
        private GridColumn colHasEdited;
        private DataColumn dataColumn31;
        private GridColumn colProductNo;
        private DataColumn dataColumn32;
        private GridColumn colOperator;
        private RepositoryItemLookUpEdit rilueOperator;
        /// <summary>
        /// Next serial to hand out after SheetPrefix; Load sets it, but SaveData reads the database
        /// again before it numbers rows.
        /// </summary>
        private int SheetSn;
        /// <summary>
        /// "PP-" plus today's date as yyyyMMdd plus "-", fixed when the form loads; new rows hold
        /// it as a placeholder PpNo until SaveData appends a serial.
        /// </summary>
        private string SheetPrefix;
        private IContainer components = null;
        /// <summary>
        /// Results of the ManuPlan module license checks made once in ProcessPopedom.
        /// </summary>
        private bool allowBrowse = false;
        private bool allowEdit = false;
        private bool allowPrint = false;

        public ManuPlan()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles every toolbar and popup item, choosing the action by e.Item.Name. Status codes
        /// follow riicbStatus: 0 unscheduled, 1 scheduled, 2 in production, 3 stopped, 9 completed.
        /// </summary>
        private void barManager1_ItemClick(object sender, ItemClickEventArgs e)
        {
            int status;
            switch (e.Item.Name)
            {
                case "lbiAppend":
                    // Goes through the embedded navigator so the view adds a row the usual way,
                    // which raises gvManuPlan_InitNewRow to seed it.
                    this.gcManuPlan.EmbeddedNavigator.Buttons.DoClick(this.gcManuPlan.EmbeddedNavigator.Buttons.Append);
                    return;

                case "lbiRemove":
                    // A row that has not yet been committed is discarded, not removed, so nothing
                    // reaches SaveData for it.
                    if (this.gvManuPlan.IsNewItemRow(this.gvManuPlan.FocusedRowHandle))
                    {
                        this.gcManuPlan.EmbeddedNavigator.Buttons.DoClick(this.gcManuPlan.EmbeddedNavigator.Buttons.CancelEdit);
                        break;
                    }
                    // Only status 0 rows may be removed; rows at 1, 2, 3 or 9 are kept.
                    status = Convert.ToInt32(this.gvManuPlan.GetFocusedRowCellValue("Status"));
                    if (status > 0)
                    {
                        MessageBox.Show(this, "非【未排】状态的计划单，不允许移除！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // Marks the parent worksheet first, while the focused row still exists to
                        // read WsNo from; pending cell edits are then cancelled and the row
                        // deleted, which SaveData later sends as a DELETE.
                        this.SetWorksheetEdited(this.gvManuPlan.GetFocusedRowCellValue("WsNo").ToString());
                        this.gcManuPlan.EmbeddedNavigator.Buttons.DoClick(this.gcManuPlan.EmbeddedNavigator.Buttons.CancelEdit);
                        this.gcManuPlan.EmbeddedNavigator.Buttons.DoClick(this.gcManuPlan.EmbeddedNavigator.Buttons.Remove);
                    }
                    break;
                case "lbiStateStop":
                    if (this.gvManuPlan.IsNewItemRow(this.gvManuPlan.FocusedRowHandle))
                    {
                        return;
                    }
                    status = Convert.ToInt32(this.gvManuPlan.GetFocusedRowCellValue("Status"));
                    // Stopping is allowed from 1 or 2 only; a row already at 3 passes the first
                    // test but is skipped with no prompt. The new value lives in dtManuPlan until
                    // the next save.
                    if ((status == 0) || (status == 9))
                    {
                        MessageBox.Show(this, "状态为【未排】、【完成】的计划单，不允许设置为【中止】状态！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if ((status != 3) && (MessageBox.Show(this, "计划单设置为【中止】状态将不可恢复，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
                    {
                        this.gvManuPlan.SetFocusedRowCellValue("Status", 3);
                    }
                    break;

                case "lbiStateComplete":
                    if (this.gvManuPlan.IsNewItemRow(this.gvManuPlan.FocusedRowHandle))
                    {
                        return;
                    }
                    status = Convert.ToInt32(this.gvManuPlan.GetFocusedRowCellValue("Status"));
                    // Mirror of the stop rule: completing is allowed from 1 or 2, and a row
                    // already at 9 is left alone without asking.
                    if ((status == 0) || (status == 3))
                    {
                        MessageBox.Show(this, "状态为【未排】、【中止】的计划单，不允许设置为【完成】状态！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else if ((status != 9) && (MessageBox.Show(this, "计划单设置为【完成】状态将不可恢复，是否继续？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes))
                    {
                        this.gvManuPlan.SetFocusedRowCellValue("Status", 9);
                    }
                    break;

                case "lbiSave":
                    // CloseEditor posts the open editor's value, and UpdateCurrentRow commits the
                    // row to dtManuPlan; if row validation fails it returns false and nothing is
                    // saved.
                    this.gvManuPlan.CloseEditor();
                    if (this.gvManuPlan.UpdateCurrentRow())
                    {
                        this.SaveData();
                    }
                    return;

                case "lbiPrint":
                    // Negative handles, such as the new item row, have no stored plan to print.
                    if (this.gvManuPlan.FocusedRowHandle > -1)
                    {
                        this.gvManuPlan.CloseEditor();
                        // The row is committed and saved before the report is built, so a new row
                        // has its real PpNo, not the bare prefix, by the time PlanNo is read.
                        if (this.gvManuPlan.UpdateCurrentRow() && this.SaveData())
                        {
                            PrintPreview preview = new PrintPreview();
                            ProcessFlowRpt report = new ProcessFlowRpt {
                                PlanNo = this.gvManuPlan.GetFocusedRowCellDisplayText("PpNo")
                            };
                            report.Parameters["Stamper"].Value = this.Stamper;
                            preview.Report = report;
                            preview.ShowDialog(this);
                        }
                        return;
                    }
                    MessageBox.Show(this, "请先选择已有的或保存正在编辑的计划单！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;

                case "lbiSimulate":
                {
                    // Scheduling needs the ManuSchedule browse license on top of this form's own
                    // licenses.
                    if (!PMModules.Censor.License(ModuleIdEnum.ManuSchedule, ModulePopedomEnum.AllowBrowse))
                    {
                        MessageBox.Show(this, PMModules.Censor.NoPopdomMessage, "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    if (this.gvManuPlan.FocusedRowHandle <= -1)
                    {
                        MessageBox.Show(this, "请先选择已有的或保存正在编辑的计划单！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    this.gvManuPlan.CloseEditor();
                    // As with printing, the focused row is committed and saved first; any failure
                    // stops here, because the dialogs work from the stored PpNo.
                    if (!this.gvManuPlan.UpdateCurrentRow() || !this.SaveData())
                    {
                        return;
                    }
                    status = Convert.ToInt32(this.gvManuPlan.GetFocusedRowCellValue("Status"));
                    // Status 2 with edit rights opens the adjustment dialog; status 2 without edit
                    // rights falls through to ScheduleEditor in browse mode.
                    if ((status == 2) && PMModules.Censor.License(ModuleIdEnum.ManuSchedule, ModulePopedomEnum.AllowEdit))
                    {
                        using (ScheduleAdjust adjust = new ScheduleAdjust())
                        {
                            adjust.PpNo = this.gvManuPlan.GetFocusedRowCellValue("PpNo").ToString().Trim();
                            adjust.WsNo = this.gvManuPlan.GetFocusedRowCellValue("WsNo").ToString().Trim();
                            adjust.StuffQty = Convert.ToInt32(this.gvManuPlan.GetFocusedRowCellValue("MatQty"));
                            adjust.PlateQty = Convert.ToInt32(this.gvManuPlan.GetFocusedRowCellValue("PlanBqty"));
                            // A missing PcDate becomes DateTime.MaxValue, so the dialog always
                            // gets a date.
                            if (this.gvManuPlan.GetFocusedRowCellValue("PcDate") == DBNull.Value)
                            {
                                adjust.DueDate = DateTime.MaxValue;
                            }
                            else
                            {
                                adjust.DueDate = Convert.ToDateTime(this.gvManuPlan.GetFocusedRowCellValue("PcDate"));
                            }
                            adjust.ShowDialog();
                        }
                        return;
                    }
                    using (ScheduleEditor editor = new ScheduleEditor())
                    {
                        editor.PpNo = this.gvManuPlan.GetFocusedRowCellValue("PpNo").ToString().Trim();
                        editor.WsNo = this.gvManuPlan.GetFocusedRowCellValue("WsNo").ToString().Trim();
                        editor.StuffQty = Convert.ToInt32(this.gvManuPlan.GetFocusedRowCellValue("MatQty"));
                        editor.PlateQty = Convert.ToInt32(this.gvManuPlan.GetFocusedRowCellValue("PlanBqty"));
                        if (this.gvManuPlan.GetFocusedRowCellValue("PcDate") == DBNull.Value)
                        {
                            editor.DueDate = DateTime.MaxValue;
                        }
                        else
                        {
                            editor.DueDate = Convert.ToDateTime(this.gvManuPlan.GetFocusedRowCellValue("PcDate"));
                        }
                        // Mode choice: status 0 needs edit rights and opens in new mode, status 1
                        // with edit rights opens in change mode, and every other case opens in
                        // browse mode.
                        if (status == 0)
                        {
                            if (!PMModules.Censor.License(ModuleIdEnum.ManuSchedule, ModulePopedomEnum.AllowEdit))
                            {
                                MessageBox.Show(this, PMModules.Censor.NoPopdomMessage, "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            editor.FormMode = ScheduleEditor.ScheduleControlEnum.scNew;
                        }
                        else if ((status == 1) && PMModules.Censor.License(ModuleIdEnum.ManuSchedule, ModulePopedomEnum.AllowEdit))
                        {
                            editor.FormMode = ScheduleEditor.ScheduleControlEnum.scChange;
                        }
                        else
                        {
                            editor.FormMode = ScheduleEditor.ScheduleControlEnum.scBrowse;
                        }
                        if (editor.ShowDialog(this) == DialogResult.OK)
                        {
                            // Only a confirmed new schedule moves the row from 0 to 1; this change
                            // is made in dtManuPlan and is stored only by a later save.
                            if (editor.FormMode == ScheduleEditor.ScheduleControlEnum.scNew)
                            {
                                this.gvManuPlan.SetFocusedRowCellValue("Status", 1);
                            }
                        }
                    }
                    return;
                }
                case "lbiExit":
                    base.Close();
                    break;
            }
        }

        /// <summary>
        /// GetChanges returns null when no row is added, modified or deleted, so the prompt appears
        /// only when unsaved work exists; answering No keeps the form open.
        /// </summary>
        private void ManuPlan_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataTable changes = this.dtManuPlan.GetChanges();
            if ((changes != null) && (changes.Rows.Count > 0))
            {
                if (MessageBox.Show(this, "数据已作更改且尚未保存，是否退出？", base.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Load order matters: permissions are applied first, the grids are bound to the
        /// DefaultViews so RowFilter changes reach them, and SheetPrefix is fixed before the serial
        /// query that uses it.
        /// </summary>
        private void ManuPlan_Load(object sender, EventArgs e)
        {
            this.ProcessPopedom();
            base.Icon = Resource.Subwindow;
            StringBuilder builder = new StringBuilder();
            PMModules.TextTrimFormatter(this.colWsNo);
            PMModules.TextTrimFormatter(this.colWsNo1);
            PMModules.TextTrimFormatter(this.colPpNo);
            this.gcWorksheet.DataSource = this.dtWorksheet.DefaultView;
            this.gcManuPlan.DataSource = this.dtManuPlan.DefaultView;
            this.SheetPrefix = string.Format("PP-{0}-", DateTime.Now.ToString("yyyyMMdd"));
            try
            {
                this.gvWorksheet.BeginUpdate();
                builder.Length = 0;
                // Lists worksheets with Status 1 whose order is audited, earliest Duedate first.
                // Per worksheet it adds the total PlanQty already planned (0 when there are none),
                // the highest BatchNum (1 when there are none), and HasEdited set to 0.
                builder.Append("SELECT WsNo,co.OrderDate,co.ClientNo,RTRIM(ProductNo) ProductNo,RTRIM(ProductName) ProductName,IsReport,ws.Duedate,ws.Qty,ws.Theta,ws.Phi,ws.Width,ws.Height,ws.Length,ws.OtherAngle,ws.OtherSize,ws.Status,'' StatusName, (SELECT ISNULL(SUM(PlanQty),0) FROM ManuPlan WHERE WsNo=ws.WsNo) PlanQty,(SELECT ISNULL(Max(BatchNum),1) FROM ManuPlan WHERE WsNo=ws.WsNo) LastBatchNum,0 HasEdited FROM ClientOrder co, Worksheet ws WHERE co.OrderNo=ws.OrderNo AND co.IsAudit=1 AND ws.Status=1 ORDER BY ws.Duedate");
                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref this.dtWorksheet, CommandType.Text, builder.ToString(), null);
                builder.Length = 0;
                // Loads the plan rows of every worksheet with Status 1 in a single query, with
                // WsNo trimmed so it equals the trimmed WsNo used in the RowFilter.
                builder.Append("SELECT mp.PpNo,LTRIM(RTRIM(mp.WsNo)) WsNo,mp.BatchNum,mp.PlanQty,mp.MatQty,mp.PcDate,mp.Status,'' StatusText,StuffSource,PlanPqty,PlanBqty,mp.Memo,mp.Operator FROM ManuPlan mp,Worksheet ws WHERE mp.WsNo=ws.WsNo AND ws.Status=1 ORDER BY mp.PpNo,mp.BatchNum");
                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref this.dtManuPlan, CommandType.Text, builder.ToString(), null);
                builder.Length = 0;
                builder.Append(string.Format("SELECT LTRIM(RTRIM(MAX(PpNo))) PpNo FROM ManuPlan WHERE PpNo LIKE '{0}%'", this.SheetPrefix));
                DataTable table = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, builder.ToString(), null);
                // No PpNo with today's prefix yet gives serial 1; otherwise the prefix is stripped
                // from the highest one, so a maximum ending in "012" gives 13.
                if (table.Rows[0]["PpNo"] == DBNull.Value)
                {
                    this.SheetSn = 1;
                }
                else
                {
                    this.SheetSn = int.Parse(table.Rows[0]["PpNo"].ToString().Replace(this.SheetPrefix, "")) + 1;
                }
                builder.Length = 0;
                builder.Append("SELECT UID UserId,UserAlias UserName FROM UserInfo");
                table = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, builder.ToString(), null);
                // Lookup source that turns the stored Operator id into a user name in colOperator.
                this.rilueOperator.DataSource = table;
                // With no worksheets there is nothing to attach plans to, so adding is turned off
                // and the "1=0" filter hides every plan row.
                if (this.dtWorksheet.Rows.Count == 0)
                {
                    this.lbiAppend.Enabled = false;
                    this.dtManuPlan.DefaultView.RowFilter = "1=0";
                }
            }
            catch (Exception exception)
            {
                // Any load failure leaves the grids possibly half-filled, so every command that
                // edits, saves or schedules is turned off; print and close stay available.
                this.lbiAppend.Enabled = false;
                this.lbiRemove.Enabled = false;
                this.lbiStatus.Enabled = false;
                this.lbiSave.Enabled = false;
                this.lbiSimulate.Enabled = false;
                MessageBox.Show(this, exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on success and on failure, so the BeginUpdate above is always balanced.
                this.gvWorksheet.EndUpdate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Any cell change flags the owning worksheet, and gvWorksheet_CustomDrawCell then colours
        /// that worksheet's WsNo cell.
        /// </summary>
        private void gvManuPlan_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            this.SetWorksheetEdited(this.gvManuPlan.GetFocusedRowCellValue("WsNo").ToString());
        }

        /// <summary>
        /// Seeds a new plan row from the focused worksheet, or cancels the row when none is
        /// focused.
        /// </summary>
        private void gvManuPlan_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            if (this.gvWorksheet.FocusedRowHandle > -1)
            {
                this.gvManuPlan.SetFocusedRowCellValue("WsNo", this.gvWorksheet.GetFocusedRowCellDisplayText("WsNo"));
                // The bare prefix marks the row as unnumbered; SaveData replaces it with prefix
                // plus a three-digit serial.
                this.gvManuPlan.SetFocusedRowCellValue("PpNo", this.SheetPrefix);
                this.gvManuPlan.SetFocusedRowCellValue("Status", 0);
                this.gvManuPlan.SetFocusedRowCellValue("PlanQty", this.gvWorksheet.GetFocusedRowCellValue("Qty"));
                this.gvManuPlan.SetFocusedRowCellValue("PlanPqty", this.gvWorksheet.GetFocusedRowCellValue("Qty"));
                this.gvManuPlan.SetFocusedRowCellValue("MatQty", 1);
                this.gvManuPlan.SetFocusedRowCellValue("PlanBqty", 1);
                // Planned completion defaults to two days before the worksheet's Duedate.
                this.gvManuPlan.SetFocusedRowCellValue("PcDate", Convert.ToDateTime(this.gvWorksheet.GetFocusedRowCellValue("Duedate")).AddDays(-2.0));
                this.gvManuPlan.SetFocusedRowCellValue("Operator", PMModules.Censor.UserId);
                // RowCount includes the new row, so 1 means it is the only row under this
                // worksheet. Otherwise the row at handle RowCount-2 is the one just before it:
                // with batches 1 and 2 shown, RowCount is 3, handle 1 holds 2, and the new row
                // gets 3.
                if (this.gvManuPlan.RowCount == 1)
                {
                    this.gvManuPlan.SetFocusedRowCellValue("BatchNum", 1);
                }
                else
                {
                    this.gvManuPlan.SetFocusedRowCellValue("BatchNum", Convert.ToInt32(this.gvManuPlan.GetRowCellValue(this.gvManuPlan.RowCount - 2, "BatchNum")) + 1);
                }
            }
            else
            {
                this.gvManuPlan.CancelUpdateCurrentRow();
                MessageBox.Show(this, "请先指定一张加工单", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void gvManuPlan_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // The grid's error text is handed to a shared helper that can rewrite it before the
            // grid shows it.
            StringBuilder errorText = new StringBuilder(e.ErrorText);
            PMModules.ProcessRowExceptionErrorText(this.gvManuPlan, ref errorText);
            e.ErrorText = errorText.ToString();
        }

        private void gvManuPlan_RowCountChanged(object sender, EventArgs e)
        {
            // Remove and Status are usable only when a row exists and no cell is being edited.
            this.lbiRemove.Enabled = (this.gvManuPlan.RowCount > 0) && !this.gvManuPlan.IsEditing;
            this.lbiStatus.Enabled = this.lbiRemove.Enabled;
        }

        private void gvManuPlan_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Rows past status 0 are read-only in the grid; status changes for them come only from
            // the toolbar, which sets values without opening an editor.
            int status = Convert.ToInt32(this.gvManuPlan.GetFocusedRowCellValue("Status"));
            if (status > 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// All numeric columns share risePlanQty, so the range of the editor just opened is set for
        /// its column: BatchNum, PlanPqty and PlanBqty take whole numbers 1 to 999, PlanQty takes
        /// decimals 1 to 9999, and MatQty takes whole numbers 0 to 999.
        /// </summary>
        private void gvManuPlan_ShownEditor(object sender, EventArgs e)
        {
            string fieldName = this.gvManuPlan.FocusedColumn.FieldName;
            if (fieldName.Equals("BatchNum") || (fieldName.Equals("PlanPqty") || fieldName.Equals("PlanBqty")))
            {
                SpinEdit activeEditor = (SpinEdit) this.gvManuPlan.ActiveEditor;
                activeEditor.Properties.IsFloatValue = false;
                activeEditor.Properties.MinValue = 1M;
                activeEditor.Properties.MaxValue = 999M;
            }
            else if (fieldName.Equals("PlanQty"))
            {
                SpinEdit activeEditor = (SpinEdit) this.gvManuPlan.ActiveEditor;
                activeEditor.Properties.IsFloatValue = true;
                activeEditor.Properties.MinValue = 1M;
                activeEditor.Properties.MaxValue = 9999M;
            }
            else if (fieldName.Equals("MatQty"))
            {
                SpinEdit activeEditor = (SpinEdit) this.gvManuPlan.ActiveEditor;
                activeEditor.Properties.IsFloatValue = false;
                activeEditor.Properties.MinValue = 0M;
                activeEditor.Properties.MaxValue = 999M;
            }
        }

        private void gvWorksheet_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only the WsNo cell of a flagged worksheet is recoloured; other cells keep their
            // even/odd row colours.
            if (Convert.ToBoolean(this.gvWorksheet.GetRowCellValue(e.RowHandle, "HasEdited")) && e.Column.FieldName.Equals("WsNo"))
            {
                e.Appearance.BackColor = PMModules.COR_EDITED_COL;
            }
        }

        private void gvWorksheet_DoubleClick(object sender, EventArgs e)
        {
            // Negative handles, such as the auto-filter row, do not stand for a worksheet and are
            // ignored.
            if (this.gvWorksheet.FocusedRowHandle > -1)
            {
                PMModules.OpenWorksheetInfo(this, this.gvWorksheet.GetFocusedRowCellDisplayText("WsNo"));
            }
        }

        private void gvWorksheet_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Refilters the plan grid to the focused worksheet; ReplaceSquot is applied to the
            // WsNo placed inside the quoted filter literal. A negative handle leaves the previous
            // filter in place.
            if (e.FocusedRowHandle > -1)
            {
                this.dtManuPlan.DefaultView.RowFilter = string.Format("WsNo='{0}'", PMModules.ReplaceSquot(this.gvWorksheet.GetFocusedRowCellDisplayText("WsNo")));
            }
        }

        /// <summary>
        /// Builds the form from designer settings. dataSet1 holds two tables, Worksheet and
        /// ManuPlan, and ManuPlan has a unique constraint on BatchNum plus WsNo, so two plan rows
        /// of one worksheet cannot share a batch number. riicbStatus maps status values 0, 1, 2, 3
        /// and 9 to image indexes 0 to 4 in imageCollection1, and the grid events and bar ItemClick
        /// are wired to this class's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManuPlan));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.gcManuPlan = new DevExpress.XtraGrid.GridControl();
            this.dataSet1 = new System.Data.DataSet();
            this.dtWorksheet = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dtManuPlan = new System.Data.DataTable();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.gvManuPlan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWsNo1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPpNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.colBatchNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.risePlanQty = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colStuffSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMatQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanPqty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanBqty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPcDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ridePcDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.colMemo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rilueOperator = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gcWorksheet = new DevExpress.XtraGrid.GridControl();
            this.gvWorksheet = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWsNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsReport = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDuedate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlanQty2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTheta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWidth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOtherAngle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOtherSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastBatchNum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHasEdited = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.lbiAppend = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lbiRemove = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lbiStatus = new DevExpress.XtraBars.BarLargeButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.lbiStateStop = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lbiStateComplete = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lbiSave = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lbiPrint = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lbiSimulate = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lbiExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize) this.splitContainerControl1).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.groupControl2).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.gcManuPlan).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.dataSet1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.dtWorksheet).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.dtManuPlan).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.gvManuPlan).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.riicbStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.imageCollection1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.risePlanQty).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.ridePcDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.ridePcDate.VistaTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.rilueOperator).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.gcWorksheet).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.gvWorksheet).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.popupMenu1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.barAndDockingController1).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            base.SuspendLayout();
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new Point(9, 9);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl2);
            this.splitContainerControl1.Panel1.MinSize = 220;
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel2.MinSize = 200;
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new Size(0x3e6, 0x2aa);
            this.splitContainerControl1.SplitterPosition = 240;
            this.splitContainerControl1.TabIndex = 2;
            this.splitContainerControl1.Text = "splitContainerControl1";
            this.groupControl2.AppearanceCaption.Font = new Font("Tahoma", 9f);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.Controls.Add(this.gcManuPlan);
            this.groupControl2.Dock = DockStyle.Fill;
            this.groupControl2.Location = new Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(0x3e6, 240);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "生产计划";
            this.gcManuPlan.DataMember = "ManuPlan";
            this.gcManuPlan.DataSource = this.dataSet1;
            this.gcManuPlan.Dock = DockStyle.Fill;
            this.gcManuPlan.EmbeddedNavigator.Buttons.Append.Hint = "添加";
            this.gcManuPlan.EmbeddedNavigator.Buttons.CancelEdit.Hint = "取消编辑";
            this.gcManuPlan.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gcManuPlan.EmbeddedNavigator.Buttons.EndEdit.Hint = "结束编辑";
            this.gcManuPlan.EmbeddedNavigator.Buttons.First.Visible = false;
            this.gcManuPlan.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.gcManuPlan.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.gcManuPlan.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.gcManuPlan.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.gcManuPlan.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.gcManuPlan.EmbeddedNavigator.Buttons.Remove.Hint = "移除";
            this.gcManuPlan.EmbeddedNavigator.TextLocation = NavigatorButtonsTextLocation.None;
            this.gcManuPlan.Location = new Point(2, 0x17);
            this.gcManuPlan.MainView = this.gvManuPlan;
            this.gcManuPlan.Name = "gcManuPlan";
            this.gcManuPlan.RepositoryItems.AddRange(new RepositoryItem[] { this.ridePcDate, this.riicbStatus, this.risePlanQty, this.rilueOperator });
            this.gcManuPlan.Size = new Size(0x3e2, 0xd7);
            this.gcManuPlan.TabIndex = 1;
            this.gcManuPlan.ViewCollection.AddRange(new BaseView[] { this.gvManuPlan });
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new DataTable[] { this.dtWorksheet, this.dtManuPlan });
            this.dtWorksheet.Columns.AddRange(new DataColumn[] { this.dataColumn1, this.dataColumn2, this.dataColumn3, this.dataColumn4, this.dataColumn5, this.dataColumn6, this.dataColumn7, this.dataColumn8, this.dataColumn9, this.dataColumn10, this.dataColumn11, this.dataColumn12, this.dataColumn13, this.dataColumn14, this.dataColumn21, this.dataColumn29, this.dataColumn15, this.dataColumn28, this.dataColumn30, this.dataColumn31 });
            this.dtWorksheet.TableName = "Worksheet";
            this.dataColumn1.Caption = "加工单号";
            this.dataColumn1.ColumnName = "WsNo";
            this.dataColumn2.Caption = "产品名称";
            this.dataColumn2.ColumnName = "ProductName";
            this.dataColumn3.Caption = "附报告";
            this.dataColumn3.ColumnName = "IsReport";
            this.dataColumn3.DataType = typeof(bool);
            this.dataColumn4.Caption = "客户交期";
            this.dataColumn4.ColumnName = "Duedate";
            this.dataColumn4.DataType = typeof(DateTime);
            this.dataColumn5.Caption = "订货数量";
            this.dataColumn5.ColumnName = "Qty";
            this.dataColumn5.DataType = typeof(float);
            this.dataColumn6.Caption = "θ";
            this.dataColumn6.ColumnName = "Theta";
            this.dataColumn6.DataType = typeof(float);
            this.dataColumn7.Caption = "φ";
            this.dataColumn7.ColumnName = "Phi";
            this.dataColumn7.DataType = typeof(float);
            this.dataColumn8.Caption = "W";
            this.dataColumn8.ColumnName = "Width";
            this.dataColumn8.DataType = typeof(float);
            this.dataColumn9.Caption = "H";
            this.dataColumn9.ColumnName = "Height";
            this.dataColumn9.DataType = typeof(float);
            this.dataColumn10.Caption = "L";
            this.dataColumn10.ColumnName = "Length";
            this.dataColumn10.DataType = typeof(float);
            this.dataColumn11.Caption = "其它角度";
            this.dataColumn11.ColumnName = "OtherAngle";
            this.dataColumn12.Caption = "其它尺寸";
            this.dataColumn12.ColumnName = "OtherSize";
            this.dataColumn13.ColumnName = "Status";
            this.dataColumn13.DataType = typeof(int);
            this.dataColumn14.ColumnName = "StatName";
            this.dataColumn21.Caption = "客户代码";
            this.dataColumn21.ColumnName = "ClientNo";
            this.dataColumn29.Caption = "订货日期";
            this.dataColumn29.ColumnName = "OrderDate";
            this.dataColumn29.DataType = typeof(DateTime);
            this.dataColumn15.Caption = "已计划量";
            this.dataColumn15.ColumnName = "PlanQty";
            this.dataColumn15.DataType = typeof(decimal);
            this.dataColumn28.Caption = "最后批次";
            this.dataColumn28.ColumnName = "LastBatchNum";
            this.dataColumn28.DataType = typeof(int);
            this.dataColumn30.ColumnName = "HasEdited";
            this.dataColumn30.DataType = typeof(bool);
            this.dataColumn31.Caption = "物料编码";
            this.dataColumn31.ColumnName = "ProductNo";
            this.dtManuPlan.Columns.AddRange(new DataColumn[] { this.dataColumn22, this.dataColumn23, this.dataColumn24, this.dataColumn25, this.dataColumn26, this.dataColumn27, this.dataColumn16, this.dataColumn17, this.dataColumn18, this.dataColumn19, this.dataColumn20, this.dataColumn32 });
            this.dtManuPlan.Constraints.AddRange(new Constraint[] { new UniqueConstraint("Constraint1", new string[] { "BatchNum", "WsNo" }, false) });
            this.dtManuPlan.TableName = "ManuPlan";
            this.dataColumn22.AllowDBNull = false;
            this.dataColumn22.Caption = "加工单号";
            this.dataColumn22.ColumnName = "WsNo";
            this.dataColumn23.AllowDBNull = false;
            this.dataColumn23.Caption = "计划单号";
            this.dataColumn23.ColumnName = "PpNo";
            this.dataColumn24.Caption = "批次";
            this.dataColumn24.ColumnName = "BatchNum";
            this.dataColumn24.DataType = typeof(int);
            this.dataColumn25.AllowDBNull = false;
            this.dataColumn25.Caption = "计划投料";
            this.dataColumn25.ColumnName = "PlanQty";
            this.dataColumn25.DataType = typeof(float);
            this.dataColumn26.AllowDBNull = false;
            this.dataColumn26.Caption = "计划交期";
            this.dataColumn26.ColumnName = "PcDate";
            this.dataColumn26.DataType = typeof(DateTime);
            this.dataColumn27.Caption = "状态";
            this.dataColumn27.ColumnName = "Status";
            this.dataColumn27.DataType = typeof(int);
            this.dataColumn16.Caption = "原料来源";
            this.dataColumn16.ColumnName = "StuffSource";
            this.dataColumn16.MaxLength = 50;
            this.dataColumn17.AllowDBNull = false;
            this.dataColumn17.Caption = "计划片数";
            this.dataColumn17.ColumnName = "PlanPqty";
            this.dataColumn17.DataType = typeof(int);
            this.dataColumn18.AllowDBNull = false;
            this.dataColumn18.Caption = "计划盘数";
            this.dataColumn18.ColumnName = "PlanBqty";
            this.dataColumn18.DataType = typeof(int);
            this.dataColumn19.Caption = "加工备注";
            this.dataColumn19.ColumnName = "Memo";
            this.dataColumn19.MaxLength = 100;
            this.dataColumn20.AllowDBNull = false;
            this.dataColumn20.Caption = "胚料数量";
            this.dataColumn20.ColumnName = "MatQty";
            this.dataColumn20.DataType = typeof(int);
            this.dataColumn32.Caption = "制单人";
            this.dataColumn32.ColumnName = "Operator";
            this.dataColumn32.DataType = typeof(int);
            this.gvManuPlan.Appearance.EvenRow.BackColor = Color.LightSteelBlue;
            this.gvManuPlan.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvManuPlan.Appearance.FocusedCell.BackColor = SystemColors.Info;
            this.gvManuPlan.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvManuPlan.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvManuPlan.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.gvManuPlan.BorderStyle = BorderStyles.NoBorder;
            this.gvManuPlan.Columns.AddRange(new GridColumn[] { this.colWsNo1, this.colPpNo, this.colStatus1, this.colBatchNum, this.colStuffSource, this.colPlanQty, this.colMatQty, this.colPlanPqty, this.colPlanBqty, this.colPcDate, this.colMemo, this.colOperator });
            this.gvManuPlan.GridControl = this.gcManuPlan;
            this.gvManuPlan.Name = "gvManuPlan";
            this.gvManuPlan.OptionsCustomization.AllowColumnMoving = false;
            this.gvManuPlan.OptionsCustomization.AllowFilter = false;
            this.gvManuPlan.OptionsCustomization.AllowGroup = false;
            this.gvManuPlan.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvManuPlan.OptionsCustomization.AllowSort = false;
            this.gvManuPlan.OptionsMenu.EnableColumnMenu = false;
            this.gvManuPlan.OptionsMenu.EnableFooterMenu = false;
            this.gvManuPlan.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvManuPlan.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvManuPlan.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvManuPlan.OptionsNavigation.UseTabKey = false;
            this.gvManuPlan.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvManuPlan.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvManuPlan.OptionsView.AllowCellMerge = true;
            this.gvManuPlan.OptionsView.ColumnAutoWidth = false;
            this.gvManuPlan.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.gvManuPlan.OptionsView.ShowFooter = true;
            this.gvManuPlan.OptionsView.ShowGroupPanel = false;
            this.gvManuPlan.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
            this.gvManuPlan.ShowingEditor += new CancelEventHandler(this.gvManuPlan_ShowingEditor);
            this.gvManuPlan.InitNewRow += new InitNewRowEventHandler(this.gvManuPlan_InitNewRow);
            this.gvManuPlan.ShownEditor += new EventHandler(this.gvManuPlan_ShownEditor);
            this.gvManuPlan.CellValueChanged += new CellValueChangedEventHandler(this.gvManuPlan_CellValueChanged);
            this.gvManuPlan.InvalidRowException += new InvalidRowExceptionEventHandler(this.gvManuPlan_InvalidRowException);
            this.gvManuPlan.RowCountChanged += new EventHandler(this.gvManuPlan_RowCountChanged);
            this.colWsNo1.AppearanceCell.BackColor = Color.FromArgb(0xea, 0xeb, 0xee);
            this.colWsNo1.AppearanceCell.Options.UseBackColor = true;
            this.colWsNo1.FieldName = "WsNo";
            this.colWsNo1.Name = "colWsNo1";
            this.colWsNo1.OptionsColumn.AllowEdit = false;
            this.colWsNo1.OptionsColumn.AllowFocus = false;
            this.colWsNo1.SummaryItem.DisplayFormat = "记录条数: {0}";
            this.colWsNo1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colWsNo1.Visible = true;
            this.colWsNo1.VisibleIndex = 0;
            this.colWsNo1.Width = 120;
            this.colPpNo.AppearanceCell.BackColor = Color.FromArgb(0xea, 0xeb, 0xee);
            this.colPpNo.AppearanceCell.Options.UseBackColor = true;
            this.colPpNo.FieldName = "PpNo";
            this.colPpNo.Name = "colPpNo";
            this.colPpNo.OptionsColumn.AllowEdit = false;
            this.colPpNo.OptionsColumn.AllowFocus = false;
            this.colPpNo.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colPpNo.Visible = true;
            this.colPpNo.VisibleIndex = 1;
            this.colPpNo.Width = 110;
            this.colStatus1.AppearanceCell.BackColor = Color.FromArgb(0xea, 0xeb, 0xee);
            this.colStatus1.AppearanceCell.Options.UseBackColor = true;
            this.colStatus1.ColumnEdit = this.riicbStatus;
            this.colStatus1.FieldName = "Status";
            this.colStatus1.Name = "colStatus1";
            this.colStatus1.OptionsColumn.AllowEdit = false;
            this.colStatus1.OptionsColumn.AllowFocus = false;
            this.colStatus1.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colStatus1.OptionsColumn.AllowSize = false;
            this.colStatus1.Visible = true;
            this.colStatus1.VisibleIndex = 2;
            this.colStatus1.Width = 60;
            this.riicbStatus.AutoHeight = false;
            this.riicbStatus.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.riicbStatus.Items.AddRange(new ImageComboBoxItem[] { new ImageComboBoxItem("未排", 0, 0), new ImageComboBoxItem("排产", 1, 1), new ImageComboBoxItem("在产", 2, 2), new ImageComboBoxItem("中止", 3, 3), new ImageComboBoxItem("完成", 9, 4) });
            this.riicbStatus.Name = "riicbStatus";
            this.riicbStatus.SmallImages = this.imageCollection1;
            this.imageCollection1.ImageStream = (ImageCollectionStreamer) resources.GetObject("imageCollection1.ImageStream");
            this.imageCollection1.Images.SetKeyName(0, "tag_blue.gif");
            this.imageCollection1.Images.SetKeyName(1, "tag_yellow.gif");
            this.imageCollection1.Images.SetKeyName(2, "tag_orange.gif");
            this.imageCollection1.Images.SetKeyName(3, "tag_red.gif");
            this.imageCollection1.Images.SetKeyName(4, "tag_green.gif");
            this.colBatchNum.AppearanceCell.BackColor = Color.FromArgb(0xea, 0xeb, 0xee);
            this.colBatchNum.AppearanceCell.Options.UseBackColor = true;
            this.colBatchNum.ColumnEdit = this.risePlanQty;
            this.colBatchNum.FieldName = "BatchNum";
            this.colBatchNum.Name = "colBatchNum";
            this.colBatchNum.OptionsColumn.AllowEdit = false;
            this.colBatchNum.OptionsColumn.AllowFocus = false;
            this.colBatchNum.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colBatchNum.OptionsColumn.AllowSize = false;
            this.colBatchNum.Visible = true;
            this.colBatchNum.VisibleIndex = 3;
            this.colBatchNum.Width = 70;
            this.risePlanQty.AllowNullInput = DefaultBoolean.False;
            this.risePlanQty.AutoHeight = false;
            this.risePlanQty.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.risePlanQty.DisplayFormat.FormatString = "####0.####";
            this.risePlanQty.DisplayFormat.FormatType = FormatType.Numeric;
            this.risePlanQty.EditFormat.FormatString = "####0.####";
            this.risePlanQty.EditFormat.FormatType = FormatType.Numeric;
            this.risePlanQty.IsFloatValue = false;
            this.risePlanQty.Mask.EditMask = "####0.####";
            this.risePlanQty.MaxLength = 5;
            this.risePlanQty.MaxValue = 0x1869f;
            this.risePlanQty.MinValue = 1M;
            this.risePlanQty.Name = "risePlanQty";
            this.colStuffSource.FieldName = "StuffSource";
            this.colStuffSource.Name = "colStuffSource";
            this.colStuffSource.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colStuffSource.Visible = true;
            this.colStuffSource.VisibleIndex = 4;
            this.colStuffSource.Width = 100;
            this.colPlanQty.Caption = "计划投料";
            this.colPlanQty.ColumnEdit = this.risePlanQty;
            this.colPlanQty.DisplayFormat.FormatString = "####0.####";
            this.colPlanQty.DisplayFormat.FormatType = FormatType.Numeric;
            this.colPlanQty.FieldName = "PlanQty";
            this.colPlanQty.Name = "colPlanQty";
            this.colPlanQty.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colPlanQty.OptionsColumn.AllowSize = false;
            this.colPlanQty.SummaryItem.DisplayFormat = "{0:####0.####}";
            this.colPlanQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colPlanQty.Visible = true;
            this.colPlanQty.VisibleIndex = 5;
            this.colMatQty.ColumnEdit = this.risePlanQty;
            this.colMatQty.FieldName = "MatQty";
            this.colMatQty.Name = "colMatQty";
            this.colMatQty.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colMatQty.OptionsColumn.AllowSize = false;
            this.colMatQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colMatQty.Visible = true;
            this.colMatQty.VisibleIndex = 6;
            this.colPlanPqty.ColumnEdit = this.risePlanQty;
            this.colPlanPqty.FieldName = "PlanPqty";
            this.colPlanPqty.Name = "colPlanPqty";
            this.colPlanPqty.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colPlanPqty.OptionsColumn.AllowSize = false;
            this.colPlanPqty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colPlanPqty.Visible = true;
            this.colPlanPqty.VisibleIndex = 7;
            this.colPlanBqty.ColumnEdit = this.risePlanQty;
            this.colPlanBqty.FieldName = "PlanBqty";
            this.colPlanBqty.Name = "colPlanBqty";
            this.colPlanBqty.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colPlanBqty.OptionsColumn.AllowSize = false;
            this.colPlanBqty.Visible = true;
            this.colPlanBqty.VisibleIndex = 8;
            this.colPcDate.ColumnEdit = this.ridePcDate;
            this.colPcDate.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.colPcDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colPcDate.FieldName = "PcDate";
            this.colPcDate.Name = "colPcDate";
            this.colPcDate.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colPcDate.OptionsColumn.AllowSize = false;
            this.colPcDate.Visible = true;
            this.colPcDate.VisibleIndex = 9;
            this.colPcDate.Width = 90;
            this.ridePcDate.AutoHeight = false;
            this.ridePcDate.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.ridePcDate.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.ridePcDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.ridePcDate.EditFormat.FormatString = "yyyy-MM-dd";
            this.ridePcDate.EditFormat.FormatType = FormatType.DateTime;
            this.ridePcDate.Name = "ridePcDate";
            this.ridePcDate.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            this.colMemo.FieldName = "Memo";
            this.colMemo.Name = "colMemo";
            this.colMemo.OptionsColumn.AllowMerge = DefaultBoolean.False;
            this.colMemo.Visible = true;
            this.colMemo.VisibleIndex = 10;
            this.colMemo.Width = 200;
            this.colOperator.AppearanceCell.BackColor = Color.FromArgb(0xea, 0xeb, 0xee);
            this.colOperator.AppearanceCell.Options.UseBackColor = true;
            this.colOperator.ColumnEdit = this.rilueOperator;
            this.colOperator.FieldName = "Operator";
            this.colOperator.Name = "colOperator";
            this.colOperator.OptionsColumn.AllowEdit = false;
            this.colOperator.OptionsColumn.AllowFocus = false;
            this.colOperator.OptionsColumn.AllowSize = false;
            this.colOperator.Visible = true;
            this.colOperator.VisibleIndex = 11;
            this.rilueOperator.AutoHeight = false;
            this.rilueOperator.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.rilueOperator.DisplayMember = "UserName";
            this.rilueOperator.Name = "rilueOperator";
            this.rilueOperator.NullText = "";
            this.rilueOperator.ValueMember = "UserId";
            this.groupControl1.AppearanceCaption.Font = new Font("Tahoma", 9f);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.gcWorksheet);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Location = new Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(0x3e6, 0x1b4);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "加工单";
            this.gcWorksheet.DataMember = "Worksheet";
            this.gcWorksheet.DataSource = this.dataSet1;
            this.gcWorksheet.Dock = DockStyle.Fill;
            this.gcWorksheet.Location = new Point(2, 0x17);
            this.gcWorksheet.MainView = this.gvWorksheet;
            this.gcWorksheet.Name = "gcWorksheet";
            this.gcWorksheet.Size = new Size(0x3e2, 0x19b);
            this.gcWorksheet.TabIndex = 2;
            this.gcWorksheet.ViewCollection.AddRange(new BaseView[] { this.gvWorksheet });
            this.gvWorksheet.Appearance.EvenRow.BackColor = Color.LightYellow;
            this.gvWorksheet.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvWorksheet.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvWorksheet.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.gvWorksheet.Appearance.OddRow.BackColor = Color.White;
            this.gvWorksheet.Appearance.OddRow.Options.UseBackColor = true;
            this.gvWorksheet.BorderStyle = BorderStyles.NoBorder;
            this.gvWorksheet.Columns.AddRange(new GridColumn[] { this.colWsNo, this.colProductNo, this.colProductName, this.colIsReport, this.colClientCode, this.colOrderDate, this.colDuedate, this.colQty, this.colPlanQty2, this.colTheta, this.colPhi, this.colWidth, this.colHeight, this.colLength, this.colOtherAngle, this.colOtherSize, this.colStatus, this.colStatName, this.colLastBatchNum, this.colHasEdited });
            this.gvWorksheet.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gvWorksheet.GridControl = this.gcWorksheet;
            this.gvWorksheet.Name = "gvWorksheet";
            this.gvWorksheet.OptionsBehavior.Editable = false;
            this.gvWorksheet.OptionsCustomization.AllowColumnMoving = false;
            this.gvWorksheet.OptionsCustomization.AllowGroup = false;
            this.gvWorksheet.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvWorksheet.OptionsCustomization.AllowSort = false;
            this.gvWorksheet.OptionsMenu.EnableColumnMenu = false;
            this.gvWorksheet.OptionsMenu.EnableFooterMenu = false;
            this.gvWorksheet.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvWorksheet.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvWorksheet.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvWorksheet.OptionsNavigation.UseTabKey = false;
            this.gvWorksheet.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvWorksheet.OptionsView.ColumnAutoWidth = false;
            this.gvWorksheet.OptionsView.EnableAppearanceEvenRow = true;
            this.gvWorksheet.OptionsView.EnableAppearanceOddRow = true;
            this.gvWorksheet.OptionsView.ShowAutoFilterRow = true;
            this.gvWorksheet.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.gvWorksheet.OptionsView.ShowFooter = true;
            this.gvWorksheet.OptionsView.ShowGroupPanel = false;
            this.gvWorksheet.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
            this.gvWorksheet.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gvWorksheet_CustomDrawCell);
            this.gvWorksheet.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvWorksheet_FocusedRowChanged);
            this.gvWorksheet.DoubleClick += new EventHandler(this.gvWorksheet_DoubleClick);
            this.colWsNo.DisplayFormat.FormatString = "TrimSpace";
            this.colWsNo.DisplayFormat.FormatType = FormatType.Custom;
            this.colWsNo.FieldName = "WsNo";
            this.colWsNo.Name = "colWsNo";
            this.colWsNo.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colWsNo.SummaryItem.DisplayFormat = "记录条数: {0}";
            this.colWsNo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colWsNo.Visible = true;
            this.colWsNo.VisibleIndex = 0;
            this.colWsNo.Width = 120;
            this.colProductNo.FieldName = "ProductNo";
            this.colProductNo.Name = "colProductNo";
            this.colProductNo.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colProductNo.Visible = true;
            this.colProductNo.VisibleIndex = 1;
            this.colProductNo.Width = 120;
            this.colProductName.DisplayFormat.FormatString = "TrimSpace";
            this.colProductName.DisplayFormat.FormatType = FormatType.Custom;
            this.colProductName.FieldName = "ProductName";
            this.colProductName.Name = "colProductName";
            this.colProductName.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colProductName.Visible = true;
            this.colProductName.VisibleIndex = 2;
            this.colProductName.Width = 90;
            this.colIsReport.FieldName = "IsReport";
            this.colIsReport.Name = "colIsReport";
            this.colIsReport.OptionsColumn.AllowSize = false;
            this.colIsReport.OptionsFilter.AllowFilter = false;
            this.colIsReport.Visible = true;
            this.colIsReport.VisibleIndex = 3;
            this.colIsReport.Width = 50;
            this.colClientCode.FieldName = "ClientNo";
            this.colClientCode.Name = "colClientCode";
            this.colClientCode.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colClientCode.Visible = true;
            this.colClientCode.VisibleIndex = 4;
            this.colOrderDate.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.colOrderDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colOrderDate.FieldName = "OrderDate";
            this.colOrderDate.Name = "colOrderDate";
            this.colOrderDate.OptionsColumn.AllowSize = false;
            this.colOrderDate.OptionsFilter.FilterPopupMode = FilterPopupMode.List;
            this.colOrderDate.Visible = true;
            this.colOrderDate.VisibleIndex = 5;
            this.colDuedate.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.colDuedate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colDuedate.FieldName = "Duedate";
            this.colDuedate.Name = "colDuedate";
            this.colDuedate.OptionsColumn.AllowSize = false;
            this.colDuedate.OptionsFilter.FilterPopupMode = FilterPopupMode.List;
            this.colDuedate.Visible = true;
            this.colDuedate.VisibleIndex = 6;
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowSize = false;
            this.colQty.SummaryItem.DisplayFormat = "{0:#0.#}";
            this.colQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 7;
            this.colQty.Width = 70;
            this.colPlanQty2.DisplayFormat.FormatString = "#0.#";
            this.colPlanQty2.DisplayFormat.FormatType = FormatType.Numeric;
            this.colPlanQty2.FieldName = "PlanQty";
            this.colPlanQty2.Name = "colPlanQty2";
            this.colPlanQty2.OptionsColumn.AllowSize = false;
            this.colPlanQty2.SummaryItem.DisplayFormat = "{0:#0.#}";
            this.colPlanQty2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.colPlanQty2.Visible = true;
            this.colPlanQty2.VisibleIndex = 8;
            this.colPlanQty2.Width = 70;
            this.colTheta.FieldName = "Theta";
            this.colTheta.Name = "colTheta";
            this.colTheta.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colTheta.Visible = true;
            this.colTheta.VisibleIndex = 9;
            this.colTheta.Width = 55;
            this.colPhi.FieldName = "Phi";
            this.colPhi.Name = "colPhi";
            this.colPhi.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colPhi.Visible = true;
            this.colPhi.VisibleIndex = 10;
            this.colPhi.Width = 55;
            this.colWidth.FieldName = "Width";
            this.colWidth.Name = "colWidth";
            this.colWidth.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colWidth.Visible = true;
            this.colWidth.VisibleIndex = 11;
            this.colWidth.Width = 55;
            this.colHeight.FieldName = "Height";
            this.colHeight.Name = "colHeight";
            this.colHeight.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colHeight.Visible = true;
            this.colHeight.VisibleIndex = 12;
            this.colHeight.Width = 55;
            this.colLength.FieldName = "Length";
            this.colLength.Name = "colLength";
            this.colLength.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colLength.Visible = true;
            this.colLength.VisibleIndex = 13;
            this.colLength.Width = 55;
            this.colOtherAngle.FieldName = "OtherAngle";
            this.colOtherAngle.Name = "colOtherAngle";
            this.colOtherAngle.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colOtherAngle.Visible = true;
            this.colOtherAngle.VisibleIndex = 14;
            this.colOtherAngle.Width = 120;
            this.colOtherSize.FieldName = "OtherSize";
            this.colOtherSize.Name = "colOtherSize";
            this.colOtherSize.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colOtherSize.Visible = true;
            this.colOtherSize.VisibleIndex = 15;
            this.colOtherSize.Width = 120;
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatName.FieldName = "StatName";
            this.colStatName.Name = "colStatName";
            this.colLastBatchNum.FieldName = "LastBatchNum";
            this.colLastBatchNum.Name = "colLastBatchNum";
            this.colHasEdited.FieldName = "HasEdited";
            this.colHasEdited.Name = "colHasEdited";
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { this.bar1 });
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.lbiSave, this.lbiExit, this.lbiAppend, this.lbiRemove, this.lbiPrint, this.lbiStatus, this.lbiStateStop, this.lbiStateComplete, this.lbiSimulate });
            this.barManager1.MaxItemId = 9;
            this.barManager1.ItemClick += new ItemClickEventHandler(this.barManager1_ItemClick);
            this.bar1.BarItemHorzIndent = 4;
            this.bar1.BarItemVertIndent = 2;
            this.bar1.BarName = "Tools";
            this.bar1.CanDockStyle = BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { 
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiAppend, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiRemove, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiStatus, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Caption | DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiSave, "保存", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiSimulate, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph), 
                new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiExit, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)
             });
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            this.lbiAppend.Caption = "添加";
            this.lbiAppend.Glyph = Resource.Append;
            this.lbiAppend.Hint = "添加一行";
            this.lbiAppend.Id = 2;
            this.lbiAppend.ItemShortcut = new BarShortcut(Keys.Control | Keys.Insert);
            this.lbiAppend.Name = "lbiAppend";
            this.lbiRemove.Caption = "移除";
            this.lbiRemove.Enabled = false;
            this.lbiRemove.Glyph = Resource.Remove;
            this.lbiRemove.Hint = "移除一行";
            this.lbiRemove.Id = 3;
            this.lbiRemove.ItemShortcut = new BarShortcut(Keys.Control | Keys.Delete);
            this.lbiRemove.Name = "lbiRemove";
            this.lbiStatus.ButtonStyle = BarButtonStyle.DropDown;
            this.lbiStatus.Caption = "状态";
            this.lbiStatus.DropDownControl = this.popupMenu1;
            this.lbiStatus.Enabled = false;
            this.lbiStatus.Glyph = Resource.ticket;
            this.lbiStatus.Hint = "计划单状态";
            this.lbiStatus.Id = 5;
            this.lbiStatus.ItemShortcut = new BarShortcut(Keys.Control | Keys.T);
            this.lbiStatus.Name = "lbiStatus";
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(this.lbiStateStop), new DevExpress.XtraBars.LinkPersistInfo(this.lbiStateComplete) });
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.lbiStateStop.Caption = "中止(&S)";
            this.lbiStateStop.Id = 6;
            this.lbiStateStop.ImageIndex = 3;
            this.lbiStateStop.Name = "lbiStateStop";
            this.lbiStateComplete.Caption = "完成(&C)";
            this.lbiStateComplete.Id = 7;
            this.lbiStateComplete.ImageIndex = 4;
            this.lbiStateComplete.Name = "lbiStateComplete";
            this.lbiSave.Caption = "保存";
            this.lbiSave.Glyph = Resource.Save16;
            this.lbiSave.Hint = "保存更改";
            this.lbiSave.Id = 0;
            this.lbiSave.ItemShortcut = new BarShortcut(Keys.Control | Keys.S);
            this.lbiSave.Name = "lbiSave";
            this.lbiPrint.Caption = "打印";
            this.lbiPrint.Glyph = Resource.Print16;
            this.lbiPrint.Hint = "打印加工流程单";
            this.lbiPrint.Id = 4;
            this.lbiPrint.ItemShortcut = new BarShortcut(Keys.Control | Keys.P);
            this.lbiPrint.Name = "lbiPrint";
            this.lbiSimulate.Caption = "排程";
            this.lbiSimulate.Glyph = Resource.Calendar;
            this.lbiSimulate.Id = 8;
            this.lbiSimulate.ItemShortcut = new BarShortcut(Keys.Control | Keys.G);
            this.lbiSimulate.Name = "lbiSimulate";
            this.lbiExit.Caption = "关闭";
            this.lbiExit.Glyph = Resource.Exit16;
            this.lbiExit.Hint = "关闭";
            this.lbiExit.Id = 1;
            this.lbiExit.Name = "lbiExit";
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(0x3f8, 0x29);
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 0x2e5);
            this.barDockControlBottom.Size = new Size(0x3f8, 0);
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 0x29);
            this.barDockControlLeft.Size = new Size(0, 700);
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(0x3f8, 0x29);
            this.barDockControlRight.Size = new Size(0, 700);
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.splitContainerControl1);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 0x29);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(9);
            this.panelControl1.Size = new Size(0x3f8, 700);
            this.panelControl1.TabIndex = 7;
            this.Appearance.Font = new Font("Tahoma", 9f);
            this.Appearance.Options.UseFont = true;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3f8, 0x2e5);
            base.Controls.Add(this.panelControl1);
            base.Controls.Add(this.barDockControlLeft);
            base.Controls.Add(this.barDockControlRight);
            base.Controls.Add(this.barDockControlBottom);
            base.Controls.Add(this.barDockControlTop);
            base.Name = "ManuPlan";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "生产计划";
            this.FormClosing += new FormClosingEventHandler(this.ManuPlan_FormClosing);
            base.Load += new EventHandler(this.ManuPlan_Load);
            ((System.ComponentModel.ISupportInitialize) this.splitContainerControl1).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.groupControl2).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.gcManuPlan).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dataSet1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dtWorksheet).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.dtManuPlan).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.gvManuPlan).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.riicbStatus).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.imageCollection1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.risePlanQty).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.ridePcDate.VistaTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.ridePcDate).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.rilueOperator).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) this.gcWorksheet).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.gvWorksheet).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.popupMenu1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.barAndDockingController1).EndInit();
            ((System.ComponentModel.ISupportInitialize) this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Reads the ManuPlan browse, edit and print licenses. Without browse rights the form is
        /// closed. Without edit rights the plan grid is made read-only and the status, append,
        /// remove and save buttons are hidden. Without print rights the print button is hidden.
        /// </summary>
        private void ProcessPopedom()
        {
            this.allowBrowse = PMModules.Censor.License(ModuleIdEnum.ManuPlan, ModulePopedomEnum.AllowBrowse);
            if (!this.allowBrowse)
            {
                base.Close();
            }
            this.allowEdit = PMModules.Censor.License(ModuleIdEnum.ManuPlan, ModulePopedomEnum.AllowEdit);
            if (!this.allowEdit)
            {
                this.gvManuPlan.OptionsBehavior.Editable = false;
                this.lbiStatus.Visibility = BarItemVisibility.Never;
                this.lbiAppend.Visibility = BarItemVisibility.Never;
                this.lbiRemove.Visibility = BarItemVisibility.Never;
                this.lbiSave.Visibility = BarItemVisibility.Never;
            }
            this.allowPrint = PMModules.Censor.License(ModuleIdEnum.ManuPlan, ModulePopedomEnum.AllowPrint);
            if (!this.allowPrint)
            {
                this.lbiPrint.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Writes pending dtManuPlan changes to the database and returns true on success or when
        /// there is nothing to save. It returns false after showing the error when the serial
        /// lookup or the write fails.
        /// </summary>
        private bool SaveData()
        {
            DataTable changes = this.dtManuPlan.GetChanges();
            if (changes != null)
            {
                // New rows carry SheetPrefix as a placeholder PpNo from InitNewRow; they are given
                // real numbers here, just before saving, after today's highest stored serial, which
                // another workstation may have raised since the form loaded.
                DataTable table;
                try
                {
                    // Today's highest PpNo is read through a parameter; with the three-digit
                    // padding used below, the text MAX matches the highest serial.
                    table = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, "SELECT LTRIM(RTRIM(MAX(PpNo))) PpNo FROM ManuPlan WHERE PpNo LIKE @Prefix", new SqlParameter[] { new SqlParameter("@Prefix", this.SheetPrefix + "%") });
                }
                catch (SqlException exception)
                {
                    MessageBox.Show(this, exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                this.SheetSn = table.Rows[0]["PpNo"] == DBNull.Value ? 1 : int.Parse(table.Rows[0]["PpNo"].ToString().Replace(this.SheetPrefix, "")) + 1;
                // Only rows still in the Added state and still carrying the prefix are renumbered;
                // rows already in the database keep their PpNo.
                foreach (DataRow row in this.dtManuPlan.Select(string.Format("PpNo LIKE '{0}%'", this.SheetPrefix), "", DataViewRowState.Added))
                {
                    // Rows not yet stored get the next serial, zero-padded to three digits: with
                    // SheetSn 7, the first gets SheetPrefix + "007" and the next "008". Rows
                    // numbered by an earlier failed save are numbered again.
                    row["PpNo"] = this.SheetPrefix + this.SheetSn.ToString().PadLeft(3, '0');
                    this.SheetSn++;
                }
                // Taken again after renumbering, so the copies below carry the new PpNo values
                // rather than the placeholder.
                changes = this.dtManuPlan.GetChanges();
                List<MultiSqlParameters> list = new List<MultiSqlParameters>();
                SqlParameter[] parameterValues = null;
                string sql = string.Empty;
                // Index 0, 1 and 2 hold the statements for Added, Modified and Deleted rows. The
                // UPDATE and DELETE find the row by its original PpNo, and the UPDATE leaves WsNo
                // and Operator as stored.
                string[] commandTexts = new string[] { "INSERT ManuPlan (WsNo,PpNo,BatchNum,Status,PlanQty,PcDate,StuffSource,MatQty,PlanPqty,PlanBqty,Memo,Operator) VALUES (@WsNo,@PpNo,@BatchNum,@Status,@PlanQty,@PcDate,@StuffSource,@MatQty,@PlanPqty,@PlanBqty,@Memo,@Operator)", "UPDATE ManuPlan SET PpNo=@PpNo,BatchNum=@BatchNum,Status=@Status,PlanQty=@PlanQty,PcDate=@PcDate,StuffSource=@StuffSource,MatQty=@MatQty,PlanPqty=@PlanPqty,PlanBqty=@PlanBqty,Memo=@Memo WHERE PpNo=@PrePpNo", "DELETE ManuPlan WHERE PpNo=@PrePpNo" };
                foreach (DataRow changedRow in changes.Rows)
                {
                    switch (changedRow.RowState)
                    {
                        case DataRowState.Added:
                            sql = commandTexts[0];
                            parameterValues = new SqlParameter[] { new SqlParameter("@WsNo", changedRow["WsNo"]), new SqlParameter("@PpNo", changedRow["PpNo"]), new SqlParameter("@BatchNum", changedRow["BatchNum"]), new SqlParameter("@Status", changedRow["Status"]), new SqlParameter("@PlanQty", changedRow["PlanQty"]), new SqlParameter("@PcDate", changedRow["PcDate"]), new SqlParameter("@StuffSource", changedRow["StuffSource"]), new SqlParameter("@MatQty", changedRow["MatQty"]), new SqlParameter("@PlanPqty", changedRow["PlanPqty"]), new SqlParameter("@PlanBqty", changedRow["PlanBqty"]), new SqlParameter("@Memo", changedRow["Memo"]), new SqlParameter("@Operator", changedRow["Operator"]) };
                            break;

                        case DataRowState.Modified:
                            sql = commandTexts[1];
                            // The original PpNo version is the key, so a row whose PpNo changed is
                            // still matched by its stored number.
                            parameterValues = new SqlParameter[] { new SqlParameter("@PrePpNo", changedRow["PpNo", DataRowVersion.Original]), new SqlParameter("@PpNo", changedRow["PpNo"]), new SqlParameter("@BatchNum", changedRow["BatchNum"]), new SqlParameter("@Status", changedRow["Status"]), new SqlParameter("@PlanQty", changedRow["PlanQty"]), new SqlParameter("@PcDate", changedRow["PcDate"]), new SqlParameter("@StuffSource", changedRow["StuffSource"]), new SqlParameter("@MatQty", changedRow["MatQty"]), new SqlParameter("@PlanPqty", changedRow["PlanPqty"]), new SqlParameter("@PlanBqty", changedRow["PlanBqty"]), new SqlParameter("@Memo", changedRow["Memo"]) };
                            break;

                        case DataRowState.Deleted:
                            sql = commandTexts[2];
                            // A deleted row's current values cannot be read, so only its original
                            // PpNo is used.
                            parameterValues = new SqlParameter[] { new SqlParameter("@PrePpNo", changedRow["PpNo", DataRowVersion.Original]) };
                            break;
                    }
                    list.Add(new MultiSqlParameters(sql, parameterValues));
                }
                try
                {
                    // All statements go in one ExecuteSqlTran call. AcceptChanges runs only if
                    // that call returns, so after a SqlException every row keeps its pending state
                    // and a later save sends it again.
                    SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, list);
                    this.dtManuPlan.AcceptChanges();
                }
                catch (SqlException exception)
                {
                    MessageBox.Show(this, exception.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sets HasEdited on the first worksheet row with this WsNo; an unknown WsNo changes
        /// nothing. The flag exists only in dtWorksheet and is used for highlighting.
        /// </summary>
        private void SetWorksheetEdited(string wsNo)
        {
            DataRow[] rows = this.dtWorksheet.Select(string.Format("WsNo='{0}'", PMModules.ReplaceSquot(wsNo)), "");
            if (rows.Length > 0)
            {
                rows[0]["HasEdited"] = true;
            }
        }

        /// <summary>
        /// Set by the code that opens the form; its value is passed to the "Stamper" parameter of
        /// the printed report.
        /// </summary>
        public string Stamper { get; set; }
    }
}
