namespace ManuManage
{
    partial class Main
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.components = new System.ComponentModel.Container();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.mnuFile = new DevExpress.XtraBars.BarSubItem();
            this.bbiExit = new DevExpress.XtraBars.BarButtonItem();
            this.mnuBaseData = new DevExpress.XtraBars.BarSubItem();
            this.bbiDepartment = new DevExpress.XtraBars.BarButtonItem();
            this.bbiWorkSection = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCalendar = new DevExpress.XtraBars.BarButtonItem();
            this.bbiHolidayRectify = new DevExpress.XtraBars.BarButtonItem();
            this.bbiWorkCentre = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEmployee = new DevExpress.XtraBars.BarButtonItem();
            this.bbiEquipment = new DevExpress.XtraBars.BarButtonItem();
            this.bbiTechnics = new DevExpress.XtraBars.BarButtonItem();
            this.bbiWorkstage = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCoatingMac = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCapacityCategory = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCapacityRole = new DevExpress.XtraBars.BarButtonItem();
            this.bbiRatedCapacity = new DevExpress.XtraBars.BarButtonItem();
            this.bbiIndividualCapacity = new DevExpress.XtraBars.BarButtonItem();
            this.bbiQcClass = new DevExpress.XtraBars.BarButtonItem();
            this.bbiQcItems = new DevExpress.XtraBars.BarButtonItem();
            this.bbiQcConfigure = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAffairClass = new DevExpress.XtraBars.BarButtonItem();
            this.bbiWarehouse = new DevExpress.XtraBars.BarButtonItem();
            this.bbiWhIOClass = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCraftCard = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFixture = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFixtureClass = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOpticsCraft = new DevExpress.XtraBars.BarButtonItem();
            this.bbiFixtureConfig = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPlan = new DevExpress.XtraBars.BarSubItem();
            this.bbiClientOrder = new DevExpress.XtraBars.BarButtonItem();
            this.bbiManuRoute = new DevExpress.XtraBars.BarButtonItem();
            this.bbiManuPlan = new DevExpress.XtraBars.BarButtonItem();
            this.bbiManuSchedule = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPlanDispatch = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCapacityLoad = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPlanTrace = new DevExpress.XtraBars.BarButtonItem();
            this.mnuManu = new DevExpress.XtraBars.BarSubItem();
            this.bbIBreakPlate = new DevExpress.XtraBars.BarButtonItem();
            this.bbiManuDisplace = new DevExpress.XtraBars.BarButtonItem();
            this.bbiManuIncept = new DevExpress.XtraBars.BarButtonItem();
            this.bbiManuDispatch = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCoatingDispatch = new DevExpress.XtraBars.BarButtonItem();
            this.bbiProductQc = new DevExpress.XtraBars.BarButtonItem();
            this.bbiLabelPrint = new DevExpress.XtraBars.BarButtonItem();
            this.bbiManuTrace = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAffair = new DevExpress.XtraBars.BarSubItem();
            this.bbiAffairSet = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOvertime = new DevExpress.XtraBars.BarButtonItem();
            this.mnuWarehouse = new DevExpress.XtraBars.BarSubItem();
            this.mnuProduct = new DevExpress.XtraBars.BarSubItem();
            this.bbiProductIn = new DevExpress.XtraBars.BarButtonItem();
            this.bbiProductInConfirm = new DevExpress.XtraBars.BarButtonItem();
            this.bbiProductOut = new DevExpress.XtraBars.BarButtonItem();
            this.bbiProductShift = new DevExpress.XtraBars.BarButtonItem();
            this.bbiProductStore = new DevExpress.XtraBars.BarButtonItem();
            this.mnuReport = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.bbiProcessDayRpt = new DevExpress.XtraBars.BarButtonItem();
            this.bbiProcessSumRpt = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.bbiDetectSheetRpt = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.bbiProductIODetailRpt = new DevExpress.XtraBars.BarButtonItem();
            this.bbiProductIOSumRpt = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSystem = new DevExpress.XtraBars.BarSubItem();
            this.bbiNavigator = new DevExpress.XtraBars.BarButtonItem();
            this.bbiPasswordChange = new DevExpress.XtraBars.BarButtonItem();
            this.bbiUserGrant = new DevExpress.XtraBars.BarButtonItem();
            this.bbiOptions = new DevExpress.XtraBars.BarButtonItem();
            this.mnuWindow = new DevExpress.XtraBars.BarSubItem();
            this.bbiCascade = new DevExpress.XtraBars.BarButtonItem();
            this.mcliChildrenList = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.mnuHelp = new DevExpress.XtraBars.BarSubItem();
            this.bbiHelp = new DevExpress.XtraBars.BarButtonItem();
            this.bbiInspectVersion = new DevExpress.XtraBars.BarButtonItem();
            this.bbiSupport = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAbout = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.bsiUserName = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem2 = new DevExpress.XtraBars.BarStaticItem();
            this.bsiUserAlias = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem3 = new DevExpress.XtraBars.BarStaticItem();
            this.bsiLoginTime = new DevExpress.XtraBars.BarStaticItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.pnlLine = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLine)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2,
            this.bar3});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuFile,
            this.mnuBaseData,
            this.mnuPlan,
            this.mnuManu,
            this.mnuWarehouse,
            this.mnuAffair,
            this.mnuSystem,
            this.mnuHelp,
            this.barStaticItem1,
            this.bsiUserName,
            this.barStaticItem2,
            this.bsiUserAlias,
            this.bbiExit,
            this.barStaticItem3,
            this.bsiLoginTime,
            this.mnuWindow,
            this.bbiPasswordChange,
            this.bbiUserGrant,
            this.bbiNavigator,
            this.mcliChildrenList,
            this.bbiCascade,
            this.bbiClientOrder,
            this.bbiManuRoute,
            this.bbiManuPlan,
            this.bbiManuSchedule,
            this.bbiPlanDispatch,
            this.bbiCapacityLoad,
            this.bbiPlanTrace,
            this.bbiManuDisplace,
            this.bbiManuDispatch,
            this.bbiManuTrace,
            this.bbiCoatingDispatch,
            this.bbIBreakPlate,
            this.bbiProductQc,
            this.bbiDepartment,
            this.bbiWorkSection,
            this.bbiWorkCentre,
            this.bbiEmployee,
            this.bbiEquipment,
            this.bbiCapacityCategory,
            this.bbiRatedCapacity,
            this.bbiIndividualCapacity,
            this.bbiWarehouse,
            this.bbiWhIOClass,
            this.bbiTechnics,
            this.bbiWorkstage,
            this.bbiQcItems,
            this.bbiQcClass,
            this.bbiCalendar,
            this.bbiHolidayRectify,
            this.bbiCapacityRole,
            this.bbiAffairClass,
            this.bbiProductIn,
            this.mnuReport,
            this.bbiCraftCard,
            this.mnuProduct,
            this.bbiProductOut,
            this.bbiProductStore,
            this.bbiCoatingMac,
            this.bbiHelp,
            this.bbiInspectVersion,
            this.bbiSupport,
            this.bbiAbout,
            this.bbiProductShift,
            this.bbiOptions,
            this.bbiAffairSet,
            this.bbiOvertime,
            this.barSubItem1,
            this.barSubItem2,
            this.bbiProcessDayRpt,
            this.bbiProcessSumRpt,
            this.barButtonItem3,
            this.bbiProductIODetailRpt,
            this.bbiProductIOSumRpt,
            this.bbiQcConfigure,
            this.bbiManuIncept,
            this.bbiProductInConfirm,
            this.bbiLabelPrint,
            this.barSubItem3,
            this.bbiDetectSheetRpt,
            this.bbiFixture,
            this.bbiOpticsCraft,
            this.bbiFixtureConfig,
            this.bbiFixtureClass});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 84;
            this.barManager1.ShowFullMenus = true;
            this.barManager1.StatusBar = this.bar3;
            this.barManager1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager1_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarItemVertIndent = 4;
            this.bar2.BarName = "Main menu";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuBaseData),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPlan),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuManu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAffair),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuWarehouse),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuReport),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSystem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHelp)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DisableCustomization = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // mnuFile
            // 
            this.mnuFile.Caption = "文件(&F)";
            this.mnuFile.Id = 0;
            this.mnuFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiExit, true)});
            this.mnuFile.Name = "mnuFile";
            // 
            // bbiExit
            // 
            this.bbiExit.Caption = "退出(&X)";
            this.bbiExit.Glyph = Resource.Exit;
            this.bbiExit.Id = 12;
            this.bbiExit.Name = "bbiExit";
            // 
            // mnuBaseData
            // 
            this.mnuBaseData.Caption = "基础资料(&D)";
            this.mnuBaseData.Id = 1;
            this.mnuBaseData.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDepartment),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiWorkSection),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCalendar, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiHolidayRectify),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiWorkCentre, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEmployee),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiEquipment),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiTechnics),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiWorkstage),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCoatingMac),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCapacityCategory, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCapacityRole),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiRatedCapacity),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiIndividualCapacity),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiQcClass, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiQcItems),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiQcConfigure),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAffairClass, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiWarehouse, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiWhIOClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCraftCard, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFixture),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFixtureClass),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOpticsCraft),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiFixtureConfig)});
            this.mnuBaseData.Name = "mnuBaseData";
            // 
            // bbiDepartment
            // 
            this.bbiDepartment.Caption = "部门";
            this.bbiDepartment.Id = 34;
            this.bbiDepartment.Name = "bbiDepartment";
            this.bbiDepartment.Tag = 1002;
            this.bbiDepartment.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.bbiDepartment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbiDepartment_ItemClick);
            // 
            // bbiWorkSection
            // 
            this.bbiWorkSection.Caption = "工段";
            this.bbiWorkSection.Id = 35;
            this.bbiWorkSection.Name = "bbiWorkSection";
            this.bbiWorkSection.Tag = 1001;
            this.bbiWorkSection.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bbiCalendar
            // 
            this.bbiCalendar.Caption = "工厂日历";
            this.bbiCalendar.Id = 48;
            this.bbiCalendar.Name = "bbiCalendar";
            this.bbiCalendar.Tag = 1013;
            // 
            // bbiHolidayRectify
            // 
            this.bbiHolidayRectify.Caption = "节假调整";
            this.bbiHolidayRectify.Id = 49;
            this.bbiHolidayRectify.Name = "bbiHolidayRectify";
            this.bbiHolidayRectify.Tag = 1049;
            // 
            // bbiWorkCentre
            // 
            this.bbiWorkCentre.Caption = "工作中心";
            this.bbiWorkCentre.Id = 36;
            this.bbiWorkCentre.ImageIndex = 4;
            this.bbiWorkCentre.Name = "bbiWorkCentre";
            this.bbiWorkCentre.Tag = 1007;
            // 
            // bbiEmployee
            // 
            this.bbiEmployee.Caption = "员工";
            this.bbiEmployee.Id = 37;
            this.bbiEmployee.Name = "bbiEmployee";
            this.bbiEmployee.Tag = 1012;
            // 
            // bbiEquipment
            // 
            this.bbiEquipment.Caption = "设备";
            this.bbiEquipment.Id = 38;
            this.bbiEquipment.Name = "bbiEquipment";
            this.bbiEquipment.Tag = 1009;
            // 
            // bbiTechnics
            // 
            this.bbiTechnics.Caption = "工艺";
            this.bbiTechnics.Id = 44;
            this.bbiTechnics.Name = "bbiTechnics";
            this.bbiTechnics.Tag = 1047;
            // 
            // bbiWorkstage
            // 
            this.bbiWorkstage.Caption = "工序";
            this.bbiWorkstage.Id = 45;
            this.bbiWorkstage.Name = "bbiWorkstage";
            this.bbiWorkstage.Tag = 1010;
            // 
            // bbiCoatingMac
            // 
            this.bbiCoatingMac.Caption = "镀膜机台";
            this.bbiCoatingMac.Id = 58;
            this.bbiCoatingMac.Name = "bbiCoatingMac";
            this.bbiCoatingMac.Tag = 1048;
            // 
            // bbiCapacityCategory
            // 
            this.bbiCapacityCategory.Caption = "产能类别";
            this.bbiCapacityCategory.Id = 39;
            this.bbiCapacityCategory.Name = "bbiCapacityCategory";
            this.bbiCapacityCategory.Tag = 1008;
            // 
            // bbiCapacityRole
            // 
            this.bbiCapacityRole.Caption = "产能角色";
            this.bbiCapacityRole.Id = 50;
            this.bbiCapacityRole.Name = "bbiCapacityRole";
            this.bbiCapacityRole.Tag = 1046;
            // 
            // bbiRatedCapacity
            // 
            this.bbiRatedCapacity.Caption = "额定产能";
            this.bbiRatedCapacity.Id = 40;
            this.bbiRatedCapacity.Name = "bbiRatedCapacity";
            this.bbiRatedCapacity.Tag = 1044;
            // 
            // bbiIndividualCapacity
            // 
            this.bbiIndividualCapacity.Caption = "单项产能";
            this.bbiIndividualCapacity.Id = 41;
            this.bbiIndividualCapacity.Name = "bbiIndividualCapacity";
            this.bbiIndividualCapacity.Tag = 1045;
            // 
            // bbiQcClass
            // 
            this.bbiQcClass.Caption = "品检类别";
            this.bbiQcClass.Id = 47;
            this.bbiQcClass.Name = "bbiQcClass";
            this.bbiQcClass.Tag = 1004;
            this.bbiQcClass.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bbiQcItems
            // 
            this.bbiQcItems.Caption = "品检项目";
            this.bbiQcItems.Id = 46;
            this.bbiQcItems.Name = "bbiQcItems";
            this.bbiQcItems.Tag = 1005;
            // 
            // bbiQcConfigure
            // 
            this.bbiQcConfigure.Caption = "品检配置";
            this.bbiQcConfigure.Id = 74;
            this.bbiQcConfigure.Name = "bbiQcConfigure";
            this.bbiQcConfigure.Tag = 1052;
            // 
            // bbiAffairClass
            // 
            this.bbiAffairClass.Caption = "事务类别";
            this.bbiAffairClass.Id = 51;
            this.bbiAffairClass.Name = "bbiAffairClass";
            this.bbiAffairClass.Tag = 1006;
            // 
            // bbiWarehouse
            // 
            this.bbiWarehouse.Caption = "仓库";
            this.bbiWarehouse.Id = 42;
            this.bbiWarehouse.Name = "bbiWarehouse";
            this.bbiWarehouse.Tag = 1019;
            // 
            // bbiWhIOClass
            // 
            this.bbiWhIOClass.Caption = "出入库类别";
            this.bbiWhIOClass.Id = 43;
            this.bbiWhIOClass.Name = "bbiWhIOClass";
            this.bbiWhIOClass.Tag = 1018;
            // 
            // bbiCraftCard
            // 
            this.bbiCraftCard.Caption = "工艺卡";
            this.bbiCraftCard.Id = 54;
            this.bbiCraftCard.ImageIndex = 5;
            this.bbiCraftCard.Name = "bbiCraftCard";
            this.bbiCraftCard.Tag = 1014;
            // 
            // bbiFixture
            // 
            this.bbiFixture.Caption = "工装信息";
            this.bbiFixture.Id = 80;
            this.bbiFixture.Name = "bbiFixture";
            this.bbiFixture.Tag = 2010;
            // 
            // bbiFixtureClass
            // 
            this.bbiFixtureClass.Caption = "工装分类";
            this.bbiFixtureClass.Id = 83;
            this.bbiFixtureClass.Name = "bbiFixtureClass";
            this.bbiFixtureClass.Tag = 2013;
            // 
            // bbiOpticsCraft
            // 
            this.bbiOpticsCraft.Caption = "工艺参数";
            this.bbiOpticsCraft.Id = 81;
            this.bbiOpticsCraft.Name = "bbiOpticsCraft";
            this.bbiOpticsCraft.Tag = 2011;
            // 
            // bbiFixtureConfig
            // 
            this.bbiFixtureConfig.Caption = "工装配置";
            this.bbiFixtureConfig.Id = 82;
            this.bbiFixtureConfig.Name = "bbiFixtureConfig";
            this.bbiFixtureConfig.Tag = 2012;
            // 
            // mnuPlan
            // 
            this.mnuPlan.Caption = "计划(&P)";
            this.mnuPlan.Id = 2;
            this.mnuPlan.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiClientOrder),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiManuRoute, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiManuPlan),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiManuSchedule),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPlanDispatch),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCapacityLoad, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPlanTrace)});
            this.mnuPlan.Name = "mnuPlan";
            // 
            // bbiClientOrder
            // 
            this.bbiClientOrder.Caption = "订单(&O)";
            this.bbiClientOrder.Id = 21;
            this.bbiClientOrder.Name = "bbiClientOrder";
            this.bbiClientOrder.Tag = 1017;
            // 
            // bbiManuRoute
            // 
            this.bbiManuRoute.Caption = "生产路线(&R)";
            this.bbiManuRoute.Id = 22;
            this.bbiManuRoute.Name = "bbiManuRoute";
            this.bbiManuRoute.Tag = 1020;
            // 
            // bbiManuPlan
            // 
            this.bbiManuPlan.Caption = "生产计划(&P)";
            this.bbiManuPlan.Id = 23;
            this.bbiManuPlan.Name = "bbiManuPlan";
            this.bbiManuPlan.Tag = 1021;
            // 
            // bbiManuSchedule
            // 
            this.bbiManuSchedule.Caption = "生产排程(&S)";
            this.bbiManuSchedule.Id = 24;
            this.bbiManuSchedule.Name = "bbiManuSchedule";
            this.bbiManuSchedule.Tag = 1022;
            // 
            // bbiPlanDispatch
            // 
            this.bbiPlanDispatch.Caption = "计划调度(&D)";
            this.bbiPlanDispatch.Id = 25;
            this.bbiPlanDispatch.Name = "bbiPlanDispatch";
            this.bbiPlanDispatch.Tag = 1041;
            // 
            // bbiCapacityLoad
            // 
            this.bbiCapacityLoad.Caption = "产能负荷(&C)";
            this.bbiCapacityLoad.Id = 26;
            this.bbiCapacityLoad.Name = "bbiCapacityLoad";
            this.bbiCapacityLoad.Tag = 1040;
            // 
            // bbiPlanTrace
            // 
            this.bbiPlanTrace.Caption = "计划追踪(&T)";
            this.bbiPlanTrace.Id = 27;
            this.bbiPlanTrace.Name = "bbiPlanTrace";
            this.bbiPlanTrace.Tag = 1042;
            // 
            // mnuManu
            // 
            this.mnuManu.Caption = "生产(&M)";
            this.mnuManu.Id = 3;
            this.mnuManu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbIBreakPlate, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiManuDisplace, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiManuIncept),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiManuDispatch),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCoatingDispatch),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProductQc, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiLabelPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiManuTrace, true)});
            this.mnuManu.Name = "mnuManu";
            // 
            // bbIBreakPlate
            // 
            this.bbIBreakPlate.Caption = "加工分盘(&B)";
            this.bbIBreakPlate.Id = 32;
            this.bbIBreakPlate.Name = "bbIBreakPlate";
            this.bbIBreakPlate.Tag = 1025;
            // 
            // bbiManuDisplace
            // 
            this.bbiManuDisplace.Caption = "加工移转(&D)";
            this.bbiManuDisplace.Id = 28;
            this.bbiManuDisplace.Name = "bbiManuDisplace";
            this.bbiManuDisplace.Tag = 1023;
            // 
            // bbiManuIncept
            // 
            this.bbiManuIncept.Caption = "加工接收(&I)";
            this.bbiManuIncept.Id = 75;
            this.bbiManuIncept.Name = "bbiManuIncept";
            this.bbiManuIncept.Tag = 1054;
            // 
            // bbiManuDispatch
            // 
            this.bbiManuDispatch.Caption = "车间派工(&A)";
            this.bbiManuDispatch.Id = 29;
            this.bbiManuDispatch.Name = "bbiManuDispatch";
            this.bbiManuDispatch.Tag = 1036;
            // 
            // bbiCoatingDispatch
            // 
            this.bbiCoatingDispatch.Caption = "镀膜调度(&C)";
            this.bbiCoatingDispatch.Id = 31;
            this.bbiCoatingDispatch.Name = "bbiCoatingDispatch";
            this.bbiCoatingDispatch.Tag = 1043;
            // 
            // bbiProductQc
            // 
            this.bbiProductQc.Caption = "生产品检(&Q)";
            this.bbiProductQc.Id = 33;
            this.bbiProductQc.Name = "bbiProductQc";
            this.bbiProductQc.Tag = 1026;
            // 
            // bbiLabelPrint
            // 
            this.bbiLabelPrint.Caption = "标签套打(&L)";
            this.bbiLabelPrint.Id = 77;
            this.bbiLabelPrint.Name = "bbiLabelPrint";
            this.bbiLabelPrint.Tag = 1056;
            // 
            // bbiManuTrace
            // 
            this.bbiManuTrace.Caption = "生产追踪(&T)";
            this.bbiManuTrace.Id = 30;
            this.bbiManuTrace.Name = "bbiManuTrace";
            this.bbiManuTrace.Tag = 1031;
            // 
            // mnuAffair
            // 
            this.mnuAffair.Caption = "事务(&E)";
            this.mnuAffair.Id = 5;
            this.mnuAffair.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAffairSet),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOvertime)});
            this.mnuAffair.Name = "mnuAffair";
            // 
            // bbiAffairSet
            // 
            this.bbiAffairSet.Caption = "事务管理(&A)";
            this.bbiAffairSet.Id = 65;
            this.bbiAffairSet.Name = "bbiAffairSet";
            this.bbiAffairSet.Tag = 1015;
            // 
            // bbiOvertime
            // 
            this.bbiOvertime.Caption = "加班管理(&O)";
            this.bbiOvertime.Id = 66;
            this.bbiOvertime.Name = "bbiOvertime";
            this.bbiOvertime.Tag = 1016;
            // 
            // mnuWarehouse
            // 
            this.mnuWarehouse.Caption = "仓库(&T)";
            this.mnuWarehouse.Id = 4;
            this.mnuWarehouse.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuProduct)});
            this.mnuWarehouse.Name = "mnuWarehouse";
            // 
            // mnuProduct
            // 
            this.mnuProduct.Caption = "成品(&P)";
            this.mnuProduct.Id = 55;
            this.mnuProduct.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProductIn),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProductInConfirm),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProductOut),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProductShift),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProductStore, true)});
            this.mnuProduct.Name = "mnuProduct";
            // 
            // bbiProductIn
            // 
            this.bbiProductIn.Caption = "成品入库(&I)";
            this.bbiProductIn.Id = 52;
            this.bbiProductIn.Name = "bbiProductIn";
            this.bbiProductIn.Tag = 1027;
            // 
            // bbiProductInConfirm
            // 
            this.bbiProductInConfirm.Caption = "入库核准(&C)";
            this.bbiProductInConfirm.Id = 76;
            this.bbiProductInConfirm.Name = "bbiProductInConfirm";
            this.bbiProductInConfirm.Tag = 1055;
            // 
            // bbiProductOut
            // 
            this.bbiProductOut.Caption = "成品出库(&O)";
            this.bbiProductOut.Id = 56;
            this.bbiProductOut.Name = "bbiProductOut";
            this.bbiProductOut.Tag = 1028;
            // 
            // bbiProductShift
            // 
            this.bbiProductShift.Caption = "成品调拨(&D)";
            this.bbiProductShift.Id = 63;
            this.bbiProductShift.Name = "bbiProductShift";
            this.bbiProductShift.Tag = 1050;
            // 
            // bbiProductStore
            // 
            this.bbiProductStore.Caption = "成品库存(&S)";
            this.bbiProductStore.Id = 57;
            this.bbiProductStore.Name = "bbiProductStore";
            this.bbiProductStore.Tag = 1030;
            // 
            // mnuReport
            // 
            this.mnuReport.Caption = "报表(&R)";
            this.mnuReport.Id = 53;
            this.mnuReport.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2)});
            this.mnuReport.Name = "mnuReport";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "生产(&M)";
            this.barSubItem1.Id = 67;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProcessDayRpt),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProcessSumRpt)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // bbiProcessDayRpt
            // 
            this.bbiProcessDayRpt.Caption = "加工日报表";
            this.bbiProcessDayRpt.Id = 69;
            this.bbiProcessDayRpt.Name = "bbiProcessDayRpt";
            this.bbiProcessDayRpt.Tag = 1034;
            // 
            // bbiProcessSumRpt
            // 
            this.bbiProcessSumRpt.Caption = "加工汇总表";
            this.bbiProcessSumRpt.Id = 70;
            this.bbiProcessSumRpt.Name = "bbiProcessSumRpt";
            this.bbiProcessSumRpt.Tag = 1035;
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "品检(&Q)";
            this.barSubItem3.Id = 78;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiDetectSheetRpt)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // bbiDetectSheetRpt
            // 
            this.bbiDetectSheetRpt.Caption = "品检汇总表";
            this.bbiDetectSheetRpt.Id = 79;
            this.bbiDetectSheetRpt.Name = "bbiDetectSheetRpt";
            this.bbiDetectSheetRpt.Tag = 1059;
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "仓库(&W)";
            this.barSubItem2.Id = 68;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProductIODetailRpt),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiProductIOSumRpt)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // bbiProductIODetailRpt
            // 
            this.bbiProductIODetailRpt.Caption = "成品出入库明细表";
            this.bbiProductIODetailRpt.Id = 72;
            this.bbiProductIODetailRpt.Name = "bbiProductIODetailRpt";
            this.bbiProductIODetailRpt.Tag = 1032;
            // 
            // bbiProductIOSumRpt
            // 
            this.bbiProductIOSumRpt.Caption = "成品出入库汇总表";
            this.bbiProductIOSumRpt.Id = 73;
            this.bbiProductIOSumRpt.Name = "bbiProductIOSumRpt";
            this.bbiProductIOSumRpt.Tag = 1033;
            // 
            // mnuSystem
            // 
            this.mnuSystem.Caption = "系统(&S)";
            this.mnuSystem.Id = 6;
            this.mnuSystem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiNavigator),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiPasswordChange, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiUserGrant),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOptions, true)});
            this.mnuSystem.Name = "mnuSystem";
            this.mnuSystem.Popup += new System.EventHandler(this.mnuSystem_Popup);
            // 
            // bbiNavigator
            // 
            this.bbiNavigator.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.bbiNavigator.Caption = "导航图(&N)";
            this.bbiNavigator.Id = 18;
            this.bbiNavigator.Name = "bbiNavigator";
            // 
            // bbiPasswordChange
            // 
            this.bbiPasswordChange.Caption = "修改密码(&P)";
            this.bbiPasswordChange.Id = 16;
            this.bbiPasswordChange.Name = "bbiPasswordChange";
            this.bbiPasswordChange.Tag = 1037;
            // 
            // bbiUserGrant
            // 
            this.bbiUserGrant.Caption = "操作员授权(&G)";
            this.bbiUserGrant.Id = 17;
            this.bbiUserGrant.ImageIndex = 3;
            this.bbiUserGrant.Name = "bbiUserGrant";
            this.bbiUserGrant.Tag = 1029;
            // 
            // bbiOptions
            // 
            this.bbiOptions.Caption = "选项(&O)";
            this.bbiOptions.Id = 64;
            this.bbiOptions.Name = "bbiOptions";
            // 
            // mnuWindow
            // 
            this.mnuWindow.Caption = "窗口(&W)";
            this.mnuWindow.Id = 15;
            this.mnuWindow.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCascade),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mcliChildrenList, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
            this.mnuWindow.Name = "mnuWindow";
            // 
            // bbiCascade
            // 
            this.bbiCascade.Caption = "层叠(&C)";
            this.bbiCascade.Id = 20;
            this.bbiCascade.ImageIndex = 0;
            this.bbiCascade.Name = "bbiCascade";
            // 
            // mcliChildrenList
            // 
            this.mcliChildrenList.Caption = "Windows";
            this.mcliChildrenList.Id = 19;
            this.mcliChildrenList.Name = "mcliChildrenList";
            // 
            // mnuHelp
            // 
            this.mnuHelp.Caption = "帮助(&H)";
            this.mnuHelp.Id = 7;
            this.mnuHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiHelp),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiInspectVersion, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiSupport),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAbout, true)});
            this.mnuHelp.Name = "mnuHelp";
            // 
            // bbiHelp
            // 
            this.bbiHelp.Caption = "查看帮助(&V)";
            this.bbiHelp.Id = 59;
            this.bbiHelp.ImageIndex = 2;
            this.bbiHelp.Name = "bbiHelp";
            // 
            // bbiInspectVersion
            // 
            this.bbiInspectVersion.Caption = "检查更新(&K)";
            this.bbiInspectVersion.Id = 60;
            this.bbiInspectVersion.Name = "bbiInspectVersion";
            this.bbiInspectVersion.Tag = 1051;
            // 
            // bbiSupport
            // 
            this.bbiSupport.Caption = "技术支持(&T)";
            this.bbiSupport.Id = 61;
            this.bbiSupport.ImageIndex = 1;
            this.bbiSupport.Name = "bbiSupport";
            // 
            // bbiAbout
            // 
            this.bbiAbout.Caption = "关于本软件(&A)";
            this.bbiAbout.Id = 62;
            this.bbiAbout.Name = "bbiAbout";
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiUserName),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiUserAlias),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItem3),
            new DevExpress.XtraBars.LinkPersistInfo(this.bsiLoginTime)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.DrawSizeGrip = true;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "用户名称";
            this.barStaticItem1.Id = 8;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiUserName
            // 
            this.bsiUserName.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.bsiUserName.Id = 9;
            this.bsiUserName.LeftIndent = 2;
            this.bsiUserName.Name = "bsiUserName";
            this.bsiUserName.TextAlignment = System.Drawing.StringAlignment.Near;
            this.bsiUserName.Width = 80;
            // 
            // barStaticItem2
            // 
            this.barStaticItem2.Caption = "用户别名";
            this.barStaticItem2.Id = 10;
            this.barStaticItem2.LeftIndent = 2;
            this.barStaticItem2.Name = "barStaticItem2";
            this.barStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiUserAlias
            // 
            this.bsiUserAlias.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.bsiUserAlias.Id = 11;
            this.bsiUserAlias.LeftIndent = 2;
            this.bsiUserAlias.Name = "bsiUserAlias";
            this.bsiUserAlias.TextAlignment = System.Drawing.StringAlignment.Near;
            this.bsiUserAlias.Width = 100;
            // 
            // barStaticItem3
            // 
            this.barStaticItem3.Caption = "登录时间";
            this.barStaticItem3.Id = 13;
            this.barStaticItem3.LeftIndent = 2;
            this.barStaticItem3.Name = "barStaticItem3";
            this.barStaticItem3.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // bsiLoginTime
            // 
            this.bsiLoginTime.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.bsiLoginTime.Id = 14;
            this.bsiLoginTime.LeftIndent = 2;
            this.bsiLoginTime.Name = "bsiLoginTime";
            this.bsiLoginTime.TextAlignment = System.Drawing.StringAlignment.Near;
            this.bsiLoginTime.Width = 120;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(1016, 25);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 716);
            this.barDockControlBottom.Size = new System.Drawing.Size(1016, 25);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 25);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 691);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1016, 25);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 691);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "cascade.png");
            this.imageCollection1.Images.SetKeyName(1, "telephone.png");
            this.imageCollection1.Images.SetKeyName(2, "help.png");
            this.imageCollection1.Images.SetKeyName(3, "user_business.png");
            this.imageCollection1.Images.SetKeyName(4, "cog.png");
            this.imageCollection1.Images.SetKeyName(5, "BibliographyManageSources.png");
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "barButtonItem3";
            this.barButtonItem3.Id = 71;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // pnlLine
            // 
            this.pnlLine.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(230)))), ((int)(((byte)(234)))));
            this.pnlLine.Appearance.Options.UseBackColor = true;
            this.pnlLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine.Enabled = false;
            this.pnlLine.Location = new System.Drawing.Point(0, 25);
            this.pnlLine.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pnlLine.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(1016, 2);
            this.pnlLine.TabIndex = 5;
            this.pnlLine.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLine_Paint);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "Main";
            this.Text = "福晶生产管理系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLine)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem mnuFile;
        private DevExpress.XtraBars.BarSubItem mnuBaseData;
        private DevExpress.XtraBars.BarSubItem mnuPlan;
        private DevExpress.XtraBars.BarSubItem mnuManu;
        private DevExpress.XtraBars.BarSubItem mnuWarehouse;
        private DevExpress.XtraBars.BarSubItem mnuAffair;
        private DevExpress.XtraBars.BarSubItem mnuSystem;
        private DevExpress.XtraBars.BarSubItem mnuHelp;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarStaticItem bsiUserName;
        private DevExpress.XtraBars.BarStaticItem barStaticItem2;
        private DevExpress.XtraBars.BarStaticItem bsiUserAlias;
        private DevExpress.XtraBars.BarButtonItem bbiExit;
        private DevExpress.XtraBars.BarStaticItem barStaticItem3;
        private DevExpress.XtraBars.BarStaticItem bsiLoginTime;
        private DevExpress.XtraBars.BarSubItem mnuWindow;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraEditors.PanelControl pnlLine;
        private DevExpress.XtraBars.BarButtonItem bbiNavigator;
        private DevExpress.XtraBars.BarButtonItem bbiPasswordChange;
        private DevExpress.XtraBars.BarButtonItem bbiUserGrant;
        private DevExpress.XtraBars.BarMdiChildrenListItem mcliChildrenList;
        private DevExpress.XtraBars.BarButtonItem bbiCascade;
        private DevExpress.XtraBars.BarButtonItem bbiClientOrder;
        private DevExpress.XtraBars.BarButtonItem bbiManuRoute;
        private DevExpress.XtraBars.BarButtonItem bbiManuPlan;
        private DevExpress.XtraBars.BarButtonItem bbiManuSchedule;
        private DevExpress.XtraBars.BarButtonItem bbiPlanDispatch;
        private DevExpress.XtraBars.BarButtonItem bbiCapacityLoad;
        private DevExpress.XtraBars.BarButtonItem bbiPlanTrace;
        private DevExpress.XtraBars.BarButtonItem bbiManuDisplace;
        private DevExpress.XtraBars.BarButtonItem bbiManuDispatch;
        private DevExpress.XtraBars.BarButtonItem bbiCoatingDispatch;
        private DevExpress.XtraBars.BarButtonItem bbiManuTrace;
        private DevExpress.XtraBars.BarButtonItem bbIBreakPlate;
        private DevExpress.XtraBars.BarButtonItem bbiProductQc;
        private DevExpress.XtraBars.BarButtonItem bbiDepartment;
        private DevExpress.XtraBars.BarButtonItem bbiWorkSection;
        private DevExpress.XtraBars.BarButtonItem bbiWorkCentre;
        private DevExpress.XtraBars.BarButtonItem bbiEmployee;
        private DevExpress.XtraBars.BarButtonItem bbiEquipment;
        private DevExpress.XtraBars.BarButtonItem bbiCapacityCategory;
        private DevExpress.XtraBars.BarButtonItem bbiRatedCapacity;
        private DevExpress.XtraBars.BarButtonItem bbiIndividualCapacity;
        private DevExpress.XtraBars.BarButtonItem bbiTechnics;
        private DevExpress.XtraBars.BarButtonItem bbiWorkstage;
        private DevExpress.XtraBars.BarButtonItem bbiWarehouse;
        private DevExpress.XtraBars.BarButtonItem bbiWhIOClass;
        private DevExpress.XtraBars.BarButtonItem bbiQcClass;
        private DevExpress.XtraBars.BarButtonItem bbiQcItems;
        private DevExpress.XtraBars.BarButtonItem bbiCalendar;
        private DevExpress.XtraBars.BarButtonItem bbiHolidayRectify;
        private DevExpress.XtraBars.BarButtonItem bbiCapacityRole;
        private DevExpress.XtraBars.BarButtonItem bbiAffairClass;
        private DevExpress.XtraBars.BarButtonItem bbiProductIn;
        private DevExpress.XtraBars.BarSubItem mnuReport;
        private DevExpress.XtraBars.BarButtonItem bbiCraftCard;
        private DevExpress.XtraBars.BarSubItem mnuProduct;
        private DevExpress.XtraBars.BarButtonItem bbiProductOut;
        private DevExpress.XtraBars.BarButtonItem bbiProductStore;
        private DevExpress.XtraBars.BarButtonItem bbiCoatingMac;
        private DevExpress.XtraBars.BarButtonItem bbiHelp;
        private DevExpress.XtraBars.BarButtonItem bbiInspectVersion;
        private DevExpress.XtraBars.BarButtonItem bbiSupport;
        private DevExpress.XtraBars.BarButtonItem bbiAbout;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraBars.BarButtonItem bbiProductShift;
        private DevExpress.XtraBars.BarButtonItem bbiOptions;
        private DevExpress.XtraBars.BarButtonItem bbiAffairSet;
        private DevExpress.XtraBars.BarButtonItem bbiOvertime;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem bbiProcessDayRpt;
        private DevExpress.XtraBars.BarButtonItem bbiProcessSumRpt;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem bbiProductIODetailRpt;
        private DevExpress.XtraBars.BarButtonItem bbiProductIOSumRpt;
        private DevExpress.XtraBars.BarButtonItem bbiQcConfigure;
        private DevExpress.XtraBars.BarButtonItem bbiManuIncept;
        private DevExpress.XtraBars.BarButtonItem bbiProductInConfirm;
        private DevExpress.XtraBars.BarButtonItem bbiLabelPrint;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem bbiDetectSheetRpt;
        private DevExpress.XtraBars.BarButtonItem bbiFixture;
        private DevExpress.XtraBars.BarButtonItem bbiOpticsCraft;
        private DevExpress.XtraBars.BarButtonItem bbiFixtureConfig;
        private DevExpress.XtraBars.BarButtonItem bbiFixtureClass;
    }
}
