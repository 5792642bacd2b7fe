// Stand-in for DevExpress: the bar manager builds its bars as a MenuStrip, ToolStrips and a StatusStrip in the
// form's bar dock controls, its popup menus as ContextMenuStrips, and routes every item click to ItemClick.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    [Flags]
    public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public class BarManager : Component, ISupportInitialize
    {
        private Control form;

        public BarManager()
        {
            this.Bars = new Bars();
            this.Items = new BarItems(this);
            this.DockControls = new BarDockControls();
        }

        public BarManager(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public Bars Bars { get; private set; }
        public BarItems Items { get; private set; }
        public BarDockControls DockControls { get; private set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public ImageCollection Images { get; set; }
        public BarAndDockingController Controller { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// AllowCustomization, AllowMoveBarOnToolbar, AllowQuickCustomization,
        /// AllowShowToolbarsPopup and ShowFullMenus are only stored here and change nothing, while
        /// DevExpress uses them to switch the customization window, bar moving, the
        /// quick-customization button, the toolbars popup and partial menus on or off.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool ShowFullMenus { get; set; }

        /// <summary>The form the bars belong to; item shortcuts work anywhere in it.</summary>
        public Control Form
        {
            get { return this.form; }
            set
            {
                this.form = value;
                Form f = value as Form;
                if (f == null) return;
                f.KeyPreview = true;
                f.KeyDown += this.OnFormKeyDown;
            }
        }

        /// <summary>Raised after the item's own ItemClick for every item of this manager.</summary>
        public event ItemClickEventHandler ItemClick;

        public void BeginInit() { }

        /// <summary>Builds the bars once the designer has set everything.</summary>
        public void EndInit()
        {
            foreach (Bar bar in this.Bars) this.BuildBar(bar);
        }

        /// <summary>A right click on <paramref name="control"/> shows <paramref name="menu"/>.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            control.MouseUp += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right) menu.ShowPopup(control.PointToScreen(e.Location));
            };
        }

        internal void RaiseItemClick(ItemClickEventArgs e)
        {
            if (this.ItemClick != null) this.ItemClick(this, e);
        }

        private void BuildBar(Bar bar)
        {
            ToolStrip strip;
            BarPlace place = BarPlace.ToolBar;
            if (bar == this.MainMenu)
            {
                strip = new MenuStrip();
                place = BarPlace.Menu;
            }
            else if (bar == this.StatusBar)
            {
                // Of OptionsBar only DrawSizeGrip is read, and only for the status bar, so
                // MultiLine, UseWholeRow and the other options do nothing here, unlike DevExpress;
                // BarItemVertIndent and BarItemHorzIndent are ignored as well.
                strip = new StatusStrip { SizingGrip = bar.OptionsBar.DrawSizeGrip };
                place = BarPlace.Status;
            }
            else strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            strip.Text = bar.Text;
            strip.Tag = bar;
            // Every dock style but Bottom, Left and Right included, puts the strip at the top, and
            // DockRow, DockCol and CanDockStyle are ignored, whereas DevExpress docks a Left or
            // Right bar at that edge of the form.
            strip.Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
            BarLinks.Build(strip.Items, bar.GetLinks(this), place);
            bar.Strip = strip;
            int tallest = 0;
            foreach (ToolStripItem item in strip.Items) if (!item.AutoSize) tallest = Math.Max(tallest, item.Height);
            if (tallest > 0)
            {
                strip.AutoSize = false;
                strip.Height = tallest + 4;
            }
            if (strip is MenuStrip)
            {
                foreach (ToolStripItem top in strip.Items)
                {
                    BarSubItem sub = ((BarItemLink)top.Tag).Item as BarSubItem;
                    if (sub != null && sub.HasMdiList) ((MenuStrip)strip).MdiWindowListItem = (ToolStripMenuItem)top;
                }
                Form f = this.form as Form;
                if (f != null) f.MainMenuStrip = (MenuStrip)strip;
            }
            BarDockControl dock = this.DockControls.Find(strip.Dock);
            Control host = dock ?? this.form;
            if (host == null) return;
            host.Controls.Add(strip);
            strip.BringToFront();
            if (dock != null) dock.FitStrips();
        }

        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            foreach (BarItem item in this.Items)
            {
                if (item.ItemShortcut == null || item.ItemShortcut.Key != e.KeyData || item.ItemShortcut.Key == Keys.None) continue;
                if (!item.Enabled || item.Visibility == BarItemVisibility.Never) continue;
                e.Handled = true;
                e.SuppressKeyPress = true;
                item.PerformClick(item.Links.Count > 0 ? item.Links[0] : null);
                return;
            }
        }
    }

    public class Bars : ChangeCollection<Bar>
    {
    }

    public class BarItems : ChangeCollection<BarItem>
    {
        private readonly BarManager manager;

        internal BarItems(BarManager manager) { this.manager = manager; }

        protected override void InsertItem(int index, BarItem item)
        {
            item.Manager = this.manager;
            base.InsertItem(index, item);
        }
    }

    public class BarDockControls : ChangeCollection<BarDockControl>
    {
        internal BarDockControl Find(DockStyle dock)
        {
            foreach (BarDockControl c in this)
                if (c.Dock == dock) return c;
            return null;
        }
    }

    /// <summary>A strip of the form's edge that holds the bars docked there.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            this.Size = Size.Empty;
        }

        /// <summary>Makes the control as high as its strips.</summary>
        internal void FitStrips()
        {
            int height = 0;
            foreach (Control c in this.Controls) if (((Bar)c.Tag).Visible) height += c.AutoSize ? c.PreferredSize.Height : c.Height;
            this.Height = height;
        }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }

        public BarAndDockingController(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Bar
    {
        private List<BarItemLink> links = new List<BarItemLink>();
        private bool visible = true;

        public Bar()
        {
            this.OptionsBar = new OptionsBar();
            this.LinksPersistInfo = new LinksInfo(delegate { this.links = this.LinksPersistInfo.CreateLinks(this.links, null); });
        }

        public string BarName { get; set; }
        public string Text { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public int BarItemVertIndent { get; set; }
        public int BarItemHorzIndent { get; set; }
        public OptionsBar OptionsBar { get; private set; }
        public LinksInfo LinksPersistInfo { get; private set; }

        public bool Visible
        {
            get { return this.visible; }
            set
            {
                this.visible = value;
                if (this.Strip == null) return;
                this.Strip.Visible = value;
                BarDockControl dock = this.Strip.Parent as BarDockControl;
                if (dock != null) dock.FitStrips();
            }
        }

        internal ToolStrip Strip { get; set; }

        /// <summary>The bar's links, now belonging to <paramref name="manager"/>.</summary>
        internal List<BarItemLink> GetLinks(BarManager manager)
        {
            foreach (BarItemLink link in this.links) link.Manager = manager;
            return this.links;
        }
    }

    public class OptionsBar
    {
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        private List<BarItemLink> links = new List<BarItemLink>();
        private ContextMenuStrip menu;

        public PopupMenu() { this.LinksPersistInfo = new LinksInfo(this.SetLinks); }

        public PopupMenu(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            this.GetMenu().Show(screenPoint);
        }

        /// <summary>The ContextMenuStrip showing the links, built when first needed.</summary>
        internal ContextMenuStrip GetMenu()
        {
            if (this.menu != null) return this.menu;
            this.menu = new ContextMenuStrip();
            foreach (BarItemLink link in this.links) link.Manager = link.Manager ?? this.Manager;
            BarLinks.Build(this.menu.Items, this.links, BarPlace.Menu);
            return this.menu;
        }

        private void SetLinks()
        {
            this.links = this.LinksPersistInfo.CreateLinks(this.links, this.Manager);
            this.menu = null;
        }
    }
}
