/*
 * Checks export to the XML form, the declarant menu's turnover and counteragent files, the print
 * preview, saving and loading, and loading initial balances from an exported declaration, each
 * pressed through the editor's own buttons. Expected amounts are kept in FinalBalances as "KPP
 * class producer amount" strings, built by Row and sorted ordinally. The same strings are compared
 * against the exported XML, the preview's rows and the initial balances loaded into the grids. The
 * static constructor puts the explorer program from the stubs folder first on PATH and sets
 * EXPLORER_LOG, so that AssertExplorerShows can read what the program was asked to show. Export
 * finds its file by comparing the Documents folder before and after the click.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Brarovo.UI.AlcoholTurnover;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Stimulsoft.Report;
using Xunit;
using static Brarovo.UI.AlcoholTurnover.AlcoholDeclarationVersion;

namespace Brarovo.Plugin.AlcoholDeclaration.Tests
{
    /// <summary>
    /// Export, declarant menu, print, save and load, initial balances of the declaration tab; each through the editor's buttons.
    /// </summary>
    public class DeclarationExportTests : IDisposable
    {
        /// <summary>
        /// Each test's instance is disposed after it runs, closing every window it opened.
        /// </summary>
        public void Dispose() => Start.CloseWindows();

        /// <summary>
        /// The two INNs select both the legal entity a declaration is made for and that entity's
        /// expected balances.
        /// </summary>
        private const string WineCellarInn = Start.WineCellarInn;
        private const string BeerYardInn = "5036123456";

        // Q2 2026 final balances (dal = pieces x litres / 10) by department KPP, class code and producer, from stubs/Brarovo/data.xml:
        // Тверская, водка: 120 - 50 - 20 = 50 at the start; -10 returned to the producer, +2 +1 +1 returned by buyers, -1 -2 -3 written off,
        //   +1 disassembled, -6 -5 sold: 28 x 0.05. Коньяк: Кавказ 45 (Коньячный дом) and Арагви 36 (Импорт Вин) at the start; +24 Кавказ
        //   of Импорт Вин, Арагви +1 -2 -4; the 50 Кавказ sold without a producer go first in, first out: 2.10 of Импорт Вин's first lot
        //   (2.52 - 0.14 - 0.28), then 0.40 of Коньячный дом. Арбат, водка: 12 + 24 - 6 = 30 x 0.05.
        // Пивной двор, Подольск: пиво 350 + 400 - 300 = 450 x 0.05; сидр 200 - 80 sold - 20 returned to the supplier = 100 x 0.05.
        private static readonly Dictionary<string, string[]> FinalBalances = new Dictionary<string, string[]>
        {
            [WineCellarInn] = new[]
            {
                "770145001 200 АО \"Северная винокурня\" 1.4", "770145001 229 ООО \"Импорт Вин\" 1.27",
                "770145001 229 ООО \"Коньячный дом Кавказ\" 1.85", "770445001 200 АО \"Северная винокурня\" 1.5"
            },
            [BeerYardInn] = new[] { "503601001 261 АО \"Пивоварня Волга\" 5", "503601001 500 АО \"Пивоварня Волга\" 22.5" },
        };

        /// <summary>
        /// Exported forms and the declarant menu's files are written to the user's Documents
        /// folder.
        /// </summary>
        private static readonly string Documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        /// <summary>
        /// Path passed to the explorer program through EXPLORER_LOG. AssertExplorerShows reads it
        /// and deletes it again.
        /// </summary>
        private static readonly string ExplorerLog = Path.Combine(Start.Home, "explorer.log");

        /// <summary>
        /// Runs once before the class's first test. The stubs folder is found next to this source
        /// file, whose path SourceFile gets at compile time.
        /// </summary>
        static DeclarationExportTests()
        {
            // As the start command does: the Explorer stand-in of stubs/ on the PATH, telling EXPLORER_LOG what it was asked to show.
            var stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SourceFile()), "..", "stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("EXPLORER_LOG", ExplorerLog);
            Directory.CreateDirectory(Start.Home);
            // Removes a log left by an earlier run, so an old entry can't satisfy a check.
            File.Delete(ExplorerLog);
        }

        /// <summary>
        /// Rows pair a version and entity with a correction number (0 for the original), the file
        /// name's form code, the form number inside the file and the name of the movement attribute
        /// that holds the final balance.
        /// </summary>
        [Theory]
        [InlineData(Strong_v11, WineCellarInn, 0, "R1_", "11", "П100000000020")]
        [InlineData(Strong_v37, WineCellarInn, 2, "07_", "37", "П100000000019")]
        [InlineData(Beer_v12, BeerYardInn, 1, "R2_", "12", "П100000000018")]
        [InlineData(Beer_v38, BeerYardInn, 0, "08_", "38", "П100000000020")]
        public void ExportSavesTheFormInTheDocumentsAndShowsItInExplorer(AlcoholDeclarationVersion version, string inn,
            int correction, string fileCode, string form, string finalBalance)
        {
            var file = Export(Start.NewDeclaration(version, inn), correction);
            try
            {
                // The file name starts with the form code, the INN, the period 062026 and today's
                // date as ddMMyyyy. Anything after that is not checked.
                Assert.StartsWith($"{fileCode}{inn}_062026_{DateTime.Today:ddMMyyyy}_", Path.GetFileName(file));
                var document = new XmlDocument();
                document.Load(file);
                var reportForm = (XmlElement)document.SelectSingleNode("/Файл/ФормаОтч");
                Assert.Equal(new[] { form, "6", "2026" },
                    new[] { reportForm.GetAttribute("НомФорм"), reportForm.GetAttribute("ПризПериодОтч"), reportForm.GetAttribute("ГодПериодОтч") });
                // The first child of ФормаОтч names whether the form is original or corrective. A
                // corrective one also carries its number.
                Assert.Equal(correction == 0 ? "Первичная" : "Корректирующая", reportForm.FirstChild.Name);
                if (correction > 0)
                    Assert.Equal(correction.ToString(), ((XmlElement)reportForm.FirstChild).GetAttribute("НомерКорр"));
                Assert.Equal(inn, ((XmlElement)document.SelectSingleNode("/Файл/Документ/Организация/Реквизиты/ЮЛ")).GetAttribute("ИННЮЛ"));
                // Balances read from the file must equal the expected ones for the entity,
                // department by department and producer by producer.
                Assert.Equal(FinalBalances[inn], ExportedFinalBalances(document, finalBalance));
                AssertExplorerShows(file);
            }
            finally
            {
                // Deleting the file keeps Documents from collecting exports, which also keeps
                // Export's before/after difference down to one file.
                File.Delete(file);
            }
        }

        [Theory]
        [InlineData(Strong_v11, WineCellarInn, "R1")]
        [InlineData(Strong_v37, WineCellarInn, "07")]
        [InlineData(Beer_v12, BeerYardInn, "R2")]
        [InlineData(Beer_v38, BeerYardInn, "08")]
        public void DeclarantMenuExportsTurnoverAndCounteragents(AlcoholDeclarationVersion version, string inn, string fileCode)
        {
            var editor = Start.NewDeclaration(version, inn);

            // The declarant menu is disabled for Strong_v37 alone. For that version the test ends
            // after this check.
            var menuOn = Ui.Get(() => Ui.Field<DropDownButton>(editor, "ddbDeclarantMenu").Enabled);
            Assert.Equal(version != Strong_v37, menuOn);
            if (!menuOn)
                return;
            // These files have fixed names per form code, so a run overwrites the same files.
            var turnoverFile = Path.Combine(Documents, $"Обороты_{fileCode}.xml");
            var counteragentsFile = Path.Combine(Documents, $"Контрагенты_{fileCode}.xml");
            Ui.Run(() =>
            {
                Ui.Field<BarButtonItem>(editor, "barButtonItemExporTurnover").PerformClick();
                Ui.Field<BarButtonItem>(editor, "barButtonItemCounteragentExport").PerformClick();
            });
            try
            {
                // the turnover of the whole organisation by class and producer: the departments' final balances summed
                var turnover = XDocument.Load(turnoverFile).Root;
                Assert.Equal("Обороты", turnover.Name.LocalName);
                // Turnover sums the departments: vodka 1,4 at Тверская plus 1,5 at Арбат gives
                // 2,9, written with five decimals.
                Assert.Equal(inn == WineCellarInn
                        ? new[] { "200 АО \"Северная винокурня\" 2.90000", "229 ООО \"Импорт Вин\" 1.27000", "229 ООО \"Коньячный дом Кавказ\" 1.85000" }
                        : new[] { "261 АО \"Пивоварня Волга\" 5.00000", "500 АО \"Пивоварня Волга\" 22.50000" },
                    turnover.Elements("Оборот")
                        .Select(t => $"{(string)t.Attribute("КодВида")} {(string)t.Attribute("Производитель")} {(string)t.Attribute("ОстатокКонец")}")
                        .OrderBy(t => t, StringComparer.Ordinal));

                var counteragents = XDocument.Load(counteragentsFile).Root;
                Assert.Equal(inn == WineCellarInn
                        ? new[] { "АО \"Северная винокурня\"", "ООО \"Импорт Вин\"", "ООО \"Коньячный дом Кавказ\"" }
                        : new[] { "АО \"Пивоварня Волга\"" },
                    Names(counteragents, "ПроизводительИмпортер"));
                // Suppliers are the sellers named in the documents, beside the producers and
                // importers listed above.
                Assert.Equal(inn == WineCellarInn
                        ? new[] { "АО \"Северная винокурня\"", "ООО \"Алкотрейд\"", "ООО \"Импорт Вин\"", "ООО \"Напитки-Опт\"", "ООО \"Ресторан Уют\"" }
                        : new[] { "АО \"Пивоварня Волга\"", "ООО \"Напитки-Опт\"" },
                    Names(counteragents, "Поставщик"));
                // Only the counteragents file is checked in the explorer log.
                AssertExplorerShows(counteragentsFile);
            }
            finally
            {
                File.Delete(turnoverFile);
                File.Delete(counteragentsFile);
            }
        }

        [Theory]
        [InlineData(Strong_v11, WineCellarInn, "Strong", "(форма 11)")]
        [InlineData(Strong_v37, WineCellarInn, "Strong", "(форма 7)")]
        [InlineData(Beer_v12, BeerYardInn, "Beer", "(форма 12)")]
        [InlineData(Beer_v38, BeerYardInn, "Beer", "(форма 8)")]
        public void PrintShowsTheFormInThePreview(AlcoholDeclarationVersion version, string inn, string kind, string form)
        {
            var editor = Start.NewDeclaration(version, inn);

            StiPreviewForm preview = null;
            Ui.Run(() =>
            {
                Ui.Field<SimpleButton>(editor, "btnPrintStronAlcDec").PerformClick();
                // The preview opened by the click is taken as the last StiPreviewForm among the
                // open forms.
                preview = Application.OpenForms.OfType<StiPreviewForm>().Last();
            });
            try
            {
                Assert.EndsWith(form, Ui.Get(() => preview.Controls["labelReportSource"].Text));
                // Each data source has its own tab in the preview. The header must hold exactly
                // one row.
                var header = PreviewRows(preview, kind + "AlcoholPrintTemplateHeader").Single();
                Assert.Equal(inn, header["Inn"]);
                // Balances are read back from the displayed strings and run through Row, so the
                // text compares like the export's.
                Assert.Equal(FinalBalances[inn], PreviewRows(preview, kind + "AlcoholTurnoverWithDepPrintTemplateItem")
                    .Select(r => Row(r["DepartmentAccountingReasonCode"], r["AlcoholClassCode"], r["ProducerName"], decimal.Parse(r["OutgoingBalance"])))
                    .OrderBy(r => r, StringComparer.Ordinal));
            }
            finally
            {
                // The preview is closed on the UI thread even when an assert fails.
                Ui.Run(() => preview.Close());
            }
        }

        [Theory]
        [InlineData(Strong_v11, WineCellarInn, false)]
        [InlineData(Beer_v12, BeerYardInn, false)]
        [InlineData(Strong_v37, WineCellarInn, true)]
        [InlineData(Beer_v38, BeerYardInn, true)]
        public void SaveAndLoadBringBackTheDeclaration(AlcoholDeclarationVersion version, string inn, bool writeOffsAsSales)
        {
            var editor = Start.NewDeclaration(version, inn, writeOffsAsSales);
            // a figure typed in by hand: a call to the server would not bring it back
            Ui.Run(() => Start.Model(Start.DepartmentTabs(editor).Values.First()).TurnoverRecords.First().SoldAmount = 99m);
            // Rows and caption are captured before saving and compared with the loaded tab.
            var rows = Rows(editor);
            var caption = Ui.Get(() => Caption());
            var file = Path.Combine(Start.Home, $"saved-{version}.xml");
            File.Delete(file); // no question whether to replace it

            Ui.Run(() => Ui.Field<BarButtonItem>(editor, "barButtonItemSave").PerformClick(), Ui.File(file), Ui.MessageBox());
            Assert.Equal("Декларация сохранена.", Ui.Messages.Last());
            if (version == Strong_v11 || version == Beer_v12)
            {
                // the file of an older version: the form told by its old type name alone
                var saved = XDocument.Load(file);
                Assert.Equal(version == Strong_v11 ? "Форма 11" : "Форма 12", saved.Root.Element("Settings").Element("AlcohoType").Value.Substring(0, 8));
                // Without Code, the loader must tell the form from the AlcohoType text alone.
                saved.Root.Element("Settings").Element("Code").Remove();
                saved.Save(file);
            }

            // Loading goes into a fresh tab from the main window, so nothing of the saved editor's
            // state can carry over.
            var main = Start.MainWindow();
            AlcoholDeclarationEditor loaded = null;
            Ui.Run(() =>
            {
                loaded = (AlcoholDeclarationEditor)main.OpenDeclaration();
                Ui.Field<BarButtonItem>(loaded, "barButtonItemLoad").PerformClick();
            }, Ui.File(file));

            // Every value of every record must come back, including the typed 99.
            Assert.Equal(rows, Rows(loaded));
            Assert.Equal(caption, Ui.Get(() => Caption()));
            var settings = Ui.Get(() => Ui.Field<AlcoholDeclarationController>(loaded, "alcoholDeclarationController").Settings);
            Assert.Equal(version, ((AlcoholDeclarationCreatorBase)settings.Creator).Version);
            // The restored settings must name the same entity, year, quarter, period start and
            // write-off option.
            Assert.Equal(new object[] { inn, 2026, 2, new DateTime(2026, 4, 1), writeOffsAsSales },
                new object[] { settings.JurPerson.Inn, settings.Year, settings.YearQuarterValue.Code, settings.Interval.From, settings.IsWriteOffToSales });
        }

        [Fact]
        public void LoadRefusesAFileThatIsNoSavedDeclaration()
        {
            var editor = Start.NewDeclaration(Strong_v37);
            var rows = Rows(editor);
            var file = Path.Combine(Start.Home, "no-declaration.xml");
            // A well-formed XML file whose root is not a saved declaration.
            File.WriteAllText(file, "<?xml version=\"1.0\"?><Обороты/>");

            // After the file is chosen, OK answers the first message box and the empty handler
            // answers the error that follows.
            Ui.Run(() => Ui.Field<BarButtonItem>(editor, "barButtonItemLoad").PerformClick(),
                Ui.File(file), Ui.MessageBox(DialogResult.OK), Ui.MessageBox());

            Assert.StartsWith("Не удалось загрузить данные из файла:", Ui.Messages.Last());
            // The refused load leaves the grids exactly as they were.
            Assert.Equal(rows, Rows(editor));
        }

        [Theory]
        [InlineData(Strong_v11, WineCellarInn)]
        [InlineData(Strong_v37, WineCellarInn)]
        [InlineData(Beer_v12, BeerYardInn)]
        [InlineData(Beer_v38, BeerYardInn)]
        public void InitialBalancesLoadFromAnExportedDeclaration(AlcoholDeclarationVersion version, string inn)
        {
            // The source declaration is exported as an original, and its final balances become the
            // initial balances being loaded.
            var exported = Export(Start.NewDeclaration(version, inn), 0);
            var editor = Start.NewDeclaration(version, inn);
            try
            {
                // OK answers the first message box. Yes accepts the offer to rebuild from the
                // documents, and the rebuild must keep the loaded balances.
                Ui.Run(() => Ui.Field<BarButtonItem>(editor, "barButtonItemLoadInitBalance").PerformClick(),
                    Ui.File(exported), Ui.MessageBox(DialogResult.OK), Ui.MessageBox(DialogResult.Yes));
            }
            finally
            {
                File.Delete(exported);
            }

            Assert.Equal("Начальные остатки загружены. Сформировать декларацию по первичным документам заново?", Ui.Messages.Last());
            // rebuilt from the server, the grids keep the loaded balances: the final balances of the exported declaration
            Assert.Equal(FinalBalances[inn], Start.DepartmentTabs(editor).Values.SelectMany(control => Start.Model(control).TurnoverRecords
                    .Where(t => t.InitialBalance != 0)
                    .Select(t => Row(control.Department.AccountingReasonCode, t.AlcoholClass.Code, t.Producer.CompanyOrName, t.InitialBalance)))
                .OrderBy(r => r, StringComparer.Ordinal));
        }

        [Fact]
        public void InitialBalancesRefuseAnotherOrganisationOrNoDeclaration()
        {
            // A declaration of the other legal entity, to be loaded into the strong entity's
            // editor.
            var otherOrganisation = Export(Start.NewDeclaration(Beer_v12, BeerYardInn), 0);
            var editor = Start.NewDeclaration(Strong_v11);
            // the organisation's own INN under another KPP
            var otherKpp = Export(editor, 0);
            var document = XDocument.Load(otherKpp);
            // The entity's own export with only the KPP changed. It must be refused like another
            // organisation's.
            document.Root.Element("Документ").Element("Организация").Element("Реквизиты").Element("ЮЛ").SetAttributeValue("КППЮЛ", "770101002");
            document.Save(otherKpp);
            var noDeclaration = Path.Combine(Start.Home, "no-declaration.xml");
            File.WriteAllText(noDeclaration, "<?xml version=\"1.0\"?><Обороты/>");
            var refusals = new List<string>();
            try
            {
                foreach (var file in new[] { otherOrganisation, otherKpp, noDeclaration })
                {
                    // Each file is answered the same way, and the last message shown is kept as
                    // the refusal.
                    Ui.Run(() => Ui.Field<BarButtonItem>(editor, "barButtonItemLoadInitBalance").PerformClick(),
                        Ui.File(file), Ui.MessageBox(DialogResult.OK), Ui.MessageBox());
                    refusals.Add(Ui.Messages.Last());
                }
            }
            finally
            {
                File.Delete(otherOrganisation);
                File.Delete(otherKpp);
            }

            // Both wrong organisations get the same text. A file that is not a declaration is
            // refused as an unsupported format.
            Assert.Equal(new[] { "Декларация в файле составлена для другой организации.", "Декларация в файле составлена для другой организации.", "Неподдерживаемая версия формата декларации." }, refusals);
        }

        [Fact]
        public void ASingleOutletInstallationDeclaresTheOrganisationAsItsOneDepartment()
        {
            // With the rms flag in setup, the data describes one outlet, and the export holds a
            // single section under the organisation's KPP.
            Environment.SetEnvironmentVariable("BRAROVO_DATA", Start.Data("data-rms.xml", root => root.Element("setup").SetAttributeValue("rms", true)));
            string exported = null;
            try
            {
                exported = Export(Start.NewDeclaration(Strong_v11), 0);
                var document = new XmlDocument();
                document.Load(exported);
                Assert.Equal(new[] { "770101001" },
                    document.SelectNodes("/Файл/Документ/ОбъемОборота").Cast<XmlElement>().Select(s => s.GetAttribute("КППЮЛ")));

                var editor = Start.NewDeclaration(Strong_v11);
                // No declines the rebuild, so the grids show just the balances taken from the
                // file.
                Ui.Run(() => Ui.Field<BarButtonItem>(editor, "barButtonItemLoadInitBalance").PerformClick(),
                    Ui.File(exported), Ui.MessageBox(DialogResult.OK), Ui.MessageBox(DialogResult.No));

                // the organisation's section goes to its first department: each producer's first movement (vodka: Арбат's)
                var arbat = Start.DepartmentTabs(editor)["Магазин на Арбате"];
                Assert.Equal(new[] { "770445001 200 АО \"Северная винокурня\" 1.5", "770445001 229 ООО \"Импорт Вин\" 1.27", "770445001 229 ООО \"Коньячный дом Кавказ\" 1.85" },
                    Start.Model(arbat).TurnoverRecords.Where(t => t.InitialBalance != 0)
                        .Select(t => Row(arbat.Department.AccountingReasonCode, t.AlcoholClass.Code, t.Producer.CompanyOrName, t.InitialBalance))
                        .OrderBy(r => r, StringComparer.Ordinal));
            }
            finally
            {
                Environment.SetEnvironmentVariable("BRAROVO_DATA", null);
                // exported stays null if Export failed, so there is nothing to delete.
                if (exported != null) File.Delete(exported);
            }
        }

        /// <summary>Presses Export as original or as corrective with its number; gives the file it saved.</summary>
        private static string Export(AlcoholDeclarationEditor editor, int correction)
        {
            // The names of export files already in Documents for the period, so the one this click
            // adds can be told apart.
            var before = Directory.GetFiles(Documents, "*_062026_*.xml");
            Ui.Run(() =>
            {
                // The radio group's value is true for a corrective form. The spin edit gives its
                // number.
                Ui.Field<RadioGroup>(editor, "rgrCorrectionOrOriginal").EditValue = correction > 0;
                Ui.Field<SpinEdit>(editor, "edtCorrectionNumber").EditValue = correction;
                Ui.Field<SimpleButton>(editor, "btnExportToXml").PerformClick();
            });
            // Single fails if the click saved no file, or if more than one new file appeared.
            return Directory.GetFiles(Documents, "*_062026_*.xml").Except(before).Single();
        }

        private static IEnumerable<string> ExportedFinalBalances(XmlDocument document, string finalBalance)
        {
            // Maps each producer's id to the attribute read as its name, so movements can show
            // names instead of ids.
            var producers = document.SelectNodes("/Файл/Справочники/ПроизводителиИмпортеры").Cast<XmlElement>()
                .ToDictionary(p => p.GetAttribute("ИДПроизвИмп"), p => p.GetAttribute("П000000000004"));
            // A movement's parent is the producer element, whose parent holds the class code. Two
            // levels above that, the section holds the department's KPP.
            return document.SelectNodes("/Файл/Документ/ОбъемОборота/Оборот/*/Движение").Cast<XmlElement>()
                .Select(move => new { move, producer = (XmlElement)move.ParentNode })
                .Select(m => Row(((XmlElement)m.producer.ParentNode.ParentNode).GetAttribute("КППЮЛ"),
                    ((XmlElement)m.producer.ParentNode).GetAttribute("П000000000003"), producers[m.producer.GetAttribute("ИдПроизвИмп")],
                    decimal.Parse(m.move.GetAttribute(finalBalance), CultureInfo.InvariantCulture)))
                .OrderBy(r => r, StringComparer.Ordinal);
        }

        private static string Row(string kpp, string classCode, string producer, decimal amount)
        {
            // "0.#####" drops trailing zeros, so 1,40 becomes "1.4" and 22,50000 becomes "22.5",
            // matching the expected strings.
            return $"{kpp} {classCode} {producer} {amount.ToString("0.#####", CultureInfo.InvariantCulture)}";
        }

        private static IEnumerable<string> Names(XElement root, string element)
        {
            // Names are sorted ordinally, so the order does not depend on culture.
            return root.Elements(element).Select(e => (string)e.Attribute("Наим")).OrderBy(n => n, StringComparer.Ordinal);
        }

        private static void AssertExplorerShows(string file)
        {
            var shown = "/select, " + file;
            // The explorer program runs on its own, so the log is checked every 100 ms for up to
            // about ten seconds.
            for (var i = 0; i < 100 && !(File.Exists(ExplorerLog) && File.ReadAllText(ExplorerLog).Contains(shown)); i++)
                Thread.Sleep(100);
            Assert.Contains(shown, File.Exists(ExplorerLog) ? File.ReadAllText(ExplorerLog) : "");
            // The log is deleted after each check, so the next check can't pass on this entry.
            File.Delete(ExplorerLog);
        }

        /// <summary>The rows of a preview's page for a data source, as the preview shows them.</summary>
        private static List<Dictionary<string, string>> PreviewRows(StiPreviewForm preview, string source)
        {
            return Ui.Get(() =>
            {
                // The first control on a data source's tab is taken as its grid. Each row becomes
                // a map from column name to the cell's text.
                var grid = (DataGridView)preview.Tabs.TabPages[source].Controls[0];
                return grid.Rows.Cast<DataGridViewRow>()
                    .Select(row => grid.Columns.Cast<DataGridViewColumn>().ToDictionary(c => c.Name, c => Convert.ToString(row.Cells[c.Index].Value)))
                    .ToList();
            });
        }

        /// <summary>Every turnover, income and return row of every department tab, with all its values.</summary>
        private static List<string> Rows(AlcoholDeclarationEditor editor)
        {
            // Tabs are ordered by caption, and every turnover, income and return record is turned
            // into one string of all its property values.
            return Start.DepartmentTabs(editor).OrderBy(t => t.Key).SelectMany(tab =>
            {
                var model = Start.Model(tab.Value);
                return model.TurnoverRecords.Cast<object>().Concat(model.IncomeRecords).Concat(model.ReturnRecords)
                    .Select(item => tab.Key + ": " + string.Join("; ", item.GetType().GetProperties()
                        .Select(p => p.Name + "=" + Value(p.GetValue(item)))));
            }).ToList();
        }

        private static object Value(object value)
        {
            // A value with an Id property is replaced by that Id, so reference objects rebuilt by
            // a load compare equal to the originals.
            return value?.GetType().GetProperty("Id")?.GetValue(value) ?? value;
        }

        private static string Caption()
        {
            // Text of the selected main tab. Callers read it through Ui.Get.
            return Brarovo.Framework.UI.Common.TabManager.INSTANCE.TabControl.SelectedTabPage.Text;
        }

        private static string SourceFile([CallerFilePath] string path = null)
        {
            // The compiler fills path with this source file's path at the call site.
            return path;
        }
    }
}
