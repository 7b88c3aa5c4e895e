using System;
using System.Collections.Generic;
using Brarovo.Common;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
	public class AlcoholJournalTurnoverItem
	{
		public AlcoholJournalTurnoverItem()
		{
		}

		public AlcoholJournalTurnoverItem(Product product, User producer, DepartmentEntityEx department, bool income, DateTime? date, decimal unitAmount, decimal unitWeight)
		{

			if (income)
			{
				Producer = producer;
				ProductAlcoholClassIncome = product;
				UnitAmountIncome = unitAmount;
				UnitWeightIncome = unitWeight;
			}
			else
			{
				ProductAlcoholClassExpense = product;
				UnitAmountExpense = unitAmount;
				UnitWeightExpense = unitWeight;
			}

			DateIncome = date;
			Department = department;
			Income = income;
		}

		public DepartmentEntityEx Department { get; set; }

        public Product ProductAlcoholClassIncome { get; set; }

		public User Producer { get; set; }

		public DateTime? DateIncome { get; set; }

		public string TransportInvoiceNumber { get; set; }

		public decimal UnitWeightIncome { get; set; }

		public decimal UnitAmountIncome { get; set; }

		public decimal TotalIncome { get { return ConvertLitreToDecalitre(UnitWeightIncome * UnitAmountIncome).RoundToFiveDigits(); } }

        public Product ProductAlcoholClassExpense { get; set; }

		public string ExpenseInfo { get; set; }

		public decimal UnitWeightExpense { get; set; }

		public decimal UnitAmountExpense { get; set; }

		public decimal TotalExpense { get { return ConvertLitreToDecalitre(UnitWeightExpense * UnitAmountExpense).RoundToFiveDigits(); } }

		public bool Income { get; set; }

		/// <summary>
		/// применяется только при группировке по документам. 
		/// Поле заполняется, обязательно чтобы этот документ поступил в обработку при итерации
		/// </summary>
		public Guid DocumentId { get; set; }

		/// <summary>
		/// применяется только при группировке по документам. Мы не можем указать один документ,
		/// Т.к. в сгруппированные документы могут попасть задним числом и мы не сможем их сгруппировать вместе
		/// В итоге список документов в группе может постоянно меняться
		/// </summary>
		public List<Guid> GroupedDocumentIds { get; set; }

		private decimal ConvertLitreToDecalitre(decimal litre)
		{
			return litre / 10;
		}

		public void UpdateType(bool income)
		{
			if (income)
			{
				UnitAmountExpense = 0;
				UnitWeightExpense = 0;
				Income = true;
			}
			else
			{
				UnitAmountIncome = 0;
				UnitWeightIncome = 0;
				Income = false;
			}
		}

		public string GetProductAlcoholClassInfo()
		{
			var product = Income ? ProductAlcoholClassIncome : ProductAlcoholClassExpense;
            return string.Format(ProductAlcoholClassFormatProvider.Instance, "{0:NAME}", product);
		}
	}
}
