namespace ManuManage
{
    /// <summary>
    /// 模块名
    /// </summary>    
        public enum ModuleIdEnum 
        {
        /// <summary>
        /// 工段管理
        /// </summary>
           WorkSection = 1001,
            /// <summary>
            /// 部门管理
            /// </summary>
           Department,
            /// <summary>
            /// 产品类别
            /// </summary>
           ProductCategory,
            /// <summary>
            /// 质检项目类别
            /// </summary>
           QcClass,
            /// <summary>
            /// 质检项目
            /// </summary>
           QcItems,
            /// <summary>
            /// 事务类别
            /// </summary>
           AffairClass,
            /// <summary>
            /// 工作中心
            /// </summary>
           WorkCentre,
            /// <summary>
            /// 能力类型
            /// </summary>
           CapacityCategory,
            /// <summary>
            /// 设备档案
            /// </summary>
           Equipment,
            /// <summary>
            /// 制造工序
            /// </summary>
           Workstage,
            /// <summary>
            /// 设备能力
            /// </summary>
           CapacitySheet,
            /// <summary>
            /// 员工
            /// </summary>
           Employee,
            /// <summary>
            /// 日历
            /// </summary>
           Calendar,
            /// <summary>
            /// 工艺卡片
            /// </summary>
           CraftCard,
            /// <summary>
            /// 事务登记
            /// </summary>
           AffairSet,
            /// <summary>
            /// 加班管理
            /// </summary>
           Overtime,
            /// <summary>
            /// 生产任务清单
            /// </summary>
           ClientOrder,
            /// <summary>
            /// 库房出入类别
            /// </summary>
           WhIOClass,
            /// <summary>
            /// 库房
            /// </summary>
           Warehouse,
            /// <summary>
            /// 工艺路线
            /// </summary>
           ManuRoute,
            /// <summary>
            /// 生产计划
            /// </summary>
           ManuPlan,
            /// <summary>
            /// 生产排程
            /// </summary>
           ManuSchedule,
            /// <summary>
            /// 生产指令
            /// </summary>
           ManuDisplace,
            /// <summary>
            /// 工序量规领用
            /// </summary>
           ManuGuage,
            /// <summary>
            /// 碎片领用
            /// </summary>
           BreakPlate,
            /// <summary>
            /// 成品质检
            /// </summary>
           ProductQc,
            /// <summary>
            /// 成品入库
            /// </summary>
           ProductIn,
            /// <summary>
            /// 成品出库
            /// </summary>
           ProductOut,
            /// <summary>
            /// 用户权限
            /// </summary>
           UserGrant,
            /// <summary>
            /// 产品库存
            /// </summary>
           ProductStore,
            /// <summary>
            /// 生产跟踪状态
            /// </summary>
           ManuTrace,
            /// <summary>
            /// 产品出入库明细
            /// </summary>
           ProductIODetailRpt,
            /// <summary>
            /// 产品出入库汇总
            /// </summary>
           ProductIOSumRpt,
            /// <summary>
            /// 每日产出明细
            /// </summary>
           ProcessDayRpt,
            /// <summary>
            /// 每日产出汇总
            /// </summary>
           ProcessSumRpt,
            /// <summary>
            /// 制造指令查询
            /// </summary>
           ManuDispatch,
            /// <summary>
            /// 用户修改密码
            /// </summary>
           PasswordChange,
            /// <summary>
            /// 工序量规领用统计
            /// </summary>
           ManuGuageRpt,
            /// <summary>
            /// 非加班时间设置
            /// </summary>
           ExceptLaburHour,
            /// <summary>
            /// 能力负荷分析
            /// </summary>
           CapacityLoad,
            /// <summary>
            /// 计划发布管理
            /// </summary>
           PlanDispatch,
            /// <summary>
            /// 生产指令执行状态
            /// </summary>
           PlanTrace,
            /// <summary>
            /// 镀膜排程
            /// </summary>
           CoatingDispatch,
            /// <summary>
            /// 标准产能
            /// </summary>
           RatedCapacity,
            /// <summary>
            /// 人员产能
            /// </summary>
           IndividualCapacity,
            /// <summary>
            /// 产能角色
            /// </summary>
           CapacityRole,
            /// <summary>
            /// 机床工艺
            /// </summary>
           Technics,
            /// <summary>
            /// 镀膜机
            /// </summary>
           CoatingMac,
            /// <summary>
            /// 补休管理
            /// </summary>
           HolidayRectify,
            /// <summary>
            /// 车间班制安排
            /// </summary>
           ProductShift,
            /// <summary>
            /// 产品检验版本
            /// </summary>
           InspectVersion,
            /// <summary>
            /// 检测件序号配置
            /// </summary>
           QcConfigure,
            /// <summary>
            /// 系统参数选项配置
            /// </summary>
           SysOptions,
            /// <summary>
            /// 任务下达
            /// </summary>
           ManuIncept,
            /// <summary>
            /// 成品入库确认
            /// </summary>
           ProductInConfirm,
            /// <summary>
            /// 条码打印
            /// </summary>
           LabelPrint,
            /// <summary>
            /// 制造通知单完成记录统计表
            /// </summary>
           WorksheetCompleted,
            /// <summary>
            /// 计划完成情况统计表
            /// </summary>
           PlanCompleted,
            /// <summary>
            /// 检测件工序流转卡统计
            /// </summary>
           DetectSheetRpt,

            /// <summary>
            /// 光学定中心夹具
            /// </summary>
           Fixture = 2010,
            /// <summary>
            /// 光学定中心工艺
            /// </summary>
	   OpticsCraft,
            /// <summary>
            /// 工艺配方
            /// </summary>
	   FixtureConfigure,
            /// <summary>
            /// 定中心夹具类型
            /// </summary>
    	   FixtureClass,
             /// <summary>
            /// 工作内容编辑
            /// </summary>
    	   RouteConfigure
	}
    
        /// <summary>
        /// Access rights a module can grant, numbered one after another from 1 to 4. They are not
        /// powers of two and the enum has no Flags attribute, so they cannot be combined with a
        /// bitwise OR: AllowBrowse | AllowEdit gives 1 | 2 = 3, which is the same value as
        /// AllowAudit. To hold several rights for one module, keep each one as a separate value, or
        /// renumber them as 1, 2, 4 and 8 and add the Flags attribute. Numbering starts at 1, so
        /// default(ModulePopedomEnum), which is 0, matches none of the named rights. Adding a right
        /// at the end gives it the next number, 5. Inserting one in the middle shifts every value
        /// after it by one.
        /// </summary>
        public enum ModulePopedomEnum
        {
            /// <summary>
            /// 浏览
            /// </summary>
            AllowBrowse = 1,
            /// <summary>
            /// 编辑
            /// </summary>
            AllowEdit,
           /// <summary>
            /// 审核
            /// </summary>
            AllowAudit,
            /// <summary>
            /// 打印
            /// </summary>
            AllowPrint
        }

    

    /// <summary>
    /// 组织机构类型
    /// </summary>
     public enum OrganCategoryEnum 
        {
            /// <summary>
            /// Each kind is given an explicit number, so reordering these lines does not change the
            /// value behind any name. The numbers start at 1, so an unset OrganCategoryEnum field
            /// is 0 and matches none of the kinds. Test for that case instead of assuming
            /// Department.
            /// </summary>
            Department = 1,
            /// <summary>
            /// Written with two lowercase c's as Workcentre. The matching module member is
            /// ModuleIdEnum.WorkCentre with a capital C, so code that converts a name string
            /// between the two enums with a case-sensitive Enum.Parse will not find a match.
            /// </summary>
            Workcentre = 2,
            /// <summary>
            /// The last kind is 3. A new kind should take a new number rather than reuse 1 to 3, so
            /// that a number saved under the old meaning is not read as the new kind.
            /// </summary>
            Warehouse = 3
        }

    /// <summary>
    /// 树状表格视图
    /// </summary>
      public enum SimpleTreeType
      {
          /// <summary>
          /// 工作内容编辑
          /// </summary>
          sttRouteConfigure = 0
      }

    /// <summary>
    /// 一般表格视图
    /// </summary>
      public enum SimpleGridType 
      {
        /// <summary>
        /// 光学定中心夹具
        /// </summary>
        sgtFixture =0,
          /// <summary>
          /// 光学定中心工艺
          /// </summary>
	  sgtOpticsCraft ,
            /// <summary>
            /// 工艺配方
            /// </summary>
	  sgtFixtureConfigure ,
            /// <summary>
            /// 定中心夹具类型
            /// </summary>
    	sgtFixtureClass 	
	}



    /// <summary>
    /// 主窗体初始化事件
    /// </summary>
    public delegate void MainFormPrepareProcessEventHandler();

    /// <summary>
    /// 导航条单击事件
    /// </summary>
    public delegate void NavigationItemClickEventHandler(object sender, string modName, ModuleIdEnum modId);

    /// <summary>
    /// 主菜单点击事件
    /// </summary>
    public delegate void MainMenuItemClickEventHandler(object sender, string modName, ModuleIdEnum modId);
}
