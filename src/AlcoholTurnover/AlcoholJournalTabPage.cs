/*
 * A journal tab that hosts an AlcoholJournalForm and opens its new-journal dialog once the data
 * loads. Each call to GetTabPageId generates a fresh id, so no two calls return the same one.
 */
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholJournalTabPage : BaseTabPage
    {
        public AlcoholJournalTabPage(string tabName) : base(tabName)
        {
            tabHelpIndex = 113;
        }

        public override UserControl CreateControl()
        {
            return new AlcoholJournalForm();
        }

        public override string GetTabPageId()
        {
            return GuidGenerator.Next().ToString();
        }

        public override bool LoadData(UserControl control)
        {
            ((AlcoholJournalForm) control).ShowNewJournalDialog();
            return true;
        }
    }
}
