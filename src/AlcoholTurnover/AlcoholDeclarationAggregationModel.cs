/*
 * Combines the turnover, income and return records of several AlcoholDeclarationModel instances
 * into two views: per-department lists and company-wide lists merged across departments. The
 * constructor flattens every model's three collections and passes them to Init. Init keeps the
 * flattened lists as the per-department ("with department") sets and builds the merged lists by
 * grouping and summing them. The map properties regroup the per-department lists by department on
 * every read. When CompanySetup.IsRMS is true, they instead put the whole list under one
 * department element built from the requisites.
 */
using System.Collections.Generic;
using System.Linq;
using Brarovo.Common;
using Brarovo.Data;
using Brarovo.Framework.Common;
using RecordGroupingKey = System.ValueTuple<Brarovo.Data.AlcoholClass, Brarovo.Data.User, Brarovo.Data.User, System.DateTime, string, string>;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AlcoholDeclarationAggregationModel
    {
        /// <summary>
        /// Records are flattened model by model in input order. An empty models list leaves every
        /// list and map empty, except for the departments added by AggregatedTurnoverRecordsMap.
        /// </summary>
        public AlcoholDeclarationAggregationModel(IList<AlcoholDeclarationModel> models, AlcDecOrganizationRequisites requisites, IEnumerable<Plugin.AlcoholDeclaration.DepartmentElement> departments)
        {
            this.requisites = requisites;
            // Only AggregatedTurnoverRecordsMap reads this list, to give departments without
            // turnover an empty entry.
            this.departments.Set(departments);

            Init(
                models.SelectMany(m => m.TurnoverRecords),
                models.SelectMany(m => m.IncomeRecords),
                models.SelectMany(m => m.ReturnRecords));
        }

        /// <summary>
        /// Для вывода на печать агрегированный список возвратов без учёта заведения.
        /// </summary>
        public IEnumerable<AlcoholReturnItem> ReturnRecords { get; private set; } = new List<AlcoholReturnItem>();

        /// <summary>
        /// Агрегированный список возвратов с учётом заведения.
        /// </summary>
        public IEnumerable<AlcoholReturnItem> AggregatedReturnRecords { get; private set; } = new List<AlcoholReturnItem>();

        /// <summary>
        /// ToList runs the lazy SelectMany once, here. Records added to the models' collections
        /// after construction are not picked up.
        /// </summary>
        private void Init(IEnumerable<AlcoholTurnoverItem> turnoverWithDepRecords, IEnumerable<AlcoholIncomeItem> incomeWithDepRecords, IEnumerable<AlcoholReturnItem> returnWitDepRecords)
        {
            this.turnoverWithDepRecords = turnoverWithDepRecords.ToList();
            this.incomeWithDepRecords = incomeWithDepRecords.ToList();
            AggregatedReturnRecords = returnWitDepRecords.ToList();

            // This reads the field assigned two lines above, so the per-department lists must be
            // stored before they are aggregated.
            incomeRecords = AggregateIncomeRecords(this.incomeWithDepRecords).ToList();
            turnoverRecords = AggregateTurnoverRecords(this.turnoverWithDepRecords).ToList();
            // This depends on AggregatedReturnRecords already holding the flattened returns.
            // Swapping it with the earlier assignment would aggregate the initial empty list.
            ReturnRecords = AggregateReturnRecords(AggregatedReturnRecords).ToList();
        }

        /// <summary>
        /// Агрегированный список приходов без учёта заведения.
        /// </summary>
        public IEnumerable<AlcoholIncomeItem> IncomeRecords => incomeRecords;

        /// <summary>
        /// Агрегированный список приходов с учётом заведения.
        /// </summary>
        public IEnumerable<AlcoholIncomeItem> AggregatedIncomeRecords => incomeWithDepRecords;


        /// <summary>
        /// Агрегированный список оборотов без учёта заведения.
        /// </summary>
        public IEnumerable<AlcoholTurnoverItem> TurnoverRecords => turnoverRecords;

        /// <summary>
        /// Агрегированный список оборотов с учётом заведения.
        /// </summary>
        public IEnumerable<AlcoholTurnoverItem> AggregatedTurnoverRecords => turnoverWithDepRecords;

        /// <summary>
        /// Агрегированный список оборотов с учётом заведения.
        /// Если прилетают не заведения, то собирает для головной.
        /// </summary>
        public IDictionary<Plugin.AlcoholDeclaration.DepartmentElement, IEnumerable<AlcoholTurnoverItem>> AggregatedTurnoverRecordsMap
        {
            // A new dictionary is built on each access, so callers should cache the result rather
            // than read it repeatedly.
            get
            {
                if (CompanySetup.IsRMS)
                {
                    return new Dictionary<Plugin.AlcoholDeclaration.DepartmentElement, IEnumerable<AlcoholTurnoverItem>> { { new Plugin.AlcoholDeclaration.DepartmentElement(requisites), AggregatedTurnoverRecords } };
                }
                // GroupBy and ContainsKey both rely on DepartmentElement's equality. Example:
                // records for departments A, A and B give key A with two records and key B with
                // one.
                var result = AggregatedTurnoverRecords.GroupBy(tr => new Plugin.AlcoholDeclaration.DepartmentElement(tr.Department)).ToDictionary(gr => gr.Key, gr => gr.Select(r => r));

                // Continuing the example, if the departments list holds A, B and C, then C is
                // added with an empty sequence. The income and return maps do not add such empty
                // entries.
                foreach (var missingDepartment in departments.Where(department => !result.ContainsKey(department)))
                {
                    result.Add(missingDepartment, Enumerable.Empty<AlcoholTurnoverItem>());
                }

                return result;
            }
        }

        /// <summary>
        /// Агрегированный список приходов с учётом заведения.
        /// Если прилетают не заведения, то собирает для головной.
        /// </summary>
        public IDictionary<Plugin.AlcoholDeclaration.DepartmentElement, IEnumerable<AlcoholIncomeItem>> AggregatedIncomeRecordsMap => CompanySetup.IsRMS ? new Dictionary<Plugin.AlcoholDeclaration.DepartmentElement, IEnumerable<AlcoholIncomeItem>> { { new Plugin.AlcoholDeclaration.DepartmentElement(requisites), AggregatedIncomeRecords } } :
                          AggregatedIncomeRecords.GroupBy(tr => new Plugin.AlcoholDeclaration.DepartmentElement(tr.Department)).ToDictionary(gr => gr.Key, gr => gr.Select(r => r));

        /// <summary>
        /// Агрегированный список возвратов с учётом заведения.
        /// Если прилетают не заведения, то собирает для головной.
        /// </summary>
        public IDictionary<Plugin.AlcoholDeclaration.DepartmentElement, IEnumerable<AlcoholReturnItem>> AggregatedReturnRecordsMap => CompanySetup.IsRMS ? new Dictionary<Plugin.AlcoholDeclaration.DepartmentElement, IEnumerable<AlcoholReturnItem>> { { new Plugin.AlcoholDeclaration.DepartmentElement(requisites), AggregatedReturnRecords } } :
                          AggregatedReturnRecords.GroupBy(ret => new Plugin.AlcoholDeclaration.DepartmentElement(ret.Department)).ToDictionary(gr => gr.Key, gr => gr.Select(r => r));

        /// <summary>
        /// Matches by Id with a linear scan instead of dictionary equality. When nothing matches,
        /// the default pair's null Value turns into an empty sequence. Each call rebuilds the whole
        /// map.
        /// </summary>
        public IEnumerable<AlcoholReturnItem> TryGetAggregatedReturnRecords(Plugin.AlcoholDeclaration.DepartmentElement key)
        {
            return AggregatedReturnRecordsMap.FirstOrDefault(kvp => kvp.Key.Id == key.Id).Value ?? Enumerable.Empty<AlcoholReturnItem>();
        }

        /// <summary>
        /// Same Id lookup as for returns. Under CompanySetup.IsRMS the only key is built from the
        /// requisites, so a match depends on that element's Id.
        /// </summary>
        public IEnumerable<AlcoholIncomeItem> TryGetAggregatedIncomeRecords(Plugin.AlcoholDeclaration.DepartmentElement key)
        {
            return AggregatedIncomeRecordsMap.FirstOrDefault(kvp => kvp.Key.Id == key.Id).Value ?? Enumerable.Empty<AlcoholIncomeItem>();
        }

        /// <summary>
        /// Merges records that share AlcoholClass and Producer. The anonymous key compares these by
        /// their own Equals. Example: two records of one class and producer with SoldAmount 3 and 5
        /// become one item with SoldAmount 8, and likewise for every other summed amount.
        /// </summary>
        private IEnumerable<AlcoholTurnoverItem> AggregateTurnoverRecords(IEnumerable<AlcoholTurnoverItem> records)
        {
            return records.GroupBy(tr => new { tr.AlcoholClass, tr.Producer }, (groupItem, items) =>
            {
                var innerRecords = items.ToList();
                // The merged item takes the department of the first record in its group, in input
                // order, even when the group spans several departments.
                return new AlcoholTurnoverItem(groupItem.AlcoholClass, groupItem.Producer, innerRecords.First().Department)
                {
                                InitialBalance = innerRecords.Sum(r => r.InitialBalance),
                                IncomeAmountFromProducer = innerRecords.Sum(r => r.IncomeAmountFromProducer),
                                IncomeAmountFromSupplier = innerRecords.Sum(r => r.IncomeAmountFromSupplier),
                                IncomeAmountImported = innerRecords.Sum(r => r.IncomeAmountImported),
                                InternalIncomeAmount = innerRecords.Sum(r => r.InternalIncomeAmount),
                                InternalOutcomeAmount = innerRecords.Sum(r => r.InternalOutcomeAmount),
                                OtherIncomeAmount = innerRecords.Sum(r => r.OtherIncomeAmount),
                                OtherOutcomeAmount = innerRecords.Sum(r => r.OtherOutcomeAmount),
                                ReturnedAmount = innerRecords.Sum(r => r.ReturnedAmount),
                                ReturnedToSupplierAmount = innerRecords.Sum(r => r.ReturnedToSupplierAmount),
                                SoldAmount = innerRecords.Sum(r => r.SoldAmount),
                                DepreciatedBalance = innerRecords.Sum(r => r.DepreciatedBalance)
                            };
            });
        }

        private IEnumerable<AlcoholIncomeItem> AggregateIncomeRecords(IEnumerable<AlcoholIncomeItem> records)
        {
            // Groups by a six-part value tuple: class, producer, supplier, date, transport invoice
            // number and customs declaration number. Records differing in any part stay separate,
            // and only Volume is summed.
            return records.GroupBy(tr => new RecordGroupingKey(tr.AlcoholClass, tr.Producer, tr.Supplier, tr.Date, tr.TransportInvoiceNumber, tr.CustomsDeclarationNumber), (groupItem, items) =>
            {
                var innerRecords = items.ToList();
                return new AlcoholIncomeItem(groupItem.Item1, groupItem.Item2, innerRecords.First().Department, groupItem.Item3, groupItem.Item4, groupItem.Item5, groupItem.Item6)
                {
                    Volume = innerRecords.Sum(r => r.Volume)
                };
            });
        }

        private IEnumerable<AlcoholReturnItem> AggregateReturnRecords(IEnumerable<AlcoholReturnItem> records)
        {
            return records.GroupBy(tr => new RecordGroupingKey(tr.AlcoholClass, tr.Producer, tr.Supplier, tr.Date, tr.TransportInvoiceNumber, tr.CustomsDeclarationNumber), (groupItem, items) =>
             {
                 var innerRecords = items.ToList();
                 // The return item constructor takes the date first, so the tuple items are passed
                 // in a different order than for income items.
                 return new AlcoholReturnItem(groupItem.Item4, groupItem.Item1, innerRecords.First().Department, groupItem.Item2, groupItem.Item3, groupItem.Item5, groupItem.Item6)
                 {
                     Volume = innerRecords.Sum(r => r.Volume)
                 };
             });
        }

        /// <summary>
        /// Filled once in the constructor; the reference itself is readonly.
        /// </summary>
        private readonly IList<Plugin.AlcoholDeclaration.DepartmentElement> departments = new List<Plugin.AlcoholDeclaration.DepartmentElement>();

        private AlcDecOrganizationRequisites requisites;
        /// <summary>
        /// The two "WithDep" lists hold the flattened per-department records. The next two hold the
        /// merged ones. Returns are kept in the public properties instead.
        /// </summary>
        private List<AlcoholTurnoverItem> turnoverWithDepRecords = new List<AlcoholTurnoverItem>();
        private List<AlcoholIncomeItem> incomeWithDepRecords = new List<AlcoholIncomeItem>();

        private List<AlcoholTurnoverItem> turnoverRecords = new List<AlcoholTurnoverItem>();
        private List<AlcoholIncomeItem> incomeRecords = new List<AlcoholIncomeItem>();

        public AlcDecOrganizationRequisites Requisites => requisites;
    }
}
