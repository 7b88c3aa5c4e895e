using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
	/// <summary>
	/// Класс преобразует транзакции списания в транзакции проданной продукции (списания на смены)
	/// </summary>
	internal class WriteOffToSalesMigrator
	{
		private readonly List<TransactionType> writeOffTransactions = new List<TransactionType>
		{
			TransactionType.WRITEOFF,
			TransactionType.INVENTORY_CORRECTION,
			TransactionType.PRODUCTION,
		};

		private readonly TransactionType saleTransaction = TransactionType.SESSION_WRITEOFF;

		/// <summary>
		/// Основной метод для преобразования транзакций
		/// </summary>
		public AlcoholTurnoverReport Apply(AlcoholTurnoverReport turnoverReport)
		{
			foreach (var item in turnoverReport.Items)
			{
				var writeOffsOnSales = item.TransactionInfoItems
					.Where(i => writeOffTransactions.Contains(i.TransactionType) && i.IsExpenseTransaction());

				foreach (var writeOff in writeOffsOnSales)
				{
					writeOff.TransactionType = saleTransaction;
				}
			}

			return turnoverReport;
		}
	}
}
