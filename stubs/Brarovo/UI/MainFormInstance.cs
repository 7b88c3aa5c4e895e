// Stand-in for the host application's UI: the host's main window.
using System.Windows.Forms;

namespace Brarovo.Framework.Common
{
    public static class MainFormInstance
    {
        public static Form MainForm { get; set; }
    }
}
