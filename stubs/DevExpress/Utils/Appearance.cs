// Stand-in for DevExpress: appearance settings, read by the stand-in controls when they paint.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private Color backColor, backColor2, borderColor, foreColor;
        private Font font;

        public AppearanceObject()
        {
            this.Options = new AppearanceOptions(this);
            this.TextOptions = new TextOptions(this);
        }

        /// <summary>Raised when a setting changes, so the owning control can show it.</summary>
        public event EventHandler Changed;

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        public LinearGradientMode GradientMode { get; set; }

        public Color BackColor { get { return this.backColor; } set { this.backColor = value; this.Options.UseBackColor = true; } }
        public Color BackColor2 { get { return this.backColor2; } set { this.backColor2 = value; this.OnChanged(); } }
        public Color BorderColor { get { return this.borderColor; } set { this.borderColor = value; this.Options.UseBorderColor = true; } }
        public Color ForeColor { get { return this.foreColor; } set { this.foreColor = value; this.Options.UseForeColor = true; } }

        /// <summary>The font set, or the default control font.</summary>
        public Font Font { get { return this.font ?? Control.DefaultFont; } set { this.font = value; this.Options.UseFont = value != null; } }

        /// <summary>The horizontal alignment as a StringAlignment, for drawing text.</summary>
        public StringAlignment HAlignment
        {
            get
            {
                HorzAlignment h = this.Options.UseTextOptions ? this.TextOptions.HAlignment : HorzAlignment.Default;
                return h == HorzAlignment.Center ? StringAlignment.Center : h == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            }
        }

        internal void OnChanged()
        {
            if (this.Changed != null) this.Changed(this, EventArgs.Empty);
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useBackColor, useBorderColor, useFont, useForeColor, useTextOptions;

        internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }

        public bool UseBackColor { get { return this.useBackColor; } set { this.useBackColor = value; this.owner.OnChanged(); } }
        public bool UseBorderColor { get { return this.useBorderColor; } set { this.useBorderColor = value; this.owner.OnChanged(); } }
        public bool UseFont { get { return this.useFont; } set { this.useFont = value; this.owner.OnChanged(); } }
        public bool UseForeColor { get { return this.useForeColor; } set { this.useForeColor = value; this.owner.OnChanged(); } }
        public bool UseTextOptions { get { return this.useTextOptions; } set { this.useTextOptions = value; this.owner.OnChanged(); } }
    }

    /// <summary>
    /// Only HAlignment is kept here; the DevExpress TextOptions also holds VAlignment, WordWrap and
    /// Trimming.
    /// </summary>
    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private HorzAlignment hAlignment;

        internal TextOptions(AppearanceObject owner) { this.owner = owner; }

        public HorzAlignment HAlignment { get { return this.hAlignment; } set { this.hAlignment = value; this.owner.OnChanged(); } }
    }
}
