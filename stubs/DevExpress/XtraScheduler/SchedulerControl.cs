// Stand-in for DevExpress: a scheduler drawing each resource as a row and its appointments over the days shown.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Draws one row per resource across the visible days, with no day, week, month or timeline
    /// view to switch to as in DevExpress, and opens no edit form for appointments.
    /// </summary>
    public class SchedulerControl : ScrollableControl
    {
        // Colours of Appointment.LabelId 0..10.
        public static readonly Color[] LabelColors = {
            Color.White, Color.FromArgb(255, 193, 193), Color.FromArgb(168, 213, 255), Color.FromArgb(193, 244, 156),
            Color.FromArgb(243, 228, 199), Color.FromArgb(244, 206, 147), Color.FromArgb(199, 244, 255),
            Color.FromArgb(207, 219, 152), Color.FromArgb(224, 207, 233), Color.FromArgb(141, 233, 223),
            Color.FromArgb(255, 247, 165) };
        private const int CaptionWidth = 100, HeaderHeight = 24, LaneHeight = 20, MinRowHeight = 44;

        private SchedulerStorage storage = new SchedulerStorage();
        private DateTime start = DateTime.Today;
        private int visibleDays = 7;
        private Resource selectedResource;
        private TimeInterval selectedInterval = new TimeInterval(DateTime.Today, DateTime.Today.AddDays(1));
        private readonly List<Appointment> selectedAppointments = new List<Appointment>();
        private DateTime? dragAnchor;

        private class Row
        {
            public Resource Resource;
            public int Top, Height;
            public List<KeyValuePair<Appointment, Rectangle>> Items = new List<KeyValuePair<Appointment, Rectangle>>();
        }

        public SchedulerControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            this.AutoScroll = true;
            this.BackColor = Color.White;
        }

        public SchedulerStorage Storage
        {
            get { return this.storage; }
            set { this.storage = value; this.RefreshData(); }
        }

        // First day shown and number of days shown.
        public DateTime Start
        {
            get { return this.start; }
            set { this.start = value.Date; this.RefreshData(); }
        }

        public int VisibleDays
        {
            get { return this.visibleDays; }
            set { this.visibleDays = Math.Max(1, value); this.RefreshData(); }
        }

        public Resource SelectedResource
        {
            get
            {
                if (this.selectedResource != null && this.storage.Resources.Items.Contains(this.selectedResource)) return this.selectedResource;
                return this.storage.Resources.Items.Count > 0 ? this.storage.Resources.Items[0] : Resource.Empty;
            }
            set { this.selectedResource = value; this.Invalidate(); }
        }

        public TimeInterval SelectedInterval
        {
            get { return this.selectedInterval; }
            set { this.selectedInterval = value; this.Invalidate(); }
        }

        // The appointment clicked last (empty after a click on a free cell).
        public List<Appointment> SelectedAppointments { get { return this.selectedAppointments; } }

        // Redraws after the storage or an appointment changed.
        public void RefreshData()
        {
            this.selectedAppointments.RemoveAll(a => !this.storage.Appointments.Items.Contains(a));
            this.Invalidate();
        }

        private float DayWidth
        {
            get { return Math.Max(40f, (this.ClientSize.Width - CaptionWidth) / (float)this.visibleDays); }
        }

        private float X(DateTime t)
        {
            double days = Math.Max(0, Math.Min(this.visibleDays, (t - this.start).TotalDays));
            return CaptionWidth + (float)days * this.DayWidth;
        }

        private List<Row> BuildRows()
        {
            List<Row> rows = new List<Row>();
            int top = HeaderHeight + this.AutoScrollPosition.Y;
            DateTime end = this.start.AddDays(this.visibleDays);
            foreach (Resource r in this.storage.Resources.Items)
            {
                Row row = new Row { Resource = r, Top = top };
                List<Appointment> apts = new List<Appointment>();
                foreach (Appointment a in this.storage.Appointments.Items)
                    if (object.Equals(a.ResourceId, r.Id) && a.Start < end && a.End > this.start) apts.Add(a);
                apts.Sort((a, b) => a.Start.CompareTo(b.Start));
                List<DateTime> laneEnds = new List<DateTime>();
                foreach (Appointment a in apts)
                {
                    int lane = laneEnds.FindIndex(e => e <= a.Start);
                    if (lane < 0) { lane = laneEnds.Count; laneEnds.Add(a.End); } else laneEnds[lane] = a.End;
                    float x1 = this.X(a.Start), x2 = Math.Max(this.X(a.End), x1 + 6);
                    row.Items.Add(new KeyValuePair<Appointment, Rectangle>(a,
                        new Rectangle((int)x1 + 1, top + 3 + lane * LaneHeight, (int)(x2 - x1) - 2, LaneHeight - 2)));
                }
                row.Height = Math.Max(MinRowHeight, laneEnds.Count * LaneHeight + 6);
                top += row.Height;
                rows.Add(row);
            }
            return rows;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            List<Row> rows = this.BuildRows();
            int bottom = rows.Count > 0 ? rows[rows.Count - 1].Top + rows[rows.Count - 1].Height : HeaderHeight;
            Size min = new Size(0, bottom - this.AutoScrollPosition.Y);
            if (this.AutoScrollMinSize != min) this.AutoScrollMinSize = min;
            float dayWidth = this.DayWidth;
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            using (StringFormat near = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            using (SolidBrush selBrush = new SolidBrush(Color.FromArgb(200, 220, 250)))
            {
                foreach (Row row in rows)
                {
                    if (row.Resource == this.SelectedResource)
                    {
                        float x1 = this.X(this.selectedInterval.Start), x2 = this.X(this.selectedInterval.End);
                        if (x2 > x1) g.FillRectangle(selBrush, x1, row.Top, x2 - x1, row.Height);
                    }
                    g.FillRectangle(SystemBrushes.Control, 0, row.Top, CaptionWidth, row.Height);
                    g.DrawString(row.Resource.Caption, this.Font, SystemBrushes.ControlText, new RectangleF(0, row.Top, CaptionWidth, row.Height), center);
                    g.DrawLine(SystemPens.ControlDark, 0, row.Top + row.Height - 1, this.ClientSize.Width, row.Top + row.Height - 1);
                    foreach (KeyValuePair<Appointment, Rectangle> item in row.Items)
                    {
                        Appointment a = item.Key;
                        Color c = a.LabelId >= 0 && a.LabelId < LabelColors.Length ? LabelColors[a.LabelId] : Color.White;
                        using (SolidBrush b = new SolidBrush(c)) g.FillRectangle(b, item.Value);
                        bool selected = this.selectedAppointments.Contains(a);
                        using (Pen p = new Pen(selected ? Color.Blue : Color.Gray, selected ? 2 : 1)) g.DrawRectangle(p, item.Value);
                        string text = a.Location.Length > 0 ? a.Subject + " " + a.Location : a.Subject;
                        g.DrawString(text, this.Font, Brushes.Black, new RectangleF(item.Value.X + 2, item.Value.Y, item.Value.Width - 2, item.Value.Height), near);
                    }
                }
                for (int d = 0; d <= this.visibleDays; d++)
                {
                    float x = CaptionWidth + d * dayWidth;
                    g.DrawLine(SystemPens.ControlDark, x, 0, x, bottom);
                }
                g.FillRectangle(SystemBrushes.Control, 0, 0, this.ClientSize.Width, HeaderHeight);
                for (int d = 0; d < this.visibleDays; d++)
                {
                    g.DrawString(this.start.AddDays(d).ToString("M-d ddd"), this.Font, SystemBrushes.ControlText,
                        new RectangleF(CaptionWidth + d * dayWidth, 0, dayWidth, HeaderHeight), center);
                    g.DrawLine(SystemPens.ControlDark, CaptionWidth + d * dayWidth, 0, CaptionWidth + d * dayWidth, HeaderHeight);
                }
                g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, this.ClientSize.Width, HeaderHeight - 1);
            }
        }

        private Row RowAt(int y)
        {
            foreach (Row row in this.BuildRows())
                if (y >= row.Top && y < row.Top + row.Height) return row;
            return null;
        }

        private DateTime DayAt(int x)
        {
            int d = (int)Math.Floor((x - CaptionWidth) / this.DayWidth);
            return this.start.AddDays(Math.Max(0, Math.Min(this.visibleDays - 1, d)));
        }

        // A left or right click selects the resource, the day and the appointment under the mouse.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.Focus();
            Row row = e.Y >= HeaderHeight ? this.RowAt(e.Y) : null;
            if (row != null && e.X >= CaptionWidth)
            {
                DateTime day = this.DayAt(e.X);
                this.selectedResource = row.Resource;
                this.selectedInterval = new TimeInterval(day, day.AddDays(1));
                this.selectedAppointments.Clear();
                foreach (KeyValuePair<Appointment, Rectangle> item in row.Items)
                    if (item.Value.Contains(e.Location)) this.selectedAppointments.Add(item.Key);
                // At most one appointment stays selected per click, whereas DevExpress can add
                // more appointments to the selection with Ctrl.
                if (this.selectedAppointments.Count > 1) this.selectedAppointments.RemoveRange(1, this.selectedAppointments.Count - 1);
                // A drag starts only from a free cell and widens the selected days, so pressing on
                // an appointment neither moves nor resizes it as it would in DevExpress.
                this.dragAnchor = e.Button == MouseButtons.Left && this.selectedAppointments.Count == 0 ? day : (DateTime?)null;
                this.Invalidate();
            }
            base.OnMouseDown(e);
        }

        // Dragging over free cells extends the selected interval within the row.
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.dragAnchor.HasValue && e.Button == MouseButtons.Left)
            {
                DateTime day = this.DayAt(e.X), anchor = this.dragAnchor.Value;
                this.selectedInterval = day < anchor ? new TimeInterval(day, anchor.AddDays(1)) : new TimeInterval(anchor, day.AddDays(1));
                this.Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.dragAnchor = null;
            base.OnMouseUp(e);
        }
    }
}
