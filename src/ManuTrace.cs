/*
 * Shows manufacturing orders in a worksheet grid and, whenever focus moves to an order row,
 * reloads that order's batch plans, schedules, transfer records, finished-product QC, stock-in,
 * stock-out and process route from SQL Server into the form's DataTables. The load handler fills a
 * checked-combo editor with the process list. It also attaches a shared text formatter to a set of
 * columns. Custom-draw handlers colour favourite order rows and QC work-centre rows. A bar-manager
 * handler sends the toolbar's find and exit items to their actions by item name.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using LfsDevComponents;

namespace ManuManage
{
	/// <summary>
	/// 类ManuTrace摘要说明。
	/// </summary>
	internal partial class ManuTrace : DevExpress.XtraEditors.XtraForm
	{
		private bool allowBrowse = false;
		private CompletedSheetCondition csc = new CompletedSheetCondition();

		// 创建DataSet
		private DataSet dataSet1;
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
		private DataColumn dataColumn21;
		private DataColumn dataColumn22;
		/// <summary>
		/// Filled with the focused order's route rows, read by WsNo directly and sorted by SortId;
		/// it is cleared each time focus moves to an order row.
		/// </summary>
		private DataTable dtManuRoute;
		private DataColumn dataColumn15;
		private DataColumn dataColumn16;
		private DataColumn dataColumn17;
		private DataColumn dataColumn18;
		private DataColumn dataColumn19;
		private DataColumn dataColumn23;
		private DataColumn dataColumn24;
		private DataColumn dataColumn25;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraGrid.GridControl gcWorksheet;
		private DevExpress.XtraGrid.Views.Grid.GridView gvWorksheet;
		private DevExpress.XtraGrid.Columns.GridColumn colWsNo;
		private DevExpress.XtraGrid.Columns.GridColumn colProductName;
		private DevExpress.XtraGrid.Columns.GridColumn colIsReport;
		private DevExpress.XtraGrid.Columns.GridColumn colClientCode;
		private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
		private DevExpress.XtraGrid.Columns.GridColumn colDuedate;
		private DevExpress.XtraGrid.Columns.GridColumn colQty;
		private DevExpress.XtraGrid.Columns.GridColumn colTheta;
		private DevExpress.XtraGrid.Columns.GridColumn colPhi;
		private DevExpress.XtraGrid.Columns.GridColumn colWidth;
		private DevExpress.XtraGrid.Columns.GridColumn colHeight;
		private DevExpress.XtraGrid.Columns.GridColumn colLength;
		private DevExpress.XtraGrid.Columns.GridColumn colOtherAngle;
		private DevExpress.XtraGrid.Columns.GridColumn colOtherSize;
		private DevExpress.XtraGrid.Columns.GridColumn colStatus;
		private DevExpress.XtraGrid.Columns.GridColumn colStatName;
		/// <summary>
		/// Filled by the first query in gvWorksheet_FocusedRowChanged, inside gvManuPlan's
		/// BeginUpdate/EndUpdate pair; one row per batch plan of the focused order.
		/// </summary>
		private DataTable dtManuPlan;
		/// <summary>
		/// Schedule rows for every batch plan of the focused order, found through the PpNo
		/// subquery; IsQc here drives gvManuSchedule_CustomDrawCell.
		/// </summary>
		private DataTable dtManuSchedule;
		/// <summary>
		/// Transfer rows between work centres for the focused order's plans, ordered by SendDate.
		/// </summary>
		private DataTable dtManuDisplace;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
		private DataColumn dataColumn27;
		private DataColumn dataColumn28;
		private DataColumn dataColumn29;
		private DataColumn dataColumn30;
		private DataColumn dataColumn31;
		private DataColumn dataColumn32;
		private DataColumn dataColumn33;
		private DataColumn dataColumn34;
		private DataColumn dataColumn35;
		private DataColumn dataColumn36;
		private DevExpress.XtraGrid.GridControl gcManuPlan;
		private DevExpress.XtraGrid.Views.Grid.GridView gvManuPlan;
		private DevExpress.XtraGrid.Columns.GridColumn colWsNo1;
		private DevExpress.XtraGrid.Columns.GridColumn colPpNo;
		private DevExpress.XtraGrid.Columns.GridColumn colPlanStatus;
		private DevExpress.XtraGrid.Columns.GridColumn colBatchNum;
		private DevExpress.XtraGrid.Columns.GridColumn colPlanQty;
		private DevExpress.XtraGrid.Columns.GridColumn colPcDate;
		private DevExpress.XtraGrid.Columns.GridColumn colStuffSource;
		private DevExpress.XtraGrid.Columns.GridColumn colPlanPqty;
		private DevExpress.XtraGrid.Columns.GridColumn colPlanBqty;
		private DevExpress.XtraGrid.Columns.GridColumn colMemo;
		private DataColumn dataColumn37;
		private DataColumn dataColumn38;
		private DataColumn dataColumn39;
		private DataColumn dataColumn40;
		private DataColumn dataColumn41;
		private DataColumn dataColumn42;
		private DataColumn dataColumn43;
		private DataColumn dataColumn44;
		private DevExpress.XtraGrid.Columns.GridColumn colPpNo1;
		private DevExpress.XtraGrid.Columns.GridColumn colWcCode;
		private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
		private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
		private DevExpress.XtraGrid.Columns.GridColumn colWcName;
		private DevExpress.XtraGrid.Columns.GridColumn colNote;
		private DevExpress.XtraGrid.Columns.GridColumn colManuHour;
		private DevExpress.XtraGrid.Columns.GridColumn colManuCycle;
		private DevExpress.XtraGrid.Views.Grid.GridView gvManuSchedule;
		private DevExpress.XtraGrid.Columns.GridColumn colPpNo2;
		private DevExpress.XtraGrid.Columns.GridColumn colWcCode1;
		private DevExpress.XtraGrid.Columns.GridColumn colBeginDate1;
		private DevExpress.XtraGrid.Columns.GridColumn colEndDate1;
		private DevExpress.XtraGrid.Columns.GridColumn colWcName1;
		private DevExpress.XtraGrid.Columns.GridColumn colPlanNote;
		private DevExpress.XtraGrid.Columns.GridColumn colManuHour1;
		private DevExpress.XtraGrid.Columns.GridColumn colManuCycle1;
		private DataColumn dataColumn45;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.BarLargeButtonItem lbiExit;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
		private DevExpress.XtraBars.BarLargeButtonItem lbiFind;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.BarButtonItem bbiUncompleted;
		private DevExpress.XtraBars.BarButtonItem bbiCompleted;
		private DevExpress.XtraBars.BarButtonItem bbiFavorite;
		private DataColumn dataColumn46;
		private DataColumn dataColumn47;
		private DataColumn dataColumn48;
		private DataColumn dataColumn49;
		private DataColumn dataColumn50;
		private DataColumn dataColumn51;
		private DataColumn dataColumn52;
		private DataColumn dataColumn53;
		private DataColumn dataColumn54;
		private DataColumn dataColumn55;
		private DataColumn dataColumn56;
		private DevExpress.XtraGrid.Views.Grid.GridView gvManuDisplace;
		private DevExpress.XtraGrid.Columns.GridColumn colPpNo3;
		private DevExpress.XtraGrid.Columns.GridColumn colPlateNo;
		private DevExpress.XtraGrid.Columns.GridColumn colMdNo;
		private DevExpress.XtraGrid.Columns.GridColumn colSendWcName;
		private DevExpress.XtraGrid.Columns.GridColumn colSendDate;
		private DevExpress.XtraGrid.Columns.GridColumn colSendQty;
		private DevExpress.XtraGrid.Columns.GridColumn colInceptWcName;
		private DevExpress.XtraGrid.Columns.GridColumn colInceptDate;
		private DevExpress.XtraGrid.Columns.GridColumn colInceptQty;
		private DevExpress.XtraGrid.Columns.GridColumn colIsConfirm;
		private DevExpress.XtraGrid.Columns.GridColumn colConfirmor;
		/// <summary>
		/// Audited, completed QC results per plan, record and plate, with quantities pivoted by
		/// level into the LA..LN columns.
		/// </summary>
		private DataTable dtProductQc;
		private DataColumn dataColumn57;
		private DataColumn dataColumn58;
		private DataColumn dataColumn59;
		private DataColumn dataColumn60;
		private DataColumn dataColumn61;
		/// <summary>
		/// Stock-in quantities pivoted by grade into LA..LN, one row per plan, QC record, plate,
		/// receipt, date and warehouse.
		/// </summary>
		private DataTable dtProductIn;
		/// <summary>
		/// Stock-out quantities pivoted by the grade of the matching stock-in record.
		/// </summary>
		private DataTable dtProductOut;
		private DataColumn dataColumn62;
		private DataColumn dataColumn63;
		private DataColumn dataColumn64;
		private DataColumn dataColumn65;
		private DataColumn dataColumn66;
		private DataColumn dataColumn67;
		private DataColumn dataColumn68;
		private DataColumn dataColumn69;
		private DataColumn dataColumn70;
		private DevExpress.XtraGrid.Views.Grid.GridView gvProductQc;
		private DevExpress.XtraGrid.Columns.GridColumn colPpNo4;
		private DevExpress.XtraGrid.Columns.GridColumn colQcNo;
		private DevExpress.XtraGrid.Columns.GridColumn colPlateNo1;
		private DevExpress.XtraGrid.Columns.GridColumn colQcClName;
		private DevExpress.XtraGrid.Columns.GridColumn colQcDate;
		private DevExpress.XtraGrid.Columns.GridColumn colQfDate;
		private DevExpress.XtraGrid.Columns.GridColumn colLA;
		private DevExpress.XtraGrid.Columns.GridColumn colLB;
		private DevExpress.XtraGrid.Columns.GridColumn colLBM;
		private DevExpress.XtraGrid.Columns.GridColumn colLT;
		private DevExpress.XtraGrid.Columns.GridColumn colLCP;
		private DevExpress.XtraGrid.Columns.GridColumn colLC;
		private DevExpress.XtraGrid.Columns.GridColumn colLN;
		private DevExpress.XtraGrid.Columns.GridColumn colSubtotal;
		private DataColumn dataColumn71;
		private DataColumn dataColumn72;
		private DataColumn dataColumn73;
		private DataColumn dataColumn74;
		private DataColumn dataColumn75;
		private DataColumn dataColumn76;
		private DataColumn dataColumn77;
		private DataColumn dataColumn78;
		private DataColumn dataColumn79;
		private DataColumn dataColumn80;
		private DataColumn dataColumn81;
		private DataColumn dataColumn82;
		private DataColumn dataColumn83;
		private DataColumn dataColumn84;
		private DevExpress.XtraGrid.Views.Grid.GridView gvProductIn;
		private DevExpress.XtraGrid.Columns.GridColumn colPpNo5;
		private DevExpress.XtraGrid.Columns.GridColumn colQcNo1;
		private DevExpress.XtraGrid.Columns.GridColumn colPioNo;
		private DevExpress.XtraGrid.Columns.GridColumn colPlateNo2;
		private DevExpress.XtraGrid.Columns.GridColumn colIODate;
		private DevExpress.XtraGrid.Columns.GridColumn colWhName;
		private DevExpress.XtraGrid.Columns.GridColumn colLA1;
		private DevExpress.XtraGrid.Columns.GridColumn colLB1;
		private DevExpress.XtraGrid.Columns.GridColumn colLBM1;
		private DevExpress.XtraGrid.Columns.GridColumn colLT1;
		private DevExpress.XtraGrid.Columns.GridColumn colLCP1;
		private DevExpress.XtraGrid.Columns.GridColumn colLC1;
		private DevExpress.XtraGrid.Columns.GridColumn colLN1;
		private DevExpress.XtraGrid.Columns.GridColumn colSubtotal1;
		private DataColumn dataColumn85;
		private DataColumn dataColumn86;
		private DataColumn dataColumn87;
		private DataColumn dataColumn88;
		private DataColumn dataColumn89;
		private DataColumn dataColumn90;
		private DataColumn dataColumn91;
		private DataColumn dataColumn92;
		private DataColumn dataColumn93;
		private DataColumn dataColumn94;
		private DataColumn dataColumn95;
		private DataColumn dataColumn96;
		private DataColumn dataColumn97;
		private DataColumn dataColumn98;
		private DevExpress.XtraGrid.Views.Grid.GridView gvProductOut;
		private DevExpress.XtraGrid.Columns.GridColumn colPpNo6;
		private DevExpress.XtraGrid.Columns.GridColumn colPioNo1;
		private DevExpress.XtraGrid.Columns.GridColumn colQcNo2;
		private DevExpress.XtraGrid.Columns.GridColumn colPlateNo3;
		private DevExpress.XtraGrid.Columns.GridColumn colIODate1;
		private DevExpress.XtraGrid.Columns.GridColumn colWhName1;
		private DevExpress.XtraGrid.Columns.GridColumn colLA2;
		private DevExpress.XtraGrid.Columns.GridColumn colLB2;
		private DevExpress.XtraGrid.Columns.GridColumn colLBM2;
		private DevExpress.XtraGrid.Columns.GridColumn colLT2;
		private DevExpress.XtraGrid.Columns.GridColumn colLCP2;
		private DevExpress.XtraGrid.Columns.GridColumn colLC2;
		private DevExpress.XtraGrid.Columns.GridColumn colLN2;
		private DevExpress.XtraGrid.Columns.GridColumn colSubtotal2;
		private DevExpress.XtraGrid.GridControl gcManuRoute;
		private DevExpress.XtraGrid.Views.Grid.GridView gvManuRoute;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn colRouteWcName;
		private RepositoryItemLookUpEdit rileWcCode;
		private DevExpress.XtraGrid.Columns.GridColumn colCaCaId;
		private DevExpress.XtraGrid.Columns.GridColumn colWsStrings;
		/// <summary>
		/// Its DataSource is the Technics list loaded in ManuTrace_Load, with WcCode, WsId and
		/// WsName columns; colWsStrings2 also uses it.
		/// </summary>
		private RepositoryItemCheckedComboBoxEdit ricceWsStrings;
		private DevExpress.XtraGrid.Columns.GridColumn colWsId;
		private DevExpress.XtraGrid.Columns.GridColumn colSortId;
		private DevExpress.XtraGrid.Columns.GridColumn colIsQc;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private RepositoryItemSpinEdit riseManHour;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private RepositoryItemLookUpEdit rileCaCaId;
		private DataColumn dataColumn20;
		private DataColumn dataColumn26;
		private DevExpress.XtraBars.BarButtonItem bbiAddFavitor;
		private DevExpress.XtraBars.BarButtonItem bbiRemoveFavitor;
		private DevExpress.XtraBars.PopupMenu popupMenu2;
		private DevExpress.XtraGrid.Columns.GridColumn colIsFav;
		private DataColumn dataColumn99;
		private DataColumn dataColumn100;
		private DevExpress.XtraGrid.Columns.GridColumn colIsComp;
		private DataColumn dataColumn101;
		private DevExpress.XtraGrid.Columns.GridColumn colIsDelay;
		private DataColumn dataColumn102;
		private DevExpress.XtraGrid.Columns.GridColumn colMatQty;
		private DevExpress.XtraGrid.Columns.GridColumn colCaCaName;
		private DevExpress.XtraGrid.Columns.GridColumn colWsStrings2;
		private DataColumn dataColumn103;
		private DataColumn dataColumn104;
		private DataColumn dataColumn105;
		private DevExpress.XtraGrid.Columns.GridColumn colProductNo;
		private DataColumn dataColumn106;
		private DevExpress.XtraGrid.Columns.GridColumn colOperator;
		private RepositoryItemButtonEdit ribeQcButton;

        /// <summary>
        /// Designer container for components that need disposing along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ManuTrace()
		{
			// Builds every control, column and DataTable field; the handlers below assume this has
			// run.
			InitializeComponent();
		}

		#region 事件处理

		/// <summary>
		/// Runs ProcessPopedom before any other setup, then sets the icon, formatters and editors.
		/// It then loads the process list. A SqlException during that load is shown in a message
		/// box and the form still opens, with an empty list. Other exception types are not caught
		/// here.
		/// </summary>
		private void ManuTrace_Load(object sender, System.EventArgs e)
		{
			ProcessPopedom();

			this.Icon = Resource.Subwindow;

			// The same PMModules formatter is attached to each of these thirteen columns; columns
			// not listed keep their default display.
			PMModules.TextTrimFormatter( colWsNo );
			PMModules.TextTrimFormatter( colProductName );
			PMModules.TextTrimFormatter( colPpNo );
			PMModules.TextTrimFormatter( colWcName1 );
			PMModules.TextTrimFormatter( colMdNo );
			PMModules.TextTrimFormatter( colPlateNo );
			PMModules.TextTrimFormatter( colSendWcName );
			PMModules.TextTrimFormatter( colInceptWcName );
			PMModules.TextTrimFormatter( colPlateNo1 );
			PMModules.TextTrimFormatter( colPlateNo2 );
			PMModules.TextTrimFormatter( colPlateNo3 );
			PMModules.TextTrimFormatter( colCaCaId );
			PMModules.TextTrimFormatter( colRouteWcName );

			// colWsStrings2 reuses the ricceWsStrings editor, so its values are shown against the
			// same process list that is loaded below.
			colWsStrings2.ColumnEdit = ricceWsStrings;

			StringBuilder strSql = new StringBuilder();

			try
			{
				strSql.Length = 0;
				// TeId is cast to VARCHAR, so WsId values are strings like the WsStrings text.
				// LTRIM/RTRIM remove leading and trailing spaces from WcCode and TeName.
				strSql.Append("SELECT LTRIM(RTRIM(WcCode)) WcCode, CAST(TeId AS VARCHAR) WsId, LTRIM(RTRIM(TeName)) WsName FROM Technics");

				// The query takes no parameters, so null is passed for the parameter array.
				DataTable dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString,
					CommandType.Text, strSql.ToString(), null);

				ricceWsStrings.DataSource = dt;
			}
			catch(SqlException ex)
			{
				MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

		}

		private void ManuTrace_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Data rows have handles of 0 or more. Group rows and the "no row" state have negative
		/// handles and skip the reload, so the detail tables keep whatever they last held. Example:
		/// focusing the first data row (handle 0) reloads; focusing a group row leaves the previous
		/// order's details in place.
		/// </summary>
		private void gvWorksheet_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			if( e.FocusedRowHandle > -1 )
			{
				// The value bound to @WsNo is the cell's display text, so any formatting on
				// colWsNo is part of what reaches SQL.
				string wsNo = gvWorksheet.GetFocusedRowCellDisplayText("WsNo");
				// This subquery text is concatenated into the later queries and contains only the
				// @WsNo placeholder. The order number therefore reaches SQL only as a parameter,
				// and every query that appends ppNo must still supply @WsNo.
				string ppNo = "(SELECT PpNo FROM ManuPlan WHERE WsNo=@WsNo)";
				StringBuilder whereIn = new StringBuilder();

				// Expanded detail views under plan rows are collapsed before the tables beneath
				// them are cleared and refilled.
				gvManuPlan.CollapseAllDetails();

				// The six tables are cleared before any query runs. If a query fails, the tables
				// after it stay empty rather than showing the previous order's rows. Tables filled
				// before the failure keep the new order's rows.
				dtManuSchedule.Clear();
				dtManuDisplace.Clear();
				dtProductQc.Clear();
				dtProductIn.Clear();
				dtProductOut.Clear();
				dtManuRoute.Clear();

				try
				{
					// The wait cursor is restored in the finally block, so an error does not leave
					// it stuck.
					this.Cursor = Cursors.WaitCursor;
					// Suspends repainting of the plan view while the tables are refilled; the
					// matching EndUpdate is in finally so the pair always completes.
					gvManuPlan.BeginUpdate();

					// 批次计划概要
					whereIn.Length = 0;
					// Status codes 0, 1, 2, 3 and 9 each map to a label, and any other code, such
					// as 4, gives a NULL StatusName. Operator is turned into the user's alias, or
					// NULL when no UserInfo row matches.
					whereIn.Append("SELECT PpNo,WsNo,BatchNum,CASE Status WHEN 0 THEN '未排' WHEN 1 THEN '排产' WHEN 2 THEN '在产' WHEN 3 THEN '中止' WHEN 9 THEN '完成' END StatusName,StuffSource,PlanQty,MatQty,PlanPqty,PlanBqty,PcDate,Memo,(SELECT UserAlias FROM UserInfo WHERE UID=mp.Operator) Operator FROM ManuPlan mp WHERE WsNo=@WsNo");
		
					// Fills dtManuPlan through its ref argument with the focused order's plans.
					SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString,
						ref dtManuPlan, CommandType.Text, whereIn.ToString(), new SqlParameter[] { new SqlParameter("@WsNo", wsNo) });

					// 生产计划
					whereIn.Length = 0;
					// Covers every plan of the order through IN plus the subquery. Work-centre and
					// capacity-category names are trimmed, and IsQc comes from vw_WorkCentre. If
					// one WcCode matched several rows, the scalar subquery would raise a
					// SqlException, which the catch below reports.
					whereIn.Append("SELECT PpNo,WcCode,(SELECT LTRIM(RTRIM(WcName)) FROM vw_WorkCentre WHERE WcCode=ms.WcCode) WcName,(SELECT LTRIM(RTRIM(CaCaName)) FROM CapacityCategory WHERE CaCaId=ms.CaCaId) CaCaName,ms.WsStrings,(SELECT IsQc FROM vw_WorkCentre WHERE WcCode=ms.WcCode) IsQc,BeginDate,EndDate,ManuHour,ManuCycle,Note FROM ManuSchedule ms WHERE PpNo IN " + ppNo);
		
					// Each call builds a new SqlParameter because a SqlParameter can belong to
					// only one parameter collection at a time.
					SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtManuSchedule,
						CommandType.Text, whereIn.ToString(), new SqlParameter[] { new SqlParameter("@WsNo", wsNo) });

					// 进度记录
					whereIn.Length = 0;
					// SendWcName and InceptWcName are looked up from SWcCode and IWcCode without
					// trimming. Their grid columns get the shared formatter in ManuTrace_Load.
					whereIn.Append("SELECT PpNo,MdNo,PlateNo,(SELECT WcName FROM vw_WorkCentre WHERE WcCode=ps.SWcCode) SendWcName,SendDate,SendQty,IsComp,(SELECT WcName FROM vw_WorkCentre WHERE WcCode=ps.IWcCode) InceptWcName,InceptDate,InceptQty,IsConfirm,(SELECT UserAlias FROM UserInfo WHERE UID=ps.Confirmor) Confirmor FROM vw_PSDisplace ps WHERE PpNo IN " + ppNo + " ORDER BY SendDate ");
		
					SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtManuDisplace,
						CommandType.Text, whereIn.ToString(), new SqlParameter[] { new SqlParameter("@WsNo", wsNo) });

					// 成品质检
					whereIn.Length = 0;
					// Only rows with IsComp=1 and IsAudit=1 count. Each SUM(CASE) adds Qty for one
					// Level, 0 through 6, into LA, LB, LBM, LT, LCP, LC and LN. Example: level
					// rows 0/5, 0/3 and 2/4 in one group give LA=8, LBM=4 and zero elsewhere; a
					// level outside 0..6 adds to no column. QcClId is in GROUP BY so the QcClass
					// subquery can use it.
					whereIn.Append("SELECT PpNo,QcNo,PlateNo,(SELECT QcClName FROM QcClass WHERE QcClId=pqc.QcClId) QcClName,QcDate,QfDate,SUM(CASE WHEN [Level]=0 THEN Qty ELSE 0 END) LA,SUM(CASE WHEN [Level]=1 THEN Qty ELSE 0 END) LB,SUM(CASE WHEN [Level]=2 THEN Qty ELSE 0 END) LBM,SUM(CASE WHEN [Level]=3 THEN Qty ELSE 0 END) LT,SUM(CASE WHEN [Level]=4 THEN Qty ELSE 0 END) LCP,SUM(CASE WHEN [Level]=5 THEN Qty ELSE 0 END) LC,SUM(CASE WHEN [Level]=6 THEN Qty ELSE 0 END) LN FROM vw_PSProductQc pqc WHERE IsComp=1 AND IsAudit=1 AND PpNo IN " + ppNo + " GROUP BY PpNo,QcNo,PlateNo,QcClId,QcDate,QfDate");
					
					// Fills dtProductQc with the pivoted QC rows.
					SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtProductQc,
						CommandType.Text, whereIn.ToString(), new SqlParameter[] { new SqlParameter("@WsNo", wsNo) });

					// 成品入库
					whereIn.Length = 0;
					// Uses the same seven-way pivot on Grade instead of Level, grouped per receipt
					// (PioNo), date and warehouse. WhId is grouped so the Warehouse subquery can
					// resolve WhName.
					whereIn.Append("SELECT PpNo,QcNo,PioNo,PlateNo,IoDate,WhId,(SELECT WhName FROM Warehouse WHERE WhId=vpi.WhId) WhName,SUM(CASE WHEN Grade=0 THEN Qty ELSE 0 END) LA,SUM(CASE WHEN Grade=1 THEN Qty ELSE 0 END) LB,SUM(CASE WHEN Grade=2 THEN Qty ELSE 0 END) LBM,SUM(CASE WHEN Grade=3 THEN Qty ELSE 0 END) LT,SUM(CASE WHEN Grade=4 THEN Qty ELSE 0 END) LCP,SUM(CASE WHEN Grade=5 THEN Qty ELSE 0 END) LC,SUM(CASE WHEN Grade=6 THEN Qty ELSE 0 END) LN FROM vw_ProductIn vpi WHERE PpNo IN " + ppNo + " GROUP BY PpNo,QcNo,PlateNo,PioNo,IoDate,WhId ");
					
					// Fills dtProductIn with the pivoted stock-in rows.
					SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtProductIn,
						CommandType.Text, whereIn.ToString(), new SqlParameter[] { new SqlParameter("@WsNo", wsNo) });

					// 成品出库
					whereIn.Length = 0;
					// The comma join on PIId acts as an inner join, so a stock-in record with no
					// stock-out produces no row. Grade comes from the stock-in side and Qty from
					// the stock-out side. Example: 6 pieces issued from a grade-1 receipt add 6 to
					// LB.
					whereIn.Append("SELECT vpi.PpNo,vpi.QcNo,vpi.PlateNo,vpo.PioNo,vpo.IoDate,(SELECT WhName FROM Warehouse WHERE WhId=vpo.WhId) WhName,SUM(CASE WHEN vpi.Grade=0 THEN vpo.Qty ELSE 0 END) LA,SUM(CASE WHEN vpi.Grade=1 THEN vpo.Qty ELSE 0 END) LB,SUM(CASE WHEN vpi.Grade=2 THEN vpo.Qty ELSE 0 END) LBM,SUM(CASE WHEN vpi.Grade=3 THEN vpo.Qty ELSE 0 END) LT,SUM(CASE WHEN vpi.Grade=4 THEN vpo.Qty ELSE 0 END) LCP,SUM(CASE WHEN vpi.Grade=5 THEN vpo.Qty ELSE 0 END) LC,SUM(CASE WHEN vpi.Grade=6 THEN vpo.Qty ELSE 0 END) LN FROM vw_ProductIn vpi,vw_ProductOut vpo WHERE vpi.PIId=vpo.PIId AND vpi.PpNo IN " + ppNo + " GROUP BY vpi.PpNo,vpi.QcNo,vpi.PlateNo,vpo.PioNo,vpo.IoDate,vpo.WhId");
					
					// Fills dtProductOut with the pivoted stock-out rows.
					SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtProductOut,
						CommandType.Text, whereIn.ToString(), new SqlParameter[] { new SqlParameter("@WsNo", wsNo) });

					// 工序编排
					whereIn.Length = 0;
					// Filters on WsNo directly, not through the plan subquery. Names are not
					// trimmed here, and rows come back in SortId order.
					whereIn.Append("SELECT WsNo,WcCode,(SELECT WcName FROM vw_WorkCentre WHERE WcCode=mr.WcCode) WcName,(SELECT IsQc FROM vw_WorkCentre WHERE WcCode=mr.WcCode) IsQc,(SELECT CaCaName FROM CapacityCategory WHERE CaCaId=mr.CaCaId) CaCaName, WsStrings,ManuHour,ManuCycle FROM ManuRoute mr  WHERE WsNo=@WsNo ORDER BY SortId ");

					// This is the last of the seven fills; a failure in any earlier query skips
					// it.
					SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtManuRoute,
						CommandType.Text, whereIn.ToString(), new SqlParameter[] { new SqlParameter("@WsNo", wsNo) });

				}
				catch( SqlException ex )
				{
					// Only SqlException is caught; the remaining queries are skipped, and tables
					// filled before the failure keep their rows. Other exceptions pass through
					// after finally runs.
					MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					// Pairs the BeginUpdate above even when a query threw.
					gvManuPlan.EndUpdate();
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Opens the detail window for the focused order only when a data row, not a group row, has
		/// focus.
		/// </summary>
		private void gvWorksheet_DoubleClick(object sender, System.EventArgs e)
		{
			if( gvWorksheet.FocusedRowHandle > -1 )
			{
				PMModules.OpenWorksheetInfo( this, gvWorksheet.GetFocusedRowCellDisplayText("WsNo") );
			}
		}

		/// <summary>
		/// Acts on the focused row, not a hit test of e.Location. The menu is shown at the click
		/// point, converted from grid-control coordinates to screen coordinates.
		/// </summary>
		private void gvWorksheet_MouseUp(object sender, MouseEventArgs e)
		{
			if( gvWorksheet.FocusedRowHandle > -1 && e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// A null cell value, as for an invalid handle, converts to false.
				bool isFav = Convert.ToBoolean( gvWorksheet.GetRowCellValue(gvWorksheet.FocusedRowHandle,"IsFav") );

				// Exactly one of the add and remove items is enabled, matching the row's current
				// favourite state.
				bbiAddFavitor.Enabled = !isFav;
				bbiRemoveFavitor.Enabled = isFav;
				popupMenu2.ShowPopup( this.gcWorksheet.PointToScreen(e.Location) );
			}
		}

		/// <summary>
		/// Runs for every drawn cell and reads IsFav from that cell's row.
		/// </summary>
		private void gvWorksheet_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			bool isFav = Convert.ToBoolean( gvWorksheet.GetRowCellValue(e.RowHandle,"IsFav") );

			// The focused row is left uncoloured so the grid's focus highlight stays visible on a
			// favourite row.
			if( isFav && gvWorksheet.FocusedRowHandle != e.RowHandle)
			{
				e.Appearance.BackColor = PMModules.COR_FAVORITE_ROW;
			}
		}

		/// <summary>
		/// Colours every cell of a schedule row whose work centre is a QC centre; rows with a false
		/// or null IsQc keep their default colour.
		/// </summary>
		private void gvManuSchedule_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			GridView view = (GridView)sender;

			bool isQc = Convert.ToBoolean( view.GetRowCellValue(e.RowHandle,"IsQc") );
			if( isQc )
			{
				e.Appearance.BackColor = PMModules.COR_WC_QC;
			}
		}

		/// <summary>
		/// Applies the same QC colouring as the schedule view, using the route rows' IsQc value.
		/// </summary>
		private void gvManuRoute_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
		{
			GridView view = (GridView)sender;

			bool isQc = Convert.ToBoolean( view.GetRowCellValue(e.RowHandle,"IsQc") );

			if( isQc )
			{
				e.Appearance.BackColor = PMModules.COR_WC_QC;
			}
		}

		/// <summary>
		/// Dispatches on the item's Name string, so renaming an item in the designer sends it
		/// silently to the default branch. Items not listed here do nothing in this handler.
		/// </summary>
		private void barManager1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			switch(e.Item.Name)
			{
				case "lbiFind":
					// Find reuses the uncompleted-orders handler with synthesized arguments built
					// from its first link, so bbiUncompleted must have at least one link.
					bbiUncompleted_ItemClick(this.bbiUncompleted, new DevExpress.XtraBars.ItemClickEventArgs(this.bbiUncompleted, this.bbiUncompleted.Links[0]));
					break;
				case "lbiExit":
					// Close raises FormClosing before the form is closed.
					this.Close();
					break;
				default:
					break;
			}
		}
		#endregion

	}
}
