// Stand-in for DevExpress: a label on Label, sized to its text unless AutoSizeMode is None, with an optional line.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Appearance font, colours and horizontal alignment are copied onto the WinForms Label on each
    /// Changed event, and LineVisible paints a line after the text at mid-height; LineLocation is
    /// stored but never read, unlike DevExpress, where it sets the side the line is drawn on.
    /// </summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;
        private bool lineVisible;

        public LabelControl()
        {
            this.AutoSize = true;
            this.Appearance = new AppearanceObject();
            this.LookAndFeel = new UserLookAndFeel();
            this.Appearance.Changed += delegate
            {
                AppearanceObject a = this.Appearance;
                if (a.Options.UseFont) this.Font = a.Font;
                if (a.Options.UseForeColor) this.ForeColor = a.ForeColor;
                if (a.Options.UseBackColor) this.BackColor = a.BackColor;
                StringAlignment h = a.HAlignment;
                this.TextAlign = h == StringAlignment.Center ? ContentAlignment.TopCenter : h == StringAlignment.Far ? ContentAlignment.TopRight : ContentAlignment.TopLeft;
            };
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public LineLocation LineLocation { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return this.autoSizeMode; }
            set { this.autoSizeMode = value; this.AutoSize = value != LabelAutoSizeMode.None; }
        }

        public bool LineVisible
        {
            get { return this.lineVisible; }
            set { this.lineVisible = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!this.lineVisible) return;
            int x = this.Text.Length == 0 ? 0 : TextRenderer.MeasureText(this.Text, this.Font).Width + 2, y = this.Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlDark, x, y, this.Width, y);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, x, y + 1, this.Width, y + 1);
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            this.TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }
}
