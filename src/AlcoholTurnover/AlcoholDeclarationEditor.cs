/*
 * Hosts an alcohol declaration in a tab: a new one built from server data, or one reloaded from an
 * XML file. Every path ends in SetDeclarationControl, which replaces the tabbed view and the
 * AlcoholDeclarationController and turns the toolbar on. The fields declarationSettings, isExStyle
 * and requisitesEditorDialog are shared state set by the New and Load paths and read by the
 * toolbar handlers. File loading runs through a LongTaskDialog. Its worker method passes results
 * or errors to its completion handler, either through the event result or through the
 * loadIncomeBalanceError field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using log4net;
using Brarovo.Common;
using Brarovo.Common.Extensions;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.Plugin.AlcoholDeclaration;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using Brarovo.UI.Common.Controls;
using Brarovo.UI.Common.Helpers;

namespace Brarovo.UI.AlcoholTurnover
{
    public partial class AlcoholDeclarationEditor : DevExpress.XtraEditors.XtraUserControl
    {
        private static readonly ILog log = LogFactory.Instance.GetLogger<AlcoholDeclarationEditor>();

        /// <summary>
        /// Rebuilt on every new or loaded declaration; null until the first one, so handlers that
        /// use it rely on their buttons staying disabled until then.
        /// </summary>
        private TabbedAlcoholDeclarationControl tabbedAlcoholDeclarationControl;
        private AlcoholDeclarationController alcoholDeclarationController;
        /// <summary>
        /// Exists only when requisites are not in ex style; it then supplies the requisites for the
        /// controller and for the initial balance load.
        /// </summary>
        private RequisitesEditor requisitesEditorDialog;
        private IDeclarationMainSettings declarationSettings;
        /// <summary>
        /// When set, saving to file is refused.
        /// </summary>
        private bool isExStyle;
        /// <summary>
        /// Written by the initial-balance worker and read after the modal task dialog returns.
        /// </summary>
        private string loadIncomeBalanceError;

        public AlcoholDeclarationEditor()
        {
            InitializeComponent();
            // Stays disabled until SetDeclarationControl turns the toolbar on.
            btnFormByStoreDocs.Enabled = false;
        }

        public void OnClosed()
        {
            // The requisites editor is kept alive between uses, so it is released only here.
            requisitesEditorDialog?.Dispose();
        }

        private void UpdateTabCaption(int year, int yearQurter, DateTime from, DateTime to, int declarationCode)
        {
            // Caption arguments run year, quarter, declaration code, then the period bounds as
            // short dates.
            TabManager.INSTANCE.SetCurrentTabCaption(string.Format(
                Resources.AlcoholDeclarationFullTabName, year, yearQurter, declarationCode,
                from.ToShortDateString(), to.ToShortDateString()));
        }

        private void SetDeclarationControl(AlcDecOrganizationRequisites requisites, IDeclarationMainSettings settings,
            bool getServerData = true)
        {
            // Only one tabbed view may sit in the layout; the old one is removed and disposed
            // before its replacement is added.
            if (tabbedAlcoholDeclarationControl != null)
            {
                mainTableLayout.Controls.Remove(tabbedAlcoholDeclarationControl);
                tabbedAlcoholDeclarationControl.Dispose();
                tabbedAlcoholDeclarationControl = null;
            }

            var tabbedAlcoholDeclarationControlTemp = new TabbedAlcoholDeclarationControl { Dock = DockStyle.Fill };
            mainTableLayout.Controls.Add(tabbedAlcoholDeclarationControlTemp);
            mainTableLayout.SetColumn(tabbedAlcoholDeclarationControlTemp, 0);
            // Row 0 of the main layout holds the button strip, so the declaration view goes below
            // it.
            mainTableLayout.SetRow(tabbedAlcoholDeclarationControlTemp, 1);
            tabbedAlcoholDeclarationControl = tabbedAlcoholDeclarationControlTemp;

            //заполняем вкладки для каждого Отдела
            if (tabbedAlcoholDeclarationControl != null)
            {
                // The controller builds one declaration control per department, and these become
                // the tabs.
                alcoholDeclarationController = new AlcoholDeclarationController(this, settings);
                tabbedAlcoholDeclarationControl.CreateTabs(alcoholDeclarationController.AlcoholDeclarationControlList);
                alcoholDeclarationController.UpdateRequisites(requisites);

                // The load path passes false, because its data comes from the file rather than
                // from the server report.
                if (getServerData)
                {
                    alcoholDeclarationController.ShowAlcoholReport();
                }
            }

            // The Strong_v37 check below must stay after this call, or TurnOnOffControls would
            // enable the declarant menu again.
            TurnOnOffControls(true);

            var creator = alcoholDeclarationController.Settings.Creator as AlcoholDeclarationCreatorBase;
            if (creator != null)
            {
                if(creator.Version == AlcoholDeclarationVersion.Strong_v37)
                {
                    ddbDeclarantMenu.Enabled = false;
                }
            }
        }

        private void TurnOnOffControls(bool onOff)
        {
            ddbDeclarantMenu.Enabled = onOff;
            barButtonItemSave.Enabled = onOff;
            barButtonItemLoadInitBalance.Enabled = onOff;
            btnExportToXml.Enabled = onOff;
            btnPrintStronAlcDec.Enabled = onOff;
            btnFormByStoreDocs.Enabled = onOff;
            btnPrintStronAlcDec.Enabled = onOff;
            rgrCorrectionOrOriginal.Enabled = onOff;
            // The correction number is editable only for a corrected declaration; this relies on
            // the radio group's value being a bool.
            edtCorrectionNumber.Enabled = onOff && (bool) rgrCorrectionOrOriginal.EditValue;
        }

        //подготовка заявки на сохранение
        private void SaveDeclaration()
        {
            if (alcoholDeclarationController == null)
            {
                return;
            }

            // With ex-style requisites, the save is refused with an information message.
            if (isExStyle)
            {
                GuiUtil.ShowInfoMessage(this, Resources.AlcoholDeclarationSaveAttention);
                return;
            }

            var settings = alcoholDeclarationController.Settings;
            // Keys are department ids, so two controls with the same department id would make
            // ToDictionary throw; an adapter of another type is stored as null.
            var modelDict = alcoholDeclarationController.AlcoholDeclarationControlList.ToDictionary(control => control.Department.Id, control => control.ModelAdapter as AlcoholDeclarationModel);
            var saveModel = new AlcoholDeclarationSaveModel(settings, modelDict);

            //показать диалог сохранения и сохранить
            using (var saveDialog = new SaveFileDialog())
            {
                saveDialog.Filter = Resources.AlcoholDeclarationXmlFileMask;
                // Suggested name is the current local time to the minute plus .xml.
                saveDialog.FileName = DateTime.Now.ToString("yyyyMMdd_HHmm") + ".xml";

                if (saveDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                var fileName = saveDialog.FileName;
                string errorMessage;
                // On failure, errorMessage carries the text shown to the user.
                if (AlcoholDeclarationSaver.TrySaveDeclaration(saveModel, fileName, out errorMessage))
                {
                    GuiUtil.ShowInfoMessage(this, Resources.AlcoholDeclarationSeveCompleted);
                }
                else
                {
                    GuiUtil.ShowErrorMessage(this, errorMessage);
                }
            }
        }

        //подготовка заявки на загрузку
        private void LoadDeclaration()
        {
            //загружаем заявку из файла
            using (var loadDialog = new OpenFileDialog())
            {
                loadDialog.Filter = Resources.AlcoholDeclarationXmlFileMask;
                if (loadDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                //если заявка открыта
                if (alcoholDeclarationController != null)
                {
                    // An open declaration will be replaced, so the user may still cancel here.
                    if (GuiUtil.ShowYesCancelMessageBox(this, Resources.AlcoholDeclarationLoadNotification) ==
                        DialogResult.Cancel)
                    {
                        return;
                    }
                }

                using (var dialog = new LongTaskDialog())
                {
                    dialog.Caption = Resources.AlcoholDeclarationLoadDialogCaption;
                    dialog.MessageText = Resources.AlcoholDeclarationLoadDialogMessage;
                    dialog.SupportsCancellation = true;

                    // The chosen file name is handed to the worker, which reads it from
                    // e.Argument.
                    dialog.DoWork += DoLoadDeclaration;
                    dialog.RunWorkerCompleted += CompletedLoadDeclaration;

                    // ReSharper disable once PossibleNullReferenceException
                    dialog.ShowDialog(loadDialog.FileName);
                }
            }
        }

        /// <summary>
        /// Runs as the task dialog's worker and leaves all UI work to CompletedLoadDeclaration. The
        /// result is either the loaded model or a string error, and the completion handler tells
        /// them apart by type.
        /// </summary>
        private void DoLoadDeclaration(object sender, DoWorkEventArgs e)
        {
            string errorMessage;
            AlcoholDeclarationSaveModel saveModel;
            if (AlcoholDeclarationSaver.TryLoadDeclaration(e.Argument as string, out saveModel, out errorMessage))
            {
                e.Result = saveModel;
            }
            else
            {
                e.Result = $"{Resources.LoadDataFromFileFailText} {errorMessage}";
            }
        }

        private void CompletedLoadDeclaration(object sender, RunWorkerCompletedEventArgs e)
        {
            // A string result means the load failed.
            if (e.Result is string)
            {
                GuiUtil.ShowErrorMessage(this, e.Result as string);
                return;
            }

            var saveModel = e.Result as AlcoholDeclarationSaveModel;
            // No model, for example when nothing was set as the result, means there is nothing to
            // show.
            if (saveModel == null)
            {
                return;
            }

            if (saveModel.Settings.JurPerson == null)
            {
                GuiUtil.ShowErrorMessage(this, Resources.RequisitesEditorLoadFailure);
                return;
            }

            // Files saved with the old strong or beer type names get the fixed creators Strong_v11
            // or Beer_v12; any other file gets its creator from the declaration code.
            if (Equals(saveModel.Settings.AlcohoType,
                AlcoholDeclarationVersionDataProvider.GetOldVersionFullName(AlcoholType.STRONG)))
            {
                saveModel.Settings.Creator =
                    AlcoholDeclarationTypesProvider.Instance.GetCreator(AlcoholDeclarationVersion.Strong_v11);
            }
            else if (Equals(saveModel.Settings.AlcohoType,
                AlcoholDeclarationVersionDataProvider.GetOldVersionFullName(AlcoholType.BEER)))
            {
                saveModel.Settings.Creator =
                    AlcoholDeclarationTypesProvider.Instance.GetCreator(AlcoholDeclarationVersion.Beer_v12);
            }
            else
            {
                var version = AlcoholDeclarationVersionDataProvider.GetVersionByCode(saveModel.Settings.Code);
                saveModel.Settings.Creator = AlcoholDeclarationTypesProvider.Instance.GetCreator(version);
            }

            // Must be assigned before LoadOrganizationRequisites, which reads the legal entity
            // from declarationSettings.
            declarationSettings = saveModel.Settings;
            var alcoholDataLoader = new AlcoholDataLoader();
            alcoholDataLoader.Load();
            var requisites = LoadOrganizationRequisites(alcoholDataLoader.ExStyle);
            // The requisites editor exists only outside ex style, so its button follows that flag.
            btnRequisitesEdit.Enabled = !alcoholDataLoader.ExStyle;
            isExStyle = alcoholDataLoader.ExStyle;

            SetDeclarationControl(requisites, saveModel.Settings, false);
            PrepareTabPage(declarationSettings);

            if (alcoholDeclarationController == null)
            {
                return;
            }

            // Fills the freshly built controls with the per-department models from the file.
            alcoholDeclarationController.InitAlcoholDeclarationControls(saveModel.GetModels());
        }

        private void LoadInitBalance()
        {
            using (var loadDialog = new OpenFileDialog())
            {
                loadDialog.Filter = Resources.AlcoholDeclarationXmlFileMask;
                if (loadDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                //если заявка открыта
                if (alcoholDeclarationController != null)
                {
                    if (GuiUtil.ShowYesCancelMessageBox(this, Resources.AlcoholDeclarationLoadNotification) ==
                        DialogResult.Cancel)
                    {
                        return;
                    }
                }

                // Cleared first so that an error from an earlier run is not shown again.
                loadIncomeBalanceError = null;

                using (var dialog = new LongTaskDialog())
                {
                    dialog.Caption = Resources.AlcoholDeclarationEditorLoadInitBalanceCaption;
                    dialog.MessageText = Resources.AlcoholDeclarationEditorLoadInitBalanceMessage;
                    // Cancellation is off, so the code after ShowDialog runs only once the worker
                    // has finished.
                    dialog.SupportsCancellation = false;

                    dialog.DoWork += DoLoadInitBalance;
                    dialog.RunWorkerCompleted += CompletedLoadInitBalance;

                    // ReSharper disable once PossibleNullReferenceException
                    dialog.ShowDialog(loadDialog.FileName);
                }

                // The worker reports failure only through this field, because the completion
                // handler receives just the successful result.
                if (!loadIncomeBalanceError.IsNullOrWhiteSpace())
                {
                    GuiUtil.ShowErrorMessage(this, loadIncomeBalanceError);
                    return;
                }

                // The balances are already set on the tabs; a Yes answer also rebuilds the report
                // from server data.
                if (DialogResult.Yes == GuiUtil.ShowMessageBox(this,
                        Resources.AlcoholDeclarationEditorCompletedLoadInitBalanceMessage,
                        Resources.AlcoholDeclarationEditorCompletedLoadInitBalanceCaption, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Information))
                {
                    alcoholDeclarationController.ShowAlcoholReport();
                }
            }
        }

        /// <summary>
        /// Runs as the task dialog's worker. Without a controller, settings or control list it
        /// returns with neither a result nor an error.
        /// </summary>
        private void DoLoadInitBalance(object sender, DoWorkEventArgs e)
        {
            var fileName = e.Argument as string;
            if (alcoholDeclarationController == null || alcoholDeclarationController.Settings == null ||
                alcoholDeclarationController.AlcoholDeclarationControlList == null)
            {
                return;
            }

            string errorMessage;

            var departments = alcoholDeclarationController.AlcoholDeclarationControlList.Select(control => control.Department);
            // Requisites come from the editor when one exists (not ex style); otherwise they are
            // built from the legal entity alone.
            var requisites = requisitesEditorDialog?.GetRequisites() ?? new AlcDecOrganizationRequisites(alcoholDeclarationController.Settings.JurPerson);
            var initBalanceLoader = new AlcoDeclarationInitBalanceLoader();
            var result = initBalanceLoader.TryLoadInitBalance(requisites, departments.ToList(), fileName, out errorMessage);
            // Success needs a result and an empty message; in every other case the message goes to
            // the shared error field.
            if (result != null && errorMessage.IsNullOrWhiteSpace())
            {
                e.Result = result;
            }
            else
            {
                loadIncomeBalanceError = errorMessage;
            }
        }

        private void CompletedLoadInitBalance(object sender, RunWorkerCompletedEventArgs e)
        {
            // The result maps department to alcohol class to user to a decimal balance.
            var departmentIncomeBalanceDict = e.Result as Dictionary<DepartmentEntityEx, Dictionary<AlcoholClass, Dictionary<User, decimal>>>;
            if (departmentIncomeBalanceDict != null)
            {
                foreach (var departmentIncomeBalance in departmentIncomeBalanceDict)
                {
                    // Matching uses Equals on the department; departments without a tab are
                    // skipped, and SingleOrDefault throws if two tabs share one department.
                    var control = alcoholDeclarationController.AlcoholDeclarationControlList.SingleOrDefault(c => Equals(c.Department, departmentIncomeBalance.Key));
                    if (control != null)
                    {
                        control.SetIncomeBalance(departmentIncomeBalance.Value);
                    }
                }
            }
        }

        private void PrepareTabPage(IDeclarationMainSettings settings)
        {
            var interval = settings.Interval;
            var creator = settings.Creator as AlcoholDeclarationCreatorBase;

            // The caption is updated only for creators derived from AlcoholDeclarationCreatorBase,
            // whose version gives the declaration code.
            if (creator != null)
            {
                // Open-ended period bounds fall back to GetValueOrFakeDefault.
                UpdateTabCaption(settings.Year, settings.YearQuarterValue.Code, interval.From.GetValueOrFakeDefault(), interval.To.GetValueOrFakeDefault(),
                    AlcoholDeclarationVersionDataProvider.GetCode(creator.Version));
            }
        }

        private AlcDecOrganizationRequisites LoadOrganizationRequisites(bool exStyle)
        {
            // Outside ex style, the previous editor is disposed and a new one is bound to the
            // current legal entity; its requisites are returned.
            if (!exStyle)
            {
                requisitesEditorDialog?.Dispose();
                requisitesEditorDialog = new RequisitesEditor(declarationSettings.JurPerson.Id);
                requisitesEditorDialog.ApplyJurPerson(declarationSettings.JurPerson);
                return requisitesEditorDialog.GetRequisites();
            }

            // In ex style no editor is created; requisites come straight from the legal entity.
            return new AlcDecOrganizationRequisites(declarationSettings.JurPerson);
        }

        //экшн кнопка "Сформировать распечатки по первичным данным из документов"
        private void btnFormByStoreDocs_Click(object sender, EventArgs e)
        {
            // Regenerating from the store documents overwrites the tab data, so confirmation comes
            // first.
            if (GuiUtil.ShowYesCancelMessageBox(this, Resources.AlcoholDeclarationRefreshNotification) ==
                DialogResult.Cancel)
            {
                return;
            }

            alcoholDeclarationController.ShowAlcoholReport();
        }

        //экшн кнопка "Экспорт декларации"
        private void btnExportToXml_Click(object sender, EventArgs e)
        {
            // The correction number is the spin editor value, limited in the designer to 1 to 20
            // and converted from decimal.
            alcoholDeclarationController.ExportDeclaration(declarationSettings.YearQuarterValue,
                declarationSettings.Year, (bool) rgrCorrectionOrOriginal.EditValue,
                Convert.ToInt32(edtCorrectionNumber.EditValue)
            );
        }

        //экшн кнопка "Реквизиты экспортера"
        private void btnRequisitesEdit_Click(object sender, EventArgs e)
        {
            // The controller is updated after the dialog closes, whatever button closed it. The
            // handler relies on the editor existing, which holds only when requisites are not in
            // ex style.
            requisitesEditorDialog.ShowDialog();
            if (alcoholDeclarationController != null)
            {
                alcoholDeclarationController.UpdateRequisites(requisitesEditorDialog.GetRequisites());
            }
        }

        //экшн кнопка "Печать крепкого алкоголя"
        private void btnPrintStronAlcDec_Click(object sender, EventArgs e)
        {
            // Takes the same arguments as the XML export, so the printout and the file agree on
            // the period and correction data.
            alcoholDeclarationController.PrintReport(declarationSettings.YearQuarterValue,
                declarationSettings.Year, (bool) rgrCorrectionOrOriginal.EditValue,
                Convert.ToInt32(edtCorrectionNumber.EditValue)
            );
        }

        //экшн радиокнопка "Оригинал" "Корректировочная"
        private void rgrCorrectionOrOriginal_EditValueChanged(object sender, EventArgs e)
        {
            // Enables the correction number only when the radio value is true.
            edtCorrectionNumber.Enabled = (bool) rgrCorrectionOrOriginal.EditValue;
        }

        #region MenuBar

        private void barButtonItemExporTurnover_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            alcoholDeclarationController.ExportTurnover();
        }

        private void barButtonItemCounteragentExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            alcoholDeclarationController.ExportCounteragents();
        }
        #endregion

        private void barButtonItemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SaveDeclaration();
        }

        private void barButtonItemLoad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadDeclaration();
        }

        private void barButtonItemNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Loads the list of legal entities and the ex-style flag for the new declaration.
            var loader = new AlcoholDataLoader();
            loader.Load();

            var dialog = new NewDeclarationDialog(AlcoholDeclarationTypesProvider.Instance, loader.JurPersons);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The dialog itself serves as the settings object, and it must be assigned before
                // requisites are loaded.
                declarationSettings = dialog;
                var requisites = LoadOrganizationRequisites(loader.ExStyle);
                btnRequisitesEdit.Enabled = !loader.ExStyle;
                // Uses the default getServerData, so a new declaration is filled from the server
                // report straight away.
                SetDeclarationControl(requisites, declarationSettings);
                PrepareTabPage(declarationSettings);
                isExStyle = loader.ExStyle;
            }
        }

        private void barButtonItemLoadInitBalance_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LoadInitBalance();
        }
    }
}
