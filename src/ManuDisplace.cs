/*
 * Runs a DevExpress form for moving production plates between work centres. One tab lists plates
 * that can be sent out, filled by the stored procedure sp_MovableBreakPlate. The other tab lists
 * transfers from the user's work centres that are not yet confirmed, so they can still be undone.
 * On load it checks permissions, finds out whether the user has a Features=6 work centre, loads
 * the work-centre lookup and fills both tables. Toolbar clicks go through barManager1_ItemClick to
 * RefreshData, PlateOut or PlateBack. Each write method validates the selected rows first, builds
 * one SQL batch, runs it with SqlHelper.ExecuteSqlTran and then triggers a refresh.
 */
namespace ManuManage
{
    using DevExpress.Data;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using LfsDevComponents;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class ManuDisplace : XtraForm
    {
        private BarManager barManager1;
        private Bar bar1;
        private BarLargeButtonItem lbiRefresh;
        private BarLargeButtonItem lbiExit;
        private BarAndDockingController barAndDockingController1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarLargeButtonItem lbiMoveOut;
        private BarLargeButtonItem lbiUndo;
        private PanelControl panelControl1;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private DataSet dataSet1;
        private DataTable dtManuDisplace;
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
        private CheckEdit chkIsCompleted;
        private GridControl gcManuDisplace;
        private GridView gvManuDisplace;
        private GridColumn colIsSel;
        private GridColumn colPlateNo;
        private GridColumn colPpNo;
        private GridColumn colIsComp;
        private GridColumn colSWcCode;
        private GridColumn colSendDate;
        private GridColumn colSendQty;
        private GridColumn colMemo;
        private GridColumn colIWcCode;
        private GridColumn colIsPlan;
        private RepositoryItemSpinEdit riseQty;
        private GridControl gcManuRelinquish;
        private GridView gvManuRelinquish;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private RepositoryItemLookUpEdit rileWcCode;
        private DataColumn dataColumn11;
        private DataTable dtManuRelinquish;
        private DataColumn dataColumn12;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataColumn dataColumn16;
        private DataColumn dataColumn17;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataColumn dataColumn20;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private DataColumn dataColumn23;
        private DataColumn dataColumn24;
        private DataColumn dataColumn25;
        private DataColumn dataColumn26;
        private IContainer components = null;
        private RepositoryItemDateEdit ridtDateTime;
        private XtraTabPage xtraTabPage2;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private DataColumn dataColumn27;
        private GridColumn gridColumn13;
        // 前面已盘转出无此权限
        private bool hasPlanPopedom = false;
        // 是否允许浏览
        private bool allowBrowse = false;
        // 是否允许修改(新加、修改、删除均属修改范畴)
        private bool allowEdit = false;

        /// <summary>
        /// Disposes the designer's components container, which owns the bar manager and the docking
        /// controller, only when called with disposing true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two DataTables inside dataSet1 that the grids bind to by DataMember
        /// ("ManuDisplace" and "ManuRelinquish"). RefreshData fills these same instances by ref.
        /// The column names here are the names that the grid columns, the handlers and the SQL
        /// aliases in RefreshData refer to, so renaming one means renaming all of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ManuDisplace));
            this.barManager1 = new BarManager(this.components);
            this.bar1 = new Bar();
            this.lbiRefresh = new BarLargeButtonItem();
            this.lbiMoveOut = new BarLargeButtonItem();
            this.lbiUndo = new BarLargeButtonItem();
            this.lbiExit = new BarLargeButtonItem();
            this.barAndDockingController1 = new BarAndDockingController(this.components);
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.panelControl1 = new PanelControl();
            this.xtraTabControl1 = new XtraTabControl();
            this.xtraTabPage1 = new XtraTabPage();
            this.gcManuDisplace = new GridControl();
            this.dataSet1 = new DataSet();
            this.dtManuDisplace = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.dataColumn2 = new DataColumn();
            this.dataColumn3 = new DataColumn();
            this.dataColumn4 = new DataColumn();
            this.dataColumn5 = new DataColumn();
            this.dataColumn6 = new DataColumn();
            this.dataColumn7 = new DataColumn();
            this.dataColumn8 = new DataColumn();
            this.dataColumn9 = new DataColumn();
            this.dataColumn10 = new DataColumn();
            this.dataColumn11 = new DataColumn();
            this.dataColumn23 = new DataColumn();
            this.dataColumn24 = new DataColumn();
            this.dataColumn25 = new DataColumn();
            this.dataColumn26 = new DataColumn();
            this.dtManuRelinquish = new DataTable();
            this.dataColumn12 = new DataColumn();
            this.dataColumn13 = new DataColumn();
            this.dataColumn14 = new DataColumn();
            this.dataColumn15 = new DataColumn();
            this.dataColumn16 = new DataColumn();
            this.dataColumn17 = new DataColumn();
            this.dataColumn18 = new DataColumn();
            this.dataColumn19 = new DataColumn();
            this.dataColumn20 = new DataColumn();
            this.dataColumn21 = new DataColumn();
            this.dataColumn22 = new DataColumn();
            this.dataColumn27 = new DataColumn();
            this.gvManuDisplace = new GridView();
            this.colIsSel = new GridColumn();
            this.colPlateNo = new GridColumn();
            this.colPpNo = new GridColumn();
            this.colIsComp = new GridColumn();
            this.colSWcCode = new GridColumn();
            this.rileWcCode = new RepositoryItemLookUpEdit();
            this.colIWcCode = new GridColumn();
            this.colSendDate = new GridColumn();
            this.ridtDateTime = new RepositoryItemDateEdit();
            this.colSendQty = new GridColumn();
            this.riseQty = new RepositoryItemSpinEdit();
            this.colMemo = new GridColumn();
            this.colIsPlan = new GridColumn();
            this.gridColumn12 = new GridColumn();
            this.xtraTabPage2 = new XtraTabPage();
            this.gcManuRelinquish = new GridControl();
            this.gvManuRelinquish = new GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.gridColumn9 = new GridColumn();
            this.gridColumn10 = new GridColumn();
            this.gridColumn11 = new GridColumn();
            this.gridColumn13 = new GridColumn();
            this.chkIsCompleted = new CheckEdit();
            ((ISupportInitialize)(this.barManager1)).BeginInit();
            ((ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((ISupportInitialize)(this.gcManuDisplace)).BeginInit();
            ((ISupportInitialize)(this.dataSet1)).BeginInit();
            ((ISupportInitialize)(this.dtManuDisplace)).BeginInit();
            ((ISupportInitialize)(this.dtManuRelinquish)).BeginInit();
            ((ISupportInitialize)(this.gvManuDisplace)).BeginInit();
            ((ISupportInitialize)(this.rileWcCode)).BeginInit();
            ((ISupportInitialize)(this.ridtDateTime)).BeginInit();
            ((ISupportInitialize)(this.ridtDateTime.VistaTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.riseQty)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((ISupportInitialize)(this.gcManuRelinquish)).BeginInit();
            ((ISupportInitialize)(this.gvManuRelinquish)).BeginInit();
            ((ISupportInitialize)(this.chkIsCompleted.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new Bar[] {
            this.bar1});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] {
            this.lbiRefresh,
            this.lbiExit,
            this.lbiMoveOut,
            this.lbiUndo});
            this.barManager1.MaxItemId = 6;
            this.barManager1.ItemClick += new ItemClickEventHandler(this.barManager1_ItemClick);
            // 
            // bar1
            // 
            this.bar1.BarItemHorzIndent = 4;
            this.bar1.BarItemVertIndent = 2;
            this.bar1.BarName = "Tools";
            this.bar1.CanDockStyle = BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.lbiRefresh, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.lbiMoveOut, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph),
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.lbiUndo, BarItemPaintStyle.CaptionGlyph),
            new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.lbiExit, "", true, true, true, 0, null, BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // lbiRefresh
            // 
            this.lbiRefresh.Caption = "刷新";
            this.lbiRefresh.Glyph = ((Image)(resources.GetObject("lbiRefresh.Glyph")));
            this.lbiRefresh.Hint = "刷新数据";
            this.lbiRefresh.Id = 0;
            this.lbiRefresh.ItemShortcut = new BarShortcut(Keys.F5);
            this.lbiRefresh.Name = "lbiRefresh";
            // 
            // lbiMoveOut
            // 
            this.lbiMoveOut.Caption = "转出";
            this.lbiMoveOut.Glyph = Resource.Redo16;
            this.lbiMoveOut.Hint = "转出已在手盘";
            this.lbiMoveOut.Id = 4;
            this.lbiMoveOut.Name = "lbiMoveOut";
            // 
            // lbiUndo
            // 
            this.lbiUndo.Caption = "撤回";
            this.lbiUndo.Enabled = false;
            this.lbiUndo.Glyph = Resource.Undo16;
            this.lbiUndo.Hint = "撤回未接收盘";
            this.lbiUndo.Id = 5;
            this.lbiUndo.Name = "lbiUndo";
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
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlTop.Location = new Point(0, 0);
            this.barDockControlTop.Size = new Size(693, 41);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlBottom.Location = new Point(0, 397);
            this.barDockControlBottom.Size = new Size(693, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlLeft.Location = new Point(0, 41);
            this.barDockControlLeft.Size = new Size(0, 356);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barDockControlRight.Location = new Point(693, 41);
            this.barDockControlRight.Size = new Size(0, 356);
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 41);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(9);
            this.panelControl1.Size = new Size(693, 356);
            this.panelControl1.TabIndex = 4;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Location = new Point(9, 9);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new Size(675, 338);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.SelectedPageChanged += new TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gcManuDisplace);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Padding = new Padding(2);
            this.xtraTabPage1.Size = new Size(668, 308);
            this.xtraTabPage1.Text = "可转出盘";
            // 
            // gcManuDisplace
            // 
            this.gcManuDisplace.DataMember = "ManuDisplace";
            this.gcManuDisplace.DataSource = this.dataSet1;
            this.gcManuDisplace.Dock = DockStyle.Fill;
            this.gcManuDisplace.Location = new Point(2, 2);
            this.gcManuDisplace.MainView = this.gvManuDisplace;
            this.gcManuDisplace.Name = "gcManuDisplace";
            this.gcManuDisplace.RepositoryItems.AddRange(new RepositoryItem[] {
            this.riseQty,
            this.rileWcCode,
            this.ridtDateTime});
            this.gcManuDisplace.Size = new Size(664, 304);
            this.gcManuDisplace.TabIndex = 4;
            this.gcManuDisplace.ViewCollection.AddRange(new BaseView[] {
            this.gvManuDisplace});
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new DataTable[] {
            this.dtManuDisplace,
            this.dtManuRelinquish});
            // 
            // dtManuDisplace
            // 
            this.dtManuDisplace.Columns.AddRange(new DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26});
            this.dtManuDisplace.TableName = "ManuDisplace";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "选择";
            this.dataColumn1.ColumnName = "IsSel";
            this.dataColumn1.DataType = typeof(bool);
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "盘号";
            this.dataColumn2.ColumnName = "PlateNo";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "计划单号";
            this.dataColumn3.ColumnName = "PpNo";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "完工";
            this.dataColumn4.ColumnName = "IsComp";
            this.dataColumn4.DataType = typeof(bool);
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "转出工作中心";
            this.dataColumn5.ColumnName = "SWcCode";
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "转出日期";
            this.dataColumn6.ColumnName = "SendDate";
            this.dataColumn6.DataType = typeof(DateTime);
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "转出数量";
            this.dataColumn7.ColumnName = "SendQty";
            this.dataColumn7.DataType = typeof(decimal);
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "移转备注";
            this.dataColumn8.ColumnName = "Memo";
            // 
            // dataColumn9
            // 
            this.dataColumn9.Caption = "接收工作中心";
            this.dataColumn9.ColumnName = "IWcCode";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "IsPlan";
            this.dataColumn10.DataType = typeof(bool);
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "SchId";
            this.dataColumn11.DataType = typeof(int);
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "PrevSchId";
            this.dataColumn23.DataType = typeof(int);
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "NextSchId";
            this.dataColumn24.DataType = typeof(int);
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "NextWcCode";
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "PrevIsComp";
            this.dataColumn26.DataType = typeof(bool);
            // 
            // dtManuRelinquish
            // 
            this.dtManuRelinquish.Columns.AddRange(new DataColumn[] {
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn27});
            this.dtManuRelinquish.TableName = "ManuRelinquish";
            // 
            // dataColumn12
            // 
            this.dataColumn12.Caption = "选择";
            this.dataColumn12.ColumnName = "IsSel";
            this.dataColumn12.DataType = typeof(bool);
            // 
            // dataColumn13
            // 
            this.dataColumn13.Caption = "盘号";
            this.dataColumn13.ColumnName = "PlateNo";
            // 
            // dataColumn14
            // 
            this.dataColumn14.Caption = "计划单号";
            this.dataColumn14.ColumnName = "PpNo";
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "转出工作中心";
            this.dataColumn15.ColumnName = "SWcCode";
            // 
            // dataColumn16
            // 
            this.dataColumn16.Caption = "转出日期";
            this.dataColumn16.ColumnName = "SendDate";
            this.dataColumn16.DataType = typeof(DateTime);
            // 
            // dataColumn17
            // 
            this.dataColumn17.Caption = "转出数量";
            this.dataColumn17.ColumnName = "SendQty";
            this.dataColumn17.DataType = typeof(decimal);
            // 
            // dataColumn18
            // 
            this.dataColumn18.Caption = "移转备注";
            this.dataColumn18.ColumnName = "Memo";
            // 
            // dataColumn19
            // 
            this.dataColumn19.Caption = "接收工作中心";
            this.dataColumn19.ColumnName = "IWcCode";
            // 
            // dataColumn20
            // 
            this.dataColumn20.Caption = "完工";
            this.dataColumn20.ColumnName = "IsComp";
            this.dataColumn20.DataType = typeof(bool);
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "MdNo";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "MgId";
            this.dataColumn22.DataType = typeof(int);
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "IsPlan";
            this.dataColumn27.DataType = typeof(bool);
            // 
            // gvManuDisplace
            // 
            this.gvManuDisplace.Appearance.EvenRow.BackColor = Color.LightYellow;
            this.gvManuDisplace.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvManuDisplace.Appearance.FocusedCell.BackColor = SystemColors.Info;
            this.gvManuDisplace.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvManuDisplace.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvManuDisplace.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.gvManuDisplace.Appearance.OddRow.BackColor = Color.White;
            this.gvManuDisplace.Appearance.OddRow.Options.UseBackColor = true;
            this.gvManuDisplace.Columns.AddRange(new GridColumn[] {
            this.colIsSel,
            this.colPlateNo,
            this.colPpNo,
            this.colIsComp,
            this.colSWcCode,
            this.colIWcCode,
            this.colSendDate,
            this.colSendQty,
            this.colMemo,
            this.colIsPlan,
            this.gridColumn12});
            this.gvManuDisplace.GridControl = this.gcManuDisplace;
            this.gvManuDisplace.GroupSummary.AddRange(new GridSummaryItem[] {
            new GridGroupSummaryItem(SummaryItemType.Count, "PlateNo", this.colPlateNo, "记录条数: {0}")});
            this.gvManuDisplace.Name = "gvManuDisplace";
            this.gvManuDisplace.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvManuDisplace.OptionsCustomization.AllowColumnMoving = false;
            this.gvManuDisplace.OptionsCustomization.AllowGroup = false;
            this.gvManuDisplace.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvManuDisplace.OptionsCustomization.AllowSort = false;
            this.gvManuDisplace.OptionsMenu.EnableColumnMenu = false;
            this.gvManuDisplace.OptionsMenu.EnableFooterMenu = false;
            this.gvManuDisplace.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvManuDisplace.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvManuDisplace.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvManuDisplace.OptionsNavigation.UseTabKey = false;
            this.gvManuDisplace.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvManuDisplace.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvManuDisplace.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvManuDisplace.OptionsView.ColumnAutoWidth = false;
            this.gvManuDisplace.OptionsView.ShowAutoFilterRow = true;
            this.gvManuDisplace.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.gvManuDisplace.OptionsView.ShowFooter = true;
            this.gvManuDisplace.OptionsView.ShowGroupPanel = false;
            this.gvManuDisplace.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
            this.gvManuDisplace.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gvManuDisplace_CustomDrawCell);
            this.gvManuDisplace.ShowingEditor += new CancelEventHandler(this.gvManuDisplace_ShowingEditor);
            this.gvManuDisplace.CellValueChanged += new CellValueChangedEventHandler(this.gvManuDisplace_CellValueChanged);
            this.gvManuDisplace.CellValueChanging += new CellValueChangedEventHandler(this.gvManuDisplace_CellValueChanging);
            // 
            // colIsSel
            // 
            this.colIsSel.FieldName = "IsSel";
            this.colIsSel.Name = "colIsSel";
            this.colIsSel.Visible = true;
            this.colIsSel.VisibleIndex = 0;
            this.colIsSel.Width = 45;
            // 
            // colPlateNo
            // 
            this.colPlateNo.FieldName = "PlateNo";
            this.colPlateNo.Name = "colPlateNo";
            this.colPlateNo.OptionsColumn.AllowEdit = false;
            this.colPlateNo.OptionsColumn.ReadOnly = true;
            this.colPlateNo.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colPlateNo.SummaryItem.DisplayFormat = "记录条数: {0}";
            this.colPlateNo.SummaryItem.SummaryType = SummaryItemType.Count;
            this.colPlateNo.Visible = true;
            this.colPlateNo.VisibleIndex = 1;
            this.colPlateNo.Width = 160;
            // 
            // colPpNo
            // 
            this.colPpNo.FieldName = "PpNo";
            this.colPpNo.Name = "colPpNo";
            this.colPpNo.OptionsColumn.AllowEdit = false;
            this.colPpNo.OptionsColumn.ReadOnly = true;
            this.colPpNo.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colPpNo.Visible = true;
            this.colPpNo.VisibleIndex = 2;
            this.colPpNo.Width = 120;
            // 
            // colIsComp
            // 
            this.colIsComp.FieldName = "IsComp";
            this.colIsComp.Name = "colIsComp";
            this.colIsComp.Visible = true;
            this.colIsComp.VisibleIndex = 3;
            this.colIsComp.Width = 45;
            // 
            // colSWcCode
            // 
            this.colSWcCode.ColumnEdit = this.rileWcCode;
            this.colSWcCode.FieldName = "SWcCode";
            this.colSWcCode.Name = "colSWcCode";
            this.colSWcCode.OptionsColumn.AllowEdit = false;
            this.colSWcCode.OptionsColumn.ReadOnly = true;
            this.colSWcCode.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colSWcCode.Visible = true;
            this.colSWcCode.VisibleIndex = 4;
            this.colSWcCode.Width = 120;
            // 
            // rileWcCode
            // 
            this.rileWcCode.AutoHeight = false;
            this.rileWcCode.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.rileWcCode.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("WcCode", "Name1", 20, FormatType.None, "", false, HorzAlignment.Default),
            new LookUpColumnInfo("WcName", "Name2")});
            this.rileWcCode.DisplayMember = "WcName";
            this.rileWcCode.Name = "rileWcCode";
            this.rileWcCode.NullText = "";
            this.rileWcCode.ShowFooter = false;
            this.rileWcCode.ShowHeader = false;
            this.rileWcCode.ValueMember = "WcCode";
            // 
            // colIWcCode
            // 
            this.colIWcCode.ColumnEdit = this.rileWcCode;
            this.colIWcCode.FieldName = "IWcCode";
            this.colIWcCode.Name = "colIWcCode";
            this.colIWcCode.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colIWcCode.Visible = true;
            this.colIWcCode.VisibleIndex = 5;
            this.colIWcCode.Width = 120;
            // 
            // colSendDate
            // 
            this.colSendDate.ColumnEdit = this.ridtDateTime;
            this.colSendDate.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.colSendDate.DisplayFormat.FormatType = FormatType.Custom;
            this.colSendDate.FieldName = "SendDate";
            this.colSendDate.Name = "colSendDate";
            this.colSendDate.Width = 120;
            // 
            // ridtDateTime
            // 
            this.ridtDateTime.AutoHeight = false;
            this.ridtDateTime.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.ridtDateTime.DisplayFormat.FormatString = "g";
            this.ridtDateTime.DisplayFormat.FormatType = FormatType.DateTime;
            this.ridtDateTime.EditFormat.FormatString = "g";
            this.ridtDateTime.EditFormat.FormatType = FormatType.DateTime;
            this.ridtDateTime.Name = "ridtDateTime";
            this.ridtDateTime.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            // 
            // colSendQty
            // 
            this.colSendQty.ColumnEdit = this.riseQty;
            this.colSendQty.FieldName = "SendQty";
            this.colSendQty.Name = "colSendQty";
            this.colSendQty.Visible = true;
            this.colSendQty.VisibleIndex = 6;
            // 
            // riseQty
            // 
            this.riseQty.AllowNullInput = DefaultBoolean.False;
            this.riseQty.AutoHeight = false;
            this.riseQty.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.riseQty.DisplayFormat.FormatString = "#0.####";
            this.riseQty.DisplayFormat.FormatType = FormatType.Numeric;
            this.riseQty.MaxLength = 11;
            this.riseQty.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.riseQty.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.riseQty.Name = "riseQty";
            // 
            // colMemo
            // 
            this.colMemo.FieldName = "Memo";
            this.colMemo.Name = "colMemo";
            this.colMemo.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.colMemo.Visible = true;
            this.colMemo.VisibleIndex = 7;
            this.colMemo.Width = 242;
            // 
            // colIsPlan
            // 
            this.colIsPlan.FieldName = "IsPlan";
            this.colIsPlan.Name = "colIsPlan";
            // 
            // gridColumn12
            // 
            this.gridColumn12.FieldName = "SchId";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gcManuRelinquish);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Padding = new Padding(2);
            this.xtraTabPage2.Size = new Size(668, 308);
            this.xtraTabPage2.Text = "可撤回盘";
            // 
            // gcManuRelinquish
            // 
            this.gcManuRelinquish.DataMember = "ManuRelinquish";
            this.gcManuRelinquish.DataSource = this.dataSet1;
            this.gcManuRelinquish.Dock = DockStyle.Fill;
            this.gcManuRelinquish.Location = new Point(2, 2);
            this.gcManuRelinquish.MainView = this.gvManuRelinquish;
            this.gcManuRelinquish.Name = "gcManuRelinquish";
            this.gcManuRelinquish.Size = new Size(664, 304);
            this.gcManuRelinquish.TabIndex = 5;
            this.gcManuRelinquish.ViewCollection.AddRange(new BaseView[] {
            this.gvManuRelinquish});
            // 
            // gvManuRelinquish
            // 
            this.gvManuRelinquish.Appearance.EvenRow.BackColor = Color.LightYellow;
            this.gvManuRelinquish.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvManuRelinquish.Appearance.FocusedCell.BackColor = SystemColors.Info;
            this.gvManuRelinquish.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvManuRelinquish.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.gvManuRelinquish.Appearance.HeaderPanel.TextOptions.HAlignment = HorzAlignment.Center;
            this.gvManuRelinquish.Appearance.OddRow.BackColor = Color.White;
            this.gvManuRelinquish.Appearance.OddRow.Options.UseBackColor = true;
            this.gvManuRelinquish.Columns.AddRange(new GridColumn[] {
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
            this.gridColumn13});
            this.gvManuRelinquish.GridControl = this.gcManuRelinquish;
            this.gvManuRelinquish.Name = "gvManuRelinquish";
            this.gvManuRelinquish.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvManuRelinquish.OptionsCustomization.AllowColumnMoving = false;
            this.gvManuRelinquish.OptionsCustomization.AllowGroup = false;
            this.gvManuRelinquish.OptionsCustomization.AllowQuickHideColumns = false;
            this.gvManuRelinquish.OptionsCustomization.AllowSort = false;
            this.gvManuRelinquish.OptionsMenu.EnableColumnMenu = false;
            this.gvManuRelinquish.OptionsMenu.EnableFooterMenu = false;
            this.gvManuRelinquish.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvManuRelinquish.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gvManuRelinquish.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvManuRelinquish.OptionsNavigation.UseTabKey = false;
            this.gvManuRelinquish.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvManuRelinquish.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvManuRelinquish.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvManuRelinquish.OptionsView.ColumnAutoWidth = false;
            this.gvManuRelinquish.OptionsView.ShowAutoFilterRow = true;
            this.gvManuRelinquish.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.gvManuRelinquish.OptionsView.ShowFooter = true;
            this.gvManuRelinquish.OptionsView.ShowGroupPanel = false;
            this.gvManuRelinquish.ShowButtonMode = ShowButtonModeEnum.ShowOnlyInEditor;
            this.gvManuRelinquish.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gvManuRelinquish_CustomDrawCell);
            // 
            // gridColumn1
            // 
            this.gridColumn1.FieldName = "IsSel";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 45;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "PlateNo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.gridColumn2.SummaryItem.DisplayFormat = "记录条数: {0}";
            this.gridColumn2.SummaryItem.SummaryType = SummaryItemType.Count;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 160;
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "PpNo";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.FieldName = "IsComp";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 45;
            // 
            // gridColumn5
            // 
            this.gridColumn5.FieldName = "SWcCode";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 120;
            // 
            // gridColumn6
            // 
            this.gridColumn6.FieldName = "IWcCode";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 120;
            // 
            // gridColumn7
            // 
            this.gridColumn7.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.gridColumn7.DisplayFormat.FormatType = FormatType.Custom;
            this.gridColumn7.FieldName = "SendDate";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 120;
            // 
            // gridColumn8
            // 
            this.gridColumn8.DisplayFormat.FormatString = "#0.####";
            this.gridColumn8.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn8.FieldName = "SendQty";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            // 
            // gridColumn9
            // 
            this.gridColumn9.FieldName = "Memo";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn9.Width = 242;
            // 
            // gridColumn10
            // 
            this.gridColumn10.FieldName = "MdNo";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            this.gridColumn11.FieldName = "MgId";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn13
            // 
            this.gridColumn13.FieldName = "IsPlan";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // chkIsCompleted
            // 
            this.chkIsCompleted.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkIsCompleted.EditValue = true;
            this.chkIsCompleted.Location = new Point(606, 3);
            this.chkIsCompleted.MenuManager = this.barManager1;
            this.chkIsCompleted.Name = "chkIsCompleted";
            this.chkIsCompleted.Properties.Caption = " 完工";
            this.chkIsCompleted.Size = new Size(57, 19);
            this.chkIsCompleted.TabIndex = 2;
            // 
            // ManuDisplace
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(693, 397);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ManuDisplace";
            this.Text = "加工移转";
            this.Load += new EventHandler(this.ManuDisplace_Load);
            ((ISupportInitialize)(this.barManager1)).EndInit();
            ((ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((ISupportInitialize)(this.gcManuDisplace)).EndInit();
            ((ISupportInitialize)(this.dataSet1)).EndInit();
            ((ISupportInitialize)(this.dtManuDisplace)).EndInit();
            ((ISupportInitialize)(this.dtManuRelinquish)).EndInit();
            ((ISupportInitialize)(this.gvManuDisplace)).EndInit();
            ((ISupportInitialize)(this.rileWcCode)).EndInit();
            ((ISupportInitialize)(this.ridtDateTime.VistaTimeProperties)).EndInit();
            ((ISupportInitialize)(this.ridtDateTime)).EndInit();
            ((ISupportInitialize)(this.riseQty)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((ISupportInitialize)(this.gcManuRelinquish)).EndInit();
            ((ISupportInitialize)(this.gvManuRelinquish)).EndInit();
            ((ISupportInitialize)(this.chkIsCompleted.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only builds the controls. Permissions and data are loaded later, in ManuDisplace_Load.
        /// </summary>
        public ManuDisplace()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 读取功能权限,判读用户对此功能模块是否具有相应操作权限
        /// </summary>
        private void ProcessPopedom()
        {
            // Close does not leave this method, so the edit-permission check below still runs
            // after a browse refusal.
            this.allowBrowse = PMModules.Censor.License(ModuleIdEnum.ManuDisplace, ModulePopedomEnum.AllowBrowse);
            if (!this.allowBrowse)
                this.Close();

            this.allowEdit = PMModules.Censor.License(ModuleIdEnum.ManuDisplace, ModulePopedomEnum.AllowEdit);
            // Without edit rights both action buttons are hidden, the completed check box is
            // disabled and both grids become read-only, so the form can only be viewed.
            if (!this.allowEdit)
            {
                this.lbiMoveOut.Visibility = BarItemVisibility.Never;
                this.lbiUndo.Visibility = BarItemVisibility.Never;
                this.chkIsCompleted.Enabled = false;
                this.gvManuDisplace.OptionsBehavior.ReadOnly = true;
                this.gvManuRelinquish.OptionsBehavior.ReadOnly = true;
            }
        }

        /// <summary>
        /// Fills both tables. When throwError is true the SqlException goes to the caller, which is
        /// how ManuDisplace_Load learns of a failure and disables the form. Otherwise the error is
        /// only shown in a message box. hasPlanPopedom must already be set, because it is passed to
        /// the stored procedure.
        /// </summary>
        private void RefreshData(bool throwError = false)
        {
            StringBuilder sb = new StringBuilder();
            // @wcCodes is the user's work-centre list joined with commas. The text query below
            // reuses the same string as its IN list, so both tables are limited to the same
            // centres.
            SqlParameter[] parms = new SqlParameter[] {
                new SqlParameter("@wcCodes",SqlDbType.VarChar){SqlValue=PMModules.Censor.FetchOrgans(OrganCategoryEnum.Workcentre, ",")},
                new SqlParameter("@hasPlanPopedom",SqlDbType.Bit){SqlValue=this.hasPlanPopedom?1:0}
            };
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Both views are frozen during the reload. The finally block always unfreezes them
                // and restores the cursor, even when a fill fails.
                this.gvManuDisplace.BeginUpdate();
                this.gvManuRelinquish.BeginUpdate();

                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref this.dtManuDisplace, CommandType.StoredProcedure, "sp_MovableBreakPlate", parms);

                // IsSel starts as 0 on every row, so nothing is preselected. IsPlan is computed as
                // 1 when the source work centre has Features=6, and that flag drives the sort
                // order and the cell highlighting.
                sb.Append("SELECT 0 IsSel,IsComp,CASE WHEN EXISTS(SELECT TOP 1 WcCode FROM WorkCentre WHERE Features=6 AND WcCode=vdp.SWcCode) THEN 1 ELSE 0 END IsPlan,"
                            + "RTRIM(SWcCode) SWcCode,UPPER(RTRIM(PlateNo)) PlateNo,RTRIM(PpNo) PpNo,SendDate,SendQty,RTRIM(IWcCode) IWcCode,Memo,MdNo,MgId FROM vw_PSDisplace vdp WITH(NOLOCK) ");
                // ISNULL treats a missing IsConfirm as unconfirmed, so both NULL and 0 rows count
                // as still undoable.
                sb.Append("WHERE SWcCode IN(" + parms[0].SqlValue.ToString() + ") AND ISNULL(IsConfirm,0)=0 ");
                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref this.dtManuRelinquish, CommandType.Text, sb.ToString(), null);
            }
            catch (SqlException e)
            {
                if (throwError)
                    throw e;
                MessageBox.Show(this, e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                this.gvManuDisplace.EndUpdate();
                this.gvManuRelinquish.EndUpdate();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns true only when at least one row is selected and every selected row has a
        /// receiving work centre. PostEditor and UpdateCurrentRow push any value still being edited
        /// into the table, so the Select below sees the latest check-box state.
        /// </summary>
        private bool ValidateEditors()
        {
            bool dataIsValid = false;
            this.gvManuDisplace.PostEditor();
            this.gvManuDisplace.UpdateCurrentRow();

            // Clears the RowError marks left by an earlier validation, so HasErrors reflects only
            // this pass.
            DataRow[] rows = this.dtManuDisplace.GetErrors();
            foreach(var row in rows)
                row.RowError = "";

            rows = this.dtManuDisplace.Select("IsSel=True");
            if (rows.Length == 0)
            {
                //必须选择一条信息！
                MessageBox.Show(this, "必须选择一个或多个转出盘号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                foreach (DataRow row in rows)
                {
                    if (row["IWcCode"]==DBNull.Value)
                    {
                        row.RowError = " [接收工作中心] 不能为空";
                    }
                }
                // For example, with three rows selected and one missing IWcCode, that one row gets
                // a RowError, HasErrors becomes true and the method returns false.
                dataIsValid = !this.dtManuDisplace.HasErrors;
            }
            return dataIsValid;
        }

        /// <summary>
        /// Returns true only when at least one row is selected and none of the selected transfers
        /// has a confirmed detail row in ManuDisplace_d. It runs one query per selected row, keyed
        /// by MgId.
        /// </summary>
        private bool ValidateRelinquishEditors()
        {
            bool dataIsValid = false;
            DataTable dt = new DataTable();
            this.gvManuRelinquish.PostEditor();
            this.gvManuRelinquish.UpdateCurrentRow();

            DataRow[] rows = this.dtManuRelinquish.GetErrors();
            foreach (var row in rows)
                row.RowError = "";

            rows = this.dtManuRelinquish.Select("IsSel=True");
            if (rows.Length == 0)
            {
                //必须选择一条信息！
                MessageBox.Show(this, "必须选择一个或多个撤回盘号！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                foreach (DataRow row in rows)
                {
                    SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dt, CommandType.Text,
                        string.Format("SELECT TOP 1 MgId FROM ManuDisplace_d WHERE IsConfirm=1 AND MgId={0}", row["MgId"]), null);

                    if (dt.Rows.Count > 0)
                    {
                        row.RowError = " 此盘在撤回前，已被其他用户接收。";
                    }
                }
                dataIsValid = !this.dtManuRelinquish.HasErrors;
            }
            return dataIsValid;
        }

        /// <summary>
        /// Turns each selected send-out row into a new master record and a new detail record, and
        /// sets the plan's status. All of this goes into one SQL batch that runs as a single call.
        /// It returns false when validation fails or the batch throws a SqlException.
        /// </summary>
        private bool PlateOut()
        {
            if (ValidateEditors())
            {
                int isComp = 0;
                string schId;
                StringBuilder sb = new StringBuilder();
                // This is the lookup table loaded in ManuDisplace_Load, including its Features
                // column. If that load failed, the buttons that reach this method were disabled.
                DataTable dt = (DataTable)this.rileWcCode.DataSource;
                DataRow[] rows;
                DataRow[] srows = this.dtManuDisplace.Select("IsSel=True");
                sb.AppendLine("DECLARE @MdNo VARCHAR(20);");
                foreach (DataRow srow in srows)
                {
                    // If the source work centre has Features=7 in the lookup table, the detail row
                    // is always written as completed (1), whatever the row's IsComp says.
                    rows = dt.Select(string.Format("Features=7 AND WcCode='{0}'", PMModules.ReplaceSquot(srow["SWcCode"].ToString())));
                    if (rows.Length > 0)
                        isComp = 1;
                    else
                        isComp = Convert.ToBoolean(srow["IsComp"]) ? 1 : 0;

                    // A missing SchId is written as the SQL literal NULL, not as a quoted string.
                    schId = srow["SchId"] == DBNull.Value ? "NULL" : srow["SchId"].ToString();
                    //数据库，动态生成编号
                    sb.AppendLine("SELECT @MdNo = 'MD-' + CONVERT(CHAR(8),GETDATE(),112) + '-' +RIGHT('000' + LTRIM(ISNULL(MAX(RIGHT(RTRIM(MdNo),3)),0)+1),3) FROM ManuDisplace_m WHERE MdNo LIKE 'MD-' + CONVERT(CHAR(8),GETDATE(),112) + '%';");
                    sb.AppendLine(string.Format("INSERT ManuDisplace_m (MdNo,SWcCode,SendDate,Operator) VALUES (@MdNo,'{0}',GETDATE(),{1});", PMModules.ReplaceSquot(srow["SWcCode"].ToString()), PMModules.Censor.UserId));
                    sb.AppendLine(string.Format("INSERT ManuDisplace_d (MdNo,IWcCode,PpNo,PlateNo,SchId,InceptDate,SendQty,Memo,IsComp) VALUES (@MdNo,'{0}','{1}','{2}',{3},GETDATE(),{4},'{5}',{6});",
                        PMModules.ReplaceSquot(srow["IWcCode"].ToString()), PMModules.ReplaceSquot(srow["PpNo"].ToString()), PMModules.ReplaceSquot(srow["PlateNo"].ToString()), schId, srow["SendQty"], PMModules.ReplaceSquot(srow["Memo"].ToString()), isComp));

                    sb.AppendLine(string.Format("UPDATE ManuPlan SET Status=2 WHERE PpNo='{0}';", PMModules.ReplaceSquot(srow["PpNo"].ToString())));//将计划改为进行中状态
                }
                try
                {
                    // Only a SqlException is caught here; any other exception type goes up to the
                    // click handler.
                    SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, sb.ToString());
                    return true;
                }
                catch (SqlException e)
                {
                    MessageBox.Show(this, e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// For each selected row, deletes the detail row by MgId and then the master row by MdNo.
        /// PlateOut creates one master per detail, so this removes the whole transfer. The deletes
        /// run as a single batch only after every selected row passes ValidateRelinquishEditors.
        /// </summary>
        private bool PlateBack()
        {
            if (ValidateRelinquishEditors())
            {
                StringBuilder sb = new StringBuilder();
                DataRow[] rows = this.dtManuRelinquish.Select("IsSel=True");
                foreach (DataRow row in rows)
                {
                    sb.AppendLine(string.Format("DELETE ManuDisplace_d WHERE MgId={0};", row["MgId"]));
                    sb.AppendLine(string.Format("DELETE ManuDisplace_m WHERE MdNo='{0}';", PMModules.ReplaceSquot(row["MdNo"].ToString())));
                }
                try
                {
                    SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, sb.ToString());
                    return true;
                }
                catch (SqlException e)
                {
                    MessageBox.Show(this, e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Order matters here. Permissions are checked first, then the layout and sort order are
        /// set, then hasPlanPopedom and the lookup table are loaded, and only then the data that
        /// depends on both.
        /// </summary>
        private void ManuDisplace_Load(object sender, EventArgs e)
        {
            this.ProcessPopedom();

            this.Icon = Resource.Subwindow;

            #region 界面处理
            // Moves the completed check box onto the tab control's header strip, aligned to the
            // right. For example, 675 − 57 − 10 gives Left = 608 at the designer size.
            this.chkIsCompleted.Parent = this.xtraTabControl1;
            this.chkIsCompleted.Left = this.xtraTabControl1.ClientSize.Width - this.chkIsCompleted.Width - 10;
            this.chkIsCompleted.Top = 1;
            #endregion

            // Rows whose IsPlan is true sort first, then rows sort by plate number in descending
            // order. AllowSort is false only so that users cannot change this order.
            this.gvManuDisplace.Columns["IsPlan"].SortIndex = 0;
            this.gvManuDisplace.Columns["IsPlan"].SortOrder = ColumnSortOrder.Descending;
            this.gvManuDisplace.Columns["PlateNo"].SortIndex = 1;
            this.gvManuDisplace.Columns["PlateNo"].SortOrder = ColumnSortOrder.Descending;

            this.gvManuRelinquish.Columns["IsPlan"].SortIndex = 0;
            this.gvManuRelinquish.Columns["IsPlan"].SortOrder = ColumnSortOrder.Descending;
            this.gvManuRelinquish.Columns["PlateNo"].SortIndex = 1;
            this.gvManuRelinquish.Columns["PlateNo"].SortOrder = ColumnSortOrder.Descending;
            this.gvManuRelinquish.Columns["SWcCode"].ColumnEdit = this.rileWcCode;
            this.gvManuRelinquish.Columns["IWcCode"].ColumnEdit = this.rileWcCode;

            StringBuilder sb = new StringBuilder();
            DataTable dt;
            try
            {
                sb.Length = 0;
                // hasPlanPopedom becomes true when any of the user's work centres has Features=6.
                // It has to be set before RefreshData, which passes it to sp_MovableBreakPlate.
                sb.Append("SELECT TOP 1 WcCode FROM WorkCentre WITH(NOLOCK) WHERE Features=6 AND WcCode IN (" + PMModules.Censor.FetchOrgans(OrganCategoryEnum.Workcentre, ",") + ")");
                dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sb.ToString(), null);
                this.hasPlanPopedom = dt.Rows.Count > 0;

                sb.Length = 0;
                sb.Append("SELECT RTRIM(WcCode) WcCode,LTRIM(RTRIM(WcName)) WcName,Features FROM vw_WorkCentre WITH(NOLOCK) ORDER BY WcCode");
                dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sb.ToString(), null);
                // A single lookup table serves the work-centre columns of both grids and the
                // Features=7 check in PlateOut.
                this.rileWcCode.DataSource = dt;

                this.RefreshData(true);
            }
            catch (Exception ex)
            {
                // If any part of loading fails, both actions and the whole tab control are
                // disabled, so no write can run against half-loaded data.
                this.lbiMoveOut.Enabled = false;
                this.lbiUndo.Enabled = false;
                this.xtraTabControl1.Enabled = false;
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Enables the action that belongs to the visible tab, and shows the completed check box
        /// only on the send-out tab. The match is on the page's Text, so changing a tab caption
        /// breaks this switch. lbiUndo starts disabled in the designer to match the first tab being
        /// selected.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (e.Page != null)
            {
                switch (e.Page.Text)
                {
                    case "可转出盘":
                        this.lbiMoveOut.Enabled = true;
                        this.lbiUndo.Enabled = false;
                        this.chkIsCompleted.Visible = true;
                        break;
                    case "可撤回盘":
                        this.lbiMoveOut.Enabled = false;
                        this.lbiUndo.Enabled = true;
                        this.chkIsCompleted.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Keeps IsSel, IsComp, SchId and IWcCode consistent while a cell is being edited.
        /// Deselecting a row clears IsComp, SchId, IWcCode and SendDate, and empties Memo.
        /// </summary>
        private void gvManuDisplace_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            string fieldName = e.Column.FieldName;
            // The bound DataRow supplies NextSchId and NextWcCode, which are the values copied in
            // when IsComp is set.
            DataRow row = this.gvManuDisplace.GetDataRow(e.RowHandle);
            switch (fieldName)
            {
                case "IsSel":
                    if (Convert.ToBoolean(e.Value))
                    {
                        if (this.chkIsCompleted.Checked)
                        {
                            this.gvManuDisplace.SetRowCellValue(e.RowHandle, "IsComp", true);
                            // Calls this handler again with an IsComp argument, so the next-step
                            // schedule and work centre are filled in right away for a row selected
                            // while the completed box is checked.
                            this.gvManuDisplace_CellValueChanging(sender, new CellValueChangedEventArgs(e.RowHandle, this.gvManuDisplace.Columns["IsComp"], true));
                        }
                    }
                    else
                    {
                        this.gvManuDisplace.SetRowCellValue(e.RowHandle, "IsComp", false);

                        this.gvManuDisplace.SetRowCellValue(e.RowHandle, "SchId", DBNull.Value);
                        this.gvManuDisplace.SetRowCellValue(e.RowHandle, "IWcCode", DBNull.Value);
                        this.gvManuDisplace.SetRowCellValue(e.RowHandle, "SendDate", DBNull.Value);

                        this.gvManuDisplace.SetRowCellValue(e.RowHandle, "Memo", "");
                    }
                    break;
                case "IsComp":
                    // A completed plate goes to the next scheduled step, so SchId and IWcCode are
                    // taken from NextSchId and NextWcCode. When IsComp is cleared, both are
                    // emptied, and ValidateEditors then requires the user to pick IWcCode by hand.
                    if (Convert.ToBoolean(e.Value))//选中
                    {
                        this.gvManuDisplace.SetRowCellValue(e.RowHandle, "SchId", row["NextSchId"]);
                        this.gvManuDisplace.SetRowCellValue(e.RowHandle, "IWcCode", row["NextWcCode"]);
                    }
                    else
                    {
                        this.gvManuDisplace.SetRowCellValue(e.RowHandle, "SchId", DBNull.Value);
                        this.gvManuDisplace.SetRowCellValue(e.RowHandle, "IWcCode", DBNull.Value);
                    }
                    break;
            }
        }

        private void gvManuDisplace_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {

        }

        /// <summary>
        /// Stops editing of the receiving work centre on completed rows, so it keeps the value
        /// copied from NextWcCode.
        /// </summary>
        private void gvManuDisplace_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (Convert.ToBoolean(this.gvManuDisplace.GetFocusedRowCellValue("IsComp")) && this.gvManuDisplace.FocusedColumn.FieldName.Equals("IWcCode"))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Tints the source work-centre cell of IsPlan rows light steel blue.
        /// </summary>
        private void gvManuDisplace_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (Convert.ToBoolean(this.gvManuDisplace.GetRowCellValue(e.RowHandle, "IsPlan")) && e.Column.FieldName.Equals("SWcCode"))
            {
                e.Appearance.BackColor = Color.LightSteelBlue;
            }
        }

        /// <summary>
        /// Uses the same IsPlan highlighting as the send-out grid.
        /// </summary>
        private void gvManuRelinquish_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (Convert.ToBoolean(this.gvManuRelinquish.GetRowCellValue(e.RowHandle, "IsPlan")) && e.Column.FieldName.Equals("SWcCode"))
            {
                e.Appearance.BackColor = Color.LightSteelBlue;
            }
        }

        /// <summary>
        /// Chooses the action by the item's Name. After a successful send-out or undo, it reloads
        /// both tables before showing the confirmation. A failed write returns false and leaves the
        /// grids as they are.
        /// </summary>
        private void barManager1_ItemClick(object sender, ItemClickEventArgs e)
        {
            switch (e.Item.Name)
            {
                case "lbiRefresh":
                    this.RefreshData();
                    break;
                case "lbiMoveOut"://转出盘
                    if (this.PlateOut())
                    {
                        this.RefreshData();
                        MessageBox.Show(this, "选择的盘已转出！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "lbiUndo"://撤回
                    if (this.PlateBack())
                    {
                        this.RefreshData();
                        MessageBox.Show(this, "选择的盘已撤回！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case "lbiExit":
                    this.Close();
                    break;
                default:
                    break;
            }
        }
    }
}
