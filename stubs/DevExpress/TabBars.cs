// Stand-in for the DevExpress library (DevExpress.XtraTab, DevExpress.XtraBars): a TabControl with hideable pages, and bar items shown through context menus.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }

        public void BeginInit() { }
        public void EndInit() { }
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
                // Hiding a page here removes it from TabPages, and showing it again appends it
                // last, so its index changes. DevExpress instead keeps hidden pages in TabPages at
                // their place and only hides their tab.
                if (value) { owner.TabPages.Add(this); hiddenFrom = null; }
                else { hiddenFrom = owner; owner.TabPages.Remove(this); }
            }
        }
    }
}

namespace DevExpress.XtraBars
{
    /// <summary>
    /// This stub carries no data, while the DevExpress class exposes the clicked Item and Link.
    /// </summary>
    public class ItemClickEventArgs : EventArgs
    {
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public string Caption { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() { if (Enabled) ItemClick?.Invoke(this, new ItemClickEventArgs()); }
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
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarItems Items { get; } = new BarItems();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }

        public BarManager(IContainer container) { container.Add(this); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
    }

    /// <summary>A drop-down menu of bar items, shown as a ContextMenuStrip; a click runs the item's ItemClick.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public PopupMenu(IContainer container) { container.Add(this); }

        public void BeginInit() { }
        public void EndInit() { }

        public ContextMenuStrip CreateStrip()
        {
            var strip = new ContextMenuStrip();
            foreach (var link in LinksPersistInfo)
            {
                var item = link.Item;
                strip.Items.Add(new ToolStripMenuItem(item.Caption, null, (s, e) => item.PerformClick()) { Enabled = item.Enabled, Name = item.Name });
            }
            return strip;
        }

        public void ShowPopup(Control control, Point location)
        {
            var strip = CreateStrip();
            strip.Closed += (s, e) => control.BeginInvoke(new Action(strip.Dispose));
            strip.Show(control, location);
        }
    }
}
