/*
 * Shows one tab page per declaration control and reports which journal report sits on the selected
 * tab.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brarovo.UI.AlcoholTurnover
{
    public partial class TabbedAlcoholDeclarationControl : UserControl
    {
        public TabbedAlcoholDeclarationControl()
        {
            InitializeComponent();
        }

        public void CreateTabs(IEnumerable<AlcoholDeclarationControl> controls)
        {
            xtraTabControl.TabPages.Clear();

            foreach (var control in controls)
            {
                // Journal reports are titled by their organization's short name, and other
                // controls by their department's name.
                var journalReport = control as AlcoholJournalReport;
                var name = journalReport != null ? journalReport.EgaisOrganization.ShortName : control.Department.Name;
                control.Dock = DockStyle.Fill;
                var page = new DevExpress.XtraTab.XtraTabPage { Text = name };
                page.Controls.Add(control);
                xtraTabControl.TabPages.Add(page);
            }
        }

        public AlcoholJournalReport GetActiveControl()
        {
            // Null when no tab is selected or when the page's first control is not an
            // AlcoholJournalReport; pages built by CreateTabs hold just one control.
            return xtraTabControl.SelectedTabPage?.Controls[0] as AlcoholJournalReport;
        }
    }
}
