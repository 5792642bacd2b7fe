-- A small plant to try the program with; dates are relative to the day the data is loaded.

INSERT WorkCentre (WcCode, WcName, Features, IsQc) VALUES
('P01', '计划中心', 6, 0), ('A01', '切割车间', 0, 0), ('A02', '研磨车间', 0, 0), ('A03', '镀膜车间', 0, 0),
('Q01', '品检中心', 0, 1), ('W01', '外协加工', 7, 0)
GO
INSERT Warehouse (WhId, WhName) VALUES (1, '成品仓库'), (2, '半成品仓库')
GO
INSERT Technics (TeId, TeName, WcCode) VALUES
(1, '切割', 'A01'), (2, '粗磨', 'A02'), (3, '精磨', 'A02'), (4, '镀膜', 'A03'), (5, '检验', 'Q01')
GO
INSERT CapacityCategory (CaCaId, CaCaName) VALUES (1, '机床'), (2, '人工'), (3, '镀膜机')
GO
INSERT QcClass (QcClId, QcClName) VALUES (1, '外观'), (2, '尺寸')
GO
INSERT CoatingMac (DeviceCode, DeviceName) VALUES ('M01', '1号镀膜机'), ('M02', '2号镀膜机')
GO
-- Working days Monday to Friday, from two months back to eight months ahead
INSERT Calendar (CalDate, IsWorkday)
SELECT DATEADD(d, t.n, CONVERT(CHAR(10), GETDATE(), 120)),
    CASE WHEN (DATEDIFF(d, '1900-01-01', GETDATE()) + t.n) % 7 >= 5 THEN 0 ELSE 1 END
FROM (SELECT h.n * 100 + d.n * 10 + u.n - 60 n
    FROM (SELECT 0 n UNION ALL SELECT 1 UNION ALL SELECT 2) h,
        (SELECT 0 n UNION ALL SELECT 1 UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4 UNION ALL SELECT 5
         UNION ALL SELECT 6 UNION ALL SELECT 7 UNION ALL SELECT 8 UNION ALL SELECT 9) d,
        (SELECT 0 n UNION ALL SELECT 1 UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4 UNION ALL SELECT 5
         UNION ALL SELECT 6 UNION ALL SELECT 7 UNION ALL SELECT 8 UNION ALL SELECT 9) u) t
GO
INSERT ClientOrder (OrderNo, OrderDate, ClientNo, IsAudit) VALUES
('CO-001', DATEADD(d, -30, GETDATE()), 'C001', 1), ('CO-002', DATEADD(d, -12, GETDATE()), 'C002', 1),
('CO-003', DATEADD(d, -2, GETDATE()), 'C001', 0)
GO
INSERT Worksheet (WsNo, OrderNo, ProductNo, ProductName, IsReport, Duedate, Qty, Theta, Phi, Width, Height, Length,
    OtherAngle, OtherSize, Status, Side1, Side2) VALUES
('WS-001', 'CO-001', 'LBO-0301', 'LBO 晶体', 1, DATEADD(d, 25, GETDATE()), 30, 90, 11.6, 3, 3, 10, '', '', 1, 'AR@1064nm', 'AR@532nm'),
('WS-002', 'CO-002', 'KTP-0102', 'KTP 晶体', 0, DATEADD(d, 40, GETDATE()), 20, 90, 23.5, 4, 4, 8, '', '', 1, 'AR@1064nm', 'HR@532nm'),
('WS-003', 'CO-001', 'BBO-0505', 'BBO 晶体', 0, DATEADD(d, -5, GETDATE()), 10, 29.2, 0, 5, 5, 2, '', '', 9, 'AR@800nm', 'AR@400nm'),
('WS-004', 'CO-003', 'LBO-0302', 'LBO 晶体', 0, DATEADD(d, 60, GETDATE()), 15, 90, 0, 2, 2, 15, '', '', 1, NULL, NULL)
GO
INSERT ManuRoute (WsNo, SortId, WcCode, CaCaId, WsStrings, ManuHour, ManuCycle) VALUES
('WS-001', 1, 'A01', 1, '1', 4, 2), ('WS-001', 2, 'A02', 1, '2,3', 8, 4), ('WS-001', 3, 'A03', 3, '4', 6, 3),
('WS-001', 4, 'Q01', 2, '5', 2, 1),
('WS-002', 1, 'A01', 1, '1', 3, 2), ('WS-002', 2, 'A02', 1, '2,3', 6, 3), ('WS-002', 3, 'Q01', 2, '5', 2, 1)
GO
INSERT ManuPlan (PpNo, WsNo, BatchNum, PlanQty, MatQty, PcDate, Status, StuffSource, PlanPqty, PlanBqty, Memo, Operator) VALUES
('PP-20260101-001', 'WS-001', 1, 15, 15, DATEADD(d, 20, GETDATE()), 2, '库存', 15, 3, '', 1),
('PP-20260101-002', 'WS-002', 1, 20, 20, DATEADD(d, 35, GETDATE()), 1, '库存', 20, 2, '', 1),
('PP-20260101-003', 'WS-001', 2, 15, 15, DATEADD(d, 24, GETDATE()), 0, '采购', 15, 3, '', 1),
('PP-20260101-004', 'WS-003', 1, 10, 10, DATEADD(d, -6, GETDATE()), 9, '库存', 10, 1, '', 1)
GO
SET IDENTITY_INSERT ManuSchedule ON
INSERT ManuSchedule (SchId, PpNo, WcCode, CaCaId, WsStrings, BeginDate, EndDate, ManuHour, ManuCycle, WorkCycle, Note) VALUES
(1, 'PP-20260101-001', 'A01', 1, '1', DATEADD(d, -10, GETDATE()), DATEADD(d, -8, GETDATE()), 4, 2, 2, ''),
(2, 'PP-20260101-001', 'A02', 1, '2,3', DATEADD(d, -7, GETDATE()), DATEADD(d, -4, GETDATE()), 8, 4, 3, ''),
(3, 'PP-20260101-001', 'A03', 3, '4', DATEADD(d, 1, GETDATE()), DATEADD(d, 4, GETDATE()), 6, 3, 3, ''),
(4, 'PP-20260101-001', 'Q01', 2, '5', DATEADD(d, 5, GETDATE()), DATEADD(d, 6, GETDATE()), 2, 1, 1, ''),
(5, 'PP-20260101-002', 'A01', 1, '1', DATEADD(d, 2, GETDATE()), DATEADD(d, 4, GETDATE()), 3, 2, 2, ''),
(6, 'PP-20260101-002', 'A02', 1, '2,3', DATEADD(d, 5, GETDATE()), DATEADD(d, 8, GETDATE()), 6, 3, 3, ''),
(7, 'PP-20260101-002', 'Q01', 2, '5', DATEADD(d, 9, GETDATE()), DATEADD(d, 10, GETDATE()), 2, 1, 1, ''),
(8, 'PP-20260101-004', 'Q01', 2, '5', DATEADD(d, -12, GETDATE()), DATEADD(d, -11, GETDATE()), 2, 1, 1, '')
SET IDENTITY_INSERT ManuSchedule OFF
GO
INSERT BreakPlate (PpNo, PlateNo, IsMaster, Qty) VALUES
('PP-20260101-001', 'B001-1', 1, 5), ('PP-20260101-001', 'B001-2', 0, 5), ('PP-20260101-001', 'B001-3', 0, 5),
('PP-20260101-002', 'B002-1', 1, 10), ('PP-20260101-002', 'B002-2', 0, 10), ('PP-20260101-004', 'B004-1', 1, 10)
GO
-- B001-1 is at A02 (step 2), B001-2 at A01 (step 1), B001-3 sent to A01 and not yet received
INSERT ManuDisplace_m (MdNo, SWcCode, SendDate, Operator) VALUES
('MD-20260101-001', 'P01', DATEADD(d, -10, GETDATE()), 1), ('MD-20260101-002', 'A01', DATEADD(d, -7, GETDATE()), 1),
('MD-20260101-003', 'P01', DATEADD(d, -9, GETDATE()), 1), ('MD-20260101-004', 'P01', DATEADD(d, -1, GETDATE()), 1),
('MD-20260101-005', 'P01', DATEADD(d, -12, GETDATE()), 1)
GO
SET IDENTITY_INSERT ManuDisplace_d ON
INSERT ManuDisplace_d (MgId, MdNo, IWcCode, PpNo, PlateNo, SchId, InceptDate, SendQty, Memo, IsComp, IsConfirm, InceptQty, Confirmor) VALUES
(1, 'MD-20260101-001', 'A01', 'PP-20260101-001', 'B001-1', 1, DATEADD(d, -10, GETDATE()), 5, '', 1, 1, 5, 1),
(2, 'MD-20260101-002', 'A02', 'PP-20260101-001', 'B001-1', 2, DATEADD(d, -7, GETDATE()), 5, '', 1, 1, 5, 1),
(3, 'MD-20260101-003', 'A01', 'PP-20260101-001', 'B001-2', 1, DATEADD(d, -9, GETDATE()), 5, '', 1, 1, 5, 1),
(4, 'MD-20260101-004', 'A01', 'PP-20260101-001', 'B001-3', 1, DATEADD(d, -1, GETDATE()), 5, '', 1, NULL, NULL, NULL),
(5, 'MD-20260101-005', 'Q01', 'PP-20260101-004', 'B004-1', 8, DATEADD(d, -12, GETDATE()), 10, '', 1, 1, 10, 1)
SET IDENTITY_INSERT ManuDisplace_d OFF
GO
INSERT ManuDispatch_m (DispNo, WcCode, PlateNo, MdDate, GageFinish, FactFinish, DelayNote) VALUES
('DP-001', 'A01', 'B001-1', DATEADD(d, -10, GETDATE()), DATEADD(d, -9, GETDATE()), DATEADD(d, -8, GETDATE()), ''),
('DP-002', 'A02', 'B001-1', DATEADD(d, -7, GETDATE()), DATEADD(d, -5, GETDATE()), NULL, '待料')
GO
INSERT ProductQc_m (QcNo, MgId, PpNo, PlateNo, QcClId, QcDate, QfDate, IsComp, IsAudit) VALUES
('QC-001', 5, 'PP-20260101-004', 'B004-1', 1, DATEADD(d, -12, GETDATE()), DATEADD(d, -11, GETDATE()), 1, 1)
GO
INSERT ProductQc_d (QcNo, [Level], Qty) VALUES ('QC-001', 0, 7), ('QC-001', 1, 2), ('QC-001', 6, 1)
GO
INSERT ProductIO_m (PioNo, IoDate, WhId) VALUES
('PI-001', DATEADD(d, -10, GETDATE()), 1), ('PO-001', DATEADD(d, -6, GETDATE()), 1)
GO
SET IDENTITY_INSERT ProductIn_d ON
INSERT ProductIn_d (PIId, PioNo, QcNo, PpNo, PlateNo, Grade, Qty) VALUES
(1, 'PI-001', 'QC-001', 'PP-20260101-004', 'B004-1', 0, 7), (2, 'PI-001', 'QC-001', 'PP-20260101-004', 'B004-1', 1, 2)
SET IDENTITY_INSERT ProductIn_d OFF
GO
INSERT ProductOut_d (PioNo, PIId, Qty) VALUES ('PO-001', 1, 7)
GO
INSERT CoatingTask (DeviceCode, PlateNo, Side, SideNote, PpNo, StartDate, EndDate, Note, LabelId) VALUES
('M01', 'B001-1', 'S1', 'AR@1064nm', 'PP-20260101-001', DATEADD(d, 1, GETDATE()), DATEADD(d, 2, GETDATE()), '', 4)
GO
-- The administrator may work for every work centre and warehouse
INSERT OrganPopedom (VisitorId, VisitorClass, OrganClass, OrganCode)
SELECT u.UID, 2, 2, wc.WcCode FROM UserInfo u, WorkCentre wc WHERE u.UserName = 'admin'
GO
INSERT OrganPopedom (VisitorId, VisitorClass, OrganClass, OrganCode)
SELECT u.UID, 2, 3, CAST(wh.WhId AS VARCHAR) FROM UserInfo u, Warehouse wh WHERE u.UserName = 'admin'
GO
