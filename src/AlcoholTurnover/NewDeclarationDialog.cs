/*
 * A dialog that collects the settings for a new declaration: the type, the quarter and year, the
 * legal entity, and the write-off-to-sales flag. It returns them through the
 * IDeclarationMainSettings properties. Changing the year or the quarter resets the period control
 * to the whole quarter and bounds it to that quarter. Editing the period passes the narrowed
 * interval back into the selected YearQuarter. OK is enabled only while a legal entity is
 * available or selected.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brarovo.Data;
using Brarovo.Plugin.AlcoholDeclaration;
using Brarovo.UI.Common;
using Brarovo.UI.PrintTemplates.ReportModels;

namespace Brarovo.UI.AlcoholTurnover
{
    public partial class NewDeclarationDialog : XtraForm, IDeclarationMainSettings
    {
        private readonly AlcoholDeclarationTypesProvider declarationTypesProvider;

        /// <summary>
        /// InitializeComponent must run first because it creates every control used below. The
        /// quarter is set before Year because a year change can fire the handler that reads
        /// YearQuarterValue.
        /// </summary>
        public NewDeclarationDialog(AlcoholDeclarationTypesProvider typesProvider, 
            System.Collections.Generic.IReadOnlyCollection<JurPersonEx> jurPersons)
        {
            InitializeComponent();

            Text = typesProvider.Caption;
            InitDeclarationTypes(typesProvider);
            declarationTypesProvider = typesProvider;
            cbxYearQuarter.Properties.Items.AddRange(YearQuarter.Values);
            cbxYearQuarter.EditValue = YearQuarter.CurrentQuarter;
            Year = DateTime.Now.Year;

            if (DesignMode) return;

            // The list is sorted by name, but the initial selection is the first entity in the
            // given collection's order, or null when the collection is empty. The combo stays
            // disabled when there is one entity or none.
            rcJurPersons.Properties.Items.AddRange(jurPersons.OrderBy(jp => jp.Name).ToList());
            rcJurPersons.EditValue = jurPersons.FirstOrDefault();
            rcJurPersons.Enabled = jurPersons.Count > 1;
            btnOK.Enabled = rcJurPersons.Properties.Items.Cast<JurPersonEx>().Any();
        }

        /// <summary>
        /// Falls back to the provider's default type when no record is selected, so a creator is
        /// looked up even with an empty selection.
        /// </summary>
        public IAlcoholDeclarationCreator Creator
        {
            get
            {
                var type = edtDeclarationTypes.EditValue as AlcoholDeclarationTypeRecord;
                return type == null
                    ? declarationTypesProvider.GetCreator(declarationTypesProvider.DefaultType.Version)
                    : declarationTypesProvider.GetCreator(type.Version);
            }
        }
        
        /// <summary>
        /// The getter returns null when the edit value is not a YearQuarter. The setter ignores
        /// null, so the current quarter stays selected.
        /// </summary>
        public YearQuarter YearQuarterValue
        {
            get { return cbxYearQuarter.EditValue as YearQuarter; }
            set
            {
                if (value != null)
                    cbxYearQuarter.EditValue = value;
            }
        }

        public DateInterval Interval { get { return periodControl.DateInterval; } }

        /// <summary>
        /// Only the year part of the picker counts; setting Year stores 1 January of that year.
        /// </summary>
        public int Year
        {
            get { return dateTimePickerYear.Value.Year; }
            set { dateTimePickerYear.Value = new DateTime(value, 1, 1); }
        }

        public JurPersonEx JurPerson
        {
            get { return rcJurPersons.EditValue as JurPersonEx; }
        }

        public bool IsWriteOffToSales
        {
            get { return checkEditWriteOffToSales.Checked; }
            set { checkEditWriteOffToSales.Checked = value; }
        }

        private void InitDeclarationTypes(AlcoholDeclarationTypesProvider typesProvider)
        {
            edtDeclarationTypes.Properties.Items.Clear();
            edtDeclarationTypes.Properties.Items.AddRange(typesProvider.Types.ToList());
            edtDeclarationTypes.EditValue = typesProvider.DefaultType;
        }

        /// <summary>
        /// Passes null to UpdateCertainDates, then takes the quarter's whole interval for Year. The
        /// start becomes DateFrom and both minimums, and the end becomes DateTo and both maximums.
        /// Month and day come from the interval, and the year is always Year. For example, an
        /// interval from 1 April to 30 June with Year 2023 gives 2023-04-01 to 2023-06-30. A
        /// missing bound becomes 1 January of Year.
        /// </summary>
        private void UpdateDatesInterval()
        {
            YearQuarterValue.UpdateCertainDates(null);
            var interval = YearQuarterValue.GetEntireInterval(Year);
            periodControl.DateFrom = periodControl.DateFromMinValue = periodControl.DateToMinValue =
                new DateTime(Year, interval.From.GetValueOrDefault().Month,
                    interval.From.GetValueOrDefault().Day);

            periodControl.DateTo = periodControl.DateFromMaxValue = periodControl.DateToMaxValue =
                new DateTime(Year, interval.To.GetValueOrDefault().Month,
                    interval.To.GetValueOrDefault().Day);

        }

        private void dateTimePickerYear_ValueChanged(object sender, EventArgs e)
        {
            UpdateDatesInterval();
        }

        private void cbxYearQuarter_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateDatesInterval();
        }

        /// <summary>
        /// Stores the narrowed period in the selected quarter; UpdateDatesInterval clears it again
        /// on the next year or quarter change.
        /// </summary>
        private void periodControl_PeriodChanged()
        {
            YearQuarterValue.UpdateCertainDates(periodControl.DateInterval);
        }

        /// <summary>
        /// The hint shows the full text of the selected type, but only while its list is closed;
        /// leaving or clicking the editor hides it.
        /// </summary>
        private void edtDeclarationTypes_MouseHover(object sender, EventArgs e)
        {
            if (!edtDeclarationTypes.IsPopupOpen)
            {
                toolTipController.ShowHint(edtDeclarationTypes.Text);
            }
        }

        private void edtDeclarationTypes_MouseLeave(object sender, EventArgs e)
        {
            toolTipController.HideHint();
        }

        private void edtDeclarationTypes_MouseDown(object sender, MouseEventArgs e)
        {
            toolTipController.HideHint();
        }

        private void rcJurPersons_EditValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which disables OK.
            btnOK.Enabled = rcJurPersons.SelectedIndex >= 0;
        }
    }
}
