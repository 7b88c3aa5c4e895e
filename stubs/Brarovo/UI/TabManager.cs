// Stand-in for the host application's UI: the tab manager of the main window.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace Brarovo.Framework.UI.Common
{
    public class TabManager
    {
        private class OpenTab
        {
            public string Id;
            public BaseTabPage Page;
            public UserControl Control;
        }

        private readonly Dictionary<XtraTabPage, OpenTab> tabs = new Dictionary<XtraTabPage, OpenTab>();

        public TabManager(XtraTabControl tabControl)
        {
            TabControl = tabControl;
        }

        /// <summary>The main window's tab manager; the main window sets it.</summary>
        public static TabManager INSTANCE { get; set; }

        public XtraTabControl TabControl { get; }

        /// <summary>Opens the page the way the host does: CreateControl into a new tab keyed by GetTabPageId, then LoadData.</summary>
        public UserControl Open(BaseTabPage page)
        {
            var id = page.GetTabPageId();
            var open = tabs.FirstOrDefault(t => t.Value.Id == id);
            if (open.Key != null)
            {
                TabControl.SelectedTabPage = open.Key;
                return open.Value.Control;
            }

            var control = page.CreateControl();
            control.Dock = DockStyle.Fill;
            var tab = new XtraTabPage { Text = page.TabName };
            tab.Controls.Add(control);
            tabs.Add(tab, new OpenTab { Id = id, Page = page, Control = control });
            TabControl.TabPages.Add(tab);
            TabControl.SelectedTabPage = tab;

            if (!page.LoadData(control))
            {
                Remove(tab);
                return null;
            }
            return control;
        }

        /// <summary>Closes the tab if its page agrees (Closed).</summary>
        public bool Close(XtraTabPage tab)
        {
            OpenTab open;
            if (tab == null || !tabs.TryGetValue(tab, out open))
            {
                return true;
            }
            if (!open.Page.Closed(open.Control))
            {
                return false;
            }
            Remove(tab);
            return true;
        }

        public bool CloseAll()
        {
            return tabs.Keys.ToList().All(Close);
        }

        public void SetCurrentTabCaption(string caption)
        {
            if (TabControl.SelectedTabPage != null)
            {
                TabControl.SelectedTabPage.Text = caption;
            }
        }

        private void Remove(XtraTabPage tab)
        {
            var control = tabs[tab].Control;
            tabs.Remove(tab);
            // Mono fails to remove the last page while the window's active control is in it: the focus goes to the strip first.
            var form = TabControl.FindForm();
            if (form != null && tab.Contains(form.ActiveControl)) form.ActiveControl = TabControl;
            TabControl.TabPages.Remove(tab);
            control.Dispose();
            tab.Dispose();
        }
    }
}
