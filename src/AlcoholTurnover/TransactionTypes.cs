/*
 * Holds the shared type lists that decide how transactions are classified: one flat list for
 * income, and expense types grouped under Russian-language category labels. TRANSFORMATION and
 * INVENTORY_CORRECTION occur on both sides, so the extension methods separate them by whether the
 * debit or the credit amount is positive.
 */
using System.Collections.Generic;
using Brarovo.Common.Extensions;
using Brarovo.Data;

namespace Brarovo.UI.AlcoholTurnover
{
    public class TransactionTypes
    {
        public static List<TransactionType> IncomeTransactions = new List<TransactionType>
            {
                TransactionType.INVOICE,
                TransactionType.SALES_RETURN_WRITEOFF,
                TransactionType.DISASSEMBLE,
                TransactionType.INVENTORY_CORRECTION,
                TransactionType.TRANSFORMATION,
                TransactionType.INCOMING_RETURNED_INVOICE,
                TransactionType.INCOMING_RETURNED_INVOICE_RETURN_GOOD
            };

        /// <summary>
        /// Keys must be unique, since the initializer adds each pair and a repeated key throws when
        /// the class is first initialized. Flattening the values for membership checks ignores
        /// which category a type belongs to.
        /// </summary>
        public static Dictionary<string, List<TransactionType>> ExpenseTransactions =
            new Dictionary<string, List<TransactionType>>
            {
                {
                    "Проданная продукция", new List<TransactionType>
                        {
                            TransactionType.OUTGOING_INVOICE,
                            TransactionType.SESSION_WRITEOFF
                        }
                },
                {
                    "Приготовление блюд", new List<TransactionType>
                        {
                            TransactionType.PRODUCTION,
                            TransactionType.TRANSFORMATION
                        }
                },
                {"Недостача продукции", new List<TransactionType> {TransactionType.INVENTORY_CORRECTION}},
                {"Списание", new List<TransactionType> {TransactionType.WRITEOFF}},
                {"Возврат продукции", new List<TransactionType> {TransactionType.RETURNED_INVOICE}},
            };
    }
}
