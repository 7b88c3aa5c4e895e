/*
 * Report container for the strong-spirits declaration on form 7. It takes the same header and row
 * lists as the form 11 container and registers them under the same names; only the report layout,
 * loaded from this container's resources, is its own.
 */
namespace Brarovo.UI.PrintTemplates.Reports
{
    using System.Collections.Generic;
    using System.ComponentModel;

    [PrintTemplateInfo("StrongAlcoholDeclaration7Template", ResourceKeyForTitle = "StrongAlcoholDeclaration7TemplateTitle")]
    public class StrongAlcoholDeclaration7TemplateContainer : StrongAlcoholDeclarationTemplateContainer
    {
        public StrongAlcoholDeclaration7TemplateContainer(StrongAlcoholPrintTemplateHeader header,
            IList<StrongAlcoholTurnoverPrintTemplateItem> turnoverItems,
            IList<StrongAlcoholTurnoverWithDepPrintTemplateItem> turnoverWithDepReportItems,
            IList<StrongAlcoholIncomePrintTemplateItem> incomeItems,
            IList<StrongAlcoholIncomeWithDepPrintTemplateItem> incomeWithDepItems,
            IList<StrongAlcoholReturnPrintTemplateItem> returnItems,
            IList<StrongAlcoholReturnWithDepPrintTemplateItem> returnWithDepItems,
            IList<LicensePrintTemplateItem> licenseItems)
            : base(header, turnoverItems, turnoverWithDepReportItems, incomeItems, incomeWithDepItems, returnItems, returnWithDepItems, licenseItems)
        {
            var resources = new ComponentResourceManager(typeof(StrongAlcoholDeclaration7TemplateContainer));
            stiReport.ReportSource = resources.GetString("stiReport.ReportSource");
            Name = "StrongAlcoholDeclaration7TemplateContainer";
        }
    }
}
