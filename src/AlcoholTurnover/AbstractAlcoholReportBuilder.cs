/*
 * Builds per-department alcohol declaration data for one alcohol type: it asks the alcohol service
 * for turnover, income and return transactions over a period, then groups them by department.
 * Turnover transactions for each department and alcohol class are replayed in date order against
 * per-producer FIFO balances. Credits with no known producer are deferred and drawn from whatever
 * producer balances remain. Each transaction's amount is then added to the matching turnover field
 * by transaction type. Subclasses supply the type and decide how invoices to or from
 * store-representing suppliers are counted. SetInitialBalance must run before Build for its
 * balances to be used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brarovo.Data;
using Brarovo.Framework.Common;
using Brarovo.Framework.Data;
using Brarovo.Common;
using Brarovo.Common.Extensions;
using System.Text;

namespace Brarovo.UI.AlcoholTurnover
{
  /// <summary>
  /// Subclasses provide Type and the two hooks for invoices whose supplier represents a store; all
  /// grouping, FIFO allocation and field routing live here.
  /// </summary>
  public abstract class AbstractAlcoholReportBuilder : IAlcoholReportBuilder
  {
    /// <summary>
    /// Ток=ты1, вин=ты2, шам=ты6
    /// </summary> 
    protected abstract AlcoholType Type { get; }

    /// <summary>
    /// Chooses, in UpdateFromInvoice, whether importer receipts count as imported (any version but
    /// Strong_v37) or as received from a supplier.
    /// </summary>
    protected readonly AlcoholDeclarationVersion version;

    /// <summary>
    /// Transaction types sent to the service for the income section of the report.
    /// </summary>
    private readonly ICollection<TransactionType> incomeTransactions = new List<TransactionType>
    {
      TransactionType.INVOICE, TransactionType.INCOMING_RETURNED_INVOICE, TransactionType.INCOMING_RETURNED_INVOICE_RETURN_GOOD
    };

    /// <summary>
    /// Transaction types sent for the turnover section. INCOMING_RETURNED_INVOICE_REVENUE has no
    /// branch in FillTurnoverItem, so it moves FIFO balances but changes no turnover field.
    /// </summary>
    private readonly ICollection<TransactionType> turnoverTransactions = new List<TransactionType>
    {
      TransactionType.INVOICE, TransactionType.SESSION_WRITEOFF, TransactionType.OUTGOING_INVOICE, TransactionType.RETURNED_INVOICE, TransactionType.INCOMING_RETURNED_INVOICE,
      TransactionType.INCOMING_RETURNED_INVOICE_RETURN_GOOD, TransactionType.INCOMING_RETURNED_INVOICE_REVENUE, TransactionType.RETURNED_INVOICE_COST_AFFECTED, TransactionType.SALES_RETURN_WRITEOFF, TransactionType.WRITEOFF, TransactionType.TRANSFORMATION,
      TransactionType.INVENTORY_CORRECTION, TransactionType.PRODUCTION, TransactionType.DISASSEMBLE
    };

    /// <summary>
    /// Transaction types sent for the returns-to-supplier section.
    /// </summary>
    private readonly ICollection<TransactionType> returnTransactions = new List<TransactionType>
    {
      TransactionType.RETURNED_INVOICE, TransactionType.RETURNED_INVOICE_COST_AFFECTED
    };

    /// <summary>
    /// Opening balances per department and alcohol class, then per producer; only positive values
    /// are used. When a group has none, balances from the report items are used instead.
    /// </summary>
    private Dictionary<AlcoholClassWithDepartmentGroupingSet, Dictionary<User, decimal>> depToBalanceMap = new Dictionary<AlcoholClassWithDepartmentGroupingSet, Dictionary<User, decimal>>();

    /// <summary>
    /// Working FIFO queue for the department and class being processed; entries are added in
    /// arrival order and consumed from the front. Shared across calls and cleared after each group.
    /// </summary>
    private readonly List<FifoItem> fifoItemsList = new List<FifoItem>();

    protected AbstractAlcoholReportBuilder(AlcoholDeclarationVersion version)
    {
      this.version = version;
    }

    /// <summary>
    /// Replaces the opening-balance map by reference. It must be called before Build to affect FIFO
    /// allocation.
    /// </summary>
    public void SetInitialBalance(Dictionary<AlcoholClassWithDepartmentGroupingSet, Dictionary<User, decimal>> balanceMap)
    {
      depToBalanceMap = balanceMap;
    }

    /// <summary>
    /// Returns a Dictionary keyed by department Id; it is empty when the service call fails or the
    /// income or turnover section is missing.
    /// </summary>
    public IDictionary Build(IAsyncCallHelper<AlcoholReport> callHelper, JurPersonEx jurPersonEx, DateInterval interval, bool isWriteOffToSales)
    {
      var report = BuildAlcoholReport(callHelper, jurPersonEx.Stores, interval);
      if (report == null || report.IncomeReport == null || report.TurnoverReport == null)
      {
        return new Dictionary<Guid, AlcoholDeclarationModel>();
      }
      var turnoverReport = report.TurnoverReport;
      // Runs the turnover report through WriteOffToSalesMigrator before grouping, so grouping sees
      // the migrated items.
      if (isWriteOffToSales)
      {
        var migrator = new WriteOffToSalesMigrator();
        turnoverReport = migrator.Apply(turnoverReport);
      }
      var departmentsByTurnoverItems = GroupByDepartmentTurnoverItems(jurPersonEx.Filter(turnoverReport.Items), jurPersonEx);
      var departmentsByIncomeItems = GroupByDepartmentIncomeItems(jurPersonEx.Filter(report.IncomeReport.Items), jurPersonEx);
      var departmentsByReturnItems = GroupByDepartmentReturnItems(jurPersonEx.Filter(report.ReturnReport.Items), jurPersonEx);

      var result = new Dictionary<Guid, AlcoholDeclarationModel>();
      // Departments come from the turnover and income groupings; return items are attached only to
      // departments found there, with empty lists filling any side that is absent.
      var allDepartments = departmentsByTurnoverItems.Keys.Union(departmentsByIncomeItems.Keys);
      foreach (var department in allDepartments)
      {
        result.Add(department.Id, new AlcoholDeclarationModel(
          departmentsByTurnoverItems.GetOrDefault(department, new List<AlcoholTurnoverItem>()),
          departmentsByIncomeItems.GetOrDefault(department, new List<AlcoholIncomeItem>()),
          departmentsByReturnItems.GetOrDefault(department, new List<AlcoholReturnItem>())));
      }
      return result;
    }

    /// <summary>
    /// Sends both interval ends, the three transaction lists, the stores and a one-element set
    /// holding this builder's Type in one service request.
    /// </summary>
    private AlcoholReport BuildAlcoholReport(IAsyncCallHelper<AlcoholReport> callHelper, List<Store> stores, DateInterval interval)
    {
      var call = ServiceClientFactory.AlcoholService.BuildAlcoholReport(
        new DateInfo(interval.From.GetValueOrFakeDefault()),
        new DateInfo(interval.To.GetValueOrFakeDefault()),
        turnoverTransactions, incomeTransactions, returnTransactions, stores, new HashSet<AlcoholType> { Type });

      // A false result from the helper yields null, which Build turns into an empty result.
      if (!callHelper.Call(call, true))
      {
        return null;
      }

      return callHelper.Value;
    }

    /// <summary>
    /// Groups turnover items by department and alcohol class and runs the FIFO replay once per
    /// group, appending the results to that department's list.
    /// </summary>
    private Dictionary<DepartmentEntityEx, List<AlcoholTurnoverItem>> GroupByDepartmentTurnoverItems(IList<AlcoholTurnoverReportItem> items, JurPersonEx jurPersonEx)
    {
      var departmentTurnoverItems = new Dictionary<DepartmentEntityEx, List<AlcoholTurnoverItem>>();
      // Flattens each group's transactions and sorts them by date, then by credit amount. On the
      // same date a debit with zero credit sorts before any credit, so stock is booked before it
      // is drawn.
      var products = items.GroupBy(i => new ProductWithDepartmentGroupingSet(jurPersonEx.GetDepartment(i.Store.Id), i.Product == null ? null : i.Product.AlcoholClass)).ToDictionary(g => g.Key, g => g.SelectMany(ti => ti.TransactionInfoItems.ToList()).OrderBy(i => i.Date.GetValueOrFakeDefault()).ThenBy(i => i.CreditAmount.GetValueOrFakeDefault()));
      foreach (var product in products)
      {
        var balanceByProducer = new Dictionary<User, decimal>();

        var alcoholClassWithDepartment = product.Key.GetAlcoholClassWithDepartmentGroupingSet();
        if (depToBalanceMap.ContainsKey(alcoholClassWithDepartment))
        {
          // Keeps only positive opening balances. If every stored value is zero or negative, the
          // empty result makes the report-based balances below apply.
          balanceByProducer = depToBalanceMap[alcoholClassWithDepartment].Where(kvp => kvp.Value > 0).ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        var alcoholClass = product.Key.AlcoholClass;
        var department = product.Key.DepartmentEntity;
        // Report-based fallback: sums InitialBalance per producer over items of the same class and
        // department, skipping items with no producer or a zero balance.
        var initialBalance = items.Where(item => item.Producer != null && item.InitialBalance != decimal.Zero && object.Equals(item.Product == null ? null : item.Product.AlcoholClass, alcoholClass) && jurPersonEx.GetDepartment(item.Store.Id) == department).GroupBy(item => item.Producer).ToDictionary(pair => pair.Key, pair => pair.ToList().Select(ti => ti.InitialBalance).Sum());
        var turnoverBalance = balanceByProducer.Any() ? balanceByProducer : initialBalance;

        var turnovers = departmentTurnoverItems.GetOrAdd(department, value => new List<AlcoholTurnoverItem>());
        turnovers.AddRange(CreateFifoTurnoverItems(turnoverBalance, alcoholClass, department, product.Value.ToList()));
        // Empties the shared FIFO queue so the next department and class starts with no leftover
        // entries.
        fifoItemsList.Clear();
      }
      return departmentTurnoverItems;
    }

    /// <summary>
    /// Builds one income item per distinct combination of class, producer, supplier, date,
    /// transport invoice number, customs declaration number and department. Volume is the sum of
    /// debits that remain after supplier filtering.
    /// </summary>
    private Dictionary<DepartmentEntityEx, List<AlcoholIncomeItem>> GroupByDepartmentIncomeItems(IEnumerable<AlcoholIncomeReportItem> items, JurPersonEx jurPersonEx)
    {
      // Copies each report item but keeps only transactions whose supplier is non-null and does
      // not represent a store. Groups left with no transactions are dropped.
      return items.GroupBy(i => new { i.AlcoholClass, i.Producer, i.Supplier, Date = i.Date.GetValueOrFakeDefault(), i.TransportInvoiceNumber, i.CustomsDeclarationNumber, DepartmentEntity = jurPersonEx.GetDepartment(i.Store.Id) })
        .ToDictionary(gr => gr.Key, gr => gr.ToList().Select(ti => new AlcoholIncomeReportItem(ti.AlcoholClass, ti.Producer, ti.Supplier, ti.Date.GetValueOrFakeDefault(), ti.TransportInvoiceNumber, ti.CustomsDeclarationNumber, ti.Store) {
          TransactionInfoItems = ti.TransactionInfoItems.Where(tii => IsCorrectIncomeTransaction(gr.Key.DepartmentEntity, tii.Supplier)).ToList()
        })).Where(d => d.Value.Any(i => i.TransactionInfoItems.Any()))
        .Select(gr => CreateIncomeItem(gr.Value.ToList(), jurPersonEx)).GroupBy(i => i.Department).ToDictionary(k => k.Key, v => v.ToList());
    }

    /// <summary>
    /// Same pattern as the income grouping, but keyed by return date and without the document
    /// numbers. Each item's numbers therefore come from the first report item in the group.
    /// </summary>
    private Dictionary<DepartmentEntityEx, List<AlcoholReturnItem>> GroupByDepartmentReturnItems(IEnumerable<AlcoholReturnReportItem> items, JurPersonEx jurPersonEx)
    {
      var returns = items.GroupBy(i => new { i.AlcoholClass, i.Producer, i.Supplier, i.ReturnDate, DepartmentEntity = jurPersonEx.GetDepartment(i.Store.Id) })
        .ToDictionary(gr => gr.Key, gr => gr.ToList().Select(ti => new AlcoholReturnReportItem(ti.AlcoholClass, ti.Producer, ti.Supplier, ti.ReturnDate, ti.TransportInvoiceNumber, ti.CustomsDeclarationNumber, ti.Store) {
          TransactionInfoItems = ti.TransactionInfoItems.Where(tii => IsCorrectIncomeTransaction(gr.Key.DepartmentEntity, tii.Supplier)).ToList()
        })).Where(d => d.Value.Any(i => i.TransactionInfoItems.Any()))
        .Select(gr => CreateReturnItem(gr.Value.ToList(), jurPersonEx)).ToLookup(i => i.Department);
      return returns.ToDictionary(k => k.Key, v => v.ToList());
    }

    /// <summary>
    /// Descriptive fields come from the first report item; Volume sums the debit amounts of all
    /// kept transactions, treating null as zero.
    /// </summary>
    private AlcoholIncomeItem CreateIncomeItem(IList<AlcoholIncomeReportItem> reportItems, JurPersonEx jurPersonEx)
    {
      var reportItem = reportItems.First();

      return new AlcoholIncomeItem(reportItem.AlcoholClass, reportItem.Producer, jurPersonEx.GetDepartment(reportItem.Store.Id),
        reportItem.Supplier, reportItem.Date, reportItem.TransportInvoiceNumber, reportItem.CustomsDeclarationNumber) {
        Volume = reportItems.SelectMany(ri => ri.TransactionInfoItems).Sum(i => i.DebitAmount.GetValueOrDefault())
      };
    }

    /// <summary>
    /// Descriptive fields come from the first report item; Volume sums credit amounts, since
    /// returns leave stock.
    /// </summary>
    private AlcoholReturnItem CreateReturnItem(IList<AlcoholReturnReportItem> reportItems, JurPersonEx jurPersonEx)
    {
      var reportItem = reportItems.First();

      return new AlcoholReturnItem(reportItem.ReturnDate, reportItem.AlcoholClass, jurPersonEx.GetDepartment(reportItem.Store.Id),
        reportItem.Producer, reportItem.Supplier, reportItem.TransportInvoiceNumber, reportItem.CustomsDeclarationNumber) {
        Volume = reportItems.SelectMany(ri => ri.TransactionInfoItems).Sum(i => i.CreditAmount.GetValueOrDefault()),
      };
    }

    /// <summary>
    /// Seeds turnover items and FIFO entries from opening balances. Producers that appear in the
    /// transactions come first, in order of first appearance. Producers with a balance but no
    /// transactions follow, largest balance first.
    /// </summary>
    private List<AlcoholTurnoverItem> GetTurnoversByInitialBalance(IDictionary<User, decimal> initialBalances, AlcoholClass alcoholClass, DepartmentEntityEx department, IEnumerable<AlcoholTransactionInfoItem> transactionsInfo)
    {
      var turnovers = new List<AlcoholTurnoverItem>();
      // Distinct non-null producers in the order they first occur in the date-sorted transactions;
      // GroupBy keeps first-occurrence order.
      var transactionProducers = transactionsInfo.GroupBy(transaction => transaction.Producer).Select(group => group.Key).Where(producer => producer != null).ToArray();

      // A producer seen in transactions but absent from initialBalances gets no item here; one is
      // created when its first transaction is processed.
      foreach (var producer in transactionProducers)
      {
        decimal value;
        if (initialBalances.TryGetValue(producer, out value))
        {
          var turnover = new AlcoholTurnoverItem(alcoholClass, producer, department) {
            InitialBalance = value
          };

          turnovers.Add(turnover);
          fifoItemsList.Add(new FifoItem(producer, value));
        }
      }

      // Example: idle balances A=3 and B=7 are queued B then A, so deferred credits draw from B
      // first.
      foreach (var balance in initialBalances.Where(balance => balance.Key.NotIn(transactionProducers)).ToDictionary(key => key.Key, value => value.Value).OrderByDescending(kvp => kvp.Value).ThenBy(kvp => kvp.Key))
      {
        turnovers.Add(new AlcoholTurnoverItem(alcoholClass, balance.Key, department) {
          InitialBalance = balance.Value
        });
        fifoItemsList.Add(new FifoItem(balance.Key, balance.Value));
      }

      return turnovers;
    }

    /// <summary>
    /// Replays one group's transactions in order. Debits queue FIFO entries, and credits with a
    /// known producer consume that producer's entries. Credits needing a producer choice are
    /// handled after the loop, against the balances left at that point.
    /// </summary>
    private List<AlcoholTurnoverItem> CreateFifoTurnoverItems(Dictionary<User, decimal> initialBalances, AlcoholClass alcoholClass, DepartmentEntityEx department, IList<AlcoholTransactionInfoItem> transactionsInfo)
    {
      var turnoverItems = GetTurnoversByInitialBalance(initialBalances, alcoholClass, department, transactionsInfo);

      var creditTransactionsWithoutProducer = new List<AlcoholTransactionInfoItem>();
      foreach (var infoItem in transactionsInfo)
      {
        // Transactions with both amounts zero change nothing and are skipped.
        if (infoItem.CreditAmount.GetValueOrFakeDefault() == decimal.Zero &&
          infoItem.DebitAmount.GetValueOrFakeDefault() == decimal.Zero)
        {
          continue;
        }
        // A credit with no producer, whose product lists zero, several or a null set of producers,
        // cannot be assigned yet and is deferred.
        if (infoItem.Producer == null
          && infoItem.CreditAmount.GetValueOrFakeDefault() > decimal.Zero
          && (infoItem.Product.Producers == null || !infoItem.Product.Producers.Any() || infoItem.Product.Producers.Count > 1))
        {
          creditTransactionsWithoutProducer.Add(infoItem);
          continue;
        }
        // A producerless debit is booked to a single shared item with a null producer and queued
        // as a null-producer FIFO entry.
        if (infoItem.Producer == null && infoItem.DebitAmount.GetValueOrFakeDefault() > decimal.Zero)
        {
          // Случай, когда в накладной указан тип "Приход. Остатки с АП", когда стоит в первой накладной и не было ручного изменения угб.
          var turnover = turnoverItems.FirstOrDefault(item => item.Producer == null);
          if (turnover == null)
          {
            turnover = new AlcoholTurnoverItem(alcoholClass, null, department);
            turnoverItems.Add(turnover);
          }
          turnover.UpdatePropertiesBy(FillTurnoverItem(turnover, infoItem));

          fifoItemsList.Add(new FifoItem(null, infoItem.DebitAmount.GetValueOrFakeDefault()));
        }
        else
        {
          // Reached for producerless credits only when the product has exactly one producer, so
          // Single succeeds.
          var defaultProducer = infoItem.Producer ?? infoItem.Product.Producers.Single();
          var turnover = turnoverItems.FirstOrDefault(item => object.Equals(item.Producer, defaultProducer));

          if (turnover == null)
          {
            turnover = new AlcoholTurnoverItem(alcoholClass, defaultProducer, department);
            turnoverItems.Add(turnover);
          }
          turnover.UpdatePropertiesBy(FillTurnoverItem(turnover, infoItem));

          // Debits join the back of the queue; credits consume only this producer's entries,
          // oldest first.
          if (infoItem.DebitAmount.GetValueOrFakeDefault() > decimal.Zero)
          {
            fifoItemsList.Add(new FifoItem(defaultProducer, infoItem.DebitAmount.GetValueOrFakeDefault()));
          }
          else
          {
            var creditAmount = infoItem.CreditAmount.GetValueOrFakeDefault();
            while (creditAmount > decimal.Zero)
            {
              // Example: A has entries 10 then 5 and a credit of 12 arrives. The first entry gives
              // 10-12=-2, so it is removed and 2 remains; the second becomes 5-2=3.
              var fifoItem = fifoItemsList.FirstOrDefault(item => object.Equals(item.Producer, defaultProducer));
              if (fifoItem == null)
              {
                // No stock left for this producer: a negative entry records the shortfall. Later
                // debits queue behind it rather than offsetting it.
                fifoItemsList.Add(new FifoItem(defaultProducer, -creditAmount));
                break;
              }

              var change = fifoItem.Sum - creditAmount;
              if (change > decimal.Zero)
              {
                fifoItem.Sum = change;
                break;
              }

              // A change of exactly zero also removes the entry and ends the loop, because
              // creditAmount becomes zero.
              fifoItemsList.Remove(fifoItem);
              creditAmount = Math.Abs(change);
            }
          }
        }
      }

      // Deferred credits are split across the first positive FIFO entries belonging to any of the
      // product's producers. Each part is booked to that producer's turnover item.
      foreach (var infoItem in creditTransactionsWithoutProducer)
      {
        var creditAmount = infoItem.CreditAmount.GetValueOrFakeDefault();

        while (creditAmount > decimal.Zero)
        {
          // With a null producer set, no entry can match, and the whole credit falls to the
          // null-producer item.
          var fifoItem = infoItem.Product.Producers == null ? null : fifoItemsList.FirstOrDefault(item => item.Sum > decimal.Zero && infoItem.Product.Producers.Contains(item.Producer));

          // Whatever credit cannot be covered is booked, as a synthetic credit for the remaining
          // amount, to the null-producer item.
          if (fifoItem == null)
          {
            var turnover = turnoverItems.FirstOrDefault(item => item.Producer == null);
            if (turnover == null)
            {
              turnover = new AlcoholTurnoverItem(alcoholClass, null, department);
              turnoverItems.Add(turnover);
            }
            turnover.UpdatePropertiesBy(FillTurnoverItem(turnover, CreateCreditTransactionInfoItem(infoItem, creditAmount)));
            break;
          }

          // Every positive FIFO entry was queued together with a turnover item for the same
          // producer, so First finds one.
          var item = turnoverItems.First(i => object.Equals(i.Producer, fifoItem.Producer));
          var change = fifoItem.Sum - creditAmount;
          // Takes the smaller of the credit and the entry's sum. Example: credit 8, entries A=5
          // and B=10: A takes 5 and is removed; B takes 3 and keeps 7.
          var creditSum = change > decimal.Zero ? creditAmount : fifoItem.Sum;

          item.UpdatePropertiesBy(FillTurnoverItem(item, CreateCreditTransactionInfoItem(infoItem, creditSum)));

          if (change > decimal.Zero)
          {
            fifoItem.Sum = change;
            break;
          }

          fifoItemsList.Remove(fifoItem);
          creditAmount = Math.Abs(change);
        }
      }

      return turnoverItems;
    }

    /// <summary>
    /// Builds a credit-only copy (null debit) for a partial amount, keeping the product, supplier,
    /// type, producer and date so FillTurnoverItem routes it as before.
    /// </summary>
    private AlcoholTransactionInfoItem CreateCreditTransactionInfoItem(AlcoholTransactionInfoItem infoItem, decimal creditAmount)
    {
      return new AlcoholTransactionInfoItem(null, creditAmount, infoItem.Product, infoItem.Supplier, infoItem.TransactionType, infoItem.Producer,
        infoItem.Date.GetValueOrFakeDefault());
    }

    /// <summary>
    /// Maps a transaction type to the turnover field it changes and returns an updated clone;
    /// callers copy it back with UpdatePropertiesBy.
    /// </summary>
    private BaseAlcoholTurnoverItem FillTurnoverItem(AlcoholTurnoverItem turnoverItem, AlcoholTransactionInfoItem infoItem)
    {
      if (infoItem.TransactionType == TransactionType.INVOICE)
      {
        return UpdateFromInvoice(turnoverItem, infoItem);
      }
      if (infoItem.TransactionType == TransactionType.INCOMING_RETURNED_INVOICE || infoItem.TransactionType == TransactionType.INCOMING_RETURNED_INVOICE_RETURN_GOOD)
      {
        // Приход по возвратной накладной, Снятие возвратной накладной.
        return UpdateFromIncomingReturnedInvoice(turnoverItem, infoItem);
      }
      if (infoItem.TransactionType == TransactionType.SESSION_WRITEOFF || infoItem.TransactionType == TransactionType.OUTGOING_INVOICE)
      {
        return UpdateFromSessionWriteoffOutgoingInvoice(turnoverItem, infoItem);
      }
      if (infoItem.TransactionType == TransactionType.RETURNED_INVOICE || infoItem.TransactionType == TransactionType.RETURNED_INVOICE_COST_AFFECTED)
      {
        return UpdateFromReturnedInvoice(turnoverItem, infoItem);
      }
      if (infoItem.TransactionType == TransactionType.SALES_RETURN_WRITEOFF)
      {
        return UpdateFromSalesReturnWriteoff(turnoverItem, infoItem);
      }
      if (infoItem.TransactionType == TransactionType.WRITEOFF)
      {
        return UpdateFroWriteoff(turnoverItem, infoItem);
      }
      if (infoItem.TransactionType == TransactionType.TRANSFORMATION)
      {
        return UpdateFromTransformation(turnoverItem, infoItem);
      }
      if (infoItem.TransactionType == TransactionType.INVENTORY_CORRECTION)
      {
        return UpdateFromInventoryCorrection(turnoverItem, infoItem);
      }
      if (infoItem.TransactionType == TransactionType.PRODUCTION)
      {
        return UpdateFromProduction(turnoverItem, infoItem);
      }
      if (infoItem.TransactionType == TransactionType.DISASSEMBLE)
      {
        return UpdateFromDisassemble(turnoverItem, infoItem);
      }
      // Any other type returns an unchanged clone.
      return turnoverItem.Clone();
    }

    /// <summary>
    /// The department argument does not affect the result; only the supplier is checked.
    /// </summary>
    private bool IsCorrectIncomeTransaction(DepartmentEntityEx departmentEntity, User supplier)
    {
      return supplier != null && !supplier.RepresentsStore;
    }

    /// <summary>
    /// Routes an invoice debit by supplier type: producer, importer or supplier. A supplier that
    /// represents a store goes to the subclass hook.
    /// </summary>
    private BaseAlcoholTurnoverItem UpdateFromInvoice(BaseAlcoholTurnoverItem item, AlcoholTransactionInfoItem infoItem)
    {
      var result = item.Clone();
      var supplierType = infoItem.Supplier?.SupplierType;
      // A non-store supplier with no type set is treated as a plain supplier.
      if (supplierType == null && infoItem.Supplier != null && !infoItem.Supplier.RepresentsStore)
      {
        supplierType = SupplierType.SUPPLIER;
      }
      // With no resolvable supplier type, stops the build with a diagnostic message listing the
      // transaction's fields.
      if (supplierType == null)
      {
        var sb = new StringBuilder();
        sb.AppendLine("Неизвестный тип поставщика для проводки:");
        sb.AppendLine($"Тип проводки = {infoItem.TransactionType}");
        sb.AppendLine($"Дата = {infoItem.Date}");
        sb.AppendLine($"Продукт = {infoItem.Product}");
        sb.AppendLine($"Производитель = {infoItem.Producer}");
        sb.AppendLine($"Приход, дал.= {infoItem.DebitAmount}");
        sb.AppendLine($"Поставщик = {infoItem.Supplier}");

        sb.AppendLine();
        sb.AppendLine("Убедитесь, что поставщик, указанный в документе, все ещё является поставщиком.");
        throw new BrarovoException(sb.ToString());
      }
      if (infoItem.Supplier == null)
      {
        return result;
      }
      // Other supplier types leave the clone unchanged.
      if (supplierType == SupplierType.PRODUCER)
      {
        result.IncomeAmountFromProducer += infoItem.DebitAmount.GetValueOrFakeDefault();
      }     
      else if (supplierType == SupplierType.IMPORTER)
      {
        // Strong_v37 reports importer receipts as received from a supplier instead of as imported.
        if (version != AlcoholDeclarationVersion.Strong_v37)
        {
          result.IncomeAmountImported += infoItem.DebitAmount.GetValueOrFakeDefault();
        }
        else
        {
          result.IncomeAmountFromSupplier += infoItem.DebitAmount.GetValueOrFakeDefault();
        }
      }
      else if (supplierType == SupplierType.SUPPLIER)
      {
        // Reached only when the type is SUPPLIER.
        if (infoItem.Supplier.RepresentsStore)
        {
          result = UpdateFromInvoiceByInternalSupplierAmount(result, infoItem.DebitAmount.GetValueOrFakeDefault());
        }
        else
        {
          result.IncomeAmountFromSupplier += infoItem.DebitAmount.GetValueOrFakeDefault();
        }
      }

      return result;
    }

    /// <summary>
    /// Subclass decides which field takes a receipt from a store-representing supplier.
    /// </summary>
    protected abstract BaseAlcoholTurnoverItem UpdateFromInvoiceByInternalSupplierAmount(BaseAlcoholTurnoverItem item, decimal amount);

    /// <summary>
    /// Incoming returns add their debit to ReturnedAmount, treating null as zero.
    /// </summary>
    private BaseAlcoholTurnoverItem UpdateFromIncomingReturnedInvoice(BaseAlcoholTurnoverItem item, AlcoholTransactionInfoItem infoItem)
    {
      var result = item.Clone();
      result.ReturnedAmount += infoItem.DebitAmount.GetValueOrDefault();
      return result;
    }

    /// <summary>
    /// Session write-offs and outgoing invoices count as sales, unless the supplier represents a
    /// store, in which case the subclass hook decides.
    /// </summary>
    private BaseAlcoholTurnoverItem UpdateFromSessionWriteoffOutgoingInvoice(BaseAlcoholTurnoverItem item, AlcoholTransactionInfoItem infoItem)
    {
      var result = item.Clone();
      if (infoItem.Supplier != null && infoItem.Supplier.RepresentsStore)
      {
        return UpdateFromOutgoingInvoiceByInternalSupplierAmount(result, infoItem.CreditAmount.GetValueOrFakeDefault());
      }
      else
      {
        result.SoldAmount += infoItem.CreditAmount.GetValueOrFakeDefault();
      }
      return result;
    }

    /// <summary>
    /// Subclass decides which field takes an outgoing amount to a store-representing supplier.
    /// </summary>
    protected abstract BaseAlcoholTurnoverItem UpdateFromOutgoingInvoiceByInternalSupplierAmount(BaseAlcoholTurnoverItem item, decimal amount);

    /// <summary>
    /// Returns to the supplier add the credit to ReturnedToSupplierAmount.
    /// </summary>
    private BaseAlcoholTurnoverItem UpdateFromReturnedInvoice(BaseAlcoholTurnoverItem item, AlcoholTransactionInfoItem infoItem)
    {
      var result = item.Clone();
      result.ReturnedToSupplierAmount +=  infoItem.CreditAmount.GetValueOrFakeDefault();
      return result;
    }
    
    /// <summary>
    /// Sales-return write-offs add their debit to ReturnedAmount.
    /// </summary>
    private BaseAlcoholTurnoverItem UpdateFromSalesReturnWriteoff(BaseAlcoholTurnoverItem item, AlcoholTransactionInfoItem infoItem)
    {
      var result = item.Clone();
      result.ReturnedAmount += infoItem.DebitAmount.GetValueOrFakeDefault();
      return result;
    }

    /// <summary>
    /// Plain write-offs add their credit to OtherOutcomeAmount.
    /// </summary>
    private BaseAlcoholTurnoverItem UpdateFroWriteoff(BaseAlcoholTurnoverItem item, AlcoholTransactionInfoItem infoItem)
    {
      var result = item.Clone();
      result.OtherOutcomeAmount += infoItem.CreditAmount.GetValueOrFakeDefault();
      return result;
    }

    /// <summary>
    /// A transformation debit counts as other income; otherwise its credit counts as sold.
    /// </summary>
    private BaseAlcoholTurnoverItem UpdateFromTransformation(BaseAlcoholTurnoverItem item, AlcoholTransactionInfoItem infoItem)
    {
      var result = item.Clone();
      if (infoItem.DebitAmount.GetValueOrFakeDefault() > decimal.Zero)
      {
        result.OtherIncomeAmount += infoItem.DebitAmount.GetValueOrFakeDefault();
      }
      else
      {
        result.SoldAmount += infoItem.CreditAmount.GetValueOrFakeDefault();
      }
      return result;
    }

    /// <summary>
    /// An inventory correction debit counts as other income; otherwise its credit counts as other
    /// outcome.
    /// </summary>
    private BaseAlcoholTurnoverItem UpdateFromInventoryCorrection(BaseAlcoholTurnoverItem item, AlcoholTransactionInfoItem infoItem)
    {
      var result = item.Clone();
      if (infoItem.DebitAmount.GetValueOrFakeDefault() > decimal.Zero)
      {
        result.OtherIncomeAmount += infoItem.DebitAmount.GetValueOrFakeDefault();
      }
      else
      {
        result.OtherOutcomeAmount += infoItem.CreditAmount.GetValueOrFakeDefault();
      }
      return result;
    }

    /// <summary>
    /// Production adds only positive credits to OtherOutcomeAmount; debits are ignored.
    /// </summary>
    private BaseAlcoholTurnoverItem UpdateFromProduction(BaseAlcoholTurnoverItem item, AlcoholTransactionInfoItem infoItem)
    {
      var result = item.Clone();
      if (infoItem.CreditAmount.GetValueOrFakeDefault() > decimal.Zero)
      {
        result.OtherOutcomeAmount += infoItem.CreditAmount.GetValueOrFakeDefault();
      }
      return result;
    }

    /// <summary>
    /// Disassembly adds only positive debits to OtherIncomeAmount; credits are ignored.
    /// </summary>
    private BaseAlcoholTurnoverItem UpdateFromDisassemble(BaseAlcoholTurnoverItem item, AlcoholTransactionInfoItem infoItem)
    {
      var result = item.Clone();
      if (infoItem.DebitAmount.GetValueOrFakeDefault() > decimal.Zero)
      {
        result.OtherIncomeAmount += infoItem.DebitAmount.GetValueOrFakeDefault();
      }
      return result;
    }

    /// <summary>
    /// One queued quantity of stock from a producer, which may be null for producerless receipts.
    /// </summary>
    private class FifoItem
    {
      public FifoItem(User producer, decimal sum)
      {
        this.producer = producer;
        this.sum = sum;
      }

      private User producer;

      /// <summary>
      /// Remaining quantity. It is reduced as credits consume it and is negative when credits
      /// exceeded the producer's known stock.
      /// </summary>
      private decimal sum;

      public User Producer
      {
        get
        {
          return producer;
        }
      }

      public decimal Sum
      {
        get
        {
          return sum;
        }
        set
        {
          sum = value;
        }
      }
    }
  }
}
