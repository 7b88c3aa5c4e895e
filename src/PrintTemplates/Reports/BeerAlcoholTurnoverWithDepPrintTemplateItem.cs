/*
 * Turnover row with department details that also counts internal transfers. The incoming and
 * outgoing internal amounts are added to the base totals, so the inherited outgoing balance
 * includes them.
 */
namespace Brarovo.UI.PrintTemplates.Reports
{
    public class BeerAlcoholTurnoverWithDepPrintTemplateItem : BeerAlcoholTurnoverPrintTemplateItem
    {
        /// <summary>
        /// The internal amounts are plain decimals and always present, unlike the nullable base
        /// amounts, and they come last, after the base outcome amounts.
        /// </summary>
        public BeerAlcoholTurnoverWithDepPrintTemplateItem(
            string alcoholClassName, string alcoholClassCode,
            string departmentName, string departmentAccountingReasonCode, string departmentAddress,
            string producerName, string producerINN, string producerKPP,
            decimal? initialBalance, decimal? incomeAmountFromProducer, decimal? incomeAmountImported,
            decimal? incomeAmountFromSupplier, decimal? returnedAmount, decimal? otherIncomeAmount,
            decimal? soldAmount, decimal? returnedToSupplierAmount, decimal? otherOutcomeAmount,
            decimal internalIncomeAmount, decimal internalOutcomeAmount)
            : base(alcoholClassName, alcoholClassCode, producerName, producerINN, producerKPP,
                initialBalance, incomeAmountFromProducer, incomeAmountImported, incomeAmountFromSupplier, returnedAmount, otherIncomeAmount, 
                soldAmount, returnedToSupplierAmount, otherOutcomeAmount)
        {
            DepartmentName = departmentName;
            DepartmentAccountingReasonCode = departmentAccountingReasonCode;
            DepartmentAddress = departmentAddress;
            InternalIncomeAmount = internalIncomeAmount;
            InternalOutcomeAmount = internalOutcomeAmount;
        }

        public string DepartmentName { get; }
        public string DepartmentAccountingReasonCode { get; }
        public string DepartmentAddress { get; }
        public decimal InternalIncomeAmount { get; }
        public decimal InternalOutcomeAmount { get; }

        protected override decimal? IncomesTotal
        {
            // Adding a non-null internal amount cannot fill a null base total, so a null stays
            // null. Example: base incomes of 5 plus internal 2 give 7, and with an opening balance
            // of 10 and outcomes of 3 plus internal 1, the balance is 10 + 7 - 4 = 13.
            get { return base.IncomesTotal + InternalIncomeAmount; }
        }

        protected override decimal? OutcomesTotal
        {
            get { return base.OutcomesTotal + InternalOutcomeAmount; }
        }
    }
}
