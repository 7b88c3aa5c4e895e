/*
 * Builds the XML of the strong-alcohol declaration in one of two layouts: v37 when the version is
 * Strong_v37, and v11 otherwise. CreateDeclarationDocument loads the matching template and stamps
 * today's date. It then writes the reporting form, the dictionaries of producers and suppliers,
 * the organization block, and one turnover-volume element per entry of
 * AggregatedTurnoverRecordsMap. Each department element nests alcohol classes, then producers
 * within each class, then suppliers with their income and return rows, followed by the movement
 * rows. Income and return records pass through the same supplier filters for the dictionaries and
 * for the departments, and IsNewVersion chooses element names, attributes and amount columns
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Brarovo.Data;
using Brarovo.Plugin.AlcoholDeclaration;

namespace Brarovo.UI.AlcoholTurnover
{
    public class StrongAlcoholDeclarationCreator : AlcoholDeclarationCreatorBase
    {
        private const string V11TemplateFileName = "11.4.31.xml";
        private const string V37TemplateFileName = "37.4.4.xml";

        /// <summary>
        /// The version is fixed at construction. It chooses the template and the layout of every
        /// element written.
        /// </summary>
        private readonly AlcoholDeclarationVersion version;

        public StrongAlcoholDeclarationCreator(AlcoholDeclarationVersion version)
        {
            this.version = version;
        }

        public override AlcoholDeclarationControl CreateControl(DepartmentEntityEx entity)
        {
            return new StrongDeclarationControl(entity, version);
        }

        public override AlcoholDeclarationVersion Version => version;

        protected override Reports.AlcoholDeclarationPrintReport StiReport => new Reports.StrongAlcoholDeclarationPrintReport();

        public override AlcoholType AlcoholType => AlcoholType.STRONG;

        public override IAlcoholReportBuilder EditorReportBuilder => new StrongAlcoholReportBuilder(version);

        /// <summary>
        /// Only Strong_v37 counts as the new layout, so any other value, Strong_v11 included, is
        /// written in the v11 layout.
        /// </summary>
        private bool IsNewVersion => version == AlcoholDeclarationVersion.Strong_v37;

        public override XmlDocument CreateDeclarationDocument(AlcoholDeclarationAggregationModel model, YearQuarter reportYearQuarter, int reportYear, bool corrective, int correctionNumber)
        {
            var xmlDocument = LoadXmlTemplate(IsNewVersion ? V37TemplateFileName : V11TemplateFileName);

            // ДатаДок is always the day the document is built, formatted as dd.MM.yyyy, not a date
            // of the reporting period.
            xmlDocument.DocumentElement.SetElementAttribute("ДатаДок", DateTime.Today.ToString("dd.MM.yyyy"));

            SetElementReportingForm(xmlDocument, reportYearQuarter, reportYear, corrective, correctionNumber);
            // The dictionaries are built from the records of all departments together, with
            // turnover records made distinct. Income and return records go through the same
            // filters the department sections use below.
            SetElementDictionaries(xmlDocument.DocumentElement.SelectSingleNode("Справочники") as XmlElement,
                model.AggregatedTurnoverRecords.Distinct().ToList(), GetSupplierIncomeItems(model.AggregatedIncomeRecords).ToList(),
                GetSupplierReturnItems(model.AggregatedReturnRecords).ToList());

            // Inside Документ, the organization block is written first, followed by one element
            // per department in the map's order.
            var documentElement = xmlDocument.DocumentElement.FindOrCreateElement("Документ");
            CreateElementOrganization(documentElement, model.Requisites);
            foreach (var turnoverEntry in model.AggregatedTurnoverRecordsMap)
            {
                // Income and return records for each department are looked up by the department
                // key and filtered the same way as for the dictionaries.
                CreateElementTurnoverAmount(documentElement, turnoverEntry.Key, turnoverEntry.Value.ToList(),
                    GetSupplierIncomeItems(model.TryGetAggregatedIncomeRecords(turnoverEntry.Key)).ToList(),
                    GetSupplierReturnItems(model.TryGetAggregatedReturnRecords(turnoverEntry.Key)).ToList(),
                    model.Requisites);
            }

            return xmlDocument;
        }

        /// <summary>
        /// Приходы, которые форма показывает по поставщикам
        /// </summary>
        private static IEnumerable<AlcoholIncomeItem> GetSupplierIncomeItems(IEnumerable<AlcoholIncomeItem> items)
        {
            // An income record with no alcohol class, producer or supplier is left out of both the
            // dictionaries and the department sections.
            return items.Where(item => item.AlcoholClass != null && item.Producer != null && item.Supplier != null);
        }

        /// <summary>
        /// Возвраты поставщикам: в форме 11 их нет
        /// </summary>
        private IEnumerable<AlcoholReturnItem> GetSupplierReturnItems(IEnumerable<AlcoholReturnItem> items)
        {
            // Because IsNewVersion is checked inside the predicate, v11 always gets an empty
            // sequence. In that layout no return rows are written, and no producer or supplier is
            // listed only because of returns.
            return items.Where(item => IsNewVersion && item.AlcoholClass != null && item.Producer != null && item.Supplier != null);
        }

        private void SetElementReportingForm(XmlDocument xmlDocument, YearQuarter yearQuarter, int year, bool corrective, int correctionNumber)
        {
            var reportingFormElement = xmlDocument.DocumentElement.FindOrCreateElement("ФормаОтч");
            reportingFormElement.SetElementAttribute("ПризПериодОтч", yearQuarter.XmlExportCode);
            reportingFormElement.SetElementAttribute("ГодПериодОтч", year.ToString());

            // Exactly one child is added: Первичная for a primary declaration, or Корректирующая
            // with its correction number.
            if (!corrective)
            {
                reportingFormElement.CreateElement("Первичная");
            }
            else
            {
                reportingFormElement.CreateElement("Корректирующая").SetElementAttribute("НомерКорр", correctionNumber.ToString());
            }
        }

        private void SetElementDictionaries(XmlElement dictionaryElement, List<AlcoholTurnoverItem> turnoverItems,
            List<AlcoholIncomeItem> incomeItems, List<AlcoholReturnItem> returnItems)
        {
            // Union merges equal producers, so a producer found in several sources gets a single
            // dictionary element. Nulls are dropped because turnover records are not filtered for
            // a producer.
            var producers = turnoverItems.Select(rec => rec.Producer)
                .Union(incomeItems.Select(rec => rec.Producer))
                .Union(returnItems.Select(rec => rec.Producer))
                .Where(user => user != null)
                .Distinct();
            foreach (var producer in producers)
            {
                var producerElement = dictionaryElement.CreateElement("ПроизводителиИмпортеры");
                producerElement.SetElementAttribute("ИДПроизвИмп", GetExportXmlId(producer));
                producerElement.SetElementAttribute("П000000000004", producer.CompanyOrName);
                producerElement.SetElementAttribute("П000000000005", producer.TaxpayerIdNumber ?? string.Empty);
                producerElement.SetElementAttribute("П000000000006", producer.AccountingReasonCode ?? string.Empty);
            }

            // Suppliers come only from incomes and returns, and both lists are already filtered to
            // records that have a supplier.
            var suppliers = incomeItems.Select(rec => rec.Supplier)
                .Union(returnItems.Select(rec => rec.Supplier))
                .Distinct();
            foreach (var supplier in suppliers)
            {
                var supplierElement = dictionaryElement.CreateElement("Поставщики");
                supplierElement.SetElementAttribute("ИдПостав", GetExportXmlId(supplier));
                supplierElement.SetElementAttribute("П000000000007", supplier.CompanyOrName);

                // The license block is written only in v11, and only when the passport series and
                // number are not blank. Its ID reuses the supplier's export ID.
                if (!IsNewVersion && !string.IsNullOrWhiteSpace(supplier.PassportSeriesNumber))
                {
                    var licenseElement = supplierElement.FindOrCreateElement("Лицензии").CreateElement("Лицензия");
                    licenseElement.SetElementAttribute("ИдЛицензии", GetExportXmlId(supplier));
                    licenseElement.SetElementAttribute("П000000000011", supplier.PassportSeriesNumber);
                    licenseElement.SetElementAttribute("П000000000012", FormatDate(supplier.PassportIssueDate));
                    licenseElement.SetElementAttribute("П000000000013", FormatDate(supplier.PassportValidTillDate));
                    licenseElement.SetElementAttribute("П000000000014", supplier.PassportIssuer);
                }

                // IsIndividualPerson chooses the ФЛ branch, which has INN only, or the ЮЛ branch,
                // which has INN and KPP. A null value is written as an empty string.
                if (IsIndividualPerson(supplier.TaxpayerIdNumber, supplier.AccountingReasonCode))
                {
                    supplierElement.FindOrCreateElement("ФЛ").SetElementAttribute("П000000000009", supplier.TaxpayerIdNumber ?? string.Empty);
                }
                else
                {
                    var juristicElement = supplierElement.FindOrCreateElement("ЮЛ");
                    juristicElement.SetElementAttribute("П000000000009", supplier.TaxpayerIdNumber ?? string.Empty);
                    juristicElement.SetElementAttribute("П000000000010", supplier.AccountingReasonCode ?? string.Empty);
                }
            }
        }

        private void CreateElementOrganization(XmlElement parentElement, AlcDecOrganizationRequisites requisites)
        {
            var organizationElement = parentElement.FindOrCreateElement("Организация");

            var requisitesElement = organizationElement.FindOrCreateElement("Реквизиты");
            requisitesElement.SetElementAttribute("Наим", requisites.OrgName);
            requisitesElement.SetElementAttribute("ТелОрг", requisites.PhoneNumber);
            requisitesElement.SetElementAttribute("EmailОтпр", requisites.EMail);

            // The organization uses the same split by IsIndividualPerson, with different attribute
            // names: ИННФЛ, or ИННЮЛ with КППЮЛ.
            if (IsIndividualPerson(requisites.Inn, requisites.Kpp))
            {
                requisitesElement.FindOrCreateElement("ФЛ").SetElementAttribute("ИННФЛ", requisites.Inn);
            }
            else
            {
                var juristicElement = requisitesElement.FindOrCreateElement("ЮЛ");
                juristicElement.SetElementAttribute("ИННЮЛ", requisites.Inn);
                juristicElement.SetElementAttribute("КППЮЛ", requisites.Kpp);
            }

            CreateElementAddress(requisitesElement.FindOrCreateElement("АдрОрг"), requisites.CountryCode, requisites.Postcode,
                requisites.RegionCode, requisites.District, requisites.Town, requisites.InhabitedLocality, requisites.Street,
                requisites.House, requisites.Building, requisites.Letter, requisites.Apartment);

            var headElement = organizationElement.FindOrCreateElement("ОтветЛицо");

            var chiefElement = headElement.FindOrCreateElement("Руководитель");
            // The names of the responsible persons are written as element text, not as attributes.
            chiefElement.FindOrCreateElement("Фамилия").InnerText = requisites.ChiefLastName;
            chiefElement.FindOrCreateElement("Имя").InnerText = requisites.ChiefFirstName;
            chiefElement.FindOrCreateElement("Отчество").InnerText = requisites.ChiefMiddleName;

            var accountantElement = headElement.FindOrCreateElement("Главбух");
            accountantElement.FindOrCreateElement("Фамилия").InnerText = requisites.AccountantLastName;
            accountantElement.FindOrCreateElement("Имя").InnerText = requisites.AccountantFirstName;
            accountantElement.FindOrCreateElement("Отчество").InnerText = requisites.AccountantMiddleName;

            var licensesElement = organizationElement.FindOrCreateElement("Деятельность").FindOrCreateElement("Лицензируемая");
            // A null license list is treated as empty. When a license has no activity code,
            // ВидДеят falls back to LicenseType.Value.Code.
            foreach (var license in requisites.Licenses ?? new List<LicenseElement>())
            {
                var licenseElement = licensesElement.CreateElement("Лицензия");
                licenseElement.SetElementAttribute("ВидДеят", license.ActivityCode ?? LicenseType.Value.Code);
                licenseElement.SetElementAttribute("П000000000011", license.SeriesAndNumber);
                licenseElement.SetElementAttribute("П000000000012", FormatDate(license.IssueDate));
                licenseElement.SetElementAttribute("П000000000013", FormatDate(license.ExpiryDate));
            }
        }

        private void CreateElementTurnoverAmount(XmlElement parentElement, DepartmentElement department,
            List<AlcoholTurnoverItem> turnoverItems, List<AlcoholIncomeItem> incomeItems, List<AlcoholReturnItem> returnItems,
            AlcDecOrganizationRequisites requisites)
        {
            // One ОбъемОборота is created on each call, which means one per department. КППЮЛ is
            // added only when the department is not an individual person.
            var departmentElement = parentElement.CreateElement("ОбъемОборота");
            departmentElement.SetElementAttribute("Наим", department.Name);
            if (!IsIndividualPerson(department.TaxpayerNumber, department.AccountingReasonCode))
                departmentElement.SetElementAttribute("КППЮЛ", department.AccountingReasonCode);
            if (IsNewVersion)
            {
                string saleType = null;
                // In v37, ВидТорговли is taken from SaleTypesByDepartmentId by department Id. A
                // null map or a missing Id leaves saleType null, and "1" is written.
                requisites.SaleTypesByDepartmentId?.TryGetValue(department.Id, out saleType);
                departmentElement.SetElementAttribute("ВидТорговли", saleType ?? "1");
            }
            else
            {
                // In v11, "true" is written when any turnover record has a class or when any
                // income exists. For example, a department with only classless turnover records
                // and no incomes gets "false".
                departmentElement.SetElementAttribute("НаличиеОборота",
                    turnoverItems.Any(rec => rec.AlcoholClass != null) || incomeItems.Any() ? "true" : "false");
            }

            CreateElementAddress(departmentElement.FindOrCreateElement("АдрОрг"), department.Address.CountryCode, department.Address.Postcode,
                department.Address.RegionCode, department.Address.District, department.Address.City,
                department.Address.InhabitedLocality, department.Address.Street, department.Address.House,
                department.Address.Building, department.Address.Letter, department.Address.FlatNumber);

            // Classes are collected from all three lists without nulls. Their order is the order
            // of first appearance in turnover, then incomes, then returns, and ПN follows that
            // order.
            var alcoholClasses = turnoverItems.Select(rec => rec.AlcoholClass)
                .Union(incomeItems.Select(rec => rec.AlcoholClass))
                .Union(returnItems.Select(rec => rec.AlcoholClass))
                .Where(alcoholClass => alcoholClass != null)
                .Distinct()
                .ToList();

            foreach (var alcoholClass in alcoholClasses)
            {
                var turnoverElement = departmentElement.CreateElement("Оборот");
                // ПN is the 1-based position in the distinct list, so the classes are numbered 1,
                // 2, 3 and so on.
                turnoverElement.SetElementAttribute("ПN", (alcoholClasses.IndexOf(alcoholClass) + 1).ToString());
                turnoverElement.SetElementAttribute("П000000000003", alcoholClass.Code);

                CreateElementsProducerOrImporter(turnoverElement,
                    turnoverItems.Where(i => Equals(i.AlcoholClass, alcoholClass)).ToList(),
                    incomeItems.Where(i => Equals(i.AlcoholClass, alcoholClass)).ToList(),
                    returnItems.Where(i => Equals(i.AlcoholClass, alcoholClass)).ToList());
            }
        }

        private void CreateElementsProducerOrImporter(XmlElement turnoverElement, List<AlcoholTurnoverItem> turnoverItems,
            List<AlcoholIncomeItem> incomeItems, List<AlcoholReturnItem> returnItems)
        {
            // Producers within one class are collected and numbered the same way as the classes.
            var producers = turnoverItems.Select(rec => rec.Producer)
                .Union(incomeItems.Select(rec => rec.Producer))
                .Union(returnItems.Select(rec => rec.Producer))
                .Where(user => user != null)
                .Distinct()
                .ToList();

            foreach (var producer in producers)
            {
                var producerElement = turnoverElement.CreateElement(IsNewVersion ? "СведПроизвИмпортер" : "СведПроизвИмпорт");
                producerElement.SetElementAttribute("ПN", (producers.IndexOf(producer) + 1).ToString());
                producerElement.SetElementAttribute("ИдПроизвИмп", GetExportXmlId(producer));

                var producerIncomes = incomeItems.Where(i => Equals(i.Producer, producer)).ToList();
                var producerReturns = returnItems.Where(i => Equals(i.Producer, producer)).ToList();
                // Suppliers come only from incomes and returns. A producer with only turnover
                // records gets movement rows and no Поставщик element.
                var suppliers = producerIncomes.Select(rec => rec.Supplier)
                    .Union(producerReturns.Select(rec => rec.Supplier))
                    .Distinct()
                    .ToList();

                foreach (var supplier in suppliers)
                {
                    var supplierElement = producerElement.CreateElement("Поставщик");
                    supplierElement.SetElementAttribute("ПN", (suppliers.IndexOf(supplier) + 1).ToString());
                    supplierElement.SetElementAttribute("ИдПоставщика", GetExportXmlId(supplier));

                    foreach (var incomeItem in producerIncomes.Where(i => Equals(i.Supplier, supplier)))
                    {
                        // Income rows use a different writer in each layout. Return rows always
                        // use CreateElementProductReturned, but in v11 the return list is empty.
                        if (IsNewVersion)
                            CreateElementProductIncome(supplierElement, incomeItem);
                        else
                            CreateElementProduct(supplierElement, incomeItem);
                    }

                    foreach (var returnItem in producerReturns.Where(i => Equals(i.Supplier, supplier)))
                    {
                        CreateElementProductReturned(supplierElement, returnItem);
                    }
                }

                // Each turnover record of this producer becomes one Движение, numbered with its
                // 1-based IndexOf position.
                var moves = turnoverItems.Where(i => Equals(i.Producer, producer)).ToList();
                foreach (var move in moves)
                {
                    CreateElementMove(producerElement, move, moves.IndexOf(move) + 1);
                }
            }
        }

        private void CreateElementMove(XmlElement parentElement, AlcoholTurnoverItem move, int sequenceNumber)
        {
            var moveElement = parentElement.CreateElement("Движение");
            moveElement.SetElementAttribute("ПN", sequenceNumber.ToString());

            // v37 writes 14 amounts and v11 writes 16, the extra two being imported income and the
            // depreciated balance. Array order decides which column each amount fills.
            var amounts = IsNewVersion
                ? new[]
                {
                    move.InitialBalance, move.IncomeAmountFromProducer, move.IncomeAmountFromSupplier, move.PurchasingTotal,
                    move.ReturnedAmount, move.OtherIncomeAmount, move.InternalIncomeAmount, move.IncomeTotal, move.SoldAmount,
                    move.OtherOutcomeAmount, move.ReturnedToSupplierAmount, move.InternalOutcomeAmount, move.OutcomeTotal,
                    move.FinalBalance
                }
                : new[]
                {
                    move.InitialBalance, move.IncomeAmountFromProducer, move.IncomeAmountFromSupplier, move.IncomeAmountImported,
                    move.PurchasingTotal, move.ReturnedAmount, move.OtherIncomeAmount, move.InternalIncomeAmount, move.IncomeTotal,
                    move.SoldAmount, move.OtherOutcomeAmount, move.ReturnedToSupplierAmount, move.InternalOutcomeAmount,
                    move.OutcomeTotal, move.FinalBalance, move.DepreciatedBalance
                };

            // П100000000006 - начальный остаток, далее по графам формы до конечного остатка
            for (var i = 0; i < amounts.Length; i++)
            {
                // The two-digit suffix is 6 + i. For example, i = 0 gives П100000000006, i = 13
                // gives П100000000019 (the v37 final balance) and i = 15 gives П100000000021 (the
                // v11 depreciated balance).
                moveElement.SetElementAttribute($"П1000000000{6 + i:00}", FormatAmount(amounts[i]));
            }
        }
    }
}
