using System.Collections.Generic;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI.AlcoholTurnover
{
	/// <summary>
	/// Класс-обертка для модели, в который будет происходить выцеплятие данных
	/// </summary>
	public class AlcoholJournalReportModel : IModelAdapter
	{
		// оборот по алкоголю
		private readonly List<AlcoholJournalItem> records = new List<AlcoholJournalItem>();

		public AlcoholJournalReportModel(IEnumerable<AlcoholJournalItem> reportItems)
		{
			records.Set(reportItems);
		}

		public List<AlcoholJournalItem> Records { get { return records; } }

        public T GetModel<T>() where T : class
        {
            return this as T;
        }
    }
}
