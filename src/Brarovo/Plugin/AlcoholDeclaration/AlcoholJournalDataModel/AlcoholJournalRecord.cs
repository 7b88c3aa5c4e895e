using System;
using Brarovo.Data;

namespace Brarovo.Plugin.AlcoholDeclaration.AlcoholJournalDataModel
{
    /// <summary>
    /// Строка журнала учета розничной продажи: продажа продукции за день или итоговая строка дня
    /// (по коду вида продукции, по продукции, за дату).
    /// </summary>
    public class AlcoholJournalRecord
    {
        /// <summary>
        /// Вид строки: None - строка продажи, иначе итоговая строка.
        /// </summary>
        public enum Summary
        {
            None,
            ByAlcoCode,
            ByProduct,
            ByDate
        }

        /// <summary>
        /// Строка продажи продукции за день.
        /// </summary>
        public AlcoholJournalRecord(int number, DateTime saleDate, EgaisProductInfo egaisProduct, decimal amount)
        {
            Type = Summary.None;
            Number = number;
            SaleDate = saleDate.Date;
            EgaisProductName = egaisProduct.FullName ?? string.Empty;
            AlcCode = egaisProduct.ProductVCode ?? string.Empty;
            Capacity = egaisProduct.Capacity;
            Amount = amount;
        }

        /// <summary>
        /// Итоговая строка дня.
        /// </summary>
        public AlcoholJournalRecord(DateTime saleDate, string summaryCaption, Summary type, decimal amount)
        {
            Type = type;
            SaleDate = saleDate.Date;
            SummaryCaption = summaryCaption;
            Amount = amount;
        }

        public Summary Type { get; private set; }

        /// <summary>
        /// Порядковый номер строки продажи, начиная с 0.
        /// </summary>
        public int Number { get; private set; }

        public DateTime SaleDate { get; private set; }

        /// <summary>
        /// Наименование продукции (правится пользователем).
        /// </summary>
        public string EgaisProductName { get; set; }

        /// <summary>
        /// Код вида продукции.
        /// </summary>
        public string AlcCode { get; set; }

        /// <summary>
        /// Емкость, л.
        /// </summary>
        public decimal? Capacity { get; private set; }

        /// <summary>
        /// Количество, шт.
        /// </summary>
        public decimal Amount { get; private set; }

        /// <summary>
        /// Текст объединенной ячейки итоговой строки.
        /// </summary>
        public string SummaryCaption { get; private set; }
    }
}
