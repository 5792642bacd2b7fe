// Stand-in for DevExpress: a report printed through a PrintDocument (a header drawn by the subclass, then its DataSource rows as a table).
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public class ReportColumn
    {
        public ReportColumn(string fieldName, string caption, float width)
        {
            this.FieldName = fieldName;
            this.Caption = caption;
            this.Width = width;
            this.Alignment = StringAlignment.Near;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        // Relative width: the columns share the page width in these proportions.
        public float Width { get; set; }
        public string FormatString { get; set; }
        public StringAlignment Alignment { get; set; }
    }

    /// <summary>
    /// Lays out a plain table from Columns and the DataSource rows under a header drawn in code,
    /// whereas a DevExpress report renders bands of controls built in its designer; no bands or
    /// controls exist in this stub.
    /// </summary>
    public class XtraReport : Component
    {
        private readonly PrintDocument document = new PrintDocument();
        private readonly ParameterCollection parameters = new ParameterCollection();
        private readonly List<ReportColumn> columns = new List<ReportColumn>();
        private int pageIndex, rowIndex;

        public XtraReport()
        {
            this.Font = new Font(FontFamily.GenericSansSerif, 10f);
            this.document.BeginPrint += delegate { this.Start(); };
            this.document.QueryPageSettings += delegate(object s, QueryPageSettingsEventArgs e) { e.PageSettings.Landscape = this.Landscape; };
            this.document.PrintPage += delegate(object s, PrintPageEventArgs e) { e.HasMorePages = this.DrawPage(e.Graphics, e.MarginBounds); };
        }

        public ParameterCollection Parameters { get { return this.parameters; } }
        // A DataTable or DataView (or a DataSet with DataMember) whose rows fill the table.
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public List<ReportColumn> Columns { get { return this.columns; } }
        public Font Font { get; set; }
        public bool Landscape { get; set; }
        // Prints on the default printer (InvalidPrinterException when there is none).
        public PrintDocument PrintDocument { get { return this.document; } }

        public void Print()
        {
            this.document.Print();
        }

        // The pages as A4 images at 100 dpi with 1-inch margins, for a preview that needs no printer.
        public Image[] CreatePageImages()
        {
            List<Image> pages = new List<Image>();
            Size size = this.Landscape ? new Size(1169, 827) : new Size(827, 1169);
            this.Start();
            bool more = true;
            while (more)
            {
                Bitmap page = new Bitmap(size.Width, size.Height);
                page.SetResolution(100, 100);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    more = this.DrawPage(g, new Rectangle(100, 100, size.Width - 200, size.Height - 200));
                }
                pages.Add(page);
            }
            return pages.ToArray();
        }

        // Runs before every rendering (preview or print): load the data here.
        protected virtual void OnBeginPrint()
        {
        }

        // Draws the part above the table on the given page (0 = first); returns the height used.
        protected virtual float DrawHeader(Graphics g, RectangleF area, int page)
        {
            return 0;
        }

        // A bordered cell with wrapped text, vertically centred.
        protected static void DrawCell(Graphics g, string text, RectangleF r, Font font, StringAlignment alignment)
        {
            g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
            using (StringFormat sf = new StringFormat { Alignment = alignment, LineAlignment = StringAlignment.Center })
            {
                g.DrawString(text, font, Brushes.Black, RectangleF.Inflate(r, -3, -2), sf);
            }
        }

        private DataView Rows()
        {
            object source = this.DataSource;
            if (source is DataSet && !string.IsNullOrEmpty(this.DataMember)) source = ((DataSet)source).Tables[this.DataMember];
            if (source is DataTable) return ((DataTable)source).DefaultView;
            return source as DataView;
        }

        private string CellText(DataRowView row, ReportColumn c)
        {
            object v = row[c.FieldName];
            if (v == null || v is System.DBNull) return "";
            return string.IsNullOrEmpty(c.FormatString) ? v.ToString() : string.Format("{0:" + c.FormatString + "}", v);
        }

        private float DrawRow(Graphics g, string[] texts, float[] widths, RectangleF area, float y, Font font, bool measureOnly)
        {
            float h = font.GetHeight(g) + 6;
            for (int i = 0; i < texts.Length; i++)
                h = System.Math.Max(h, g.MeasureString(texts[i], font, (int)(widths[i] - 6)).Height + 6);
            if (measureOnly) return h;
            float x = area.Left;
            for (int i = 0; i < texts.Length; i++)
            {
                DrawCell(g, texts[i], new RectangleF(x, y, widths[i], h), font, this.columns[i].Alignment);
                x += widths[i];
            }
            return h;
        }

        private void Start()
        {
            this.pageIndex = 0;
            this.rowIndex = 0;
            // OnBeginPrint here takes no arguments, so nothing can cancel the rendering the way
            // setting Cancel on the PrintEventArgs of the DevExpress override does.
            this.OnBeginPrint();
        }

        // Draws the next page; true while pages remain.
        private bool DrawPage(Graphics g, RectangleF area)
        {
            float y = area.Top + this.DrawHeader(g, area, this.pageIndex);
            DataView rows = this.Rows();
            if (this.columns.Count > 0)
            {
                float total = 0;
                foreach (ReportColumn c in this.columns) total += c.Width;
                float[] widths = new float[this.columns.Count];
                string[] texts = new string[this.columns.Count];
                for (int i = 0; i < widths.Length; i++)
                {
                    widths[i] = area.Width * this.columns[i].Width / total;
                    texts[i] = this.columns[i].Caption;
                }
                using (Font bold = new Font(this.Font, FontStyle.Bold))
                {
                    y += this.DrawRow(g, texts, widths, area, y, bold, false);
                }
                int first = this.rowIndex;
                while (rows != null && this.rowIndex < rows.Count)
                {
                    for (int i = 0; i < texts.Length; i++) texts[i] = this.CellText(rows[this.rowIndex], this.columns[i]);
                    float h = this.DrawRow(g, texts, widths, area, y, this.Font, true);
                    if (y + h > area.Bottom && this.rowIndex > first) break;
                    y += this.DrawRow(g, texts, widths, area, y, this.Font, false);
                    this.rowIndex++;
                }
            }
            this.pageIndex++;
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
            {
                // Every page gets a centred page number under the bottom margin, while a
                // DevExpress report prints page numbers only where a page info control is placed.
                g.DrawString("- " + this.pageIndex + " -", this.Font, Brushes.Black, new RectangleF(area.Left, area.Bottom + 6, area.Width, 30), sf);
            }
            return this.columns.Count > 0 && rows != null && this.rowIndex < rows.Count;
        }
    }
}
