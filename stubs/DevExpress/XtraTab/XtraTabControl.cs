// Stand-in for DevExpress: tab pages on a TabControl held in a Control, so other controls may sit over the header strip.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public enum TabOrientation { Default, Horizontal, Vertical }

    public class XtraTabControl : Control, ISupportInitialize
    {
        private readonly TabControl tabs = new TabControl();
        private XtraTabPage current, pending;
        private TabHeaderLocation headerLocation;
        private DefaultBoolean showTabHeader = DefaultBoolean.Default;
        private ImageCollection images;

        public XtraTabControl()
        {
            this.TabPages = new XtraTabPageCollection(this, this.tabs);
            this.AppearancePage = new PageAppearance();
            // The look and feel is stored but never read in this stub, so the headers are always
            // drawn the same way; in DevExpress, LookAndFeel picks the skin or style the control
            // is painted with.
            this.LookAndFeel = new UserLookAndFeel();
            this.tabs.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabs.DrawItem += this.DrawHeader;
            this.tabs.Selecting += this.OnSelecting;
            this.tabs.SelectedIndexChanged += delegate { this.OnPageSelected(); };
            this.tabs.Layout += delegate { this.LayoutTabs(); };
            this.Controls.Add(this.tabs);
            this.Size = new Size(300, 200);
        }

        public XtraTabPageCollection TabPages { get; private set; }
        public PageAppearance AppearancePage { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        /// <summary>
        /// This stub stores the orientation but never reads it, so header text is always drawn
        /// flat; in DevExpress, HeaderOrientation sets whether header text runs horizontally or
        /// vertically.
        /// </summary>
        public TabOrientation HeaderOrientation { get; set; }

        public event TabPageChangingEventHandler SelectedPageChanging;
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return this.tabs.SelectedTab as XtraTabPage; }
            set
            {
                if (this.tabs.TabPages.Contains(value)) this.tabs.SelectedTab = value;
                else this.pending = value;
            }
        }

        public TabHeaderLocation HeaderLocation
        {
            get { return this.headerLocation; }
            set
            {
                this.headerLocation = value;
                this.tabs.Multiline = value == TabHeaderLocation.Left || value == TabHeaderLocation.Right;
                this.tabs.Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left
                    : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top;
                this.UpdateHeaderSize();
            }
        }

        /// <summary>False hides the header strip: only the selected page shows.</summary>
        public DefaultBoolean ShowTabHeader
        {
            get { return this.showTabHeader; }
            set { this.showTabHeader = value; this.PerformLayout(); }
        }

        /// <summary>Header images, by each page's ImageIndex.</summary>
        public ImageCollection Images
        {
            get { return this.images; }
            set { this.images = value; this.UpdateHeaderSize(); }
        }

        /// <summary>
        /// This stub gives BeginInit an empty body, so changes made before EndInit take effect at
        /// once; the DevExpress control holds back its updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { this.UpdateHeaderSize(); }

        internal void OnPagesAdded()
        {
            if (this.pending != null && this.tabs.TabPages.Contains(this.pending))
            {
                this.tabs.SelectedTab = this.pending;
                this.pending = null;
            }
            this.current = this.SelectedTabPage;
            this.UpdateHeaderSize();
        }

        internal void RedrawHeaders() { this.tabs.Invalidate(); }

        /// <summary>A control other than the tab strip is put in front of it (a check box over the headers).</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != this.tabs) e.Control.BringToFront();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.LayoutTabs();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.LayoutTabs();
        }

        /// <summary>The tab strip fills the control; without headers the header strip lies outside it.</summary>
        private void LayoutTabs()
        {
            Rectangle r = this.ClientRectangle;
            if (this.showTabHeader == DefaultBoolean.False)
            {
                Rectangle page = this.tabs.DisplayRectangle;
                int right = this.tabs.Width - page.Right, bottom = this.tabs.Height - page.Bottom;
                r = new Rectangle(-page.X, -page.Y, r.Width + page.X + right, r.Height + page.Y + bottom);
            }
            if (this.tabs.Bounds != r) this.tabs.Bounds = r;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.UpdateHeaderSize();
        }

        private void OnSelecting(object sender, TabControlCancelEventArgs e)
        {
            XtraTabPage page = e.TabPage as XtraTabPage;
            if (this.current == null || page == null || page == this.current || this.SelectedPageChanging == null) return;
            TabPageChangingEventArgs args = new TabPageChangingEventArgs(this.current, page);
            this.SelectedPageChanging(this, args);
            e.Cancel = args.Cancel;
        }

        private void OnPageSelected()
        {
            XtraTabPage prev = this.current;
            this.current = this.SelectedTabPage;
            if (prev != this.current && this.SelectedPageChanged != null) this.SelectedPageChanged(this, new TabPageChangedEventArgs(prev, this.current));
            this.tabs.Invalidate();
        }

        private Font HeaderFont(bool active)
        {
            AppearanceObject a = active && this.AppearancePage.HeaderActive.Options.UseFont ? this.AppearancePage.HeaderActive : this.AppearancePage.Header;
            return a.Options.UseFont ? a.Font : this.Font;
        }

        private Size ImageSize { get { return this.images != null ? this.images.ImageSize : Size.Empty; } }

        /// <summary>Sizes the headers for their text and image; side headers are laid flat, one above the other.</summary>
        private void UpdateHeaderSize()
        {
            int text = 0, height = Math.Max(this.HeaderFont(true).Height, this.ImageSize.Height) + 8;
            foreach (TabPage page in this.tabs.TabPages)
                text = Math.Max(text, Math.Max(TextRenderer.MeasureText(page.Text, this.HeaderFont(true)).Width, TextRenderer.MeasureText(page.Text, this.HeaderFont(false)).Width));
            int width = text + this.ImageSize.Width + 16;
            if (this.tabs.Alignment == TabAlignment.Left || this.tabs.Alignment == TabAlignment.Right)
            {
                this.tabs.SizeMode = TabSizeMode.Fixed;
                this.tabs.ItemSize = new Size(height, width);
            }
            else
            {
                this.tabs.SizeMode = TabSizeMode.Normal;
                this.tabs.Padding = new Point((this.ImageSize.Width + 12) / 2, 3);
                this.tabs.ItemSize = new Size(0, height);
            }
            this.PerformLayout();
            this.tabs.Invalidate();
        }

        private void DrawHeader(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= this.tabs.TabPages.Count) return;
            TabPage page = this.tabs.TabPages[e.Index];
            bool active = e.Index == this.tabs.SelectedIndex;
            Rectangle r = e.Bounds;
            Image image = this.images != null && page.ImageIndex >= 0 && page.ImageIndex < this.images.Images.Count ? this.images.Images[page.ImageIndex] : null;
            int x = r.X + 4;
            if (image != null)
            {
                e.Graphics.DrawImage(image, x, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
                x += image.Width + 2;
            }
            // Inactive headers always use the control's ForeColor, and no appearance back colour
            // is used, so AppearancePage.Header.ForeColor has no effect here; DevExpress applies
            // the Header appearance colours when their Use options are set.
            Color color = active && this.AppearancePage.HeaderActive.Options.UseForeColor ? this.AppearancePage.HeaderActive.ForeColor : this.ForeColor;
            TextRenderer.DrawText(e.Graphics, page.Text, this.HeaderFont(active), new Rectangle(x, r.Y, r.Right - x, r.Height), color,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            this.UseVisualStyleBackColor = false;
            this.BackColor = SystemColors.Control;
        }

        /// <summary>The header image in the tab control's Images.</summary>
        public new int ImageIndex
        {
            get { return base.ImageIndex; }
            set
            {
                base.ImageIndex = value;
                XtraTabControl owner = this.Parent == null ? null : this.Parent.Parent as XtraTabControl;
                if (owner != null) owner.RedrawHeaders();
            }
        }
    }

    public class XtraTabPageCollection
    {
        private readonly XtraTabControl owner;
        private readonly TabControl tabs;

        internal XtraTabPageCollection(XtraTabControl owner, TabControl tabs)
        {
            this.owner = owner;
            this.tabs = tabs;
        }

        public int Count { get { return this.tabs.TabPages.Count; } }

        public XtraTabPage this[int index] { get { return (XtraTabPage)this.tabs.TabPages[index]; } }

        public void Add(XtraTabPage page) { this.AddRange(new XtraTabPage[] { page }); }

        public void AddRange(XtraTabPage[] pages)
        {
            this.tabs.TabPages.AddRange(pages);
            this.owner.OnPagesAdded();
        }
    }

    public class PageAppearance
    {
        public PageAppearance()
        {
            this.Header = new AppearanceObject();
            this.HeaderActive = new AppearanceObject();
        }

        public AppearanceObject Header { get; private set; }
        public AppearanceObject HeaderActive { get; private set; }
    }

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            this.PrevPage = prevPage;
            this.Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            this.PrevPage = prevPage;
            this.Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
}
