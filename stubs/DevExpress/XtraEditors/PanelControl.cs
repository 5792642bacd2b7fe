// Stand-in for DevExpress: panels on Panel: a light border, appearance colours, and GroupControl's caption bar.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Paints an optional gradient and a one-pixel border from Appearance with system colours as
    /// fallback, and DisplayRectangle insets children by 2 pixels plus any caption; LookAndFeel is
    /// created but never read, so no DevExpress skin is applied.
    /// </summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.Appearance = new AppearanceObject();
            this.LookAndFeel = new UserLookAndFeel();
            this.Appearance.Changed += delegate
            {
                if (this.Appearance.Options.UseBackColor) this.BackColor = this.Appearance.BackColor;
                this.Invalidate();
            };
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return this.borderStyle; }
            set { this.borderStyle = value; this.PerformLayout(); this.Invalidate(); }
        }

        /// <summary>The client area less the border and the caption.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int b = this.borderStyle == BorderStyles.NoBorder ? 0 : 2, top = this.CaptionHeight;
                return new Rectangle(r.X + b, r.Y + b + top, r.Width - 2 * b, r.Height - 2 * b - top);
            }
        }

        protected virtual int CaptionHeight { get { return 0; } }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            AppearanceObject a = this.Appearance;
            if (a.Options.UseBackColor && !a.BackColor2.IsEmpty && this.Width > 0 && this.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(this.ClientRectangle, a.BackColor, a.BackColor2, a.GradientMode))
                    e.Graphics.FillRectangle(brush, this.ClientRectangle);
            }
            else base.OnPaintBackground(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.borderStyle != BorderStyles.NoBorder)
            {
                Color border = this.Appearance.Options.UseBorderColor ? this.Appearance.BorderColor : SystemColors.ControlDark;
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, border, ButtonBorderStyle.Solid);
            }
            base.OnPaint(e);
        }
    }

    public class GroupControl : PanelControl
    {
        private bool showCaption = true;

        public GroupControl()
        {
            this.AppearanceCaption = new AppearanceObject();
            this.AppearanceCaption.Changed += delegate { this.PerformLayout(); this.Invalidate(); };
        }

        public AppearanceObject AppearanceCaption { get; private set; }
        /// <summary>
        /// CaptionLocation is stored but never read, so the caption bar is always painted across
        /// the top, unlike DevExpress, where the caption can sit on another side.
        /// </summary>
        public Locations CaptionLocation { get; set; }

        public bool ShowCaption
        {
            get { return this.showCaption; }
            set { this.showCaption = value; this.PerformLayout(); this.Invalidate(); }
        }

        protected override int CaptionHeight
        {
            get { return this.showCaption ? this.AppearanceCaption.Font.Height + 8 : 0; }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.showCaption) return;
            Rectangle bar = new Rectangle(0, 0, this.Width, this.CaptionHeight);
            using (LinearGradientBrush brush = new LinearGradientBrush(bar, SystemColors.ControlLightLight, SystemColors.Control, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, bar);
            ControlPaint.DrawBorder(e.Graphics, bar, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            Rectangle text = new Rectangle(6, 0, this.Width - 12, bar.Height);
            TextRenderer.DrawText(e.Graphics, this.Text, this.AppearanceCaption.Font, text, SystemColors.ControlText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }
}
