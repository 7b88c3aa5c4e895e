/*
 * Supplies the strong-alcohol rules for AbstractAlcoholReportBuilder. Amounts from invoices of
 * internal suppliers always go to InternalIncomeAmount for incoming invoices and to
 * InternalOutcomeAmount for outgoing ones, whatever the version. Each update adds the amount to a
 * clone of the item and returns the clone. For example, amount 3 on an InternalOutcomeAmount of 7
 * yields 10.
 */
using System;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    public class StrongAlcoholReportBuilder : AbstractAlcoholReportBuilder
    {
        public StrongAlcoholReportBuilder(AlcoholDeclarationVersion version) 
            : base(version)
        {
        }

        protected override AlcoholType Type
        {
            get { return AlcoholType.STRONG; }
        }

        protected override BaseAlcoholTurnoverItem UpdateFromInvoiceByInternalSupplierAmount(BaseAlcoholTurnoverItem item, decimal amount)
        {
            var turnoverItem = item.Clone();
            turnoverItem.InternalIncomeAmount += amount;
            return turnoverItem;
        }

        protected override BaseAlcoholTurnoverItem UpdateFromOutgoingInvoiceByInternalSupplierAmount(BaseAlcoholTurnoverItem item, decimal amount)
        {
            var turnoverItem = item.Clone();
            turnoverItem.InternalOutcomeAmount += amount;
            return turnoverItem;
        }
    }
}
