/*
 * Hosts a three-tab editor for a strong-alcohol declaration: turnover per alcohol class and
 * producer, incoming deliveries, and returns. The public constructor rejects any version other
 * than the two strong ones, then wires format providers and completion lists, and hides or
 * renumbers columns for that version. InitModel must then be called to bind the three lists of an
 * AlcoholDeclarationModel to the grids. Totals and supplier license details are not stored but
 * computed per row in the unbound-column handlers. Every new row in any of the three lists gets
 * the control's Department.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using log4net;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.Common;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using DataType = Brarovo.Framework.UI.Common.DataType;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Strong-alcohol variant of AlcoholDeclarationControl whose grid layout depends on the
    /// declaration version given at construction.
    /// </summary>
    public class StrongDeclarationControl : AlcoholDeclarationControl
    {
        /// <summary>
        /// Set only by the public constructor, and read by FixColumnsForVersion and the return
        /// section, so it must be assigned before NonDesignerInitializeComponent runs.
        /// </summary>
        private readonly AlcoholDeclarationVersion version;

        /// <summary>
        /// Builds only the designer layout; the public constructor chains here first so every
        /// component exists before it is configured.
        /// </summary>
        protected StrongDeclarationControl()
        {
            InitializeComponent();
        }

        public StrongDeclarationControl(DepartmentEntityEx department, AlcoholDeclarationVersion version)
            : this()
        {
            // At design time the version check and all runtime wiring are skipped, leaving version
            // at its default.
            if (VsHelper.IsDesigntime)
            {
                return;
            }

            // Only Strong_v37 and Strong_v11 pass; any other value throws before any grid is
            // configured.
            if (version != AlcoholDeclarationVersion.Strong_v37 && version != AlcoholDeclarationVersion.Strong_v11)
            {
                throw new Exception($"Версия {version.ToString()} не является версией декларации по крепкому алкоголю.");
            }

            this.version = version;

            NonDesignerInitializeComponent();

            // Stored after wiring because only the InitNewRow handlers read it, when the user adds
            // rows.
            Department = department;
        }

        /// <summary>
        /// All three binding sources read from the same model; ResetBindings(false) makes the grids
        /// reread their lists without reloading column metadata.
        /// </summary>
        public override void InitModel(IModelAdapter adapter)
        {
            modelAdapter = adapter;

            bindingSourceAlcoholTurnover.DataSource = modelAdapter.GetModel<AlcoholDeclarationModel>().TurnoverRecords;
            bindingSourceAlcoholIncome.DataSource = modelAdapter.GetModel<AlcoholDeclarationModel>().IncomeRecords;
            bindingSourceAlcoholReturn.DataSource = modelAdapter.GetModel<AlcoholDeclarationModel>().ReturnRecords;

            bindingSourceAlcoholTurnover.ResetBindings(false);
            bindingSourceAlcoholIncome.ResetBindings(false);
            bindingSourceAlcoholReturn.ResetBindings(false);
        }

        /// <summary>
        /// The base class applies the balance; the refresh then recomputes the turnover grid's
        /// unbound totals for every visible row.
        /// </summary>
        public override void SetIncomeBalance(Dictionary<AlcoholClass, Dictionary<User, decimal>> balance)
        {
            base.SetIncomeBalance(balance);

            gridViewAlcoholTurnover.RefreshData();
        }

        /// <summary>
        /// The designer format strings "N", "C", "INN" and "KPP" mean nothing alone; the providers
        /// set here turn one AlcoholClass or User object into a name, code, INN or KPP, so several
        /// columns can share one field. The completion models are created once and shared by the
        /// turnover grid, income grid and return section, and the class lists keep only classes
        /// whose group type is STRONG.
        /// </summary>
        private void NonDesignerInitializeComponent()
        {
            colAlcoholClass.DisplayFormat.Format = AlcoholClassFormatProvider.Instance;
            colAlcoholClassCode.DisplayFormat.Format = AlcoholClassFormatProvider.Instance;
            rcAlcoholClassCodes.DisplayFormat.Format = AlcoholClassFormatProvider.Instance;

            colProducerINN.DisplayFormat.Format = UserFormatProvider.Instance;
            colProducerKPP.DisplayFormat.Format = UserFormatProvider.Instance;

            colIncomeAlcoholClass.DisplayFormat.Format = AlcoholClassFormatProvider.Instance;
            colIncomeAlcoholClassCode.DisplayFormat.Format = AlcoholClassFormatProvider.Instance;

            colIncomeProducerINN.DisplayFormat.Format = UserFormatProvider.Instance;
            colIncomeProducerKPP.DisplayFormat.Format = UserFormatProvider.Instance;

            colIncomeSupplierINN.DisplayFormat.Format = UserFormatProvider.Instance;
            colIncomeSupplierKPP.DisplayFormat.Format = UserFormatProvider.Instance;

            editIncomeAlcoholClassCodes.DisplayFormat.Format = AlcoholClassFormatProvider.Instance;

            returnSection.SetGridDataSource(bindingSourceAlcoholReturn);
            returnSection.SetColumnsAlcoholClassFormat(AlcoholClassFormatProvider.Instance);
            returnSection.SetColumnsUserFormat(UserFormatProvider.Instance);

            if (DesignMode)
            {
                return;
            }

            var alcoholClassesCompletionModel = BrarovoCompletionModels.INSTANCE.CreateAlcoholClassesByName();
            alcoholClassesCompletionModel.AddHardFilter("",
                ac => Equals(ac.AlcoholClassGroup.Type,AlcoholType.STRONG));

            var alcoholClassesCodesCompletionModel = BrarovoCompletionModels.INSTANCE.CreateAlcoholClassesByCode();
            alcoholClassesCodesCompletionModel.AddHardFilter("",
                ac => Equals(ac.AlcoholClassGroup.Type,AlcoholType.STRONG));

            var usersCompletionModel = BrarovoCompletionModels.INSTANCE.CreateProducersAndImporters();
            var supplierCompletionModel = BrarovoCompletionModels.INSTANCE.CreateSupplier(true, true, false);

            rcAlcoholClasses.DataModel = alcoholClassesCompletionModel;
            rcAlcoholClassCodes.DataModel = alcoholClassesCodesCompletionModel;
            rcProducers.DataModel = usersCompletionModel;
            rcIncomeAlcoholClasses.DataModel = alcoholClassesCompletionModel;
            editIncomeAlcoholClassCodes.DataModel = alcoholClassesCodesCompletionModel;
            rcIncomeProducers.DataModel = usersCompletionModel;
            rcIncomeSuppliers.DataModel = supplierCompletionModel;

            returnSection.SetAlcoholClasssesModel(alcoholClassesCompletionModel, alcoholClassesCodesCompletionModel);
            returnSection.SetUsersModel(usersCompletionModel, supplierCompletionModel);
            returnSection.OnInitNewRow += returnSection_OnInitNewRow;
            returnSection.SetVersion(version);

            FixColumnsForVersion();
        }

        /// <summary>
        /// For v37 the imported and depreciated bands are hidden and the following captions shift
        /// down so the numbering stays continuous, e.g. the purchasing total becomes 9 and the
        /// final balance 19; the income grid also loses its license band and renumbers from 10. For
        /// v11 the activity-type band and the whole return tab are hidden.
        /// </summary>
        private void FixColumnsForVersion()
        {
            if (version == AlcoholDeclarationVersion.Strong_v37)
            {
                gridBandAmountImported.Visible = false;
                gridBandDepreciated.Visible = false;

                colPurchasingTotal.Caption = "9";
                colReturnedAmount.Caption = "10";

                colOtherIncomeAmount.Caption = "11";
                colInternalIncomeAmount.Caption = "12";
                colIncomeTotal.Caption = "13";
                colSoldAmount.Caption = "14";
                
                colOtherOutcomeAmount.Caption = "15";
                colReturnedToSupplierAmount.Caption = "16";
                colInternalOutcomeAmount.Caption = "17";
                colOutcomeTotal.Caption = "18";
                colFinalBalance.Caption = "19";

                gridBandIncomeLicense.Visible = false;
                colIncomeDate.Caption = "10";
                colIncomeTransportInvoiceNumber.Caption = "11";
                colIncomeCustomsDeclarationNumber.Caption = "12";
                colIncomeVolume.Caption = "13";
            }
            else if (version == AlcoholDeclarationVersion.Strong_v11)
            {
                gridBandIncomeActivityType.Visible = false;
                xtraTabPageReturn.PageVisible = false;
            }
        }

        /// <summary>
        /// Example: initial 10, income total 5, outcome total 3 gives 12; the result is not clamped
        /// and may be negative.
        /// </summary>
        private decimal GetFinalBalance(AlcoholTurnoverItem record)
        {
            return record.InitialBalance + GetIncomeTotal(record) - GetOutcomeTotal(record);
        }

        private decimal GetOutcomeTotal(AlcoholTurnoverItem record)
        {
            return record.SoldAmount + record.OtherOutcomeAmount + record.ReturnedToSupplierAmount +
                   record.InternalOutcomeAmount;
        }

        /// <summary>
        /// Builds on GetPurchasingTotal, so any change there moves the income total and the final
        /// balance too.
        /// </summary>
        private decimal GetIncomeTotal(AlcoholTurnoverItem record)
        {
            return GetPurchasingTotal(record) + record.ReturnedAmount + record.OtherIncomeAmount +
                   record.InternalIncomeAmount;
        }

        /// <summary>
        /// Includes IncomeAmountImported even for v37, where its band is hidden.
        /// </summary>
        private decimal GetPurchasingTotal(AlcoholTurnoverItem record)
        {
            return record.IncomeAmountFromProducer + record.IncomeAmountFromSupplier + record.IncomeAmountImported;
        }

        /// <summary>
        /// Deletes every selected row of the menu's view, not only the one that was right-clicked.
        /// </summary>
        private void AddDataRowMenuItems(GridViewMenu menu)
        {
            menu.Items.Add(new DXMenuItem(Resources.DeleteText, (s, e) => menu.View.DeleteSelectedRows()));
        }

        /// <summary>
        /// Fills the read-only supplier columns from the row's Supplier; each value is null when no
        /// supplier is set. The activity-type check is separate from the else-if chain that follows
        /// it, so both are tested for every call.
        /// </summary>
        private void gridViewAlcoholIncome_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (!(sender is GridView))
            {
                return;
            }

            var record = e.Row as AlcoholIncomeItem;

            if (record == null)
            {
                return;
            }

            if (e.Column == colActivityType)
            {
                e.Value = record.Supplier?.LicenseActivityType;
            }

            if (e.Column == colIncomeLicenseSN)
            {
                e.Value = record.Supplier?.PassportSeriesNumber;
            }
            else if (e.Column == colIncomeSupplierLicenseDate)
            {
                e.Value = record.Supplier?.PassportIssueDate;
            }
            else if (e.Column == colIncomeSupplierLicenseExpiryDate)
            {
                e.Value = record.Supplier?.PassportValidTillDate;
            }
            else if (e.Column == colIncomeSupplierLicenseIssuer)
            {
                e.Value = record.Supplier?.PassportIssuer;
            }
        }

        /// <summary>
        /// Also attached to the income grid in InitializeComponent. The delete item is added only
        /// when the click lands on a data row, so headers, the filter row and the new-item row get
        /// no delete entry.
        /// </summary>
        private void gridViewAlcoholTurnover_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            var view = sender as GridView;
            if (view == null)
            {
                return;
            }

            if (e.Menu != null && e.HitInfo.InRow && view.IsDataRow(e.HitInfo.RowHandle))
            {
                AddDataRowMenuItems(e.Menu);
            }
        }

        /// <summary>
        /// Totals are computed on each request from the record's stored amounts, so editing any
        /// amount updates them without writing back to the record.
        /// </summary>
        private void gridViewAlcoholTurnover_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (!(sender is GridView))
            {
                return;
            }

            var record = e.Row as AlcoholTurnoverItem;
            if (record == null)
            {
                return;
            }

            if (e.Column == colPurchasingTotal)
            {
                e.Value = GetPurchasingTotal(record);
            }
            else if (e.Column == colIncomeTotal)
            {
                e.Value = GetIncomeTotal(record);
            }
            else if (e.Column == colOutcomeTotal)
            {
                e.Value = GetOutcomeTotal(record);
            }
            else if (e.Column == colFinalBalance)
            {
                e.Value = GetFinalBalance(record);
            }
        }

        /// <summary>
        /// Runs when the user starts a row in the new-item row at the top; rows of another type are
        /// left untouched.
        /// </summary>
        private void gridViewAlcoholTurnover_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var record = (sender as GridView)?.GetRow(e.RowHandle) as AlcoholTurnoverItem;
            if (record == null)
            {
                return;
            }

            record.Department = Department;
        }

        /// <summary>
        /// Same stamping as for turnover rows, for income records.
        /// </summary>
        private void gridViewAlcoholIncome_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var record = (sender as GridView)?.GetRow(e.RowHandle) as AlcoholIncomeItem;
            if (record == null)
            {
                return;
            }

            record.Department = Department;
        }

        /// <summary>
        /// Subscribed in NonDesignerInitializeComponent, so return rows only get a Department
        /// outside design mode.
        /// </summary>
        private void returnSection_OnInitNewRow(object sender, InitNewRowEventArgs e)
        {
            var record = (sender as GridView)?.GetRow(e.RowHandle) as AlcoholReturnItem;
            if (record == null)
            {
                return;
            }

            record.Department = Department;
        }

        #region Designer
        /// <summary>
        /// Logger keyed by the base class type rather than this class.
        /// </summary>
        private static readonly ILog Log = LogFactory.Instance.GetLogger<AlcoholDeclarationControl>();

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private GridControl gridAlcoholTurnover;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases the three binding sources created with it as their
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Layout only, built by the designer. Columns that share FieldName "AlcoholClass",
        /// "Producer" or "Supplier" show the same object under different format strings. Columns
        /// with an UnboundType get their values from the CustomUnboundColumnData handlers.
        /// BeginInit/EndInit bracket the setup so each component applies its settings once, at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StrongDeclarationControl));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridAlcoholTurnover = new DevExpress.XtraGrid.GridControl();
            this.bindingSourceAlcoholTurnover = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewAlcoholTurnover = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAlcoholClass = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rcAlcoholClasses = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAlcoholClassCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rcAlcoholClassCodes = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colProducer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rcProducers = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colProducerINN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colProducerKPP = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colInitialBalance = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rteAmount = new Brarovo.Framework.UI.Common.RepositoryItemBrarovoTextEdit();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeAmountFromProducer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeAmountFromSupplier = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandAmountImported = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAmountImported = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPurchasingTotal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnedAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOtherIncomeAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colInternalIncomeAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeTotal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand19 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand21 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSoldAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand22 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOtherOutcomeAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand23 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReturnedToSupplierAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand24 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colInternalOutcomeAmount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand25 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOutcomeTotal = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand20 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colFinalBalance = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandDepreciated = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colDepreciated = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridAlcoholIncome = new DevExpress.XtraGrid.GridControl();
            this.bindingSourceAlcoholIncome = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewAlcoholIncome = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand26 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeAlcoholClass = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rcIncomeAlcoholClasses = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBand27 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeAlcoholClassCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.editIncomeAlcoholClassCodes = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBand28 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand34 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeProducer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rcIncomeProducers = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBand35 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeProducerINN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand36 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeProducerKPP = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand29 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand37 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeSupplier = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.rcIncomeSuppliers = new Brarovo.UI.Common.RepositoryItemBrarovoCompletion();
            this.gridBand38 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeSupplierINN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand39 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeSupplierKPP = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandIncomeActivityType = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colActivityType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandIncomeLicense = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandLicenseNumber = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeLicenseSN = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandLicenseDateFrom = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeSupplierLicenseDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandLicenseDateTo = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeSupplierLicenseExpiryDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandLicenseGivenBy = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeSupplierLicenseIssuer = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBandIncomeDate = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeDate = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dateEditIncomeDate = new Brarovo.UI.Common.RepositoryItemBrarovoDateEdit();
            this.gridBandIncomeTransportInvoiceNumber = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeTransportInvoiceNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand32 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeCustomsDeclarationNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand33 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colIncomeVolume = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.editIncomeVolume = new Brarovo.Framework.UI.Common.RepositoryItemBrarovoTextEdit();
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageTurnover = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageIncome = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPageReturn = new DevExpress.XtraTab.XtraTabPage();
            this.returnSection = new Brarovo.UI.AlcoholTurnover.AlcoholDeclarationReturnSectionControl();
            this.bindingSourceAlcoholReturn = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridAlcoholTurnover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAlcoholTurnover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAlcoholTurnover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcAlcoholClasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcAlcoholClassCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcProducers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAlcoholIncome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAlcoholIncome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAlcoholIncome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcIncomeAlcoholClasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editIncomeAlcoholClassCodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcIncomeProducers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcIncomeSuppliers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditIncomeDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditIncomeDate.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editIncomeVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.xtraTabPageTurnover.SuspendLayout();
            this.xtraTabPageIncome.SuspendLayout();
            this.xtraTabPageReturn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAlcoholReturn)).BeginInit();
            this.SuspendLayout();
            // 
            // gridAlcoholTurnover
            // 
            resources.ApplyResources(this.gridAlcoholTurnover, "gridAlcoholTurnover");
            this.gridAlcoholTurnover.DataSource = this.bindingSourceAlcoholTurnover;
            this.gridAlcoholTurnover.MainView = this.gridViewAlcoholTurnover;
            this.gridAlcoholTurnover.Name = "gridAlcoholTurnover";
            this.gridAlcoholTurnover.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
            {
            this.rcAlcoholClasses,
            this.rcProducers,
            this.rteAmount,
            this.rcAlcoholClassCodes});
            this.gridAlcoholTurnover.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAlcoholTurnover});
            // 
            // bindingSourceAlcoholTurnover
            // 
            this.bindingSourceAlcoholTurnover.DataSource = typeof(Brarovo.UI.AlcoholTurnover.AlcoholTurnoverItem);
            // 
            // gridViewAlcoholTurnover
            // 
            this.gridViewAlcoholTurnover.Appearance.OddRow.BackColor = ((System.Drawing.Color) (resources.GetObject("gridViewAlcoholTurnover.Appearance.OddRow.BackColor")));
            this.gridViewAlcoholTurnover.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewAlcoholTurnover.BandPanelRowHeight = 40;
            this.gridViewAlcoholTurnover.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand7,
            this.gridBand8,
            this.gridBand19,
            this.gridBand20,
            this.gridBandDepreciated});
            this.gridViewAlcoholTurnover.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colAlcoholClass,
            this.colAlcoholClassCode,
            this.colProducer,
            this.colProducerINN,
            this.colProducerKPP,
            this.colInitialBalance,
            this.colIncomeAmountFromProducer,
            this.colIncomeAmountFromSupplier,
            this.colAmountImported,
            this.colPurchasingTotal,
            this.colReturnedAmount,
            this.colOtherIncomeAmount,
            this.colInternalIncomeAmount,
            this.colIncomeTotal,
            this.colSoldAmount,
            this.colOtherOutcomeAmount,
            this.colReturnedToSupplierAmount,
            this.colInternalOutcomeAmount,
            this.colOutcomeTotal,
            this.colFinalBalance,
            this.colDepreciated});
            this.gridViewAlcoholTurnover.GridControl = this.gridAlcoholTurnover;
            this.gridViewAlcoholTurnover.Name = "gridViewAlcoholTurnover";
            resources.ApplyResources(this.gridViewAlcoholTurnover, "gridViewAlcoholTurnover");
            this.gridViewAlcoholTurnover.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewAlcoholTurnover.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewAlcoholTurnover.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridViewAlcoholTurnover.OptionsView.ShowAutoFilterRow = true;
            this.gridViewAlcoholTurnover.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewAlcoholTurnover.OptionsView.ShowGroupPanel = false;
            this.gridViewAlcoholTurnover.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewAlcoholTurnover_ShowGridMenu);
            this.gridViewAlcoholTurnover.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridViewAlcoholTurnover_InitNewRow);
            this.gridViewAlcoholTurnover.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewAlcoholTurnover_CustomUnboundColumnData);
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand1, "gridBand1");
            this.gridBand1.Columns.Add(this.colAlcoholClass);
            this.gridBand1.OptionsBand.AllowMove = false;
            this.gridBand1.VisibleIndex = 0;
            // 
            // colAlcoholClass
            // 
            this.colAlcoholClass.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colAlcoholClass.AppearanceCell.BackColor")));
            this.colAlcoholClass.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colAlcoholClass, "colAlcoholClass");
            this.colAlcoholClass.ColumnEdit = this.rcAlcoholClasses;
            this.colAlcoholClass.DisplayFormat.FormatString = "N";
            this.colAlcoholClass.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colAlcoholClass.FieldName = "AlcoholClass";
            this.colAlcoholClass.Name = "colAlcoholClass";
            this.colAlcoholClass.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // rcAlcoholClasses
            // 
            this.rcAlcoholClasses.AddIfNotExists = false;
            this.rcAlcoholClasses.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.rcAlcoholClasses, "rcAlcoholClasses");
            this.rcAlcoholClasses.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("rcAlcoholClasses.Buttons"))))});
            this.rcAlcoholClasses.CurrentObject = null;
            this.rcAlcoholClasses.DataModel = null;
            this.rcAlcoholClasses.DropDownRows = 13;
            this.rcAlcoholClasses.ExactNameDeletedITemsShow = true;
            this.rcAlcoholClasses.FirstColumnWidth = 20;
            this.rcAlcoholClasses.HotTrackItems = false;
            this.rcAlcoholClasses.ImmediatePopup = true;
            this.rcAlcoholClasses.Name = "rcAlcoholClasses";
            this.rcAlcoholClasses.ShowAddButton = false;
            this.rcAlcoholClasses.ShowEditButton = false;
            this.rcAlcoholClasses.ShowFooter = false;
            this.rcAlcoholClasses.ShowHeader = false;
            this.rcAlcoholClasses.ShowPopupShadow = false;
            this.rcAlcoholClasses.SortData = true;
            this.rcAlcoholClasses.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rcAlcoholClasses.ValidateOnEnterKey = true;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand2, "gridBand2");
            this.gridBand2.Columns.Add(this.colAlcoholClassCode);
            this.gridBand2.OptionsBand.AllowMove = false;
            this.gridBand2.VisibleIndex = 1;
            // 
            // colAlcoholClassCode
            // 
            this.colAlcoholClassCode.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colAlcoholClassCode.AppearanceCell.BackColor")));
            this.colAlcoholClassCode.AppearanceCell.Options.UseBackColor = true;
            this.colAlcoholClassCode.AppearanceHeader.Options.UseFont = true;
            this.colAlcoholClassCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colAlcoholClassCode.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.colAlcoholClassCode, "colAlcoholClassCode");
            this.colAlcoholClassCode.ColumnEdit = this.rcAlcoholClassCodes;
            this.colAlcoholClassCode.DisplayFormat.FormatString = "C";
            this.colAlcoholClassCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colAlcoholClassCode.FieldName = "AlcoholClass";
            this.colAlcoholClassCode.Name = "colAlcoholClassCode";
            this.colAlcoholClassCode.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colAlcoholClassCode.OptionsColumn.AllowMove = false;
            this.colAlcoholClassCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // rcAlcoholClassCodes
            // 
            this.rcAlcoholClassCodes.AddIfNotExists = false;
            this.rcAlcoholClassCodes.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.rcAlcoholClassCodes, "rcAlcoholClassCodes");
            this.rcAlcoholClassCodes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("rcAlcoholClassCodes.Buttons"))))});
            this.rcAlcoholClassCodes.CurrentObject = null;
            this.rcAlcoholClassCodes.DataModel = null;
            this.rcAlcoholClassCodes.DropDownRows = 13;
            this.rcAlcoholClassCodes.ExactNameDeletedITemsShow = true;
            this.rcAlcoholClassCodes.FirstColumnWidth = 6;
            this.rcAlcoholClassCodes.HotTrackItems = false;
            this.rcAlcoholClassCodes.ImmediatePopup = true;
            this.rcAlcoholClassCodes.Name = "rcAlcoholClassCodes";
            this.rcAlcoholClassCodes.ShowAddButton = false;
            this.rcAlcoholClassCodes.ShowEditButton = false;
            this.rcAlcoholClassCodes.ShowFooter = false;
            this.rcAlcoholClassCodes.ShowHeader = false;
            this.rcAlcoholClassCodes.ShowPopupShadow = false;
            this.rcAlcoholClassCodes.SortData = true;
            this.rcAlcoholClassCodes.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rcAlcoholClassCodes.ValidateOnEnterKey = true;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand3, "gridBand3");
            this.gridBand3.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand4,
            this.gridBand5,
            this.gridBand6});
            this.gridBand3.OptionsBand.AllowMove = false;
            this.gridBand3.VisibleIndex = 2;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand4, "gridBand4");
            this.gridBand4.Columns.Add(this.colProducer);
            this.gridBand4.OptionsBand.AllowMove = false;
            this.gridBand4.VisibleIndex = 0;
            // 
            // colProducer
            // 
            this.colProducer.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colProducer.AppearanceCell.BackColor")));
            this.colProducer.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colProducer, "colProducer");
            this.colProducer.ColumnEdit = this.rcProducers;
            this.colProducer.FieldName = "Producer";
            this.colProducer.Name = "colProducer";
            // 
            // rcProducers
            // 
            this.rcProducers.AddIfNotExists = false;
            this.rcProducers.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.rcProducers, "rcProducers");
            this.rcProducers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("rcProducers.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("rcProducers.Buttons1"))), resources.GetString("rcProducers.Buttons2"), ((int) (resources.GetObject("rcProducers.Buttons3"))), ((bool) (resources.GetObject("rcProducers.Buttons4"))), ((bool) (resources.GetObject("rcProducers.Buttons5"))), ((bool) (resources.GetObject("rcProducers.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation) (resources.GetObject("rcProducers.Buttons7"))), ((System.Drawing.Image) (resources.GetObject("rcProducers.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("rcProducers.Buttons9"), ((object) (resources.GetObject("rcProducers.Buttons10"))), ((DevExpress.Utils.SuperToolTip) (resources.GetObject("rcProducers.Buttons11"))), ((bool) (resources.GetObject("rcProducers.Buttons12"))))});
            this.rcProducers.CurrentObject = null;
            this.rcProducers.DataModel = null;
            this.rcProducers.DropDownRows = 13;
            this.rcProducers.ExactNameDeletedITemsShow = true;
            this.rcProducers.FirstColumnWidth = 20;
            this.rcProducers.HotTrackItems = false;
            this.rcProducers.ImmediatePopup = true;
            this.rcProducers.Name = "rcProducers";
            this.rcProducers.ShowAddButton = true;
            this.rcProducers.ShowEditButton = true;
            this.rcProducers.ShowFooter = false;
            this.rcProducers.ShowHeader = false;
            this.rcProducers.ShowPopupShadow = false;
            this.rcProducers.SortData = true;
            this.rcProducers.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rcProducers.ValidateOnEnterKey = true;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand5, "gridBand5");
            this.gridBand5.Columns.Add(this.colProducerINN);
            this.gridBand5.OptionsBand.AllowMove = false;
            this.gridBand5.VisibleIndex = 1;
            // 
            // colProducerINN
            // 
            this.colProducerINN.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colProducerINN.AppearanceCell.BackColor")));
            this.colProducerINN.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colProducerINN, "colProducerINN");
            this.colProducerINN.DisplayFormat.FormatString = "INN";
            this.colProducerINN.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colProducerINN.FieldName = "Producer";
            this.colProducerINN.Name = "colProducerINN";
            this.colProducerINN.OptionsColumn.AllowEdit = false;
            this.colProducerINN.OptionsColumn.AllowFocus = false;
            this.colProducerINN.OptionsColumn.AllowMove = false;
            this.colProducerINN.OptionsColumn.ReadOnly = true;
            this.colProducerINN.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridBand6
            // 
            this.gridBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand6, "gridBand6");
            this.gridBand6.Columns.Add(this.colProducerKPP);
            this.gridBand6.OptionsBand.AllowMove = false;
            this.gridBand6.VisibleIndex = 2;
            // 
            // colProducerKPP
            // 
            this.colProducerKPP.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colProducerKPP.AppearanceCell.BackColor")));
            this.colProducerKPP.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colProducerKPP, "colProducerKPP");
            this.colProducerKPP.DisplayFormat.FormatString = "KPP";
            this.colProducerKPP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colProducerKPP.FieldName = "Producer";
            this.colProducerKPP.Name = "colProducerKPP";
            this.colProducerKPP.OptionsColumn.AllowEdit = false;
            this.colProducerKPP.OptionsColumn.AllowFocus = false;
            this.colProducerKPP.OptionsColumn.AllowMove = false;
            this.colProducerKPP.OptionsColumn.ReadOnly = true;
            this.colProducerKPP.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand7, "gridBand7");
            this.gridBand7.Columns.Add(this.colInitialBalance);
            this.gridBand7.OptionsBand.AllowMove = false;
            this.gridBand7.VisibleIndex = 3;
            // 
            // colInitialBalance
            // 
            this.colInitialBalance.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colInitialBalance.AppearanceCell.BackColor")));
            this.colInitialBalance.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colInitialBalance, "colInitialBalance");
            this.colInitialBalance.ColumnEdit = this.rteAmount;
            this.colInitialBalance.DisplayFormat.FormatString = "n5";
            this.colInitialBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInitialBalance.FieldName = "InitialBalance";
            this.colInitialBalance.Name = "colInitialBalance";
            // 
            // rteAmount
            // 
            this.rteAmount.AllowNegativNumber = false;
            this.rteAmount.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.rteAmount, "rteAmount");
            this.rteAmount.DataType = DataType.Double;
            this.rteAmount.DisplayFormat.FormatString = "n5";
            this.rteAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.rteAmount.EditFormat.FormatString = "n5";
            this.rteAmount.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.rteAmount.Mask.EditMask = resources.GetString("rteAmount.Mask.EditMask");
            this.rteAmount.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType) (resources.GetObject("rteAmount.Mask.MaskType")));
            this.rteAmount.Mask.UseMaskAsDisplayFormat = ((bool) (resources.GetObject("rteAmount.Mask.UseMaskAsDisplayFormat")));
            this.rteAmount.Name = "rteAmount";
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand8.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand8, "gridBand8");
            this.gridBand8.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand9,
            this.gridBand15,
            this.gridBand16,
            this.gridBand17,
            this.gridBand18});
            this.gridBand8.OptionsBand.AllowMove = false;
            this.gridBand8.VisibleIndex = 4;
            // 
            // gridBand9
            // 
            this.gridBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand9.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand9, "gridBand9");
            this.gridBand9.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand10,
            this.gridBand14});
            this.gridBand9.OptionsBand.AllowMove = false;
            this.gridBand9.VisibleIndex = 0;
            // 
            // gridBand10
            // 
            this.gridBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand10.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand10, "gridBand10");
            this.gridBand10.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand11,
            this.gridBand12,
            this.gridBandAmountImported});
            this.gridBand10.OptionsBand.AllowMove = false;
            this.gridBand10.VisibleIndex = 0;
            // 
            // gridBand11
            // 
            this.gridBand11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand11.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand11, "gridBand11");
            this.gridBand11.Columns.Add(this.colIncomeAmountFromProducer);
            this.gridBand11.OptionsBand.AllowMove = false;
            this.gridBand11.VisibleIndex = 0;
            // 
            // colIncomeAmountFromProducer
            // 
            resources.ApplyResources(this.colIncomeAmountFromProducer, "colIncomeAmountFromProducer");
            this.colIncomeAmountFromProducer.ColumnEdit = this.rteAmount;
            this.colIncomeAmountFromProducer.DisplayFormat.FormatString = "n5";
            this.colIncomeAmountFromProducer.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIncomeAmountFromProducer.FieldName = "IncomeAmountFromProducer";
            this.colIncomeAmountFromProducer.Name = "colIncomeAmountFromProducer";
            // 
            // gridBand12
            // 
            this.gridBand12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand12.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand12, "gridBand12");
            this.gridBand12.Columns.Add(this.colIncomeAmountFromSupplier);
            this.gridBand12.OptionsBand.AllowMove = false;
            this.gridBand12.VisibleIndex = 1;
            // 
            // colIncomeAmountFromSupplier
            // 
            resources.ApplyResources(this.colIncomeAmountFromSupplier, "colIncomeAmountFromSupplier");
            this.colIncomeAmountFromSupplier.ColumnEdit = this.rteAmount;
            this.colIncomeAmountFromSupplier.DisplayFormat.FormatString = "n5";
            this.colIncomeAmountFromSupplier.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIncomeAmountFromSupplier.FieldName = "IncomeAmountFromSupplier";
            this.colIncomeAmountFromSupplier.Name = "colIncomeAmountFromSupplier";
            // 
            // gridBandAmountImported
            // 
            this.gridBandAmountImported.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandAmountImported.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandAmountImported, "gridBandAmountImported");
            this.gridBandAmountImported.Columns.Add(this.colAmountImported);
            this.gridBandAmountImported.OptionsBand.AllowMove = false;
            this.gridBandAmountImported.VisibleIndex = 2;
            // 
            // colAmountImported
            // 
            resources.ApplyResources(this.colAmountImported, "colAmountImported");
            this.colAmountImported.ColumnEdit = this.rteAmount;
            this.colAmountImported.DisplayFormat.FormatString = "n5";
            this.colAmountImported.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmountImported.FieldName = "IncomeAmountImported";
            this.colAmountImported.Name = "colAmountImported";
            // 
            // gridBand14
            // 
            this.gridBand14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand14.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand14, "gridBand14");
            this.gridBand14.Columns.Add(this.colPurchasingTotal);
            this.gridBand14.OptionsBand.AllowMove = false;
            this.gridBand14.VisibleIndex = 1;
            // 
            // colPurchasingTotal
            // 
            this.colPurchasingTotal.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colPurchasingTotal.AppearanceCell.BackColor")));
            this.colPurchasingTotal.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colPurchasingTotal, "colPurchasingTotal");
            this.colPurchasingTotal.DisplayFormat.FormatString = "n5";
            this.colPurchasingTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPurchasingTotal.FieldName = "PurchasingTotal";
            this.colPurchasingTotal.Name = "colPurchasingTotal";
            this.colPurchasingTotal.OptionsColumn.AllowEdit = false;
            this.colPurchasingTotal.OptionsColumn.AllowFocus = false;
            this.colPurchasingTotal.OptionsColumn.AllowMove = false;
            this.colPurchasingTotal.OptionsColumn.ReadOnly = true;
            this.colPurchasingTotal.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // gridBand15
            // 
            this.gridBand15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand15.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand15, "gridBand15");
            this.gridBand15.Columns.Add(this.colReturnedAmount);
            this.gridBand15.OptionsBand.AllowMove = false;
            this.gridBand15.VisibleIndex = 1;
            // 
            // colReturnedAmount
            // 
            resources.ApplyResources(this.colReturnedAmount, "colReturnedAmount");
            this.colReturnedAmount.ColumnEdit = this.rteAmount;
            this.colReturnedAmount.DisplayFormat.FormatString = "n5";
            this.colReturnedAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReturnedAmount.FieldName = "ReturnedAmount";
            this.colReturnedAmount.Name = "colReturnedAmount";
            // 
            // gridBand16
            // 
            this.gridBand16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand16.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand16, "gridBand16");
            this.gridBand16.Columns.Add(this.colOtherIncomeAmount);
            this.gridBand16.OptionsBand.AllowMove = false;
            this.gridBand16.VisibleIndex = 2;
            // 
            // colOtherIncomeAmount
            // 
            resources.ApplyResources(this.colOtherIncomeAmount, "colOtherIncomeAmount");
            this.colOtherIncomeAmount.ColumnEdit = this.rteAmount;
            this.colOtherIncomeAmount.DisplayFormat.FormatString = "n5";
            this.colOtherIncomeAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOtherIncomeAmount.FieldName = "OtherIncomeAmount";
            this.colOtherIncomeAmount.Name = "colOtherIncomeAmount";
            // 
            // gridBand17
            // 
            this.gridBand17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand17.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand17, "gridBand17");
            this.gridBand17.Columns.Add(this.colInternalIncomeAmount);
            this.gridBand17.OptionsBand.AllowMove = false;
            this.gridBand17.VisibleIndex = 3;
            // 
            // colInternalIncomeAmount
            // 
            resources.ApplyResources(this.colInternalIncomeAmount, "colInternalIncomeAmount");
            this.colInternalIncomeAmount.ColumnEdit = this.rteAmount;
            this.colInternalIncomeAmount.DisplayFormat.FormatString = "n5";
            this.colInternalIncomeAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInternalIncomeAmount.FieldName = "InternalIncomeAmount";
            this.colInternalIncomeAmount.Name = "colInternalIncomeAmount";
            // 
            // gridBand18
            // 
            resources.ApplyResources(this.gridBand18, "gridBand18");
            this.gridBand18.Columns.Add(this.colIncomeTotal);
            this.gridBand18.OptionsBand.AllowMove = false;
            this.gridBand18.VisibleIndex = 4;
            // 
            // colIncomeTotal
            // 
            this.colIncomeTotal.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeTotal.AppearanceCell.BackColor")));
            this.colIncomeTotal.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeTotal, "colIncomeTotal");
            this.colIncomeTotal.DisplayFormat.FormatString = "n5";
            this.colIncomeTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIncomeTotal.FieldName = "IncomeTotal";
            this.colIncomeTotal.Name = "colIncomeTotal";
            this.colIncomeTotal.OptionsColumn.AllowEdit = false;
            this.colIncomeTotal.OptionsColumn.AllowFocus = false;
            this.colIncomeTotal.OptionsColumn.AllowMove = false;
            this.colIncomeTotal.OptionsColumn.ReadOnly = true;
            this.colIncomeTotal.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // gridBand19
            // 
            resources.ApplyResources(this.gridBand19, "gridBand19");
            this.gridBand19.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand21,
            this.gridBand22,
            this.gridBand23,
            this.gridBand24,
            this.gridBand25});
            this.gridBand19.OptionsBand.AllowMove = false;
            this.gridBand19.VisibleIndex = 5;
            // 
            // gridBand21
            // 
            this.gridBand21.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand21.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand21, "gridBand21");
            this.gridBand21.Columns.Add(this.colSoldAmount);
            this.gridBand21.OptionsBand.AllowMove = false;
            this.gridBand21.VisibleIndex = 0;
            // 
            // colSoldAmount
            // 
            resources.ApplyResources(this.colSoldAmount, "colSoldAmount");
            this.colSoldAmount.ColumnEdit = this.rteAmount;
            this.colSoldAmount.DisplayFormat.FormatString = "n5";
            this.colSoldAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSoldAmount.FieldName = "SoldAmount";
            this.colSoldAmount.Name = "colSoldAmount";
            // 
            // gridBand22
            // 
            this.gridBand22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand22.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand22, "gridBand22");
            this.gridBand22.Columns.Add(this.colOtherOutcomeAmount);
            this.gridBand22.OptionsBand.AllowMove = false;
            this.gridBand22.VisibleIndex = 1;
            // 
            // colOtherOutcomeAmount
            // 
            resources.ApplyResources(this.colOtherOutcomeAmount, "colOtherOutcomeAmount");
            this.colOtherOutcomeAmount.ColumnEdit = this.rteAmount;
            this.colOtherOutcomeAmount.DisplayFormat.FormatString = "n5";
            this.colOtherOutcomeAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOtherOutcomeAmount.FieldName = "OtherOutcomeAmount";
            this.colOtherOutcomeAmount.Name = "colOtherOutcomeAmount";
            // 
            // gridBand23
            // 
            this.gridBand23.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand23.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand23, "gridBand23");
            this.gridBand23.Columns.Add(this.colReturnedToSupplierAmount);
            this.gridBand23.OptionsBand.AllowMove = false;
            this.gridBand23.VisibleIndex = 2;
            // 
            // colReturnedToSupplierAmount
            // 
            resources.ApplyResources(this.colReturnedToSupplierAmount, "colReturnedToSupplierAmount");
            this.colReturnedToSupplierAmount.ColumnEdit = this.rteAmount;
            this.colReturnedToSupplierAmount.DisplayFormat.FormatString = "n5";
            this.colReturnedToSupplierAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colReturnedToSupplierAmount.FieldName = "ReturnedToSupplierAmount";
            this.colReturnedToSupplierAmount.Name = "colReturnedToSupplierAmount";
            // 
            // gridBand24
            // 
            this.gridBand24.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand24.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand24, "gridBand24");
            this.gridBand24.Columns.Add(this.colInternalOutcomeAmount);
            this.gridBand24.OptionsBand.AllowMove = false;
            this.gridBand24.VisibleIndex = 3;
            // 
            // colInternalOutcomeAmount
            // 
            resources.ApplyResources(this.colInternalOutcomeAmount, "colInternalOutcomeAmount");
            this.colInternalOutcomeAmount.ColumnEdit = this.rteAmount;
            this.colInternalOutcomeAmount.DisplayFormat.FormatString = "n5";
            this.colInternalOutcomeAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInternalOutcomeAmount.FieldName = "InternalOutcomeAmount";
            this.colInternalOutcomeAmount.Name = "colInternalOutcomeAmount";
            // 
            // gridBand25
            // 
            resources.ApplyResources(this.gridBand25, "gridBand25");
            this.gridBand25.Columns.Add(this.colOutcomeTotal);
            this.gridBand25.OptionsBand.AllowMove = false;
            this.gridBand25.VisibleIndex = 4;
            // 
            // colOutcomeTotal
            // 
            this.colOutcomeTotal.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colOutcomeTotal.AppearanceCell.BackColor")));
            this.colOutcomeTotal.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colOutcomeTotal, "colOutcomeTotal");
            this.colOutcomeTotal.DisplayFormat.FormatString = "n5";
            this.colOutcomeTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colOutcomeTotal.FieldName = "OutcomeTotal";
            this.colOutcomeTotal.Name = "colOutcomeTotal";
            this.colOutcomeTotal.OptionsColumn.AllowEdit = false;
            this.colOutcomeTotal.OptionsColumn.AllowFocus = false;
            this.colOutcomeTotal.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colOutcomeTotal.OptionsColumn.AllowMove = false;
            this.colOutcomeTotal.OptionsColumn.ReadOnly = true;
            this.colOutcomeTotal.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // gridBand20
            // 
            this.gridBand20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand20.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand20, "gridBand20");
            this.gridBand20.Columns.Add(this.colFinalBalance);
            this.gridBand20.OptionsBand.AllowMove = false;
            this.gridBand20.VisibleIndex = 6;
            // 
            // colFinalBalance
            // 
            this.colFinalBalance.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colFinalBalance.AppearanceCell.BackColor")));
            this.colFinalBalance.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colFinalBalance, "colFinalBalance");
            this.colFinalBalance.DisplayFormat.FormatString = "n5";
            this.colFinalBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colFinalBalance.FieldName = "FinalBalance";
            this.colFinalBalance.Name = "colFinalBalance";
            this.colFinalBalance.OptionsColumn.AllowEdit = false;
            this.colFinalBalance.OptionsColumn.AllowFocus = false;
            this.colFinalBalance.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colFinalBalance.OptionsColumn.AllowMove = false;
            this.colFinalBalance.OptionsColumn.ReadOnly = true;
            this.colFinalBalance.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // gridBandDepreciated
            // 
            this.gridBandDepreciated.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandDepreciated.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandDepreciated, "gridBandDepreciated");
            this.gridBandDepreciated.Columns.Add(this.colDepreciated);
            this.gridBandDepreciated.OptionsBand.AllowMove = false;
            this.gridBandDepreciated.VisibleIndex = 7;
            // 
            // colDepreciated
            // 
            resources.ApplyResources(this.colDepreciated, "colDepreciated");
            this.colDepreciated.ColumnEdit = this.rteAmount;
            this.colDepreciated.DisplayFormat.FormatString = "n5";
            this.colDepreciated.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDepreciated.FieldName = "DepreciatedBalance";
            this.colDepreciated.Name = "colDepreciated";
            this.colDepreciated.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDepreciated.OptionsColumn.AllowMove = false;
            // 
            // gridAlcoholIncome
            // 
            resources.ApplyResources(this.gridAlcoholIncome, "gridAlcoholIncome");
            this.gridAlcoholIncome.DataSource = this.bindingSourceAlcoholIncome;
            this.gridAlcoholIncome.MainView = this.gridViewAlcoholIncome;
            this.gridAlcoholIncome.Name = "gridAlcoholIncome";
            this.gridAlcoholIncome.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.dateEditIncomeDate,
            this.editIncomeVolume,
            this.rcIncomeAlcoholClasses,
            this.rcIncomeProducers,
            this.rcIncomeSuppliers,
            this.editIncomeAlcoholClassCodes});
            this.gridAlcoholIncome.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAlcoholIncome});
            // 
            // bindingSourceAlcoholIncome
            // 
            this.bindingSourceAlcoholIncome.DataSource = typeof(Brarovo.UI.AlcoholTurnover.AlcoholIncomeItem);
            // 
            // gridViewAlcoholIncome
            // 
            this.gridViewAlcoholIncome.Appearance.OddRow.BackColor = ((System.Drawing.Color) (resources.GetObject("gridViewAlcoholIncome.Appearance.OddRow.BackColor")));
            this.gridViewAlcoholIncome.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewAlcoholIncome.BandPanelRowHeight = 35;
            this.gridViewAlcoholIncome.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand26,
            this.gridBand27,
            this.gridBand28,
            this.gridBand29,
            this.gridBandIncomeDate,
            this.gridBandIncomeTransportInvoiceNumber,
            this.gridBand32,
            this.gridBand33});
            this.gridViewAlcoholIncome.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colIncomeAlcoholClass,
            this.colIncomeAlcoholClassCode,
            this.colIncomeProducer,
            this.colIncomeProducerINN,
            this.colIncomeProducerKPP,
            this.colIncomeSupplier,
            this.colIncomeSupplierINN,
            this.colIncomeSupplierKPP,
            this.colIncomeLicenseSN,
            this.colIncomeSupplierLicenseDate,
            this.colIncomeSupplierLicenseExpiryDate,
            this.colIncomeSupplierLicenseIssuer,
            this.colIncomeDate,
            this.colIncomeTransportInvoiceNumber,
            this.colIncomeCustomsDeclarationNumber,
            this.colIncomeVolume,
            this.colActivityType});
            this.gridViewAlcoholIncome.GridControl = this.gridAlcoholIncome;
            this.gridViewAlcoholIncome.Name = "gridViewAlcoholIncome";
            this.gridViewAlcoholIncome.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewAlcoholIncome.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridViewAlcoholIncome.OptionsView.ShowAutoFilterRow = true;
            this.gridViewAlcoholIncome.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridViewAlcoholIncome.OptionsView.ShowGroupPanel = false;
            this.gridViewAlcoholIncome.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewAlcoholTurnover_ShowGridMenu);
            this.gridViewAlcoholIncome.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.gridViewAlcoholIncome_InitNewRow);
            this.gridViewAlcoholIncome.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewAlcoholIncome_CustomUnboundColumnData);
            // 
            // gridBand26
            // 
            this.gridBand26.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand26.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand26, "gridBand26");
            this.gridBand26.Columns.Add(this.colIncomeAlcoholClass);
            this.gridBand26.OptionsBand.AllowMove = false;
            this.gridBand26.VisibleIndex = 0;
            // 
            // colIncomeAlcoholClass
            // 
            this.colIncomeAlcoholClass.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeAlcoholClass.AppearanceCell.BackColor")));
            this.colIncomeAlcoholClass.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeAlcoholClass, "colIncomeAlcoholClass");
            this.colIncomeAlcoholClass.ColumnEdit = this.rcIncomeAlcoholClasses;
            this.colIncomeAlcoholClass.DisplayFormat.FormatString = "N";
            this.colIncomeAlcoholClass.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colIncomeAlcoholClass.FieldName = "AlcoholClass";
            this.colIncomeAlcoholClass.Name = "colIncomeAlcoholClass";
            this.colIncomeAlcoholClass.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colIncomeAlcoholClass.OptionsColumn.AllowMove = false;
            this.colIncomeAlcoholClass.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // rcIncomeAlcoholClasses
            // 
            this.rcIncomeAlcoholClasses.AddIfNotExists = false;
            this.rcIncomeAlcoholClasses.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.rcIncomeAlcoholClasses, "rcIncomeAlcoholClasses");
            this.rcIncomeAlcoholClasses.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("rcIncomeAlcoholClasses.Buttons"))))});
            this.rcIncomeAlcoholClasses.CurrentObject = null;
            this.rcIncomeAlcoholClasses.DataModel = null;
            this.rcIncomeAlcoholClasses.DisplayFormat.FormatString = "N";
            this.rcIncomeAlcoholClasses.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.rcIncomeAlcoholClasses.DropDownRows = 13;
            this.rcIncomeAlcoholClasses.EditFormat.FormatString = "N";
            this.rcIncomeAlcoholClasses.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.rcIncomeAlcoholClasses.ExactNameDeletedITemsShow = true;
            this.rcIncomeAlcoholClasses.FirstColumnWidth = 20;
            this.rcIncomeAlcoholClasses.HotTrackItems = false;
            this.rcIncomeAlcoholClasses.ImmediatePopup = true;
            this.rcIncomeAlcoholClasses.Name = "rcIncomeAlcoholClasses";
            this.rcIncomeAlcoholClasses.ShowAddButton = false;
            this.rcIncomeAlcoholClasses.ShowEditButton = false;
            this.rcIncomeAlcoholClasses.ShowFooter = false;
            this.rcIncomeAlcoholClasses.ShowHeader = false;
            this.rcIncomeAlcoholClasses.ShowPopupShadow = false;
            this.rcIncomeAlcoholClasses.SortData = true;
            this.rcIncomeAlcoholClasses.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rcIncomeAlcoholClasses.ValidateOnEnterKey = true;
            // 
            // gridBand27
            // 
            this.gridBand27.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand27.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand27, "gridBand27");
            this.gridBand27.Columns.Add(this.colIncomeAlcoholClassCode);
            this.gridBand27.OptionsBand.AllowMove = false;
            this.gridBand27.VisibleIndex = 1;
            // 
            // colIncomeAlcoholClassCode
            // 
            this.colIncomeAlcoholClassCode.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeAlcoholClassCode.AppearanceCell.BackColor")));
            this.colIncomeAlcoholClassCode.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeAlcoholClassCode, "colIncomeAlcoholClassCode");
            this.colIncomeAlcoholClassCode.ColumnEdit = this.editIncomeAlcoholClassCodes;
            this.colIncomeAlcoholClassCode.DisplayFormat.FormatString = "C";
            this.colIncomeAlcoholClassCode.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colIncomeAlcoholClassCode.FieldName = "AlcoholClass";
            this.colIncomeAlcoholClassCode.Name = "colIncomeAlcoholClassCode";
            this.colIncomeAlcoholClassCode.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colIncomeAlcoholClassCode.OptionsColumn.AllowMove = false;
            this.colIncomeAlcoholClassCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            // 
            // editIncomeAlcoholClassCodes
            // 
            this.editIncomeAlcoholClassCodes.AddIfNotExists = false;
            this.editIncomeAlcoholClassCodes.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.editIncomeAlcoholClassCodes, "editIncomeAlcoholClassCodes");
            this.editIncomeAlcoholClassCodes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("editIncomeAlcoholClassCodes.Buttons"))))});
            this.editIncomeAlcoholClassCodes.CurrentObject = null;
            this.editIncomeAlcoholClassCodes.DataModel = null;
            this.editIncomeAlcoholClassCodes.DropDownRows = 13;
            this.editIncomeAlcoholClassCodes.ExactNameDeletedITemsShow = true;
            this.editIncomeAlcoholClassCodes.FirstColumnWidth = 6;
            this.editIncomeAlcoholClassCodes.HotTrackItems = false;
            this.editIncomeAlcoholClassCodes.ImmediatePopup = true;
            this.editIncomeAlcoholClassCodes.Name = "editIncomeAlcoholClassCodes";
            this.editIncomeAlcoholClassCodes.ShowAddButton = false;
            this.editIncomeAlcoholClassCodes.ShowEditButton = false;
            this.editIncomeAlcoholClassCodes.ShowFooter = false;
            this.editIncomeAlcoholClassCodes.ShowHeader = false;
            this.editIncomeAlcoholClassCodes.ShowPopupShadow = false;
            this.editIncomeAlcoholClassCodes.SortData = true;
            this.editIncomeAlcoholClassCodes.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.editIncomeAlcoholClassCodes.ValidateOnEnterKey = true;
            // 
            // gridBand28
            // 
            this.gridBand28.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand28.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand28, "gridBand28");
            this.gridBand28.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand34,
            this.gridBand35,
            this.gridBand36});
            this.gridBand28.OptionsBand.AllowMove = false;
            this.gridBand28.VisibleIndex = 2;
            // 
            // gridBand34
            // 
            this.gridBand34.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand34.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand34, "gridBand34");
            this.gridBand34.Columns.Add(this.colIncomeProducer);
            this.gridBand34.OptionsBand.AllowMove = false;
            this.gridBand34.VisibleIndex = 0;
            // 
            // colIncomeProducer
            // 
            this.colIncomeProducer.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeProducer.AppearanceCell.BackColor")));
            this.colIncomeProducer.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeProducer, "colIncomeProducer");
            this.colIncomeProducer.ColumnEdit = this.rcIncomeProducers;
            this.colIncomeProducer.FieldName = "Producer";
            this.colIncomeProducer.Name = "colIncomeProducer";
            // 
            // rcIncomeProducers
            // 
            this.rcIncomeProducers.AddIfNotExists = false;
            this.rcIncomeProducers.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.rcIncomeProducers, "rcIncomeProducers");
            this.rcIncomeProducers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("rcIncomeProducers.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("rcIncomeProducers.Buttons1"))), resources.GetString("rcIncomeProducers.Buttons2"), ((int) (resources.GetObject("rcIncomeProducers.Buttons3"))), ((bool) (resources.GetObject("rcIncomeProducers.Buttons4"))), ((bool) (resources.GetObject("rcIncomeProducers.Buttons5"))), ((bool) (resources.GetObject("rcIncomeProducers.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation) (resources.GetObject("rcIncomeProducers.Buttons7"))), ((System.Drawing.Image) (resources.GetObject("rcIncomeProducers.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("rcIncomeProducers.Buttons9"), resources.GetObject("rcIncomeProducers.Buttons10"), ((DevExpress.Utils.SuperToolTip) (resources.GetObject("rcIncomeProducers.Buttons11"))), ((bool) (resources.GetObject("rcIncomeProducers.Buttons12"))))});
            this.rcIncomeProducers.CurrentObject = null;
            this.rcIncomeProducers.DataModel = null;
            this.rcIncomeProducers.DropDownRows = 13;
            this.rcIncomeProducers.ExactNameDeletedITemsShow = true;
            this.rcIncomeProducers.FirstColumnWidth = 20;
            this.rcIncomeProducers.HotTrackItems = false;
            this.rcIncomeProducers.ImmediatePopup = true;
            this.rcIncomeProducers.Name = "rcIncomeProducers";
            this.rcIncomeProducers.ShowAddButton = true;
            this.rcIncomeProducers.ShowEditButton = true;
            this.rcIncomeProducers.ShowFooter = false;
            this.rcIncomeProducers.ShowHeader = false;
            this.rcIncomeProducers.ShowPopupShadow = false;
            this.rcIncomeProducers.SortData = true;
            this.rcIncomeProducers.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rcIncomeProducers.ValidateOnEnterKey = true;
            // 
            // gridBand35
            // 
            resources.ApplyResources(this.gridBand35, "gridBand35");
            this.gridBand35.Columns.Add(this.colIncomeProducerINN);
            this.gridBand35.OptionsBand.AllowMove = false;
            this.gridBand35.VisibleIndex = 1;
            // 
            // colIncomeProducerINN
            // 
            this.colIncomeProducerINN.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeProducerINN.AppearanceCell.BackColor")));
            this.colIncomeProducerINN.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeProducerINN, "colIncomeProducerINN");
            this.colIncomeProducerINN.DisplayFormat.FormatString = "INN";
            this.colIncomeProducerINN.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colIncomeProducerINN.FieldName = "Producer";
            this.colIncomeProducerINN.Name = "colIncomeProducerINN";
            this.colIncomeProducerINN.OptionsColumn.AllowEdit = false;
            this.colIncomeProducerINN.OptionsColumn.AllowFocus = false;
            this.colIncomeProducerINN.OptionsColumn.AllowMove = false;
            this.colIncomeProducerINN.OptionsColumn.ReadOnly = true;
            // 
            // gridBand36
            // 
            resources.ApplyResources(this.gridBand36, "gridBand36");
            this.gridBand36.Columns.Add(this.colIncomeProducerKPP);
            this.gridBand36.OptionsBand.AllowMove = false;
            this.gridBand36.VisibleIndex = 2;
            // 
            // colIncomeProducerKPP
            // 
            this.colIncomeProducerKPP.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeProducerKPP.AppearanceCell.BackColor")));
            this.colIncomeProducerKPP.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeProducerKPP, "colIncomeProducerKPP");
            this.colIncomeProducerKPP.DisplayFormat.FormatString = "KPP";
            this.colIncomeProducerKPP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colIncomeProducerKPP.FieldName = "Producer";
            this.colIncomeProducerKPP.Name = "colIncomeProducerKPP";
            this.colIncomeProducerKPP.OptionsColumn.AllowEdit = false;
            this.colIncomeProducerKPP.OptionsColumn.AllowFocus = false;
            this.colIncomeProducerKPP.OptionsColumn.AllowMove = false;
            this.colIncomeProducerKPP.OptionsColumn.ReadOnly = true;
            // 
            // gridBand29
            // 
            resources.ApplyResources(this.gridBand29, "gridBand29");
            this.gridBand29.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand37,
            this.gridBand38,
            this.gridBand39,
            this.gridBandIncomeActivityType,
            this.gridBandIncomeLicense});
            this.gridBand29.OptionsBand.AllowMove = false;
            this.gridBand29.VisibleIndex = 3;
            // 
            // gridBand37
            // 
            this.gridBand37.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand37.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand37, "gridBand37");
            this.gridBand37.Columns.Add(this.colIncomeSupplier);
            this.gridBand37.OptionsBand.AllowMove = false;
            this.gridBand37.VisibleIndex = 0;
            // 
            // colIncomeSupplier
            // 
            this.colIncomeSupplier.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeSupplier.AppearanceCell.BackColor")));
            this.colIncomeSupplier.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeSupplier, "colIncomeSupplier");
            this.colIncomeSupplier.ColumnEdit = this.rcIncomeSuppliers;
            this.colIncomeSupplier.FieldName = "Supplier";
            this.colIncomeSupplier.Name = "colIncomeSupplier";
            // 
            // rcIncomeSuppliers
            // 
            this.rcIncomeSuppliers.AddIfNotExists = false;
            this.rcIncomeSuppliers.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.rcIncomeSuppliers, "rcIncomeSuppliers");
            this.rcIncomeSuppliers.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("rcIncomeSuppliers.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("rcIncomeSuppliers.Buttons1"))), resources.GetString("rcIncomeSuppliers.Buttons2"), ((int) (resources.GetObject("rcIncomeSuppliers.Buttons3"))), ((bool) (resources.GetObject("rcIncomeSuppliers.Buttons4"))), ((bool) (resources.GetObject("rcIncomeSuppliers.Buttons5"))), ((bool) (resources.GetObject("rcIncomeSuppliers.Buttons6"))), ((DevExpress.XtraEditors.ImageLocation) (resources.GetObject("rcIncomeSuppliers.Buttons7"))), ((System.Drawing.Image) (resources.GetObject("rcIncomeSuppliers.Buttons8"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("rcIncomeSuppliers.Buttons9"), resources.GetObject("rcIncomeSuppliers.Buttons10"), ((DevExpress.Utils.SuperToolTip) (resources.GetObject("rcIncomeSuppliers.Buttons11"))), ((bool) (resources.GetObject("rcIncomeSuppliers.Buttons12"))))});
            this.rcIncomeSuppliers.CurrentObject = null;
            this.rcIncomeSuppliers.DataModel = null;
            this.rcIncomeSuppliers.DropDownRows = 13;
            this.rcIncomeSuppliers.ExactNameDeletedITemsShow = true;
            this.rcIncomeSuppliers.FirstColumnWidth = 20;
            this.rcIncomeSuppliers.HotTrackItems = false;
            this.rcIncomeSuppliers.ImmediatePopup = true;
            this.rcIncomeSuppliers.Name = "rcIncomeSuppliers";
            this.rcIncomeSuppliers.ShowAddButton = true;
            this.rcIncomeSuppliers.ShowEditButton = true;
            this.rcIncomeSuppliers.ShowFooter = false;
            this.rcIncomeSuppliers.ShowHeader = false;
            this.rcIncomeSuppliers.ShowPopupShadow = false;
            this.rcIncomeSuppliers.SortData = true;
            this.rcIncomeSuppliers.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.rcIncomeSuppliers.ValidateOnEnterKey = true;
            // 
            // gridBand38
            // 
            resources.ApplyResources(this.gridBand38, "gridBand38");
            this.gridBand38.Columns.Add(this.colIncomeSupplierINN);
            this.gridBand38.OptionsBand.AllowMove = false;
            this.gridBand38.VisibleIndex = 1;
            // 
            // colIncomeSupplierINN
            // 
            this.colIncomeSupplierINN.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeSupplierINN.AppearanceCell.BackColor")));
            this.colIncomeSupplierINN.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeSupplierINN, "colIncomeSupplierINN");
            this.colIncomeSupplierINN.DisplayFormat.FormatString = "INN";
            this.colIncomeSupplierINN.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colIncomeSupplierINN.FieldName = "Supplier";
            this.colIncomeSupplierINN.Name = "colIncomeSupplierINN";
            this.colIncomeSupplierINN.OptionsColumn.AllowEdit = false;
            this.colIncomeSupplierINN.OptionsColumn.AllowFocus = false;
            this.colIncomeSupplierINN.OptionsColumn.AllowMove = false;
            this.colIncomeSupplierINN.OptionsColumn.ReadOnly = true;
            // 
            // gridBand39
            // 
            resources.ApplyResources(this.gridBand39, "gridBand39");
            this.gridBand39.Columns.Add(this.colIncomeSupplierKPP);
            this.gridBand39.OptionsBand.AllowMove = false;
            this.gridBand39.VisibleIndex = 2;
            // 
            // colIncomeSupplierKPP
            // 
            this.colIncomeSupplierKPP.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeSupplierKPP.AppearanceCell.BackColor")));
            this.colIncomeSupplierKPP.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeSupplierKPP, "colIncomeSupplierKPP");
            this.colIncomeSupplierKPP.DisplayFormat.FormatString = "KPP";
            this.colIncomeSupplierKPP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colIncomeSupplierKPP.FieldName = "Supplier";
            this.colIncomeSupplierKPP.Name = "colIncomeSupplierKPP";
            this.colIncomeSupplierKPP.OptionsColumn.AllowEdit = false;
            this.colIncomeSupplierKPP.OptionsColumn.AllowFocus = false;
            this.colIncomeSupplierKPP.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colIncomeSupplierKPP.OptionsColumn.AllowMove = false;
            this.colIncomeSupplierKPP.OptionsColumn.ReadOnly = true;
            // 
            // gridBandIncomeActivityType
            // 
            this.gridBandIncomeActivityType.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandIncomeActivityType.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandIncomeActivityType, "gridBandIncomeActivityType");
            this.gridBandIncomeActivityType.Columns.Add(this.colActivityType);
            this.gridBandIncomeActivityType.OptionsBand.AllowMove = false;
            this.gridBandIncomeActivityType.VisibleIndex = 3;
            // 
            // colActivityType
            // 
            this.colActivityType.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colActivityType.AppearanceCell.BackColor")));
            this.colActivityType.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colActivityType, "colActivityType");
            this.colActivityType.FieldName = "ActivityType";
            this.colActivityType.Name = "colActivityType";
            this.colActivityType.OptionsColumn.AllowEdit = false;
            this.colActivityType.OptionsColumn.AllowFocus = false;
            this.colActivityType.OptionsColumn.AllowMove = false;
            this.colActivityType.OptionsColumn.ReadOnly = true;
            this.colActivityType.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridBandIncomeLicense
            // 
            resources.ApplyResources(this.gridBandIncomeLicense, "gridBandIncomeLicense");
            this.gridBandIncomeLicense.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandLicenseNumber,
            this.gridBandLicenseDateFrom,
            this.gridBandLicenseDateTo,
            this.gridBandLicenseGivenBy});
            this.gridBandIncomeLicense.OptionsBand.AllowMove = false;
            this.gridBandIncomeLicense.VisibleIndex = 4;
            // 
            // gridBandLicenseNumber
            // 
            this.gridBandLicenseNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandLicenseNumber.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandLicenseNumber, "gridBandLicenseNumber");
            this.gridBandLicenseNumber.Columns.Add(this.colIncomeLicenseSN);
            this.gridBandLicenseNumber.OptionsBand.AllowMove = false;
            this.gridBandLicenseNumber.VisibleIndex = 0;
            // 
            // colIncomeLicenseSN
            // 
            this.colIncomeLicenseSN.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeLicenseSN.AppearanceCell.BackColor")));
            this.colIncomeLicenseSN.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeLicenseSN, "colIncomeLicenseSN");
            this.colIncomeLicenseSN.FieldName = "LicenseSN";
            this.colIncomeLicenseSN.Name = "colIncomeLicenseSN";
            this.colIncomeLicenseSN.OptionsColumn.AllowEdit = false;
            this.colIncomeLicenseSN.OptionsColumn.AllowFocus = false;
            this.colIncomeLicenseSN.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colIncomeLicenseSN.OptionsColumn.AllowMove = false;
            this.colIncomeLicenseSN.OptionsColumn.ReadOnly = true;
            this.colIncomeLicenseSN.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridBandLicenseDateFrom
            // 
            this.gridBandLicenseDateFrom.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandLicenseDateFrom.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandLicenseDateFrom, "gridBandLicenseDateFrom");
            this.gridBandLicenseDateFrom.Columns.Add(this.colIncomeSupplierLicenseDate);
            this.gridBandLicenseDateFrom.OptionsBand.AllowMove = false;
            this.gridBandLicenseDateFrom.VisibleIndex = 1;
            // 
            // colIncomeSupplierLicenseDate
            // 
            this.colIncomeSupplierLicenseDate.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeSupplierLicenseDate.AppearanceCell.BackColor")));
            this.colIncomeSupplierLicenseDate.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeSupplierLicenseDate, "colIncomeSupplierLicenseDate");
            this.colIncomeSupplierLicenseDate.FieldName = "LicenseIssueDate";
            this.colIncomeSupplierLicenseDate.Name = "colIncomeSupplierLicenseDate";
            this.colIncomeSupplierLicenseDate.OptionsColumn.AllowEdit = false;
            this.colIncomeSupplierLicenseDate.OptionsColumn.AllowFocus = false;
            this.colIncomeSupplierLicenseDate.OptionsColumn.AllowMove = false;
            this.colIncomeSupplierLicenseDate.OptionsColumn.ReadOnly = true;
            this.colIncomeSupplierLicenseDate.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            // 
            // gridBandLicenseDateTo
            // 
            this.gridBandLicenseDateTo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandLicenseDateTo.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandLicenseDateTo, "gridBandLicenseDateTo");
            this.gridBandLicenseDateTo.Columns.Add(this.colIncomeSupplierLicenseExpiryDate);
            this.gridBandLicenseDateTo.OptionsBand.AllowMove = false;
            this.gridBandLicenseDateTo.VisibleIndex = 2;
            // 
            // colIncomeSupplierLicenseExpiryDate
            // 
            this.colIncomeSupplierLicenseExpiryDate.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeSupplierLicenseExpiryDate.AppearanceCell.BackColor")));
            this.colIncomeSupplierLicenseExpiryDate.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeSupplierLicenseExpiryDate, "colIncomeSupplierLicenseExpiryDate");
            this.colIncomeSupplierLicenseExpiryDate.FieldName = "LicenseExpiryDate";
            this.colIncomeSupplierLicenseExpiryDate.Name = "colIncomeSupplierLicenseExpiryDate";
            this.colIncomeSupplierLicenseExpiryDate.OptionsColumn.AllowEdit = false;
            this.colIncomeSupplierLicenseExpiryDate.OptionsColumn.AllowFocus = false;
            this.colIncomeSupplierLicenseExpiryDate.OptionsColumn.ReadOnly = true;
            this.colIncomeSupplierLicenseExpiryDate.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            // 
            // gridBandLicenseGivenBy
            // 
            this.gridBandLicenseGivenBy.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandLicenseGivenBy.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandLicenseGivenBy, "gridBandLicenseGivenBy");
            this.gridBandLicenseGivenBy.Columns.Add(this.colIncomeSupplierLicenseIssuer);
            this.gridBandLicenseGivenBy.OptionsBand.AllowMove = false;
            this.gridBandLicenseGivenBy.VisibleIndex = 3;
            // 
            // colIncomeSupplierLicenseIssuer
            // 
            this.colIncomeSupplierLicenseIssuer.AppearanceCell.BackColor = ((System.Drawing.Color) (resources.GetObject("colIncomeSupplierLicenseIssuer.AppearanceCell.BackColor")));
            this.colIncomeSupplierLicenseIssuer.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(this.colIncomeSupplierLicenseIssuer, "colIncomeSupplierLicenseIssuer");
            this.colIncomeSupplierLicenseIssuer.FieldName = "LicenseIssuer";
            this.colIncomeSupplierLicenseIssuer.Name = "colIncomeSupplierLicenseIssuer";
            this.colIncomeSupplierLicenseIssuer.OptionsColumn.AllowEdit = false;
            this.colIncomeSupplierLicenseIssuer.OptionsColumn.AllowFocus = false;
            this.colIncomeSupplierLicenseIssuer.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colIncomeSupplierLicenseIssuer.OptionsColumn.AllowMove = false;
            this.colIncomeSupplierLicenseIssuer.OptionsColumn.ReadOnly = true;
            this.colIncomeSupplierLicenseIssuer.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridBandIncomeDate
            // 
            this.gridBandIncomeDate.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandIncomeDate.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandIncomeDate, "gridBandIncomeDate");
            this.gridBandIncomeDate.Columns.Add(this.colIncomeDate);
            this.gridBandIncomeDate.OptionsBand.AllowMove = false;
            this.gridBandIncomeDate.VisibleIndex = 4;
            // 
            // colIncomeDate
            // 
            resources.ApplyResources(this.colIncomeDate, "colIncomeDate");
            this.colIncomeDate.ColumnEdit = this.dateEditIncomeDate;
            this.colIncomeDate.DisplayFormat.FormatString = "d";
            this.colIncomeDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colIncomeDate.FieldName = "NullableDate";
            this.colIncomeDate.Name = "colIncomeDate";
            this.colIncomeDate.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colIncomeDate.OptionsColumn.AllowMove = false;
            // 
            // dateEditIncomeDate
            // 
            this.dateEditIncomeDate.AllowNull = true;
            resources.ApplyResources(this.dateEditIncomeDate, "dateEditIncomeDate");
            this.dateEditIncomeDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines) (resources.GetObject("dateEditIncomeDate.Buttons"))))});
            this.dateEditIncomeDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditIncomeDate.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType) (resources.GetObject("dateEditIncomeDate.Mask.MaskType")));
            this.dateEditIncomeDate.Name = "dateEditIncomeDate";
            this.dateEditIncomeDate.ShowClearButton = false;
            // 
            // gridBandIncomeTransportInvoiceNumber
            // 
            this.gridBandIncomeTransportInvoiceNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBandIncomeTransportInvoiceNumber.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBandIncomeTransportInvoiceNumber, "gridBandIncomeTransportInvoiceNumber");
            this.gridBandIncomeTransportInvoiceNumber.Columns.Add(this.colIncomeTransportInvoiceNumber);
            this.gridBandIncomeTransportInvoiceNumber.OptionsBand.AllowMove = false;
            this.gridBandIncomeTransportInvoiceNumber.VisibleIndex = 5;
            // 
            // colIncomeTransportInvoiceNumber
            // 
            resources.ApplyResources(this.colIncomeTransportInvoiceNumber, "colIncomeTransportInvoiceNumber");
            this.colIncomeTransportInvoiceNumber.FieldName = "TransportInvoiceNumber";
            this.colIncomeTransportInvoiceNumber.Name = "colIncomeTransportInvoiceNumber";
            // 
            // gridBand32
            // 
            this.gridBand32.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand32.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand32, "gridBand32");
            this.gridBand32.Columns.Add(this.colIncomeCustomsDeclarationNumber);
            this.gridBand32.OptionsBand.AllowMove = false;
            this.gridBand32.VisibleIndex = 6;
            // 
            // colIncomeCustomsDeclarationNumber
            // 
            resources.ApplyResources(this.colIncomeCustomsDeclarationNumber, "colIncomeCustomsDeclarationNumber");
            this.colIncomeCustomsDeclarationNumber.FieldName = "CustomsDeclarationNumber";
            this.colIncomeCustomsDeclarationNumber.Name = "colIncomeCustomsDeclarationNumber";
            // 
            // gridBand33
            // 
            this.gridBand33.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand33.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridBand33, "gridBand33");
            this.gridBand33.Columns.Add(this.colIncomeVolume);
            this.gridBand33.OptionsBand.AllowMove = false;
            this.gridBand33.VisibleIndex = 7;
            // 
            // colIncomeVolume
            // 
            resources.ApplyResources(this.colIncomeVolume, "colIncomeVolume");
            this.colIncomeVolume.ColumnEdit = this.editIncomeVolume;
            this.colIncomeVolume.DisplayFormat.FormatString = "n5";
            this.colIncomeVolume.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIncomeVolume.FieldName = "Volume";
            this.colIncomeVolume.Name = "colIncomeVolume";
            // 
            // editIncomeVolume
            // 
            this.editIncomeVolume.AllowNegativNumber = false;
            this.editIncomeVolume.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            resources.ApplyResources(this.editIncomeVolume, "editIncomeVolume");
            this.editIncomeVolume.DataType = DataType.Double;
            this.editIncomeVolume.DisplayFormat.FormatString = "n5";
            this.editIncomeVolume.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editIncomeVolume.EditFormat.FormatString = "n5";
            this.editIncomeVolume.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.editIncomeVolume.Mask.EditMask = resources.GetString("editIncomeVolume.Mask.EditMask");
            this.editIncomeVolume.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType) (resources.GetObject("editIncomeVolume.Mask.MaskType")));
            this.editIncomeVolume.Mask.UseMaskAsDisplayFormat = ((bool) (resources.GetObject("editIncomeVolume.Mask.UseMaskAsDisplayFormat")));
            this.editIncomeVolume.Name = "editIncomeVolume";
            // 
            // xtraTabControl
            // 
            resources.ApplyResources(this.xtraTabControl, "xtraTabControl");
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.xtraTabPageTurnover;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageTurnover,
            this.xtraTabPageIncome,
            this.xtraTabPageReturn});
            // 
            // xtraTabPageTurnover
            // 
            this.xtraTabPageTurnover.Controls.Add(this.gridAlcoholTurnover);
            this.xtraTabPageTurnover.Name = "xtraTabPageTurnover";
            resources.ApplyResources(this.xtraTabPageTurnover, "xtraTabPageTurnover");
            // 
            // xtraTabPageIncome
            // 
            this.xtraTabPageIncome.Controls.Add(this.gridAlcoholIncome);
            this.xtraTabPageIncome.Name = "xtraTabPageIncome";
            resources.ApplyResources(this.xtraTabPageIncome, "xtraTabPageIncome");
            // 
            // xtraTabPageReturn
            // 
            this.xtraTabPageReturn.Controls.Add(this.returnSection);
            this.xtraTabPageReturn.Name = "xtraTabPageReturn";
            resources.ApplyResources(this.xtraTabPageReturn, "xtraTabPageReturn");
            // 
            // returnSection
            // 
            resources.ApplyResources(this.returnSection, "returnSection");
            this.returnSection.Name = "returnSection";
            // 
            // bindingSourceAlcoholReturn
            // 
            this.bindingSourceAlcoholReturn.DataSource = typeof(Brarovo.UI.AlcoholTurnover.AlcoholReturnItem);
            // 
            // StrongDeclarationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl);
            this.Name = "StrongDeclarationControl";
            ((System.ComponentModel.ISupportInitialize)(this.gridAlcoholTurnover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAlcoholTurnover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAlcoholTurnover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcAlcoholClasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcAlcoholClassCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcProducers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rteAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAlcoholIncome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAlcoholIncome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAlcoholIncome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcIncomeAlcoholClasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editIncomeAlcoholClassCodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcIncomeProducers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rcIncomeSuppliers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditIncomeDate.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditIncomeDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editIncomeVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.xtraTabPageTurnover.ResumeLayout(false);
            this.xtraTabPageIncome.ResumeLayout(false);
            this.xtraTabPageReturn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAlcoholReturn)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Управление элементами грида
        private GridControl gridAlcoholIncome;
        private BandedGridView gridViewAlcoholTurnover;
        private System.Windows.Forms.BindingSource bindingSourceAlcoholTurnover;
        /// <summary>
        /// Banded view of the income grid; its menu handler is the one shared with the turnover
        /// view.
        /// </summary>
        private BandedGridView gridViewAlcoholIncome;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private GridBand gridBand3;
        private GridBand gridBand4;
        private GridBand gridBand5;
        private GridBand gridBand6;
        private GridBand gridBand7;
        private GridBand gridBand8;
        private GridBand gridBand9;
        private GridBand gridBand10;
        private GridBand gridBand11;
        private GridBand gridBand12;
        private GridBand gridBandAmountImported;
        private GridBand gridBand14;
        private GridBand gridBand15;
        private GridBand gridBand16;
        private GridBand gridBand17;
        private GridBand gridBand18;
        private GridBand gridBand19;
        private GridBand gridBand21;
        private GridBand gridBand22;
        private GridBand gridBand23;
        private GridBand gridBand24;
        private GridBand gridBand25;
        private GridBand gridBand20;
        private GridBand gridBandDepreciated;
        private GridBand gridBand26;
        private GridBand gridBand27;
        private GridBand gridBand28;
        private GridBand gridBand34;
        private GridBand gridBand35;
        private GridBand gridBand36;
        private GridBand gridBand29;
        private GridBand gridBand37;
        private GridBand gridBand38;
        private GridBand gridBand39;
        private GridBand gridBandIncomeActivityType;
        private GridBand gridBandIncomeLicense;
        private GridBand gridBandLicenseNumber;
        private GridBand gridBandLicenseDateFrom;
        private GridBand gridBandLicenseDateTo;
        private GridBand gridBandLicenseGivenBy;
        private GridBand gridBandIncomeDate;
        private GridBand gridBandIncomeTransportInvoiceNumber;
        private GridBand gridBand32;
        private GridBand gridBand33;
        /// <summary>
        /// Edited with rcAlcoholClasses, whose list is filtered to strong classes at runtime.
        /// </summary>
        private BandedGridColumn colAlcoholClass;
        private RepositoryItemBrarovoCompletion rcAlcoholClasses;
        private BandedGridColumn colAlcoholClassCode;
        private BandedGridColumn colProducer;
        private RepositoryItemBrarovoCompletion rcProducers;
        private BandedGridColumn colProducerINN;
        private BandedGridColumn colProducerKPP;
        private BandedGridColumn colInitialBalance;
        private BandedGridColumn colIncomeAmountFromProducer;
        private BandedGridColumn colIncomeAmountFromSupplier;
        private BandedGridColumn colAmountImported;
        /// <summary>
        /// Unbound and read-only; value comes from GetPurchasingTotal, caption renumbered for v37.
        /// </summary>
        private BandedGridColumn colPurchasingTotal;
        private BandedGridColumn colReturnedAmount;
        private BandedGridColumn colOtherIncomeAmount;
        private BandedGridColumn colInternalIncomeAmount;
        private BandedGridColumn colIncomeTotal;
        private BandedGridColumn colSoldAmount;
        private BandedGridColumn colOtherOutcomeAmount;
        private BandedGridColumn colReturnedToSupplierAmount;
        private BandedGridColumn colInternalOutcomeAmount;
        private BandedGridColumn colOutcomeTotal;
        /// <summary>
        /// Unbound, read-only result of GetFinalBalance.
        /// </summary>
        private BandedGridColumn colFinalBalance;
        private BandedGridColumn colIncomeAlcoholClass;
        private RepositoryItemBrarovoCompletion rcIncomeAlcoholClasses;
        private BandedGridColumn colIncomeAlcoholClassCode;
        private BandedGridColumn colIncomeProducer;
        private RepositoryItemBrarovoCompletion rcIncomeProducers;
        private BandedGridColumn colIncomeProducerINN;
        private BandedGridColumn colIncomeProducerKPP;
        private BandedGridColumn colIncomeSupplier;
        private RepositoryItemBrarovoCompletion rcIncomeSuppliers;
        private BandedGridColumn colIncomeSupplierINN;
        private BandedGridColumn colIncomeSupplierKPP;
        private BandedGridColumn colIncomeLicenseSN;
        private BandedGridColumn colIncomeSupplierLicenseDate;
        private BandedGridColumn colIncomeSupplierLicenseExpiryDate;
        private BandedGridColumn colIncomeSupplierLicenseIssuer;
        private BandedGridColumn colIncomeDate;
        private RepositoryItemBrarovoDateEdit dateEditIncomeDate;
        private BandedGridColumn colIncomeTransportInvoiceNumber;
        private BandedGridColumn colIncomeCustomsDeclarationNumber;
        private BandedGridColumn colIncomeVolume;
        private RepositoryItemBrarovoTextEdit editIncomeVolume;
        private BindingSource bindingSourceAlcoholIncome;
        /// <summary>
        /// Shares its completion model with editIncomeAlcoholClassCodes and the return section.
        /// </summary>
        private RepositoryItemBrarovoCompletion rcAlcoholClassCodes;
        private RepositoryItemBrarovoCompletion editIncomeAlcoholClassCodes;
        /// <summary>
        /// One editor for every amount column in the turnover grid; it rejects negative numbers and
        /// empty input.
        /// </summary>
        private RepositoryItemBrarovoTextEdit rteAmount;
        /// <summary>
        /// Bound to DepreciatedBalance; its band is hidden for v37.
        /// </summary>
        private BandedGridColumn colDepreciated;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageTurnover;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageIncome;
        /// <summary>
        /// Hidden entirely for v11 by FixColumnsForVersion.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPageReturn;
        private BindingSource bindingSourceAlcoholReturn;
        /// <summary>
        /// Receives its binding source, completion models and version from
        /// NonDesignerInitializeComponent rather than from the designer code.
        /// </summary>
        private AlcoholDeclarationReturnSectionControl returnSection;
        /// <summary>
        /// Unbound; shows the supplier's LicenseActivityType, with its band hidden for v11.
        /// </summary>
        private BandedGridColumn colActivityType;

        #endregion Управление элементами грида
    }
}
