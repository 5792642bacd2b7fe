using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace ManuManage
{
    internal partial class ManuTrace
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            // 
            // dataSet1: 各表的列与查询返回的列同名
            // 
            this.dataSet1 = new DataSet();
            this.dataSet1.DataSetName = "NewDataSet";
            this.dtWorksheet = NewTable("Worksheet", "WsNo|加工单号", "OrderDate|订货日期|DateTime", "ClientNo|客户代码", "ProductNo|物料编码",
                "ProductName|产品名称", "IsReport|附报告|Boolean", "Duedate|客户交期|DateTime", "Qty|订货数量|Single", "Theta|θ|Single", "Phi|φ|Single",
                "Width|W|Single", "Height|H|Single", "Length|L|Single", "OtherAngle|其它角度", "OtherSize|其它尺寸", "Status|状态|Int32",
                "IsFav|收藏|Boolean", "IsDelay|延误|Boolean");
            this.dtManuPlan = NewTable("ManuPlan", "PpNo|计划单号", "WsNo|加工单号", "BatchNum|批次|Int32", "StatusName|状态", "StuffSource|原料来源",
                "PlanQty|计划投料|Single", "MatQty|胚料数量|Int32", "PlanPqty|计划片数|Int32", "PlanBqty|计划盘数|Int32", "PcDate|计划交期|DateTime",
                "Memo|加工备注", "Operator|制单人");
            this.dtManuSchedule = NewTable("ManuSchedule", "PpNo|计划单号", "WcCode|工作中心", "WcName|工作中心", "CaCaName|产能类别", "WsStrings|工艺",
                "IsQc||Boolean", "BeginDate|开工日期|DateTime", "EndDate|完工日期|DateTime", "ManuHour|加工工时|Decimal", "ManuCycle|周期(天)|Decimal",
                "Note|说明");
            this.dtManuDisplace = NewTable("ManuDisplace", "PpNo|计划单号", "MdNo|转移单号", "PlateNo|盘号", "SendWcName|转出中心",
                "SendDate|转出日期|DateTime", "SendQty|转出数量|Single", "IsComp|完工|Boolean", "InceptWcName|接收中心", "InceptDate|接收日期|DateTime",
                "InceptQty|接收数量|Single", "IsConfirm|接收确认|Boolean", "Confirmor|确认人");
            this.dtProductQc = NewTable("ProductQc", "PpNo|计划单号", "QcNo|品检单号", "PlateNo|盘号", "QcClName|品检类别", "QcDate|品检日期|DateTime",
                "QfDate|完成日期|DateTime");
            this.dtProductIn = NewTable("ProductIn", "PpNo|计划单号", "QcNo|品检单号", "PioNo|入库单号", "PlateNo|盘号", "IoDate|入库日期|DateTime",
                "WhId|仓库|Int32", "WhName|仓库");
            this.dtProductOut = NewTable("ProductOut", "PpNo|计划单号", "QcNo|品检单号", "PlateNo|盘号", "PioNo|出库单号", "IoDate|出库日期|DateTime",
                "WhName|仓库");
            this.dtManuRoute = NewTable("ManuRoute", "WsNo|加工单号", "WcCode|工作中心", "WcName|工作中心", "IsQc||Boolean", "CaCaName|产能类别",
                "WsStrings|工艺", "ManuHour|加工工时|Decimal", "ManuCycle|周期(天)|Decimal");
            foreach (DataTable table in new DataTable[] { this.dtProductQc, this.dtProductIn, this.dtProductOut })
            {
                // 各等级数量 LA..LN 与本行小计
                foreach (string level in new string[] { "A", "B", "BM", "T", "CP", "C", "N" })
                {
                    table.Columns.Add("L" + level, typeof(float)).Caption = level + "级";
                }
                table.Columns.Add("Subtotal", typeof(float), "LA+LB+LBM+LT+LCP+LC+LN").Caption = "小计";
            }
            this.dataSet1.Tables.AddRange(new DataTable[] { this.dtWorksheet, this.dtManuPlan, this.dtManuSchedule, this.dtManuDisplace,
                this.dtProductQc, this.dtProductIn, this.dtProductOut, this.dtManuRoute });
            // 计划单的明细: 关系名即明细页的标题
            this.dataSet1.Relations.Add("生产排程", this.dtManuPlan.Columns["PpNo"], this.dtManuSchedule.Columns["PpNo"], false);
            this.dataSet1.Relations.Add("加工移转", this.dtManuPlan.Columns["PpNo"], this.dtManuDisplace.Columns["PpNo"], false);
            this.dataSet1.Relations.Add("成品质检", this.dtManuPlan.Columns["PpNo"], this.dtProductQc.Columns["PpNo"], false);
            this.dataSet1.Relations.Add("成品入库", this.dtManuPlan.Columns["PpNo"], this.dtProductIn.Columns["PpNo"], false);
            this.dataSet1.Relations.Add("成品出库", this.dtManuPlan.Columns["PpNo"], this.dtProductOut.Columns["PpNo"], false);
            // 
            // ricceWsStrings
            // 
            this.ricceWsStrings = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.ricceWsStrings.DisplayMember = "WsName";
            this.ricceWsStrings.Name = "ricceWsStrings";
            this.ricceWsStrings.ValueMember = "WsId";
            // 
            // gcWorksheet
            // 
            this.gcWorksheet = new GridControl();
            this.gvWorksheet = new GridView();
            this.colWsNo = NewColumn("WsNo", 120);
            this.colProductNo = NewColumn("ProductNo", 120);
            this.colProductName = NewColumn("ProductName", 120);
            this.colClientCode = NewColumn("ClientNo", 75);
            this.colOrderDate = NewDateColumn("OrderDate");
            this.colDuedate = NewDateColumn("Duedate");
            this.colIsDelay = NewColumn("IsDelay", 40);
            this.colQty = NewColumn("Qty", 70);
            this.colIsReport = NewColumn("IsReport", 50);
            this.colTheta = NewColumn("Theta", 55);
            this.colPhi = NewColumn("Phi", 55);
            this.colWidth = NewColumn("Width", 55);
            this.colHeight = NewColumn("Height", 55);
            this.colLength = NewColumn("Length", 55);
            this.colOtherAngle = NewColumn("OtherAngle", 120);
            this.colOtherSize = NewColumn("OtherSize", 120);
            this.colWsNo.SummaryItem.DisplayFormat = "记录条数: {0}";
            this.colWsNo.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            SetupView(this.gvWorksheet, "gvWorksheet", this.gcWorksheet, this.dtWorksheet, this.colWsNo, this.colProductNo, this.colProductName,
                this.colClientCode, this.colOrderDate, this.colDuedate, this.colIsDelay, this.colQty, this.colIsReport, this.colTheta, this.colPhi,
                this.colWidth, this.colHeight, this.colLength, this.colOtherAngle, this.colOtherSize);
            this.gvWorksheet.OptionsView.ShowFooter = true;
            this.gvWorksheet.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gvWorksheet_FocusedRowChanged);
            this.gvWorksheet.DoubleClick += new EventHandler(this.gvWorksheet_DoubleClick);
            this.gvWorksheet.MouseUp += new MouseEventHandler(this.gvWorksheet_MouseUp);
            this.gvWorksheet.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gvWorksheet_CustomDrawCell);
            this.SetupGrid(this.gcWorksheet, "gcWorksheet", this.dtWorksheet, this.gvWorksheet);
            // 
            // gcManuPlan: 聚焦的计划单在下方各页显示其排程、移转、质检、入库与出库
            // 
            this.gcManuPlan = new GridControl();
            this.gvManuPlan = new GridView();
            this.colPpNo = NewColumn("PpNo", 120);
            this.colBatchNum = NewColumn("BatchNum", 50);
            this.colPlanStatus = NewColumn("StatusName", 50);
            this.colStuffSource = NewColumn("StuffSource", 80);
            this.colPlanQty = NewColumn("PlanQty", 70);
            this.colMatQty = NewColumn("MatQty", 70);
            this.colPlanPqty = NewColumn("PlanPqty", 70);
            this.colPlanBqty = NewColumn("PlanBqty", 70);
            this.colPcDate = NewDateColumn("PcDate");
            this.colOperator = NewColumn("Operator", 75);
            this.colMemo = NewColumn("Memo", 200);
            SetupView(this.gvManuPlan, "gvManuPlan", this.gcManuPlan, this.dtManuPlan, this.colPpNo, this.colBatchNum, this.colPlanStatus,
                this.colStuffSource, this.colPlanQty, this.colMatQty, this.colPlanPqty, this.colPlanBqty, this.colPcDate, this.colOperator, this.colMemo);
            this.gvManuSchedule = new GridView();
            this.colWcName1 = NewColumn("WcName", 120);
            this.colCaCaName = NewColumn("CaCaName", 90);
            this.colWsStrings2 = NewColumn("WsStrings", 160);
            this.colBeginDate1 = NewDateColumn("BeginDate");
            this.colEndDate1 = NewDateColumn("EndDate");
            this.colManuHour1 = NewColumn("ManuHour", 70);
            this.colManuCycle1 = NewColumn("ManuCycle", 70);
            this.colPlanNote = NewColumn("Note", 160);
            SetupView(this.gvManuSchedule, "gvManuSchedule", this.gcManuPlan, this.dtManuSchedule, this.colWcName1, this.colCaCaName,
                this.colWsStrings2, this.colBeginDate1, this.colEndDate1, this.colManuHour1, this.colManuCycle1, this.colPlanNote);
            this.gvManuSchedule.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gvManuSchedule_CustomDrawCell);
            this.gvManuDisplace = new GridView();
            this.colPlateNo = NewColumn("PlateNo", 120);
            this.colMdNo = NewColumn("MdNo", 120);
            this.colSendWcName = NewColumn("SendWcName", 120);
            this.colSendDate = NewDateColumn("SendDate");
            this.colSendQty = NewColumn("SendQty", 70);
            this.colIsComp = NewColumn("IsComp", 40);
            this.colInceptWcName = NewColumn("InceptWcName", 120);
            this.colInceptDate = NewDateColumn("InceptDate");
            this.colInceptQty = NewColumn("InceptQty", 70);
            this.colIsConfirm = NewColumn("IsConfirm", 60);
            this.colConfirmor = NewColumn("Confirmor", 75);
            SetupView(this.gvManuDisplace, "gvManuDisplace", this.gcManuPlan, this.dtManuDisplace, this.colPlateNo, this.colMdNo,
                this.colSendWcName, this.colSendDate, this.colSendQty, this.colIsComp, this.colInceptWcName, this.colInceptDate, this.colInceptQty,
                this.colIsConfirm, this.colConfirmor);
            this.gvProductQc = new GridView();
            this.colQcNo = NewColumn("QcNo", 100);
            this.colPlateNo1 = NewColumn("PlateNo", 120);
            this.colQcClName = NewColumn("QcClName", 80);
            this.colQcDate = NewDateColumn("QcDate");
            this.colQfDate = NewDateColumn("QfDate");
            SetupView(this.gvProductQc, "gvProductQc", this.gcManuPlan, this.dtProductQc, WithLevels(this.colQcNo, this.colPlateNo1, this.colQcClName,
                this.colQcDate, this.colQfDate));
            this.gvProductIn = new GridView();
            this.colPioNo = NewColumn("PioNo", 100);
            this.colQcNo1 = NewColumn("QcNo", 100);
            this.colPlateNo2 = NewColumn("PlateNo", 120);
            this.colIODate = NewDateColumn("IoDate");
            this.colWhName = NewColumn("WhName", 90);
            SetupView(this.gvProductIn, "gvProductIn", this.gcManuPlan, this.dtProductIn, WithLevels(this.colPioNo, this.colQcNo1, this.colPlateNo2,
                this.colIODate, this.colWhName));
            this.gvProductOut = new GridView();
            this.colPioNo1 = NewColumn("PioNo", 100);
            this.colQcNo2 = NewColumn("QcNo", 100);
            this.colPlateNo3 = NewColumn("PlateNo", 120);
            this.colIODate1 = NewDateColumn("IoDate");
            this.colWhName1 = NewColumn("WhName", 90);
            SetupView(this.gvProductOut, "gvProductOut", this.gcManuPlan, this.dtProductOut, WithLevels(this.colPioNo1, this.colQcNo2, this.colPlateNo3,
                this.colIODate1, this.colWhName1));
            this.gcManuPlan.LevelTree.Nodes.Add("生产排程", this.gvManuSchedule);
            this.gcManuPlan.LevelTree.Nodes.Add("加工移转", this.gvManuDisplace);
            this.gcManuPlan.LevelTree.Nodes.Add("成品质检", this.gvProductQc);
            this.gcManuPlan.LevelTree.Nodes.Add("成品入库", this.gvProductIn);
            this.gcManuPlan.LevelTree.Nodes.Add("成品出库", this.gvProductOut);
            this.SetupGrid(this.gcManuPlan, "gcManuPlan", this.dtManuPlan, this.gvManuPlan);
            this.gcManuPlan.ViewCollection.AddRange(new BaseView[] { this.gvManuSchedule, this.gvManuDisplace, this.gvProductQc, this.gvProductIn,
                this.gvProductOut });
            // 
            // gcManuRoute
            // 
            this.gcManuRoute = new GridControl();
            this.gvManuRoute = new GridView();
            this.colRouteWcName = NewColumn("WcName", 120);
            this.colCaCaId = NewColumn("CaCaName", 90);
            this.colWsStrings = NewColumn("WsStrings", 160);
            this.colWsStrings.ColumnEdit = this.ricceWsStrings;
            this.colManuHour = NewColumn("ManuHour", 70);
            this.colManuCycle = NewColumn("ManuCycle", 70);
            SetupView(this.gvManuRoute, "gvManuRoute", this.gcManuRoute, this.dtManuRoute, this.colRouteWcName, this.colCaCaId, this.colWsStrings,
                this.colManuHour, this.colManuCycle);
            this.gvManuRoute.CustomDrawCell += new RowCellCustomDrawEventHandler(this.gvManuRoute_CustomDrawCell);
            this.SetupGrid(this.gcManuRoute, "gcManuRoute", this.dtManuRoute, this.gvManuRoute);
            this.gcManuRoute.RepositoryItems.Add(this.ricceWsStrings);
            // 
            // barManager1: 查找 (未完成、已完成、收藏夹)、关闭, 以及加工单的右键菜单
            // 
            this.barManager1 = new BarManager(this.components);
            this.bar1 = new Bar();
            this.lbiFind = new BarLargeButtonItem();
            this.lbiExit = new BarLargeButtonItem();
            this.popupMenu1 = new PopupMenu(this.components);
            this.popupMenu2 = new PopupMenu(this.components);
            this.bbiUncompleted = NewItem("bbiUncompleted", "未完成(&U)", new ItemClickEventHandler(this.bbiUncompleted_ItemClick));
            this.bbiCompleted = NewItem("bbiCompleted", "已完成(&C)", new ItemClickEventHandler(this.bbiCompleted_ItemClick));
            this.bbiFavorite = NewItem("bbiFavorite", "收藏夹(&F)", new ItemClickEventHandler(this.bbiFavorite_ItemClick));
            this.bbiAddFavitor = NewItem("bbiAddFavitor", "加入收藏夹(&A)", new ItemClickEventHandler(this.bbiAddFavitor_ItemClick));
            this.bbiRemoveFavitor = NewItem("bbiRemoveFavitor", "移出收藏夹(&R)", new ItemClickEventHandler(this.bbiRemoveFavitor_ItemClick));
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.barDockControlTop.Dock = DockStyle.Top;
            this.barDockControlBottom.Dock = DockStyle.Bottom;
            this.barDockControlLeft.Dock = DockStyle.Left;
            this.barDockControlRight.Dock = DockStyle.Right;
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.Add(this.bar1);
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new BarItem[] { this.lbiFind, this.lbiExit, this.bbiUncompleted, this.bbiCompleted, this.bbiFavorite,
                this.bbiAddFavitor, this.bbiRemoveFavitor });
            this.barManager1.ItemClick += new ItemClickEventHandler(this.barManager1_ItemClick);
            this.bar1.BarName = "Tools";
            this.bar1.DockStyle = BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.lbiFind, BarItemPaintStyle.CaptionGlyph),
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, this.lbiExit, BarItemPaintStyle.CaptionGlyph) });
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            this.lbiFind.ButtonStyle = BarButtonStyle.DropDown;
            this.lbiFind.Caption = "查找";
            this.lbiFind.DropDownControl = this.popupMenu1;
            this.lbiFind.Glyph = Resource.Find16;
            this.lbiFind.Hint = "查找加工单";
            this.lbiFind.ItemShortcut = new BarShortcut(Keys.Control | Keys.F);
            this.lbiFind.Name = "lbiFind";
            this.lbiExit.Caption = "关闭";
            this.lbiExit.Glyph = Resource.Exit16;
            this.lbiExit.Hint = "关闭";
            this.lbiExit.Name = "lbiExit";
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.bbiUncompleted),
                new LinkPersistInfo(this.bbiCompleted), new LinkPersistInfo(this.bbiFavorite, true) });
            this.popupMenu2.Manager = this.barManager1;
            this.popupMenu2.Name = "popupMenu2";
            this.popupMenu2.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.bbiAddFavitor),
                new LinkPersistInfo(this.bbiRemoveFavitor) });
            // 
            // 布局: 上方加工单, 下方批次计划与工序编排两页
            // 
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl1.Controls.Add(this.gcWorksheet);
            this.groupControl1.Dock = DockStyle.Fill;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "加工单";
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage1.Controls.Add(this.gcManuPlan);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Text = "批次计划";
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2.Controls.Add(this.gcManuRoute);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Text = "工序编排";
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2 });
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl1.Dock = DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl1.SplitterPosition = 265;
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.splitContainerControl1);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(9);
            // 
            // ManuTrace
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1016, 741);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ManuTrace";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "生产追踪";
            this.FormClosing += new FormClosingEventHandler(this.ManuTrace_FormClosing);
            this.Load += new EventHandler(this.ManuTrace_Load);
            ((ISupportInitialize)(this.barManager1)).EndInit();
        }

        /// <summary>
        /// 按 "列名|标题|类型" 建表, 类型缺省为 String
        /// </summary>
        private static DataTable NewTable(string tableName, params string[] columns)
        {
            DataTable table = new DataTable(tableName);
            foreach (string column in columns)
            {
                string[] parts = column.Split('|');
                table.Columns.Add(parts[0], parts.Length > 2 ? Type.GetType("System." + parts[2]) : typeof(string)).Caption = parts[1];
            }
            return table;
        }

        private static GridColumn NewColumn(string fieldName, int width)
        {
            GridColumn column = new GridColumn();
            column.FieldName = fieldName;
            column.Width = width;
            return column;
        }

        private static GridColumn NewDateColumn(string fieldName)
        {
            GridColumn column = NewColumn(fieldName, 80);
            column.DisplayFormat.FormatString = "yyyy-MM-dd";
            column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            return column;
        }

        /// <summary>
        /// 在列后加上各等级数量 LA..LN 及小计的列
        /// </summary>
        private static GridColumn[] WithLevels(params GridColumn[] columns)
        {
            List<GridColumn> all = new List<GridColumn>(columns);
            foreach (string fieldName in new string[] { "LA", "LB", "LBM", "LT", "LCP", "LC", "LN", "Subtotal" })
            {
                all.Add(NewColumn(fieldName, 50));
            }
            return all.ToArray();
        }

        /// <summary>
        /// 只读视图, 各列依次显示, 标题取表中同名列的标题
        /// </summary>
        private static void SetupView(GridView view, string name, GridControl grid, DataTable table, params GridColumn[] columns)
        {
            view.Name = name;
            view.GridControl = grid;
            view.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            view.OptionsBehavior.Editable = false;
            view.OptionsSelection.EnableAppearanceFocusedCell = false;
            view.OptionsView.ColumnAutoWidth = false;
            view.OptionsView.ShowGroupPanel = false;
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Caption = table.Columns[columns[i].FieldName].Caption;
                columns[i].VisibleIndex = i;
            }
            view.Columns.AddRange(columns);
        }

        private void SetupGrid(GridControl grid, string name, DataTable table, GridView mainView)
        {
            grid.DataSource = this.dataSet1;
            grid.DataMember = table.TableName;
            grid.Dock = DockStyle.Fill;
            grid.MainView = mainView;
            grid.Name = name;
            grid.ViewCollection.Add(mainView);
        }

        private static BarButtonItem NewItem(string name, string caption, ItemClickEventHandler handler)
        {
            BarButtonItem item = new BarButtonItem();
            item.Caption = caption;
            item.Name = name;
            item.ItemClick += handler;
            return item;
        }
    }
}
