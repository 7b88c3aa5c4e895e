/*
 * Extends the producer turnover row with the store it belongs to: the store's name, accounting
 * reason code and address. Everything else comes unchanged from the base row, including the
 * computed closing stock and its null behaviour.
 */
namespace Brarovo.UI.PrintTemplates.Reports {
    public class StrongAlcoholTurnoverWithDepPrintTemplateItem : StrongAlcoholTurnoverPrintTemplateItem
    {
        /// <summary>
        /// Set once in the constructor and read-only afterwards, matching the immutable base row.
        /// </summary>
        private readonly string departmentName;

        private readonly string departmentAccountingReasonCode;

        private readonly string departmentAddress;

        /// <summary>
        /// The three store values sit between the alcohol class code and the producer name in the
        /// parameter list. The remaining values are forwarded to the base constructor in its own
        /// order, so returnedToSupplierAmount still comes before otherOutcomeAmount.
        /// </summary>
        public StrongAlcoholTurnoverWithDepPrintTemplateItem(
            string alcoholClassName,
            string alcoholClassCode,
            string departmentName,
            string departmentAccountingReasonCode,
            string departmentAddress,
            string producerName,
            string producerINN,
            string producerKPP,
            decimal? initialBalance,
            decimal? incomeAmountFromProducer,
            decimal? incomeAmountImported,
            decimal? incomeAmountFromSupplier,
            decimal? returnedAmount,
            decimal? otherIncomeAmount,
            decimal? internalIncomeAmount,
            decimal? soldAmount,
            decimal? returnedToSupplierAmount,
            decimal? otherOutcomeAmount,
            decimal? internalOutcomeAmount,
            decimal? depreciatedBalance) : base(alcoholClassName, alcoholClassCode, producerName, producerINN, producerKPP, initialBalance, incomeAmountFromProducer, incomeAmountImported, incomeAmountFromSupplier, returnedAmount, otherIncomeAmount, internalIncomeAmount, soldAmount, returnedToSupplierAmount, otherOutcomeAmount, internalOutcomeAmount, depreciatedBalance)
        {
            this.departmentName = departmentName;
            this.departmentAccountingReasonCode = departmentAccountingReasonCode;
            this.departmentAddress = departmentAddress;
        }

        public string DepartmentName => departmentName;

        public string DepartmentAccountingReasonCode => departmentAccountingReasonCode;

        public string DepartmentAddress => departmentAddress;
    }
}
