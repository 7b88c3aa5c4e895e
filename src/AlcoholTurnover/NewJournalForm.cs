/*
 * Builds the settings for a new retail sales journal: the period, the organizations, the shop
 * write-off acts and the first item number. The constructor prefills the controls from earlier
 * settings, or from defaults when there are none. It loads organizations from the EGAIS entities
 * service and then fills the acts for the period. Acts are reloaded each time the period changes,
 * and actChecks carries the user's act checks across those reloads. OK is enabled only while at
 * least one organization is checked and the start date is not after the end date, and GetSettings
 * reads the controls back into an AlcoholJournalSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Диалог нового журнала учета розничной продажи: период, организации ЕГАИС, акты списания
    /// из торгового зала, по которым берутся продажи, и номер первой строки.
    /// </summary>
    public partial class NewJournalForm : XtraForm
    {
        /// <summary>
        /// Отметки актов, уже показанных в списке; акт, которого еще не было в списке, отмечается.
        /// </summary>
        private readonly Dictionary<Guid, bool> actChecks = new Dictionary<Guid, bool>();

        public NewJournalForm(AlcoholJournalSettings settings)
        {
            InitializeComponent();

            var today = DateTime.Today;
            // Without settings, the period runs from the first of the current month to today. For
            // example, on the 17th it covers the 1st to the 17th.
            periodControl.DateFrom = settings != null ? settings.DateFrom.Date : new DateTime(today.Year, today.Month, 1);
            periodControl.DateTo = settings != null ? settings.DateTo.Date : today;
            // Math.Max raises a stored 0 or negative number to 1, which is the spin's minimum.
            spinFirstItemNumber.Value = settings != null ? Math.Max(settings.FirstItemNumber, 1) : 1;

            // The IDs from the earlier settings decide which organizations start checked, and they
            // are kept in the list even when the server does not return them.
            var checkedIds = settings != null ? settings.FsRarIds.ToList() : new List<string>();
            var organizations = new List<OrganizationItem>();
            var callHelper = new AsyncCallHelper<EgaisEntitiesUpdate>();
            // When Call returns false, no server organizations are added, and the list holds only
            // the IDs from the earlier settings.
            if (callHelper.Call(ServiceClientFactory.EgaisEntitiesService.GetEgaisEntitiesUpdate(-1, null)))
            {
                // Sorting uses the display text, which is the name followed by the ID, or the ID
                // alone when the name is missing.
                organizations.AddRange(callHelper.Value.Organizations
                    .Select(o => new OrganizationItem(o.ClientRegId, o.OrgInfoV2 != null ? o.OrgInfoV2.ShortName : null))
                    .OrderBy(o => o.ToString()));
            }
            // Организации прошлого журнала, которых сервер не знает, остаются в списке.
            organizations.AddRange(checkedIds.Distinct().Where(id => organizations.All(o => o.FsRarId != id)).Select(id => new OrganizationItem(id, null)));
            // The server organizations come first in sorted order, and IDs known only from the
            // settings follow at the end.
            foreach (var organization in organizations)
            {
                checkedListOrganizations.Items.Add(organization, checkedIds.Contains(organization.FsRarId));
            }

            // With earlier settings, only the acts stored there start checked. Without settings,
            // every act in the period starts checked.
            if (settings != null)
            {
                var acts = settings.EgaisShopWriteoffIds.ToList();
                FillActs(id => acts.Contains(id));
            }
            else
            {
                FillActs(id => true);
            }
            // OK is disabled when no organization starts checked.
            UpdateOkEnabled(checkedListOrganizations.CheckedItems.Count);
        }

        /// <summary>
        /// Only checked organizations and checked acts are returned. The spin value fits in int
        /// because the designer limits it to the range 1 to 1000000000.
        /// </summary>
        public AlcoholJournalSettings GetSettings()
        {
            return new AlcoholJournalSettings(
                periodControl.DateFrom.Date,
                periodControl.DateTo.Date,
                checkedListOrganizations.CheckedItems.Cast<OrganizationItem>().Select(o => o.FsRarId).ToList(),
                checkedListActs.CheckedItems.Cast<ActItem>().Select(a => a.Act.Id).ToList(),
                (int)spinFirstItemNumber.Value);
        }

        /// <summary>
        /// Заполняет список актов списания периода; isChecked решает отметку акта, которого еще не было в списке.
        /// </summary>
        private void FillActs(Func<Guid, bool> isChecked)
        {
            // Before the list is cleared, the check state of every act now shown is saved. An act
            // that reappears then keeps the user's choice, and isChecked is used only for acts
            // never shown before.
            for (var i = 0; i < checkedListActs.Items.Count; i++)
            {
                actChecks[((ActItem)checkedListActs.Items[i]).Act.Id] = checkedListActs.GetItemChecked(i);
            }
            checkedListActs.Items.Clear();

            // With a reversed period the list stays empty, but the saved checks remain in
            // actChecks for later reloads.
            if (periodControl.DateFrom.Date > periodControl.DateTo.Date) return;

            // Every listed organization is used here, checked or not, and only to label the acts.
            // Acts are not filtered by which organizations are checked.
            var organizations = checkedListOrganizations.Items.Cast<OrganizationItem>().ToList();
            var callHelper = new AsyncCallHelper<List<EgaisShopWriteoffAct>>();
            // The upper bound passed is the day after DateTo, so the last day of the period is
            // covered. For example, the period 1 to 31 March is requested up to 1 April.
            if (!callHelper.Call(ServiceClientFactory.EgaisDeclarationService.GetShopWriteoffActs(periodControl.DateFrom.Date, periodControl.DateTo.AddDays(1).Date)))
                return;

            foreach (var act in callHelper.Value)
            {
                bool check;
                // A saved check takes priority over isChecked.
                if (!actChecks.TryGetValue(act.Id, out check)) check = isChecked(act.Id);
                // When the act's organization is not in the list, the bare FsRarId is shown
                // instead.
                var organization = organizations.FirstOrDefault(o => o.FsRarId == act.FsRarId);
                checkedListActs.Items.Add(new ActItem(act, organization != null ? organization.ToString() : act.FsRarId), check);
            }
        }

        private void UpdateOkEnabled(int checkedOrganizations)
        {
            btnOK.Enabled = checkedOrganizations > 0 && periodControl.DateFrom.Date <= periodControl.DateTo.Date;
        }

        private void periodControl_PeriodChanged()
        {
            // Acts that are new to the list start checked, while acts seen before keep their saved
            // state.
            FillActs(id => true);
            UpdateOkEnabled(checkedListOrganizations.CheckedItems.Count);
        }

        private void checkedListOrganizations_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Отметка меняется после события.
            var count = checkedListOrganizations.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0);
            UpdateOkEnabled(count);
        }

        /// <summary>
        /// Holds an organization entry in the checked list. Its ToString text is shown in the list,
        /// used for sorting and used to label acts.
        /// </summary>
        private sealed class OrganizationItem
        {
            private readonly string name;

            public OrganizationItem(string fsRarId, string name)
            {
                FsRarId = fsRarId;
                this.name = name;
            }

            public string FsRarId { get; private set; }

            public override string ToString()
            {
                // The result is "name (id)", or the ID alone when the name is null or empty.
                return string.IsNullOrEmpty(name) ? FsRarId : string.Format("{0} ({1})", name, FsRarId);
            }
        }

        /// <summary>
        /// Holds an act entry in the checked list. GetSettings reads Act.Id back from checked
        /// entries.
        /// </summary>
        private sealed class ActItem
        {
            private readonly string organizationName;

            public ActItem(EgaisShopWriteoffAct act, string organizationName)
            {
                Act = act;
                this.organizationName = organizationName;
            }

            public EgaisShopWriteoffAct Act { get; private set; }

            public override string ToString()
            {
                // The label is the act's own text, followed by the organization text chosen in
                // FillActs.
                return string.Format("{0}, {1}", Act, organizationName);
            }
        }
    }
}
