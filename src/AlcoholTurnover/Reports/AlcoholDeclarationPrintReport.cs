using Brarovo.Common;
using Brarovo.Plugin.AlcoholDeclaration.Properties;
using Brarovo.UI.AlcoholTurnover;
using Brarovo.UI.PrintTemplates;
using Brarovo.UI.PrintTemplates.Reports;

namespace Brarovo.UI.AlcoholTurnover.Reports
{
	/// <summary>
	/// Алкогольная декларация по товарам
	/// </summary>
	public abstract class AlcoholDeclarationPrintReport
	{
		protected AlcoholDeclarationPrintReport()
		{
		}

		/// <summary>
		/// Собирает печатный шаблон
		/// </summary>
		/// <param name="version">Версия декларации</param>
		/// <param name="model">Модель данных для декларации</param>
		/// <param name="reportYearQuarter">Отчетный квартал</param>
		/// <param name="reportYear">Отчетный год</param>
		/// <param name="corrective">Уточняющая декларация</param>
		/// <param name="correctionNumber">Номер корректировки</param>
		public abstract PrintTemplateContainer Create(AlcoholDeclarationVersion version, AlcoholDeclarationAggregationModel model, YearQuarter reportYearQuarter, int reportYear, bool corrective, int correctionNumber);
	}
}
