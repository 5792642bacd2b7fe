/*
 * Shows a list of manufacturing plans and, for the plan in focus, fills three detail grids:
 * schedule, transfers and delays. All four grids are bound by the designer to one DataSet, so each
 * handler only refills its DataTable. The plan list is filled either by the Find button or Ctrl+F,
 * which loads plans with status 1 or 2, or by picking entries in the favourites dialog. Moving the
 * focus in the plan grid clears and reloads the three detail tables. It also computes sumManuDays,
 * which the schedule grid's custom footer summary then shows. The right-click menu adds or removes
 * the focused plan in SheetFavorite and updates its IsFav cell in place.
 */
namespace ManuManage
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.SqlClient;
  using System.Windows.Forms;
  using System.Drawing;
  using DevExpress.XtraBars;
  using DevExpress.XtraGrid.Views.Base;
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.Data;
  using System.Text;

  /// <summary>
  /// 计划与派工查询
  /// </summary>
  public partial class PlanTrace : DevExpress.XtraEditors.XtraForm
  {

    /// <summary>
    /// Set by ProcessPopedom; when false the form closes itself during Load.
    /// </summary>
    private bool allowBrowse = false;	// 浏览权限
    /// <summary>
    /// Written only by gvManuPlan_FocusedRowChanged and read only by
    /// gvManuSchedule_CustomSummaryCalculate, which puts it in the ManuDays footer.
    /// </summary>
    private int sumManuDays = 0;  // 加工周期

    public PlanTrace()
    {
      InitializeComponent();
    }
    // 窗口Load
    private void PlanTrace_Load(object sender, EventArgs e)
    {
      ProcessPopedom();	// 按照权限开放操作
      this.Icon = Resource.Subwindow;

     
      // 格式化数据格式
      PMModules.TextTrimFormatter(colPpNo);
      PMModules.TextTrimFormatter(colWsNo);
      PMModules.TextTrimFormatter(colProductName);

      StringBuilder sbSql = new StringBuilder();
      try
      {
        sbSql.Length = 0;
        // TeId is cast to text because WsStrings is a string column, so the checked combo can
        // match its entries against these ids and show TeName instead.
        sbSql.Append("SELECT CAST(TeId AS VARCHAR) TeId, LTRIM(RTRIM(TeName)) TeName FROM Technics");
        DataTable teTable = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sbSql.ToString(), null);
        // Becomes the item list of the checked combo editor on the schedule grid's WsStrings
        // column.
        ricceWsStrings.DataSource = teTable; // 工艺工序
      }
      catch (SqlException ex)
      {
        MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return;
      }
     

    }

    private void PlanTrace_FormClosing(object sender, FormClosingEventArgs e)
    {
    }
    // 按照权限开放操作
    private void ProcessPopedom()
    {
      // Checks the current user's browse right for this module.
      allowBrowse = PMModules.Censor.License(ModuleIdEnum.PlanTrace, ModulePopedomEnum.AllowBrowse);	// 是否授权浏览
      if (allowBrowse == false)
      {
        this.Close();
        return;
      }
    }

    private void gvManuPlan_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      // Negative handles, such as the auto-filter row, load nothing and leave the detail tabs
      // unchanged.
      if (e.FocusedRowHandle > -1)
      {
        
        // This value is the @PpNo parameter for all three detail queries below.
        string ppNo = gvManuPlan.GetFocusedRowCellDisplayText("PpNo");  // 计划单号
        StringBuilder sbSql = new StringBuilder();
        
        gvManuSchedule.CollapseAllDetails();

        // The tables are cleared before filling so rows of the previously focused plan never
        // remain, and a query that throws leaves the tabs empty.
        dtManuDisplace.Clear();
        dtManuSchedule.Clear();
        dtManuDelay.Clear();
        // Reset so the footer shows 0 when the plan has no schedule rows or the first query fails.
        sumManuDays = 0;
        
        try
        {
          this.Cursor = Cursors.WaitCursor;
          // Painting of all three detail grids is held until the finally block, which runs on
          // success, on error and on the early return.
          gvManuSchedule.BeginUpdate();
          gvManuDisplace.BeginUpdate();
          gvManuDelay.BeginUpdate();

          // 加载计划排产
          sbSql.Length = 0;
          // ManuDays counts both ends, so BeginDate on the 3rd and EndDate on the 5th give 3. IsQc
          // is taken from the work centre and drives the row colour in
          // gvManuSchedule_CustomDrawCell.
          sbSql.Append("SELECT PpNo,WcCode,(SELECT LTRIM(RTRIM(WcName)) FROM vw_WorkCentre WHERE WcCode=ms.WcCode) WcName,(SELECT LTRIM(RTRIM(CaCaName)) FROM CapacityCategory WHERE CaCaId=ms.CaCaId) CaCaName,ms.WsStrings,BeginDate,EndDate,ManuHour,ManuCycle,DATEDIFF(d,BeginDate,EndDate) + 1 ManuDays,WorkCycle,Note, (SELECT IsQc FROM vw_WorkCentre WHERE WcCode=ms.WcCode) IsQc FROM ManuSchedule ms WHERE PpNo=@PpNo");
          SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtManuSchedule, CommandType.Text, sbSql.ToString(), new SqlParameter[] { new SqlParameter("@PpNo", ppNo) });

          // 统计加工周期
          if (dtManuSchedule.Rows.Count > 0)
          {
            // The plan's overall cycle runs from the earliest BeginDate to the latest EndDate,
            // counting both ends: 1st to 10th gives 10 days. An empty schedule leaves it at 0.
            sumManuDays = (Convert.ToDateTime(dtManuSchedule.Compute("MAX(EndDate)", "")) - Convert.ToDateTime(dtManuSchedule.Compute("MIN(BeginDate)", ""))).Days + 1;
          }
          // The footer is recalculated explicitly because sumManuDays was set after the grid last
          // computed its summaries.
          gvManuSchedule.UpdateSummary();


          // 加载计划移转
          sbSql.Length = 0;
          // QualQty is filled only when the receiving centre has IsQc=1. It sums Qty over QC
          // records with Level below 4 for the same MgId; for other centres it is NULL. Rows are
          // ordered by SendDate.
          sbSql.Append("SELECT PpNo,RTRIM(MdNo) MdNo, LTRIM(RTRIM(PlateNo)) PlateNo,IsComp,IsConfirm,(SELECT RTRIM(WcName) FROM vw_WorkCentre WHERE WcCode=ps.SWcCode) SendWcName,SendDate,SendQty,(SELECT IsQc FROM vw_WorkCentre WHERE WcCode=ps.IWcCode) IWIsQc,(SELECT RTRIM(WcName) FROM vw_WorkCentre WHERE WcCode=ps.IWcCode) InceptWcName,InceptDate,InceptQty,CASE WHEN EXISTS(SELECT WcCode FROM vw_WorkCentre WHERE WcCode=ps.IWcCode AND IsQc=1) THEN (SELECT SUM(CASE WHEN [Level]<4 THEN Qty ELSE 0 END) FROM vw_PSProductQc WHERE MgId=ps.MgId) ELSE NULL END QualQty FROM vw_PSDisplace ps WHERE PpNo=@PpNo ORDER BY SendDate ");
          SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtManuDisplace, CommandType.Text, sbSql.ToString(), new SqlParameter[] { new SqlParameter("@PpNo", ppNo) });

          // 加工延误
 
          sbSql.Length = 0;
          // Only transfers that are both complete and confirmed are listed. FactDate is the first
          // QC date after receipt for QC centres, and otherwise the first dispatch's FactFinish.
          // The end date is FactDate, or today when FactDate is NULL. A row is not delayed when
          // the end date is on or before PlanEndDate. Otherwise it is delayed only if
          // fn_GetWorkdays returns more days than WorkCycle: 4 workdays against a WorkCycle of 3
          // sets IsDelay to 1.
          sbSql.Append("SELECT PpNo,PlateNo,SendWcCode,SendWcName,InceptWcCode,InceptWcName,InceptDate,InceptQty,DbToday,PlanBeginDate,PlanEndDate,GageDate,FactDate,DelayNote,IWIsQc,CASE WHEN CASE WHEN FactDate IS NULL THEN DbToday ELSE FactDate END <= PlanEndDate THEN 0 ELSE CASE WHEN (SELECT COUNT(Workday) FROM dbo.fn_GetWorkdays(InceptWcCode,InceptDate,CASE WHEN FactDate IS NULL THEN DbToday ELSE FactDate END))>WorkCycle THEN 1 ELSE 0 END END IsDelay  FROM (SELECT PpNo,LTRIM(RTRIM(PlateNo)) PlateNo,ps.SWcCode SendWcCode,(SELECT RTRIM(WcName) FROM vw_WorkCentre WHERE WcCode=ps.SWcCode) SendWcName,ps.IWcCode InceptWcCode,(SELECT RTRIM(WcName) FROM vw_WorkCentre WHERE WcCode=ps.IWcCode) InceptWcName,InceptDate,InceptQty,CAST(GETDATE() AS SMALLDATETIME) DbToday,NULL IsDelay,(SELECT BeginDate FROM ManuSchedule WHERE SchId=ps.SchId) PlanBeginDate,(SELECT EndDate FROM ManuSchedule WHERE SchId=ps.SchId) PlanEndDate,(SELECT WorkCycle FROM ManuSchedule WHERE SchId=ps.SchId) WorkCycle,(SELECT IsQc FROM vw_WorkCentre WHERE WcCode=ps.IWcCode) IWIsQc,(SELECT TOP 1 GageFinish FROM ManuDispatch_m WHERE WcCode=ps.IWcCode AND PlateNo=ps.PlateNo AND MdDate>=ps.InceptDate ORDER BY MdDate) GageDate,CASE WHEN EXISTS(SELECT IsQc FROM vw_WorkCentre WHERE WcCode=ps.IWcCode AND IsQc=1) THEN (SELECT TOP 1 QfDate FROM ProductQc_m WHERE PlateNo=ps.PlateNo AND QcDate>=ps.InceptDate ORDER BY QcDate) ELSE (SELECT TOP 1 FactFinish FROM ManuDispatch_m WHERE WcCode=ps.IWcCode AND PlateNo=ps.PlateNo AND MdDate>=ps.InceptDate ORDER BY MdDate) END FactDate,(SELECT TOP 1 DelayNote FROM ManuDispatch_m WHERE WcCode=ps.IWcCode AND PlateNo=ps.PlateNo AND MdDate>=ps.InceptDate ORDER BY MdDate) DelayNote FROM vw_PSDisplace ps WHERE IsComp=1 AND IsConfirm=1 AND PpNo=@PpNo) t");
          SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtManuDelay, CommandType.Text, sbSql.ToString(), new SqlParameter[] { new SqlParameter("@PpNo", ppNo) });
        }
        catch (SqlException ex)
        {
          MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
          // Returning here still runs the finally block, so the grids are unlocked and the cursor
          // is restored.
          return;
        }
        finally
        {
          gvManuSchedule.EndUpdate();
          gvManuDisplace.EndUpdate();
          gvManuDelay.EndUpdate();
          this.Cursor = Cursors.Default;
        }

      }
    }

    private void gvManuPlan_DoubleClick(object sender, EventArgs e)
    {
      if (gvManuPlan.FocusedRowHandle > -1)
      {
        // Opens the worksheet identified by the focused plan's WsNo.
        PMModules.OpenWorksheetInfo(this, gvManuPlan.GetFocusedRowCellDisplayText("WsNo"));
      }
    }

    private void gvManuPlan_MouseUp(object sender, MouseEventArgs e)
    {
      // Only a right click with a row in focus opens the menu, and it always acts on the focused
      // row.
      if (gvManuPlan.FocusedRowHandle > -1 && e.Button == MouseButtons.Right)
      {
        // IsFav comes from a CASE that yields 1 or 0, so the cell is never null after a load.
        bool isFavitor = Convert.ToBoolean(gvManuPlan.GetRowCellValue(gvManuPlan.FocusedRowHandle, "IsFav"));
        // Exactly one of the two items is enabled, matching the row's current favourite state.
        bbiAddFavitor.Enabled = !isFavitor;
        bbiRemoveFavitor.Enabled = isFavitor;
        popupMenu2.ShowPopup(gcManuPlan.PointToScreen(e.Location));
      }
    }

        private void gvManuPlan_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = (GridView)sender;
            // Favourite rows get the favourite colour except the focused row, so the focus
            // highlight stays visible.
            if (Convert.ToBoolean(view.GetRowCellValue(e.RowHandle, "IsFav")))
            {
                if ((view.FocusedRowHandle != e.RowHandle))
                {
                    e.Appearance.BackColor = PMModules.COR_FAVORITE_ROW;
                }
            }
        }

        private void gvManuDelay_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = (GridView)sender;
            // Rows whose receiving centre is a QC centre are tinted, except the focused row.
            if (Convert.ToBoolean(view.GetRowCellValue(e.RowHandle, "IWIsQc")))
            {
                if ((view.FocusedRowHandle != e.RowHandle))
                {
                    e.Appearance.BackColor = PMModules.COR_WC_QC;
                }
            }
        }

        private void gvManuDisplace_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = (GridView)sender;
            // Same QC tint as the delay grid, keyed on the receiving centre's IsQc.
            if (Convert.ToBoolean(view.GetRowCellValue(e.RowHandle, "IWIsQc")))
            {
                if ((view.FocusedRowHandle != e.RowHandle))
                {
                    e.Appearance.BackColor = PMModules.COR_WC_QC;
                }
            }
        }

        private void gvManuSchedule_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView view = (GridView)sender;
            // Schedule rows at QC work centres are tinted, except the focused row.
            if (Convert.ToBoolean(view.GetRowCellValue(e.RowHandle, "IsQc")))
            {
                if ((view.FocusedRowHandle != e.RowHandle))
                {
                    e.Appearance.BackColor = PMModules.COR_WC_QC;
                }
            }
        }

    private void gvManuSchedule_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
    {
      // 加工周期
      if (e.SummaryProcess == CustomSummaryProcess.Finalize)
      {
        // Only the total footer is replaced; the value is the overall span, not a sum. Rows
        // running from the 1st to the 5th and from the 4th to the 8th have ManuDays 5 and 5, yet
        // the footer shows 8.
        if (e.IsTotalSummary)
        {
          e.TotalValue = sumManuDays;

        }
      }
    }

    private void barManager1_ItemClick(object sender, ItemClickEventArgs e)
    {
      // This manager-level handler receives every item click, so it dispatches on the item's Name.
      // The popup items are also handled by their own handlers.
      string itemName = e.Item.Name;

      switch (itemName)
      {
        case "lbiFind":
          // Clicking Find or pressing Ctrl+F runs the same load as the Uncompleted menu entry,
          // with event args built from that item's first link.
          bbiUncompleted_ItemClick(bbiUncompleted, new ItemClickEventArgs(bbiUncompleted, bbiUncompleted.Links[0]));
          break;
        case "lbiExit":
          this.Close();
          break;
      }
    }

    private void bbiAddFavitor_ItemClick(object sender, ItemClickEventArgs e)
    {
      // SfClass 2 is the category this form uses for plan favourites, in the IsFav subquery and in
      // the favourites dialog as well.
      string ppNo = gvManuPlan.GetRowCellValue(gvManuPlan.FocusedRowHandle, "PpNo").ToString().Trim();
      string sql = string.Format("INSERT SheetFavorite (UID,SfClass,SfNo) VALUES ({0},{1},@SfNo)", PMModules.Censor.UserId, 2);
      try
      {
        SqlHelper.ExecuteNonQuery(PMModules.DbConnectionString, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@SfNo", ppNo) });
        // The cell is updated locally instead of reloading, so row order and focus stay put;
        // RefreshRow repaints it with the new colour.
        gvManuPlan.SetRowCellValue(gvManuPlan.FocusedRowHandle, "IsFav", true);
        gvManuPlan.RefreshRow(gvManuPlan.FocusedRowHandle);
      }
      catch (SqlException ex)
      {
        MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return;
      }
    }

    private void bbiRemoveFavitor_ItemClick(object sender, ItemClickEventArgs e)
    {
      string ppNo = gvManuPlan.GetRowCellValue(gvManuPlan.FocusedRowHandle, "PpNo").ToString().Trim();
      // Removes the current user's plan-favourite entry for the trimmed PpNo.
      string sql = string.Format("DELETE SheetFavorite WHERE SfClass=2 AND UID={0} AND SfNo=@SfNo", PMModules.Censor.UserId);
      try
      {
        SqlHelper.ExecuteNonQuery(PMModules.DbConnectionString, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@SfNo", ppNo) });
        // Clears the flag locally, so the row loses the favourite colour without a reload.
        gvManuPlan.SetRowCellValue(gvManuPlan.FocusedRowHandle, "IsFav", false);
        gvManuPlan.RefreshRow(gvManuPlan.FocusedRowHandle);
      }
      catch (SqlException ex)
      {
        MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return;
      }
    }

    private void bbiUncompleted_ItemClick(object sender, ItemClickEventArgs e)
    {
      // 显示延误列
      gvManuPlan.Columns["IsDelay"].Visible = true;

      // 实时加载计划
      string sql = string.Format("SELECT mp.PpNo,mp.BatchNum,mp.WsNo,(SELECT ClientNo FROM ClientOrder WHERE OrderNo=ws.OrderNo) ClientNo,ws.Duedate,RTRIM(ws.ProductNo) ProductNo,RTRIM(ws.ProductName) ProductName,ws.IsReport,ws.Theta,ws.Phi,ws.Width,ws.Height,ws.Length,ws.OtherAngle,ws.OtherSize, mp.Status,mp.PlanQty,mp.MatQty,mp.PlanPqty,mp.PlanBqty,mp.PcDate,mp.Memo,(SELECT UserAlias FROM UserInfo WHERE UID=mp.Operator) Operator, CASE WHEN EXISTS(SELECT SfNo FROM SheetFavorite WHERE SfClass=2 AND UID={0} AND SfNo=mp.PpNo) THEN 1 ELSE 0 END IsFav,CASE WHEN GETDATE()>mp.PcDate THEN 1 ELSE 0 END IsDelay FROM ManuPlan mp,Worksheet ws WHERE mp.WsNo=ws.WsNo AND (mp.Status=1 OR mp.Status=2) ORDER BY mp.Status, mp.PcDate", PMModules.Censor.UserId);
      try
      {
        this.Cursor = Cursors.WaitCursor;
        gvManuPlan.BeginUpdate();
        // Loads plans with status 1 or 2, ordered by status and then PcDate. IsDelay is set once
        // the current time is past PcDate, and IsFav is set for the current user's favourites.
        SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtManuPlan, CommandType.Text, sql, null);
      }
      catch (SqlException ex)
      {
        MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        return;
      }
      finally
      {
        gvManuPlan.EndUpdate();
        this.Cursor = Cursors.Default;
      }
    }

    // 收藏夹计划单
    private void bbiFavorite_ItemClick(object sender, ItemClickEventArgs e)
    {
      string ppNos = "";
      string sqlPlan = "";
      List<SqlParameter> favParams = new List<SqlParameter>();
      using (SheetFavorite favitor = new SheetFavorite())
      {
        // 收藏夹类别
        favitor.SheetCategory = 2;
        favitor.UserId = PMModules.Censor.UserId;
        // Cancelling the dialog leaves sqlPlan empty, so nothing is reloaded.
        if (favitor.ShowDialog(this) == DialogResult.OK)
        {
          // 隐藏延误列
          gvManuPlan.Columns["IsDelay"].Visible = false;
          // 穿透获取计划单号
          foreach (string sheet in favitor.SelectSheets)
          {
            // Each selected sheet gets its own parameter, @SfNo0, @SfNo1 and so on, for use in the
            // IN list.
            string paramName = "@SfNo" + favParams.Count;
            ppNos += "," + paramName;
            favParams.Add(new SqlParameter(paramName, sheet));
          }

          if (ppNos.Length > 0)
          {
            // Drops the leading comma: ",@SfNo0,@SfNo1" becomes "@SfNo0,@SfNo1".
            ppNos = ppNos.Substring(1);

            // 加载收藏工作单
            sqlPlan = string.Format("SELECT mp.PpNo,mp.BatchNum,mp.WsNo,(SELECT ClientNo FROM ClientOrder WHERE OrderNo=ws.OrderNo) ClientNo,ws.Duedate,RTRIM(ws.ProductNo) ProductNo,RTRIM(ws.ProductName) ProductName,ws.IsReport,ws.Theta,ws.Phi,ws.Width,ws.Height,ws.Length,ws.OtherAngle,ws.OtherSize, mp.Status,mp.PlanQty,mp.MatQty,mp.PlanPqty,mp.PlanBqty,mp.PcDate,mp.Memo,(SELECT UserAlias FROM UserInfo WHERE UID=mp.Operator) Operator, CASE WHEN EXISTS(SELECT SfNo FROM SheetFavorite WHERE SfClass=2 AND UID={0} AND SfNo=mp.PpNo) THEN 1 ELSE 0 END IsFav,CASE WHEN GETDATE()>mp.PcDate THEN 1 ELSE 0 END IsDelay FROM ManuPlan mp,Worksheet ws WHERE mp.WsNo=ws.WsNo AND (mp.Status=1 OR mp.Status=2) AND mp.PpNo IN ({1}) ORDER BY mp.Status, mp.PcDate", PMModules.Censor.UserId, ppNos);
          }
        }
      }

      // sqlPlan stays empty when the dialog is cancelled or nothing is selected, and then the
      // current list is left as it is.
      if (sqlPlan.Length > 0)
      {
        try
        {
          this.Cursor = Cursors.WaitCursor;
          gvManuPlan.BeginUpdate();
          // The status filter still applies, so favourites whose status is not 1 or 2 are not
          // listed.
          SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtManuPlan, CommandType.Text, sqlPlan, favParams.ToArray());
        }
        catch (SqlException ex)
        {
          MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
          return;
        }
        finally
        {
          gvManuPlan.EndUpdate();
          this.Cursor = Cursors.Default;
        }
      }
    }

    private void bbiCompleted_ItemClick(object sender, ItemClickEventArgs e)
    {
    }
  }
}
