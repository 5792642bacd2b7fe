// Stand-in for DevExpress: bar items; each place an item is linked to becomes a ToolStripItem kept in step with it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public enum BarStaticItemSize { None, Content, Spring }

    [Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, Glyph = 4, Width = 8 }

    /// <summary>Where a link is shown: in a menu, on a tool bar or on the status bar.</summary>
    internal enum BarPlace { Menu, ToolBar, Status }

    public class BarShortcut
    {
        public BarShortcut(Keys key) { this.Key = key; }

        public Keys Key { get; private set; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            this.Item = item;
            this.Link = link;
        }

        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        private string caption = "";
        private Image glyph;
        private int imageIndex = -1;
        private string hint = "";
        private bool enabled = true;
        private BarItemVisibility visibility;
        private readonly List<ToolStripItem> views = new List<ToolStripItem>();
        private static readonly MethodInfo CloseToolTip = typeof(ToolStrip).GetMethod("CloseToolTip", BindingFlags.Instance | BindingFlags.NonPublic);

        public BarItem()
        {
            this.Name = "";
            this.Links = new BarItemLinkCollection();
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public int Id { get; set; }
        public BarShortcut ItemShortcut { get; set; }
        public BarItemLinkCollection Links { get; private set; }

        /// <summary>The manager whose Items hold this item.</summary>
        public BarManager Manager { get; internal set; }

        public event ItemClickEventHandler ItemClick;

        public string Caption { get { return this.caption; } set { this.caption = value ?? ""; this.UpdateViews(); } }
        public Image Glyph { get { return this.glyph; } set { this.glyph = value; this.UpdateViews(); } }
        public int ImageIndex { get { return this.imageIndex; } set { this.imageIndex = value; this.UpdateViews(); } }
        public string Hint { get { return this.hint; } set { this.hint = value ?? ""; this.UpdateViews(); } }
        public bool Enabled { get { return this.enabled; } set { this.enabled = value; this.UpdateViews(); } }
        public BarItemVisibility Visibility { get { return this.visibility; } set { this.visibility = value; this.UpdateViews(); } }

        /// <summary>A click on a link: a check button toggles Down, then the item's ItemClick, then the manager's.</summary>
        internal void PerformClick(BarItemLink link)
        {
            if (!this.enabled) return;
            BarButtonItem button = this as BarButtonItem;
            // CheckDropDown buttons are not toggled here, although DevExpress toggles Down for
            // them as it does for Check buttons.
            if (button != null && button.ButtonStyle == BarButtonStyle.Check) button.Down = !button.Down;
            ItemClickEventArgs args = new ItemClickEventArgs(this, link);
            if (this.ItemClick != null) this.ItemClick(this, args);
            BarManager manager = this.Manager ?? (link != null ? link.Manager : null);
            if (manager != null) manager.RaiseItemClick(args);
        }

        /// <summary>The ToolStripItem showing <paramref name="link"/>; null shows nothing.</summary>
        internal virtual ToolStripItem CreateView(BarItemLink link, BarPlace place)
        {
            ToolStripItem view = place == BarPlace.Menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += delegate { this.PerformClick(link); };
            return view;
        }

        internal ToolStripItem AddView(BarItemLink link, BarPlace place)
        {
            ToolStripItem view = this.CreateView(link, place);
            if (view == null) return null;
            view.Tag = link;
            // The bars' own 8.25pt default font, not Mono's larger menu font.
            view.Font = Control.DefaultFont;
            // Mono's ToolStrip hides an item's hint only when the mouse leaves the strip: a click or a drop-down hides it.
            view.MouseDown += delegate { if (view.Owner != null && CloseToolTip != null) CloseToolTip.Invoke(view.Owner, new object[] { view }); };
            this.views.Add(view);
            view.Disposed += delegate { this.views.Remove(view); };
            this.UpdateView(view, link, place);
            return view;
        }

        protected void UpdateViews()
        {
            foreach (ToolStripItem view in this.views.ToArray())
            {
                BarItemLink link = (BarItemLink)view.Tag;
                this.UpdateView(view, link, link.Place);
            }
        }

        internal virtual void UpdateView(ToolStripItem view, BarItemLink link, BarPlace place)
        {
            view.Text = link.Caption;
            view.ToolTipText = this.hint;
            view.Enabled = this.enabled;
            // Only Never hides the view here; DevExpress also hides OnlyInCustomizing items
            // outside customization and OnlyInRuntime items while customizing.
            view.Available = this.visibility != BarItemVisibility.Never && link.Visible;
            Image image = this.glyph;
            BarManager manager = this.Manager ?? link.Manager;
            if (image == null && manager != null && manager.Images != null && this.imageIndex >= 0 && this.imageIndex < manager.Images.Images.Count)
                image = manager.Images.Images[this.imageIndex];
            view.Image = image;
            BarItemPaintStyle style = link.PaintStyle;
            if (place == BarPlace.ToolBar)
                view.DisplayStyle = style == BarItemPaintStyle.CaptionGlyph || image == null ? (image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText)
                    : style == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
            ToolStripMenuItem menuItem = view as ToolStripMenuItem;
            if (menuItem != null && this.ItemShortcut != null && this.ItemShortcut.Key != Keys.None)
                menuItem.ShortcutKeyDisplayString = new KeysConverter().ConvertToString(this.ItemShortcut.Key);
        }
    }

    public class BarButtonItem : BarItem
    {
        private bool down;

        public BarButtonStyle ButtonStyle { get; set; }

        /// <summary>Opened by the arrow of a DropDown button.</summary>
        public PopupMenu DropDownControl { get; set; }

        /// <summary>Whether a Check button is pressed; setting it raises no ItemClick.</summary>
        public bool Down
        {
            get { return this.down; }
            // No DownChanged event is raised here, unlike the DevExpress BarButtonItem, which
            // raises DownChanged when Down changes.
            set { this.down = value; this.UpdateViews(); }
        }

        internal override ToolStripItem CreateView(BarItemLink link, BarPlace place)
        {
            // A CheckDropDown button gets a plain button here, without the drop-down arrow that
            // DevExpress gives it.
            if (place == BarPlace.Menu || this.ButtonStyle != BarButtonStyle.DropDown || this.DropDownControl == null) return base.CreateView(link, place);
            ToolStripSplitButton split = new ToolStripSplitButton();
            split.ButtonClick += delegate { this.PerformClick(link); };
            split.DropDownOpening += delegate { split.DropDown = this.DropDownControl.GetMenu(); };
            split.DropDown = new ContextMenuStrip();
            return split;
        }

        internal override void UpdateView(ToolStripItem view, BarItemLink link, BarPlace place)
        {
            base.UpdateView(view, link, place);
            if (view is ToolStripMenuItem) ((ToolStripMenuItem)view).Checked = this.down;
            if (view is ToolStripButton) ((ToolStripButton)view).Checked = this.down;
        }
    }

    /// <summary>A large button: its glyph unscaled above the caption, drawn here (Mono's ToolStrip lays out no image above text).</summary>
    public class BarLargeButtonItem : BarButtonItem
    {
        private static readonly MethodInfo ItemMouseLeave = typeof(ToolStripItem).GetMethod("OnMouseLeave", BindingFlags.Instance | BindingFlags.NonPublic);

        // Mono paints a button's hot and pressed background after its Paint event: the glyph and caption go on that background.
        static BarLargeButtonItem()
        {
            ToolStripManager.Renderer.RenderButtonBackground += PaintOnBackground;
            ToolStripManager.Renderer.RenderSplitButtonBackground += PaintOnBackground;
        }

        internal override ToolStripItem CreateView(BarItemLink link, BarPlace place)
        {
            ToolStripItem view = base.CreateView(link, place);
            // Mono's renderer draws no background for a disabled button, and raises no event for it.
            if (view is ToolStripButton) view.Paint += delegate(object sender, PaintEventArgs e) { if (!view.Enabled) PaintLarge(view, e.Graphics); };
            return view;
        }

        internal override void UpdateView(ToolStripItem view, BarItemLink link, BarPlace place)
        {
            // Mono's ToolStrip gives a disabled item no MouseUp or MouseLeave: its highlight and press end as it is disabled.
            if (place != BarPlace.Menu && !this.Enabled && view.Enabled && (view.Selected || view.Pressed)) ItemMouseLeave.Invoke(view, new object[] { EventArgs.Empty });
            base.UpdateView(view, link, place);
            if (place == BarPlace.Menu) return;
            view.DisplayStyle = ToolStripItemDisplayStyle.None;
            view.AutoSize = false;
            Size text = TextRenderer.MeasureText(link.Caption, view.Font), image = view.Image != null ? view.Image.Size : Size.Empty;
            view.Size = new Size(Math.Max(text.Width, image.Width) + 8 + (view is ToolStripSplitButton ? ((ToolStripSplitButton)view).DropDownButtonWidth : 0), image.Height + text.Height + 6);
        }

        private static void PaintOnBackground(object sender, ToolStripItemRenderEventArgs e)
        {
            BarItemLink link = e.Item.Tag as BarItemLink;
            if (link != null && link.Item is BarLargeButtonItem) PaintLarge(e.Item, e.Graphics);
        }

        /// <summary>
        /// Draws the item's Glyph or ImageIndex image; the DevExpress BarLargeButtonItem draws
        /// LargeGlyph or LargeImageIndex, which this stub lacks.
        /// </summary>
        private static void PaintLarge(ToolStripItem item, Graphics graphics)
        {
            Rectangle r = new Rectangle(0, 0, item.Width - (item is ToolStripSplitButton ? ((ToolStripSplitButton)item).DropDownButtonWidth : 0), item.Height);
            int y = r.Y + 2;
            if (item.Image != null)
            {
                Rectangle image = new Rectangle(r.X + (r.Width - item.Image.Width) / 2, y, item.Image.Width, item.Image.Height);
                if (item.Enabled) graphics.DrawImage(item.Image, image);
                else ControlPaint.DrawImageDisabled(graphics, item.Image, image.X, image.Y, Color.Transparent);
                y = image.Bottom + 2;
            }
            TextRenderer.DrawText(graphics, item.Text, item.Font, new Rectangle(r.X, y, r.Width, r.Bottom - y),
                item.Enabled ? item.ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top);
        }
    }

    public class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            this.LinksPersistInfo = new LinksInfo(this.SetLinks);
        }

        public LinksInfo LinksPersistInfo { get; private set; }

        /// <summary>Raised when the sub-menu opens.</summary>
        public event EventHandler Popup;

        private List<BarItemLink> links = new List<BarItemLink>();

        /// <summary>Whether the sub-menu lists the MDI child windows.</summary>
        internal bool HasMdiList { get { return this.links.Exists(l => l.Item is BarMdiChildrenListItem); } }

        private void SetLinks() { this.links = this.LinksPersistInfo.CreateLinks(this.links, this.Manager); }

        internal override ToolStripItem CreateView(BarItemLink link, BarPlace place)
        {
            ToolStripDropDownItem view = place == BarPlace.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            BarLinks.Build(view.DropDownItems, this.links, BarPlace.Menu);
            view.DropDownOpening += delegate { if (this.Popup != null) this.Popup(this, EventArgs.Empty); };
            return view;
        }
    }

    public class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; }
        public int Width { get; set; }
        public int LeftIndent { get; set; }
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateView(BarItemLink link, BarPlace place)
        {
            ToolStripLabel label = place == BarPlace.Status ? new ToolStripStatusLabel() : new ToolStripLabel();
            // Spring is not applied here, so the label keeps its size, while in DevExpress a
            // Spring item stretches over the bar's free width.
            if (this.AutoSize == BarStaticItemSize.None && this.Width > 0)
            {
                label.AutoSize = false;
                label.Width = this.Width;
            }
            label.Margin = new Padding(this.LeftIndent + 2, label.Margin.Top, label.Margin.Right, label.Margin.Bottom);
            label.TextAlign = this.TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : this.TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            return label;
        }

        /// <summary>A fixed width makes room for its text: Mono's substitute for Tahoma is wider.</summary>
        internal override void UpdateView(ToolStripItem view, BarItemLink link, BarPlace place)
        {
            base.UpdateView(view, link, place);
            if (!view.AutoSize) view.Width = Math.Max(this.Width, TextRenderer.MeasureText(view.Text, view.Font).Width + view.Padding.Horizontal);
        }
    }

    /// <summary>The list of open MDI child windows, appended by WinForms to the menu holding this item.</summary>
    public class BarMdiChildrenListItem : BarItem
    {
        internal override ToolStripItem CreateView(BarItemLink link, BarPlace place)
        {
            return null;
        }
    }
}
