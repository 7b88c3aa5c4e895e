/*
 * Coordinates one declaration control per department of the legal person, ordered by department
 * name. ShowAlcoholReport gives the report builder the current opening balances, builds a model
 * for each department and passes them to the controls. Export and printing work on
 * AggregationModel, which is rebuilt from the controls' models and the requisites stored by
 * UpdateRequisites. Errors in building and exporting are logged and shown to the user, while
 * PrintReport lets exceptions reach its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using Brarovo.Common.Printing;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Plugin.AlcoholDeclaration;
using Brarovo.UI.Common;
using Brarovo.UI.Common.Helpers;

using log4net;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholDeclarationController
    {
        private static readonly ILog log = LogFactory.Instance.GetLogger<AlcoholDeclarationController>();

        private readonly IDeclarationMainSettings settings;
        private readonly AlcoholDeclarationCreatorBase declarationCreator;
        private readonly ExportFileHandler exportFileHandler;
        private readonly Control parent;

        public IList<AlcoholDeclarationControl> AlcoholDeclarationControlList { get; private set; }
        public IDeclarationMainSettings Settings
        {
            get { return settings; }
        }

        private AlcDecOrganizationRequisites requisites;

        public AlcoholDeclarationController(Control parent, IDeclarationMainSettings settings)
        {
            this.parent = parent;
            this.settings = settings;
            // The creator must be an AlcoholDeclarationCreatorBase; any other type, or null, makes
            // the constructor throw.
            declarationCreator = settings.Creator as AlcoholDeclarationCreatorBase;
            if (declarationCreator == null)
            {
                throw new NullReferenceException("alcoholDeclarationCreator is null");
            }
            exportFileHandler = new ExportFileHandler();
            AlcoholDeclarationControlList = new List<AlcoholDeclarationControl>();

            // Sorting by name sets the order of AlcoholDeclarationControlList and therefore the
            // order of models in the aggregation.
            IOrderedEnumerable<DepartmentEntityEx> orderedDepartments = settings.JurPerson.Departments.OrderBy(department => department.Name);
            foreach (DepartmentEntityEx department in orderedDepartments)
            {
                AlcoholDeclarationControlList.Add(settings.Creator.CreateControl(department));
            }
        }

        /// <summary>
        /// A new aggregation is built on every read, from current control state. Controls without
        /// an adapter are skipped, and requisites stay null until UpdateRequisites is called.
        /// </summary>
        private AlcoholDeclarationAggregationModel AggregationModel
        {
            get
            {
                IEnumerable<DepartmentElement> departmentElements =
                    settings.JurPerson.Departments.Select(dep => new DepartmentElement(dep));

                return new AlcoholDeclarationAggregationModel(
                    this.AlcoholDeclarationControlList
                        .Where(c => c.ModelAdapter != null)
                        .Select(c => c.ModelAdapter.GetModel<AlcoholDeclarationModel>())
                        .ToList(),
                    requisites,
                    departmentElements);
            }
        }

        public void ShowAlcoholReport()
        {
            try
            {
                IAsyncCallHelper<AlcoholReport> asyncCallHelper = new AsyncCallHelper<AlcoholReport>(parent);
                var reportBuilder = settings.Creator.EditorReportBuilder as AbstractAlcoholReportBuilder;
                if (reportBuilder != null)
                {
                    // Records with a null producer are dropped, then grouped by department and
                    // class, then keyed by producer. Two records with the same department, class
                    // and producer make ToDictionary throw, and that ends up as the build error
                    // message.
                    reportBuilder.SetInitialBalance(
                        AggregationModel.AggregatedTurnoverRecords
                            .Where(rec => rec.Producer != null)
                            .GroupBy(ti => new AlcoholClassWithDepartmentGroupingSet(ti.Department, ti.AlcoholClass))
                            .ToDictionary(g => g.Key, g => g.ToDictionary(gi => gi.Producer, gi => gi.InitialBalance)));

                    // If the builder is not an AbstractAlcoholReportBuilder, nothing is built and
                    // the controls are left as they were.
                    var models = reportBuilder.Build(asyncCallHelper, settings.JurPerson, settings.Interval, settings.IsWriteOffToSales) as Dictionary<Guid, AlcoholDeclarationModel>;
                    InitAlcoholDeclarationControls(models);
                }
            }
            catch (Exception ex)
            {
                HandleError(Brarovo.Plugin.AlcoholDeclaration.Properties.Resources.AlcoholDeclarationBuildErrorMessage, ex);
            }
        }

        public void InitAlcoholDeclarationControls(Dictionary<Guid, AlcoholDeclarationModel> models)
        {
            foreach (AlcoholDeclarationControl control in AlcoholDeclarationControlList)
            {
                // A department with no built model gets a new empty one, so every control is
                // reinitialized.
                control.InitModel(models.GetOrDefault(control.Department.Id, new AlcoholDeclarationModel()));
            }
        }

        public void UpdateRequisites(AlcDecOrganizationRequisites newRequisites)
        {
            requisites = newRequisites;
        }

        public void ExportCounteragents()
        {
            try
            {
                // A null document saves nothing and shows no message.
                XmlDocument xmlDocument = declarationCreator.CreateCounteragentsDocument(AggregationModel);
                if (xmlDocument != null)
                {
                    exportFileHandler.SaveXmlDocument(xmlDocument, declarationCreator.GetCounteragentsXmlFileName());
                }
            }
            catch (Exception ex)
            {
                HandleError(Brarovo.Plugin.AlcoholDeclaration.Properties.Resources.AlcoholDeclarationCounteragentsExportErrorMessage, ex);
            }
        }

        public void ExportTurnover()
        {
            try
            {
                XmlDocument xmlDocument = declarationCreator.CreateTurnoverDocument(AggregationModel);
                if (xmlDocument != null)
                {
                    exportFileHandler.SaveXmlDocument(xmlDocument, declarationCreator.GetTurnoverXmlFileName());
                }
            }
            catch (Exception ex)
            {
                HandleError(Brarovo.Plugin.AlcoholDeclaration.Properties.Resources.AlcoholDeclarationTurnoverExportErrorMessage, ex);
            }
        }

        public void ExportDeclaration(YearQuarter yearQuarterValue, int year, bool corrective, int correctionNumber)
        {
            try
            {
                XmlDocument xmlDocument = declarationCreator.CreateDeclarationDocument(AggregationModel, yearQuarterValue, year, corrective, correctionNumber);
                if (xmlDocument != null)
                {
                    // The file name is built from the requisites, the year and the quarter's XML
                    // export code.
                    exportFileHandler.SaveXmlDocument(xmlDocument, declarationCreator.GetDeclarationXmlFileName(requisites, year, yearQuarterValue.XmlExportCode));
                }
            }
            catch (Exception ex)
            {
                HandleError(Brarovo.Plugin.AlcoholDeclaration.Properties.Resources.AlcoholDeclarationExportErrorMessage, ex);
            }
        }
        public void PrintReport(YearQuarter yearQuarterValue, int year, bool corrective, int correctionNumber)
        {
            // Not wrapped in try, unlike the exports, so failures reach the caller.
            declarationCreator.PrintReport(AggregationModel, yearQuarterValue, year, corrective, correctionNumber);
        }

        private void HandleError(string message, Exception ex)
        {
            // The full exception goes to the log, and the user sees the message with the exception
            // text appended after a space.
            log.Error(ex.Message, ex);
            GuiUtil.ShowErrorMessage(parent, $"{message} {ex.Message}");
        }
    }
}
