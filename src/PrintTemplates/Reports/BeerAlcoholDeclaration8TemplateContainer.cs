/*
 * Report container for the beer declaration on form 8. It takes the same header and row lists as
 * the form 12 container and registers them under the same names; only the report layout, loaded
 * from this container's resources, is its own.
 */
namespace Brarovo.UI.PrintTemplates.Reports
{
    using System.Collections.Generic;
    using System.ComponentModel;

    [PrintTemplateInfo("BeerAlcoholDeclaration8Template", ResourceKeyForTitle = "BeerAlcoholDeclaration8TemplateTitle")]
    public class BeerAlcoholDeclaration8TemplateContainer : BeerAlcoholDeclarationTemplateContainer
    {
        public BeerAlcoholDeclaration8TemplateContainer(BeerAlcoholPrintTemplateHeader header,
            IList<BeerAlcoholTurnoverPrintTemplateItem> turnoverItems,
            IList<BeerAlcoholTurnoverWithDepPrintTemplateItem> turnoverWithDepItems,
            IList<BeerAlcoholIncomePrintTemplateItem> incomeItems,
            IList<BeerAlcoholIncomeWithDepPrintTemplateItem> incomeWithDepItems,
            IList<BeerAlcoholReturnPrintTemplateItem> returnItems,
            IList<BeerAlcoholReturnWithDepPrintTemplateItem> returnWithDepItems)
            : base(header, turnoverItems, turnoverWithDepItems, incomeItems, incomeWithDepItems, returnItems, returnWithDepItems)
        {
            var resources = new ComponentResourceManager(typeof(BeerAlcoholDeclaration8TemplateContainer));
            stiReport.ReportSource = resources.GetString("stiReport.ReportSource");
            Name = "BeerAlcoholDeclaration8TemplateContainer";
        }
    }
}
