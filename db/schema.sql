-- ManuManage database (SQL Server). Batches are separated by GO lines.
-- Codes are unpadded VARCHAR. Status codes: Worksheet 1 open / 9 completed; ManuPlan 0 未排, 1 排产,
-- 2 在产, 3 中止, 9 完成; WorkCentre.Features 6 planning centre, 7 its sends always complete the step;
-- VisitorClass 1 group / 2 user; OrganClass 2 work centre / 3 warehouse; SheetFavorite.SfClass 1 WsNo / 2 PpNo.

CREATE TABLE ClientOrder (
    OrderNo VARCHAR(20) NOT NULL PRIMARY KEY,
    OrderDate DATETIME NOT NULL,
    ClientNo VARCHAR(20) NOT NULL,
    IsAudit BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE Worksheet (
    WsNo VARCHAR(20) NOT NULL PRIMARY KEY,
    OrderNo VARCHAR(20) NOT NULL,
    ProductNo VARCHAR(30) NOT NULL,
    ProductName VARCHAR(50) NOT NULL,
    IsReport BIT NOT NULL DEFAULT 0,
    Duedate DATETIME NOT NULL,
    Qty REAL NOT NULL,
    Theta REAL NULL,
    Phi REAL NULL,
    Width REAL NULL,
    Height REAL NULL,
    Length REAL NULL,
    OtherAngle VARCHAR(50) NULL,
    OtherSize VARCHAR(50) NULL,
    Status INT NOT NULL DEFAULT 1,
    Side1 VARCHAR(100) NULL,
    Side2 VARCHAR(100) NULL,
    Side3 VARCHAR(100) NULL,
    Side4 VARCHAR(100) NULL,
    Side5 VARCHAR(100) NULL,
    Side6 VARCHAR(100) NULL
)
GO
CREATE TABLE ManuPlan (
    PpNo VARCHAR(20) NOT NULL PRIMARY KEY,
    WsNo VARCHAR(20) NOT NULL,
    BatchNum INT NOT NULL,
    PlanQty REAL NOT NULL,
    MatQty INT NOT NULL,
    PcDate DATETIME NOT NULL,
    Status INT NOT NULL DEFAULT 0,
    StuffSource VARCHAR(50) NULL,
    PlanPqty INT NOT NULL,
    PlanBqty INT NOT NULL,
    Memo VARCHAR(100) NULL,
    Operator INT NULL
)
GO
CREATE TABLE UserGroup (
    GroupId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GroupName VARCHAR(20) NOT NULL,
    IsSystem BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE UserInfo (
    UID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GroupId INT NULL,
    UserName VARCHAR(20) NOT NULL,
    UserAlias VARCHAR(30) NOT NULL,
    Pwd VARCHAR(100) NOT NULL,
    OnlyModifySelf BIT NOT NULL DEFAULT 0,
    Enabled BIT NOT NULL DEFAULT 1,
    IsSystem BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE ModuleInfo (
    ModId INT NOT NULL PRIMARY KEY,
    ModName VARCHAR(50) NOT NULL,
    ModChName VARCHAR(50) NOT NULL,
    HasBrowse BIT NOT NULL DEFAULT 1,
    HasEdit BIT NOT NULL DEFAULT 0,
    HasAudit BIT NOT NULL DEFAULT 0,
    HasPrint BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE ModuleMenus (
    MenuId INT NOT NULL PRIMARY KEY,
    ParentId INT NOT NULL,
    FunName VARCHAR(50) NULL,
    ModId INT NULL,
    IsVisable BIT NOT NULL DEFAULT 1
)
GO
CREATE TABLE ModPopedom (
    VisitorId INT NOT NULL,
    VisitorClass INT NOT NULL,
    ModId INT NOT NULL,
    AllowBrowse BIT NOT NULL DEFAULT 0,
    AllowEdit BIT NOT NULL DEFAULT 0,
    AllowAudit BIT NOT NULL DEFAULT 0,
    AllowPrint BIT NOT NULL DEFAULT 0,
    PRIMARY KEY (VisitorId, VisitorClass, ModId)
)
GO
CREATE TABLE OrganPopedom (
    VisitorId INT NOT NULL,
    VisitorClass INT NOT NULL,
    OrganClass INT NOT NULL,
    OrganCode VARCHAR(20) NOT NULL,
    PRIMARY KEY (VisitorId, VisitorClass, OrganClass, OrganCode)
)
GO
CREATE TABLE WorkCentre (
    WcCode VARCHAR(10) NOT NULL PRIMARY KEY,
    WcName VARCHAR(50) NOT NULL,
    Features INT NOT NULL DEFAULT 0,
    IsQc BIT NOT NULL DEFAULT 0
)
GO
CREATE TABLE Warehouse (
    WhId INT NOT NULL PRIMARY KEY,
    WhName VARCHAR(50) NOT NULL
)
GO
CREATE TABLE Technics (
    TeId INT NOT NULL PRIMARY KEY,
    TeName VARCHAR(50) NOT NULL,
    WcCode VARCHAR(10) NOT NULL
)
GO
CREATE TABLE CapacityCategory (
    CaCaId INT NOT NULL PRIMARY KEY,
    CaCaName VARCHAR(50) NOT NULL
)
GO
-- A plan's steps, in SchId order
CREATE TABLE ManuSchedule (
    SchId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PpNo VARCHAR(20) NOT NULL,
    WcCode VARCHAR(10) NOT NULL,
    CaCaId INT NULL,
    WsStrings VARCHAR(200) NULL,
    BeginDate DATETIME NOT NULL,
    EndDate DATETIME NOT NULL,
    ManuHour DECIMAL(10,2) NULL,
    ManuCycle DECIMAL(10,2) NULL,
    WorkCycle INT NOT NULL DEFAULT 0,
    Note VARCHAR(200) NULL
)
GO
CREATE TABLE ManuRoute (
    WsNo VARCHAR(20) NOT NULL,
    SortId INT NOT NULL,
    WcCode VARCHAR(10) NOT NULL,
    CaCaId INT NULL,
    WsStrings VARCHAR(200) NULL,
    ManuHour DECIMAL(10,2) NULL,
    ManuCycle DECIMAL(10,2) NULL,
    PRIMARY KEY (WsNo, SortId)
)
GO
CREATE TABLE ManuDisplace_m (
    MdNo VARCHAR(20) NOT NULL PRIMARY KEY,
    SWcCode VARCHAR(10) NOT NULL,
    SendDate DATETIME NOT NULL,
    Operator INT NULL
)
GO
-- One line per plate sent; the receiving centre sets IsConfirm, InceptQty, Confirmor
CREATE TABLE ManuDisplace_d (
    MgId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MdNo VARCHAR(20) NOT NULL,
    IWcCode VARCHAR(10) NOT NULL,
    PpNo VARCHAR(20) NOT NULL,
    PlateNo VARCHAR(20) NOT NULL,
    SchId INT NULL,
    InceptDate DATETIME NULL,
    SendQty DECIMAL(12,2) NOT NULL,
    Memo VARCHAR(100) NULL,
    IsComp BIT NOT NULL DEFAULT 0,
    IsConfirm BIT NULL,
    InceptQty DECIMAL(12,2) NULL,
    Confirmor INT NULL
)
GO
CREATE TABLE SheetFavorite (
    UID INT NOT NULL,
    SfClass INT NOT NULL,
    SfNo VARCHAR(20) NOT NULL,
    PRIMARY KEY (UID, SfClass, SfNo)
)
GO
CREATE TABLE QcClass (
    QcClId INT NOT NULL PRIMARY KEY,
    QcClName VARCHAR(50) NOT NULL
)
GO
CREATE TABLE ManuDispatch_m (
    DispNo VARCHAR(20) NOT NULL PRIMARY KEY,
    WcCode VARCHAR(10) NOT NULL,
    PlateNo VARCHAR(20) NOT NULL,
    MdDate DATETIME NOT NULL,
    GageFinish DATETIME NULL,
    FactFinish DATETIME NULL,
    DelayNote VARCHAR(200) NULL
)
GO
CREATE TABLE ProductQc_m (
    QcNo VARCHAR(20) NOT NULL PRIMARY KEY,
    MgId INT NULL,
    PpNo VARCHAR(20) NOT NULL,
    PlateNo VARCHAR(20) NOT NULL,
    QcClId INT NULL,
    QcDate DATETIME NOT NULL,
    QfDate DATETIME NULL,
    IsComp BIT NOT NULL DEFAULT 0,
    IsAudit BIT NOT NULL DEFAULT 0
)
GO
-- Quantity per grade: Level 0-6 = LA, LB, LBM, LT, LCP, LC, LN
CREATE TABLE ProductQc_d (
    QcNo VARCHAR(20) NOT NULL,
    [Level] INT NOT NULL,
    Qty DECIMAL(12,2) NOT NULL,
    PRIMARY KEY (QcNo, [Level])
)
GO
CREATE TABLE ProductIO_m (
    PioNo VARCHAR(20) NOT NULL PRIMARY KEY,
    IoDate DATETIME NOT NULL,
    WhId INT NOT NULL
)
GO
CREATE TABLE ProductIn_d (
    PIId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PioNo VARCHAR(20) NOT NULL,
    QcNo VARCHAR(20) NULL,
    PpNo VARCHAR(20) NOT NULL,
    PlateNo VARCHAR(20) NOT NULL,
    Grade INT NOT NULL,
    Qty DECIMAL(12,2) NOT NULL
)
GO
CREATE TABLE ProductOut_d (
    POId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PioNo VARCHAR(20) NOT NULL,
    PIId INT NOT NULL,
    Qty DECIMAL(12,2) NOT NULL
)
GO
-- A plan's plates (加工分盘)
CREATE TABLE BreakPlate (
    PpNo VARCHAR(20) NOT NULL,
    PlateNo VARCHAR(20) NOT NULL,
    IsMaster BIT NOT NULL DEFAULT 0,
    Qty DECIMAL(12,2) NOT NULL,
    PRIMARY KEY (PpNo, PlateNo)
)
GO
-- The plant calendar (工厂日历), one row a day, for all work centres
CREATE TABLE Calendar (
    CalDate DATETIME NOT NULL PRIMARY KEY,
    IsWorkday BIT NOT NULL DEFAULT 1
)
GO
CREATE TABLE SysOptions (
    Name VARCHAR(50) NOT NULL PRIMARY KEY,
    Caption VARCHAR(100) NOT NULL,
    Value VARCHAR(200) NULL
)
GO
CREATE TABLE CoatingMac (
    DeviceCode VARCHAR(10) NOT NULL PRIMARY KEY,
    DeviceName VARCHAR(50) NOT NULL
)
GO
CREATE TABLE CoatingTask (
    TaskId INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DeviceCode VARCHAR(10) NOT NULL,
    PlateNo VARCHAR(20) NOT NULL,
    Side VARCHAR(10) NULL,
    SideNote VARCHAR(100) NULL,
    PpNo VARCHAR(20) NULL,
    StartDate DATETIME NOT NULL,
    EndDate DATETIME NOT NULL,
    FinDate DATETIME NULL,
    Note VARCHAR(200) NULL,
    LabelId INT NOT NULL DEFAULT 0
)
GO

CREATE VIEW vw_WorkCentre AS
SELECT WcCode, WcName, Features, IsQc FROM WorkCentre
GO
CREATE VIEW vw_PSDisplace AS
SELECT d.MgId, d.MdNo, d.PpNo, d.PlateNo, m.SWcCode, d.IWcCode, d.SchId, m.SendDate, d.SendQty, d.InceptDate,
    d.InceptQty, d.IsComp, d.IsConfirm, d.Confirmor, d.Memo, m.Operator
FROM ManuDisplace_m m JOIN ManuDisplace_d d ON m.MdNo = d.MdNo
GO
CREATE VIEW vw_PSProductQc AS
SELECT m.QcNo, m.MgId, m.PpNo, m.PlateNo, m.QcClId, m.QcDate, m.QfDate, m.IsComp, m.IsAudit, d.[Level], d.Qty
FROM ProductQc_m m JOIN ProductQc_d d ON m.QcNo = d.QcNo
GO
CREATE VIEW vw_ProductIn AS
SELECT d.PIId, d.PioNo, m.IoDate, m.WhId, d.QcNo, d.PpNo, d.PlateNo, d.Grade, d.Qty
FROM ProductIO_m m JOIN ProductIn_d d ON m.PioNo = d.PioNo
GO
CREATE VIEW vw_ProductOut AS
SELECT d.POId, d.PIId, d.PioNo, m.IoDate, m.WhId, d.Qty
FROM ProductIO_m m JOIN ProductOut_d d ON m.PioNo = d.PioNo
GO
CREATE VIEW vw_WSUncompleted AS
SELECT ws.WsNo, co.OrderNo, co.OrderDate, co.ClientNo, ws.ProductNo, ws.ProductName, ws.IsReport, ws.Duedate, ws.Qty,
    ws.Theta, ws.Phi, ws.Width, ws.Height, ws.Length, ws.OtherAngle, ws.OtherSize, ws.Status
FROM ClientOrder co JOIN Worksheet ws ON co.OrderNo = ws.OrderNo
WHERE co.IsAudit = 1 AND ws.Status = 1
GO
CREATE VIEW vw_WSCompleted AS
SELECT ws.WsNo, co.OrderNo, co.OrderDate, co.ClientNo, ws.ProductNo, ws.ProductName, ws.IsReport, ws.Duedate, ws.Qty,
    ws.Theta, ws.Phi, ws.Width, ws.Height, ws.Length, ws.OtherAngle, ws.OtherSize, ws.Status
FROM ClientOrder co JOIN Worksheet ws ON co.OrderNo = ws.OrderNo
WHERE co.IsAudit = 1 AND ws.Status = 9
GO
-- Plates of the plans in production (排产, 在产)
CREATE VIEW vw_ValidBreakPlate AS
SELECT bp.PlateNo, bp.PpNo, bp.IsMaster, bp.Qty
FROM BreakPlate bp JOIN ManuPlan mp ON bp.PpNo = mp.PpNo
WHERE mp.Status IN (1, 2)
GO

-- Next key of a table whose ids UserGrantor inserts itself
CREATE FUNCTION dbo.fn_GetNextIdent(@TableName VARCHAR(50))
RETURNS INT
AS
BEGIN
    RETURN CASE @TableName
        WHEN 'UserGroup' THEN (SELECT ISNULL(MAX(GroupId), 0) + 1 FROM UserGroup)
        WHEN 'UserInfo' THEN (SELECT ISNULL(MAX(UID), 0) + 1 FROM UserInfo)
    END
END
GO
-- Working days after @BeginDate up to @EndDate; the plant calendar holds for every work centre
CREATE FUNCTION dbo.fn_GetWorkdays(@WcCode VARCHAR(10), @BeginDate DATETIME, @EndDate DATETIME)
RETURNS TABLE
AS
RETURN (SELECT CalDate Workday FROM Calendar WHERE IsWorkday = 1 AND CalDate BETWEEN @BeginDate AND @EndDate)
GO
-- Plates the given work centres may send on: @wcCodes is a list of quoted codes ('A01','A02'), or ''.
-- A plate is at the centre that confirmed its last transfer; its step is the highest SchId it was sent
-- to, the next step the plan's following ManuSchedule row. With @hasPlanPopedom, also the plates of
-- the plan not sent anywhere yet, at the user's planning centre.
CREATE PROCEDURE sp_MovableBreakPlate
    @wcCodes VARCHAR(8000),
    @hasPlanPopedom BIT
AS
SELECT 0 IsSel, t.PlateNo, t.PpNo, 0 IsComp, t.SWcCode, NULL SendDate, t.SendQty, '' Memo, NULL IWcCode,
    CASE WHEN EXISTS(SELECT WcCode FROM WorkCentre WHERE Features = 6 AND WcCode = t.SWcCode) THEN 1 ELSE 0 END IsPlan,
    t.SchId, t.PrevSchId, t.NextSchId, (SELECT WcCode FROM ManuSchedule WHERE SchId = t.NextSchId) NextWcCode, t.PrevIsComp
FROM (SELECT u.PlateNo, u.PpNo, u.SchId, d.MgId, d.IsConfirm, d.SchId PrevSchId, ISNULL(d.IsComp, 0) PrevIsComp,
        ISNULL(d.IWcCode, (SELECT TOP 1 WcCode FROM WorkCentre WHERE Features = 6 AND @wcCodes LIKE '%''' + WcCode + '''%' ORDER BY WcCode)) SWcCode,
        ISNULL(d.InceptQty, ISNULL(d.SendQty, u.Qty)) SendQty,
        (SELECT MIN(SchId) FROM ManuSchedule WHERE PpNo = u.PpNo AND SchId > ISNULL(u.SchId, 0)) NextSchId
    FROM (SELECT vbp.PlateNo, vbp.PpNo, vbp.Qty,
            (SELECT MAX(MgId) FROM ManuDisplace_d WHERE PpNo = vbp.PpNo AND PlateNo = vbp.PlateNo) LastMgId,
            (SELECT MAX(SchId) FROM ManuDisplace_d WHERE PpNo = vbp.PpNo AND PlateNo = vbp.PlateNo) SchId
        FROM vw_ValidBreakPlate vbp) u
    LEFT JOIN ManuDisplace_d d ON d.MgId = u.LastMgId) t
WHERE (t.MgId IS NULL AND @hasPlanPopedom = 1 AND t.SWcCode IS NOT NULL)
    OR (t.IsConfirm = 1 AND @wcCodes LIKE '%''' + t.SWcCode + '''%')
GO

-- Modules: ModuleIdEnum values, and which rights each one offers
INSERT ModuleInfo (ModId, ModName, ModChName, HasBrowse, HasEdit, HasAudit, HasPrint) VALUES
(1001, 'WorkSection', '工段', 1, 1, 0, 0),
(1002, 'Department', '部门', 1, 1, 0, 0),
(1003, 'ProductCategory', '产品类别', 1, 1, 0, 0),
(1004, 'QcClass', '品检类别', 1, 1, 0, 0),
(1005, 'QcItems', '品检项目', 1, 1, 0, 0),
(1006, 'AffairClass', '事务类别', 1, 1, 0, 0),
(1007, 'WorkCentre', '工作中心', 1, 1, 0, 0),
(1008, 'CapacityCategory', '产能类别', 1, 1, 0, 0),
(1009, 'Equipment', '设备', 1, 1, 0, 0),
(1010, 'Workstage', '工序', 1, 1, 0, 0),
(1011, 'CapacitySheet', '设备能力', 1, 1, 0, 0),
(1012, 'Employee', '员工', 1, 1, 0, 0),
(1013, 'Calendar', '工厂日历', 1, 1, 0, 0),
(1014, 'CraftCard', '工艺卡', 1, 1, 0, 1),
(1015, 'AffairSet', '事务管理', 1, 1, 1, 0),
(1016, 'Overtime', '加班管理', 1, 1, 1, 0),
(1017, 'ClientOrder', '订单', 1, 1, 1, 1),
(1018, 'WhIOClass', '出入库类别', 1, 1, 0, 0),
(1019, 'Warehouse', '仓库', 1, 1, 0, 0),
(1020, 'ManuRoute', '生产路线', 1, 1, 0, 0),
(1021, 'ManuPlan', '生产计划', 1, 1, 0, 1),
(1022, 'ManuSchedule', '生产排程', 1, 1, 0, 0),
(1023, 'ManuDisplace', '加工移转', 1, 1, 0, 0),
(1024, 'ManuGuage', '工序量规领用', 1, 1, 0, 0),
(1025, 'BreakPlate', '加工分盘', 1, 1, 0, 1),
(1026, 'ProductQc', '生产品检', 1, 1, 1, 1),
(1027, 'ProductIn', '成品入库', 1, 1, 0, 1),
(1028, 'ProductOut', '成品出库', 1, 1, 0, 1),
(1029, 'UserGrant', '操作员授权', 1, 1, 0, 0),
(1030, 'ProductStore', '成品库存', 1, 0, 0, 1),
(1031, 'ManuTrace', '生产追踪', 1, 0, 0, 0),
(1032, 'ProductIODetailRpt', '成品出入库明细表', 1, 0, 0, 1),
(1033, 'ProductIOSumRpt', '成品出入库汇总表', 1, 0, 0, 1),
(1034, 'ProcessDayRpt', '加工日报表', 1, 0, 0, 1),
(1035, 'ProcessSumRpt', '加工汇总表', 1, 0, 0, 1),
(1036, 'ManuDispatch', '车间派工', 1, 1, 0, 1),
(1037, 'PasswordChange', '修改密码', 1, 0, 0, 0),
(1038, 'ManuGuageRpt', '工序量规领用统计', 1, 0, 0, 1),
(1039, 'ExceptLaburHour', '非加班时间设置', 1, 1, 0, 0),
(1040, 'CapacityLoad', '产能负荷', 1, 0, 0, 1),
(1041, 'PlanDispatch', '计划调度', 1, 1, 0, 0),
(1042, 'PlanTrace', '计划追踪', 1, 0, 0, 0),
(1043, 'CoatingDispatch', '镀膜调度', 1, 1, 0, 1),
(1044, 'RatedCapacity', '额定产能', 1, 1, 0, 0),
(1045, 'IndividualCapacity', '单项产能', 1, 1, 0, 0),
(1046, 'CapacityRole', '产能角色', 1, 1, 0, 0),
(1047, 'Technics', '工艺', 1, 1, 0, 0),
(1048, 'CoatingMac', '镀膜机台', 1, 1, 0, 0),
(1049, 'HolidayRectify', '节假调整', 1, 1, 0, 0),
(1050, 'ProductShift', '成品调拨', 1, 1, 0, 1),
(1051, 'InspectVersion', '检查更新', 1, 0, 0, 0),
(1052, 'QcConfigure', '品检配置', 1, 1, 0, 0),
(1053, 'SysOptions', '选项', 1, 1, 0, 0),
(1054, 'ManuIncept', '加工接收', 1, 1, 0, 0),
(1055, 'ProductInConfirm', '入库核准', 1, 0, 1, 0),
(1056, 'LabelPrint', '标签套打', 1, 0, 0, 1),
(1057, 'WorksheetCompleted', '制造通知单完成记录统计表', 1, 0, 0, 1),
(1058, 'PlanCompleted', '计划完成情况统计表', 1, 0, 0, 1),
(1059, 'DetectSheetRpt', '品检汇总表', 1, 0, 0, 1),
(2010, 'Fixture', '工装信息', 1, 1, 0, 0),
(2011, 'OpticsCraft', '工艺参数', 1, 1, 0, 0),
(2012, 'FixtureConfigure', '工装配置', 1, 1, 0, 0),
(2013, 'FixtureClass', '工装分类', 1, 1, 0, 0),
(2014, 'RouteConfigure', '工作内容编辑', 1, 1, 0, 0)
GO
-- The rights tree: the main menu's groups, then its items in menu order
INSERT ModuleMenus (MenuId, ParentId, FunName) VALUES
(1, 0, '基础资料'), (2, 0, '计划'), (3, 0, '生产'), (4, 0, '事务'), (5, 0, '仓库'), (51, 5, '成品'),
(6, 0, '报表'), (61, 6, '生产'), (62, 6, '品检'), (63, 6, '仓库'), (7, 0, '系统')
GO
INSERT ModuleMenus (MenuId, ParentId, ModId, IsVisable) VALUES
(101, 1, 1002, 0), (102, 1, 1001, 0), (103, 1, 1013, 1), (104, 1, 1049, 1), (105, 1, 1007, 1), (106, 1, 1012, 1),
(107, 1, 1009, 1), (108, 1, 1047, 1), (109, 1, 1010, 1), (110, 1, 1048, 1), (111, 1, 1008, 1), (112, 1, 1046, 1),
(113, 1, 1044, 1), (114, 1, 1045, 1), (115, 1, 1004, 0), (116, 1, 1005, 1), (117, 1, 1052, 1), (118, 1, 1006, 1),
(119, 1, 1019, 1), (120, 1, 1018, 1), (121, 1, 1014, 1), (122, 1, 2010, 1), (123, 1, 2013, 1), (124, 1, 2011, 1),
(125, 1, 2012, 1),
(201, 2, 1017, 1), (202, 2, 1020, 1), (203, 2, 1021, 1), (204, 2, 1022, 1), (205, 2, 1041, 1), (206, 2, 1040, 1),
(207, 2, 1042, 1),
(301, 3, 1025, 1), (302, 3, 1023, 1), (303, 3, 1054, 1), (304, 3, 1036, 1), (305, 3, 1043, 1), (306, 3, 1026, 1),
(307, 3, 1056, 1), (308, 3, 1031, 1),
(401, 4, 1015, 1), (402, 4, 1016, 1),
(5101, 51, 1027, 1), (5102, 51, 1055, 1), (5103, 51, 1028, 1), (5104, 51, 1050, 1), (5105, 51, 1030, 1),
(6101, 61, 1034, 1), (6102, 61, 1035, 1), (6201, 62, 1059, 1), (6301, 63, 1032, 1), (6302, 63, 1033, 1),
(701, 7, 1037, 1), (702, 7, 1029, 1), (703, 7, 1053, 1)
GO
-- The system group and the administrator (hidden from 操作员授权), with every right
INSERT UserGroup (GroupName, IsSystem) VALUES ('系统管理', 1)
GO
INSERT UserInfo (GroupId, UserName, UserAlias, Pwd, OnlyModifySelf, Enabled, IsSystem)
SELECT GroupId, 'admin', '系统管理员', 'bIsx/WLY0moMUdEeSyhlFw==', 0, 1, 1 FROM UserGroup WHERE IsSystem = 1
GO
INSERT ModPopedom (VisitorId, VisitorClass, ModId, AllowBrowse, AllowEdit, AllowAudit, AllowPrint)
SELECT u.UID, 2, m.ModId, 1, 1, 1, 1 FROM UserInfo u, ModuleInfo m WHERE u.UserName = 'admin'
GO
