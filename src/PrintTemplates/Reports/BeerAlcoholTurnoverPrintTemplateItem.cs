/*
 * A beer turnover row for one product class and producer. The constructor stores the opening
 * balance and each income and outcome amount, and the outgoing balance is computed on every read
 * from those stored values rather than kept. Income and outcome totals are protected virtual, so a
 * derived row can widen them and the outgoing balance follows without change.
 */
namespace Brarovo.UI.PrintTemplates.Reports
{
    public class BeerAlcoholTurnoverPrintTemplateItem
    {
        private string alcoholClassName;
        private string alcoholClassCode;
        private string producerName; 
        private string producerINN;
        private string producerKPP;
        private decimal? initialBalance;
        private decimal? incomeAmountFromProducer;
        private decimal? incomeAmountImported;
        private decimal? incomeAmountFromSupplier;
        private decimal? returnedAmount;
        private decimal? otherIncomeAmount;
        private decimal? soldAmount;
        private decimal? otherOutcomeAmount;
        private decimal? returnedToSupplierAmount;

        /// <summary>
        /// The outcome amounts arrive as sold, returned-to-supplier, then other outcome, an order
        /// different from the field list, so callers must follow this signature.
        /// </summary>
        public BeerAlcoholTurnoverPrintTemplateItem(
            string alcoholClassName, string alcoholClassCode,
            string producerName, string producerINN, string producerKPP,
            decimal? initialBalance, decimal? incomeAmountFromProducer, decimal? incomeAmountImported,
            decimal? incomeAmountFromSupplier, decimal? returnedAmount, decimal? otherIncomeAmount,
            decimal? soldAmount, decimal? returnedToSupplierAmount, decimal? otherOutcomeAmount)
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
            this.soldAmount = soldAmount;
            this.returnedToSupplierAmount = returnedToSupplierAmount;
            this.otherOutcomeAmount = otherOutcomeAmount;
        }

        public string AlcoholClassName { get {return alcoholClassName;} }
        public string AlcoholClassCode { get {return alcoholClassCode;} }
        public string ProducerName { get {return producerName;} }
        public string ProducerInn { get { return producerINN; } }
        public string ProducerKpp { get { return producerKPP; } }
        public decimal? InitialBalance { get {return initialBalance;} }
        public decimal? IncomeAmountFromProducer { get {return incomeAmountFromProducer;} }
        public decimal? IncomeAmountImported { get {return incomeAmountImported;} }
        public decimal? IncomeAmountFromSupplier { get {return incomeAmountFromSupplier;} }
        public decimal? ReturnedAmount { get {return returnedAmount;} }
        public decimal? OtherIncomeAmount { get {return otherIncomeAmount;} }
        public decimal? SoldAmount { get {return soldAmount;} }
        public decimal? OtherOutcomeAmount { get {return otherOutcomeAmount;} }
        public decimal? ReturnedToSupplierAmount { get { return returnedToSupplierAmount; } }
        /// <summary>
        /// Example: an opening balance of 10, incomes of 4 from the producer and 1 other with the
        /// rest 0, and outcomes of 3 sold with the rest 0 give 10 + 5 - 3 = 12.
        /// </summary>
        public decimal? OutgoingBalance
        {
            get
            {
                // Lifted decimal arithmetic makes the result null when any amount on either side
                // is null, so a single missing figure blanks the whole balance instead of counting
                // as zero.
                return InitialBalance + IncomesTotal - OutcomesTotal;
            }
        }

        /// <summary>
        /// Sums the five income amounts; like the balance, the sum is null if any of them is null.
        /// </summary>
        protected virtual decimal? IncomesTotal
        {
            get
            {
                return IncomeAmountFromProducer + IncomeAmountImported + IncomeAmountFromSupplier + ReturnedAmount + OtherIncomeAmount;
            }
        }

        /// <summary>
        /// Sums the sold, other-outcome and returned-to-supplier amounts, and is also null if any
        /// of them is null.
        /// </summary>
        protected virtual decimal? OutcomesTotal
        {
            get
            {
                return SoldAmount + OtherOutcomeAmount + ReturnedToSupplierAmount;
            }
        }
    }
}
