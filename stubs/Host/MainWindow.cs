// Stand-in for the host application: its main window, with the tab manager and the plug-in's menu commands.
using System;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.AlcoholTurnover;
using DevExpress.XtraTab;

namespace Brarovo.Host
{
    public class MainWindow : Form
    {
        public const string DeclarationTabName = "Алкогольная декларация";
        public const string JournalTabName = "Журнал учета розничной продажи алкоголя";

        public MainWindow()
        {
            Text = "Brarovo";
            Width = 1200;
            Height = 800;

            var tabControl = new XtraTabControl { Dock = DockStyle.Fill };
            TabManager.INSTANCE = new TabManager(tabControl);

            var menu = new MenuStrip();
            var alcohol = new ToolStripMenuItem("Алкоголь");
            alcohol.DropDownItems.Add(DeclarationTabName, null, (s, e) => OpenDeclaration());
            alcohol.DropDownItems.Add(JournalTabName, null, (s, e) => OpenJournal());
            alcohol.DropDownItems.Add(new ToolStripSeparator());
            alcohol.DropDownItems.Add(new ToolStripMenuItem("Закрыть вкладку", null,
                (s, e) => TabManager.INSTANCE.Close(tabControl.SelectedTabPage), Keys.Control | Keys.W));
            menu.Items.Add(alcohol);

            Controls.Add(tabControl);
            Controls.Add(menu);
            MainMenuStrip = menu;
            MainFormInstance.MainForm = this;
        }

        public UserControl OpenDeclaration()
        {
            return TabManager.INSTANCE.Open(new AlcoholTabPage(DeclarationTabName));
        }

        public UserControl OpenJournal()
        {
            return TabManager.INSTANCE.Open(new AlcoholJournalTabPage(JournalTabName));
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = !TabManager.INSTANCE.CloseAll();
            base.OnFormClosing(e);
        }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainWindow());
        }
    }
}
