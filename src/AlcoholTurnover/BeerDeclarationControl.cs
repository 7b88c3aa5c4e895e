/*
 * A beer declaration editor built on AlcoholDeclarationControl, showing turnover, income and
 * return records of one department in three tabs. The constructor runs the designer setup, rejects
 * any version but Beer_v12 or Beer_v38, stores the version and then wires formats, completion
 * models and version-specific columns. InitModel later binds the three grids to the model's record
 * lists. The turnover grid's four read-only total columns are computed per row on demand, and
 * every new row in any grid receives the control's Department.
 */
using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Brarovo.Data;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using Brarovo.UI.Common;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    ///     Контрол декларации пива
    /// </summary>
    /// <seealso cref="Brarovo.UI.AlcoholTurnover.AlcoholDeclarationControl" />
    public partial class BeerDeclarationControl: AlcoholDeclarationControl
    {
        private readonly AlcoholDeclarationVersion version;


        public BeerDeclarationControl(DepartmentEntityEx department, AlcoholDeclarationVersion version)
        {
            InitializeComponent();

            // Only these two versions pass, so FixColumnsForVersion can treat every non-Beer_v38
            // version as Beer_v12.
            if(version != AlcoholDeclarationVersion.Beer_v12 && version != AlcoholDeclarationVersion.Beer_v38)
                throw new Exception("Версия " + version + " не является версией пивной декларации.");

            // Must be set before NonDesignerInitializeComponent, which passes it to the return
            // section and uses it to fix columns.
            this.version = version;

            NonDesignerInitializeComponent();

            Department = department;
        }


        public override void InitModel(IModelAdapter adapter)
        {
            modelAdapter = adapter;
            bindingSourceAlcoholTurnover.DataSource = modelAdapter.GetModel<AlcoholDeclarationModel>().TurnoverRecords;
            bindingSourceAlcoholIncome.DataSource = modelAdapter.GetModel<AlcoholDeclarationModel>().IncomeRecords;
            bindingSourceAlcoholReturn.DataSource = modelAdapter.GetModel<AlcoholDeclarationModel>().ReturnRecords;
            // ResetBindings(false) makes the bound grids reread their rows after the lists change;
            // false means the item schema is unchanged.
            bindingSourceAlcoholTurnover.ResetBindings(false);
            bindingSourceAlcoholIncome.ResetBindings(false);
            bindingSourceAlcoholReturn.ResetBindings(false);
        }


        public override void SetIncomeBalance(Dictionary<AlcoholClass, Dictionary<User, decimal>> balance)
        {
            base.SetIncomeBalance(balance);
            // Re-reads turnover rows after the base call so displayed values, including the
            // unbound totals, are recomputed.
            gridViewAlcoholTurnover.RefreshData();
        }

        /// <summary>
        /// Format providers are set before the DesignMode return, so the designer still formats
        /// cells. Completion models exist only at runtime. Both alcohol-class models are
        /// hard-filtered to the BEER type, and each model instance is shared by the turnover,
        /// income and return grids.
        /// </summary>
        private void NonDesignerInitializeComponent()
        {
            colAlcoholClass.DisplayFormat.Format = AlcoholClassFormatProvider.Instance;
            colAlcoholClassCode.DisplayFormat.Format = AlcoholClassFormatProvider.Instance;
            colProducerINN.DisplayFormat.Format = UserFormatProvider.Instance;
            colProducerKPP.DisplayFormat.Format = UserFormatProvider.Instance;
            rcAlcoholClassCodes.DisplayFormat.Format = AlcoholClassFormatProvider.Instance;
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

            if(DesignMode)
            {
                return;
            }

            EntityCompletionDataModel<AlcoholClass> alcoholClassesCompletionDataModel =
                BrarovoCompletionModels.INSTANCE.CreateAlcoholClassesByName();
            alcoholClassesCompletionDataModel.AddHardFilter("", ac => Equals(ac.AlcoholClassGroup.Type, AlcoholType.BEER));

            EntityCompletionDataModel<AlcoholClass> alcoholClassesByCodeCompletionDataModel =
                BrarovoCompletionModels.INSTANCE.CreateAlcoholClassesByCode();
            alcoholClassesByCodeCompletionDataModel.AddHardFilter("", ac => Equals(ac.AlcoholClassGroup.Type, AlcoholType.BEER));

            UserCompletionModel producersCompletionDataModel = BrarovoCompletionModels.INSTANCE.CreateProducersAndImporters();
            UserCompletionModel supplierCompletionDataModel = BrarovoCompletionModels.INSTANCE.CreateSupplier(
                true, false, false);

            rcAlcoholClasses.DataModel = alcoholClassesCompletionDataModel;
            rcAlcoholClassCodes.DataModel = alcoholClassesByCodeCompletionDataModel;
            rcProducers.DataModel = producersCompletionDataModel;

            rcIncomeAlcoholClasses.DataModel = alcoholClassesCompletionDataModel;
            editIncomeAlcoholClassCodes.DataModel = alcoholClassesByCodeCompletionDataModel;
            rcIncomeProducers.DataModel = producersCompletionDataModel;
            rcIncomeSuppliers.DataModel = supplierCompletionDataModel;

            returnSection.SetAlcoholClasssesModel(alcoholClassesCompletionDataModel, alcoholClassesByCodeCompletionDataModel);
            returnSection.SetUsersModel(producersCompletionDataModel, supplierCompletionDataModel);

            returnSection.OnInitNewRow += returnSection_OnInitNewRow;

            returnSection.SetVersion(version);

            FixColumnsForVersion();
        }

        private void FixColumnsForVersion()
        {
            // Beer_v38 renumbers six captions and keeps the internal-transfer bands and the return
            // tab; Beer_v12 hides them instead.
            if (version == AlcoholDeclarationVersion.Beer_v38)
            {
                colIncomeTotal.Caption = "14";
                colSoldAmount.Caption = "15";
                colOtherOutcomeAmount.Caption = "16";
                colReturnedToSupplierAmount.Caption = "17";
                colOutcomeTotal.Caption = "19";
                colFinalBalance.Caption = "20";
                return;
            }

            // version 12
            gridBandIncomesInternalTransfers.Visible = gridBandOutcomesInternalTransfers.Visible = false;
            xtraTabPageReturn.PageVisible = false;
        }

        /// <summary>
        ///     Возвращает конечный остаток
        /// </summary>
        /// <param name="record">строка оборота</param>
        private decimal GetFinalBalance(AlcoholTurnoverItem record)
        {
            // Example: initial 10, income total 5, outcome total 3 gives 12; nothing stops a
            // negative result.
            return record.InitialBalance + GetIncomeTotal(record) - GetOutcomeTotal(record);
        }

        /// <summary>
        ///     Возвращает сумму расхода
        /// </summary>
        /// <param name="record">строка оборота</param>
        private decimal GetOutcomeTotal(AlcoholTurnoverItem record)
        {
            return record.SoldAmount + record.OtherOutcomeAmount + record.ReturnedToSupplierAmount +
                   record.InternalOutcomeAmount;
        }

        /// <summary>
        ///     Возвращает сумму прихода
        /// </summary>
        /// <param name="record">строка оборота</param>
        private decimal GetIncomeTotal(AlcoholTurnoverItem record)
        {
            // Purchasing total is nested here: producer 2 + supplier 1 + imported 0 = 3, then plus
            // returned 1, other 0, internal 1 gives 5.
            return GetPurchasingTotal(record) + record.ReturnedAmount + record.OtherIncomeAmount +
                   record.InternalIncomeAmount;
        }

        /// <summary>
        ///     Возвращает закупочную сумму
        /// </summary>
        /// <param name="record">строка оборота</param>
        private decimal GetPurchasingTotal(AlcoholTurnoverItem record)
        {
            return record.IncomeAmountFromProducer + record.IncomeAmountFromSupplier + record.IncomeAmountImported;
        }

        private void AddDataRowMenuItems(GridViewMenu menu)
        {
            // Deletes every selected row of the menu's view, not just the row that was
            // right-clicked.
            menu.Items.Add(
                new DXMenuItem(
                    Resources.DeleteText,
                    (s, e) => { menu.View.DeleteSelectedRows(); }));
        }


        /// <summary>
        /// Supplies values for the unbound decimal total columns, which have no backing property in
        /// the row.
        /// </summary>
        private void gridViewAlcoholTurnover_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            var gridView = sender as GridView;
            if(gridView == null)
                return;

            var record = e.Row as AlcoholTurnoverItem;
            if(record == null)
                return;

            // Only these four columns are computed; any other column falls through with its value
            // untouched.
            if(e.Column == colPurchasingTotal)
            {
                e.Value = GetPurchasingTotal(record);
            }
            else if(e.Column == colIncomeTotal)
            {
                e.Value = GetIncomeTotal(record);
            }
            else if(e.Column == colOutcomeTotal)
            {
                e.Value = GetOutcomeTotal(record);
            }
            else if(e.Column == colFinalBalance)
            {
                e.Value = GetFinalBalance(record);
            }
        }

        /// <summary>
        /// Also handles the income grid's menu, as the designer wires both views to it.
        /// </summary>
        private void gridViewAlcoholTurnover_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            var gridView = sender as GridView;
            if(gridView == null)
                return;

            // The delete item is added only over a real data row, not over the auto-filter or
            // new-item rows.
            if(e.Menu != null && e.HitInfo.InRow && gridView.IsDataRow(e.HitInfo.RowHandle))
            {
                AddDataRowMenuItems(e.Menu);
            }
        }

        private void gridViewAlcoholTurnover_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var gridView = sender as GridView;
            if(gridView == null)
                return;

            var record = gridView.GetRow(e.RowHandle) as AlcoholTurnoverItem;
            if(record == null)
                return;

            // New rows inherit the department set in the constructor.
            record.Department = Department;
        }

        private void gridViewAlcoholIncome_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            var gridView = sender as GridView;
            if(gridView == null)
                return;

            var record = gridView.GetRow(e.RowHandle) as AlcoholIncomeItem;
            if(record == null)
                return;

            record.Department = Department;
        }

        /// <summary>
        /// Subscribed only at runtime in NonDesignerInitializeComponent; in design mode return rows
        /// get no department.
        /// </summary>
        private void returnSection_OnInitNewRow(object sender, InitNewRowEventArgs e)
        {
            var gridView = sender as GridView;
            if(gridView == null)
                return;

            var record = gridView.GetRow(e.RowHandle) as AlcoholReturnItem;
            if(record == null)
                return;

            record.Department = Department;
        }
    }
}
