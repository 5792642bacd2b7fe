namespace ManuManage
{
    partial class UserGrantor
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGrantor));
            this.tvwUsers = new DevExpress.XtraTreeList.TreeList();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.lbiNew = new DevExpress.XtraBars.BarLargeButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiAddUser = new DevExpress.XtraBars.BarButtonItem();
            this.bbiAddGroup = new DevExpress.XtraBars.BarButtonItem();
            this.lbiChange = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lbiDelete = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lbiConfirm = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lbiCancel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.lbiExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lbiSave = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bbiAllSel = new DevExpress.XtraBars.BarButtonItem();
            this.bbiInverseSel = new DevExpress.XtraBars.BarButtonItem();
            this.cltWarehouse = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.cltWorkCentre = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.dataSet1 = new System.Data.DataSet();
            this.dtModPopedom = new System.Data.DataTable();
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
            this.dtUserGroup = new System.Data.DataTable();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dtVisitor = new System.Data.DataTable();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.chkEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.chkOnlyModifySelf = new DevExpress.XtraEditors.CheckEdit();
            this.lueUserGroup = new DevExpress.XtraEditors.LookUpEdit();
            this.lblUserGroup = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtUserAlias = new DevExpress.XtraEditors.TextEdit();
            this.lblUserAlias = new DevExpress.XtraEditors.LabelControl();
            this.txtUsername = new DevExpress.XtraEditors.TextEdit();
            this.lblUsername = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tvwPopedom = new DevExpress.XtraTreeList.TreeList();
            this.colModName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAllowBrowse = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riceChoise = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAllowEdit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAllowAudit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colAllowPrint = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colModId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVisitorId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colVisitorClass = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHasBrowse = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHasEdit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHasAudit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colHasPrint = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.tvwUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cltWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cltWorkCentre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtModPopedom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUserGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtVisitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyModifySelf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUserGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserAlias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvwPopedom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceChoise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvwUsers
            // 
            this.tvwUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwUsers.Location = new System.Drawing.Point(2, 2);
            this.tvwUsers.Name = "tvwUsers";
            this.tvwUsers.OptionsBehavior.Editable = false;
            this.tvwUsers.OptionsBehavior.MoveOnEdit = false;
            this.tvwUsers.OptionsMenu.EnableColumnMenu = false;
            this.tvwUsers.OptionsMenu.EnableFooterMenu = false;
            this.tvwUsers.OptionsSelection.InvertSelection = true;
            this.tvwUsers.OptionsView.AutoWidth = false;
            this.tvwUsers.OptionsView.ShowColumns = false;
            this.tvwUsers.OptionsView.ShowHorzLines = false;
            this.tvwUsers.OptionsView.ShowIndicator = false;
            this.tvwUsers.OptionsView.ShowVertLines = false;
            this.tvwUsers.Size = new System.Drawing.Size(185, 696);
            this.tvwUsers.StateImageList = this.imageCollection1;
            this.tvwUsers.TabIndex = 1;
            this.tvwUsers.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.tvwUsers_GetStateImage);
            this.tvwUsers.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tvwUsers_FocusedNodeChanged);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Users.png");
            this.imageCollection1.Images.SetKeyName(1, "User.png");
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager1.Controller = this.barAndDockingController1;
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.lbiSave,
            this.lbiExit,
            this.lbiNew,
            this.lbiDelete,
            this.bbiAddUser,
            this.bbiAddGroup,
            this.lbiChange,
            this.lbiCancel,
            this.lbiConfirm,
            this.bbiAllSel,
            this.bbiInverseSel});
            this.barManager1.MaxItemId = 11;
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
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiNew, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiChange, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiConfirm, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiCancel, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.lbiExit, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // lbiNew
            // 
            this.lbiNew.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.lbiNew.Caption = "新增";
            this.lbiNew.DropDownControl = this.popupMenu1;
            this.lbiNew.Glyph = Resource.New16;
            this.lbiNew.Hint = "新增组或用户";
            this.lbiNew.Id = 2;
            this.lbiNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.lbiNew.Name = "lbiNew";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddUser),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAddGroup)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // bbiAddUser
            // 
            this.bbiAddUser.Caption = "用户(&U)";
            this.bbiAddUser.Id = 4;
            this.bbiAddUser.Name = "bbiAddUser";
            // 
            // bbiAddGroup
            // 
            this.bbiAddGroup.Caption = "用户组(&G)";
            this.bbiAddGroup.Id = 5;
            this.bbiAddGroup.Name = "bbiAddGroup";
            // 
            // lbiChange
            // 
            this.lbiChange.Caption = "修改";
            this.lbiChange.Enabled = false;
            this.lbiChange.Glyph = Resource.Change16;
            this.lbiChange.Hint = "修改组或用户";
            this.lbiChange.Id = 6;
            this.lbiChange.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M));
            this.lbiChange.Name = "lbiChange";
            // 
            // lbiDelete
            // 
            this.lbiDelete.Caption = "删除";
            this.lbiDelete.Enabled = false;
            this.lbiDelete.Glyph = Resource.Delete16;
            this.lbiDelete.Hint = "删除一个组或用户";
            this.lbiDelete.Id = 3;
            this.lbiDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D));
            this.lbiDelete.Name = "lbiDelete";
            // 
            // lbiConfirm
            // 
            this.lbiConfirm.Caption = "确定";
            this.lbiConfirm.Enabled = false;
            this.lbiConfirm.Glyph = Resource.Confirm;
            this.lbiConfirm.Hint = "确定";
            this.lbiConfirm.Id = 8;
            this.lbiConfirm.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y));
            this.lbiConfirm.Name = "lbiConfirm";
            // 
            // lbiCancel
            // 
            this.lbiCancel.Caption = "取消";
            this.lbiCancel.Enabled = false;
            this.lbiCancel.Glyph = Resource.Cancel;
            this.lbiCancel.Hint = "取消";
            this.lbiCancel.Id = 7;
            this.lbiCancel.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U));
            this.lbiCancel.Name = "lbiCancel";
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
            // lbiSave
            // 
            this.lbiSave.Caption = "保存";
            this.lbiSave.Glyph = Resource.Save16;
            this.lbiSave.Hint = "保存更改";
            this.lbiSave.Id = 0;
            this.lbiSave.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S));
            this.lbiSave.Name = "lbiSave";
            // 
            // bbiAllSel
            // 
            this.bbiAllSel.Caption = "全选(&A)";
            this.bbiAllSel.Id = 9;
            this.bbiAllSel.Name = "bbiAllSel";
            // 
            // bbiInverseSel
            // 
            this.bbiInverseSel.Caption = "反选(&I)";
            this.bbiInverseSel.Id = 10;
            this.bbiInverseSel.Name = "bbiInverseSel";
            // 
            // cltWarehouse
            // 
            this.cltWarehouse.DisplayMember = "WhName";
            this.cltWarehouse.Location = new System.Drawing.Point(227, 27);
            this.cltWarehouse.Name = "cltWarehouse";
            this.barManager1.SetPopupContextMenu(this.cltWarehouse, this.popupMenu2);
            this.cltWarehouse.Size = new System.Drawing.Size(190, 141);
            this.cltWarehouse.TabIndex = 1;
            this.cltWarehouse.ValueMember = "WhId";
            // 
            // popupMenu2
            // 
            this.popupMenu2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiAllSel),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiInverseSel)});
            this.popupMenu2.Manager = this.barManager1;
            this.popupMenu2.Name = "popupMenu2";
            // 
            // cltWorkCentre
            // 
            this.cltWorkCentre.DisplayMember = "WcName";
            this.cltWorkCentre.Location = new System.Drawing.Point(28, 27);
            this.cltWorkCentre.Name = "cltWorkCentre";
            this.barManager1.SetPopupContextMenu(this.cltWorkCentre, this.popupMenu2);
            this.cltWorkCentre.Size = new System.Drawing.Size(190, 141);
            this.cltWorkCentre.TabIndex = 0;
            this.cltWorkCentre.ValueMember = "WcCode";
            this.cltWorkCentre.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cltWorkCentre_MouseDown);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dtModPopedom,
            this.dtUserGroup,
            this.dtVisitor});
            // 
            // dtModPopedom
            // 
            this.dtModPopedom.Columns.AddRange(new System.Data.DataColumn[] {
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
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14});
            this.dtModPopedom.TableName = "ModPopedom";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "ID";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "ParentID";
            // 
            // dataColumn3
            // 
            this.dataColumn3.Caption = "模块名称";
            this.dataColumn3.ColumnName = "ModName";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "浏览/应用";
            this.dataColumn4.ColumnName = "AllowBrowse";
            this.dataColumn4.DataType = typeof(bool);
            // 
            // dataColumn5
            // 
            this.dataColumn5.Caption = "编辑";
            this.dataColumn5.ColumnName = "AllowEdit";
            this.dataColumn5.DataType = typeof(bool);
            // 
            // dataColumn6
            // 
            this.dataColumn6.Caption = "审核";
            this.dataColumn6.ColumnName = "AllowAudit";
            this.dataColumn6.DataType = typeof(bool);
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "打印";
            this.dataColumn7.ColumnName = "AllowPrint";
            this.dataColumn7.DataType = typeof(bool);
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "ModId";
            this.dataColumn8.DataType = typeof(int);
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "VisitorId";
            this.dataColumn9.DataType = typeof(int);
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "VisitorClass";
            this.dataColumn10.DataType = typeof(int);
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "HasBrowse";
            this.dataColumn11.DataType = typeof(bool);
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "HasEdit";
            this.dataColumn12.DataType = typeof(bool);
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "HasAudit";
            this.dataColumn13.DataType = typeof(bool);
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "HasPrint";
            this.dataColumn14.DataType = typeof(bool);
            // 
            // dtUserGroup
            // 
            this.dtUserGroup.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn15,
            this.dataColumn16});
            this.dtUserGroup.TableName = "UserGroup";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "GroupId";
            this.dataColumn15.DataType = typeof(int);
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "GroupName";
            // 
            // dtVisitor
            // 
            this.dtVisitor.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21});
            this.dtVisitor.TableName = "Visitor";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "ID";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "ParentID";
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "VisitorName";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "IsGroup";
            this.dataColumn20.DataType = typeof(bool);
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "IsSystem";
            this.dataColumn21.DataType = typeof(bool);
            this.dataColumn21.DefaultValue = false;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 2);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(823, 107);
            this.xtraTabControl1.TabIndex = 6;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.chkEnabled);
            this.xtraTabPage1.Controls.Add(this.chkOnlyModifySelf);
            this.xtraTabPage1.Controls.Add(this.lueUserGroup);
            this.xtraTabPage1.Controls.Add(this.lblUserGroup);
            this.xtraTabPage1.Controls.Add(this.txtPassword);
            this.xtraTabPage1.Controls.Add(this.lblPassword);
            this.xtraTabPage1.Controls.Add(this.txtUserAlias);
            this.xtraTabPage1.Controls.Add(this.lblUserAlias);
            this.xtraTabPage1.Controls.Add(this.txtUsername);
            this.xtraTabPage1.Controls.Add(this.lblUsername);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(816, 100);
            this.xtraTabPage1.Text = "xtraTabPage1";
            // 
            // chkEnabled
            // 
            this.chkEnabled.Location = new System.Drawing.Point(400, 57);
            this.chkEnabled.MenuManager = this.barManager1;
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Properties.Caption = "是否启用帐户";
            this.chkEnabled.Size = new System.Drawing.Size(98, 19);
            this.chkEnabled.TabIndex = 9;
            // 
            // chkOnlyModifySelf
            // 
            this.chkOnlyModifySelf.Location = new System.Drawing.Point(206, 57);
            this.chkOnlyModifySelf.MenuManager = this.barManager1;
            this.chkOnlyModifySelf.Name = "chkOnlyModifySelf";
            this.chkOnlyModifySelf.Properties.Caption = "仅编辑自身录入数据";
            this.chkOnlyModifySelf.Size = new System.Drawing.Size(133, 19);
            this.chkOnlyModifySelf.TabIndex = 8;
            // 
            // lueUserGroup
            // 
            this.lueUserGroup.Location = new System.Drawing.Point(70, 57);
            this.lueUserGroup.MenuManager = this.barManager1;
            this.lueUserGroup.Name = "lueUserGroup";
            this.lueUserGroup.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.lueUserGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueUserGroup.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupId", "Name1", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("GroupName", "Name2")});
            this.lueUserGroup.Properties.DisplayMember = "GroupName";
            this.lueUserGroup.Properties.NullText = "";
            this.lueUserGroup.Properties.ShowHeader = false;
            this.lueUserGroup.Properties.ShowLines = false;
            this.lueUserGroup.Properties.ValueMember = "GroupId";
            this.lueUserGroup.Size = new System.Drawing.Size(120, 21);
            this.lueUserGroup.TabIndex = 7;
            // 
            // lblUserGroup
            // 
            this.lblUserGroup.Appearance.Options.UseTextOptions = true;
            this.lblUserGroup.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUserGroup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUserGroup.Location = new System.Drawing.Point(12, 57);
            this.lblUserGroup.Name = "lblUserGroup";
            this.lblUserGroup.Size = new System.Drawing.Size(50, 21);
            this.lblUserGroup.TabIndex = 6;
            this.lblUserGroup.Text = "　用户组";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(458, 15);
            this.txtPassword.MenuManager = this.barManager1;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.MaxLength = 12;
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(120, 21);
            this.txtPassword.TabIndex = 5;
            // 
            // lblPassword
            // 
            this.lblPassword.Appearance.Options.UseTextOptions = true;
            this.lblPassword.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPassword.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPassword.Location = new System.Drawing.Point(400, 15);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 21);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "密　　码";
            // 
            // txtUserAlias
            // 
            this.txtUserAlias.Location = new System.Drawing.Point(264, 15);
            this.txtUserAlias.MenuManager = this.barManager1;
            this.txtUserAlias.Name = "txtUserAlias";
            this.txtUserAlias.Properties.MaxLength = 30;
            this.txtUserAlias.Size = new System.Drawing.Size(120, 21);
            this.txtUserAlias.TabIndex = 3;
            // 
            // lblUserAlias
            // 
            this.lblUserAlias.Appearance.Options.UseTextOptions = true;
            this.lblUserAlias.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUserAlias.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUserAlias.Location = new System.Drawing.Point(206, 15);
            this.lblUserAlias.Name = "lblUserAlias";
            this.lblUserAlias.Size = new System.Drawing.Size(50, 21);
            this.lblUserAlias.TabIndex = 2;
            this.lblUserAlias.Text = "用户别名";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(70, 15);
            this.txtUsername.MenuManager = this.barManager1;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Properties.MaxLength = 20;
            this.txtUsername.Size = new System.Drawing.Size(120, 21);
            this.txtUsername.TabIndex = 1;
            // 
            // lblUsername
            // 
            this.lblUsername.Appearance.Options.UseTextOptions = true;
            this.lblUsername.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblUsername.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblUsername.Location = new System.Drawing.Point(12, 15);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(50, 21);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "用户名称";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.xtraTabControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(189, 41);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl1.Size = new System.Drawing.Size(827, 111);
            this.panelControl1.TabIndex = 7;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Controls.Add(this.groupControl2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(189, 152);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.panelControl2.Size = new System.Drawing.Size(827, 589);
            this.panelControl2.TabIndex = 8;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tvwPopedom);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(2, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(823, 410);
            this.groupControl1.TabIndex = 3;
            this.groupControl1.Text = "模块权限";
            // 
            // tvwPopedom
            // 
            this.tvwPopedom.Appearance.HeaderPanel.Options.UseTextOptions = true;
            this.tvwPopedom.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tvwPopedom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tvwPopedom.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colModName,
            this.colAllowBrowse,
            this.colAllowEdit,
            this.colAllowAudit,
            this.colAllowPrint,
            this.colModId,
            this.colVisitorId,
            this.colVisitorClass,
            this.colHasBrowse,
            this.colHasEdit,
            this.colHasAudit,
            this.colHasPrint});
            this.tvwPopedom.DataMember = "ModPopedom";
            this.tvwPopedom.DataSource = this.dataSet1;
            this.tvwPopedom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwPopedom.Location = new System.Drawing.Point(2, 23);
            this.tvwPopedom.Name = "tvwPopedom";
            this.tvwPopedom.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tvwPopedom.OptionsBehavior.KeepSelectedOnClick = false;
            this.tvwPopedom.OptionsMenu.EnableColumnMenu = false;
            this.tvwPopedom.OptionsMenu.EnableFooterMenu = false;
            this.tvwPopedom.OptionsSelection.InvertSelection = true;
            this.tvwPopedom.OptionsView.AutoWidth = false;
            this.tvwPopedom.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riceChoise});
            this.tvwPopedom.Size = new System.Drawing.Size(819, 385);
            this.tvwPopedom.TabIndex = 2;
            this.tvwPopedom.BeforeCollapse += new DevExpress.XtraTreeList.BeforeCollapseEventHandler(this.tvwPopedom_BeforeCollapse);
            this.tvwPopedom.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tvwPopedom_CustomDrawNodeCell);
            this.tvwPopedom.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.tvwPopedom_CellValueChanged);
            this.tvwPopedom.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.tvwPopedom_ShowingEditor);
            this.tvwPopedom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tvwPopedom_MouseUp);
            // 
            // colModName
            // 
            this.colModName.Caption = "模块名称";
            this.colModName.FieldName = "ModName";
            this.colModName.Name = "colModName";
            this.colModName.OptionsColumn.AllowEdit = false;
            this.colModName.OptionsColumn.AllowFocus = false;
            this.colModName.OptionsColumn.AllowMove = false;
            this.colModName.OptionsColumn.AllowSort = false;
            this.colModName.OptionsColumn.ReadOnly = true;
            this.colModName.Visible = true;
            this.colModName.VisibleIndex = 0;
            this.colModName.Width = 200;
            // 
            // colAllowBrowse
            // 
            this.colAllowBrowse.ColumnEdit = this.riceChoise;
            this.colAllowBrowse.FieldName = "AllowBrowse";
            this.colAllowBrowse.Name = "colAllowBrowse";
            this.colAllowBrowse.OptionsColumn.AllowMove = false;
            this.colAllowBrowse.OptionsColumn.AllowSize = false;
            this.colAllowBrowse.OptionsColumn.AllowSort = false;
            this.colAllowBrowse.Visible = true;
            this.colAllowBrowse.VisibleIndex = 1;
            this.colAllowBrowse.Width = 70;
            // 
            // riceChoise
            // 
            this.riceChoise.AutoHeight = false;
            this.riceChoise.Name = "riceChoise";
            // 
            // colAllowEdit
            // 
            this.colAllowEdit.ColumnEdit = this.riceChoise;
            this.colAllowEdit.FieldName = "AllowEdit";
            this.colAllowEdit.Name = "colAllowEdit";
            this.colAllowEdit.OptionsColumn.AllowMove = false;
            this.colAllowEdit.OptionsColumn.AllowSize = false;
            this.colAllowEdit.OptionsColumn.AllowSort = false;
            this.colAllowEdit.Visible = true;
            this.colAllowEdit.VisibleIndex = 2;
            this.colAllowEdit.Width = 70;
            // 
            // colAllowAudit
            // 
            this.colAllowAudit.ColumnEdit = this.riceChoise;
            this.colAllowAudit.FieldName = "AllowAudit";
            this.colAllowAudit.Name = "colAllowAudit";
            this.colAllowAudit.OptionsColumn.AllowMove = false;
            this.colAllowAudit.OptionsColumn.AllowSize = false;
            this.colAllowAudit.OptionsColumn.AllowSort = false;
            this.colAllowAudit.Visible = true;
            this.colAllowAudit.VisibleIndex = 3;
            this.colAllowAudit.Width = 70;
            // 
            // colAllowPrint
            // 
            this.colAllowPrint.ColumnEdit = this.riceChoise;
            this.colAllowPrint.FieldName = "AllowPrint";
            this.colAllowPrint.Name = "colAllowPrint";
            this.colAllowPrint.OptionsColumn.AllowMove = false;
            this.colAllowPrint.OptionsColumn.AllowSize = false;
            this.colAllowPrint.OptionsColumn.AllowSort = false;
            this.colAllowPrint.Visible = true;
            this.colAllowPrint.VisibleIndex = 4;
            this.colAllowPrint.Width = 70;
            // 
            // colModId
            // 
            this.colModId.FieldName = "ModId";
            this.colModId.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colModId.Name = "colModId";
            // 
            // colVisitorId
            // 
            this.colVisitorId.FieldName = "VisitorId";
            this.colVisitorId.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colVisitorId.Name = "colVisitorId";
            // 
            // colVisitorClass
            // 
            this.colVisitorClass.FieldName = "VisitorClass";
            this.colVisitorClass.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colVisitorClass.Name = "colVisitorClass";
            // 
            // colHasBrowse
            // 
            this.colHasBrowse.FieldName = "HasBrowse";
            this.colHasBrowse.Name = "colHasBrowse";
            // 
            // colHasEdit
            // 
            this.colHasEdit.FieldName = "HasEdit";
            this.colHasEdit.Name = "colHasEdit";
            // 
            // colHasAudit
            // 
            this.colHasAudit.FieldName = "HasAudit";
            this.colHasAudit.Name = "colHasAudit";
            // 
            // colHasPrint
            // 
            this.colHasPrint.FieldName = "HasPrint";
            this.colHasPrint.Name = "colHasPrint";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(2, 410);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(823, 2);
            this.panelControl3.TabIndex = 5;
            // 
            // groupControl2
            // 
            this.groupControl2.CaptionLocation = DevExpress.Utils.Locations.Top;
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.cltWarehouse);
            this.groupControl2.Controls.Add(this.cltWorkCentre);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl2.Location = new System.Drawing.Point(2, 412);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(823, 175);
            this.groupControl2.TabIndex = 4;
            this.groupControl2.Text = "机构权限";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(227, 3);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(50, 21);
            this.labelControl6.TabIndex = 3;
            this.labelControl6.Text = "仓　　库";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.Location = new System.Drawing.Point(28, 3);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(50, 21);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "工作中心";
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.tvwUsers);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl4.Location = new System.Drawing.Point(0, 41);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl4.Size = new System.Drawing.Size(189, 700);
            this.panelControl4.TabIndex = 13;
            // 
            // UserGrantor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 741);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl4);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "UserGrantor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "操作员授权";
            this.Load += new System.EventHandler(this.UserGrantor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tvwUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cltWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cltWorkCentre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtModPopedom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtUserGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtVisitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnlyModifySelf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueUserGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserAlias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvwPopedom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riceChoise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTreeList.TreeList tvwUsers;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarLargeButtonItem lbiNew;
        private DevExpress.XtraBars.BarLargeButtonItem lbiDelete;
        private DevExpress.XtraBars.BarLargeButtonItem lbiSave;
        private DevExpress.XtraBars.BarLargeButtonItem lbiExit;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Data.DataSet dataSet1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraTreeList.TreeList tvwPopedom;
        private System.Data.DataTable dtModPopedom;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colModName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAllowBrowse;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAllowEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAllowAudit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colAllowPrint;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colModId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVisitorId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colVisitorClass;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riceChoise;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.CheckedListBoxControl cltWorkCentre;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHasBrowse;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHasEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHasAudit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colHasPrint;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn14;
        private DevExpress.XtraEditors.LabelControl lblUsername;
        private DevExpress.XtraEditors.TextEdit txtUserAlias;
        private DevExpress.XtraEditors.LabelControl lblUserAlias;
        private DevExpress.XtraEditors.TextEdit txtUsername;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.LabelControl lblUserGroup;
        private DevExpress.XtraEditors.LookUpEdit lueUserGroup;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.CheckedListBoxControl cltWarehouse;
        private DevExpress.XtraEditors.CheckEdit chkEnabled;
        private DevExpress.XtraEditors.CheckEdit chkOnlyModifySelf;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem bbiAddUser;
        private DevExpress.XtraBars.BarButtonItem bbiAddGroup;
        private System.Data.DataTable dtUserGroup;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private DevExpress.XtraBars.BarLargeButtonItem lbiChange;
        private DevExpress.XtraBars.BarLargeButtonItem lbiCancel;
        private DevExpress.XtraBars.BarLargeButtonItem lbiConfirm;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraBars.BarButtonItem bbiAllSel;
        private DevExpress.XtraBars.BarButtonItem bbiInverseSel;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
        private System.Data.DataTable dtVisitor;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
    }
}
