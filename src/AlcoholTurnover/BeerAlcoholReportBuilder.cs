/*
 * Supplies the beer rules for AbstractAlcoholReportBuilder: the alcohol type, and which turnover
 * column receives amounts from invoices of internal suppliers. The choice depends on the
 * declaration version passed to the constructor. Each update adds the amount to a clone of the
 * given item and returns that clone.
 */
using System;
using Brarovo.Common;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    public class BeerAlcoholReportBuilder : AbstractAlcoholReportBuilder
    {
        public BeerAlcoholReportBuilder(AlcoholDeclarationVersion version) 
            : base(version)
        {
        }

        protected override AlcoholType Type
        {
            get { return AlcoholType.BEER; }
        }

        protected override BaseAlcoholTurnoverItem UpdateFromInvoiceByInternalSupplierAmount(BaseAlcoholTurnoverItem item, decimal amount)
        {
            var turnoverItem = item.Clone();
            // Beer_v38 counts incoming internal amounts as internal income, and Beer_v12 counts
            // them as other income. For example, amount 5 under Beer_v38 on an item whose
            // InternalIncomeAmount is 10 returns a clone holding 15. Any other version throws.
            switch (version)
            {
                case AlcoholDeclarationVersion.Beer_v38:
                    turnoverItem.InternalIncomeAmount += amount;
                    break;
                case AlcoholDeclarationVersion.Beer_v12:
                    turnoverItem.OtherIncomeAmount += amount;
                    break;
				default: 
					throw new UnsupportedEnumValueException<AlcoholDeclarationVersion>("version", version);
            }
            return turnoverItem;
        }

        protected override BaseAlcoholTurnoverItem UpdateFromOutgoingInvoiceByInternalSupplierAmount(BaseAlcoholTurnoverItem item, decimal amount)
        {
            var turnoverItem = item.Clone();
            // This mirrors the incoming case: Beer_v38 adds to InternalOutcomeAmount and Beer_v12
            // adds to OtherOutcomeAmount. Any other version throws UnsupportedEnumValueException.
            switch (version)
            {
                case AlcoholDeclarationVersion.Beer_v38:
                    turnoverItem.InternalOutcomeAmount += amount;
                    break;
                case AlcoholDeclarationVersion.Beer_v12:
                    turnoverItem.OtherOutcomeAmount += amount;
                    break;
				default: 
					throw new UnsupportedEnumValueException<AlcoholDeclarationVersion>("version", version);
            }
            return turnoverItem;
        }
    }
}
