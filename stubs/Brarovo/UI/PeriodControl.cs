// Stand-in for the host application's UI: the period (from - to) selector.
using System;
using System.Windows.Forms;
using Brarovo.Data;

namespace Brarovo.UI.Common
{
    public delegate void PeriodChangedHandler();

    public class PeriodControl : UserControl
    {
        private readonly Label label = new Label { Text = "Период с", AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly Label labelTo = new Label { Text = "по", AutoSize = true, Anchor = AnchorStyles.Left };
        private readonly DateTimePicker pickerFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private readonly DateTimePicker pickerTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private DateTime dateFrom = DateTime.Today, dateTo = DateTime.Today;
        private DateTime dateFromMin = DateTimePicker.MinimumDateTime, dateFromMax = DateTimePicker.MaximumDateTime;
        private DateTime dateToMin = DateTimePicker.MinimumDateTime, dateToMax = DateTimePicker.MaximumDateTime;
        private bool syncing;

        public PeriodControl()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            panel.Controls.AddRange(new Control[] { label, pickerFrom, labelTo, pickerTo });
            Controls.Add(panel);
            Height = 30;
            pickerFrom.ValueChanged += (s, e) => OnUserChange();
            pickerTo.ValueChanged += (s, e) => OnUserChange();
            Sync();
        }

        public event PeriodChangedHandler PeriodChanged;

        public DateTime DateFrom { get { return dateFrom; } set { dateFrom = value; Sync(); } }
        public DateTime DateTo { get { return dateTo; } set { dateTo = value; Sync(); } }
        public DateTime DateFromMinValue { get { return dateFromMin; } set { dateFromMin = value; Sync(); } }
        public DateTime DateFromMaxValue { get { return dateFromMax; } set { dateFromMax = value; Sync(); } }
        public DateTime DateToMinValue { get { return dateToMin; } set { dateToMin = value; Sync(); } }
        public DateTime DateToMaxValue { get { return dateToMax; } set { dateToMax = value; Sync(); } }

        public bool DateFromEnabled { get { return pickerFrom.Enabled; } set { pickerFrom.Enabled = value; } }
        public bool DateToEnabled { get { return pickerTo.Enabled; } set { pickerTo.Enabled = value; } }
        public bool PeriodLabelVisible { get { return label.Visible; } set { label.Visible = value; } }

        public bool ShowTime { get; set; }

        public bool CurrentPeriodOnly { get; set; }
        public bool CustomPeriodsVisible { get; set; }
        public bool ShowCurrentPeriod { get; set; }
        public bool VerticalLayout { get; set; }

        public DateInterval DateInterval
        {
            get { return new DateInterval(dateFrom.Date, dateTo.Date); }
        }

        private void OnUserChange()
        {
            if (syncing) return;
            dateFrom = pickerFrom.Value;
            dateTo = pickerTo.Value;
            PeriodChanged?.Invoke();
        }

        // Shows the values in the pickers; a range is applied only while it holds the value.
        private void Sync()
        {
            syncing = true;
            try
            {
                Apply(pickerFrom, dateFrom, dateFromMin, dateFromMax);
                Apply(pickerTo, dateTo, dateToMin, dateToMax);
            }
            finally
            {
                syncing = false;
            }
        }

        private static void Apply(DateTimePicker picker, DateTime value, DateTime min, DateTime max)
        {
            picker.MinDate = DateTimePicker.MinimumDateTime;
            picker.MaxDate = DateTimePicker.MaximumDateTime;
            picker.Value = value;
            if (min <= value && value <= max)
            {
                picker.MinDate = min;
                picker.MaxDate = max;
            }
        }
    }
}
