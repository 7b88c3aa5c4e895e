using System.Linq;
using System.Reflection;
using Brarovo.Common;

namespace Brarovo.UI.AlcoholTurnover
{
	public class BaseAlcoholTurnoverItem
	{
		public BaseAlcoholTurnoverItem()
		{
		}

		// Начальный остаток в декалитрах
		public decimal InitialBalance { get; set; }
		// Закупка от производителей в декалитрах
		public decimal IncomeAmountFromProducer { get; set; }
		// Закупка импортная в декалитрах
		public decimal IncomeAmountImported { get; set; }
		// Закупка у поставщика в декалитрах
		public decimal IncomeAmountFromSupplier { get; set; }
		// Возврат от покупателей в декалитрах
		public decimal ReturnedAmount { get; set; }
		// Другие доходы (корректировки прихода) в декалитрах
		public decimal OtherIncomeAmount { get; set; }
		// Внутреннее перемещение в декалитра
		public decimal InternalIncomeAmount { get; set; }
		// Продали в декалитров
		public decimal SoldAmount { get; set; }
		// Возврат поставщику в декалитров
		public decimal ReturnedToSupplierAmount { get; set; }
		// Другие расходы (корректировки расхода) в декалитрах
		public decimal OtherOutcomeAmount { get; set; }
		// Внутреннее перемещение в декалитра
		public decimal InternalOutcomeAmount { get; set; }

		public decimal PurchasingTotal
		{
			get { return Round(IncomeAmountFromProducer) + Round(IncomeAmountFromSupplier) + Round(IncomeAmountImported); }
		}

		public decimal IncomeTotal
		{
			get { return Round(PurchasingTotal) + Round(ReturnedAmount) + Round(OtherIncomeAmount) + Round(InternalIncomeAmount); }
		}

		public decimal OutcomeTotal
		{
			get { return Round(SoldAmount) + Round(OtherOutcomeAmount) + Round(ReturnedToSupplierAmount) + Round(InternalOutcomeAmount); }
		}

		public decimal FinalBalance
		{
			get { return Round(InitialBalance) + Round(IncomeTotal) - Round(OutcomeTotal); }
		}

		// Обесцененный остаток в декалитрах
		public decimal DepreciatedBalance { get; set; }

		public virtual BaseAlcoholTurnoverItem Clone()
		{
			return (BaseAlcoholTurnoverItem) MemberwiseClone();
		}

		public virtual void UpdatePropertiesBy(BaseAlcoholTurnoverItem item)
		{
			var propInfos = typeof(BaseAlcoholTurnoverItem).GetProperties().Where(info => info.CanWrite);
			foreach (var prop in propInfos)
			{
				prop.SetValue(this, prop.GetValue(item, null), null);
			}
		}

		public virtual void MergeDecimalPropertiesBy(BaseAlcoholTurnoverItem item)
		{
			var propInfos = typeof(BaseAlcoholTurnoverItem).GetProperties().Where(info => info.CanWrite);
			foreach (var prop in propInfos)
			{
				if (prop.PropertyType == typeof(decimal))
				{
					var currentValue = (decimal) prop.GetValue(this, null);
					var valueToMerge = (decimal) prop.GetValue(item, null);
					prop.SetValue(this, currentValue + valueToMerge, null);
				}
			}
		}

		protected decimal Round(decimal value)
		{
			return value.RoundToFiveDigits();
		}
	}
}
