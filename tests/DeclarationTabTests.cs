using System.Linq;
using Brarovo.UI.AlcoholTurnover;
using Xunit;

namespace Brarovo.Plugin.AlcoholDeclaration.Tests
{
    public class DeclarationTabTests
    {
        [Fact]
        public void NewDeclarationFillsATabPerDepartmentFromTheServer()
        {
            var editor = Start.NewDeclaration(AlcoholDeclarationVersion.Strong_v11);

            var tabs = Start.DepartmentTabs(editor);
            Assert.Equal(new[] { "Магазин на Арбате", "Магазин на Тверской" }, tabs.Keys.OrderBy(k => k));
            var model = Start.Model(tabs["Магазин на Тверской"]);
            Assert.NotEmpty(model.TurnoverRecords);
            Assert.NotEmpty(model.IncomeRecords);
            Assert.NotEmpty(model.ReturnRecords);
        }
    }
}
