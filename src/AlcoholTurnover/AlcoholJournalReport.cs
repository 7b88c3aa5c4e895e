/*
 * Shows an alcohol sales journal as a grid of AlcoholJournalRecord rows, with data rows followed
 * by summary rows for each sale day. InitModel reads the model items, GetReport merges them into
 * one row per day and product, and AddSummaryItemToJournalDataModel appends summaries by alcohol
 * code, by product name and by day. The bound records list is shared by every handler.
 * InitMergeCells then spans each summary caption across the Number to Capacity columns. The
 * drawing and editor handlers treat rows differently by their Type, and an edited cell causes the
 * summaries to be rebuilt from the data rows alone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraGrid;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Plugin.AlcoholDeclaration.AlcoholJournalDataModel;
using Brarovo.Plugin.AlcoholDeclaration.AlcoholJournalMergeCell;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using Brarovo.UI.Common.Controls.BrarovoGrid;
using Brarovo.UI.Framework.InterfaceElements;

namespace Brarovo.UI.AlcoholTurnover
{
    public partial class AlcoholJournalReport : AlcoholDeclarationControl
    {
        private readonly BindingList<AlcoholJournalRecord> records = new BindingList<AlcoholJournalRecord>();

        /// <summary>
        /// Offset added to each data row's zero-based Number when it is drawn, so numbering can
        /// continue from an earlier journal.
        /// </summary>
        private readonly int firstItemNumber = 1;

        private readonly Color summaryBackColor = Color.LemonChiffon;

        /// <summary>
        /// Darker shade used instead of summaryBackColor when the row is selected or focused; the
        /// two DarkKhaki fields below play the same roles for day totals.
        /// </summary>
        private readonly Color summaryBackColorDark = Color.FromArgb(255, 238, 193);

        private readonly Color summaryMainBackColor = Color.DarkKhaki;

        private readonly Color summaryMainBackColorDark = Color.FromArgb(189, 171, 97);

        private MergeCellHelper mergeCellHelper;

        /// <summary>
        /// Private so that callers must go through the public constructor, which binds the grid and
        /// sets the organization and the numbering offset.
        /// </summary>
        private AlcoholJournalReport()
        {
            InitializeComponent();
            gridControl.UpdateSettings();
        }

        public AlcoholJournalReport(EgaisOrganizationInfo egaisOrganization, int firstItemNumber)
            : this()
        {
            EgaisOrganization = egaisOrganization;
            this.firstItemNumber = firstItemNumber;

            gridControl.DataSource = records;
        }

        public EgaisOrganizationInfo EgaisOrganization { get; private set; }

        public override void InitModel(IModelAdapter adapter)
        {
            modelAdapter = adapter;

            // The view stays in a data update until the finally block, so it is resumed even if
            // reading the model throws.
            gridView.BeginDataUpdate();
            try
            {
                var model = modelAdapter.GetModel<AlcoholJournalReportModel>();

                records.Set(GetReport(model.Records));

                // The previous helper is released before a new one is made, so that only one
                // helper acts on the view after a reload.
                if (mergeCellHelper != null)
                {
                    mergeCellHelper.UnsubscribeAndClear();
                }

                mergeCellHelper = new MergeCellHelper(gridView);
                InitMergeCells(records);
            }
            finally
            {
                gridView.EndDataUpdate();
                gridView.RefreshData();
            }
        }

        /// <summary>
        /// Summary rows are left out, so callers get only the per-day, per-product data rows.
        /// </summary>
        public IList<AlcoholJournalRecord> GetAlcoholJournalRecords()
        {
            return
                records.Where(record => record.Type == AlcoholJournalRecord.Summary.None)
                    .ToList();
        }

        /// <summary>
        /// Each list index is turned into a row handle; this holds only while the view shows rows
        /// in list order, which the designer keeps by turning off sorting, grouping and filtering.
        /// </summary>
        private void InitMergeCells(IList<AlcoholJournalRecord> dataRecords)
        {
            mergeCellHelper.ClearMergedCellsCollection();
            for (var i = 0; i < dataRecords.Count; i++)
            {
                var item = dataRecords[i];
                if (item.Type != AlcoholJournalRecord.Summary.None)
                {
                    var rowHandle = gridView.GetRowHandle(i);
                    mergeCellHelper.AddMergedCells(rowHandle,
                        columnNumber.VisibleIndex, columnCapacity.VisibleIndex, item.SummaryCaption);
                }
            }
        }

        /// <summary>
        /// Items with no Date are counted under the day of default(DateTime). Number runs across
        /// all days from 0, so with firstItemNumber 1 the first row shows "1".
        /// </summary>
        private static IEnumerable<AlcoholJournalRecord> GetReport(IEnumerable<AlcoholJournalItem> journalReport)
        {
            var records = new List<AlcoholJournalRecord>();
            var pairs =
                journalReport.OrderBy(item => item.Date ?? default(DateTime))
                    .GroupBy(item => (item.Date ?? default(DateTime)).Date)
                    .ToDictionary(item => item.Key, record => record.ToList());

            var number = 0;
            foreach (var pair in pairs)
            {
                var saleDate = pair.Key;
                var productGroups = pair
                    .Value
                    .GroupBy(item => item.EgaisProduct)
                    .ToDictionary(item => item.Key, item => item.ToList());

                foreach (var productGroup in productGroups)
                {
                    var egaisProduct = productGroup.Key;
                    // A missing Amount counts as zero, so items a and b with 2 and null give one
                    // row with amount 2.
                    var amount = productGroup.Value.Sum(item => item.Amount ?? 0);


                    records.Add(new AlcoholJournalRecord(number++, saleDate, egaisProduct, amount));
                }
            }

            return AddSummaryItemToJournalDataModel(records);
        }

        /// <summary>
        /// Data rows are regrouped by calendar day. For each day the output holds its data rows,
        /// then one ByAlcoCode row per AlcCode, then one ByProduct row per product name, and last
        /// one ByDate total. For example, a day with rows of 2 and 3 under one code gets a code
        /// summary of 5 and a day total of 5.
        /// </summary>
        private static IEnumerable<AlcoholJournalRecord> AddSummaryItemToJournalDataModel(
            IEnumerable<AlcoholJournalRecord> dataRecords)
        {
            var newRecords = new List<AlcoholJournalRecord>();

            var groupsByDate = dataRecords
                .OrderBy(record => record.SaleDate)
                .GroupBy(record => record.SaleDate.Date).ToDictionary(pair => pair.Key, pair => pair.ToList());
            foreach (var dateGroup in groupsByDate)
            {
                newRecords.AddRange(dateGroup.Value);
                var saleDate = dateGroup.Key;

                var groupsByAlcCode =
                    dateGroup.Value.GroupBy(record => record.AlcCode).ToDictionary(pair => pair.Key, pair => pair.ToList());
                foreach (var alcCodeGroup in groupsByAlcCode)
                {
                    var summaryCaption = Resources.AlcoholJournalReportSummaryByAlcCode + alcCodeGroup.Key;
                    var type = AlcoholJournalRecord.Summary.ByAlcoCode;
                    var amount = alcCodeGroup.Value.Sum(record => record.Amount);
                    // Only code summaries carry their AlcCode; the other summary rows built here
                    // do not set it.
                    newRecords.Add(new AlcoholJournalRecord(saleDate, summaryCaption, type, amount)
                    {
                        AlcCode = alcCodeGroup.Key
                    });
                }

                var groupsByProduct =
                    dateGroup.Value.GroupBy(record => record.EgaisProductName)
                        .ToDictionary(pair => pair.Key, pair => pair.ToList());
                foreach (var productGroup in groupsByProduct)
                {
                    var summaryCaption = Resources.AlcoholJournalReportSummaryByProduct + productGroup.Key;
                    var type = AlcoholJournalRecord.Summary.ByProduct;
                    var amount = productGroup.Value.Sum(record => record.Amount);
                    newRecords.Add(new AlcoholJournalRecord(saleDate, summaryCaption, type, amount));
                }

                var summaryDateCaption = Resources.AlcoholJournalReportSummaryByDate;
                var summaryDateType = AlcoholJournalRecord.Summary.ByDate;
                var sumDate = dateGroup.Value.Sum(record => record.Amount);
                newRecords.Add(new AlcoholJournalRecord(saleDate, summaryDateCaption, summaryDateType, sumDate));
            }

            return newRecords;
        }

        /// <summary>
        /// Data rows get their shown number and product name. Summary rows are drawn bold, with day
        /// totals in the stronger colour.
        /// </summary>
        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            var item = gridView.GetRow<AlcoholJournalRecord>(e.RowHandle);
            if (item == null) return;

            if (item.Type == AlcoholJournalRecord.Summary.None)
            {
                if (e.Column == columnNumber)
                {
                    e.DisplayText = (item.Number + firstItemNumber).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    return;
                }

                if (e.Column == columnEgaisProduct)
                {
                    e.DisplayText = item.EgaisProductName;
                    return;
                }
            }
            else
            {
                var oldFont = e.Appearance.Font;
                // A selected or focused row uses the darker colour of its pair.
                var selected = gridView.IsRowSelected(e.RowHandle) || gridView.FocusedRowHandle == e.RowHandle;
                e.Appearance.Font = new Font(oldFont.FontFamily, oldFont.Size, FontStyle.Bold);

                if (item.Type == AlcoholJournalRecord.Summary.ByDate)
                {
                    e.Appearance.BackColor = selected ? summaryMainBackColorDark : summaryMainBackColor;
                }
                else
                {
                    e.Appearance.BackColor = selected ? summaryBackColorDark : summaryBackColor;
                }
            }
        }

        private void gridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            var record = gridView.GetFocusedRow<AlcoholJournalRecord>();

            // Editing is allowed only on data rows, so summary rows, whose cells are merged
            // captions, cannot be changed.
            if (record == null || record.Type != AlcoholJournalRecord.Summary.None)
                e.Cancel = true;
        }

        /// <summary>
        /// In the designer only the product column is left editable. A change there can alter the
        /// product grouping, so every summary row is dropped and rebuilt from the data rows, and
        /// the merged cells are laid out again.
        /// </summary>
        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var items = new List<AlcoholJournalRecord>(
                records.Where(record => record.Type == AlcoholJournalRecord.Summary.None));

            records.Set(AddSummaryItemToJournalDataModel(items));
            InitMergeCells(records);
        }        
    }
}
