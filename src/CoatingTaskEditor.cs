/*
 * This form creates new coating tasks or edits an existing one, where each task is a scheduler
 * Appointment. Load fills the editors either from the scheduler's current selection (new task) or
 * from the given appointment (edit). When the plate box loses focus, a database lookup fills
 * dtSide and the master flag, which is kept in txtPlateNo.Tag, and side changes reuse that cached
 * row. Append and Confirm run ValidateEditor, then either AddTask, which builds an appointment and
 * passes it to the calling form, or ChangeTask, which writes back into the same appointment. Set
 * IsNew and DeviceCode before showing the form, because Load reads them.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;


#endregion

namespace ManuManage
{
    /// <summary>
    /// With the parameterless constructor the caller, scheduler and appointment stay null, so Load
    /// disables both save buttons.
    /// </summary>
    internal class CoatingTaskEditor : DevExpress.XtraEditors.XtraForm
    {

        #region 布局

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnConfirm;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblStoveNo;
        private DevExpress.XtraEditors.LabelControl lblPlate;
        private DevExpress.XtraEditors.TextEdit txtPlateNo;
        private DevExpress.XtraScheduler.UI.AppointmentResourceEdit areStoveNo;
        private DevExpress.XtraEditors.LabelControl lblBeginDate;
        private DevExpress.XtraEditors.TimeEdit teEndTime;
        private DevExpress.XtraEditors.DateEdit deEndDate;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private DevExpress.XtraEditors.TimeEdit teBeginTime;
        private DevExpress.XtraEditors.DateEdit deBeginDate;
        private DevExpress.XtraEditors.DateEdit deFinDate;
        private DevExpress.XtraEditors.LabelControl lblFinDate;
        private DevExpress.XtraEditors.MemoEdit txtNote;
        private DevExpress.XtraEditors.LabelControl lblNote;
        private DevExpress.XtraEditors.SimpleButton btnAppend;
        private DevExpress.XtraEditors.TextEdit txtPpNo;
        private DevExpress.XtraEditors.ComboBoxEdit cbSide;
        private DevExpress.XtraEditors.TextEdit txtSideNote;
        private DevExpress.XtraEditors.LabelControl lblSideNote;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnAppend = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txtSideNote = new DevExpress.XtraEditors.TextEdit();
            this.lblSideNote = new DevExpress.XtraEditors.LabelControl();
            this.cbSide = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtPpNo = new DevExpress.XtraEditors.TextEdit();
            this.txtNote = new DevExpress.XtraEditors.MemoEdit();
            this.lblNote = new DevExpress.XtraEditors.LabelControl();
            this.deFinDate = new DevExpress.XtraEditors.DateEdit();
            this.lblFinDate = new DevExpress.XtraEditors.LabelControl();
            this.teEndTime = new DevExpress.XtraEditors.TimeEdit();
            this.deEndDate = new DevExpress.XtraEditors.DateEdit();
            this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
            this.teBeginTime = new DevExpress.XtraEditors.TimeEdit();
            this.deBeginDate = new DevExpress.XtraEditors.DateEdit();
            this.areStoveNo = new DevExpress.XtraScheduler.UI.AppointmentResourceEdit();
            this.lblBeginDate = new DevExpress.XtraEditors.LabelControl();
            this.txtPlateNo = new DevExpress.XtraEditors.TextEdit();
            this.lblPlate = new DevExpress.XtraEditors.LabelControl();
            this.lblStoveNo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSideNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPpNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEndTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBeginTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.areStoveNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlateNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.btnAppend);
            this.panelControl2.Controls.Add(this.btnCancel);
            this.panelControl2.Controls.Add(this.btnConfirm);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 299);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(385, 60);
            this.panelControl2.TabIndex = 9;
            // 
            // btnAppend
            // 
            this.btnAppend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAppend.Image = global::ManuManage.Resource.Append;
            this.btnAppend.Location = new System.Drawing.Point(107, 18);
            this.btnAppend.Name = "btnAppend";
            this.btnAppend.Size = new System.Drawing.Size(82, 28);
            this.btnAppend.TabIndex = 0;
            this.btnAppend.Text = "添加(&A)";
            this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Image = global::ManuManage.Resource.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(291, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(82, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消(&N)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfirm.Image = global::ManuManage.Resource.Confirm;
            this.btnConfirm.Location = new System.Drawing.Point(199, 18);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(82, 28);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Text = "确定(&Y)";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.LineVisible = true;
            this.labelControl1.Location = new System.Drawing.Point(0, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(385, 6);
            this.labelControl1.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.txtSideNote);
            this.panelControl1.Controls.Add(this.lblSideNote);
            this.panelControl1.Controls.Add(this.cbSide);
            this.panelControl1.Controls.Add(this.txtPpNo);
            this.panelControl1.Controls.Add(this.txtNote);
            this.panelControl1.Controls.Add(this.lblNote);
            this.panelControl1.Controls.Add(this.deFinDate);
            this.panelControl1.Controls.Add(this.lblFinDate);
            this.panelControl1.Controls.Add(this.teEndTime);
            this.panelControl1.Controls.Add(this.deEndDate);
            this.panelControl1.Controls.Add(this.lblEndDate);
            this.panelControl1.Controls.Add(this.teBeginTime);
            this.panelControl1.Controls.Add(this.deBeginDate);
            this.panelControl1.Controls.Add(this.areStoveNo);
            this.panelControl1.Controls.Add(this.lblBeginDate);
            this.panelControl1.Controls.Add(this.txtPlateNo);
            this.panelControl1.Controls.Add(this.lblPlate);
            this.panelControl1.Controls.Add(this.lblStoveNo);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(9);
            this.panelControl1.Size = new System.Drawing.Size(385, 299);
            this.panelControl1.TabIndex = 10;
            // 
            // txtSideNote
            // 
            this.txtSideNote.Location = new System.Drawing.Point(69, 78);
            this.txtSideNote.Name = "txtSideNote";
            this.txtSideNote.Properties.MaxLength = 60;
            this.txtSideNote.Properties.ReadOnly = true;
            this.txtSideNote.Size = new System.Drawing.Size(300, 21);
            this.txtSideNote.TabIndex = 30;
            // 
            // lblSideNote
            // 
            this.lblSideNote.Appearance.Options.UseTextOptions = true;
            this.lblSideNote.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSideNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSideNote.Location = new System.Drawing.Point(12, 78);
            this.lblSideNote.Name = "lblSideNote";
            this.lblSideNote.Size = new System.Drawing.Size(50, 21);
            this.lblSideNote.TabIndex = 29;
            this.lblSideNote.Text = "S1";
            // 
            // cbSide
            // 
            this.cbSide.Location = new System.Drawing.Point(237, 45);
            this.cbSide.Name = "cbSide";
            this.cbSide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbSide.Properties.Items.AddRange(new object[] {
            "S1",
            "S2",
            "S3",
            "S4",
            "S5",
            "S6"});
            this.cbSide.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbSide.Size = new System.Drawing.Size(42, 21);
            this.cbSide.TabIndex = 16;
            this.cbSide.EditValueChanged += new System.EventHandler(this.cbSide_EditValueChanged);
            // 
            // txtPpNo
            // 
            this.txtPpNo.Location = new System.Drawing.Point(246, 12);
            this.txtPpNo.Name = "txtPpNo";
            this.txtPpNo.Properties.MaxLength = 60;
            this.txtPpNo.Size = new System.Drawing.Size(114, 21);
            this.txtPpNo.TabIndex = 28;
            this.txtPpNo.Visible = false;
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(69, 210);
            this.txtNote.Name = "txtNote";
            this.txtNote.Properties.MaxLength = 100;
            this.txtNote.Size = new System.Drawing.Size(300, 76);
            this.txtNote.TabIndex = 27;
            // 
            // lblNote
            // 
            this.lblNote.Appearance.Options.UseTextOptions = true;
            this.lblNote.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNote.Location = new System.Drawing.Point(12, 240);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(50, 21);
            this.lblNote.TabIndex = 26;
            this.lblNote.Text = "说明";
            // 
            // deFinDate
            // 
            this.deFinDate.EditValue = null;
            this.deFinDate.Location = new System.Drawing.Point(69, 177);
            this.deFinDate.Name = "deFinDate";
            this.deFinDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deFinDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deFinDate.Size = new System.Drawing.Size(160, 21);
            this.deFinDate.TabIndex = 25;
            // 
            // lblFinDate
            // 
            this.lblFinDate.Appearance.Options.UseTextOptions = true;
            this.lblFinDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblFinDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFinDate.Location = new System.Drawing.Point(12, 177);
            this.lblFinDate.Name = "lblFinDate";
            this.lblFinDate.Size = new System.Drawing.Size(50, 21);
            this.lblFinDate.TabIndex = 24;
            this.lblFinDate.Text = "实际完工";
            // 
            // teEndTime
            // 
            this.teEndTime.EditValue = new System.DateTime(2011, 8, 4, 0, 0, 0, 0);
            this.teEndTime.Location = new System.Drawing.Point(237, 144);
            this.teEndTime.Name = "teEndTime";
            this.teEndTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teEndTime.Size = new System.Drawing.Size(93, 21);
            this.teEndTime.TabIndex = 19;
            this.teEndTime.Visible = false;
            // 
            // deEndDate
            // 
            this.deEndDate.EditValue = null;
            this.deEndDate.Location = new System.Drawing.Point(69, 144);
            this.deEndDate.Name = "deEndDate";
            this.deEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deEndDate.Size = new System.Drawing.Size(160, 21);
            this.deEndDate.TabIndex = 18;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Appearance.Options.UseTextOptions = true;
            this.lblEndDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblEndDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblEndDate.Location = new System.Drawing.Point(12, 144);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(50, 21);
            this.lblEndDate.TabIndex = 17;
            this.lblEndDate.Text = "结束日期";
            // 
            // teBeginTime
            // 
            this.teBeginTime.EditValue = new System.DateTime(2011, 8, 4, 0, 0, 0, 0);
            this.teBeginTime.Location = new System.Drawing.Point(237, 111);
            this.teBeginTime.Name = "teBeginTime";
            this.teBeginTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.teBeginTime.Size = new System.Drawing.Size(93, 21);
            this.teBeginTime.TabIndex = 17;
            this.teBeginTime.Visible = false;
            // 
            // deBeginDate
            // 
            this.deBeginDate.EditValue = null;
            this.deBeginDate.Location = new System.Drawing.Point(69, 111);
            this.deBeginDate.Name = "deBeginDate";
            this.deBeginDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deBeginDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deBeginDate.Size = new System.Drawing.Size(160, 21);
            this.deBeginDate.TabIndex = 17;
            // 
            // areStoveNo
            // 
            this.areStoveNo.Location = new System.Drawing.Point(69, 12);
            this.areStoveNo.Name = "areStoveNo";
            this.areStoveNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.areStoveNo.Properties.ShowEmptyResource = false;
            this.areStoveNo.Size = new System.Drawing.Size(160, 21);
            this.areStoveNo.TabIndex = 14;
            // 
            // lblBeginDate
            // 
            this.lblBeginDate.Appearance.Options.UseTextOptions = true;
            this.lblBeginDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBeginDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBeginDate.Location = new System.Drawing.Point(12, 111);
            this.lblBeginDate.Name = "lblBeginDate";
            this.lblBeginDate.Size = new System.Drawing.Size(50, 21);
            this.lblBeginDate.TabIndex = 13;
            this.lblBeginDate.Text = "开始日期";
            // 
            // txtPlateNo
            // 
            this.txtPlateNo.Location = new System.Drawing.Point(69, 45);
            this.txtPlateNo.Name = "txtPlateNo";
            this.txtPlateNo.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPlateNo.Properties.MaxLength = 60;
            this.txtPlateNo.Size = new System.Drawing.Size(160, 21);
            this.txtPlateNo.TabIndex = 15;
            this.txtPlateNo.Leave += new System.EventHandler(this.txtPlateNo_Leave);
            // 
            // lblPlate
            // 
            this.lblPlate.Appearance.Options.UseTextOptions = true;
            this.lblPlate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPlate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPlate.Location = new System.Drawing.Point(12, 45);
            this.lblPlate.Name = "lblPlate";
            this.lblPlate.Size = new System.Drawing.Size(50, 21);
            this.lblPlate.TabIndex = 10;
            this.lblPlate.Text = "盘号";
            // 
            // lblStoveNo
            // 
            this.lblStoveNo.Appearance.Options.UseTextOptions = true;
            this.lblStoveNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblStoveNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStoveNo.Location = new System.Drawing.Point(12, 12);
            this.lblStoveNo.Name = "lblStoveNo";
            this.lblStoveNo.Size = new System.Drawing.Size(50, 21);
            this.lblStoveNo.TabIndex = 8;
            this.lblStoveNo.Text = "炉次";
            // 
            // CoatingTaskEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 359);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CoatingTaskEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑镀膜任务";
            this.Load += new System.EventHandler(this.CoatingTaskEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSideNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPpNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deFinDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teEndTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teBeginTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deBeginDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.areStoveNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlateNo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region 属性

        /// <summary>
        /// Picks add mode or modify mode; Load, the plate Leave handler, ValidateEditor and Confirm
        /// all branch on it.
        /// </summary>
        private bool isNew;
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        /// <summary>
        /// Shown in the title bar and copied into the DeviceCode custom field of every appointment
        /// AddTask creates.
        /// </summary>
        private string deviceCode;
        public string DeviceCode
        {
            get { return deviceCode; }
            set { deviceCode = value; }
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        private CoatingDispatch coatingForm;
        private SchedulerControl scheduleControl;
        /// <summary>
        /// The appointment being edited; in modify mode ChangeTask writes the edits directly into
        /// it.
        /// </summary>
        private Appointment coatingTask;

        public CoatingTaskEditor()
        {
            InitializeComponent();
        }

        public CoatingTaskEditor(CoatingDispatch caller, SchedulerControl sc, Appointment apt)
        {
            coatingForm = caller;
            scheduleControl = sc;
            coatingTask = apt;

            InitializeComponent();
        }

        private void CoatingTaskEditor_Load(object sender, EventArgs e)
        {
            if (IsNew)
            {
                // New mode hides the actual-finish row and moves the note up by one row pitch, 33
                // px (rows sit at 111, 144, 177), then shrinks the form by the same amount.
                this.Text = string.Format("新增任务 - [{0}]", DeviceCode);
                lblFinDate.Visible = false;
                deFinDate.Visible = false;
                lblNote.Top = lblNote.Top - 33;
                txtNote.Top = txtNote.Top - 33;
                this.Height = this.Height - 33;
                this.ActiveControl = txtPlateNo;
            }
            else
            {
                this.Text = string.Format("修改任务 - [{0}]", DeviceCode);
                btnAppend.Visible = false;
                // Plate and side are locked in modify mode, so ChangeTask writes back the same
                // Location the task already had.
                txtPlateNo.Properties.ReadOnly = true;
                cbSide.Properties.ReadOnly = true;
                this.ActiveControl = deFinDate;
            }

            // Without a caller and a scheduler, or without an appointment in modify mode, the form
            // can only display; it returns before touching Storage.
            if (null == coatingForm || null == scheduleControl || (!IsNew && null == coatingTask))
            {
                btnAppend.Enabled = false;
                btnConfirm.Enabled = false;
                return;
            }

            // Binding the storage makes the resource editor list the scheduler's resources.
            areStoveNo.Storage = scheduleControl.Storage;

            if (IsNew)
            {
                // Setting the first side raises cbSide_EditValueChanged; because dtSide is still
                // null there, the side note is cleared.
                cbSide.EditValue = cbSide.Properties.Items[0].ToString();
                areStoveNo.EditValue = scheduleControl.SelectedResource.Id;
                deBeginDate.EditValue = scheduleControl.SelectedInterval.Start;
                deEndDate.EditValue = scheduleControl.SelectedInterval.End;
            }
            else
            {
                areStoveNo.EditValue = coatingTask.ResourceId;
                txtPlateNo.Text = coatingTask.Subject;
                if (coatingTask.Location.Length > 0)
                {
                    txtPlateNo.Tag = "";
                }
                else
                {
                    txtPlateNo.Tag = "IsMaster";
                }
                cbSide.EditValue = coatingTask.Location;
                lblSideNote.Text = coatingTask.Location;
                // A missing SideNote field shows as empty text instead of failing on ToString.
                if (null == coatingTask.CustomFields["SideNote"])
                    txtSideNote.Text = "";
                else
                    txtSideNote.Text = coatingTask.CustomFields["SideNote"].ToString();
                deBeginDate.EditValue = coatingTask.Start;
                deEndDate.EditValue = coatingTask.End;
                // FinDate can be DBNull, which AddTask stores for new tasks, and is passed to the
                // editor unchanged.
                deFinDate.EditValue = coatingTask.CustomFields["FinDate"];
                txtNote.Text = coatingTask.Description;
            }
        }

        /// <summary>
        /// Only new tasks look up the plate. A blank box returns early, so dtSide and Tag keep
        /// whatever they held before.
        /// </summary>
        private void txtPlateNo_Leave(object sender, EventArgs e)
        {
            if (IsNew)
            {
                string s = txtPlateNo.Text.Trim();
                if (s.Length == 0)
                    return;
                try
                {
                    // Gets the six side columns of the worksheet reached through plate, then PpNo,
                    // then the ManuPlan WsNo. IsMaster comes from the plate itself. The result
                    // stays in dtSide for later side changes.
                    dtSide = SqlHelper.ExecuteDataTable(
                        PMModules.DbConnectionString, CommandType.Text,
                        "SELECT Side1,Side2,Side3,Side4,Side5,Side6,(SELECT TOP 1 IsMaster FROM vw_ValidBreakPlate WHERE PlateNo=@PlateNo) IsMaster FROM WorkSheet WHERE WsNo =(SELECT TOP 1 WsNo FROM ManuPlan WHERE PpNo=(SELECT TOP 1 PpNo FROM vw_ValidBreakPlate WHERE PlateNo=@PlateNo))",
                        new SqlParameter[] { new SqlParameter("@PlateNo", s) });
                    if (dtSide.Rows.Count > 0)
                    {
                        if (Convert.ToBoolean(dtSide.Rows[0]["IsMaster"]))
                        {
                            txtPlateNo.Tag = "IsMaster";
                        }
                        else
                        {
                            txtPlateNo.Tag = "";
                        }
                        // The column name comes from the side text, for example "S3" becomes
                        // "Side3".
                        txtSideNote.Text = dtSide.Rows[0][cbSide.Text.Replace("S", "Side")].ToString();
                    }
                    else
                    {
                        // If no row is found, the flag and note are cleared. dtSide now holds an
                        // empty table, so later side changes leave the note blank.
                        txtPlateNo.Tag = "";
                        txtSideNote.Text = "";
                        MessageBox.Show(this, "[盘号]内容不合法！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                catch (SqlException ex)
                {
                    // On a SQL error, dtSide and Tag keep their earlier values.
                    MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Null until the first plate lookup; replaced by every later lookup.
        /// </summary>
        private DataTable dtSide;
        /// <summary>
        /// Keeps the side label and side note in step with the chosen side, reading from the cached
        /// row without another query.
        /// </summary>
        private void cbSide_EditValueChanged(object sender, EventArgs e)
        {
            lblSideNote.Text = cbSide.Text;
            if (null == dtSide || dtSide.Rows.Count == 0)
                txtSideNote.Text = "";
            else
                txtSideNote.Text = dtSide.Rows[0][cbSide.Text.Replace("S", "Side")].ToString();
        }

        #region 按钮事件

        /// <summary>
        /// The form stays open for the next entry: stove and dates are kept, while plate, note and
        /// side are reset. dtSide still holds the previous plate's row until the plate box is left
        /// again.
        /// </summary>
        private void btnAppend_Click(object sender, EventArgs e)
        {
            if (AddTask())
            {
                txtPlateNo.Text = "";
                txtNote.Text = "";
                cbSide.SelectedIndex = 0;
                txtPlateNo.Focus();
            }
        }
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (IsNew)
            {
                if (AddTask())
                    this.Close();
            }
            else
            {
                if (ChangeTask())
                    this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// Runs the checks in order and stops at the first failure after showing its message.
        /// </summary>
        private bool ValidateEditor()
        {
            string s = txtPlateNo.Text.Trim();
            if (s.Length == 0)
            {
                MessageBox.Show(this, "[盘号]不允许为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (null == deBeginDate.EditValue || null == deEndDate.EditValue)
            {
                MessageBox.Show(this, "[开始日期]与[结束日期]均不允许为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Only the dates are compared. A begin of 15:00 and an end of 09:00 on the same day
            // still pass.
            if (Convert.ToDateTime(deBeginDate.EditValue).Date > Convert.ToDateTime(deEndDate.EditValue).Date)
            {
                MessageBox.Show(this, "[开始日期]不能大于[结束日期]！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The duplicate check uses plate plus side across every appointment in storage. A
            // plate "A1" on "S2" is rejected if any appointment has Subject "A1" and Location
            // "S2", whatever its resource.
            if (IsNew)
            {
                string side = cbSide.EditValue.ToString();

                foreach (Appointment apt in scheduleControl.Storage.Appointments.Items)
                {
                    if (apt.Subject.Equals(s) && apt.Location.Equals(side))
                    {
                        MessageBox.Show(this, "[盘号]、[镀面]已存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }

                DataTable dtPpno;
                try
                {
                    // Fetches the PpNo into the hidden txtPpNo box, where AddTask reads it for the
                    // PpNo custom field.
                    dtPpno = SqlHelper.ExecuteDataTable(
                        PMModules.DbConnectionString, 
                        CommandType.Text, 
                        "SELECT PpNo,IsMaster FROM vw_ValidBreakPlate WHERE PlateNo=@PlateNo", 
                        new SqlParameter[] { new SqlParameter("@PlateNo", s) });
                    if (dtPpno.Rows.Count > 0)
                    {
                        txtPpNo.Text = dtPpno.Rows[0]["PpNo"].ToString();                        
                        // The master flag is set here too, for a plate saved without leaving its box.
                        txtPlateNo.Tag = Convert.ToBoolean(dtPpno.Rows[0]["IsMaster"]) ? "IsMaster" : "";
                    }
                    else
                    {
                        MessageBox.Show(this, "[盘号]内容不合法！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// In new mode ValidateEditor has already set Tag, so the ToString on it has a value. The
        /// master flag selects label 4 and any other plate gets label 9.
        /// </summary>
        private bool AddTask()
        {
            if (ValidateEditor())
            {
                Appointment apt = scheduleControl.Storage.CreateAppointment(AppointmentType.Normal);
                apt.ResourceId = areStoveNo.EditValue;
                apt.Subject = txtPlateNo.Text.Trim();
                apt.Location = cbSide.EditValue.ToString();
                if (txtPlateNo.Tag.ToString().Equals("IsMaster"))
                {
                    apt.LabelId = 4;
                }
                else
                {
                    apt.LabelId = 9;
                }
                apt.Start = Convert.ToDateTime(deBeginDate.EditValue);
                apt.End = Convert.ToDateTime(deEndDate.EditValue);
                apt.Description = txtNote.Text;
                apt.CustomFields["DeviceCode"] = DeviceCode;
                apt.CustomFields["PpNo"] = txtPpNo.Text;
                // A new task has no actual finish date; Load later shows this DBNull in the finish
                // editor.
                apt.CustomFields["FinDate"] = DBNull.Value;
                apt.CustomFields["SideNote"] = txtSideNote.Text;
                // The caller's AddTask receives the built appointment; this form does not add it
                // to storage itself.
                coatingForm.AddTask(apt);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Edits the appointment in place and does not call the caller. Subject, label, PpNo and
        /// DeviceCode are left as they were.
        /// </summary>
        private bool ChangeTask()
        {
            if (ValidateEditor())
            {
                coatingTask.ResourceId = areStoveNo.EditValue;
                coatingTask.Location = cbSide.EditValue.ToString();
                coatingTask.Start = Convert.ToDateTime(deBeginDate.EditValue);
                coatingTask.End = Convert.ToDateTime(deEndDate.EditValue);
                coatingTask.Description = txtNote.Text;
                coatingTask.CustomFields["FinDate"] = deFinDate.EditValue;
                coatingTask.CustomFields["SideNote"] = txtSideNote.Text;
                return true;
            }
            return false;
        }
    }
}
