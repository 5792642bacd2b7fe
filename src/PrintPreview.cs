/*
 * A preview window for the XtraReport assigned to Report. On Load it renders the report into page
 * images and stacks them in one scrolling column on a gray panel. A toolbar button sends the same
 * report to the printer. Report must be set before the form is shown, because Load reads it.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

namespace ManuManage
{
    /// <summary>
    /// 打印预览: 逐页显示报表, 可送打印机
    /// </summary>
    public class PrintPreview : XtraForm
    {
        private PanelControl pnlTools = new PanelControl();
        private SimpleButton btnPrint = new SimpleButton();
        private SimpleButton btnClose = new SimpleButton();
        private FlowLayoutPanel pnlPages = new FlowLayoutPanel();

        public PrintPreview()
        {
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "打印";
            this.btnPrint.Image = Resource.Print16;
            this.btnPrint.Location = new Point(8, 6);
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnClose.Text = "关闭";
            this.btnClose.Image = Resource.Exit16;
            this.btnClose.Location = new Point(89, 6);
            // Close carries Cancel and is also the form's CancelButton, so both clicking it and
            // pressing Esc close the preview.
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.pnlTools.Controls.AddRange(new Control[] { this.btnPrint, this.btnClose });
            this.pnlTools.Dock = DockStyle.Top;
            this.pnlTools.Height = 36;
            this.pnlPages.Name = "pnlPages";
            this.pnlPages.Dock = DockStyle.Fill;
            this.pnlPages.AutoScroll = true;
            // Top-down flow with wrapping turned off keeps every page in a single column, and
            // AutoScroll scrolls vertically through it.
            this.pnlPages.FlowDirection = FlowDirection.TopDown;
            this.pnlPages.WrapContents = false;
            this.pnlPages.BackColor = Color.Gray;
            // pnlPages is added first, which puts it at the front of the z-order. Docking
            // therefore places the Top toolbar first, and the Fill panel gets only the space left
            // below it.
            this.Controls.AddRange(new Control[] { this.pnlPages, this.pnlTools });
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(880, 700);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "打印预览";
            this.Load += new EventHandler(this.PrintPreview_Load);
        }

        public XtraReport Report { get; set; }

        private void PrintPreview_Load(object sender, EventArgs e)
        {
            try
            {
                // Each page image becomes a PictureBox of the image's size. Its margins of 20 at
                // the sides and 10 above and below separate the pages against the gray background.
                foreach (Image page in this.Report.CreatePageImages())
                {
                    PictureBox box = new PictureBox();
                    box.Image = page;
                    box.Size = page.Size;
                    box.Margin = new Padding(20, 10, 20, 10);
                    this.pnlPages.Controls.Add(box);
                }
            }
            catch (SqlException ex)
            {
                // A SqlException raised while the pages are produced is shown as a message, and
                // the form stays open.
                MessageBox.Show(this, ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The print button prints the same Report object that the preview showed.
                this.Report.Print();
            }
            catch (InvalidPrinterException ex)
            {
                // When no printer can be used, the exception text is shown beneath a no-printer
                // line.
                MessageBox.Show(this, "没有可用的打印机！" + Environment.NewLine + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
