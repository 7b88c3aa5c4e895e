/*
 * Builds and exports retail alcohol sales journals, one for each organization whose FsRarId
 * appears in the settings. The constructor loads organizations from the EGAIS entities service. It
 * then creates an AlcoholJournalReport for each configured FsRarId that matches an organization's
 * ClientRegId. ShowAlcoholJournalReport requests journal items for the settings' date range and
 * write-off ids, groups them by FsRarId and gives each report a model built from its own items.
 * PrintReport and PrintReports pass each report's records to an Excel exporter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Brarovo.UI.AlcoholTurnover;
using Brarovo.Plugin.AlcoholDeclaration;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Plugin.AlcoholDeclaration.AlcoholJournalDataModel;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.AlcoholTurnover {
    /// <summary>
    /// Контроллер журнала учета розничной продажи алкогольной прождукции
    /// </summary>
    public class AlcoholJournalReportController {
        private readonly AlcoholJournalSettings settings;
        private readonly Control parent;
        /// <summary>
        /// Filled by UpdateEgaisEntities; if that call fails it stays empty, and every lookup in
        /// the constructor then misses.
        /// </summary>
        private readonly ICollection<EgaisOrganizationEntity> organizations = new List<EgaisOrganizationEntity>();

        private static readonly ILog Log = LogFactory.Instance.GetLogger<AlcoholJournalReportController>();

        public AlcoholJournalReportController(Control parent, AlcoholJournalSettings settings) {
            this.parent = parent;
            this.settings = settings;
            // Has to run before the loop below, because the lookup reads organizations.
            UpdateEgaisEntities();
            AlcoholJournalReportlList = new List<AlcoholJournalReport>();
            foreach(var fsRarId in settings.FsRarIds) {
                // SingleOrDefault gives null when no organization matches and throws when two
                // share the same ClientRegId.
                var org = organizations.SingleOrDefault(o => o.ClientRegId == fsRarId);
                if(org == null) {
                    GuiUtil.ShowErrorMessage(Brarovo.Framework.Common.MainFormInstance.MainForm, string.Format(Resources.AlcoholJournalOrganizationNotFoundErrorMessage, fsRarId));
                    // Stops at the first unknown id, so reports already added remain and later ids
                    // are skipped; the list can end up shorter than FsRarIds, or empty.
                    return;
                }
                AlcoholJournalReportlList.Add(new AlcoholJournalReport(org.OrgInfoV2, settings.FirstItemNumber));
            }
        }

        /// <summary>
        /// Список данных для построения журналов с актом списания по организациям
        /// </summary>
        public IList<AlcoholJournalReport> AlcoholJournalReportlList { get; private set;  }

        /// <summary>
        /// Флаг, отображающий включен ли режим построение сразу нескольких отчетов по всем 
        /// выбранным организаициям
        /// </summary>
        public bool IsMultipleReports =>
            AlcoholJournalReportlList.Count > 1;

        /// <summary>
        /// Обновление конфигурации ЕГАИС
        /// </summary>
        public void UpdateEgaisEntities() {
            var egaisUpdateSvcCall = ServiceClientFactory
                .EgaisEntitiesService
                .GetEgaisEntitiesUpdate(-1, null);
            var callHelper = new AsyncCallHelper<EgaisEntitiesUpdate>();
            // Only when Call returns true is organizations updated from the response; otherwise it
            // keeps its previous contents.
            if(callHelper.Call(egaisUpdateSvcCall)) {
                organizations.Set(callHelper.Value.Organizations);
            }
        }

        /// <summary>
        /// Отображение окна для печати журнала по выбранным организациям
        /// </summary>
        public void ShowAlcoholJournalReport() {
            try {
                var egaisSvcCall = ServiceClientFactory
                    .EgaisDeclarationService
                    .BuildAlcoholSalesReport(
                        settings.DateFrom.Date,
                        settings.DateTo.AddDays(1).Date,
                        new HashSet<Guid>(settings.EgaisShopWriteoffIds));

                var callHelper = new AsyncCallHelper<AlcoholJournal>(parent);

                if(callHelper.Call(egaisSvcCall)) {
                    var itemsByFsRar = callHelper.Value.Items
                        .GroupBy(item => item.FsRarId)
                        .ToDictionary(item => item.Key, item => item.ToList());

                    foreach(var activeReport in AlcoholJournalReportlList) {
                        var fsRarId = activeReport.EgaisOrganization.ClientRegId;
                        // A report whose organization has no ClientRegId is skipped and receives
                        // no model.
                        if(fsRarId != null) {
                            List<AlcoholJournalItem> items;
                            itemsByFsRar.TryGetValue(fsRarId, out items);
                            // TryGetValue leaves items null when no rows exist for this
                            // organization; an empty list is passed instead, so the report still
                            // gets a model.
                            activeReport.InitModel(new AlcoholJournalReportModel(items ?? new List<AlcoholJournalItem>()));
                        }
                    }
                }
            } catch(Exception ex) {
                // Covers failures in the service call and in model setup; reports initialized
                // before the failure keep their models.
                HandleError(Resources.AlcoholDeclarationBuildErrorMessage, ex);
            }
        }

        /// <summary>
        /// Печать журнала по всем подготовленным отчетам
        /// </summary>
        public void PrintReports() {
            // Reports are exported in list order; a failed export shows its own error and the loop
            // goes on to the next report.
            foreach(var report in AlcoholJournalReportlList) {
                PrintReport(report);
            }
        }

        /// <summary>
        /// Печать журнала по указаннному отчету
        /// </summary>
        public void PrintReport(AlcoholJournalReport activeReport) {
            var organization = activeReport.EgaisOrganization;
            // Produces the "INN / KPP" text, with a spaced slash between the two values.
            var orgInnKpp = $"{organization.Inn} / {organization.Kpp}";
            var alcoholJournalExcelExporter = new AlcoholJournalExcelExporter(
                organization.ShortName,
                orgInnKpp,
                organization.Address.ToString().TrimEnd(' ', ','),
                activeReport.GetAlcoholJournalRecords());
            // FirstItemNumber is passed here as well as to each report's constructor; a false
            // result shows a message instead of throwing.
            if(!alcoholJournalExcelExporter.Export(settings.FirstItemNumber)) {
                GuiUtil.ShowErrorMessage(parent, Resources.AlcoholJournalReporExportError);
            }
        }

        private void HandleError(string message, Exception ex) {
            // The full exception goes to the log, while the user sees the given message followed
            // by the exception text.
            Log.Error(ex.Message, ex);
            GuiUtil.ShowErrorMessage(parent, $"{message} {ex.Message}");
        }
    }
}
