/*
 * Decides whether a transaction item counts as income or expense by combining its type with the
 * sign of the matching amount.
 */
using System.Linq;
using Brarovo.Common.Extensions;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    public static class AlcoholTransactionInfoItemEx
    {
        public static bool IsIncomeTransaction(this AlcoholTransactionInfoItem item) =>
            TransactionTypes.IncomeTransactions.Contains(item.TransactionType) && item.DebitAmount.GetValueOrFakeDefault() > 0;

        /// <summary>
        /// Expense types are flattened across every category before the lookup, and a positive
        /// credit amount is required.
        /// </summary>
        public static bool IsExpenseTransaction(this AlcoholTransactionInfoItem item) =>
            TransactionTypes.ExpenseTransactions.Values.SelectMany(v => v).Contains(item.TransactionType) && item.CreditAmount.GetValueOrFakeDefault() > 0;
    }
}
