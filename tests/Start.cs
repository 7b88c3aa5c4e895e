using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Brarovo.Host;
using Brarovo.Server;
using Brarovo.UI.AlcoholTurnover;
using Brarovo.Plugin.AlcoholDeclaration;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Brarovo.Plugin.AlcoholDeclaration.Tests
{
    /// <summary>
    /// Starts the program as a user does: the host's main window, its menu command, then the tab's own buttons.
    /// </summary>
    public static class Start
    {
        public const string WineCellarInn = "7701234567";
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "brarovo-tests");

        static Start()
        {
            Environment.SetEnvironmentVariable("BRAROVO_HOME", Home);
        }

        public static MainWindow MainWindow()
        {
            return Ui.Get(() =>
            {
                var main = new MainWindow();
                main.Show();
                return main;
            });
        }

        /// <summary>Disposes the main windows a test opened: left open, each would slow the modal windows of later tests.</summary>
        public static void CloseWindows()
        {
            Ui.Run(() =>
            {
                foreach (var window in System.Windows.Forms.Application.OpenForms.OfType<MainWindow>().ToList())
                    window.Dispose();
            });
        }

        /// <summary>Opens the declaration tab and creates a declaration through the new-declaration dialog (Q2 2026);
        /// more answers take the windows that open after it.</summary>
        public static AlcoholDeclarationEditor NewDeclaration(AlcoholDeclarationVersion version, string inn = WineCellarInn,
            bool writeOffsAsSales = false, params Func<System.Windows.Forms.Form, bool>[] more)
        {
            var main = MainWindow();
            AlcoholDeclarationEditor editor = null;
            Ui.Run(() =>
            {
                editor = (AlcoholDeclarationEditor)main.OpenDeclaration();
                Ui.Field<BarButtonItem>(editor, "barButtonItemNew").PerformClick();
            }, new[] { FillNewDeclaration(version, inn, writeOffsAsSales) }.Concat(more).ToArray());
            return editor;
        }

        /// <summary>Fills the new-declaration dialog for Q2 2026 and presses OK.</summary>
        public static Func<System.Windows.Forms.Form, bool> FillNewDeclaration(AlcoholDeclarationVersion version, string inn = WineCellarInn,
            bool writeOffsAsSales = false)
        {
            return Ui.Dialog<NewDeclarationDialog>(dialog =>
            {
                var types = Ui.Field<ComboBoxEdit>(dialog, "edtDeclarationTypes");
                types.EditValue = types.Properties.Items.Cast<AlcoholDeclarationTypeRecord>().Single(t => t.Version == version);
                var jurPersons = Ui.Field<ComboBoxEdit>(dialog, "rcJurPersons");
                jurPersons.EditValue = jurPersons.Properties.Items.Cast<JurPersonEx>().Single(j => j.Inn == inn);
                Ui.Field<ComboBoxEdit>(dialog, "cbxYearQuarter").EditValue = YearQuarter.SecondQuarter;
                Ui.Field<System.Windows.Forms.DateTimePicker>(dialog, "dateTimePickerYear").Value = new DateTime(2026, 1, 1);
                Ui.Field<CheckEdit>(dialog, "checkEditWriteOffToSales").Checked = writeOffsAsSales;
                Ui.Field<SimpleButton>(dialog, "btnOK").PerformClick();
            });
        }

        /// <summary>A copy of the host's data file in the home folder, changed by the action on its root; gives its path.</summary>
        public static string Data(string name, Action<XElement> change)
        {
            var file = Path.Combine(Home, name);
            Directory.CreateDirectory(Home);
            var data = XDocument.Load(DataStore.Current.Path);
            change(data.Root);
            data.Save(file);
            return file;
        }

        /// <summary>The department tabs of an editor, by their captions.</summary>
        public static Dictionary<string, AlcoholDeclarationControl> DepartmentTabs(AlcoholDeclarationEditor editor)
        {
            return Ui.Get(() => Ui.Controls(editor).OfType<XtraTabPage>()
                .Where(t => t.Controls.Count > 0 && t.Controls[0] is AlcoholDeclarationControl)
                .ToDictionary(t => t.Text, t => (AlcoholDeclarationControl)t.Controls[0]));
        }

        public static AlcoholDeclarationModel Model(AlcoholDeclarationControl control)
        {
            return (AlcoholDeclarationModel)control.ModelAdapter;
        }
    }
}
