using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Plugin.AlcoholDeclaration.Properties;

namespace Brarovo.UI.AlcoholTurnover
{
	/// <summary>
	/// Квартал года
	/// </summary>
	public class YearQuarter : IComparable<YearQuarter>
	{
		/// <summary>
		/// Первый квартал
		/// </summary>
		public static YearQuarter FirstQuarter = new YearQuarter(1, Resources.FirstYearQuarterInscription, "3");

		/// <summary>
		/// Второй квартал
		/// </summary>
		public static YearQuarter SecondQuarter = new YearQuarter(2, Resources.SecondYearQuarterInscription, "6");

		/// <summary>
		/// Третий квартал
		/// </summary>
		public static YearQuarter ThirdQuarter = new YearQuarter(3, Resources.ThirdYearQuarterInscription, "9");

		/// <summary>
		/// Четвертый квартал
		/// </summary>
		public static YearQuarter FourthQuarter = new YearQuarter(4, Resources.FourthYearQuarterInscription, "0");

		/// <summary>
		/// Доступные варианты квартала
		/// </summary>
		private static readonly List<YearQuarter> values;

		//Код квартала
		private readonly int code;

		//Код квартала
		public int Code => code;

		//Надпись (код + локализованный текст) квартала
		private readonly string inscription;

		//Надпись (код + локализованный текст) квартала
		public string Inscription => inscription;

		//Код квартала для формата xml
		private readonly string xmlExportCode;

		//Код квартала для формата xml
		public string XmlExportCode => xmlExportCode;

		private DateInterval certainInterval;

		/// <summary>
		/// Текущий квартал года
		/// </summary>
		public static YearQuarter CurrentQuarter
		{
			get
			{
				var quarter = (int)Math.Ceiling(DateTime.Now.Month / 3.0);
				return values.FirstOrDefault(v => v.Code == quarter);
			}
		}

		/// <summary>
		/// Доступные варианты квартала
		/// </summary>
		public static List<YearQuarter> Values => values;

		#region Конструктор

		static YearQuarter()
		{
			values = new List<YearQuarter> { FirstQuarter, SecondQuarter, ThirdQuarter, FourthQuarter };
		}

		private YearQuarter(int code, string inscription, string xmlExportCode)
		{
			this.code = code;
			this.inscription = inscription;
			this.xmlExportCode = xmlExportCode;
		}

		#endregion

		#region Методы

		public void UpdateCertainDates(DateInterval interval)
		{
			certainInterval = interval;
		}

		public DateInterval GetCertainInterval(int year)
		{
			if (certainInterval != null)
			{
				return certainInterval;
			}
			return GetEntireInterval(year);
		}

		/// <summary>
		/// Получить датавй интервал выбранной четверти года
		/// </summary>
		/// <param name="year">год</param>
		public DateInterval GetEntireInterval(int year)
		{
			var startDate = new DateTime(year, 1 + (3 * (code - 1)), 1);
			var endDate = new DateTime(year, 3 + (3 * (code - 1)), 1);
			endDate = endDate.AddMonths(1);
			endDate = endDate.AddDays(-1);
			return new DateInterval(startDate, endDate);
		}

		public override string ToString()
		{
			return inscription;
		}

		int IComparable<YearQuarter>.CompareTo(YearQuarter quarter)
		{
			return code.CompareTo(quarter.code);
		}

		#endregion
	}
}
