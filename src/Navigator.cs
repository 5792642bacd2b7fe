/*
 * A fixed dialog with four tabs of image tiles that forwards each click to a single callback set
 * through ItemClick. Every tile uses one shared click handler. It passes the callback the tile's
 * Name with "btn" removed and the tile's Tag string cast to ModuleIdEnum. The ManuDisplace tile is
 * the exception: it opens a popup menu, and the menu's two items call the same callback with fixed
 * names and ids. Until ItemClick is assigned, clicks do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ManuManage
{
    internal class Navigator : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Drawn twice by lblProductName_Paint to give a shadowed title; the label itself gets no
        /// Text.
        /// </summary>
        public const string AppTitle = "制造站导航";

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds one delegate only; a null value makes ButtonEdit_Properties_ButtonClick and
        /// barManager1_ItemClick skip forwarding.
        /// </summary>
        private NavigationItemClickEventHandler _itemClick = null;

        public Navigator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only; each assignment replaces the previous handler rather than combining with it.
        /// </summary>
        public NavigationItemClickEventHandler ItemClick
        {
            set { _itemClick = value; }
        }

        /// <summary>
        /// components owns the two image collections, the popup menu and the bar manager, so they
        /// are released here with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Every tile's Tag must be a numeric string that matches a ModuleIdEnum value, and its
        /// Name must start with "btn", because the click handler depends on both. btnWorkCentre1
        /// and btnWorkCentre2 share Tag "1007" but still reach the callback as "WorkCentre1" and
        /// "WorkCentre2".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Navigator));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.arrowDiagram3 = new LfsDevComponents.ArrowDiagram();
            this.arrowDiagram2 = new LfsDevComponents.ArrowDiagram();
            this.arrowDiagram1 = new LfsDevComponents.ArrowDiagram();
            this.btnPlanTrace = new DevExpress.XtraEditors.ButtonEdit();
            this.btnCapacityLoad = new DevExpress.XtraEditors.ButtonEdit();
            this.btnManuSchedule = new DevExpress.XtraEditors.ButtonEdit();
            this.btnManuPlan = new DevExpress.XtraEditors.ButtonEdit();
            this.btnManuRoute = new DevExpress.XtraEditors.ButtonEdit();
            this.btnPlanDispatch = new DevExpress.XtraEditors.ButtonEdit();
            this.grpPlanData = new DevExpress.XtraEditors.GroupControl();
            this.btnIndividualCapacity = new DevExpress.XtraEditors.ButtonEdit();
            this.btnRatedCapacity = new DevExpress.XtraEditors.ButtonEdit();
            this.btnCapacityCategory = new DevExpress.XtraEditors.ButtonEdit();
            this.btnWorkCentre1 = new DevExpress.XtraEditors.ButtonEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.btnBleakPlate = new DevExpress.XtraEditors.ButtonEdit();
            this.grpManuData = new DevExpress.XtraEditors.GroupControl();
            this.btnCraftCard = new DevExpress.XtraEditors.ButtonEdit();
            this.btnWorkstage = new DevExpress.XtraEditors.ButtonEdit();
            this.btnTechnics = new DevExpress.XtraEditors.ButtonEdit();
            this.btnEmployee = new DevExpress.XtraEditors.ButtonEdit();
            this.btnWorkCentre2 = new DevExpress.XtraEditors.ButtonEdit();
            this.btnManuTrace = new DevExpress.XtraEditors.ButtonEdit();
            this.btnCoatingDispatch = new DevExpress.XtraEditors.ButtonEdit();
            this.btnProductQc = new DevExpress.XtraEditors.ButtonEdit();
            this.btnManuDispatch = new DevExpress.XtraEditors.ButtonEdit();
            this.btnManuDisplace = new DevExpress.XtraEditors.ButtonEdit();
            this.shapeDiagram1 = new LfsDevComponents.ShapeDiagram();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.btnOvertime = new DevExpress.XtraEditors.ButtonEdit();
            this.btnAffairSet = new DevExpress.XtraEditors.ButtonEdit();
            this.grpAffair = new DevExpress.XtraEditors.GroupControl();
            this.btnAffairClass = new DevExpress.XtraEditors.ButtonEdit();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.arrowDiagram4 = new LfsDevComponents.ArrowDiagram();
            this.grpWarehouse = new DevExpress.XtraEditors.GroupControl();
            this.btnWhIOClass = new DevExpress.XtraEditors.ButtonEdit();
            this.btnWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            this.btnProductStore = new DevExpress.XtraEditors.ButtonEdit();
            this.btnProductShift = new DevExpress.XtraEditors.ButtonEdit();
            this.btnProductOut = new DevExpress.XtraEditors.ButtonEdit();
            this.btnProductIn = new DevExpress.XtraEditors.ButtonEdit();
            this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
            this.lblProductName = new DevExpress.XtraEditors.LabelControl();
            this.lblLine = new DevExpress.XtraEditors.LabelControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbiManuSend = new DevExpress.XtraBars.BarButtonItem();
            this.bbiManuIncept = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlanTrace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCapacityLoad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuPlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuRoute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlanDispatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPlanData)).BeginInit();
            this.grpPlanData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnIndividualCapacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRatedCapacity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCapacityCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkCentre1.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBleakPlate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpManuData)).BeginInit();
            this.grpManuData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCraftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkstage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTechnics.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkCentre2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuTrace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCoatingDispatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProductQc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuDispatch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuDisplace.Properties)).BeginInit();
            this.xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnOvertime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAffairSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAffair)).BeginInit();
            this.grpAffair.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnAffairClass.Properties)).BeginInit();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpWarehouse)).BeginInit();
            this.grpWarehouse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnWhIOClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProductStore.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProductShift.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProductOut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProductIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // xtraTabControl1
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.HeaderActive.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xtraTabControl1.AppearancePage.HeaderActive.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            this.xtraTabControl1.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.HeaderActive.Options.UseForeColor = true;
            this.xtraTabControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.xtraTabControl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.xtraTabControl1.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.xtraTabControl1.Images = this.imageCollection1;
            this.xtraTabControl1.Location = new System.Drawing.Point(12, 64);
            this.xtraTabControl1.LookAndFeel.SkinName = "Office 2007 Green";
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(820, 462);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage4,
            this.xtraTabPage3});
            this.xtraTabControl1.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl1_SelectedPageChanging);
            // imageCollection1
            this.imageCollection1.ImageSize = new System.Drawing.Size(22, 22);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Blank.png");
            this.imageCollection1.Images.SetKeyName(1, "RightArrow5.png");
            // xtraTabPage1
            this.xtraTabPage1.Controls.Add(this.arrowDiagram3);
            this.xtraTabPage1.Controls.Add(this.arrowDiagram2);
            this.xtraTabPage1.Controls.Add(this.arrowDiagram1);
            this.xtraTabPage1.Controls.Add(this.btnPlanTrace);
            this.xtraTabPage1.Controls.Add(this.btnCapacityLoad);
            this.xtraTabPage1.Controls.Add(this.btnManuSchedule);
            this.xtraTabPage1.Controls.Add(this.btnManuPlan);
            this.xtraTabPage1.Controls.Add(this.btnManuRoute);
            this.xtraTabPage1.Controls.Add(this.btnPlanDispatch);
            this.xtraTabPage1.Controls.Add(this.grpPlanData);
            this.xtraTabPage1.Cursor = System.Windows.Forms.Cursors.Default;
            this.xtraTabPage1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.xtraTabPage1.ImageIndex = 1;
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(700, 457);
            this.xtraTabPage1.Text = " 计划\u3000\u3000";
            // arrowDiagram3
            this.arrowDiagram3.AllowShadow = true;
            this.arrowDiagram3.Direction = LfsDevComponents.ArrowDiagram.ArrowDirectionEnum.Down;
            this.arrowDiagram3.LineColor = System.Drawing.Color.FromArgb(218, 233, 224);
            this.arrowDiagram3.Location = new System.Drawing.Point(544, 120);
            this.arrowDiagram3.Name = "arrowDiagram3";
            this.arrowDiagram3.ShadowColor = System.Drawing.Color.LightGray;
            this.arrowDiagram3.Size = new System.Drawing.Size(22, 94);
            this.arrowDiagram3.TabIndex = 10;
            // arrowDiagram2
            this.arrowDiagram2.AllowShadow = true;
            this.arrowDiagram2.Direction = LfsDevComponents.ArrowDiagram.ArrowDirectionEnum.Right;
            this.arrowDiagram2.LineColor = System.Drawing.Color.FromArgb(218, 233, 224);
            this.arrowDiagram2.Location = new System.Drawing.Point(402, 65);
            this.arrowDiagram2.Name = "arrowDiagram2";
            this.arrowDiagram2.ShadowColor = System.Drawing.Color.LightGray;
            this.arrowDiagram2.Size = new System.Drawing.Size(94, 22);
            this.arrowDiagram2.TabIndex = 9;
            // arrowDiagram1
            this.arrowDiagram1.AllowShadow = true;
            this.arrowDiagram1.Direction = LfsDevComponents.ArrowDiagram.ArrowDirectionEnum.Right;
            this.arrowDiagram1.LineColor = System.Drawing.Color.FromArgb(218, 233, 224);
            this.arrowDiagram1.Location = new System.Drawing.Point(192, 65);
            this.arrowDiagram1.Name = "arrowDiagram1";
            this.arrowDiagram1.ShadowColor = System.Drawing.Color.LightGray;
            this.arrowDiagram1.Size = new System.Drawing.Size(94, 22);
            this.arrowDiagram1.TabIndex = 8;
            // btnPlanTrace
            this.btnPlanTrace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlanTrace.EditValue = "PlanTrace";
            this.btnPlanTrace.Location = new System.Drawing.Point(290, 218);
            this.btnPlanTrace.Name = "btnPlanTrace";
            this.btnPlanTrace.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnPlanTrace.Properties.Appearance.Options.UseBackColor = true;
            this.btnPlanTrace.Properties.AutoHeight = false;
            this.btnPlanTrace.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            serializableAppearanceObject1.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnPlanTrace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "计划追踪", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnPlanTrace.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.btnPlanTrace.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnPlanTrace.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnPlanTrace.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnPlanTrace.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnPlanTrace.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnPlanTrace.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnPlanTrace.Size = new System.Drawing.Size(108, 80);
            this.btnPlanTrace.TabIndex = 7;
            this.btnPlanTrace.Tag = "1042";
            // btnCapacityLoad
            this.btnCapacityLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCapacityLoad.EditValue = "CapacityLoad";
            this.btnCapacityLoad.Location = new System.Drawing.Point(80, 218);
            this.btnCapacityLoad.Name = "btnCapacityLoad";
            this.btnCapacityLoad.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCapacityLoad.Properties.Appearance.Options.UseBackColor = true;
            this.btnCapacityLoad.Properties.AutoHeight = false;
            this.btnCapacityLoad.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject2.Options.UseTextOptions = true;
            serializableAppearanceObject2.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCapacityLoad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "产能负荷", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnCapacityLoad.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.btnCapacityLoad.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnCapacityLoad.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCapacityLoad.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnCapacityLoad.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnCapacityLoad.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnCapacityLoad.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnCapacityLoad.Size = new System.Drawing.Size(108, 80);
            this.btnCapacityLoad.TabIndex = 6;
            this.btnCapacityLoad.Tag = "1040";
            // btnManuSchedule
            this.btnManuSchedule.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManuSchedule.EditValue = "ManuSchedule";
            this.btnManuSchedule.Location = new System.Drawing.Point(500, 36);
            this.btnManuSchedule.Name = "btnManuSchedule";
            this.btnManuSchedule.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnManuSchedule.Properties.Appearance.Options.UseBackColor = true;
            this.btnManuSchedule.Properties.AutoHeight = false;
            this.btnManuSchedule.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject3.Options.UseForeColor = true;
            this.btnManuSchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "生产排程", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnManuSchedule.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", null, null, true)});
            this.btnManuSchedule.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnManuSchedule.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnManuSchedule.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnManuSchedule.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnManuSchedule.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnManuSchedule.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnManuSchedule.Size = new System.Drawing.Size(108, 80);
            this.btnManuSchedule.TabIndex = 5;
            this.btnManuSchedule.Tag = "1022";
            // btnManuPlan
            this.btnManuPlan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManuPlan.EditValue = "ManuPlan";
            this.btnManuPlan.Location = new System.Drawing.Point(290, 36);
            this.btnManuPlan.Name = "btnManuPlan";
            this.btnManuPlan.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnManuPlan.Properties.Appearance.Options.UseBackColor = true;
            this.btnManuPlan.Properties.AutoHeight = false;
            this.btnManuPlan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject4.Options.UseForeColor = true;
            this.btnManuPlan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "生产计划", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnManuPlan.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", null, null, true)});
            this.btnManuPlan.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnManuPlan.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnManuPlan.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnManuPlan.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnManuPlan.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnManuPlan.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnManuPlan.Size = new System.Drawing.Size(108, 80);
            this.btnManuPlan.TabIndex = 4;
            this.btnManuPlan.Tag = "1021";
            // btnManuRoute
            this.btnManuRoute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManuRoute.EditValue = "ManuRoute";
            this.btnManuRoute.Location = new System.Drawing.Point(80, 36);
            this.btnManuRoute.Name = "btnManuRoute";
            this.btnManuRoute.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnManuRoute.Properties.Appearance.Options.UseBackColor = true;
            this.btnManuRoute.Properties.AutoHeight = false;
            this.btnManuRoute.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject5.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject5.Options.UseForeColor = true;
            this.btnManuRoute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "生产路线", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnManuRoute.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "", null, null, true)});
            this.btnManuRoute.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnManuRoute.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnManuRoute.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnManuRoute.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnManuRoute.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnManuRoute.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnManuRoute.Size = new System.Drawing.Size(108, 80);
            this.btnManuRoute.TabIndex = 3;
            this.btnManuRoute.Tag = "1020";
            // btnPlanDispatch
            this.btnPlanDispatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlanDispatch.EditValue = "PlanDispatch";
            this.btnPlanDispatch.Location = new System.Drawing.Point(500, 218);
            this.btnPlanDispatch.Name = "btnPlanDispatch";
            this.btnPlanDispatch.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnPlanDispatch.Properties.Appearance.Options.UseBackColor = true;
            this.btnPlanDispatch.Properties.AutoHeight = false;
            this.btnPlanDispatch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject6.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject6.Options.UseForeColor = true;
            serializableAppearanceObject6.Options.UseTextOptions = true;
            serializableAppearanceObject6.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnPlanDispatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "计划调度", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnPlanDispatch.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, "", null, null, true)});
            this.btnPlanDispatch.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnPlanDispatch.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnPlanDispatch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnPlanDispatch.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnPlanDispatch.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnPlanDispatch.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnPlanDispatch.Size = new System.Drawing.Size(108, 80);
            this.btnPlanDispatch.TabIndex = 2;
            this.btnPlanDispatch.Tag = "1041";
            // grpPlanData
            this.grpPlanData.Appearance.BackColor = System.Drawing.Color.White;
            this.grpPlanData.Appearance.BackColor2 = System.Drawing.Color.FromArgb(223, 225, 231);
            this.grpPlanData.Appearance.BorderColor = System.Drawing.Color.FromArgb(169, 172, 181);
            this.grpPlanData.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.grpPlanData.Appearance.Options.UseBackColor = true;
            this.grpPlanData.Appearance.Options.UseBorderColor = true;
            this.grpPlanData.Controls.Add(this.btnIndividualCapacity);
            this.grpPlanData.Controls.Add(this.btnRatedCapacity);
            this.grpPlanData.Controls.Add(this.btnCapacityCategory);
            this.grpPlanData.Controls.Add(this.btnWorkCentre1);
            this.grpPlanData.Location = new System.Drawing.Point(18, 356);
            this.grpPlanData.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpPlanData.Name = "grpPlanData";
            this.grpPlanData.ShowCaption = false;
            this.grpPlanData.Size = new System.Drawing.Size(663, 82);
            this.grpPlanData.TabIndex = 0;
            // btnIndividualCapacity
            this.btnIndividualCapacity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIndividualCapacity.EditValue = "IndividualCapacity";
            this.btnIndividualCapacity.Location = new System.Drawing.Point(309, 9);
            this.btnIndividualCapacity.Name = "btnIndividualCapacity";
            this.btnIndividualCapacity.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnIndividualCapacity.Properties.Appearance.Options.UseBackColor = true;
            this.btnIndividualCapacity.Properties.AutoHeight = false;
            this.btnIndividualCapacity.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject7.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject7.Options.UseForeColor = true;
            serializableAppearanceObject7.Options.UseTextOptions = true;
            serializableAppearanceObject7.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnIndividualCapacity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "单项产能", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, "", null, null, true)});
            this.btnIndividualCapacity.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnIndividualCapacity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnIndividualCapacity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnIndividualCapacity.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnIndividualCapacity.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnIndividualCapacity.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnIndividualCapacity.Size = new System.Drawing.Size(92, 64);
            this.btnIndividualCapacity.TabIndex = 10;
            this.btnIndividualCapacity.Tag = "1045";
            // btnRatedCapacity
            this.btnRatedCapacity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRatedCapacity.EditValue = "RatedCapacity";
            this.btnRatedCapacity.Location = new System.Drawing.Point(209, 9);
            this.btnRatedCapacity.Name = "btnRatedCapacity";
            this.btnRatedCapacity.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnRatedCapacity.Properties.Appearance.Options.UseBackColor = true;
            this.btnRatedCapacity.Properties.AutoHeight = false;
            this.btnRatedCapacity.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject8.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject8.Options.UseForeColor = true;
            serializableAppearanceObject8.Options.UseTextOptions = true;
            serializableAppearanceObject8.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnRatedCapacity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "额定产能", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, "", null, null, true)});
            this.btnRatedCapacity.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnRatedCapacity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnRatedCapacity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnRatedCapacity.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnRatedCapacity.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnRatedCapacity.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnRatedCapacity.Size = new System.Drawing.Size(92, 64);
            this.btnRatedCapacity.TabIndex = 9;
            this.btnRatedCapacity.Tag = "1044";
            // btnCapacityCategory
            this.btnCapacityCategory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCapacityCategory.EditValue = "CapacityCategory";
            this.btnCapacityCategory.Location = new System.Drawing.Point(109, 9);
            this.btnCapacityCategory.Name = "btnCapacityCategory";
            this.btnCapacityCategory.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCapacityCategory.Properties.Appearance.Options.UseBackColor = true;
            this.btnCapacityCategory.Properties.AutoHeight = false;
            this.btnCapacityCategory.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject9.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject9.Options.UseForeColor = true;
            serializableAppearanceObject9.Options.UseTextOptions = true;
            serializableAppearanceObject9.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCapacityCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "产能类别", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnCapacityCategory.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, "", null, null, true)});
            this.btnCapacityCategory.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnCapacityCategory.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCapacityCategory.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnCapacityCategory.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnCapacityCategory.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnCapacityCategory.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnCapacityCategory.Size = new System.Drawing.Size(92, 64);
            this.btnCapacityCategory.TabIndex = 8;
            this.btnCapacityCategory.Tag = "1008";
            // btnWorkCentre1
            this.btnWorkCentre1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWorkCentre1.EditValue = "WorkCentre";
            this.btnWorkCentre1.Location = new System.Drawing.Point(9, 9);
            this.btnWorkCentre1.Name = "btnWorkCentre1";
            this.btnWorkCentre1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnWorkCentre1.Properties.Appearance.Options.UseBackColor = true;
            this.btnWorkCentre1.Properties.AutoHeight = false;
            this.btnWorkCentre1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject10.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject10.Options.UseForeColor = true;
            serializableAppearanceObject10.Options.UseTextOptions = true;
            serializableAppearanceObject10.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnWorkCentre1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "工作中心", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnWorkCentre1.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject10, "", null, null, true)});
            this.btnWorkCentre1.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnWorkCentre1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnWorkCentre1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnWorkCentre1.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnWorkCentre1.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnWorkCentre1.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnWorkCentre1.Size = new System.Drawing.Size(92, 64);
            this.btnWorkCentre1.TabIndex = 7;
            this.btnWorkCentre1.Tag = "1007";
            // xtraTabPage2
            this.xtraTabPage2.Controls.Add(this.btnBleakPlate);
            this.xtraTabPage2.Controls.Add(this.grpManuData);
            this.xtraTabPage2.Controls.Add(this.btnManuTrace);
            this.xtraTabPage2.Controls.Add(this.btnCoatingDispatch);
            this.xtraTabPage2.Controls.Add(this.btnProductQc);
            this.xtraTabPage2.Controls.Add(this.btnManuDispatch);
            this.xtraTabPage2.Controls.Add(this.btnManuDisplace);
            this.xtraTabPage2.Controls.Add(this.shapeDiagram1);
            this.xtraTabPage2.ImageIndex = 0;
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(700, 457);
            this.xtraTabPage2.Text = " 生产";
            // btnBleakPlate
            this.btnBleakPlate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBleakPlate.EditValue = "BleakPlate";
            this.btnBleakPlate.Location = new System.Drawing.Point(391, 27);
            this.btnBleakPlate.Name = "btnBleakPlate";
            this.btnBleakPlate.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnBleakPlate.Properties.Appearance.Options.UseBackColor = true;
            this.btnBleakPlate.Properties.AutoHeight = false;
            this.btnBleakPlate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject11.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject11.Options.UseForeColor = true;
            this.btnBleakPlate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "加工分盘", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnBleakPlate.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject11, "", null, null, true)});
            this.btnBleakPlate.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnBleakPlate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnBleakPlate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnBleakPlate.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnBleakPlate.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnBleakPlate.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnBleakPlate.Size = new System.Drawing.Size(108, 80);
            this.btnBleakPlate.TabIndex = 10;
            this.btnBleakPlate.Tag = "1025";
            // grpManuData
            this.grpManuData.Controls.Add(this.btnCraftCard);
            this.grpManuData.Controls.Add(this.btnWorkstage);
            this.grpManuData.Controls.Add(this.btnTechnics);
            this.grpManuData.Controls.Add(this.btnEmployee);
            this.grpManuData.Controls.Add(this.btnWorkCentre2);
            this.grpManuData.Location = new System.Drawing.Point(18, 356);
            this.grpManuData.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpManuData.Name = "grpManuData";
            this.grpManuData.ShowCaption = false;
            this.grpManuData.Size = new System.Drawing.Size(663, 82);
            this.grpManuData.TabIndex = 9;
            // btnCraftCard
            this.btnCraftCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCraftCard.EditValue = "CraftCard";
            this.btnCraftCard.Location = new System.Drawing.Point(409, 9);
            this.btnCraftCard.Name = "btnCraftCard";
            this.btnCraftCard.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCraftCard.Properties.Appearance.Options.UseBackColor = true;
            this.btnCraftCard.Properties.AutoHeight = false;
            this.btnCraftCard.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject12.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject12.Options.UseForeColor = true;
            serializableAppearanceObject12.Options.UseTextOptions = true;
            serializableAppearanceObject12.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnCraftCard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "工艺卡", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnCraftCard.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject12, "", null, null, true)});
            this.btnCraftCard.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnCraftCard.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCraftCard.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnCraftCard.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnCraftCard.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnCraftCard.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnCraftCard.Size = new System.Drawing.Size(92, 64);
            this.btnCraftCard.TabIndex = 13;
            this.btnCraftCard.Tag = "1014";
            // btnWorkstage
            this.btnWorkstage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWorkstage.EditValue = "Workstage";
            this.btnWorkstage.Location = new System.Drawing.Point(309, 9);
            this.btnWorkstage.Name = "btnWorkstage";
            this.btnWorkstage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnWorkstage.Properties.Appearance.Options.UseBackColor = true;
            this.btnWorkstage.Properties.AutoHeight = false;
            this.btnWorkstage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject13.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject13.Options.UseForeColor = true;
            serializableAppearanceObject13.Options.UseTextOptions = true;
            serializableAppearanceObject13.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnWorkstage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "工序", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, "", null, null, true)});
            this.btnWorkstage.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnWorkstage.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnWorkstage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnWorkstage.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnWorkstage.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnWorkstage.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnWorkstage.Size = new System.Drawing.Size(92, 64);
            this.btnWorkstage.TabIndex = 12;
            this.btnWorkstage.Tag = "1010";
            // btnTechnics
            this.btnTechnics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTechnics.EditValue = "Technics";
            this.btnTechnics.Location = new System.Drawing.Point(209, 9);
            this.btnTechnics.Name = "btnTechnics";
            this.btnTechnics.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnTechnics.Properties.Appearance.Options.UseBackColor = true;
            this.btnTechnics.Properties.AutoHeight = false;
            this.btnTechnics.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject14.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject14.Options.UseForeColor = true;
            serializableAppearanceObject14.Options.UseTextOptions = true;
            serializableAppearanceObject14.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnTechnics.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "工艺", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject14, "", null, null, true)});
            this.btnTechnics.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnTechnics.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnTechnics.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnTechnics.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnTechnics.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnTechnics.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnTechnics.Size = new System.Drawing.Size(92, 64);
            this.btnTechnics.TabIndex = 11;
            this.btnTechnics.Tag = "1047";
            // btnEmployee
            this.btnEmployee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmployee.EditValue = "Employee";
            this.btnEmployee.Location = new System.Drawing.Point(109, 9);
            this.btnEmployee.Name = "btnEmployee";
            this.btnEmployee.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnEmployee.Properties.Appearance.Options.UseBackColor = true;
            this.btnEmployee.Properties.AutoHeight = false;
            this.btnEmployee.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject15.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject15.Options.UseForeColor = true;
            serializableAppearanceObject15.Options.UseTextOptions = true;
            serializableAppearanceObject15.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "员工", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnEmployee.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject15, "", null, null, true)});
            this.btnEmployee.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnEmployee.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnEmployee.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnEmployee.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnEmployee.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnEmployee.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnEmployee.Size = new System.Drawing.Size(92, 64);
            this.btnEmployee.TabIndex = 10;
            this.btnEmployee.Tag = "1012";
            // btnWorkCentre2
            this.btnWorkCentre2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWorkCentre2.EditValue = "WorkCentre";
            this.btnWorkCentre2.Location = new System.Drawing.Point(9, 9);
            this.btnWorkCentre2.Name = "btnWorkCentre2";
            this.btnWorkCentre2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnWorkCentre2.Properties.Appearance.Options.UseBackColor = true;
            this.btnWorkCentre2.Properties.AutoHeight = false;
            this.btnWorkCentre2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject16.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject16.Options.UseForeColor = true;
            serializableAppearanceObject16.Options.UseTextOptions = true;
            serializableAppearanceObject16.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnWorkCentre2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "工作中心", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnWorkCentre2.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject16, "", null, null, true)});
            this.btnWorkCentre2.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnWorkCentre2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnWorkCentre2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnWorkCentre2.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnWorkCentre2.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnWorkCentre2.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnWorkCentre2.Size = new System.Drawing.Size(92, 64);
            this.btnWorkCentre2.TabIndex = 8;
            this.btnWorkCentre2.Tag = "1007";
            // btnManuTrace
            this.btnManuTrace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManuTrace.EditValue = "ManuTrace";
            this.btnManuTrace.Location = new System.Drawing.Point(189, 247);
            this.btnManuTrace.Name = "btnManuTrace";
            this.btnManuTrace.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnManuTrace.Properties.Appearance.Options.UseBackColor = true;
            this.btnManuTrace.Properties.AutoHeight = false;
            this.btnManuTrace.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject17.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject17.Options.UseForeColor = true;
            this.btnManuTrace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "生产追踪", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, "", null, null, true)});
            this.btnManuTrace.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnManuTrace.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnManuTrace.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnManuTrace.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnManuTrace.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnManuTrace.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnManuTrace.Size = new System.Drawing.Size(108, 80);
            this.btnManuTrace.TabIndex = 7;
            this.btnManuTrace.Tag = "1031";
            // btnCoatingDispatch
            this.btnCoatingDispatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCoatingDispatch.EditValue = "CoatingDispatch";
            this.btnCoatingDispatch.Location = new System.Drawing.Point(391, 247);
            this.btnCoatingDispatch.Name = "btnCoatingDispatch";
            this.btnCoatingDispatch.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCoatingDispatch.Properties.Appearance.Options.UseBackColor = true;
            this.btnCoatingDispatch.Properties.AutoHeight = false;
            this.btnCoatingDispatch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject18.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject18.Options.UseForeColor = true;
            this.btnCoatingDispatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "镀膜调度", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnCoatingDispatch.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject18, "", null, null, true)});
            this.btnCoatingDispatch.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnCoatingDispatch.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCoatingDispatch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnCoatingDispatch.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnCoatingDispatch.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnCoatingDispatch.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnCoatingDispatch.Size = new System.Drawing.Size(108, 80);
            this.btnCoatingDispatch.TabIndex = 6;
            this.btnCoatingDispatch.Tag = "1043";
            // btnProductQc
            this.btnProductQc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductQc.EditValue = "ProductQc";
            this.btnProductQc.Location = new System.Drawing.Point(500, 135);
            this.btnProductQc.Name = "btnProductQc";
            this.btnProductQc.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnProductQc.Properties.Appearance.Options.UseBackColor = true;
            this.btnProductQc.Properties.AutoHeight = false;
            this.btnProductQc.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject19.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject19.Options.UseForeColor = true;
            this.btnProductQc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "生产品检", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnProductQc.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject19, "", null, null, true)});
            this.btnProductQc.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnProductQc.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnProductQc.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnProductQc.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnProductQc.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnProductQc.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnProductQc.Size = new System.Drawing.Size(108, 80);
            this.btnProductQc.TabIndex = 5;
            this.btnProductQc.Tag = "1026";
            // btnManuDispatch
            this.btnManuDispatch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManuDispatch.EditValue = "ManuDispatch";
            this.btnManuDispatch.Location = new System.Drawing.Point(189, 27);
            this.btnManuDispatch.Name = "btnManuDispatch";
            this.btnManuDispatch.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnManuDispatch.Properties.Appearance.Options.UseBackColor = true;
            this.btnManuDispatch.Properties.AutoHeight = false;
            this.btnManuDispatch.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject20.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject20.Options.UseForeColor = true;
            this.btnManuDispatch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "车间派工", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnManuDispatch.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject20, "", null, null, true)});
            this.btnManuDispatch.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnManuDispatch.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnManuDispatch.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnManuDispatch.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnManuDispatch.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnManuDispatch.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnManuDispatch.Size = new System.Drawing.Size(108, 80);
            this.btnManuDispatch.TabIndex = 4;
            this.btnManuDispatch.Tag = "1036";
            // btnManuDisplace
            this.btnManuDisplace.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnManuDisplace.EditValue = "ManuDisplace";
            this.btnManuDisplace.Location = new System.Drawing.Point(80, 135);
            this.btnManuDisplace.Name = "btnManuDisplace";
            this.btnManuDisplace.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnManuDisplace.Properties.Appearance.Options.UseBackColor = true;
            this.btnManuDisplace.Properties.AutoHeight = false;
            this.btnManuDisplace.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject21.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject21.Options.UseForeColor = true;
            this.btnManuDisplace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "移转接收", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnManuDisplace.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, "", null, null, true)});
            this.btnManuDisplace.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnManuDisplace.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnManuDisplace.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnManuDisplace.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnManuDisplace.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnManuDisplace.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnManuDisplace.Size = new System.Drawing.Size(108, 80);
            this.btnManuDisplace.TabIndex = 3;
            this.btnManuDisplace.Tag = "1023";
            // shapeDiagram1
            this.shapeDiagram1.AllowFill = true;
            this.shapeDiagram1.Location = new System.Drawing.Point(192, 111);
            this.shapeDiagram1.Name = "shapeDiagram1";
            this.shapeDiagram1.ShapeColor = System.Drawing.Color.FromArgb(218, 233, 224);
            this.shapeDiagram1.ShapeStyle = LfsDevComponents.ShapeDiagram.ShapeStyleEnum.Rectangle;
            this.shapeDiagram1.Size = new System.Drawing.Size(303, 132);
            this.shapeDiagram1.TabIndex = 8;
            // xtraTabPage4
            this.xtraTabPage4.Controls.Add(this.btnOvertime);
            this.xtraTabPage4.Controls.Add(this.btnAffairSet);
            this.xtraTabPage4.Controls.Add(this.grpAffair);
            this.xtraTabPage4.ImageIndex = 0;
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(700, 457);
            this.xtraTabPage4.Text = " 事务";
            // btnOvertime
            this.btnOvertime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOvertime.EditValue = "Overtime";
            this.btnOvertime.Location = new System.Drawing.Point(290, 36);
            this.btnOvertime.Name = "btnOvertime";
            this.btnOvertime.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnOvertime.Properties.Appearance.Options.UseBackColor = true;
            this.btnOvertime.Properties.AutoHeight = false;
            this.btnOvertime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject22.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject22.Options.UseForeColor = true;
            this.btnOvertime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "加班管理", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnOvertime.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject22, "", null, null, true)});
            this.btnOvertime.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnOvertime.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnOvertime.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnOvertime.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnOvertime.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnOvertime.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnOvertime.Size = new System.Drawing.Size(108, 80);
            this.btnOvertime.TabIndex = 11;
            this.btnOvertime.Tag = "1016";
            // btnAffairSet
            this.btnAffairSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAffairSet.EditValue = "AffairSet";
            this.btnAffairSet.Location = new System.Drawing.Point(80, 36);
            this.btnAffairSet.Name = "btnAffairSet";
            this.btnAffairSet.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAffairSet.Properties.Appearance.Options.UseBackColor = true;
            this.btnAffairSet.Properties.AutoHeight = false;
            this.btnAffairSet.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject23.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject23.Options.UseForeColor = true;
            this.btnAffairSet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "事务管理", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnAffairSet.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject23, "", null, null, true)});
            this.btnAffairSet.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnAffairSet.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnAffairSet.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnAffairSet.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnAffairSet.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnAffairSet.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnAffairSet.Size = new System.Drawing.Size(108, 80);
            this.btnAffairSet.TabIndex = 10;
            this.btnAffairSet.Tag = "1015";
            // grpAffair
            this.grpAffair.Controls.Add(this.btnAffairClass);
            this.grpAffair.Location = new System.Drawing.Point(18, 356);
            this.grpAffair.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpAffair.Name = "grpAffair";
            this.grpAffair.ShowCaption = false;
            this.grpAffair.Size = new System.Drawing.Size(663, 82);
            this.grpAffair.TabIndex = 9;
            this.grpAffair.Text = "groupControl1";
            // btnAffairClass
            this.btnAffairClass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAffairClass.EditValue = "AffairClass";
            this.btnAffairClass.Location = new System.Drawing.Point(9, 9);
            this.btnAffairClass.Name = "btnAffairClass";
            this.btnAffairClass.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnAffairClass.Properties.Appearance.Options.UseBackColor = true;
            this.btnAffairClass.Properties.AutoHeight = false;
            this.btnAffairClass.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject24.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject24.Options.UseForeColor = true;
            serializableAppearanceObject24.Options.UseTextOptions = true;
            serializableAppearanceObject24.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnAffairClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "事务类别", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject24, "", null, null, true)});
            this.btnAffairClass.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnAffairClass.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnAffairClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnAffairClass.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnAffairClass.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnAffairClass.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnAffairClass.Size = new System.Drawing.Size(92, 64);
            this.btnAffairClass.TabIndex = 11;
            this.btnAffairClass.Tag = "1006";
            // xtraTabPage3
            this.xtraTabPage3.Controls.Add(this.arrowDiagram4);
            this.xtraTabPage3.Controls.Add(this.grpWarehouse);
            this.xtraTabPage3.Controls.Add(this.btnProductShift);
            this.xtraTabPage3.Controls.Add(this.btnProductOut);
            this.xtraTabPage3.Controls.Add(this.btnProductIn);
            this.xtraTabPage3.ImageIndex = 0;
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(700, 457);
            this.xtraTabPage3.Text = " 仓库";
            // arrowDiagram4
            this.arrowDiagram4.AllowShadow = true;
            this.arrowDiagram4.Direction = LfsDevComponents.ArrowDiagram.ArrowDirectionEnum.Right;
            this.arrowDiagram4.LineColor = System.Drawing.Color.FromArgb(218, 233, 224);
            this.arrowDiagram4.Location = new System.Drawing.Point(192, 65);
            this.arrowDiagram4.Name = "arrowDiagram4";
            this.arrowDiagram4.ShadowColor = System.Drawing.Color.LightGray;
            this.arrowDiagram4.Size = new System.Drawing.Size(94, 22);
            this.arrowDiagram4.TabIndex = 9;
            // grpWarehouse
            this.grpWarehouse.Controls.Add(this.btnWhIOClass);
            this.grpWarehouse.Controls.Add(this.btnWarehouse);
            this.grpWarehouse.Controls.Add(this.btnProductStore);
            this.grpWarehouse.Location = new System.Drawing.Point(18, 356);
            this.grpWarehouse.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpWarehouse.Name = "grpWarehouse";
            this.grpWarehouse.ShowCaption = false;
            this.grpWarehouse.Size = new System.Drawing.Size(663, 82);
            this.grpWarehouse.TabIndex = 8;
            this.grpWarehouse.Text = "groupControl1";
            // btnWhIOClass
            this.btnWhIOClass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWhIOClass.EditValue = "WhIOClass";
            this.btnWhIOClass.Location = new System.Drawing.Point(209, 9);
            this.btnWhIOClass.Name = "btnWhIOClass";
            this.btnWhIOClass.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnWhIOClass.Properties.Appearance.Options.UseBackColor = true;
            this.btnWhIOClass.Properties.AutoHeight = false;
            this.btnWhIOClass.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject25.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject25.Options.UseForeColor = true;
            serializableAppearanceObject25.Options.UseTextOptions = true;
            serializableAppearanceObject25.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnWhIOClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "出入库类别", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, "", null, null, true)});
            this.btnWhIOClass.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnWhIOClass.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnWhIOClass.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnWhIOClass.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnWhIOClass.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnWhIOClass.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnWhIOClass.Size = new System.Drawing.Size(104, 64);
            this.btnWhIOClass.TabIndex = 13;
            this.btnWhIOClass.Tag = "1018";
            // btnWarehouse
            this.btnWarehouse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWarehouse.EditValue = "Warehouse";
            this.btnWarehouse.Location = new System.Drawing.Point(109, 9);
            this.btnWarehouse.Name = "btnWarehouse";
            this.btnWarehouse.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnWarehouse.Properties.Appearance.Options.UseBackColor = true;
            this.btnWarehouse.Properties.AutoHeight = false;
            this.btnWarehouse.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject26.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject26.Options.UseForeColor = true;
            serializableAppearanceObject26.Options.UseTextOptions = true;
            serializableAppearanceObject26.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "仓库", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject26, "", null, null, true)});
            this.btnWarehouse.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnWarehouse.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnWarehouse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnWarehouse.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnWarehouse.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnWarehouse.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnWarehouse.Size = new System.Drawing.Size(92, 64);
            this.btnWarehouse.TabIndex = 10;
            this.btnWarehouse.Tag = "1019";
            // btnProductStore
            this.btnProductStore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductStore.EditValue = "ProductStore";
            this.btnProductStore.Location = new System.Drawing.Point(9, 9);
            this.btnProductStore.Name = "btnProductStore";
            this.btnProductStore.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnProductStore.Properties.Appearance.Options.UseBackColor = true;
            this.btnProductStore.Properties.AutoHeight = false;
            this.btnProductStore.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject27.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject27.Options.UseForeColor = true;
            serializableAppearanceObject27.Options.UseTextOptions = true;
            serializableAppearanceObject27.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnProductStore.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "成品库存", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnProductStore.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject27, "", null, null, true)});
            this.btnProductStore.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnProductStore.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnProductStore.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnProductStore.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnProductStore.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnProductStore.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnProductStore.Size = new System.Drawing.Size(92, 64);
            this.btnProductStore.TabIndex = 9;
            this.btnProductStore.Tag = "1030";
            // btnProductShift
            this.btnProductShift.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductShift.EditValue = "ProductShift";
            this.btnProductShift.Location = new System.Drawing.Point(500, 36);
            this.btnProductShift.Name = "btnProductShift";
            this.btnProductShift.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnProductShift.Properties.Appearance.Options.UseBackColor = true;
            this.btnProductShift.Properties.AutoHeight = false;
            this.btnProductShift.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject28.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject28.Options.UseForeColor = true;
            this.btnProductShift.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "成品调拨", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnProductShift.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject28, "", null, null, true)});
            this.btnProductShift.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnProductShift.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnProductShift.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnProductShift.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnProductShift.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnProductShift.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnProductShift.Size = new System.Drawing.Size(108, 80);
            this.btnProductShift.TabIndex = 7;
            this.btnProductShift.Tag = "1050";
            // btnProductOut
            this.btnProductOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductOut.EditValue = "ProductOut";
            this.btnProductOut.Location = new System.Drawing.Point(290, 36);
            this.btnProductOut.Name = "btnProductOut";
            this.btnProductOut.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnProductOut.Properties.Appearance.Options.UseBackColor = true;
            this.btnProductOut.Properties.AutoHeight = false;
            this.btnProductOut.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject29.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject29.Options.UseForeColor = true;
            this.btnProductOut.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "成品出库", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnProductOut.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, "", null, null, true)});
            this.btnProductOut.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnProductOut.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnProductOut.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnProductOut.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnProductOut.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnProductOut.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnProductOut.Size = new System.Drawing.Size(108, 80);
            this.btnProductOut.TabIndex = 6;
            this.btnProductOut.Tag = "1028";
            // btnProductIn
            this.btnProductIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductIn.EditValue = "ProductIn";
            this.btnProductIn.Location = new System.Drawing.Point(80, 36);
            this.btnProductIn.Name = "btnProductIn";
            this.btnProductIn.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnProductIn.Properties.Appearance.Options.UseBackColor = true;
            this.btnProductIn.Properties.AutoHeight = false;
            this.btnProductIn.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            serializableAppearanceObject30.ForeColor = System.Drawing.Color.FromArgb(29, 51, 41);
            serializableAppearanceObject30.Options.UseForeColor = true;
            this.btnProductIn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "成品入库", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.TopCenter, ((System.Drawing.Image)(resources.GetObject("btnProductIn.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject30, "", null, null, true)});
            this.btnProductIn.Properties.LookAndFeel.SkinName = "Office 2007 Green";
            this.btnProductIn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnProductIn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.btnProductIn.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ButtonEdit_Properties_ButtonClick);
            this.btnProductIn.Properties.MouseEnter += new System.EventHandler(this.ButtonEdit_Properties_MouseEnter);
            this.btnProductIn.Properties.MouseLeave += new System.EventHandler(this.ButtonEdit_Properties_MouseLeave);
            this.btnProductIn.Size = new System.Drawing.Size(108, 80);
            this.btnProductIn.TabIndex = 5;
            this.btnProductIn.Tag = "1027";
            // imageCollection2
            this.imageCollection2.ImageSize = new System.Drawing.Size(48, 48);
            this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
            // lblProductName
            this.lblProductName.Appearance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProductName.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblProductName.Appearance.Options.UseFont = true;
            this.lblProductName.Appearance.Options.UseForeColor = true;
            this.lblProductName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProductName.Enabled = false;
            this.lblProductName.Location = new System.Drawing.Point(585, 33);
            this.lblProductName.LookAndFeel.SkinName = "McSkin";
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(249, 22);
            this.lblProductName.TabIndex = 1;
            this.lblProductName.Paint += new System.Windows.Forms.PaintEventHandler(this.lblProductName_Paint);
            // lblLine
            this.lblLine.Appearance.Font = new System.Drawing.Font("Tahoma", 1.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLine.Appearance.Options.UseFont = true;
            this.lblLine.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLine.Enabled = false;
            this.lblLine.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.lblLine.LineVisible = true;
            this.lblLine.Location = new System.Drawing.Point(0, 60);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(844, 7);
            this.lblLine.TabIndex = 4;
            // popupMenu1
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiManuSend),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiManuIncept)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // bbiManuSend
            this.bbiManuSend.Caption = "加工移转";
            this.bbiManuSend.Id = 0;
            this.bbiManuSend.Name = "bbiManuSend";
            this.bbiManuSend.Tag = 1023;
            // bbiManuIncept
            this.bbiManuIncept.Caption = "加工接收";
            this.bbiManuIncept.Id = 1;
            this.bbiManuIncept.Name = "bbiManuIncept";
            this.bbiManuIncept.Tag = 1054;
            // barManager1
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiManuSend,
            this.bbiManuIncept});
            this.barManager1.MaxItemId = 2;
            this.barManager1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barManager1_ItemClick);
            // barDockControlTop
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(844, 0);
            // barDockControlBottom
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 569);
            this.barDockControlBottom.Size = new System.Drawing.Size(844, 0);
            // barDockControlLeft
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 569);
            // barDockControlRight
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(844, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 569);
            // Navigator
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Tile;
            this.BackgroundImageStore = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImageStore")));
            this.ClientSize = new System.Drawing.Size(844, 569);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Navigator";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "导航图";
            this.Activated += new System.EventHandler(this.Navigator_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Navigator_FormClosing);
            this.Load += new System.EventHandler(this.Navigator_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnPlanTrace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCapacityLoad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuPlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuRoute.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlanDispatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPlanData)).EndInit();
            this.grpPlanData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnIndividualCapacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRatedCapacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCapacityCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkCentre1.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnBleakPlate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpManuData)).EndInit();
            this.grpManuData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnCraftCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkstage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTechnics.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWorkCentre2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuTrace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCoatingDispatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProductQc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuDispatch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnManuDisplace.Properties)).EndInit();
            this.xtraTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnOvertime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnAffairSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAffair)).EndInit();
            this.grpAffair.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnAffairClass.Properties)).EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpWarehouse)).EndInit();
            this.grpWarehouse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnWhIOClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProductStore.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProductShift.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProductOut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProductIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.GroupControl grpPlanData;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.ButtonEdit btnPlanDispatch;
        private DevExpress.XtraEditors.ButtonEdit btnManuSchedule;
        private DevExpress.XtraEditors.ButtonEdit btnManuPlan;
        private DevExpress.XtraEditors.ButtonEdit btnManuRoute;
        private DevExpress.Utils.ImageCollection imageCollection2;
        private DevExpress.XtraEditors.ButtonEdit btnPlanTrace;
        private DevExpress.XtraEditors.ButtonEdit btnCapacityLoad;
        private DevExpress.XtraEditors.ButtonEdit btnManuTrace;
        private DevExpress.XtraEditors.ButtonEdit btnCoatingDispatch;
        private DevExpress.XtraEditors.ButtonEdit btnProductQc;
        private DevExpress.XtraEditors.ButtonEdit btnManuDispatch;
        private DevExpress.XtraEditors.ButtonEdit btnManuDisplace;
        private DevExpress.XtraEditors.LabelControl lblProductName;
        private LfsDevComponents.ArrowDiagram arrowDiagram1;
        private LfsDevComponents.ArrowDiagram arrowDiagram2;
        private LfsDevComponents.ArrowDiagram arrowDiagram3;
        private LfsDevComponents.ShapeDiagram shapeDiagram1;
        private DevExpress.XtraEditors.GroupControl grpManuData;
        private DevExpress.XtraEditors.ButtonEdit btnWorkCentre1;
        private DevExpress.XtraEditors.ButtonEdit btnCapacityCategory;
        private DevExpress.XtraEditors.ButtonEdit btnRatedCapacity;
        private DevExpress.XtraEditors.ButtonEdit btnIndividualCapacity;
        private DevExpress.XtraEditors.ButtonEdit btnWorkCentre2;
        private DevExpress.XtraEditors.ButtonEdit btnEmployee;
        private DevExpress.XtraEditors.ButtonEdit btnWorkstage;
        private DevExpress.XtraEditors.ButtonEdit btnTechnics;
        private DevExpress.XtraEditors.ButtonEdit btnCraftCard;
        private DevExpress.XtraEditors.LabelControl lblLine;
        private DevExpress.XtraEditors.ButtonEdit btnBleakPlate;
        private DevExpress.XtraEditors.GroupControl grpWarehouse;
        private DevExpress.XtraEditors.ButtonEdit btnProductShift;
        private DevExpress.XtraEditors.ButtonEdit btnProductOut;
        private DevExpress.XtraEditors.ButtonEdit btnProductIn;
        private DevExpress.XtraEditors.GroupControl grpAffair;
        private LfsDevComponents.ArrowDiagram arrowDiagram4;
        private DevExpress.XtraEditors.ButtonEdit btnProductStore;
        private DevExpress.XtraEditors.ButtonEdit btnWhIOClass;
        private DevExpress.XtraEditors.ButtonEdit btnWarehouse;
        private DevExpress.XtraEditors.ButtonEdit btnAffairClass;
        private DevExpress.XtraEditors.ButtonEdit btnOvertime;
        private DevExpress.XtraEditors.ButtonEdit btnAffairSet;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem bbiManuSend;
        private DevExpress.XtraBars.BarButtonItem bbiManuIncept;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;

        /// <summary>
        /// Several tiles are built with no glyph and are given images from other tiles here, so the
        /// same Image instance is shared across those buttons.
        /// </summary>
        private void Navigator_Load(object sender, EventArgs e)
        {
            this.Icon = Resource.Subwindow;

            // Read before any assignment so the capacity-category glyph is captured first.
            Image borrowedImage = this.btnCapacityCategory.Properties.Buttons[0].Image;
            
            this.btnManuTrace.Properties.Buttons[0].Image = this.btnPlanTrace.Properties.Buttons[0].Image;
            this.btnWarehouse.Properties.Buttons[0].Image = this.btnWorkCentre1.Properties.Buttons[0].Image;

            this.btnRatedCapacity.Properties.Buttons[0].Image = borrowedImage;
            this.btnIndividualCapacity.Properties.Buttons[0].Image = borrowedImage;
            this.btnTechnics.Properties.Buttons[0].Image = borrowedImage;
            this.btnWorkstage.Properties.Buttons[0].Image = borrowedImage;
            this.btnWhIOClass.Properties.Buttons[0].Image = borrowedImage;
            this.btnAffairClass.Properties.Buttons[0].Image = borrowedImage;
        }

        private void Navigator_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region 按钮事件

        /// <summary>
        /// Raises the hovered tile to the top of its parent's z-order so it draws over neighbouring
        /// controls.
        /// </summary>
        private void ButtonEdit_Properties_MouseEnter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit ctrl = sender as DevExpress.XtraEditors.ButtonEdit;
            ctrl.BringToFront();
        }

        private void ButtonEdit_Properties_MouseLeave(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit ctrl = sender as DevExpress.XtraEditors.ButtonEdit;
            // The tile moves behind its siblings on leave, which reorders the page's controls
            // after each hover.
            ctrl.SendToBack();
        }

        /// <summary>
        /// Example: btnPlanTrace produces name "PlanTrace" and id (ModuleIdEnum)1042. Replace
        /// strips every "btn" in the name, not only the prefix.
        /// </summary>
        private void ButtonEdit_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit btnCtrl = sender as DevExpress.XtraEditors.ButtonEdit;

            //加工移转\加工接收 菜单
            if (btnCtrl.Name.Equals("btnManuDisplace"))
            {
                // The popup opens at the cursor, and the early return keeps btnManuDisplace's own
                // Tag 1023 from reaching the callback directly.
                this.popupMenu1.ShowPopup(Control.MousePosition);
                return;
            }

            //事件处理
            if (_itemClick != null)
                _itemClick(sender, btnCtrl.Name.Replace("btn", ""), (ModuleIdEnum)Convert.ToInt32(btnCtrl.Tag));
        }

        #endregion

        //维持光标状态记录
        private void xtraTabControl1_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            // imageCollection1 index 0 is blank and index 1 is an arrow, so only the page being
            // selected shows the arrow. xtraTabPage1 starts at index 1 to match the initial
            // SelectedTabPage.
            e.PrevPage.ImageIndex = 0;
            e.Page.ImageIndex = 1;
        }

        //产品名称
        private void lblProductName_Paint(object sender, PaintEventArgs e)
        {
            // Silver text at offset (2,2) is painted first, then dark blue at (1,1) over it, so
            // the silver shows as a shadow.
            Graphics g = e.Graphics;
            using (SolidBrush brush = new SolidBrush(Color.Silver))
                g.DrawString(AppTitle, this.lblProductName.Font, brush, 2, 2);
            g.DrawString(AppTitle, this.lblProductName.Font, Brushes.DarkSlateBlue, 1, 1);
        }

        private void Navigator_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles both popup items. The ids come from the enum members named here, not from the
        /// items' Tag values, and sender is the bar manager rather than a tile. Items with any
        /// other name are ignored.
        /// </summary>
        private void barManager1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {            
            switch (e.Item.Name)
            {
                case "bbiManuSend":
                    if (_itemClick != null)                       
                        _itemClick(sender, "ManuDisplace", ModuleIdEnum.ManuDisplace);
                    break;
                case "bbiManuIncept":
                    if (_itemClick != null)
                        _itemClick(sender, "ManuIncept", ModuleIdEnum.ManuIncept);
                    break;
            }
        }

    }
}
