/*
 * Holds one immutable row of a strong-alcohol turnover report for one producer and alcohol class:
 * an opening balance, six income amounts, four outcome amounts and a separate depreciated balance,
 * all nullable. All values are fixed in the constructor and exposed through read-only properties.
 * The closing stock is not stored; it is computed from these amounts on every read.
 */
namespace Brarovo.UI.PrintTemplates.Reports {
    public class StrongAlcoholTurnoverPrintTemplateItem {
        private string alcoholClassName;

        private string alcoholClassCode;

        private string producerName;

        private string producerINN;

        private string producerKPP;

        /// <summary>
        /// Opening stock for the period, and the starting point of OutgoingBalance.
        /// </summary>
        private decimal? initialBalance;

        private decimal? incomeAmountFromProducer;

        private decimal? incomeAmountImported;

        private decimal? incomeAmountFromSupplier;

        private decimal? returnedAmount;

        private decimal? otherIncomeAmount;

        private decimal? internalIncomeAmount;

        private decimal? soldAmount;

        private decimal? otherOutcomeAmount;

        private decimal? returnedToSupplierAmount;

        private decimal? internalOutcomeAmount;

        private decimal? depreciatedBalance;

        /// <summary>
        /// Parameters are positional, and after soldAmount the order is returnedToSupplierAmount
        /// then otherOutcomeAmount, which differs from the field and property order, so callers
        /// passing values by position must follow this signature. Null amounts are stored as null
        /// and are not turned into zero.
        /// </summary>
        public StrongAlcoholTurnoverPrintTemplateItem(
            string alcoholClassName, 
            string alcoholClassCode, 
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
            decimal? depreciatedBalance)
        {
            this.alcoholClassName = alcoholClassName;
            this.alcoholClassCode = alcoholClassCode;
            this.producerName = producerName;
            this.producerINN = producerINN;
            this.producerKPP = producerKPP;
            this.initialBalance = initialBalance;
            this.incomeAmountFromProducer = incomeAmountFromProducer;
            this.incomeAmountImported = incomeAmountImported;
            this.incomeAmountFromSupplier = incomeAmountFromSupplier;
            this.returnedAmount = returnedAmount;
            this.otherIncomeAmount = otherIncomeAmount;
            this.internalIncomeAmount = internalIncomeAmount;
            this.soldAmount = soldAmount;
            this.returnedToSupplierAmount = returnedToSupplierAmount;
            this.otherOutcomeAmount = otherOutcomeAmount;
            this.internalOutcomeAmount = internalOutcomeAmount;
            this.depreciatedBalance = depreciatedBalance;
        }

        public string AlcoholClassName => alcoholClassName;

        public string AlcoholClassCode => alcoholClassCode;

        public string ProducerName => producerName;

        public string ProducerInn => producerINN;

        public string ProducerKpp => producerKPP;

        public decimal? InitialBalance => initialBalance;

        public decimal? IncomeAmountFromProducer => incomeAmountFromProducer;

        public decimal? IncomeAmountImported => incomeAmountImported;

        public decimal? IncomeAmountFromSupplier => incomeAmountFromSupplier;

        public decimal? ReturnedAmount => returnedAmount;

        public decimal? OtherIncomeAmount => otherIncomeAmount;

        public decimal? InternalIncomeAmount => internalIncomeAmount;

        public decimal? SoldAmount => soldAmount;

        public decimal? OtherOutcomeAmount => otherOutcomeAmount;

        public decimal? ReturnedToSupplierAmount => returnedToSupplierAmount;

        public decimal? InternalOutcomeAmount => internalOutcomeAmount;

        /// <summary>
        /// Closing stock is the opening balance plus the six incomes minus the four outcomes.
        /// Lifted decimal? arithmetic makes the whole result null if any one of the eleven amounts
        /// is null. Example: initial 10, from producer 4, sold 3 and every other amount 0 gives 10
        /// + 4 - 3 = 11; leaving returnedAmount null instead of 0 gives null. DepreciatedBalance
        /// takes no part in it.
        /// </summary>
        public decimal? OutgoingBalance => (InitialBalance + (incomeAmountFromProducer + incomeAmountImported + incomeAmountFromSupplier + returnedAmount + otherIncomeAmount + internalIncomeAmount)) - (soldAmount + otherOutcomeAmount + returnedToSupplierAmount + internalOutcomeAmount);

        /// <summary>
        /// Returned exactly as passed in and not derived from the turnover amounts.
        /// </summary>
        public decimal? DepreciatedBalance => depreciatedBalance;
    }
}
