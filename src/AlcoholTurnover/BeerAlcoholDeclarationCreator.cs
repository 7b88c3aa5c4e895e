/*
 * Builds the beer alcohol turnover declaration as an XmlDocument from an aggregation model, in one
 * of two layouts chosen by the version given to the constructor. Beer_v38 uses the 38.4.4 template
 * and its element and attribute set; any other version uses 12.4.31. CreateDeclarationDocument
 * loads the template and stamps the date. It then fills the reporting form, then the dictionary
 * section listing each distinct producer/importer and supplier, then the document body. The body
 * nests organization, then department, alcohol class and producer/importer, and under each
 * producer come its suppliers and movement rows, each level numbered ПN from 1 in first-seen
 * order.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using Brarovo.Data;
using Brarovo.Framework.Attributes.JetBrains;
using Brarovo.Plugin.AlcoholDeclaration;

namespace Brarovo.UI.AlcoholTurnover
{
    /// <summary>
    /// Creator for AlcoholType.BEER bound to one AlcoholDeclarationVersion for its lifetime; every
    /// version-dependent choice below reads IsNewVersion.
    /// </summary>
    public class BeerAlcoholDeclarationCreator : AlcoholDeclarationCreatorBase
    {
        /// <summary>
        /// Template loaded for every version other than Beer_v38.
        /// </summary>
        private const string V12TemplateFileName = "12.4.31.xml";
        /// <summary>
        /// Template loaded only for Beer_v38.
        /// </summary>
        private const string V38TemplateFileName = "38.4.4.xml";

        /// <summary>
        /// Fixed at construction; it selects the template, the producer element name, whether
        /// НаличиеОборота is written, the movement attribute layout and whether returns are written
        /// per supplier.
        /// </summary>
        private readonly AlcoholDeclarationVersion version;

        public BeerAlcoholDeclarationCreator(AlcoholDeclarationVersion version)
        {
            this.version = version;
        }

        public override AlcoholDeclarationControl CreateControl(DepartmentEntityEx entity)
        {
            // The editor control and the report builder (EditorReportBuilder) receive the same
            // version, so the UI and the XML output follow one layout.
            return new BeerDeclarationControl(entity, version);
        }

        public override AlcoholDeclarationVersion Version => version;

        /// <summary>
        /// A new print report instance is returned on each read of this property.
        /// </summary>
        protected override Reports.AlcoholDeclarationPrintReport StiReport => new Reports.BeerAlcoholDeclarationPrintReport();

        /// <see cref="AlcoholDeclarationCreatorBase.AlcoholType" />
        [Pure]
        public override AlcoholType AlcoholType => AlcoholType.BEER;

        public override IAlcoholReportBuilder EditorReportBuilder => new BeerAlcoholReportBuilder(version);

        /// <summary>
        /// Only Beer_v38 counts as new; any other enum value takes the older layout.
        /// </summary>
        private bool IsNewVersion => version == AlcoholDeclarationVersion.Beer_v38;

        /// <see
        ///     cref="AlcoholDeclarationCreatorBase.CreateDeclarationDocument(AlcoholDeclarationAggregationModel, YearQuarter, int, bool, int)" />
        public override XmlDocument CreateDeclarationDocument(AlcoholDeclarationAggregationModel model, YearQuarter reportYearQuarter, int reportYear, bool corrective, int correctionNumber)
        {
            // The template supplies the skeleton, including the Справочники element that
            // SetElementDictionaries looks up rather than creates.
            var xmlDocument = LoadXmlTemplate(GetVersionFileTemplateName());

            // Stamps the root with today's local date as two-digit day, two-digit month and
            // four-digit year separated by dots.
            xmlDocument.DocumentElement.SetElementAttribute("ДатаДок", DateTime.Today.ToString("dd.MM.yyyy"));

            // Order matters only in that each step finds or appends its own section; the reporting
            // form, dictionaries and body touch separate elements.
            SetElementReportingForm(xmlDocument, reportYearQuarter, reportYear, corrective, correctionNumber);
            // Dictionaries are filled from the flat record lists across all departments, each
            // de-duplicated first, while the body below is built per department from
            // AggregatedTurnoverRecordsMap.
            SetElementDictionaries(xmlDocument, model.AggregatedTurnoverRecords.Distinct().ToList(), model.AggregatedIncomeRecords.Distinct().ToList(),
                model.AggregatedReturnRecords.Distinct().ToList());

            SetElementDocument(xmlDocument, model);

            return xmlDocument;
        }

        /// <summary>
        /// Public so callers can learn which template file this creator loads; returns the v38 name
        /// only for Beer_v38.
        /// </summary>
        public string GetVersionFileTemplateName()
        {
            if (!IsNewVersion)
                return V12TemplateFileName;

            return V38TemplateFileName;
        }

        private void SetElementDocument(XmlDocument xmlDocument, AlcoholDeclarationAggregationModel model)
        {
            // FindOrCreate reuses a Документ element already present in the template instead of
            // adding a second one.
            var documentElement = xmlDocument.DocumentElement.FindOrCreateElement("Документ");

            // The organization block is written before any department, so it precedes all
            // ОбъемОборота elements.
            CreateElementOrganization(documentElement, model.Requisites);

            // One ОбъемОборота per map entry; income and return records are fetched with the same
            // department key as the turnover records.
            foreach (var turnoverEntry in model.AggregatedTurnoverRecordsMap)
            {
                CreateElementTurnoverAmount(
                    documentElement,
                    turnoverEntry,
                    model.TryGetAggregatedIncomeRecords(turnoverEntry.Key).ToList(),
                    model.TryGetAggregatedReturnRecords(turnoverEntry.Key).ToList());
            }
        }

        /// <summary>
        /// Writes one department: its name, КПП unless it is an individual person, the old-layout
        /// turnover flag, the address, then one Оборот per alcohol class seen in any of the three
        /// record sets.
        /// </summary>
        private void CreateElementTurnoverAmount(
            XmlElement parentElement,
            System.Collections.Generic.KeyValuePair<DepartmentElement, System.Collections.Generic.IEnumerable<AlcoholTurnoverItem>> turnoverEntry,
            System.Collections.Generic.List<AlcoholIncomeItem> incomeItems,
            System.Collections.Generic.List<AlcoholReturnItem> returnItems)
        {
            // AppendChild rather than FindOrCreate, so every department gets its own element.
            var departmentElement = parentElement.AppendChild(parentElement.OwnerDocument.CreateElement("ОбъемОборота")) as XmlElement;
            departmentElement.SetElementAttribute("Наим", turnoverEntry.Key.Name);
            // КППЮЛ is omitted when IsIndividualPerson says the department's INN and КПП belong to
            // an individual.
            if (!IsIndividualPerson(turnoverEntry.Key.TaxpayerNumber, turnoverEntry.Key.AccountingReasonCode))
                departmentElement.SetElementAttribute("КППЮЛ", turnoverEntry.Key.AccountingReasonCode);
            if (!IsNewVersion)
            {
                // Old layout only: "true" when at least one turnover or income record of this
                // department has a class; return records are not considered.
                departmentElement.SetElementAttribute("НаличиеОборота",
                    ThereIsAlcoholTurnover(turnoverEntry.Value, incomeItems) ? "true" : "false");
            }

            var addressElement = departmentElement.FindOrCreateElement("АдрОрг");
            CreateElementAddress(addressElement, turnoverEntry.Key.Address.CountryCode, turnoverEntry.Key.Address.Postcode,
                turnoverEntry.Key.Address.RegionCode, turnoverEntry.Key.Address.District, turnoverEntry.Key.Address.City,
                turnoverEntry.Key.Address.InhabitedLocality, turnoverEntry.Key.Address.Street, turnoverEntry.Key.Address.House,
                turnoverEntry.Key.Address.Building, turnoverEntry.Key.Address.Letter, turnoverEntry.Key.Address.FlatNumber);

            // Classes come from turnover, income and return records together, nulls dropped; Union
            // keeps first-seen order, so turnover classes come first. Example: turnover with
            // classes A, B and income with B, C gives [A, B, C], numbered 1, 2, 3 below.
            var alcoholClasses = turnoverEntry.Value.Where(rec => rec.AlcoholClass != null).Select(rec => rec.AlcoholClass)
                .Union(incomeItems.Where(rec => rec.AlcoholClass != null).Select(rec => rec.AlcoholClass))
                .Union(returnItems.Where(rec => rec.AlcoholClass != null).Select(rec => rec.AlcoholClass))
                .Distinct()
                .ToList();

            foreach (var alcoholClass in alcoholClasses)
            {
                // Records with a null class are not in alcoholClasses, so they are written under
                // no Оборот.
                CreateElementTurnover(
                    departmentElement, alcoholClass, alcoholClasses.IndexOf(alcoholClass) + 1,
                    turnoverEntry.Value.Where(v => Equals(v.AlcoholClass, alcoholClass)).ToList(),
                    incomeItems.Where(i => Equals(i.AlcoholClass, alcoholClass)).ToList(),
                    returnItems.Where(i => Equals(i.AlcoholClass, alcoholClass)).ToList()
                );
            }
        }

        private void CreateElementTurnover(XmlElement parentElement, Data.AlcoholClass alcoholClass,
            int sequenceNumber, System.Collections.Generic.List<AlcoholTurnoverItem> turnoverItems,
            System.Collections.Generic.List<AlcoholIncomeItem> incomeItems,
            System.Collections.Generic.List<AlcoholReturnItem> returnItems)
        {
            // Appended so each class gets a separate Оборот element.
            var turnoverElement = parentElement.AppendChild(parentElement.OwnerDocument.CreateElement("Оборот")) as XmlElement;
            turnoverElement.SetElementAttribute("ПN", sequenceNumber.ToString());
            // The class is identified in the output by its Code.
            turnoverElement.SetElementAttribute("П000000000003", alcoholClass.Code);

            // Same collection pattern one level down: producers from this class's three record
            // sets, in first-seen order, numbered from 1 within this class.
            var producersOrImporters = turnoverItems.Where(rec => rec.Producer != null).Select(rec => rec.Producer)
                .Union(incomeItems.Where(rec => rec.Producer != null).Select(rec => rec.Producer))
                .Union(returnItems.Where(rec => rec.Producer != null).Select(rec => rec.Producer))
                .Distinct()
                .ToList();

            foreach (var producerOrImporter in producersOrImporters)
            {
                CreateElementTurnoverProducerOrImporter(turnoverElement, producerOrImporter,
                    producersOrImporters.IndexOf(producerOrImporter) + 1, turnoverItems.Where(i => Equals(i.Producer, producerOrImporter)).ToList(),
                    incomeItems.Where(i => Equals(i.Producer, producerOrImporter)).ToList(),
                    returnItems.Where(i => Equals(i.Producer, producerOrImporter)).ToList());
            }
        }

        /// <summary>
        /// The producer/importer element name differs between the two layouts.
        /// </summary>
        private string GetVersionProducerOrImporter()
        {
            if (!IsNewVersion)
                return "СведПроизвИмпорт";

            return "СведПроизвИмпортер";
        }

        private void CreateElementTurnoverProducerOrImporter(XmlElement parentElement, Data.User producerOrImporter,
            int sequenceNumber, System.Collections.Generic.List<AlcoholTurnoverItem> turnoverItems, System.Collections.Generic.List<AlcoholIncomeItem> incomeItems,
            System.Collections.Generic.List<AlcoholReturnItem> returnItems)
        {
            var producerOrImporterElement = parentElement.CreateElement(GetVersionProducerOrImporter());
            producerOrImporterElement.SetElementAttribute("ПN", sequenceNumber.ToString());
            // Same GetExportXmlId value the dictionary writes for this producer, which ties this
            // row to its dictionary entry.
            producerOrImporterElement.SetElementAttribute("ИдПроизвИмп", GetExportXmlId(producerOrImporter));

            // Suppliers come only from income and return records; turnover records contribute
            // none.
            var suppliers = incomeItems.Where(rec => rec.Supplier != null).Select(rec => rec.Supplier)
                .Union(returnItems.Where(rec => rec.Supplier != null).Select(rec => rec.Supplier))
                .Distinct()
                .ToList();

            // Supplier elements are written before the movement rows, so all Поставщик children
            // precede all Движение children.
            foreach (var supplier in suppliers)
            {
                CreateElementTurnoverProducerOrImporterSupplier(producerOrImporterElement, supplier,
                    suppliers.IndexOf(supplier) + 1, incomeItems.Where(i => Equals(i.Supplier, supplier)).ToList(),
                    returnItems.Where(i => Equals(i.Supplier, supplier)).ToList());
            }

            // One Движение per turnover record of this producer and class; the number is IndexOf +
            // 1, the position of the first equal item in the list.
            foreach (var turnoverItem in turnoverItems)
            {
                CreateElementMove(
                    producerOrImporterElement, turnoverItem, turnoverItems.IndexOf(turnoverItem) + 1);
            }
        }

        /// <summary>
        /// Writes one movement row; every quantity uses five decimals and the invariant culture, so
        /// the separator is always a dot whatever the machine's locale, e.g. 12.5 becomes
        /// "12.50000".
        /// </summary>
        private void CreateElementMove(XmlElement parentElement, AlcoholTurnoverItem move, int sequenceNumber)
        {
            var moveElement = parentElement.CreateElement("Движение");

            // The v38 layout adds InternalIncomeAmount and InternalOutcomeAmount, so codes after
            // П100000000012 shift by one and then by two: IncomeTotal is П100000000014 here but
            // П100000000013 in the old layout, FinalBalance П100000000020 versus П100000000018.
            if (IsNewVersion)
            {
                moveElement.SetElementAttribute("ПN", sequenceNumber.ToString());
                moveElement.SetElementAttribute("П100000000006", move.InitialBalance.ToString("0.00000", NumberFormatInfo.InvariantInfo));

                moveElement.SetElementAttribute("П100000000007", move.IncomeAmountFromProducer.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000008", move.IncomeAmountFromSupplier.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000009", move.IncomeAmountImported.ToString("0.00000", NumberFormatInfo.InvariantInfo));

                moveElement.SetElementAttribute("П100000000010", move.PurchasingTotal.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000011", move.ReturnedAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));

                moveElement.SetElementAttribute("П100000000012", move.OtherIncomeAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000013", move.InternalIncomeAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000014", move.IncomeTotal.ToString("0.00000", NumberFormatInfo.InvariantInfo));

                moveElement.SetElementAttribute("П100000000015", move.SoldAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000016", move.OtherOutcomeAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000017", move.ReturnedToSupplierAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000018", move.InternalOutcomeAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000019", move.OutcomeTotal.ToString("0.00000", NumberFormatInfo.InvariantInfo));

                moveElement.SetElementAttribute("П100000000020", move.FinalBalance.ToString("0.00000", NumberFormatInfo.InvariantInfo));
            }
            else
            {
                // Old layout: thirteen quantities from П100000000006 to П100000000018, with no
                // internal income or outcome.
                moveElement.SetElementAttribute("ПN", sequenceNumber.ToString());
                moveElement.SetElementAttribute("П100000000006", move.InitialBalance.ToString("0.00000", NumberFormatInfo.InvariantInfo));

                moveElement.SetElementAttribute("П100000000007", move.IncomeAmountFromProducer.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000008", move.IncomeAmountFromSupplier.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000009", move.IncomeAmountImported.ToString("0.00000", NumberFormatInfo.InvariantInfo));

                moveElement.SetElementAttribute("П100000000010", move.PurchasingTotal.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000011", move.ReturnedAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));

                moveElement.SetElementAttribute("П100000000012", move.OtherIncomeAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000013", move.IncomeTotal.ToString("0.00000", NumberFormatInfo.InvariantInfo));

                moveElement.SetElementAttribute("П100000000014", move.SoldAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000015", move.OtherOutcomeAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000016", move.ReturnedToSupplierAmount.ToString("0.00000", NumberFormatInfo.InvariantInfo));

                moveElement.SetElementAttribute("П100000000017", move.OutcomeTotal.ToString("0.00000", NumberFormatInfo.InvariantInfo));
                moveElement.SetElementAttribute("П100000000018", move.FinalBalance.ToString("0.00000", NumberFormatInfo.InvariantInfo));
            }
        }

        /// <summary>
        /// Writes one Поставщик under a producer with its number and the supplier's dictionary id,
        /// then its product rows.
        /// </summary>
        private void CreateElementTurnoverProducerOrImporterSupplier(XmlElement parentElement, Data.User supplier,
            int sequenceNumber, System.Collections.Generic.List<AlcoholIncomeItem> incomeItems,
            System.Collections.Generic.List<AlcoholReturnItem> returnItems)
        {
            var supplierElement = parentElement.AppendChild(parentElement.OwnerDocument.CreateElement("Поставщик")) as XmlElement;
            supplierElement.SetElementAttribute("ПN", sequenceNumber.ToString());
            // Uses the same GetExportXmlId value as the supplier's Поставщики dictionary entry.
            supplierElement.SetElementAttribute("ИдПоставщика", GetExportXmlId(supplier));

            // v38 writes both income and return rows for this supplier; the old layout writes
            // income rows only and ignores returnItems.
            if (IsNewVersion)
            {
                foreach (var incomeItem in incomeItems)
                {
                    CreateElementProductIncome(supplierElement, incomeItem);
                }

                foreach (var returnItem in returnItems)
                {
                    CreateElementProductReturned(supplierElement, returnItem);
                }
            }
            else
            {
                foreach (var incomeItem in incomeItems)
                {
                    CreateElementProduct(supplierElement, incomeItem);
                }
            }
        }

        /// <summary>
        /// Used only for the old-layout НаличиеОборота flag; null-class records count as no
        /// turnover.
        /// </summary>
        private bool ThereIsAlcoholTurnover(System.Collections.Generic.IEnumerable<AlcoholTurnoverItem> turnoverItems, System.Collections.Generic.IEnumerable<AlcoholIncomeItem> incomeItems)
        {
            return turnoverItems.Any(rec => rec.AlcoholClass != null) || incomeItems.Any(rec => rec.AlcoholClass != null);
        }

        /// <summary>
        /// Fills the organization block; FindOrCreate is used throughout, so elements already in
        /// the template are filled in place rather than duplicated.
        /// </summary>
        private void CreateElementOrganization(XmlElement parentElement, AlcDecOrganizationRequisites requisites)
        {
            var organizationElement = parentElement.FindOrCreateElement("Организация");

            var requisitesElement = organizationElement.FindOrCreateElement("Реквизиты");
            requisitesElement.SetElementAttribute("Наим", requisites.OrgName);
            requisitesElement.SetElementAttribute("ТелОрг", requisites.PhoneNumber);
            requisitesElement.SetElementAttribute("EmailОтпр", requisites.EMail);

            // Exactly one of ФЛ (INN only) or ЮЛ (INN and КПП) is written, chosen by
            // IsIndividualPerson on the organization's own INN and КПП.
            if (IsIndividualPerson(requisites.Inn, requisites.Kpp))
            {
                var individualElement = requisitesElement.FindOrCreateElement("ФЛ");
                individualElement.SetElementAttribute("ИННФЛ", requisites.Inn);
            }
            else
            {
                var juristicElement = requisitesElement.FindOrCreateElement("ЮЛ");
                juristicElement.SetElementAttribute("ИННЮЛ", requisites.Inn);
                juristicElement.SetElementAttribute("КППЮЛ", requisites.Kpp);
            }

            // The organization address reuses the same CreateElementAddress helper as the
            // department addresses.
            var orgAddressElement = requisitesElement.FindOrCreateElement("АдрОрг");
            CreateElementAddress(orgAddressElement, requisites.CountryCode, requisites.Postcode,
                requisites.RegionCode, requisites.District, requisites.Town, requisites.InhabitedLocality, requisites.Street,
                requisites.House, requisites.Building, requisites.Letter, requisites.Apartment);

            // ОтветЛицо holds the chief and the chief accountant, each as surname, first name and
            // patronymic text nodes.
            var headElement = organizationElement.FindOrCreateElement("ОтветЛицо");

            var chiefElement = headElement.FindOrCreateElement("Руководитель");
            chiefElement.FindOrCreateElement("Фамилия").InnerText = requisites.ChiefLastName;
            chiefElement.FindOrCreateElement("Имя").InnerText = requisites.ChiefFirstName;
            chiefElement.FindOrCreateElement("Отчество").InnerText = requisites.ChiefMiddleName;

            var accountantElement = headElement.FindOrCreateElement("Главбух");
            accountantElement.FindOrCreateElement("Фамилия").InnerText = requisites.AccountantLastName;
            accountantElement.FindOrCreateElement("Имя").InnerText = requisites.AccountantFirstName;
            accountantElement.FindOrCreateElement("Отчество").InnerText = requisites.AccountantMiddleName;
        }

        /// <summary>
        /// Writes the reporting period and whether the report is primary or corrective.
        /// </summary>
        private void SetElementReportingForm(XmlDocument xmlDocument, YearQuarter yearQuarter, int year, bool corrective, int correctionNumber)
        {
            var reportingFormElement = xmlDocument.DocumentElement.FindOrCreateElement("ФормаОтч");
            // The quarter code comes from YearQuarter.XmlExportCode; the year is written as a
            // plain integer string.
            reportingFormElement.SetElementAttribute("ПризПериодОтч", yearQuarter.XmlExportCode);
            reportingFormElement.SetElementAttribute("ГодПериодОтч", year.ToString());

            // Exactly one of Первичная or Корректирующая is created under ФормаОтч;
            // correctionNumber is written only for a corrective report and is otherwise ignored.
            if (!corrective)
            {
                reportingFormElement.CreateElement("Первичная");
            }
            else
            {
                var correctiveElement = reportingFormElement.CreateElement("Корректирующая");
                correctiveElement.SetElementAttribute("НомерКорр", correctionNumber.ToString());
            }
        }

        private void SetElementDictionaries(XmlDocument xmlDocument,
            System.Collections.Generic.IEnumerable<AlcoholTurnoverItem> turnoverItems,
            System.Collections.Generic.IReadOnlyCollection<AlcoholIncomeItem> incomeItems,
            System.Collections.Generic.IReadOnlyCollection<AlcoholReturnItem> returnItems)
        {
            // Looked up with SelectSingleNode, not created, so the loaded template must already
            // have Справочники directly under the root.
            var dictionaryElement = xmlDocument.DocumentElement.SelectSingleNode("Справочники") as XmlElement;
            // Producers/importers are written before suppliers, so all ПроизводителиИмпортеры
            // entries come before all Поставщики entries.
            CreateElementsProducersImporters(dictionaryElement, turnoverItems, incomeItems, returnItems);
            CreateElementsSuppliers(dictionaryElement, incomeItems, returnItems);
        }

        private void CreateElementsSuppliers(XmlElement parentElement,
            System.Collections.Generic.IEnumerable<AlcoholIncomeItem> incomeItems,
            System.Collections.Generic.IEnumerable<AlcoholReturnItem> returnItems)
        {
            // The ?. also tolerates null records in the lists; each distinct supplier appears
            // once, income suppliers first, then those seen only in returns.
            var suppliers = incomeItems.Where(rec => rec?.Supplier != null).Select(rec => rec.Supplier)
                .Union(returnItems.Where(rec => rec?.Supplier != null).Select(rec => rec.Supplier))
                .Distinct()
                .ToList();

            // Nothing is written when no record has a supplier.
            if (!suppliers.Any())
                return;

            foreach (var supplier in suppliers)
            {
                AddDictionarySupplierElement(parentElement, supplier);
            }
        }

        private void AddDictionarySupplierElement(XmlElement parentElement, Data.User supplier)
        {
            // Appended each time, so every supplier gets its own Поставщики element.
            var supplierElement = parentElement.AppendChild(parentElement.OwnerDocument.CreateElement("Поставщики")) as XmlElement;
            supplierElement.SetElementAttribute("ИдПостав", GetExportXmlId(supplier));
            supplierElement.SetElementAttribute("П000000000007", supplier.CompanyOrName);

            // The ЮЛ branch writes INN and КПП; the ФЛ branch writes INN only.
            if (IsIndividualPerson(supplier.TaxpayerIdNumber, supplier.AccountingReasonCode))
            {
                AddSupplierIndividualPersonElement(supplierElement, supplier);
            }
            else
            {
                AddSupplierJurPersonElement(supplierElement, supplier);
            }
        }

        private static void AddSupplierJurPersonElement(XmlElement parent, Data.User supplier)
        {
            var juristicElement = parent.FindOrCreateElement("ЮЛ");
            // A null INN or КПП is written as an empty attribute rather than left out.
            juristicElement.SetElementAttribute("П000000000009", supplier.TaxpayerIdNumber ?? string.Empty);
            juristicElement.SetElementAttribute("П000000000010", supplier.AccountingReasonCode ?? string.Empty);
        }

        private static void AddSupplierIndividualPersonElement(XmlElement parent, Data.User supplier)
        {
            var individualElement = parent.FindOrCreateElement("ФЛ");
            individualElement.SetElementAttribute("П000000000009", supplier.TaxpayerIdNumber ?? string.Empty);
        }

        private void CreateElementsProducersImporters(XmlElement parentElement,
            System.Collections.Generic.IEnumerable<AlcoholTurnoverItem> turnoverItems,
            System.Collections.Generic.IEnumerable<AlcoholIncomeItem> incomeItems,
            System.Collections.Generic.IEnumerable<AlcoholReturnItem> returnItems)
        {
            // Same rules as for suppliers, taken across turnover, income and return records, with
            // turnover producers first.
            var producersImporters = turnoverItems.Where(rec => rec?.Producer != null).Select(rec => rec.Producer)
                .Union(incomeItems.Where(rec => rec?.Producer != null).Select(rec => rec.Producer))
                .Union(returnItems.Where(rec => rec?.Producer != null).Select(rec => rec.Producer))
                .Distinct()
                .ToList();

            foreach (var producerOrImporter in producersImporters)
            {
                AddDictionaryProducerImporterElement(parentElement, producerOrImporter);
            }
        }

        /// <summary>
        /// One dictionary entry per producer/importer: its id, its name and a ФЛ or ЮЛ child chosen
        /// by IsIndividualPerson.
        /// </summary>
        private void AddDictionaryProducerImporterElement(XmlElement parentElement, Data.User producerImporter)
        {
            var producerImporterElement = (XmlElement)parentElement.AppendChild(
                parentElement.OwnerDocument.CreateElement("ПроизводителиИмпортеры"));
            producerImporterElement.SetElementAttribute("ИДПроизвИмп", GetExportXmlId(producerImporter));
            producerImporterElement.SetElementAttribute("П000000000004", producerImporter.CompanyOrName);

            if (IsIndividualPerson(producerImporter.TaxpayerIdNumber, producerImporter.AccountingReasonCode))
            {
                AddProucerImporterIndividualPersonElement(producerImporterElement, producerImporter);
            }
            else
            {
                AddProducerImporterJurPersonElement(producerImporterElement, producerImporter);
            }
        }

        private void AddProducerImporterJurPersonElement(XmlElement parentElement, Data.User producerOrImporter)
        {
            var juristicElement = parentElement.FindOrCreateElement("ЮЛ");
            // Null values become empty attributes, as in the supplier dictionary.
            juristicElement.SetElementAttribute("П000000000005", producerOrImporter.TaxpayerIdNumber ?? string.Empty);
            juristicElement.SetElementAttribute("П000000000006", producerOrImporter.AccountingReasonCode ?? string.Empty);
        }

        private void AddProucerImporterIndividualPersonElement(XmlElement parentElement, Data.User producerOrImporter)
        {
            var individualElement = parentElement.FindOrCreateElement("ФЛ");
            // Individuals get only the INN attribute; no КПП is written.
            individualElement.SetElementAttribute("П000000000005", producerOrImporter.TaxpayerIdNumber ?? string.Empty);
        }
    }
}
