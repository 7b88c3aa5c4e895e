// Stand-in for the host server's report data contracts (Brarovo.Data) that the stand-in services fill.
using System;
using System.Collections.Generic;

namespace Brarovo.Data
{
    /// <summary>One stock posting as the alcohol report gives it; amounts in decalitres.</summary>
    public class AlcoholTransactionInfoItem
    {
        public AlcoholTransactionInfoItem(decimal? debitAmount, decimal? creditAmount, Product product, User supplier,
            TransactionType transactionType, User producer, DateTime date)
        {
            DebitAmount = debitAmount;
            CreditAmount = creditAmount;
            Product = product;
            Supplier = supplier;
            TransactionType = transactionType;
            Producer = producer;
            Date = date;
        }

        public DateTime? Date { get; }
        public decimal? DebitAmount { get; }
        public decimal? CreditAmount { get; }
        public Product Product { get; }
        public User Supplier { get; }
        public User Producer { get; }
        public TransactionType TransactionType { get; set; }
    }

    /// <summary>Opening balance and postings of one store, product and producer.</summary>
    public class AlcoholTurnoverReportItem
    {
        public Store Store { get; set; }
        public Product Product { get; set; }
        public User Producer { get; set; }
        public decimal InitialBalance { get; set; }
        public IEnumerable<AlcoholTransactionInfoItem> TransactionInfoItems { get; set; } = new List<AlcoholTransactionInfoItem>();
    }

    /// <summary>Incoming postings of one document (class, producer, supplier, date, TTN, GTD, store).</summary>
    public class AlcoholIncomeReportItem
    {
        public AlcoholIncomeReportItem(AlcoholClass alcoholClass, User producer, User supplier, DateTime? date,
            string transportInvoiceNumber, string customsDeclarationNumber, Store store)
        {
            AlcoholClass = alcoholClass;
            Producer = producer;
            Supplier = supplier;
            Date = date;
            TransportInvoiceNumber = transportInvoiceNumber;
            CustomsDeclarationNumber = customsDeclarationNumber;
            Store = store;
        }

        public AlcoholClass AlcoholClass { get; }
        public User Producer { get; }
        public User Supplier { get; }
        public DateTime? Date { get; }
        public string TransportInvoiceNumber { get; }
        public string CustomsDeclarationNumber { get; }
        public Store Store { get; }
        public IEnumerable<AlcoholTransactionInfoItem> TransactionInfoItems { get; set; } = new List<AlcoholTransactionInfoItem>();
    }

    /// <summary>Postings of one return to a supplier.</summary>
    public class AlcoholReturnReportItem
    {
        public AlcoholReturnReportItem(AlcoholClass alcoholClass, User producer, User supplier, DateTime? returnDate,
            string transportInvoiceNumber, string customsDeclarationNumber, Store store)
        {
            AlcoholClass = alcoholClass;
            Producer = producer;
            Supplier = supplier;
            ReturnDate = returnDate;
            TransportInvoiceNumber = transportInvoiceNumber;
            CustomsDeclarationNumber = customsDeclarationNumber;
            Store = store;
        }

        public AlcoholClass AlcoholClass { get; }
        public User Producer { get; }
        public User Supplier { get; }
        public DateTime? ReturnDate { get; }
        public string TransportInvoiceNumber { get; }
        public string CustomsDeclarationNumber { get; }
        public Store Store { get; }
        public IEnumerable<AlcoholTransactionInfoItem> TransactionInfoItems { get; set; } = new List<AlcoholTransactionInfoItem>();
    }

    public class AlcoholTurnoverReport
    {
        public IEnumerable<AlcoholTurnoverReportItem> Items { get; set; } = new List<AlcoholTurnoverReportItem>();
    }

    public class AlcoholIncomeReport
    {
        public IEnumerable<AlcoholIncomeReportItem> Items { get; set; } = new List<AlcoholIncomeReportItem>();
    }

    public class AlcoholReturnReport
    {
        public IEnumerable<AlcoholReturnReportItem> Items { get; set; } = new List<AlcoholReturnReportItem>();
    }

    public class AlcoholReport
    {
        public AlcoholTurnoverReport TurnoverReport { get; set; }
        public AlcoholIncomeReport IncomeReport { get; set; }
        public AlcoholReturnReport ReturnReport { get; set; }
    }

    /// <summary>One sale line of the retail sales journal: pieces of an EGAIS product sold by an organisation on a date.</summary>
    public class AlcoholJournalItem
    {
        public string FsRarId { get; set; }
        public DateTime? Date { get; set; }
        public EgaisProductInfo EgaisProduct { get; set; }
        public decimal? Amount { get; set; }
    }

    public class AlcoholJournal
    {
        public IEnumerable<AlcoholJournalItem> Items { get; set; } = new List<AlcoholJournalItem>();
    }

    public class EgaisEntitiesUpdate
    {
        public IEnumerable<EgaisOrganizationEntity> Organizations { get; set; } = new List<EgaisOrganizationEntity>();
    }
}
