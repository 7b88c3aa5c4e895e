/*
 * Drives the alcohol sales journal the way a user would, and checks its tabs, grid rows, refresh,
 * Excel export and the reopened new-journal dialog. Each test opens a fresh main window through
 * Start, runs every UI step on the shared thread via Ui.Run, and queues answers for the modal
 * windows those steps open. The helpers reach the journal's private fields by reflection to read
 * tab pages, grid rows and merged summary captions. Exported sheets are found by comparing the
 * host's Temp folder before and after an action and read back with ClosedXML. Ui.Messages and the
 * BRAROVO_DATA variable are shared state, so a test clears or resets them around its own use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Brarovo.Host;
using Brarovo.Plugin.AlcoholDeclaration.AlcoholJournalDataModel;
using Brarovo.UI.AlcoholTurnover;
using Brarovo.UI.Common;
using ClosedXML.Excel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Xunit;

namespace Brarovo.Plugin.AlcoholDeclaration.Tests
{
    /// <summary>
    /// The alcohol sales journal, opened from the host's main window, on the June 2026 shop write-off acts of data.xml:
    /// Tverskaya (030000123456): act 1 of 01.06 (vodka 3, cognac 2), act 2 of 01.06 (vodka 1), act 3 of 02.06 (vodka 4);
    /// Arbat (030000123457): act 1 of 01.06 (vodka 2).
    /// </summary>
    public class JournalTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so every main
        /// window a test opened is gone before the next test starts.
        /// </summary>
        public void Dispose() => Start.CloseWindows();

        /// <summary>
        /// June matches these ids as substrings of the dialog's organisation items, and the last
        /// test expects them as the checked items' texts.
        /// </summary>
        private const string Tverskaya = "030000123456";
        private const string Arbat = "030000123457";
        /// <summary>
        /// Tabs keys each report by its tab page text, so these must equal the tab captions
        /// exactly.
        /// </summary>
        private const string TverskayaName = "ООО \"Винный погреб\" (Тверская)";
        private const string ArbatName = "ООО \"Винный погреб\" (Арбат)";
        private const string Vodka = "Водка \"Северная\" 0,5 л";
        private const string Cognac = "Коньяк \"Кавказ\" 5 лет 0,5 л";

        /// <summary>Tverskaya's journal as the server gives it: each day's sales, then its summary rows with their merged captions.</summary>
        private static readonly string[] TverskayaRows =
        {
            "0. 01.06 " + Vodka + " 200 0.5 x4",
            "1. 01.06 " + Cognac + " 229 0.5 x2",
            "Итого по коду вида продукции 200 = 4",
            "Итого по коду вида продукции 229 = 2",
            "Итого по продукции " + Vodka + " = 4",
            "Итого по продукции " + Cognac + " = 2",
            "Итого за день = 6",
            "2. 02.06 " + Vodka + " 200 0.5 x4",
            "Итого по коду вида продукции 200 = 4",
            "Итого по продукции " + Vodka + " = 4",
            "Итого за день = 4"
        };

        [Fact]
        public void OpeningTheJournalAsksAtOnceAndOkBuildsATabPerOrganisation()
        {
            var main = Start.MainWindow();
            AlcoholJournalForm form = null;
            // The queued answer presses Cancel on the dialog that opening shows; Run throws if
            // that dialog never opens, which is what proves the journal asks at once.
            Ui.Run(() => form = (AlcoholJournalForm)main.OpenJournal(),
                Ui.Dialog<NewJournalForm>(d => Ui.Field<SimpleButton>(d, "btnCancel").PerformClick()));
            Assert.Empty(Tabs(form));
            Assert.Equal(MainWindow.JournalTabName, Ui.Get(() => form.Parent.Text));
            Assert.False(Ui.Get(() => Button(form, "buttonPrint").Enabled || Button(form, "buttonRefresh").Enabled));

            // Pressing New brings up the same dialog, answered this time for June with both
            // organisations checked.
            Ui.Run(() => Button(form, "buttonNew").PerformClick(), June(1, Tverskaya, Arbat));

            // Dictionary order is not defined, so the keys are sorted first; "(Арбат)" sorts
            // before "(Тверская)".
            Assert.Equal(new[] { ArbatName, TverskayaName }, Tabs(form).Keys.OrderBy(k => k));
            // The caption uses the current culture's short date, so the expected text is built
            // with the same "d" format rather than written out.
            Assert.Equal(string.Format("Журнал продаж алкоголя {0:d} – {1:d}", new DateTime(2026, 6, 1), new DateTime(2026, 6, 30)),
                Ui.Get(() => form.Parent.Text));
        }

        [Fact]
        public void ATabShowsEachDaysSalesByProductThenTheDaysSummaryRows()
        {
            var form = OpenJournal(1, Tverskaya);

            Assert.Equal(TverskayaRows, Rows(Tabs(form)[TverskayaName]));
            // Only one tab exists here, so Print all stays disabled; the print test shows it
            // enabled once there are two tabs.
            Assert.False(Ui.Get(() => Button(form, "buttonPrintAll").Enabled));
        }

        [Fact]
        public void EditingAProductNameRebuildsTheSummaryRows()
        {
            var report = Tabs(OpenJournal(1, Tverskaya))[TverskayaName];

            // Row 1 is the cognac sale. Renaming it to the vodka name merges the product totals
            // into one row of 4 + 2 = 6, while the code totals stay split by 200 and 229. The
            // second day is untouched, so only the first six rows are compared.
            EditName(report, 1, Vodka);

            Assert.Equal(new[]
            {
                "0. 01.06 " + Vodka + " 200 0.5 x4",
                "1. 01.06 " + Vodka + " 229 0.5 x2",
                "Итого по коду вида продукции 200 = 4",
                "Итого по коду вида продукции 229 = 2",
                "Итого по продукции " + Vodka + " = 6",
                "Итого за день = 6"
            }, Rows(report).Take(6));
        }

        [Fact]
        public void RefreshRebuildsTheJournalFromTheServer()
        {
            var form = OpenJournal(1, Tverskaya);
            var report = Tabs(form)[TverskayaName];
            // The same report control is read after Refresh, so the check shows that its rows are
            // refilled from the server and the local edit is dropped.
            EditName(report, 0, "Водка");

            // No answers are queued, so if Refresh opened any window, Run would time out.
            Ui.Run(() => Button(form, "buttonRefresh").PerformClick());

            Assert.Equal(TverskayaRows, Rows(report));
        }

        [Fact]
        public void PrintExportsTheActiveTabAndPrintAllEachTab()
        {
            // First number 5: the sheet's sale numbers run 5, 6, 7 straight across both days.
            var form = OpenJournal(5, Tverskaya, Arbat);
            Assert.True(Ui.Get(() => Button(form, "buttonPrintAll").Enabled));
            // Selecting the Tverskaya page makes it the active tab that Print exports.
            Ui.Run(() => Ui.Controls(form).OfType<XtraTabControl>().Single().SelectedTabPage =
                Ui.Controls(form).OfType<XtraTabPage>().Single(t => t.Text == TverskayaName));

            // Exactly one new .xlsx is expected; files already in the folder before the click are
            // ignored.
            var printed = NewFiles(() => Button(form, "buttonPrint").PerformClick());

            var sheet = Sheet(printed.Single());
            Assert.Contains("Наименование организации, Ф.И.О. индивидуального предпринимателя|" + TverskayaName, sheet);
            Assert.Contains("ИНН/КПП организации, ИНН индивидуального предпринимателя|7701234567 / 770145001", sheet);
            Assert.Contains("Адрес места осуществления деятельности организацией, индивидуальным предпринимателем|" +
                "Россия, 125009, г. Москва, ул. Тверская, д. 10", sheet);
            // Sheet cells come back through GetString in the current culture, so the dates and the
            // capacity are formatted the same way here.
            string june1 = new DateTime(2026, 6, 1).ToShortDateString(), june2 = new DateTime(2026, 6, 2).ToShortDateString();
            var litres = Convert.ToString(0.5m);
            // SkipWhile drops the header block up to the "№ п/п" table heading and Skip(1) drops
            // the heading itself. Summary rows keep only caption and amount because Sheet drops
            // empty cells.
            Assert.Equal(new[]
            {
                $"5|{june1}|{Vodka}|200|{litres}|4",
                $"6|{june1}|{Cognac}|229|{litres}|2",
                "Итого по коду вида продукции 200|4",
                "Итого по коду вида продукции 229|2",
                "Итого по продукции " + Vodka + "|4",
                "Итого по продукции " + Cognac + "|2",
                "Итого за день|6",
                $"7|{june2}|{Vodka}|200|{litres}|4",
                "Итого по коду вида продукции 200|4",
                "Итого по продукции " + Vodka + "|4",
                "Итого за день|4"
            }, sheet.SkipWhile(r => !r.StartsWith("№ п/п")).Skip(1));

            var all = NewFiles(() => Button(form, "buttonPrintAll").PerformClick());

            // One file per tab.
            Assert.Equal(2, all.Length);
            // The files are told apart by the bracketed part of the organisation name; Arbat's
            // only sale is numbered 5, so each tab starts counting from the first number.
            Assert.Contains($"5|{june1}|{Vodka}|200|{litres}|2", Sheet(all.Single(f => f.Contains("(Арбат)"))));
            Assert.Contains("Итого за день|6", Sheet(all.Single(f => f.Contains("(Тверская)"))));
        }

        [Fact]
        public void NewAgainOffersTheLastSettingsAndReportsAnOrganisationTheServerLost()
        {
            var form = OpenJournal(3, Tverskaya, Arbat);
            // A copy of the data without either organisation, so the server no longer knows them.
            var withoutBoth = Start.Data("data-without-tverskaya-and-arbat.xml",
                root => root.Elements("egaisOrganization").Where(e => new[] { Tverskaya, Arbat }.Contains((string)e.Attribute("fsrarId"))).Remove());
            DateTime from = default, to = default;
            decimal first = 0;
            string[] organisations = null;
            int acts = 0;
            // Messages is static and shared by all tests, so it is cleared here to hold only this
            // action's boxes.
            Ui.Messages.Clear();

            Ui.Run(() =>
            {
                // The variable is set on the UI thread only for the click, including the modal
                // dialog and its OK, and cleared in finally so later tests read the usual data.
                Environment.SetEnvironmentVariable("BRAROVO_DATA", withoutBoth);
                try { Button(form, "buttonNew").PerformClick(); }
                finally { Environment.SetEnvironmentVariable("BRAROVO_DATA", null); }
            }, Ui.Dialog<NewJournalForm>(d =>
            {
                // The values are read before OK, so they show what the dialog offers pre-filled
                // from the previous journal.
                var period = Ui.Field<PeriodControl>(d, "periodControl");
                from = period.DateFrom;
                to = period.DateTo;
                first = Ui.Field<NumericUpDown>(d, "spinFirstItemNumber").Value;
                organisations = Ui.Field<CheckedListBox>(d, "checkedListOrganizations").CheckedItems.Cast<object>().Select(o => o.ToString()).ToArray();
                acts = Ui.Field<CheckedListBox>(d, "checkedListActs").CheckedItems.Count;
                Ui.Field<SimpleButton>(d, "btnOK").PerformClick();
            }), Ui.MessageBox());

            Assert.Equal(new DateTime(2026, 6, 1), from);
            Assert.Equal(new DateTime(2026, 6, 30), to);
            Assert.Equal(3, first);
            Assert.Equal(new[] { Arbat, Tverskaya }, organisations);
            Assert.Equal(5, acts);
            // A single message is expected; if the queued box answer had gone unused, Run would
            // already have thrown.
            Assert.Equal(new[] { "Организация с ФСРАР ИД " + Arbat + " не найдена." }, Ui.Messages);
            // no tab: Print writes nothing
            Assert.Empty(NewFiles(() => Button(form, "buttonPrint").PerformClick()));
        }

        /// <summary>Opens the journal tab from the main window and answers its dialog for June 2026.</summary>
        private static AlcoholJournalForm OpenJournal(int firstNumber, params string[] fsRarIds)
        {
            var main = Start.MainWindow();
            AlcoholJournalForm form = null;
            // Run waits until the action and all its answered dialogs finish, so the form has its
            // tabs when it is returned.
            Ui.Run(() => form = (AlcoholJournalForm)main.OpenJournal(), June(firstNumber, fsRarIds));
            return form;
        }

        /// <summary>The new-journal dialog: period 01.06.2026–30.06.2026 (all its acts), the organisations, the first item number, OK.</summary>
        private static Func<Form, bool> June(int firstNumber, params string[] fsRarIds)
        {
            // Ui.Dialog posts the act with BeginInvoke, so it runs inside the dialog's own modal
            // loop.
            return Ui.Dialog<NewJournalForm>(d =>
            {
                var period = Ui.Field<PeriodControl>(d, "periodControl");
                // The period control's inner pickers are set directly, as a user's date picks
                // would set them.
                Ui.Field<DateTimePicker>(period, "pickerFrom").Value = new DateTime(2026, 6, 1);
                Ui.Field<DateTimePicker>(period, "pickerTo").Value = new DateTime(2026, 6, 30);
                var organisations = Ui.Field<CheckedListBox>(d, "checkedListOrganizations");
                // Every item is set explicitly, checked or not, so organisations left checked from
                // the dialog's previous use are cleared unless asked for.
                for (var i = 0; i < organisations.Items.Count; i++)
                    organisations.SetItemChecked(i, fsRarIds.Any(id => organisations.Items[i].ToString().Contains(id)));
                // NumericUpDown throws ArgumentOutOfRangeException if the value lies outside its
                // Minimum and Maximum.
                Ui.Field<NumericUpDown>(d, "spinFirstItemNumber").Value = firstNumber;
                Ui.Field<SimpleButton>(d, "btnOK").PerformClick();
            });
        }

        private static SimpleButton Button(AlcoholJournalForm form, string name) => Ui.Field<SimpleButton>(form, name);

        private static Dictionary<string, AlcoholJournalReport> Tabs(AlcoholJournalForm form)
        {
            // Only pages whose first control is a report count; ToDictionary throws if two pages
            // share a caption.
            return Ui.Get(() => Ui.Controls(form).OfType<XtraTabPage>()
                .Where(t => t.Controls.Count > 0 && t.Controls[0] is AlcoholJournalReport)
                .ToDictionary(t => t.Text, t => (AlcoholJournalReport)t.Controls[0]));
        }

        /// <summary>The grid's rows: a sale row as number, date, product, code, capacity and amount; a summary row as its merged caption and amount.</summary>
        private static string[] Rows(AlcoholJournalReport report)
        {
            return Ui.Get(() =>
            {
                var view = Ui.Field<GridView>(report, "gridView");
                // The two counts must match so that view row i and grid row i are the same record.
                Assert.Equal(view.DataRowCount, view.GridControl.Rows.Count);
                // mergedCells is keyed by row index; a row found there is a summary row, and its
                // caption is read through a Text property by reflection.
                var merged = Ui.Field<IDictionary>(Ui.Field<object>(report, "mergeCellHelper"), "mergedCells");
                return Enumerable.Range(0, view.DataRowCount).Select(i =>
                {
                    var r = (AlcoholJournalRecord)view.GetRow(i);
                    // For example, Tverskaya's row 2 is merged and reads "Итого по коду вида
                    // продукции 200 = 4"; a sale row reads like "0. 01.06 … 200 0.5 x4".
                    return merged.Contains(i)
                        ? merged[i].GetType().GetProperty("Text").GetValue(merged[i]) + " = " + r.Amount
                        : FormattableString.Invariant($"{r.Number}. {r.SaleDate:dd.MM} {r.EgaisProductName} {r.AlcCode} {r.Capacity} x{r.Amount}");
                }).ToArray();
            });
        }

        /// <summary>Types a product name into a row's cell as a user does, then lets the grid's queued CellValueChanged run.</summary>
        private static void EditName(AlcoholJournalReport report, int row, string name)
        {
            Ui.Run(() =>
            {
                var grid = Ui.Field<GridView>(report, "gridView").GridControl;
                // The column is found by its bound property rather than by position.
                var column = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "EgaisProductName");
                grid.CurrentCell = grid[column.Index, row];
                // BeginEdit(true) selects the cell's text, so the next line replaces the whole
                // name.
                Assert.True(grid.BeginEdit(true));
                grid.EditingControl.Text = name;
                Assert.True(grid.EndEdit());
                // DoEvents runs the posted CellValueChanged handler, so the summary rows are
                // rebuilt before Rows reads them.
                Application.DoEvents();
            });
        }

        /// <summary>The .xlsx files that the action writes into the host's temp folder.</summary>
        private static string[] NewFiles(Action action)
        {
            // Start.Home is the BRAROVO_HOME folder, and exports land in its Temp subfolder.
            var folder = Path.Combine(Start.Home, "Temp");
            // A missing folder counts as having no files.
            Func<string[]> files = () => Directory.Exists(folder) ? Directory.GetFiles(folder, "*.xlsx") : new string[0];
            var before = files();
            Ui.Run(action);
            // Only paths not present before count, so a file overwritten at an old path is not
            // reported.
            return files().Except(before).ToArray();
        }

        /// <summary>The sheet's rows, each as its non-empty cell texts joined by '|'.</summary>
        private static List<string> Sheet(string path)
        {
            using (var workbook = new XLWorkbook(path))
            {
                // Only the first worksheet is read; rows whose used cells are all empty text are
                // dropped as well.
                return workbook.Worksheet(1).RowsUsed()
                    .Select(r => string.Join("|", r.CellsUsed().Select(c => c.GetString()).Where(s => s.Length > 0)))
                    .Where(s => s.Length > 0).ToList();
            }
        }
    }
}
