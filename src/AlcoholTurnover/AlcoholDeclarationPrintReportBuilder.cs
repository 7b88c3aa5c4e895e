/*
 * Wraps an AlcoholDeclarationPrintReport so a caller can build the printed declaration form in one
 * call. Build forwards all of its arguments, unchanged, to the report's Create method and returns
 * that method's PrintTemplateContainer.
 */
using Brarovo.Data;
using Brarovo.UI.AlcoholTurnover.Reports;
using Brarovo.UI.PrintTemplates;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Класс для создания контейнера печатной формы по декларации на алкоголь
    /// </summary>
    internal class AlcoholDeclarationPrintReportBuilder
    {
        private readonly AlcoholDeclarationPrintReport report;

        public AlcoholDeclarationPrintReportBuilder(AlcoholDeclarationPrintReport report)
        {
            this.report = report;
        }

        public PrintTemplateContainer Build(AlcoholDeclarationVersion version, AlcoholDeclarationAggregationModel model, YearQuarter reportYearQuarter, int reportYear, bool corrective, int correctionNumber)
        {
            return report.Create(version, model, reportYearQuarter, reportYear, corrective, correctionNumber);
        }
    }
}
