/*
 * Drives the declaration editor through the host's main window and checks creating a declaration
 * for each form version, the new-declaration dialog, rebuilding from store documents, editing the
 * grids, keeping organisation requisites and releasing dialogs when a tab closes. Each test gets
 * an editor from Start.NewDeclaration and reaches its private controls through Ui.Field. UI
 * actions go through Ui.Run together with handlers (Ui.Dialog, Ui.MessageBox, Ui.File) that answer
 * the modal windows those actions open, and Ui.Messages keeps the texts of the message boxes
 * answered. The private helpers Show, Type, Cell and RightClick act on the grids as a user would
 * and are called inside Ui.Run blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brarovo.Framework.Common;
using Brarovo.Framework.UI.Common;
using Brarovo.UI.AlcoholTurnover;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Xunit;

namespace Brarovo.Plugin.AlcoholDeclaration.Tests
{
    /// <summary>
    /// The declaration tab's new declaration, rebuild, grids, requisites and closing, from the host's main window, on the stand-in data (Q2 2026).
    /// Amounts in decalitres (0,5 l: 20 pieces = 1 dal). Vodka of Тверская: opening 2,5, returns +0,2, disassembly +0,05,
    /// sold 0,55 (6 pcs to a customer, 5 pcs session), write-off/shortage/production 0,3, returned to the producer 0,5: final 1,4.
    /// Cider of Подольск: opening 10 (200 pcs), sold 4 (80 pcs), returned to the supplier 1 (20 pcs): final 5.
    /// </summary>
    public class DeclarationEditTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test and disposes it afterwards, so every window
        /// the test opened is closed before the next test starts.
        /// </summary>
        public void Dispose() => Start.CloseWindows();

        /// <summary>
        /// INN of the beer legal entity. The strong-alcohol entity's INN comes from
        /// Start.WineCellarInn.
        /// </summary>
        private const string BeerYardInn = "5036123456";
        /// <summary>
        /// Department ids compared with Department.Id: a row added on the Тверская tab must carry
        /// this one, and the sale-type row for Арбат is found by the next one.
        /// </summary>
        private static readonly Guid Tverskaya = Guid.Parse("22222222-0000-0000-0000-000000000001");
        private static readonly Guid Arbat = Guid.Parse("22222222-0000-0000-0000-000000000002");

        /// <summary>
        /// Each row gives a version, whether write-offs count as sales, the form number the caption
        /// shows, the tab and class to inspect, and the expected sold and final amounts. With
        /// write-offs as sales, vodka's sold amount grows from 0,55 to 0,85 by taking in the 0,3 of
        /// write-off, shortage and production. Its final stays 1,4 (2,5 + 0,2 + 0,05 - 0,85 - 0,5)
        /// because the amount only moves between columns.
        /// </summary>
        [Theory]
        [InlineData(AlcoholDeclarationVersion.Strong_v11, false, 11, "Магазин на Тверской", "200", 0.55, 1.4)]
        [InlineData(AlcoholDeclarationVersion.Strong_v11, true, 11, "Магазин на Тверской", "200", 0.85, 1.4)]
        [InlineData(AlcoholDeclarationVersion.Strong_v37, false, 7, "Магазин на Тверской", "200", 0.55, 1.4)]
        [InlineData(AlcoholDeclarationVersion.Strong_v37, true, 7, "Магазин на Тверской", "200", 0.85, 1.4)]
        [InlineData(AlcoholDeclarationVersion.Beer_v12, false, 12, "Пивной двор Подольск", "261", 4, 5)]
        [InlineData(AlcoholDeclarationVersion.Beer_v38, false, 8, "Пивной двор Подольск", "261", 4, 5)]
        public void NewDeclaration_ATabPerDepartmentFromThatVersionsBuilder_CaptionNamesThePeriod(
            AlcoholDeclarationVersion version, bool writeOffsAsSales, int form, string department, string classCode, double sold, double final)
        {
            // The two strong versions open the entity with two shops. The beer versions open the
            // entity with one outlet.
            var strong = version == AlcoholDeclarationVersion.Strong_v11 || version == AlcoholDeclarationVersion.Strong_v37;
            var editor = Start.NewDeclaration(version, strong ? Start.WineCellarInn : BeerYardInn, writeOffsAsSales);

            var tabs = Start.DepartmentTabs(editor);
            // Tab keys are sorted before comparing because the dictionary gives no order.
            Assert.Equal(strong ? new[] { "Магазин на Арбате", "Магазин на Тверской" } : new[] { "Пивной двор Подольск" },
                tabs.Keys.OrderBy(k => k));
            Assert.All(tabs.Values, c => Assert.IsType(strong ? typeof(StrongDeclarationControl) : typeof(BeerDeclarationControl), c));
            // The version a control was built for is read from its private field, which shows that
            // each tab came from that version's builder.
            Assert.All(tabs.Values, c => Assert.Equal(version, Ui.Field<AlcoholDeclarationVersion>(c, "version")));

            // Single fails unless the department has exactly one record of the class.
            var row = Start.Model(tabs[department]).TurnoverRecords.Single(r => r.AlcoholClass.Code == classCode);
            Assert.Equal((decimal)sold, row.SoldAmount);
            Assert.Equal((decimal)final, row.FinalBalance);

            // The caption is read through Ui.Get. Forms 11 and 12 keep their number, while
            // versions 37 and 38 show as forms 7 and 8.
            var caption = Ui.Get(() => TabManager.INSTANCE.TabControl.SelectedTabPage.Text);
            // Dates are formatted with ToShortDateString, so the expected text follows the culture
            // of the test process, as the caption does.
            Assert.Equal($"Декларация 2026 г., 2 кв., форма {form} ({new DateTime(2026, 4, 1).ToShortDateString()} – " +
                         $"{new DateTime(2026, 6, 30).ToShortDateString()})", caption);
        }

        [Fact]
        public void NewDeclarationDialog_OkOnlyWhileALegalEntityIsChosen()
        {
            var main = Start.MainWindow();
            var okShown = new List<bool>();
            // The click opens the modal dialog, and the Ui.Dialog handler works on it while it is
            // shown. The handler closes it, which lets Ui.Run return.
            Ui.Run(() => Ui.Field<BarButtonItem>(main.OpenDeclaration(), "barButtonItemNew").PerformClick(), Ui.Dialog<NewDeclarationDialog>(dialog =>
            {
                var jurPersons = Ui.Field<ComboBoxEdit>(dialog, "rcJurPersons");
                var ok = Ui.Field<SimpleButton>(dialog, "btnOK");
                // With the text cleared no legal entity is chosen, so OK must be disabled. Picking
                // the second list item must enable it, so the list needs at least two entries.
                jurPersons.Text = "";
                okShown.Add(ok.Enabled);
                jurPersons.EditValue = jurPersons.Properties.Items[1];
                okShown.Add(ok.Enabled);
                // The dialog is closed rather than confirmed, so no declaration is created.
                dialog.Close();
            }));

            Assert.Equal(new[] { false, true }, okShown);
        }

        [Fact]
        public void BuildFromStoreDocumentsAgain_AsksFirst_KeepsTypedInitialBalances()
        {
            var editor = Start.NewDeclaration(AlcoholDeclarationVersion.Strong_v11);
            var control = Start.DepartmentTabs(editor)["Магазин на Тверской"];
            var grid = Ui.Field<GridControl>(control, "gridAlcoholTurnover");
            // The record's index doubles as the grid row index, which holds while the grid shows
            // TurnoverRecords in the same order.
            var vodka = Start.Model(control).TurnoverRecords.ToList().FindIndex(r => r.AlcoholClass.Code == "200");
            Ui.Run(() =>
            {
                Show(control);
                Type(grid, vodka, "InitialBalance", "7");
                Type(grid, vodka, "SoldAmount", "2");
            });
            var rebuild = Ui.Field<SimpleButton>(editor, "btnFormByStoreDocs");

            // Cancel answers the confirmation, so nothing is rebuilt and the typed sold amount 2
            // stays.
            Ui.Run(rebuild.PerformClick, Ui.MessageBox(DialogResult.Cancel));
            Assert.Contains("сформирована заново", Ui.Messages.Last());
            Assert.Equal(2m, Vodka(control).SoldAmount);

            // After OK the amounts come from the documents again, but the typed opening 7 stays: 7
            // + 0,2 + 0,05 - (0,55 + 0,3 + 0,5) = 5,9.
            Ui.Run(rebuild.PerformClick, Ui.MessageBox(DialogResult.OK));
            Assert.Equal(7m, Vodka(control).InitialBalance);
            Assert.Equal(0.55m, Vodka(control).SoldAmount);
            Assert.Equal(5.9m, Vodka(control).FinalBalance);
        }

        [Fact]
        public void EditGrids_NewRowGetsTheDepartment_MenuDeletesChosenRows_TotalsFollow()
        {
            var editor = Start.NewDeclaration(AlcoholDeclarationVersion.Strong_v11);
            var control = Start.DepartmentTabs(editor)["Магазин на Тверской"];
            var grid = Ui.Field<GridControl>(control, "gridAlcoholTurnover");
            var view = (GridView)grid.MainView;
            var records = Start.Model(control).TurnoverRecords;
            var vodka = records.ToList().FindIndex(r => r.AlcoholClass.Code == "200");
            var cognac = records.ToList().FindIndex(r => r.AlcoholClass.Code == "229");
            string finalShown = null;

            Ui.Run(() => Show(control));
            Ui.Run(() =>
            {
                view.AddNewRow();
                // Typing 1 for vodka's sold amount replaces 0,55. The final shown is read right
                // after the edit is committed.
                Type(grid, vodka, "SoldAmount", "1");
                finalShown = Cell(grid, vodka, "FinalBalance");

                // The first cognac row and the new, classless last row are selected, and Delete on
                // the menu removes both. This leaves one vodka record and one cognac record, the
                // other producer's.
                grid.ClearSelection();
                grid.Rows[cognac].Selected = true;
                grid.Rows[records.Count - 1].Selected = true;
                RightClick(grid, cognac).Single(i => i.Caption == "Удалить").PerformClick();
            });

            Assert.Equal(Tverskaya, records.Last().Department.Id);
            Assert.Equal(0.95m.ToString("n5"), finalShown); // 2,5 + 0,25 - (1 + 0,3 + 0,5)
            // The ?. lets the assert run even if the classless new row survived the delete.
            Assert.Equal(new[] { "200", "229" }, records.Select(r => r.AlcoholClass?.Code).OrderBy(c => c));
            // The grid must show exactly the records left after the delete.
            Assert.Equal(records.Count, grid.Rows.Count);

            // form 8: the totals shown are the row's own, an internal income among them; the producer's INN and KPP beside it
            var beer = Start.DepartmentTabs(Start.NewDeclaration(AlcoholDeclarationVersion.Beer_v38, BeerYardInn)).Values.Single();
            var beerGrid = Ui.Field<GridControl>(beer, "gridAlcoholTurnover");
            var cider = Start.Model(beer).TurnoverRecords.ToList().FindIndex(r => r.AlcoholClass.Code == "261");
            string[] shown = null;
            Ui.Run(() => Show(beer));
            Ui.Run(() =>
            {
                // The text comes from decimal.ToString in the current culture, so the cell's
                // editor parses it back to 1,8.
                Type(beerGrid, cider, "InternalIncomeAmount", 1.8m.ToString());
                shown = new[] { Cell(beerGrid, cider, "IncomeTotal"), Cell(beerGrid, cider, "FinalBalance"),
                    Convert.ToString(beerGrid.Rows[cider].Cells["colProducerINN"].FormattedValue),
                    Convert.ToString(beerGrid.Rows[cider].Cells["colProducerKPP"].FormattedValue) };
            });
            Assert.Equal(new[] { 1.8m.ToString("n5"), 6.8m.ToString("n5"), "6311223344", "631101001" }, shown); // 10 + 1,8 - (4 + 1)
        }

        [Fact]
        public void Requisites_OpenWithTheLegalEntity_OkSavesAndTheyComeBack_ExStyleTakesTheLegalEntitys()
        {
            // Requisites are kept in this file under Start.Home, shared by every declaration
            // opened later.
            var file = Path.Combine(Start.Home, @"AlcoholTurnover\OrgRequisites");
            // a file that can't be read: OK keeps it as it is, with the requisites of other organisations it may hold
            Directory.CreateDirectory(Path.Combine(Start.Home, "AlcoholTurnover"));
            // Content the editor can't parse: opening a declaration reports the load failure, and
            // the empty Ui.MessageBox answers that report.
            File.WriteAllText(file, "не реквизиты");
            var unread = Start.NewDeclaration(AlcoholDeclarationVersion.Strong_v11, Start.WineCellarInn, false, Ui.MessageBox());
            Assert.Equal("Не удалось загрузить реквизиты организации.", Ui.Messages.Last());
            Ui.Run(() => Ui.Field<SimpleButton>(unread, "btnRequisitesEdit").PerformClick(),
                Ui.Dialog<RequisitesEditor>(dialog => Ui.Field<SimpleButton>(dialog, "btnOk").PerformClick()), Ui.MessageBox());
            Assert.Equal("Не удалось сохранить реквизиты.", Ui.Messages.Last());
            Assert.Equal("не реквизиты", File.ReadAllText(file));

            // With the file gone, the next editor fills its requisites from the legal entity's
            // card.
            File.Delete(file);
            var editor = Start.NewDeclaration(AlcoholDeclarationVersion.Strong_v11);
            var shown = new List<string>();
            // An assert failing inside the dialog handler is caught here and rethrown by
            // Assert.Null after the dialog is gone.
            Exception failed = null;

            Ui.Run(() => Ui.Field<SimpleButton>(editor, "btnRequisitesEdit").PerformClick(), Ui.Dialog<RequisitesEditor>(dialog =>
            {
                try
                {
                    // These values come from the legal entity's card, since no requisites file
                    // exists yet.
                    shown.AddRange(new[] { dialog.OrgName, dialog.Inn, dialog.Kpp, dialog.ChiefLastName, dialog.Town, dialog.Street });
                    var licences = Ui.Field<GridControl>(dialog, "brarovoGridLicenses");
                    ((GridView)licences.MainView).AddNewRow();
                    Type(licences, 0, "SeriesAndNumber", "77РПА0012345");
                    ((GridView)licences.MainView).AddNewRow();
                    Type(licences, 1, "SeriesAndNumber", "ошибка");
                    RightClick(licences, 1).Single(i => i.Caption == "Удалить").PerformClick();

                    var saleTypes = Ui.Field<GridControl>(dialog, "gridSaleType");
                    // GetRow gives the bound object of each row. Its Department is read through
                    // TypeDescriptor because the row type is not named here.
                    var rows = Enumerable.Range(0, saleTypes.Rows.Count).Select(((GridView)saleTypes.MainView).GetRow).ToList();
                    var arbat = rows.FindIndex(r => ((DepartmentEntityEx)TypeDescriptor.GetProperties(r)["Department"].GetValue(r)).Id == Arbat);
                    // Picks the sale-type list item whose text starts with "2" in quotes. Arbat
                    // gets it, while Тверская keeps the default that comes back as "1".
                    var second = Ui.Field<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(dialog, "comboBoxSaleType").Items
                        .Cast<object>().Single(i => i.ToString().StartsWith("\"2\""));
                    Type(saleTypes, arbat, "SaleType", second);
                    Ui.Field<SimpleButton>(dialog, "btnOk").PerformClick();
                }
                catch (Exception e)
                {
                    failed = e; // a dialog left open would hold the UI thread
                    dialog.Close();
                }
            }));
            Assert.Null(failed);

            Assert.Equal(new[] { "ООО \"Винный погреб\"", "7701234567", "770101001", "Петров", "Москва г", "Тверская ул" }, shown);
            Assert.Contains("77РПА0012345", File.ReadAllText(file));
            Assert.DoesNotContain("ошибка", File.ReadAllText(file));

            // A new declaration reads the saved file again. The licence comes back with activity
            // code 06, which was never typed.
            var next = Start.NewDeclaration(AlcoholDeclarationVersion.Beer_v38);
            var requisites = Ui.Get(() => Ui.Field<RequisitesEditor>(next, "requisitesEditorDialog").GetRequisites());
            Assert.Equal("77РПА0012345", requisites.Licenses.Single().SeriesAndNumber);
            Assert.Equal("06", requisites.Licenses.Single().ActivityCode);
            Assert.Equal("2", requisites.SaleTypesByDepartmentId[Arbat]);
            Assert.Equal("1", requisites.SaleTypesByDepartmentId[Tverskaya]);

            // Start.Data gives a copy of the data whose setup element has
            // alcoholDeclarationExStyle set, and BRAROVO_DATA points the next editors to it.
            Environment.SetEnvironmentVariable("BRAROVO_DATA",
                Start.Data("data-ex-style.xml", root => root.Element("setup").SetAttributeValue("alcoholDeclarationExStyle", true)));
            var saved = Path.Combine(Start.Home, "saved-before-ex-style.xml");
            File.Delete(saved);
            AlcoholDeclarationEditor exStyle;
            // The finally block clears BRAROVO_DATA, so later tests and the load below run with
            // the flag off.
            try
            {
                exStyle = Start.NewDeclaration(AlcoholDeclarationVersion.Strong_v11);
                // With the flag on, the requisites can't be edited. The controller holds the
                // entity's own: Arbat's sale type is "1", not the "2" saved in the file.
                Assert.False(Ui.Get(() => Ui.Field<SimpleButton>(exStyle, "btnRequisitesEdit").Enabled));
                var fromEntity = Ui.Field<AlcDecOrganizationRequisites>(
                    Ui.Field<AlcoholDeclarationController>(exStyle, "alcoholDeclarationController"), "requisites");
                Assert.Equal("7701234567", fromEntity.Inn);
                Assert.Equal("1", fromEntity.SaleTypesByDepartmentId[Arbat]);

                // Saving is refused with a message saying that the requisites come from the legal
                // entity's card.
                Ui.Run(() => Ui.Field<BarButtonItem>(exStyle, "barButtonItemSave").PerformClick(), Ui.MessageBox());
                Assert.Contains("реквизиты декларации берутся из карточки юридического лица", Ui.Messages.Last());

                // the declaration opened before the flag was set keeps its own when New is cancelled: it still saves
                Ui.Run(() => Ui.Field<BarButtonItem>(next, "barButtonItemNew").PerformClick(),
                    Ui.Dialog<NewDeclarationDialog>(dialog => Ui.Field<SimpleButton>(dialog, "btnCancel").PerformClick()));
                Ui.Run(() => Ui.Field<BarButtonItem>(next, "barButtonItemSave").PerformClick(), Ui.File(saved), Ui.MessageBox());
                Assert.Equal("Декларация сохранена.", Ui.Messages.Last());
            }
            finally
            {
                Environment.SetEnvironmentVariable("BRAROVO_DATA", null);
            }

            // loaded with the flag off, the ex-style declaration's tab saves again
            Ui.Run(() => Ui.Field<BarButtonItem>(exStyle, "barButtonItemLoad").PerformClick(), Ui.File(saved), Ui.MessageBox(DialogResult.OK));
            // Deleting the file first keeps the save dialog from asking whether to replace it.
            File.Delete(saved);
            Ui.Run(() => Ui.Field<BarButtonItem>(exStyle, "barButtonItemSave").PerformClick(), Ui.File(saved), Ui.MessageBox());
            Assert.Equal("Декларация сохранена.", Ui.Messages.Last());
            File.Delete(saved);
        }

        [Fact]
        public void ANewDeclarationOrClosingTheTab_ReleasesTheRequisitesDialog()
        {
            var editor = Start.NewDeclaration(AlcoholDeclarationVersion.Beer_v12, BeerYardInn);
            var first = Ui.Field<RequisitesEditor>(editor, "requisitesEditorDialog");
            // a second declaration in the tab releases the first one's
            Ui.Run(() => Ui.Field<BarButtonItem>(editor, "barButtonItemNew").PerformClick(),
                Start.FillNewDeclaration(AlcoholDeclarationVersion.Beer_v38, BeerYardInn));
            var dialog = Ui.Field<RequisitesEditor>(editor, "requisitesEditorDialog");
            Assert.True(first.IsDisposed);
            Assert.False(dialog.IsDisposed);

            // The close command sits in the first menu of the main form's strip. Closing must
            // dispose both the editor and its current requisites dialog.
            Ui.Run(() => ((ToolStripMenuItem)MainFormInstance.MainForm.MainMenuStrip.Items[0]).DropDownItems
                .OfType<ToolStripMenuItem>().Single(i => i.Text == "Закрыть вкладку").PerformClick());

            Assert.True(dialog.IsDisposed);
            Assert.True(editor.IsDisposed);
        }

        private static AlcoholTurnoverItem Vodka(AlcoholDeclarationControl control)
        {
            // The record is looked up on every call because a rebuild can replace the records the
            // control shows.
            return Start.Model(control).TurnoverRecords.Single(r => r.AlcoholClass.Code == "200");
        }

        /// <summary>Brings a department's tab to the front, as a click on it does.</summary>
        private static void Show(AlcoholDeclarationControl control)
        {
            // The control sits on an XtraTabPage inside the editor's XtraTabControl. Selecting
            // that page is what brings it forward.
            var page = (XtraTabPage)control.Parent;
            ((XtraTabControl)page.Parent).SelectedTabPage = page;
        }

        private static DataGridViewColumn Column(GridControl grid, string field)
        {
            // Each grid column keeps its GridColumn in Tag, so columns are found by bound field
            // name. Single fails if none or several match.
            return grid.Columns.Cast<DataGridViewColumn>().Single(c => ((GridColumn)c.Tag).FieldName == field);
        }

        /// <summary>Types a text (or picks a list item) into a cell and leaves it, as a user does.</summary>
        private static void Type(GridControl grid, int row, string field, object value)
        {
            // The cell becomes current and BeginEdit(true) opens its editor with all the text
            // selected, so setting Text replaces the old value.
            grid.CurrentCell = grid[Column(grid, field).Index, row];
            grid.BeginEdit(true);
            // A combo cell takes the list item object itself. Any other cell needs a string, and
            // the cast fails on any other value.
            if (grid.EditingControl is ComboBox combo)
                combo.SelectedItem = value;
            else
                grid.EditingControl.Text = (string)value;
            // EndEdit writes the value into the bound record, and only then do the computed
            // columns such as FinalBalance change.
            grid.EndEdit();
        }

        private static string Cell(GridControl grid, int row, string field)
        {
            // FormattedValue gives the text the grid displays, so the expected numbers are written
            // with ToString("n5").
            return Convert.ToString(grid.Rows[row].Cells[Column(grid, field).Index].FormattedValue);
        }

        /// <summary>A right click on a row: the items of the context menu it opens.</summary>
        private static List<DXMenuItem> RightClick(GridControl grid, int row)
        {
            var view = (GridView)grid.MainView;
            DXPopupMenu menu = null;
            // The handler keeps the menu and sets Allow to false, so no popup is shown and nothing
            // waits for it to close.
            GridMenuEventHandler seen = (s, e) => { menu = e.Menu; e.Allow = false; };
            view.ShowGridMenu += seen;
            try
            {
                // The click lands in the middle of the row header, halfway across RowHeadersWidth
                // and at the row's vertical centre.
                var header = grid.GetRowDisplayRectangle(row, false);
                // OnMouseDown is protected, so it is called through reflection. This lets the grid
                // handle a right press as if it came from the mouse.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, grid.RowHeadersWidth / 2, header.Y + header.Height / 2, 0) });
            }
            finally
            {
                // The handler is detached in any case, so later right clicks on the same view are
                // not swallowed.
                view.ShowGridMenu -= seen;
            }
            // If the press raised no ShowGridMenu, menu is still null and this line throws.
            return menu.Items.ToList();
        }
    }
}
