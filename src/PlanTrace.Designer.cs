namespace ManuManage
{
  partial class PlanTrace
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlanTrace));
      this.gcManuSchedule = new DevExpress.XtraGrid.GridControl();
      this.dataSet1 = new System.Data.DataSet();
      this.dtManuPlan = new System.Data.DataTable();
      this.dataColumn1 = new System.Data.DataColumn();
      this.dataColumn2 = new System.Data.DataColumn();
      this.dataColumn3 = new System.Data.DataColumn();
      this.dataColumn6 = new System.Data.DataColumn();
      this.dataColumn7 = new System.Data.DataColumn();
      this.dataColumn8 = new System.Data.DataColumn();
      this.dataColumn9 = new System.Data.DataColumn();
      this.dataColumn10 = new System.Data.DataColumn();
      this.dataColumn11 = new System.Data.DataColumn();
      this.dataColumn12 = new System.Data.DataColumn();
      this.dataColumn13 = new System.Data.DataColumn();
      this.dataColumn21 = new System.Data.DataColumn();
      this.dataColumn15 = new System.Data.DataColumn();
      this.dataColumn20 = new System.Data.DataColumn();
      this.dataColumn28 = new System.Data.DataColumn();
      this.dataColumn37 = new System.Data.DataColumn();
      this.dataColumn38 = new System.Data.DataColumn();
      this.dataColumn18 = new System.Data.DataColumn();
      this.dataColumn19 = new System.Data.DataColumn();
      this.dataColumn42 = new System.Data.DataColumn();
      this.dataColumn43 = new System.Data.DataColumn();
      this.dataColumn45 = new System.Data.DataColumn();
      this.dataColumn46 = new System.Data.DataColumn();
      this.dataColumn49 = new System.Data.DataColumn();
      this.dataColumn66 = new System.Data.DataColumn();
      this.dtManuSchedule = new System.Data.DataTable();
      this.dataColumn30 = new System.Data.DataColumn();
      this.dataColumn31 = new System.Data.DataColumn();
      this.dataColumn32 = new System.Data.DataColumn();
      this.dataColumn33 = new System.Data.DataColumn();
      this.dataColumn34 = new System.Data.DataColumn();
      this.dataColumn35 = new System.Data.DataColumn();
      this.dataColumn17 = new System.Data.DataColumn();
      this.dataColumn44 = new System.Data.DataColumn();
      this.dataColumn4 = new System.Data.DataColumn();
      this.dataColumn22 = new System.Data.DataColumn();
      this.dataColumn36 = new System.Data.DataColumn();
      this.dataColumn47 = new System.Data.DataColumn();
      this.dataColumn48 = new System.Data.DataColumn();
      this.dtManuDisplace = new System.Data.DataTable();
      this.dataColumn5 = new System.Data.DataColumn();
      this.dataColumn14 = new System.Data.DataColumn();
      this.dataColumn16 = new System.Data.DataColumn();
      this.dataColumn23 = new System.Data.DataColumn();
      this.dataColumn24 = new System.Data.DataColumn();
      this.dataColumn25 = new System.Data.DataColumn();
      this.dataColumn26 = new System.Data.DataColumn();
      this.dataColumn27 = new System.Data.DataColumn();
      this.dataColumn29 = new System.Data.DataColumn();
      this.dataColumn39 = new System.Data.DataColumn();
      this.dataColumn40 = new System.Data.DataColumn();
      this.dataColumn41 = new System.Data.DataColumn();
      this.dataColumn64 = new System.Data.DataColumn();
      this.dtManuDelay = new System.Data.DataTable();
      this.dataColumn51 = new System.Data.DataColumn();
      this.dataColumn52 = new System.Data.DataColumn();
      this.dataColumn53 = new System.Data.DataColumn();
      this.dataColumn54 = new System.Data.DataColumn();
      this.dataColumn55 = new System.Data.DataColumn();
      this.dataColumn56 = new System.Data.DataColumn();
      this.dataColumn57 = new System.Data.DataColumn();
      this.dataColumn58 = new System.Data.DataColumn();
      this.dataColumn59 = new System.Data.DataColumn();
      this.dataColumn60 = new System.Data.DataColumn();
      this.dataColumn61 = new System.Data.DataColumn();
      this.dataColumn50 = new System.Data.DataColumn();
      this.dataColumn62 = new System.Data.DataColumn();
      this.dataColumn63 = new System.Data.DataColumn();
      this.dataColumn65 = new System.Data.DataColumn();
      this.gvManuSchedule = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colPpNo1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colWcCode = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colWcName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colCaCaName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colManuHour = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colManuCycle = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colIsQc = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colWorkCycle = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colManuDays = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colWsStrings = new DevExpress.XtraGrid.Columns.GridColumn();
      this.ricceWsStrings = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
      this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
      this.bar1 = new DevExpress.XtraBars.Bar();
      this.lbiFind = new DevExpress.XtraBars.BarLargeButtonItem();
      this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
      this.bbiUncompleted = new DevExpress.XtraBars.BarButtonItem();
      this.bbiFavorite = new DevExpress.XtraBars.BarButtonItem();
      this.bbiCompleted = new DevExpress.XtraBars.BarButtonItem();
      this.lbiExit = new DevExpress.XtraBars.BarLargeButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.bbiAddFavitor = new DevExpress.XtraBars.BarButtonItem();
      this.bbiRemoveFavitor = new DevExpress.XtraBars.BarButtonItem();
      this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
      this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
      this.gcManuPlan = new DevExpress.XtraGrid.GridControl();
      this.gvManuPlan = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colPpNo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
      this.riicbStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
      this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
      this.colBatchNum = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colWsNo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colProductNo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colIsReport = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colClientCode = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDuedate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPcDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPlanQty2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colMatQty = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPlanPqty = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPlanBqty = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colIsDelay = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colTheta = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPhi = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colWidth = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colHeight = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colLength = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colOtherAngle = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colOtherSize = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colMemo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colIsFav = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colOperator = new DevExpress.XtraGrid.Columns.GridColumn();
      this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
      this.gcManuDelay = new DevExpress.XtraGrid.GridControl();
      this.gvManuDelay = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.colInceptWcCode = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colInceptWcName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPlateNo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colSendWcName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPlanBeginDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colPlanEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colInceptDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colGageDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colFactDate = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colInceptQty = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDelayNote = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colIsDelay1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colIWIsQc = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
      this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
      this.gcManuDisplace = new DevExpress.XtraGrid.GridControl();
      this.gvManuDisplace = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colIWIsQc2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemImageComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
      this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
      this.dataColumn67 = new System.Data.DataColumn();
      this.colQualQty = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this.gcManuSchedule)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtManuPlan)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtManuSchedule)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtManuDisplace)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtManuDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvManuSchedule)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ricceWsStrings)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
      this.splitContainerControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gcManuPlan)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvManuPlan)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.riicbStatus)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
      this.xtraTabControl1.SuspendLayout();
      this.xtraTabPage3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gcManuDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvManuDelay)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
      this.xtraTabPage2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gcManuDisplace)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvManuDisplace)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).BeginInit();
      this.xtraTabPage1.SuspendLayout();
      this.SuspendLayout();
      // 
      // gcManuSchedule
      // 
      this.gcManuSchedule.DataMember = "ManuSchedule";
      this.gcManuSchedule.DataSource = this.dataSet1;
      this.gcManuSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gcManuSchedule.Location = new System.Drawing.Point(0, 0);
      this.gcManuSchedule.MainView = this.gvManuSchedule;
      this.gcManuSchedule.Name = "gcManuSchedule";
      this.gcManuSchedule.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricceWsStrings});
      this.gcManuSchedule.Size = new System.Drawing.Size(991, 381);
      this.gcManuSchedule.TabIndex = 4;
      this.gcManuSchedule.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvManuSchedule});
      // 
      // dataSet1
      // 
      this.dataSet1.DataSetName = "NewDataSet";
      this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dtManuPlan,
            this.dtManuSchedule,
            this.dtManuDisplace,
            this.dtManuDelay});
      // 
      // dtManuPlan
      // 
      this.dtManuPlan.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn21,
            this.dataColumn15,
            this.dataColumn20,
            this.dataColumn28,
            this.dataColumn37,
            this.dataColumn38,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn42,
            this.dataColumn43,
            this.dataColumn45,
            this.dataColumn46,
            this.dataColumn49,
            this.dataColumn66});
      this.dtManuPlan.TableName = "ManuPlan";
      // 
      // dataColumn1
      // 
      this.dataColumn1.Caption = "加工单号";
      this.dataColumn1.ColumnName = "WsNo";
      // 
      // dataColumn2
      // 
      this.dataColumn2.Caption = "产品名称";
      this.dataColumn2.ColumnName = "ProductName";
      // 
      // dataColumn3
      // 
      this.dataColumn3.Caption = "附报告";
      this.dataColumn3.ColumnName = "IsReport";
      this.dataColumn3.DataType = typeof(bool);
      // 
      // dataColumn6
      // 
      this.dataColumn6.Caption = "θ";
      this.dataColumn6.ColumnName = "Theta";
      this.dataColumn6.DataType = typeof(float);
      // 
      // dataColumn7
      // 
      this.dataColumn7.Caption = "φ";
      this.dataColumn7.ColumnName = "Phi";
      this.dataColumn7.DataType = typeof(float);
      // 
      // dataColumn8
      // 
      this.dataColumn8.Caption = "W";
      this.dataColumn8.ColumnName = "Width";
      this.dataColumn8.DataType = typeof(float);
      // 
      // dataColumn9
      // 
      this.dataColumn9.Caption = "H";
      this.dataColumn9.ColumnName = "Height";
      this.dataColumn9.DataType = typeof(float);
      // 
      // dataColumn10
      // 
      this.dataColumn10.Caption = "L";
      this.dataColumn10.ColumnName = "Length";
      this.dataColumn10.DataType = typeof(float);
      // 
      // dataColumn11
      // 
      this.dataColumn11.Caption = "其它角度";
      this.dataColumn11.ColumnName = "OtherAngle";
      // 
      // dataColumn12
      // 
      this.dataColumn12.Caption = "其它尺寸";
      this.dataColumn12.ColumnName = "OtherSize";
      // 
      // dataColumn13
      // 
      this.dataColumn13.Caption = "状态";
      this.dataColumn13.ColumnName = "Status";
      this.dataColumn13.DataType = typeof(int);
      // 
      // dataColumn21
      // 
      this.dataColumn21.Caption = "客户代码";
      this.dataColumn21.ColumnName = "ClientNo";
      // 
      // dataColumn15
      // 
      this.dataColumn15.Caption = "计划数量";
      this.dataColumn15.ColumnName = "PlanQty";
      this.dataColumn15.DataType = typeof(float);
      // 
      // dataColumn20
      // 
      this.dataColumn20.Caption = "计划单号";
      this.dataColumn20.ColumnName = "PpNo";
      // 
      // dataColumn28
      // 
      this.dataColumn28.Caption = "加工备注";
      this.dataColumn28.ColumnName = "Memo";
      // 
      // dataColumn37
      // 
      this.dataColumn37.Caption = "批次";
      this.dataColumn37.ColumnName = "BatchNum";
      this.dataColumn37.DataType = typeof(int);
      // 
      // dataColumn38
      // 
      this.dataColumn38.Caption = "计划交期";
      this.dataColumn38.ColumnName = "PcDate";
      this.dataColumn38.DataType = typeof(System.DateTime);
      // 
      // dataColumn18
      // 
      this.dataColumn18.Caption = "计划盘数";
      this.dataColumn18.ColumnName = "PlanBqty";
      this.dataColumn18.DataType = typeof(int);
      // 
      // dataColumn19
      // 
      this.dataColumn19.Caption = "计划片数";
      this.dataColumn19.ColumnName = "PlanPQty";
      this.dataColumn19.DataType = typeof(int);
      // 
      // dataColumn42
      // 
      this.dataColumn42.Caption = "客户交期";
      this.dataColumn42.ColumnName = "Duedate";
      this.dataColumn42.DataType = typeof(System.DateTime);
      // 
      // dataColumn43
      // 
      this.dataColumn43.Caption = "胚料数量";
      this.dataColumn43.ColumnName = "MatQty";
      this.dataColumn43.DataType = typeof(int);
      // 
      // dataColumn45
      // 
      this.dataColumn45.ColumnName = "IsFav";
      this.dataColumn45.DataType = typeof(bool);
      // 
      // dataColumn46
      // 
      this.dataColumn46.Caption = "延误";
      this.dataColumn46.ColumnName = "IsDelay";
      this.dataColumn46.DataType = typeof(bool);
      // 
      // dataColumn49
      // 
      this.dataColumn49.Caption = "物料编码";
      this.dataColumn49.ColumnName = "ProductNo";
      // 
      // dataColumn66
      // 
      this.dataColumn66.Caption = "制单人";
      this.dataColumn66.ColumnName = "Operator";
      // 
      // dtManuSchedule
      // 
      this.dtManuSchedule.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn30,
            this.dataColumn31,
            this.dataColumn32,
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn35,
            this.dataColumn17,
            this.dataColumn44,
            this.dataColumn4,
            this.dataColumn22,
            this.dataColumn36,
            this.dataColumn47,
            this.dataColumn48});
      this.dtManuSchedule.TableName = "ManuSchedule";
      // 
      // dataColumn30
      // 
      this.dataColumn30.Caption = "计划单号";
      this.dataColumn30.ColumnName = "PpNo";
      // 
      // dataColumn31
      // 
      this.dataColumn31.Caption = "工作中心";
      this.dataColumn31.ColumnName = "WcCode";
      // 
      // dataColumn32
      // 
      this.dataColumn32.Caption = "开工日期";
      this.dataColumn32.ColumnName = "BeginDate";
      this.dataColumn32.DataType = typeof(System.DateTime);
      // 
      // dataColumn33
      // 
      this.dataColumn33.Caption = "完工日期";
      this.dataColumn33.ColumnName = "EndDate";
      this.dataColumn33.DataType = typeof(System.DateTime);
      // 
      // dataColumn34
      // 
      this.dataColumn34.Caption = "加工工时";
      this.dataColumn34.ColumnName = "ManuHour";
      this.dataColumn34.DataType = typeof(decimal);
      // 
      // dataColumn35
      // 
      this.dataColumn35.Caption = "周期(天)";
      this.dataColumn35.ColumnName = "ManuCycle";
      this.dataColumn35.DataType = typeof(decimal);
      // 
      // dataColumn17
      // 
      this.dataColumn17.Caption = "工作中心";
      this.dataColumn17.ColumnName = "WcName";
      // 
      // dataColumn44
      // 
      this.dataColumn44.Caption = "完工周期(天)";
      this.dataColumn44.ColumnName = "ManuDays";
      this.dataColumn44.DataType = typeof(int);
      // 
      // dataColumn4
      // 
      this.dataColumn4.Caption = "说明";
      this.dataColumn4.ColumnName = "Note";
      // 
      // dataColumn22
      // 
      this.dataColumn22.ColumnName = "IsQc";
      this.dataColumn22.DataType = typeof(bool);
      // 
      // dataColumn36
      // 
      this.dataColumn36.Caption = "产能类别";
      this.dataColumn36.ColumnName = "CaCaName";
      // 
      // dataColumn47
      // 
      this.dataColumn47.Caption = "工艺";
      this.dataColumn47.ColumnName = "WsStrings";
      // 
      // dataColumn48
      // 
      this.dataColumn48.Caption = "排程工期(天)";
      this.dataColumn48.ColumnName = "WorkCycle";
      this.dataColumn48.DataType = typeof(int);
      // 
      // dtManuDisplace
      // 
      this.dtManuDisplace.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn5,
            this.dataColumn14,
            this.dataColumn16,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn29,
            this.dataColumn39,
            this.dataColumn40,
            this.dataColumn41,
            this.dataColumn64,
            this.dataColumn67});
      this.dtManuDisplace.TableName = "ManuDisplace";
      // 
      // dataColumn5
      // 
      this.dataColumn5.Caption = "计划单号";
      this.dataColumn5.ColumnName = "PpNo";
      // 
      // dataColumn14
      // 
      this.dataColumn14.Caption = "盘号";
      this.dataColumn14.ColumnName = "PlateNo";
      // 
      // dataColumn16
      // 
      this.dataColumn16.Caption = "转移单号";
      this.dataColumn16.ColumnName = "MdNo";
      // 
      // dataColumn23
      // 
      this.dataColumn23.ColumnName = "RelWcCode";
      // 
      // dataColumn24
      // 
      this.dataColumn24.Caption = "转出中心";
      this.dataColumn24.ColumnName = "SendWcName";
      // 
      // dataColumn25
      // 
      this.dataColumn25.Caption = "转出日期";
      this.dataColumn25.ColumnName = "SendDate";
      this.dataColumn25.DataType = typeof(System.DateTime);
      // 
      // dataColumn26
      // 
      this.dataColumn26.Caption = "转出数量";
      this.dataColumn26.ColumnName = "SendQty";
      this.dataColumn26.DataType = typeof(float);
      // 
      // dataColumn27
      // 
      this.dataColumn27.Caption = "接收中心";
      this.dataColumn27.ColumnName = "InceptWcName";
      // 
      // dataColumn29
      // 
      this.dataColumn29.Caption = "接收日期";
      this.dataColumn29.ColumnName = "InceptDate";
      this.dataColumn29.DataType = typeof(System.DateTime);
      // 
      // dataColumn39
      // 
      this.dataColumn39.Caption = "接收数量";
      this.dataColumn39.ColumnName = "InceptQty";
      this.dataColumn39.DataType = typeof(float);
      // 
      // dataColumn40
      // 
      this.dataColumn40.Caption = "接收确认";
      this.dataColumn40.ColumnName = "IsConfirm";
      this.dataColumn40.DataType = typeof(bool);
      // 
      // dataColumn41
      // 
      this.dataColumn41.Caption = "完工否";
      this.dataColumn41.ColumnName = "IsComp";
      this.dataColumn41.DataType = typeof(bool);
      // 
      // dataColumn64
      // 
      this.dataColumn64.ColumnName = "IWIsQc";
      this.dataColumn64.DataType = typeof(bool);
      // 
      // dtManuDelay
      // 
      this.dtManuDelay.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn51,
            this.dataColumn52,
            this.dataColumn53,
            this.dataColumn54,
            this.dataColumn55,
            this.dataColumn56,
            this.dataColumn57,
            this.dataColumn58,
            this.dataColumn59,
            this.dataColumn60,
            this.dataColumn61,
            this.dataColumn50,
            this.dataColumn62,
            this.dataColumn63,
            this.dataColumn65});
      this.dtManuDelay.TableName = "ManuDelay";
      // 
      // dataColumn51
      // 
      this.dataColumn51.Caption = "接收中心";
      this.dataColumn51.ColumnName = "InceptWcName";
      // 
      // dataColumn52
      // 
      this.dataColumn52.Caption = "盘号";
      this.dataColumn52.ColumnName = "PlateNo";
      // 
      // dataColumn53
      // 
      this.dataColumn53.Caption = "计划开工";
      this.dataColumn53.ColumnName = "PlanBeginDate";
      this.dataColumn53.DataType = typeof(System.DateTime);
      // 
      // dataColumn54
      // 
      this.dataColumn54.Caption = "计划完工";
      this.dataColumn54.ColumnName = "PlanEndDate";
      this.dataColumn54.DataType = typeof(System.DateTime);
      // 
      // dataColumn55
      // 
      this.dataColumn55.Caption = "实际接收";
      this.dataColumn55.ColumnName = "InceptDate";
      this.dataColumn55.DataType = typeof(System.DateTime);
      // 
      // dataColumn56
      // 
      this.dataColumn56.Caption = "预计完成";
      this.dataColumn56.ColumnName = "GageDate";
      this.dataColumn56.DataType = typeof(System.DateTime);
      // 
      // dataColumn57
      // 
      this.dataColumn57.Caption = "实际完成";
      this.dataColumn57.ColumnName = "FactDate";
      this.dataColumn57.DataType = typeof(System.DateTime);
      // 
      // dataColumn58
      // 
      this.dataColumn58.Caption = "接收数量";
      this.dataColumn58.ColumnName = "InceptQty";
      this.dataColumn58.DataType = typeof(float);
      // 
      // dataColumn59
      // 
      this.dataColumn59.Caption = "延误说明";
      this.dataColumn59.ColumnName = "DelayNote";
      // 
      // dataColumn60
      // 
      this.dataColumn60.Caption = "延误";
      this.dataColumn60.ColumnName = "IsDelay";
      this.dataColumn60.DataType = typeof(bool);
      // 
      // dataColumn61
      // 
      this.dataColumn61.Caption = "转出中心";
      this.dataColumn61.ColumnName = "SendWcName";
      // 
      // dataColumn50
      // 
      this.dataColumn50.ColumnName = "InceptWcCode";
      // 
      // dataColumn62
      // 
      this.dataColumn62.ColumnName = "SendWcCode";
      // 
      // dataColumn63
      // 
      this.dataColumn63.ColumnName = "DbToday";
      this.dataColumn63.DataType = typeof(System.DateTime);
      // 
      // dataColumn65
      // 
      this.dataColumn65.ColumnName = "IWIsQc";
      this.dataColumn65.DataType = typeof(bool);
      // 
      // gvManuSchedule
      // 
      this.gvManuSchedule.Appearance.EvenRow.BackColor = System.Drawing.Color.LightYellow;
      this.gvManuSchedule.Appearance.EvenRow.Options.UseBackColor = true;
      this.gvManuSchedule.Appearance.HeaderPanel.Options.UseTextOptions = true;
      this.gvManuSchedule.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gvManuSchedule.Appearance.OddRow.BackColor = System.Drawing.Color.White;
      this.gvManuSchedule.Appearance.OddRow.Options.UseBackColor = true;
      this.gvManuSchedule.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gvManuSchedule.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPpNo1,
            this.colWcCode,
            this.colWcName,
            this.colCaCaName,
            this.colBeginDate,
            this.colEndDate,
            this.colManuHour,
            this.colManuCycle,
            this.colIsQc,
            this.colWorkCycle,
            this.colManuDays,
            this.colNote,
            this.colWsStrings});
      this.gvManuSchedule.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gvManuSchedule.GridControl = this.gcManuSchedule;
      this.gvManuSchedule.Name = "gvManuSchedule";
      this.gvManuSchedule.OptionsBehavior.Editable = false;
      this.gvManuSchedule.OptionsCustomization.AllowColumnMoving = false;
      this.gvManuSchedule.OptionsCustomization.AllowFilter = false;
      this.gvManuSchedule.OptionsCustomization.AllowGroup = false;
      this.gvManuSchedule.OptionsCustomization.AllowQuickHideColumns = false;
      this.gvManuSchedule.OptionsCustomization.AllowSort = false;
      this.gvManuSchedule.OptionsMenu.EnableColumnMenu = false;
      this.gvManuSchedule.OptionsMenu.EnableFooterMenu = false;
      this.gvManuSchedule.OptionsMenu.EnableGroupPanelMenu = false;
      this.gvManuSchedule.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
      this.gvManuSchedule.OptionsMenu.ShowGroupSortSummaryItems = false;
      this.gvManuSchedule.OptionsNavigation.UseTabKey = false;
      this.gvManuSchedule.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gvManuSchedule.OptionsView.ColumnAutoWidth = false;
      this.gvManuSchedule.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gvManuSchedule.OptionsView.ShowFooter = true;
      this.gvManuSchedule.OptionsView.ShowGroupPanel = false;
      this.gvManuSchedule.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
      this.gvManuSchedule.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvManuSchedule_CustomDrawCell);
      this.gvManuSchedule.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvManuSchedule_CustomSummaryCalculate);
      // 
      // colPpNo1
      // 
      this.colPpNo1.FieldName = "PpNo";
      this.colPpNo1.Name = "colPpNo1";
      // 
      // colWcCode
      // 
      this.colWcCode.FieldName = "WcCode";
      this.colWcCode.Name = "colWcCode";
      // 
      // colWcName
      // 
      this.colWcName.FieldName = "WcName";
      this.colWcName.Name = "colWcName";
      this.colWcName.SummaryItem.DisplayFormat = "记录条数: {0}";
      this.colWcName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
      this.colWcName.Visible = true;
      this.colWcName.VisibleIndex = 0;
      this.colWcName.Width = 120;
      // 
      // colCaCaName
      // 
      this.colCaCaName.FieldName = "CaCaName";
      this.colCaCaName.Name = "colCaCaName";
      this.colCaCaName.Visible = true;
      this.colCaCaName.VisibleIndex = 1;
      this.colCaCaName.Width = 90;
      // 
      // colBeginDate
      // 
      this.colBeginDate.FieldName = "BeginDate";
      this.colBeginDate.Name = "colBeginDate";
      this.colBeginDate.OptionsColumn.AllowSize = false;
      this.colBeginDate.Visible = true;
      this.colBeginDate.VisibleIndex = 5;
      // 
      // colEndDate
      // 
      this.colEndDate.FieldName = "EndDate";
      this.colEndDate.Name = "colEndDate";
      this.colEndDate.OptionsColumn.AllowSize = false;
      this.colEndDate.Visible = true;
      this.colEndDate.VisibleIndex = 6;
      // 
      // colManuHour
      // 
      this.colManuHour.DisplayFormat.FormatString = "0.#";
      this.colManuHour.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colManuHour.FieldName = "ManuHour";
      this.colManuHour.Name = "colManuHour";
      this.colManuHour.OptionsColumn.AllowSize = false;
      this.colManuHour.SummaryItem.DisplayFormat = "{0:0.#}";
      this.colManuHour.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      this.colManuHour.Visible = true;
      this.colManuHour.VisibleIndex = 3;
      this.colManuHour.Width = 70;
      // 
      // colManuCycle
      // 
      this.colManuCycle.DisplayFormat.FormatString = "0.#";
      this.colManuCycle.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.colManuCycle.FieldName = "ManuCycle";
      this.colManuCycle.Name = "colManuCycle";
      this.colManuCycle.OptionsColumn.AllowSize = false;
      this.colManuCycle.SummaryItem.DisplayFormat = "{0:0.#}";
      this.colManuCycle.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      this.colManuCycle.Visible = true;
      this.colManuCycle.VisibleIndex = 4;
      this.colManuCycle.Width = 70;
      // 
      // colIsQc
      // 
      this.colIsQc.FieldName = "IsQc";
      this.colIsQc.Name = "colIsQc";
      // 
      // colWorkCycle
      // 
      this.colWorkCycle.FieldName = "WorkCycle";
      this.colWorkCycle.Name = "colWorkCycle";
      this.colWorkCycle.OptionsColumn.AllowSize = false;
      this.colWorkCycle.Visible = true;
      this.colWorkCycle.VisibleIndex = 8;
      this.colWorkCycle.Width = 80;
      // 
      // colManuDays
      // 
      this.colManuDays.FieldName = "ManuDays";
      this.colManuDays.Name = "colManuDays";
      this.colManuDays.OptionsColumn.AllowSize = false;
      this.colManuDays.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
      this.colManuDays.Visible = true;
      this.colManuDays.VisibleIndex = 7;
      this.colManuDays.Width = 80;
      // 
      // colNote
      // 
      this.colNote.FieldName = "Note";
      this.colNote.Name = "colNote";
      this.colNote.Visible = true;
      this.colNote.VisibleIndex = 9;
      this.colNote.Width = 160;
      // 
      // colWsStrings
      // 
      this.colWsStrings.ColumnEdit = this.ricceWsStrings;
      this.colWsStrings.FieldName = "WsStrings";
      this.colWsStrings.Name = "colWsStrings";
      this.colWsStrings.Visible = true;
      this.colWsStrings.VisibleIndex = 2;
      this.colWsStrings.Width = 160;
      // 
      // ricceWsStrings
      // 
      this.ricceWsStrings.AutoHeight = false;
      this.ricceWsStrings.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.ricceWsStrings.DisplayMember = "TeName";
      this.ricceWsStrings.Name = "ricceWsStrings";
      this.ricceWsStrings.ValueMember = "TeId";
      // 
      // barManager1
      // 
      this.barManager1.AllowCustomization = false;
      this.barManager1.AllowMoveBarOnToolbar = false;
      this.barManager1.AllowQuickCustomization = false;
      this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
      this.barManager1.DockControls.Add(this.barDockControlTop);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = this;
      this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.lbiExit,
            this.lbiFind,
            this.bbiUncompleted,
            this.bbiCompleted,
            this.bbiFavorite,
            this.bbiAddFavitor,
            this.bbiRemoveFavitor});
      this.barManager1.MaxItemId = 10;
      this.barManager1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager1_ItemClick);
      // 
      // bar1
      // 
      this.bar1.BarItemHorzIndent = 4;
      this.bar1.BarItemVertIndent = 2;
      this.bar1.BarName = "Tools";
      this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiFind, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiExit, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
      this.bar1.OptionsBar.DisableClose = true;
      this.bar1.OptionsBar.DisableCustomization = true;
      this.bar1.OptionsBar.DrawDragBorder = false;
      this.bar1.OptionsBar.UseWholeRow = true;
      this.bar1.Text = "Tools";
      // 
      // lbiFind
      // 
      this.lbiFind.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      this.lbiFind.Caption = "查找";
      this.lbiFind.DropDownControl = this.popupMenu1;
      this.lbiFind.Glyph = Resource.Find16;
      this.lbiFind.Hint = "查找加工单";
      this.lbiFind.Id = 4;
      this.lbiFind.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
      this.lbiFind.Name = "lbiFind";
      // 
      // popupMenu1
      // 
      this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUncompleted),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFavorite),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCompleted, true)});
      this.popupMenu1.Manager = this.barManager1;
      this.popupMenu1.Name = "popupMenu1";
      // 
      // bbiUncompleted
      // 
      this.bbiUncompleted.Caption = "未完成(&U)";
      this.bbiUncompleted.Id = 5;
      this.bbiUncompleted.Name = "bbiUncompleted";
      this.bbiUncompleted.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiUncompleted_ItemClick);
      // 
      // bbiFavorite
      // 
      this.bbiFavorite.Caption = "收藏夹(&F)";
      this.bbiFavorite.Id = 7;
      this.bbiFavorite.Name = "bbiFavorite";
      this.bbiFavorite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiFavorite_ItemClick);
      // 
      // bbiCompleted
      // 
      this.bbiCompleted.Caption = "已完成(&C)";
      this.bbiCompleted.Id = 6;
      this.bbiCompleted.Name = "bbiCompleted";
      this.bbiCompleted.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      this.bbiCompleted.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiCompleted_ItemClick);
      // 
      // lbiExit
      // 
      this.lbiExit.Caption = "关闭";
      this.lbiExit.Glyph = Resource.Exit16;
      this.lbiExit.Hint = "关闭";
      this.lbiExit.Id = 1;
      this.lbiExit.Name = "lbiExit";
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Size = new System.Drawing.Size(1016, 41);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 741);
      this.barDockControlBottom.Size = new System.Drawing.Size(1016, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 41);
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 700);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(1016, 41);
      this.barDockControlRight.Size = new System.Drawing.Size(0, 700);
      // 
      // bbiAddFavitor
      // 
      this.bbiAddFavitor.Caption = "加入收藏夹(&A)";
      this.bbiAddFavitor.Id = 8;
      this.bbiAddFavitor.Name = "bbiAddFavitor";
      this.bbiAddFavitor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiAddFavitor_ItemClick);
      // 
      // bbiRemoveFavitor
      // 
      this.bbiRemoveFavitor.Caption = "移出收藏夹(&R)";
      this.bbiRemoveFavitor.Id = 9;
      this.bbiRemoveFavitor.Name = "bbiRemoveFavitor";
      this.bbiRemoveFavitor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiRemoveFavitor_ItemClick);
      // 
      // popupMenu2
      // 
      this.popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddFavitor),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRemoveFavitor)});
      this.popupMenu2.Manager = this.barManager1;
      this.popupMenu2.Name = "popupMenu2";
      // 
      // panelControl1
      // 
      this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl1.Controls.Add(this.splitContainerControl1);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl1.Location = new System.Drawing.Point(0, 41);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Padding = new System.Windows.Forms.Padding(9);
      this.panelControl1.Size = new System.Drawing.Size(1016, 700);
      this.panelControl1.TabIndex = 8;
      // 
      // splitContainerControl1
      // 
      this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerControl1.Horizontal = false;
      this.splitContainerControl1.Location = new System.Drawing.Point(9, 9);
      this.splitContainerControl1.Name = "splitContainerControl1";
      this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
      this.splitContainerControl1.Panel1.Text = "Panel1";
      this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabControl1);
      this.splitContainerControl1.Panel2.Text = "Panel2";
      this.splitContainerControl1.Size = new System.Drawing.Size(998, 682);
      this.splitContainerControl1.SplitterPosition = 265;
      this.splitContainerControl1.TabIndex = 2;
      this.splitContainerControl1.Text = "splitContainerControl1";
      // 
      // groupControl1
      // 
      this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupControl1.AppearanceCaption.Options.UseFont = true;
      this.groupControl1.Controls.Add(this.gcManuPlan);
      this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl1.Location = new System.Drawing.Point(0, 0);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(998, 265);
      this.groupControl1.TabIndex = 2;
      this.groupControl1.Text = "计划单";
      // 
      // gcManuPlan
      // 
      this.gcManuPlan.DataMember = "ManuPlan";
      this.gcManuPlan.DataSource = this.dataSet1;
      this.gcManuPlan.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gcManuPlan.Location = new System.Drawing.Point(2, 23);
      this.gcManuPlan.MainView = this.gvManuPlan;
      this.gcManuPlan.Name = "gcManuPlan";
      this.gcManuPlan.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riicbStatus});
      this.gcManuPlan.Size = new System.Drawing.Size(994, 240);
      this.gcManuPlan.TabIndex = 3;
      this.gcManuPlan.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvManuPlan});
      // 
      // gvManuPlan
      // 
      this.gvManuPlan.Appearance.EvenRow.BackColor = System.Drawing.Color.LightYellow;
      this.gvManuPlan.Appearance.EvenRow.Options.UseBackColor = true;
      this.gvManuPlan.Appearance.HeaderPanel.Options.UseTextOptions = true;
      this.gvManuPlan.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gvManuPlan.Appearance.OddRow.BackColor = System.Drawing.Color.White;
      this.gvManuPlan.Appearance.OddRow.Options.UseBackColor = true;
      this.gvManuPlan.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gvManuPlan.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPpNo,
            this.colStatus,
            this.colBatchNum,
            this.colWsNo,
            this.colProductNo,
            this.colProductName,
            this.colIsReport,
            this.colClientCode,
            this.colDuedate,
            this.colPcDate,
            this.colPlanQty2,
            this.colMatQty,
            this.colPlanPqty,
            this.colPlanBqty,
            this.colIsDelay,
            this.colTheta,
            this.colPhi,
            this.colWidth,
            this.colHeight,
            this.colLength,
            this.colOtherAngle,
            this.colOtherSize,
            this.colMemo,
            this.colIsFav,
            this.colOperator});
      this.gvManuPlan.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gvManuPlan.GridControl = this.gcManuPlan;
      this.gvManuPlan.Name = "gvManuPlan";
      this.gvManuPlan.OptionsBehavior.Editable = false;
      this.gvManuPlan.OptionsCustomization.AllowColumnMoving = false;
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
      this.gvManuPlan.OptionsView.ColumnAutoWidth = false;
      this.gvManuPlan.OptionsView.EnableAppearanceEvenRow = true;
      this.gvManuPlan.OptionsView.EnableAppearanceOddRow = true;
      this.gvManuPlan.OptionsView.ShowAutoFilterRow = true;
      this.gvManuPlan.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gvManuPlan.OptionsView.ShowFooter = true;
      this.gvManuPlan.OptionsView.ShowGroupPanel = false;
      this.gvManuPlan.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
      this.gvManuPlan.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvManuPlan_CustomDrawCell);
      this.gvManuPlan.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvManuPlan_FocusedRowChanged);
      this.gvManuPlan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvManuPlan_MouseUp);
      this.gvManuPlan.DoubleClick += new System.EventHandler(this.gvManuPlan_DoubleClick);
      // 
      // colPpNo
      // 
      this.colPpNo.DisplayFormat.FormatString = "TrimSpace";
      this.colPpNo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.colPpNo.FieldName = "PpNo";
      this.colPpNo.Name = "colPpNo";
      this.colPpNo.OptionsColumn.AllowSize = false;
      this.colPpNo.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
      this.colPpNo.SummaryItem.DisplayFormat = "记录条数: {0}";
      this.colPpNo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
      this.colPpNo.Visible = true;
      this.colPpNo.VisibleIndex = 0;
      this.colPpNo.Width = 120;
      // 
      // colStatus
      // 
      this.colStatus.ColumnEdit = this.riicbStatus;
      this.colStatus.FieldName = "Status";
      this.colStatus.Name = "colStatus";
      this.colStatus.OptionsColumn.AllowSize = false;
      this.colStatus.Visible = true;
      this.colStatus.VisibleIndex = 1;
      this.colStatus.Width = 60;
      // 
      // riicbStatus
      // 
      this.riicbStatus.AutoHeight = false;
      this.riicbStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.riicbStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("排产", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("在产", 2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("中止", 3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("完成", 9, 4)});
      this.riicbStatus.Name = "riicbStatus";
      this.riicbStatus.SmallImages = this.imageCollection1;
      // 
      // imageCollection1
      // 
      this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
      this.imageCollection1.Images.SetKeyName(0, "tag_blue.gif");
      this.imageCollection1.Images.SetKeyName(1, "tag_yellow.gif");
      this.imageCollection1.Images.SetKeyName(2, "tag_orange.gif");
      this.imageCollection1.Images.SetKeyName(3, "tag_red.gif");
      this.imageCollection1.Images.SetKeyName(4, "tag_green.gif");
      // 
      // colBatchNum
      // 
      this.colBatchNum.FieldName = "BatchNum";
      this.colBatchNum.Name = "colBatchNum";
      this.colBatchNum.OptionsColumn.AllowSize = false;
      this.colBatchNum.Visible = true;
      this.colBatchNum.VisibleIndex = 2;
      this.colBatchNum.Width = 50;
      // 
      // colWsNo
      // 
      this.colWsNo.DisplayFormat.FormatString = "TrimSpace";
      this.colWsNo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.colWsNo.FieldName = "WsNo";
      this.colWsNo.Name = "colWsNo";
      this.colWsNo.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colWsNo.Visible = true;
      this.colWsNo.VisibleIndex = 3;
      this.colWsNo.Width = 120;
      // 
      // colProductNo
      // 
      this.colProductNo.FieldName = "ProductNo";
      this.colProductNo.Name = "colProductNo";
      this.colProductNo.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colProductNo.Visible = true;
      this.colProductNo.VisibleIndex = 4;
      this.colProductNo.Width = 120;
      // 
      // colProductName
      // 
      this.colProductName.DisplayFormat.FormatString = "TrimSpace";
      this.colProductName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
      this.colProductName.FieldName = "ProductName";
      this.colProductName.Name = "colProductName";
      this.colProductName.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colProductName.Visible = true;
      this.colProductName.VisibleIndex = 5;
      this.colProductName.Width = 90;
      // 
      // colIsReport
      // 
      this.colIsReport.FieldName = "IsReport";
      this.colIsReport.Name = "colIsReport";
      this.colIsReport.OptionsColumn.AllowSize = false;
      this.colIsReport.Width = 60;
      // 
      // colClientCode
      // 
      this.colClientCode.FieldName = "ClientNo";
      this.colClientCode.Name = "colClientCode";
      this.colClientCode.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colClientCode.Visible = true;
      this.colClientCode.VisibleIndex = 6;
      // 
      // colDuedate
      // 
      this.colDuedate.DisplayFormat.FormatString = "yyyy-MM-dd";
      this.colDuedate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.colDuedate.FieldName = "Duedate";
      this.colDuedate.Name = "colDuedate";
      this.colDuedate.OptionsColumn.AllowSize = false;
      this.colDuedate.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
      this.colDuedate.Visible = true;
      this.colDuedate.VisibleIndex = 7;
      // 
      // colPcDate
      // 
      this.colPcDate.DisplayFormat.FormatString = "yyyy-MM-dd";
      this.colPcDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.colPcDate.FieldName = "PcDate";
      this.colPcDate.Name = "colPcDate";
      this.colPcDate.OptionsColumn.AllowSize = false;
      this.colPcDate.OptionsFilter.FilterPopupMode = DevExpress.XtraGrid.Columns.FilterPopupMode.List;
      this.colPcDate.Visible = true;
      this.colPcDate.VisibleIndex = 8;
      // 
      // colPlanQty2
      // 
      this.colPlanQty2.FieldName = "PlanQty";
      this.colPlanQty2.Name = "colPlanQty2";
      this.colPlanQty2.OptionsColumn.AllowSize = false;
      this.colPlanQty2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      this.colPlanQty2.Visible = true;
      this.colPlanQty2.VisibleIndex = 10;
      this.colPlanQty2.Width = 70;
      // 
      // colMatQty
      // 
      this.colMatQty.FieldName = "MatQty";
      this.colMatQty.Name = "colMatQty";
      this.colMatQty.OptionsColumn.AllowSize = false;
      this.colMatQty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      this.colMatQty.Visible = true;
      this.colMatQty.VisibleIndex = 11;
      this.colMatQty.Width = 70;
      // 
      // colPlanPqty
      // 
      this.colPlanPqty.FieldName = "PlanPQty";
      this.colPlanPqty.Name = "colPlanPqty";
      this.colPlanPqty.OptionsColumn.AllowSize = false;
      this.colPlanPqty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      this.colPlanPqty.Visible = true;
      this.colPlanPqty.VisibleIndex = 12;
      this.colPlanPqty.Width = 70;
      // 
      // colPlanBqty
      // 
      this.colPlanBqty.FieldName = "PlanBqty";
      this.colPlanBqty.Name = "colPlanBqty";
      this.colPlanBqty.OptionsColumn.AllowSize = false;
      this.colPlanBqty.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
      this.colPlanBqty.Visible = true;
      this.colPlanBqty.VisibleIndex = 13;
      this.colPlanBqty.Width = 70;
      // 
      // colIsDelay
      // 
      this.colIsDelay.FieldName = "IsDelay";
      this.colIsDelay.Name = "colIsDelay";
      this.colIsDelay.OptionsColumn.AllowSize = false;
      this.colIsDelay.OptionsFilter.AllowFilter = false;
      this.colIsDelay.Visible = true;
      this.colIsDelay.VisibleIndex = 9;
      this.colIsDelay.Width = 40;
      // 
      // colTheta
      // 
      this.colTheta.FieldName = "Theta";
      this.colTheta.Name = "colTheta";
      this.colTheta.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colTheta.Width = 55;
      // 
      // colPhi
      // 
      this.colPhi.FieldName = "Phi";
      this.colPhi.Name = "colPhi";
      this.colPhi.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colPhi.Width = 55;
      // 
      // colWidth
      // 
      this.colWidth.FieldName = "Width";
      this.colWidth.Name = "colWidth";
      this.colWidth.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colWidth.Width = 55;
      // 
      // colHeight
      // 
      this.colHeight.FieldName = "Height";
      this.colHeight.Name = "colHeight";
      this.colHeight.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colHeight.Width = 55;
      // 
      // colLength
      // 
      this.colLength.FieldName = "Length";
      this.colLength.Name = "colLength";
      this.colLength.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colLength.Width = 55;
      // 
      // colOtherAngle
      // 
      this.colOtherAngle.FieldName = "OtherAngle";
      this.colOtherAngle.Name = "colOtherAngle";
      this.colOtherAngle.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colOtherAngle.Width = 120;
      // 
      // colOtherSize
      // 
      this.colOtherSize.FieldName = "OtherSize";
      this.colOtherSize.Name = "colOtherSize";
      this.colOtherSize.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
      this.colOtherSize.Width = 120;
      // 
      // colMemo
      // 
      this.colMemo.FieldName = "Memo";
      this.colMemo.Name = "colMemo";
      this.colMemo.Visible = true;
      this.colMemo.VisibleIndex = 14;
      this.colMemo.Width = 200;
      // 
      // colIsFav
      // 
      this.colIsFav.FieldName = "IsFav";
      this.colIsFav.Name = "colIsFav";
      // 
      // colOperator
      // 
      this.colOperator.FieldName = "Operator";
      this.colOperator.Name = "colOperator";
      this.colOperator.OptionsColumn.AllowSize = false;
      this.colOperator.Visible = true;
      this.colOperator.VisibleIndex = 15;
      // 
      // xtraTabControl1
      // 
      this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
      this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
      this.xtraTabControl1.Name = "xtraTabControl1";
      this.xtraTabControl1.SelectedTabPage = this.xtraTabPage3;
      this.xtraTabControl1.Size = new System.Drawing.Size(998, 411);
      this.xtraTabControl1.TabIndex = 1;
      this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage3,
            this.xtraTabPage2,
            this.xtraTabPage1});
      // 
      // xtraTabPage3
      // 
      this.xtraTabPage3.Controls.Add(this.gcManuDelay);
      this.xtraTabPage3.Name = "xtraTabPage3";
      this.xtraTabPage3.Size = new System.Drawing.Size(991, 381);
      this.xtraTabPage3.Text = "加工延误";
      // 
      // gcManuDelay
      // 
      this.gcManuDelay.DataMember = "ManuDelay";
      this.gcManuDelay.DataSource = this.dataSet1;
      this.gcManuDelay.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gcManuDelay.Location = new System.Drawing.Point(0, 0);
      this.gcManuDelay.MainView = this.gvManuDelay;
      this.gcManuDelay.Name = "gcManuDelay";
      this.gcManuDelay.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1});
      this.gcManuDelay.Size = new System.Drawing.Size(991, 381);
      this.gcManuDelay.TabIndex = 6;
      this.gcManuDelay.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvManuDelay});
      // 
      // gvManuDelay
      // 
      this.gvManuDelay.Appearance.HeaderPanel.Options.UseTextOptions = true;
      this.gvManuDelay.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gvManuDelay.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gvManuDelay.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInceptWcCode,
            this.colInceptWcName,
            this.colPlateNo,
            this.colSendWcName,
            this.colPlanBeginDate,
            this.colPlanEndDate,
            this.colInceptDate,
            this.colGageDate,
            this.colFactDate,
            this.colInceptQty,
            this.colDelayNote,
            this.colIsDelay1,
            this.colIWIsQc});
      this.gvManuDelay.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gvManuDelay.GridControl = this.gcManuDelay;
      this.gvManuDelay.GroupCount = 1;
      this.gvManuDelay.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "PlateNo", this.colPlateNo, "记录条数: {0}")});
      this.gvManuDelay.Name = "gvManuDelay";
      this.gvManuDelay.OptionsBehavior.AutoExpandAllGroups = true;
      this.gvManuDelay.OptionsBehavior.Editable = false;
      this.gvManuDelay.OptionsCustomization.AllowColumnMoving = false;
      this.gvManuDelay.OptionsCustomization.AllowFilter = false;
      this.gvManuDelay.OptionsCustomization.AllowGroup = false;
      this.gvManuDelay.OptionsCustomization.AllowQuickHideColumns = false;
      this.gvManuDelay.OptionsCustomization.AllowSort = false;
      this.gvManuDelay.OptionsNavigation.UseTabKey = false;
      this.gvManuDelay.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gvManuDelay.OptionsSelection.EnableAppearanceHideSelection = false;
      this.gvManuDelay.OptionsView.ColumnAutoWidth = false;
      this.gvManuDelay.OptionsView.ShowAutoFilterRow = true;
      this.gvManuDelay.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gvManuDelay.OptionsView.ShowFooter = true;
      this.gvManuDelay.OptionsView.ShowGroupedColumns = true;
      this.gvManuDelay.OptionsView.ShowGroupPanel = false;
      this.gvManuDelay.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPlateNo, DevExpress.Data.ColumnSortOrder.Ascending)});
      this.gvManuDelay.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvManuDelay_CustomDrawCell);
      // 
      // colInceptWcCode
      // 
      this.colInceptWcCode.FieldName = "InceptWcCode";
      this.colInceptWcCode.Name = "colInceptWcCode";
      // 
      // colInceptWcName
      // 
      this.colInceptWcName.FieldName = "InceptWcName";
      this.colInceptWcName.Name = "colInceptWcName";
      this.colInceptWcName.Visible = true;
      this.colInceptWcName.VisibleIndex = 2;
      this.colInceptWcName.Width = 120;
      // 
      // colPlateNo
      // 
      this.colPlateNo.FieldName = "PlateNo";
      this.colPlateNo.Name = "colPlateNo";
      this.colPlateNo.SummaryItem.DisplayFormat = "记录条数: {0}";
      this.colPlateNo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
      this.colPlateNo.Visible = true;
      this.colPlateNo.VisibleIndex = 0;
      this.colPlateNo.Width = 160;
      // 
      // colSendWcName
      // 
      this.colSendWcName.FieldName = "SendWcName";
      this.colSendWcName.Name = "colSendWcName";
      this.colSendWcName.Visible = true;
      this.colSendWcName.VisibleIndex = 1;
      this.colSendWcName.Width = 120;
      // 
      // colPlanBeginDate
      // 
      this.colPlanBeginDate.FieldName = "PlanBeginDate";
      this.colPlanBeginDate.Name = "colPlanBeginDate";
      this.colPlanBeginDate.Visible = true;
      this.colPlanBeginDate.VisibleIndex = 3;
      // 
      // colPlanEndDate
      // 
      this.colPlanEndDate.FieldName = "PlanEndDate";
      this.colPlanEndDate.Name = "colPlanEndDate";
      this.colPlanEndDate.Visible = true;
      this.colPlanEndDate.VisibleIndex = 4;
      // 
      // colInceptDate
      // 
      this.colInceptDate.FieldName = "InceptDate";
      this.colInceptDate.Name = "colInceptDate";
      this.colInceptDate.Visible = true;
      this.colInceptDate.VisibleIndex = 5;
      // 
      // colGageDate
      // 
      this.colGageDate.FieldName = "GageDate";
      this.colGageDate.Name = "colGageDate";
      this.colGageDate.Visible = true;
      this.colGageDate.VisibleIndex = 7;
      // 
      // colFactDate
      // 
      this.colFactDate.FieldName = "FactDate";
      this.colFactDate.Name = "colFactDate";
      this.colFactDate.Visible = true;
      this.colFactDate.VisibleIndex = 8;
      // 
      // colInceptQty
      // 
      this.colInceptQty.FieldName = "InceptQty";
      this.colInceptQty.Name = "colInceptQty";
      this.colInceptQty.Visible = true;
      this.colInceptQty.VisibleIndex = 6;
      this.colInceptQty.Width = 60;
      // 
      // colDelayNote
      // 
      this.colDelayNote.FieldName = "DelayNote";
      this.colDelayNote.Name = "colDelayNote";
      this.colDelayNote.Visible = true;
      this.colDelayNote.VisibleIndex = 10;
      this.colDelayNote.Width = 160;
      // 
      // colIsDelay1
      // 
      this.colIsDelay1.FieldName = "IsDelay";
      this.colIsDelay1.Name = "colIsDelay1";
      this.colIsDelay1.Visible = true;
      this.colIsDelay1.VisibleIndex = 9;
      this.colIsDelay1.Width = 40;
      // 
      // colIWIsQc
      // 
      this.colIWIsQc.Caption = "gridColumn13";
      this.colIWIsQc.FieldName = "IWIsQc";
      this.colIWIsQc.Name = "colIWIsQc";
      // 
      // repositoryItemImageComboBox1
      // 
      this.repositoryItemImageComboBox1.AutoHeight = false;
      this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("未排", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("排产", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("在产", 2, 2)});
      this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
      // 
      // xtraTabPage2
      // 
      this.xtraTabPage2.Controls.Add(this.gcManuDisplace);
      this.xtraTabPage2.Name = "xtraTabPage2";
      this.xtraTabPage2.Size = new System.Drawing.Size(991, 381);
      this.xtraTabPage2.Text = "加工移转";
      // 
      // gcManuDisplace
      // 
      this.gcManuDisplace.DataMember = "ManuDisplace";
      this.gcManuDisplace.DataSource = this.dataSet1;
      this.gcManuDisplace.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gcManuDisplace.Location = new System.Drawing.Point(0, 0);
      this.gcManuDisplace.MainView = this.gvManuDisplace;
      this.gcManuDisplace.Name = "gcManuDisplace";
      this.gcManuDisplace.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox2});
      this.gcManuDisplace.Size = new System.Drawing.Size(991, 381);
      this.gcManuDisplace.TabIndex = 5;
      this.gcManuDisplace.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvManuDisplace});
      // 
      // gvManuDisplace
      // 
      this.gvManuDisplace.Appearance.HeaderPanel.Options.UseTextOptions = true;
      this.gvManuDisplace.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gvManuDisplace.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gvManuDisplace.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.colIWIsQc2,
            this.colQualQty});
      this.gvManuDisplace.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.gvManuDisplace.GridControl = this.gcManuDisplace;
      this.gvManuDisplace.GroupCount = 1;
      this.gvManuDisplace.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "PlateNo", this.gridColumn3, "记录条数: {0}")});
      this.gvManuDisplace.Name = "gvManuDisplace";
      this.gvManuDisplace.OptionsBehavior.AutoExpandAllGroups = true;
      this.gvManuDisplace.OptionsBehavior.Editable = false;
      this.gvManuDisplace.OptionsCustomization.AllowColumnMoving = false;
      this.gvManuDisplace.OptionsCustomization.AllowFilter = false;
      this.gvManuDisplace.OptionsCustomization.AllowGroup = false;
      this.gvManuDisplace.OptionsCustomization.AllowQuickHideColumns = false;
      this.gvManuDisplace.OptionsCustomization.AllowSort = false;
      this.gvManuDisplace.OptionsNavigation.UseTabKey = false;
      this.gvManuDisplace.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gvManuDisplace.OptionsSelection.EnableAppearanceHideSelection = false;
      this.gvManuDisplace.OptionsView.ColumnAutoWidth = false;
      this.gvManuDisplace.OptionsView.ShowAutoFilterRow = true;
      this.gvManuDisplace.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gvManuDisplace.OptionsView.ShowFooter = true;
      this.gvManuDisplace.OptionsView.ShowGroupedColumns = true;
      this.gvManuDisplace.OptionsView.ShowGroupPanel = false;
      this.gvManuDisplace.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn3, DevExpress.Data.ColumnSortOrder.Ascending)});
      this.gvManuDisplace.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gvManuDisplace_CustomDrawCell);
      // 
      // gridColumn1
      // 
      this.gridColumn1.FieldName = "PpNo";
      this.gridColumn1.Name = "gridColumn1";
      // 
      // gridColumn2
      // 
      this.gridColumn2.FieldName = "RelWcCode";
      this.gridColumn2.Name = "gridColumn2";
      // 
      // gridColumn3
      // 
      this.gridColumn3.Caption = "盘号";
      this.gridColumn3.FieldName = "PlateNo";
      this.gridColumn3.Name = "gridColumn3";
      this.gridColumn3.SummaryItem.DisplayFormat = "记录条数: {0}";
      this.gridColumn3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
      this.gridColumn3.Visible = true;
      this.gridColumn3.VisibleIndex = 0;
      this.gridColumn3.Width = 160;
      // 
      // gridColumn4
      // 
      this.gridColumn4.Caption = "移转单号";
      this.gridColumn4.FieldName = "MdNo";
      this.gridColumn4.Name = "gridColumn4";
      this.gridColumn4.Visible = true;
      this.gridColumn4.VisibleIndex = 1;
      this.gridColumn4.Width = 120;
      // 
      // gridColumn5
      // 
      this.gridColumn5.Caption = "转出中心";
      this.gridColumn5.FieldName = "SendWcName";
      this.gridColumn5.Name = "gridColumn5";
      this.gridColumn5.Visible = true;
      this.gridColumn5.VisibleIndex = 3;
      this.gridColumn5.Width = 120;
      // 
      // gridColumn6
      // 
      this.gridColumn6.Caption = "转出日期";
      this.gridColumn6.FieldName = "SendDate";
      this.gridColumn6.Name = "gridColumn6";
      this.gridColumn6.OptionsColumn.AllowSize = false;
      this.gridColumn6.Visible = true;
      this.gridColumn6.VisibleIndex = 4;
      // 
      // gridColumn7
      // 
      this.gridColumn7.Caption = "转出数量";
      this.gridColumn7.FieldName = "SendQty";
      this.gridColumn7.Name = "gridColumn7";
      this.gridColumn7.OptionsColumn.AllowSize = false;
      this.gridColumn7.Visible = true;
      this.gridColumn7.VisibleIndex = 5;
      this.gridColumn7.Width = 70;
      // 
      // gridColumn8
      // 
      this.gridColumn8.Caption = "接收中心";
      this.gridColumn8.FieldName = "InceptWcName";
      this.gridColumn8.Name = "gridColumn8";
      this.gridColumn8.OptionsColumn.AllowSize = false;
      this.gridColumn8.Visible = true;
      this.gridColumn8.VisibleIndex = 7;
      this.gridColumn8.Width = 120;
      // 
      // gridColumn9
      // 
      this.gridColumn9.Caption = "接收日期";
      this.gridColumn9.FieldName = "InceptDate";
      this.gridColumn9.Name = "gridColumn9";
      this.gridColumn9.OptionsColumn.AllowSize = false;
      this.gridColumn9.Visible = true;
      this.gridColumn9.VisibleIndex = 8;
      // 
      // gridColumn10
      // 
      this.gridColumn10.Caption = "接收数量";
      this.gridColumn10.FieldName = "InceptQty";
      this.gridColumn10.Name = "gridColumn10";
      this.gridColumn10.OptionsColumn.AllowSize = false;
      this.gridColumn10.Visible = true;
      this.gridColumn10.VisibleIndex = 9;
      this.gridColumn10.Width = 70;
      // 
      // gridColumn11
      // 
      this.gridColumn11.Caption = "确认";
      this.gridColumn11.FieldName = "IsConfirm";
      this.gridColumn11.Name = "gridColumn11";
      this.gridColumn11.OptionsColumn.AllowSize = false;
      this.gridColumn11.Visible = true;
      this.gridColumn11.VisibleIndex = 6;
      this.gridColumn11.Width = 40;
      // 
      // gridColumn12
      // 
      this.gridColumn12.Caption = "完工";
      this.gridColumn12.FieldName = "IsComp";
      this.gridColumn12.Name = "gridColumn12";
      this.gridColumn12.OptionsColumn.AllowSize = false;
      this.gridColumn12.Visible = true;
      this.gridColumn12.VisibleIndex = 2;
      this.gridColumn12.Width = 40;
      // 
      // colIWIsQc2
      // 
      this.colIWIsQc2.Caption = "gridColumn13";
      this.colIWIsQc2.FieldName = "IWIsQc";
      this.colIWIsQc2.Name = "colIWIsQc2";
      // 
      // repositoryItemImageComboBox2
      // 
      this.repositoryItemImageComboBox2.AutoHeight = false;
      this.repositoryItemImageComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemImageComboBox2.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("未排", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("排产", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("在产", 2, 2)});
      this.repositoryItemImageComboBox2.Name = "repositoryItemImageComboBox2";
      // 
      // xtraTabPage1
      // 
      this.xtraTabPage1.Controls.Add(this.gcManuSchedule);
      this.xtraTabPage1.Name = "xtraTabPage1";
      this.xtraTabPage1.Size = new System.Drawing.Size(991, 381);
      this.xtraTabPage1.Text = "生产排程";
      // 
      // dataColumn67
      // 
      this.dataColumn67.Caption = "合格量";
      this.dataColumn67.ColumnName = "QualQty";
      this.dataColumn67.DataType = typeof(float);
      // 
      // colQualQty
      // 
      this.colQualQty.FieldName = "QualQty";
      this.colQualQty.Name = "colQualQty";
      this.colQualQty.OptionsColumn.AllowSize = false;
      this.colQualQty.Visible = true;
      this.colQualQty.VisibleIndex = 10;
      this.colQualQty.Width = 70;
      // 
      // PlanTrace
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1016, 741);
      this.Controls.Add(this.panelControl1);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "PlanTrace";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "计划追踪";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlanTrace_FormClosing);
      this.Load += new System.EventHandler(this.PlanTrace_Load);
      ((System.ComponentModel.ISupportInitialize)(this.gcManuSchedule)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtManuPlan)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtManuSchedule)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtManuDisplace)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dtManuDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvManuSchedule)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ricceWsStrings)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
      this.splitContainerControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gcManuPlan)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvManuPlan)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.riicbStatus)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
      this.xtraTabControl1.ResumeLayout(false);
      this.xtraTabPage3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gcManuDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvManuDelay)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
      this.xtraTabPage2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gcManuDisplace)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gvManuDisplace)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox2)).EndInit();
      this.xtraTabPage1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarLargeButtonItem lbiFind;
    private DevExpress.XtraBars.PopupMenu popupMenu1;
    private DevExpress.XtraBars.BarButtonItem bbiUncompleted;
    private DevExpress.XtraBars.BarButtonItem bbiFavorite;
    private DevExpress.XtraBars.BarButtonItem bbiCompleted;
    private DevExpress.XtraBars.BarLargeButtonItem lbiExit;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarButtonItem bbiAddFavitor;
    private DevExpress.XtraBars.BarButtonItem bbiRemoveFavitor;
    private DevExpress.XtraBars.PopupMenu popupMenu2;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private DevExpress.XtraEditors.GroupControl groupControl1;
    private System.Data.DataSet dataSet1;
    private System.Data.DataTable dtManuPlan;
    private System.Data.DataColumn dataColumn1;
    private System.Data.DataColumn dataColumn2;
    private System.Data.DataColumn dataColumn3;
    private System.Data.DataColumn dataColumn6;
    private System.Data.DataColumn dataColumn7;
    private System.Data.DataColumn dataColumn8;
    private System.Data.DataColumn dataColumn9;
    private System.Data.DataColumn dataColumn10;
    private System.Data.DataColumn dataColumn11;
    private System.Data.DataColumn dataColumn12;
    private System.Data.DataColumn dataColumn13;
    private System.Data.DataColumn dataColumn21;
    private System.Data.DataColumn dataColumn15;
    private System.Data.DataColumn dataColumn20;
    private System.Data.DataColumn dataColumn28;
    private System.Data.DataColumn dataColumn37;
    private System.Data.DataColumn dataColumn38;
    private System.Data.DataColumn dataColumn18;
    private System.Data.DataColumn dataColumn19;
    private System.Data.DataColumn dataColumn42;
    private System.Data.DataColumn dataColumn43;
    private System.Data.DataTable dtManuSchedule;
    private System.Data.DataColumn dataColumn30;
    private System.Data.DataColumn dataColumn31;
    private System.Data.DataColumn dataColumn32;
    private System.Data.DataColumn dataColumn33;
    private System.Data.DataColumn dataColumn34;
    private System.Data.DataColumn dataColumn35;
    private System.Data.DataColumn dataColumn17;
    private DevExpress.XtraGrid.GridControl gcManuPlan;
    private DevExpress.XtraGrid.Views.Grid.GridView gvManuPlan;
    private DevExpress.XtraGrid.Columns.GridColumn colPpNo;
    private DevExpress.XtraGrid.Columns.GridColumn colStatus;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbStatus;
    private DevExpress.XtraGrid.Columns.GridColumn colBatchNum;
    private DevExpress.XtraGrid.Columns.GridColumn colWsNo;
    private DevExpress.XtraGrid.Columns.GridColumn colProductName;
    private DevExpress.XtraGrid.Columns.GridColumn colIsReport;
    private DevExpress.XtraGrid.Columns.GridColumn colClientCode;
    private DevExpress.XtraGrid.Columns.GridColumn colDuedate;
    private DevExpress.XtraGrid.Columns.GridColumn colPlanQty2;
    private DevExpress.XtraGrid.Columns.GridColumn colMatQty;
    private DevExpress.XtraGrid.Columns.GridColumn colPlanPqty;
    private DevExpress.XtraGrid.Columns.GridColumn colPlanBqty;
    private DevExpress.XtraGrid.Columns.GridColumn colPcDate;
    private DevExpress.XtraGrid.Columns.GridColumn colTheta;
    private DevExpress.XtraGrid.Columns.GridColumn colPhi;
    private DevExpress.XtraGrid.Columns.GridColumn colWidth;
    private DevExpress.XtraGrid.Columns.GridColumn colHeight;
    private DevExpress.XtraGrid.Columns.GridColumn colLength;
    private DevExpress.XtraGrid.Columns.GridColumn colOtherAngle;
    private DevExpress.XtraGrid.Columns.GridColumn colOtherSize;
    private DevExpress.XtraGrid.Columns.GridColumn colMemo;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DevExpress.XtraGrid.GridControl gcManuSchedule;
    private DevExpress.XtraGrid.Views.Grid.GridView gvManuSchedule;
    private DevExpress.XtraGrid.Columns.GridColumn colPpNo1;
    private DevExpress.XtraGrid.Columns.GridColumn colWcCode;
    private DevExpress.XtraGrid.Columns.GridColumn colWcName;
    private DevExpress.XtraGrid.Columns.GridColumn colBeginDate;
    private DevExpress.XtraGrid.Columns.GridColumn colEndDate;
    private DevExpress.XtraGrid.Columns.GridColumn colManuHour;
    private DevExpress.XtraGrid.Columns.GridColumn colManuCycle;
    private DevExpress.XtraGrid.Columns.GridColumn colIsQc;
    private System.Data.DataColumn dataColumn44;
    private System.Data.DataTable dtManuDisplace;
    private System.Data.DataColumn dataColumn4;
    private System.Data.DataColumn dataColumn5;
    private System.Data.DataColumn dataColumn14;
    private System.Data.DataColumn dataColumn16;
    private System.Data.DataColumn dataColumn23;
    private System.Data.DataColumn dataColumn24;
    private System.Data.DataColumn dataColumn25;
    private System.Data.DataColumn dataColumn26;
    private System.Data.DataColumn dataColumn27;
    private System.Data.DataColumn dataColumn29;
    private System.Data.DataColumn dataColumn39;
    private System.Data.DataColumn dataColumn40;
    private System.Data.DataColumn dataColumn41;
    private System.Data.DataColumn dataColumn45;
    private DevExpress.XtraGrid.Columns.GridColumn colIsFav;
    private DevExpress.XtraGrid.Columns.GridColumn colManuDays;
    private DevExpress.XtraGrid.Columns.GridColumn colNote;
    private System.Data.DataColumn dataColumn46;
    private DevExpress.XtraGrid.Columns.GridColumn colIsDelay;
    private System.Data.DataColumn dataColumn22;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.XtraGrid.GridControl gcManuDisplace;
    private DevExpress.XtraGrid.Views.Grid.GridView gvManuDisplace;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox2;
    private System.Data.DataColumn dataColumn36;
    private System.Data.DataColumn dataColumn47;
    private System.Data.DataColumn dataColumn48;
    private DevExpress.XtraGrid.Columns.GridColumn colCaCaName;
    private DevExpress.XtraGrid.Columns.GridColumn colWorkCycle;
    private DevExpress.XtraGrid.Columns.GridColumn colWsStrings;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit ricceWsStrings;
    private System.Data.DataColumn dataColumn49;
    private DevExpress.XtraGrid.Columns.GridColumn colProductNo;
    private System.Data.DataTable dtManuDelay;
    private System.Data.DataColumn dataColumn51;
    private System.Data.DataColumn dataColumn52;
    private System.Data.DataColumn dataColumn53;
    private System.Data.DataColumn dataColumn54;
    private System.Data.DataColumn dataColumn55;
    private System.Data.DataColumn dataColumn56;
    private System.Data.DataColumn dataColumn57;
    private System.Data.DataColumn dataColumn58;
    private System.Data.DataColumn dataColumn59;
    private System.Data.DataColumn dataColumn60;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
    private DevExpress.XtraGrid.GridControl gcManuDelay;
    private DevExpress.XtraGrid.Views.Grid.GridView gvManuDelay;
    private DevExpress.XtraGrid.Columns.GridColumn colInceptWcCode;
    private DevExpress.XtraGrid.Columns.GridColumn colInceptWcName;
    private DevExpress.XtraGrid.Columns.GridColumn colPlateNo;
    private DevExpress.XtraGrid.Columns.GridColumn colPlanBeginDate;
    private DevExpress.XtraGrid.Columns.GridColumn colPlanEndDate;
    private DevExpress.XtraGrid.Columns.GridColumn colInceptDate;
    private DevExpress.XtraGrid.Columns.GridColumn colGageDate;
    private DevExpress.XtraGrid.Columns.GridColumn colFactDate;
    private DevExpress.XtraGrid.Columns.GridColumn colInceptQty;
    private DevExpress.XtraGrid.Columns.GridColumn colDelayNote;
    private DevExpress.XtraGrid.Columns.GridColumn colIsDelay1;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
    private System.Data.DataColumn dataColumn61;
    private System.Data.DataColumn dataColumn50;
    private System.Data.DataColumn dataColumn62;
    private DevExpress.XtraGrid.Columns.GridColumn colSendWcName;
    private System.Data.DataColumn dataColumn63;
    private System.Data.DataColumn dataColumn64;
    private System.Data.DataColumn dataColumn65;
    private DevExpress.XtraGrid.Columns.GridColumn colIWIsQc;
    private DevExpress.XtraGrid.Columns.GridColumn colIWIsQc2;
    private System.Data.DataColumn dataColumn66;
    private DevExpress.XtraGrid.Columns.GridColumn colOperator;
    private System.Data.DataColumn dataColumn67;
    private DevExpress.XtraGrid.Columns.GridColumn colQualQty;
  }
}
