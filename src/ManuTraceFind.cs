/*
 * A fixed-size dialog that collects search conditions for completed work sheets: a range of order
 * dates, a range of delivery dates, a client code and a product name. The constructor lays out
 * four rows through AddRow and then sets up the OK and Cancel buttons. The form runs no search
 * itself. After ShowDialog returns OK, the caller reads the internal editors.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ManuManage
{
    /// <summary>
    /// 已完成加工单查找条件: 订货日期与交货日期的起止、客户代码与产品名称的开头, 空条件不限
    /// </summary>
    public class ManuTraceFind : XtraForm
    {
        /// <summary>
        /// Internal access lets other code in the assembly, and ManuManage.Tests through
        /// InternalsVisibleTo, read the entered values after the dialog closes.
        /// </summary>
        internal DateEdit deOrderBegin = new DateEdit();
        internal DateEdit deOrderEnd = new DateEdit();
        internal DateEdit deDeliveryBegin = new DateEdit();
        internal DateEdit deDeliveryEnd = new DateEdit();
        internal TextEdit txtClientNo = new TextEdit();
        internal TextEdit txtProductName = new TextEdit();
        private SimpleButton btnOK = new SimpleButton();
        private SimpleButton btnCancel = new SimpleButton();

        public ManuTraceFind()
        {
            this.AddRow(0, "订货日期", this.deOrderBegin, this.deOrderEnd);
            this.AddRow(1, "交货日期", this.deDeliveryBegin, this.deDeliveryEnd);
            this.AddRow(2, "客户代码", this.txtClientNo, null);
            this.AddRow(3, "产品名称", this.txtProductName, null);
            foreach (DateEdit date in new DateEdit[] { this.deOrderBegin, this.deOrderEnd, this.deDeliveryBegin, this.deDeliveryEnd })
            {
                // Each of the four date editors gets a Combo-style editor button added to its
                // Properties.Buttons.
                date.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            }
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Location = new Point(184, 150);
            // Giving each button a DialogResult closes the modal dialog with that result on click,
            // so neither button needs a Click handler.
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnCancel.Text = "取消";
            this.btnCancel.Location = new Point(265, 150);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.btnOK, this.btnCancel });
            // Pressing Enter triggers OK and pressing Esc triggers Cancel.
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            // The height fits four rows plus the buttons: the last editor starts at 20 + 3*32 =
            // 116 and ends at 137, and the buttons sit at y=150.
            this.ClientSize = new Size(364, 188);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查找已完成加工单";
        }

        /// <summary>
        /// 一行条件: 有 to 时为 from 至 to 的范围
        /// </summary>
        private void AddRow(int row, string caption, BaseEdit from, BaseEdit to)
        {
            // Rows are 32 pixels apart, and each label sits 3 pixels lower than its editor so the
            // text lines up. For example, row 2 puts its label at y=87 and its editor at y=84.
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.Location = new Point(20, 23 + row * 32);
            from.Location = new Point(90, 20 + row * 32);
            // Both layouts end at x=340. A range row places from at 90–200, the "至" label at 210
            // and to at 230–340. A single editor is 250 wide, spanning 90–340.
            from.Size = new Size(to == null ? 250 : 110, 21);
            this.Controls.AddRange(new Control[] { label, from });
            if (to != null)
            {
                LabelControl between = new LabelControl();
                between.Text = "至";
                between.Location = new Point(210, 23 + row * 32);
                to.Location = new Point(230, 20 + row * 32);
                to.Size = new Size(110, 21);
                this.Controls.AddRange(new Control[] { between, to });
            }
        }
    }
}
