// Stand-in for the Stimulsoft report library: the preview window, a tab per registered data source listing its rows and values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Stimulsoft.Report
{
    public class StiPreviewForm : Form
    {
        public StiPreviewForm(StiReport report)
        {
            Name = "StiPreviewForm";
            Text = "Предварительный просмотр: " + (report.ReportAlias ?? report.ReportName);
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterScreen;

            Tabs = new TabControl { Name = "tabControlData", Dock = DockStyle.Fill };
            // Unlike the Stimulsoft preview, which shows the rendered report pages, this stub
            // gives each registered data source its own tab with a grid of its rows, and heads the
            // window with the raw ReportSource text instead of laying it out.
            foreach (var data in report.RegisteredData)
            {
                var grid = CreateGrid(data.Value);
                var page = new TabPage(string.Format("{0} ({1})", data.Key, grid.Rows.Count)) { Name = data.Key };
                page.Controls.Add(grid);
                Tabs.TabPages.Add(page);
            }
            Controls.Add(Tabs);

            if (!string.IsNullOrEmpty(report.ReportSource))
            {
                Controls.Add(new Label
                {
                    Name = "labelReportSource",
                    Text = report.ReportSource,
                    Dock = DockStyle.Top,
                    AutoSize = false,
                    Height = 40,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Font = new Font(Font, FontStyle.Bold)
                });
            }
        }

        /// <summary>A page per registered data source, named as registered; each holds a DataGridView.</summary>
        public TabControl Tabs { get; }

        private static DataGridView CreateGrid(object data)
        {
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
            };

            IList<object> rows;
            Type itemType;
            if (data is IEnumerable enumerable && !(data is string))
            {
                rows = enumerable.Cast<object>().ToList();
                itemType = data.GetType().GetInterfaces().Concat(new[] { data.GetType() })
                    .Where(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    .Select(t => t.GetGenericArguments()[0])
                    .FirstOrDefault() ?? rows.FirstOrDefault()?.GetType() ?? typeof(object);
            }
            else
            {
                rows = data == null ? new List<object>() : new List<object> { data };
                itemType = data?.GetType() ?? typeof(object);
            }

            var properties = TypeDescriptor.GetProperties(itemType).Cast<PropertyDescriptor>().ToList();
            if (properties.Count == 0 || itemType.IsPrimitive || itemType == typeof(string))
            {
                grid.Columns.Add("Value", "Значение");
                foreach (var row in rows)
                    grid.Rows.Add(FormatValue(row));
                return grid;
            }

            foreach (var property in properties)
                grid.Columns.Add(property.Name, property.Name);
            foreach (var row in rows)
                grid.Rows.Add(properties.Select(p => (object)FormatValue(row == null ? null : p.GetValue(row))).ToArray());
            return grid;
        }

        private static string FormatValue(object value)
        {
            if (value == null) return string.Empty;
            if (value is bool b) return b ? "Да" : "Нет";
            if (value is DateTime d) return d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString();
            return Convert.ToString(value);
        }
    }
}
