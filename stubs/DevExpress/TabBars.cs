// Stand-in for the DevExpress library (DevExpress.XtraTab, DevExpress.XtraBars): a TabControl with hideable pages, and bar items shown through context menus.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage previous;

        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public event TabPageChangedEventHandler SelectedPageChanged;

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, page));
            previous = page;
        }
    }

    /// <summary>A tab page; PageVisible = false takes it out of its tab control, true puts it back at the end.</summary>
    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;
        private XtraTabControl hiddenFrom;

        public XtraTabPage() { UseVisualStyleBackColor = true; }

        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                var owner = Parent as XtraTabControl ?? hiddenFrom;
                if (owner == null) return;
                if (value) { owner.TabPages.Add(this); hiddenFrom = null; }
                else { hiddenFrom = owner; owner.TabPages.Remove(this); }
            }
        }
    }
}

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, object link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public object Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public string Caption { get; set; } = "";
        public Image Glyph { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public BarManager Manager { get; set; }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() { if (Enabled) ItemClick?.Invoke(this, new ItemClickEventArgs(this, null)); }
    }

    public class BarButtonItem : BarItem { }

    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>A dock area of the bar manager; no bars are shown in it.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { Size = Size.Empty; }
    }

    public class BarDockControls : Collection<BarDockControl> { }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarItems Items { get; } = new BarItems();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { }
        public void EndInit() { foreach (var item in Items) item.Manager = this; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
    }

    /// <summary>A drop-down menu of bar items, shown as a ContextMenuStrip; a click runs the item's ItemClick.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }

        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public void BeginInit() { }
        public void EndInit() { }

        public ContextMenuStrip CreateStrip()
        {
            var strip = new ContextMenuStrip();
            foreach (var link in LinksPersistInfo)
            {
                var item = link.Item;
                if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                strip.Items.Add(new ToolStripMenuItem(item.Caption, item.Glyph, (s, e) => item.PerformClick()) { Enabled = item.Enabled, Name = item.Name });
            }
            return strip;
        }

        public void ShowPopup(Control control, Point location)
        {
            var strip = CreateStrip();
            strip.Closed += (s, e) => control.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, location);
        }

        public void ShowPopup(Point screenPoint)
        {
            var strip = CreateStrip();
            strip.Show(screenPoint);
        }
    }
}
