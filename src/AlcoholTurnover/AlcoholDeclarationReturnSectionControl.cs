/*
 * Shows return rows in a banded grid whose editors and formatting the owner supplies after
 * construction: data source, completion models for alcohol classes, producers and suppliers, and
 * the format providers used by the class and registration-number columns. Until the models are
 * set, the completion editors have no data model. New-row setup is passed to the owner's
 * OnInitNewRow handler, and the activity type column is filled from each row's supplier.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Brarovo.UI.AlcoholTurnover
{
    public partial class AlcoholDeclarationReturnSectionControl : UserControl
    {
        public AlcoholDeclarationReturnSectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the 2020 forms (Strong_v37, Beer_v38) change anything: it hides the activity type band and renumbers the
        /// following captions from 9 to 12. Any other version keeps the design-time layout, and a
        /// later call does not undo an earlier 2020 change.
        /// </summary>
        public void SetVersion(AlcoholDeclarationVersion version) {
            if (version == AlcoholDeclarationVersion.Strong_v37 || version == AlcoholDeclarationVersion.Beer_v38)
            {
                 gridBandReturnsActivityType.Visible = false;
                 colReturnsReturnDate.Caption = "9";
                 colReturnsTransportInvoiceNumber.Caption = "10";
                 colReturnsCustomsDeclarationNumber.Caption = "11";
                 colReturnsReturnedAmount.Caption = "12";
            }
        }

        public void SetGridDataSource(Object dataSource)
        {
            gridControlReturns.DataSource = dataSource;
        }

        /// <summary>
        /// The class and class-code columns both bind AlcoholClass. This shared provider, with the
        /// custom format strings "N" and "C", decides whether a cell shows the class name or its
        /// code.
        /// </summary>
        public void SetColumnsAlcoholClassFormat(IFormatProvider format)
        {
            colReturnsAlcoholClass.DisplayFormat.Format =
                rcReturnAlcoholClasses.DisplayFormat.Format =
                    rcReturnAlcoholClassCodes.DisplayFormat.Format = colReturnsAlcoholClassCode.DisplayFormat.Format = format;
        }

        public void SetColumnsUserFormat(IFormatProvider format)
        {
            colReturnsProducerINN.DisplayFormat.Format = colReturnsProducerKPP.DisplayFormat.Format =
                colReturnsSupplierINN.DisplayFormat.Format = colReturnsSupplierKPP.DisplayFormat.Format = format;
        }

        public void SetAlcoholClasssesModel(Brarovo.UI.Common.Controls.Completion.ICompletionDataModel alcoholClassesModel,
            Brarovo.UI.Common.Controls.Completion.ICompletionDataModel alcoholClassCodesModel)
        {
            rcReturnAlcoholClasses.DataModel = alcoholClassesModel;
            rcReturnAlcoholClassCodes.DataModel = alcoholClassCodesModel;
        }

        public void SetUsersModel(Brarovo.UI.Common.Controls.Completion.ICompletionDataModel producersModel,
            Brarovo.UI.Common.Controls.Completion.ICompletionDataModel suppliersModel)
        {
            rcReturnProducers.DataModel = producersModel;
            rcReturnSuppliers.DataModel = suppliersModel;
        }

        private void bandedGridViewReturns_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            OnInitNewRow?.Invoke(sender, e);
        }

        /// <summary>
        /// The activity column is read-only, so edits (IsSetData) are ignored. Only that column
        /// gets a value here; a row without a supplier shows null.
        /// </summary>
        private void bandedGridViewReturns_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsSetData)
            {
                return;
            }
            var rowItem = e.Row as AlcoholReturnItem;
            if (rowItem == null)
            {
                return;
            }
            if (Equals(e.Column, colReturnsActivityType))
            {
                e.Value = rowItem.Supplier?.LicenseActivityType;
            }
        }
    }
}
