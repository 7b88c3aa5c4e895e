using System;
using System.IO;
using System.Linq;
using Brarovo.Framework.UI.Common;
using Brarovo.Host;
using Brarovo.UI.AlcoholTurnover;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;

namespace Brarovo.Plugin.AlcoholDeclaration.Tests
{
    public class DeclarationTabTests
    {
        [Fact]
        public void NewDeclarationFillsATabPerDepartmentFromTheServer()
        {
            Environment.SetEnvironmentVariable("BRAROVO_HOME", Path.Combine(Path.GetTempPath(), "brarovo-tests"));
            Ui.Run(() =>
            {
                var main = new MainWindow();
                main.Show();
                var editor = (AlcoholDeclarationEditor)main.OpenDeclaration();
                Ui.Field<BarButtonItem>(editor, "barButtonItemNew").PerformClick();
            }, Ui.Dialog<NewDeclarationDialog>(dialog =>
            {
                var jurPersons = Ui.Field<ComboBoxEdit>(dialog, "rcJurPersons");
                jurPersons.EditValue = jurPersons.Properties.Items.Cast<JurPersonEx>().Single(j => j.Inn == "7701234567");
                Ui.Field<ComboBoxEdit>(dialog, "cbxYearQuarter").EditValue = YearQuarter.SecondQuarter;
                Ui.Field<System.Windows.Forms.DateTimePicker>(dialog, "dateTimePickerYear").Value = new DateTime(2026, 1, 1);
                Ui.Field<SimpleButton>(dialog, "btnOK").PerformClick();
            }));
            var tabs = Ui.Get(() => TabManager.INSTANCE.TabControl.SelectedTabPage.Controls[0]
                .Controls.OfType<System.Windows.Forms.Control>().SelectMany(Ui.Controls).OfType<XtraTabPage>()
                .Where(t => t.Controls.Count > 0 && t.Controls[0] is AlcoholDeclarationControl).ToDictionary(t => t.Text, t => (AlcoholDeclarationControl)t.Controls[0]));
            Assert.Equal(new[] { "Магазин на Арбате", "Магазин на Тверской" }, tabs.Keys.OrderBy(k => k));
            var model = (AlcoholDeclarationModel)tabs["Магазин на Тверской"].ModelAdapter;
            Assert.NotEmpty(model.TurnoverRecords);
            Assert.NotEmpty(model.IncomeRecords);
            Assert.NotEmpty(model.ReturnRecords);
        }
    }
}
