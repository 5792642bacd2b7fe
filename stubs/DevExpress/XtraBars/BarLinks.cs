// Stand-in for DevExpress: links (an item's place in a bar, sub-menu or popup menu) and their persisted form.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            this.Item = item;
            this.BeginGroup = beginGroup;
            this.Visible = true;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle)
            : this(userDefine, item, "", false, true, true, 0, null, paintStyle)
        {
        }

        /// <summary>
        /// width, mostRecentlyUsed and keyTip are ignored here, whereas DevExpress applies the
        /// link's width when userDefine includes Width.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible,
            bool mostRecentlyUsed, int width, string keyTip, BarItemPaintStyle paintStyle) : this(item, beginGroup)
        {
            this.Visible = visible;
            if ((userDefine & BarLinkUserDefines.Caption) != 0) this.Caption = caption;
            if ((userDefine & BarLinkUserDefines.PaintStyle) != 0) this.PaintStyle = paintStyle;
        }

        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
        public bool Visible { get; private set; }

        /// <summary>The link's own caption, or null for the item's.</summary>
        public string Caption { get; private set; }
        public BarItemPaintStyle PaintStyle { get; private set; }
    }

    public class BarItemLink
    {
        private readonly LinkPersistInfo info;

        internal BarItemLink(LinkPersistInfo info, BarManager manager)
        {
            this.info = info;
            this.Manager = manager;
        }

        public BarItem Item { get { return this.info.Item; } }
        public bool BeginGroup { get { return this.info.BeginGroup; } }
        public bool Visible { get { return this.info.Visible; } }
        public string Caption { get { return this.info.Caption ?? this.info.Item.Caption; } }
        public BarItemPaintStyle PaintStyle { get { return this.info.PaintStyle; } }

        /// <summary>The manager of the bar or menu holding the link.</summary>
        internal BarManager Manager { get; set; }

        internal BarPlace Place { get; set; }
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
    }

    public class LinksInfo : ChangeCollection<LinkPersistInfo>
    {
        internal LinksInfo(Action changed) { this.Changed = changed; }

        /// <summary>Replaces <paramref name="old"/> links with one link per entry, registered with their items.</summary>
        internal List<BarItemLink> CreateLinks(List<BarItemLink> old, BarManager manager)
        {
            foreach (BarItemLink link in old) link.Item.Links.Remove(link);
            List<BarItemLink> links = new List<BarItemLink>();
            foreach (LinkPersistInfo info in this)
            {
                if (info.Item == null) continue;
                BarItemLink link = new BarItemLink(info, manager);
                info.Item.Links.Add(link);
                links.Add(link);
            }
            return links;
        }
    }

    internal static class BarLinks
    {
        /// <summary>Adds a ToolStripItem for each link to <paramref name="target"/>, a separator before each group.</summary>
        public static void Build(ToolStripItemCollection target, IEnumerable<BarItemLink> links, BarPlace place)
        {
            foreach (BarItemLink link in links)
            {
                link.Place = place;
                if (link.Manager == null) link.Manager = link.Item.Manager;
                ToolStripItem view = link.Item.AddView(link, place);
                if (view == null) continue;
                if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                target.Add(view);
            }
        }
    }
}
