// Stand-in for the host application's UI: the base of a page that the host opens in a tab.
using System.Windows.Forms;

namespace Brarovo.Framework.UI.Common
{
    public abstract class BaseTabPage
    {
        protected int tabHelpIndex;

        protected BaseTabPage(string tabName)
        {
            TabName = tabName;
        }

        public string TabName { get; }

        public abstract UserControl CreateControl();

        /// <summary>Key of the tab: a page whose id is open already is brought to front instead.</summary>
        public virtual string GetTabPageId()
        {
            return GetType().FullName;
        }

        /// <summary>Called after the control is put in its tab; false closes the tab.</summary>
        public virtual bool LoadData(UserControl control)
        {
            return true;
        }

        /// <summary>Called when the tab closes; false keeps it open.</summary>
        public virtual bool Closed(UserControl control)
        {
            return true;
        }
    }
}
