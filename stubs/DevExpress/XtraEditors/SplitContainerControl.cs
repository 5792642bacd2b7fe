// Stand-in for DevExpress: two panels with a splitter, a SplitContainer inside; SplitterPosition is Panel1's size.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Wraps a WinForms SplitContainer and re-applies the stored SplitterPosition on each layout,
    /// clamped so both panels keep their MinSize; a position set while the control is too small is
    /// kept and applied once it is large enough.
    /// </summary>
    public class SplitContainerControl : Panel, ISupportInitialize
    {
        private readonly SplitContainer split = new SplitContainer();
        private int splitterPosition = 100;
        private bool applying;

        public SplitContainerControl()
        {
            this.Panel1 = new SplitGroupPanel(this, this.split.Panel1);
            this.Panel2 = new SplitGroupPanel(this, this.split.Panel2);
            this.split.Dock = DockStyle.Fill;
            this.split.SplitterMoved += delegate { if (!this.applying) this.splitterPosition = this.split.SplitterDistance; };
            this.Controls.Add(this.split);
            this.Horizontal = true;
        }

        public SplitGroupPanel Panel1 { get; private set; }
        public SplitGroupPanel Panel2 { get; private set; }

        /// <summary>True: Panel1 left of Panel2; false: Panel1 above Panel2.</summary>
        public bool Horizontal
        {
            get { return this.split.Orientation == Orientation.Vertical; }
            set { this.split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; this.ApplyPosition(); }
        }

        public int SplitterPosition
        {
            get { return this.splitterPosition; }
            set { this.splitterPosition = value; this.ApplyPosition(); }
        }

        public void BeginInit() { }
        public void EndInit() { this.ApplyPosition(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.ApplyPosition();
        }

        /// <summary>Sets the splitter and the panels' least sizes once the control is large enough for them.</summary>
        private void ApplyPosition()
        {
            if (this.Panel2 == null) return;
            int length = this.Horizontal ? this.split.Width : this.split.Height;
            int min1 = this.Panel1.MinSize, min2 = this.Panel2.MinSize;
            if (length < min1 + min2 + this.split.SplitterWidth) return;
            int position = System.Math.Max(min1, System.Math.Min(this.splitterPosition, length - this.split.SplitterWidth - min2));
            this.applying = true;
            this.split.Panel1MinSize = 0;
            this.split.Panel2MinSize = 0;
            if (position != this.split.SplitterDistance) this.split.SplitterDistance = position;
            this.split.Panel1MinSize = min1;
            this.split.Panel2MinSize = min2;
            this.applying = false;
        }
    }

    public class SplitGroupPanel : Panel
    {
        private readonly SplitContainerControl owner;
        private int minSize;

        internal SplitGroupPanel(SplitContainerControl owner, SplitterPanel host)
        {
            this.owner = owner;
            this.Dock = DockStyle.Fill;
            host.Controls.Add(this);
        }

        public int MinSize
        {
            get { return this.minSize; }
            set { this.minSize = value; this.owner.PerformLayout(); }
        }
    }
}
