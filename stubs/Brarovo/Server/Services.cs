// Stand-in for the host application's server services: alcohol turnover report and EGAIS data, computed from the data file.
using System;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.Server
{
    public class AlcoholService
    {
        /// <summary>
        /// Turnover of the stores for the alcohol types: per store, product and producer the balance before <paramref name="from"/>
        /// and the postings from <paramref name="from"/> to the end of the day <paramref name="to"/>; incomes and returns to
        /// suppliers grouped by document. Amounts in decalitres.
        /// </summary>
        public ServiceCall<AlcoholReport> BuildAlcoholReport(DateInfo from, DateInfo to, ICollection<TransactionType> turnoverTypes,
            ICollection<TransactionType> incomeTypes, ICollection<TransactionType> returnTypes, ICollection<Store> stores,
            ICollection<AlcoholType> alcoholTypes)
        {
            return new ServiceCall<AlcoholReport>(() => Build(from.Date.Date, to.Date.Date.AddDays(1), turnoverTypes, incomeTypes, returnTypes, stores, alcoholTypes));
        }

        private static AlcoholReport Build(DateTime from, DateTime toExclusive, ICollection<TransactionType> turnoverTypes,
            ICollection<TransactionType> incomeTypes, ICollection<TransactionType> returnTypes, ICollection<Store> stores,
            ICollection<AlcoholType> alcoholTypes)
        {
            var postings = DataStore.Current.Postings
                .Where(p => stores.Contains(p.Store) && alcoholTypes.Contains(p.Product.AlcoholClass.AlcoholClassGroup.Type) && p.Date < toExclusive)
                .OrderBy(p => p.Date)
                .ToList();
            var inPeriod = postings.Where(p => p.Date >= from).ToList();

            var turnoverItems = postings
                .GroupBy(p => new { p.Store, p.Product, p.Producer })
                .Select(g => new AlcoholTurnoverReportItem
                {
                    Store = g.Key.Store,
                    Product = g.Key.Product,
                    Producer = g.Key.Producer,
                    InitialBalance = g.Where(p => p.Date < from).Sum(p => Math.Sign(p.Quantity) * p.Decalitres),
                    TransactionInfoItems = g.Where(p => p.Date >= from && turnoverTypes.Contains(p.Type)).Select(ToInfoItem).ToList()
                })
                .Where(i => i.InitialBalance != 0 || i.TransactionInfoItems.Any())
                .ToList();

            var incomeItems = GroupByDocument(inPeriod.Where(p => incomeTypes.Contains(p.Type) && p.Quantity > 0))
                .Select(g => new AlcoholIncomeReportItem(g.Key.AlcoholClass, g.Key.Producer, g.Key.Counteragent, g.Key.Day,
                    g.Key.TransportInvoiceNumber, g.Key.CustomsDeclarationNumber, g.Key.Store)
                {
                    TransactionInfoItems = g.Select(ToInfoItem).ToList()
                })
                .ToList();

            var returnItems = GroupByDocument(inPeriod.Where(p => returnTypes.Contains(p.Type) && p.Quantity < 0))
                .Select(g => new AlcoholReturnReportItem(g.Key.AlcoholClass, g.Key.Producer, g.Key.Counteragent, g.Key.Day,
                    g.Key.TransportInvoiceNumber, g.Key.CustomsDeclarationNumber, g.Key.Store)
                {
                    TransactionInfoItems = g.Select(ToInfoItem).ToList()
                })
                .ToList();

            return new AlcoholReport
            {
                TurnoverReport = new AlcoholTurnoverReport { Items = turnoverItems },
                IncomeReport = new AlcoholIncomeReport { Items = incomeItems },
                ReturnReport = new AlcoholReturnReport { Items = returnItems }
            };
        }

        private static IEnumerable<IGrouping<DocumentKey, Posting>> GroupByDocument(IEnumerable<Posting> postings) =>
            postings.GroupBy(p => new DocumentKey(p.Product.AlcoholClass, p.Producer, p.Counteragent, p.Date.Date,
                p.TransportInvoiceNumber, p.CustomsDeclarationNumber, p.Store));

        private static AlcoholTransactionInfoItem ToInfoItem(Posting p) =>
            new AlcoholTransactionInfoItem(p.Quantity > 0 ? p.Decalitres : 0m, p.Quantity < 0 ? p.Decalitres : 0m,
                p.Product, p.Counteragent, p.Type, p.Producer, p.Date);

        private sealed class DocumentKey : Tuple<AlcoholClass, User, User, DateTime, string, string, Store>
        {
            public DocumentKey(AlcoholClass alcoholClass, User producer, User counteragent, DateTime day, string ttn, string gtd, Store store)
                : base(alcoholClass, producer, counteragent, day, ttn, gtd, store)
            {
            }

            public AlcoholClass AlcoholClass => Item1;
            public User Producer => Item2;
            public User Counteragent => Item3;
            public DateTime Day => Item4;
            public string TransportInvoiceNumber => Item5;
            public string CustomsDeclarationNumber => Item6;
            public Store Store => Item7;
        }
    }

    public class EgaisEntitiesService
    {
        /// <summary>EGAIS organisations known to the server. The stand-in keeps no revisions: it always sends all.</summary>
        public ServiceCall<EgaisEntitiesUpdate> GetEgaisEntitiesUpdate(long revision, string fsRarId)
        {
            return new ServiceCall<EgaisEntitiesUpdate>(() => new EgaisEntitiesUpdate
            {
                Organizations = DataStore.Current.EgaisOrganizations.ToList()
            });
        }
    }

    public class EgaisDeclarationService
    {
        /// <summary>Sale lines (pieces) of the listed shop write-off acts dated from <paramref name="from"/> to before <paramref name="toExclusive"/>.</summary>
        public ServiceCall<AlcoholJournal> BuildAlcoholSalesReport(DateTime from, DateTime toExclusive, ICollection<Guid> egaisShopWriteoffIds)
        {
            return new ServiceCall<AlcoholJournal>(() => new AlcoholJournal
            {
                Items = DataStore.Current.ShopWriteoffActs
                    .Where(a => egaisShopWriteoffIds.Contains(a.Id) && a.Date >= from && a.Date < toExclusive)
                    .SelectMany(a => a.Lines.Select(l => new AlcoholJournalItem { FsRarId = a.FsRarId, Date = a.Date, EgaisProduct = l.EgaisProduct, Amount = l.Quantity }))
                    .ToList()
            });
        }

        /// <summary>Shop write-off acts dated from <paramref name="from"/> to before <paramref name="toExclusive"/>, by date.</summary>
        public ServiceCall<List<EgaisShopWriteoffAct>> GetShopWriteoffActs(DateTime from, DateTime toExclusive)
        {
            return new ServiceCall<List<EgaisShopWriteoffAct>>(() => DataStore.Current.ShopWriteoffActs
                .Where(a => a.Date >= from && a.Date < toExclusive)
                .OrderBy(a => a.Date).ThenBy(a => a.FsRarId)
                .ToList());
        }
    }
}
